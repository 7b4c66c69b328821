using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 平面按钮
    /// </summary>
    public class ButtonTemp : Button
    {
    }
}
