/*
 * Provides a dialog for creating, viewing, editing and copying one alert list in the current
 * application group: its name, description, system flag and assigned operators. Construction runs
 * Init, which builds the controls and then ListAlertList. ListAlertList enters add mode when no
 * name was given; otherwise it loads the AlertData from the alert node's cached Alerts or from the
 * remote alerts facade. Operators move between the full operator list and the assigned list, and
 * most edits re-evaluate whether OK/Apply are enabled. Saving rebuilds the shared field ad from
 * the controls in PopulateAlertList, then AddAlertList or UpdateAlertList send it to the facade
 * and refresh the node.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI.Data;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Summary description for FrmAlertList.
    /// </summary>
    public class FrmAlertList : BaseMultiListUpdateForm
    {
        /// <summary>
        /// Alerts facade, fetched on first use through the Alert property and reused afterwards.
        /// </summary>
        private IFacade alert = null;
        private IFacade operators = null;
        /// <summary>
        /// The alert list being edited. It is null in add mode until AddAlertList creates it, and
        /// PopulateAlertList overwrites its fields from the controls before each save.
        /// </summary>
        private AlertData ad = null;
        /// <summary>
        /// Optional node. When set, ListAlertList reads from its Alerts table instead of the
        /// facade, and each successful save calls its RefreshList.
        /// </summary>
        private AlertNode alertNode = null;
        string appName;
        /// <summary>
        /// Set by ListAlertList when no name was supplied. UpdateAlertList then routes to
        /// AddAlertList, which clears it after a successful add.
        /// </summary>
        bool bAddMode = false;
        /// <summary>
        /// The name the list was loaded or last saved under; null means a new list. UpdateAlertList
        /// passes it to the facade as OriginalName.
        /// </summary>
        string alertListName;
        HelpProvider hlpAlertListHtml;
        private System.Windows.Forms.TreeView tv;
        Telerik.WinControls.UI.RadListView lv;

        /// <summary>
        /// Lazily fetches the alerts facade from RemoteRequest on the first get; later gets return
        /// the cached instance.
        /// </summary>
        private IFacade Alert
        {
            get
            {
                if (alert == null)
                {
                    alert = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Alerts.ToString());
                }
                return alert;
            }
            set
            {
                alert = value;
            }
        }

        /// <summary>
        /// Same lazy caching as the Alert property, for the operators facade.
        /// </summary>
        private IFacade GetOperatorObject()
        {
            if (operators == null)
            {
                operators = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operators.ToString());
            }
            return operators;
        }

        /// <summary>
        /// Clears lbOperators first, so repeated calls after the operator dialogs don't duplicate
        /// entries. It then adds the name of every operator in the current application group.
        /// </summary>
        private void GetOperatorsLb()
        {
            lbOperators.Items.Clear();
            foreach (DictionaryEntry de in this.GetOperatorObject().Items(appName))
            {
                OperatorData od = (OperatorData)de.Value;
                this.lbOperators.Items.Add(od.Name);
            }
        }

        /// <summary>
        /// Only appends to lbAlertOperators, so the caller must clear it first, as ListAlertList
        /// does. Does nothing when no list is loaded or the loaded list has no name.
        /// </summary>
        private void GetAlertOperatorLb()
        {
            if (ad == null || ad.Name == null)
            {
                return;
            }

            foreach (DictionaryEntry de in ad.AlertOperators)
            {
                AlertOperatorData od = (AlertOperatorData)de.Value;
                this.lbAlertOperators.Items.Add(od.OperatorName);
            }
        }

        /// <summary>
        /// Sets the add or edit mode title and buttons, then fills every control. In edit mode the
        /// name box is read-only, so an existing list's name cannot be changed here.
        /// </summary>
        private void ListAlertList()
        {
            this.txtAlertListName.Focus();

            if (alertListName == null)
            {
                this.bAddMode = true;
                this.Text = "New Alert List";
                btnCopy.Visible = false;
            }
            else
            {
                this.Text = "Alert List Properties";
                btnCopy.Visible = true;
                this.txtAlertListName.TabStop = false;
                this.txtAlertListName.ReadOnly = true;
                btnCopy.Visible = true;
                btnCopy.Visible = true;
            }

        
            // In add mode alertListName is null, which leaves the box empty.
            this.txtAlertListName.Text = alertListName;
            ttAlert.SetToolTip(this.txtAlertListName, this.txtAlertListName.Text);
            this.lbOperators.Items.Clear();
            this.lbAlertOperators.Items.Clear();

            // The node's table is keyed by the application name joined directly to the list name,
            // e.g. "PAY" and "Night" give "PAYNight".
            if (this.alertNode != null)
                ad = (AlertData)alertNode.Alerts[appName + this.txtAlertListName.Text];
            else if (alertListName != null && appName != null)
                ad = (AlertData)this.Alert.Item(appName, alertListName);

            // When no data was found, only the full operator list is filled and the other fields
            // stay empty.
            if (ad != null)
            {
                this.GetOperatorsLb();
                this.GetAlertOperatorLb();
                this.txtDescription.Text = ad.Description;
                this.chkSystem.Checked = ad.SystemList;
                // Holds "user, date" text that lblLastMod_Click later shows as a tooltip.
                this.lblLastMod.Tag = ad.ModUser + ", " + ad.ModDate;
            }
            else
            {
                this.GetOperatorsLb();
            }

            // Filling the controls fires FormChanged, which may enable OK/Apply. Disabling them
            // here makes the dialog open with no pending change.
            FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
        }

        private void InitializeForm()
        {
            InitializeComponent();
            AlneNo.SmartBatch.Util.AdminHelp.SetHelp(this, hlpAlertListHtml, Enum.GetName(typeof(HelpTopics), AlneNo.SmartBatch.Util.HelpTopics.AlertsProperties));
        }

        /// <summary>
        /// The order matters: the controls must exist before ListAlertList fills them, and the
        /// group suffix is appended after ListAlertList sets the base title.
        /// </summary>
        private void Init()
        {
            InitializeForm();
            ListAlertList();
            this.Text = this.Text + " - Application Group: " + appName;

            AlneNo.SmartBatch.Util.AdminHelp.SetHelp(this, hlpAlertListHtml, Enum.GetName(typeof(HelpTopics), AlneNo.SmartBatch.Util.HelpTopics.AlertsProperties));
        }

        /// <summary>
        /// Edit constructor: name selects the list to load, and a null name behaves like add mode.
        /// </summary>
        public FrmAlertList(System.Windows.Forms.TreeView tv, Telerik.WinControls.UI.RadListView lv, string name, AlertNode an)
        {
            this.tv = tv;
            this.lv = lv;
            this.alertListName = name;
            this.appName = FrmMain.CurrentAppName;
            if (an != null)
                this.alertNode = an;
            this.Init();
        }

        /// <summary>
        /// Add constructor: alertListName stays null, so ListAlertList enters add mode.
        /// </summary>
        public FrmAlertList(System.Windows.Forms.TreeView tv, Telerik.WinControls.UI.RadListView lv, AlertNode an)
        {
            this.tv = tv;
            this.lv = lv;
            if (an != null)
                this.alertNode = an;
            appName = FrmMain.CurrentAppName;
            this.Init();
        }

        /// <summary>
        /// Builds the controls and help only; ListAlertList is not run, so no data is loaded.
        /// </summary>
        public FrmAlertList()
        {
            // this is for de-serialization problem
            InitializeComponent();
            this.appName = FrmMain.CurrentAppName;
            AlneNo.SmartBatch.Util.AdminHelp.SetHelp(this, hlpAlertListHtml, Enum.GetName(typeof(HelpTopics), AlneNo.SmartBatch.Util.HelpTopics.AlertsProperties));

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
        #region Windows generated Code
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip mnuOperator2;
        private System.Windows.Forms.ToolStripMenuItem mnuOperatorProperties2;
        private System.Windows.Forms.ContextMenuStrip mnuOperator1;
        private System.Windows.Forms.ToolStripMenuItem mnuOperatorProperties1;

        private System.Windows.Forms.ToolTip ttAlert;

        private Telerik.WinControls.UI.RadTextBox txtAlertListName;
        private Telerik.WinControls.UI.RadTextBoxControl txtDescription;
        private Telerik.WinControls.UI.RadButton btnCopy;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadCheckBox chkSystem;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPvAlert;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadListControl lbAlertOperators;
        private Telerik.WinControls.UI.RadListControl lbOperators;
        private Telerik.WinControls.UI.RadLabel lblLastMod;
        private Telerik.WinControls.UI.RadButton btnRemove;
        private Telerik.WinControls.UI.RadButton btnAdd;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuOperator2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOperatorProperties2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOperator1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOperatorProperties1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpAlertListHtml = new System.Windows.Forms.HelpProvider();
            this.ttAlert = new System.Windows.Forms.ToolTip(this.components);
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.txtAlertListName = new Telerik.WinControls.UI.RadTextBox();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBoxControl();
            this.chkSystem = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPvAlert = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.lbAlertOperators = new Telerik.WinControls.UI.RadListControl();
            this.lbOperators = new Telerik.WinControls.UI.RadListControl();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            this.mnuOperator2.SuspendLayout();
            this.mnuOperator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertListName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPvAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAlertOperators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOperators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuOperator2
            // 
            this.mnuOperator2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuOperator2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperatorProperties2});
            this.mnuOperator2.Name = "contextMenuStrip1";
            this.mnuOperator2.Size = new System.Drawing.Size(178, 26);
            // 
            // mnuOperatorProperties2
            // 
            this.mnuOperatorProperties2.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
            this.mnuOperatorProperties2.Name = "mnuOperatorProperties2";
            this.mnuOperatorProperties2.Size = new System.Drawing.Size(177, 22);
            this.mnuOperatorProperties2.Text = "Operator Properties";
            this.mnuOperatorProperties2.Click += new System.EventHandler(this.mnuOperatorProperties2_Click);
            // 
            // mnuOperator1
            // 
            this.mnuOperator1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuOperator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperatorProperties1});
            this.mnuOperator1.Name = "contextMenuStrip1";
            this.mnuOperator1.Size = new System.Drawing.Size(178, 26);
            // 
            // mnuOperatorProperties1
            // 
            this.mnuOperatorProperties1.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.properties16;
            this.mnuOperatorProperties1.Name = "mnuOperatorProperties1";
            this.mnuOperatorProperties1.Size = new System.Drawing.Size(177, 22);
            this.mnuOperatorProperties1.Text = "Operator Properties";
            this.mnuOperatorProperties1.Click += new System.EventHandler(this.mnuOperatorProperties1_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(356, 9);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(22, 22);
            this.btnCopy.TabIndex = 2;
            this.ttAlert.SetToolTip(this.btnCopy, "Copy");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButton2.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.Location = new System.Drawing.Point(379, 9);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(22, 22);
            this.radButton2.TabIndex = 3;
            this.ttAlert.SetToolTip(this.radButton2, "Runbook");
            this.radButton2.Click += new System.EventHandler(this.btnRunbook_Click);
            // 
            // txtAlertListName
            // 
            this.txtAlertListName.Location = new System.Drawing.Point(85, 8);
            this.txtAlertListName.MaxLength = 32;
            this.txtAlertListName.Name = "txtAlertListName";
            this.txtAlertListName.Size = new System.Drawing.Size(266, 20);
            this.txtAlertListName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(85, 40);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(266, 20);
            this.txtDescription.TabIndex = 6;
            this.txtDescription.TextChanged += new System.EventHandler(this.FormChanged);
            // 
            // chkSystem
            // 
            this.chkSystem.Location = new System.Drawing.Point(407, 8);
            this.chkSystem.Name = "chkSystem";
            this.chkSystem.Size = new System.Drawing.Size(76, 18);
            this.chkSystem.TabIndex = 4;
            this.chkSystem.Text = "System List";
            this.chkSystem.CheckStateChanged += new System.EventHandler(this.FormChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(225, 308);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(306, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(386, 308);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(5, 8);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(39, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Name:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(5, 40);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(66, 18);
            this.radLabel2.TabIndex = 5;
            this.radLabel2.Text = "Description:";
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPvAlert);
            this.radPageView1.DefaultPage = this.radPvAlert;
            this.radPageView1.Location = new System.Drawing.Point(5, 66);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPvAlert;
            this.radPageView1.Size = new System.Drawing.Size(456, 236);
            this.radPageView1.TabIndex = 7;
            this.radPageView1.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).ShowItemPinButton = false;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0)))).ShowItemCloseButton = false;
            // 
            // radPvAlert
            // 
            this.radPvAlert.Controls.Add(this.btnRemove);
            this.radPvAlert.Controls.Add(this.btnAdd);
            this.radPvAlert.Controls.Add(this.lbAlertOperators);
            this.radPvAlert.Controls.Add(this.lbOperators);
            this.radPvAlert.Controls.Add(this.radLabel4);
            this.radPvAlert.Controls.Add(this.radLabel3);
            this.radPvAlert.ItemSize = new System.Drawing.SizeF(40F, 28F);
            this.radPvAlert.Location = new System.Drawing.Point(10, 37);
            this.radPvAlert.Name = "radPvAlert";
            this.radPvAlert.Size = new System.Drawing.Size(435, 188);
            this.radPvAlert.Text = "Alert";
            // 
            // btnRemove
            // 
            this.btnRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnRemove.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.left_icon32;
            this.btnRemove.Location = new System.Drawing.Point(201, 114);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(32, 32);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAdd.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.right_icon32;
            this.btnAdd.Location = new System.Drawing.Point(201, 76);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbAlertOperators
            // 
            this.lbAlertOperators.Location = new System.Drawing.Point(251, 48);
            this.lbAlertOperators.Name = "lbAlertOperators";
            this.lbAlertOperators.Size = new System.Drawing.Size(168, 134);
            this.lbAlertOperators.TabIndex = 2;
            this.lbAlertOperators.Text = "radListControl2";
            this.lbAlertOperators.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radListControl2_SelectedIndexChanged);
            this.lbAlertOperators.DoubleClick += new System.EventHandler(this.btnRemove_Click);
            // 
            // lbOperators
            // 
            this.lbOperators.Location = new System.Drawing.Point(4, 48);
            this.lbOperators.Name = "lbOperators";
            this.lbOperators.Size = new System.Drawing.Size(176, 134);
            this.lbOperators.TabIndex = 0;
            this.lbOperators.Text = "radListControl1";
            this.lbOperators.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FormChanged);
            this.lbOperators.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(251, 22);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(139, 18);
            this.radLabel4.TabIndex = 1;
            this.radLabel4.Text = "Operators in this Alert List:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(4, 23);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(59, 18);
            this.radLabel3.TabIndex = 0;
            this.radLabel3.Text = "Operators:";
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(5, 308);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 111;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // FrmAlertList
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(491, 342);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkSystem);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtAlertListName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlertList";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert List Properties";
            this.mnuOperator2.ResumeLayout(false);
            this.mnuOperator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertListName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPvAlert.ResumeLayout(false);
            this.radPvAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAlertOperators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOperators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Requires ad to be non-null. It copies the controls into ad and replaces its operator
        /// table with a new AlertOperatorData for each assigned name. Keys join the application,
        /// list and operator names. SortedList.Add throws on a duplicate key, and
        /// ProcessListBoxAdd's exact-match check keeps assigned names unique.
        /// </summary>
        private void PopulateAlertList()
        {
            this.ad.Name = this.txtAlertListName.Text;
            this.ad.Description = this.txtDescription.Text;
            this.ad.SystemList = this.chkSystem.Checked;
            ad.ModUser = WindowsIdentity.GetCurrent().Name;

            SortedList slAlertUsers = new SortedList();
            AlertOperatorData aod;
            for (int x = 0; x < this.lbAlertOperators.Items.Count; x++)
            {
                aod = new AlertOperatorData();
                aod.AppName = this.appName;
                aod.AlertListName = this.txtAlertListName.Text;
                aod.OperatorName = this.lbAlertOperators.Items[x].ToString();
                aod.ModUser = WindowsIdentity.GetCurrent().Name;
                slAlertUsers.Add(aod.AppName + aod.AlertListName + aod.OperatorName, aod);
            }

            this.ad.AlertOperators = slAlertUsers;
        }
        /// <summary>
        /// Sends ad to the facade as a new list. When copy is true, the name entered in FrmPrompt
        /// replaces the text-box name on the list and on each operator row. Returns false after
        /// reporting any exception through ProcessError.
        /// </summary>
        private bool AddAlertList(bool copy)
        {
            try
            {
                if (this.ad == null)
                    this.ad = new AlertData();
                this.ad.OriginalName = "";
                this.PopulateAlertList();
                if (copy == true)
                {
                    this.ad.Name = FrmPrompt.ResultText.Trim();
                    foreach (DictionaryEntry de in this.ad.AlertOperators)
                    {
                        ((AlertOperatorData)de.Value).AlertListName = FrmPrompt.ResultText;
                    }
                }
                // The application name comes from the parent of the selected tree node. A missing
                // selection or parent throws and is reported by the catch below.
                this.ad.AppName = tv.SelectedNode.Parent.Text;
                this.Alert.Add(this.ad);
                if (alertNode != null)
                    alertNode.RefreshList();
                // add operators
                this.ad.OriginalName = this.txtAlertListName.Text;
                // After a copy, the box shows the copy's name, so further edits in this dialog
                // apply to the copy.
                this.txtAlertListName.Text = this.ad.Name;
                // Later updates find the list by the name it was just added under (a copy's).
                this.alertListName = this.ad.Name;
                ttAlert.SetToolTip(this.txtAlertListName, this.txtAlertListName.Text);
                FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false); 
                // From now on, Apply goes through the update path.
                this.bAddMode = false;
            }
            catch (Exception exp)
            {
                RemoteRequest.ProcessError(this.ad.Name, exp);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Saves the current edits, delegating to AddAlertList while still in add mode. Returns
        /// false on failure so callers keep the dialog open.
        /// </summary>
        private bool UpdateAlertList()
        {
            try
            {
                if (bAddMode == true)
                    return this.AddAlertList(false);
                else
                {
                    // Update receives the name the list was loaded or added under. It must be set before
                    // PopulateAlertList, which overwrites Name from the text box.
                    this.ad.OriginalName = this.alertListName;
                    this.PopulateAlertList();
                    this.Alert.Update(this.ad);
                    if (alertNode != null)
                        alertNode.RefreshList();
                    // After success, both names track the saved name, so the next update
                    // identifies the list by it.
                    this.ad.OriginalName = this.txtAlertListName.Text;
                    this.alertListName = this.txtAlertListName.Text;
                }
            }
            catch (Exception exp)
            {
                RemoteRequest.ProcessError(alertListName, exp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves only when Apply is enabled, meaning a valid change is pending; otherwise it just
        /// closes. A null ad means nothing was loaded, so the list is added. A failed save leaves
        /// the form open.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            bool exitForm = false;
            if (this.btnApply.Enabled == true)
            {
                if (this.ad == null)
                    exitForm = this.AddAlertList(false);
                else
                    exitForm = this.UpdateAlertList();
            }
            else
                exitForm = true;
            if (exitForm == true)
                this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On success, OK/Apply stay disabled until the next change.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (this.UpdateAlertList())
                FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
        }

        /// <summary>
        /// OK/Apply are enabled only when the name and description are non-blank after trimming and
        /// at least one operator is assigned. For example, a description of "   " trims to length 0
        /// and disables them.
        /// </summary>
        private void SetEnabled()
        {
            if (this.txtAlertListName.Text.Trim().Length == 0 ||
                this.txtDescription.Text.Trim().Length == 0 ||
                    this.lbAlertOperators.Items.Count == 0)
                FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
            else
                FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
        }

        private void FormChanged(object sender, System.EventArgs e)
        {
            this.SetEnabled();
        }

        /// <summary>
        /// Adds the selected operator to the assigned list unless an exact match is already there;
        /// a duplicate shows message 1030 instead. After an add it enables OK/Apply directly rather
        /// than through SetEnabled.
        /// </summary>
        private void ProcessListBoxAdd()
        {
            if (this.lbOperators.SelectedIndex != -1)
            {
                if (this.lbAlertOperators.FindStringExact(this.lbOperators.SelectedItem.ToString()) < 0)
                {
                    this.lbAlertOperators.Items.Add(this.lbOperators.SelectedItem.ToString());
                    FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, true);
                }
                else
                    RadMessageBox.Show(AlneNo.SmartBatch.Util.Msg.GetMsg(1030, this.lbOperators.SelectedItem.ToString()),
                            Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            this.ProcessListBoxAdd();
        }

        /// <summary>
        /// Also runs on a double-click of lbAlertOperators, through the DoubleClick wiring.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            this.RemoveItem(this.lbAlertOperators, this.btnApply);
        }

        /// <summary>
        /// Suggests "Copy of" plus the current name, and the prompt limit of 32 matches the name
        /// box's MaxLength. A cancelled prompt or a blank name does nothing.
        /// </summary>
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            FrmPrompt frm = new FrmPrompt("Copy", "Enter the name for the Alert List:",
                "Copy of " + this.txtAlertListName.Text, 32);
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                if (FrmPrompt.ResultText.Trim().Length != 0)
                {
                    this.ad.Name = FrmPrompt.ResultText.Trim();
                    this.AddAlertList(true);
                }
            }
        }

        /// <summary>
        /// Opens the operator dialog, then reloads lbOperators so any changes appear.
        /// </summary>
        private void btnNewAlert_Click(object sender, System.EventArgs e)
        {
            FrmManageOperators frmOperators = new FrmManageOperators();
            frmOperators.ShowDialog();
            this.GetOperatorsLb();
        }

        /// <summary>
        /// Opens the properties of the selected available operator, then reloads lbOperators so
        /// renamed or new operators appear.
        /// </summary>
        private void mnuOperatorProperties1_Click(object sender, EventArgs e)
        {
            if (this.lbOperators.SelectedItem == null ||
                    this.lbOperators.SelectedItem.ToString().Length == 0)
                RadMessageBox.Show("You must select an Operator name.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            else
            {
                FrmManageOperators frmOperators = new FrmManageOperators(tv, lv, this.lbOperators.SelectedItem.ToString(), null);
                frmOperators.ShowDialog();
                this.GetOperatorsLb();
            }
        }

        /// <summary>
        /// Same for a selected assigned operator; afterwards only lbOperators is reloaded, not
        /// lbAlertOperators.
        /// </summary>
        private void mnuOperatorProperties2_Click(object sender, EventArgs e)
        {
            if (this.lbAlertOperators.SelectedItem == null ||
                    this.lbAlertOperators.SelectedItem.ToString().Length == 0)
                RadMessageBox.Show("You must select an Operator name.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            else
            {
                FrmManageOperators frmOperators = new FrmManageOperators(tv, lv, this.lbAlertOperators.SelectedItem.ToString(), null);
                frmOperators.ShowDialog();

                this.GetOperatorsLb();
            }
        }

        /// <summary>
        /// Opens the runbook for this alert list, identified by the application name, the "Alert"
        /// category and the current name.
        /// </summary>
        private void btnRunbook_Click(object sender, EventArgs e)
        {
            FrmRunbook frm = new FrmRunbook(this.appName, "Alert",
                this.txtAlertListName.Text);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Shows the "user, date" text for 3000 ms at the label's position. Tag is set only when a
        /// list was loaded, so nothing shows in add mode.
        /// </summary>
        private void lblLastMod_Click(object sender, EventArgs e)
        {
            if (lblLastMod.Tag != null)
            {
                ttAlert.Show(lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
            }
        }

        private void lbAlertOperators_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.RemoveItem(this.lbAlertOperators, this.btnApply);
        }

        private void lbOperators_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ProcessListBoxAdd();
        }

        /// <summary>
        /// Selection changes in the assigned list re-check the OK/Apply rules, e.g. after an
        /// operator is removed.
        /// </summary>
        private void radListControl2_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            this.SetEnabled();
        }
    }
}
