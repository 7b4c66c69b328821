/*
 * Shows a user's orders in a grid and sends withdraw requests for selected orders through the
 * shared OperationManager. Order data arrives through a callback registered in the constructor and
 * is marshalled onto the UI thread. A total row is appended before the data is bound to the grid,
 * and the grid's DataBindingComplete handler then colors rows by status. The Cancel methods, the
 * double-click handler and WithDrawOrder build WithDrawOrderRequestVO lists from rows whose status
 * is entry 1 or 2 of Global.OrderStatusStrArr, optionally confirm with a dialog, submit them, and
 * then call DrawReferech, which re-queries orders when Global.Revorke is set. Grid columns come
 * from configuration when the control loads, and a separate horizontal scroll bar moves the grid
 * using the widths computed there.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl {
    public class Order : System.Windows.Forms.UserControl {
        /// <summary>
        /// Singleton shared with the rest of the client; the constructor registers this control's
        /// callbacks on its selectOrder and revokeOrder members.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Sum of the configured widths of every visible column, set by AddOrderColumns; it stays 0
        /// until then, which dgAllOrder_SizeChanged uses to skip positioning the scroll bar.
        /// </summary>
        private int wid;
        /// <summary>
        /// Average visible column width (wid divided by the visible column count), handed to the
        /// scroll bar together with wid.
        /// </summary>
        private int columnWidth;
        #region 横向滚动条
        /// <summary>
        /// Separate scroll bar docked at the bottom; its callback sets the grid's horizontal
        /// offset.
        /// </summary>
        private ScrollBarH scrollBarH;
        #endregion

        /// <summary>
        /// Public setter lets outside code replace the value that dgAllOrder_SizeChanged and the
        /// scroll bar rely on.
        /// </summary>
        public int Wid {
            get { return wid; }
            set { wid = value; }
        }

        public int ColumnWidth {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        /// <summary>
        /// Delegate kept so FillAllOrder can pass dsAllOrder to Invoke.
        /// </summary>
        private FillOrder fillAllOrder;
        private System.Windows.Forms.DataGridView dgAllOrder;
        private System.Windows.Forms.Button BtnRevokeSell;
        private System.Windows.Forms.Button BtnRevokeBuy;
        private System.Windows.Forms.Button BtnRevokeAll;
        private System.Windows.Forms.Button BtnRevokeLast;
        private System.Windows.Forms.Button BtnRevokeSame;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labChedan;
        private System.Windows.Forms.Button BtnSelCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Button ButSelAll;
        private System.Windows.Forms.Button BtnRevoke;

        public Order() {
            #region 横向滚动条
            // Added before InitializeComponent, so it is in Controls ahead of the designer's panel
            // and grid.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            Controls.Add(scrollBarH);
            #endregion

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Plain assignment replaces any earlier delegate, so the most recently constructed
            // Order receives query results and revoke refreshes.
            operationManager.selectOrder.allOrderCallBack = new SelectOrder.AllOrderCallBack(this.FillAllOrder);
            operationManager.revokeOrder.drawOrderReferech = new RevokeOrder.DrawOrderReferech(this.DrawReferech);
            // Scroll-bar moves are forwarded through CallBack into the grid's own scroll handler.
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);

            // Forces the window handle now, so that Invoke in FillAllOrder can succeed even before
            // the control is shown.
            CreateHandle();

            #region 语言处理
            // Designer texts are overwritten here so every caption goes through the same
            // Traditional Chinese conversion.
            BtnRevokeSell.Text = Global.ToTraditionalChinese("撤卖(C)");
            BtnRevokeBuy.Text = Global.ToTraditionalChinese("撤买(X)");
            BtnRevokeAll.Text = Global.ToTraditionalChinese("全撤(Z/)");
            BtnRevokeLast.Text = Global.ToTraditionalChinese("撤最后一笔(V)");
            BtnRevokeSame.Text = Global.ToTraditionalChinese("撤相同代码(Y)");
            labChedan.Text = Global.ToTraditionalChinese("在委托记录上用鼠标双击或回车即可撤单");
            BtnSelCode.Text = Global.ToTraditionalChinese("查询代码");
            ButSelAll.Text = Global.ToTraditionalChinese("全部选中");
            BtnRevoke.Text = Global.ToTraditionalChinese("撤单");
            #endregion
        }

        #region 横向滚动
        /// <summary>
        /// Forwards with a null sender; dgAllOrder_Scroll ignores the sender and acts only on
        /// horizontal events.
        /// </summary>
        public void CallBack(ScrollEventArgs e) {
            dgAllOrder_Scroll(null, e);
        }
        #endregion
        /// <summary>
        /// Signature matches dsAllOrder so it can be marshalled with Control.Invoke.
        /// </summary>
        private delegate void FillOrder(DataSet dt);
        /// <summary>
        /// Result callback for order queries. It waits for the handle, then runs dsAllOrder
        /// synchronously on the UI thread. Any exception thrown while filling, including one that
        /// Invoke carries back from dsAllOrder, is caught here and logged, so the caller never sees
        /// it.
        /// </summary>
        public void FillAllOrder(DataSet dTable) {
            try {
                fillAllOrder = new FillOrder(dsAllOrder);
                // Invoke needs a window handle; without this wait an early callback would throw.
                HandleCreated();
                this.Invoke(fillAllOrder, new object[] { dTable });
            } catch (Exception ex) {
                WriteLog.WriteMsg("填充委托错误" + ex.Message);
            }
        }

        /// <summary>
        /// A null DataSet is ignored and the grid keeps its current data. The total row is added to
        /// the table's DefaultView before binding, and the DataGridView shows that same view, so
        /// the OrderNo descending sort set afterwards applies to what the user sees.
        /// </summary>
        public void dsAllOrder(DataSet allOrderDataSet) {
            if (allOrderDataSet != null) {
                DataView dv = new DataView(allOrderDataSet.Tables["Order"]);
                DataViewAddQueryF3Sum(dv.Table.DefaultView);
                dgAllOrder.DataSource = dv.Table;
                dv.Table.DefaultView.Sort = " OrderNo Desc ";
            }
        }

        /// <summary>
        /// Removes any existing total row (Time equal to the converted total marker) and then, if
        /// more than one row remains visible, appends a new one. Qty and Balance are summed with
        /// int.Parse over the visible rows, so a non-integer value throws. Example: three rows with
        /// Qty 100, 200 and 300 give Qty 600. Because AddNew has already added the new row, Count -
        /// 1 is 3, the number of data rows.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView) {

            // Fast path: when the total row is last, only that row is removed; otherwise every row
            // is scanned for the marker.
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["Time"].ToString()== Global.ToTraditionalChinese("合计")) {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            } else {
                for(int i =0;i<dataView.Count;i++){
                    if (dataView[i].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // A single row gets no total row.
            if (dataView.Count > 1) {
                dataView.AllowNew = true;
                int TotalNum = 0;
                int TotalBalance = 0;

                // AutoID exists only on the total row; the sort handler puts it first in the sort
                // so the total row's place stays fixed whichever column is sorted.
                if (!dataView.Table.Columns.Contains("AutoID")) {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++) {
                    TotalNum += int.Parse(dataView[i].Row["Qty"].ToString());
                    TotalBalance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                DataRowView newRow = dataView.AddNew();
                newRow["Time"] = Global.ToTraditionalChinese("合计");
                newRow["CommodityID"] = Global.ToTraditionalChinese("共" + (dataView.Count - 1) + "条");
                newRow["Qty"] = TotalNum;
                newRow["Balance"] = TotalBalance;
                newRow["AutoID"] = 1000000;
                // Hidden mapping keeps the helper column out of the table's XML output; the grid
                // column is hidden separately in ColorRowsByStatus.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }
        /// <summary>
        /// Status entries 1 and 2 of Global.OrderStatusStrArr show white. An empty status shows
        /// light pink and makes the row read-only. Any other status shows khaki.
        /// </summary>
        private void ColorRowsByStatus() {
            for (int i = 0; i < dgAllOrder.Rows.Count; i++) {
                string status = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!status.Equals(Global.OrderStatusStrArr[1]) && !status.Equals(Global.OrderStatusStrArr[2])) {
                    if (status == "") {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dgAllOrder.Rows[i].ReadOnly = true;
                    } else {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                } else {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            try {
                // When the grid has no AutoID column, the lookup yields null and the resulting
                // exception is ignored.
                dgAllOrder.Columns["AutoID"].Visible = false;
            } catch (Exception ex) {
            }
        }

        /// <summary>
        /// Blocks the calling thread, polling every 100 ms, until the handle exists or the control
        /// is disposed.
        /// </summary>
        public void HandleCreated() {
            while (!IsHandleCreated && !IsDisposed)
                System.Threading.Thread.Sleep(100);
        }


        /// <summary>
        /// 全部选中事件处理(全选和全不选切换)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButSelAll_Click(object sender, EventArgs e) {
            // The button caption holds the toggle state: the select caption means the next click
            // selects, and the caption is then switched.
            if (ButSelAll.Text.Equals(Global.ToTraditionalChinese("全部选中"))) {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++) {
                    // Only rows whose status is entry 1 or 2 get the column-0 cell checked; every
                    // other row is unchecked.
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {
                        dgAllOrder.Rows[i].Cells[0].Value = true;
                    } else
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                }
                ButSelAll.Text = Global.ToTraditionalChinese("全不选");
            } else {
                // Both branches clear the cell, so this mode unchecks every row.
                for (int i = 0; i < dgAllOrder.Rows.Count; i++) {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    } else {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                ButSelAll.Text = Global.ToTraditionalChinese("全部选中");
            }
        }
        /// <summary>
        /// 查询代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelCode_Click(object sender, EventArgs e) {
            this.QueryCode();
        }

        /// <summary>
        /// Filters the bound table's DefaultView by commodity code and rebuilds the total row for
        /// the filtered rows. An empty box shows every row with a non-empty CommodityID. Single
        /// quotes are doubled for the RowFilter literal, so the input A'B becomes 'A''B'. Without a
        /// bound table, nothing happens.
        /// </summary>
        private void QueryCode() {
            DataTable tb = (DataTable)dgAllOrder.DataSource;
            if (tb == null) return;
            DataView dv = tb.DefaultView;
            string filter = " 1=1 ";
            string fil = " and CommodityID<>'' ";
            if (tbCode.Text != "") {
                fil = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            filter += fil;
            // Drops the old totals, including those the previous filter hid.
            foreach (DataRow row in tb.Select())
                if (row["Time"].ToString() == Global.ToTraditionalChinese("合计")) row.Delete();
            // The filter is set before the totals are rebuilt, so they count and sum only the
            // matching rows.
            dv.RowFilter = filter;
            DataViewAddQueryF3Sum(dv);
        }
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            DataTable tb = (DataTable)dgAllOrder.DataSource;
            // Nothing to sort before the first data, nor by the check-box column, which is not in
            // the table.
            if (tb == null || !tb.Columns.Contains(dgAllOrder.Columns[e.ColumnIndex].Name)) return;
            DataView dv = tb.DefaultView;
            #region 表格排序
            // Sorting by AutoID first throws when the table has no AutoID column (no total row was
            // ever added); the fallback then sorts by the clicked column alone.
            try {
                try {
                    dv.Sort = " AutoID ASC, " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                } catch (Exception ex) {
                    dv.Sort = " " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            } finally {
                // Global.m_order is shared static state and flips on every click, even when
                // sorting fails, so the next header click sorts the other way.
                if (Global.m_order == " ASC ") {
                    Global.m_order = " Desc ";
                } else {
                    Global.m_order = " ASC ";
                }
            }
            #endregion //表格排序
        }
        /// <summary>
        /// Runs after every rebinding, so colors and the hidden AutoID column are reapplied
        /// whenever new data or a new sort arrives.
        /// </summary>
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            ColorRowsByStatus();
        }

        /// <summary>
        /// 全撤按钮
        /// </summary>
        public void CancelALL() {

            MessageForm m_Message = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = String.Empty;
            String errorOrder = String.Empty;
            #region 全撤
            // Walks the rows from the bottom up and queues every row whose status is entry 1 or 2.
            // Order numbers are joined with "--" for the confirm text: eligible rows 7 then 5 in
            // grid order give "--5--7".
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--) {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {

                    rightOrder = rightOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();

                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    // Tools.StrToLong converts the trimmed grid text into the numeric order number
                    // the request carries.
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);

                } else {
                    errorOrder = errorOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderRequestVOList, m_Message, rightOrder);
            #endregion
        }

        /// <summary>
        /// 撤买按钮
        /// </summary>
        public void CancelBuy() {
            MessageForm m_Message = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = String.Empty;
            String errorOrder = String.Empty;
            #region 全撤
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--) {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {
                    // Among the eligible rows, only those whose B_S cell equals entry 1 of
                    // Global.BuySellStrArr are queued.
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1])) {

                        rightOrder = rightOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);

                    }


                } else {
                    errorOrder = errorOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderRequestVOList, m_Message, rightOrder);
            #endregion
        }

        /// <summary>
        /// 撤卖按钮
        /// </summary>
        public void CancelSell() {
            MessageForm m_Message = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = String.Empty;
            String errorOrder = String.Empty;
            #region 全撤
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--) {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {
                    // Among the eligible rows, only those whose B_S cell equals entry 2 of
                    // Global.BuySellStrArr are queued.
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2])) {

                        rightOrder = rightOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);

                    }


                } else {
                    errorOrder = errorOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderRequestVOList, m_Message, rightOrder);
            #endregion
        }

        /// <summary>
        /// 撤最后一笔按钮
        /// </summary>
        public void CancelLastBil() {
            MessageForm m_Message = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            String rightOrder = String.Empty;
            String errorOrder = String.Empty;
            // An empty grid shows the "nothing to withdraw" dialog directly, without calling
            // WithDrawOrder.
            if (dgAllOrder.Rows.Count < 1) {
                m_Message = new MessageForm(Global.ToTraditionalChinese("删除委托结果"), Global.ToTraditionalChinese("没有可撤的委托单！"), 1);
                m_Message.Owner = this.ParentForm;
                m_Message.ShowDialog();
                m_Message.Dispose();
            } else {
                int i = 0;
                // Scans from the top row and queues only the first eligible row. Under the default
                // OrderNo descending sort that is the highest order number, unless the user has
                // re-sorted by a header.
                for (i = 0; i < dgAllOrder.Rows.Count; i++) {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {

                        rightOrder = rightOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        break;
                    }
                    // When the last row is reached with no eligible row, the loop stops with an
                    // empty list, and WithDrawOrder then shows the "nothing to withdraw" dialog.
                    if (i >= dgAllOrder.Rows.Count - 1) {

                        errorOrder = errorOrder + "--" + (dgAllOrder.Rows[i].Cells["OrderNo"].Value).ToString().Trim();
                        break;
                    }
                }
                WithDrawOrder(withDrawOrderRequestVOList, m_Message, rightOrder);
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="withDrawOrderRequestVOList"></param>
        /// <param name="messageForm"></param>
        /// <param name="rightOrder"></param>
        private void WithDrawOrder(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, String rightOrder) {
            // The messageForm argument is replaced in every branch, so the value callers pass is
            // never read. With RevorkeConfirmYN equal to 0, the user must confirm in a dialog that
            // lists the order numbers; any other value submits at once. An empty list only shows
            // the "nothing to withdraw" dialog.
            if (withDrawOrderRequestVOList.Count > 0) {
                if (IniData.GetInstance().RevorkeConfirmYN == 0) {
                    messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作"), Global.ToTraditionalChinese("确定要撤消委托单号为:【" + rightOrder + "】的委托吗？"),
                        0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();

                    // Only a confirmed dialog submits the requests and refreshes; cancelling
                    // leaves the orders as they are.
                    if (messageForm.isOK) {
                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        this.DrawReferech();
                    }
                } else {
                    operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    DrawReferech();
                }
            } else {
                messageForm = new MessageForm(Global.ToTraditionalChinese("删除委托结果"), Global.ToTraditionalChinese("没有可撤的委托单！"), 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }

        /// <summary>
        /// Also registered as the revokeOrder refresh callback. It re-queries the order list only
        /// while Global.Revorke is set and then clears the flag, so several calls after one
        /// withdrawal trigger at most one query.
        /// </summary>
        private void DrawReferech() {
            if (Global.Revorke) {
                operationManager.selectOrder.QueryAllOrderInfoLoad();
                //---------------清空后续载入数据标志
                Global.Revorke = false;
            }
        }

        private void BtnRevokeAll_Click(object sender, EventArgs e) {

        }

        #region 横向滚动条
        /// <summary>
        /// 表格横向滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgAllOrder_Scroll(object sender, ScrollEventArgs e) {
            // Vertical scroll events are ignored; the horizontal value maps directly to the grid's
            // pixel offset.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                dgAllOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }
        /// <summary>
        /// 表格大小改变时，设置滚动条显示位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_SizeChanged(object sender, EventArgs e) {
            // Before AddOrderColumns has set wid, the scroll bar has no column widths to work
            // with, so it is left alone.
            if (wid != 0) {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }
        #endregion

        /// <summary>
        /// Builds the columns when the control first loads, once the shared OperationManager
        /// configuration can be read.
        /// </summary>
        private void MainPageR_Load(object sender, System.EventArgs e) {
            this.AddOrderColumns();
        }

        /// <summary>
        /// 动态添加表格列信息
        /// </summary>
        private void AddOrderColumns() {
            // Columns come only from configuration; the bound table's other fields, such as
            // AutoID, get no columns.
            dgAllOrder.AutoGenerateColumns = false;
            int width = 0, columnCount = 0;
            try {
                // m_strItems is a semicolon-separated list of keys, and each key is looked up in
                // m_htItemInfo for its caption, width and format. Each key is both the column name
                // and the DataPropertyName, so columns bind to table fields of the same name.
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfo.Count > 0) {
                    string itemInfoOrder = operationManager.allOrderItemInfo.m_strItems;
                    string[] itemOrder = itemInfoOrder.Split(';');
                    for (int i = 0; i < itemOrder.Length; i++) {
                        ColItemInfo ci = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfo[itemOrder[i]];
                        dgAllOrder.Columns.Add(itemOrder[i], ci.name);
                        dgAllOrder.Columns[itemOrder[i]].MinimumWidth = ci.width;
                        dgAllOrder.Columns[itemOrder[i]].FillWeight = ci.width;
                        dgAllOrder.Columns[itemOrder[i]].DefaultCellStyle.Format = ci.format;
                        dgAllOrder.Columns[itemOrder[i]].DataPropertyName = itemOrder[i];
                        // The first configured column is hidden and left out of the width sums.
                        // Example: keys with widths 40, 80 and 100 give wid 180 over 2 columns, so
                        // columnWidth is 90.
                        if (i == 0) {
                            dgAllOrder.Columns[i].Visible = false;
                        } else {
                            width = width + ci.width;
                            columnCount++;
                        }
                    }
                    this.wid = width;
                    // With only one key, columnCount stays 0 and this division throws; the catch
                    // below logs it, and the columns already added remain.
                    this.columnWidth = this.wid / columnCount;
                    scrollBarH.SetPosition(wid, columnWidth);
                }
            } catch (Exception ex) {
                // A key missing from m_htItemInfo also ends here, leaving only the columns added
                // before it.
                WriteLog.WriteMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Withdraws a single double-clicked order. Header clicks (row -1) and the total row,
        /// identified by cell 1 holding the total marker, do nothing. Eligible rows follow the same
        /// RevorkeConfirmYN rule as WithDrawOrder, and any other row shows a dialog naming the
        /// order number as not withdrawable.
        /// </summary>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            if (e.RowIndex != -1) {
                if (dgAllOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == Global.ToTraditionalChinese("合计")) {
                    return;
                }
                MessageForm m_Message = null;
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2])) {
                    if (IniData.GetInstance().RevorkeConfirmYN == 0) {
                        m_Message = new MessageForm(Global.ToTraditionalChinese("撤单操作"),
                            Global.ToTraditionalChinese("确定要撤消委托单号为【" + (dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value).ToString().Trim() + "】的委托单吗?"), 0);
                        m_Message.Owner = this.ParentForm;
                        m_Message.ShowDialog();
                        m_Message.Dispose();

                        if (m_Message.isOK) {
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value).ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                            operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                            this.DrawReferech();
                        }
                    } else {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong((dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value).ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        this.DrawReferech();
                    }
                } else {
                    string s = "委托单号:" + (dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value).ToString().Trim() + "不属于可撤单";
                    m_Message = new MessageForm(Global.ToTraditionalChinese("撤单操作错误提示"), Global.ToTraditionalChinese(s), 1);
                    m_Message.Owner = this.ParentForm;
                    m_Message.ShowDialog();
                    m_Message.Dispose();
                }
            }
        }

        #region 窗口布局
        /// <summary>
        /// Disposes the designer container's components before the base control releases its
        /// children and handle.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgAllOrder = new System.Windows.Forms.DataGridView();
            this.BtnRevokeSell = new System.Windows.Forms.Button();
            this.BtnRevokeBuy = new System.Windows.Forms.Button();
            this.BtnRevokeAll = new System.Windows.Forms.Button();
            this.BtnRevokeLast = new System.Windows.Forms.Button();
            this.BtnRevokeSame = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new System.Windows.Forms.Button();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.ButSelAll = new System.Windows.Forms.Button();
            this.BtnRevoke = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAllOrder
            // 
            this.dgAllOrder.AllowUserToAddRows = false;
            this.dgAllOrder.AllowUserToDeleteRows = false;
            this.dgAllOrder.AllowUserToResizeRows = false;
            this.dgAllOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAllOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgAllOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgAllOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgAllOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAllOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllOrder.EnableHeadersVisualStyles = false;
            this.dgAllOrder.Location = new System.Drawing.Point(0, 3);
            this.dgAllOrder.Name = "dgAllOrder";
            this.dgAllOrder.ReadOnly = true;
            this.dgAllOrder.RowHeadersVisible = false;
            this.dgAllOrder.RowTemplate.Height = 23;
            this.dgAllOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAllOrder.Size = new System.Drawing.Size(1010, 536);
            this.dgAllOrder.TabIndex = 1;
            this.dgAllOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellDoubleClick);
            this.dgAllOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllOrder_ColumnHeaderMouseClick);
            this.dgAllOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgAllOrder_DataBindingComplete);
            this.dgAllOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgAllOrder_Scroll);
            this.dgAllOrder.SizeChanged += new System.EventHandler(this.dgAllOrder_SizeChanged);
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.Location = new System.Drawing.Point(286, 7);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.Location = new System.Drawing.Point(212, 7);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeBuy.TabIndex = 6;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.Location = new System.Drawing.Point(138, 7);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeAll.TabIndex = 7;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.Location = new System.Drawing.Point(360, 7);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 20);
            this.BtnRevokeLast.TabIndex = 4;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.Location = new System.Drawing.Point(466, 7);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 20);
            this.BtnRevokeSame.TabIndex = 1;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labChedan);
            this.panel1.Controls.Add(this.BtnSelCode);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.ButSelAll);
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
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // labChedan
            // 
            this.labChedan.AutoSize = true;
            this.labChedan.ForeColor = System.Drawing.Color.Red;
            this.labChedan.Location = new System.Drawing.Point(764, 7);
            this.labChedan.Name = "labChedan";
            this.labChedan.Size = new System.Drawing.Size(221, 12);
            this.labChedan.TabIndex = 12;
            this.labChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.Location = new System.Drawing.Point(675, 6);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 20);
            this.BtnSelCode.TabIndex = 11;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new System.EventHandler(this.BtnSelCode_Click);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(584, 7);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 10;
            // 
            // ButSelAll
            // 
            this.ButSelAll.Location = new System.Drawing.Point(3, 7);
            this.ButSelAll.Name = "ButSelAll";
            this.ButSelAll.Size = new System.Drawing.Size(72, 20);
            this.ButSelAll.TabIndex = 8;
            this.ButSelAll.Text = "全部选中";
            this.ButSelAll.UseVisualStyleBackColor = true;
            this.ButSelAll.Click += new System.EventHandler(this.ButSelAll_Click);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.Enabled = false;
            this.BtnRevoke.Location = new System.Drawing.Point(78, 7);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(57, 20);
            this.BtnRevoke.TabIndex = 9;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            // 
            // Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgAllOrder);
            this.Name = "Order";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.MainPageR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
