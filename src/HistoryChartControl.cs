/*
 * Lists the run history of operations, steps or jobs and plots how long each run took, using a
 * ZedGraph chart above a Telerik list view. Choosing a kind with a radio button fills lbObjects
 * from a remote collection. Selecting an object calls List(), which asks the remote IHistory
 * facade for history, with or without a date filter taken from the Date Filter menu and
 * dtpStartDate. It keeps the entries whose name matches the selection exactly, orders them by time
 * in a SortedList and adds one row per event to lvData. The Chart button then reads those rows
 * back, pairs each start with a later completion or error, and adds a curve of elapsed times in
 * the chosen unit. The history proxy, the event counter, the kind label and the colour and symbol
 * options form are static, so every instance of the control shares them.
 */
#region using
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using ZedGraph;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
    public class HistoryChartControl : UserControl
    {
        #region private variables

        /// <summary>
        /// The designer code does not create this control. CreateChartControl builds it and docks
        /// it into gbChart, and Reset replaces it with a new instance.
        /// </summary>
        private ZedGraphControl zgChart;
        /// <summary>
        /// These three values are positions in imgList. ProcessObjectRow uses them to choose the
        /// image for started, completed and error rows.
        /// </summary>
        private static int StartedIndex          = 0;
        private static int CompletedIndex        = 1;
        private static int ErrorIndex            = 3;
        /// <summary>
        /// Holds the RunInstance entries built by the Process*List methods. Its keys begin with the
        /// entry time, so enumerating it yields the entries in time order.
        /// </summary>
        private SortedList list;

        /// <summary>
        /// A cached remote proxy that HistoryFacade creates on first use. Because it is static,
        /// every instance of the control reuses the same proxy.
        /// </summary>
        private static IHistory history          = null;
        /// <summary>
        /// Counts the rows that ProcessObjectRow gave an event text. Each listing resets it to zero
        /// and then shows it in the main form's status bar.
        /// </summary>
        private static int count                 = 0;
        /// <summary>
        /// Format for a point's Tag: the start date and the short start time, each preceded by a
        /// space. zgChart_MouseMove shows the Tag after the curve label and a colon.
        /// </summary>
        private static string toolTipTxt         = " {0} {1}";
        /// <summary>
        /// Anchors both ends of the escaped object name, so Match accepts only a whole-name match
        /// and not a substring.
        /// </summary>
        private static string matchText          = "^{0}$";
        /// <summary>
        /// The singular kind label, such as "Job" taken from "Jobs". ChartIt uses it as the first
        /// word of the curve label.
        /// </summary>
        private static string selectedObject     = string.Empty;

        /// <summary>
        /// A single options form shared by every instance. InitChart and ChartIt read the
        /// background, fill and curve colours and the symbol name from its buttons and combo box.
        /// </summary>
        internal static FrmChartOptions frmChartOptions = new FrmChartOptions();

        /// <summary>
        /// Column widths passed to AddColumnHeader. A width of zero there would hide the column.
        /// </summary>
        private static int colHdrDateTimeSize    = 225;
        private static int colHdrNameSize        = 200;
        private ToolTip toolTip1;
        private static int colHdrEventSize       = 1500;
        internal static int DefaultTopSize       = 300;
        internal static int DefaultSymbolIndex   = 1;

        private ToolTip myToolTip;
        private ColorDialog clrDialog;
        private SaveFileDialog sfDialog;
        private ToolStrip tbHistory;
        internal DateTimePicker dtpStartDate;
        private ToolStripButton tbOne;
        private ToolStripButton tbFive;
        private ToolStripButton tbSeven;
        private ToolStripButton tb31;
        internal ContextMenuStrip mnuDates;
        private ToolStripButton tbSave;
        private ToolStripButton tbReset;
        private ToolStripButton tbChart;
        private ToolStripButton tbSeparator2;
        private ImageList imgList;
        private ToolStripButton ToolStripButton13;
        private ToolStripButton ToolStripButton14;
        private ToolStripButton ToolStripButton1;
        private ToolStripButton ToolStripButton2;
        private ToolStripButton ToolStripButton3;
        private ToolStripButton ToolStripButton4;
        private ToolStripButton ToolStripButton5;
        private ToolStripButton tbHelp;
        private ColumnHeader HdrEvent;
        private ColumnHeader HdrName;
        private ColumnHeader HdrDateTime;
        private StatusBar sbMsg;
        private StatusBarPanel sbTxt;
        private ToolStripButton ToolStripButton6;
        private ToolStripButton tbOptions;
        internal GroupBox gbChart;
        private Splitter splitter1;
        private GroupBox gbObjects;
        internal GroupBox gbBottom;
        private GroupBox gbTimeUnits;
        private GroupBox gbList;
        private RadListView lvData;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ToolStripButton tbResetWindow;
        private HelpProvider hlpHistoryChartHtml;
        private ToolStripButton toolStripButton7;
        private ToolStripDropDownButton tbDate;
        private ToolStripMenuItem mnuNoneA;
        private ToolStripMenuItem mnuStartWithA;
        private ToolStripMenuItem mnuExactA;
        private RadListControl lbObjects;
        private RadRadioButton rbOperations;
        private RadRadioButton rbJobs;
        private RadRadioButton rbSteps;
        private RadRadioButton rbHours;
        private RadRadioButton rbSeconds;
        private RadRadioButton rbMinutes;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by InitChart to the instance that most recently initialised its chart, and exposed
        /// through ChartControl.
        /// </summary>
        private static HistoryChartControl chartControl;
        #endregion
        #region InitChart

        /// <summary>
        /// Initialize chart
        /// </summary>
        /// 
        private void InitChart() 
        {
            // Resets the titles and background. ChartIt sets them again on every chart, so these
            // values show only until the first chart is drawn.
            zgChart.GraphPane.Title.Text = Application.ProductName + " Chart";
            zgChart.GraphPane.XAxis.Title.Text = "Occurrance";

            // report is always empty here, so the Y-axis title reads "Time in " until ChartIt adds
            // the chosen unit.
            string report = string.Empty;
            zgChart.GraphPane.YAxis.Title.Text = "Time in " + report;
            // Paints the pane as a gradient at 45 degrees between the options form's background
            // colour and fill colour.
            zgChart.GraphPane.Fill = new Fill(frmChartOptions.btnSelectBackColorX.BackColor,
                                              frmChartOptions.btnSelectFillColorX.BackColor,
                                              45.0F);

            // AxisChange recomputes the axis ranges from the current curves, and Invalidate
            // repaints the control with them.
            zgChart.AxisChange();
            zgChart.Invalidate();
            chartControl = this;
        }
        #endregion
        #region HistoryChartControl
        /// <summary>
        /// InitializeComponent must run first, because every statement after it uses controls that
        /// it creates.
        /// </summary>
        public HistoryChartControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Turning scaling off draws the date-range images at their own size instead of
            // stretching them to the button.
            tbOne.ImageScaling  = ToolStripItemImageScaling.None;
            tbFive.ImageScaling = ToolStripItemImageScaling.None;
            tbSeven.ImageScaling = ToolStripItemImageScaling.None;
            tb31.ImageScaling = ToolStripItemImageScaling.None;
            tbDate.ImageScaling = ToolStripItemImageScaling.None;

            // Replaces the designer's placeholder date with the current time, so a listing that
            // uses a date starts from today.
            dtpStartDate.Value      = DateTime.Now;
            
            // The designer never creates zgChart, so this branch runs on construction.
            // CreateChartControl already calls InitChart, which means InitChart runs twice here.
            if (zgChart == null)
            {
                CreateChartControl();
            }

            InitChart();
            // "Start with" is the default date mode. It matches dtpStartDate being visible, which
            // mnuNone_Click is the only handler to hide.
            mnuStartWithA.Checked = true;
            AdminHelp.SetHelp(this, hlpHistoryChartHtml, HelpTopics.ChartHistoryHtml.ToString());            
        }

        #endregion
        #region OnHdr_Click
     

        /// <summary>
        /// Sorts lvData when OnHdrClick passes a column click to it.
        /// </summary>
        LvSort lvSort = new LvSort();
        public void OnHdrClick(object sender, ColumnClickEventArgs e)
        {
            // Only a column whose ToString() equals "Date/Time" is sorted. Clicks on any other
            // column are ignored.
            if (lvData.Columns[e.Column].ToString() != "Date/Time") return;

            lvSort.OnListViewColumnClick(sender, e);
        }

        #endregion
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltips, the image list and the context menu. zgChart is a
            // child of gbChart, so the base class disposes it along with the other child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryChartControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.clrDialog = new System.Windows.Forms.ColorDialog();
            this.sfDialog = new System.Windows.Forms.SaveFileDialog();
            this.tbHistory = new System.Windows.Forms.ToolStrip();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbSeparator2 = new System.Windows.Forms.ToolStripButton();
            this.tbDate = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuNoneA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartWithA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExactA = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tbOne = new System.Windows.Forms.ToolStripButton();
            this.tbFive = new System.Windows.Forms.ToolStripButton();
            this.tbSeven = new System.Windows.Forms.ToolStripButton();
            this.tb31 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.tbChart = new System.Windows.Forms.ToolStripButton();
            this.tbReset = new System.Windows.Forms.ToolStripButton();
            this.tbResetWindow = new System.Windows.Forms.ToolStripButton();
            this.tbOptions = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.tbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.mnuDates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.ToolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.HdrEvent = new System.Windows.Forms.ColumnHeader();
            this.HdrName = new System.Windows.Forms.ColumnHeader();
            this.HdrDateTime = new System.Windows.Forms.ColumnHeader();
            this.sbMsg = new System.Windows.Forms.StatusBar();
            this.sbTxt = new System.Windows.Forms.StatusBarPanel();
            this.gbChart = new System.Windows.Forms.GroupBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gbBottom = new System.Windows.Forms.GroupBox();
            this.gbList = new System.Windows.Forms.GroupBox();
            this.lvData = new Telerik.WinControls.UI.RadListView();
            this.gbObjects = new System.Windows.Forms.GroupBox();
            this.lbObjects = new Telerik.WinControls.UI.RadListControl();
            this.rbOperations = new Telerik.WinControls.UI.RadRadioButton();
            this.rbJobs = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSteps = new Telerik.WinControls.UI.RadRadioButton();
            this.gbTimeUnits = new System.Windows.Forms.GroupBox();
            this.rbHours = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSeconds = new Telerik.WinControls.UI.RadRadioButton();
            this.rbMinutes = new Telerik.WinControls.UI.RadRadioButton();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.hlpHistoryChartHtml = new System.Windows.Forms.HelpProvider();
            this.tbHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbTxt)).BeginInit();
            this.gbBottom.SuspendLayout();
            this.gbList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvData)).BeginInit();
            this.gbObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSteps)).BeginInit();
            this.gbTimeUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // tbHistory
            // 
            this.tbHistory.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbHistory.ImageList = this.imgList;
            this.tbHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbSave,
            this.tbSeparator2,
            this.tbDate,
            this.ToolStripButton1,
            this.ToolStripButton2,
            this.ToolStripButton3,
            this.ToolStripButton4,
            this.ToolStripButton5,
            this.tbOne,
            this.tbFive,
            this.tbSeven,
            this.tb31,
            this.ToolStripButton13,
            this.tbChart,
            this.tbReset,
            this.tbResetWindow,
            this.tbOptions,
            this.ToolStripButton6,
            this.tbHelp,
            this.toolStripButton7});
            this.tbHistory.Location = new System.Drawing.Point(0, 0);
            this.tbHistory.Name = "tbHistory";
            this.tbHistory.Size = new System.Drawing.Size(1136, 25);
            this.tbHistory.TabIndex = 59;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "");
            this.imgList.Images.SetKeyName(5, "");
            this.imgList.Images.SetKeyName(6, "");
            this.imgList.Images.SetKeyName(7, "");
            this.imgList.Images.SetKeyName(8, "");
            this.imgList.Images.SetKeyName(9, "");
            this.imgList.Images.SetKeyName(10, "");
            this.imgList.Images.SetKeyName(11, "");
            this.imgList.Images.SetKeyName(12, "");
            this.imgList.Images.SetKeyName(13, "");
            this.imgList.Images.SetKeyName(14, "");
            this.imgList.Images.SetKeyName(15, "");
            this.imgList.Images.SetKeyName(16, "");
            // 
            // tbSave
            // 
            this.tbSave.ImageIndex = 12;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(23, 22);
            this.tbSave.ToolTipText = "Save";
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // tbSeparator2
            // 
            this.tbSeparator2.Name = "tbSeparator2";
            this.tbSeparator2.Size = new System.Drawing.Size(23, 22);
            // 
            // tbDate
            // 
            this.tbDate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNoneA,
            this.mnuStartWithA,
            this.mnuExactA});
            this.tbDate.ImageIndex = 10;
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(29, 22);
            this.tbDate.ToolTipText = "Date Filter";
            // 
            // mnuNoneA
            // 
            this.mnuNoneA.Name = "mnuNoneA";
            this.mnuNoneA.Size = new System.Drawing.Size(124, 22);
            this.mnuNoneA.Text = "None";
            this.mnuNoneA.Click += new System.EventHandler(this.mnuNone_Click);
            // 
            // mnuStartWithA
            // 
            this.mnuStartWithA.Name = "mnuStartWithA";
            this.mnuStartWithA.Size = new System.Drawing.Size(124, 22);
            this.mnuStartWithA.Text = "Start with";
            this.mnuStartWithA.Click += new System.EventHandler(this.mnuStartWith_Click);
            // 
            // mnuExactA
            // 
            this.mnuExactA.Name = "mnuExactA";
            this.mnuExactA.Size = new System.Drawing.Size(124, 22);
            this.mnuExactA.Text = "Exact";
            this.mnuExactA.Click += new System.EventHandler(this.mnuExact_Click);
            // 
            // ToolStripButton1
            // 
            this.ToolStripButton1.Name = "ToolStripButton1";
            this.ToolStripButton1.Size = new System.Drawing.Size(23, 22);
            // 
            // ToolStripButton2
            // 
            this.ToolStripButton2.Name = "ToolStripButton2";
            this.ToolStripButton2.Size = new System.Drawing.Size(23, 22);
            // 
            // ToolStripButton3
            // 
            this.ToolStripButton3.Name = "ToolStripButton3";
            this.ToolStripButton3.Size = new System.Drawing.Size(23, 22);
            // 
            // ToolStripButton4
            // 
            this.ToolStripButton4.Name = "ToolStripButton4";
            this.ToolStripButton4.Size = new System.Drawing.Size(23, 22);
            // 
            // ToolStripButton5
            // 
            this.ToolStripButton5.Name = "ToolStripButton5";
            this.ToolStripButton5.Size = new System.Drawing.Size(23, 22);
            // 
            // tbOne
            // 
            this.tbOne.ImageIndex = 5;
            this.tbOne.Name = "tbOne";
            this.tbOne.Size = new System.Drawing.Size(23, 22);
            this.tbOne.ToolTipText = "1 day";
            this.tbOne.Click += new System.EventHandler(this.tbOne_Click);
            // 
            // tbFive
            // 
            this.tbFive.ImageIndex = 6;
            this.tbFive.Name = "tbFive";
            this.tbFive.Size = new System.Drawing.Size(23, 22);
            this.tbFive.ToolTipText = "5 days";
            this.tbFive.Click += new System.EventHandler(this.tbFive_Click);
            // 
            // tbSeven
            // 
            this.tbSeven.ImageIndex = 7;
            this.tbSeven.Name = "tbSeven";
            this.tbSeven.Size = new System.Drawing.Size(23, 22);
            this.tbSeven.ToolTipText = "7 days";
            this.tbSeven.Click += new System.EventHandler(this.tbSeven_Click);
            // 
            // tb31
            // 
            this.tb31.ImageIndex = 8;
            this.tb31.Name = "tb31";
            this.tb31.Size = new System.Drawing.Size(23, 22);
            this.tb31.ToolTipText = "31 days";
            this.tb31.Click += new System.EventHandler(this.tb31_Click);
            // 
            // ToolStripButton13
            // 
            this.ToolStripButton13.Name = "ToolStripButton13";
            this.ToolStripButton13.Size = new System.Drawing.Size(23, 22);
            // 
            // tbChart
            // 
            this.tbChart.ImageIndex = 4;
            this.tbChart.Name = "tbChart";
            this.tbChart.Size = new System.Drawing.Size(23, 22);
            this.tbChart.ToolTipText = "Chart";
            this.tbChart.Click += new System.EventHandler(this.tbChart_Click);
            // 
            // tbReset
            // 
            this.tbReset.ImageIndex = 13;
            this.tbReset.Name = "tbReset";
            this.tbReset.Size = new System.Drawing.Size(23, 22);
            this.tbReset.ToolTipText = "Clear chart";
            this.tbReset.Click += new System.EventHandler(this.tbReset_Click);
            // 
            // tbResetWindow
            // 
            this.tbResetWindow.ImageIndex = 16;
            this.tbResetWindow.Name = "tbResetWindow";
            this.tbResetWindow.Size = new System.Drawing.Size(23, 22);
            this.tbResetWindow.ToolTipText = "Reset window size";
            this.tbResetWindow.Click += new System.EventHandler(this.tbResetWindow_Click);
            // 
            // tbOptions
            // 
            this.tbOptions.ImageIndex = 15;
            this.tbOptions.Name = "tbOptions";
            this.tbOptions.Size = new System.Drawing.Size(23, 22);
            this.tbOptions.ToolTipText = "Colors";
            this.tbOptions.Click += new System.EventHandler(this.tbOptions_Click);
            // 
            // ToolStripButton6
            // 
            this.ToolStripButton6.Name = "ToolStripButton6";
            this.ToolStripButton6.Size = new System.Drawing.Size(23, 22);
            // 
            // tbHelp
            // 
            this.tbHelp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.HelpSmall;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new System.Drawing.Size(23, 22);
            this.tbHelp.ToolTipText = "Help";
            this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton7.Text = "toolStripButton7";
            // 
            // mnuDates
            // 
            this.mnuDates.Name = "mnuDates";
            this.mnuDates.Size = new System.Drawing.Size(61, 4);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dtpStartDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dtpStartDate.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(85, 4);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(112, 20);
            this.dtpStartDate.TabIndex = 61;
            this.dtpStartDate.Value = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            // 
            // ToolStripButton14
            // 
            this.ToolStripButton14.Name = "ToolStripButton14";
            this.ToolStripButton14.Size = new System.Drawing.Size(23, 23);
            this.ToolStripButton14.ToolTipText = "Help";
            // 
            // HdrEvent
            // 
            this.HdrEvent.Text = "Event";
            this.HdrEvent.Width = 10000;
            // 
            // HdrName
            // 
            this.HdrName.Text = "Name";
            this.HdrName.Width = 200;
            // 
            // HdrDateTime
            // 
            this.HdrDateTime.Text = "Date/Time";
            this.HdrDateTime.Width = 200;
            // 
            // sbMsg
            // 
            this.sbMsg.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbMsg.Location = new System.Drawing.Point(0, 394);
            this.sbMsg.Name = "sbMsg";
            this.sbMsg.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbTxt});
            this.sbMsg.ShowPanels = true;
            this.sbMsg.Size = new System.Drawing.Size(1136, 22);
            this.sbMsg.SizingGrip = false;
            this.sbMsg.TabIndex = 74;
            this.sbMsg.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.sbMsg_DrawItem);
            // 
            // sbTxt
            // 
            this.sbTxt.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbTxt.Name = "sbTxt";
            this.sbTxt.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.sbTxt.Text = "statusBarPanel1";
            this.sbTxt.Width = 1136;
            // 
            // gbChart
            // 
            this.gbChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbChart.Location = new System.Drawing.Point(0, 25);
            this.gbChart.Name = "gbChart";
            this.gbChart.Size = new System.Drawing.Size(1136, 196);
            this.gbChart.TabIndex = 76;
            this.gbChart.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 221);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1136, 6);
            this.splitter1.TabIndex = 77;
            this.splitter1.TabStop = false;
            // 
            // gbBottom
            // 
            this.gbBottom.BackColor = System.Drawing.Color.Transparent;
            this.gbBottom.Controls.Add(this.gbList);
            this.gbBottom.Controls.Add(this.gbObjects);
            this.gbBottom.Controls.Add(this.gbTimeUnits);
            this.gbBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBottom.Location = new System.Drawing.Point(0, 227);
            this.gbBottom.Name = "gbBottom";
            this.gbBottom.Size = new System.Drawing.Size(1136, 167);
            this.gbBottom.TabIndex = 78;
            this.gbBottom.TabStop = false;
            // 
            // gbList
            // 
            this.gbList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbList.BackColor = System.Drawing.Color.Transparent;
            this.gbList.Controls.Add(this.lvData);
            this.gbList.Location = new System.Drawing.Point(464, 11);
            this.gbList.Name = "gbList";
            this.gbList.Size = new System.Drawing.Size(664, 144);
            this.gbList.TabIndex = 72;
            this.gbList.TabStop = false;
            // 
            // lvData
            // 
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.ImageList = this.imgList;
            this.lvData.Location = new System.Drawing.Point(3, 16);
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(658, 125);
            this.lvData.SmallImageList = this.imgList;
            this.lvData.TabIndex = 73;
            this.lvData.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lvData_CellFormatting);
            // 
            // gbObjects
            // 
            this.gbObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbObjects.BackColor = System.Drawing.Color.Transparent;
            this.gbObjects.Controls.Add(this.lbObjects);
            this.gbObjects.Controls.Add(this.rbOperations);
            this.gbObjects.Controls.Add(this.rbJobs);
            this.gbObjects.Controls.Add(this.rbSteps);
            this.gbObjects.Location = new System.Drawing.Point(8, 11);
            this.gbObjects.Name = "gbObjects";
            this.gbObjects.Size = new System.Drawing.Size(339, 146);
            this.gbObjects.TabIndex = 70;
            this.gbObjects.TabStop = false;
            this.gbObjects.Text = "Object to Chart";
            // 
            // lbObjects
            // 
            this.lbObjects.Location = new System.Drawing.Point(117, 21);
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.Size = new System.Drawing.Size(216, 108);
            this.lbObjects.TabIndex = 14;
            this.lbObjects.Text = "radListControl1";
            this.lbObjects.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lbObjects_SelectedIndexChanged);
            this.lbObjects.SelectedValueChanged += new System.EventHandler(this.lbObjects_SelectedValueChanged);
            // 
            // rbOperations
            // 
            this.rbOperations.Location = new System.Drawing.Point(8, 21);
            this.rbOperations.Name = "rbOperations";
            this.rbOperations.Size = new System.Drawing.Size(75, 18);
            this.rbOperations.TabIndex = 13;
            this.rbOperations.Text = "Operations";
            this.rbOperations.CheckStateChanged += new System.EventHandler(this.rbOperations_CheckedChanged);
            // 
            // rbJobs
            // 
            this.rbJobs.Location = new System.Drawing.Point(8, 71);
            this.rbJobs.Name = "rbJobs";
            this.rbJobs.Size = new System.Drawing.Size(42, 18);
            this.rbJobs.TabIndex = 13;
            this.rbJobs.Text = "Jobs";
            this.rbJobs.CheckStateChanged += new System.EventHandler(this.rbOperations_CheckedChanged);
            // 
            // rbSteps
            // 
            this.rbSteps.Location = new System.Drawing.Point(8, 46);
            this.rbSteps.Name = "rbSteps";
            this.rbSteps.Size = new System.Drawing.Size(47, 18);
            this.rbSteps.TabIndex = 12;
            this.rbSteps.Text = "Steps";
            this.rbSteps.CheckStateChanged += new System.EventHandler(this.rbOperations_CheckedChanged);
            // 
            // gbTimeUnits
            // 
            this.gbTimeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbTimeUnits.BackColor = System.Drawing.Color.Transparent;
            this.gbTimeUnits.Controls.Add(this.rbHours);
            this.gbTimeUnits.Controls.Add(this.rbSeconds);
            this.gbTimeUnits.Controls.Add(this.rbMinutes);
            this.gbTimeUnits.Location = new System.Drawing.Point(352, 11);
            this.gbTimeUnits.Name = "gbTimeUnits";
            this.gbTimeUnits.Size = new System.Drawing.Size(104, 146);
            this.gbTimeUnits.TabIndex = 71;
            this.gbTimeUnits.TabStop = false;
            this.gbTimeUnits.Text = "Time units";
            // 
            // rbHours
            // 
            this.rbHours.Location = new System.Drawing.Point(6, 71);
            this.rbHours.Name = "rbHours";
            this.rbHours.Size = new System.Drawing.Size(50, 18);
            this.rbHours.TabIndex = 15;
            this.rbHours.Text = "Hours";
            // 
            // rbSeconds
            // 
            this.rbSeconds.Location = new System.Drawing.Point(6, 21);
            this.rbSeconds.Name = "rbSeconds";
            this.rbSeconds.Size = new System.Drawing.Size(62, 18);
            this.rbSeconds.TabIndex = 14;
            this.rbSeconds.Text = "Seconds";
            // 
            // rbMinutes
            // 
            this.rbMinutes.Location = new System.Drawing.Point(6, 46);
            this.rbMinutes.Name = "rbMinutes";
            this.rbMinutes.Size = new System.Drawing.Size(60, 18);
            this.rbMinutes.TabIndex = 14;
            this.rbMinutes.Text = "Minutes";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date/Time";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Event";
            this.columnHeader3.Width = 10000;
            // 
            // HistoryChartControl
            // 
            this.Controls.Add(this.gbBottom);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gbChart);
            this.Controls.Add(this.sbMsg);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.tbHistory);
            this.Name = "HistoryChartControl";
            this.Size = new System.Drawing.Size(1136, 416);
            this.Resize += new System.EventHandler(this.HistoryChartControl_Resize);
            this.tbHistory.ResumeLayout(false);
            this.tbHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbTxt)).EndInit();
            this.gbBottom.ResumeLayout(false);
            this.gbList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvData)).EndInit();
            this.gbObjects.ResumeLayout(false);
            this.gbObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSteps)).EndInit();
            this.gbTimeUnits.ResumeLayout(false);
            this.gbTimeUnits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region CreateChartControl
        /// <summary>
        /// Create the chart control
        /// </summary>
        /// 
        private void CreateChartControl()
        {
            // Each call builds a new chart. Reset disposes the old one first, so that its curves
            // do not stay on screen.
            this.zgChart           = new ZedGraphControl();
            this.gbChart.Controls.Add(this.zgChart);
            // The mouse-move handler shows the Tag of the nearest point as a tooltip.
            this.zgChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.zgChart_MouseMove);
            
            // Location and Anchor are set, but Dock Fill on the next statement makes the chart
            // fill gbChart regardless of them.
            System.Drawing.Point location = new System.Drawing.Point(gbChart.Location.X + 5, gbChart.Location.Y + 5);
            this.zgChart.Location  = location;
            this.zgChart.Anchor    = System.Windows.Forms.AnchorStyles.Top |
                                     System.Windows.Forms.AnchorStyles.Left;

            this.zgChart.Dock      = DockStyle.Fill;

            // Also records this instance in chartControl.
            InitChart();
        }

        #endregion
        #region ListOperations

        /// <summary>
        /// List Operations
        /// </summary>

        private void ListOperations()
        {
            // Activator.GetObject returns a .NET Remoting proxy for the URL that Remote.Url
            // builds. Items then asks the server for the current application's operations.
            Operations remoteObject = (Operations)Activator.GetObject(typeof(IOperations), Remote.Url("Operations"));
            
            // Names are appended in the key order of the returned SortedList. This method does not
            // clear lbObjects, so the caller must clear it first.
            SortedList list = remoteObject.Items(FrmMain.CurrentAppName);
                        
            foreach (DictionaryEntry item in list) 
            {
                OperationData operationData = (OperationData)item.Value;
                lbObjects.Items.Add(operationData.Name);
            }
        }
        #endregion
        #region ListSteps

        /// <summary>
        /// List Steps
        /// </summary>

        private void ListSteps()
        {
            // Same pattern as ListOperations, reading StepData names from the remote Steps
            // collection.
            Steps remoteObject = (Steps)Activator.GetObject(typeof(ISteps), Remote.Url("Steps"));
            
            SortedList list = remoteObject.Items(FrmMain.CurrentAppName);
                        
            foreach (DictionaryEntry item in list) 
            {
                StepData stepData = (StepData)item.Value;
                lbObjects.Items.Add(stepData.Name);
            }
        }
        #endregion
        #region ListJobs

        /// <summary>
        /// List Jobs
        /// </summary>

        private void ListJobs()
        {
            // Same pattern as ListOperations, reading JobData names from the remote Jobs
            // collection.
            Jobs remoteObject = (Jobs)Activator.GetObject(typeof(IJobs), Remote.Url("Jobs"));

            SortedList list = remoteObject.Items(FrmMain.CurrentAppName);
                        
            foreach (DictionaryEntry item in list) 
            {
                JobData jobData = (JobData)item.Value;
                lbObjects.Items.Add(jobData.Name);
            }
        }
        #endregion
        #region rbOperations_CheckedChanged

        /// <summary>
        /// Rd button changed format
        /// </summary>

        private void rbOperations_CheckedChanged(object sender, EventArgs e)
        {
            // All three object radios share this handler. It clears lbObjects and refills it for
            // whichever radio is now checked. If none is checked, the list stays empty.
            this.lbObjects.Items.Clear();

            if (this.rbOperations.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                // Dropping the last character turns the plural radio text into a singular label,
                // for example "Operations" into "Operation".
                HistoryChartControl.selectedObject = rbOperations.Text.Substring(0, rbOperations.Text.Length - 1);
                ListOperations();
            }
            else if (this.rbSteps.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                selectedObject = rbSteps.Text.Substring(0, rbSteps.Text.Length - 1);
                ListSteps();
            }
            
            else if (this.rbJobs.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                selectedObject = rbJobs.Text.Substring(0, rbJobs.Text.Length - 1);
                ListJobs();
            }

            // A list with a single entry is selected automatically. Setting SelectedIndex raises
            // the selection events, and both of their handlers call List().
            if (this.lbObjects.Items.Count == 1)
            {
                this.lbObjects.SelectedIndex = 0;
            }
        }
        #endregion
        #region rbLine_CheckedChanged

        /// <summary>
        /// Rd button changed format
        /// </summary>

        private void rbLine_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region HistoryFacade
        /// <summary>
        ///  History Facade reference
        /// </summary>
        internal static IHistory HistoryFacade
        {
            // The proxy is created on the first read and reused after that. Assigning null makes
            // the next read create a new proxy.
            get
            {
                if (history == null)
                {
                    history =(IHistory)Activator.GetObject(typeof(IHistory), Remote.Url("History"));
                }

                return history;
            }

            set
            {
                history = value;
            }
        }       
        #endregion

        #region GetDateFormatted

        /// <summary>
        /// Format the date to user readable format
        /// </summary>

        private string GetDateFormatted(DateTime dt)
        {
 
            // The text built here goes into the "Date/Time" column, and ChartIt turns it back into
            // a DateTime with Convert.ToDateTime. Any change to this format must still parse under
            // the current culture.
            StringBuilder sb = new StringBuilder();
            // This uses a 12-hour clock with milliseconds, and the AM/PM designator tells morning
            // from afternoon. For example, 14:05:09.123 becomes the short date followed by "
            // 02:05:09.123 PM". A culture without designators gets a 24-hour clock instead.
            sb.
            Append(dt.ToShortDateString()).
            Append(dt.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator.Length == 0 ? " HH" : " hh")).
            Append(":").
            Append(dt.ToString("mm")).
            Append(":").
            Append(dt.ToString("ss")).
            Append(dt.ToString(".fff")).
            Append(dt.ToString(" tt"));

            return sb.ToString();
        }

        #endregion
        #region Match
         
        /// <summary>
        /// Match one string against another
        /// </summary>

        bool Match(string name)
        {
            // With nothing selected in lbObjects, no history entry matches, so the listing stays
            // empty.
            if (this.lbObjects.SelectedIndex < 0)
                return false;

            // The name is escaped before anchoring. For example, a selection of "Load.A" gives
            // "^Load\.A$", which matches "load.a" but not "Load.AB" or "LoadxA".
            string pattern = string.Format(matchText, Regex.Escape(this.lbObjects.SelectedItem.ToString()));
            return Regex.Match(name, pattern, RegexOptions.IgnoreCase).Success;
        }

        #endregion
        #region ChartIt

        /// <summary>
        /// Reads the rows already shown in lvData, not the remote history, so List() must run
        /// before a chart has any data.
        /// </summary>
        void ChartIt()
        {
            try
            {
                // zgChart can be missing only before CreateChartControl has run. Reset always
                // creates a new chart after removing the old one.
                if (zgChart == null)
                {
                    CreateChartControl();
                }

                ((PaneBase)zgChart.GraphPane).Title.Text = Application.ProductName + " Chart";
                zgChart.GraphPane.XAxis.Title.Text = "Occurrance";

                // When several unit radios are checked, the last check wins (Hours over Minutes
                // over Seconds). When none is checked the title stays "Time in " and no points are
                // added.
                string report = string.Empty;
                if (this.rbSeconds.CheckState == System.Windows.Forms.CheckState.Checked) report = "Seconds";
                if (this.rbMinutes.CheckState == System.Windows.Forms.CheckState.Checked) report = "Minutes";
                if (this.rbHours.CheckState == System.Windows.Forms.CheckState.Checked) report = "Hours";

                zgChart.GraphPane.YAxis.Title.Text = "Time in " + report;

                // DateTime.MaxValue marks a time that has not been seen yet.
                DateTime dtStart = DateTime.MaxValue;
                DateTime dtEnd   = DateTime.MaxValue;

                PointPairList list  = null;

                int x               = 0;
                list                = new PointPairList();

                // Walks the rows in display order, which is the time order in which the listing
                // added them.
                foreach (ListViewDataItem lvi in this.lvData.Items)
                {
                    
                        // Each Started row replaces any earlier start that has not been paired, so
                        // only the last start before an end counts.
                        if ((string)lvi["Event"] == "Started")
                        {
                            // Parses the text that GetDateFormatted wrote. A value that does not
                            // parse throws, and the catch below reports the error.
                            dtStart = Convert.ToDateTime(lvi["Date/Time"]);
                        }

                        // A Completed or Error row supplies the end time and likewise replaces any
                        // end that has not been paired.
                        if ((string)lvi["Event"] == "Completed" ||
                            (string)lvi["Event"] == "Error")
                        {
                            // Error or Completed
                            dtEnd = Convert.ToDateTime(lvi["Date/Time"]);
                        }

                        // A point is added only when both times are known and the start is
                        // earlier. If the start is not earlier, neither time is reset, and later
                        // rows overwrite them.
                        if (dtStart != DateTime.MaxValue && dtEnd != DateTime.MaxValue)
                        {

                            // Delta time should be positive
                            if (dtStart.CompareTo(dtEnd) < 0)
                            {
                                // Latency
                                TimeSpan start  = new TimeSpan(dtStart.Ticks);
                                // end holds the elapsed time, not a time of day. For example, a
                                // start at 10:00:00 and an end at 10:02:30 give 150 seconds, which
                                // is plotted as 150, 2.5 or about 0.042 depending on the unit.
                                TimeSpan end    = new TimeSpan(dtEnd.Subtract(start).Ticks);
                                // x numbers the plotted pairs from 1, so the X axis counts
                                // occurrences and not clock time.
                                x++;

                                PointPair pointPair;
                                
                                if (rbSeconds.CheckState == System.Windows.Forms.CheckState.Checked)
                                {
                                
                                    // The Tag records when the run started, and the mouse-move
                                    // tooltip shows it.
                                    pointPair      = new PointPair(x, end.TotalSeconds);
                                    pointPair.Tag  = String.Format(toolTipTxt, 
                                                    dtStart.ToShortDateString(),
                                                    dtStart.ToShortTimeString());
                                    list.Add(pointPair);
                                }

                                if (this.rbMinutes.CheckState == System.Windows.Forms.CheckState.Checked)
                                {
                                    pointPair       = new PointPair(x, end.TotalMinutes);
                                    pointPair.Tag   = String.Format(toolTipTxt, 
                                                         dtStart.ToShortDateString(),
                                                         dtStart.ToShortTimeString());
                                    list.Add(pointPair);
                                }
                                
                                if (this.rbHours.CheckState == System.Windows.Forms.CheckState.Checked)
                                {
                                    pointPair       = new PointPair(x, end.TotalHours);
                                    pointPair.Tag   = String.Format(toolTipTxt, 
                                        dtStart.ToShortDateString(),dtStart.ToShortTimeString());

                                        list.Add(pointPair);
                                }

                                // Clearing both times makes the next pair start fresh, so an end
                                // time is never reused for a second start.
                                dtEnd = DateTime.MaxValue;
                                dtStart = DateTime.MaxValue;
                            }
                        }
                }

                // Re-applies the background in case the options form's colours changed since the
                // chart was created.
                zgChart.GraphPane.Fill = new Fill(frmChartOptions.btnSelectBackColorX.BackColor,
                                                  frmChartOptions.btnSelectFillColorX.BackColor,
                                                  45.0F);

                // Each call adds another curve next to the ones already on the pane. Only Reset
                // clears the chart. The symbol name from the options combo box is parsed into
                // ZedGraph's SymbolType without regard to case.
                zgChart.GraphPane.AddCurve(selectedObject + " (" + this.lbObjects.SelectedItem.ToString() + ") at",
                    list,
                    frmChartOptions.btnColorX.BackColor,
                    (SymbolType)Enum.Parse(typeof(SymbolType), frmChartOptions.cbSymbols.SelectedItem.ToString(), true));
                
                zgChart.AxisChange();
                zgChart.Invalidate();
            }

            catch(Exception e)
            {
                // Any failure while building the chart, including a date that does not parse, ends
                // in this message box instead of reaching the caller.
                RadMessageBox.Show("Unexpected error rendering chart: " + e.Message,
                    Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #endregion
        #region Graph_PrintPage
        /// <summary>
        /// CB for print command
        /// </summary>

        private void Graph_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Drawing a clone sized to the control's width and height, offset 20 units from the
            // page corner, leaves the on-screen pane's layout unchanged.
            GraphPane pane      = zgChart.GraphPane.Clone();
            pane.Rect           = new RectangleF(20.0F,
                                                           20.0F,
                                  zgChart.Width,
                                  zgChart.Height);
            pane.Draw( e.Graphics );
        }
        #endregion
        #region DoPrint

        /// <summary>
        /// Print the chart
        /// </summary>

        private void DoPrint()
        {
            // The preview dialog is shown modeless. Graph_PrintPage runs whenever the preview
            // renders the document.
            PrintDocument document = new PrintDocument();
            PrintPreviewDialog pd  = new PrintPreviewDialog();

            document.PrintPage     += new PrintPageEventHandler( Graph_PrintPage );
            pd.Document            = document;
            pd.Show();
        }
        #endregion
        #region SaveToFile
        /// <summary>
        /// Save to file
        /// </summary>

        private void SaveToFile(string fileName)
        {
            try
            {
                // Renders the current chart to an image and writes it to the path chosen in Save.
                // Any failure is reported in the message box below.
                zgChart.GetImage().Save(fileName);
            }

            catch(Exception e)
            {
                RadMessageBox.Show("Unexpected error saving to file: " + e.Message,
                            Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        #endregion
        #region GetList
        
        /// <summary>
        /// Fetch the matching list from history archive
        /// </summary>

        private void GetList(SortedList historyList, SortedList list)
        {
            // Copies each history entry whose object name matches the current selection into the
            // caller's list, converting HistoryData into RunInstance on the way.
            foreach (DictionaryEntry item in historyList) 
            {
                HistoryData historyData   = (HistoryData)item.Value;
                

                if (Match(historyData.ObjectName))
                {
                    RunInstance ri        = new RunInstance();
                    ri.InstanceId         = historyData.InstanceId.ToString();
                    ri.EntryDate          = historyData.EntryDate;
                    ri.LogEventCd         = historyData.LogEventCd;
                    ri.Name               = historyData.ObjectName;
                    
                    // The key starts with the entry time as year-first, zero-padded, 24-hour text,
                    // so the SortedList orders entries by time to the second. The InstanceId
                    // suffix separates entries that share a second, and the history list's own
                    // key those of the same instance.
                    list.Add(ri.EntryDate.ToString("yyyy-MM-dd HH:mm:ss t") + ri.InstanceId + item.Key, ri); 
                }


            }
        }
        #endregion
        #region ProcessObjectRow
        private void ProcessObjectRow(RunInstance ri)
        {
            // The row is added before its cells are filled. The cell keys are the column names
            // that SetupColumnHeaders creates, so the columns must exist first.
            ListViewDataItem lvi        = new ListViewDataItem("EntryDate");
            this.lvData.Items.Add(lvi);

            lvi["Date/Time"]            = GetDateFormatted(ri.EntryDate);

            lvi["Name"]                 = ri.Name;
            // Every row starts out checked.
            lvi.CheckState              = Telerik.WinControls.Enumerations.ToggleState.On;

            // These codes mark start (of an operation, step or job), completion and error. Only
            // they get an image and an Event text, and only they are counted. Any other code
            // yields a row with only date and name.
            if (ri.LogEventCd == 10 || ri.LogEventCd == 11 || ri.LogEventCd == 12)
            {
                // LogEvent.EV_START
                lvi.ImageIndex     = StartedIndex;
                lvi["Event"]       = "Started";
                count++;
            }

            else if (ri.LogEventCd == 20 || ri.LogEventCd == 21 || ri.LogEventCd == 22)
            {
                // LogEvent.EV_COMPLETED
                lvi.ImageIndex   = CompletedIndex;
                lvi["Event"]     = "Completed";
                count++;
            }

            else if (ri.LogEventCd == 1)
            {
                // LogEvent.EV_ERROR
                lvi.ImageIndex   = ErrorIndex;
                lvi["Event"]     = "Error";
                count++;
            }
        }

        #endregion
        #region ProcessOperationList
        /// <summary>
        /// Process the list of Operations in the date range
        /// </summary>

        private void ProcessOperationList()
        {
            // The columns are rebuilt on every listing. This guarantees that the "Date/Time",
            // "Name" and "Event" keys used by ProcessObjectRow and ChartIt exist.
            SetupColumnHeaders();
            SortedList historyList;

            // "None" asks for the history without a date through the overload that takes
            // HistoryListType. Every other choice uses the overload that takes a date specifier
            // and the picker's date.
            if (this.mnuNoneA.Checked)
            {
                historyList = HistoryFacade.Items(
                                FrmMain.CurrentAppName, 
                                HistoryListType.Operation,
                                ObjectTypes.Operation.ToString(),
                                string.Empty,
                                HistoryNode.HistoryLogEvents);
            }
            
            else
            {
                HistoryDateSpecifier spec    = HistoryDateSpecifier.None;
                DateTime dateSpec            = this.dtpStartDate.Value;
                
                // The specifier stays None only when neither date item is checked. If both were
                // checked, StartWith would win because it is tested last.
                if (this.mnuExactA.Checked) spec         = HistoryDateSpecifier.Exact;
                if (this.mnuStartWithA.Checked) spec     = HistoryDateSpecifier.StartWith;

                historyList = HistoryFacade.Items
                    (FrmMain.CurrentAppName,
                    ObjectTypes.Operation.ToString(),
                    string.Empty,
                    spec,
                    dateSpec,
                    HistoryNode.HistoryLogEvents);
            }

            // With no history, the method returns before touching lvData, which List() has already
            // cleared.
            if (historyList.Count == 0)
            {
                FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: 0";
                return;
            }

            // historyList.Count is only a starting capacity. GetList may add fewer entries after
            // matching.
            list                = new SortedList(historyList.Count);
            GetList(historyList, list);

            lvData.Items.Clear();
            count = 0;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (DictionaryEntry item in list) 
                {
                    RunInstance ri = (RunInstance)item.Value;

                    // Operations keep only codes 10, 20 and 1, so step and job events recorded
                    // against the same name are left out of the list.
                    if (ri.LogEventCd == 10 || ri.LogEventCd == 20 || ri.LogEventCd == 1)
                    {
                        ProcessObjectRow(ri);
                    }
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }   

            // The count covers only the rows that ProcessObjectRow marked with an event.
            FrmMain.MyFrmMain.sbStatusListCount.Text = "HistoryItems: " + count.ToString();

           }
        #endregion
        #region ProcessStepList
        /// <summary>
        /// Same steps as ProcessOperationList, for step history.
        /// </summary>
        private void ProcessStepList()
        {
           SetupColumnHeaders();
            SortedList historyList;

            if (this.mnuNoneA.Checked)
            {
                historyList = HistoryFacade.Items(
                    FrmMain.CurrentAppName, 
                    HistoryListType.Step,
                    ObjectTypes.Step.ToString(),
                    string.Empty,
                    HistoryNode.HistoryLogEvents);
            }
            
            else
            {
                HistoryDateSpecifier spec    = HistoryDateSpecifier.None;
                DateTime dateSpec            = this.dtpStartDate.Value;
                
                if (this.mnuExactA.Checked) spec         = HistoryDateSpecifier.Exact;
                if (this.mnuStartWithA.Checked) spec     = HistoryDateSpecifier.StartWith;

                historyList = HistoryFacade.Items
                    (FrmMain.CurrentAppName,
                    ObjectTypes.Step.ToString(),
                    string.Empty,
                    spec,
                    dateSpec,
                    HistoryNode.HistoryLogEvents);
            }

            if (historyList.Count == 0)
            {
                FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: 0";
                return;
            }

            list                = new SortedList(historyList.Count);
            GetList(historyList, list);

            lvData.Items.Clear();
            count = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (DictionaryEntry item in list) 
                {
                    RunInstance ri = (RunInstance)item.Value;

                    // Steps keep only codes 11 and 21. Error code 1 is not listed here, so a
                    // step's error rows never reach the chart.
                    if (ri.LogEventCd == 11 || ri.LogEventCd == 21)
                    {
                        ProcessObjectRow(ri);
                    }
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }   

            FrmMain.MyFrmMain.sbStatusListCount.Text = "History Items: " + count.ToString();
        }
        #endregion
  
        #region AddColumnHeader
        //
        // Assumptions: There is binary compatability between the Items.add method
        //              and the hard-typed variation that we need in the AddColumnHeader call
        // Reason:      Required to turn off the constructor default of .Text = "Item" which
        //              shows in the caller as Collection Item then gets rendered with the actual 
        //              header text.
        //
        protected void AddColumnHeader(RadListView lv, string headerName, int width)
        {
            // The header text also becomes the column's key, which is what the cell indexers on
            // ListViewDataItem look up.
            ListViewDetailColumn lvHeader;

            lvHeader      = new ListViewDetailColumn(headerName);
                            
            lvHeader.Width = width;
            // A width of zero hides the column but keeps it, so its cells can still be read and
            // written.
            if (width == 0) lvHeader.Visible = false;
            lv.Columns.Add(lvHeader);
        }
        #endregion

        #region ListViewSetup
        
        /// <summary>
        /// Switches the list to details view with filtering, column sorting and multi-row
        /// selection, and turns off editing and removing rows.
        /// </summary>
        internal void ListViewSetup(RadListView lv)
        {
            lv.ViewType                                     = ListViewType.DetailsView;
            lv.EnableFiltering                              = true;
            lv.EnableSorting                                = true;
            lv.EnableColumnSort                             = true;
            
            lv.AllowRemove                                  = false;
            lv.AllowEdit                                    = false;
            
            lv.FullRowSelect                                = true;
            lv.MultiSelect                                  = true;         
        }
            #endregion
            #region SetupColumnHeaders
        private void SetupColumnHeaders()
        {                        
            // Clearing before adding keeps repeated listings from stacking duplicate columns.
            ListViewSetup(this.lvData);
            
            this.lvData.Columns.Clear();

            AddColumnHeader(this.lvData, "Date/Time", colHdrDateTimeSize);
            AddColumnHeader(this.lvData, "Name", colHdrNameSize);
            AddColumnHeader(this.lvData, "Event", colHdrEventSize);            
        }
        #endregion
        #region ProcessJobList

        /// <summary>
        /// Process the list of Jobs in the date range
        /// </summary>

        private void ProcessJobList()
        {
            // Same steps as ProcessOperationList, for job history.
            SetupColumnHeaders();

            SortedList historyList;

            if (this.mnuNoneA.Checked)
            {
                historyList = HistoryFacade.Items(
                                FrmMain.CurrentAppName, 
                                HistoryListType.Job,
                                ObjectTypes.Job.ToString(),
                                string.Empty,
                                HistoryNode.HistoryLogEvents);
            }
            
            else
            {
                HistoryDateSpecifier spec    = HistoryDateSpecifier.None;
                DateTime dateSpec            = this.dtpStartDate.Value;
                
                if (this.mnuExactA.Checked) spec         = HistoryDateSpecifier.Exact;
                if (this.mnuStartWithA.Checked) spec     = HistoryDateSpecifier.StartWith;

                historyList = HistoryFacade.Items
                    (FrmMain.CurrentAppName,
                    ObjectTypes.Job.ToString(),
                    string.Empty,
                    spec,
                    dateSpec,
                    HistoryNode.HistoryLogEvents);
            }

            if (historyList.Count == 0)
            {
                FrmMain.MyFrmMain.sbStatusListCount.Text = "History List Items: 0";
                return;
            }

            list                = new SortedList(historyList.Count);
            GetList(historyList, list);

            lvData.Items.Clear();
            count = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (DictionaryEntry item in list) 
                {
                    RunInstance ri = (RunInstance)item.Value;

                    // Jobs keep only codes 12 and 22. As with steps, error rows are not listed.
                    if (ri.LogEventCd == 12 || ri.LogEventCd == 22)
                    {
                        ProcessObjectRow(ri);
                    }
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }  

            // The job count goes to the main form's sbListCount label, not to sbStatusListCount as
            // with operations and steps.
            FrmMain.MyFrmMain.sbListCount.Text = "Items: " + count.ToString();
        }

        #endregion
        #region ProcessChart

        private void ProcessChart()
        {

            // This checks only that lbObjects has entries, not that one of them is selected.
            if (this.lbObjects.Items.Count == 0)
            {
                RadMessageBox.Show("You must select the object to chart.",
                       Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;

            }
            ChartIt();
        }
        #endregion

        #region Chart
        /// <summary>
        /// Button Click
        /// </summary>

        private void Chart()
        {
            ProcessChart();
        }
        #endregion
        #region List
        /// <summary>
        /// List based on history table
        /// </summary>


        private void List()
        {
            // Only the first checked object radio is listed. The early returns still run the
            // finally block, which restores the cursor.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.lvData.Items.Clear();

                if (rbOperations.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    ProcessOperationList();
                    return;
                }

                else if (rbSteps.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    ProcessStepList();
                    return;
                }

                else if (rbJobs.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    ProcessJobList();
                    return;
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region btnList_Click
        /// <summary>
        /// Button Click
        /// </summary>

        private void btnList_Click(object sender, EventArgs e)
        {
            this.List();
        }
        #endregion
        #region btnColor_Click

        private void btnColor_Click(object sender, System.EventArgs e)
        {
            // Cancelling the dialog leaves the current colour unchanged.
            if (this.clrDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The colour is stored on the shared options form's button, which is where ChartIt
            // reads the curve colour.
            frmChartOptions.btnColorX.BackColor = this.clrDialog.Color;
        }


        #endregion
        #region Reset

        /// <summary>
        /// Reset the chart and the filters
        /// </summary>

        internal void Reset()
        {
            // Removing and disposing the old chart discards every curve that ChartIt has added.
            if (zgChart != null)
            {
                this.gbChart.Controls.Remove(zgChart);
                zgChart.Dispose();

            }
            if (lbObjects.Items.Count > 0)
            {
                // Selecting index 0 can raise the selection events, which call List(). The Clear
                // that follows empties lvData again either way.
                lbObjects.SelectedIndex = 0;
            }
            lvData.Items.Clear();

            CreateChartControl();
            // CreateChartControl has already called InitChart, so this call repeats it.
            InitChart();
        }

        #endregion
        #region btnSelectBackColor_Click
        /// <summary>
        /// Button click
        /// </summary>

        private void btnSelectBackColor_Click(object sender, System.EventArgs e)
        {
            if (this.clrDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            frmChartOptions.btnSelectBackColorX.BackColor = this.clrDialog.Color;
        }

        #endregion
        #region btnSelectFillColor_Click
        /// <summary>
        /// Select Fill Color
        /// </summary>

        private void btnSelectFillColor_Click(object sender, System.EventArgs e)
        {
            if (this.clrDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            frmChartOptions.btnSelectFillColorX.BackColor = this.clrDialog.Color;
        }
        #endregion
        #region Save

        /// <summary>
        /// Select a file and save chart.
        /// </summary>

        private void Save()
        {
            // The dialog accepts names of files that do not exist yet, but the folder must exist.
            // The filter offers only .bmp files.
            this.sfDialog.CheckFileExists = false;
            this.sfDialog.CheckPathExists = true;
            this.sfDialog.DefaultExt      = "bmp";
            this.sfDialog.Filter          = "Bit mapped files (*.bmp)|*.bmp";
            if (this.sfDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SaveToFile(this.sfDialog.FileName);
        }
        #endregion
        #region lbObjects_SelectedValueChanged
        /// <summary>
        /// Selected value changed
        /// </summary>

        private void lbObjects_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Both selection events call List(), so one change of selection can run the listing
            // twice.
            this.List();
        }
        #endregion
        #region zgChart_MouseMove
        /// <summary>
        /// Mouse advisory pop up over point
        /// </summary>

        private void zgChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurveItem curve;
            int iPt;
            // FindNearestPoint searches the pane for the point closest to the cursor and returns
            // the curve and the point's index within it.
            bool found = zgChart.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out curve, out iPt);
            
            // Only points that ChartIt created carry a Tag. For those, the tooltip reads, for
            // example, "Job (X) at: <date> <time>".
            if (found && curve[iPt].Tag != null)
            {
                myToolTip.SetToolTip(zgChart, curve.Label.Text + ":" + curve[iPt].Tag.ToString());
            }
        }
        #endregion
        #region SetDate
        /// <summary>
        /// Set date and clear the rest
        /// </summary>

        void SetDate()
        {
            // The date-range buttons always switch to "Start with" mode and show the picker, so
            // the date just set is actually used.
            ClearMenu();
            this.mnuStartWithA.Checked = true;
            this.dtpStartDate.Visible = true;
        }
        #endregion
        #region ResetWindowSize

        void ResetWindowSize()
        {
            // gbChart is docked to the top, so its height is the chart area. Half the control's
            // height sets the splitter back to the middle.
            this.gbChart.Height = this.Height / 2;
        }
        #endregion
        #region sbMsg_DrawItem

        private void sbMsg_DrawItem(object sender, StatusBarDrawItemEventArgs sbMsg)
        {
            // The panel is drawn by its owner. The fixed instruction text replaces sbTxt.Text,
            // which is never shown.
            StringFormat format           = new StringFormat();
            format.Alignment              = StringAlignment.Near;
            format.LineAlignment          = StringAlignment.Near;

            sbMsg.Graphics.FillRectangle(Brushes.LightSteelBlue, sbMsg.Bounds);
            string strBtmMsg = "To create a chart: click Operation, Step or Job, the object to chart, a date button and the Chart button.";
            sbMsg.Graphics.DrawString(strBtmMsg, sbMsg.Font, Brushes.DarkBlue, sbMsg.Bounds, format);
        }
   
        #endregion
    #region ClearMenu

        private void ClearMenu()
        {
            // Every item in tbDate's drop-down is a ToolStripMenuItem, so the cast holds. After
            // the loop the caller checks exactly one item.
            foreach (ToolStripMenuItem item in this.tbDate.DropDownItems)
            {
                item.Checked = false;
            }
        }

        #endregion

        #region Methods - Left Click Menu Items
        /// <summary>
        /// With "None" the date is not sent to the history query, so the picker is hidden.
        /// </summary>
        private void mnuNone_Click(object sender, System.EventArgs e)
        {
            ClearMenu();
            this.mnuNoneA.Checked = true;
            this.dtpStartDate.Visible = false;
        }

        private void mnuStartWith_Click(object sender, System.EventArgs e)
        {
            ClearMenu();
            this.mnuStartWithA.Checked = true;
            this.dtpStartDate.Visible = true;
        }

        private void mnuExact_Click(object sender, System.EventArgs e)
        {
            ClearMenu();
            this.mnuExactA.Checked = true;
            this.dtpStartDate.Visible = true;
        }

        #endregion
        #region HistoryChartControl_Resize
        /// <summary>
        /// Size changed - adjust listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryChartControl_Resize(object sender, System.EventArgs e)
        {
            // Sizes and position are taken from gbBottom's right and bottom edges and from
            // gbTimeUnits' left edge, each adjusted by 50 pixels.
            this.lvData.Width = this.gbBottom.Right - 50;
            this.lvData.Height = this.gbBottom.Bottom - 50;
            this.lvData.Left = this.gbTimeUnits.Left + 50;

            
        }

        internal static HistoryChartControl ChartControl
        {
            get { return chartControl; }
        }

        #endregion

        




        internal System.Windows.Forms.GroupBox GbChart
        {
            get { return this.gbChart; }
        }

       
            
           

        

        internal System.Windows.Forms.GroupBox GbBottom
        {
            get { return this.gbBottom; }
        }

        #region Event methods
        #endregion
        #region tbSave_Click

        private void tbSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        #endregion
        #region tbOne_Click

        private void tbOne_Click(object sender, EventArgs e)
        {
            // The start date is one day before the current time. The 5 and 7 day buttons work the
            // same way with -5 and -7.
            dtpStartDate.Value = DateTime.Now.AddDays(-1);
            SetDate();
        }

        #endregion
        #region tbFive_Click

        private void tbFive_Click(object sender, EventArgs e)
        {
            dtpStartDate.Value = DateTime.Now.AddDays(-5);
            SetDate();

        }
        #endregion
        #region tbSeven_Click

        private void tbSeven_Click(object sender, EventArgs e)
        {
            dtpStartDate.Value = DateTime.Now.AddDays(-7);
            SetDate();
        }
        #endregion
        #region tb31_Click

        private void tb31_Click(object sender, EventArgs e)
        {
            // AddMonths(-1) goes back one calendar month, not 31 days. For example, from 31 March
            // it gives 28 or 29 February.
            dtpStartDate.Value = DateTime.Now.AddMonths(-1);
            SetDate();
        }
        #endregion
        #region tbChart_Click

        private void tbChart_Click(object sender, EventArgs e)
        {
            Chart();
        }


        #endregion
        #region tbReset_Click
        private void tbReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        #endregion
        #region tbResetWindow_Click
        private void tbResetWindow_Click(object sender, EventArgs e)
        {
            ResetWindowSize();
        }

        #endregion
        #region tbOptions_Click

        private void tbOptions_Click(object sender, EventArgs e)
        {

            // The dialog is modal. Colours and the symbol chosen in it take effect on the next
            // InitChart or ChartIt.
            HistoryChartControl.frmChartOptions.ShowDialog();
        }

        #endregion
        #region tbHelp
        private void tbHelp_Click(object sender, EventArgs e)
        {
            AlneNo.SmartBatch.Util.AdminHelp.MyHelp(this, HelpTypes.Topic, HelpTopics.ChartHistoryHtml.ToString());
        }
        #endregion
        #region lbObjects_SelectedIndexChanged

        private void lbObjects_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.List();
        }

        #endregion
        #region lvData_CellFormatting

        private void lvData_CellFormatting(object sender, Telerik.WinControls.UI.ListViewCellFormattingEventArgs e)
        {
        	// Left-aligns the text of every cell, whichever column it is in.
        	e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        }
        #endregion
    }
}
