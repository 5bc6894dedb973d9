/*
 * Runs a dialog that creates or edits one computer group of an application: its name, description
 * and type, and an ordered list of computers, each with an enabled flag and a max-operations
 * limit. A constructor records where the existing group comes from (a tree node's dictionary or
 * the remote facade), then Init builds the controls and ListComputerGroup copies the group into
 * them. The hidden lbMaxOperations list runs parallel to lbComputersInGroup, so row i of one
 * always describes row i of the other, and every add, remove and move touches both. On Apply or
 * OK, PopulateComputerGroup copies the controls back into cgd, which is sent to the facade's Add
 * or Update, and the owning node's list is refreshed.
 */
#region

#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using MessageBox = Telerik.WinControls.RadMessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = Telerik.WinControls.RadMessageIcon;
using TextBox = Telerik.WinControls.UI.RadTextBox;
using ToolTip = System.Windows.Forms.ToolTip;
using TreeView = System.Windows.Forms.TreeView;

#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
    public class FrmComputerGroups : BaseMultiListUpdateForm
    {
        /// <summary>
        /// Prefix of the dictionary key used to look up the group; it is combined with the group
        /// name in ListComputerGroup.
        /// </summary>
        private string appName;
        private string computerGroupName;
        /// <summary>
        /// Set in ListComputerGroup when no group name was passed in; UpdateComputerGroup uses it
        /// to choose between Add and Update.
        /// </summary>
        private bool bAddMode;

        /// <summary>
        /// AddComputerGroup reads the application name from the parent of this tree's selected
        /// node.
        /// </summary>
        private readonly TreeView tv;
        private readonly RadListView lv;
        /// <summary>
        /// Cached facade, created on first use by GetComputerGroupsObject.
        /// </summary>
        private IFacade computerGroups;
        /// <summary>
        /// Group being edited; it stays null for a new group until AddComputerGroup creates it.
        /// </summary>
        private ComputerGroupData cgd;
        private ComputerGroupNode computerGroupNode;
        private ComputerGroupGroupsNode computerGroupGroupsNode;
        private ListBox lbComputers;
        private HelpProvider hlpComputerGroupHtml;
        private ToolTip ttComputerGroup;
        private NumericUpDown udMaxOperations;
        /// <summary>
        /// Invisible list holding each computer's max-operations value as text, in the same row
        /// order as lbComputersInGroup; PopulateComputerGroup reads it with int.Parse and the
        /// selection handlers read it with decimal.Parse.
        /// </summary>
        private RadListControl lbMaxOperations;
        private RadPageView tbComputerGroup;
        private RadPageViewPage radPageViewPage1;
        private RadButton btnListComputers;
        private RadLabel radLabel5;
        private RadLabel lblMaxOperations;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadButton btnUnSelectAll;
        private RadButton btnSelectAll;
        private RadButton btnAddComputer;
        private RadButton btnOk;
        private RadButton btnCancel;
        private RadButton btnApply;
        private RadButton btnMoveDown;
        private RadButton btnMoveUp;
        private RadButton btnRemove;
        private RadButton btnAdd;
        private RadLabel radLabel6;
        private RadLabel radLabel7;
        private RadLabel radLabel8;
        private TextBox txtName;
        private TextBox txtDescription;
        private RadDropDownList cbComputerType;
        private TextBox txtDomain;
        private RadLabel lblLastMod;
        private RadCheckedListBox lbComputersInGroup;
        private IContainer components;

        /// <summary>
        /// Requests the facade once and reuses the same object on later calls.
        /// </summary>
        private IFacade GetComputerGroupsObject()
        {
            if (computerGroups == null)
            {
                computerGroups = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ComputerGroups.ToString());
            }

            return computerGroups;
        }

        /// <summary>
        /// Fills the list of computers that can be picked from the domain in txtDomain; any error
        /// is reported through ProcessError and leaves the list empty or partly filled.
        /// </summary>
        private void LoadComputers()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                lbComputers.Items.Clear();
                // A blank domain falls back to the current user's domain, which is also written
                // back into the box.
                if (txtDomain.Text.Trim().Length == 0)
                {
                    txtDomain.Text = Environment.UserDomainName;
                }

                // Only each entry's Value is shown; the keys are not used.
                foreach (DictionaryEntry e in FrmMain.ServerSet.DomainComputers(txtDomain.Text))
                {
                    lbComputers.Items.Add(e.Value.ToString());
                }
            }
            catch (Exception excp)
            {
                RemoteRequest.ProcessError("Computers", excp);
            }
            finally
            {
                // Runs after success or failure, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        private void InitializeForm()
        {
            InitializeComponent();
            MyToolTip.SetToolTip(btnAdd, "Add Computer to Computer Group or if no computer is selected prompt for a specific computer");
            MyToolTip.SetToolTip(btnRemove, "Remove Computer from Computer Group");
            MyToolTip.SetToolTip(btnMoveUp, "Move Computer up in list");
            MyToolTip.SetToolTip(btnMoveDown, "Move Computer down in list");
            AdminHelp.SetHelp(this, hlpComputerGroupHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.ComputerGroups));
        }

        /// <summary>
        /// With no name the form is in add mode; otherwise the name is shown read-only, because it
        /// forms part of the lookup key and cannot be edited.
        /// </summary>
        private void ListComputerGroup()
        {
            if (computerGroupName == null)
            {
                bAddMode = true;
                this.Text = "New Computer Group";
            }
            else
            {
                txtName.TabStop = false;
                txtName.ReadOnly = true;
                this.Text = "Computer Group Properties";
            }

            txtName.Text = computerGroupName;
            lbComputers.Items.Clear();
            lbComputersInGroup.Items.Clear();
            lbMaxOperations.Items.Clear();

            if (computerGroupNode != null)
            {
                // The key is appName followed directly by the name, so appName "Payroll" and name
                // "Nightly" give "PayrollNightly"; a missing key leaves cgd null.
                cgd = (ComputerGroupData)computerGroupNode.ComputerGroups[appName + txtName.Text];
            }

            // Each constructor sets at most one of the two nodes; with neither set, cgd keeps what
            // the constructor loaded from the facade.
            if (computerGroupGroupsNode != null)
            {
                cgd = (ComputerGroupData)computerGroupGroupsNode.ComputerGroups[appName + txtName.Text];
            }

            if (cgd != null)
            {
                txtDescription.Text = cgd.Description;
            }

            // Ok and Apply start out in their unchanged state; only CheckEnableApply turns them on
            // after an edit.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
            if (cgd == null)
            {
                return;
            }

            SetComputerGroupType(cgd.Type);
            if (cgd.Computers.Count > 0)
            {
                // Each computer adds one row to the visible list and one to the hidden list,
                // keeping the two lists aligned by index.
                foreach (ComputerGroupComputerData computerData in cgd.Computers)
                {
                    var item = new ListViewDataItem(computerData.ComputerName);
                    item.CheckState = computerData.Enabled == true ? ToggleState.On : ToggleState.Off;
                    item.Key = computerData.ComputerName;

                    lbComputersInGroup.Items.Add(item);
                    lbMaxOperations.Items.Add(computerData.MaxOperations.ToString());
                }
            }

            // Holds the "user, date" text that lblLastMod_Click shows as a tooltip.
            lblLastMod.Tag = cgd.ModUser + ", " + cgd.ModDate;

            // No row starts selected, so the spinner is reset to 0 rather than showing one
            // computer's limit.
            lbComputersInGroup.SelectedIndex = -1;
            udMaxOperations.Value = 0;
        }

        /// <summary>
        /// InitializeComponent must run first, and the type items must exist before
        /// ListComputerGroup, because SetComputerGroupType selects by position: 0 All, 1
        /// Application Grid, 2 Round Robin.
        /// </summary>
        private void Init()
        {
            InitializeForm();
            cbComputerType.Items.Add("All");
            cbComputerType.Items.Add("Application Grid");
            cbComputerType.Items.Add("Round Robin");

            ListComputerGroup();
            // Appended after ListComputerGroup has set the base title.
            this.Text = this.Text + " - Application Group: " + appName;
        }

        /// <summary>
        /// Opens a new group under a node: no name is given, so the form starts in add mode with
        /// the "All" type selected (ComputerGroupType.All.ToString() gives "All", found at index
        /// 0).
        /// </summary>
        public FrmComputerGroups(ComputerGroupNode cgn)
        {
            tv = NodeData.GetNodeDataInstance().Tv;
            lv = NodeData.GetNodeDataInstance().Lv;
            computerGroupNode = cgn;
            appName = cgn.appName;
            Init();
            cbComputerType.SelectedIndex = cbComputerType.FindStringExact(ComputerGroupType.All.ToString());
        }

        /// <summary>
        /// Shared setup for editing an existing group; the name box is grayed because it is
        /// read-only there.
        /// </summary>
        private void frmSetup()
        {
            Init();
            txtName.BackColor = System.Drawing.Color.Silver;
            cbComputerType.Focus();
        }

        public FrmComputerGroups(string name, ComputerGroupNode cgn)
        {
            tv = NodeData.GetNodeDataInstance().Tv;
            lv = NodeData.GetNodeDataInstance().Lv;
            computerGroupName = name;
            appName = cgn.appName;
            computerGroupNode = cgn;
            frmSetup();
        }

        public FrmComputerGroups(string name, ComputerGroupGroupsNode cggn)
        {
            tv = NodeData.GetNodeDataInstance().Tv;
            lv = NodeData.GetNodeDataInstance().Lv;
            computerGroupName = name;
            appName = cggn.appName;
            computerGroupGroupsNode = cggn;
            frmSetup();
        }

        /// <summary>
        /// Loads the group through the facade for the current application instead of from a tree
        /// node.
        /// </summary>
        public FrmComputerGroups(string name)
        {
            tv = NodeData.GetNodeDataInstance().Tv;
            lv = NodeData.GetNodeDataInstance().Lv;
            computerGroupName = name;
            appName = FrmMain.CurrentAppName;
            cgd = (ComputerGroupData)GetComputerGroupsObject().Item(appName, name);
            frmSetup();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.udMaxOperations = new System.Windows.Forms.NumericUpDown();
            this.lbComputers = new System.Windows.Forms.ListBox();
            this.hlpComputerGroupHtml = new System.Windows.Forms.HelpProvider();
            this.ttComputerGroup = new System.Windows.Forms.ToolTip(this.components);
            this.lbMaxOperations = new Telerik.WinControls.UI.RadListControl();
            this.tbComputerGroup = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.lbComputersInGroup = new Telerik.WinControls.UI.RadCheckedListBox();
            this.txtDomain = new Telerik.WinControls.UI.RadTextBox();
            this.btnMoveDown = new Telerik.WinControls.UI.RadButton();
            this.btnMoveUp = new Telerik.WinControls.UI.RadButton();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnUnSelectAll = new Telerik.WinControls.UI.RadButton();
            this.btnSelectAll = new Telerik.WinControls.UI.RadButton();
            this.btnAddComputer = new Telerik.WinControls.UI.RadButton();
            this.btnListComputers = new Telerik.WinControls.UI.RadButton();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.lblMaxOperations = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.cbComputerType = new Telerik.WinControls.UI.RadDropDownList();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbMaxOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComputerGroup)).BeginInit();
            this.tbComputerGroup.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbComputersInGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnListComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // udMaxOperations
            // 
            this.udMaxOperations.Location = new System.Drawing.Point(357, 181);
            this.udMaxOperations.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udMaxOperations.Name = "udMaxOperations";
            this.udMaxOperations.Size = new System.Drawing.Size(60, 20);
            this.udMaxOperations.TabIndex = 9;
            this.udMaxOperations.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udMaxOperations.ValueChanged += new System.EventHandler(this.udMaxOperations_ValueChanged);
            this.udMaxOperations.Click += new System.EventHandler(this.udMaxOperations_Click);
            this.udMaxOperations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmComputerGroups_KeyPress);
            this.udMaxOperations.Leave += new System.EventHandler(this.udMaxOperations_ValueChanged);
            // 
            // lbComputers
            // 
            this.lbComputers.Location = new System.Drawing.Point(4, 72);
            this.lbComputers.Name = "lbComputers";
            this.lbComputers.Size = new System.Drawing.Size(176, 108);
            this.lbComputers.TabIndex = 2;
            this.lbComputers.DoubleClick += new System.EventHandler(this.lbComputers_DoubleClick);
            // 
            // lbMaxOperations
            // 
            this.lbMaxOperations.Location = new System.Drawing.Point(188, 434);
            this.lbMaxOperations.Name = "lbMaxOperations";
            this.lbMaxOperations.Size = new System.Drawing.Size(100, 69);
            this.lbMaxOperations.TabIndex = 85;
            this.lbMaxOperations.Visible = false;
            // 
            // tbComputerGroup
            // 
            this.tbComputerGroup.Controls.Add(this.radPageViewPage1);
            this.tbComputerGroup.Location = new System.Drawing.Point(3, 63);
            this.tbComputerGroup.Name = "tbComputerGroup";
            this.tbComputerGroup.SelectedPage = this.radPageViewPage1;
            this.tbComputerGroup.Size = new System.Drawing.Size(512, 314);
            this.tbComputerGroup.TabIndex = 92;
            this.tbComputerGroup.Text = "Computer Group";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tbComputerGroup.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.lbComputersInGroup);
            this.radPageViewPage1.Controls.Add(this.txtDomain);
            this.radPageViewPage1.Controls.Add(this.btnMoveDown);
            this.radPageViewPage1.Controls.Add(this.btnMoveUp);
            this.radPageViewPage1.Controls.Add(this.udMaxOperations);
            this.radPageViewPage1.Controls.Add(this.btnRemove);
            this.radPageViewPage1.Controls.Add(this.btnAdd);
            this.radPageViewPage1.Controls.Add(this.btnUnSelectAll);
            this.radPageViewPage1.Controls.Add(this.btnSelectAll);
            this.radPageViewPage1.Controls.Add(this.btnAddComputer);
            this.radPageViewPage1.Controls.Add(this.lbComputers);
            this.radPageViewPage1.Controls.Add(this.btnListComputers);
            this.radPageViewPage1.Controls.Add(this.radLabel5);
            this.radPageViewPage1.Controls.Add(this.lblMaxOperations);
            this.radPageViewPage1.Controls.Add(this.radLabel3);
            this.radPageViewPage1.Controls.Add(this.radLabel2);
            this.radPageViewPage1.Controls.Add(this.radLabel1);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(101F, 28F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(491, 266);
            this.radPageViewPage1.Text = "Computer Group";
            // 
            // lbComputersInGroup
            // 
            this.lbComputersInGroup.Location = new System.Drawing.Point(263, 72);
            this.lbComputersInGroup.Name = "lbComputersInGroup";
            this.lbComputersInGroup.Size = new System.Drawing.Size(176, 106);
            this.lbComputersInGroup.TabIndex = 118;
            this.lbComputersInGroup.Text = "radCheckedListBox1";
            this.lbComputersInGroup.SelectedIndexChanged += new System.EventHandler(this.lbComputersInGroup_SelectedIndexChanged_1);
            this.lbComputersInGroup.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lbComputersInGroup_ItemCheckedChanged);
            this.lbComputersInGroup.DoubleClick += new System.EventHandler(this.lbComputersInGroup_DoubleClick);
            this.lbComputersInGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmComputerGroups_KeyPress);
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(92, 5);
            this.txtDomain.MaxLength = 32;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(146, 20);
            this.txtDomain.TabIndex = 117;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveDown.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.down_icon32;
            this.btnMoveDown.Location = new System.Drawing.Point(445, 131);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(32, 32);
            this.btnMoveDown.TabIndex = 116;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveUp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.up_icon32;
            this.btnMoveUp.Location = new System.Drawing.Point(445, 89);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(32, 32);
            this.btnMoveUp.TabIndex = 115;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnRemove.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.left_icon32;
            this.btnRemove.Location = new System.Drawing.Point(203, 127);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(32, 32);
            this.btnRemove.TabIndex = 114;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAdd.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.right_icon32;
            this.btnAdd.Location = new System.Drawing.Point(203, 89);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 113;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.Location = new System.Drawing.Point(380, 216);
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Size = new System.Drawing.Size(110, 24);
            this.btnUnSelectAll.TabIndex = 8;
            this.btnUnSelectAll.Text = "Disable All";
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(263, 216);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(110, 24);
            this.btnSelectAll.TabIndex = 7;
            this.btnSelectAll.Text = "Enable All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnAddComputer
            // 
            this.btnAddComputer.Location = new System.Drawing.Point(4, 181);
            this.btnAddComputer.Name = "btnAddComputer";
            this.btnAddComputer.Size = new System.Drawing.Size(104, 25);
            this.btnAddComputer.TabIndex = 6;
            this.btnAddComputer.Text = "Add Computer";
            this.btnAddComputer.Click += new System.EventHandler(this.lbComputers_DoubleClick);
            // 
            // btnListComputers
            // 
            this.btnListComputers.Location = new System.Drawing.Point(263, 5);
            this.btnListComputers.Name = "btnListComputers";
            this.btnListComputers.Size = new System.Drawing.Size(94, 25);
            this.btnListComputers.TabIndex = 5;
            this.btnListComputers.Text = "List Computers";
            this.btnListComputers.Click += new System.EventHandler(this.btnListComputers_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(263, 244);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(200, 18);
            this.radLabel5.TabIndex = 4;
            this.radLabel5.Text = "Note: Selected computers are enabled.";
            // 
            // lblMaxOperations
            // 
            this.lblMaxOperations.Location = new System.Drawing.Point(263, 181);
            this.lblMaxOperations.Name = "lblMaxOperations";
            this.lblMaxOperations.Size = new System.Drawing.Size(88, 18);
            this.lblMaxOperations.TabIndex = 3;
            this.lblMaxOperations.Text = "Max Operations:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(263, 47);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(111, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Computers In Group:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(4, 48);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(64, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Computers:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Domain Name:";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(271, 381);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 93;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(354, 381);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 94;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(435, 381);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 94;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(3, 8);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(73, 18);
            this.radLabel6.TabIndex = 95;
            this.radLabel6.Text = "Group Name:";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(322, 8);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(67, 18);
            this.radLabel7.TabIndex = 96;
            this.radLabel7.Text = "Group Type:";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(3, 40);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(66, 18);
            this.radLabel8.TabIndex = 97;
            this.radLabel8.Text = "Description:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 8);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 20);
            this.txtName.TabIndex = 98;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(88, 40);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(296, 20);
            this.txtDescription.TabIndex = 99;
            // 
            // cbComputerType
            // 
            this.cbComputerType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbComputerType.Location = new System.Drawing.Point(395, 8);
            this.cbComputerType.Name = "cbComputerType";
            this.cbComputerType.Size = new System.Drawing.Size(104, 20);
            this.cbComputerType.TabIndex = 100;
            this.cbComputerType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbComputerType_SelectedIndexChanged);
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(12, 380);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 112;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // FrmComputerGroups
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(516, 410);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.cbComputerType);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.radLabel8);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbComputerGroup);
            this.Controls.Add(this.lbMaxOperations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmComputerGroups";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Computer Groups";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmComputerGroups_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.udMaxOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbMaxOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComputerGroup)).EndInit();
            this.tbComputerGroup.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbComputersInGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnListComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// A computer already in the group is found by its key; a duplicate shows an error and
        /// returns false.
        /// </summary>
        private bool OkToAdd(string computer)
        {
            if (lbComputersInGroup.FindItemByKey(computer) == null)
            {
                return true;
            }

            MessageBox.Show(Msg.GetMsg(132, computer), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Adds the selected domain computer with the spinner's current value as its limit; with
        /// nothing selected it prompts for a name instead.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lbComputers.SelectedIndex != -1)
            {
                if (OkToAdd(lbComputers.SelectedItem.ToString()))
                {
                    lbComputersInGroup.Items.Add(lbComputers.SelectedItem.ToString());
                    lbMaxOperations.Items.Add(udMaxOperations.Value.ToString());
                    CheckEnableApply();
                }
            }
            else
            {
                GetSpecificComputer();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The selected index is read and the hidden row removed before RemoveItem runs, so
            // both lists lose the same row.
            int selectedIndex = lbComputersInGroup.SelectedIndex;
            if (selectedIndex >= 0)
            {
                lbMaxOperations.Items.RemoveAt(selectedIndex);
            }

            RemoveItem(lbComputersInGroup, btnApply);
            CheckEnableApply();
        }

        /// <summary>
        /// Both lists are moved by the same helper so their rows stay aligned.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveItemUp(lbComputersInGroup, btnApply);
            MoveItemUp(lbMaxOperations, btnApply);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveItemDown(lbComputersInGroup, btnApply);
            MoveItemDown(lbMaxOperations, btnApply);
        }

        /// <summary>
        /// A checked computer is saved with Enabled true.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbComputersInGroup.Items.Count; i++)
            {
                lbComputersInGroup.Items[i].CheckState = ToggleState.On;
            }
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbComputersInGroup.Items.Count; i++)
            {
                lbComputersInGroup.Items[i].CheckState = ToggleState.Off;
            }
        }

        /// <summary>
        /// Maps the dropdown text to the enum; "Application Grid" means Grid_Application_Affinity,
        /// and any unknown text falls back to Round_Robin.
        /// </summary>
        private ComputerGroupType GetComputerGroupType()
        {
            switch (cbComputerType.Text)
            {
                case "All":
                    {
                        return ComputerGroupType.All;
                    }

                case "Round Robin":
                    {
                        return ComputerGroupType.Round_Robin;
                    }

                case "Application Grid":
                    {
                        return ComputerGroupType.Grid_Application_Affinity;
                    }

                default:
                    {
                        return ComputerGroupType.Round_Robin;
                    }
            }
        }

        /// <summary>
        /// Inverse of GetComputerGroupType; the indexes follow the order in which Init adds the
        /// items, and unknown types select Round Robin.
        /// </summary>
        private void SetComputerGroupType(ComputerGroupType cgt)
        {
            switch (cgt)
            {
                case ComputerGroupType.All:
                    {
                        cbComputerType.SelectedIndex = 0;
                        break;
                    }

                case ComputerGroupType.Grid_Application_Affinity:
                    {
                        cbComputerType.SelectedIndex = 1;
                        break;
                    }

                case ComputerGroupType.Round_Robin:
                    {
                        cbComputerType.SelectedIndex = 2;
                        break;
                    }

                default:
                    {
                        cbComputerType.SelectedIndex = 2;
                        break;
                    }
            }
        }
        /// <summary>
        /// Copy the contents from the form into the ComputerGroup object
        /// </summary>
        private void PopulateComputerGroup()
        {
            cgd.AppName = appName;
            cgd.Name = txtName.Text;
            cgd.Description = txtDescription.Text;
            cgd.Type = GetComputerGroupType();
            cgd.ModUser = WindowsIdentity.GetCurrent().Name;
            // The computer list is rebuilt from scratch in on-screen order, so the order shown is
            // the order saved.
            ArrayList list = new ArrayList();
            ComputerGroupComputerData item;
            // Expects lbMaxOperations to have at least as many rows as lbComputersInGroup; row i
            // supplies the limit for computer i.
            for (int i = 0; i < lbComputersInGroup.Items.Count; i++)
            {
                item = new ComputerGroupComputerData();
                item.AppName = appName;
                item.GroupName = txtName.Text;
                item.ComputerName = lbComputersInGroup.Items[i].Value.ToString();
                item.Enabled = lbComputersInGroup.Items[i].CheckState == ToggleState.On ? true : false;
                // A null text gives 0; otherwise the text is parsed, so "5" becomes 5.
                item.MaxOperations = lbMaxOperations.Items[i].Text == null ? 0 : int.Parse(lbMaxOperations.Items[i].Text.ToString());
                item.ModUser = WindowsIdentity.GetCurrent().Name;
                list.Add(item);
            }

            cgd.Computers = list;
        }

        /// <summary>
        /// Creates the group object when needed, fills it from the controls, and sends it to the
        /// facade's Add; any error, including a tree with no selected node or no parent, is
        /// reported and returns false.
        /// </summary>
        private bool AddComputerGroup()
        {
            try
            {
                if (cgd == null)
                {
                    cgd = new ComputerGroupData();
                }

                PopulateComputerGroup();
                // Overrides the appName written by PopulateComputerGroup with the text of the tree
                // node above the selected one.
                cgd.AppName = tv.SelectedNode.Parent.Text;
                GetComputerGroupsObject().Add(cgd);
                computerGroupNode?.RefreshList();
                computerGroupGroupsNode?.RefreshList();
            }
            catch (Exception exp)
            {
                RemoteRequest.ProcessError(cgd.Name, exp);
                return false;
            }

            return true;
        }

        private bool DeleteESResponseQueue()
        {
            try
            {
                FrmMain.ServerSet.DeleteESResponseQueue();
            }
            catch (Exception exp)
            {
                RemoteRequest.ProcessError(cgd.Name, exp);
                return false;
            }

            return true;
        }

        private bool UpdateComputerGroup()
        {
            try
            {
                // In add mode the group is created once, and bAddMode is then cleared so that
                // later Apply clicks update the group instead. A failed add stays in add mode.
                if (bAddMode)
                {
                    if (!AddComputerGroup())
                        return false;
                    bAddMode = false;
                }
                else
                {
                    PopulateComputerGroup();
                    GetComputerGroupsObject().Update(cgd);
                    computerGroupNode?.RefreshList();
                    computerGroupGroupsNode?.RefreshList();
                    // Remembers the saved name as the group's current name.
                    computerGroupName = txtName.Text;
                }
            }
            catch (Exception exp)
            {
                RemoteRequest.ProcessError(cgd.Name, exp);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prompts for a computer name; a cancelled prompt, a blank name or a duplicate adds
        /// nothing.
        /// </summary>
        private void GetSpecificComputer()
        {
            var frmPrompt = new FrmPrompt("Enter computer",
                              "Enter the name of the computer to add to the Computer Group:", "", 32);

            if (frmPrompt.ShowDialog(this) != DialogResult.OK ||
                FrmPrompt.ResultText.Trim().Length <= 0 ||
                OkToAdd(FrmPrompt.ResultText.Trim()) == false)
            {
                return;
            }

            var listItem = new ListViewDataItem(FrmPrompt.ResultText.Trim());
            // The key is set to the trimmed name so that OkToAdd can find the computer later.
            listItem.Key = FrmPrompt.ResultText.Trim();
            listItem.CheckState = ToggleState.On;
            lbComputersInGroup.Items.Add(listItem);

            // A typed computer starts enabled with a limit of 0, and is selected so the spinner
            // shows its limit.
            lbMaxOperations.Items.Add("0");
            lbComputersInGroup.SelectedIndex = lbComputersInGroup.Items.Count - 1;
            udMaxOperations.Value = 0;

            // Clears the domain list selection so a later Add prompts again instead of reusing an
            // old pick.
            lbComputers.SelectedIndex = -1;
            CheckEnableApply();
        }

        /// <summary>
        /// Also handles the Add Computer button; unlike btnAdd it gives the new computer a limit of
        /// 0, enables it and selects it so the spinner shows its value.
        /// </summary>
        private void lbComputers_DoubleClick(object sender, EventArgs e)
        {
            if (lbComputers.SelectedIndex >= 0)
            {
                if (OkToAdd(lbComputers.SelectedItem.ToString()))
                {
                    lbComputersInGroup.Items.Add(lbComputers.SelectedItem.ToString());
                    var index = lbComputersInGroup.Items.Count - 1;

                    lbMaxOperations.Items.Add("0");
                    lbComputersInGroup.SelectedIndex = index;
                    udMaxOperations.Value = 0;

                    lbComputers.SelectedIndex = -1;
                    lbComputersInGroup.Items[index].CheckState = ToggleState.On;
                    CheckEnableApply();
                }
            }
            else
            {
                GetSpecificComputer();
            }
        }

        /// <summary>
        /// After a successful save the buttons return to their unchanged state until the next edit.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (UpdateComputerGroup())
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saves only when Apply is enabled, meaning there are unsaved edits; a null cgd means
            // the group was never added, so Add is called directly.
            var ok = false;
            if (btnApply.Enabled == true)
            {
                ok = (cgd == null) ? AddComputerGroup() : UpdateComputerGroup();
            }
            else
            {
                ok = true;
            }

            // A failed save keeps the form open so the user can correct it.
            if (ok)
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turns Ok and Apply on only when the name and description are non-blank, at least one
        /// computer is listed and a type is chosen; it never turns them off.
        /// </summary>
        private void CheckEnableApply()
        {
            if (txtName.Text.Trim().Length != 0
                && txtDescription.Text.Trim().Length != 0
                && lbComputersInGroup.Items.Count != 0 && cbComputerType.SelectedIndex >= 0)
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);

            // The max-operations spinner and its label are editable only for Round Robin groups.
            if (cbComputerType.Text == "Round Robin")
            {
                udMaxOperations.Enabled = true;
                lblMaxOperations.Enabled = true;
                return;
            }

            udMaxOperations.Enabled = false;
            lblMaxOperations.Enabled = false;
        }

        /// <summary>
        /// Handles key presses on the form and on some controls (the form has KeyPreview set), so
        /// each key press rechecks whether the form can be saved.
        /// </summary>
        private void FrmComputerGroups_KeyPress(object sender, KeyPressEventArgs e)
        {
            _ = e.KeyChar.ToString() == Keys.F1.ToString();
            CheckEnableApply();
        }

        /// <summary>
        /// Double-clicking a computer removes it; its hidden row is removed only if it exists, so
        /// an index beyond the hidden list does not throw.
        /// </summary>
        private void lbComputersInGroup_DoubleClick(object sender, EventArgs e)
        {
            if (lbComputersInGroup.SelectedIndex >= 0)
            {
                int selectedIndex = lbComputersInGroup.SelectedIndex;
                if (selectedIndex < lbMaxOperations.Items.Count)
                {
                    lbMaxOperations.Items.RemoveAt(selectedIndex);
                }

                lbComputersInGroup.Items.RemoveAt(selectedIndex);
                CheckEnableApply();
            }
        }

        private void cbComputerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckEnableApply();
        }

        private void lbComputersInGroup_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckEnableApply();
        }

        private void btnListComputers_Click(object sender, EventArgs e)
        {
            LoadComputers();
        }

        private void lbComputersInGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbMaxOperations.SelectedIndex = lbComputersInGroup.SelectedIndex;
            if (lbComputersInGroup.SelectedIndex >= 0)
            {
                udMaxOperations.Value = decimal.Parse(lbMaxOperations.SelectedItem.Text.ToString());
            }
        }

        /// <summary>
        /// Also runs when the spinner loses focus; it writes the value into the hidden row of the
        /// selected computer and does nothing when no row is selected.
        /// </summary>
        private void udMaxOperations_ValueChanged(object sender, EventArgs e)
        {
            if (lbMaxOperations.SelectedIndex >= 0)
            {
                lbMaxOperations.Items[lbMaxOperations.SelectedIndex].Text = udMaxOperations.Value.ToString();
            }
        }

        /// <summary>
        /// Shows the last-modified text beside the label for 3000 milliseconds.
        /// </summary>
        private void lblLastMod_Click(object sender, EventArgs e)
        {
            if (lblLastMod.Tag != null)
            {
                ttComputerGroup.Show(lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
            }
        }

        private void SetFlatStyle()
        {
            FrmMain.SetButtonFlat(btnMoveUp);
            FrmMain.SetButtonFlat(btnMoveDown);
            FrmMain.SetButtonFlat(btnAdd);
            FrmMain.SetButtonFlat(btnRemove);
        }

        /// <summary>
        /// A type change re-syncs the spinner with the selected computer's limit before the enable
        /// check runs.
        /// </summary>
        private void cbComputerType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            lbMaxOperations.SelectedIndex = lbComputersInGroup.SelectedIndex;
            if (lbComputersInGroup.SelectedIndex >= 0)
            {
                udMaxOperations.Value = decimal.Parse(lbMaxOperations.SelectedItem.Text.ToString());
            }

            CheckEnableApply();
        }
        private void lbComputersInGroup_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            CheckEnableApply();
        }
        /// <summary>
        /// Keeps the hidden list's selection on the same row as the visible list and loads that
        /// row's limit into the spinner; the null check covers a selected row with no hidden entry.
        /// </summary>
        private void lbComputersInGroup_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            lbMaxOperations.SelectedIndex = lbComputersInGroup.SelectedIndex;
            if (lbComputersInGroup.SelectedIndex >= 0 && lbMaxOperations.SelectedItem != null)
            {

                udMaxOperations.Value = decimal.Parse(lbMaxOperations.SelectedItem.Text.ToString());
            }
        }

        /// <summary>
        /// Clicking the spinner's arrows changes its value, so the form rechecks whether it can be
        /// saved.
        /// </summary>
        private void udMaxOperations_Click(object sender, EventArgs e)
        {
            CheckEnableApply();
        }
    }
}
