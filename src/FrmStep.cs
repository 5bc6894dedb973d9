/*
 * Runs a dialog that creates or edits a batch step in the current application group: it loads a
 * StepData record, shows its flags, description, schedule, parameter group and ordered operations,
 * and writes edits back through the object from GetStepObject. Each constructor stores its context
 * (views, the node that opened it, or a StepData) before calling Init, because ListStep reads
 * those fields to decide where the step data comes from. Control changes enable OK and Apply;
 * those buttons go through AddStep or UpdateStep, which use PopulateStep to copy control values
 * into sd and then refresh the node that opened the form. Add mode is chosen when no step name is
 * given and ends after a successful AddStep.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls.UI;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI.Data;

namespace AlneNo.SmartBatch.SbAdmin {
	public class FrmStep : BaseMultiListUpdateForm {
		string appName;
		string stepName;
		/// <summary>
		/// True when the form opened without a step name; UpdateStep then adds instead of updating,
		/// and CheckChanged keeps Copy hidden. A successful AddStep clears it.
		/// </summary>
		bool bAddMode;
		TreeView tv;
		RadListView lv;
		/// <summary>
		/// Step being edited; null until ListStep loads it or AddStep creates it, and btnOk_Click
		/// treats null as "add a new step".
		/// </summary>
		StepData sd;
		/// <summary>
		/// Node that opened the form; after a save the first one set, in the order stepNode, jsn,
		/// ssn, has its list refreshed.
		/// </summary>
		StepNode stepNode;
		JobStepNode jsn;
		StepStepNode ssn;
		private HelpProvider hlpStepHtml;
		private ToolTip ttStep;
		private ContextMenuStrip mnuOperationProp2;
		private ToolStripMenuItem mnuOperationProperties2;
		private ContextMenuStrip mnuOperationProp1;
		private ToolStripMenuItem mnuOperationProperties1;
		private RadButton btnApply;
		private RadButton btnCancel;
		private RadButton btnOk;
		private RadPageView radPageViewStep;
		private RadPageViewPage ktbOperations;
		private RadPanel radPanel2;
		private RadButton btnAddOperation;
		private RadButton btnMoveDown;
		private RadButton btnMoveUp;
		private RadButton btnRemove;
		private RadButton btnAdd;
		private RadListControl lbStepOperations;
		private RadListControl lbOperations;
		private RadLabel radLabel2;
		private RadLabel radLabel1;
		private RadPageViewPage ktbOnRestart;
		private RadPanel radPanel1;
		private RadRadioButton rbRestartStepWith;
		private RadDropDownList cbRestartOperation;
		private RadPageViewPage ktbOptions;
		private RadDropDownList cbParamList;
		private RadLabel radLabel4;
		private RadCheckBox chkRunOnce;
		private RadCheckBox chkEnabled;
		private RadCheckBox chkParallel;
		private RadButton btnRunbook;
		private RadButton btnCopy;
		private RadButton btnScheduleProperties;
		private RadButton btnAddSchedule;
		private RadTextBox txtDescription;
		private RadTextBox txtStepName;
		private RadDropDownList cbSchedName;
		private RadLabel lblLastMod;
		private RadLabel lblSchedName;
		private RadLabel radLabel5;
		private RadLabel radLabel6;
		private IContainer components;

		/// <summary>
		/// Clears the list before refilling it, so repeated calls after an operation is edited or
		/// created do not duplicate names.
		/// </summary>
		private void GetOperationLb() {
			this.lbOperations.Items.Clear();

			this.lbOperations.BeginUpdate();
			foreach (DictionaryEntry d in this.GetOperationObject().Items(this.appName)) {
				OperationData od = (OperationData)d.Value;
				this.lbOperations.Items.Add(od.Name);
			}
			this.lbOperations.EndUpdate();
		}

		/// <summary>
		/// Does not clear the right-hand list; ListStep empties it first. When sd has no operations
		/// loaded, the full record is fetched again by name before its entries are listed in
		/// collection order.
		/// </summary>
		private void GetStepOperationLb() {
			if (this.sd == null)
				return;
			if (this.sd.StepOperations == null)
				this.sd = (StepData)this.GetStepObject().Item(this.appName, sd.Name);

			this.lbStepOperations.BeginUpdate();
			foreach (DictionaryEntry d in this.sd.StepOperations) {
				StepOperationData sod = (StepOperationData)d.Value;
				this.lbStepOperations.Items.Add(sod.OperationName);
			}
			this.lbStepOperations.EndUpdate();
		}

		private void ListStep() {
			this.txtStepName.Focus();
			// A null name means a new step; an existing name becomes read-only because it
			// identifies the stored record.
			if (this.stepName == null) {
				this.bAddMode = true;
				this.Text = "New Step";
				this.btnCopy.Visible = false;
			} else {
				// can't change name if item already exists
				this.txtStepName.TabStop = false;
				this.txtStepName.ReadOnly = true;

				this.Text = "Step Properties";
				this.btnCopy.Visible = true;
			}
			this.txtStepName.Text = this.stepName;
			this.ttStep.SetToolTip(this.txtStepName, this.txtStepName.Text);

			this.lbOperations.Items.Clear();
			this.lbStepOperations.Items.Clear();

			cbRestartOperation.Items.Clear();
			cbSchedName.Items.Clear();

			cbParamList.Items.Clear();

			// Source order: a node-opened edit keeps any sd already set, otherwise loads it by
			// name; a job-step or step-step node supplies its own StepData; otherwise it is looked
			// up by application and step name.
			if (this.stepNode != null && this.stepName != null) {
				if (this.sd == null)
					this.sd = (StepData)this.GetStepObject().Item(this.appName, this.stepName);
			} else if (this.jsn != null) {
				this.sd = this.jsn.StepData;
			} else if (this.ssn != null) {
				this.sd = this.ssn.StepData;
			} else if (this.stepName != null && this.appName != null) {
				this.sd = (StepData)this.GetStepObject().Item(this.appName, this.stepName);
			}

			if (this.sd != null) {
				this.chkEnabled.Checked = this.sd.Enabled;
				this.chkRunOnce.Checked = this.sd.RunOnce;
				this.chkParallel.Checked = this.sd.ParallelMode;

				GetOperationLb();
				GetStepOperationLb();

				this.txtDescription.Text = this.sd.Description;

				GetScheduleCb(this.cbSchedName, this.sd.SchedName, this.appName);

				FrmMain.GetParamGroupsCb(this.cbParamList, this.appName, this.sd.ParamList);

				// Tag holds the "user, date" text that lblLastMod_Click shows as a tooltip.
				this.lblLastMod.Tag = this.sd.ModUser + ", " + this.sd.ModDate;
			} else {
				GetOperationLb();

				GetScheduleCb(this.cbSchedName, "", this.appName);

				FrmMain.GetParamGroupsCb(cbParamList, this.appName, "");
			}
			// Setting Checked above fires the check-state handlers, which enable OK and Apply, so
			// the buttons are disabled again last and the form opens with no pending change.
			FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
		}

		/// <summary>
		/// Controls must exist before defaults are set; the defaults (enabled, not run-once, not
		/// parallel) remain only when ListStep finds no step. The title suffix comes after ListStep
		/// because ListStep overwrites Text, and the "On Restart" page is removed every time.
		/// </summary>
		private void Init() {
			InitializeForm();

			this.chkEnabled.Checked = true;
			this.chkRunOnce.Checked = false;
			this.chkParallel.Checked = false;

			ListStep();

			this.Text = this.Text + " - Application Group: " + this.appName;

			this.radPageViewStep.Pages.Remove(this.ktbOnRestart);
		}

		public FrmStep(string name, StepNode sn) {
			this.appName = FrmMain.CurrentAppName;

			if (sn != null)
				this.stepNode = sn;

			EditSetup(name);
		}

		public FrmStep(string name, JobStepNode jsn) {
			this.appName = FrmMain.CurrentAppName;

			if (jsn != null)
				this.jsn = jsn;

			EditSetup(name);
		}

		public FrmStep(string name, StepStepNode ssn) {
			this.appName = FrmMain.CurrentAppName;

			if (ssn != null)
				this.ssn = ssn;

			EditSetup(name);
		}

		/// <summary>
		/// stepName is set before Init so ListStep chooses edit mode for a non-null name; the views
		/// come from the NodeData instance.
		/// </summary>
		private void EditSetup(string name) {
			this.tv = NodeData.GetNodeDataInstance().Tv;
			this.lv = NodeData.GetNodeDataInstance().Lv;

			this.stepName = name;

			Init();

			this.txtStepName.BackColor = System.Drawing.SystemColors.Control;

			this.txtDescription.Focus();
		}

		public FrmStep(StepNode sn) {
			this.tv = NodeData.GetNodeDataInstance().Tv;
			this.lv = NodeData.GetNodeDataInstance().Lv;

			if (sn != null)
				this.stepNode = sn;

			this.appName = FrmMain.CurrentAppName;

			Init();
		}

		/// <summary>
		/// With no node set, ListStep's last branch reloads sd from the store by name whenever an
		/// application name is current, replacing the object passed in.
		/// </summary>
		public FrmStep(AlneNo.SmartBatch.Data.StepData sd, ImageList il) {
			this.sd = sd;
			this.stepName = sd.Name;

			this.appName = FrmMain.CurrentAppName;

			Init();
			this.txtStepName.Text = sd.Name;
			this.ttStep.SetToolTip(this.txtStepName, this.txtStepName.Text);

			this.txtStepName.BackColor = System.Drawing.SystemColors.Control;
			this.txtStepName.ReadOnly = true;

			this.chkEnabled.Focus();
		}

		/// <summary>
		/// No name and no node, so the form opens in add mode.
		/// </summary>
		public FrmStep() {
			this.appName = FrmMain.CurrentAppName;

			Init();
		}

		public FrmStep(TreeView tv, RadListView lv, StepNode sn) {
			this.tv = tv;
			this.lv = lv;

			if (sn != null)
				this.stepNode = sn;

			this.appName = FrmMain.CurrentAppName;

			Init();
		}

		public FrmStep(TreeView tv, RadListView lv, string stepName) {
			this.tv = tv;
			this.lv = lv;

			this.stepName = stepName;

			this.appName = FrmMain.CurrentAppName;

			Init();
		}

		private void InitializeForm() {
			InitializeComponent();
			MyToolTip.SetToolTip(this.btnAdd, "Add Operation to Step");
			MyToolTip.SetToolTip(this.btnRemove, "Remove Operation from Step");
			MyToolTip.SetToolTip(this.btnMoveUp, "Move Operation up in list");
			MyToolTip.SetToolTip(this.btnMoveDown, "Move Operation down in list");

			AdminHelp.SetHelp(this, this.hlpStepHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.Steps));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.mnuOperationProp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuOperationProperties2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationProp1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuOperationProperties1 = new System.Windows.Forms.ToolStripMenuItem();
			this.hlpStepHtml = new System.Windows.Forms.HelpProvider();
			this.ttStep = new System.Windows.Forms.ToolTip(this.components);
			this.btnMoveDown = new Telerik.WinControls.UI.RadButton();
			this.btnMoveUp = new Telerik.WinControls.UI.RadButton();
			this.btnRemove = new Telerik.WinControls.UI.RadButton();
			this.btnAdd = new Telerik.WinControls.UI.RadButton();
			this.btnScheduleProperties = new Telerik.WinControls.UI.RadButton();
			this.btnAddSchedule = new Telerik.WinControls.UI.RadButton();
			this.btnApply = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnOk = new Telerik.WinControls.UI.RadButton();
			this.radPageViewStep = new Telerik.WinControls.UI.RadPageView();
			this.ktbOperations = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
			this.btnAddOperation = new Telerik.WinControls.UI.RadButton();
			this.lbStepOperations = new Telerik.WinControls.UI.RadListControl();
			this.lbOperations = new Telerik.WinControls.UI.RadListControl();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.ktbOnRestart = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.rbRestartStepWith = new Telerik.WinControls.UI.RadRadioButton();
			this.cbRestartOperation = new Telerik.WinControls.UI.RadDropDownList();
			this.ktbOptions = new Telerik.WinControls.UI.RadPageViewPage();
			this.cbParamList = new Telerik.WinControls.UI.RadDropDownList();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.chkRunOnce = new Telerik.WinControls.UI.RadCheckBox();
			this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
			this.chkParallel = new Telerik.WinControls.UI.RadCheckBox();
			this.btnRunbook = new Telerik.WinControls.UI.RadButton();
			this.btnCopy = new Telerik.WinControls.UI.RadButton();
			this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
			this.txtStepName = new Telerik.WinControls.UI.RadTextBox();
			this.cbSchedName = new Telerik.WinControls.UI.RadDropDownList();
			this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
			this.lblSchedName = new Telerik.WinControls.UI.RadLabel();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.mnuOperationProp2.SuspendLayout();
			this.mnuOperationProp1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPageViewStep)).BeginInit();
			this.radPageViewStep.SuspendLayout();
			this.ktbOperations.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
			this.radPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnAddOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbStepOperations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbOperations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			this.ktbOnRestart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbRestartStepWith)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRestartOperation)).BeginInit();
			this.ktbOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbParamList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkParallel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStepName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSchedName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// mnuOperationProp2
			// 
			this.mnuOperationProp2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.mnuOperationProp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationProperties2});
			this.mnuOperationProp2.Name = "mnuStepProp1";
			this.mnuOperationProp2.Size = new System.Drawing.Size(184, 26);
			// 
			// mnuOperationProperties2
			// 
			this.mnuOperationProperties2.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.mnuOperationProperties2.Name = "mnuOperationProperties2";
			this.mnuOperationProperties2.Size = new System.Drawing.Size(183, 22);
			this.mnuOperationProperties2.Text = "Operation Properties";
			this.mnuOperationProperties2.Click += new System.EventHandler(this.mnuOperationProperties2_Click);
			// 
			// mnuOperationProp1
			// 
			this.mnuOperationProp1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.mnuOperationProp1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationProperties1});
			this.mnuOperationProp1.Name = "mnuStepProp1";
			this.mnuOperationProp1.Size = new System.Drawing.Size(184, 26);
			// 
			// mnuOperationProperties1
			// 
			this.mnuOperationProperties1.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.mnuOperationProperties1.ImageTransparentColor = System.Drawing.Color.White;
			this.mnuOperationProperties1.Name = "mnuOperationProperties1";
			this.mnuOperationProperties1.Size = new System.Drawing.Size(183, 22);
			this.mnuOperationProperties1.Text = "Operation Properties";
			this.mnuOperationProperties1.Click += new System.EventHandler(this.mnuOperationProperties1_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveDown.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.down_icon32;
			this.btnMoveDown.Location = new System.Drawing.Point(432, 92);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(32, 32);
			this.btnMoveDown.TabIndex = 5;
			this.ttStep.SetToolTip(this.btnMoveDown, "Move down in list");
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveUp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.up_icon32;
			this.btnMoveUp.Location = new System.Drawing.Point(432, 50);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(32, 32);
			this.btnMoveUp.TabIndex = 4;
			this.ttStep.SetToolTip(this.btnMoveUp, "Move up in list");
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnRemove.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.left_icon32;
			this.btnRemove.Location = new System.Drawing.Point(207, 88);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(32, 32);
			this.btnRemove.TabIndex = 2;
			this.ttStep.SetToolTip(this.btnRemove, "Remove from list");
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnAdd.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.right_icon32;
			this.btnAdd.Location = new System.Drawing.Point(207, 50);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(32, 32);
			this.btnAdd.TabIndex = 1;
			this.ttStep.SetToolTip(this.btnAdd, "Add to list");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnScheduleProperties
			// 
			this.btnScheduleProperties.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.btnScheduleProperties.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnScheduleProperties.Location = new System.Drawing.Point(316, 62);
			this.btnScheduleProperties.Name = "btnScheduleProperties";
			this.btnScheduleProperties.Size = new System.Drawing.Size(22, 22);
			this.btnScheduleProperties.TabIndex = 8;
			this.ttStep.SetToolTip(this.btnScheduleProperties, "Schedule Properties");
			this.btnScheduleProperties.Click += new System.EventHandler(this.btnScheduleProperties_Click);
			// 
			// btnAddSchedule
			// 
			this.btnAddSchedule.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16;
			this.btnAddSchedule.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddSchedule.Location = new System.Drawing.Point(293, 62);
			this.btnAddSchedule.Name = "btnAddSchedule";
			this.btnAddSchedule.Size = new System.Drawing.Size(22, 22);
			this.btnAddSchedule.TabIndex = 7;
			this.ttStep.SetToolTip(this.btnAddSchedule, "New Schedule");
			this.btnAddSchedule.Click += new System.EventHandler(this.btnNewSchedule_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(425, 319);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 24);
			this.btnApply.TabIndex = 12;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 319);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(263, 319);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// radPageViewStep
			// 
			this.radPageViewStep.Controls.Add(this.ktbOperations);
			this.radPageViewStep.Controls.Add(this.ktbOnRestart);
			this.radPageViewStep.Controls.Add(this.ktbOptions);
			this.radPageViewStep.DefaultPage = this.ktbOperations;
			this.radPageViewStep.Location = new System.Drawing.Point(8, 94);
			this.radPageViewStep.Name = "radPageViewStep";
			this.radPageViewStep.SelectedPage = this.ktbOperations;
			this.radPageViewStep.Size = new System.Drawing.Size(495, 220);
			this.radPageViewStep.TabIndex = 110;
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewStep.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
			// 
			// ktbOperations
			// 
			this.ktbOperations.Controls.Add(this.radPanel2);
			this.ktbOperations.ItemSize = new System.Drawing.SizeF(71F, 28F);
			this.ktbOperations.Location = new System.Drawing.Point(10, 37);
			this.ktbOperations.Name = "ktbOperations";
			this.ktbOperations.Size = new System.Drawing.Size(474, 172);
			this.ktbOperations.Text = "Operations";
			// 
			// radPanel2
			// 
			this.radPanel2.Controls.Add(this.btnAddOperation);
			this.radPanel2.Controls.Add(this.btnMoveDown);
			this.radPanel2.Controls.Add(this.btnMoveUp);
			this.radPanel2.Controls.Add(this.btnRemove);
			this.radPanel2.Controls.Add(this.btnAdd);
			this.radPanel2.Controls.Add(this.lbStepOperations);
			this.radPanel2.Controls.Add(this.lbOperations);
			this.radPanel2.Controls.Add(this.radLabel2);
			this.radPanel2.Controls.Add(this.radLabel1);
			this.radPanel2.Location = new System.Drawing.Point(3, 6);
			this.radPanel2.Name = "radPanel2";
			this.radPanel2.Size = new System.Drawing.Size(471, 166);
			this.radPanel2.TabIndex = 0;
			// 
			// btnAddOperation
			// 
			this.btnAddOperation.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnAddOperation.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16x;
			this.btnAddOperation.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddOperation.Location = new System.Drawing.Point(162, 1);
			this.btnAddOperation.Name = "btnAddOperation";
			this.btnAddOperation.Size = new System.Drawing.Size(25, 25);
			this.btnAddOperation.TabIndex = 113;
			this.btnAddOperation.Click += new System.EventHandler(this.btnNewOperation_Click);
			// 
			// lbStepOperations
			// 
			this.lbStepOperations.Location = new System.Drawing.Point(259, 25);
			this.lbStepOperations.Name = "lbStepOperations";
			this.lbStepOperations.Size = new System.Drawing.Size(168, 131);
			this.lbStepOperations.TabIndex = 3;
			this.lbStepOperations.Text = "radListControl2";
			this.lbStepOperations.DoubleClick += new System.EventHandler(this.btnRemove_Click);
			// 
			// lbOperations
			// 
			this.lbOperations.Location = new System.Drawing.Point(11, 25);
			this.lbOperations.Name = "lbOperations";
			this.lbOperations.Size = new System.Drawing.Size(176, 131);
			this.lbOperations.TabIndex = 0;
			this.lbOperations.Text = "radListControl1";
			this.lbOperations.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(259, 8);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(123, 18);
			this.radLabel2.TabIndex = 106;
			this.radLabel2.Text = "Operations in this Step:";
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(5, 8);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(64, 18);
			this.radLabel1.TabIndex = 105;
			this.radLabel1.Text = "Operations:";
			// 
			// ktbOnRestart
			// 
			this.ktbOnRestart.Controls.Add(this.radPanel1);
			this.ktbOnRestart.ItemSize = new System.Drawing.SizeF(69F, 28F);
			this.ktbOnRestart.Location = new System.Drawing.Point(10, 37);
			this.ktbOnRestart.Name = "ktbOnRestart";
			this.ktbOnRestart.Size = new System.Drawing.Size(474, 172);
			this.ktbOnRestart.Text = "On Restart";
			// 
			// radPanel1
			// 
			this.radPanel1.Controls.Add(this.rbRestartStepWith);
			this.radPanel1.Controls.Add(this.cbRestartOperation);
			this.radPanel1.Location = new System.Drawing.Point(3, 4);
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.Size = new System.Drawing.Size(471, 168);
			this.radPanel1.TabIndex = 106;
			this.radPanel1.Text = "On restart of Executive Server";
			this.radPanel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			// 
			// rbRestartStepWith
			// 
			this.rbRestartStepWith.Location = new System.Drawing.Point(31, 31);
			this.rbRestartStepWith.Name = "rbRestartStepWith";
			this.rbRestartStepWith.Size = new System.Drawing.Size(124, 18);
			this.rbRestartStepWith.TabIndex = 0;
			this.rbRestartStepWith.Text = "Start with Operation:";
			// 
			// cbRestartOperation
			// 
			this.cbRestartOperation.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbRestartOperation.Location = new System.Drawing.Point(31, 58);
			this.cbRestartOperation.Name = "cbRestartOperation";
			this.cbRestartOperation.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
			this.cbRestartOperation.Size = new System.Drawing.Size(176, 20);
			this.cbRestartOperation.TabIndex = 1;
			this.cbRestartOperation.Text = "cbRestartOperation";
			// 
			// ktbOptions
			// 
			this.ktbOptions.Controls.Add(this.cbParamList);
			this.ktbOptions.Controls.Add(this.radLabel4);
			this.ktbOptions.ItemSize = new System.Drawing.SizeF(56F, 28F);
			this.ktbOptions.Location = new System.Drawing.Point(10, 37);
			this.ktbOptions.Name = "ktbOptions";
			this.ktbOptions.Size = new System.Drawing.Size(474, 172);
			this.ktbOptions.Text = "Options";
			// 
			// cbParamList
			// 
			this.cbParamList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbParamList.Location = new System.Drawing.Point(119, 5);
			this.cbParamList.Name = "cbParamList";
			this.cbParamList.Size = new System.Drawing.Size(192, 20);
			this.cbParamList.TabIndex = 1;
			this.cbParamList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbParamList_SelectedIndexChanged);
			// 
			// radLabel4
			// 
			this.radLabel4.Location = new System.Drawing.Point(4, 5);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new System.Drawing.Size(99, 18);
			this.radLabel4.TabIndex = 0;
			this.radLabel4.Text = "Parameter Groups:";
			// 
			// chkRunOnce
			// 
			this.chkRunOnce.Location = new System.Drawing.Point(411, 26);
			this.chkRunOnce.Name = "chkRunOnce";
			this.chkRunOnce.Size = new System.Drawing.Size(67, 18);
			this.chkRunOnce.TabIndex = 5;
			this.chkRunOnce.Text = "Run once";
			this.chkRunOnce.CheckStateChanged += new System.EventHandler(this.chkEnabled_CheckStateChanged);
			// 
			// chkEnabled
			// 
			this.chkEnabled.Location = new System.Drawing.Point(411, 4);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(60, 18);
			this.chkEnabled.TabIndex = 3;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.CheckStateChanged += new System.EventHandler(this.chkEnabled_CheckStateChanged);
			// 
			// chkParallel
			// 
			this.chkParallel.Location = new System.Drawing.Point(411, 48);
			this.chkParallel.Name = "chkParallel";
			this.chkParallel.Size = new System.Drawing.Size(89, 18);
			this.chkParallel.TabIndex = 9;
			this.chkParallel.Text = "Parallel Mode";
			this.chkParallel.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.chkParallel_CheckStateChanging);
			// 
			// btnRunbook
			// 
			this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
			this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRunbook.Location = new System.Drawing.Point(316, 4);
			this.btnRunbook.Name = "btnRunbook";
			this.btnRunbook.Size = new System.Drawing.Size(22, 22);
			this.btnRunbook.TabIndex = 2;
			this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
			this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCopy.Location = new System.Drawing.Point(293, 4);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(22, 22);
			this.btnCopy.TabIndex = 1;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(86, 36);
			this.txtDescription.MaxLength = 64;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(296, 20);
			this.txtDescription.TabIndex = 4;
			// 
			// txtStepName
			// 
			this.txtStepName.Location = new System.Drawing.Point(86, 6);
			this.txtStepName.MaxLength = 32;
			this.txtStepName.Name = "txtStepName";
			this.txtStepName.Size = new System.Drawing.Size(196, 20);
			this.txtStepName.TabIndex = 0;
			// 
			// cbSchedName
			// 
			this.cbSchedName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbSchedName.Location = new System.Drawing.Point(86, 64);
			this.cbSchedName.Name = "cbSchedName";
			this.cbSchedName.Size = new System.Drawing.Size(195, 20);
			this.cbSchedName.TabIndex = 6;
			this.cbSchedName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbSchedName_SelectedIndexChanged);
			// 
			// lblLastMod
			// 
			this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
			this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
			this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLastMod.Location = new System.Drawing.Point(8, 319);
			this.lblLastMod.Name = "lblLastMod";
			this.lblLastMod.Size = new System.Drawing.Size(18, 18);
			this.lblLastMod.TabIndex = 13;
			this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
			// 
			// lblSchedName
			// 
			this.lblSchedName.Location = new System.Drawing.Point(8, 64);
			this.lblSchedName.Name = "lblSchedName";
			this.lblSchedName.Size = new System.Drawing.Size(52, 18);
			this.lblSchedName.TabIndex = 123;
			this.lblSchedName.Text = "Schedule";
			// 
			// radLabel5
			// 
			this.radLabel5.Location = new System.Drawing.Point(8, 36);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new System.Drawing.Size(66, 18);
			this.radLabel5.TabIndex = 124;
			this.radLabel5.Text = "Description:";
			// 
			// radLabel6
			// 
			this.radLabel6.Location = new System.Drawing.Point(8, 6);
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.Size = new System.Drawing.Size(39, 18);
			this.radLabel6.TabIndex = 125;
			this.radLabel6.Text = "Name:";
			// 
			// FrmStep
			// 
			this.AcceptButton = null;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(512, 349);
			this.Controls.Add(this.radLabel6);
			this.Controls.Add(this.radLabel5);
			this.Controls.Add(this.lblSchedName);
			this.Controls.Add(this.lblLastMod);
			this.Controls.Add(this.cbSchedName);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtStepName);
			this.Controls.Add(this.btnScheduleProperties);
			this.Controls.Add(this.btnAddSchedule);
			this.Controls.Add(this.btnRunbook);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.chkParallel);
			this.Controls.Add(this.chkRunOnce);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.radPageViewStep);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStep";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Step Properties";
			this.Load += new System.EventHandler(this.FrmStep_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmStep_KeyPress);
			this.mnuOperationProp2.ResumeLayout(false);
			this.mnuOperationProp1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPageViewStep)).EndInit();
			this.radPageViewStep.ResumeLayout(false);
			this.ktbOperations.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
			this.radPanel2.ResumeLayout(false);
			this.radPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnAddOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbStepOperations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbOperations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			this.ktbOnRestart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			this.radPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbRestartStepWith)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRestartOperation)).EndInit();
			this.ktbOptions.ResumeLayout(false);
			this.ktbOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbParamList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkParallel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStepName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSchedName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// OK and Apply are enabled only when name and description are non-blank and the step has
		/// at least one operation; for example name "Nightly" with a blank description leaves them
		/// disabled. Copy is shown only for an existing step while Apply is enabled.
		/// </summary>
		private void CheckChanged() {
			if (this.txtStepName.Text.Trim().Length != 0
					&& this.txtDescription.Text.Trim().Length != 0
					&& this.lbStepOperations.Items.Count != 0) {
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
			} else {
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
			}

			if (this.btnApply.Enabled && !this.bAddMode)
				this.btnCopy.Visible = true;
			else
				this.btnCopy.Visible = false;
		}

		/// <summary>
		/// KeyPreview is set, so keystrokes in any child control reach this handler and the
		/// requirements are re-checked.
		/// </summary>
		private void FrmStep_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			CheckChanged();
		}

		/// <summary>
		/// Copies every control value into sd; schedule and parameter group end up as their text
		/// only when an item is selected, otherwise null.
		/// </summary>
		private void PopulateStep() {
			this.sd.Name = this.txtStepName.Text;
			this.sd.Description = this.txtDescription.Text;
			this.sd.RunOnce = this.chkRunOnce.Checked;
			this.sd.Enabled = this.chkEnabled.Checked;
			this.sd.ParallelMode = this.chkParallel.Checked;
			this.sd.SchedName = this.cbSchedName.Text;
			this.sd.ParamList = this.cbParamList.Text;
			this.sd.ModUser = WindowsIdentity.GetCurrent().Name;

			if (this.cbSchedName.SelectedIndex >= 0)
				this.sd.SchedName = this.cbSchedName.Text;
			else
				this.sd.SchedName = null;

			if (this.cbParamList.SelectedIndex >= 0)
				this.sd.ParamList = this.cbParamList.Text;
			else
				this.sd.ParamList = null;

			// Each row's SeqNbr is its list position, and the key appends it zero-padded to nine
			// digits so string order in the SortedList matches list order; app "A", step "S",
			// third entry gives "AS000000002".
			SortedList sl = new SortedList();
			StepOperationData sod;
			for (int i = 0; i < this.lbStepOperations.Items.Count; i++) {
				sod = new StepOperationData();
				sod.AppName = this.appName;
				sod.StepName = this.txtStepName.Text;
				sod.OperationName = this.lbStepOperations.Items[i].ToString();
				sod.SeqNbr = i;
				sod.ModUser = WindowsIdentity.GetCurrent().Name;
				sl.Add(sod.AppName + sod.StepName + sod.SeqNbr.ToString("000000000"), sod);
			}
			this.sd.StepOperations = sl;
		}

		/// <summary>
		/// Returns false after passing any exception to RemoteRequest.ProcessError, leaving the
		/// form open. For a copy, the prompt text becomes the step name and each operation's
		/// StepName, and the tree refreshes are skipped.
		/// </summary>
		private bool AddStep(bool copy) {

			try {
				step = GetStepObject();

				if (this.sd == null)
					this.sd = new AlneNo.SmartBatch.Data.StepData();

				PopulateStep(); // move all control values into data object
				this.sd.AppName = this.appName;

				if (copy) {
					this.sd.Name = FrmPrompt.ResultText.Trim();
					foreach (DictionaryEntry d in this.sd.StepOperations) {
						((StepOperationData)d.Value).StepName = FrmPrompt.ResultText.Trim();
					}
				}

				step.Add(sd);

				this.txtStepName.Text = sd.Name;
				this.ttStep.SetToolTip(this.txtStepName, this.txtStepName.Text);
				if (stepNode != null)
					stepNode.RefreshList();
				else
					if (this.jsn != null)
					jsn.RefreshList();
				else
					if (this.ssn != null)
					ssn.RefreshList();

				if (this.stepNode != null && !copy)
					stepNode.RefreshTv();

				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);

				if (!copy)
					FrmMain.myFrmMain.StepNodeValue.RefreshTv();

				// Later Apply or OK clicks now update the stored step rather than adding it again.
				this.bAddMode = false;

			}
			catch (Exception ex) {
				RemoteRequest.ProcessError(stepName, ex);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Delegates to AddStep in add mode. For a job-step or step-step node it resets that node
		/// and returns early, skipping the stepName update and the main tree refresh.
		/// </summary>
		private bool UpdateStep() {
			step = GetStepObject();

			// update
			try {
				if (this.bAddMode)
					return AddStep(false);
				else {
					PopulateStep(); // move all control values into data object

					step.Update(sd);

					if (stepNode != null)
						stepNode.RefreshList();
					else
						if (this.jsn != null) {
						this.jsn.RefreshList();
						this.jsn.Reset();
						return true;
					}
					else
							if (this.ssn != null) {
						this.ssn.RefreshList();
						this.ssn.Reset();
						return true;
					}

					this.stepName = this.txtStepName.Text;

					FrmMain.myFrmMain.StepNodeValue.RefreshTv();
				}
			}
			catch (Exception ex) {
				RemoteRequest.ProcessError(stepName, ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// An enabled Apply button marks unsaved changes; without them OK just closes. A failed
		/// save keeps the form open.
		/// </summary>
		private void btnOk_Click(System.Object sender, System.EventArgs e) {

			bool result = false;

			if (this.btnApply.Enabled) {
				if (this.sd == null)
					result = AddStep(false);
				else
					result = UpdateStep();
			} else
				result = true;

			if (result)
				this.Close();
		}

		private void btnApply_Click(System.Object sender, System.EventArgs e) {
			if (UpdateStep())
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
		}

		/// <summary>
		/// Also bound to double-click on the available list. The same operation can be added more
		/// than once; each entry becomes its own sequence row.
		/// </summary>
		private void btnAdd_Click(System.Object sender, System.EventArgs e) {
			if (this.lbOperations.SelectedIndex != -1) {
				this.lbStepOperations.Items.Add(this.lbOperations.SelectedItem.ToString());
				FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
			}

			CheckChanged();
		}

		/// <summary>
		/// Also bound to double-click on the step's list; the check afterwards disables saving if
		/// the list becomes empty.
		/// </summary>
		private void btnRemove_Click(System.Object sender, System.EventArgs e) {
			RemoveItem(this.lbStepOperations, this.btnApply);

			CheckChanged();
		}

		private void btnMoveUp_Click(System.Object sender, System.EventArgs e) {
			MoveItemUp(this.lbStepOperations, this.btnApply);
		}

		private void btnMoveDown_Click(System.Object sender, System.EventArgs e) {
			MoveItemDown(this.lbStepOperations, this.btnApply);
		}

		private void tabSteps_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
		}

		private void Form_Changed(System.Object sender, System.EventArgs e) {
			FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
		}

		/// <summary>
		/// The suggested name is "Copy of" plus the current name, limited to 32 characters like the
		/// name box; a blank answer copies nothing.
		/// </summary>
		private void btnCopy_Click(System.Object sender, System.EventArgs e) {
			FrmPrompt fp = new FrmPrompt("Copy", "Enter the name for the Step:", "Copy of " + this.txtStepName.Text, 32);
			if (fp.ShowDialog(this) == DialogResult.OK) {
				if (FrmPrompt.ResultText.Trim().Length != 0) {
					this.sd.Name = FrmPrompt.ResultText.Trim();
					AddStep(true);
				}
			}
		}

		/// <summary>
		/// Opens the editor for the operation selected in the step's list, using the operations
		/// node found under the application name plus the enum name, then reloads the available
		/// operations.
		/// </summary>
		private void mnuOperationProperties2_Click(object sender, EventArgs e) {
			if (this.lbStepOperations.SelectedItem == null
					|| this.lbStepOperations.SelectedItem.ToString().Length == 0) {
				RadMessageBox.Show("You must select a Operation name.",
					Application.ProductName,
					MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				return;
			}

			OperationNode on = (OperationNode)ApplicationNode.AllTopNodes[this.appName + Enum.GetName(typeof(GroupCategoryType), GroupCategoryType.Operation)];

			FrmOperation f = new FrmOperation(this.tv, this.lv,
				this.lbStepOperations.SelectedItem.ToString(), on);
			f.ShowDialog();

			GetOperationLb();
		}

		/// <summary>
		/// Same as the handler above, but for the operation selected in the available list.
		/// </summary>
		private void mnuOperationProperties1_Click(object sender, EventArgs e) {
			if (this.lbOperations.SelectedItem == null
					|| this.lbOperations.SelectedItem.ToString().Length == 0) {
				RadMessageBox.Show("You must select a Operation name.",
					Application.ProductName,
					MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				return;
			}

			OperationNode on = (OperationNode)ApplicationNode.AllTopNodes[this.appName + Enum.GetName(typeof(GroupCategoryType), GroupCategoryType.Operation)];

			FrmOperation f = new FrmOperation(this.tv, this.lv,
				this.lbOperations.SelectedItem.ToString(), on);
			f.ShowDialog();

			GetOperationLb();
		}

		private void btnNewOperation_Click(object sender, System.EventArgs e) {
			FrmOperation f = new FrmOperation();
			f.ShowDialog();

			GetOperationLb();
		}

		private void btnRunbook_Click(object sender, EventArgs e) {
			FrmRunbook fr = new FrmRunbook(appName, Enum.GetName(typeof(SmartBatch.Util.GroupCategoryType), GroupCategoryType.Step), this.txtStepName.Text);
			fr.ShowDialog(this);
		}

		/// <summary>
		/// Refills the schedule list after the new-schedule dialog, keeping the current text as the
		/// selection.
		/// </summary>
		private void btnNewSchedule_Click(object sender, System.EventArgs e) {
			FrmSchedule f = new FrmSchedule();
			f.ShowDialog();

			GetScheduleCb(cbSchedName, cbSchedName.Text, appName);
		}

		private void btnScheduleProperties_Click(object sender, EventArgs e) {
			if (this.cbSchedName.Text == "<none>"
				|| this.cbSchedName.Text.Length == 0)
				return;

			FrmSchedule f = new FrmSchedule(this.tv, this.lv, this.cbSchedName.Text, (ScheduleNode)null);
			f.ShowDialog(this);

			// The list is reloaded only when the stored step already names a schedule, and that
			// stored name is reselected.
			if (this.sd != null
					&& this.sd.SchedName != null
					&& this.sd.SchedName.Length != 0)
				GetScheduleCb(this.cbSchedName, this.sd.SchedName, appName);
		}

		/// <summary>
		/// Shows the modifying user and date beside the label for 3000 ms.
		/// </summary>
		private void lblLastMod_Click(object sender, EventArgs e) {
			if (this.lblLastMod.Tag != null) {
				this.ttStep.Show(this.lblLastMod.Tag.ToString(), this,
					this.lblLastMod.Location.X, this.lblLastMod.Location.Y, 3000);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void cbSchedName_SelectedIndexChanged(object sender, PositionChangedEventArgs e) {
			FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
		}

		private void FrmStep_Load(object sender, EventArgs e) {
			FrmMain.SetButtonFlat(this.btnCopy);
			FrmMain.SetButtonFlat(this.btnMoveUp);
			FrmMain.SetButtonFlat(this.btnMoveDown);
			FrmMain.SetButtonFlat(this.btnAddSchedule);
			FrmMain.SetButtonFlat(this.btnScheduleProperties);
			FrmMain.SetButtonFlat(this.btnAdd);
			FrmMain.SetButtonFlat(this.btnRemove);
			FrmMain.SetButtonFlat(this.btnAddOperation);
			FrmMain.SetButtonFlat(this.btnRunbook);
		}

		private void chkEnabled_CheckStateChanged(object sender, EventArgs e) {
			FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
		}

		/// <summary>
		/// Fires before the check state changes, re-running the requirements check on each toggle.
		/// </summary>
		private void chkParallel_CheckStateChanging(object sender, CheckStateChangingEventArgs args) {
			CheckChanged();
		}

		private void cbParamList_SelectedIndexChanged(object sender, PositionChangedEventArgs e) {
			FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
		}
	}
}
