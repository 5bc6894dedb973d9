/*
 * Wizard page for entering an SQL statement, choosing whether it returns rows, and optionally
 * naming an output file and format, with a button to test-run the statement. The connection string
 * comes from the wizard's page at index 1, is passed through the parameter group's Apply for the
 * current application, and then goes to Database.GetDataSet or Database.ExecuteNonQuery depending
 * on the selected statement type. Changing the statement type re-runs SetEnabled, which toggles
 * the output controls. The parameter group facade is fetched on first use and cached in a field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class FrmDbOperationSql : Telerik.WinControls.UI.RadForm, IFrmWizard
	{
		const string description = "Database Operation Wizard";

		/// <summary>
		/// Indices into cbStatementType's items: 0 is "&lt;select&gt;", 1 and 2 are stored
		/// procedures, 3 and 4 are text. These must stay in step with the item order in
		/// InitializeComponent.
		/// </summary>
		internal const int SP_WITH_OUTPUT = 1;
		internal const int TEXT_WITH_OUTPUT = 3;

		private FrmWizMain frmWizMain;
		private IFacade paramGroup;

		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadLabel lblOutputAs;
		private Telerik.WinControls.UI.RadLabel lblOutputToFile;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Panel pnlWiz;
		private ToolTip toolTip;
		internal Telerik.WinControls.UI.RadTextBox txtSql;
		private Telerik.WinControls.UI.RadButton btnExecute;
		internal Telerik.WinControls.UI.RadTextBox txtOutputFile;
		internal Telerik.WinControls.UI.RadDropDownList cbStatementType;
		internal Telerik.WinControls.UI.RadCheckBox chkOverwrite;
		private Telerik.WinControls.UI.RadButton btnBrowse;
		internal Telerik.WinControls.UI.RadDropDownList cbOutputAs;
		private IContainer components;

		/// <summary>
		/// Output file and format controls are enabled only for indices 1 and 3; for example, index
		/// 2 disables them. Their values are kept either way.
		/// </summary>
		private void SetEnabled()
		{
			bool b = false;
			if (this.cbStatementType.SelectedIndex == FrmDbOperationSql.SP_WITH_OUTPUT ||
				this.cbStatementType.SelectedIndex == FrmDbOperationSql.TEXT_WITH_OUTPUT)
			{
				b = true;
			}
			this.lblOutputToFile.Enabled = b;
			this.txtOutputFile.Enabled = b;
			this.btnBrowse.Enabled = b;
			this.lblOutputAs.Enabled = b;
			this.cbOutputAs.Enabled = b;
		}

		public FrmDbOperationSql(FrmWizMain frmWizMain)
		{
			this.InitializeComponent();
			this.frmWizMain = frmWizMain;
			// Index 0 is the "<select>" placeholder in both lists, which ValidateFields treats as
			// no output format chosen.
			this.cbOutputAs.SelectedIndex = 0;
			this.cbStatementType.SelectedIndex = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				{if (components != null) {components.Dispose();}}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
            this.pnlWiz = new System.Windows.Forms.Panel();
            this.cbOutputAs = new Telerik.WinControls.UI.RadDropDownList();
            this.chkOverwrite = new Telerik.WinControls.UI.RadCheckBox();
            this.btnBrowse = new Telerik.WinControls.UI.RadButton();
            this.txtSql = new Telerik.WinControls.UI.RadTextBox();
            this.btnExecute = new Telerik.WinControls.UI.RadButton();
            this.txtOutputFile = new Telerik.WinControls.UI.RadTextBox();
            this.cbStatementType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.lblOutputAs = new Telerik.WinControls.UI.RadLabel();
            this.lblOutputToFile = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlWiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatementType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputToFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWiz
            // 
            this.pnlWiz.Controls.Add(this.cbOutputAs);
            this.pnlWiz.Controls.Add(this.chkOverwrite);
            this.pnlWiz.Controls.Add(this.btnBrowse);
            this.pnlWiz.Controls.Add(this.txtSql);
            this.pnlWiz.Controls.Add(this.btnExecute);
            this.pnlWiz.Controls.Add(this.txtOutputFile);
            this.pnlWiz.Controls.Add(this.cbStatementType);
            this.pnlWiz.Controls.Add(this.radLabel4);
            this.pnlWiz.Controls.Add(this.lblOutputAs);
            this.pnlWiz.Controls.Add(this.lblOutputToFile);
            this.pnlWiz.Controls.Add(this.radLabel1);
            this.pnlWiz.Location = new System.Drawing.Point(0, 60);
            this.pnlWiz.Name = "pnlWiz";
            this.pnlWiz.Size = new System.Drawing.Size(505, 254);
            this.pnlWiz.TabIndex = 5;
            // 
            // cbOutputAs
            // 
            radListDataItem1.Text = "<select>";
            radListDataItem2.Text = "CSV";
            radListDataItem3.Text = "TAB";
            radListDataItem4.Text = "XML";
            this.cbOutputAs.Items.Add(radListDataItem1);
            this.cbOutputAs.Items.Add(radListDataItem2);
            this.cbOutputAs.Items.Add(radListDataItem3);
            this.cbOutputAs.Items.Add(radListDataItem4);
            this.cbOutputAs.Location = new System.Drawing.Point(97, 71);
            this.cbOutputAs.Name = "cbOutputAs";
            this.cbOutputAs.Size = new System.Drawing.Size(140, 20);
            this.cbOutputAs.TabIndex = 39;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Location = new System.Drawing.Point(243, 71);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(87, 18);
            this.chkOverwrite.TabIndex = 38;
            this.chkOverwrite.Text = "Overwrite file";
            // 
            // btnBrowse
            // 
            this.btnBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnBrowse.Location = new System.Drawing.Point(436, 39);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 24);
            this.btnBrowse.TabIndex = 37;
            this.btnBrowse.Text = "...";
            this.toolTip.SetToolTip(this.btnBrowse, "Browse for file");
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtSql
            // 
            this.txtSql.AutoSize = false;
            this.txtSql.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtSql.Location = new System.Drawing.Point(7, 114);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.Size = new System.Drawing.Size(453, 106);
            this.txtSql.TabIndex = 34;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(311, 226);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(149, 24);
            this.btnExecute.TabIndex = 36;
            this.btnExecute.Text = "Execute SQL Statement";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.Location = new System.Drawing.Point(97, 39);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.Size = new System.Drawing.Size(338, 20);
            this.txtOutputFile.TabIndex = 35;
            // 
            // cbStatementType
            // 
            radListDataItem13.Text = "<select>";
            radListDataItem14.Text = "Stored procedure that produces output";
            radListDataItem15.Text = "Stored procedure with no output ";
            radListDataItem5.Text = "Text that produces output";
            radListDataItem6.Text = "Text with no output";
            this.cbStatementType.Items.Add(radListDataItem13);
            this.cbStatementType.Items.Add(radListDataItem14);
            this.cbStatementType.Items.Add(radListDataItem15);
            this.cbStatementType.Items.Add(radListDataItem5);
            this.cbStatementType.Items.Add(radListDataItem6);
            this.cbStatementType.Location = new System.Drawing.Point(97, 9);
            this.cbStatementType.Name = "cbStatementType";
            this.cbStatementType.Size = new System.Drawing.Size(233, 20);
            this.cbStatementType.TabIndex = 32;
            this.cbStatementType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbStatementType_SelectedIndexChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(7, 95);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(83, 18);
            this.radLabel4.TabIndex = 31;
            this.radLabel4.Text = "SQL Statement:";
            // 
            // lblOutputAs
            // 
            this.lblOutputAs.Location = new System.Drawing.Point(7, 71);
            this.lblOutputAs.Name = "lblOutputAs";
            this.lblOutputAs.Size = new System.Drawing.Size(81, 18);
            this.lblOutputAs.TabIndex = 30;
            this.lblOutputAs.Text = "Output format:";
            // 
            // lblOutputToFile
            // 
            this.lblOutputToFile.Location = new System.Drawing.Point(7, 42);
            this.lblOutputToFile.Name = "lblOutputToFile";
            this.lblOutputToFile.Size = new System.Drawing.Size(76, 18);
            this.lblOutputToFile.TabIndex = 29;
            this.lblOutputToFile.Text = "Output to file:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(7, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(33, 18);
            this.radLabel1.TabIndex = 28;
            this.radLabel1.Text = "Type:";
            // 
            // FrmDbOperationSql
            // 
            this.ClientSize = new System.Drawing.Size(614, 365);
            this.Controls.Add(this.pnlWiz);
            this.Name = "FrmDbOperationSql";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FrmDbOperationSql";
            this.pnlWiz.ResumeLayout(false);
            this.pnlWiz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatementType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion



		public bool ValidateFields()
		{

			// A false result from CheckRequired ends validation before the output checks run.
			if (!FrmWizMain.CheckRequired("SQL Statement", this.txtSql))
			{
				return false;
			}
			// Output file and format must be set together, whatever the statement type. For
			// example, "out.csv" with "<select>" fails, an empty file with CSV fails, and both
			// empty passes. Trim makes a whitespace-only path count as empty.
			if (this.txtOutputFile.Text.Trim().Length != 0 &&
				this.cbOutputAs.SelectedIndex <= 0)
			{
				Telerik.WinControls.RadMessageBox.Show(Msg.GetMsg(1001, "Output Format"),
					Application.ProductName,
					MessageBoxButtons.OK, 
					Telerik.WinControls.RadMessageIcon.Error);
				return false;
			}
			else
			if (this.txtOutputFile.Text.Trim().Length == 0 &&
				this.cbOutputAs.SelectedIndex > 0)
			{
				Telerik.WinControls.RadMessageBox.Show(Msg.GetMsg(1001, "Output to file"),
					Application.ProductName,
					MessageBoxButtons.OK, 
					Telerik.WinControls.RadMessageIcon.Error);
				return false;
			}
			return true;
		}

		internal IFacade GetParamGroupObject()
		{
			// The remote lookup runs on first use and the result is reused by later calls.
			if (this.paramGroup == null)
			{
				this.paramGroup = RemoteRequest.Instance().GetFacadeObject(
					  FacadeUrl.ParameterGroups.ToString());
			}
			return this.paramGroup;
		}

		private string ApplyParams()
		{
			// The cast throws if page 1 is not a FrmDbOperationConnect; during Execute, the catch
			// there reports it.
			FrmDbOperationConnect c = (FrmDbOperationConnect)frmWizMain.wizForms[1];

			ParameterGroups p = (ParameterGroups)this.GetParamGroupObject();
			string connectString = c.txtConnectString.Text;
			// Apply receives the connection string by ref, and its rewritten value is what gets
			// returned.
			p.Apply(FrmMain.CurrentAppName, "<all>",
				ref connectString);
			return connectString;
		}


		private void btnExecute_Click(object sender, EventArgs e)
		{
			try
			{
				// Indices 1 and 3 fetch a DataSet and report the row count of its first table.
				// Every other index, including 0, runs as a non-query.
				if (this.cbStatementType.SelectedIndex == FrmDbOperationSql.SP_WITH_OUTPUT ||
					this.cbStatementType.SelectedIndex == FrmDbOperationSql.TEXT_WITH_OUTPUT)
				{
					DataSet ds = Database.GetDataSet(
						this.txtSql.Text,
						this.ApplyParams()
						);
					Telerik.WinControls.RadMessageBox.Show(string.Format("Command completed successfully. Records returned: {0}.",
						ds.Tables[0].Rows.Count.ToString()),
						Application.ProductName,
						MessageBoxButtons.OK, 
						Telerik.WinControls.RadMessageIcon.Info);
				}
				else
				{
					int recordCount = Database.ExecuteNonQuery(
						this.txtSql.Text,
						this.ApplyParams()
						);
					Telerik.WinControls.RadMessageBox.Show(string.Format("Command completed successfully.  Records affected: {0}.",
						recordCount),
						Application.ProductName,
						MessageBoxButtons.OK,
						Telerik.WinControls.RadMessageIcon.Info);
				}

			} catch (Exception ex) {
				Telerik.WinControls.RadMessageBox.Show(ex.Message,
					Application.ProductName,
					MessageBoxButtons.OK,
					Telerik.WinControls.RadMessageIcon.Error);
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FrmFileBrowser frm = new FrmFileBrowser(FrmMain.MyFrmMain.ilToolBar);
			// The path is copied from the browser's static SelectedItem only when the dialog
			// returns OK.
			if (DialogResult.OK == frm.ShowDialog(this))
			{
				this.txtOutputFile.Text = FrmFileBrowser.SelectedItem;
			}
		}

		private void cbStatementType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetEnabled();
		}

		#region IFrmWizard Members

		public string Description
		{
			get { return description; }
		}

		public Panel PanelWiz
		{
			get { return this.pnlWiz; }
		}

		#endregion

		/// <summary>
		/// This is the handler that InitializeComponent attaches to cbStatementType.
		/// </summary>
		private void cbStatementType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
            this.SetEnabled();
        }
	}
}
