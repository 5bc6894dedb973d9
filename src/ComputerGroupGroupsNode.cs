/*
 * Shows one computer group as a single list-view row with its name, description and a readable
 * type label. In the tree it expands into one child per computer in the group, each tagged with
 * its own ComputerGroupComputerNode. FillList stores appName, resets the columns, adds the row and
 * rebuilds the tree and list context menus. Deletes from the list or the tree both go through
 * DeleteComputerGroupNode, which prompts for each selected row through the shared FrmMain.MsgBox,
 * deletes confirmed rows through the facade and the list, and reports whether the last answer was
 * Yes. Add, Update and deletes mark dirtyList, so ComputerGroups reloads from the lazily fetched
 * static facade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;

using AlneNo.SmartBatch.Facade;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using AlneNo.SmartBatch.Reports;


namespace AlneNo.SmartBatch.SbAdmin
{
    public class ComputerGroupGroupsNode : BaseNode, INode
    {
        private static string displayName = "Computer Groups";

        private const string reportName = "ComputerGroupReport.rpt";
        private const string tempNode = "dummy";
        private TreeNode node = null;
        private TVNode nodeType = null;

        /// <summary>
        /// The group shown and expanded; AddItems and ComputerGroupNode_BeforeExpand read it
        /// directly, so it must be set before either runs.
        /// </summary>
        ComputerGroupData cgd = null;


        /// <summary>
        /// Icon for this group node; the child computer nodes use 38, the same index
        /// ComputerGroupComputerNode uses.
        /// </summary>
        private const int COMPUTER_GROUP_IMAGE_INDEX = 18;
        private const int COMPUTER_GROUP_COMPUTER_IMAGE_INDEX = 38;

        internal static IFacade computerGroupFacade = null;

        /// <summary>
        /// The node passed in here is replaced when InitialNode builds a new tree node.
        /// </summary>
        public ComputerGroupGroupsNode(string appName, ComputerGroupData cgd, ImageList il, TreeNode node)
        {
            this.appName = appName;
            this.cgd = cgd;
            this.il = il;
            this.node = node;
        }
        /// <summary>
        /// Reads the application's groups from the facade only while dirtyList is true, then reuses
        /// sortedList until Add, Update or a delete marks it stale again.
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
        /// Fetched from RemoteRequest on the first get and shared by all instances of this class;
        /// this static is kept separately from ComputerGroupComputerNode's own facade field.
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

        private void New_Click(Object sender, EventArgs e)
        {
        }

        private void Help_Click(Object sender, EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.ApplicationGroups.ToString());
        }

        #endregion


        /// <summary>
        /// Rebuilt from scratch on each FillList; the "-" entries separate the groups of commands.
        /// </summary>
        private void AddContextMenuTv()
        {
            cmTv.Items.Clear();
            cmTv.Items.Add("Delete", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], DeleteTv_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], EditTv_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], Refresh_Click);
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }
        private void AddContextMenuLv()
        {
            // The list menu offers the same refresh and help commands as the tree menu, plus new,
            // delete, properties and report view.
            cmLv.Items.Clear();
            cmLv.Items.Add("New Computer Group", FrmMain.MyFrmMain.ilToolBar.Images["Add"], New_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Delete Computer Group", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], Delete_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Edit_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], Refresh_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), ReportView_Click);
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], Help_Click);
        }
      
        /// <summary>
        /// The placeholder child from FrmMain.GetEmptyNode gives the new node an expand glyph;
        /// ComputerGroupNode_BeforeExpand swaps it for the real computer children.
        /// </summary>
        public void InitialNode()
        {

            node = new TreeNode(displayName);
            node.ImageIndex = COMPUTER_GROUP_IMAGE_INDEX;
            node.SelectedImageIndex = COMPUTER_GROUP_IMAGE_INDEX;
            nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.ComputerGroups);
            node.Tag = this;
            tv.SelectedNode.Nodes.Add(node);
            node.Nodes.Add(FrmMain.GetEmptyNode());
        }
        /// <summary>
        /// Order matters: appName is stored first, columns are rebuilt before the row is added, and
        /// the menus come last. If AddItems throws, the error is logged, the menu rebuild is
        /// skipped and the cursor is still restored.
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
        /// Turns the group's type into the label for the Type column. Any value not listed falls to
        /// the default, which shows "Round Robin", the same label as Round_Robin.
        /// </summary>
        private string GetType(ComputerGroupData cgd)
        {
            switch (cgd.Type)
            {
                case ComputerGroupType.All:
                    return "All";

                
                case ComputerGroupType.Round_Robin:
                    return "Round Robin";

                case ComputerGroupType.Grid_Application_Affinity:
                    return "Application Grid";

                default:
                    return "Round Robin";
            }

            
        }

        /// <summary>
        /// Always adds exactly one row, built from cgd. A null cgd, Name or Description throws, and
        /// the exception reaches FillList's catch.
        /// </summary>
        private void AddItems()
        {


            // clear message
            FrmMain.MyFrmMain.sbListCount.Text = "";

            ListViewSetup(lv);

            // here you need to set the ListView's FullRowSelect
            // property to true, so that you can select argument
            // rows
            lv.FullRowSelect = true;





            
            // The name is repeated as the first subitem, so the subitems line up as name,
            // description, type, matching the three headers.
            ListViewDataItem li = new ListViewDataItem(cgd.Name.ToString()); li.SubItems.Add(li.Text);
            li.SubItems.Add(cgd.Description.ToString());

            li.SubItems.Add(GetType(cgd));                                                                                    

            lv.Items.Add(li);

            // The count is fixed at 1, since this node shows only its own group.
            FrmMain.MyFrmMain.sbListCount.Text = "Computer Group Items: 1";



      
        }

        /// <summary>
        /// The widths come from the size properties: 150 for the name, 250 for the description and
        /// 2500 for the type.
        /// </summary>
        private void SetColumnHeaders()
        {

            // clear children if any
            ListViewSetup(lv);

            AddColumnHeader(lv, "Computer Group Name", GetHdrNameSize);
            AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
            AddColumnHeader(lv, "Type", GetHdrTypeSize);
                 

            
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

        #region ContextMenuListView_Click


        private void Runbook_Click(Object sender, System.EventArgs e)
        {

            // Uses the selected tree node's label as the group name and "ComputerGroup" as the
            // runbook type.
            ShowRunbook(AppName, "ComputerGroup", tv.SelectedNode.Text);
          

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
        #region Event Handlers for Listing Parameters and Creating Treeview for TreeView Node
        /// <summary>
        /// Clearing first removes the placeholder and any earlier children, so expanding again does
        /// not duplicate nodes. Each computer in cgd.Computers becomes a leaf node with icon 38,
        /// tagged with a new ComputerGroupComputerNode that shares this appName. For example, a
        /// group with computers A and B gets exactly two children. The list comes from the cgd held
        /// since construction; it is not fetched again.
        /// </summary>
        internal void ComputerGroupNode_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {


            e.Node.Nodes.Clear();
            TreeNode computerTreeNode = null;
            ComputerGroupComputerNode computerNode = null;

            foreach (ComputerGroupComputerData compComputer in cgd.Computers)
            {
                computerTreeNode = new TreeNode(compComputer.ComputerName, COMPUTER_GROUP_COMPUTER_IMAGE_INDEX, COMPUTER_GROUP_COMPUTER_IMAGE_INDEX);

                computerNode = new ComputerGroupComputerNode(appName, compComputer);
                computerTreeNode.Tag = computerNode;

                e.Node.Nodes.Add(computerTreeNode);
            }
        }
        #endregion

        #region Node modification methods
        // TreeView and ListView (Lv)
        public void DeleteTvNode()
        {
        }
        public void DeleteListNode()
        {

            // DeleteComputerGroupNode removes the rows that it deletes.
            if ((lv.SelectedItems.Count != 0) && lv.SelectedItems[0].Text.Length > 0)
            {
                    DeleteComputerGroupNode(lv.SelectedItems[0].Text);
            }
        }

        public void DeleteTv_Click(Object sender, EventArgs e)
        {
            // DeleteComputerGroupNode asks about and deletes the selected rows: the node's own row is selected first.
            // The tree node is removed only when DeleteComputerGroupNode returns true.
            lv.SelectedItem = lv.Items.FirstOrDefault(item => item.Text == tv.SelectedNode.Text);
            // A tree node with empty text skips the prompt and the delete entirely.
            if (tv.SelectedNode.Text.Length > 0 && DeleteComputerGroupNode(tv.SelectedNode.Text))
            {
             
                tv.SelectedNode.Remove();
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

        #region Edit Application Group
        /// <summary>
        /// Opens the properties form modally for the selected tree node's group, passing this node
        /// along with the name.
        /// </summary>
        private void EditTv_Click(Object sender, EventArgs e)
        {

            if (tv.SelectedNode.Text.Length > 0)
            {
                FrmComputerGroups frm = new FrmComputerGroups(tv.SelectedNode.Text, this);

                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Uses the first selected row; it does nothing when nothing is selected or the row's text
        /// is empty.
        /// </summary>
        private void Edit_Click(Object sender, EventArgs e)
        {

            if (lv.SelectedItems.Count == 0) { return; }


            if (lv.SelectedItems[0].Text.Length > 0)
            {
                FrmComputerGroups frm = new FrmComputerGroups(lv.SelectedItems[0].Text, this);

                frm.ShowDialog();
            }
        }
        #endregion


        #region Delete Application Groups
        /// <summary>
        /// Result is seeded with Yes, so with no rows selected the loop is skipped and the method
        /// returns true. For each selected row, MultiSelect prompts and the loop then reads
        /// FrmMain.MsgBox.Result: Cancel stops the loop, No skips the row, and Yes or YesAll
        /// deletes the group by its first cell and appName, saves the row in items and removes it.
        /// BeginUpdate and EndUpdate hold list repainting until every step is done.
        /// </summary>
        private bool DeleteComputerGroupNode(string name)
        {

            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            MsgBoxButtons result;

            // define list to store the deleted items
            // thats because when you are doing a multi select 
            // with a yes to all, you remove the selected items
            // right away
            items.Clear();


            // suspend list updates
            lv.BeginUpdate();


            try
            {


                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {

                    MultiSelect(lv,"Delete", i, "Computer Group", lv.SelectedItems[i].Text,"from the list");

                    // cancel the entire operation for remaining if any
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel)
                    {
                        break;
                    }

                    // not going to delete current item
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        continue;
                    }



                    // for yes or all the delete
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {



                        // set cursor here
                        Cursor.Current = Cursors.WaitCursor;

                        ComputerGroupData computerGroupData = new ComputerGroupData();
                        // The group name is read from the row's first cell, which AddItems fills
                        // with cgd.Name.
                        computerGroupData.Name = lv.SelectedItems[i][0].ToString();
                        computerGroupData.AppName = appName;


                        ComputerGroupFacade.Delete(computerGroupData);
                        
                        // Kept before the row leaves the list, and with it the selection.
                        items.Add(lv.SelectedItems[i]);
                        lv.Items.Remove(lv.SelectedItems[0]);
                        dirtyList = true;


                        // set it back 

                        Cursor.Current = Cursors.Default;

                    }

                }
            }

            finally
            {

                // in a finally block set to default cursor
                Cursor.Current = Cursors.Default;

                // let update go through after all transactions
                // are complete
                lv.EndUpdate();

                // The user's last answer is kept before the shared box is cleared.
                result = FrmMain.MsgBox.Result;
                FrmMain.MsgBox = null;
            }
           


        // Only a final answer of Yes returns true. If the last answer was YesAll, No or Cancel, it
        // returns false, and DeleteTv_Click then keeps the tree node.
        return (result == MsgBoxButtons.Yes);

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

        public void CreateReport()
        {
        }


        public int GetHelpContextId()
        {
            return 0;
        }

 

        #region Properties that hold column sizes

        /// <summary>
        /// Returns the size of the NAME column default size approximate
        /// </summary>
        private int GetHdrNameSize
        {
            get { return 150; }
        }

        /// <summary>
        /// Returns the size of the DESCRIPTION column default size appx
        /// </summary>
        private int GetHdrDescriptionSize
        {
            get { return 250; }
        }
      
        /// <summary>
        /// Returns the size of the TYPE column default size approximate
        /// </summary>
        private int GetHdrTypeSize
        {
            get { return 2500; }
        }
      
        #endregion

        public void UpdateToolBar()
        {
            // Both toolbar hooks enable the same computer-groups button, whether the tree or the
            // list is active.
            FrmMain.myFrmMain.rtbnComputerGroups.Enabled = true;
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnComputerGroups.Enabled = true;
        }
     
        public void ShowForm(bool addNew)
        {
        }


    }
}
