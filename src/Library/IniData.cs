/*
 * User settings from the [Set] section of ISSUE_Trade.ini, read into public fields. GetInstance
 * builds the object on first use and returns the cached object after that. Constructing a new
 * IniData reads the file again and replaces the cached instance.
 */
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 用户设置：Config/ISSUE_Trade.ini 的 [Set] 节，键名与成员同名（SystemSet.UseSet 写入）。
    /// 文件中没有的键取设置界面提供的默认值。
    /// </summary>
    public class IniData
    {
        /// <summary>
        /// Holds the object most recently constructed, because each constructor call overwrites it.
        /// </summary>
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
            // Unlike the other fields, the default is applied before parsing: a missing key
            // becomes "5", while an empty value still reaches StrToDouble as is. The other fields
            // pass their default to the Tools parser as a second argument.
            SelFormAutoRrefren = Tools.StrToDouble(ini.IniReadValue("Set", "SelFormAutoRrefren") ?? "5");
            LogDefaultPag = Tools.StrToInt(ini.IniReadValue("Set", "LogDefaultPag"), 0);
            LockTime = Tools.StrToInt(ini.IniReadValue("Set", "LockTime"), 30);
            TradeReturn = Tools.StrToInt(ini.IniReadValue("Set", "TradeReturn"), 0);
            SuccessShowDialog = Tools.StrToBool(ini.IniReadValue("Set", "SuccessShowDialog"), true);
            FailShowDialog = Tools.StrToBool(ini.IniReadValue("Set", "FailShowDialog"), false);
            PopStay = Tools.StrToInt(ini.IniReadValue("Set", "PopStay"), 5);
            ShowDialog = Tools.StrToInt(ini.IniReadValue("Set", "ShowDialog"), 0);
            RevorkeConfirmYN = Tools.StrToInt(ini.IniReadValue("Set", "RevorkeConfirmYN"), 0);
            CloseMode = Tools.StrToInt(ini.IniReadValue("Set", "CloseMode"), 1);
            BillCountUp = Tools.StrToInt(ini.IniReadValue("Set", "BillCountUp"), 10000);
            SetFocus = Tools.StrToInt(ini.IniReadValue("Set", "SetFocus"), 0);
            BSFormSet = Tools.StrToInt(ini.IniReadValue("Set", "BSFormSet"), 0);
            DelegateSucessConfirmYN = Tools.StrToInt(ini.IniReadValue("Set", "DelegateSucessConfirmYN"), 1);
            CalculationBuyCountYN = Tools.StrToInt(ini.IniReadValue("Set", "CalculationBuyCountYN"), 0);
            DefaultBuyPrice = Tools.StrToInt(ini.IniReadValue("Set", "DefaultBuyPrice"), 0);
            DefaultSellPrice = Tools.StrToInt(ini.IniReadValue("Set", "DefaultSellPrice"), 0);
            DefaultBuyCount = Tools.StrToInt(ini.IniReadValue("Set", "DefaultBuyCount"), 0);
            DefaultSellCount = Tools.StrToInt(ini.IniReadValue("Set", "DefaultSellCount"), 0);
            TabClearYN = Tools.StrToInt(ini.IniReadValue("Set", "TabClearYN"), 0);
            DoubleSwith = Tools.StrToInt(ini.IniReadValue("Set", "DoubleSwith"), 1);
            WrongCount = Tools.StrToInt(ini.IniReadValue("Set", "WrongCount"), 3);
            // Assigned only after every field has been read. If reading throws, the previously
            // cached instance stays in place.
            instance = this;
        }

        public static IniData GetInstance()
        {
            if (instance == null)
            {
                // The constructor stores itself in instance, so the object created here needs no
                // assignment.
                new IniData();
            }
            return instance;
        }
    }
}
