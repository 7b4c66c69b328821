/*
 * Builds the column setup for a new-order list: a semicolon-separated string of column keys and a
 * Hashtable mapping each key to a ColItemInfo whose caption comes from the resource manager.
 * Configuration can then rename captions and replace the key string. It all runs in the
 * constructor, so Global's resource manager and HTConfig must be ready before creation.
 */
using System;
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  public class OrderNewItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;

    public OrderNewItemInfo()
    {
      initAllItem();
    }

    private void initAllItem()
    {
      m_strItems = "OrderNO;FirmID;Price;OrderQuantity;BSOne";  //默认值
      m_htItemInfo = new Hashtable();

      m_htItemInfo.Add( "OrderNO", new ColItemInfo( Global.M_ResourceManager.GetString("TradeStr_OrderNO"), 100, "", 0 ) );       //委托号
      m_htItemInfo.Add( "FirmID", new ColItemInfo( Global.M_ResourceManager.GetString("TradeStr_FirmIDNew"), 100, "", 0 ) );      //会员
      m_htItemInfo.Add( "Price", new ColItemInfo( Global.M_ResourceManager.GetString("TradeStr_Price"), 100, "", 0 ) );          //价格
      m_htItemInfo.Add( "OrderQuantity", new ColItemInfo( Global.M_ResourceManager.GetString("TradeStr_Qty"), 100, "", 0 ) );    //数量
      m_htItemInfo.Add( "BSOne", new ColItemInfo( Global.M_ResourceManager.GetString("TradeStr_LabelB_S"), 100, "", 0 ) );        //买卖


      string newName = Global.ToTraditionalChinese( (string)Global.HTConfig["OrderNewName"] );
      foreach( string sName in newName.Split( ';' ) )
      {
        // Entries must look like key:caption; those without exactly one colon, with an empty
        // caption or an unknown key change nothing, so "Price:Bid" renames only the Price column.
        string[] sValue = sName.Split( ':' );
        if( sValue.Length == 2 )
        {
          if( sValue[1].Length > 0 )
          {
            ColItemInfo tColItemInfo = (ColItemInfo)m_htItemInfo[sValue[0]];
            if( tColItemInfo != null )
            {
              tColItemInfo.name = sValue[1];
            }
          }
        }
      }

      string tstrItem = (string)Global.HTConfig["OrderNewItems"];
      // An empty OrderNewItems setting keeps the default key order.
      if( tstrItem.Length > 0 ) m_strItems = tstrItem;
    }
  }
}
