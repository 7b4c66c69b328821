/*
 * Shows holdings in a read-only grid whose column captions and minimum widths come from the shared
 * holding column settings, and rebinds it whenever the holding query passes in a DataSet, possibly
 * from another thread. Double-clicking a row runs an optional callback, then hands the commodity
 * code and the BuyVHolding quantity to the order operator with isTwoWay false and a null price.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 持仓明细页：每个商品的持有数量、可卖数量、均价、最新价、市值和浮动盈亏；双击转到卖出并带出可卖数量
    /// </summary>
    public class Holding : UserControl
    {
        public delegate void CellDoubleClickCallBack();

        public CellDoubleClickCallBack cellDoubleClickCallBack;

        private OperationManager operationManager = OperationManager.GetInstance();
        private DataGridView dgHolding = new DataGridView();
        private delegate void HoldingFill(DataSet ds);

        public Holding()
        {
            this.dgHolding.Name = "dgHolding";
            this.dgHolding.Dock = DockStyle.Fill;
            this.dgHolding.AutoGenerateColumns = false;
            this.dgHolding.AllowUserToAddRows = false;
            this.dgHolding.ReadOnly = true;
            this.dgHolding.RowHeadersVisible = false;
            this.dgHolding.BackgroundColor = Color.White;
            this.dgHolding.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string item in "CommodityID;CommodityName;GoodsQty;BuyVHolding;BuyPrice;NewPrice;MarketValue;FuKui".Split(';'))
            {
                // A key missing from m_htItemInfo makes this line or the next throw.
                ColItemInfo colItemInfo = (ColItemInfo)operationManager.holdingItemInfo.m_htItemInfo[item];
                this.dgHolding.Columns.Add(item, colItemInfo.name);
                // Columns bind to the same-named DataTable columns; with auto-generation off,
                // other table columns stay hidden.
                this.dgHolding.Columns[item].DataPropertyName = item;
                this.dgHolding.Columns[item].MinimumWidth = colItemInfo.width;
            }
            this.dgHolding.CellDoubleClick += new DataGridViewCellEventHandler(dgHolding_CellDoubleClick);
            this.Controls.Add(this.dgHolding);
            // 持仓汇总页构造时也指向了明细回调，明细页后建，明细数据交给本页
            operationManager.selectHolding.holdingCallBack = new SelectHolding.HoldingCallBack(FillHoldingInfo);
            // Creating the handle now lets FillHoldingInfo call Invoke before the control is ever
            // shown.
            this.CreateHandle();
        }

        public void FillHoldingInfo(DataSet ds)
        {
            try
            {
                // Polls every 100 ms until a handle exists or the control is disposed; invoking on
                // a disposed control throws, and the error is logged.
                while (!this.IsHandleCreated && !this.IsDisposed)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // Runs the rebinding on the UI thread and waits for it to finish.
                this.Invoke(new HoldingFill(FillHolding), new object[] { ds });
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("填充持仓明细错误" + err.Message);
            }
        }

        private void FillHolding(DataSet ds)
        {
            // A DataSet without a Holding table gives null, which empties the grid.
            this.dgHolding.DataSource = ds.Tables["Holding"];
        }

        private void dgHolding_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks arrive with RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (cellDoubleClickCallBack != null)
            {
                cellDoubleClickCallBack();
            }
            Hashtable ht = new Hashtable();
            ht.Add("isTwoWay", "false");
            ht.Add("selectItem", dgHolding["CommodityID", e.RowIndex].Value.ToString());
            ht.Add("Price", null);
            ht.Add("Num", dgHolding["BuyVHolding", e.RowIndex].Value.ToString());
            operationManager.orderOperator.setOrderInfo(ht);
        }
    }
}
