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
        public SystemSet systemSet;
        private Button BtnOK;
        private Button BtnCancel;

        public UserSet()
        {
            this.systemSet = new SystemSet();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.systemSet.Dock = DockStyle.Top;
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = Global.ToTraditionalChinese("确定");
            this.BtnCancel.Text = Global.ToTraditionalChinese("取消");
            this.BtnOK.Location = new Point(this.systemSet.Width - 170, this.systemSet.Height + 8);
            this.BtnCancel.Location = new Point(this.systemSet.Width - 85, this.systemSet.Height + 8);
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.systemSet);
            this.AcceptButton = this.BtnOK;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(this.systemSet.Width, this.systemSet.Height + 40);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Global.ToTraditionalChinese("设置");
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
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
