/*
 * Shows the wizard step where the user picks whether a file dependency is met when its file exists
 * or when it does not. Two radio buttons carry the choice, and ValidateFields accepts the page
 * only when one of them is checked. Like the other wizard pages, it gives its panel and
 * description to the host through IFrmWizard and keeps the host wizard passed to its constructor.
 */
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ServiceProcess;
using ActiproSoftware.SyntaxEditor;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.SbAdmin;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Summary description for FrmWizFileDependType.
	/// </summary>
	public class FrmWizFileDependType : Telerik.WinControls.UI.RadForm, IFrmWizard
	{
		private System.Windows.Forms.Panel pnlWiz;
		private const string description = "File Dependency Wizard";
		internal FrmWizMain frmWizMain;
		private Telerik.WinControls.UI.RadRadioButton rbFileDoesNotExist;
		/// <summary>
		/// Internal, so other classes in the assembly can read whether this option was chosen.
		/// </summary>
		internal Telerik.WinControls.UI.RadRadioButton rbFileExists;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private System.ComponentModel.Container components = null;
		public FrmWizFileDependType(FrmWizMain frmWizMain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.frmWizMain = frmWizMain;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlWiz = new System.Windows.Forms.Panel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.rbFileExists = new Telerik.WinControls.UI.RadRadioButton();
			this.rbFileDoesNotExist = new Telerik.WinControls.UI.RadRadioButton();
			this.pnlWiz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFileExists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFileDoesNotExist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWiz
			// 
			this.pnlWiz.Controls.Add(this.rbFileDoesNotExist);
			this.pnlWiz.Controls.Add(this.rbFileExists);
			this.pnlWiz.Controls.Add(this.radLabel1);
			this.pnlWiz.Location = new System.Drawing.Point(0, 69);
			this.pnlWiz.Name = "pnlWiz";
			this.pnlWiz.Size = new System.Drawing.Size(606, 293);
			this.pnlWiz.TabIndex = 3;
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(12, 13);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(382, 18);
			this.radLabel1.TabIndex = 3;
			this.radLabel1.Text = "Select one of the following items that determines if the Dependency is met:";
			// 
			// rbFileExists
			// 
			this.rbFileExists.Location = new System.Drawing.Point(19, 37);
			this.rbFileExists.Name = "rbFileExists";
			this.rbFileExists.Size = new System.Drawing.Size(85, 18);
			this.rbFileExists.TabIndex = 4;
			this.rbFileExists.Text = "the file exists";
			// 
			// rbFileDoesNotExist
			// 
			this.rbFileDoesNotExist.Location = new System.Drawing.Point(19, 61);
			this.rbFileDoesNotExist.Name = "rbFileDoesNotExist";
			this.rbFileDoesNotExist.Size = new System.Drawing.Size(127, 18);
			this.rbFileDoesNotExist.TabIndex = 5;
			this.rbFileDoesNotExist.Text = "the file does not exist";
			// 
			// FrmWizFileDependType
			// 
			this.ClientSize = new System.Drawing.Size(614, 301);
			this.Controls.Add(this.pnlWiz);
			this.Name = "FrmWizFileDependType";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FrmWizFileDependType";
			this.pnlWiz.ResumeLayout(false);
			this.pnlWiz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFileExists)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbFileDoesNotExist)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// This page requires one of the radio buttons to be checked.
		/// </summary>
		public bool ValidateFields()
		{
			// Neither button is set checked in InitializeComponent, so the page fails validation
			// until the user clicks one of them.
			return rbFileExists.IsChecked || rbFileDoesNotExist.IsChecked;
		}

		public string Description
		{
			get { return description;	}
		}

		public System.Windows.Forms.Panel PanelWiz
		{
			get { return pnlWiz; }
		}
	}
}
