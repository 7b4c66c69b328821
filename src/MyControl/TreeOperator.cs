/*
 * Lists the tree menu pages. Values are implicit from 0 to 10 in declaration order, so reordering
 * changes them.
 */
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 主界面树形菜单的页面
    /// </summary>
    public enum TreeOperator
    {
        OrderBuy,
        OrderSell,
        OrderRevoke,
        OrderTwoWay,
        MarketOrderBuy,
        MarketOrderSell,
        DayOrder,
        DayTrade,
        Holding,
        InvestorsInfo,
        PrePay
    }
}
