/*
 * Column settings for the order lists. m_strItems gives the keys in display order, separated by
 * semicolons, and m_htItemInfo maps each key to a ColItemInfo built from a caption and three more
 * arguments. Captions are converted when the object is constructed, so Global.SysLanguage must
 * already be set by then or they stay in simplified form.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  /// <summary>
  /// 委托列表（所有委托、当日委托、撤单）的列设置；m_htItemInfoRevorke 用于带选择框的当日委托和撤单
  /// </summary>
  public class AllOrderItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;
    public Hashtable m_htItemInfoRevorke;

    public AllOrderItemInfo()
    {
      m_strItems = "SelectFlagF2;Time;OrderNo;CommodityID;B_S;Price;Qty;Balance;Status";
      m_htItemInfo = new Hashtable();
      m_htItemInfo.Add( "SelectFlagF2", new ColItemInfo( Global.ToTraditionalChinese( "选择" ), 40, "", 0 ) );
      m_htItemInfo.Add( "Time", new ColItemInfo( Global.ToTraditionalChinese( "委托时间" ), 80, "", 0 ) );
      m_htItemInfo.Add( "OrderNo", new ColItemInfo( Global.ToTraditionalChinese( "委托号" ), 70, "", 0 ) );
      m_htItemInfo.Add( "CommodityID", new ColItemInfo( Global.ToTraditionalChinese( "商品代码" ), 80, "", 0 ) );
      m_htItemInfo.Add( "B_S", new ColItemInfo( Global.ToTraditionalChinese( "买卖" ), 50, "", 0 ) );
      m_htItemInfo.Add( "Price", new ColItemInfo( Global.ToTraditionalChinese( "委托价格" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Qty", new ColItemInfo( Global.ToTraditionalChinese( "委托数量" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Balance", new ColItemInfo( Global.ToTraditionalChinese( "未成交数量" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Status", new ColItemInfo( Global.ToTraditionalChinese( "状态" ), 80, "", 0 ) );
      // Hashtable.Clone is shallow. The second table has its own key set but holds the same
      // ColItemInfo objects, so changing a column object through one table shows in the other,
      // while adding or removing keys does not.
      m_htItemInfoRevorke = (Hashtable)m_htItemInfo.Clone();
    }
  }
}
