/*
 * Handles the main administration window's events, routing tree clicks, list clicks and ribbon or
 * menu commands to the INode object stored in the selected tree node's Tag. That node object fills
 * the list and sets its own toolbar buttons. The centre of the window is switched among the list,
 * dashboard, browser/overview and report views by toggling the visibility and heights of shared
 * controls. The statusSize and okToUpdateSize fields carry the status panel's size across those
 * switches. The file also holds internal static helpers: a lazily created remote server-settings
 * proxy and message box, OK/Apply/Cancel button state, schedule start-time text, flat button
 * styling and right-click row selection. On closing, the window disconnects from the server and
 * then saves settings and state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;

namespace AlneNo.SmartBatch.SbAdmin
{
    public partial class FrmMain : Telerik.WinControls.UI.RadRibbonForm
    {
        #region Event handlers...

        /// <summary>
        /// Delete and Properties are enabled after TurnOffToolBarButtons and before the node's
        /// UpdateToolBarLv runs, so the node's own toolbar logic has the last word on the button
        /// states.
        /// </summary>
        private void lvMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //on exit the index changes, test to prevent need to uselastknwn on exit
            if (this.tvMain.SelectedNode.Tag is INode)
            {
                TurnOffToolBarButtons();
                this.rtbnDelete.Enabled = true;
                this.rtbnProperties.Enabled = true;
                ((INode)this.tvMain.SelectedNode.Tag).UpdateToolBarLv();
            }
        }

        /// <summary>
        /// Resets the centre of the window to the list view, then picks the view and toolbar state
        /// by the type of the selected tree node.
        /// </summary>
        private void tvMain_Click(object sender, System.EventArgs e)
        {
            // Clicking empty space in the tree can leave SelectedNode null, and every later step
            // reads its Tag, so the handler stops here.
            if (tvMain.SelectedNode == null)
            {
                return;
            }
 
            reportViewer1.Visible = false;
            rbnMain.Visible = true;

            cntlStatus.Visible = true;

            // The diagram and the list share the same area, so the list takes over the diagram's
            // height and the diagram is collapsed to zero height and hidden.
            if (diagramViewControl.Visible)
            {
                lvMain.Height = diagramViewControl.Height;
                diagramViewControl.Height = 0;
                diagramViewControl.Visible = false;
            }

            lvMain.Visible = true;

            // The cast is unchecked, so a Tag that is not an INode throws InvalidCastException
            // here, before any of the type tests below.
            INode node = (INode)this.tvMain.SelectedNode.Tag;

            // Status, History and Application nodes keep the dashboard hidden and leave early with
            // Refresh and Add disabled. All other node types fall through to the end, which enables
            // them and then lets the node set its own buttons.
            if (tvMain.SelectedNode.Tag is StatusNode || tvMain.SelectedNode.Tag is HistoryNode || tvMain.SelectedNode.Tag is ApplicationNode)
            {
                this.SetDashBoardView(false);

                this.rtbnRefresh.Enabled = false;
                this.rtbnAdd.Enabled = false;

                if (tvMain.SelectedNode.Tag is StatusNode)
                {
                    StatusNode selectedStatusNode = (StatusNode)tvMain.SelectedNode.Tag;

                    // Disables the status timer of every application group held in appGroupNodes,
                    // including the selected one, before the selected status list is filled; each
                    // entry's value is a NodeReference.
                    foreach (DictionaryEntry d in appGroupNodes)
                    {
                        ((NodeReference)d.Value).statusNode.statusTimer.Enabled = false;
                    }

                    selectedStatusNode.FillList(CurrentAppName, true);
                }

                if (tvMain.SelectedNode.Tag is ApplicationNode)
                {
                    ApplicationNode an = (ApplicationNode)tvMain.SelectedNode.Tag;
                    // The application node lists items under its own AppName, because node and an
                    // refer to the same Tag object.
                    an.ListItem(node.AppName);
                }
                return;
            }
            // This node type hides the dashboard and shows the browser view, but unlike the
            // early-return group above it still falls through and gets Refresh and Add enabled.
            if (tvMain.SelectedNode.Tag is Sb32Node)
            {
                this.SetDashBoardView(false);
                this.SetBrowserView(true);
            }
            this.rtbnRefresh.Enabled = true;
            this.rtbnAdd.Enabled = true;
            // UpdateToolBar runs last, so the node can override the Refresh and Add states set
            // just above.
            node.UpdateToolBar();
        }

        private void mnuActivities_Select(object sender, System.EventArgs e)
        {
        }

        private void lvStatusContextMenu_Popup(object sender, System.EventArgs e)
        {
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the edit dialog that matches the selected tree node's type for the first selected
        /// list item, usually passing that item's Text. The type tests run in order and the first
        /// match opens a modal dialog and returns. A node type with no branch opens nothing.
        /// </summary>
        private void lvMain_DoubleClick(object sender, System.EventArgs e)
        {
            // Runs before the guards, so even a double-click that opens nothing records the list's
            // scroll position.
            BaseNode.SaveScrollPosition(lvMain);

            if (tvMain.SelectedNode == null)
            {
                return;
            }

            // Double-clicking blank list space leaves no selected item, and every branch below
            // reads SelectedItems[0].
            if (lvMain.SelectedItems.Count == 0)
            {
                return;
            }

            if (tvMain.SelectedNode.Tag is OperationNode)
            {
                FrmOperation frm = new FrmOperation(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (OperationNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is StepNode)
            {
                FrmStep frm = new FrmStep(this.lvMain.SelectedItems[0].Text, (StepNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is JobNode)
            {
                FrmJob frm = new FrmJob(this.lvMain.SelectedItems[0].Text, (JobNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is AlertNode)
            {
                FrmAlertList frm = new FrmAlertList(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (AlertNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is DependencyNode)
            {
                FrmDependency frm = new FrmDependency(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (DependencyNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is ScheduleNode)
            {
                FrmSchedule frm = new FrmSchedule(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (ScheduleNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is ParameterNode)
            {
                // This is the one branch that passes no item text; the parameter dialog receives
                // the tree, the list, the node and false.
                FrmParameters frm = new FrmParameters(this.tvMain, this.lvMain, (ParameterNode)this.tvMain.SelectedNode.Tag, false);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is ParameterGroupNode)
            {
                FrmParamGroups frm = new FrmParamGroups(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (ParameterGroupNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is OperatorNode)
            {
                FrmManageOperators frm = new FrmManageOperators(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (OperatorNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            // Operation and step-operation nodes share FrmOperation, just as the step, job and
            // computer-group node variants below share their dialogs.
            if (tvMain.SelectedNode.Tag is StepOperationNode)
            {
                FrmOperation frm = new FrmOperation(this.tvMain, this.lvMain, this.lvMain.SelectedItems[0].Text, (StepOperationNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is JobStepNode)
            {
                FrmStep frm = new FrmStep(this.lvMain.SelectedItems[0].Text, (JobStepNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is StepStepNode)
            {
                FrmStep frm = new FrmStep(this.lvMain.SelectedItems[0].Text, (StepStepNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is JobJobNode)
            {
                FrmJob frm = new FrmJob(this.lvMain.SelectedItems[0].Text, (JobJobNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is ComputerGroupNode)
            {
                FrmComputerGroups frm = new FrmComputerGroups(this.lvMain.SelectedItems[0].Text, (ComputerGroupNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            if (tvMain.SelectedNode.Tag is ComputerGroupGroupsNode)
            {
                FrmComputerGroups frm = new FrmComputerGroups(this.lvMain.SelectedItems[0].Text, (ComputerGroupGroupsNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
                return;
            }
            // The last branch needs no return; when no type matched, the handler simply ends.
            if (tvMain.SelectedNode.Tag is RoleNode)
            {
                FrmSecurity frm = new FrmSecurity(this.lvMain.SelectedItems[0].Text, (RoleNode)this.tvMain.SelectedNode.Tag);
                frm.ShowDialog(this);
            }
        }

        private void mnuAbout_Click(object sender, System.EventArgs e)
        {
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog(this);
        }

        private void mnuFENVEZAWeb_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The address comes from the CompanyHomePage app setting, with a built-in default
                // when that setting is absent. Process.Start hands the address to the shell, and a
                // failure is only written to the trace, not shown to the user.
                Process.Start(Configuration.GetStringAppSetting("CompanyHomePage", "http://www.vendor.example"));
            }
            catch (Exception fileEx)
            {
                MyTrace.WriteLineErrorEx("Unabled to display home page.", fileEx);
            }
        }

        private void mnuTutorial_Click(object sender, System.EventArgs e)
        {
            // The help topic is passed as the enum member's name string, not as its number.
            AdminHelp.MyHelp(this, HelpTypes.Topic, Enum.GetName(typeof(HelpTopics), HelpTopics.APITutorial));
        }

        private void mnuHelpIndex_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(this, HelpTypes.Index, "");
        }

        private void mnuConnect_Click(object sender, System.EventArgs e)
        {
            // Clearing the cached computer before DoStartup means startup runs without the
            // previously chosen computer.
            computer = null;

            DoStartup();
        }

        private void mnuDbMgmt_Click(object sender, System.EventArgs e)
        {
            // Cuts the executable path at its last directory separator to get the program's
            // folder; DbMigration.exe is looked for beside it, and on failure the message shows
            // the full path tried and the exception text.
            string fileName = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));

            try
            {
                fileName = Path.Combine(fileName, "DbMigration.exe");

                Process.Start(new ProcessStartInfo(fileName));
            }
            catch (Exception fileEx)
            {
                        RadMessageBox.Show("Unexpected error occurred attempting to start the Database Management program:" +
                                            Environment.NewLine + fileName + "." + Environment.NewLine +
                                            fileEx.Message.ToString(), Application.ProductName,
                                                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Creates the server-settings proxy on first read through .NET Remoting's
        /// Activator.GetObject at the URL from Remote.Url("ServerSettings"). GetObject only builds
        /// the proxy; the server is reached on the first call through it. The static field is
        /// shared by all FrmMain instances, and setting it to null makes the next read build a new
        /// proxy.
        /// </summary>
        internal static IServerSettings ServerSet
        {
            get
            {
                if (server == null)
                {
                    server = (IServerSettings)Activator.GetObject(typeof(IServerSettings),
                                        Remote.Url("ServerSettings"));
                }
                return server;
            }
            set
            {
                server = value;
            }
        }

        /// <summary>
        /// Each call goes through the remote proxy, so it returns the server's current data rather
        /// than a cached copy.
        /// </summary>
        internal static ServerData GetServiceData()
        {
            return ServerSet.Item();
        }

        private void mnuRegister_Click(object sender, System.EventArgs e)
        {
            try
            {
                string appName = string.Empty;

                // The registration program gets only the first word of the product name, so "Alpha
                // Beta" becomes "Alpha". Because the test is > 0, a name that starts with a space
                // is passed whole.
                if (Application.ProductName.IndexOf(" ") > 0)
                {
                    appName = Application.ProductName.Substring(0, Application.ProductName.IndexOf(" "));
                }
                else
                {
                    appName = Application.ProductName;
                }
                string newFile = Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
                newFile = Path.Combine(newFile, "register.exe");
                // The RegisterProgram app setting can point at another program; otherwise
                // register.exe beside the executable is started with appName as its command-line
                // argument.
                Process.Start(Configuration.GetStringAppSetting("RegisterProgram", newFile), appName);
            }
            catch (Exception error)
            {
                RadMessageBox.Show("Unable to start Registration program: " + error.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void FrmMain_Resize(object sender, System.EventArgs e)
        {
            // A maximized window cannot be resized from its corner, so the status bar's sizing
            // grip is shown only when the window is not maximized.
            sbMain.SizingGrip = this.WindowState == FormWindowState.Maximized ? false : true;
        }

        /// <summary>
        /// Lazily creates one shared FrmMsgBox for the whole application; assigning null makes the
        /// next read create a fresh one.
        /// </summary>
        internal static FrmMsgBox MsgBox
        {
            get
            {
                if (msgBox == null)
                {
                    msgBox = new FrmMsgBox();
                }
                return msgBox;
            }
            set
            {
                msgBox = value;
            }
        }

        /// <summary>
        /// Both buttons get the same value, so the test below is true exactly when enabled is
        /// false. With enabled false the third button reads "Done"; with enabled true it reads
        /// "Cancel".
        /// </summary>
        internal static void EnableOkApply(RadButton btnOk, RadButton btnApply, RadButton btnCancel, bool enabled)
        {
            btnOk.Enabled = enabled;
            btnApply.Enabled = enabled;

            if (!btnOk.Enabled && !btnApply.Enabled)
            {
                btnCancel.Text = "Done";
            }
            else
            {
                btnCancel.Text = "Cancel";
            }
        }

        /// <summary>
        /// When timeOnly is set, only the start time is returned, whatever runBetween holds.
        /// RunOnce and any unlisted option give an empty string.
        /// </summary>
        internal static string LowestTime(ScheduleRecurringOptions runBetween, DateTime startTime, bool timeOnly)
        {
            // ToShortTimeString follows the current culture, so 14:05 shows as "2:05 PM" under
            // en-US and as "14:05" under many other cultures.
            if (timeOnly)
            {
                return startTime.ToShortTimeString();
            }
            switch (runBetween)
            {
                case ScheduleRecurringOptions.RunOnce:
                    return string.Empty;

                case ScheduleRecurringOptions.RunEveryDay:
                    return "run all day starting at: " + startTime.ToShortTimeString();

                case ScheduleRecurringOptions.SpecificTimes:
                    return "multiple times starting at: " + startTime.ToShortTimeString();

                case ScheduleRecurringOptions.RunBetweenTimes:
                    return "recurring times starting at: " + startTime.ToShortTimeString();

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the time of the first SpecificTimes entry whose DayOfWeek equals today, in the
        /// dictionary's enumeration order, exactly as stored. When no entry matches, or the
        /// collection is null or empty, it returns today's date with StartTime's hour and minute
        /// and zero seconds. For example, a StartTime of 09:30 gives today at 09:30:00.
        /// </summary>
        internal static DateTime LowestTimeDt(ScheduleData sd, int today)
        {
            if (sd.SpecificTimes != null && sd.SpecificTimes.Count > 0)
            {
                foreach (DictionaryEntry d in sd.SpecificTimes)
                {
                    SpecificTimeData std = (SpecificTimeData)d.Value;
                    if (std.DayOfWeek == today)
                    {
                        return std.SpecificTime;
                    }
                }
            }
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, sd.StartTime.Hour, sd.StartTime.Minute, 0, 0);
        }

        /// <summary>
        /// Saves the column widths of the list on whichever tab page is showing; any other page
        /// saves nothing. Close then raises FormClosing, which disconnects and saves the rest.
        /// </summary>
        private void tbExit_Click(object sender, System.EventArgs e)
        {
            if (this.knMain.SelectedPage == tbStatus)
            {
                statusNode.cntlStatus.SaveColumnWidths();
            }
            else if (this.knMain.SelectedPage == this.tbHistory)
            {
                historyNode.cntlHistory.SaveColumnWidths();
            }
            else if (this.knMain.SelectedPage == tbRemoteAgent)
            {
                this.statusServer.SaveColumnWidths();
            }

            Close();
        }

        private void tbTreeViewHide_Click(object sender, System.EventArgs e)
        {
            // Toggles the tree's visibility; clicking again brings it back.
            this.tvMain.Visible = !this.tvMain.Visible;
        }

        private void tbReportView_Click(object sender, System.EventArgs e)
        {
            SetReportView();
        }

        /// <summary>
        /// Returns the selected tree node's Tag as an INode. Callers must make sure a node is
        /// selected, because a null SelectedNode throws here.
        /// </summary>
        private INode GetNode()
        {
            var nd = NodeData.GetNodeDataInstance();

            return (INode)this.tvMain.SelectedNode.Tag;
        }

        /// <summary>
        /// ShowForm(false) edits the selected list item and runs only when one is selected, while
        /// New below always calls ShowForm(true) to create an item.
        /// </summary>
        private void tbProperties_Click(object sender, System.EventArgs e)
        {
            if (this.lvMain.SelectedItems.Count > 0)
            {
                GetNode().ShowForm(false);
            }
        }

        private void tbNew_Click(object sender, System.EventArgs e)
        {
            GetNode().ShowForm(true);
        }

        private void tbDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lvMain.SelectedItems.Count > 0)
            {
                GetNode().DeleteListNode();
            }
        }

        private void tbRefresh_Click(object sender, System.EventArgs e)
        {
            // Refresh acts only when the selected tree node's Tag is an INode; other tags are
            // ignored.
            if (this.tvMain.SelectedNode.Tag is INode)
            {
                GetNode().RefreshTv();
            }
        }

        /// <summary>
        /// Shared by most of the toolbar category buttons: it edits the selected list item if there
        /// is one and otherwise opens the form for a new item. In every case it acts on the current
        /// tree node, whichever button was pressed.
        /// </summary>
        private void ShowNode()
        {
            if (this.lvMain.SelectedItems.Count > 0)
            {
                GetNode().ShowForm(false);
            }
            else
            {
                GetNode().ShowForm(true);
            }
        }

        private void tbOperations_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbSteps_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbJobs_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbComputerGroups_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbDependencies_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbSchedules_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbParameters_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbParamGroups_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbStatus_Click(object sender, System.EventArgs e)
        {
            this.ShowStatus();
        }

        private void tbHistory_Click(object sender, System.EventArgs e)
        {
            ShowHistory();
        }

        private void tbOperators_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbSecurity_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        private void tbRunbook_Click(object sender, System.EventArgs e)
        {
            // Unlike the other dialogs here, the runbook dialog is shown without this form as its
            // owner.
            FrmRunbook frm = new FrmRunbook(CurrentAppName, this.tvMain, this.lvMain);
            frm.ShowDialog();
        }

        private void tbHelp_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(this, HelpTypes.Topic, Enum.GetName(typeof(HelpTopics), HelpTopics.Security));
        }

        private void tbNotifySetup_Click(object sender, System.EventArgs e)
        {
            FrmNotifySetup frm = new FrmNotifySetup(CurrentAppName);
            frm.ShowDialog(this);
        }

        private void tbAlertLists_Click(object sender, System.EventArgs e)
        {
            ShowNode();
        }

        /// <summary>
        /// The three calls share one try block, so an exception from Disconnect skips SaveSettings
        /// and SaveState. The error is only traced, and the form still closes. Reading ServerSet
        /// here creates a proxy if none exists yet.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ServerSet.Disconnect();

                SaveSettings();

                SaveState();
            }
            catch (Exception exceptionHandler)
            {
                MyTrace.WriteErrorEx(exceptionHandler.Message, exceptionHandler);
            }
        }

        /// <summary>
        /// With true, stores the status split's current size in statusSize, fixes the tree panel to
        /// that width at the tree's height, and brings the dashboard to the front. With false, it
        /// restores the tree panel to the stored statusSize. A false call therefore restores
        /// whatever the last true call or a resize handler stored.
        /// </summary>
        private void SetPanelSize(bool value)
        {
            if (value)
            {
                statusSize = splitListStatus.Size;
                splitPanelTv.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                splitPanelTv.SizeInfo.AbsoluteSize = new Size(splitListStatus.Width, this.tvMain.Height);

                dashBoardControl.BringToFront();
            }
            else
            {
                splitPanelTv.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                splitPanelTv.SizeInfo.AbsoluteSize = statusSize;
            }
        }
        /// <summary>
        /// With true, hides the tab control, list and status panels and fixes the panel size; with
        /// false, shows them again and restores the panel size. When the diagram is hidden, the
        /// list first takes back any height the diagram still holds, and the diagram is set to zero
        /// height.
        /// </summary>
        private void SetBrowserView(bool value)
        {
            knMain.Visible = !value;

            if (!this.diagramViewControl.Visible)
            {
                if (diagramViewControl.Height != 0)
                {
                    lvMain.Height = diagramViewControl.Height;
                }
                diagramViewControl.Height = 0;
                lvMain.Visible = !value;
            }
            cntlStatus.Visible = !value;
            splitListStatus.Visible = !value;

            SetPanelSize(value);

            knMain.BringToFront();
        }

        /// <summary>
        /// The dashboard's refresh timer is stopped on every call, even when the dashboard is being
        /// shown. The status control's timer runs only while the dashboard is hidden.
        /// </summary>
        internal void SetDashBoardView(bool value)
        {
            dashBoardControl.tmrRefresh.Enabled = false;
            dashBoardControl.Visible = value;

            splitListStatus.Visible = !value;
            cntlStatus.tmrRefresh.Enabled = !value;

            if (!this.diagramViewControl.Visible)
            {
                if (diagramViewControl.Height != 0)
                {
                    lvMain.Height = diagramViewControl.Height;
                }
                diagramViewControl.Height = 0;
                lvMain.Visible = !value;
            }

            cntlStatus.Visible = !value;
            splitListStatus.Visible = !value;

            // okToUpdateSize stays false while SetPanelSize changes the layout, so
            // splitListStatus_Resize does not overwrite statusSize with the sizes produced by this
            // switch.
            okToUpdateSize = false;

            SetPanelSize(value);

            okToUpdateSize = true;

        }

        /// <summary>
        /// Reaches into the button's element tree by position: child 0 is treated as the fill,
        /// which is made a solid colour, and child 2 as the border, which is hidden and made
        /// transparent. A theme that arranges these children differently changes what this touches.
        /// </summary>
        internal static void SetButtonFlat(RadButton rb)
        {
            ((rb.RootElement.Children[0].Children[0]) as FillPrimitive).GradientStyle
                = GradientStyles.Solid;
            ((rb.RootElement.Children[0].Children[2]) as BorderPrimitive).Visibility
                = ElementVisibility.Hidden;
            ((rb.RootElement.Children[0].Children[2]) as BorderPrimitive).ForeColor =
                Color.Transparent;
        }
        private void knMain_SelectedPageChanged(object sender, EventArgs e)
        {
            // Page changes reuse the index-changed handler, so both events do the same work.
            this.knMain_SelectedIndexChanged(sender, e);
        }

        private void lvMain_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        private void lvProcess_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Each list has its own column-index field, passed by ref so BaseNode can update that
        /// list's value while visual items are created.
        /// </summary>
        private void lvMain_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            BaseNode.VisualItemCreating(ref colIndexLvMain, sender, e);
        }

        private void lvMain_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        }

        private void lvScheduled_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
        {
            BaseNode.VisualItemCreating(ref colIndexLvSchedule, sender, e);
        }

        private void lvScheduled_VisualItemFormatting(object sender,  Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        }

        private void lvProcess_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
        {
            BaseNode.VisualItemCreating(ref colIndexLvProcess, sender, e);
        }

        private void lvProcess_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        }


        private void cbThemes_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // While the selection is cleared, SelectedIndex is -1 and nothing is applied.
            // Otherwise the ribbon button text is reset to the product name and version, and the
            // application theme is set to the name held in the chosen item's Tag.
            if (this.cbThemes.SelectedIndex >= 0)
            {
                this.radButtonRibbonMain.Text = Application.ProductName + " " + Application.ProductVersion;
                ThemeResolutionService.ApplicationThemeName = this.cbThemes.SelectedItem.Tag.ToString();
            }
        }

        private void lvScheduled_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Shows the dashboard in place of the list and diagram. A tree taller than 150 gives the
        /// split container the tree height minus 100; otherwise it gets the full tree height. For
        /// example, 400 gives 300, and 120 stays 120. The list is collapsed to zero height.
        /// </summary>
        private void radButtonElement1_Click(object sender, EventArgs e)
        {
            this.lvMain.Visible = false;
            diagramViewControl.Visible = false;
            if (this.tvMain.Height > 150)
            {
                radSplitMain.Height = this.tvMain.Height - 100;
            }
            else
            {
                radSplitMain.Height = this.tvMain.Height;
            }
            dashBoardControl.Visible = true;
            lvMain.Height = 0;
        }

        private void radSplitMain_Resize(object sender, EventArgs e)
        {
            // Keeps statusSize in step with the status split whenever the main split container
            // resizes.
            statusSize = this.splitListStatus.Size;
        }

        private void splitListStatus_Resize(object sender, EventArgs e)
        {
            // A zero height means the panel is collapsed, and okToUpdateSize is false during a
            // view switch; neither size is worth remembering.
            if (splitListStatus.Height != 0 && okToUpdateSize)
            {
                statusSize = splitListStatus.Size;
            }
        }

        private void rbDashBoard_Click(object sender, EventArgs e)
        {
            // The view is switched before InitObjectChart, so the dashboard is visible when its
            // chart is built.
            this.SetDashBoardView(true);
            dashBoardControl.InitObjectChart();
        }

        private void rbOverview_Click(object sender, EventArgs e)
        {
            // Same view as the tree branch above: dashboard hidden and browser view shown.
            this.SetDashBoardView(false);
            this.SetBrowserView(true);
        }
        #endregion

        /// <summary>
        /// On a right click, selects the list row under the pointer so that a context menu acts on
        /// that row. It climbs from the element at the click point to its BaseListViewVisualItem
        /// ancestor. When there is none, for example when the click is on blank space, the
        /// selection is left unchanged.
        /// </summary>
        internal static void ListViewMouseUpEvent(RadListView lv, object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                RadElement el = lv.ElementTree.GetElementAtPoint(e.Location);
                do
                {
                    el = el.FindAncestor<BaseListViewVisualItem>();
                } while (el != null && !(el is BaseListViewVisualItem));

                if (el != null)
                {
                    BaseListViewVisualItem row = el as BaseListViewVisualItem;

                    lv.SelectedItem = row.Data;
                }
            }
        }

        private void lvMain_MouseUp(object sender, MouseEventArgs e)
        {
            // All three lists share the same static right-click handling, each passing itself.
            ListViewMouseUpEvent(lvMain, sender, e);
        }

        private void lvProcess_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewMouseUpEvent(lvProcess, sender, e);
        }

        private void lvScheduled_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewMouseUpEvent(lvScheduled, sender, e);
        }

        /// <summary>
        /// Disposes the components container that holds this form's components, only when called
        /// from Dispose rather than from the finalizer, and then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}
