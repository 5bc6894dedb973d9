/*
 * Shows a user control with four bar charts summarising batch objects, their status and monthly
 * history and audit counts, fetched from a remote server-settings object. InitObjectChart is the
 * refresh path: it pauses the timer, loads DashboardData covering the last 360 days, rebuilds each
 * chart and then recolours them from the palette selected in the list. The timer calls it again
 * while the control is visible, at the interval in seconds set in the spin editor. The build
 * methods share scratch axis fields and GetMax to scale each value axis, and the remoting proxy is
 * cached in a static field shared by every instance.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using Telerik.Charting;
using Telerik.WinControls.UI;
using System.Linq;
using AlneNo.SmartBatch.Data;

#endregion

namespace AlneNo.SmartBatch.SbAdmin {
    public class Dashboard : UserControl {

        /// <summary>
        /// Latest snapshot returned by DashboardInfo; BuildStatusChart and BuildObjectCountChart
        /// read it, so InitObjectChart must assign it before calling them.
        /// </summary>
        DashboardData dbData;
        /// <summary>
        /// Static, so one cached proxy is shared by all Dashboard instances;
        /// GetServerSettingsObject fills it lazily and InitObjectChart reassigns it on each
        /// refresh.
        /// </summary>
        static IServerSettings serverSettings;
        /// <summary>
        /// Scratch reference to the value axis of whichever chart was built last; each build method
        /// overwrites it, so it holds no state between builds.
        /// </summary>
        LinearAxis horizontalAxis;
        CategoricalAxis cAxis;
        /// <summary>
        /// Major step of the last value axis built, always the axis maximum divided by five.
        /// </summary>
        int num;

        private IContainer components = null;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer4;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer2;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        private Telerik.WinControls.UI.RadChartView radCVStatus;
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        private Telerik.WinControls.UI.RadChartView radCVObjectCount;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer3;
        private Telerik.WinControls.UI.SplitPanel splitPanel5;
        private Telerik.WinControls.UI.RadChartView radCVHistoryChart;
        private Telerik.WinControls.UI.SplitPanel splitPanel6;
        private Telerik.WinControls.UI.RadChartView radAuditInfoChart;
        private Telerik.WinControls.UI.SplitPanel splitPanel7;
        private Telerik.WinControls.UI.RadListControl radListPalettes;
        private Telerik.WinControls.UI.SplitPanel splitPanel8;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor spnRefresh;
        /// <summary>
        /// Starts disabled in Dashboard_Load and is re-enabled only in InitObjectChart's finally
        /// block, so ticks begin only after the first refresh attempt.
        /// </summary>
        internal System.Windows.Forms.Timer tmrRefresh;

        /// <summary>
        /// Adds one legend entry with a black border, the given fill, a bold 12-point Courier New
        /// font and the given title.
        /// </summary>
        private void CreateLegendItem(RadChartView chart, Color backColor, string labelText)
        {
            var legend = new LegendItem();
            legend.Element.BorderColor = Color.Black;
            legend.Element.BackColor = backColor;
            legend.Element.IsVisible = true;
            legend.Title = labelText;
            legend.Element.Font = new Font("Courier New", 12, FontStyle.Bold);
            chart.ChartElement.LegendElement.Items.Add(legend);
        }

        private void InitStatusLegend()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            this.radCVStatus.ChartElement.LegendElement.Items.Clear();
            this.radCVStatus.ShowLegend = true;

            // Entries are added in the same order as the categories that BuildStatusChart adds, so
            // entry i and category i describe the same status.
            this.CreateLegendItem(this.radCVStatus, Color.DimGray, "Operation");   // index 0

            this.CreateLegendItem(this.radCVStatus, Color.LightGray, "Step");      // index 1

            this.CreateLegendItem(this.radCVStatus, Color.Silver, "Job");        // index 2

            this.CreateLegendItem(this.radCVStatus, Color.Red, "In Error");    // index 3

            this.CreateLegendItem(this.radCVStatus, Color.Green, "Running");   // index 4

            this.CreateLegendItem(this.radCVStatus, Color.OrangeRed, "Pending");   // index 5

            this.CreateLegendItem(this.radCVStatus, Color.LightBlue, "Waiting");   // index 6

            this.CreateLegendItem(this.radCVStatus, Color.Blue, "Dependency");  // index 7

            this.CreateLegendItem(this.radCVStatus, Color.DarkBlue, "Queued");  // index 8

            this.CreateLegendItem(this.radCVStatus, Color.Firebrick, "Retry");   // index 9

            this.CreateLegendItem(this.radCVStatus, Color.Yellow, "Hold");    // index 10
        }

        Random random = new Random(DateTime.Now.Second);

        Color[] barColors = new Color[] {
            Color.Purple,
            Color.SteelBlue,
            Color.Aqua,
            Color.Yellow,

            Color.Navy,
            Color.Green,
            Color.Blue,
            Color.Red
        };


        public Dashboard() {
            InitializeComponent();
        }

        private void Dashboard_Load(object sender, EventArgs e)
        {
            // The spin value is in seconds; the designer range of 1 to 32767 gives 1000 to
            // 32767000 ms, which fits in an int.
            tmrRefresh.Interval = Convert.ToInt32(spnRefresh.Value * 1000);
            // Kept off until InitObjectChart runs, so no tick arrives before the first load.
            tmrRefresh.Enabled = false;
            this.radCVStatus.Area.View.Palette = Telerik.WinControls.UI.KnownPalette.Cold;
            this.radCVObjectCount.Area.View.Palette = Telerik.WinControls.UI.KnownPalette.Cold;
            this.radCVHistoryChart.Area.View.Palette = Telerik.WinControls.UI.KnownPalette.Cold;
            // Binding the list raises ItemDataBinding, ItemDataBound and CreatingVisualListItem
            // for each entry, which swap in the palette item types.
            this.InitializePaletteListControl();
        }

        private void InitializePaletteListControl()
        {
            List<PaletteObject> dataSource = new List<PaletteObject>();
            dataSource.Add(new PaletteObject("Arctic", Telerik.WinControls.UI.KnownPalette.Arctic));
            dataSource.Add(new PaletteObject("Autumn", Telerik.WinControls.UI.KnownPalette.Autumn));
            dataSource.Add(new PaletteObject("Cold", Telerik.WinControls.UI.KnownPalette.Cold));
            dataSource.Add(new PaletteObject("Flower", Telerik.WinControls.UI.KnownPalette.Flower));
            dataSource.Add(new PaletteObject("Forest", Telerik.WinControls.UI.KnownPalette.Forest));
            dataSource.Add(new PaletteObject("Grayscale", Telerik.WinControls.UI.KnownPalette.Grayscale));
            dataSource.Add(new PaletteObject("Ground", Telerik.WinControls.UI.KnownPalette.Ground));
            dataSource.Add(new PaletteObject("Lilac", Telerik.WinControls.UI.KnownPalette.Lilac));
            dataSource.Add(new PaletteObject("Metro", Telerik.WinControls.UI.KnownPalette.Metro));
            dataSource.Add(new PaletteObject("Natural", Telerik.WinControls.UI.KnownPalette.Natural));
            dataSource.Add(new PaletteObject("Pastel", Telerik.WinControls.UI.KnownPalette.Pastel));
            dataSource.Add(new PaletteObject("Rainbow", Telerik.WinControls.UI.KnownPalette.Rainbow));
            dataSource.Add(new PaletteObject("Spring", Telerik.WinControls.UI.KnownPalette.Spring));
            dataSource.Add(new PaletteObject("Summer", Telerik.WinControls.UI.KnownPalette.Summer));
            dataSource.Add(new PaletteObject("Warm", Telerik.WinControls.UI.KnownPalette.Warm));
            dataSource.Add(new PaletteObject("Windows8", Telerik.WinControls.UI.KnownPalette.Windows8));
            dataSource.Add(new PaletteObject("Sun", Telerik.WinControls.UI.KnownPalette.Sun));

            // The display text of each item is the palette name, which BuildStatusChart and
            // SetChartColors pass to ChartPalette.FromKnownPalette, so each name must match a
            // KnownPalette member.
            this.radListPalettes.DisplayMember = "Name";
            this.radListPalettes.ValueMember = "Palette";
            this.radListPalettes.DataSource = dataSource;
        }

        private void BuildStatusChart()
        {
            // One slot per bar over three series and nine status classes; only the largest value
            // is read, to size the value axis.
            int[] arr = new int[3 * 9]; //9 classifications in each operation, step and job.
            // Counts how many of the three totals (operations, steps, jobs) are above zero, so it
            // ends between 0 and 3.
            int j = 0;   // count the number of series

            // Clearing first drops the designer sample series and the bars of the previous
            // refresh.
            this.radCVStatus.Series.Clear();

            // Throws if no palette is selected; InitObjectChart's catch absorbs that, and the
            // refresh then ends without a chart update.
            this.radCVStatus.Area.View.Palette = ChartPalette.FromKnownPalette(this.radListPalettes.SelectedItem.Text);

            // The operation series carries all eleven categories (three totals plus eight
            // statuses), while the step and job series carry only the eight status categories.
            BarSeries operationSeries = new BarSeries("Operation", "Operation");
            BarSeries stepSeries = new BarSeries("Step", "Step");
            BarSeries jobSeries = new BarSeries("Job", "Job");

            operationSeries.LegendTitle = "Operations";
            stepSeries.LegendTitle = "Steps";
            jobSeries.LegendTitle = "Jobs";

            // Order 1 : Operations
            operationSeries.DataPoints.Add(new CategoricalDataPoint(dbData.StatusCountOperations, "Operations"));
            arr[0] = dbData.StatusCountOperations;
            if (dbData.StatusCountOperations > 0) {
                j++;
            }

            // Order 2 : Steps
            operationSeries.DataPoints.Add(new CategoricalDataPoint(dbData.StatusCountSteps, "Steps"));
            arr[1] = dbData.StatusCountSteps;
            if (dbData.StatusCountSteps > 0) {
                j++;
            }

            // Order 3 : Jobs
            operationSeries.DataPoints.Add(new CategoricalDataPoint(dbData.StatusCountJobs, "Jobs"));
            arr[2] = dbData.StatusCountJobs;
            if (dbData.StatusCountJobs > 0) {
                j++;
            }

            // Order 4 : Error Counts
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusErrorOperCount, "In Error"));
            arr[3] = dbData.StatusErrorOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusErrorStepCount, "In Error"));
            arr[4] = dbData.StatusErrorStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusErrorJobCount, "In Error"));
            arr[5] = dbData.StatusErrorJobCount;

            // Order 5 : Running
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRunningOperCount, "Running"));
            arr[6] = dbData.StatusRunningOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRunningStepCount, "Running"));
            arr[7] = dbData.StatusRunningStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRunningJobCount, "Running"));
            arr[8] = dbData.StatusRunningJobCount;

            // Order 6 : Pending
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusPendingOperCount, "Pending"));
            arr[9] = dbData.StatusPendingOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusPendingStepCount, "Pending"));
            arr[10] = dbData.StatusPendingStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusPendingJobCount, "Pending"));
            arr[11] = dbData.StatusPendingJobCount;

            // Order 7 : Waiting
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitingOperCount, "Waiting"));
            arr[12] = dbData.StatusWaitingOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitingStepCount, "Waiting"));
            arr[13] = dbData.StatusWaitingStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitingJobCount, "Waiting"));
            arr[14] = dbData.StatusWaitingJobCount;

            // Order 8 : Dependency
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitDependsOperCount, "Dependency"));
            arr[15] = dbData.StatusWaitDependsOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitDependsStepCount, "Dependency"));
            arr[16] = dbData.StatusWaitDependsStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusWaitDependsJobCount, "Dependency"));
            arr[17] = dbData.StatusWaitDependsJobCount;

            // Order 9 : Queued
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusQueuedOperCount, "Queued"));
            arr[18] = dbData.StatusQueuedOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusQueuedStepCount, "Queued"));
            arr[19] = dbData.StatusQueuedStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusQueuedJobCount, "Queued"));
            arr[20] = dbData.StatusQueuedJobCount;

            // Order 10 : Retry
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRetryOperCount, "Retry"));
            arr[21] = dbData.StatusRetryOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRetryStepCount, "Retry"));
            arr[22] = dbData.StatusRetryStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusRetryJobCount, "Retry"));
            arr[23] = dbData.StatusRetryJobCount;

            // Order 11 : Hold
            operationSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusHoldOperCount, "Hold"));
            arr[24] = dbData.StatusHoldOperCount;
            stepSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusHoldStepCount, "Hold"));
            arr[25] = dbData.StatusHoldStepCount;
            jobSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.StatusHoldJobCount, "Hold"));
            arr[26] = dbData.StatusHoldJobCount;

            this.radCVStatus.Series.Add(operationSeries);
            this.radCVStatus.Series.Add(stepSeries);
            this.radCVStatus.Series.Add(jobSeries);
            // Relies on the designer order of categorical axis first and linear axis second; if
            // that order changed, the as casts give null and the next assignments throw.
            this.horizontalAxis = this.radCVStatus.Axes[1] as LinearAxis;
            this.cAxis = this.radCVStatus.Axes[0] as CategoricalAxis;
            this.cAxis.ForeColor = Color.Blue;

            this.horizontalAxis.Minimum = 0;
            // Example: a largest value of 37 gives a maximum of 50, and the next line gives a
            // major step of 10, so five gridlines.
            this.horizontalAxis.Maximum = GetMax(arr.Max());
            this.num = Convert.ToInt32(this.horizontalAxis.Maximum / 5);
            this.horizontalAxis.MajorStep = this.num;
            this.horizontalAxis.ForeColor = Color.Blue;

            // Highlite bars with errors (red border)
            for (var x = 0; x < 3; x++) {
                // StatusErrorCount is read from the snapshot and not from the per-type error
                // counts stored above.
                if (dbData.StatusErrorCount > 0) {
                    // Example: with operation, step and job totals all above zero, j is 3, so the
                    // bar child at index 4 of each of the three series gets a red border.
                    this.radCVStatus.Series[x].Children[j + 1].BorderColor = Color.Red;
                }
            }
        }

        // This function builds the graph for object counts
        private void BuildObjectCountChart()
        {
            // Init the series
            this.radCVObjectCount.Series.Clear();
            // Builds a single series of object and dependency counts in a fixed category order and
            // scales the value axis from the largest count.
            BarSeries countSeries = new BarSeries("Object", "Count");
            countSeries.Name = "Q1";
            // Only used to find the maximum for the value axis; a slot never written stays 0 and
            // cannot raise that maximum, since every count is compared against it.
            int[] arr = new int[ 12 ]; // 12 different counts

            // Order 1 : Operation Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountOperations, "Operations"));
            arr[ 0 ] = dbData.CountOperations;

            // Order 2 : Steps Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountSteps, "Steps"));
            arr [ 1 ] = dbData.CountSteps;

            // Order 3 : Jobs Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountJobs, "Jobs"));
            arr[ 2 ] = dbData.CountJobs;

            // Shows in legend
            countSeries.IsVisibleInLegend = true;

            // Order 4 : Schedule Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountSchedules, "Schedules"));
            arr[ 3 ] = dbData.CountSchedules;

            // Order 5 : File Exists Depends Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.DependencyCountFileExistence, "Depends File Exists"));
            arr[ 4 ] = dbData.DependencyCountFileExistence;

            // Order 6 : File Watch Depends Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.DependencyCountFileWatch, "Depends File Watch"));
            arr[ 5 ] = dbData.DependencyCountFileWatch;

            // Order 7 : File Watch Depends Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.DependencyCountFileWatch, "Depends File Watch"));
            arr[ 5 ] = dbData.DependencyCountFileWatch;

            // Order 8 : Object Depends Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.DependencyCountObjectToObject, "Depends Object"));
            arr[ 6 ] = dbData.DependencyCountObjectToObject;

            // Order 9 : Parameters Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountParameters, "Parameters"));
            arr[ 7 ] = dbData.CountParameters;

            // Order 10 : Param Groups Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountParameterGroups, "Param Groups"));
            arr[ 8 ] = dbData.CountParameterGroups;

            // Order 11 : Operators Count
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountOperators, "Operators"));
            arr[ 9 ] = dbData.CountOperators;

            // Order 12 : Alert Lists
            countSeries.DataPoints.Add(new CategoricalDataPoint((double)dbData.CountAlertLists, "Alert Lists"));
            arr[ 10 ] = dbData.CountAlertLists;

            this.radCVObjectCount.Series.Add(countSeries);
            // Same designer axis order as the status chart: index 0 categorical, index 1 linear.
            this.horizontalAxis = this.radCVObjectCount.Axes[1] as LinearAxis;
            this.cAxis = this.radCVObjectCount.Axes[0] as CategoricalAxis;
            this.cAxis.ForeColor = Color.Blue;

            this.horizontalAxis.Minimum = 0;
            this.horizontalAxis.Maximum = GetMax(arr.Max());
            this.num = Convert.ToInt32(this.horizontalAxis.Maximum / 5);
            this.horizontalAxis.MajorStep = this.num;
            this.horizontalAxis.ForeColor = Color.Blue;
            // Unlike the other charts, this value axis is drawn with a single border.
            this.horizontalAxis.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;

        }

        /// <summary>
        /// Plots one bar per entry of the server's month-keyed history counts, in the dictionary's
        /// enumeration order.
        /// </summary>
        private void BuildHistoryByMonthAndYearChart()
        {
            // Init the chart
            this.radCVHistoryChart.Series.Clear();
            BarSeries history = new BarSeries("History Date", "Count");
            int i = 0;
            int[] arr;
            // Each entry's key must convert to DateTime and its value to int; a failing conversion
            // throws and is swallowed by InitObjectChart.
            var historyByMonth = serverSettings.HistoryCountsByMonth();
            arr = new int[historyByMonth.Count];
            foreach (DictionaryEntry de in historyByMonth) {
                DateTime key = Convert.ToDateTime(de.Key);
                int val = Convert.ToInt32(de.Value);
                // Labels use the abbreviated month name and four-digit year, so two keys in the
                // same month would share one category label.
                history.DataPoints.Add(new CategoricalDataPoint(val, key.ToString("MMM-yyyy")));
                arr[i++] = val;
            }
            this.radCVHistoryChart.Series.Add(history);
            this.horizontalAxis = this.radCVHistoryChart.Axes[1] as LinearAxis;
            this.horizontalAxis.Minimum = 0;
            // With no history the array is empty and Max would throw, so 0 is passed instead;
            // GetMax(0) gives 10 and the step becomes 2.
            this.horizontalAxis.Maximum = GetMax(arr.Length > 0 ? arr.Max() : 0);
            this.num = Convert.ToInt32(this.horizontalAxis.Maximum / 5);
            this.horizontalAxis.MajorStep = this.num;
            this.horizontalAxis.ForeColor = Color.Blue;
            cAxis = this.radCVHistoryChart.Axes[0] as CategoricalAxis;
            cAxis.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Same steps as the history chart, applied to the server's monthly audit-info counts.
        /// </summary>
        private void BuildAuditInfoChart()
        {
            // Init the chart
            this.radAuditInfoChart.Series.Clear();
            BarSeries auditInfo = new BarSeries("Audit Date", "Count");
            int i = 0;
            int[] arr;
            var auditInfoByMonth = serverSettings.AuditInfoCountsByMonth();
            arr = new int[auditInfoByMonth.Count];
            foreach (DictionaryEntry de in auditInfoByMonth) {
                DateTime key = Convert.ToDateTime(de.Key);
                int val = Convert.ToInt32(de.Value);
                auditInfo.DataPoints.Add(new CategoricalDataPoint(val, key.ToString("MMM-yyyy")));
                arr[i++] = val;
            }
            this.radAuditInfoChart.Series.Add(auditInfo);
            this.horizontalAxis = this.radAuditInfoChart.Axes[1] as LinearAxis;
            this.horizontalAxis.Minimum = 0;
            // An empty result leads to a 0-to-10 axis here as well, with no bars.
            this.horizontalAxis.Maximum = GetMax(arr.Length > 0 ? arr.Max() : 0);
            this.num = Convert.ToInt32(this.horizontalAxis.Maximum / 5);
            this.horizontalAxis.MajorStep = this.num;
            this.horizontalAxis.ForeColor = Color.Blue;
            cAxis = this.radAuditInfoChart.Axes[0] as CategoricalAxis;
            cAxis.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Loads the dashboard data and rebuilds all charts.
        /// </summary>
        internal void InitObjectChart() {
            // Stopping the timer first keeps a tick from starting a second refresh while this one
            // is still fetching data.
            try {
                this.tmrRefresh.Enabled = false;
                FrmMain.MyFrmMain.tvMain.BringToFront();
                // Returning here still runs the finally block, so the timer is re-enabled even
                // when nothing was refreshed.
                if (!this.Visible) {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                // Returns the cached proxy if one exists, otherwise creates it.
                serverSettings = GetServerSettingsObject();

                // Requests data for the 360 days up to now, one TimeSpan of 360 days before
                // DateTime.Now.
                dbData = serverSettings.DashboardInfo(DateTime.Now.Subtract(new TimeSpan(360, 0, 0, 0)),
                    DateTime.Now);

                // SetChartColors comes last because it colours the bar children that the build
                // methods have just created.
                this.BuildStatusChart();
                this.BuildObjectCountChart();
                this.BuildHistoryByMonthAndYearChart();
                this.BuildAuditInfoChart();
                this.SetChartColors();

                FrmMain.MyFrmMain.SetDashBoardView(true);

                return;
            }
            catch (Exception) {
                return;
            }
            finally {
                Cursor.Current = Cursors.Default;
                // Runs on every exit path, so periodic refresh continues after a failure or an
                // early return.
                this.tmrRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Rounds a value up to the first bucket strictly above it, so the tallest bar never
        /// reaches the top of the axis. Examples: 9 gives 10, 10 gives 25, 37 gives 50, 999 gives
        /// 1000; zero and negative values give 10, and anything from 1,000,000 up gives 10,000,000.
        /// </summary>
        private int GetMax(int val)
        {
            if (val < 10)
            {
                return 10;
            }
            else if (val < 25)
            {
                return 25;
            }
            else if (val < 50)
            {
                return 50;
            }
            else if (val < 100)
            {
                return 100;
            }
            else if (val < 200)
            {
                return 200;
            }
            else if (val < 500)
            {
                return 500;
            }
            else if (val < 1000)
            {
                return 1000;
            }
            else if (val < 5000)
            {
                return 5000;
            }
            else if (val < 10000)
            {
                return 10000;
            }
            else if (val < 20000)
            {
                return 20000;
            }
            else if (val < 50000)
            {
                return 50000;
            }
            else if (val < 100000)
            {
                return 100000;
            }
            else if (val < 500000)
            {
                return 500000;
            }
            else if (val < 1000000)
            {
                return 1000000;
            }
            else
            {
                return 10000000;
            }
        }

        /// <summary>
        /// Builds a remoting proxy for IFacade at the address that Remote.Url derives from the
        /// given string; Activator.GetObject creates only the proxy, so no call reaches the server
        /// here.
        /// </summary>
        public IFacade GetFacadeObject(string url) {
            return
              (IFacade)
              Activator.GetObject(
                typeof(IFacade),
                Remote.Url(url));
        }

        /// <summary>
        /// Creates the proxy only on first use and caches it in the static field for later calls
        /// from any instance.
        /// </summary>
        internal static IServerSettings GetServerSettingsObject() {
            if (serverSettings == null)
                serverSettings =
                  (IServerSettings)
                  Activator.GetObject(
                    typeof(IServerSettings),
                    Remote.Url(FacadeUrl.ServerSettings.ToString()));
            return serverSettings;
        }

        private void timeRefresh_Tick(object sender, EventArgs e) {
            // Ticks that arrive while the control is hidden are skipped without stopping the
            // timer.
            if (this.Visible) {
                this.InitObjectChart();
            }
        }

        private void spnRefresh_ValueChanged_1(object sender, EventArgs e) {
            // Stopping and restarting makes the new interval count from now instead of from the
            // previous tick.
            tmrRefresh.Stop();
            tmrRefresh.Interval = Convert.ToInt32(spnRefresh.Value * 1000);
            tmrRefresh.Start();
        }

        /// <summary>
        /// Colours each bar of the chart's first series with one palette fill, wrapping through the
        /// first eight fills of the palette.
        /// </summary>
        private void ColorChart(RadChartView chart, ChartPalette pal)
        {
            int k = 0;
            for (int i = 0; i < chart.Series[0].Children.Count; i++)
            {
                k = i;
                // For i above 7, DivRem writes i modulo 8 into k; for example bar 10 gets palette
                // entry 2 and bar 8 gets entry 0.
                if (i > 7) //This is because there are only 8 colors in the palette
                {
                    Math.DivRem(i, 8, out k);
                }
                // Only the first series is coloured, so this suits the single-series charts it is
                // called for.
                chart.Series[0].Children[i].BackColor = pal.GlobalEntries[k].Fill;
            }
        }

        private void SetChartColors()
        {
            // Uses the selected item's ToString, whereas BuildStatusChart uses its Text; both must
            // yield a KnownPalette name.
            ChartPalette palette = Telerik.WinControls.UI.ChartPalette.FromKnownPalette(this.radListPalettes.SelectedItem.ToString());
            // Legend entry i takes palette fill i, so the palette must have at least as many
            // global entries as the legend has items.
            for (int i = 0; i < this.radCVStatus.ChartElement.LegendElement.Items.Count; i++)
            {
                this.radCVStatus.ChartElement.LegendElement.Items[i].Element.BackColor = palette.GlobalEntries[i].Fill;
            }
            // The status chart's bars are not recoloured here; its colours come from the palette
            // set on its view in BuildStatusChart.
            this.ColorChart(this.radCVObjectCount, palette);
            this.ColorChart(this.radCVHistoryChart, palette);
            this.ColorChart(this.radAuditInfoChart, palette);
        }

        private void radListPalettes_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs args)
        {
            // Recolours existing bars at once without fetching new data.
            SetChartColors();
        }

        private void radListPalettes_ItemDataBound(object sender, ListItemDataBoundEventArgs args)
        {
            // The cast holds because ItemDataBinding has already replaced every new item with a
            // PaletteListDataItem.
            PaletteListDataItem item = (PaletteListDataItem)args.NewItem;
            PaletteObject paletteObj = (PaletteObject)item.DataBoundItem;
            // Copies the bound PaletteObject's palette onto the list item.
            item.Palette = paletteObj.Palette;
        }

        private void radListPalettes_ItemDataBinding(object sender, ListItemDataBindingEventArgs args)
        {
            // Runs before ItemDataBound for each item, giving it the palette-aware data item type.
            args.NewItem = new PaletteListDataItem();
        }

        private void radListPalettes_CreatingVisualListItem(object sender, CreatingVisualListItemEventArgs args)
        {
            // Supplies the visual item type used to draw each palette entry in the list.
            args.VisualItem = new PaletteListVisualItem();
        }

        private void Dashboard_Enter(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes the timer, which was created with
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the left split shows the status and object-count charts stacked, and
        /// the right split shows the history chart, the audit chart, the palette list and the
        /// refresh-interval editor. The sample A to E data points here appear only until each build
        /// method clears its chart's series, and the timer interval of 1000 is replaced in
        /// Dashboard_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.CartesianArea cartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis1 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis1 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.BarSeries barSeries1 = new Telerik.WinControls.UI.BarSeries();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint1 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint2 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint3 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint4 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint5 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.WinControls.UI.CartesianArea cartesianArea2 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis2 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis2 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.BarSeries barSeries2 = new Telerik.WinControls.UI.BarSeries();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint6 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint7 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint8 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint9 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint10 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.WinControls.UI.CartesianArea cartesianArea3 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis3 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis3 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.BarSeries barSeries3 = new Telerik.WinControls.UI.BarSeries();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint11 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint12 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint13 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint14 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint15 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.WinControls.UI.CartesianArea cartesianArea4 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis4 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis4 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.BarSeries barSeries4 = new Telerik.WinControls.UI.BarSeries();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint16 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint17 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint18 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint19 = new Telerik.Charting.CategoricalDataPoint();
            Telerik.Charting.CategoricalDataPoint categoricalDataPoint20 = new Telerik.Charting.CategoricalDataPoint();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.radSplitContainer4 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.radCVStatus = new Telerik.WinControls.UI.RadChartView();
            this.splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.radCVObjectCount = new Telerik.WinControls.UI.RadChartView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.radCVHistoryChart = new Telerik.WinControls.UI.RadChartView();
            this.splitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.radAuditInfoChart = new Telerik.WinControls.UI.RadChartView();
            this.splitPanel7 = new Telerik.WinControls.UI.SplitPanel();
            this.radListPalettes = new Telerik.WinControls.UI.RadListControl();
            this.splitPanel8 = new Telerik.WinControls.UI.SplitPanel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spnRefresh = new Telerik.WinControls.UI.RadSpinEditor();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer4)).BeginInit();
            this.radSplitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).BeginInit();
            this.radSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            this.splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCVStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
            this.splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCVObjectCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer3)).BeginInit();
            this.radSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel5)).BeginInit();
            this.splitPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCVHistoryChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel6)).BeginInit();
            this.splitPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radAuditInfoChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel7)).BeginInit();
            this.splitPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListPalettes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel8)).BeginInit();
            this.splitPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.radSplitContainer4);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(893, 596);
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            // 
            // radSplitContainer4
            // 
            this.radSplitContainer4.Controls.Add(this.splitPanel1);
            this.radSplitContainer4.Controls.Add(this.splitPanel2);
            this.radSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer4.Name = "radSplitContainer4";
            this.radSplitContainer4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer4.Size = new System.Drawing.Size(893, 596);
            this.radSplitContainer4.TabIndex = 22;
            this.radSplitContainer4.TabStop = false;
            this.radSplitContainer4.Text = "radSplitContainer1";
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radSplitContainer2);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(644, 596);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2240788F, 0F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(256, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // radSplitContainer2
            // 
            this.radSplitContainer2.Controls.Add(this.splitPanel3);
            this.radSplitContainer2.Controls.Add(this.splitPanel4);
            this.radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer2.Name = "radSplitContainer2";
            this.radSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer2.Size = new System.Drawing.Size(644, 596);
            this.radSplitContainer2.TabIndex = 0;
            this.radSplitContainer2.TabStop = false;
            this.radSplitContainer2.Text = "radSplitContainer2";
            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.radCVStatus);
            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel3.Size = new System.Drawing.Size(644, 296);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            // 
            // radCVStatus
            // 
            this.radCVStatus.AreaDesign = cartesianArea1;
            categoricalAxis1.IsPrimary = true;
            categoricalAxis1.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            categoricalAxis1.LabelRotationAngle = 300D;
            categoricalAxis1.Title = "";
            linearAxis1.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis1.IsPrimary = true;
            linearAxis1.LabelRotationAngle = 300D;
            linearAxis1.MajorStep = 10D;
            linearAxis1.TickOrigin = null;
            linearAxis1.Title = "";
            this.radCVStatus.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis1,
            linearAxis1});
            this.radCVStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCVStatus.LegendTitle = "Status Objects:";
            this.radCVStatus.Location = new System.Drawing.Point(0, 0);
            this.radCVStatus.Name = "radCVStatus";
            categoricalDataPoint1.Category = "A";
            categoricalDataPoint1.Label = 80D;
            categoricalDataPoint1.Value = 80D;
            categoricalDataPoint2.Category = "B";
            categoricalDataPoint2.Label = 23D;
            categoricalDataPoint2.Value = 23D;
            categoricalDataPoint3.Category = "C";
            categoricalDataPoint3.Label = 41D;
            categoricalDataPoint3.Value = 41D;
            categoricalDataPoint4.Category = "D";
            categoricalDataPoint4.Label = 10D;
            categoricalDataPoint4.Value = 10D;
            categoricalDataPoint5.Category = "E";
            categoricalDataPoint5.Label = 96D;
            categoricalDataPoint5.Value = 96D;
            barSeries1.DataPoints.AddRange(new Telerik.Charting.DataPoint[] {
            categoricalDataPoint1,
            categoricalDataPoint2,
            categoricalDataPoint3,
            categoricalDataPoint4,
            categoricalDataPoint5});
            barSeries1.HorizontalAxis = categoricalAxis1;
            barSeries1.LabelMode = Telerik.WinControls.UI.BarLabelModes.Top;
            barSeries1.LegendTitle = null;
            barSeries1.VerticalAxis = linearAxis1;
            this.radCVStatus.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            barSeries1});
            this.radCVStatus.ShowGrid = false;
            this.radCVStatus.ShowLegend = true;
            this.radCVStatus.ShowTitle = true;
            this.radCVStatus.ShowToolTip = true;
            this.radCVStatus.Size = new System.Drawing.Size(644, 296);
            this.radCVStatus.TabIndex = 20;
            this.radCVStatus.Text = "radChartView1";
            this.radCVStatus.Title = "Current Status";
            // 
            // splitPanel4
            // 
            this.splitPanel4.Controls.Add(this.radCVObjectCount);
            this.splitPanel4.Location = new System.Drawing.Point(0, 300);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel4.Size = new System.Drawing.Size(644, 296);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            this.splitPanel4.Text = "splitPanel4";
            // 
            // radCVObjectCount
            // 
            cartesianArea2.GridDesign.DrawHorizontalFills = false;
            cartesianArea2.GridDesign.DrawVerticalFills = false;
            cartesianArea2.GridDesign.DrawVerticalStripes = false;
            cartesianArea2.ShowGrid = true;
            this.radCVObjectCount.AreaDesign = cartesianArea2;
            categoricalAxis2.IsPrimary = true;
            categoricalAxis2.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            categoricalAxis2.LabelRotationAngle = 300D;
            categoricalAxis2.Title = "";
            linearAxis2.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis2.IsPrimary = true;
            linearAxis2.LabelRotationAngle = 270D;
            linearAxis2.MajorStep = 10D;
            linearAxis2.TickOrigin = null;
            linearAxis2.Title = "";
            this.radCVObjectCount.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis2,
            linearAxis2});
            this.radCVObjectCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCVObjectCount.Location = new System.Drawing.Point(0, 0);
            this.radCVObjectCount.Name = "radCVObjectCount";
            categoricalDataPoint6.Category = "A";
            categoricalDataPoint6.Label = 84D;
            categoricalDataPoint6.Value = 84D;
            categoricalDataPoint7.Category = "B";
            categoricalDataPoint7.Label = 76D;
            categoricalDataPoint7.Value = 76D;
            categoricalDataPoint8.Category = "C";
            categoricalDataPoint8.Label = 80D;
            categoricalDataPoint8.Value = 80D;
            categoricalDataPoint9.Category = "D";
            categoricalDataPoint9.Label = 29D;
            categoricalDataPoint9.Value = 29D;
            categoricalDataPoint10.Category = "E";
            categoricalDataPoint10.Label = 95D;
            categoricalDataPoint10.Value = 95D;
            barSeries2.DataPoints.AddRange(new Telerik.Charting.DataPoint[] {
            categoricalDataPoint6,
            categoricalDataPoint7,
            categoricalDataPoint8,
            categoricalDataPoint9,
            categoricalDataPoint10});
            barSeries2.HorizontalAxis = categoricalAxis2;
            barSeries2.LabelMode = Telerik.WinControls.UI.BarLabelModes.Top;
            barSeries2.LegendTitle = null;
            barSeries2.VerticalAxis = linearAxis2;
            this.radCVObjectCount.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            barSeries2});
            this.radCVObjectCount.ShowTitle = true;
            this.radCVObjectCount.ShowToolTip = true;
            this.radCVObjectCount.Size = new System.Drawing.Size(644, 296);
            this.radCVObjectCount.TabIndex = 19;
            this.radCVObjectCount.Text = "radChartView1";
            this.radCVObjectCount.Title = "Object Counts";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radSplitContainer3);
            this.splitPanel2.Location = new System.Drawing.Point(648, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(245, 596);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2240788F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-256, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // radSplitContainer3
            // 
            this.radSplitContainer3.Controls.Add(this.splitPanel5);
            this.radSplitContainer3.Controls.Add(this.splitPanel6);
            this.radSplitContainer3.Controls.Add(this.splitPanel7);
            this.radSplitContainer3.Controls.Add(this.splitPanel8);
            this.radSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer3.Name = "radSplitContainer3";
            this.radSplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer3.Size = new System.Drawing.Size(245, 596);
            this.radSplitContainer3.TabIndex = 25;
            this.radSplitContainer3.TabStop = false;
            this.radSplitContainer3.Text = "radSplitContainer3";
            // 
            // splitPanel5
            // 
            this.splitPanel5.Controls.Add(this.radCVHistoryChart);
            this.splitPanel5.Location = new System.Drawing.Point(0, 0);
            this.splitPanel5.Name = "splitPanel5";
            this.splitPanel5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel5.Size = new System.Drawing.Size(245, 245);
            this.splitPanel5.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1690341F);
            this.splitPanel5.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 119);
            this.splitPanel5.TabIndex = 0;
            this.splitPanel5.TabStop = false;
            this.splitPanel5.Text = "splitPanel5";
            // 
            // radCVHistoryChart
            // 
            this.radCVHistoryChart.AreaDesign = cartesianArea3;
            categoricalAxis3.IsPrimary = true;
            categoricalAxis3.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            categoricalAxis3.LabelRotationAngle = 300D;
            categoricalAxis3.Title = "";
            linearAxis3.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis3.IsPrimary = true;
            linearAxis3.LabelRotationAngle = 300D;
            linearAxis3.MajorStep = 10D;
            linearAxis3.TickOrigin = null;
            linearAxis3.Title = "";
            this.radCVHistoryChart.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis3,
            linearAxis3});
            this.radCVHistoryChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCVHistoryChart.Location = new System.Drawing.Point(0, 0);
            this.radCVHistoryChart.Name = "radCVHistoryChart";
            categoricalDataPoint11.Category = "A";
            categoricalDataPoint11.Label = 50D;
            categoricalDataPoint11.Value = 50D;
            categoricalDataPoint12.Category = "B";
            categoricalDataPoint12.Label = 11D;
            categoricalDataPoint12.Value = 11D;
            categoricalDataPoint13.Category = "C";
            categoricalDataPoint13.Label = 84D;
            categoricalDataPoint13.Value = 84D;
            categoricalDataPoint14.Category = "D";
            categoricalDataPoint14.Label = 95D;
            categoricalDataPoint14.Value = 95D;
            categoricalDataPoint15.Category = "E";
            categoricalDataPoint15.Label = 28D;
            categoricalDataPoint15.Value = 28D;
            barSeries3.DataPoints.AddRange(new Telerik.Charting.DataPoint[] {
            categoricalDataPoint11,
            categoricalDataPoint12,
            categoricalDataPoint13,
            categoricalDataPoint14,
            categoricalDataPoint15});
            barSeries3.HorizontalAxis = categoricalAxis3;
            barSeries3.LabelMode = Telerik.WinControls.UI.BarLabelModes.Top;
            barSeries3.VerticalAxis = linearAxis3;
            this.radCVHistoryChart.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            barSeries3});
            this.radCVHistoryChart.ShowGrid = false;
            this.radCVHistoryChart.ShowTitle = true;
            this.radCVHistoryChart.ShowToolTip = true;
            this.radCVHistoryChart.Size = new System.Drawing.Size(245, 245);
            this.radCVHistoryChart.TabIndex = 1;
            this.radCVHistoryChart.Text = "v";
            this.radCVHistoryChart.Title = "History by Month";
            // 
            // splitPanel6
            // 
            this.splitPanel6.Controls.Add(this.radAuditInfoChart);
            this.splitPanel6.Location = new System.Drawing.Point(0, 249);
            this.splitPanel6.Name = "splitPanel6";
            this.splitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel6.Size = new System.Drawing.Size(245, 246);
            this.splitPanel6.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1704545F);
            this.splitPanel6.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 120);
            this.splitPanel6.TabIndex = 1;
            this.splitPanel6.TabStop = false;
            this.splitPanel6.Text = "splitPanel6";
            // 
            // radAuditInfoChart
            // 
            this.radAuditInfoChart.AreaDesign = cartesianArea4;
            categoricalAxis4.IsPrimary = true;
            categoricalAxis4.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            categoricalAxis4.LabelRotationAngle = 300D;
            categoricalAxis4.Title = "";
            linearAxis4.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis4.IsPrimary = true;
            linearAxis4.LabelRotationAngle = 300D;
            linearAxis4.MajorStep = 10D;
            linearAxis4.TickOrigin = null;
            linearAxis4.Title = "";
            this.radAuditInfoChart.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis4,
            linearAxis4});
            this.radAuditInfoChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radAuditInfoChart.Location = new System.Drawing.Point(0, 0);
            this.radAuditInfoChart.Name = "radAuditInfoChart";
            categoricalDataPoint16.Category = "A";
            categoricalDataPoint16.Label = 50D;
            categoricalDataPoint16.Value = 50D;
            categoricalDataPoint17.Category = "B";
            categoricalDataPoint17.Label = 11D;
            categoricalDataPoint17.Value = 11D;
            categoricalDataPoint18.Category = "C";
            categoricalDataPoint18.Label = 84D;
            categoricalDataPoint18.Value = 84D;
            categoricalDataPoint19.Category = "D";
            categoricalDataPoint19.Label = 95D;
            categoricalDataPoint19.Value = 95D;
            categoricalDataPoint20.Category = "E";
            categoricalDataPoint20.Label = 28D;
            categoricalDataPoint20.Value = 28D;
            barSeries4.DataPoints.AddRange(new Telerik.Charting.DataPoint[] {
            categoricalDataPoint16,
            categoricalDataPoint17,
            categoricalDataPoint18,
            categoricalDataPoint19,
            categoricalDataPoint20});
            barSeries4.HorizontalAxis = categoricalAxis4;
            barSeries4.LabelMode = Telerik.WinControls.UI.BarLabelModes.Top;
            barSeries4.LegendTitle = null;
            barSeries4.VerticalAxis = linearAxis4;
            this.radAuditInfoChart.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            barSeries4});
            this.radAuditInfoChart.ShowGrid = false;
            this.radAuditInfoChart.ShowTitle = true;
            this.radAuditInfoChart.ShowToolTip = true;
            this.radAuditInfoChart.Size = new System.Drawing.Size(245, 246);
            this.radAuditInfoChart.TabIndex = 2;
            this.radAuditInfoChart.Text = "History by Month";
            this.radAuditInfoChart.Title = "Audit Info by Month";
            // 
            // splitPanel7
            // 
            this.splitPanel7.Controls.Add(this.radListPalettes);
            this.splitPanel7.Location = new System.Drawing.Point(0, 499);
            this.splitPanel7.Name = "splitPanel7";
            this.splitPanel7.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel7.Size = new System.Drawing.Size(245, 56);
            this.splitPanel7.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1534091F);
            this.splitPanel7.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -108);
            this.splitPanel7.TabIndex = 2;
            this.splitPanel7.TabStop = false;
            this.splitPanel7.Text = "splitPanel7";
            // 
            // radListPalettes
            // 
            this.radListPalettes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListPalettes.Location = new System.Drawing.Point(0, 0);
            this.radListPalettes.Name = "radListPalettes";
            this.radListPalettes.Size = new System.Drawing.Size(245, 56);
            this.radListPalettes.TabIndex = 2;
            this.radListPalettes.Text = "radListControl1";
            this.radListPalettes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radListPalettes_SelectedIndexChanged);
            this.radListPalettes.ItemDataBinding += new Telerik.WinControls.UI.ListItemDataBindingEventHandler(this.radListPalettes_ItemDataBinding);
            this.radListPalettes.ItemDataBound += new Telerik.WinControls.UI.ListItemDataBoundEventHandler(this.radListPalettes_ItemDataBound);
            this.radListPalettes.CreatingVisualListItem += new Telerik.WinControls.UI.CreatingVisualListItemEventHandler(this.radListPalettes_CreatingVisualListItem);
            // 
            // splitPanel8
            // 
            this.splitPanel8.Controls.Add(this.radLabel2);
            this.splitPanel8.Controls.Add(this.radLabel1);
            this.splitPanel8.Controls.Add(this.spnRefresh);
            this.splitPanel8.Location = new System.Drawing.Point(0, 559);
            this.splitPanel8.Name = "splitPanel8";
            this.splitPanel8.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel8.Size = new System.Drawing.Size(245, 37);
            this.splitPanel8.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1860795F);
            this.splitPanel8.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -131);
            this.splitPanel8.TabIndex = 3;
            this.splitPanel8.TabStop = false;
            this.splitPanel8.Text = "splitPanel8";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(207, 13);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(47, 18);
            this.radLabel2.TabIndex = 27;
            this.radLabel2.Text = "seconds";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(5, 13);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(109, 18);
            this.radLabel1.TabIndex = 26;
            this.radLabel1.Text = "Refresh Status Every:";
            // 
            // spnRefresh
            // 
            this.spnRefresh.Location = new System.Drawing.Point(122, 13);
            this.spnRefresh.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spnRefresh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnRefresh.Name = "spnRefresh";
            this.spnRefresh.Size = new System.Drawing.Size(78, 20);
            this.spnRefresh.TabIndex = 25;
            this.spnRefresh.TabStop = false;
            this.spnRefresh.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.spnRefresh.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.spnRefresh.ValueChanged += new System.EventHandler(this.spnRefresh_ValueChanged_1);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler(this.timeRefresh_Tick);
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainer1);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(893, 596);
            this.Load += new System.EventHandler(this.Dashboard_Load);
            this.Enter += new System.EventHandler(this.Dashboard_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer4)).EndInit();
            this.radSplitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).EndInit();
            this.radSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            this.splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCVStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            this.splitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCVObjectCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer3)).EndInit();
            this.radSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel5)).EndInit();
            this.splitPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCVHistoryChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel6)).EndInit();
            this.splitPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radAuditInfoChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel7)).EndInit();
            this.splitPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListPalettes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel8)).EndInit();
            this.splitPanel8.ResumeLayout(false);
            this.splitPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRefresh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
