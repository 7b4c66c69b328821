// Replaces the trade client library and the trade server it talks to: a small exchange kept in
// memory. Its starting state (users, market, commodities, funds, holdings, resting orders,
// broadcasts, session length) comes from TradeServer.xml. It checks logons and orders, matches
// orders by price then time at the resting price, moves funds and holdings of both sides, and
// answers the queries. Calls come from thread-pool threads, so every call holds the lock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeLibrary.Zenvovel
{
    public class TradeServer : ITradeLibrary
    {
        private class Account
        {
            public string UserID, Password, FirmID, LastTime = "", LastIP = "";
            public double Funds, Frozen;
            public InvestorInfoResponseVO Investor;
            public DateTime? LogonAt;
            public int BroadcastsSent;
            public List<TradeMessage> NewFills = new List<TradeMessage>();
        }

        private class Commodity
        {
            public CommodityInfo Info;
            public double LastPrice, PrevPrice;
            public long LastQty;
        }

        private class Position
        {
            public long Qty, Frozen;
            public double Cost;
        }

        private class OrderRec
        {
            public long OrderNo, Qty, Filled;
            public string UserID, FirmID, CommodityID, Time;
            public short BuySell, Status;
            public double Price;
            public long Balance { get { return Qty - Filled; } }
            public bool Open { get { return Status == 1 || Status == 2; } }
        }

        private readonly object sync = new object();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Commodity> commodities = new Dictionary<string, Commodity>();
        private readonly Dictionary<string, Position> positions = new Dictionary<string, Position>();
        private readonly List<OrderRec> orders = new List<OrderRec>();
        private readonly List<M_TradeInfo> trades = new List<M_TradeInfo>();
        private readonly Dictionary<long, string> tradeOwner = new Dictionary<long, string>();
        private readonly List<Broadcast> broadcasts = new List<Broadcast>();
        private readonly MarkeInfo market = new MarkeInfo();
        private string tradeSite;
        private double sessionMinutes;
        private long lastOrderNo, lastTradeNo;

        public TradeServer(string dataFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dataFile);
            XmlElement root = doc.DocumentElement;
            tradeSite = root.GetAttribute("TradeSite");
            sessionMinutes = Num(root, "SessionMinutes");
            market.MarketID = root.GetAttribute("MarketID");
            market.MarketName = root.GetAttribute("MarketName");
            foreach (XmlElement e in root.SelectNodes("User"))
            {
                Account a = new Account();
                a.UserID = e.GetAttribute("UserID");
                a.Password = e.GetAttribute("Password");
                a.FirmID = e.GetAttribute("FirmID");
                a.Funds = Num(e, "Funds");
                a.LastTime = e.GetAttribute("LastTime");
                a.LastIP = e.GetAttribute("LastIP");
                a.Investor = new InvestorInfoResponseVO();
                a.Investor.Account = a.UserID;
                a.Investor.Name = e.GetAttribute("Name");
                a.Investor.Bank = e.GetAttribute("Bank");
                a.Investor.Phone = e.GetAttribute("Phone");
                a.Investor.IDNum = e.GetAttribute("IDNum");
                a.Investor.AgentPhoneOne = e.GetAttribute("AgentPhoneOne");
                a.Investor.AgentPhoneTwo = e.GetAttribute("AgentPhoneTwo");
                accounts[a.UserID] = a;
            }
            foreach (XmlElement e in root.SelectNodes("Commodity"))
            {
                Commodity c = new Commodity();
                c.Info = new CommodityInfo();
                c.Info.CommodityID = e.GetAttribute("CommodityID");
                c.Info.CommodityName = e.GetAttribute("CommodityName");
                c.Info.Spread = Num(e, "Spread");
                c.Info.SpreadUp = Num(e, "SpreadUp");
                c.Info.SpreadDown = Num(e, "SpreadDown");
                c.Info.MinQty = Num(e, "MinQty");
                c.Info.CtrtSize = Num(e, "CtrtSize");
                c.Info.MarginType = (short)Num(e, "MarginType");
                c.Info.BMargin = Num(e, "BMargin");
                c.Info.SMargin = Num(e, "SMargin");
                c.Info.BMargin_g = Num(e, "BMargin_g");
                c.Info.SMargin_g = Num(e, "SMargin_g");
                c.Info.CommType = (short)Num(e, "CommType");
                c.Info.BOpenComm = Num(e, "BOpenComm");
                c.LastPrice = c.PrevPrice = Num(e, "LastPrice");
                commodities[c.Info.CommodityID] = c;
            }
            foreach (XmlElement e in root.SelectNodes("Holding"))
            {
                Position p = Pos(e.GetAttribute("UserID"), e.GetAttribute("CommodityID"));
                p.Qty = (long)Num(e, "Qty");
                p.Cost = Num(e, "Price");
            }
            foreach (XmlElement e in root.SelectNodes("Order"))
            {
                OrderRequestVO req = new OrderRequestVO();
                req.UserID = e.GetAttribute("UserID");
                req.CommodityID = e.GetAttribute("CommodityID");
                req.BuySell = (short)Num(e, "BuySell");
                req.Price = Num(e, "Price");
                req.Quantity = (long)Num(e, "Qty");
                req.OperType = 1;
                ResponseVO res = Order(req);
                if (res.RetCode != 0) throw new InvalidOperationException(res.RetMessage);
            }
            foreach (XmlElement e in root.SelectNodes("Broadcast"))
            {
                Broadcast b = new Broadcast();
                b.Title = e.GetAttribute("Title");
                b.Content = e.GetAttribute("Content");
                b.SendTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                broadcasts.Add(b);
            }
        }

        private static double Num(XmlElement e, string name)
        {
            string text = e.GetAttribute(name);
            return text.Length == 0 ? 0 : double.Parse(text, CultureInfo.InvariantCulture);
        }

        private Position Pos(string userID, string commodityID)
        {
            Position p;
            if (!positions.TryGetValue(userID + "|" + commodityID, out p))
            {
                p = new Position();
                positions[userID + "|" + commodityID] = p;
            }
            return p;
        }

        private static T Fail<T>(T res, string message) where T : class
        {
            typeof(T).GetField("RetCode").SetValue(res, -1);
            typeof(T).GetField("RetMessage").SetValue(res, message);
            return res;
        }

        /// <summary>Deposit plus commission for q lots, as the client's maximum-quantity estimate counts it:
        /// a fixed (CommType 2) commission for each lot.</summary>
        private static double LotCost(CommodityInfo c, double price, short buySell, long q)
        {
            double margin = buySell == 1 ? c.BMargin : c.SMargin;
            double margin_g = buySell == 1 ? c.BMargin_g : c.SMargin_g;
            double deposit;
            if (margin == -1) deposit = price * c.CtrtSize;
            else if (c.MarginType == 2) deposit = margin - margin_g;
            else deposit = price * c.CtrtSize * (margin - margin_g) / 100;
            return deposit * q + Commission(c, price, q);
        }

        private static double Commission(CommodityInfo c, double price, long q)
        {
            return c.CommType == 2 ? c.BOpenComm * q : price * c.CtrtSize * c.BOpenComm / 100 * q;
        }

        private static bool IsMultiple(double value, double step)
        {
            long v = (long)Math.Round((decimal)value * 100000);
            long s = (long)Math.Round((decimal)step * 100000);
            return s > 0 && v % s == 0;
        }

        public LogonResponseVO Logon(LogonRequestVO req)
        {
            lock (sync)
            {
                LogonResponseVO res = new LogonResponseVO();
                Account a;
                if (req.UserID == null || !accounts.TryGetValue(req.UserID, out a) || a.Password != req.Password)
                    return Fail(res, "用户名或密码错误");
                res.LastTime = a.LastTime;
                res.LastIP = a.LastIP;
                a.LastTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                a.LastIP = Environment.MachineName;
                a.LogonAt = DateTime.Now;
                return res;
            }
        }

        public SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req)
        {
            lock (sync)
            {
                SysTimeQueryResponseVO res = new SysTimeQueryResponseVO();
                DateTime now = DateTime.Now;
                res.TradeSite = tradeSite;
                res.TradeDay = now.ToString("yyyyMMdd");
                Account a;
                if (req.UserID == null || !accounts.TryGetValue(req.UserID, out a) || a.LogonAt == null)
                    return Fail(res, "");
                if ((now - a.LogonAt.Value).TotalMinutes >= sessionMinutes)
                {
                    return Fail(res, "会话已超时，请重新登录");
                }
                res.CurrentDate = now.ToString("yyyy-MM-dd");
                res.CurrentTime = now.ToString("HH:mm:ss");
                res.BroadcastList.AddRange(broadcasts.GetRange(a.BroadcastsSent, broadcasts.Count - a.BroadcastsSent));
                a.BroadcastsSent = broadcasts.Count;
                if (a.NewFills.Count > 0)
                {
                    res.NewTrade = 1;
                    res.TradeMessageList.AddRange(a.NewFills);
                    a.NewFills.Clear();
                }
                return res;
            }
        }

        public ResponseVO Order(OrderRequestVO req)
        {
            lock (sync)
            {
                ResponseVO res = new ResponseVO();
                Account a;
                Commodity c;
                if (req.UserID == null || !accounts.TryGetValue(req.UserID, out a))
                    return Fail(res, "用户不存在");
                if (req.CommodityID == null || !commodities.TryGetValue(req.CommodityID, out c))
                    return Fail(res, "商品不存在");
                if (req.BuySell != 1 && req.BuySell != 2)
                    return Fail(res, "买卖方向错误");
                if (!IsMultiple(req.Price, c.Info.Spread))
                    return Fail(res, "委托价格不是最小变动价位" + c.Info.Spread + "的整数倍");
                if (req.Price < c.Info.SpreadDown || req.Price > c.Info.SpreadUp)
                    return Fail(res, "委托价格超出价格区间[" + c.Info.SpreadDown + "，" + c.Info.SpreadUp + "]");
                if (req.Quantity <= 0 || !IsMultiple(req.Quantity, c.Info.MinQty))
                    return Fail(res, "委托数量须为" + c.Info.MinQty + "的正整数倍");
                OrderRec target = null;
                if (req.OperType == 2)
                {
                    target = orders.Find(o => o.OrderNo.ToString() == req.TargetOrderNO && o.Open
                        && o.BuySell != req.BuySell && o.CommodityID == req.CommodityID && o.UserID != req.UserID);
                    if (target == null)
                        return Fail(res, "对手委托不存在或已不可成交");
                }
                Position p = Pos(a.UserID, c.Info.CommodityID);
                if (req.BuySell == 1)
                {
                    double need = LotCost(c.Info, req.Price, 1, req.Quantity);
                    if (a.Funds - a.Frozen < need - 1e-6)
                        return Fail(res, "可用资金不足");
                    a.Frozen += need;
                }
                else
                {
                    if (p.Qty - p.Frozen < req.Quantity)
                        return Fail(res, "可卖持仓不足");
                    p.Frozen += req.Quantity;
                }
                OrderRec order = new OrderRec();
                order.OrderNo = ++lastOrderNo;
                order.UserID = a.UserID;
                order.FirmID = a.FirmID;
                order.CommodityID = c.Info.CommodityID;
                order.BuySell = req.BuySell;
                order.Price = req.Price;
                order.Qty = req.Quantity;
                order.Status = 1;
                order.Time = DateTime.Now.ToString("HH:mm:ss");
                orders.Add(order);
                Match(order, c, target);
                res.OrderNo = order.OrderNo;
                return res;
            }
        }

        /// <summary>Price then time against the other side, at the resting price; a targeted order meets its target only.</summary>
        private void Match(OrderRec order, Commodity c, OrderRec target)
        {
            List<OrderRec> book = orders.FindAll(o => o.Open && o.CommodityID == order.CommodityID
                && o.BuySell != order.BuySell && o.UserID != order.UserID
                && (target != null ? o == target : (order.BuySell == 1 ? o.Price <= order.Price : o.Price >= order.Price)));
            book.Sort((x, y) => x.Price != y.Price ? (order.BuySell == 1 ? x.Price.CompareTo(y.Price) : y.Price.CompareTo(x.Price)) : x.OrderNo.CompareTo(y.OrderNo));
            foreach (OrderRec rest in book)
            {
                if (order.Balance == 0) break;
                long q = Math.Min(order.Balance, rest.Balance);
                if (order.BuySell == 1) Fill(order, rest, rest.Price, q, c);
                else Fill(rest, order, rest.Price, q, c);
            }
        }

        private void Fill(OrderRec buy, OrderRec sell, double price, long q, Commodity c)
        {
            Account buyer = accounts[buy.UserID];
            Account seller = accounts[sell.UserID];
            buyer.Frozen -= LotCost(c.Info, buy.Price, 1, q);
            buyer.Funds -= LotCost(c.Info, price, 1, q);
            Position bp = Pos(buy.UserID, c.Info.CommodityID);
            bp.Cost = (bp.Cost * bp.Qty + price * q) / (bp.Qty + q);
            bp.Qty += q;
            Position sp = Pos(sell.UserID, c.Info.CommodityID);
            double liqpl = (price - sp.Cost) * c.Info.CtrtSize * q;
            sp.Frozen -= q;
            sp.Qty -= q;
            double comm = Commission(c.Info, price, q);
            seller.Funds += price * c.Info.CtrtSize * q - comm;
            foreach (OrderRec o in new OrderRec[] { buy, sell })
            {
                o.Filled += q;
                o.Status = (short)(o.Balance == 0 ? 3 : 2);
                M_TradeInfo t = new M_TradeInfo();
                t.TradeNo = ++lastTradeNo;
                t.OrderNo = o.OrderNo;
                t.Time = DateTime.Now.ToString("HH:mm:ss");
                t.CommodityID = o.CommodityID;
                t.BuySell = o.BuySell;
                t.Price = price;
                t.Qty = q;
                t.Comm = Commission(c.Info, price, q);
                t.Liqpl = o == sell ? liqpl : 0;
                trades.Add(t);
                tradeOwner[t.TradeNo] = o.UserID;
                TradeMessage m = new TradeMessage();
                m.OrderNO = o.OrderNo;
                m.CommodityID = o.CommodityID;
                m.TradeQuatity = q;
                accounts[o.UserID].NewFills.Add(m);
            }
            c.LastPrice = price;
            c.LastQty = q;
        }

        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO req)
        {
            lock (sync)
            {
                ResponseVO res = new ResponseVO();
                OrderRec o = orders.Find(x => x.OrderNo == req.OrderNo);
                if (o == null)
                    return Fail(res, "委托单号" + req.OrderNo + "不存在");
                if (o.UserID != req.UserID)
                    return Fail(res, "不能撤销他人的委托单" + req.OrderNo);
                if (!o.Open)
                    return Fail(res, "委托单" + req.OrderNo + "已成交或已撤单");
                Commodity c = commodities[o.CommodityID];
                if (o.BuySell == 1)
                    accounts[o.UserID].Frozen -= LotCost(c.Info, o.Price, 1, o.Balance);
                else
                    Pos(o.UserID, o.CommodityID).Frozen -= o.Balance;
                o.Status = 4;
                res.OrderNo = o.OrderNo;
                return res;
            }
        }

        public OrderQueryBSOneRepsponseVO BSOneQuery(OrderQueryBSOneRequestVO req)
        {
            lock (sync)
            {
                OrderQueryBSOneRepsponseVO res = new OrderQueryBSOneRepsponseVO();
                List<OrderRec> list = orders.FindAll(o => o.Open && o.CommodityID == req.CommodityID
                    && o.BuySell == req.BuySell && o.UserID != req.UserID);
                list.Sort((x, y) => x.Price != y.Price ? (req.BuySell == 2 ? x.Price.CompareTo(y.Price) : y.Price.CompareTo(x.Price)) : x.OrderNo.CompareTo(y.OrderNo));
                res.Ttlrec = list.Count;
                int size = req.RecordCount > 0 ? req.RecordCount : 10;
                int start = (Math.Max(req.StartNum, 1) - 1) * size;
                for (int i = start; i < list.Count && i < start + size; i++)
                {
                    M_BSOneInfo info = new M_BSOneInfo();
                    info.OrderNO = list[i].OrderNo;
                    info.FirmID = list[i].FirmID;
                    info.Price = list[i].Price;
                    info.OrderQuantity = list[i].Balance;
                    info.BSOne = list[i].BuySell;
                    res.OrderInfoList.Add(info);
                }
                return res;
            }
        }

        public CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req)
        {
            lock (sync)
            {
                CommodityQueryResponseVO res = new CommodityQueryResponseVO();
                foreach (Commodity c in commodities.Values)
                {
                    if (string.IsNullOrEmpty(req.CommodityID) || c.Info.CommodityID == req.CommodityID)
                        res.CommodityInfoList.Add(c.Info);
                }
                return res;
            }
        }

        public CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO req)
        {
            lock (sync)
            {
                CommDataQueryResponseVO res = new CommDataQueryResponseVO();
                Commodity c;
                if (req.CommodityID == null || !commodities.TryGetValue(req.CommodityID, out c))
                    return Fail(res, "商品不存在");
                CommData d = new CommData();
                d.CommodityID = c.Info.CommodityID;
                d.LastPrice = c.LastPrice;
                d.LastQty = c.LastQty;
                d.PrevPrice = c.PrevPrice;
                d.SpreadUp = c.Info.SpreadUp;
                d.SpreadDown = c.Info.SpreadDown;
                Levels(c.Info.CommodityID, 1, d.BuyPrice, d.BuyQty);
                Levels(c.Info.CommodityID, 2, d.SellPrice, d.SellQty);
                res.CommDataList.Add(d);
                return res;
            }
        }

        private void Levels(string commodityID, short buySell, double[] prices, long[] qtys)
        {
            SortedDictionary<double, long> book = new SortedDictionary<double, long>();
            foreach (OrderRec o in orders)
            {
                if (o.Open && o.CommodityID == commodityID && o.BuySell == buySell)
                {
                    long q;
                    book.TryGetValue(o.Price, out q);
                    book[o.Price] = q + o.Balance;
                }
            }
            List<double> keys = new List<double>(book.Keys);
            if (buySell == 1) keys.Reverse();
            for (int i = 0; i < 5 && i < keys.Count; i++)
            {
                prices[i] = keys[i];
                qtys[i] = book[keys[i]];
            }
        }

        public FirmInfoResponseVO GetFirmInfo(string userID)
        {
            lock (sync)
            {
                FirmInfoResponseVO res = new FirmInfoResponseVO();
                Account a;
                if (userID == null || !accounts.TryGetValue(userID, out a))
                    return Fail(res, "用户不存在");
                res.FirmID = a.FirmID;
                res.UsableFund = a.Funds - a.Frozen;
                res.DesirableFund = a.Funds - a.Frozen;
                res.RealFund = a.Funds;
                foreach (HoldingInfo h in Holdings(userID, null))
                    res.MarketValue += h.MarketValue;
                return res;
            }
        }

        public FirmFundsResponseVO GetFirmFunds(string userID)
        {
            lock (sync)
            {
                FirmFundsResponseVO res = new FirmFundsResponseVO();
                Account a;
                if (userID != null && accounts.TryGetValue(userID, out a))
                    res.RealFunds = a.Funds - a.Frozen;
                return res;
            }
        }

        public HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO req)
        {
            lock (sync)
            {
                HoldingQueryResponseVO res = new HoldingQueryResponseVO();
                res.HoldingInfoList = Holdings(req.UserID, req.CommodityID);
                return res;
            }
        }

        private List<HoldingInfo> Holdings(string userID, string commodityID)
        {
            List<HoldingInfo> list = new List<HoldingInfo>();
            foreach (Commodity c in commodities.Values)
            {
                Position p;
                if (!string.IsNullOrEmpty(commodityID) && c.Info.CommodityID != commodityID) continue;
                if (!positions.TryGetValue(userID + "|" + c.Info.CommodityID, out p) || p.Qty == 0) continue;
                HoldingInfo h = new HoldingInfo();
                h.CommodityID = c.Info.CommodityID;
                h.CommodityName = c.Info.CommodityName;
                h.BuyHolding = p.Qty;
                h.BuyVHolding = p.Qty - p.Frozen;
                h.BuyPrice = p.Cost;
                h.NewPrice = c.LastPrice;
                h.Margin = p.Cost * c.Info.CtrtSize * p.Qty;
                h.MarketValue = c.LastPrice * c.Info.CtrtSize * p.Qty;
                h.FloatingLP = h.MarketValue - h.Margin;
                list.Add(h);
            }
            return list;
        }

        public OrderQueryResponseVO OrderQuery(OrderQueryRequestVO req)
        {
            lock (sync)
            {
                OrderQueryResponseVO res = new OrderQueryResponseVO();
                foreach (OrderRec o in orders)
                {
                    if (o.UserID != req.UserID) continue;
                    M_OrderInfo info = new M_OrderInfo();
                    info.OrderNo = o.OrderNo;
                    info.Time = o.Time;
                    info.CommodityID = o.CommodityID;
                    info.BuySell = o.BuySell;
                    info.Price = o.Price;
                    info.Qty = o.Qty;
                    info.Balance = o.Open ? o.Balance : 0;
                    info.Status = o.Status;
                    res.OrderInfoList.Add(info);
                }
                return res;
            }
        }

        public TradeQueryResponseVO TradeQuery(TradeQueryRequestVO req)
        {
            lock (sync)
            {
                TradeQueryResponseVO res = new TradeQueryResponseVO();
                res.TradeInfoList = trades.FindAll(t => tradeOwner[t.TradeNo] == req.UserID);
                return res;
            }
        }

        public InvestorInfoResponseVO InvestorInfoQuery(string userID)
        {
            lock (sync)
            {
                Account a;
                if (userID == null || !accounts.TryGetValue(userID, out a))
                    return Fail(new InvestorInfoResponseVO(), "用户不存在");
                return a.Investor;
            }
        }

        public MarketQueryResponseVO MarketQuery(MarketQueryRequestVO req)
        {
            lock (sync)
            {
                MarketQueryResponseVO res = new MarketQueryResponseVO();
                res.MarketInfoList.Add(market);
                return res;
            }
        }
    }
}
