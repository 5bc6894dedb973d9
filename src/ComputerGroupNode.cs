using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls.UI;
using System.ComponentModel;

namespace AlneNo.SmartBatch.SbAdmin
{
  /// <summary>
  /// Summary description for ComputerGroupNode.
  /// ComputerGroup holds all the ComputerGroupNode user makes in ComputerGroupAdmin.
  /// </summary>
  public class ComputerGroupNode : BaseNode, INode
  {
    private const string reportName = "ComputerGroupReport.rpt";
    private const string tempNode = "dummy";
    private TreeNode node;
    private static string displayName = "Computer Groups";
    internal static IFacade computerGroupFacade = null;
    private TVNode nodeType;
    private const int COMPUTER_GROUP_IMAGE_INDEX = 18;
    private const int COMPUTER_GROUP_COMPUTER_IMAGE_INDEX = 38;

    /// <summary>
    /// Constructor for ComputerGroup.
    /// </summary>
    /// <param name="appName">String with application name.</param>
    public ComputerGroupNode(string appName)
    {
      this.appName = appName;
    }

    /// <summary>
    /// Gets the list of ComputerGroups sorted. If dirty it reloads the list.
    /// sortedList will be null in ComputerGroups do not exist.
    /// </summary>
    public SortedList ComputerGroups
    {
      get
      {
        // The list is reloaded from the facade only after Add, Update or Delete set dirtyList;
        // otherwise the cached list is returned, which may be null when no groups exist.
        if (dirtyList)
        {
          sortedList = ComputerGroupFacade.Items(appName);
          dirtyList = false;
        }

        return sortedList;
      }
    }

    /// <summary>
    /// Gets or sets currnet ComputerGroup Facade
    /// </summary>
    internal static IFacade ComputerGroupFacade
    {
      get
      {
        // The facade is fetched once and cached in the static field for all instances; the setter
        // lets callers replace it.
        if (computerGroupFacade == null)
        {
          computerGroupFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ComputerGroups.ToString());
        }
        return computerGroupFacade;
      }

      set
      {
        computerGroupFacade = value;
      }
    }

    /// <summary>
    /// Gets the ComputerGroup Node's display name.
    /// </summary>
    public string DisplayName
    {
      get
      {
        return displayName;
      }
    }

    /// <summary>
    /// Gets or sets the application name associated with this ComputerGroup Node.
    /// </summary>
    public string AppName
    {
      get
      {
        return appName;
      }

      set
      {
        appName = value;
      }
    }

    #region Events

    /// <summary>
    /// Menu event for New ComputerGroup, New tool button click.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event.</param>
    private void New_Click(object sender, EventArgs e)
    {
      FrmComputerGroups f = new FrmComputerGroups(this);
      f.ShowDialog();
    }

    /// <summary>
    /// Handle Help Event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Help_Click(object sender, EventArgs e)
    {
      AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.monitor.ToString());
    }

    /// <summary>
    /// Sets up Computer Group Context Menu for the TreeView.
    /// </summary>
    private void AddContextMenuTv()
    {
      cmTv.Items.Clear();
      cmTv.Items.Add("New Computer Group", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(this.New_Click));
      ToolStripMenuItem syncMenu = new ToolStripMenuItem();
      cmTv.Items.Add("-");
      cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(this.Refresh_Click));
      cmTv.Items.Add("-");
      cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(this.Help_Click));
    }

    /// <summary>
    /// Sets up ComputerGroup Context Menu for the ListView.
    /// </summary>
    private void AddContextMenuLv()
    {
      cmLv.Items.Clear();
      cmLv.Items.Add("New Computer Group", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(this.New_Click));
      cmLv.Items.Add("-");
      cmLv.Items.Add("Delete Computer Group", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(this.Delete_Click));
      cmLv.Items.Add("-");
      cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(this.Edit_Click));
      cmLv.Items.Add("-");
      cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(this.Refresh_Click));
      cmLv.Items.Add("-");
      cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(this.ReportView_Click));
      cmLv.Items.Add("-");
      cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(this.Help_Click));
    }

    #endregion Events

    /// <summary>
    ///  Creates the ComputerGroup node into the tree.
    /// </summary>
    public void InitialNode()
    {
      node = new TreeNode(displayName);
      node.ImageIndex = ComputerGroupNode.COMPUTER_GROUP_IMAGE_INDEX;
      node.SelectedImageIndex = ComputerGroupNode.COMPUTER_GROUP_IMAGE_INDEX;
      nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.ComputerGroups);
      node.Tag = this;
      // The node is attached under whatever node is selected in the tree at the time, so the
      // parent must be selected before this is called.
      tv.SelectedNode.Nodes.Add(node);
      // A placeholder child makes the node show an expand marker before its groups are loaded in
      // ComputerGroupNode_BeforeExpand.
      node.Nodes.Add(FrmMain.GetEmptyNode());
    }

    /// <summary>
    /// Creates ComputerGroup items in ComputerGroup ListView.
    /// Sets the selected list view for tracking the current list view.
    /// </summary>
    public void FillList(string appName)
    {
      try
      {
        this.appName = appName;
        lv.Columns.Clear();
        lv.Items.Clear();
        SetColumnHeaders();
        Cursor.Current = Cursors.WaitCursor;
        AddItems();
        AddContextMenuTv();
        AddContextMenuLv();
      }
      catch (Exception e)
      {
        MyTrace.WriteLineErrorEx(e.ToString(), e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    //************** TreeView Methods *****************
    #region TreView Methods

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

    #region ListView Methods

    private void AddItems()
    {
      ListViewSetup(lv);
      lv.FullRowSelect = true;
      // This call reloads the list directly and does not clear dirtyList, so the ComputerGroups
      // property may still reload it once more.
      sortedList = ComputerGroupFacade.Items(appName);

      // A null list leaves the view with headers only and the status bar text unchanged.
      if (sortedList == null)
      {
        return;
      }

      FrmMain.MyFrmMain.sbListCount.Text = "Computer Group Items: " + sortedList.Values.Count;

      try
      {
        lv.SuspendLayout();
        lv.BeginUpdate();
        int counter = 0;

        foreach (DictionaryEntry de in sortedList)
        {
          ComputerGroupData computerGroup = (ComputerGroupData)de.Value;
          Telerik.WinControls.UI.ListViewDataItem item = new ListViewDataItem(computerGroup.Name);
          lv.Items.Add(item);
          item["Computer Group Name"] = computerGroup.Name;
          item["Description"] = computerGroup.Description;
          item["Type"] = GetType(computerGroup);
          ++counter;

          // The status bar is updated every 100 items, e.g. at 100, 200, 300; IEEERemainder
          // returns 0 for exact multiples.
          if (Math.IEEERemainder(counter, 100) == 0)
          {
            FrmMain.MyFrmMain.sbListCount.Text = "Items: " + counter;
          }
        }

        // The final count replaces the interim text and the earlier "Computer Group Items:"
        // heading.
        FrmMain.MyFrmMain.sbListCount.Text = "Items: " + counter;
      }
      catch (Exception ex)
      {
        Telerik.WinControls.RadMessageBox.Show(ex.Message.ToString());
      }
      finally
      {
        // EndUpdate and ResumeLayout run in finally so a failed item does not leave the view
        // frozen.
        lv.EndUpdate();
        lv.ResumeLayout();
      }
    }

    /// <summary>
    /// Sets up ComputerGroup List View headers.
    /// </summary>
    private void SetColumnHeaders()
    {
      ListViewSetup(lv);
      AddColumnHeader(lv, "Computer Group Name", GetHdrNameSize);
      AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
      AddColumnHeader(lv, "Type", GetHdrTypeSize);
    }

    #endregion ListView Methods

    /// <summary>
    /// Not Used since the ComputerGroup node doesn't have any children.
    /// </summary>
    public void FillTv()
    {
    }

    /// <summary>
    /// Sets up the Tree View menus
    /// </summary>
    public void FillTvMenu()
    {
    }

    /// <summary>
    /// Sets up the List View menus
    /// </summary>
    public void FillLvMenu()
    {
    }

    /// <summary>
    /// Sets up the Tool menus
    /// </summary>
    public void FillToolBar()
    {
    }

    #endregion TreView Methods

    #region INode Members

    /// <summary>
    /// Resets and refills the tree view with database ComputerGroup items.
    /// </summary>
    public void RefreshTv()
    {
      FillList(appName);
    }

    /// <summary>
    /// Refreshes the current list view ComputerGroups.
    /// </summary>
    public void RefreshList()
    {
      FillList(appName);
    }

    /// <summary>
    /// Shows the runbook.
    /// All the information in the ComputerGroup textboxes are stored in the 
    /// ComputerGroup.
    /// </summary>
    /// <param name="sender">Object.</param>
    /// <param name="e">EventArgs.</param>
    private void Runbook_Click(object sender, EventArgs e)
    {
      if (lv.SelectedItems.Count == 0)
      {
        return;
      }

      ShowRunbook(appName, "ComputerGroup", (string)lv.SelectedItems[0].Text);
    }

    /// <summary>
    /// Even handler for refresh, refresh calls FillList.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Refresh_Click(object sender, EventArgs e)
    {
      FillList(appName);
    }

    /// <summary>
    /// Sets to ComputerGroup report.
    /// </summary>
    /// <param name="sender">Object.</param>
    /// <param name="e">EventArgs.</param>
    private void ReportView_Click(object sender, EventArgs e)
    {
      frmMain.SetReportView();
    }

    /// <summary>
    /// Event handler Fires to fill Computer Group tree view when expanded.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">e is the TreeViewCancelArg.</param>
    internal void ComputerGroupNode_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      ComputerGroupFacade.Items(appName);
      TreeNode myNode = null;
      // Existing children, including the placeholder, are cleared so repeated expansion does not
      // duplicate group nodes.
      e.Node.Nodes.Clear();
      ComputerGroupGroupsNode cn = null;
      ComputerGroupData cgData = null;

      // ComputerGroups may be null when no groups exist; the node is then left without children.
      if (ComputerGroups == null)
      {
        return;
      }

      foreach (DictionaryEntry de in ComputerGroups)
      {
        cgData = (ComputerGroupData)de.Value;
        myNode = new TreeNode(cgData.Name, ComputerGroupNode.COMPUTER_GROUP_IMAGE_INDEX, ComputerGroupNode.COMPUTER_GROUP_IMAGE_INDEX);
        cn = new ComputerGroupGroupsNode(appName, cgData, il, myNode);
        myNode.Tag = cn;
        e.Node.Nodes.Add(myNode);
        // Each group node gets its own placeholder so it can be expanded lazily to show its
        // members.
        myNode.Nodes.Add(FrmMain.GetEmptyNode());
      }
    }

    /// <summary>
    /// Not used.
    /// </summary>
    public void DeleteTvNode()
    {
    }

    /// <summary>
    /// Deletes ComputerGroup database item and removes it from the ListView.
    /// </summary>
    public void DeleteListNode()
    {
      if (lv.SelectedItems.Count != 0 && lv.SelectedItems[0].Text.Length > 0)
      {
        DeleteComputerGroupNode(lv.SelectedItems[0].Text);
        ((INode)tv.SelectedNode.Tag).RefreshTv();
      }
    }

    /// <summary>
    /// Add ComputerGroup details to the database.
    /// </summary>
    /// <param name="computerGroupData">Given computerGroup with details added from ComputerGroups tab.</param>
    public void Add(ComputerGroupData computerGroupData)
    {
      ComputerGroupFacade.Add(computerGroupData);
      // Marks the cached list stale so the next ComputerGroups read reloads it.
      dirtyList = true;
    }

    /// <summary>
    /// Update ComputerGroup details to the database.
    /// </summary>
    /// <param name="computerGroupData">Given computerGroup with details added from ComputerGroups tab.</param>
    public void Update(ComputerGroupData computerGroupData)
    {
      ComputerGroupFacade.Update(computerGroupData);
      dirtyList = true;
    }

    /// <summary>
    /// Not used.
    /// </summary>
    /// <param name="computerGroupData">Current ComputerGroupData to delete.</param>
    public void Delete(ComputerGroupData computerGroupData)
    {
    }

    /// <summary>
    /// Event handler to Edit ComputerGroup for the ToolBar.
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">EventArgs</param>
    private void Edit_Click(object sender, EventArgs e)
    {
      if (lv.SelectedItems.Count == 0)
      {
        return;
      }

      if (lv.SelectedItems[0].Text.Length > 0)
      {
        FrmComputerGroups f = new FrmComputerGroups(lv.SelectedItems[0].Text, this);
        f.ShowDialog();
      }
    }

    /// <summary>
    /// Deletes the ComputerGroup node.
    /// </summary>
    /// <param name="name">Serializable node.</param>
    private void DeleteComputerGroupNode(string name)
    {
      // Seeding the result with Yes lets the first MultiSelect call prompt normally; MultiSelect
      // updates FrmMain.MsgBox.Result from the user's answer.
      FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
      this.items.Clear();
      lv.BeginUpdate();

      try
      {
        for (int x = 0; x < lv.SelectedItems.Count; x++)
        {
          MultiSelect(lv, "Delete", x, "Computer Group", lv.SelectedItems[x].Text, "from the list");

          // Cancel or No stops the loop at the current item; groups already confirmed stay
          // deleted.
          if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
          {
            break;
          }

          if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
          {
            Cursor.Current = Cursors.WaitCursor;
            ComputerGroupData cgd = new ComputerGroupData();
            // The name is taken from the first column of the selected item, not its Text.
            cgd.Name = lv.SelectedItems[x][0].ToString();
            cgd.AppName = appName;
            ComputerGroupFacade.Delete(cgd);
            dirtyList = true;
            Cursor.Current = Cursors.Default;
          }
        }

        // Selected items are removed from the view even when the loop stopped early, so the view
        // can drop groups that were not deleted until the next refresh.
        RemoveSelected(lv);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
        lv.EndUpdate();
        // The shared message box is reset so the next multi-select prompt starts fresh.
        FrmMain.MsgBox = null;
      }
    }

    /// <summary>
    /// Delete button click event hanlder.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">EventArgs</param>
    private void Delete_Click(object sender, EventArgs e)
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

    /// <summary>
    /// Adds a ComputerGroup to the tree view.
    /// </summary>
    public void AddTvNode()
    {
    }

    /// <summary>
    /// Adds ComputerGroup to the list view.
    /// </summary>
    public void AddListNode()
    {
    }

    /// <summary>
    /// Creates a ComputerGroup report object and assigns it a ComputerGroup facade object and a name.
    /// </summary>
    public void CreateReport()
    {
      try
      {
        // The static field is used directly rather than the property, so it is null here if
        // ComputerGroupFacade was never read.
        ComputerGroupReport reportDocument = new ComputerGroupReport(computerGroupFacade, appName);
        Telerik.Reporting.InstanceReportSource irs = new Telerik.Reporting.InstanceReportSource();
        irs.ReportDocument = reportDocument;
        reportViewer.ReportSource = irs;
        reportViewer.RefreshReport();
      }
      catch (Exception e)
      {
        Telerik.WinControls.RadMessageBox.Show(e.ToString());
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

    #endregion INode Members

    //***** Prviate Methods *****

    #region Properties

    /// <summary>
    /// Gets ComputerGroup Name column header size.
    /// </summary>
    private int GetHdrNameSize
    {
      get
      {
        return 150;
      }
    }

    /// <summary>
    /// Gets ComputerGroup Description column header size.
    /// </summary>
    private int GetHdrDescriptionSize
    {
      get
      {
        return 250;
      }
    }

    /// <summary>
    /// Gets ComputerGroup Type column header size.
    /// </summary>
    private int GetHdrTypeSize
    {
      get
      {
        // The last column is given 2500 so it fills the remaining width.
        return 2500;
      }
    }

    #endregion Properties

    #region Tool buttons

    /// <summary>
    /// Updates the tool bar.
    /// </summary>
    public void UpdateToolBar()
    {
      FrmMain.myFrmMain.rtbnComputerGroups.Enabled = true;
    }

    /// <summary>
    /// Updates the tool bar.
    /// </summary>
    public void UpdateToolBarLv()
    {
      FrmMain.myFrmMain.rtbnComputerGroups.Enabled = true;
    }

    /// <summary>
    /// Show dialog depending on addNew flag.
    /// </summary>
    /// <param name="addNew">Flag for determining new dialog or existing dialog.</param>
    public void ShowForm(bool addNew)
    {
      FrmComputerGroups f = null;

      if (!addNew)
      {
        if (lv.SelectedItems.Count == 0)
        {
          return;
        }

        f = new FrmComputerGroups(lv.SelectedItems[0].Text, this);
      }
      else
      {
        f = new FrmComputerGroups(this);
      }

      f.ShowDialog();
    }

    #endregion Tool buttons
  }
}
