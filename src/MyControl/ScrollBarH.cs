/*
 * Wraps a HScrollBar that fills the control. Its range is recomputed from content width and
 * visible width after SetPosition and after every resize. Scroll events are passed on to whoever
 * subscribed to callBack.
 */
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 表格下方的横向滚动条：按列宽总和设置范围，滚动时通过 callBack 通知表格
    /// </summary>
    public class ScrollBarH : UserControl
    {
        public delegate void CallBack(ScrollEventArgs e);

        public event CallBack callBack;

        private HScrollBar hScrollBar = new HScrollBar();
        private int contentWidth = 0;

        public ScrollBarH()
        {
            this.hScrollBar.Dock = DockStyle.Fill;
            this.hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);
            this.Controls.Add(this.hScrollBar);
            this.Height = SystemInformation.HorizontalScrollBarHeight;
        }

        /// <summary>
        /// width 为全部列宽之和，columnWidth 为每次点击滚动的宽度
        /// </summary>
        public void SetPosition(int width, int columnWidth)
        {
            this.contentWidth = width;
            // A non-positive column width falls back to a one-pixel step.
            this.hScrollBar.SmallChange = columnWidth > 0 ? columnWidth : 1;
            SetRange();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRange();
        }

        private void SetRange()
        {
            // The visible width is one page. For example, content 1200 with width 400 gives
            // Maximum 1200 and LargeChange 400, so the bar is enabled and the thumb spans a third
            // of the track. Content at or below the width sets Maximum 0 and disables the bar.
            int visible = this.Width > 0 ? this.Width : 1;
            this.hScrollBar.LargeChange = visible;
            this.hScrollBar.Maximum = contentWidth > visible ? contentWidth : 0;
            this.hScrollBar.Enabled = contentWidth > visible;
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // With no subscriber, scrolling has no effect.
            if (callBack != null)
            {
                callBack(e);
            }
        }
    }
}
