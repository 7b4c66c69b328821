// Replaces the trade client library's interface: the calls the program makes to the trade server.
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeInterface.Zenvovel.ISSUE
{
    public interface ITradeLibrary
    {
        LogonResponseVO Logon(LogonRequestVO req);
        SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req);
        ResponseVO Order(OrderRequestVO req);
        ResponseVO WithDrawOrder(WithDrawOrderRequestVO req);
        OrderQueryBSOneRepsponseVO BSOneQuery(OrderQueryBSOneRequestVO req);
        CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req);
        CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO req);
        FirmInfoResponseVO GetFirmInfo(string userID);
        FirmFundsResponseVO GetFirmFunds(string userID);
        HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO req);
        OrderQueryResponseVO OrderQuery(OrderQueryRequestVO req);
        TradeQueryResponseVO TradeQuery(TradeQueryRequestVO req);
        InvestorInfoResponseVO InvestorInfoQuery(string userID);
        MarketQueryResponseVO MarketQuery(MarketQueryRequestVO req);
    }
}
