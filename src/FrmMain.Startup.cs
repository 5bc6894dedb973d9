/*
 * Starts up the main administrator window, saves its view state per Windows user, and routes tab
 * and tree events to node objects. FrmMain_Load drives startup: it pauses the status refresh timer
 * and runs StartupProcessing, which sets up remoting, connects, loads node data and themes, and
 * starts a one-shot timer. It then runs DoStartup, which shows the logon dialog, builds the tree
 * nodes, loads settings and replays the tree selection. The tab-change and tree-expand handlers
 * create node objects on first use, keep them in form fields, and refill them when needed;
 * formLoaded keeps most tab refreshes from running before startup ends. SaveSettings collects
 * control state into an XML file named after the current Windows account. Static helpers fill
 * drop-down lists from facade objects fetched through the RemoteRequest singleton.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Security.Principal;
using System.Collections;
using System.Collections.Specialized;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using Northwoods.Go;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;


namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Main Form for the Smart Batch Administrator.
    /// </summary>
    public partial class FrmMain : RadRibbonForm   // Form
    {
        // ***** Methods *****

        private void SaveSettings()
        {
            /// <summary>
            /// Save settings made in the current session to a configuration file so the settings
            /// will be available at the next login.  The settings are stored on the configuration
            /// file for the Adminstrator on the client machine.
            /// </summary>
            string currentPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            ConfigFileManager cfg = new ConfigFileManager(currentPath + "\\" + WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + "_Config.xml", false);

            // Comments

            StringCollection scComments = new StringCollection();
            // These comment lines are written into the saved file so anyone who opens it sees that
            // the program maintains it.
            scComments.Add("This file is maintained by the SbAdmin.exe program.  You should not modify the contents without first obtaining product support.");
            scComments.Add("The contents of this file provide session settings for the " + Application.ProductName + " Administrator.");
            cfg.SetConfigComments("AdminConfiguration", scComments);

            // AdminConfiguration section

            cfg.SetConfigValue("AdminConfiguration", "ComputerValue", selectedComputer);

            // Save writes to OutputFilename, and this is set to the same path given to the
            // constructor, so the next session reads the file written here.
            cfg.OutputFilename = currentPath + "\\" + WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + "_Config.xml";
            cfg.SetConfigComments("DatabaseConfiguration", scComments);
            cfg.SetConfigSection("AdminConfiguration", "AdminConfiguration");

            // Every value is stored as a string, so a reader must parse widths, heights, flags and
            // colors back from text.
            cfg.SetConfigValue("AdminConfiguration", "TreeviewWidth", tvMain.Width.ToString());
            // When the diagram view is showing, the list view is collapsed to height 0 (see
            // tvMain_BeforeExpand), so the diagram's height is saved in its place. Either way a
            // usable non-zero height is stored.
            cfg.SetConfigValue("AdminConfiguration", "ListviewHeight", (lvMain.Height != 0) ? lvMain.Height.ToString() : diagramViewControl.Height.ToString());
            if (knMain.SelectedPage != null)
            {
                // The main tab key is written only when a page is selected, and the value is the
                // page object's ToString() text rather than an index.
                cfg.SetConfigValue("AdminConfiguration", "MainTabValue", knMain.SelectedPage.ToString());
            }
            // Status View
            cfg.SetConfigValue("AdminConfiguration", "StatusRefresh", statusNode.RefreshInterval.ToString());
            // The filter text is saved as typed and may be empty.
            cfg.SetConfigValue("AdminConfiguration", "StatusFilter", statusNode.cntlStatus.TxtFilter.Text);
            cfg.SetConfigValue("AdminConfiguration", "StatusFilterOn", statusNode.cntlStatus.FilterOn);
            // Column widths are saved one key per column so each status list column can be
            // restored to its own width.
            cfg.SetConfigValue("AdminConfiguration", "StatusColComputerWidth", statusNode.ColHdrComputerWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColObjectNameWidth", statusNode.ColHdrObjectNameWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColrTypeWidth", statusNode.ColHdrObjectTypeWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColScheduleTimeWidth", statusNode.ColHdrScheduleTimeWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColStatusTimeWidth", statusNode.ColHdrStatusTimeWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColStatusWidth", statusNode.ColHdrStatusWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusColStatusDetailWidth", statusNode.ColHdrStatusDetailWidth.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusSortAscend", statusNode.SortAscend.ToString());
            cfg.SetConfigValue("AdminConfiguration", "StatusSortColumn", statusNode.SortColumn.ToString());
            // History
            if (historyNode.cntlHistory.mnuJobs.Checked)
            {
                // Only one history object type is saved, found in the order Jobs, Steps,
                // Operations. If none of those three is checked, the Audit Info item's text is
                // saved. The value is the menu item's display text, so changing a menu caption
                // changes what is stored.
                cfg.SetConfigValue("AdminConfiguration", "HistoryObjectType", historyNode.cntlHistory.mnuJobs.Text);
            }
            else if (historyNode.cntlHistory.mnuSteps.Checked)
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryObjectType", historyNode.cntlHistory.mnuSteps.Text);
            }
            else if (historyNode.cntlHistory.mnuOperations.Checked)
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryObjectType", historyNode.cntlHistory.mnuOperations.Text);
            }
            else
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryObjectType", historyNode.cntlHistory.mnuAuditInfo.Text);
            }
            // ToShortDateString uses the current culture, so the stored date format follows the
            // user's regional settings and must be parsed the same way.
            cfg.SetConfigValue("AdminConfiguration", "HistoryDate", historyNode.cntlHistory.StartDate.ToShortDateString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryNameFilter", historyNode.cntlHistory.TxtFilter.Text);
            cfg.SetConfigValue("AdminConfiguration", "HistoryAutoList", historyNode.cntlHistory.AutoList.ToString());
            if (historyNode.cntlHistory.mnuStartWith.Checked)
            {
                // The date selection mode is chosen in the order Start With, then Exact. If
                // neither is checked, the None item's text is stored.
                cfg.SetConfigValue("AdminConfiguration", "HistoryDateSelection", historyNode.cntlHistory.mnuStartWith.Text);
            }
            else if (historyNode.cntlHistory.mnuExact.Checked)
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryDateSelection", historyNode.cntlHistory.mnuExact.Text);
            }
            else
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryDateSelection", historyNode.cntlHistory.mnuNone.Text);
            }
            // History column widths are read from the history node's header size properties, one
            // key per column.
            cfg.SetConfigValue("AdminConfiguration", "HistoryColDateTimeWidth", historyNode.ColHdrDateTimeSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColComputerWidth", historyNode.ColHdrComputerSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColOperationWidth", historyNode.ColHdrOperationSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColStepWidth", historyNode.ColHdrStepSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColJobWidth", historyNode.ColHdrJobSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColDescriptionWidth", historyNode.ColHdrDescriptionSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColEventWidth", historyNode.ColHdrEventSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryColAppLogFileWidth", historyNode.ColHdrApplLogFileSize.ToString());
            // Sort column and direction are saved so the history list reopens with the same
            // ordering.
            cfg.SetConfigValue("AdminConfiguration", "HistorySortColumn", historyNode.SortColumn.ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistorySort", historyNode.SortAscend.ToString());
            if (historyNode.cntlHistory.tsUseSQLLike.MyCheckBox.CheckState == CheckState.Checked)
            {
                // This flag is written as the lowercase literals "true" and "false". Other flags
                // here use bool.ToString(), which yields "True" and "False".
                cfg.SetConfigValue("AdminConfiguration", "HistoryUseSQLLike", "true");
            }
            else
            {
                cfg.SetConfigValue("AdminConfiguration", "HistoryUseSQLLike", "false");
            }
            // Chart
            cfg.SetConfigValue("AdminConfiguration", "HistoryChartBackColor", 
                ColorTranslator.ToHtml(HistoryChartControl.frmChartOptions.btnSelectBackColorX.BackColor).ToString());
            // ColorTranslator.ToHtml turns a color into an HTML string: a color built from RGB
            // values such as (255, 0, 0) becomes "#FF0000", while a known color is written by
            // name, such as "Red". The chosen colors live on the option dialog's button
            // backgrounds.
            cfg.SetConfigValue("AdminConfiguration", "HistoryChartFillColor", 
                ColorTranslator.ToHtml(HistoryChartControl.frmChartOptions.btnSelectFillColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "HistoryChartLineColor",
                ColorTranslator.ToHtml(HistoryChartControl.frmChartOptions.btnColorX.BackColor).ToString());
            // This key stores the height of the chart's group box.
            cfg.SetConfigValue("AdminConfiguration", "HistoryChartUpperWidth",
                HistoryChartControl.ChartControl.gbChart.Height.ToString());
            // SelectedIndex is -1 when no symbol is selected, so "-1" can be stored here.
            cfg.SetConfigValue("AdminConfiguration", "HistoryChartSymbolIndex", HistoryChartControl.frmChartOptions.cbSymbols.SelectedIndex.ToString());

            // Schedule View
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceOperationColor", 
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnBgOperationColorX.BackColor).ToString());
            // The schedule view colors are read from the background colors of the buttons on its
            // color dialog, one key per object kind.
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceStepColor", 
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnBgStepColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceJobColor",
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnBgJobColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceAppOperationColor", 
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnOperationColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceAppStepColor", 
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnStepColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceAppJobColor",
                ColorTranslator.ToHtml(ScheduleView.frmColors.btnJobColorX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceHeight",
                ScheduleView.SchedView.rs.Height.ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceOperationCheck",
                ScheduleView.SchedView.chkOperations.MyCheckBox.Checked.ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceStepCheck",
                ScheduleView.SchedView.chkSteps.MyCheckBox.Checked.ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceJobCheck",
                ScheduleView.SchedView.chkJobs.MyCheckBox.Checked.ToString());
            // The displayed text of the interval list is stored, not its index, so restoring it
            // must match by text.
            cfg.SetConfigValue("AdminConfiguration", "SchedResourceTimeIndex",
                ScheduleView.SchedView.cbInterval.Text);
            cfg.SetConfigValue("AdminConfiguration", "SchedShowRecurring", 
                ScheduleView.SchedView.chkShowRecurringTimes.MyCheckBox.Checked.ToString());
            // NumericUpDown.Value is a decimal, so ToString gives text such as "7", formatted for
            // the current culture.
            cfg.SetConfigValue("AdminConfiguration", "SchedShowDaysValue",
                ScheduleView.SchedView.udDays.MyNumericUpDown.Value.ToString());
            cfg.SetConfigValue("AdminConfiguration", "SchedMaxItemsValue",
                ScheduleView.SchedView.udMaxItems.MyNumericUpDown.Value.ToString());
            // Report View
            //none
            // Help View
            //none
            // Diagram view
            cfg.SetConfigValue("AdminConfiguration", "DVBackgroundColor", 
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnBackgroundX.BackColor).ToString());
            // The diagram colors are likewise taken from button backgrounds on the diagram color
            // dialog.
            cfg.SetConfigValue("AdminConfiguration", "DVHilightIconColor", 
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnlHilightIconX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "DVLinkHilightColor",
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnLinkHilightX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "DVErrorLinkColor", 
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnErrorLinkX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "DVNormalLinkColor",
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnNormalLinkX.BackColor).ToString());
            cfg.SetConfigValue("AdminConfiguration", "DVDependsLinkColor",
                ColorTranslator.ToHtml(DiagramViewControl.frmColors.btnDependsLinkX.BackColor).ToString());

            // Remote Agent Status Page
            cfg.SetConfigValue("AdminConfiguration", "RAStatusComputerColumnWidth",
                statusServerNode.GetHdrComputerNameSize.ToString());
            // Remote agent status column widths come from the status server node's header size
            // getters.
            cfg.SetConfigValue("AdminConfiguration", "RAStatusPingTimeColumnWidth",
                statusServerNode.GetHdrPingSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "RAStatusPingStatusColumnWidth",
                statusServerNode.GetHdrStatusPingSize.ToString());
            cfg.SetConfigValue("AdminConfiguration", "RAStatusScmStatusColumnWidth",
                statusServerNode.GetHdrStatusSize.ToString());
            // The ping and service-check menu states and the ping timeout are saved so remote
            // agent monitoring resumes with the same options.
            cfg.SetConfigValue("AdminConfiguration", "RAStatusCheckPing",
                statusServer.mnuCheckPing.Checked.ToString());
            cfg.SetConfigValue("AdminConfiguration", "RAStatusCheckScm",
                statusServer.mnuCheckService.Checked.ToString());
            cfg.SetConfigValue("AdminConfiguration", "RAStatusPingTimeout",
                statusServer.TimeoutInterval.ToString());

            // Main window size
            if (MyFrmMain.Location.X > 0 && MyFrmMain.Location.Y > 0)
            {
                // The position is saved only when both coordinates are strictly positive. A window
                // at x = 0 or further left fails this test. If it is then maximized, the
                // MaxWindowRestoreValue marker is written for both keys. Otherwise no position key
                // is written at all.
                cfg.SetConfigValue("AdminConfiguration", "FrmMainX", MyFrmMain.Location.X.ToString());
                cfg.SetConfigValue("AdminConfiguration", "FrmMainY", MyFrmMain.Location.Y.ToString());
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                cfg.SetConfigValue("AdminConfiguration", "FrmMainX", MaxWindowRestoreValue);
                cfg.SetConfigValue("AdminConfiguration", "FrmMainY", MaxWindowRestoreValue);
            }

            // The size is saved only when both client dimensions are positive, so a zero-sized
            // client area is never stored.
            if (MyFrmMain.ClientSize.Height > 0 && MyFrmMain.ClientSize.Width > 0)
            {
                cfg.SetConfigValue("AdminConfiguration", "FrmMainHeight", MyFrmMain.ClientSize.Height.ToString());
                cfg.SetConfigValue("AdminConfiguration", "FrmMainWidth", MyFrmMain.ClientSize.Width.ToString());
            }

            // Shrink the top and bottom of main split panels
            try
            {
                // Indexing SplitPanels[0] and [1] sits inside a try because the lookup can throw.
                // A failure is logged, and the later theme and Save steps still run.
                cfg.SetConfigValue("AdminConfiguration", "SplitTv", this.radSplitLeft.SplitPanels[0].Width.ToString());
                cfg.SetConfigValue("AdminConfiguration", "SplitMainTop", this.radSplitMain.SplitPanels[0].Height.ToString());
                cfg.SetConfigValue("AdminConfiguration", "SplitMainBottom", this.radSplitMain.SplitPanels[1].Height.ToString());
            }
            catch (Exception ex1)
            {
                cfg.SetConfigValue("AdminConfiguration", "UserTheme", "<none>");
                MyTrace.WriteLineError("Unexpected error saving splitter value to config.  " + ex1.Message);
            }

	        try
	        {
		        // The theme combo's display text is saved, not the theme name kept in the item's
		        // Tag.
		        cfg.SetConfigValue("AdminConfiguration", "UserTheme", cbThemes.Text);
	        }
	        catch (Exception ex2)
	        {
		        cfg.SetConfigValue("AdminConfiguration", "UserTheme", "<none>");
		        MyTrace.WriteLineError("Unexpected error saving theme to config.  " + ex2.Message);
	        }
            // No value reaches disk until this call, so a failure before it leaves the previous
            // file unchanged.
            cfg.Save();
        }

        /// <summary>
        /// Each list item shows the display name, and its Tag holds the theme name that the theming
        /// code uses; for example, "Metro" shows in the list while "TelerikMetro" is stored.
        /// </summary>
        private void AddThemeToList(string displayName, string codeName)
        {
            RadListDataItem li = new RadListDataItem(displayName);
            li.Tag = codeName;
            cbThemes.Items.Add(li);
        }

        private void LoadThemes()
        {
            // The order of these calls is the order of the theme list, so "Default" is the first
            // entry.
            this.AddThemeToList("Default", "Default");
            this.AddThemeToList("Aqua", "Aqua");
            this.AddThemeToList("Silver", "Office2007Silver");
            this.AddThemeToList("Office Blue", "Office2010Blue");
            this.AddThemeToList("Office Silver", "Office2010Silver");
            this.AddThemeToList("Office Light", "Office2013Light");
            this.AddThemeToList("Office Dark", "Office2013Dark");
            this.AddThemeToList("Breeze", "Breeze");
            this.AddThemeToList("Desert", "Desert");
            this.AddThemeToList("Metro", "TelerikMetro");
            this.AddThemeToList("Windows 7", "Windows7");
            this.AddThemeToList("Windows 8", "Windows8");
        }

        /// <summary>
        /// Initial processing done before we display the login form.
        /// 
        /// Need to:
        /// 1) initialize the remote object
        /// 2) establish an database connection (directly or through an Executive Server).
        /// </summary>
        void StartupProcessing()
        {

            try
            {
                // Order matters here: remoting is set up before EsConnect, and the connection is
                // made before node data and the HTML view are loaded.
                Remote.Initialize("0");

                EsConnect();
                SetNodeData();
                loadHtmlView();

                LoadThemes();

                // Load the help resource
                Assembly asm = this.GetType().Assembly;
                // This resource manager is the one GetImage reads from, so images are available
                // only after this step.
                myResource = new System.Resources.ResourceManager
                    ("AlneNo.SmartBatch.SbAdmin.Properties.Resources", asm);

                // The window shrinks by 10 pixels in each dimension; for example, 1024×768 becomes
                // 1014×758.
                this.Size = new Size(this.Width - 10, this.Height - 10);

                MyTrace.WriteLineInfo(Application.ProductName + " started for user (" + WindowsIdentity.GetCurrent().Name + ")");

                // The status bar shows the Windows account, and its tooltip labels it as such.
                this.sbUser.Text = WindowsIdentity.GetCurrent().Name;
                this.sbUser.ToolTipText = "Windows Account: " + this.sbUser.Text;

                // This 500 ms System.Timers timer fires once: activate_Elapsed disables and
                // disposes it on its first tick and clears the field.
                activate = new System.Timers.Timer(500);
                activate.Elapsed += new ElapsedEventHandler(activate_Elapsed);
                activate.Enabled = true;

                // The browser view is turned on here, and FrmMain_Load turns it on again after the
                // rest of startup.
                SetBrowserView(true);
            }
            catch (Exception e)
            {
                // Any startup failure is shown to the user and logged, but not rethrown, so
                // FrmMain_Load still goes on to DoStartup.
                string msg = "Unexpected error occurred attempting to start the " + Application.ProductName + " Administrator.";
                RadMessageBox.Show(msg + e.ToString());
                MyTrace.WriteLineErrorEx(msg, e);
            }
        }

        /// <summary>
        /// The result is cached in the computer field after the first call. The remoting value is
        /// trimmed and lower-cased, and "local", "localhost" or an empty string is replaced by this
        /// machine's name; for example, " LocalHost " becomes the local machine name.
        /// </summary>
        private string GetEsComputer()
        {

            /// <summary>
            /// Return the name of the computer currently set in the executive server remoting url
            /// app.config file.
            /// </summary>

            if (computer == null)
            {
                computer = Remote.EsComputer.Trim().ToLower();
                if (computer == "local" || computer == "localhost" || computer.Length == 0)
                {
                    computer = Environment.MachineName;
                }
            }
            return computer;
        }

        /// <summary>
        /// The agent port is read from the app settings once per process and then cached in a
        /// static field. "3232" is returned when the setting is absent.
        /// </summary>
        internal static string GetRaPort()
        {
            if (raPort == null)
            {
                raPort = Configuration.GetStringAppSetting("RaPort", "3232");
            }
            return raPort;
        }

        /// <summary>
        /// The steps run in a fixed order: startup computer, then logon, then nodes, then settings,
        /// then the first selection refresh, then status bar and help.
        /// </summary>
        private void DoStartup()
        {
            /// <summary>
            /// Because we just have to do a few things in a specific
            /// order.
            /// </summary>
            LoadStartupComputer();

            // The logon dialog is modal with this form as owner. If it is cancelled, the main form
            // is closed and no nodes or settings are loaded.
            Form logon = new FrmLogon(Remote.EsComputer);
            logon.ShowDialog(this);
            if (logon.DialogResult == DialogResult.Cancel)
            {
                this.Close();
                return;
            }

            // The Home ribbon tab is selected, and the tree nodes are built before settings are
            // applied to them.
            rbnHome.IsSelected = true;
            SetupNodes();

            // Have to load the settings before we do anything
            LoadSettings();
            // The window opens on the status page. If this raises knMain_SelectedIndexChanged,
            // formLoaded is still false, so the page refresh branches that test it are skipped.
            this.knMain.SelectedPage = this.tbStatus;

            // Add tag for history view.  Used when view is added add/remove columns.
            this.cntlHistory.LvHistory.Tag = this.historyNode;

            // From here on, the tab-change handler refreshes the page that is selected.
            this.formLoaded = true;
            // The root was selected before: its list and menus are filled now, as for a click.
            tvMain_AfterSelect(tvMain, new TreeViewEventArgs(tvMain.SelectedNode));

            // System State
            this.sbEsComputer.Text = GetEsComputer();
            // The status bar shows the Executive Server computer as resolved by GetEsComputer.
            this.sbEsComputer.ToolTipText = "Executive Server Computer: " + this.sbEsComputer.Text;

            // The help topic passed is the enum member's name, "HtmlHelp".
            AdminHelp.SetHelp(this, hlpAdminHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.HtmlHelp));
        }

        /// <summary>
        /// The status refresh timer is stopped first. Startup and logon follow, then saved window
        /// state is restored and the toolbar reset. The clock timer starts last, so no timed
        /// refresh runs against half-initialized views.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Turn off timer events just in case they start before we are ready
            cntlStatus.tmrRefresh.Enabled = false;
            StartupProcessing();
            // The status split size is recorded after StartupProcessing and before logon and
            // settings change the layout.
            statusSize = splitListStatus.Size;
            DoStartup();

            // RestoreState runs after DoStartup, so it works on nodes and settings that are
            // already loaded.
            RestoreState();
            TurnOffToolBarButtons();

            // The clock timer starts only once the form is set up.
            tmrTime.Enabled = true;
            // Set to name, title and the version of the program
            radButtonRibbonMain.Text = Application.ProductName + " " + Application.ProductVersion;

            // The report viewer is sent behind the other controls, the dashboard is hidden and the
            // browser view shown, as the final layout.
            reportViewer1.SendToBack();
            SetDashBoardView(false);
            SetBrowserView(true);
        }

        private void FrmMain_Closed(object sender, EventArgs e)
        {
            // Flushing the trace here makes sure the final log line is written before the process
            // ends.
            MyTrace.WriteLineInfo(Application.ProductName + " ended normally for user (" + WindowsIdentity.GetCurrent().Name + ")");
            MyTrace.Flush();
        }

        /// <summary>
        /// The selected tree node is used to find the application name: from the node itself for an
        /// ApplicationNode, otherwise from its parent's tag. Each page's node object is created on
        /// first use and then refilled. Any exception, including a failed cast, is shown and logged
        /// rather than rethrown.
        /// </summary>
        private void knMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no tree selection there is no application context, so no page is refreshed.
                if (tvMain.SelectedNode == null)
                {
                    return;
                }
                if (tvMain.SelectedNode.Tag is Sb32Node || tvMain.SelectedNode.Tag is SecurityNode || tvMain.SelectedNode.Tag is RoleNode)
                {
                    // Security, role and Sb32 nodes are not tied to an application, so the
                    // selection moves to the first child of the top node before the name is read.
                    tvMain.SelectedNode = tvMain.TopNode.FirstNode;
                }
                string appName;
                if (tvMain.SelectedNode.Tag is ApplicationNode)
                {
                    appName = ((INode)tvMain.SelectedNode.Tag).AppName;
                }
                else
                {
                    // Any other node is taken to sit directly under an application node, whose tag
                    // supplies the name.
                    appName = ((INode)tvMain.SelectedNode.Parent.Tag).AppName;
                }

                // Status page
                if (formLoaded && knMain.SelectedPage == tbStatus)
                {
                    statusNode.FillList(appName, true);
                }
                else if (formLoaded && knMain.SelectedPage == tbSchedList)
                {
                    if (statusScheduleNode == null)
                    {
                        // The schedule list node is created on first use and kept in a field for
                        // later refreshes.
                        statusScheduleNode = new StatusScheduleNode();
                    }
                    statusScheduleNode.FillList(currentAppName);
                }
                else if (formLoaded && knMain.SelectedPage == tbSchedResourceView)
                {
                    // The resource schedule view is re-initialized on every visit to its page.
                    cntlSchedView.Init();
                }
                else if (formLoaded && knMain.SelectedPage == tbProcesses)
                {
                    if (processNode == null)
                    {
                        // Like the other lazy nodes, the process node is built with the current
                        // application name only once.
                        processNode = new ProcessNode(CurrentAppName);
                    }
                    processNode.FillList(appName);
                }
                else if (formLoaded && knMain.SelectedPage == tbRemoteAgent)
                {
                    if (statusServerNode == null)
                    {
                        // The status server node is bound to the remote agent list view when it is
                        // first created.
                        statusServerNode = new StatusServerNode(CurrentAppName, statusServer.lv);
                    }
                    statusServerNode.FillList(appName);
                }
                else if (formLoaded && knMain.SelectedPage == tbHistory)
                {
                    // The tree context menu is cleared when entering history. If AutoList is on,
                    // the list is filled at once; otherwise only the list's context menu is added,
                    // and listing waits for the user.
                    tvMain.ContextMenuStrip.Items.Clear();
                    if (historyNode == null)
                    {
                        historyNode = new HistoryNode(CurrentAppName, this.cntlHistory);
                    }
                    if (historyNode.cntlHistory.AutoList)
                    {
                        historyNode.FillList();
                    }
                    else
                    {
                        historyNode.AddContextMenuLv();
                    }
                }
                else if (knMain.SelectedPage == tbHistoryChart)
                {
                    // This branch does not test formLoaded, so the chart can also be reset during
                    // startup.
                    cntlHistoryChart.Reset();
                }
            }
            catch (Exception ex)
            {
                // The error appears in a modal box, and the full exception is logged.
                RadMessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                MyTrace.WriteErrorEx(ex.Message, ex);
            }
        }

        private void lvMain_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The name before the edit is kept so the edit handler can compare it with the new
            // text. This reads SelectedItems[0], so an item must be selected when editing begins.
            lvMainNameBeforeEdit = lvMain.SelectedItems[0].Text;
        }

        private void mnuReportView_Click(object sender, EventArgs e)
        {
            SetReportView();
        }

        #region Global Methods

        //
        // ***** Properties *****
        //

        public static string CurrentAppName
        {
            /// <summary>
            ///extactly like name. But for some reason it had bad result when setting Text vs. Name. property???
            /// </summary>
            get
            {
                // The value is held in a static field, so every caller shares one current
                // application.
                return currentAppName;
            }
            set
            {
                // Null, blank or unchanged values are ignored, so the status bar and flashing
                // react only to a real change.
                if ((value == null || value.Trim().Length == 0) || value == currentAppName)
                {
                    return;
                }
                currentAppName = value;
                MyFrmMain.sbDescription.Text = value;
                MyFrmMain.sbDescription.ToolTipText = "Application Group: " + value;
                /// <summary>
                ///this creates a wave of changing names across the bottom. This does not work if tvMain is not enabled because
                ///before a form comes up it takes less time to do this even if you put sleeps in between. it takes some processing
                ///power to even put a form up. so before a new form comes up this change occurs so fast its undetectable. But when
                ///a form is being displayed the sleeps are no longer insignificant
                /// </summary>
                if (MyFrmMain.tvMain.Enabled)
                {
                    // The text is cleared and restored three times with 100 ms pauses, about 600
                    // ms in total (3 × 2 × 100). The setter's thread is blocked for that time.
                    for (int i = 0; i < 3; i++)
                    {
                        Thread.Sleep(100);
                        MyFrmMain.sbDescription.Text = String.Empty;
                        Thread.Sleep(100);
                        MyFrmMain.sbDescription.Text = value;
                    }
                }
            }
        }


        //
        // ***** Methods *****
        //

        internal static void ShowParameter(RadTextBox tb, bool replaceAll, string appName, Point location)
        {
            // Needed to avoid exceptions thrown if dialog cannot be activated.
            if (frmLvParams != null && frmLvParams.Visible)
            {
                // Only one parameter window exists at a time: a visible one is brought to the
                // front instead of opening a second.
                frmLvParams.Activate();
                return;
            }
            frmLvParams = new FrmLvParams(appName, location, tb, replaceAll);
            frmLvParams.Show();
        }

        internal static void GetParamGroupsCb(RadDropDownList cb, string appName, string paramGroup)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            cb.Items.Add("<all>");
            RemoteRequest rr = RemoteRequest.Instance();
            // The facade is fetched by the name of its FacadeUrl member and cast to IFacade for
            // the item query.
            IFacade facade = (IFacade)rr.GetFacadeObject(FacadeUrl.ParameterGroups.ToString());

            SortedList paramGroups = facade.Items(appName);
            // BeginUpdate and EndUpdate bracket the fill so the list is not redrawn once for each
            // item added.
            cb.BeginUpdate();
            foreach (DictionaryEntry de in paramGroups)
            {
                ParamGroupData pgd = (ParamGroupData)de.Value;
                cb.Items.Add(pgd.Name);
            }
            if (cb.Items.Count != 0)
            {
                int index = cb.FindStringExact(paramGroup);
                if (index < 0) index = cb.FindStringExact("<none>");
                if (index >= 0) cb.SelectedIndex = index;
            }
            if (cb.SelectedIndex == -1) cb.SelectedIndex = 0;
            cb.EndUpdate();
        }

        /// <summary>
        /// This runs exactly the same steps as GetParamGroupsCb, with the same fixed first items
        /// and the same order of selection fallbacks.
        /// </summary>
        internal static void GetParamGroupsCbX(RadDropDownList cb, string appName, string paramGroup)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            cb.Items.Add("<all>");
            RemoteRequest rr = RemoteRequest.Instance();
            IFacade facade = (IFacade)rr.GetFacadeObject(FacadeUrl.ParameterGroups.ToString());

            SortedList paramGroups = facade.Items(appName);
            cb.BeginUpdate();
            foreach (DictionaryEntry de in paramGroups)
            {
                ParamGroupData pgd = (ParamGroupData)de.Value;
                cb.Items.Add(pgd.Name);
            }
            if (cb.Items.Count != 0)
            {
                int index = cb.FindStringExact(paramGroup);
                if (index < 0) index = cb.FindStringExact("<none>");
                if (index >= 0) cb.SelectedIndex = index;
            }
            if (cb.SelectedIndex == -1) cb.SelectedIndex = 0;
            cb.EndUpdate();
        }
        
        
        internal static void GetAlertLists(RadDropDownList cb, string appName, string alertListFind)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            IFacade facade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Alerts.ToString());

            cb.BeginUpdate();
            if (facade != null && facade.Items(appName).Count != 0)
            {
                foreach (DictionaryEntry de in facade.Items(appName))
                {
                    AlertData al = (AlertData)de.Value;
                    cb.Items.Add(al.Name);
                }
                if (alertListFind == null || alertListFind.Length == 0)
                {
                    cb.SelectedIndex = 0;
                    cb.EndUpdate();
                    return;
                }
            }

            if (alertListFind == null || alertListFind.Trim().Length == 0)
            {
                alertListFind = "<none>";
            }
            int index = cb.FindStringExact(alertListFind);
            if (index >= 0) cb.SelectedIndex = index;
            cb.EndUpdate();
        }

        //
        // ***** Events *****
        //

        private void activate_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping, disposing and clearing the timer on its first tick makes it a one-shot.
            // The event runs on a thread-pool thread, not the UI thread.
            activate.Enabled = false;
            activate.Dispose();
            activate = null;
        }

        private SecurityNode GetSecurityNode()
        {
            // The security node is created once with the application name current at first use,
            // and later calls return that same instance.
            if (securityNode == null)
            {
                securityNode = new SecurityNode(CurrentAppName);
            }
            return securityNode;
        }

        internal static TreeNode GetEmptyNode()
        {
            // The placeholder node has a null Tag, so every type test in handlers such as
            // tvMain_BeforeExpand fails and the node is ignored.
            TreeNode tn = new TreeNode();
            tn.Text = "Empty";
            tn.Tag = null;
            return tn;
        }

        internal Image GetImage(string name)
        {
            // This uses the resource manager created in StartupProcessing.
            // ResourceManager.GetObject returns null for an unknown name, so callers can receive
            // null.
            return (Image)myResource.GetObject(name);
        }

        #endregion Global Methods

        private void tvMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Clearing the selection and then setting it again makes expanding an application node
            // count as a fresh selection of that node.
            if (e.Node.Tag is ApplicationNode)
            {
                tvMain.SelectedNode = null;
                tvMain.SelectedNode = e.Node;
            }
            if (e.Node.Tag is StatusNode || e.Node.Tag is HistoryNode)
            {
                // When the diagram is hidden, the list view takes back the diagram's height and
                // the diagram collapses to 0. This is the state SaveSettings checks when it saves
                // the list height.
                if (!diagramViewControl.Visible)
                {
                    lvMain.Visible = true;
                    lvMain.Height = diagramViewControl.Height;
                    diagramViewControl.Height = 0;
                }
                rbnMain.Visible = true;
                cntlStatus.Visible = true;
            }
            if (e.Node.Tag is JobNode)
            {
                ((JobNode)e.Node.Tag).JobNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is StepNode)
            {
                ((StepNode)e.Node.Tag).StepNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is StepStepNode)
            {
                ((StepStepNode)e.Node.Tag).StepStepNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is JobJobNode)
            {
                ((JobJobNode)e.Node.Tag).JobJobNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is JobStepNode)
            {
                ((JobStepNode)e.Node.Tag).JobStepNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is SecurityNode)
            {
                ((SecurityNode)e.Node.Tag).SecurityNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is ComputerGroupNode)
            {
                ((ComputerGroupNode)e.Node.Tag).ComputerGroupNode_BeforeExpand(sender, e);
                return;
            }
            else if (e.Node.Tag is ComputerGroupGroupsNode)
            {
                ((ComputerGroupGroupsNode)e.Node.Tag).ComputerGroupNode_BeforeExpand(sender, e);
                return;
            }
        }
    }
}
