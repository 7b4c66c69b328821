#region using System;
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 订货汇总
    /// </summary>
    public class HoldingSum : System.Windows.Forms.UserControl
    {
        public delegate void CellDoubleClickCallBack();

        private OperationManager operationManager = OperationManager.GetInstance();

        /// <summary>
        /// Wid is the sum of the configured column widths, for example 80 + 100 + 120 = 300.
        /// ColumnWidth is the control width divided by the column count, for example 725 / 5 = 145.
        /// Both are set in AddHoldingSumColumns.
        /// </summary>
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

        public CellDoubleClickCallBack cellDoubleClickCallBack;

        ScrollBarH scrollBarH;

        public HoldingSum()
        {
            scrollBarH = new ScrollBarH();

            // 该调用是 Windows.Forms 设计器所必需的。
            this.InitializeComponent();
            // Both queries now deliver to this page. Holding later assigns
            // selectHolding.holdingCallBack as well, and whichever control is built last receives
            // those results.
            this.operationManager.selectHolding.holdingCallBack = new SelectHolding.HoldingCallBack(this.FillHoldingInfo);
            this.operationManager.selectHolding.oederQueryHoldingSum.holdingCallBack = new OederQueryHoldingSum.HoldingCallBack(this.FillHoldingInfo);
            // Creates the handle so that HandleCreated() returns and Invoke can run before the
            // control is shown.
            this.CreateHandle();
        }

        /// <summary>
        /// Lets an outside horizontal scrollbar drive the grid's horizontal offset.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgTraderGather_Scroll(null, e);
        }

        #region 填充订货汇总
        public HoldingFill holdingFill;

        public delegate void HoldingFill(DataSet ds);

        public void FillHoldingInfo(DataSet ds)
        {
            try
            {
                this.holdingFill = new HoldingFill(this.FillHolding);
                // Blocks the calling thread until the handle exists or the control is disposed.
                this.HandleCreated();
                this.Invoke(this.holdingFill, new object[] { ds });
            }
            catch (Exception ec)
            {
                WriteLog.WriteMsg("填充订货汇总错误" + ec.Message);
            }
        }

        public void FillHolding(DataSet holdingDataSet)
        {
            // The new view is only used to reach the table. Sorting is applied to the table's
            // DefaultView, which is what the grid uses once it is bound to the table.
            DataView dv = new DataView(holdingDataSet.Tables["Holding"]);
            DataViewAddHoldingSum(dv.Table.DefaultView);
            this.dgTraderGather.DataSource = dv.Table;
            ColorRowsByProfit(this.dgTraderGather);
        }

        /// <summary>
        /// 根据合计添加合计行
        /// </summary>
        private void DataViewAddHoldingSum(DataView dataView)
        {
            // Removes any total row already present before recomputing, so a new fill never adds
            // the old total into the new one. The last-row check is the usual case; otherwise the
            // whole view is searched.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == Global.ToTraditionalChinese("合计"))
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == Global.ToTraditionalChinese("合计"))
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                    else
                    {

                    }
                }
            }

            // A total row is added only when there are at least two data rows.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                int iGoodsQtySum = 0;     //申报量
                double dMarginSum = 0.0;
                double dNewPriceLP = 0.0;
                double dMarketValueSum = 0.0;
                double dFuKuiSum = 0.0;		//订货浮盈(亏)
                // AutoID orders the rows: data rows get 1 and the total row gets 100, so sorting
                // by AutoID ASC keeps the total at the bottom.
                if (!dataView.Table.Columns.Contains("AutoID"))
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));

                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    // Empty or non-numeric cells make Parse throw. The exception comes back
                    // through Invoke to FillHoldingInfo, which logs it, and the grid is not
                    // rebound.
                    iGoodsQtySum += int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    dMarginSum += double.Parse(dataView[i].Row["Margin"].ToString());
                    dNewPriceLP += double.Parse(dataView[i].Row["NewPriceLP"].ToString());
                    dMarketValueSum += double.Parse(dataView[i].Row["MarketValue"].ToString());
                    dFuKuiSum += double.Parse(dataView[i].Row["FuKui"].ToString());
                }

                DataRowView rowShow = dataView.AddNew();
                rowShow["CommodityID"] = Global.ToTraditionalChinese("合计");
                // Count already includes the new row, so subtracting 1 gives the number of data
                // rows: 3 holdings give "共3条".
                rowShow["CommodityName"] = Global.ToTraditionalChinese("共" + (dataView.Count - 1) + "条");
                rowShow["GoodsQty"] = iGoodsQtySum;
                // The "n" format adds group separators and two decimals, so 12345.6 becomes
                // "12,345.60". ColorRowsByProfit later converts this text back to a number.
                rowShow["Margin"] = dMarginSum.ToString("n");
                rowShow["NewPriceLP"] = dNewPriceLP.ToString("n");
                rowShow["MarketValue"] = dMarketValueSum.ToString("n");
                rowShow["FuKui"] = dFuKuiSum.ToString("n");
                rowShow["AutoID"] = 100;

                // Hidden only changes how the column is written as XML. The grid column is hidden
                // in ColorTotalRow.
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
                // The table must contain TransactionsCode and CommodityID, or setting Sort throws.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC ";

                // This runs before FillHolding binds the grid to this table, so it styles whatever
                // rows the grid shows at this moment.
                ColorTotalRow(this.dgTraderGather);
            }
        }

        /// <summary>
        /// 订货汇总
        /// </summary>
        /// <param name="dg"></param>
        private void ColorRowsByProfit(DataGridView dg)
        {
            // Zero counts as a gain (red), and only negative values are blue. The total row is
            // judged by the NewPriceLP sum, other rows by LPRatio. Rows are matched by their first
            // cell, so column 0 must be CommodityID.
            if (dg.RowCount > 0)
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    String strCommodityId = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (strCommodityId == Global.ToTraditionalChinese("合计"))
                    {
                        Double dNewPriceLP = System.Convert.ToDouble(dg.Rows[i].Cells["NewPriceLP"].Value.ToString());
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        if (dNewPriceLP >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        double lpRatio = Global.PercentToDouble(dg.Rows[i].Cells["LPRatio"].Value.ToString());
                        if (lpRatio >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 合计行变颜色带出数据
        /// </summary>
        /// <param name="dg"></param>
        private void ColorTotalRow(DataGridView dg)
        {
            // The fast path styles only the last row and leaves other rows' background as it was.
            // The search path also resets every non-total row to white.
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == Global.ToTraditionalChinese("合计"))
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    String strEntrustNo = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (strEntrustNo == Global.ToTraditionalChinese("合计"))
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        dg.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;

                    }
                }
            }
            try
            {
                // When the grid has no column by that name, the lookup returns null and the
                // exception is ignored.
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        public void HandleCreated()
        {
            // Polls every 100 ms. It also returns once the control is disposed, and the Invoke
            // that follows then fails.
            while (!this.IsHandleCreated && !this.IsDisposed)
                Thread.Sleep(100);
        }
        #endregion

        private void dgTraderGather_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgTraderGather, e);
            // The rows change position after sorting, so the total-row and profit styles are
            // applied again.
            ColorTotalRow(this.dgTraderGather);
            ColorRowsByProfit(this.dgTraderGather);
        }

        /// <summary>
        /// The direction flips in the shared Global.m_order on every click, on any column and in
        /// any grid that uses it. The flip happens in finally, so it occurs even when sorting
        /// fails. For example, " ASC " sorts ascending and the next click sorts " Desc ".
        /// </summary>
        private void columnHeaderClickSort(System.Windows.Forms.DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dg.DataSource;
            if (dt == null)
                return;
            DataView dv = dt.DefaultView;
            try
            {
                try
                {
                    // Sorting by AutoID first keeps the total row last. Without an AutoID column
                    // (a single row, so no total), this throws and the plain sort below is used.
                    dv.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    dv.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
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

        #region dataGrid 滚动事件

        public void dgTraderGather_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling is mirrored.
            if ((e as ScrollEventArgs).ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.dgTraderGather.HorizontalScrollingOffset = (e as ScrollEventArgs).NewValue;
            }
        }

        #endregion

        private void dgTraderGather_SizeChanged(object sender, EventArgs e)
        {
            // wid stays 0 until columns have been added, so there is no scrollbar position to set
            // before that.
            if (wid != 0)
            {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        private void MainPageA_Load(object sender, System.EventArgs e)
        {
            AddHoldingSumColumns();
        }

        private void AddHoldingSumColumns()
        {
            this.dgTraderGather.AutoGenerateColumns = false;
            int iWidth = 0;
            int n = 0;
            try
            {
                // Columns are added only here, on Load. Without m_strItems or item info, the grid
                // has no columns.
                if (operationManager.holdingItemInfo.m_strItems != null && operationManager.holdingItemInfo.m_htItemInfo.Count > 0)
                {
                    string strHoldingSumItems = operationManager.holdingItemInfo.m_strItems;
                    string[] arrayHoldingSumItems = strHoldingSumItems.Split(new char[] { ';' });

                    for (int i = 0; i < arrayHoldingSumItems.Length; i++)
                    {
                        // A name with no entry gives null and throws. The columns added so far
                        // remain and the error is logged.
                        ColItemInfo colItemInfo = (ColItemInfo)operationManager.holdingItemInfo.m_htItemInfo[arrayHoldingSumItems[i]];

                        this.dgTraderGather.Columns.Add(arrayHoldingSumItems[i], colItemInfo.name);
                        this.dgTraderGather.Columns[arrayHoldingSumItems[i]].MinimumWidth = colItemInfo.width;
                        this.dgTraderGather.Columns[arrayHoldingSumItems[i]].FillWeight = colItemInfo.width;
                        this.dgTraderGather.Columns[arrayHoldingSumItems[i]].DefaultCellStyle.Format = colItemInfo.format;
                        this.dgTraderGather.Columns[arrayHoldingSumItems[i]].DataPropertyName = arrayHoldingSumItems[i];
                        iWidth += colItemInfo.width;
                        n++;
                    }
                    wid = iWidth;
                    // Split always returns at least one entry, so n is at least 1 here. For
                    // example, 725 / 5 gives 145.
                    columnWidth = this.Width / n;
                    scrollBarH.SetPosition(wid, columnWidth);
                }
            }
            catch (Exception exc)
            {
                WriteLog.WriteMsg(exc.ToString());
            }
        }

        /// <summary>
        /// 获得CommodityID
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private String SetValue(DataGridViewCellEventArgs e)
        {
            String strCommodityID = null;
            // Returns null for a commodity that is not in the enabled set. The order details then
            // carry no selectItem, Price or Num.
            if (Global.ht_EnableCommodityInfo != null && Global.ht_EnableCommodityInfo.ContainsKey(dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim()))
            {
                strCommodityID = dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim();
            }
            return strCommodityID;
        }

        private void dgTraderGather_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header double-click (row -1) throws here, and the empty catch below swallows
                // it.
                bool isTotalRow = dgTraderGather[0, e.RowIndex].Value.ToString().Trim() == Global.ToTraditionalChinese("合计") ? true : false;

                if (isTotalRow)
                    return;

                String strCommodityID = SetValue(e);

                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay)
                {
                    ht.Add("isTwoWay", "true");
                    SendKeys.Send("{F2}");
                }

                else if (operationManager.CurrentPage == TreeOperator.OrderSell)
                {
                    ht.Add("isTwoWay", "false");
                }
                else
                {
                    // On any page other than the two order pages, this callback must be set. If it
                    // is not, the exception is swallowed and no order details are passed.
                    cellDoubleClickCallBack();
                    ht.Add("isTwoWay", "false");
                }
                if (strCommodityID != null)
                {
                    TradeInterface.Zenvovel.ISSUE.DataVO.CommData cd = operationManager.orderOperator.QueryGNCommodityInfo(Global.MarketID, strCommodityID);
                    ht.Add("selectItem", strCommodityID);
                    ht.Add("Price", null);
                    ht.Add("Num", dgTraderGather["BuyVHolding", e.RowIndex].Value.ToString());
                }
                operationManager.orderOperator.setOrderInfo(ht);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 合计行变颜色带出数据
        /// </summary>
        private void HoldingSum_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint, so colours are reapplied after any redraw.
            ColorRowsByProfit(this.dgTraderGather);
        }

        protected override void Dispose(bool disposing)
        {
            // The singleton manager outlives this control, so it stops calling back into it.
            this.operationManager.selectHolding.holdingCallBack -= this.FillHoldingInfo;
            // Same reason as the line above, for the holding-sum query.
            this.operationManager.selectHolding.oederQueryHoldingSum.holdingCallBack -= this.FillHoldingInfo;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTraderGather = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTraderGather
            // 
            this.dgTraderGather.AllowUserToAddRows = false;
            this.dgTraderGather.AllowUserToDeleteRows = false;
            this.dgTraderGather.AllowUserToResizeRows = false;
            this.dgTraderGather.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTraderGather.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTraderGather.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTraderGather.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTraderGather.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTraderGather.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTraderGather.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgTraderGather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTraderGather.EnableHeadersVisualStyles = false;
            this.dgTraderGather.Location = new System.Drawing.Point(0, 0);
            this.dgTraderGather.Name = "dgTraderGather";
            this.dgTraderGather.ReadOnly = true;
            this.dgTraderGather.RowHeadersVisible = false;
            this.dgTraderGather.RowTemplate.Height = 23;
            this.dgTraderGather.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTraderGather.Size = new System.Drawing.Size(725, 241);
            this.dgTraderGather.TabIndex = 0;
            this.dgTraderGather.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTraderGather_CellDoubleClick);
            this.dgTraderGather.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTraderGather_ColumnHeaderMouseClick);
            this.dgTraderGather.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTraderGather_Scroll);
            this.dgTraderGather.SizeChanged += new System.EventHandler(this.dgTraderGather_SizeChanged);
            // 
            // HoldingSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dgTraderGather);
            this.Name = "HoldingSum";
            this.Size = new System.Drawing.Size(725, 241);
            this.Load += new System.EventHandler(this.MainPageA_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HoldingSum_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgTraderGather;
    }

}
