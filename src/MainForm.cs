/*
 * Runs the main trading window. It keeps a navigation tree whose selection swaps the panels on the
 * right, and it polls the server on a pool thread for time, connection state, broadcasts and trade
 * notices. The constructor reads the title and language, builds the lock overlay and the panel
 * switcher, and loads market data. Load wires the callbacks, loads the XML datasets, switches to
 * the compact layout, queries funds, orders and trades, and then starts the timers and the input
 * hook. Pool-thread results reach the UI through Invoke, and the Is*Refresh flags and wait
 * counters in Global decide when a page queries again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TradeClientApp.Zenvovel.ISSUE.Library;
using static TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary.util;
using TradeClientApp.MyControl;

namespace TradeClientApp.Zenvovel.ISSUE
{
	/// <summary>
	/// 中登发售交易界面 
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		#region 自定义事件
		/// <summary>
		/// Raised by Linkage whenever the order panel's linkage callback fires, passing the
		/// commodity arguments on unchanged.
		/// </summary>
		public event CommodityInfoEventHander MinLineEvent;

		public event CommodityInfoEventHander KLineEvent;

		/// <summary>
		/// Raised by the hide menu item, and by the lock menu item when hiding is allowed.
		/// </summary>
		public event EventHandler LockFormEvent;

		/// <summary>
		/// Raised by both the compact and the restore menu items before the layout is switched.
		/// </summary>
		public event EventHandler FloatFormEvent;
		#endregion

		#region 自定义变量

		/// <summary>
		/// Guards refreshTime so that a tick does not start a second server poll while one is still
		/// running. It is cleared when a poll starts and set again when the poll ends or throws.
		/// </summary>
		private bool refreshTimeFlag = true;

		/// <summary>
		/// 交易日期
		/// </summary>
		private string tradeDay = null;

		/// <summary>
		/// 人机交互动态广播信息
		/// </summary>
		private MyControl.Broadcast broadcast = new MyControl.Broadcast();

		/// <summary>
		/// 右下角到账提示框（委托、成交任一变更时，会弹框提示）
		/// </summary>
		private TaskbarNotifier Notifier = new TaskbarNotifier();

		/// <summary>
		/// 工具条
		/// </summary>
		public ToolStrip toolStrip = new ToolStrip();

		/// <summary>
		/// 树形菜单对应右侧动作
		/// </summary>
		private TreeNodeChange treeNodeChange = null;

		/// <summary>
		/// 操作者管理类
		/// </summary>
		private OperationManager operationManager = OperationManager.GetInstance();

		/// <summary>
		/// 锁定控件
		/// </summary>
		private LockControl lockControl = new LockControl();

		/// <summary>
		/// 锁定标识
		/// </summary>
		private bool isLockState = false;

		/// <summary>
		/// FormState
		/// </summary>
		private FormWindowState State;

		/// <summary>
		/// 是否允许隐藏
		/// </summary>
		private bool isAllowHide = false;

		/// <summary>
		/// 界面title
		/// </summary>
		private string title = "交易界面";

		/// <summary>
		/// 连接状态 0已连接 2未登录 1网络断开
		/// </summary>
		private int connectStatus = 0;

		/// <summary>
		/// 系统时间刷新间隔
		/// </summary>
		private double timeRefresh = IniData.GetInstance().SelFormAutoRrefren * 1000;

		/// <summary>
		/// 钩子
		/// </summary>
		private LocalHook hook;

		/// <summary>
		/// 计时器
		/// </summary>
		private int timeCount = 10000;

		/// <summary>
		/// 刷新时间刷新标识
		/// </summary>
		private bool refreshTimeRefresh = true;
		#endregion

		/// <summary>
		/// Threshold on the number of trade messages counted since the last full order reload; once
		/// reached, QueryOrderInfo reloads all orders.
		/// </summary>
		public int RefreshOrderNum = 100;
		//如果没有交易信息但是偏差大于某个值20秒刷新
		public int RefreshOrderTime = 20;
		//当前需要刷新订单的信息的个数
		public int CurOrderNum = 0;

		/// <summary>
		/// Time of the first counted trade message since the last reload. Together with
		/// RefreshOrderTime (in seconds) it gives QueryOrderInfo its age trigger.
		/// </summary>
		public DateTime CurOrderTime = DateTime.Now;

		private MenuStrip menuStrip;
		private ToolStripMenuItem TsmSet;
		private ToolStripMenuItem TsmMsg; 
		private ToolStripMenuItem TsmLock;
		private ToolStripMenuItem TsmHide;
		private Panel panelMain;
		private Panel panelTitle;
		private Panel panelTreeView;
		private Panel panelTab;
		private Panel panelOrder;
		private ToolStripMenuItem TsmSimp;
		private ToolStripMenuItem TsmReturn;
		private System.ComponentModel.IContainer components = null;
		public TreeView treeView;
		private SplitContainer splitContainer1;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel info;
		private ToolStripStatusLabel user;
		private ToolStripStatusLabel status;
		private ToolStripStatusLabel time;
		/// <summary>
		/// Its Interval is not set in InitializeComponent, so the WinForms default of 100 ms
		/// applies. The tick handler uses that value to turn timeRefresh into a tick count.
		/// </summary>
		private System.Windows.Forms.Timer timerSysTime;
		/// <summary>
		/// Ticks every 1000 ms to advance the local copy of the server clock and the per-second
		/// wait counters.
		/// </summary>
		private System.Windows.Forms.Timer timerTrade;

		#region 构造函数
		/// <summary>
		/// Order matters here. InitializeComponent must run before any control is touched, and
		/// InitTreeNodeChange needs splitContainer1 to exist. GetTradeInfo must write the per-user
		/// pre-order file before Load reads it.
		/// </summary>
		public MainForm()
		{
			Global.Initialization();
			//构造函数
			InitializeComponent();
			//初始化窗体配置信息并得到title
			new IniData();
			// Sets title and Global.SysLanguage from ZENVOVEL.xml, and leaves the default title
			// when the file cannot be read.
			GetTitle();
			//锁定界面初始化
			FillLockControl();
			//初始化选项卡
			InitTreeNodeChange();
			//获取交易信息
			GetTradeInfo();
			toolStrip.Items.Add("");

			// Converts only the top-level node texts. Child nodes keep their designer text here.
			foreach (TreeNode tn in this.treeView.Nodes)
			{
				tn.Text = Global.ToTraditionalChinese(tn.Text);
			}

            // SetControlText later replaces the menu item and tree texts with resource strings
            // when Load runs. Only the info, user and status labels keep these values, and Load
            // appends the user ID to user.
            info.Text = Global.ToTraditionalChinese("信息提示");
            user.Text = Global.ToTraditionalChinese("登录用户：");
            status.Text = Global.ToTraditionalChinese("连接");
            TsmReturn.Text = Global.ToTraditionalChinese("还原");
			TsmHide.Text = Global.ToTraditionalChinese("隐藏");
			TsmLock.Text = Global.ToTraditionalChinese("锁定");
			TsmSet.Text = Global.ToTraditionalChinese("设置");
			TsmMsg.Text = Global.ToTraditionalChinese("广播");
			TsmSimp.Text = Global.ToTraditionalChinese("精简");
		}

		/// <summary>
		/// Walks CONFIG/COMPONENT nodes for the one whose NAME attribute is "Systems", then reads
		/// SysLanguage and Title from its children. Any exception, such as a missing file, a
		/// missing CONFIG node or a COMPONENT without NAME, is swallowed and leaves the defaults in
		/// place.
		/// </summary>
		private void GetTitle()
		{
			try
			{
				XmlDocument dataDoc = new XmlDocument();	
				dataDoc.Load("ZENVOVEL.xml");		
				XmlNode argsNode = dataDoc.SelectSingleNode("CONFIG");	
				if(argsNode.HasChildNodes != false)			
				{
					foreach (XmlNode i in argsNode.ChildNodes)				//遍历各个组件节点
					{
						if((i.Name.Equals("COMPONENT")) && (i.Attributes["NAME"].Value.ToString().Equals("Systems")))
						{
							if (i.HasChildNodes != false)
							{
								foreach (XmlNode j in i.ChildNodes)
								{
									if (j.Name.Equals("SysLanguage"))
									{
										Global.SysLanguage = Tools.StrToShort(j.InnerText.ToString());
									}
									// The break after Title means a SysLanguage element placed
									// after Title is never read.
									if (j.Name.Equals("Title"))						
									{
										title = j.InnerText.ToString();
										break;
									}
								}
								// Only the first Systems component that has children is examined.
								break;
							}
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 窗体初始化
		/// <summary>
		/// Runs after the constructor. Both holding grids send a double-click to the Sell page. The
		/// default page is chosen by index from the ini data. The steps end with HookStart, so the
		/// timers and the idle tracking begin only after the initial queries have been issued.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			//持仓汇总双击回调
			treeNodeChange.tabMain.mainPageA.cellDoubleClickCallBack = new Zenvovel.ISSUE.MyControl.HoldingSum.CellDoubleClickCallBack(ChangeToSellNode);
			treeNodeChange.holding.cellDoubleClickCallBack = new Zenvovel.ISSUE.MyControl.Holding.CellDoubleClickCallBack(ChangeToSellNode);
			Icon = (System.Drawing.Icon)Global.M_ResourceManager.GetObject("Logo.ico");
			this.Text =title;
			SetControlText();
			// Assigning SelectedNode raises AfterSelect, so the default page's panel is switched
			// (and possibly queried) here, before the XML datasets below are loaded.
			this.treeView.SelectedNode = this.treeView.Nodes[IniData.GetInstance().LogDefaultPag];
			this.treeView.Select();
			Global.XmlCommodity = new XmlDataSet(Global.ConfigPath + Global.CommCodeXml);
			Global.dsCommodity = Global.XmlCommodity.GetDataSetByXml();
			// Reads the per-user file that GetTradeInfo produced in the constructor; the path is
			// ConfigPath + UserID + PreDelegateXml.
			Global.XmlPreDelegate = new XmlDataSet(Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
			Global.dsPreDelegate = Global.XmlPreDelegate.GetDataSetByXml();
			// The form starts in the compact layout; the restore menu item switches to the full
			// window.
			SetMenuChange();
			SetPanelChange();//设置right区备用菜单栏
			operationManager.orderOperator.GetFundInfo();
			//获取委托成交信息
			operationManager.selectOrder.QueryAllOrderInfoLoad();//载入委托信息
			operationManager.selectTrade.QueryTradeInfoLoad();
			HookStart();
		}

		/// <summary>
		/// Index 1 is the "Sell" node in the designer order, so this depends on that order staying
		/// fixed.
		/// </summary>
		private void ChangeToSellNode()
		{
			this.treeView.SelectedNode = this.treeView.Nodes[1];
		}

		/// <summary>
		/// Replaces the designer texts and images with resource strings and images. It also builds
		/// the tree's image list and skins the trade notifier.
		/// </summary>
		private void SetControlText()
		{
			
			//设置菜单按钮文字

			TsmSet.Text = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
			TsmMsg.Text = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
			TsmLock.Text = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
			TsmHide.Text = Global.M_ResourceManager.GetString("TradeStr_Hide");
			TsmReturn.Text = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonReturn");
			TsmSimp.Text = Global.M_ResourceManager.GetString("TradeStr_TsmSimp");

			//设置菜单按钮图片		

			TsmSet.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmSet"));
			TsmMsg.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmMsg"));
			TsmLock.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmLock"));
			TsmHide.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmHide"));
			TsmReturn.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmReturn"));
			TsmSimp.Image = (System.Drawing.Image)(Global.M_ResourceManager.GetObject("TradeImg_TsmSimp"));


			//设置树形阅览文字

			treeView.Nodes["Buy"].Text = Global.M_ResourceManager.GetString("TradeStr_Buy[F1]");
			treeView.Nodes["Sell"].Text = Global.M_ResourceManager.GetString("TradeStr_Sell[F2]");
			treeView.Nodes["Revoke"].Text = Global.M_ResourceManager.GetString("TradeStr_Revoke[F3]");
			treeView.Nodes["TwoWayTrust"].Text = Global.M_ResourceManager.GetString("TradeStr_TwoWayTrust[F6]");
			treeView.Nodes["MarketOrder"].Text = Global.M_ResourceManager.GetString("TradeStr_T8MainForm_Order-market");
			treeView.Nodes["MarketOrder"].Nodes["MarketOrder_Buy"].Text = Global.M_ResourceManager.GetString("TradeStr_Buy1");
            treeView.Nodes["MarketOrder"].Nodes["MarketOrder_Sell"].Text = Global.M_ResourceManager.GetString("Global_BuySellStrArr2");
            treeView.Nodes["Query"].Text = Global.M_ResourceManager.GetString("TradeStr_Query[F4]");
			treeView.Nodes["Query"].Nodes["DayTrust"].Text = Global.M_ResourceManager.GetString("TradeStr_T1MainForm_PageF2");
            treeView.Nodes["Query"].Nodes["DayTrader"].Text =  Global.M_ResourceManager.GetString("TradeStr_LabelVolToday");
			treeView.Nodes["Query"].Nodes["Holding"].Text =Global.M_ResourceManager.GetString("TradeStr_Holding");
			treeView.Nodes["Query"].Nodes["Investors"].Text =  Global.M_ResourceManager.GetString("TradeStr_InvestorsInfo");
			treeView.Nodes["PrePay"].Text = Global.M_ResourceManager.GetString("TradeStr_PrePay");
			// The images are added in a fixed order (Buy 0 … Pre 7) that matches the ImageIndex
			// values set in the designer. Reordering them changes every node's icon.
			ImageList imageList = new ImageList();
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Buy"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Sell"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Revoke"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_TwoWayTrust"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_MarketOrder"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Query"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_QueryInfo"));
			imageList.Images.Add((System.Drawing.Image)Global.M_ResourceManager.GetObject("TradeImg_Pre"));
			treeView.ImageList = imageList;
			// Node indices follow the designer order: 0 Buy, 1 Sell, 2 Revoke, 3 TwoWayTrust, 4
			// MarketOrder (two children), 5 Query (four children), 6 PrePay. Only
			// SelectedImageIndex is set here; ImageIndex comes from the designer.
			treeView.Nodes[0].SelectedImageIndex = 0;
			treeView.Nodes[1].SelectedImageIndex = 1;
			treeView.Nodes[2].SelectedImageIndex = 2;
			treeView.Nodes[3].SelectedImageIndex = 3;
			treeView.Nodes[4].SelectedImageIndex = 4;
			treeView.Nodes[4].Nodes[0].SelectedImageIndex = 0;
			treeView.Nodes[4].Nodes[1].SelectedImageIndex = 1;
			this.treeView.Nodes[5].SelectedImageIndex = 5;
			this.treeView.Nodes[5].Nodes[0].SelectedImageIndex = 6;
			this.treeView.Nodes[5].Nodes[1].SelectedImageIndex = 6;
			this.treeView.Nodes[5].Nodes[2].SelectedImageIndex = 6;
			this.treeView.Nodes[5].Nodes[3].SelectedImageIndex = 6;
			this.treeView.Nodes[6].SelectedImageIndex = 7;
		
			//设置状态栏文字
			user.Text += Global.UserID;

		    //设置提示栏文字
			Image InfoPic = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
			Image InfoClose = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoClose");
			// The notifier gets the skin, rectangles and auto-hide only when both images load;
			// otherwise it keeps its own defaults.
			if(InfoPic!=null && InfoClose!=null)
			{
				Bitmap bitmap = new Bitmap(InfoPic);
				Bitmap bitmap2 = new Bitmap(InfoClose);
				Notifier.SetBackgroundBitmap(bitmap, Color.FromArgb(0,0,255));
				Notifier.SetCloseBitmap(bitmap2, Color.FromArgb(0,0,255), new Point(155, 88));
				Notifier.TitleRectangle = new Rectangle(70, 100, 85, 22);
				Notifier.ContentRectangle = new Rectangle(20, 120, 200, 80);
				Notifier.AutoHide = true;
			}
		}

		/// <summary>
		/// 获取交易中心和期货公司
		/// </summary>
		private void GetTradeInfo()
		{
			// Commodity and firm lists are loaded first, then the market table for this user.
			operationManager.dataProcess.GetCommodity();
			operationManager.dataProcess.GetFirmInfoList();
			MarketQueryRequestVO reqVO = new MarketQueryRequestVO();
			reqVO.UserID = Global.UserID;
			Global.MarketHT = operationManager.dataProcess.QueryMarketInfo(reqVO);
			// MarketID is set only when exactly one market comes back. With zero or several
			// markets it keeps whatever value it already had.
			if (Global.MarketHT != null && Global.MarketHT.Count == 1)
			{
				foreach (DictionaryEntry de in Global.MarketHT)
				{
					MarkeInfo tmp = (MarkeInfo)de.Value;
					if (tmp != null)
					{
						Global.MarketID = tmp.MarketID;
					}
				}
			}
			// WriteNewXml is given the shared pre-order path and the per-user path; Load later
			// reads the per-user path.
			XmlDataSet xmldataSet = new XmlDataSet(Global.ConfigPath + Global.PreDelegateXml);
			xmldataSet.WriteNewXml(Global.ConfigPath + Global.PreDelegateXml, Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
		}
		#endregion

		#region 初始化Panel
		/// <summary>
		/// TreeNodeChange builds the right-hand panels inside splitContainer1. Its order panel
		/// reports status text through FillInfoText and commodity linkage through Linkage, which
		/// raises MinLineEvent.
		/// </summary>
		private void InitTreeNodeChange()
		{
			treeNodeChange = new TreeNodeChange(splitContainer1);
			treeNodeChange.orderInfo.setStatusStrip = new MyControl.OrderInfo.SetStatusStrip(FillInfoText);
			treeNodeChange.orderInfo.linkageCallBack = new MyControl.OrderInfo.LinkageCallBack(Linkage);
		}
		#endregion

		#region 初始化功能
		#region 初始化锁定Control
		/// <summary>
		/// The overlay fills the form but stays hidden until LockForm shows it. Its callbacks route
		/// unlocking back to LockForm and a failed password to Exit.
		/// </summary>
		private void FillLockControl()
		{
			lockControl.Dock = DockStyle.Fill;
			lockControl.Visible = false;
			this.Controls.Add(lockControl);
			lockControl.lockFormCallBack = new LockControl.LockFormCallBack(LockForm);
			lockControl.programeExitCallBack = new LockControl.ProgrameExitCallBack(Exit);
		}

		/// <summary>
		/// Shows the lock control's wrong-password message modally, then ends the whole
		/// application.
		/// </summary>
		private void Exit()//退出整个程序
		{
			MessageForm mf = new MessageForm("错误提示",lockControl.SecretWrongMessage,1);
			mf.ShowDialog();
			mf.Dispose();
			Application.Exit();
		}
		#endregion
		#endregion

		#region 事件触发方法

		/// <summary>
		/// 填充状态栏
		/// </summary>
		/// <param 委托，成交，平仓返回的信息="infoMessage"></param>
		/// <param 字颜色="color"></param>
		/// <param 不显示提示框="display"></param>
		private void FillInfoText(string infoMessage,Color color,bool display)
		{
			// When display is false the status text and colour are left unchanged.
			if(display)
			{
				info.ForeColor = color;
				info.Text = "信息提示：" + infoMessage;
			}
		}

		/// <summary>
		/// Expands the selected node, then switches on its Name. The parent nodes MarketOrder and
		/// Query have no case, so selecting them only expands them. Order pages call
		/// tabControlEx1_SelectedIndexChanged to refresh the tab content. Query pages query again
		/// only when their refresh flag is set or when treeViewWaitTime has reached
		/// MaxIdleOnMoudel.
		/// </summary>
		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			ClickExpand(sender);
			switch (this.treeView.SelectedNode.Name)//切换选项卡，对应右侧显示区
			{
				case "Buy":
				{
					treeNodeChange.ChangeToBuyPanel();
					//					操作者当前页面标识
					operationManager.CurrentPage = MyControl.TreeOperator.OrderBuy;
					treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null,null);
				}
					break;
				case "Sell":
				{
					treeNodeChange.ChangeToSellPanel();
					operationManager.CurrentPage = MyControl.TreeOperator.OrderSell;
					treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null,null);
				}
					break;
				case "Revoke":
				{
					operationManager.CurrentPage = MyControl.TreeOperator.OrderRevoke;
					treeNodeChange.ChangeToInvoke();
					// treeViewWaitTime counts seconds (timerTrade) and is shared by all query
					// pages. With MaxIdleOnMoudel 5 (also the fallback passed to StrToInt) and the
					// flag false, a visit 3 s after the last query is skipped. A visit at 6 s
					// queries and resets the counter to 0.
					bool isNoActiveStatus = !Global.IsRevokeRefresh && Global.treeViewWaitTime < Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"],5);
					if(!isNoActiveStatus)
					{
						operationManager.selectOrder.QueryOrderInfoLoad();
						Global.IsRevokeRefresh = false;
						Global.treeViewWaitTime = 0;
					}
				}
					break;
				case "TwoWayTrust":
				{
					treeNodeChange.ChangeToTwoWayTrust();
					operationManager.CurrentPage = MyControl.TreeOperator.OrderTwoWay;
					treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null,null);

				}
					break;
				case "MarketOrder_Buy":
				{
					treeNodeChange.ChangeToMarketOrderBuy();
					operationManager.CurrentPage = MyControl.TreeOperator.MarketOrderBuy;
					treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null,null);
				}
					break;
				case "MarketOrder_Sell":
				{
					treeNodeChange.ChangeToMarketOrderSell();
					operationManager.CurrentPage = MyControl.TreeOperator.MarketOrderSell;
					treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null,null);
				}
					break;
				case "DayTrust":
				{
					treeNodeChange.ChangeToDayTrust();
					operationManager.CurrentPage = MyControl.TreeOperator.DayOrder;
					// Same rule as Revoke, but this page reloads all orders rather than the
					// revocable ones.
					bool isNoActiveStatus = !Global.IsDayOrderRefresh && Global.treeViewWaitTime < Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"],5);
					if(!isNoActiveStatus)
					{
						operationManager.selectOrder.QueryAllOrderInfoLoad();
						Global.IsDayOrderRefresh = false;
						Global.treeViewWaitTime = 0;
					}

				}
					break;
				case "DayTrader":
				{
					treeNodeChange.ChangeToTrader();
					operationManager.CurrentPage = MyControl.TreeOperator.DayTrade;
					// Same refresh rule, using the trade flag and reloading the day's trades.
					bool isNoActiveStatus = !Global.IsTraderRefresh && Global.treeViewWaitTime < Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"],5);
					if(!isNoActiveStatus)
					{
						operationManager.selectTrade.QueryTradeInfoLoad();
						Global.IsTraderRefresh = false;
						Global.treeViewWaitTime = 0;
					}
				}
					break;
				case "Holding":
				{
					treeNodeChange.ChangeToHolding();
					operationManager.CurrentPage = MyControl.TreeOperator.Holding;
					// Same refresh rule, using the holding flag and reloading holding details.
					bool isNoActiveStatus = !Global.IsHoldingRefresh && Global.treeViewWaitTime < Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"],5);
					if(!isNoActiveStatus)
					{
						operationManager.selectHolding.QueryHoldingDetailInfoLoad();
						Global.IsHoldingRefresh = false;
						Global.treeViewWaitTime = 0;
					}
				}
					break;
				case "Investors":
				{
					treeNodeChange.ChangeToInvestorsInfo();
					operationManager.CurrentPage = MyControl.TreeOperator.InvestorsInfo;
					// Same refresh rule, using the investors flag.
					bool isNoActiveStatus = !Global.IsInvestorsRefresh && Global.treeViewWaitTime < Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"],5);
					if(!isNoActiveStatus)
					{
						operationManager.selectInvestorInfo.InvestorInfoLoad();
						Global.IsInvestorsRefresh = false;
						Global.treeViewWaitTime = 0;
					}
				}
					break;
				case "PrePay":
				{
					operationManager.CurrentPage = MyControl.TreeOperator.PrePay;
					treeNodeChange.ChangeToPrePay();
					// The pre-order page queries on every visit, with no flag or wait check.
					operationManager.selectPreDelegate.QueryPreDelegateInfoLoad();

				}
					break;
			}
		}

		#endregion

		#region 窗体自定义方法
		/// <summary>
		/// Called last in Load; starts both timers and the input hook.
		/// </summary>
		private void HookStart()
		{
			timerSysTime.Start();
			timerTrade.Start();
			AddHook();
		}

		/// <summary>
		/// Resets the idle start first, so that the lock check does not measure from an older time.
		/// Every mouse or key event caught by the hook moves Global.IdleStartTime forward.
		/// </summary>
		private void AddHook()
		{
			Global.IdleStartTime = DateTime.Now;
			hook = new LocalHook();
			hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
			hook.KeyDown += new System.Windows.Forms.KeyEventHandler(hook_KeyDown);
		}

		private void hook_OnMouseActivity(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Global.IdleStartTime = DateTime.Now;
		}

		private void hook_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Global.IdleStartTime = DateTime.Now;
		}

		/// <summary>
		/// timeCount starts at 10000, so the first tick polls at once. After that a poll fires when
		/// timeRefresh / Interval ≤ timeCount. With SelFormAutoRrefren 3 and the 100 ms default,
		/// 3000/100 = 30, so it polls every 30 ticks (3 s). While locked, timeRefresh is 60000,
		/// which gives 600 ticks.
		/// </summary>
		private void timerSysTime_Tick(object sender, System.EventArgs e)
		{
			if(refreshTimeRefresh)
			{
				// Skipped while locked, so the 60 s locked interval is not overwritten by the
				// configured one.
				timeRefresh = IniData.GetInstance().SelFormAutoRrefren*1000;
			}
			if(timeRefresh / timerSysTime.Interval <= timeCount)
			{		
				QuerySysTime();
				// The reconnect prompt is checked on each poll tick. It reads connectStatus as set
				// by the previous poll, because refreshTime runs on the pool.
				this.status_DoubleClick(this,null);
				timeCount = 0;			
			}
			TimeSpan sp = DateTime.Now.Subtract(Global.IdleStartTime);
			// LockForm(true) is called on every tick for as long as the idle time stays at or
			// above LockTime minutes.
			if(sp.TotalMinutes >= IniData.GetInstance().LockTime)//间隔不小于锁定界面时间差，切换界面锁定
			{
				LockForm(true);
			}
			timeCount++;
		}
		
		/// <summary>
		/// Centres the lock panel only when the form is larger than it in both directions. Locking
		/// shows the overlay, hides panelMain and slows polling to once a minute. Unlocking
		/// restores panelMain, focus and the configured interval. isLockState also turns off the
		/// function-key shortcuts in ProcessCmdKey.
		/// </summary>
		private void LockForm(bool isLock)
		{
			if(this.Width - lockControl.panelLock.Width > 0 && this.Height - lockControl.panelLock.Height > 0)
			{
				lockControl.panelLock.Location = new Point((this.Width-lockControl.panelLock.Width)/2,(this.Height-lockControl.panelLock.Height)/2);
			}
			lockControl.LockSet(isLock);
			lockControl.Visible = isLock;
			this.panelMain.Visible = !isLock;
			if(isLock)
			{
				lockControl.BringToFront();
				timeRefresh = 1000*60;
				refreshTimeRefresh = false;
				isLockState = true;
			}
			else
			{
				lockControl.SendToBack();
				this.panelMain.BringToFront();
				treeView.Focus();
				timeRefresh = IniData.GetInstance().SelFormAutoRrefren*1000;
				refreshTimeRefresh = true;
				isLockState = false;
			}
		}

		/// <summary>
		/// Runs the poll on a thread-pool thread, so the blocking GetSysTime call does not freeze
		/// the UI.
		/// </summary>
		private void QuerySysTime()
		{
			WaitCallback waitCallback = new WaitCallback(refreshTime);
			ThreadPool.QueueUserWorkItem(waitCallback);
		}

		/// <summary>
		/// Runs on a pool thread except when called from status_DoubleClick. It updates the trade
		/// day, the connection state, the server clock, broadcasts and trade notices, and it sends
		/// UI changes through Invoke after HandleCreated.
		/// </summary>
		private void refreshTime(object obj)
		{
			try
			{
				if(!refreshTimeFlag)
				{
					return;
				}

				refreshTimeFlag = false;
				DateTime serverTime;
				SysTimeQueryRequestVO req = new SysTimeQueryRequestVO();
				req.UserID = Global.UserID;
				SysTimeQueryResponseVO res = Global.TradeLibrary.GetSysTime(req);
				string time = string.Empty;
				string date = string.Empty;
				// The first poll only records the trade day. A later change of day reloads the
				// commodity list.
				if(tradeDay == null)
				{
					tradeDay = res.TradeDay;
				}
				else
				{
					if(tradeDay != res.TradeDay)
					{
						operationManager.dataProcess.GetCommodity();
						tradeDay = res.TradeDay;
					}
				}
				// A RetCode of 0 counts as connected. SetStatus is invoked only when the state
				// changes back to 0, not on every poll.
				if (res.RetCode == 0)//老接口返回值是0
				{
					if (connectStatus != 0)
					{
						connectStatus = 0;
						WaitCallback waitCallback1 = new WaitCallback(SetStatus);

						HandleCreated();
						this.Invoke(waitCallback1, new object[] { res.TradeSite });
						
					}

					// The server time is used only when both parts are present; if they cannot be
					// parsed, local time is used instead.
					if(!string.IsNullOrEmpty(res.CurrentDate) && !res.CurrentTime.Equals(""))
					{
						date = res.CurrentDate;
						time = res.CurrentTime;
						try
						{
							serverTime = DateTime.Parse(date + " " +time);
						}
						catch
						{
							serverTime = DateTime.Now;
						}
						// The clock ticks on the UI thread, so the fresh server time is set there too.
						HandleCreated();
						this.Invoke(new MethodInvoker(delegate { Global.ServerTime = serverTime; }));
						this.status.Text = Global.ToTraditionalChinese("连接 ")+res.TradeSite.ToString();
					}
					//刷新轮播通知
					{
						// Broadcasts are passed on after every successful poll; displayBroadcast
						// ignores null or empty lists.
						StringObjCallback stringObjCallback = new StringObjCallback(displayBroadcast);
						HandleCreated();
						this.Invoke(stringObjCallback, new object[] { res.BroadcastList });
					}

					// A new trade marks every page for refresh. When TradeReturn is 0 it also
					// builds one notice line per message.
					if (res.NewTrade == 1)
					{
						
						DelegateRefresh();
						if(IniData.GetInstance().TradeReturn == 0)
						{
							string strTrade = string.Empty;
							if (res.TradeMessageList!=null && res.TradeMessageList.Count>0)
							{
								for (int j = 0; j < res.TradeMessageList.Count; j++)
								{
									if(res.TradeMessageList[j].CommodityID == "")
									{
										// The format leaves out the commodity slot when the ID is
										// empty. OrderNO 12, commodity A and quantity 3 give
										// "12号委托(A)成交3" in the else branch, and "12号委托成交3" here.
										strTrade += string.Format("{0}号委托成交{2}\n", res.TradeMessageList[j].OrderNO,res.TradeMessageList[j].CommodityID, res.TradeMessageList[j].TradeQuatity);
									}
									else
									{
										strTrade += string.Format("{0}号委托({1})成交{2}\n", res.TradeMessageList[j].OrderNO,res.TradeMessageList[j].CommodityID, res.TradeMessageList[j].TradeQuatity);
									}
								}
								QueryOrderNewInfoLoad();//仅仅更新那些成交和委托撤单的信息
							}
							WaitCallback waitCallback = new WaitCallback(displayTradeInfo);
							// Invoked even with an empty string; displayTradeInfo does nothing in
							// that case.
							this.Invoke(waitCallback, new object[] { strTrade });
						}
						// Counts trade messages toward the batched full order reload. The first
						// message after a reload stamps CurOrderTime.
						if(res.TradeMessageList != null && res.TradeMessageList.Count > 0 && res.TradeMessageList[0].OrderNO > 0)
						{
							Global.IsRefrshOrderInfoBuffer = true;
							Global.IsRefrshTradeInfoBuffer = true;
							if(CurOrderNum == 0)
							{
								CurOrderTime = DateTime.Now;
							}
							CurOrderNum += res.TradeMessageList.Count;
							QueryOrderInfo();
						}
					}
				}
				else
				{
					// On failure, a state of 0 becomes 1 when the server gave a message and 2 when
					// it did not. Only that change from 0 triggers SetStatus, so repeated failures
					// do not repaint the status.
					WriteLog.WriteMsg("主窗体获取服务器系统时间错误：" + res.RetMessage);
					{
						if (connectStatus == 0)
						{
							if (res.RetMessage != null && res.RetMessage.Length > 0)//写日志判断断开还是未登录
							{
								connectStatus = 1;
							}
							else
							{
								connectStatus = 2;
							}
							WaitCallback waitCallback1 = new WaitCallback(SetStatus);
							HandleCreated();
							this.Invoke(waitCallback1, new object[] { res.TradeSite });
						}
					}
				}

				refreshTimeFlag = true;
			}
			catch(Exception er3)
			{
				WriteLog.WriteMsg("查询时间错误错误：" + er3.Message + er3.StackTrace);
				refreshTimeFlag = true;
			}
		}

		/// <summary>
		/// Reloads all orders when at least RefreshOrderNum messages have been counted, or when
		/// RefreshOrderTime seconds have passed since the first one, and never when the count is 0.
		/// For example, 3 messages at t=0 and another at t=25 give 25 ≥ 20, so the orders reload
		/// and the count resets. It is only called when new trade messages arrive.
		/// </summary>
		private void QueryOrderInfo()
		{
			try
			{
				TimeSpan TS = System.DateTime.Now - CurOrderTime;
				if((CurOrderNum >= RefreshOrderNum || TS.TotalSeconds >= RefreshOrderTime) && CurOrderNum != 0)
				{
					CurOrderNum = 0;
					operationManager.selectOrder.QueryAllOrderInfoLoad();
				}
			}
			catch(Exception err)
			{
				WriteLog.WriteMsg(err.StackTrace + err.Message);
			}
		}

		/// <summary>
		/// Does nothing until AppointTrade.infosStatic has been set. StartNum is set to 1 before
		/// the query is made.
		/// </summary>
		private void QueryOrderNewInfoLoad() //仅仅更新那些成交和委托撤单的信息
		{
			try
			{
				if(AppointTrade.infosStatic != null)
				{
					AppointTrade.infosStatic.StartNum = 1;
					operationManager.selectHolding.QueryOrderNewInfoLoad(AppointTrade.infosStatic);
				}
			}
			catch(Exception err)
			{
				WriteLog.WriteMsg(err.StackTrace + err.Message);
			}
		}
		#endregion

		#region 调用方法方法
		/// <summary>
		/// Control.Invoke needs a window handle, so the poll waits here before each Invoke that
		/// follows it.
		/// </summary>
		private void HandleCreated()
		{
			// Only the pool-thread poll calls this. It checks every 100 ms until the handle exists or
			// the form is disposed.
			while(!this.IsHandleCreated && !this.IsDisposed)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// 刷新连接状态
		/// </summary>
		/// <param name="o"></param>
		private void SetStatus(object o)
		{
			if (connectStatus != 0)
			{
				this.status.BackColor = Color.Red;
                this.status.Text =  Global.ToTraditionalChinese("断开 ")+ o.ToString();
				Global.IsHoldingRefresh = false;
				Global.IsTraderRefresh = false; //当日成交刷新
				Global.IsOrderRefresh = false;//当日委托刷新
				Global.IsHoldingSumRefresh = false;//持仓标识刷新
				Global.IsRevokeRefresh = false;//已撤委托标识刷新
				Global.IsDayOrderRefresh = false;//当日委托标识刷新
				Global.IsTraderSumRefresh = false;//当日成交刷新
				Global.IsFundInfoRefresh = false;//资金信息刷新
				Global.IsInvestorsRefresh = false;//投资人信息刷新
			}
			else if (connectStatus == 0)
			{
                //0已连接 2未登录 1网络断开
                this.status.BackColor = Color.Lime;
                this.status.Text = Global.ToTraditionalChinese("连接 ")+o.ToString();
				Global.IsHoldingRefresh = true;
				Global.IsTraderRefresh = true;
				Global.IsOrderRefresh = true;
				Global.IsHoldingSumRefresh = true;//持仓标识刷新
				Global.IsRevokeRefresh = true;//已撤委托标识刷新
				Global.IsDayOrderRefresh = true;//当日委托标识刷新
				Global.IsTraderSumRefresh = true;//当日成交刷新
				Global.IsFundInfoRefresh = true;//资金信息刷新
				Global.IsInvestorsRefresh = true;//投资人信息刷新
			}
		}

		/// <summary>
		/// 款项和成交发生变化后查表的标志
		/// </summary>
		private void DelegateRefresh()
		{
			// Called from the poll after a new trade. RefreshOrderInfo(false) runs first, then
			// every page is marked for reload.
			operationManager.RefreshOrderInfo(false);
			//成交后刷新持仓明细和当日成交
			Global.IsHoldingRefresh = true;
			Global.IsTraderRefresh = true; //当日成交刷新
			Global.IsOrderRefresh = true;//当日委托刷新
			Global.IsHoldingSumRefresh = true;//持仓标识刷新
			Global.IsRevokeRefresh = true;//已撤委托标识刷新
			Global.IsDayOrderRefresh = true;//当日委托标识刷新
			Global.IsTraderSumRefresh = true;//当日成交刷新
			Global.IsFundInfoRefresh = true;//资金信息刷新
			Global.IsInvestorsRefresh = true;//投资人信息刷新
		}

		/// <summary>
		/// 显示公告
		/// </summary>
		/// <param name="obj"></param>
		private void displayBroadcast(object obj)
		{
			// A null or empty list leaves the broadcast buffer as it was.
			List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> list = (List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast>)obj;
			if (list != null && list.Count > 0)
			{
				broadcast.broadCastBuffer(list);
			}
		}


		/// <summary>
		/// 成交信息的状态栏提示框
		/// </summary>
		/// <param name="obj">成交信息</param>
		private void displayTradeInfo(object obj)
		{
			// Empty text does nothing. Otherwise a sound plays, then either a popup or the status
			// bar shows the text, depending on SuccessShowDialog.
			string trade = (string)obj;
			if (!trade.Equals(""))
			{
				PlayWav.PlayWavResource("ring.wav", 0);
				if (IniData.GetInstance().SuccessShowDialog)
				{
					// PopStay is in seconds and is turned into milliseconds for the notifier, so 5
					// gives 5000.
					int t = IniData.GetInstance().PopStay*1000;
                    Notifier.Show(Global.ToTraditionalChinese("成交回报"), Global.ToTraditionalChinese(trade),500, t, 500);
				}
				else
				{
					// Newlines are replaced so that the notices stay on the single-line status
					// label.
					trade = trade.Replace("\n","\0");
					this.info.Text =Global.ToTraditionalChinese("信息提示：") + trade;
					this.info.ForeColor = Global.RightColor;
				}
			}
		}

		/// <summary>
		/// 还原界面时，操作提示栏左置
		/// </summary>
		private void SetPanelOrderLeft()
		{
			treeNodeChange.panelOrder.Dock=DockStyle.Left;
		}



		/// <summary>
		/// 精简菜单功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItemSimp_Click(object sender, EventArgs e)
		{
			// Switches to the compact layout: vertical menu, form docked along the bottom of the
			// screen.
			FloatFormEvent(sender,e);
			SetMenuChange();
			SetPanelChange();
		}

		/// <summary>
		/// 还原菜单功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItemReturn_Click(object sender, EventArgs e)
		{
			// Switches back to the full window with the horizontal menu.
			FloatFormEvent(sender,e);
			SetMenuChangeReturn();
			SetPanelChangeReturn();
		}

		/// <summary>
		/// 隐藏菜单功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuHide_Click(object sender, EventArgs e)
		{
			if(LockFormEvent != null)
				LockFormEvent(sender,e);
		}

		/// <summary>
		/// 设置菜单功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuSet_Click(object sender, EventArgs e)
		{
			// Opens the user settings as a modal, topmost dialog.
			UserSet us = new  UserSet();
			us.TopMost = true;
			us.ShowDialog();
		}

		/// <summary>
		/// 锁定窗体功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TsmLock_Click(object sender, System.EventArgs e)
		{
			// When hiding is allowed, the hide event is raised as well, before the form locks.
			if(isAllowHide && LockFormEvent != null)
			{
				LockFormEvent(sender,e);
			}
			LockForm(true);
		}

		/// <summary>
		/// The compact layout is borderless, as wide as the primary working area and 260 px high,
		/// placed at the bottom. A working-area height of 1040 puts it at Y = 780. A maximized
		/// state is stored in State so that the restore layout can maximize again.
		/// </summary>
		private void SetPanelChange()
		{
			SetPanelOrderLeft();
			treeNodeChange.panelTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTitle.Dock= System.Windows.Forms.DockStyle.Right;
			this.panelTitle.Width =53;
			this.menuStrip.BackColor = Color.FromArgb(0xec,0xf3,0xf6);
			if(this.WindowState == FormWindowState.Maximized)
			{
				this.WindowState=System.Windows.Forms.FormWindowState.Normal;
				State = FormWindowState.Maximized;
			}

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Width = Screen.PrimaryScreen.WorkingArea.Width;
			this.Height = 260;
			Location =new Point(0,   Screen.PrimaryScreen.WorkingArea.Height - this.Height);	
		}

		/// <summary>
		/// Maximizes again only if the compact switch recorded a maximized state. The size and
		/// location below are set in either case.
		/// </summary>
		private void SetPanelChangeReturn()
		{
			if(State == FormWindowState.Maximized)
			{
				WindowState=System.Windows.Forms.FormWindowState.Maximized;
			}

			this.FormBorderStyle =System.Windows.Forms.FormBorderStyle.Sizable;
			this.Width =958;
			this.Height =603;
			this.Location = new System.Drawing.Point(150,150);
			this.StartPosition=System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			treeNodeChange.panelOrder.Dock = System.Windows.Forms.DockStyle.Top;
			treeNodeChange.panelTab.Dock = System.Windows.Forms.DockStyle.Fill;
			panelTitle.Dock= System.Windows.Forms.DockStyle.Top;
			panelTitle.Width=this.Width;
		}

		/// <summary>
		/// TsmHide is hidden only when the isHide key is present and StrToBool gives false, which
		/// is also the fallback passed in. A missing key allows hiding. ShowBroadcast must be
		/// exactly the lowercase string "true".
		/// </summary>
		private void SetMenuChange()
		{
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.menuStrip.BackgroundImage = null;

			if (Global.HTConfig.ContainsKey("isHide") == true
				&& !ToolsLibrary.util.Tools.StrToBool(Global.HTConfig["isHide"].ToString(),false))
			{
				isAllowHide = false;
				this.TsmHide.Visible = false;
			}
			else
			{
				isAllowHide = true;
				this.TsmHide.Visible = true;
			}
			this.TsmReturn.Visible = true;
			this.TsmSimp.Visible = false;



			if (Global.HTConfig.ContainsKey("ShowBroadcast") == true
				&& Global.HTConfig["ShowBroadcast"].ToString() == "true")
			{
				this.TsmMsg.Visible = true;
			}
			else
			{
				this.TsmMsg.Visible = false;
			}
		}

		/// <summary>
		/// In the restored layout the hide item is always hidden, whatever isHide says. The menu
		/// background image is reloaded from the form's resources, because the compact layout
		/// cleared it.
		/// </summary>
		private void SetMenuChangeReturn()
		{

			this.TsmReturn.Visible = false;
			this.TsmHide.Visible = false;
			this.TsmSimp.Visible = true;
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			this.menuStrip.BackgroundImage = ((System.Drawing.Image)(new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetObject("menuStrip.BackgroundImage")));
		}

		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			// Pins the tree width at 110 px on every resize; the designer value is 100.
			splitContainer1.SplitterDistance = 110;
		}


		private void statusStrip_SizeChanged(object sender, System.EventArgs e)
		{
			// The info label takes whatever width the other three labels leave, minus 24 px.
			info.Width = statusStrip.Width - user.Width - status.Width - time.Width - 22 - 2;
		}

		/// <summary>
		/// The wait counters count seconds for the refresh rules. ServerTime is advanced locally
		/// between polls and then replaced by the server value on each successful poll.
		/// </summary>
		private void timerTrade_Tick(object sender, System.EventArgs e)
		{
			Global.treeViewWaitTime ++;
			Global.tabWaitTime ++;
			Global.buttonWaitTime ++;
			TimeSpan ts1 = new TimeSpan(0, 0, 1);	
			Global.ServerTime += ts1;//系统时间增加一秒
			time.Text = Global.ServerTime.ToLongTimeString();
		}
		#endregion

		public void SetOrderInfo(string CommodityCode,float BuyPrice,float SellPrice)
		{
			// Keeps the text after the last underscore: "X_123" gives "123". With no underscore,
			// LastIndexOf gives -1 and the whole code is kept.
			treeNodeChange.orderInfo.SetComText(CommodityCode.Substring(CommodityCode.LastIndexOf("_")+1),BuyPrice,SellPrice);
		}

		//键盘控制TreeView选项卡
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
            // While locked, no shortcut is handled. Every path ends in base.ProcessCmdKey, so keys
            // still reach the normal processing.
            if (isLockState)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.F1)
            {
                // On the two-way page, F1 and F2 go to that page's own handlers instead of
                // switching nodes.
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay)
                {
                    treeNodeChange.GetF1();
                    treeView.Focus();
                }
                else
                {
                    this.treeView.SelectedNode = this.treeView.Nodes[0];
                    this.treeView.Select();
                }
            }
            else if (keyData == Keys.F2)
            {
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay)
                {
                    treeNodeChange.GetF2();
                    treeView.Focus();
                }
                else
                {
                    this.treeView.SelectedNode = this.treeView.Nodes[1];
                    this.treeView.Select();
                }
            }
            else if (keyData == Keys.F3)
            {
                this.treeView.SelectedNode = this.treeView.Nodes[2];
                this.treeView.Select();
            }
            else if (keyData == Keys.F6)
            {
                this.treeView.SelectedNode = this.treeView.Nodes[3];
                this.treeView.Select();
            }
            else if (keyData == Keys.F4)
            {
                // F4 selects the first Query child, the day-order page, rather than the Query
                // parent.
                this.treeView.SelectedNode = this.treeView.Nodes[5].Nodes[0];
                this.treeView.Select();
            }
            else
                treeNodeChange.GetKey(keyData);




			return base.ProcessCmdKey(ref msg, keyData);
		}


		#region 美化树形菜单
		private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			DrawNode(this.treeView.Nodes,e);
		}

		private void DrawNode(TreeNodeCollection nodes, DrawTreeNodeEventArgs e)
		{
			// Selected nodes are painted by hand in white-on-blue style with yellow text. Others
			// use default drawing. The brushes are disposed on every paint.
			if ((e.State & TreeNodeStates.Selected) != 0)
			{
				SolidBrush myBrus1 = new SolidBrush(Color.FromArgb(0x2b,0x6a,0xc5));
				SolidBrush myBrus2 = new SolidBrush(Color.FromArgb(255, 231, 111));
				System.Drawing.Font nodeFont = e.Node.NodeFont;
                string nodeText = e.Node.Text;
				if (nodeFont == null) nodeFont = this.treeView.Font;
				e.Graphics.FillRectangle(myBrus1, e.Bounds);
                e.Graphics.DrawString(nodeText, nodeFont, myBrus2, e.Bounds);//设置树形菜单文本
				myBrus1.Dispose();
				myBrus2.Dispose();
			}
			else
			{
				e.DrawDefault = true;
				// Setting BackColor repaints the node, so it is set only when it differs; under Mono
				// setting it on every draw repaints without end.
				if (e.Node.BackColor != Color.FromArgb(0xeb,0xf3,0xf6))
				e.Node.BackColor = Color.FromArgb(0xeb,0xf3,0xf6);
			}
		}

		/// <summary>
		/// 树形菜单的childnodes展开
		/// </summary>
		/// <param name="sender"></param>
		private void ClickExpand(object sender)
		{
			// Assumes the sender is the TreeView; expands the node only when it is collapsed.
			System.Windows.Forms.TreeNode node =(sender as System.Windows.Forms.TreeView).SelectedNode;
			if (node!=null && !node.IsExpanded)
			{
				node.Expand();
			}
		}
		#endregion

		#region 联动方法
		private void Linkage(CommodityInfoEventArgs e)
		{
			if(MinLineEvent != null)
				MinLineEvent(this,e);
		}
		#endregion

		#region 关闭主窗体方法
		public void CloseMainForm()
		{
			this.Close();
		}
		#endregion

		#region 断网重连
		/// <summary>
		/// Acts only on state 1 (network lost), not on 2 (not logged in). It stops both timers and
		/// the quote timer so that no poll or prompt runs during the dialog. Cancelling, or a
		/// failed logon, leaves them stopped. It logs on again with the stored user ID, password
		/// and register word.
		/// </summary>
		private void status_DoubleClick(object sender, System.EventArgs e)
		{
			if(connectStatus == 1)
			{
				timerSysTime.Enabled = false;
				timerTrade.Enabled = false;
				treeNodeChange.orderInfo.timerRefreshHQ.Enabled = false;
				string strMessage = Global.ToTraditionalChinese("连接中断，请检查网络状态，重新登录！");
				string strCaption = this.title;
                if (this.title == null)
				{
					strCaption = "";
				}
                DialogResult drTmp = MessageBoxEx.Show(strMessage, strCaption, MessageBoxButtons.OKCancel, new string[] { Global.ToTraditionalChinese("重新登录(&O)"), Global.ToTraditionalChinese("取消(&C)") }, MessageBoxIcon.Asterisk);
				if(drTmp == DialogResult.OK)
				{
					LogonRequestVO lrvReq = new LogonRequestVO();
					lrvReq.UserID = Global.UserID;
					lrvReq.Password = Global.Password;
					lrvReq.RegisterWord = Global.RegisterWord;
					LogonResponseVO lrvRes = Global.TradeLibrary.Logon(lrvReq);
					if(lrvRes.RetCode != 0)
					{
						FillInfoText(lrvRes.RetMessage,Global.ErrorColor,true);
					}
					else
					{
						if(!timerSysTime.Enabled)
							timerSysTime.Enabled = true;

						if(!timerTrade.Enabled)
							timerTrade.Enabled = true;

						if(!treeNodeChange.orderInfo.timerRefreshHQ.Enabled)
							treeNodeChange.orderInfo.timerRefreshHQ.Enabled = true;
						// Poll at once so that the restored connection is seen before the next tick's check.
						refreshTime(null);


						// Shows the previous logon time and IP returned by the logon reply.
						Notifier.Show(Global.ToTraditionalChinese("重新登录成功"), Global.ToTraditionalChinese("上次登录时间："+lrvRes.LastTime+"\r\n"+"上次登录IP："+lrvRes.LastIP), 200, 6000, 500);
						FillInfoText(Global.ToTraditionalChinese("重新登录成功！"),Global.RightColor,true);
					}
				}
			}
		}


		#endregion

		private void TsmMsg_Click(object sender, System.EventArgs e)
		{
			// Opens the broadcast list held by the broadcast control.
			broadcast.showBroadcast();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("买入[F1]", 0, 0);
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("卖出[F2]", 1, 1);
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("撤单[F3]", 2, 2);
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("双向委托[F6]", 3, 3);
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("买入", 0, 0);
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("卖出", 1, 1);
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("市价委托", 4, 4, new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6});
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("当日委托", 6, 6);
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("当日成交", 6, 6);
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("持仓明细", 6, 6);
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("投资人信息", 6, 6);
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("查询[F4]", 5, 5, new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("预埋单", 7, 7);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelTreeView = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeView = new System.Windows.Forms.TreeView();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.info = new System.Windows.Forms.ToolStripStatusLabel();
			this.user = new System.Windows.Forms.ToolStripStatusLabel();
			this.status = new System.Windows.Forms.ToolStripStatusLabel();
			this.time = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.TsmReturn = new System.Windows.Forms.ToolStripMenuItem();
			this.TsmHide = new System.Windows.Forms.ToolStripMenuItem();
			this.TsmLock = new System.Windows.Forms.ToolStripMenuItem();
			this.TsmSet = new System.Windows.Forms.ToolStripMenuItem();
			this.TsmMsg = new System.Windows.Forms.ToolStripMenuItem();
			this.TsmSimp = new System.Windows.Forms.ToolStripMenuItem();
			this.panelTab = new System.Windows.Forms.Panel();
			this.panelOrder = new System.Windows.Forms.Panel();
			this.timerSysTime = new System.Windows.Forms.Timer(this.components);
			this.timerTrade = new System.Windows.Forms.Timer(this.components);
			this.panelMain.SuspendLayout();
			this.panelTreeView.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelMain.Controls.Add(this.panelTreeView);
			this.panelMain.Controls.Add(this.statusStrip);
			this.panelMain.Controls.Add(this.panelTitle);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(942, 565);
			this.panelMain.TabIndex = 0;
			// 
			// panelTreeView
			// 
			this.panelTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			this.panelTreeView.Controls.Add(this.splitContainer1);
			this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTreeView.Location = new System.Drawing.Point(0, 46);
			this.panelTreeView.Name = "panelTreeView";
			this.panelTreeView.Size = new System.Drawing.Size(940, 495);
			this.panelTreeView.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(224)))));
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeView);
			this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer1.Size = new System.Drawing.Size(940, 495);
			this.splitContainer1.SplitterDistance = 100;
			this.splitContainer1.TabIndex = 1;
			// 
			// treeView
			// 
			this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.treeView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.treeView.HideSelection = false;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			treeNode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode1.ImageIndex = 0;
			treeNode1.Name = "Buy";
			treeNode1.SelectedImageIndex = 0;
			treeNode1.Text = "买入[F1]";
			treeNode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode2.ImageIndex = 1;
			treeNode2.Name = "Sell";
			treeNode2.SelectedImageIndex = 1;
			treeNode2.Text = "卖出[F2]";
			treeNode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode3.ImageIndex = 2;
			treeNode3.Name = "Revoke";
			treeNode3.SelectedImageIndex = 2;
			treeNode3.Text = "撤单[F3]";
			treeNode4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode4.ImageIndex = 3;
			treeNode4.Name = "TwoWayTrust";
			treeNode4.SelectedImageIndex = 3;
			treeNode4.Text = "双向委托[F6]";
			treeNode5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode5.ImageIndex = 0;
			treeNode5.Name = "MarketOrder_Buy";
			treeNode5.SelectedImageIndex = 0;
			treeNode5.Text = "买入";
			treeNode6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode6.ImageIndex = 1;
			treeNode6.Name = "MarketOrder_Sell";
			treeNode6.SelectedImageIndex = 1;
			treeNode6.Text = "卖出";
			treeNode7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode7.ImageIndex = 4;
			treeNode7.Name = "MarketOrder";
			treeNode7.SelectedImageIndex = 4;
			treeNode7.Text = "市价委托";
			treeNode8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode8.ImageIndex = 6;
			treeNode8.Name = "DayTrust";
			treeNode8.SelectedImageIndex = 6;
			treeNode8.Text = "当日委托";
			treeNode9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode9.ImageIndex = 6;
			treeNode9.Name = "DayTrader";
			treeNode9.SelectedImageIndex = 6;
			treeNode9.Text = "当日成交";
			treeNode10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode10.ImageIndex = 6;
			treeNode10.Name = "Holding";
			treeNode10.SelectedImageIndex = 6;
			treeNode10.Text = "持仓明细";
			treeNode11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode11.ImageIndex = 6;
			treeNode11.Name = "Investors";
			treeNode11.SelectedImageIndex = 6;
			treeNode11.Text = "投资人信息";
			treeNode12.ImageIndex = 5;
			treeNode12.Name = "Query";
			treeNode12.SelectedImageIndex = 5;
			treeNode12.Text = "查询[F4]";
			treeNode13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			treeNode13.ImageIndex = 7;
			treeNode13.Name = "PrePay";
			treeNode13.SelectedImageIndex = 7;
			treeNode13.Text = "预埋单";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode7,
            treeNode12,
            treeNode13});
			this.treeView.ShowPlusMinus = false;
			this.treeView.ShowRootLines = false;
			this.treeView.Size = new System.Drawing.Size(100, 495);
			this.treeView.TabIndex = 0;
			this.treeView.TabStop = false;
			this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView_DrawNode);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.info,
            this.user,
            this.status,
            this.time});
			this.statusStrip.Location = new System.Drawing.Point(0, 541);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(940, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.SizeChanged += new System.EventHandler(this.statusStrip_SizeChanged);
			// 
			// info
			// 
			this.info.AutoSize = false;
			this.info.ForeColor = System.Drawing.SystemColors.ControlText;
			this.info.Name = "info";
			this.info.Size = new System.Drawing.Size(500, 17);
			this.info.Text = "信息提示";
			this.info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// user
			// 
			this.user.Name = "user";
			this.user.Size = new System.Drawing.Size(68, 17);
			this.user.Text = "登录用户：";
			this.user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// status
			// 
			this.status.BackColor = System.Drawing.Color.Lime;
			this.status.DoubleClickEnabled = true;
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(32, 17);
			this.status.Text = "连接";
			this.status.DoubleClick += new System.EventHandler(this.status_DoubleClick);
			// 
			// time
			// 
			this.time.Name = "time";
			this.time.Size = new System.Drawing.Size(70, 17);
			this.time.Text = "HH:MM:SS";
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.Add(this.menuStrip);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(940, 46);
			this.panelTitle.TabIndex = 0;
			// 
			// menuStrip
			// 
			this.menuStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip.BackgroundImage")));
			this.menuStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmReturn,
            this.TsmHide,
            this.TsmLock,
            this.TsmSet,
            this.TsmMsg,
            this.TsmSimp});
			this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(940, 46);
			this.menuStrip.TabIndex = 0;
			// 
			// TsmReturn
			// 
			this.TsmReturn.AutoSize = false;
			this.TsmReturn.Image = ((System.Drawing.Image)(resources.GetObject("TsmReturn.Image")));
			this.TsmReturn.Name = "TsmReturn";
			this.TsmReturn.Size = new System.Drawing.Size(42, 42);
			this.TsmReturn.Text = "还原";
			this.TsmReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmReturn.Visible = false;
			this.TsmReturn.Click += new System.EventHandler(this.toolStripMenuItemReturn_Click);
			// 
			// TsmHide
			// 
			this.TsmHide.AutoSize = false;
			this.TsmHide.Image = ((System.Drawing.Image)(resources.GetObject("TsmHide.Image")));
			this.TsmHide.Name = "TsmHide";
			this.TsmHide.Size = new System.Drawing.Size(42, 42);
			this.TsmHide.Text = "隐藏";
			this.TsmHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmHide.Visible = false;
			this.TsmHide.Click += new System.EventHandler(this.toolStripMenuHide_Click);
			// 
			// TsmLock
			// 
			this.TsmLock.AutoSize = false;
			this.TsmLock.Image = ((System.Drawing.Image)(resources.GetObject("TsmLock.Image")));
			this.TsmLock.Name = "TsmLock";
			this.TsmLock.Size = new System.Drawing.Size(42, 42);
			this.TsmLock.Text = "锁定";
			this.TsmLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmLock.Click += new System.EventHandler(this.TsmLock_Click);
			// 
			// TsmSet
			// 
			this.TsmSet.AutoSize = false;
			this.TsmSet.Image = ((System.Drawing.Image)(resources.GetObject("TsmSet.Image")));
			this.TsmSet.Name = "TsmSet";
			this.TsmSet.Size = new System.Drawing.Size(42, 42);
			this.TsmSet.Text = "设置";
			this.TsmSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmSet.Click += new System.EventHandler(this.toolStripMenuSet_Click);
			// 
			// TsmMsg
			// 
			this.TsmMsg.AutoSize = false;
			this.TsmMsg.Image = ((System.Drawing.Image)(resources.GetObject("TsmMsg.Image")));
			this.TsmMsg.Name = "TsmMsg";
			this.TsmMsg.Size = new System.Drawing.Size(42, 42);
			this.TsmMsg.Text = "广播";
			this.TsmMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmMsg.Visible = false;
			this.TsmMsg.Click += new System.EventHandler(this.TsmMsg_Click);
			// 
			// TsmSimp
			// 
			this.TsmSimp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.TsmSimp.AutoSize = false;
			this.TsmSimp.Image = ((System.Drawing.Image)(resources.GetObject("TsmSimp.Image")));
			this.TsmSimp.Name = "TsmSimp";
			this.TsmSimp.Size = new System.Drawing.Size(42, 42);
			this.TsmSimp.Text = "精简";
			this.TsmSimp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TsmSimp.Click += new System.EventHandler(this.toolStripMenuItemSimp_Click);
			// 
			// panelTab
			// 
			this.panelTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTab.Location = new System.Drawing.Point(0, 0);
			this.panelTab.Name = "panelTab";
			this.panelTab.Size = new System.Drawing.Size(726, 495);
			this.panelTab.TabIndex = 2;
			// 
			// panelOrder
			// 
			this.panelOrder.AutoSize = true;
			this.panelOrder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOrder.Location = new System.Drawing.Point(0, 0);
			this.panelOrder.Name = "panelOrder";
			this.panelOrder.Size = new System.Drawing.Size(726, 0);
			this.panelOrder.TabIndex = 1;
			// 
			// timerSysTime
			// 
			this.timerSysTime.Tick += new System.EventHandler(this.timerSysTime_Tick);
			// 
			// timerTrade
			// 
			this.timerTrade.Interval = 1000;
			this.timerTrade.Tick += new System.EventHandler(this.timerTrade_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			// Not AutoSize: under Mono an AutoSize form keeps its designer size for docked children
			// when the compact and restored layouts resize it.
			this.AutoSize = false;
			this.ClientSize = new System.Drawing.Size(942, 565);
			this.Controls.Add(this.panelMain);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "新版发售交易模块";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.panelTreeView.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panelTitle.ResumeLayout(false);
			this.panelTitle.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Used to Invoke displayBroadcast with the poll's broadcast list as its single argument.
		/// </summary>
		private delegate void StringObjCallback(object _commodityItem);
	}
}
