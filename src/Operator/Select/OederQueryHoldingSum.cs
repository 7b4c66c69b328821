/*
 * Queues a holdings read to the thread pool and passes the table to holdingCallBack on that pool
 * thread. It shares SelectHolding.QueryHolding, so a failed read returns null and skips the
 * callback.
 */
using System.Data;
using System.Threading;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 持仓汇总查询（表 "Holding"），给持仓汇总页
    /// </summary>
    public class OederQueryHoldingSum
    {
        public delegate void HoldingCallBack(DataSet ds);

        public HoldingCallBack holdingCallBack;

        public void QueryHoldingSumLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldingSum));
        }

        private void QueryHoldingSum(object obj)
        {
            DataSet ds = SelectHolding.QueryHolding();
            if (ds != null && holdingCallBack != null) holdingCallBack(ds);
        }
    }
}
