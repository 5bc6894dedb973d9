/*
 * Shows the fixed set of security roles as rows of name and description under the security tree
 * node. Its menus edit a role's security settings or open object access for it. The rows come from
 * the SecurityRoles enum rather than from a service: for each member, the role name and
 * description are read from application settings. FillList stores the application name on this
 * node and on FrmMain, rebuilds the two columns and the rows, then rebuilds both context menus.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Security;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class RoleNode : BaseNode, INode
	{
		private static string displayName = "Roles";
		TreeNode node;

		TVNode nodeType;
		const int ROLE_IMAGE_INDEX = 36;
		/// <summary>
		/// Cached security facade, filled on the first read of SecureAccess.
		/// </summary>
		private static SecurityAccess secureAccess = null;

		public RoleNode(string appName)
		{
			this.appName = appName;
		}


		/// <summary>
		/// Returns the display name
		/// for a given class
		/// </summary>
		public string DisplayName
		{
			get
			{
				return displayName;
			}
		}

		public string AppName
		{
			set
			{
				appName = value;
			}
			get
			{
				return appName;
			}
		}

		void New_Click(System.Object sender, System.EventArgs e)
		{
            // Opens the security form for the first selected row, so a row must be selected.
            FrmSecurity f = new FrmSecurity(lv.SelectedItems[0].Text, this);
			f.ShowDialog();		
		}

		void Refresh_Click(System.Object sender, System.EventArgs e)
		{

		}

		void UserObjectAccess_Click(System.Object sender, System.EventArgs e)
		{
            // Object access settings are opened only for roles whose name contains "end user", in
            // any letter case. Nothing is done when no row is selected.
            if (lv.SelectedItems.Count == 0)
                return;

            if (lv.SelectedItems[0].Text.ToLower().Contains("end user"))
            {
                // The form receives the application name and both views.
                FrmObjectAccess f = new FrmObjectAccess(appName, lv, tv);
                f.ShowDialog();
            }
            else
            {
                RadMessageBox.Show(string.Format("User Object Access is not available for the {0} role.", lv.SelectedItems[0].Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
		}

        void Help_Click(System.Object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Roles.ToString());
        }

		private void AddContextMenuTv()
		{
			// Both menus are cleared first because FillList rebuilds them on every call.
			this.cmTv.Items.Clear();

            this.cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			this.cmTv.Items.Add("-");
            this.cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		private void AddContextMenuLv()
		{
			this.cmLv.Items.Clear();
			
            // Properties opens FrmSecurity for the first selected role through Edit_Click.
            this.cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(Edit_Click));

            this.cmLv.Items.Add("User Object Access",FrmMain.MyFrmMain.ilToolBar.Images["Security"], new EventHandler(UserObjectAccess_Click));
            this.cmLv.Items.Add("-");

            this.cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));

            //hook into the report view method
			this.cmLv.Items.Add("-");

            this.cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
            this.cmLv.Items.Add("-");
			
            this.cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		public void Edit_Click(System.Object sender, System.EventArgs e)
		{
            //This code will allow an administrator to open up the Security Information for a particular Role
            //and change it.

			if (lv.SelectedItems.Count == 0)
				return;

			//pass the parameter name
			FrmSecurity f = new FrmSecurity(lv.SelectedItems[0].Text,this);
			f.ShowDialog();		
		}
        void ReportView_Click(object sender, EventArgs e)
        {
            frmMain.SetReportView();
        }
		void Delete_Click(System.Object sender, System.EventArgs e)
		{
			// Runs only when a row is selected and its text is non-empty.
			if (lv.SelectedItems.Count != 0 && lv.SelectedItems[0].Text.Length > 0)
			{
				DeleteUserName(lv.SelectedItems[0].Text);
			}
		}

		void DeleteUserName(string name)
		{
            // Shows a question with OK and Cancel, whose text Msg.GetMsg builds from the label
            // "User Name" and the selected text.
            RadMessageBox.Show(Msg.GetMsg(11, "User Name", name), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OKCancel, RadMessageIcon.Question);
		}

		public void InitialNode()
		{
			node = new TreeNode(displayName);
			node.ImageIndex = ROLE_IMAGE_INDEX;
			node.SelectedImageIndex = ROLE_IMAGE_INDEX;

			nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Role);
			
			node.Tag = this;
			// Unlike ParameterNode, which attaches to the selected tree node, this node is added
			// under the security node held by the main form; Tag carries this object with the
			// TreeNode.
			frmMain.securityNode.node.Nodes.Add(node);
		}

        private void DisplayList(SortedList statusList)
        {
            ((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "";

            // Rows follow the enum's member order. For a member X, the name comes from the setting
            // XRole and the description from XRoleDef; a missing setting shows "not found error".
            string[] roleNames = Enum.GetNames(typeof(SecurityRoles));

            for (int ii = 0; ii < roleNames.Length; ii++)
            {
                ListViewDataItem item = new ListViewDataItem(Configuration.GetStringAppSetting(roleNames[ii] + "Role", "not found error"));
                lv.Items.Add(item);
                // The status bar shows ii+1 after each row, so it ends at the number of enum
                // members.
                item["Role Name"] = Configuration.GetStringAppSetting(roleNames[ii] + "Role", "not found error");
                item["Description"] = Configuration.GetStringAppSetting(roleNames[ii] + "RoleDef", "not found error");
                ((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Role List Items: " + (ii + 1).ToString(); 
            }
        }

		private static SecurityAccess SecureAccess
		{
			set
			{
				// Assigning any value clears the cache, so the next read fetches a fresh object
				// from RemoteRequest.
				secureAccess = null;
			}
			get
			{
				if (secureAccess == null)
				{
					// The facade object is cast to SecurityAccess, so an object of any other type
					// makes this cast throw.
					secureAccess = (SecurityAccess)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Security.ToString());
				}

				return secureAccess;
			}
		}
    

		private void AddItems()
		{
			//need to setup list view
			ListViewSetup(lv);

			lv.FullRowSelect = true;

            DisplayList(sortedList);

		}

		/// <summary>
		/// Fills the list view with the
		/// security roles.
		/// </summary>
		public void FillList(string appName)
		{
			this.appName = appName;
			// The name is also written to FrmMain.CurrentAppName, which neither ParameterNode's
			// nor ProcessNode's FillList does.
			FrmMain.CurrentAppName = appName;
			
            // Unlike those two fills, this one sets no wait cursor and catches no exceptions.
            lv.Items.Clear();
			
			SetColumnHeaders();
			
			AddItems();

			AddContextMenuTv();
			AddContextMenuLv();
		}

		private void SetColumnHeaders()
		{
            //need to setup list view
            ListViewSetup(lv);

			//remove column widths if exists
			lv.Columns.Clear();

			// Columns are cleared just above, so a refill leaves exactly these two.
			AddColumnHeader(lv, "Role Name", GetHdrNameSize);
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

		public void RefreshTv()
		{
			// Refreshing the tree reloads the role list; RefreshList does nothing.
			FillList(appName);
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

		/// <summary>
		/// Not Used
		/// </summary>
		public void CreateReport()
		{
		}

		public int GetHelpContextId()
		{
			return 0;
		}

		int GetHdrNameSize
		{
			get{return 200;}
		}
		int GetHdrDescriptionSize
		{
			get{return 3000;}
		}

		public void UpdateToolBar()
		{
		}
		public void UpdateToolBarLv()
		{
		}
		public void ShowForm(bool addNew)
		{
		}
	}
}
