/*
 * Runs a dialog that creates, edits or copies one parameter group of an application: the
 * application's parameters are listed on the left, the group's members on the right, and names
 * move between the two lists. On save, PopulateParamGroup copies the form into pgd, which goes to
 * a remote facade through Add or Update, and then the owning node's list is refreshed. bAddMode
 * and pgd decide between adding and updating. After edits, removals and key presses, CheckChanged
 * decides whether OK and Apply are enabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class FrmParamGroups : BaseMultiListUpdateForm
	{
		/// <summary>
		/// Cached remote facade for parameter groups. GetParameterGroupObject and
		/// GetParamGroupObject both fill and return this same field, so it is fetched at most once
		/// per form.
		/// </summary>
		private IFacade paramGroup;
        private IFacade parameters;
		/// <summary>
		/// Group being edited; it stays null until it is found in the node's cache or is created by
		/// AddParamGroup.
		/// </summary>
		private ParamGroupData pgd;
		private ParameterGroupNode paramGroupNode;
		private string appName;
		/// <summary>
		/// True when the form opened without a group name; a successful AddParamGroup clears it, so
		/// later saves go to Update.
		/// </summary>
		private bool bAddMode;
		/// <summary>
		/// Null means a new group; ListParamGroup uses this to pick add or edit mode.
		/// </summary>
		private string paramGroupName;
		private HelpProvider hlpParamGroupHtml;
		private System.Windows.Forms.TreeView tv;
		private RadListView lv;
		private System.Windows.Forms.ToolTip ttParamGroup;
		private System.Windows.Forms.ContextMenuStrip mnuParameter1;
		private System.Windows.Forms.ToolStripMenuItem mnuParamProperties;
        private System.Windows.Forms.ContextMenuStrip mnuParameter2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private RadTextBox txtName;
        private RadTextBox txtDescription;
        private RadLabel radLabel2;
        private RadLabel radLabel4;
        private RadLabel radLabel3;
        private RadLabel radLabel1;
        private RadButton btnRunbook;
        private RadButton btnCopy;
        private RadButton btnApply;
        private RadButton btnCancel;
        private RadButton btnOk;
        private RadButton btnRemove;
        private RadButton btnAdd;
        private RadListControl lbParamsInGroup;
        private RadListControl lbParameters;
        private RadLabel lblLastMod;
        private RadPageView radPageView1;
        private RadPageViewPage radPageViewPage1;
        private RadButton btnNewParam;
        private IContainer components;

		private void InitializeForm()
		{
			InitializeComponent();
			AdminHelp.SetHelp(this, hlpParamGroupHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.SBAdminParamGroupDefinition));
            this.btnNewParam.ForeColor = this.ForeColor;
		}

		/// <summary>
		/// InitializeForm must run before ListParamGroup, because the listing touches the controls.
		/// Each constructor sets appName first, since both the lookup and the title use it.
		/// </summary>
		private void Init()
		{
			InitializeForm();
			ListParamGroup();
			this.Text = this.Text + " - Application Group: " + appName;
		}

		/// <summary>
		/// paramGroupName stays null here, so the form opens in add mode for the node's
		/// application.
		/// </summary>
		public FrmParamGroups(TreeView tv, RadListView lv, ParameterGroupNode pgn)
		{
			this.tv = tv;
			this.lv = lv;
			paramGroupNode = pgn;
			appName = pgn.appName;
			Init();
		}

		/// <summary>
		/// Takes appName from the main form's current application, not from the node. When pgn is
		/// null, no stored group is looked up and pgd stays null.
		/// </summary>
		public FrmParamGroups(TreeView tv, RadListView lv, string name, ParameterGroupNode pgn)
		{
			this.tv = tv;
			this.lv = lv;
			paramGroupName = name;
			appName = FrmMain.CurrentAppName;
			if (pgn != null)
			{
				paramGroupNode = pgn;
			}
			Init();
		}

		/// <summary>
		/// Creates the facade on first call and reuses it after that.
		/// </summary>
		private IFacade GetParameterGroupObject()
		{
			if (paramGroup == null)
			{
				paramGroup = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
			}
			return paramGroup;
		}
		private IFacade GetParamObject()
		{
			if (parameters == null)
			{
				parameters = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Parameters.ToString());
			}
			return parameters;
		}

		/// <summary>
		/// Clears and refills the left list with every parameter name the facade returns for
		/// appName, in the dictionary's enumeration order.
		/// </summary>
		private void GetParametersLb()
		{
			lbParameters.Items.Clear();
			foreach (System.Collections.DictionaryEntry de in GetParamObject().Items(appName))
			{
				ParamData p = (ParamData)de.Value;
				lbParameters.Items.Add(p.Name);
			}
		}

		/// <summary>
		/// Appends without clearing, so it relies on ListParamGroup having cleared lbParamsInGroup
		/// first; returns at once when there is no group or it has no name.
		/// </summary>
		private void GetParamGroupParamLb()
		{
			if (pgd == null || pgd.Name == null)
			{
				return;
			}
			foreach (System.Collections.DictionaryEntry de in pgd.ParamGroupParams)
			{
				ParamGroupParamData p = (ParamGroupParamData)de.Value;
				lbParamsInGroup.Items.Add(p.ParamName);
			}
		}

		/// <summary>
		/// In edit mode the name box is read-only and grey, because the name is part of the group's
		/// key.
		/// </summary>
		private void ListParamGroup()
		{
			txtName.Focus();
			if (paramGroupName == null)
			{
				bAddMode = true;
				this.Text = "New Parameter Group";
				btnCopy.Visible = false;
			}
			else
			{
				txtName.TabStop = false;
                txtName.ReadOnly = true;
                this.Text = "Parameter Group Properties";
                this.btnCopy.Visible = true;
                txtName.BackColor = Color.Silver;
            }

			txtName.Text = paramGroupName;
            this.lbParameters.Items.Clear();
			this.lbParamsInGroup.Items.Clear();
			// get existing pgd
			if (paramGroupNode != null)
			{
				// The cache key is appName followed by the group name with no separator; for
				// application "A" and group "G" it is "AG".
				pgd = (ParamGroupData)paramGroupNode.ParameterGroups[appName + txtName.Text];
			}

			if (pgd != null)
			{
				GetParametersLb();
                txtDescription.Text = pgd.Description;
				// Stores "user, date" in the label's Tag; lblLastMod_Click shows it as a tooltip.
				lblLastMod.Tag = pgd.ModUser + ", " + pgd.ModDate;
				GetParamGroupParamLb();
			}
			else
			{
				// new pgd
				GetParametersLb();
            }
            // OK and Apply start disabled until the user changes something.
            FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
		}

		public FrmParamGroups()
		{
			appName = FrmMain.CurrentAppName;

			Init();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.components = new System.ComponentModel.Container();
            this.mnuParameter2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParameter1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuParamProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpParamGroupHtml = new System.Windows.Forms.HelpProvider();
            this.ttParamGroup = new System.Windows.Forms.ToolTip(this.components);
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.btnRunbook = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.lbParameters = new Telerik.WinControls.UI.RadListControl();
            this.lbParamsInGroup = new Telerik.WinControls.UI.RadListControl();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnNewParam = new Telerik.WinControls.UI.RadButton();
            this.mnuParameter2.SuspendLayout();
            this.mnuParameter1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParamsInGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuParameter2
            // 
            this.mnuParameter2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuParameter2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.mnuParameter2.Name = "contextMenuStrip1";
            this.mnuParameter2.Size = new System.Drawing.Size(185, 26);
            this.mnuParameter2.Click += new System.EventHandler(this.mnuParameter2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Param16;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem1.Text = "Parameter Properties";
            // 
            // mnuParameter1
            // 
            this.mnuParameter1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuParameter1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuParamProperties});
            this.mnuParameter1.Name = "contextMenuStrip1";
            this.mnuParameter1.Size = new System.Drawing.Size(185, 26);
            // 
            // mnuParamProperties
            // 
            this.mnuParamProperties.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Param16;
            this.mnuParamProperties.Name = "mnuParamProperties";
            this.mnuParamProperties.Size = new System.Drawing.Size(184, 22);
            this.mnuParamProperties.Text = "Parameter Properties";
            this.mnuParamProperties.Click += new System.EventHandler(this.mnuParamProperties_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 4);
            this.radLabel1.Name = "radLabel1";
            // 
            // 
            // 
            this.radLabel1.RootElement.StretchVertically = true;
            this.radLabel1.Size = new System.Drawing.Size(39, 18);
            this.radLabel1.TabIndex = 83;
            this.radLabel1.Text = "Name:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(8, 35);
            this.radLabel2.Name = "radLabel2";
            // 
            // 
            // 
            this.radLabel2.RootElement.StretchVertically = true;
            this.radLabel2.Size = new System.Drawing.Size(66, 18);
            this.radLabel2.TabIndex = 84;
            this.radLabel2.Text = "Description:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(253, 84);
            this.radLabel3.Name = "radLabel3";
            // 
            // 
            // 
            this.radLabel3.RootElement.StretchVertically = true;
            this.radLabel3.Size = new System.Drawing.Size(187, 18);
            this.radLabel3.TabIndex = 84;
            this.radLabel3.Text = "Parameters in this Parameter Group:";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(8, 84);
            this.radLabel4.Name = "radLabel4";
            // 
            // 
            // 
            this.radLabel4.RootElement.StretchVertically = true;
            this.radLabel4.Size = new System.Drawing.Size(65, 18);
            this.radLabel4.TabIndex = 85;
            this.radLabel4.Text = "Parameters:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(81, 35);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(296, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(81, 4);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(215, 20);
            this.txtName.TabIndex = 0;
            // 
            // btnRunbook
            // 
            this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
            this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRunbook.Location = new System.Drawing.Point(324, 4);
            this.btnRunbook.Name = "btnRunbook";
            // 
            // 
            // 
            this.btnRunbook.RootElement.ToolTipText = "Runbook";
            this.btnRunbook.Size = new System.Drawing.Size(22, 22);
            this.btnRunbook.TabIndex = 2;
            this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(301, 4);
            this.btnCopy.Name = "btnCopy";
            // 
            // 
            // 
            this.btnCopy.RootElement.ToolTipText = "Copy Parameter Group";
            this.btnCopy.Size = new System.Drawing.Size(22, 22);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(394, 312);
            this.btnApply.Name = "btnApply";
            // 
            // 
            // 
            this.btnApply.RootElement.StretchVertically = true;
            this.btnApply.Size = new System.Drawing.Size(75, 24);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 312);
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.StretchVertically = true;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(232, 311);
            this.btnOk.Name = "btnOk";
            // 
            // 
            // 
            this.btnOk.RootElement.StretchVertically = true;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnRemove.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.left_icon32;
            this.btnRemove.Location = new System.Drawing.Point(201, 182);
            this.btnRemove.Name = "btnRemove";
            // 
            // 
            // 
            this.btnRemove.RootElement.ToolTipText = "Remove Parameter from the Group";
            this.btnRemove.Size = new System.Drawing.Size(32, 32);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnAdd.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.right_icon32;
            this.btnAdd.Location = new System.Drawing.Point(201, 144);
            this.btnAdd.Name = "btnAdd";
            // 
            // 
            // 
            this.btnAdd.RootElement.ToolTipText = "Add Parameter to the Group";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbParameters
            // 
            this.lbParameters.Location = new System.Drawing.Point(8, 104);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.Size = new System.Drawing.Size(176, 131);
            this.lbParameters.TabIndex = 4;
            this.lbParameters.Text = "radListControl1";
            this.lbParameters.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbParamsInGroup
            // 
            this.lbParamsInGroup.Location = new System.Drawing.Point(253, 106);
            this.lbParamsInGroup.Name = "lbParamsInGroup";
            this.lbParamsInGroup.Size = new System.Drawing.Size(176, 131);
            this.lbParamsInGroup.TabIndex = 7;
            this.lbParamsInGroup.Text = "radListControl1";
            this.lbParamsInGroup.DoubleClick += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(6, 307);
            this.lblLastMod.Name = "lblLastMod";
            // 
            // 
            // 
            this.lblLastMod.RootElement.ToolTipText = "Last Modified Info";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 123;
            this.lblLastMod.Text = "<image src=\"[Images]:Icons16(document).png\">";
            this.lblLastMod.ThemeRole = null;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Location = new System.Drawing.Point(6, 6);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(463, 300);
            this.radPageView1.TabIndex = 0;
            this.radPageView1.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(((((Telerik.WinControls.UI.StripViewButtons.GoHome | Telerik.WinControls.UI.StripViewButtons.GoBack) 
            | Telerik.WinControls.UI.StripViewButtons.GoForward) 
            | Telerik.WinControls.UI.StripViewButtons.ShowItemsList) 
            | Telerik.WinControls.UI.StripViewButtons.ExecuteClose)));
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.btnNewParam);
            this.radPageViewPage1.Controls.Add(this.lbParamsInGroup);
            this.radPageViewPage1.Controls.Add(this.radLabel1);
            this.radPageViewPage1.Controls.Add(this.lbParameters);
            this.radPageViewPage1.Controls.Add(this.btnRemove);
            this.radPageViewPage1.Controls.Add(this.radLabel3);
            this.radPageViewPage1.Controls.Add(this.btnAdd);
            this.radPageViewPage1.Controls.Add(this.radLabel4);
            this.radPageViewPage1.Controls.Add(this.btnRunbook);
            this.radPageViewPage1.Controls.Add(this.radLabel2);
            this.radPageViewPage1.Controls.Add(this.btnCopy);
            this.radPageViewPage1.Controls.Add(this.txtDescription);
            this.radPageViewPage1.Controls.Add(this.txtName);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(102F, 28F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(442, 252);
            this.radPageViewPage1.Text = "Parameter Group";
            // 
            // btnNewParam
            // 
            this.btnNewParam.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnNewParam.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16x;
            this.btnNewParam.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNewParam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNewParam.Location = new System.Drawing.Point(159, 80);
            this.btnNewParam.Name = "btnNewParam";
            // 
            // 
            // 
            this.btnNewParam.RootElement.EnableImageTransparency = true;
            this.btnNewParam.RootElement.ToolTipText = "New Parameter";
            this.btnNewParam.Size = new System.Drawing.Size(25, 25);
            this.btnNewParam.TabIndex = 123;
            this.btnNewParam.Click += new System.EventHandler(this.btnParameter_Click);
            // 
            // FrmParamGroups
            // 
            this.AcceptButton = null;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(475, 345);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParamGroups";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Parameter Groups";
            this.Load += new System.EventHandler(this.FrmParamGroups_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmParamGroups_KeyPress);
            this.mnuParameter2.ResumeLayout(false);
            this.mnuParameter1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParamsInGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Overwrites pgd's name, description and user from the form, so pgd must not be null. It
		/// then rebuilds the member list, keying each entry as appName + group + parameter: "A",
		/// "G", "P" gives "AGP". A repeated name would make SortedList.Add throw, and AddItem keeps
		/// the right list free of repeats.
		/// </summary>
		private void PopulateParamGroup()
		{
			pgd.Name = txtName.Text;
			pgd.Description = txtDescription.Text;
			pgd.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

			System.Collections.SortedList list = new System.Collections.SortedList();
			for (int i = 0; i < lbParamsInGroup.Items.Count; i++)
			{
				ParamGroupParamData p = new ParamGroupParamData();
				p.AppName = appName;
				p.Name = txtName.Text;
				p.ParamName = lbParamsInGroup.Items[i].ToString();
				p.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

				list.Add(p.AppName + p.Name + p.ParamName, p);
			}

			pgd.ParamGroupParams = list;
		}

		/// <summary>
		/// When copy is true, the group and each member take the name from FrmPrompt.ResultText
		/// before Add, and the name box then shows the new name. AppName comes from the parent of
		/// the tree's selected node. Any exception is reported through ProcessError under the
		/// group's name and gives false.
		/// </summary>
		private bool AddParamGroup(bool copy)
		{
			try
			{
				paramGroup = GetParamGroupObject();
				if (pgd == null)
				{
					pgd = new ParamGroupData();
				}
				PopulateParamGroup();
				pgd.AppName = tv.SelectedNode.Parent.Text;
				if (copy)
				{
					pgd.Name = FrmPrompt.ResultText;
					foreach (System.Collections.DictionaryEntry de in pgd.ParamGroupParams)
					{
						((ParamGroupParamData)de.Value).Name = FrmPrompt.ResultText;
					}
				}

				paramGroup.Add(pgd);
				txtName.Text = pgd.Name;
				paramGroupNode.RefreshList();
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
				bAddMode = false;
			}
			catch (Exception e)
			{
				RemoteRequest.ProcessError(pgd?.Name ?? txtName.Text, e);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// An add goes through AddParamGroup; an update keeps paramGroupName in step with the saved
		/// name. Both report failure by returning false.
		/// </summary>
		private bool UpdateParamGroup()
		{
			paramGroup = GetParamGroupObject();
			try
			{
				if (bAddMode)
				{
					if (!AddParamGroup(false))
						return false;
				}
				else
				{
					PopulateParamGroup();
					paramGroup.Update(pgd);
					paramGroupNode.RefreshList();
					paramGroupName = txtName.Text;
				}
			}
			catch (Exception ex)
			{
				RemoteRequest.ProcessError(pgd.Name, ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the selected left item to the right list only if no exact match is already there;
		/// a repeat shows message 1030. CheckChanged runs either way and may disable OK again, for
		/// example when the description is empty.
		/// </summary>
		private void AddItem()
		{
			if (lbParameters.SelectedIndex != -1)
			{
				if (lbParamsInGroup.FindStringExact(lbParameters.SelectedItem.ToString()) < 0)
				{
					lbParamsInGroup.Items.Add(lbParameters.SelectedItem.ToString());
					FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
				}
				else
				{
					Telerik.WinControls.RadMessageBox.Show(Msg.GetMsg(1030, lbParameters.SelectedItem.ToString()), Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
				}
			}
            CheckChanged();
        }

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			AddItem();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			RemoveItem(lbParamsInGroup, btnApply);
            CheckChanged();
        }

		/// <summary>
		/// An enabled Apply button means there are unsaved changes; if there are none, OK just
		/// closes. The form closes only when the save succeeds.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			bool b = false;
			if (btnApply.Enabled)
			{
				if (pgd == null)
				{
					b = AddParamGroup(false);
				}
				else
				{
					b = UpdateParamGroup();
				}
			}
			else
			{
				b = true;
			}
			if (b)
			{
				this.Close();
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (UpdateParamGroup())
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		internal IFacade GetParamGroupObject()
		{
			if (paramGroup == null)
			{
				paramGroup = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
			}
			return paramGroup;
		}



		/// <summary>
		/// Saving needs all three: a non-blank name, a non-blank description and at least one
		/// member. Copy is offered only while there is something to save and the group already
		/// exists.
		/// </summary>
		private void CheckChanged()
		{
			if (((this.txtName.Text.Trim().Length != 0) && (this.txtDescription.Text.Trim().Length != 0)) && (this.lbParamsInGroup.Items.Count != 0))
			{
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
			}
			else
			{
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
			}
			if (this.btnApply.Enabled && !this.bAddMode)
			{
				this.btnCopy.Visible = true;
			}
			else
			{
				this.btnCopy.Visible = false;
			}
		}

		/// <summary>
		/// KeyPreview routes child key presses here. KeyPress fires before the text box takes the
		/// character, so the check sees the text as it was before that key.
		/// </summary>
		private void FrmParamGroups_KeyPress(object sender, KeyPressEventArgs e)
		{
			CheckChanged();
		}

		/// <summary>
		/// Suggests "Copy of &lt;name&gt;" with a limit of 32, the same as the name box; a blank
		/// answer does nothing.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			FrmPrompt dlg = new FrmPrompt(
				"Copy", 
				"Enter the name for the Parameter Group:",
				"Copy of " + txtName.Text, 
				32);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (FrmPrompt.ResultText.Trim().Length != 0)
				{
					pgd.Name = FrmPrompt.ResultText.Trim();
					AddParamGroup(true);
				}
			}
		}

		/// <summary>
		/// Reloads the left list after the new-parameter dialog closes, so a parameter created
		/// there can be added at once.
		/// </summary>
		private void btnParameter_Click(object sender, EventArgs e)
		{
			FrmParameters dlg = new FrmParameters(this.tv, this.lv, (ParameterNode) null, true);
			dlg.ShowDialog();
			this.GetParametersLb();
		}

		/// <summary>
		/// Opens the properties of the parameter selected in the left list, or shows an error when
		/// none is selected.
		/// </summary>
		private void mnuParamProperties_Click(object sender, EventArgs e)
		{
            if ((this.lbParameters.SelectedIndex == -1) || (this.lbParameters.SelectedItem.ToString().Length == 0))
            {
                Telerik.WinControls.RadMessageBox.Show("You must select a Parameter name.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            else
            {
                FrmParameters dlg = new FrmParameters(FrmMain.CurrentAppName, this.lbParameters.SelectedItem.ToString());
                dlg.ShowDialog();
            }
        }

		/// <summary>
		/// Does the same as mnuParamProperties_Click, but for the right-hand list of group members.
		/// </summary>
		private void mnuParameter2_Click(object sender, EventArgs e)
		{
            if ((this.lbParamsInGroup.SelectedItem == null) || (this.lbParamsInGroup.SelectedItem.ToString().Length == 0))
            {
                Telerik.WinControls.RadMessageBox.Show("You must select a Parameter name.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            else
            {
                FrmParameters dlg = new FrmParameters(FrmMain.CurrentAppName, this.lbParamsInGroup.SelectedItem.ToString());
                dlg.ShowDialog();
            }
        }

		private void btnRunbook_Click(object sender, EventArgs e)
		{
			FrmRunbook dlg = new FrmRunbook(appName, "ParameterGroup", txtName.Text);

			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Shows the stored last-modified text for 3000 ms at the label's position; does nothing if
		/// the group had no stored record.
		/// </summary>
		private void lblLastMod_Click(object sender, EventArgs e)
		{
			if (this.lblLastMod.Tag != null)
			{
				ttParamGroup.Show(this.lblLastMod.Tag.ToString(), this, this.lblLastMod.Location.X, this.lblLastMod.Location.Y, 3000);
			}
		}

		private void lbParameters_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AddItem();
		}

		/// <summary>
		/// Does the same as btnRemove_Click: removes the selected member, then rechecks the
		/// buttons.
		/// </summary>
		private void lbParamsInGroup_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RemoveItem(lbParamsInGroup, btnApply);
            CheckChanged();
        }

		private void FrmParamGroups_Load(object sender, System.EventArgs e)
		{
            FrmMain.SetButtonFlat(btnCopy);
            FrmMain.SetButtonFlat(btnAdd);
            FrmMain.SetButtonFlat(btnRemove);
            FrmMain.SetButtonFlat(btnRunbook);
            FrmMain.SetButtonFlat(btnNewParam);
        }
	}
}
