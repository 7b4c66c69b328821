/*
 * Drives the trading client's query pages through the shared fixture. Each test places orders with
 * fx.Place, then triggers a reload through the manager's selectOrder loaders or a Global refresh
 * flag. It selects a tree node so that page becomes current, and waits with WaitFor until the grid
 * shows the expected rows before asserting on cells and totals. Cancels are checked both in the
 * grid and through Global.TradeLibrary.OrderQuery. Private handlers and fields are reached by name
 * through the fixture's Get, Set and Call helpers. Several tests cancel the orders they placed
 * before they finish.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using Xunit;
using static TradeClientApp.Tests.AppFixture;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// Shares the Global collection with the other test classes, so xUnit runs them one after
    /// another instead of in parallel over the static Global state.
    /// </summary>
    [Collection("Global")]
    public class QueryPageTests
    {
        private AppFixture fx;

        /// <summary>
        /// xUnit builds a new instance per test, so QuietSettings runs before every test in this
        /// class.
        /// </summary>
        public QueryPageTests(AppFixture fixture)
        {
            fx = fixture;
            QuietSettings();
        }

        /// <summary>
        /// Selects the tree node by name and returns whatever page the tree then reports as
        /// current; callers cast or type-check the result, so a wrong node shows up as a failed
        /// cast or assertion there.
        /// </summary>
        private Control Page(string node)
        {
            fx.Select(node);
            return fx.Tree.CurrentPage;
        }

        /// <summary>
        /// Reads the status from the trade library rather than from a grid; First throws when the
        /// user's order list lacks that number, which fails the test instead of yielding a default.
        /// </summary>
        private short StatusOf(long orderNo)
        {
            OrderQueryRequestVO req = new OrderQueryRequestVO();
            req.UserID = Global.UserID;
            return Global.TradeLibrary.OrderQuery(req).OrderInfoList.First(o => o.OrderNo == orderNo).Status;
        }

        /// <summary>
        /// Skips rows whose OrderNo cell is not a long, such as the totals row, and returns null
        /// when the order is not listed, which the WaitFor loops depend on.
        /// </summary>
        private static DataGridViewRow Row(DataGridView grid, long orderNo)
        {
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["OrderNo"].Value is long && (long)r.Cells["OrderNo"].Value == orderNo);
        }

        /// <summary>The cancel result goes to the page's own refresh instead of a message box.</summary>
        private class ResultSink
        {
            /// <summary>
            /// Holds the last text passed to Show; assertions use Contains on it.
            /// </summary>
            public string Result;
            public Revoke Revoke;
            /// <summary>
            /// Matches Revoke's private ShowResults delegate, stores the text, then hands
            /// DrawReferech to Call so the cancel page still redraws after each result.
            /// </summary>
            public void Show(string result)
            {
                Result = result;
                Call(Revoke, "DrawReferech");
            }
        }

        [Fact]
        public void DayOrdersListShowsTheOrdersWithATotalsRow()
        {
            long a = fx.Place("8001", "600001", 1, 9.1, 300).OrderNo;
            long b = fx.Place("8001", "600001", 1, 9.2, 200).OrderNo;
            // Set before the page is selected; WaitFor then polls until the later order b is
            // listed.
            Global.IsDayOrderRefresh = true;
            Control page = Page("DayTrust");
            Assert.IsType<DayOrder>(page);
            DataGridView grid = Get<DataGridView>(page, "dgDayOrder");
            Assert.True(WaitFor(() => Row(grid, b) != null));
            // The last row is taken as the totals row and every other row counts toward its count
            // text and Qty sum, e.g. orders of 300 and 200 alone would give 500.
            DataGridViewRow total = grid.Rows.Cast<DataGridViewRow>().Last();
            Assert.Equal("合计", total.Cells["Time"].Value);
            DataGridViewRow[] orders = grid.Rows.Cast<DataGridViewRow>().Where(r => r != total).ToArray();
            Assert.Equal("共" + orders.Length + "条", total.Cells["CommodityID"].Value);
            Assert.Equal(orders.Sum(r => int.Parse(r.Cells["Qty"].Value.ToString())).ToString(), total.Cells["Qty"].Value.ToString());
            // Order a's Balance of 300 equals its placed quantity, and its status text is entry 1
            // of OrderStatusStrArr.
            Assert.Equal(Global.OrderStatusStrArr[1], Row(grid, a).Cells["Status"].Value);
            Assert.Equal("300", Row(grid, a).Cells["Balance"].Value);
        }

        [Fact]
        public void CancelPageCancelsTickedAllBuysSellsLastSameCodeAndDoubleClickAndReloads()
        {
            // Swaps the page's private showResult delegate for one bound to sink.Show: the nested
            // ShowResults type is found by reflection and Delegate.CreateDelegate binds the
            // instance method named Show, so results land in sink.Result.
            Revoke revoke = (Revoke)Page("Revoke");
            ResultSink sink = new ResultSink();
            sink.Revoke = revoke;
            Type showResults = typeof(Revoke).GetNestedType("ShowResults", System.Reflection.BindingFlags.NonPublic);
            Set(revoke, "showResult", Delegate.CreateDelegate(showResults, sink, "Show"));
            DataGridView grid = Get<DataGridView>(revoke, "dgDayOrder");

            // gone needs both library status 4 and the row's absence from the grid, so a cancel
            // that is reported but not redrawn, or redrawn but not applied, still fails.
            Func<long, bool> gone = no => WaitFor(() => StatusOf(no) == 4 && Row(grid, no) == null);
            // Each step reloads the day orders and waits for its newest order to appear before
            // pressing a button.
            Action reload = () => { fx.Manager.selectOrder.QueryOrderInfoLoad(); };

            long tick = fx.Place("8001", "600001", 1, 9.3, 100).OrderNo;
            reload();
            Assert.True(WaitFor(() => Row(grid, tick) != null));
            // Ticking the row's check box cell marks it for BtnRevoke.
            Row(grid, tick).Cells["SelectFlagF2"].Value = true;
            Get<Button>(revoke, "BtnRevoke").PerformClick();
            Assert.True(gone(tick));
            Assert.Contains("委托单号:" + tick + "撤单成功", sink.Result);

            long buy = fx.Place("8001", "600002", 1, 46, 10).OrderNo;
            long sell = fx.Place("8001", "600001", 2, 10.8, 100).OrderNo;
            reload();
            Assert.True(WaitFor(() => Row(grid, sell) != null));
            // BtnRevokeBuy must cancel only the side-1 order and leave the side-2 order at status
            // 1; BtnRevokeSell then removes that one.
            Get<Button>(revoke, "BtnRevokeBuy").PerformClick();
            Assert.True(gone(buy));
            Assert.Equal(1, StatusOf(sell));
            Get<Button>(revoke, "BtnRevokeSell").PerformClick();
            Assert.True(gone(sell));

            long other = fx.Place("8001", "600001", 1, 9.4, 100).OrderNo;
            long same = fx.Place("8001", "600002", 1, 46.5, 10).OrderNo;
            reload();
            Assert.True(WaitFor(() => Row(grid, same) != null));
            // With tbCode set, BtnRevokeSame cancels the 600002 order and leaves other, on 600001,
            // at status 1; the box is cleared before the next step.
            Get<TextBox>(revoke, "tbCode").Text = "600002";
            Get<Button>(revoke, "BtnRevokeSame").PerformClick();
            Assert.True(gone(same));
            Assert.Equal(1, StatusOf(other));
            Get<TextBox>(revoke, "tbCode").Text = "";

            long last = fx.Place("8001", "600001", 1, 9.5, 100).OrderNo;
            reload();
            Assert.True(WaitFor(() => Row(grid, last) != null));
            // BtnRevokeLast removes the newest order, last, while the earlier order other stays at
            // status 1.
            Get<Button>(revoke, "BtnRevokeLast").PerformClick();
            Assert.True(gone(last));
            Assert.Equal(1, StatusOf(other));

            // Runs the double-click handler on column 2 of other's row; Row must still find that
            // row here, or Index throws.
            Call(revoke, "dgDayOrder_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, Row(grid, other).Index));
            Assert.True(gone(other));

            long x = fx.Place("8001", "600001", 1, 9.6, 100).OrderNo;
            long y = fx.Place("8001", "600002", 1, 47, 10).OrderNo;
            reload();
            Assert.True(WaitFor(() => Row(grid, y) != null));
            // Two fresh orders on different codes must both be cancelled by BtnRevokeAll.
            Get<Button>(revoke, "BtnRevokeAll").PerformClick();
            Assert.True(gone(x) && gone(y));
        }

        [Fact]
        public void CodeFilterOfTheCancelAndDayOrderListsOutlivesAReload()
        {
            long other = fx.Place("8001", "600001", 1, 9.1, 100).OrderNo;
            long first = fx.Place("8001", "600002", 1, 46, 10).OrderNo;
            // Both pages use the control names dgDayOrder, tbCode and BtnSelCode, so one loop body
            // serves both.
            foreach (string node in new[] { "Revoke", "DayTrust" })
            {
                Control page = Page(node);
                DataGridView grid = Get<DataGridView>(page, "dgDayOrder");
                // Runs both the day and the all-order loaders, so the step does not depend on
                // which one feeds the page.
                Action reload = () => { fx.Manager.selectOrder.QueryOrderInfoLoad(); fx.Manager.selectOrder.QueryAllOrderInfoLoad(); };
                reload();
                Assert.True(WaitFor(() => Row(grid, first) != null));
                Get<TextBox>(page, "tbCode").Text = "600002";
                // The filter is applied before next is placed and reloaded, so the checks below
                // test that it survives a reload: other must be missing and every order row must
                // carry 600002.
                Get<Button>(page, "BtnSelCode").PerformClick();
                long next = fx.Place("8001", "600002", 1, 46.5, 10).OrderNo;
                reload();
                Assert.True(WaitFor(() => Row(grid, next) != null));
                Assert.Null(Row(grid, other));
                DataGridViewRow[] orders = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["OrderNo"].Value is long).ToArray();
                Assert.All(orders, r => Assert.Equal("600002", r.Cells["CommodityID"].Value));
                // Some row must carry the count text for exactly the filtered order rows.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "共" + orders.Length + "条" == r.Cells["CommodityID"].Value as string);
                // Clears the filter and cancels all three orders before the second page runs the
                // same steps.
                Get<TextBox>(page, "tbCode").Text = "";
                foreach (long no in new[] { other, first, next })
                    fx.Cancel(no);
            }
        }

        [Fact]
        public void TotalsRowAfterAQueryByCodeAndAQueryWithoutCountsEachOrderOnce()
        {
            // Two orders per code, quantities 100 and 200 on 600001 and 10 and 20 on 600002.
            long[] placed = { fx.Place("8001", "600001", 1, 9.1, 100).OrderNo, fx.Place("8001", "600001", 1, 9.2, 200).OrderNo,
                fx.Place("8001", "600002", 1, 46, 10).OrderNo, fx.Place("8001", "600002", 1, 46.5, 20).OrderNo };
            fx.Manager.selectOrder.QueryOrderInfoLoad();
            fx.Manager.selectOrder.QueryAllOrderInfoLoad();
            foreach (Control page in new Control[] { Page("Revoke"), Page("DayTrust"), fx.Tree.tabMain.order })
            {
                // The order tab's grid is dgAllOrder; the other two pages use dgDayOrder.
                DataGridView grid = Get<DataGridView>(page, page is Order ? "dgAllOrder" : "dgDayOrder");
                Assert.True(WaitFor(() => Row(grid, placed[3]) != null));
                foreach (string code in new[] { "600002", "" })
                {
                    // Visiting the totals row and leaving it keeps that row in the table.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[2];
                    // Each pass moves the current cell to the last row and back to row 0, then
                    // filters: first by 600002, then with an empty code to list everything again.
                    grid.CurrentCell = grid.Rows[0].Cells[2];
                    Get<TextBox>(page, "tbCode").Text = code;
                    Call(page, "BtnSelCode_Click", null, EventArgs.Empty);
                }
                // Single demands exactly one totals row after both passes, and its Qty must equal
                // the sum of all other rows, so a totals row summed back in as data breaks the
                // equality.
                DataGridViewRow total = grid.Rows.Cast<DataGridViewRow>().Single(r => "合计".Equals(r.Cells["Time"].Value));
                int qty = grid.Rows.Cast<DataGridViewRow>().Where(r => r != total).Sum(r => int.Parse(r.Cells["Qty"].Value.ToString()));
                Assert.Equal(qty.ToString(), total.Cells["Qty"].Value.ToString());
            }
            foreach (long no in placed)
                fx.Cancel(no);
        }

        [Fact]
        public void OrderListsTakeClicksBeforeTheirDataAndOnTheCheckBoxColumn()
        {
            // Column 0 with row -1 is the header cell of the check box column, clicked once with
            // the left button.
            DataGridViewCellMouseEventArgs checkBoxHeader = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            fx.Manager.selectOrder.QueryOrderInfoLoad();
            fx.Manager.selectOrder.QueryAllOrderInfoLoad();
            foreach (Control page in new Control[] { Page("Revoke"), Page("DayTrust"), fx.Tree.tabMain.order, Page("PrePay") })
            {
                DataGridView grid = Get<DataGridView>(page, page is Order ? "dgAllOrder" : page is PreDelegate ? "dgPreDelegate" : "dgDayOrder");
                Assert.True(WaitFor(() => grid.DataSource != null));
                // The header handler's name is built from the grid's name, e.g.
                // dgAllOrder_ColumnHeaderMouseClick.
                Call(page, grid.Name + "_ColumnHeaderMouseClick", grid, checkBoxHeader);
                // The pre-order page is checked only for the header click.
                if (page is PreDelegate)
                    continue;
                // With DataSource set to null, the filter button and, on the day-order page, a
                // header-row click on column 0 must not throw; the saved source is then put back.
                object data = grid.DataSource;
                grid.DataSource = null;
                Call(page, "BtnSelCode_Click", null, EventArgs.Empty);
                if (page is DayOrder)
                    Call(page, "dgDayOrder_CellClick", grid, new DataGridViewCellEventArgs(0, -1));
                grid.DataSource = data;
            }
            Page("Buy");
        }

        [Fact]
        public void ResultsForADisposedPageAreDroppedWithoutHangingTheCaller()
        {
            // Saves the manager's holding detail, holding summary and trade callbacks before new
            // HoldingSum and Trader pages are built, then puts them back, so the manager's
            // callbacks after the test are the ones it had before.
            SelectHolding holding = fx.Manager.selectHolding;
            SelectHolding.HoldingCallBack detail = holding.holdingCallBack;
            OederQueryHoldingSum.HoldingCallBack summary = holding.oederQueryHoldingSum.holdingCallBack;
            SelectTrade.TradeCallBack trades = fx.Manager.selectTrade.tradeCallBack;
            HoldingSum sum = new HoldingSum();
            Trader trader = new Trader();
            holding.holdingCallBack = detail;
            holding.oederQueryHoldingSum.holdingCallBack = summary;
            fx.Manager.selectTrade.tradeCallBack = trades;
            // Both pages are disposed before any data reaches them; the fill calls run on a
            // background thread and Join must return within 3000 ms, so a fill that blocks on a
            // disposed page fails the test.
            sum.Dispose();
            trader.Dispose();
            Thread late = new Thread(() => { sum.FillHoldingInfo(SelectHolding.QueryHolding()); trader.FillTradeInfo(null); });
            // A background thread cannot keep the test process alive if it never ends.
            late.IsBackground = true;
            late.Start();
            Assert.True(late.Join(3000));
        }

        [Fact]
        public void CancelRefusesOthersAndFinishedOrdersAndReleasesWhatTheOrderFroze()
        {
            double before = Global.TradeLibrary.GetFirmFunds("8001").RealFunds;
            long mine = fx.Place("8001", "600001", 1, 9.0, 1000).OrderNo;
            // Placing 1000 at 9.0 must lower RealFunds by 1000 × 9.0 × 1.001 = 9009, compared to 6
            // decimal places.
            Assert.Equal(before - 1000 * 9.0 * 1.001, Global.TradeLibrary.GetFirmFunds("8001").RealFunds, 6);
            long theirs = fx.Place("9001", "600001", 1, 9.0, 100).OrderNo;
            string result = null;
            fx.Manager.revokeOrder.showResultCallBack = r => result = r;
            try
            {
                ArrayList list = new ArrayList();
                // The requests name user 8001 for every order: mine, then the other user's order,
                // then mine again.
                foreach (long no in new long[] { mine, theirs, mine })
                {
                    WithDrawOrderRequestVO vo = new WithDrawOrderRequestVO();
                    vo.UserID = "8001";
                    vo.OrderNo = no;
                    list.Add(vo);
                }
                fx.Manager.revokeOrder.WithDrawOrderLoad(list);
            }
            finally
            {
                // Runs whether or not WithDrawOrderLoad throws, so the tree ends on the cancel
                // page.
                Page("Revoke");
            }
            // The result lines follow request order: the first cancel of mine succeeds, the other
            // user's order fails, and the repeat of mine fails; RealFunds then equals before, so
            // the 9009 is released once.
            string[] lines = result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("委托单号:" + mine + "撤单成功", lines[0]);
            Assert.StartsWith("委托单号:" + theirs + "撤单失败", lines[1]);
            Assert.StartsWith("委托单号:" + mine + "撤单失败", lines[2]);
            Assert.Equal(before, Global.TradeLibrary.GetFirmFunds("8001").RealFunds, 6);
        }

        [Fact]
        public void DayTradesListShowsTheFillsWithATotalsRow()
        {
            // Another user sells 20 at 51 and this user buys 10 twice at 51; only RetCode 0 is
            // checked before the trade grid is awaited.
            Assert.Equal(0, fx.Place("9001", "600002", 2, 51, 20).RetCode);
            Assert.Equal(0, fx.Place("8001", "600002", 1, 51, 10).RetCode);
            Assert.Equal(0, fx.Place("8001", "600002", 1, 51, 10).RetCode);
            Global.IsTraderRefresh = true;
            Control page = Page("DayTrader");
            Assert.IsType<Trader>(page);
            DataGridView grid = Get<DataGridView>(page, "dgTrade");
            Assert.True(WaitFor(() => grid.Rows.Count > 1));
            DataGridViewRow total = grid.Rows.Cast<DataGridViewRow>().Single(r => "合计".Equals(r.Cells["Time"].Value));
            DataGridViewRow[] trades = grid.Rows.Cast<DataGridViewRow>().Where(r => r != total).ToArray();
            // Qty cells in this grid hold ints, unlike the order grids' strings, so they are cast
            // directly.
            Assert.Equal(trades.Sum(r => (int)r.Cells["Qty"].Value), (int)total.Cells["Qty"].Value);
            Assert.Equal("共" + trades.Length + "条", total.Cells["CommodityID"].Value);
            Page("Buy");
        }

        [Fact]
        public void HoldingsDetailAndSummaryAndDoubleClickToSell()
        {
            Global.IsHoldingRefresh = true;
            Control page = Page("Holding");
            Assert.IsType<Holding>(page);
            DataGridView detail = Get<DataGridView>(page, "dgHolding");
            Assert.True(WaitFor(() => detail.Rows.Count > 0));
            // The first detail row must be 600001.
            Assert.Equal("600001", detail.Rows[0].Cells["CommodityID"].Value);

            Page("Buy");
            HoldingSum sum = fx.Tree.tabMain.mainPageA;
            // Switches the main tab away and back, then waits for more than two summary rows.
            fx.Tree.tabMain.tabControlEx1.SelectedIndex = 1;
            fx.Tree.tabMain.tabControlEx1.SelectedIndex = 0;
            DataGridView grid = Get<DataGridView>(sum, "dgTraderGather");
            Assert.True(WaitFor(() => grid.Rows.Count > 2));
            DataGridViewRow total = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["CommodityID"].Value) == "合计");
            // Leaves out the totals row and the grid's new-row placeholder from the sum.
            int qty = grid.Rows.Cast<DataGridViewRow>().Where(r => r != total && !r.IsNewRow).Sum(r => int.Parse(r.Cells["GoodsQty"].Value.ToString()));
            Assert.Equal(qty.ToString(), total.Cells["GoodsQty"].Value.ToString());

            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["CommodityID"].Value) == "600002");
            decimal held = decimal.Parse(row.Cells["BuyVHolding"].Value.ToString());
            // Double-clicking the 600002 row must switch to the sell page and fill its code and
            // quantity with the row's BuyVHolding; Pump(200) runs before those checks.
            Call(sum, "dgTraderGather_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row.Index));
            Pump(200);
            Assert.Equal(TreeOperator.OrderSell, fx.Manager.CurrentPage);
            Assert.Equal("600002", Get<ComboBox>(fx.OrderInfo, "cobComCodeB").Text);
            Assert.Equal(held, Get<NumericUpDown>(fx.OrderInfo, "NudNumB").Value);
        }

        [Fact]
        public void InvestorInfoPageShowsTheInvestor()
        {
            Global.IsInvestorsRefresh = true;
            Control page = Page("Investors");
            ListView list = Get<ListView>(page, "lstInvestors");
            Assert.True(WaitFor(() => list.Items.Count > 0));
            // Joins every sub-item text with a bar, so a label and the value beside it read as one
            // pair.
            string shown = string.Join("|", list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(s => s.Text));
            Assert.Contains("姓名|张三", shown);
            Assert.Contains("8001", shown);
        }

        [Fact]
        public void PreOrderPageListsSelectsSendsAndDeletes()
        {
            Page("Buy");
            string[] columns = { "ID", "TransactionsCode", "commodityCode", "CommodityName", "B_S", "O_L", "price", "qty", "MarKet", "LPrice", "TodayPosition", "CloseMode", "TimeFlag" };
            // Writes pre-orders 901 and 902 to the pre-order XML before the page is selected, with
            // values in the same order as columns.
            Global.XmlPreDelegate.WriteXmlByDataSet(columns, new[] { "901", "", "600001", "普洱茶", "买入", "开仓", "10.2", "100", "1", "0", "", "", "" });
            Global.XmlPreDelegate.WriteXmlByDataSet(columns, new[] { "902", "", "600001", "普洱茶", "买入", "开仓", "9.7", "100", "1", "0", "", "", "" });
            PreDelegate page = (PreDelegate)Page("PrePay");
            DataGridView grid = Get<DataGridView>(page, "dgPreDelegate");
            Assert.True(WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => "902".Equals(r.Cells["ID"].Value))), "listed");
            // Visible columns after index 0, the check box column, must match m_strItems in order.
            Assert.Equal(fx.Manager.preOrderItemInfo.m_strItems.Split(';'), grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Index > 0).Select(c => c.Name));
            Get<Button>(page, "BtnSelAll").PerformClick();
            // Select-all must tick every row except one whose TransactionsCode holds the totals
            // marker; clear-all must untick every row.
            Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !"合计".Equals(r.Cells["TransactionsCode"].Value)), r => Assert.True((bool)r.Cells[0].Value));
            Get<Button>(page, "BtnNoAll").PerformClick();
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.False((bool)r.Cells[0].Value));

            string message = null;
            page.messageCallBack = m => message = m;
            OrderRequestVO order = new OrderRequestVO();
            order.UserID = Global.UserID;
            order.CommodityID = "600001";
            order.BuySell = 1;
            order.Price = 9.7;
            order.Quantity = 100;
            long before = fx.OrderCount();
            Exception error = null;
            // Sends pre-order 902 on a worker thread with the order built above.
            Thread send = new Thread(() =>
            {
                try { Call(page, "OrderPreDelegateThread", new ArrayList { order }, new[] { "902" }); }
                catch (Exception e) { error = e; }
            });
            // Cross-thread checks are on only while the worker runs, so a control touched directly
            // from it throws InvalidOperationException, which the catch stores in error.
            Control.CheckForIllegalCrossThreadCalls = true;
            send.Start();
            // WaitFor's result is ignored here; Assert.Null(error) and the message check follow.
            WaitFor(() => !send.IsAlive);
            Control.CheckForIllegalCrossThreadCalls = false;
            Assert.Null(error);
            Assert.Equal("预埋单号902委托成功", message);
            // Exactly one order is added, and row 902 must then leave the grid.
            Assert.Equal(before + 1, fx.OrderCount());
            Assert.True(WaitFor(() => !grid.Rows.Cast<DataGridViewRow>().Any(r => "902".Equals(r.Cells["ID"].Value))), "sent row left");

            // DeleteXmlRows reports success as the string true; afterwards neither id is left in
            // the data set.
            Assert.Equal("true", Global.XmlPreDelegate.DeleteXmlRows("id", new[] { "901" }));
            DataSet ds = Global.XmlPreDelegate.GetDataSetByXml();
            Assert.Empty(ds.Tables[0].Select("ID = '901' OR ID = '902'"));
            Page("Buy");
        }
    }
}
