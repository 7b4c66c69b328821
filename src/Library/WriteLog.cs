/*
 * Appends one timestamped line per message to a log file beside the application, one writer at a
 * time.
 */
using System;
using System.IO;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 写日志：每条一行追加到程序目录下的 TradeClient.log
    /// </summary>
    public class WriteLog
    {
        private static readonly object logLock = new object();

        public static void WriteMsg(string msg)
        {
            // The lock only serializes calls within this process; each call opens, appends and
            // closes the file.
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeClient.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
            }
        }
    }
}
