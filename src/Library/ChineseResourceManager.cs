/*
 * A ResourceManager whose string lookups by name and culture go through
 * Global.ToTraditionalChinese, so each result follows SysLanguage as it is at the time of the
 * call.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 资源字符串按系统语言给出：SysLanguage 为 1 时转为繁体
    /// </summary>
    public class ChineseResourceManager : ResourceManager
    {
        public ChineseResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        /// <summary>
        /// A missing name comes back from the base lookup as null and passes through unchanged,
        /// because ToTraditionalChinese returns null or empty text as is.
        /// </summary>
        public override string GetString(string name, CultureInfo culture)
        {
            return Global.ToTraditionalChinese(base.GetString(name, culture));
        }
    }
}
