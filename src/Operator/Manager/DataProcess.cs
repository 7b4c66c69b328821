/*
 * Wraps trade-service calls used at startup and when ordering. It loads commodity details for each
 * code in a local XML list into Global.ht_CommodityInfo, records the firm ID, maps markets by ID,
 * and passes orders to the trade library.
 */
using System.Collections;
using System.Data;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Manager
{
    /// <summary>
    /// 交易服务数据处理：商品、会员、市场信息和同步下单
    /// </summary>
    public class DataProcess
    {
        /// <summary>
        /// 按本地商品列表向交易服务查询商品信息，存入 Global.ht_CommodityInfo，返回取得的个数
        /// </summary>
        public int GetCommodity()
        {
            int count = 0;
            // Each row of the first table must carry MarKet and commodityCode columns.
            DataSet ds = new XmlDataSet(Global.ConfigPath + Global.CommCodeXml).GetDataSetByXml();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CommodityInfo commodityInfo = OperationManager.GetInstance().orderOperator.QueryCommodityInfo(dr["MarKet"].ToString(), dr["commodityCode"].ToString());
                if (commodityInfo != null)
                {
                    // Entries are keyed by the returned CommodityID, so a repeated ID overwrites
                    // the earlier one while count still rises. The count can therefore exceed the
                    // number of stored entries.
                    Global.ht_CommodityInfo[commodityInfo.CommodityID] = commodityInfo;
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 查询会员信息，得到 Global.FirmID
        /// </summary>
        public void GetFirmInfoList()
        {
            FirmInfoResponseVO responseVO = OperationManager.GetInstance().orderOperator.QueryFundsInfo();
            // On a non-zero RetCode, Global.FirmID keeps its previous value and nothing is logged.
            if (responseVO.RetCode == 0)
            {
                Global.FirmID = responseVO.FirmID;
            }
        }

        /// <summary>
        /// 查询市场信息，返回 市场代码 → MarkeInfo
        /// </summary>
        public Hashtable QueryMarketInfo(MarketQueryRequestVO reqVO)
        {
            Hashtable ht = new Hashtable();
            MarketQueryResponseVO responseVO = Global.TradeLibrary.MarketQuery(reqVO);
            if (responseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询市场信息错误：" + responseVO.RetMessage);
                // A failure returns an empty table, so callers see the same result as when no
                // markets exist.
                return ht;
            }
            foreach (MarkeInfo markeInfo in responseVO.MarketInfoList)
            {
                // A repeated market ID keeps the last entry.
                ht[markeInfo.MarketID] = markeInfo;
            }
            return ht;
        }

        /// <summary>
        /// 同步下单
        /// </summary>
        public ResponseVO Order(OrderRequestVO order)
        {
            // The library's response is returned unchanged, so callers must check its RetCode.
            return Global.TradeLibrary.Order(order);
        }
    }
}
