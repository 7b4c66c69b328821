/*
 * Starts the client: it initialises Global, requires a user name and password on the command line
 * with an optional register word, and logs on. Only after a successful logon does it run the main
 * form. Logon stores the credentials in Global, which the query classes later read through
 * Global.UserID.
 */
using System;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
    /// 启动：TradeClientApp.exe 用户 密码 [注册码]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WinForms dialogs and OLE-based features need the single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Global.Initialization();
            // With fewer than two arguments, the usage text is shown and the process ends without
            // contacting the server.
            if (args.Length < 2)
            {
                MessageBox.Show(Global.ToTraditionalChinese("用法：TradeClientApp.exe 用户 密码 [注册码]"), Global.ToTraditionalChinese("登录"));
                return;
            }
            string message;
            // A missing third argument is sent as an empty register word.
            if (!Logon(args[0], args[1], args.Length > 2 ? args[2] : string.Empty, out message))
            {
                MessageBox.Show(Global.ToTraditionalChinese(message), Global.ToTraditionalChinese("登录失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Blocks until the main form closes.
            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// 主界面，宿主的角色：隐藏即最小化；精简/还原不需宿主处理
        /// </summary>
        public static MainForm CreateMainForm()
        {
            MainForm mainForm = new MainForm();
            mainForm.LockFormEvent += delegate { mainForm.WindowState = FormWindowState.Minimized; };
            mainForm.FloatFormEvent += delegate { };
            return mainForm;
        }

        /// <summary>
        /// 登录交易服务器，成功时记下用户、密码和注册码
        /// </summary>
        public static bool Logon(string userID, string password, string registerWord, out string message)
        {
            LogonRequestVO req = new LogonRequestVO();
            req.UserID = userID;
            req.Password = password;
            req.RegisterWord = registerWord;
            LogonResponseVO res = Global.TradeLibrary.Logon(req);
            // The server message is passed out in both cases, so a failed logon shows the server's
            // own reason.
            message = res.RetMessage;
            if (res.RetCode != 0)
            {
                return false;
            }
            // Nothing is stored on failure, so Global keeps its earlier values.
            Global.UserID = userID;
            Global.Password = password;
            Global.RegisterWord = registerWord;
            return true;
        }
    }
}
