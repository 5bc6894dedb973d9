/*
 * Runs a dialog that edits the recurrence settings of one ScheduleData passed in by the owning
 * schedule form: run once, run once then delete, run between two times, run all day, or run at
 * specific times per weekday. The constructor copies sd into the controls and, for specific times,
 * drops stored entries whose weekday is unchecked on the parent form. The add, delete and
 * day-change handlers keep the day list, the time list and the SortedList sd.SpecificTimes in
 * step. Radio toggles go through CheckChanged, which rearranges the panels and, once bFormLoaded
 * is set, asks the parent to refresh its enabled state. OK validates and writes the remaining
 * control values into sd, and every close rebuilds the parent's weekday checkboxes from the stored
 * specific times.
 */
using System;
using System.Collections;
using System.ComponentModel;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Application = System.Windows.Forms.Application;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class FrmRecurOptions : RadForm
    {
        /// <summary>
        /// Schedule being edited, shared by reference with the caller; specific times are added and
        /// removed on it directly, and SetFields writes the other values only when OK is pressed.
        /// </summary>
        ScheduleData sd = null;

        /// <summary>
        /// Owning form, read for its weekly and weekday checkboxes and called back through
        /// SetEnabled.
        /// </summary>
        FrmSchedule frmSchedule = null;

        /// <summary>
        /// Stays false until the constructor ends, so control events raised while the controls are
        /// first filled neither rearrange panels nor call the parent.
        /// </summary>
        bool bFormLoaded;

        /// <summary>
        /// 24-hour format used only inside SpecificTimes keys, so 2:30 PM is keyed as "14:30".
        /// </summary>
        internal static string TimeFormat = "HH:mm";

        /// <summary>
        /// 12-hour format used for the text shown in lbTimes, such as "02:30 PM".
        /// </summary>
        internal static string TimeFormatDisplay = "hh:mm tt";

        /// <summary>
        /// Key layout for SpecificTimes: app name, schedule name, weekday number and time are
        /// concatenated with no separator, so app "A", schedule "S", Tuesday (2) at 14:30 gives
        /// "AS214:30".
        /// </summary>
        static string SpecificTimeKey = "{0}{1}{2}{3}";

        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.NumericUpDown udMinutes;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPanel gbRecalc;
        private Telerik.WinControls.UI.RadRadioButton rbStartTime;
        private Telerik.WinControls.UI.RadRadioButton rbCompletedTime;
        private Telerik.WinControls.UI.RadPanel gbRecursX;
        private Telerik.WinControls.UI.RadPanel gbTimesX;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadRadioButton rbRunOnceDelete;
        private Telerik.WinControls.UI.RadRadioButton rbRunAllDay;
        private Telerik.WinControls.UI.RadRadioButton rbRunBetween;
        private Telerik.WinControls.UI.RadRadioButton rbTimes;
        private Telerik.WinControls.UI.RadRadioButton rbRunOnce;
        private Telerik.WinControls.UI.RadPanel gbHowOftenX;
        private Telerik.WinControls.UI.RadButton btnTimeNow2;
        private Telerik.WinControls.UI.RadButton btnTimeNow1;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnOk1;
        private Telerik.WinControls.UI.RadButton btnCancel1;
        private Telerik.WinControls.UI.RadPanel gbSpecificTimes;
        private Telerik.WinControls.UI.RadDropDownList cbDay;
        private Telerik.WinControls.UI.RadListControl lbTimes;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadButton btnDeleteTime;
        private Telerik.WinControls.UI.RadButton btnAddTime;
        private Telerik.WinControls.UI.RadTimePicker dtPickStart;
        private Telerik.WinControls.UI.RadTimePicker dtPickEnd;
        private Telerik.WinControls.UI.RadButton btnNow;
        private Telerik.WinControls.UI.RadTimePicker dtTime;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the controls from sd when it carries a non-blank schedule name; otherwise it falls
        /// back to defaults of run once, the current time and one minute.
        /// </summary>
        public FrmRecurOptions(FrmSchedule frmSchedule, string schedName, ScheduleData sd)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.frmSchedule = frmSchedule;
            this.sd = sd;
            // The schedule name is appended to the designer caption, for example "Recurring
            // Options - Nightly".
            this.Text += " - " + schedName;

            //Hide controls
            gbTimesX.Visible = false;
            gbSpecificTimes.Visible = true;
            gbRecalc.Visible = false;
            // The designer places gbSpecificTimes at x 409, beyond the 365-wide page, so it has to
            // be moved onto the recalc panel's spot to be seen.
            gbSpecificTimes.Location = gbRecalc.Location;

            // Specific times are only offered when the parent schedule is weekly; otherwise the
            // option is disabled and unchecked.
            if (frmSchedule.rbWeekly.IsChecked)
            {
                rbTimes.Enabled = true;
                rbTimes.CheckState = System.Windows.Forms.CheckState.Checked;
                gbSpecificTimes.Visible = true;
            }
            else
            {
                rbTimes.Enabled = false;
                rbTimes.CheckState = System.Windows.Forms.CheckState.Unchecked;
                gbSpecificTimes.Visible = false;
            }

            if (sd != null && sd.SchedName != null && sd.SchedName.Trim().Length > 0)
            {
                //Set the fields from the schedule that is passed in.
                dtPickStart.Value = sd.StartTime;
                //Set the end date.
                dtPickEnd.Value = sd.EndTime;
                //Set the recurring minutes.
                udMinutes.Value = sd.FreqMinutes;

                // The mapping is mirrored in SetFields: StartTime checks rbCompletedTime and
                // CompletedTime checks rbStartTime, so a round trip keeps the stored value; change
                // both places together.
                if (sd.FromTime == ScheduleRecurringTime.StartTime)
                    rbCompletedTime.CheckState = System.Windows.Forms.CheckState.Checked;
                else if (sd.FromTime == ScheduleRecurringTime.CompletedTime)
                    rbStartTime.IsChecked = true;

                if (sd.RunBetween == ScheduleRecurringOptions.RunOnce)
                    rbRunOnce.IsChecked = true;

                if (sd.RunBetween == ScheduleRecurringOptions.RunOnceThenDelete)
                    rbRunOnceDelete.IsChecked = true;

                // Only the two recurring options show the recalc panel, because they alone use the
                // start or completed time to work out the next run.
                if (sd.RunBetween == ScheduleRecurringOptions.RunBetweenTimes)
                {
                    rbRunBetween.IsChecked = true;
                    gbRecalc.Visible = true;
                }

                if (sd.RunBetween == ScheduleRecurringOptions.RunEveryDay)
                {
                    rbRunAllDay.IsChecked = true;
                    gbRecalc.Visible = true;
                }

                // For specific times, each weekday from Saturday down to Sunday is checked against
                // the parent form: unchecked days have their stored times removed from sd, and
                // checked days select themselves in cbDay.
                if (sd.RunBetween == ScheduleRecurringOptions.SpecificTimes)
                {
                    rbTimes.IsChecked = true;
                    cbDay.SelectedIndex = 0;
                    if (sd.SpecificTimes.Count > 0)
                    {
                        bool bFirst = true;
                        // Reads the weekday of the first stored entry in key order.
                        int day = ((SpecificTimeData)sd.SpecificTimes.GetByIndex(0)).DayOfWeek;

                        // bFirst makes only the first checked day met, counting down from
                        // Saturday, load its times directly; the later SelectedIndex assignments
                        // leave the lowest checked day from Monday upward selected.
                        if (frmSchedule.chkSaturday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(6);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 6;   //Saturday
                        }
                        else
                            RemoveDays(6);

                        if (frmSchedule.chkFriday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(5);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 5;   //Friday
                        }
                        else
                            RemoveDays(5);

                        if (frmSchedule.chkThursday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(4);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 4;   //Thursday
                        }
                        else
                            RemoveDays(4);
                        
                        if (frmSchedule.chkWednesday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(3);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 3;   //Wednesday
                        }
                        else
                            RemoveDays(3);

                        if (frmSchedule.chkTuesday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(2);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 2;   //Tuesday
                        }
                        else
                            RemoveDays(2);

                        if (frmSchedule.chkMonday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(1);
                                bFirst = false;
                            }
                            cbDay.SelectedIndex = 1;   //Monday
                        }
                        else
                            RemoveDays(1);

                        // Sunday is selected only when today is Sunday; otherwise the earlier,
                        // higher-numbered choice stands.
                        if (frmSchedule.chkSunday.IsChecked)
                        {
                            if (bFirst)
                            {
                                SetupTimesForDay(0);
                                bFirst = false;
                            }
                            if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                                cbDay.SelectedIndex = 0;   //Sunday
                        }
                        else
                            RemoveDays(0);

                        // If the next run falls on today, today's weekday is selected instead;
                        // DayOfWeek runs Sunday 0 to Saturday 6, matching the order of cbDay's
                        // items.
                        if (sd.NextRunDate.Date.CompareTo(DateTime.Now.Date) == 0)
                            cbDay.SelectedIndex = (int)DateTime.Now.DayOfWeek;

                        // A fallback for when nothing ended up selected, choosing Sunday.
                        if (cbDay.SelectedIndex == -1 && cbDay.Items.Count > 0)
                            cbDay.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                //make defaults
                rbRunOnce.IsChecked = true;
                dtPickStart.Value = DateTime.Now;
                dtPickEnd.Value = DateTime.Now;
                udMinutes.Value = 1;
                rbStartTime.IsChecked = true;
            }

            // Only the two recurring options use a frequency, so the How often panel is hidden for
            // run once, specific times and run once then delete.
            if (rbRunOnce.IsChecked || rbTimes.IsChecked || rbRunOnceDelete.IsChecked)
                SetVisibilityFreqMinutes(false);
            else
            {
                SetVisibilityFreqMinutes(true);
                gbTimesX.Visible = true;
            }

            //Register for the help file processing
            AdminHelp.SetHelp(this, frmSchedule.hlpScheduleHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.FrmRecurOptions));

            //Make sure a recalculation option is selected and enabled only where it applies.
            CheckStartFrom();

            //This flag lets us know when it's okay to process the check state changed events.
            bFormLoaded = true;
        }

        /// <summary>
        /// Shows or hides the frequency panel, shows the specific-times panel only while rbTimes is
        /// checked, and enables the start and end pickers only for run-between; for run all day
        /// they are shown but disabled.
        /// </summary>
        void SetVisibilityFreqMinutes(bool value)
        {
            gbHowOftenX.Visible = value;
            gbSpecificTimes.Visible = rbTimes.IsChecked;
            gbTimesX.Enabled = rbRunBetween.IsChecked;
        }

        /// <summary>
        /// Rebuilds lbTimes from every stored entry whose weekday equals day, in SortedList key
        /// order, then selects that day in cbDay; with no stored times the list is left empty and
        /// the day is not changed.
        /// </summary>
        void SetupTimesForDay(int day)
        {
            this.lbTimes.Items.Clear();
            if (this.sd == null || this.sd.SpecificTimes == null || this.sd.SpecificTimes.Count == 0)
                return;
            foreach (DictionaryEntry de in this.sd.SpecificTimes)
            {
                SpecificTimeData std = (SpecificTimeData)de.Value;
                if (std.DayOfWeek == day)
                    this.lbTimes.Items.Add(std.SpecificTime.ToString(TimeFormatDisplay));
            }
            this.cbDay.SelectedIndex = day;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides the layout, this wires every recurrence radio to
        /// rbRunOnceDelete_ToggleStateChanged, a double-click on lbTimes to the delete handler, and
        /// the frequency box and both recalc radios to FormChange.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            this.udMinutes = new System.Windows.Forms.NumericUpDown();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.gbSpecificTimes = new Telerik.WinControls.UI.RadPanel();
            this.dtTime = new Telerik.WinControls.UI.RadTimePicker();
            this.btnNow = new Telerik.WinControls.UI.RadButton();
            this.cbDay = new Telerik.WinControls.UI.RadDropDownList();
            this.lbTimes = new Telerik.WinControls.UI.RadListControl();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.btnDeleteTime = new Telerik.WinControls.UI.RadButton();
            this.btnAddTime = new Telerik.WinControls.UI.RadButton();
            this.gbRecalc = new Telerik.WinControls.UI.RadPanel();
            this.rbStartTime = new Telerik.WinControls.UI.RadRadioButton();
            this.rbCompletedTime = new Telerik.WinControls.UI.RadRadioButton();
            this.gbRecursX = new Telerik.WinControls.UI.RadPanel();
            this.gbHowOftenX = new Telerik.WinControls.UI.RadPanel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gbTimesX = new Telerik.WinControls.UI.RadPanel();
            this.dtPickEnd = new Telerik.WinControls.UI.RadTimePicker();
            this.dtPickStart = new Telerik.WinControls.UI.RadTimePicker();
            this.btnTimeNow2 = new Telerik.WinControls.UI.RadButton();
            this.btnTimeNow1 = new Telerik.WinControls.UI.RadButton();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.rbRunOnceDelete = new Telerik.WinControls.UI.RadRadioButton();
            this.rbRunAllDay = new Telerik.WinControls.UI.RadRadioButton();
            this.rbRunBetween = new Telerik.WinControls.UI.RadRadioButton();
            this.rbTimes = new Telerik.WinControls.UI.RadRadioButton();
            this.rbRunOnce = new Telerik.WinControls.UI.RadRadioButton();
            this.btnOk1 = new Telerik.WinControls.UI.RadButton();
            this.btnCancel1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.udMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSpecificTimes)).BeginInit();
            this.gbSpecificTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRecalc)).BeginInit();
            this.gbRecalc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCompletedTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRecursX)).BeginInit();
            this.gbRecursX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbHowOftenX)).BeginInit();
            this.gbHowOftenX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTimesX)).BeginInit();
            this.gbTimesX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPickEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPickStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnceDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunAllDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunBetween)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // udMinutes
            // 
            this.udMinutes.Location = new System.Drawing.Point(70, 19);
            this.udMinutes.Maximum = new decimal(new int[] {
            1445,
            0,
            0,
            0});
            this.udMinutes.Name = "udMinutes";
            this.udMinutes.Size = new System.Drawing.Size(57, 20);
            this.udMinutes.TabIndex = 1;
            this.udMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udMinutes.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "hh:mm tt";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(8, 32);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(105, 20);
            this.dateTimePicker2.TabIndex = 76;
            this.dateTimePicker2.Value = new System.DateTime(2002, 3, 3, 10, 33, 15, 751);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Location = new System.Drawing.Point(1, 2);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(386, 453);
            this.radPageView1.TabIndex = 96;
            this.radPageView1.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.gbSpecificTimes);
            this.radPageViewPage1.Controls.Add(this.gbRecalc);
            this.radPageViewPage1.Controls.Add(this.gbRecursX);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(96F, 28F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(365, 405);
            this.radPageViewPage1.Text = "Recurring Times";
            // 
            // gbSpecificTimes
            // 
            this.gbSpecificTimes.Controls.Add(this.dtTime);
            this.gbSpecificTimes.Controls.Add(this.btnNow);
            this.gbSpecificTimes.Controls.Add(this.cbDay);
            this.gbSpecificTimes.Controls.Add(this.lbTimes);
            this.gbSpecificTimes.Controls.Add(this.radLabel6);
            this.gbSpecificTimes.Controls.Add(this.radLabel5);
            this.gbSpecificTimes.Controls.Add(this.btnDeleteTime);
            this.gbSpecificTimes.Controls.Add(this.btnAddTime);
            this.gbSpecificTimes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSpecificTimes.Location = new System.Drawing.Point(409, 156);
            this.gbSpecificTimes.Name = "gbSpecificTimes";
            this.gbSpecificTimes.Size = new System.Drawing.Size(360, 227);
            this.gbSpecificTimes.TabIndex = 111;
            this.gbSpecificTimes.Text = "Specific Times";
            this.gbSpecificTimes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            //
            // dtTime
            //
            this.dtTime.Location = new System.Drawing.Point(21, 86);
            this.dtTime.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtTime.MinValue = new System.DateTime(((long)(0)));
            this.dtTime.Name = "dtTime";
            this.dtTime.Size = new System.Drawing.Size(87, 20);
            this.dtTime.TabIndex = 99;
            this.dtTime.TabStop = false;
            this.dtTime.Text = "radTimePicker1";
            this.dtTime.Value = new System.Nullable<System.DateTime>(new System.DateTime(2016, 5, 11, 17, 27, 41, 733));
            //
            // btnNow
            //
            this.btnNow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnNow.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Time_Clock_icon16;
            this.btnNow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNow.Location = new System.Drawing.Point(114, 86);
            this.btnNow.Name = "btnNow";
            this.btnNow.Size = new System.Drawing.Size(27, 27);
            this.btnNow.TabIndex = 98;
            this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
            //
            // cbDay
            //
            RadListDataItem1.Text = "Sunday";
            RadListDataItem2.Text = "Monday";
            RadListDataItem3.Text = "Tuesday";
            RadListDataItem4.Text = "Wednesday";
            RadListDataItem5.Text = "Thursday";
            RadListDataItem6.Text = "Friday";
            RadListDataItem7.Text = "Saturday";
            this.cbDay.Items.Add(RadListDataItem1);
            this.cbDay.Items.Add(RadListDataItem2);
            this.cbDay.Items.Add(RadListDataItem3);
            this.cbDay.Items.Add(RadListDataItem4);
            this.cbDay.Items.Add(RadListDataItem5);
            this.cbDay.Items.Add(RadListDataItem6);
            this.cbDay.Items.Add(RadListDataItem7);
            this.cbDay.Location = new System.Drawing.Point(21, 47);
            this.cbDay.Name = "cbDay";
            this.cbDay.Size = new System.Drawing.Size(100, 20);
            this.cbDay.TabIndex = 97;
            this.cbDay.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbDay_SelectedIndexChanged);
            //
            // lbTimes
            //
            this.lbTimes.Location = new System.Drawing.Point(229, 47);
            this.lbTimes.Name = "lbTimes";
            this.lbTimes.Size = new System.Drawing.Size(120, 95);
            this.lbTimes.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.lbTimes.TabIndex = 0;
            this.lbTimes.DoubleClick += new System.EventHandler(this.btnDeleteTime_Click);
            //
            // radLabel6
            //
            this.radLabel6.Location = new System.Drawing.Point(229, 23);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(38, 18);
            this.radLabel6.TabIndex = 3;
            this.radLabel6.Text = "Times:";
            //
            // radLabel5
            //
            this.radLabel5.Location = new System.Drawing.Point(21, 22);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(25, 18);
            this.radLabel5.TabIndex = 2;
            this.radLabel5.Text = "Day";
            //
            // btnDeleteTime
            //
            this.btnDeleteTime.Location = new System.Drawing.Point(152, 82);
            this.btnDeleteTime.Name = "btnDeleteTime";
            this.btnDeleteTime.Size = new System.Drawing.Size(62, 24);
            this.btnDeleteTime.TabIndex = 1;
            this.btnDeleteTime.Text = "Delete";
            this.btnDeleteTime.Click += new System.EventHandler(this.btnDeleteTime_Click);
            //
            // btnAddTime
            //
            this.btnAddTime.Location = new System.Drawing.Point(152, 51);
            this.btnAddTime.Name = "btnAddTime";
            this.btnAddTime.Size = new System.Drawing.Size(62, 24);
            this.btnAddTime.TabIndex = 0;
            this.btnAddTime.Text = "Add";
            this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
            // 
            // gbRecalc
            // 
            this.gbRecalc.Controls.Add(this.rbStartTime);
            this.gbRecalc.Controls.Add(this.rbCompletedTime);
            this.gbRecalc.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbRecalc.Location = new System.Drawing.Point(3, 177);
            this.gbRecalc.Name = "gbRecalc";
            this.gbRecalc.Size = new System.Drawing.Size(360, 227);
            this.gbRecalc.TabIndex = 1;
            this.gbRecalc.Text = "Recalculate next time based on";
            this.gbRecalc.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rbStartTime
            // 
            this.rbStartTime.Location = new System.Drawing.Point(134, 23);
            this.rbStartTime.Name = "rbStartTime";
            this.rbStartTime.Size = new System.Drawing.Size(69, 18);
            this.rbStartTime.TabIndex = 1;
            this.rbStartTime.Text = "Start time";
            this.rbStartTime.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbCompletedTime
            // 
            this.rbCompletedTime.Location = new System.Drawing.Point(10, 23);
            this.rbCompletedTime.Name = "rbCompletedTime";
            this.rbCompletedTime.Size = new System.Drawing.Size(101, 18);
            this.rbCompletedTime.TabIndex = 0;
            this.rbCompletedTime.Text = "Completed time";
            this.rbCompletedTime.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // gbRecursX
            // 
            this.gbRecursX.Controls.Add(this.gbHowOftenX);
            this.gbRecursX.Controls.Add(this.gbTimesX);
            this.gbRecursX.Controls.Add(this.rbRunOnceDelete);
            this.gbRecursX.Controls.Add(this.rbRunAllDay);
            this.gbRecursX.Controls.Add(this.rbRunBetween);
            this.gbRecursX.Controls.Add(this.rbTimes);
            this.gbRecursX.Controls.Add(this.rbRunOnce);
            this.gbRecursX.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbRecursX.Location = new System.Drawing.Point(3, 0);
            this.gbRecursX.Name = "gbRecursX";
            this.gbRecursX.Size = new System.Drawing.Size(360, 164);
            this.gbRecursX.TabIndex = 0;
            this.gbRecursX.Text = "Recurs";
            this.gbRecursX.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // gbHowOftenX
            // 
            this.gbHowOftenX.Controls.Add(this.radLabel4);
            this.gbHowOftenX.Controls.Add(this.radLabel1);
            this.gbHowOftenX.Controls.Add(this.udMinutes);
            this.gbHowOftenX.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbHowOftenX.Location = new System.Drawing.Point(160, 111);
            this.gbHowOftenX.Name = "gbHowOftenX";
            this.gbHowOftenX.Size = new System.Drawing.Size(194, 45);
            this.gbHowOftenX.TabIndex = 97;
            this.gbHowOftenX.Text = "How often";
            this.gbHowOftenX.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(133, 19);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(53, 18);
            this.radLabel4.TabIndex = 2;
            this.radLabel4.Text = "Minute(s)";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(35, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Every:";
            // 
            // gbTimesX
            // 
            this.gbTimesX.Controls.Add(this.dtPickEnd);
            this.gbTimesX.Controls.Add(this.dtPickStart);
            this.gbTimesX.Controls.Add(this.btnTimeNow2);
            this.gbTimesX.Controls.Add(this.btnTimeNow1);
            this.gbTimesX.Controls.Add(this.radLabel3);
            this.gbTimesX.Controls.Add(this.radLabel2);
            this.gbTimesX.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbTimesX.Location = new System.Drawing.Point(160, 25);
            this.gbTimesX.Name = "gbTimesX";
            this.gbTimesX.Size = new System.Drawing.Size(194, 80);
            this.gbTimesX.TabIndex = 1;
            this.gbTimesX.Text = "Times";
            this.gbTimesX.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // dtPickEnd
            // 
            this.dtPickEnd.Location = new System.Drawing.Point(56, 46);
            this.dtPickEnd.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtPickEnd.MinValue = new System.DateTime(((long)(0)));
            this.dtPickEnd.Name = "dtPickEnd";
            this.dtPickEnd.Size = new System.Drawing.Size(90, 20);
            this.dtPickEnd.TabIndex = 4;
            this.dtPickEnd.TabStop = false;
            this.dtPickEnd.Text = "radTimePicker1";
            this.dtPickEnd.Value = new System.Nullable<System.DateTime>(new System.DateTime(2016, 5, 11, 17, 17, 4, 990));
            // 
            // dtPickStart
            // 
            this.dtPickStart.Location = new System.Drawing.Point(56, 16);
            this.dtPickStart.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtPickStart.MinValue = new System.DateTime(((long)(0)));
            this.dtPickStart.Name = "dtPickStart";
            this.dtPickStart.Size = new System.Drawing.Size(90, 20);
            this.dtPickStart.TabIndex = 1;
            this.dtPickStart.TabStop = false;
            this.dtPickStart.Text = "radTimePicker1";
            this.dtPickStart.Value = new System.Nullable<System.DateTime>(new System.DateTime(2016, 5, 11, 17, 13, 29, 932));
            // 
            // btnTimeNow2
            // 
            this.btnTimeNow2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnTimeNow2.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Time_Clock_icon16;
            this.btnTimeNow2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTimeNow2.Location = new System.Drawing.Point(154, 43);
            this.btnTimeNow2.Name = "btnTimeNow2";
            this.btnTimeNow2.Size = new System.Drawing.Size(27, 27);
            this.btnTimeNow2.TabIndex = 5;
            this.btnTimeNow2.Click += new System.EventHandler(this.btnTimeNow2_Click);
            // 
            // btnTimeNow1
            // 
            this.btnTimeNow1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnTimeNow1.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Time_Clock_icon16;
            this.btnTimeNow1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTimeNow1.Location = new System.Drawing.Point(154, 15);
            this.btnTimeNow1.Name = "btnTimeNow1";
            this.btnTimeNow1.Size = new System.Drawing.Size(27, 27);
            this.btnTimeNow1.TabIndex = 2;
            this.btnTimeNow1.Click += new System.EventHandler(this.btnTimeNow1_Click);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(4, 46);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(40, 18);
            this.radLabel3.TabIndex = 3;
            this.radLabel3.Text = "End at:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(4, 18);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(45, 18);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "Start at:";
            // 
            // rbRunOnceDelete
            // 
            this.rbRunOnceDelete.Location = new System.Drawing.Point(10, 125);
            this.rbRunOnceDelete.Name = "rbRunOnceDelete";
            this.rbRunOnceDelete.Size = new System.Drawing.Size(134, 18);
            this.rbRunOnceDelete.TabIndex = 5;
            this.rbRunOnceDelete.Text = "Run once (then delete)";
            this.rbRunOnceDelete.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRunOnceDelete_ToggleStateChanged);
            // 
            // rbRunAllDay
            // 
            this.rbRunAllDay.Location = new System.Drawing.Point(10, 100);
            this.rbRunAllDay.Name = "rbRunAllDay";
            this.rbRunAllDay.Size = new System.Drawing.Size(75, 18);
            this.rbRunAllDay.TabIndex = 4;
            this.rbRunAllDay.Text = "Run all day";
            this.rbRunAllDay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRunOnceDelete_ToggleStateChanged);
            // 
            // rbRunBetween
            // 
            this.rbRunBetween.Location = new System.Drawing.Point(10, 75);
            this.rbRunBetween.Name = "rbRunBetween";
            this.rbRunBetween.Size = new System.Drawing.Size(116, 18);
            this.rbRunBetween.TabIndex = 3;
            this.rbRunBetween.Text = "Run between times";
            this.rbRunBetween.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRunOnceDelete_ToggleStateChanged);
            // 
            // rbTimes
            // 
            this.rbTimes.Location = new System.Drawing.Point(10, 50);
            this.rbTimes.Name = "rbTimes";
            this.rbTimes.Size = new System.Drawing.Size(88, 18);
            this.rbTimes.TabIndex = 2;
            this.rbTimes.Text = "Specific times";
            this.rbTimes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRunOnceDelete_ToggleStateChanged);
            // 
            // rbRunOnce
            // 
            this.rbRunOnce.Location = new System.Drawing.Point(10, 25);
            this.rbRunOnce.Name = "rbRunOnce";
            this.rbRunOnce.Size = new System.Drawing.Size(87, 18);
            this.rbRunOnce.TabIndex = 0;
            this.rbRunOnce.Text = "Run one time";
            this.rbRunOnce.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRunOnceDelete_ToggleStateChanged);
            // 
            // btnOk1
            // 
            this.btnOk1.Location = new System.Drawing.Point(197, 453);
            this.btnOk1.Name = "btnOk1";
            this.btnOk1.Size = new System.Drawing.Size(90, 25);
            this.btnOk1.TabIndex = 0;
            this.btnOk1.Text = "OK";
            this.btnOk1.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel1
            // 
            this.btnCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel1.Location = new System.Drawing.Point(292, 453);
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(90, 25);
            this.btnCancel1.TabIndex = 1;
            this.btnCancel1.Text = "Cancel";
            this.btnCancel1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmRecurOptions
            //
            this.CancelButton = this.btnCancel1;
            this.ClientSize = new System.Drawing.Size(385, 483);
            this.Controls.Add(this.btnCancel1);
            this.Controls.Add(this.btnOk1);
            this.Controls.Add(this.radPageView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecurOptions";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recurring Options";
            this.Activated += new System.EventHandler(this.FrmRecurOptions_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmRecurOptions_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.udMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSpecificTimes)).EndInit();
            this.gbSpecificTimes.ResumeLayout(false);
            this.gbSpecificTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRecalc)).EndInit();
            this.gbRecalc.ResumeLayout(false);
            this.gbRecalc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCompletedTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRecursX)).EndInit();
            this.gbRecursX.ResumeLayout(false);
            this.gbRecursX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbHowOftenX)).EndInit();
            this.gbHowOftenX.ResumeLayout(false);
            this.gbHowOftenX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTimesX)).EndInit();
            this.gbTimesX.ResumeLayout(false);
            this.gbTimesX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPickEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPickStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnceDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunAllDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunBetween)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRunOnce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns false and shows message 1006 with the relevant group's caption when no
        /// recurrence option is chosen, or when a recurring option has no recalculation basis.
        /// </summary>
        bool ValidateFields()
        {
            if (!rbRunAllDay.IsChecked && !rbRunBetween.IsChecked && !rbRunOnce.IsChecked && !rbTimes.IsChecked && !rbRunOnceDelete.IsChecked)
            {
                RadMessageBox.Show(Msg.GetMsg(1006, gbRecursX.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                return false;
            }

            if ((rbRunAllDay.IsChecked || rbRunBetween.IsChecked) && !(rbCompletedTime.IsChecked || rbStartTime.IsChecked))
            {
                RadMessageBox.Show(Msg.GetMsg(1006, gbRecalc.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the SpecificTimes key from SpecificTimeKey; only the hour and minute of
        /// SpecificTime count, so two times within the same minute share a key.
        /// </summary>
        string GetKey(SpecificTimeData std)
        {
            string sKey = string.Format(FrmRecurOptions.SpecificTimeKey, std.AppName, std.SchedName, std.DayOfWeek, std.SpecificTime.ToString(TimeFormat));
            return sKey;
        }

        /// <summary>
        /// Copies the control values into sd; it runs only after ValidateFields succeeds, from
        /// btnOk_Click.
        /// </summary>
        void SetFields()
        {
            //No controls - just set the fields.
            //Set the start date.
            sd.StartTime = Convert.ToDateTime(dtPickStart.Value);
            //Set the end date.
            sd.EndTime = Convert.ToDateTime(dtPickEnd.Value);
            //Set the recurring minutes.
            sd.FreqMinutes = (int)udMinutes.Value;
            //Check which option was selected for recurring
            if (rbCompletedTime.IsChecked)
                sd.FromTime = ScheduleRecurringTime.StartTime;
            else
                sd.FromTime = ScheduleRecurringTime.CompletedTime;

            // The options are tested in this order and the first checked one wins.
            if (rbRunOnce.IsChecked)
                //Just run the schedule once and stop (leaving the status as it was).
                sd.RunBetween = ScheduleRecurringOptions.RunOnce;
            else if (rbRunBetween.IsChecked)
                //The schedule needs to be recurring between times.
                sd.RunBetween = ScheduleRecurringOptions.RunBetweenTimes;
            else if (rbRunAllDay.IsChecked)
                //The schedule needs to be recurring all day.
                sd.RunBetween = ScheduleRecurringOptions.RunEveryDay;
            else if (rbTimes.IsChecked)
            {
                //The schedule needs to be recurring at specific times.
                sd.RunBetween = ScheduleRecurringOptions.SpecificTimes;

                // Start and end come from the first and last entries of the currently shown day's
                // list in list order, which is insertion order since sorting is off; parsing
                // "hh:mm tt" text gives that time on today's date.
                if (lbTimes.Items.Count > 0)
                {
                    sd.StartTime = DateTime.Parse(lbTimes.Items[0].ToString());

                    if (lbTimes.Items.Count > 1)
                        sd.EndTime = DateTime.Parse(lbTimes.Items[lbTimes.Items.Count - 1].ToString());
                }
            }
            else if (rbRunOnceDelete.IsChecked)
                //Run the schedule once and then delete it.
                sd.RunBetween = ScheduleRecurringOptions.RunOnceThenDelete;
        }

        /// <summary>
        /// Invalid input leaves the dialog open, so the user can correct it.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateFields())
            {
                //Set the fields.
                SetFields();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Both time-now buttons use the server's clock rather than the local one.
        /// </summary>
        void btnTimeNow1_Click(object sender, EventArgs e)
        {
            dtPickStart.Value = FrmMain.ServerSet.GetServerDateTime();
        }

        void btnTimeNow2_Click(object sender, EventArgs e)
        {
            dtPickEnd.Value = FrmMain.ServerSet.GetServerDateTime();
        }

        /// <summary>
        /// Forwards to the parent form only after loading, so the parent is not called while the
        /// constructor is still setting controls.
        /// </summary>
        void SetEnabled()
        {
            if (!bFormLoaded) return;

            frmSchedule.SetEnabled();
        }

        /// <summary>
        /// Start time is forced when neither recalc radio is checked; the group is enabled only for
        /// run all day and run between times.
        /// </summary>
        void CheckStartFrom()
        {
            //Validate that a completed time or a start time checkbox are checked.
            if (!rbCompletedTime.IsChecked && !rbStartTime.IsChecked)
                rbStartTime.IsChecked = true;

            if (rbRunAllDay.IsChecked || rbRunBetween.IsChecked)
            {
                gbRecalc.Enabled = true;
            }
            else
            {
                gbRecalc.Enabled = false;
            }
        }

        /// <summary>
        /// Resets every panel to a base layout, then shows what the checked option needs; a radio
        /// switching off also fires this, so it runs twice per change, and the second call sees the
        /// final state.
        /// </summary>
        void CheckChanged()
        {
            //Ignore check state changed calls before we finish loading the form.
            if (!bFormLoaded) return;

            gbSpecificTimes.Visible = false;
            gbRecalc.Visible = true;
            SetVisibilityFreqMinutes(false);

            if (rbRunBetween.IsChecked || rbRunAllDay.IsChecked)
            {
                gbTimesX.Visible = true;
                SetVisibilityFreqMinutes(true);
            }
            else
            {
                gbTimesX.Visible = false;
            }

            if (rbRunAllDay.IsChecked)
            {
                // Run all day spans today's date from 00:00:00 to 23:59:59, overwriting any times
                // the user had picked.
                this.dtPickStart.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
                this.dtPickEnd.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59);
            }
            else if (rbTimes.IsChecked)
            {
                //Make the specific some time controls visible and place them on top of the recalc group box.
                gbSpecificTimes.Enabled = true;
                gbSpecificTimes.Visible = true;
                gbRecalc.Visible = false;
                // As in the constructor, the specific-times panel is moved over the recalc panel,
                // which is hidden.
                gbSpecificTimes.Location = gbRecalc.Location;
                gbSpecificTimes.Visible = true;
            }

            //Make sure a recalculation option is selected and enabled only where it applies.
            CheckStartFrom();

            SetEnabled();
        }


        void FormChange(object sender, EventArgs e)
        {
            SetEnabled();
        }

        /// <summary>
        /// Adds the picked time to the selected day both in lbTimes and in sd.SpecificTimes,
        /// creating the SortedList if sd has none.
        /// </summary>
        void btnAddTime_Click(object sender, EventArgs e)
        {
            // A time needs a chosen day.
            if (this.cbDay.SelectedIndex < 0)
                return;

            //check for duplicates in list
            for (int i = 0; i < this.lbTimes.Items.Count; i++)
            {
                // Duplicates are compared by their display text, so times in the same minute count
                // as the same.
                if (this.lbTimes.Items[i].ToString() == Convert.ToDateTime(dtTime.Value).ToString(TimeFormatDisplay))
                {
                    RadMessageBox.Show(Msg.GetMsg(182, this.lbTimes.Items[i].ToString()), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                    return;
                }
            }

            //add it to a key/value store and save it locally
            this.lbTimes.Items.Add(Convert.ToDateTime(dtTime.Value).ToString("hh:mm tt"));

            SpecificTimeData std = new SpecificTimeData();
            std.AppName = sd.AppName;
            std.SchedName = sd.SchedName;
            std.DayOfWeek = this.cbDay.SelectedIndex;
            std.SpecificTime = Convert.ToDateTime(dtTime.Value);
            if (this.sd.SpecificTimes == null)
                this.sd.SpecificTimes = new SortedList();
            // The key check stops a second entry with the same minute, day and schedule from being
            // added twice.
            if (!this.sd.SpecificTimes.Contains(GetKey(std)))
                this.sd.SpecificTimes.Add(GetKey(std), std);

            SetEnabled();
        }

        /// <summary>
        /// Collects matching keys first and removes them afterwards, because removing entries from
        /// the SortedList while enumerating it would break the enumeration.
        /// </summary>
        void RemoveDays(int day)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();

            //Loop thru the specific times and collect the ones that match the day.
            foreach (DictionaryEntry de in this.sd.SpecificTimes)
            {
                SpecificTimeData std = (SpecificTimeData)de.Value;
                
                if (std.DayOfWeek == day)
                    if (this.sd.SpecificTimes.Contains(GetKey(std)))
                        al.Add(GetKey(std));
            }

            //Loop thru the list and remove the day of the week.
            for (int i = 0; i < al.Count; i++)
                this.sd.SpecificTimes.Remove(al[i].ToString());
        }

        /// <summary>
        /// Also handles a double-click on lbTimes. The key is rebuilt from the shown text: "02:30
        /// PM" parses to 14:30 on today's date, and since the key keeps only HH:mm it matches the
        /// stored entry for the selected day.
        /// </summary>
        void btnDeleteTime_Click(object sender, EventArgs e)
        {
            if (this.lbTimes.SelectedItems.Count == 0 || this.lbTimes.SelectedIndex < 0)
                return;
            //remove from specifics
            SpecificTimeData std = new SpecificTimeData();
            std.AppName = sd.AppName;
            std.SchedName = sd.SchedName;
            std.DayOfWeek = this.cbDay.SelectedIndex;
            std.SpecificTime = DateTime.Parse(this.lbTimes.SelectedItem.ToString());

            this.lbTimes.Items.RemoveAt(this.lbTimes.SelectedIndex);
            if (this.sd.SpecificTimes.Contains(GetKey(std)))
                this.sd.SpecificTimes.Remove(GetKey(std));
            // Selects the first remaining time so that repeated deletes keep working.
            if (lbTimes.Items.Count > 0)
                this.lbTimes.SelectedIndex = 0;

            SetEnabled();
        }

        void btnNow_Click(object sender, EventArgs e)
        {
            this.dtTime.Value = FrmMain.ServerSet.GetServerDateTime();
        }

        /// <summary>
        /// Runs on every close, OK or Cancel. When sd is set to specific times, the parent's
        /// weekday boxes are cleared and then checked only for weekdays that still have a stored
        /// time; sd.RunBetween changes only through SetFields on OK.
        /// </summary>
        private void FrmRecurOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //If we are at a specific time, then we have to check which days are selected so that when
            //we save the times the specific times are working
            if (sd.RunBetween == ScheduleRecurringOptions.SpecificTimes)
            {
                frmSchedule.chkSunday.Checked = false;
                frmSchedule.chkMonday.Checked = false;
                frmSchedule.chkTuesday.Checked = false;
                frmSchedule.chkWednesday.Checked = false;
                frmSchedule.chkThursday.Checked = false;
                frmSchedule.chkFriday.Checked = false;
                frmSchedule.chkSaturday.Checked = false;
                if (sd.SpecificTimes != null)
                {
                    //Check each specific item to see what the day of the week is in the record
                    foreach (DictionaryEntry de in sd.SpecificTimes)
                    {
                        // Weekday numbers 0 to 6 follow the cbDay order starting at Sunday; other
                        // values leave every box unchecked.
                        switch (((SpecificTimeData)de.Value).DayOfWeek)
                        {
                            case 0:
                                frmSchedule.chkSunday.Checked = true;
                                break;
                            case 1:
                                frmSchedule.chkMonday.Checked = true;
                                break;
                            case 2:
                                frmSchedule.chkTuesday.Checked = true;
                                break;
                            case 3:
                                frmSchedule.chkWednesday.Checked = true;
                                break;
                            case 4:
                                frmSchedule.chkThursday.Checked = true;
                                break;
                            case 5:
                                frmSchedule.chkFriday.Checked = true;
                                break;
                            case 6:
                                frmSchedule.chkSaturday.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every activation, so if the parent is no longer weekly the specific-times option
        /// is cleared each time the dialog gains focus.
        /// </summary>
        private void FrmRecurOptions_Activated(object sender, EventArgs e)
        {
            //if the frmSchedule is not set, we have to reset the control visibility.
            if (!frmSchedule.rbWeekly.IsChecked)
            {
                gbSpecificTimes.Visible = false;
                rbTimes.IsChecked = false;
            }
        }

        /// <summary>
        /// Shared handler for all five recurrence radios, despite its name.
        /// </summary>
        private void rbRunOnceDelete_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            CheckChanged();

        }

        /// <summary>
        /// Switching the day shows that day's stored times in lbTimes.
        /// </summary>
        private void cbDay_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetupTimesForDay(cbDay.SelectedIndex);

            SetEnabled();
        }
    }
}
