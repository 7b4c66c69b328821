/*
 * Builds every right-side page once and swaps between them from the tree menu. Order views set the
 * order panel's state, show it above panelTab and return the trade list to its tab. Other views
 * hide the order panel. panelTab holds a single page at a time. GetF1/GetF2 and GetKey pass
 * shortcuts on to the visible page.
 */
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 树形菜单对应的右侧显示：委托面板 panelOrder 在选项卡或查询页 panelTab 之上
    /// </summary>
    public class TreeNodeChange
    {
        public OrderInfo orderInfo;
        public TabMain tabMain;
        public Holding holding;
        public Panel panelOrder = new Panel();
        public Panel panelTab = new Panel();
        private Revoke revoke;
        private DayOrder dayOrder;
        private InvestorsInfor investorsInfor;
        private PreDelegate preDelegate;

        public TreeNodeChange(SplitContainer splitContainer)
        {
            orderInfo = new OrderInfo();
            tabMain = new TabMain();
            holding = new Holding();
            revoke = new Revoke();
            dayOrder = new DayOrder();
            investorsInfor = new InvestorsInfor();
            preDelegate = new PreDelegate();
            panelOrder.AutoSize = true;
            panelOrder.Dock = DockStyle.Top;
            panelOrder.Controls.Add(orderInfo);
            panelTab.Dock = DockStyle.Fill;
            // The Fill panel is added before the Top panel, so the order panel claims the top
            // strip and the page fills the rest.
            splitContainer.Panel2.Controls.Add(panelTab);
            splitContainer.Panel2.Controls.Add(panelOrder);
        }

        public void ChangeToBuyPanel() { ShowOrder(0, tabMain); }
        public void ChangeToSellPanel() { ShowOrder(1, tabMain); }
        public void ChangeToTwoWayTrust() { ShowOrder(3, tabMain); }
        public void ChangeToMarketOrderBuy() { ShowOrder(4, tabMain); }
        public void ChangeToMarketOrderSell() { ShowOrder(5, tabMain); }
        public void ChangeToPrePay() { ShowOrder(10, preDelegate); }
        public void ChangeToInvoke() { ShowPage(revoke); }
        public void ChangeToDayTrust() { ShowPage(dayOrder); }
        /// <summary>
        /// This moves the trade list out of its tab. The next order view puts it back through
        /// AttachTrader.
        /// </summary>
        public void ChangeToTrader() { ShowPage(tabMain.trader); }
        public void ChangeToHolding() { ShowPage(holding); }
        public void ChangeToInvestorsInfo() { ShowPage(investorsInfor); }

        /// <summary>
        /// 当前显示在 panelTab 中的页面
        /// </summary>
        public Control CurrentPage
        {
            // ShowInTab keeps only one child, so the first control is the page.
            get { return panelTab.Controls.Count > 0 ? panelTab.Controls[0] : null; }
        }

        private void ShowOrder(short state, Control page)
        {
            orderInfo.SetState(state);
            panelOrder.Visible = true;
            ShowInTab(page);
            tabMain.AttachTrader();
        }

        private void ShowPage(Control page)
        {
            panelOrder.Visible = false;
            ShowInTab(page);
        }

        private void ShowInTab(Control page)
        {
            // Showing the page that is already there leaves it untouched.
            if (page.Parent != panelTab)
            {
                // Controls.Clear removes pages without disposing them, so the same instances can
                // be shown again later.
                panelTab.Controls.Clear();
                page.Dock = DockStyle.Fill;
                panelTab.Controls.Add(page);
            }
        }

        /// <summary>
        /// 双向委托页 F1 到买入面板
        /// </summary>
        public void GetF1()
        {
            orderInfo.FocusPanel(true);
        }

        /// <summary>
        /// 双向委托页 F2 到卖出面板
        /// </summary>
        public void GetF2()
        {
            orderInfo.FocusPanel(false);
        }

        /// <summary>
        /// 撤单页和当日委托页的快捷键：Z 全撤、X 撤买、C 撤卖、V 撤最后一笔、Y 撤相同代码
        /// </summary>
        public void GetKey(Keys keyData)
        {
            Control page = CurrentPage;
            // 在代码框中输入时按键是文字
            if ((page != revoke && page != dayOrder) || page.Controls.Find("tbCode", true)[0].Focused)
            {
                return;
            }
            string button;
            switch (keyData)
            {
                case Keys.Z: button = "BtnRevokeAll"; break;
                case Keys.X: button = "BtnRevokeBuy"; break;
                case Keys.C: button = "BtnRevokeSell"; break;
                case Keys.V: button = "BtnRevokeLast"; break;
                case Keys.Y: button = "BtnRevokeSame"; break;
                default: return;
            }
            ((Button)page.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}
