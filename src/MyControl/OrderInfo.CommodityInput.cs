/*
 * Drives part of an order-entry control: the commodity code and name combo boxes for the buy panel
 * (B) and the sell panel (S), the largest-quantity hint, the default quantity and the price-lock
 * menus. Typing in a code or name box keeps the paired box in step and shows one shared
 * prefix-match list, lbmain, under whichever box has focus. Qty works out the largest tradable
 * quantity from a Hashtable of inputs and hands the result to NumericQtyInfo through Invoke,
 * tagged with a query time so that only the result matching querytimeL is shown. Both that display
 * path and the code-box handlers fill the quantity box through UpdateNum and UpdateNumCallBack,
 * which branch on State and on the default-count settings in IniData. The lock menus write the
 * default price level into IniData and copy the matching quote label into a price box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary.util;
using System.Diagnostics;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
         /// <summary>
         /// Takes a Hashtable built by the caller and reads the keys "Times" (long), "Commodity"
         /// (string), "numericPrice" (double), "B_SType" and "O_LType" (short) and
         /// "tbTranc_comboTranc" (string). The unboxing casts need exactly those types, so a boxed
         /// int under "Times" would throw. The method takes a single object, and the UI update is
         /// done through Invoke, so it is written to run off the UI thread.
         /// </summary>
         private void Qty(Object o)
        {
            int TradeNum = 0;
            Hashtable vl = o as Hashtable;
            long querytime = (long)vl["Times"];
            // An unknown commodity returns here, before Invoke, so the label keeps whatever it
            // showed last.
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(vl["Commodity"] as string);
            if (commodityInfo == null)
            {
                return;
            }
            else
            {
                // The maximum is only calculated when the price taken on entry lies inside the
                // allowed band, ends included. Otherwise TradeNum stays 0 and the display step
                // decides what message to show.
                if ((double)vl["numericPrice"] <= commodityInfo.SpreadUp && (double)vl["numericPrice"] >= commodityInfo.SpreadDown)
                {
                    //是否开启计算可买量
                    if (IniData.GetInstance().CalculationBuyCountYN == 0)
                    {
                        // The largest quantity is only calculated when the setting
                        // CalculationBuyCountYN is 0. With any other value TradeNum stays 0 and is
                        // still sent on for display.
                        TradeNum = operationManager.orderOperator.CalculatLargestTradeNum(commodityInfo, (double)(vl["numericPrice"]), (short)(vl["B_SType"]), (short)(vl["O_LType"]), 0, Global.MarketID,(string)(vl["tbTranc_comboTranc"]));
                        // The same value is also kept in maxNumberL for other parts of the
                        // control.
                        maxNumberL = TradeNum;
                    }
                }
                NumericQtyInfoCallback numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfo);
                HandleCreated();
                // Invoke runs NumericQtyInfo on the thread that owns this control and blocks this
                // thread until it returns. The query time goes along so the display step can drop
                // a stale result.
                this.Invoke(numericQtyInfo, new object[] { commodityInfo, TradeNum, querytime });
            }
        }

        /// <summary>
        /// Re-reads NudPriceB on the UI thread, rounded to two decimals, and checks it against the
        /// commodity's SpreadDown to SpreadUp band before showing TradeNum. For example, 10.004
        /// rounds to 10.00, which lies inside a 9.50 to 10.50 band. A price of 10.60 lies outside
        /// it and sets the error colour and a zero quantity.
        /// </summary>
        private void NumericQtyInfo(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (commodityInfo != null)
            {
                
                    // B_SType 2 uses the sell-quantity wording. An out-of-band price is also
                    // accepted on this side while NudAssignPrice is visible.
                    if (B_SType == 2)
                    {
                            if (this.NudPriceB.Text.Length > 0)
                            {
                                if ((Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) <= commodityInfo.SpreadUp && Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) >= commodityInfo.SpreadDown) || this.NudAssignPrice.Visible)
                                {
                                    // Only the result whose stamp equals querytimeL changes the
                                    // label, so an older query that finishes late is ignored.
                                    if (ltimes == querytimeL)
                                    {
                                        
                                        // A negative TradeNum blanks the label and leaves the
                                        // quantity box untouched.
                                        if (TradeNum >= 0)
                                        {
                                            this.labMaxNum.ForeColor = Global.LightColor;
                                            this.labMaxNum.Text = Global.ToTraditionalChinese( "参考可卖量：" + TradeNum);
                                            //买数量默认值
                                            UpdateNumCallBack(TradeNum);
                                        }
                                        else
                                        {
                                            this.labMaxNum.Text = "";
                                        }

                                      
                                    }
                                }
                                else
                                {
                                    // The range error is shown only when labPriceB does not read
                                    // the TradeStr_LabPrice1 resource text and the assigned-price
                                    // box is hidden. Otherwise the label and quantity stay as they
                                    // were.
                                    if (this.labPriceB.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1") && !this.NudAssignPrice.Visible)
                                    {
                                        this.labMaxNum.ForeColor = Global.ErrorColor;
                                        this.labMaxNum.Text = Global.ToTraditionalChinese( "请输入正确的价格区间");
                                        UpdateNumCallBack(0);
                                        this.NudPriceB.Focus();
                                    }
                                }

                            }
                            else
                            {
                                // An empty price box asks for a price, sets the quantity to 0 and
                                // puts the focus back on the price.
                                this.labMaxNum.ForeColor = Global.ErrorColor;
                                this.labMaxNum.Text = Global.ToTraditionalChinese("请输入价格");
                                UpdateNumCallBack(0);
                                this.NudPriceB.Focus();
                            }

                     }
                    else
                    {
                            // Buy-side counterpart of the branch above, without the assigned-price
                            // exception.
                            if (this.NudPriceB.Text.Length>0 )
                            {
                                if (Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) <= commodityInfo.SpreadUp && Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) >= commodityInfo.SpreadDown)
                                {
                                    // Here the colour turns light before the staleness check, so a
                                    // stale result still resets the colour while the text stays as
                                    // it was.
                                    this.labMaxNum.ForeColor = Global.LightColor;
                                    if (ltimes == querytimeL)
                                    {
                                        if (TradeNum >= 0)
                                        {
                                            this.labMaxNum.Text = Global.ToTraditionalChinese( "参考可买量：" + TradeNum);
                                            //买数量默认值
                                            UpdateNumCallBack(TradeNum);
                                        }
                                        else
                                        {
                                            this.labMaxNum.Text = "";
                                        }


                                    }
                                }
                                else
                                {
                                    this.labMaxNum.ForeColor = Global.ErrorColor;
                                    this.labMaxNum.Text = Global.ToTraditionalChinese("请输入正确的价格区间");
                                    UpdateNumCallBack(0);
                                    this.NudPriceB.Focus();
                                }
                            }
                            else
                            {
                                // On this side an empty price shows the price-range message, not
                                // the enter-price one.
                                this.labMaxNum.ForeColor = Global.ErrorColor;
                                this.labMaxNum.Text = Global.ToTraditionalChinese("请输入正确的价格区间");
                                UpdateNumCallBack(0);
                                this.NudPriceB.Focus();
                            }
                    }
            }
        }

        
        /// <summary>
        /// Sell-side counterpart of cobComCodeB_TextChanged: the sell price follows the sell-price
        /// default, and lbmain moves under this box on every change.
        /// </summary>
        private void CobComCodeS_TextChanged(object sender, EventArgs e)
        {
            
            this.currentComboBox = CobComCodeS;
            // The sell price is cleared unless a sell-price default is set.
            if (IniData.GetInstance().DefaultSellPrice == 0)
            {
                this.NudPriceS.Value = 0;
            }
            // currentCobComCode is shared with the buy-side handlers and RefreshGN, so it always
            // holds the text of the code box that changed last.
            currentCobComCode = (sender as ComboBox).Text;
            GetComS(currentCobComCode);
            RefreshGN();
            timerRefreshCount = 0;
            // The sell side looks the commodity up through GetCommodityID on the box text. The buy
            // side passes the text straight to GetCommodityInfo.
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(this.CobComCodeS.Text));
            if (commodityInfo != null)
            {
                foreach (CBListItem item in this.cobComNameS.Items)
                {
                    if (item.Value == commodityInfo.CommodityName)
                    {
                        // The name handler is detached while its selection is set. Otherwise
                        // cobComNameS_TextChanged would run and either write the code back into
                        // CobComCodeS or clear it.
                        this.cobComNameS.TextChanged -= new EventHandler(cobComNameS_TextChanged);
                        this.cobComNameS.SelectedItem = item;
                        this.cobComNameS.TextChanged += new EventHandler(cobComNameS_TextChanged);
                        break;
                    }
                }
                // The spin boxes step by the commodity's tick (Spread) and its minimum lot
                // (MinQty). For example, Spread 0.5 moves the price by 0.5 on each click.
                this.NudAssignPriceS.Increment = (decimal)commodityInfo.Spread;
                this.NudPriceS.Increment = (decimal)commodityInfo.Spread;
                this.NudNumS.Increment = (decimal)commodityInfo.MinQty;

            }
            else
            {
                this.cobComNameS.TextChanged -= new EventHandler(cobComNameS_TextChanged);
                this.cobComNameS.SelectedItem = null;
                this.cobComNameS.TextChanged += new EventHandler(cobComNameS_TextChanged);
                // Only an empty code hides the list and stops here. A non-empty code that matches
                // no commodity still gets suggestions below.
                if (currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }
            }
            // The list follows focus, so a change made in code, while another control has focus,
            // hides it.
            if (!this.CobComCodeS.Focused)
            {
                this.lbmain.Visible = false;
            }
            else
            {
                // lbmain is moved into this box's parent only once per parent. When it is already
                // there, only its position is updated.
                if (!this.CobComCodeS.Parent.Controls.Contains(lbmain))
                {
                    this.lbmain.Width = this.CobComCodeS.Width;
                    this.lbmain.Height = 80;
                    lbmain.Parent = this.CobComCodeS.Parent;
                    this.CobComCodeS.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                // Placed one pixel below the box. A box at Top 20 with Height 21 puts the list at
                // Top 42.
                lbmain.Top = this.CobComCodeS.Top + this.CobComCodeS.Height+1;
                lbmain.Left = this.CobComCodeS.Left;

                // The prefix is the text before the caret. With "AB12" and the caret at 2, the
                // list shows items starting with "AB".
                int selectIndex = CobComCodeS.SelectionStart;
                // Guards the Substring call, which would throw if the caret index passed the text
                // length.
                if (selectIndex > this.CobComCodeS.Text.Length) return;
                ArrayList ay = getfilllist(this.CobComCodeS.Text.Substring(0, selectIndex), CobComCodeS);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(ay.ToArray());
                if (this.lbmain.Items.Count > 0)
                {
                    // The first match is preselected, so lbmain has a selected item whenever it
                    // has any items.
                    lbmain.SelectedIndex = 0;
                }

                if (!lbmain.Visible)
                {
                    lbmain.Visible = true;
                }
            }
          

        }

        /// <summary>
        /// States 0 and 3 use the default buy count and state 1 the default sell count. The setting
        /// is used as an index into contextMenuStripNum, and that menu's click handler is run with
        /// a null sender. Any other state unlocks the buy quantity box and zeroes it.
        /// </summary>
        private void UpdateNum()
        {
            if ((this.State == 0) || (this.State == 3))
            {
                contextMenuStripNum_ItemClicked(null, new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]));
            }
            else if (this.State == 1)
            {
                contextMenuStripNum_ItemClicked(null, new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]));
            }
            else
            {
                this.NudNumB.Enabled = true;
                this.NudNumB.Value = 0;
            }

        }
        /// <summary>
        /// Fills NudNumB from the largest quantity. A default count of 1 to 6 divides maxNum by it.
        /// A count above 7 replays that menu item through conMenStripNum_ItemClicked. A count of 0
        /// or exactly 7 leaves the box as it is. Other states do nothing.
        /// </summary>
        private void UpdateNumCallBack(long maxNum)
        {
            if ((this.State == 0) || (this.State == 3))
            {
                int temp = IniData.GetInstance().DefaultBuyCount;//最大化
                if (temp > 0 && temp <7)
                {
                    this.NudNumB.Enabled = true;
                    // Integer division truncates: maxNum 100 with count 3 gives 33. The box is
                    // enabled only for the write and left disabled afterwards.
                    this.NudNumB.Text = ((int)(maxNum / temp)).ToString();
                    this.NudNumB.Enabled = false;
                }
                if (temp > 7)
                {
                    conMenStripNum_ItemClicked(null, new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]));
                }
            }
            else if (this.State == 1)
            {
                int temp = IniData.GetInstance().DefaultSellCount;//最大化
                if (temp > 0 && temp<7)
                {
                    this.NudNumB.Enabled = true;
                    this.NudNumB.Text = ((int)(maxNum / temp)).ToString();
                    this.NudNumB.Enabled = false;
                }
                if (temp > 7)
                {
                    conMenStripNum_ItemClicked(null, new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]));
                }
            }
        }
        /// <summary>
        /// Applies the default sell count to the sell quantity box by replaying that item of
        /// contextMenuStripNumS.
        /// </summary>
        private void UpdateNumS()
        {
            contextMenuStripNumS_ItemClicked_1(null, new ToolStripItemClickedEventArgs(contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount]));
        }

        /// <summary>
        /// Sell-box version of UpdateNumCallBack. It acts only in State 3 and uses the same 1 to 6
        /// divisor and above-7 menu rules, with maxNum 50 and count 2 giving 25.
        /// </summary>
        private void UpdateNumSCallBack(long maxNum)
        {
            if (this.State == 3)
            {
                int temp = IniData.GetInstance().DefaultSellCount;//最大化
                if (temp > 0 && temp < 7)
                {
                    this.NudNumS.Enabled = true;
                    this.NudNumS.Text = ((int)(maxNum / temp)).ToString();
                    this.NudNumS.Enabled = false;
                }
                if (temp > 7)
                {
                    contextMenuStripNumS_ItemClicked(null, new ToolStripItemClickedEventArgs(contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount]));
                }
            }
        }

        private void cobComCodeB_TextChanged(object sender, EventArgs e)
        {
            this.currentComboBox = cobComCodeB;
            // The buy price is cleared when either the buy or the sell default price is 0, so a
            // set buy default alone does not keep the price.
            if (IniData.GetInstance().DefaultBuyPrice == 0 || IniData.GetInstance().DefaultSellPrice == 0)
            {
                this.NudPriceB.Value = 0;
            }
            currentCobComCode = (sender as ComboBox).Text;
            GetCom(currentCobComCode);
            RefreshGN();
            timerRefreshCount = 0;
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(currentCobComCode);
            if (commodityInfo != null)
            {
                foreach (CBListItem item in this.cobComNameB.Items)
                {
                    if (item.Value == commodityInfo.CommodityName)
                    {
                        this.cobComNameB.TextChanged -= new EventHandler(cobComNameB_TextChanged);
                        this.cobComNameB.SelectedItem = item;
                        this.cobComNameB.TextChanged += new EventHandler(cobComNameB_TextChanged);
                        break;
                    }
                }
                // The default quantity is applied as soon as a known commodity is entered, before
                // the increments change.
                UpdateNum();
                this.NudAssignPrice.Increment = (decimal)commodityInfo.Spread;
                this.NudPriceB.Increment = (decimal)commodityInfo.Spread;
                this.NudNumB.Increment = (decimal)commodityInfo.MinQty;
            }
            else
            {
                this.cobComNameB.TextChanged -= new EventHandler(cobComNameB_TextChanged);
                this.cobComNameB.SelectedItem = null;
                this.cobComNameB.TextChanged += new EventHandler(cobComNameB_TextChanged);
                if (currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }
            }
            //模糊匹配
            if (!this.cobComCodeB.Focused)
            {
                
                this.lbmain.Visible = false;
            }
            else
            {
                if (!this.cobComCodeB.Parent.Controls.Contains(lbmain))
                {
                    this.lbmain.Width = this.cobComCodeB.Width;
                    this.lbmain.Height = 80;
                    lbmain.Parent = this.cobComCodeB.Parent;
                    this.cobComCodeB.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                lbmain.Top = this.cobComCodeB.Top + this.cobComCodeB.Height+1;
                lbmain.Left = this.cobComCodeB.Left;

                int selectIndex = cobComCodeB.SelectionStart;
                if (selectIndex > this.cobComCodeB.Text.Length) return;
                ArrayList ay = getfilllist(this.cobComCodeB.Text.Substring(0, selectIndex), cobComCodeB);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(ay.ToArray());
                if (this.lbmain.Items.Count > 0)
                { 
                    lbmain.SelectedIndex = 0;
                }

                if (!lbmain.Visible)
                {
                    lbmain.Visible = true;
                }
            }
            

        }

        /// <summary>
        /// A name that exactly matches the selected item's Value writes that item's Key into the
        /// code box. That fires cobComCodeB_TextChanged, which does the lookup and reselects the
        /// name with this handler detached. Any other text clears the code and offers name
        /// suggestions.
        /// </summary>
        private void cobComNameB_TextChanged(object sender, EventArgs e)
        {
            if (this.cobComNameB.SelectedItem != null && (this.cobComNameB.SelectedItem as CBListItem).Value == this.cobComNameB.Text)
            {
                this.cobComCodeB.Text = (this.cobComNameB.SelectedItem as CBListItem).Key;
            }
            else
            {
                // The code handler is detached so that clearing the code does not run its lookup
                // and list logic, which would hide lbmain and return on the empty code.
                this.cobComCodeB.TextChanged -= new EventHandler(cobComCodeB_TextChanged);
                this.cobComCodeB.Text = "";
                this.cobComCodeB.TextChanged += new EventHandler(cobComCodeB_TextChanged);
                currentCobComCode = "";
                RefreshGN();
                timerRefreshCount = 0;
                if (!cobComNameB.Focused)
                {
                    this.lbmain.Visible = false;
                }
                else
                {
                    if (!this.cobComNameB.Parent.Controls.Contains(lbmain))
                    {
                        this.lbmain.Width = this.cobComNameB.Width;
                        this.lbmain.Height = 80;
                        lbmain.Parent = this.cobComNameB.Parent;
                        this.cobComNameB.Parent.Controls.Add(lbmain);
                        lbmain.BringToFront();
                    }
                    lbmain.Top = this.cobComNameB.Top + this.cobComNameB.Height+1;
                    lbmain.Left = this.cobComNameB.Left;

                    int selectIndex = cobComNameB.SelectionStart;
                    if (selectIndex > this.cobComNameB.Text.Length) return;
                    ArrayList ay = getfilllist(this.cobComNameB.Text.Substring(0,selectIndex), cobComNameB);
                    lbmain.Items.Clear();
                    lbmain.Items.AddRange(ay.ToArray());
                    if (this.lbmain.Items.Count > 0)
                    {
                        lbmain.SelectedIndex = 0;
                    }

                    if (!lbmain.Visible)
                    {
                        lbmain.Visible = true;
                    }
                }

                
            }
        }
        /// <summary>
        /// Sell-panel version of cobComNameB_TextChanged. It also reapplies the default sell
        /// quantity when the code is cleared.
        /// </summary>
        private void cobComNameS_TextChanged(object sender, EventArgs e)
        {
            if (this.cobComNameS.SelectedItem != null && (this.cobComNameS.SelectedItem as CBListItem).Value == this.cobComNameS.Text)
            {
                this.CobComCodeS.Text = (this.cobComNameS.SelectedItem as CBListItem).Key;
            }
            else
            {
                
                this.CobComCodeS.TextChanged -= new EventHandler(CobComCodeS_TextChanged);
                this.CobComCodeS.Text = "";
                this.CobComCodeS.TextChanged += new EventHandler(CobComCodeS_TextChanged);
                currentCobComCode = "";
                RefreshGN();
                timerRefreshCount = 0;
                UpdateNumS();
                if (!cobComNameS.Focused)
                {
                    this.lbmain.Visible = false;
                }
                else
                {
                    if (!this.cobComNameS.Parent.Controls.Contains(lbmain))
                    {
                        this.lbmain.Width = this.cobComNameS.Width;
                        this.lbmain.Height =80;
                        lbmain.Parent = this.cobComNameS.Parent;
                        this.cobComNameS.Parent.Controls.Add(lbmain);
                        lbmain.BringToFront();
                    }
                    lbmain.Top = this.cobComNameS.Top + this.cobComNameS.Height + 1;
                    lbmain.Left = this.cobComNameS.Left;
                    int selectIndex = cobComNameS.SelectionStart;
                    if (selectIndex > this.cobComNameS.Text.Length) return;
                    ArrayList ay = getfilllist(this.cobComNameS.Text.Substring(0, selectIndex), cobComNameS);
                    lbmain.Items.Clear();
                    lbmain.Items.AddRange(ay.ToArray());
                    if (this.lbmain.Items.Count > 0)
                    {
                        lbmain.SelectedIndex = 0;
                    }

                    if (!lbmain.Visible)
                    {
                        lbmain.Visible = true;
                    }

                }

            }
        }

        /// <summary>
        /// Returns every item whose ToString starts with strvalue, ignoring case, in list order. An
        /// empty strvalue matches every item. For example, "ab" matches "AB01" and "ab9" but not
        /// "A".
        /// </summary>
        private ArrayList getfilllist(string strvalue, ComboBox combox)
        {

            ArrayList aytemp = new ArrayList();
            int curItemscount = combox.Items.Count;
            int paramlength = strvalue.Length;
            for (int i = 0; i < curItemscount; i++)
            {
                string valuetemp = combox.Items[i].ToString();

                // Items shorter than the prefix are skipped, because Substring would throw on
                // them.
                if (valuetemp.Length < paramlength) continue;

                if (string.Compare(valuetemp.Substring(0, paramlength), strvalue, true) == 0)
                {
                    aytemp.Add(valuetemp);
                }
            }
            return aytemp;
        }
        /// <summary>
        /// The list stays open when focus moves into it, so a click on a suggestion still reaches
        /// it.
        /// </summary>
        private void cobComCodeB_Leave(object sender, EventArgs e)
        {
            if (!lbmain.Focused)
            {
                this.lbmain.Visible = false;
            }
        }

        /// <summary>
        /// Hides the suggestion list while the combo box's own drop-down is open.
        /// </summary>
        private void cobComCodeB_DropDown(object sender, EventArgs e)
        {
            lbmain.Visible = false;
        }

        /// <summary>
        /// While the list is showing, arrow and page keys (Prior and Next are PageUp and PageDown)
        /// go to lbmain_KeyDown, and Return goes to lbmain_Click. Marking the key handled keeps the
        /// combo box from also acting on it. The three handlers below do the same for the other
        /// boxes.
        /// </summary>
        private void cobComCodeB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(lbmain, e);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same key routing for the buy name box.
        /// </summary>
        private void cobComNameB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(lbmain, e);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same key routing for the sell code box.
        /// </summary>
        private void CobComCodeS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(lbmain, e);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same key routing for the sell name box.
        /// </summary>
        private void cobComNameS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(lbmain, e);
                    e.Handled = true;
                }
            }
        }

        //读取下拉合约代码表
        public void CobComCodeLoad(ComboBox comboBox, ComboBox cobComName)
        {
            try
            {
                // The global code-to-name table is rebuilt on each call, but the two combo boxes
                // are not cleared, so a second call appends to their lists.
                Global.ht_EnableCommodityInfo.Clear();
                XmlDataSet x = new XmlDataSet(Global.ConfigPath + Global.CommCodeXml);
                DataSet ds = x.GetDataSetByXml();
                // Tables[0] throws when the XML yields no table, and the catch below handles that
                // like an empty table.
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        // The name box gets items built as (code, name) and the code box as (name,
                        // code). The TextChanged handlers depend on this through Key and Value.
                        cobComName.Items.Add(new CBListItem(dataRow["commodityCode"].ToString(), dataRow["commodityName"].ToString()));
                        comboBox.Items.Add(new CBListItem(dataRow["commodityName"].ToString(), dataRow["commodityCode"].ToString()));
                        // Hashtable.Add throws on a repeated commodityCode. The catch then clears
                        // the selection, and the rows added before the repeat stay in both boxes.
                        Global.ht_EnableCommodityInfo.Add(dataRow["commodityCode"].ToString(), dataRow["commodityName"].ToString());
                    }
                    // Selecting the first code raises the box's selection and text events as if
                    // the user had picked it.
                    comboBox.SelectedIndex = 0;
                }
                else
                {
                    comboBox.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
                comboBox.SelectedIndex = -1;
            }
           
        }

       
        private void cobComCodeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbmain.Visible = false;
            //模块切换不进行提示 内网行情不进行提示
            if (Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"]) && ConnectHQ && !isFirstLogon)
            {
                // The minute chart is requested only when AutoDisplayMinLine is on, ConnectHQ is
                // set and this is not the first logon.
                DisplayMinLine(currentCobComCode);
                displayMinLine("",currentCobComCode);
            }
            // ConnectHQ is set back to true after every change, so setting it false elsewhere
            // suppresses only the next selection change.
            ConnectHQ = true;
        }


        /// <summary>
        /// Sends the code and the configured MarketId to each running process whose main window
        /// title contains a fixed title. This control's handle is passed along with the target
        /// window handle. A failure for one process moves on to the next, and any other error is
        /// swallowed.
        /// </summary>
        private void DisplayMinLine(string code)
        {
            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    if (process.MainWindowTitle.Contains(Global.ToTraditionalChinese("示例行情系统")))
                    {
                        IntPtr hHTWnd = process.MainWindowHandle;
                        try
                        {
                            SendData(code, Global.HTConfig["MarketId"].ToString(), this.Handle, hHTWnd);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        
        /// <summary>
        /// Resets the border colour, zeroes the buy quantity, price and assigned price, and returns
        /// focus to the buy code box.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            this.BtnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.NudNumB.Value = 0;
            this.NudPriceB.Value = 0;
            this.NudAssignPrice.Value = 0;
            this.cobComCodeB.Focus();

        }


        /// <summary>
        /// Unchecks every item of the menu and then checks subObj, so exactly one lock option shows
        /// as active. Each item is cast to ToolStripMenuItem.
        /// </summary>
        private void AddCheck(ContextMenuStrip obj, ToolStripMenuItem subObj)
        {
            foreach (ToolStripMenuItem item in obj.Items)
            {
                item.Checked = false;
            }
            subObj.Checked = true;
        }
        /// <summary>
        /// Converts with Convert.ToDecimal and returns 0 when the conversion throws. For example,
        /// "12.5" gives 12.5, while a non-numeric quote such as "--" gives 0 in the price box.
        /// </summary>
        public decimal StrToDecimal(string text)
        {
            decimal r ;
            try
            {
                r = Convert.ToDecimal(text);
            }
            catch
            {
                r = 0;
            }
            return r;
        }
        #region 菜单 事件
        /// <summary>
        /// Level 0 means no locked price for the current side. The price box is cleared, and for
        /// other states only the check mark moves.
        /// </summary>
        private void TsmNotLock_Click(object sender, EventArgs e)
        {
            if ((this.State == 0) || (this.State == 3))
            {
                IniData.GetInstance().DefaultBuyPrice = 0;
                this.NudPriceB.Value = 0;
            }
            else if (this.State == 1)
            {
                IniData.GetInstance().DefaultSellPrice = 0;
                this.NudPriceB.Value = 0;
            }
            AddCheck(contextMenuStripLock, this.TsmNotLock);
        }



        /// <summary>
        /// Locks level 1. A buy takes the best sell quote from labOnePriceS and a sell the best buy
        /// quote from labOnePriceB, and the matching OrderBuy or OrderSell flag is raised.
        /// </summary>
        private void TsmOne_Click(object sender, EventArgs e)
        {
            if ((this.State == 0) || (this.State == 3))
            {
                IniData.GetInstance().DefaultBuyPrice = 1;
                Global.OrderBuy = true;
                this.NudPriceB.Value = StrToDecimal(this.labOnePriceS.Text);
            }
            else if (this.State == 1)
            {
                IniData.GetInstance().DefaultSellPrice = 1;
                Global.OrderSell = true;
                this.NudPriceB.Value = StrToDecimal(this.labOnePriceB.Text);
            }
            AddCheck(contextMenuStripLock, this.TsmOne);

        }

        /// <summary>
        /// Switches the default price to level 2 to 5, or 6 for the limit price, for the current
        /// side, the level being the item's place in the menu.
        /// </summary>
        private void TsmLockLevel_Click(object sender, EventArgs e)
        {
            // The level is the clicked item's index in contextMenuStripLock, so the menu order
            // must match LockPriceText's label order, with index 0 and 1 handled by the two
            // methods above.
            int level = contextMenuStripLock.Items.IndexOf((ToolStripItem)sender);
            if ((this.State == 0) || (this.State == 3))
            {
                IniData.GetInstance().DefaultBuyPrice = level;
                Global.OrderBuy = true;
                SetValue(this.NudPriceB, StrToDecimal(LockPriceText(level, false)));
            }
            else if (this.State == 1)
            {
                IniData.GetInstance().DefaultSellPrice = level;
                Global.OrderSell = true;
                SetValue(this.NudPriceB, StrToDecimal(LockPriceText(level, true)));
            }
            AddCheck(contextMenuStripLock, (ToolStripMenuItem)sender);
        }

        /// <summary>
        /// Sell panel: 0 clears the default sell price and the price box, 1 to 5 lock that buy
        /// level and 6 the lower limit.
        /// </summary>
        private void TsmLockS_Click(object sender, EventArgs e)
        {
            // The sell panel uses the same index rule on its own menu. Level 0 is stored as well,
            // but OrderSell is only ever set to true here, never cleared.
            int level = contextMenuStripLockS.Items.IndexOf((ToolStripItem)sender);
            IniData.GetInstance().DefaultSellPrice = level;
            if (level > 0)
            {
                Global.OrderSell = true;
            }
            // Level 0 skips LockPriceText, which would otherwise index labels[-1].
            SetValue(this.NudPriceS, level == 0 ? 0 : StrToDecimal(LockPriceText(level, true)));
            AddCheck(contextMenuStripLockS, (ToolStripMenuItem)sender);
        }

        /// <summary>
        /// Quote label of a locked level: a buy takes the sell levels and the upper limit, a sell
        /// the buy levels and the lower limit.
        /// </summary>
        private string LockPriceText(int level, bool sell)
        {
            // Both arrays have six entries, so level must be 1 to 6. For example, level 3 on a buy
            // reads labThreePriceS, and level 6 on a sell reads labDownStop.
            Label[] labels = sell ? new Label[] { labOnePriceB, labTwoPriceB, labThreePriceB, labFourPriceB, labFivePriceB, labDownStop }
                : new Label[] { labOnePriceS, labTwoPriceS, labThreePriceS, labFourPriceS, labFivePriceS, labGrowStop };
            return labels[level - 1].Text;
        }
        #endregion
        

    }
}
