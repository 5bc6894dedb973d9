namespace AlneNo.SmartBatch.SbAdmin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Security.Principal;
    using System.Windows.Forms;
    using AlneNo.SmartBatch.Data;
    using AlneNo.SmartBatch.Util;

    /// <summary>
    /// The main window's start, its views and the properties that the nodes and forms reach it
    /// through.
    /// </summary>
    public partial class FrmMain
    {
        internal StatusNode statusNode;
        internal HistoryNode historyNode;
        internal StatusServerNode statusServerNode;
        internal StatusScheduleNode statusScheduleNode;
        internal ProcessNode processNode;
        internal SecurityNode securityNode;
        internal bool formLoaded = false;
        internal TreeNode FirstAppGroupNode = null;

        private string computer = null;
        private System.Timers.Timer activate = null;
        private Size statusSize;
        private bool okToUpdateSize = true;
        private int colIndexLvMain = 0;
        private int colIndexLvSchedule = 0;
        private int colIndexLvProcess = 0;
        private string lvMainNameBeforeEdit = string.Empty;

        /// <summary>The operation editor's width and height used when no saved one applies.</summary>
        private const int editorDefaultSize = 300;

        /// <summary>Stands for both coordinates of a maximized window in the settings file.</summary>
        private const string MaxWindowRestoreValue = "Max";

        public FrmMain()
        {
            InitializeComponent();
            myFrmMain = this;
            myTabMain = knMain;
        }

        public static FrmMain MyFrmMain
        {
            get { return myFrmMain; }
        }

        internal static Telerik.WinControls.UI.RadPageView MyTabMain
        {
            get { return myTabMain; }
        }

        internal static Color LvBackColor
        {
            get { return backColor; }
        }

        internal static Color LvForeColor
        {
            get { return foreColor; }
        }

        internal static Color LvBackAltColor
        {
            get { return backAltColor; }
        }

        private static NodeReference CurrentNodes
        {
            get { return (NodeReference)appGroupNodes[CurrentAppName]; }
        }

        internal JobNode JobNodeValue
        {
            get { return CurrentNodes.jobNode; }
        }

        internal StepNode StepNodeValue
        {
            get { return CurrentNodes.stepNode; }
        }

        internal StatusNode StatusNodeValue
        {
            get { return CurrentNodes.statusNode; }
        }

        internal ScheduleNode ScheduleNodeValue
        {
            get { return CurrentNodes.scheduleNode; }
        }

        /// <summary>
        /// The server's proxy is made anew for the computer that the logon box names.
        /// </summary>
        private void EsConnect()
        {
            ServerSet = null;
            MyTrace.WriteLineInfo("Executive Server: " + Remote.Url("ServerSettings"));
        }

        /// <summary>
        /// Every node copies these in its constructor, so they are set before the first node.
        /// </summary>
        private void SetNodeData()
        {
            NodeData nodeData = NodeData.GetNodeDataInstance();
            nodeData.AppName = CurrentAppName;
            nodeData.FrmMain = this;
            nodeData.Tv = tvMain;
            nodeData.Lv = lvMain;
            nodeData.Il = ilToolBar;
            nodeData.LvProcess = lvProcess;
            nodeData.LvStatus = cntlStatus.LvStatus;
            nodeData.LvHistory = cntlHistory.LvHistory;
            nodeData.LvScheduled = lvScheduled;
            nodeData.CmTv = cmTv;
            nodeData.CmLv = cmLv;
            nodeData.CmSv = cmSv;
            nodeData.ReportViewer = reportViewer1;
        }

        /// <summary>
        /// The overview that the browser view shows.
        /// </summary>
        private void loadHtmlView()
        {
            htmlView.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        /// <summary>
        /// The computer of the last session (SaveSettings' ComputerValue) is offered at logon.
        /// </summary>
        private void LoadStartupComputer()
        {
            ConfigFileManager cfg = new ConfigFileManager(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + "_Config.xml", false);
            string value = cfg.GetConfigValue("AdminConfiguration", "ComputerValue");
            if (!String.IsNullOrEmpty(value))
            {
                selectedComputer = value;
                Remote.EsComputer = value;
            }
        }

        private void SetupNodes()
        {
            // The logon dropped the proxies; the Processes page lists the server's computer.
            ProcessNode.Mgr = (Facade.IProcessManager)Activator.GetObject(typeof(Facade.IProcessManager), Remote.Url(Facade.FacadeUrl.ProcessManager.ToString()));
            tvMain.Nodes.Clear();
            new Sb32Node().InitialNode(this);
        }

        internal void TurnOffToolBarButtons()
        {
            foreach (Telerik.WinControls.UI.RadButtonElement button in new Telerik.WinControls.UI.RadButtonElement[] {
                rtbnAdd, rtbnDelete, rtbnProperties, rtbnRefresh, rtbnOperations, rtbnSteps, rtbnJobs, rtbnComputerGroups,
                rtbnDepends, rtbnSchedules, rtbnParameters, rtbnParameterGroups, rtbnOperators, rtbnAlertLists, rtbnHistory })
            {
                button.Enabled = false;
            }
        }

        private void ShowStatus()
        {
            knMain.SelectedPage = tbStatus;
        }

        private void ShowHistory()
        {
            knMain.SelectedPage = tbHistory;
        }

        /// <summary>
        /// The report of the given node's list (a status page's), else of the selected tree node's,
        /// in the report viewer. The viewer is cleared first, so a node with no report shows none.
        /// </summary>
        internal void SetReportView(INode node = null)
        {
            node = node ?? tvMain.SelectedNode?.Tag as INode;
            if (node == null)
            {
                return;
            }
            reportViewer1.Visible = true;
            reportViewer1.BringToFront();
            reportViewer1.ReportSource = null;
            reportViewer1.RefreshReport();
            node.CreateReport();
        }

        /// <summary>
        /// The diagram of an operation, step or job, in place of the list.
        /// </summary>
        internal void SetDiagramView(string objectType, string name)
        {
            ShowDiagram();
            if (objectType == ObjectTypes.Operation.ToString())
            {
                diagramViewControl.DiagramOperation(name);
            }
            else if (objectType == ObjectTypes.Step.ToString())
            {
                diagramViewControl.DiagramStep(name);
            }
            else if (objectType == ObjectTypes.Job.ToString())
            {
                diagramViewControl.DiagramJob(name);
            }
        }

        /// <summary>
        /// The diagram of a dependency, or of all dependencies when no object is given.
        /// </summary>
        internal void SetDiagramViewDepends(string name, string objectType = null, string objectName = null)
        {
            ShowDiagram();
            if (objectType == null)
            {
                diagramViewControl.DiagramDependencies(name);
            }
            else
            {
                diagramViewControl.DiagramDependencies(name, objectType, objectName);
            }
        }

        private void ShowDiagram()
        {
            reportViewer1.Visible = false;
            diagramViewControl.Visible = true;
            diagramViewControl.BringToFront();
        }

        /// <summary>
        /// Selecting a tree node fills the list with its items and sets its menus and toolbar.
        /// </summary>
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!formLoaded || !(e.Node.Tag is INode))
            {
                return;
            }
            INode node = (INode)e.Node.Tag;
            // A node under an application group makes that group the current one.
            for (TreeNode parent = e.Node; parent != null; parent = parent.Parent)
            {
                if (parent.Tag is ApplicationNode)
                {
                    CurrentAppName = node.AppName;
                }
            }
            // The list and the status pages take the place of the overview (the root node's click
            // shows it again).
            SetBrowserView(false);
            TurnOffToolBarButtons();
            node.FillList(node.AppName);
            node.UpdateToolBar();
        }
    }
}
