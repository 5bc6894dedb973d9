/*
 * Builds the wizard page that collects when an operation runs: weekdays, a start time, a repeat
 * interval in minutes and an end time. All inputs sit on pnlWiz, which PanelWiz hands out with the
 * fixed Description text. The two clock buttons set the start or end picker to the current time,
 * and ValidateFields accepts any input.
 */
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;

using Syntax = ActiproSoftware.SyntaxEditor;
using AddOnSyntax = ActiproSoftware.SyntaxEditor.Addons.DotNet;

using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin {
    ///--------------------------------------------------------------------

    /// <summary>
    /// Summary description for FrmWizOperSchedSched.
    /// </summary>
    public class FrmWizOperSchedSched : RadForm, IFrmWizard {
        #region VID Variables

        private System.Windows.Forms.Panel pnlWiz;

        private const string description = "Enter Schedule";
        #endregion

        private System.ComponentModel.Container components;
        private RadCheckBox chkSat;
        private RadCheckBox chkFri;
        private RadCheckBox chkThu;
        private RadCheckBox chkWed;
        private RadCheckBox chkTue;
        private RadCheckBox chkMon;
        private RadCheckBox chkSun;
        private RadLabel radLabel4;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadButton btnTimeEndAt;
        private RadButton btnTimeNow;
        private RadLabel radLabel5;
        private FrmWizMain frmWizMain;

        #region Constructors

        /// <summary>
        /// CTOR
        /// </summary>
        public FrmWizOperSchedSched(FrmWizMain frmWizMain) {
            // Nothing is preset here, so both pickers start at the time the form was created, and
            // the interval starts at 0.
            InitializeComponent();
            this.frmWizMain = frmWizMain;
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region VID Code

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.pnlWiz = new System.Windows.Forms.Panel();
            this.btnTimeEndAt = new Telerik.WinControls.UI.RadButton();
            this.btnTimeNow = new Telerik.WinControls.UI.RadButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.chkSat = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFri = new Telerik.WinControls.UI.RadCheckBox();
            this.chkThu = new Telerik.WinControls.UI.RadCheckBox();
            this.chkWed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkTue = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMon = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSun = new Telerik.WinControls.UI.RadCheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.dtEndAt = new System.Windows.Forms.DateTimePicker();
            this.dtPickStart = new System.Windows.Forms.DateTimePicker();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.pnlWiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeEndAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWiz
            // 
            this.pnlWiz.Controls.Add(this.radLabel5);
            this.pnlWiz.Controls.Add(this.btnTimeEndAt);
            this.pnlWiz.Controls.Add(this.btnTimeNow);
            this.pnlWiz.Controls.Add(this.radLabel4);
            this.pnlWiz.Controls.Add(this.radLabel3);
            this.pnlWiz.Controls.Add(this.radLabel2);
            this.pnlWiz.Controls.Add(this.radLabel1);
            this.pnlWiz.Controls.Add(this.chkSat);
            this.pnlWiz.Controls.Add(this.chkFri);
            this.pnlWiz.Controls.Add(this.chkThu);
            this.pnlWiz.Controls.Add(this.chkWed);
            this.pnlWiz.Controls.Add(this.chkTue);
            this.pnlWiz.Controls.Add(this.chkMon);
            this.pnlWiz.Controls.Add(this.chkSun);
            this.pnlWiz.Controls.Add(this.numericUpDown1);
            this.pnlWiz.Controls.Add(this.dtEndAt);
            this.pnlWiz.Controls.Add(this.dtPickStart);
            this.pnlWiz.Location = new System.Drawing.Point(0, 60);
            this.pnlWiz.Name = "pnlWiz";
            this.pnlWiz.Size = new System.Drawing.Size(505, 254);
            this.pnlWiz.TabIndex = 1;
            // 
            // btnTimeEndAt
            // 
            this.btnTimeEndAt.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnTimeEndAt.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.time;
            this.btnTimeEndAt.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTimeEndAt.Location = new System.Drawing.Point(290, 184);
            this.btnTimeEndAt.Name = "btnTimeEndAt";
            this.btnTimeEndAt.Size = new System.Drawing.Size(27, 27);
            this.btnTimeEndAt.TabIndex = 95;
            this.btnTimeEndAt.Click += new System.EventHandler(this.btnTimeEndAt_Click);
            // 
            // btnTimeNow
            // 
            this.btnTimeNow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnTimeNow.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.time;
            this.btnTimeNow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTimeNow.Location = new System.Drawing.Point(114, 104);
            this.btnTimeNow.Name = "btnTimeNow";
            this.btnTimeNow.Size = new System.Drawing.Size(27, 27);
            this.btnTimeNow.TabIndex = 96;
            this.btnTimeNow.Click += new System.EventHandler(this.btnTimeNow_Click);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(156, 184);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(40, 18);
            this.radLabel4.TabIndex = 95;
            this.radLabel4.Text = "end at:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(84, 184);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(46, 18);
            this.radLabel3.TabIndex = 94;
            this.radLabel3.Text = "minutes";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(8, 16);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(206, 18);
            this.radLabel2.TabIndex = 93;
            this.radLabel2.Text = "Select the days to run the Operation on:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 81);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(237, 18);
            this.radLabel1.TabIndex = 92;
            this.radLabel1.Text = "Enter the time of day for the Operation to run:";
            // 
            // chkSat
            // 
            this.chkSat.Location = new System.Drawing.Point(408, 40);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(36, 18);
            this.chkSat.TabIndex = 91;
            this.chkSat.Text = "Sat";
            this.chkSat.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkFri
            // 
            this.chkFri.Location = new System.Drawing.Point(351, 40);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(32, 18);
            this.chkFri.TabIndex = 89;
            this.chkFri.Text = "Fri";
            this.chkFri.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkThu
            // 
            this.chkThu.Location = new System.Drawing.Point(287, 40);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(39, 18);
            this.chkThu.TabIndex = 90;
            this.chkThu.Text = "Thu";
            this.chkThu.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkWed
            // 
            this.chkWed.Location = new System.Drawing.Point(219, 40);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(43, 18);
            this.chkWed.TabIndex = 89;
            this.chkWed.Text = "Wed";
            this.chkWed.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkTue
            // 
            this.chkTue.Location = new System.Drawing.Point(156, 40);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(38, 18);
            this.chkTue.TabIndex = 89;
            this.chkTue.Text = "Tue";
            this.chkTue.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkMon
            // 
            this.chkMon.Location = new System.Drawing.Point(88, 40);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(43, 18);
            this.chkMon.TabIndex = 88;
            this.chkMon.Text = "Mon";
            this.chkMon.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // chkSun
            // 
            this.chkSun.Location = new System.Drawing.Point(24, 40);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(39, 18);
            this.chkSun.TabIndex = 87;
            this.chkSun.Text = "Sun";
            this.chkSun.TextChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(24, 184);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(56, 20);
            this.numericUpDown1.TabIndex = 71;
            // 
            // dtEndAt
            // 
            this.dtEndAt.CustomFormat = "hh:mm tt";
            this.dtEndAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndAt.Location = new System.Drawing.Point(200, 184);
            this.dtEndAt.Name = "dtEndAt";
            this.dtEndAt.ShowUpDown = true;
            this.dtEndAt.Size = new System.Drawing.Size(88, 20);
            this.dtEndAt.TabIndex = 69;
            // 
            // dtPickStart
            // 
            this.dtPickStart.CustomFormat = "hh:mm tt";
            this.dtPickStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickStart.Location = new System.Drawing.Point(24, 104);
            this.dtPickStart.Name = "dtPickStart";
            this.dtPickStart.ShowUpDown = true;
            this.dtPickStart.Size = new System.Drawing.Size(88, 20);
            this.dtPickStart.TabIndex = 67;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(8, 151);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(922, 18);
            this.radLabel5.TabIndex = 97;
            this.radLabel5.Text = "If you want the Operation to run say every 10 minutes,  enter how often you want " +
    "it to repeat. Also enter the time it should stop running the Operation.  Otherw" +
    "ise, leave the value at 0.";
            // 
            // FrmWizOperSchedSched
            // 
            this.ClientSize = new System.Drawing.Size(614, 365);
            this.Controls.Add(this.pnlWiz);
            this.Name = "FrmWizOperSchedSched";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FrmWizOperSchedSched";
            this.pnlWiz.ResumeLayout(false);
            this.pnlWiz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeEndAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region VID Event Handlers
        /// <summary>
        /// These pickers are internal, so other classes in the assembly can read the chosen times
        /// directly. The interval box is private.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker dtPickStart;
        /// <summary>
        /// Keeps the NumericUpDown default range of 0 to 100, so the repeat interval is at most 100
        /// minutes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        internal System.Windows.Forms.DateTimePicker dtEndAt;

        /// <summary>
        /// Accepts every state, including no day checked or an end time before the start.
        /// </summary>
        public bool ValidateFields() {
            return true;
        }

        private void btnTimeNow_Click(object sender, System.EventArgs e) {
            // Stores the full date and time, but the hh:mm tt format shows only the clock time.
            // For example, 14:05:37 shows as 02:05 PM.
            dtPickStart.Value = DateTime.Now;
        }

        private void btnTimeEndAt_Click(object sender, System.EventArgs e) {
            // Nothing here keeps the end time later than the start time.
            dtEndAt.Value = DateTime.Now;
        }
        #endregion

        #region VID Properties and Related Members

        public string Description {
            get { return description; }
        }

        public System.Windows.Forms.Panel PanelWiz {
            get { return pnlWiz; }
        }
        #endregion

        private void chkSat_CheckedChanged(object sender, EventArgs e) {

        }
    }

    ///--------------------------------------------------------------------

}    // End namespace
