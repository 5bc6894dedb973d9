using System;
using System.Collections;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    using System.Threading;
    using AlneNo.SmartBatch.Data;
    using AlneNo.SmartBatch.Facade;
    using AlneNo.SmartBatch.Reports;
    using AlneNo.SmartBatch.Util;
    using Telerik.Reporting;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    /// <summary>
    ///              /// This is the code for the StepNode Object. It file controls all Actions
    /// for display and control of the Step object in the TreeView on the left panel.
    /// It has full control for doing this.
    /// 
    /// note that this class is derived from BaseNode.
    /// </summary>
    public class StepNode : BaseNode, INode
    {
        // Step Node
        internal static int STEP_IMAGE_INDEX = 23;
        private const string reportName = "StepReport.rpt";
        private const string tempNode = "dummy";
        private TreeNode node;

        private static string displayName = "Steps";

        internal static IFacade stepFacade = null;
        internal static ISteps stepFacadeShort = null;
        private TVNode nodeType;

        /// <summary>
        ///              ///Constructor for the StepNode
        ///
        /// ***PARAMS
        /// string appName,application name.
        /// </summary>
        /// <param name="appName"></param>
        public StepNode(string appName)
        {
            this.appName = appName;
        }

        public SortedList Steps
        {
            // Get the list items for the step objects.
            get
            {
                if (this.dirtyList)
                {
                    // Steps is fetched from the facade only when dirtyList is set, so Add, Update,
                    // Delete and BeforeExpand mark it dirty to force a fresh read on the next
                    // access.
                    this.sortedList = StepNode.StepFacade.Items(this.appName);
                    this.dirtyList = false;
                }

                return this.sortedList;
            }
        }

        internal static IFacade StepFacade
        {
            get
            {
                if (stepFacade == null)
                {
                    // The facade is fetched on first use and then cached for all StepNode
                    // instances; the setter lets it be replaced.
                    stepFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
                }

                return stepFacade;
            }

            set { stepFacade = value; }
        }

        internal static ISteps StepFacadeShort
        {
            get
            {
                if (stepFacadeShort == null)
                {
                    // This caches a separate reference from the same facade address, typed as
                    // ISteps.
                    stepFacadeShort = (ISteps) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
                }

                return stepFacadeShort;
            }

            set { stepFacadeShort = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        public string AppName
        {
            get { return this.appName; }

            set { this.appName = value; }
        }

        /// <summary>
        ///              ///Adds a step.
        /// 
        /// </summary>
        private void New_Click(object sender, System.EventArgs e)
        {
            var frmStep = new FrmStep(this.tv, this.lv, this);
            frmStep.ShowDialog();
        }

        /// <summary>
        ///              ///Edits the selected step.
        /// </summary>
        public void Edit_Click(object sender, System.EventArgs e)
        {
            // Nothing is edited when no row is selected.
            if (this.lv.SelectedItems.Count == 0)
            {
                return;
            }

            var frmStep = new FrmStep(this.lv.SelectedItems[0].Text, this);
            frmStep.ShowDialog();
        }

        /// <summary>
        ///              /// 
        ///Gets help for admin form via the help facade.
        /// 
        /// </summary>
        private void Help_Click(object sender, EventArgs e)
        {
            AdminHelp.MyHelp(this.frmMain, HelpTypes.Topic, HelpTopics.Steps.ToString());
        }

        /// <summary>
        ///              ///Add the menus.
        /// 
        /// </summary>
        private void AddContextMenuTv()
        {
            // The menu is cleared first so repeated fills do not add duplicate entries.
            this.cmTv.Items.Clear();
            //File
            this.cmTv.Items.Add("New Step", FrmMain.MyFrmMain.ilToolBar.Images["Add"], this.New_Click);
            this.cmTv.Items.Add("-");
            //Refresh
            this.cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], this.Refresh_Click);
            this.cmTv.Items.Add("-");
            //Help
            this.cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }

        /// <summary>
        ///              ///Add the menus.
        /// 
        /// </summary>
        private void AddContextMenuLv()
        {
            this.cmLv.Items.Clear();

            //New Step
            this.cmLv.Items.Add("New Step", FrmMain.MyFrmMain.ilToolBar.Images["Add"], this.New_Click);
            this.cmLv.Items.Add("-");

            //Delete Step
            this.cmLv.Items.Add("Delete Step", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], this.Delete_Click);
            this.cmLv.Items.Add("-");

            //Execute Step
            this.cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], this.Execute_Click);
            this.cmLv.Items.Add("-");

            //Props Step
            this.cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], this.Edit_Click);
            this.cmLv.Items.Add("-");

            //Refresh
            this.cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], this.Refresh_Click);
            this.cmLv.Items.Add("-");

            // Diagram View is offered only in the Enterprise edition.
            if (FrmMain.Enterprise)
            {
                //Diagram View
                this.cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], this.DiagramView_Click);
            }

            this.cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), this.ReportView_Click);

            this.cmLv.Items.Add("-");
            //Runbook
            this.cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], this.Runbook_Click);
            this.cmLv.Items.Add("-");
            //Help
            this.cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }

        /// <summary>
        /// //Runbook
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Runbook_Click(object sender, EventArgs e)
        {
            // The runbook opens only for the first selected step.
            if (this.lv.SelectedItems.Count == 0)
            {
                return;
            }

            this.ShowRunbook(this.AppName, ObjectTypes.Step.ToString(), (this.lv.SelectedItems[0]).Text);
        }

        /// <summary>
        ///              ///Sets the initial state of the form.
        /// 
        /// </summary>
        public void InitialNode()
        {
            //Used for the treenode
            this.node = new TreeNode(displayName);
            this.node.ImageIndex = STEP_IMAGE_INDEX;
            this.node.SelectedImageIndex = STEP_IMAGE_INDEX;

            this.nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Steps);
            
            // The tree node carries this object in Tag, so handlers can cast Tag to INode and call
            // RefreshTv on it.
            this.node.Tag = this;

            //Add the nodes generated to the root.
            this.tv.SelectedNode.Nodes.Add(this.node);

            //Subscribe for Expand
            this.node.Nodes.Add(FrmMain.GetEmptyNode());
        }

        /// <summary>
        ///              /// 
        ///Fill the list of step objects.
        ///
        /// </summary>
        public void FillList(string appName)
        {
            try
            {
                this.appName = appName;

                //First clear the list.
                this.lv.Items.Clear();

                //Set the columns
                SetColumnHeaders();

                //Set the wait cursor
                Cursor.Current = Cursors.WaitCursor;

                //Add the items
                this.AddItems();

                //Setup the Menu
                this.AddContextMenuTv();
                this.AddContextMenuLv();
            }
            catch (Exception e)
            {
                MyTrace.WriteLineErrorEx(e.ToString(), e);
            }
            finally
            {
                // The wait cursor is reset here whether filling the list succeeds or fails.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        ///              /// 
        /// Fill the list view items.
        /// 
        /// </summary>
        private void AddItems()
        {
            ListViewSetup(this.lv);
            this.lv.FullRowSelect = true;
            FrmMain.MyFrmMain.sbListCount.Text = "";
            // This uses the short item list and does not clear dirtyList, so the Steps property
            // still fetches the full list when next read.
            this.sortedList = StepFacadeShort.ItemsShort(this.appName);
            if (this.sortedList != null)
            {
                FrmMain.MyFrmMain.sbListCount.Text = "Step List Items: " + this.sortedList.Values.Count;
            }

            // With no list the view stays empty and the status count stays blank.
            if (this.sortedList == null)
            {
                return;
            }

            try
            {
                // Layout and drawing are suspended while rows are added; the finally block resumes
                // them even if adding fails.
                this.lv.SuspendLayout();
                this.lv.BeginUpdate();
                var count = 0;
                ListViewDataItem lviTemp;

                StepData stepData;

                // Populate the ListViewItem
                foreach (DictionaryEntry entry in this.sortedList)
                {
                    stepData = (StepData) entry.Value;
                    lviTemp = new ListViewDataItem(stepData.Name);

                    //Add the data (value) .
                    this.lv.Items.Add(lviTemp);

                    //Add the column values.
                    lviTemp["Step Name"] = stepData.Name;
                    lviTemp["Description"] = stepData.Description;

                    // If a default date is set, do not get next run.
                    if (stepData.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
                    {
                        lviTemp["Next Run Date"] = "";
                        lviTemp["Next Run Time"] = "";
                    }
                    else
                    {
                        lviTemp["Next Run Date"] = stepData.NextRunDate.ToLongDateString();
                        lviTemp["Next Run Time"] =
                            FrmMain.LowestTime(stepData.RunBetween, stepData.ScheduleStartTime, true);
                    }

                    if (stepData.Enabled)
                    {
                        // Only enabled steps get this image; disabled steps keep the default one.
                        lviTemp.ImageIndex = 25;
                    }

                    // Show the time details.
                    lviTemp["Time Detail"] =
                        FrmMain.LowestTime(stepData.RunBetween, stepData.ScheduleStartTime, false);
                    count++;

                    //Update the status count every 100 items.
                    if (Math.IEEERemainder(count, 100) == 0)
                    {
                        FrmMain.MyFrmMain.sbListCount.Text = "Step List Items: " + count;
                    }
                }

                FrmMain.MyFrmMain.sbListCount.Text = "Step List Items: " + count;
            }
            catch (Exception e)
            {
                RadMessageBox.Show(e.Message.ToString());
            }
            finally
            {
                this.lv.EndUpdate();
                this.lv.ResumeLayout();
            }
        }

        private void SetColumnHeaders()
        {
            ListViewSetup(this.lv);
            this.lv.Columns.Clear();

            AddColumnHeader(this.lv, "Step Name", GetHdrNameSize);
            AddColumnHeader(this.lv, "Description", GetHdrDescriptionSize);
            AddColumnHeader(this.lv, "Next Run Date", GetHdrNextRunDateSize);
            AddColumnHeader(this.lv, "Next Run Time", GetHdrNextRunTimeSize);
            AddColumnHeader(this.lv, "Time Detail", GetHdrTimeDetailSize);
        }

        /// <summary>
        ///              /// 
        ///This is the TreeView node.
        ///
        /// </summary>
        public void FillTv()
        {
        }

        /// <summary>
        ///              /// 
        ///Set the ContextMenu.
        ///
        /// </summary>
        public void FillTvMenu()
        {
        }

        /// <summary>
        ///              /// 
        ///Set the ContextMenu.
        ///
        /// </summary>
        public void FillLvMenu()
        {
            this.cmLv.Items.Clear();

            //Create Item
            ToolStripMenuItem tmi = new ToolStripMenuItem();

            this.cmLv.Items.Add("Properties", null, this.EditStep_Click);
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Diagram View", null, this.DiagramView_Click);
            this.cmLv.Items.Add("-");
            this.cmLv.Items.Add("Refresh", null, this.Refresh_Click);
        }

        /// <summary>
        ///              /// 
        ///Set the toolbar.
        ///
        /// </summary>
        public void FillToolBar()
        {
        }

        /// <summary>
        ///              ///
        /// Execute the object on ad-hoc basis.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Execute_Click(object sender, System.EventArgs e)
        {
            // The result starts as Yes so the checks in the first pass have a value to test;
            // MultiSelect can change it to No, Cancel or YesAll per item.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            try
            {
                this.lv.BeginUpdate();

                //Selected items is a zero based collection.
                for (int i = 0; i < this.lv.SelectedItems.Count; i++)
                {
                    this.MultiSelect(this.lv, "Execute", i, ObjectTypes.Step.ToString(), this.lv.SelectedItems[i].Text, "now");

                    // Check if Cancel pressed.
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        break;
                    }

                    //Was not canceled continue. Was yes or yesall.
                    if ((FrmMain.MsgBox.Result == MsgBoxButtons.Yes) || (FrmMain.MsgBox.Result == MsgBoxButtons.YesAll))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The facade is fetched again here rather than taken from StepFacadeShort.
                        var facade = (ISteps) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());

                        //Populate the StepData Object.
                        var stepData =
                            (StepData) ((IFacade) facade).Items(this.appName)[this.appName + this.lv.SelectedItems[i].Text];

                        //contains the logon-id; needed in case sent as a task by
                        //the Windows service.
                        stepData.ModUser = Thread.CurrentPrincipal.Identity.Name;

                        var frm = new FrmSelectObjectExecute(this.appName, stepData, ObjectAction.Execute);

                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Only a dialog closed with OK sends the step for execution; any other
                            // result skips this step and moves on to the next selected one.
                            facade.Execute(stepData, null);
                        }

                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch (ApplicationException exception)
            {
                RemoteRequest.ProcessError("Execute", exception);
            }
            finally
            {
                // MsgBox is cleared once the batch ends, whether it completed, was cancelled or
                // failed.
                FrmMain.MsgBox = null;

                Cursor.Current = Cursors.Default;
                this.lv.EndUpdate();
            }
        }

        /// <summary>
        ///              /// 
        /// Refresh the tv node.
        /// </summary>
        public void RefreshTv()
        {
            // get a reference to the category node
            TreeNode catNode = this.node;
            TreeNode tn = null;
            // remove the child nodes
            catNode.Nodes.Clear();

            //Dont Cache, get a fresh list.
            this.sortedList = StepFacade.Items(this.appName);
            if (this.sortedList == null)
            {
                return;
            }

            StepData stepData = null;

            // Step through the list items and re-create the child nodes
            foreach (DictionaryEntry de in this.sortedList)
            {
                // Populate the ListViewItem
                stepData = (StepData) de.Value;
                tn = new TreeNode(stepData.Name, STEP_IMAGE_INDEX, STEP_IMAGE_INDEX);
                var o = new StepStepNode(this.appName, stepData, this.il, tn);
                tn.Tag = o;
                // The placeholder child makes the node expandable, so BeforeExpand runs and builds
                // the real children when the user opens it.
                tn.Nodes.Add(FrmMain.GetEmptyNode());
                catNode.Nodes.Add(tn);
            }
        }

        public void RefreshList()
        {
            this.FillList(this.appName);
        }

        /// <summary>
        ///              /// 
        /// Refresh the list.
        /// </summary>
        private void Refresh_Click(object sender, System.EventArgs e)
        {
            this.FillList(this.appName);
        }

        /// <summary>
        ///              /// 
        /// Sets the view to Diagram View.
        /// </summary>
        private void DiagramView_Click(object sender, System.EventArgs e)
        {
            // Only the first selected step is shown in the diagram.
            if (this.lv.SelectedItems.Count > 0)
            {
                this.frmMain.SetDiagramView(ObjectTypes.Step.ToString(), this.lv.SelectedItems[0].Text);
            }
        }

        /// <summary>
        ///              /// 
        /// Sets the view to report view.
        /// </summary>
        private void ReportView_Click(object sender, System.EventArgs e)
        {
            this.frmMain.SetReportView();
        }

        /// <summary>
        ///              /// 
        /// Add new StepData object.
        /// 
        /// </summary>
        /// <param name="stepData"></param>
        public void Add(StepData stepData)
        {
            StepFacade.Add(stepData);
            this.dirtyList = true;
        }

        /// <summary>
        ///              /// 
        /// Update the step object.
        /// 
        /// </summary>
        /// <param name="stepData"></param>
        public void Update(StepData stepData)
        {
            StepFacade.Update(stepData);
            this.dirtyList = true;
        }

        /// <summary>
        ///              /// 
        ///Delete the StepData with the requested name.
        ///
        /// </summary>
        ///<param name="stepData"></param>
        public void Delete(StepData stepData)
        {
        }

        /// <summary>
        ///              ///
        /// Edit properties event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditStep_Click(object sender, System.EventArgs e)
        {
            var selField = this.lv.SelectedItems[0].Text;

            if (selField.Length == 0)
            {
                return;
            }
        }

        /// <summary>
        ///              /// 
        /// Delete a step.
        /// 
        /// </summary>
        private void DeleteStep(string name)
        {
            try
            {
                this.lv.BeginUpdate();
                FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

                // items collects the list entries that were actually deleted, so RemoveSelected
                // removes only those from the view.
                this.items.Clear();

                //Selected items is a zero based collection.
                for (int i = 0; i < this.lv.SelectedItems.Count; i++)
                {
                    this.MultiSelect(this.lv, "Delete", i, ObjectTypes.Step.ToString(), this.lv.SelectedItems[i].Text, "from the list");

                    // Check if Cancel pressed.
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        break;
                    }

                    //Was not canceled continue. Was yes or yesall.
                    if ((FrmMain.MsgBox.Result == MsgBoxButtons.Yes) || (FrmMain.MsgBox.Result == MsgBoxButtons.YesAll))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        var stepData = new StepData();
                        // The step name is taken from the first column of the selected row.
                        stepData.Name = ((this.lv.SelectedItems[i][0]).ToString());
                        stepData.AppName = this.appName;
                        StepFacade.Delete(stepData);
                        // The cached step list no longer matches the server, so the next read of
                        // Steps fetches it again.
                        this.dirtyList = true;

                        this.items.Add(this.lv.SelectedItems[i]);
                        Cursor.Current = Cursors.Default;
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                this.RemoveSelected(this.lv);
            }
            catch (Exception exception)
            {
                RemoteRequest.ProcessError(name, exception);
            }
            finally
            {
                FrmMain.MsgBox = null;
                this.lv.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// delete a step tvnode
        /// </summary>
        public void DeleteTvNode()
        {
        }

        /// <summary>
        ///              /// 
        /// delete
        /// </summary>
        public void DeleteListNode()
        {
            if (this.lv.SelectedItems.Count == 0)
            {
                return;
            }

            if ((this.lv.SelectedItems[0].Text).Length > 0)
            {
                // The tree is rebuilt after the delete so its child nodes match the remaining
                // steps.
                this.DeleteStep(this.lv.SelectedItems[0].Text);
                ((INode) this.tv.SelectedNode.Tag).RefreshTv();
            }
        }

        /// <summary>
        ///              /// 
        /// delete step event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DeleteListNode();
            }
            catch (ApplicationException exception)
            {
                RemoteRequest.ProcessError("Delete", exception);
            }
        }

        /// <summary>
        ///              /// 
        /// Add the step tv.
        /// </summary>
        public void AddTvNode()
        {
        }

        /// <summary>
        ///              /// 
        /// add step lv.
        /// </summary>
        public void AddListNode()
        {
        }

        /// <summary>
        ///              /// 
        /// Creates the step list report in the report viewer.
        ///
        /// </summary>
        public void CreateReport()
        {
            try
            {
                var reportDoc = new StepListReport(StepFacade, this.appName);
                var source = new InstanceReportSource
                {
                    ReportDocument = reportDoc
                };

                this.reportViewer.ReportSource = source;
                this.reportViewer.RefreshReport();
            }
            catch (System.Exception exception)
            {
                RadMessageBox.Show(exception.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        ///              /// 
        /// Event that fires before the tv expands.
        /// Used to dynamically build the folders.
        /// </summary>
        internal void StepNode_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Make sure to get a new list.
            this.dirtyList = true;
            // dirtyList was just set, so this read always goes back to the facade.
            SortedList steps = this.Steps;
            StepData stepData;
            StepStepNode stepNode = null;

            // Erase the dummy node when at the last level.
            e.Node.Nodes.Clear();
            if (steps == null)
                return;

            foreach (DictionaryEntry de in steps)
            {
                stepData = (StepData) de.Value;
                TreeNode tn = new TreeNode(stepData.Name, STEP_IMAGE_INDEX, STEP_IMAGE_INDEX);
                stepNode = new StepStepNode(this.appName, stepData, this.il, tn);
                tn.Tag = stepNode;
                // Each step node gets a placeholder child so it can be expanded later.
                tn.Nodes.Add(FrmMain.GetEmptyNode());
                e.Node.Nodes.Add(tn);
            }
        }

        public int GetHelpContextId()
        {
            return 0;
        }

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
            FrmMain.myFrmMain.rtbnSteps.Enabled = true;
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnSteps.Enabled = true;
        }

        public void ShowForm(bool addNew)
        {
            FrmStep fStep = null;

            if (!addNew)
            {
                // Editing needs a selected row; addNew false reads the first selected item.
                fStep = new FrmStep(this.lv.SelectedItems[0].Text, this);
            }
            else
            {
                fStep = new FrmStep();
            }

            fStep.ShowDialog();
        }
    }
}
