/*
 * Shows the status list of one application in a list view and lets the user execute, hold, resume
 * or remove the operations, steps and jobs it lists. FillList fetches a SortedList of StatusData
 * from the IStatus facade and rebuilds the columns. It then adds one row for each entry that
 * passes Match, and finally tries to reselect the rows that were selected before. A
 * System.Timers.Timer posts UpdateStatus to the main form's UI thread, and UpdateStatus refills
 * the list only when the facade's LastStatusChange differs from the last value it saw. Each action
 * handler stops the timer, walks the selected rows reading cells by column position, calls a
 * facade and restarts the timer in a finally block. The facade reference, column widths, selection
 * buffer, doList and ignoreDepends flags are static, so every instance shares them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using System.Timers;
using AlneNo.SmartBatch.Reports;
using Telerik.ReportViewer.WinForms;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// The tree node built in InitialNode carries this instance in its Tag. The timer owned here
	/// drives the periodic refresh of the list.
	/// </summary>
	[Serializable]
	public class StatusNode : BaseNode, INode
	{
        #region Literals
        private const string reportName = "StatusReport.rpt";
        /// <summary>
        /// Static gate for UpdateStatus. It stays false until the first timer tick has recorded a
        /// LastStatusChange value, so that first tick only records the value and draws nothing.
        /// </summary>
        private static bool doList = false;
        /// <summary>
        /// Used both as the tree node text and as the DisplayName value.
        /// </summary>
        private static string displayName = "Status";
        #endregion

        #region ColWidths

        /// <summary>
        /// Default widths passed to AddColumnHeader by SetColumnHeaders. They are static, so a
        /// width changed through a ColHdr property applies to every StatusNode.
        /// </summary>
        private static int colComputerWidth = 100;
        private static int colObjectTypeWidth = 80;
        private static int colObjectNameWidth = 125;
        private static int colStatusWidth = 90;
        private static int colScheduleTimeWidth = 120;
        private static int colStatusTimeWidth = 120;
        private static int colStatusDetailWidth = 2500;

        #endregion

        #region Variables for Sorting

        /// <summary>
        /// Stored and returned by SortColumn and SortAscend. FillList's default ordering comes from
        /// a SortDescriptor, not from these.
        /// </summary>
        private static int sortColumn = 0;
        private static bool sortAscend = true;
        /// <summary>
        /// Set only for the span of one "Execute Ignore Dependencies" click. ExecuteDepends_Click
        /// clears it in its finally block.
        /// </summary>
        private static bool ignoreDepends = false;

        #endregion

        #region Variables for List

        /// <summary>
        /// Filled lazily by the Status property and shared by all instances. AddItems,
        /// status_statusChanged and CreateReport read this field directly.
        /// </summary>
        internal static IStatus status = null;
        private System.Windows.Forms.TreeNode node;
        private TVNode nodeType;
        private const string tempNode = "dummy";
        private const int STATUS_IMAGE_INDEX = 2;
        /// <summary>
        /// Holds the last list fetched by AddItems or status_statusChanged. DisplayList walks it in
        /// the SortedList's key order, not in the order the rows end up sorted on screen.
        /// </summary>
        private SortedList statusList;
        /// <summary>
        /// Kept in step with the list context menu by CmSv_Opening and CmSv_Closed. It is static
        /// and internal, so code outside this class can read it.
        /// </summary>
        internal static bool isMenuOpen = false;
        /// <summary>
        /// Regular expression pattern that Match applies case-insensitively. A null or empty value
        /// shows every row.
        /// </summary>
        private string filter;
        /// <summary>
        /// Column label that selects which field Match tests. "&lt;show all&gt;" or any label not
        /// handled in Match shows every row.
        /// </summary>
        private string filterOn;
        /// <summary>
        /// Starts at DateTime.MaxValue so that it differs from the first LastStatusChange value
        /// read. UpdateStatus overwrites it on every tick that gets past its guard.
        /// </summary>
        private DateTime lastCheckTime = DateTime.MaxValue;
        /// <summary>
        /// Timer period in milliseconds. The constructor and the RefreshInterval setter keep it at
        /// 2000 or more.
        /// </summary>
        private int refreshInterval = 2000;
        #endregion

        /// <summary>
        /// Row Tag values saved by SaveSelected before a refill and consumed by RestoreSelected,
        /// which always empties the list. A Tag is the 0-based position of the row among the
        /// matching rows DisplayList added.
        /// </summary>
        internal static List<int> selItems = new List<int>();

        // Timer for refresh
        internal System.Timers.Timer statusTimer;
        internal StatusControl cntlStatus;

        /// <summary>
        /// Initializes a new instance of the StatusNode class.
        /// </summary>
        public StatusNode(string appName, StatusControl cntlStatus)
        {
            this.appName = appName;
            // The interval is read from the "ThreadPoolSize" app setting, with "2000" as the
            // default. A configured 500 is raised to 2000, while 5000 is kept as is.
            refreshInterval = Convert.ToInt32(Configuration.GetStringAppSetting("ThreadPoolSize", 
                                                2000.ToString()));

            if (refreshInterval < 2000)
            {
                refreshInterval = 2000;
            }

            // The timer is created disabled. It first starts when FillList, an action handler or
            // the RefreshInterval setter sets Enabled to true.
            SetTimer();
            this.cntlStatus = cntlStatus;
        }

        /// <summary>
        /// Creates the timer only once. A second call keeps the existing timer and its handler, so
        /// Elapsed is never hooked twice through this method.
        /// </summary>
        protected void SetTimer()
        {

            if (statusTimer == null)
            {
                // Create a timer 
                statusTimer = new System.Timers.Timer();
                // Hook up the Elapsed event for the timer. 
                statusTimer.Elapsed += new ElapsedEventHandler(statusTimer_Elapsed);
                statusTimer.Interval = this.refreshInterval;
                statusTimer.Enabled = false;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread because no
        /// SynchronizingObject is set here. So this handler only posts UpdateStatus to the main
        /// form with BeginInvoke. Any exception from posting is swallowed, and the next tick tries
        /// again.
        /// </summary>
        private void statusTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // invoke the method it will excecute function current for UI

            try
            {
                MethodInvoker method = new MethodInvoker(this.UpdateStatus);
                FrmMain.myFrmMain.BeginInvoke(method);
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Runs on the UI thread. It compares the facade's last-change time with lastCheckTime and
        /// refills only on a difference, so an unchanged status costs one remote read per tick.
        /// </summary>
        private void UpdateStatus()
        {

            // This return happens before the try block, so lastCheckTime is left alone. A change
            // made while another tab was showing still triggers a refill once the Status tab is
            // selected again.
            if (!lvStatus.CanFocus || FrmMain.MyTabMain.SelectedPage != FrmMain.MyFrmMain.tbStatus)
            {
                return;
            }

            System.DateTime ldtChanged = DateTime.MinValue;

            try
            {
                ldtChanged = Status.LastStatusChange;
                // Example: the first tick reads T1 while doList is false, so nothing is drawn and
                // lastCheckTime becomes T1. A later tick that reads T1 again skips the refill, and
                // one that reads T2 calls FillList.
                if (lastCheckTime.CompareTo(ldtChanged) != 0 && doList == true)
                {
                    FillList();
                }
            }
            catch (Exception ex)
            {
                MyTrace.WriteLineErrorEx(ex.Message, ex);
            }
            finally
            {
                // The finally block also runs when LastStatusChange throws. ldtChanged is then
                // DateTime.MinValue, which differs from the next good value and so forces a refill
                // on the following tick.
                doList = true;
                lastCheckTime = ldtChanged;
            }
        }

        #region INode Implementation

        public string DisplayName
        {
            get { return displayName; }
        }

        public string AppName
        {
            get { return appName; }
            set { appName = value; }
        }

        /// <summary>
        /// Adds the Status node as a child of the node currently selected in tv, so tv.SelectedNode
        /// must be non-null when this runs.
        /// </summary>
        public void InitialNode()
        {
            node = new System.Windows.Forms.TreeNode(displayName);
            node.ImageIndex = STATUS_IMAGE_INDEX;
            node.SelectedImageIndex = STATUS_IMAGE_INDEX;
            nodeType = new TVNode(displayName, 13);
            node.Tag = this;
            tv.SelectedNode.Nodes.Add(node);
        }

        /// <summary>
        /// Rebuilds the tree context menu from scratch. Clearing it first keeps repeated
        /// FillList(appName, true) calls from stacking duplicate items.
        /// </summary>
        private void AddContextMenuTv()
        {
            cmTv.Items.Clear();

            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                            new EventHandler(this.Refresh_Click));

            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                            new EventHandler(this.Help_Click));
        }

        /// <summary>
        /// Rebuilds the list context menu on every FillList. Each "-" entry added to the ToolStrip
        /// becomes a separator, and each click handler acts on the rows selected at the time of the
        /// click.
        /// </summary>
        private void AddContextMenuLv()
        {
            cmSv.Items.Clear();

            cmSv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"],
                            new EventHandler(this.Execute_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Execute Ignore Dependencies",
                            FrmMain.MyFrmMain.ilToolBar.Images["Execute"],
                            new EventHandler(this.ExecuteDepends_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Hold", FrmMain.MyFrmMain.ilToolBar.Images["StatusHold"],
                            new EventHandler(this.Hold_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Resume from Hold", FrmMain.MyFrmMain.ilToolBar.Images["StatusRunning"],
                            new EventHandler(this.Resume_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                            new EventHandler(this.Refresh_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Remove", FrmMain.MyFrmMain.ilToolBar.Images["Delete"],
                            new EventHandler(this.Remove_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"),
                            new EventHandler(ReportView_Click));

            cmSv.Items.Add("-");
            cmSv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                            new EventHandler(this.Help_Click));
            // The Opening and Closed handlers keep isMenuOpen true exactly while the list menu is
            // showing.
            cmSv.Opening += new System.ComponentModel.CancelEventHandler(this.CmSv_Opening);
            cmSv.Closed += new ToolStripDropDownClosedEventHandler(this.CmSv_Closed);
            lvStatus.ContextMenuStrip = cmSv;
        }

        private void CmSv_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            isMenuOpen = false;
        }

        private void CmSv_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isMenuOpen = true;
        }

        /// <summary>
        /// Decides whether one status entry is shown, by running the filter as a case-insensitive
        /// regular expression against one field. Example: with filterOn "Computer" and filter
        /// "^srv", an entry whose computer is "SRV01" matches.
        /// </summary>
        private bool Match(StatusData sd)
        {
            if (this.filter == null || this.filter.Length == 0)
            {
                return true;
            }

            if (this.filterOn == "<show all>")
            {
                return true;
            }

            if (this.filterOn == "Computer")
            {
                return System.Text.RegularExpressions.Regex.Match(sd.Computer,
                       this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
            }
            else if (this.filterOn == "Object Name")
            {
                // For "Object Name", the field tested depends on the row type: OperationName for
                // operations, StepName for steps and ObjectName for jobs. Any other type falls
                // through to the final return true.
                if (sd.ObjectType == ObjectTypes.Operation.ToString())
                {
                    return System.Text.RegularExpressions.Regex.Match(sd.OperationName,
                        this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
                }
                else if (sd.ObjectType == ObjectTypes.Step.ToString())
                {
                    return System.Text.RegularExpressions.Regex.Match(sd.StepName,
                        this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
                }
                else if (sd.ObjectType == ObjectTypes.Job.ToString())
                {
                    return System.Text.RegularExpressions.Regex.Match(sd.ObjectName,
                        this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
                }
            }
            else if (this.filterOn == "Object Type")
            {
                return System.Text.RegularExpressions.Regex.Match(sd.ObjectType,
                    this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
            }
            else if (this.filterOn == "Status")
            {
                // Tests the same StatusCode text that DisplayList writes to the Status column, so
                // filter "hold" matches a Hold row.
                return System.Text.RegularExpressions.Regex.Match(sd.StatusCode.ToString(),
                    this.filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
            }

            return true;
        }

        /// <summary>
        /// Refreshes the list for the application currently chosen in FrmMain, without rebuilding
        /// the tree menu.
        /// </summary>
        public void FillList()
        {
            this.FillList(FrmMain.CurrentAppName, false);
        }

        public void FillList(string appName)
        {
            this.FillList(appName, false);
        }

        /// <summary>
        /// Appends the Tag of each selected row to selItems without clearing it first.
        /// RestoreSelected is what empties the list.
        /// </summary>
        private void SaveSelected()
        {
            for (int i = 0; i < lvStatus.SelectedItems.Count; i++)
            {
                ListViewDataItem item = lvStatus.SelectedItems[i];
                selItems.Add((int)item.Tag);
            }
        }

        private void RestoreSelected()
        {
            // Gives up when there is nothing saved or when the refilled list is shorter than the
            // saved set.
            if (selItems.Count == 0 || lvStatus.Items.Count < selItems.Count)
            {
                selItems.Clear();
                return;
            }

            try
            {
                // Each saved Tag is treated as an index into the refilled Items, and all of those
                // rows are selected in one call. Example: with rows tagged 0 and 3 saved and five
                // rows after the refill, Items[0] and Items[3] are selected. Any exception from
                // the lookup or from Select is logged, and selItems is still cleared.
                ListViewDataItem[] arItems = new ListViewDataItem[selItems.Count];

                for (int i = 0; i < selItems.Count; i++)
                {
                    arItems[i] = lvStatus.Items[selItems[i]];
                }

                lvStatus.Select(arItems);
            }
            catch (Exception ex)
            {
                MyTrace.WriteLineErrorEx(ex.ToString(), ex);
            }
            finally
            {
                selItems.Clear();
            }
        }

        public void FillList(string appName, bool setTvMenu)
        {
            try
            {
                // The order here matters. The selection is saved before Items.Clear, and the timer
                // is stopped so that no tick refills the list while it is being built.
                SaveSelected();
                this.statusTimer.Enabled = false;

                lvStatus.SuspendLayout();
                lvStatus.BeginUpdate();
                this.appName = appName;

                // A return from here still runs the finally block, which resumes layout and turns
                // the timer back on.
                if (lvStatus == null || lvStatus.Items == null)
                {
                    return;
                }

                if (lvStatus.Items.Count > 0)
                {
                    lvStatus.Items.Clear();
                }

                // This must come after the clear, because SetColumnHeaders does nothing while the
                // list still has rows. In effect, the columns are rebuilt on every FillList.
                SetColumnHeaders();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                AddItems();

                // A sort already in SortDescriptors is kept across refills. With none, rows are
                // ordered by Scheduled/Start Time, latest first.
                if (lvStatus.SortDescriptors.Count == 0)
                {
                    SortDescriptor sort = new SortDescriptor("Scheduled/Start Time",
                                                    System.ComponentModel.ListSortDirection.Descending);

                    lvStatus.SortDescriptors.Add(sort);
                }

                if (setTvMenu == true)
                {
                    AddContextMenuTv();
                }

                AddContextMenuLv();
                // Runs after the rows and the sort exist, so the saved indices refer to the
                // refilled list.
                RestoreSelected();
            }
            catch (Exception ex)
            {
                MyTrace.WriteLineErrorEx(ex.ToString(), ex);
            }
            finally
            {
                lvStatus.ResumeLayout();
                lvStatus.EndUpdate();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Re-enables the timer even after an error, so periodic refresh carries on after a
                // failed fill.
                this.statusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches the IStatus facade through RemoteRequest on first use and caches it in the
        /// static field. The setter can replace the cached facade for every instance.
        /// </summary>
        internal static IStatus Status
        {
            get
            {
                if (status == null)
                {
                    status = (IStatus)RemoteRequest.Instance().GetFacadeObject(
                        (FacadeUrl.Status).ToString());
                }

                return status;
            }
            set
            {

                status = value;
            }

        }

        /// <summary>
        /// Adds one row per entry that passes Match and sets its cells and image. A null list
        /// returns before anything is drawn or counted.
        /// </summary>
        private void DisplayList(SortedList statusList)
        {
            if (statusList == null)
            {
                return;
            }

            // The label first shows the total number of entries, and the loop then overwrites it
            // with the running count of matched rows. Example: 10 entries of which 4 match leave
            // "Status List Items: 4". If none match, the label keeps showing 10.
            FrmMain.MyFrmMain.sbStatusListCount.Text = "Status List Items: " +
                                                            statusList.Values.Count.ToString();

            try
            {
                int k = 0;

                foreach (DictionaryEntry de in statusList)
                {
                    StatusData sData = (StatusData)de.Value;

                    if (this.Match(sData) == false)
                    {
                        continue;
                    }

                    // The row text is the computer name in lower case, which EsRaStatus_Click
                    // later splits on dots.
                    ListViewDataItem item = new ListViewDataItem(sData.Computer.ToLower());
                    lvStatus.Items.Add(item);
                    // k counts only matched rows, so the third matching entry gets Tag 2 whatever
                    // its position in statusList. SaveSelected and RestoreSelected work with these
                    // values.
                    item.Tag = k;
                    item["Computer"] = sData.Computer.ToLower();
                    item["Object Type"] = sData.ObjectType;
                    item["Object Name"] = sData.ObjectName;
                    item["Status"] = sData.StatusCode.ToString();
                    item["Status Time"] = sData.StatusDateTime;

                    DateTime scheduleStartTime = sData.NextDateTime;
                    scheduleStartTime = scheduleStartTime.Date;

                    // Only dates are compared, so a next run at any time on or before the day of
                    // ScheduleData.LowDate is shown as a blank cell.
                    if (scheduleStartTime.CompareTo(ScheduleData.LowDate.Date) <= 0)
                    {
                        item["Scheduled/Start Time"] = "";
                    }
                    else
                    {
                        item["Scheduled/Start Time"] = sData.NextDateTime;
                    }

                    item["Detail"] = sData.StatusDetail;

                    // Running
                    if (sData.StatusCode == (StatusCodeValue.Running))
                    {
                        item.ImageIndex = 29;
                    }

                        // Error
                    else if (sData.StatusCode == StatusCodeValue.Error ||
                        sData.StatusCode == StatusCodeValue.Waiting)
                    {
                        item.ImageIndex = 27;
                    }

                        // Requested Rerun
                    else if (sData.StatusCode == (StatusCodeValue.Requested_Rerun))
                    {
                        item.ImageIndex = 26;
                    }

                        // Held
                    else if (sData.StatusCode == (StatusCodeValue.Hold))
                    {
                        item.ImageIndex = 28;
                    }

                        // Started
                    else if (sData.StatusCode == (StatusCodeValue.Started))
                    {
                        item.ImageIndex = 37;
                    }

                    // else show as inactive
                    else
                    {
                        item.ImageIndex = 30;
                    }

                    // Written to the zero-width column 7, which the Execute, Resume, Hold and
                    // Remove handlers read back as DependencyName.
                    item["Dependency Name"] = sData.DependencyName;
                    k += 1;
                    FrmMain.MyFrmMain.sbStatusListCount.Text = "Status List Items: " + k.ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception here stops adding rows. The rows already added stay in the list.
                MyTrace.WriteLineErrorEx(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// Sets full-row selection and fetches the entries through Status if the static field is
        /// still null. It keeps the result in statusList and draws it.
        /// </summary>
        private void AddItems()
        {
            lvStatus.FullRowSelect = true;

            if (status == null)
            {
                status = Status;
            }

            statusList = status.Items(appName);

            lvStatus.SuspendLayout();
            DisplayList(statusList);
            lvStatus.ResumeLayout();
        }

        /// <summary>
        /// The column order fixes the cell indices the action handlers read: 1 is Object Type, 2 is
        /// Object Name, 3 is Status and 7 is Dependency Name. Inserting or reordering a column here
        /// shifts those indices.
        /// </summary>
        private void SetColumnHeaders()
        {

            if (lvStatus.Items.Count > 0)
            {
                return;
            }

            lvStatus.Columns.Clear();
            this.ListViewSetup(lvStatus);
            AddColumnHeader(lvStatus, "Computer",
                            this.ColHdrComputerWidth);
            AddColumnHeader(lvStatus, "Object Type",
                            this.ColHdrObjectTypeWidth);
            AddColumnHeader(lvStatus, "Object Name",
                            this.ColHdrObjectNameWidth);
            AddColumnHeader(lvStatus, "Status",
                            this.ColHdrStatusWidth);
            AddColumnHeader(lvStatus, "Status Time",
                            this.ColHdrStatusTimeWidth);
            AddColumnHeader(lvStatus, "Scheduled/Start Time",
                            this.ColHdrScheduleTimeWidth);
            AddColumnHeader(lvStatus, "Detail",
                            this.ColHdrStatusDetailWidth);
            // Width 0 keeps this column hidden while its cells stay readable by index.
            AddColumnHeader(lvStatus, "Dependency Name",
                            0);
        }

        public void FillTv()
        {
        }

        public void FillTvMenu()
        {
        }

        public void FillLvMenu()
        {
        }

        public void FillToolBar()
        {
        }

        /// <summary>
        /// A tree refresh redraws only the status list.
        /// </summary>
        public void RefreshTv()
        {
            FillList();
        }

        public void RefreshList()
        {
        }

        public void DeleteTvNode()
        {
        }

        public void DeleteListNode()
        {
        }

        public void AddTvNode()
        {
        }

        public void AddListNode()
        {
        }

        // Create report view of status
        public void CreateReport()
        {
            // Builds a StatusListReport from the static status field and the current appName,
            // wraps it in an InstanceReportSource and refreshes the viewer. Any error is shown
            // with its full exception text.
            try
            {
                StatusListReport rptSta = new StatusListReport(status, appName);
                Telerik.Reporting.InstanceReportSource src = new Telerik.Reporting.InstanceReportSource();
                src.ReportDocument = rptSta;
                this.reportViewer.ReportSource = src;
                this.reportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Asks OK or Cancel before one operation runs, using message 186 while ignoreDepends is
        /// set and message 71 otherwise. It returns true only when OK is chosen.
        /// </summary>
        private bool ExecuteIt(string name)
        {
            if (StatusNode.ignoreDepends == true)
            {
                return RadMessageBox.Show(Msg.GetMsg(186,
                                                ObjectTypes.Operation.ToString(), name),
                                                Application.ProductName,
                                                MessageBoxButtons.OKCancel,
                                                RadMessageIcon.Question) == DialogResult.OK;
            }

            return RadMessageBox.Show(Msg.GetMsg(71,
                                                    ObjectTypes.Operation.ToString(), name),
                                                Application.ProductName,
                                                MessageBoxButtons.OKCancel,
                                                RadMessageIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// Reads ignoreDepends but does not clear it, so in one multi-row "Execute Ignore
        /// Dependencies" pass every operation goes through ExecuteIgnoreDependencies.
        /// </summary>
        private void OperationExecute(StatusData sd)
        {
            if (StatusNode.ignoreDepends == true)
            {
                Status.ExecuteIgnoreDependencies(sd);
            }
            else
            {
                Status.Execute(sd);
            }
        }

        /// <summary>
        /// Walks the selected rows, asking through MultiSelect for each one and running steps, jobs
        /// and operations by their own routes.
        /// </summary>
        private void ProcessExecute()
        {
            if (lvStatus.SelectedItems.Count == 0)
            {
                return;
            }

            // Preset to Yes so the first MultiSelect call starts from a known state. After each
            // call the loop reads the result to decide whether to go on.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

            for (int i = 0; i < lvStatus.SelectedItems.Count; i++)
            {
                MultiSelect(lvStatus, "Execute",
                   i, lvStatus.SelectedItems[i][1].ToString(), lvStatus.SelectedItems[i][2].ToString(), "now");

                // Cancel or No stops the whole pass. Rows after the current one are not touched.
                if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel ||
                    FrmMain.MsgBox.Result == MsgBoxButtons.No)
                {
                    break;
                }

                if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                    FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                {
                    // This StatusData is sent only in the operation branch. Steps and jobs are
                    // fetched again by name from their own facades.
                    StatusData sData = new StatusData();
                    sData.ObjectName = lvStatus.SelectedItems[i][2].ToString();
                    sData.ObjectType = lvStatus.SelectedItems[i][1].ToString();
                    sData.AppName = appName;
                    sData.DependencyName = lvStatus.SelectedItems[i][7].ToString();

                    // Step
                    if (lvStatus.SelectedItems[i][1].ToString() == ObjectTypes.Step.ToString())
                    {
                        // A step is loaded by its name from cell 2 and stamped with the current
                        // Windows principal as ModUser. It is executed only if the selection
                        // dialog returns OK, and ignoreDepends is passed through.
                        ISteps stps = (ISteps)RemoteRequest.Instance().GetFacadeObject(
                                            (FacadeUrl.Steps).ToString());

                        StepData stp = (StepData)stps.Item(appName, lvStatus.SelectedItems[i][2].ToString());
                        stp.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        FrmSelectObjectExecute frmExcInclude = new FrmSelectObjectExecute(this.appName, stp,
                                                                            ObjectAction.Execute);
                        if (frmExcInclude.ShowDialog() == DialogResult.OK)
                        {
                            stps.Execute(stp, StatusNode.ignoreDepends);
                        }
                    }

                        // Job
                    else if (lvStatus.SelectedItems[i][1].ToString() == ObjectTypes.Job.ToString())
                    {
                        // A job follows the same path as a step, through the IJobs facade.
                        IJobs jobs = (IJobs)RemoteRequest.Instance().GetFacadeObject(
                                            (FacadeUrl.Jobs).ToString());

                        JobData jd = (JobData)jobs.Item(appName, lvStatus.SelectedItems[i][2].ToString());
                        jd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        FrmSelectObjectExecute frmJbAdm = new FrmSelectObjectExecute(this.appName, jd,
                                                                            ObjectAction.Execute);
                        if (frmJbAdm.ShowDialog() == DialogResult.OK)
                        {
                            jobs.Execute(jd, StatusNode.ignoreDepends);
                        }
                    }

                        // Operation
                    else if (lvStatus.SelectedItems[i][1].ToString() == ObjectTypes.Operation.ToString())
                    {
                        // set dependency to selected operation
                        sData.DependencyName = lvStatus.SelectedItems[i][7].ToString();
                        sData.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;

                        // With YesAll, or with a single selected row, the operation runs without a
                        // second prompt. Otherwise ExecuteIt asks once more. Example: three rows
                        // answered with Yes each get their own ExecuteIt prompt.
                        if (FrmMain.MsgBox.Result == MsgBoxButtons.YesAll || lvStatus.SelectedItems.Count == 1)
                        {
                            OperationExecute(sData);
                        }
                        else if (ExecuteIt(sData.ObjectName))
                        {
                            OperationExecute(sData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set before Execute_Click so that ExecuteIt, OperationExecute and the step
        /// and job Execute calls all see it. Execute_Click re-enables the timer, and the finally
        /// block here clears the flag even if an exception escapes.
        /// </summary>
        private void ExecuteDepends_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                statusTimer.Enabled = false;
                StatusNode.ignoreDepends = true;
                Execute_Click(sender, e);
            }
            finally
            {
                StatusNode.ignoreDepends = false;
            }
        }

        /// <summary>
        /// Only an ApplicationException is shown in a message box, and any other exception
        /// propagates. In every case the finally block clears FrmMain.MsgBox and restarts the
        /// timer.
        /// </summary>
        private void Execute_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                statusTimer.Enabled = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ProcessExecute();
            }
            catch (ApplicationException ae)
            {
                RadMessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
            }
            finally
            {
                FrmMain.MsgBox = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                statusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Only rows whose Status cell is exactly "Hold" are resumed; others show message 171 and
        /// are skipped. An operation or job resumes the first eligible row and returns. A step is
        /// resumed inside the loop, and the loop goes on to the next row.
        /// </summary>
        private void ProcessResume()
        {
            if (lvStatus.SelectedItems.Count == 0)
            {
                return;
            }

            // A single StatusData is reused for every row. Its fields are overwritten on each
            // iteration that reaches the action.
            StatusData sd = new StatusData();

            try
            {
                FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

                for (int i = 0; i < lvStatus.SelectedItems.Count; i++)
                {
                    // Cell 3 is the Status column, compared case-sensitively with "Hold".
                    if (lvStatus.SelectedItems[i][3].ToString() != "Hold")
                    {
                        RadMessageBox.Show(Msg.GetMsg(171),
                        Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
                        continue;
                    }

                    MultiSelect(lvStatus, "Resume",
                        i, lvStatus.SelectedItems[i][1].ToString(), lvStatus.SelectedItems[i][2].ToString(), "now");

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        break;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        sd.ObjectType = lvStatus.SelectedItems[i][1].ToString();
                        sd.ObjectName = lvStatus.SelectedItems[i][2].ToString();
                        sd.AppName = appName;
                        sd.DependencyName = lvStatus.SelectedItems[i][7].ToString();

                        // Operation
                        if (sd.ObjectType == ObjectTypes.Operation.ToString())
                        {
                            // The return still runs the finally block, so FrmMain.MsgBox is
                            // cleared and the cursor is reset.
                            Status.Resume(sd);
                            return;
                        }

                            // Job
                        else if (sd.ObjectType == ObjectTypes.Job.ToString())
                        {
                            JobActionEventArgs args = new JobActionEventArgs();
                            args.Action = ObjectAction.ResumeFromHold;

                            // if hold and date and time are unchanged
                            if (lvStatus.SelectedItems[i][3].ToString().ToLower() == "hold")
                            {
                                Status.Resume(sd);
                            }
                            else
                            {
                                FrmSelectObjectExecute frmJbAdm = new FrmSelectObjectExecute(this.appName, sd,
                                                                                    ObjectAction.ResumeFromHold);
                                if (frmJbAdm.ShowDialog() == DialogResult.OK)
                                {
                                    Status.Resume(sd);
                                }
                            }

                            return;
                        }

                            // Step
                        else if (sd.ObjectType == ObjectTypes.Step.ToString())
                        {
                            Status.Resume(sd);
                        }

                        else
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is caught here, so Resume_Click's own catch does not see errors
                // thrown inside this loop.
                RadMessageBox.Show(ex.ToString());
            }
            finally
            {
                FrmMain.MsgBox = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Stops the timer for the whole resume pass and restarts it afterwards.
        /// </summary>
        private void Resume_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                statusTimer.Enabled = false;
                ProcessResume();
            }
            catch (ApplicationException ae)
            {
                RadMessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
            }
            finally
            {
                statusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Removes each confirmed row's status entry, stamping ModUser with the current principal.
        /// With no rows selected, the loop does not run and only the preset and the finally block
        /// take effect.
        /// </summary>
        private void ProcessRemove()
        {
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

            try
            {
                for (int i = 0; i < lvStatus.SelectedItems.Count; i++)
                {
                    MultiSelect(lvStatus, "Remove",
                            i, lvStatus.SelectedItems[i][1].ToString(), lvStatus.SelectedItems[i][2].ToString(), "now");

                    // Cancel breaks and No returns. Both end the pass, and the finally block runs
                    // either way.
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel)
                    {
                        break;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        return;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        StatusData sd = new StatusData();
                        sd.AppName = appName;
                        sd.ObjectName = lvStatus.SelectedItems[i][2].ToString();
                        sd.ObjectType = lvStatus.SelectedItems[i][1].ToString();
                        sd.DependencyName = lvStatus.SelectedItems[i][7].ToString();
                        sd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        // Runs only on Yes or YesAll. Each call removes one entry, identified by
                        // application, object name, type and dependency name.
                        Status.Remove(sd);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }

                }   // for
            }
            finally
            {
                FrmMain.MsgBox = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void Remove_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                statusTimer.Enabled = false;
                ProcessRemove();
            }
            catch (ApplicationException ae)
            {
                RadMessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
            }
            finally
            {
                statusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Same flow as ProcessRemove, except that it returns early when no rows are selected and
        /// calls Status.Hold for each confirmed row.
        /// </summary>
        private void ProcessHold()
        {
            if (lvStatus.SelectedItems.Count == 0)
            {
                return;
            }

            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

            try
            {
                for (int i = 0; i < lvStatus.SelectedItems.Count; i++)
                {
                    MultiSelect(lvStatus, "Hold",
                            i, lvStatus.SelectedItems[i][1].ToString(), lvStatus.SelectedItems[i][2].ToString(), "now");

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel)
                    {
                        break;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        return;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes ||
                        FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        StatusData sd = new StatusData();
                        sd.AppName = appName;
                        sd.ObjectName = lvStatus.SelectedItems[i][2].ToString();
                        sd.ObjectType = lvStatus.SelectedItems[i][1].ToString();
                        sd.DependencyName = lvStatus.SelectedItems[i][7].ToString();
                        sd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                        Status.Hold(sd);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            finally
            {
                FrmMain.MsgBox = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void Hold_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                statusTimer.Enabled = false;
                ProcessHold();
            }
            catch (ApplicationException ae)
            {
                RadMessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
            }
            finally
            {
                statusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Hands this node to the main form's report view, which can then call CreateReport.
        /// </summary>
        private void ReportView_Click(System.Object sender, System.EventArgs e)
        {
            frmMain.SetReportView(this);
        }

        private void Refresh_Click(System.Object sender, System.EventArgs e)
        {
            FillList();
        }

        /// <summary>
        /// Splits the first selected row's text, which is the lowercase computer name, on dots.
        /// Example: "srv.domain" shows "srv domain", and "srv" shows "srv". Text with three or more
        /// parts shows nothing.
        /// </summary>
        private void EsRaStatus_Click(Object sender, EventArgs e)
        {
            if (lvStatus.SelectedItems.Count == 0)
            {
                return;
            }

            string[] exps = lvStatus.SelectedItems[0].Text.Split('.');

            if (exps.Length == 1)
            {
                RadMessageBox.Show(exps[0]);
            }

            else if (exps.Length == 2)
            {
                RadMessageBox.Show(exps[0] + " " + exps[1]);
            }
        }

        private void Help_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.StatusListHelp.ToString());
        }

        public int GetHelpContextId()
        {
            return 0;
        }

        /// <summary>
        /// These properties read and write the static width fields, so a change affects every
        /// instance at the next column rebuild.
        /// </summary>
        internal int ColHdrComputerWidth
        {
            get { return colComputerWidth; }
            set { colComputerWidth = value; }
        }

        internal int ColHdrObjectTypeWidth
        {
            get { return colObjectTypeWidth; }
            set { colObjectTypeWidth = value; }
        }

        internal int ColHdrObjectNameWidth
        {
            get { return colObjectNameWidth; }
            set { colObjectNameWidth = value; }
        }

        internal int ColHdrStatusWidth
        {
            get { return colStatusWidth; }
            set { colStatusWidth = value; }
        }
        internal int ColHdrScheduleTimeWidth
        {
            get { return colScheduleTimeWidth; }
            set { colScheduleTimeWidth = value; }
        }

        internal int ColHdrStatusTimeWidth
        {
            get { return colStatusTimeWidth; }
            set { colStatusTimeWidth = value; }
        }

        internal int ColHdrStatusDetailWidth
        {
            get { return colStatusDetailWidth; }
            set { colStatusDetailWidth = value; }
        }

        internal int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }

        internal bool SortAscend
        {
            get { return sortAscend; }
            set { sortAscend = value; }
        }

        #region ExecutionList Event Handlers

        /// <summary>
        /// Refills the list straight from the facade. It does not save the selection, stop the
        /// timer or rebuild the columns and menus, so the column layout from the last FillList is
        /// reused.
        /// </summary>
        public void status_statusChanged(object sender)
        {
            if (status == null)
            {
                status = Status;
            }

            statusList = status.Items(appName);

            lvStatus.Items.Clear();
            this.DisplayList(statusList);
        }

        #endregion

        #region FileMaint methods

        /// <summary>
        /// Disables the main form's Add and Delete toolbar buttons. UpdateToolBarLv does the same.
        /// </summary>
        public void UpdateToolBar()
        {
            FrmMain.myFrmMain.rtbnAdd.Enabled = false;
            FrmMain.myFrmMain.rtbnDelete.Enabled = false;
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnAdd.Enabled = false;
            FrmMain.myFrmMain.rtbnDelete.Enabled = false;
        }

        public void ShowForm(Boolean addNew)
        {
        }

        #endregion

        /// <summary>
        /// Match reads this value row by row, so a new filter takes effect at the next refill.
        /// </summary>
        internal string Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        internal string FilterOn
        {
            get { return this.filterOn; }
            set { this.filterOn = value; }
        }

        internal int RefreshInterval
        {
            get
            {
                return this.refreshInterval;
            }

            set
            {
                // Zero only stops the timer and leaves refreshInterval and Interval unchanged. Any
                // later FillList or action handler turns the timer on again in its finally block.
                if (value == 0)
                {
                    this.statusTimer.Enabled = false;
                    return;
                }

                // Values below the floor are raised. Example: 500 becomes 2000 and then starts the
                // timer, while 3000 is used as is.
                if (value < 2000)
                {
                    value = 2000;
                }

                this.statusTimer.Interval = value;
                this.refreshInterval = value;
                this.statusTimer.Enabled = true;
            }

        }

    }
}
