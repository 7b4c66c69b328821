/*
 * Holds one shared set of the order, query and revoke objects, the current page and the per-table
 * item info, reached through GetInstance. Pages set the callback fields on these objects, and
 * query workers reach other shared objects through the same instance; for example, SelectHolding
 * calls orderOperator.GetCommodityID through it. RefreshOrderInfo starts a refresh of orders,
 * trades, the holding sum and funds. The order, trade and holding-sum queries each queue their
 * work to the thread pool and answer through their own callback.
 */
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Manager
{
    /// <summary>
    /// 操作者管理类：下单、查询、撤单对象和各表格列设置的唯一实例
    /// </summary>
    public class OperationManager
    {
        /// <summary>
        /// Created on the first GetInstance call and kept for the life of the process, so every
        /// page and worker shares the same field objects.
        /// </summary>
        private static OperationManager instance;
        private static readonly object instanceLock = new object();

        public OrderOperate orderOperator = new OrderOperate();
        public DataProcess dataProcess = new DataProcess();
        public SelectOrder selectOrder = new SelectOrder();
        public SelectTrade selectTrade = new SelectTrade();
        public SelectHolding selectHolding = new SelectHolding();
        public SelectInvestorInfo selectInvestorInfo = new SelectInvestorInfo();
        public RevokeOrder revokeOrder = new RevokeOrder();
        public Select.SelectPreDelegate.SelectPreDelegate selectPreDelegate = new Select.SelectPreDelegate.SelectPreDelegate();
        /// <summary>
        /// 当前页面
        /// </summary>
        public TreeOperator CurrentPage = TreeOperator.OrderBuy;
        public OrderNewItemInfo orderNewItemInfo = new OrderNewItemInfo();
        public AllOrderItemInfo allOrderItemInfo = new AllOrderItemInfo();
        public TradeItemInfo tradeItemInfo = new TradeItemInfo();
        public HoldingItemInfo holdingItemInfo = new HoldingItemInfo();
        public InvestorItemInfo investorItemInfo = new InvestorItemInfo();
        public PreOrderItemInfo preOrderItemInfo = new PreOrderItemInfo();

        private OperationManager()
        {
        }

        public static OperationManager GetInstance()
        {
            // The lock stops two threads calling at once from each creating an instance; every
            // call takes it, even after creation.
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new OperationManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// 下单（flag 为 true）、成交或撤单（false）后刷新委托、撤单、成交、持仓汇总列表和资金
        /// </summary>
        public void RefreshOrderInfo(bool flag)
        {
            // The queries started below do not wait for one another, so their callbacks may arrive
            // in any order. The two order queries each make their own server call.
            selectOrder.QueryAllOrderInfoLoad();
            selectOrder.QueryOrderInfoLoad();
            selectTrade.QueryTradeInfoLoad();
            selectHolding.oederQueryHoldingSum.QueryHoldingSumLoad();
            orderOperator.GetFundInfo();
        }
    }
}
