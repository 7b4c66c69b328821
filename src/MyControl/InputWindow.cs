/*
 * Shows a small modal dialog where the user enters a quantity to take up an existing listed order,
 * then submits a counter-order. The constructor starts an estimate of the largest tradable
 * quantity on the thread pool. Qty computes that estimate off the UI thread and hands it to
 * NumericQtyInfo through Invoke, where a shared sequence counter drops any reply that is no longer
 * the newest. Key filtering and TextChanged keep the typed quantity numeric and no larger than the
 * shown maximum. ConfirmBtn_Click builds an OrderRequestVO on the opposite side, may ask for
 * confirmation, submits it and reloads the order list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;


namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
	public class InputWindow : Form
	{
        /// <summary>
        /// The listed order being answered; its side, commodity, price, number and target fields
        /// feed both the estimate and the outgoing request.
        /// </summary>
        private AppointInputOrder inputOrder = null;
        OperationManager operationManager = OperationManager.GetInstance();
        
        /// <summary>
        /// Sequence tag for estimate requests: getNum bumps it and stamps the request, and
        /// NumericQtyInfo applies a reply only if its stamp still equals this value.
        /// </summary>
        long querytimeL = 0;
        private NumericQtyInfoInputCallback numericQtyInfoInput;
        /// <summary>
        /// Written by Qty on a worker thread, so the constructor, which reads it right after
        /// queuing, usually still sees 0 here.
        /// </summary>
        int MaxTradeNum = 0;
        AppointTradeInfo infos = new AppointTradeInfo();

        public InputWindow(AppointInputOrder order,AppointTradeInfo info)
        {
            InitializeComponent();
            inputOrder = order;
            infos = info;
            // Only queues the estimate and returns at once; the label and input box are filled
            // later, when Qty calls NumericQtyInfo.
            getNum(order.BuyOrSell, order.CommodityID, order.Price);
            // Forces the window handle to exist before the form is shown, so the worker's Invoke
            // has a handle to marshal onto.
            this.CreateHandle();
            this.Text = Global.ToTraditionalChinese("摘牌数量");
            this.InputLabel.Text = Global.ToTraditionalChinese("请输入数量：");
            if (order.BuyOrSell == 1)
            {
                //买
                labMaxNum.ForeColor = Global.LightColor;
                labMaxNum.Text = Global.ToTraditionalChinese("参考可摘牌数量：");
            }
            else
            {
                //卖
                labMaxNum.ForeColor = Global.LightColor;
                labMaxNum.Text = Global.ToTraditionalChinese("参考可摘牌数量：");
            }
            // Until the estimate arrives the label keeps its "- -", which caps nothing.
            this.lbMaxNumber.Text = MaxTradeNum > 0 ? MaxTradeNum.ToString() : this.lbMaxNumber.Text;
            this.InputBox.Focus();
            this.InputLabel.Text = Global.ToTraditionalChinese("请输入数量：");
            this.ConfirmBtn.Text = Global.ToTraditionalChinese("确定");
            this.CancelBtn.Text = Global.ToTraditionalChinese("取消");
            // Overwrites the label text chosen in the branch above, so this is the text that is
            // shown.
            labMaxNum.Text = Global.ToTraditionalChinese("参考可买数量：");
        }


        #region 可买
        /// <summary>
        /// 计算用户当前可买入的数量
        /// </summary>
        /// <param name="price"></param>
        private void getNum(short buyOrSell, string commodityID, double price)
        {
            try
            {
                // Incremented before it is copied into the request, so this request carries the
                // newest tag.
                querytimeL++;
            }
            catch (Exception)
            {
                querytimeL = 0;
            }

            short BTypeMax = 0;
            short OtypeMax = 0;

            // Maps the listed side to the calculation's type codes: a sell listing (2) gives 1 and
            // 1, anything else gives 2 and 2. The values are boxed as short, which Qty must unbox
            // with the same type.
            if (buyOrSell == 2)
            {
                BTypeMax = 1;
                OtypeMax = 1;
            }
            else
            {
                BTypeMax = 2;
                OtypeMax = 2;
            }
            Hashtable hashtable = new Hashtable();
            hashtable.Add("Commodity", commodityID);
            hashtable.Add("B_SType", BTypeMax);
            hashtable.Add("O_LType", OtypeMax);
            hashtable.Add("numericPrice", price);
            // Account string is the user ID with "00" appended, for example "123" becomes "12300".
            hashtable.Add("tbTranc_comboTranc", Global.UserID + "00");
            hashtable.Add("Times", querytimeL);

            WaitCallback waitcallback = new WaitCallback(Qty);
            ThreadPool.QueueUserWorkItem(waitcallback, hashtable);
        }

        private void Qty(object o)
        {
            Hashtable h = (Hashtable)o;
            // Each unbox cast must match the boxed type exactly (long, short, double, string), or
            // it throws InvalidCastException.
            long times = (long)h["Times"];
            CommodityInfo com = operationManager.orderOperator.GetCommodityInfo((string)h["Commodity"]);
            // With no commodity info the worker stops here, so the label keeps "- -" and the input
            // box is not prefilled.
            if (com == null)
            {
                return;
            }
            int i = operationManager.orderOperator.CalculatLargestTradeNum(com, (double)h["numericPrice"], (short)h["B_SType"], (short)h["O_LType"], 0, Global.MarketID, (string)h["tbTranc_comboTranc"]);
            this.MaxTradeNum = i;
            this.numericQtyInfoInput = new NumericQtyInfoInputCallback(NumericQtyInfo);
            this.HandleCreated();
            // Runs NumericQtyInfo synchronously on the UI thread; the int estimate is widened to
            // the long parameter.
            this.Invoke(this.numericQtyInfoInput, new object[] { com, i, times });
        }

        private void NumericQtyInfo(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (commodityInfo != null)
            {
                if (ltimes == querytimeL)
                {
                    // A negative estimate is shown as "0", which makes TextChanged cap any
                    // positive entry to 0.
                    if (TradeNum >= 0)
                    {
                        this.lbMaxNumber.ForeColor = Global.LightColor;
                        this.lbMaxNumber.Text = TradeNum.ToString();
                    }
                    else
                    {
                        lbMaxNumber.Text = "0";
                    }
                }
            }
            // Prefills the order's full quantity even for a stale reply; setting Text fires
            // TextChanged, which clamps it when the label holds a number.
            this.InputBox.Text = inputOrder.Number + "";
        }
        #endregion

        private delegate void NumericQtyInfoInputCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);
        #region 拷贝下面的调用句柄
        /// <summary>
        /// Polls every 100 ms on the worker thread until the handle exists or the window is
        /// disposed.
        /// </summary>
        private void HandleCreated()
        {
            // The constructor already called CreateHandle, so this normally exits at once; the
            // IsDisposed check ends the wait if the form is closed first.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }
        #endregion

		private void ConfirmBtn_Click(object sender, EventArgs e)
		{
            OrderRequestVO order = new OrderRequestVO();
            order.UserID = Global.UserID;
            order.CustomerID = inputOrder.CustomerID;
            order.MarketID = Global.MarketID;

            order.IsAnonymous = infos.IsAnonymous;

            // The request takes the opposite side of the listing: 2 becomes 1, any other value
            // becomes 2.
            if (inputOrder.BuyOrSell == 2)
            {
                order.BuySell = 1;
            }
            else
            {
                order.BuySell = 2;
            }

            order.CommodityID = GetCommodityID(inputOrder.CommodityID);
            order.Price = inputOrder.Price;
            long quantity;
            // A failed parse leaves quantity at 0, which falls into the zero-quantity branch
            // below.
            long.TryParse(InputBox.Text, out quantity);
            order.Quantity = quantity;

            order.OperType = 2;
            order.TargetOrderNO = inputOrder.TargetOrderNO;
            order.TargetFirmID = inputOrder.TargetFirmID;

            if (order.BuySell == 1)
            {
                order.SettleBasis = 1;
            }

            // Sell requests also take CloseMode from the settings: 2 and 3 are passed through, and
            // any other value becomes 1.
            if (order.BuySell == 2)
            {
                order.SettleBasis = 2;
                if (IniData.GetInstance().CloseMode == 2)
                {
                    order.CloseMode = 2;
                }
                else if (IniData.GetInstance().CloseMode == 3)
                {
                    order.CloseMode = 3;
                }
                else
                {
                    order.CloseMode = 1;
                }
            }

            order.BillType = 0;

            if (order.Quantity > 0)
            {
                string buyorsell = string.Empty;
                buyorsell = buyorsell + Global.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + order.CommodityID +
                               "\r\n" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "价格：" + (order.Price) +
                               "   " + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "数量:" + (order.Quantity) +
                               "\r\n买卖方式：" + Global.BuySellStrArr[order.BuySell] + "   \r\n" + "　　　确定跟此单成交吗？";
                // A setting of 0 asks for confirmation first (red text for buy, green for sell);
                // any other value submits straight away.
                if (IniData.GetInstance().ShowDialog == 0)
                {
                    MessageForm text = new MessageForm(Global.ToTraditionalChinese("摘牌信息"), Global.ToTraditionalChinese(buyorsell), 0);
                    if (order.BuySell == 1)
                    {
                        text.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        text.ForeColor = System.Drawing.Color.Green;
                    }
                    text.ShowDialog();
                    text.Dispose();
                    if (text.isOK)
                    {
                        operationManager.orderOperator.Order(order);
                        infos.StartNum = 1;
                        operationManager.selectHolding.QueryOrderNewInfoLoad(infos);
                    }
                }
                else
                {
                    operationManager.orderOperator.Order(order);
                    infos.StartNum = 1;
                    operationManager.selectHolding.QueryOrderNewInfoLoad(infos);
                }

                // Setting DialogResult closes the modal dialog, and this happens whether or not
                // the confirmation was accepted.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // A zero quantity leaves the dialog open so the user can correct it.
                MessageForm text = new MessageForm(Global.ToTraditionalChinese("摘牌信息"), Global.ToTraditionalChinese("数量不能为零"), 1);
                text.ForeColor = System.Drawing.Color.Red;
                text.ShowDialog();
                text.Dispose();
            }
		}
        /// <summary>
        /// 获取商品编号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetCommodityID(string text)
        {
            // Returns the text before the first space, for example "AG01 Silver" gives "AG01".
            // Empty input gives empty, and null input throws inside Split, which is swallowed, so
            // it also gives empty.
            string CommodityID = string.Empty;
            try
            {
                if (text != string.Empty)
                {
                    string[] w = text.Split(' ');

                    if (w != null && w.Length > 0)
                    {
                        CommodityID = w[0];
                    }
                }
            }
            catch (System.Exception)
            { }
            return CommodityID;
        }
		private void CancelBtn_Click(object sender, EventArgs e)
		{

			this.DialogResult = DialogResult.No;
			this.Close();
		}

        /// <summary>
        /// True only for a non-empty string in which every character passes Char.IsDigit, which
        /// also accepts Unicode decimal digits other than 0 to 9.
        /// </summary>
        public static bool isNumberic(string _string)
        {
            if (string.IsNullOrEmpty(_string))
                return false;
            foreach (char c in _string)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes with No and Enter closes with Yes; neither builds or submits an order
            // here.
            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            if (e.KeyData == Keys.Enter)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void InputBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through, and once the text has 9 characters any key
            // except Backspace is rejected.
            e.Handled = e.KeyChar < '0' || e.KeyChar > '9'; //只能输入数字
            if (e.KeyChar == (char)Keys.Back) //如果按了BackSpace键
            {
                e.Handled = false; //把事件交给系统处理   
            }
            else
            {
                if (InputBox.Text.Length > 8)
                e.Handled = true;  
            }
        }

        private void InputBox_TextChanged(object sender, EventArgs e)
        {
            int inputNumber;
            int maxNumber;
            // Clamps only when both texts parse as int, so while the label shows "- -" nothing is
            // capped. For example, with a maximum of 50, typing 75 becomes "50"; the re-raised
            // TextChanged then finds 50 not above 50 and stops.
            if (int.TryParse(InputBox.Text, out inputNumber) && int.TryParse(lbMaxNumber.Text, out maxNumber) && inputNumber > maxNumber)
           {
               this.InputBox.Text = lbMaxNumber.Text;
           }
        }

		#region 非托管代码

        private System.Windows.Forms.Label InputLabel;
        private System.Windows.Forms.TextBox InputBox;
        private System.Windows.Forms.Button ConfirmBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label labMaxNum;
        private System.Windows.Forms.Label lbMaxNumber;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Wires Confirm as AcceptButton and Cancel as CancelButton with DialogResult.Cancel, so
		/// Enter raises ConfirmBtn_Click and Escape closes the form as cancelled.
		/// </summary>
		private void InitializeComponent() {
            this.InputLabel = new System.Windows.Forms.Label();
            this.InputBox = new System.Windows.Forms.TextBox();
            this.ConfirmBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.labMaxNum = new System.Windows.Forms.Label();
            this.lbMaxNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // InputLabel
            // 
            this.InputLabel.AutoSize = true;
            this.InputLabel.BackColor = System.Drawing.Color.Transparent;
            this.InputLabel.Location = new System.Drawing.Point(26, 62);
            this.InputLabel.Name = "InputLabel";
            this.InputLabel.Size = new System.Drawing.Size(77, 12);
            this.InputLabel.TabIndex = 6;
            this.InputLabel.Text = "请输入数量：";
            // 
            // InputBox
            // 
            this.InputBox.Location = new System.Drawing.Point(117, 59);
            this.InputBox.MaxLength = 9999999;
            this.InputBox.Name = "InputBox";
            this.InputBox.Size = new System.Drawing.Size(170, 21);
            this.InputBox.TabIndex = 7;
            this.InputBox.TextChanged += new System.EventHandler(this.InputBox_TextChanged);
            this.InputBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputBox_KeyPress);
            // 
            // ConfirmBtn
            // 
            this.ConfirmBtn.BackColor = System.Drawing.Color.White;
            this.ConfirmBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ConfirmBtn.Location = new System.Drawing.Point(56, 105);
            this.ConfirmBtn.Name = "ConfirmBtn";
            this.ConfirmBtn.Size = new System.Drawing.Size(47, 23);
            this.ConfirmBtn.TabIndex = 8;
            this.ConfirmBtn.Text = "确定";
            this.ConfirmBtn.UseVisualStyleBackColor = false;
            this.ConfirmBtn.Click += new System.EventHandler(this.ConfirmBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CancelBtn.Location = new System.Drawing.Point(158, 105);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(47, 23);
            this.CancelBtn.TabIndex = 9;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // labMaxNum
            // 
            this.labMaxNum.AutoSize = true;
            this.labMaxNum.ForeColor = System.Drawing.Color.DarkGreen;
            this.labMaxNum.Location = new System.Drawing.Point(14, 29);
            this.labMaxNum.Name = "labMaxNum";
            this.labMaxNum.Size = new System.Drawing.Size(89, 12);
            this.labMaxNum.TabIndex = 10;
            this.labMaxNum.Text = "参考可买数量：";
            // 
            // lbMaxNumber
            // 
            this.lbMaxNumber.AutoSize = true;
            this.lbMaxNumber.Location = new System.Drawing.Point(115, 29);
            this.lbMaxNumber.Name = "lbMaxNumber";
            this.lbMaxNumber.Size = new System.Drawing.Size(23, 12);
            this.lbMaxNumber.TabIndex = 11;
            this.lbMaxNumber.Text = "- -";
            // 
            // InputWindow
            // 
            this.AcceptButton = this.ConfirmBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(302, 149);
            this.Controls.Add(this.lbMaxNumber);
            this.Controls.Add(this.labMaxNum);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.ConfirmBtn);
            this.Controls.Add(this.InputBox);
            this.Controls.Add(this.InputLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InputWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InputWindow";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
