#region using System;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

using TradeInterface.Zenvovel.ISSUE.DataVO;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 成交详情
    /// </summary>
    public class Trader : System.Windows.Forms.UserControl
    {
        private OperationManager operationManager = OperationManager.GetInstance();

        private int wid;
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        private int columnWidth;
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }

        ScrollBarH scrollBarH;

        public Trader()
        {
            // The bar is docked Bottom and added before InitializeComponent adds dgTrade with
            // Fill. Changing this order changes how the two share the space.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);

            // 该调用是 Windows.Forms 设计器所必需的。
            this.InitializeComponent();
            // Plain assignment replaces any earlier callback, so only the latest Trader receives
            // trade results. Dispose unhooks it.
            this.operationManager.selectTrade.tradeCallBack = new SelectTrade.TradeCallBack(this.FillTradeInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // This forces a handle so that Invoke in FillTradeInfo works even if the control has
            // never been shown.
            this.CreateHandle();
        }

        public void CallBack(ScrollEventArgs e)
        {
            // Bar events reuse the grid's scroll handler. Only horizontal ScrollEventArgs have any
            // effect there.
            dgTrade_Scroll(null, e);
        }

        #region 填充成交详情
        public TradeFill tradeFill;

        public delegate void TradeFill(DataSet ds);

        public void FillTradeInfo(DataSet ds)
        {
            try
            {
                this.tradeFill = new TradeFill(this.FillTrade);
                // This may run off the UI thread. It blocks the caller until a handle exists or
                // the control is disposed. Any exception from Invoke, or from the fill it runs, is
                // only logged.
                this.HandleCreated();
                this.Invoke(this.tradeFill, new object[] { ds });
            }
            catch (Exception ec)
            {
                WriteLog.WriteMsg("填充成交错误" + ec.Message);
            }
        }

        public void FillTrade(DataSet tradeDataSet)
        {
            if (tradeDataSet != null)
            {
                // Only dv.Table is used after this. The totals and the sort below both act on the
                // table's DefaultView.
                DataView dv = new DataView(tradeDataSet.Tables["Trade"]);
                DataViewAddSum(dv.Table.DefaultView);
                this.dgTrade.DataSource = dv.Table;
                // The sort is applied after binding so the grid shows the newest TradeNo first.
                dv.Table.DefaultView.Sort = " TradeNo desc ";
                dgTrade.Sort(dgTrade.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            }
        }
        /// <summary>
        /// 根据合计添加合计行
        /// </summary>
        private void DataViewAddSum(DataView dataView)
        {
            // An old total row is removed before summing; otherwise it would be counted twice.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                    else
                    {

                    }
                }
            }

            // A total row is added only when there are at least two rows.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                int iQty = 0;
                double dLiqpl = 0.0;
                double dComm = 0.0;
                // The AutoID column is added only once. Only the total row gets a value, and the
                // other rows stay DBNull. An ascending AutoID sort puts DBNull first, so the total
                // row stays last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty must already hold a boxed int or the cast throws. Liqpl and Comm are
                    // parsed from text, so numeric or string cells both work.
                    iQty += (int)dataView[i].Row["Qty"];
                    dLiqpl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    dComm += double.Parse(dataView[i].Row["Comm"].ToString());
                }

                DataRowView rowShow = dataView.AddNew();
                rowShow["Time"] = Global.ToTraditionalChinese("合计");
                // Count already includes the new row. Example: 5 trades give a Count of 6 after
                // AddNew, and the label shows 共5条.
                rowShow["CommodityID"] = Global.ToTraditionalChinese("共" + (dataView.Count - 1) + "条");
                rowShow["Qty"] = iQty;
                // The sums are stored as "n"-formatted text, e.g. 1234.5 becomes "1,234.50". The
                // columns must therefore accept strings.
                rowShow["Liqpl"] = dLiqpl.ToString("n");
                rowShow["Comm"] = dComm.ToString("n");
                rowShow["AutoID"] = 1000000;

                // Hidden mapping keeps AutoID out of the DataSet's XML output.
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;

                ColorTotalRow();
            }
        }

        /// <summary>
        /// 合计行变颜色带出数据
        /// </summary>
        private void ColorTotalRow()
        {
            // This relies on the grid's second column being Time, where the total row holds 合计.
            if (dgTrade.RowCount > 1 && dgTrade.Rows[dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim() == Global.ToTraditionalChinese("合计"))
            {
                dgTrade.Rows[dgTrade.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;

                dgTrade.Rows[dgTrade.RowCount - 1].ReadOnly = true;
            }
            try
            {
                // The AutoID column does not exist until a total row has been built, so the lookup
                // failure is ignored.
                this.dgTrade.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        public void HandleCreated()
        {
            // The caller is polled every 100 ms. Disposal ends the wait so a closed control cannot
            // hang it.
            while (!this.IsHandleCreated && !this.IsDisposed)
                Thread.Sleep(100);
        }
        #endregion

        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgTrade.DataSource;
            if (dt == null)
                return;
            DataView dv = dt.DefaultView;
            try
            {
                try
                {
                    // AutoID leads the sort so the total row stays at the bottom. Without that
                    // column the sort throws, and the fallback uses the clicked column alone.
                    dv.Sort = " AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    dv.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // Global.m_order is shared by every user of Global. It flips on each click, even
                // after a failed sort.
                if (Global.m_order == " ASC ")
                {
                    Global.m_order = " Desc ";
                }
                else
                {
                    Global.m_order = " ASC ";
                }
            }
        }

        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ColorTotalRow();
        }

        public void dgTrade_Scroll(object sender, ScrollEventArgs e)
        {
            if ((e as ScrollEventArgs).ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.dgTrade.HorizontalScrollingOffset = (e as ScrollEventArgs).NewValue;
            }
        }

        private void dgTrade_SizeChanged(object sender, EventArgs e)
        {
            // wid stays 0 until AddTradeColumn has built the columns.
            if (wid != 0)
            {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        private void MainPageE_Load(object sender, System.EventArgs e)
        {
            AddTradeColumn();
        }

        private void AddTradeColumn()
        {
            this.dgTrade.AutoGenerateColumns = false;
            int iWidth = 0;
            int n = 0;
            try
            {
                // m_strItems is a ';'-separated list of keys into m_htItemInfo. A key without an
                // entry throws on colItemInfo. The error is logged, the columns added so far
                // remain, and wid is not set.
                if (operationManager.tradeItemInfo.m_strItems != null && operationManager.tradeItemInfo.m_htItemInfo.Count > 0)
                {
                    string strTradeItems = operationManager.tradeItemInfo.m_strItems;
                    string[] arrayTradeItems = strTradeItems.Split(new char[] { ';' });

                    for (int i = 0; i < arrayTradeItems.Length; i++)
                    {
                        ColItemInfo colItemInfo = (ColItemInfo)operationManager.tradeItemInfo.m_htItemInfo[arrayTradeItems[i]];

                        this.dgTrade.Columns.Add(arrayTradeItems[i], colItemInfo.name);
                        this.dgTrade.Columns[arrayTradeItems[i]].MinimumWidth = colItemInfo.width;
                        this.dgTrade.Columns[arrayTradeItems[i]].FillWeight = colItemInfo.width;
                        this.dgTrade.Columns[arrayTradeItems[i]].DefaultCellStyle.Format = colItemInfo.format;
                        this.dgTrade.Columns[arrayTradeItems[i]].DataPropertyName = arrayTradeItems[i];
                        iWidth += colItemInfo.width;
                        n++;
                    }
                    wid = iWidth;
                    // The click step is the average column width. Example: widths 80, 120 and 100
                    // give wid 300 and columnWidth 100. Split returns at least one item, so n is
                    // never 0 here.
                    columnWidth = wid / n;
                    scrollBarH.SetPosition(wid, columnWidth);
                }
            }
            catch (Exception exc)
            {
                WriteLog.WriteMsg(exc.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The singleton manager outlives this control, so it stops calling back into it.
            this.operationManager.selectTrade.tradeCallBack -= this.FillTradeInfo;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTrade = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTrade
            // 
            this.dgTrade.AllowUserToAddRows = false;
            this.dgTrade.AllowUserToDeleteRows = false;
            this.dgTrade.AllowUserToResizeRows = false;
            this.dgTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTrade.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTrade.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTrade.EnableHeadersVisualStyles = false;
            this.dgTrade.Location = new System.Drawing.Point(0, 0);
            this.dgTrade.Name = "dgTrade";
            this.dgTrade.ReadOnly = true;
            this.dgTrade.RowHeadersVisible = false;
            this.dgTrade.RowTemplate.Height = 23;
            this.dgTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTrade.Size = new System.Drawing.Size(769, 268);
            this.dgTrade.TabIndex = 0;
            this.dgTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTrade_ColumnHeaderMouseClick);
            this.dgTrade.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgTrade_DataBindingComplete);
            this.dgTrade.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTrade_Scroll);
            this.dgTrade.SizeChanged += new System.EventHandler(this.dgTrade_SizeChanged);
            // 
            // Trader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTrade);
            this.Name = "Trader";
            this.Size = new System.Drawing.Size(769, 268);
            this.Load += new System.EventHandler(this.MainPageE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgTrade;
    }
}
