/*
 * Shows a grid of orders and lets the user cancel them one at a time, by ticked rows, or in bulk.
 * Order data arrives on another thread through a callback registered on the shared
 * OperationManager. It is marshalled onto the UI thread, filtered by the code typed in tbCode, and
 * given a totals row. It is then bound to dgDayOrder, and DataBindingComplete recolours the rows.
 * Every cancel path checks whether a row's Status is the value at index 1 or 2 of
 * Global.OrderStatusStrArr, then hands the requests to revokeOrder.WithDrawOrderLoad, and the
 * result returns through ShowResult.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Threading;

using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using ToolsLibrary.util;
using IDataVO = TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// A user control for cancelling orders. Its columns are built at Load time from
    /// OperationManager's item configuration, and a custom horizontal scroll bar drives the grid's
    /// scrolling.
    /// </summary>
    public class Revoke : UserControl
    {
        #region property

        /// <summary>
        /// Cached delegate that ShowResult invokes on the UI thread, so the result message box and
        /// the refresh run there.
        /// </summary>
        private ShowResults showResult;

        /// <summary>
        /// Sum of the configured column widths, set in AddDayOrderColumn. It stays 0 until columns
        /// exist, and dgDayOrder_SizeChanged uses that 0 to skip repositioning the scroll bar.
        /// </summary>
        private int wid;
        public int Wid { get { return this.wid; } set { this.wid = value; } }

        /// <summary>
        /// Average configured column width, which SetScrollState passes to the scroll bar together
        /// with wid.
        /// </summary>
        private int columnWidth;
        public int ColumnWidth { set { this.columnWidth = value; } get { return this.columnWidth; } }

        private ScrollBarH scrollBarH;

        /// <summary>
        /// The shared singleton through which this control receives order data and sends cancel
        /// requests.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgDayOrder;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRevokeLast;
        private ButtonTemp BtnRevokeSame;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbChedan;
        private ButtonTemp BtnSelCode;
        private System.Windows.Forms.TextBox tbCode;
        private ButtonTemp BtnRevoke;
        private ButtonTemp BtnSelAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Revoke"/> class.
        /// </summary>
        public Revoke()
        {
            // The scroll bar is added before InitializeComponent adds the grid and the panel, so
            // the grid fills the space left above the bar.
            this.scrollBarH = new ScrollBarH();
            this.scrollBarH.Dock = DockStyle.Bottom;
            this.scrollBarH.BringToFront();
            this.Controls.Add(this.scrollBarH);

            this.InitializeComponent();

            InitializeText();

            // Plain assignment, so it replaces any earlier callback. Whichever Revoke instance is
            // built last receives the order data.
            operationManager.selectOrder.revokeCallBack = new SelectOrder.RevokeCallBack(this.FillRevokeInfo);

            operationManager.revokeOrder.showResultCallBack = new RevokeOrder.ShowResultCallBack(this.ShowResult);

            this.showResult = new ShowResults(this.ShowMessage);

            // Scroll positions from the custom bar are forwarded to the grid through CallBack.
            this.scrollBarH.callBack += new ScrollBarH.CallBack(this.CallBack);

            // A handle is forced here so that Invoke, called from background callbacks, can
            // marshal to this control soon after construction.
            this.CreateHandle();

            // These assignments run after InitializeText, so they replace the resource texts for
            // the same controls. BtnSelAll_Click relies on its own text being exactly this
            // converted string.
            this.SelectFlagF2.HeaderText = Global.ToTraditionalChinese("选择");
            this.BtnRevokeSell.Text = Global.ToTraditionalChinese("撤卖(C)");
            this.BtnRevokeBuy.Text = Global.ToTraditionalChinese("撤买(X)");
            this.BtnRevokeAll.Text = Global.ToTraditionalChinese("全撤(Z/)");
            this.BtnRevokeLast.Text = Global.ToTraditionalChinese("撤最后一笔(V)");
            this.BtnRevokeSame.Text = Global.ToTraditionalChinese("撤相同代码(Y)");
            this.lbChedan.Text = Global.ToTraditionalChinese("在委托记录上用鼠标双击或回车即可撤单");
            this.BtnSelCode.Text = Global.ToTraditionalChinese("查询代码");
            this.BtnSelAll.Text = Global.ToTraditionalChinese("全部选中");
            this.BtnRevoke.Text = Global.ToTraditionalChinese("撤单");
        }

        #endregion

        #region Delegate

        delegate void ShowResults(String result);

        /// <summary>
        /// Called on the thread that completes a cancel request. Invoke waits until ShowMessage
        /// returns, so that thread stays blocked until the user closes the message box.
        /// </summary>
        public void ShowResult(String result)
        {
            this.Invoke(this.showResult, new object[] { result });
        }

        private void ShowMessage(String result)
        {
            MessageBox.Show(result);
            // Closing the message box leads to the order refresh in DrawReferech.
            this.DrawReferech();
        }

        #endregion

        #region Delegate FlushGrid

        /// <summary>
        /// Receives scroll events from ScrollBarH and reuses the grid's own scroll handler. A null
        /// sender is fine because the handler only reads e.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            this.dgDayOrder_Scroll(null, e);
        }

        private delegate void RevokeFill(DataSet dt);
        RevokeFill revokeFill;


        /// <summary>
        /// Entry point for order data from SelectOrder, called off the UI thread. It waits for the
        /// handle, then runs RevokeOrder on the UI thread. Invoke rethrows exceptions from
        /// RevokeOrder, for example a failed integer parse while summing, and they are logged here
        /// instead of reaching the caller.
        /// </summary>
        public void FillRevokeInfo(DataSet dTable)
        {
            try
            {
                this.revokeFill = new RevokeFill(this.RevokeOrder);
                this.HandleCreated();
                this.Invoke(this.revokeFill, new object[] { dTable });
            }
            catch (System.Exception ex)
            {
                WriteLog.WriteMsg("填充委托错误" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the "Order" table. A null data set leaves the grid unchanged.
        /// </summary>
        public void RevokeOrder(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                DataView tempdataview = allOrderDataSet.Tables["Order"].DefaultView;

                // A clause that is always true, so each later condition can simply be appended
                // starting with "and".
                String rowFilter = " 1=1 ";

                if (this.tbCode.Text != "")
                {
                    // Single quotes are doubled so that a typed code cannot end the string literal
                    // in the filter expression.
                    rowFilter += " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                }

                tempdataview.RowFilter = rowFilter;

                // The view passed here is the same DefaultView whose RowFilter was just set, so
                // the totals cover only the rows that pass the filter.
                DataViewAddQueryF3Sum(tempdataview.Table.DefaultView);

                // Binding raises DataBindingComplete, which recolours the rows through ColorRowsByStatus.
                this.dgDayOrder.DataSource = tempdataview.Table;

                // Sorting after binding puts the grid's first row at the highest OrderNo, and
                // CancelLastBil relies on that until a header click sorts differently.
                tempdataview.Table.DefaultView.Sort = " OrderNo desc ";
            }

        }

        #endregion

        #region DataGrid Function

        /// <summary>
        /// Replaces the totals row of a view. Any existing totals row, which holds the totals
        /// marker in Time, is removed first. A new one is added only when more than one row is
        /// visible, so a view of zero or one orders has no totals row.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            //cancel older query result first
            int i;
            // The usual case is a totals row at the end of the view, which is deleted directly.
            // Otherwise the whole view is scanned for one.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (i = 0; i < dataView.Count; ++i)
                {
                    if (dataView[i].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //then do normal processing
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int sumqty = 0;
                int sumUnDeal = 0;

                // AutoID exists only to give the totals row a sort key, so the column is created
                // on first use and then reused.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                // Qty and Balance must hold integers. A blank or non-numeric value makes
                // Int32.Parse throw out of this method.
                for (i = 0; i < dataView.Count; ++i)
                {
                    sumqty += Int32.Parse(dataView[i].Row["Qty"].ToString());
                    sumUnDeal += Int32.Parse(dataView[i].Row["Balance"].ToString());
                }
                // After AddNew the view counts the new row too, so Count - 1 is the number of
                // order rows. For example, three orders with Qty 10, 5 and 2 give a Qty total of
                // 17 and a count of 3.
                DataRowView newRow = dataView.AddNew();
                newRow["Time"] = Global.ToTraditionalChinese("合计");
                newRow["CommodityID"] = Global.ToTraditionalChinese("共" + (dataView.Count - 1) + "条");
                newRow["Qty"] = sumqty;
                newRow["Balance"] = sumUnDeal;
                // Only the totals row has an AutoID. Sorting by AutoID first in
                // dgDayOrder_ColumnHeaderMouseClick keeps this row apart from the sorted orders.
                newRow["AutoID"] = 1000000;

                // This changes only the DataTable's column mapping. Hiding the column in the grid
                // is done in ColorRowsByStatus.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }//private void DataViewAddQueryF3Sum(DataView dataView)

        /// <summary>
        /// Colours every grid row by its Status: white for cancellable statuses, khaki for the
        /// other statuses, and light pink for an empty status. Pink rows are made read-only.
        /// </summary>
        private void ColorRowsByStatus()
        {
            for (int p = 0; p < this.dgDayOrder.Rows.Count; p++)
            {
                // The totals row has no Status, so its value converts to an empty string and the
                // row takes the pink, read-only branch. Its check box therefore cannot be ticked.
                string status = this.dgDayOrder.Rows[p].Cells["Status"].Value.ToString().Trim();
                if (!status.Equals(Global.OrderStatusStrArr[1]) && !status.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (status == "")
                    {
                        this.dgDayOrder.Rows[p].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        this.dgDayOrder.Rows[p].ReadOnly = true;
                    }
                    else
                    {
                        this.dgDayOrder.Rows[p].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                    }
                }
                else
                {
                    this.dgDayOrder.Rows[p].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            try
            {
                // The grid has an AutoID column only if the configuration lists one. Otherwise the
                // lookup gives null and the exception is ignored.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (System.Exception)
            {

            }
        }

        // To wait the creation of (main) window handle (so that this.Invoke could execute)
        public void HandleCreated()
        {
            // Polls every 100 ms. It stops once the handle exists or the control is disposed, so a
            // disposed control does not hold the calling thread forever.
            while (!(this.IsHandleCreated) && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        #endregion

        /// <summary>
        /// 初始化界面文字
        /// </summary>
        private void InitializeText()
        {
            // Loads the button and hint texts from the shared resource manager.
            this.BtnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            this.BtnRevokeAll.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeAll");
            this.BtnRevokeBuy.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeBuy");
            this.BtnRevokeLast.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeLast");
            this.BtnRevokeSame.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSame");
            this.BtnRevokeSell.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSell");
            this.BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelectAll");
            this.BtnSelCode.Text = Global.M_ResourceManager.GetString("TradeStr_SelCode");
            this.lbChedan.Text = Global.M_ResourceManager.GetString("TradeStr_Hint");
        }

        #region BtnEvent
        /// <summary>
        /// All toolbar buttons share this handler and the GotFocus one: the focused button's text
        /// is red and returns to black when focus leaves.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }


        /// <summary>
        /// Toggles selection, using the button's text as the state. The first click ticks every
        /// cancellable row and clears the rest, then switches the text. The next click clears every
        /// row and restores the text. Cells[0] is the SelectFlagF2 check-box column, which
        /// InitializeComponent adds first.
        /// </summary>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            if (this.BtnSelAll.Text.Equals(Global.ToTraditionalChinese("全部选中")))
            {
                for (int p = 0; p < this.dgDayOrder.Rows.Count; p++)
                {
                    if (this.dgDayOrder.Rows[p].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || this.dgDayOrder.Rows[p].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        this.dgDayOrder.Rows[p].Cells[0].Value = true;
                    else
                        this.dgDayOrder.Rows[p].Cells[0].Value = false;
                }
                this.BtnSelAll.Text = Global.ToTraditionalChinese("全不选");
            }
            else
            {
                for (int p = 0; p < this.dgDayOrder.Rows.Count; p++)
                {
                    if (this.dgDayOrder.Rows[p].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || this.dgDayOrder.Rows[p].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        this.dgDayOrder.Rows[p].Cells[0].Value = false;
                    else
                    {
                        this.dgDayOrder.Rows[p].Cells[0].Value = false;
                    }
                }
                this.BtnSelAll.Text = Global.ToTraditionalChinese("全部选中");
            }
        }

        /// <summary>
        /// Resetting the flat border colour restores the value set in InitializeComponent. Every
        /// toolbar click handler does the same before acting.
        /// </summary>
        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.QueryCode();
        }

        #region query once by once code

        /// <summary>
        /// Refilters the bound table by the code in tbCode without new data. Nothing happens before
        /// data is bound.
        /// </summary>
        private void QueryCode()
        {
            DataTable dTable = (DataTable)dgDayOrder.DataSource;
            if (dTable == null)
                return;
            DataView dataView = dTable.DefaultView;
            String rowFilter = " 1=1 ";
            // With no code typed, the filter still drops rows with an empty CommodityID.
            String commodityIDFilter = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                commodityIDFilter = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            rowFilter += commodityIDFilter;

            // Old totals rows, including those the previous filter hid, are dropped. The filter is
            // applied before the totals are rebuilt, so the totals row sums only the rows that
            // pass it.
            foreach (DataRow row in dTable.Select())
                if (row["Time"].ToString() == Global.ToTraditionalChinese("合计")) row.Delete();
            dataView.RowFilter = rowFilter;
            DataViewAddQueryF3Sum(dataView);
        }
        #endregion

        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dTable = (DataTable)dgDayOrder.DataSource;
            // Nothing to sort before order data is bound, nor by the check-box column, which is
            // not in the table.
            if (dTable == null || !dTable.Columns.Contains(dgDayOrder.Columns[e.ColumnIndex].Name))
                return;
            DataView dataView = dTable.DefaultView;

            try
            {
                try
                {
                    // Global.m_order holds " ASC " or " Desc " and is appended directly. If the
                    // table has no AutoID column yet, this sort throws and the sort falls back to
                    // the clicked column alone.
                    dataView.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (System.Exception)
                {
                    dataView.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // This runs even when sorting fails, so the direction flips on every sorting click.
                // Global.m_order is shared, so the next click on any column uses the opposite
                // direction.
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

        /// <summary>
        /// Fires after each binding, including the one in RevokeOrder, so the row colours follow
        /// every data refresh.
        /// </summary>
        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ColorRowsByStatus();
        }

        /// <summary>
        /// Collects every cancellable row, walking from the bottom of the grid upward. For example,
        /// cancellable rows 101 at index 0 and 100 at index 1 give rightOrder "--100--101". The
        /// requests go to WithDrawOrderDay with bCancel true, so an empty list shows the
        /// nothing-to-cancel message.
        /// </summary>
        public void CancelALL()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    // Each request carries the logged-in user and the order number converted by
                    // Tools.StrToLong.
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// Same as CancelALL, but limited to cancellable rows whose B_S value equals
        /// Global.BuySellStrArr[1].
        /// </summary>
        public void CancelBuy()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (this.dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// Same as CancelBuy, but matching Global.BuySellStrArr[2].
        /// </summary>
        public void CancelSell()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (this.dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 撤最后一笔单
        /// </summary>
        public void CancelLastBil()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            // An empty grid only shows a prompt dialog, and no request is sent.
            if (this.dgDayOrder.Rows.Count < 1)
            {
                messageForm = new MessageForm(Global.ToTraditionalChinese("删除委托结果"), Global.ToTraditionalChinese("请选择您要撤的委托单后，点击撤单！"), 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            else
            {
                // Row 0 is the first displayed row. After the sort in RevokeOrder that is the
                // highest order number, but after a header click it is whatever sorts first.
                int i = 0;
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
                this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
            }
        }

        /// <summary>
        /// Sends the collected requests, first asking for confirmation when RevorkeConfirmYN is 0.
        /// An empty list shows a message chosen by bCancel. Whatever the outcome, every tick is
        /// cleared afterwards, so cancelling never leaves rows selected.
        /// </summary>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, String rightOrder, bool bCancel)
        {
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作"), Global.ToTraditionalChinese("确定要撤消委托单号为:【" + rightOrder + "】的委托吗？"), 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // isOK is read after Dispose. It is set while the dialog is shown and is still
                    // readable on the disposed object.
                    if (messageForm.isOK)
                    {
                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else
                {
                    operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                }
            }
            else
            {
                String strErrMsg = "";
                if (bCancel)
                {
                    strErrMsg = "没有可撤委托";
                }
                else
                {
                    strErrMsg = "请至少选择一条！";
                }
                messageForm = new MessageForm(Global.ToTraditionalChinese("删除委托结果"), Global.ToTraditionalChinese(strErrMsg), 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            // Walks every row and clears only ticked boxes. Rows whose box was never touched hold
            // null and are skipped before the bool cast.
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value)
                    {
                        dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;
                    }
                }

            }

        }
        /// <summary>
        /// Runs after a cancel result is shown. It acts only while Global.Revorke is true, sets the
        /// refresh flags, asks OperationManager to reload the order information, then clears
        /// Revorke so later results do not trigger another reload.
        /// </summary>
        private void DrawReferech()
        {
            if (Global.Revorke == true)
            {
                Global.IsRefrshOrderInfoBuffer = true;
                this.operationManager.RefreshOrderInfo(false);
                Global.IsOrderRefresh = true;
                Global.IsDayOrderRefresh = true;

                Global.Revorke = false;
            }
        }
        #endregion

        /// <summary>
        /// 全撤（Z）单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CancelALL();
        }

        /// <summary>
        /// 撤买（X）单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CancelBuy();
        }

        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CancelSell();
        }
        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CancelLastBil();
        }

        /// <summary>
        /// Cancels the double-clicked order. A click on the header row, index -1, is ignored.
        /// </summary>
        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            if (e.RowIndex != -1)
            {
                // Cells[1] is the first configured column after the check box. A double-click on
                // the totals row is ignored when that cell holds the totals marker.
                if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == Global.ToTraditionalChinese("合计"))
                {
                    return;
                }

                MessageForm messageForm;
                // Only the two cancellable statuses are sent, the same test used by the bulk
                // paths. Any other status shows an error dialog naming the order number.
                if (this.dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                     || this.dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (IniData.GetInstance().RevorkeConfirmYN == 0)
                    {
                        messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作"), Global.ToTraditionalChinese("确定要撤消委托单号为【" + this.dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的委托单吗?"), 0);
                        messageForm.Owner = this.ParentForm;
                        messageForm.ShowDialog();
                        messageForm.Dispose();
                        if (messageForm.isOK)
                        {
                            IDataVO.WithDrawOrderRequestVO withDrawOrderRequestVO = new IDataVO.WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);

                            operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        }
                    }
                    else  //不需要确认的情况下可以撤单
                    {
                        IDataVO.WithDrawOrderRequestVO withDrawOrderRequestVO = new IDataVO.WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);

                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else
                {
                    string s = "委托单号:" + this.dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                    messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作错误提示"), Global.ToTraditionalChinese(s), 1);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                }
            }
        }


        #region 重绘类的属性

        /// <summary>
        /// Positions the custom scroll bar from the total and average column widths computed in
        /// AddDayOrderColumn.
        /// </summary>
        public void SetScrollState()
        {
            this.scrollBarH.SetPosition(this.wid, this.columnWidth);
        }

        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {

            // Before the columns are built wid is 0 and the bar is not moved. The null check
            // covers SizeChanged firing before the constructor assigns scrollBarH.
            if (this.scrollBarH != null && this.wid != 0)
            {
                this.scrollBarH.SetPosition(this.wid, columnWidth);
            }
        }

        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Vertical scroll events are ignored. Horizontal ones set the grid's offset
                // directly, whether they come from the grid or from ScrollBarH.
                this.dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        #endregion

        /// <summary>
        /// 撤相同代码单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.CancelSame();
        }

        /// <summary>
        /// Cancels the cancellable rows whose CommodityID matches the trimmed text in tbCode,
        /// ignoring case. With an empty tbCode only rows with an empty CommodityID match.
        /// </summary>
        private void CancelSame()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (this.dgDayOrder["CommodityID", i].Value.ToString().ToLower() == this.tbCode.Text.Trim().ToLower())
                {
                    if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Cancel();
        }

        /// <summary>
        /// Cancels only ticked rows that have a cancellable status. It passes bCancel false, so an
        /// empty list shows the select-at-least-one message instead of nothing-to-cancel.
        /// </summary>
        private void Cancel()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = string.Empty;
            String wrongOrder = string.Empty;
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value)
                    {
                        if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                            || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        {
                            rightOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            wrongOrder += "--" + this.dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }

            }

            this.WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, false);
        }

        /// <summary>
        /// Builds the grid columns at Load, after construction, from OperationManager's column
        /// configuration.
        /// </summary>
        private void DayOrder_Load(object sender, EventArgs e)
        {
            this.AddDayOrderColumn();
        }

        #region 动态增加列

        /// <summary>
        /// Reads the semicolon-separated column names in m_strItems and looks each up in
        /// m_htItemInfoRevorke for its header, width and format. DataPropertyName binds each column
        /// to the table column of the same name, because AutoGenerateColumns is off. SelectFlagF2
        /// already exists, so only its settings are applied. Widths of 35, 80 and 60 give wid 175
        /// and columnWidth 58 by integer division. A name with no entry makes the lookup return
        /// null, and the exception is logged, leaving the columns added so far and wid unchanged.
        /// </summary>
        private void AddDayOrderColumn()
        {
            this.dgDayOrder.AutoGenerateColumns = false;
            int wid = 0;
            int counter = 0;
            try
            {
                if (operationManager.allOrderItemInfo.m_strItems != null
                    && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string[] strItemArray = operationManager.allOrderItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < strItemArray.Length; i++)
                    {
                        ColItemInfo colItemInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[strItemArray[i]];
                        if (strItemArray[i] != "SelectFlagF2")
                        {
                            this.dgDayOrder.Columns.Add(strItemArray[i], colItemInfo.name);
                        }
                        this.dgDayOrder.Columns[strItemArray[i]].MinimumWidth = colItemInfo.width;
                        this.dgDayOrder.Columns[strItemArray[i]].FillWeight = colItemInfo.width;
                        this.dgDayOrder.Columns[strItemArray[i]].DefaultCellStyle.Format = colItemInfo.format;
                        this.dgDayOrder.Columns[strItemArray[i]].DataPropertyName = strItemArray[i];
                        wid += colItemInfo.width;
                        counter++;
                    }
                    this.wid = wid;
                    this.columnWidth = this.wid / counter;
                    this.SetScrollState();
                }
            }
            catch (System.Exception e)
            {
                WriteLog.WriteMsg(e.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container's components, then the base control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar panel, docked at the top, and the order grid, which fills the rest.
        /// Rows cannot be added or deleted by the user, so the grid shows no placeholder row and
        /// Rows.Count equals the bound rows that the cancel loops walk. The check-box column is
        /// added first and becomes index 0. The grid events, the shared focus handlers and the Load
        /// handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Revoke));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BtnRevokeSell = new ButtonTemp();
            this.BtnRevokeBuy = new ButtonTemp();
            this.BtnRevokeAll = new ButtonTemp();
            this.BtnRevokeLast = new ButtonTemp();
            this.BtnRevokeSame = new ButtonTemp();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new ButtonTemp();
            this.BtnRevoke = new ButtonTemp();
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDayOrder
            // 
            this.dgDayOrder.AllowUserToAddRows = false;
            this.dgDayOrder.AllowUserToDeleteRows = false;
            this.dgDayOrder.AllowUserToResizeRows = false;
            this.dgDayOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgDayOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgDayOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgDayOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDayOrder.EnableHeadersVisualStyles = false;
            this.dgDayOrder.Location = new System.Drawing.Point(0, 34);
            this.dgDayOrder.Name = "dgDayOrder";
            this.dgDayOrder.RowHeadersVisible = false;
            rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDayOrder.RowsDefaultCellStyle = rowsCellStyle;
            this.dgDayOrder.RowTemplate.Height = 23;
            this.dgDayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDayOrder.Size = new System.Drawing.Size(1013, 508);
            this.dgDayOrder.TabIndex = 10;
            this.dgDayOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellDoubleClick);
            this.dgDayOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDayOrder_ColumnHeaderMouseClick);
            this.dgDayOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgDayOrder_DataBindingComplete);
            this.dgDayOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgDayOrder_Scroll);
            this.dgDayOrder.SizeChanged += new System.EventHandler(this.dgDayOrder_SizeChanged);
            // 
            // SelectFlagF2
            // 
            this.SelectFlagF2.HeaderText = "选择";
            this.SelectFlagF2.Name = "SelectFlagF2";
            this.SelectFlagF2.Width = 35;
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(294, 6);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            this.BtnRevokeSell.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSell.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(221, 6);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeBuy.TabIndex = 4;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            this.BtnRevokeBuy.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeBuy.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeAll.Location = new System.Drawing.Point(148, 6);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeAll.TabIndex = 3;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            this.BtnRevokeAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(368, 6);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeLast.TabIndex = 6;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            this.BtnRevokeLast.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeLast.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSame.BackgroundImage")));
            this.BtnRevokeSame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeSame.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSame.Location = new System.Drawing.Point(473, 6);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeSame.TabIndex = 7;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            this.BtnRevokeSame.Click += new System.EventHandler(this.BtnRevokeSame_Click);
            this.BtnRevokeSame.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSame.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbChedan);
            this.panel1.Controls.Add(this.BtnSelCode);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.BtnSelAll);
            this.panel1.Controls.Add(this.BtnRevoke);
            this.panel1.Controls.Add(this.BtnRevokeSell);
            this.panel1.Controls.Add(this.BtnRevokeBuy);
            this.panel1.Controls.Add(this.BtnRevokeAll);
            this.panel1.Controls.Add(this.BtnRevokeLast);
            this.panel1.Controls.Add(this.BtnRevokeSame);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 34);
            this.panel1.TabIndex = 8;
            // 
            // lbChedan
            // 
            this.lbChedan.AutoSize = true;
            this.lbChedan.ForeColor = System.Drawing.Color.Red;
            this.lbChedan.Location = new System.Drawing.Point(764, 7);
            this.lbChedan.Name = "lbChedan";
            this.lbChedan.Size = new System.Drawing.Size(221, 12);
            this.lbChedan.TabIndex = 10;
            this.lbChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelCode.BackgroundImage")));
            this.BtnSelCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelCode.FlatAppearance.BorderSize = 0;
            this.BtnSelCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelCode.Location = new System.Drawing.Point(675, 5);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 25);
            this.BtnSelCode.TabIndex = 9;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new System.EventHandler(this.BtnSelCode_Click);
            this.BtnSelCode.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelCode.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(584, 6);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 8;
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(4, 6);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 1;
            this.BtnSelAll.Text = "全部选中";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevoke.BackgroundImage")));
            this.BtnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevoke.FlatAppearance.BorderSize = 0;
            this.BtnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevoke.Location = new System.Drawing.Point(76, 6);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(67, 25);
            this.BtnRevoke.TabIndex = 2;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            this.BtnRevoke.Click += new System.EventHandler(this.BtnRevoke_Click);
            this.BtnRevoke.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevoke.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // Revoke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "Revoke";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
