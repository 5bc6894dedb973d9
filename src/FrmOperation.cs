/*
 * A form for creating or editing one operation record of an application group. Every constructor
 * first records the application name and, when editing, the operation name plus the node or data
 * object to load from, then runs Init. Init builds the controls, fills the lists and default
 * values, and then lets ListOperation copy the record's fields over those defaults. When no record
 * is found, the form stays in new-operation mode. Afterwards, SetEnabled turns OK and Apply on or
 * off by checking that the name, description and operation text are all filled in.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Diagnostics;
	using Data = AlneNo.SmartBatch.Data;
	using Util = AlneNo.SmartBatch.Util;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Summary description for FrmOperation.
    /// </summary>
    public partial class FrmOperation : BaseMultiListUpdateForm
	{
        /// <summary>
        /// The application group that every lookup on this form uses: the schedule, computer group,
        /// parameter group and alert lists, and the key into the operation table.
        /// </summary>
        private string appName;
        /// <summary>
        /// Null means a new operation is being created; ListOperation switches to add mode when it
        /// sees null.
        /// </summary>
        private string operationName;
        private Hashtable keywordList = new Hashtable();
        private Hashtable exitCodeList = new Hashtable();
        /// <summary>
        /// Set to true by ListOperation and by the parameterless constructor when no existing
        /// operation name was supplied.
        /// </summary>
        private bool bAddMode;
        /// <summary>
        /// Set by SetEnabled from the three required text fields, and cleared at the end of
        /// ListOperation so freshly loaded values do not count as a change.
        /// </summary>
        private bool bFormChanged;
        private System.Windows.Forms.TreeView tv;
        private Telerik.WinControls.UI.RadListView lv;
        /// <summary>
        /// The operation record shown in the form. It may come from the constructor, from the
        /// operation node's table, or from the step operation node; when it stays null, the form
        /// shows defaults.
        /// </summary>
        private Data.OperationData od;
        /// <summary>
        /// Source of the operation table that ListOperation searches with the key appName +
        /// operation name.
        /// </summary>
        private OperationNode operationNode;
        /// <summary>
        /// When set, ListOperation takes the record straight from this node's OperationData.
        /// </summary>
        private StepOperationNode scheduleOperNode;
        private FrmSelCalendar frmSelCalendar;

        /// <summary>
        /// These fields are static, so every instance of this form shares the same values.
        /// </summary>
        static internal Size editorSize;
        static internal Point editorLocation;
        static internal Size buildTabSize;

        internal bool bParamWarning = true;

        private bool bFormLoaded;
        private FrmLvParams frmLvParams;
        private System.Windows.Forms.ImageList il;
        private System.Windows.Forms.HelpProvider hlpOperationHtml;
        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.ToolTip ttOperation;
        private System.Windows.Forms.ContextMenuStrip mnuOperation;
        private System.Windows.Forms.ToolStripMenuItem mnuOperationCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuOperationEdit;
        private System.Windows.Forms.NumericUpDown udWaitAfter;
        private System.Windows.Forms.NumericUpDown udWaitBefore;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnPreview;
        private Telerik.WinControls.UI.RadLabel lblLastMod;
        private Telerik.WinControls.UI.RadButton btnNewComputerGroup;
        private Telerik.WinControls.UI.RadButton btnParamUser;
        private Telerik.WinControls.UI.RadButton btnParamPassword;
        private Telerik.WinControls.UI.RadPageView tbPageView;
        private Telerik.WinControls.UI.RadPageViewPage tbOperation;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadButton btnParamConfirm;
        private Telerik.WinControls.UI.RadTextBox txtComputer;
        private Telerik.WinControls.UI.RadTextBox txtWorkingDir;
        private Telerik.WinControls.UI.RadDropDownList cbRunPriority;
        private Telerik.WinControls.UI.RadTextBox txtConfirm;
        private Telerik.WinControls.UI.RadTextBox txtUser;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadCheckBox chkInteract;
        private Telerik.WinControls.UI.RadRadioButton rbUseComputer;
        private Telerik.WinControls.UI.RadRadioButton rbUseComputerGroup;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel lblComputerGroup;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadButton btnBrowseCodeFile;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox txtCodeFile;
        private Telerik.WinControls.UI.RadButton btnCodeEdit;
        private Telerik.WinControls.UI.RadButton btnBrowse;
        private Telerik.WinControls.UI.RadButton btnOperParam;
        private Telerik.WinControls.UI.RadButton btnWizard;
        internal Telerik.WinControls.UI.RadTextBox txtOperation;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadPageViewPage tbOnExitAction;
        private Telerik.WinControls.UI.RadPageViewPage tbOnError;
        private Telerik.WinControls.UI.RadPageViewPage tbNotification;
        private Telerik.WinControls.UI.RadPageViewPage tbOutput;
        private Telerik.WinControls.UI.RadDropDownList cbComputerGroup;
        private Telerik.WinControls.UI.RadButton btnWorkingDirBrowse;
        private Telerik.WinControls.UI.RadButton btnParamWorkingDir;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPanel radPanel5;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadCheckBox chkTerminate;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private Telerik.WinControls.UI.RadSpinEditor udExitCodeCount;
        private Telerik.WinControls.UI.RadDropDownList cbExitCodeCondition;
        private Telerik.WinControls.UI.RadButton btnExitCodeEval;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadTextBox txtExitCodeExp;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadPanel radPanel4;
        private Telerik.WinControls.UI.RadButton btnLogFileParam;
        private Telerik.WinControls.UI.RadButton btnAppLogFileBrowse;
        private Telerik.WinControls.UI.RadTextBox txtAppLogFile;
        private Telerik.WinControls.UI.RadSpinEditor udKeywordCount;
        private Telerik.WinControls.UI.RadDropDownList cbKeywordCondition;
        private Telerik.WinControls.UI.RadButton btnRegX;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadCheckBox chkMatchCase;
        private Telerik.WinControls.UI.RadTextBox txtKeywordExp;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadRadioButton rbLessSeconds;
        private Telerik.WinControls.UI.RadRadioButton rbLessMinutes;
        private Telerik.WinControls.UI.RadSpinEditor udMoreThan;
        private Telerik.WinControls.UI.RadSpinEditor udLessThan;
        private Telerik.WinControls.UI.RadRadioButton rbMoreSeconds;
        private Telerik.WinControls.UI.RadRadioButton rbMoreMinutes;
        private Telerik.WinControls.UI.RadPanel radPanel8;
        private Telerik.WinControls.UI.RadDropDownList cbObjectName;
        private Telerik.WinControls.UI.RadDropDownList cbObjectType;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadPanel radPanel7;
        private Telerik.WinControls.UI.RadRadioButton rbStopAndResched;
        private Telerik.WinControls.UI.RadRadioButton rbStop;
        private Telerik.WinControls.UI.RadRadioButton rbNextStep;
        private Telerik.WinControls.UI.RadRadioButton rbContinue;
        private Telerik.WinControls.UI.RadPanel radPanel6;
        private Telerik.WinControls.UI.RadSpinEditor udDelayMinutes;
        private Telerik.WinControls.UI.RadSpinEditor udNumRetries;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadPanel radPanel10;
        private Telerik.WinControls.UI.RadPanel radPanel9;
        private Telerik.WinControls.UI.RadPageView radPageView2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage6;
        private Telerik.WinControls.UI.RadButton btnAttachStart;
        private Telerik.WinControls.UI.RadLabel radLabel22;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadTextBox txtFileNameStart;
        private Telerik.WinControls.UI.RadTextBox txtStart;
        private Telerik.WinControls.UI.RadDropDownList cbStart;
        private Telerik.WinControls.UI.RadCheckBox chkAppFileStart;
        private Telerik.WinControls.UI.RadCheckBox chkAttachFileStart;
        private Telerik.WinControls.UI.RadCheckBox chkStart;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage7;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage8;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadCheckBox chkWindowsEvent;
        private Telerik.WinControls.UI.RadCheckBox chkCustom;
        private Telerik.WinControls.UI.RadCheckBox chkHistory;
        private Telerik.WinControls.UI.RadCheckBox chkSuccessLog;
        private Telerik.WinControls.UI.RadCheckBox chkFailureLog;
        private Telerik.WinControls.UI.RadCheckBox chkStartLog;
        private Telerik.WinControls.UI.RadButton btnAttachSuccess;
        private Telerik.WinControls.UI.RadLabel radLabel23;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        private Telerik.WinControls.UI.RadTextBox txtFileNameSuccess;
        private Telerik.WinControls.UI.RadTextBox txtSuccess;
        private Telerik.WinControls.UI.RadDropDownList cbSuccess;
        private Telerik.WinControls.UI.RadCheckBox chkAppFileSuccess;
        private Telerik.WinControls.UI.RadCheckBox chkAttachFileSuccess;
        private Telerik.WinControls.UI.RadCheckBox chkSuccess;
        private Telerik.WinControls.UI.RadButton btnAttachFailure;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        private Telerik.WinControls.UI.RadLabel radLabel26;
        private Telerik.WinControls.UI.RadTextBox txtFileNameFailure;
        private Telerik.WinControls.UI.RadTextBox txtFailure;
        private Telerik.WinControls.UI.RadDropDownList cbFailure;
        private Telerik.WinControls.UI.RadCheckBox chkAppFileFailure;
        private Telerik.WinControls.UI.RadCheckBox chkAttachFileFailure;
        private Telerik.WinControls.UI.RadCheckBox chkFailure;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadButton btnCalendar;
        private Telerik.WinControls.UI.RadButton btnOutputFileParam;
        private Telerik.WinControls.UI.RadButton btnOutputFile;
        private Telerik.WinControls.UI.RadTextBox txtOutputAppFile;
        private Telerik.WinControls.UI.RadLabel lblRet;
        private Telerik.WinControls.UI.RadLabel lblOutput;
        private Telerik.WinControls.UI.RadCheckBox chkEnabled;
        private Telerik.WinControls.UI.RadCheckBox chkRunOnce;
        internal Telerik.WinControls.UI.RadDropDownList cbParamList;
        internal Telerik.WinControls.UI.RadTextBox txtDescription;
        internal Telerik.WinControls.UI.RadTextBox txtName;
        private Telerik.WinControls.UI.RadButton btnRunbook;
        private Telerik.WinControls.UI.RadButton btnCopy;
        internal Telerik.WinControls.UI.RadDropDownList cbSchedName;
        private Telerik.WinControls.UI.RadButton btnScheduleProperties;
        private Telerik.WinControls.UI.RadButton btnNewSchedule;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadLabel radLabel28;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        private Telerik.WinControls.UI.RadLabel radLabel30;
        private Telerik.WinControls.UI.RadLabel radLabel31;
        private Telerik.WinControls.UI.RadButton btnComputerGroupProperties;
        private Telerik.WinControls.UI.RadLabel lblRetention;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Works out whether the form may be submitted. OK and Apply become usable only when the
        /// name, description and operation text each contain something other than whitespace. For
        /// example, a name of "   " trims to length 0, so bFormChanged becomes false.
        /// </summary>
        private void SetEnabled()
        {
            if (txtName.Text.Trim().Length != 0 && txtDescription.Text.Trim().Length != 0 && txtOperation.Text.Trim().Length != 0)
                this.bFormChanged = true;
            else
                this.bFormChanged = false;

            // The form's OK, Apply and Cancel buttons are handed to the main form's helper
            // together with the computed flag.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, this.bFormChanged);
            // Apply is set directly from the same flag right after the shared helper call, so its
            // final state always follows bFormChanged.
            btnApply.Enabled = this.bFormChanged;

            // Convert.ToBoolean on the trimmed length turns any non-zero length into true. A user
            // name of " svc " (length 3) enables the Interact box, while an empty or blank user
            // name disables it.
            chkInteract.Enabled = System.Convert.ToBoolean(txtUser.Text.Trim().Length);
        }

        /// <summary>
        /// Recomputes the button and checkbox states on every key press that reaches this handler,
        /// so typing into a required field can enable OK and Apply at once.
        /// </summary>
        private void FrmOperation_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            SetEnabled();
        }

        #region Public Methods
        // ----------------------------------------------------------------------
        // Public Methods
        // ----------------------------------------------------------------------
        private bool bPasswordChange;

        internal void GetAlertListCb(Telerik.WinControls.UI.RadDropDownList list, string alertListFind)
        {
            FrmMain.GetAlertLists(list, this.appName, alertListFind);
        }
		#endregion

		#region Private Methods
		// ----------------------------------------------------------------------
		// Private Methods
		// ----------------------------------------------------------------------

        private void SetCondition(Data.ExitCondition condition, Telerik.WinControls.UI.RadDropDownList cb)
        {
            if (condition == Data.ExitCondition.Equal)
                cb.SelectedIndex = 1;
            else if (condition == Data.ExitCondition.NotEqual)
                cb.SelectedIndex = 2;
            else
                cb.SelectedIndex = 0;
        }

        private void LoadOnError(string objectType)
        {
            if (objectType == Data.ObjectTypes.Job.ToString())
                GetJobs();
            else if (objectType == Data.ObjectTypes.Step.ToString())
                GetSteps();
            else if (objectType == Data.ObjectTypes.Operation.ToString())
                GetOperations();
        }

        private void ListOperation()
		{

            this.txtName.Focus();

            // A null name means a new operation. The name stays editable and the Copy button is
            // hidden.
            if (operationName == null)
            {
                bAddMode = true;
                this.Text = "New Operation";
                this.btnCopy.Visible = false;
            }
            else
            {
                // In edit mode, the name is the record's identity, so it is made read-only, greyed
                // and skipped in tab order.
                this.txtName.TabStop = false;
                this.txtName.ReadOnly = true;
                this.txtName.BackColor = System.Drawing.Color.Silver;
                this.Text = "Operation Properties";
                this.btnCopy.Visible = true;
            }

            bPasswordChange = false;
                
            this.txtName.Text = operationName;

            // The tooltip repeats the full name, so a long name is readable even when the box is
            // too narrow to show it.
            this.ttOperation.SetToolTip(this.txtName, this.txtName.Text);

            this.cbSchedName.Items.Clear();

            // The table key is the application name joined directly to the operation name; for
            // example "Payroll" + "Nightly" gives "PayrollNightly". The lookup is skipped when od
            // was already supplied by the constructor that takes an OperationData. A key with no
            // entry leaves od null, and the defaults branch below runs.
            if (operationNode != null && od == null)
                od = (Data.OperationData)operationNode.Operations[appName + this.txtName.Text];
            else if (scheduleOperNode != null)
                od = (Data.OperationData)scheduleOperNode.OperationData;

            if (od != null)
            {
                this.txtDescription.Text = od.Description;
                this.chkRunOnce.Checked = od.RunOnce;
                this.chkEnabled.Checked = od.Enabled;
                GetScheduleCb(this.cbSchedName, od.SchedName, this.appName);

                // Both computer controls are hidden first. Exactly one is shown again, based on
                // SpecificComputer; they share a location because Init moves the combo onto the
                // text box.
                this.txtComputer.Visible = false;
                this.cbComputerGroup.Visible = false;

                if (!od.SpecificComputer)
                {
                    this.rbUseComputerGroup.CheckState = CheckState.Checked;
                    GetComputerGroupCb(this.cbComputerGroup, od.ComputerGroup, this.appName);
                    this.cbComputerGroup.Visible = true;
                }
                else
                {
                    this.rbUseComputer.CheckState = CheckState.Checked;
                    // When a specific computer is used, the computer name is read from the same
                    // ComputerGroup field that otherwise holds the group name.
                    this.txtComputer.Text = od.ComputerGroup;
                    this.txtComputer.Visible = true;
                }

                FrmMain.GetParamGroupsCb(this.cbParamList, this.appName, od.ParamList);

                GetAlertListCb(this.cbStart, od.AlertNameStart);
                GetAlertListCb(this.cbSuccess, od.AlertNameSuccess);
                GetAlertListCb(this.cbFailure, od.AlertNameFailure);

                this.txtOperation.Text = od.OperationText;
                // The stored priority is turned back into its enum name and matched against the
                // names added by GetWindowsPriorities. A name that is not found gives index -1.
                this.cbRunPriority.SelectedIndex = cbRunPriority.FindStringExact(Enum.GetName(typeof(ProcessPriorityClass), od.Priority));
                this.txtWorkingDir.Text = od.WorkingDir;
                this.txtUser.Text = od.UserId;
                // The real password is never put into the box; any non-empty stored password is
                // shown as a fixed mask instead. An empty or null password leaves the box
                // untouched.
                if (od.Password != null && od.Password.Length != 0)
                {
                    this.txtPassword.Text = "**********";
                    this.bPasswordChange = false;
                }
                this.txtAppLogFile.Text = od.OutputLogFile;
                this.txtOutputAppFile.Text = od.OutputAppFile;
                this.udLessThan.Value = od.LessThan;
                this.udMoreThan.Value = od.MoreThan;
                // The "D" format writes the retention value as plain decimal digits.
                this.lblRet.Text = od.Retension.ToString("D");

                this.chkInteract.Checked = od.Interact;

                // Any unit other than Seconds is shown as Minutes. The two radio buttons are set
                // explicitly in pairs so exactly one of them is checked.
                if (od.LessThanUnit == Data.OperationRunTimeUnit.Seconds)
                {
                    this.rbLessMinutes.CheckState = CheckState.Unchecked;
                    this.rbLessSeconds.CheckState = CheckState.Checked;
                }
                else
                {
                    this.rbLessMinutes.CheckState = CheckState.Checked;
                    this.rbLessSeconds.CheckState = CheckState.Unchecked;
                }

                if (od.MoreThanUnit == Data.OperationRunTimeUnit.Seconds)
                {
                    this.rbMoreMinutes.CheckState = CheckState.Unchecked;
                    this.rbMoreSeconds.CheckState = CheckState.Checked;
                }
                else
                {
                    this.rbMoreMinutes.CheckState = CheckState.Checked;
                    this.rbMoreSeconds.CheckState = CheckState.Unchecked;
                }


                this.chkTerminate.Checked = od.Terminate;
                this.udNumRetries.Value = od.Retries;
                this.udDelayMinutes.Value = od.DelayTime;

                // The object-name list must be loaded for the stored type before the stored name
                // can be searched in it.
                LoadOnError(od.OnErrorObjectType);

                // FindStringExact returns -1 when there is no match, and the guard then leaves the
                // selection from SetDefaults unchanged.
                int iIndex = cbObjectName.FindStringExact(od.OnErrorObjectName);
                if (iIndex >= 0)
                    cbObjectName.SelectedIndex = iIndex;

                iIndex = cbObjectType.FindStringExact(od.OnErrorObjectType);
                if (iIndex >= 0)
                    cbObjectType.SelectedIndex = iIndex;

                // Messages
                this.txtStart.Text = od.MsgStart;
                this.txtSuccess.Text = od.MsgSuccess;
                this.txtFailure.Text = od.MsgFailure;
                this.txtKeywordExp.Text = od.KeywordExpression;
                this.txtExitCodeExp.Text = od.ExitCodeExpression;

                // Only one radio button can show the exit action, so the bits are tested in a
                // fixed priority order: NextStep, then Stop, then StopAndReschedule, then Continue.
                // If none of these bits is set, rbStop stays checked from SetDefaults.
                if ((od.OnExitAction & Data.OnExit.NextStep) == Data.OnExit.NextStep)
                    this.rbNextStep.CheckState = CheckState.Checked;
                else if ((od.OnExitAction & Data.OnExit.Stop) == Data.OnExit.Stop)
                    this.rbStop.CheckState = CheckState.Checked;
                else if ((od.OnExitAction & Data.OnExit.StopAndReschedule) == Data.OnExit.StopAndReschedule)
                    this.rbStopAndResched.CheckState = CheckState.Checked;
                else if ((od.OnExitAction & Data.OnExit.Continue) == Data.OnExit.Continue)
                    this.rbContinue.CheckState = CheckState.Checked;

                // Each notify, log and log-location flag is tested on its own with a mask. Several
                // checkboxes can therefore be checked together; for example, a NotifyOn value
                // holding both Start and Failure checks chkStart and chkFailure and clears
                // chkSuccess.
                if ((od.NotifyOn & Data.NotifyOption.Start) == Data.NotifyOption.Start)
                    this.chkStart.Checked = true;
                else
                    this.chkStart.Checked = false;

                if ((od.NotifyOn & Data.NotifyOption.Success) == Data.NotifyOption.Success)
                    this.chkSuccess.Checked = true;
                else
                    this.chkSuccess.Checked = false;

                if ((od.NotifyOn & Data.NotifyOption.Failure) == Data.NotifyOption.Failure)
                    this.chkFailure.Checked = true;
                else
                    this.chkFailure.Checked = false;

                if ((od.Logging & Data.LogOption.Start) == Data.LogOption.Start)
                    this.chkStartLog.Checked = true;
                else
                    this.chkStartLog.Checked = false;

                if ((od.Logging & Data.LogOption.Success) == Data.LogOption.Success)
                    this.chkSuccessLog.Checked = true;
                else
                    this.chkSuccessLog.Checked = false;

                if ((od.Logging & Data.LogOption.Failure) == Data.LogOption.Failure)
                    this.chkFailureLog.Checked = true;
                else
                    this.chkFailureLog.Checked = false;

                if ((od.LogTo & Data.LogLocation.History) == Data.LogLocation.History)
                    this.chkHistory.Checked = true;
                else
                    this.chkHistory.Checked = false;

                if ((od.LogTo & Data.LogLocation.WindowsEventLog) == Data.LogLocation.WindowsEventLog)
                    this.chkWindowsEvent.Checked = true;
                else
                    this.chkWindowsEvent.Checked = false;

                if ((od.LogTo & Data.LogLocation.CustomLog) == Data.LogLocation.CustomLog)
                    this.chkCustom.Checked = true;
                else
                    this.chkCustom.Checked = false;


                // These hold the file names that go with the attach-file checkboxes set further
                // down.
                this.txtFileNameStart.Text = od.AttachFileStart;
                this.txtFileNameSuccess.Text = od.AttachFileSuccess;
                this.txtFileNameFailure.Text = od.AttachFileFailure;

                this.udExitCodeCount.Value = od.ExitCodeMatchCount;
                this.udKeywordCount.Value = od.KeywordMatchCount;

                this.chkMatchCase.Checked = od.KeywordMatchCase;

                SetCondition(od.KeywordCondition, this.cbKeywordCondition);
                SetCondition(od.ExitCodeCondition, this.cbExitCodeCondition);

                this.chkAppFileStart.Checked = od.AttachLogFileStart;
                this.chkAppFileSuccess.Checked = od.AttachLogFileSuccess;
                this.chkAppFileFailure.Checked = od.AttachLogFileFailure;
                // The attach-file checkboxes are not stored as separate flags. Each is checked
                // when its file name string is non-empty, so clearing a file name also clears the
                // box the next time the form loads.
                this.chkAttachFileStart.Checked = od.AttachFileStart.Length == 0 ? false : true;
                this.chkAttachFileSuccess.Checked = od.AttachFileSuccess.Length == 0 ? false : true;
                this.chkAttachFileFailure.Checked = od.AttachFileFailure.Length == 0 ? false : true;

                this.txtCodeFile.Text = od.SourceFile;
            }
            else
            {
                GetScheduleCb(this.cbSchedName, "<none>", this.appName);
                GetComputerGroupCb(this.cbComputerGroup, "<local>", this.appName);
                FrmMain.GetParamGroupsCb(this.cbParamList, this.appName, "<none>");
            }

            if (od != null)
                this.lblLastMod.Tag = od.ModUser + ", " + od.ModDate;

            // All control values have been written by this point, so clearing bFormChanged marks
            // the loaded state as unchanged. The net result is that bFormLoaded ends up true.
            this.bFormLoaded = false;
            this.bFormChanged = false;
            this.bFormLoaded = true;

            // If a computer group is selected, the computer text box stays hidden so it does not
            // cover the combo placed at the same location.
            if (this.rbUseComputerGroup.CheckState == CheckState.Checked)
                this.txtComputer.Visible = false;
        }

        /// <summary>
        /// Fills the priority combo with every ProcessPriorityClass name, in the order
        /// Enum.GetNames returns them, and selects Normal. ListOperation later matches a record's
        /// priority against these same names.
        /// </summary>
        private void GetWindowsPriorities()
        {
            Type type = typeof(ProcessPriorityClass);
            string[] names = Enum.GetNames(type);

            foreach (string name in names)
            {
                this.cbRunPriority.Items.Add(name);
            }

            cbRunPriority.SelectedIndex = cbRunPriority.FindStringExact(Enum.GetName(type, ProcessPriorityClass.Normal));
        }


        private void SetDefaults()
        {
            GetWindowsPriorities();

            this.cbObjectType.Items.Add("<none>");
            this.cbObjectName.Items.Add("<none>");
            this.cbObjectType.Items.Add(Data.ObjectTypes.Operation.ToString());
            this.cbObjectType.Items.Add(Data.ObjectTypes.Step.ToString());
            this.cbObjectType.Items.Add(Data.ObjectTypes.Job.ToString());

            this.cbObjectType.SelectedIndex = cbObjectType.FindStringExact("<none>");
            this.cbObjectName.SelectedIndex = cbObjectName.FindStringExact("<none>");

            this.rbStop.CheckState = CheckState.Checked;
            this.chkStartLog.Checked = true;
            this.chkSuccessLog.Checked = true;
            this.chkFailureLog.Checked = true;
            this.chkHistory.Checked = true;

            this.cbKeywordCondition.SelectedIndex = 0;
            this.cbExitCodeCondition.SelectedIndex = 0;

            this.rbUseComputer.CheckState = CheckState.Checked;

            GetAlertListCb(this.cbStart, "<none>");
            GetAlertListCb(this.cbSuccess, "<none>");
            GetAlertListCb(this.cbFailure, "<none>");
        }


        /// <summary>
        /// Sets up the form in a fixed order. Controls are created first, defaults are applied
        /// next, and the record is loaded over those defaults. The title suffix can only be added
        /// after ListOperation has set the base title. Finally the layout is adjusted for the
        /// edition and the Output page is removed.
        /// </summary>
        private void Init()
        {
            InitializeForm();
            this.chkEnabled.Checked = true;
            this.chkRunOnce.Checked = false;
            SetDefaults();
            ListOperation();
            this.Text = this.Text + " - Application Group: " + this.appName;
            tbPageView.SelectedPage = tbOperation;

            // Placing the group combo on top of the computer box lets the radio buttons switch
            // between them by visibility alone.
            this.cbComputerGroup.Location = this.txtComputer.Location;
            // When FrmMain.Enterprise is false, computer selection and custom logging are hidden
            // or disabled, and chkCustom is forced off even if the record had it set.
            if (!FrmMain.Enterprise)
            {
                lblComputerGroup.Visible = false;
                cbComputerGroup.Enabled = false;
                chkCustom.Checked = false;
                chkCustom.Enabled = false;

                this.rbUseComputer.Visible = false;
                this.rbUseComputerGroup.Visible = false;
                this.cbComputerGroup.Visible = false;
                this.txtComputer.Visible = false;
            }

            // The Output page is taken out of the page view and its controls are disabled, so the
            // output file and retention values loaded by ListOperation are shown nowhere on this
            // form.
            tbPageView.Pages.Remove(tbOutput);
            this.lblOutput.Enabled = false;
            this.txtOutputAppFile.Enabled = false;
            this.btnOutputFile.Enabled = false;
            this.btnOutputFileParam.Enabled = false;
            this.lblRet.Enabled = false;
            this.btnCalendar.Enabled = false;
            if (tbPageView.Pages.Contains(tbOutput))
                tbPageView.Pages.Remove(tbOutput);

            tbPageView.Pages[0].Select();
        }
		#endregion

        #region Constructors
		// ----------------------------------------------------------------------
		// Constructors
		// ----------------------------------------------------------------------
		public FrmOperation()
		{
            // Creates a new operation in the current application group. operationName is null, so
            // ListOperation goes into add mode; the wizard button is shown.
            this.appName = FrmMain.CurrentAppName;
            Init();
			bAddMode = true;
            this.btnWizard.Visible = true;
		}

		/// <summary>
		/// Shared by the two constructors that edit an existing operation by name: it builds and
		/// loads the form, then moves focus to the description because the name is read-only.
		/// </summary>
		private void EditSetup() 
		{
			Init();
			this.txtDescription.Focus();
            this.bFormLoaded = true;
		}

		/// <summary>
		/// Edits the named operation by looking it up in the operation node's table under appName +
		/// name.
		/// </summary>
		public FrmOperation(TreeView tv, RadListView lv, string name, OperationNode on) 
		{
			this.il = on.il;
			this.operationName = name;
            this.appName = on.appName;
			this.operationNode = on;
			EditSetup();
		}

		/// <summary>
		/// Edits an operation whose data is taken directly from the step operation node rather than
		/// from a table lookup.
		/// </summary>
		public FrmOperation(System.Windows.Forms.TreeView tv, Telerik.WinControls.UI.RadListView lv, string name, StepOperationNode son)
		{
			this.il = son.il;
			this.operationName = name;
			this.appName = son.appName;
			this.scheduleOperNode = son;
			EditSetup();
		}

		/// <summary>
		/// Creates a new operation under the given operation node. No name is set, so the form is
		/// in add mode; Preview is disabled and the wizard is shown.
		/// </summary>
		public FrmOperation(System.Windows.Forms.TreeView tv, Telerik.WinControls.UI.RadListView lv, OperationNode on)
		{
			this.tv = tv;
			this.lv = lv;
			this.il = on.il;
			this.operationNode = on;
			this.appName = on.appName;
			Init();
			this.btnPreview.Enabled = false;
            this.btnWizard.Visible = true;
				
		}

		/// <summary>
		/// Edits a record that has already been loaded. od is set before Init, so ListOperation
		/// skips the table lookup and fills the controls from this object. The name is then made
		/// read-only again with a silver background.
		/// </summary>
		public FrmOperation(Data.OperationData od, System.Windows.Forms.ImageList il)
		{
			this.od = od;
			this.operationName = od.Name;
			this.appName = od.AppName;
			this.il = il;
			Init();
			this.txtName.Text = od.Name;
			this.ttOperation.SetToolTip(this.txtName, this.txtName.Text);
			this.txtName.BackColor = System.Drawing.SystemColors.Control;
			this.txtName.ReadOnly = true;
			this.txtName.BackColor = System.Drawing.Color.Silver;
			chkEnabled.Focus();
		}

        #endregion

		// Standard routines

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components created by the designer are released only on an explicit Dispose, not
			// during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Creates the designer controls and then attaches the Operations help topic, whose name is
        /// taken from the HelpTopics enum. This must run before anything touches the controls,
        /// which is why Init calls it first.
        /// </summary>
        private void InitializeForm()
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // **********************************************************************
            // HELP
            Util.AdminHelp.SetHelp(this, this.hlpOperationHtml, Enum.GetName(typeof(Util.HelpTopics), Util.HelpTopics.Operations));
            // **********************************************************************
        }

    }
}
