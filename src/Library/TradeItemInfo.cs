/*
 * Column settings for today's trades. m_strItems and m_htItemInfo hold the same nine keys, and the
 * columns are shown in the listed order.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  /// <summary>
  /// 当日成交列表的列设置
  /// </summary>
  public class TradeItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;

    public TradeItemInfo()
    {
      // Several keys match the order list's keys, such as Time and Price, but get trade captions
      // here because each class builds its own table.
      m_strItems = "TradeNo;Time;OrderNo;CommodityID;B_S;Price;Qty;Liqpl;Comm";
      m_htItemInfo = new Hashtable();
      m_htItemInfo.Add( "TradeNo", new ColItemInfo( Global.ToTraditionalChinese( "成交号" ), 70, "", 0 ) );
      m_htItemInfo.Add( "Time", new ColItemInfo( Global.ToTraditionalChinese( "成交时间" ), 80, "", 0 ) );
      m_htItemInfo.Add( "OrderNo", new ColItemInfo( Global.ToTraditionalChinese( "委托号" ), 70, "", 0 ) );
      m_htItemInfo.Add( "CommodityID", new ColItemInfo( Global.ToTraditionalChinese( "商品代码" ), 80, "", 0 ) );
      m_htItemInfo.Add( "B_S", new ColItemInfo( Global.ToTraditionalChinese( "买卖" ), 50, "", 0 ) );
      m_htItemInfo.Add( "Price", new ColItemInfo( Global.ToTraditionalChinese( "成交价格" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Qty", new ColItemInfo( Global.ToTraditionalChinese( "成交数量" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Liqpl", new ColItemInfo( Global.ToTraditionalChinese( "平仓盈亏" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Comm", new ColItemInfo( Global.ToTraditionalChinese( "手续费" ), 70, "", 0 ) );
    }
  }
}
