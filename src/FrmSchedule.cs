/*
 * Edits one ScheduleData, either built fresh with daily defaults or fetched by application group
 * and name, and mirrors it in the controls. Most inputs raise FormChange, which runs SetEnabled to
 * switch controls by schedule type and to enable OK and Apply only for a complete schedule;
 * clbDates reaches SetEnabled through ItemCheck. On OK or Apply, PopulateSchedule copies the
 * controls back into the object, encoding weekdays as DayOfWeekOptions flags and month days as a
 * number or a bit set in DayOfMonth. SaveSchedule then adds or updates it through
 * ScheduleNode.Sched and refreshes the list. The Recurring and Dates buttons open sub-dialogs that
 * write into the object directly.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// This dialog creates or edits a schedule of its node's application group: on which days it
    /// runs, at what time (FrmRecurOptions sets the recurring times), within which dates, and
    /// whether it is enabled. It saves through the Schedules facade.
    /// </summary>
    public class FrmSchedule : RadForm
    {
        /// <summary>
        /// cbWhich's items, in order, and the flag each one stores in ScheduleData.DayOfMonth.
        /// </summary>
        static readonly DayOfMonthOptions[] Which = { DayOfMonthOptions.First, DayOfMonthOptions.Second,
            DayOfMonthOptions.Third, DayOfMonthOptions.Fourth, DayOfMonthOptions.Last };

        /// <summary>
        /// Sunday to Saturday, then Day, Weekday and Weekend: the weekday boxes use the first seven,
        /// cbDayName's items all ten, in this order.
        /// </summary>
        static readonly DayOfWeekOptions[] DayNames = { DayOfWeekOptions.Sun, DayOfWeekOptions.Mon,
            DayOfWeekOptions.Tue, DayOfWeekOptions.Wed, DayOfWeekOptions.Thu, DayOfWeekOptions.Fri,
            DayOfWeekOptions.Sat, DayOfWeekOptions.Day, DayOfWeekOptions.Weekday, DayOfWeekOptions.Weekend };

        /// <summary>
        /// Application group of the schedule: the node's, or FrmMain.CurrentAppName without a node.
        /// It is set once in Init and written into sd before every save and before FrmRecurOptions
        /// opens.
        /// </summary>
        private string appName;
        /// <summary>
        /// True while sd has not been added yet; it turns false only after Sched.Add returns, so a
        /// failed add is still an add when retried.
        /// </summary>
        private bool bAddMode;
        /// <summary>
        /// The one object this form edits. FrmRecurOptions and btnDates change it in place, while
        /// the other fields reach it only through PopulateSchedule, so between saves it and the
        /// controls can differ.
        /// </summary>
        private ScheduleData sd;

        internal System.Windows.Forms.HelpProvider hlpScheduleHtml;
        internal Telerik.WinControls.UI.RadRadioButton rbWeekly;
        internal Telerik.WinControls.UI.RadCheckBox chkSunday;
        internal Telerik.WinControls.UI.RadCheckBox chkMonday;
        internal Telerik.WinControls.UI.RadCheckBox chkTuesday;
        internal Telerik.WinControls.UI.RadCheckBox chkWednesday;
        internal Telerik.WinControls.UI.RadCheckBox chkThursday;
        internal Telerik.WinControls.UI.RadCheckBox chkFriday;
        internal Telerik.WinControls.UI.RadCheckBox chkSaturday;
        private Telerik.WinControls.UI.RadLabel lblSchedName;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadTextBox txtSchedName;
        private Telerik.WinControls.UI.RadTextBox txtDescription;
        private Telerik.WinControls.UI.RadGroupBox gbType;
        private Telerik.WinControls.UI.RadRadioButton rbSpecificDates;
        private Telerik.WinControls.UI.RadRadioButton rbDaily;
        private Telerik.WinControls.UI.RadRadioButton rbMonthlyDay;
        private Telerik.WinControls.UI.RadRadioButton rbMonthlyDayOfWeek;
        private Telerik.WinControls.UI.RadRadioButton rbMonthlyDates;
        private Telerik.WinControls.UI.RadLabel lblEvery;
        private System.Windows.Forms.NumericUpDown udInterval;
        private Telerik.WinControls.UI.RadLabel lblIntervalUnit;
        private Telerik.WinControls.UI.RadLabel lblDay;
        private System.Windows.Forms.NumericUpDown udDayOfMonth;
        private Telerik.WinControls.UI.RadDropDownList cbWhich;
        private Telerik.WinControls.UI.RadDropDownList cbDayName;
        private System.Windows.Forms.CheckedListBox clbDates;
        private Telerik.WinControls.UI.RadButton btnDates;
        private Telerik.WinControls.UI.RadListControl lbDates;
        private Telerik.WinControls.UI.RadLabel lblStartTime;
        private Telerik.WinControls.UI.RadTimePicker dtStartTime;
        private Telerik.WinControls.UI.RadButton btnRecur;
        private Telerik.WinControls.UI.RadLabel lblStartDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private Telerik.WinControls.UI.RadLabel lblEndDate;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private Telerik.WinControls.UI.RadCheckBox chkNoEndDate;
        private Telerik.WinControls.UI.RadCheckBox chkEnabled;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A new schedule.
        /// </summary>
        public FrmSchedule()
        {
            Init(null, null);
        }

        /// <summary>
        /// A new schedule, from the Schedules node. The list is refreshed through the tree's
        /// selection after a save (see RefreshNode), so tree, list and node are not kept.
        /// </summary>
        public FrmSchedule(TreeView tv, RadListView lv, ScheduleNode scheduleNode)
        {
            Init(null, scheduleNode);
        }

        /// <summary>
        /// The schedule schedName of the node's application group (the current one when no node is
        /// given); a null name makes a new one.
        /// </summary>
        public FrmSchedule(TreeView tv, RadListView lv, string schedName, ScheduleNode scheduleNode)
        {
            Init(schedName, scheduleNode);
        }

        /// <summary>
        /// Every constructor ends here. InitializeComponent must run first because the rest fills
        /// controls, and ListSchedule must come last because it reads sd.
        /// </summary>
        private void Init(string schedName, ScheduleNode scheduleNode)
        {
            InitializeComponent();
            AdminHelp.SetHelp(this, hlpScheduleHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.Schedule));

            appName = scheduleNode == null ? FrmMain.CurrentAppName : scheduleNode.AppName;
            bAddMode = schedName == null;
            if (bAddMode)
            {
                // Runs daily, once a day, from today on, with no end date. The end time is a time
                // of day, now as in FrmRecurOptions' defaults.
                sd = SetupObject.ScheduleFill(appName, "", "", DateTime.Now, 1, ScheduleTypes.Daily);
                sd.DurStartDate = DateTime.Today;
                sd.EndTime = DateTime.Now;
                this.Text = "New Schedule";
            }
            else
            {
                // Item's result is cast to ScheduleData. The name, together with appName, is how
                // the schedule is found, so the name box is made read-only below.
                sd = (ScheduleData)ScheduleNode.Sched.Item(appName, schedName);
                txtSchedName.ReadOnly = true;
                this.Text = "Schedule Properties";
            }
            // For example, group Payroll gives "Schedule Properties - Application Group: Payroll".
            this.Text += " - Application Group: " + appName;

            ListSchedule();
        }

        /// <summary>
        /// Shows sd in the controls. OK and Apply stay disabled until something is changed.
        /// </summary>
        private void ListSchedule()
        {
            // Each assignment below raises that control's change event and so runs SetEnabled
            // while other controls are still unfilled; the SetEnabled and EnableOkApply calls at
            // the end settle the final state.
            txtSchedName.Text = sd.SchedName;
            txtDescription.Text = sd.Description;
            chkEnabled.Checked = sd.Enabled;
            dtStartTime.Value = sd.StartTime;
            dtStartDate.Value = sd.DurStartDate;
            // ScheduleData.HighDate stands for no end date. The picker then keeps its own value,
            // which PopulateSchedule ignores while the box is checked.
            chkNoEndDate.Checked = sd.DurEndDate == ScheduleData.HighDate;
            if (!chkNoEndDate.Checked)
                dtEndDate.Value = sd.DurEndDate;
            // A schedule on specific dates has no interval.
            if (sd.FreqInterval > 0)
                udInterval.Value = sd.FreqInterval;

            RadCheckBox[] days = WeekDayBoxes();
            switch (sd.FrequencyType)
            {
                case ScheduleTypes.OnSpecificDates:
                    rbSpecificDates.IsChecked = true;
                    break;
                case ScheduleTypes.Daily:
                    rbDaily.IsChecked = true;
                    break;
                case ScheduleTypes.Weekly:
                    rbWeekly.IsChecked = true;
                    // A box is checked only when every bit of its day's flag is set in
                    // sd.DayOfWeek; with Mon | Fri stored, only Monday and Friday come up checked.
                    for (int i = 0; i < days.Length; i++)
                        days[i].Checked = (sd.DayOfWeek & DayNames[i]) == DayNames[i];
                    break;
                case ScheduleTypes.MonthlyByDateIndex:
                    rbMonthlyDay.IsChecked = true;
                    // For this type DayOfMonth holds the plain day number, 1 to 31, not a flag;
                    // day 15 is stored as 15.
                    udDayOfMonth.Value = (long)sd.DayOfMonth;
                    break;
                case ScheduleTypes.MonthlyByDayOfWeek:
                    rbMonthlyDayOfWeek.IsChecked = true;
                    // Both lists are positioned by looking the stored values up in Which and
                    // DayNames, whose order matches the items added in InitializeComponent; Last
                    // and Weekday give indices 4 and 8.
                    cbWhich.SelectedIndex = Array.IndexOf(Which, sd.DayOfMonth);
                    cbDayName.SelectedIndex = Array.IndexOf(DayNames, sd.DayOfWeek);
                    break;
                case ScheduleTypes.MonthlyByDateList:
                    rbMonthlyDates.IsChecked = true;
                    // Item i is day i + 1, kept in bit i + 1.
                    for (int i = 0; i < clbDates.Items.Count; i++)
                        clbDates.SetItemChecked(i, ((long)sd.DayOfMonth & (1L << (i + 1))) != 0);
                    break;
            }
            // Filled before SetEnabled, whose completeness check counts lbDates' items.
            ListDates();

            SetEnabled();
            // Runs after SetEnabled, which may have enabled OK and Apply for a complete schedule,
            // so an unchanged schedule opens with them disabled.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
        }

        /// <summary>
        /// Lists the dates the schedule runs on (its RunOnDate entries).
        /// </summary>
        private void ListDates()
        {
            lbDates.Items.Clear();
            // A schedule without a SpecificDates list shows an empty list.
            if (sd.SpecificDates == null)
                return;
            // Entries of other RunOnDateType values stay in sd but are not shown.
            foreach (SpecificDateData sdd in sd.SpecificDates)
                if (sdd.Type == RunOnDateType.RunOnDate)
                    lbDates.Items.Add(sdd.Date.ToShortDateString());
        }

        /// <summary>
        /// Sunday to Saturday, the same order as the first seven DayNames, which ListSchedule and
        /// PopulateSchedule pair with these boxes by index.
        /// </summary>
        private RadCheckBox[] WeekDayBoxes()
        {
            return new RadCheckBox[] { chkSunday, chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday };
        }

        /// <summary>
        /// Enables the controls of the chosen schedule type, and OK and Apply when the schedule is
        /// complete: it has a name, and a weekly schedule a day, a monthly list a day, a schedule on
        /// specific dates a date. FrmRecurOptions calls it when its options change.
        /// </summary>
        internal void SetEnabled()
        {
            // anyDay is gathered even when Weekly is not chosen, but the check below only counts
            // it while rbWeekly is chosen.
            bool anyDay = false;
            foreach (RadCheckBox chk in WeekDayBoxes())
            {
                chk.Enabled = rbWeekly.IsChecked;
                anyDay |= chk.Checked;
            }
            udInterval.Enabled = !rbSpecificDates.IsChecked;
            // Specific dates and all three monthly types fall through to month(s); for specific
            // dates the interval box is disabled anyway.
            lblIntervalUnit.Text = rbDaily.IsChecked ? "day(s)" : rbWeekly.IsChecked ? "week(s)" : "month(s)";
            udDayOfMonth.Enabled = rbMonthlyDay.IsChecked;
            cbWhich.Enabled = rbMonthlyDayOfWeek.IsChecked;
            cbDayName.Enabled = rbMonthlyDayOfWeek.IsChecked;
            clbDates.Enabled = rbMonthlyDates.IsChecked;
            btnDates.Enabled = rbSpecificDates.IsChecked;
            lbDates.Enabled = rbSpecificDates.IsChecked;
            dtEndDate.Enabled = !chkNoEndDate.Checked;

            // Example: a weekly schedule named Backup with no day checked is incomplete, and
            // checking Monday makes it complete. Daily and the two single-day monthly types need
            // only the name.
            bool complete = txtSchedName.Text.Trim().Length > 0
                && (!rbWeekly.IsChecked || anyDay)
                && (!rbMonthlyDates.IsChecked || clbDates.CheckedItems.Count > 0)
                && (!rbSpecificDates.IsChecked || lbDates.Items.Count > 0);
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, complete);
        }

        /// <summary>
        /// Stores the controls in sd. The recurring options are already in sd (FrmRecurOptions
        /// edits it), and so are the specific dates (btnDates).
        /// </summary>
        private void PopulateSchedule()
        {
            sd.AppName = appName;
            // Trimmed as in the completeness check, so a name of only spaces keeps Apply disabled
            // and never gets saved.
            sd.SchedName = txtSchedName.Text.Trim();
            sd.Description = txtDescription.Text;
            sd.Enabled = chkEnabled.Checked;
            sd.StartTime = Convert.ToDateTime(dtStartTime.Value);
            // .Date drops the time of day from both range ends, so a pick at 14:20 is stored at
            // midnight of that day.
            sd.DurStartDate = dtStartDate.Value.Date;
            sd.DurEndDate = chkNoEndDate.Checked ? ScheduleData.HighDate : dtEndDate.Value.Date;
            // Stored for every type, including specific dates, where the disabled box keeps its
            // last value.
            sd.FreqInterval = (int)udInterval.Value;
            // Both day fields are cleared first so bits left from another type, such as weekdays
            // after a switch to monthly, are not saved.
            sd.DayOfWeek = 0;
            sd.DayOfMonth = 0;

            if (rbSpecificDates.IsChecked)
                sd.FrequencyType = ScheduleTypes.OnSpecificDates;
            else if (rbDaily.IsChecked)
                sd.FrequencyType = ScheduleTypes.Daily;
            else if (rbWeekly.IsChecked)
            {
                sd.FrequencyType = ScheduleTypes.Weekly;
                RadCheckBox[] days = WeekDayBoxes();
                for (int i = 0; i < days.Length; i++)
                    if (days[i].Checked)
                        sd.DayOfWeek |= DayNames[i];
            }
            else if (rbMonthlyDay.IsChecked)
            {
                sd.FrequencyType = ScheduleTypes.MonthlyByDateIndex;
                // Day 31 is stored as 31, the reverse of the read in ListSchedule.
                sd.DayOfMonth = (DayOfMonthOptions)(long)udDayOfMonth.Value;
            }
            else if (rbMonthlyDayOfWeek.IsChecked)
            {
                sd.FrequencyType = ScheduleTypes.MonthlyByDayOfWeek;
                // Indices map through Which and DayNames; Second Sunday gives Which[1] and
                // DayNames[0].
                sd.DayOfMonth = Which[cbWhich.SelectedIndex];
                sd.DayOfWeek = DayNames[cbDayName.SelectedIndex];
            }
            else if (rbMonthlyDates.IsChecked)
            {
                sd.FrequencyType = ScheduleTypes.MonthlyByDateList;
                // Item i stands for day i + 1 in bit i + 1, so checking days 1 and 15 (items 0 and
                // 14) sets bits 1 and 15, the value 2 + 32768 = 32770.
                foreach (int i in clbDates.CheckedIndices)
                    sd.DayOfMonth |= (DayOfMonthOptions)(1L << (i + 1));
            }
        }

        /// <summary>
        /// Adds or updates the schedule. After an add, later saves from this form are updates.
        /// </summary>
        private bool SaveSchedule()
        {
            // Any exception from filling, saving or refreshing is reported through
            // RemoteRequest.ProcessError and returns false before OK and Apply are disabled, so
            // the user can try again.
            try
            {
                PopulateSchedule();
                if (bAddMode)
                {
                    ScheduleNode.Sched.Add(sd);
                    bAddMode = false;
                    // The name is locked once the schedule exists, as in edit mode.
                    txtSchedName.ReadOnly = true;
                }
                else
                    ScheduleNode.Sched.Update(sd);
                RefreshNode();
            }
            catch (Exception ex)
            {
                RemoteRequest.ProcessError(sd.SchedName, ex);
                return false;
            }
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
            return true;
        }

        /// <summary>
        /// Refreshes the schedule list when the main list shows it, that is when a Schedules node
        /// is selected in the tree. Opened from elsewhere (a job, the resource view), the list shows
        /// other objects and is left alone.
        /// </summary>
        private void RefreshNode()
        {
            // The test uses the node's Tag, so only tree nodes carrying a ScheduleNode qualify.
            TreeNode selected = FrmMain.myFrmMain.tvMain.SelectedNode;
            if (selected != null && selected.Tag is ScheduleNode)
                ((ScheduleNode)selected.Tag).RefreshList();
        }

        /// <summary>
        /// With Apply enabled, the form closes only when the save succeeds; a failed save keeps it
        /// open with the edits.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A disabled Apply means nothing is left to save.
            if (!btnApply.Enabled || SaveSchedule())
                this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Saves and keeps the form open; on success OK and Apply stay disabled until the next
            // change.
            SaveSchedule();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRecur_Click(object sender, EventArgs e)
        {
            // FrmRecurOptions keys the specific times by application and schedule name, and shows
            // the start time it is given.
            sd.AppName = appName;
            sd.SchedName = txtSchedName.Text.Trim();
            sd.StartTime = Convert.ToDateTime(dtStartTime.Value);
            // FrmRecurOptions gets this form, so that it can call SetEnabled, and edits sd in
            // place; the three fields written above stay in sd even when it is cancelled.
            FrmRecurOptions f = new FrmRecurOptions(this, sd.SchedName, sd);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // Copies back the start time that FrmRecurOptions may have changed in sd.
                dtStartTime.Value = sd.StartTime;
                SetEnabled();
            }
        }

        /// <summary>
        /// The dates picked in the calendar become the dates the schedule runs on. Dates on which
        /// it must not run are kept.
        /// </summary>
        private void btnDates_Click(object sender, EventArgs e)
        {
            // dates starts with the entries of other types, which are carried over; runOn collects
            // the current run dates as the calendar's first selection.
            ArrayList dates = new ArrayList();
            ArrayList runOn = new ArrayList();
            if (sd.SpecificDates != null)
                foreach (SpecificDateData sdd in sd.SpecificDates)
                {
                    if (sdd.Type == RunOnDateType.RunOnDate)
                        runOn.Add(sdd.Date);
                    else
                        dates.Add(sdd);
                }

            FrmCalDates f = new FrmCalDates();
            f.SelectedDates = (DateTime[])runOn.ToArray(typeof(DateTime));
            // Cancel returns before sd is touched, so the old dates stay.
            if (f.ShowDialog(this) != DialogResult.OK)
                return;
            foreach (DateTime date in f.SelectedDates)
            {
                SpecificDateData sdd = new SpecificDateData();
                sdd.Type = RunOnDateType.RunOnDate;
                sdd.Date = date;
                dates.Add(sdd);
            }
            // Example: with run date A and a non-run entry B, picking A and C gives B followed by
            // new run entries for A and C; old run entries are replaced, not merged.
            sd.SpecificDates = dates;
            ListDates();
            SetEnabled();
        }

        /// <summary>
        /// Shared handler for the change events wired in InitializeComponent, so any edit re-runs
        /// the checks in SetEnabled.
        /// </summary>
        private void FormChange(object sender, EventArgs e)
        {
            SetEnabled();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this wires FormChange to the edit controls, fills cbWhich and cbDayName
        /// in the order of Which and DayNames, and adds days 1 to 31 to clbDates. Changing those
        /// lists means changing the arrays and the bit mapping as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hlpScheduleHtml = new System.Windows.Forms.HelpProvider();
            this.lblSchedName = new Telerik.WinControls.UI.RadLabel();
            this.txtSchedName = new Telerik.WinControls.UI.RadTextBox();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.gbType = new Telerik.WinControls.UI.RadGroupBox();
            this.rbSpecificDates = new Telerik.WinControls.UI.RadRadioButton();
            this.rbDaily = new Telerik.WinControls.UI.RadRadioButton();
            this.rbWeekly = new Telerik.WinControls.UI.RadRadioButton();
            this.rbMonthlyDay = new Telerik.WinControls.UI.RadRadioButton();
            this.rbMonthlyDayOfWeek = new Telerik.WinControls.UI.RadRadioButton();
            this.rbMonthlyDates = new Telerik.WinControls.UI.RadRadioButton();
            this.lblEvery = new Telerik.WinControls.UI.RadLabel();
            this.udInterval = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalUnit = new Telerik.WinControls.UI.RadLabel();
            this.chkSunday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMonday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkTuesday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkWednesday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkThursday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFriday = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSaturday = new Telerik.WinControls.UI.RadCheckBox();
            this.lblDay = new Telerik.WinControls.UI.RadLabel();
            this.udDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.cbWhich = new Telerik.WinControls.UI.RadDropDownList();
            this.cbDayName = new Telerik.WinControls.UI.RadDropDownList();
            this.clbDates = new System.Windows.Forms.CheckedListBox();
            this.btnDates = new Telerik.WinControls.UI.RadButton();
            this.lbDates = new Telerik.WinControls.UI.RadListControl();
            this.lblStartTime = new Telerik.WinControls.UI.RadLabel();
            this.dtStartTime = new Telerik.WinControls.UI.RadTimePicker();
            this.btnRecur = new Telerik.WinControls.UI.RadButton();
            this.lblStartDate = new Telerik.WinControls.UI.RadLabel();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new Telerik.WinControls.UI.RadLabel();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.chkNoEndDate = new Telerik.WinControls.UI.RadCheckBox();
            this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.udInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDayOfMonth)).BeginInit();
            this.gbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSchedName
            // 
            this.lblSchedName.Location = new System.Drawing.Point(12, 12);
            this.lblSchedName.Name = "lblSchedName";
            this.lblSchedName.Text = "Name:";
            // 
            // txtSchedName
            // 
            this.txtSchedName.Location = new System.Drawing.Point(100, 10);
            this.txtSchedName.MaxLength = 32;
            this.txtSchedName.Name = "txtSchedName";
            this.txtSchedName.Size = new System.Drawing.Size(358, 20);
            this.txtSchedName.TabIndex = 0;
            this.txtSchedName.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(100, 36);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(358, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.rbSpecificDates);
            this.gbType.Controls.Add(this.rbDaily);
            this.gbType.Controls.Add(this.rbWeekly);
            this.gbType.Controls.Add(this.rbMonthlyDay);
            this.gbType.Controls.Add(this.rbMonthlyDayOfWeek);
            this.gbType.Controls.Add(this.rbMonthlyDates);
            this.gbType.Controls.Add(this.btnDates);
            this.gbType.Controls.Add(this.lbDates);
            this.gbType.Controls.Add(this.lblEvery);
            this.gbType.Controls.Add(this.udInterval);
            this.gbType.Controls.Add(this.lblIntervalUnit);
            this.gbType.Controls.Add(this.chkSunday);
            this.gbType.Controls.Add(this.chkMonday);
            this.gbType.Controls.Add(this.chkTuesday);
            this.gbType.Controls.Add(this.chkWednesday);
            this.gbType.Controls.Add(this.chkThursday);
            this.gbType.Controls.Add(this.chkFriday);
            this.gbType.Controls.Add(this.chkSaturday);
            this.gbType.Controls.Add(this.lblDay);
            this.gbType.Controls.Add(this.udDayOfMonth);
            this.gbType.Controls.Add(this.cbWhich);
            this.gbType.Controls.Add(this.cbDayName);
            this.gbType.Controls.Add(this.clbDates);
            this.gbType.Location = new System.Drawing.Point(12, 64);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(446, 250);
            this.gbType.TabIndex = 2;
            this.gbType.Text = "Runs";
            // 
            // rbSpecificDates
            // 
            this.rbSpecificDates.Location = new System.Drawing.Point(10, 20);
            this.rbSpecificDates.Name = "rbSpecificDates";
            this.rbSpecificDates.Size = new System.Drawing.Size(180, 18);
            this.rbSpecificDates.Text = "On specific dates";
            this.rbSpecificDates.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbDaily
            // 
            this.rbDaily.Location = new System.Drawing.Point(10, 44);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(180, 18);
            this.rbDaily.Text = "Daily";
            this.rbDaily.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbWeekly
            // 
            this.rbWeekly.Location = new System.Drawing.Point(10, 68);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(180, 18);
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbMonthlyDay
            // 
            this.rbMonthlyDay.Location = new System.Drawing.Point(10, 92);
            this.rbMonthlyDay.Name = "rbMonthlyDay";
            this.rbMonthlyDay.Size = new System.Drawing.Size(180, 18);
            this.rbMonthlyDay.Text = "Monthly, on a day number";
            this.rbMonthlyDay.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbMonthlyDayOfWeek
            // 
            this.rbMonthlyDayOfWeek.Location = new System.Drawing.Point(10, 116);
            this.rbMonthlyDayOfWeek.Name = "rbMonthlyDayOfWeek";
            this.rbMonthlyDayOfWeek.Size = new System.Drawing.Size(180, 18);
            this.rbMonthlyDayOfWeek.Text = "Monthly, on a day of the week";
            this.rbMonthlyDayOfWeek.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbMonthlyDates
            // 
            this.rbMonthlyDates.Location = new System.Drawing.Point(10, 140);
            this.rbMonthlyDates.Name = "rbMonthlyDates";
            this.rbMonthlyDates.Size = new System.Drawing.Size(180, 18);
            this.rbMonthlyDates.Text = "Monthly, on the days listed";
            this.rbMonthlyDates.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // btnDates
            // 
            this.btnDates.Location = new System.Drawing.Point(10, 166);
            this.btnDates.Name = "btnDates";
            this.btnDates.Size = new System.Drawing.Size(90, 24);
            this.btnDates.Text = "Dates...";
            this.btnDates.Click += new System.EventHandler(this.btnDates_Click);
            // 
            // lbDates
            // 
            this.lbDates.Location = new System.Drawing.Point(10, 194);
            this.lbDates.Name = "lbDates";
            this.lbDates.Size = new System.Drawing.Size(180, 48);
            // 
            // lblEvery
            // 
            this.lblEvery.Location = new System.Drawing.Point(210, 20);
            this.lblEvery.Name = "lblEvery";
            this.lblEvery.Text = "Every";
            // 
            // udInterval
            // 
            this.udInterval.Location = new System.Drawing.Point(250, 18);
            this.udInterval.Maximum = new decimal(999);
            this.udInterval.Minimum = new decimal(1);
            this.udInterval.Name = "udInterval";
            this.udInterval.Size = new System.Drawing.Size(50, 20);
            this.udInterval.Value = new decimal(1);
            this.udInterval.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // lblIntervalUnit
            // 
            this.lblIntervalUnit.Location = new System.Drawing.Point(306, 20);
            this.lblIntervalUnit.Name = "lblIntervalUnit";
            this.lblIntervalUnit.Text = "day(s)";
            // 
            // chkSunday ... chkSaturday
            // 
            this.chkSunday.Location = new System.Drawing.Point(210, 46);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Text = "Sunday";
            this.chkSunday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkMonday.Location = new System.Drawing.Point(290, 46);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Text = "Monday";
            this.chkMonday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkTuesday.Location = new System.Drawing.Point(370, 46);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Text = "Tuesday";
            this.chkTuesday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkWednesday.Location = new System.Drawing.Point(210, 68);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Text = "Wednesday";
            this.chkWednesday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkThursday.Location = new System.Drawing.Point(290, 68);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Text = "Thursday";
            this.chkThursday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkFriday.Location = new System.Drawing.Point(370, 68);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Text = "Friday";
            this.chkFriday.CheckStateChanged += new System.EventHandler(this.FormChange);
            this.chkSaturday.Location = new System.Drawing.Point(210, 90);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Text = "Saturday";
            this.chkSaturday.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(210, 116);
            this.lblDay.Name = "lblDay";
            this.lblDay.Text = "Day";
            // 
            // udDayOfMonth
            // 
            this.udDayOfMonth.Location = new System.Drawing.Point(250, 114);
            this.udDayOfMonth.Maximum = new decimal(31);
            this.udDayOfMonth.Minimum = new decimal(1);
            this.udDayOfMonth.Name = "udDayOfMonth";
            this.udDayOfMonth.Size = new System.Drawing.Size(50, 20);
            this.udDayOfMonth.Value = new decimal(1);
            this.udDayOfMonth.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbWhich
            // 
            this.cbWhich.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbWhich.Items.Add("First");
            this.cbWhich.Items.Add("Second");
            this.cbWhich.Items.Add("Third");
            this.cbWhich.Items.Add("Fourth");
            this.cbWhich.Items.Add("Last");
            this.cbWhich.Location = new System.Drawing.Point(210, 140);
            this.cbWhich.Name = "cbWhich";
            this.cbWhich.Size = new System.Drawing.Size(80, 20);
            this.cbWhich.SelectedIndex = 0;
            this.cbWhich.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            // 
            // cbDayName
            // 
            this.cbDayName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbDayName.Items.Add("Sunday");
            this.cbDayName.Items.Add("Monday");
            this.cbDayName.Items.Add("Tuesday");
            this.cbDayName.Items.Add("Wednesday");
            this.cbDayName.Items.Add("Thursday");
            this.cbDayName.Items.Add("Friday");
            this.cbDayName.Items.Add("Saturday");
            this.cbDayName.Items.Add("Day");
            this.cbDayName.Items.Add("Weekday");
            this.cbDayName.Items.Add("Weekend day");
            this.cbDayName.Location = new System.Drawing.Point(296, 140);
            this.cbDayName.Name = "cbDayName";
            this.cbDayName.Size = new System.Drawing.Size(110, 20);
            this.cbDayName.SelectedIndex = 0;
            this.cbDayName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            // 
            // clbDates
            // 
            this.clbDates.CheckOnClick = true;
            this.clbDates.ColumnWidth = 36;
            for (int day = 1; day <= 31; day++)
                this.clbDates.Items.Add(day.ToString());
            this.clbDates.Location = new System.Drawing.Point(210, 168);
            this.clbDates.MultiColumn = true;
            this.clbDates.Name = "clbDates";
            this.clbDates.Size = new System.Drawing.Size(226, 74);
            this.clbDates.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDates_ItemCheck);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(12, 326);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Text = "Start time:";
            // 
            // dtStartTime
            // 
            this.dtStartTime.Location = new System.Drawing.Point(100, 324);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.Size = new System.Drawing.Size(100, 20);
            this.dtStartTime.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // btnRecur
            // 
            this.btnRecur.Location = new System.Drawing.Point(210, 322);
            this.btnRecur.Name = "btnRecur";
            this.btnRecur.Size = new System.Drawing.Size(100, 24);
            this.btnRecur.Text = "Recurring...";
            this.btnRecur.Click += new System.EventHandler(this.btnRecur_Click);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(12, 356);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Text = "Start date:";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(100, 354);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtStartDate.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(230, 356);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Text = "End date:";
            // 
            // dtEndDate
            // 
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(300, 354);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtEndDate.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // chkNoEndDate
            // 
            this.chkNoEndDate.Location = new System.Drawing.Point(300, 380);
            this.chkNoEndDate.Name = "chkNoEndDate";
            this.chkNoEndDate.Text = "No end date";
            this.chkNoEndDate.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(12, 406);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(176, 434);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(272, 434);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(368, 434);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmSchedule
            // 
            this.ClientSize = new System.Drawing.Size(470, 471);
            this.Controls.Add(this.lblSchedName);
            this.Controls.Add(this.txtSchedName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.btnRecur);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.chkNoEndDate);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule Properties";
            ((System.ComponentModel.ISupportInitialize)(this.udInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDayOfMonth)).EndInit();
            this.gbType.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// ItemCheck is raised before the item's state changes, so SetEnabled runs once it has.
        /// While the form is being built (no handle yet) ListSchedule calls it itself.
        /// </summary>
        private void clbDates_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // BeginInvoke needs a window handle and throws without one, hence the check.
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(SetEnabled));
        }
    }
}
