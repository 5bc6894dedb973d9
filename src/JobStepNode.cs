/*
 * Shows one step of a job in the admin UI. JobStepNode lists the step as a single row and builds
 * the tree and list context menus. It runs the step through the Steps facade, detaches it from its
 * job through the Jobs facade, and adds one child tree node per step operation when the node
 * expands. The step record is fetched lazily and cached in sd, which the execute, edit and expand
 * paths share, so FillList or BeforeExpand has to run before the tree's Execute and Properties
 * actions. LvSort is a multi-column IComparer that column clicks drive, NodeData is a lazily
 * created singleton holding shared main-form controls, and NotifyNode deletes all of an
 * application's notifications.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ThemeColorPicker;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Reports;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// jobs nodes class
	/// </summary>
	public class JobStepNode : BaseNode, INode
	{
		/// <summary>
		/// Only stores the arguments; the step record itself is not fetched until AddItems or
		/// JobStepNode_BeforeExpand first needs it.
		/// </summary>
		public JobStepNode(string appName, JobStepData jsd, ImageList il, TreeNode node)
		{
			this.appName = appName;
			this.jsd = jsd;
			this.il = il;
			this.node = node;
		}
		/// <summary>
		/// The tree node this object stands for; Reset collapses and re-expands it.
		/// </summary>
		TreeNode node;
		/// <summary>
		/// Link record giving the job name, step name and sequence number; DeleteJob builds the
		/// job-steps key from these.
		/// </summary>
		JobStepData jsd;
		/// <summary>
		/// Cached step, loaded by name from the Steps facade only while null; once set it is
		/// reused, so later refreshes show the same object.
		/// </summary>
		StepData sd;
		static string displayName = "Jobs";
		private const string reportName = "StepReport.rpt";
		private const string tempNode = "dummy";
		#region Properties
		public string DisplayName
		{ 
			get { return displayName; }
		}
		public string AppName
		{ 
			get { return appName; }
			set { appName = value; }
		}
        #endregion

        #region Events
        #region Context menu events
        public void Edit_Click(object sender, System.EventArgs e)
        {
        }
        void Help_Click(object sender, EventArgs e)
        {
            // The help topic id is the enum's integer value passed as a string.
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, ((int)HelpTopics.Steps).ToString());
        }
        #endregion 

        #region menus and lists

        private void AddContextMenuTv()
        {
            // Cleared first so repeated FillList calls do not stack duplicate items; icons are
            // looked up by key in the main form's toolbar image list.
            this.cmTv.Items.Clear();
            this.cmTv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"],new System.EventHandler(this.ExecuteTv_Click));
            this.cmTv.Items.Add("-");
            this.cmTv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"],(new System.EventHandler(this.EditTv_Click)));
            this.cmTv.Items.Add("-");
            this.cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], (new System.EventHandler(this.RunbookTv_Click)));  
            this.cmTv.Items.Add("-");
            this.cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],(new System.EventHandler(this.Refresh_Click)));
            this.cmTv.Items.Add("-");
            this.cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], (new System.EventHandler(this.Help_Click)));
 		}
		private void ExecuteTv_Click(object sender, System.EventArgs e)
		{
			// Runs the cached sd, so it needs an earlier AddItems or BeforeExpand to have loaded
			// it.
			AlneNo.SmartBatch.Facade.ISteps fsd = (AlneNo.SmartBatch.Facade.ISteps)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
			FrmSelectObjectExecute f = new FrmSelectObjectExecute(appName, sd, ObjectAction.Execute);
			// The current Windows principal's name is stamped on the step before the dialog opens,
			// so it is set even if the user cancels.
			sd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
			if(f.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Only ApplicationException is routed to ProcessError; other exception types
					// leave this handler.
					fsd.Execute(sd, null);
				}
				catch(ApplicationException ex)
				{
					RemoteRequest.ProcessError("Execute", ex);
				}
			}
			return;		
		}
		private void ExecuteLv_Click(object sender, System.EventArgs e)
		{
			if(lv.SelectedItems.Count == 0)return;
			AlneNo.SmartBatch.Facade.ISteps fsd = (AlneNo.SmartBatch.Facade.ISteps)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
			// Unlike the tree action, the step is looked up fresh in the facade's collection,
			// keyed by app name plus row text, e.g. "PAY" and row "STEP1" give "PAYSTEP1"; this
			// local sd hides the cached field, which is left unchanged.
			AlneNo.SmartBatch.Data.StepData sd = (StepData)((IFacade)fsd).Items(appName)[appName + lv.SelectedItems[0].Text];
			FrmSelectObjectExecute f = new FrmSelectObjectExecute(appName, sd, ObjectAction.Execute);
			sd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
			if(f.ShowDialog() == DialogResult.OK)
			{
				try
				{
					fsd.Execute(sd, null);
				}
				catch(ApplicationException ex)
				{
					RemoteRequest.ProcessError("Execute", ex);
				}
			}
			return;		
		}

        /// <summary>
        /// add right clik menu items depending upon platform and profile.
        /// </summary>
        private void AddContextMenuLv()
        {
            this.cmLv.Items.Clear();
            this.cmLv.Items.Add("Delete Step", FrmMain.MyFrmMain.ilToolBar.Images["Delete"],(new System.EventHandler(this.Delete_Click)));
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"],new System.EventHandler(this.ExecuteLv_Click));
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"],(new System.EventHandler(this.Edit_Click)));
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], (new System.EventHandler(this.Runbook_Click)));
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], (new System.EventHandler(this.Refresh_Click)));
            this.cmLv.Items.Add("-");
            // Diagram View is offered only when the Enterprise flag is set; the Report View icon
            // comes from GetImage, not the toolbar image list.
            if (FrmMain.Enterprise)
            {
                this.cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], (new System.EventHandler(this.DiagramView_Click)));
            }
            this.cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), (new System.EventHandler(this.ReportView_Click)));
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], (new System.EventHandler(this.Help_Click)));
        }
		public void InitialNode()
		{
		}
		public void EditTv_Click(object sender, System.EventArgs e)
		{
			// The selected node's text is only checked for emptiness; the form opens for the
			// cached step's name.
			if(tv.SelectedNode.Text.Length == 0)
				return;
			FrmStep f = new FrmStep(sd.Name, this);
			f.ShowDialog();			
		}
		public void FillList(string appName)
		{
			try 
			{ 
				// The passed name replaces the stored one, so later RefreshList and Refresh_Click
				// calls reuse it.
				this.appName = appName;
                lv.Items.Clear();
                // Columns are created before rows because AddItems fills cells by these column
                // names.
                SetColumnHeaders();
				Cursor.Current = Cursors.WaitCursor;
				AddItems();
				AddContextMenuTv();
                AddContextMenuLv();
			}
			catch(Exception ex) 
			{
				// Errors are logged, not rethrown; the finally block restores the cursor in both
				// cases.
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
			// The list holds at most this one row; if the step cannot be loaded, the list stays
			// empty and the status count is not updated.
			if(sd == null)
			{
				sd = (StepData)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString()) .Item(appName, jsd.StepName);
			}
			if(sd == null)
				return;
            ListViewDataItem lvi = new ListViewDataItem(sd.Name.ToString());
            lv.Items.Add(lvi);
            
            lvi["Step Name"] = sd.Name;
			lvi["Description"] = sd.Description;
			// A next-run date at or before ScheduleData.LowDate counts as no scheduled run, so the
			// date and time cells stay blank.
			if(sd.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
			{
                lvi["Next Run Date"] = "";
                lvi["Next Run Time"] = "";
                lvi["Time Detail"] = "";
			}
			else
			{
                lvi["Next Run Date"] = sd.NextRunDate.ToLongDateString();
				// The same call fills the time column with the flag true and the detail column
				// with it false.
				lvi["Next Run Time"] = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, true );
				lvi["Time Detail"] = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, false );
			}
			lvi["Time Detail"] = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, false );
			if(sd.Enabled)
				lvi.ImageIndex = 25;
            // The count is fixed at 1 because AddItems adds exactly one row when it gets this far.
            FrmMain.MyFrmMain.sbListCount.Text = "Job List Items: 1";
			return;
		}
		private void SetColumnHeaders()
		{
            // Header names here must match the keys that AddItems writes into each row.
            ListViewSetup(lv);
            lv.Columns.Clear();
            AddColumnHeader(lv, "Step Name", this.GetHdrNameSize);
            AddColumnHeader(lv, "Description", this.GetHdrDescriptionSize);
            AddColumnHeader(lv, "Next Run Date", this.GetHdrNextRunDateSize);
            AddColumnHeader(lv, "Next Run Time", this.GetHdrNextRunTimeSize);
            AddColumnHeader(lv, "Time Detail", this.GetHdrTimeDetailSize);
        }
		public void FillTv()
		{
		}
		public void FillTvMenu()
		{
		}
		public void FillLvMenu()
		{
            // Clears cmLv and refills it with a shorter, icon-less set, so whichever of this and
            // AddContextMenuLv ran last decides the list menu.
            cmLv.Items.Clear();
            ToolStripItem item;
            item = cmLv.Items.Add("Properties", null, new EventHandler(this.EditJob_Click));
            item = cmLv.Items.Add("-");
            item = cmLv.Items.Add("Diagram View", null, new EventHandler(this.DiagramView_Click));
            item = cmLv.Items.Add("-");
            item = cmLv.Items.Add("Refresh", null, new EventHandler(this.Refresh_Click));
        }
		public void FillToolBar()
		{
		}
		#region Events
        private void RunbookTv_Click(object sender, System.EventArgs e)
        {
            // Uses the selected tree node's text as the step name, whereas Runbook_Click uses the
            // selected row and returns when none is selected.
            ShowRunbook(AppName, ObjectTypes.Step.ToString(), tv.SelectedNode.Text);
        }

        private void Runbook_Click(object sender, System.EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;
            ShowRunbook(AppName, ObjectTypes.Step.ToString(), lv.SelectedItems[0].Text);
        }
        internal void Reset()
        {
            // Collapsing first lets Expand take effect on a node that was already open.
            node.Collapse();
            node.Expand();
        }

        public void RefreshTv()
		{
			// Resets the main form's job node rather than this step's node.
			FrmMain.MyFrmMain.JobNodeValue.Reset();		
		}
		public void RefreshList()
		{
			FillList(appName);
		}
		private void DiagramView_Click(object sender, System.EventArgs e)
		{
			if(lv.SelectedItems.Count > 0)
				frmMain.SetDiagramView(ObjectTypes.Step.ToString(), lv.SelectedItems[0].Text);				
		}
		
		private void ReportView_Click(object sender, System.EventArgs e)
		{
			frmMain.SetReportView();
		}
		private void Refresh_Click(object sender, System.EventArgs e)
		{
			FillList(appName);
		}
		private void EditJob_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Static, so every instance shares it; it is reassigned on each confirmed delete.
		/// </summary>
		internal static IFacade job = null;
		private void DeleteJob(string name)
		{
			// The name parameter appears only in the confirmation text; the key below comes from
			// jsd.
			if(RadMessageBox.Show(Msg.GetMsg(11, ObjectTypes.Step.ToString(), name), Application.ProductName, MessageBoxButtons.OKCancel, Telerik.WinControls.RadMessageIcon.Question) == DialogResult.OK)
			{
                job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
				try
				{
					// The step leaves its job's steps, keyed as FrmJob keys them; the step stays.
					JobData jd = (JobData)job.Item(appName, jsd.JobName);
					// The sequence number is padded to nine digits, e.g. app "PAY", job "NIGHT",
					// sequence 7 give "PAYNIGHT000000007".
					jd.JobSteps.Remove(appName + jsd.JobName + jsd.SeqNbr.ToString("000000000"));
					job.Update(jd);
				}
				catch(Exception ex)
				{
					RemoteRequest.ProcessError(jsd.JobName, ex);
				}
				lv.Items.Remove(lv.SelectedItems[0]);
			}
		}
		public void DeleteTvNode()
		{
			// The node's own row is selected first, as the list may have none selected.
			lv.SelectedItem = lv.Items.FirstOrDefault(item => item.Text == tv.SelectedNode.Text);
			// The delete runs only when the selected tree node has text; DeleteJob then asks for
			// confirmation.
			if(tv.SelectedNode.Text.Length > 0)
				DeleteJob(lv.SelectedItems[0].Text); 
		}
		public void DeleteListNode()
		{
		}
		private void Delete_Click(object sender, System.EventArgs e)
		{
			// A selected row with non-empty text is needed before anything is deleted.
			if(lv.SelectedItems.Count == 0 || lv.SelectedItems[0].Text.Length == 0)
				return;
			DeleteJob(lv.SelectedItems[0].Text); 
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

        internal void JobStepNode_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (sd == null)
            {
                sd = (StepData)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString()).Item(appName, jsd.StepName);
            }
            // The sortedList field serves as a scratch reference for the loop and is set back to
            // null afterwards.
            sortedList = sd.StepOperations;
            // With no operations the node's existing children are left as they are.
            if (sortedList == null) return;
            // Children are cleared and rebuilt from the step's operations on each expand, one node
            // per entry in the collection's order, each tagged with a StepOperationNode.
            e.Node.Nodes.Clear();
            foreach (DictionaryEntry d in sortedList)
            {
                StepOperationData sod = (StepOperationData)d.Value;
                TreeNode n = new TreeNode(sod.OperationName, OperationNode.OPERATION_IMAGE_INDEX, OperationNode.OPERATION_IMAGE_INDEX);
                StepOperationNode son = new StepOperationNode(appName, sod, il);
                n.Tag = son;
                e.Node.Nodes.Add(n);
            }
            sortedList = null;
        }
		#endregion
		#endregion
		#endregion
        #region Size Properties
        public int GetHelpContextId()
        {
            return 0;
        }
        /// <summary>
        /// Fixed widths, passed to AddColumnHeader by SetColumnHeaders.
        /// </summary>
        private int GetHdrNameSize
        {
            get { return 150; }
        }
        private int GetHdrDescriptionSize
        {
            get { return 250; }
        }
        private int GetHdrNextRunDateSize
        {
            get { return 150; }
        }
        private int GetHdrNextRunTimeSize
        {
            get { return 90; }
        }
        private int GetHdrTimeDetailSize
        {
            get { return 400; }
        }
        public void UpdateToolBar()
        {
            // On this node the Add button is disabled and the Steps button enabled.
            FrmMain.myFrmMain.rtbnAdd.Enabled = false;
            FrmMain.myFrmMain.rtbnSteps.Enabled = true;
        }
        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnSteps.Enabled = true;
        }
        public void ShowForm(Boolean addNew)
        {
        }
        internal StepData StepData
        {
            // Null until AddItems or BeforeExpand has loaded the step.
            get { return sd; }
        }
        #endregion 
    }
	/// <summary>
	/// This class is used for sorting and collating the items
	/// </summary>
	public class LvSort : System.Collections.IComparer
	{
		/// <summary>This class contains information on a column that can be sorted.</summary>
		private class SortColumnInfo 
		{ 
			/// <summary> Constant for the value to assign to my sortIndex for unsorted columns </summary>
			public const int maxSortIndex = 9999;

			/// <summary>
			/// Index of the list view sub-item that this column compares.
			/// </summary>
			public int column; 
			public ListViewCompareType type; 
			/// <summary>
			/// The default maxSortIndex means the column takes no part in sorting; lower indexes
			/// have higher priority in Compare.
			/// </summary>
			public int sortIndex = maxSortIndex; 
			public bool ascending = true;

			public SortColumnInfo(int column, ListViewCompareType type, bool asc, int sortIndex)
			{
				this.column = column; 
				this.type = type;
				ascending = asc;
				this.sortIndex = sortIndex;
			}
		};

		/// <summary>
		/// One entry per column; SortColumn creates them from the list view's column count if
		/// SetColumns was not called.
		/// </summary>
		private SortColumnInfo[] columns = null;
		/// <summary>
		/// Keyed by sortIndex, so its values come out in priority order for Compare.
		/// </summary>
		private SortedList sortedColumns = null;
		/// <summary>
		/// When false, Compare treats every pair as equal.
		/// </summary>
		private bool enabled = true;

		#region winapi

		[System.Runtime.InteropServices.DllImport("user32", EntryPoint="SendMessage")] 
		private static extern IntPtr SendMessage(IntPtr Handle, int msg, IntPtr wParam, IntPtr lParam); 
 
		[System.Runtime.InteropServices.DllImport("user32", EntryPoint="SendMessage")] 
		private static extern IntPtr SendMessage2(IntPtr Handle, int msg, IntPtr wParam, HDITEM lParam); 
 
		/// <summary>
		/// Sequential layout keeps the fields in declaration order for marshalling.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private class HDITEM 
		{ 
			public int mask = 0; 
			public int cxy = 0; 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
			public string pszText = ""; 
			public IntPtr hbm = System.IntPtr.Zero; 
			public int cchTextMax = 0; 
			public int fmt = 0; 
			public int lParam = 0; 
			public int iImage = 0; 
			public int iOrder = 0; 
		} 

		#endregion winapi

		public LvSort()
		{
		}
		
		#region public Methods
		public void SetColumns(ListViewCompareType[] compareTypes, bool asc, int sortIndex)
		{
			// Every column gets the same direction and sortIndex, e.g. passing maxSortIndex leaves
			// all columns unsorted.
			columns = new SortColumnInfo[compareTypes.Length];
			for(int i = 0; i < compareTypes.Length; i++)
				columns[i] = new SortColumnInfo(i, compareTypes[i], asc, sortIndex);
		}
		
		public void SortColumn(System.Windows.Forms.ListView listView, int column)
		{
			SortColumn(listView, column, false);
		}
		
		public void SortColumn(System.Windows.Forms.ListView listView, int column, bool addColumn)
		{	
			listView.BeginUpdate();
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if(columns == null)
				{
					// Fallback columns compare as strings, ascending, with sortIndex 0.
					columns = new SortColumnInfo[listView.Columns.Count];
					for(int i = 0; i < listView.Columns.Count; i++)
						columns[i] = new SortColumnInfo(i, ListViewCompareType.String, true, 0);
				}
				// the column doesn't sort
				if(columns[column].type == ListViewCompareType.None)
				{
					// A None column ends the update and returns early; the finally block still
					// restores the cursor.
					listView.EndUpdate();
					return;
				}

				// compute the number of sorted columns so far
				int sortCount = 0;

				for(int i = 0;i<columns.Length; i++)
				{
					if(!addColumn)
					{
						if(i != column)
						{
							// and set the sortIndex so it is unsorted
							columns[i].sortIndex = SortColumnInfo.maxSortIndex;
						}
						else
						{						
							// Without Ctrl the clicked column becomes the only sorted one: it
							// flips direction if it was already sorted, otherwise it starts
							// ascending.
							columns[i].ascending = columns[i].sortIndex == SortColumnInfo.maxSortIndex?true:!columns[i].ascending;
							columns[i].sortIndex = 1;	/* it's the only sorted column now */
						}			
					}
					else
					{
						// if it's the clicked column, reverse the sort
						if(i == column)
						{
							// With Ctrl the clicked column flips direction if already sorted, and
							// sortCount ends up as the highest sortIndex in use.
							columns[i].ascending = columns[i].sortIndex == SortColumnInfo.maxSortIndex ? true : !columns[i].ascending;
						}
						// find the greatest sortIndex
						if(columns[i].sortIndex != SortColumnInfo.maxSortIndex)
						{
							// may as well count the sorted columns
							if(sortCount < columns[i].sortIndex)
								sortCount = columns[i].sortIndex;
						}

					}
				}
		
				// set sortIndex of this column and number of sorted columns, if's unsorted
				if(columns[column].sortIndex == SortColumnInfo.maxSortIndex)
				{
					// An unsorted column joins at the end, e.g. with indexes 1 and 2 in use, a
					// Ctrl-clicked new column gets 3.
					columns[column].sortIndex = sortCount+1;
				}

				// and finally, construct a sorted list of the sorted columns so
				// I have all of them sorted in the proper order
				sortedColumns = new SortedList();
				foreach(SortColumnInfo sortInfo in columns)
				{
					if(sortInfo.sortIndex != SortColumnInfo.maxSortIndex)
						sortedColumns.Add(sortInfo.sortIndex, sortInfo);
				}

				// Assigning the sorter already makes the list view sort, so Sort is called only
				// when this comparer was set before.
				if(listView.ListViewItemSorter != this)
				{
					listView.ListViewItemSorter = this;
				}
				else
				{
					listView.Sort();
				}
				for(int a=0; a<listView.Items.Count;a++)
				{
					// (a+1)&1 is 1 for even indexes, so with a=0 the first row gets the alternate
					// colour and with a=1 the second gets the normal one.
					if(Convert.ToBoolean((a+1)&1)) //odd rows get the alternate color
						listView.Items[a].BackColor = FrmMain.LvBackAltColor;
					else//even rows get the normal color
						listView.Items[a].BackColor = FrmMain.LvBackColor;
				}
				listView.ForeColor = FrmMain.LvForeColor;
				listView.EndUpdate();
				SetIcons(listView);
				return;
			}
			catch(Exception ex)
			{
				// On failure the update is ended and the error logged rather than rethrown.
				listView.EndUpdate();
				MyTrace.WriteLineErrorEx(ex.ToString(), ex);
				return;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		public int ColumnCount
		{
			get 
			{
				if(columns == null)
					return 0;
				return columns.Length;
			}
		}
		
		public void OnListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) 
		{
			try
			{
				// Holding Ctrl while clicking adds the column to the sort instead of replacing it.
				bool addSort = (Control.ModifierKeys & Keys.Control) == Keys.Control;
				SortColumn((System.Windows.Forms.ListView)sender, e.Column, addSort);
			}
			catch(Exception ex)
			{
				RadMessageBox.Show(ex.ToString());
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
		#endregion public Methods

		/// <summary>
		/// Set an icon to show the sorting order.
		/// </summary>
		private void SetIcons(System.Windows.Forms.ListView listView) 
		{ 
		} 

		int System.Collections.IComparer.Compare(object item1, object item2)
		{
			if(enabled == false)
				return 0;
			ListViewItem lvItem1 = item1 as ListViewItem;
			ListViewItem lvItem2 = item2 as ListViewItem;
			if(lvItem1 == null || lvItem2 == null)
				return 0;
			string txt1, txt2;
			int result = 0;
			
			foreach(SortColumnInfo sortInfo in sortedColumns.Values)
			{
				// A descending column swaps the two texts instead of negating the result.
				txt1 = sortInfo.ascending?lvItem1.SubItems[sortInfo.column].Text:lvItem2.SubItems[sortInfo.column].Text;
				txt2 = sortInfo.ascending?lvItem2.SubItems[sortInfo.column].Text:lvItem1.SubItems[sortInfo.column].Text;
				result = CompareItems(txt1, txt2, sortInfo.type); 

				if(result != 0)
				{
					// texts not equal, so result is sufficient to make a 
					// decision on the result
					return result;
				}

				// texts are equal until now, do the decision using the 
				// next sort column
			}

			return 0;
		}

		private int CompareItems(string item1, string item2, ListViewCompareType type)
		{
			// Empty text sorts before any non-empty text whatever the type, e.g. "" against "5"
			// gives -1, so blanks come first ascending and last descending.
			if(item1.Length == 0 && item2.Length == 0)
				return 0;
			if(item1.Length == 0)
				return -1;
			if(item2.Length == 0)
				return 1;
			switch(type)
			{
				case ListViewCompareType.Integer:
					// Text that does not parse as the column type throws here; inside a sort,
					// SortColumn catches and logs it.
					return Convert.ToInt32(item1) - Convert.ToInt32(item2);
				case ListViewCompareType.Float:
					double diff = Convert.ToDouble(item1) - Convert.ToDouble(item2);
					return diff > 0 ? 1 : (diff < 0 ? -1 : 0);
				case ListViewCompareType.Date:
					DateTime d1 = Convert.ToDateTime(item1);
					DateTime d2 = Convert.ToDateTime(item2);
					return DateTime.Compare(d1, d2);
				case ListViewCompareType.String:
					// String columns use culture-sensitive CompareTo, not ordinal comparison.
					return item1.CompareTo(item2);
				default:
					return 0;
			}
		}
	}
	/// <summary>
	/// Holds the main form's shared controls and app name, set through its properties by callers.
	/// </summary>
	public class NodeData
	{
		#region Singelton

		private NodeData()
		{
		}

		private static NodeData nodeData;

		/// <summary>
		/// The private constructor makes this the only way to get an instance; the first call
		/// creates it and later calls return the same object.
		/// </summary>
		public static NodeData GetNodeDataInstance()
		{
			if(nodeData == null)
			{
				nodeData = new NodeData();
			}
			return nodeData;
		}

		#endregion Singelton
		String appName;
		public String AppName
		{
			get { return appName; }
			set { appName = value; }
		}
		FrmMain frmMain;
		public FrmMain FrmMain
		{
			get { return frmMain; } 
			set { frmMain = value; }
		}
		TreeView tv;
		public TreeView Tv
		{
			get { return tv; }
			set { tv = value; }
		}
		RadListView lv;
		public RadListView Lv
		{
			get { return lv; }
			set { lv = value; }
		}
		ImageList il;
		public ImageList Il
		{
			get { return il; }
			set { il = value; }
		}
		RadListView lvProcess;
		public RadListView LvProcess
		{
			get { return lvProcess; }
			set { lvProcess = value; }
		}
		RadListView lvStatus;
		public RadListView LvStatus
		{
			get { return lvStatus; }
			set { lvStatus = value; }
		}
		RadListView lvHistory;
		public RadListView LvHistory
		{
			get { return lvHistory; }
			set { lvHistory = value; }
		}
		RadListView lvScheduled;
		public RadListView LvScheduled
		{
			get { return lvScheduled; }
			set { lvScheduled = value; }
		}
		ContextMenuStrip cmTv;
		public ContextMenuStrip CmTv
		{
			get { return cmTv; }
			set { cmTv = value; }
		}
		ContextMenuStrip cmLv;
		public ContextMenuStrip CmLv
		{
			get { return cmLv; }
			set { cmLv = value; }
		}
		ContextMenuStrip cmSv;
		public ContextMenuStrip CmSv
		{
			get { return cmSv; }
			set { cmSv = value; }
		}
		ToolStrip tbMain;
		public ToolStrip TbMain
		{
			get { return tbMain; }
			set { tbMain = value; }
		}
        Telerik.ReportViewer.WinForms.ReportViewer reportViewer;
        public Telerik.ReportViewer.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewer; }
            set { reportViewer = value; }
        }
    }

	public class NotifyNode : BaseNode
	{
		public NotifyNode(string appName)
		{
			this.appName = appName;
		}
		public void UpdateToolBar()
		{
		}
		public void UpdateToolBarLv()
		{
		}		
		#region Popup actions

		/// <summary>
		/// Static, so every NotifyNode shares the facade; DeleteAll reassigns it on each call.
		/// </summary>
		internal static INotifications notifyFacade;
		public void DeleteAll()
		{
			// The facade is fetched and cast to Notifications each time before deleting all
			// notifications of this node's application.
			notifyFacade = (Notifications)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Notification.ToString());
			notifyFacade.DeleteAll(appName);
		}

		#endregion Popup actions
	}
}
