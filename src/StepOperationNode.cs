/*
 * Shows in the admin tree and list one operation that a step refers to. FillList clears the list,
 * sets its columns, loads the operation through the Operations facade by the step's operation name
 * and adds it as a single row. It then rebuilds both context menus. The menu handlers execute,
 * edit, delete and open diagram, report or runbook views. Execute and delete first ask for
 * confirmation. The loaded operation is cached in od for the tree-side handlers, and the static
 * Operation facade is shared by every instance.
 */
using System;
using System.Windows.Forms;
using System.Xml.Xsl;
using Telerik.Reporting;
using System.Threading;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class StepOperationNode:BaseNode, INode
	{
		/// <summary>
		/// Used in InitialNode as the selected-image index of the tree node.
		/// </summary>
		internal static  int OPERATION_IMAGE_INDEX = 12;

		/// <summary>
		/// Static, so every instance shows the same text. It serves as the tree node text and the
		/// TVNode name.
		/// </summary>
		static String displayName = "Operations";

		System.Windows.Forms.TreeNode node;

		TVNode nodeType;

		private const String reportName = "OperationReport.rpt";
		
		private const String tempNode = "dummy";

		/// <summary>
		/// Step data passed in by the constructor; its OperationName is the key used to look up od.
		/// </summary>
		AlneNo.SmartBatch.Data.StepOperationData sod;

		/// <summary>
		/// Null until AddItems loads it. Execute on the tree returns early while it is null, and
		/// Properties passes it to the form as it stands.
		/// </summary>
		AlneNo.SmartBatch.Data.OperationData od;

		/// <summary>
		/// Backing store for the Operation property, shared by all instances; assigning null makes
		/// the next read fetch the facade again.
		/// </summary>
		internal static IFacade operation = null;

		/// <summary>
		/// Only stores its arguments; no facade call happens until FillList runs.
		/// </summary>
		public StepOperationNode(string appName, StepOperationData sod, ImageList il)
		{
			this.appName = appName;
			this.sod = sod;
			this.il = il;
		}
		/*--------------------
		 * Node Display Name
		 --------------------*/
		public String DisplayName
		{
			get {return displayName;}
		}
		public string AppName
		{
			get{return appName;}
			set{appName = value;}
		}

		private void Help_Click(object sender, EventArgs e)
		{
			AdminHelp.MyHelp(this.frmMain, HelpTypes.Topic, HelpTopics.Operations.ToString());
		}

		/// <summary>
		/// Cleared first because FillList rebuilds this menu on every refresh, and items would
		/// otherwise pile up.
		/// </summary>
		private void AddContextMenuTv()
		{
			cmTv.Items.Clear();
						
			cmTv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new System.EventHandler(ExecuteTv_Click));
			cmTv.Items.Add("-");

			cmTv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new System.EventHandler(EditTv_Click));			
			cmTv.Items.Add("-");
			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"] , new System.EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new System.EventHandler(RunbookTv_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));      
		}

		/// <summary>
		/// The Diagram View entry is added only when FrmMain.Enterprise is true.
		/// </summary>
		private void AddContextMenuLv()
		{
			cmLv.Items.Clear();

			cmLv.Items.Add("Delete Operation", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new System.EventHandler(Delete_Click));			
			cmLv.Items.Add("-");
			cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new System.EventHandler(Execute_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"] , new System.EventHandler(Edit_Click));			
			cmLv.Items.Add("-");
			cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"] , new System.EventHandler(Refresh_Click));
			cmLv.Items.Add("-");
			if(FrmMain.Enterprise)
			{								
				cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"] , new System.EventHandler(DiagramView_Click));
			}		
			cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView")  , new System.EventHandler(ReportView_Click));		
			cmLv.Items.Add("-");
			cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new System.EventHandler(Runbook_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));      
		}

		/*---------------------
		 * Inital TreeView
		 ---------------------*/
		public void InitialNode()
		{	
			// The node is added under whatever tree node is currently selected, so a selection
			// must exist. Tag = this lets the tree find this handler from the node.
			node = new TreeNode(displayName);
			node.ImageIndex = OperationNode.OPERATION_IMAGE_INDEX;
			node.SelectedImageIndex = OPERATION_IMAGE_INDEX;			
			nodeType = new TVNode(displayName, 3);
			node.Tag = this;		
											
			tv.SelectedNode.Nodes.Add(node);
			
			return;
		}
		
		/// <summary>
		/// Opens the operation form with the cached od, which stays null until FillList has loaded
		/// it.
		/// </summary>
		public void  EditTv_Click(System.Object sender, System.EventArgs e)
		{
			if(tv.SelectedNode.Text.Length == 0)
			{
				return;
			}
			
			FrmOperation f = new FrmOperation(od, il);
			
			f.ShowDialog();										
		}

		public void  Edit_Click(System.Object sender, System.EventArgs e)
		{
			if(tv.SelectedNode.Text.Length == 0)
			{
				return;
			}
			
			FrmOperation f = new FrmOperation(od, il);
			
			f.ShowDialog();											
		}
		
		/// <summary>
		/// Runs in this order: clear rows, set columns, add the item, build the menus. Any
		/// exception is logged rather than shown, and the finally block restores the cursor.
		/// </summary>
		public void FillList(string appName)
		{			
			try
			{				
				this.appName = appName;
				lv.Items.Clear();
				SetColumnHeaders();
				Cursor.Current = Cursors.WaitCursor;		
				AddItems();
				AddContextMenuTv();
				AddContextMenuLv();
			}
			catch(Exception ex)
			{				
				MyTrace.WriteLineErrorEx(ex.ToString(), ex);				
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void AddItems()
		{					
			ListViewSetup(lv);			
			lv.FullRowSelect = true;

			// The lookup happens only once; later refreshes reuse the cached od instead of
			// fetching the operation again.
			if(od == null)
			{
				od = (OperationData)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString()).Item(appName, sod.OperationName);
			}

			// If no operation matches the name, the list stays empty and the status count is left
			// unchanged.
			if(od == null)
			{
				return;
			}
		
			ListViewDataItem itm = new ListViewDataItem(od.Name);
			
			lv.Items.Add(itm);

			itm["Operation Name"] = od.Name;
			itm["Description"] = od.Description;
			// A NextRunDate at or before ScheduleData.LowDate means there is no scheduled run, so
			// the schedule columns are blanked.
			if(od.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
			{
				itm["Next Run Date"] = "";
				itm["Next Run Time"] = "";
				itm["Time Detail"] =  "";

			}
			else
			{
				itm["Next Run Date"] = od.NextRunDate.ToLongDateString();
				itm["Next Run Time"] = FrmMain.LowestTime(od.RunBetween, od.ScheduleStartTime, true);
				itm["Time Detail"] =  FrmMain.LowestTime(od.RunBetween, od.ScheduleStartTime, false);

			}		
			// Runs on both branches, so Time Detail is filled even when the date and time were
			// blanked above.
			itm["Time Detail"] = FrmMain.LowestTime(od.RunBetween, od.ScheduleStartTime, false);
			// Enabled operations get image 25; disabled ones keep the default image.
			if(od.Enabled)
			{
				itm.ImageIndex = 25;
			}
		
			// Hard-coded to 1 because AddItems adds exactly one row.
			FrmMain.MyFrmMain.sbListCount.Text = "Step Operation List Items: 1";
		}

	
		private void SetColumnHeaders()
		{
			ListViewSetup(lv);
			lv.Columns.Clear();
			

			AddColumnHeader(lv, "Operation Name", GetHdrNameSize);
			AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
			AddColumnHeader(lv, "Next Run Date", GetHdrNextRunDateSize);
			AddColumnHeader(lv, "Next Run Time", GetHdrNextRunTimeSize);
			AddColumnHeader(lv, "Time Detail", GetHdrTimeDetailSize);
		}
		/*-------------
		 * Fill TV
		 --------------*/
		
		public void FillTv()
		{
		}
		/*------------------
		 * Fill TV Menu
		 ------------------*/
		public void FillTvMenu()
		{
		}		
		/*-------------------
		 * Fill LV Menu
		 ------------------*/
		public void  FillLvMenu()
		{
			// Builds a menu without images. FillList later replaces it through AddContextMenuLv.
			cmLv.Items.Clear();

			cmLv.Items.Add("Properties", null,  new System.EventHandler(this.EditOperation_Click));			
			cmLv.Items.Add("-");			
			cmLv.Items.Add("Diagram View", null, new System.EventHandler(this.DiagramView_Click));
			cmLv.Items.Add("-");			
			cmLv.Items.Add("Refresh", null, new System.EventHandler(this.Refresh_Click));
		}

		/*--------------------
		 * Fill Tool Bar
		 --------------------*/
		public void FillToolBar()
		{
		}	

		/// <summary>
		/// Returns true only when the user clicks OK; Cancel or closing the box returns false.
		/// </summary>
		private bool ExecuteIt(string name)
		{
			DialogResult dr = RadMessageBox.Show(Msg.GetMsg(71, ObjectTypes.Operation.ToString(), name), Application.ProductName, 
				MessageBoxButtons.OKCancel,  RadMessageIcon.Question);

			return dr == DialogResult.OK;
		}

		private void ExecuteTv_Click(object sender, System.EventArgs e)
		{
			if(tv.SelectedNode.Text.Length == 0 || od == null)
			{
				return;
			}

			try
			{
				if(ExecuteIt(tv.SelectedNode.Text))
				{
					IOperations o = (IOperations)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());


					// Stamps the current thread principal's name as ModUser on the cached object
					// before the facade executes it.
					od.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
					o.Execute(od);
				}
			}
			catch(ApplicationException aex)
			{
				RemoteRequest.ProcessError("Execute", aex);				
			}
			
		}

		private void  Execute_Click(System.Object sender, EventArgs e)
		{
			if(lv.SelectedItems.Count == 0)
			{
				return;
			}

			try
			{
				if(ExecuteIt(lv.SelectedItems[0].Text))
				{
					IOperations o = (IOperations)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());

					// Unlike the tree handler, this looks the operation up again by the selected
					// row's text through the shared Operation facade.
					OperationData opData	= (OperationData)Operation.Item(appName, lv.SelectedItems[0].Text);					

					o.Execute(opData);
				}
			}
			catch(ApplicationException aex)
			{
				RemoteRequest.ProcessError("Execute", aex);				
			}
		}

		public void RefreshTv()
		{			
			FillList(appName);
		}

		public void RefreshList()
		{
			FillList(appName);
		}

		private void DiagramView_Click(System.Object sender, EventArgs e)
		{
			if(lv.SelectedItems.Count > 0)
			{
				frmMain.SetDiagramView(ObjectTypes.Operation.ToString(), lv.SelectedItems[0].Text);
			}
		}

		private void ReportView_Click(System.Object sender, EventArgs e)
		{																					
			frmMain.SetReportView();
		}

		private void RunbookTv_Click(System.Object sender, System.EventArgs e)
		{
			ShowRunbook(AppName, ObjectTypes.Operation.ToString(), tv.SelectedNode.Text);
		}

		private void Runbook_Click(System.Object sender, System.EventArgs e)
		{
			if(lv.SelectedItems.Count == 0)
			{
				return;
			}
			ShowRunbook(AppName, ObjectTypes.Operation.ToString(), lv.SelectedItems[0].Text);
		}

		private void Refresh_Click(System.Object sender, System.EventArgs e)
		{				
			FillList(appName);
		}
		
		private void  EditOperation_Click(System.Object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Fetched lazily on first read and then reused by every instance until it is set again.
		/// </summary>
		internal static IFacade Operation
		{
			get
			{
				if(operation == null)
				{
					operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
				}
				return operation;
			}
			set
			{
				operation = value;
			}
		}

		/// <summary>
		/// Asks for confirmation, then sends a new OperationData carrying only Name and AppName as
		/// the key for Delete. The selected row is removed after the call whether or not Delete
		/// raised an error.
		/// </summary>
		private void DeleteOperation(String name)
		{			
			DialogResult dr;		       
			
			dr = RadMessageBox.Show(Msg.GetMsg(11, ObjectTypes.Operation.ToString(), name), Application.ProductName, 
				MessageBoxButtons.OKCancel,  RadMessageIcon.Question);
				
			if(dr == DialogResult.OK)
			{
					OperationData r = new OperationData();
										
					r.Name = name;
					r.AppName = appName;

					try
					{
						Operation.Delete(r);
					}
					catch(Exception e)
					{
						RemoteRequest.ProcessError(r.Name, e);
					}
					lv.Items.Remove(lv.SelectedItem);
			}
		}

		/// <summary>
		/// Deletes only when both a tree node with text and a list row are selected, and it uses
		/// the list row's name.
		/// </summary>
		public void DeleteTvNode()
		{
			if(tv.SelectedNode.Text.Length > 0 && lv.SelectedItems.Count > 0)
			{
				DeleteOperation(lv.SelectedItems[0].Text);				
			}
		}
		
		public void DeleteListNode()
		{
		}

		private void Delete_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if(lv.SelectedItems.Count == 0)
				{
					return;
				}
				// Rows with empty text are skipped, so no delete prompt appears for them.
				if(lv.SelectedItems.Count > 0 && lv.SelectedItems[0].Text.Length > 0)
				{
					DeleteOperation(lv.SelectedItems[0].Text);
				}
			}
			catch(ApplicationException aex)
			{
				RemoteRequest.ProcessError("Delete", aex);
			}
		}

		public void AddTvNode()
		{			
		}
		
		public void AddListNode()
		{
		}

		public void CreateReport()
		{
		}

		public int GetHelpContextId()
		{
			return 0;
		}

		/// <summary>
		/// Column widths passed to AddColumnHeader in SetColumnHeaders.
		/// </summary>
		private int GetHdrNameSize
		{
			get{return 150;}
		}

		private int GetHdrDescriptionSize
		{
			get{return 250;}
		}

		private int GetHdrNextRunDateSize
		{
			get{return 150;}
		}

		private int GetHdrNextRunTimeSize
		{
			get{return 90;}
		}

		private int GetHdrTimeDetailSize
		{
			get{return 400;}
		}

		/// <summary>
		/// Enables the Operations button and disables Add while this node is active.
		/// </summary>
		public void UpdateToolBar()
		{
			FrmMain.myFrmMain.rtbnOperations.Enabled = true;
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
		}

		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnOperations.Enabled = true;
		}

        public void ShowForm(bool addNew)
        {
        }

		/// <summary>
		/// Exposes the cached operation, which is null before the first FillList or when the lookup
		/// found nothing.
		/// </summary>
		internal OperationData OperationData
		{
			get{return od;}
		}
	}
}
