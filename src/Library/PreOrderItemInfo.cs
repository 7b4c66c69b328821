/*
 * Column settings for the pre-order list. Keys keep the exact casing of the pre-order file's
 * columns (commodityCode, price, qty), and Hashtable lookups are case-sensitive.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  /// <summary>
  /// 预埋单列表的列设置：键为预埋单文件的列名，m_strItems 列出显示的列
  /// </summary>
  public class PreOrderItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;

    public PreOrderItemInfo()
    {
      // Eight of the thirteen entries are listed here. TransactionsCode, MarKet, LPrice, CloseMode
      // and TimeFlag have captions but are not in the default order.
      m_strItems = "ID;commodityCode;CommodityName;B_S;O_L;price;qty;TodayPosition";
      m_htItemInfo = new Hashtable();
      // The last argument is 1 for ID, commodityCode, B_S, price and qty and 0 for the rest,
      // whereas the other column classes pass 0 everywhere.
      m_htItemInfo.Add( "ID", new ColItemInfo( Global.ToTraditionalChinese( "预埋单号" ), 70, "", 1 ) );
      m_htItemInfo.Add( "TransactionsCode", new ColItemInfo( Global.ToTraditionalChinese( "交易账号" ), 80, "", 0 ) );
      m_htItemInfo.Add( "commodityCode", new ColItemInfo( Global.ToTraditionalChinese( "商品代码" ), 80, "", 1 ) );
      m_htItemInfo.Add( "CommodityName", new ColItemInfo( Global.ToTraditionalChinese( "商品名称" ), 80, "", 0 ) );
      m_htItemInfo.Add( "B_S", new ColItemInfo( Global.ToTraditionalChinese( "买卖" ), 50, "", 1 ) );
      m_htItemInfo.Add( "O_L", new ColItemInfo( Global.ToTraditionalChinese( "开平" ), 50, "", 0 ) );
      m_htItemInfo.Add( "price", new ColItemInfo( Global.ToTraditionalChinese( "委托价格" ), 80, "", 1 ) );
      m_htItemInfo.Add( "qty", new ColItemInfo( Global.ToTraditionalChinese( "委托数量" ), 80, "", 1 ) );
      m_htItemInfo.Add( "TodayPosition", new ColItemInfo( Global.ToTraditionalChinese( "平仓方式" ), 80, "", 0 ) );
      m_htItemInfo.Add( "MarKet", new ColItemInfo( Global.ToTraditionalChinese( "市场" ), 50, "", 0 ) );
      m_htItemInfo.Add( "LPrice", new ColItemInfo( Global.ToTraditionalChinese( "指定价格" ), 80, "", 0 ) );
      m_htItemInfo.Add( "CloseMode", new ColItemInfo( Global.ToTraditionalChinese( "平仓模式" ), 80, "", 0 ) );
      m_htItemInfo.Add( "TimeFlag", new ColItemInfo( Global.ToTraditionalChinese( "平今平昨" ), 80, "", 0 ) );
    }
  }
}
