/*
 * Declares the callback delegate types that the OrderInfo control exposes and uses internally.
 * Their signatures carry commodity linkage events, status-bar messages with a colour and a display
 * flag, and the quantity, commodity, order-response and fund data that are pushed into the
 * control's grids.
 */
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using static TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region 盘口回调

        /// <summary>
        /// Public and nested in OrderInfo, so code outside the control can create an instance with
        /// any handler that takes a CommodityInfoEventArgs.
        /// </summary>
        public delegate void LinkageCallBack(CommodityInfoEventArgs e);
        #endregion

        #region 向主界面设置本地消息的返回
        public delegate void SetStatusStrip(string infoMessage,Color color,bool display);


        #endregion

        #region 委托

        //异步向界面传递持仓信息到数据表dgStorage中
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);
        //向界面传递保证金比例的代理
        public delegate void StringObjCallback(object obj);
        //异步向界面传递订阅的商品信息到数据表guOrderPrice中
        private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);
        //异步向界面下单列表dgOrder中设置下单信息
        private delegate void SetOrderInfo(ResponseVO responseInfo);
        //异步向界面下单列表dgFund中设置资金信息
        private delegate void SetFundInfo(System.Collections.Hashtable htFundInfo);
        #endregion
    }
}
