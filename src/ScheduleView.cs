/*
 * Fills a resource-scheduler calendar with one row per scheduled operation, step and job, plus
 * indented rows for a job's steps and a step's operations, and a bar for each coming run.
 * ProcessScheduledObjects drives each build. For every object it calls CalcDuration, which sets
 * the shared static duration, then sets compareDate to the schedule's next run and calls
 * AddAppointment, ProcessScheduleDates and ProcessRunOnDates, each of which reads compareDate and
 * duration. Data comes from remote facades created once and cached in static fields. Each bar's
 * Tag holds an AppItem that the status bar and the property menus read back.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.DateSupport;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using ComponentGo.Calendars;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Resource view of the scheduled operations, steps and jobs.
	/// </summary>
	public class ScheduleView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Visualize the schedule
        /// </summary>
        private static ScheduleView scheduleView = null;

        /// <summary>
        /// Default Top Size.
        /// </summary>
        internal static int DefaultTopSize = 600;

        /// <summary>
        /// Schedule Data Facade
        /// </summary>
        private static ISchedules schedules = null;

        /// <summary>
        /// Job Data Facade
        /// </summary>
        private static IJobs jobs = null;

        /// <summary>
        /// Step Data Facade
        /// </summary>
        private static ISteps steps = null;

        /// <summary>
        /// Operation Data Facade
        /// </summary>
        private static IOperations operations = null;

        /// <summary>
        /// Duration value for end time calculation.
        /// </summary>
        private static int duration;

        /// <summary>
        /// Appointment shown for lines.
        /// </summary>
        private ComponentGo.Calendars.Appointment appt;

        /// <summary>
        /// Default duration.
        /// </summary>
        private static int DurationDefault = 10;

        /// <summary>
        /// If duration time is one, ie less than
        /// two minutes, we need fractional time.
        /// </summary>
        private static System.TimeSpan lessThanTs;

        /// <summary>
        /// Duration unknown.
        /// </summary>
        private static int DurationUnknown = -1;

        /// <summary>
        /// For "Appointment" ToolTip processing.
        /// </summary>
        private static DateTime MaxScheduleDate = DateTime.Now;

        /// <summary>
        /// For "Appointment" End Time processing
        /// </summary>
        private static DateTime lowDate = new DateTime(1800, 1, 1, 0, 0, 0);

        /// <summary>
        /// For Date processing.
        /// </summary>
        private DateTime compareDate;

        /// <summary>
        /// For warning user of high number of days reaching the memory limits.
        /// </summary>
        private static bool warn = true;

        /// <summary>
        /// Count Appointments for memory warnings.
        /// </summary>
        private static decimal items = 0;

        /// <summary>
        /// Colors selection panel.
        /// </summary>
        internal static FrmColors frmColors = new FrmColors();

        /// <summary>
        /// Scheduled Operation Tool Tip.
        /// </summary>
        private static string ApptToolTipUnknown = "{0}: ({1}), Schedule ({2}): Total run time is unknown.  The object must be run at least one time by the Executive Server.";

        /// <summary>
        /// Scheduled Operation Tool Tip.
        /// </summary>
        private static string ApptToolTipMinutes = "{0}: ({1}), Schedule ({2}): Total run time {3} minutes.";

        /// <summary>
        /// Scheduled Operation Tool Tip.
        /// </summary>
        private static string ApptToolTipHoursMinutes = "{0}: ({1}), Schedule ({2}): Total Run time {3} hours : {4} minutes.";

        /// <summary>
        /// Scheduled Operation Tool Tip.
        /// </summary>
        private static string ApptToolTipSeconds = "{0}: ({1}), Schedule ({2}): Total Run time {3} seconds.";

        /// <summary>
        /// Scheduled Operation Tool Tip.
        /// </summary>
        private static string ApptToolTipMilliSeconds = "{0}: ({1}), Schedule ({2}): Total Run time {3} milliseconds.";

        /// <summary>
        /// Indent prefix for first level resources.
        /// </summary>
        private static string ONE_INDENT = "--->";

        /// <summary>
        /// Indent prefix for second level resources.
        /// </summary>
        private static string TWO_INDENT = "------>";

        /// <summary>
        /// Image index for operations.
        /// </summary>
        private static int IMAGE_OPERATION = 2;

        /// <summary>
        /// Image index for steps.
        /// </summary>
        private static int IMAGE_STEP = 1;

        /// <summary>
        /// Image index for jobs.
        /// </summary>
        private static int IMAGE_JOB = 0;

        /// <summary>
        /// Property message.
        /// </summary>
        private const string msgMnuObject = "{0} {1} Properties";

        /// <summary>
        /// Toolbar holding, in order, the interval drop-down, the three object-type check boxes,
        /// the recurring-times box, the day and item limits, and the color, refresh and help
        /// buttons.
        /// </summary>
        private ToolStrip tb;
		private System.Windows.Forms.ToolStripButton separator1;
        private ToolStripButton tbRefresh;
		private System.Windows.Forms.ToolStripButton separator2;
		private System.Windows.Forms.ToolStripButton tbColor;
		private System.Windows.Forms.ToolStripButton separator3;
		/// <summary>
		/// Context menu of nine resolution items. Init picks the calendar's resolution from
		/// whichever of these items are checked when a build starts.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip mnuHoursResolution;
		private System.Windows.Forms.ToolStripMenuItem mnuWeek;
		private System.Windows.Forms.ToolStripMenuItem mnuDay;
		private System.Windows.Forms.ToolStripMenuItem mnuTwelve;
		private System.Windows.Forms.ToolStripMenuItem mnuHour;
		private System.Windows.Forms.ToolStripMenuItem mnuHalf;
		private System.Windows.Forms.ToolStripMenuItem mnuQuarter;
		/// <summary>
		/// Document that printPreviewDialog shows; printDocument_PrintPage lays out its single
		/// page.
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument;
        private ImageList il;
		/// <summary>
		/// Standard and Expanded work as a pair of choices, and Expanded starts checked.
		/// printDocument_PrintPage turns the choice into the calendar's printing mode.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip mnuPrintOptions;
		private System.Windows.Forms.ToolStripMenuItem mnuStandardPrintMode;
		private System.Windows.Forms.ToolStripMenuItem mnuExpandedPrintMode;
		private System.Windows.Forms.ToolTip tt;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		/// <summary>
		/// Status bar with the single owner-drawn panel sbMsg, which shows the message of the
		/// selected bar and is painted by sbSched_DrawItem.
		/// </summary>
		private System.Windows.Forms.StatusBar sbSched;
		private System.Windows.Forms.StatusBarPanel sbMsg;
		private System.Windows.Forms.ToolStripMenuItem mnu10Minutes;
		private System.Windows.Forms.ToolStripMenuItem mnu5Minutes;
		private System.Windows.Forms.ToolStripMenuItem mnu1Minute;
		/// <summary>
		/// Right-click menu of the calendar. Both items act on the first selected bar and return at
		/// once when no bar is selected.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip mnuProperties;
		private System.Windows.Forms.ToolStripMenuItem mnuObjectProperties;
		private System.Windows.Forms.ToolStripMenuItem mnuScheduleProperties;
		/// <summary>
		/// The calendar control. Its Resources list holds the rows and its Appointments list holds
		/// the bars; the index returned by Resources.Add is what a bar's ResourceIndex must point
		/// at.
		/// </summary>
		internal ComponentGo.Calendars.ResourceScheduler rs;
		private System.Windows.Forms.ToolStripButton tbHelp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton separator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Drop-down whose text names the current time interval, for example "Half Hour".
        /// GetTimeIndex returns this text and SetTimeInterval puts it back.
        /// </summary>
        internal ToolStripDropDownButton cbInterval;
        private System.Windows.Forms.ToolStripMenuItem mnuOneHour;
        private System.Windows.Forms.ToolStripMenuItem mnuHalfHour;
        private System.Windows.Forms.ToolStripMenuItem mnuQuarterHour;
        private System.Windows.Forms.ToolStripMenuItem mnuTenMinutes;
        private System.Windows.Forms.ToolStripMenuItem mnuFiveMinutes;
        private System.Windows.Forms.ToolStripMenuItem mnuOneMinute;
        /// <summary>
        /// Each of these three boxes gates one section of ProcessScheduledObjects, and clicking any
        /// of them rebuilds the view through ReList.
        /// </summary>
        internal ToolStripCheckedBox chkOperations;
        internal ToolStripCheckedBox chkSteps;
        internal ToolStripCheckedBox chkJobs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// When checked, ProcessScheduleDates also draws a bar for each repeat within the day, but
        /// only for schedules that run every day or between times.
        /// </summary>
        internal ToolStripCheckedBox chkShowRecurringTimes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Days shown from today, limited to 2 through 14 and 7 by default. The constructor and
        /// each build turn it into rs.MaxDate and MaxScheduleDate.
        /// </summary>
        internal ToolStripNumericUpDown udDays;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        /// <summary>
        /// Cap on the number of bars per build, limited to 100 through 10000 and 10000 by default.
        /// AddAppointment compares its running count with this value.
        /// </summary>
        internal ToolStripNumericUpDown udMaxItems;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

		/// <summary>
		/// Builds the controls, then sets the visible range from today to today plus udDays, which
		/// is 7 days ahead by default, and records this instance for SchedView.
		/// </summary>
		public ScheduleView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.rs.MinDate = System.DateTime.Today;
            this.rs.MaxDate = DateTime.Today.AddDays(Convert.ToDouble(this.udDays.MyNumericUpDown.Value));
            // MaxScheduleDate is static, so a later instance replaces this value.
            // ProcessScheduledObjects computes it again from udDays before each build.
            MaxScheduleDate = DateTime.Today.AddDays(Convert.ToDouble(this.udDays.MyNumericUpDown.Value));

            // Each new instance replaces the previous one as the instance that SchedView returns.
            scheduleView = this;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The image list, tooltip and the three context menus were created inside components,
			// so disposing the container releases them as well.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleView));
			this.tb = new System.Windows.Forms.ToolStrip();
			this.il = new System.Windows.Forms.ImageList(this.components);
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.cbInterval = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuOneHour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHalfHour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuarterHour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTenMinutes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFiveMinutes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOneMinute = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.chkOperations = new AlneNo.SmartBatch.SbAdmin.ToolStripCheckedBox();
			this.chkSteps = new AlneNo.SmartBatch.SbAdmin.ToolStripCheckedBox();
			this.chkJobs = new AlneNo.SmartBatch.SbAdmin.ToolStripCheckedBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.chkShowRecurringTimes = new AlneNo.SmartBatch.SbAdmin.ToolStripCheckedBox();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.udDays = new AlneNo.SmartBatch.SbAdmin.ToolStripNumericUpDown();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.udMaxItems = new AlneNo.SmartBatch.SbAdmin.ToolStripNumericUpDown();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tbColor = new System.Windows.Forms.ToolStripButton();
			this.tbRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbHelp = new System.Windows.Forms.ToolStripButton();
			this.mnuHoursResolution = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuWeek = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDay = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTwelve = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHalf = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuQuarter = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu10Minutes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu5Minutes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu1Minute = new System.Windows.Forms.ToolStripMenuItem();
			this.separator1 = new System.Windows.Forms.ToolStripButton();
			this.separator2 = new System.Windows.Forms.ToolStripButton();
			this.separator3 = new System.Windows.Forms.ToolStripButton();
			this.separator4 = new System.Windows.Forms.ToolStripButton();
			this.mnuPrintOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuStandardPrintMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExpandedPrintMode = new System.Windows.Forms.ToolStripMenuItem();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.sbSched = new System.Windows.Forms.StatusBar();
			this.sbMsg = new System.Windows.Forms.StatusBarPanel();
			this.mnuProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuObjectProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuScheduleProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.rs = new ComponentGo.Calendars.ResourceScheduler();
			this.tb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udDays.MyNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxItems.MyNumericUpDown)).BeginInit();
			this.mnuHoursResolution.SuspendLayout();
			this.mnuPrintOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sbMsg)).BeginInit();
			this.mnuProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb
			// 
			this.tb.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tb.ImageList = this.il;
			this.tb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbInterval,
            this.toolStripSeparator2,
            this.chkOperations,
            this.chkSteps,
            this.chkJobs,
            this.toolStripSeparator3,
            this.chkShowRecurringTimes,
            this.toolStripSeparator4,
            this.toolStripLabel2,
            this.udDays,
            this.toolStripSeparator5,
            this.toolStripLabel3,
            this.udMaxItems,
            this.toolStripSeparator6,
            this.tbColor,
            this.tbRefresh,
            this.toolStripSeparator1,
            this.tbHelp});
			this.tb.Location = new System.Drawing.Point(0, 0);
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(912, 26);
			this.tb.TabIndex = 0;
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			this.il.TransparentColor = System.Drawing.Color.Transparent;
			this.il.Images.SetKeyName(0, "");
			this.il.Images.SetKeyName(1, "");
			this.il.Images.SetKeyName(2, "");
			this.il.Images.SetKeyName(3, "");
			this.il.Images.SetKeyName(4, "");
			this.il.Images.SetKeyName(5, "");
			this.il.Images.SetKeyName(6, "");
			this.il.Images.SetKeyName(7, "");
			this.il.Images.SetKeyName(8, "");
			this.il.Images.SetKeyName(9, "");
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(79, 23);
			this.toolStripLabel1.Text = "Time Interval:";
			// 
			// cbInterval
			// 
			this.cbInterval.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cbInterval.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOneHour,
            this.mnuHalfHour,
            this.mnuQuarterHour,
            this.mnuTenMinutes,
            this.mnuFiveMinutes,
            this.mnuOneMinute});
			this.cbInterval.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Sched16;
			this.cbInterval.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cbInterval.Name = "cbInterval";
			this.cbInterval.Size = new System.Drawing.Size(66, 23);
			this.cbInterval.Text = "<select>";
			this.cbInterval.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cbInterval_DropDownItemClicked);
			// 
			// mnuOneHour
			// 
			this.mnuOneHour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuOneHour.Name = "mnuOneHour";
			this.mnuOneHour.Size = new System.Drawing.Size(152, 22);
			this.mnuOneHour.Text = "One Hour";
			this.mnuOneHour.Click += new System.EventHandler(this.mnuOneHour_Click);
			// 
			// mnuHalfHour
			// 
			this.mnuHalfHour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuHalfHour.Name = "mnuHalfHour";
			this.mnuHalfHour.Size = new System.Drawing.Size(152, 22);
			this.mnuHalfHour.Text = "Half Hour";
			this.mnuHalfHour.Click += new System.EventHandler(this.mnuHalfHour_Click);
			// 
			// mnuQuarterHour
			// 
			this.mnuQuarterHour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuQuarterHour.Name = "mnuQuarterHour";
			this.mnuQuarterHour.Size = new System.Drawing.Size(152, 22);
			this.mnuQuarterHour.Text = "Quarter Hour";
			this.mnuQuarterHour.Click += new System.EventHandler(this.mnuQuarterHour_Click);
			// 
			// mnuTenMinutes
			// 
			this.mnuTenMinutes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuTenMinutes.Name = "mnuTenMinutes";
			this.mnuTenMinutes.Size = new System.Drawing.Size(152, 22);
			this.mnuTenMinutes.Text = "10 Minutes";
			this.mnuTenMinutes.Click += new System.EventHandler(this.mnuTenMinutes_Click);
			// 
			// mnuFiveMinutes
			// 
			this.mnuFiveMinutes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuFiveMinutes.Name = "mnuFiveMinutes";
			this.mnuFiveMinutes.Size = new System.Drawing.Size(152, 22);
			this.mnuFiveMinutes.Text = "5 Minutes";
			this.mnuFiveMinutes.Click += new System.EventHandler(this.mnuFiveMinutes_Click);
			// 
			// mnuOneMinute
			// 
			this.mnuOneMinute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuOneMinute.Name = "mnuOneMinute";
			this.mnuOneMinute.Size = new System.Drawing.Size(152, 22);
			this.mnuOneMinute.Text = "1 Minute";
			this.mnuOneMinute.Click += new System.EventHandler(this.mnuOneMinute_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
			// 
			// chkOperations
			// 
			this.chkOperations.BackColor = System.Drawing.Color.Transparent;
			// 
			// chkOperations.MyCheckBox
			// 
			this.chkOperations.MyCheckBox.AccessibleName = "chkOperations";
			this.chkOperations.MyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.chkOperations.MyCheckBox.Location = new System.Drawing.Point(160, 1);
			this.chkOperations.MyCheckBox.Name = "chkOperations";
			this.chkOperations.MyCheckBox.Size = new System.Drawing.Size(84, 23);
			this.chkOperations.MyCheckBox.TabIndex = 1;
			this.chkOperations.MyCheckBox.Text = "Operations";
			this.chkOperations.MyCheckBox.UseVisualStyleBackColor = false;
			this.chkOperations.Name = "chkOperations";
			this.chkOperations.Size = new System.Drawing.Size(84, 23);
			this.chkOperations.Text = "Operations";
			this.chkOperations.Click += new System.EventHandler(this.chkOperations_Click);
			// 
			// chkSteps
			// 
			this.chkSteps.BackColor = System.Drawing.Color.Transparent;
			// 
			// chkSteps.MyCheckBox
			// 
			this.chkSteps.MyCheckBox.AccessibleName = "chkSteps";
			this.chkSteps.MyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.chkSteps.MyCheckBox.Location = new System.Drawing.Point(244, 1);
			this.chkSteps.MyCheckBox.Name = "chkSteps";
			this.chkSteps.MyCheckBox.Size = new System.Drawing.Size(54, 23);
			this.chkSteps.MyCheckBox.TabIndex = 2;
			this.chkSteps.MyCheckBox.Text = "Steps";
			this.chkSteps.MyCheckBox.UseVisualStyleBackColor = false;
			this.chkSteps.Name = "chkSteps";
			this.chkSteps.Size = new System.Drawing.Size(54, 23);
			this.chkSteps.Text = "Steps";
			this.chkSteps.Click += new System.EventHandler(this.chkSteps_Click);
			// 
			// chkJobs
			// 
			this.chkJobs.BackColor = System.Drawing.Color.Transparent;
			// 
			// chkJobs.MyCheckBox
			// 
			this.chkJobs.MyCheckBox.AccessibleName = "chkJobs";
			this.chkJobs.MyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.chkJobs.MyCheckBox.Location = new System.Drawing.Point(298, 1);
			this.chkJobs.MyCheckBox.Name = "chkJobs";
			this.chkJobs.MyCheckBox.Size = new System.Drawing.Size(49, 23);
			this.chkJobs.MyCheckBox.TabIndex = 3;
			this.chkJobs.MyCheckBox.Text = "Jobs";
			this.chkJobs.MyCheckBox.UseVisualStyleBackColor = false;
			this.chkJobs.Name = "chkJobs";
			this.chkJobs.Size = new System.Drawing.Size(49, 23);
			this.chkJobs.Text = "Jobs";
			this.chkJobs.Click += new System.EventHandler(this.chkJobs_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
			// 
			// chkShowRecurringTimes
			// 
			this.chkShowRecurringTimes.BackColor = System.Drawing.Color.Transparent;
			// 
			// chkShowRecurringTimes.MyCheckBox
			// 
			this.chkShowRecurringTimes.MyCheckBox.AccessibleName = "chkShowRecurringTimes";
			this.chkShowRecurringTimes.MyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.chkShowRecurringTimes.MyCheckBox.Location = new System.Drawing.Point(353, 1);
			this.chkShowRecurringTimes.MyCheckBox.Name = "chkShowRecurringTimes";
			this.chkShowRecurringTimes.MyCheckBox.Size = new System.Drawing.Size(144, 23);
			this.chkShowRecurringTimes.MyCheckBox.TabIndex = 4;
			this.chkShowRecurringTimes.MyCheckBox.Text = "Show Recurring Times";
			this.chkShowRecurringTimes.MyCheckBox.UseVisualStyleBackColor = false;
			this.chkShowRecurringTimes.Name = "chkShowRecurringTimes";
			this.chkShowRecurringTimes.Size = new System.Drawing.Size(144, 23);
			this.chkShowRecurringTimes.Text = "Show Recurring Times";
			this.chkShowRecurringTimes.Click += new System.EventHandler(this.chkShowRecurringTimes_CheckedChanged);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(35, 23);
			this.toolStripLabel2.Text = "Days:";
			// 
			// udDays
			// 
			// 
			// udDays.MyNumericUpDown
			// 
			this.udDays.MyNumericUpDown.AccessibleName = "udDays";
			this.udDays.MyNumericUpDown.Location = new System.Drawing.Point(538, 1);
			this.udDays.MyNumericUpDown.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
			this.udDays.MyNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.udDays.MyNumericUpDown.Name = "udDays";
			this.udDays.MyNumericUpDown.Size = new System.Drawing.Size(35, 23);
			this.udDays.MyNumericUpDown.TabIndex = 5;
			this.udDays.MyNumericUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.udDays.Name = "udDays";
			this.udDays.Size = new System.Drawing.Size(35, 23);
			this.udDays.Text = "7";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(64, 23);
			this.toolStripLabel3.Text = "Max Items:";
			// 
			// udMaxItems
			// 
			// 
			// udMaxItems.MyNumericUpDown
			// 
			this.udMaxItems.MyNumericUpDown.AccessibleName = "udMaxItems";
			this.udMaxItems.MyNumericUpDown.Location = new System.Drawing.Point(643, 1);
			this.udMaxItems.MyNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.udMaxItems.MyNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.udMaxItems.MyNumericUpDown.Name = "udMaxItems";
			this.udMaxItems.MyNumericUpDown.Size = new System.Drawing.Size(53, 23);
			this.udMaxItems.MyNumericUpDown.TabIndex = 6;
			this.udMaxItems.MyNumericUpDown.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.udMaxItems.Name = "udMaxItems";
			this.udMaxItems.Size = new System.Drawing.Size(53, 23);
			this.udMaxItems.Text = "10000";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 26);
			// 
			// tbColor
			// 
			this.tbColor.ImageIndex = 5;
			this.tbColor.Name = "tbColor";
			this.tbColor.Size = new System.Drawing.Size(23, 23);
			this.tbColor.ToolTipText = "Colors";
			this.tbColor.Click += new System.EventHandler(this.tbColor_Click);
			// 
			// tbRefresh
			// 
			this.tbRefresh.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.view_refresh;
			this.tbRefresh.Name = "tbRefresh";
			this.tbRefresh.Size = new System.Drawing.Size(23, 23);
			this.tbRefresh.ToolTipText = "Refresh";
			this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
			// 
			// tbHelp
			// 
			this.tbHelp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.HelpSmall;
			this.tbHelp.Name = "tbHelp";
			this.tbHelp.Size = new System.Drawing.Size(23, 23);
			this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
			// 
			// mnuHoursResolution
			// 
			this.mnuHoursResolution.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWeek,
            this.mnuDay,
            this.mnuTwelve,
            this.mnuHour,
            this.mnuHalf,
            this.mnuQuarter,
            this.mnu10Minutes,
            this.mnu5Minutes,
            this.mnu1Minute});
			this.mnuHoursResolution.Name = "mnuHoursResolution";
			this.mnuHoursResolution.Size = new System.Drawing.Size(148, 202);
			// 
			// mnuWeek
			// 
			this.mnuWeek.Name = "mnuWeek";
			this.mnuWeek.Size = new System.Drawing.Size(147, 22);
			this.mnuWeek.Text = "One Week";
			// 
			// mnuDay
			// 
			this.mnuDay.Name = "mnuDay";
			this.mnuDay.Size = new System.Drawing.Size(147, 22);
			this.mnuDay.Text = "One Day";
			// 
			// mnuTwelve
			// 
			this.mnuTwelve.Name = "mnuTwelve";
			this.mnuTwelve.Size = new System.Drawing.Size(147, 22);
			this.mnuTwelve.Text = "Tweleve Hour";
			// 
			// mnuHour
			// 
			this.mnuHour.Name = "mnuHour";
			this.mnuHour.Size = new System.Drawing.Size(147, 22);
			this.mnuHour.Text = "One Hour";
			this.mnuHour.Click += new System.EventHandler(this.mnuOneHour_Click);
			// 
			// mnuHalf
			// 
			this.mnuHalf.Checked = true;
			this.mnuHalf.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuHalf.Name = "mnuHalf";
			this.mnuHalf.Size = new System.Drawing.Size(147, 22);
			this.mnuHalf.Text = "Half Hour";
			this.mnuHalf.Click += new System.EventHandler(this.mnuHalfHour_Click);
			// 
			// mnuQuarter
			// 
			this.mnuQuarter.Name = "mnuQuarter";
			this.mnuQuarter.Size = new System.Drawing.Size(147, 22);
			this.mnuQuarter.Text = "Quarter Hour";
			// 
			// mnu10Minutes
			// 
			this.mnu10Minutes.Name = "mnu10Minutes";
			this.mnu10Minutes.Size = new System.Drawing.Size(147, 22);
			this.mnu10Minutes.Text = "10 Minutes";
			this.mnu10Minutes.Click += new System.EventHandler(this.mnuTenMinutes_Click);
			// 
			// mnu5Minutes
			// 
			this.mnu5Minutes.Name = "mnu5Minutes";
			this.mnu5Minutes.Size = new System.Drawing.Size(147, 22);
			this.mnu5Minutes.Text = "5 Minutes";
			this.mnu5Minutes.Click += new System.EventHandler(this.mnuFiveMinutes_Click);
			// 
			// mnu1Minute
			// 
			this.mnu1Minute.Name = "mnu1Minute";
			this.mnu1Minute.Size = new System.Drawing.Size(147, 22);
			this.mnu1Minute.Text = "1 Minute";
			this.mnu1Minute.Click += new System.EventHandler(this.mnuOneMinute_Click);
			// 
			// separator1
			// 
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(23, 23);
			// 
			// separator2
			// 
			this.separator2.Name = "separator2";
			this.separator2.Size = new System.Drawing.Size(23, 23);
			// 
			// separator3
			// 
			this.separator3.Name = "separator3";
			this.separator3.Size = new System.Drawing.Size(23, 23);
			// 
			// separator4
			// 
			this.separator4.Name = "separator4";
			this.separator4.Size = new System.Drawing.Size(23, 23);
			// 
			// mnuPrintOptions
			// 
			this.mnuPrintOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStandardPrintMode,
            this.mnuExpandedPrintMode});
			this.mnuPrintOptions.Name = "mnuPrintOptions";
			this.mnuPrintOptions.Size = new System.Drawing.Size(154, 48);
			// 
			// mnuStandardPrintMode
			// 
			this.mnuStandardPrintMode.Name = "mnuStandardPrintMode";
			this.mnuStandardPrintMode.Size = new System.Drawing.Size(153, 22);
			this.mnuStandardPrintMode.Text = "Standard View";
			this.mnuStandardPrintMode.Click += new System.EventHandler(this.mnuStandardPrintMode_Click);
			// 
			// mnuExpandedPrintMode
			// 
			this.mnuExpandedPrintMode.Checked = true;
			this.mnuExpandedPrintMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuExpandedPrintMode.Name = "mnuExpandedPrintMode";
			this.mnuExpandedPrintMode.Size = new System.Drawing.Size(153, 22);
			this.mnuExpandedPrintMode.Text = "Expanded View";
			this.mnuExpandedPrintMode.Click += new System.EventHandler(this.mnuExpandedPrintMode_Click);
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.Visible = false;
			// 
			// sbSched
			// 
			this.sbSched.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbSched.Location = new System.Drawing.Point(0, 210);
			this.sbSched.Name = "sbSched";
			this.sbSched.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbMsg});
			this.sbSched.ShowPanels = true;
			this.sbSched.Size = new System.Drawing.Size(912, 22);
			this.sbSched.SizingGrip = false;
			this.sbSched.TabIndex = 12;
			this.sbSched.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.sbSched_DrawItem);
			// 
			// sbMsg
			// 
			this.sbMsg.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbMsg.Name = "sbMsg";
			this.sbMsg.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.sbMsg.Width = 912;
			// 
			// mnuProperties
			// 
			this.mnuProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuObjectProperties,
            this.mnuScheduleProperties});
			this.mnuProperties.Name = "mnuProperties";
			this.mnuProperties.Size = new System.Drawing.Size(179, 48);
			// 
			// mnuObjectProperties
			// 
			this.mnuObjectProperties.Name = "mnuObjectProperties";
			this.mnuObjectProperties.Size = new System.Drawing.Size(178, 22);
			this.mnuObjectProperties.Text = "Object P&roperties";
			this.mnuObjectProperties.Click += new System.EventHandler(this.mnuObjectProperties_Click);
			// 
			// mnuScheduleProperties
			// 
			this.mnuScheduleProperties.Name = "mnuScheduleProperties";
			this.mnuScheduleProperties.Size = new System.Drawing.Size(178, 22);
			this.mnuScheduleProperties.Text = "S&chedule Properties";
			this.mnuScheduleProperties.Click += new System.EventHandler(this.mnuScheduleProperties_Click);
			// 
			// rs
			// 
			this.rs.ContextMenuStrip = this.mnuProperties;
			this.rs.DateFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rs.DatesLabelColor = System.Drawing.Color.LightSteelBlue;
			this.rs.DatesLabelColorSecond = System.Drawing.Color.CornflowerBlue;
			this.rs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rs.FreeHourColor = System.Drawing.Color.WhiteSmoke;
			this.rs.ImageList = this.il;
			this.rs.LeftResourceWidth = 200;
			this.rs.LineColor = System.Drawing.Color.MediumBlue;
			this.rs.Location = new System.Drawing.Point(0, 26);
			this.rs.Name = "rs";
			this.rs.ResourcesLabelColor = System.Drawing.Color.WhiteSmoke;
			this.rs.ResourcesLabelColorSecond = System.Drawing.Color.Gainsboro;
			this.rs.Size = new System.Drawing.Size(912, 184);
			this.rs.TabIndex = 26;
			this.rs.WorkHourColor = System.Drawing.Color.WhiteSmoke;
			this.rs.WorkHourColorSecond = System.Drawing.Color.LightSteelBlue;
			this.rs.SelectionChanged += new ComponentGo.Calendars.AppointmentEventHandler(this.rs_SelectionChanged);
			// 
			// ScheduleView
			// 
			this.Controls.Add(this.rs);
			this.Controls.Add(this.sbSched);
			this.Controls.Add(this.tb);
			this.Name = "ScheduleView";
			this.Size = new System.Drawing.Size(912, 232);
			this.tb.ResumeLayout(false);
			this.tb.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udDays.MyNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxItems.MyNumericUpDown)).EndInit();
			this.mnuHoursResolution.ResumeLayout(false);
			this.mnuPrintOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sbMsg)).EndInit();
			this.mnuProperties.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        #region methods

        /// <summary>
        ///  Finish Initialization.
        /// </summary>
        internal void Init()
        {
            // Clears the status text and all rows and bars first, because ProcessScheduledObjects
            // only appends and each bar's ResourceIndex depends on rows being added to an empty
            // list.
            this.sbMsg.Text = String.Empty;
            this.rs.Appointments.Clear();
            this.rs.Resources.Clear();

            // Each checked item below overwrites the resolution set by any earlier one, so the
            // last checked item in this order wins. If none is checked, rs keeps the resolution it
            // already has. The interval handlers further down clear six of these checks without
            // checking another.
            if (this.mnuWeek.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Week;
            }

            if (this.mnuDay.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Day;
            }

            if (this.mnuTwelve.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.HalfDay;
            }

            if (this.mnu1Minute.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Hour;
            }

            if (this.mnuHalf.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Minute30;
            }

            if (this.mnuQuarter.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Minute15;
            }

            if (this.mnu10Minutes.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Minute10;
            }

            if (this.mnu5Minutes.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Minute5;
            }

            if (this.mnu1Minute.Checked)
            {
                this.rs.HoursResolution = HoursResolutions.Minute1;
            }

            // Rebuilds every row and bar with the resolution now in place.
            ProcessScheduledObjects();
        }

        /// <summary>
        /// Get a reference to the SbData Schedule component.
        /// </summary>
        /// <returns>Schedule - The SbData Schedule component.</returns>
        private Schedules GetSchedule()
        {
            // Creates the remote proxy on first use and caches it in the static field, so every
            // instance and every later call reuses the same proxy.
            if (schedules == null)
            {
                schedules = (ISchedules)Activator.GetObject(
                    typeof(ISchedules),
                    Remote.Url("Schedules"));
            }

            return (Schedules)schedules;
        }

        /// <summary>
        /// Get a reference to the SbData Job component.
        /// </summary>
        /// <returns>Jobs - The SbData Job component.</returns>
        private Jobs GetJobs()
        {
            // Same lazy, cached pattern as GetSchedule, for the job facade.
            if (jobs == null)
            {
                jobs = (IJobs)Activator.GetObject(
                    typeof(IJobs),
                    Remote.Url("Jobs"));
            }

            return (Jobs)jobs;
        }

        /// <summary>
        /// Get a reference to the SbData Step component.
        /// </summary>
        /// <returns>Steps - The SbData Step component.</returns>
        private Steps GetSteps()
        {
            // Same lazy, cached pattern as GetSchedule, for the step facade.
            if (steps == null)
            {
                steps = (ISteps)Activator.GetObject(
                    typeof(ISteps),
                    Remote.Url("Steps"));
            }

            return (Steps)steps;
        }

        /// <summary>
        /// Get a reference to the SbData Operation component.
        /// </summary>
        /// <returns>Operations - The SbData Operation component.</returns>
        private Operations GetOperations()
        {
            // Same lazy, cached pattern as GetSchedule, for the operation facade.
            if (operations == null)
            {
                operations = (IOperations)Activator.GetObject(
                    typeof(IOperations),
                    Remote.Url("Operations"));
            }

            return (Operations)operations;
        }

        /// <summary>
        /// Add some more Appointments.
        /// </summary>
        /// <param name="objectType">Object Type</param>
        /// <param name="objectName">Object </param>
        /// <param name="sd">Schedule Data</param>
        /// <param name="startTime">Start Time</param>
        /// <param name="endTime">End Time</param>
        /// <param name="resourceIndex">Resource Index</param>
        /// <param name="color">Color</param>
        /// <param name="linkNext">Link Next Object</param>
        /// <param name="beginTerm">Begin Terminator</param>
        /// <param name="endTerm">End Terminator</param>
        /// <returns></returns>
        private bool AddAppointment(
            string objectType,
            string objectName,
            ScheduleData sd,
            DateTime startTime,
            DateTime endTime,
            int resourceIndex,
            System.Drawing.Color color,
            bool linkNext, 
            AppTerminator beginTerm, 
            AppTerminator endTerm)
        {
            // Adds one bar on the row at resourceIndex and returns true, or returns false without
            // adding once the cap is passed; every caller stops its loop or method on false. The
            // bar's times come from compareDate's date, startTime's time of day and the static
            // duration, so callers set compareDate and call CalcDuration for the object before
            // calling.
            Appointment app = new ComponentGo.Calendars.Appointment();
            // items is counted before the check, so with a cap of 100 the 100th call still adds a
            // bar and the 101st fails. The counter only grows until ProcessScheduledObjects resets
            // it, so after the first failure every later call in the same build fails as well.
            items++;

            if (items > this.udMaxItems.MyNumericUpDown.Value)
            {
                // The message box is owned by the parent form, and Msg.GetMsg receives the cap
                // value to put into the text.
                Telerik.WinControls.RadMessageBox.Show(this.ParentForm,
                       Msg.GetMsg(175, this.udMaxItems.MyNumericUpDown.Value.ToString()),
                       Application.ProductName,
                       MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);

                return false;
            }

            // The bar starts on compareDate's day at startTime's time of day, and the date part of
            // startTime is dropped. For example, compareDate at 00:00 on some day with startTime
            // 08:30 gives that day at 08:30, whatever day startTime itself carries.
            app.DateBegin = this.compareDate.Date.Add(startTime.TimeOfDay);
            // Bar length is the run's duration in minutes with a floor of DurationDefault. Unknown
            // (-1) and anything under 10 give 10 minutes, so a 3-minute run is drawn 10 minutes
            // long and a 45-minute run 45 minutes long.
            System.TimeSpan ts;
            if (duration == DurationUnknown)
            {
                //  Give it a chunk of time.
                ts = new System.TimeSpan(0, DurationDefault, 0);
            }
            else
            {
                //  Otherwise
                ts = new System.TimeSpan(0, duration == 0 || duration < DurationDefault ? DurationDefault : duration, 0);
            }

            // The end repeats the start computation and adds that length, so 08:30 plus 45 minutes
            // ends at 09:15. A start late in the evening can carry the end past midnight into the
            // next day.
            app.DateEnd = this.compareDate.Date.Add(startTime.TimeOfDay).Add(ts);
            app.ResourceIndex = resourceIndex;
            app.BackColor = color;
            app.BeginTerminator = beginTerm;
            app.EndTerminator = endTerm;
            app.LinkWithNext = false;

            // The AppItem tag carries the type, name and schedule name. rs_SelectionChanged,
            // ShowProperties, mnuScheduleProperties_Click and mnuProperties_Popup cast Tag back to
            // AppItem, which holds because this method is the only place in this class that adds
            // bars.
            AppItem ai = new AppItem(objectType, objectName, sd.SchedName);
            app.Tag = ai;

            // The tooltip template depends on duration. -1 gives the unknown text, above 60 gives
            // hours and minutes, 2 through 60 gives minutes, and 0 or 1 falls back to the exact
            // span that CalcDuration stored in lessThanTs.
            if (duration == DurationUnknown)
            {
                ai.Message = String.Format(ApptToolTipUnknown, objectType, objectName, sd.SchedName);
                app.ToolTip = ai.Message;
            }
            else
                if (duration > 60)
                {
                    // Example: 135 minutes gives hours 2 from integer division and minutes 15 from
                    // the DivRem remainder, shown as 2 hours : 15 minutes. Exactly 60 does not
                    // reach this branch.
                    long hours = duration / 60;
                    long minutes = 0;
                    Math.DivRem(Convert.ToInt64(duration), 60, out minutes);

                    ai.Message = String.Format(ApptToolTipHoursMinutes, objectType, objectName, sd.SchedName, hours, minutes);
                    app.ToolTip = ai.Message;
                }
                else
                    if (duration > 1)
                    {
                        // Covers 2 through 60 minutes, so a 60-minute run shows as 60 minutes
                        // rather than as 1 hour.
                        ai.Message = String.Format(ApptToolTipMinutes, objectType, objectName, sd.SchedName, duration);
                        app.ToolTip = ai.Message;
                    }
                    else
                        if (lessThanTs.TotalSeconds == 0)
                        {
                            ai.Message = String.Format(ApptToolTipMilliSeconds, objectType, objectName, sd.SchedName, lessThanTs.TotalMilliseconds);
                            app.ToolTip = ai.Message;
                        }
                        else
                        {
                            ai.Message = String.Format(ApptToolTipSeconds, objectType, objectName, sd.SchedName, lessThanTs.TotalSeconds);
                            app.ToolTip = ai.Message;
                        }

            // Returns true so the caller's loop moves on to the next date or entry.
            this.rs.Appointments.Add(app);
            return true;
        }

        /// <summary>
        /// Display recurring times.
        /// </summary>
        /// <param name="objectType">Resource Object Type.</param>
        /// <param name="objectName">Resource Object Name.</param>
        /// <param name="sd">Schedule Data</param>
        /// <param name="endTime">End Time</param>
        /// <param name="resourceIndex">Resource Index</param>
        /// <param name="color">Appointmnet color</param>
        /// <param name="linkNext">Link with next.</param>
        /// <param name="beginTerm">Begin Terminator.</param>
        /// <param name="endTerm">End Terminator.</param>
        private void ProcessRecurringTimes(
            string objectType,
            string objectName,
            ScheduleData sd,
            DateTime endTime,
            int resourceIndex,
            System.Drawing.Color color,
            bool linkNext, 
            AppTerminator beginTerm, 
            AppTerminator endTerm)
        {
            // The first repeat starts on compareDate's day at the schedule's start time of day.
            DateTime startTimeOfDay = this.compareDate.Date.Add(sd.StartTime.TimeOfDay);
            // Draws a bar every FreqMinutes minutes, starting at the schedule's start time of day
            // and stopping before an end time on compareDate's day.
            DateTime endTimeOfDay = this.compareDate.Date;
            // For RunEveryDay, repeats run until 23:59 on compareDate's day. Otherwise they run until
            // the schedule's end time on that day.
            if (sd.RunBetween == ScheduleRecurringOptions.RunEveryDay)
                endTimeOfDay = this.compareDate.Date.Add(new System.TimeSpan(23, 59, 0));
            else
                endTimeOfDay = endTimeOfDay.Add(sd.EndTime.TimeOfDay);

            // Example: a start of 08:00, an end of 12:00 and FreqMinutes of 60 give bars at 08:00,
            // 09:00, 10:00 and 11:00; 12:00 fails the strict test. An end earlier than the start
            // gives no bars. The loop needs FreqMinutes above zero to move forward; with zero it
            // stops only when AddAppointment returns false at the cap.
            while (startTimeOfDay.CompareTo(endTimeOfDay) < 0)
            {
                // A false return means the cap is reached, so the loop stops.
                if (!AddAppointment(
                    objectType,
                            objectName,
                            sd,
                            startTimeOfDay,
                            endTime,
                            resourceIndex,
                            color,
                            linkNext, 
                    beginTerm, 
                    endTerm))
                    break;
                // Each repeat is measured from the previous repeat. A start of 08:10 with 45
                // minutes gives bars at 08:10, 08:55 and 09:40.
                startTimeOfDay = startTimeOfDay.AddMinutes(sd.FreqMinutes);
            }
        }

        /// <summary>
        /// Checks for do not run on date.
        /// </summary>
        private bool DoNotRunOnDate(ScheduleData sd)
        {
            // Returns true when compareDate's date equals the date of any DoNotRunOnDate entry. A
            // null or empty list blocks nothing.
            if (((sd.SpecificDates == null) || (sd.SpecificDates.Count == 0)))
                return false;
            foreach (SpecificDateData sdd in sd.SpecificDates)
            {
                // RunOnDate entries are skipped here; ProcessRunOnDates handles them.
                if ((sdd.Type == RunOnDateType.DoNotRunOnDate))
                {
                    // Only the dates are compared and both sides drop their time of day, so an
                    // entry at 15:00 still blocks the whole day.
                    if (this.compareDate.Date.CompareTo(sdd.Date.Date) == 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Show run on dates.
        /// </summary>
        /// <param name="objectType">Object Type</param>
        /// <param name="objectName">Object Name</param>
        /// <param name="sd">ScheduleData</param>
        /// <param name="endTime">End lTime</param>
        /// <param name="resourceIndex">Resource Index</param>
        /// <param name="color">Inherited Color</param>
        /// <param name="linkNext">Link Next Object</param>
        /// <param name="beginTerm">Begin Terminator</param>
        /// <param name="endTerm">End Terminator</param>
        private void ProcessRunOnDates(
            string objectType,
            string objectName,
            ScheduleData sd,
            DateTime endTime,
            int resourceIndex,
            System.Drawing.Color color,
            bool linkNext, 
            AppTerminator beginTerm, 
            AppTerminator endTerm)
        {
            // Draws one bar for each RunOnDate entry, at the time of day of sd.NextRunDate.
            // Schedules without specific dates add nothing. DoNotRunOnDate entries are not checked
            // here.
            if (sd.SpecificDates == null || sd.SpecificDates.Count == 0)
            {
                return;
            }

            foreach (SpecificDateData sdd in sd.SpecificDates)
            {
                if (sdd.Type == RunOnDateType.RunOnDate)
                {
                    // One appointment is added per RunOnDate entry, on that entry's own date.
                    this.compareDate = sdd.Date;
                    // Example: a NextRunDate at 06:15 and a RunOnDate entry for some day give a
                    // bar at 06:15 on that day. After the loop, compareDate stays at the last
                    // entry's date, and every caller sets it again before using it further.
                    if (!AddAppointment(
                        objectType,
                                objectName,
                                sd,
                                sd.NextRunDate,
                                endTime,
                                resourceIndex,
                                color,
                                linkNext, 
                        beginTerm, 
                        endTerm))
                    {
                        // Stops at the cap, and the remaining RunOnDate entries are not drawn.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Show Scheduled Object Dates.
        /// </summary>
        /// <param name="objectType">Object Type.</param>
        /// <param name="objectName">Object Name.</param>
        /// <param name="sd">ScheduleData.</param>
        /// <param name="endTime">End Time.</param>
        /// <param name="resourceIndex">Resource Index.</param>
        /// <param name="color">Inherited Color.</param>
        /// <param name="linkNext">Link Next.</param>
        /// <param name="beginTerm">Begin Terminator.</param>
        /// <param name="endTerm">End Terminator.</param>
        private void ProcessScheduleDates(
            string objectType,
            string objectName,
            ScheduleData sd,
            DateTime endTime,
            int resourceIndex,
            System.Drawing.Color color,
            bool linkNext,
            AppTerminator beginTerm,
            AppTerminator endTerm)
               {              
            // Walks forward from compareDate, which the caller sets to the next run date. On each
            // later scheduled day it draws a bar at the schedule's start time, and when
            // chkShowRecurringTimes is checked it also draws the repeats within that day.
            // ScheduleUtil wraps sd and answers GetNextSchedule.
            ScheduleUtil scheduleUtil = new ScheduleUtil(sd);

            // Both bounds are checked before compareDate is advanced, so the last date drawn can
            // lie past MaxScheduleDate or DurEndDate.
            while ((compareDate.CompareTo(MaxScheduleDate) < 0)
                && (compareDate.CompareTo(sd.DurEndDate) < 0))
            {
                // The search starts from the day after compareDate, so the day the caller already
                // drew is not searched again.
                compareDate = compareDate.AddDays(1);
                // The result becomes the day tested by DoNotRunOnDate below and by the loop bounds
                // on the next pass.
                compareDate = scheduleUtil.GetNextSchedule(compareDate);
                // A do-not-run date is skipped, and the dates after it are still drawn.
                if (DoNotRunOnDate(sd))
                    continue;

                // A false return means the cap is reached. The loop ends and the caller goes on to
                // ProcessRunOnDates, whose calls then also return false.
                if (!AddAppointment(
                    objectType,
                    objectName,
                    sd,
                    sd.StartTime,
                    endTime,
                    resourceIndex,
                    color,
                    linkNext, 
                    beginTerm, 
                    endTerm))
                {
                    break;
                }

                // Repeats within a day are drawn only for RunEveryDay and RunBetweenTimes
                // schedules, and only on days reached by this loop. The caller's first next-run
                // bar and the RunOnDate bars get no repeats.
                if (sd.RunBetween == ScheduleRecurringOptions.RunEveryDay ||
                    sd.RunBetween == ScheduleRecurringOptions.RunBetweenTimes)
                {
                    // The box is read during each build, so changing it affects the view only
                    // after the next rebuild.
                    if (chkShowRecurringTimes.MyCheckBox.Checked)
                    {
                        ProcessRecurringTimes(
                            objectType,
                            objectName,
                            sd,
                            endTime,
                            resourceIndex,
                            color,
                            linkNext, 
                            beginTerm, 
                            endTerm);
                    }
                }
            }
        }

        /// <summary>
        ///  Calculate the duration of a scheduled running time.
        /// </summary>
        /// <param name="startDate">Start Date.</param>
        /// <param name="endDate">End Date.</param>
        /// <returns>int - Duration in Minutes.</returns>
        internal int CalcDuration(DateTime startDate, DateTime endDate)
        {
            // Returns whole minutes from startDate to endDate. It returns DurationUnknown (-1)
            // when either date is on or before lowDate (1800-01-01), as an unset DateTime.MinValue
            // is, or when the end is earlier than the start.
            int r = 0;

            //  Check For Nulls.
            if (endDate.CompareTo(lowDate) <= 0
                || endDate.CompareTo(lowDate) <= 0
                || startDate.CompareTo(lowDate) <= 0)
            {
                r = DurationUnknown;
            }
            else
            {
                // Convert.ToInt32 rounds the fractional minutes to the nearest whole number and
                // sends ties to the even number. 90 seconds is 1.5 minutes and gives 2, 150
                // seconds is 2.5 and gives 2, and 30 seconds is 0.5 and gives 0.
                r = Convert.ToInt32(endDate.Subtract(startDate).TotalMinutes);
                if (r < 0)
                {
                    r = DurationUnknown;
                }
                else
                    if (r <= 1)
                    {
                        // For results of 0 or 1 the exact span is also kept so AddAppointment can
                        // show seconds. For example, 40 seconds rounds to 1 and leaves lessThanTs
                        // at 00:00:40.
                        lessThanTs = endDate.Subtract(startDate);
                    }
            }

            // Each caller in this class stores the result in the static duration field, which
            // every AddAppointment call reads until the next CalcDuration.
            return r;
        }

        /// <summary>
        /// Add a Resource to the ResourceScheduler.
        /// </summary>
        /// <param name="name">Memo summary for resource.</param>
        /// <param name="imageIndex">Image Index.</param>
        /// <param name="backColor">Backcolor for the Resource.</param>
        internal Resource AddResource(string name, int imageIndex, System.Drawing.Color backColor)
        {
            //  Create the time line/resources pane for schedule.
            return new Resource()
            {
                ImageIndex = imageIndex,
                ForceEmpty = true,
                BackColor = backColor,
                Text = name
            };
        }

        /// <summary>
        /// Add a Seprator with text.
        /// </summary>
        /// <param name="name">Name of header.</param>
        /// <param name="backColor">Back color for the header.</param>
        internal void AddLine(string name, System.Drawing.Color backColor)
        {
            // Adds a header row such as "Jobs:" in the given color with no image (index -1). No
            // bar is drawn on this row, because AddAppointment is only given the rows of objects.
            Resource res = null;

            //  Set to warm gray to mimic
            //  the other resources on the left.
            res = AddResource(name, -1, backColor);
            // Resources.Add returns the new row's index, and the all-day appt prepared below is
            // pointed at that index.
            int index = this.rs.Resources.Add(res);

            this.appt = new ComponentGo.Calendars.Appointment();
            this.appt.AllDay = true;
            this.appt.ResourceIndex = index;
            this.appt.BackColor = backColor;
            this.appt.BeginTerminator = AppTerminator.None;
            this.appt.EndTerminator = AppTerminator.None;
        }

        /// <summary>
        /// Add a Step Operation resource.
        /// </summary>
        /// <param name="sod"></param>
        /// <param name="od"></param>
        /// <param name="stepData"></param>
        /// <param name="sd"></param>
        /// <param name="resourceIndex"></param>
        /// <param name="indent"></param>
        internal void AddStepOperation(
            StepOperationData sod,
            OperationData od,
            StepData stepData,
            ScheduleData sd,
            int resourceIndex,
            int indent)
        {

            //  Get the Operation Data Object.
            od = (OperationData)this.GetOperations().Item(
                FrmMain.CurrentAppName, sod.OperationName);

            // Adds an indented operation row under a step and draws its bars on sd, the schedule
            // of the owning step or job, while the bar length comes from the operation's own run
            // times. Both the od and the resourceIndex arguments are replaced: od is fetched again
            // by name above, and resourceIndex becomes the new row's index.
            Resource res = null;

            // Indent 1 is passed for the operations of a stand-alone step and 2 for the operations
            // of a step inside a job. The two prefixes differ only in their number of dashes.
            if (indent == 1)
            {
                res = AddResource(ONE_INDENT + od.Name, IMAGE_OPERATION, frmColors.btnBgOperationColorX.BackColor);
            }
            else
            {
                res = AddResource(TWO_INDENT + od.Name, IMAGE_OPERATION, frmColors.btnBgOperationColorX.BackColor);
            }

            ResourceItem ri = new ResourceItem(od.Name, IMAGE_OPERATION);
            res.SubItems.Add(ri);
            // Rows appear in the order they are added, so this row sits directly after its step's
            // row and any earlier operation rows of that step.
            resourceIndex = this.rs.Resources.Add(res);

            // Calculate Duration
            duration = CalcDuration(od.DateTime, od.CompletedDateTime);

            // Process Operation
            this.compareDate = sd.NextRunDate;

            //  Link this to the next step.
            if (sod.SeqNbr == stepData.StepOperations.Count - 1)
            {
                // We reset the date here because is a
                // different step.
                this.compareDate = sd.NextRunDate;
                //  No Link
            }

            // The first bar is on the next run date at the schedule's start time. At the cap the
            // rest of this operation, both its later dates and its RunOnDates, is skipped, and the
            // caller's loop goes on to the next operation.
            if (!AddAppointment(
                ObjectTypes.Operation.ToString(),
                od.Name,
                sd, sd.StartTime, od.CompletedDateTime,
                resourceIndex,
                frmColors.btnOperationColorX.BackColor,
                true,
                AppTerminator.None, 
                AppTerminator.None))
            {
                return;
            }

            // compareDate is set again before each helper, because ProcessScheduleDates moves it
            // forward and ProcessRunOnDates moves it to each entry's date.
            this.compareDate = sd.NextRunDate;
            ProcessScheduleDates(ObjectTypes.Operation.ToString(),
                od.Name,
                sd,
                od.CompletedDateTime,
                resourceIndex,
                frmColors.btnOperationColorX.BackColor,
                false, 
                AppTerminator.None, 
                AppTerminator.None);

            this.compareDate = sd.NextRunDate;
            ProcessRunOnDates(
                ObjectTypes.Operation.ToString(),
                od.Name,
                sd,
                od.CompletedDateTime,
                resourceIndex,
                frmColors.btnOperationColorX.BackColor,
                false, AppTerminator.None,
                AppTerminator.None);
        }

        /// <summary>
        /// Add Step and Operations
        /// </summary>
        /// <param name="jd"></param>
        /// <param name="sd"></param>
        internal void AddStepsAndOperations(JobData jd, ScheduleData sd)
        {
            // For each step of the job, in the order jd.JobSteps enumerates them, adds a step row
            // and its bars on the job's schedule, then its operations' rows at indent 2, then its
            // RunOnDate bars.
            foreach (System.Collections.DictionaryEntry val in jd.JobSteps)
            {
                JobStepData jsd = (JobStepData)val.Value;
                // Each step, and each operation below, is fetched by name through the remote
                // facade, one call per item.
                StepData stepData = (StepData)this.GetSteps().Item(
                    FrmMain.CurrentAppName, jsd.StepName);

                //ResourceItem
                Resource res = AddResource("---> " + stepData.Name, IMAGE_STEP, frmColors.btnBgStepColorX.BackColor);
                ResourceItem ri = new ResourceItem(stepData.Name, IMAGE_STEP);
                res.SubItems.Add(ri);
                // resourceIndex keeps the step's row index, so the step's RunOnDate bars drawn
                // after the operation rows still land on the step row.
                int resourceIndex = this.rs.Resources.Add(res);

                //  Calculate Duration
                duration = CalcDuration(stepData.DateTime, stepData.CompletedDateTime);

                //  Process Step Run Time
                this.compareDate = sd.NextRunDate;

                //  Link this to the next step.
                if (jsd.SeqNbr == jd.JobSteps.Count - 1)
                {
                    // We reset the date here because is a
                    // different step.
                    this.compareDate = sd.NextRunDate;
                    //  No Link
                }

                // At the cap this ends the whole method, so the job's remaining steps get no rows.
                // The caller then goes on to the job's own RunOnDate bars.
                if (!AddAppointment(
                    ObjectTypes.Step.ToString(),
                    stepData.Name,
                    sd, sd.StartTime,
                    stepData.CompletedDateTime,
                    resourceIndex,
                    frmColors.btnStepColorX.BackColor,
                    true, 
                    AppTerminator.None, 
                    AppTerminator.None))
                {
                    return;
                }

                this.compareDate = sd.NextRunDate;
                ProcessScheduleDates(
                    ObjectTypes.Step.ToString(),
                    stepData.Name,
                    sd,
                    stepData.CompletedDateTime,
                    resourceIndex,
                    frmColors.btnStepColorX.BackColor, 
                    false,
                    AppTerminator.None, 
                    AppTerminator.None);

                // AddStepOperation moves compareDate, so it is set again after this loop, before
                // the step's RunOnDate bars are drawn.
                foreach (System.Collections.DictionaryEntry val2 in stepData.StepOperations)
                {
                    StepOperationData sod = (StepOperationData)val2.Value;
                    OperationData od = (OperationData)this.GetOperations().Item(
                        FrmMain.CurrentAppName, sod.OperationName);
                    AddStepOperation(sod, od, stepData, sd, resourceIndex, 2);
                }

                this.compareDate = sd.NextRunDate;
                ProcessRunOnDates(
                    ObjectTypes.Step.ToString(),
                    stepData.Name,
                    sd,
                    stepData.CompletedDateTime,
                    resourceIndex,
                    frmColors.btnStepColorX.BackColor,
                    false, 
                    AppTerminator.None, 
                    AppTerminator.None);
            }
        }

        /// <summary>
        /// Process the Scheduled Objects contained in the configuration
        /// file and SbData.
        /// </summary>
        internal void ProcessScheduledObjects()
        {
            // Resetting the counter gives each build the full cap from udMaxItems. This method
            // never clears rows or bars, so Init, ReList and ObjectCheckedChanged clear them
            // first.
            items = 0;

            ScheduleData scheduleData = null;
            JobData jobData = null;
            StepData stepData = null;
            OperationData operationData = null;
            Resource res = null;

            //  Reset dates.
            this.rs.MaxDate = System.DateTime.Today.AddDays(Convert.ToDouble(this.udDays.MyNumericUpDown.Value));
            // MaxScheduleDate bounds ProcessScheduledDates: with 7 days, later dates are walked
            // until compareDate reaches today plus 7. Both values follow the current udDays on
            // every build.
            MaxScheduleDate = DateTime.Today.AddDays(Convert.ToDouble(this.udDays.MyNumericUpDown.Value));

            int resourceIndex = 0;

            // Any exception stops the whole build and is only traced, so the view keeps the rows
            // and bars added before it. The finally block restores the cursor, including on the
            // early returns at the cap.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Process Operations
                if (chkOperations.MyCheckBox.Checked)
                {
                    // flag adds the section header once, just before the first scheduled
                    // operation. When no operation has a schedule, no header is added.
                    bool flag = false;
                    foreach (System.Collections.DictionaryEntry val in this.GetOperations().Items(
                        FrmMain.CurrentAppName))
                    {
                        operationData = (OperationData)val.Value;
                        if (operationData.SchedName != null &&
                            operationData.SchedName != "<none>")
                        {
                            if (!flag)
                            {
                                flag = true;
                                AddLine("Operations:", System.Drawing.Color.WhiteSmoke);
                            }

                            //  Operations resource.
                            res = AddResource(
                                operationData.Name, IMAGE_OPERATION, frmColors.btnBgOperationColorX.BackColor);

                            // resourceIndex is the new row's position, and every bar for this
                            // operation uses it.
                            resourceIndex = this.rs.Resources.Add(res);

                            //  Pane area.
                            scheduleData = (ScheduleData)this.GetSchedule().Item(
                                FrmMain.CurrentAppName, operationData.SchedName);
                            // The bar length comes from the operation's DateTime and
                            // CompletedDateTime, not from anything in the schedule.
                            duration = CalcDuration(operationData.DateTime, operationData.CompletedDateTime);
                            compareDate = scheduleData.NextRunDate;

                            // The first bar is on NextRunDate at the schedule's start time. At the
                            // cap the whole build ends here, and every later object and section is
                            // skipped.
                            if (!AddAppointment(ObjectTypes.Operation.ToString(),
                                operationData.Name,
                                scheduleData,
                                scheduleData.StartTime,
                                operationData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnOperationColorX.BackColor,
                                false, 
                                AppTerminator.None, 
                                AppTerminator.None))
                            {
                                return;
                            }

                            // compareDate still holds NextRunDate here, because AddAppointment
                            // does not change it.
                            ProcessScheduleDates(ObjectTypes.Operation.ToString(),
                                operationData.Name,
                                scheduleData,
                                operationData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnOperationColorX.BackColor,
                                false, 
                                AppTerminator.None, 
                                AppTerminator.None);

                            ProcessRunOnDates(ObjectTypes.Operation.ToString(),
                                operationData.Name,
                                scheduleData,
                                operationData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnOperationColorX.BackColor, 
                                false,
                                AppTerminator.None, 
                                AppTerminator.None);
                        }
                    }
                }

                // Process Steps
                if (chkSteps.MyCheckBox.Checked)
                {
                    // Steps are enumerated from a SortedList, so their rows follow its key order.
                    System.Collections.SortedList sortedSteps = this.GetSteps().Items(
                        FrmMain.CurrentAppName);
                    bool flag = false;
                    foreach (System.Collections.DictionaryEntry val in sortedSteps)
                    {
                        stepData = (StepData)val.Value;
                        if (stepData.SchedName != null &&
                            stepData.SchedName != "<none>")
                        {
                            if (!flag)
                            {
                                flag = true;
                                AddLine("Steps:", System.Drawing.Color.Gainsboro);
                            }

                            //  Step resource.
                            res = AddResource(stepData.Name, IMAGE_STEP, frmColors.btnBgStepColorX.BackColor);

                            resourceIndex = this.rs.Resources.Add(res);

                            //  Pane area.
                            scheduleData = (ScheduleData)this.GetSchedule().Item(
                                FrmMain.CurrentAppName, stepData.SchedName);
                            duration = CalcDuration(stepData.DateTime, stepData.CompletedDateTime);
                            compareDate = scheduleData.NextRunDate;

                            if (!AddAppointment(ObjectTypes.Step.ToString(),
                                stepData.Name,
                                scheduleData,
                                scheduleData.StartTime,
                                stepData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnStepColorX.BackColor,
                                true, 
                                AppTerminator.None, 
                                AppTerminator.None))
                            {
                                return;
                            }

                            compareDate = scheduleData.NextRunDate;
                            ProcessScheduleDates(ObjectTypes.Step.ToString(),
                                stepData.Name,
                                scheduleData,
                                stepData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnStepColorX.BackColor,
                                false, 
                                AppTerminator.None, 
                                AppTerminator.None);
                            // A stand-alone step's operations are listed at indent 1 directly
                            // below it and drawn on the step's schedule.
                            foreach (System.Collections.DictionaryEntry val2 in stepData.StepOperations)
                            {
                                StepOperationData sod = (StepOperationData)val2.Value;
                                operationData = (OperationData)this.GetOperations().Item(FrmMain.CurrentAppName, sod.OperationName);
                                AddStepOperation(sod, operationData, stepData, scheduleData, resourceIndex, 1);
                            }

                            this.compareDate = scheduleData.NextRunDate;
                            ProcessRunOnDates(
                                ObjectTypes.Step.ToString(),
                                stepData.Name,
                                scheduleData,
                                stepData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnStepColorX.BackColor,
                                false,
                                AppTerminator.None,
                                AppTerminator.None);
                        }
                    }
                }

                // Process Jobs
                if (chkJobs.MyCheckBox.Checked)
                {
                    // Jobs get the deepest nesting: the job row, then each step with a "---> "
                    // prefix and each of that step's operations with TWO_INDENT, all drawn on the
                    // job's schedule.
                    System.Collections.SortedList sortedJobs = GetJobs().Items(FrmMain.CurrentAppName);
                    bool flag = false;
                    foreach (System.Collections.DictionaryEntry val in sortedJobs)
                    {
                        jobData = (JobData)val.Value;
                        if (jobData.SchedName != null && jobData.SchedName != "<none>")
                        {
                            if (!flag)
                            {
                                flag = true;
                                AddLine("Jobs:", System.Drawing.Color.Silver);
                            }

                            //  Job resource.
                            res = AddResource(jobData.Name, IMAGE_JOB, frmColors.btnBgJobColorX.BackColor);

                            resourceIndex = this.rs.Resources.Add(res);

                            // Pane area.
                            scheduleData = (ScheduleData)this.GetSchedule().Item(FrmMain.CurrentAppName, jobData.SchedName);
                            duration = CalcDuration(jobData.DateTime, jobData.CompletedDateTime);
                            this.compareDate = scheduleData.NextRunDate;

                            if (!AddAppointment(ObjectTypes.Job.ToString(),
                                jobData.Name,
                                scheduleData,
                                scheduleData.StartTime,
                                jobData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnJobColorX.BackColor,
                                true, 
                                AppTerminator.None, 
                                AppTerminator.None))
                            {
                                return;
                            }

                            this.compareDate = scheduleData.NextRunDate;
                            ProcessScheduleDates(ObjectTypes.Job.ToString(),
                                jobData.Name,
                                scheduleData,
                                jobData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnJobColorX.BackColor,
                                false, 
                                AppTerminator.None, 
                                AppTerminator.None);

                            // Step and operation rows are added after the job's scheduled-date
                            // bars and before its RunOnDate bars. This call leaves compareDate
                            // moved, so it is set again below.
                            AddStepsAndOperations(jobData, scheduleData);

                            this.compareDate = scheduleData.NextRunDate;
                            ProcessRunOnDates(
                                ObjectTypes.Job.ToString(),
                                jobData.Name,
                                scheduleData,
                                jobData.CompletedDateTime,
                                resourceIndex,
                                frmColors.btnJobColorX.BackColor,
                                false, 
                                AppTerminator.None, 
                                AppTerminator.None);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The error goes only to the trace, and no message is shown to the user.
                MyTrace.WriteLineErrorEx("Unexpected error processing scheduled objects." + exc.Message, exc);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// UnCheck the hours resolutions.
        /// </summary>
        private void UnCheckHoursResolution()
        {
            // Clears six of the nine resolution items. One Week, One Day and Twelve Hour keep
            // their state, so Init can still pick one of them.
            this.mnuHour.Checked = false;
            this.mnuHalf.Checked = false;
            this.mnuQuarter.Checked = false;
            this.mnu10Minutes.Checked = false;
            this.mnu5Minutes.Checked = false;
            this.mnu1Minute.Checked = false;
        }

        /// <summary>
        /// Reset Calendar.
        /// </summary>
        private void mnu1Minute_Click(object sender, System.EventArgs e)
        {
            // Clears the other checks, switches to one-minute resolution and checks this item, so
            // a later Init also ends at one-minute resolution.
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute1;
            this.mnu1Minute.Checked = true;
        }

        /// <summary>
        /// OnCheckChanged Event handler for Object display.
        /// </summary>
        private void ObjectCheckedChanged(object sender, System.EventArgs e)
        {
            // Rebuilds only once the main form's formLoaded flag is set; before that, the event is
            // ignored. Otherwise it runs the same clear and rebuild as ReList.
            if( FrmMain.MyFrmMain.formLoaded )
            {
                this.sbMsg.Text = String.Empty;
                this.rs.Appointments.Clear();
                this.rs.Resources.Clear();

                ProcessScheduledObjects();

            }
        }

        private void rs_SelectionChanged(object sender, AppointmentEventArgs args)
        {
            // When no appointment is passed, the status text stays as it was.
            if (args.Appointment != null)
            {
                this.sbMsg.Text = ((AppItem)args.Appointment.Tag).Message;
            }
        }
        
        /// <summary>
        /// Print the scheduler
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The print-mode choice is applied first so that rs.Print below uses it.
            if (this.mnuStandardPrintMode.Checked)
                this.rs.PrintingMode = PrintingMode.ResourceView;
            else
                this.rs.PrintingMode = PrintingMode.ResourceViewExpanded;

            using (Font f = new Font("Arial", 24))
            {
                // The title and the product name are drawn in 24-point Arial at fixed heights of
                // 100 and 160 from the top of the page.
                e.Graphics.DrawString("Schedule Resource View", f, SystemBrushes.WindowText, e.PageBounds.X + 98, 100);
                e.Graphics.DrawString(Application.ProductName, f, SystemBrushes.WindowText, e.PageBounds.X + 98, 160);
            }
            // The frame is two units larger on each side than the print area below. For a page 850
            // units wide, it starts at X+98 and y 298 and measures 654 by 604, around a 650 by 600
            // area at X+100, y 300.
            e.Graphics.DrawRectangle(SystemPens.ControlText, e.PageBounds.X + 98, 298, e.PageBounds.Width - 196, 604);

            this.rs.Print(e.Graphics, new Rectangle(
                e.PageBounds.X + 100, 300,
                e.PageBounds.Width - 200, 600));
        }

        /// <summary>
        /// Checking Standard unchecks Expanded, so exactly one print mode stays checked.
        /// </summary>
        private void mnuStandardPrintMode_Click(object sender, System.EventArgs e)
        {
            this.mnuExpandedPrintMode.Checked = false;
            this.mnuStandardPrintMode.Checked = true;
        }

        /// <summary>
        /// Checking Expanded unchecks Standard, the mirror of the handler above.
        /// </summary>
        private void mnuExpandedPrintMode_Click(object sender, System.EventArgs e)
        {
            this.mnuExpandedPrintMode.Checked = true;
            this.mnuStandardPrintMode.Checked = false;
        }

        private void sbSched_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent)
        {
            // Paints the whole panel LightSteelBlue, then draws sbMsg's text in dark blue from the
            // top-left corner. The panel's owner-draw style means nothing else paints it.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near; // Left|Right
            format.LineAlignment = StringAlignment.Near; // Top|Bottom
            sbdevent.Graphics.FillRectangle(Brushes.LightSteelBlue, sbdevent.Bounds);
            sbdevent.Graphics.DrawString(this.sbMsg.Text, this.sbSched.Font, Brushes.DarkBlue, sbdevent.Bounds, format);
        }

        private void ShowProperties()
        {
            // Opens the edit form matching the first selected bar's object type; the callers check
            // that a bar is selected. The strings compared are the ObjectTypes names that the
            // build passes to AddAppointment, and any other type opens nothing.
            AppItem ai = (AppItem)this.rs.Appointments.Selected[0].Tag;

            if (ai.ObjectType == ObjectTypes.Operation.ToString())
            {
                // The operation form gets the operation data fetched by name. The step and job
                // forms below get only the name and a node value from the main form.
                FrmOperation f = new FrmOperation(
                    (OperationData)this.GetOperations().Item(
                       FrmMain.CurrentAppName,
                    ai.ObjectName),
                    FrmMain.myFrmMain.ilToolBar);

                f.ShowDialog();
            }
            else
                if (ai.ObjectType == ObjectTypes.Step.ToString())
                {
                    FrmStep f = new FrmStep(ai.ObjectName, FrmMain.myFrmMain.StepNodeValue);

                    f.ShowDialog();
                }
                else
                    if (ai.ObjectType == ObjectTypes.Job.ToString())
                    {
                        FrmJob f = new FrmJob(ai.ObjectName, FrmMain.myFrmMain.JobNodeValue);

                        f.ShowDialog();
                    }
        }

        private void mnuObjectProperties_Click(object sender, System.EventArgs e)
        {
            // With no selection there is nothing to show, and ShowProperties reads Selected[0].
            if (this.rs.Appointments.SelectedCount == 0)
                return;

            ShowProperties();
        }

        private void mnuScheduleProperties_Click(object sender, System.EventArgs e)
        {
            if (this.rs.Appointments.SelectedCount == 0)
                return;

            // The schedule name comes from the bar's AppItem. For a nested step or operation row,
            // that is the schedule of the owning job or step.
            Appointment appointment = this.rs.Appointments.Selected[0];

            FrmSchedule f = new FrmSchedule(
                FrmMain.myFrmMain.tvMain,
                FrmMain.myFrmMain.lvMain,
                ((AppItem)appointment.Tag).ScheduleName,
                FrmMain.myFrmMain.ScheduleNodeValue);

            f.ShowDialog();
        }

        private void mnuProperties_Popup(object sender, EventArgs e)
        {
            // Renames the object item after the first selected bar; type Operation and name Backup
            // give "Operation Backup Properties". With no selection the text stays as it was.
            if (this.rs.Appointments.SelectedCount == 0)
                return;

            AppItem ai = (AppItem)this.rs.Appointments.Selected[0].Tag;
            this.mnuObjectProperties.Text = String.Format(msgMnuObject, ai.ObjectType, ai.ObjectName);
        }

        /// <summary>
        /// Get a reference to the schedule view user control.
        /// </summary>
        internal static ScheduleView SchedView
        {
            // Returns the most recently constructed instance, or null before any has been
            // constructed.
            get { return scheduleView; }
        }

        /// <summary>
        /// Set the time interval for the calendar and check the menu item.
        /// </summary>
        /// <param name="value">String representing the value of the mouse over tool tip.</param>
        internal void SetTimeInterval(string value)
        {
            // Clears the six interval checks, then shows value in cbInterval when it matches an
            // item's text, such as "5 Minutes". A value that matches no item leaves the text
            // unchanged. The calendar's resolution is not changed here.
            UnCheckHoursResolution();
            for (int i = 0; i < this.cbInterval.DropDownItems.Count; i++)                
            {
                if (this.cbInterval.DropDownItems[i].Text == value)
                {
                    this.cbInterval.Text = this.cbInterval.DropDownItems[i].Text;
                }
            }
        }

        /// <summary>
        /// Get the index value of the toolbar to force a save on the interval time displayed.
        /// </summary>
        /// <returns>string - A String of the current item selected.</returns>
        internal string GetTimeIndex()
        {
            // Returns the displayed text, such as "Half Hour", or "<select>" while nothing has
            // changed it.
            return this.cbInterval.Text;
        }

        private void chkShowRecurringTimes_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows a warning, and only after the main form has loaded. The new setting takes
            // effect on the next rebuild.
            if (this.chkShowRecurringTimes.MyCheckBox.Checked &&
                FrmMain.myFrmMain.formLoaded)
            {
                Telerik.WinControls.RadMessageBox.Show(this.ParentForm,
                    Msg.GetMsg(172),
                    Application.ProductName,
                    MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
        }

        private void udDays_ValueChanged(object sender, EventArgs e)
        {
            // warn is static, so this message appears at most once per process across all
            // instances.
            if (this.udDays.MyNumericUpDown.Value > 14 && warn)
            {
                warn = false;
                Telerik.WinControls.RadMessageBox.Show(this.ParentForm,
                    Msg.GetMsg(173),
                    Application.ProductName,
                    MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
        }
        #endregion

        private void tbHoursResolution_Click(object sender, EventArgs e)
        {
            // Clears the interval checks, sets hourly resolution and checks the 10 Minutes item.
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Hour;
            this.mnu10Minutes.Checked = true;
        }

        /// <summary>
        /// Re-List the schedule.
        /// </summary>
        private void ReList()
        {
            // Clears the status text, rows and bars, then rebuilds. The refresh button and the
            // three object-type boxes use it.
            this.sbMsg.Text = String.Empty;
            this.rs.Appointments.Clear();
            this.rs.Resources.Clear();
            ProcessScheduledObjects();
        }

        /// <summary>
        /// Reload and show appointments.
        /// </summary>
        private void tbRefresh_Click(object sender, EventArgs e)
        {
            this.ReList();
        }

        /// <summary>
        /// Show the colors form.
        /// </summary>
        private void tbColor_Click(object sender, EventArgs e)
        {
            // frmColors is static and shared by all instances. Each build reads its button colors,
            // so new colors appear after the next refresh.
            frmColors.ShowDialog(this);
        }

        /// <summary>
        /// Show the Help document.
        /// </summary>
        private void tbHelp_Click(object sender, EventArgs e)
        {
            // The topic string is the name of the HelpTopics.Schedule enum member.
            AdminHelp.MyHelp(this, HelpTypes.Topic, System.Enum.GetName(typeof(HelpTopics), HelpTopics.Schedule));
        }

        /// <summary>
        /// Calendar Resolution to 10 Minutes.
        /// </summary>
        private void mnuTenMinutes_Click(object sender, EventArgs e)
        {
            // Every interval handler follows the same three steps: clear the six checks, set rs's
            // resolution, and show the item's text in cbInterval. None of them checks an item, so
            // a later Init keeps the resolution already on rs unless One Week, One Day or Twelve
            // Hour is checked.
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute10;
            // mnu10Minutes in the resolution menu is wired here too, so both menus reach this
            // handler.
            this.cbInterval.Text = this.mnuTenMinutes.Text;
        }

        /// <summary>
        /// Calendar Resolution to 5 minutes.
        /// </summary>
        private void mnuFiveMinutes_Click(object sender, EventArgs e)
        {
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute5;
            // mnu5Minutes in the resolution menu is wired here too.
            this.cbInterval.Text = this.mnuFiveMinutes.Text;
        }

        /// <summary>
        /// Calendar Resolution to 1 minute.
        /// </summary>
        private void mnuOneMinute_Click(object sender, EventArgs e)
        {
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute1;
            // mnu1Minute in the resolution menu is wired here too.
            this.cbInterval.Text = this.mnuOneMinute.Text;
        }

        /// <summary>
        /// Calendar Resolution to 15 minutes.
        /// </summary>
        private void mnuQuarterHour_Click(object sender, EventArgs e)
        {
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute15;
            // mnuQuarter's text reads "Quarter Hour", the same as the drop-down item's text, so
            // GetTimeIndex sees the same value either way.
            this.cbInterval.Text = this.mnuQuarter.Text;
        }

        /// <summary>
        /// Calendar Resolution to 30 minutes.
        /// </summary>
        private void mnuHalfHour_Click(object sender, EventArgs e)
        {
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Minute30;
            // mnuHalf in the resolution menu is wired here too, so both menus reach this handler.
            this.cbInterval.Text = this.mnuHalfHour.Text;
        }

        /// <summary>
        /// Calendar Resolution to 1 Hour.
        /// </summary>
        private void mnuOneHour_Click(object sender, EventArgs e)
        {
            UnCheckHoursResolution();
            this.rs.HoursResolution = HoursResolutions.Hour;
            // mnuHour in the resolution menu is wired here too.
            this.cbInterval.Text = this.mnuOneHour.Text;
        }

        /// <summary>
        /// Show Time Interval selection.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">ToolStrip Even arguments.</param>
        private void cbInterval_DropDownItemClicked(
            object sender,
            ToolStripItemClickedEventArgs e)
        {
            // Shows the clicked item's text; that item's own Click handler sets the calendar's
            // resolution.
            this.cbInterval.Text = e.ClickedItem.Text;
        }

        /// <summary>
        /// Reload Schedules.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void chkOperations_Click(object sender, EventArgs e)
        {
            // Rebuilds so the Operations section follows the box's state.
            this.ReList();
        }

        /// <summary>
        /// Reload Schedules.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void chkSteps_Click(object sender, EventArgs e)
        {
            // Rebuilds so the Steps section follows the box's state.
            this.ReList();
        }

        /// <summary>
        /// Reload Schedules.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void chkJobs_Click(object sender, EventArgs e)
        {
            // Rebuilds so the Jobs section follows the box's state.
            this.ReList();
        }
    }
}
