/*
 * A borderless, topmost popup set at the bottom-right of the primary screen's working area. Show
 * resets size, text and position on each call and starts one timer that hides the form, and the
 * close button also hides it. The form is only hidden, never closed here, so one instance can be
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 右下角提示框：标题和内容显示一段时间后自动隐藏
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// These rectangles are read on every Show, so changing them affects the next popup, and
        /// the form grows to fit ContentRectangle.
        /// </summary>
        public Rectangle TitleRectangle = new Rectangle(10, 8, 220, 20);
        public Rectangle ContentRectangle = new Rectangle(10, 34, 220, 80);
        /// <summary>
        /// Read on each Show to decide whether the hide timer runs.
        /// </summary>
        public bool AutoHide = true;
        private Label labTitle = new Label();
        private Label labContent = new Label();
        private Button BtnClose = new Button();
        /// <summary>
        /// A Windows Forms timer, which ticks on the UI thread, so the handlers can call Hide
        /// directly.
        /// </summary>
        private Timer timerHide = new Timer();

        public TaskbarNotifier()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(236, 243, 246);
            this.Size = new Size(240, 124);
            this.labTitle.Font = new Font("宋体", 9F, FontStyle.Bold);
            this.BtnClose.Text = "×";
            this.BtnClose.FlatStyle = FlatStyle.Flat;
            this.BtnClose.SetBounds(216, 2, 22, 20);
            // Keeps the button on the right edge when Show widens the form.
            this.BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnClose.Click += new EventHandler(BtnClose_Click);
            this.Controls.AddRange(new Control[] { labTitle, labContent, BtnClose });
            this.timerHide.Tick += new EventHandler(timerHide_Tick);
        }

        /// <summary>
        /// 显示时不取得焦点，功能键仍由主窗体处理
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetBackgroundBitmap(Bitmap bitmap, Color transparencyColor)
        {
            this.BackgroundImage = bitmap;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Bitmap bitmap, Color transparencyColor, Point position)
        {
            this.BtnClose.BackgroundImage = bitmap;
            this.BtnClose.Location = position;
        }

        /// <summary>
        /// 显示提示：timeToShow 后出现，停留 timeToStay 毫秒，AutoHide 时再经 timeToHide 毫秒关闭
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            // Minimum 240 by 124. With the default ContentRectangle (Right 230, Bottom 114) this
            // gives 250 by 124.
            this.Size = new Size(Math.Max(240, ContentRectangle.Right + 20), Math.Max(124, ContentRectangle.Bottom + 10));
            this.labTitle.Bounds = TitleRectangle;
            this.labContent.Bounds = ContentRectangle;
            this.labTitle.Text = title;
            this.labContent.Text = content;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Positioned after sizing so the form sits flush with the working area's bottom-right
            // corner.
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            // Stopping first means a Show while the popup is visible restarts the countdown.
            this.timerHide.Stop();
            // The three times are added into one interval, so 500, 3000 and 500 hide the form 4000
            // ms after this call. Max keeps the interval at 1 or more, because Timer rejects
            // smaller values.
            this.timerHide.Interval = Math.Max(1, timeToShow + timeToStay + timeToHide);
            // When AutoHide is false, the popup stays until the close button is pressed.
            this.timerHide.Enabled = AutoHide;
            // Mono 显示窗体时总把焦点交给它，不看 ShowWithoutActivation；禁用中的窗体取不到焦点
            this.Enabled = false;
            base.Show();
            // Enabled again right after showing so the close button responds.
            this.Enabled = true;
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Stopped so the tick fires only once per Show.
            this.timerHide.Stop();
            this.Hide();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.timerHide.Stop();
            this.Hide();
        }
    }
}
