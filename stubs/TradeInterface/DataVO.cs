// Replaces the trade client library's data objects (TradeInterface.Zenvovel.ISSUE.DataVO): the
// requests and answers exchanged with the trade server, with the members the program uses.
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class ResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public long OrderNo;
    }

    public class LogonRequestVO
    {
        public string UserID;
        public string Password;
        public string RegisterWord;
    }

    public class LogonResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public string LastTime;
        public string LastIP;
    }

    public class SysTimeQueryRequestVO
    {
        public string UserID;
    }

    public class SysTimeQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public string TradeDay;
        public string TradeSite;
        public string CurrentDate;
        public string CurrentTime;
        public List<Broadcast> BroadcastList = new List<Broadcast>();
        public int NewTrade;
        public List<TradeMessage> TradeMessageList = new List<TradeMessage>();
    }

    /// <summary>One fill of the user's order since the last poll.</summary>
    public class TradeMessage
    {
        public long OrderNO;
        public string CommodityID;
        public long TradeQuatity;
    }

    public class Broadcast
    {
        public string Title;
        public string Content;
        public string SendTime;
    }

    public class OrderRequestVO
    {
        public string UserID;
        public string CustomerID;
        public string MarketID;
        /// <summary>1 买 2 卖</summary>
        public short BuySell;
        public string CommodityID;
        public double Price;
        public long Quantity;
        public short SettleBasis;
        public short CloseMode;
        public short TimeFlag;
        public double LPrice;
        public short BillType;
        /// <summary>1 普通委托 2 指定对手委托（TargetOrderNO）</summary>
        public short OperType;
        public string TargetOrderNO;
        public string TargetFirmID;
        public short IsAnonymous;
    }

    public class WithDrawOrderRequestVO
    {
        public string UserID;
        public long OrderNo;
    }

    public class CommodityInfo
    {
        public string CommodityID;
        public string CommodityName;
        public double Spread;
        public double SpreadUp;
        public double SpreadDown;
        public double MinQty;
        public short MarginType;
        public double BMargin;
        public double SMargin;
        public double BMargin_g;
        public double SMargin_g;
        public short CommType;
        public double CtrtSize;
        public double BOpenComm;
    }

    public class CommodityQueryRequestVO
    {
        public string UserID;
        public string MarketID;
        public string CommodityID;
    }

    public class CommodityQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<CommodityInfo> CommodityInfoList = new List<CommodityInfo>();
    }

    /// <summary>Quote: five best levels from the book (index 0 = 买一 / 卖一), latest and limits.</summary>
    public class CommData
    {
        public string CommodityID;
        public double[] BuyPrice = new double[5];
        public long[] BuyQty = new long[5];
        public double[] SellPrice = new double[5];
        public long[] SellQty = new long[5];
        public double LastPrice;
        public long LastQty;
        public double PrevPrice;
        public double SpreadUp;
        public double SpreadDown;
    }

    public class CommDataQueryRequestVO
    {
        public string UserID;
        public string MarketID;
        public string CommodityID;
    }

    public class CommDataQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<CommData> CommDataList = new List<CommData>();
    }

    public class MarkeInfo
    {
        public string MarketID;
        public string MarketName;
    }

    public class MarketQueryRequestVO
    {
        public string UserID;
    }

    public class MarketQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<MarkeInfo> MarketInfoList = new List<MarkeInfo>();
    }

    public class FirmInfoResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public string FirmID;
        public double UsableFund;
        public double DesirableFund;
        public double MarketValue;
        public double RealFund;
        public double ImpawnFund;
    }

    public class FirmFundsResponseVO
    {
        public double RealFunds;
    }

    public class HoldingQueryRequestVO
    {
        public string UserID;
        /// <summary>Empty for every commodity held.</summary>
        public string CommodityID;
    }

    public class HoldingQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<HoldingInfo> HoldingInfoList = new List<HoldingInfo>();
    }

    public class HoldingInfo
    {
        public string CommodityID;
        public string CommodityName;
        /// <summary>持有数量</summary>
        public long BuyHolding;
        /// <summary>可卖数量（持有数量减去卖出委托冻结）</summary>
        public double BuyVHolding;
        public double SellVHolding;
        /// <summary>持仓均价</summary>
        public double BuyPrice;
        public double NewPrice;
        public double Margin;
        public double MarketValue;
        /// <summary>按最新价的浮动盈亏</summary>
        public double FloatingLP;
    }

    public class M_BSOneInfo
    {
        public long OrderNO;
        public string FirmID;
        public double Price;
        public long OrderQuantity;
        public short BSOne;
    }

    public class OrderQueryBSOneRequestVO
    {
        public string UserID;
        public string CustomerID;
        public short BuySell;
        public string CommodityID;
        /// <summary>1-based page number</summary>
        public int StartNum;
        public int RecordCount;
    }

    public class OrderQueryBSOneRepsponseVO
    {
        public int RetCode;
        public string RetMessage;
        public int Ttlrec;
        public List<M_BSOneInfo> OrderInfoList = new List<M_BSOneInfo>();
    }

    public class M_OrderInfo
    {
        public long OrderNo;
        public string Time;
        public string CommodityID;
        public short BuySell;
        public double Price;
        public long Qty;
        /// <summary>未成交数量</summary>
        public long Balance;
        /// <summary>1 未成交 2 部分成交 3 全部成交 4 已撤单</summary>
        public short Status;
    }

    public class OrderQueryRequestVO
    {
        public string UserID;
    }

    public class OrderQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<M_OrderInfo> OrderInfoList = new List<M_OrderInfo>();
    }

    public class M_TradeInfo
    {
        public long TradeNo;
        public long OrderNo;
        public string Time;
        public string CommodityID;
        public short BuySell;
        public double Price;
        public long Qty;
        /// <summary>平仓盈亏</summary>
        public double Liqpl;
        public double Comm;
    }

    public class TradeQueryRequestVO
    {
        public string UserID;
    }

    public class TradeQueryResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public List<M_TradeInfo> TradeInfoList = new List<M_TradeInfo>();
    }

    public class InvestorInfoResponseVO
    {
        public int RetCode;
        public string RetMessage;
        public string Account;
        public string Name;
        public string Bank;
        public string Phone;
        public string IDNum;
        public string AgentPhoneOne;
        public string AgentPhoneTwo;
    }
}
