/*
 * Shows a dialog that creates or edits one parameter of an application group through a remote
 * Parameters facade. Each constructor sets the application name, and sometimes the parameter name,
 * before calling Init. Init builds the controls, fills the Format and Validate lists from the
 * ParameterGroups facade, then calls ListParam. ListParam chooses add or edit mode and loads the
 * ParamData into the fields. Edits call CheckChanged to enable OK and Apply; saving copies the
 * fields into the shared pd object and sends it to the facade's Add or Update, then refreshes the
 * node's list.
 */
using System;
using System.Drawing;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using System.Collections;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Pop up window used to edit a smartbatch Parameters definition
    /// </summary>
    public class FrmParameters : Telerik.WinControls.UI.RadForm
	{
        /// <summary>
        /// When set, supplies cached ParamData keyed by appName plus parameter name, and is asked
        /// to refresh its list after each add or update.
        /// </summary>
        private ParameterNode paramNode = null;
        internal IFacade param = null;
        private IFacade paramGroup = null;
        private string appName = null;
		private string paramName = null;
		/// <summary>
		/// True means the next save goes through AddParam; ListParam sets it when paramName is
		/// null, and a successful AddParam clears it.
		/// </summary>
		private bool bAddMode = false;
    
        private System.Windows.Forms.TreeView tv;
        private Telerik.WinControls.UI.RadListView lv;
        /// <summary>
        /// Stays null until ListParam loads it or AddParam creates it; PopulateParam writes into
        /// it, so it must exist first.
        /// </summary>
        private ParamData pd;
        private System.Windows.Forms.HelpProvider hlpParameterHtml;
        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.ToolTip ttParameter;
		private Telerik.WinControls.UI.RadPageView radPageView1;
		private Telerik.WinControls.UI.RadPageViewPage radPageParameter;
		private Telerik.WinControls.UI.RadButton btnOk;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnApply;
		private Telerik.WinControls.UI.RadLabel lblLastMod;
        internal Telerik.WinControls.UI.RadTextBox txtName;
		private Telerik.WinControls.UI.RadCheckBox chkHide;
        internal Telerik.WinControls.UI.RadTextBox txtValue;
        internal Telerik.WinControls.UI.RadTextBox txtDescription;
		private Telerik.WinControls.UI.RadLabel radLabel5;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private Telerik.WinControls.UI.RadLabel radLabel6;
		private Telerik.WinControls.UI.RadLabel radLabel2;
        internal Telerik.WinControls.UI.RadDropDownList cbValidate;
        internal Telerik.WinControls.UI.RadDropDownList cbFormat;
        private Telerik.WinControls.UI.RadButton btnRunbook;
        private Telerik.WinControls.UI.RadButton btnCopy;
		private System.ComponentModel.IContainer components;

		public FrmParameters()
		{
            // Must be set before Init, which appends appName to the window title.
            appName = FrmMain.CurrentAppName;
			Init ();
		}

        private void InitializeForm()
        {
            this.InitializeComponent();

            AdminHelp.SetHelp(this, hlpParameterHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.Parameters));
        }

        /// <summary>
        /// For internal usage.
        /// </summary>
        internal IFacade GetParamGroupObject()
        {
            // Fetched on first use and cached in the field for later calls.
            if (paramGroup == null)
                paramGroup = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
            return paramGroup;
        }

        private void LoadValuesIntoCb (SortedList sl, Telerik.WinControls.UI.RadDropDownList cb)
        {
            foreach (DictionaryEntry de in sl)
            {
                // Only the values are added, in the SortedList's key order; the keys are dropped.
                cb.Items.Add (de.Value.ToString ());
            }
        }

        private void LoadMethods ()
        {
            cbValidate.Items.Add ("<none>");
            cbFormat.Items.Add ("<none>");

            SortedList sl = null;
            ParameterGroups pg = (ParameterGroups) GetParamGroupObject ();

            sl = pg.GetFormatMethods ();
            LoadValuesIntoCb (sl, cbFormat);

            sl = pg.GetValidateMethods ();
            LoadValuesIntoCb (sl, cbValidate);
        }
    
		/// <summary>
		/// Order matters: the controls must exist before LoadMethods fills the lists, and the lists
		/// must be filled before ListParam selects stored methods by their text.
		/// </summary>
		private void Init()
		{
            InitializeForm();
            LoadMethods ();
			ListParam ();
            this.Text += " - Application Group: " + appName;
			// Filling the fields raises the TextChanged handlers, which call CheckChanged, so the
			// buttons are reset here with false once loading is done.
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
			txtName.Focus();
		}

		public FrmParameters(System.Windows.Forms.TreeView tv, Telerik.WinControls.UI.RadListView lv, ParameterNode pn, bool addMode)
		{
			this.tv = tv;
			this.lv = lv;

            this.paramNode = pn;
            // Takes the node's application name and falls back to the current one when that is
            // null or empty.
            if (pn != null)
                this.appName = pn.appName;

            if (this.appName == null || this.appName.Length == 0)
                this.appName = FrmMain.CurrentAppName;

			// Edit mode only when a list row is selected and addMode is false; otherwise paramName
			// stays null and ListParam treats the form as a new parameter.
			if (lv.SelectedItems.Count > 0 && addMode == false)
				this.paramName = lv.SelectedItems[0].Text;
		
			Init ();
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
		}

		public FrmParameters(string appName)
		{
            this.appName = appName;
			Init ();
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
		}

		public FrmParameters(string name, ParameterNode pn)
		{
			// Tree and list come from the shared NodeData instance rather than from the caller.
			tv = NodeData.GetNodeDataInstance().Tv;
			lv = NodeData.GetNodeDataInstance().Lv;
			paramName = name; 

            this.appName = pn.appName;
            this.paramNode = pn;

            Init ();
			txtName.BackColor = Color.Silver;

			txtDescription.Focus ();
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);

			// set to default values, if none already set
			if (cbFormat.SelectedIndex < 0)
				cbFormat.SelectedIndex = 0;
			if (cbValidate.SelectedIndex < 0)
				cbValidate.SelectedIndex = 0;
		}
    
		public FrmParameters(string appName, string name)
		{
			paramName = name;
            this.appName = appName;

			Init ();
			txtName.BackColor = Color.Silver;

			txtDescription.Focus ();
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
		}

		private void PopulateParam ()
		{
			// Copies every field into pd, and stamps ModUser with the current Windows account
			// name.
			pd.Name = txtName.Text;
			pd.Description = txtDescription.Text;
			pd.ParamValue = txtValue.Text;
			pd.Hide = chkHide.Checked;
			pd.FormatMethod = cbFormat.Text;
			pd.ValidateMethod = cbValidate.Text;
			pd.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
		}

		private void ListParam ()
		{
			txtName.Focus ();

			// if ParamName == null figure that we are adding...
			// else we are editing...
			if (paramName == null)
			{
				bAddMode = true;
				this.Text = "New Parameter";
                if (cbFormat.Items.Count > 0)
                    cbFormat.SelectedIndex = 0;
                if (cbValidate.Items.Count > 0)
                    cbValidate.SelectedIndex = 0;
			}
			else
			{
				// In edit mode the name is locked, because it is the lookup key for Item and for
				// the node cache.
				txtName.TabStop = false;
				txtName.ReadOnly = true;
				this.Text = "Parameter Properties";
				txtName.BackColor = Color.Silver;
			}

			txtName.Text = paramName;
            ttParameter.SetToolTip (txtName, txtName.Text);

			// Cache key is appName joined directly to the name; for example, app "Pay" and name
			// "Dir" give "PayDir".
			if (paramNode != null)
				pd = (ParamData) paramNode.Params[appName + txtName.Text];
			else if (paramName != null)
            {
                pd = (ParamData)GetParamObject().Item(appName, paramName);
            }

			if (pd != null)
			{
				txtDescription.Text = pd.Description;
				txtValue.Text = pd.ParamValue;
				chkHide.Checked = pd.Hide;

				// If the stored method is not in the list, the format selection keeps whatever was
				// already chosen.
				int index = cbFormat.FindStringExact(pd.FormatMethod);
				if (index >= 0)
					cbFormat.SelectedIndex = index;

				index = cbValidate.FindStringExact(pd.ValidateMethod);
                if (index >= 0)
                    cbValidate.SelectedIndex = index;
                else
                    cbValidate.SelectedIndex = 0;

                // Modifier and date are kept in the Tag for lblLastMod_Click to show.
                lblLastMod.Tag = pd.ModUser + ", " + pd.ModDate;

				// Selects the first item that begins with the stored text, which replaces the
				// exact match above when an earlier item shares that prefix.
				index = cbFormat.FindString (pd.FormatMethod);
				if (index >= 0)
					cbFormat.SelectedIndex = index;
			}
			else
			{
				chkHide.Checked = false;
			}

            // reset buttons..
			FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
            // Copy is only offered for a parameter that already exists.
            if (!bAddMode)
                btnCopy.Visible = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.hlpParameterHtml = new System.Windows.Forms.HelpProvider();
			this.ofDialog = new System.Windows.Forms.OpenFileDialog();
			this.ttParameter = new System.Windows.Forms.ToolTip(components);
			this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
			this.radPageParameter = new Telerik.WinControls.UI.RadPageViewPage();
			this.btnRunbook = new Telerik.WinControls.UI.RadButton();
			this.btnCopy = new Telerik.WinControls.UI.RadButton();
			this.cbValidate = new Telerik.WinControls.UI.RadDropDownList();
			this.cbFormat = new Telerik.WinControls.UI.RadDropDownList();
			this.chkHide = new Telerik.WinControls.UI.RadCheckBox();
			this.txtValue = new Telerik.WinControls.UI.RadTextBox();
			this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.txtName = new Telerik.WinControls.UI.RadTextBox();
			this.btnOk = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnApply = new Telerik.WinControls.UI.RadButton();
			this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
			this.radPageView1.SuspendLayout();
			this.radPageParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbValidate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radPageView1
			// 
			this.radPageView1.Controls.Add(this.radPageParameter);
			this.radPageView1.Location = new System.Drawing.Point(6, 6);
			this.radPageView1.Name = "radPageView1";
			this.radPageView1.SelectedPage = this.radPageParameter;
			this.radPageView1.Size = new System.Drawing.Size(496, 200);
			this.radPageView1.TabIndex = 92;
			this.radPageView1.Text = "radPageView1";
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)((Telerik.WinControls.UI.StripViewButtons.Left | Telerik.WinControls.UI.StripViewButtons.Right)));
			((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0)))).ShowItemCloseButton = false;
			// 
			// radPageParameter
			// 
			this.radPageParameter.Controls.Add(this.btnRunbook);
			this.radPageParameter.Controls.Add(this.btnCopy);
			this.radPageParameter.Controls.Add(this.cbValidate);
			this.radPageParameter.Controls.Add(this.cbFormat);
			this.radPageParameter.Controls.Add(this.chkHide);
			this.radPageParameter.Controls.Add(this.txtValue);
			this.radPageParameter.Controls.Add(this.txtDescription);
			this.radPageParameter.Controls.Add(this.radLabel5);
			this.radPageParameter.Controls.Add(this.radLabel4);
			this.radPageParameter.Controls.Add(this.radLabel3);
			this.radPageParameter.Controls.Add(this.radLabel6);
			this.radPageParameter.Controls.Add(this.radLabel2);
			this.radPageParameter.Controls.Add(this.txtName);
			this.radPageParameter.Description = "Parameter";
			this.radPageParameter.ItemSize = new System.Drawing.SizeF(67F, 28F);
			this.radPageParameter.Location = new System.Drawing.Point(10, 37);
			this.radPageParameter.Name = "radPageParameter";
			this.radPageParameter.Size = new System.Drawing.Size(475, 152);
			this.radPageParameter.Text = "Parameter";
			this.radPageParameter.Title = "Parameter";
			// 
			// btnRunbook
			// 
			this.btnRunbook.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
			this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRunbook.Location = new System.Drawing.Point(309, 4);
			this.btnRunbook.Name = "btnRunbook";
			this.btnRunbook.Size = new System.Drawing.Size(22, 22);
			this.btnRunbook.TabIndex = 2;
			this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
			this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCopy.Location = new System.Drawing.Point(286, 4);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(22, 22);
			this.btnCopy.TabIndex = 1;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// cbValidate
			// 
			this.cbValidate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbValidate.Location = new System.Drawing.Point(84, 123);
			this.cbValidate.Name = "cbValidate";
			this.cbValidate.Size = new System.Drawing.Size(232, 20);
			this.cbValidate.TabIndex = 7;
			this.cbValidate.TextChanged += new System.EventHandler(this.cbValidate_TextChanged);
			// 
			// cbFormat
			// 
			this.cbFormat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbFormat.Location = new System.Drawing.Point(84, 93);
			this.cbFormat.Name = "cbFormat";
			this.cbFormat.Size = new System.Drawing.Size(232, 20);
			this.cbFormat.TabIndex = 6;
			this.cbFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbFormat_SelectedIndexChanged);
			this.cbFormat.TextChanged += new System.EventHandler(this.Form_Changed);
			// 
			// chkHide
			// 
			this.chkHide.Location = new System.Drawing.Point(387, 63);
			this.chkHide.Name = "chkHide";
			this.chkHide.Size = new System.Drawing.Size(44, 18);
			this.chkHide.TabIndex = 5;
			this.chkHide.Text = "Hide";
			this.chkHide.CheckStateChanged += new System.EventHandler(this.chkHide_CheckedChanged);
			this.chkHide.TextChanged += new System.EventHandler(this.Form_Changed);
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(84, 63);
			this.txtValue.MaxLength = 255;
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(296, 20);
			this.txtValue.TabIndex = 4;
			this.txtValue.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(84, 34);
			this.txtDescription.MaxLength = 64;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(296, 20);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// radLabel5
			// 
			this.radLabel5.Location = new System.Drawing.Point(12, 34);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new System.Drawing.Size(66, 18);
			this.radLabel5.TabIndex = 112;
			this.radLabel5.Text = "Description:";
			// 
			// radLabel4
			// 
			this.radLabel4.Location = new System.Drawing.Point(12, 63);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new System.Drawing.Size(37, 18);
			this.radLabel4.TabIndex = 112;
			this.radLabel4.Text = "Value:";
			// 
			// radLabel3
			// 
			this.radLabel3.Location = new System.Drawing.Point(12, 92);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(58, 18);
			this.radLabel3.TabIndex = 112;
			this.radLabel3.Text = "Format as:";
			// 
			// radLabel6
			// 
			this.radLabel6.Location = new System.Drawing.Point(12, 122);
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.Size = new System.Drawing.Size(63, 18);
			this.radLabel6.TabIndex = 112;
			this.radLabel6.Text = "Validate as:";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(12, 8);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(39, 18);
			this.radLabel2.TabIndex = 111;
			this.radLabel2.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(84, 4);
			this.txtName.MaxLength = 32;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(196, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(259, 211);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(340, 212);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(421, 212);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 24);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblLastMod
			// 
			this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
			this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
			this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLastMod.Location = new System.Drawing.Point(6, 212);
			this.lblLastMod.Name = "lblLastMod";
			this.lblLastMod.Size = new System.Drawing.Size(18, 18);
			this.lblLastMod.TabIndex = 110;
			this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
			// 
			// FrmParameters
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(504, 241);
			this.Controls.Add(this.lblLastMod);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.radPageView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmParameters";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Parameters";
			this.Load += new System.EventHandler(this.FrmParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
			this.radPageView1.ResumeLayout(false);
			this.radPageParameter.ResumeLayout(false);
			this.radPageParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbValidate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void chkHide_CheckedChanged(object sender, System.EventArgs e)
		{
			// Hidden values are masked with '*'; char 0 turns the masking off.
			if (chkHide.Checked)
				txtValue.PasswordChar = '*';
			else
				txtValue.PasswordChar = (char) 0;
			CheckChanged();
		}

        /// <summary>
        /// For internal usage.
        /// </summary>
        internal IFacade GetParamObject()
        {
            // Fetched on first use and cached; ParamExists and the save methods reuse it.
            if (param == null)
                param = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Parameters.ToString());
            return param;
        }

        /// <summary>
        /// For internal usage.
        /// </summary>
        internal bool ParamExists(string appName, string paramName)
        {
            // True when the facade returns a non-null item for this application and name.
            param = GetParamObject();
            if ((ParamData)param.Item(appName, paramName) == null)
                return false;
            return true;
        }

		/// <summary>
		/// With copy true, the saved name comes from FrmPrompt.ResultText instead of txtName. On
		/// failure the error goes to ProcessError and false is returned; on success the form
		/// switches to edit mode for the saved parameter.
		/// </summary>
		internal bool AddParam(bool copy)
		{
			try
			{
                param = GetParamObject();

                if (pd == null)
					pd = new ParamData();
			
				PopulateParam();
                pd.AppName = appName;

                if (copy)
                    pd.Name = FrmPrompt.ResultText;

				param.Add(pd);
				
				// update the tree to show that we have a new Parameter...
				if (paramNode != null)
					paramNode.RefreshList();

				// After a copy the form now shows the new parameter, so a later Apply updates the
				// copy, not the source.
				txtName.Text = pd.Name;
				ttParameter.SetToolTip (txtName, txtName.Text);
				FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
				bAddMode = false;
			}
			catch (Exception ex)
			{
				RemoteRequest.ProcessError (pd.Name, ex);
				return false;
			}
			return true;
		}

		private bool UpdateParam()
		{
            // In add mode the save is handed to AddParam; otherwise the existing pd is updated in
            // place.
            param = GetParamObject();

			try
			{
				if (bAddMode)
				{
					if (!AddParam(false))
						return false;
				}
				else
				{
					PopulateParam ();
					
					param.Update (pd);
				
					// update the tree to show the changed Parameter...
					if (paramNode != null)
						paramNode.RefreshList();

					// Keeps paramName in step with the saved name.
					paramName = txtName.Text;
					txtName.BackColor = Color.Silver;
				}
			}
			catch (Exception ex)
			{
				RemoteRequest.ProcessError (pd.Name, ex);
				return false;
			}
			return true;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			bool retVal = false;

			// An enabled Apply button marks unsaved changes; if it is disabled, OK just closes. A
			// null pd means nothing was loaded, so the parameter is added.
			if (btnApply.Enabled)
			{
				if (pd == null)
					retVal = AddParam(false);
				else 
					retVal = UpdateParam();
			}
			else
				retVal = true;

			if (retVal)
				this.Close();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (UpdateParam ())
				FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, false);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CheckChanged ()
		{
			// Only enables the buttons once name, description and value are all non-blank;
			// clearing a field later does not disable them here.
			if (txtName.Text.Trim().Length != 0 && txtDescription.Text.Trim().Length != 0 && txtValue.Text.Trim().Length != 0)
				FrmMain.EnableOkApply (btnOk, btnApply, btnCancel, true);

			// Copy is shown only for an existing parameter while Apply is enabled.
			if (btnApply.Enabled && ! bAddMode)
				btnCopy.Visible = true;
			else
				btnCopy.Visible = false;
		}

		private void Form_Changed (object sender, System.EventArgs e)
		{
			CheckChanged ();
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Suggests "Copy of" plus the current name, limited to 32 characters like txtName.
			FrmPrompt fp = new FrmPrompt ("Copy", "Enter the name for the Parameter:", "Copy of " + txtName.Text, 32);
			if (fp.ShowDialog () == System.Windows.Forms.DialogResult.OK)
			{
				if (FrmPrompt.ResultText.Trim ().Length != 0)
				{
					// AddParam(true) then takes the name from FrmPrompt.ResultText and saves the
					// current field values under it.
					pd.Name = FrmPrompt.ResultText.Trim();
					AddParam (true);
				}
			}
		}

		private void btnRunbook_Click(object sender, System.EventArgs e)
		{
			FrmRunbook fr = new FrmRunbook (appName, "Parameter", txtName.Text);
			fr.ShowDialog (this);
		}

		public static string ParameterText = "";

		private void lblLastMod_Click(object sender, System.EventArgs e)
		{
			// The Tag is set only when a ParamData was loaded; the tooltip shows for 3000 ms.
			if (this.lblLastMod.Tag != null)
				ttParameter.Show (this.lblLastMod.Tag.ToString(), this, this.lblLastMod.Location.X, this.lblLastMod.Location.Y, 3000);
		}

		private void cbFormat_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			CheckChanged ();
		}

		private void cbValidate_TextChanged(object sender, System.EventArgs e)
		{
			CheckChanged ();
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			CheckChanged ();
		}

        private void FrmParameters_Load(object sender, EventArgs e)
        {
            // Applied at load time, after the constructors have finished building the controls.
            FrmMain.SetButtonFlat (btnCopy);
            FrmMain.SetButtonFlat(btnRunbook);
        }

	}
}
