/*
 * Small fixed-size dialog showing a message with an OK button and, for type 0, a Cancel button as
 * well. OK sets isOK and closes with DialogResult.OK, and Enter triggers it through AcceptButton.
 * For type 0, Cancel closes as DialogResult.Cancel. Any close other than OK leaves isOK false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 提示框：type 0 确定/取消（确定时 isOK 为 true），1 只有确定
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// True only after OK was clicked.
        /// </summary>
        public bool isOK = false;
        private Label labMessage;
        private Button BtnOK;
        private Button BtnCancel;

        public MessageForm(string title, string message, int type)
        {
            this.labMessage = new Label();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.labMessage.Location = new Point(20, 20);
            this.labMessage.Size = new Size(300, 90);
            this.labMessage.Text = message;
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = Global.ToTraditionalChinese("确定");
            // With Cancel hidden (any type other than 0), OK moves from x 90 to 130 so it sits
            // near the middle of the 340-wide client area.
            this.BtnOK.Location = new Point(type == 0 ? 90 : 130, 120);
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Text = Global.ToTraditionalChinese("取消");
            this.BtnCancel.Location = new Point(180, 120);
            this.BtnCancel.Visible = type == 0;
            // When the form is shown with ShowDialog, this closes it as Cancel without a click
            // handler.
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.AcceptButton = this.BtnOK;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(340, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = title;
        }

        /// <summary>
        /// 文字颜色跟随窗体前景色
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            this.labMessage.ForeColor = this.ForeColor;
            // The buttons are reset to the system text colour so only the message takes the form's
            // colour.
            this.BtnOK.ForeColor = SystemColors.ControlText;
            this.BtnCancel.ForeColor = SystemColors.ControlText;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.isOK = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
