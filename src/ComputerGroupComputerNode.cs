/*
 * Shows a single computer of a computer group as one list-view row (name, enabled flag, status)
 * and builds the tree and list context menus that open its service settings or help. FillList is
 * the entry point: it stores appName, clears the list, adds the column headers, fills the row and
 * then rebuilds both menus. RefreshTv, RefreshList and Refresh_Click all go back through FillList.
 * Group changes go to a computer-group facade that is fetched from RemoteRequest on first use and
 * kept in a static field. Add, Update and the delete path set dirtyList, so the ComputerGroups
 * list is read again from the facade on its next access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using AlneNo.SmartBatch.Reports;
using Telerik.Reporting;
using Telerik.ReportViewer.WinForms;



namespace AlneNo.SmartBatch.SbAdmin
{
    public class ComputerGroupComputerNode : BaseNode, INode
    {
        /// <summary>
        /// Used both as the tree node's label and as the name given to the TVNode in InitialNode.
        /// </summary>
        private static string displayName = "Computer Group Computer";

        private const string tempNode = "dummy";
        private TreeNode node = null;
        private TVNode nodeType = null;
        private const int COMPUTER_GROUP_COMPUTER_IMAGE_INDEX = 38;

        /// <summary>
        /// The one computer this node shows; when it is null, AddItems leaves the list with headers
        /// but no rows.
        /// </summary>
        private ComputerGroupComputerData cgcd = null; 


        /// <summary>
        /// Static, so every instance of this class shares one facade; ComputerGroupGroupsNode keeps
        /// its own separate static of the same name.
        /// </summary>
        internal static IFacade computerGroupFacade = null;

        public ComputerGroupComputerNode(string appName, ComputerGroupComputerData cgcd)
        {
            this.appName = appName;
            this.cgcd = cgcd;
        }
        /// <summary>
        /// Cached list of the application's computer groups: it calls the facade only when
        /// dirtyList is true and then clears the flag, so reads between changes reuse sortedList.
        /// </summary>
        public SortedList ComputerGroups
        {
            get 
            {
                if (dirtyList == true)
                {
                    sortedList = ComputerGroupFacade.Items(appName);
                    dirtyList = false;
                }

                return sortedList;
            }
        }


        /// <summary>
        /// Fetched from RemoteRequest on the first get; assigning null makes the next get fetch a
        /// new facade.
        /// </summary>
        internal static IFacade ComputerGroupFacade
        {
            get
            {
                if (computerGroupFacade == null)
                {
                    computerGroupFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ComputerGroups.ToString());
                }
                return computerGroupFacade;
            }

            set { computerGroupFacade = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
        }
        public string AppName
        {
            get { return appName; }
            set { appName = value; }
        }

        #region ContextMenuTv_Clicks

        private void Help_Click(Object sender, EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.ApplicationGroups.ToString());
        }

         
        #endregion


        /// <summary>
        /// Clearing first keeps repeated FillList calls from stacking duplicate entries in the
        /// shared tree menu.
        /// </summary>
        private void AddContextMenuTv()
        {
            cmTv.Items.Clear();
            cmTv.Items.Add("Service Settings", FrmMain.MyFrmMain.ilToolBar.Images["ServiceSettings"], ServiceSettingsTV_Click);
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);

        }
        private void AddContextMenuLv()
        {
            // Cleared before it is rebuilt, as the tree menu is.
            cmLv.Items.Clear();
            cmLv.Items.Add("Service Settings", FrmMain.MyFrmMain.ilToolBar.Images["ServiceSettings"], ServiceSettingsLV_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }

      
        /// <summary>
        /// Needs tv.SelectedNode to be set, since the new node is added under it; the Tag holds
        /// this object so handlers can reach it from the tree node. Unlike the groups node, no
        /// placeholder child is added, so this node has no expand glyph.
        /// </summary>
        public void InitialNode()
        {

            node = new TreeNode(displayName);
            node.ImageIndex = COMPUTER_GROUP_COMPUTER_IMAGE_INDEX;
            node.SelectedImageIndex = COMPUTER_GROUP_COMPUTER_IMAGE_INDEX;
            nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.ComputerGroups);
            node.Tag = this;
            tv.SelectedNode.Nodes.Add(node);

        }
        /// <summary>
        /// Steps run in a fixed order: headers before rows, and the menus last. Any exception is
        /// logged rather than shown, and the finally block always restores the cursor.
        /// </summary>
        public void FillList(string appName)
        {
     
  
            try
            {

                // appName may be the result of a root node selection, you need to update

                this.appName = appName;


                // clear the listview of items
                lv.Items.Clear();
                lv.Columns.Clear();


                // create the appropriate listview column headings
                SetColumnHeaders();


                // The wait cursor is set only around the data fill; the finally block resets it
                // even when a step throws.
                Cursor.Current = Cursors.WaitCursor;
             
                // fill the listview with data
                AddItems();

                AddContextMenuTv();
                AddContextMenuLv();


            }
            catch (Exception ex)
            {
                MyTrace.WriteLineErrorEx(ex.ToString(), ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;

            }

            

            

        }

        /// <summary>
        /// Builds at most one row, from cgcd, and updates the status-bar count to match.
        /// </summary>
        private void AddItems()
        {


            

            ListViewSetup(lv);

            // here you need to set the ListView's FullRowSelect
            // property to true, so that you can select argument
            // rows
            lv.FullRowSelect = true;


            // Cleared first, so the count stays empty when there is no computer to show.
            FrmMain.MyFrmMain.sbListCount.Text = "";

            if (cgcd == null) { return; }

         
             try
            {
                    
                    // The name is added again as the first subitem, so the subitems read name,
                    // Yes/No, status in the same order as the three column headers.
                    ListViewDataItem li = new ListViewDataItem(cgcd.ComputerName.ToString()); li.SubItems.Add(li.Text);


                    // The Enabled flag is shown as "Yes" or "No" rather than as a boolean.
                    if(cgcd.Enabled == true) { li.SubItems.Add("Yes"); }
                     else { li.SubItems.Add("No"); }

                    // A null Status shows as an empty cell instead of throwing.
                    li.SubItems.Add(cgcd.Status == null ? "" : cgcd.Status.ToString());  

                    lv.Items.Add(li);

                    // The count is fixed at 1, because this node only ever adds the single cgcd
                    // row.
                    FrmMain.MyFrmMain.sbListCount.Text = "Computer Group Items: " + (1).ToString() ;
                

            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so FillList still goes on to rebuild the
                // context menus.
                RadMessageBox.Show(ex.Message.ToString());
            }

      
        }

        /// <summary>
        /// Column widths come from the size properties below: 150 for the name, 75 for Enabled and
        /// 2500 for Status.
        /// </summary>
        private void SetColumnHeaders()
        {

            // clear children if any
            ListViewSetup(lv);

            AddColumnHeader(lv, "Computer Name", GetHdrNameSize);
            AddColumnHeader(lv, "Enabled", GetHdrEnabledSize);
            AddColumnHeader(lv, "Status", GetHdrStatusSize);


            
        }
      

        public void  FillTv()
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
            FillList(appName);
        }

        public void RefreshList()
        {
            FillList(appName);
        }
        #region ToolBar / Menu Clicks

        /// <summary>
        /// Opens the settings form modally for the first selected row's text (the computer name);
        /// it does nothing when no row is selected.
        /// </summary>
        private void ServiceSettingsLV_Click(Object sender, System.EventArgs e)
        {

            if (lv.SelectedItems.Count == 0) { return; }

            FrmServiceSettings frm = new FrmServiceSettings(lv.SelectedItems[0].Text);

            frm.ShowDialog();
        }
        private void ServiceSettingsTV_Click(Object sender, System.EventArgs e)
        {
            // Uses the selected tree node's label; for nodes added by
            // ComputerGroupNode_BeforeExpand, that label is the computer name.
            FrmServiceSettings frm = new FrmServiceSettings(tv.SelectedNode.Text);

            frm.ShowDialog();
        }




        #region ContextMenuListView_Click

        private void Runbook_Click(Object sender, System.EventArgs e)
        {

            if (lv.SelectedItems.Count == 0) { return; }

            // Opens the runbook as type "ComputerGroup" for the first selected row.
            ShowRunbook(appName, "ComputerGroup", lv.SelectedItems[0].Text);

        }

        private void Refresh_Click(Object sender, System.EventArgs e)
        {
            FillList(appName);
        }
   
        private void ReportView_Click(Object sender, System.EventArgs e)
        {
            frmMain.SetReportView();
        }

        #endregion
        #endregion

        #region Node modification methods
        // TreeView and ListView (Lv)
        public void DeleteTvNode()
        {
        }
        public void DeleteListNode()
        {

            // Acts only when a row is selected and its text is not empty.
            if ((lv.SelectedItems.Count != 0) && lv.SelectedItems[0].Text.Length > 0)
            {
                DeleteComputerGroupNode(lv.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// After the facade call, the cache is marked stale so ComputerGroups fetches fresh data.
        /// </summary>
        public void Add(ComputerGroupData computerGroupData)
        {
            ComputerGroupFacade.Add(computerGroupData);
            dirtyList = true;
        }

        public void Update(ComputerGroupData computerGroupData)
        {
            ComputerGroupFacade.Update(computerGroupData);
            dirtyList = true;
        }

        public void Delete(ComputerGroupData computerGroupData)
        {
            // spare
        }
        #endregion

        #region Delete Application Groups
        /// <summary>
        /// Asks for confirmation with OK/Cancel using message 11, filled in with "Computer Group"
        /// and the name. On OK it deletes by name and appName through the facade, removes the first
        /// selected row and marks the cache stale.
        /// </summary>
        private void DeleteComputerGroupNode(string name)
        {

            // prompt user before the delete action is taken

            DialogResult result = RadMessageBox.Show(Msg.GetMsg(11, "Computer Group", name), Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Question);

            if (result == DialogResult.OK)
            {
                ComputerGroupData computerGroupData = new ComputerGroupData();
                computerGroupData.Name = name;
                computerGroupData.AppName = appName;


                ComputerGroupFacade.Delete(computerGroupData);
                lv.Items.Remove(lv.SelectedItems[0]);
                dirtyList = true;
            }
          
        }

        /// <summary>
        /// Only ApplicationException is passed to RemoteRequest.ProcessError; other exceptions are
        /// left to the caller.
        /// </summary>
        private void Delete_Click(Object sender, EventArgs e)
        {
            try
            {
                DeleteListNode();
            }
            catch (ApplicationException ex)
            {
                RemoteRequest.ProcessError("Delete", ex);
            }
        }
        #endregion

        #region Add Application Group

        public void AddTvNode()
        {
        }
        public void AddListNode()
        {
        }
      

        #endregion

        /// <summary>
        /// Wraps a ComputerGroupReport, built from the shared facade and appName, in an
        /// InstanceReportSource and shows it in reportViewer. Errors appear in a message box with
        /// the full exception text.
        /// </summary>
        public void CreateReport()
        {

            try
            {

                ComputerGroupReport rpt = new ComputerGroupReport(ComputerGroupFacade,appName);
                InstanceReportSource irs = new InstanceReportSource();

                irs.ReportDocument = rpt;
                reportViewer.ReportSource = irs;

                reportViewer.RefreshReport();


            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        public int GetHelpContextId()
        {
            return 0;
        }

 

        #region Properties that hold column sizes

       
        private int GetHdrNameSize
        {
            get { return 150; }
        }
        private int GetHdrEnabledSize
        {
            get { return 75; }
        }
        private int GetHdrStatusSize
        {
            // Much wider than the other two columns, so Status takes up most of the row.
            get { return 2500; }
        }
      
        #endregion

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
