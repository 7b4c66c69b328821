/*
 * Handles the buy and sell panels of the order control. It turns each side's inputs into an
 * OrderConfig and passes it to orderOperator.OrderStart. When the price or quantity box is
 * entered, it shows the price range, price precision and a reference maximum quantity. Commodity
 * and quantity lookups run on pool threads, wait until the control has a window handle, then
 * Invoke back to the UI thread to update labels and the status strip. The querytimeL and
 * querytimeR counters tag each quantity lookup so that only the latest result for a side is shown,
 * and response handlers reset fields and move focus according to the IniData settings SetFocus and
 * BSFormSet.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;
using System.Text;
using System.Threading;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 委托控件
    /// </summary>
    public partial class OrderInfo : UserControl
    {
        #region [事件]
        #region [买入委托]
        /// <summary>
        /// 买入委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnB_Click(object sender, EventArgs e)
        {
            // The button border colour is reset before any checks, so it is repainted whether or
            // not an order is built.
            BtnB.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);

            // Both boxes are checked by text length, not value. An empty price goes to the
            // price-range hint, an empty quantity to the error box, and only when both have text
            // is an order built.
            if (this.NudPriceB.Text.Length > 0 && this.NudNumB.Text.Length > 0)
            {
                MessageForm MyNewForm;
                // When the quantity exceeds iniData.BillCountUp, a warning form is shown with
                // Show, which does not block. Execution then carries on to build and send the
                // order below.
                if ((int)NudNumB.Value > iniData.BillCountUp)
                {
                    MyNewForm = new MessageForm(Global.M_ResourceManager.GetString("TradeStr_ErrorNum"), Global.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    MyNewForm.StartPosition = FormStartPosition.CenterScreen;
                    MyNewForm.Show();
                    if (MyNewForm.DialogResult == DialogResult.OK)
                    {
                        MyNewForm.Dispose();
                    }
                }

                // Commodity code and name are taken as typed in the combo boxes, and the code is
                // passed again as OrderStart's first argument.
                OrderConfig order = new OrderConfig();
                order.commodityID = cobComCodeB.Text;
                order.commodityName = cobComNameB.Text;

                // Price is parsed from the displayed text first. If Tools.StrToDouble throws, the
                // control's Value is used instead.
                try
                {
                    order.price = Tools.StrToDouble(NudPriceB.Text);
                }
                catch
                {
                    order.price = Convert.ToDouble(NudPriceB.Value);
                }
                order.number = (int)NudNumB.Value;
                // NudAssignPrice is read in every case, and SetControlOrderPre resets it to 0
                // after a pre-order reply.
                order.LPrice = Convert.ToDouble(NudAssignPrice.Value);
                // Each limit and best-price label shows "-" when it has no value, and that case
                // maps to 0. Any other text goes through double.Parse, so "12.5" gives 12.5.
                if (!labDownStop.Text.Equals("-"))
                {
                    order.DownPrice = double.Parse(labDownStop.Text);
                }
                else
                {
                    order.DownPrice = 0;
                }
                if (!labGrowStop.Text.Equals("-"))
                {
                    order.GropPrice = double.Parse(labGrowStop.Text);
                }
                else
                {
                    order.GropPrice = 0;
                }
                // timeFlag is 1 when rbTodayS is checked and 2 otherwise.
                if (rbTodayS.Checked)
                {
                    order.timeFlag = 1;
                }
                else
                {
                    order.timeFlag = 2;
                }
                if (!labOnePriceS.Text.Equals("-"))
                {
                    order.SellOneprice = double.Parse(labOnePriceS.Text);
                }
                else
                {
                    order.SellOneprice = 0;
                }

                if (!labOnePriceB.Text.Equals("-"))
                {
                    order.BuyOneprice = double.Parse(labOnePriceB.Text);
                }
                else
                {
                    order.BuyOneprice = 0;
                }
                // The side is derived from State: 0, 3 or 4 give bySell 1, and 1 or 5 give 2.
                // State 10 defers to the radio buttons, so State 10 with radPrePayS checked gives
                // 2. Any other State leaves bySell as OrderConfig initialised it.
                if (this.State == 0 || this.State == 3 || this.State == 4
                    || (this.State == 10 && this.radPrePayB.Checked))
                {
                    order.bySell = 1;
                }
                if (this.State == 1 || this.State == 5
                    || (this.State == 10 && this.radPrePayS.Checked))
                {
                    order.bySell = 2;
                }

                // The anonymous flag is 0 unless checkBox_Anon is checked, which makes it 1.
                order.IsAnonymous = 0;
                if (checkBox_Anon.Checked)
                {
                    order.IsAnonymous = 1;
                }

                // The buy panel reports itself as "left" and passes this.State through, the same
                // value used above to pick the side.
                operationManager.orderOperator.OrderStart(cobComCodeB.Text, "left", this.State, order);
            }
            else if (this.NudPriceB.Text.Length <= 0)
            {
                // An empty price is reported in labMaxNum, the label that otherwise shows the
                // reference maximum quantity, and focus returns to the price box.
                labMaxNum.ForeColor = Global.ErrorColor;
                labMaxNum.Text = Global.ToTraditionalChinese("请输入正确的价格区间");
                NudPriceB.Focus();
            }
            else
            {
                MessageBox.Show(Global.ToTraditionalChinese("请输入数量！"), Global.ToTraditionalChinese("错误提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                NudNumB.Focus();
            }
        }
        #endregion

        #region [卖出委托]
        /// <summary>
        /// 卖出委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnS_Click(object sender, EventArgs e)
        {
            BtnS.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // This is the same gate as the buy handler, applied to the sell panel's own price and
            // quantity boxes.
            if (this.NudPriceS.Text.Length > 0 && this.NudNumS.Text.Length > 0)
            {
                MessageForm MyNewForm;
                if ((int)NudNumS.Value > iniData.BillCountUp)
                {
                    MyNewForm = new MessageForm(Global.M_ResourceManager.GetString("TradeStr_ErrorNum"), Global.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    MyNewForm.StartPosition = FormStartPosition.CenterScreen;
                    MyNewForm.Show();
                    if (MyNewForm.DialogResult == DialogResult.OK)
                    {
                        MyNewForm.Dispose();
                    }
                }

                OrderConfig order = new OrderConfig();
                order.commodityID = CobComCodeS.Text;
                order.commodityName = cobComNameS.Text;
                // Unlike the buy side, the price here comes straight from NudPriceS.Value with no
                // text parse.
                order.price = Convert.ToDouble(NudPriceS.Value);
                order.number = (int)NudNumS.Value;
                order.LPrice = Convert.ToDouble(NudAssignPriceS.Value);
                // The sell panel always sends bySell 2, whatever State is.
                order.bySell = 2;

                if (rbTodaySR.Checked)
                {
                    order.timeFlag = 1;
                }
                else
                {
                    order.timeFlag = 2;
                }
                if (!labOnePriceB.Text.Equals("-"))
                {
                    order.BuyOneprice = double.Parse(labOnePriceB.Text);
                }
                else
                {
                    order.BuyOneprice = 0;
                }
                if (!labOnePriceS.Text.Equals("-"))
                {
                    order.SellOneprice = double.Parse(labOnePriceS.Text);
                }
                else
                {
                    order.SellOneprice = 0;
                }
                if (!labGrowStop.Text.Equals("-"))
                {
                    order.GropPrice = double.Parse(labGrowStop.Text);
                }
                else
                {
                    order.GropPrice = 0;
                }

                if (!labDownStop.Text.Equals("-"))
                {
                    order.DownPrice = double.Parse(labDownStop.Text);
                }
                else
                {
                    order.DownPrice = 0;
                }

                order.IsAnonymous = 0;
                if (checkBox_Anon1.Checked)
                {
                    order.IsAnonymous = 1;
                }

                // The sell panel reports "right" and passes a fixed State of 3 instead of
                // this.State.
                operationManager.orderOperator.OrderStart(CobComCodeS.Text, "right", 3, order);
            }
            else if (this.NudPriceS.Text.Length <= 0)
            {
                labMaxNumS.ForeColor = Global.ErrorColor;
                labMaxNumS.Text = Global.ToTraditionalChinese("请输入正确的价格区间");
                NudPriceS.Focus();
            }
            else
            {
                MessageBox.Show(Global.ToTraditionalChinese("请输入数量！"), Global.ToTraditionalChinese("错误提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                NudNumS.Focus();
            }
        }
        #endregion
        #endregion

        #region [公共方法]
        #region [卖出区域]
        #region [商品信息错误]
        /// <summary>
        /// Each validation helper in this region writes a message in ErrorColor to the status strip
        /// and makes BtnS visible again. All of them except the price helper also focus the field
        /// to correct. These R versions act on the sell panel controls.
        /// </summary>
        private void SetControlCommNotExistR()
        {
            setStatusStrip(Global.ToTraditionalChinese("输入的" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！"), Global.ErrorColor, true);
            BtnS.Visible = true;
            CobComCodeS.Focus();
        }
        #endregion

        #region [数量为０]
        private void SetControlNumZeroR()
        {
            setStatusStrip(Global.ToTraditionalChinese("数量不能为０！"), Global.ErrorColor, true);
            BtnS.Visible = true;
            NudNumS.Focus();
        }
        #endregion

        #region [数量不符合要求]
        /// <summary>
        /// 数量不符合要求
        /// </summary>
        /// <param name="MinNum"></param>
        private void SetControlNumErrorR(string MinNum)
        {
            // MinNum is inserted as given between the brackets of the message.
            setStatusStrip(Global.ToTraditionalChinese("数量不符合要求！" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + MinNum + "】"), Global.ErrorColor, true);
            BtnS.Visible = true;
            NudNumS.Focus();
        }
        #endregion

        #region [价格不符合要求]
        /// <summary>
        /// 价格不符合要求
        /// </summary>
        private void SetControlPriceErrorR(string Spread)
        {
            // A price error leaves focus where it is.
            setStatusStrip(Global.ToTraditionalChinese("价格不符合要求！" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "价格最小变动价位为【" + Spread + "】"), Global.ErrorColor, true);
            BtnS.Visible = true;
        }
        #endregion

        /// <summary>
        /// Marshals the response onto the control's UI thread by passing it to the SetOrderInfos
        /// delegate through Invoke. Invoke blocks the calling thread until the delegate has run.
        /// </summary>
        private void SetControlOrderInfoR(ResponseVO responseInfo)
        {
            object[] args = { responseInfo };
            this.Invoke(SetOrderInfos, args);
        }
        #endregion
        #region [买入区域]
        #region [商品不存在]
        /// <summary>
        /// These are the buy panel versions of the helpers above; they restore BtnB and focus
        /// cobComCodeB, NudNumB or nothing.
        /// </summary>
        private void SetControlCommNotExist()
        {

            setStatusStrip(Global.ToTraditionalChinese("输入的" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！"), Global.ErrorColor, true);
            BtnB.Visible = true;
            cobComCodeB.Focus();
        }
        #endregion

        #region [数量为０]
        private void SetControlNumZero()
        {
            setStatusStrip(Global.ToTraditionalChinese("数量不能为０！"), Global.ErrorColor, true);
            BtnB.Visible = true;
            NudNumB.Focus();
        }
        #endregion

        #region [数量不符合要求]
        private void SetControlNumError(string MinNum)
        {
            setStatusStrip(Global.ToTraditionalChinese("数量不符合要求！" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + MinNum + "】"), Global.ErrorColor, true);
            BtnB.Visible = true;
            NudNumB.Focus();
        }
        #endregion

        #region [价格不符合要求]
        private void SetControlPriceError(string Spread)
        {
            setStatusStrip(Global.ToTraditionalChinese("价格不符合要求！" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "价格最小变动价位为【" + Spread + "】"), Global.ErrorColor, true);
            BtnB.Visible = true;
        }
        #endregion

        #region [委托回应]
        /// <summary>
        /// This is the buy counterpart of SetControlOrderInfoR. Both go through the same
        /// SetOrderInfos delegate, so one handler serves both panels.
        /// </summary>
        private void SetControlOrderInfo(ResponseVO responseInfo)
        {
            object[] args = { responseInfo };
            this.Invoke(SetOrderInfos, args);
        }

        /// <summary>
        /// Shows the pre-order result. Focus moves only when the text equals the translated success
        /// message, to the buy field chosen by SetFocus: 0 for code, 1 for price, 2 for quantity.
        /// </summary>
        private void SetControlOrderPre(string result, Color color)
        {
            setStatusStrip(result, color, true);
            if (result.Equals(Global.ToTraditionalChinese("添加预埋委托成功！")))
            {
                if (IniData.GetInstance().SetFocus == 0)
                {
                    cobComCodeB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 1)
                {
                    NudPriceB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 2)
                {
                    NudNumB.Focus();
                }
            }

            // With BSFormSet 0 the buy quantity and price are cleared, while NudAssignPrice is
            // cleared in every case.
            if (IniData.GetInstance().BSFormSet == 0)
            {
                NudNumB.Value = 0;
                NudPriceB.Value = 0;
            };
            NudAssignPrice.Value = 0;
        }
        #endregion

        /// <summary>
        /// Handles an order response on the UI thread. The fields are cleared when BSFormSet is 0,
        /// and BtnB is re-enabled whatever the outcome.
        /// </summary>
        private void SetOrdInfo(ResponseVO responseInfo)
        {
            if (IniData.GetInstance().BSFormSet == 0)
            {
                NudNumB.Value = 0;
                NudPriceB.Value = 0;
            }
            BtnB.Enabled = true;

            // RetCode 0 means accepted. Focus then goes to the field chosen by SetFocus: on the
            // sell panel when the two-way page is current and isPanelBBorder is false, otherwise
            // on the buy panel. For example, SetFocus 1 in that sell case focuses NudPriceS.
            if (responseInfo.RetCode == 0)
            {
                if (IniData.GetInstance().SetFocus == 0)
                {
                    if (operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        CobComCodeS.Focus();
                    }
                    else
                    {
                        cobComCodeB.Focus();
                    }
                }
                else if (IniData.GetInstance().SetFocus == 1)
                {
                    if (operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        NudPriceS.Focus();
                    }
                    else
                    {
                        NudPriceB.Focus();
                    }
                }
                else if (IniData.GetInstance().SetFocus == 2)
                {
                    if (operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        NudNumS.Focus();
                    }
                    else
                    {
                        NudNumB.Focus();
                    }
                }

                setStatusStrip(Global.ToTraditionalChinese("成功委托"), Global.RightColor, true);
                // With DelegateSucessConfirmYN 0, a modal box also confirms the order, and the
                // refresh below waits until it is closed.
                if (IniData.GetInstance().DelegateSucessConfirmYN == 0)
                {
                    MessageBox.Show(Global.ToTraditionalChinese("成功委托"), "提示", MessageBoxButtons.OK);
                }

                // A positive OrderNo sets Global.IsRefrshOrderInfoBuffer first.
                // RefreshOrderInfo(true) then runs for every accepted order.
                if (responseInfo.OrderNo > 0)
                {
                    Global.IsRefrshOrderInfoBuffer = true;
                }
                operationManager.RefreshOrderInfo(true);


            }
            else
            {
                // On rejection, RetMessage is shown either as an error dialog or in the status
                // strip, depending on FailShowDialog.
                if (IniData.GetInstance().FailShowDialog)
                {
                    MessageBox.Show(Global.ToTraditionalChinese(responseInfo.RetMessage),
                        Global.ToTraditionalChinese("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    setStatusStrip(Global.ToTraditionalChinese(responseInfo.RetMessage),
                    Global.ErrorColor, true);
                }
            }
        }
        #endregion

        #region [价格NumericUpDown]
        /// <summary>
        /// 鼠标点击选出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudPriceB_Click(object sender, EventArgs e)
        {
            // Selecting all text on click lets typed digits replace the old number. The sender is
            // cast with as, so the handler expects a NumericUpDown sender.
            NumericUpDown mnud = sender as NumericUpDown;
            mnud.Select(0, mnud.Text.Length);
        }

        #region [进入取编号]
        /// <summary>
        /// Selects the text, maps the typed code to an ID on the UI thread, and queues GetComS so
        /// that the GetCommodityInfo fetch runs off the UI thread.
        /// </summary>
        private void NudPriceS_Enter(object sender, EventArgs e)
        {
            NudPriceS.Select(0, NudPriceS.Text.Length);
            WaitCallback waitCallback = new WaitCallback(GetComS);
            ThreadPool.QueueUserWorkItem(waitCallback, operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
        }

        /// <summary>
        /// Runs on a pool thread. It fetches the commodity info, waits for the window handle, then
        /// invokes CommdityInfoS with the result, which may be null.
        /// </summary>
        private void GetComS(object o)
        {
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo((string)o);
            // Each worker keeps its own callback, so a buy and a sell lookup running at once do
            // not swap panels.
            CommdityInfoCallback commdityInfo = new CommdityInfoCallback(CommdityInfoS);
            HandleCreated();
            this.Invoke(commdityInfo, new object[] { commodityInfo });
        }

        /// <summary>
        /// Shows the name and the SpreadDown–SpreadUp range, and sets price precision from Spread:
        /// below 0.1 gives two decimals, below 1 gives one, otherwise none. For example, Spread
        /// 0.05 gives 2, 0.5 gives 1 and 5 gives 0. A null info changes nothing.
        /// </summary>
        void CommdityInfoS(CommodityInfo commodityInfo)
        {
            if (commodityInfo != null)
            {
                string tsp = Global.M_ResourceManager.GetString("TradeStr_CommodityName") + ":" + commodityInfo.CommodityName
                   + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                setStatusStrip(Global.ToTraditionalChinese(tsp), Global.RightColor, true);
                if (commodityInfo.Spread < 0.1)
                {
                    NudPriceS.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    NudPriceS.DecimalPlaces = 1;
                }
                else
                {
                    NudPriceS.DecimalPlaces = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudPriceB_Enter(object sender, EventArgs e)
        {
            // This is the buy counterpart of NudPriceS_Enter, reading cobComCodeB and queuing
            // GetCom.
            NudPriceB.Select(0, NudPriceB.Text.Length);

            WaitCallback waitCallback = new WaitCallback(GetCom);
            ThreadPool.QueueUserWorkItem(waitCallback, operationManager.orderOperator.GetCommodityID(cobComCodeB.Text));
        }
        // 取品种信息线程回调
        private void GetCom(object o)
        {
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo((string)o);
            // The delegate comes from a method-group conversion, so each call creates its own
            // delegate object, as in GetComS.
            CommdityInfoCallback commdityInfo = CommdityInfo;
            HandleCreated();
            this.Invoke(commdityInfo, new object[] { commodityInfo });
        }

        /// <summary>
        /// Invoke needs a created window handle, which is why each worker calls this just before
        /// its Invoke.
        /// </summary>
        private void HandleCreated()
        {
            // This polls every 100 ms and holds the pool thread until the handle is created or
            // the panel is disposed.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Buy-side display. Unlike CommdityInfoS, it writes the status strip even for a null info,
        /// using the empty strPriceRange in that case.
        /// </summary>
        private void CommdityInfo(CommodityInfo commodityInfo)
        {
            string strPriceRange = string.Empty;
            if (commodityInfo != null)
            {
                strPriceRange = Global.M_ResourceManager.GetString("TradeStr_CommodityName") + ":" + commodityInfo.CommodityName
                    + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                if (commodityInfo.Spread < 0.1)
                {
                    NudPriceB.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    NudPriceB.DecimalPlaces = 1;
                }
                else
                {
                    NudPriceB.DecimalPlaces = 0;
                }
            }

            setStatusStrip(Global.ToTraditionalChinese(strPriceRange), Global.RightColor, true);
        }
        #endregion
        #endregion


        #region [价格和数量通用事件]

        #region [键盘事件，只可输入数字还有小数点]
        /// <summary>
        /// 键盘事件，只可输入数字还有小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudPriceB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled becomes true, which drops the key, unless the key is an ASCII digit, a
            // full-width digit, Backspace or '.'. A full-width digit is then rewritten in place,
            // so '５' becomes '5'.
            e.Handled = ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < '０' || e.KeyChar > '９') && e.KeyChar != (char)Keys.Back && e.KeyChar != '.');
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                e.KeyChar = ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 将全角数字转换成半角数字
        /// </summary>
        /// <param name="keyChar"></param>
        /// <returns></returns>
        private char ChangeKeyChar(char keyChar)
        {
            // Maps one full-width digit to its ASCII digit. The only caller passes characters
            // already checked to lie in '０'..'９', so it never reaches the default branch from
            // there.
            char ret;
            switch (keyChar)
            {
                case '０':
                    ret = '0';
                    break;
                case '１':
                    ret = '1';
                    break;
                case '２':
                    ret = '2';
                    break;
                case '３':
                    ret = '3';
                    break;
                case '４':
                    ret = '4';
                    break;
                case '５':
                    ret = '5';
                    break;
                case '６':
                    ret = '6';
                    break;
                case '７':
                    ret = '7';
                    break;
                case '８':
                    ret = '8';
                    break;
                case '９':
                    ret = '9';
                    break;
                default:
                    ret = '9';
                    break;
            }
            return ret;
        }

        #endregion

        #region [判断键盘事件当没有小数时不能输入小数点]
        /// <summary>
        /// 判断键盘事件当没有小数时不能输入小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudPriceB_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            // Only integer price boxes are adjusted here; boxes with DecimalPlaces above 0 are
            // left as they are.
            if (nud.DecimalPlaces == 0)
            {

                // A value whose text exceeds six characters is replaced by NudPriceB.Maximum; for
                // example, 1000000 has seven characters.
                if (nud.Value.ToString().Length > 6)
                {
                    nud.Value = NudPriceB.Maximum;
                    e.Handled = true;
                }
                // The keypad decimal key adds no fraction in an integer box, so the caret is moved
                // to the end of the number instead.
                if (e.KeyCode == Keys.Decimal)
                {
                    nud.Select(nud.Value.ToString().Length, 0);
                    e.Handled = true;
                }
                // KeyValue modulo 48 turns a top-row digit key into its digit: D5 has KeyValue 53,
                // and 53 % 48 = 5. When the box then holds just that digit, the caret is placed
                // after it so further digits append.
                if (e.KeyValue % 48 == nud.Value)
                {
                    nud.Select(nud.Value.ToString().Length, 0);
                }
            }
        }
        #endregion


        #region [数量NumericUpDown]
        /// <summary>
        /// 鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudNumB_Click(object sender, EventArgs e)
        {
            // Quantity boxes share the select-all-on-click behaviour of the price boxes.
            NumericUpDown mnud = sender as NumericUpDown;
            mnud.Select(0, mnud.Text.Length);
        }

        #region [进入取数量]
        private void NudNumS_Enter(object sender, EventArgs e)
        {
            try
            {
                // Each entry increments querytimeR. The value travels with the request as Times
                // and is compared when the answer returns, so an answer from an earlier entry is
                // dropped. If the increment throws, the catch resets the counter to 0.
                querytimeR++;
            }
            catch (Exception)
            {
                querytimeR = 0;
            }
            NudNumS.Select(0, NudNumS.Text.Length);
            // The sell side always asks with B_SType and O_LType 2. They are declared short
            // because QtyS unboxes them with (short) casts, which need the exact boxed type.
            short B_SType = 2;
            short O_LType = 2;
            Hashtable para = new Hashtable();
            para.Add("Commodity", operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
            para.Add("B_SType", B_SType);
            para.Add("O_LType", O_LType);
            // The price is captured now. QtyS tests the range against this snapshot, while
            // NumericQtyInfoS re-reads the live box.
            para.Add("numericPrice", Convert.ToDouble(NudPriceS.Value));
            // The account string is Global.UserID with "00" appended.
            para.Add("tbTranc_comboTranc", Global.UserID + "00");
            para.Add("Times", querytimeR);
            WaitCallback waitCallback = new WaitCallback(QtyS);
            ThreadPool.QueueUserWorkItem(waitCallback, para);
        }

        private void QtyS(object o)
        {
            int Qty = 0;
            Hashtable para = (Hashtable)o;
            // Times is unboxed as long, so the boxed querytimeR value must itself be a long for
            // this cast to succeed.
            long ltimes = (long)para["Times"];
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo((string)para["Commodity"]);
            // With no commodity info, the worker ends without invoking the UI, and the labels keep
            // their previous text.
            if (commodityInfo == null)
                return;

            // The maximum is computed only when the price taken on entry lies inside
            // SpreadDown..SpreadUp. Otherwise Qty stays 0.
            if ((double)para["numericPrice"] <= commodityInfo.SpreadUp
                    && (double)para["numericPrice"] >= commodityInfo.SpreadDown)
            {
                    // When CalculationBuyCountYN is not 0, no maximum is computed and 0 is
                    // reported. When it is 0, maxNumberR is written from this pool thread.
                    if (IniData.GetInstance().CalculationBuyCountYN == 0)
                    {
                        Qty = operationManager.orderOperator.CalculatLargestTradeNum(commodityInfo, (double)para["numericPrice"], (short)para["B_SType"], (short)para["O_LType"], 0,
                            Global.MarketID, (string)para["tbTranc_comboTranc"]);
                        maxNumberR = Qty;
                    }
            }
            NumericQtyInfoCallback numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfoS);
            HandleCreated();
            this.Invoke(numericQtyInfo, new object[] { commodityInfo, Qty, ltimes });
        }

        /// <summary>
        /// Runs on the UI thread. A result is shown only if the live price, rounded to 2 places,
        /// lies in SpreadDown..SpreadUp or NudAssignPriceS is visible, and only if ltimes equals
        /// querytimeR. For example, after two entries tagged 5 and 6, the answer tagged 5 is
        /// ignored.
        /// </summary>
        void NumericQtyInfoS(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (commodityInfo != null)
            {
                if (NudPriceS.Text.Length > 0)
                {
                    if ((Convert.ToDouble(Math.Round(NudPriceS.Value, 2)) <= commodityInfo.SpreadUp
                    && Convert.ToDouble(Math.Round(NudPriceS.Value, 2)) >= commodityInfo.SpreadDown)
                    || NudAssignPriceS.Visible)
                    {
                        if (ltimes == querytimeR)
                        {
                            // A non-negative count is shown as the reference sellable quantity and
                            // passed to UpdateNumSCallBack. A negative count clears the label.
                            if (TradeNum >= 0)
                            {
                                labMaxNumS.ForeColor = Global.LightColor;
                                labMaxNumS.Text = Global.ToTraditionalChinese("参考可卖量：" + TradeNum.ToString());

                                UpdateNumSCallBack(TradeNum);
                            }
                            else
                            {
                                labMaxNumS.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // An out-of-range price is flagged only when labPriceS does not show the
                        // TradeStr_LabPrice1 text and NudAssignPriceS is hidden. In that case
                        // UpdateNumSCallBack gets 0 and focus returns to the price box.
                        if (labPriceS.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1") && !NudAssignPriceS.Visible)
                        {
                            labMaxNumS.ForeColor = Global.ErrorColor;
                            labMaxNumS.Text = Global.ToTraditionalChinese("请输入正确的价格区间");
                            UpdateNumSCallBack(0);
                            NudPriceS.Focus();
                        }
                    }
                }
                else
                {
                    labMaxNumS.ForeColor = Global.ErrorColor;
                    labMaxNumS.Text = Global.ToTraditionalChinese("请输入价格");
                    UpdateNumSCallBack(0);
                    NudPriceS.Focus();
                }
                // A non-zero MinQty replaces the status strip with the commodity name and its
                // minimum quantity step, whatever was written above.
                if (commodityInfo.MinQty != 0)
                {
                    string strMinQty = Global.M_ResourceManager.GetString("TradeStr_CommodityName") + "：" + commodityInfo.CommodityName + "   "
                            + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + commodityInfo.MinQty + "】";

                    setStatusStrip(Global.ToTraditionalChinese(strMinQty), Global.RightColor, true);
                }
            }
        }
        #endregion


        /// <summary>
        /// This is the buy counterpart of NudNumS_Enter, with its own counter querytimeL.
        /// </summary>
        private void NudNumB_Enter(object sender, EventArgs e)
        {
            try
            {
                querytimeL++;
            }
            catch (Exception)
            {
                querytimeL = 0;
            }
            NudNumB.Select(0, NudNumB.Text.Length);

            short B_SType = 0;
            short O_LType = 0;
            // The side codes follow the buy rule of BtnB_Click, but every State outside that rule
            // counts as sell (2). The choice is also stored in this.B_SType.
            if (this.State == 0 || this.State == 3 || this.State == 4
                    || (this.State == 10 && this.radPrePayB.Checked))
            {
                B_SType = 1;
                O_LType = 1;
                this.B_SType = 1;
            }
            else
            {
                B_SType = 2;
                O_LType = 2;
                this.B_SType = 2;
            }
            Hashtable para = new Hashtable();
            para.Add("Commodity", operationManager.orderOperator.GetCommodityID(cobComCodeB.Text));
            para.Add("B_SType", B_SType);
            para.Add("O_LType", O_LType);
            para.Add("numericPrice", Convert.ToDouble(NudPriceB.Value));
            para.Add("tbTranc_comboTranc", Global.UserID + "00");
            para.Add("Times", querytimeL);
            // The request goes to the Qty callback with the same Hashtable keys as the sell side.
            WaitCallback waitCallback = new WaitCallback(Qty);
            ThreadPool.QueueUserWorkItem(waitCallback, para);
        }
        #endregion

        #endregion
    }
}
