/*
 * Column settings for the holdings summary. m_strItems lists the displayed keys in order, and
 * m_htItemInfo maps each key to a ColItemInfo whose caption is converted once, at construction.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  /// <summary>
  /// 持仓汇总列表的列设置（持仓明细页取其中的列名）
  /// </summary>
  public class HoldingItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;

    public HoldingItemInfo()
    {
      // BuyPrice and NewPrice have entries in the table but are absent from this list. Looking up
      // either key still works, but the default column order leaves them out.
      m_strItems = "CommodityID;CommodityName;GoodsQty;BuyVHolding;Margin;MarketValue;NewPriceLP;FuKui;LPRatio";
      m_htItemInfo = new Hashtable();
      m_htItemInfo.Add( "CommodityID", new ColItemInfo( Global.ToTraditionalChinese( "商品代码" ), 80, "", 0 ) );
      m_htItemInfo.Add( "CommodityName", new ColItemInfo( Global.ToTraditionalChinese( "商品名称" ), 80, "", 0 ) );
      m_htItemInfo.Add( "GoodsQty", new ColItemInfo( Global.ToTraditionalChinese( "持有数量" ), 80, "", 0 ) );
      m_htItemInfo.Add( "BuyVHolding", new ColItemInfo( Global.ToTraditionalChinese( "可卖数量" ), 80, "", 0 ) );
      m_htItemInfo.Add( "BuyPrice", new ColItemInfo( Global.ToTraditionalChinese( "持仓均价" ), 80, "", 0 ) );
      m_htItemInfo.Add( "NewPrice", new ColItemInfo( Global.ToTraditionalChinese( "最新价" ), 80, "", 0 ) );
      m_htItemInfo.Add( "Margin", new ColItemInfo( Global.ToTraditionalChinese( "持仓成本" ), 90, "", 0 ) );
      m_htItemInfo.Add( "MarketValue", new ColItemInfo( Global.ToTraditionalChinese( "持有市值" ), 90, "", 0 ) );
      m_htItemInfo.Add( "NewPriceLP", new ColItemInfo( Global.ToTraditionalChinese( "最新价盈亏" ), 90, "", 0 ) );
      m_htItemInfo.Add( "FuKui", new ColItemInfo( Global.ToTraditionalChinese( "订货浮盈(亏)" ), 90, "", 0 ) );
      m_htItemInfo.Add( "LPRatio", new ColItemInfo( Global.ToTraditionalChinese( "盈亏比例" ), 70, "", 0 ) );
    }
  }
}
