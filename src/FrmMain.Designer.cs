namespace AlneNo.SmartBatch.SbAdmin
{
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Properties;

    public partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        // Ribbon
        internal RadRibbonBar rbnMain;
        internal RibbonTab rbnHome;
        internal RibbonTab rbnFile;
        internal RibbonTab rbnHelp;
        internal RadButtonElement radButtonRibbonMain;
        internal RadButtonElement rtbnAdd;
        internal RadButtonElement rtbnDelete;
        internal RadButtonElement rtbnProperties;
        internal RadButtonElement rtbnRefresh;
        internal RadButtonElement rtbnOperations;
        internal RadButtonElement rtbnSteps;
        internal RadButtonElement rtbnJobs;
        internal RadButtonElement rtbnComputerGroups;
        internal RadButtonElement rtbnDepends;
        internal RadButtonElement rtbnSchedules;
        internal RadButtonElement rtbnParameters;
        internal RadButtonElement rtbnParameterGroups;
        internal RadButtonElement rtbnOperators;
        internal RadButtonElement rtbnAlertLists;
        internal RadButtonElement rtbnStatus;
        internal RadButtonElement rtbnHistory;
        internal RadButtonElement rtbnSecurity;
        internal RadButtonElement rtbnRunbook;
        internal RadButtonElement rtbnNotifySetup;
        internal RadButtonElement rtbnReportView;
        internal RadButtonElement rtbnTreeViewHide;
        internal RadButtonElement rbDashBoard;
        internal RadButtonElement radButtonElement1;
        internal RadButtonElement rbOverview;
        internal RadButtonElement rtbnHelp;
        internal RadButtonElement rtbnExit;
        internal RadDropDownListElement cbThemes;
        internal RadButtonElement mnuConnect;
        internal RadButtonElement mnuReportView;
        internal RadButtonElement mnuDbMgmt;
        internal RadButtonElement mnuRegister;
        internal RadButtonElement mnuExit;
        internal RadButtonElement mnuHelpIndex;
        internal RadButtonElement mnuTutorial;
        internal RadButtonElement mnuFENVEZAWeb;
        internal RadButtonElement mnuAbout;

        // Views
        internal RadSplitContainer radSplitLeft;
        internal SplitPanel splitPanelLeft;
        internal SplitPanel splitPanelRight;
        internal RadSplitContainer radSplitMain;
        internal SplitPanel splitPanelTv;
        internal SplitPanel splitListStatus;
        internal TreeView tvMain;
        internal RadListView lvMain;
        internal RadLabel htmlView;
        internal DiagramViewControl diagramViewControl;
        internal Dashboard dashBoardControl;
        internal Telerik.ReportViewer.WinForms.ReportViewer reportViewer1;
        internal RadPageView knMain;
        internal RadPageViewPage tbStatus;
        internal RadPageViewPage tbHistory;
        internal RadPageViewPage tbHistoryChart;
        internal RadPageViewPage tbSchedResourceView;
        internal RadPageViewPage tbSchedList;
        internal RadPageViewPage tbProcesses;
        internal RadPageViewPage tbRemoteAgent;
        internal StatusControl cntlStatus;
        internal HistoryControl cntlHistory;
        internal HistoryChartControl cntlHistoryChart;
        internal ScheduleView cntlSchedView;
        internal RadListView lvScheduled;
        internal RadListView lvProcess;
        internal StatusServer statusServer;
        internal ContextMenuStrip cmTv;
        internal ContextMenuStrip cmLv;
        internal ContextMenuStrip cmSv;

        // Status bar
        internal RadStatusStrip sbMain;
        internal RadLabelElement sbUser;
        internal RadLabelElement sbDescription;
        internal RadLabelElement sbEsComputer;
        internal RadLabelElement sbListCount;
        internal RadLabelElement sbStatusListCount;

        // Components
        internal ImageList ilToolBar;
        internal HelpProvider hlpAdminHtml;
        internal Timer tmrTime;

        private RadButtonElement Button(string text, System.Drawing.Image image, System.EventHandler click)
        {
            RadButtonElement button = new RadButtonElement();
            button.Text = text;
            button.Image = image;
            button.Click += click;
            return button;
        }

        private RadRibbonBarGroup Group(string text, params Telerik.WinControls.RadItem[] items)
        {
            RadRibbonBarGroup group = new RadRibbonBarGroup();
            group.Text = text;
            foreach (Telerik.WinControls.RadItem item in items)
            {
                group.Items.Add(item);
            }
            return group;
        }

        private RadPageViewPage Page(string text, Control control)
        {
            RadPageViewPage page = new RadPageViewPage();
            page.Text = text;
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            this.knMain.Pages.Add(page);
            return page;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ilToolBar = new ImageList(this.components);
            this.hlpAdminHtml = new HelpProvider();
            this.tmrTime = new Timer(this.components);
            this.cmTv = new ContextMenuStrip(this.components);
            this.cmLv = new ContextMenuStrip(this.components);
            this.cmSv = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // ilToolBar
            // 
            this.ilToolBar.ColorDepth = ColorDepth.Depth32Bit;
            this.ilToolBar.Images.Add("Help", Resources.Help16);
            this.ilToolBar.Images.Add("Refresh", Resources.view_refresh);
            this.ilToolBar.Images.Add("Properties", Resources.properties16);
            this.ilToolBar.Images.Add("Runbook", Resources.Runbook16);
            this.ilToolBar.Images.Add("Delete", Resources.delete16);
            this.ilToolBar.Images.Add("Add", Resources.New16);
            this.ilToolBar.Images.Add("Execute", Resources.G16);
            this.ilToolBar.Images.Add("DiagramView", Resources.node_tree_icon16);
            this.ilToolBar.Images.Add("Expand", Resources.Expand);
            this.ilToolBar.Images.Add("ServiceSettings", Resources.services);
            this.ilToolBar.Images.Add("Operation", Resources.Operation16);
            this.ilToolBar.Images.Add("ViewAppLog", Resources.Log1Small);
            this.ilToolBar.Images.Add("Step", Resources.Step16);
            this.ilToolBar.Images.Add("StatusRunning", Resources.Status16);
            this.ilToolBar.Images.Add("StatusHold", Resources.Time_Clock_icon16);
            this.ilToolBar.Images.Add("Security", Resources.Security16);
            this.ilToolBar.Images.Add("ReportView", Resources.ReportView);
            this.ilToolBar.Images.Add("Job", Resources.job16);
            this.ilToolBar.Images.Add("Dependency", Resources.Depend16);
            this.ilToolBar.Images.Add("Computer", Resources.server_database_icon16);
            this.ilToolBar.Images.Add("AuditInfo", Resources.History16);
            this.ilToolBar.Images.Add("AppGroup", Resources.Apps16);
            this.ilToolBar.Images.Add("Folder", Resources.FOLDER04);
            this.ilToolBar.Images.Add("File", Resources.page16_icon);
            // 
            // rbnMain: the ribbon's Home, File and Help tabs
            // 
            this.radButtonRibbonMain = this.Button("", Resources.otclogosmwhite, null);
            this.rtbnAdd = this.Button("New", Resources.New16, this.tbNew_Click);
            this.rtbnDelete = this.Button("Delete", Resources.delete16, this.tbDelete_Click);
            this.rtbnProperties = this.Button("Properties", Resources.properties16, this.tbProperties_Click);
            this.rtbnRefresh = this.Button("Refresh", Resources.view_refresh, this.tbRefresh_Click);
            this.rtbnOperations = this.Button("Operations", Resources.Operation16, this.tbOperations_Click);
            this.rtbnSteps = this.Button("Steps", Resources.Step16, this.tbSteps_Click);
            this.rtbnJobs = this.Button("Jobs", Resources.job16, this.tbJobs_Click);
            this.rtbnComputerGroups = this.Button("Computer Groups", Resources.server_database_icon16, this.tbComputerGroups_Click);
            this.rtbnDepends = this.Button("Dependencies", Resources.Depend16, this.tbDependencies_Click);
            this.rtbnSchedules = this.Button("Schedules", Resources.Sched16, this.tbSchedules_Click);
            this.rtbnParameters = this.Button("Parameters", Resources.Param16, this.tbParameters_Click);
            this.rtbnParameterGroups = this.Button("Parameter Groups", Resources.ParamGroupX16, this.tbParamGroups_Click);
            this.rtbnOperators = this.Button("Operators", Resources.Users16, this.tbOperators_Click);
            this.rtbnAlertLists = this.Button("Alert Lists", Resources.Alarm16, this.tbAlertLists_Click);
            this.rtbnStatus = this.Button("Status", Resources.Status16, this.tbStatus_Click);
            this.rtbnHistory = this.Button("History", Resources.History16, this.tbHistory_Click);
            this.rtbnSecurity = this.Button("Security", Resources.Security16, this.tbSecurity_Click);
            this.rtbnRunbook = this.Button("Runbook", Resources.Runbook16, this.tbRunbook_Click);
            this.rtbnNotifySetup = this.Button("Notify Setup", Resources.Notify16, this.tbNotifySetup_Click);
            this.rtbnReportView = this.Button("Report View", Resources.ReportView, this.tbReportView_Click);
            this.rtbnTreeViewHide = this.Button("Tree", Resources.tv16, this.tbTreeViewHide_Click);
            this.rbDashBoard = this.Button("Dashboard", Resources.DashboardView32, this.rbDashBoard_Click);
            this.radButtonElement1 = this.Button("Dashboard List", Resources.GRAPH01, this.radButtonElement1_Click);
            this.rbOverview = this.Button("Overview", Resources.globe, this.rbOverview_Click);
            this.rtbnHelp = this.Button("Help", Resources.Help16, this.tbHelp_Click);
            this.rtbnExit = this.Button("Exit", Resources.ExitX, this.tbExit_Click);
            this.cbThemes = new RadDropDownListElement();
            this.cbThemes.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbThemes.ToolTipText = "Theme";
            this.cbThemes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbThemes_SelectedIndexChanged);
            this.mnuConnect = this.Button("Connect", Resources.Connect, this.mnuConnect_Click);
            this.mnuReportView = this.Button("Report View", Resources.report_icon16, this.mnuReportView_Click);
            this.mnuDbMgmt = this.Button("Database Management", Resources.Database_gear, this.mnuDbMgmt_Click);
            this.mnuRegister = this.Button("Register", Resources.page16_icon, this.mnuRegister_Click);
            this.mnuExit = this.Button("Exit", Resources.ExitX, this.mnuExit_Click);
            this.mnuHelpIndex = this.Button("Help Index", Resources.HelpIndex32_icon, this.mnuHelpIndex_Click);
            this.mnuTutorial = this.Button("Tutorial", Resources.help_icon16, this.mnuTutorial_Click);
            this.mnuFENVEZAWeb = this.Button("Web Page", Resources.Web, this.mnuFENVEZAWeb_Click);
            this.mnuAbout = this.Button("About", Resources.HelpAbout16_icon, this.mnuAbout_Click);
            this.rbnHome = new RibbonTab();
            this.rbnHome.Text = "Home";
            this.rbnHome.Items.Add(this.Group("Edit", this.radButtonRibbonMain, this.rtbnAdd, this.rtbnDelete, this.rtbnProperties, this.rtbnRefresh));
            this.rbnHome.Items.Add(this.Group("Objects", this.rtbnOperations, this.rtbnSteps, this.rtbnJobs, this.rtbnComputerGroups, this.rtbnDepends,
                this.rtbnSchedules, this.rtbnParameters, this.rtbnParameterGroups, this.rtbnOperators, this.rtbnAlertLists));
            this.rbnHome.Items.Add(this.Group("Views", this.rtbnStatus, this.rtbnHistory, this.rtbnSecurity, this.rtbnRunbook, this.rtbnNotifySetup,
                this.rtbnReportView, this.rtbnTreeViewHide, this.rbDashBoard, this.radButtonElement1, this.rbOverview));
            this.rbnHome.Items.Add(this.Group("Program", this.cbThemes, this.rtbnHelp, this.rtbnExit));
            this.rbnFile = new RibbonTab();
            this.rbnFile.Text = "File";
            this.rbnFile.Items.Add(this.Group("File", this.mnuConnect, this.mnuReportView, this.mnuDbMgmt, this.mnuRegister, this.mnuExit));
            this.rbnHelp = new RibbonTab();
            this.rbnHelp.Text = "Help";
            this.rbnHelp.Items.Add(this.Group("Help", this.mnuHelpIndex, this.mnuTutorial, this.mnuFENVEZAWeb, this.mnuAbout));
            this.rbnMain = new RadRibbonBar();
            this.rbnMain.Name = "rbnMain";
            this.rbnMain.Height = 90;
            this.rbnMain.CommandTabs.Add(this.rbnHome);
            this.rbnMain.CommandTabs.Add(this.rbnFile);
            this.rbnMain.CommandTabs.Add(this.rbnHelp);
            // 
            // sbMain
            // 
            this.sbUser = new RadLabelElement();
            this.sbDescription = new RadLabelElement();
            this.sbEsComputer = new RadLabelElement();
            this.sbListCount = new RadLabelElement();
            this.sbStatusListCount = new RadLabelElement();
            this.sbMain = new RadStatusStrip();
            this.sbMain.Name = "sbMain";
            this.sbMain.Items.Add(this.sbUser);
            this.sbMain.Items.Add(this.sbDescription);
            this.sbMain.Items.Add(this.sbEsComputer);
            this.sbMain.Items.Add(this.sbListCount);
            this.sbMain.Items.Add(this.sbStatusListCount);
            // 
            // tvMain: the tree, left
            // 
            this.tvMain = new TreeView();
            this.tvMain.Name = "tvMain";
            this.tvMain.Dock = DockStyle.Fill;
            this.tvMain.HideSelection = false;
            this.tvMain.ImageList = this.ilToolBar;
            this.tvMain.ContextMenuStrip = this.cmTv;
            this.tvMain.Click += new System.EventHandler(this.tvMain_Click);
            this.tvMain.BeforeExpand += new TreeViewCancelEventHandler(this.tvMain_BeforeExpand);
            this.tvMain.AfterSelect += new TreeViewEventHandler(this.tvMain_AfterSelect);
            // 
            // lvMain, the diagram, the dashboard, the report viewer and the overview: top right
            // 
            this.lvMain = new RadListView();
            this.lvMain.Name = "lvMain";
            this.lvMain.Dock = DockStyle.Fill;
            this.lvMain.ViewType = ListViewType.DetailsView;
            this.lvMain.MultiSelect = true;
            this.lvMain.ImageList = this.ilToolBar;
            this.lvMain.ContextMenuStrip = this.cmLv;
            this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
            this.lvMain.DoubleClick += new System.EventHandler(this.lvMain_DoubleClick);
            this.lvMain.MouseUp += new MouseEventHandler(this.lvMain_MouseUp);
            this.lvMain.CellFormatting += new ListViewCellFormattingEventHandler(this.lvMain_CellFormatting);
            this.lvMain.VisualItemCreating += new ListViewVisualItemCreatingEventHandler(this.lvMain_VisualItemCreating);
            this.lvMain.VisualItemFormatting += new ListViewVisualItemEventHandler(this.lvMain_VisualItemFormatting);
            this.htmlView = new RadLabel();
            this.htmlView.Name = "htmlView";
            this.htmlView.Dock = DockStyle.Fill;
            this.htmlView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.diagramViewControl = new DiagramViewControl();
            this.diagramViewControl.Name = "diagramViewControl";
            this.diagramViewControl.Dock = DockStyle.Fill;
            this.diagramViewControl.Visible = false;
            this.dashBoardControl = new Dashboard();
            this.dashBoardControl.Name = "dashBoardControl";
            this.dashBoardControl.Dock = DockStyle.Fill;
            this.dashBoardControl.Visible = false;
            this.reportViewer1 = new Telerik.ReportViewer.WinForms.ReportViewer();
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Visible = false;
            this.splitPanelTv = new SplitPanel();
            this.splitPanelTv.Name = "splitPanelTv";
            this.splitPanelTv.Controls.Add(this.lvMain);
            this.splitPanelTv.Controls.Add(this.diagramViewControl);
            this.splitPanelTv.Controls.Add(this.dashBoardControl);
            this.splitPanelTv.Controls.Add(this.reportViewer1);
            this.splitPanelTv.Controls.Add(this.htmlView);
            // 
            // knMain: the status pages, bottom right
            // 
            this.knMain = new RadPageView();
            this.knMain.Name = "knMain";
            this.knMain.Dock = DockStyle.Fill;
            this.cntlStatus = new StatusControl();
            this.cntlHistory = new HistoryControl();
            this.cntlHistoryChart = new HistoryChartControl();
            this.cntlSchedView = new ScheduleView();
            this.lvScheduled = new RadListView();
            this.lvScheduled.Name = "lvScheduled";
            this.lvScheduled.ViewType = ListViewType.DetailsView;
            this.lvScheduled.MouseUp += new MouseEventHandler(this.lvScheduled_MouseUp);
            this.lvScheduled.CellFormatting += new ListViewCellFormattingEventHandler(this.lvScheduled_CellFormatting);
            this.lvScheduled.VisualItemCreating += new ListViewVisualItemCreatingEventHandler(this.lvScheduled_VisualItemCreating);
            this.lvScheduled.VisualItemFormatting += new ListViewVisualItemEventHandler(this.lvScheduled_VisualItemFormatting);
            this.lvProcess = new RadListView();
            this.lvProcess.Name = "lvProcess";
            this.lvProcess.ViewType = ListViewType.DetailsView;
            this.lvProcess.MouseUp += new MouseEventHandler(this.lvProcess_MouseUp);
            this.lvProcess.CellFormatting += new ListViewCellFormattingEventHandler(this.lvProcess_CellFormatting);
            this.lvProcess.VisualItemCreating += new ListViewVisualItemCreatingEventHandler(this.lvProcess_VisualItemCreating);
            this.lvProcess.VisualItemFormatting += new ListViewVisualItemEventHandler(this.lvProcess_VisualItemFormatting);
            this.statusServer = new StatusServer();
            // The pages stand in the order of StatusPages.
            this.tbStatus = this.Page("Status", this.cntlStatus);
            this.tbHistory = this.Page("History", this.cntlHistory);
            this.tbHistoryChart = this.Page("History Chart", this.cntlHistoryChart);
            this.tbSchedResourceView = this.Page("Schedule Resource View", this.cntlSchedView);
            this.tbSchedList = this.Page("Schedule List", this.lvScheduled);
            this.tbProcesses = this.Page("Processes", this.lvProcess);
            this.tbRemoteAgent = this.Page("Remote Agents", this.statusServer);
            this.knMain.SelectedPageChanged += new System.EventHandler(this.knMain_SelectedPageChanged);
            this.splitListStatus = new SplitPanel();
            this.splitListStatus.Name = "splitListStatus";
            this.splitListStatus.Controls.Add(this.knMain);
            this.splitListStatus.Resize += new System.EventHandler(this.splitListStatus_Resize);
            // 
            // radSplitMain (list above the status pages) beside the tree in radSplitLeft
            // 
            this.radSplitMain = new RadSplitContainer();
            this.radSplitMain.Name = "radSplitMain";
            this.radSplitMain.Dock = DockStyle.Fill;
            this.radSplitMain.Orientation = Orientation.Horizontal;
            this.radSplitMain.Controls.Add(this.splitPanelTv);
            this.radSplitMain.Controls.Add(this.splitListStatus);
            this.radSplitMain.Resize += new System.EventHandler(this.radSplitMain_Resize);
            this.splitPanelLeft = new SplitPanel();
            this.splitPanelLeft.Name = "splitPanelLeft";
            this.splitPanelLeft.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            this.splitPanelLeft.SizeInfo.AbsoluteSize = new System.Drawing.Size(250, 0);
            this.splitPanelLeft.Controls.Add(this.tvMain);
            this.splitPanelRight = new SplitPanel();
            this.splitPanelRight.Name = "splitPanelRight";
            this.splitPanelRight.Controls.Add(this.radSplitMain);
            this.radSplitLeft = new RadSplitContainer();
            this.radSplitLeft.Name = "radSplitLeft";
            this.radSplitLeft.Dock = DockStyle.Fill;
            this.radSplitLeft.Controls.Add(this.splitPanelLeft);
            this.radSplitLeft.Controls.Add(this.splitPanelRight);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.radSplitLeft);
            this.Controls.Add(this.sbMain);
            this.Controls.Add(this.rbnMain);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Closed += new System.EventHandler(this.FrmMain_Closed);
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
