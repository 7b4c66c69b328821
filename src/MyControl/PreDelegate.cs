/*
 * Shows stored pre-orders in a grid with a leading check-box column and lets the user select all,
 * select none, delete or send them. OperationManager's selectPreDelegate delivers query results to
 * FillPreDelegateInfo, which the constructor registers. That method waits for the window handle
 * and then marshals to FillPreDelegate on the UI thread. FillPreDelegate binds the table, appends
 * a totals row when there are two or more orders, applies column settings from preOrderItemInfo
 * and sizes the custom horizontal scroll bar. Deleting removes ids from Global.XmlPreDelegate and
 * re-queries. Sending submits orders on a thread-pool thread, reports the result through
 * messageCallBack, deletes the ids that succeeded and re-queries, which refills the grid the same
 * way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectPreDelegate;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class PreDelegate : UserControl
    {
        /// <summary>
        /// Matches FillPreDelegate, so a background caller can pass it to Invoke and have the
        /// binding run on the UI thread.
        /// </summary>
        public delegate void PreDelegateFill(DataTable dTable);
        /// <summary>
        /// Matches ShowMessage; the send worker thread uses it with Invoke so the message box opens
        /// on the UI thread.
        /// </summary>
        public delegate void MessageCallBack(string result);

        /// <summary>
        /// Set to ShowMessage in the constructor; OrderPreDelegateThread invokes it to report send
        /// results.
        /// </summary>
        public PreDelegate.MessageCallBack messageCallBack;

        #region  属性
        /// <summary>
        /// Sum of the configured widths of the visible columns, recomputed on every fill. It stays
        /// 0 until the first fill, and dgPreDelegate_SizeChanged skips updating the scroll bar
        /// while it is 0.
        /// </summary>
        private int wid = 0;
        /// <summary>
        /// dgPreDelegate.Columns的总宽度
        /// </summary>
        public int Wid
        {
            get
            {
                return wid;
            }
            set
            {
                wid = value;
            }
        }

        /// <summary>
        /// Integer average of wid over the visible columns. For example, 500 spread over 3 columns
        /// gives 166.
        /// </summary>
        private int columnWidth;
        /// <summary>
        /// dgPreDelegate.Columns的平均宽度
        /// </summary>
        public int ColumnWidth
        {
            get
            {
                return columnWidth;
            }
            set
            {
                columnWidth = value;
            }
        }

        #endregion


        /// <summary>
        /// Custom horizontal bar docked at the bottom; its scroll events are forwarded to
        /// dgPreDelegate_Scroll through CallBack.
        /// </summary>
        private ScrollBarH scrollBarH;
        //操作管理类的单例模式
        private OperationManager operationManager = OperationManager.GetInstance();
        //预埋委托回调函数
        public PreDelegate.PreDelegateFill preDelegateFill;

        public PreDelegate()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();

            // Bar scroll events reach the grid through CallBack, which calls the grid's own scroll
            // handler with a null sender.
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Registers FillPreDelegateInfo as the receiver of query results. Every later
            // QueryPreDelegateInfo call, including those after delete and send, refills this grid
            // through it.
            this.operationManager.selectPreDelegate.preDelegateCallBack = new SelectPreDelegate.PreDelegateCallBack(this.FillPreDelegateInfo);
            this.messageCallBack = new PreDelegate.MessageCallBack(this.ShowMessage);
            //强制创建控件的句柄：往控件中打太多字符会导致BeginInvoke方法一直等到句柄真正创建好才执行，这样做是为了强制创建控件句柄
            this.CreateHandle();
            // Runs after InitializeComponent so that these converted texts replace the designer's
            // Text values rather than being overwritten by them.
            BtnSend.Text = Global.ToTraditionalChinese("发送");
            BtnNoAll.Text = Global.ToTraditionalChinese("全不选");
            BtnSelAll.Text = Global.ToTraditionalChinese("全选");
            BtnDelete.Text = Global.ToTraditionalChinese("删除");
            SelectFlag.HeaderText = Global.ToTraditionalChinese("选择");
        }
        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="message">消息内容</param>
        private void ShowMessage(string message)
        {
            // Always opened on the UI thread: OrderPreDelegateThread reaches it only through
            // Invoke.
            MessageBox.Show(Global.ToTraditionalChinese(message), Global.ToTraditionalChinese("委托信息提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void CallBack(ScrollEventArgs e)
        {
            // Only horizontal orientation is acted on, and the sender is never read, so null is
            // acceptable.
            dgPreDelegate_Scroll(null, e);
        }

        /// <summary>
        /// 确保句柄已创建
        /// </summary>
        public void HandleCreated()
        {
            // Blocks the caller in 100 ms steps until the handle exists, because Invoke needs one.
            // It returns at once if the control has been disposed, and then the following Invoke
            // fails and the failure is logged.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 填充预埋委托信息 
        /// </summary>
        /// <param name="dTable"></param>
        public void FillPreDelegateInfo(DataTable dTable)
        {
            try
            {
                // The delegate is rebuilt on every call; it only wraps FillPreDelegate for Invoke.
                this.preDelegateFill = new PreDelegate.PreDelegateFill(this.FillPreDelegate);
                HandleCreated();
                // Invoke is synchronous and rethrows on this thread any exception raised in
                // FillPreDelegate, so binding and layout errors end up in the log below.
                this.Invoke(this.preDelegateFill, dTable);
            }
            catch (Exception exc)
            {
                WriteLog.WriteMsg("填充预埋委托错误" + exc.Message);
            }
        }
        /// <summary>
        /// 填充预埋委托信息
        /// </summary>
        /// <param name="dTable"></param>
        public void FillPreDelegate(DataTable dTable)
        {
            // Accumulate the width and the number of visible configured columns for the scroll
            // bar.
            int len = 0;
            int columnCount = 0;
            //将读到的信息绑定到数据表上
            dgPreDelegate.DataSource = dTable;
            // Changes the table that was just bound: it adds an AutoID column and, for two or more
            // rows, a totals row.
            DataViewAddQueryF8Sum(dgPreDelegate);
            for (int i = 0; i < dgPreDelegate.Columns.Count; i++)
            {
                // Settings are looked up by column name. Columns with no entry, such as SelectFlag
                // and usually AutoID, keep their defaults and do not count toward the width.
                ColItemInfo item = (ColItemInfo)operationManager.preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[i].Name];
                if (item == null)
                    continue;
                dgPreDelegate.Columns[i].HeaderText = item.name;
                dgPreDelegate.Columns[i].MinimumWidth = item.width;
                dgPreDelegate.Columns[i].FillWeight = item.width;
                dgPreDelegate.Columns[i].DefaultCellStyle.Format = item.format;
                // A sortID of 1 allows automatic sorting; a header click still sets
                // DefaultView.Sort through dgPreDelegate_ColumnHeaderMouseClick either way.
                if (item.sortID == 1)
                    dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                else
                    dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Columns that are configured but not listed in m_strItems are hidden and left out
                // of len and columnCount.
                if (!operationManager.preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[i].Name))
                    dgPreDelegate.Columns[i].Visible = false;
                else
                {
                    len = len + item.width;
                    columnCount++;
                }
                // Index 0 is SelectFlag, which the designer adds before binding, so only the check
                // boxes stay editable.
                if (i == 0)
                    dgPreDelegate.Columns[i].ReadOnly = false;
                else
                    dgPreDelegate.Columns[i].ReadOnly = true;
            }
            wid = len;
            // Example: visible widths of 80, 120 and 100 give wid 300 and columnWidth 100. If no
            // configured column is visible, columnCount is 0 and this division throws, which
            // FillPreDelegateInfo logs.
            columnWidth = wid / columnCount;
            this.scrollBarH.SetPosition(wid, columnWidth);
            // A totals row follows only two or more pre-orders.
            Global.PreOrderCount = dgPreDelegate.Rows.Count <= 1 ? dgPreDelegate.Rows.Count : dgPreDelegate.Rows.Count - 1;
        }

        /// <summary>
        /// 添加合计行
        /// </summary>
        /// <param name="dataGridView"></param>
        private void DataViewAddQueryF8Sum(DataGridView dataGridView)
        {
            // Nothing is bound yet, so there is no total to add.
            if (dataGridView.DataSource == null) return;
            DataTable dt = (DataTable)dataGridView.DataSource;
            // With fewer than two rows, no totals row and no AutoID column are added, so the
            // header-click sort falls back to its catch branch.
            if (dt.Rows.Count < 2)
            {
                return;
            }
            
            // Tags data rows with "1" and the totals row with "2", so sorting on "AutoID ASC"
            // first keeps the total at the bottom.
            dt.Columns.Add("AutoID");
            int qty = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Int32.Parse throws on Qty text that is not an integer. Example: rows with Qty 3
                // and 5 give a total of 8.
                qty += Int32.Parse(dr["Qty"].ToString());
                dr["AutoId"] = "1";
            }

            DataRow newRow = dt.NewRow();
            newRow["TransactionsCode"] = Global.ToTraditionalChinese("合计");
            // Rows.Count is read before the totals row is added, so two orders give "共2条".
            newRow["CommodityCode"] = Global.ToTraditionalChinese("共" + dt.Rows.Count + "条");
            newRow["Qty"] = qty;
            newRow["AutoID"] = "2";
            dt.Rows.Add(newRow);

            // The column was added above as "AutoID"; a grid that has not generated it for the bound
            // table (Mono) has nothing to hide.
            if (dgPreDelegate.Columns["AutoID"] != null)
                dgPreDelegate.Columns["AutoID"].Visible = false;
        }

        #region 翻译
        /// <summary>
        /// 界面赋值
        /// </summary>
        private void InitializeText()
        {
            BtnDelete.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonDel");
            BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelAll");
            BtnNoAll.Text = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllNotCheck");
            BtnSend.Text = Global.M_ResourceManager.GetString("TradeStr_Send");
        }
        #endregion


        /// <summary>
        /// 按钮失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        /// <summary>
        /// 按钮获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        /// <summary>
        /// 全选按钮按下时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            this.BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Every data row is checked; the totals row is recognised by the same converted text
            // that DataViewAddQueryF8Sum wrote.
            for (int selRow = 0; selRow < this.dgPreDelegate.Rows.Count; selRow++)
            {
                if (this.dgPreDelegate.Rows[selRow].Cells["TransactionsCode"].Value.ToString() == Global.ToTraditionalChinese("合计"))
                {
                    continue;
                }
                // Cells[0] is the SelectFlag check-box column.
                this.dgPreDelegate.Rows[selRow].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// 全不选按钮按下时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNoAll_Click(object sender, EventArgs e)
        {
            this.BtnNoAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            for (int selRow = 0; selRow < this.dgPreDelegate.Rows.Count; selRow++)
            {
                // Clears every row, the totals row included. OrderPreDelegateThread also invokes
                // this with a null sender and null args, so it must not read them.
                this.dgPreDelegate.Rows[selRow].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// 删除按钮按下时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.BtnDelete.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            MessageForm mForm;
            string result = "true";
            string id = string.Empty;
            string message = string.Empty;
            // Collects ids from Cells[1], the first bound column after the check box, as a
            // "_"-joined list such as "7_3_". Unchecked cells hold null, so the null test comes
            // before the cast.
            for (int selRow = this.dgPreDelegate.Rows.Count - 1; selRow >= 0; selRow--)
            {
                if (this.dgPreDelegate["SelectFlag", selRow].Value != null && (bool)this.dgPreDelegate["SelectFlag", selRow].Value)
                {
                    id += this.dgPreDelegate.Rows[selRow].Cells[1].Value.ToString() + "_";
                }
            }

            if (!id.Equals(""))
            {
                // Mode 0 asks for confirmation; isOK is read after Dispose to decide whether to
                // delete.
                mForm = new MessageForm(Global.ToTraditionalChinese("删除预埋委托信息提示"), Global.ToTraditionalChinese("确定要删除选定的预埋委托单吗？"), 0);
                mForm.Owner = this.ParentForm;
                mForm.ShowDialog();
                mForm.Dispose();

                if (mForm.isOK)
                {
                    // Drops the trailing separator: "7_3_" becomes "7_3" and then ["7","3"].
                    id = id.Remove(id.Length - 1);
                    string[] ids = id.Split('_');

                    // Success is signalled by the literal string "true".
                    result=Global.XmlPreDelegate.DeleteXmlRows("id", ids);

                    if (result.Equals("true"))
                    {
                        message = "删除成功！";
                    }
                    else
                    {
                        message = "删除失败！";
                    }
                    //删除成功、失败更新
                    this.operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
                }
            }
            else
            {
                // message stays empty only when the user cancels the confirmation, and then no
                // result box is shown.
                message = "请至少选择一条记录！";
            }

            if (!message.Equals(""))
            {
                mForm = new MessageForm(Global.ToTraditionalChinese("删除预埋委托结果"), Global.ToTraditionalChinese(message), 1);
                mForm.Owner = this.ParentForm;
                mForm.ShowDialog();
                mForm.Dispose();
            }
        }

        /// <summary>
        /// 填充完DataSource时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding. It finds the totals row by its text, colours it and makes
            // it read-only so its check box cannot be ticked.
            for (int i = 0; i < this.dgPreDelegate.Rows.Count; i++)
            {
                if (this.dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString().Trim() == Global.ToTraditionalChinese("合计"))
                {
                    this.dgPreDelegate.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    this.dgPreDelegate.Rows[i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The bound DataTable is sorted through its DefaultView rather than through the grid's
            // own column sorting.
            DataTable dt = (DataTable)dgPreDelegate.DataSource;
            // The check-box column is not in the table and sorts nothing.
            if (dt == null || !dt.Columns.Contains(dgPreDelegate.Columns[e.ColumnIndex].Name))
                return;
            try
            {
                // AutoID comes first so the totals row ("2") stays below the data rows ("1") in
                // either direction. Example: clicking Price with m_order " ASC " gives " AutoID
                // ASC, Price ASC ".
                dt.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            catch (Exception)
            {
                // Reached when the table has no AutoID column (fewer than two rows), because the
                // sort expression names a column that does not exist.
                dt.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            finally
            {
                // Global.m_order flips on every click, including clicks that fell back, so the
                // next click reverses the direction.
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
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // The grid is scrolled by setting its pixel offset to the bar's new value.
                dgPreDelegate.HorizontalScrollingOffset = e.NewValue;
            }
        }
        /// <summary>
        /// 改变滚动条的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_SizeChanged(object sender, EventArgs e)
        {
            //改变滚动条信息
            if (this.scrollBarH != null && wid != 0)
            {
                // Re-applies the last computed widths after a resize; wid is 0 before the first
                // fill.
                this.scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        /// <summary>
        /// 发送按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            this.BtnSend.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            //批量委托域
            ArrayList orderQueue = new ArrayList();
            MessageForm mForm;
            string result = string.Empty;
            string selected = string.Empty;
            int orderSumCount = 0;
            //获取所选的条数
            if(dgPreDelegate.Rows.Count==1)
            {
                // One row means there is no totals row; with more rows the last one is the total.
                // Example: 5 rows (4 orders plus the total) and PreOrderMaxCount 3 give
                // orderSumCount 3.
                orderSumCount = dgPreDelegate.Rows.Count > Global.PreOrderMaxCount ? Global.PreOrderMaxCount : dgPreDelegate.Rows.Count;
            }
            else
            {
                orderSumCount = dgPreDelegate.Rows.Count-1 > Global.PreOrderMaxCount ? Global.PreOrderMaxCount : dgPreDelegate.Rows.Count-1;
            }
            for (int selRow = 0; selRow <= dgPreDelegate.Rows.Count - 1; selRow++)
            {
                // Rows are taken top to bottom. Once the queue reaches orderSumCount, further
                // checked rows are skipped and stay unsent.
                if (this.dgPreDelegate["SelectFlag", selRow].Value != null && (bool)this.dgPreDelegate["SelectFlag", selRow].Value && orderQueue.Count < orderSumCount)
                {
                    //添加批量委托队列
                    OrderRequestVO order = new OrderRequestVO();
                    order.UserID = Global.UserID;
                    // Each field is read from the grid's text. Buy/sell and settle basis become
                    // codes through Global.StrToShort and the lookup arrays; price and quantity
                    // are parsed by Tools.
                    order.CustomerID = this.dgPreDelegate["TransactionsCode", selRow].Value.ToString();
                    order.BuySell = Global.StrToShort(Global.BuySellStrArr, this.dgPreDelegate["B_S", selRow].Value.ToString());
                    order.MarketID = this.dgPreDelegate["MarKet", selRow].Value.ToString();
                    order.CommodityID = this.dgPreDelegate["commodityCode", selRow].Value.ToString();
                    order.Price = Tools.StrToDouble(this.dgPreDelegate["price", selRow].Value.ToString());
                    order.Quantity = Tools.StrToLong(this.dgPreDelegate["qty", selRow].Value.ToString());
                    order.SettleBasis = Global.StrToShort(Global.SettleBasisStrArr, this.dgPreDelegate["O_L", selRow].Value.ToString());
                    order.LPrice = Tools.StrToDouble(this.dgPreDelegate["LPrice", selRow].Value.ToString());
                    order.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", selRow].Value.ToString());
                    order.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", selRow].Value.ToString());
                    order.BillType = 0;//预埋单
                    orderQueue.Add(order);
                    // ids are appended in the same order as orderQueue, so idColumns[i] in the
                    // worker matches orders[i].
                    selected = selected + this.dgPreDelegate.Rows[selRow].Cells[1].Value.ToString() + "_";
                }
            }
            if (!selected.Equals(""))
            {
                mForm = new MessageForm(Global.ToTraditionalChinese("委托操作"), Global.ToTraditionalChinese("确定提交所选预埋委托吗？"), 0);
                mForm.Owner = this.ParentForm;
                mForm.ShowDialog();
                mForm.Dispose();
                if (mForm.isOK)
                {
                    selected = selected.Remove(selected.Length - 1);
                    // Each send keeps its own ids, even when another send starts before it ends.
                    string[] ids = selected.Split('_');
                    WaitCallback orderProcess = delegate(object orders) { OrderPreDelegateThread(orders, ids); };
                    // Sending runs on a thread-pool thread, so the UI stays responsive while each
                    // order waits for its response.
                    ThreadPool.QueueUserWorkItem(orderProcess, orderQueue);
                }
            }
            else
            {
                mForm = new MessageForm(Global.ToTraditionalChinese("委托"), Global.ToTraditionalChinese("请至少选择一条记录！"), 1);
                mForm.Owner = this.ParentForm;
                mForm.ShowDialog();
                mForm.Dispose();
            }
        }

        /// <summary>
        /// 预埋委托线程
        /// </summary>
        /// <param name="_orderArr"></param>
        /// <param name="idColumns">各委托对应的预埋单号</param>
        private void OrderPreDelegateThread(object _orderArr, string[] idColumns)
        {

            string errMesage = string.Empty;
            string mesage = string.Empty;
            List<OrderRequestVO> removeList = new List<OrderRequestVO>();
            List<OrderRequestVO> errList = new List<OrderRequestVO>();
            ArrayList removeColumns = new ArrayList();
            ArrayList orderArr = (ArrayList)_orderArr;
            ResponseVO[] responseVOs = new ResponseVO[orderArr.Count];
            // Orders are submitted one at a time and in order; a RetCode of 0 counts as success.
            for (int i = 0; i < orderArr.Count; i++)
            {
                OrderRequestVO order = (OrderRequestVO)orderArr[i];
                responseVOs[i] = this.operationManager.dataProcess.Order(order);

                if (responseVOs[i].RetCode == 0)
                {
                    Global.IsOrderRefresh = true;   //记录已经发生下单
                    // Ids are concatenated without any separator between them.
                    mesage = mesage + "预埋单号" + idColumns[i].ToString() ;
                    removeList.Add(order);
                    removeColumns.Add(idColumns[i]);
                }
                else
                {
                    errMesage = errMesage + "预埋单号" + idColumns[i].ToString() ;
                    errList.Add(order);
                }
            }
            // At most one of the three branches runs, depending on which lists are non-empty.
            if (removeList.Count > 0 && errList.Count > 0)
            {
                // Invoke blocks this worker until the user closes the message box.
                this.Invoke(this.messageCallBack, Global.ToTraditionalChinese(mesage + "委托成功\r\n" + errMesage + "委托失败"));
            }
            if (removeList.Count > 0 && errList.Count == 0)
            {
                this.Invoke(this.messageCallBack, Global.ToTraditionalChinese(mesage + "委托成功"));
            }
            if (errList.Count > 0 && removeList.Count == 0)
            {
                this.Invoke(this.messageCallBack, Global.ToTraditionalChinese(errMesage + "委托失败"));
            }
            //删除已成功委托
            if (removeColumns.Count > 0)
            {
                // Only ids that succeeded are deleted, so failed orders stay listed for another
                // attempt. The re-query then rebinds the grid.
                Global.XmlPreDelegate.DeleteXmlRows("id", (string[])removeColumns.ToArray(typeof(string)));
                this.operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
            }

            // Clears the check boxes on the UI thread after sending.
            this.Invoke(new EventHandler(BtnNoAll_Click), null, null);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so normally only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreDelegate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnSend = new ButtonTemp();
            this.BtnNoAll = new ButtonTemp();
            this.BtnSelAll = new ButtonTemp();
            this.BtnDelete = new ButtonTemp();
            this.dgPreDelegate = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SelectFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSend
            // 
            this.BtnSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSend.BackgroundImage")));
            this.BtnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSend.FlatAppearance.BorderSize = 0;
            this.BtnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSend.Location = new System.Drawing.Point(236, 3);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(68, 25);
            this.BtnSend.TabIndex = 10;
            this.BtnSend.Text = "发送";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            this.BtnSend.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnSend.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnNoAll
            // 
            this.BtnNoAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnNoAll.BackgroundImage")));
            this.BtnNoAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnNoAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnNoAll.FlatAppearance.BorderSize = 0;
            this.BtnNoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNoAll.Location = new System.Drawing.Point(162, 3);
            this.BtnNoAll.Name = "BtnNoAll";
            this.BtnNoAll.Size = new System.Drawing.Size(68, 25);
            this.BtnNoAll.TabIndex = 11;
            this.BtnNoAll.Text = "全不选";
            this.BtnNoAll.UseVisualStyleBackColor = true;
            this.BtnNoAll.Click += new System.EventHandler(this.BtnNoAll_Click);
            this.BtnNoAll.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnNoAll.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(88, 3);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 12;
            this.BtnSelAll.Text = "全选";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDelete.BackgroundImage")));
            this.BtnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnDelete.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnDelete.FlatAppearance.BorderSize = 0;
            this.BtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDelete.Location = new System.Drawing.Point(14, 3);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(68, 25);
            this.BtnDelete.TabIndex = 13;
            this.BtnDelete.Text = "删除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnDelete.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnDelete.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // dgPreDelegate
            // 
            this.dgPreDelegate.AllowUserToAddRows = false;
            this.dgPreDelegate.AllowUserToDeleteRows = false;
            this.dgPreDelegate.AllowUserToResizeRows = false;
            this.dgPreDelegate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgPreDelegate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgPreDelegate.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgPreDelegate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPreDelegate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPreDelegate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPreDelegate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlag});
            this.dgPreDelegate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPreDelegate.EnableHeadersVisualStyles = false;
            this.dgPreDelegate.Location = new System.Drawing.Point(0, 33);
            this.dgPreDelegate.Name = "dgPreDelegate";
            this.dgPreDelegate.RowHeadersVisible = false;
            this.dgPreDelegate.RowTemplate.Height = 23;
            this.dgPreDelegate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPreDelegate.Size = new System.Drawing.Size(696, 425);
            this.dgPreDelegate.TabIndex = 14;
            this.dgPreDelegate.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPreDelegate_ColumnHeaderMouseClick);
            this.dgPreDelegate.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgPreDelegate_DataBindingComplete);
            this.dgPreDelegate.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgPreDelegate_Scroll);
            this.dgPreDelegate.SizeChanged += new System.EventHandler(this.dgPreDelegate_SizeChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnDelete);
            this.panel1.Controls.Add(this.BtnSelAll);
            this.panel1.Controls.Add(this.BtnNoAll);
            this.panel1.Controls.Add(this.BtnSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 33);
            this.panel1.TabIndex = 15;
            // 
            // SelectFlag
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle2.NullValue = false;
            this.SelectFlag.DefaultCellStyle = dataGridViewCellStyle2;
            this.SelectFlag.HeaderText = "选择";
            this.SelectFlag.Name = "SelectFlag";
            this.SelectFlag.Width = 35;
            // 
            // PreDelegate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.Controls.Add(this.dgPreDelegate);
            this.Controls.Add(this.panel1);
            this.Name = "PreDelegate";
            this.Size = new System.Drawing.Size(696, 458);
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ButtonTemp BtnSend;
        private ButtonTemp BtnNoAll;
        private ButtonTemp BtnSelAll;
        private ButtonTemp BtnDelete;
        /// <summary>
        /// Bound to the DataTable from the pre-order query, plus the designer's SelectFlag column.
        /// </summary>
        private System.Windows.Forms.DataGridView dgPreDelegate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlag;

    }
}
