using System;
using System.Windows.Forms;
using AlneNo.SmartBatch.SbAdmin.Properties;
namespace AlneNo.SmartBatch.SbAdmin {
	public class FrmWizHistoryDelete : Telerik.WinControls.UI.RadForm, IFrmWizard {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private const string description = "Delete History Wizard";
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlWiz = new System.Windows.Forms.Panel();
			this.udEveryWeeks = new System.Windows.Forms.NumericUpDown();
			this.dtTime = new System.Windows.Forms.DateTimePicker();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.rbMon = new Telerik.WinControls.UI.RadRadioButton();
			this.rbTue = new Telerik.WinControls.UI.RadRadioButton();
			this.rbWed = new Telerik.WinControls.UI.RadRadioButton();
			this.rbThu = new Telerik.WinControls.UI.RadRadioButton();
			this.rbFri = new Telerik.WinControls.UI.RadRadioButton();
			this.rbSat = new Telerik.WinControls.UI.RadRadioButton();
			this.rbSun = new Telerik.WinControls.UI.RadRadioButton();
			this.btnTimeNow = new Telerik.WinControls.UI.RadButton();
			this.pnlWiz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udEveryWeeks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbMon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbWed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbThu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFri)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTimeNow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWiz
			// 
			this.pnlWiz.Controls.Add(this.btnTimeNow);
			this.pnlWiz.Controls.Add(this.rbSun);
			this.pnlWiz.Controls.Add(this.rbSat);
			this.pnlWiz.Controls.Add(this.rbFri);
			this.pnlWiz.Controls.Add(this.rbThu);
			this.pnlWiz.Controls.Add(this.rbWed);
			this.pnlWiz.Controls.Add(this.rbTue);
			this.pnlWiz.Controls.Add(this.rbMon);
			this.pnlWiz.Controls.Add(this.radLabel5);
			this.pnlWiz.Controls.Add(this.radLabel4);
			this.pnlWiz.Controls.Add(this.radLabel3);
			this.pnlWiz.Controls.Add(this.radLabel2);
			this.pnlWiz.Controls.Add(this.radLabel1);
			this.pnlWiz.Controls.Add(this.udEveryWeeks);
			this.pnlWiz.Controls.Add(this.dtTime);
			this.pnlWiz.Location = new System.Drawing.Point(0, 60);
			this.pnlWiz.Name = "pnlWiz";
			this.pnlWiz.Size = new System.Drawing.Size(505, 254);
			this.pnlWiz.TabIndex = 2;
			// 
			// udEveryWeeks
			// 
			this.udEveryWeeks.Location = new System.Drawing.Point(88, 40);
			this.udEveryWeeks.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.udEveryWeeks.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.udEveryWeeks.Name = "udEveryWeeks";
			this.udEveryWeeks.Size = new System.Drawing.Size(48, 20);
			this.udEveryWeeks.TabIndex = 0;
			this.udEveryWeeks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.udEveryWeeks.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// dtTime
			// 
			this.dtTime.CustomFormat = "hh:mm tt";
			this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtTime.Location = new System.Drawing.Point(24, 104);
			this.dtTime.Name = "dtTime";
			this.dtTime.ShowUpDown = true;
			this.dtTime.Size = new System.Drawing.Size(88, 20);
			this.dtTime.TabIndex = 1;
			this.dtTime.Value = new System.DateTime(2000, 1, 1, 2, 0, 0, 0);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(12, 16);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(256, 18);
			this.radLabel1.TabIndex = 85;
			this.radLabel1.Text = "How often do you want to delete History records?";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(24, 40);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(62, 18);
			this.radLabel2.TabIndex = 86;
			this.radLabel2.Text = "Once every";
			// 
			// radLabel3
			// 
			this.radLabel3.Location = new System.Drawing.Point(146, 40);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(37, 18);
			this.radLabel3.TabIndex = 87;
			this.radLabel3.Text = "weeks";
			// 
			// radLabel4
			// 
			this.radLabel4.Location = new System.Drawing.Point(12, 80);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new System.Drawing.Size(265, 18);
			this.radLabel4.TabIndex = 88;
			this.radLabel4.Text = "Enter the time you want the history records deleted:";
			// 
			// radLabel5
			// 
			this.radLabel5.Location = new System.Drawing.Point(12, 144);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new System.Drawing.Size(133, 18);
			this.radLabel5.TabIndex = 89;
			this.radLabel5.Text = "Select the day to process:";
			// 
			// rbMon
			// 
			this.rbMon.Location = new System.Drawing.Point(24, 168);
			this.rbMon.Name = "rbMon";
			this.rbMon.Size = new System.Drawing.Size(61, 18);
			this.rbMon.TabIndex = 90;
			this.rbMon.Text = "Monday";
			// 
			// rbTue
			// 
			this.rbTue.Location = new System.Drawing.Point(106, 168);
			this.rbTue.Name = "rbTue";
			this.rbTue.Size = new System.Drawing.Size(61, 18);
			this.rbTue.TabIndex = 91;
			this.rbTue.Text = "Tuesday";
			// 
			// rbWed
			// 
			this.rbWed.Location = new System.Drawing.Point(188, 168);
			this.rbWed.Name = "rbWed";
			this.rbWed.Size = new System.Drawing.Size(78, 18);
			this.rbWed.TabIndex = 92;
			this.rbWed.Text = "Wednesday";
			// 
			// rbThu
			// 
			this.rbThu.Location = new System.Drawing.Point(290, 168);
			this.rbThu.Name = "rbThu";
			this.rbThu.Size = new System.Drawing.Size(66, 18);
			this.rbThu.TabIndex = 93;
			this.rbThu.Text = "Thursday";
			// 
			// rbFri
			// 
			this.rbFri.Location = new System.Drawing.Point(24, 202);
			this.rbFri.Name = "rbFri";
			this.rbFri.Size = new System.Drawing.Size(50, 18);
			this.rbFri.TabIndex = 94;
			this.rbFri.Text = "Friday";
			// 
			// rbSat
			// 
			this.rbSat.Location = new System.Drawing.Point(106, 202);
			this.rbSat.Name = "rbSat";
			this.rbSat.Size = new System.Drawing.Size(64, 18);
			this.rbSat.TabIndex = 95;
			this.rbSat.Text = "Saturday";
			// 
			// rbSun
			// 
			this.rbSun.Location = new System.Drawing.Point(188, 202);
			this.rbSun.Name = "rbSun";
			this.rbSun.Size = new System.Drawing.Size(57, 18);
			this.rbSun.TabIndex = 96;
			this.rbSun.Text = "Sunday";
			// 
			// btnTimeNow
			// 
			this.btnTimeNow.BackColor = System.Drawing.Color.Transparent;
			this.btnTimeNow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnTimeNow.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.time;
			this.btnTimeNow.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnTimeNow.Location = new System.Drawing.Point(114, 104);
			this.btnTimeNow.Name = "btnTimeNow";
			this.btnTimeNow.Size = new System.Drawing.Size(25, 25);
			this.btnTimeNow.TabIndex = 97;
			this.btnTimeNow.Click += new System.EventHandler(this.btnTimeNow_Click);
			// 
			// FrmWizHistoryDelete
			// 
			this.ClientSize = new System.Drawing.Size(614, 365);
			this.Controls.Add(this.pnlWiz);
			this.Name = "FrmWizHistoryDelete";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FrmWizHistoryDelete";
			this.pnlWiz.ResumeLayout(false);
			this.pnlWiz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udEveryWeeks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbMon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbWed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbThu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFri)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSun)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTimeNow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.DateTimePicker dtTime;
		private System.Windows.Forms.Panel pnlWiz;
		internal System.Windows.Forms.NumericUpDown udEveryWeeks;
		private Telerik.WinControls.UI.RadButton btnTimeNow;
		internal Telerik.WinControls.UI.RadRadioButton rbSun;
		internal Telerik.WinControls.UI.RadRadioButton rbSat;
		internal Telerik.WinControls.UI.RadRadioButton rbFri;
		internal Telerik.WinControls.UI.RadRadioButton rbThu;
		internal Telerik.WinControls.UI.RadRadioButton rbWed;
		internal Telerik.WinControls.UI.RadRadioButton rbTue;
		internal Telerik.WinControls.UI.RadRadioButton rbMon;
		private Telerik.WinControls.UI.RadLabel radLabel5;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		#endregion

		private FrmWizMain frmWizMain;

		public FrmWizHistoryDelete(FrmWizMain frmWizMain) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.frmWizMain = frmWizMain;
		}

		public bool ValidateFields() {
			return true;
		}

		private void btnTimeNow_Click(object sender, System.EventArgs e) {
			dtTime.Value = DateTime.Now;
		}

		public string Description {
			get {
				return description;
			}
		}
		public Panel PanelWiz {
			get {
				return pnlWiz;
			}
		}
	}
}
