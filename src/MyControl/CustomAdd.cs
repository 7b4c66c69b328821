/*
 * A dialog that takes a position name and a ratio entered as a numerator and a denominator, checks
 * them, and appends them as a new Position entry in the ISSUE_Custom.xml file under
 * Global.ConfigPath. The public isOk field records the outcome: true only after a successful save,
 * otherwise false, its default, even when the window is closed from the title bar. Checks run in
 * order (name present, name not already listed in Global.CustomList, numerator present,
 * denominator present and nonzero), and the first one that fails shows a message and leaves the
 * dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;


namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class CustomAdd : Form
    {
        /// <summary>
        /// 确认添加信息是否确定
        /// </summary>
        public bool isOk;
        /// <summary>
        /// InitializeComponent must run first because it creates the labels and buttons whose
        /// designer texts are then replaced with Global.ToTraditionalChinese results.
        /// </summary>
        public CustomAdd()
        {
            InitializeComponent();
            labPositionsName.Text = Global.ToTraditionalChinese("仓位名称");
            labPositionsRate.Text = Global.ToTraditionalChinese("仓位比例");
            BtnSure.Text = Global.ToTraditionalChinese("确定");
            BtnCancel.Text = Global.ToTraditionalChinese("取消");
            this.Text = Global.ToTraditionalChinese("增加仓位");
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            isOk = false;
            this.Close();
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            if (txtPositionsName.Text == "")
            {
                MessageBox.Show(Global.ToTraditionalChinese("仓位名称不能为空"), Global.ToTraditionalChinese("提示"), MessageBoxButtons.OK);
            }
            else
            {
                // Only the part of each CustomList entry before its first space is compared,
                // exactly and case-sensitively; for example, the entry "A 1 2" blocks the name
                // "A".
                for (int i = 0; i < Global.CustomList.Count; i++)
                {
                    string str = Global.CustomList[i].Split(new char[] { ' ' })[0];
                    if (str == txtPositionsName.Text)
                    {
                        MessageBox.Show(Global.ToTraditionalChinese("您添加的仓位已存在,请先删除或者添加其他仓位"), Global.ToTraditionalChinese("提示"), MessageBoxButtons.OK);
                        return;
                    }
                }
                if (txtNum.Text == "")
                {
                    MessageBox.Show(Global.ToTraditionalChinese("请输入仓位比例分子部分"), "提示", MessageBoxButtons.OK);
                }
                else if (txtBig.Text == "")
                {
                    MessageBox.Show(Global.ToTraditionalChinese("请输入仓位比例分母部分"), "提示", MessageBoxButtons.OK);
                }
                // A denominator that is not a number counts as zero.
                else if (Tools.StrToDouble(txtBig.Text) == 0)
                {
                    MessageBox.Show(Global.ToTraditionalChinese("仓位比例分母部分不能为零"), "提示", MessageBoxButtons.OK);
                }
                else if (txtPositionsName.Text != "" && txtNum.Text != "" && txtBig.Text != "")
                {
                    // The whole file is loaded, the new element is appended under the first
                    // Positions element and the file is written back; the result is <Position
                    // name="N"><PositionName>N</PositionName><PositionRate>num</PositionRate><PositionRatew>den</PositionRatew></Position>.
                    // Numerator and denominator are stored as typed text, not as parsed numbers,
                    // and load or save errors are not caught here.
                    XmlDocument xmldoc = new XmlDocument();
                    string filepath = Global.ConfigPath  + "ISSUE_Custom.xml";
                    xmldoc.Load(filepath);
                    XmlNode node = xmldoc.GetElementsByTagName("Positions")[0];
                    XmlElement elePosition = xmldoc.CreateElement("Position");
                    elePosition.SetAttribute("name", this.txtPositionsName.Text);
                    XmlElement elePositionName = xmldoc.CreateElement("PositionName");
                    XmlElement elePositionRate = xmldoc.CreateElement("PositionRate");
                    XmlElement elePositionRatew = xmldoc.CreateElement("PositionRatew");
                    elePositionName.InnerText = this.txtPositionsName.Text;
                    elePositionRate.InnerText = this.txtNum.Text;
                    elePositionRatew.InnerText = this.txtBig.Text;
                    elePosition.AppendChild(elePositionName);
                    elePosition.AppendChild(elePositionRate);
                    elePosition.AppendChild(elePositionRatew);
                    node.AppendChild(elePosition);
                    xmldoc.Save(filepath);
                    // isOk is set and the dialog closes only after a save, so it stays open when
                    // any input is rejected.
                    isOk = true;
                    Close();
                }
            }
        }

        private void CustomAdd_Load(object sender, EventArgs e)
        {
            // The icon is set at Load from the shared Global.M_ResourceManager, looked up by its
            // resource key.
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");
        }
    }
}
