/*
 * Withdraws a list of orders one server call at a time on the caller's thread, collecting one
 * result line per order. It then passes the combined text to showResultCallBack and asks
 * drawOrderReferech to redraw. Each line holds the order number and, on failure, the server's
 * message, converted with Global.ToTraditionalChinese.
 */
using System.Collections;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 撤单：逐笔撤销，结果交给 showResultCallBack，再由 drawOrderReferech 刷新
    /// </summary>
    public class RevokeOrder
    {
        public delegate void DrawOrderReferech();
        public delegate void ShowResultCallBack(string result);

        public DrawOrderReferech drawOrderReferech;
        public ShowResultCallBack showResultCallBack;

        public void WithDrawOrderLoad(ArrayList withDrawOrderRequestVOList)
        {
            string result = string.Empty;
            // Each element is cast to WithDrawOrderRequestVO. An element of another type throws
            // InvalidCastException partway through, after the earlier withdrawals were already
            // sent.
            foreach (WithDrawOrderRequestVO requestVO in withDrawOrderRequestVOList)
            {
                ResponseVO responseVO = Global.TradeLibrary.WithDrawOrder(requestVO);
                if (responseVO.RetCode == 0)
                {
                    // Set on any success and never cleared here.
                    Global.Revorke = true;
                    result += Global.ToTraditionalChinese("委托单号:" + requestVO.OrderNo + "撤单成功") + "\r\n";
                }
                else
                {
                    result += Global.ToTraditionalChinese("委托单号:" + requestVO.OrderNo + "撤单失败：" + responseVO.RetMessage) + "\r\n";
                }
            }
            // Both callbacks run even for an empty list, when the result text is empty.
            if (showResultCallBack != null) showResultCallBack(result);
            if (drawOrderReferech != null) drawOrderReferech();
        }
    }
}
