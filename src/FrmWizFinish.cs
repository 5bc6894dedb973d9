/*
 * Forms the last wizard page, showing a summary list under two labels that tell the user to click
 * Finish. ValidateFields always returns true, so this page never blocks the wizard from going on.
 * Whenever its panel paints, it sets the host wizard's Next button text to Finish, using the
 * FrmWizMain passed to its constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.SbAdmin;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Summary description for FrmWizFinish.
	/// </summary>
	public class FrmWizFinish : Telerik.WinControls.UI.RadForm, IFrmWizard
	{
		private System.Windows.Forms.Panel pnlWiz;
		private const string description = "Complete Wizard";
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Internal, so other classes in the assembly can reach it. This class adds no items to it.
		/// </summary>
		internal Telerik.WinControls.UI.RadListControl lbSummary;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;

		private FrmWizMain frmWizMain;

		public FrmWizFinish(FrmWizMain frmWizMain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.frmWizMain = frmWizMain;
		}

		#region IFrmWizard members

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


		public bool ValidateFields()
		{
			return true;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlWiz = new System.Windows.Forms.Panel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.lbSummary = new Telerik.WinControls.UI.RadListControl();
			this.pnlWiz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWiz
			// 
			this.pnlWiz.Controls.Add(this.lbSummary);
			this.pnlWiz.Controls.Add(this.radLabel2);
			this.pnlWiz.Controls.Add(this.radLabel1);
			this.pnlWiz.Location = new System.Drawing.Point(0, 60);
			this.pnlWiz.Name = "pnlWiz";
			this.pnlWiz.Size = new System.Drawing.Size(505, 254);
			this.pnlWiz.TabIndex = 4;
			this.pnlWiz.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWiz_Paint);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(8, 8);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(323, 18);
			this.radLabel1.TabIndex = 3;
			this.radLabel1.Text = "A summary of the tasks the wizard will perform is listed below.  ";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(8, 25);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(311, 18);
			this.radLabel2.TabIndex = 4;
			this.radLabel2.Text = "Click on the Finish button to complete the wizard processing.";
			// 
			// lbSummary
			// 
			this.lbSummary.Location = new System.Drawing.Point(12, 50);
			this.lbSummary.Name = "lbSummary";
			this.lbSummary.Size = new System.Drawing.Size(488, 173);
			this.lbSummary.TabIndex = 5;
			this.lbSummary.Text = "radListControl1";
			// 
			// FrmWizFinish
			// 
			this.ClientSize = new System.Drawing.Size(614, 365);
			this.Controls.Add(this.pnlWiz);
			this.Name = "FrmWizFinish";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FrmWizFinish";
			this.Activated += new System.EventHandler(this.FrmWizFinish_Activated);
			this.pnlWiz.ResumeLayout(false);
			this.pnlWiz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmWizFinish_Activated(object sender, System.EventArgs e)
		{
		}


		public string Description
		{
			get { return description;	}
		}

		public System.Windows.Forms.Panel PanelWiz
		{
			get { return pnlWiz; }
		}

		/// <summary>
		/// Runs on every repaint of the panel, so the button text is set to Finish each time the
		/// page is drawn. frmWizMain must be non-null here, or the access throws
		/// NullReferenceException.
		/// </summary>
		private void pnlWiz_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// change to finish button
			frmWizMain.btnNext.Text = "Finish";
		}
	}
}
