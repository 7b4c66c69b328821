/*
 * Lock screen panel that checks typed text against Global.Password and counts misses. A match
 * resets the count and calls lockFormCallBack(false). Each miss clears the box and either shows
 * how many tries remain or, once the count reaches IniData's WrongCount, stores an exit message
 * and calls programeExitCallBack. Both callbacks are called without a null check, so the host must
 * assign them before the button is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 锁定界面：输入登录密码解锁，连续错误 IniData.WrongCount 次后退出程序
    /// </summary>
    public class LockControl : UserControl
    {
        public delegate void LockFormCallBack(bool isLock);
        public delegate void ProgrameExitCallBack();

        public LockFormCallBack lockFormCallBack;
        public ProgrameExitCallBack programeExitCallBack;
        public Panel panelLock = new Panel();
        /// <summary>
        /// Stays empty until the retry limit is reached.
        /// </summary>
        public string SecretWrongMessage = string.Empty;
        private Label labLock = new Label();
        private TextBox txtPassword = new TextBox();
        private Button BtnUnlock = new Button();
        private Label labWrong = new Label();
        /// <summary>
        /// LockSet does not reset this, so misses add up across lock sessions until a correct
        /// password is entered.
        /// </summary>
        private int wrongCount = 0;

        public LockControl()
        {
            this.labLock.Text = Global.ToTraditionalChinese("界面已锁定，请输入登录密码解锁");
            this.labLock.SetBounds(20, 20, 260, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.SetBounds(20, 50, 170, 21);
            this.BtnUnlock.Name = "BtnUnlock";
            this.BtnUnlock.Text = Global.ToTraditionalChinese("解锁");
            this.BtnUnlock.SetBounds(200, 49, 70, 23);
            this.BtnUnlock.Click += new EventHandler(BtnUnlock_Click);
            this.labWrong.Name = "labWrong";
            this.labWrong.ForeColor = Global.ErrorColor;
            this.labWrong.SetBounds(20, 80, 260, 20);
            this.panelLock.Size = new Size(290, 110);
            this.panelLock.BorderStyle = BorderStyle.FixedSingle;
            this.panelLock.Controls.AddRange(new Control[] { labLock, txtPassword, BtnUnlock, labWrong });
            this.Controls.Add(this.panelLock);
            this.BackColor = Color.FromArgb(236, 243, 246);
        }

        /// <summary>
        /// 锁定时清空密码框并把焦点放到密码框
        /// </summary>
        public void LockSet(bool isLock)
        {
            // Runs on both lock and unlock, so no typed password or old error stays visible.
            this.txtPassword.Text = string.Empty;
            this.labWrong.Text = string.Empty;
            if (isLock)
            {
                this.txtPassword.Focus();
            }
        }

        private void BtnUnlock_Click(object sender, EventArgs e)
        {
            if (this.txtPassword.Text == Global.Password)
            {
                wrongCount = 0;
                lockFormCallBack(false);
                return;
            }
            wrongCount++;
            this.txtPassword.Text = string.Empty;
            // With WrongCount 3, the first and second misses show 2 and then 1 remaining, and the
            // third triggers exit; a WrongCount of 0 or less exits on the first miss.
            if (wrongCount >= IniData.GetInstance().WrongCount)
            {
                SecretWrongMessage = Global.ToTraditionalChinese("解锁密码连续" + wrongCount + "次错误，程序退出");
                programeExitCallBack();
            }
            else
            {
                this.labWrong.Text = Global.ToTraditionalChinese("密码错误，还可输入" + (IniData.GetInstance().WrongCount - wrongCount) + "次");
            }
        }
    }
}
