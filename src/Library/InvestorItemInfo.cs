/*
 * Captions for the investor information fields. Each key maps to a ColItemInfo whose caption is
 * converted at construction, with 0 passed for each numeric argument.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
  /// <summary>
  /// 投资人信息的显示项：组内以 ; 分隔，组间以 | 分隔
  /// </summary>
  public class InvestorItemInfo
  {
    public string m_strItems;  //配置
    public Hashtable m_htItemInfo;

    public InvestorItemInfo()
    {
      // Splitting on | gives "Account;Name;IDNum;Phone" and "Bank;AgentPhoneOne;AgentPhoneTwo",
      // and each of these splits on ; into keys. All seven keys have entries in the table.
      m_strItems = "Account;Name;IDNum;Phone|Bank;AgentPhoneOne;AgentPhoneTwo";
      m_htItemInfo = new Hashtable();
      m_htItemInfo.Add( "Account", new ColItemInfo( Global.ToTraditionalChinese( "交易账号" ), 0, "", 0 ) );
      m_htItemInfo.Add( "Name", new ColItemInfo( Global.ToTraditionalChinese( "姓名" ), 0, "", 0 ) );
      m_htItemInfo.Add( "Bank", new ColItemInfo( Global.ToTraditionalChinese( "签约银行" ), 0, "", 0 ) );
      m_htItemInfo.Add( "Phone", new ColItemInfo( Global.ToTraditionalChinese( "联系电话" ), 0, "", 0 ) );
      m_htItemInfo.Add( "IDNum", new ColItemInfo( Global.ToTraditionalChinese( "证件号码" ), 0, "", 0 ) );
      m_htItemInfo.Add( "AgentPhoneOne", new ColItemInfo( Global.ToTraditionalChinese( "代理商电话一" ), 0, "", 0 ) );
      m_htItemInfo.Add( "AgentPhoneTwo", new ColItemInfo( Global.ToTraditionalChinese( "代理商电话二" ), 0, "", 0 ) );
    }
  }
}
