/*
 * Runs the Jobs branch of the admin tree and the job list view for one application. InitialNode
 * hangs a tree node tagged with this object under the current selection. JobNode_BeforeExpand or
 * RefreshTv then swaps its children for one JobJobNode-tagged node per job. FillList rebuilds the
 * list's columns, rows and both context menus from the job facade's Items(appName) result. Menu
 * handlers open FrmJob to add or edit a job, and walk the selected rows to execute or delete jobs,
 * reading the shared FrmMain.MsgBox result after each confirmation. The facade reference is a
 * static field that all instances share, fetched on first need from RemoteRequest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.SbAdmin;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class JobNode : BaseNode, INode
    {
        private const string reportName = "JobReport.rpt";
        private const string tempNode = "dummy";
        /// <summary>
        /// Static text used as the tree node caption, as the TVNode name and as the DisplayName
        /// result.
        /// </summary>
        private static string displayName = "Jobs";
        /// <summary>
        /// Static, so one facade reference serves every JobNode instance, whatever its application.
        /// JobFacade fills it lazily, AddItems fills it if null, and DeleteJob overwrites it on
        /// every delete.
        /// </summary>
        internal static IFacade job = null;
        private System.Windows.Forms.TreeNode node;
        private TVNode nodeType;
        private const int JOB_IMAGE_INDEX = 0;

        ///  <summary>
        /// default contructor
        ///  </summary>
        public JobNode(string appName)
        {
            this.appName = appName;
        }

        ///  <summary>
        /// Property to given access to the Job Facade object for communication
        ///  between Administration and the Job Facade
        ///  </summary>
        internal static IFacade JobFacade
        {
            get
            {
                // Fetched once; every later read returns the same object until the setter or
                // DeleteJob replaces it.
                if (job == null)
                    job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());

                return job;
            }
            set
            {
                job = value;
            }
        }

        ///  <summary>
        /// Property to give access to the internal Jobs property
        ///  </summary>
        public SortedList Jobs
        {
            get
            {
                // dirtyList and sortedList act as a cache: only while dirtyList is set does a read
                // go to the facade. So a first read after marking dirty makes one remote call, and
                // later reads return that list, even if it was null.
                if (dirtyList == true)
                {
                    sortedList = JobFacade.Items(appName);
                    dirtyList = false;
                }

                return sortedList;
            }
        }

        ///  <summary>
        /// Property to give access to the JobNode object's displayName
        ///  </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        ///  <summary>
        /// Property to give access to the JobNode object's appName  
        ///  </summary>
        public string AppName
        {
            get
            {
                return this.appName;
            }
            set
            {
                this.appName = value;
            }
        }

        ///  <summary>
        /// New object Event to allow the user to create a new Job
        ///  </summary>
        ///  <param name="sender">The object that triggered the event</param>
        ///  <param name="e">EvendArgs</param>
        void New_Click(Object sender, System.EventArgs e)
        {
            // Passing only this opens the form for a new job, unlike Edit_Click, which also passes
            // a job name.
            FrmJob job = new FrmJob(this);
            job.ShowDialog();
        }

        ///  <summary>
        /// Edit object Event to allow the user to modify the state of an existing Job
        ///  </summary>
        ///  <param name="sender">The object that triggered the event</param>
        ///  <param name="e">EvendArgs</param>
        public void Edit_Click(Object sender, System.EventArgs e)
        {
            // Only the first selected row is edited; with nothing selected the click does nothing.
            if (lv.SelectedItems.Count == 0)
                return;

            // The row text is the job name, because AddItems builds each row from jb.Name.
            FrmJob job = new FrmJob(lv.SelectedItems[0].Text, this);
            job.ShowDialog();
        }

        void Help_Click(Object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(this.frmMain, HelpTypes.Topic, HelpTopics.JOBS.ToString());
        }

        void AddContextMenuTv()
        {
            // Cleared first so that repeated FillList calls do not stack duplicate entries.
            cmTv.Items.Clear();
            cmTv.Items.Add("New Job", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new System.EventHandler(New_Click));
            System.Windows.Forms.ToolStripMenuItem ctmi = new System.Windows.Forms.ToolStripMenuItem();
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));
        }

        void AddContextMenuLv()
        {
            // Cleared first for the same reason as the tree menu; FillLvMenu also writes this
            // menu, and whichever runs last wins.
            cmLv.Items.Clear();
            cmLv.Items.Add("New Job", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new System.EventHandler(New_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Delete Job", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new System.EventHandler(Delete_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new System.EventHandler(Execute_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new System.EventHandler(Edit_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
            cmLv.Items.Add("-");
            // Diagram View is offered only when FrmMain.Enterprise is true.
            if (FrmMain.Enterprise)
                cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], new System.EventHandler(DiagramView_Click));

            // This icon comes from FrmMain.GetImage rather than the toolbar image list the other
            // entries use.
            cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new System.EventHandler(ReportView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new System.EventHandler(Runbook_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));
        }

        private void Runbook_Click(object sender, System.EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;

            // The runbook is shown for the first selected job only.
            ShowRunbook(AppName, ObjectTypes.Job.ToString(), lv.SelectedItems[0].Text);
        }

        ///  <summary>
        /// Method to initialize the node class to the base class
        ///  </summary>
        public void  InitialNode()
        {
            // Adds the Jobs node under whatever tree node is selected, so the caller must select
            // the parent first. The Tag lets tree handlers get back to this object. The
            // placeholder child makes the expand glyph appear until JobNode_BeforeExpand replaces
            // it with real jobs.
            node = new System.Windows.Forms.TreeNode(displayName);
            node.ImageIndex = JOB_IMAGE_INDEX;
            node.SelectedImageIndex = JOB_IMAGE_INDEX;
            nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Jobs);
            node.Tag = this; // First object added to objects found in Jobs directory
            tv.SelectedNode.Nodes.Add(node);
            node.Nodes.Add(FrmMain.GetEmptyNode()); // dummy node, to force the expand option on the tree node
        }

        ///  <summary>
        /// Method to fill the Items list with Jobs
        ///  </summary>
        ///  <param name="appName">An PAL that contain a Jobs list</param>
        public void FillList(string appName)
        {
            try 
	        {
                // appName is set before anything else, because AddItems and the menu handlers all
                // read it.
                this.appName = appName;
                lv.Items.Clear();
                // Columns must exist before AddItems, which fills each row by column name ("Job
                // Name", "Description" and so on).
                SetColumnHeaders();
                Cursor.Current = Cursors.WaitCursor;
                AddItems();
                AddContextMenuTv();
                AddContextMenuLv();
            }
            catch (Exception err)
	        {
                // Errors are only traced; the wait cursor is still reset in finally.
                MyTrace.WriteLineErrorEx(err.ToString(), err);
            }
            finally
	        {
                Cursor.Current = Cursors.Default;
            }
        }

        void AddItems()
        {
            ListViewSetup(lv);
            lv.FullRowSelect = true;
            // Cleared up front so a null job list leaves the status bar blank rather than showing
            // an old count.
            FrmMain.MyFrmMain.sbListCount.Text = "";
            
            if (job == null)
                job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());

            // This reads the facade directly rather than through Jobs, so it overwrites the cached
            // list each time but leaves dirtyList unchanged.
            sortedList = job.Items(appName);
            if (sortedList == null)
                return;
            FrmMain.MyFrmMain.sbListCount.Text = "Job List Items: " + sortedList.Values.Count.ToString();

            try
            {
                lv.SuspendLayout();
                lv.BeginUpdate();

                int j = 0;
                foreach (DictionaryEntry entry in sortedList)
                {
                    JobData jb = (JobData)entry.Value;
                    ListViewDataItem lvItem = new ListViewDataItem(jb.Name);
                    lv.Items.Add(lvItem);
                    lvItem["Job Name"] = jb.Name;
                    lvItem["Description"] = jb.Description;
                    // A next run date at or before ScheduleData.LowDate means no run is scheduled,
                    // so both date and time cells stay blank.
                    if (jb.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
                    {
                        lvItem["Next Run Date"] = "";
                        lvItem["Next Run Time"] = "";
                    }
                    else
                    {
                        lvItem["Next Run Date"] = jb.NextRunDate.ToLongDateString();
                        lvItem["Next Run Time"] = FrmMain.LowestTime(jb.RunBetween, jb.ScheduleStartTime, true);
                    }
                    // Time Detail is filled for every job, using the same helper as Next Run Time
                    // but with false as its last argument.
                    lvItem["Time Detail"] = FrmMain.LowestTime(jb.RunBetween, jb.ScheduleStartTime, false);

                    // Only enabled jobs get image 25; disabled rows keep the default image.
                    if (jb.Enabled)
                        lvItem.ImageIndex = 25;

                    ++j;
                    // The remainder is zero only for multiples of 100. With 250 jobs, the status
                    // bar shows 100, then 200, and then the final line sets it to 250.
                    if (Math.IEEERemainder(j, 100) == 0)    // update user every 100
                        FrmMain.MyFrmMain.sbListCount.Text = "Job List Items: " + j.ToString();
                }
                FrmMain.MyFrmMain.sbListCount.Text = "Job List Items: " + j.ToString();
            }
            catch (Exception lve)
            {
                RadMessageBox.Show(lve.Message.ToString());
            }
            finally
            {
                // Ending the update in finally keeps BeginUpdate and SuspendLayout paired even
                // after an exception, which has already been shown in a message box.
                lv.EndUpdate();
                lv.ResumeLayout();
            }
        }

        /// <summary>
        /// These header names must match the keys AddItems uses on each ListViewDataItem exactly.
        /// </summary>
        void SetColumnHeaders()
        {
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

        public void FillLvMenu()
        {
            // This is a shorter list menu whose Properties entry goes through EditJob_Click.
            // FillList replaces it with AddContextMenuLv's menu.
            cmLv.Items.Clear();
            System.Windows.Forms.ToolStripMenuItem ctmi = new System.Windows.Forms.ToolStripMenuItem();
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new System.EventHandler(EditJob_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Diagram View", null, new System.EventHandler(DiagramView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
        }

        /// <summary>
        /// Method to fill the ToolBar with buttons and other objects
        /// </summary>
        public void FillToolBar()
        {

        }

        void Execute_Click(object sender, System.EventArgs e)
        {
            // The loop reads the result after each MultiSelect call: Cancel or No stops the loop,
            // while Yes or YesAll runs the current job.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            lv.BeginUpdate();
            try
            {
                // The facade is fetched fresh as IJobs for Execute. It is cast back to IFacade
                // below to get the item list.
                IJobs job = (IJobs)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());

                for (int item = 0; item < lv.SelectedItems.Count; ++item)
                {
                    MultiSelect(lv, "Execute", item, ObjectTypes.Job.ToString(), lv.SelectedItems[item].Text, "now");
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.No)
                        break;

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Items are keyed by application name plus job name, so application
                        // "Payroll" and job "Nightly" look up "PayrollNightly".
                        string key = appName + lv.SelectedItems[item].Text;
                        JobData jb = (JobData)((IFacade)job).Items(appName)[key];
                        FrmSelectObjectExecute sj = new FrmSelectObjectExecute(appName, jb, ObjectAction.Add);
                        // ModUser is stamped with the current thread identity before the job is
                        // handed to the facade.
                        jb.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        // Execute runs only if the dialog returns OK; cancelling skips this job,
                        // but the loop goes on to the next selected row.
                        if (sj.ShowDialog() == DialogResult.OK)
                            job.Execute(jb, null);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (ApplicationException ae)
            {
                // Only ApplicationException is caught here; other exceptions propagate after the
                // finally block runs.
                RemoteRequest.ProcessError("Execute", ae);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                lv.EndUpdate();
                // MsgBox is dropped in finally, so it is released whether the loop ended normally,
                // broke early or threw.
                FrmMain.MsgBox = null;
            }
        }

        internal void Reset()
        {
            // Collapsing first and then expanding all descendants redraws the whole Jobs branch.
            this.node.Collapse();
            this.node.ExpandAll();
        }

        ///  <summary>
        /// Method to update PAL list and tv items
        ///  </summary>
        public void RefreshTv()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Uses the Jobs node registered under appName + "Job" in
                // ApplicationNode.AllTopNodes, which is not necessarily this instance's node.
                TreeNode schNode = ((JobNode)ApplicationNode.AllTopNodes[appName + "Job"]).node;
                TreeNode tn = null;
                // Children are cleared before the fetch, so a null job list leaves the branch with
                // no children and no placeholder.
                schNode.Nodes.Clear();

                // This also replaces the cached sortedList, without touching dirtyList.
                sortedList = JobFacade.Items(appName);
                if (sortedList == null)
                    return;

                JobData jobData;
                foreach (DictionaryEntry entry in sortedList)
                {
                    jobData = (JobData)entry.Value;
                    // Each job node gets a JobJobNode tag and its own placeholder child, so it can
                    // be expanded lazily later.
                    tn = new TreeNode(jobData.Name, JOB_IMAGE_INDEX, JOB_IMAGE_INDEX);
                    JobJobNode jobNode = new JobJobNode(appName, jobData);
                    tn.Tag = jobNode;
                    tn.Nodes.Add(FrmMain.GetEmptyNode()); // dummy node, to force the expand option on the tree node
                    schNode.Nodes.Add(tn);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void RefreshList()
        {
            this.FillList(appName); // refresh items in list
        }

        void DiagramView_Click(Object sender, System.EventArgs e)
        {
            // Does nothing when no row is selected; otherwise it uses the first selected job.
            if (lv.SelectedItems.Count > 0)
                frmMain.SetDiagramView(ObjectTypes.Job.ToString(), lv.SelectedItems[0].Text);
        }

        void ReportView_Click(Object sender, System.EventArgs e)
        {
            frmMain.SetReportView();
        }

        void Refresh_Click(Object sender, System.EventArgs e)
        {
            this.FillList(appName);
        }

        void EditJob_Click(object sender, System.EventArgs e)
        {
            // The form opens only when the first selected row has a non-empty name.
            if (lv.SelectedItems[0].Text.Length > 0)
                new FrmJob(lv.SelectedItems[0].Text, this).ShowDialog();
        }
        
        void DeleteJob(string name)
        {
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            // items gathers the rows whose jobs were deleted, for RemoveSelected to act on after
            // the loop.
            items.Clear();
            lv.BeginUpdate();
            try
            {
                for (int item = 0; item < lv.SelectedItems.Count; ++item)
                {
                    // As in Execute_Click, Cancel or No ends the loop, and Yes or YesAll deletes
                    // the current job.
                    MultiSelect(lv, "Delete", item, ObjectTypes.Job.ToString(), lv.SelectedItems[item].Text, "from the list");
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.No)
                        break;

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The delete request carries only the row's first cell as Name, plus the
                        // application name.
                        JobData jd = new JobData();
                        jd.Name = lv.SelectedItems[item][0].ToString();
                        jd.AppName = this.appName;
                        job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
                        job.Delete(jd);
                        items.Add(lv.SelectedItems[item]);
                        Cursor.Current = Cursors.Default;
                    }
                }
                // Runs even when the loop broke early, so rows already deleted are still handled.
                RemoveSelected(lv);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                lv.EndUpdate();
                FrmMain.MsgBox = null;
            }
        }

        public void DeleteTvNode()
        {
            // The tree selection gates the call, but DeleteJob works on the rows selected in the
            // list view.
            if (tv.SelectedNode.Text.Length > 0)
                this.DeleteJob(lv.SelectedItems[0].Text);
        }

        public void DeleteListNode()
        {
            // After DeleteJob, the selected tree node's INode tag refreshes the tree. Any error
            // goes to ProcessError with the job name, or with null if reading the row text failed.
            if (lv.SelectedItems.Count == 0)
                return;

            if (lv.SelectedItems[0].Text.Length > 0)
            {
                string lvText = null;
                try
                {
                    lvText = lv.SelectedItems[0].Text;
                    this.DeleteJob(lvText);
                    ((INode)tv.SelectedNode.Tag).RefreshTv();
                }
                catch (Exception err)
                {
                    RemoteRequest.ProcessError(lvText, err);
                }
            }
        }

        ///  <summary>
        /// ListView and TreeView delete object Event
        ///  </summary>
        ///  <param name="sender">The object that triggered the event</param>
        ///  <param name="e">EvendArgs</param>
        void Delete_Click(object sender, System.EventArgs e)
        {
            // List menu deletion goes through DeleteListNode, so the tree is refreshed afterwards.
            this.DeleteListNode();
        }

        ///  <summary>
        /// Method to add a node to the Tv object
        ///  </summary>
        public void AddTvNode()
        {
            // Not needed - Job add now selecting Job option and tv recalculated
        }

        ///  <summary>
        /// Method to add a node to the ListView object
        ///  </summary>
        public void AddListNode()
        {
            // Not needed - Job add now selecting Job option and tv recalculated
        }

        ///  <summary>
        /// Method to create Job List Report
        ///  </summary>
        public void CreateReport()
        {
            try
            {
                // The report is built from the shared facade and this application's name. It is
                // then wrapped in an InstanceReportSource so the viewer can render it with
                // RefreshReport.
                JobListReport rptDoc = new JobListReport(JobFacade, appName);
                Telerik.Reporting.InstanceReportSource src = new Telerik.Reporting.InstanceReportSource() {ReportDocument = rptDoc};
                reportViewer.ReportSource = src;
                reportViewer.RefreshReport();
            }
            catch (Exception err)
            {
                // Failures show the full exception text, and the cursor is reset in finally.
                RadMessageBox.Show(err.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        internal void JobNode_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Reads through the Jobs cache, so the facade is queried again only when dirtyList is
            // set.
            SortedList jobs = this.Jobs;
            JobData jobData;
            JobJobNode jobNode = null;
            // The placeholder child is cleared first; if the job list is null, the node is left
            // with no children.
            e.Node.Nodes.Clear();
            if (jobs == null)
                return;

            TreeNode tn;
            foreach (DictionaryEntry entry in jobs)
            {
                jobData = (JobData)entry.Value;
                tn = new TreeNode(jobData.Name, JOB_IMAGE_INDEX, JOB_IMAGE_INDEX);
                jobNode = new JobJobNode(appName, jobData);
                tn.Tag = jobNode;
                tn.Nodes.Add(FrmMain.GetEmptyNode()); // dummy node, to force the expand option on the tree node
                e.Node.Nodes.Add(tn);
            }
        }

        public int GetHelpContextId()
        {
            // Returns 0 whatever the state.
            return 0;
        }

        /// <summary>
        /// Fixed widths for the five columns SetColumnHeaders adds, in order: 150, 250, 150, 90 and
        /// 400.
        /// </summary>
        int GetHdrNameSize
        {
            get
            {
                return 150;
            }
        }

        int GetHdrDescriptionSize
        {
            get
            {
                return 250;
            }
        }

        int GetHdrNextRunDateSize
        {
            get
            {
                return 150;
            }
        }

        int GetHdrNextRunTimeSize
        {
            get
            {
                return 90;
            }
        }

        int GetHdrTimeDetailSize
        {
            get
            {
                return 400;
            }
        }

        /// <summary>
        /// Method to adjust the tool bar based on the user functions
        /// </summary>
        public void UpdateToolBar()
        {
            // Enables the jobs toolbar button no matter what is selected; UpdateToolBarLv does the
            // same.
            FrmMain.myFrmMain.rtbnJobs.Enabled = true;
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnJobs.Enabled = true;
        }

        /// <summary>
        /// Method to show the Job form
        /// </summary>
        /// <param name="addNew">Flag to tell whether a new Job is created or the selected Job is edited</param>
        public void ShowForm(bool addNew)
        {
            FrmJob frmDM = null;
            // Editing (addNew false) needs a selected row, because its text supplies the job name.
            // Adding uses the parameterless FrmJob, which, unlike New_Click, is not given this
            // node.
            if (addNew == false)
                frmDM = new FrmJob(lv.SelectedItems[0].Text, this);
            else
                frmDM = new FrmJob();

            frmDM.ShowDialog();
        }
    }
}
