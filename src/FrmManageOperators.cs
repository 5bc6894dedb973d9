/*
 * A dialog for creating, editing and copying one operator record in an application group: who is
 * notified, by email, alternate email or pager, and on which weekdays between which hours.
 * Construction builds the controls, registers the seven day checkboxes and fourteen time pickers
 * in Sunday-to-Saturday order, and then loads the record into the controls. Edits route through
 * Form_Changed, which gates the OK and Apply buttons. Saving copies the controls back into the
 * same data object and sends it to a remote facade, adding it in add mode and updating it
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;

using Telerik.WinControls.UI;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin {
    /// <summary>
    /// FrmManageOperators.cs
    /// </summary>
    /// 
    public class FrmManageOperators : BaseMultiListUpdateForm {
        #region Private Declarations

        /// <summary>
        /// Remote operators facade, fetched once by GetOperatorObject and reused for every later
        /// save.
        /// </summary>
        private IFacade operators;
        private string appName;
        /// <summary>
        /// Null from the default constructor, empty from the add constructor, or the record's name
        /// from the update constructor; after each successful save it holds the saved name.
        /// </summary>
        private string operatorName;
        /// <summary>
        /// True while the record has never been saved; UpdateOperator uses it to pick add over
        /// update, and a successful AddOperator clears it.
        /// </summary>
        private bool bAddMode;
        private TreeView tv; //tree view node
        private RadListView lv; //list view of the datagrid
        /// <summary>
        /// The record being edited; it stays null in add mode until the first save creates it, and
        /// a copy reuses the same object.
        /// </summary>
        private OperatorData od;
        /// <summary>
        /// Node whose list is refreshed after a save; when none is passed in, ListOperator looks it
        /// up by application name.
        /// </summary>
        private OperatorNode operatorNode;
        /// <summary>
        /// Start-time pickers, registered in day order so the same index selects the same weekday
        /// as operatorDays.
        /// </summary>
        private OperatorStartTime startTimes;
        private OperatorEndTime endTimes;
        private OperatorDays operatorDays;
        #endregion

        private HelpProvider hlpManageOperatorsHtml;
        private System.Windows.Forms.ToolTip ttOperator;
        private RadPageView radPageView1;
        private RadButton btnOk;
        private RadButton btnApply;
        private RadButton btnCancel;
        private RadPageViewPage radPageViewPage1;
        private RadPanel radPanel1;
        private RadPageView radPageView2;
        private RadPageViewPage radPageViewPage2;
        private RadTextBox txtEmail;
        private RadCheckBox chkAltEmailFormat;
        private RadCheckBox chkEmailFormat;
        private RadCheckBox chkEmail;
        private RadPageViewPage radPageViewPage3;
        private global::Telerik.WinControls.UI.RadLabel lblLastMod;
        private global::Telerik.WinControls.UI.RadLabel radLabel1;
        private global::Telerik.WinControls.UI.RadPanel radPanel2;
        private global::Telerik.WinControls.UI.RadCheckBox chkSat;
        private global::Telerik.WinControls.UI.RadCheckBox chkFri;
        private global::Telerik.WinControls.UI.RadCheckBox chkThu;
        private global::Telerik.WinControls.UI.RadCheckBox chkWed;
        private global::Telerik.WinControls.UI.RadCheckBox chkTue;
        private global::Telerik.WinControls.UI.RadCheckBox chkMon;
        private global::Telerik.WinControls.UI.RadCheckBox chkSun;
        private global::Telerik.WinControls.UI.RadLabel radLabel2;
        private global::Telerik.WinControls.UI.RadLabel radLabel4;
        private global::Telerik.WinControls.UI.RadCheckBox chkEnabled;
        private global::Telerik.WinControls.UI.RadTextBox txtName;
        private global::Telerik.WinControls.UI.RadTextBox txtPagerEmail;
        private global::Telerik.WinControls.UI.RadCheckBox chkPagerFormat;
        private global::Telerik.WinControls.UI.RadCheckBox chkPagerEmailAddr;
        private global::Telerik.WinControls.UI.RadButton btnRunbook;
        private global::Telerik.WinControls.UI.RadButton btnCopy;
        private global::Telerik.WinControls.UI.RadLabel lblPagerEmail;
        private global::Telerik.WinControls.UI.RadTextBox txtAltEmail;
        private RadTimePicker dtEndSat;
        private RadTimePicker dtEndFri;
        private RadTimePicker dtEndThu;
        private RadTimePicker dtEndWed;
        private RadTimePicker dtEndTue;
        private RadTimePicker dtEndMon;
        private RadTimePicker dtEndSun;
        private RadTimePicker dtStartSat;
        private RadTimePicker dtStartFri;
        private RadTimePicker dtStartThu;
        private RadTimePicker dtStartWed;
        private RadTimePicker dtStartTue;
        private RadTimePicker dtStartMon;
        private RadTimePicker dtStartSun;
        private IContainer components;

        #region Constructors

        /// <summary>
        /// Default Constructor class.
        /// </summary>
        public FrmManageOperators() {
            InitializeComponent();
            // appName must be set before Init, because ListOperator builds its lookup keys from
            // it.
            appName = FrmMain.CurrentAppName;
            Init();
        }

        /// <summary>
        /// Runs after the controls exist and before ListOperator, since GetDayAndTimes reads these
        /// three day-indexed collections.
        /// </summary>
        private void InitializeForm() {
            startTimes = new OperatorStartTime(this);
            startTimes.AddStartTime(dtStartSun);
            startTimes.AddStartTime(dtStartMon);
            startTimes.AddStartTime(dtStartTue);
            startTimes.AddStartTime(dtStartWed);
            startTimes.AddStartTime(dtStartThu);
            startTimes.AddStartTime(dtStartFri);
            startTimes.AddStartTime(dtStartSat);

            endTimes = new OperatorEndTime(this);
            endTimes.AddEndTime(dtEndSun);
            endTimes.AddEndTime(dtEndMon);
            endTimes.AddEndTime(dtEndTue);
            endTimes.AddEndTime(dtEndWed);
            endTimes.AddEndTime(dtEndThu);
            endTimes.AddEndTime(dtEndFri);
            endTimes.AddEndTime(dtEndSat);

            operatorDays = new OperatorDays(this);
            operatorDays.AddDay(chkSun);
            operatorDays.AddDay(chkMon);
            operatorDays.AddDay(chkTue);
            operatorDays.AddDay(chkWed);
            operatorDays.AddDay(chkThu);
            operatorDays.AddDay(chkFri);
            operatorDays.AddDay(chkSat);

            AdminHelp.SetHelp(this, hlpManageOperatorsHtml, Enum.GetName(typeof(HelpTopics),
                HelpTopics.Operators));
            // Starts with OK and Apply disabled so nothing can be saved before an edit.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
        }

        private void Init() {
            InitializeForm();
            ListOperator();
            // ListOperator has already set the base title by mode, so the group name is appended
            // to "New Operator" or "Operator Properties".
            Text = Text + " - Application Group: " + appName;
        }

        /// <summary>
        /// Fields are set before InitializeComponent and Init, so ListOperator sees the passed
        /// node, name and application group.
        /// </summary>
        private void OnLoad(TreeView tv, RadListView lv, string operatorName, OperatorNode on) {
            this.tv = tv;
            this.lv = lv;
            operatorNode = on;
            if (on != null) {
                appName = on.appName;
            }
            else {
                appName = FrmMain.CurrentAppName;
            }
            this.operatorName = operatorName;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Specialized Add constructor class.
        /// </summary>
        /// <param name="tv">TreeView node</param>
        /// <param name="lv">Data grid node</param>
        public FrmManageOperators(TreeView tv, RadListView lv, OperatorNode on) {
            // Passes an empty name, which ListOperator treats as add mode.
            OnLoad(tv, lv, "", on);
        }

        /// <summary>
        /// Specialized Update constructor class.
        /// </summary>
        /// <param name="tv">TreeView node</param>
        /// <param name="lv">Data grid node</param>
        /// <param name="operatorName">Operator name</param>
        public FrmManageOperators(TreeView tv, RadListView lv, string operatorName, OperatorNode on) {
            OnLoad(tv, lv, operatorName, on);
            // Greys the name box, which ListOperator has already made read-only because a name was
            // given.
            txtName.BackColor = Color.Silver;
        }

        #endregion

        #region Constructor Worker Methods

        private void LoadComputers() {
        }

        /// <summary>
        /// Bit i of DaysAvailable, tested with the mask from MyMathUtil.Exp(i), sets checkbox i,
        /// and each day's two pickers are enabled only when its box is checked. Index 0 is Sunday
        /// and 6 is Saturday, matching the order used in InitializeForm.
        /// </summary>
        private void GetDayAndTimes() {
            //days          
            for (int i = 0; i < 7; i++) {
                if (Convert.ToBoolean(od.DaysAvailable &
                                      MyMathUtil.Exp(i)))
                    operatorDays[i].Checked = true;
                else
                    operatorDays[i].Checked = false;

                startTimes[i].Enabled
                    = operatorDays[i].Checked;
                endTimes[i].Enabled
                    = operatorDays[i].Checked;
            }

            dtStartSun.Value = od.NotifySunBTime;
            dtStartMon.Value = od.NotifyMonBTime;
            dtStartTue.Value = od.NotifyTueBTime;
            dtStartWed.Value = od.NotifyWedBTime;
            dtStartThu.Value = od.NotifyThuBTime;
            dtStartFri.Value = od.NotifyFriBTime;
            dtStartSat.Value = od.NotifySatBTime;

            dtEndSun.Value = od.NotifySunETime;
            dtEndMon.Value = od.NotifyMonETime;
            dtEndTue.Value = od.NotifyTueETime;
            dtEndWed.Value = od.NotifyWedETime;
            dtEndThu.Value = od.NotifyThuETime;
            dtEndFri.Value = od.NotifyFriETime;
            dtEndSat.Value = od.NotifySatETime;
        }

        /// <summary>
        /// The inverse of the time half of GetDayAndTimes; it writes all fourteen times whether or
        /// not the day is checked.
        /// </summary>
        private void SetDayAndTimes() {
            //days
            od.NotifySunBTime = Convert.ToDateTime(dtStartSun.Value);
            od.NotifyMonBTime = Convert.ToDateTime(dtStartMon.Value);
            od.NotifyTueBTime = Convert.ToDateTime(dtStartTue.Value);
            od.NotifyWedBTime = Convert.ToDateTime(dtStartWed.Value);
            od.NotifyThuBTime = Convert.ToDateTime(dtStartThu.Value);
            od.NotifyFriBTime = Convert.ToDateTime(dtStartFri.Value);
            od.NotifySatBTime = Convert.ToDateTime(dtStartSat.Value);

            od.NotifySunETime = Convert.ToDateTime(dtEndSun.Value);
            od.NotifyMonETime = Convert.ToDateTime(dtEndMon.Value);
            od.NotifyTueETime = Convert.ToDateTime(dtEndTue.Value);
            od.NotifyWedETime = Convert.ToDateTime(dtEndWed.Value);
            od.NotifyThuETime = Convert.ToDateTime(dtEndThu.Value);
            od.NotifyFriETime = Convert.ToDateTime(dtEndFri.Value);
            od.NotifySatETime = Convert.ToDateTime(dtEndSat.Value);
        }

        private void ListOperator() {
            #region Check for add

            // A null or empty name means add mode; the title and read-only name box separate the
            // two modes.
            if ((operatorName == null) || (operatorName.Length == 0)) {
                bAddMode = true;
                Text = "New Operator";

                btnCopy.Visible = false;
            }
            else {
                txtName.TabStop = false;
                txtName.ReadOnly = true;
                Text = "Operator Properties";
                bAddMode = false;
            }

            #endregion

            #region Pull operator record

            // The empty name from the add constructor still passes this test, so the lookup runs
            // with key appName alone; the default constructor skips it.
            if (operatorName != null) {
                if (operatorNode == null) {
                    // The node is found under the application name plus "Operator", and its list
                    // is loaded on first use when Operators is still null.
                    operatorNode = (OperatorNode)ApplicationNode.AllTopNodes[appName + "Operator"];
                    if (operatorNode.Operators == null) {
                        operatorNode.sortedList = OperatorNode.Oper.Items(appName);
                    }
                }
                // Records are keyed by application name followed by operator name.
                od = (OperatorData)operatorNode.Operators[appName + operatorName];
            }

            #endregion

            #region populate screen controls

            if (od != null) {
                // Stored for lblLastMod_Click to show as a tooltip.
                this.lblLastMod.Tag = od.ModUser + ", " + od.ModDate;
                txtName.Text = od.Name;
                LoadComputers();
                txtEmail.Text = od.EmailAddress;
                txtAltEmail.Text = od.AlternateEmailAddress;
                txtPagerEmail.Text = od.PagerEmailAddress;
                chkPagerEmailAddr.Checked = od.NotifyByPager;
                chkEmail.Checked = od.NotifyByEmail;
                chkEnabled.Checked = od.Enabled;
                chkEmailFormat.Checked = od.EmailFormat == EmailMessageFormat.HTML ? true : false;
                chkAltEmailFormat.Checked = od.AlternateEmailFormat == EmailMessageFormat.HTML ? true : false;
                chkPagerFormat.Checked = od.PagerFormat == EmailMessageFormat.HTML ? true : false;
                GetDayAndTimes();
            }
            else {
                LoadComputers();
            }
            #endregion

            // Filling the text boxes and pickers fires their TextChanged and ValueChanged
            // handlers, which can enable OK and Apply, so they are disabled again here after
            // loading.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);

            #region manage buttons

            if (bAddMode == false) {
                btnCopy.Visible = true;
            }

            #endregion
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.hlpManageOperatorsHtml = new System.Windows.Forms.HelpProvider();
            this.ttOperator = new System.Windows.Forms.ToolTip(this.components);
            this.btnRunbook = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.dtEndSat = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndFri = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndThu = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndWed = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndTue = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndMon = new Telerik.WinControls.UI.RadTimePicker();
            this.dtEndSun = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartSat = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartFri = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartThu = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartWed = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartTue = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartMon = new Telerik.WinControls.UI.RadTimePicker();
            this.dtStartSun = new Telerik.WinControls.UI.RadTimePicker();
            this.chkSat = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFri = new Telerik.WinControls.UI.RadCheckBox();
            this.chkThu = new Telerik.WinControls.UI.RadCheckBox();
            this.chkWed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkTue = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMon = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSun = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radPageView2 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblPagerEmail = new Telerik.WinControls.UI.RadLabel();
            this.txtAltEmail = new Telerik.WinControls.UI.RadTextBox();
            this.txtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.chkAltEmailFormat = new Telerik.WinControls.UI.RadCheckBox();
            this.chkEmailFormat = new Telerik.WinControls.UI.RadCheckBox();
            this.chkEmail = new Telerik.WinControls.UI.RadCheckBox();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.txtPagerEmail = new Telerik.WinControls.UI.RadTextBox();
            this.chkPagerFormat = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPagerEmailAddr = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).BeginInit();
            this.radPageView2.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagerEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAltEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAltEmailFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail)).BeginInit();
            this.radPageViewPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagerEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPagerFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPagerEmailAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRunbook
            // 
            this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
            this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRunbook.Location = new System.Drawing.Point(253, 1);
            this.btnRunbook.Name = "btnRunbook";
            this.btnRunbook.Size = new System.Drawing.Size(22, 22);
            this.btnRunbook.TabIndex = 118;
            this.ttOperator.SetToolTip(this.btnRunbook, "Runbook");
            this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(230, 1);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(22, 22);
            this.btnCopy.TabIndex = 117;
            this.ttOperator.SetToolTip(this.btnCopy, "Copy Operator");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(54, 3);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 27);
            this.txtName.TabIndex = 116;
            this.txtName.TextChanged += new System.EventHandler(this.Form_Changed);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(381, 3);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(82, 26);
            this.chkEnabled.TabIndex = 115;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.Click += new System.EventHandler(this.Form_Changed);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(8, 3);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(57, 26);
            this.radLabel4.TabIndex = 114;
            this.radLabel4.Text = "Name:";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.dtEndSat);
            this.radPanel2.Controls.Add(this.dtEndFri);
            this.radPanel2.Controls.Add(this.dtEndThu);
            this.radPanel2.Controls.Add(this.dtEndWed);
            this.radPanel2.Controls.Add(this.dtEndTue);
            this.radPanel2.Controls.Add(this.dtEndMon);
            this.radPanel2.Controls.Add(this.dtEndSun);
            this.radPanel2.Controls.Add(this.dtStartSat);
            this.radPanel2.Controls.Add(this.dtStartFri);
            this.radPanel2.Controls.Add(this.dtStartThu);
            this.radPanel2.Controls.Add(this.dtStartWed);
            this.radPanel2.Controls.Add(this.dtStartTue);
            this.radPanel2.Controls.Add(this.dtStartMon);
            this.radPanel2.Controls.Add(this.dtStartSun);
            this.radPanel2.Controls.Add(this.chkSat);
            this.radPanel2.Controls.Add(this.chkFri);
            this.radPanel2.Controls.Add(this.chkThu);
            this.radPanel2.Controls.Add(this.chkWed);
            this.radPanel2.Controls.Add(this.chkTue);
            this.radPanel2.Controls.Add(this.chkMon);
            this.radPanel2.Controls.Add(this.chkSun);
            this.radPanel2.Controls.Add(this.radLabel2);
            this.radPanel2.Controls.Add(this.radLabel1);
            this.radPanel2.Location = new System.Drawing.Point(10, 123);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(406, 238);
            this.radPanel2.TabIndex = 113;
            this.radPanel2.Text = "Notify hours";
            this.radPanel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // dtEndSat
            // 
            this.dtEndSat.Location = new System.Drawing.Point(254, 206);
            this.dtEndSat.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndSat.MinValue = new System.DateTime(((long)(0)));
            this.dtEndSat.Name = "dtEndSat";
            this.dtEndSat.Size = new System.Drawing.Size(89, 27);
            this.dtEndSat.TabIndex = 36;
            this.dtEndSat.TabStop = false;
            this.dtEndSat.Text = "radTimePicker1";
            this.dtEndSat.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndSat.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndFri
            // 
            this.dtEndFri.Location = new System.Drawing.Point(254, 180);
            this.dtEndFri.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndFri.MinValue = new System.DateTime(((long)(0)));
            this.dtEndFri.Name = "dtEndFri";
            this.dtEndFri.Size = new System.Drawing.Size(89, 27);
            this.dtEndFri.TabIndex = 31;
            this.dtEndFri.TabStop = false;
            this.dtEndFri.Text = "radTimePicker1";
            this.dtEndFri.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndFri.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndThu
            // 
            this.dtEndThu.Location = new System.Drawing.Point(254, 154);
            this.dtEndThu.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndThu.MinValue = new System.DateTime(((long)(0)));
            this.dtEndThu.Name = "dtEndThu";
            this.dtEndThu.Size = new System.Drawing.Size(89, 27);
            this.dtEndThu.TabIndex = 31;
            this.dtEndThu.TabStop = false;
            this.dtEndThu.Text = "radTimePicker1";
            this.dtEndThu.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndThu.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndWed
            // 
            this.dtEndWed.Location = new System.Drawing.Point(254, 128);
            this.dtEndWed.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndWed.MinValue = new System.DateTime(((long)(0)));
            this.dtEndWed.Name = "dtEndWed";
            this.dtEndWed.Size = new System.Drawing.Size(89, 27);
            this.dtEndWed.TabIndex = 35;
            this.dtEndWed.TabStop = false;
            this.dtEndWed.Text = "radTimePicker1";
            this.dtEndWed.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndWed.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndTue
            // 
            this.dtEndTue.Location = new System.Drawing.Point(254, 102);
            this.dtEndTue.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndTue.MinValue = new System.DateTime(((long)(0)));
            this.dtEndTue.Name = "dtEndTue";
            this.dtEndTue.Size = new System.Drawing.Size(89, 27);
            this.dtEndTue.TabIndex = 31;
            this.dtEndTue.TabStop = false;
            this.dtEndTue.Text = "radTimePicker1";
            this.dtEndTue.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndTue.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndMon
            // 
            this.dtEndMon.Location = new System.Drawing.Point(254, 76);
            this.dtEndMon.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndMon.MinValue = new System.DateTime(((long)(0)));
            this.dtEndMon.Name = "dtEndMon";
            this.dtEndMon.Size = new System.Drawing.Size(89, 27);
            this.dtEndMon.TabIndex = 34;
            this.dtEndMon.TabStop = false;
            this.dtEndMon.Text = "radTimePicker1";
            this.dtEndMon.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndMon.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtEndSun
            // 
            this.dtEndSun.Location = new System.Drawing.Point(254, 51);
            this.dtEndSun.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtEndSun.MinValue = new System.DateTime(((long)(0)));
            this.dtEndSun.Name = "dtEndSun";
            this.dtEndSun.Size = new System.Drawing.Size(89, 27);
            this.dtEndSun.TabIndex = 31;
            this.dtEndSun.TabStop = false;
            this.dtEndSun.Text = "radTimePicker1";
            this.dtEndSun.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtEndSun.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartSat
            // 
            this.dtStartSat.Location = new System.Drawing.Point(134, 206);
            this.dtStartSat.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartSat.MinValue = new System.DateTime(((long)(0)));
            this.dtStartSat.Name = "dtStartSat";
            this.dtStartSat.Size = new System.Drawing.Size(89, 27);
            this.dtStartSat.TabIndex = 33;
            this.dtStartSat.TabStop = false;
            this.dtStartSat.Text = "radTimePicker7";
            this.dtStartSat.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartSat.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartFri
            // 
            this.dtStartFri.Location = new System.Drawing.Point(134, 180);
            this.dtStartFri.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartFri.MinValue = new System.DateTime(((long)(0)));
            this.dtStartFri.Name = "dtStartFri";
            this.dtStartFri.Size = new System.Drawing.Size(89, 27);
            this.dtStartFri.TabIndex = 31;
            this.dtStartFri.TabStop = false;
            this.dtStartFri.Text = "radTimePicker6";
            this.dtStartFri.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartFri.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartThu
            // 
            this.dtStartThu.Location = new System.Drawing.Point(134, 154);
            this.dtStartThu.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartThu.MinValue = new System.DateTime(((long)(0)));
            this.dtStartThu.Name = "dtStartThu";
            this.dtStartThu.Size = new System.Drawing.Size(89, 27);
            this.dtStartThu.TabIndex = 31;
            this.dtStartThu.TabStop = false;
            this.dtStartThu.Text = "radTimePicker5";
            this.dtStartThu.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartThu.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartWed
            // 
            this.dtStartWed.Location = new System.Drawing.Point(134, 128);
            this.dtStartWed.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartWed.MinValue = new System.DateTime(((long)(0)));
            this.dtStartWed.Name = "dtStartWed";
            this.dtStartWed.Size = new System.Drawing.Size(89, 27);
            this.dtStartWed.TabIndex = 32;
            this.dtStartWed.TabStop = false;
            this.dtStartWed.Text = "radTimePicker4";
            this.dtStartWed.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartWed.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartTue
            // 
            this.dtStartTue.Location = new System.Drawing.Point(134, 102);
            this.dtStartTue.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartTue.MinValue = new System.DateTime(((long)(0)));
            this.dtStartTue.Name = "dtStartTue";
            this.dtStartTue.Size = new System.Drawing.Size(89, 27);
            this.dtStartTue.TabIndex = 31;
            this.dtStartTue.TabStop = false;
            this.dtStartTue.Text = "radTimePicker3";
            this.dtStartTue.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartTue.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartMon
            // 
            this.dtStartMon.Location = new System.Drawing.Point(134, 76);
            this.dtStartMon.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartMon.MinValue = new System.DateTime(((long)(0)));
            this.dtStartMon.Name = "dtStartMon";
            this.dtStartMon.Size = new System.Drawing.Size(89, 27);
            this.dtStartMon.TabIndex = 31;
            this.dtStartMon.TabStop = false;
            this.dtStartMon.Text = "radTimePicker2";
            this.dtStartMon.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartMon.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // dtStartSun
            // 
            this.dtStartSun.Location = new System.Drawing.Point(134, 51);
            this.dtStartSun.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.dtStartSun.MinValue = new System.DateTime(((long)(0)));
            this.dtStartSun.Name = "dtStartSun";
            this.dtStartSun.Size = new System.Drawing.Size(89, 27);
            this.dtStartSun.TabIndex = 30;
            this.dtStartSun.TabStop = false;
            this.dtStartSun.Text = "radTimePicker1";
            this.dtStartSun.Value = new System.DateTime(2016, 5, 11, 17, 43, 27, 596);
            this.dtStartSun.ValueChanged += new System.EventHandler(this.Form_Changed);
            // 
            // chkSat
            // 
            this.chkSat.Location = new System.Drawing.Point(14, 206);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(88, 26);
            this.chkSat.TabIndex = 29;
            this.chkSat.Text = "Saturday";
            this.chkSat.CheckStateChanged += new System.EventHandler(this.chkSat_CheckedChanged);
            this.chkSat.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkFri
            // 
            this.chkFri.Location = new System.Drawing.Point(14, 180);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(67, 26);
            this.chkFri.TabIndex = 28;
            this.chkFri.Text = "Friday";
            this.chkFri.CheckStateChanged += new System.EventHandler(this.chkFri_CheckedChanged);
            this.chkFri.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkThu
            // 
            this.chkThu.Location = new System.Drawing.Point(14, 154);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(90, 26);
            this.chkThu.TabIndex = 27;
            this.chkThu.Text = "Thursday";
            this.chkThu.CheckStateChanged += new System.EventHandler(this.chkThu_CheckedChanged);
            this.chkThu.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkWed
            // 
            this.chkWed.Location = new System.Drawing.Point(14, 128);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(109, 26);
            this.chkWed.TabIndex = 26;
            this.chkWed.Text = "Wednesday";
            this.chkWed.CheckStateChanged += new System.EventHandler(this.chkWed_CheckedChanged);
            this.chkWed.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkTue
            // 
            this.chkTue.Location = new System.Drawing.Point(14, 102);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(83, 26);
            this.chkTue.TabIndex = 25;
            this.chkTue.Text = "Tuesday";
            this.chkTue.CheckStateChanged += new System.EventHandler(this.chkTue_CheckedChanged);
            this.chkTue.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkMon
            // 
            this.chkMon.Location = new System.Drawing.Point(14, 76);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(84, 26);
            this.chkMon.TabIndex = 24;
            this.chkMon.Text = "Monday";
            this.chkMon.CheckStateChanged += new System.EventHandler(this.chkMon_CheckedChanged);
            this.chkMon.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkSun
            // 
            this.chkSun.Location = new System.Drawing.Point(14, 51);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(77, 26);
            this.chkSun.TabIndex = 23;
            this.chkSun.Text = "Sunday";
            this.chkSun.CheckStateChanged += new System.EventHandler(this.chkSun_CheckedChanged);
            this.chkSun.Click += new System.EventHandler(this.Form_Changed);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(254, 14);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(108, 26);
            this.radLabel2.TabIndex = 22;
            this.radLabel2.Text = "Workday End";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(134, 14);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(122, 26);
            this.radLabel1.TabIndex = 21;
            this.radLabel1.Text = "Workday Begin";
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(8, 462);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 112;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(291, 465);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 94;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(372, 465);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 24);
            this.btnApply.TabIndex = 94;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(210, 465);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 93;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Location = new System.Drawing.Point(1, 34);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(453, 425);
            this.radPageView1.TabIndex = 92;
            this.radPageView1.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.radPanel1);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(86F, 36F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 45);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(432, 369);
            this.radPageViewPage1.Text = "Operator";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radPageView2);
            this.radPanel1.Controls.Add(this.radPanel2);
            this.radPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPanel1.Location = new System.Drawing.Point(4, 4);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(424, 370);
            this.radPanel1.TabIndex = 0;
            this.radPanel1.Text = "Notify by";
            this.radPanel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radPageView2
            // 
            this.radPageView2.Controls.Add(this.radPageViewPage2);
            this.radPageView2.Controls.Add(this.radPageViewPage3);
            this.radPageView2.DefaultPage = this.radPageViewPage2;
            this.radPageView2.Location = new System.Drawing.Point(10, 23);
            this.radPageView2.Name = "radPageView2";
            this.radPageView2.SelectedPage = this.radPageViewPage3;
            this.radPageView2.Size = new System.Drawing.Size(413, 94);
            this.radPageView2.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView2.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.lblPagerEmail);
            this.radPageViewPage2.Controls.Add(this.txtAltEmail);
            this.radPageViewPage2.Controls.Add(this.txtEmail);
            this.radPageViewPage2.Controls.Add(this.chkAltEmailFormat);
            this.radPageViewPage2.Controls.Add(this.chkEmailFormat);
            this.radPageViewPage2.Controls.Add(this.chkEmail);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(54F, 36F);
            this.radPageViewPage2.Location = new System.Drawing.Point(10, 45);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(392, 38);
            this.radPageViewPage2.Text = "Alert";
            // 
            // lblPagerEmail
            // 
            this.lblPagerEmail.Location = new System.Drawing.Point(4, 25);
            this.lblPagerEmail.Name = "lblPagerEmail";
            this.lblPagerEmail.Size = new System.Drawing.Size(190, 26);
            this.lblPagerEmail.TabIndex = 5;
            this.lblPagerEmail.Text = "Alternate Email Address:";
            // 
            // txtAltEmail
            // 
            this.txtAltEmail.Location = new System.Drawing.Point(136, 23);
            this.txtAltEmail.Name = "txtAltEmail";
            this.txtAltEmail.Size = new System.Drawing.Size(195, 27);
            this.txtAltEmail.TabIndex = 4;
            this.txtAltEmail.TextChanged += new System.EventHandler(this.Form_Changed);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(136, 0);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(195, 27);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.TextChanged += new System.EventHandler(this.Form_Changed);
            // 
            // chkAltEmailFormat
            // 
            this.chkAltEmailFormat.Location = new System.Drawing.Point(339, 23);
            this.chkAltEmailFormat.Name = "chkAltEmailFormat";
            this.chkAltEmailFormat.Size = new System.Drawing.Size(59, 26);
            this.chkAltEmailFormat.TabIndex = 2;
            this.chkAltEmailFormat.Text = "Html";
            this.chkAltEmailFormat.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkEmailFormat
            // 
            this.chkEmailFormat.Location = new System.Drawing.Point(339, 0);
            this.chkEmailFormat.Name = "chkEmailFormat";
            this.chkEmailFormat.Size = new System.Drawing.Size(59, 26);
            this.chkEmailFormat.TabIndex = 1;
            this.chkEmailFormat.Text = "Html";
            this.chkEmailFormat.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkEmail
            // 
            this.chkEmail.Location = new System.Drawing.Point(4, 0);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(131, 26);
            this.chkEmail.TabIndex = 0;
            this.chkEmail.Text = "Email Address:";
            this.chkEmail.Click += new System.EventHandler(this.Form_Changed);
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.Controls.Add(this.txtPagerEmail);
            this.radPageViewPage3.Controls.Add(this.chkPagerFormat);
            this.radPageViewPage3.Controls.Add(this.chkPagerEmailAddr);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(61F, 36F);
            this.radPageViewPage3.Location = new System.Drawing.Point(10, 45);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Size = new System.Drawing.Size(392, 38);
            this.radPageViewPage3.Text = "Pager";
            // 
            // txtPagerEmail
            // 
            this.txtPagerEmail.Location = new System.Drawing.Point(136, 3);
            this.txtPagerEmail.Name = "txtPagerEmail";
            this.txtPagerEmail.Size = new System.Drawing.Size(195, 27);
            this.txtPagerEmail.TabIndex = 6;
            this.txtPagerEmail.TextChanged += new System.EventHandler(this.Form_Changed);
            // 
            // chkPagerFormat
            // 
            this.chkPagerFormat.Location = new System.Drawing.Point(339, 3);
            this.chkPagerFormat.Name = "chkPagerFormat";
            this.chkPagerFormat.Size = new System.Drawing.Size(59, 26);
            this.chkPagerFormat.TabIndex = 5;
            this.chkPagerFormat.Text = "Html";
            this.chkPagerFormat.Click += new System.EventHandler(this.Form_Changed);
            // 
            // chkPagerEmailAddr
            // 
            this.chkPagerEmailAddr.Location = new System.Drawing.Point(4, 3);
            this.chkPagerEmailAddr.Name = "chkPagerEmailAddr";
            this.chkPagerEmailAddr.Size = new System.Drawing.Size(178, 26);
            this.chkPagerEmailAddr.TabIndex = 4;
            this.chkPagerEmailAddr.Text = "Pager Email Address:";
            this.chkPagerEmailAddr.Click += new System.EventHandler(this.Form_Changed);
            // 
            // FrmManageOperators
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(451, 493);
            this.Controls.Add(this.btnRunbook);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radPageView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManageOperators";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operators";
            this.Load += new System.EventHandler(this.FrmManageOperators_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).EndInit();
            this.radPageView2.ResumeLayout(false);
            this.radPageViewPage2.ResumeLayout(false);
            this.radPageViewPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAltEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAltEmailFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail)).EndInit();
            this.radPageViewPage3.ResumeLayout(false);
            this.radPageViewPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPagerFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPagerEmailAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region ADO Methods
        /// <summary>
        /// Lazily creates the facade on first call and returns the cached one afterwards.
        /// </summary>
        private IFacade GetOperatorObject() {
            if (operators == null) {
                operators = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operators.ToString());
            }
            return operators;
        }

        /// <summary>
        /// Copies every control into od, which must not be null. DaysAvailable is rebuilt as a bit
        /// mask with bit i set for checked day i: Sunday and Monday give 1 + 2 = 3, and all seven
        /// days give 127.
        /// </summary>
        private void PopulateOperator() {
            od.Name = txtName.Text;
            od.Enabled = chkEnabled.Checked;
            od.EmailAddress = txtEmail.Text;
            od.AlternateEmailAddress = txtAltEmail.Text;
            od.PagerEmailAddress = txtPagerEmail.Text;
            od.NotifyByEmail = chkEmail.Checked;
            od.NotifyByPager = chkPagerEmailAddr.Checked;
            od.NotifyByMsgr = false;
            od.Location = string.Empty;
            od.EmailFormat = chkEmailFormat.Checked ? EmailMessageFormat.HTML : EmailMessageFormat.TEXT;
            od.PagerFormat = chkPagerFormat.Checked ? EmailMessageFormat.HTML : EmailMessageFormat.TEXT;
            //default format of text
            od.AlternateEmailFormat = chkAltEmailFormat.Checked ? EmailMessageFormat.HTML : EmailMessageFormat.TEXT;
            // The save is attributed to the signed-in Windows account.
            od.ModUser = WindowsIdentity.GetCurrent().Name;

            od.DaysAvailable = 0;
            for (int i = 0; i < 7; i++) {
                if (operatorDays[i].Checked)
                    od.DaysAvailable += Convert.ToInt16(Math.Pow(2, i));
            }

            SetDayAndTimes();
        }



        /// <summary>
        /// Creates the data object only when none exists; a copy reuses the loaded one. For a copy,
        /// the name comes from FrmPrompt.ResultText after PopulateOperator, since PopulateOperator
        /// first sets Name from the text box. After a successful add, the text box and name fields
        /// take the saved name and add mode ends, so the next Apply updates this record. Any
        /// exception is passed to ProcessError and false is returned.
        /// </summary>
        private bool AddOperator(bool copy) {
            try {
                operators = GetOperatorObject();
                if (od == null) { // if not an update
                    od = new OperatorData();
                }
                od.OriginalName = "";
                PopulateOperator();
                od.AppName = appName;
                if (copy) {
                    od.Name = FrmPrompt.ResultText;
                }
                operators.Add(od);
                if (operatorNode != null) {
                    operatorNode.RefreshList();
                }
                txtName.Text = od.Name;
                od.OriginalName = od.Name;
                operatorName = od.Name;
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
                bAddMode = false;
            }
            catch (Exception e) {
                RemoteRequest.ProcessError(od.Name, e);
                return false;
            }
            return true;
        }

        private bool UpdateOperator() {
            operators = GetOperatorObject();
            try {
                if (bAddMode == true) {
                    return AddOperator(false);
                }
                else {
                    // Sets the name the record was loaded or last saved under before
                    // PopulateOperator can change Name, so Update receives both the old and new
                    // names.
                    od.OriginalName = operatorName;
                    PopulateOperator();
                    operators.Update(od);

                    //update listview
                    if (operatorNode != null) {
                        operatorNode.RefreshList();
                    }
                    // The renamed record becomes the reference for the next save.
                    od.OriginalName = txtName.Text;
                    operatorName = txtName.Text;
                }
            }
            catch (Exception e) {
                RemoteRequest.ProcessError(od.Name, e);
                return false;
            }
            return true;
        }
        #endregion

        #region Event Handlers

        private void btnOk_Click(object sender, EventArgs e) {
            bool b = false;
            // An enabled Apply means there are unsaved edits; with none, OK just closes. The form
            // closes only when the save returns true, so a failed save keeps the dialog open.
            if (btnApply.Enabled == true) {
                if (od == null)
                    b = AddOperator(false);
                else
                    b = UpdateOperator();
            }
            else {
                b = true;
            }
            if (b == true)
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// UpdateOperator adds in add mode, and OK and Apply are disabled once the save has
        /// succeeded.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            // UpdateOperator adds in add mode. OK and Apply are disabled once the save succeeded.
            if (UpdateOperator())
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
        }

        #endregion

        #region forms methods

        /// <summary>
        /// Shared handler for every edit. A blank or whitespace-only name disables OK and Apply,
        /// and a checked email box with a non-blank address enables them; in any other case their
        /// state is left unchanged. Copy is then shown only for a saved record with pending
        /// changes. For example, name "ops" with email unchecked keeps the earlier button state.
        /// </summary>
        public void Form_Changed(object sender, EventArgs e) {
            if (txtName.Text.Trim().Length == 0) {
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
                return;
            }
            if (chkEmail.Checked && txtEmail.Text.Trim().Length != 0) {
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
                return;
            }
            if (btnApply.Enabled == true && !bAddMode) {
                btnCopy.Visible = true;
            }
            else {
                btnCopy.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Index i follows the Sunday-first order, 0 to 6, matching the handlers below and the bit
        /// positions in DaysAvailable.
        /// </summary>
        private void DayChanged(int i) {
            startTimes[i].Enabled = operatorDays[i].Checked;
            endTimes[i].Enabled = operatorDays[i].Checked;
        }


        private void chkSun_CheckedChanged(object sender, EventArgs e) {
            DayChanged(0);
        }

        private void chkMon_CheckedChanged(object sender, EventArgs e) {
            DayChanged(1);
        }

        private void chkTue_CheckedChanged(object sender, EventArgs e) {
            DayChanged(2);
        }

        private void chkWed_CheckedChanged(object sender, EventArgs e) {
            DayChanged(3);
        }

        private void chkThu_CheckedChanged(object sender, EventArgs e) {
            DayChanged(4);
        }

        private void chkFri_CheckedChanged(object sender, EventArgs e) {
            DayChanged(5);
        }

        private void chkSat_CheckedChanged(object sender, EventArgs e) {
            DayChanged(6);
        }

        private void btnCopy_Click(object sender, EventArgs e) {
            FrmPrompt frm;

            // The prompt's 32-character limit matches the name box's MaxLength.
            frm = new FrmPrompt("Copy", "Enter the name for the Operator:", "Copy of " + txtName.Text, 32);
            if (frm.ShowDialog() == DialogResult.OK) {
                if (FrmPrompt.ResultText.Trim().Length > 0) {
                    // The trimmed name is set here, but PopulateOperator inside AddOperator
                    // overwrites it, and AddOperator then applies ResultText as the new name.
                    od.Name = FrmPrompt.ResultText.Trim();
                    AddOperator(true);
                }
            }
        }

        private void btnRunbook_Click(object sender, EventArgs e) {
            FrmRunbook frm = new FrmRunbook(appName, "Operator", txtName.Text);
            frm.ShowDialog(this);
        }

        private void lblLastMod_Click(object sender, EventArgs e) {
            if (lblLastMod.Tag != null) {
                // Shown for 3000 ms, that is three seconds, at the icon's position.
                ttOperator.Show(lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
            }
        }

        private void FrmManageOperators_Load(object sender, EventArgs e) {
            FrmMain.SetButtonFlat(btnCopy);
            FrmMain.SetButtonFlat(btnRunbook);
        }

    }
}
