/*
 * Loads the jobs, steps and operations that the remote facades return for one application and
 * shows each as a row with its schedule in a Telerik list view. The node also plugs into the admin
 * tree as an INode, though most of those members are empty. FillList is the entry point, reached
 * from the Refresh menu items and from RefreshTv and RefreshList. It resets the list, builds seven
 * columns, and then AddItems fetches the three collections through lazily created static facades
 * and passes each record to PopulateItem. The fetched lists stay in fields behind Jobs, Steps and
 * Operations until the next fill, and listCount links AddItems and PopulateItem for the status bar
 * count.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using System.ServiceProcess;
using AlneNo.SmartBatch.DateSupport;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using AlneNo.SmartBatch;
using AlneNo.SmartBatch.Util;



namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// The list view, context menus, main form reference, appName and the list and column helpers
	/// used below are not declared here, so they come from BaseNode.
	/// </summary>
	public class StatusScheduleNode : BaseNode, INode
	{
		#region Class level variable declarations
		private const string tempNode = "dummy";
		//===============================================================
		//           Class data members for user
		//===============================================================
		private const int JOB_IMAGE_INDEX = 0;
		/// <summary>
		/// Holds the last result of Job.Items for appName. It is null until AddItems runs, and each
		/// refresh replaces it rather than merging into it.
		/// </summary>
		private System.Collections.SortedList	jobList;
		/// <summary>
		/// Holds the last result of Step.Items, replaced on each refresh the same way as jobList.
		/// </summary>
		private System.Collections.SortedList	stepList;
		/// <summary>
		/// Holds the last result of Operation.Items, replaced on each refresh the same way as
		/// jobList.
		/// </summary>
		private System.Collections.SortedList	operationList;
		/// <summary>
		/// Counts the rows added since AddItems last set it to zero. PopulateItem increments it and
		/// uses it to decide when to update the status bar.
		/// </summary>
		private int		listCount;
		private static string displayName = "Scheduled Objects";
		/// <summary>
		/// These back the Job, Step and Operation properties. Because they are static, one fetched
		/// facade is shared by every instance of this node.
		/// </summary>
		internal static IFacade job = null;
		internal static IFacade step = null;
		internal static IFacade operation = null;

		#endregion

		#region Constructor
		public StatusScheduleNode()
		{
		}
		#endregion


		#region Class PublicProperties

		/// <summary>
		/// Returns null before the first fill; after a fill it is the same list whose values
		/// AddItems cast to JobData.
		/// </summary>
		public SortedList Jobs
		{
			get {return jobList;}
		}
		public SortedList Steps
		{
			get {return stepList;}
		}
		public SortedList Operations
		{
			get {return operationList;}
		}

		#endregion
		//=========================================================
		//      Class PublicProperties
		//=========================================================
		#region PublicProperties
		public string DisplayName
		{
			get{return displayName;}
		}
		public string AppName
		{
			// FillList overwrites appName with its argument, so a value set here lasts only until
			// the next fill is called with another name.
			get{return appName;}
			set{appName = value;}
		}
		#endregion 
		//*************************************************************
		//    Class methods - used by frmMain events
		//************************************************************

		#region Private methods
		private void Help_Click(object sender, EventArgs e)
		{
			// Opens this view's help topic with the main form as the owner.
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.HelpStatusSchedule.ToString());
		}

		/// <summary>
		/// FillList calls this on every refresh, so the Clear keeps each refresh from appending
		/// another Refresh and Help pair to the tree menu.
		/// </summary>
		private void AddContextMenuTv()
		{
			cmTv.Items.Clear();
			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));

		}

		/// <summary>
		/// Rebuilds the list menu on every fill, for the same reason as the tree menu, and adds
		/// Report View between Refresh and Help.
		/// </summary>
		private void AddContextMenuLv()
		{
			cmSv.Items.Clear();
			cmSv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
			cmSv.Items.Add("-");
			cmSv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new System.EventHandler(ReportView_Click));
			cmSv.Items.Add("-");
			cmSv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));

			// The same strip object is reassigned on each fill; its items were cleared and
			// re-added above.
			lvScheduled.ContextMenuStrip = cmSv;

		}

		#endregion
		//***************************************************
		//   INode Interface implementation
		//***************************************************
		#region INode implementations
		public void InitialNode()
		{

		}

		/// <summary>
		/// Order matters here: the columns are cleared and rebuilt before AddItems, because
		/// PopulateItem writes each cell by its column name. Any exception, including one from a
		/// facade call, is only traced, and the finally always restores the default cursor.
		/// </summary>
		public void FillList(string appName)
		{
			try
			{
				this.appName = appName;
				ListViewSetup(lvScheduled);
				lvScheduled.Items.Clear();
				lvScheduled.Columns.Clear();
				SetColumnHeaders();
				//------------------------------------------
				//     Add obects (items to the listview
				//------------------------------------------
				Cursor.Current = Cursors.WaitCursor;
				AddItems();
				AddContextMenuTv();
				AddContextMenuLv();
			}
			catch (Exception ex)
			{
				MyTrace.WriteLineErrorEx(ex.ToString(), ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		//====================================================================
		//   Populate the listview item by item
		//====================================================================
		private void PopulateItem(string type, string name, bool enabled, string schedName, bool schedEnabled, DateTime nextRunDate, DateTime startTime)
		{
			// The key is the name followed by the type. For example, name Nightly and type Job
			// give NightlyJob, so a job and a step with the same name get different keys.
			ListViewDataItem item = new ListViewDataItem(name + type);
			lvScheduled.Items.Add(item);
			item["Object Name"] = name;
			item["Object Type"] = type;

			if (enabled)
				item["Object Enabled"] = "Yes";
			else
			{
				if (schedName == "<none>")
					item["Object Enabled"] = "";				//	this only for schedules
				else
					item["Object Enabled"] = "No";
			}
			
			item["Schedule Name"] = schedName;
		
			if (schedEnabled)
				item["Schedule Enabled"] = "Yes";
			else
				item["Schedule Enabled"] = "No";
			
			if (schedName == null || schedName == "<none>" || schedName.Trim().Length == 0)
				item["Schedule Enabled"]  = "";
			else
				item["Next Run Date"] = nextRunDate.ToLongDateString();
			
			item["Next Run Time"] = startTime.ToShortTimeString();

			listCount++;
			// IEEERemainder is 0 only at exact multiples of 100, so the status bar updates at 100,
			// 200 and so on. For example, 150 gives -50 and is skipped; AddItems writes the exact
			// total at the end.
			if (Math.IEEERemainder(listCount, 100) == 0)
			{
				FrmMain.MyFrmMain.sbStatusListCount.Text = "Schedule List Items: " + listCount.ToString();
			}
		}
		/// <summary>
		/// On first read this fetches the jobs facade from RemoteRequest and caches it in the
		/// static job field. The setter replaces the cached facade, and setting null makes the next
		/// read fetch it again.
		/// </summary>
		internal static IFacade Job
		{
			get {
				if (job == null)
				 job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
				return job;
			}
			set { job = value; }
		}
		/// <summary>
		/// Uses the same lazy fetch and static cache as Job, but for the steps facade.
		/// </summary>
		internal static IFacade Step
		{
			get {
				if (step == null)
				 step = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
				return step;
			}
			set { step = value; }
		}
		/// <summary>
		/// Uses the same lazy fetch and static cache as Job, but for the operations facade.
		/// </summary>
		internal static IFacade Operation
		{
			get {
				if (operation == null)
				 operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
				return operation;
			}
			set { operation = value; }
		}

		//====================================================================
		//   fill job, step and operation lists and add items to the listview
		//====================================================================
		private void AddItems()
		{
			// The count and status text are reset before any fetch, so if a facade call fails the
			// bar shows 0 rather than the previous total.
			listCount = 0;
			FrmMain.MyFrmMain.sbStatusListCount.Text = "Schedule List Items: 0";
			//----------------------
			//     do jobs
			//----------------------
			jobList = Job.Items(appName);
			// Layout and painting stay suspended across all three passes and are resumed in the
			// finally.
			lvScheduled.SuspendLayout();
			lvScheduled.BeginUpdate();
			try
			{
				if (jobList != null)
				{
					// Each inner catch covers only its loop. A bad record, such as a value that is
					// not JobData, stops the remaining jobs, but steps and operations are still
					// loaded. The Items calls themselves are outside these catches.
					try
					{
						foreach (DictionaryEntry item in jobList)
						{
							JobData jobData = (JobData) item.Value;
							PopulateItem(ObjectTypes.Job.ToString(), jobData.Name, jobData.Enabled, jobData.SchedName, jobData.ScheduleEnabled, jobData.NextRunDate, jobData.ScheduleStartTime);
						}
					} catch(Exception ex)
					{
						RadMessageBox.Show(ex.Message.ToString());
					}
				}
				//--------------------------------------------------------------------
				//----------------------
				//     do steps
				//----------------------
				stepList = Step.Items(appName);
				// Step rows come after all job rows; the order of the three passes sets the order
				// of rows in the list.
				if (stepList != null)
				{
					try
					{
						foreach (DictionaryEntry item in stepList)
						{
							StepData stepData = (StepData) item.Value;
							PopulateItem(ObjectTypes.Step.ToString(), stepData.Name, stepData.Enabled, stepData.SchedName, stepData.ScheduleEnabled, stepData.NextRunDate, stepData.ScheduleStartTime);
						}
					} catch(Exception ex)
					{
						RadMessageBox.Show(ex.Message.ToString());
					}
				}
				//-----------------------
				//   Do operations
				//-----------------------
				operationList = Operation.Items(appName);
				// Operation rows come last, after jobs and steps.
				if (operationList != null)
				{
					try
					{
						foreach (DictionaryEntry item in operationList)
						{
							OperationData operationData = (OperationData) item.Value;
							PopulateItem(ObjectTypes.Operation.ToString(), operationData.Name, operationData.Enabled, operationData.SchedName, operationData.ScheduleEnabled, operationData.NextRunDate, operationData.ScheduleStartTime);
						}
					} catch(Exception ex)
					{
						RadMessageBox.Show(ex.Message.ToString());
					}
				}

				// The final status text shows the exact row count, which is usually not a multiple
				// of 100.
				lvScheduled.FullRowSelect = true;
				FrmMain.MyFrmMain.sbStatusListCount.Text = "Schedule List Items: " + listCount.ToString();
			}
			finally
			{
				lvScheduled.ResumeLayout();
				// Pairs with SuspendLayout and BeginUpdate above, also when a facade call throws
				// and FillList then only traces the error.
				lvScheduled.EndUpdate();
			}
		}

		/// <summary>
		/// These header texts are also the keys PopulateItem uses, so renaming a header means
		/// renaming the matching item[...] lookup. Schedule Enabled is 5 wider than the enabled
		/// width, so 90 + 5 = 95.
		/// </summary>
		private void SetColumnHeaders()
		{

			// set list header column settings
			AddColumnHeader(lvScheduled, "Object Type", GetHdrTypeSize);
			AddColumnHeader(lvScheduled, "Object Name", GetHdrNameSize);
			AddColumnHeader(lvScheduled, "Object Enabled", GetHdrEnabledSize);
			AddColumnHeader(lvScheduled, "Schedule Name", GetHdrNameSize);
			AddColumnHeader(lvScheduled, "Schedule Enabled", GetHdrEnabledSize + 5);
			AddColumnHeader(lvScheduled, "Next Run Date", GetHdrNextRunDateSize);
			AddColumnHeader(lvScheduled, "Next Run Time", GetHdrNextRunTimeSize);

		}

		//-------------------------
		//  Fill the tree view - with toolbar and list view
		//-------------------------
		public void FillTv()
		{
		}

		//-------------------------
		//    Create treeview context menu items
		//-------------------------
		public void FillTvMenu()
		{
		}

		//-------------------------
		//   Create listview context menu items
		//-------------------------
		public void FillLvMenu()
		{
			// Clears the list menu and re-adds a single Refresh item with no image.
			cmLv.Items.Clear();
			ToolStripMenuItem item;
			item = new ToolStripMenuItem();
			cmLv.Items.Add("Refresh", null, new System.EventHandler(Refresh_Click));
		}

		//------------------------
		//    toolbar creation
		//-----------------------
		public void FillToolBar()
		{
		}

		//-------------------------
		//  Refresh treeview
		//-------------------------
		public void RefreshTv()
		{
			// Both refresh members rebuild the whole list view through FillList.
			FillList(appName);
		}

		//-------------------------
		//   Refresh listview (only)
		//-------------------------
		public void RefreshList()
		{
			FillList(appName);
		}
		private void ReportView_Click(object sender, System.EventArgs e)
		{
			// Passes this node to the main form's SetReportView.
			frmMain.SetReportView(this);

		}
		//-------------------------------
		//     Refresh_Click (self explanatory)
		//------------------------------
		private void Refresh_Click(object sender, System.EventArgs e)
		{
			FillList(appName);
		}


		//---------------------------------------------
		//   public methods  - implemented by parent
		//---------------------------------------------
		//---------------------------------
		//     Delete a treeview node
		//---------------------------------
		public void DeleteTvNode()
		{

		}
		//---------------------------------
		//     Delete a list node
		//---------------------------------
		public void DeleteListNode()
		{
		}
		//------------------------------------
		//    AddTvnode
		//------------------------------------
		public void AddTvNode()
		{

		}
		//------------------------------------
		//    Add List node
		//------------------------------------
		public void AddListNode()
		{

		}

		//------------------------------------
		//    Create a report
		//------------------------------------
		public void CreateReport()
		{
		}

		//------------------------------------
		//    Get help context id
		//------------------------------------
		public int GetHelpContextId()
		{
			// Returns a fixed 0 for every call.
			return 0;
		}
		#endregion


		//---------------------------
		//   Properties that are used for the column header sizes
		//---------------------------
		#region TvProperties

		private int GetHdrNameSize
		{
			// SetColumnHeaders uses this width for both Object Name and Schedule Name.
			get {return 150;}
		}
		
		private int GetHdrTypeSize
		{
			get {return 150;}
		}
		
		private int GetHdrEnabledSize
		{
			get {return 90;}
		}
		
		private int GetHdrNextRunDateSize
		{
			get {return 150;}
		}
		
		private int GetHdrNextRunTimeSize
		{
			get {return 90;}
		}
		

		#endregion


		
		//=================================================================
		//   Update toolbar field status
		//=================================================================
		public void UpdateToolBar()
		{
			// Add and Delete are switched off because this node's add and delete members have
			// empty bodies.
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;


		}
		//=================================================================
		//   Update toolbar field status
		//=================================================================
		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;
		}
		//=================================================================
		public void ShowForm(bool addNew)
		{
			// Does nothing, whatever the value of addNew.
			return;
		}
	}
}
