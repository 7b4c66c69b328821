/*
 * Builds a fixed-size settings dialog in code: a SystemSet panel fills the client area above a
 * 40-pixel button strip. OK applies the panel's settings through UseSet and closes with
 * DialogResult.OK. Cancel closes with DialogResult.Cancel without applying anything. Enter and Esc
 * trigger the two buttons through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 设置对话框：承载 SystemSet，确定保存设置并关闭，取消直接关闭
    /// </summary>
    public class UserSet : Form
    {
        private SystemSet systemSet;
        private Button BtnOK;
        private Button BtnCancel;

        public UserSet()
        {
            this.systemSet = new SystemSet();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            Panel panelButtons = new Panel();
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = Global.ToTraditionalChinese("确定");
            this.BtnCancel.Text = Global.ToTraditionalChinese("取消");
            this.BtnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            panelButtons.Width = this.systemSet.Width;
            // The buttons sit right-aligned in a strip as wide as the SystemSet panel; for
            // example, a 400-pixel panel puts OK at x 230 and Cancel at x 315, 85 pixels apart.
            this.BtnOK.Location = new Point(panelButtons.Width - 170, 8);
            this.BtnCancel.Location = new Point(panelButtons.Width - 85, 8);
            panelButtons.Controls.Add(this.BtnOK);
            panelButtons.Controls.Add(this.BtnCancel);
            this.systemSet.Dock = DockStyle.Fill;
            // The client area is sized from the panel's own size, so the SystemSet keeps its
            // designed size and the strip adds 40 pixels below it.
            this.ClientSize = new Size(this.systemSet.Width, this.systemSet.Height + panelButtons.Height);
            // The Fill control is added before the Bottom one because WinForms docks later-added
            // controls first. The strip then takes the bottom edge and SystemSet fills the rest
            // without being covered.
            this.Controls.Add(this.systemSet);
            this.Controls.Add(panelButtons);
            this.AcceptButton = this.BtnOK;
            this.CancelButton = this.BtnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Global.ToTraditionalChinese("设置");
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // If UseSet throws, the exception leaves the handler before DialogResult is set, so
            // the dialog stays open.
            this.systemSet.UseSet();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
