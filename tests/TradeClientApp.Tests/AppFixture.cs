/*
 * Builds one main window, logged on as user 8001, that every test in the "Global" collection
 * shares, and gives tests helpers to reach into it. The constructor logs on through Program.Logon,
 * writes quiet settings into the IniData singleton and deletes this user's file named by
 * Global.PreDelegateXml. It then builds the form with Program.CreateMainForm, routes OrderInfo's
 * status text into Status, and pumps messages for half a second. Tests drive the form with the
 * reflection helpers and the message-pumping WaitFor and Pump. Place, Cancel, LastOrder and
 * OrderCount call Global.TradeLibrary directly to set up or check orders.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeLibrary.Zenvovel;
using Xunit;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// xUnit creates one AppFixture for all classes marked [Collection("Global")] and runs their
    /// tests one after another, so they never touch the shared form and Global state at the same
    /// time.
    /// </summary>
    [CollectionDefinition("Global")]
    public class GlobalCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// One logged-on main window for the whole run, started as Program.Main starts it, with the
    /// settings that open no modal dialog and a slow server-time poll (tests poll themselves).
    /// </summary>
    public class AppFixture
    {
        public MainForm Form;
        public TreeNodeChange Tree;
        public OrderInfo OrderInfo;
        public OperationManager Manager;
        /// <summary>
        /// Holds the latest text passed to OrderInfo.setStatusStrip and keeps it until the next
        /// call; the fixture never clears it.
        /// </summary>
        public string Status = string.Empty;

        public AppFixture()
        {
            Global.TradeLibrary = null;
            Global.Initialization();
            Manager = OperationManager.GetInstance();
            string message;
            // If logon fails, the assert fails with the returned message, and so does every test
            // in the collection.
            Assert.True(Program.Logon("8001", "111111", "", out message), message);
            QuietSettings();
            // File.Delete does nothing when the file is absent, so runs with or without a saved
            // file start the same way.
            File.Delete(Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
            Form = Program.CreateMainForm();
            // This reaches the field through reflection even if it is private. An unknown name
            // makes GetField return null, which then throws NullReferenceException.
            Tree = Get<TreeNodeChange>(Form, "treeNodeChange");
            OrderInfo = Tree.orderInfo;
            // Color and display are ignored; only the text is kept.
            OrderInfo.setStatusStrip = delegate (string text, Color color, bool display) { Status = text; };
            Form.Show();
            Pump(500);
        }

        /// <summary>
        /// Static and public, so a test that changes IniData can restore these values; the
        /// singleton keeps any change for later tests.
        /// </summary>
        public static void QuietSettings()
        {
            IniData ini = IniData.GetInstance();
            ini.ShowDialog = 1;
            ini.RevorkeConfirmYN = 1;
            ini.DelegateSucessConfirmYN = 1;
            ini.FailShowDialog = false;
            ini.SuccessShowDialog = false;
            ini.SelFormAutoRrefren = 3600;
            ini.LockTime = 600;
            ini.TradeReturn = 0;
            ini.CalculationBuyCountYN = 0;
            ini.DefaultBuyPrice = 0;
            ini.DefaultSellPrice = 0;
            ini.DefaultBuyCount = 0;
            ini.DefaultSellCount = 0;
        }

        public static T Get<T>(object target, string name)
        {
            // Without DeclaredOnly, public and protected inherited fields are found but private
            // base-class fields are not; a wrong T throws InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Looks up the method by name alone, so an overloaded name throws
            // AmbiguousMatchException; exceptions from the method arrive wrapped in
            // TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Runs the message loop until the condition holds (or the time is up) and returns it.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            // The wait uses wall-clock time in about 20 ms steps. The condition runs once more
            // after the loop, so it should have no side effects; the result is its final value.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static void Pump(int milliseconds)
        {
            // The condition is always false, so the loop runs for the full time.
            WaitFor(() => false, milliseconds);
        }

        /// <summary>Closes the next window with this title once it is shown, as its close box does.</summary>
        public static void CloseWhenShown(string title)
        {
            // Forms timer: Tick runs on the UI thread only while a message loop pumps, either
            // WaitFor or a modal dialog's own loop. It keeps ticking every 100 ms until a title
            // matches exactly.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text == title)
                    {
                        timer.Dispose();
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Select(string node)
        {
            TreeNode[] found = Form.treeView.Nodes.Find(node, true);
            // Finds by node Name across all levels; an unknown name throws
            // IndexOutOfRangeException. Setting SelectedNode raises the form's select events,
            // which the pump then processes.
            Form.treeView.SelectedNode = found[0];
            Pump(300);
        }

        public M_OrderInfo LastOrder()
        {
            OrderQueryRequestVO req = new OrderQueryRequestVO();
            req.UserID = Global.UserID;
            var list = Global.TradeLibrary.OrderQuery(req).OrderInfoList;
            // Returns the final element of the library's list for the logged-on user, or null if
            // the user has no orders.
            return list.Count == 0 ? null : list[list.Count - 1];
        }

        public long OrderCount()
        {
            OrderQueryRequestVO req = new OrderQueryRequestVO();
            req.UserID = Global.UserID;
            return Global.TradeLibrary.OrderQuery(req).OrderInfoList.Count;
        }

        /// <summary>
        /// Takes any user ID, so a test can place a counter-order for another user without the
        /// form.
        /// </summary>
        public ResponseVO Place(string userID, string code, short buySell, double price, long qty)
        {
            OrderRequestVO req = new OrderRequestVO();
            req.UserID = userID;
            req.CommodityID = code;
            req.BuySell = buySell;
            req.Price = price;
            req.Quantity = qty;
            req.OperType = 1;
            return Global.TradeLibrary.Order(req);
        }

        public ResponseVO Cancel(long orderNo)
        {
            WithDrawOrderRequestVO req = new WithDrawOrderRequestVO();
            // This always uses the logged-on user's ID.
            req.UserID = Global.UserID;
            req.OrderNo = orderNo;
            return Global.TradeLibrary.WithDrawOrder(req);
        }
    }
}
