/*
 * Collects broadcast records passed in batches and shows them, latest arrivals first, in a
 * read-only text window.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 广播：保存服务器发来的广播，广播按钮打开窗口显示
    /// </summary>
    public class Broadcast
    {
        private List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> buffer = new List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast>();

        public void broadCastBuffer(List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> list)
        {
            // Batches are appended in arrival order with no duplicate check, so the end of the
            // list holds the latest arrivals.
            buffer.AddRange(list);
        }

        /// <summary>
        /// 全部广播的文字，新的在前
        /// </summary>
        public string BroadcastText()
        {
            string text = string.Empty;
            // Walks backwards so later-appended entries come first; each entry is send time, two
            // spaces, title, CRLF, content, then a blank line.
            for (int i = buffer.Count - 1; i >= 0; i--)
            {
                text += buffer[i].SendTime + "  " + buffer[i].Title + "\r\n" + buffer[i].Content + "\r\n\r\n";
            }
            return text;
        }

        public void showBroadcast()
        {
            // Each call opens a new modeless window holding a snapshot of the text; broadcasts
            // added later do not update a window already open.
            Form form = new Form();
            TextBox txtBroadcast = new TextBox();
            txtBroadcast.Multiline = true;
            txtBroadcast.ReadOnly = true;
            txtBroadcast.ScrollBars = ScrollBars.Vertical;
            txtBroadcast.Dock = DockStyle.Fill;
            txtBroadcast.Text = BroadcastText();
            form.Controls.Add(txtBroadcast);
            form.Text = Global.ToTraditionalChinese("广播");
            form.ClientSize = new Size(400, 260);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
        }
    }
}
