/*
 * Reads the user's trades from the trade server on a thread-pool thread and passes them to
 * tradeCallBack on that thread as a table named Trade. A non-zero return code or an exception is
 * logged, and no callback runs.
 */
using System;
using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 当日成交查询（表 "Trade"）
    /// </summary>
    public class SelectTrade
    {
        public delegate void TradeCallBack(DataSet ds);

        public TradeCallBack tradeCallBack;

        public void QueryTradeInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfo));
        }

        private void QueryTradeInfo(object obj)
        {
            try
            {
                TradeQueryRequestVO requestVO = new TradeQueryRequestVO();
                requestVO.UserID = Global.UserID;
                TradeQueryResponseVO responseVO = Global.TradeLibrary.TradeQuery(requestVO);
                if (responseVO.RetCode != 0)
                {
                    WriteLog.WriteMsg("查询成交错误：" + responseVO.RetMessage);
                    return;
                }
                DataTable dt = new DataTable("Trade");
                // The trade number, order number and quantity are numeric columns, so they sort by
                // value. Price, P/L and commission are formatted text.
                dt.Columns.Add("TradeNo", typeof(long));
                dt.Columns.Add("OrderNo", typeof(long));
                dt.Columns.Add("Time", typeof(string));
                dt.Columns.Add("CommodityID", typeof(string));
                dt.Columns.Add("B_S", typeof(string));
                dt.Columns.Add("Price", typeof(string));
                dt.Columns.Add("Qty", typeof(Int32));
                dt.Columns.Add("Liqpl", typeof(string));
                dt.Columns.Add("Comm", typeof(string));
                foreach (M_TradeInfo trade in responseVO.TradeInfoList)
                {
                    // The quantity is cast to int to match the Int32 column; in the default
                    // unchecked context a value above int.MaxValue wraps. P/L and commission get
                    // two decimals, so 3.5 becomes 3.50, while price keeps default formatting.
                    dt.Rows.Add(trade.TradeNo, trade.OrderNo, trade.Time, trade.CommodityID, Global.BuySellStrArr[trade.BuySell],
                        trade.Price.ToString(), (int)trade.Qty, trade.Liqpl.ToString("0.00"), trade.Comm.ToString("0.00"));
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                if (tradeCallBack != null) tradeCallBack(ds);
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("查询成交错误：" + err.Message);
            }
        }
    }
}
