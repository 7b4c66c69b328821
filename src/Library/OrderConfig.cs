namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 委托面板收集的下单参数
    /// </summary>
    public class OrderConfig
    {
        public string commodityID;
        public string commodityName;
        /// <summary>
        /// 交易账户编码
        /// </summary>
        public string CustomerID;
        public double price;
        public int number;
        /// <summary>
        /// 触发价格（指定价格）
        /// </summary>
        public double LPrice;
        public double DownPrice;
        public double GropPrice;
        public double SellOneprice;
        public double BuyOneprice;
        /// <summary>
        /// 1 当日卖出 2 隔日卖出
        /// </summary>
        public short timeFlag;
        /// <summary>
        /// 1买 2卖
        /// </summary>
        public short bySell;
        public short IsAnonymous;
    }
}
