/*
 * Fetches the logged-on user's investor record on a thread-pool thread and passes the response to
 * investorCallBack on that thread. A non-zero return code or an exception is logged and the
 * callback is not called, so the page receives nothing on failure.
 */
using System;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 投资人信息查询
    /// </summary>
    public class SelectInvestorInfo
    {
        public delegate void InvestorCallBack(InvestorInfoResponseVO investorInfoResponseVO);

        public InvestorCallBack investorCallBack;

        public void InvestorInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(InvestorInfo));
        }

        private void InvestorInfo(object obj)
        {
            try
            {
                // Uses Global.UserID, which Program.Logon sets only after a successful logon.
                InvestorInfoResponseVO responseVO = Global.TradeLibrary.InvestorInfoQuery(Global.UserID);
                if (responseVO.RetCode != 0)
                {
                    WriteLog.WriteMsg("查询投资人信息错误：" + responseVO.RetMessage);
                    return;
                }
                if (investorCallBack != null) investorCallBack(responseVO);
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("查询投资人信息错误：" + err.Message);
            }
        }
    }
}
