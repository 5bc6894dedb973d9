/*
 * Shows one step in the admin tool's tree and list view, and saves the tool's user and application
 * settings. StepStepNode shows the step held in sd as a single list row. It builds tree and list
 * context menus whose handlers execute, delete, edit or show runbooks through the step facade, and
 * it adds one child tree node per step operation when its node expands. Its Steps list is cached
 * and reloaded from the facade when dirtyList is set, which Add, Update and the delete methods do.
 * TVNode holds a name and an integer type for tree entries. AdminUserSettings keeps layout values
 * in sbAdmin.config under the user's application data folder, and AdminAppSettings XML-serializes
 * itself to a per-user .config file beside the executable.
 */
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin {
/// <summary>
/// Node for one step: sd is the step it shows, node is the tree node it was created for, and il
/// supplies the images passed on to the forms and child nodes it creates.
/// </summary>
public class StepStepNode:BaseNode, INode {
	private const string reportName = "StepReport.rpt";
	private const string tempNode = "dummy";
    private const int STEP_IMAGE_INDEX = 23;

	private TreeNode node;
    private StepData sd;
	private static string displayName = "Steps";
	/// <summary>
	/// Static, so every instance shares one facade; StepFacade creates it on first use, and its
	/// setter lets another facade be put in its place.
	/// </summary>
	internal static IFacade stepFacade = null;

    /// <summary>
    /// Only stores references; nothing is shown until FillList runs.
    /// </summary>
    public StepStepNode(string appName, StepData sd, ImageList il,
                                          TreeNode node) {
        this.appName= appName;
        this.sd     = sd;
        this.il     = il;
        this.node   = node;
    }

	/// <summary>
	/// Returns the cached step list for AppName and asks the facade again only while dirtyList is
	/// set. Clearing the flag afterwards makes later reads reuse the same list until Add, Update or
	/// a delete marks it dirty again.
	/// </summary>
	public SortedList Steps {
		get {
			if (dirtyList) {
				sortedList = StepFacade.Items(AppName);
				dirtyList = false;
			}
			return sortedList;
		}
	}

    /// <summary>
    /// The first call gets the facade from RemoteRequest using the Steps URL name; later calls from
    /// any instance return the same object.
    /// </summary>
    internal static IFacade StepFacade {
        get {
            if (stepFacade == null) {
                stepFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
            }
            return stepFacade;
        }
        set {
            stepFacade = value;
        }
    }
    
    public string DisplayName {
	    get {
		    return displayName;
	    }
    }

    public string AppName {
	    get {
		    return appName;
	    }
        set {
            appName = value;
        }
    }

    /// <summary>
    /// Does nothing without a selected row; otherwise opens the step form modally for sd, which is
    /// the only row the list holds.
    /// </summary>
    public void Edit_Click(object sender, EventArgs e) {
        if (lv.SelectedItems.Count == 0) {
            return;
        }
        var frmStep = new FrmStep(sd, il);
        frmStep.ShowDialog();
    }// end Edit_Click

    private void Help_Click(object sender, EventArgs e) {
        AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Steps.ToString());
    }

    /// <summary>
    /// Clearing first keeps repeated FillList calls from stacking duplicate entries; "-" items are
    /// separators and icons are looked up by key in the main form's toolbar image list.
    /// </summary>
    private void AddContextMenuTv() {
        cmTv.Items.Clear();
        cmTv.Items.Add("Delete Step", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(DeleteTv_Click));
        cmTv.Items.Add("-");
        cmTv.Items.Add("Execute Step", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new EventHandler(ExecuteTv_Click));
        cmTv.Items.Add("-");
        cmTv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(EditStepTv_Click));
        cmTv.Items.Add("-");
        cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(RunbookTv_Click));
        cmTv.Items.Add("-");
        cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
        cmTv.Items.Add("-");
        cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
    }// end AddContextMenuTv

    /// <summary>
    /// Mirrors the tree menu but wires the list handlers, which act on the selected row. Diagram
    /// View is added only when FrmMain.Enterprise is true, and the Report View icon comes from
    /// GetImage rather than the toolbar list.
    /// </summary>
    private void AddContextMenuLv() {
        #region tv
        cmLv.Items.Clear();
        cmLv.Items.Add("Delete Step", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(Delete_Click));
        cmLv.Items.Add("-");
        cmLv.Items.Add("Execute", FrmMain.MyFrmMain.ilToolBar.Images["Execute"], new EventHandler(Execute_Click));
        cmLv.Items.Add("-");
        cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(Edit_Click));
        cmLv.Items.Add("-");
        cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(Runbook_Click));
        cmLv.Items.Add("-");
        cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
        cmLv.Items.Add("-");
        if (FrmMain.Enterprise == true) {
            cmLv.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], new EventHandler(DiagramView_Click));
        }
        cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
        cmLv.Items.Add("-");
        cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
        #endregion
    }// end AddContextMenuLv

	public void InitialNode() {
	}// end InitialNode

	/// <summary>Fills the list view with the step and rebuilds the context menus</summary>
	public void FillList(string appName) {
		// Order matters: appName is stored first because AddItems and the menu handlers read it,
		// and the rows are cleared and the columns rebuilt before the row is added. Any exception
		// is traced instead of thrown, and the finally restores the normal cursor even after a
		// failure.
		try {
            this.appName = appName;
            this.lv.Items.Clear();
            SetColumnHeaders();
			Cursor.Current = Cursors.WaitCursor;
			AddItems();
            AddContextMenuTv();
            AddContextMenuLv();
        } catch (Exception e) {
			MyTrace.WriteLineErrorEx(e.ToString(), e);
        } finally {
			Cursor.Current = Cursors.Default;
		}
	}// end FillList

    /// <summary>
    /// Adds exactly one row, built from sd and titled with its name. Its cells are addressed by
    /// column name, so the strings must match the headers SetColumnHeaders creates.
    /// </summary>
    private void AddItems() {
        ListViewSetup(lv);
        lv.FullRowSelect = true;
        var node = new Telerik.WinControls.UI.ListViewDataItem(sd.Name);
        this.lv.Items.Add(node);
        node["Step Name"] = sd.Name;
        node["Description"] = sd.Description;
        // A next run date at or before ScheduleData.LowDate is treated as no scheduled run, so the
        // date and time cells stay blank. A later date is shown in long form, with times worked
        // out from sd's run window and start time.
        if (sd.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0) {
            node["Next Run Date"] = "";
            node["Next Run Time"] = "";
            node["Time Detail"]   = "";
        } else {
            node["Next Run Date"] = sd.NextRunDate.ToLongDateString();
            node["Next Run Time"] = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, true);
            node["Time Detail"]   = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, false);
        }

        // Time Detail is written again whatever branch ran above, so it holds the LowestTime
        // result even when the date cells are blank.
        node["Time Detail"] = FrmMain.LowestTime(sd.RunBetween, sd.ScheduleStartTime, false);

        // Enabled steps get image 25; other steps keep whatever image the item was created with.
        if (sd.Enabled == true) {
            node.ImageIndex = 25;
        }
        // The count is fixed at 1 because this node lists only its own step.
        FrmMain.MyFrmMain.sbListCount.Text = "Step List Items: 1";
    }// end AddItems

    /// <summary>
    /// Column names here are the keys AddItems writes cells under, and the widths come from the
    /// GetHdr properties below.
    /// </summary>
    private void SetColumnHeaders() {
        ListViewSetup(lv);
        lv.Columns.Clear();
        AddColumnHeader(lv, "Step Name", this.GetHdrNameSize);
        AddColumnHeader(lv, "Description", this.GetHdrDescriptionSize);
        AddColumnHeader(lv, "Next Run Date", this.GetHdrNextRunDateSize);
        AddColumnHeader(lv, "Next Run Time", this.GetHdrNextRunTimeSize);
        AddColumnHeader(lv, "Time Detail", this.GetHdrTimeDetailSize);
    }// end SetColumnHeaders

    public void FillTv() {
    }// end FillTv

    public void FillTvMenu() {
	}// end FillTvMenu
	
    /// <summary>
    /// Replaces the list menu with a shorter one without icons (Properties, Diagram View, Refresh),
    /// discarding whatever AddContextMenuLv built.
    /// </summary>
    public void FillLvMenu() {
        #region Initial menu
        this.cmLv.Items.Clear();
        this.cmLv.Items.Add("Properties", null, new System.EventHandler(this.EditStep_Click));
        this.cmLv.Items.Add("-");
        this.cmLv.Items.Add( "Diagram View", null, new System.EventHandler(this.DiagramView_Click));
        this.cmLv.Items.Add("-");
        this.cmLv.Items.Add("Refresh", null, new System.EventHandler(this.Refresh_Click));
        #endregion
    }// end FillLvMenu
    


	public void FillToolBar() {
	}// end FillToolBar

	/// <summary>
	/// Takes the step name from the selected tree node's text, so a tree node must be selected when
	/// this runs.
	/// </summary>
	private void RunbookTv_Click(object sender, EventArgs e) {
		ShowRunbook(AppName, ObjectTypes.Step.ToString(), tv.SelectedNode.Text);
	}// end RunbookTv_Click

	/// <summary>
	/// Uses the first selected row's text as the step name and does nothing when no row is
	/// selected.
	/// </summary>
	private void Runbook_Click(object sender, EventArgs e) {
		if (this.lv.SelectedItems.Count == 0) {
			return;
		}
		ShowRunbook(AppName, ObjectTypes.Step.ToString(), this.lv.SelectedItems[0].Text);
	}// end Runbook_Click
	
    /// <summary>
    /// Gets a fresh Steps facade, cast to ISteps for Item and Execute. When sd is null, it loads
    /// the step named by the first selected row and keeps it in sd. The current user's name is
    /// stored in ModUser before the confirmation dialog, and Execute runs only if the dialog
    /// returns OK.
    /// </summary>
    private void ExecuteStep(string name) {
        ISteps stepFacade = (ISteps)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
        if (sd == null) {
            sd = (StepData)stepFacade.Item(appName, lv.SelectedItems[0].Text);
        }
        var frm = new FrmSelectObjectExecute(appName, sd, ObjectAction.Execute);
        sd.ModUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
        if (frm.ShowDialog() != DialogResult.OK) {
            return;
        }
        stepFacade.Execute(sd, null);
    }// end ExecuteStep

    /// <summary>
    /// Acts only when the selected tree node's Tag is a StepStepNode. An ApplicationException is
    /// handed to ProcessError, and other exceptions propagate.
    /// </summary>
    private void ExecuteTv_Click(object sender, System.EventArgs e) {
        if (tv.SelectedNode.Tag as StepStepNode == null) return;
        try {
            ExecuteStep(tv.SelectedNode.Text);
        } catch (ApplicationException er) {
            RemoteRequest.ProcessError("Execute", er);
        }
    }// end ExecuteTv_Click
    
	/// <summary>
	/// Needs a selected row; an ApplicationException from executing is reported through
	/// ProcessError.
	/// </summary>
	private void Execute_Click(object sender, System.EventArgs e) {
		if (this.lv.SelectedItems.Count == 0) {
			return;
		}
		try {
			ExecuteStep(this.lv.SelectedItems[0].Text);
		} catch (ApplicationException er) {
			RemoteRequest.ProcessError("Execute", er);
			return;
		}
	}// end Execute_Click

	/// <summary>
	/// Collapsing and then expanding makes the TreeView raise its expand events again, so a
	/// BeforeExpand handler can rebuild the children.
	/// </summary>
	internal void Reset() {
		node.Collapse();
		node.Expand();
	}// end Reset

	/// <summary>
	/// RefreshTv and RefreshList both only refill the list view from sd and the current appName;
	/// the tree itself is left as it is.
	/// </summary>
	public void RefreshTv() {
		FillList(appName);
	}// end RefreshTv

	public void RefreshList() {
        FillList(appName);
	}// end RefreshList

	private void Refresh_Click(object sender, System.EventArgs e) {
		FillList(AppName);
	}// end Refresh_Click

	/// <summary>
	/// Opens the diagram for the first selected row's step; nothing happens with no selection.
	/// </summary>
	private void DiagramView_Click(object sender, System.EventArgs e) {
		if (this.lv.SelectedItems.Count <= 0) {
            return;
        }
        frmMain.SetDiagramView(ObjectTypes.Step.ToString(), lv.SelectedItems[0].Text);
	}// end DiagramView_Click

	private void ReportView_Click(object sender, System.EventArgs e) {
		frmMain.SetReportView();
	}// end ReportView_Click

    /// <summary>
    /// Add and Update save through the facade and then mark the cached Steps list stale, so its
    /// next read reloads. The list view is not refilled here.
    /// </summary>
    public void Add(StepData stepData) {
        StepFacade.Add(stepData);
        dirtyList = true;
    }

    public void Update(StepData stepData) {
        StepFacade.Update(stepData);
        dirtyList = true;
    }

    /// <summary>
    /// Deletes only when the node text is non-empty and the user confirms. The tree node is removed
    /// only after DeleteStep returns, so a failed delete leaves it in place.
    /// </summary>
    public void DeleteTv_Click(object sender, EventArgs e) {
        if (tv.SelectedNode.Text.Length > 0 && okToDelete(tv.SelectedNode.Text)) {
            try {
                DeleteStep(tv.SelectedNode.Text);
                tv.SelectedNode.Remove();
            } catch (ApplicationException er) {
                RemoteRequest.ProcessError("Delete", er);
            }
        }
    }

    /// <summary>
    /// Opens the step form with the step's name and this node, which is a different form
    /// constructor from the one Edit_Click uses.
    /// </summary>
    private void EditStepTv_Click(object sender, EventArgs e) {
        var frmStep = new FrmStep(this.sd.Name, this);
        frmStep.ShowDialog();
    }

    private void EditStep_Click(object sender, EventArgs e) {
        string tvName = lv.SelectedItems[0].Text;
        if (tvName.Length == 0) {
            return;
        }
    }// end EditStep_Click

    /// <summary>
    /// A StepData carrying only the name and application is all Delete gets to identify the step.
    /// Every exception is caught and reported, and dirtyList is set even when the delete failed.
    /// </summary>
    private void DeleteIt(string name) {
        var sd = new StepData();
        sd.Name    = name;
        sd.AppName = appName;

        try {
            StepFacade.Delete(sd);
        } catch (Exception er) {
            RemoteRequest.ProcessError(sd.Name, er);
        }
		dirtyList = true;
	}// end DeleteIt

    /// <summary>
    /// Message 11 is filled with the object type and step name. Any result other than OK, including
    /// closing the box, counts as a refusal.
    /// </summary>
    private bool okToDelete(string name) {
        string mess;
        mess = Msg.GetMsg(11, ObjectTypes.Step.ToString(), name);
        if (RadMessageBox.Show(mess,
            Application.ProductName,
            MessageBoxButtons.OKCancel,
            Telerik.WinControls.RadMessageIcon.Question) != DialogResult.OK) {
            return false;
        }
        return true;
    }// end okToDelete

    /// <summary>
    /// Facade exceptions reach the caller, which decides how to report them; dirtyList is set only
    /// after Delete returns.
    /// </summary>
    private void DeleteStep(string name) {
        var sd = new StepData();
        sd.Name = name;
        sd.AppName = AppName;

        StepFacade.Delete(sd);
        dirtyList = true;
    }// end DeleteStep

    public void DeleteTvNode() {
	}// end DeleteTvNode

	public void DeleteListNode() {
	}// end DeleteListNode

	/// <summary>
	/// Short-circuit order means the confirmation dialog appears only for a selected row with a
	/// non-empty name.
	/// </summary>
	private void Delete_Click(object sender, System.EventArgs e) {
        if (lv.SelectedItems.Count == 0 ||
            lv.SelectedItems[0].Text.Length == 0 ||
            !okToDelete(lv.SelectedItems[0].Text)
            ) { return; }

        // After the server delete, the row is removed and the node in the selected tree node's Tag
        // refreshes its list. Errors are reported under sd's name, not the selected row's.
        try {
            DeleteStep(lv.SelectedItems[0].Text);
            lv.Items.Remove(lv.SelectedItems[0]);
            ((INode)tv.SelectedNode.Tag).RefreshTv();
        } catch (Exception er) {
            RemoteRequest.ProcessError(this.sd.Name, er);
        }
	}// end Delete_Click

	public void AddTvNode() {
	}// end AddTvNode
	
	public void AddListNode() {
	}// end AddListNode

	public void CreateReport() {
	}// end CreateReport

	/// <summary>
	/// Rebuilds the children from sd.StepOperations on each expansion, and clears them first so
	/// repeated expansion does not duplicate them. With no operation list it returns before
	/// clearing and leaves the existing children. Each child shows the operation name and image,
	/// and carries a StepOperationNode in its Tag.
	/// </summary>
	internal void StepStepNode_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
		TreeNode currentNode;
		StepOperationData sod;

		SortedList stepOperations = sd.StepOperations;
		
		if (stepOperations == null) return;
		e.Node.Nodes.Clear();
		foreach (DictionaryEntry de in stepOperations) {
			sod   = (StepOperationData)de.Value;
			currentNode  = new TreeNode(sod.OperationName,
                OperationNode.OPERATION_IMAGE_INDEX,
                OperationNode.OPERATION_IMAGE_INDEX);
			var son = new StepOperationNode(appName, sod, il);
			currentNode.Tag = son;
			e.Node.Nodes.Add(currentNode);
		}
	}// end StepStepNode_BeforeExpand

	public int GetHelpContextId()  
	{
		return 0;
	}// end GetHelpContextId

	/// <summary>
	/// With a step selected in the tree, Add is disabled and Steps enabled; UpdateToolBarLv below
	/// only enables Steps.
	/// </summary>
	public void UpdateToolBar() {
        FrmMain.myFrmMain.rtbnAdd.Enabled    = false;
        FrmMain.myFrmMain.rtbnSteps.Enabled  = true;
	}// end UpdateToolBar
	
	public void UpdateToolBarLv() {
        FrmMain.myFrmMain.rtbnSteps.Enabled  = true;
	}// end UpdateToolBarLv

    /// <summary>
    /// Fixed column widths read by SetColumnHeaders, one per list column.
    /// </summary>
    private int GetHdrNameSize {
        get { return 150; }
    }// end GetHdrNameSize

    private int GetHdrDescriptionSize {
        get { return 250; }
    }// end GetHdrDescriptionSize

    private int GetHdrNextRunDateSize {
        get { return 150; }
    }// end GetHdrNextRunDateSize

    private int GetHdrNextRunTimeSize {
        get { return 90; }
    }// end GetHdrNextRunTimeSize

    private int GetHdrTimeDetailSize {
        get { return 400; }
    }// end GetHdrTimeDetailSize

	public void ShowForm(bool addNew) {
	}// end ShowForm

    /// <summary>
    /// Gives other admin classes read access to the step this node displays.
    /// </summary>
    internal StepData StepData {
        get { return sd; }
    }
}// end StepStepNode

	/// <summary>
	/// Serializable name and type pair. The type is held as a plain int, and the second constructor
	/// also records a sequence number and object type, which have no accessors here.
	/// </summary>
	[Serializable()]
	public class TVNode {
        /// <summary>Type of node used in the application's tree</summary>
        [Serializable()]
		public enum TVNodeType {
			/// <summary>
			/// Members are numbered by declaration order starting at 0, so inserting or reordering
			/// them changes the number any stored int type maps to.
			/// </summary>
			SmartBatch32,
			Applications, ComputerGroups,
			Operations, Steps, Jobs, Notifys,
			Operators, ParemterGroups, Parameters,
			Dependencies, Runbook, Schedules,
			Status, History, TempNode, Security,
			AlertLists, Role
		};// end TVNodeType
	    private string name;
	    private int type;
        private int seqNbr;
        private string objectType;

        public TVNode(string name, int type) {
            this.name = name;
            this.type = type;
		}// end TvNode

        public TVNode(string name, int type, int seqNbr, string objectType) {
            this.name       = name;
            this.type       = type;
            this.seqNbr     = seqNbr;
            this.objectType = objectType;
        }// end TvNode

        public string Name {
            set { name = value; }
            get { return name; }
        }// end Name

        public int Type {
            set { type = value; }
            get { return type; }
        }// end Type
    }// end TVNode
    
    /// <summary>
    /// Static holder for layout settings. LoadSettings must run before SaveSettings, because
    /// SaveSettings writes through the ConfigFileManager that LoadSettings creates in cfm.
    /// </summary>
    class AdminUserSettings {
        static ConfigFileManager cfm = null;
        /// <summary>
        /// Defaults that stay in effect until LoadSettings replaces them.
        /// </summary>
        static int treeviewWidthValue  = 200;
        static int listviewHeightValue = 500;
        static int mainTabSelectValue  = 0;
        static int statusRefreshInterval = 2;

        static string GetFileName() {
            // Application.UserAppDataPath is a per-user folder, so each Windows user keeps a
            // separate sbAdmin.config.
            string fileValue = Application.UserAppDataPath;
			fileValue = System.IO.Path.Combine(fileValue, "sbAdmin.config");
			return fileValue;
        }// end GetFileName

        internal static void LoadSettings() {
            cfm = new ConfigFileManager(GetFileName(), true);
            // Convert.ToInt32 throws on non-numeric text, and that exception leaves LoadSettings
            // with any earlier values already replaced.
            treeviewWidthValue = Convert.ToInt32(cfm.GetConfigValue("AdminConfiguration",
                "TreeviewWidth"));
            listviewHeightValue = Convert.ToInt32(cfm.GetConfigValue("AdminConfiguration",
                "ListviewHeight"));
            mainTabSelectValue = Convert.ToInt32(cfm.GetConfigValue("AdminConfiguration",
                "MainTabValue"));
            statusRefreshInterval = Convert.ToInt32(cfm.GetConfigValue("AdminConfiguration",
                "StatusRefresh"));
        }// end LoadSettings

        internal static void SaveSettings() {
            // These lines go into the file as a header comment for the AdminConfiguration section.
            var comments = new System.Collections.Specialized.StringCollection();
            comments.Add("This file is maintained by sbAdmin.exe program.  " +
                "You should not modify the " +
				"contents without first obtaining product support.");
			comments.Add("The contents of this file provide the user settings.");
			// Setting the output name on every save writes the file back to the same path
			// LoadSettings read from.
			cfm.OutputFilename = GetFileName();
			cfm.SetConfigComments("AdminConfiguration", comments);
			cfm.SetConfigSection("AdminConfiguration", "AdminConfiguration");
            // Values are taken from the live controls at save time: tree width, list height and
            // the index of the selected main tab page.
            cfm.SetConfigValue("AdminConfiguration",
                                "TreeviewWidth",
                                FrmMain.MyFrmMain.tvMain.Width.ToString());
            cfm.SetConfigValue("AdminConfiguration",
                                "ListviewHeight",
                                FrmMain.MyFrmMain.lvMain.Height.ToString());
            cfm.SetConfigValue("AdminConfiguration",
                                "MainTabValue",
                                FrmMain.MyTabMain.Pages.IndexOf(FrmMain.MyTabMain.SelectedPage).ToString());
			cfm.Save();
        }// end SaveSettings
    }// end AdminUserSettings

/// <summary>This collects the application settings from the applications
/// configuration file.</summary>
/// 
public class AdminAppSettings {
    /// <summary>
    /// Field initializers are the defaults used when no settings file exists. XmlSerializer handles
    /// only public read-write properties, so these fields reach the file through ESComputer, ESPort
    /// and the other public properties.
    /// </summary>
    string esComputer = "localhost";
    int esPort = 3230;
    int raPort = 3232;
    int treeviewWidthValue  = 200;
    bool treeviewOnValue = true;
    int listviewHeightValue = 300;
    int refreshInterval = 2000;

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create instances when
    /// deserializing.
    /// </summary>
    public AdminAppSettings() {}

    /// <summary>
    /// Set by any setter that receives a different value; SaveAppSettings writes only while it is
    /// true.
    /// </summary>
    bool appSettingsChanged = false;
    string defaultDirectory;

    private string AppFileName {
        get {
            string file = Application.ExecutablePath.Substring(0,
                                       Application.ExecutablePath.LastIndexOf(@"\")+1);
            file = file + Environment.UserName + ".config";
            return file;
        }
    }

    private string DefaultDirectory {
        get { return defaultDirectory; }
        set {
            if (value != defaultDirectory) {
                defaultDirectory = value;
                appSettingsChanged = true;
            }
        }
    }

    /// <summary>
    /// The executable path up to its last separator, with no trailing separator: C:\A\B\x.exe gives
    /// C:\A\B.
    /// </summary>
    public static string BaseAppDirectory {
        get {
            return Application.ExecutablePath
                              .Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
        }
    }

    /// <Summary>
    /// Directory of the applets, found in the "SmartAppLets" folder two levels
    /// above the directory of the executable.
    /// </Summary>
    public static string SmartAppBaseDirectory {
        // C:\A\B\C\x.exe gives C:\A\B\C, then C:\A\B, then C:\A, returning C:\A\SmartAppLets. A
        // path with fewer separators makes LastIndexOf return -1, and Substring then throws.
        get {
            string dir = Application.ExecutablePath.Substring(0,
                                   Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
            string parentDir = dir.Substring(0, dir.LastIndexOf(Path.DirectorySeparatorChar));
            parentDir = parentDir.Substring(0, parentDir.LastIndexOf(Path.DirectorySeparatorChar));
            return Path.Combine(parentDir, "SmartAppLets");
        }
    }    

    /// <summary>
    /// This setter and those below mark appSettingsChanged only when the value really differs, so
    /// assigning the current value gives SaveAppSettings nothing new to write.
    /// </summary>
    public string ESComputer {
        get { return esComputer; }
        set {
            if (value != esComputer) {
                esComputer = value;
                appSettingsChanged = true;
            }
        }
    }

    public int ESPort {
        get { return esPort; }
        set {
            if (value != esPort) {
                esPort = value;
                appSettingsChanged = true;
            }
        }
    }

    public int RAPort {
        get { return raPort; }
        set {
            if (value != raPort) {
                raPort = value;
                appSettingsChanged = true;
            }
        }
    }

    public int TreeviewWidth {
        get { return treeviewWidthValue; }
        set {
            if (value != treeviewWidthValue) {
                treeviewWidthValue = value;
                appSettingsChanged = true;
            }
        }
    }// end TreeviewWidth

    public bool TreeviewOn {
        get { return treeviewOnValue; }
        set {
            if (value != treeviewOnValue) {
                treeviewOnValue = value;
                appSettingsChanged = true;
            }
        }
    }// end TreeviewOn

    private int tabSelectValue = 0;
    public int TabSelect {
        get { return tabSelectValue; }
        set {
            if (value != tabSelectValue) {
                tabSelectValue = value;
                appSettingsChanged = true;
            }
        }
    }

    public int ListviewHeight {
        get { return listviewHeightValue; }
        set {
            if (value != listviewHeightValue) {
                listviewHeightValue = value;
                appSettingsChanged = true;
            }
        }
    }// end ListviewHeight

    public int RefreshInterval {
        get { return refreshInterval; }
        set {
            if (value != refreshInterval) {
                refreshInterval = value;
                appSettingsChanged = true;
            }
        }
    }// end RefreshInterval

    /// <summary>
    /// Writes only when something changed, replacing the per-user file with this object's XML.
    /// Failures are logged, not thrown. The return value is the change flag, not whether the write
    /// succeeded, and the flag is not cleared, so a later call writes again.
    /// </summary>
    public bool SaveAppSettings() {
        if (appSettingsChanged) {
            System.IO.StreamWriter writer = null;
            try {
                // Create an instance of the XmlSerializer specifying type and namespace.
                System.Xml.Serialization.XmlSerializer serializer
                    = new System.Xml.Serialization.XmlSerializer(typeof(AdminAppSettings));

                // Open the file for writing
                writer = new System.IO.StreamWriter(AppFileName, false);

                // Serialize this instance of the XmlSerializer and close the streamwriter
                serializer.Serialize(writer, this);
            } catch (Exception er) {
                MyTrace.WriteLineInfo("Unable to write application settings. " + er.ToString()); 
            } finally {
                if (writer != null) {
                    writer.Close();
                }
            }
        }// end if appSettingsChanged   
        return appSettingsChanged;
    }// end SaveAppSettings 

    /// <summary>
    /// Returns true only when the file existed and deserialized; a missing file or any error leaves
    /// the current values. Most values go straight into fields. ESPort and RAPort go through their
    /// setters, which set appSettingsChanged when the stored value differs from the current one.
    /// </summary>
    public bool LoadAppSettings() {
        System.Xml.Serialization.XmlSerializer   serializer = null;
        System.IO.FileStream     stream     = null;
        bool                     settingsFileFound = false;
        
        try {
            // Create an instance of the XmlSerializer
            serializer = new System.Xml.Serialization.XmlSerializer(typeof(AdminAppSettings));

            var f = new System.IO.FileInfo(AppFileName);
            if (f.Exists) {
                // Open the file for reading
                stream = f.OpenRead();

                // Deserialize the stored settings
                AdminAppSettings settings = (AdminAppSettings)serializer.Deserialize(stream);

                esComputer = settings.ESComputer;
                this.ESPort = settings.ESPort;
                this.RAPort = settings.RAPort;
                listviewHeightValue = settings.ListviewHeight;
                tabSelectValue = settings.TabSelect;
                treeviewOnValue = settings.TreeviewOn;
                treeviewWidthValue = settings.TreeviewWidth;
                defaultDirectory = settings.DefaultDirectory;
                refreshInterval = settings.RefreshInterval;
                settingsFileFound = true;
            }
        } catch (Exception er) {
            MyTrace.WriteLineInfo("Unable to load application settings from file (" + AppFileName + 
                                  "). " + er.ToString()); 
        } finally {
            // Closed in finally so the file handle is released even when deserialization throws.
            if (stream != null) stream.Close();
        }            

        // Since the default directory is not set, we need to set it now.
        if (defaultDirectory == null) {
            // SpecialFolder.Personal is the user's documents folder. Setting the flag makes the
            // next SaveAppSettings write the file even if nothing else changed.
            DefaultDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);            
            appSettingsChanged = true;
        }
        return settingsFileFound;
    }// end LoadAppSettings

}// end AdminAppSettings
    
}// end namespace
