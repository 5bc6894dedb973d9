/*
 * Builds and manages the tree and list entries for one application group in the admin window.
 * InitialNode creates a TreeNode tagged with this object, attaches it under the selected tree
 * node, then AddAppNodes creates a child node object per category for FrmMain.CurrentAppName. Each
 * of these is recorded in a NodeReference stored in FrmMain.appGroupNodes, and most are also
 * registered in the static allTopNodes table under a key of group name plus category. FillList and
 * ListItem fill the shared list view with group rows fetched through the lazily created facade
 * App. Refresh rebuilds the category nodes, and delete removes the group remotely, from the tree
 * and from allTopNodes.
 */
#region Using Directives

using System;

using Sb = AlneNo.SmartBatch;

using SbData = AlneNo.SmartBatch.Data;


using SbFacade = AlneNo.SmartBatch.Facade;
using SbUtil = AlneNo.SmartBatch.Util;



using System.Collections;
using System.Windows.Forms;
using Telerik.WinControls;

#endregion Using Directives

namespace AlneNo.SmartBatch.SbAdmin
{
    public class ApplicationNode : BaseNode, INode
    {
        #region Private Variables

        private const String tempNode = "dummy";

        /// <summary>
        /// Tree entry built by CreateAppNode; InitialNode and AddNode depend on it being set before
        /// use.
        /// </summary>
        private TreeNode node;

        private String displayName;

        private TVNode nodeType;                                                
        
        /// <summary>
        /// The same image is used for the normal and the selected state of the group node.
        /// </summary>
        private const int APPGROUP_IMAGE_INDEX = 15;

        #region SbFacadeObjectString

        /// <summary>
        /// Static facade shared by every ApplicationNode; filled on first use by the App getter and
        /// replaced on each delete.
        /// </summary>
        internal static SbFacade.IFacade app = null;

        #endregion

        /// <summary>
        /// Registry of category nodes across all groups, keyed by GetKey. AddAppNodes adds to it
        /// and Refresh_Click and DeleteAppGroup remove from it.
        /// </summary>
        static System.Collections.Hashtable allTopNodes = new System.Collections.Hashtable();
        /// <summary>
        /// Concatenates group and category with no separator, so "Payroll" and "Job" give the key
        /// "PayrollJob".
        /// </summary>
        String key = "{0}{1}";

        #endregion Private Variables

        #region Constructors

        // Create top node

        public ApplicationNode(String appName)
        {
            // Both names start equal; DisplayName stays fixed while AppName can later change, for
            // example when FillList runs.
            this.displayName = appName;
            this.appName = appName;
        }

        #endregion Constructors

        #region Public Properties

        public String DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public String AppName
        {
            get {
                return appName;
            }
			set {
                appName = value;
			} 
        }
        #endregion Public Properties

        #region Private Events

        private void New_Click(Object sender, EventArgs e)
        {
            // The main form is passed to the dialog, which is shown modally.
            FrmApp frmApp = new FrmApp(frmMain);
            frmApp.ShowDialog();
        }

        private void ServiceSettings_Click(Object sender, EventArgs e)
        {
            FrmServiceSettings frmServiceSettings = new FrmServiceSettings();
            frmServiceSettings.ShowDialog();
        }

        private void RunbookTv_Click(Object sender, EventArgs e)
        {
            // The group name is passed as both the application and the object name, with
            // "Application" as the object type.
            ShowRunbook(appName, "Application", appName);
        }

        private void Refresh_Click(Object sender, EventArgs e)
        {
            // EndUpdate sits in finally so the tree resumes painting even if the rebuild throws.
            try
            {
                tv.BeginUpdate();
                // Clearing the tree children and removing this group's entries from
                // FrmMain.appGroupNodes and allTopNodes comes before AddAppNodes, because their
                // Add calls reject a key that is already present.
                tv.SelectedNode.Nodes.Clear();
                FrmMain.appGroupNodes.Remove(FrmMain.CurrentAppName);
                // These kinds must match the ones AddAppNodes registers. Removing "ComputerGroup"
                // when it was never added is harmless, since Hashtable.Remove ignores a missing
                // key.
                foreach (String kind in new String[] { "Operation", "Step", "Job", "Schedule", "ComputerGroup", "Dependency", "ParameterGroup", "Parameter", "Operator", "AlertList" })
                {
                    allTopNodes.Remove(GetKey(FrmMain.CurrentAppName, kind));
                }
                AddAppNodes();
                tv.SelectedNode.Expand();
            }
            finally
            {
                tv.EndUpdate();
            }
        }

        private void Help_Click(Object sender, EventArgs e)
        {
            SbUtil.AdminHelp.MyHelp(frmMain, SbUtil.HelpTypes.Topic, SbUtil.HelpTopics.ApplicationGroups.ToString());
        }

        #endregion Private Events

        #region Private Methods

        private void AddContextMenuLv()
        {
        }

        private void AddContextMenuTv()
        {
            // The menu is rebuilt from scratch each time, so items never accumulate across calls.
            cmTv.Items.Clear();

            // Only in Enterprise mode can groups be created or deleted from this menu.
            if (FrmMain.Enterprise)
            {
                cmTv.Items.Add("New Application Group", FrmMain.MyFrmMain.ilToolBar.Images["Add"], New_Click);
                // Adding the text "-" to a ToolStrip item collection creates a separator rather
                // than a menu item.
                cmTv.Items.Add("-");
                cmTv.Items.Add("Delete Application Group", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], Delete_Click);
                cmTv.Items.Add("-");
            }

            cmTv.Items.Add("Service Settings", FrmMain.MyFrmMain.ilToolBar.Images["ServiceSettings"], ServiceSettings_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], RunbookTv_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }

        private void AddNode(System.Windows.Forms.TreeNode tn)
        {
            // The parent is selected, the new node is added under it, and then the new node is
            // selected, so it is tv.SelectedNode while AddAppNodes creates the category nodes.
            tv.SelectedNode = tn;
            tv.SelectedNode.Nodes.Add(node);
            tv.SelectedNode = node;
            AddAppNodes();
        }

        private void CreateAppNode()
        {
            node = new TreeNode(displayName);

            // Only the first group node created is remembered; later groups do not replace it.
            if (frmMain.FirstAppGroupNode == null)
            {
                frmMain.FirstAppGroupNode = node;
            }

            node.ImageIndex = APPGROUP_IMAGE_INDEX;
            node.SelectedImageIndex = APPGROUP_IMAGE_INDEX;

            // Add nodetype to appNode

            nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Applications);
            // Tree handlers can recover this ApplicationNode from the TreeNode through Tag.
            node.Tag = this;
        }

        public void InitialNode()
        {
            // CreateAppNode must run first, because AddNode adds the node field to the tree.
            CreateAppNode();

            AddNode(tv.SelectedNode);
        }

        String GetKey(string appName, string topNodeName)
        {
            return String.Format(key, appName, topNodeName);
        }

        /// <summary>
        /// Each category node is constructed for the current group, initialized, stored in the
        /// NodeReference and, for most kinds, keyed into allTopNodes. Hashtable.Add throws
        /// ArgumentException on a duplicate key, so calling this twice for one group without
        /// removing the old entries fails.
        /// </summary>
        private void AddAppNodes()
        {
            INode node;
            NodeReference noderef = new NodeReference();

            node = new OperationNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.operationNode = (OperationNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Operation"), node);

            node = new StepNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.stepNode = (StepNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Step"), node);

            node = new JobNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.jobNode = (JobNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Job"), node);

            node = new ScheduleNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.scheduleNode = (ScheduleNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Schedule"), node);

            // The computer group category exists only in Enterprise mode.
            if (FrmMain.Enterprise)
            {
                node = new ComputerGroupNode(FrmMain.CurrentAppName);
                node.InitialNode();
                noderef.computerGroupNode = (ComputerGroupNode)node;
                allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "ComputerGroup"), node);
            }

            node = new DependencyNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.dependencyNode = (DependencyNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Dependency"), node);

            node = new ParameterGroupNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.parameterGroupNode = (ParameterGroupNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "ParameterGroup"), node);

            node = new ParameterNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.parameterNode = (ParameterNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Parameter"), node);

            node = new OperatorNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.operatorNode = (OperatorNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "Operator"), node);

            node = new AlertNode(FrmMain.CurrentAppName);
            node.InitialNode();
            noderef.alertNode = (AlertNode)node;
            allTopNodes.Add(GetKey(FrmMain.CurrentAppName, "AlertList"), node);

            // Status, history and status server nodes are kept only in the NodeReference, not in
            // allTopNodes. Only the "Default" group's instances are attached to the main form's
            // controls.
            node = new StatusNode(FrmMain.CurrentAppName, FrmMain.MyFrmMain.cntlStatus);
            node.InitialNode();
            noderef.statusNode = (StatusNode)node;
            // The timer of every newly created status node is switched off here.
            noderef.statusNode.statusTimer.Enabled = false;
            if (FrmMain.CurrentAppName == "Default")
            {
                FrmMain.MyFrmMain.cntlStatus.StatusNode = (StatusNode)node;
            }

            // Every group's status node shares the main form's status list view and toolbar image
            // list.
            noderef.statusNode.lvStatus = frmMain.cntlStatus.LvStatus;
            noderef .statusNode.il = frmMain.ilToolBar;
            noderef.statusNode.lvStatus.ImageList = frmMain.ilToolBar;

            // As with status, each group's history node writes to the single shared history list
            // view.
            node = new HistoryNode(FrmMain.CurrentAppName, FrmMain.MyFrmMain.cntlHistory);
            node.InitialNode();
            noderef.historyNode = (HistoryNode)node;
            noderef.historyNode.lvHistory = frmMain.cntlHistory.LvHistory;
            if (FrmMain.CurrentAppName == "Default")
            {
                FrmMain.MyFrmMain.cntlHistory.HistoryNode = (HistoryNode)node;
            }

            node = new StatusServerNode(FrmMain.CurrentAppName, FrmMain.MyFrmMain.statusServer.lv);
            node.InitialNode();
            noderef.statusServerNode = (StatusServerNode)node;
            if (FrmMain.CurrentAppName == "Default")
            {
                FrmMain.MyFrmMain.statusServerNode = (StatusServerNode)node;
            }

            // Dictionary-style Add throws if this group name is already present. Refresh_Click
            // removes this group's entry first for this reason.
            FrmMain.appGroupNodes.Add(FrmMain.CurrentAppName, noderef);

        }

        #endregion Private Methods

        #region INode Members

        /// <summary>
        /// The appName argument is ignored; the whole tree is refreshed from the root node, whose
        /// Tag must be an Sb32Node or the cast throws.
        /// </summary>
        public void AddNewNode(string appName)
        {
            ((Sb32Node)tv.Nodes[0].Tag).RefreshTv();
        }

        #region Contextmenu

        public void FillList(string appName)
		{
        	try
            {

                this.appName = appName;
                // Setting the global current group here affects later AddAppNodes and
                // Refresh_Click calls, which read FrmMain.CurrentAppName.
                FrmMain.CurrentAppName = appName;
                lv.Items.Clear();

                SetColumnHeaders();
                Cursor.Current = Cursors.WaitCursor;

                AddItems();

                AddContextMenuTv();
                AddContextMenuLv();

                FrmMain.MyFrmMain.sbListCount.Text = "Application Group Items: 1";
                return;
            }

            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                SbUtil.MyTrace.WriteLineErrorEx(ex.ToString(), ex);
                return;
            }
			finally
			{
				Cursor.Current = Cursors.Default;
			}


		}

        /// <summary>
        /// Lazily obtains the facade from RemoteRequest on the first get; the setter lets another
        /// facade be installed.
        /// </summary>
        internal static SbFacade.IFacade App
        {

            get
            {
                if (app == null)
                {
                    app = (SbFacade.IFacade)RemoteRequest.Instance().GetFacadeObject(SbFacade.FacadeUrl.SmartBatch.ToString());
                }

                return app;
            }
            set
            {
                app = value;
            }
        }

        /// <summary>
        /// Shows only the named group; if the facade returns null, the list keeps just its headers.
        /// </summary>
        public void ListItem(string appName)
        {
            ListViewSetup(lv);
            lv.FullRowSelect = true;
            lv.Items.Clear();

            SetColumnHeaders();


           SbData.ApplicationData appData = (SbData.ApplicationData)App.Item(appName, appName);

            if (appData == null)
            {    
                return;
            }

            Telerik.WinControls.UI.ListViewDataItem item = new Telerik.WinControls.UI.ListViewDataItem(appData.AppName);
            lv.Items.Add(item);

            // Cell keys must equal the column names created in SetColumnHeaders.
            item["Application Name"] = appData.AppName;
            item["Description"] = appData.Description;

            FrmMain.MyFrmMain.sbListCount.Text = "Application Group Items: 1";

            AddContextMenuTv();
            AddContextMenuLv();
        }

        /// <summary>
        /// Lists every group returned by App.Items(""). If the result is null, the method returns
        /// and leaves the count text empty.
        /// </summary>
        void AddItems()
        {
            lv.FullRowSelect = true;

            FrmMain.MyFrmMain.sbListCount.Text = "";

            if (app == null)
            {
                app = (SbFacade.IFacade)RemoteRequest.Instance().GetFacadeObject(SbFacade.FacadeUrl.SmartBatch.ToString());
            }

            SortedList sl = App.Items("");

            if (sl == null)
            {
                return;
            }

            FrmMain.MyFrmMain.sbListCount.Text = "Application Group Items: " + sl.Values.Count;
            

            int i = 0;

            // The count text is rewritten after each row, so it ends equal to the total set before
            // the loop, for example 3 after three groups.
            foreach (DictionaryEntry de in sl)
            {
                SbData.ApplicationData ad = (SbData.ApplicationData)de.Value;
                Telerik.WinControls.UI.ListViewDataItem item = new Telerik.WinControls.UI.ListViewDataItem(ad.AppName);
                lv.Items.Add(item);
                item["Application Name"] = ad.AppName;

                item["Description"] = ad.Description;

                i++;

                FrmMain.MyFrmMain.sbListCount.Text = "Application Group Items: " + i;
            }
        }


        void SetColumnHeaders()
        {
            // Existing columns are cleared first, so repeated calls do not duplicate columns.
            lv.Columns.Clear();
            ListViewSetup(lv);  // Set style and behavior for listview
            AddColumnHeader(lv, "Application Name", GetHdrNameSize);
            AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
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

        #endregion Contextmenu

        #region Edit

        public void RefreshTv()
        {
            FillList(this.appName);
        }

        public void RefreshList()
        {
        }

        private void DeleteAppGroup(String name)
        {
            // Nothing is deleted unless the user confirms with OK.
            DialogResult retCode = RadMessageBox.Show(SbUtil.Msg.GetMsg(11, "Application", name), Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Question);
            if (retCode == DialogResult.OK)
            {
                SbData.ApplicationData ad = new AlneNo.SmartBatch.Data.ApplicationData();
                ad.AppName = name;

                app = (SbFacade.IFacade)RemoteRequest.Instance().GetFacadeObject(SbFacade.FacadeUrl.SmartBatch.ToString());
                try
                {
                    // The tree node and registry entries are removed only after the remote delete
                    // returns; if it throws, ProcessError reports the error and the tree stays
                    // unchanged.
                    App.Delete(ad);
                    tv.SelectedNode.Remove();
                    // Keys are collected first, because a Hashtable cannot be changed while it is
                    // being enumerated.
                    ArrayList keysToRemove = new ArrayList();
                    foreach (DictionaryEntry de in ApplicationNode.AllTopNodes)
                    {
                        // Matches keys that begin with the appName field, so "Payroll" removes
                        // entries such as "PayrollJob" and "PayrollStep".
                        if (de.Key.ToString().StartsWith(appName))
                        {
                            keysToRemove.Add(de.Key);
                        }
                    }
                    foreach (Object keyToRemove in keysToRemove)
                    {
                        allTopNodes.Remove(keyToRemove);
                    }
                }
                catch (Exception ex)
                {
                    RemoteRequest.ProcessError(name, ex);
                }
            }
        }

        private void Delete_Click(Object sender, EventArgs e)
        {
            DeleteListNode();
        }

        public void DeleteTvNode()
        {
            // A node with empty text is skipped, so no confirmation is shown for it.
            if (tv.SelectedNode.Text.Length > 0)
            {
                DeleteAppGroup(tv.SelectedNode.Text);
            }
        }

        public void DeleteListNode()
        {
            if (tv.SelectedNode.Text.Length > 0)
            {
                DeleteAppGroup(tv.SelectedNode.Text);
            }
        }

        public void AddTvNode()
        {
        }

        public void AddListNode()
        {
        }

        #endregion Edit

        #region Report

        public void CreateReport()
        {
        }

        #endregion Report

        #endregion INode Members

        #region Listview column header size

        private int GetHdrNameSize
        {
            get
            {
                return 150;
            }
        }

        private int GetHdrDescriptionSize
        {
            get
            {
                return 2500;
            }
        }

        #endregion Listview column header size

        #region INode Members

        public int GetHelpContextId()
        {
            return 0;
        }

        public void UpdateToolBar()
        {
        }

        public void UpdateToolBarLv()
        {
        }
        
        public void ShowForm(Boolean addNew)
        {
        }

        #endregion INode Members

        /// <summary>
        /// Exposes the static registry, which DeleteAppGroup also enumerates.
        /// </summary>
        public static Hashtable AllTopNodes
        {
            get { return allTopNodes; }
        }

    }
}
