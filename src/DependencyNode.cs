/*
 * Shows and manages the dependencies of one application in the admin console. InitialNode adds a
 * "Dependencies" tree node tagged with this instance. FillList then loads the list view from a
 * remote dependency facade that is fetched once and cached, rebuilding the columns and both
 * context menus each time. Most handlers act on the first selected row and read cells by column
 * index (1 Type, 3 Object Name, 4 Object Type), so those indexes depend on the column order set in
 * SetColumnHeaders. New and edited dependencies go through the FrmDependency dialog, and deletes
 * go through a per-row confirmation loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class DependencyNode : BaseNode, INode
    {
        #region declarations

        /// <summary>
        /// Used both as the tree node text and as the name given to the TVNode.
        /// </summary>
        static internal string displayName = "Dependencies";

        TreeNode node;

        TVNode nodeType;

        /// <summary>
        /// Static cache of the remote facade, shared by every DependencyNode and filled on first
        /// use of the Dependency property.
        /// </summary>
        static IFacade dependency = null;

        const int DEPENDENCY_IMAGE_INDEX = 5;

        /// <summary>
        /// Holds the collection loaded by the last AddItems call; it is null if the facade returned
        /// null.
        /// </summary>
        public SortedList Dependencies
        {
            get { return sortedList; }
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

        #endregion

        /// <summary>
        /// Only stores the application name; the tree node is added by InitialNode and the list is
        /// filled by FillList.
        /// </summary>
        public DependencyNode(string appName)
        {
            this.appName = appName;
        }

        void New_Click(object sender, System.EventArgs e)
        {
            FrmDependency frm = new FrmDependency(tv, lv, this);
            frm.ShowDialog();
        }

        public void Edit_Click(object sender, System.EventArgs e)
        {
            if(lv.SelectedItems.Count == 0) return;
            // The row text is the dependency name set in AddItems, and the dialog uses it to find
            // the item to edit.
            FrmDependency frm = new FrmDependency(tv, lv, lv.SelectedItems[0].Text, this);
            frm.ShowDialog();
        }

        void Runbook_Click(object sender, System.EventArgs e)
        {
            if(lv.SelectedItems.Count == 0) return;

            // The runbook key is "Dependency-" followed by the Object Type cell (column 4) of the
            // first selected row.
            ShowRunbook(appName, "Dependency-" + lv.SelectedItems[0][4].ToString(), lv.SelectedItems[0].Text);
        }

        void Refresh_Click(object sender, System.EventArgs e)
        {
            FillList(appName);
        }

        void Help_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Dependency.ToString());
        }

        #region Menu routines

        void AddContextMenuTv()
        {
            // Clearing first keeps repeated FillList calls from adding duplicate menu entries.
            cmTv.Items.Clear();
            cmTv.Items.Add("New Dependency", 
                FrmMain.MyFrmMain.ilToolBar.Images["Add"], 
                new EventHandler(New_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh",
                FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                new EventHandler(Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help",
                FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                new EventHandler(Help_Click));
        }

        void AddContextMenuLv()
        {
            cmLv.Items.Clear();
            cmLv.Items.Add("New Dependency", 
                FrmMain.MyFrmMain.ilToolBar.Images["Add"], 
                new EventHandler(New_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Delete Dependency",
                FrmMain.MyFrmMain.ilToolBar.Images["Delete"],
                new EventHandler(Delete_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties",
                FrmMain.MyFrmMain.ilToolBar.Images["Properties"],
                new EventHandler(Edit_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Reset File Watch Dependency",
                FrmMain.MyFrmMain.ilToolBar.Images["Dependency"],
                new EventHandler(ResetFileWatch_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Runbook",
                FrmMain.MyFrmMain.ilToolBar.Images["Runbook"],
                new EventHandler(Runbook_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh",
                FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                new EventHandler(Refresh_Click));
            cmLv.Items.Add("-");
            // The diagram entries are added only in Enterprise mode, so the menu is shorter
            // otherwise.
            if(FrmMain.Enterprise)
            {
                cmLv.Items.Add("Diagram View",
                    FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"],
                    new EventHandler(DiagramView_Click));
                cmLv.Items.Add("Diagram View All",
                    FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"],
                    new EventHandler(DiagramViewAll_Click));
            }
            cmLv.Items.Add("Report View",
                FrmMain.MyFrmMain.GetImage("ReportView"),
                new EventHandler(ReportView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help",
                FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                new EventHandler(Help_Click));
        }
        #endregion

        /// <summary>
        /// Expects tv.SelectedNode to be set, since the new node is added as its child. Setting Tag
        /// to this lets tree selection reach this handler.
        /// </summary>
        public void InitialNode()
        {
            node = new TreeNode(displayName);
            node.ImageIndex = DEPENDENCY_IMAGE_INDEX;
            node.SelectedImageIndex = DEPENDENCY_IMAGE_INDEX;
            nodeType = new TVNode(displayName, 10);
            node.Tag = this;
            tv.SelectedNode.Nodes.Add(node);
        }

        /// <summary>
        /// Records the app name both here and in FrmMain.CurrentAppName before reloading. Any
        /// exception is written to the trace and not rethrown, and the finally block restores the
        /// cursor.
        /// </summary>
        public void FillList(string appName)
        {
            try
            {
                this.appName = appName;
                FrmMain.CurrentAppName = appName;
                lv.Items.Clear();
                // Columns must exist before AddItems, because AddItems sets cells by column name.
                SetColumnHeaders();
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                AddItems();
                RestoreScrollPosition(lv,true);
                AddContextMenuTv();
                AddContextMenuLv();
            }
            catch (System.Exception exceptionError)
            {
                MyTrace.WriteLineErrorEx(exceptionError.ToString(), exceptionError);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Turns the dependency type into the text shown in the Type column. ResetFile Watch_Click
        /// compares that cell against "File Watch" literally, so renaming that text breaks the
        /// reset check.
        /// </summary>
        string GetTypeText(DependencyData dd)
        {
            if(dd.DependencyType == DependencyTypes.ObjectToObject)return("Object to Object");
            if(dd.DependencyType == DependencyTypes.FileExists)return("File Existence");
            if(dd.DependencyType == DependencyTypes.DirectoryChange)return("File Watch");
            return("Unknown");
        }
        
        /// <summary>
        /// The facade is requested once and then reused. The setter ignores its value and clears
        /// the cache, so the next get asks RemoteRequest for a new facade.
        /// </summary>
        static internal IFacade Dependency
        {
            get
            {
                if(dependency == null)
                {
                    dependency = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Dependency.ToString());
                }
                return dependency;
            }
            set {dependency = null;}
        }

        /// <summary>
        /// If the facade returns null, the status text stays empty and the list stays empty.
        /// Otherwise the status shows the total, and the loop rewrites it with a running count that
        /// ends at the same total.
        /// </summary>
        void AddItems()
        {
            lv.FullRowSelect = true;
            FrmMain.MyFrmMain.sbListCount.Text = "";
            sortedList = Dependency.Items(appName);
            if(sortedList != null)
            {
                FrmMain.MyFrmMain.sbListCount.Text = ("Dependency Items: " + sortedList.Values.Count.ToString());
            }
            if(sortedList == null) return;
            try
            {
                int i = 0;
                foreach (System.Collections.DictionaryEntry de in sortedList)
                {
                    DependencyData dd = (DependencyData)de.Value;
                    // The row text is the dependency name, and later lookups, edits and deletes
                    // use it as the key.
                    ListViewDataItem lvi = new ListViewDataItem(dd.Name);  
                    lv.Items.Add(lvi);
                    lvi["Dependency Name"] = dd.Name;
                    lvi["Type"] = GetTypeText(dd);
                    lvi["Description"] = dd.Description; 
                    lvi["Object Name"] = dd.ObjectName;
                    lvi["Object Type"] = dd.ObjectType;
                    if(dd.DependencyType == DependencyTypes.DirectoryChange)
                    {
                        // For file watch dependencies, the directory and file are joined into one
                        // path. For example, DirName "C:\in" and FileName "a.txt" give
                        // "C:\in\a.txt". A rooted FileName replaces the directory.
                        lvi["File Name"] = Path.Combine(dd.DirName,dd.FileName);
                    }
                    else if(dd.DependencyType == DependencyTypes.FileExists)
                    {
                        lvi["File Name"] = dd.FileName;
                    }
                    else
                    {
                        lvi["File Name"] = "";
                    }
                    // Only enabled dependencies get image 25; disabled rows keep the default
                    // image.
                    if(dd.Enabled) lvi.ImageIndex = 25;
                    i++;
                    FrmMain.MyFrmMain.sbListCount.Text = ("Dependency Items: " + i.ToString());
                }
            }
            catch (System.Exception exceptionError)
            {
                // An error on one row shows a message and stops the loop, and rows already added
                // stay in the list.
                RadMessageBox.Show(exceptionError.Message.ToString());
            }
        }

        /// <summary>
        /// The order here fixes the column indexes used by Runbook, ResetFileWatch and DiagramView.
        /// The name column uses the object-name width of 150.
        /// </summary>
        void SetColumnHeaders()
        {                  
            lv.Columns.Clear();
            ListViewSetup(lv);
            AddColumnHeader(lv,"Dependency Name",GetHdrObjectNameSize); 
            AddColumnHeader(lv,"Type",GetHdrTypeSize);
            AddColumnHeader(lv,"Description",GetHdrDescriptionSize);
            AddColumnHeader(lv,"Object Name",GetHdrObjectNameSize);
            AddColumnHeader(lv,"Object Type",GetHdrObjectTypeSize);
            AddColumnHeader(lv,"File Name",GetHdrFileNameSize);    
        }

        /// <summary>
        /// Works only when the Type cell (column 1) of the first selected row reads "File Watch".
        /// It gets a fresh facade, casts it to the concrete Dependency type, loads the item by row
        /// name and asks it to reset. Validation errors are listed, and any other exception
        /// propagates.
        /// </summary>
        void ResetFileWatch_Click(object sender, System.EventArgs e)
        {            
            try
            {
                if(lv.SelectedItems.Count != 0 && lv.SelectedItems[0][1].ToString() == "File Watch")
                {
                    Facade.Dependency dependency = (Facade.Dependency)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Dependency.ToString());
                    DependencyData dd = (DependencyData)dependency.Item(appName, lv.SelectedItems[0].Text);
                    dependency.ResetFsw(dd);
                }
                else
                {
                    RadMessageBox.Show("You must select a Dependency with the File Watch Type to reset.",
                        Application.ProductName, MessageBoxButtons.OKCancel, Telerik.WinControls.RadMessageIcon.Error);
                }
                
            }
            catch(Facade.Validate vex) { Msg.ShowErrors(vex.Errors); }
        }

        /// <summary>
        /// Validation errors raised by the delete are shown as a list, not thrown.
        /// </summary>
        void Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                DeleteListNode();
            }
            catch(Facade.Validate vex) { Msg.ShowErrors(vex.Errors); }
        }

        public void FillTv()
        {
            //nothing to do
        }

        public void FillTvMenu()
        {            
            //nothing to do
        }

        public void FillLvMenu()
        {
            //nothing to do
        }

        public void FillToolBar()
        {
            //nothing to do
        }

        /// <summary>
        /// Both refresh methods reload only the list, since this node adds no child tree nodes.
        /// </summary>
        public void RefreshTv()
        {
            FillList(appName);
        }

        public void RefreshList()
        {
            FillList(appName);
        }

        void DiagramView_Click(object sender, System.EventArgs e)
        {
            if(lv.SelectedItems.Count > 0)
            {
                // Passes the name, Object Type (column 4) and Object Name (column 3) of the first
                // selected row.
                frmMain.SetDiagramViewDepends(lv.SelectedItems[0].Text, lv.SelectedItems[0][4].ToString(), lv.SelectedItems[0][3].ToString());
            }
        }

        void DiagramViewAll_Click(object sender, System.EventArgs e)
        {
            if(lv.Items.Count > 0)
            {
                // Uses the first row's name as the starting point and does nothing when the list
                // is empty.
                frmMain.SetDiagramViewDepends(lv.Items[0].Text);
            }
        }

        void ReportView_Click(object sender, System.EventArgs e)
        {
            frmMain.SetReportView();
        }

        void DeleteDependency(string name)
        {
            // The result is preset to Yes before the loop, and MultiSelect sets it for each row as
            // the prompts are answered.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            this.items.Clear();
            this.lv.BeginUpdate();            
            
            try
            {      
                // Walks the selected rows in order. No or Cancel stops the loop and leaves the
                // remaining rows. Yes or YesAll deletes the row through the facade and records it
                // in items.
                for(int i = 0; i < lv.SelectedItems.Count; i++)
                {		                                                 
                    MultiSelect(lv, "Delete", i, "Dependency", lv.SelectedItems[i][0].ToString(), "from the list");
                    if(FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No) break;
                    if(FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        Facade.Dependency dependency = (Facade.Dependency)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Dependency.ToString());
                        DependencyData dd = (DependencyData)dependency.Item(appName, lv.SelectedItems[i][0].ToString());
                        dependency.Delete(dd);
                        this.items.Add(lv.SelectedItems[i]);
                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                } 
                // Runs once after the loop, after the confirmed rows were recorded in items.
                RemoveSelected(lv);               
            }
            catch(System.ApplicationException aex) { RemoteRequest.ProcessError("Delete", aex); }
            finally
            {		
                System.Windows.Forms.Cursor.Current = Cursors.Default;		
                // Pairs with BeginUpdate even on error, so list redraw is always resumed. MsgBox
                // is then cleared for the next prompt sequence.
                lv.EndUpdate();				
                FrmMain.MsgBox = null;
            }
            FrmMain.MyFrmMain.Focus();
        }

        public void DeleteTvNode()
        {
            //nothing to do
        }

        /// <summary>
        /// Returns without prompting if nothing is selected or the first selected row has an empty
        /// name.
        /// </summary>
        public void DeleteListNode()
        {		        
            if(lv.SelectedItems.Count == 0) return;
            if(lv.SelectedItems[0].Text.Length <= 0) return;
            DeleteDependency(lv.SelectedItems[0].Text);
        }

        public void AddTvNode()
        {
            //nothing to do
        }
        
        public void AddListNode()
        {
            //nothing to do
        }

        public void CreateReport()
        {
            //nothing to do
        }

        public int GetHelpContextId()
        {
            return 0;
        }


        private int GetHdrNameSize
        {
            get { return 150; }
        }

        private int GetHdrDescriptionSize
        {
            get { return 250; }
        }

        private int GetHdrObjectNameSize
        {
            get { return 150; }
        }

        private int GetHdrTypeSize
        {
            get { return 100; }
        }

        private int GetHdrObjectTypeSize
        {
            get { return 150; }
        }

        private int GetHdrFileNameSize
        {
            // The File Name column is the last one and is given the largest width.
            get { return 2500; }
        }

        public void UpdateToolBar()
        {
            // Both toolbar methods enable the same button whatever the selection is.
            FrmMain.myFrmMain.rtbnDepends.Enabled = true;           
        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnDepends.Enabled = true;
        }

        /// <summary>
        /// With addNew false, at least one row must be selected, because the first selected row's
        /// name picks the dependency to edit.
        /// </summary>
        public void ShowForm(bool addNew)
        {
            FrmDependency frm = null;
            if(!addNew)
                frm = new FrmDependency(tv, lv, lv.SelectedItems[0].Text, this);
            else
                frm = new FrmDependency(tv, lv, this);

            frm.ShowDialog();
        }
        
    }
}
