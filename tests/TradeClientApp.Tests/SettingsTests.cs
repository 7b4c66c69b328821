/*
 * Checks that the settings dialog, the ini reader and the XML language setting write and read back
 * the same values. Each test saves the file it changes and writes it back in finally. The ini
 * tests then build one more IniData so the shared instance matches the restored file, and the
 * language test runs Global.Initialization again. The column-name test writes Global.HTConfig
 * directly instead of a file.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TradeClientApp.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Library;
using Xunit;

namespace TradeClientApp.Tests
{
    /// <summary>
    /// Shares the Global collection, so it never runs alongside other classes that change Global.
    /// </summary>
    [Collection("Global")]
    public class SettingsTests
    {
        public SettingsTests()
        {
            // Runs before every test, since xUnit builds a new instance per test.
            Global.Initialization();
        }

        [Fact]
        public void SettingsDialogOkWritesIniAndFreshIniDataReadsBack()
        {
            string ini = Global.ConfigPath + "ISSUE_Trade.ini";
            string saved = File.ReadAllText(ini);
            try
            {
                // Read first because txtPopStay is left empty and PopStay must keep this value.
                int popStay = new IniData().PopStay;
                using (UserSet us = new UserSet())
                {
                    us.Show();
                    ((ComboBox)us.Controls.Find("cobDelegateConfirmYN", true)[0]).SelectedIndex = 1;
                    ((ComboBox)us.Controls.Find("cobRevorkeConfirmYN", true)[0]).SelectedIndex = 1;
                    ((ComboBox)us.Controls.Find("cobDefaultBuyCount", true)[0]).SelectedIndex = 6;
                    ((ComboBox)us.Controls.Find("cobDefaultSellCount", true)[0]).SelectedIndex = 7;
                    ((TextBox)us.Controls.Find("txtSingleCap", true)[0]).Text = "250";
                    ((TextBox)us.Controls.Find("txtPopStay", true)[0]).Text = "";
                    ((TextBox)us.Controls.Find("txtNoOperate", true)[0]).Text = "12";
                    ((Button)us.Controls.Find("BtnOK", true)[0]).PerformClick();
                    // OK must close with DialogResult.OK and write ShowDialog=1 for
                    // delegate-confirm index 1.
                    Assert.Equal(DialogResult.OK, us.DialogResult);
                }
                Assert.Contains("ShowDialog=1", File.ReadAllText(ini));
                IniData fresh = new IniData();
                // A new IniData becomes the instance GetInstance returns, which the finally block
                // relies on to reload the restored file.
                Assert.Same(fresh, IniData.GetInstance());
                Assert.Equal(1, fresh.ShowDialog);
                Assert.Equal(1, fresh.RevorkeConfirmYN);
                // txtSingleCap 250 becomes BillCountUp and txtNoOperate 12 becomes LockTime.
                Assert.Equal(250, fresh.BillCountUp);
                Assert.Equal(popStay, fresh.PopStay);
                Assert.Equal(12, fresh.LockTime);
                // Buy index 6 reads back as 6 while sell index 7 reads back as 8, and a reopened
                // dialog shows sell index 7 again.
                Assert.Equal(6, fresh.DefaultBuyCount);
                Assert.Equal(8, fresh.DefaultSellCount);
                using (UserSet again = new UserSet())
                {
                    again.Show();
                    Assert.Equal(7, ((ComboBox)again.Controls.Find("cobDefaultSellCount", true)[0]).SelectedIndex);
                }
            }
            finally
            {
                File.WriteAllText(ini, saved);
                // Reloads the shared instance from the restored file.
                new IniData();
            }
        }

        [Fact]
        public void MissingKeysTakeTheSettingsScreenDefaults()
        {
            string ini = Global.ConfigPath + "ISSUE_Trade.ini";
            string saved = File.ReadAllText(ini);
            try
            {
                // Only LockTime is present, so the other three values must come from defaults:
                // 5.0, 3 and true.
                File.WriteAllText(ini, "[Set]\nLockTime=7\n");
                IniData data = new IniData();
                Assert.Equal(7, data.LockTime);
                Assert.Equal(5.0, data.SelFormAutoRrefren);
                Assert.Equal(3, data.WrongCount);
                Assert.True(data.SuccessShowDialog);
            }
            finally
            {
                File.WriteAllText(ini, saved);
                new IniData();
            }
        }

        [Fact]
        public void LanguageSettingConvertsTextAndIsSaved()
        {
            string saved = File.ReadAllText(Global.ZenvovelXml);
            try
            {
                // Language 0 leaves the text unchanged, while 1 converts it to traditional
                // characters.
                Global.SysLanguage = 0;
                Assert.Equal("买入商品", Global.ToTraditionalChinese("买入商品"));
                Global.SysLanguage = 1;
                Assert.Equal("買入商品", Global.ToTraditionalChinese("买入商品"));

                // SaveXml stores the value under CONFIG/COMPONENT[@NAME='Systems']/SysLanguage;
                // Initialization reads it back and loads the matching resource strings.
                Global.SaveXml("1");
                XmlDocument doc = new XmlDocument();
                doc.Load(Global.ZenvovelXml);
                Assert.Equal("1", doc.SelectSingleNode("CONFIG/COMPONENT[@NAME='Systems']/SysLanguage").InnerText);
                Global.Initialization();
                Assert.Equal(1, Global.SysLanguage);
                Assert.Equal("買入", Global.M_ResourceManager.GetString("TradeStr_Buy"));
            }
            finally
            {
                File.WriteAllText(Global.ZenvovelXml, saved);
                Global.SysLanguage = 0;
                Global.Initialization();
            }
        }

        [Fact]
        public void OrderNewItemInfoRenamesValidPairsAndTakesNonEmptyColumnList()
        {
            // Pairs are split on semicolons: Price gets a new name, while FirmID without a colon,
            // BSOne with an empty name and OrderNO with two colons keep their default names; Foo:X
            // is passed but not checked.
            Global.HTConfig["OrderNewName"] = "Price:买价;FirmID;Foo:X;BSOne:;OrderNO:a:b";
            Global.HTConfig["OrderNewItems"] = "Price;OrderNO";
            OrderNewItemInfo info = new OrderNewItemInfo();
            Assert.Equal("买价", ((ColItemInfo)info.m_htItemInfo["Price"]).name);
            Assert.Equal("会员", ((ColItemInfo)info.m_htItemInfo["FirmID"]).name);
            Assert.Equal("买卖", ((ColItemInfo)info.m_htItemInfo["BSOne"]).name);
            Assert.Equal("委托号", ((ColItemInfo)info.m_htItemInfo["OrderNO"]).name);
            Assert.Equal("Price;OrderNO", info.m_strItems);

            // Empty settings fall back to the default column list.
            Global.HTConfig["OrderNewName"] = "";
            Global.HTConfig["OrderNewItems"] = "";
            Assert.Equal("OrderNO;FirmID;Price;OrderQuantity;BSOne", new OrderNewItemInfo().m_strItems);
        }
    }
}
