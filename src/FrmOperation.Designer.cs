namespace AlneNo.SmartBatch.SbAdmin
{
    partial class FrmOperation
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            this.mnuOperation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOperationCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOperationEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpOperationHtml = new System.Windows.Forms.HelpProvider();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttOperation = new System.Windows.Forms.ToolTip(this.components);
            this.btnWorkingDirBrowse = new Telerik.WinControls.UI.RadButton();
            this.btnParamWorkingDir = new Telerik.WinControls.UI.RadButton();
            this.btnParamConfirm = new Telerik.WinControls.UI.RadButton();
            this.btnParamPassword = new Telerik.WinControls.UI.RadButton();
            this.btnParamUser = new Telerik.WinControls.UI.RadButton();
            this.btnNewComputerGroup = new Telerik.WinControls.UI.RadButton();
            this.chkInteract = new Telerik.WinControls.UI.RadCheckBox();
            this.btnBrowseCodeFile = new Telerik.WinControls.UI.RadButton();
            this.btnCodeEdit = new Telerik.WinControls.UI.RadButton();
            this.btnBrowse = new Telerik.WinControls.UI.RadButton();
            this.btnOperParam = new Telerik.WinControls.UI.RadButton();
            this.btnWizard = new Telerik.WinControls.UI.RadButton();
            this.btnLogFileParam = new Telerik.WinControls.UI.RadButton();
            this.btnAppLogFileBrowse = new Telerik.WinControls.UI.RadButton();
            this.btnAttachStart = new Telerik.WinControls.UI.RadButton();
            this.btnAttachSuccess = new Telerik.WinControls.UI.RadButton();
            this.btnAttachFailure = new Telerik.WinControls.UI.RadButton();
            this.btnOutputFileParam = new Telerik.WinControls.UI.RadButton();
            this.btnOutputFile = new Telerik.WinControls.UI.RadButton();
            this.btnScheduleProperties = new Telerik.WinControls.UI.RadButton();
            this.btnNewSchedule = new Telerik.WinControls.UI.RadButton();
            this.btnRunbook = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnComputerGroupProperties = new Telerik.WinControls.UI.RadButton();
            this.udWaitAfter = new System.Windows.Forms.NumericUpDown();
            this.udWaitBefore = new System.Windows.Forms.NumericUpDown();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.cbSchedName = new Telerik.WinControls.UI.RadDropDownList();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.cbParamList = new Telerik.WinControls.UI.RadDropDownList();
            this.chkRunOnce = new Telerik.WinControls.UI.RadCheckBox();
            this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.tbPageView = new Telerik.WinControls.UI.RadPageView();
            this.tbOperation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.cbComputerGroup = new Telerik.WinControls.UI.RadDropDownList();
            this.txtComputer = new Telerik.WinControls.UI.RadTextBox();
            this.txtWorkingDir = new Telerik.WinControls.UI.RadTextBox();
            this.cbRunPriority = new Telerik.WinControls.UI.RadDropDownList();
            this.txtConfirm = new Telerik.WinControls.UI.RadTextBox();
            this.txtUser = new Telerik.WinControls.UI.RadTextBox();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.rbUseComputer = new Telerik.WinControls.UI.RadRadioButton();
            this.rbUseComputerGroup = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.lblComputerGroup = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtCodeFile = new Telerik.WinControls.UI.RadTextBox();
            this.txtOperation = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tbOnExitAction = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.radPanel5 = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbMoreSeconds = new Telerik.WinControls.UI.RadRadioButton();
            this.rbMoreMinutes = new Telerik.WinControls.UI.RadRadioButton();
            this.udMoreThan = new Telerik.WinControls.UI.RadSpinEditor();
            this.chkTerminate = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.udLessThan = new Telerik.WinControls.UI.RadSpinEditor();
            this.rbLessSeconds = new Telerik.WinControls.UI.RadRadioButton();
            this.rbLessMinutes = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.udExitCodeCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.cbExitCodeCondition = new Telerik.WinControls.UI.RadDropDownList();
            this.btnExitCodeEval = new Telerik.WinControls.UI.RadButton();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.txtExitCodeExp = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.txtAppLogFile = new Telerik.WinControls.UI.RadTextBox();
            this.udKeywordCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.cbKeywordCondition = new Telerik.WinControls.UI.RadDropDownList();
            this.btnRegX = new Telerik.WinControls.UI.RadButton();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.chkMatchCase = new Telerik.WinControls.UI.RadCheckBox();
            this.txtKeywordExp = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.tbOnError = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel8 = new Telerik.WinControls.UI.RadPanel();
            this.cbObjectName = new Telerik.WinControls.UI.RadDropDownList();
            this.cbObjectType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel7 = new Telerik.WinControls.UI.RadPanel();
            this.rbStopAndResched = new Telerik.WinControls.UI.RadRadioButton();
            this.rbStop = new Telerik.WinControls.UI.RadRadioButton();
            this.rbNextStep = new Telerik.WinControls.UI.RadRadioButton();
            this.rbContinue = new Telerik.WinControls.UI.RadRadioButton();
            this.radPanel6 = new Telerik.WinControls.UI.RadPanel();
            this.udDelayMinutes = new Telerik.WinControls.UI.RadSpinEditor();
            this.udNumRetries = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.tbNotification = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel10 = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkWindowsEvent = new Telerik.WinControls.UI.RadCheckBox();
            this.chkCustom = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHistory = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSuccessLog = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFailureLog = new Telerik.WinControls.UI.RadCheckBox();
            this.chkStartLog = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanel9 = new Telerik.WinControls.UI.RadPanel();
            this.radPageView2 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage6 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.txtFileNameStart = new Telerik.WinControls.UI.RadTextBox();
            this.txtStart = new Telerik.WinControls.UI.RadTextBox();
            this.cbStart = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAppFileStart = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAttachFileStart = new Telerik.WinControls.UI.RadCheckBox();
            this.chkStart = new Telerik.WinControls.UI.RadCheckBox();
            this.radPageViewPage7 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.txtFileNameSuccess = new Telerik.WinControls.UI.RadTextBox();
            this.txtSuccess = new Telerik.WinControls.UI.RadTextBox();
            this.cbSuccess = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAppFileSuccess = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAttachFileSuccess = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSuccess = new Telerik.WinControls.UI.RadCheckBox();
            this.radPageViewPage8 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.txtFileNameFailure = new Telerik.WinControls.UI.RadTextBox();
            this.txtFailure = new Telerik.WinControls.UI.RadTextBox();
            this.cbFailure = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAppFileFailure = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAttachFileFailure = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFailure = new Telerik.WinControls.UI.RadCheckBox();
            this.tbOutput = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblRetention = new Telerik.WinControls.UI.RadLabel();
            this.btnCalendar = new Telerik.WinControls.UI.RadButton();
            this.txtOutputAppFile = new Telerik.WinControls.UI.RadTextBox();
            this.lblRet = new Telerik.WinControls.UI.RadLabel();
            this.lblOutput = new Telerik.WinControls.UI.RadLabel();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            this.btnPreview = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.mnuOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkingDirBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewComputerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInteract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseCodeFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCodeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWizard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogFileParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppLogFileBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutputFileParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutputFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnComputerGroupProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParamList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPageView)).BeginInit();
            this.tbPageView.SuspendLayout();
            this.tbOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseComputerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComputerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodeFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.tbOnExitAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).BeginInit();
            this.radPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMoreSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMoreMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMoreThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udLessThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLessSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLessMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udExitCodeCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExitCodeCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExitCodeEval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExitCodeExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).BeginInit();
            this.radPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppLogFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udKeywordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeywordCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywordExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            this.tbOnError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel8)).BeginInit();
            this.radPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbObjectName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel7)).BeginInit();
            this.radPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbStopAndResched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNextStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel6)).BeginInit();
            this.radPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDelayMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            this.tbNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel10)).BeginInit();
            this.radPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel9)).BeginInit();
            this.radPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).BeginInit();
            this.radPageView2.SuspendLayout();
            this.radPageViewPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart)).BeginInit();
            this.radPageViewPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccess)).BeginInit();
            this.radPageViewPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailure)).BeginInit();
            this.tbOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRetention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputAppFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuOperation
            // 
            this.mnuOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationCopy,
            this.mnuOperationEdit});
            this.mnuOperation.Name = "mnuOperation";
            this.mnuOperation.Size = new System.Drawing.Size(266, 48);
            // 
            // mnuOperationCopy
            // 
            this.mnuOperationCopy.Name = "mnuOperationCopy";
            this.mnuOperationCopy.Size = new System.Drawing.Size(265, 22);
            this.mnuOperationCopy.Text = "Copy hilighted text to Source File";
            this.mnuOperationCopy.Click += new System.EventHandler(this.mnuOperationCopy_Click);
            // 
            // mnuOperationEdit
            // 
            this.mnuOperationEdit.Name = "mnuOperationEdit";
            this.mnuOperationEdit.Size = new System.Drawing.Size(265, 22);
            this.mnuOperationEdit.Text = "Edit hilighted text with Source Editor";
            this.mnuOperationEdit.Click += new System.EventHandler(this.mnuOperationEdit_Click);
            // 
            // btnWorkingDirBrowse
            // 
            this.btnWorkingDirBrowse.Location = new System.Drawing.Point(296, 52);
            this.btnWorkingDirBrowse.Name = "btnWorkingDirBrowse";
            this.btnWorkingDirBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnWorkingDirBrowse.TabIndex = 4;
            this.btnWorkingDirBrowse.Text = "...";
            this.ttOperation.SetToolTip(this.btnWorkingDirBrowse, "Browse");
            this.btnWorkingDirBrowse.Click += new System.EventHandler(this.btnWorkingDirBrowse_Click);
            // 
            // btnParamWorkingDir
            // 
            this.btnParamWorkingDir.Location = new System.Drawing.Point(317, 52);
            this.btnParamWorkingDir.Name = "btnParamWorkingDir";
            this.btnParamWorkingDir.Size = new System.Drawing.Size(20, 20);
            this.btnParamWorkingDir.TabIndex = 5;
            this.btnParamWorkingDir.Text = "=";
            this.ttOperation.SetToolTip(this.btnParamWorkingDir, "Parameters");
            this.btnParamWorkingDir.Click += new System.EventHandler(this.btnParamWorkingDir_Click);
            // 
            // btnParamConfirm
            // 
            this.btnParamConfirm.Location = new System.Drawing.Point(544, 79);
            this.btnParamConfirm.Name = "btnParamConfirm";
            this.btnParamConfirm.Size = new System.Drawing.Size(20, 20);
            this.btnParamConfirm.TabIndex = 13;
            this.btnParamConfirm.Text = "=";
            this.ttOperation.SetToolTip(this.btnParamConfirm, "Parameters");
            this.btnParamConfirm.Click += new System.EventHandler(this.btnParamConfirm_Click);
            // 
            // btnParamPassword
            // 
            this.btnParamPassword.Location = new System.Drawing.Point(544, 52);
            this.btnParamPassword.Name = "btnParamPassword";
            this.btnParamPassword.Size = new System.Drawing.Size(20, 20);
            this.btnParamPassword.TabIndex = 8;
            this.btnParamPassword.Text = "=";
            this.ttOperation.SetToolTip(this.btnParamPassword, "Parameters");
            this.btnParamPassword.Click += new System.EventHandler(this.btnParamPassword_Click);
            // 
            // btnParamUser
            // 
            this.btnParamUser.Location = new System.Drawing.Point(544, 25);
            this.btnParamUser.Name = "btnParamUser";
            this.btnParamUser.Size = new System.Drawing.Size(20, 20);
            this.btnParamUser.TabIndex = 2;
            this.btnParamUser.Text = "=";
            this.ttOperation.SetToolTip(this.btnParamUser, "Parameters");
            this.btnParamUser.Click += new System.EventHandler(this.btnParamUser_Click);
            // 
            // btnNewComputerGroup
            // 
            this.btnNewComputerGroup.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16x;
            this.btnNewComputerGroup.Location = new System.Drawing.Point(306, 104);
            this.btnNewComputerGroup.Name = "btnNewComputerGroup";
            this.btnNewComputerGroup.Size = new System.Drawing.Size(20, 20);
            this.btnNewComputerGroup.TabIndex = 17;
            this.ttOperation.SetToolTip(this.btnNewComputerGroup, "New Computer Group");
            this.btnNewComputerGroup.Click += new System.EventHandler(this.btnNewComputerGroup_Click);
            // 
            // chkInteract
            // 
            this.chkInteract.Location = new System.Drawing.Point(418, 106);
            this.chkInteract.Name = "chkInteract";
            this.chkInteract.Size = new System.Drawing.Size(116, 18);
            this.chkInteract.TabIndex = 19;
            this.chkInteract.Text = "Display on desktop";
            this.ttOperation.SetToolTip(this.chkInteract, "Display on desktop");
            this.chkInteract.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkInteract_ToggleStateChanged);
            // 
            // btnBrowseCodeFile
            // 
            this.btnBrowseCodeFile.Location = new System.Drawing.Point(532, 94);
            this.btnBrowseCodeFile.Name = "btnBrowseCodeFile";
            this.btnBrowseCodeFile.Size = new System.Drawing.Size(20, 20);
            this.btnBrowseCodeFile.TabIndex = 6;
            this.btnBrowseCodeFile.Text = "...";
            this.ttOperation.SetToolTip(this.btnBrowseCodeFile, "Browse");
            this.btnBrowseCodeFile.Click += new System.EventHandler(this.btnBrowseCodeFile_Click);
            // 
            // btnCodeEdit
            // 
            this.btnCodeEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnCodeEdit.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Log1Small;
            this.btnCodeEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCodeEdit.Location = new System.Drawing.Point(508, 94);
            this.btnCodeEdit.Name = "btnCodeEdit";
            this.btnCodeEdit.Size = new System.Drawing.Size(20, 20);
            this.btnCodeEdit.TabIndex = 5;
            this.ttOperation.SetToolTip(this.btnCodeEdit, "Edit text");
            this.btnCodeEdit.Click += new System.EventHandler(this.btnCodeEdit_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(562, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.ttOperation.SetToolTip(this.btnBrowse, "Browse");
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOperParam
            // 
            this.btnOperParam.Location = new System.Drawing.Point(562, 48);
            this.btnOperParam.Name = "btnOperParam";
            this.btnOperParam.Size = new System.Drawing.Size(20, 20);
            this.btnOperParam.TabIndex = 2;
            this.btnOperParam.Text = "=";
            this.ttOperation.SetToolTip(this.btnOperParam, "Parameters");
            this.btnOperParam.Click += new System.EventHandler(this.btnOperParam_Click);
            // 
            // btnWizard
            // 
            this.btnWizard.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnWizard.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.WizardButton16;
            this.btnWizard.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWizard.Location = new System.Drawing.Point(562, 70);
            this.btnWizard.Name = "btnWizard";
            this.btnWizard.Size = new System.Drawing.Size(20, 20);
            this.btnWizard.TabIndex = 3;
            this.ttOperation.SetToolTip(this.btnWizard, "Use a Wizard to help build an Operation");
            this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
            // 
            // btnLogFileParam
            // 
            this.btnLogFileParam.Location = new System.Drawing.Point(207, 164);
            this.btnLogFileParam.Name = "btnLogFileParam";
            this.btnLogFileParam.Size = new System.Drawing.Size(20, 20);
            this.btnLogFileParam.TabIndex = 10;
            this.btnLogFileParam.Text = "=";
            this.ttOperation.SetToolTip(this.btnLogFileParam, "Parameters");
            this.btnLogFileParam.Click += new System.EventHandler(this.btnLogFileParam_Click);
            // 
            // btnAppLogFileBrowse
            // 
            this.btnAppLogFileBrowse.Location = new System.Drawing.Point(207, 143);
            this.btnAppLogFileBrowse.Name = "btnAppLogFileBrowse";
            this.btnAppLogFileBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnAppLogFileBrowse.TabIndex = 9;
            this.btnAppLogFileBrowse.Text = "...";
            this.ttOperation.SetToolTip(this.btnAppLogFileBrowse, "Browse");
            this.btnAppLogFileBrowse.Click += new System.EventHandler(this.btnAppLogFileBrowse_Click);
            // 
            // btnAttachStart
            // 
            this.btnAttachStart.Location = new System.Drawing.Point(321, 144);
            this.btnAttachStart.Name = "btnAttachStart";
            this.btnAttachStart.Size = new System.Drawing.Size(20, 20);
            this.btnAttachStart.TabIndex = 8;
            this.btnAttachStart.Text = "...";
            this.ttOperation.SetToolTip(this.btnAttachStart, "Browse");
            this.btnAttachStart.Click += new System.EventHandler(this.btnAttachStart_Click);
            // 
            // btnAttachSuccess
            // 
            this.btnAttachSuccess.Location = new System.Drawing.Point(319, 142);
            this.btnAttachSuccess.Name = "btnAttachSuccess";
            this.btnAttachSuccess.Size = new System.Drawing.Size(20, 20);
            this.btnAttachSuccess.TabIndex = 8;
            this.btnAttachSuccess.Text = "...";
            this.ttOperation.SetToolTip(this.btnAttachSuccess, "Browse");
            this.btnAttachSuccess.Click += new System.EventHandler(this.btnAttachSuccess_Click);
            // 
            // btnAttachFailure
            // 
            this.btnAttachFailure.Location = new System.Drawing.Point(319, 142);
            this.btnAttachFailure.Name = "btnAttachFailure";
            this.btnAttachFailure.Size = new System.Drawing.Size(20, 20);
            this.btnAttachFailure.TabIndex = 8;
            this.btnAttachFailure.Text = "...";
            this.ttOperation.SetToolTip(this.btnAttachFailure, "Browse");
            this.btnAttachFailure.Click += new System.EventHandler(this.btnAttachFailure_Click);
            // 
            // btnOutputFileParam
            // 
            this.btnOutputFileParam.Location = new System.Drawing.Point(333, 24);
            this.btnOutputFileParam.Name = "btnOutputFileParam";
            this.btnOutputFileParam.Size = new System.Drawing.Size(20, 20);
            this.btnOutputFileParam.TabIndex = 24;
            this.btnOutputFileParam.Text = "=";
            this.ttOperation.SetToolTip(this.btnOutputFileParam, "Parameters");
            this.btnOutputFileParam.Click += new System.EventHandler(this.btnOutputFileParam_Click);
            // 
            // btnOutputFile
            // 
            this.btnOutputFile.Location = new System.Drawing.Point(312, 24);
            this.btnOutputFile.Name = "btnOutputFile";
            this.btnOutputFile.Size = new System.Drawing.Size(20, 20);
            this.btnOutputFile.TabIndex = 23;
            this.btnOutputFile.Text = "...";
            this.ttOperation.SetToolTip(this.btnOutputFile, "Browse");
            this.btnOutputFile.Click += new System.EventHandler(this.btnOutputFile_Click);
            // 
            // btnScheduleProperties
            // 
            this.btnScheduleProperties.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
            this.btnScheduleProperties.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScheduleProperties.Location = new System.Drawing.Point(275, 36);
            this.btnScheduleProperties.Name = "btnScheduleProperties";
            this.btnScheduleProperties.Size = new System.Drawing.Size(20, 20);
            this.btnScheduleProperties.TabIndex = 7;
            this.ttOperation.SetToolTip(this.btnScheduleProperties, "Schedule Properties");
            this.btnScheduleProperties.Click += new System.EventHandler(this.btnScheduleProperties_Click);
            // 
            // btnNewSchedule
            // 
            this.btnNewSchedule.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.New16;
            this.btnNewSchedule.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNewSchedule.Location = new System.Drawing.Point(253, 36);
            this.btnNewSchedule.Name = "btnNewSchedule";
            this.btnNewSchedule.Size = new System.Drawing.Size(20, 20);
            this.btnNewSchedule.TabIndex = 6;
            this.ttOperation.SetToolTip(this.btnNewSchedule, "New Schedule");
            this.btnNewSchedule.Click += new System.EventHandler(this.btnNewSchedule_Click);
            // 
            // btnRunbook
            // 
            this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
            this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRunbook.Location = new System.Drawing.Point(275, 8);
            this.btnRunbook.Name = "btnRunbook";
            this.btnRunbook.Size = new System.Drawing.Size(20, 20);
            this.btnRunbook.TabIndex = 2;
            this.ttOperation.SetToolTip(this.btnRunbook, "Runbook");
            this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(253, 8);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(20, 20);
            this.btnCopy.TabIndex = 1;
            this.ttOperation.SetToolTip(this.btnCopy, "Copy Operation");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnComputerGroupProperties
            // 
            this.btnComputerGroupProperties.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
            this.btnComputerGroupProperties.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnComputerGroupProperties.Location = new System.Drawing.Point(328, 104);
            this.btnComputerGroupProperties.Name = "btnComputerGroupProperties";
            this.btnComputerGroupProperties.Size = new System.Drawing.Size(20, 20);
            this.btnComputerGroupProperties.TabIndex = 18;
            this.ttOperation.SetToolTip(this.btnComputerGroupProperties, "Computer Group Properties");
            this.btnComputerGroupProperties.Click += new System.EventHandler(this.btnComputerGroupProperties_Click);
            // 
            // udWaitAfter
            // 
            this.udWaitAfter.Location = new System.Drawing.Point(65, 41);
            this.udWaitAfter.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.udWaitAfter.Name = "udWaitAfter";
            this.udWaitAfter.Size = new System.Drawing.Size(56, 20);
            this.udWaitAfter.TabIndex = 14;
            this.udWaitAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // udWaitBefore
            // 
            this.udWaitBefore.Location = new System.Drawing.Point(65, 10);
            this.udWaitBefore.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.udWaitBefore.Name = "udWaitBefore";
            this.udWaitBefore.Size = new System.Drawing.Size(56, 20);
            this.udWaitBefore.TabIndex = 18;
            this.udWaitBefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel31
            // 
            this.radLabel31.Location = new System.Drawing.Point(306, 50);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(40, 18);
            this.radLabel31.TabIndex = 124;
            this.radLabel31.Text = "Group:";
            // 
            // radLabel30
            // 
            this.radLabel30.Location = new System.Drawing.Point(300, 8);
            this.radLabel30.Name = "radLabel30";
            this.radLabel30.Size = new System.Drawing.Size(63, 18);
            this.radLabel30.TabIndex = 3;
            this.radLabel30.Text = "Description";
            // 
            // radLabel29
            // 
            this.radLabel29.Location = new System.Drawing.Point(300, 33);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.Size = new System.Drawing.Size(57, 18);
            this.radLabel29.TabIndex = 8;
            this.radLabel29.Text = "Parameter";
            // 
            // radLabel28
            // 
            this.radLabel28.Location = new System.Drawing.Point(-1, 36);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.Size = new System.Drawing.Size(52, 18);
            this.radLabel28.TabIndex = 122;
            this.radLabel28.Text = "Schedule";
            // 
            // radLabel27
            // 
            this.radLabel27.Location = new System.Drawing.Point(-1, 8);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(39, 18);
            this.radLabel27.TabIndex = 121;
            this.radLabel27.Text = "Name:";
            // 
            // cbSchedName
            // 
            this.cbSchedName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbSchedName.Location = new System.Drawing.Point(73, 36);
            this.cbSchedName.Name = "cbSchedName";
            this.cbSchedName.Size = new System.Drawing.Size(178, 20);
            this.cbSchedName.TabIndex = 5;
            this.cbSchedName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbSchedName_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(73, 8);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(178, 20);
            this.txtName.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(378, 8);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(243, 20);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbParamList
            // 
            this.cbParamList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbParamList.Location = new System.Drawing.Point(372, 36);
            this.cbParamList.Name = "cbParamList";
            this.cbParamList.Size = new System.Drawing.Size(177, 20);
            this.cbParamList.TabIndex = 9;
            this.cbParamList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbParamList_SelectedIndexChanged);
            // 
            // chkRunOnce
            // 
            this.chkRunOnce.Location = new System.Drawing.Point(560, 48);
            this.chkRunOnce.Name = "chkRunOnce";
            this.chkRunOnce.Size = new System.Drawing.Size(67, 18);
            this.chkRunOnce.TabIndex = 11;
            this.chkRunOnce.Text = "Run once";
            this.chkRunOnce.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(560, 30);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(60, 18);
            this.chkEnabled.TabIndex = 10;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // tbPageView
            // 
            this.tbPageView.Controls.Add(this.tbOperation);
            this.tbPageView.Controls.Add(this.tbOnExitAction);
            this.tbPageView.Controls.Add(this.tbOnError);
            this.tbPageView.Controls.Add(this.tbNotification);
            this.tbPageView.Controls.Add(this.tbOutput);
            this.tbPageView.DefaultPage = this.tbOperation;
            this.tbPageView.Location = new System.Drawing.Point(-1, 69);
            this.tbPageView.Name = "tbPageView";
            this.tbPageView.SelectedPage = this.tbOperation;
            this.tbPageView.Size = new System.Drawing.Size(626, 313);
            this.tbPageView.TabIndex = 0;
            this.tbPageView.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tbPageView.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
            // 
            // tbOperation
            // 
            this.tbOperation.Controls.Add(this.radGroupBox1);
            this.tbOperation.ItemSize = new System.Drawing.SizeF(67F, 28F);
            this.tbOperation.Location = new System.Drawing.Point(10, 37);
            this.tbOperation.Name = "tbOperation";
            this.tbOperation.Size = new System.Drawing.Size(605, 265);
            this.tbOperation.Text = "Operation";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radPanel1);
            this.radGroupBox1.Controls.Add(this.btnBrowseCodeFile);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.txtCodeFile);
            this.radGroupBox1.Controls.Add(this.btnCodeEdit);
            this.radGroupBox1.Controls.Add(this.btnBrowse);
            this.radGroupBox1.Controls.Add(this.btnOperParam);
            this.radGroupBox1.Controls.Add(this.btnWizard);
            this.radGroupBox1.Controls.Add(this.txtOperation);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 5);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(594, 259);
            this.radGroupBox1.TabIndex = 98;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.btnComputerGroupProperties);
            this.radPanel1.Controls.Add(this.cbComputerGroup);
            this.radPanel1.Controls.Add(this.btnWorkingDirBrowse);
            this.radPanel1.Controls.Add(this.btnParamWorkingDir);
            this.radPanel1.Controls.Add(this.btnParamConfirm);
            this.radPanel1.Controls.Add(this.btnParamPassword);
            this.radPanel1.Controls.Add(this.btnParamUser);
            this.radPanel1.Controls.Add(this.btnNewComputerGroup);
            this.radPanel1.Controls.Add(this.txtComputer);
            this.radPanel1.Controls.Add(this.txtWorkingDir);
            this.radPanel1.Controls.Add(this.cbRunPriority);
            this.radPanel1.Controls.Add(this.txtConfirm);
            this.radPanel1.Controls.Add(this.txtUser);
            this.radPanel1.Controls.Add(this.txtPassword);
            this.radPanel1.Controls.Add(this.chkInteract);
            this.radPanel1.Controls.Add(this.rbUseComputer);
            this.radPanel1.Controls.Add(this.rbUseComputerGroup);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.lblComputerGroup);
            this.radPanel1.Controls.Add(this.radLabel7);
            this.radPanel1.Controls.Add(this.radLabel6);
            this.radPanel1.Controls.Add(this.radLabel9);
            this.radPanel1.Controls.Add(this.radLabel4);
            this.radPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel1.Location = new System.Drawing.Point(6, 122);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(579, 132);
            this.radPanel1.TabIndex = 8;
            this.radPanel1.Text = "Operation run attributes";
            this.radPanel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // cbComputerGroup
            // 
            this.cbComputerGroup.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbComputerGroup.Location = new System.Drawing.Point(108, 105);
            this.cbComputerGroup.Name = "cbComputerGroup";
            this.cbComputerGroup.Size = new System.Drawing.Size(187, 20);
            this.cbComputerGroup.TabIndex = 15;
            this.cbComputerGroup.Text = "cbComputerGroup";
            this.cbComputerGroup.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbRunPriority_SelectedIndexChanged);
            // 
            // txtComputer
            // 
            this.txtComputer.Location = new System.Drawing.Point(119, 104);
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.Size = new System.Drawing.Size(187, 20);
            this.txtComputer.TabIndex = 16;
            this.txtComputer.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtWorkingDir
            // 
            this.txtWorkingDir.Location = new System.Drawing.Point(119, 52);
            this.txtWorkingDir.Name = "txtWorkingDir";
            this.txtWorkingDir.Size = new System.Drawing.Size(176, 20);
            this.txtWorkingDir.TabIndex = 3;
            this.txtWorkingDir.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbRunPriority
            // 
            this.cbRunPriority.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbRunPriority.Location = new System.Drawing.Point(119, 25);
            this.cbRunPriority.Name = "cbRunPriority";
            this.cbRunPriority.Size = new System.Drawing.Size(121, 20);
            this.cbRunPriority.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.cbRunPriority.TabIndex = 0;
            this.cbRunPriority.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbRunPriority_SelectedIndexChanged);
            this.cbRunPriority.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(418, 79);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(125, 20);
            this.txtConfirm.TabIndex = 12;
            this.txtConfirm.TextChanged += new System.EventHandler(this.PasswordChange);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(418, 25);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(125, 20);
            this.txtUser.TabIndex = 1;
            this.txtUser.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(418, 52);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(125, 20);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.TextChanged += new System.EventHandler(this.PasswordChange);
            // 
            // rbUseComputer
            // 
            this.rbUseComputer.Location = new System.Drawing.Point(157, 79);
            this.rbUseComputer.Name = "rbUseComputer";
            this.rbUseComputer.Size = new System.Drawing.Size(130, 18);
            this.rbUseComputer.TabIndex = 10;
            this.rbUseComputer.Text = "Use specific computer";
            this.rbUseComputer.CheckStateChanged += new System.EventHandler(this.rbUseComputerGroup_CheckedChanged);
            // 
            // rbUseComputerGroup
            // 
            this.rbUseComputerGroup.Location = new System.Drawing.Point(12, 79);
            this.rbUseComputerGroup.Name = "rbUseComputerGroup";
            this.rbUseComputerGroup.Size = new System.Drawing.Size(129, 18);
            this.rbUseComputerGroup.TabIndex = 9;
            this.rbUseComputerGroup.Text = "Use Computer Group:";
            this.rbUseComputerGroup.CheckStateChanged += new System.EventHandler(this.rbUseComputerGroup_CheckedChanged);
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(12, 52);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(100, 18);
            this.radLabel5.TabIndex = 1;
            this.radLabel5.Text = "Working Directory:";
            // 
            // lblComputerGroup
            // 
            this.lblComputerGroup.Location = new System.Drawing.Point(12, 104);
            this.lblComputerGroup.Name = "lblComputerGroup";
            this.lblComputerGroup.Size = new System.Drawing.Size(93, 18);
            this.lblComputerGroup.TabIndex = 14;
            this.lblComputerGroup.Text = "Computer Group:";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(358, 25);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(46, 18);
            this.radLabel7.TabIndex = 1;
            this.radLabel7.Text = "As User:";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(358, 52);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(56, 18);
            this.radLabel6.TabIndex = 6;
            this.radLabel6.Text = "Password:";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(358, 79);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(49, 18);
            this.radLabel9.TabIndex = 11;
            this.radLabel9.Text = "Confirm:";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(12, 25);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(65, 18);
            this.radLabel4.TabIndex = 0;
            this.radLabel4.Text = "Run Priority";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(9, 96);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(61, 18);
            this.radLabel2.TabIndex = 7;
            this.radLabel2.Text = "Source file:";
            // 
            // txtCodeFile
            // 
            this.txtCodeFile.Location = new System.Drawing.Point(81, 96);
            this.txtCodeFile.Name = "txtCodeFile";
            this.txtCodeFile.Size = new System.Drawing.Size(424, 20);
            this.txtCodeFile.TabIndex = 4;
            // 
            // txtOperation
            // 
            this.txtOperation.AutoSize = false;
            this.txtOperation.Location = new System.Drawing.Point(6, 25);
            this.txtOperation.Multiline = true;
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.Size = new System.Drawing.Size(554, 66);
            this.txtOperation.TabIndex = 0;
            this.txtOperation.TextChanged += new System.EventHandler(this.OperationCange);
            this.txtOperation.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtOperation_DragDrop);
            this.txtOperation.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtOperation_DragEnter);
            this.txtOperation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOperation_KeyPress);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(6, 3);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(59, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Operation:";
            // 
            // tbOnExitAction
            // 
            this.tbOnExitAction.Controls.Add(this.radPanel2);
            this.tbOnExitAction.ItemSize = new System.Drawing.SizeF(87F, 28F);
            this.tbOnExitAction.Location = new System.Drawing.Point(10, 37);
            this.tbOnExitAction.Name = "tbOnExitAction";
            this.tbOnExitAction.Size = new System.Drawing.Size(605, 265);
            this.tbOnExitAction.Text = "On Exit Action";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.radPanel5);
            this.radPanel2.Controls.Add(this.radPanel3);
            this.radPanel2.Controls.Add(this.radPanel4);
            this.radPanel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel2.Location = new System.Drawing.Point(2, 7);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(602, 251);
            this.radPanel2.TabIndex = 0;
            this.radPanel2.Text = "Determine Operation Success or Failure";
            this.radPanel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radPanel5
            // 
            this.radPanel5.Controls.Add(this.radGroupBox3);
            this.radPanel5.Controls.Add(this.radGroupBox2);
            this.radPanel5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel5.Location = new System.Drawing.Point(401, 21);
            this.radPanel5.Name = "radPanel5";
            this.radPanel5.Size = new System.Drawing.Size(192, 219);
            this.radPanel5.TabIndex = 113;
            this.radPanel5.Text = "Run Threshold";
            this.radPanel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.rbMoreSeconds);
            this.radGroupBox3.Controls.Add(this.rbMoreMinutes);
            this.radGroupBox3.Controls.Add(this.udMoreThan);
            this.radGroupBox3.Controls.Add(this.chkTerminate);
            this.radGroupBox3.Controls.Add(this.radLabel16);
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(11, 95);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(170, 84);
            this.radGroupBox3.TabIndex = 1;
            // 
            // rbMoreSeconds
            // 
            this.rbMoreSeconds.Location = new System.Drawing.Point(90, 37);
            this.rbMoreSeconds.Name = "rbMoreSeconds";
            this.rbMoreSeconds.Size = new System.Drawing.Size(62, 18);
            this.rbMoreSeconds.TabIndex = 3;
            this.rbMoreSeconds.Text = "Seconds";
            this.rbMoreSeconds.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLessSeconds_ToggleStateChanged);
            // 
            // rbMoreMinutes
            // 
            this.rbMoreMinutes.Location = new System.Drawing.Point(6, 37);
            this.rbMoreMinutes.Name = "rbMoreMinutes";
            this.rbMoreMinutes.Size = new System.Drawing.Size(60, 18);
            this.rbMoreMinutes.TabIndex = 2;
            this.rbMoreMinutes.Text = "Minutes";
            this.rbMoreMinutes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLessSeconds_ToggleStateChanged);
            // 
            // udMoreThan
            // 
            this.udMoreThan.Location = new System.Drawing.Point(72, 13);
            this.udMoreThan.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udMoreThan.Name = "udMoreThan";
            this.udMoreThan.Size = new System.Drawing.Size(86, 20);
            this.udMoreThan.TabIndex = 1;
            this.udMoreThan.TabStop = false;
            this.udMoreThan.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udMoreThan.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // chkTerminate
            // 
            this.chkTerminate.Location = new System.Drawing.Point(23, 61);
            this.chkTerminate.Name = "chkTerminate";
            this.chkTerminate.Size = new System.Drawing.Size(70, 18);
            this.chkTerminate.TabIndex = 4;
            this.chkTerminate.Text = "Terminate";
            this.chkTerminate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLessSeconds_ToggleStateChanged);
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(5, 13);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(61, 18);
            this.radLabel16.TabIndex = 0;
            this.radLabel16.Text = "More than:";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.udLessThan);
            this.radGroupBox2.Controls.Add(this.rbLessSeconds);
            this.radGroupBox2.Controls.Add(this.rbLessMinutes);
            this.radGroupBox2.Controls.Add(this.radLabel15);
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new System.Drawing.Point(11, 24);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(172, 60);
            this.radGroupBox2.TabIndex = 0;
            // 
            // udLessThan
            // 
            this.udLessThan.Location = new System.Drawing.Point(66, 6);
            this.udLessThan.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udLessThan.Name = "udLessThan";
            this.udLessThan.Size = new System.Drawing.Size(86, 20);
            this.udLessThan.TabIndex = 1;
            this.udLessThan.TabStop = false;
            this.udLessThan.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udLessThan.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // rbLessSeconds
            // 
            this.rbLessSeconds.Location = new System.Drawing.Point(90, 35);
            this.rbLessSeconds.Name = "rbLessSeconds";
            this.rbLessSeconds.Size = new System.Drawing.Size(62, 18);
            this.rbLessSeconds.TabIndex = 3;
            this.rbLessSeconds.Text = "Seconds";
            this.rbLessSeconds.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLessSeconds_ToggleStateChanged);
            // 
            // rbLessMinutes
            // 
            this.rbLessMinutes.Location = new System.Drawing.Point(5, 35);
            this.rbLessMinutes.Name = "rbLessMinutes";
            this.rbLessMinutes.Size = new System.Drawing.Size(60, 18);
            this.rbLessMinutes.TabIndex = 2;
            this.rbLessMinutes.Text = "Minutes";
            this.rbLessMinutes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLessSeconds_ToggleStateChanged);
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(5, 6);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(55, 18);
            this.radLabel15.TabIndex = 0;
            this.radLabel15.Text = "Less than:";
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.udExitCodeCount);
            this.radPanel3.Controls.Add(this.cbExitCodeCondition);
            this.radPanel3.Controls.Add(this.btnExitCodeEval);
            this.radPanel3.Controls.Add(this.radLabel11);
            this.radPanel3.Controls.Add(this.radLabel10);
            this.radPanel3.Controls.Add(this.txtExitCodeExp);
            this.radPanel3.Controls.Add(this.radLabel3);
            this.radPanel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel3.Location = new System.Drawing.Point(3, 21);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(152, 219);
            this.radPanel3.TabIndex = 112;
            this.radPanel3.Text = "Exit Code";
            this.radPanel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // udExitCodeCount
            // 
            this.udExitCodeCount.Location = new System.Drawing.Point(78, 125);
            this.udExitCodeCount.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udExitCodeCount.Name = "udExitCodeCount";
            this.udExitCodeCount.Size = new System.Drawing.Size(56, 20);
            this.udExitCodeCount.TabIndex = 5;
            this.udExitCodeCount.TabStop = false;
            this.udExitCodeCount.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udExitCodeCount.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbExitCodeCondition
            // 
            this.cbExitCodeCondition.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "=";
            radListDataItem2.Text = "<";
            radListDataItem3.Text = ">";
            this.cbExitCodeCondition.Items.Add(radListDataItem1);
            this.cbExitCodeCondition.Items.Add(radListDataItem2);
            this.cbExitCodeCondition.Items.Add(radListDataItem3);
            this.cbExitCodeCondition.Location = new System.Drawing.Point(78, 98);
            this.cbExitCodeCondition.Name = "cbExitCodeCondition";
            this.cbExitCodeCondition.Size = new System.Drawing.Size(56, 20);
            this.cbExitCodeCondition.TabIndex = 3;
            this.cbExitCodeCondition.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbExitCodeCondition_SelectedIndexChanged);
            // 
            // btnExitCodeEval
            // 
            this.btnExitCodeEval.Location = new System.Drawing.Point(11, 180);
            this.btnExitCodeEval.Name = "btnExitCodeEval";
            this.btnExitCodeEval.Size = new System.Drawing.Size(61, 25);
            this.btnExitCodeEval.TabIndex = 6;
            this.btnExitCodeEval.Text = "Evaluate";
            this.btnExitCodeEval.Click += new System.EventHandler(this.btnExitCodeEval_Click);
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(13, 125);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(39, 18);
            this.radLabel11.TabIndex = 4;
            this.radLabel11.Text = "Count:";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(13, 99);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(58, 18);
            this.radLabel10.TabIndex = 2;
            this.radLabel10.Text = "Condition:";
            // 
            // txtExitCodeExp
            // 
            this.txtExitCodeExp.AutoSize = false;
            this.txtExitCodeExp.Location = new System.Drawing.Point(13, 42);
            this.txtExitCodeExp.Multiline = true;
            this.txtExitCodeExp.Name = "txtExitCodeExp";
            this.txtExitCodeExp.Size = new System.Drawing.Size(119, 40);
            this.txtExitCodeExp.TabIndex = 1;
            this.txtExitCodeExp.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(13, 21);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(61, 18);
            this.radLabel3.TabIndex = 0;
            this.radLabel3.Text = "Expression:";
            // 
            // radPanel4
            // 
            this.radPanel4.Controls.Add(this.btnLogFileParam);
            this.radPanel4.Controls.Add(this.btnAppLogFileBrowse);
            this.radPanel4.Controls.Add(this.txtAppLogFile);
            this.radPanel4.Controls.Add(this.udKeywordCount);
            this.radPanel4.Controls.Add(this.cbKeywordCondition);
            this.radPanel4.Controls.Add(this.btnRegX);
            this.radPanel4.Controls.Add(this.radLabel14);
            this.radPanel4.Controls.Add(this.radLabel13);
            this.radPanel4.Controls.Add(this.radLabel12);
            this.radPanel4.Controls.Add(this.chkMatchCase);
            this.radPanel4.Controls.Add(this.txtKeywordExp);
            this.radPanel4.Controls.Add(this.radLabel8);
            this.radPanel4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel4.Location = new System.Drawing.Point(161, 21);
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.Size = new System.Drawing.Size(234, 219);
            this.radPanel4.TabIndex = 0;
            this.radPanel4.Text = "Application Log";
            this.radPanel4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtAppLogFile
            // 
            this.txtAppLogFile.Location = new System.Drawing.Point(11, 143);
            this.txtAppLogFile.Name = "txtAppLogFile";
            this.txtAppLogFile.Size = new System.Drawing.Size(193, 20);
            this.txtAppLogFile.TabIndex = 8;
            this.txtAppLogFile.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // udKeywordCount
            // 
            this.udKeywordCount.Location = new System.Drawing.Point(165, 94);
            this.udKeywordCount.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udKeywordCount.Name = "udKeywordCount";
            this.udKeywordCount.Size = new System.Drawing.Size(56, 20);
            this.udKeywordCount.TabIndex = 6;
            this.udKeywordCount.TabStop = false;
            this.udKeywordCount.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udKeywordCount.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbKeywordCondition
            // 
            this.cbKeywordCondition.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem4.Text = "=";
            radListDataItem5.Text = "<";
            radListDataItem6.Text = ">";
            this.cbKeywordCondition.Items.Add(radListDataItem4);
            this.cbKeywordCondition.Items.Add(radListDataItem5);
            this.cbKeywordCondition.Items.Add(radListDataItem6);
            this.cbKeywordCondition.Location = new System.Drawing.Point(75, 96);
            this.cbKeywordCondition.Name = "cbKeywordCondition";
            this.cbKeywordCondition.Size = new System.Drawing.Size(40, 20);
            this.cbKeywordCondition.TabIndex = 4;
            this.cbKeywordCondition.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbKeywordCondition_SelectedIndexChanged);
            // 
            // btnRegX
            // 
            this.btnRegX.Location = new System.Drawing.Point(11, 180);
            this.btnRegX.Name = "btnRegX";
            this.btnRegX.Size = new System.Drawing.Size(61, 25);
            this.btnRegX.TabIndex = 11;
            this.btnRegX.Text = "Evaluate";
            this.btnRegX.Click += new System.EventHandler(this.btnRegX_Click);
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(11, 125);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(45, 18);
            this.radLabel14.TabIndex = 7;
            this.radLabel14.Text = "Log file:";
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(125, 94);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(39, 18);
            this.radLabel13.TabIndex = 5;
            this.radLabel13.Text = "Count:";
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(11, 96);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(58, 18);
            this.radLabel12.TabIndex = 3;
            this.radLabel12.Text = "Condition:";
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.Location = new System.Drawing.Point(138, 21);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(76, 18);
            this.chkMatchCase.TabIndex = 1;
            this.chkMatchCase.Text = "Match case";
            // 
            // txtKeywordExp
            // 
            this.txtKeywordExp.AutoSize = false;
            this.txtKeywordExp.Location = new System.Drawing.Point(11, 42);
            this.txtKeywordExp.Multiline = true;
            this.txtKeywordExp.Name = "txtKeywordExp";
            this.txtKeywordExp.Size = new System.Drawing.Size(216, 40);
            this.txtKeywordExp.TabIndex = 2;
            this.txtKeywordExp.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(11, 21);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(61, 18);
            this.radLabel8.TabIndex = 0;
            this.radLabel8.Text = "Expression:";
            // 
            // tbOnError
            // 
            this.tbOnError.Controls.Add(this.radPanel8);
            this.tbOnError.Controls.Add(this.radPanel7);
            this.tbOnError.Controls.Add(this.radPanel6);
            this.tbOnError.ItemSize = new System.Drawing.SizeF(58F, 28F);
            this.tbOnError.Location = new System.Drawing.Point(10, 37);
            this.tbOnError.Name = "tbOnError";
            this.tbOnError.Size = new System.Drawing.Size(605, 265);
            this.tbOnError.Text = "On Error";
            // 
            // radPanel8
            // 
            this.radPanel8.Controls.Add(this.cbObjectName);
            this.radPanel8.Controls.Add(this.cbObjectType);
            this.radPanel8.Controls.Add(this.radLabel20);
            this.radPanel8.Controls.Add(this.radLabel19);
            this.radPanel8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel8.Location = new System.Drawing.Point(416, 3);
            this.radPanel8.Name = "radPanel8";
            this.radPanel8.Size = new System.Drawing.Size(185, 254);
            this.radPanel8.TabIndex = 2;
            this.radPanel8.Text = "Process Object";
            this.radPanel8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // cbObjectName
            // 
            this.cbObjectName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbObjectName.Location = new System.Drawing.Point(16, 125);
            this.cbObjectName.Name = "cbObjectName";
            this.cbObjectName.Size = new System.Drawing.Size(128, 20);
            this.cbObjectName.TabIndex = 3;
            this.cbObjectName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            this.cbObjectName.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbObjectType
            // 
            this.cbObjectType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbObjectType.Location = new System.Drawing.Point(16, 52);
            this.cbObjectType.Name = "cbObjectType";
            this.cbObjectType.Size = new System.Drawing.Size(128, 20);
            this.cbObjectType.TabIndex = 1;
            this.cbObjectType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbObjectType_SelectedIndexChanged);
            this.cbObjectType.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel20
            // 
            this.radLabel20.Location = new System.Drawing.Point(16, 101);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(75, 18);
            this.radLabel20.TabIndex = 2;
            this.radLabel20.Text = "Object Name:";
            // 
            // radLabel19
            // 
            this.radLabel19.Location = new System.Drawing.Point(16, 27);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(69, 18);
            this.radLabel19.TabIndex = 0;
            this.radLabel19.Text = "Object Type:";
            // 
            // radPanel7
            // 
            this.radPanel7.Controls.Add(this.rbStopAndResched);
            this.radPanel7.Controls.Add(this.rbStop);
            this.radPanel7.Controls.Add(this.rbNextStep);
            this.radPanel7.Controls.Add(this.rbContinue);
            this.radPanel7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel7.Location = new System.Drawing.Point(202, 4);
            this.radPanel7.Name = "radPanel7";
            this.radPanel7.Size = new System.Drawing.Size(208, 254);
            this.radPanel7.TabIndex = 1;
            this.radPanel7.Text = "On Error";
            this.radPanel7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rbStopAndResched
            // 
            this.rbStopAndResched.Location = new System.Drawing.Point(15, 83);
            this.rbStopAndResched.Name = "rbStopAndResched";
            this.rbStopAndResched.Size = new System.Drawing.Size(122, 18);
            this.rbStopAndResched.TabIndex = 2;
            this.rbStopAndResched.Text = "Stop and reschedule";
            this.rbStopAndResched.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbStop
            // 
            this.rbStop.Location = new System.Drawing.Point(15, 55);
            this.rbStop.Name = "rbStop";
            this.rbStop.Size = new System.Drawing.Size(139, 18);
            this.rbStop.TabIndex = 1;
            this.rbStop.Text = "Stop and leave in status";
            this.rbStop.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbNextStep
            // 
            this.rbNextStep.Location = new System.Drawing.Point(15, 111);
            this.rbNextStep.Name = "rbNextStep";
            this.rbNextStep.Size = new System.Drawing.Size(183, 18);
            this.rbNextStep.TabIndex = 3;
            this.rbNextStep.Text = "If in Job, continue with next Step";
            this.rbNextStep.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // rbContinue
            // 
            this.rbContinue.Location = new System.Drawing.Point(15, 27);
            this.rbContinue.Name = "rbContinue";
            this.rbContinue.Size = new System.Drawing.Size(68, 18);
            this.rbContinue.TabIndex = 0;
            this.rbContinue.Text = "Continue:";
            this.rbContinue.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radPanel6
            // 
            this.radPanel6.Controls.Add(this.udDelayMinutes);
            this.radPanel6.Controls.Add(this.udNumRetries);
            this.radPanel6.Controls.Add(this.radLabel18);
            this.radPanel6.Controls.Add(this.radLabel17);
            this.radPanel6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel6.Location = new System.Drawing.Point(4, 5);
            this.radPanel6.Name = "radPanel6";
            this.radPanel6.Size = new System.Drawing.Size(192, 254);
            this.radPanel6.TabIndex = 0;
            this.radPanel6.Text = "Retry";
            this.radPanel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // udDelayMinutes
            // 
            this.udDelayMinutes.Location = new System.Drawing.Point(117, 51);
            this.udDelayMinutes.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udDelayMinutes.Name = "udDelayMinutes";
            this.udDelayMinutes.Size = new System.Drawing.Size(64, 20);
            this.udDelayMinutes.TabIndex = 3;
            this.udDelayMinutes.TabStop = false;
            this.udDelayMinutes.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udDelayMinutes.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // udNumRetries
            // 
            this.udNumRetries.Location = new System.Drawing.Point(117, 25);
            this.udNumRetries.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udNumRetries.Name = "udNumRetries";
            this.udNumRetries.Size = new System.Drawing.Size(64, 20);
            this.udNumRetries.TabIndex = 1;
            this.udNumRetries.TabStop = false;
            this.udNumRetries.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.udNumRetries.ValueChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel18
            // 
            this.radLabel18.Location = new System.Drawing.Point(13, 51);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(79, 18);
            this.radLabel18.TabIndex = 2;
            this.radLabel18.Text = "Delay minutes:";
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(13, 27);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(97, 18);
            this.radLabel17.TabIndex = 0;
            this.radLabel17.Text = "Number of retries:";
            // 
            // tbNotification
            // 
            this.tbNotification.Controls.Add(this.radPanel10);
            this.tbNotification.Controls.Add(this.radPanel9);
            this.tbNotification.ItemSize = new System.Drawing.SizeF(75F, 28F);
            this.tbNotification.Location = new System.Drawing.Point(10, 37);
            this.tbNotification.Name = "tbNotification";
            this.tbNotification.Size = new System.Drawing.Size(605, 265);
            this.tbNotification.Text = "Notification";
            // 
            // radPanel10
            // 
            this.radPanel10.Controls.Add(this.radGroupBox4);
            this.radPanel10.Controls.Add(this.chkSuccessLog);
            this.radPanel10.Controls.Add(this.chkFailureLog);
            this.radPanel10.Controls.Add(this.chkStartLog);
            this.radPanel10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel10.Location = new System.Drawing.Point(379, 15);
            this.radPanel10.Name = "radPanel10";
            this.radPanel10.Size = new System.Drawing.Size(208, 244);
            this.radPanel10.TabIndex = 1;
            this.radPanel10.Text = "History";
            this.radPanel10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.chkWindowsEvent);
            this.radGroupBox4.Controls.Add(this.chkCustom);
            this.radGroupBox4.Controls.Add(this.chkHistory);
            this.radGroupBox4.HeaderText = "Log to";
            this.radGroupBox4.Location = new System.Drawing.Point(9, 99);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(185, 137);
            this.radGroupBox4.TabIndex = 0;
            this.radGroupBox4.Text = "Log to";
            // 
            // chkWindowsEvent
            // 
            this.chkWindowsEvent.Location = new System.Drawing.Point(15, 48);
            this.chkWindowsEvent.Name = "chkWindowsEvent";
            this.chkWindowsEvent.Size = new System.Drawing.Size(118, 18);
            this.chkWindowsEvent.TabIndex = 1;
            this.chkWindowsEvent.Text = "Windows Event Log";
            this.chkWindowsEvent.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkCustom
            // 
            this.chkCustom.Location = new System.Drawing.Point(15, 72);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(59, 18);
            this.chkCustom.TabIndex = 2;
            this.chkCustom.Text = "Custom";
            this.chkCustom.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkHistory
            // 
            this.chkHistory.Location = new System.Drawing.Point(15, 24);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(56, 18);
            this.chkHistory.TabIndex = 0;
            this.chkHistory.Text = "History";
            this.chkHistory.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkSuccessLog
            // 
            this.chkSuccessLog.Location = new System.Drawing.Point(9, 44);
            this.chkSuccessLog.Name = "chkSuccessLog";
            this.chkSuccessLog.Size = new System.Drawing.Size(59, 18);
            this.chkSuccessLog.TabIndex = 1;
            this.chkSuccessLog.Text = "Success";
            this.chkSuccessLog.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkFailureLog
            // 
            this.chkFailureLog.Location = new System.Drawing.Point(9, 66);
            this.chkFailureLog.Name = "chkFailureLog";
            this.chkFailureLog.Size = new System.Drawing.Size(53, 18);
            this.chkFailureLog.TabIndex = 2;
            this.chkFailureLog.Text = "Failure";
            this.chkFailureLog.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkStartLog
            // 
            this.chkStartLog.Location = new System.Drawing.Point(9, 23);
            this.chkStartLog.Name = "chkStartLog";
            this.chkStartLog.Size = new System.Drawing.Size(44, 18);
            this.chkStartLog.TabIndex = 0;
            this.chkStartLog.Text = "Start";
            this.chkStartLog.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radPanel9
            // 
            this.radPanel9.Controls.Add(this.radPageView2);
            this.radPanel9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radPanel9.Location = new System.Drawing.Point(4, 15);
            this.radPanel9.Name = "radPanel9";
            this.radPanel9.Size = new System.Drawing.Size(368, 244);
            this.radPanel9.TabIndex = 0;
            this.radPanel9.Text = "Alert info";
            this.radPanel9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radPageView2
            // 
            this.radPageView2.Controls.Add(this.radPageViewPage6);
            this.radPageView2.Controls.Add(this.radPageViewPage7);
            this.radPageView2.Controls.Add(this.radPageViewPage8);
            this.radPageView2.DefaultPage = this.radPageViewPage6;
            this.radPageView2.Location = new System.Drawing.Point(3, 25);
            this.radPageView2.Name = "radPageView2";
            this.radPageView2.SelectedPage = this.radPageViewPage6;
            this.radPageView2.Size = new System.Drawing.Size(362, 216);
            this.radPageView2.TabIndex = 0;
            this.radPageView2.Text = "radPageView2";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView2.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
            // 
            // radPageViewPage6
            // 
            this.radPageViewPage6.Controls.Add(this.btnAttachStart);
            this.radPageViewPage6.Controls.Add(this.radLabel22);
            this.radPageViewPage6.Controls.Add(this.radLabel21);
            this.radPageViewPage6.Controls.Add(this.txtFileNameStart);
            this.radPageViewPage6.Controls.Add(this.txtStart);
            this.radPageViewPage6.Controls.Add(this.cbStart);
            this.radPageViewPage6.Controls.Add(this.chkAppFileStart);
            this.radPageViewPage6.Controls.Add(this.chkAttachFileStart);
            this.radPageViewPage6.Controls.Add(this.chkStart);
            this.radPageViewPage6.ItemSize = new System.Drawing.SizeF(40F, 28F);
            this.radPageViewPage6.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage6.Name = "radPageViewPage6";
            this.radPageViewPage6.Size = new System.Drawing.Size(341, 168);
            this.radPageViewPage6.Text = "Start";
            // 
            // radLabel22
            // 
            this.radLabel22.Location = new System.Drawing.Point(2, 60);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(51, 18);
            this.radLabel22.TabIndex = 3;
            this.radLabel22.Text = "Add text:";
            // 
            // radLabel21
            // 
            this.radLabel21.Location = new System.Drawing.Point(2, 35);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(52, 18);
            this.radLabel21.TabIndex = 1;
            this.radLabel21.Text = "Alert List:";
            // 
            // txtFileNameStart
            // 
            this.txtFileNameStart.Location = new System.Drawing.Point(83, 144);
            this.txtFileNameStart.Name = "txtFileNameStart";
            this.txtFileNameStart.Size = new System.Drawing.Size(238, 20);
            this.txtFileNameStart.TabIndex = 7;
            // 
            // txtStart
            // 
            this.txtStart.AutoSize = false;
            this.txtStart.Location = new System.Drawing.Point(69, 60);
            this.txtStart.MaxLength = 256;
            this.txtStart.Multiline = true;
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(250, 35);
            this.txtStart.TabIndex = 4;
            // 
            // cbStart
            // 
            this.cbStart.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbStart.Location = new System.Drawing.Point(69, 35);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(175, 20);
            this.cbStart.TabIndex = 2;
            this.cbStart.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            // 
            // chkAppFileStart
            // 
            this.chkAppFileStart.Location = new System.Drawing.Point(2, 106);
            this.chkAppFileStart.Name = "chkAppFileStart";
            this.chkAppFileStart.Size = new System.Drawing.Size(195, 18);
            this.chkAppFileStart.TabIndex = 5;
            this.chkAppFileStart.Text = "Attach Log File (On Exit Action tab)";
            this.chkAppFileStart.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkAttachFileStart
            // 
            this.chkAttachFileStart.Location = new System.Drawing.Point(2, 142);
            this.chkAttachFileStart.Name = "chkAttachFileStart";
            this.chkAttachFileStart.Size = new System.Drawing.Size(73, 18);
            this.chkAttachFileStart.TabIndex = 6;
            this.chkAttachFileStart.Text = "Attach file:";
            this.chkAttachFileStart.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkStart
            // 
            this.chkStart.Location = new System.Drawing.Point(2, 7);
            this.chkStart.Name = "chkStart";
            this.chkStart.Size = new System.Drawing.Size(92, 18);
            this.chkStart.TabIndex = 0;
            this.chkStart.Text = "Notify on start";
            this.chkStart.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radPageViewPage7
            // 
            this.radPageViewPage7.Controls.Add(this.btnAttachSuccess);
            this.radPageViewPage7.Controls.Add(this.radLabel23);
            this.radPageViewPage7.Controls.Add(this.radLabel24);
            this.radPageViewPage7.Controls.Add(this.txtFileNameSuccess);
            this.radPageViewPage7.Controls.Add(this.txtSuccess);
            this.radPageViewPage7.Controls.Add(this.cbSuccess);
            this.radPageViewPage7.Controls.Add(this.chkAppFileSuccess);
            this.radPageViewPage7.Controls.Add(this.chkAttachFileSuccess);
            this.radPageViewPage7.Controls.Add(this.chkSuccess);
            this.radPageViewPage7.ItemSize = new System.Drawing.SizeF(55F, 28F);
            this.radPageViewPage7.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage7.Name = "radPageViewPage7";
            this.radPageViewPage7.Size = new System.Drawing.Size(341, 168);
            this.radPageViewPage7.Text = "Success";
            // 
            // radLabel23
            // 
            this.radLabel23.Location = new System.Drawing.Point(2, 60);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(51, 18);
            this.radLabel23.TabIndex = 3;
            this.radLabel23.Text = "Add text:";
            // 
            // radLabel24
            // 
            this.radLabel24.Location = new System.Drawing.Point(2, 35);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(52, 18);
            this.radLabel24.TabIndex = 1;
            this.radLabel24.Text = "Alert List:";
            // 
            // txtFileNameSuccess
            // 
            this.txtFileNameSuccess.Location = new System.Drawing.Point(81, 142);
            this.txtFileNameSuccess.Name = "txtFileNameSuccess";
            this.txtFileNameSuccess.Size = new System.Drawing.Size(238, 20);
            this.txtFileNameSuccess.TabIndex = 7;
            this.txtFileNameSuccess.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtSuccess
            // 
            this.txtSuccess.AutoSize = false;
            this.txtSuccess.Location = new System.Drawing.Point(67, 60);
            this.txtSuccess.MaxLength = 256;
            this.txtSuccess.Multiline = true;
            this.txtSuccess.Name = "txtSuccess";
            this.txtSuccess.Size = new System.Drawing.Size(250, 35);
            this.txtSuccess.TabIndex = 4;
            this.txtSuccess.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbSuccess
            // 
            this.cbSuccess.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbSuccess.Location = new System.Drawing.Point(67, 35);
            this.cbSuccess.Name = "cbSuccess";
            this.cbSuccess.Size = new System.Drawing.Size(175, 20);
            this.cbSuccess.TabIndex = 2;
            this.cbSuccess.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            this.cbSuccess.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // chkAppFileSuccess
            // 
            this.chkAppFileSuccess.Location = new System.Drawing.Point(2, 106);
            this.chkAppFileSuccess.Name = "chkAppFileSuccess";
            this.chkAppFileSuccess.Size = new System.Drawing.Size(195, 18);
            this.chkAppFileSuccess.TabIndex = 5;
            this.chkAppFileSuccess.Text = "Attach Log File (On Exit Action tab)";
            this.chkAppFileSuccess.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkAttachFileSuccess
            // 
            this.chkAttachFileSuccess.Location = new System.Drawing.Point(2, 142);
            this.chkAttachFileSuccess.Name = "chkAttachFileSuccess";
            this.chkAttachFileSuccess.Size = new System.Drawing.Size(73, 18);
            this.chkAttachFileSuccess.TabIndex = 6;
            this.chkAttachFileSuccess.Text = "Attach file:";
            this.chkAttachFileSuccess.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkSuccess
            // 
            this.chkSuccess.Location = new System.Drawing.Point(2, 7);
            this.chkSuccess.Name = "chkSuccess";
            this.chkSuccess.Size = new System.Drawing.Size(107, 18);
            this.chkSuccess.TabIndex = 0;
            this.chkSuccess.Text = "Notify on success";
            this.chkSuccess.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radPageViewPage8
            // 
            this.radPageViewPage8.Controls.Add(this.btnAttachFailure);
            this.radPageViewPage8.Controls.Add(this.radLabel25);
            this.radPageViewPage8.Controls.Add(this.radLabel26);
            this.radPageViewPage8.Controls.Add(this.txtFileNameFailure);
            this.radPageViewPage8.Controls.Add(this.txtFailure);
            this.radPageViewPage8.Controls.Add(this.cbFailure);
            this.radPageViewPage8.Controls.Add(this.chkAppFileFailure);
            this.radPageViewPage8.Controls.Add(this.chkAttachFileFailure);
            this.radPageViewPage8.Controls.Add(this.chkFailure);
            this.radPageViewPage8.ItemSize = new System.Drawing.SizeF(49F, 28F);
            this.radPageViewPage8.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage8.Name = "radPageViewPage8";
            this.radPageViewPage8.Size = new System.Drawing.Size(341, 168);
            this.radPageViewPage8.Text = "Failure";
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(2, 60);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(51, 18);
            this.radLabel25.TabIndex = 3;
            this.radLabel25.Text = "Add text:";
            // 
            // radLabel26
            // 
            this.radLabel26.Location = new System.Drawing.Point(2, 35);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(52, 18);
            this.radLabel26.TabIndex = 1;
            this.radLabel26.Text = "Alert List:";
            // 
            // txtFileNameFailure
            // 
            this.txtFileNameFailure.Location = new System.Drawing.Point(81, 142);
            this.txtFileNameFailure.Name = "txtFileNameFailure";
            this.txtFileNameFailure.Size = new System.Drawing.Size(238, 20);
            this.txtFileNameFailure.TabIndex = 7;
            this.txtFileNameFailure.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtFailure
            // 
            this.txtFailure.AutoSize = false;
            this.txtFailure.Location = new System.Drawing.Point(67, 60);
            this.txtFailure.MaxLength = 256;
            this.txtFailure.Multiline = true;
            this.txtFailure.Name = "txtFailure";
            this.txtFailure.Size = new System.Drawing.Size(250, 35);
            this.txtFailure.TabIndex = 4;
            this.txtFailure.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbFailure
            // 
            this.cbFailure.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbFailure.Location = new System.Drawing.Point(67, 35);
            this.cbFailure.Name = "cbFailure";
            this.cbFailure.Size = new System.Drawing.Size(175, 20);
            this.cbFailure.TabIndex = 2;
            this.cbFailure.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChange);
            this.cbFailure.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // chkAppFileFailure
            // 
            this.chkAppFileFailure.Location = new System.Drawing.Point(2, 106);
            this.chkAppFileFailure.Name = "chkAppFileFailure";
            this.chkAppFileFailure.Size = new System.Drawing.Size(195, 18);
            this.chkAppFileFailure.TabIndex = 5;
            this.chkAppFileFailure.Text = "Attach Log File (On Exit Action tab)";
            this.chkAppFileFailure.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkAttachFileFailure
            // 
            this.chkAttachFileFailure.Location = new System.Drawing.Point(2, 142);
            this.chkAttachFileFailure.Name = "chkAttachFileFailure";
            this.chkAttachFileFailure.Size = new System.Drawing.Size(73, 18);
            this.chkAttachFileFailure.TabIndex = 6;
            this.chkAttachFileFailure.Text = "Attach file:";
            this.chkAttachFileFailure.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkFailure
            // 
            this.chkFailure.Location = new System.Drawing.Point(2, 7);
            this.chkFailure.Name = "chkFailure";
            this.chkFailure.Size = new System.Drawing.Size(101, 18);
            this.chkFailure.TabIndex = 0;
            this.chkFailure.Text = "Notify on failure";
            this.chkFailure.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // tbOutput
            // 
            this.tbOutput.Controls.Add(this.radGroupBox5);
            this.tbOutput.ItemSize = new System.Drawing.SizeF(52F, 28F);
            this.tbOutput.Location = new System.Drawing.Point(10, 37);
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.Size = new System.Drawing.Size(605, 265);
            this.tbOutput.Text = "Output";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.lblRetention);
            this.radGroupBox5.Controls.Add(this.btnCalendar);
            this.radGroupBox5.Controls.Add(this.btnOutputFileParam);
            this.radGroupBox5.Controls.Add(this.btnOutputFile);
            this.radGroupBox5.Controls.Add(this.txtOutputAppFile);
            this.radGroupBox5.Controls.Add(this.lblRet);
            this.radGroupBox5.Controls.Add(this.lblOutput);
            this.radGroupBox5.HeaderText = "";
            this.radGroupBox5.Location = new System.Drawing.Point(3, 3);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(594, 234);
            this.radGroupBox5.TabIndex = 0;
            // 
            // lblRetention
            // 
            this.lblRetention.Location = new System.Drawing.Point(87, 55);
            this.lblRetention.Name = "lblRetention";
            this.lblRetention.Size = new System.Drawing.Size(61, 18);
            this.lblRetention.TabIndex = 26;
            // 
            // btnCalendar
            // 
            this.btnCalendar.Location = new System.Drawing.Point(312, 55);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(75, 25);
            this.btnCalendar.TabIndex = 25;
            this.btnCalendar.Text = "Calendar";
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // txtOutputAppFile
            // 
            this.txtOutputAppFile.Location = new System.Drawing.Point(87, 24);
            this.txtOutputAppFile.Name = "txtOutputAppFile";
            this.txtOutputAppFile.Size = new System.Drawing.Size(224, 20);
            this.txtOutputAppFile.TabIndex = 2;
            this.txtOutputAppFile.TextChanged += new System.EventHandler(this.FormChange);
            this.txtOutputAppFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtOperation_DragDrop);
            this.txtOutputAppFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtOperation_DragEnter);
            // 
            // lblRet
            // 
            this.lblRet.Location = new System.Drawing.Point(16, 55);
            this.lblRet.Name = "lblRet";
            this.lblRet.Size = new System.Drawing.Size(57, 18);
            this.lblRet.TabIndex = 1;
            this.lblRet.Text = "Retention:";
            // 
            // lblOutput
            // 
            this.lblOutput.Location = new System.Drawing.Point(16, 24);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(64, 18);
            this.lblOutput.TabIndex = 0;
            this.lblOutput.Text = "Output File:";
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(0, 392);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 111;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(43, 382);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(120, 25);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "Operation Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(545, 382);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 15;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(390, 382);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmOperation
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(631, 412);
            this.Controls.Add(this.radLabel31);
            this.Controls.Add(this.radLabel30);
            this.Controls.Add(this.radLabel29);
            this.Controls.Add(this.radLabel28);
            this.Controls.Add(this.radLabel27);
            this.Controls.Add(this.btnScheduleProperties);
            this.Controls.Add(this.cbSchedName);
            this.Controls.Add(this.btnNewSchedule);
            this.Controls.Add(this.btnRunbook);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.cbParamList);
            this.Controls.Add(this.chkRunOnce);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.tbPageView);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOperation";
            this.RootElement.ApplyShapeToControl = true;
            this.hlpOperationHtml.SetShowHelp(this, false);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "`";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmOperation_Closing);
            this.Load += new System.EventHandler(this.FrmOperation_Load);
            this.mnuOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkingDirBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewComputerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInteract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseCodeFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCodeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWizard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogFileParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppLogFileBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttachFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutputFileParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutputFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScheduleProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnComputerGroupProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSchedName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParamList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunOnce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPageView)).EndInit();
            this.tbPageView.ResumeLayout(false);
            this.tbOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseComputerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComputerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodeFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.tbOnExitAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).EndInit();
            this.radPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMoreSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMoreMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMoreThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTerminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udLessThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLessSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLessMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udExitCodeCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExitCodeCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExitCodeEval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExitCodeExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).EndInit();
            this.radPanel4.ResumeLayout(false);
            this.radPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppLogFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udKeywordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeywordCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywordExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            this.tbOnError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel8)).EndInit();
            this.radPanel8.ResumeLayout(false);
            this.radPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbObjectName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel7)).EndInit();
            this.radPanel7.ResumeLayout(false);
            this.radPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbStopAndResched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNextStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel6)).EndInit();
            this.radPanel6.ResumeLayout(false);
            this.radPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDelayMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            this.tbNotification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel10)).EndInit();
            this.radPanel10.ResumeLayout(false);
            this.radPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel9)).EndInit();
            this.radPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).EndInit();
            this.radPageView2.ResumeLayout(false);
            this.radPageViewPage6.ResumeLayout(false);
            this.radPageViewPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStart)).EndInit();
            this.radPageViewPage7.ResumeLayout(false);
            this.radPageViewPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccess)).EndInit();
            this.radPageViewPage8.ResumeLayout(false);
            this.radPageViewPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileNameFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppFileFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttachFileFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailure)).EndInit();
            this.tbOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            this.radGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRetention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputAppFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
