using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 买入面板 panelB、卖出面板 panelS、五档行情 TlpOrderData、资金面板 panelFundInfo，从左到右排列
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            #region 买入面板
            this.panelB = NewPanel(this, "panelB", 0, 0, 232, 196);
            this.labComOrderB = NewLabel(panelB, "labComOrderB", "买入商品", 6, 4, 120);
            this.labComOrderB.Font = new Font("宋体", 9F, FontStyle.Bold);
            this.labComCodeB = NewLabel(panelB, "labComCodeB", "商品代码", 6, 28, 60);
            this.cobComCodeB = NewCombo(panelB, "cobComCodeB", 68, 24, 110);
            this.labComNameB = NewLabel(panelB, "labComNameB", "商品名称", 6, 52, 60);
            this.cobComNameB = NewCombo(panelB, "cobComNameB", 68, 48, 110);
            this.labPriceB = NewLabel(panelB, "labPriceB", "买入价格", 6, 76, 60);
            this.NudPriceB = NewNumeric(panelB, "NudPriceB", 68, 72, 110, 2);
            this.BtnLockPriceB = NewButton(panelB, "BtnLockPriceB", "锁价", 180, 71, 44, 23);
            this.labNumB = NewLabel(panelB, "labNumB", "买入数量", 6, 100, 60);
            this.NudNumB = NewNumeric(panelB, "NudNumB", 68, 96, 110, 0);
            this.BtnLockNumB = NewButton(panelB, "BtnLockNumB", "锁量", 180, 95, 44, 23);
            this.labMaxNum = NewLabel(panelB, "labMaxNum", "可买数量", 6, 122, 220);
            this.checkBox_Anon = new CheckBox();
            Place(panelB, checkBox_Anon, "checkBox_Anon", "我要匿名", 6, 140, 80);
            this.radPrePayB = new RadioButton();
            Place(panelB, radPrePayB, "radPrePayB", "预埋买入", 88, 140, 72);
            this.radPrePayS = new RadioButton();
            Place(panelB, radPrePayS, "radPrePayS", "预埋卖出", 160, 140, 72);
            this.radPrePayB.Checked = true;
            this.gbTimeFlag = new GroupBox();
            Place(panelB, gbTimeFlag, "gbTimeFlag", "", 88, 134, 140);
            this.gbTimeFlag.Height = 26;
            this.rbTodayS = new RadioButton();
            Place(gbTimeFlag, rbTodayS, "rbTodayS", "当日卖出", 2, 8, 68);
            this.rbHistoryS = new RadioButton();
            Place(gbTimeFlag, rbHistoryS, "rbHistoryS", "隔日卖出", 70, 8, 68);
            this.rbTodayS.Checked = true;
            this.lbAssignPrice = NewLabel(panelB, "lbAssignPrice", "指定价格", 6, 122, 60);
            this.NudAssignPrice = new NumericUpDown();
            Place(panelB, NudAssignPrice, "NudAssignPrice", "", 68, 118, 110);
            this.NudAssignPrice.DecimalPlaces = 2;
            this.NudAssignPrice.Maximum = 99999999;
            this.lbAssignPrice.Visible = false;
            this.NudAssignPrice.Visible = false;
            this.BtnB = NewButton(panelB, "BtnB", "买入", 68, 164, 70, 26);
            this.BtnReset = NewButton(panelB, "BtnReset", "重填", 146, 164, 70, 26);
            #endregion

            #region 卖出面板
            this.panelS = NewPanel(this, "panelS", 234, 0, 232, 196);
            this.labComOrderS = NewLabel(panelS, "labComOrderS", "卖出商品", 6, 4, 120);
            this.labComOrderS.Font = new Font("宋体", 9F, FontStyle.Bold);
            this.labComCodeS = NewLabel(panelS, "labComCodeS", "商品代码", 6, 28, 60);
            this.CobComCodeS = NewCombo(panelS, "CobComCodeS", 68, 24, 110);
            this.labComNameS = NewLabel(panelS, "labComNameS", "商品名称", 6, 52, 60);
            this.cobComNameS = NewCombo(panelS, "cobComNameS", 68, 48, 110);
            this.labPriceS = NewLabel(panelS, "labPriceS", "卖出价格", 6, 76, 60);
            this.NudPriceS = NewNumeric(panelS, "NudPriceS", 68, 72, 110, 2);
            this.BtnLockPriceS = NewButton(panelS, "BtnLockPriceS", "锁价", 180, 71, 44, 23);
            this.labNumS = NewLabel(panelS, "labNumS", "卖出数量", 6, 100, 60);
            this.NudNumS = NewNumeric(panelS, "NudNumS", 68, 96, 110, 0);
            this.BtnLockNumS = NewButton(panelS, "BtnLockNumS", "锁量", 180, 95, 44, 23);
            this.labMaxNumS = NewLabel(panelS, "labMaxNumS", "可卖数量", 6, 122, 220);
            this.checkBox_Anon1 = new CheckBox();
            Place(panelS, checkBox_Anon1, "checkBox_Anon1", "我要匿名", 6, 140, 80);
            this.gbTimeFlagR = new GroupBox();
            Place(panelS, gbTimeFlagR, "gbTimeFlagR", "", 88, 134, 140);
            this.gbTimeFlagR.Height = 26;
            this.rbTodaySR = new RadioButton();
            Place(gbTimeFlagR, rbTodaySR, "rbTodaySR", "当日卖出", 2, 8, 68);
            this.rbHistorySR = new RadioButton();
            Place(gbTimeFlagR, rbHistorySR, "rbHistorySR", "隔日卖出", 70, 8, 68);
            this.rbTodaySR.Checked = true;
            this.lbAssignPriceS = NewLabel(panelS, "lbAssignPriceS", "指定价格", 6, 122, 60);
            this.NudAssignPriceS = new NumericUpDown();
            Place(panelS, NudAssignPriceS, "NudAssignPriceS", "", 68, 118, 110);
            this.NudAssignPriceS.DecimalPlaces = 2;
            this.NudAssignPriceS.Maximum = 99999999;
            this.lbAssignPriceS.Visible = false;
            this.NudAssignPriceS.Visible = false;
            this.BtnS = NewButton(panelS, "BtnS", "卖出", 68, 164, 70, 26);
            this.BtnResetS = NewButton(panelS, "BtnResetS", "重填", 146, 164, 70, 26);
            #endregion

            #region 五档行情
            this.TlpOrderData = new TableLayoutPanel();
            Place(this, TlpOrderData, "TlpOrderData", "", 468, 0, 250);
            this.TlpOrderData.Height = 196;
            this.TlpOrderData.ColumnCount = 2;
            this.TlpOrderData.RowCount = 4;
            this.TlpOrderData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.TlpOrderData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.TlpOrderData.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.TlpOrderData.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.TlpOrderData.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.TlpOrderData.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.panelDataS = NewCell(0, 0);
            this.panel2 = NewPanel(panelDataS, "panel2", 150, 0, 50, 80);
            // 卖五在上，卖一在下
            this.lbFiveS = NewLabel(panelDataS, "lbFiveS", "卖五", 2, 0, 34);
            this.lbFourS = NewLabel(panelDataS, "lbFourS", "卖四", 2, 16, 34);
            this.lbThreeS = NewLabel(panelDataS, "lbThreeS", "卖三", 2, 32, 34);
            this.lbTwoS = NewLabel(panelDataS, "lbTwoS", "卖二", 2, 48, 34);
            this.lbOneS = NewLabel(panelDataS, "lbOneS", "卖一", 2, 64, 34);
            this.labFivePriceS = NewQuote(panelDataS, "labFivePriceS", 38, 0, 60);
            this.labFourPriceS = NewQuote(panelDataS, "labFourPriceS", 38, 16, 60);
            this.labThreePriceS = NewQuote(panelDataS, "labThreePriceS", 38, 32, 60);
            this.labTwoPriceS = NewQuote(panelDataS, "labTwoPriceS", 38, 48, 60);
            this.labOnePriceS = NewQuote(panelDataS, "labOnePriceS", 38, 64, 60);
            this.labFiveNumS = NewQuote(panelDataS, "labFiveNumS", 98, 0, 52);
            this.labFourNumS = NewQuote(panelDataS, "labFourNumS", 98, 16, 52);
            this.labThreeNumS = NewQuote(panelDataS, "labThreeNumS", 98, 32, 52);
            this.labTwoNumS = NewQuote(panelDataS, "labTwoNumS", 98, 48, 52);
            this.labOneNumS = NewQuote(panelDataS, "labOneNumS", 98, 64, 52);
            this.labFiveRatioS = NewQuote(panel2, "labFiveRatioS", 0, 0, 50);
            this.labFourRatioS = NewQuote(panel2, "labFourRatioS", 0, 16, 50);
            this.labThreeRatioS = NewQuote(panel2, "labThreeRatioS", 0, 32, 50);
            this.labTwoRatioS = NewQuote(panel2, "labTwoRatioS", 0, 48, 50);
            this.labOneRatioS = NewQuote(panel2, "labOneRatioS", 0, 64, 50);
            this.panelIncrease = NewCell(0, 1);
            this.lbNewest = NewLabel(panelIncrease, "lbNewest", "最新", 2, 2, 34);
            this.labNewest = NewQuote(panelIncrease, "labNewest", 38, 2, 60);
            this.lbIncrease = NewLabel(panelIncrease, "lbIncrease", "现量", 100, 2, 34);
            this.labGrowDegree = NewQuote(panelIncrease, "labGrowDegree", 136, 2, 62);
            this.panelBDataB = NewCell(0, 2);
            this.panel6 = NewPanel(panelBDataB, "panel6", 150, 0, 50, 80);
            this.lbOneB = NewLabel(panelBDataB, "lbOneB", "买一", 2, 0, 34);
            this.lbTwoB = NewLabel(panelBDataB, "lbTwoB", "买二", 2, 16, 34);
            this.lbThreeB = NewLabel(panelBDataB, "lbThreeB", "买三", 2, 32, 34);
            this.lbFourB = NewLabel(panelBDataB, "lbFourB", "买四", 2, 48, 34);
            this.lbFiveB = NewLabel(panelBDataB, "lbFiveB", "买五", 2, 64, 34);
            this.labOnePriceB = NewQuote(panelBDataB, "labOnePriceB", 38, 0, 60);
            this.labTwoPriceB = NewQuote(panelBDataB, "labTwoPriceB", 38, 16, 60);
            this.labThreePriceB = NewQuote(panelBDataB, "labThreePriceB", 38, 32, 60);
            this.labFourPriceB = NewQuote(panelBDataB, "labFourPriceB", 38, 48, 60);
            this.labFivePriceB = NewQuote(panelBDataB, "labFivePriceB", 38, 64, 60);
            this.labOneNumB = NewQuote(panelBDataB, "labOneNumB", 98, 0, 52);
            this.labTwoNumB = NewQuote(panelBDataB, "labTwoNumB", 98, 16, 52);
            this.labThreeNumB = NewQuote(panelBDataB, "labThreeNumB", 98, 32, 52);
            this.labFourNumB = NewQuote(panelBDataB, "labFourNumB", 98, 48, 52);
            this.labFiveNumB = NewQuote(panelBDataB, "labFiveNumB", 98, 64, 52);
            this.labOneRatioB = NewQuote(panel6, "labOneRatioB", 0, 0, 50);
            this.labTwoRatioB = NewQuote(panel6, "labTwoRatioB", 0, 16, 50);
            this.labThreeRatioB = NewQuote(panel6, "labThreeRatioB", 0, 32, 50);
            this.labFourRatioB = NewQuote(panel6, "labFourRatioB", 0, 48, 50);
            this.labFiveRatioB = NewQuote(panel6, "labFiveRatioB", 0, 64, 50);
            this.panelUpAndDown = NewCell(0, 3);
            this.lbUpStop = NewLabel(panelUpAndDown, "lbUpStop", "涨停", 2, 2, 34);
            this.labGrowStop = NewQuote(panelUpAndDown, "labGrowStop", 38, 2, 60);
            this.lbDownStop = NewLabel(panelUpAndDown, "lbDownStop", "跌停", 100, 2, 34);
            this.labDownStop = NewQuote(panelUpAndDown, "labDownStop", 136, 2, 62);
            // 显示的档数：1-2 … 1-5
            this.panelLSale = NewCell(1, 0);
            this.radSale1_2 = NewDepth(panelLSale, "radSale1_2", "1-2", 0);
            this.radSale1_3 = NewDepth(panelLSale, "radSale1_3", "1-3", 20);
            this.radSale1_4 = NewDepth(panelLSale, "radSale1_4", "1-4", 40);
            this.radSale1_5 = NewDepth(panelLSale, "radSale1_5", "1-5", 60);
            this.radSale1_5.Checked = true;
            this.panelLBuy = NewCell(1, 2);
            this.radBuy1_2 = NewDepth(panelLBuy, "radBuy1_2", "1-2", 0);
            this.radBuy1_3 = NewDepth(panelLBuy, "radBuy1_3", "1-3", 20);
            this.radBuy1_4 = NewDepth(panelLBuy, "radBuy1_4", "1-4", 40);
            this.radBuy1_5 = NewDepth(panelLBuy, "radBuy1_5", "1-5", 60);
            this.radBuy1_5.Checked = true;
            #endregion

            #region 资金
            this.panelFundInfo = NewPanel(this, "panelFundInfo", 720, 0, 170, 196);
            this.lbEnableUseFund = NewLabel(panelFundInfo, "lbEnableUseFund", "可用资金", 6, 8, 60);
            this.lbEnableUseFunds = NewQuote(panelFundInfo, "lbEnableUseFunds", 68, 8, 96);
            this.lbEnableFund = NewLabel(panelFundInfo, "lbEnableFund", "可取资金", 6, 32, 60);
            this.lbEnableFunds = NewQuote(panelFundInfo, "lbEnableFunds", 68, 32, 96);
            this.lbHoldFund = NewLabel(panelFundInfo, "lbHoldFund", "持有市值", 6, 56, 60);
            this.lbHoldFunds = NewQuote(panelFundInfo, "lbHoldFunds", 68, 56, 96);
            this.lbSumFund = NewLabel(panelFundInfo, "lbSumFund", "总 资 产", 6, 80, 60);
            this.lbSumFunds = NewQuote(panelFundInfo, "lbSumFunds", 68, 80, 96);
            this.BtnRefresh = NewButton(panelFundInfo, "BtnRefresh", "刷新", 68, 110, 70, 26);
            #endregion

            #region 锁定菜单
            this.contextMenuStripLock = new ContextMenuStrip(this.components);
            this.TsmNotLock = NewItem(contextMenuStripLock, "不锁定");
            this.TsmOne = NewItem(contextMenuStripLock, "锁定卖一价");
            this.TsmTwo = NewItem(contextMenuStripLock, "锁定卖二价");
            this.TsmThree = NewItem(contextMenuStripLock, "锁定卖三价");
            this.TsmFour = NewItem(contextMenuStripLock, "锁定卖四价");
            this.TsmFive = NewItem(contextMenuStripLock, "锁定卖五价");
            this.TsmUpStop = NewItem(contextMenuStripLock, "锁定涨停价");
            this.contextMenuStripLockS = new ContextMenuStrip(this.components);
            this.TsmNotLockS = NewItem(contextMenuStripLockS, "不锁定");
            this.TsmOneS = NewItem(contextMenuStripLockS, "锁定卖一价");
            this.TsmTwoS = NewItem(contextMenuStripLockS, "锁定卖二价");
            this.TsmThreeS = NewItem(contextMenuStripLockS, "锁定卖三价");
            this.TsmFourS = NewItem(contextMenuStripLockS, "锁定卖四价");
            this.TsmFiveS = NewItem(contextMenuStripLockS, "锁定卖五价");
            this.TsmUpStopS = NewItem(contextMenuStripLockS, "锁定涨停价");
            this.contextMenuStripNum = new ContextMenuStrip(this.components);
            this.TsmNumNotLock = NewItem(contextMenuStripNum, "不锁定");
            this.TsmNumFull = NewItem(contextMenuStripNum, "全仓");
            this.TsmNumHalf = NewItem(contextMenuStripNum, "1/2");
            this.TsmNumThird = NewItem(contextMenuStripNum, "1/3");
            this.TsmNumQuarter = NewItem(contextMenuStripNum, "1/4");
            this.TsmNumFifth = NewItem(contextMenuStripNum, "1/5");
            this.TsmNumSixth = NewItem(contextMenuStripNum, "1/6");
            this.TsmNumDefine = NewItem(contextMenuStripNum, "自定义");
            this.contextMenuStripNumS = new ContextMenuStrip(this.components);
            this.TsmNumNotLockS = NewItem(contextMenuStripNumS, "不锁定");
            this.TsmNumFullS = NewItem(contextMenuStripNumS, "全仓");
            this.TsmNumHalfS = NewItem(contextMenuStripNumS, "1/2");
            this.TsmNumThirdS = NewItem(contextMenuStripNumS, "1/3");
            this.TsmNumQuarterS = NewItem(contextMenuStripNumS, "1/4");
            this.TsmNumFifthS = NewItem(contextMenuStripNumS, "1/5");
            this.TsmNumSixthS = NewItem(contextMenuStripNumS, "1/6");
            this.TsmNumDefineS = NewItem(contextMenuStripNumS, "自定义");
            #endregion

            this.timerRefreshHQ = new Timer(this.components);
            this.timerRefreshHQ.Interval = 500;

            #region 事件
            this.BtnB.Click += new System.EventHandler(this.BtnB_Click);
            this.BtnS.Click += new System.EventHandler(this.BtnS_Click);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.BtnResetS.Click += new System.EventHandler(this.BtnResetS_Click);
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnLockPriceB.Click += new System.EventHandler(this.BtnLock_Click);
            this.BtnLockNumB.Click += new System.EventHandler(this.BtnLock_Click);
            this.BtnLockNumS.Click += new System.EventHandler(this.BtnLock_Click);
            this.BtnLockPriceS.Click += new System.EventHandler(this.BtnLock_Click);
            this.NudPriceB.Click += new System.EventHandler(this.NudPriceB_Click);
            this.NudPriceB.Enter += new System.EventHandler(this.NudPriceB_Enter);
            this.NudPriceB.KeyPress += new KeyPressEventHandler(this.NudPriceB_KeyPress);
            this.NudPriceB.KeyUp += new KeyEventHandler(this.NudPriceB_KeyUp);
            this.NudPriceS.Click += new System.EventHandler(this.NudPriceB_Click);
            this.NudPriceS.Enter += new System.EventHandler(this.NudPriceS_Enter);
            this.NudPriceS.KeyPress += new KeyPressEventHandler(this.NudPriceB_KeyPress);
            this.NudPriceS.KeyUp += new KeyEventHandler(this.NudPriceB_KeyUp);
            this.NudNumB.Click += new System.EventHandler(this.NudNumB_Click);
            this.NudNumB.Enter += new System.EventHandler(this.NudNumB_Enter);
            this.NudNumB.KeyPress += new KeyPressEventHandler(this.NudPriceB_KeyPress);
            this.NudNumS.Click += new System.EventHandler(this.NudNumB_Click);
            this.NudNumS.Enter += new System.EventHandler(this.NudNumS_Enter);
            this.NudNumS.KeyPress += new KeyPressEventHandler(this.NudPriceB_KeyPress);
            this.cobComCodeB.TextChanged += new System.EventHandler(this.cobComCodeB_TextChanged);
            this.cobComCodeB.KeyDown += new KeyEventHandler(this.cobComCodeB_KeyDown);
            this.cobComCodeB.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            this.cobComCodeB.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.cobComCodeB.SelectedIndexChanged += new System.EventHandler(this.cobComCodeB_SelectedIndexChanged);
            this.cobComNameB.TextChanged += new System.EventHandler(this.cobComNameB_TextChanged);
            this.cobComNameB.KeyDown += new KeyEventHandler(this.cobComNameB_KeyDown);
            this.cobComNameB.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            this.cobComNameB.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.CobComCodeS.TextChanged += new System.EventHandler(this.CobComCodeS_TextChanged);
            this.CobComCodeS.KeyDown += new KeyEventHandler(this.CobComCodeS_KeyDown);
            this.CobComCodeS.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            this.CobComCodeS.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.cobComNameS.TextChanged += new System.EventHandler(this.cobComNameS_TextChanged);
            this.cobComNameS.KeyDown += new KeyEventHandler(this.cobComNameS_KeyDown);
            this.cobComNameS.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            this.cobComNameS.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.radPrePayB.CheckedChanged += new System.EventHandler(this.radPrePay_CheckedChanged);
            this.TsmNotLock.Click += new System.EventHandler(this.TsmNotLock_Click);
            this.TsmOne.Click += new System.EventHandler(this.TsmOne_Click);
            foreach (ToolStripItem item in new ToolStripItem[] { TsmTwo, TsmThree, TsmFour, TsmFive, TsmUpStop })
                item.Click += new System.EventHandler(this.TsmLockLevel_Click);
            foreach (ToolStripItem item in contextMenuStripLockS.Items)
                item.Click += new System.EventHandler(this.TsmLockS_Click);
            this.contextMenuStripNum.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStripNum_ItemClicked);
            this.contextMenuStripNumS.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStripNumS_ItemClicked_1);
            this.timerRefreshHQ.Tick += new System.EventHandler(this.timerRefreshHQ_Tick);
            this.Load += new System.EventHandler(this.OrderInfo_Load);
            #endregion

            this.BackColor = Color.FromArgb(236, 243, 246);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "OrderInfo";
            this.Size = new Size(892, 198);
            this.ResumeLayout(false);
        }

        private static void Place(Control parent, Control control, string name, string text, int x, int y, int width)
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private static Panel NewPanel(Control parent, string name, int x, int y, int width, int height)
        {
            Panel panel = new Panel();
            Place(parent, panel, name, "", x, y, width);
            panel.Height = height;
            return panel;
        }

        private Panel NewCell(int column, int row)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.Margin = new Padding(0);
            this.TlpOrderData.Controls.Add(panel, column, row);
            return panel;
        }

        private static Label NewLabel(Control parent, string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            Place(parent, label, name, text, x, y, width);
            label.Height = 16;
            return label;
        }

        /// <summary>
        /// 行情数字，"-" 表示没有行情
        /// </summary>
        private static Label NewQuote(Control parent, string name, int x, int y, int width)
        {
            Label label = NewLabel(parent, name, "-", x, y, width);
            label.TextAlign = ContentAlignment.MiddleRight;
            return label;
        }

        private static ComboBoxEx NewCombo(Control parent, string name, int x, int y, int width)
        {
            ComboBoxEx combo = new ComboBoxEx();
            Place(parent, combo, name, "", x, y, width);
            return combo;
        }

        private static NumericUpDownEx NewNumeric(Control parent, string name, int x, int y, int width, int decimalPlaces)
        {
            NumericUpDownEx numeric = new NumericUpDownEx();
            Place(parent, numeric, name, "", x, y, width);
            numeric.Maximum = 99999999;
            numeric.DecimalPlaces = decimalPlaces;
            numeric.Increment = decimalPlaces == 0 ? 1 : 0.01M;
            return numeric;
        }

        private static ButtonTemp NewButton(Control parent, string name, string text, int x, int y, int width, int height)
        {
            ButtonTemp button = new ButtonTemp();
            Place(parent, button, name, text, x, y, width);
            button.Height = height;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            button.UseVisualStyleBackColor = true;
            return button;
        }

        private static RadioButton NewDepth(Control parent, string name, string text, int y)
        {
            RadioButton radio = new RadioButton();
            Place(parent, radio, name, text, 2, y, 46);
            radio.Height = 18;
            return radio;
        }

        private static ToolStripMenuItem NewItem(ContextMenuStrip menu, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menu.Items.Add(item);
            return item;
        }
        #endregion
    }
}
