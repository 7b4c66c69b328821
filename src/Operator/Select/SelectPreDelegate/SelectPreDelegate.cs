/*
 * Loads the user's pre-set orders from a per-user XML file and hands its first table to
 * preDelegateCallBack. The Load method runs the read on a pool thread. Called directly,
 * QueryPreDelegateInfo runs and calls back on the caller's thread.
 */
using System;
using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectPreDelegate
{
    /// <summary>
    /// 预埋单查询：读取本用户的预埋单文件
    /// </summary>
    public class SelectPreDelegate
    {
        public delegate void PreDelegateCallBack(DataTable dTable);

        public PreDelegateCallBack preDelegateCallBack;

        public void QueryPreDelegateInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryPreDelegateInfo));
        }

        /// <summary>
        /// 预埋单表（表 0）交给 preDelegateCallBack
        /// </summary>
        public void QueryPreDelegateInfo(object arg)
        {
            try
            {
                // The path is a plain join of the config folder, the user ID and the file name,
                // with no separator added.
                DataSet ds = new XmlDataSet(Global.ConfigPath + Global.UserID + Global.PreDelegateXml).GetDataSetByXml();
                if (preDelegateCallBack != null)
                {
                    // A DataSet with no tables makes Tables[0] throw; the catch logs it and the
                    // callback is skipped.
                    preDelegateCallBack(ds.Tables[0]);
                }
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("查询预埋单错误：" + err.Message);
            }
        }
    }
}
