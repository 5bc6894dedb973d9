/*
 * Hosts the history list view and its toolbar, and turns toolbar choices into a
 * HistoryNode.FillList call. The object drop-down sets listType, the name filter box and the
 * checked date mode item choose the filter, and the day-span and calendar buttons set startDate.
 * ReList reads all of these, first saving the current column widths into the node. ReList and the
 * sort handler dereference historyNode, so it must be assigned before they run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Lists the recent history of operations, steps, jobs or audit info.
	/// </summary>
	public partial class HistoryControl : System.Windows.Forms.UserControl
	{
		#region Class Members

		/// <summary>
		/// Node whose FillList is called to refill this list; it also receives the filter text,
		/// sort settings and column widths from this control.
		/// </summary>
		internal HistoryNode historyNode = null;

		/// <summary>
		/// Object type passed to FillList, set by the object menu handlers; SaveColumnWidths reads
		/// the node's own listType instead of this field.
		/// </summary>
		internal HistoryListType listType;
		#endregion
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolTip myToolTip;
		private System.Windows.Forms.ColorDialog clrDialog;
		private SaveFileDialog sfDialog;
		internal System.Windows.Forms.ContextMenuStrip mnuDates;
		internal System.Windows.Forms.ToolStripMenuItem mnuNone;
		internal System.Windows.Forms.ToolStripMenuItem mnuStartWith;
		internal System.Windows.Forms.ToolStripMenuItem mnuExact;
		internal ContextMenuStrip mnuObjects;
		internal ToolStripMenuItem mnuOperations;
		internal ToolStripMenuItem mnuSteps;
		internal ToolStripMenuItem mnuJobs;
		internal ToolStripMenuItem mnuAuditInfo;
		private ToolStrip tbHistory;
		private ToolStripLabel toolStripLabel1;
		internal ToolStripDropDownButton tbObject;
		internal System.Windows.Forms.ToolStripMenuItem mnuListOperations;
		internal System.Windows.Forms.ToolStripMenuItem mnuListSteps;
		internal System.Windows.Forms.ToolStripMenuItem mnuListJobs;
		internal System.Windows.Forms.ToolStripMenuItem mnuListAuditInfo;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripLabel tbEmpty2;
		private ToolStripSeparator ToolStripButton1;
		private ToolStripLabel tbEmpty21;
		private ToolStripDropDownButton mnuDateFilter;
		private ToolStripMenuItem mnuSelectNone;
		private ToolStripMenuItem mnuSelectStartsWith;
		private ToolStripMenuItem mnuSelectExact;
		private ToolStripLabel lblStartWithDate;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tbDate;
		private ToolStripButton tbOne;
		private ToolStripButton tbFive;
		private ToolStripButton tbSeven;
		private ToolStripButton tb31;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripCheckedBox chkAutoList;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnList;
		private ToolStripButton tbHelp;
		private RadListView lvHistory;
		internal ToolStripTextBox txtFilter;
		internal ToolStripCheckedBox tsUseSQLLike;
		/// <summary>
		/// Replaced in the constructor; holds the date used with the Start with and Exact modes.
		/// </summary>
		DateTime startDate = DateTime.MaxValue;
		/// <summary>
		/// Both static fields are shared by every HistoryControl; the chart options form is created
		/// once, when the class is first used.
		/// </summary>
		static string selectedObject = String.Empty;

		static AlneNo.SmartBatch.SbAdmin.FrmChartOptions frmChartOptions = new FrmChartOptions();

		public HistoryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The default is seven days before now, keeping the current time of day, while the
			// day-span buttons count back from midnight today. The drop-down caption matches
			// mnuStartWith, which the designer checks initially.
			lblStartWithDate.Text = DateTime.Now.AddDays(-7).ToLongDateString();
			startDate = DateTime.Now.AddDays(-7);
		    mnuDateFilter.Text = this.mnuSelectStartsWith.Text;
        }

        private string GetDateFormatted(DateTime dt)
        {
            // Builds the short date plus a 12-hour time with milliseconds and the AM/PM
            // designator; for example, 14:05:09.123 in an en-US culture ends in " 02:05:09.123
            // PM".
            return new System.Text.StringBuilder()
            .Append(dt.ToShortDateString())
            .Append(dt.ToString(" hh"))
            .Append(":")
            .Append(dt.ToString("mm"))
            .Append(":")
            .Append(dt.ToString("ss"))
            .Append(dt.ToString(".fff"))
            .Append(dt.ToString(" tt")).ToString();
        }

		private void HistoryControl_Initialize(object sender, System.EventArgs e)
		{

		}

		private void HistoryControl_Resize(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Show the detail for the row selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvHistory_DoubleClick(object sender, System.EventArgs e)
		{
            if (historyNode != null)
			historyNode.ShowDetail();
			
		}

		/// <summary>
		/// Refill the list view
		/// </summary>
		internal void ReList()
		{
			try
			{
				// The wait cursor is reset in the finally block, so it is restored even when
				// FillList throws.
				Cursor.Current = Cursors.WaitCursor;
				// Widths are read from the current columns before FillList runs.
				SaveColumnWidths();

				historyNode.Filter = this.txtFilter.Text.Trim();

                // The mode comes from the mnuDates items, which the toolbar's date drop-down
                // handlers check. The final else is reached only if none of the three is checked,
                // and uses the two-argument overload.
                if (this.mnuNone.Checked)
                {
                    // The shown start date is kept for a later Start with or Exact.
                    historyNode.FillList(this.listType, false, HistoryDateSpecifier.None, DateTime.MinValue);
                }
                else if (this.mnuStartWith.Checked)
                    historyNode.FillList(this.listType, false, HistoryDateSpecifier.StartWith, startDate);

                else if (this.mnuExact.Checked)
                    historyNode.FillList(this.listType, false, HistoryDateSpecifier.Exact, startDate);
                else
					historyNode.FillList(this.listType, false);
			}
			catch (Exception e)
			{
                // Any failure, including an unassigned historyNode, is shown with the product name
                // as caption and then traced.
                RadMessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                MyTrace.WriteErrorEx(e.Message, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Save the widths of the listview columns in the history node.
		/// </summary>
		internal void SaveColumnWidths()
		{
			// With no columns there is nothing to read, so the node keeps its previous widths.
			if (this.lvHistory == null || this.lvHistory.Columns == null ||
                this.lvHistory.Columns.Count == 0)
				return;

			int baseIdx = 0;
			// Column 0 holds the date-time width and column 2 the computer width for every list
			// type, including audit info.
			historyNode.ColHdrDateTimeSize = Convert.ToInt32(this.lvHistory.Columns[0].Width);
			historyNode.ColHdrComputerSize = Convert.ToInt32(this.lvHistory.Columns[2].Width);

			// baseIdx shifts the later columns right by one per extra type column. For Step,
			// baseIdx is 1: the step width comes from column 4, event from 5, and description and
			// log file from 6 and 7 when more than 6 columns exist. Any other type falls through
			// with baseIdx 0.
			if (this.HistoryNode.listType == HistoryListType.Operation)
			{
				baseIdx = 0;
				historyNode.ColHdrOperationSize = Convert.ToInt32(this.lvHistory.Columns[3].Width);
			}
			else if (this.HistoryNode.listType == HistoryListType.Step)
			{
				baseIdx = 1;
				historyNode.ColHdrStepSize = Convert.ToInt32(this.lvHistory.Columns[4].Width);
			}
			else if (this.HistoryNode.listType == HistoryListType.Job)
			{
				baseIdx = 2;
				historyNode.ColHdrJobSize = Convert.ToInt32(this.lvHistory.Columns[5].Width);
			}
			else if (this.HistoryNode.listType == HistoryListType.AuditInformation)
			{
				return;
			}

			historyNode.ColHdrEventSize = Convert.ToInt32(this.lvHistory.Columns[4 + baseIdx].Width);

			// Description and log file widths are read only when the list has more than 5 +
			// baseIdx columns.
			if (this.lvHistory.Columns.Count > (5 + baseIdx))
			{
				historyNode.ColHdrDescriptionSize = Convert.ToInt32(this.lvHistory.Columns[5 + baseIdx].Width);
				historyNode.ColHdrApplLogFileSize = Convert.ToInt32(this.lvHistory.Columns[6 + baseIdx].Width);
			}
		}

		private void txtList_Click(object sender, System.EventArgs e)
		{
			ReList();
		}

		/// <summary>
		/// Reverse list order
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvHistory_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Each click flips the direction, even when a different column is clicked than before;
			// the list is not refilled here.
			historyNode.SortColumn = e.Column;
			historyNode.SortAscend = !historyNode.SortAscend;

			SaveColumnWidths();
		}

		/// <summary>
		/// Lose focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvHistory_Leave(object sender, System.EventArgs e)
		{
			SaveColumnWidths();
		}

		/// <summary>
		/// Keeps at most one of the four mnuObjects items checked; the click handlers below are
		/// wired to the toolbar's mnuList items but check these mnuObjects items.
		/// </summary>
		internal void ClearMnuObjects()
		{
			mnuSteps.Checked = false;
			mnuJobs.Checked = false;
			mnuOperations.Checked = false;
			mnuAuditInfo.Checked = false;
		}

		/// <summary>
		/// Each object handler clears the checks, marks its item, sets listType and the caption,
		/// then refills at once.
		/// </summary>
		private void mnuOperations_Click(object sender, System.EventArgs e)
		{
			ClearMnuObjects();
			mnuOperations.Checked = true;
			listType = HistoryListType.Operation;
			this.tbObject.Text = mnuOperations.Text;
			ReList();
		}

		private void mnuSteps_Click(object sender, System.EventArgs e)
		{
			ClearMnuObjects();
			mnuSteps.Checked = true;
			listType = HistoryListType.Step;
			this.tbObject.Text = mnuSteps.Text;
			ReList();
		}

		private void mnuJobs_Click(object sender, System.EventArgs e)
		{
			ClearMnuObjects();
			mnuJobs.Checked = true;
			listType = HistoryListType.Job;
			this.tbObject.Text = mnuJobs.Text;
			ReList();
		}

		private void mnuAuditInfo_Click(object sender, System.EventArgs e)
		{
			ClearMnuObjects();
			mnuAuditInfo.Checked = true;
			listType = HistoryListType.AuditInformation;
			this.tbObject.Text = mnuAuditInfo.Text;
			ReList();
		}

		/// <summary>
		/// Keeps at most one of the three date mode items checked, since ReList takes the first one
		/// it finds checked.
		/// </summary>
		private void ClearMnuDates()
		{
			mnuNone.Checked = false;
			mnuStartWith.Checked = false;
			mnuExact.Checked = false;
		}

		/// <summary>
		/// Only the check mark changes; the new mode takes effect on the next ReList, from the
		/// refresh button, an object choice or a day-span button.
		/// </summary>
		private void mnuNone_Click(object sender, System.EventArgs e)
		{
			ClearMnuDates();
			this.mnuNone.Checked = true;
		}

		private void mnuStartWith_Click(object sender, System.EventArgs e)
		{
			ClearMnuDates();
			this.mnuStartWith.Checked = true;
		}

		private void mnuExact_Click(object sender, System.EventArgs e)
		{
			ClearMnuDates();
			this.mnuExact.Checked = true;
		}

		internal Telerik.WinControls.UI.RadListView LvHistory
		{
			get { return lvHistory; }
			set { this.lvHistory = value; }
		}

		internal ToolStripTextBox TxtFilter
		{
			get { return txtFilter; }
			set { this.txtFilter = value; }
		}

		internal HistoryNode HistoryNode
		{
			get { return this.historyNode; }
			set { this.historyNode = value; }
		}

		internal DateTime StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value; }
		}

		// The auto list checkbox
		internal bool AutoList
		{
			// Reads and writes the inner check box of the tool strip wrapper.
			get { return this.chkAutoList.MyCheckBox.Checked; }
			set { this.chkAutoList.MyCheckBox.Checked = value; }
		}

		private void tb31_Click(object sender, System.EventArgs e)
		{
			// Counts back from midnight today: at 15:00 this gives midnight 31 days earlier. The
			// caption shows the Starts with text, but ReList still uses whichever mnuDates item is
			// checked.
			this.startDate = DateTime.Today.Subtract(new TimeSpan(31, 0, 0, 0));
			this.lblStartWithDate.Text = startDate.ToLongDateString();
		    mnuDateFilter.Text = mnuSelectStartsWith.Text;
			ReList();
		}

		private void tbSeven_Click(object sender, System.EventArgs e)
		{
			this.startDate = DateTime.Today.Subtract(new TimeSpan(7, 0, 0, 0));
			this.lblStartWithDate.Text = this.startDate.ToLongDateString();
		    mnuDateFilter.Text = mnuSelectStartsWith.Text;
            ReList();
		}

		private void tbFive_Click(object sender, System.EventArgs e)
		{
			this.startDate = DateTime.Today.Subtract(new TimeSpan(5, 0, 0, 0));
			this.lblStartWithDate.Text = startDate.ToLongDateString();
            mnuDateFilter.Text = mnuSelectStartsWith.Text;
            ReList();
		}

		private void tbOne_Click(object sender, System.EventArgs e)
		{
			// The one-day button starts at midnight today rather than 24 hours back.
			this.startDate = DateTime.Today;
			this.lblStartWithDate.Text = this.startDate.ToLongDateString();
            mnuDateFilter.Text = mnuSelectStartsWith.Text;
           ReList();
		}

		private void tbDate_Click(object sender, System.EventArgs e)
		{
			FrmSelCalendar dlg = new FrmSelCalendar();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (dlg.SelDate != null)
				{
					// DateTime.Parse uses the current culture and throws on text it cannot read.
					// Unlike the day-span buttons, the list is not refilled here.
					this.startDate = DateTime.Parse(dlg.SelDate);
					this.lblStartWithDate.Text = this.startDate.ToLongDateString();
                    mnuDateFilter.Text = mnuSelectStartsWith.Text;
                }
			}
		}

		private void mnuDateFilter_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

		private void tbObject_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Shows the chosen item's text as the drop-down caption.
			tbObject.Text = e.ClickedItem.Text;
		}

		private void tbHelp_Click(object sender, EventArgs e)
		{
			// Opens the History help topic with the main form as owner.
			AdminHelp.MyHelp(FrmMain.myFrmMain, HelpTypes.Topic, HelpTopics.History.ToString());
		}

        private void lvHistory_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            // Runs for every cell, left-aligning its text and centering it vertically.
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        private void lvHistory_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            // The counter is passed by reference so BaseNode can read and update it, and its value
            // carries over between item creations for this list.
            BaseNode.VisualItemCreating(ref this.lvHistoryIndex, sender, e);
        }

        int lvHistoryIndex = 0;

        private void lvHistory_VisualItemFormatting_1(object sender, ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        }

        private void lvHistory_MouseUp(object sender, MouseEventArgs e)
        {
            // Delegates mouse handling to FrmMain, passing this list as well as the sender.
            FrmMain.ListViewMouseUpEvent(this.lvHistory, sender, e);
        }

        private void tsUseSQLLike_Click(object sender, EventArgs e)
        {
            bool sqlLikeChecked = (this.tsUseSQLLike.MyCheckBox.CheckState == CheckState.Checked);
        }
    }
}
