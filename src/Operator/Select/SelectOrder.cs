/*
 * Reads the user's orders from the trade server and builds display tables named Order for three
 * callbacks. The day-order and all-order pages each get every order, and the revoke page gets only
 * the orders that pass the status filter. Each Load method queues its own worker, and each worker
 * makes its own server call through QueryOrder, so a full refresh asks the server twice. Callbacks
 * run on the pool thread, and a failed query is logged and skips them.
 */
using System;
using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 委托查询：当日委托和所有委托（表 "Order"），撤单页只列可撤委托
    /// </summary>
    public class SelectOrder
    {
        public delegate void DayOrderCallBack(DataSet ds);
        public delegate void AllOrderCallBack(DataSet ds);
        public delegate void RevokeCallBack(DataSet ds);

        public DayOrderCallBack dayOrderCallBack;
        public AllOrderCallBack allOrderCallBack;
        public RevokeCallBack revokeCallBack;

        public void QueryAllOrderInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryAllOrderInfo));
        }

        public void QueryOrderInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryOrderInfo));
        }

        private void QueryAllOrderInfo(object obj)
        {
            OrderQueryResponseVO responseVO = QueryOrder();
            if (responseVO == null) return;
            // 每个页面各自得到一份表，合计行互不影响
            if (dayOrderCallBack != null) dayOrderCallBack(BuildOrderDataSet(responseVO, false));
            if (allOrderCallBack != null) allOrderCallBack(BuildOrderDataSet(responseVO, false));
        }

        private void QueryOrderInfo(object obj)
        {
            OrderQueryResponseVO responseVO = QueryOrder();
            // The revoke page gets the filtered table; a null response means the error was already
            // logged.
            if (responseVO != null && revokeCallBack != null) revokeCallBack(BuildOrderDataSet(responseVO, true));
        }

        private OrderQueryResponseVO QueryOrder()
        {
            try
            {
                OrderQueryRequestVO requestVO = new OrderQueryRequestVO();
                requestVO.UserID = Global.UserID;
                OrderQueryResponseVO responseVO = Global.TradeLibrary.OrderQuery(requestVO);
                // Only return code 0 counts as success. A non-zero code and an exception both end
                // in the shared null return below.
                if (responseVO.RetCode == 0) return responseVO;
                WriteLog.WriteMsg("查询委托错误：" + responseVO.RetMessage);
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("查询委托错误：" + err.Message);
            }
            return null;
        }

        /// <summary>
        /// 状态和买卖方向填显示文字；onlyRevocable 时只留未成交和部分成交的委托
        /// </summary>
        private static DataSet BuildOrderDataSet(OrderQueryResponseVO responseVO, bool onlyRevocable)
        {
            DataTable dt = new DataTable("Order");
            // OrderNo is the only long column, so it sorts by value while the text columns sort as
            // strings.
            dt.Columns.Add("OrderNo", typeof(long));
            foreach (string column in new string[] { "Time", "CommodityID", "B_S", "Price", "Qty", "Balance", "Status" })
            {
                dt.Columns.Add(column, typeof(string));
            }
            foreach (M_OrderInfo order in responseVO.OrderInfoList)
            {
                // When filtering, only statuses 1 and 2 pass; for example, orders with statuses 1,
                // 3, 2 and 4 give a revoke table of the first and third.
                if (onlyRevocable && order.Status != 1 && order.Status != 2) continue;
                // The buy/sell code and the status code index the Global display-text lookups
                // directly, so each code must be a valid index there.
                dt.Rows.Add(order.OrderNo, order.Time, order.CommodityID, Global.BuySellStrArr[order.BuySell], order.Price.ToString(),
                    order.Qty.ToString(), order.Balance.ToString(), Global.OrderStatusStrArr[order.Status]);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
