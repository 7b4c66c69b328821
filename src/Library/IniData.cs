using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 用户设置：Config/ISSUE_Trade.ini 的 [Set] 节，键名与成员同名（SystemSet.UseSet 写入）。
    /// 文件中没有的键取设置界面提供的默认值。
    /// </summary>
    public class IniData
    {
        private static IniData instance;

        public double SelFormAutoRrefren;
        public int LogDefaultPag;
        public int LockTime;
        public int TradeReturn;
        public bool SuccessShowDialog;
        public bool FailShowDialog;
        public int PopStay;
        public int ShowDialog;
        public int RevorkeConfirmYN;
        public int CloseMode;
        public int BillCountUp;
        public int SetFocus;
        public int BSFormSet;
        public int DelegateSucessConfirmYN;
        public int CalculationBuyCountYN;
        public int DefaultBuyPrice;
        public int DefaultSellPrice;
        public int DefaultBuyCount;
        public int DefaultSellCount;
        public int TabClearYN;
        public int DoubleSwith;
        public int WrongCount;

        /// <summary>
        /// 读取设置文件，并成为 GetInstance 返回的实例
        /// </summary>
        public IniData()
        {
            IniFile ini = new IniFile(Global.ConfigPath + "ISSUE_Trade.ini");
            SelFormAutoRrefren = Tools.StrToDouble(Read(ini, "SelFormAutoRrefren", "5"));
            LogDefaultPag = Tools.StrToInt(Read(ini, "LogDefaultPag", null), 0);
            LockTime = Tools.StrToInt(Read(ini, "LockTime", null), 30);
            TradeReturn = Tools.StrToInt(Read(ini, "TradeReturn", null), 0);
            SuccessShowDialog = Tools.StrToBool(Read(ini, "SuccessShowDialog", null), true);
            FailShowDialog = Tools.StrToBool(Read(ini, "FailShowDialog", null), false);
            PopStay = Tools.StrToInt(Read(ini, "PopStay", null), 5);
            ShowDialog = Tools.StrToInt(Read(ini, "ShowDialog", null), 0);
            RevorkeConfirmYN = Tools.StrToInt(Read(ini, "RevorkeConfirmYN", null), 0);
            CloseMode = Tools.StrToInt(Read(ini, "CloseMode", null), 1);
            BillCountUp = Tools.StrToInt(Read(ini, "BillCountUp", null), 10000);
            SetFocus = Tools.StrToInt(Read(ini, "SetFocus", null), 0);
            BSFormSet = Tools.StrToInt(Read(ini, "BSFormSet", null), 0);
            DelegateSucessConfirmYN = Tools.StrToInt(Read(ini, "DelegateSucessConfirmYN", null), 1);
            CalculationBuyCountYN = Tools.StrToInt(Read(ini, "CalculationBuyCountYN", null), 0);
            DefaultBuyPrice = Tools.StrToInt(Read(ini, "DefaultBuyPrice", null), 0);
            DefaultSellPrice = Tools.StrToInt(Read(ini, "DefaultSellPrice", null), 0);
            DefaultBuyCount = Tools.StrToInt(Read(ini, "DefaultBuyCount", null), 0);
            DefaultSellCount = Tools.StrToInt(Read(ini, "DefaultSellCount", null), 0);
            TabClearYN = Tools.StrToInt(Read(ini, "TabClearYN", null), 0);
            DoubleSwith = Tools.StrToInt(Read(ini, "DoubleSwith", null), 1);
            WrongCount = Tools.StrToInt(Read(ini, "WrongCount", null), 3);
            instance = this;
        }

        private static string Read(IniFile ini, string key, string defaultValue)
        {
            string value = ini.IniReadValue("Set", key);
            return value == null ? defaultValue : value;
        }

        public static IniData GetInstance()
        {
            if (instance == null)
            {
                new IniData();
            }
            return instance;
        }
    }
}
