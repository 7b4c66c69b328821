/*
 * Shows the day's orders in a grid and lets the user withdraw them. Query results arrive through
 * FillDayOrderInfo, which the constructor registers as the order query callback. It waits for the
 * window handle and marshals the DataSet onto the UI thread. There FillDayOrder filters the
 * "Order" table by the code box, rebuilds a totals row and binds the table, and
 * DataBindingComplete then colours the rows by status. Every withdraw path takes rows whose Status
 * is entry 1 or 2 of Global.OrderStatusStrArr, builds WithDrawOrderRequestVO requests for
 * operationManager.revokeOrder, may ask for confirmation first, and may re-query afterwards.
 * Header clicks sort with the totals row kept last, and a separate horizontal scroll bar drives
 * the grid's scroll offset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using ToolsLibrary.util;
using System.Collections;
using System.Threading;

using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
	/// <summary>
	/// DayOrder 的摘要说明。
	/// </summary>
	public class DayOrder : System.Windows.Forms.UserControl
	{
		#region 变量
        /// <summary>
        /// Shared manager that supplies the query callback slot, the withdraw operation and the
        /// column layout used by AddDayOrderColumn.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        //定义委托方法类型
        private delegate void DayOrderFill(DataSet dt);
        /// <summary>
        /// Sum of the configured column widths, set by AddDayOrderColumn; zero until columns are
        /// loaded, which dgDayOrder_SizeChanged uses to skip positioning the scroll bar.
        /// </summary>
        private int wid;
        /// <summary>
        /// Average configured column width, wid divided by the column count; passed with wid to the
        /// scroll bar.
        /// </summary>
        private int columnWidth;
        /// <summary>
        /// Separate horizontal scroll bar docked at the bottom; its callback forwards scroll events
        /// to dgDayOrder_Scroll.
        /// </summary>
        private ScrollBarH scrollBarH;
        /// <summary>
        /// Delegate handed to Invoke so FillDayOrder runs on the thread that owns the grid; it is
        /// recreated on every callback.
        /// </summary>
        private DayOrderFill dayOrderFill;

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
        /// <summary>
        /// Read and written by AddDayOrderColumn and SetScrollState; setting it from outside
        /// changes what the next SetScrollState passes to the scroll bar.
        /// </summary>
        public int Wid{get{return wid;}set{wid=value;}}
        public int ColumnWidth{get{return columnWidth;}set{columnWidth=value;}}
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
		#endregion

		#region 设计器
		/// <summary>
		/// The handle is created at the end of construction so that FillDayOrderInfo can Invoke
		/// onto this control even before it is shown.
		/// </summary>
		public DayOrder()
        {
            //
            //设置滚动条
            //
            scrollBarH = new ScrollBarH();
            // The scroll bar is built and added before InitializeComponent, so it sits in the
            // Controls collection ahead of the grid and the button panel.
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            //
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            //
            //设置标签值
            //
            InitializeText();
            // Plain assignment, not +=, so the most recently constructed DayOrder replaces any
            // earlier receiver of order query results.
            operationManager.selectOrder.dayOrderCallBack=new SelectOrder.DayOrderCallBack(FillDayOrderInfo);
            scrollBarH.callBack +=new ScrollBarH.CallBack(CallBack);
            this.CreateHandle();//new

            // These assignments run after InitializeText and replace the texts it loaded from
            // resources with the converted Chinese labels.
            SelectFlagF2.HeaderText = Global.ToTraditionalChinese("选择");
            BtnRevokeSell.Text = Global.ToTraditionalChinese("撤卖(C)");
            BtnRevokeBuy.Text = Global.ToTraditionalChinese("撤买(X)");
            BtnRevokeAll.Text = Global.ToTraditionalChinese("全撤(Z/)");
            BtnRevokeLast.Text = Global.ToTraditionalChinese("撤最后一笔(V)");
            BtnRevokeSame.Text = Global.ToTraditionalChinese("撤相同代码(Y)");
            lbChedan.Text = Global.ToTraditionalChinese("在委托记录上用鼠标双击或回车即可撤单");
            BtnSelCode.Text = Global.ToTraditionalChinese("查询代码");
            BtnSelAll.Text = Global.ToTraditionalChinese("全部选中");
            BtnRevoke.Text = Global.ToTraditionalChinese("撤单");
        }

        /// <summary>
        /// Receives scroll events from scrollBarH and reuses the grid's own scroll handler; a null
        /// sender is fine because that handler ignores it.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgDayOrder_Scroll(null, e);
        }

        //查询回调函数
        public void FillDayOrderInfo(DataSet dTable)
        {
            // Any failure while waiting or invoking, including one thrown inside FillDayOrder, is
            // logged and not rethrown to the caller of the callback.
            try
            {
                dayOrderFill = new DayOrderFill(FillDayOrder);
                // Invoke needs a window handle, so this blocks until one exists; the loop also
                // ends once the control is disposed, in which case Invoke throws and the catch
                // below logs it.
                this.HandleCreated();
                // Invoke is synchronous, so the callback's thread waits until the grid has been
                // filled.
                this.Invoke(dayOrderFill, new object[] { dTable });
            }
            catch (Exception er)
            {
                WriteLog.WriteMsg("填充当日委托错误" + er.Message);
            }
        }

        //填充数据
        public void FillDayOrder(DataSet allOrderDataSet)
        {
            // A null DataSet leaves the grid showing its previous data.
            if (allOrderDataSet != null)
            {
                // The DataSet must contain a table named "Order" with at least Time, CommodityID,
                // Qty, Balance, Status and OrderNo columns, because later steps read them all by
                // name.
                DataView dataView = allOrderDataSet.Tables["Order"].DefaultView;
                String filter = " 1=1 ";

                if (tbCode.Text != "")
                {
                    // Single quotes are doubled so the code is taken as a literal: an entry O'K
                    // becomes CommodityID= 'O''K'.
                    filter += " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                }
                // The filter is set on the table's DefaultView, which is the view the grid
                // displays once the table is bound below.
                dataView.RowFilter = filter;

                // dataView is already the table's DefaultView, so the totals are computed over the
                // rows that pass the code filter just set.
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);

                // Binding the DataTable makes the grid show its DefaultView, keeping the filter,
                // and raises DataBindingComplete, which colours the rows.
                this.dgDayOrder.DataSource = dataView.Table;
                // Newest orders first; DBNull sorts lowest, so the totals row with no OrderNo ends
                // up at the bottom.
                dataView.Table.DefaultView.Sort = " OrderNo desc ";
            }
        }

        /// <summary>
        /// Removes any existing totals row, identified by the label in its Time column, and then,
        /// when at least two rows are visible, appends a new totals row. Both the removal and the
        /// sums apply only to rows visible through the given view. A single visible row gets no
        /// totals row.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            // Fast path: the totals row is normally the last row of the view.
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
            {
                // Deleting through a DataView requires AllowDelete to be true.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                //如果没有判断到，则循环判断所有行中的合计
                //解决出现合计以后第二次查询就查询不到的问题
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == Global.ToTraditionalChinese("合计"))
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                    else { }
                }
            }

            // At least two rows are needed: with 0 or 1 rows no totals row is added.
            if (dataView.Count > 1)
            {
                // AddNew on the view requires AllowNew to be true.
                dataView.AllowNew = true;
                int qty = 0;
                int balance = 0;

                // AutoID exists only to keep the totals row last when sorting; data rows leave it
                // DBNull and only the totals row gets a value.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty and Balance must parse as int for every visible row, otherwise int.Parse
                    // throws; for example Qty 10, 20 and 30 give qty = 60.
                    qty += int.Parse(dataView[i].Row["Qty"].ToString());
                    balance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                // AddNew adds the row to the view at once, so Count below already includes it.
                DataRowView dataRowView = dataView.AddNew();
                dataRowView["Time"] = Global.ToTraditionalChinese("合计");
                // Count minus one is the number of data rows: with three orders Count is 4 after
                // AddNew and the label reads 共3条.
                dataRowView["CommodityID"] = Global.ToTraditionalChinese("共" + (dataView.Count - 1) + "条");
                dataRowView["Qty"] = qty;
                dataRowView["Balance"] = balance;
                // 1000000 is larger than the DBNull held by every data row, so "AutoID ASC" in the
                // header sort always places this row last.
                dataRowView["AutoID"] = 1000000;
                //
                //隐藏排序列
                //
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
        }

        /// <summary>
        /// Called after every data binding. Revocable rows, whose Status is entry 1 or 2 of
        /// Global.OrderStatusStrArr, are white. The totals row, whose Status was never set and so
        /// reads as an empty string, is pink and read-only. Every other status is khaki.
        /// </summary>
        private void ColorRowsByStatus()
        {
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                // Every bound row must carry a Status cell value; a row whose Value is null would
                // throw here.
                string strStatus = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!strStatus.Equals(Global.OrderStatusStrArr[1])
                    && !strStatus.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (strStatus == "")
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        // Read-only stops the check box of the totals row from being ticked.
                        dgDayOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                }
                else
                {
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }

            try
            {
                // The catch absorbs the failure when the grid has no AutoID column, which is the
                // normal case because columns are created only from the configured list.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        //等待句柄创建完成
        public void HandleCreated()
        {
            // Blocks the calling thread until the handle exists or the control is disposed,
            // polling every 100 ms.
            while(this.IsHandleCreated==false && !this.IsDisposed)
            {
                // Polls every 100 ms; on the UI thread itself this would block message processing
                // until the handle exists.
                Thread.Sleep(100);
            }
        }
		#endregion
		
		#region 公共事件
		/// <summary>
		/// Loads button and hint texts from the resource manager; the constructor calls this first
		/// and then overwrites the same texts.
		/// </summary>
		private void InitializeText()
		{  
			BtnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
			BtnRevokeAll.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeAll");
			BtnRevokeBuy.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeBuy");
			BtnRevokeLast.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeLast");
			BtnRevokeSame.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSame");
			BtnRevokeSell.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSell");
			BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelectAll");
			BtnSelCode.Text = Global.M_ResourceManager.GetString("TradeStr_SelCode");
			lbChedan.Text = Global.M_ResourceManager.GetString("TradeStr_Hint");			 
		}

        /// <summary>
        /// Shared LostFocus handler of every button in the panel, restoring the normal black text.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        /// <summary>
        /// Shared GotFocus handler of every button in the panel, marking the focused one with red
        /// text.
        /// </summary>
        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        /// <summary>
        /// Toggles between ticking all revocable rows and clearing every tick; which action runs is
        /// decided by comparing the button's current text with the converted 全部选中 label.
        /// </summary>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            // Each click handler restores the light grey border that the designer gives every
            // button.
            this.BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            if (BtnSelAll.Text.Equals(Global.ToTraditionalChinese("全部选中")))
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    // Non-revocable rows, including the totals row, are explicitly unticked so
                    // that only revocable orders end up selected.
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = true;
                    else
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                }
                // After ticking, the button offers the opposite action on the next click.
                BtnSelAll.Text =Global.ToTraditionalChinese("全不选");
            }
            else
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    else
                    {
                        // In the clear branch both arms untick, so every row ends up unticked.
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                BtnSelAll.Text = Global.ToTraditionalChinese("全部选中");
            }
        }

        /// <summary>
        /// Re-filters the grid by the code box without a new server query.
        /// </summary>
        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            this.BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            QueryCode();
        }

        /// <summary>
        /// Works on the table already bound to the grid, so it does nothing before the first result
        /// has arrived.
        /// </summary>
        private void QueryCode()
        {
            DataTable allOrderTable = (DataTable)dgDayOrder.DataSource;
            if (allOrderTable == null) return;
            DataView dataView = allOrderTable.DefaultView;
            // With an empty code box the filter keeps rows whose CommodityID is not empty; the
            // totals row still passes because its CommodityID holds the count label.
            string filter = " 1=1 ";
            string filterT = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                // Same quote doubling as in FillDayOrder: O'K becomes 'O''K'.
                filterT = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            filter += filterT;
            // Drops the old totals, including those the previous filter hid, and recomputes the
            // total over the filtered rows only.
            foreach (DataRow row in allOrderTable.Select())
                if (row["Time"].ToString() == Global.ToTraditionalChinese("合计")) row.Delete();
            // The new filter must be set before the totals are recomputed so that Qty and Balance
            // are summed over the newly visible rows only.
            dataView.RowFilter = filter;
            // Rebinding is not needed, because the grid follows the table's DefaultView, whose
            // filter has just changed.
            DataViewAddQueryF3Sum(dataView);
        }

        /// <summary>
        /// Sorts the bound table's default view by the clicked column in the direction held in the
        /// shared Global.m_order, then flips that direction.
        /// </summary>
        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable allOrderTable = (DataTable)dgDayOrder.DataSource;
            // Nothing to sort before the first data, nor by the check-box column, which is not in
            // the table.
            if (allOrderTable == null || !allOrderTable.Columns.Contains(dgDayOrder.Columns[e.ColumnIndex].Name)) return;
            // Changing the DefaultView sort re-orders the grid directly, without rebinding.
            DataView dataView = allOrderTable.DefaultView;
            try
            {
                try
                {
                    // AutoID comes first so the totals row stays at the bottom in either
                    // direction: data rows with DBNull sort before 1000000 in ascending order.
                    dataView.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    // Fallback when the table has no AutoID column, which happens when fewer than
                    // two rows were ever shown; the plain column sort is then used.
                    dataView.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // The direction flips after every sorting header click, whichever column was
                // clicked, so a newly clicked column starts with the opposite of the previous
                // direction.
                if (Global.m_order == " ASC ")
                {
                    // Global.m_order is shared, so any other code that sorts with it sees the
                    // flipped direction as well.
                    Global.m_order = " Desc ";
                }
                else
                {
                    Global.m_order = " ASC ";
                }
            }
        }

        /// <summary>
        /// Runs after every binding, so the row colours and read-only flags are reapplied whenever
        /// the data or the filter changes the bound rows.
        /// </summary>
        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ColorRowsByStatus();
        }

        //全撤
        public void CancelALL()
        {
            // Stays null; WithDrawOrderDay creates its own dialogs.
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            // Collects order numbers as a display string such as --1003--1002 for the confirmation
            // text.
            string rightOrder = string.Empty;
            // Collects order numbers of rows that cannot be withdrawn; this string is not passed
            // on.
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                // Walks from the bottom row up, so requests and the display string are in reverse
                // display order; with the default OrderNo desc sort that means oldest first.
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    // Order numbers are converted with Tools.StrToLong from the trimmed cell text.
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // bCancel true selects the "no withdrawable orders" message when the list is empty.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }
        /// <summary>
        /// Same walk as CancelALL, restricted to rows whose B_S value equals entry 1 of
        /// Global.BuySellStrArr.
        /// </summary>
        public void CancelBuy()
        {
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    // Only revocable rows reach this test, and rows of the other side are skipped
                    // without being recorded anywhere.
                    if (this.dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }
        /// <summary>
        /// Same walk as CancelBuy, but matching entry 2 of Global.BuySellStrArr.
        /// </summary>
        public void CancelSell()
        {
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    // Rows on the other side are skipped silently, just as in CancelBuy.
                    if (this.dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // An empty list, for example when no sell order is revocable, shows the "no
            // withdrawable orders" message.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// Withdraws only the first row as currently displayed; under the default OrderNo desc sort
        /// that is the highest order number, but a header sort changes which row this is.
        /// </summary>
        public void CancelLastBil()
        {
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            if (this.dgDayOrder.Rows.Count < 1)
            {
                messageForm = new MessageForm(Global.ToTraditionalChinese("删除委托结果"),
                                                            Global.ToTraditionalChinese("请选择您要撤的委托单后，点击撤单！"),
                                                            1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
                return;
            }
            else
            {
                //只能撤最后一笔
                int i = 0;

                // If the first row is not revocable the request list stays empty and
                // WithDrawOrderDay reports that nothing can be withdrawn.
                if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
                // A single-element or empty list is passed with bCancel true.
                WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
            }
        }

        //撤单
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder, bool bCancel)
        {
            //判断是否可撤单
            if (withDrawOrderRequestVOList.Count > 0)
            {
                //判断是否需要撤单时需要确认提示窗口
                //需要
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    // The incoming messageForm argument is replaced here, so callers need not pass
                    // a dialog.
                    messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作"),
                                                            Global.ToTraditionalChinese("确定要撤消委托单号为:【" + rightOrder + "】的委托吗？"),
                                                            0);
                    //设置父亲窗体
                    messageForm.Owner = this.ParentForm;
                    //显示
                    messageForm.ShowDialog();
                    //清空资源
                    messageForm.Dispose();

                    // isOK is read after the dialog has closed and been disposed; the withdraw is
                    // sent only if the user confirmed.
                    if (messageForm.isOK == true)
                    {
                        //连接服务器
                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        // Re-queries only when Global.Revorke is set; see DrawReferech.
                        DrawReferech();
                    }
                }
                else//不需要
                {
                    //连接服务器
                    operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    DrawReferech();
                }
            }
            else
            {
                // bCancel is true for the button-driven bulk actions and false for the check-box
                // driven Cancel, which asks for at least one selection.
                string msg = "";
                if (bCancel)
                {
                    msg = "没有可撤委托";
                }
                else
                {
                    msg = "请至少选择一条！";
                }
                //显示提示框
                messageForm = new MessageForm(Global.ToTraditionalChinese("删除委托结果"),
                                                Global.ToTraditionalChinese(msg),
                                                1);
                //设置父亲窗体
                messageForm.Owner = this.ParentForm;
                //显示
                messageForm.ShowDialog();
                //清空资源
                messageForm.Dispose();
            }

            // A null cell value means the box was never ticked, so it is skipped before the bool
            // cast.
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                if (this.dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)this.dgDayOrder["SelectFlagF2", i].Value == true)
                    {
                        //改变修改列的值
                        this.dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// 撤单刷新界面
        /// </summary>
        private void DrawReferech()
        {
            // Re-queries the day's orders only when Global.Revorke is true, then clears it so one
            // flag set causes at most one re-query. This control only clears the flag and never
            // sets it.
            if (Global.Revorke)
            {
                // The re-query result comes back through FillDayOrderInfo, which refills this
                // grid.
                operationManager.selectOrder.QueryAllOrderInfoLoad();
                Global.Revorke = false;
            }
        }
		#endregion

		#region 控件事件
        /// <summary>
        /// The button handlers reset the border colour and delegate to the matching Cancel method.
        /// </summary>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            this.BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelALL();
        }

        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            this.BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelBuy();
        }

        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            this.BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSell();
        }

        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            this.BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelLastBil();
        }

        /// <summary>
        /// Double-click withdraws the clicked order on its own, without going through
        /// WithDrawOrderDay, so no check boxes are cleared afterwards.
        /// </summary>
        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            // RowIndex -1 is the header row.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Cells[1] is the first configured column after the check box; the totals row is
            // recognised here only when that column holds its label.
            if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == Global.ToTraditionalChinese("合计"))
                {
                    return;
                }
            // Only revocable statuses are withdrawn; any other row gets an error dialog naming its
            // order number.
            if (dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
            {
                MessageForm messageForm;
                // RevorkeConfirmYN 0 means each withdraw must be confirmed in a dialog; any other
                // value sends it at once.
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm(Global.ToTraditionalChinese("撤单操作"),
                                                        Global.ToTraditionalChinese("确定要撤消委托单号为【"
                                                        + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim()
                                                        + "】的委托单吗?"),
                                                        0);
                    //父窗体
                    messageForm.Owner = this.ParentForm;
                    //显示
                    messageForm.ShowDialog();
                    //清除资源
                    messageForm.Dispose();
                    //是否确认了
                    if (messageForm.isOK)
                    {
                        //创建一个撤单对象
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        //用户编号
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        //委托单号
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        //添加到请求集合队列中
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        //连接服务器
                        operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        //刷新页面
                        DrawReferech();
                    }
                }
                else
                {
                    //创建一个撤单对象
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    //用户编号
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    //委托单号
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                    //添加到请求集合队列中
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    //连接服务器
                    operationManager.revokeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    //刷新页面
                    DrawReferech();
                }
            }
            else
            {
                // The message names the order number of the row that cannot be withdrawn.
                string strLastInput = "委托单号:" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                //double击错误提示框
                MessageForm messageForm2 = new MessageForm(Global.ToTraditionalChinese("撤单操作错误提示"),
                                                        Global.ToTraditionalChinese(strLastInput),
                                                        1);
                //父窗体
                messageForm2.Owner = this.ParentForm;
                //显示
                messageForm2.ShowDialog();
                //清除资源
                messageForm2.Dispose();
            }
        }

        /// <summary>
        /// Passes the configured total and average column widths to the scroll bar;
        /// AddDayOrderColumn calls this once columns exist.
        /// </summary>
        public void SetScrollState()
        {
            scrollBarH.SetPosition(wid, columnWidth);
        }

        /// <summary>
        /// The scroll bar is repositioned on resize only after the columns have been configured,
        /// when wid is non-zero.
        /// </summary>
        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            if (scrollBarH != null && wid != 0)
            {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        /// <summary>
        /// Only horizontal events move the grid; the new scroll value becomes its horizontal pixel
        /// offset.
        /// </summary>
        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            this.BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSame();
        }

        /// <summary>
        /// Withdraws every revocable order whose CommodityID matches the code box, ignoring case
        /// and surrounding spaces of the box; with an empty box only rows with an empty CommodityID
        /// match.
        /// </summary>
        private void CancelSame()
        {
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                // CommodityID is read through ToString, so DBNull compares as an empty string.
                if (this.dgDayOrder["CommodityID", i].Value.ToString().ToLower() == tbCode.Text.Trim().ToLower())
                {
                    if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            this.BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            Cancel();
        }

        /// <summary>
        /// Withdraws the ticked rows; ticked rows that are not revocable are skipped and only
        /// recorded in wrongOrder.
        /// </summary>
        private void Cancel()
        {
            MessageForm messageForm = null;
            //格形象转为ArrayList
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;//没办好的撤单
            //判断可撤单
            for (int i = this.dgDayOrder.Rows.Count - 1; i >= 0; --i)
            {
                if (this.dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    // The cast assumes the check-box cell holds a bool once it is non-null.
                    if ((bool)this.dgDayOrder["SelectFlagF2", i].Value == true)
                    {
                        if (this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                            || this.dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                        {
                            rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            wrongOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }
            // bCancel false selects the "select at least one" message when nothing valid was
            // ticked.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, false);
        }

		//加载
        private void DayOrder_Load(object sender, EventArgs e)
        {
            // Columns are built on Load rather than in the constructor.
            AddDayOrderColumn();            
        }

        /// <summary>
        /// Builds the grid columns from operationManager.allOrderItemInfo. m_strItems is a
        /// semicolon-separated list of column keys, and each key is looked up in
        /// m_htItemInfoRevorke for its caption, width and format. A key that is missing there
        /// yields null, and the exception is logged, leaving the columns added so far in place.
        /// </summary>
        private void AddDayOrderColumn()
        {
            // Automatic column generation is off, so only configured columns appear and any other
            // table column, such as AutoID, stays out of the grid.
            this.dgDayOrder.AutoGenerateColumns = false;
            int tmpWid = 0;
            int tmpColCount = 0;
            try
            {
                //操作界面对象的列头信息
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string[] strItem = operationManager.allOrderItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < strItem.Length; i++)
                    {
                        ColItemInfo colItemInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[strItem[i]];
                        // SelectFlagF2 already exists from the designer, so it is only configured,
                        // left editable and bound by name; it has no matching table column.
                        if (strItem[i] != "SelectFlagF2")
                        {
                            dgDayOrder.Columns.Add(strItem[i], colItemInfo.name);
                            dgDayOrder.Columns[strItem[i]].ReadOnly = true;
                        }
                        else
                        {
                            dgDayOrder.Columns[strItem[i]].ReadOnly = false;
                        }
                        dgDayOrder.Columns[strItem[i]].MinimumWidth = colItemInfo.width;//最小宽度
                        dgDayOrder.Columns[strItem[i]].FillWeight = colItemInfo.width;//显示在DataGrid的宽度百分比
                        dgDayOrder.Columns[strItem[i]].DefaultCellStyle.Format = colItemInfo.format;
                        // Binding by the key means each key must equal a column name of the
                        // "Order" table for data to show.
                        dgDayOrder.Columns[strItem[i]].DataPropertyName = strItem[i];
                        tmpWid += colItemInfo.width;
                        tmpColCount++;
                    }
                    // Example: widths 35, 80 and 65 give wid = 180 and columnWidth = 60.
                    wid = tmpWid;
                    // tmpColCount is at least 1 here, because Split always returns one or more
                    // elements.
                    columnWidth = wid / tmpColCount;
                    SetScrollState();
                }
            }
            catch (Exception ee)
            {
                WriteLog.WriteMsg(ee.ToString());
            }
        }

        /// <summary>
        /// Clicking in column 0, the check box, makes it editable only for revocable rows; it acts
        /// on the first selected row, which full-row selection sets to the clicked row.
        /// </summary>
        private void dgDayOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && dgDayOrder.SelectedRows.Count > 0)
            {
                if (dgDayOrder.SelectedRows[0].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                       || dgDayOrder.SelectedRows[0].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    dgDayOrder.SelectedRows[0].Cells["SelectFlagF2"].ReadOnly = false;
                }
                else
                {
                    dgDayOrder.SelectedRows[0].Cells["SelectFlagF2"].ReadOnly = true;
                }
            }
        }
		#endregion
		
		#region 自动生成代码

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is released here; the base call disposes
			// child controls and the window handle.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayOrder));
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDayOrder.EnableHeadersVisualStyles = false;
            this.dgDayOrder.Location = new System.Drawing.Point(0, 34);
            this.dgDayOrder.Name = "dgDayOrder";
            this.dgDayOrder.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDayOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDayOrder.RowTemplate.Height = 23;
            this.dgDayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDayOrder.Size = new System.Drawing.Size(1013, 508);
            this.dgDayOrder.TabIndex = 10;
            this.dgDayOrder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellClick);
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
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            // DayOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "DayOrder";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	
		#endregion
	}
}
