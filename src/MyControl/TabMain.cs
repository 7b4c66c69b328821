/*
 * Hosts the holding summary, order and trade lists as three tabs. Selecting a tab asks the shared
 * OperationManager to reload that list. The trade list can be moved out to another container, and
 * AttachTrader puts it back.
 */
using System;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 委托面板下方的选项卡：持仓汇总、委托、成交
    /// </summary>
    public class TabMain : UserControl
    {
        public HoldingSum mainPageA = new HoldingSum();
        public Order order = new Order();
        public Trader trader = new Trader();
        public TabControlEx tabControlEx1 = new TabControlEx();
        private TabPage tabPageTrade = new TabPage();
        private OperationManager operationManager = OperationManager.GetInstance();

        public TabMain()
        {
            AddPage(new TabPage(), mainPageA, "持仓汇总");
            AddPage(new TabPage(), order, "委托");
            // The trade page is kept as a field so AttachTrader can tell whether trader is still
            // inside it.
            AddPage(tabPageTrade, trader, "成交");
            this.tabControlEx1.Dock = DockStyle.Fill;
            this.tabControlEx1.SelectedIndexChanged += new EventHandler(tabControlEx1_SelectedIndexChanged);
            this.Controls.Add(this.tabControlEx1);
        }

        private void AddPage(TabPage tabPage, Control page, string text)
        {
            tabPage.Text = Global.ToTraditionalChinese(text);
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            this.tabControlEx1.Controls.Add(tabPage);
        }

        /// <summary>
        /// 成交列表在“当日成交”页显示后放回选项卡
        /// </summary>
        public void AttachTrader()
        {
            if (trader.Parent != tabPageTrade)
            {
                // A control has only one parent, so Controls.Add here takes trader out of whatever
                // container held it.
                tabPageTrade.Controls.Add(trader);
            }
        }

        /// <summary>
        /// 重新载入选中的选项卡
        /// </summary>
        public void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cases follow the AddPage order in the constructor, so reordering the pages means
            // renumbering them.
            switch (this.tabControlEx1.SelectedIndex)
            {
                case 0:
                    operationManager.selectHolding.oederQueryHoldingSum.QueryHoldingSumLoad();
                    break;
                case 1:
                    operationManager.selectOrder.QueryAllOrderInfoLoad();
                    break;
                case 2:
                    operationManager.selectTrade.QueryTradeInfoLoad();
                    break;
            }
        }
    }
}
