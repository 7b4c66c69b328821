/*
 * Builds a trading input control with a buy panel and a sell panel. Each panel has commodity code
 * and name pickers, price and quantity boxes with lock buttons, and five quote rows; a fund
 * summary sits alongside. Construction runs the designer setup, then InitializeText, then builds a
 * free-standing ListBox used as a pick list and converts the fixed captions through
 * Global.ToTraditionalChinese. Clicking an item in that list copies its text into whichever combo
 * box currentComboBox holds and hides the list; arrow keys only move the list's selection. The
 * buy-panel helpers shift a fixed set of controls by 24 pixels and relabel that panel with buy or
 * sell wording from the resource manager.
 */
using System;
using ToolsLibrary.util;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 交易信息框体
    /// </summary>
    public partial class OrderInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Win32 import that synthesizes a keystroke from a virtual-key code, a scan code, flags
        /// such as key-up, and an extra-info value.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        /// <summary>
        /// Native import bound to the SendData entry point of SendMessage.dll; it takes two strings
        /// and two window handles.
        /// </summary>
        [DllImport("SendMessage.dll", EntryPoint = "SendData")]
        private static extern void SendData(string id, string market, IntPtr Handle, IntPtr hqHandle);
        /// <summary>
        /// 交易状态时间注入委托
        /// </summary>
        public OrderInfo.SetStatusStrip setStatusStrip;
        /// <summary>
        /// Callback slots typed by this class's own nested delegates, held privately and invoked
        /// through whatever code assigns them.
        /// </summary>
        private OrderInfo.SetOrderInfo SetOrderInfos;
        private OrderInfo.SetFundInfo SetFundsInfo;
        /// <summary>
        /// Pick list created in the constructor rather than by the designer, so its Click and
        /// KeyDown handlers are wired there too.
        /// </summary>
        private System.Windows.Forms.ListBox lbmain;
        /// <summary>
        /// Target of lbmain_Click: the chosen item's text is written into this combo box, so it
        /// must be assigned before lbmain can be clicked.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx currentComboBox;
        private OrderInfo.StringObjCallback fillGNText;
        /// <summary>
        /// 价格/数量联动周期
        /// </summary>
        public OrderInfo.LinkageCallBack linkageCallBack;//价格/数量联动周期
        /// <summary>
        /// These flags all start true, so the first pass through any code that tests them takes the
        /// "refresh", "first logon" or "move up" path.
        /// </summary>
        private bool isRefreshFlag = true;
        private bool isFirstLogon = true;
        private bool isNeedMoveUp = true;
        private short State = 0;
        /// <summary>
        /// State and B_SType start at zero and CustomNum starts true; their meaning is set by the
        /// code that reads them.
        /// </summary>
        private bool CustomNum = true;
        private short B_SType = 0;
        /// <summary>
        /// Per-panel maxima: the L fields pair with the left (buy) panel and the R fields with the
        /// right (sell) panel, matching the L/R suffixes of the colour and text helpers.
        /// </summary>
        private int maxNumberL = 0;
        private int maxNumberR = 0;
        bool isPanelBBorder = false;
        bool isPanelSBorder = false;
        /// <summary>
        /// Both instances come from GetInstance when this control is constructed, rather than being
        /// created here.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        private IniData iniData = IniData.GetInstance();
        private AppointTradeInfo appointTradeInfo = new AppointTradeInfo();
        /// <summary>
        /// The leading space is part of the stored value.
        /// </summary>
        private string hk = " HK$";
        #region 修改与添加
        /// <summary>
        /// Two separate menu-item lists, the S one alongside the sell-side controls that carry the
        /// same suffix.
        /// </summary>
        private List<ToolStripMenuItem> ListItemS = new List<ToolStripMenuItem>();
        private List<ToolStripMenuItem> ListItem = new List<ToolStripMenuItem>();
        private System.Windows.Forms.Label labComOrderB;
        private ButtonTemp BtnReset;
        public ButtonTemp BtnB;
        private System.Windows.Forms.TableLayoutPanel TlpOrderData;
        private System.Windows.Forms.Panel panelDataS;
        private System.Windows.Forms.Label lbOneS;
        private System.Windows.Forms.Label lbTwoS;
        private System.Windows.Forms.Label lbThreeS;
        private System.Windows.Forms.Label lbFourS;
        private System.Windows.Forms.Label lbFiveS;
        private Label labMaxNum;
        private Label labNumB;
        private Label labPriceB;
        private Label labComNameB;
        private Label labComCodeB;
        private Panel panelB;
        private NumericUpDownEx NudNumB;
        private NumericUpDownEx NudPriceB;
        private ComboBoxEx cobComCodeB;
        private Panel panelBDataB;
        private Label lbFiveB;
        private Label lbFourB;
        private Label lbThreeB;
        private Label lbTwoB;
        private Label lbOneB;
        private Panel panelIncrease;
        private Label lbNewest;
        private Panel panelUpAndDown;
        private Label lbUpStop;
        private Label labOneNumS;
        private Label labTwoNumS;
        private Label labThreeNumS;
        private Label labFourNumS;
        private Label labFiveNumS;
        private Label labOnePriceS;
        private Label labTwoPriceS;
        private Label labThreePriceS;
        private Label labFourPriceS;
        private Label labFivePriceS;
        private Label labFiveNumB;
        private Label labFourNumB;
        private Label labThreeNumB;
        private Label labTwoNumB;
        private Label labOneNumB;
        private Label labFivePriceB;
        private Label labFourPriceB;
        private Label labThreePriceB;
        private Label labTwoPriceB;
        private Label labOnePriceB;
        private Label labGrowDegree;
        private Label lbIncrease;
        private Label labNewest;
        private Label labDownStop;
        private Label lbDownStop;
        private Panel panelS;
        private ComboBoxEx CobComCodeS;
        private Label labComOrderS;
        private NumericUpDownEx NudNumS;
        private NumericUpDownEx NudPriceS;
        private Label labComCodeS;
        private Label labComNameS;
        private ButtonTemp BtnS;
        private ButtonTemp BtnResetS;
        private Label labPriceS;
        private Label labNumS;
        private Label labMaxNumS;
        private RadioButton radPrePayS;
        private RadioButton radPrePayB;
        private ButtonTemp BtnLockPriceB;
        private ButtonTemp BtnLockNumB;
        private ButtonTemp BtnLockNumS;
        private ButtonTemp BtnLockPriceS;
        private ContextMenuStrip contextMenuStripLock;
        private ToolStripMenuItem TsmNotLock;
        private ToolStripMenuItem TsmOne;
        private ToolStripMenuItem TsmTwo;
        private ToolStripMenuItem TsmThree;
        private ToolStripMenuItem TsmFour;
        private ToolStripMenuItem TsmFive;
        private ToolStripMenuItem TsmUpStop;
        private ContextMenuStrip contextMenuStripNum;
        private ToolStripMenuItem TsmNumNotLock;
        private ToolStripMenuItem TsmNumFull;
        private ToolStripMenuItem TsmNumHalf;
        private ToolStripMenuItem TsmNumThird;
        private ToolStripMenuItem TsmNumQuarter;
        private ToolStripMenuItem TsmNumFifth;
        private ToolStripMenuItem TsmNumSixth;
        private ToolStripMenuItem TsmNumDefine;
        private Label labGrowStop;
        private NumericUpDown NudAssignPrice;
        private Label lbAssignPrice;
        private NumericUpDown NudAssignPriceS;
        private Label lbAssignPriceS;
        private GroupBox gbTimeFlag;
        private RadioButton rbHistoryS;
        private RadioButton rbTodayS;
        private GroupBox gbTimeFlagR;
        private RadioButton rbHistorySR;
        private RadioButton rbTodaySR;
        private ContextMenuStrip contextMenuStripLockS;
        private ToolStripMenuItem TsmNotLockS;
        private ToolStripMenuItem TsmOneS;
        private ToolStripMenuItem TsmTwoS;
        private ToolStripMenuItem TsmThreeS;
        private ToolStripMenuItem TsmFourS;
        private ToolStripMenuItem TsmFiveS;
        private ToolStripMenuItem TsmUpStopS;
        private ContextMenuStrip contextMenuStripNumS;
        private ToolStripMenuItem TsmNumNotLockS;
        private ToolStripMenuItem TsmNumFullS;
        private ToolStripMenuItem TsmNumHalfS;
        private ToolStripMenuItem TsmNumThirdS;
        private ToolStripMenuItem TsmNumQuarterS;
        private ToolStripMenuItem TsmNumFifthS;
        private ToolStripMenuItem TsmNumSixthS;
        private ToolStripMenuItem TsmNumDefineS;
        /// <summary>
        /// 行情刷新控制定时器
        /// </summary>
        public System.Windows.Forms.Timer timerRefreshHQ;
        /// <summary>
        /// Last-query times for the right and left panels; both start at zero.
        /// </summary>
        private long querytimeR = 0L;
        private long querytimeL = 0L;
        /// <summary>
        /// Read from Global.HTConfig while the control is being constructed and multiplied by 1000,
        /// so a configured "3" becomes 3000. The configuration must therefore be loaded before any
        /// OrderInfo is created.
        /// </summary>
        private double timerRefresh = Tools.StrToDouble(Global.HTConfig["HqRefreshTime"].ToString()) * 1000;
        /// <summary>
        /// Scaled the same way as timerRefresh: a configured "10" becomes 10000.
        /// </summary>
        private double MinFundRefreshTime = Tools.StrToDouble(Global.HTConfig["MinFundRefreshTime"].ToString()) * 1000;
        /// <summary>
        /// Both counters start at 5000, independent of the configured intervals above.
        /// </summary>
        private int fundRefreshCount = 5000;
        private int timerRefreshCount = 5000;
        /// <summary>
        /// Starts empty, so the first commodity code compared against it always differs.
        /// </summary>
        private string currentCobComCode = string.Empty;//当前商品代码
        private bool refreshGNFlag = true;
        /// <summary>
        /// 是否连上行情
        /// </summary>
        private bool ConnectHQ = true;   
        #endregion
        private System.Windows.Forms.Panel panel2;
        private Label labFourRatioS;
        private Label labFiveRatioS;
        private Label labThreeRatioS;
        private Label labOneRatioS;
        private Label labTwoRatioS;
        private Panel panel6;
        private Label labFiveRatioB;
        private Label labFourRatioB;
        private Label labThreeRatioB;
        private Label labOneRatioB;
        private Label labTwoRatioB;
        private ButtonTemp BtnRefresh;
        private Label lbEnableUseFund;
        private Label lbEnableFund;
        private Label lbHoldFund;
        private Label lbEnableUseFunds;
        private Label lbEnableFunds;
        private Label lbHoldFunds;
        private Panel panelFundInfo;
        private Label lbSumFunds;
        private Label lbSumFund;
        private ComboBoxEx cobComNameB;
        private ComboBoxEx cobComNameS;
        private CheckBox checkBox_Anon;
        private CheckBox checkBox_Anon1;
        private RadioButton radSale1_5;
        private RadioButton radSale1_4;
        private RadioButton radSale1_3;
        private RadioButton radSale1_2;
        private Panel panelLSale;
        private Panel panelLBuy;
        private RadioButton radBuy1_5;
        private RadioButton radBuy1_2;
        private RadioButton radBuy1_4;
        private RadioButton radBuy1_3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        public OrderInfo()
        {
            // InitializeComponent must come first because it creates the controls that the
            // following lines assign text to; any of these would be null before it.
            this.InitializeComponent();
            // InitializeText runs before the Traditional Chinese assignments below, so for the
            // same controls the assignments below take effect.
            this.InitializeText();
            // This list is created and has its events wired, but it is not added to any Controls
            // collection in this constructor.
            this.lbmain = new System.Windows.Forms.ListBox();
            this.lbmain.Click += new EventHandler(lbmain_Click);
            this.lbmain.KeyDown += new KeyEventHandler(lbmain_KeyDown);
            // Each caption is passed through Global.ToTraditionalChinese, so the simplified source
            // strings are converted before they are displayed.
            labComOrderB.Text = Global.ToTraditionalChinese("买入商品");
            lbOneS.Text = Global.ToTraditionalChinese("卖一");
            lbTwoS.Text = Global.ToTraditionalChinese("卖二");
            lbThreeS.Text = Global.ToTraditionalChinese("卖三");
            lbFourS.Text = Global.ToTraditionalChinese("卖四");
            lbFiveS.Text = Global.ToTraditionalChinese("卖五");
            lbFiveB.Text = Global.ToTraditionalChinese("买五");
            lbFourB.Text = Global.ToTraditionalChinese("买四");
            lbThreeB.Text = Global.ToTraditionalChinese("买三");
            lbTwoB.Text = Global.ToTraditionalChinese("买二");
            lbOneB.Text = Global.ToTraditionalChinese("买一");
            lbIncrease.Text = Global.ToTraditionalChinese("现量");
            lbNewest.Text = Global.ToTraditionalChinese("最新");
            lbDownStop.Text = Global.ToTraditionalChinese("跌停");
            lbUpStop.Text = Global.ToTraditionalChinese("涨停");
            labMaxNum.Text = Global.ToTraditionalChinese("可买数量");
            labNumB.Text = Global.ToTraditionalChinese("买入数量");
            labPriceB.Text = Global.ToTraditionalChinese("买入价格");
            labComNameB.Text = Global.ToTraditionalChinese("商品名称");
            labComCodeB.Text = Global.ToTraditionalChinese("商品代码");
            checkBox_Anon.Text = Global.ToTraditionalChinese("我要匿名");
            BtnB.Text = Global.ToTraditionalChinese("买入");
            BtnReset.Text = Global.ToTraditionalChinese("重填");
            lbAssignPrice.Text = Global.ToTraditionalChinese("指定价格");
            // Only the buy-side price lock button gets this explicit font; the other lock buttons
            // keep their existing font.
            BtnLockPriceB.Font = new System.Drawing.Font("宋体", 8.255F); 
            radPrePayS.Text = Global.ToTraditionalChinese("预埋卖出");
            radPrePayB.Text = Global.ToTraditionalChinese("预埋买入");
            rbHistoryS.Text = Global.ToTraditionalChinese("隔日卖出");
            rbTodayS.Text = Global.ToTraditionalChinese("当日卖出");
            checkBox_Anon1.Text = Global.ToTraditionalChinese("我要匿名");
            BtnS.Text = Global.ToTraditionalChinese("卖出");
            BtnResetS.Text = Global.ToTraditionalChinese("重填");
            labComOrderS.Text = Global.ToTraditionalChinese("卖出商品");
            labComCodeS.Text = Global.ToTraditionalChinese("商品代码");
            labComNameS.Text = Global.ToTraditionalChinese("商品名称");
            labPriceS.Text = Global.ToTraditionalChinese("卖出价格");
            labNumS.Text = Global.ToTraditionalChinese("卖出数量");
            labMaxNumS.Text = Global.ToTraditionalChinese("可卖数量");
            rbHistorySR.Text = Global.ToTraditionalChinese("隔日卖出");
            rbTodaySR.Text = Global.ToTraditionalChinese("当日卖出");
            lbAssignPriceS.Text = Global.ToTraditionalChinese("指定价格");

            // The buy-side price-lock menu items are labelled with the sell-level captions (卖一 to
            // 卖五), the same as the sell-side items below.
            TsmNotLock.Text = Global.ToTraditionalChinese("不锁定");
            TsmOne.Text = Global.ToTraditionalChinese("锁定卖一价");
            TsmTwo.Text = Global.ToTraditionalChinese("锁定卖二价");
            TsmThree.Text = Global.ToTraditionalChinese("锁定卖三价");
            TsmFour.Text = Global.ToTraditionalChinese("锁定卖四价");
            TsmFive.Text = Global.ToTraditionalChinese("锁定卖五价");
            TsmUpStop.Text = Global.ToTraditionalChinese("锁定涨停价");

            // Only the not-locked, full-position and custom quantity items are relabelled here;
            // the half, third, quarter, fifth and sixth items are left as they are.
            TsmNumNotLock.Text = Global.ToTraditionalChinese("不锁定");
            TsmNumFull.Text = Global.ToTraditionalChinese("全仓");
            TsmNumDefine.Text = Global.ToTraditionalChinese("自定义");

            TsmNotLockS.Text = Global.ToTraditionalChinese("不锁定");
            TsmOneS.Text = Global.ToTraditionalChinese("锁定卖一价");
            TsmTwoS.Text = Global.ToTraditionalChinese("锁定卖二价");
            TsmThreeS.Text = Global.ToTraditionalChinese("锁定卖三价");
            TsmFourS.Text = Global.ToTraditionalChinese("锁定卖四价");
            TsmFiveS.Text = Global.ToTraditionalChinese("锁定卖五价");
            TsmUpStopS.Text = Global.ToTraditionalChinese("锁定涨停价");

            TsmNumNotLockS.Text = Global.ToTraditionalChinese("不锁定");
            TsmNumFullS.Text = Global.ToTraditionalChinese("全仓");
            TsmNumDefineS.Text = Global.ToTraditionalChinese("自定义");

            // Fund summary captions are converted in the same way as the trading captions.
            lbEnableUseFund.Text = Global.ToTraditionalChinese("可用资金");
            lbEnableFund.Text = Global.ToTraditionalChinese("可取资金");
            lbHoldFund.Text = Global.ToTraditionalChinese("持有市值");
            BtnRefresh.Text = Global.ToTraditionalChinese("刷新");
            lbSumFund.Text = Global.ToTraditionalChinese("总 资 产");
        }  

        #region 修改与添加事件
        /// <summary>
        /// 鼠标点击时文本框内容发生改变
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void lbmain_Click(object sender, EventArgs e)
        {
            // The handler is wired only to lbmain, so the cast yields lbmain and the same list is
            // reached through both names.
            System.Windows.Forms.ListBox lstbox = sender as System.Windows.Forms.ListBox;
            // With nothing selected the click is ignored and the list stays visible.
            if (lbmain.SelectedItems.Count == 0)
            {
                return;
            }
            else
            {
                string name = lbmain.SelectedItem.ToString();
                // Setting Text on a ListBox selects the item whose text matches, which keeps the
                // selection on the clicked name.
                lstbox.Text = name;
                // FindStringExact returns the item's index or -1; because the name came from the
                // list itself, a match is normally found.
                int i = lstbox.FindStringExact(name);

                if (i != -1)
                {
                    // Focus moves to the combo box before its Text changes, so the combo box
                    // already has focus when it reacts to the new text.
                    currentComboBox.Focus();
                    currentComboBox.Text = name;
                }
                // The list is hidden even when no exact match was found.
                lbmain.Visible = false;
            }
        }

        /// <summary>
        /// 键盘按键控制listbox的Text
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void lbmain_KeyDown(object sender, KeyEventArgs e)
        {
            // Up, Left and PageUp each move the selection one row only; PageUp does not jump a
            // page.
            if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Left || e.KeyCode == System.Windows.Forms.Keys.PageUp)           //上键或左键
            {
                // At index 0 nothing changes. At -1 (no selection) this branch also does nothing,
                // so Up cannot start a selection.
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }

            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Right || e.KeyCode == System.Windows.Forms.Keys.PageDown)      //下鍵或右键
            {
                // Example with 3 items: from index 2, 2 < 2 is false and the selection stays. From
                // -1 the test passes and the selection becomes 0, so Down can start a selection.
                if (lbmain.SelectedIndex < (lbmain.Items.Count - 1))
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// 查看自选时控件上移
        /// </summary>
        private void ControlMoveUp()
        {
            #region Panel_Buy
            // Each call moves these buy-panel controls 24 pixels relative to where they are now,
            // so repeated calls add up: two calls raise a control at Y 60 to Y 12. Keeping the
            // layout intact requires pairing every call with ControlMoveDown.
            this.labComCodeB.Location = new Point(this.labComCodeB.Location.X, this.labComCodeB.Location.Y - 24);
            this.cobComCodeB.Location = new Point(this.cobComCodeB.Location.X, this.cobComCodeB.Location.Y - 24);
            this.labComNameB.Location = new Point(this.labComNameB.Location.X, this.labComNameB.Location.Y - 24);

            this.labPriceB.Location = new Point(this.labPriceB.Location.X, this.labPriceB.Location.Y - 24);
            this.NudPriceB.Location = new Point(this.NudPriceB.Location.X, this.NudPriceB.Location.Y - 24);
            this.BtnLockPriceB.Location = new Point(this.BtnLockPriceB.Location.X, this.BtnLockPriceB.Location.Y - 24);

            // labComOrderB, radPrePayB and checkBox_Anon are not in this list, so they stay where
            // they are while the rest of the panel moves.
            this.labMaxNum.Location = new Point(this.labMaxNum.Location.X, this.labMaxNum.Location.Y - 24);

            this.cobComNameB.Location = new Point(this.cobComNameB.Location.X, this.cobComNameB.Location.Y - 24);
            this.labNumB.Location = new Point(this.labNumB.Location.X, this.labNumB.Location.Y - 24);
            this.NudNumB.Location = new Point(this.NudNumB.Location.X, this.NudNumB.Location.Y - 24);
            this.BtnLockNumB.Location = new Point(this.BtnLockNumB.Location.X, this.BtnLockNumB.Location.Y - 24);

            this.BtnReset.Location = new Point(this.BtnReset.Location.X, this.BtnReset.Location.Y - 24);
            this.BtnB.Location = new Point(this.BtnB.Location.X, this.BtnB.Location.Y - 24);

            this.lbAssignPrice.Location = new Point(this.lbAssignPrice.Location.X, this.lbAssignPrice.Location.Y - 24);
            this.NudAssignPrice.Location = new Point(this.NudAssignPrice.Location.X, this.NudAssignPrice.Location.Y - 24);
            // The group box is moved as a single unit, so its child radio buttons move with it.
            this.gbTimeFlag.Location = new Point(this.gbTimeFlag.Location.X, this.gbTimeFlag.Location.Y - 24);
            #endregion
        }

        /// <summary>
        /// 查看自选时控件下移
        /// </summary>
        private void ControlMoveDown()
        {
            #region Panel_Buy
            // Exact inverse of ControlMoveUp over the same controls: after one up and one down
            // call, a control at Y 60 is back at Y 60.
            this.labComCodeB.Location = new Point(this.labComCodeB.Location.X, this.labComCodeB.Location.Y + 24);
            this.cobComCodeB.Location = new Point(this.cobComCodeB.Location.X, this.cobComCodeB.Location.Y + 24);
            this.labComNameB.Location = new Point(this.labComNameB.Location.X, this.labComNameB.Location.Y + 24);

            this.labPriceB.Location = new Point(this.labPriceB.Location.X, this.labPriceB.Location.Y + 24);
            this.NudPriceB.Location = new Point(this.NudPriceB.Location.X, this.NudPriceB.Location.Y + 24);
            this.BtnLockPriceB.Location = new Point(this.BtnLockPriceB.Location.X, this.BtnLockPriceB.Location.Y + 24);

            this.labMaxNum.Location = new Point(this.labMaxNum.Location.X, this.labMaxNum.Location.Y + 24);

            this.cobComNameB.Location = new Point(this.cobComNameB.Location.X, this.cobComNameB.Location.Y + 24);
            this.labNumB.Location = new Point(this.labNumB.Location.X, this.labNumB.Location.Y + 24);
            this.NudNumB.Location = new Point(this.NudNumB.Location.X, this.NudNumB.Location.Y + 24);
            this.BtnLockNumB.Location = new Point(this.BtnLockNumB.Location.X, this.BtnLockNumB.Location.Y + 24);

            this.BtnReset.Location = new Point(this.BtnReset.Location.X, this.BtnReset.Location.Y + 24);
            this.BtnB.Location = new Point(this.BtnB.Location.X, this.BtnB.Location.Y + 24);

            this.lbAssignPrice.Location = new Point(this.lbAssignPrice.Location.X, this.lbAssignPrice.Location.Y + 24);
            this.NudAssignPrice.Location = new Point(this.NudAssignPrice.Location.X, this.NudAssignPrice.Location.Y + 24);
            this.gbTimeFlag.Location = new Point(this.gbTimeFlag.Location.X, this.gbTimeFlag.Location.Y + 24);
            #endregion
        }
        /// <summary>
        /// 买控制控件字体颜色
        /// </summary>
        private void SetControlColorL(Color color)
        {
            // Only the seven buy-side caption labels are recoloured; the combo boxes, numeric
            // boxes and buttons keep their own colours.
            labComOrderB.ForeColor = color;
            labComNameB.ForeColor = color;
            labComCodeB.ForeColor = color;
            labPriceB.ForeColor = color;
            labMaxNum.ForeColor = color;
            labNumB.ForeColor = color;
            lbAssignPrice.ForeColor = color;
        }
        /// <summary>
        /// 卖控制控件字体颜色
        /// </summary>
        private void SetControlColorR(Color color)
        {
            // Only the sell-side captions change color here, as on the buy side.
            labComOrderS.ForeColor = color;
            labComNameS.ForeColor = color;
            labComCodeS.ForeColor = color;
            labPriceS.ForeColor = color;
            labMaxNumS.ForeColor = color;
            labNumS.ForeColor = color;
            lbAssignPriceS.ForeColor = color;
        }
        /// <summary>
        /// 切换交易买多语种
        /// </summary>
        private void SetBuyControlTextL()
        {
            // Replaces the Traditional Chinese captions set in the constructor with localized
            // resource strings, putting the left panel into buy wording.
            BtnB.Text = Global.M_ResourceManager.GetString("TradeStr_Buy");
            labComNameB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyCommodity");
            labComCodeB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyPrice");
            labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanBuyNum");
            // lbAssignPrice and BtnReset are not relabelled here and keep their current text.
            labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyNum");
        }

        /// <summary>
        /// 切换交易买空语种
        /// </summary>
        private void SetSellControlTextL()
        {
            // Uses the same left-panel controls as SetBuyControlTextL but with sell wording, so
            // this panel serves both directions and whichever of the two methods ran last decides
            // its labels. The button text comes from a condition-order resource key rather than a
            // plain sell key.
            BtnB.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2");
            labComNameB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_SellCommodity");
            labComCodeB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_SellPrice");
            labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanSellNum");
            // As with the buy variant, lbAssignPrice and BtnReset keep their current text.
            labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_SellNum");
        }
        #endregion
    }
}
