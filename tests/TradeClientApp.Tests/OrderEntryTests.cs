/*
 * Exercises order entry on the OrderInfo panel and through the order operator. It covers the buy
 * and sell panels, code suggestions, price-lock menus, fund refresh, quotes, client and server
 * refusals, pre-orders, counter-order lists and custom quantity menus. Orders go in by two paths.
 * Fill sets the panel controls for a later button click, while Start calls OrderStart with an
 * OrderConfig. Both clear fx.Status first, so the message compared afterwards belongs to that
 * order. Results are read back through fx.LastOrder and fx.OrderCount, and user 9001 places
 * counter orders so that 8001's orders can fill. Tests that change IniData, Global.TradeLibrary or
 * config files restore them and cancel the orders they leave resting.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using Xunit;
using static TradeClientApp.Tests.AppFixture;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// This class shares the "Global" collection with the window tests because both drive the same
    /// fixture form and static settings.
    /// </summary>
    [Collection("Global")]
    public class OrderEntryTests
    {
        private AppFixture fx;
        /// <summary>
        /// The fixture's order panel is read once per test instance, and every control lookup below
        /// goes through it.
        /// </summary>
        private OrderInfo oi;

        public OrderEntryTests(AppFixture fixture)
        {
            fx = fixture;
            oi = fx.OrderInfo;
            QuietSettings();
        }

        /// <summary>
        /// Sets code, price and quantity on the buy-side controls. The pause after the code lets
        /// the panel take up the commodity before price and quantity are set. NudNumB is enabled
        /// first because a custom quantity choice can leave it disabled.
        /// </summary>
        private void Fill(string code, decimal price, decimal qty)
        {
            Get<ComboBox>(oi, "cobComCodeB").Text = code;
            Pump(200);
            Get<NumericUpDown>(oi, "NudPriceB").Value = price;
            NumericUpDown num = Get<NumericUpDown>(oi, "NudNumB");
            num.Enabled = true;
            num.Value = qty;
            fx.Status = string.Empty;
        }

        private void Start(string code, short bySell, double price, int number)
        {
            OrderConfig config = new OrderConfig();
            config.commodityID = code;
            config.bySell = bySell;
            config.price = price;
            config.number = number;
            fx.Status = string.Empty;
            // The side flag passed to OrderStart is 0 for a buy (bySell 1) and 1 for a sell
            // (bySell 2). This matches the direct OrderStart call in the close-mode test.
            fx.Manager.orderOperator.OrderStart(code, "left", (short)(bySell == 1 ? 0 : 1), config);
        }

        /// <summary>Passes every call on to the trade library and keeps the last order request.</summary>
        private class OrderRecorder : RealProxy
        {
            private readonly ITradeLibrary library;
            public OrderRequestVO Sent;

            public OrderRecorder(ITradeLibrary library) : base(typeof(ITradeLibrary))
            {
                this.library = library;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                // Each call goes to the real library first, and only then is the request kept when
                // the method is Order. The order therefore still reaches the server and fills as
                // usual.
                object result = call.MethodBase.Invoke(library, call.Args);
                if (call.MethodName == "Order")
                    Sent = (OrderRequestVO)call.Args[0];
                // The ReturnMessage carries the forwarded result and no out arguments back to
                // whoever called the transparent proxy.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>Sends WM_KEYDOWN, as a key pressed in the box arrives.</summary>
        private static void Press(Control box, Keys key)
        {
            // Calling WndProc directly handles the message at once on this thread, with the key
            // code carried in wParam.
            Call(box, "WndProc", Message.Create(box.Handle, 0x100, (IntPtr)key, IntPtr.Zero));
        }

        [Fact]
        public void BuyFromThePanelIsSentAndFillsAgainstTheRestingSell()
        {
            fx.Select("Buy");
            Fill("600001", 10.05m, 100);
            // At 10.05 the buy fills against the resting sell, so the order status is 3. The
            // unmatched two-way sell in the next test stays at 1.
            Get<Button>(oi, "BtnB").PerformClick();
            Assert.True(WaitFor(() => fx.Status == "成功委托"), fx.Status);
            M_OrderInfo order = fx.LastOrder();
            Assert.Equal(1, order.BuySell);
            Assert.Equal(10.05, order.Price);
            Assert.Equal(100, order.Qty);
            Assert.Equal(3, order.Status);
        }

        [Fact]
        public void SellFromTheTwoWayPanelIsSent()
        {
            fx.Select("TwoWayTrust");
            Get<ComboBox>(oi, "CobComCodeS").Text = "600001";
            Pump(200);
            Get<NumericUpDown>(oi, "NudPriceS").Value = 10.9m;
            NumericUpDown num = Get<NumericUpDown>(oi, "NudNumS");
            num.Enabled = true;
            // Typing 100 and then 0 leaves the box at zero. The sell button refuses this with the
            // zero-quantity message and adds no order.
            num.Text = "100";
            num.Text = "0";
            long before = fx.OrderCount();
            Get<Button>(oi, "BtnS").PerformClick();
            Assert.Equal("数量不能为０！", fx.Status);
            Assert.Equal(before, fx.OrderCount());
            num.Text = "100";
            fx.Status = string.Empty;
            Get<Button>(oi, "BtnS").PerformClick();
            Assert.True(WaitFor(() => fx.Status == "成功委托"), fx.Status);
            M_OrderInfo order = fx.LastOrder();
            Assert.Equal(2, order.BuySell);
            Assert.Equal(1, order.Status);
        }

        [Fact]
        public void DownThenEnterInTheSuggestionListPicksTheNextCommodity()
        {
            fx.Select("TwoWayTrust");
            ListBox list = Get<ListBox>(oi, "lbmain");
            // Both code boxes are checked. Each is cleared and focused before typing. Typing 6000
            // opens lbmain with entry 0 selected, Down moves to entry 1, and Return copies that
            // entry, 600002, into the box and hides the list.
            foreach (string box in new[] { "cobComCodeB", "CobComCodeS" })
            {
                ComboBox code = Get<ComboBox>(oi, box);
                code.Text = "";
                code.Focus();
                Assert.True(WaitFor(() => code.Focused));
                code.Text = "6000";
                Assert.True(list.Visible);
                Assert.Equal(0, list.SelectedIndex);
                Press(code, Keys.Down);
                Assert.Equal(1, list.SelectedIndex);
                Press(code, Keys.Return);
                Assert.Equal("600002", code.Text);
                Assert.False(list.Visible);
            }
        }

        [Fact]
        public void PriceLockMenusLockTheirLevelOnBothPanels()
        {
            fx.Select("TwoWayTrust");
            Get<ComboBox>(oi, "cobComCodeB").Text = "600001";
            Get<ComboBox>(oi, "CobComCodeS").Text = "600001";
            // Waiting for labDownStop to read 9 makes sure 600001's quote is loaded before the
            // menus read the price labels.
            Assert.True(WaitFor(() => Get<Label>(oi, "labDownStop").Text == "9"));
            // On the buy side, TsmThree stores level 3 in DefaultBuyPrice, copies the third sell
            // price into NudPriceB and takes the check mark.
            Get<ToolStripMenuItem>(oi, "TsmThree").PerformClick();
            Assert.Equal(3, IniData.GetInstance().DefaultBuyPrice);
            Assert.Equal(decimal.Parse(Get<Label>(oi, "labThreePriceS").Text), Get<NumericUpDown>(oi, "NudPriceB").Value);
            Assert.True(Get<ToolStripMenuItem>(oi, "TsmThree").Checked);

            Get<Button>(oi, "BtnLockPriceS").PerformClick();
            ContextMenuStrip menu = Get<ContextMenuStrip>(oi, "contextMenuStripLockS");
            Assert.True(menu.Visible);
            menu.Close();
            // On the sell side, TsmUpStopS stores 6 in DefaultSellPrice. TsmTwoS then takes the
            // second buy price and moves the check mark from TsmUpStopS to itself.
            Get<ToolStripMenuItem>(oi, "TsmUpStopS").PerformClick();
            Assert.Equal(6, IniData.GetInstance().DefaultSellPrice);
            Assert.Equal(9m, Get<NumericUpDown>(oi, "NudPriceS").Value);
            Get<ToolStripMenuItem>(oi, "TsmTwoS").PerformClick();
            Assert.Equal(decimal.Parse(Get<Label>(oi, "labTwoPriceB").Text), Get<NumericUpDown>(oi, "NudPriceS").Value);
            Assert.True(Get<ToolStripMenuItem>(oi, "TsmTwoS").Checked);
            Assert.False(Get<ToolStripMenuItem>(oi, "TsmUpStopS").Checked);
        }

        [Fact]
        public void RefreshButtonRefreshesTheFundsNoMoreOftenThanAllowed()
        {
            fx.Select("Buy");
            Label usable = Get<Label>(oi, "lbEnableUseFunds");
            Button refresh = Get<Button>(oi, "BtnRefresh");
            Timer timer = Get<Timer>(oi, "timerRefreshHQ");
            // The quote timer is stopped so that only the button refreshes during the test. It is
            // restarted in finally.
            timer.Stop();
            long first = fx.Place("8001", "600001", 1, 9.01, 100).OrderNo;
            long second = 0;
            try
            {
                refresh.PerformClick();
                Func<string> real = () => Global.TradeLibrary.GetFirmFunds(Global.UserID).RealFunds.ToString("n2");
                Assert.True(WaitFor(() => usable.Text == real()), usable.Text);
                // The second order changes the funds on the server, yet a click right after the
                // first refresh leaves the label as it was, so refreshes are spaced out.
                second = fx.Place("8001", "600001", 1, 9.02, 100).OrderNo;
                string shown = usable.Text;
                refresh.PerformClick();
                Pump(500);
                Assert.Equal(shown, usable.Text);
            }
            finally
            {
                timer.Start();
                // Both orders are cancelled. second is still 0 if the try body stops before
                // placing it.
                foreach (long no in new[] { first, second })
                    fx.Cancel(no);
            }
        }

        [Fact]
        public void QuoteFollowsTheCommodityOfThePanelShown()
        {
            fx.Select("TwoWayTrust");
            Label upper = Get<Label>(oi, "labGrowStop");
            Get<ComboBox>(oi, "cobComCodeB").Text = "600001";
            Get<ComboBox>(oi, "CobComCodeS").Text = "600002";
            // With 600001 on the buy panel and 600002 on the sell panel, the upper limit first
            // reads 55. GetF1 switches it to 11, GetF2 switches it back, and the Buy page shows 11
            // again.
            Assert.True(WaitFor(() => upper.Text == "55"), upper.Text);
            fx.Tree.GetF1();
            Assert.True(WaitFor(() => upper.Text == "11"), upper.Text);
            fx.Tree.GetF2();
            Assert.True(WaitFor(() => upper.Text == "55"), upper.Text);
            fx.Select("Buy");
            Assert.True(WaitFor(() => upper.Text == "11"), upper.Text);
        }

        [Fact]
        public void ReferenceMaximumOfAFixedCommissionCommodityIsAccepted()
        {
            CommodityInfo c = fx.Manager.orderOperator.GetCommodityInfo("600002");
            // The maximum at price 50 is rounded down to a multiple of MinQty. For example, a
            // maximum of 1234 with a MinQty of 10 gives 1230. One MinQty more is refused for lack
            // of funds, and exactly qty is accepted.
            int max = fx.Manager.orderOperator.CalculatLargestTradeNum(c, 50, 1, 1, 0, Global.MarketID, "");
            int qty = max - max % (int)c.MinQty;
            int cap = IniData.GetInstance().BillCountUp;
            // BillCountUp is raised to int.MaxValue so the single-order cap cannot refuse before
            // the funds check does.
            IniData.GetInstance().BillCountUp = int.MaxValue;
            try
            {
                Start("600002", 1, 50, qty + (int)c.MinQty);
                Assert.True(WaitFor(() => fx.Status == "可用资金不足"), fx.Status);
                Start("600002", 1, 50, qty);
                Assert.True(WaitFor(() => fx.Status == "成功委托"), fx.Status);
                Assert.Equal(qty, fx.LastOrder().Qty);
            }
            finally
            {
                IniData.GetInstance().BillCountUp = cap;
                fx.Cancel(fx.LastOrder().OrderNo);
            }
        }

        [Fact]
        public void ClientSideRefusalsShowTheirMessagesAndSendNothing()
        {
            long before = fx.OrderCount();
            // Each refusal here sets its message with no send. The cases are an unknown code, a
            // price off the 0.1 step (50.05), a zero quantity, and 150, which is not a multiple of
            // 100.
            Start("999999", 1, 10, 100);
            Assert.Equal("输入的商品不存在！", fx.Status);
            Start("600002", 1, 50.05, 10);
            Assert.Equal("价格不符合要求！商品价格最小变动价位为【0.1】", fx.Status);
            Start("600001", 1, 10, 0);
            Assert.Equal("数量不能为０！", fx.Status);
            Start("600001", 1, 10, 150);
            Assert.Equal("数量不符合要求！商品最小变动数量为【100】", fx.Status);
            // A quantity of 20000 of 600001 leaves the status empty, and the count check at the
            // end shows nothing was sent.
            Start("600001", 1, 10, 20000);
            Assert.Equal(string.Empty, fx.Status);
            object info = Global.ht_CommodityInfo["600003"];
            // With 600003 removed from ht_CommodityInfo, a code the server knows is refused as
            // unknown, so the client's check reads that table.
            Global.ht_CommodityInfo.Remove("600003");
            try
            {
                Start("600003", 1, 200, 1);
                Assert.Equal("输入的商品不存在！", fx.Status);
            }
            finally
            {
                Global.ht_CommodityInfo["600003"] = info;
            }
            // The pause gives any stray send time to land before the count is compared.
            Pump(300);
            Assert.Equal(before, fx.OrderCount());
        }

        [Fact]
        public void QuantityOverTheSingleOrderCapWarnsOnThePanel()
        {
            fx.Select("Buy");
            long before = fx.OrderCount();
            Fill("600001", 10m, 20000);
            Get<Button>(oi, "BtnB").PerformClick();
            Form warning = null;
            // WaitFor keeps scanning the open forms until a window with this title appears.
            // Closing it leaves the count unchanged.
            Assert.True(WaitFor(() => (warning = FindOpen("错误提示")) != null));
            warning.Close();
            Pump(300);
            Assert.Equal(before, fx.OrderCount());
        }

        private static Form FindOpen(string title)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Text == title) return f;
            return null;
        }

        [Fact]
        public void SellPreferringYesterdaysHoldingsIsSentWithCloseModeOneOnBothOrderPaths()
        {
            ITradeLibrary library = Global.TradeLibrary;
            // The recording proxy stands in for the library, so every call still reaches the
            // server while the Order request is captured.
            OrderRecorder recorder = new OrderRecorder(library);
            int closeMode = IniData.GetInstance().CloseMode;
            IniData.GetInstance().CloseMode = 2;
            Global.TradeLibrary = (ITradeLibrary)recorder.GetTransparentProxy();
            try
            {
                OrderConfig config = new OrderConfig();
                config.commodityID = "600001";
                config.bySell = 2;
                config.price = 10.9;
                config.number = 100;
                config.timeFlag = 2;
                // With CloseMode 2 set, this sell must be sent with CloseMode 1 on both paths. The
                // five-argument OrderStart is awaited, and the two-argument overload returns true
                // with the request already recorded.
                fx.Manager.orderOperator.OrderStart("600001", "left", 1, config);
                Assert.True(WaitFor(() => recorder.Sent != null));
                Assert.Equal(1, recorder.Sent.CloseMode);
                recorder.Sent = null;
                Assert.True(fx.Manager.orderOperator.OrderStart("600001", config));
                Assert.Equal(1, recorder.Sent.CloseMode);
            }
            finally
            {
                Global.TradeLibrary = library;
                IniData.GetInstance().CloseMode = closeMode;
                // Both sells rest, so the last two order numbers, taken as consecutive, are
                // cancelled.
                fx.Cancel(fx.LastOrder().OrderNo);
                fx.Cancel(fx.LastOrder().OrderNo - 1);
            }
        }

        [Fact]
        public void ServerRefusalsReachTheStatusBar()
        {
            // These refusals come back from the server and are awaited. They are a price of 11.5
            // outside 600001's band, a buy of 1000 of 600003 at 200 beyond the funds, and a sell
            // of 5000 beyond the holdings.
            Start("600001", 1, 11.5, 100);
            Assert.True(WaitFor(() => fx.Status.Contains("超出价格区间")), fx.Status);
            Start("600003", 1, 200, 1000);
            Assert.True(WaitFor(() => fx.Status == "可用资金不足"), fx.Status);
            Start("600003", 2, 200, 5000);
            Assert.True(WaitFor(() => fx.Status == "可卖持仓不足"), fx.Status);
        }

        [Fact]
        public void PreOrderIsWrittenToTheUsersPreOrderFile()
        {
            fx.Select("PrePay");
            // With the sell radio checked on the PrePay page, the button adds a pre-order instead
            // of sending one.
            Get<RadioButton>(oi, "radPrePayS").Checked = true;
            Fill("600002", 52.3m, 30);
            Get<Button>(oi, "BtnB").PerformClick();
            Assert.Equal("添加预埋委托成功！", fx.Status);
            DataSet ds = new DataSet();
            // The pre-order is appended to the file named by ConfigPath, UserID and
            // PreDelegateXml, so the last row of the first table holds it. Its ID matches the
            // first row of the second table.
            ds.ReadXml(Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
            DataRow row = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1];
            Assert.Equal("600002", row["commodityCode"]);
            Assert.Equal("卖出", row["B_S"]);
            Assert.Equal("平仓", row["O_L"]);
            Assert.Equal("52.3", row["price"]);
            Assert.Equal("30", row["qty"]);
            Assert.Equal(row["ID"], ds.Tables[1].Rows[0][0]);
            // The radio goes back to buy so later tests find the default side.
            Get<RadioButton>(oi, "radPrePayB").Checked = true;
        }

        [Fact]
        public void QuoteAndFundsPanelsShowTheServerFiguresAndChangeAfterAFill()
        {
            fx.Select("Buy");
            // User 9001 rests 10 of 600003 at 198, which the panel shows as the first ask. The
            // other figures come from the server's data.
            Assert.Equal(0, fx.Place("9001", "600003", 2, 198, 10).RetCode);
            Get<ComboBox>(oi, "cobComCodeB").Text = "600003";
            Label ask = Get<Label>(oi, "labOnePriceS");
            Assert.True(WaitFor(() => ask.Text == "198"), ask.Text);
            Assert.Equal("10", Get<Label>(oi, "labOneNumS").Text);
            Assert.Equal("199", Get<Label>(oi, "labOnePriceB").Text);
            Assert.Equal("220", Get<Label>(oi, "labGrowStop").Text);
            Assert.Equal("180", Get<Label>(oi, "labDownStop").Text);

            Label usable = Get<Label>(oi, "lbEnableUseFunds");
            // GetFundInfo fills the funds label, which reads "-" until the answer arrives.
            fx.Manager.orderOperator.GetFundInfo();
            Assert.True(WaitFor(() => usable.Text != "-"));
            string fundsBefore = usable.Text;
            // Buying the 10 at 198 takes that ask. After RefreshGN the last price reads 198 and
            // the ask moves to 201, and the usable funds change to the new server figure.
            Start("600003", 1, 198, 10);
            Assert.True(WaitFor(() => fx.Status == "成功委托"), fx.Status);
            Call(oi, "RefreshGN");
            Assert.True(WaitFor(() => Get<Label>(oi, "labNewest").Text == "198"));
            Assert.Equal("201", ask.Text);
            fx.Manager.orderOperator.GetFundInfo();
            Assert.True(WaitFor(() => usable.Text != fundsBefore));
            FirmFundsResponseVO funds = Global.TradeLibrary.GetFirmFunds(Global.UserID);
            Assert.Equal(funds.RealFunds.ToString("n2"), usable.Text);
        }

        [Fact]
        public void ReferenceMaximumBuyAndSellQuantities()
        {
            fx.Select("Buy");
            Fill("600003", 200m, 0);
            // NudNumB_Enter computes the reference maximum. For 600003 at 200 the expected cost
            // per unit is 200 × 10 plus 0.2% of that, which is 2000 + 4 = 2004. Funds of 100000
            // would therefore give 49.
            Call(oi, "NudNumB_Enter", null, EventArgs.Empty);
            double funds = Global.TradeLibrary.GetFirmFunds(Global.UserID).RealFunds;
            int expected = (int)(funds / (200 * 10 + 200 * 10 * 0.2 / 100));
            Label max = Get<Label>(oi, "labMaxNum");
            Assert.True(WaitFor(() => max.Text == "参考可买量：" + expected), max.Text);

            // On the Sell page the reference is 600002's BuyVHolding from the server's holding
            // query, not a funds calculation.
            fx.Select("Sell");
            Fill("600002", 50m, 0);
            Call(oi, "NudNumB_Enter", null, EventArgs.Empty);
            HoldingQueryRequestVO req = new HoldingQueryRequestVO();
            req.UserID = Global.UserID;
            req.CommodityID = "600002";
            double held = Global.TradeLibrary.HoldingQuery(req).HoldingInfoList[0].BuyVHolding;
            Assert.True(WaitFor(() => max.Text == "参考可卖量：" + held), max.Text);
        }

        [Fact]
        public void MaximumQuantityFormulaWithFixedDepositAndCommission()
        {
            CommodityInfo c = new CommodityInfo();
            c.CommodityID = "600001";
            c.CtrtSize = 1;
            c.MarginType = 2;
            c.BMargin = 12;
            c.BMargin_g = 2;
            c.CommType = 2;
            c.BOpenComm = 5;
            double funds = Global.TradeLibrary.GetFirmFunds(Global.UserID).RealFunds;
            // With fixed types (2) the expected divisor is 10 + 5 = 15 per unit.
            Assert.Equal((int)(funds / (10 + 5)), fx.Manager.orderOperator.CalculatLargestTradeNum(c, 10, 1, 1, 0, "1", ""));
            c.MarginType = 1;
            c.BMargin = 20;
            c.BMargin_g = 5;
            c.CommType = 1;
            c.BOpenComm = 0.1;
            // With percentage types (1) at price 10, the cost is 10 × (20 − 5)% = 1.5 plus 10 ×
            // 0.1% = 0.01, so 1.51 per unit. A price of 0 yields 0.
            Assert.Equal((int)(funds / (10 * 15 / 100.0 + 10 * 0.1 / 100)), fx.Manager.orderOperator.CalculatLargestTradeNum(c, 10, 1, 1, 0, "1", ""));
            Assert.Equal(0, fx.Manager.orderOperator.CalculatLargestTradeNum(c, 0, 1, 1, 0, "1", ""));
        }

        [Fact]
        public void CounterOrderListPagesTakesAndSelfSelectSendsATargetedOrder()
        {
            // User 9001 rests eleven sells of 10, priced 54.0 to 55.0. The list takes RecordCount
            // 10 rows per page, so it reports two pages.
            for (int i = 0; i < 11; i++)
            {
                Assert.Equal(0, fx.Place("9001", "600002", 2, 54 + i / 10.0, 10).RetCode);
            }
            AppointTradeInfo info = new AppointTradeInfo();
            info.UserID = Global.UserID;
            info.CommodityID = "600002";
            info.buySell = 2;
            info.StartNum = 1;
            info.RecordCount = 10;
            info.num = 10;
            info.price = 54;
            AppointTrade list = new AppointTrade(info, true);
            list.Show();
            DataGridView grid = Get<DataGridView>(list, "dgInitiativeTrade");
            Label pages = Get<Label>(list, "lb_AllPage");
            Assert.True(WaitFor(() => pages.Text == "2" && grid.Rows.Count == 10), pages.Text);
            Assert.Equal("50.5", grid.Rows[0].Cells["Price"].Value);
            // The test double-clicks the header row, whose row index is −1.
            Call(list, "dgInitiativeTrade_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, -1));
            TextBox page = Get<TextBox>(list, "txbCurPage");
            // The full-width digit is marked Handled, so the page box refuses it. A page number
            // that is too large reads back as the page count 2. An empty box leaves StartNum at 1
            // when jumping.
            KeyPressEventArgs fullWidthTwo = new KeyPressEventArgs('２');
            Call(list, "txbCurPage_KeyPress", page, fullWidthTwo);
            Assert.True(fullWidthTwo.Handled);
            page.Text = "99999999999";
            Assert.Equal("2", page.Text);
            page.Text = "";
            Get<Button>(list, "btnToJump").PerformClick();
            Assert.Equal(1, info.StartNum);
            Get<Button>(list, "btnToNext").PerformClick();
            // Next moves StartNum to 2 and shows the remaining rows, fewer than ten.
            Assert.True(WaitFor(() => info.StartNum == 2 && grid.Rows.Count > 0 && grid.Rows.Count < 10));

            Get<Button>(list, "btn_BuySell").PerformClick();
            Assert.Equal(DialogResult.OK, list.DialogResult);

            string target = grid.Rows[0].Cells["OrderNO"].Value.ToString();
            AppointInputOrder aio = new AppointInputOrder();
            aio.TargetOrderNO = target;
            aio.TargetFirmID = grid.Rows[0].Cells["FirmID"].Value.ToString();
            aio.Price = double.Parse(grid.Rows[0].Cells["Price"].Value.ToString());
            aio.Number = 10;
            aio.BuyOrSell = 2;
            aio.CommodityID = "600002";
            AppointInputOrder unknown = new AppointInputOrder();
            unknown.CommodityID = "999999";
            unknown.BuyOrSell = 2;
            unknown.Price = 10;
            // For the unknown commodity 999999 the input box still keeps the typed 30.
            InputWindow noEstimate = new InputWindow(unknown, info);
            noEstimate.Show();
            Pump(300);
            Get<TextBox>(noEstimate, "InputBox").Text = "30";
            Assert.Equal("30", Get<TextBox>(noEstimate, "InputBox").Text);
            noEstimate.Close();
            // The input targets the first listed order by its number and firm. Confirming 10 at
            // that order's price yields a last order at the same price with status 3.
            InputWindow input = new InputWindow(aio, info);
            input.Show();
            Pump(300);
            Get<TextBox>(input, "InputBox").Text = "10";
            Get<Button>(input, "ConfirmBtn").PerformClick();
            Assert.True(WaitFor(() => fx.LastOrder() != null && fx.LastOrder().Price == aio.Price && fx.LastOrder().Status == 3));
            input.Close();
            list.Close();
            // The static infosStatic is cleared so a later AppointTrade does not see this test's
            // data.
            AppointTrade.infosStatic = null;
        }

        [Fact]
        public void CustomQuantityPositionIsSavedAndFillsTheQuantity()
        {
            string file = Global.ConfigPath + "ISSUE_Custom.xml";
            // The custom file is saved before the test and written back in finally, and the list
            // and menu are reloaded from it.
            string saved = File.ReadAllText(file);
            try
            {
                CustomAdd add = new CustomAdd();
                add.Show();
                Get<TextBox>(add, "txtPositionsName").Text = "三成";
                Get<TextBox>(add, "txtNum").Text = "3";
                // When txtBig is not a number, the entry is refused and the file stays unchanged.
                // The 提示 dialog is closed by CloseWhenShown.
                Get<TextBox>(add, "txtBig").Text = "十";
                CloseWhenShown("提示");
                Get<Button>(add, "BtnSure").PerformClick();
                Assert.Equal(saved, File.ReadAllText(file));
                Get<TextBox>(add, "txtBig").Text = "10";
                Get<Button>(add, "BtnSure").PerformClick();
                Global.LoadCustomList();
                Assert.Contains("三成 3 10", Global.CustomList);
                Call(oi, "LoadCustomItems");

                fx.Select("Buy");
                Fill("600001", 10m, 0);
                Call(oi, "NudNumB_Enter", null, EventArgs.Empty);
                Label max = Get<Label>(oi, "labMaxNum");
                Assert.True(WaitFor(() => max.Text.StartsWith("参考可买量")));
                int maxNum = Get<int>(oi, "maxNumberL");
                ContextMenuStrip menu = Get<ContextMenuStrip>(oi, "contextMenuStripNum");
                // Custom entries follow the first eight menu items, so an entry at list index k
                // sits at 7 + k + 1.
                ToolStripItem item = menu.Items[7 + Global.CustomList.IndexOf("三成 3 10") + 1];
                Assert.Equal("三成", item.Text);
                Call(oi, "contextMenuStripNum_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));
                NumericUpDown num = Get<NumericUpDown>(oi, "NudNumB");
                // Choosing the entry fills 3/10 of maxNumberL, rounded down to a hundred, and
                // disables the box. For example, a maximum of 12345 gives 3703.5, which is floored
                // to 3700. Item 2 gives half in the same way, and item 0 enables typing again.
                Assert.Equal(Math.Floor(maxNum * 3m / 10 / 100) * 100, num.Value);
                Assert.False(num.Enabled);
                Call(oi, "contextMenuStripNum_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[2]));
                Assert.Equal(Math.Floor(maxNum / 2m / 100) * 100, num.Value);
                Call(oi, "contextMenuStripNum_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
                Assert.True(num.Enabled);
            }
            finally
            {
                File.WriteAllText(file, saved);
                Global.LoadCustomList();
                Call(oi, "LoadCustomItems");
                IniData.GetInstance().DefaultBuyCount = 0;
            }
        }
    }
}
