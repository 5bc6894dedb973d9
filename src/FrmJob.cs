/*
 * Builds a Windows Forms dialog that creates a batch job, edits its properties, or copies it, for
 * the application group that is current when the form opens. The constructors record the job name
 * and the tree node that owns the job. They then call Init, which builds the controls and calls
 * ListJob to load the JobData and fill the step, schedule and parameter-group lists. Edits enable
 * OK and Apply through change handlers, and CheckChanged gates those buttons on the required
 * fields. Saving goes through PopulateJob, which copies the form into jd, and then through AddJob
 * or UpdateJob, which write through the job facade and refresh the owning node and tree.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;


namespace AlneNo.SmartBatch.SbAdmin
{
	public class FrmJob : AlneNo.SmartBatch.SbAdmin.BaseMultiListUpdateForm
	{
		/// <summary>
		/// Taken from FrmMain.CurrentAppName in every constructor, and used as the key prefix for
		/// lookups and saved step rows.
		/// </summary>
		private string appName;
		/// <summary>
		/// Null when the form is opened for a new job; ListJob treats null as add mode and keeps
		/// the name box editable.
		/// </summary>
		private string jobName;
		/// <summary>
		/// While true, UpdateJob sends the save to AddJob instead of Update; AddJob clears it after
		/// a successful insert so later Applies update the record.
		/// </summary>
		private bool bAddMode = false;
		private System.Windows.Forms.TreeView tv;
		private RadListView lv;
		/// <summary>
		/// The job being edited. Most constructors leave it null and ListJob resolves it; it stays
		/// null for a new job until AddJob creates it.
		/// </summary>
		private JobData jd;
		/// <summary>
		/// Owning list node; when set, it is used both to look up the job and to refresh the list
		/// after a save.
		/// </summary>
		private JobNode jobNode;
		private JobJobNode jjn;
		private System.Windows.Forms.HelpProvider hlpJobHtml;
		private System.Windows.Forms.ToolTip ttJob;
		private System.Windows.Forms.ContextMenuStrip mnuStepProp1;
		private System.Windows.Forms.ToolStripMenuItem mnuStepProperties1;
		private System.Windows.Forms.ContextMenuStrip mnuStepProp2;
		private System.Windows.Forms.ToolStripMenuItem mnuStepProperties2;
		private RadPageView radPageViewJob;
		private RadPageViewPage ktbOnRestart;
		private RadPageViewPage ktbSteps;
		private RadPageViewPage ktbOptions;
		private Telerik.WinControls.UI.RadLabel lblDescription;
		private Telerik.WinControls.UI.RadLabel lblJobName;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private Telerik.WinControls.UI.RadButton btnRunbook;
		private Telerik.WinControls.UI.RadButton btnCopy;
		private Telerik.WinControls.UI.RadTextBox txtJobName;
		private Telerik.WinControls.UI.RadTextBox txtDescription;
		private Telerik.WinControls.UI.RadButton btnAddSchedule;
		private Telerik.WinControls.UI.RadButton btnScheduleProperties;
		private Telerik.WinControls.UI.RadDropDownList cbSchedName;
		private Telerik.WinControls.UI.RadPanel radPanel1;
		private Telerik.WinControls.UI.RadRadioButton rbRestartStepWith;
		private Telerik.WinControls.UI.RadDropDownList cbRestartStep;
		private Telerik.WinControls.UI.RadPanel radPanel2;
		private Telerik.WinControls.UI.RadButton btnAddStep;
		private Telerik.WinControls.UI.RadButton btnMoveDown;
		private Telerik.WinControls.UI.RadButton btnMoveUp;
		private Telerik.WinControls.UI.RadButton btnRemove;
		private Telerik.WinControls.UI.RadButton btnAdd;
		private Telerik.WinControls.UI.RadListControl lbJobSteps;
		private Telerik.WinControls.UI.RadListControl lbSteps;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.RadButton btnOk;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnApply;
		private Telerik.WinControls.UI.RadCheckBox chkEnabled;
		private Telerik.WinControls.UI.RadCheckBox chkRunOnce;
		private Telerik.WinControls.UI.RadDropDownList cbParamList;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadLabel lblLastMod;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Refills the left-hand list with the short names of every step in the current application
		/// group, fetched from the Steps facade on each call, so it also picks up steps created or
		/// edited from this dialog.
		/// </summary>
		private void GetStepLb()
		{
			lbSteps.Items.Clear();
			lbSteps.BeginUpdate();
			RemoteRequest r = RemoteRequest.Instance();
			ISteps iStep = (ISteps)r.GetFacadeObject(FacadeUrl.Steps.ToString());

			foreach(DictionaryEntry de in iStep.ItemsShort(appName))
			{
				StepData sd = (StepData)de.Value;
				lbSteps.Items.Add(sd.Name);
			}
			lbSteps.EndUpdate();
		}


		/// <summary>
		/// Appends the job's saved step names in the order jd.JobSteps enumerates them; it does not
		/// clear the list itself, so it depends on ListJob clearing lbJobSteps first.
		/// </summary>
		private void GetJobStepLb()
		{
			if(jd == null || jd.JobSteps == null)
				return;
			lbJobSteps.BeginUpdate();
			foreach(DictionaryEntry de in jd.JobSteps)
			{
				JobStepData jsd = (JobStepData)de.Value;
				lbJobSteps.Items.Add(jsd.StepName);
			}
			lbJobSteps.EndUpdate();
		}
		


		/// <summary>
		/// Sets the title, mode and read-only state from jobName, clears every list, resolves jd
		/// and fills the controls from it, or fills default lists for a new job.
		/// </summary>
		private void ListJob()
		{
			
			txtJobName.Focus();

			if(jobName == null)
			{
				bAddMode = true;
				this.Text = "New Job";
				btnCopy.Visible = false;
			}
			else
			{
				txtJobName.TabStop = false;
				txtJobName.ReadOnly = true;
				this.Text = "Job Properties";
				btnCopy.Visible = true;
			}
			// The tooltip shows the full name, since a name of up to 32 characters may not fit the
			// box.
			txtJobName.Text = jobName;
			ttJob.SetToolTip(txtJobName, txtJobName.Text);

			lbSteps.Items.Clear();
			lbJobSteps.Items.Clear();
			cbRestartStep.Items.Clear();
			cbSchedName.Items.Clear();

			cbParamList.Items.Clear();
			
			// jd is resolved in a fixed order: the node's cached Jobs table keyed by application
			// plus job name (application "A" and job "J1" give key "AJ1"), then the JobJobNode's
			// own data, then a facade fetch. The facade fetch replaces a jd passed to the
			// constructor when no node is set.
			if(jd == null && jobNode != null)
				jd = (JobData)jobNode.Jobs[appName + txtJobName.Text];
			else if(jjn != null)
				jd = jjn.JobData;
			else if(jobName != null && appName != null)
				jd = (JobData)this.GetJobObject().Item(appName, jobName);

			// Populate form.
			if(jd != null)
			{
				chkEnabled.Checked = jd.Enabled;
				chkRunOnce.Checked = jd.RunOnce;

				GetStepLb();
				GetJobStepLb(); 
				txtDescription.Text = jd.Description;
				GetScheduleCb(cbSchedName, jd.SchedName, appName);
				FrmMain.GetParamGroupsCb(cbParamList, appName, jd.ParamList);
				// Kept in Tag rather than Text; lblLastMod_Click shows it on demand.
				lblLastMod.Tag = jd.ModUser + ", " + jd.ModDate;
			}
			else
			{
				GetStepLb();
				GetScheduleCb(cbSchedName, "", appName);
				FrmMain.GetParamGroupsCb(cbParamList, appName, "");
			}

			// Filling the controls can raise the change handlers that enable OK and Apply, so they
			// are switched off last and a freshly opened form starts with nothing pending.
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
		}


		/// <summary>
		/// The defaults for the two check boxes are set before ListJob, so a loaded job's own
		/// Enabled and RunOnce values overwrite them.
		/// </summary>
		private void Init()
		{
			InitializeForm();

			chkEnabled.Checked = true;
			chkRunOnce.Checked = false;

			ListJob();
			this.Text = this.Text + " - Application Group: " + appName;

			//Hide the "On Restart" tab as it is not implemented.
			radPageViewJob.Pages.Remove(ktbOnRestart);
		}


		/// <summary>
		/// Shared setup for the edit constructors: tv and lv must be taken from NodeData before
		/// Init, because the step and schedule dialogs opened from here receive them.
		/// </summary>
		private void EditSetup()
		{
			tv = NodeData.GetNodeDataInstance().Tv;
			lv = NodeData.GetNodeDataInstance().Lv;
			Init();
			txtJobName.BackColor = SystemColors.Control;
			txtDescription.Focus();
		}


		/// <summary>
		/// Opens an existing job by name, or a new job when name is null, with an optional owning
		/// list node.
		/// </summary>
		public FrmJob(string name, JobNode jn)
		{
			appName = FrmMain.CurrentAppName;
			jobName = name;
			if(jn != null)
				jobNode = jn;

			EditSetup();
		}


		/// <summary>
		/// Opens a job reached through a JobJobNode; ListJob then takes jd from jjn.JobData.
		/// </summary>
		public FrmJob(string name, JobJobNode jjn)
		{
			appName = FrmMain.CurrentAppName;
			jobName = name;
			this.jjn = jjn;
			EditSetup();
		}


		/// <summary>
		/// Opens a new job, since jobName stays null, with an optional owning list node.
		/// </summary>
		public FrmJob(JobNode jn) 
		{
			tv = NodeData.GetNodeDataInstance().Tv;
			lv = NodeData.GetNodeDataInstance().Lv;
			if(jn != null)
				jobNode = jn;
			
			appName = FrmMain.CurrentAppName;
			Init();
		}


		/// <summary>
		/// Opens the given job with its name locked. The name box is set again after Init because
		/// ListJob rewrote it from jobName.
		/// </summary>
		public FrmJob(JobData jd, ImageList il) 
		{
			this.jd = jd;
			appName = FrmMain.CurrentAppName;
			jobName = jd.Name;
			tv = NodeData.GetNodeDataInstance().Tv;
			Init();
			txtJobName.Text = jd.Name;
			ttJob.SetToolTip(txtJobName, txtJobName.Text);
			txtJobName.ReadOnly = true;
			txtJobName.BackColor = SystemColors.Control;
			chkEnabled.Focus();
		}


		/// <summary>
		/// Opens a new job with no owning node; tv and lv stay unset here.
		/// </summary>
		public FrmJob()
		{
			appName = FrmMain.CurrentAppName;
			Init();
		}


		private void InitializeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// These MyToolTip texts are set in addition to the ttJob tooltips that
			// InitializeComponent assigns to the same buttons.
			MyToolTip.SetToolTip(btnAdd, "Add Step to Job");
			MyToolTip.SetToolTip(btnRemove, "Remove Step from Job");	
			MyToolTip.SetToolTip(btnMoveUp, "Move Step up in list");
			MyToolTip.SetToolTip(btnMoveDown, "Move Step down in list");
			
			AdminHelp.SetHelp(this, hlpJobHtml,Enum.GetName(typeof(HelpTopics),HelpTopics.JOBS));
			if(txtJobName.Text != null && txtJobName.Text.Length > 0)
				DisplayJob();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mnuStepProp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuStepProperties2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuStepProp1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuStepProperties1 = new System.Windows.Forms.ToolStripMenuItem();
			this.hlpJobHtml = new System.Windows.Forms.HelpProvider();
			this.ttJob = new System.Windows.Forms.ToolTip(this.components);
			this.btnScheduleProperties = new Telerik.WinControls.UI.RadButton();
			this.btnAddSchedule = new Telerik.WinControls.UI.RadButton();
			this.btnRunbook = new Telerik.WinControls.UI.RadButton();
			this.btnCopy = new Telerik.WinControls.UI.RadButton();
			this.btnAddStep = new Telerik.WinControls.UI.RadButton();
			this.btnMoveDown = new Telerik.WinControls.UI.RadButton();
			this.btnMoveUp = new Telerik.WinControls.UI.RadButton();
			this.btnRemove = new Telerik.WinControls.UI.RadButton();
			this.btnAdd = new Telerik.WinControls.UI.RadButton();
			this.chkRunOnce = new Telerik.WinControls.UI.RadCheckBox();
			this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
			this.btnApply = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnOk = new Telerik.WinControls.UI.RadButton();
			this.cbSchedName = new Telerik.WinControls.UI.RadDropDownList();
			this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
			this.txtJobName = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.lblJobName = new Telerik.WinControls.UI.RadLabel();
			this.lblDescription = new Telerik.WinControls.UI.RadLabel();
			this.radPageViewJob = new Telerik.WinControls.UI.RadPageView();
			this.ktbSteps = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
			this.lbJobSteps = new Telerik.WinControls.UI.RadListControl();
			this.lbSteps = new Telerik.WinControls.UI.RadListControl();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.ktbOnRestart = new Telerik.WinControls.UI.RadPageViewPage();
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.rbRestartStepWith = new Telerik.WinControls.UI.RadRadioButton();
			this.cbRestartStep = new Telerik.WinControls.UI.RadDropDownList();
			this.ktbOptions = new Telerik.WinControls.UI.RadPageViewPage();
			this.cbParamList = new Telerik.WinControls.UI.RadDropDownList();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
			this.mnuStepProp2.SuspendLayout();
			this.mnuStepProp1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJobName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblJobName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPageViewJob)).BeginInit();
			this.radPageViewJob.SuspendLayout();
			this.ktbSteps.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
			this.radPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbJobSteps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSteps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			this.ktbOnRestart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbRestartStepWith)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRestartStep)).BeginInit();
			this.ktbOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbParamList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// mnuStepProp2
			// 
			this.mnuStepProp2.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.mnuStepProp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStepProperties2});
			this.mnuStepProp2.Name = "mnuStepProperties";
			this.mnuStepProp2.Size = new System.Drawing.Size(154, 26);
			// 
			// mnuStepProperties2
			// 
			this.mnuStepProperties2.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.mnuStepProperties2.Name = "mnuStepProperties2";
			this.mnuStepProperties2.Size = new System.Drawing.Size(153, 22);
			this.mnuStepProperties2.Text = "Step Properties";
			this.mnuStepProperties2.Click += new System.EventHandler(this.mnuStepProperties2_Click);
			// 
			// mnuStepProp1
			// 
			this.mnuStepProp1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.mnuStepProp1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStepProperties1});
			this.mnuStepProp1.Name = "mnuStepProp1";
			this.mnuStepProp1.Size = new System.Drawing.Size(154, 26);
			// 
			// mnuStepProperties1
			// 
			this.mnuStepProperties1.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.mnuStepProperties1.Name = "mnuStepProperties1";
			this.mnuStepProperties1.Size = new System.Drawing.Size(153, 22);
			this.mnuStepProperties1.Text = "Step Properties";
			this.mnuStepProperties1.Click += new System.EventHandler(this.mnuStepProperties1_Click);
			// 
			// btnScheduleProperties
			// 
			this.btnScheduleProperties.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
			this.btnScheduleProperties.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnScheduleProperties.Location = new System.Drawing.Point(324, 58);
			this.btnScheduleProperties.Name = "btnScheduleProperties";
			this.btnScheduleProperties.Size = new System.Drawing.Size(22, 22);
			this.btnScheduleProperties.TabIndex = 11;
			this.ttJob.SetToolTip(this.btnScheduleProperties, "Schedule Properties");
			this.btnScheduleProperties.Click += new System.EventHandler(this.btnScheduleProperties_Click);
			// 
			// btnAddSchedule
			// 
			this.btnAddSchedule.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16;
			this.btnAddSchedule.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddSchedule.Location = new System.Drawing.Point(301, 58);
			this.btnAddSchedule.Name = "btnAddSchedule";
			this.btnAddSchedule.Size = new System.Drawing.Size(22, 22);
			this.btnAddSchedule.TabIndex = 10;
			this.ttJob.SetToolTip(this.btnAddSchedule, "New Schedule");
			this.btnAddSchedule.Click += new System.EventHandler(this.btnNewSchedule_Click);
			// 
			// btnRunbook
			// 
			this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
			this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRunbook.Location = new System.Drawing.Point(324, 4);
			this.btnRunbook.Name = "btnRunbook";
			this.btnRunbook.Size = new System.Drawing.Size(22, 22);
			this.btnRunbook.TabIndex = 3;
			this.ttJob.SetToolTip(this.btnRunbook, "Runbook");
			this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
			this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCopy.Location = new System.Drawing.Point(301, 4);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(22, 22);
			this.btnCopy.TabIndex = 2;
			this.ttJob.SetToolTip(this.btnCopy, "Copy Job");
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnAddStep
			// 
			this.btnAddStep.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnAddStep.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16x;
			this.btnAddStep.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddStep.Location = new System.Drawing.Point(162, 1);
			this.btnAddStep.Name = "btnAddStep";
			this.btnAddStep.Size = new System.Drawing.Size(25, 25);
			this.btnAddStep.TabIndex = 2;
			this.ttJob.SetToolTip(this.btnAddStep, "New Step");
			this.btnAddStep.Click += new System.EventHandler(this.btnNewStep_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveDown.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.down_icon32;
			this.btnMoveDown.Location = new System.Drawing.Point(432, 92);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(32, 32);
			this.btnMoveDown.TabIndex = 8;
			this.ttJob.SetToolTip(this.btnMoveDown, "Move down in list");
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveUp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.up_icon32;
			this.btnMoveUp.Location = new System.Drawing.Point(432, 50);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(32, 32);
			this.btnMoveUp.TabIndex = 7;
			this.ttJob.SetToolTip(this.btnMoveUp, "Move up in list");
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnRemove.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.left_icon32;
			this.btnRemove.Location = new System.Drawing.Point(207, 88);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(32, 32);
			this.btnRemove.TabIndex = 6;
			this.ttJob.SetToolTip(this.btnRemove, "Remove from list");
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnAdd.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.right_icon32;
			this.btnAdd.Location = new System.Drawing.Point(207, 50);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(32, 32);
			this.btnAdd.TabIndex = 5;
			this.ttJob.SetToolTip(this.btnAdd, "Add to list");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// chkRunOnce
			// 
			this.chkRunOnce.Location = new System.Drawing.Point(430, 33);
			this.chkRunOnce.Name = "chkRunOnce";
			this.chkRunOnce.Size = new System.Drawing.Size(67, 18);
			this.chkRunOnce.TabIndex = 7;
			this.chkRunOnce.Text = "Run once";
			this.chkRunOnce.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox2_ToggleStateChanged);
			// 
			// chkEnabled
			// 
			this.chkEnabled.Location = new System.Drawing.Point(430, 6);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(60, 18);
			this.chkEnabled.TabIndex = 4;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.CheckStateChanged += new System.EventHandler(this.radCheckBox1_CheckStateChanged);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(422, 312);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 24);
			this.btnApply.TabIndex = 106;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(341, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 106;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(260, 312);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 105;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// cbSchedName
			// 
			this.cbSchedName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbSchedName.Location = new System.Drawing.Point(100, 56);
			this.cbSchedName.Name = "cbSchedName";
			this.cbSchedName.Size = new System.Drawing.Size(195, 20);
			this.cbSchedName.TabIndex = 9;
			this.cbSchedName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbSchedName_SelectedIndexChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(99, 31);
			this.txtDescription.MaxLength = 64;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(296, 20);
			this.txtDescription.TabIndex = 6;
			// 
			// txtJobName
			// 
			this.txtJobName.Location = new System.Drawing.Point(99, 6);
			this.txtJobName.MaxLength = 32;
			this.txtJobName.Name = "txtJobName";
			this.txtJobName.Size = new System.Drawing.Size(196, 20);
			this.txtJobName.TabIndex = 1;
			// 
			// radLabel3
			// 
			this.radLabel3.Location = new System.Drawing.Point(9, 56);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(87, 18);
			this.radLabel3.TabIndex = 8;
			this.radLabel3.Text = "Schedule Name:";
			// 
			// lblJobName
			// 
			this.lblJobName.Location = new System.Drawing.Point(9, 9);
			this.lblJobName.Name = "lblJobName";
			this.lblJobName.Size = new System.Drawing.Size(59, 18);
			this.lblJobName.TabIndex = 0;
			this.lblJobName.Text = "Job Name:";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(9, 32);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(66, 18);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Text = "Description:";
			// 
			// radPageViewJob
			// 
			this.radPageViewJob.Controls.Add(this.ktbSteps);
			this.radPageViewJob.Controls.Add(this.ktbOnRestart);
			this.radPageViewJob.Controls.Add(this.ktbOptions);
			this.radPageViewJob.DefaultPage = this.ktbSteps;
			this.radPageViewJob.Location = new System.Drawing.Point(1, 86);
			this.radPageViewJob.Name = "radPageViewJob";
			this.radPageViewJob.SelectedPage = this.ktbSteps;
			this.radPageViewJob.Size = new System.Drawing.Size(495, 220);
			this.radPageViewJob.TabIndex = 96;
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewJob.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
			// 
			// ktbSteps
			// 
			this.ktbSteps.Controls.Add(this.radPanel2);
			this.ktbSteps.ItemSize = new System.Drawing.SizeF(43F, 28F);
			this.ktbSteps.Location = new System.Drawing.Point(10, 37);
			this.ktbSteps.Name = "ktbSteps";
			this.ktbSteps.Size = new System.Drawing.Size(474, 172);
			this.ktbSteps.Text = "Steps";
			// 
			// radPanel2
			// 
			this.radPanel2.Controls.Add(this.btnAddStep);
			this.radPanel2.Controls.Add(this.btnMoveDown);
			this.radPanel2.Controls.Add(this.btnMoveUp);
			this.radPanel2.Controls.Add(this.btnRemove);
			this.radPanel2.Controls.Add(this.btnAdd);
			this.radPanel2.Controls.Add(this.lbJobSteps);
			this.radPanel2.Controls.Add(this.lbSteps);
			this.radPanel2.Controls.Add(this.radLabel2);
			this.radPanel2.Controls.Add(this.radLabel1);
			this.radPanel2.Location = new System.Drawing.Point(3, 6);
			this.radPanel2.Name = "radPanel2";
			this.radPanel2.Size = new System.Drawing.Size(471, 166);
			this.radPanel2.TabIndex = 0;
			// 
			// lbJobSteps
			// 
			this.lbJobSteps.Location = new System.Drawing.Point(259, 25);
			this.lbJobSteps.Name = "lbJobSteps";
			this.lbJobSteps.Size = new System.Drawing.Size(168, 131);
			this.lbJobSteps.TabIndex = 4;
			this.lbJobSteps.Text = "radListControl2";
			this.lbJobSteps.DoubleClick += new System.EventHandler(this.btnRemove_Click);
			// 
			// lbSteps
			// 
			this.lbSteps.Location = new System.Drawing.Point(11, 25);
			this.lbSteps.Name = "lbSteps";
			this.lbSteps.Size = new System.Drawing.Size(176, 131);
			this.lbSteps.TabIndex = 1;
			this.lbSteps.Text = "radListControl1";
			this.lbSteps.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(259, 8);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(89, 18);
			this.radLabel2.TabIndex = 3;
			this.radLabel2.Text = "Steps in this Job:";
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(5, 8);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(36, 18);
			this.radLabel1.TabIndex = 0;
			this.radLabel1.Text = "Steps:";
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
			this.radPanel1.Controls.Add(this.cbRestartStep);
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
			this.rbRestartStepWith.Size = new System.Drawing.Size(96, 18);
			this.rbRestartStepWith.TabIndex = 107;
			this.rbRestartStepWith.Text = "Start with Step:";
			this.rbRestartStepWith.CheckStateChanged += new System.EventHandler(this.radRadioButton1_CheckStateChanged);
			// 
			// cbRestartStep
			// 
			this.cbRestartStep.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cbRestartStep.Location = new System.Drawing.Point(31, 58);
			this.cbRestartStep.Name = "cbRestartStep";
			this.cbRestartStep.Size = new System.Drawing.Size(176, 20);
			this.cbRestartStep.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
			this.cbRestartStep.TabIndex = 106;
			this.cbRestartStep.Text = "cbRestartStep";
			this.cbRestartStep.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbRestartStep_SelectedIndexChanged);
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
			// lblLastMod
			// 
			this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
			this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
			this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLastMod.Location = new System.Drawing.Point(1, 312);
			this.lblLastMod.Name = "lblLastMod";
			this.lblLastMod.Size = new System.Drawing.Size(18, 18);
			this.lblLastMod.TabIndex = 111;
			this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
			// 
			// FrmJob
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(500, 339);
			this.Controls.Add(this.lblLastMod);
			this.Controls.Add(this.chkRunOnce);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnScheduleProperties);
			this.Controls.Add(this.cbSchedName);
			this.Controls.Add(this.btnAddSchedule);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtJobName);
			this.Controls.Add(this.btnRunbook);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.radLabel3);
			this.Controls.Add(this.lblJobName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.radPageViewJob);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmJob";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Job Properties";
			this.Load += new System.EventHandler(this.FrmJob_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmJob_KeyPress);
			this.mnuStepProp2.ResumeLayout(false);
			this.mnuStepProp1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJobName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblJobName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPageViewJob)).EndInit();
			this.radPageViewJob.ResumeLayout(false);
			this.ktbSteps.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
			this.radPanel2.ResumeLayout(false);
			this.radPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbJobSteps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSteps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			this.ktbOnRestart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			this.radPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbRestartStepWith)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRestartStep)).EndInit();
			this.ktbOptions.ResumeLayout(false);
			this.ktbOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbParamList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// OK and Apply are enabled only when the name and description are non-blank after trimming
		/// and the job has at least one step. Copy is shown only for a saved job, not in add mode,
		/// while Apply is enabled.
		/// </summary>
		private void CheckChanged()
		{
			if(txtJobName.Text.Trim().Length > 0 && txtDescription.Text.Trim().Length > 0 &&
				lbJobSteps.Items.Count > 0)
			{
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
			}
			else
			{
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
			}

			if(btnApply.Enabled == true && bAddMode == false)
				btnCopy.Visible = true;
			else
				btnCopy.Visible = false;
		}

		/// <summary>
		/// KeyPreview is on, so every key press anywhere in the form revalidates the required
		/// fields.
		/// </summary>
		private void FrmJob_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			CheckChanged();
		}
		
		
		private void DisplayJob()
		{
			
		}


		/// <summary>
		///  Store all data on the form in the data object.
		/// </summary>
		private void PopulateJob()
		{
			jd.Name = txtJobName.Text;
			jd.Description = txtDescription.Text;
			jd.RunOnce = chkRunOnce.Checked;
			jd.Enabled = chkEnabled.Checked;
			jd.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

			if(cbSchedName.SelectedIndex >= 0)
				jd.SchedName = cbSchedName.Text;
			else
				jd.SchedName = null;

			if(cbParamList.SelectedIndex >= 0)
				jd.ParamList = cbParamList.Text;
			else
				jd.ParamList = null;

			jd.ComputerGroup = "<none>";

			// Create a new sorted list for job steps
			System.Collections.SortedList sl = new System.Collections.SortedList();
			// Place all Steps (FK) assicated with the Job in the sorted list.
			for(int i = 0; i < lbJobSteps.Items.Count; i++)
			{
				JobStepData jsd = new JobStepData();
				jsd.AppName = appName;
				jsd.JobName = txtJobName.Text;
				jsd.StepName = lbJobSteps.Items[i].ToString();
				jsd.SeqNbr = i;
				jsd.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
				
				// The key pads SeqNbr to nine digits so that string order matches step order.
				// Application "A", job "J" and index 3 give "AJ000000003", and index 10 ("…010")
				// sorts after index 9 ("…009"). The same step may appear twice, because each copy
				// gets its own SeqNbr.
				sl.Add(jsd.AppName + jsd.JobName + jsd.SeqNbr.ToString("000000000"), jsd);
			}
			jd.JobSteps = sl;
		}


		/// <summary>
		/// Inserts jd through the job facade and returns false after reporting an error, which
		/// keeps the dialog open. With copy true the record and every step are renamed to the
		/// prompt text first, so the copy is stored as a separate job.
		/// </summary>
		private bool AddJob(bool copy)
		{
			try
			{
				job = this.GetJobObject();
				if(jd == null)
					jd = new JobData(); 
				PopulateJob();
				jd.AppName = appName;
				if(copy)
				{
					jd.Name = FrmPrompt.ResultText.Trim();
					foreach(DictionaryEntry de in jd.JobSteps)
						((JobStepData)de.Value).JobName = FrmPrompt.ResultText.Trim();
				}
				job.Add(jd);
				txtJobName.Text = jd.Name;
				ttJob.SetToolTip(txtJobName, txtJobName.Text);
				// The owning list is refreshed even for a copy; the tree is refreshed only for a
				// non-copy insert.
				if(jobNode != null)
					jobNode.RefreshList();
				if(jobNode != null && !copy)
				{
					jobNode.RefreshList();
					jobNode.RefreshTv();
				}
				else if(jjn != null && !copy)
					jjn.RefreshList();

				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
				if(!copy)
					FrmMain.myFrmMain.JobNodeValue.RefreshTv();
				bAddMode = false;
			}
			catch(Exception ex)
			{
				RemoteRequest.ProcessError(jd.Name, ex);
				return false;
			}

			return true;
		}


		/// <summary>
		/// Saves the form: new jobs go to AddJob, and existing ones are repopulated and sent to
		/// Update, with the tree refreshed afterwards.
		/// </summary>
		private bool UpdateJob()
		{
			job = this.GetJobObject();
			try
			{
				if(bAddMode)
					return AddJob(false);
				else
				{
					PopulateJob();
					job.Update(jd);
					if(jobNode != null)
						jobNode.RefreshList();
					else if(jjn != null)
						jjn.RefreshList();
					jobName = txtJobName.Text;
					FrmMain.myFrmMain.JobNodeValue.RefreshTv();
					
					// The null-conditional chain skips this extra refresh when there is no tree or
					// no selected node.
					if (tv?.SelectedNode?.Tag is JobNode) 
						FrmMain.MyFrmMain.JobNodeValue.RefreshTv();
					else if (tv?.SelectedNode?.Tag is JobJobNode) 
						((JobJobNode)tv.SelectedNode.Tag).RefreshSelf();
				}
			}
			catch(Exception ex)
			{
				RemoteRequest.ProcessError(jd.Name, ex);
				return false;
			}
			return true;
		}
				

		/// <summary>
		/// When Apply is disabled nothing is pending and the form just closes. Otherwise a null jd
		/// means an insert. The form closes only if the save returned true.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			bool bReturn = false;
			if(btnApply.Enabled == true)
			{
				if(jd == null)
					bReturn = AddJob(false);
				else
					bReturn = UpdateJob();
			}
			else
				bReturn = true;
			if(bReturn == true) 
				this.Close();
		}


		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if(UpdateJob())
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
		}


		/// <summary>
		/// Also wired to a double-click on the available-steps list. Nothing is added when no step
		/// is selected, and the same step can be added more than once.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if(lbSteps.SelectedIndex != -1)
			{
				lbJobSteps.Items.Add(lbSteps.SelectedItem.ToString());
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
			}
			CheckChanged();
		}


		/// <summary>
		/// Also wired to a double-click on the job's step list. CheckChanged afterwards disables OK
		/// and Apply if the last step was removed.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			RemoveItem(lbJobSteps, btnApply);
			CheckChanged();
		}


		/// <summary>
		/// Reordering changes which SeqNbr each step receives in PopulateJob on the next save.
		/// </summary>
		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			MoveItemUp(lbJobSteps, btnApply);
		}


		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			MoveItemDown(lbJobSteps, btnApply);
		}


		private void tabJobs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}


		private void FormChange(object sender, System.EventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}


		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// The prompt allows 32 characters, the same as the job name box. A blank or cancelled
		/// prompt does nothing, and the copy takes the form's current field values.
		/// </summary>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			FrmPrompt fp = new FrmPrompt("Copy", "Enter the name for the Job:", "Copy of " + txtJobName.Text, 32);
			if(fp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if(FrmPrompt.ResultText.Trim().Length > 0)
				{
					jd.Name = FrmPrompt.ResultText.Trim();
					AddJob(true);
				}
			}
		}


		/// <summary>
		/// The step list is reloaded after the dialog closes so that a newly created step can be
		/// picked right away.
		/// </summary>
		private void btnNewStep_Click(object sender, System.EventArgs e)
		{
			FrmStep f = new FrmStep();
			f.ShowDialog();
			GetStepLb();
		}


		private void mnuStepProperties1_Click(object sender, System.EventArgs e)
		{
			// A blank or missing selection is rejected before the step dialog is opened for that
			// name.
			if(lbSteps.SelectedItem == null || lbSteps.SelectedItem.ToString().Length == 0 )
			{
				RadMessageBox.Show("You must select a Step name.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
				return;
			}
			FrmStep f = new FrmStep(tv, lv, lbSteps.SelectedItem.ToString());
			f.ShowDialog();
			GetStepLb();
		}
		private void mnuStepProperties2_Click(object sender, System.EventArgs e)
		{
			if(lbJobSteps.SelectedItem == null || lbJobSteps.SelectedItem.ToString().Length == 0 )
			{
				RadMessageBox.Show("You must select a Step name.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
				return;
			}
			FrmStep f = new FrmStep(tv, lv, lbJobSteps.SelectedItem.ToString());
			f.ShowDialog();
			GetStepLb();
		}

		
		private void btnRunbook_Click(object sender, System.EventArgs e)
		{
			FrmRunbook f = new FrmRunbook(appName, "Job", txtJobName.Text);
			f.ShowDialog(this);
		}


		private void btnNewSchedule_Click(object sender, System.EventArgs e)
		{
			FrmSchedule f = new FrmSchedule();
			f.ShowDialog();
			// Reloads the schedules and keeps the current selection, so a new schedule becomes
			// selectable.
			GetScheduleCb(cbSchedName, cbSchedName.Text, appName);
		}


		private void btnScheduleProperties_Click(object sender, System.EventArgs e)
		{
            if (cbSchedName.Text == "<none>")
                return;

				FrmSchedule f = new FrmSchedule(tv, lv, cbSchedName.Text, null);
				f.ShowDialog(this);
				// After editing, the combo is reloaded with the job's saved schedule as the
				// selection, when it has one.
				if(jd != null && jd.SchedName != null && jd.SchedName != null && jd.SchedName.Length != 0)
				GetScheduleCb(cbSchedName,  jd.SchedName, appName);
		}



		/// <summary>
		/// Shows the saved "user, date" text for 3000 ms. Tag is set only when a job was loaded, so
		/// nothing shows for a new job.
		/// </summary>
		private void lblLastMod_Click(object sender, System.EventArgs e)
		{
			if(lblLastMod.Tag != null)
			{
				ttJob.Show(lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
			}
		}


		/// <summary>
		/// This handler and the others below it mark the form as changed by enabling OK and Apply,
		/// without the required-field checks of CheckChanged.
		/// </summary>
		private void cbRestartStep_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}


		private void radRadioButton1_CheckStateChanged(object sender, System.EventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}


		private void radCheckBox1_CheckStateChanged(object sender, System.EventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}

		private void radCheckBox2_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}

		private void FrmJob_Load(object sender, System.EventArgs e)
		{
			FrmMain.SetButtonFlat(btnCopy);
			FrmMain.SetButtonFlat(btnMoveUp);
			FrmMain.SetButtonFlat(btnMoveDown);
			FrmMain.SetButtonFlat(btnAddSchedule);
			FrmMain.SetButtonFlat(btnScheduleProperties);
			FrmMain.SetButtonFlat(btnAdd);
			FrmMain.SetButtonFlat(btnRemove);
			FrmMain.SetButtonFlat(btnAddStep);
			FrmMain.SetButtonFlat(btnRunbook);
		}


		private void cbParamList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}

		private void cbSchedName_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
		}

	}
}
