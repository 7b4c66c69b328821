/*
 * Builds a four-page settings panel for the trading client. When the control loads, it fills every
 * editor from the IniData singleton. When UseSet is called, it writes changed values back to that
 * singleton and to ISSUE_Trade.ini under the "Set" section. Most settings are combo boxes whose
 * SelectedIndex is the stored number; a few are typed numbers parsed with the Tools helpers.
 * Entering an editor, or pressing its caption, paints that caption with colEnter and the other
 * captions of the same page with colLeave; pressing a caption usually also moves focus to its
 * editor. SystemSet_Load has to run before UseSet, because UseSet compares each SelectedIndex with
 * the stored value, and a combo that was never filled reports -1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// The constructor only builds controls and sets captions, and the Load event fills the
    /// editors. The values shown are therefore those IniData held when the control first loaded;
    /// later changes to IniData are not picked up until the control is created again.
    /// </summary>
    public class SystemSet : UserControl
    {
        /// <summary>
        /// Docked to fill the whole control, it holds the four pages tabPageSystem, tabPageTrade,
        /// tabPageVisable and tabPageQuick, in that tab order.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx2;
        private TabPage tabPageSystem;
        /// <summary>
        /// Editors on the system page; only cobCalculationBuyCountYN is read by UseSet here.
        /// </summary>
        private ComboBox cobCalculationBuyCountYN;
        private TabPage tabPageTrade;
        private TabPage tabPageVisable;
        private TabPage tabPageQuick;
        /// <summary>
        /// Each page has one SplitContainer: Panel1 holds the captions and Panel2 the matching
        /// editors, stacked in the same row order.
        /// </summary>
        private SplitContainer splitContainer1;
        private ComboBox cobInputKey;
        private ComboBox cobAutoFreshenFund;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Free-text number boxes (txtSingleCap, txtWrongCount, txtNoOperate,
        /// txtSelFormAutoRrefren, txtPopStay) are parsed in UseSet; every other editor is a
        /// ComboBox read by SelectedIndex.
        /// </summary>
        private TextBox txtSingleCap;
        private ComboBox cobDefaultSellCount;
        private ComboBox cobDefaultSellPrice;
        private ComboBox cobDefaultBuyCount;
        private ComboBox cobDefaultBuyPrice;
        private SplitContainer splitContainer3;
        private TextBox txtWrongCount;
        private TextBox txtNoOperate;
        private TextBox txtSelFormAutoRrefren;
        private ComboBox cobUserTagShow;
        private ComboBox cobDoubleSwith;
        private ComboBox cobHeadForm;
        private ComboBox coblabLogDefaultPag;
        private SplitContainer splitContainer4;
        private Label labPriceChangeYN;
        private Label labTradeReturn;
        private Label labPopStay;
        private Label labBSFormSet;
        private ComboBox cobTabClearYN;
        private ComboBox cobDelegateSucessConfirmYN;
        private ComboBox cobDelegateConfirmYN;
        private ComboBox cobRevorkeConfirmYN;
        private ComboBox cobPriceChangeYN;
        private ComboBox cobTradeReturn;
        private TextBox txtPopStay;
        private ComboBox cobBSFormSet;
        /// <summary>
        /// Captions are bordered Labels whose BackColor marks the row in use; the Enter and
        /// MouseDown handlers switch it between colEnter and colLeave.
        /// </summary>
        private Label labCalculationBuyCountYN;
        private Label labInputKey;
        private Label labAutoFreshenFund;
        private Label labSingleCap;
        private Label labDefaultSellCount;
        private Label labDefaultSellPrice;
        private Label labDefaultBuyCount;
        private Label labDefaultBuyPrice;
        private Label labWrongCount;
        private Label labNoOperate;
        private Label labSelFormAutoRrefren;
        private Label labUserTagShow;
        private Label labDoubleSwith;
        private Label labHeadForm;
        private Label labLogDefaultPag;
        private Label labTabClearYN;
        private Label labDelegateSucessConfirmYN;
        private Label labDelegateConfirmYN;
        private Label labRevorkeConfirmYN;

        /// <summary>
        /// Highlight colour for the caption of the active row. The designer starts every caption at
        /// WhiteSmoke, which equals colLeave, so no row is marked until the user enters one.
        /// </summary>
        private Color colEnter = Color.SkyBlue;
        private Color colLeave = Color.WhiteSmoke;
        /// <summary>
        /// Row on the quick-trade page that picks which field gets focus after an order; it is the
        /// bottom row of that page.
        /// </summary>
        private Label labSetFocus;
        private ComboBox cobSetFocus;
        /// <summary>
        /// The language row has no Enter or MouseDown handler, so its caption is never highlighted.
        /// Its value is saved through Global.SaveXml, not the ini file.
        /// </summary>
        private Label lbSysLanguage;
        private ComboBox cobSysLanguage;
        /// <summary>
        /// Scratch holder UseSet reuses for each setting's current stored value before comparing it
        /// with the editor. The for loops in SystemSet_Load declare their own local i, which hides
        /// this field there.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first: the caption assignments below dereference the
        /// control fields it creates and would throw NullReferenceException before it.
        /// </summary>
        public SystemSet()
        {
            InitializeComponent();

            // Each caption is replaced by whatever Global.ToTraditionalChinese returns for the
            // Chinese text. These assignments overwrite the Text values set in
            // InitializeComponent, so any change to a caption's wording has to be made here as
            // well.
            this.lbSysLanguage.Text = Global.ToTraditionalChinese("系统语言");
            this.tabPageSystem.Text = Global.ToTraditionalChinese("系统设置");
            this.labInputKey.Text = Global.ToTraditionalChinese("输入代码使用键盘精灵");
            this.labAutoFreshenFund.Text = Global.ToTraditionalChinese("自动刷新资产数据");
            this.labCalculationBuyCountYN.Text = Global.ToTraditionalChinese("是否计算可买数量作为参考");

            this.tabPageTrade.Text = Global.ToTraditionalChinese("交易设置");
            this.labSingleCap.Text = Global.ToTraditionalChinese("委托数量单笔上限");
            this.labDefaultSellCount.Text = Global.ToTraditionalChinese("默认卖出数量");
            this.labDefaultSellPrice.Text = Global.ToTraditionalChinese("默认卖出价格");
            this.labDefaultBuyCount.Text = Global.ToTraditionalChinese("默认买入数量");
            this.labDefaultBuyPrice.Text = Global.ToTraditionalChinese("默认买入价格");

            this.tabPageVisable.Text = Global.ToTraditionalChinese("界面设置");
            this.labWrongCount.Text = Global.ToTraditionalChinese("解锁密码连续几次错误程序退出");
            this.labNoOperate.Text = Global.ToTraditionalChinese("界面不操作超时时间（分）");
            this.labSelFormAutoRrefren.Text = Global.ToTraditionalChinese("查询界面自动刷新时间（秒）");
            this.labUserTagShow.Text = Global.ToTraditionalChinese("精简模式总是显示用户标签");
            this.labDoubleSwith.Text = Global.ToTraditionalChinese("买入双击切换到卖出");
            this.labHeadForm.Text = Global.ToTraditionalChinese("下单窗口总在最前面");
            this.labLogDefaultPag.Text = Global.ToTraditionalChinese("登录后默认页面");

            this.tabPageQuick.Text = Global.ToTraditionalChinese("快速交易");
            this.labSetFocus.Text = Global.ToTraditionalChinese("下单后界面设置");
            this.labTabClearYN.Text = Global.ToTraditionalChinese("切换页面是否清空代码");
            this.labDelegateSucessConfirmYN.Text = Global.ToTraditionalChinese("委托成功后是否弹出提示对话框");
            this.labDelegateConfirmYN.Text = Global.ToTraditionalChinese("委托前是否需要确认");
            this.labRevorkeConfirmYN.Text = Global.ToTraditionalChinese("撤单前是否需要确认");
            this.labPriceChangeYN.Text = Global.ToTraditionalChinese("委托价格是否跟随买卖盘变化");
            this.labTradeReturn.Text = Global.ToTraditionalChinese("是否弹出成交回报提示窗口");
            this.labPopStay.Text = Global.ToTraditionalChinese("自动弹出窗口停留时间（秒）");
            this.labBSFormSet.Text = Global.ToTraditionalChinese("买卖后界面设置");
        }

        #region 自动刷新资产数据

        /// <summary>
        /// System page: each of these three handlers sets its own caption to colEnter and the other
        /// two to colLeave. lbSysLanguage is never touched.
        /// </summary>
        private void cobCalculationBuyCountYN_Enter(object sender, EventArgs e)
        {
            this.labCalculationBuyCountYN.BackColor = colEnter;
            this.labAutoFreshenFund.BackColor = colLeave;
            this.labInputKey.BackColor = colLeave;
        }

        /// <summary>
        /// Same pattern as cobCalculationBuyCountYN_Enter, with labAutoFreshenFund as the marked
        /// caption.
        /// </summary>
        private void cobAutoFreshenFund_Enter(object sender, EventArgs e)
        {
            this.labAutoFreshenFund.BackColor = colEnter;
            this.labCalculationBuyCountYN.BackColor = colLeave;
            this.labInputKey.BackColor = colLeave;
        }

        /// <summary>
        /// Same pattern, with labInputKey as the marked caption.
        /// </summary>
        private void cobInputKey_Enter(object sender, EventArgs e)
        {
            this.labInputKey.BackColor = colEnter;
            this.labCalculationBuyCountYN.BackColor = colLeave;
            this.labAutoFreshenFund.BackColor = colLeave;

        }
        #endregion

        #region 下单控制器设置

        /// <summary>
        /// Trade page: five handlers share one pattern. One of labDefaultBuyPrice,
        /// labDefaultBuyCount, labDefaultSellPrice, labDefaultSellCount and labSingleCap gets
        /// colEnter, and the other four get colLeave.
        /// </summary>
        private void cobDefaultBuyPrice_Enter(object sender, EventArgs e)
        {
            this.labDefaultBuyPrice.BackColor = colEnter;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
        }

        private void cobDefaultBuyCount_Enter(object sender, EventArgs e)
        {
            this.labDefaultBuyCount.BackColor = colEnter;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
        }

        private void cobDefaultSellPrice_Enter(object sender, EventArgs e)
        {
            this.labDefaultSellPrice.BackColor = colEnter;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
        }

        private void cobDefaultSellCount_Enter(object sender, EventArgs e)
        {
            this.labDefaultSellCount.BackColor = colEnter;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
        }

        /// <summary>
        /// Besides the highlight, selecting all the text lets typing replace the old limit instead
        /// of inserting into it.
        /// </summary>
        private void txtSingleCap_Enter(object sender, EventArgs e)
        {
            this.labSingleCap.BackColor = colEnter;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.txtSingleCap.SelectAll();
        }

        #endregion

        #region 界面设置

        /// <summary>
        /// Interface page: seven captions, one set to colEnter and the other six to colLeave.
        /// labHeadForm and labUserTagShow are hidden in the designer but are still recoloured.
        /// </summary>
        private void coblabLogDefaultPag_Enter(object sender, EventArgs e)
        {
            this.labLogDefaultPag.BackColor = colEnter;
            this.labHeadForm.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;
        }

        private void cobHeadForm_Enter(object sender, EventArgs e)
        {
            this.labHeadForm.BackColor = colEnter;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;
        }

        private void cobDoubleSwith_Enter(object sender, EventArgs e)
        {
            this.labDoubleSwith.BackColor = colEnter;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;
        }

        private void cobUserTagShow_Enter(object sender, EventArgs e)
        {
            this.labUserTagShow.BackColor = colEnter;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;
        }

        /// <summary>
        /// Unlike txtNoOperate_Enter and txtWrongCount_Enter, this does not select the text;
        /// selection for this box happens only in txtSelFormAutoRrefren_MouseDown.
        /// </summary>
        private void txtSelFormAutoRrefren_Enter(object sender, EventArgs e)
        {
            this.labSelFormAutoRrefren.BackColor = colEnter;
            this.labWrongCount.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
        }

        /// <summary>
        /// Wired to the caption's own Enter event. It uses the literal SkyBlue, the same value
        /// colEnter starts with, leaves every other caption unchanged, and selects the text of
        /// txtNoOperate.
        /// </summary>
        private void labNoOperate_Enter(object sender, EventArgs e)
        {
            this.labNoOperate.BackColor = Color.SkyBlue;
            this.txtNoOperate.SelectAll();
        }

        /// <summary>
        /// Marks the lock-time row and selects the whole number, so keyboard entry replaces it.
        /// </summary>
        private void txtNoOperate_Enter(object sender, EventArgs e)
        {
            this.labNoOperate.BackColor = colEnter;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;
            this.txtNoOperate.SelectAll();
        }

        /// <summary>
        /// Marks the unlock-attempts row and selects its text. UseSet parses this text with
        /// int.Parse, so whatever is typed here must be an integer.
        /// </summary>
        private void txtWrongCount_Enter(object sender, EventArgs e)
        {
            this.labWrongCount.BackColor = colEnter;
            this.labNoOperate.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.txtWrongCount.SelectAll();
        }

        #endregion

        #region 快速交易

        /// <summary>
        /// Quick-trade page: nine captions, labSetFocus through labBSFormSet, with the entered row
        /// set to colEnter and the rest to colLeave.
        /// </summary>
        private void txtPopStay_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labPopStay.BackColor = colEnter;
            this.labBSFormSet.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobBSFormSet_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labBSFormSet.BackColor = colEnter;
            this.labPopStay.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobTradeReturn_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labTradeReturn.BackColor = colEnter;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        /// <summary>
        /// Resets seven captions. labSetFocus is not among them, so its colour stays as it was.
        /// </summary>
        private void cobPriceChangeYN_Enter(object sender, EventArgs e)
        {
            this.labPriceChangeYN.BackColor = colEnter;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobRevorkeConfirmYN_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colEnter;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobDelegateConfirmYN_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colEnter;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobDelegateSucessConfirmYN_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colEnter;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        private void cobTabClearYN_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labTabClearYN.BackColor = colEnter;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
        }

        #endregion

        #region 自动刷新资产数据
        /// <summary>
        /// Applies the same colours as cobCalculationBuyCountYN_Enter, then moves focus into the
        /// combo. If focus was elsewhere, that raises the combo's Enter handler, which repeats the
        /// same colouring.
        /// </summary>
        private void labCalculationBuyCountYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labCalculationBuyCountYN.BackColor = colEnter;
            this.labAutoFreshenFund.BackColor = colLeave;
            this.labInputKey.BackColor = colLeave;
            this.cobCalculationBuyCountYN.Focus();
        }

        /// <summary>
        /// Caption click for the asset-refresh row: highlight, then focus its combo.
        /// </summary>
        private void labAutoFreshenFund_MouseDown(object sender, MouseEventArgs e)
        {
            this.labAutoFreshenFund.BackColor = colEnter;
            this.labCalculationBuyCountYN.BackColor = colLeave;
            this.labInputKey.BackColor = colLeave;
            this.cobAutoFreshenFund.Focus();
        }

        /// <summary>
        /// Caption click for the code-input row: highlight, then focus cobInputKey.
        /// </summary>
        private void labInputKey_MouseDown(object sender, MouseEventArgs e)
        {
            this.labInputKey.BackColor = colEnter;
            this.labAutoFreshenFund.BackColor = colLeave;
            this.labCalculationBuyCountYN.BackColor = colLeave;

            this.cobInputKey.Focus();
        }
        #endregion

        #region 下单控制器设置

        /// <summary>
        /// Trade page caption clicks: apply the same colours as the matching Enter handler, then
        /// focus the editor, so a click on the caption behaves like a click on the field.
        /// </summary>
        private void labDefaultBuyPrice_MouseDown(object sender, MouseEventArgs e)
        {
            this.labDefaultBuyPrice.BackColor = colEnter;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
            this.cobDefaultBuyPrice.Focus();
        }

        private void labDefaultBuyCount_MouseDown(object sender, MouseEventArgs e)
        {
            this.labDefaultBuyCount.BackColor = colEnter;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;
            this.cobDefaultBuyCount.Focus();
        }

        private void labDefaultSellPrice_MouseDown(object sender, MouseEventArgs e)
        {
            this.labDefaultSellPrice.BackColor = colEnter;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;

            this.cobDefaultSellPrice.Focus();
        }

        private void labDefaultSellCount_MouseDown(object sender, MouseEventArgs e)
        {
            this.labDefaultSellCount.BackColor = colEnter;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;
            this.labSingleCap.BackColor = colLeave;

            this.cobDefaultSellCount.Focus();
        }

        /// <summary>
        /// Unlike the other trade captions, this selects the text of txtSingleCap without calling
        /// Focus, so keyboard focus stays where it was.
        /// </summary>
        private void labSingleCap_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSingleCap.BackColor = colEnter;
            this.labDefaultSellCount.BackColor = colLeave;
            this.labDefaultSellPrice.BackColor = colLeave;
            this.labDefaultBuyCount.BackColor = colLeave;
            this.labDefaultBuyPrice.BackColor = colLeave;

            this.txtSingleCap.SelectAll();
        }
        #endregion

        #region 界面设置

        /// <summary>
        /// Interface page caption clicks follow the trade-page pattern: recolour the seven
        /// captions, then focus the row's editor.
        /// </summary>
        private void labLogDefaultPag_MouseDown(object sender, MouseEventArgs e)
        {
            this.labLogDefaultPag.BackColor = colEnter;
            this.labHeadForm.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;

            this.coblabLogDefaultPag.Focus();
        }

        private void labHeadForm_MouseDown(object sender, MouseEventArgs e)
        {
            this.labHeadForm.BackColor = colEnter;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;

            this.cobHeadForm.Focus();
        }

        private void labDoubleSwith_MouseDown(object sender, MouseEventArgs e)
        {
            this.labDoubleSwith.BackColor = colEnter;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;

            this.cobDoubleSwith.Focus();
        }

        private void labUserTagShow_MouseDown(object sender, MouseEventArgs e)
        {
            this.labUserTagShow.BackColor = colEnter;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;

            this.cobUserTagShow.Focus();
        }

        /// <summary>
        /// Selects the text of txtNoOperate without focusing it. The highlight matches
        /// txtNoOperate_Enter.
        /// </summary>
        private void labNoOperate_MouseDown(object sender, MouseEventArgs e)
        {
            this.labNoOperate.BackColor = colEnter;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;
            this.labWrongCount.BackColor = colLeave;

            this.txtNoOperate.SelectAll();
        }

        /// <summary>
        /// Selects the text of txtWrongCount without focusing it.
        /// </summary>
        private void labWrongCount_MouseDown(object sender, MouseEventArgs e)
        {
            this.labWrongCount.BackColor = colEnter;
            this.labNoOperate.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;
            this.labSelFormAutoRrefren.BackColor = colLeave;

            this.txtWrongCount.SelectAll();
        }

        /// <summary>
        /// Only recolours the captions; it neither focuses nor selects txtSelFormAutoRrefren.
        /// </summary>
        private void labSelFormAutoRrefren_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSelFormAutoRrefren.BackColor = colEnter;
            this.labWrongCount.BackColor = colLeave;
            this.labNoOperate.BackColor = colLeave;
            this.labUserTagShow.BackColor = colLeave;
            this.labDoubleSwith.BackColor = colLeave;
            this.labHeadForm.BackColor = colLeave;
            this.labLogDefaultPag.BackColor = colLeave;

        }
        #endregion

        #region 快速交易

        /// <summary>
        /// Quick-trade caption clicks: recolour the nine captions and focus the row's editor.
        /// </summary>
        private void labBSFormSet_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labBSFormSet.BackColor = colEnter;
            this.labPopStay.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobBSFormSet.Focus();
        }

        /// <summary>
        /// Only recolours; it does not focus or select txtPopStay.
        /// </summary>
        private void labPopStay_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labPopStay.BackColor = colEnter;
            this.labBSFormSet.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;
        }

        /// <summary>
        /// Highlights the trade-report row and focuses cobTradeReturn.
        /// </summary>
        private void labTradeReturn_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labTradeReturn.BackColor = colEnter;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobTradeReturn.Focus();
        }

        /// <summary>
        /// Like cobPriceChangeYN_Enter, this leaves labSetFocus unchanged.
        /// </summary>
        private void labPriceChangeYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labPriceChangeYN.BackColor = colEnter;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobPriceChangeYN.Focus();
        }

        private void labRevorkeConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colEnter;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobRevorkeConfirmYN.Focus();
        }

        private void labDelegateConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colEnter;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobDelegateConfirmYN.Focus();
        }

        private void labDelegateSucessConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colEnter;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            this.cobDelegateSucessConfirmYN.Focus();
        }

        /// <summary>
        /// Highlights the tab-clear row and focuses cobTabClearYN.
        /// </summary>
        private void labTabClearYN_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colLeave;
            this.labTabClearYN.BackColor = colEnter;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;

            this.cobTabClearYN.Focus();
        }
        #endregion

        /// <summary>
        /// 保存数据
        /// </summary>
        public void UseSet()
        {
            // Every IniWriteValue below writes to this file, in section "Set", under a key named
            // after the IniData property. The singleton is always updated first, and the written
            // text is that property's ToString.
            IniFile ini = new IniFile(Global.ConfigPath + "ISSUE_Trade.ini");

            #region 自动刷新资产数据

            // Pattern for the combo settings: load the stored value into i. Only when it differs
            // from SelectedIndex, update IniData and write the key, so an unchanged choice causes
            // no write.
            i = IniData.GetInstance().CalculationBuyCountYN;
            if (i != this.cobCalculationBuyCountYN.SelectedIndex)
            {
                // The list is 是 at 0 and 否 at 1, so 0 stores yes. Any other index, including -1
                // when nothing is selected, takes the else branch and stores 1.
                if (cobCalculationBuyCountYN.SelectedIndex == 0)
                    IniData.GetInstance().CalculationBuyCountYN = 0;
                else
                    IniData.GetInstance().CalculationBuyCountYN = 1;
                ini.IniWriteValue("Set", "CalculationBuyCountYN", IniData.GetInstance().CalculationBuyCountYN.ToString());
            }
            #endregion

            #region 下单控制器设置

            // The before-order confirmation combo is kept in the IniData property and ini key
            // "ShowDialog", not under a name matching the combo.
            i = IniData.GetInstance().ShowDialog;
            if (i != this.cobDelegateConfirmYN.SelectedIndex)
            {
                // Same two-way mapping: index 0 stores 0, anything else stores 1.
                if (cobDelegateConfirmYN.SelectedIndex == 0)
                    IniData.GetInstance().ShowDialog = 0;
                else
                    IniData.GetInstance().ShowDialog = 1;
                ini.IniWriteValue("Set", "ShowDialog", IniData.GetInstance().ShowDialog.ToString());
            }

            // Indices 0 to 6 are stored as the same number: 0 is 空, 1 to 5 are 卖一价 to 卖五价, and 6
            // is 涨停价. An index outside 0..6, such as -1, matches no branch, so the old value stays
            // and is written again unchanged.
            i = IniData.GetInstance().DefaultBuyPrice;
            if (i != this.cobDefaultBuyPrice.SelectedIndex)
            {
                if (cobDefaultBuyPrice.SelectedIndex == 0)
                    IniData.GetInstance().DefaultBuyPrice = 0;
                else if (cobDefaultBuyPrice.SelectedIndex == 1)
                    IniData.GetInstance().DefaultBuyPrice = 1;
                else if (cobDefaultBuyPrice.SelectedIndex == 2)
                    IniData.GetInstance().DefaultBuyPrice = 2;
                else if (cobDefaultBuyPrice.SelectedIndex == 3)
                    IniData.GetInstance().DefaultBuyPrice = 3;
                else if (cobDefaultBuyPrice.SelectedIndex == 4)
                    IniData.GetInstance().DefaultBuyPrice = 4;
                else if (cobDefaultBuyPrice.SelectedIndex == 5)
                    IniData.GetInstance().DefaultBuyPrice = 5;
                else if (cobDefaultBuyPrice.SelectedIndex == 6)
                    IniData.GetInstance().DefaultBuyPrice = 6;

                ini.IniWriteValue("Set", "DefaultBuyPrice", IniData.GetInstance().DefaultBuyPrice.ToString());
            }

            // For a custom entry the stored number is the index plus one, so this check always
            // finds a difference. For example, index 8 is compared with stored 9, and the key is
            // rewritten with 9 on every save.
            i = IniData.GetInstance().DefaultBuyCount;
            if (i != this.cobDefaultBuyCount.SelectedIndex)
            {
                // cobDefaultBuyCount lists seven fixed items plus one entry per element of
                // Global.CustomList. The fixed ones are stored as their index. The quantity menus hold
                // 自定义 at index 7, so a custom entry is stored one index further on.
                if (cobDefaultBuyCount.SelectedIndex == 0)
                    IniData.GetInstance().DefaultBuyCount = 0;
                else if (cobDefaultBuyCount.SelectedIndex == 1)
                    IniData.GetInstance().DefaultBuyCount = 1;
                else if (cobDefaultBuyCount.SelectedIndex == 2)
                    IniData.GetInstance().DefaultBuyCount = 2;
                else if (cobDefaultBuyCount.SelectedIndex == 3)
                    IniData.GetInstance().DefaultBuyCount = 3;
                else if (cobDefaultBuyCount.SelectedIndex == 4)
                    IniData.GetInstance().DefaultBuyCount = 4;
                else if (cobDefaultBuyCount.SelectedIndex == 5)
                    IniData.GetInstance().DefaultBuyCount = 5;
                else if (cobDefaultBuyCount.SelectedIndex == 6)
                    IniData.GetInstance().DefaultBuyCount = 6;
                else if (cobDefaultBuyCount.SelectedIndex > 6)
                    IniData.GetInstance().DefaultBuyCount = cobDefaultBuyCount.SelectedIndex + 1;

                ini.IniWriteValue("Set", "DefaultBuyCount", IniData.GetInstance().DefaultBuyCount.ToString());
            }

            // Indices 0 to 6 map one to one: 空, 买一价 to 买五价, then 跌停价. An index outside that range
            // keeps and rewrites the old value.
            i = IniData.GetInstance().DefaultSellPrice;
            if (i != this.cobDefaultSellPrice.SelectedIndex)
            {
                if (cobDefaultSellPrice.SelectedIndex == 0)
                    IniData.GetInstance().DefaultSellPrice = 0;
                else if (cobDefaultSellPrice.SelectedIndex == 1)
                    IniData.GetInstance().DefaultSellPrice = 1;
                else if (cobDefaultSellPrice.SelectedIndex == 2)
                    IniData.GetInstance().DefaultSellPrice = 2;
                else if (cobDefaultSellPrice.SelectedIndex == 3)
                    IniData.GetInstance().DefaultSellPrice = 3;
                else if (cobDefaultSellPrice.SelectedIndex == 4)
                    IniData.GetInstance().DefaultSellPrice = 4;
                else if (cobDefaultSellPrice.SelectedIndex == 5)
                    IniData.GetInstance().DefaultSellPrice = 5;
                else if (cobDefaultSellPrice.SelectedIndex == 6)
                    IniData.GetInstance().DefaultSellPrice = 6;

                ini.IniWriteValue("Set", "DefaultSellPrice", IniData.GetInstance().DefaultSellPrice.ToString());
            }

            // As with the buy quantity, a custom selection is rewritten on every save because
            // stored and index differ by one.
            i = IniData.GetInstance().DefaultSellCount;
            if (i != this.cobDefaultSellCount.SelectedIndex)
            {
                // Same mapping as the buy quantity.
                if (cobDefaultSellCount.SelectedIndex == 0)
                    IniData.GetInstance().DefaultSellCount = 0;
                else if (cobDefaultSellCount.SelectedIndex == 1)
                    IniData.GetInstance().DefaultSellCount = 1;
                else if (cobDefaultSellCount.SelectedIndex == 2)
                    IniData.GetInstance().DefaultSellCount = 2;
                else if (cobDefaultSellCount.SelectedIndex == 3)
                    IniData.GetInstance().DefaultSellCount = 3;
                else if (cobDefaultSellCount.SelectedIndex == 4)
                    IniData.GetInstance().DefaultSellCount = 4;
                else if (cobDefaultSellCount.SelectedIndex == 5)
                    IniData.GetInstance().DefaultSellCount = 5;
                else if (cobDefaultSellCount.SelectedIndex == 6)
                    IniData.GetInstance().DefaultSellCount = 6;
                else if (cobDefaultSellCount.SelectedIndex > 6)
                    IniData.GetInstance().DefaultSellCount = cobDefaultSellCount.SelectedIndex + 1;

                ini.IniWriteValue("Set", "DefaultSellCount", IniData.GetInstance().DefaultSellCount.ToString());
            }

            // BillCountUp is written on every save, whether or not it changed. Empty or non-numeric
            // text, or a value outside the int range, keeps the value in memory.
            IniData.GetInstance().BillCountUp = Tools.StrToInt(txtSingleCap.Text.Trim(), IniData.GetInstance().BillCountUp);
            // The text is the int value, so input such as "0500" is normalised and saved as "500".
            ini.IniWriteValue("Set", "BillCountUp", IniData.GetInstance().BillCountUp.ToString());
            #endregion

            #region 快速交易

            // 0 is 清空 and 1 is 保留价格数量. Any other index leaves the old value, which is then
            // rewritten.
            i = IniData.GetInstance().BSFormSet;
            if (i != this.cobBSFormSet.SelectedIndex)
            {
                if (cobBSFormSet.SelectedIndex == 0)
                    IniData.GetInstance().BSFormSet = 0;
                else if (cobBSFormSet.SelectedIndex == 1)
                    IniData.GetInstance().BSFormSet = 1;
                ini.IniWriteValue("Set", "BSFormSet", IniData.GetInstance().BSFormSet.ToString());
            }

            // 0 is 是 and 1 is 否, matching the order in SystemSet_Load.
            i = IniData.GetInstance().TradeReturn;
            if (i != this.cobTradeReturn.SelectedIndex)
            {
                if (cobTradeReturn.SelectedIndex == 0)
                    IniData.GetInstance().TradeReturn = 0;
                else if (cobTradeReturn.SelectedIndex == 1)
                    IniData.GetInstance().TradeReturn = 1;
                ini.IniWriteValue("Set", "TradeReturn", IniData.GetInstance().TradeReturn.ToString());
            }

            // PopStay is written on every save, like BillCountUp, and keeps the value in memory on
            // empty or non-numeric text.
            IniData.GetInstance().PopStay = Tools.StrToInt(txtPopStay.Text.Trim(), IniData.GetInstance().PopStay);
            ini.IniWriteValue("Set", "PopStay", IniData.GetInstance().PopStay.ToString());

            // 0 is 是 and 1 is 否. Nothing is stored for -1 beyond rewriting the old value.
            i = IniData.GetInstance().DelegateSucessConfirmYN;
            if (i != this.cobDelegateSucessConfirmYN.SelectedIndex)
            {
                if (cobDelegateSucessConfirmYN.SelectedIndex == 0)
                    IniData.GetInstance().DelegateSucessConfirmYN = 0;
                else if (cobDelegateSucessConfirmYN.SelectedIndex == 1)
                    IniData.GetInstance().DelegateSucessConfirmYN = 1;
                ini.IniWriteValue("Set", "DelegateSucessConfirmYN", IniData.GetInstance().DelegateSucessConfirmYN.ToString());
            }
            #endregion

            #region 界面设置

            // The refresh interval is parsed as a double, and text that is not a number counts as 0.
            // Any value below 1 (for example 0.5 or 0) shows a message and skips the whole else
            // branch. In that case the lock time, start page, cancel confirmation, tab clearing,
            // double-click switch, unlock attempt limit, focus target and language are all left
            // unsaved. Settings handled above this line have already been written by then.
            double refreshTime = Tools.StrToDouble(txtSelFormAutoRrefren.Text.Trim());
            // The boundary is inclusive: "1" is accepted and "0.99" is refused.
            if (refreshTime < 1)
            {
                // Only the message text goes through ToTraditionalChinese; the caption "提示" is
                // passed as is. UseSet returns normally after the message, so the caller gets no
                // signal that part of the save was skipped.
                System.Windows.Forms.MessageBox.Show(Global.ToTraditionalChinese("刷新时间不能为0，至少为1"), "提示",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The stored value comes from double.Parse of the same trimmed text, not from
                // refreshTime.
                IniData.GetInstance().SelFormAutoRrefren = double.Parse(txtSelFormAutoRrefren.Text.Trim());
                // Written on every save that passes the check, whether or not it changed.
                ini.IniWriteValue("Set", "SelFormAutoRrefren", IniData.GetInstance().SelFormAutoRrefren.ToString());

                // LockTime is parsed as a whole number of minutes. Non-integer text such as "1.5"
                // keeps the value in memory.
                IniData.GetInstance().LockTime = Tools.StrToInt(txtNoOperate.Text.Trim(), IniData.GetInstance().LockTime);
                // Like BillCountUp, LockTime is written on every save, changed or not.
                ini.IniWriteValue("Set", "LockTime", IniData.GetInstance().LockTime.ToString());

                // 0 is 买入, 1 卖出, 2 撤单, 3 双向委托. An index outside 0..3 matches no branch, so the old
                // value is rewritten.
                i = IniData.GetInstance().LogDefaultPag;
                if (i != this.coblabLogDefaultPag.SelectedIndex)
                {
                    if (coblabLogDefaultPag.SelectedIndex == 0)
                        IniData.GetInstance().LogDefaultPag = 0;
                    else if (coblabLogDefaultPag.SelectedIndex == 1)
                        IniData.GetInstance().LogDefaultPag = 1;
                    else if (coblabLogDefaultPag.SelectedIndex == 2)
                        IniData.GetInstance().LogDefaultPag = 2;
                    else if (coblabLogDefaultPag.SelectedIndex == 3)
                        IniData.GetInstance().LogDefaultPag = 3;
                    ini.IniWriteValue("Set", "LogDefaultPag", IniData.GetInstance().LogDefaultPag.ToString());
                }

                // 0 is 是 and 1 is 否.
                i = IniData.GetInstance().RevorkeConfirmYN;
                if (i != this.cobRevorkeConfirmYN.SelectedIndex)
                {
                    if (cobRevorkeConfirmYN.SelectedIndex == 0)
                        IniData.GetInstance().RevorkeConfirmYN = 0;
                    else if (cobRevorkeConfirmYN.SelectedIndex == 1)
                        IniData.GetInstance().RevorkeConfirmYN = 1;
                    ini.IniWriteValue("Set", "RevorkeConfirmYN", IniData.GetInstance().RevorkeConfirmYN.ToString());
                }

                // This combo lists 否 before 是, the reverse of the other yes/no combos, so here 1
                // stores yes and 0 stores no.
                i = IniData.GetInstance().TabClearYN;
                if (i != this.cobTabClearYN.SelectedIndex)
                {
                    if (cobTabClearYN.SelectedIndex == 0)
                        IniData.GetInstance().TabClearYN = 0;
                    else if (cobTabClearYN.SelectedIndex == 1)
                        IniData.GetInstance().TabClearYN = 1;
                    ini.IniWriteValue("Set", "TabClearYN", IniData.GetInstance().TabClearYN.ToString());
                }

                // 0 is 是 and 1 is 否, the usual order.
                i = IniData.GetInstance().DoubleSwith;
                if (i != this.cobDoubleSwith.SelectedIndex)
                {
                    if (cobDoubleSwith.SelectedIndex == 0)
                        IniData.GetInstance().DoubleSwith = 0;
                    else if (cobDoubleSwith.SelectedIndex == 1)
                        IniData.GetInstance().DoubleSwith = 1;
                    ini.IniWriteValue("Set", "DoubleSwith", IniData.GetInstance().DoubleSwith.ToString());
                }

                // int.Parse throws FormatException on empty or non-integer text such as "3.5", and
                // OverflowException outside the int range. Nothing here catches it, so SetFocus
                // and the language are then not saved, while every setting above has already been
                // written. Zero and negative numbers parse and are stored as typed.
                IniData.GetInstance().WrongCount = int.Parse(txtWrongCount.Text.Trim());
                ini.IniWriteValue("Set", "WrongCount", IniData.GetInstance().WrongCount.ToString());
                #endregion

                // 0 is the commodity-code item, 1 价格, 2 数量. Any other index keeps the old value.
                i = IniData.GetInstance().SetFocus;
                if (i != this.cobSetFocus.SelectedIndex)
                {
                    if (cobSetFocus.SelectedIndex == 0)
                        IniData.GetInstance().SetFocus = 0;
                    else if (cobSetFocus.SelectedIndex == 1)
                        IniData.GetInstance().SetFocus = 1;
                    else if (cobSetFocus.SelectedIndex == 2)
                        IniData.GetInstance().SetFocus = 2;
                    ini.IniWriteValue("Set", "SetFocus", IniData.GetInstance().SetFocus.ToString());
                }

                // SystemSet_Load maps SysLanguage 1 to index 1 and every other value to index 0. A
                // stored value such as 2 with index 0 still counts as a change here and is saved
                // as 0.
                if (cobSysLanguage.SelectedIndex != Global.SysLanguage)
                {
                    // The message says the new language only takes effect after a restart. The
                    // chosen index, 0 or 1, is then passed as text to Global.SaveXml.
                    System.Windows.Forms.MessageBox.Show(Global.ToTraditionalChinese("修改系统语言后，需要重新启动才能生效"), Global.ToTraditionalChinese("温馨提示"),
                    MessageBoxButtons.OK);
                    Global.SaveXml(cobSysLanguage.SelectedIndex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent. Each combo is cleared before
        /// filling, so its indices start at 0 and match the numbers UseSet stores. Setting
        /// SelectedIndex to a stored value other than -1 that is outside 0..Count-1 throws
        /// ArgumentOutOfRangeException, so each ini value must stay within its list.
        /// </summary>
        private void SystemSet_Load(object sender, EventArgs e)
        {
            #region 系统语言
            // Item 0 is added as a literal and only item 1 goes through ToTraditionalChinese. The
            // index, not the text, is what UseSet compares and saves.
            this.cobSysLanguage.Items.Clear();
            this.cobSysLanguage.Items.Add( "简体中文");
            this.cobSysLanguage.Items.Add(Global.ToTraditionalChinese("繁体中文"));
            // Only the exact value 1 selects index 1; any other stored language selects index 0.
            if (Global.SysLanguage == 1)
            {
                this.cobSysLanguage.SelectedIndex = 1;
            }
            else
            {
                this.cobSysLanguage.SelectedIndex = 0;
            }
            #endregion
            #region 自动刷新资产数据

            // Order 是, 否 matters: UseSet stores index 0 as 0 and treats everything else as 1.
            this.cobCalculationBuyCountYN.Items.Clear();
            this.cobCalculationBuyCountYN.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobCalculationBuyCountYN.Items.Add(Global.ToTraditionalChinese("否"));
            // A stored value of 2 or more has no item and throws here.
            this.cobCalculationBuyCountYN.SelectedIndex = IniData.GetInstance().CalculationBuyCountYN;
            #endregion

            #region 下单控制器设置

            // The before-order confirmation list; its index is kept in IniData.ShowDialog.
            this.cobDelegateConfirmYN.Items.Clear();
            this.cobDelegateConfirmYN.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobDelegateConfirmYN.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobDelegateConfirmYN.SelectedIndex = IniData.GetInstance().ShowDialog;

            // Seven fixed items, indices 0 to 6, each stored as its own index.
            this.cobDefaultBuyPrice.Items.Clear();
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("空"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("卖一价"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("卖二价"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("卖三价"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("卖四价"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("卖五价"));
            this.cobDefaultBuyPrice.Items.Add(Global.ToTraditionalChinese("涨停价"));
            this.cobDefaultBuyPrice.SelectedIndex = IniData.GetInstance().DefaultBuyPrice;

            // Seven fixed quantity items at indices 0 to 6: 空, 全仓, then the fractions 1/2 to 1/6
            // added as plain text. Custom items follow from index 7.
            this.cobDefaultBuyCount.Items.Clear();
            this.cobDefaultBuyCount.Items.Add(Global.ToTraditionalChinese("空"));
            this.cobDefaultBuyCount.Items.Add(Global.ToTraditionalChinese("全仓"));
            this.cobDefaultBuyCount.Items.Add("1/2");
            this.cobDefaultBuyCount.Items.Add("1/3");
            this.cobDefaultBuyCount.Items.Add("1/4");
            this.cobDefaultBuyCount.Items.Add("1/5");
            this.cobDefaultBuyCount.Items.Add("1/6");
            //遍历自定义下单项
            for (int i = 0; i < Global.CustomList.Count; i++)
            {
                // Custom entries come from Global.CustomList, read in list order.
                string position = Global.CustomList[i];
                // Only the text before the first space becomes the item. "A B" shows "A", an entry
                // without a space shows in full, and an entry starting with a space shows an empty
                // item.
                string name = position.Split(' ')[0];

                // Item order follows CustomList, so reordering that list changes which custom
                // choice a stored number selects.
                this.cobDefaultBuyCount.Items.Add(name);
            }
            // A custom position is stored one index further on than it is listed here.
            this.cobDefaultBuyCount.SelectedIndex = IniData.GetInstance().DefaultBuyCount > 7 ? IniData.GetInstance().DefaultBuyCount - 1 : IniData.GetInstance().DefaultBuyCount;

            // Seven fixed sell prices: 空, 买一价 to 买五价, 跌停价, each stored as its index.
            this.cobDefaultSellPrice.Items.Clear();
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("空"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("买一价"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("买二价"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("买三价"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("买四价"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("买五价"));
            this.cobDefaultSellPrice.Items.Add(Global.ToTraditionalChinese("跌停价"));
            // A stored value above 6 has no item and throws.
            this.cobDefaultSellPrice.SelectedIndex = IniData.GetInstance().DefaultSellPrice;

            // Same layout as the buy-quantity list, so the same stored-number offset applies.
            this.cobDefaultSellCount.Items.Clear();
            this.cobDefaultSellCount.Items.Add(Global.ToTraditionalChinese("空"));
            this.cobDefaultSellCount.Items.Add(Global.ToTraditionalChinese("全仓"));
            this.cobDefaultSellCount.Items.Add("1/2");
            this.cobDefaultSellCount.Items.Add("1/3");
            this.cobDefaultSellCount.Items.Add("1/4");
            this.cobDefaultSellCount.Items.Add("1/5");
            this.cobDefaultSellCount.Items.Add("1/6");
            //遍历将自定义下单项添加到卖量数组中
            for (int i = 0; i < Global.CustomList.Count; i++)
            {
                // Same split on the first space as for the buy list.
                string position = Global.CustomList[i];
                string name = position.Split(' ')[0];

                this.cobDefaultSellCount.Items.Add(name);
            }
            // With two custom entries (indices 7 and 8), stored 8 selects 7 and stored 9 selects
            // 8. Stored 7 is not reduced and also selects 7. Stored 10 would ask for index 9,
            // which does not exist, and throw.
            this.cobDefaultSellCount.SelectedIndex = IniData.GetInstance().DefaultSellCount > 7 ? IniData.GetInstance().DefaultSellCount - 1 : IniData.GetInstance().DefaultSellCount;

            // The limit is shown as its int text; UseSet reads it back with Tools.StrToInt.
            this.txtSingleCap.Text = IniData.GetInstance().BillCountUp.ToString();
            #endregion

            #region 快速交易

            // 清空 at 0 and 保留价格数量 at 1, the order UseSet expects.
            this.cobBSFormSet.Items.Clear();
            this.cobBSFormSet.Items.Add(Global.ToTraditionalChinese("清空"));
            this.cobBSFormSet.Items.Add(Global.ToTraditionalChinese("保留价格数量"));
            // A stored value above 1 has no item and throws.
            this.cobBSFormSet.SelectedIndex = IniData.GetInstance().BSFormSet;

            // 是 then 否; the stored 0 means yes.
            this.cobTradeReturn.Items.Clear();
            this.cobTradeReturn.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobTradeReturn.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobTradeReturn.SelectedIndex = IniData.GetInstance().TradeReturn;

            // The stay time is shown as an int and parsed back with Tools.StrToInt on save.
            this.txtPopStay.Text = IniData.GetInstance().PopStay.ToString();

            // 是 then 否, as with the other yes/no rows on this page.
            this.cobDelegateSucessConfirmYN.Items.Clear();
            this.cobDelegateSucessConfirmYN.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobDelegateSucessConfirmYN.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobDelegateSucessConfirmYN.SelectedIndex = IniData.GetInstance().DelegateSucessConfirmYN;
            #endregion

            #region 界面设置

            // The interval is a double, so it round-trips as text. A stored 2.5 shows as "2.5",
            // and on save it must still be at least 1 or the interface part is skipped.
            this.txtSelFormAutoRrefren.Text = IniData.GetInstance().SelFormAutoRrefren.ToString();
            // LockTime is an int count of minutes shown as plain text.
            this.txtNoOperate.Text = IniData.GetInstance().LockTime.ToString();

            // Four start pages at indices 0 to 3, stored as their index.
            this.coblabLogDefaultPag.Items.Clear();
            this.coblabLogDefaultPag.Items.Add(Global.ToTraditionalChinese("买入"));
            this.coblabLogDefaultPag.Items.Add(Global.ToTraditionalChinese("卖出"));
            this.coblabLogDefaultPag.Items.Add(Global.ToTraditionalChinese("撤单"));
            this.coblabLogDefaultPag.Items.Add(Global.ToTraditionalChinese("双向委托"));
            // A stored value above 3 has no item and throws.
            this.coblabLogDefaultPag.SelectedIndex = IniData.GetInstance().LogDefaultPag;
           
            // 是 then 否 for the cancel confirmation.
            this.cobRevorkeConfirmYN.Items.Clear();
            this.cobRevorkeConfirmYN.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobRevorkeConfirmYN.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobRevorkeConfirmYN.SelectedIndex = IniData.GetInstance().RevorkeConfirmYN;

            // 否 comes first here, so stored 0 means no and 1 means yes, unlike the other yes/no
            // combos.
            this.cobTabClearYN.Items.Clear();
            this.cobTabClearYN.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobTabClearYN.Items.Add(Global.ToTraditionalChinese("是"));
            // The index equals the stored TabClearYN directly.
            this.cobTabClearYN.SelectedIndex = IniData.GetInstance().TabClearYN;

            // 是 then 否 for the double-click switch.
            this.cobDoubleSwith.Items.Clear();
            this.cobDoubleSwith.Items.Add(Global.ToTraditionalChinese("是"));
            this.cobDoubleSwith.Items.Add(Global.ToTraditionalChinese("否"));
            this.cobDoubleSwith.SelectedIndex = IniData.GetInstance().DoubleSwith;

            // Shown as int text; UseSet reads it back with int.Parse, which has no fallback.
            this.txtWrongCount.Text = IniData.GetInstance().WrongCount.ToString();
            #endregion

            // Three focus targets: the commodity-code field, price, quantity.
            this.cobSetFocus.Items.Clear();
            // This item's text comes from the resource manager key "TradeStr_CommodityID" rather
            // than ToTraditionalChinese.
            this.cobSetFocus.Items.Add(Global.M_ResourceManager.GetString("TradeStr_CommodityID"));
            this.cobSetFocus.Items.Add(Global.ToTraditionalChinese("价格"));
            this.cobSetFocus.Items.Add(Global.ToTraditionalChinese("数量"));
            // A stored SetFocus above 2 has no item and throws.
            this.cobSetFocus.SelectedIndex = IniData.GetInstance().SetFocus;
        }

        /// <summary>
        /// Selecting on mouse down lets a single click mark the whole number, so typing replaces
        /// it.
        /// </summary>
        private void txtPopStay_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtPopStay.SelectAll();
        }

        /// <summary>
        /// This is the only place the refresh-interval text gets selected; its Enter handler does
        /// not select.
        /// </summary>
        private void txtSelFormAutoRrefren_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtSelFormAutoRrefren.SelectAll();
        }

        /// <summary>
        /// Mouse counterpart of the select-all in txtNoOperate_Enter.
        /// </summary>
        private void txtNoOperate_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtNoOperate.SelectAll();
        }

        /// <summary>
        /// Mouse counterpart of the select-all in txtSingleCap_Enter.
        /// </summary>
        private void txtSingleCap_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtSingleCap.SelectAll();
        }

        /// <summary>
        /// Marks the focus-target row, resets the other eight quick-trade captions, and then moves
        /// focus to its combo.
        /// </summary>
        private void labSetFocus_MouseDown(object sender, MouseEventArgs e)
        {
            this.labSetFocus.BackColor = colEnter;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
            this.labTabClearYN.BackColor = colLeave;

            // When focus was elsewhere, this raises cobSetFocus_Enter, which applies the same
            // colours again.
            this.cobSetFocus.Focus();
        }

        /// <summary>
        /// Marks labSetFocus and resets the other eight captions on the quick-trade page.
        /// </summary>
        private void cobSetFocus_Enter(object sender, EventArgs e)
        {
            this.labSetFocus.BackColor = colEnter;
            this.labTabClearYN.BackColor = colLeave;
            this.labDelegateSucessConfirmYN.BackColor = colLeave;
            this.labDelegateConfirmYN.BackColor = colLeave;
            this.labRevorkeConfirmYN.BackColor = colLeave;
            this.labPriceChangeYN.BackColor = colLeave;
            this.labTradeReturn.BackColor = colLeave;
            this.labPopStay.BackColor = colLeave;
            this.labBSFormSet.BackColor = colLeave;
        }

        /// <summary>
        /// Standard pattern: components is released only when disposing is true, that is, from
        /// Dispose() rather than a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless something assigns it, so this check keeps Dispose from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including every editor and caption above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, wires each Enter and MouseDown handler and the Load event, and
        /// lays out the four pages. Within each panel, controls docked Top stack with the last one
        /// added at the top, so the first control added ends up at the bottom. Because both panels
        /// of a page add their rows in the same order, each caption lines up with its editor;
        /// adding a row means adding it to both panels at the same position. The captions' Chinese
        /// Text values here are overwritten by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlEx2 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabPageSystem = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.labInputKey = new Label();
            this.labAutoFreshenFund = new Label();
            this.labCalculationBuyCountYN = new Label();
            this.cobInputKey = new ComboBox();
            this.cobAutoFreshenFund = new ComboBox();
            this.cobCalculationBuyCountYN = new ComboBox();
            this.tabPageTrade = new TabPage();
            this.splitContainer2 = new SplitContainer();
            this.labSingleCap = new Label();
            this.labDefaultSellCount = new Label();
            this.labDefaultSellPrice = new Label();
            this.labDefaultBuyCount = new Label();
            this.labDefaultBuyPrice = new Label();
            this.txtSingleCap = new TextBox();
            this.cobDefaultSellCount = new ComboBox();
            this.cobDefaultSellPrice = new ComboBox();
            this.cobDefaultBuyCount = new ComboBox();
            this.cobDefaultBuyPrice = new ComboBox();
            this.tabPageVisable = new TabPage();
            this.splitContainer3 = new SplitContainer();
            this.labWrongCount = new Label();
            this.labNoOperate = new Label();
            this.labSelFormAutoRrefren = new Label();
            this.labUserTagShow = new Label();
            this.labDoubleSwith = new Label();
            this.labHeadForm = new Label();
            this.labLogDefaultPag = new Label();
            this.txtWrongCount = new TextBox();
            this.txtNoOperate = new TextBox();
            this.txtSelFormAutoRrefren = new TextBox();
            this.cobUserTagShow = new ComboBox();
            this.cobDoubleSwith = new ComboBox();
            this.cobHeadForm = new ComboBox();
            this.coblabLogDefaultPag = new ComboBox();
            this.tabPageQuick = new TabPage();
            this.splitContainer4 = new SplitContainer();
            this.labSetFocus = new Label();
            this.labTabClearYN = new Label();
            this.labDelegateSucessConfirmYN = new Label();
            this.labDelegateConfirmYN = new Label();
            this.labRevorkeConfirmYN = new Label();
            this.labPriceChangeYN = new Label();
            this.labTradeReturn = new Label();
            this.labPopStay = new Label();
            this.labBSFormSet = new Label();
            this.cobSetFocus = new ComboBox();
            this.cobTabClearYN = new ComboBox();
            this.cobDelegateSucessConfirmYN = new ComboBox();
            this.cobDelegateConfirmYN = new ComboBox();
            this.cobRevorkeConfirmYN = new ComboBox();
            this.cobPriceChangeYN = new ComboBox();
            this.cobTradeReturn = new ComboBox();
            this.txtPopStay = new TextBox();
            this.cobBSFormSet = new ComboBox();
            this.lbSysLanguage = new Label();
            this.cobSysLanguage = new ComboBox();
            this.tabControlEx2.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPageTrade.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPageVisable.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPageQuick.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEx2
            // 
            this.tabControlEx2.ArrowColor = Color.FromArgb(0, 0, 0);
            this.tabControlEx2.Controls.Add(this.tabPageSystem);
            this.tabControlEx2.Controls.Add(this.tabPageTrade);
            this.tabControlEx2.Controls.Add(this.tabPageVisable);
            this.tabControlEx2.Controls.Add(this.tabPageQuick);
            this.tabControlEx2.Dock = DockStyle.Fill;
            this.tabControlEx2.HeaderBackGroundImage = null;
            this.tabControlEx2.Location = new Point(0, 0);
            this.tabControlEx2.Name = "tabControlEx2";
            this.tabControlEx2.SelectedIndex = 0;
            this.tabControlEx2.SelectImage = null;
            this.tabControlEx2.Size = new Size(390, 290);
            this.tabControlEx2.TabIndex = 4;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.splitContainer1);
            this.tabPageSystem.ForeColor = Color.Black;
            this.tabPageSystem.Location = new Point(4, 26);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new Padding(3);
            this.tabPageSystem.Size = new Size(382, 260);
            this.tabPageSystem.TabIndex = 0;
            this.tabPageSystem.Text = "系统设置";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lbSysLanguage);
            this.splitContainer1.Panel1.Controls.Add(this.labInputKey);
            this.splitContainer1.Panel1.Controls.Add(this.labAutoFreshenFund);
            this.splitContainer1.Panel1.Controls.Add(this.labCalculationBuyCountYN);
            this.splitContainer1.Panel2.Controls.Add(this.cobSysLanguage);
            this.splitContainer1.Panel2.Controls.Add(this.cobInputKey);
            this.splitContainer1.Panel2.Controls.Add(this.cobAutoFreshenFund);
            this.splitContainer1.Panel2.Controls.Add(this.cobCalculationBuyCountYN);
            this.splitContainer1.Size = new Size(376, 254);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 0;
            // 
            // labInputKey
            // 
            this.labInputKey.BackColor = Color.WhiteSmoke;
            this.labInputKey.BorderStyle = BorderStyle.FixedSingle;
            this.labInputKey.Dock = DockStyle.Top;
            this.labInputKey.ForeColor = Color.Black;
            this.labInputKey.Location = new Point(0, 40);
            this.labInputKey.Name = "labInputKey";
            this.labInputKey.Size = new Size(172, 20);
            this.labInputKey.TabIndex = 2;
            this.labInputKey.Text = "输入代码使用键盘精灵";
            this.labInputKey.TextAlign = ContentAlignment.MiddleRight;
            this.labInputKey.Visible = false;
            this.labInputKey.MouseDown += new MouseEventHandler(this.labInputKey_MouseDown);
            // 
            // labAutoFreshenFund
            // 
            this.labAutoFreshenFund.BackColor = Color.WhiteSmoke;
            this.labAutoFreshenFund.BorderStyle = BorderStyle.FixedSingle;
            this.labAutoFreshenFund.Dock = DockStyle.Top;
            this.labAutoFreshenFund.ForeColor = Color.Black;
            this.labAutoFreshenFund.Location = new Point(0, 20);
            this.labAutoFreshenFund.Name = "labAutoFreshenFund";
            this.labAutoFreshenFund.Size = new Size(172, 20);
            this.labAutoFreshenFund.TabIndex = 1;
            this.labAutoFreshenFund.Text = "自动刷新资产数据";
            this.labAutoFreshenFund.TextAlign = ContentAlignment.MiddleRight;
            this.labAutoFreshenFund.Visible = false;
            this.labAutoFreshenFund.MouseDown += new MouseEventHandler(this.labAutoFreshenFund_MouseDown);
            // 
            // labCalculationBuyCountYN
            // 
            this.labCalculationBuyCountYN.BackColor = Color.WhiteSmoke;
            this.labCalculationBuyCountYN.BorderStyle = BorderStyle.FixedSingle;
            this.labCalculationBuyCountYN.Dock = DockStyle.Top;
            this.labCalculationBuyCountYN.ForeColor = Color.Black;
            this.labCalculationBuyCountYN.Location = new Point(0, 0);
            this.labCalculationBuyCountYN.Name = "labCalculationBuyCountYN";
            this.labCalculationBuyCountYN.Size = new Size(172, 20);
            this.labCalculationBuyCountYN.TabIndex = 0;
            this.labCalculationBuyCountYN.Text = "是否计算可买数量作为参考";
            this.labCalculationBuyCountYN.TextAlign = ContentAlignment.MiddleRight;
            this.labCalculationBuyCountYN.MouseDown += new MouseEventHandler(this.labCalculationBuyCountYN_MouseDown);
            // 
            // cobInputKey
            // 
            this.cobInputKey.Dock = DockStyle.Top;
            this.cobInputKey.FormattingEnabled = true;
            this.cobInputKey.Location = new Point(0, 40);
            this.cobInputKey.Name = "cobInputKey";
            this.cobInputKey.Size = new Size(200, 20);
            this.cobInputKey.TabIndex = 3;
            this.cobInputKey.Visible = false;
            this.cobInputKey.Enter += new EventHandler(this.cobInputKey_Enter);
            // 
            // cobAutoFreshenFund
            // 
            this.cobAutoFreshenFund.Dock = DockStyle.Top;
            this.cobAutoFreshenFund.FormattingEnabled = true;
            this.cobAutoFreshenFund.Location = new Point(0, 20);
            this.cobAutoFreshenFund.Name = "cobAutoFreshenFund";
            this.cobAutoFreshenFund.Size = new Size(200, 20);
            this.cobAutoFreshenFund.TabIndex = 2;
            this.cobAutoFreshenFund.Visible = false;
            this.cobAutoFreshenFund.Enter += new EventHandler(this.cobAutoFreshenFund_Enter);
            // 
            // cobCalculationBuyCountYN
            // 
            this.cobCalculationBuyCountYN.Dock = DockStyle.Top;
            this.cobCalculationBuyCountYN.FormattingEnabled = true;
            this.cobCalculationBuyCountYN.Location = new Point(0, 0);
            this.cobCalculationBuyCountYN.Name = "cobCalculationBuyCountYN";
            this.cobCalculationBuyCountYN.Size = new Size(200, 20);
            this.cobCalculationBuyCountYN.TabIndex = 1;
            this.cobCalculationBuyCountYN.Enter += new EventHandler(this.cobCalculationBuyCountYN_Enter);
            // 
            // tabPageTrade
            // 
            this.tabPageTrade.Controls.Add(this.splitContainer2);
            this.tabPageTrade.ForeColor = Color.Black;
            this.tabPageTrade.Location = new Point(4, 26);
            this.tabPageTrade.Name = "tabPageTrade";
            this.tabPageTrade.Padding = new Padding(3);
            this.tabPageTrade.Size = new Size(382, 260);
            this.tabPageTrade.TabIndex = 1;
            this.tabPageTrade.Text = "交易设置";
            this.tabPageTrade.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.labSingleCap);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellPrice);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyPrice);
            this.splitContainer2.Panel2.Controls.Add(this.txtSingleCap);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellPrice);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyPrice);
            this.splitContainer2.Size = new Size(376, 254);
            this.splitContainer2.SplitterDistance = 161;
            this.splitContainer2.TabIndex = 0;
            // 
            // labSingleCap
            // 
            this.labSingleCap.BackColor = Color.WhiteSmoke;
            this.labSingleCap.BorderStyle = BorderStyle.FixedSingle;
            this.labSingleCap.Dock = DockStyle.Top;
            this.labSingleCap.ForeColor = Color.Black;
            this.labSingleCap.Location = new Point(0, 80);
            this.labSingleCap.Name = "labSingleCap";
            this.labSingleCap.Size = new Size(161, 20);
            this.labSingleCap.TabIndex = 4;
            this.labSingleCap.Text = "委托数量单笔上限";
            this.labSingleCap.TextAlign = ContentAlignment.MiddleRight;
            this.labSingleCap.MouseDown += new MouseEventHandler(this.labSingleCap_MouseDown);
            // 
            // labDefaultSellCount
            // 
            this.labDefaultSellCount.BackColor = Color.WhiteSmoke;
            this.labDefaultSellCount.BorderStyle = BorderStyle.FixedSingle;
            this.labDefaultSellCount.Dock = DockStyle.Top;
            this.labDefaultSellCount.ForeColor = Color.Black;
            this.labDefaultSellCount.Location = new Point(0, 60);
            this.labDefaultSellCount.Name = "labDefaultSellCount";
            this.labDefaultSellCount.Size = new Size(161, 20);
            this.labDefaultSellCount.TabIndex = 3;
            this.labDefaultSellCount.Text = "默认卖出数量";
            this.labDefaultSellCount.TextAlign = ContentAlignment.MiddleRight;
            this.labDefaultSellCount.MouseDown += new MouseEventHandler(this.labDefaultSellCount_MouseDown);
            // 
            // labDefaultSellPrice
            // 
            this.labDefaultSellPrice.BackColor = Color.WhiteSmoke;
            this.labDefaultSellPrice.BorderStyle = BorderStyle.FixedSingle;
            this.labDefaultSellPrice.Dock = DockStyle.Top;
            this.labDefaultSellPrice.ForeColor = Color.Black;
            this.labDefaultSellPrice.Location = new Point(0, 40);
            this.labDefaultSellPrice.Name = "labDefaultSellPrice";
            this.labDefaultSellPrice.Size = new Size(161, 20);
            this.labDefaultSellPrice.TabIndex = 2;
            this.labDefaultSellPrice.Text = "默认卖出价格";
            this.labDefaultSellPrice.TextAlign = ContentAlignment.MiddleRight;
            this.labDefaultSellPrice.MouseDown += new MouseEventHandler(this.labDefaultSellPrice_MouseDown);
            // 
            // labDefaultBuyCount
            // 
            this.labDefaultBuyCount.BackColor = Color.WhiteSmoke;
            this.labDefaultBuyCount.BorderStyle = BorderStyle.FixedSingle;
            this.labDefaultBuyCount.Dock = DockStyle.Top;
            this.labDefaultBuyCount.ForeColor = Color.Black;
            this.labDefaultBuyCount.Location = new Point(0, 20);
            this.labDefaultBuyCount.Name = "labDefaultBuyCount";
            this.labDefaultBuyCount.Size = new Size(161, 20);
            this.labDefaultBuyCount.TabIndex = 1;
            this.labDefaultBuyCount.Text = "默认买入数量";
            this.labDefaultBuyCount.TextAlign = ContentAlignment.MiddleRight;
            this.labDefaultBuyCount.MouseDown += new MouseEventHandler(this.labDefaultBuyCount_MouseDown);
            // 
            // labDefaultBuyPrice
            // 
            this.labDefaultBuyPrice.BackColor = Color.WhiteSmoke;
            this.labDefaultBuyPrice.BorderStyle = BorderStyle.FixedSingle;
            this.labDefaultBuyPrice.Dock = DockStyle.Top;
            this.labDefaultBuyPrice.ForeColor = Color.Black;
            this.labDefaultBuyPrice.Location = new Point(0, 0);
            this.labDefaultBuyPrice.Name = "labDefaultBuyPrice";
            this.labDefaultBuyPrice.Size = new Size(161, 20);
            this.labDefaultBuyPrice.TabIndex = 0;
            this.labDefaultBuyPrice.Text = "默认买入价格";
            this.labDefaultBuyPrice.TextAlign = ContentAlignment.MiddleRight;
            this.labDefaultBuyPrice.MouseDown += new MouseEventHandler(this.labDefaultBuyPrice_MouseDown);
            // 
            // txtSingleCap
            // 
            this.txtSingleCap.Dock = DockStyle.Top;
            this.txtSingleCap.Location = new Point(0, 80);
            this.txtSingleCap.Name = "txtSingleCap";
            this.txtSingleCap.Size = new Size(211, 21);
            this.txtSingleCap.TabIndex = 4;
            this.txtSingleCap.Enter += new EventHandler(this.txtSingleCap_Enter);
            this.txtSingleCap.MouseDown += new MouseEventHandler(this.txtSingleCap_MouseDown);
            // 
            // cobDefaultSellCount
            // 
            this.cobDefaultSellCount.Dock = DockStyle.Top;
            this.cobDefaultSellCount.FormattingEnabled = true;
            this.cobDefaultSellCount.Location = new Point(0, 60);
            this.cobDefaultSellCount.Name = "cobDefaultSellCount";
            this.cobDefaultSellCount.Size = new Size(211, 20);
            this.cobDefaultSellCount.TabIndex = 3;
            this.cobDefaultSellCount.Enter += new EventHandler(this.cobDefaultSellCount_Enter);
            // 
            // cobDefaultSellPrice
            // 
            this.cobDefaultSellPrice.Dock = DockStyle.Top;
            this.cobDefaultSellPrice.FormattingEnabled = true;
            this.cobDefaultSellPrice.Location = new Point(0, 40);
            this.cobDefaultSellPrice.Name = "cobDefaultSellPrice";
            this.cobDefaultSellPrice.Size = new Size(211, 20);
            this.cobDefaultSellPrice.TabIndex = 2;
            this.cobDefaultSellPrice.Enter += new EventHandler(this.cobDefaultSellPrice_Enter);
            // 
            // cobDefaultBuyCount
            // 
            this.cobDefaultBuyCount.Dock = DockStyle.Top;
            this.cobDefaultBuyCount.FormattingEnabled = true;
            this.cobDefaultBuyCount.Location = new Point(0, 20);
            this.cobDefaultBuyCount.Name = "cobDefaultBuyCount";
            this.cobDefaultBuyCount.Size = new Size(211, 20);
            this.cobDefaultBuyCount.TabIndex = 1;
            this.cobDefaultBuyCount.Enter += new EventHandler(this.cobDefaultBuyCount_Enter);
            // 
            // cobDefaultBuyPrice
            // 
            this.cobDefaultBuyPrice.Dock = DockStyle.Top;
            this.cobDefaultBuyPrice.FormattingEnabled = true;
            this.cobDefaultBuyPrice.Location = new Point(0, 0);
            this.cobDefaultBuyPrice.Name = "cobDefaultBuyPrice";
            this.cobDefaultBuyPrice.Size = new Size(211, 20);
            this.cobDefaultBuyPrice.TabIndex = 0;
            this.cobDefaultBuyPrice.Enter += new EventHandler(this.cobDefaultBuyPrice_Enter);
            // 
            // tabPageVisable
            // 
            this.tabPageVisable.Controls.Add(this.splitContainer3);
            this.tabPageVisable.ForeColor = Color.Black;
            this.tabPageVisable.Location = new Point(4, 26);
            this.tabPageVisable.Name = "tabPageVisable";
            this.tabPageVisable.Padding = new Padding(3);
            this.tabPageVisable.Size = new Size(382, 260);
            this.tabPageVisable.TabIndex = 2;
            this.tabPageVisable.Text = "界面设置";
            this.tabPageVisable.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.labWrongCount);
            this.splitContainer3.Panel1.Controls.Add(this.labNoOperate);
            this.splitContainer3.Panel1.Controls.Add(this.labSelFormAutoRrefren);
            this.splitContainer3.Panel1.Controls.Add(this.labUserTagShow);
            this.splitContainer3.Panel1.Controls.Add(this.labDoubleSwith);
            this.splitContainer3.Panel1.Controls.Add(this.labHeadForm);
            this.splitContainer3.Panel1.Controls.Add(this.labLogDefaultPag);
            this.splitContainer3.Panel2.Controls.Add(this.txtWrongCount);
            this.splitContainer3.Panel2.Controls.Add(this.txtNoOperate);
            this.splitContainer3.Panel2.Controls.Add(this.txtSelFormAutoRrefren);
            this.splitContainer3.Panel2.Controls.Add(this.cobUserTagShow);
            this.splitContainer3.Panel2.Controls.Add(this.cobDoubleSwith);
            this.splitContainer3.Panel2.Controls.Add(this.cobHeadForm);
            this.splitContainer3.Panel2.Controls.Add(this.coblabLogDefaultPag);
            this.splitContainer3.Size = new Size(376, 254);
            this.splitContainer3.SplitterDistance = 188;
            this.splitContainer3.TabIndex = 0;
            // 
            // labWrongCount
            // 
            this.labWrongCount.BackColor = Color.WhiteSmoke;
            this.labWrongCount.BorderStyle = BorderStyle.FixedSingle;
            this.labWrongCount.Dock = DockStyle.Top;
            this.labWrongCount.ForeColor = Color.Black;
            this.labWrongCount.Location = new Point(0, 120);
            this.labWrongCount.Name = "labWrongCount";
            this.labWrongCount.Size = new Size(188, 20);
            this.labWrongCount.TabIndex = 6;
            this.labWrongCount.Text = "解锁密码连续几次错误程序退出";
            this.labWrongCount.TextAlign = ContentAlignment.MiddleRight;
            this.labWrongCount.MouseDown += new MouseEventHandler(this.labWrongCount_MouseDown);
            // 
            // labNoOperate
            // 
            this.labNoOperate.BackColor = Color.WhiteSmoke;
            this.labNoOperate.BorderStyle = BorderStyle.FixedSingle;
            this.labNoOperate.Dock = DockStyle.Top;
            this.labNoOperate.ForeColor = Color.Black;
            this.labNoOperate.Location = new Point(0, 100);
            this.labNoOperate.Name = "labNoOperate";
            this.labNoOperate.Size = new Size(188, 20);
            this.labNoOperate.TabIndex = 5;
            this.labNoOperate.Text = "界面不操作超时时间（分）";
            this.labNoOperate.TextAlign = ContentAlignment.MiddleRight;
            this.labNoOperate.Enter += new EventHandler(this.labNoOperate_Enter);
            this.labNoOperate.MouseDown += new MouseEventHandler(this.labNoOperate_MouseDown);
            // 
            // labSelFormAutoRrefren
            // 
            this.labSelFormAutoRrefren.BackColor = Color.WhiteSmoke;
            this.labSelFormAutoRrefren.BorderStyle = BorderStyle.FixedSingle;
            this.labSelFormAutoRrefren.Dock = DockStyle.Top;
            this.labSelFormAutoRrefren.ForeColor = Color.Black;
            this.labSelFormAutoRrefren.Location = new Point(0, 80);
            this.labSelFormAutoRrefren.Name = "labSelFormAutoRrefren";
            this.labSelFormAutoRrefren.Size = new Size(188, 20);
            this.labSelFormAutoRrefren.TabIndex = 4;
            this.labSelFormAutoRrefren.Text = "查询界面自动刷新时间（秒）";
            this.labSelFormAutoRrefren.TextAlign = ContentAlignment.MiddleRight;
            this.labSelFormAutoRrefren.MouseDown += new MouseEventHandler(this.labSelFormAutoRrefren_MouseDown);
            // 
            // labUserTagShow
            // 
            this.labUserTagShow.BackColor = Color.WhiteSmoke;
            this.labUserTagShow.BorderStyle = BorderStyle.FixedSingle;
            this.labUserTagShow.Dock = DockStyle.Top;
            this.labUserTagShow.ForeColor = Color.Black;
            this.labUserTagShow.Location = new Point(0, 60);
            this.labUserTagShow.Name = "labUserTagShow";
            this.labUserTagShow.Size = new Size(188, 20);
            this.labUserTagShow.TabIndex = 3;
            this.labUserTagShow.Text = "精简模式总是显示用户标签";
            this.labUserTagShow.TextAlign = ContentAlignment.MiddleRight;
            this.labUserTagShow.Visible = false;
            this.labUserTagShow.MouseDown += new MouseEventHandler(this.labUserTagShow_MouseDown);
            // 
            // labDoubleSwith
            // 
            this.labDoubleSwith.BackColor = Color.WhiteSmoke;
            this.labDoubleSwith.BorderStyle = BorderStyle.FixedSingle;
            this.labDoubleSwith.Dock = DockStyle.Top;
            this.labDoubleSwith.ForeColor = Color.Black;
            this.labDoubleSwith.Location = new Point(0, 40);
            this.labDoubleSwith.Name = "labDoubleSwith";
            this.labDoubleSwith.Size = new Size(188, 20);
            this.labDoubleSwith.TabIndex = 2;
            this.labDoubleSwith.Text = "买入双击切换到卖出";
            this.labDoubleSwith.TextAlign = ContentAlignment.MiddleRight;
            this.labDoubleSwith.MouseDown += new MouseEventHandler(this.labDoubleSwith_MouseDown);
            // 
            // labHeadForm
            // 
            this.labHeadForm.BackColor = Color.WhiteSmoke;
            this.labHeadForm.BorderStyle = BorderStyle.FixedSingle;
            this.labHeadForm.Dock = DockStyle.Top;
            this.labHeadForm.ForeColor = Color.Black;
            this.labHeadForm.Location = new Point(0, 20);
            this.labHeadForm.Name = "labHeadForm";
            this.labHeadForm.Size = new Size(188, 20);
            this.labHeadForm.TabIndex = 1;
            this.labHeadForm.Text = "下单窗口总在最前面";
            this.labHeadForm.TextAlign = ContentAlignment.MiddleRight;
            this.labHeadForm.Visible = false;
            this.labHeadForm.MouseDown += new MouseEventHandler(this.labHeadForm_MouseDown);
            // 
            // labLogDefaultPag
            // 
            this.labLogDefaultPag.BackColor = Color.WhiteSmoke;
            this.labLogDefaultPag.BorderStyle = BorderStyle.FixedSingle;
            this.labLogDefaultPag.Dock = DockStyle.Top;
            this.labLogDefaultPag.ForeColor = Color.Black;
            this.labLogDefaultPag.Location = new Point(0, 0);
            this.labLogDefaultPag.Name = "labLogDefaultPag";
            this.labLogDefaultPag.Size = new Size(188, 20);
            this.labLogDefaultPag.TabIndex = 0;
            this.labLogDefaultPag.Text = "登录后默认页面";
            this.labLogDefaultPag.TextAlign = ContentAlignment.MiddleRight;
            this.labLogDefaultPag.MouseDown += new MouseEventHandler(this.labLogDefaultPag_MouseDown);
            // 
            // txtWrongCount
            // 
            this.txtWrongCount.Dock = DockStyle.Top;
            this.txtWrongCount.Location = new Point(0, 122);
            this.txtWrongCount.Name = "txtWrongCount";
            this.txtWrongCount.Size = new Size(184, 21);
            this.txtWrongCount.TabIndex = 6;
            this.txtWrongCount.Enter += new EventHandler(this.txtWrongCount_Enter);
            // 
            // txtNoOperate
            // 
            this.txtNoOperate.Dock = DockStyle.Top;
            this.txtNoOperate.Location = new Point(0, 101);
            this.txtNoOperate.Name = "txtNoOperate";
            this.txtNoOperate.Size = new Size(184, 21);
            this.txtNoOperate.TabIndex = 5;
            this.txtNoOperate.Enter += new EventHandler(this.txtNoOperate_Enter);
            this.txtNoOperate.MouseDown += new MouseEventHandler(this.txtNoOperate_MouseDown);
            // 
            // txtSelFormAutoRrefren
            // 
            this.txtSelFormAutoRrefren.Dock = DockStyle.Top;
            this.txtSelFormAutoRrefren.Location = new Point(0, 80);
            this.txtSelFormAutoRrefren.Name = "txtSelFormAutoRrefren";
            this.txtSelFormAutoRrefren.Size = new Size(184, 21);
            this.txtSelFormAutoRrefren.TabIndex = 4;
            this.txtSelFormAutoRrefren.Enter += new EventHandler(this.txtSelFormAutoRrefren_Enter);
            this.txtSelFormAutoRrefren.MouseDown += new MouseEventHandler(this.txtSelFormAutoRrefren_MouseDown);
            // 
            // cobUserTagShow
            // 
            this.cobUserTagShow.Dock = DockStyle.Top;
            this.cobUserTagShow.FormattingEnabled = true;
            this.cobUserTagShow.Location = new Point(0, 60);
            this.cobUserTagShow.Name = "cobUserTagShow";
            this.cobUserTagShow.Size = new Size(184, 20);
            this.cobUserTagShow.TabIndex = 3;
            this.cobUserTagShow.Visible = false;
            this.cobUserTagShow.Enter += new EventHandler(this.cobUserTagShow_Enter);
            // 
            // cobDoubleSwith
            // 
            this.cobDoubleSwith.Dock = DockStyle.Top;
            this.cobDoubleSwith.FormattingEnabled = true;
            this.cobDoubleSwith.Location = new Point(0, 40);
            this.cobDoubleSwith.Name = "cobDoubleSwith";
            this.cobDoubleSwith.Size = new Size(184, 20);
            this.cobDoubleSwith.TabIndex = 2;
            this.cobDoubleSwith.Enter += new EventHandler(this.cobDoubleSwith_Enter);
            // 
            // cobHeadForm
            // 
            this.cobHeadForm.Dock = DockStyle.Top;
            this.cobHeadForm.FormattingEnabled = true;
            this.cobHeadForm.Location = new Point(0, 20);
            this.cobHeadForm.Name = "cobHeadForm";
            this.cobHeadForm.Size = new Size(184, 20);
            this.cobHeadForm.TabIndex = 1;
            this.cobHeadForm.Visible = false;
            this.cobHeadForm.Enter += new EventHandler(this.cobHeadForm_Enter);
            // 
            // coblabLogDefaultPag
            // 
            this.coblabLogDefaultPag.Dock = DockStyle.Top;
            this.coblabLogDefaultPag.FormattingEnabled = true;
            this.coblabLogDefaultPag.Location = new Point(0, 0);
            this.coblabLogDefaultPag.Name = "coblabLogDefaultPag";
            this.coblabLogDefaultPag.Size = new Size(184, 20);
            this.coblabLogDefaultPag.TabIndex = 0;
            this.coblabLogDefaultPag.Enter += new EventHandler(this.coblabLogDefaultPag_Enter);
            // 
            // tabPageQuick
            // 
            this.tabPageQuick.Controls.Add(this.splitContainer4);
            this.tabPageQuick.ForeColor = Color.Black;
            this.tabPageQuick.Location = new Point(4, 26);
            this.tabPageQuick.Name = "tabPageQuick";
            this.tabPageQuick.Padding = new Padding(3);
            this.tabPageQuick.Size = new Size(382, 260);
            this.tabPageQuick.TabIndex = 3;
            this.tabPageQuick.Text = "快速交易";
            this.tabPageQuick.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Location = new Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.labSetFocus);
            this.splitContainer4.Panel1.Controls.Add(this.labTabClearYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateSucessConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labRevorkeConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labPriceChangeYN);
            this.splitContainer4.Panel1.Controls.Add(this.labTradeReturn);
            this.splitContainer4.Panel1.Controls.Add(this.labPopStay);
            this.splitContainer4.Panel1.Controls.Add(this.labBSFormSet);
            this.splitContainer4.Panel2.Controls.Add(this.cobSetFocus);
            this.splitContainer4.Panel2.Controls.Add(this.cobTabClearYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateSucessConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobRevorkeConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobPriceChangeYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobTradeReturn);
            this.splitContainer4.Panel2.Controls.Add(this.txtPopStay);
            this.splitContainer4.Panel2.Controls.Add(this.cobBSFormSet);
            this.splitContainer4.Size = new Size(376, 254);
            this.splitContainer4.SplitterDistance = 188;
            this.splitContainer4.TabIndex = 0;
            // 
            // labSetFocus
            // 
            this.labSetFocus.BackColor = Color.WhiteSmoke;
            this.labSetFocus.BorderStyle = BorderStyle.FixedSingle;
            this.labSetFocus.Dock = DockStyle.Top;
            this.labSetFocus.ForeColor = Color.Black;
            this.labSetFocus.Location = new Point(0, 160);
            this.labSetFocus.Name = "labSetFocus";
            this.labSetFocus.Size = new Size(188, 20);
            this.labSetFocus.TabIndex = 8;
            this.labSetFocus.Text = "下单后界面设置";
            this.labSetFocus.TextAlign = ContentAlignment.MiddleRight;
            this.labSetFocus.MouseDown += new MouseEventHandler(this.labSetFocus_MouseDown);
            // 
            // labTabClearYN
            // 
            this.labTabClearYN.BackColor = Color.WhiteSmoke;
            this.labTabClearYN.BorderStyle = BorderStyle.FixedSingle;
            this.labTabClearYN.Dock = DockStyle.Top;
            this.labTabClearYN.ForeColor = Color.Black;
            this.labTabClearYN.Location = new Point(0, 140);
            this.labTabClearYN.Name = "labTabClearYN";
            this.labTabClearYN.Size = new Size(188, 20);
            this.labTabClearYN.TabIndex = 7;
            this.labTabClearYN.Text = "切换页面是否清空代码";
            this.labTabClearYN.TextAlign = ContentAlignment.MiddleRight;
            this.labTabClearYN.MouseDown += new MouseEventHandler(this.labTabClearYN_MouseDown);
            // 
            // labDelegateSucessConfirmYN
            // 
            this.labDelegateSucessConfirmYN.BackColor = Color.WhiteSmoke;
            this.labDelegateSucessConfirmYN.BorderStyle = BorderStyle.FixedSingle;
            this.labDelegateSucessConfirmYN.Dock = DockStyle.Top;
            this.labDelegateSucessConfirmYN.ForeColor = Color.Black;
            this.labDelegateSucessConfirmYN.Location = new Point(0, 120);
            this.labDelegateSucessConfirmYN.Name = "labDelegateSucessConfirmYN";
            this.labDelegateSucessConfirmYN.Size = new Size(188, 20);
            this.labDelegateSucessConfirmYN.TabIndex = 6;
            this.labDelegateSucessConfirmYN.Text = "委托成功后是否弹出提示对话框";
            this.labDelegateSucessConfirmYN.TextAlign = ContentAlignment.MiddleRight;
            this.labDelegateSucessConfirmYN.MouseDown += new MouseEventHandler(this.labDelegateSucessConfirmYN_MouseDown);
            // 
            // labDelegateConfirmYN
            // 
            this.labDelegateConfirmYN.BackColor = Color.WhiteSmoke;
            this.labDelegateConfirmYN.BorderStyle = BorderStyle.FixedSingle;
            this.labDelegateConfirmYN.Dock = DockStyle.Top;
            this.labDelegateConfirmYN.ForeColor = Color.Black;
            this.labDelegateConfirmYN.Location = new Point(0, 100);
            this.labDelegateConfirmYN.Name = "labDelegateConfirmYN";
            this.labDelegateConfirmYN.Size = new Size(188, 20);
            this.labDelegateConfirmYN.TabIndex = 5;
            this.labDelegateConfirmYN.Text = "委托前是否需要确认";
            this.labDelegateConfirmYN.TextAlign = ContentAlignment.MiddleRight;
            this.labDelegateConfirmYN.MouseDown += new MouseEventHandler(this.labDelegateConfirmYN_MouseDown);
            // 
            // labRevorkeConfirmYN
            // 
            this.labRevorkeConfirmYN.BackColor = Color.WhiteSmoke;
            this.labRevorkeConfirmYN.BorderStyle = BorderStyle.FixedSingle;
            this.labRevorkeConfirmYN.Dock = DockStyle.Top;
            this.labRevorkeConfirmYN.ForeColor = Color.Black;
            this.labRevorkeConfirmYN.Location = new Point(0, 80);
            this.labRevorkeConfirmYN.Name = "labRevorkeConfirmYN";
            this.labRevorkeConfirmYN.Size = new Size(188, 20);
            this.labRevorkeConfirmYN.TabIndex = 4;
            this.labRevorkeConfirmYN.Text = "撤单前是否需要确认";
            this.labRevorkeConfirmYN.TextAlign = ContentAlignment.MiddleRight;
            this.labRevorkeConfirmYN.MouseDown += new MouseEventHandler(this.labRevorkeConfirmYN_MouseDown);
            // 
            // labPriceChangeYN
            // 
            this.labPriceChangeYN.BackColor = Color.WhiteSmoke;
            this.labPriceChangeYN.BorderStyle = BorderStyle.FixedSingle;
            this.labPriceChangeYN.Dock = DockStyle.Top;
            this.labPriceChangeYN.ForeColor = Color.Black;
            this.labPriceChangeYN.Location = new Point(0, 60);
            this.labPriceChangeYN.Name = "labPriceChangeYN";
            this.labPriceChangeYN.Size = new Size(188, 20);
            this.labPriceChangeYN.TabIndex = 3;
            this.labPriceChangeYN.Text = "委托价格是否跟随买卖盘变化";
            this.labPriceChangeYN.TextAlign = ContentAlignment.MiddleRight;
            this.labPriceChangeYN.Visible = false;
            this.labPriceChangeYN.MouseDown += new MouseEventHandler(this.labPriceChangeYN_MouseDown);
            // 
            // labTradeReturn
            // 
            this.labTradeReturn.BackColor = Color.WhiteSmoke;
            this.labTradeReturn.BorderStyle = BorderStyle.FixedSingle;
            this.labTradeReturn.Dock = DockStyle.Top;
            this.labTradeReturn.ForeColor = Color.Black;
            this.labTradeReturn.Location = new Point(0, 40);
            this.labTradeReturn.Name = "labTradeReturn";
            this.labTradeReturn.Size = new Size(188, 20);
            this.labTradeReturn.TabIndex = 2;
            this.labTradeReturn.Text = "是否弹出成交回报提示窗口";
            this.labTradeReturn.TextAlign = ContentAlignment.MiddleRight;
            this.labTradeReturn.MouseDown += new MouseEventHandler(this.labTradeReturn_MouseDown);
            // 
            // labPopStay
            // 
            this.labPopStay.BackColor = Color.WhiteSmoke;
            this.labPopStay.BorderStyle = BorderStyle.FixedSingle;
            this.labPopStay.Dock = DockStyle.Top;
            this.labPopStay.ForeColor = Color.Black;
            this.labPopStay.Location = new Point(0, 20);
            this.labPopStay.Name = "labPopStay";
            this.labPopStay.Size = new Size(188, 20);
            this.labPopStay.TabIndex = 1;
            this.labPopStay.Text = "自动弹出窗口停留时间（秒）";
            this.labPopStay.TextAlign = ContentAlignment.MiddleRight;
            this.labPopStay.MouseDown += new MouseEventHandler(this.labPopStay_MouseDown);
            // 
            // labBSFormSet
            // 
            this.labBSFormSet.BackColor = Color.WhiteSmoke;
            this.labBSFormSet.BorderStyle = BorderStyle.FixedSingle;
            this.labBSFormSet.Dock = DockStyle.Top;
            this.labBSFormSet.ForeColor = Color.Black;
            this.labBSFormSet.Location = new Point(0, 0);
            this.labBSFormSet.Name = "labBSFormSet";
            this.labBSFormSet.Size = new Size(188, 20);
            this.labBSFormSet.TabIndex = 0;
            this.labBSFormSet.Text = "买卖后界面设置";
            this.labBSFormSet.TextAlign = ContentAlignment.MiddleRight;
            this.labBSFormSet.MouseDown += new MouseEventHandler(this.labBSFormSet_MouseDown);
            // 
            // cobSetFocus
            // 
            this.cobSetFocus.Dock = DockStyle.Top;
            this.cobSetFocus.FormattingEnabled = true;
            this.cobSetFocus.Location = new Point(0, 161);
            this.cobSetFocus.Name = "cobSetFocus";
            this.cobSetFocus.Size = new Size(184, 20);
            this.cobSetFocus.TabIndex = 8;
            this.cobSetFocus.Enter += new EventHandler(this.cobSetFocus_Enter);
            // 
            // cobTabClearYN
            // 
            this.cobTabClearYN.Dock = DockStyle.Top;
            this.cobTabClearYN.FormattingEnabled = true;
            this.cobTabClearYN.Location = new Point(0, 141);
            this.cobTabClearYN.Name = "cobTabClearYN";
            this.cobTabClearYN.Size = new Size(184, 20);
            this.cobTabClearYN.TabIndex = 7;
            this.cobTabClearYN.Enter += new EventHandler(this.cobTabClearYN_Enter);
            // 
            // cobDelegateSucessConfirmYN
            // 
            this.cobDelegateSucessConfirmYN.Dock = DockStyle.Top;
            this.cobDelegateSucessConfirmYN.FormattingEnabled = true;
            this.cobDelegateSucessConfirmYN.Location = new Point(0, 121);
            this.cobDelegateSucessConfirmYN.Name = "cobDelegateSucessConfirmYN";
            this.cobDelegateSucessConfirmYN.Size = new Size(184, 20);
            this.cobDelegateSucessConfirmYN.TabIndex = 6;
            this.cobDelegateSucessConfirmYN.Enter += new EventHandler(this.cobDelegateSucessConfirmYN_Enter);
            // 
            // cobDelegateConfirmYN
            // 
            this.cobDelegateConfirmYN.Dock = DockStyle.Top;
            this.cobDelegateConfirmYN.FormattingEnabled = true;
            this.cobDelegateConfirmYN.Location = new Point(0, 101);
            this.cobDelegateConfirmYN.Name = "cobDelegateConfirmYN";
            this.cobDelegateConfirmYN.Size = new Size(184, 20);
            this.cobDelegateConfirmYN.TabIndex = 5;
            this.cobDelegateConfirmYN.Enter += new EventHandler(this.cobDelegateConfirmYN_Enter);
            // 
            // cobRevorkeConfirmYN
            // 
            this.cobRevorkeConfirmYN.Dock = DockStyle.Top;
            this.cobRevorkeConfirmYN.FormattingEnabled = true;
            this.cobRevorkeConfirmYN.Location = new Point(0, 81);
            this.cobRevorkeConfirmYN.Name = "cobRevorkeConfirmYN";
            this.cobRevorkeConfirmYN.Size = new Size(184, 20);
            this.cobRevorkeConfirmYN.TabIndex = 4;
            this.cobRevorkeConfirmYN.Enter += new EventHandler(this.cobRevorkeConfirmYN_Enter);
            // 
            // cobPriceChangeYN
            // 
            this.cobPriceChangeYN.Dock = DockStyle.Top;
            this.cobPriceChangeYN.FormattingEnabled = true;
            this.cobPriceChangeYN.Location = new Point(0, 61);
            this.cobPriceChangeYN.Name = "cobPriceChangeYN";
            this.cobPriceChangeYN.Size = new Size(184, 20);
            this.cobPriceChangeYN.TabIndex = 3;
            this.cobPriceChangeYN.Visible = false;
            this.cobPriceChangeYN.Enter += new EventHandler(this.cobPriceChangeYN_Enter);
            // 
            // cobTradeReturn
            // 
            this.cobTradeReturn.Dock = DockStyle.Top;
            this.cobTradeReturn.FormattingEnabled = true;
            this.cobTradeReturn.Location = new Point(0, 41);
            this.cobTradeReturn.Name = "cobTradeReturn";
            this.cobTradeReturn.Size = new Size(184, 20);
            this.cobTradeReturn.TabIndex = 2;
            this.cobTradeReturn.Enter += new EventHandler(this.cobTradeReturn_Enter);
            // 
            // txtPopStay
            // 
            this.txtPopStay.Dock = DockStyle.Top;
            this.txtPopStay.Location = new Point(0, 20);
            this.txtPopStay.Name = "txtPopStay";
            this.txtPopStay.Size = new Size(184, 21);
            this.txtPopStay.TabIndex = 1;
            this.txtPopStay.Enter += new EventHandler(this.txtPopStay_Enter);
            this.txtPopStay.MouseDown += new MouseEventHandler(this.txtPopStay_MouseDown);
            // 
            // cobBSFormSet
            // 
            this.cobBSFormSet.Dock = DockStyle.Top;
            this.cobBSFormSet.FormattingEnabled = true;
            this.cobBSFormSet.Location = new Point(0, 0);
            this.cobBSFormSet.Name = "cobBSFormSet";
            this.cobBSFormSet.Size = new Size(184, 20);
            this.cobBSFormSet.TabIndex = 0;
            this.cobBSFormSet.Enter += new EventHandler(this.cobBSFormSet_Enter);
            // 
            // lbSysLanguage
            // 
            this.lbSysLanguage.BackColor = Color.WhiteSmoke;
            this.lbSysLanguage.BorderStyle = BorderStyle.FixedSingle;
            this.lbSysLanguage.Dock = DockStyle.Top;
            this.lbSysLanguage.ForeColor = Color.Black;
            this.lbSysLanguage.Location = new Point(0, 60);
            this.lbSysLanguage.Name = "lbSysLanguage";
            this.lbSysLanguage.Size = new Size(172, 20);
            this.lbSysLanguage.TabIndex = 3;
            this.lbSysLanguage.Text = "系统语言";
            this.lbSysLanguage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cobSysLanguage
            // 
            this.cobSysLanguage.Dock = DockStyle.Top;
            this.cobSysLanguage.FormattingEnabled = true;
            this.cobSysLanguage.Location = new Point(0, 60);
            this.cobSysLanguage.Name = "cobSysLanguage";
            this.cobSysLanguage.Size = new Size(200, 20);
            this.cobSysLanguage.TabIndex = 4;
            // 
            // SystemSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEx2);
            this.Name = "SystemSet";
            this.Size = new Size(390, 290);
            this.Load += new EventHandler(this.SystemSet_Load);
            this.tabControlEx2.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPageTrade.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tabPageVisable.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.tabPageQuick.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
