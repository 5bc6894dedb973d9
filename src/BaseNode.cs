/*
 * Provides shared state and list view helpers for the admin tree and list nodes. The constructor
 * copies the main form, tree, list views, menus, toolbar and report viewer from the NodeData
 * singleton, so every node works on the same control instances. Helpers configure list views, add
 * columns (width 0 hides a column), open the runbook, ask for multi-select confirmation, alternate
 * row back colours and restore a saved selection. Column widths are static fields exposed through
 * instance properties, so a width set through one node applies to all nodes.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.ReportViewer.WinForms;
using Telerik.WinControls;
using Telerik.WinControls.UI;



using Sb = AlneNo.SmartBatch;
using SbData = AlneNo.SmartBatch.Data;
using SbFacade = AlneNo.SmartBatch.Facade;
using SbReports = AlneNo.SmartBatch.Reports;
using SbUtil = AlneNo.SmartBatch.Util;

#endregion Using Directives

namespace AlneNo.SmartBatch.SbAdmin
{
	[Serializable]
    public abstract class BaseNode
    {
        #region Protected
        /// <summary>
        /// Static, so the widths are shared by every node and changed through the ColHdr
        /// properties.
        /// </summary>
        protected static int colDateTimeWidth = 90;
        protected static int colComputerWidth = 90;
        protected static int colOperationWidth = 150;
        protected static int colStepWidth = 150;
        protected static int colJobWidth = 150;
        protected static int colEventWidth = 80;
        protected static int colUserWidth = 150;
        protected static int colDescriptionWidth = 250;
        protected static int colHeaderLongWidth = 800;
        #endregion Protected

        #region Internal

        internal static int lvSelected = -1;        // List item selected by user <Enter>
                                                    // or <Double Click>
        internal static bool showSelected = false;

        internal static int selectedIndex = -1;

        internal System.Collections.SortedList sortedList;
        #endregion Internal

        #region Non Serialized

        internal FrmMain frmMain;
        internal String appName;
		internal TreeView tv;
		internal RadListView lv;
		internal RadListView lvStatus;
		internal RadListView lvHistory;
        internal RadListView lvProcess;
        internal RadListView lvScheduled;
		internal ImageList il;
		internal System.Windows.Forms.ContextMenuStrip cmTv;
		internal System.Windows.Forms.ContextMenuStrip cmLv;
        internal System.Windows.Forms.ContextMenuStrip cmSv;
		internal System.Windows.Forms.ToolStrip tbMain;
        internal ReportViewer reportViewer;
		internal FrmRunbook frmRunbook;

        private int saveScroll;

        #endregion Non Serialized

        #region Internal Fields

        /// <summary>
        /// RemoveSelected only removes selected list items that are also held here.
        /// </summary>
        internal System.Collections.ArrayList items = new System.Collections.ArrayList();

        internal bool dirtyList = true;

        #endregion Internal Fields

        #region Constructors

        public BaseNode()
        {
            // References are copied once at construction, so NodeData must be populated before any
            // node is created; if a control is set later, nodes built earlier still hold the old
            // value.
            NodeData nodeData = NodeData.GetNodeDataInstance();
            
            frmMain = nodeData.FrmMain;
            tv = nodeData.Tv;
            lv = nodeData.Lv;
            lvStatus = nodeData.LvStatus;
            lvScheduled = nodeData.LvScheduled;
            lvProcess = nodeData.LvProcess;
            lvHistory = nodeData.LvHistory;
            il = nodeData.Il;
            cmTv = nodeData.CmTv;
            cmLv = nodeData.CmLv;
            cmSv = nodeData.CmSv;
            tbMain = nodeData.TbMain;
            reportViewer = nodeData.ReportViewer;
        }

        #endregion Constructors

        #region Internal Methods

        internal void ListViewSetup(RadListView lv)
        {
            // Only items are cleared, not columns; callers such as SetColumnHeaders clear columns
            // themselves.
            lv.Items.Clear();

            // Common properties

            lv.ViewType = ListViewType.DetailsView;
            lv.EnableFiltering = true;
            lv.EnableSorting = true;
            lv.EnableColumnSort = true;

            lv.AllowRemove = false;
            lv.AllowEdit = false;

            lv.FullRowSelect = true;        // Whole row is selected, not just the item
            lv.MultiSelect = true;          // Allow multi selects

	        lv.KeyboardSearchEnabled = true;
	        // Sets how long typed keyboard-search characters are accumulated before the search
	        // text resets.
	        lv.KeyboardSearchResetInterval = 700;
            
        }

        #region ColumnHeaders

        protected void AddColumnHeader(RadListView lv, String headerName, int width)
        {
            ListViewDetailColumn column = new ListViewDetailColumn(headerName);
            column.Width = (float)width;
            // A zero-width column is still added but hidden, so cells can still be set and read by
            // its name, as with "ID" in the audit list.
            if (width == 0)
            {
                column.Visible = false;
            }

            lv.Columns.Add(column);
        }

        /// <summary>
        /// Builds the history columns with a hidden ID column; Description takes the long width
        /// shared with ColHdrApplLogFileSize.
        /// </summary>
        protected void SetColumnHeadersAuditInfo()
        {
            ListViewSetup(lvHistory);
            lvHistory.ViewType = ListViewType.DetailsView;

            AddColumnHeader(lvHistory, "Date/Time", ColHdrDateTimeSize);
            AddColumnHeader(lvHistory, "ID", 0);
            AddColumnHeader(lvHistory, "Event", ColHdrEventSize);
            AddColumnHeader(lvHistory, "User", colUserWidth);
            AddColumnHeader(lvHistory, "Description", colHeaderLongWidth);
        }

        #endregion ColumnHeaders

        #region Runbook
        internal void ShowRunbook(String appName, String objectType, String objectName)
        {
            frmRunbook = new FrmRunbook(appName, objectType, objectName);
            frmRunbook.ShowDialog();
        }

        #endregion Runbook

	    #region Multi Select

        internal void MultiSelect(RadListView lv, String action, int i, String objectType, String objectName, String listName)
        {
            // With several items selected and no earlier Yes to All, the user gets a
            // Yes/No/All/Cancel prompt. After Yes to All has been chosen, a multi-selection shows
            // no prompt, and an empty selection never shows one.
            if (lv.SelectedItems.Count > 1 && FrmMain.MsgBox.Result != MsgBoxButtons.YesAll)
            {
                FrmMain.MsgBox.Show(SbUtil.Msg.GetMsg(168, action, objectType, objectName, listName),
                Application.ProductName, MsgBoxButtons.YesNoAllCancel);
                return;
            }
            if (lv.SelectedItems.Count == 1)
            {
                FrmMain.MsgBox.Show(SbUtil.Msg.GetMsg(168, action, objectType, objectName, listName),
                Application.ProductName, MsgBoxButtons.Yes | MsgBoxButtons.No | MsgBoxButtons.Cancel);
            }
        }

        internal void RemoveSelected(RadListView lv)
        {
            List<ListViewDataItem> toBeRemoved = new List<ListViewDataItem>();

            foreach (ListViewDataItem lvItem in lv.SelectedItems)
            {
                if (items.Contains(lvItem))
                {
                    toBeRemoved.Add(lvItem);
                }
            }

            foreach (ListViewDataItem toBeRemovedItem in toBeRemoved)
            {
                lv.Items.Remove(toBeRemovedItem);
            }
        }

        #endregion Multi Select

        #region Setup and Manage Backcolor

        /// <summary>
        /// Tags each visual item with a running row number and advances the caller's counter
        /// through ref, so index 0 tags the item 0 and leaves the counter at 1.
        /// </summary>
        internal static void VisualItemCreating(ref int index,
            object sender, ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem.Tag = index;
            index = index + 1;
        }

        /// <summary>
        /// Even-tagged rows get the form's fill colour, and odd rows are reset to their theme
        /// defaults, which gives alternating stripes. Selected rows return early, so their
        /// highlight and fore colour are not changed. Convert.ToInt32 turns a null Tag into 0, so
        /// untagged rows are treated as even.
        /// </summary>
        internal static void VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            // If the visualitem is selected, do not manage backcolor
            if (e.VisualItem.Selected == true)
            {
                return;
            }

            // Manage backcolor setting if themes are enabled
            if (Convert.ToInt32((e.VisualItem.Tag)) % 2 == 0)
            {
                e.VisualItem.NumberOfColors = 1;
                e.VisualItem.BackColor = FrmMain.LvBackColor;
                e.VisualItem.DrawFill = true;
            }
            else
            {
                e.VisualItem.ResetValue(LightVisualElement.NumberOfColorsProperty);
                e.VisualItem.ResetValue(RadItem.BackColorProperty);
                e.VisualItem.ResetValue(LightVisualElement.DrawFillProperty);
            }

            // Do this always
            e.VisualItem.ForeColor = FrmMain.LvForeColor;
        }
        #endregion Setup and Manage Backcolor    

        #region Local
    internal static void SaveScrollPosition(RadListView lv)
    {
        // Stored in a static field, so any node's save overwrites the position that the next
        // RestoreScrollPosition reads.
        lvSelected = lv.SelectedIndex;
    }

    internal void RestoreScrollPosition(RadListView lv, bool showSelected)
    {
        // Selects the row after the saved one; if the saved row was the last, it stays on the
        // last. With 5 items, a saved index of 4 gives 5, equal to the count, so index 4 is
        // selected, while a saved index of 2 selects 3. Nothing happens when the saved index is
        // -1.
        if (lvSelected >= 0)
        {
            lv.SelectedIndex = lvSelected + 1;
            if (lvSelected + 1 == lv.Items.Count)
            {
                lv.SelectedIndex = lv.Items.Count - 1;
            }
        }
    }

        #endregion Local

        #endregion Internal Methods

        #region Internal Properties

        #region Columnwidth

        /// <summary>
        /// These setters write the static width fields, so a change made through any node affects
        /// columns created later by every node.
        /// </summary>
        internal int ColHdrDateTimeSize
        {
            get
            {
                return colDateTimeWidth;
            }

            set
            {
                colDateTimeWidth = value;
            }
        }

        internal int ColHdrComputerSize
        {
            get
            {
                return colComputerWidth;
            }

            set
            {
                colComputerWidth = value;
            }
        }

        internal int ColHdrOperationSize
        {
            get
            {
                return colOperationWidth;
            }

            set
            {
                colOperationWidth = value;
            }
        }

        internal int ColHdrStepSize
        {
            get
            {
                return colStepWidth;
            }

            set
            {
                colStepWidth = value;
            }
        }

        internal int ColHdrJobSize
        {
            get
            {
                return colJobWidth;
            }

            set
            {
                colJobWidth = value;
            }
        }

        internal int ColHdrEventSize
        {
            get
            {
                return colEventWidth;
            }

            set
            {
                colEventWidth = value;
            }
        }

        internal int ColHdrUserSize
        {
            get
            {
                return colUserWidth;
            }

            set
            {
                colUserWidth = value;
            }
        }

        internal int ColHdrDescriptionSize
        {
            get
            {
                return colDescriptionWidth;
            }

            set
            {
                colDescriptionWidth = value;
            }
        }

        /// <summary>
        /// Backs the shared long width, which the audit list uses for its Description column.
        /// </summary>
        internal int ColHdrApplLogFileSize
        {
            get
            {
                return colHeaderLongWidth;
            }

            set
            {
                colHeaderLongWidth = value;
            }
        }

        #endregion Columnwidth

        #endregion Internal Properties
    }
}
