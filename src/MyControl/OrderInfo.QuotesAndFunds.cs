/*
 * Runs the quote, funds and quantity behaviour of the order-entry panel. InitializeText hooks this
 * control's handlers into the shared order operator, so order results, fund data and holding
 * selections come back into this panel. Quote and fund data gathered off the UI thread return
 * through Invoke to FillGN and FillFundInfo. A timer refreshes quotes and also counts the time
 * that gates the manual fund refresh button. SetState and FocusPanel pick which commodity box
 * currentCobComCode copies, and FillGN drops any quote reply whose code no longer matches it. The
 * quantity menus save defaults into IniData and lock a quantity box to a share of the available
 * amount.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region 初始化
        /// <summary>
        /// 锁定按钮文字，并把下单结果、资金、行情和持仓回调接到本面板
        /// </summary>
        private void InitializeText()
        {
            BtnLockPriceB.Text = Global.ToTraditionalChinese("锁价");
            BtnLockPriceS.Text = Global.ToTraditionalChinese("锁价");
            BtnLockNumB.Text = Global.ToTraditionalChinese("锁量");
            BtnLockNumS.Text = Global.ToTraditionalChinese("锁量");

            // These delegates are built once so that worker-thread code can pass them to Invoke
            // and run SetOrdInfo, FillFundInfo and FillGN on the UI thread.
            SetOrderInfos = new SetOrderInfo(SetOrdInfo);
            SetFundsInfo = new SetFundInfo(FillFundInfo);
            fillGNText = new StringObjCallback(FillGN);
            // The operator is shared through operationManager, and each line below assigns a
            // handler rather than adding one, so any later assignment replaces this panel's
            // handler.
            OrderOperate orderOperate = operationManager.orderOperator;
            orderOperate.SetConCommNotExist = SetControlCommNotExist;
            orderOperate.SetConPriceError = SetControlPriceError;
            orderOperate.SetConNumZero = SetControlNumZero;
            orderOperate.SetConNumError = SetControlNumError;
            orderOperate.SetConOrderInfo = SetControlOrderInfo;
            orderOperate.SetConCommNotExistR = SetControlCommNotExistR;
            orderOperate.SetConPriceErrorR = SetControlPriceErrorR;
            orderOperate.SetConNumZeroR = SetControlNumZeroR;
            orderOperate.SetConNumErrorR = SetControlNumErrorR;
            orderOperate.SetConOrderInfoR = SetControlOrderInfoR;
            orderOperate.SetConOrderPre = SetControlOrderPre;
            orderOperate.getFundData = GetFundData;
            orderOperate.setOrderInfo = SetHoldingOrderInfo;
            orderOperate.getDelegateData = operationManager.selectPreDelegate.QueryPreDelegateInfoLoad;
        }

        private void OrderInfo_Load(object sender, EventArgs e)
        {
            // Both code boxes and the custom position menu items are filled before the timer
            // starts, so tick-driven quote refreshes run only on a loaded panel.
            CobComCodeLoad(cobComCodeB, cobComNameB);
            CobComCodeLoad(CobComCodeS, cobComNameS);
            LoadCustomItems();
            isFirstLogon = false;
            timerRefreshHQ.Start();
        }

        /// <summary>
        /// 设置面板状态：0 买入 1 卖出 3 双向 4 市价买入 5 市价卖出 10 预埋
        /// </summary>
        public void SetState(short state)
        {
            this.State = state;
            // The right-hand sell panel appears only in two-way state 3.
            panelS.Visible = state == 3;
            radPrePayB.Visible = state == 10;
            radPrePayS.Visible = state == 10;
            checkBox_Anon.Visible = state != 10;
            gbTimeFlagR.Visible = IniData.GetInstance().CloseMode == 2;
            // The left panel shows the sell side in states 1 and 5, and in pre-order state 10 when
            // the sell radio is checked. Otherwise it shows the buy side, so state 0 gives buy
            // texts in red.
            ShowSide(state == 1 || state == 5 || (state == 10 && radPrePayS.Checked));
            // The layout chains from left to right: the order data follows the rightmost visible
            // panel, the funds panel follows it, and the control's width ends at the funds panel.
            TlpOrderData.Left = panelS.Visible ? panelS.Right + 2 : panelB.Right + 2;
            panelFundInfo.Left = TlpOrderData.Right + 2;
            this.Width = panelFundInfo.Right;
            UpdateNum();
            // In two-way state, quotes follow the sell code when the sell panel is focused. In
            // every other case they follow the buy code.
            currentCobComCode = (state == 3 && isPanelSBorder ? CobComCodeS : cobComCodeB).Text;
            RefreshGN();
        }

        private void ShowSide(bool sell)
        {
            if (sell)
            {
                SetSellControlTextL();
                SetControlColorL(Color.Blue);
            }
            else
            {
                SetBuyControlTextL();
                SetControlColorL(Color.Red);
            }
            // The right panel is the sell side, so it is always blue.
            SetControlColorR(Color.Blue);
            // The time flag group on the left panel is shown only when selling outside pre-order,
            // and only under close mode 2.
            gbTimeFlag.Visible = sell && State != 10 && IniData.GetInstance().CloseMode == 2;
        }

        private void radPrePay_CheckedChanged(object sender, EventArgs e)
        {
            ShowSide(radPrePayS.Checked);
        }

        /// <summary>
        /// 双向委托页面切换到买入（true）或卖出面板
        /// </summary>
        public void FocusPanel(bool buy)
        {
            // The two border flags are always kept opposite, so exactly one panel counts as
            // focused.
            isPanelBBorder = buy;
            isPanelSBorder = !buy;
            panelB.BorderStyle = buy ? BorderStyle.FixedSingle : BorderStyle.None;
            panelS.BorderStyle = buy ? BorderStyle.None : BorderStyle.FixedSingle;
            if (buy)
                cobComCodeB.Focus();
            else
                CobComCodeS.Focus();
            currentCobComCode = (buy ? cobComCodeB : CobComCodeS).Text;
            RefreshGN();
        }
        #endregion

        #region 外部设置商品
        /// <summary>
        /// 主界面传入商品代码和买卖价格
        /// </summary>
        public void SetComText(string commodityCode, float buyPrice, float sellPrice)
        {
            cobComCodeB.Text = commodityCode;
            // The left panel takes sellPrice in states 1 and 5 and buyPrice otherwise. For
            // example, SetComText(code, 10.5f, 10.4f) in state 1 puts 10.4 in NudPriceB, clamped
            // to the box range.
            SetValue(NudPriceB, (decimal)((State == 1 || State == 5) ? sellPrice : buyPrice));
            if (State == 3)
            {
                CobComCodeS.Text = commodityCode;
                SetValue(NudPriceS, (decimal)sellPrice);
            }
        }

        /// <summary>
        /// 持仓汇总双击：商品代码和可卖数量带入卖出面板
        /// </summary>
        private void SetHoldingOrderInfo(Hashtable htOrderInfo)
        {
            // isTwoWay must be the string "true". A missing key gives null and goes to the left
            // panel.
            if ("true".Equals(htOrderInfo["isTwoWay"]))
            {
                CobComCodeS.Text = (string)htOrderInfo["selectItem"];
                SetValue(NudNumS, StrToDecimal((string)htOrderInfo["Num"]));
            }
            else
            {
                cobComCodeB.Text = (string)htOrderInfo["selectItem"];
                // ApplyNum leaves a locked quantity box disabled, so this line reopens it for
                // editing before the holding's quantity is written.
                NudNumB.Enabled = true;
                SetValue(NudNumB, StrToDecimal((string)htOrderInfo["Num"]));
            }
        }

        private static void SetValue(NumericUpDown nud, decimal value)
        {
            // NumericUpDown.Value throws when it is set outside Minimum..Maximum, so the value is
            // clamped first. With range 0..1000, 1500 becomes 1000 and -5 becomes 0.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }
        #endregion

        #region 行情
        /// <summary>
        /// 在线程池中查询当前商品行情，回到界面线程填写五档、最新、涨跌和涨跌停
        /// </summary>
        private void RefreshGN()
        {
            // The code is resolved on the UI thread before queueing, because currentCobComCode
            // belongs to the controls.
            string code = operationManager.orderOperator.GetCommodityID(currentCobComCode);
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryGN), code);
        }

        private void QueryGN(object o)
        {
            try
            {
                string code = (string)o;
                // An empty code skips the server query and passes null, which FillGN shows as
                // dashes.
                CommData commData = code.Length == 0 ? null : operationManager.orderOperator.QueryGNCommodityInfo(Global.MarketID, code);
                HandleCreated();
                // Invoke spreads its args array over FillGN's single parameter, so the {code,
                // commData} pair is wrapped in an outer array to arrive whole as obj.
                this.Invoke(fillGNText, new object[] { new object[] { code, commData } });
            }
            catch (Exception err)
            {
                // Errors, including a failed Invoke, are only logged, because an unhandled
                // exception on a thread-pool thread ends the process.
                WriteLog.WriteMsg("刷新行情错误：" + err.Message);
            }
        }

        private void FillGN(object obj)
        {
            object[] args = (object[])obj;
            // This drops stale replies. If the user switches from commodity A to B before A's
            // reply lands, A's data is ignored.
            if ((string)args[0] != operationManager.orderOperator.GetCommodityID(currentCobComCode))
            {
                return;
            }
            CommData d = (CommData)args[1];
            FillLevels(new Label[] { labOnePriceS, labTwoPriceS, labThreePriceS, labFourPriceS, labFivePriceS },
                new Label[] { labOneNumS, labTwoNumS, labThreeNumS, labFourNumS, labFiveNumS },
                new Label[] { labOneRatioS, labTwoRatioS, labThreeRatioS, labFourRatioS, labFiveRatioS },
                d == null ? null : d.SellPrice, d == null ? null : d.SellQty, Depth(radSale1_2, radSale1_3, radSale1_4));
            FillLevels(new Label[] { labOnePriceB, labTwoPriceB, labThreePriceB, labFourPriceB, labFivePriceB },
                new Label[] { labOneNumB, labTwoNumB, labThreeNumB, labFourNumB, labFiveNumB },
                new Label[] { labOneRatioB, labTwoRatioB, labThreeRatioB, labFourRatioB, labFiveRatioB },
                d == null ? null : d.BuyPrice, d == null ? null : d.BuyQty, Depth(radBuy1_2, radBuy1_3, radBuy1_4));
            if (d == null)
            {
                labNewest.Text = labGrowDegree.Text = labGrowStop.Text = labDownStop.Text = "-";
                return;
            }
            // For example, last 10.2 and previous 10.0 give about 0.2 as a double, which shows as
            // "+0.2" in red. A fall shows in green and no change in black.
            double change = d.LastPrice - d.PrevPrice;
            labNewest.Text = d.LastPrice.ToString();
            labNewest.ForeColor = change > 0 ? Color.Red : (change < 0 ? Color.Green : Color.Black);
            // The three-section format prints positives with "+", negatives with "-", and zero as
            // "0". For example, -0.15 shows as "-0.15".
            labGrowDegree.Text = change.ToString("+0.##;-0.##;0");
            labGrowStop.Text = d.SpreadUp.ToString();
            labDownStop.Text = d.SpreadDown.ToString();
            // The locked price is rewritten on every quote refresh. The left panel uses the sell
            // rule in states 1 and 5.
            ApplyLockedPrice(NudPriceB, d, State == 1 || State == 5);
            if (State == 3)
            {
                ApplyLockedPrice(NudPriceS, d, true);
            }
        }

        private static int Depth(RadioButton two, RadioButton three, RadioButton four)
        {
            // The first checked option among 2, 3 and 4 wins. With none checked, all five levels
            // are shown.
            return two.Checked ? 2 : (three.Checked ? 3 : (four.Checked ? 4 : 5));
        }

        private static void FillLevels(Label[] prices, Label[] qtys, Label[] ratios, double[] p, long[] q, int depth)
        {
            long total = 0;
            // The total sums only the shown levels, so the percentages are shares of the visible
            // depth. This needs q and p to hold at least depth entries.
            for (int i = 0; q != null && i < depth; i++) total += q[i];
            for (int i = 0; i < 5; i++)
            {
                // A level with zero quantity shows dashes. The divide runs only when q[i] > 0, so
                // total can't be zero there. For example, depth 3 with q {100, 300, 0} gives 25.0%
                // and 75.0%, then dashes for the last three levels.
                bool has = q != null && i < depth && q[i] > 0;
                prices[i].Text = has ? p[i].ToString() : "-";
                qtys[i].Text = has ? q[i].ToString() : "-";
                ratios[i].Text = has ? (q[i] * 100.0 / total).ToString("0.0") + "%" : "-";
            }
        }

        /// <summary>
        /// 锁定价格（默认买入/卖出价格 1-5 档、6 涨停/跌停）随行情写入价格框
        /// </summary>
        private void ApplyLockedPrice(NumericUpDown nud, CommData d, bool sell)
        {
            // Settings 1 to 5 pick a book level from the opposite side: a sell takes the bid at
            // that level (BuyPrice[n-1]), and a buy takes the ask. Setting 6 gives the limit-down
            // price for a sell and the limit-up price for a buy. Any other setting leaves price at
            // 0.
            int lockPrice = sell ? IniData.GetInstance().DefaultSellPrice : IniData.GetInstance().DefaultBuyPrice;
            double price = 0;
            if (lockPrice >= 1 && lockPrice <= 5)
                price = sell ? d.BuyPrice[lockPrice - 1] : d.SellPrice[lockPrice - 1];
            else if (lockPrice == 6)
                price = sell ? d.SpreadDown : d.SpreadUp;
            // A zero or missing level price leaves the user's current price untouched.
            if (price > 0)
            {
                SetValue(nud, (decimal)price);
            }
        }

        /// <summary>
        /// 通知主界面联动显示分时图
        /// </summary>
        private void displayMinLine(string eventInfo, string commodityCode)
        {
            // When nothing has subscribed to the linkage callback, this does nothing.
            if (linkageCallBack != null)
            {
                linkageCallBack(new InterFace.CommodityInfoEventArgs(commodityCode, eventInfo));
            }
        }
        #endregion

        #region 资金
        private void GetFundData(Hashtable htFundInfo)
        {
            try
            {
                HandleCreated();
                // The fund table is handed to FillFundInfo on the UI thread. Failures are logged
                // rather than thrown.
                this.Invoke(SetFundsInfo, new object[] { htFundInfo });
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("刷新资金错误：" + err.Message);
            }
        }

        private void FillFundInfo(Hashtable htFundInfo)
        {
            lbEnableUseFunds.Text = Convert.ToDouble(htFundInfo["UsableFund"]).ToString("n2");
            lbEnableFunds.Text = Convert.ToDouble(htFundInfo["DesirableFund"]).ToString("n2");
            lbHoldFunds.Text = Convert.ToDouble(htFundInfo["MarketValue"]).ToString("n2");
            lbSumFunds.Text = Convert.ToDouble(htFundInfo["SumValue"]).ToString("n2");
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Manual refresh is throttled. For example, with a 1000 ms interval and a
            // MinFundRefreshTime of 5000, clicks within five ticks of the last accepted click are
            // ignored. The counter resets only on an accepted click.
            if (fundRefreshCount >= MinFundRefreshTime)
            {
                fundRefreshCount = 0;
                operationManager.orderOperator.GetFundInfo();
            }
        }

        /// <summary>
        /// 行情每 HqRefreshTime 秒刷新；资金计时供刷新按钮判断与上次刷新的间隔
        /// </summary>
        private void timerRefreshHQ_Tick(object sender, EventArgs e)
        {
            // Both counters grow by the timer interval in milliseconds, so timerRefresh and
            // MinFundRefreshTime are in milliseconds too.
            timerRefreshCount += timerRefreshHQ.Interval;
            fundRefreshCount += timerRefreshHQ.Interval;
            // For example, a 500 ms interval with a timerRefresh of 3000 refreshes quotes every
            // sixth tick.
            if (timerRefreshCount >= timerRefresh)
            {
                timerRefreshCount = 0;
                RefreshGN();
            }
        }
        #endregion

        #region 按钮与菜单
        private void BtnResetS_Click(object sender, EventArgs e)
        {
            this.NudNumS.Value = 0;
            this.NudPriceS.Value = 0;
            this.NudAssignPriceS.Value = 0;
            this.CobComCodeS.Focus();
        }

        private void BtnLock_Click(object sender, EventArgs e)
        {
            Control button = (Control)sender;
            // The sender chooses the menu, and any unmatched sender falls through to the sell
            // quantity menu. The menu opens just below the button.
            ContextMenuStrip menu = button == BtnLockPriceB ? contextMenuStripLock : (button == BtnLockPriceS ? contextMenuStripLockS : (button == BtnLockNumB ? contextMenuStripNum : contextMenuStripNumS));
            menu.Show(button, 0, button.Height);
        }

        /// <summary>
        /// 数量菜单（左面板）：设为当前方向的默认数量并按可买/可卖量填入
        /// </summary>
        private void contextMenuStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu position is the index ApplyNum decodes, so the item order in this menu must
            // match its scheme.
            int index = contextMenuStripNum.Items.IndexOf(e.ClickedItem);
            // The custom entry opens the dialog only. It does not change the saved default or the
            // check mark.
            if (e.ClickedItem == TsmNumDefine)
            {
                AddCustomPosition();
                return;
            }
            // The left panel counts as selling only in state 1 here; every other state saves a buy
            // default.
            if (State == 1)
                IniData.GetInstance().DefaultSellCount = index;
            else
                IniData.GetInstance().DefaultBuyCount = index;
            AddCheck(contextMenuStripNum, (ToolStripMenuItem)e.ClickedItem);
            ApplyNum(NudNumB, maxNumberL, index);
        }

        /// <summary>
        /// 自定义仓位按最新可买/可卖量写入左面板数量
        /// </summary>
        private void conMenStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This applies the quantity only, without saving a default or moving the check mark.
            ApplyNum(NudNumB, maxNumberL, contextMenuStripNum.Items.IndexOf(e.ClickedItem));
        }

        /// <summary>
        /// 自定义仓位按最新可卖量写入卖出面板数量
        /// </summary>
        private void contextMenuStripNumS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ApplyNum(NudNumS, maxNumberR, e.ClickedItem.Owner.Items.IndexOf(e.ClickedItem));
        }

        /// <summary>
        /// 数量菜单（卖出面板）：设为默认卖出数量并按可卖量填入
        /// </summary>
        private void contextMenuStripNumS_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {
            int index = contextMenuStripNumS.Items.IndexOf(e.ClickedItem);
            if (e.ClickedItem == TsmNumDefineS)
            {
                AddCustomPosition();
                return;
            }
            // The right panel is always the sell side, so only the sell default is saved.
            IniData.GetInstance().DefaultSellCount = index;
            AddCheck(contextMenuStripNumS, (ToolStripMenuItem)e.ClickedItem);
            ApplyNum(NudNumS, maxNumberR, index);
        }

        /// <summary>
        /// 0 不锁定；1 全仓；2-6 为 1/2 … 1/6；8 起为自定义仓位（分子/分母）。按最小变动数量取整后锁定数量框
        /// </summary>
        private void ApplyNum(NumericUpDown nud, int maxNum, int index)
        {
            decimal qty;
            if (index >= 1 && index <= 6)
            {
                // Integer division runs before the decimal conversion. For example, maxNum 1000
                // with index 3 gives 333.
                qty = maxNum / index;
            }
            else if (index > 7 && index - 8 < Global.CustomList.Count)
            {
                string[] position = Global.CustomList[index - 8].Split(' ');
                // A custom entry holds space-separated name, numerator and denominator. For
                // example, "half 1 2" with maxNum 1000 gives 500.
                qty = maxNum * StrToDecimal(position[1]) / StrToDecimal(position[2]);
            }
            else
            {
                // Index 0, index 7 and indexes past the custom list unlock the box without
                // changing its value.
                nud.Enabled = true;
                return;
            }
            if (nud.Increment > 0)
            {
                // The quantity is rounded down to a whole multiple of Increment. For example, 333
                // with Increment 10 becomes 330.
                qty = Math.Floor(qty / nud.Increment) * nud.Increment;
            }
            nud.Enabled = true;
            SetValue(nud, qty);
            // The box stays disabled so a locked quantity can't be typed over until an unlocking
            // choice or SetHoldingOrderInfo enables it again.
            nud.Enabled = false;
        }

        /// <summary>
        /// 自定义：新增仓位，保存后加入两个数量菜单
        /// </summary>
        private void AddCustomPosition()
        {
            CustomAdd customAdd = new CustomAdd();
            // The list reloads only when the dialog reports isOk. A form shown with ShowDialog is
            // not disposed on close, hence the Dispose call.
            customAdd.ShowDialog();
            if (customAdd.isOk)
            {
                Global.LoadCustomList();
                LoadCustomItems();
            }
            customAdd.Dispose();
        }

        private void LoadCustomItems()
        {
            // Previously added custom items are removed first, so repeated loads don't duplicate
            // them. ApplyNum maps index 8 onward to CustomList in order, so these items must land
            // at those positions.
            foreach (ToolStripMenuItem item in ListItem) contextMenuStripNum.Items.Remove(item);
            foreach (ToolStripMenuItem item in ListItemS) contextMenuStripNumS.Items.Remove(item);
            ListItem.Clear();
            ListItemS.Clear();
            foreach (string position in Global.CustomList)
            {
                string name = position.Split(' ')[0];
                ListItem.Add(NewItem(contextMenuStripNum, name));
                ListItemS.Add(NewItem(contextMenuStripNumS, name));
            }
        }
        #endregion
    }
}
