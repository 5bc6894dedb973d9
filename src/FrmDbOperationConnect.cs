/*
 * Supplies the connection page of the database operation wizard, exposing its controls through
 * PanelWiz, its title through Description and its check through ValidateFields. The constructor
 * builds the controls first and then fills the template list from the
 * DatabaseConnectionStrings/DatabaseConnectTemplates configuration section, because the list must
 * exist before items are added. Picking a template copies its text into the connection string box,
 * asking first if the box already holds text. Test Connection runs the text through
 * ParameterGroups substitution and passes the result, with the timeout, to
 * Database.ValidateConnection, then shows the message it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Implements IFrmWizard through the Description, PanelWiz and ValidateFields members.
    /// </summary>
    public class FrmDbOperationConnect : RadForm, IFrmWizard
    {
        const string description = "Database Operation Wizard";
        const int SP_OUTPUT = 0;
        const int TEXT_OUTPUT = 2;

        #region private variables
        /// <summary>
        /// Maps template names to connection string texts; it is null when the configuration
        /// section is missing, and the template list then stays empty.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection dbTemplates;
        /// <summary>
        /// Cached by GetParamGroupObject so the remote facade is requested once per form.
        /// </summary>
        private IFacade paramGroup;

        #endregion

        //*******************************************************************
        // Forms Designer
        #region Controls
        private System.Windows.Forms.Panel pnlWiz;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Connection timeout in seconds for Test Connection; 0 means the 15 second default, and
        /// the designer caps it at 65536.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown udTimeout;
        private RadDropDownList cbTemplates;

        /// <summary>
        /// Holds the connect string that the wizard validates and the test uses; parameter
        /// substitution never writes back into it.
        /// </summary>
        internal RadTextBox txtConnectString;
        private RadTextBox txtHelp;
        private Telerik.WinControls.UI.RadLabel lblConnectTemplate;
        private Telerik.WinControls.UI.RadButton btnParam;
        private Telerik.WinControls.UI.RadLabel lblSeconds;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnTest;

		private System.ComponentModel.IContainer components;
        #endregion

		/// <summary>
		/// The ToolTip is created with the components container, so Dispose frees it along with the
		/// container.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pnlWiz = new System.Windows.Forms.Panel();
            this.lblConnectTemplate = new Telerik.WinControls.UI.RadLabel();
            this.btnParam = new Telerik.WinControls.UI.RadButton();
            this.cbTemplates = new Telerik.WinControls.UI.RadDropDownList();
            this.txtConnectString = new Telerik.WinControls.UI.RadTextBox();
            this.txtHelp = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSeconds = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnTest = new Telerik.WinControls.UI.RadButton();
            this.udTimeout = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlWiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelp)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWiz
            // 
            this.pnlWiz.Controls.Add(this.lblConnectTemplate);
            this.pnlWiz.Controls.Add(this.btnParam);
            this.pnlWiz.Controls.Add(this.cbTemplates);
            this.pnlWiz.Controls.Add(this.txtConnectString);
            this.pnlWiz.Controls.Add(this.txtHelp);
            this.pnlWiz.Controls.Add(this.groupBox1);
            this.pnlWiz.Location = new System.Drawing.Point(0, 60);
            this.pnlWiz.Name = "pnlWiz";
            this.pnlWiz.Size = new System.Drawing.Size(505, 254);
            this.pnlWiz.TabIndex = 6;
            // 
            // lblConnectTemplate
            // 
            this.lblConnectTemplate.Location = new System.Drawing.Point(7, 55);
            this.lblConnectTemplate.Name = "lblConnectTemplate";
            this.lblConnectTemplate.Size = new System.Drawing.Size(116, 18);
            this.lblConnectTemplate.TabIndex = 45;
            this.lblConnectTemplate.Text = "Connection Template:";
            // 
            // btnParam
            // 
            this.btnParam.Location = new System.Drawing.Point(7, 173);
            this.btnParam.Name = "btnParam";
            this.btnParam.Size = new System.Drawing.Size(93, 24);
            this.btnParam.TabIndex = 41;
            this.btnParam.Text = "Parameters";
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // cbTemplates
            // 
            this.cbTemplates.Location = new System.Drawing.Point(140, 56);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new System.Drawing.Size(320, 20);
            this.cbTemplates.TabIndex = 40;
            this.cbTemplates.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbTemplates_SelectedIndexChanged);
            // 
            // txtConnectString
            // 
            this.txtConnectString.AutoSize = false;
            this.txtConnectString.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtConnectString.Location = new System.Drawing.Point(7, 82);
            this.txtConnectString.Multiline = true;
            this.txtConnectString.Name = "txtConnectString";
            this.txtConnectString.Size = new System.Drawing.Size(453, 83);
            this.txtConnectString.TabIndex = 39;
            // 
            // txtHelp
            // 
            this.txtHelp.AutoSize = false;
            this.txtHelp.Location = new System.Drawing.Point(7, 8);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.Size = new System.Drawing.Size(453, 41);
            this.txtHelp.TabIndex = 38;
            this.txtHelp.Text = "Select a connection template to help create the connection string or enter a con" +
    "nection string of your choice.   Use F1/Help for more information.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSeconds);
            this.groupBox1.Controls.Add(this.radLabel1);
            this.groupBox1.Controls.Add(this.btnTest);
            this.groupBox1.Controls.Add(this.udTimeout);
            this.groupBox1.Location = new System.Drawing.Point(7, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 47);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(220, 14);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(47, 18);
            this.lblSeconds.TabIndex = 44;
            this.lblSeconds.Text = "seconds";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(3, 16);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(110, 18);
            this.radLabel1.TabIndex = 43;
            this.radLabel1.Text = "Connection Timeout:";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(360, 17);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(93, 24);
            this.btnTest.TabIndex = 42;
            this.btnTest.Text = "Test Connection";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // udTimeout
            // 
            this.udTimeout.Location = new System.Drawing.Point(123, 16);
            this.udTimeout.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.udTimeout.Name = "udTimeout";
            this.udTimeout.Size = new System.Drawing.Size(87, 20);
            this.udTimeout.TabIndex = 34;
            this.udTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // FrmDbOperationConnect
            // 
            this.ClientSize = new System.Drawing.Size(614, 365);
            this.Controls.Add(this.pnlWiz);
            this.Name = "FrmDbOperationConnect";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FrmDbOperationConnect";
            this.pnlWiz.ResumeLayout(false);
            this.pnlWiz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
        #region Dispose Method
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region DatabaseTemplates
        private void LoadDatabaseTemplates()
        {
            // GetConfig returns null when the section is absent, and the check below then shows an
            // error and leaves the list empty.
            dbTemplates = (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("DatabaseConnectionStrings/DatabaseConnectTemplates");

            if (dbTemplates == null)
            {
                RadMessageBox.Show(Msg.GetMsg(174),
                    Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            // Keys are added in collection order, so a combo index equals the template's position
            // in dbTemplates; cbTemplates_SelectedIndexChanged relies on this.
            for (int i = 0; i < dbTemplates.Keys.Count; i++)
            {
                cbTemplates.Items.Add(dbTemplates.Keys[i].ToString());
            }
            // Add a select item because the event is not raised when 
            // the first item is accessed.
            cbTemplates.Items.Add("<select>");
            // Because <select> is appended after every key, its index lies past the templates; for
            // example, keys A and B give A=0, B=1 and <select>=2, so the form starts with no
            // template chosen.
            int idx = 0;
            idx = cbTemplates.FindStringExact("<select>");
            if (idx >= 0)
            {
                cbTemplates.SelectedIndex = idx;
            }
        }
        #endregion

 		public FrmDbOperationConnect(FrmWizMain frmWizMain)
		{
            InitializeComponent();
            LoadDatabaseTemplates();

            // One builder serves both tooltips and is emptied before the second text is appended.
            StringBuilder sb = new StringBuilder();
            sb.Append("If you previously saved a connection string as a Parameter,");
            sb.Append(Environment.NewLine);
            sb.Append("you can use the existing Parameter by selecting it with the");
            sb.Append(Environment.NewLine);
            sb.Append("dialog displayed with this button.");
            toolTip.SetToolTip(btnParam, sb.ToString());

            sb.Remove(0, sb.ToString().Length);
            sb.Append("Test the connection string above to make sure it has been entered correctly");
            toolTip.SetToolTip(btnTest, sb.ToString());
		}

        #region Overridden Methods
        /// <summary>
        /// Validate for wizard processing
        /// </summary>
        public bool ValidateFields()
        {
            // Only the connect string is required; the timeout and the template choice are not
            // checked.
            if (false == FrmWizMain.CheckRequired("Connect string", txtConnectString)) return false;
            return true;
        }
        #endregion

        #region Event Handlers

        private void btnParam_Click(object sender, EventArgs e)
        {
            FrmMain.ShowParameter(txtConnectString, false, FrmMain.CurrentAppName, this.Location);
        }
        private void txtConnectString_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped text replaces the current selection, or is inserted at the caret when
            // nothing is selected.
            txtConnectString.SelectedText = (string)e.Data.GetData(DataFormats.Text);
        }

        private void txtConnectString_DragEnter(object sender, DragEventArgs e)
        {
            // Only text drags are accepted, and only as a copy, so DragDrop has a string to read.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #region Test button event
        internal IFacade GetParamGroupObject()
        {
            // Fetched on first use and reused afterward.
            if (paramGroup == null)
            {
                paramGroup = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
            }
            return (paramGroup);
        }
        private string ApplyParams()
        {
            // The cast assumes the ParameterGroups facade object is a ParameterGroups instance.
            ParameterGroups pg = (ParameterGroups)GetParamGroupObject();
            // A copy is used so substitution does not change what the user typed; Apply returns
            // the replaced text through the ref argument, for CurrentAppName and group <all>.
            string connectString = txtConnectString.Text;
            pg.Apply(FrmMain.CurrentAppName, "<all>", ref connectString);
            return connectString;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            try
            {
                // The wait cursor is reset in finally, so an exception from the parameter lookup
                // or the connection attempt still restores it.
                Cursor.Current = Cursors.WaitCursor;
                // A timeout of 0 falls back to 15 seconds, so 0 gives 15 and 30 gives 30;
                // ValidateConnection fills msg, which is shown as info on success and as an error
                // otherwise.
                if (Database.ValidateConnection(ApplyParams(), udTimeout.Value != 0 ? Convert.ToInt32(udTimeout.Value) : 15, ref msg))
                {
                    RadMessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                else
                {
                    RadMessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #endregion
        #region Properties
        public string Description
        {
            get { return FrmDbOperationConnect.description; }
        }
        /// <summary>
        /// All page controls sit inside this panel, so returning it hands the wizard the whole
        /// page.
        /// </summary>
        public System.Windows.Forms.Panel PanelWiz
        {
            get { return pnlWiz; }
        }
        #endregion

        #region OnEvent Handlers
        private void cbTemplates_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // <select> is the placeholder item and has no template behind it.
            if (cbTemplates.Text == "<select>")
            {
                return;
            }
            // Blank or whitespace-only text is replaced without asking; on Cancel the text stays
            // but the combo stays on the newly picked template.
            if (txtConnectString.Text.Trim().Length != 0)
            {
                if (DialogResult.OK == RadMessageBox.Show("Are you sure you want to overwrite " + 
                    "the existing connection string shown?", 
                    Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Info))
                {
                    // SelectedIndex is the template's position in dbTemplates; when a name has
                    // several values, only the first is used.
                    txtConnectString.Text = dbTemplates.GetValues(cbTemplates.SelectedIndex)[0];
                }
            }
            else
            {
                txtConnectString.Text = dbTemplates.GetValues(cbTemplates.SelectedIndex)[0];
            }
        }
        #endregion
    }
}
