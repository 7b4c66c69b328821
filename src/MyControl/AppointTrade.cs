/*
 * A fixed-size, top-most dialog lists outstanding orders for the commodity in an AppointTradeInfo,
 * page by page, and lets the user confirm a trade or, when allowed, pick a row to start an order
 * of their own. The constructor registers OrderQueryNewInfo as the result callback on
 * operationManager.selectHolding. Each page request goes through QueryOrderNewInfoLoad(info) with
 * info.StartNum as the page number. Results return through that callback, which marshals
 * FillAppointTrade onto the UI thread to rebind the grid and recompute the page count on the basis
 * of ten records per page. Navigation only adjusts info.StartNum and requests again, reading the
 * page count back from lb_AllPage; closing the form unregisters the callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class AppointTrade : Form
    {
        /// <summary>
        /// Delegate instance rebuilt on every callback and passed to Invoke so that
        /// FillAppointTrade runs on the form's thread.
        /// </summary>
        private OrderQueryNew orderQueryNew;
        private int successCount = 0;
        private int falseCount = 0;

        private DataView orderNewDV;

        /// <summary>
        /// Query parameters shared with the query layer; StartNum is the current page number,
        /// changed by every navigation handler before each QueryOrderNewInfoLoad call.
        /// </summary>
        private AppointTradeInfo info = new AppointTradeInfo();
        OrderConfig config = new OrderConfig();

        private OperationManager operationManager =
                      OperationManager.GetInstance();

        private List<Int32> listSum = new List<Int32>();
        /// <summary>
        /// Static, so it refers to the latest constructed instance's info until btn_Close clears
        /// it.
        /// </summary>
        public static AppointTradeInfo infosStatic = null;
        private bool isShowOwnBtn = true;

        /// <summary>
        /// Signature matches FillAppointTrade, which is the target of Invoke in OrderQueryNewInfo.
        /// </summary>
        private delegate void OrderQueryNew(DataSet ds);

        public AppointTrade(AppointTradeInfo appointTradeInfo,bool isShowOwn)
        {
            // The caller's object is kept by reference, so StartNum changes made here are visible
            // to whoever passed it in.
            info = appointTradeInfo;
            infosStatic = appointTradeInfo;
            // Controls must exist before isShowOwnBtn is applied in SetDefaultInfo and before the
            // captions below are set.
            InitializeComponent();
            isShowOwnBtn = isShowOwn;
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
            // Plain assignment replaces any callback registered earlier, so results go only to
            // this form.
            operationManager.selectHolding.orderQueryNewCallBack = this.OrderQueryNewInfo;
            // Forcing the window handle now lets OrderQueryNewInfo marshal with Invoke even if
            // results arrive before the form is shown; HandleCreated covers the gap otherwise.
            this.CreateHandle();

            SetDefaultInfo();
            btn_BuySell.Focus();
            btn_zixuan.Text = Global.ToTraditionalChinese("自选");
            // Runs after SetDefaultInfo, so this caption replaces the resource string set there.
            this.btn_BuySell.Text = Global.ToTraditionalChinese("摘牌");
            this.btn_Close.Text = Global.ToTraditionalChinese("取消");
            this.lb_OrderPrice.Text = Global.ToTraditionalChinese("自选");
            this.lb_PriceTag.Text = Global.ToTraditionalChinese("取消：");
            this.lb_OrderNO.Text = Global.ToTraditionalChinese("摘单：");
            this.btnAllCheck.Text = Global.ToTraditionalChinese("全选");
            this.lb_Prompt.Text = Global.ToTraditionalChinese("提示");
            this.btnToJump.Text = Global.ToTraditionalChinese("跳转");
            this.checkBox_Anon.Text = Global.ToTraditionalChinese("匿名客户");
            this.Text = Global.ToTraditionalChinese("未成交委托信息");
        }

        /// <summary>
        /// Columns are built before the first query because AutoGenerateColumns is turned off, and
        /// binding would otherwise show nothing.
        /// </summary>
        private void AppointTrade_Load(object sender, EventArgs e)
        {
            this.AddOrderNewColumns();
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        //设置默认值
        private void SetDefaultInfo()
        {
            btn_zixuan.Enabled = this.isShowOwnBtn;
            btn_BuySell.Text = Global.M_ResourceManager.GetString("TradeStr_SellOut");
        }

        //设置按钮状态
        void BtnStateSet()
        {
            // Every navigation button is re-enabled on each fill; only the jump button depends on
            // the page count.
            btnToFirst.Enabled = true;
            btnToPrevious.Enabled = true;
            btnToNext.Enabled = true;
            btnToEnd.Enabled = true;
            btnToJump.Enabled = true;

            // lb_AllPage must hold an integer here, which FillAppointTrade guarantees ("0" when
            // empty, otherwise the ceiling of the record count).
            if (Convert.ToInt32(this.lb_AllPage.Text) <= 1)
            {
                btnToJump.Enabled = false;
            }
        }
        /// <summary>
        /// 1 after btn_zixuan is clicked, 0 after btn_BuySell; double-clicking a row opens
        /// InputWindow only when it is 1.
        /// </summary>
        private int iszixuan = 0;
        /// <summary>
        /// Result callback from the query layer, possibly on another thread. It waits for the
        /// handle, then runs FillAppointTrade synchronously through Invoke; any exception is logged
        /// and not rethrown to the caller.
        /// </summary>
        private void OrderQueryNewInfo(DataSet ds)
        {
            try
            {
                orderQueryNew = new OrderQueryNew(this.FillAppointTrade);
                this.HandleCreated();
                this.Invoke(orderQueryNew, new object[] { ds });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充主动成交错误" + ex.Message);
            }
        }

        /// <summary>
        /// Rebinds the grid to the "OrderNew" table and resets the select-all toggle, since fresh
        /// rows start unchecked.
        /// </summary>
        private void FillAppointTrade(DataSet orderQueryNewDataSet)
        {
            this.btnAllCheck.Text = Global.ToTraditionalChinese("全选");
            this.orderNewDV = new DataView(orderQueryNewDataSet.Tables["OrderNew"]);
            this.dgInitiativeTrade.DataSource = this.orderNewDV.Table;
            // Writing the text fires txbCurPage_TextChanged, which clamps it to the page range.
            this.txbCurPage.Text =info.StartNum.ToString();
            if (this.orderNewDV.Count == 0)
            {
                this.lb_AllPage.Text = "0";
                    this.lb_Prompt.ForeColor = Color.Red;
                    this.lb_Prompt.Text = Global.ToTraditionalChinese("无记录");
            }
            else
            {
                this.lb_Prompt.Text = "";
                // Every row carries the total record count in Ttlrec, so the first row is read;
                // for example 23 records give Math.Ceiling(2.3) = 3 pages.
                this.lb_AllPage.Text = Math.Ceiling((Int32)this.orderNewDV[0].Row["Ttlrec"] / 10F).ToString();
            }
            this.BtnStateSet();
            this.btn_BuySell.Focus();
        }

        /// <summary>
        /// Spins on the calling thread until the handle exists or the form is disposed.
        /// </summary>
        private void HandleCreated()
        {
            while (this.IsHandleCreated == false && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Adds one read-only, bound column per key in the semicolon-separated m_strItems, taking
        /// caption, width and format from the m_htItemInfo entry for that key.
        /// </summary>
        private void AddOrderNewColumns()
        {
            dgInitiativeTrade.AutoGenerateColumns = false;
            try
            {
                if (operationManager.orderNewItemInfo.m_strItems != null && operationManager.orderNewItemInfo.m_htItemInfo.Count > 0)
                {
                    DataGridViewCellStyle newstyle = new DataGridViewCellStyle();
                    newstyle.BackColor = Color.FromArgb(234, 247, 254);

                    String[] strArray = operationManager.orderNewItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        // A key with no entry gives null here; the exception that follows is
                        // logged, and the columns added so far remain.
                        ColItemInfo infoTemp = (ColItemInfo)operationManager.orderNewItemInfo.m_htItemInfo[strArray[i]];
                        dgInitiativeTrade.Columns.Add(strArray[i], infoTemp.name);
                        dgInitiativeTrade.Columns[strArray[i]].MinimumWidth = infoTemp.width;
                        dgInitiativeTrade.Columns[strArray[i]].FillWeight = infoTemp.width;
                        dgInitiativeTrade.Columns[strArray[i]].DefaultCellStyle.Format = infoTemp.format;
                        dgInitiativeTrade.Columns[strArray[i]].DataPropertyName = strArray[i];
                        dgInitiativeTrade.Columns[strArray[i]].ReadOnly = true;
                        dgInitiativeTrade.Columns[strArray[i]].HeaderCell.Style = newstyle;
                    }
                }

                DataGridViewCellStyle cs = new DataGridViewCellStyle();
                cs.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // If the configuration has no "Price" or "BuyQty" column, the indexer fails and
                // the exception is logged.
                dgInitiativeTrade.Columns["Price"].DefaultCellStyle = cs;
                dgInitiativeTrade.Columns["BuyQty"].DefaultCellStyle = cs;
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg(e.ToString());
            }
        }

        /// <summary>
        /// Shows a confirmation with commodity, price, quantity and direction, then sets
        /// DialogResult to OK, which closes a modally shown form, and requests page 1 again.
        /// </summary>
        private void btn_BuySell_Click(object sender, EventArgs e)
        {
            iszixuan = 0;
            string text = string.Empty;
             int indexBID = 0;
             // buySell 1 maps to BuySellStrArr[2] and a green prompt; any other value maps to
             // index 1 and red.
             if (info.buySell == 1)
             {
                 indexBID = 2;
             }
             else
             {
                 indexBID = 1;
             }
            text = text + Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + info.CommodityID + "\r\n" + Global.M_ResourceManager.GetString("TradeStr_Commodity") +
                           "价格：" + info.price + "   " + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "数量:" + info.num + "\r\n买卖方式：" + Global.BuySellStrArr[indexBID] + "   \r\n　　　确定下委托单吗？";
            // When the ShowDialog setting is not 0, the trade proceeds with no confirmation.
            if (IniData.GetInstance().ShowDialog == 0)//弹出对话框
            {
                MessageForm mf = new MessageForm("委托单信息", text, 0);
                if (indexBID == 1)
                {
                    mf.ForeColor = Color.Red;
                }
                else
                {
                    mf.ForeColor = Color.Green;
                }
                mf.ShowDialog();
                mf.Dispose();
                if (mf.isOK)
                {
                    this.DialogResult = DialogResult.OK;
                    info.StartNum = 1;
                    operationManager.selectHolding.QueryOrderNewInfoLoad(info);
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                info.StartNum = 1;
                operationManager.selectHolding.QueryOrderNewInfoLoad(info);
            }
        }

        /// <summary>
        /// Returns the text before the first space, e.g. "A01 Foo" gives "A01"; empty input gives
        /// an empty string.
        /// </summary>
        public string GetCommodityID(string text)
        {
            string strCommodityID = string.Empty;
            try
            {
                if (text != string.Empty)
                {
                    string[] varietyArr = text.Split(' ');
                    if (varietyArr != null && varietyArr.Length > 0)
                    {
                        strCommodityID = varietyArr[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            return strCommodityID;
        }

        private void btnToFirst_Click(object sender, EventArgs e)
        {
            info.StartNum = 1;
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void btnToPrevious_Click(object sender, EventArgs e)
        {
            // Floors at page 1, so pressing back on page 1 requests page 1 again.
            info.StartNum--;
            if (info.StartNum <= 0)
            {
                info.StartNum = 1;
            }
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void btnToNext_Click(object sender, EventArgs e)
        {
            // Caps at the page count from lb_AllPage; with 3 pages, going next from page 3
            // requests page 3 again.
            info.StartNum++;
            if (info.StartNum >= Convert.ToInt32(this.lb_AllPage.Text))
            {
                info.StartNum = Convert.ToInt32(this.lb_AllPage.Text);
            }
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void btnToEnd_Click(object sender, EventArgs e)
        {
            // The last page equals the page count; with 0 pages this requests page 0.
            info.StartNum = Convert.ToInt32(this.lb_AllPage.Text);
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void btnToJump_Click(object sender, EventArgs e)
        {
            // Relies on txbCurPage_TextChanged having already clamped the text to the page range.
            // An empty box jumps nowhere.
            if (this.txbCurPage.Text == string.Empty)
            {
                return;
            }
            info.StartNum =Convert.ToInt32(this.txbCurPage.Text);
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void txbCurPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0–9 and backspace (char 8) are accepted.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void txbCurPage_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txbCurPage.Text))
            {
                return;
            }
            // Clamps to 1..page count, e.g. "7" with 3 pages becomes "3", and so does a number
            // too long for Int32. Setting Text re-enters this handler, and the second pass changes
            // nothing once the value is in range.
            int page;
            if (!Int32.TryParse(this.txbCurPage.Text, out page))
            {
                page = Int32.MaxValue;
            }
            if (page < 2)
            {
                this.txbCurPage.Text = "1";
            }
            else if (page > Convert.ToInt32(this.lb_AllPage.Text))
            {
                this.txbCurPage.Text = this.lb_AllPage.Text;
            }
        }

        private void JumpTimer_Tick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The button's own caption records the toggle state; the designer hides this button.
        /// </summary>
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            if (this.btnAllCheck.Text == Global.ToTraditionalChinese("全选"))
            {
                for (int i = 0; i < this.dgInitiativeTrade.Rows.Count; i++)
                {
                    this.dgInitiativeTrade.Rows[i].Cells["checkboxItem"].Value = true;
                    // Checking a row also fills its BuyQty from OrderQuantity.
                    WriteBuyQty(i);
                }

                this.btnAllCheck.Text = Global.ToTraditionalChinese("全不选");
            }
            else
            {
                for (int i = 0; i < this.dgInitiativeTrade.Rows.Count; i++)
                {
                    this.dgInitiativeTrade.Rows[i].Cells["checkboxItem"].Value = false;
                    ClearBuyQty(i);
                }

                this.btnAllCheck.Text = Global.ToTraditionalChinese("全选");
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Clears the static reference before closing; btn_Close is also the CancelButton, so
            // Escape reaches this handler.
            infosStatic = null;
            this.Close();
        }

        /// <summary>
        /// Fills BuyQty only while it is empty, so a quantity the user has already typed is kept.
        /// </summary>
        private void WriteBuyQty(int i)
        {
            if (this.dgInitiativeTrade.Rows[i].Cells["BuyQty"].Value == null)
            {
                this.dgInitiativeTrade.Rows[i].Cells["BuyQty"].Value =
                                 this.dgInitiativeTrade.Rows[i].Cells["OrderQuantity"].Value;
            }
        }

        private void ClearBuyQty(int i)
        {
            this.dgInitiativeTrade.Rows[i].Cells["BuyQty"].Value = null;
        }

        /// <summary>
        /// Column 0 is treated as the check box column "checkboxItem"; checking fills BuyQty and
        /// unchecking clears it.
        /// </summary>
        private void dgInitiativeTrade_CellValueChanged(object sender,DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if ((bool)dgInitiativeTrade.Rows[e.RowIndex].Cells["checkboxItem"].Value)
                {
                    WriteBuyQty(e.RowIndex);
                }
                else
                {
                    ClearBuyQty(e.RowIndex);
                }
            }
        }

        private void dgInitiativeTrade_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a check box click raise CellValueChanged immediately
            // instead of only when the cell loses focus.
            if (dgInitiativeTrade.IsCurrentCellDirty)
            {
                dgInitiativeTrade.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void AppointTrade_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // A closed form takes no more query results.
            operationManager.selectHolding.orderQueryNewCallBack -= this.OrderQueryNewInfo;
        }

        /// <summary>
        /// Char.IsNumber also accepts Unicode number characters other than 0–9, unlike the page
        /// box's filter.
        /// </summary>
        void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void dgInitiativeTrade_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the last column's editor gets the digit filter. Removing the handler before
            // adding it keeps a reused editing control from running it twice.
            if (dgInitiativeTrade.CurrentCell.ColumnIndex ==
                    dgInitiativeTrade.ColumnCount - 1)
            {
                e.Control.KeyPress -=
                    new KeyPressEventHandler(Control_KeyPress);
                e.Control.KeyPress +=
                    new KeyPressEventHandler(Control_KeyPress);
            }
        }

        private void btn_zixuan_Click(object sender, EventArgs e)
        {
            // Restarts at page 1 and arms iszixuan so that a later row double-click opens
            // InputWindow.
            info.StartNum = 1;
            btn_zixuan.Focus();
            iszixuan = 1;
            operationManager.selectHolding.QueryOrderNewInfoLoad(info);
        }

        private void dgInitiativeTrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click works only on a row and when self-select is allowed. It opens order
            // entry only after btn_zixuan has set iszixuan.
            if (isShowOwnBtn && e.RowIndex >= 0)
            {
                DataGridView dg = sender as DataGridView;
                DataGridViewRow dr = dg.Rows[e.RowIndex];
                AppointInputOrder aio = new AppointInputOrder();
                aio.TargetOrderNO = dr.Cells["OrderNo"].Value.ToString();
                aio.TargetFirmID = dr.Cells["FirmID"].Value.ToString();
                // The cell text is parsed with Double.Parse under the current culture.
                aio.Price = Double.Parse(dr.Cells["Price"].Value.ToString());
                aio.Number = info.num;
                aio.BuyOrSell = info.buySell;
                aio.CommodityID = info.CommodityID;
                if (iszixuan == 1)
                {
                    InputWindow iw = new InputWindow(aio, info);
                    DialogResult dr2 = iw.ShowDialog();
                    if (dr2 == DialogResult.OK)
                    {
                        // A confirmed entry reloads the first page so the list reflects the new
                        // order.
                        info.StartNum = 1;
                        btn_zixuan.Focus();
                        operationManager.selectHolding.QueryOrderNewInfoLoad(info);
                    }
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created JumpTimer, so disposing it also disposes the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnAllCheck = new System.Windows.Forms.Button();
            this.lb_OrderPrice = new System.Windows.Forms.Label();
            this.pnl_Navigator = new System.Windows.Forms.Panel();
            this.lb_Prompt = new System.Windows.Forms.Label();
            this.btnToJump = new System.Windows.Forms.Button();
            this.lb_AllPage = new System.Windows.Forms.Label();
            this.lb_Slash = new System.Windows.Forms.Label();
            this.txbCurPage = new System.Windows.Forms.TextBox();
            this.btnToEnd = new System.Windows.Forms.Button();
            this.btnToNext = new System.Windows.Forms.Button();
            this.btnToPrevious = new System.Windows.Forms.Button();
            this.btnToFirst = new System.Windows.Forms.Button();
            this.pnl_bottom = new System.Windows.Forms.Panel();
            this.checkBox_Anon = new System.Windows.Forms.CheckBox();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.btn_zixuan = new System.Windows.Forms.Button();
            this.btn_BuySell = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lb_Price = new System.Windows.Forms.Label();
            this.lb_PriceTag = new System.Windows.Forms.Label();
            this.lb_OrderNos = new System.Windows.Forms.Label();
            this.lb_OrderNO = new System.Windows.Forms.Label();
            this.JumpTimer = new System.Windows.Forms.Timer(this.components);
            this.dgInitiativeTrade = new System.Windows.Forms.DataGridView();
            this.pnl_Navigator.SuspendLayout();
            this.pnl_bottom.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInitiativeTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllCheck
            // 
            this.btnAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAllCheck.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllCheck.Location = new System.Drawing.Point(0, 78);
            this.btnAllCheck.Name = "btnAllCheck";
            this.btnAllCheck.Size = new System.Drawing.Size(75, 25);
            this.btnAllCheck.TabIndex = 5;
            this.btnAllCheck.Text = "全选";
            this.btnAllCheck.UseVisualStyleBackColor = true;
            this.btnAllCheck.Visible = false;
            this.btnAllCheck.Click += new System.EventHandler(this.btnAllCheck_Click);
            // 
            // lb_OrderPrice
            // 
            this.lb_OrderPrice.AutoSize = true;
            this.lb_OrderPrice.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_OrderPrice.Location = new System.Drawing.Point(265, 6);
            this.lb_OrderPrice.Name = "lb_OrderPrice";
            this.lb_OrderPrice.Size = new System.Drawing.Size(50, 25);
            this.lb_OrderPrice.TabIndex = 5;
            this.lb_OrderPrice.Text = "自选";
            this.lb_OrderPrice.Visible = false;
            // 
            // pnl_Navigator
            // 
            this.pnl_Navigator.Controls.Add(this.lb_Prompt);
            this.pnl_Navigator.Controls.Add(this.btnToJump);
            this.pnl_Navigator.Controls.Add(this.lb_AllPage);
            this.pnl_Navigator.Controls.Add(this.lb_Slash);
            this.pnl_Navigator.Controls.Add(this.txbCurPage);
            this.pnl_Navigator.Controls.Add(this.btnToEnd);
            this.pnl_Navigator.Controls.Add(this.btnToNext);
            this.pnl_Navigator.Controls.Add(this.btnToPrevious);
            this.pnl_Navigator.Controls.Add(this.btnToFirst);
            this.pnl_Navigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Navigator.Location = new System.Drawing.Point(0, 326);
            this.pnl_Navigator.Name = "pnl_Navigator";
            this.pnl_Navigator.Size = new System.Drawing.Size(668, 41);
            this.pnl_Navigator.TabIndex = 4;
            // 
            // lb_Prompt
            // 
            this.lb_Prompt.AutoSize = true;
            this.lb_Prompt.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Prompt.ForeColor = System.Drawing.Color.Red;
            this.lb_Prompt.Location = new System.Drawing.Point(223, 2);
            this.lb_Prompt.Name = "lb_Prompt";
            this.lb_Prompt.Size = new System.Drawing.Size(50, 25);
            this.lb_Prompt.TabIndex = 8;
            this.lb_Prompt.Text = "提示";
            this.lb_Prompt.Visible = false;
            // 
            // btnToJump
            // 
            this.btnToJump.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToJump.Location = new System.Drawing.Point(121, 2);
            this.btnToJump.Name = "btnToJump";
            this.btnToJump.Size = new System.Drawing.Size(43, 26);
            this.btnToJump.TabIndex = 7;
            this.btnToJump.Text = "跳转";
            this.btnToJump.UseVisualStyleBackColor = true;
            this.btnToJump.Click += new System.EventHandler(this.btnToJump_Click);
            // 
            // lb_AllPage
            // 
            this.lb_AllPage.AutoSize = true;
            this.lb_AllPage.Location = new System.Drawing.Point(97, 9);
            this.lb_AllPage.Name = "lb_AllPage";
            this.lb_AllPage.Size = new System.Drawing.Size(23, 12);
            this.lb_AllPage.TabIndex = 6;
            this.lb_AllPage.Text = "999";
            // 
            // lb_Slash
            // 
            this.lb_Slash.AutoSize = true;
            this.lb_Slash.Location = new System.Drawing.Point(85, 9);
            this.lb_Slash.Name = "lb_Slash";
            this.lb_Slash.Size = new System.Drawing.Size(11, 12);
            this.lb_Slash.TabIndex = 5;
            this.lb_Slash.Text = "/";
            // 
            // txbCurPage
            // 
            this.txbCurPage.Location = new System.Drawing.Point(61, 5);
            this.txbCurPage.Name = "txbCurPage";
            this.txbCurPage.Size = new System.Drawing.Size(26, 21);
            this.txbCurPage.TabIndex = 4;
            this.txbCurPage.Text = "1";
            this.txbCurPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbCurPage.TextChanged += new System.EventHandler(this.txbCurPage_TextChanged);
            this.txbCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCurPage_KeyPress);
            // 
            // btnToEnd
            // 
            this.btnToEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            this.btnToEnd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToEnd.Location = new System.Drawing.Point(194, 2);
            this.btnToEnd.Name = "btnToEnd";
            this.btnToEnd.Size = new System.Drawing.Size(26, 26);
            this.btnToEnd.TabIndex = 3;
            this.btnToEnd.Text = ">>";
            this.btnToEnd.UseVisualStyleBackColor = false;
            this.btnToEnd.Click += new System.EventHandler(this.btnToEnd_Click);
            // 
            // btnToNext
            // 
            this.btnToNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToNext.Location = new System.Drawing.Point(166, 2);
            this.btnToNext.Name = "btnToNext";
            this.btnToNext.Size = new System.Drawing.Size(26, 26);
            this.btnToNext.TabIndex = 2;
            this.btnToNext.Text = ">";
            this.btnToNext.UseVisualStyleBackColor = true;
            this.btnToNext.Click += new System.EventHandler(this.btnToNext_Click);
            // 
            // btnToPrevious
            // 
            this.btnToPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToPrevious.Location = new System.Drawing.Point(31, 2);
            this.btnToPrevious.Name = "btnToPrevious";
            this.btnToPrevious.Size = new System.Drawing.Size(26, 26);
            this.btnToPrevious.TabIndex = 1;
            this.btnToPrevious.Text = "<";
            this.btnToPrevious.UseVisualStyleBackColor = true;
            this.btnToPrevious.Click += new System.EventHandler(this.btnToPrevious_Click);
            // 
            // btnToFirst
            // 
            this.btnToFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToFirst.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnToFirst.Location = new System.Drawing.Point(3, 2);
            this.btnToFirst.Name = "btnToFirst";
            this.btnToFirst.Size = new System.Drawing.Size(26, 26);
            this.btnToFirst.TabIndex = 0;
            this.btnToFirst.Text = "<<";
            this.btnToFirst.UseVisualStyleBackColor = true;
            this.btnToFirst.Click += new System.EventHandler(this.btnToFirst_Click);
            // 
            // pnl_bottom
            // 
            this.pnl_bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_bottom.Controls.Add(this.checkBox_Anon);
            this.pnl_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_bottom.Location = new System.Drawing.Point(0, 368);
            this.pnl_bottom.Name = "pnl_bottom";
            this.pnl_bottom.Size = new System.Drawing.Size(668, 0);
            this.pnl_bottom.TabIndex = 5;
            this.pnl_bottom.Visible = false;
            // 
            // checkBox_Anon
            // 
            this.checkBox_Anon.AutoSize = true;
            this.checkBox_Anon.ForeColor = System.Drawing.Color.Red;
            this.checkBox_Anon.Location = new System.Drawing.Point(12, 10);
            this.checkBox_Anon.Name = "checkBox_Anon";
            this.checkBox_Anon.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Anon.TabIndex = 0;
            this.checkBox_Anon.Text = "匿名客户";
            this.checkBox_Anon.UseVisualStyleBackColor = true;
            this.checkBox_Anon.Visible = false;
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.btn_zixuan);
            this.pnl_Top.Controls.Add(this.btn_BuySell);
            this.pnl_Top.Controls.Add(this.btn_Close);
            this.pnl_Top.Controls.Add(this.lb_OrderPrice);
            this.pnl_Top.Controls.Add(this.lb_Price);
            this.pnl_Top.Controls.Add(this.lb_PriceTag);
            this.pnl_Top.Controls.Add(this.lb_OrderNos);
            this.pnl_Top.Controls.Add(this.lb_OrderNO);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(668, 78);
            this.pnl_Top.TabIndex = 3;
            // 
            // btn_zixuan
            // 
            this.btn_zixuan.Enabled = false;
            this.btn_zixuan.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_zixuan.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_zixuan.Location = new System.Drawing.Point(270, 6);
            this.btn_zixuan.Name = "btn_zixuan";
            this.btn_zixuan.Size = new System.Drawing.Size(75, 28);
            this.btn_zixuan.TabIndex = 6;
            this.btn_zixuan.Text = "自选";
            this.btn_zixuan.UseVisualStyleBackColor = true;
            this.btn_zixuan.Click += new System.EventHandler(this.btn_zixuan_Click);
            // 
            // btn_BuySell
            // 
            this.btn_BuySell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_BuySell.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_BuySell.Location = new System.Drawing.Point(31, 6);
            this.btn_BuySell.Name = "btn_BuySell";
            this.btn_BuySell.Size = new System.Drawing.Size(75, 28);
            this.btn_BuySell.TabIndex = 1;
            this.btn_BuySell.Text = "摘牌";
            this.btn_BuySell.UseVisualStyleBackColor = true;
            this.btn_BuySell.Click += new System.EventHandler(this.btn_BuySell_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.Location = new System.Drawing.Point(486, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 28);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "取消";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lb_Price
            // 
            this.lb_Price.AutoSize = true;
            this.lb_Price.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Price.Location = new System.Drawing.Point(579, 6);
            this.lb_Price.Name = "lb_Price";
            this.lb_Price.Size = new System.Drawing.Size(26, 25);
            this.lb_Price.TabIndex = 4;
            this.lb_Price.Text = " -";
            this.lb_Price.Visible = false;
            // 
            // lb_PriceTag
            // 
            this.lb_PriceTag.AutoSize = true;
            this.lb_PriceTag.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_PriceTag.Location = new System.Drawing.Point(481, 6);
            this.lb_PriceTag.Name = "lb_PriceTag";
            this.lb_PriceTag.Size = new System.Drawing.Size(69, 25);
            this.lb_PriceTag.TabIndex = 3;
            this.lb_PriceTag.Text = "取消：";
            this.lb_PriceTag.Visible = false;
            // 
            // lb_OrderNos
            // 
            this.lb_OrderNos.AutoSize = true;
            this.lb_OrderNos.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_OrderNos.Location = new System.Drawing.Point(125, 6);
            this.lb_OrderNos.Name = "lb_OrderNos";
            this.lb_OrderNos.Size = new System.Drawing.Size(26, 25);
            this.lb_OrderNos.TabIndex = 1;
            this.lb_OrderNos.Text = " -";
            this.lb_OrderNos.Visible = false;
            // 
            // lb_OrderNO
            // 
            this.lb_OrderNO.AutoSize = true;
            this.lb_OrderNO.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_OrderNO.Location = new System.Drawing.Point(29, 6);
            this.lb_OrderNO.Name = "lb_OrderNO";
            this.lb_OrderNO.Size = new System.Drawing.Size(69, 25);
            this.lb_OrderNO.TabIndex = 0;
            this.lb_OrderNO.Text = "摘单：";
            this.lb_OrderNO.Visible = false;
            // 
            // JumpTimer
            // 
            this.JumpTimer.Interval = 1000;
            this.JumpTimer.Tick += new System.EventHandler(this.JumpTimer_Tick);
            // 
            // dgInitiativeTrade
            // 
            this.dgInitiativeTrade.AllowUserToAddRows = false;
            this.dgInitiativeTrade.AllowUserToDeleteRows = false;
            this.dgInitiativeTrade.AllowUserToResizeColumns = false;
            this.dgInitiativeTrade.AllowUserToResizeRows = false;
            this.dgInitiativeTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgInitiativeTrade.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgInitiativeTrade.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInitiativeTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgInitiativeTrade.ColumnHeadersHeight = 25;
            this.dgInitiativeTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgInitiativeTrade.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgInitiativeTrade.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgInitiativeTrade.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgInitiativeTrade.Location = new System.Drawing.Point(0, 78);
            this.dgInitiativeTrade.Name = "dgInitiativeTrade";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInitiativeTrade.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgInitiativeTrade.RowHeadersVisible = false;
            this.dgInitiativeTrade.RowTemplate.Height = 23;
            this.dgInitiativeTrade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgInitiativeTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInitiativeTrade.Size = new System.Drawing.Size(668, 248);
            this.dgInitiativeTrade.TabIndex = 1;
            this.dgInitiativeTrade.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInitiativeTrade_CellDoubleClick);
            this.dgInitiativeTrade.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInitiativeTrade_CellValueChanged);
            this.dgInitiativeTrade.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgInitiativeTrade_CurrentCellDirtyStateChanged);
            this.dgInitiativeTrade.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgInitiativeTrade_EditingControlShowing);
            // 
            // AppointTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(247)))), ((int)(((byte)(254)))));
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(668, 368);
            this.ControlBox = false;
            this.Controls.Add(this.btnAllCheck);
            this.Controls.Add(this.pnl_bottom);
            this.Controls.Add(this.pnl_Navigator);
            this.Controls.Add(this.dgInitiativeTrade);
            this.Controls.Add(this.pnl_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppointTrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "未成交委托信息";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AppointTrade_FormClosing);
            this.Load += new System.EventHandler(this.AppointTrade_Load);
            this.pnl_Navigator.ResumeLayout(false);
            this.pnl_Navigator.PerformLayout();
            this.pnl_bottom.ResumeLayout(false);
            this.pnl_bottom.PerformLayout();
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInitiativeTrade)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Container filled in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Configured in the designer to edit on enter, select whole rows and show no scroll bars,
        /// so one fixed-height page of rows is visible.
        /// </summary>
        private System.Windows.Forms.DataGridView dgInitiativeTrade;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lb_Price;
        private System.Windows.Forms.Label lb_PriceTag;
        private System.Windows.Forms.Label lb_OrderNos;
        private System.Windows.Forms.Label lb_OrderNO;
        private System.Windows.Forms.Panel pnl_Navigator;
        private System.Windows.Forms.Panel pnl_bottom;
        private System.Windows.Forms.Button btn_BuySell;
        private System.Windows.Forms.CheckBox checkBox_Anon;
        /// <summary>
        /// Holds the page count as text, parsed by BtnStateSet, the navigation handlers and the
        /// page box clamp; the designer starts it at "999" until the first fill.
        /// </summary>
        private System.Windows.Forms.Label lb_AllPage;
        private System.Windows.Forms.Label lb_Slash;
        /// <summary>
        /// Holds the current page; its KeyPress filter and TextChanged clamp keep it empty or
        /// within 1 to the page count.
        /// </summary>
        private System.Windows.Forms.TextBox txbCurPage;
        private System.Windows.Forms.Button btnToEnd;
        private System.Windows.Forms.Button btnToNext;
        private System.Windows.Forms.Button btnToPrevious;
        private System.Windows.Forms.Button btnToFirst;
        private System.Windows.Forms.Button btnToJump;
        private System.Windows.Forms.Button btnAllCheck;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lb_Prompt;
        /// <summary>
        /// Designer sets a 1000 ms interval and wires Tick to JumpTimer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer JumpTimer;
        private System.Windows.Forms.Label lb_OrderPrice;
        /// <summary>
        /// Enabled only when the form is constructed with isShowOwn true, through SetDefaultInfo.
        /// </summary>
        private System.Windows.Forms.Button btn_zixuan;
    }
}
