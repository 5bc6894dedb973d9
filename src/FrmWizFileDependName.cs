/*
 * Provides the wizard page where a file dependency gets a name, the Operation, Step or Job it
 * belongs to, and the full path of the file it depends on. Choosing an object type clears the
 * object-name list and refills it with the names of the matching operations, steps or jobs of
 * FrmMain.CurrentAppName. A mouse press on an empty name list runs the same fill again. The Browse
 * button copies the path picked in a FrmFileBrowser dialog into the file-name box. The host wizard
 * reads the page through IFrmWizard: the panel to show, the description text, and ValidateFields,
 * which requires both a name and a file name.
 */
using System;
using System.IO;
using System.Collections;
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
	/// Summary description for FrmWizFileDependName.
	/// </summary>
	public class FrmWizFileDependName : BaseMultiListUpdateForm, IFrmWizard
	{
		private System.Windows.Forms.Panel pnlWiz;
		private const string description = "File Dependency Wizard";
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds names only, as plain strings; ObjectTypeSelectedIndexChanged clears it before each
		/// refill, so entries from an earlier type do not survive a change of type.
		/// </summary>
		internal Telerik.WinControls.UI.RadDropDownList cbObjectName;
		/// <summary>
		/// The item texts Operation, Step and Job set in InitializeComponent must match the case
		/// labels in ObjectTypeSelectedIndexChanged exactly, since any other text reaches the
		/// default case and fills nothing.
		/// </summary>
		internal Telerik.WinControls.UI.RadDropDownList cbObjectType;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		internal Telerik.WinControls.UI.RadButton btnBrowse;
		private Telerik.WinControls.UI.RadLabel radLabel6;
		private Telerik.WinControls.UI.RadLabel radLabel5;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		internal Telerik.WinControls.UI.RadTextBox txtFileName;
		internal Telerik.WinControls.UI.RadTextBox txtName;

		/// <summary>
		/// Host wizard passed to the constructor.
		/// </summary>
		private FrmWizMain frmWizMain;

		public FrmWizFileDependName(FrmWizMain frmWizMain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.frmWizMain = frmWizMain;
		}

		/// <summary>
		/// Check to see if the textbox has a value
		/// </summary>
		public bool ValidateFields()
		{
			// Name is checked before File Name, and the first failed check returns false at once,
			// so the file name is not examined while the name is still missing.
			if (!FrmWizMain.CheckRequired("Name", txtName))
			{
				return false;
			}
			if (!FrmWizMain.CheckRequired("File Name", txtFileName))
			{
				return false;
			}
			return true;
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
			Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
			this.pnlWiz = new System.Windows.Forms.Panel();
			this.txtFileName = new Telerik.WinControls.UI.RadTextBox();
			this.txtName = new Telerik.WinControls.UI.RadTextBox();
			this.cbObjectName = new Telerik.WinControls.UI.RadDropDownList();
			this.cbObjectType = new Telerik.WinControls.UI.RadDropDownList();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.btnBrowse = new Telerik.WinControls.UI.RadButton();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.pnlWiz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.pnlWiz.Controls.Add(this.txtFileName);
			this.pnlWiz.Controls.Add(this.txtName);
			this.pnlWiz.Controls.Add(this.cbObjectName);
			this.pnlWiz.Controls.Add(this.cbObjectType);
			this.pnlWiz.Controls.Add(this.radLabel1);
			this.pnlWiz.Controls.Add(this.btnBrowse);
			this.pnlWiz.Controls.Add(this.radLabel6);
			this.pnlWiz.Controls.Add(this.radLabel5);
			this.pnlWiz.Controls.Add(this.radLabel4);
			this.pnlWiz.Controls.Add(this.radLabel3);
			this.pnlWiz.Controls.Add(this.radLabel2);
			this.pnlWiz.Location = new System.Drawing.Point(0, 60);
			this.pnlWiz.Name = "pnlWiz";
			this.pnlWiz.Size = new System.Drawing.Size(505, 254);
			this.pnlWiz.TabIndex = 4;
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(16, 219);
			this.txtFileName.MaxLength = 512;
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(320, 20);
			this.txtFileName.TabIndex = 21;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(16, 24);
			this.txtName.MaxLength = 32;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(176, 20);
			this.txtName.TabIndex = 20;
			// 
			// cbObjectName
			// 
			this.cbObjectName.Location = new System.Drawing.Point(16, 144);
			this.cbObjectName.Name = "cbObjectName";
			this.cbObjectName.Size = new System.Drawing.Size(176, 20);
			this.cbObjectName.TabIndex = 19;
			this.cbObjectName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbObjectName_MouseDown);
			// 
			// cbObjectType
			// 
			radListDataItem1.Text = "Operation";
			radListDataItem2.Text = "Step";
			radListDataItem3.Text = "Job";
			this.cbObjectType.Items.Add(radListDataItem1);
			this.cbObjectType.Items.Add(radListDataItem2);
			this.cbObjectType.Items.Add(radListDataItem3);
			this.cbObjectType.Location = new System.Drawing.Point(16, 88);
			this.cbObjectType.Name = "cbObjectType";
			this.cbObjectType.Size = new System.Drawing.Size(121, 20);
			this.cbObjectType.TabIndex = 18;
			this.cbObjectType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbObjectType_SelectedIndexChanged);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(16, 122);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(173, 18);
			this.radLabel1.TabIndex = 14;
			this.radLabel1.Text = "Select the Operation, Step or Job:";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(342, 219);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(63, 25);
			this.btnBrowse.TabIndex = 17;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// radLabel6
			// 
			this.radLabel6.Location = new System.Drawing.Point(16, 196);
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.Size = new System.Drawing.Size(332, 18);
			this.radLabel6.TabIndex = 16;
			this.radLabel6.Text = "You need to inlcude the full path (e.g., c:\\mydata\\load\\today.dat):";
			// 
			// radLabel5
			// 
			this.radLabel5.Location = new System.Drawing.Point(16, 182);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new System.Drawing.Size(316, 18);
			this.radLabel5.TabIndex = 15;
			this.radLabel5.Text = "Enter or browse for the name of the file for this Dependency.  ";
			// 
			// radLabel4
			// 
			this.radLabel4.Location = new System.Drawing.Point(196, 120);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new System.Drawing.Size(2, 2);
			this.radLabel4.TabIndex = 14;
			// 
			// radLabel3
			// 
			this.radLabel3.Location = new System.Drawing.Point(16, 66);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(254, 18);
			this.radLabel3.TabIndex = 13;
			this.radLabel3.Text = "Is this Dependency for an Operation, Step or Job?";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(16, 2);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(177, 18);
			this.radLabel2.TabIndex = 12;
			this.radLabel2.Text = "Enter a name for the Dependency:";
			// 
			// FrmWizFileDependName
			// 
			this.ClientSize = new System.Drawing.Size(614, 365);
			this.Controls.Add(this.pnlWiz);
			this.Name = "FrmWizFileDependName";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FrmWizFileDependName";
			this.pnlWiz.ResumeLayout(false);
			this.pnlWiz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// display the File Browser
			FrmFileBrowser frmFileBrowser = new FrmFileBrowser(FrmMain.MyFrmMain.ilToolBar);
			// Only an OK result copies the choice; after any other result the path already typed
			// in the box stays as it was.
			if (System.Windows.Forms.DialogResult.OK == frmFileBrowser.ShowDialog())
			{
				// The chosen path is read from a static member of FrmFileBrowser, not from the
				// dialog instance just shown.
				txtFileName.Text = FrmFileBrowser.SelectedItem;
			}
		}

		/// <summary>
		/// Returns the same constant text as the file-dependency type page.
		/// </summary>
		public string Description
		{
			get { return description;	}
		}

		public System.Windows.Forms.Panel PanelWiz
		{
			get { return pnlWiz; }
		}
		/// <summary>
		/// Process any initial needs base on the ObjectType field
		/// </summary>
		private void ObjectTypeSelectedIndexChanged()
		{
			// get the ObjectType that was selected
			if ((this.cbObjectType.Text == null) || (this.cbObjectType.Text.Length == 0))
			{
				// A blank type returns before the clear, so the name list keeps whatever it
				// already held.
				return;
			}
			// clear the next field
			this.cbObjectName.Items.Clear();

			// populate the ObjectName field based on the selected ObjectType
			switch(this.cbObjectType.Text)
			{
				// Each case walks the DictionaryEntry items returned for the current application,
				// casts every Value to the matching data class and adds only its Name. A Value of
				// any other class makes the cast throw InvalidCastException. For example, picking
				// Step when the application has two steps leaves exactly those two step names in
				// the list.
				case "Operation":
					foreach(DictionaryEntry myObj in GetOperationObject().Items(FrmMain.CurrentAppName))
					{
						OperationData myLookupOperation = (OperationData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupOperation.Name);
					}
					break;

				case "Step":
					foreach(DictionaryEntry myObj in GetStepObject().Items(FrmMain.CurrentAppName))
					{
						StepData myLookupStep = (StepData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupStep.Name);
					}
					break;

				case "Job":
					foreach(DictionaryEntry myObj in GetJobObject().Items(FrmMain.CurrentAppName))
					{
						JobData myLookupJob = (JobData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupJob.Name);
					}
					break;

				default:
					// do not do anything for default, makes no sense here!
					break;
			}
		}
		#region Event Handlers
		/// <summary>
		/// Handle selected object type
		/// </summary>
		private void cbObjectType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			ObjectTypeSelectedIndexChanged();
		}

		/// <summary>
		/// When the object name is selected setup the ID
		/// </summary>
		private void cbObjectName_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			// load the items for this field based on the parents
			this.cbObjectName.Items.Clear();
			switch(this.cbObjectType.Text)
			{
				case "Operation":
					foreach(DictionaryEntry myObj in GetOperationObject().Items(FrmMain.CurrentAppName))
					{
						OperationData myLookupOperation = (OperationData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupOperation.Name);
					}
					break;

				case "Step":
					foreach(DictionaryEntry myObj in GetStepObject().Items(FrmMain.CurrentAppName))
					{
						StepData myLookupStep = (StepData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupStep.Name);
					}
					break;

				case "Job":
					foreach(DictionaryEntry myObj in GetJobObject().Items(FrmMain.CurrentAppName))
					{
						JobData myLookupJob = (JobData) myObj.Value;
						this.cbObjectName.Items.Add(myLookupJob.Name);
					}
					break;

				default:
					// do not do anything for default, makes no sense here!
					break;
			}
		}

		#endregion

		/// <summary>
		/// Handle a mouse down for the drop down be sure the items are loaded
		/// </summary>
		private void cbObjectName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// if the item name is blank attempt to load the drop down one more time
			if (cbObjectName.Items.Count == 0)
			{
				// Retries the fill whenever the list is empty at a mouse press. If no type is
				// selected yet, the call returns early and the list stays empty.
				ObjectTypeSelectedIndexChanged();
			}
		}
	}
}
