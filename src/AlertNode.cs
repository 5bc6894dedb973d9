using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceProcess;
using ActiproSoftware.SyntaxEditor;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.SbAdmin;
using AlneNo.SmartBatch.DateSupport;
using Telerik.WinControls.UI;
using Telerik.WinControls;


#region Reports
using AlneNo.SmartBatch.Reports;
using Telerik.Reporting;
#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Tree node that lists and manages the alert lists of an application.
    /// </summary>
    public class AlertNode:BaseNode, INode
    {

        /// <summary>
        /// Used for both the normal and the selected tree image, so the icon does not change when
        /// the node is selected.
        /// </summary>
        private const int ALERT_IMAGE_INDEX = 13;
        /// <summary>
        /// Static and filled lazily by the Alert property, so every AlertNode shares one facade.
        /// DeleteAlertList also reassigns it.
        /// </summary>
        private static AlneNo.SmartBatch.Facade.IFacade alert = null;
        private TreeNode node = null;
        private TVNode nodeType = null;
        private static string displayName = "Alert Lists";
        private const string reportName = "AlertListReport.rpt";
        private ToolStripItem reportMenuItem = null;

        public AlertNode(string appName):base()
        {
            this.appName = appName;
            
        }

        public SortedList Alerts
        {
            get
            {
                return this.sortedList;
            }
        }

        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public string AppName
        {
            get
            {
                return this.appName;
            }
            set
            {
                this.appName = value;
            }
        }

        private void New_Click(object sender, System.EventArgs e)
        {
            // Passes the tree, the list and this node so the dialog can work with them; it is
            // modal and blocks until closed.
            FrmAlertList frm = new FrmAlertList(tv,lv,this);
            frm.ShowDialog();
        }

        public void Edit_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when no item is selected; only the first selected item is edited.
            if (lv.SelectedItems.Count == 0)
                return;
            FrmAlertList frm = 
                new FrmAlertList(tv,lv,lv.SelectedItems[0].Text,this);
            frm.ShowDialog();
        }


        private void Refresh_Click(object sender, System.EventArgs e)
        {
            // Reloads from the facade and rebuilds the columns and both context menus.
            FillList(this.appName);
        }

        private void ReportView_Click(object sender, System.EventArgs e)
        {
            frmMain.SetReportView();
        }

        private void Help_Click(object sender, EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.LANRef.ToString());
        }

        private void AddContextMenuLv()
        {
            // The menu is cleared first so that repeated FillList calls do not duplicate its
            // items.
            cmLv.Items.Clear();
            cmLv.Items.Add("New Alert List", FrmMain.MyFrmMain.ilToolBar.Images["Add"], 
                new System.EventHandler(this.New_Click));
            
            cmLv.Items.Add("-");
            cmLv.Items.Add("Delete Alert List", FrmMain.MyFrmMain.ilToolBar.Images["Delete"],
                new EventHandler(this.Delete_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"],
                new EventHandler(this.Edit_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                new EventHandler(this.Refresh_Click));

            cmLv.Items.Add("-");
            // This item is kept in reportMenuItem, unlike the other menu items.
            reportMenuItem =
                cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), 
                new EventHandler(this.ReportView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"],
                new EventHandler(this.Runbook_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                new System.EventHandler(Help_Click));


        }

        private void AddContextMenuTv()
        {
            cmTv.Items.Clear();
            cmTv.Items.Add("New Alert List", FrmMain.MyFrmMain.ilToolBar.Images["Add"],
                new System.EventHandler(this.New_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
                new EventHandler(this.Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"],
                new EventHandler(this.Help_Click));

        }

        private void Runbook_Click(object sender, System.EventArgs e)
        {
            // Only the first selected item's runbook is opened.
            if (lv.SelectedItems.Count == 0)
                return;

            ShowRunbook(AppName, "Alert", lv.SelectedItems[0].Text);
        }



        public void InitialNode()
        {
            // The node is added under the tree's current selection, so a node must be selected
            // before this is called.
            this.node = new TreeNode("Alert Lists");
            node.ImageIndex = ALERT_IMAGE_INDEX;
            node.SelectedImageIndex = ALERT_IMAGE_INDEX;
            this.nodeType = new TVNode(displayName,(int)TVNode.TVNodeType.AlertLists);
            // The tag points back to this object so the tree can find the handler for the node.
            node.Tag = this;
            this.tv.SelectedNode.Nodes.Add(node);


        }

        public void FillList(string appName)
        {
            try
            {
                // The cursor is restored in finally, so a failure during loading does not leave
                // the wait cursor showing.
                Cursor.Current = Cursors.WaitCursor;
                this.appName = appName;
                this.lv.Items.Clear();
                this.SetColumnHeaders();
                this.AddItems();
                this.AddContextMenuTv();
                // Menus are rebuilt after the items are loaded; any exception is only traced, and
                // the list may be left partly filled.
                this.AddContextMenuLv();
            }
            catch(Exception exc)
            {
                MyTrace.WriteLineErrorEx(exc.ToString(),exc);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        internal static AlneNo.SmartBatch.Facade.IFacade Alert
        {
            get
            {
                // Fetched on the first read and then cached for all instances; setting the
                // property to null forces a fresh lookup on the next read.
                if (alert == null)
                {
                    alert = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Alerts.ToString());
                }
                return alert;
            }

            set { alert = value; }
        }

        private void AddItems()
        {
            
            this.lv.FullRowSelect = true;
            // Null and empty results both leave the list empty; for null the status text stays
            // blank.
            this.sortedList = Alert.Items(appName);
            FrmMain.MyFrmMain.sbListCount.Text = string.Empty;

            if (this.sortedList != null)
            {
                FrmMain.MyFrmMain.sbListCount.Text = "Alert List Items: " + sortedList.Values.Count.ToString();

            }
            if (this.sortedList == null) //we have nothing.
                return;
            if (this.sortedList.Count == 0)  //We have an empty sortedList.
                return;


            try
            {
                // Layout and updates are suspended together and resumed in finally, so an
                // exception while adding items still leaves the list repainting.
                this.lv.SuspendLayout();
                this.lv.BeginUpdate();
                int countItems = 0;

                foreach (System.Collections.DictionaryEntry de in sortedList)
                {

                    AlertData data = (AlertData)de.Value;
                    // The item's text is the alert list's name, which the edit, runbook and delete
                    // actions read back from the selected items.
                    ListViewDataItem item = new ListViewDataItem(data.Name);
                    this.lv.Items.Add(item);
                    item["Alert Name"] = data.Name;
                    item["Description"] = data.Description;

                    countItems++;
                    // The status bar is updated every 100 items, at 100, 200 and so on, to show
                    // progress on long lists; IEEERemainder is 0 exactly at those multiples.
                    if (Math.IEEERemainder(countItems, 100) == 0)
                    {
                        FrmMain.MyFrmMain.sbListCount.Text = "Items: " + countItems.ToString();
                    }


                }
                FrmMain.MyFrmMain.sbListCount.Text = "Alert List Items: " + countItems.ToString();

            }
            catch(Exception exc)
            {
                Telerik.WinControls.RadMessageBox.Show(exc.Message.ToString());

            }
            finally
            {
                this.lv.EndUpdate();
                this.lv.ResumeLayout();
            }

            }


        private void SetColumnHeaders()
        {

            
            // Columns are cleared before being added again, because FillList runs on every
            // refresh.
            this.lv.Columns.Clear();
            this.ListViewSetup(lv);
            // The column names must match the keys used when filling the items ("Alert Name",
            // "Description").
            this.AddColumnHeader(lv, "Alert Name", GetHdrNameSize);
            this.AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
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
            this.FillList(this.appName);

        }

        public void RefreshList()
        {
            this.FillList(this.appName);

        }

        public void DeleteTvNode()
        {
        }

        public void DeleteListNode()
        {

            // Needs a selected item whose text is not empty; otherwise nothing is deleted.
            if (lv.SelectedItems.Count == 0)
                return;
            if(lv.SelectedItems[0].Text.Length <= 0)
                return;
            this.DeleteAlertList(lv.SelectedItems[0].Text); 
            return;
            
        }

        private void DeleteAlertList(string name)
        {
            // The result is preset to Yes so that the first prompt is shown; MultiSelect updates
            // it for each item.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
            this.items.Clear();
            this.lv.BeginUpdate();
            try
            {

                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {
                    // Prompts for each selected item. Cancel or No stops the loop, and items
                    // already deleted stay deleted.
                    MultiSelect(lv, "Delete", i, "Alert List", lv.SelectedItems[i].Text, "from the list");
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
                        break;
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes
                        || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {

                        Cursor.Current = Cursors.WaitCursor;
                        
                            AlertData data = new AlertData();
                            // The name is taken from the item's first cell.
                            data.Name = lv.SelectedItems[i][0].ToString();
                            data.AppName = this.appName;

                            // Fetched again before each delete, which also replaces the shared
                            // cached facade.
                            alert = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Alerts.ToString());
                            alert.Delete(data);
                            Cursor.Current = Cursors.Default;
                    }


                    // Queued for removal from the view whatever the answer for this item was.
                    this.items.Add(lv.SelectedItems[i]);
                } //end for loop
                
                // Removes the queued items from the list view after the loop ends.
                this.RemoveSelected(lv);
            }

            finally
            {


                Cursor.Current = Cursors.Default;

                this.lv.EndUpdate();
                // Cleared in finally, so the next multi-select prompt starts from a new dialog
                // state.
                FrmMain.MsgBox = null;
            }

           
        }



        private void Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DeleteListNode();
            }
            catch(ApplicationException exc)
            {
                // Only ApplicationException is caught and shown; any other exception from the
                // delete goes up to the caller.
                RadMessageBox.Show(exc.Message, 
                              Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Error);
            }

        }

        public void AddTvNode()
        {
        }

        public void AddListNode()
        {

        }

        public void CreateReport()
        {

            try
            {
                // Built from the shared facade and the current application name, so the report
                // shows the same source as the list.
                AlertListReport report = new AlertListReport(Alert,this.appName);

                Telerik.Reporting.InstanceReportSource instanceReportSource = new Telerik.Reporting.InstanceReportSource();
                instanceReportSource.ReportDocument = report;
                this.reportViewer.ReportSource = instanceReportSource;

                // Errors are shown with the full exception text, and the cursor is reset in all
                // cases.
                this.reportViewer.RefreshReport();
            }
            catch(Exception exc)
            {
                RadMessageBox.Show(exc.ToString());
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



        #region Col headers

        private int GetHdrNameSize
        {
            get { return 150; }
        }


        private int GetHdrDescriptionSize
        {
            // A wide description column so that long descriptions are not cut off.
            get { return 2500; }
        }




        #endregion

        #region Menu set

        public void UpdateToolBar()
        {
            FrmMain.myFrmMain.rtbnAlertLists.Enabled = true;

        }

        public void UpdateToolBarLv()
        {
            FrmMain.myFrmMain.rtbnAlertLists.Enabled = true;


        }


        #endregion

        public void ShowForm(bool addNew)
        {
            FrmAlertList frm = null;
            // The edit path reads the first selected item without checking the count, so it throws
            // when nothing is selected.
            if (!addNew)
            {
                 frm = 
                    new FrmAlertList(tv,lv,lv.SelectedItems[0].Text,this);

            }
            else
            {
                frm = new FrmAlertList(tv, lv, this);

            }
            frm.ShowDialog();
        }
    
        
    }
}
