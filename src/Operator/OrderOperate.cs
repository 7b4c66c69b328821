/*
 * Checks and submits trade orders from a trading client's order panels, and runs related queries
 * for commodity info, quotes, firm funds and the largest tradable lot count. A caller sets
 * orderConfig, through OrderStart or directly, before any order path runs, because every request
 * is built from it. OrderStart with a panel name goes through ThreadO_CommodityInfo to
 * ButOrderComm. ButOrderComm checks the commodity, price step and quantity, then either confirms
 * and queues a live order on the thread pool or, in state 10, appends a row to the user's local
 * pre-order XML file. Results reach the UI only through the public delegate fields. The
 * two-argument OrderStart path sends synchronously without dialogs and returns success as a bool.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;

namespace TradeClientApp.Zenvovel.ISSUE.Operator
{
    /// <summary>
    /// One instance keeps state between calls, so the State and orderConfig set by the last
    /// OrderStart apply to every later order and to loadNOOrder on the same instance.
    /// </summary>
    public class OrderOperate
    {
        /// <summary>
        /// Callbacks for the left panel's validation failures and order result. Each is invoked
        /// without a null check, so a path that reaches an unassigned one throws
        /// NullReferenceException.
        /// </summary>
        public SetControlCommNotExist SetConCommNotExist;
        public SetControlPriceError SetConPriceError;
        public SetControlNumZero SetConNumZero;
        public SetControlNumError SetConNumError;
        public SetControlOrderInfo SetConOrderInfo;
        /// <summary>
        /// Callbacks for pre-order handling; of these, only SetConOrderPre is invoked in this
        /// class, for the write result and for clearing the status after the max-count warning.
        /// </summary>
        public SetControlCommNotExist SetConCommNotExistPre;
        public SetControlPriceError SetConPriceErrorPre;
        public SetControlPriRegErrorPre SetConPriRegErrorPre;
        public SetControlNumZero SetConNumZeroPre;
        public SetControlNumError SetConNumErrorPre;
        public SetControlOrderPre SetConOrderPre;
        /// <summary>
        /// Right-panel counterparts of the left callbacks, chosen whenever the lr argument is
        /// anything other than "left".
        /// </summary>
        public SetControlCommNotExistR SetConCommNotExistR;
        public SetControlPriceErrorR SetConPriceErrorR;
        public SetControlNumZeroR SetConNumZeroR;
        public SetControlNumErrorR SetConNumErrorR;
        public SetControlOrderInfoR SetConOrderInfoR;
        /// <summary>
        /// getDelegateData is invoked after every pre-order write to reload the pre-order list;
        /// getFundData receives the fund table that GetFundInfo builds on a pool thread.
        /// </summary>
        public GetDelegateData getDelegateData;
        public GetFundData getFundData;
        public SetOrderInfo setOrderInfo;

        /// <summary>
        /// 商品对应的交投用时信息
        /// </summary>
        private Hashtable htCommodity = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 1正常连接交易服务状态  0未锁定状态  8被锁定状态   9冻结状态 10预埋委托状态
        /// </summary>
        public short State = 0;

        /// <summary>
        /// Read by every order-building method and by loadNOOrder; it must be assigned, normally by
        /// OrderStart, before those run, or they throw on the null reference.
        /// </summary>
        public OrderConfig orderConfig = null;
        private OrderInfo control; 

        public OrderOperate()
        {
        }

        /// <summary>
        /// 下单开始方法
        /// </summary>
        /// <param name="o">参数为商品ID</param>
        /// <param name="lr">左操作面板或右操作面板</param>
        public void OrderStart(object o, string lr, short state, OrderConfig config)
        {
            // State picks the path in ButOrderComm: 10 writes a local pre-order, 4 or 5 go through
            // the counterparty selection dialog, and any other value places a normal order after
            // the optional confirmation.
            State = state;
            orderConfig = config;
            // Runs synchronously on the calling thread, which must be the UI thread because
            // ButOrderComm may show modal dialogs.
            ThreadO_CommodityInfo(o, lr);
        }

        /// <summary>
        /// 获取交投信息
        /// </summary>
        /// <param name="o">参数为商品ID</param>
        /// <param name="lr">左操作面板或右操作面板</param>
        public void ThreadO_CommodityInfo(object o, string lr)
        {
            // The argument must be a string commodity key, or this cast throws
            // InvalidCastException; a key missing from either commodity table yields null.
            CommodityInfo commodityInfo = GetCommodityInfo((string)o);
            if (commodityInfo != null)
            {
                ButOrderComm(commodityInfo, lr);


            }
            else 
            {
                // An empty CommodityInfo is passed instead of null so ButOrderComm still runs and
                // its own checks report the missing commodity to the panel.
                ButOrderComm(new TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo(), lr);
            }
        }

        /// <summary>
        /// 下单方法
        /// </summary>
        /// <param name="commodityInfo">商品信息</param>
        /// <param name="lr">左操作面板或右操作面板</param>
        public void ButOrderComm(TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo commodityInfo, string lr)
        {

            // Checks run in a fixed order and stop at the first failure, each calling one panel
            // callback and returning: commodity, price step, positive quantity, then lot multiple.
            // Only after all four pass is a request built or a pre-order written.
            if (commodityInfo != null)
            {
                // The commodity code is the first space-separated token of orderConfig.commodityID
                // and must exist in the local commodity table with its trading info (an empty
                // CommodityInfo has no price step), or the "not exist" delegate for the given panel
                // fires.
                if (!CheckCommodity(GetCommodityID(orderConfig.commodityID)) || commodityInfo.Spread == 0)
                {
                    if (lr == "left")
                    {
                       SetConCommNotExist();
                    }
                    else
                    {
                       SetConCommNotExistR();
                    }
                    return;
                }

                // Both values are scaled by 100000 and made integers so the step test avoids
                // floating-point remainders. For example, price 12.35 with Spread 0.05 gives
                // 1235000 % 5000 = 0 and passes, while 12.33 gives 1233000 % 5000 = 3000 and is
                // rejected. Digits past the fifth decimal are rounded away by the conversion.
                if (Convert.ToInt64(((decimal)orderConfig.price* 100000)) % Convert.ToInt64(((decimal)commodityInfo.Spread * 100000)) != 0)
                {
                    if (lr == "left")
                    {
                        SetConPriceError(commodityInfo.Spread.ToString());
                    }
                    else
                    {
                        SetConPriceErrorR(commodityInfo.Spread.ToString());
                    }
                    return;
                }

                // Zero or negative quantities are rejected here, before the lot-multiple test
                // below.
                if (orderConfig.number <= 0)
                {
                    if (lr == "left")
                    {
                        SetConNumZero();
                    }
                    else
                    {
                        SetConNumZeroR();
                    }
                    return;
                }
                // Quantity must be a whole multiple of the minimum lot. For example, 250 with
                // MinQty 100 leaves 50 and is rejected, with MinQty passed to the panel as text.
                if (Convert.ToInt32(orderConfig.number) % Convert.ToInt32(commodityInfo.MinQty) != 0)
                {
                    if (lr == "left")
                    {
                        SetConNumError(commodityInfo.MinQty.ToString());
                    }
                    else
                    {
                        SetConNumErrorR(commodityInfo.MinQty.ToString());
                    }
                    return;
                }
                //普通下单
                if (State != 10)
                {
                    // Every state other than 10 places a live order. A quantity above the
                    // configured per-order limit ends the method here without any callback or
                    // message, so the panel gets no feedback.
                    if (orderConfig.number > IniData.GetInstance().BillCountUp)
                    {
                        return;
                    }
                    // Built fresh for each submission; Order hands this same object to a pool
                    // thread, so it must not be changed after that call.
                    OrderRequestVO orderRequestVO = new OrderRequestVO();
                    orderRequestVO.UserID = Global.UserID;
                    orderRequestVO.CustomerID = orderConfig.CustomerID;    //交易账户编码
                    orderRequestVO.MarketID = Global.MarketID;  //交易所编码
                    orderRequestVO.BuySell = orderConfig.bySell;  //1买，2卖
                    orderRequestVO.CommodityID = GetCommodityID(orderConfig.commodityID);  //获取商品ID
                    orderRequestVO.Price = orderConfig.price;  //委托价格
                    orderRequestVO.Quantity = orderConfig.number; //委托数量
                    orderRequestVO.OperType = 1;// 操作类型: 1客户委托下单(默认)
                                                // 2挂牌指令(会员为客户指定时间挂出卖单,需要生成会员库存),
                                                //会员持有该商品卖单大于等于1000000件时会员方可委托挂出卖单,
                                                //包括买入持有单的普通交易、并且选择了挂出卖单的交易行为
                                                //3挂牌图片购买,会员委托买入持有单交易并且选择了购买图片,
                                                //则交易服务系统会依次买入持有单,把客户信息填写至买入委托单的图片指定相关资料
                                                //4通过买入持有单方式发售预约挂牌交易单
                    orderRequestVO.TargetFirmID = "";
                    orderRequestVO.TargetOrderNO = "";

                    orderRequestVO.IsAnonymous = orderConfig.IsAnonymous;
                    // SettleBasis mirrors the side: 1 for buy, 2 for sell. Any other bySell value
                    // leaves SettleBasis and the close fields unset here.
                    if (orderRequestVO.BuySell == 1)
                    {
                        orderRequestVO.SettleBasis = 1;

                    }
                    if (orderRequestVO.BuySell == 2)
                    {
                        orderRequestVO.SettleBasis = 2;
                        // The close mode comes from the ini setting. Mode 2 with timeFlag 1 sends
                        // CloseMode 2 and TimeFlag 1, and mode 2 with any other timeFlag falls
                        // back to CloseMode 1. Mode 3 sends CloseMode 3 with the order price as
                        // LPrice. Anything else sends CloseMode 1.
                        if (IniData.GetInstance().CloseMode == 2) //当日平仓。
                        {
                            orderRequestVO.CloseMode = 2;
                            if (orderConfig.timeFlag == 1)  //优先平今
                            {
                                orderRequestVO.TimeFlag = 1;
                            }
                            else   //优先平昨
                            {
                                orderRequestVO.CloseMode = 1;
                            }
                        }
                        else if (IniData.GetInstance().CloseMode == 3)  //指定价平仓。
                        {
                            orderRequestVO.CloseMode = 3;
                            orderRequestVO.LPrice = orderConfig.price;
                        }
                        else
                        {
                            orderRequestVO.CloseMode = 1;  //自动判断  
                        }
                    }
                    orderRequestVO.BillType = 0;

                    // 市价委托：先列出对手方未成交委托，摘牌确定后才下单
                    if (State == 4 || State == 5)
                    {
                        // AppointTrade receives the query built by GetOrderInfo for the first ten
                        // counterparty orders. Only an OK result submits, and in both cases the
                        // method returns here, so no confirmation prompt is shown in these states.
                        if (new AppointTrade(GetOrderInfo(), true).ShowDialog() == DialogResult.OK)
                        {
                            Order(orderRequestVO);
                        }
                        return;
                    }

                    // Both branches build the prompt from orderRequestVO.BuySell, so the text
                    // depends on the request's side rather than on which branch was taken.
                    if (orderConfig.bySell == 1)  //买单提示 
                    {
                        #region 买单提示
                        string oktext = string.Empty;

                        if (orderRequestVO.BuySell == 1)
                        {
                            oktext =oktext+Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + orderRequestVO.CommodityID +
                              "\r\n"+Global.M_ResourceManager.GetString("TradeStr_CommodityBuy") + "价格：" + orderRequestVO.Price + "   " +
                              Global.M_ResourceManager.GetString("TradeStr_CommodityBuy") + "数量:"+
                              orderRequestVO.Quantity+"\r\n买卖方式："+Global.BuySellStrArr[orderRequestVO.BuySell]+"   \r\n　　　确定下委托单吗？";
                        }
                        else
                        {
                            oktext =
                           oktext+ Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + orderRequestVO.CommodityID +
                          "\r\n" + Global.M_ResourceManager.GetString("TradeStr_CommoditySell") + "价格：" + orderRequestVO.Price + "   " +
                          Global.M_ResourceManager.GetString("TradeStr_CommoditySell") + "数量:" +
                          orderRequestVO.Quantity + "\r\n买卖方式：" + Global.BuySellStrArr[orderRequestVO.BuySell] + "   \r\n　　　确定下委托单吗？";
                        }

                        // A ShowDialog setting of 0 asks for confirmation; any other value submits
                        // immediately without a prompt.
                        if (IniData.GetInstance().ShowDialog == 0)   //显示下单提示标志
                        {
                            MessageForm message;
                            message = new MessageForm(Global.ToTraditionalChinese("委托单信息"),
                                Global.ToTraditionalChinese(oktext), 0);
                            // Buy prompts are red and sell prompts green, the same colours used
                            // for the pre-order prompt.
                            if (orderRequestVO.BuySell == 1)
                            {
                                message.ForeColor = Color.Red;
                            }
                            else
                            {
                                message.ForeColor = Color.Green;
                            }
                            message.ShowDialog();
                            message.Dispose();
                            // Only a confirmed prompt submits; cancelling sends nothing and
                            // invokes no callback.
                            if (message.isOK)
                            {
                                Order(orderRequestVO);
                            }
                        }
                        else
                        {
                            Order(orderRequestVO);
                        }
                        #endregion
                    }
                    else
                    {
                        #region 卖单提示
                        string oktext = string.Empty;
                        if (orderRequestVO.BuySell == 1)
                        {
                            oktext = oktext + Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + orderRequestVO.CommodityID +
                              "\r\n" + Global.M_ResourceManager.GetString("TradeStr_CommodityBuy") + "价格：" + orderRequestVO.Price + "   " +
                              Global.M_ResourceManager.GetString("TradeStr_CommodityBuy") + "数量:" +
                              orderRequestVO.Quantity + "\r\n买卖方式：" + Global.BuySellStrArr[orderRequestVO.BuySell] + "   \r\n　　　确定下委托单吗？";
                        }
                        else
                        {
                            oktext = oktext + Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + orderRequestVO.CommodityID +
                              "\r\n" + Global.M_ResourceManager.GetString("TradeStr_CommoditySell") + "价格：" + orderRequestVO.Price + "   " +
                              Global.M_ResourceManager.GetString("TradeStr_CommoditySell") + "数量:" +
                              orderRequestVO.Quantity + "\r\n买卖方式：" + Global.BuySellStrArr[orderRequestVO.BuySell] + "   \r\n　　　确定下委托单吗？";
                        }

                        // Same confirmation flow as the buy branch above.
                        if (IniData.GetInstance().ShowDialog == 0)   //显示下单提示标志
                        {
                            MessageForm message;
                            message = new MessageForm(Global.ToTraditionalChinese("委托单信息"),
                                Global.ToTraditionalChinese(oktext), 0);
                            if (orderRequestVO.BuySell == 1)
                            {
                                message.ForeColor = Color.Red;
                            }
                            else
                            {
                                message.ForeColor = Color.Green;
                            }
                            message.ShowDialog();
                            message.Dispose();
                            if (message.isOK)
                            {
                                Order(orderRequestVO);
                            }
                        }
                        else
                        {
                            Order(orderRequestVO);
                        }
                        #endregion
                    }
                }
                else
                {
                    #region 预埋下单
                    // Pre-orders use the same per-order quantity limit, and exceeding it also ends
                    // the method silently.
                    if (orderConfig.number > IniData.GetInstance().BillCountUp)
                    {
                        return;
                    }
                    // Once the pre-order count reaches the maximum, a dialog is shown and the method
                    // returns, however the dialog is closed. OK also clears the pre-order status
                    // text.
                    if (Global.PreOrderCount >= Global.PreOrderMaxCount)
                    {
                        MessageForm message;
                        message = new MessageForm(Global.ToTraditionalChinese("错误提示"),
                           Global.ToTraditionalChinese("超过最大预埋委托数量"), 1);
                        message.ShowDialog();
                        message.Dispose();
                        if (message.isOK)
                        {
                            SetConOrderPre("", Global.ErrorColor);
                        }
                        return;
                    }
                    // ColumnValue below lists its values in the same positions as these names, so
                    // adding or moving a column means changing both arrays together.
                    string[] Columns = { "ID", "TransactionsCode","commodityCode","CommodityName", "B_S",
                                           "O_L" ,"price", "qty", "MarKet","LPrice","TodayPosition",
                                       "CloseMode","TimeFlag"};

                    // The per-user file path is ConfigPath + UserID + PreDelegateXml; the data set
                    // is created and read again for each pre-order.
                    Global.XmlPreDelegate = new XmlDataSet(Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
                    Global.dsPreDelegate = Global.XmlPreDelegate.GetDataSetByXml();
                    // Table 1, row 0, column 0 holds the last used ID. It is incremented and the
                    // new value goes to UpdateXmlCounter before the prompt appears, so it is
                    // updated even when the user cancels. For example, a stored 7 gives ID 8.
                    int id = int.Parse(Global.dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1;
                    Global.XmlPreDelegate.UpdateXmlCounter(id);

                    string ID = id + "";
                    string TransactionsCode = orderConfig.CustomerID;
                    string commodityCode  = GetCommodityID(orderConfig.commodityID);
                    string CommodityName =orderConfig.commodityName;
                    short B_S = orderConfig.bySell;
                    short O_L = orderConfig.bySell;
                    string price = orderConfig.price.ToString();
                    string qty  = orderConfig.number.ToString();

                 string    MarKet = Global.MarketID;
                    // LPrice comes from the config's trigger price here, whereas the live path
                    // fills LPrice only for close mode 3, and from the order price.
                    string   LPrice = orderConfig.LPrice.ToString(); //触发价格
                    string TodayPosition = string.Empty;
                    string CloseMode = string.Empty;
                    string TimeFlag = string.Empty;
                    // Close settings are filled only for sells, as on the live path, but they are
                    // stored as string codes and display text. Buys leave TodayPosition, CloseMode
                    // and TimeFlag empty.
                    if (B_S == 2)
                    {
                        if (IniData.GetInstance().CloseMode == 2) //当日平仓。
                        {
                             CloseMode = "2";
                            // With a timeFlag other than 1, the mode drops back to "1", TimeFlag
                            // stays empty, and TodayPosition takes the second TimeFlagStrArr
                            // entry.
                            if (orderConfig.timeFlag == 1)  //优先平今
                            {
                                TimeFlag = "1";
                                TodayPosition = Global.TimeFlagStrArr[0];
                            }
                            else
                            {
                                TodayPosition = Global.TimeFlagStrArr[1];
                                CloseMode = "1";
                            }
                        }
                        else if (IniData.GetInstance().CloseMode == 3)  //指定价平仓。
                        {
                            CloseMode = "3";
                            TodayPosition = Global.CloseModeStrArr[2];
                        }
                        else
                        {
                            CloseMode = "1";  //自动判断  
                            TodayPosition = Global.CloseModeStrArr[0];
                        }
                    }
                    // Side and settle basis are stored as display text from the lookup arrays
                    // indexed by B_S and O_L, not as numeric codes.
                    string[] ColumnValue = { ID, TransactionsCode, commodityCode, CommodityName, Global.BuySellStrArr[B_S], Global.SettleBasisStrArr[O_L],
                                           price, qty, MarKet,LPrice,TodayPosition,CloseMode,TimeFlag};
                    string oktext=string.Empty;

                    oktext = oktext + Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + GetCommodityID(orderConfig.commodityID) +
                               "\r\n" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "价格：" + orderConfig.price + "   " +
                               Global.M_ResourceManager.GetString("TradeStr_Commodity") + "数量:" +
                               orderConfig.number + "\r\n买卖方式：" + Global.BuySellStrArr[B_S] + "\r\n　　　确定下预埋委托单吗？";
                    // Confirmation follows the same ShowDialog flag as live orders. The pre-order
                    // is written only when confirmed or when prompts are turned off.
                    if (IniData.GetInstance().ShowDialog == 0)   //显示下单提示标志
                    {
                        MessageForm message;
                        message = new MessageForm(
                            Global.ToTraditionalChinese("预埋单信息"),
                            Global.ToTraditionalChinese(oktext), 0);
                        if (B_S == 1)
                        {
                            message.ForeColor = Color.Red;
                        }
                        else
                        {
                            message.ForeColor = Color.Green;
                        }
                        message.ShowDialog();
                        message.Dispose();
                        if (message.isOK)
                        {
                            AddEmbeddedOrder(Columns, ColumnValue);
                        }
                    }
                    else
                    {
                        AddEmbeddedOrder(Columns, ColumnValue);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 组装对手方前十条委托的查询信息
        /// </summary>
        /// <returns></returns>
        private AppointTradeInfo GetOrderInfo()
        {
            // Builds the AppointTrade query for the first ten resting orders on the side opposite
            // the order, sized, priced and marked anonymous from orderConfig.
            AppointTradeInfo apRequestVO = new AppointTradeInfo();
            apRequestVO.UserID = Global.UserID;
            // The account here is FirmID with "00" appended, not orderConfig.CustomerID as in the
            // order request.
            apRequestVO.CustomerID = Global.FirmID + "00";
            // The full commodity text from orderConfig is passed here, not the code extracted by
            // GetCommodityID.
            apRequestVO.CommodityID = orderConfig.commodityID;
            if (orderConfig.bySell == 1)
            {

                apRequestVO.buySell = 2;
            }
            else
            {

                apRequestVO.buySell = 1;
            }
            apRequestVO.StartNum = 1;
            apRequestVO.RecordCount = 10;
            apRequestVO.num = orderConfig.number;
            apRequestVO.price = orderConfig.price;
            apRequestVO.IsAnonymous = orderConfig.IsAnonymous;
            return apRequestVO;
        }

        /// <summary>
        /// Queries up to ten resting orders of the given side for the current commodity, with "99"
        /// put in front of its code and FirmID plus "00" as the account. orderConfig must already
        /// be set, and the list is returned without a RetCode check.
        /// </summary>
        public List<M_BSOneInfo> loadNOOrder(short BuyOrSell)
        {
            OrderQueryBSOneRequestVO requestVO = new OrderQueryBSOneRequestVO();
            requestVO.UserID = Global.UserID;
            requestVO.CustomerID = Global.FirmID + "00";
            requestVO.BuySell = BuyOrSell;
            requestVO.CommodityID =  "99" + GetCommodityID(orderConfig.commodityID);
            requestVO.StartNum = 1;
            requestVO.RecordCount = 10;
            OrderQueryBSOneRepsponseVO repsponseVO = Global.TradeLibrary.BSOneQuery(requestVO);
            return repsponseVO.OrderInfoList;
        }
        
     
        /// <summary>
        /// 下单开始方法(无提示和日志,外面加提示)
        /// </summary>
        /// <param name="o">参数为商品ID</param>
        public bool OrderStart(object o, OrderConfig config)
        {
            // Unlike the panel path, this path runs no checks and shows no dialogs. It only
            // assigns the config and returns whether the trade server accepted the order.
            orderConfig = config;
            return ThreadO_CommodityInfoNew(o);
        }
        /// <summary>
        /// 获取交投信息(无提示和日志,外面加提示)
        /// </summary>
        /// <param name="o">参数为商品ID</param>
        public bool ThreadO_CommodityInfoNew(object o)
        {
            // The lookup here only decides which object ButOrderCommNew receives; that method
            // builds its request from orderConfig alone.
            bool b = false;
            CommodityInfo commodityInfo = GetCommodityInfo((string)o);
            if (commodityInfo != null)
            {
                b = ButOrderCommNew(commodityInfo);
            }
            else
            {
                b = ButOrderCommNew(new TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo());
            }
            return b;
        }

        /// <summary>
        /// 下单方法(无提示和日志,外面加提示)
        /// </summary>
        /// <param name="commodityInfo">商品信息</param>
        public bool ButOrderCommNew(TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo commodityInfo)
        {
            // Any exception, from a null orderConfig to a failing library call, becomes false, so
            // the caller cannot tell an error from a server rejection.
            try
            {
                OrderRequestVO orderRequestVO = SetRequestInfo();
                return OrderNew(orderRequestVO);
            }
            catch (Exception err)
            {
                return false;
            }
        }
        /// <summary>
        /// Sends on the calling thread and blocks until the library returns; the result is true
        /// only when RetCode is 0.
        /// </summary>
        private bool OrderNew(object _orderRequestVO)
        {
            bool b = false;
            OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;
            ResponseVO vo = Global.TradeLibrary.Order(orderRequestVO); //下单
            if (vo.RetCode == 0)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            OrderMessage(vo, true);
            return b;
        }
        /// <summary>
        /// 下单返回信息(无提示和日志,外面加提示)
        /// </summary>
        /// <param name="responseVO"></param>
        /// <param name="isrepeatedlyOrder"></param>
        private void OrderMessage(ResponseVO responseVO, bool isrepeatedlyOrder)
        {
        }
        /// <summary>
        /// Builds the same request as the live path in ButOrderComm, including the close-mode
        /// rules, but leaves OperType, TargetFirmID, TargetOrderNO and IsAnonymous unset.
        /// </summary>
        private OrderRequestVO SetRequestInfo()
        {
            OrderRequestVO orderRequestVO = new OrderRequestVO();
            orderRequestVO.UserID = Global.UserID;
            orderRequestVO.CustomerID = orderConfig.CustomerID;    //交易账户编码
            orderRequestVO.MarketID = Global.MarketID;  //交易所编码
            orderRequestVO.BuySell = orderConfig.bySell;  //1买，2卖
            orderRequestVO.CommodityID = GetCommodityID(orderConfig.commodityID);  //获取商品ID
            orderRequestVO.Price = orderConfig.price;  //委托价格
            orderRequestVO.Quantity = orderConfig.number; //委托数量
            if (orderRequestVO.BuySell == 1)
            {
                orderRequestVO.SettleBasis = 1;

            }
            if (orderRequestVO.BuySell == 2)
            {
                orderRequestVO.SettleBasis = 2;
                if (IniData.GetInstance().CloseMode == 2) //当日平仓。
                {
                    orderRequestVO.CloseMode = 2;
                    if (orderConfig.timeFlag == 1)  //优先平今
                    {
                        orderRequestVO.TimeFlag = 1;
                    }
                    else   //优先平昨
                    {
                        orderRequestVO.CloseMode = 1;
                    }
                }
                else if (IniData.GetInstance().CloseMode == 3)  //指定价平仓。
                {
                    orderRequestVO.CloseMode = 3;
                    orderRequestVO.LPrice = orderConfig.price;
                }
                else
                {
                    orderRequestVO.CloseMode = 1;  //自动判断  
                }
            }
            orderRequestVO.BillType = 0;

            return orderRequestVO;
        }

        /// <summary>
        /// Logs and returns at once. The WaitCallback binds to the private Order(object) overload,
        /// so the request is sent on a thread pool thread and the result reaches SetConOrderInfo
        /// from that thread.
        /// </summary>
        public void Order(OrderRequestVO orderRequestVO)
        {
            WriteLog.WriteMsg("下单线程提交，等待程序处理");
            WaitCallback w = new WaitCallback(Order);
            ThreadPool.QueueUserWorkItem(w, orderRequestVO);
        }

        /// <summary>
        /// Worker side of Order: it sends the request and passes the response on, whatever its
        /// RetCode.
        /// </summary>
        private void Order(object _orderRequestVO)
        {
            OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;
            ResponseVO vo = Global.TradeLibrary.Order(orderRequestVO); //下单
            OrderMessage(vo);
        }

        //下单回馈信息
        private void OrderMessage(ResponseVO responseVO)
        {
           

            // These global flags are raised on every response, success or failure, marking each
            // related view (holdings, trades, orders, funds and the others) for refresh.
            Global.IsHoldingRefresh = true;
            Global.IsTraderRefresh = true;
            Global.IsOrderRefresh = true;
            Global.IsHoldingSumRefresh = true;
            Global.IsRevokeRefresh = true;
            Global.IsDayOrderRefresh = true;
            Global.IsTraderSumRefresh = true;
            Global.IsFundInfoRefresh = true;
            Global.IsInvestorsRefresh = true;

            // Invoked on the pool thread, so a handler that updates WinForms controls has to
            // marshal to the UI thread itself.
            SetConOrderInfo(responseVO);
        }

      


        /// <summary>
        /// WriteXmlByDataSet reports success with the literal string "true"; any other return value
        /// is shown to the user as error text in ErrorColor.
        /// </summary>
        private void AddEmbeddedOrder(string[] Columns, string[] ColumnValue)
        {
           
            string ret = Global.XmlPreDelegate.WriteXmlByDataSet(Columns, ColumnValue);
            if (ret.Equals("true"))  //上传预埋单成功
            {
                SetConOrderPre(Global.ToTraditionalChinese("添加预埋委托成功！".ToString()), Global.RightColor);
            }
            else
            {
                SetConOrderPre(ret, Global.ErrorColor);
            }
            // The pre-order list is reloaded after every attempt, whether or not the write
            // succeeded.
            getDelegateData();

        }

        /// <summary>
        /// 获取商品ID
        /// </summary>
        /// <param name="text">商品类型为商品ID 商品名的字符串</param>
        /// <returns>商品ID</returns>
        public string GetCommodityID(string text)
        {
            // Returns the text before the first space, e.g. "A001 Name" gives "A001". Text without
            // spaces comes back whole, empty text gives empty, and a null text makes Split throw,
            // which the catch turns into an empty result.
            string id = string.Empty;
            try
            {
                if (text != string.Empty)
                {
                    string[] commoditys = text.Split(' ');
                    if (commoditys != null && commoditys.Length > 0)
                    {
                        id = commoditys[0];
                    }
                }
            }
            catch (Exception err)
            {

            }
            return id;
        }
        /// <summary>
        /// 检查商品
        /// </summary>
        /// <param name="commodityCode">商品代码</param>
        /// <returns></returns>
        private bool CheckCommodity(string commodityCode)
        {
            bool b = false;
            // With more than one market loaded, a row must match both the code and the current
            // MarketID; with one market or none, the code alone is enough. The result is false
            // when no row matches.
            if (Global.MarketHT.Count > 1)
            {
                foreach (DataRow dr in Global.dsCommodity.Tables[0].Rows)
                {
                    if (dr["commodityCode"].ToString().Equals(commodityCode)
                        && dr["MarKet"].ToString().Equals(Global.MarketID))
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in Global.dsCommodity.Tables[0].Rows)
                {
                    if (dr["commodityCode"].ToString().Equals(commodityCode))
                    {
                        return true;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="commodityID">商品ID</param>
        /// <returns>行情商品信息</returns>
        public CommodityInfo GetCommodityInfo(string commodityID)
        {
            CommodityInfo commodityInfo = null;
            // A commodity needs a non-null entry in both the enabled table and the info table;
            // otherwise the result is null, and callers in this class substitute an empty
            // CommodityInfo.
            if (Global.ht_EnableCommodityInfo.ContainsKey(commodityID) && Global.ht_EnableCommodityInfo[commodityID] != null)
            {
                if (Global.ht_CommodityInfo.ContainsKey(commodityID) && Global.ht_CommodityInfo[commodityID] != null)
                {
                    commodityInfo = (CommodityInfo)Global.ht_CommodityInfo[commodityID];
                }
            }
            return commodityInfo;
        }

        public CommodityInfo QueryCommodityInfo(string MarKetID, string CommodityID)
        {
            // A key of the form market_code overrides the MarKetID argument, e.g. "M1_A001"
            // queries market "M1" for commodity "A001"; only the first underscore splits.
            int i = CommodityID.IndexOf('_');
            if (i != -1)
            {
                MarKetID = CommodityID.Substring(0, i);
                CommodityID = CommodityID.Substring(i + 1);
            }

            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = Global.UserID;
            requestVO.MarketID = MarKetID;

            requestVO.CommodityID = CommodityID;

            CommodityQueryResponseVO commodityQueryResponseVO = Global.TradeLibrary.CommodityQuery(requestVO);

            // Errors are logged and turned into null; a successful query returns only the first
            // commodity in the list, or null when the list is empty.
            if (commodityQueryResponseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询商品信息错误：" + commodityQueryResponseVO.RetMessage);
                return null;
            }
            List<CommodityInfo> commodityInfoList = commodityQueryResponseVO.CommodityInfoList;
            if (commodityInfoList.Count > 0)
            {
                return commodityInfoList[0];
            }
            else
            {
                return null;
            }
        }
        #region 委托面板使用公共方法

        /// <summary>
        /// Panel callback signatures. The MinNum arguments receive the commodity's MinQty as text.
        /// </summary>
        public delegate void SetControlCommNotExist();
        public delegate void SetControlCommNotExistPre();
        public delegate void SetControlCommNotExistR();

        public delegate void SetControlNumError(string MinNum);
        public delegate void SetControlNumErrorPre(string MinNum);
        public delegate void SetControlNumErrorR(string MinNum);

        public delegate void SetControlNumZero();
        public delegate void SetControlNumZeroPre();
        public delegate void SetControlNumZeroR();

        public delegate void SetControlOrderInfo(ResponseVO resultMessage);
        public delegate void SetControlOrderInfoR(ResponseVO resultMessage);
        
        public delegate void GetDelegateData();
        public delegate void GetFundData(Hashtable htFundInfo);

        /// <summary>
        /// 获取资金信息
        /// </summary>
        public void GetFundInfo()
        {
            // The query runs on a pool thread, and getFundData is called from that thread, so its
            // handler must marshal any control updates.
            WaitCallback w = new WaitCallback(QueryFundsInfo);
            ThreadPool.QueueUserWorkItem(w, new object());
        }

        private void QueryFundsInfo(object obj)
        {
            FirmInfoResponseVO firmInfoResponse = QueryFundsInfo();

            Hashtable htFundInfo = new Hashtable();
            htFundInfo.Add("UsableFund", firmInfoResponse.UsableFund);
            htFundInfo.Add("DesirableFund", firmInfoResponse.DesirableFund);
            htFundInfo.Add("MarketValue", firmInfoResponse.MarketValue);
            // SumValue is the sum of RealFund and ImpawnFund; the other three entries copy
            // response fields under matching key names.
            htFundInfo.Add("SumValue", firmInfoResponse.RealFund + firmInfoResponse.ImpawnFund);
            getFundData(htFundInfo);
        }

        /// <summary>
        /// SetControlPriceError and its R form receive Spread.ToString(), so the panel shows the
        /// required price step rather than a minimum price.
        /// </summary>
        public delegate void SetControlPriceError(string MinPrice);
        public delegate void SetControlPriceErrorPre(string Spread);
        public delegate void SetControlPriRegErrorPre(string MaxPrice, string MinPrice);
        public delegate void SetControlPriceErrorR(string MinPrice);
        public delegate void SetControlOrderPre(string result, Color color);
        public delegate void SetOrderInfo(Hashtable htOrderInfo);


        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <returns>会员信息</returns>
        public FirmInfoResponseVO QueryFundsInfo()
        {
            FirmInfoResponseVO responseVO = Global.TradeLibrary.GetFirmInfo(Global.UserID);

            // A failed query is only logged; the response is still returned, so callers read its
            // fields whatever RetCode holds.
            if (responseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("会员信息查询错误：" + responseVO.RetMessage);
            }
            return responseVO;
        }

        /// <summary>
        /// 查询会员资金
        /// </summary>
        /// <returns>会员资金</returns>
        public FirmFundsResponseVO QueryFirmFunds()
        {
            return Global.TradeLibrary.GetFirmFunds(Global.UserID);
        }

        /// <summary>
        /// 计算最大手数
        /// </summary>
        /// <param name="commodityInfo">商品信息</param>
        /// <param name="price">交易价格</param>
        /// <param name="B_SType">买卖方式 1买 2卖</param>
        /// <param name="O_LType">开平方式:1开仓 2平仓</param>
        /// <param name="prevClear">平昨开平标志(仅用于开平方式为平仓):1优先平今仓 2优先平昨仓</param>
        /// <param name="MarketID">交易所编码</param>
        /// <param name="CustomerID">交易账号</param>
        /// <returns>最大手数</returns>
        public int CalculatLargestTradeNum(CommodityInfo commodityInfo, double price, short B_SType, short O_LType, int prevClear, string MarketID,
             string CustomerID)
        {
            // For opening, the result is available funds divided by per-lot cost (margin plus
            // commission); for closing, it is the opposite-side holding. The final cast truncates,
            // e.g. 10.9 gives 10, and any case that sets nothing returns 0.
            double Max = 0;
            if (O_LType == 1)//开仓
            {
                double availableFunds = 0;//可用资金
                double TradePrice = price;//交易价格
                short mergeType = 1;//保证金类型商品1保证金表示:不合并保证金,2合并保证金,
                double BMargin = 0;//买开保证金
                double SMargin = 0;//卖开保证金
                double BMargin_g = 0;//买开保证金
                double SMargin_g = 0;//卖开保证金
                short commType = 1;//佣金类型
                double BOpenComm = 0;//开仓佣金
                int prevClearNum = 0;//可开昨仓量
                double CtrtSize = 0;//合约单位 

                FirmFundsResponseVO firmFundsVO = QueryFirmFunds();
                prevClearNum = prevClear;
                // Only RealFunds counts as available money, and zero or negative funds return 0
                // before any margin math.
                availableFunds = firmFundsVO.RealFunds;

                mergeType = commodityInfo.MarginType;
                BMargin = commodityInfo.BMargin;
                SMargin = commodityInfo.SMargin;
                BMargin_g = commodityInfo.BMargin_g;
                SMargin_g = commodityInfo.SMargin_g;
                commType = commodityInfo.CommType;
                CtrtSize = commodityInfo.CtrtSize;                    //每手合约数量

                if (availableFunds <= 0)
                {
                    return 0;
                }
                try
                {
                    BOpenComm = commodityInfo.BOpenComm;
                }
                catch
                {
                    BOpenComm = 0;
                }

                double deposit = 0;//保证金
                double commission = 0; //手续费

                // With a margin of -1, the deposit is the full contract value, price times
                // CtrtSize. Otherwise mergeType 2 takes BMargin minus BMargin_g as a fixed amount,
                // and other types take that difference as a percent. For example, price 10,
                // CtrtSize 100 and margin 15 give 10 * 100 * 15 / 100 = 150.
                if ((B_SType == 1) && (TradePrice > 0) && (CtrtSize > 0) && ((BMargin > 0) || (BMargin == -1)))
                {
                    if (mergeType == 2)//合并保证金
                    {
                        if (BMargin == -1)
                            deposit = TradePrice * CtrtSize;
                        else
                            deposit = BMargin - BMargin_g;
                    }
                    else
                    {
                        if (BMargin == -1)
                            deposit = TradePrice * CtrtSize;
                        else
                            deposit = (TradePrice * CtrtSize) * (BMargin - BMargin_g) / 100;//每手保证金
                    }
                    // commType 2 charges BOpenComm as a fixed sum per lot. Other types take it as
                    // a percent of contract value, e.g. 0.1 on 1000 gives 1.
                    if (commType == 2)//买入
                        commission = BOpenComm;//每手手续费
                    else
                        commission = (TradePrice * CtrtSize) * BOpenComm / 100;//每手手续费
                }
                else if ((B_SType == 2) && (TradePrice > 0) && (CtrtSize > 0) && ((SMargin > 0) || (SMargin == -1)))
                {
                    // The sell branch applies the same rules to SMargin and SMargin_g, but charges
                    // the same BOpenComm rate as buying.
                    if (mergeType == 2)//合并保证金
                    {
                        if (SMargin == -1)
                            deposit = TradePrice * CtrtSize;
                        else
                            deposit = SMargin - SMargin_g;
                    }
                    else
                    {
                        if (SMargin == -1)
                            deposit = TradePrice * CtrtSize;
                        else
                            deposit = (TradePrice * CtrtSize) * (SMargin - SMargin_g) / 100;//每手保证金
                    }
                    if (commType == 2)//卖出
                        commission = BOpenComm;//每手手续费
                    else

                        commission = (TradePrice * CtrtSize) * BOpenComm / 100;//每手手续费
                }
                // When no branch above matched, for example with a zero price or a side other than
                // 1 or 2, the cost stays 0 and so does Max.
                if ((deposit + commission) > 0)
                {
                    // Either commission, fixed or a percentage, is added to each lot's cost, e.g.
                    // 1510 / (150 + 1) = 10.
                    if (commType == 2)//当佣金类型为2:固定金额
                    {
                        Max = availableFunds / (deposit + commission);
                    }
                    else
                    {
                        Max = availableFunds / (deposit + commission);
                    }

                }
            }
            else
            {
                // Closing reads the holding for this commodity: a buy closes against the sell-side
                // holding and a sell against the buy-side one. Each list entry overwrites Max, so
                // the last one decides.
                HoldingQueryRequestVO holdingquestVO = new HoldingQueryRequestVO();
                holdingquestVO.UserID = Global.UserID;
                holdingquestVO.CommodityID = commodityInfo.CommodityID;
                HoldingQueryResponseVO holdingQueryResponseVO = Global.TradeLibrary.HoldingQuery(holdingquestVO);

                // A failed holding query leaves Max at 0.
                if (holdingQueryResponseVO.RetCode == 0)
                {
                    List<HoldingInfo> holdingInfoList = holdingQueryResponseVO.HoldingInfoList;
                    if (holdingInfoList.Count > 0)
                    {
                        for (int i = 0; i < holdingInfoList.Count; i++)
                        {
                            HoldingInfo holdingInfo = holdingInfoList[i];
                            if (B_SType == 1)
                            {
                                Max = holdingInfo.SellVHolding;
                            }
                            else
                            {
                                Max = holdingInfo.BuyVHolding;
                            }
                        }
                    }
                }
            }
            return (Int32)Max;
        }

        /// <summary>
        /// 查询商品价格
        /// </summary>
        /// <param name="MarketID"></param>
        /// <param name="CommodityID"></param>
        /// <returns></returns>
        public CommData QueryGNCommodityInfo(String MarketID, String CommodityID)
        {
            // Fetches the quote for one commodity. Errors are logged and give null, and only the
            // first CommData in the list is returned, or null when the list is empty.
            CommDataQueryRequestVO RequestVO = new CommDataQueryRequestVO();
            RequestVO.UserID = Global.UserID;
            RequestVO.MarketID = MarketID;
            RequestVO.CommodityID = CommodityID;  //获取商品ID
            CommDataQueryResponseVO responseVO = Global.TradeLibrary.CommDataQuery(RequestVO);


            if (responseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询商品行情错误：" + responseVO.RetMessage);
                return null;
            }
            List<CommData> commDataList = responseVO.CommDataList;
            if (commDataList.Count > 0)
            {
                return commDataList[0];
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
