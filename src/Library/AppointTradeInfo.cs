namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 对手方未成交委托的查询信息（分页）
    /// </summary>
    public class AppointTradeInfo
    {
        public string UserID;
        public string CustomerID;
        public string CommodityID;
        /// <summary>
        /// 查询的对手方向 1买 2卖
        /// </summary>
        public short buySell;
        /// <summary>
        /// 页码，从 1 开始
        /// </summary>
        public int StartNum;
        public int RecordCount;
        public int num;
        public double price;
        public short IsAnonymous;
    }
}
