/*
 * Drives the main trading window through its status bar, tree pages, function keys, lock screen
 * and menu handlers, reaching private members by name through the fixture's Get and Call helpers.
 * Every test works on the one form held by AppFixture, so all of them share the logged-on user
 * 8001, the trade library in Global and the IniData settings. Tests that change any of these put
 * them back in finally blocks. Poll runs one refresh pass by hand, so notices, session status and
 * broadcasts can be checked right after it without waiting on a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeInterface.Zenvovel.ISSUE;
using TradeLibrary.Zenvovel;
using Xunit;
using static TradeClientApp.Tests.AppFixture;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// Putting the class in the "Global" collection keeps it from running in parallel with other
    /// classes in that collection, since they all drive the same form and static state.
    /// </summary>
    [Collection("Global")]
    public class MainWindowTests
    {
        private AppFixture fx;

        public MainWindowTests(AppFixture fixture)
        {
            fx = fixture;
            QuietSettings();
        }

        /// <summary>
        /// Runs the form's private refreshTime once, on this thread, with null as its single
        /// argument.
        /// </summary>
        private void Poll()
        {
            Call(fx.Form, "refreshTime", new object[] { null });
        }

        private ToolStripStatusLabel StatusLabel(string name)
        {
            return Get<ToolStripStatusLabel>(fx.Form, name);
        }

        [Fact]
        public void LogonAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            string message;
            // A wrong password for a different user fails with the expected message and leaves
            // Global.UserID at 8001, so a failed logon does not replace the current session.
            Assert.False(Program.Logon("8002", "wrong", "", out message));
            Assert.Equal("用户名或密码错误", message);
            Assert.Equal("8001", Global.UserID);
            // Logging on again as 8001 with its password succeeds and stores both credentials in
            // Global.
            Assert.True(Program.Logon("8001", "111111", "", out message));
            Assert.Equal("8001", Global.UserID);
            Assert.Equal("111111", Global.Password);
        }

        [Fact]
        public void TreePagesAndFunctionKeysShowTheirPages()
        {
            // The user label ends with the logged-on ID, which shows the fixture's logon reached
            // the form.
            Assert.True(Get<ToolStripStatusLabel>(fx.Form, "user").Text.EndsWith("8001"));
            // Each row holds the tree node name, the page the manager should report and the
            // control type the tree should show. Buy comes last, so the loop finishes on the Buy
            // page.
            object[][] pages =
            {
                new object[] { "Sell", TreeOperator.OrderSell, typeof(TabMain) },
                new object[] { "Revoke", TreeOperator.OrderRevoke, typeof(Revoke) },
                new object[] { "TwoWayTrust", TreeOperator.OrderTwoWay, typeof(TabMain) },
                new object[] { "MarketOrder_Buy", TreeOperator.MarketOrderBuy, typeof(TabMain) },
                new object[] { "MarketOrder_Sell", TreeOperator.MarketOrderSell, typeof(TabMain) },
                new object[] { "DayTrust", TreeOperator.DayOrder, typeof(DayOrder) },
                new object[] { "DayTrader", TreeOperator.DayTrade, typeof(Trader) },
                new object[] { "Holding", TreeOperator.Holding, typeof(Holding) },
                new object[] { "Investors", TreeOperator.InvestorsInfo, typeof(InvestorsInfor) },
                new object[] { "PrePay", TreeOperator.PrePay, typeof(PreDelegate) },
                new object[] { "Buy", TreeOperator.OrderBuy, typeof(TabMain) },
            };
            foreach (object[] page in pages)
            {
                fx.Select((string)page[0]);
                Assert.Equal(page[1], fx.Manager.CurrentPage);
                Assert.IsType((Type)page[2], fx.Tree.CurrentPage);
                // The order panel is visible only for TabMain and PreDelegate pages. For example,
                // Revoke hides it and PrePay shows it.
                Assert.Equal(page[2] == typeof(TabMain) || page[2] == typeof(PreDelegate), fx.Tree.panelOrder.Visible);
            }
            Assert.False(Get<Panel>(fx.OrderInfo, "panelS").Visible);

            Message msg = new Message();
            // These are key and expected-page pairs: F3 leads to Revoke, F4 to DayOrder, and F6,
            // F2 and F1 all lead to the two-way page.
            object[] keys = { Keys.F3, TreeOperator.OrderRevoke, Keys.F4, TreeOperator.DayOrder, Keys.F6, TreeOperator.OrderTwoWay, Keys.F2, TreeOperator.OrderTwoWay, Keys.F1, TreeOperator.OrderTwoWay };
            for (int i = 0; i < keys.Length; i += 2)
            {
                // An empty Message is passed because the key arrives as the separate keyData
                // argument.
                Call(fx.Form, "ProcessCmdKey", msg, keys[i]);
                Pump(200);
                Assert.Equal(keys[i + 1], fx.Manager.CurrentPage);
            }
            // After the final F1 both panels show, and the buy panel panelB has the FixedSingle
            // border. Pressing F2 then gives that border style to panelS.
            Assert.True(Get<Panel>(fx.OrderInfo, "panelS").Visible);
            Assert.Equal(BorderStyle.FixedSingle, Get<Panel>(fx.OrderInfo, "panelB").BorderStyle);
            Call(fx.Form, "ProcessCmdKey", msg, Keys.F2);
            Assert.Equal(BorderStyle.FixedSingle, Get<Panel>(fx.OrderInfo, "panelS").BorderStyle);
            // On the Buy page, F2 switches to the Sell page instead of a two-way panel, so the
            // test selects Buy again at the end.
            fx.Select("Buy");
            Call(fx.Form, "ProcessCmdKey", msg, Keys.F2);
            Pump(200);
            Assert.Equal(TreeOperator.OrderSell, fx.Manager.CurrentPage);
            fx.Select("Buy");
        }

        [Fact]
        public void LockUnlockAndExitAfterTooManyWrongPasswords()
        {
            LockControl lockControl = Get<LockControl>(fx.Form, "lockControl");
            Panel panelMain = Get<Panel>(fx.Form, "panelMain");
            TextBox password = Get<TextBox>(lockControl, "txtPassword");
            Button unlock = Get<Button>(lockControl, "BtnUnlock");
            int exits = 0;
            // The exit callback is replaced by a counter, so reaching the wrong-password limit is
            // counted instead of running the form's own callback. The finally block puts the
            // callback back.
            LockControl.ProgrameExitCallBack exit = lockControl.programeExitCallBack;
            lockControl.programeExitCallBack = delegate { exits++; };
            try
            {
                // With LockTime at 0 the idle lock is expected to show the lock control in place
                // of panelMain. LockTime goes back to 600 before unlocking, so the form does not
                // lock again straight away.
                IniData.GetInstance().LockTime = 0;
                Assert.True(WaitFor(() => lockControl.Visible && !panelMain.Visible), "idle lock");
                IniData.GetInstance().LockTime = 600;
                password.Text = "111111";
                unlock.PerformClick();
                Assert.True(lockControl.Visible == false && panelMain.Visible);

                Call(fx.Form, "TsmLock_Click", null, EventArgs.Empty);
                fx.Form.WindowState = FormWindowState.Normal;
                Assert.True(lockControl.Visible);
                // With WrongCount at 3, two wrong tries leave 3 − 2 = 1 attempt, which labWrong
                // reports, and nothing exits yet. The third wrong try calls the exit callback once
                // and sets SecretWrongMessage.
                IniData.GetInstance().WrongCount = 3;
                for (int i = 0; i < 2; i++)
                {
                    password.Text = "000000";
                    unlock.PerformClick();
                }
                Assert.Equal("密码错误，还可输入1次", Get<Label>(lockControl, "labWrong").Text);
                Assert.Equal(0, exits);
                password.Text = "000000";
                unlock.PerformClick();
                Assert.Equal(1, exits);
                Assert.Equal("解锁密码连续3次错误，程序退出", lockControl.SecretWrongMessage);
            }
            finally
            {
                lockControl.programeExitCallBack = exit;
                // The private LockForm(false) unlocks the form, and WrongCount is set back to 3 so
                // later tests start unlocked.
                Call(fx.Form, "LockForm", false);
                IniData.GetInstance().WrongCount = 3;
            }
        }

        [Fact]
        public void AFillOfTheUsersRestingOrderArrivesAsANotice()
        {
            // A first poll handles anything already pending, so the info label afterwards reflects
            // only this fill.
            Poll();
            // User 8001 rests a sell (side 2) at 10.7, and 9001 buys (side 1) the same 100 at that
            // price, which fills 8001's order.
            long orderNo = fx.Place("8001", "600001", 2, 10.7, 100).OrderNo;
            Assert.Equal(0, fx.Place("9001", "600001", 1, 10.7, 100).RetCode);
            // IsTraderRefresh is cleared, so the assertion below proves the poll that sees the
            // fill sets it again.
            Global.IsTraderRefresh = false;
            Poll();
            ToolStripStatusLabel info = StatusLabel("info");
            // The expected notice ends with a \0 character and is drawn in Global.RightColor.
            Assert.Equal("信息提示：" + orderNo + "号委托(600001)成交100\0", info.Text);
            Assert.Equal(Global.RightColor, info.ForeColor);
            Assert.True(Global.IsTraderRefresh);

            // With SuccessShowDialog on, the next fill is announced in the TaskbarNotifier popup,
            // and the line there ends with \n instead of \0.
            IniData.GetInstance().SuccessShowDialog = true;
            long second = fx.Place("8001", "600001", 2, 10.75, 100).OrderNo;
            Assert.Equal(0, fx.Place("9001", "600001", 1, 10.75, 100).RetCode);
            Poll();
            TaskbarNotifier notifier = Get<TaskbarNotifier>(fx.Form, "Notifier");
            Assert.True(notifier.Visible);
            Assert.Equal(second + "号委托(600001)成交100\n", Get<Label>(notifier, "labContent").Text);
            notifier.Hide();
        }

        [Fact]
        public void ALapsedSessionTurnsTheStatusRedUntilTheNextLogon()
        {
            ITradeLibrary server = Global.TradeLibrary;
            // The server is rebuilt from a temporary copy of TradeServer.xml with SessionMinutes
            // set to 0, so the session from the logon below lapses at once.
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml");
            string lapsing = Path.GetTempFileName();
            File.WriteAllText(lapsing, File.ReadAllText(data).Replace("SessionMinutes=\"480\"", "SessionMinutes=\"0\""));
            ToolStripStatusLabel status = StatusLabel("status");
            try
            {
                Global.TradeLibrary = new TradeServer(lapsing);
                string message;
                Assert.True(Program.Logon("8001", "111111", "", out message));
                // IsRevokeRefresh is set first, so the test can show that the lapse clears it and
                // connectStatus becomes 1.
                Global.IsRevokeRefresh = true;
                Poll();
                Assert.Equal(Color.Red, status.BackColor);
                Assert.Equal("断开 发售交易中心", status.Text);
                Assert.False(Global.IsRevokeRefresh);
                Assert.Equal(1, Get<int>(fx.Form, "connectStatus"));
            }
            finally
            {
                // Putting the original library back ends the lapse. The next poll shows Lime and
                // the connected text, and it sets IsRevokeRefresh again.
                Global.TradeLibrary = server;
                File.Delete(lapsing);
            }
            Poll();
            Assert.Equal(Color.Lime, status.BackColor);
            Assert.Equal("连接 发售交易中心", status.Text);
            Assert.True(Global.IsRevokeRefresh);
        }

        [Fact]
        public void CompactRestoreHideAndBroadcasts()
        {
            // The restore menu returns the form to 958 × 603 with the order panel docked at the
            // top. The compact menu cuts the height to 260 and docks the panel on the left.
            Call(fx.Form, "toolStripMenuItemReturn_Click", null, EventArgs.Empty);
            Pump(200);
            Assert.Equal(new Size(958, 603), fx.Form.Size);
            Assert.Equal(DockStyle.Top, fx.Tree.panelOrder.Dock);
            Call(fx.Form, "toolStripMenuItemSimp_Click", null, EventArgs.Empty);
            Pump(200);
            Assert.Equal(260, fx.Form.Height);
            Assert.Equal(DockStyle.Left, fx.Tree.panelOrder.Dock);

            // A counting handler checks that the hide menu raises LockFormEvent exactly once. It
            // is detached before the count is checked.
            int hidden = 0;
            EventHandler hide = delegate { hidden++; };
            fx.Form.LockFormEvent += hide;
            Call(fx.Form, "toolStripMenuHide_Click", null, EventArgs.Empty);
            fx.Form.LockFormEvent -= hide;
            Assert.Equal(1, hidden);
            fx.Form.WindowState = FormWindowState.Normal;

            // After a poll the message menu item is available. Clicking it opens a form titled 广播,
            // which the test finds among the open forms and closes.
            Poll();
            Assert.True(Get<ToolStripMenuItem>(fx.Form, "TsmMsg").Available);
            Call(fx.Form, "TsmMsg_Click", null, EventArgs.Empty);
            Form shown = null;
            foreach (Form f in Application.OpenForms)
                if (f.Text == "广播") shown = f;
            Assert.NotNull(shown);
            Assert.Contains("开市通知", shown.Controls[0].Text);
            shown.Close();
        }
    }
}
