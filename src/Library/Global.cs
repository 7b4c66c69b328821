/*
 * Process-wide static state shared by the client's pages. Initialization creates the resource
 * manager, copies every element under each CONFIG/COMPONENT of ZENVOVEL.xml into HTConfig, takes
 * SysLanguage from the Systems component, builds the display-text arrays, loads the custom
 * positions and creates the trade server on first use. Conversion to traditional Chinese goes
 * through the native OpenCC library, using one lazily opened converter behind a lock.
 * Initialization must run before anything reads the display arrays or M_ResourceManager, because
 * both stay null until then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.ISSUE;
using TradeLibrary.Zenvovel;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 全局数据：配置、资源、会话和各页面共用的状态
    /// </summary>
    public class Global
    {
        #region 配置与资源
        /// <summary>
        /// Config folder beside the program, with a trailing separator because callers append file
        /// names directly.
        /// </summary>
        public static string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config") + Path.DirectorySeparatorChar;
        /// <summary>
        /// An absolute path beside the program, unlike the next two, which are bare file names with
        /// no folder.
        /// </summary>
        public static string ZenvovelXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENVOVEL.xml");
        public static string CommCodeXml = "ISSUE_Commodity.xml";
        public static string PreDelegateXml = "ISSUE_PreDelegate.xml";
        public static ResourceManager M_ResourceManager;
        /// <summary>
        /// Keyed by element name only. If two components contain elements with the same name, the
        /// one read later overwrites the earlier value.
        /// </summary>
        public static Hashtable HTConfig = new Hashtable();
        /// <summary>
        /// 0 简体中文  1 繁体中文
        /// </summary>
        public static short SysLanguage = 0;
        #endregion

        #region 会话
        public static string UserID = string.Empty;
        public static string Password = string.Empty;
        public static string RegisterWord = string.Empty;
        public static string FirmID = string.Empty;
        public static string MarketID = string.Empty;
        public static Hashtable MarketHT = new Hashtable();
        /// <summary>
        /// 交易服务器
        /// </summary>
        public static ITradeLibrary TradeLibrary;
        public static DateTime ServerTime = DateTime.Now;
        public static DateTime IdleStartTime = DateTime.Now;
        #endregion

        #region 数据缓存
        public static XmlDataSet XmlCommodity;
        public static DataSet dsCommodity;
        public static XmlDataSet XmlPreDelegate;
        public static DataSet dsPreDelegate;
        /// <summary>
        /// 商品代码 → 商品名称（本地商品列表）
        /// </summary>
        public static Hashtable ht_EnableCommodityInfo = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// 商品代码 → CommodityInfo（交易服务器）
        /// </summary>
        public static Hashtable ht_CommodityInfo = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// 自定义仓位，每项为 "名称 分子 分母"
        /// </summary>
        public static List<string> CustomList = new List<string>();
        public static int PreOrderCount = 0;
        public static int PreOrderMaxCount = 50;
        #endregion

        #region 刷新标识与计时
        public static int treeViewWaitTime = 0;
        public static int tabWaitTime = 0;
        public static int buttonWaitTime = 0;
        public static bool IsHoldingRefresh = true;
        public static bool IsTraderRefresh = true;
        public static bool IsOrderRefresh = true;
        public static bool IsHoldingSumRefresh = true;
        public static bool IsRevokeRefresh = true;
        public static bool IsDayOrderRefresh = true;
        public static bool IsTraderSumRefresh = true;
        public static bool IsFundInfoRefresh = true;
        public static bool IsInvestorsRefresh = true;
        public static bool IsRefrshOrderInfoBuffer = false;
        public static bool IsRefrshTradeInfoBuffer = false;
        public static bool Revorke = false;
        public static bool OrderBuy = false;
        public static bool OrderSell = false;
        /// <summary>
        /// 表格排序方向 " ASC " / " Desc "
        /// </summary>
        public static string m_order = " ASC ";
        #endregion

        #region 显示文字与颜色
        /// <summary>
        /// These arrays are null until Initialization runs. The first three keep an empty string at
        /// index 0, so a code of 1 or 2 indexes its text directly.
        /// </summary>
        public static string[] BuySellStrArr;
        public static string[] OrderStatusStrArr;
        public static string[] SettleBasisStrArr;
        public static string[] TimeFlagStrArr;
        public static string[] CloseModeStrArr;
        public static Color RightColor = Color.Blue;
        public static Color ErrorColor = Color.Red;
        public static Color LightColor = Color.Green;
        #endregion

        /// <summary>
        /// 初始化：资源、ZENVOVEL.xml 配置、显示文字、自定义仓位
        /// </summary>
        public static void Initialization()
        {
            // The manager converts at lookup time, so it follows the language read further down
            // even though it is created first.
            M_ResourceManager = new ChineseResourceManager("TradeClientApp.Resource", typeof(Global).Assembly);
            // Clearing first means a repeated call also drops keys that are no longer in the file.
            HTConfig.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(ZenvovelXml);
            foreach (XmlNode component in doc.SelectNodes("CONFIG/COMPONENT"))
            {
                foreach (XmlNode item in component.ChildNodes)
                {
                    // Comments and text nodes are skipped, so only element children become
                    // entries.
                    if (item.NodeType != XmlNodeType.Element) continue;
                    // A COMPONENT without a NAME attribute makes this line throw a
                    // NullReferenceException.
                    if (component.Attributes["NAME"].Value == "Systems" && item.Name == "SysLanguage")
                        SysLanguage = Tools.StrToShort(item.InnerText);
                    HTConfig[item.Name] = item.InnerText;
                }
            }
            // Built after the config loop, so the conversion already uses the SysLanguage read
            // from the file. TimeFlagStrArr and CloseModeStrArr have no empty entry, so their
            // index 0 is a real choice.
            BuySellStrArr = ToTraditionalChinese(new string[] { "", "买入", "卖出" });
            OrderStatusStrArr = ToTraditionalChinese(new string[] { "", "未成交", "部分成交", "全部成交", "已撤单" });
            SettleBasisStrArr = ToTraditionalChinese(new string[] { "", "开仓", "平仓" });
            TimeFlagStrArr = ToTraditionalChinese(new string[] { "优先平今", "优先平昨" });
            CloseModeStrArr = ToTraditionalChinese(new string[] { "自动判断", "当日平仓", "指定价平仓" });
            LoadCustomList();
            // Created only on the first call. Later calls to Initialization keep the existing
            // instance.
            if (TradeLibrary == null)
            {
                TradeLibrary = new TradeServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeServer.xml"));
            }
        }

        /// <summary>
        /// 读取自定义仓位 ISSUE_Custom.xml 到 list
        /// </summary>
        public static void LoadCustomList()
        {
            CustomList.Clear();
            XmlDocument doc = new XmlDocument();
            // A missing file, or a Position node without one of the three child elements, makes
            // this method throw.
            doc.Load(ConfigPath + "ISSUE_Custom.xml");
            foreach (XmlNode node in doc.GetElementsByTagName("Position"))
            {
                // The three values are joined with single spaces, so a name A with values 1 and 2
                // becomes "A 1 2".
                CustomList.Add(node["PositionName"].InnerText + " " + node["PositionRate"].InnerText + " " + node["PositionRatew"].InnerText);
            }
        }

        #region 繁体转换
        /// <summary>
        /// Bindings to the OpenCC C API. A string returned by opencc_convert_utf8 has to be
        /// released with opencc_convert_utf8_free.
        /// </summary>
        [DllImport("libopencc.so.1.1")]
        private static extern IntPtr opencc_open(string configFileName);
        [DllImport("libopencc.so.1.1")]
        private static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);
        [DllImport("libopencc.so.1.1")]
        private static extern void opencc_convert_utf8_free(IntPtr str);
        [DllImport("libopencc.so.1.1")]
        private static extern int opencc_close(IntPtr opencc);

        /// <summary>
        /// A single converter handle, opened on the first traditional conversion and then reused by
        /// every later call.
        /// </summary>
        private static IntPtr openccS2T = IntPtr.Zero;
        /// <summary>
        /// The lock covers both the lazy open and each conversion, because every thread shares the
        /// one native handle.
        /// </summary>
        private static readonly object openccLock = new object();

        /// <summary>
        /// 简体转繁体：SysLanguage 为 1 时经 OpenCC 转换，为 0 时原样返回
        /// </summary>
        public static string ToTraditionalChinese(string text)
        {
            // Any language value other than 1 returns the text unchanged, and null or empty text
            // never reaches native code.
            if (SysLanguage != 1 || string.IsNullOrEmpty(text))
            {
                return text;
            }
            lock (openccLock)
            {
                // If opening fails, the handle stays zero and the next call tries to open it
                // again.
                if (openccS2T == IntPtr.Zero)
                {
                    openccS2T = opencc_open("s2t.json");
                }
                byte[] input = Encoding.UTF8.GetBytes(text);
                // OpenCC counts bytes, not characters: "买入" is 2 chars but 6 UTF-8 bytes.
                IntPtr output = opencc_convert_utf8(openccS2T, input, (UIntPtr)input.Length);
                // A zero result means the conversion failed, and the simplified text is returned
                // instead of an exception.
                if (output == IntPtr.Zero)
                {
                    return text;
                }
                try
                {
                    // The native result is NUL-terminated UTF-8. The loop counts bytes up to the
                    // terminator so the exact length can be copied into managed memory.
                    int length = 0;
                    while (Marshal.ReadByte(output, length) != 0) length++;
                    byte[] bytes = new byte[length];
                    Marshal.Copy(output, bytes, 0, length);
                    return Encoding.UTF8.GetString(bytes);
                }
                finally
                {
                    // Done in finally so the native buffer is released even when decoding throws.
                    opencc_convert_utf8_free(output);
                }
            }
        }
        #endregion

        private static string[] ToTraditionalChinese(string[] texts)
        {
            // Each element is converted into a new array, and the input array is left unchanged.
            return Array.ConvertAll(texts, ToTraditionalChinese);
        }

        /// <summary>
        /// "12.5%" → 12.5；无法解析时为 0
        /// </summary>
        public static double PercentToDouble(string text)
        {
            // Spaces and trailing percent signs are stripped, so " 12.5% " becomes "12.5" before
            // parsing. Null is handed on to Tools.StrToDouble as null.
            return Tools.StrToDouble(text == null ? null : text.Trim().TrimEnd('%'));
        }

        /// <summary>
        /// 显示文字在数组中的下标，如 BuySellStrArr 中的 "卖出" → 2；找不到时为 0
        /// </summary>
        public static short StrToShort(string[] strArr, string text)
        {
            // The match is exact, so the text must be in the same script the array was built with.
            // The empty entry at index 0 and text that is not found both give 0.
            int i = Array.IndexOf(strArr, text);
            return (short)(i < 0 ? 0 : i);
        }

        /// <summary>
        /// 保存系统语言到 ZENVOVEL.xml
        /// </summary>
        public static void SaveXml(string sysLanguage)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ZenvovelXml);
            // Throws a NullReferenceException if the Systems component or its SysLanguage element
            // is missing. Only the file changes here: the in-memory SysLanguage stays as it is
            // until Initialization reads the file again.
            XmlNode node = doc.SelectSingleNode("CONFIG/COMPONENT[@NAME='Systems']/SysLanguage");
            node.InnerText = sysLanguage;
            doc.Save(ZenvovelXml);
        }
    }
}
