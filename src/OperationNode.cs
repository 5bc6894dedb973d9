using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Util;
using Telerik.Reporting;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Encapsulates an operation within the Admin system.
    /// The operation captures the definition of what is normally
    /// a command line to be executed for each given system environment.
    /// Each operation has a name, description, the actually
    /// command line to execute the operation, and preferred environment
    /// where the command line should be executed.  Each operation
    /// has run process group of operation, operation profile, or
    /// DataTransform grouping of operations which ALSO have target
    /// environments.  The OperationNode, OperationGroupNode, 
    /// and OperationProfileNode has little overhead within Smart Batch
    /// since each run reference these nodes.
    /// </summary>
    public class OperationNode : BaseNode, INode
    {
        #region Members
        /// <summary>
        /// Reference the main tree node within PlanView
        /// </summary>
        private TreeNode  node;
        
        private TVNode nodeType;
        
        private const string reportName = "OperationReport.rpt";
        internal static int OPERATION_IMAGE_INDEX = 12;

        /// <summary>
        /// Temporary node added to main tree to support
        /// expand/collapse [+/-] boxes
        /// </summary>
        private const string tempNode = "dummy";
        static string displayName = "Operations";
        #endregion

        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public OperationNode(string appName)
        {
            this.appName = appName;
        }

        #endregion

        #region Implementation
        /// <summary>
        /// Collection of operations
        /// </summary>
        public SortedList Operations
        {
            get
            {
                return sortedList;
            }
        }

        /// <summary>
        /// Name used when displayed in user interface
        /// </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }
        
        /// <summary>
        /// Add New Click command occurs when the user right-clicks
        /// the work tree.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void New_Click(object sender, EventArgs e)
        {
            FrmOperation frmOperation = new FrmOperation(tv, lv, this);
            frmOperation.ShowDialog();
        }

        /// <summary>
        /// Current selected Application Name
        /// </summary>
        public string AppName
        {
            set
            {
                appName = value;
            }
            get
            {
                return appName;
            }
        }

        /// <summary>
        /// Help_Click begins the windows help application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Operations.ToString());
        }

        /// <summary>
        /// Add right-click menu for tree-view
        /// </summary>
		private void AddContextMenuTv()
        {
			cmTv.Items.Clear();
			cmTv.Items.Add("New Operation",FrmMain.	MyFrmMain.ilToolBar.Images["Add"],new EventHandler(New_Click));
			var labelMenu = new ToolStripMenuItem();
			cmTv.Items.Add("-");
			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Help",FrmMain.MyFrmMain.ilToolBar.Images["Help"],new EventHandler(Help_Click));
        }

        /// <summary>
        /// Add right-click menu for list-view
        /// </summary>
        private void AddContextMenuLv()
        {
            cmLv.Items.Clear();
            cmLv.Items.Add("New Operation",FrmMain.MyFrmMain.ilToolBar.Images["Add"],new EventHandler(New_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Delete Operation", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(Delete_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new EventHandler(Execute_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(Edit_Click));
            cmLv.Items.Add("-");
            
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
            cmLv.Items.Add("-");
            //Diagram view is only offered in the enterprise edition.
            if (FrmMain.Enterprise)
            {
                cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], new EventHandler(DiagramView_Click));
            }
            
            cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
            cmLv.Items.Add("-"); 
            cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(Runbook_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
        }

        /// <summary>
        /// Creates a default tree node with default 
        /// properties for rendering the tree node.
        /// </summary>
        public void InitialNode()
        {
            node = new TreeNode(displayName);
            node.ImageIndex = OPERATION_IMAGE_INDEX;
            node.SelectedImageIndex = OPERATION_IMAGE_INDEX;
            
            nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Operations);
            // The tag holds this instance so that tree events can reach the node's handlers.
            node.Tag = this;
            // The node is added under whatever tree node is selected at the time, so the caller
            // must select the parent first.
            tv.SelectedNode.Nodes.Add(node);
        }

        /// <summary>
        /// Edit Click command occurs when the user right-clicks
        /// the work tree.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Edit_Click(object sender, EventArgs e)
        {
            // The scroll position is saved before the dialog opens so that the later refresh can
            // return to it.
            BaseNode.SaveScrollPosition(lv);
            BaseNode.lvSelected--;

            if(lv.SelectedItems.Count == 0)
            {
                return;
            }

            FrmOperation frmOperation = new FrmOperation(tv, lv, lv.SelectedItems[0].Text, this);
            frmOperation.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Fills tree list with all necessary columns
        /// that will show when user right-clicks on 
        /// the tree.  The listview is also filled with
        /// all operation for user to drill-into.
        /// </summary>
        /// <param name="appName"></param>
        public void FillList(string appName)
        {
            try
            {
                // Rows and columns are cleared before the headers are rebuilt, so the column names
                // written in AddItems must match those set in SetColumnHeaders.
                lv.Items.Clear();
                SetColumnHeaders();

                this.appName = appName;

                Cursor.Current = Cursors.WaitCursor;

                AddItems();
                
                // The scroll position is restored after the items are added, because before that
                // there is nothing to scroll to.
                RestoreScrollPosition(lv, true);
                
                // Both context menus are rebuilt on every fill, since Clear runs first each time
                // and items are never added twice.
                AddContextMenuTv();
                AddContextMenuLv();
            }
            catch (System.Exception ex)
            {
                MyTrace.WriteLineErrorEx(ex.ToString(),ex);
            }
            finally
            {
                // The wait cursor is reset even when the fill fails; errors are only traced and
                // are not shown to the user.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Operation facade used to send and receive messages to and from server
        /// </summary>
        static internal IFacade Operation
        {
            set
            {
                operation = value;
            }
            get
            {
                // The facade is created lazily on first use and then shared by every instance,
                // because the field is static.
                if(operation == null)
                {
                    operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
                }
                return operation;
            }
        }

        static internal IFacade operation = null;

        /// <summary>
        /// Call to add the initial group of items for listview.
        /// </summary>
        private void AddItems()
        {
            lv.FullRowSelect = true;
            
            // The list is reloaded from the server for the current application on every fill; a
            // null result leaves the list empty and the status count blank.
            sortedList = Operation.Items(appName);
            FrmMain.MyFrmMain.sbListCount.Text = "";
            if(sortedList != null)
            {
                FrmMain.MyFrmMain.sbListCount.Text = "Operation List Items: " + sortedList.Values.Count;
            }
            
            if(sortedList == null)
            {
                return;
            }

            try
            {
                
                // Layout and painting are suspended for the whole fill and always resumed in the
                // finally block, even when a row throws.
                lv.SuspendLayout();
                
                lv.BeginUpdate();
                
                int cnt = 0;

                // Rows are added in the SortedList key order, not in the order the server produced
                // them.
                foreach(DictionaryEntry entry in sortedList)
                {	
                    OperationData c = (OperationData) entry.Value;
                    ListViewDataItem items = new ListViewDataItem(c.Name);
                    lv.Items.Add(items);
                    items["Operation Name"] = c.Name;
                    items["Description"] = c.Description;
                    items["Computer"] = (c.ComputerGroup.ToString()== string.Empty ? "<none>": c.ComputerGroup.ToString());

                    // Operations whose next run date is at or before ScheduleData.LowDate get
                    // blank date and time cells; only later dates are shown as a long date plus
                    // the lowest run time.
                    if(c.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
                    {
                        items["Next Run Date"] = "";
                        items["Next Run Time"] = "";
                    }
                    else
                    {
                        items["Next Run Date"] = c.NextRunDate.ToLongDateString();
                        items["Next Run Time"] = FrmMain.LowestTime(c.RunBetween, c.ScheduleStartTime, true);
                    }
                    // Time detail is filled even when the next run date is blank, using the same
                    // lowest-time call in its detailed form.
                    items["Time Detail"] = FrmMain.LowestTime(c.RunBetween, c.ScheduleStartTime, false);

                    if (c.Enabled)
                    {
                        // Enabled operations get image 25; disabled ones keep the list default
                        // image.
                        items.ImageIndex = 25;
                    }
                    cnt += 1;
                    // The status bar is updated every 100 rows, e.g. at 100, 200 and 300, and once
                    // more after the loop with the final count.
                    if (Math.IEEERemainder(cnt, 100) == 0)
                    {
                        FrmMain.MyFrmMain.sbListCount.Text = "Operation List Items: " + cnt;
                    }
                    
                }
                    FrmMain.MyFrmMain.sbListCount.Text = "Operation List Items: " + cnt;
            }
            catch(Exception err)
            {
                RadMessageBox.Show(err.Message.ToString());
            }
            finally
            {
                lv.EndUpdate();
                lv.ResumeLayout();
            }
            
        }
        /// <summary>
        /// Called to ensure that the column headers are
        /// properly set when a user selects
        /// the admin window.
        /// </summary>
        private void SetColumnHeaders()
        {
            lv.Columns.Clear();
            ListViewSetup(lv);
            AddColumnHeader(lv, "Operation Name", GetHdrNameSize);
            AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
            AddColumnHeader(lv, "Computer", GetHdrComputerNameSize);
            AddColumnHeader(lv, "Next Run Date", GetHdrNextRunDateSize);
            AddColumnHeader(lv, "Next Run Time", GetHdrNextRunTimeSize);
            AddColumnHeader(lv, "Time Detail", GetHdrTimeDetailSize);
        }

        /// <summary>
        /// User right-clicks or moves mouse close to the
        /// main portion of the tree-shown list.
        /// </summary>
        public void FillTv()
        {
        }
        /// <summary>
        /// User right-clicks or moves mouse close to the
        /// main tree-shown list.
        /// </summary>
        public void FillTvMenu()
        {
           
        }

        /// <summary>
        /// Builds the right-click menu for the
        /// right side of the window (the ListView control).
        /// </summary>
        public void FillLvMenu()
        {
            // This menu replaces the full list menu that AddContextMenuLv builds, leaving only
            // properties, diagram and refresh.
            cmLv.Items.Clear();
            ToolStripMenuItem label = new ToolStripMenuItem();
            cmLv.Items.Add("Properties",null,new EventHandler(EditOperation_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Diagram View",null,new EventHandler(DiagramView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", null,new EventHandler(Refresh_Click));
        }
        
        /// <summary>
        /// Fills in custom buttons used to execute, add-new,
        /// edit, and delete the currently selected Operation.
        /// </summary>
        public void FillToolBar()
        {
        }

        /// <summary>
        /// Executes a selected operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Execute_Click(object sender, System.EventArgs e)
        {
            // The shared message box result is seeded with Yes before the loop; MultiSelect
            // updates it per row, and No or Cancel stops the remaining rows from running.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            
            lv.BeginUpdate();
			try
			{
				for (int j = 0; j < lv.SelectedItems.Count; j++)
				{
					MultiSelect(lv, "Execute", j, ObjectTypes.Operation.ToString(), lv.SelectedItems[j].Text, "now");
					if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
						break;
					
					if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
					{
						Cursor.Current = Cursors.WaitCursor;

						// Each confirmed row fetches the facade again and sends its own Execute
						// request, so a selection of ten confirmed rows makes ten server calls.
						IOperations oper = (IOperations) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
						// The key into the returned list is appName followed by the item text with
						// no separator, e.g. appName "Payroll" and item "Nightly" look up
						// "PayrollNightly". This reads the static operation field directly, so it
						// depends on the Operation getter or a delete having already set it.
						OperationData c = (OperationData) operation.Items(appName)[appName+lv.SelectedItems[j].Text];
						
						// The current Windows principal name is stamped on the operation before it
						// is sent for execution.
						c.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
						oper.Execute(c);
						Cursor.Current = Cursors.Default;
					}
				}
			}
			catch(ApplicationException ex)
			{
				RemoteRequest.ProcessError("Execute",ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				lv.EndUpdate();
			
				// The shared message box is cleared after every run, so the next multi-select
				// action starts without a remembered answer.
				FrmMain.MsgBox = null;
			}
        }

        /// <summary>
        /// Refreshes tree-list
        /// </summary>
        public void RefreshTv()
        {
            FillList(appName);
        }
        /// <summary>
        /// Refreshes list view
        /// </summary>
        public void RefreshList()
        {
            FillList(appName);
        }
        /// <summary>
        /// Diagram view shows associations between the
        /// selected process and other processes, environment
        /// variables, components, events, etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramView_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count <= 0)
            {
                return;
            }
            frmMain.SetDiagramView(ObjectTypes.Operation.ToString(), lv.SelectedItems[0].Text);
        }

        private void ReportView_Click(object sender, EventArgs e)
        { 
            frmMain.SetReportView(); 
        }

        private void Runbook_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }
            try
            {
                ShowRunbook(AppName, ObjectTypes.Operation.ToString(), lv.SelectedItems[0].Text);
            }
            catch (Exception er)
            {
                RadMessageBox.Show(er.Message + Environment.NewLine + Environment.NewLine + er.ToString());
            }
        }

        /// <summary>
        /// Click to refresh items within the ListView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refresh_Click(object sender, EventArgs e)
        {
            FillList(appName);
        }

        /// <summary>
        /// Edit operation as selected by user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditOperation_Click(object sender, EventArgs e)
        {			
            // The FrmOperation constructed here is not shown with ShowDialog.
            if(lv.SelectedItems[0].Text.Length > 0)
            {
                new FrmOperation(tv, lv, lv.SelectedItems[0].Text, this);
            }
        }

        /// <summary>
        /// Delete operation as selected by user after
        /// prompting.
        /// </summary>
        /// <param name="name"></param>
        private void DeleteOperation(string name)
        {
            // As in execute, the result starts at Yes so that MultiSelect decides per row; rows
            // confirmed earlier in the loop have already been deleted on the server when a later
            // row answers No or Cancel.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            items.Clear();
            lv.BeginUpdate();

            try
            {
                for (int j = 0; j < lv.SelectedItems.Count; j++)
                {
                    MultiSelect(lv, "Delete", j, ObjectTypes.Operation.ToString(), lv.SelectedItems[j].Text,  "from the list"); 
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
                        break;

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes
                       || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            OperationData c = new OperationData();			
                            c.Name = lv.SelectedItems[j][0].ToString();
                            c.AppName = appName;

                            // This replaces the shared static facade that the Operation property
                            // and execute also use.
                            operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
                            operation.Delete(c);
                            // A row is queued for removal only after its server delete returns; a
                            // failed delete is reported by ProcessError and leaves that row in the
                            // list.
                            items.Add(lv.SelectedItems[j]);
                            Cursor.Current = Cursors.Default;
                        }
                        catch(Exception ex)
                        {
                            RemoteRequest.ProcessError(name, ex); 
                        }
                    }
                }
                // Removal runs after the loop, not inside it, because the loop indexes
                // lv.SelectedItems by position and removing rows mid-loop would shift those
                // positions.
                RemoveSelected(lv);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                lv.EndUpdate();
                FrmMain.MsgBox = null;
            }
            // The status count is recomputed from the rows left in the list rather than from the
            // server list.
            FrmMain.MyFrmMain.sbListCount.Text = "Operation List Items: " + (lv.Items.Count).ToString();
            // The shared selection index is reset because the deleted rows may have included the
            // selected one.
            BaseNode.selectedIndex = -1;
        }

        /// <summary>
        /// Called to delete tree selected item.
        /// </summary>
        public void DeleteTvNode()
        {
            // The check is made on the tree node's text, but the name passed on is taken from the
            // first selected list row.
            if(tv.SelectedNode.Text.Length > 0 && lv.SelectedItems.Count > 0)
            {				
                DeleteOperation(lv.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Called to delete list selected item.
        /// </summary>
        public void DeleteListNode()
        {
            // Nothing is deleted when no row is selected; a row with empty text is skipped as
            // well.
            if(lv.SelectedItems.Count  == 0)
                return;
            if(lv.SelectedItems[0].Text.Length > 0)
            {				
                DeleteOperation(lv.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Delete command occurs when the user right-clicks
        /// the work tree.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteListNode();
            }
            catch(ApplicationException ex)
            {
                RemoteRequest.ProcessError("Delete", ex); 
            }
        }

        public void AddTvNode()
        {
        }

        public void AddListNode()
        {
        }
        #region Reports

        /// <summary>
        /// Called to create a Operation report.
        /// </summary>
        internal void CreateOperationReport()
        {
            try
            {
                // The report is given the static facade field as it stands, so it relies on that
                // field having been set before.
                OperationListReport report = new OperationListReport(operation, appName);
                InstanceReportSource reportSource = new InstanceReportSource();
                reportSource.ReportDocument = report;
                reportViewer.ReportSource = reportSource;
                reportViewer.RefreshReport();
            }
            catch(Exception er)
            {
                RadMessageBox.Show(er.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Generic call to create a report.
        /// </summary>
        public void CreateReport()
        {
            CreateOperationReport();
        }

        #endregion

        public int GetHelpContextId()
        {
            return 0;
        }

        private int GetHdrNameSize
        {
            get
            {
                return 150;
            }
        }

        private int GetHdrComputerNameSize
        {
            get
            {
                return 150;
            }
        }

        /// <summary>
        /// Gets description header size.
        /// </summary>
        private int GetHdrDescriptionSize
        {
            get
            {
                return 250;
            }
        }

        /// <summary>
        /// Gets next run date size.
        /// </summary>
        private int GetHdrNextRunDateSize
        {
            get
            {
                return 150;
            }
        }

        private int GetHdrNextRunTimeSize
        {
            get
            {
                return 90;
            }
        }

        private int GetHdrTimeDetailSize
        {
            get
            {
                return 400;
            }
        }

        public void UpdateToolBar()
        {
            FrmMain.myFrmMain.rtbnOperations.Enabled = true;
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnOperations.Enabled = true;
        }

        public void ShowForm(bool addNew)
        {
            FrmOperation frmOperation = null;
            // When editing, the first selected row is used, so this path needs at least one
            // selected row.
            if (!addNew)
            {
                // The shared selection index is reset before the edit form opens.
                selectedIndex = -1;
                frmOperation = new FrmOperation(tv, lv, lv.SelectedItems[0].Text, this);
            }
            else
            {
                frmOperation = new FrmOperation(tv, lv, this);
            }
            frmOperation.ShowDialog();
        }
    }
}
