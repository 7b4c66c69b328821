/*
 * Provides shared static items: the running assembly's version as text, a delegate with event
 * arguments that carry a commodity code and an event message, and a public TopLevel flag that
 * starts as true.
 */
using System;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	public class InterFace
	{
        public static string AssemblyVersion
        {
            get
            {
                // GetExecutingAssembly returns the assembly containing this code, so this reports
                // this library's version, not necessarily the host program's.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        #region 发布品种通知信息委托

        public delegate void CommodityInfoEventHander(object sender, CommodityInfoEventArgs e);

        public class CommodityInfoEventArgs : EventArgs
        {
            private string commodityCode;
            private string eventInfo;
            public CommodityInfoEventArgs(string commodityCode, string eventInfo)
            {
                this.commodityCode = commodityCode;
                this.eventInfo = eventInfo;
            }

            public string CommodityCode
            {
                get { return commodityCode; }
            }

            public string EventInfo
            {
                get { return eventInfo; }
            }
        }
        #endregion
        public static bool TopLevel = true;
    }
}
