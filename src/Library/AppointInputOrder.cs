/*
 * Plain data for one order placed against a chosen counterparty order, which TargetOrderNO and
 * TargetFirmID identify. It has no logic.
 */
namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 自选摘牌：指定对手委托的下单信息
    /// </summary>
    public class AppointInputOrder
    {
        public string TargetOrderNO;
        public string TargetFirmID;
        public double Price;
        public int Number;
        public short BuyOrSell;
        public string CommodityID;
        public string CustomerID;
    }
}
