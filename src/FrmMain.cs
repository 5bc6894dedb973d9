/*
 * Restores the admin window's user preferences from two stores. LoadSettings reads a per-user XML
 * file that sits beside the executable and pushes its values into the tree, status, history,
 * chart, schedule, diagram, remote-agent-status, splitter and theme controls. Most reads pass a
 * fallback, often the control's current value, so a missing key keeps that value. From the chart
 * settings on, related values are grouped in try blocks: an exception is traced and the rest of
 * that group is skipped, but loading goes on. SaveState writes the main form's and the operation
 * editor's window geometry to the application's user Settings, and RestoreState reads the same
 * settings back, clamping sizes that are too small.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Reflection;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using System.IO;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin {
    public partial class FrmMain : Telerik.WinControls.UI.RadRibbonForm {

        private void LoadSettings() {
            var iVal = 0;

            var adminConfigFile = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + "_Config.xml";

            var cfg = new ConfigFileManager(adminConfigFile, false);

            // Rounding is read from the application settings, not from the per-user file, with
            // "on" as the fallback.
            var ot = Configuration.GetStringAppSetting("UITextboxRounding", "on");
            // Only the value "off", in any letter case, gives 1; empty, missing or any other text
            // gives 4.
            if (string.IsNullOrEmpty(ot)) {
                RoundingValue = 4;
            }
            else {
                if (ot.ToLower() == "off") {
                    RoundingValue = 1;
                }
                else {
                    RoundingValue = 4;
                }
            }

            // A stored width of 0 leaves the designer width; Convert.ToInt32 also turns a null
            // string into 0, so a null value is handled the same way.
            iVal = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "TreeviewWidth"));
            if (iVal != 0) {
                this.tvMain.Width = iVal;
            }

            iVal = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "ListviewHeight"));

            // Both the list view and the diagram view fill their container, so the splitter panels
            // set at the end of this method decide their size.
            this.lvMain.Dock = DockStyle.Fill;
            this.diagramViewControl.Dock = DockStyle.Fill;
            // The tab page is looked up by the stored MainTabValue string.
            this.knMain.SelectedPage = knMain.Pages[cfg.GetConfigValue("AdminConfiguration", "MainTabValue")];

            // The status and history nodes are taken from the "Default" entry of appGroupNodes,
            // and all later status and history settings go to those two nodes.
            statusNode = (StatusNode)((NodeReference)appGroupNodes["Default"]).statusNode;
            var refVal = cfg.GetConfigValue("AdminConfiguration", "StatusRefresh");
            // The refresh interval and filter flag are passed on as raw strings, and the receiving
            // control parses them.
            statusNode.cntlStatus.SetRefreshInterval(refVal);
            statusNode.cntlStatus.TxtFilter.Text = cfg.GetConfigValue("AdminConfiguration", "StatusFilter");
            string filterOn = cfg.GetConfigValue("AdminConfiguration", "StatusFilterOn");
            statusNode.cntlStatus.SetFilterOn(filterOn);

            // Each column width passes the current width as its fallback, so a missing key leaves
            // that column as it is; a value that is not an integer throws here, outside any try
            // block.
            statusNode.ColHdrComputerWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColComputerWidth", statusNode.ColHdrComputerWidth.ToString()));
            statusNode.ColHdrObjectNameWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColObjectNameWidth", statusNode.ColHdrObjectNameWidth.ToString()));
            statusNode.ColHdrObjectTypeWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColrTypeWidth", statusNode.ColHdrObjectTypeWidth.ToString()));
            statusNode.ColHdrStatusWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColStatusWidth", statusNode.ColHdrStatusWidth.ToString()));
            statusNode.ColHdrScheduleTimeWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColScheduleTimeWidth", statusNode.ColHdrScheduleTimeWidth.ToString()));
            statusNode.ColHdrStatusTimeWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColStatusTimeWidth", statusNode.ColHdrStatusTimeWidth.ToString()));
            statusNode.ColHdrStatusDetailWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusColStatusDetailWidth", statusNode.ColHdrStatusDetailWidth.ToString()));
            // Sort column and direction have no fallback; a null value would convert to 0 and
            // false.
            statusNode.SortColumn = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "StatusSortColumn"));
            statusNode.SortAscend = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "StatusSortAscend"));

            historyNode = (HistoryNode)((NodeReference)appGroupNodes["Default"]).historyNode;
            // A missing object type falls back to "operations". Each known name ticks the matching
            // menu item on both the node's history control and the form's own history control.
            string v = cfg.GetConfigValue("AdminConfiguration", "HistoryObjectType");
            if (v == null) { v = "operations"; }
            if (v.ToLower() == "operations") {
                historyNode.cntlHistory.mnuOperations.Checked = true;
                this.cntlHistory.mnuOperations.Checked = true;
                this.cntlHistory.tbObject.Text = this.cntlHistory.mnuOperations.Text;
                historyNode.listType = HistoryListType.Operation;
            }

            // The four comparisons are independent. A value matching none of them ticks nothing
            // and leaves historyNode.listType as it was, and that value is still copied to the
            // form's control below.
            if (v.ToLower() == "steps") {
                historyNode.cntlHistory.mnuSteps.Checked = true;
                this.cntlHistory.mnuSteps.Checked = true;
                this.cntlHistory.tbObject.Text = this.cntlHistory.mnuSteps.Text;
                historyNode.listType = HistoryListType.Step;
            }

            if (v.ToLower() == "jobs") {
                historyNode.cntlHistory.mnuJobs.Checked = true;
                this.cntlHistory.mnuJobs.Checked = true;
                this.cntlHistory.tbObject.Text = this.cntlHistory.mnuJobs.Text;
                historyNode.listType = HistoryListType.Job;
            }

            // Unlike the other three cases, this one does not copy the menu text into tbObject.
            if (v.ToLower() == "audit info") {
                historyNode.cntlHistory.mnuAuditInfo.Checked = true;
                this.cntlHistory.mnuAuditInfo.Checked = true;
                historyNode.listType = HistoryListType.AuditInformation;
            }

            // The form's history control takes the list type the node ended up with, so the two
            // controls agree.
            this.cntlHistory.listType = historyNode.listType;

            // Default to false is not specified.
            if (Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "HistoryUseSQLLike", "false"))) {
                this.cntlHistory.tsUseSQLLike.MyCheckBox.CheckState = CheckState.Checked;
            }
            else {
                this.cntlHistory.tsUseSQLLike.MyCheckBox.CheckState = CheckState.Unchecked;
            }
            // The date selection falls back to "none" when the value is null; the three checks
            // then tick the matching menu item on the node's history control.
            string dv = cfg.GetConfigValue("AdminConfiguration", "HistoryDateSelection");

            if (dv == null) { dv = "none"; }

            if (dv.ToLower() == "none") { historyNode.cntlHistory.mnuNone.Checked = true; }
            // Start with is checked from the start and would win over Exact.
            if (dv.ToLower() == "exact") { historyNode.cntlHistory.mnuExact.Checked = true; historyNode.cntlHistory.mnuStartWith.Checked = false; }
            if (dv.ToLower() == "starts with") { historyNode.cntlHistory.mnuStartWith.Checked = true; }
            // Name filter and auto-list go to the node's history control; auto-list is on unless
            // the file says otherwise.
            historyNode.cntlHistory.TxtFilter.Text = cfg.GetConfigValue("AdminConfiguration", "HistoryNameFilter");
            historyNode.cntlHistory.AutoList = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "HistoryAutoList", "true"));
            // If the stored date is missing or not parseable, the exception is swallowed and
            // StartDate keeps whatever it held before.
            try { historyNode.cntlHistory.StartDate = Convert.ToDateTime(cfg.GetConfigValue("AdminConfiguration", "HistoryDate")); }
            catch (Exception) { }

            historyNode.ColHdrDateTimeSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColDateTimeWidth", historyNode.ColHdrDateTimeSize.ToString()).ToString());
            historyNode.ColHdrComputerSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColComputerWidth", historyNode.ColHdrComputerSize.ToString()).ToString());
            // As with the status columns, the history widths and sort settings fall back to the
            // node's current values when a key is absent.
            historyNode.ColHdrOperationSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColOperationWidth", historyNode.ColHdrOperationSize.ToString()));
            historyNode.ColHdrStepSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColStepWidth", historyNode.ColHdrStepSize.ToString()));
            historyNode.ColHdrJobSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColJobWidth", historyNode.ColHdrJobSize.ToString()));
            historyNode.ColHdrEventSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColEventWidth", historyNode.ColHdrEventSize.ToString()));
            historyNode.ColHdrDescriptionSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColDescriptionWidth", historyNode.ColHdrDescriptionSize.ToString()));
            historyNode.ColHdrApplLogFileSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryColAppLogFileWidth", historyNode.ColHdrApplLogFileSize.ToString()));

            historyNode.SortColumn = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistorySortColumn", historyNode.SortColumn.ToString()));
            historyNode.SortAscend = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "HistorySort", historyNode.SortAscend.ToString()));

            try {
                // ColorTranslator.FromHtml accepts colour names and #RRGGBB text; the fallback is
                // the name "Blue". Any exception in this block, such as an unknown colour name or
                // an index outside the symbol list, is traced and skips the remaining chart
                // settings.
                HistoryChartControl.frmChartOptions.btnColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "HistoryChartLineColor", Color.Blue.Name));
                // A stored "Black" or "#000000" gives R, G and B all 0, which takes the reset
                // branch.
                Color clr = HistoryChartControl.frmChartOptions.btnColorX.BackColor;
                // A black line sends the chart options back to their defaults instead of applying
                // the remaining stored values.
                if (clr.R == 0 && clr.G == 0 && clr.B == 0) {
                    HistoryChartControl.frmChartOptions.ResetOptions();
                }
                else {
                    HistoryChartControl.frmChartOptions.btnSelectBackColorX.BackColor = System.Drawing.ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "HistoryChartBackColor", Color.GhostWhite.Name));
                    HistoryChartControl.frmChartOptions.btnSelectFillColorX.BackColor = System.Drawing.ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "HistoryChartFillColor", Color.CornflowerBlue.Name));
                    // The stored upper height is applied to the chart group box, with the
                    // control's default top size as the fallback.
                    HistoryChartControl.ChartControl.gbChart.Height = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryChartUpperWidth", HistoryChartControl.DefaultTopSize.ToString()));
                    HistoryChartControl.frmChartOptions.cbSymbols.SelectedIndex = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "HistoryChartSymbolIndex", HistoryChartControl.DefaultSymbolIndex.ToString()));
                }
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error loading History Chart color values from config.  " + exc.Message);
            }

            try {
                // The six schedule colours default to Aqua, Blue and LimeGreen for the application
                // items and LightGreen, LightBlue and Salmon for the backgrounds.
                ScheduleView.frmColors.btnOperationColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceAppOperationColor", Color.Aqua.Name));
                ScheduleView.frmColors.btnStepColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceAppStepColor", Color.Blue.Name));
                ScheduleView.frmColors.btnJobColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceAppJobColor", Color.LimeGreen.Name));
                ScheduleView.frmColors.btnBgOperationColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceOperationColor", Color.LightGreen.Name));
                ScheduleView.frmColors.btnBgStepColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceStepColor", Color.LightBlue.Name));
                ScheduleView.frmColors.btnBgJobColorX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "SchedResourceJobColor", Color.Salmon.Name));
                ScheduleView.SchedView.rs.Height = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "SchedResourceHeight", ScheduleView.DefaultTopSize.ToString()));
                // The operation, step and job check boxes are ticked unless the file says
                // otherwise; showing recurring times is off by default.
                ScheduleView.SchedView.chkOperations.MyCheckBox.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "SchedResourceOperationCheck", "true"));
                ScheduleView.SchedView.chkSteps.MyCheckBox.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "SchedResourceStepCheck", "true"));
                ScheduleView.SchedView.chkJobs.MyCheckBox.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "SchedResourceJobCheck", "true"));
                ScheduleView.SchedView.chkShowRecurringTimes.MyCheckBox.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "SchedShowRecurring", "false"));
                // NumericUpDown.Value throws when the number is outside the control's minimum and
                // maximum, so an out-of-range day count also skips the max-items and time-interval
                // settings that follow.
                ScheduleView.SchedView.udDays.MyNumericUpDown.Value = Convert.ToDecimal(cfg.GetConfigValue("AdminConfiguration", "SchedShowDaysValue", "7"));
                ScheduleView.SchedView.udMaxItems.MyNumericUpDown.Value = Convert.ToDecimal(cfg.GetConfigValue("AdminConfiguration", "SchedMaxItemsValue", "10000"));

                // The time interval is passed as display text, "10 Minutes" by default, and
                // SetTimeInterval matches it.
                ScheduleView.SchedView.SetTimeInterval(cfg.GetConfigValue("AdminConfiguration", "SchedResourceTimeIndex", "10 Minutes"));
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error loading Schedule Resource color values from config.  " + exc.Message);
            }

            try {
                // Every diagram colour falls back to a named colour, and the depends-link colour
                // is read last because the reset check below looks only at it.
                DiagramViewControl.frmColors.btnBackgroundX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVBackgroundColor", Color.RoyalBlue.Name));
                DiagramViewControl.frmColors.btnlHilightIconX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVHilightIconColor", Color.LimeGreen.Name));
                DiagramViewControl.frmColors.btnLinkHilightX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVLinkHilightColor", Color.Green.Name));
                DiagramViewControl.frmColors.btnErrorLinkX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVErrorLinkColor", Color.Red.Name));
                DiagramViewControl.frmColors.btnNormalLinkX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVNormalLinkColor", Color.LightGoldenrodYellow.Name));
                DiagramViewControl.frmColors.btnDependsLinkX.BackColor = ColorTranslator.FromHtml(cfg.GetConfigValue("AdminConfiguration", "DVDependsLinkColor", Color.Navy.Name));

                // Same black check as for the chart: a black depends link resets every diagram
                // colour, including the five set just above.
                if (DiagramViewControl.frmColors.btnDependsLinkX.BackColor.R == 0 && DiagramViewControl.frmColors.btnDependsLinkX.BackColor.G == 0 && DiagramViewControl.frmColors.btnDependsLinkX.BackColor.B == 0) {
                    DiagramViewControl.frmColors.ResetColors();
                }
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error loading Diagram View color values from config.  " + exc.Message);
            }

            try {
                // Ping-time, computer, ping-status and SCM-status column widths fall back to the
                // node's current widths.
                statusServerNode.GetHdrPingSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "RAStatusPingTimeColumnWidth", statusServerNode.GetHdrPingSize.ToString()).ToString());
                statusServerNode.GetHdrComputerNameSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "RAStatusComputerColumnWidth", statusServerNode.GetHdrComputerNameSize.ToString()).ToString());
                statusServerNode.GetHdrStatusPingSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "RAStatusPingStatusColumnWidth", statusServerNode.GetHdrStatusPingSize.ToString()).ToString());
                statusServerNode.GetHdrStatusSize = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "RAStatusScmStatusColumnWidth", statusServerNode.GetHdrStatusSize.ToString()).ToString());
                // By default the service-manager check is off and the ping check is on; the ping
                // timeout defaults to 2000.
                this.statusServer.mnuCheckService.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "RAStatusCheckScm", "false").ToString());
                this.statusServer.mnuCheckPing.Checked = Convert.ToBoolean(cfg.GetConfigValue("AdminConfiguration", "RAStatusCheckPing", "true").ToString());
                statusServer.TimeoutInterval = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "RAStatusPingTimeout", "2000").ToString());
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error loading Remote Agent Status from config.  " + exc.Message);
            }

            try {
                // The top and bottom heights default to 0 and the tree-view panel width to 150.
                var topPanelHeight = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "SplitMainTop", "0"));
                var bottomPanelHeight = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "SplitMainBottom", "0"));
                var splitLeftPanelWidth = Convert.ToInt32(cfg.GetConfigValue("AdminConfiguration", "SplitTv", "150"));

                // The three panels are switched to Absolute size mode so that the AbsoluteSize
                // values set below are the ones that size them.
                radSplitLeft.SplitPanels[0].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                radSplitMain.SplitPanels[1].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
                radSplitMain.SplitPanels[0].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;

                // set the width of the left panel - the panel that contains the treeview
                radSplitLeft.SplitPanels[0].SizeInfo.AbsoluteSize = new System.Drawing.Size(splitLeftPanelWidth, 0);

                // set the top panel height (which is part of the right side panel)
                radSplitMain.SplitPanels[0].SizeInfo.AbsoluteSize = new System.Drawing.Size(0, topPanelHeight);

                // set the bottom panel height (which is part of the right side panel)
                radSplitMain.SplitPanels[1].SizeInfo.AbsoluteSize = new System.Drawing.Size(0, bottomPanelHeight);
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error splitter value. " + exc.Message);
            }

            try {
                string userTheme = cfg.GetConfigValue("AdminConfiguration", "UserTheme", "<none>");
                int i = 0;

                if (userTheme == null || userTheme == string.Empty || userTheme == "<none>") {
                    i = cbThemes.FindStringExact("Default");
                    this.cbThemes.SelectedIndex = i;
                }
                else {
                    i = this.cbThemes.FindStringExact(userTheme);
                    this.cbThemes.SelectedIndex = i;
                }

                // The selected entry's Tag holds the theme name applied to the whole application
                // through Telerik's ThemeResolutionService; a failure here is traced, and the
                // theme is not changed.
                Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = this.cbThemes.SelectedItem.Tag.ToString();
            }
            catch (Exception exc) {
                MyTrace.WriteLineError("Unexpected error loading user theme. " + exc.Message);
            }
        }

        // Save the main form and operation editor window state to the user settings.
        private void SaveState() {
            // Save the window size, location and state (maximized, minimized, or normal)....							
            if (this.WindowState == FormWindowState.Normal) {
                // In Normal state the live Location and Size are the normal bounds. When the form
                // is maximized or minimized, RestoreBounds gives the normal-state rectangle
                // instead, so a later restore reopens at a usable size.
                SbAdmin.Properties.Settings.Default.MainFormLocation = this.Location;
                SbAdmin.Properties.Settings.Default.MainFormSize = this.Size;
            }
            else {
                SbAdmin.Properties.Settings.Default.MainFormLocation = this.RestoreBounds.Location;
                SbAdmin.Properties.Settings.Default.MainFormSize = this.RestoreBounds.Size;
            }

            // The state itself is stored separately; RestoreState turns a stored Minimized into
            // Normal.
            SbAdmin.Properties.Settings.Default.MainFormState = this.WindowState;

            // Operation Form Size and Lcoation...
            SbAdmin.Properties.Settings.Default.EditorFormState = FrmOperation.editorWindowState;
            // The editor's values come from static fields on FrmOperation, so they reflect the
            // last editor window, even if it is already closed.
            SbAdmin.Properties.Settings.Default.Size = FrmOperation.editorSize;

            SbAdmin.Properties.Settings.Default.Location = FrmOperation.editorLocation;

            SbAdmin.Properties.Settings.Default.BuildTabVisible = FrmOperation.buildTabVisible;
            SbAdmin.Properties.Settings.Default.BuildTabSize = FrmOperation.buildTabSize;
            // Save persists every value assigned above; without it they last only for the current
            // run.
            SbAdmin.Properties.Settings.Default.Save();
        }

        // Restore window size, location, and state when the form loads.....
        private void RestoreState() {

            // A size of 0,0 means the settings were never saved, so the form keeps its designer
            // position and size; the editor's settings below still apply (their defaults then).
            if (SbAdmin.Properties.Settings.Default.MainFormSize != new Size(0, 0)) {
                // Restore the window size, location and state (maximized, minimized, or normal)....							
                this.StartPosition = FormStartPosition.Manual;
                this.Location = SbAdmin.Properties.Settings.Default.MainFormLocation;
                this.Size = SbAdmin.Properties.Settings.Default.MainFormSize;
                // A form saved while minimized reopens Normal. For example, a stored Maximized
                // stays Maximized, but a stored Minimized becomes Normal, at the saved location
                // and size.
                this.WindowState = SbAdmin.Properties.Settings.Default.MainFormState == FormWindowState.Minimized ? FormWindowState.Normal : SbAdmin.Properties.Settings.Default.MainFormState;
            }

            // Operation Form Size and Lcoation...
            FrmOperation.editorLocation = SbAdmin.Properties.Settings.Default.Location;
            // The editor size is restored even when the main form's settings were never saved, so
            // small or zero sizes are clamped.
            FrmOperation.editorSize = SbAdmin.Properties.Settings.Default.Size;
            // Each dimension is checked on its own: a stored 0 by 0 becomes editorDefaultSize in
            // both directions, while 800 by 150 keeps its width of 800 and takes the default
            // height.
            if (FrmOperation.editorSize.Width < 200) {
                FrmOperation.editorSize.Width = editorDefaultSize;
            }
            if (FrmOperation.editorSize.Height < 200) {
                FrmOperation.editorSize.Height = editorDefaultSize;
            }

            FrmOperation.editorWindowState = SbAdmin.Properties.Settings.Default.EditorFormState;
            FrmOperation.buildTabVisible = SbAdmin.Properties.Settings.Default.BuildTabVisible;
            FrmOperation.buildTabSize = SbAdmin.Properties.Settings.Default.BuildTabSize;
            // The build tab is clamped separately: a height under 10 becomes 200 and a width under
            // 10 becomes 750, so a never-saved 0 by 0 gives 750 by 200.
            if (FrmOperation.buildTabSize.Height < 10) {
                FrmOperation.buildTabSize.Height = 200;
            }

            if (FrmOperation.buildTabSize.Width < 10) {
                FrmOperation.buildTabSize.Width = 750;
            }
        }
    }
}    // Namespace
