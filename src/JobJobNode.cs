/*
 * Presents one job in the admin tree and list: the list view gets a single row describing the job,
 * and expanding the tree node adds one child node per job step. Job data comes through a shared
 * remote facade that is fetched lazily and cached in a static field. The tree and list each get
 * their own context menu, whose handlers execute, delete, edit, refresh or open other views for
 * the selected job. Add and Update mark the cached job list dirty so that the Jobs property
 * reloads it on next access.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;


namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Each instance wraps one JobData, held in jd, and works on the tv, lv, cmTv and cmLv controls
	/// it inherits from BaseNode.
	/// </summary>
	public class JobJobNode : BaseNode, INode
	{
		private const string reportName  = "JobReport.rpt";
		private const string tempNode    = "dummy";
		private const int STEP_IMAGE_INDEX = 23;

		static string displayName        = "JObs";

		JobData jd;

		/// <summary>
		/// Shared by every JobJobNode; filled on first use by the JobFacade getter.
		/// </summary>
		internal static IFacade jobFacade = null;

		public JobJobNode(string appName, JobData jd)
		{
			this.appName = appName;
			this.jd = jd;
		}

	    /// <summary>
	    /// Reloads the application's job list from the facade only when dirtyList is set, then
	    /// clears the flag, so repeated reads reuse the same SortedList until Add or Update marks
	    /// it dirty again.
	    /// </summary>
	    public SortedList Jobs
	    {
	      get
	      {
	        if (this.dirtyList)
			{
				sortedList = JobJobNode.JobFacade.Items(this.appName);
				this.dirtyList = false;
			}
	        return sortedList;
	      }
	    }

        /// <summary>
        /// The getter requests the Jobs facade from RemoteRequest only while the cached field is
        /// null.
        /// </summary>
        internal static IFacade JobFacade
        {
            get
            {
                if (null == jobFacade)
                    jobFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
                return jobFacade;
            }

            // Any assigned value is discarded; the setter only clears the cache, so the next get
            // fetches a new facade.
            set
            {
                jobFacade = null;
            }
        }

		public string DisplayName
		{
			get { return displayName; }
		}

		public string AppName
		{
            get { return appName; }
			set { appName = value; }
		}

		#region add/Edit code

		/// <summary>
		/// Opens the job properties dialog on the job this node holds, not on the selected list
		/// row.
		/// </summary>
		public void Edit_Click(Object sender, EventArgs e)
		{
			FrmJob frm = new FrmJob(jd, il);
			frm.ShowDialog();
		}

		private void Help_Click(Object sender, EventArgs e)
		{
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.JOBS.ToString());
		}

		#endregion add/Edit code

		/// <summary>
		/// Rebuilds the tree menu from scratch each time, so repeated fills do not duplicate
		/// entries; icons are looked up by key in the main form's toolbar image list.
		/// </summary>
		private void AddContextMenuTv()
		{
            cmTv.Items.Clear();
			cmTv.Items.Add("Delete Job",FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(DeleteTv_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Execute Job",FrmMain.MyFrmMain.ilToolBar.Images["Execute"],new EventHandler(ExecuteTv_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Properties",FrmMain.MyFrmMain.ilToolBar.Images["Properties"],new EventHandler(EditJobTv_Click));
			cmTv.Items.Add("-");
            cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(RunbookTv_Click));
			cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		private void AddContextMenuLv()
		{
			cmLv.Items.Clear();
			cmLv.Items.Add("Delete Job",FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(Delete_Click));
			cmLv.Items.Add("-");
            cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new EventHandler(Execute_Click));
			cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", null, new EventHandler(Edit_Click));
			cmLv.Items.Add("-");
            cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(RunbookTv_Click));
			cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			cmLv.Items.Add("-");
            // The Diagram View entry is added only in Enterprise mode.
            if (FrmMain.Enterprise)
                cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], new EventHandler(DiagramView_Click));
			cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
			cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));

		}
		
		public void InitialNode()
		{
		}

		/// <summary>
		/// Order matters: rows are cleared before the headers are rebuilt and the single job row is
		/// added, and only then are both menus rebuilt.
		/// </summary>
		public void FillList( string appName )
		{
			try
			{
				this.appName = appName;
				lv.Items.Clear();
				SetColumnHeaders();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				this.AddItems();
				this.AddContextMenuTv();
				this.AddContextMenuLv();
			}
			catch (Exception ee)
			{
				// Errors are logged and swallowed, so a failed fill leaves the list partly built
				// rather than throwing to the caller.
				MyTrace.WriteLineErrorEx(ee.ToString(), ee);
			}
			finally
			{
                // Runs even after an exception, so the wait cursor is always restored.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void AddItems()
		{
            ListViewSetup(lv);
			
			lv.FullRowSelect = true;
			// The job name is the item text, which the list handlers later use as the job's name
			// or lookup key.
			ListViewDataItem lvItem = new ListViewDataItem(jd.Name);
			
			lv.Items.Add(lvItem);
			lvItem["Job Name"] = jd.Name;
			lvItem["Description"] = jd.Description;


			// A NextRunDate at or before ScheduleData.LowDate counts as having no next run, so the
			// date and time columns stay blank.
			if (jd.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
			{
				lvItem["Next Run Date"] = "";
				lvItem["Next Run Time"] = "";
				lvItem["Time Detail"] = "";
			}
			else
			{
				lvItem["Next Run Date"] = jd.NextRunDate.ToLongDateString();
				lvItem["Next Run Time"] = FrmMain.LowestTime(jd.RunBetween, jd.ScheduleStartTime,true);
				lvItem["Time Detail"] = FrmMain.LowestTime(jd.RunBetween, jd.ScheduleStartTime,false);
			}
			lvItem["Time Detail"] = FrmMain.LowestTime(jd.RunBetween, jd.ScheduleStartTime,false);
			
			if (jd.Enabled)
				lvItem.ImageIndex = 25;
            // The list always holds exactly one row, hence the fixed count.
            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: 1";

		}
		
		/// <summary>
		/// Column headers are cleared first, so calling this again does not stack duplicate
		/// columns; the cell keys set in AddItems must match these header names.
		/// </summary>
		private void SetColumnHeaders()
		{
			// add column headers
            ListViewSetup(lv);
            lv.Columns.Clear();
			AddColumnHeader(lv, "Job Name", GetHdrNameSize);
			AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
			AddColumnHeader(lv, "Next Run Date", GetHdrNextRunDateSize);
			AddColumnHeader(lv, "Next Run Time", GetHdrNextRunTimeSize);
			AddColumnHeader(lv, "Time Detail", GetHdrTimeDetailSize);
		}

		public void FillTv()
		{

		}

		public void FillTvMenu()
		{

		}

		/// <summary>
		/// Replaces the list menu with a shorter three-entry menu without icons, discarding
		/// whatever AddContextMenuLv built.
		/// </summary>
		public void FillLvMenu()
		{
		    cmLv.Items.Clear();
			                
			ToolStripMenuItem tsmi = new ToolStripMenuItem();

			cmLv.Items.Add("Properties", null, new EventHandler(EditJob_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Diagram View", null, new EventHandler(DiagramView_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Refresh", null, new EventHandler(Refresh_Click));
		}

		public void FillToolBar()
		{

		}

		/// <summary>
		/// Uses its own facade request rather than the cached JobFacade.
		/// </summary>
		private void ExecuteJob(string name)
		{
			IJobs iJobs = (IJobs) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());

			// Only when no job is held does it look one up by the selected tree node's text.
			if (null == jd)
				jd = (JobData) iJobs.Item(appName, tv.SelectedNode.Text);
			
			FrmSelectObjectExecute frm = new FrmSelectObjectExecute(appName, jd, ObjectAction.Execute);
			// The current thread principal's name is stamped as the modifying user before the
			// confirmation dialog, and the job is executed only if that dialog returns OK.
			jd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
			if (frm.ShowDialog() == DialogResult.OK) 
				iJobs.Execute(jd, null);
		}

		private void ExecuteTv_Click(Object sender, EventArgs e)
		{
			try{ExecuteJob(tv.SelectedNode.Text);} catch(System.ApplicationException ee)  {RemoteRequest.ProcessError("Execute", ee);}
		}

		private void Execute_Click(Object sender, EventArgs e)
		{
			// Nothing happens without a selected row.
			if (0 == lv.SelectedItems.Count) return;
			IJobs iJobs = (IJobs) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());

			// Jobs are keyed by the app name joined to the job name, e.g. appName "Payroll" and
			// row text "Nightly" look up key "PayrollNightly"; a missing key yields null and the
			// next line then throws.
			JobData jd = (JobData) JobFacade.Items(appName)[appName + lv.SelectedItems[0].Text];
			jd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;

			FrmSelectObjectExecute frm = new FrmSelectObjectExecute(appName, jd, ObjectAction.Execute);
			if (frm.ShowDialog() == DialogResult.OK) 
			{
				try {iJobs.Execute(jd, null);} catch(System.ApplicationException ee)  {RemoteRequest.ProcessError("Execute", ee);}
			}
		}

		public void RefreshTv()
		{
			FillList(appName);
			// Searches the selected node, its parent and then its grandparent for a JobNode and
			// asks the first one found to refresh; if none of the three is a JobNode it stops.
			INode n = (INode) tv.SelectedNode.Tag;
			if (! (n is JobNode)) n = (INode) tv.SelectedNode.Parent.Tag;
			if (! (n is JobNode)) n = (INode) tv.SelectedNode.Parent.Parent.Tag;
			if (! (n is JobNode)) return;
			n.RefreshTv();
		}

		/// <summary>
		/// Reloads the job from the facade by name and rebuilds the step children under the
		/// selected tree node; if the job no longer exists, the node is left with no children.
		/// </summary>
		public void RefreshSelf()
		{
			TreeNode parent = tv.SelectedNode;
			TreeNode child = null;
			tv.SelectedNode.Nodes.Clear();
			jd = (JobData) JobFacade.Item(appName, jd.Name);
			if (null == jd) return;
			foreach (DictionaryEntry de in jd.JobSteps)
			{
				JobStepData jsd = (JobStepData) de.Value;			
				child = new TreeNode(jsd.StepName, StepNode.STEP_IMAGE_INDEX, StepNode.STEP_IMAGE_INDEX);
				JobStepNode jsn = new JobStepNode(appName, jsd, il, child);
				child.Tag = jsn;
				// Each step node gets a placeholder child from FrmMain.GetEmptyNode before it is
				// attached under the parent.
				child.Nodes.Add(FrmMain.GetEmptyNode());
				parent.Nodes.Add(child);
			}
		}

		private void RunbookTv_Click(Object sender, EventArgs e)
		{
			ShowRunbook(AppName, ObjectTypes.Job.ToString(),
				tv.SelectedNode.Text);
		}

		private void Runbook_Click(Object sender, EventArgs e)
		{
			if( 0 == lv.SelectedItems.Count ) return;

			ShowRunbook(AppName, ObjectTypes.Job.ToString(),
				lv.SelectedItems[0].Text);
		}

		public void RefreshList()
		{
			FillList(appName);
		}

		private void Refresh_Click(Object sender, EventArgs e)
		{
			FillList(this.appName);
		}

		private void DiagramView_Click(object sender, EventArgs e)
		{
			if( lv.SelectedItems.Count > 0 )
				frmMain.SetDiagramView(ObjectTypes.Job.ToString(), lv.SelectedItems[0].Text);
		}

		private void ReportView_Click(object sender, EventArgs e)
		{
			frmMain.SetReportView();
		}


		public void Add(JobData jobData)
		{
			JobFacade.Add(jobData);
			this.dirtyList = true;
		}

		public void Update(JobData jobData)
		{
			JobFacade.Update(jobData);
			this.dirtyList = true;
		}

		/// <summary>
		/// Asks for confirmation; returns true only when the user clicks OK and the facade delete
		/// completes, and reports a failed delete through ProcessError with false as the result.
		/// </summary>
		private bool DeleteJob(string name)
		{
			if(RadMessageBox.Show(Msg.GetMsg(11, ObjectTypes.Job.ToString(),  name), 
				Application.ProductName, 
				MessageBoxButtons.OKCancel, 
				RadMessageIcon.Question) == DialogResult.OK)
			{
				JobData jobData	= new JobData();
				jobData.Name	= name;
				jobData.AppName = appName;
				try
				{
					JobFacade.Delete(jobData);
                    // A successful delete returns here, before the dirtyList line is reached.
                    return true;
				}
				catch(Exception ee)
				{
					RemoteRequest.ProcessError(jobData.Name, ee);
				}
				this.dirtyList = true;
			}
            return false;
		}

		public void DeleteTv_Click(object sender, EventArgs e)
		{
			// An empty node text skips the delete; after a successful delete the node is removed
			// before the refresh walks the tree.
			if(tv.SelectedNode.Text.Length > 0)
			{
				if (DeleteJob(tv.SelectedNode.Text))
				{
					tv.SelectedNode.Remove();
					this.RefreshTv();
				}
			}
		}

		/// <summary>
		/// Shows the same confirmation prompt as DeleteJob but deletes nothing.
		/// </summary>
		private bool okToDelete(string name)
		{
			if(RadMessageBox.Show(Msg.GetMsg(11, ObjectTypes.Job.ToString(),  name), 
				Application.ProductName, 
				MessageBoxButtons.OKCancel, 
				RadMessageIcon.Question) == DialogResult.OK)
				return true;
			return false;
		}

		private void EditJobTv_Click(object sender, EventArgs e)
		{
			FrmJob frm = new FrmJob(jd, il);
			frm.ShowDialog();
		}

		public void Delete(JobData jobData)
		{
		}

		private void EditJob_Click(object sender, EventArgs e)
		{
			if(lv.SelectedItems.Count == 0) return;
            var txt = lv.SelectedItems[0].Text;
			if(txt.Length == 0) return;
		}

		public void DeleteTvNode()
		{

		}

		public void DeleteListNode()
		{

		}

		private void Delete_Click(object sender, EventArgs e)
		{
			if(lv.SelectedItems.Count == 0) return;

            var item = lv.SelectedItems[0];
            var txt = item.Text;
			if (txt.Length == 0) return;
			if (DeleteJob(txt))
			{
                // The job's own row leaves the list before RefreshTv fills it for another node.
                lv.Items.Remove(item);
				((INode)tv.SelectedNode.Tag).RefreshTv();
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

		/// <summary>
		/// Builds the step children from the job's JobSteps when the node expands; if JobSteps is
		/// null, the existing children are left untouched.
		/// </summary>
		internal void JobJobNode_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			sortedList = jd.JobSteps;
			if (null == sortedList) return;
			e.Node.Nodes.Clear();
			foreach (DictionaryEntry de in sortedList)
			{
				JobStepData jsd = (JobStepData) de.Value;			
				TreeNode child = new TreeNode(jsd.StepName, StepNode.STEP_IMAGE_INDEX, StepNode.STEP_IMAGE_INDEX);
				JobStepNode jsn = new JobStepNode(appName, jsd, il, child);
				child.Tag = jsn;
				child.Nodes.Add(FrmMain.GetEmptyNode());
				e.Node.Nodes.Add(child);
			}
			// The shared sortedList field is borrowed for the loop and left null afterwards.
			sortedList = null;
		}

		public int GetHelpContextId()
		{
			return 0;
		}


		// accessor functions for static data items
		int	GetHdrNameSize{get{return 150;}}
        int GetHdrDescriptionSize { get { return 250; } }
		int	GetHdrNextRunDateSize{get{return 150;}}
		int	GetHdrNextRunTimeSize{get{return 90;}}
		int GetHdrTimeDetailSize { get { return 400; } }

		/// <summary>
		/// Both toolbar updates do the same thing: they enable the Jobs toolbar button.
		/// </summary>
		public void UpdateToolBar()
		{
			FrmMain.myFrmMain.rtbnJobs.Enabled = true;
		}

		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnJobs.Enabled = true;
		}

		public void ShowForm(bool addNew)
		{

		}

		/// <summary>
		/// Exposes the job held by this node, which RefreshSelf and ExecuteJob may replace.
		/// </summary>
		internal JobData JobData
		{
			get {return jd;}

		}
	}
}
