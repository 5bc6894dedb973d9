/*
 * Shows an application group's schedules in the list view and handles creating, editing, deleting,
 * reporting on them and opening their runbook. FillList is the entry point: it sets the column
 * headers, loads schedules through the static remote Sched facade in AddItems, and rebuilds both
 * context menus. FormatScheduleColumn turns each ScheduleData into readable text, and FormatTime
 * adds the time-of-day part for weekly and monthly-by-weekday schedules. Menu handlers act on the
 * list's current selection; deletions go through the same Sched facade, one call per confirmed
 * item. CreateReport sends a report built from that facade to the shared report viewer.
 */
using System;
using System.Collections;
using Telerik.Reporting;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Tree node for a group's Schedules folder; it is created under the selected application node
    /// and fills the shared list view when it is used.
    /// </summary>
    public class ScheduleNode : BaseNode, INode
    {
        #region private constants
        private const string tempNode = "dummy";
        private const string reportName = "ScheduleReport.rpt";
        #endregion

        #region private variables
        private System.Windows.Forms.TreeNode node;
        private TVNode nodeType;
        private const int SCHEDULE_IMAGE_INDEX = 3;
        /// <summary>
        /// Used both as the tree node text and as the TVNode name.
        /// </summary>
        private static string displayName = "Schedules";
        #endregion

        #region variables
        /// <summary>
        /// Static backing field for Sched, shared by every ScheduleNode, so all groups use one
        /// proxy.
        /// </summary>
        internal static IFacade schedule = null;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ScheduleNode(string appName)
        {
            // The group name set here is replaced by each FillList call.
            this.appName = appName;
        }
        #endregion

        #region SortedList
        /// <summary>
        /// Get the sorted list
        /// </summary>
        public SortedList Schedules
        {
            // Exposes whatever the last AddItems call loaded; it is null or stale before the first
            // fill.
            get { return sortedList; }
        }
        #endregion

        #region display name
        /// <summary>
        /// Get the display name
        /// </summary>
        public string DisplayName
        {
            get { return displayName;; }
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
        /// New handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void New_Click(object sender, System.EventArgs e)
        {
            // Opens the schedule dialog for a new entry, passing the tree, the list and this node.
            FrmSchedule frmSchedule = new FrmSchedule(tv, lv, this);
            frmSchedule.ShowDialog();
        }

        /// <summary>
        /// Edit handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Edit_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no row is selected; with several rows selected only the first is
            // edited.
            if (lv.SelectedItems.Count == 0)
                return;

            FrmSchedule frmSchedule = new FrmSchedule(tv, lv, lv.SelectedItems[0].Text, this);
            frmSchedule.ShowDialog();
        }

        

        /// <summary>
        /// Runbook handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Runbook_Click(object sender, System.EventArgs e)
        {
            if (lv.SelectedItems.Count == 0)
                return;

            // Opens the runbook for the first selected schedule within the current group.
            ShowRunbook(appName, "Schedule", lv.SelectedItems[0].Text);
        }

        /// <summary>
        /// Refresh handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refresh_Click(object sender, System.EventArgs e)
        {
            // Reloads from the facade rather than redrawing cached rows.
            FillList(appName);
        }

        /// <summary>
        /// Help handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, System.EventArgs e)
        {
            AdminHelp.MyHelp(frmMain, HelpTypes.Index,
                HelpTopics.ScheduleList.ToString());
        }
        #endregion

        #region ContextMenu
        /// <summary>
        /// Create a context menu for the TV
        /// </summary>
        private void AddContextMenuTv()
        {
            // The tree menu holds only actions that need no selected row; row-specific actions go
            // in the list menu.
            cmTv.Items.Clear();
            cmTv.Items.Add("New Schedule", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(New_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
            cmTv.Items.Add("-");
            cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
        }

        /// <summary>
        /// Create a context menu for the list
        /// </summary>
        private void AddContextMenuLv()
        {
            // Cleared first so repeated FillList calls do not duplicate entries; each "-" entry is
            // a separator.
            cmLv.Items.Clear();
            cmLv.Items.Add("New Schedule", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(New_Click));
            cmLv.Items.Add("-");
            // Delete, Properties and Runbook act on the list's current selection.
            cmLv.Items.Add("Delete Schedule", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(Delete_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(Edit_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(Runbook_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
            cmLv.Items.Add("-");
            cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
        }
        #endregion

        #region INode Members

        #region InitialNode
        /// <summary>
        /// Display the node after the connection
        /// </summary>
        public void InitialNode()
        {
            // create the tree node
            node = new System.Windows.Forms.TreeNode(displayName);
            node.ImageIndex = SCHEDULE_IMAGE_INDEX;
            node.SelectedImageIndex = SCHEDULE_IMAGE_INDEX;
            // The numeric TVNode argument is passed as it stands.
            nodeType = new TVNode(displayName, 12);


            // associate the tree node with the list node
            node.Tag = this;
            // Attaches under whatever node is selected, so the parent application node must be
            // selected before this is called.
            tv.SelectedNode.Nodes.Add(node);
        }
        #endregion

        #region FillList
        /// <summary>
        /// Create list for Schedule
        /// </summary>
        /// <param name="appName"></param>
        public void FillList(string appName)
        {
            try
            {
                // Records the group first so the facade query, the menus and later deletes all use
                // it.
                this.appName = appName;

                lv.Items.Clear();

                // Headers go in before rows so each row's named cells have matching columns.
                SetColumnHeaders();

                // The wait cursor covers the remote fetch; finally restores the default cursor
                // even after a failure.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                AddItems();

                AddContextMenuTv();
                AddContextMenuLv();
            }
            catch (System.Exception ex)
            {
                // Failures are only traced, so the user may see a partly filled list with no
                // message.
                MyTrace.WriteLineErrorEx(ex.ToString(), ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }


		/// <summary>
		/// Appends a time-of-day clause chosen by RunBetween and returns the whole text. For
		/// RunBetweenTimes from 08:00 to 17:00 every 30 minutes it appends ".", a newline and "Runs
		/// from 8:00 AM to 5:00 PM every 30 minutes" in the local short-time format.
		/// </summary>
		private static string FormatTime(ScheduleData sd, System.Text.StringBuilder sb)
		{
			// Any other RunBetween value appends nothing, and the text is returned as it is.
			if (sd.RunBetween == ScheduleRecurringOptions.RunOnce)
				sb.Append(string.Format(". {0}Runs once at {1}",Environment.NewLine, sd.StartTime.ToShortTimeString()));
			else if (sd.RunBetween == ScheduleRecurringOptions.RunEveryDay)
				sb.Append(string.Format(".{0}Runs all day",Environment.NewLine));
			else if (sd.RunBetween == ScheduleRecurringOptions.RunBetweenTimes)
				sb.Append(string.Format(".{0}Runs from {1} to {2} every {3} minutes",
							Environment.NewLine, sd.StartTime.ToShortTimeString(), sd.EndTime.ToShortTimeString(), sd.FreqMinutes));

			return sb.ToString();
		}

		/// <summary>
		/// Turns a schedule into the one-line text of the Schedule column, branching on
		/// FrequencyType. Weekly and monthly-by-weekday texts also get a time clause from
		/// FormatTime.
		/// </summary>
		internal static string FormatScheduleColumn(ScheduleData sd)
		{
			// These three types return at once with no time clause; e.g. Daily with FreqInterval 2
			// gives "Runs daily every 2 day(s)."
			if (sd.FrequencyType == ScheduleTypes.OnSpecificDates)
				return "Based on calendar specified dates";
			else if (sd.FrequencyType == ScheduleTypes.Daily)
				return "Runs daily every " + sd.FreqInterval.ToString() + " day(s).";
			else if (sd.FrequencyType == ScheduleTypes.MonthlyByDateIndex)
				return "Runs monthly day " + sd.DayOfMonth.ToString() + " of every " + sd.FreqInterval.ToString() + " month(s)";

			// The builder is needed only by the remaining types, which assemble text piece by
			// piece.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (sd.FrequencyType == ScheduleTypes.Weekly)
			{
				// Each day flag that is set appends a name followed by ", ", checked from Sun to
				// Sat.
				sb.Append("Runs weekly every " + sd.FreqInterval.ToString() + " week(s) on : ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Sun) == DayOfWeekOptions.Sun)
					sb.Append("Sun, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Mon) == DayOfWeekOptions.Mon)
					sb.Append("Mon, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Tue) == DayOfWeekOptions.Tue)
					sb.Append("Tue, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Wed) == DayOfWeekOptions.Wed)
					sb.Append("Wed, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Thu) == DayOfWeekOptions.Thu)
					sb.Append("Thu, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Fri) == DayOfWeekOptions.Fri)
					sb.Append("Fri, ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Sat) == DayOfWeekOptions.Sat)
					sb.Append("Sat, ");
				
				// Drops the final two characters. With Mon and Wed set, "…on : Mon, Wed, " becomes
				// "…on : Mon, Wed". With no day set, the ": " after "on" is removed instead.
				string tmp = sb.ToString().Substring(0, sb.ToString().Length-2);

				// Removing tmp.Length + 2 empties the builder, since that is its full length, and
				// tmp is then put back so FormatTime appends to the trimmed text.
				sb.Remove(0, tmp.Length + 2);
				sb.Append(tmp);

				return FormatTime(sd, sb);
			}
			else if (sd.FrequencyType == ScheduleTypes.MonthlyByDayOfWeek)
			{
				// Week-of-month words are appended first, then weekday phrases; each flag that is
				// set adds its word, so several flags produce several words in a row.
				sb.Append("Runs monthly the ");
				if ((sd.DayOfMonth & DayOfMonthOptions.First) == DayOfMonthOptions.First) 
					sb.Append("first ");
				if ((sd.DayOfMonth & DayOfMonthOptions.Second) == DayOfMonthOptions.Second)
					sb.Append("second ");
				if ((sd.DayOfMonth & DayOfMonthOptions.Third) == DayOfMonthOptions.Third)
					sb.Append("third ");
				if ((sd.DayOfMonth & DayOfMonthOptions.Fourth) == DayOfMonthOptions.Fourth)
					sb.Append("fourth ");
				if ((sd.DayOfMonth & DayOfMonthOptions.Last) == DayOfMonthOptions.Last)
					sb.Append("last ");
				// With Second and Tue set and FreqInterval 3 the text is "Runs monthly the second
				// Tue of every 3 Month(s)", with a double space, before FormatTime adds the time
				// clause.
				if ((sd.DayOfWeek & DayOfWeekOptions.Sun) == DayOfWeekOptions.Sun)
					sb.Append(" Sun of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Mon) == DayOfWeekOptions.Mon)
					sb.Append(" Mon of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Tue) == DayOfWeekOptions.Tue)
					sb.Append(" Tue of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Wed) == DayOfWeekOptions.Wed)
					sb.Append(" Wed of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Thu) == DayOfWeekOptions.Thu)
					sb.Append(" Thu of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Fri) == DayOfWeekOptions.Fri)
					sb.Append(" Fri of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Sat) == DayOfWeekOptions.Sat)
					sb.Append(" Sat of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Day) == DayOfWeekOptions.Day)
					sb.Append(" Day of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Weekday) == DayOfWeekOptions.Weekday)
					sb.Append(" Weekday of every ");
				if ((sd.DayOfWeek & DayOfWeekOptions.Weekend) == DayOfWeekOptions.Weekend)
					sb.Append(" Weekend day of every ");

                sb.Append(sd.FreqInterval.ToString());
				sb.Append(" Month(s)");

				return FormatTime(sd, sb);	
			}
			else if (sd.FrequencyType == ScheduleTypes.MonthlyByDateList)
			{
				// Here DayOfMonth is a bit set in which bit j marks day j.
				sb.Append("Runs monthly on the following day(s): ");

				for (int j = 1; j < 32; j++)
				{
					// Bit j is 2 to the power j, so bit 1 (value 2) is day 1 and bit 31 is day 31;
					// bit 0 is never tested. A long holds 2^31 without overflow.
					long temp = (long) Math.Pow(2, j);
					if (((long)sd.DayOfMonth & temp) != 0)
						sb.Append(j.ToString() + ", ");
				}

				// Removes the last ", ". With bits 2 and 16 set the result is "Runs monthly on the
				// following day(s): 1, 4", and this type gets no time clause.
				return sb.ToString().Substring(0, sb.ToString().Length - 2) ;  // clean up 
			}

			// Returned for any FrequencyType that no branch above handles.
			return "Unknown schedule type";
		}
        #endregion

        #region add schedule to list
        /// <summary>
        /// Lazily creates a .NET Remoting proxy for the "Schedules" URL and caches it in the shared
        /// static field. The setter lets callers replace or clear the cached proxy.
        /// </summary>
        internal static IFacade Sched
        {
            get
            {
                if (schedule == null)
                    schedule = ((IFacade)Activator.GetObject(typeof(IFacade), Remote.Url("Schedules")));
                return schedule;
            }
            set
            {
                schedule = value;
            }
        }
        /// <summary>
        /// Loads the current group's schedules from the facade into sortedList and adds one list
        /// row per schedule, updating the status-bar count as it goes.
        /// </summary>
        private void AddItems()
        {
            ListViewSetup(lv);
            lv.FullRowSelect = true;

            // The count is blanked first, so a null result leaves it empty rather than showing an
            // earlier group's total.
            FrmMain.MyFrmMain.sbListCount.Text = "";

            sortedList = Sched.Items(appName);

            if (sortedList != null)
                FrmMain.MyFrmMain.sbListCount.Text = "Schedule List Items: " + sortedList.Values.Count;

            // The method stops here with no rows when the list is null or empty; the status bar
            // then shows a count of 0 or nothing.
            if (sortedList == null || sortedList.Count == 0)
                return;

            try
            {
                // Layout and painting are suspended for the bulk add; the finally block resumes
                // both even if a row throws.
                lv.SuspendLayout();
                lv.BeginUpdate();

                int nodeCount = 0;

                foreach (DictionaryEntry d in sortedList)
                {
                    ScheduleData sd = (ScheduleData)d.Value;

                    // Each row's key text is the schedule name, and other code reads that text
                    // back as the name, e.g. for edit, runbook and delete.
                    ListViewDataItem item = new ListViewDataItem(sd.SchedName);
                    lv.Items.Add(item);

                    item["Schedule Name"] = sd.SchedName;
                    item["Description"] = sd.Description;

                    // Newlines from FormatTime become two spaces so the text fits one list cell.
                    string sSchedule = FormatScheduleColumn(sd).Replace(Environment.NewLine, "  ");
                    item["Schedule"] = sSchedule;

                    // A next-run date on or before ScheduleData.LowDate counts as unset, so both
                    // next-run cells stay blank.
                    if (sd.NextRunDate.CompareTo(ScheduleData.LowDate) <= 0)
                    {
                        item["Next Run Date"] = "";
                        item["Next Run Time"] = "";
                    }
                    else
                    {
                        item["Next Run Date"] = sd.NextRunDate.ToLongDateString();
                        item["Next Run Time"] = FrmMain.LowestTime(sd.RunBetween, sd.StartTime, true);
                    }
                    // Time Detail is filled for every row, whatever its next-run date.
                    item["Time Detail"] = FrmMain.LowestTime(sd.RunBetween, sd.StartTime, false);

                    // Enabled schedules get image index 25; disabled ones keep the row's default
                    // image.
                    if (sd.Enabled)
                        item.ImageIndex = 25;

                    // For 250 schedules the status bar shows 100, then 200, then the final 250 set
                    // after the loop.
                    nodeCount++;

                    // only inform user every 100 nodes
                    if ((nodeCount % 100) == 0)
                        FrmMain.MyFrmMain.sbListCount.Text = "Schedule List Items: " + nodeCount;
                }

                FrmMain.MyFrmMain.sbListCount.Text = "Schedule List Items: " + nodeCount;
            }
            catch (System.Exception e)
            {
                // An exception stops the loop and leaves the rows already added in place.
                RadMessageBox.Show(e.Message.ToString());
            }
            finally
            {
                lv.EndUpdate();
                lv.ResumeLayout();
            }
        }
        #endregion

        #region SetColumnHeaders
        private void SetColumnHeaders()
        {
            ListViewSetup(lv);

            // Columns are removed before they are added again so repeated fills do not multiply
            // them.
            lv.Columns.Clear();

            // The names given here are the keys AddItems uses to fill each row's cells, so the two
            // must match.
            AddColumnHeader(lv, "Schedule Name", GetHdrNameSize);
            AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
            AddColumnHeader(lv, "Schedule", GetHdrScheduleSize);
            AddColumnHeader(lv, "Next Run Date", GetHdrNextRunDateSize);
            AddColumnHeader(lv, "Next Run Time", GetHdrNextRunTimeSize);
            AddColumnHeader(lv, "Time Detail", GetHdrTimeDetailSize);
        }
        #endregion
        #region delete handler
        /// <summary>
        /// Delete handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, System.EventArgs e)
        {
            // Delete from the context menu takes the same path as the main form's delete.
            DeleteListNode();
        }
        #endregion
        #region FillTv
        /// <summary>
        /// Fill the tree for a Schedule
        /// </summary>
        public void FillTv()
        {
        }
        #endregion
        #region FillTvMenu
        /// <summary>
        ///  Create Tv menus for a Schedule
        /// </summary>
        public void FillTvMenu()
        {
        }
        #endregion

        #region FillLvMenu
        /// <summary>
        /// Create Lv menus for a Schedule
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
        /// Refresh the tree for Schedule
        /// </summary>
        public void RefreshTv()
        {
            // Only the list is refreshed; the tree node itself is not rebuilt.
            FillList(appName);
        }
        #endregion

        #region RefreshList
        /// <summary>
        /// Refresh the list for Schedule
        /// </summary>
        public void RefreshList()
        {
            FillList(appName);
        }
        #endregion
        #region Report View (List)
        private void ReportView_Click(object sender, System.EventArgs e)
        {
            // Switches the main form to its report view, which then shows what CreateReport built.
            frmMain.SetReportView();
        }
        #endregion

        /// <summary>
        /// Delete the selected schedules
        /// </summary>
        /// <param name="name"></param>
        private void DeleteSchedule(string name)
        {
            // Preset to Yes so that the value read after the first prompt starts from a known
            // state.
            FrmMain.MsgBox.Result = MsgBoxButtons.Yes;

            // items collects the rows whose remote delete has succeeded, so only those are removed
            // from the list at the end.
            items.Clear();
            lv.BeginUpdate();

            try
            {
                // The loop walks every selected row; the name parameter is not used.
                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {
                    // Prompts for row i; the loop then decides what to do from
                    // FrmMain.MsgBox.Result.
                    MultiSelect(lv, "Delete", i, "Schedule", lv.SelectedItems[i].Text, "from the list");

                    // No or Cancel ends the loop, so later rows are not deleted, though rows
                    // already confirmed are still removed below.
                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
                    {
                        break;
                    }

                    if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The delete request carries only the schedule name and the group.
                        ScheduleData sd = new ScheduleData();

                        sd.SchedName = lv.SelectedItems[i][0].ToString();
                        sd.AppName = appName;

                        // If the remote delete throws, the exception leaves the loop, the finally
                        // block still runs and the row stays in the list; DeleteListNode reports
                        // the error.
                        Sched.Delete(sd);
                        items.Add(lv.SelectedItems[i]);

                        Cursor.Current = Cursors.Default;
                    }
                }

                // Removes the rows collected in items from the list view.
                RemoveSelected(lv);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                lv.EndUpdate();
                // Clears the shared prompt state once the deletes are done.
                FrmMain.MsgBox = null;
            }
        }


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
        /// Delete the current list node
        /// </summary>
        public void DeleteListNode()
        {
            try
            {
                // Requires a selection whose first row has a name; otherwise nothing happens.
                if (lv.SelectedItems.Count != 0 && lv.SelectedItems[0].Text.Length > 0)
                {
                    DeleteSchedule(lv.SelectedItems[0].Text);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported against the first selected schedule's name, even when
                // another row's delete failed.
                RemoteRequest.ProcessError(lv.SelectedItems[0].Text, ex);
            }

        }
        #endregion

        #region AddTvNode
        /// <summary>
        /// Add one tv node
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
            try
            {
                // The report reads its data through the same shared facade for the current group.
                ScheduleListReport scheduleListReport = new ScheduleListReport(Sched, appName);

                // Telerik's InstanceReportSource wraps an in-memory report document so the viewer
                // can render it.
                InstanceReportSource instanceReportSource = new InstanceReportSource();
                instanceReportSource.ReportDocument = scheduleListReport;
                reportViewer.ReportSource = instanceReportSource;
                // RefreshReport makes the viewer render the newly assigned source.
                reportViewer.RefreshReport();

            }
            catch (System.Exception ex)
            {
                // The full exception text, stack trace included, is shown to the user.
                RadMessageBox.Show(ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }
        #endregion

        #region Get Help Context id
        /// <summary>
        /// Get the help context id
        /// </summary>
        /// <returns></returns>
        public int GetHelpContextId()
        {
            return 0;
        }
        #endregion
        #endregion

        #region header sizes section
        /// <summary>
        /// The column widths below are fixed and passed to AddColumnHeader by SetColumnHeaders.
        /// </summary>
        private int GetHdrNameSize
        {
            get { return 150; }
        }


        private int GetHdrDescriptionSize
        {
            get { return 250; }
        }

        private int GetHdrScheduleSize
        {
            get { return 250; }
        }

        private int GetHdrNextRunDateSize
        {
            get { return 150; }
        }

        private int GetHdrNextRunTimeSize
        {
            get { return 90; }
        }

        private int GetHdrTimeDetailSize
        {
            get { return 400; }
        }


        #endregion

        #region BaseNode methods
        #region UpdateToolBar
        public void UpdateToolBar()
        {
            // The Schedules toolbar button is enabled whenever this node is active in the tree.
            FrmMain.myFrmMain.rtbnSchedules.Enabled = true;
        }
        #endregion

        #region UpdateToolBarLv
        public void UpdateToolBarLv()
        {
            // The list view has the same toolbar state as the tree.
            FrmMain.myFrmMain.rtbnSchedules.Enabled = true;
        }
        #endregion

        #region ShowForm
        /// <summary>
        /// Show the Schedule form
        /// </summary>
        public void ShowForm(bool addNew)
        {
            FrmSchedule frm = null;

            // Editing opens the first selected row's schedule, so a row must be selected; adding
            // uses the parameterless dialog.
            if (!addNew)
                frm = new FrmSchedule(tv, lv, lv.SelectedItems[0].Text,  this);
            else
                frm = new FrmSchedule();

            frm.ShowDialog();
        }
        #endregion

        #endregion

    }
}
