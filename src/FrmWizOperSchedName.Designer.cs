using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin {
	public class FrmWizOperSchedName : Telerik.WinControls.UI.RadForm, IFrmWizard {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public const string description = "Create an Operation with a Schedule";
		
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
		private void InitializeComponent() {
			this.pnlWiz = new System.Windows.Forms.Panel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.txtOperationName = new Telerik.WinControls.UI.RadTextBox();
			this.pnlWiz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOperationName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWiz
			// 
			this.pnlWiz.Controls.Add(this.txtOperationName);
			this.pnlWiz.Controls.Add(this.radLabel2);
			this.pnlWiz.Controls.Add(this.radLabel1);
			this.pnlWiz.Location = new System.Drawing.Point(8, 60);
			this.pnlWiz.Name = "pnlWiz";
			this.pnlWiz.Size = new System.Drawing.Size(505, 254);
			this.pnlWiz.TabIndex = 0;
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(8, 20);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(191, 18);
			this.radLabel1.TabIndex = 11;
			this.radLabel1.Text = "Create an Operation with a Schedule.";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(26, 58);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(164, 18);
			this.radLabel2.TabIndex = 12;
			this.radLabel2.Text = "Enter a name for the Operation:";
			// 
			// txtOperationName
			// 
			this.txtOperationName.Location = new System.Drawing.Point(197, 58);
			this.txtOperationName.MaxLength = 32;
			this.txtOperationName.Name = "txtOperationName";
			this.txtOperationName.Size = new System.Drawing.Size(178, 20);
			this.txtOperationName.TabIndex = 13;
			// 
			// FrmWizOperSchedName
			// 
			this.ClientSize = new System.Drawing.Size(624, 374);
			this.Controls.Add(this.pnlWiz);
			this.Name = "FrmWizOperSchedName";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FrmWizOperSchedName";
			this.pnlWiz.ResumeLayout(false);
			this.pnlWiz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOperationName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel pnlWiz;
		private Telerik.WinControls.UI.RadTextBox txtOperationName;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;

		private FrmWizMain frmWizMain;

		public FrmWizOperSchedName(FrmWizMain frmWizMain) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.frmWizMain = frmWizMain;
		}

		public bool ValidateFields() {
			return true;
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
