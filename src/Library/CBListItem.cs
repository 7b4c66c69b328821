/*
 * Pairs a Key with a Value. ToString returns Value, so a control that shows items through ToString
 * displays Value while Key stays on the item.
 */
namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 下拉框项：显示 Value，Key 为对应的另一项（代码或名称）
    /// </summary>
    public class CBListItem
    {
        public string Key;
        public string Value;

        public CBListItem(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
