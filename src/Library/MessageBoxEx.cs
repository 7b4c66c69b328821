/*
 * Builds a modal dialog at run time with a label and one button per result, so the button captions
 * can differ from standard MessageBox text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 按钮文字可以自定的消息框
    /// </summary>
    public class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string[] buttonCaptions, MessageBoxIcon icon)
        {
            // OK gives one button and YesNo gives two. Every other MessageBoxButtons value, such
            // as YesNoCancel, falls back to OK and Cancel.
            DialogResult[] results = buttons == MessageBoxButtons.OK ? new DialogResult[] { DialogResult.OK }
                : buttons == MessageBoxButtons.YesNo ? new DialogResult[] { DialogResult.Yes, DialogResult.No }
                : new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
            using (Form form = new Form())
            {
                Label label = new Label();
                label.Text = text;
                label.SetBounds(20, 20, 320, 50);
                form.Controls.Add(label);
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    // A button with no caption supplied shows the DialogResult name, so YesNo with
                    // one caption labels the second button "No".
                    button.Text = i < buttonCaptions.Length ? buttonCaptions[i] : results[i].ToString();
                    button.DialogResult = results[i];
                    // Buttons are right-aligned 100 px apart: with two results they sit at x = 140
                    // and x = 240, and the last one ends at 330.
                    button.SetBounds(340 - (results.Length - i) * 100, 80, 90, 25);
                    form.Controls.Add(button);
                }
                form.Text = caption;
                form.ClientSize = new Size(360, 120);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                // Returns the DialogResult of the button that was clicked. The using block
                // disposes the form after the dialog closes.
                return form.ShowDialog();
            }
        }
    }
}
