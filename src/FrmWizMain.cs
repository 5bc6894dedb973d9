/*
 * Runs a fixed-size dialog that shows one wizard page panel at a time, taken from a shared list of
 * page objects by the index pagePointer. At construction a FrmWizStart is given the list and this
 * form, and its panel is the first one shown. Next checks the current page, swaps panels and asks
 * the start page for its summary on reaching the last page; Next on the last page calls the start
 * page's Process and closes on success. The static frmOperation lets the processing classes write
 * their results into the operation form that opened the wizard.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

using ReflectionIT.Common.Windows.Forms;
using System.Collections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class FrmWizMain : RadForm
	{
		ReflectionIT.Common.Windows.Forms.WizardHeader wizHdr;
		private Telerik.WinControls.UI.RadButton btnBack;
		internal Telerik.WinControls.UI.RadButton btnNext;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private void FrmWizMainInit()
		{
			InitializeComponent();

			// The start page gets the shared page list and this form; its panel is the only one
			// added here.
			frmWizStart = new FrmWizStart(wizForms, this);

			this.Controls.Add(frmWizStart.pnlWiz);

			btnBack.Enabled = true;
		}
		internal ArrayList wizForms = new ArrayList();
		/// <summary>
		/// Static so processing classes reach it as FrmWizMain.frmOperation; only the one-argument
		/// constructor sets it, so the parameterless one keeps whatever value it already had.
		/// </summary>
		internal static FrmOperation frmOperation;
		public FrmWizMain(FrmOperation frmOperation)
		{

			FrmWizMain.frmOperation = frmOperation;

			FrmWizMainInit();
		}
		public FrmWizMain()
		{
			FrmWizMainInit();
		}
		/// <summary>
		/// Whitespace-only text counts as empty; the user sees message 1001 formatted with name,
		/// focus moves to the box and the caller gets false.
		/// </summary>
		internal static bool CheckRequired(string name, Telerik.WinControls.UI.RadTextBox tb)
		{
			if (tb.Text.Trim().Length == 0)
			{
				RadMessageBox.Show(Msg.GetMsg(1001, name), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				tb.Focus();
				return false;
			}
			return true;
		}

		System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizMain));
			this.wizHdr = new ReflectionIT.Common.Windows.Forms.WizardHeader();
			this.btnBack = new Telerik.WinControls.UI.RadButton();
			this.btnNext = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// wizHdr
			// 
			this.wizHdr.BackColor = System.Drawing.Color.White;
			this.wizHdr.Dock = System.Windows.Forms.DockStyle.Top;
			this.wizHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.wizHdr.Image = ((System.Drawing.Image)(resources.GetObject("wizHdr.Image")));
			this.wizHdr.Location = new System.Drawing.Point(0, 0);
			this.wizHdr.Name = "wizHdr";
			this.wizHdr.Size = new System.Drawing.Size(607, 60);
			this.wizHdr.TabIndex = 4;
			this.wizHdr.Text = "Welcome to the Wizard Selector";
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(256, 336);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 5;
			this.btnBack.Text = "<&Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(336, 336);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 6;
			this.btnNext.Text = "&Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(416, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmWizMain
			// 
			this.ClientSize = new System.Drawing.Size(607, 414);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.wizHdr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmWizMain";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Welcome to the Wizard Selector";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmWizMain_Paint);
			((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		public bool ValidateFields()
		{
			return true;
		}

		private FrmWizStart frmWizStart;
		private IFrmWizard frmWizard;
		private int pagePointer;
		#endregion

		#region Event Handlers

		/// <summary>
		/// Draws an etched separator 68 pixels above the bottom edge: a dark line with a light line
		/// one pixel below it.
		/// </summary>
		private void FrmWizMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen p = new Pen(SystemColors.ControlDark);
			Graphics g = e.Graphics;
			p.Width = 1;
			g.DrawLine(p, new Point(0, this.Height - 68 - 1), new Point(this.Width - 1, this.Height - 68 - 1));
			p.Color = SystemColors.ControlLightLight;
			g.DrawLine(p, new Point(0, this.Height - 68), new Point(this.Width - 1, this.Height - 68));
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Advances only when not on the last page and there is more than one page; otherwise
			// Next acts as Finish. With 4 pages, pointers 0 to 2 advance and pointer 3 processes.
			if (pagePointer != wizForms.Count - 1 && wizForms.Count > 1)
			{
				IFrmWizard frmWiz = (IFrmWizard)wizForms[pagePointer];
				// A page can refuse to be left; the method then returns before the title is
				// refreshed.
				if (!frmWiz.ValidateFields())
				{
					return;
				}
				this.Controls.Remove(frmWiz.PanelWiz);

				pagePointer++;

				frmWizard = (IFrmWizard)wizForms[pagePointer];

				this.Controls.Add(frmWizard.PanelWiz);

				btnBack.Enabled = true;
				if (pagePointer == wizForms.Count - 1)
				{
					frmWizStart.DisplaySummaryInfo();
				}
			}
			else
			{
                // With a single page (count 1, pointer 0) this branch processes at once; if
                // Process returns false the form stays open on the same page.
                if (pagePointer == wizForms.Count - 1 && this.FormWizStart.Process())
                {
                    RadMessageBox.Show("The Wizard completed successfully.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                    this.Close();
                }
            }


            // After either branch the window title and header follow the current page's
            // Description.
            frmWizard = (IFrmWizard)wizForms[pagePointer];
			this.Text = frmWizard.Description;
			wizHdr.Text = this.Text;

		}

		/// <summary>
		/// Does nothing on an empty list; on the first page it only refreshes the title and header.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if (wizForms.Count == 0)
			{
				return;
			}
			if (pagePointer > 0)
			{
				IFrmWizard frmWiz = (IFrmWizard)wizForms[pagePointer];
				this.Controls.Remove(frmWiz.PanelWiz);

				pagePointer--;

				frmWizard = (IFrmWizard)wizForms[pagePointer];
				this.Text = frmWizard.Description;

				this.Controls.Add(frmWizard.PanelWiz);
				btnNext.Text = "Next >";
			}
			frmWizard = (IFrmWizard)wizForms[pagePointer];
			this.Text = frmWizard.Description;
			wizHdr.Text = this.Text;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region Properties

		public FrmWizStart FormWizStart
		{
			get
			{
				return frmWizStart;
			}
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Adds the parameter under the current application only if one of that name is missing;
		/// the description is the same fixed text whatever the name.
		/// </summary>
		internal static void CreateParameter(string name, string value)
		{
			FrmParameters frmParam = new FrmParameters(FrmMain.CurrentAppName, name);

			if (!frmParam.ParamExists(FrmMain.CurrentAppName, name))
			{
				frmParam.txtDescription.Text = "SmartAppLet executable file location.";
				frmParam.txtValue.Text = value;
				frmParam.AddParam(false);
				frmParam.Dispose();
			}
		}
		#endregion
	}
}
