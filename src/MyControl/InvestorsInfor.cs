/*
 * Shows one investor's details as label/value pairs in a details-view list. The constructor
 * registers FillInvestorInfo as the investor callback on the shared OperationManager and forces a
 * window handle. When a response arrives, FillInvestorInfo waits for that handle and uses Invoke
 * to run FillInvestor on the control's thread. FillInvestor rebuilds the list from the layout
 * string in operationManager.investorItemInfo, taking label text from its item table and values
 * from the response.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeClientApp.Zenvovel.ISSUE.Library;

// 投资人信息
namespace TradeClientApp.Zenvovel.ISSUE.MyControl 
{
	public class InvestorsInfor : UserControl
	{
		
		/// <summary>
		/// Rebuilt on each callback; it wraps FillInvestor so that Invoke can marshal the call.
		/// </summary>
		public InvestorsInfor.InvestorFill investorFill;

		OperationManager operationManager = OperationManager.GetInstance();
		private System.Windows.Forms.ListView lstInvestors;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public InvestorsInfor()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Plain assignment replaces any callback set before, so the most recently constructed
			// panel receives the responses.
			operationManager.selectInvestorInfo.investorCallBack = new SelectInvestorInfo.InvestorCallBack(FillInvestorInfo);
			// Creates the handle now so that Invoke in FillInvestorInfo has a target even before
			// the panel is shown.
			this.CreateHandle();

		}
		public void FillInvestorInfo(InvestorInfoResponseVO investorInfoResponseVO)
		{
			try
			{
               			investorFill = new InvestorsInfor.InvestorFill(this.FillInvestor);
				// Invoke needs a handle, so this blocks the calling thread until one exists. If
				// the panel was disposed instead, Invoke throws and the catch below logs it.
				this.HandleCreated();
				this.Invoke(investorFill,new object[]{investorInfoResponseVO});
			}
			catch(Exception exp)
			{
				WriteLog.WriteMsg("填充投资人信息" + exp.Message);
			}
		
		}
				
		public void FillInvestor(InvestorInfoResponseVO investorResponseVO)
		{	
			string strMoneyType = string.Empty;
			
			strMoneyType = investorResponseVO.Account;
			// Clear removes columns as well as rows, which is why each group below adds its column
			// pair again.
			this.lstInvestors.Clear();
			try 
			{
				// Groups are split on '|' and keys on ';'. Group i fills columns 2i and 2i+1, and
				// key j fills row j. Example: "Account;Name|Bank" gives four columns; row 0 holds
				// the Account label, the account, the Bank label and the bank, and row 1 holds the
				// Name label and the name.
				string itemCol =operationManager.investorItemInfo.m_strItems;
				string[] arr1 =itemCol.Split('|');
				for(int i=0;i<arr1.Length;++i)
				{	
					this.lstInvestors.Columns.Add(Global.ToTraditionalChinese("项目"),150,HorizontalAlignment.Left);
					this.lstInvestors.Columns.Add(Global.ToTraditionalChinese("项目值"),180,HorizontalAlignment.Right);
					string[] moneyType =arr1[i].Split(';');
					for(int j=0;j<moneyType.Length;++j)
					{	
						ListViewItem lstItem=null;
						// Rows from earlier groups are reused. In the first group lstItem stays
						// null, so a matching key creates the row with its label as the first
						// cell, and an unmatched key adds no row. Later groups add a blank row for
						// keys beyond the existing rows.
						if(j<this.lstInvestors.Items.Count)
						{	
							lstItem=this.lstInvestors.Items[j]; 
						}
						else if(i>0)
						{
							lstItem=this.lstInvestors.Items.Add("");
						}
						// A row shorter than the groups before is padded, so that this group's pair
						// lands in its own two columns.
						while(lstItem!=null && lstItem.SubItems.Count<2*i)
						{
							lstItem.SubItems.Add("");
						}
						// Keys are compared case-sensitively. Each branch appends the label from
						// m_htItemInfo and then the response value, so a matched key adds two
						// cells to its row.
						if(moneyType[j].Equals("Account"))
						{	
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Account"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}
							lstItem.SubItems.Add(strMoneyType); 
						}
						if(moneyType[j].Equals("Name"))
						{
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Name"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}	
							lstItem.SubItems.Add(investorResponseVO.Name);
						}
						if(moneyType[j].Equals("Bank"))
						{	
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Bank"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}	
							lstItem.SubItems.Add(investorResponseVO.Bank);
						}
						if(moneyType[j].Equals("Phone"))
						{
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Phone"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}	
							lstItem.SubItems.Add(investorResponseVO.Phone);
						}
						if(moneyType[j].Equals("IDNum"))
						{
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["IDNum"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}	
							lstItem.SubItems.Add(investorResponseVO.IDNum);
						}
						if(moneyType[j].Equals("AgentPhoneOne"))
						{
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["AgentPhoneOne"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}
							lstItem.SubItems.Add(investorResponseVO.AgentPhoneOne);
						}
						if(moneyType[j].Equals("AgentPhoneTwo"))
						{	
							ColItemInfo colInfo =null;
							colInfo=(ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["AgentPhoneTwo"];
							if(lstItem==null)
							{
								lstItem = new ListViewItem(colInfo.name);		
								this.lstInvestors.Items.Add(lstItem);
							}	
							else
							{	
								lstItem.SubItems.Add(colInfo.name); 
							}
							lstItem.SubItems.Add(investorResponseVO.AgentPhoneTwo);
						}
					}
				}
				
			}
			catch(Exception exp)
			{
				// An exception stops the fill part-way, and the rows and columns added so far stay
				// on screen.
				WriteLog.WriteMsg("查询投资人信息错误：" + exp.Message);
			}		
			
		}
		/// <summary>
		/// Polls every 100 ms and returns once IsHandleCreated is true or the panel is disposed.
		/// </summary>
		public void  HandleCreated()
		{
			while(!this.IsHandleCreated && !this.IsDisposed)
			{
				System.Threading.Thread.Sleep(100);
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer components; the base call runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lstInvestors = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// lstInvestors
			// 
			this.lstInvestors.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstInvestors.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstInvestors.FullRowSelect = true;
			this.lstInvestors.GridLines = true;
			this.lstInvestors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstInvestors.Location = new System.Drawing.Point(0, 3);
			this.lstInvestors.Name = "lstInvestors";
			this.lstInvestors.Size = new System.Drawing.Size(886, 549);
			this.lstInvestors.TabIndex = 0;
			this.lstInvestors.TabStop = false;
			this.lstInvestors.UseCompatibleStateImageBehavior = false;
			this.lstInvestors.View = System.Windows.Forms.View.Details;
			// 
			// InvestorsInfor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lstInvestors);
			this.Name = "InvestorsInfor";
			this.Size = new System.Drawing.Size(889, 555);
			this.ResumeLayout(false);

		}
		#endregion

		 /// <summary>
		 /// Its signature matches FillInvestor, so investorFill can wrap that method for Invoke.
		 /// </summary>
		 public delegate void  InvestorFill(InvestorInfoResponseVO investorInfoResponseVO);
	}
}
