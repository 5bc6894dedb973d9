/*
 * Builds the root of the administration tree: a node titled with the configured product name, one
 * child per application group fetched from the remote SmartBatch facade, and a Security node.
 * InitialNode(FrmMain) drives the build and calls AddApplicationGroupNodes to fetch and add the
 * groups. RefreshTv clears the tree and runs the same path again. Group nodes attach wherever the
 * tree's selection points, so the code keeps the root selected between steps. The static sb32App
 * facade reference is shared by all instances and reset after each build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Reports;
using Telerik.Reporting;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Root node of the tree; most INode members are empty because the root shows no list of its
    /// own.
    /// </summary>
    public class Sb32Node : BaseNode, INode
    {
        #region private constants
        private const string tempNode = "dummy";
        #endregion

        #region private variables
        /// <summary>
        /// The root TreeNode created by InitialNode; it is replaced on every rebuild.
        /// </summary>
        private System.Windows.Forms.TreeNode node;
        private TVNode nodeType;
        private const int SB32_IMAGE_INDEX = 19;
        #endregion

        #region variables
        /// <summary>
        /// Static, so every Sb32Node shares one facade proxy; InitialNode sets it back to null
        /// after each build, so the next build requests a fresh one.
        /// </summary>
        static internal IFacade sb32App;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public  Sb32Node()
        {
            // Placeholder name; AddApplicationGroupNodes overwrites it with the first group's name
            // once groups are loaded.
            base.appName = "SB32App";
        }
        #endregion


        #region display name
        /// <summary>
        /// Get the display name
        /// </summary>
        public string DisplayName
        {
            // Reads the "BaseProductName" setting, falling back to "SmartBatch 2009" when the
            // setting is absent.
            get { return Configuration.GetStringAppSetting("BaseProductName", "SmartBatch 2009");; }
        }
        #endregion

        #region appName
        /// <summary>
        /// Get or set the application name
        /// </summary>
        public string AppName
        {
            set
            {
                base.appName = value;
            }
            get
            {
                return base.appName;
            }
        }
        #endregion



        /// <summary>
        /// New handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void New_Click(object sender, System.EventArgs e)
        {
            // Opens the application-group dialog modally, passing the main form to its
            // constructor.
            FrmApp frmApp = new FrmApp(frmMain);
            frmApp.ShowDialog();
        }

        private void ServiceSettings_Click(object sender, System.EventArgs e)
        {
            FrmServiceSettings frm = new FrmServiceSettings();
            frm.ShowDialog();
        }

        /// <summary>
        /// Refresh menu item handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refresh_Click(object sender, System.EventArgs e)
        {
            RefreshTv();
        }

        /// <summary>
        /// Help menu item handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, System.EventArgs e)
        {
            // Opens the help index at the Security topic.
            AdminHelp.MyHelp(frmMain, HelpTypes.Index, HelpTopics.Security.ToString());
        }


        /// <summary>
        /// Create a context menu for the TV
        /// </summary>
        private void AddContextMenuTv()
        {
            // Clearing first stops repeated FillList calls from stacking duplicate menu entries.
            cmTv.Items.Clear();
            cmTv.Items.Add( "New Application Group", FrmMain.MyFrmMain.ilToolBar.Images["AppGroup"], new EventHandler(New_Click));
            // A "-" entry is added as a separator between the real items.
            cmTv.Items.Add("-");
            cmTv.Items.Add("Service Settings", FrmMain.MyFrmMain.ilToolBar.Images["ServiceSettings"], new EventHandler( ServiceSettings_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
        }
        #region INode methods
        #region InitialNode
        /// <summary>
        /// Display the node after the connection
        /// </summary>
        public void InitialNode()
        {
        }
        public void InitialNode(FrmMain frmMain)
        {
            // Marked not loaded while the tree is rebuilt; RefreshTv sets it back to true once the
            // rebuild finishes.
            frmMain.formLoaded = false;

            // create the tree node
            node = new System.Windows.Forms.TreeNode(DisplayName + " Applications");
            node.ImageIndex = SB32_IMAGE_INDEX;
            node.SelectedImageIndex = SB32_IMAGE_INDEX;
            nodeType = new TVNode("AllApps", 0);


            // associate the tree node with the list node
            node.Tag = this;
            tv.Nodes.Add(node);
            // Selecting the root matters because the group and Security nodes added next attach
            // under tv.SelectedNode.
            tv.SelectedNode = node;

            AddApplicationGroupNodes();
            // Drops the facade so the next AddApplicationGroupNodes call fetches a new one.
            sb32App = null;

            // load the security node
            INode secNode;
            // By now base.appName holds the first group's name if any groups were loaded, so
            // Security is scoped to that group.
            secNode = new SecurityNode(base.appName);

            frmMain.securityNode = (SecurityNode) secNode;
            secNode.InitialNode();

        }

        /// <summary>
        /// Fetches the application groups from the facade and adds one ApplicationNode per group
        /// under the node selected on entry. It stops silently on a null list and exits the
        /// application on an empty one.
        /// </summary>
        internal void AddApplicationGroupNodes()
        {
            TreeNode curNode;
            string curApp;

            // Creates the facade proxy on first use or after InitialNode has cleared it.
            if (sb32App == null)
            {
                string url = FacadeUrl.SmartBatch.ToString();
                sb32App = RemoteRequest.Instance().GetFacadeObject(url);
            }

            // Loads the groups into the inherited sortedList, keyed so that iteration follows key
            // order.
            sortedList = sb32App.Items(FrmMain.CurrentAppName);

            // A null result is treated as nothing to show, with no message.
            if (sortedList == null)
                return;

            // An empty list means even the Default group is missing; the user is told, and the
            // application exits whatever button is pressed.
            if (sortedList.Count == 0)
            {
                RadMessageBox.Show("No Application Groups were obtained.  " + Environment.NewLine +
                                    "The Application Group of Default should exist.  The database may not be setup correctly." + Environment.NewLine +
                                    Environment.NewLine +
                                    "See Help (index tab) under Database Management.", Application.ProductName,
                                                                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                                        RadMessageIcon.Error);
                Application.Exit();

                return;
            }

             // Remembers the parent (normally the root) so the selection can be restored after
             // each group is added.
             curNode = tv.SelectedNode;
             curApp = String.Empty;

             // Both static collections are emptied before the rebuild so that a refresh leaves no
             // stale group entries.
             FrmMain.appGroupNodes.Clear();
             ApplicationNode.AllTopNodes.Clear();

            try
            {
                // The tree is disabled and its painting suspended while many nodes are added; the
                // finally block undoes both even if a group fails.
                FrmMain.MyFrmMain.tvMain.Enabled = false;
                 FrmMain.MyFrmMain.tvMain.BeginUpdate();
                foreach (DictionaryEntry d in sortedList)
                {
                    ApplicationData ad = (ApplicationData) d.Value;

                    ApplicationNode appNode = new ApplicationNode(ad.AppName);

                    // CurrentAppName is set to each group's name before that group's node
                    // initialises.
                    FrmMain.CurrentAppName = ad.AppName;

                    // Only the first group in key order sets curApp and AppName; for keys
                    // "Default" and "Payroll", both end up as "Default".
                    if (curApp.Length == 0)
                    {
                        curApp = ad.AppName;
                        this.AppName = ad.AppName;
                    }

                    ((INode)appNode).InitialNode();

                    // Restoring the selection makes every group attach to the same parent.
                    tv.SelectedNode = curNode;
                }

                // Leaves the first group as the current application once the loop is done.
                FrmMain.CurrentAppName = curApp;
            }
            catch (Exception ex)
            {
                // Any failure ends the loop early; groups added before the failure stay in the
                // tree.
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                FrmMain.MyFrmMain.tvMain.Enabled = true;
                FrmMain.MyFrmMain.tvMain.EndUpdate();
            }

        }

        #endregion

        #region FillList
        /// <summary>
        /// Create the tree context menu
        /// </summary>
        /// <param name="appName"></param>
        public void FillList(string appName)
        {
            // The root has no list to fill, so only its tree context menu is rebuilt.
            AddContextMenuTv();
        }
        #endregion

        #region FillTv
        /// <summary>
        /// Fill the tree
        /// </summary>
        public void FillTv()
        {
        }
        #endregion

        #region FillTvMenu

        public void FillTvMenu()
        {
        }
        #endregion

        #region FillLvMenu

        public void FillLvMenu()
        {
        }
        #endregion

        #region FillToolBar
        public void FillToolBar()
        {
        }
        #endregion

        #region RefreshTv
        /// <summary>
        /// Refresh the application group tree
        /// </summary>
        public void RefreshTv()
        {
            try
            {
                // BeginUpdate is paired with the EndUpdate in finally so painting resumes even if
                // the rebuild throws.
                tv.BeginUpdate();

                // Every node is removed, so group and Security nodes are all recreated from the
                // facade.
                tv.Nodes.Clear();

                // As at the start: the root, its groups and the security node. The root is left
                // selected.
                InitialNode(frmMain);
                frmMain.formLoaded = true;

                // Expands the root so its group and Security children show at once.
                tv.SelectedNode.Expand();
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                tv.EndUpdate();
            }
        }
        #endregion

        #region RefreshList
        /// <summary>
        /// Refresh the list
        /// </summary>
        public void RefreshList()
        {
        }
        #endregion

        #region DeleteTvNode
        /// <summary>
        /// Delete the current Tv node
        /// </summary>
        public void DeleteTvNode()
        {
        }
        #endregion

        #region DeleteListNode
        /// <summary>
        /// Delete the current List node
        /// </summary>
        public void DeleteListNode()
        {
        }
        #endregion

        #region AddTvNode
        /// <summary>
        /// Add one Tv node
        /// </summary>
        public void AddTvNode()
        {
        }
        #endregion

        #region AddListNode
        /// <summary>
        /// Add one list node
        /// </summary>
        public void AddListNode()
        {
        }
        #endregion

        #region Create Report
        public void CreateReport()
        {
        }
        #endregion

        #region Get Help ContextId
        public int GetHelpContextId()
        {
            // No specific help topic is tied to this node.
            return 0;
        }
        #endregion
        #endregion

        #region manage section methods
        #region UpdateToolBar
        public void UpdateToolBar()
        {
            // The Add toolbar button is disabled while the root is active.
            FrmMain.myFrmMain.rtbnAdd.Enabled = false;
        }
        #endregion

        #region UpdateToolBarLv
        public void UpdateToolBarLv()
        {
        }
        #endregion

        #region ShowForm
        public void ShowForm(bool addNew)
        {
        }
        #endregion
        #endregion

    }
}
