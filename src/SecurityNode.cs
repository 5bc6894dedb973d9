using System;
using System.Collections;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Tree node for the security section of an application. Role nodes are created only when the
    /// node is expanded.
    /// </summary>
    public class SecurityNode : BaseNode, INode
    {
        #region private constants
        #endregion

        #region private variables
        internal TreeNode node;
        private TVNode nodeType;
        private const int SECURITY_IMAGE_INDEX = 8;
        private static string displayName = "Security";
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
		public SecurityNode(string appName)
		{
			this.appName = appName;
		}
        #endregion

		#region display name
		/// <summary>
		/// Get the display name
		/// </summary>
		public string DisplayName
		{
			get { return displayName; }
		}
		#endregion

		#region appName
		/// <summary>
		/// Get the application name
		/// </summary>
		public string AppName
		{
			set
			{
				this.appName = value;
			}
			get
			{
				return appName;
			}
		}
		#endregion


        #region menu handlers

		/// <summary>
		/// Refresh handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Refresh_Click(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Help handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Help_Click(object sender, System.EventArgs e)
		{
            AdminHelp.MyHelp(frmMain, HelpTypes.Index,
                HelpTopics.Security.ToString());
		}
        #endregion

		#region Context Menu

		/// <summary>
		/// Create a context menu for the TV
		/// </summary>
		private void AddContextMenuTv()
		{
			cmTv.Items.Clear();

			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		/// <summary>
		/// Create a context menu for the list
		/// </summary>
		private void AddContextMenuLv()
		{
			cmLv.Items.Clear();
			// The list menu starts with a separator because it has no item-specific actions.
			cmLv.Items.Add("-");
			cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
			cmLv.Items.Add("-");
			cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		/// <summary>
		/// Edit handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void Edit_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Report view handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void ReportView_Click(object sender, System.EventArgs e)
		{
			frmMain.SetReportView();
		}
		#endregion

        #region manage section methods
		#region negotiation methods
		#region InitialNode
		/// <summary>
		/// Display the node after the connection
		/// </summary>
		public void InitialNode()
		{
            // create the tree node
			node = new TreeNode(displayName);
			node.ImageIndex = SECURITY_IMAGE_INDEX;
			node.SelectedImageIndex = SECURITY_IMAGE_INDEX;
			nodeType = new TVNode(displayName, 18);

			// associate the tree node with the list node
			node.Tag = this;
			tv.SelectedNode.Nodes.Add(node);

            // A placeholder child makes the node show an expand sign before the roles are loaded.
            // BeforeExpand replaces it.
            node.Nodes.Add(FrmMain.GetEmptyNode());
        }
		#endregion

		#region manage list methods
		#region fill list

		/// <summary>
		/// Lists the account of each UserProfileData in sortedList. The statusList argument is not
		/// read.
		/// </summary>
		private void DisplayList(SortedList statusList)
		{
			if (sortedList == null)
				return;

			try
			{
                foreach (DictionaryEntry d in sortedList)
                {
                    ListViewDataItem t = new ListViewDataItem(((UserProfileData)d.Value).Account); t.SubItems.Add(t.Text);
                    lv.Items.Add(t);
                }
			}
			catch (System.Exception e)
			{
                RadMessageBox.Show(e.Message.ToString());
			}
		}

        private void AddItems() 
        {
        }
		#endregion

		/// <summary>
		/// Create list for Security
		/// </summary>
		/// <param name="appName"></param>
		public void FillList(string appName)
		{
            this.appName = appName;
			// Unlike ScheduleNode, this also makes the security application the current
			// application in FrmMain.
			FrmMain.CurrentAppName = appName;
			lv.Items.Clear();
			SetColumnHeaders();
			AddItems();

			AddContextMenuTv();
			AddContextMenuLv();
		}

        #region SetColumnHeaders
        private void SetColumnHeaders()
        {
            ListViewSetup(lv);
            lv.Columns.Clear();

            AddColumnHeader(lv, "Name", GetHdrNameSize);
        }
        #endregion
		#endregion

		#region manage tv methods
		#region FillTv
		/// <summary>
		/// Fill the tree for Security
		/// </summary>
		public void FillTv()
		{
		}
		#endregion

		#region FillTvMenu
		/// <summary>
		///  Create Tv menus for Security
		/// </summary>
		public void FillTvMenu()
		{
		}
		#endregion

		#region FillLvMenu
		/// <summary>
		/// Create Lv menus for Security
		/// </summary>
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
		/// Refresh the tree for Security
		/// </summary>
		public void RefreshTv()
		{
			FillList(appName);
		}
		#endregion

		#region RefreshList
		/// <summary>
		/// Refresh the list for Security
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
		#endregion

		#region tv_before_expanded
		/// <summary>
		/// Called before a tree node is expanded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        internal void SecurityNode_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{

			e.Node.Nodes.Clear();

			RoleNode roleNode = new RoleNode(appName);

			roleNode.InitialNode();
		}
		#endregion
		#region group section methods
		#region Get Help Context Id
		/// <summary>
		/// Get the Help context id 
		/// </summary>
		/// <returns></returns>
		public int GetHelpContextId()
		{
			return 0;
		}
		#endregion
		#endregion
		#endregion
		#endregion

		#region header sizes section
		private int GetHdrNameSize
		{
            // A very wide column, so the single Name column fills the list.
            get { return 3000; }
		}
		#endregion

        #region BaseNode methods
        #region UpdateToolBar
        public void UpdateToolBar()
        {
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
