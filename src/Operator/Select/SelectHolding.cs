/*
 * Reads the user's holdings, and a page of counterparty open orders, from the trade server and
 * turns each into a one-table DataSet for display. Both reads are started by a Load method that
 * queues the work to the thread pool, and the result goes to the matching callback on that pool
 * thread. QueryHolding is static and returns null on any failure, so the holding-sum query can
 * reuse it and skip its callback the same way. The counterparty query resolves the commodity code
 * through the shared OperationManager instance before calling the server.
 */
using System;
using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 持仓与对手方未成交委托查询
    /// </summary>
    public class SelectHolding
    {
        public delegate void OrderQueryNewCallBack(DataSet ds);
        public delegate void HoldingCallBack(DataSet ds);

        public OrderQueryNewCallBack orderQueryNewCallBack;
        /// <summary>
        /// 持仓明细
        /// </summary>
        public HoldingCallBack holdingCallBack;
        /// <summary>
        /// 持仓汇总
        /// </summary>
        public OederQueryHoldingSum oederQueryHoldingSum = new OederQueryHoldingSum();

        public void QueryHoldingDetailInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldingDetailInfo));
        }

        private void QueryHoldingDetailInfo(object obj)
        {
            // A null from QueryHolding means the failure was already logged, and the callback is
            // skipped.
            DataSet ds = QueryHolding();
            if (ds != null && holdingCallBack != null) holdingCallBack(ds);
        }

        /// <summary>
        /// 本用户全部持仓，表 "Holding"
        /// </summary>
        public static DataSet QueryHolding()
        {
            try
            {
                HoldingQueryRequestVO requestVO = new HoldingQueryRequestVO();
                requestVO.UserID = Global.UserID;
                HoldingQueryResponseVO responseVO = Global.TradeLibrary.HoldingQuery(requestVO);
                // A non-zero return code is logged with the server's message and returns null, the
                // same result as an exception.
                if (responseVO.RetCode != 0)
                {
                    WriteLog.WriteMsg("查询持仓错误：" + responseVO.RetMessage);
                    return null;
                }
                DataTable dt = new DataTable("Holding");
                // Every column is text, so numbers are formatted here and any sort on these
                // columns compares strings.
                foreach (string column in new string[] { "CommodityID", "CommodityName", "GoodsQty", "BuyVHolding", "BuyPrice", "NewPrice",
                    "Margin", "MarketValue", "NewPriceLP", "FuKui", "LPRatio", "TransactionsCode" })
                {
                    dt.Columns.Add(column, typeof(string));
                }
                foreach (HoldingInfo h in responseVO.HoldingInfoList)
                {
                    // Values must follow the column list above: GoodsQty takes BuyHolding,
                    // NewPriceLP and FuKui both take FloatingLP, and TransactionsCode takes the
                    // user ID. LPRatio is floating P/L as a percent of margin, and a zero margin
                    // shows 0.00% instead of an infinite or undefined ratio. For example,
                    // FloatingLP 50 and Margin 1000 give 50 * 100 / 1000 = 5, shown as 5.00%.
                    dt.Rows.Add(h.CommodityID, h.CommodityName, h.BuyHolding.ToString(), h.BuyVHolding.ToString(), h.BuyPrice.ToString("0.00"),
                        h.NewPrice.ToString(), h.Margin.ToString("0.00"), h.MarketValue.ToString("0.00"), h.FloatingLP.ToString("0.00"),
                        h.FloatingLP.ToString("0.00"), (h.Margin == 0 ? 0 : h.FloatingLP * 100 / h.Margin).ToString("0.00") + "%", Global.UserID);
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("查询持仓错误：" + err.Message);
                return null;
            }
        }

        /// <summary>
        /// 在线程池中查询一页对手方未成交委托，表 "OrderNew" 交给 orderQueryNewCallBack
        /// </summary>
        public void QueryOrderNewInfoLoad(AppointTradeInfo info)
        {
            // The request info travels as the work item's state object and is cast back in
            // QueryOrderNewInfo. Anything other than an AppointTradeInfo fails that cast and is
            // only logged.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryOrderNewInfo), info);
        }

        private void QueryOrderNewInfo(object obj)
        {
            try
            {
                AppointTradeInfo info = (AppointTradeInfo)obj;
                OrderQueryBSOneRequestVO requestVO = new OrderQueryBSOneRequestVO();
                requestVO.UserID = info.UserID;
                requestVO.CustomerID = info.CustomerID;
                requestVO.BuySell = info.buySell;
                // The page's commodity value is converted by OrderOperate.GetCommodityID before it
                // is sent.
                requestVO.CommodityID = OperationManager.GetInstance().orderOperator.GetCommodityID(info.CommodityID);
                // StartNum and RecordCount select one page of results, and the server's Ttlrec
                // carries the total count.
                requestVO.StartNum = info.StartNum;
                requestVO.RecordCount = info.RecordCount;
                OrderQueryBSOneRepsponseVO responseVO = Global.TradeLibrary.BSOneQuery(requestVO);

                // Unlike the holding table, this one has a bool check-box column and an Int32
                // total column.
                DataTable dt = new DataTable("OrderNew");
                dt.Columns.Add("checkboxItem", typeof(bool));
                dt.Columns.Add("OrderNO", typeof(string));
                dt.Columns.Add("FirmID", typeof(string));
                dt.Columns.Add("Price", typeof(string));
                dt.Columns.Add("OrderQuantity", typeof(string));
                dt.Columns.Add("BSOne", typeof(string));
                dt.Columns.Add("BuyQty", typeof(string));
                dt.Columns.Add("Ttlrec", typeof(Int32));
                foreach (M_BSOneInfo one in responseVO.OrderInfoList)
                {
                    // Every row starts unchecked with a null BuyQty, and carries the same Ttlrec.
                    // With no orders there are no rows, so the table holds no total.
                    dt.Rows.Add(false, one.OrderNO.ToString(), one.FirmID, one.Price.ToString(), one.OrderQuantity.ToString(),
                        Global.BuySellStrArr[one.BSOne], null, responseVO.Ttlrec);
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                if (orderQueryNewCallBack != null)
                {
                    orderQueryNewCallBack(ds);
                }
            }
            catch (Exception err)
            {
                // Any exception, from the server call, the commodity lookup or building rows, is
                // only logged, and no callback runs for this request.
                WriteLog.WriteMsg("查询对手方委托错误：" + err.Message);
            }
        }
    }
}
