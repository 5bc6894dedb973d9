/*
 * Shows a dialog for choosing where a job or a step restarts: a step and an operation for a job,
 * or only an operation for a step. The job constructor lists the job's steps and then the
 * operations of the first step shown, and picking another step refills the operations from the
 * Steps facade by appName and stepName. OK writes the chosen names and their zero-based list
 * positions into the JobData or StepData being edited, and also into StatusData when the dialog
 * was opened from one. The StatusData constructor builds a JobData or StepData holding only the
 * object name, so its caller gets the results through statusData alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class FrmSelectObjectExecute : RadForm
    {
        /// <summary>
        /// Lookup keys for the Jobs and Steps facades; stepName must be set before FillCbOperations
        /// runs.
        /// </summary>
        string appName
            , jobName
            , stepName;
        StepData stepData;
        JobData jobData;
        StatusData statusData;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadDropDownList cbOperations;
        private Telerik.WinControls.UI.RadDropDownList cbSteps;
        private Telerik.WinControls.UI.RadLabel lblOperations;
        private Telerik.WinControls.UI.RadLabel lblSteps;
        /// <summary>
        /// True when only an operation is chosen for a step; the job constructors set it to false.
        /// </summary>
        private bool processingStep = true;

        private void FillCbSteps()
        {
            cbSteps.Items.Clear();
            // A job without loaded steps is fetched again by appName and jobName to list its steps;
            // OK still writes into the caller's object.
            JobData jobWithSteps = jobData;
            if (null == jobWithSteps || null == jobWithSteps.JobSteps)
            {
                IFacade f = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
                jobWithSteps = (JobData)f.Item(appName, jobName);
            }

            // Step names are listed in the enumeration order of JobSteps, and OK stores the combo
            // index as the sequence number; for example, steps Load then Report with Report chosen
            // give RestartStepSeqNbr 1.
            if (null != jobWithSteps && jobWithSteps.JobSteps.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry kvp in jobWithSteps.JobSteps)
                {
                    JobStepData jsd = (JobStepData)kvp.Value;
                    cbSteps.Items.Add(jsd.StepName);
                }
            }
            if (cbSteps.Items.Count > 0)
            {
                cbSteps.SelectedIndex = 0;
            }
        }

        private void FillCbOperations()
        {
            cbOperations.Items.Clear();
            // Operations are always fetched by appName and stepName rather than read from the
            // StepData passed in.
            IFacade f = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
            StepData sd = (StepData)f.Item(appName, stepName);
            // An unknown step or a step without operations leaves the list empty with nothing
            // selected.
            if (null != sd && sd.StepOperations.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry kvp in sd.StepOperations)
                {
                    StepOperationData sod = (StepOperationData)kvp.Value;
                    cbOperations.Items.Add(sod.OperationName);
                }
            }
            if (cbOperations.Items.Count > 0)
            {
                cbOperations.SelectedIndex = 0;
            }
        }

        public FrmSelectObjectExecute(string appName, JobData jobData, ObjectAction action)
        {
            this.InitializeComponent();
            processingStep = false;
            this.Text = "Select Step and Operation";
            this.jobData = jobData;
            // jobData must not be null here, because its Name is read right away.
            jobName = jobData.Name;
            this.appName = appName;
            FillCbSteps();
            if (cbSteps.Items.Count > 0)
            {
                // The first step shown decides which operations are listed at start.
                stepName = cbSteps.Text;
            }
            FillCbOperations();
        }

        /// <summary>
        /// Has the same body as the JobData constructor; the StatusData constructor calls it
        /// because the choice between job and step is made at run time.
        /// </summary>
        private void SelectObjectExecute(string appName, JobData jobData, ObjectAction action)
        {
            InitializeComponent();
            processingStep = false;
            this.Text = "Select Step and Operation";
            this.jobData = jobData;
            jobName = jobData.Name;
            this.appName = appName;
            FillCbSteps();
            if (cbSteps.Items.Count > 0)
            {
                stepName = cbSteps.Text;
            }
            FillCbOperations();
        }

        /// <summary>
        /// Has the same body as the StepData constructor; the StatusData constructor calls it for
        /// step objects.
        /// </summary>
        private void SelectObjectExecute(string appName, StepData stepData, ObjectAction action)
        {
            this.InitializeComponent();
            processingStep = true;
            this.stepData = stepData;
            this.appName = appName;
            this.Text = "Select Operation";
            // The operation row moves up into the hidden step row, so the dialog shows a single
            // choice.
            lblOperations.Top = lblSteps.Top;
            cbOperations.Top = cbSteps.Top;
            cbSteps.Visible = false;
            lblSteps.Visible = false;
            stepName = stepData.Name;
            FillCbOperations();
        }

        public FrmSelectObjectExecute(string appName, StepData stepData, ObjectAction action)
        {
            this.InitializeComponent();
            processingStep = true;
            this.stepData = stepData;
            this.appName = appName;
            this.Text = "Select Operation";
            lblOperations.Top = lblSteps.Top;
            cbOperations.Top = cbSteps.Top;
            cbSteps.Visible = false;
            lblSteps.Visible = false;
            stepName = stepData.Name;
            FillCbOperations();
        }

        public FrmSelectObjectExecute(string appName, StatusData statusData, ObjectAction action)
        {
            this.statusData = statusData;
            // Any object type other than Step is handled as a job.
            if (statusData.ObjectType == ObjectTypes.Step.ToString())
            {
                stepData = new StepData();
                // Only the name is taken from statusData; the facades supply the steps and
                // operations.
                stepData.Name = statusData.ObjectName;
                SelectObjectExecute(appName, stepData, action);
            }
            else
            {
                jobData = new JobData();
                jobData.Name = statusData.ObjectName;
                SelectObjectExecute(appName, jobData, action);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.cbOperations = new Telerik.WinControls.UI.RadDropDownList();
            this.cbSteps = new Telerik.WinControls.UI.RadDropDownList();
            this.lblOperations = new Telerik.WinControls.UI.RadLabel();
            this.lblSteps = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.cbOperations);
            this.radGroupBox1.Controls.Add(this.cbSteps);
            this.radGroupBox1.Controls.Add(this.lblOperations);
            this.radGroupBox1.Controls.Add(this.lblSteps);
            this.radGroupBox1.HeaderText = "Starting with";
            this.radGroupBox1.Location = new System.Drawing.Point(3, 12);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(320, 96);
            this.radGroupBox1.TabIndex = 2;
            this.radGroupBox1.Text = "Starting with";
            // 
            // cbOperations
            // 
            this.cbOperations.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbOperations.Location = new System.Drawing.Point(118, 56);
            this.cbOperations.Name = "cbOperations";
            this.cbOperations.Size = new System.Drawing.Size(184, 20);
            this.cbOperations.TabIndex = 1;
            // 
            // cbSteps
            // 
            this.cbSteps.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbSteps.Location = new System.Drawing.Point(118, 24);
            this.cbSteps.Name = "cbSteps";
            this.cbSteps.Size = new System.Drawing.Size(184, 20);
            this.cbSteps.TabIndex = 0;
            this.cbSteps.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbSteps_SelectedIndexChanged);
            // 
            // lblOperations
            // 
            this.lblOperations.Location = new System.Drawing.Point(20, 56);
            this.lblOperations.Name = "lblOperations";
            this.lblOperations.Size = new System.Drawing.Size(92, 18);
            this.lblOperations.TabIndex = 0;
            this.lblOperations.Text = "Operation Name:";
            // 
            // lblSteps
            // 
            this.lblSteps.Location = new System.Drawing.Point(20, 24);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(64, 18);
            this.lblSteps.TabIndex = 6;
            this.lblSteps.Text = "Step Name:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(238, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(147, 114);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectObjectExecute
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(328, 144);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectObjectExecute";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Object";
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// btnOk also carries DialogResult OK, so a caller using ShowDialog sees OK after the
        /// fields are written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (processingStep)
            {
                stepData.RestartOperation = cbOperations.Text;
                // The index is the operation's zero-based position in the list, so choosing the
                // second operation stores 1.
                stepData.RestartOperationSeqNbr = cbOperations.SelectedIndex;
            }
            else
            {
                jobData.RestartStepName = cbSteps.Text;
                jobData.RestartStepSeqNbr = cbSteps.SelectedIndex;
                jobData.RestartOperationName = cbOperations.Text;
                jobData.RestartOperationSeqNbr = cbOperations.SelectedIndex;
            }

            // statusData is set only by the StatusData constructor, and step fields are written to
            // it only in job mode.
            if (null != statusData)
            {
                statusData.OperationSeqNbr = cbOperations.SelectedIndex;
                statusData.OperationName = cbOperations.Text;
                if (!processingStep)
                {
                    statusData.StepSeqNbr = cbSteps.SelectedIndex;
                    statusData.StepName = cbSteps.Text;
                }
            }
            Close();
        }

        /// <summary>
        /// Nothing is written, so the edited objects keep their earlier restart values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbSteps_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (cbSteps.Items.Count > 0)
            {
                // stepName has to be updated before FillCbOperations, which reads it for the
                // lookup.
                stepName = cbSteps.Text;
            }
            FillCbOperations();
        }
    }
}
