/*
 * Loads job-history records for the current application from a remote history service and shows
 * them in a Telerik list view as operation, step, job or audit rows, optionally limited to a date.
 * A FillList call records the list type and prepares the view. It then goes through AddItems to
 * AddRows, which fetches a SortedList into historyList, builds the matching column set and hands
 * off to one PopulateList method. That method turns each record into a row, coloured by its event
 * code. Context-menu handlers refresh, switch list type, delete records, show a row's description
 * or open its application log file. The detail and log-file handlers read cells by column index,
 * so they depend on the column order the header methods build.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
    using AlneNo.SmartBatch.Data;
    using AlneNo.SmartBatch.Facade;
    using AlneNo.SmartBatch.Util;
    using Telerik.WinControls.UI;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Primitives;

    /// <summary>
    /// Tree node and list controller for the History view. It uses inherited members such as
    /// appName, tv, lvHistory, cmTv, cmSv, frmMain, reportViewer and the column-width constants
    /// from BaseNode, and the list-type menu items on cntlHistory.
    /// </summary>
    public class HistoryNode : BaseNode, INode
    {
        #region Private Vars
        
        /// <summary>
        /// Hosting control; its filter text box, SQL-like checkbox and list-type menu items are
        /// read to decide how records are fetched, filtered and which column layout ShowDetail
        /// assumes.
        /// </summary>
        internal HistoryControl     cntlHistory;
        private FrmDelHistory       frmDelHistory = null;

        #endregion Private vars

        #region Local vars
        private static bool timeDetailCheckState = false;
        private static string displayName = "History";

        private System.Windows.Forms.ToolStripMenuItem mnuTimeDetail;
        /// <summary>
        /// Cached remoting proxy, static so every HistoryNode shares one; null means the next
        /// HistoryFacade read creates a fresh proxy.
        /// </summary>
        internal static IHistory history = null;
        /// <summary>
        /// Comma-separated event codes sent to the service for operation, step and job lists. Code
        /// 81 is requested here but has no case in EventCodeAndFormat, so such rows show as gray
        /// "Unknown".
        /// </summary>
        internal static string HistoryLogEvents = "1,2,6,12,10,11,20,21,22,80,81,82";
        /// <summary>
        /// Event codes sent for the audit list; they map to Add (90), Delete (91) and Change (92)
        /// in EventCodeAndFormat.
        /// </summary>
        internal static string HistoryAuditEvents = "90,91,92";

        /// <summary>
        /// Display texts for the Event column; several numeric codes share one text, for example
        /// 10, 11 and 12 all give Started.
        /// </summary>
        public struct HistoryEventText { 
            public const string  Started = "Started";
            public const string Completed = "Completed";
            public const string Error = "Error";
            public const string Retry = "Retry";
            public const string OperatorAction = "Operator";
            public const string DependencyIgnored = "Dependency Ignored";
            public const string DepedencyTimeout = "Dependency Timeout";
            public const string AuditAdd = "Add";
            public const string AuditDelete = "Delete";
            public const string AuditChange = "Change";
        }
        /// <summary>
        /// Lazily builds the proxy through Activator.GetObject on the "History" remoting URL and
        /// reuses it until the field is set to null, as DeleteSelected_Click does after each
        /// delete.
        /// </summary>
        internal static IHistory HistoryFacade
        {
            get
            {
                if (history == null)
                {
                    history = (IHistory)Activator.GetObject(typeof(IHistory),
                        Remote.Url("History"));
                }
                return history;
            }
            set
            {
                // Lets callers replace or clear the shared proxy; assigning null makes the next
                // get build a new one.
                history = value;
            }
        }
        #endregion Local vars
        #region Local consts
        const string OperationsReport  = "HistoryOperationReport.rpt";
        const string StepsReport  = "HistoryStepReport.rpt";
        const string JobsReport  = "HistoryJobReport.rpt";
        const string tempNode = "dummy";
        #endregion
        #region publics
        /// <summary>
        /// Tree-view node created by InitialNode; its Tag points back to this object.
        /// </summary>
        private TreeNode node;
        private TVNode nodeType;

        private const int HISTORY_IMAGE_INDEX = 6;

        /// <summary>
        /// Records returned by the last fetch, keyed by the service's SortedList keys. It is only
        /// populated between the fetch in AddRows and the finally block of FillList, which sets it
        /// back to null.
        /// </summary>
        private SortedList historyList;        
        /// <summary>
        /// Sort state is static, so it is shared by all HistoryNode instances through SortColumn
        /// and SortAscend.
        /// </summary>
        private static int sortColumn = 0;
        private static bool sortAscend = true;
        
        /// <summary>
        /// listType drives which fetch and column layout AddRows uses and is reused by Refresh,
        /// delete and CreateReport; AddRows may rewrite History to Operation, while lastListType
        /// keeps the value that FillList was called with.
        /// </summary>
        internal HistoryListType	listType, lastListType;
        /// <summary>
        /// Regular-expression text applied row by row in Match; null or empty lets every row
        /// through.
        /// </summary>
        private string filter;

        /// <summary>
        /// Exposes historyList, which is null outside a fill because FillList clears it in its
        /// finally block.
        /// </summary>
        public SortedList History { get { return historyList; } }
        /// <summary>
        /// Column index of "Application Log File" in the current layout; AddRows resets it to -1,
        /// and it stays -1 for audit lists, which tells ViewLogFile_Click there is no file to open.
        /// </summary>
        private int outputFileColumnNum = -1;
        /// <summary>
        /// Column index of "Computer", set to 2 by the operation, step and job populators, matching
        /// the third header each of them adds.
        /// </summary>
        private int computerColumnNum = -1;

        #endregion
        #region Private vars
        /// <summary>
        /// Record currently being turned into a row; it is a field, so it holds the last record
        /// processed after a populate loop ends.
        /// </summary>
        private AlneNo.SmartBatch.Data.HistoryData hd;
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the application name and hosting control. No list is loaded here; FillList later
        /// overwrites appName with FrmMain.CurrentAppName.
        /// </summary>
        public HistoryNode(string appName, HistoryControl cntlHistory)
        {
            this.appName    = appName;
            this.cntlHistory = cntlHistory;
           
        }
        #endregion

        #region INode methods and properties
        public string DisplayName { get { return displayName; } }
        public string AppName
        {
            get { return appName; }
            set { appName = value; }
        }

        /// <summary>
        /// Creates the "History" tree node with its icon and attaches it under the tree's currently
        /// selected node, so a node must be selected before this is called.
        /// </summary>
        public void InitialNode()
        {
            node = new TreeNode(displayName);
            node.ImageIndex         = HISTORY_IMAGE_INDEX;
            node.SelectedImageIndex = HISTORY_IMAGE_INDEX;
            nodeType = new TVNode(displayName, 14);
            // Storing this object in Tag lets tree-selection code get back to this controller from
            // the node.
            node.Tag = this;
                      
            //Add it to the TreeView
            tv.SelectedNode.Nodes.Add(node);
        }

        /// <summary>
        /// Rebuilds the tree context menu with Refresh and Help only; it is cleared first so
        /// repeated fills do not stack items.
        /// </summary>
        private void AddContextMenuTv()
        {
            cmTv.Items.Clear();
            cmTv.Items.Add(@"Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(this.Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add(@"Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(this.Help_Click));
        }
        /// <summary>
        /// Rebuilds the list context menu from scratch on every fill and attaches it to lvHistory,
        /// so its handlers always belong to this node.
        /// </summary>
        internal void AddContextMenuLv()
        {
            cmSv.Items.Clear();
            cmSv.Items.Clear();
            cmSv.Items.Add(@"List Operations", FrmMain.MyFrmMain.ilToolBar.Images["Operation"], new EventHandler(ListOperations_Click));
            cmSv.Items.Add(@"List Steps", FrmMain.MyFrmMain.ilToolBar.Images["Step"], new EventHandler(ListSteps_Click));
            cmSv.Items.Add(@"List Jobs", FrmMain.MyFrmMain.ilToolBar.Images["Job"], new EventHandler(ListJobs_Click));
            // The audit list entry is offered only in the enterprise edition.
            if (FrmMain.Enterprise)
                cmSv.Items.Add(@"List Audit Info", FrmMain.MyFrmMain.ilToolBar.Images["AuditInfo"], new EventHandler(ListAuditInfo_Click));
            cmSv.Items.Add(@"View Application Log File", FrmMain.MyFrmMain.ilToolBar.Images["ViewAppLog"], new EventHandler(this.ViewLogFile_Click));
            cmSv.Items.Add(@"Show Detail", null, new EventHandler(this.ShowDetail_Click));
            cmSv.Items.Add("-");
            cmSv.Items.Add(@"Delete", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(this.Delete_Click));
            cmSv.Items.Add(@"Delete Selected", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(this.DeleteSelected_Click));
            cmSv.Items.Add("-");
            cmSv.Items.Add(@"Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(this.Refresh_Click));
            cmSv.Items.Add("-");
            cmSv.Items.Add(@"Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(this.ReportView_Click));
            cmSv.Items.Add("-");
            cmSv.Items.Add(@"Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(this.Help_Click));
            this.lvHistory.ContextMenuStrip = cmSv;
             

        }
        /// <summary>
        /// Maps an event code to its display text and sets the row colour as a side effect, for
        /// example code 2 gives brown "Retry" and code 91 gives red "Delete". This overload serves
        /// standard ListViewItem rows and keeps the same mapping as the ListViewDataItem overload
        /// below.
        /// </summary>
        private string EventCodeAndFormat(ListViewItem lvi, int eventCode)
        {
            switch (eventCode)
            {
                case 10:
                   lvi.ForeColor = Color.Green;
                    return HistoryEventText.Started;
                    
                case 20:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.Completed;
                    
                case 1:
                    lvi.ForeColor = Color.Red;
                    return HistoryEventText.Error;

                case 2:
                    lvi.ForeColor = Color.Brown;
                    return HistoryEventText.Retry;

                case 12:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.Started;

                case 22:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.Completed;
                case 11:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.Started;
                case 21:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.Completed;

                case 6:
                    lvi.ForeColor = Color.DarkBlue;
                    return HistoryEventText.OperatorAction;
                    
                case 80:
                    lvi.ForeColor = Color.DarkGoldenrod;
                    return HistoryEventText.DependencyIgnored;

                case 82:
                    lvi.ForeColor = Color.DarkGoldenrod;
                    return HistoryEventText.DepedencyTimeout;

                case 90:
                    lvi.ForeColor = Color.Green;
                    return HistoryEventText.AuditAdd;

                case 92:
                    lvi.ForeColor = Color.Navy;
                    return HistoryEventText.AuditChange;

                case 91:
                    lvi.ForeColor = Color.Red;
                    return HistoryEventText.AuditDelete;

                // Any code without a case, including 81 from HistoryLogEvents, gives gray
                // "Unknown".
                default:
                    lvi.ForeColor = Color.Gray;
                    return "Unknown";
                    
            }
    
        }
        /// <summary>
        /// Same mapping as the ListViewItem overload, applied to Telerik data items; the populate
        /// methods use this one. A change to one mapping has to be repeated in the other.
        /// </summary>
        private string EventCodeAndFormat(ListViewDataItem di, int eventCode)
        {
            switch (eventCode)
            {
                case 10:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.Started;

                case 20:
                   di.ForeColor = Color.Green;
                    return HistoryEventText.Completed;
                    

                case 1:
                    di.ForeColor = Color.Red;
                    return HistoryEventText.Error;
                    

                case 2:
                    di.ForeColor = Color.Brown;
                    return HistoryEventText.Retry;
                    

                case 12:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.Started;
                    
                case 22:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.Completed;
                    
                case 11:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.Started;
                    
                case 21:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.Completed;
                    
                case 6:
                    di.ForeColor = Color.DarkBlue;
                    return HistoryEventText.OperatorAction;
                    

                case 80:
                    di.ForeColor = Color.DarkGoldenrod;
                    return HistoryEventText.DependencyIgnored;
                case 82:
                    di.ForeColor = Color.DarkGoldenrod;
                    return HistoryEventText.DepedencyTimeout;

                case 90:
                    di.ForeColor = Color.Green;
                    return HistoryEventText.AuditAdd;

                case 92:
                    di.ForeColor = Color.Navy;
                    return HistoryEventText.AuditChange;

                case 91:
                    di.ForeColor = Color.Red;
                    return HistoryEventText.AuditDelete;

                default:
                    di.ForeColor = Color.Gray;
                    return "Unknown";
            }

        }
        /// <summary>
        /// Reloads the current list type for the current application and rebuilds the tree menu as
        /// well.
        /// </summary>
        public void FillList()
        {
            FillList(FrmMain.CurrentAppName, true);
        }
        public void FillList(string appName) { }
        /// <summary>
        /// The appName argument is not used; the name always comes from FrmMain.CurrentAppName.
        /// </summary>
        public void FillList(string appName, bool setTvMenu)
        {
            this.appName = FrmMain.CurrentAppName;
            FillList(listType, setTvMenu);
       }
        /// <summary>
        /// Loads all records of the given type with no date limit. The view is configured and
        /// batched between BeginUpdate and EndUpdate. Errors are shown in a message box, and the
        /// finally block always restores the menus and the cursor and releases historyList.
        /// </summary>
        public void FillList(HistoryListType listType, bool setTvMenu)
        {
            this.appName = FrmMain.CurrentAppName;
            this.listType = listType;
            this.lastListType = listType;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                lvHistory.Items.Clear();
                lvHistory.EnableFiltering = true;
                lvHistory.EnableSorting = true;
                // The default Date/Time descending sort is added only when no sort exists, so a
                // sort the user chose survives refreshes.
                if (lvHistory.SortDescriptors.Count == 0)
                {
                    SortDescriptor sd = new SortDescriptor("Date/Time", 
                       ListSortDirection.Descending);
                    lvHistory.SortDescriptors.Add(sd);
                }
                lvHistory.EnableColumnSort = true;
                lvHistory.MultiSelect = true;
                lvHistory.FullRowSelect = false;
                lvHistory.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AutoHide;
                // BeginUpdate here pairs with EndUpdate in the finally block, so the view is
                // unlocked even when fetching throws.
                lvHistory.BeginUpdate();
                
                AddItems(listType);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message,
                            Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                if (setTvMenu)
                    AddContextMenuTv();
                AddContextMenuLv();
                // The fetched list is dropped once the rows exist; the rows themselves carry all
                // data later handlers need.
                historyList = null;
                lvHistory.EndUpdate();
                Cursor.Current  = Cursors.Default;
            }
        }
        /// <summary>
        /// Date-limited variant of FillList; it passes dateSpecifier and dateTime through to
        /// AddRows and also suspends control layout, resuming it in finally.
        /// </summary>
        public void FillList(HistoryListType listType, bool setTvMenu, HistoryDateSpecifier dateSpecifier, DateTime dateTime)
        {
            this.appName = FrmMain.CurrentAppName;
            this.listType = listType;
            this.lastListType = listType;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                lvHistory.Items.Clear();
                lvHistory.EnableFiltering = true;
                lvHistory.EnableSorting = true;
                lvHistory.EnableColumnSort = true;
                if (lvHistory.SortDescriptors.Count == 0)
                {
                    SortDescriptor sd = new SortDescriptor("Date/Time",
                       ListSortDirection.Descending);
                    lvHistory.SortDescriptors.Add(sd);
                }
                lvHistory.MultiSelect = true;
                lvHistory.FullRowSelect = false;
                // This variant keeps the vertical scrollbar always visible, whereas the undated
                // one uses AutoHide.
                lvHistory.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
                ((Control)lvHistory).SuspendLayout();
                lvHistory.BeginUpdate();

                AddItems(listType, dateSpecifier, dateTime);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message,
                            Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            
            finally
            {
                if (setTvMenu)
                    AddContextMenuTv();
                AddContextMenuLv();
                Cursor.Current = Cursors.Default;
                historyList = null;
                ((Control)lvHistory).ResumeLayout();
                lvHistory.EndUpdate();

            }
        }
        /// <summary>
        ///   Matches the name to filter using .Net's regular expression library.
        /// </summary>
        private bool Match(string name)
        {
            //if SQL style is used, always return true
            if (cntlHistory.tsUseSQLLike.MyCheckBox.CheckState == CheckState.Checked)
            {
                return true;
            }
            // With SQL-like mode off and no filter text, every row matches.
            if (filter == null || filter.Length == 0)
                return true;
            //ignore case
            Regex re = new Regex(filter,
                RegexOptions.IgnoreCase	);
            // A filter that is not a valid pattern makes the Regex constructor throw; AddRows
            // catches it and shows the message, leaving the rows added so far.
            return re.Match(name).Success;
        }
        /// <summary>
        /// Adds one row per record whose object name matches the filter, filling the seven
        /// operation columns. It shows the running count in the status bar every 100 rows and the
        /// final count at the end.
        /// </summary>
        private void PopulateListOperation()
        {
            int rowCount = 0;
            ListViewDataItem lastlvi = null;
            foreach (DictionaryEntry de in (SortedList)historyList)
            {
                hd = (AlneNo.SmartBatch.Data.HistoryData)de.Value;


                // The filter is tested against ObjectName even though the row shows OperationName.
                if (Match(hd.ObjectName))
                {


                    lastlvi = new ListViewDataItem();
                    this.lvHistory.Items.Add(lastlvi);
                    lastlvi.Text = hd.OperationName;
                    lastlvi["Date/Time"] = hd.EntryDate;
                    lastlvi["ID"] = hd.InstanceId.ToString();
                    lastlvi["Computer"] = hd.Computer;
                    lastlvi["Operation"] = hd.OperationName;
                    lastlvi[ObjectTypes.Operation.ToString()] = hd.OperationName;
                    lastlvi["Event"] = EventCodeAndFormat(lastlvi, hd.LogEventCd);
                    lastlvi["Description"] = hd.LogEvent;
                    lastlvi["Application Log File"] = hd.OutputFile;

                    rowCount++;
                    // IEEERemainder is 0 only for exact multiples of 100; for 250 it is 50 and for
                    // 150 it is -50, so the status bar updates at 100, 200 and so on.
                    if (Math.IEEERemainder(rowCount, 100) == 0)
                    {
                        
                        FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
                    }
                }
            }
            // Computer is the third column (index 2), and the log file is the last column, so
            // FieldCount - 1 gives its index, 6 for the seven operation columns.
            computerColumnNum = 2;
            if (lastlvi != null)
            {
                // When nothing matched, outputFileColumnNum keeps the -1 set by AddRows and the
                // log-file command does nothing.
                outputFileColumnNum = lastlvi.FieldCount - 1;
            }

            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
        }
        /// <summary>
        /// Adds one row per audit record whose LogEvent text matches the filter. It fills date, ID,
        /// user, description and event, and it sets no log-file or computer column.
        /// </summary>
        private void PopulateListAuditInfo()
        {
            
            int rowCount = 0;
            foreach (DictionaryEntry de in (SortedList)historyList)
            {
                hd = (AlneNo.SmartBatch.Data.HistoryData)de.Value;


                // Audit rows are filtered on the description text, not on an object name.
                if (Match(hd.LogEvent))
                {


                    ListViewDataItem lastlvi = new ListViewDataItem();
                    this.lvHistory.Items.Add(lastlvi);
                    lastlvi.Text = hd.OperationName;
                    lastlvi["Date/Time"] = hd.EntryDate;
                    lastlvi["ID"] = hd.InstanceId.ToString();
                    lastlvi["User"] = hd.UserName;
                    lastlvi["Description"] = hd.LogEvent;

                    rowCount++;
                    if (Math.IEEERemainder(rowCount, 100) == 0)
                    {

                        FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
                    }
                    lastlvi["Event"] =  EventCodeAndFormat(lastlvi, hd.LogEventCd);
                    
                }
             
            }
            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
        }
        /// <summary>
        /// Adds step rows with Job, Step and Operation cells set from the record, then records the
        /// Computer index 2 and the last-column index of the log file.
        /// </summary>
        private void PopulateListStep()
        {
            int rowCount = 0;
            foreach (DictionaryEntry de in (SortedList)historyList)
            {
                hd = (AlneNo.SmartBatch.Data.HistoryData)de.Value;
                if (Match(hd.ObjectName))
                {
                    ListViewDataItem lvli = new ListViewDataItem();
                    lvli.Text = hd.ObjectName;
                    this.lvHistory.Items.Add(lvli);
                    lvli["Date/Time"] = hd.EntryDate;
                    lvli["ID"] = hd.InstanceId.ToString();
                    computerColumnNum = 2;
                    lvli["Computer"] = hd.Computer;
                    lvli[ObjectTypes.Job.ToString()] = hd.ObjectName;
                    lvli[ObjectTypes.Step.ToString()] = hd.StepName;
                    lvli[ObjectTypes.Operation.ToString()] = hd.OperationName;
                    lvli["Event"] = EventCodeAndFormat(lvli, hd.LogEventCd);
                    lvli["Description"] = hd.LogEvent;
                    lvli["Application Log File"]   = hd.OutputFile;
                    // Set on each matching row; with eight step columns this is 7.
                    outputFileColumnNum = lvli.FieldCount - 1;
                    rowCount++;
                    if (Math.IEEERemainder(rowCount, 100) == 0)
                    {
                    
                        FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
                    }
                }
             
            }
            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
        }
        /// <summary>
        /// Same as PopulateListStep but for job lists, whose nine columns put the log file at index
        /// 8.
        /// </summary>
        private void PopulateListJob()
        {

            int rowCount = 0;
            foreach (System.Collections.DictionaryEntry de in (System.Collections.SortedList)historyList)
            {
                hd = (AlneNo.SmartBatch.Data.HistoryData)de.Value;
                if (Match(hd.ObjectName))
                {
                    ListViewDataItem lvli = new ListViewDataItem();
                    this.lvHistory.Items.Add(lvli);
                    lvli["Date/Time"] = hd.EntryDate;
                    lvli["ID"] = hd.InstanceId.ToString();
                    computerColumnNum = 2;
                    lvli.Text = hd.ObjectName;
                    lvli["Computer"] = hd.Computer;
                    lvli[ObjectTypes.Job.ToString()] = hd.ObjectName;
                    lvli[ObjectTypes.Step.ToString()] = hd.StepName;
                    lvli[ObjectTypes.Operation.ToString()] = hd.OperationName;
                    lvli["Event"] = EventCodeAndFormat(lvli, hd.LogEventCd);
                    lvli["Description"] = hd.LogEvent;
                    lvli["Application Log File"] = hd.OutputFile;
                    outputFileColumnNum = lvli.FieldCount - 1;
                    rowCount++;
                    if (Math.IEEERemainder(rowCount, 100) == 0)
                    {
                        FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();
                    }

                }

            }
            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + rowCount.ToString();

        }
        private bool CheckRowCount()
        {
            bool rtn = true;

            return rtn;
        }
        /// <summary>
        /// Clears columns, resets outputFileColumnNum, then fetches records for the current
        /// listType field and builds matching headers and rows. The dateSpecifier value chooses
        /// between the list-type fetch and the date-limited fetch. In SQL-like mode the filter text
        /// goes to the service as objectName instead of being matched locally.
        /// </summary>
        private void AddRows(HistoryDateSpecifier dateSpecifier, DateTime dateTime)
        {
            lvHistory.FullRowSelect = true;
            lvHistory.Columns.Clear();
            // Reset so that a list without a log-file column, such as audit, cannot leave a stale
            // index for ViewLogFile_Click.
            outputFileColumnNum = -1;
            string objectName = string.Empty;
            FrmMain.MyFrmMain.sbStatusListCount.Text = "";

            if (cntlHistory.tsUseSQLLike.MyCheckBox.CheckState == CheckState.Checked)
                objectName = cntlHistory.txtFilter.Text;

            if (HistoryFacade != null)
            {
                try
                    {
                    // The generic History type is shown as operations; the field is overwritten,
                    // so refresh and reports then treat it as Operation.
                    if (listType == HistoryListType.History)
                    {
                        listType = HistoryListType.Operation;
                        cntlHistory.ClearMnuObjects();	// set history to state with all tasks checked
                    }
                    // "None" uses the Items overload that takes the list type, while the other
                    // specifiers use the date-based overload with dateSpecifier and dateTime.
                    if (dateSpecifier == HistoryDateSpecifier.None)
                    {
                        #region details
                        if (listType.CompareTo(HistoryListType.Operation) == 0)
                        {

                            historyList = HistoryFacade.Items(this.appName, listType, ObjectTypes.Operation.ToString(), objectName, HistoryLogEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersOperation();
                            PopulateListOperation();
                        }
                        if (listType.CompareTo(HistoryListType.Step) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName, listType, ObjectTypes.Step.ToString(), objectName, HistoryLogEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersStep();
                            PopulateListStep();
                        }
                        if (listType.CompareTo(HistoryListType.Job) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName, listType, ObjectTypes.Job.ToString(), objectName, HistoryLogEvents);
                            
                            if (!CheckRowCount())
                                return;

                            SetColumnHeadersJob();
                            PopulateListJob();
                        }
                        if (listType.CompareTo(HistoryListType.AuditInformation) == 0)
                        {
                            // Audit rows use the list-type name as the object type and request
                            // only the audit event codes.
                            historyList = HistoryFacade.Items(this.appName, listType, HistoryListType.AuditInformation.ToString(), objectName, HistoryAuditEvents);

                            if (!CheckRowCount())
                                return;

                            SetColumnHeadersAuditInfo();
                            PopulateListAuditInfo();
                        }
                        #endregion
                    }
                    else
                    {
                        #region summaries
                        // The date-limited fetch has no list-type argument; the object type string
                        // and the date values select what comes back.
                        if (listType.CompareTo(HistoryListType.Operation) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName, ObjectTypes.Operation.ToString(), objectName, dateSpecifier, dateTime, HistoryLogEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersOperation();
                            PopulateListOperation();
                        }
                        else if (listType.CompareTo(HistoryListType.Step) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName, ObjectTypes.Step.ToString(), objectName, dateSpecifier, dateTime, HistoryLogEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersStep();
                            PopulateListStep();
                        }
                        else if (listType.CompareTo(HistoryListType.Job) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName, ObjectTypes.Job.ToString(), objectName, dateSpecifier, dateTime, HistoryLogEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersJob();
                            PopulateListJob();
                        }
                        else if (listType.CompareTo(HistoryListType.AuditInformation) == 0)
                        {
                            historyList = HistoryFacade.Items(this.appName,HistoryListType.AuditInformation.ToString(), objectName, dateSpecifier, dateTime, HistoryAuditEvents);
                            if (!CheckRowCount())
                                return;
                            SetColumnHeadersAuditInfo();
                            PopulateListAuditInfo();
                        }
                        #endregion
                    }
                }
              catch (Exception ex)
              {
                  // A failed fetch or populate is reported here; the caller's finally block still
                  // restores the view.
                  RadMessageBox.Show(ex.Message,
                                      Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
              }

            }
        
        }
        /// <summary>
        /// The listType argument is not used; AddRows reads the listType field that FillList has
        /// already set.
        /// </summary>
        private void AddItems(HistoryListType listType)
        {
           AddRows(HistoryDateSpecifier.None, DateTime.Now);    
        }
        private void AddItems(HistoryListType listType, HistoryDateSpecifier dateSpecifier, DateTime dateTime)
        {
           AddRows(dateSpecifier, dateTime);
        }
        #region Set Column Headers


        /// <summary>
        /// Operation layout: Date/Time, ID, Computer, Operation, Event, Description, Application
        /// Log File, at indexes 0 to 6. ShowDetail, DeleteSelected and ViewLogFile rely on these
        /// positions.
        /// </summary>
        private void SetColumnHeadersOperation()
        {
            ListViewSetup(lvHistory);
            AddColumnHeader(lvHistory, "Date/Time", ColHdrDateTimeSize);
            // Width 0 hides the ID column while keeping it at index 1, where DeleteSelected_Click
            // reads instance IDs.
            AddColumnHeader(lvHistory, "ID", 0);
            AddColumnHeader(lvHistory, "Computer", ColHdrComputerSize);
            AddColumnHeader(lvHistory, ObjectTypes.Operation.ToString(), ColHdrOperationSize);
            AddColumnHeader(lvHistory, "Event", ColHdrEventSize);
            AddColumnHeader(lvHistory, "Description", ColHdrDescriptionSize);
            AddColumnHeader(lvHistory, "Application Log File", 200);
        }

        /// <summary>
        /// Step layout: Date/Time, ID, Computer, Step, Operation, Event, Description, Application
        /// Log File, so Operation is index 4 and Description is index 6.
        /// </summary>
        private void SetColumnHeadersStep()
        {

            ListViewSetup(lvHistory);
            lvHistory.ViewType = ListViewType.DetailsView;
            AddColumnHeader(lvHistory, "Date/Time", ColHdrDateTimeSize);
            AddColumnHeader(lvHistory, "ID", 0);
            AddColumnHeader(lvHistory, "Computer", ColHdrComputerSize);
            AddColumnHeader(lvHistory, ObjectTypes.Step.ToString(), ColHdrStepSize);
            AddColumnHeader(lvHistory, ObjectTypes.Operation.ToString(), ColHdrOperationSize);
            AddColumnHeader(lvHistory, "Event", ColHdrEventSize);
            AddColumnHeader(lvHistory, "Description", ColHdrDescriptionSize);
            AddColumnHeader(lvHistory, "Application Log File", ColHdrApplLogFileSize);
                        
        }

        /// <summary>
        /// Job layout adds Job before Step, which puts Operation at index 5, Description at 7 and
        /// the log file at 8.
        /// </summary>
        private void SetColumnHeadersJob()
        {
            ListViewSetup(lvHistory);
            lvHistory.ViewType = ListViewType.DetailsView;
            AddColumnHeader(lvHistory, "Date/Time", ColHdrDateTimeSize);
            AddColumnHeader(lvHistory, "ID", 0);
            AddColumnHeader(lvHistory, "Computer", ColHdrComputerSize);
            AddColumnHeader(lvHistory, ObjectTypes.Job.ToString(), ColHdrJobSize);
            AddColumnHeader(lvHistory, ObjectTypes.Step.ToString(), ColHdrStepSize);
            AddColumnHeader(lvHistory,ObjectTypes.Operation.ToString(), ColHdrOperationSize);
            AddColumnHeader(lvHistory, "Event", ColHdrEventSize);
            AddColumnHeader(lvHistory, "Description", ColHdrDescriptionSize);
            AddColumnHeader(lvHistory, "Application Log File", ColHdrApplLogFileSize);
        }
        #endregion

        #endregion INode methods
        #region INode not used
        public void FillTv()          { }       
        public void FillTvMenu()      { }       
        public void FillLvMenu()      { }       
        public void FillToolBar()     { }       
        /// <summary>
        /// Refreshing the tree reloads the list with the current type and rebuilds the tree menu.
        /// </summary>
        public void RefreshTv()       
        {
           FillList();
        }       
        #endregion INode not used

        #region Mnu Event Handlers
     
        private void ReportView_Click(object sender, System.EventArgs e)
        {
            frmMain.SetReportView(this);
        }
        /// <summary>
        /// Reloads the current list type without touching the tree menu.
        /// </summary>
        private void Refresh_Click(object sender, System.EventArgs e)
        {
            FillList(listType, false);
        }
        private void Delete_Click(object sender, System.EventArgs e)  
        {
            DeleteListNode();
        }
        private void DetailedTime_Click(object sender, System.EventArgs e)
        {
		}
        /// <summary>
        /// After confirmation, collects the hidden ID cell (index 1) of every selected row and asks
        /// the service to delete those instances, then reloads the list.
        /// </summary>
        private void DeleteSelected_Click(object sender, EventArgs e)
        {
            if (lvHistory.Items.Count == 0)
                return;
            if (RadMessageBox.Show(Msg.GetMsg(82, "the selected history",
                   Application.ProductName),
                   Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A new proxy replaces the cached one for the delete, and the finally block
                    // clears it, so later calls build another.
                    history = (IHistory)Activator.GetObject(typeof(IHistory),
                        Remote.Url("History"));
                    System.Collections.ArrayList aList = new System.Collections.ArrayList(this.lvHistory.SelectedItems.Count);
                    
                    for (int x = 0; x < this.lvHistory.SelectedItems.Count; x++)
                    {
                        //Instance ID
                        aList.Add(this.lvHistory.SelectedItems[x][1].ToString());
                    }
                    // The service is called only when at least one row is selected; the list is
                    // reloaded either way.
                    if (aList.Count > 0)
                        HistoryFacade.DeleteList(aList);
                    FillList(listType, false);
                }
                catch (Exception ex)
                {
                    RadMessageBox.Show(ex.Message,
                        Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);

                }
                finally
                {
                    history = null;
                    Cursor.Current = Cursors.Default;

                }

            }
        }

        /// <summary>
        /// Checks the matching list-type menu item, which ShowDetail later reads to pick column
        /// indexes, then reloads as operations.
        /// </summary>
        private void ListOperations_Click(object sender, EventArgs e)
        {
            if( !this.cntlHistory.mnuOperations.Checked)
                this.cntlHistory.mnuOperations.Checked = true;
            FillList(HistoryListType.Operation, false);
        }

        private void ListSteps_Click(object sender, EventArgs e)
        {
            if( !this.cntlHistory.mnuSteps.Checked)
                this.cntlHistory.mnuSteps.Checked = true;

            FillList(HistoryListType.Step, false);
        }

        private void ListJobs_Click(object sender, EventArgs e)
        {
            if( !this.cntlHistory.mnuJobs.Checked)
                this.cntlHistory.mnuJobs.Checked = true;

            FillList(HistoryListType.Job, false);
        }
        private void ListAuditInfo_Click(object sender, EventArgs e)
        {
            if (!this.cntlHistory.mnuAuditInfo.Checked)
                this.cntlHistory.mnuAuditInfo.Checked = true;

            FillList(HistoryListType.AuditInformation, false);
        }

        /// <summary>
        /// Opens a detail dialog for the first selected row, choosing object and description
        /// columns from the checked list-type menu item. By default it uses index 3 and 5
        /// (operation layout); the step list uses 4 and 6, and the job list 5 and 7. In each of
        /// these the object cell is the Operation column.
        /// </summary>
        internal void ShowDetail()
        {
            if (lvHistory.SelectedIndex == -1 )
                return;
            if (lvHistory.Items.Count == 0)
                return;
            //The column indexes change depending on what History list we are
            //currently displaying
            int col = 5;
            // These defaults fit the operation layout, where index 3 is Operation and index 5 is
            // Description.
            int objectCol = 3;
            string objectType = ObjectTypes.Operation.ToString();
            FrmStatusDetail frmStatusDetail = new FrmStatusDetail("History Detail", null);
            if (cntlHistory.mnuSteps.Checked)
            {
                objectCol = 4;
                col = 6;
            }
            //Job list has an additional column (deliberately neglected in the Operation and Step list)
            else if (cntlHistory.mnuJobs.Checked)
            {
                objectCol = 5;
                col = 7;
            }
            else if (cntlHistory.mnuAuditInfo.Checked)
            {
                // Audit rows take their object name from index 2 and detail text from index 4,
                // then the method returns before the shared code below.
                frmStatusDetail.LblObjectName = this.lvHistory.SelectedItems[0][2].ToString();
                frmStatusDetail.LblObjectType = "Audit Info";
                frmStatusDetail.TxtStatusDetail = this.lvHistory.SelectedItems[0][4].ToString();
                frmStatusDetail.ShowDialog();
                return;
            }
 

            frmStatusDetail.LblObjectName = this.lvHistory.SelectedItems[0][objectCol].ToString();
            frmStatusDetail.LblObjectType = objectType;
            frmStatusDetail.TxtStatusDetail = this.lvHistory.SelectedItems[0][col].ToString();
            frmStatusDetail.ShowDialog();
         
        }
        private void ShowDetail_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        
        /// <summary>
        /// Opens the application log file named in the selected row, fetched through a file-data
        /// proxy on the row's computer. It returns early when the list has no log-file column, when
        /// nothing is selected, or when the cell is empty. Failures are shown in a message box.
        /// </summary>
        internal void ViewLogFile_Click(object sender, EventArgs e)
        {
            // Index 0 or -1 means no log-file column is known for the current list.
            if (outputFileColumnNum == 0 || outputFileColumnNum == -1)
            {
                return;
            }
            if (this.lvHistory.SelectedItems.Count == 0)
            {
                return;
            }
            if (this.lvHistory.SelectedItems[0][outputFileColumnNum].ToString().Length == 0)
            {
                return;
            }
            AlneNo.SmartBatch.Data.HistoryData ld;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                IFileData fd = null;

                string computerName = this.lvHistory.SelectedItems[0][computerColumnNum].ToString().Trim();

                //Need to chop off domain if it's there for purposes of comparing server and local computer names
                string[] words = computerName.Split('.');
                // Only a name with exactly two dot-separated parts is cut, keeping the host part,
                // so "a.b" compares as "a"; names with three or more parts are compared whole.
                if (words.Length == 2)
                {
                    computerName = words[0];
                }
                // Placeholder or empty names fall back to the computer shown in the status bar,
                // which then counts as local.
                if (computerName == "<none>" || computerName == "<local>" || computerName.Length == 0)
                {
                    //Need to get the actual current computer name
                    computerName = FrmMain.MyFrmMain.sbEsComputer.Text;
                }

                // Case-insensitive match with the status-bar computer uses the default file-data
                // URL; any other name builds a URL for that host on the port from
                // FrmMain.GetRaPort.
                if (computerName.ToLower() == FrmMain.MyFrmMain.sbEsComputer.Text.ToLower())
                {
                    // perform locally
                    fd = (IFileData)Activator.GetObject(typeof(IFileData),
                        Remote.Url(FacadeUrl.FileData.ToString()));

                }
                else
                {
                    // perform remotely on specified server
                    fd = (IFileData)Activator.GetObject(typeof(IFileData),
                        Remote.Url(FacadeUrl.FileData.ToString(), computerName, FrmMain.GetRaPort()));
                }
                // A blank history record carries only the OutputFile path to the file service.
                ld = new AlneNo.SmartBatch.Data.HistoryData();
                

                ld.OutputFile   = this.lvHistory.SelectedItems[0][outputFileColumnNum].ToString();
                FrmFileViewer viewFile = new FrmFileViewer(fd.GetApplicationLogFile(ld), ld.OutputFile);
                viewFile.ShowDialog();

            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message,
                            Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


        }

        #endregion Mnu Event Handlers
       
        /// <summary>
        /// Reloads the current list type without rebuilding the tree menu.
        /// </summary>
        public void RefreshList() { FillList(listType, false); }
        #region Menu
        private void Help_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.History.ToString());
        }

        #endregion Menu
        #region INode methods

		public void DeleteTvNode()  { }       
		public void DeleteListNode()
        {
            // The dialog is created with the current application name and reused on later deletes
            // in the same application.
            if (frmDelHistory == null || frmDelHistory.appName != appName)
            {
                frmDelHistory = new FrmDelHistory(appName);
            }
            // The list is reloaded only when the dialog returns OK.
            if (frmDelHistory.ShowDialog(FrmMain.MyFrmMain) == DialogResult.OK)
            {
                FillList(listType, false);
            }

        }
        public void AddTvNode()     { }       
		public void AddListNode()   { }       

        #endregion INode methods
        #region CreateReport
        /// <summary>
        /// Binds a Telerik report for the current list type to the report viewer. Audit lists get
        /// an error message instead, and any other type not listed here, such as History, simply
        /// returns.
        /// </summary>
        public void CreateReport()
        {
            if (listType == HistoryListType.AuditInformation)
            {
                RadMessageBox.Show("No report is availble for Audit information.",
                    Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);

                return;
            }

            string reportName;
            if( listType == HistoryListType.Operation)
                reportName = ObjectTypes.Operation.ToString();
            else if( listType == HistoryListType.Step)
                reportName = ObjectTypes.Step.ToString();
            else if( listType == HistoryListType.Job)
                reportName = ObjectTypes.Job.ToString();
            else 
                return;

            try
            {
                // The report receives the shared facade and current application name and queries
                // history itself, independent of the rows in the list view.
                AlneNo.SmartBatch.Reports.HistoryListReport report = new AlneNo.SmartBatch.Reports.HistoryListReport(HistoryFacade, appName, reportName);
                Telerik.Reporting.InstanceReportSource iReport = new Telerik.Reporting.InstanceReportSource();
                iReport.ReportDocument = report;
                reportViewer.ReportSource = iReport;
                reportViewer.RefreshReport();

            }
            catch (Exception e)
            {
                RadMessageBox.Show(e.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion CreateReport

        #region INode methods
        public int GetHelpContextId()
        {
            return 0;
        }

        #endregion INode methods
        #region Properties
        /// <summary>
        /// Both properties read and write static fields, so a change through one instance is seen
        /// by all.
        /// </summary>
        internal int SortColumn { get { return sortColumn; } set { sortColumn = value; } }
        internal bool SortAscend { get { return sortAscend; } set { sortAscend = value; }}
        #endregion Properties
        #region Update ToolBar

        /// <summary>
        /// While history is shown, the Add button is disabled and the History button enabled.
        /// </summary>
        public void UpdateToolBar()
        {
            FrmMain.myFrmMain.rtbnAdd.Enabled       = false;
            FrmMain.myFrmMain.rtbnHistory.Enabled   = true; 
        }
        public void UpdateToolBarLv() 
        {
            FrmMain.myFrmMain.rtbnAdd.Enabled       = false;
            FrmMain.myFrmMain.rtbnHistory.Enabled   = true; 
        }

        #endregion Update ToolBar
        #region Form show
        public void ShowForm(bool addNew)
        {

        }
        #endregion Form logic
        #region Filter
        /// <summary>
        /// Filter text used by Match; it takes effect on the next fill, not on rows already shown.
        /// </summary>
        internal string Filter
        {
            get
            {
                return this.filter;
            }

            set
            {
                filter = value;
            }
        }
        #endregion Filter
    }
}
