/*
 * Watches the messages of the thread that creates it and raises OnMouseActivity for mouse messages
 * and KeyDown for key presses, without consuming any message.
 */
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 本程序的鼠标和键盘活动（消息过滤器），用于空闲锁定
    /// </summary>
    public class LocalHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_MOUSEFIRST = 0x0200;
        private const int WM_MOUSELAST = 0x020E;

        public event MouseEventHandler OnMouseActivity;
        public event KeyEventHandler KeyDown;

        public LocalHook()
        {
            // Registering in the constructor makes the filter active as soon as the object exists.
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // 0x0200 to 0x020E is the mouse message range. The event arguments take the current
            // Control.MouseButtons and cursor position instead of decoding the message, with click
            // count and delta set to 0.
            if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST && OnMouseActivity != null)
            {
                OnMouseActivity(this, new MouseEventArgs(Control.MouseButtons, 0, Control.MousePosition.X, Control.MousePosition.Y, 0));
            }
            else if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && KeyDown != null)
            {
                // WParam carries the virtual key code, and ORing in Control.ModifierKeys adds the
                // Shift, Ctrl and Alt state.
                KeyDown(this, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
            }
            // Returning false passes every message on to its control, so the filter only observes.
            return false;
        }
    }
}
