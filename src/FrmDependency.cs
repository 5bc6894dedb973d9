/*
 * Edits one dependency record in a dialog: the record is read from a runbook node or the remote
 * dependency facade, spread over controls on four pages, and written back on OK, Apply or Copy.
 * The constructors set appName, dependencyName and dependencyNode and then call Init, which builds
 * the controls and runs ListDependency to fill them from dd or to fall back to SetDefaults. Almost
 * every control change goes through FormChange to SetEnabled, which turns OK and Apply on only
 * when the required fields are set. Saving runs PopulateDependency to copy the controls into dd,
 * calls the facade's Add or Update, and refreshes the node. The shared state is dd, bAddMode and
 * the lazily created facade proxies.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using System.Security.Principal;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Dialog to create, edit and copy a dependency.
	/// </summary>
	public class FrmDependency : RadForm
	{
        #region Initialize properties
		/// <summary>
		/// Application group name. It is passed to every facade Items and Item call and to the
		/// parameter forms, and it is prefixed to the name to form the key into
		/// dependencyNode.Dependencies.
		/// </summary>
		private string appName;
        /// <summary>
        /// Stays null for a new record, which makes ListDependency switch to add mode. After a
        /// successful update it holds the saved name.
        /// </summary>
        private string dependencyName;
		/// <summary>
		/// While true, the record is not stored yet: UpdateDependency sends saves to AddDependency
		/// and SetEnabled keeps the copy button hidden. AddDependency clears it after a successful
		/// add.
		/// </summary>
		private bool bAddMode;
		private TreeView tv;
		private RadListView lv;
		/// <summary>
		/// The record being edited. It is null when no record was found and none has been created
		/// yet, and btnOk_Click uses that to choose between add and update.
		/// </summary>
		private DependencyData dd;
		/// <summary>
		/// Optional node. When it is set, it is the first source ListDependency reads from, and it
		/// is refreshed after every add or update.
		/// </summary>
		private DependencyNode dependencyNode;
		/// <summary>
		/// Remoting proxy for dependencies, created on first use by GetDependencyObject and reused
		/// afterwards.
		/// </summary>
		private IFacade dependency;
        /// <summary>
        /// Job, step and operation facades, each fetched on first use by its Get...Object method
        /// and then cached here.
        /// </summary>
        internal IFacade job;
        internal IFacade step;
        internal IFacade operation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private ImageList il;
        private HelpProvider hlpDependencyHtml;
        private NumericUpDown udTimeout;
        private NumericUpDown udWaitAfter;
        private NumericUpDown udWaitBefore;
        private NumericUpDown udCompleteWithin;
        private ToolTip ttDepends;
        private NumericUpDown udObjectToObjectTimeout;
        private RadButton btnOk;
        private RadButton btnApply;
        private RadButton btnCancel;
        private RadLabel lblLastMod;
        private RadLabel radLabel1;
        private RadPageView knDepends;
        private RadPageViewPage tbCompOfObject;
        private RadDropDownList cbDependsOnObject;
        private RadDropDownList cbDependsOnObjectType;
        private RadCheckBox chkObjectToObjectContinue;
        private RadLabel radLabel6;
        private RadLabel radLabel5;
        private RadLabel radLabel4;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel lblDependsInfo;
        private RadPageViewPage tbFileName;
        private RadPageViewPage tbDirChange;
        private RadPageViewPage tbCustom;
        private RadDropDownList cbCondition;
        private RadDropDownList cbFileAttribute;
        private RadCheckBox chkUseRegEx;
        private RadTextBox txtValue;
        private RadCheckBox chkContinueAfter;
        private RadCheckBox chkMatchCase;
        private RadButton btnEvalSearchString;
        private RadButton btnParamSearchString;
        private RadButton btnEvalFileUseRegEx;
        private RadButton btnBrowseFileDepends;
        private RadButton btnParamFileDepends;
        private RadTextBox txtSearchString;
        private RadTextBox txtFileDepends;
        private RadLabel radLabel13;
        private RadLabel radLabel12;
        private RadLabel radLabel11;
        private RadLabel radLabel10;
        private RadLabel radLabel9;
        private RadLabel radLabel8;
        private RadLabel radLabel7;
        private RadButton btnParamValue;
        private RadButton radButton1;
        private RadButton btnBrowseFile;
        private RadButton btnWatchFileParam;
        private RadButton btnBrowseFolder;
        private RadButton btnFolderParam;
        private RadTextBox txtWatchFile;
        private RadTextBox txtFolder;
        private RadLabel radLabel19;
        private RadLabel radLabel18;
        private RadCheckBox chkSubtree;
        private RadPanel radPanel3;
        private RadLabel radLabel17;
        private RadLabel radLabel16;
        private RadLabel radLabel15;
        private RadLabel radLabel14;
        private RadPanel gbFilter;
        private RadCheckBox chkChangeFileSecurity;
        private RadCheckBox chkChangeFileMod;
        private RadCheckBox chkChangeFileSize;
        private RadCheckBox chkChangeFileAttribute;
        private RadCheckBox chkChangeFolderName;
        private RadCheckBox chkChangeFileName;
        private RadPanel radPanel1;
        private RadCheckBox chkDeleted;
        private RadCheckBox chkCreated;
        private RadCheckBox chkRenamed;
        private RadCheckBox chkChanged;
        private RadLabel radLabel23;
        private RadLabel radLabel22;
        private RadLabel radLabel21;
        private RadLabel radLabel20;
        private RadTextBox txtType;
        private RadTextBox txtMethod;
        private RadTextBox txtAssembly;
        private RadDropDownList cbDependType;
        private RadDropDownList cbType;
        private RadDropDownList cbObject;
        private RadTextBox txtDescription;
        private RadTextBox txtName;
        private RadCheckBox chkEnabled;
        private RadButton btnRunbook;
        private RadButton btnCopy;
        private RadLabel radLabel24;
        private RadLabel radLabel25;
        private RadLabel radLabel26;
        private RadLabel radLabel27;
        private RadLabel radLabel28;
		#endregion
        #region Dependency functions
        /// <summary>
        /// Depends types
        /// </summary>
        private void PopulateDependsTypes()
        {
            // Items are appended without clearing, so each call adds three entries.
            // ListDependency, SetDependencyType, CheckOptions and
            // cbDependType_SelectedIndexChanged all compare against these exact strings, so
            // changing one means changing every comparison.
            cbDependType.Items.Add("File Existence");
            cbDependType.Items.Add("File Watch");
            cbDependType.Items.Add("Object to Object");
        }
        /// <summary>
        /// Clear the form
        /// </summary>
		private void SetDefaults()
		{
		    chkEnabled.Checked = true;
            cbType.SelectedIndex = cbType.FindStringExact(ObjectTypes.Job.ToString());
            cbDependsOnObject.SelectedIndex = cbDependsOnObject.FindString("<none>");
            cbFileAttribute.SelectedIndex = cbFileAttribute.FindString("<none>");
            cbCondition.SelectedIndex = cbCondition.FindString("<none>");
		    chkEnabled.Checked = true;
            // Starts with only the File Watch page, matching the type selected just below. That
            // selection also fires cbDependType_SelectedIndexChanged, which clears the pages and
            // adds this one again.
            knDepends.Pages.Clear();
            knDepends.Pages.Add(tbDirChange);
            this.PopulateDependsTypes();
            // FindString returns -1 when the text is absent, and the guard leaves the selection
            // unchanged in that case.
            int i = cbDependType.FindString("File Watch");
            if (i >= 0)
            {
                cbDependType.SelectedIndex = i;
            }

		}
		/// <summary>
		/// List an existing Dependency into the form
		/// </summary>
		private void ListDependency()
		{
            // set focus
            txtName.Focus();
            // if new, set form text
            if (this.dependencyName == null)
            {
                // With no name the dialog creates a record. Init later appends the application
                // group to this title.
                this.bAddMode = true;
                this.Text = "New Dependency";
            }
            else
            {
                // For an existing record the name box is read-only (set by the constructor) and
                // the copy button is offered.
                this.Text = "Dependency Properties";
                // otherwise show the copy button
                this.btnCopy.Visible = true;
            }
            // display
            txtName.Text = this.dependencyName;
            // populate tooltips
            this.ttDepends.SetToolTip(this.txtName, this.txtName.Text);

		    // Two lookup paths. With a non-blank name and a node, the record comes from the node's
		    // table keyed by appName and name joined together; for example "Ap" and "D1" give
		    // "ApD1". Otherwise the remote facade is asked with Item(appName, dependencyName). The
		    // cast yields null when nothing is found under the key.
		    if (this.txtName.Text.Trim().Length != 0 && this.dependencyNode != null)
                this.dd = (DependencyData)this.dependencyNode.Dependencies[this.appName + this.txtName.Text];
            else
                this.dd = (DependencyData)this.GetDependencyObject().Item(this.appName, this.dependencyName);
            // display all dependencies
            if (this.dd != null && !bAddMode)
            {
                txtDescription.Text = this.dd.Description;
                cbType.SelectedIndex = cbType.FindStringExact(this.dd.ObjectType);
                int i = -1;
                // The type list is empty until this call, so FindString below would return -1
                // without it.
                this.PopulateDependsTypes();
                // Selecting the type fires cbDependType_SelectedIndexChanged, which shows only the
                // page for that type.
                if (dd.DependencyType == DependencyTypes.DirectoryChange)
                {
                    i = cbDependType.FindString("File Watch");
                    if (i >= 0)
                    {
                        cbDependType.SelectedIndex = i;
                    }
                }
                else if (dd.DependencyType == DependencyTypes.FileExists)
                {
                    i = cbDependType.FindString("File Existence");
                    if (i >= 0)
                    {
                        cbDependType.SelectedIndex = i;
                    }
                    // TimeoutMinutes and ContinueAfterTimeout are shared by two record types. File
                    // Existence shows them here, and Object to Object shows them on its own page
                    // below.
                    udTimeout.Value = this.dd.TimeoutMinutes;
                    chkContinueAfter.Checked = this.dd.ContinueAfterTimeout;
                }
                else if (dd.DependencyType == DependencyTypes.ObjectToObject)
                {
                    i = cbDependType.FindString("Object to Object");
                    if (i >= 0)
                    {
                        cbDependType.SelectedIndex = i;
                    }
                    chkObjectToObjectContinue.Checked = this.dd.ContinueAfterTimeout;
                    this.udObjectToObjectTimeout.Value = this.dd.TimeoutMinutes;
                    // Selecting the compared object type fires
                    // cbDependsOnObjectType_SelectedIndexChanged, which resets the name list. The
                    // Get...Cb call that follows reloads it and selects the stored CompObjectName.
                    int z = cbDependsOnObjectType.FindStringExact(this.dd.CompObjectType);
                    if (z > -1)
                    {
                        cbDependsOnObjectType.SelectedIndex = z;
                    }
                    if (cbDependsOnObjectType.Text == ObjectTypes.Operation.ToString())
                    {
                        GetOperationCb(this.cbDependsOnObject, this.dd.CompObjectName);
                    }
                    else if (cbDependsOnObjectType.Text == ObjectTypes.Step.ToString())
                    {
                        GetStepCb(this.cbDependsOnObject, this.dd.CompObjectName);
                    }
                    else if (cbDependsOnObjectType.Text == ObjectTypes.Job.ToString())
                    {
                        GetJobCb(this.cbDependsOnObject, this.dd.CompObjectName);
                    }
                }
                else if (dd.DependencyType == DependencyTypes.CustomDotNet)
                {
                    // Looks up a "Custom" entry in the type list; FindString returns -1 when it is
                    // not there, and the guard then leaves the selection unchanged.
                    i = cbDependType.FindString("Custom");
                    if (i >= 0)
                    {
                        cbDependType.SelectedIndex = i;
                    }
                }
                // set combo
                if (cbType.Text == ObjectTypes.Operation.ToString())
                {
                    GetOperationCb(this.cbObject, this.dd.ObjectName);
                }
                else if (cbType.Text == ObjectTypes.Step.ToString())
                {
                    GetStepCb(this.cbObject, this.dd.ObjectName);
                }
                else if (cbType.Text == ObjectTypes.Job.ToString())
                {
                    GetJobCb(this.cbObject, this.dd.ObjectName);
                }
                // set combo
                cbObject.SelectedIndex = cbObject.FindStringExact(this.dd.ObjectName);
                chkEnabled.Checked = this.dd.Enabled;
                // file settings
                if (dd.DependencyType == DependencyTypes.FileExists)
                {
                    // FileName is shared by two record types. Only the text box of the stored type
                    // is filled, and PopulateDependency reads it back from the same box.
                    txtFileDepends.Text = this.dd.FileName;
                }
                else if (dd.DependencyType == DependencyTypes.DirectoryChange)
                {
                    txtWatchFile.Text = this.dd.FileName;
                }
                // These fields are loaded whatever the record type, so values from other types
                // stay in their hidden controls and are saved again.
                this.txtSearchString.Text = this.dd.FileString;
                this.txtValue.Text = this.dd.ParamName;
                this.txtType.Text = this.dd.DotNetType;
                this.txtAssembly.Text = this.dd.DotNetAssembly;
                this.txtMethod.Text = this.dd.DotNetMethod;
                this.chkMatchCase.Checked = this.dd.SearchSpec;
                // A NumericUpDown throws ArgumentOutOfRangeException when the value is outside its
                // Minimum to Maximum range. The designer sets 65535 here, 32767 for udTimeout and
                // 1440 for the two wait boxes.
                this.udCompleteWithin.Value = this.dd.ObjectToObjectCompMinutes;
                // file attribute
                int fa = 0;
                 // date/time first - default
                if (((int)dd.FileAttribute & (int)FileSetting.CreationTime) == (int)FileSetting.CreationTime)
                {
                    fa = cbFileAttribute.FindStringExact("Date/Time");

                }
                // then size - take priority
                if ((dd.FileAttribute == FileSetting.Size))
                {
                    fa = cbFileAttribute.FindString("Size/Eof");
                }
                if (fa == -1)
                {
                    fa = cbFileAttribute.FindString("<none>");

                    if (fa > -1)
                        cbFileAttribute.SelectedIndex = fa;

                }
                else
                {
                    cbFileAttribute.SelectedIndex = fa;
                }

                // condition; none of these (a wizard's FileExists) shows <none>
                fa = -1;
                // Each condition maps to its operator text, and the matching item index is kept in
                // fa.
                if (dd.Condition == DependencyFileCondition.Equals)
                {
                    fa = cbCondition.FindStringExact("=");

                }
                if (dd.Condition == DependencyFileCondition.GreaterOrEqual)
                {
                    fa = cbCondition.FindStringExact(">=");

                }
                if (dd.Condition == DependencyFileCondition.Greater)
                {
                    fa = cbCondition.FindStringExact(">");

                }
                if (dd.Condition == DependencyFileCondition.LessOrEqual)
                {
                    fa = cbCondition.FindStringExact("<=");

                }
                if (dd.Condition == DependencyFileCondition.Less)
                {

                    fa = cbCondition.FindStringExact("<");

                }
                if (dd.Condition == DependencyFileCondition.NotEqual)
                {

                    fa = cbCondition.FindStringExact("<>");

                }

                if (fa == -1)
                {
                    cbCondition.SelectedIndex = cbCondition.FindString("<none>");
                }
                else
                {
                    cbCondition.SelectedIndex = fa;
                }
                this.txtFolder.Text = this.dd.DirName;
                // Each NotifyFilters flag present in DirFilter ticks its checkbox. The boxes are
                // only ever set to true here, so unset flags rely on the designer's unchecked
                // default.
                if ((this.dd.DirFilter & NotifyFilters.FileName) == NotifyFilters.FileName)
                {
                    this.chkChangeFileName.Checked = true;
                }
                if ((this.dd.DirFilter & NotifyFilters.DirectoryName) == NotifyFilters.DirectoryName)
                {
                    this.chkChangeFolderName.Checked = true;
                }
                if ((this.dd.DirFilter & NotifyFilters.Attributes) == NotifyFilters.Attributes)
                {
                    this.chkChangeFileAttribute.Checked = true;
                }
                if ((this.dd.DirFilter & NotifyFilters.Size) == NotifyFilters.Size)
                {
                    this.chkChangeFileSize.Checked = true;
                }
                if ((this.dd.DirFilter & NotifyFilters.LastWrite) == NotifyFilters.LastWrite)
                {
                    this.chkChangeFileMod.Checked = true;
                }
                if ((this.dd.DirFilter & NotifyFilters.Security) == NotifyFilters.Security)
                {
                    this.chkChangeFileSecurity.Checked = true;
                }
                // subtree
                if (this.dd.CheckSubDirs)
                {
                    this.chkSubtree.Checked = true;
                }
                else
                {
                    this.chkSubtree.Checked = false;
                }
                this.chkSubtree.Checked = this.dd.CheckSubDirs;
                this.udWaitBefore.Value = this.dd.WaitBefore;
                this.udWaitAfter.Value = this.dd.WaitAfter;
                this.chkCreated.Checked = this.dd.FileCreated;
                this.chkDeleted.Checked = this.dd.FileDeleted;
                this.chkRenamed.Checked = this.dd.FileRenamed;
                this.chkChanged.Checked = this.dd.FileChanged;
                // The filter panel is usable only while Changed is ticked, the same rule
                // chkChanged_CheckedChanged applies when the box is clicked.
                this.gbFilter.Enabled = this.chkChanged.Checked;
                this.chkUseRegEx.Checked = this.dd.FileUseRegEx;
                // Holds "user, date" text for lblLastMod_Click to show. The Tag stays null when no
                // record was loaded.
                this.lblLastMod.Tag = this.dd.ModUser + ", " + this.dd.ModDate;

            }
            else
            {
                // Used for a new record and when the lookup found nothing.
                this.SetDefaults();
            }
            // enable/disable 
            FrmMain.EnableOkApply(this.btnOk, this.btnApply, this.btnCancel, false);
		}
		#endregion
		/// <summary>
		/// Initialze form and help controls.
		/// </summary>
		private void InitializeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The filter panel starts disabled and is turned on only by ticking Changed.
            this.gbFilter.Enabled = false;
            AdminHelp.SetHelp(this, this.hlpDependencyHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.Dependency));
        }
        /// <summary>
        /// Constructor create a new Dependency record
        /// </summary>
        public FrmDependency(ImageList il)
		{
            // appName must be set before Init, because ListDependency passes it to the facade and
            // Init appends it to the title. dependencyName stays null, so the dialog opens in add
            // mode.
            this.appName = FrmMain.CurrentAppName;
            this.Init();
			// The browse buttons pass this image list to FrmFileBrowser.
			this.il = il;
            AdminHelp.SetHelp(this, this.hlpDependencyHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.Dependency));
		}
        /// <summary>
        /// Constructor edit a Dependency record
        /// </summary>
        public FrmDependency(TreeView tv, RadListView lv, string name, DependencyNode dn)
		{
			// These fields must be set before Init, because ListDependency reads dependencyName,
			// appName and dependencyNode to find the record.
			this.tv = tv;
			this.lv = lv;
			this.dependencyName = name;
            this.appName = FrmMain.CurrentAppName;
            // assign node from run book if present
            if (dn != null)
            {
                this.dependencyNode = dn;
            }
            this.Init();
            // An existing record's name is the key of the record, so it cannot be edited in this
            // dialog; btnCopy_Click is the way to save under a new name.
            this.txtName.BackColor = Color.Silver;
            this.txtName.TabStop = false;
            this.txtName.ReadOnly = true;
            this.txtDescription.Focus();
            // tv must not be null here, since its image list feeds the browse dialogs.
            this.il = tv.ImageList;
        }
        /// <summary>
        /// Initialize the form
        /// </summary>
        private void Init()
        {
            // Order matters: the controls must exist before ListDependency writes to them, and the
            // title suffix is appended after ListDependency has set the base title.
            InitializeForm();
            chkEnabled.Checked = true;
            ListDependency();
            // The suffix is appended to the title ListDependency has just set.
            Text += " - Application Group: " + appName;
        }
        /// <summary>
        /// Constructor edit a dependency rc record
        /// </summary>
        public FrmDependency(TreeView tv, RadListView lv, DependencyNode dn)
        {
            this.tv = tv;
            this.lv = lv;
            this.dependencyNode = dn;
            // The application group comes from the node, so dn must not be null. dependencyName
            // stays null, so the dialog opens in add mode and refreshes dn after saving.
            this.appName = dn.appName;
            this.Init();
            this.il = tv.ImageList;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem11 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem12 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem16 = new Telerik.WinControls.UI.RadListDataItem();
            this.udObjectToObjectTimeout = new System.Windows.Forms.NumericUpDown();
            this.udCompleteWithin = new System.Windows.Forms.NumericUpDown();
            this.udTimeout = new System.Windows.Forms.NumericUpDown();
            this.udWaitBefore = new System.Windows.Forms.NumericUpDown();
            this.udWaitAfter = new System.Windows.Forms.NumericUpDown();
            this.hlpDependencyHtml = new System.Windows.Forms.HelpProvider();
            this.ttDepends = new System.Windows.Forms.ToolTip(this.components);
            this.btnBrowseFileDepends = new Telerik.WinControls.UI.RadButton();
            this.btnBrowseFolder = new Telerik.WinControls.UI.RadButton();
            this.btnBrowseFile = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lblLastMod = new Telerik.WinControls.UI.RadLabel();
            this.knDepends = new Telerik.WinControls.UI.RadPageView();
            this.tbCompOfObject = new Telerik.WinControls.UI.RadPageViewPage();
            this.cbDependsOnObject = new Telerik.WinControls.UI.RadDropDownList();
            this.cbDependsOnObjectType = new Telerik.WinControls.UI.RadDropDownList();
            this.chkObjectToObjectContinue = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblDependsInfo = new Telerik.WinControls.UI.RadLabel();
            this.tbFileName = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnParamValue = new Telerik.WinControls.UI.RadButton();
            this.txtValue = new Telerik.WinControls.UI.RadTextBox();
            this.cbCondition = new Telerik.WinControls.UI.RadDropDownList();
            this.cbFileAttribute = new Telerik.WinControls.UI.RadDropDownList();
            this.chkContinueAfter = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMatchCase = new Telerik.WinControls.UI.RadCheckBox();
            this.chkUseRegEx = new Telerik.WinControls.UI.RadCheckBox();
            this.btnEvalSearchString = new Telerik.WinControls.UI.RadButton();
            this.btnParamSearchString = new Telerik.WinControls.UI.RadButton();
            this.btnEvalFileUseRegEx = new Telerik.WinControls.UI.RadButton();
            this.btnParamFileDepends = new Telerik.WinControls.UI.RadButton();
            this.txtSearchString = new Telerik.WinControls.UI.RadTextBox();
            this.txtFileDepends = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.tbDirChange = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnWatchFileParam = new Telerik.WinControls.UI.RadButton();
            this.btnFolderParam = new Telerik.WinControls.UI.RadButton();
            this.txtWatchFile = new Telerik.WinControls.UI.RadTextBox();
            this.txtFolder = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.chkSubtree = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.gbFilter = new Telerik.WinControls.UI.RadPanel();
            this.chkChangeFileSecurity = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChangeFileMod = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChangeFileSize = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChangeFileAttribute = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChangeFolderName = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChangeFileName = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.chkDeleted = new Telerik.WinControls.UI.RadCheckBox();
            this.chkCreated = new Telerik.WinControls.UI.RadCheckBox();
            this.chkRenamed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkChanged = new Telerik.WinControls.UI.RadCheckBox();
            this.tbCustom = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.txtType = new Telerik.WinControls.UI.RadTextBox();
            this.txtMethod = new Telerik.WinControls.UI.RadTextBox();
            this.txtAssembly = new Telerik.WinControls.UI.RadTextBox();
            this.cbDependType = new Telerik.WinControls.UI.RadDropDownList();
            this.cbType = new Telerik.WinControls.UI.RadDropDownList();
            this.cbObject = new Telerik.WinControls.UI.RadDropDownList();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.chkEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.btnRunbook = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udObjectToObjectTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompleteWithin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFileDepends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knDepends)).BeginInit();
            this.knDepends.SuspendLayout();
            this.tbCompOfObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependsOnObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependsOnObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectToObjectContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDependsInfo)).BeginInit();
            this.tbFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContinueAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEvalSearchString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSearchString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEvalFileUseRegEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamFileDepends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileDepends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            this.tbDirChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWatchFileParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFolderParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatchFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubtree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFilter)).BeginInit();
            this.gbFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRenamed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChanged)).BeginInit();
            this.tbCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // udObjectToObjectTimeout
            // 
            this.udObjectToObjectTimeout.Location = new System.Drawing.Point(149, 138);
            this.udObjectToObjectTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udObjectToObjectTimeout.Name = "udObjectToObjectTimeout";
            this.udObjectToObjectTimeout.Size = new System.Drawing.Size(64, 20);
            this.udObjectToObjectTimeout.TabIndex = 9;
            this.udObjectToObjectTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udObjectToObjectTimeout.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udObjectToObjectTimeout.ValueChanged += new System.EventHandler(this.FormChange);
            this.udObjectToObjectTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udKeyPress);
            // 
            // udCompleteWithin
            // 
            this.udCompleteWithin.Location = new System.Drawing.Point(149, 108);
            this.udCompleteWithin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udCompleteWithin.Name = "udCompleteWithin";
            this.udCompleteWithin.Size = new System.Drawing.Size(64, 20);
            this.udCompleteWithin.TabIndex = 6;
            this.udCompleteWithin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udCompleteWithin.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udCompleteWithin.ValueChanged += new System.EventHandler(this.FormChange);
            this.udCompleteWithin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udKeyPress);
            // 
            // udTimeout
            // 
            this.udTimeout.Location = new System.Drawing.Point(85, 108);
            this.udTimeout.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.udTimeout.Name = "udTimeout";
            this.udTimeout.Size = new System.Drawing.Size(64, 20);
            this.udTimeout.TabIndex = 19;
            this.udTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udTimeout.ValueChanged += new System.EventHandler(this.FormChange);
            this.udTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udKeyPress);
            // 
            // udWaitBefore
            // 
            this.udWaitBefore.Location = new System.Drawing.Point(63, 23);
            this.udWaitBefore.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.udWaitBefore.Name = "udWaitBefore";
            this.udWaitBefore.Size = new System.Drawing.Size(56, 20);
            this.udWaitBefore.TabIndex = 1;
            this.udWaitBefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udWaitBefore.ValueChanged += new System.EventHandler(this.FormChange);
            this.udWaitBefore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udKeyPress);
            // 
            // udWaitAfter
            // 
            this.udWaitAfter.Location = new System.Drawing.Point(63, 54);
            this.udWaitAfter.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.udWaitAfter.Name = "udWaitAfter";
            this.udWaitAfter.Size = new System.Drawing.Size(56, 20);
            this.udWaitAfter.TabIndex = 4;
            this.udWaitAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udWaitAfter.ValueChanged += new System.EventHandler(this.FormChange);
            this.udWaitAfter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udKeyPress);
            // 
            // btnBrowseFileDepends
            // 
            this.btnBrowseFileDepends.Location = new System.Drawing.Point(322, 12);
            this.btnBrowseFileDepends.Name = "btnBrowseFileDepends";
            this.btnBrowseFileDepends.Size = new System.Drawing.Size(24, 25);
            this.btnBrowseFileDepends.TabIndex = 3;
            this.btnBrowseFileDepends.Text = "...";
            this.ttDepends.SetToolTip(this.btnBrowseFileDepends, "Browse for file");
            this.btnBrowseFileDepends.Click += new System.EventHandler(this.btnBrowseFileDepends_Click);
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(293, 4);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(24, 25);
            this.btnBrowseFolder.TabIndex = 3;
            this.btnBrowseFolder.Text = "...";
            this.ttDepends.SetToolTip(this.btnBrowseFolder, "Browse for file");
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(620, 4);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(24, 25);
            this.btnBrowseFile.TabIndex = 7;
            this.btnBrowseFile.Text = "...";
            this.ttDepends.SetToolTip(this.btnBrowseFile, "Browse for file");
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(395, 43);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(24, 25);
            this.radButton1.TabIndex = 3;
            this.radButton1.Text = "...";
            this.ttDepends.SetToolTip(this.radButton1, "Browse for file");
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(453, 287);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(534, 287);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(614, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblLastMod.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new System.Drawing.Point(12, 287);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(18, 18);
            this.lblLastMod.TabIndex = 112;
            this.lblLastMod.Click += new System.EventHandler(this.lblLastMod_Click);
            // 
            // knDepends
            // 
            this.knDepends.Controls.Add(this.tbCompOfObject);
            this.knDepends.Controls.Add(this.tbFileName);
            this.knDepends.Controls.Add(this.tbDirChange);
            this.knDepends.Controls.Add(this.tbCustom);
            this.knDepends.Location = new System.Drawing.Point(8, 63);
            this.knDepends.Name = "knDepends";
            this.knDepends.SelectedPage = this.tbCompOfObject;
            this.knDepends.Size = new System.Drawing.Size(688, 218);
            this.knDepends.TabIndex = 6;
            this.knDepends.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.knDepends.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // tbCompOfObject
            // 
            this.tbCompOfObject.Controls.Add(this.cbDependsOnObject);
            this.tbCompOfObject.Controls.Add(this.cbDependsOnObjectType);
            this.tbCompOfObject.Controls.Add(this.chkObjectToObjectContinue);
            this.tbCompOfObject.Controls.Add(this.radLabel6);
            this.tbCompOfObject.Controls.Add(this.radLabel5);
            this.tbCompOfObject.Controls.Add(this.radLabel4);
            this.tbCompOfObject.Controls.Add(this.radLabel3);
            this.tbCompOfObject.Controls.Add(this.radLabel2);
            this.tbCompOfObject.Controls.Add(this.radLabel1);
            this.tbCompOfObject.Controls.Add(this.lblDependsInfo);
            this.tbCompOfObject.Controls.Add(this.udObjectToObjectTimeout);
            this.tbCompOfObject.Controls.Add(this.udCompleteWithin);
            this.tbCompOfObject.ItemSize = new System.Drawing.SizeF(99F, 28F);
            this.tbCompOfObject.Location = new System.Drawing.Point(10, 37);
            this.tbCompOfObject.Name = "tbCompOfObject";
            this.tbCompOfObject.Size = new System.Drawing.Size(667, 170);
            this.tbCompOfObject.Text = "Object to Object";
            // 
            // cbDependsOnObject
            // 
            this.cbDependsOnObject.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbDependsOnObject.Location = new System.Drawing.Point(149, 79);
            this.cbDependsOnObject.Name = "cbDependsOnObject";
            this.cbDependsOnObject.Size = new System.Drawing.Size(192, 20);
            this.cbDependsOnObject.TabIndex = 4;
            this.cbDependsOnObject.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbDependsOnObject_SelectedIndexChanged);
            this.cbDependsOnObject.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbDependsOnObjectType
            // 
            this.cbDependsOnObjectType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Operation";
            radListDataItem2.Text = "Step";
            radListDataItem3.Text = "Job";
            this.cbDependsOnObjectType.Items.Add(radListDataItem1);
            this.cbDependsOnObjectType.Items.Add(radListDataItem2);
            this.cbDependsOnObjectType.Items.Add(radListDataItem3);
            this.cbDependsOnObjectType.Location = new System.Drawing.Point(149, 48);
            this.cbDependsOnObjectType.Name = "cbDependsOnObjectType";
            this.cbDependsOnObjectType.Size = new System.Drawing.Size(121, 20);
            this.cbDependsOnObjectType.TabIndex = 2;
            this.cbDependsOnObjectType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbDependsOnObjectType_SelectedIndexChanged);
            this.cbDependsOnObjectType.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // chkObjectToObjectContinue
            // 
            this.chkObjectToObjectContinue.Location = new System.Drawing.Point(268, 138);
            this.chkObjectToObjectContinue.Name = "chkObjectToObjectContinue";
            this.chkObjectToObjectContinue.Size = new System.Drawing.Size(134, 18);
            this.chkObjectToObjectContinue.TabIndex = 11;
            this.chkObjectToObjectContinue.Text = "Continue after timeout";
            this.chkObjectToObjectContinue.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(217, 138);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(46, 18);
            this.radLabel6.TabIndex = 10;
            this.radLabel6.Text = "minutes";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(217, 108);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(46, 18);
            this.radLabel5.TabIndex = 7;
            this.radLabel5.Text = "minutes";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(4, 140);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(76, 18);
            this.radLabel4.TabIndex = 8;
            this.radLabel4.Text = "Timeout after:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(4, 110);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(97, 18);
            this.radLabel3.TabIndex = 5;
            this.radLabel3.Text = "Completed within:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(4, 79);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(134, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Depends on object name:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(4, 48);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(69, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Object Type:";
            // 
            // lblDependsInfo
            // 
            this.lblDependsInfo.Location = new System.Drawing.Point(4, 15);
            this.lblDependsInfo.Name = "lblDependsInfo";
            this.lblDependsInfo.Size = new System.Drawing.Size(604, 18);
            this.lblDependsInfo.TabIndex = 0;
            this.lblDependsInfo.Text = "The object (i.e., Operation, Step or Job) specified above is dependent upon the c" +
    "ompletion of the object selected below.";
            // 
            // tbFileName
            // 
            this.tbFileName.Controls.Add(this.btnBrowseFileDepends);
            this.tbFileName.Controls.Add(this.btnParamValue);
            this.tbFileName.Controls.Add(this.txtValue);
            this.tbFileName.Controls.Add(this.cbCondition);
            this.tbFileName.Controls.Add(this.cbFileAttribute);
            this.tbFileName.Controls.Add(this.chkContinueAfter);
            this.tbFileName.Controls.Add(this.chkMatchCase);
            this.tbFileName.Controls.Add(this.chkUseRegEx);
            this.tbFileName.Controls.Add(this.btnEvalSearchString);
            this.tbFileName.Controls.Add(this.btnParamSearchString);
            this.tbFileName.Controls.Add(this.btnEvalFileUseRegEx);
            this.tbFileName.Controls.Add(this.btnParamFileDepends);
            this.tbFileName.Controls.Add(this.txtSearchString);
            this.tbFileName.Controls.Add(this.txtFileDepends);
            this.tbFileName.Controls.Add(this.radLabel13);
            this.tbFileName.Controls.Add(this.radLabel12);
            this.tbFileName.Controls.Add(this.radLabel11);
            this.tbFileName.Controls.Add(this.radLabel10);
            this.tbFileName.Controls.Add(this.radLabel9);
            this.tbFileName.Controls.Add(this.radLabel8);
            this.tbFileName.Controls.Add(this.radLabel7);
            this.tbFileName.Controls.Add(this.udTimeout);
            this.tbFileName.ItemSize = new System.Drawing.SizeF(82F, 28F);
            this.tbFileName.Location = new System.Drawing.Point(10, 37);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(667, 170);
            this.tbFileName.Text = "File Existence";
            // 
            // btnParamValue
            // 
            this.btnParamValue.Location = new System.Drawing.Point(599, 76);
            this.btnParamValue.Name = "btnParamValue";
            this.btnParamValue.Size = new System.Drawing.Size(24, 25);
            this.btnParamValue.TabIndex = 17;
            this.btnParamValue.Text = "=";
            this.btnParamValue.Click += new System.EventHandler(this.btnParamValue_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(406, 76);
            this.txtValue.MaxLength = 32;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(191, 20);
            this.txtValue.TabIndex = 16;
            this.txtValue.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbCondition
            // 
            this.cbCondition.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem4.Text = "<";
            radListDataItem5.Text = "<=";
            radListDataItem6.Text = "<>";
            radListDataItem7.Text = "<none>";
            radListDataItem8.Text = "=";
            radListDataItem9.Text = ">";
            radListDataItem10.Text = ">=";
            this.cbCondition.Items.Add(radListDataItem4);
            this.cbCondition.Items.Add(radListDataItem5);
            this.cbCondition.Items.Add(radListDataItem6);
            this.cbCondition.Items.Add(radListDataItem7);
            this.cbCondition.Items.Add(radListDataItem8);
            this.cbCondition.Items.Add(radListDataItem9);
            this.cbCondition.Items.Add(radListDataItem10);
            this.cbCondition.Location = new System.Drawing.Point(277, 76);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(64, 20);
            this.cbCondition.TabIndex = 14;
            this.cbCondition.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbFileAttribute_SelectedIndexChanged);
            // 
            // cbFileAttribute
            // 
            this.cbFileAttribute.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem11.Text = "<none>";
            radListDataItem12.Text = "Date/Time";
            radListDataItem13.Text = "Size/Eof";
            this.cbFileAttribute.Items.Add(radListDataItem11);
            this.cbFileAttribute.Items.Add(radListDataItem12);
            this.cbFileAttribute.Items.Add(radListDataItem13);
            this.cbFileAttribute.Location = new System.Drawing.Point(85, 73);
            this.cbFileAttribute.Name = "cbFileAttribute";
            this.cbFileAttribute.Size = new System.Drawing.Size(121, 20);
            this.cbFileAttribute.TabIndex = 12;
            this.cbFileAttribute.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbFileAttribute_SelectedIndexChanged);
            // 
            // chkContinueAfter
            // 
            this.chkContinueAfter.Location = new System.Drawing.Point(204, 108);
            this.chkContinueAfter.Name = "chkContinueAfter";
            this.chkContinueAfter.Size = new System.Drawing.Size(140, 18);
            this.chkContinueAfter.TabIndex = 21;
            this.chkContinueAfter.Text = "Contiunue after timeout";
            this.chkContinueAfter.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.Location = new System.Drawing.Point(406, 44);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(78, 18);
            this.chkMatchCase.TabIndex = 10;
            this.chkMatchCase.Text = "Match Case";
            this.chkMatchCase.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkUseRegEx
            // 
            this.chkUseRegEx.Location = new System.Drawing.Point(431, 12);
            this.chkUseRegEx.Name = "chkUseRegEx";
            this.chkUseRegEx.Size = new System.Drawing.Size(136, 18);
            this.chkUseRegEx.TabIndex = 5;
            this.chkUseRegEx.Text = "Use Regular Expression";
            this.chkUseRegEx.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // btnEvalSearchString
            // 
            this.btnEvalSearchString.Location = new System.Drawing.Point(322, 44);
            this.btnEvalSearchString.Name = "btnEvalSearchString";
            this.btnEvalSearchString.Size = new System.Drawing.Size(62, 25);
            this.btnEvalSearchString.TabIndex = 9;
            this.btnEvalSearchString.Text = "Evaluate";
            this.btnEvalSearchString.Click += new System.EventHandler(this.btnEvalSearchString_Click);
            // 
            // btnParamSearchString
            // 
            this.btnParamSearchString.Location = new System.Drawing.Point(296, 44);
            this.btnParamSearchString.Name = "btnParamSearchString";
            this.btnParamSearchString.Size = new System.Drawing.Size(24, 25);
            this.btnParamSearchString.TabIndex = 8;
            this.btnParamSearchString.Text = "=";
            this.btnParamSearchString.Click += new System.EventHandler(this.btnParamSearchString_Click);
            // 
            // btnEvalFileUseRegEx
            // 
            this.btnEvalFileUseRegEx.Location = new System.Drawing.Point(348, 12);
            this.btnEvalFileUseRegEx.Name = "btnEvalFileUseRegEx";
            this.btnEvalFileUseRegEx.Size = new System.Drawing.Size(62, 25);
            this.btnEvalFileUseRegEx.TabIndex = 4;
            this.btnEvalFileUseRegEx.Text = "Evaluate";
            this.btnEvalFileUseRegEx.Click += new System.EventHandler(this.btnEvalFileUseRegEx_Click);
            // 
            // btnParamFileDepends
            // 
            this.btnParamFileDepends.Location = new System.Drawing.Point(296, 12);
            this.btnParamFileDepends.Name = "btnParamFileDepends";
            this.btnParamFileDepends.Size = new System.Drawing.Size(24, 25);
            this.btnParamFileDepends.TabIndex = 2;
            this.btnParamFileDepends.Text = "=";
            this.btnParamFileDepends.Click += new System.EventHandler(this.btnParamFileDepends_Click);
            // 
            // txtSearchString
            // 
            this.txtSearchString.Location = new System.Drawing.Point(85, 44);
            this.txtSearchString.MaxLength = 255;
            this.txtSearchString.Name = "txtSearchString";
            this.txtSearchString.Size = new System.Drawing.Size(208, 20);
            this.txtSearchString.TabIndex = 7;
            this.txtSearchString.TextChanged += new System.EventHandler(this.FormChange);
            this.txtSearchString.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtSearchString_DragDrop);
            this.txtSearchString.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtField_DragEnter);
            // 
            // txtFileDepends
            // 
            this.txtFileDepends.Location = new System.Drawing.Point(85, 12);
            this.txtFileDepends.MaxLength = 255;
            this.txtFileDepends.Name = "txtFileDepends";
            this.txtFileDepends.Size = new System.Drawing.Size(208, 20);
            this.txtFileDepends.TabIndex = 1;
            this.txtFileDepends.TextChanged += new System.EventHandler(this.FormChange);
            this.txtFileDepends.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtFileDepends_DragDrop);
            this.txtFileDepends.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtField_DragEnter);
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(151, 108);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(46, 18);
            this.radLabel13.TabIndex = 20;
            this.radLabel13.Text = "minutes";
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(367, 76);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(37, 18);
            this.radLabel12.TabIndex = 15;
            this.radLabel12.Text = "Value:";
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(215, 76);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(55, 18);
            this.radLabel11.TabIndex = 13;
            this.radLabel11.Text = "Condition";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(3, 108);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(76, 18);
            this.radLabel10.TabIndex = 18;
            this.radLabel10.Text = "Timeout after:";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(3, 76);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(73, 18);
            this.radLabel9.TabIndex = 11;
            this.radLabel9.Text = "File Attribute:";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(3, 44);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(75, 18);
            this.radLabel8.TabIndex = 6;
            this.radLabel8.Text = "Search String:";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(3, 12);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(59, 18);
            this.radLabel7.TabIndex = 0;
            this.radLabel7.Text = "File Name:";
            // 
            // tbDirChange
            // 
            this.tbDirChange.Controls.Add(this.btnBrowseFolder);
            this.tbDirChange.Controls.Add(this.btnBrowseFile);
            this.tbDirChange.Controls.Add(this.btnWatchFileParam);
            this.tbDirChange.Controls.Add(this.btnFolderParam);
            this.tbDirChange.Controls.Add(this.txtWatchFile);
            this.tbDirChange.Controls.Add(this.txtFolder);
            this.tbDirChange.Controls.Add(this.radLabel19);
            this.tbDirChange.Controls.Add(this.radLabel18);
            this.tbDirChange.Controls.Add(this.chkSubtree);
            this.tbDirChange.Controls.Add(this.radPanel3);
            this.tbDirChange.Controls.Add(this.gbFilter);
            this.tbDirChange.Controls.Add(this.radPanel1);
            this.tbDirChange.ItemSize = new System.Drawing.SizeF(68F, 28F);
            this.tbDirChange.Location = new System.Drawing.Point(10, 37);
            this.tbDirChange.Name = "tbDirChange";
            this.tbDirChange.Size = new System.Drawing.Size(667, 170);
            this.tbDirChange.Text = "File Watch";
            // 
            // btnWatchFileParam
            // 
            this.btnWatchFileParam.Location = new System.Drawing.Point(594, 4);
            this.btnWatchFileParam.Name = "btnWatchFileParam";
            this.btnWatchFileParam.Size = new System.Drawing.Size(24, 25);
            this.btnWatchFileParam.TabIndex = 6;
            this.btnWatchFileParam.Text = "=";
            this.btnWatchFileParam.Click += new System.EventHandler(this.btnWatchFileParam_Click);
            // 
            // btnFolderParam
            // 
            this.btnFolderParam.Location = new System.Drawing.Point(267, 4);
            this.btnFolderParam.Name = "btnFolderParam";
            this.btnFolderParam.Size = new System.Drawing.Size(24, 25);
            this.btnFolderParam.TabIndex = 2;
            this.btnFolderParam.Text = "=";
            this.btnFolderParam.Click += new System.EventHandler(this.btnFolderParam_Click);
            // 
            // txtWatchFile
            // 
            this.txtWatchFile.Location = new System.Drawing.Point(383, 4);
            this.txtWatchFile.MaxLength = 255;
            this.txtWatchFile.Name = "txtWatchFile";
            this.txtWatchFile.Size = new System.Drawing.Size(208, 20);
            this.txtWatchFile.TabIndex = 5;
            this.txtWatchFile.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(57, 4);
            this.txtFolder.MaxLength = 255;
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(207, 20);
            this.txtFolder.TabIndex = 1;
            this.txtFolder.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // radLabel19
            // 
            this.radLabel19.Location = new System.Drawing.Point(320, 4);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(59, 18);
            this.radLabel19.TabIndex = 4;
            this.radLabel19.Text = "File Name:";
            // 
            // radLabel18
            // 
            this.radLabel18.Location = new System.Drawing.Point(11, 4);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(40, 18);
            this.radLabel18.TabIndex = 0;
            this.radLabel18.Text = "Folder:";
            // 
            // chkSubtree
            // 
            this.chkSubtree.Location = new System.Drawing.Point(43, 27);
            this.chkSubtree.Name = "chkSubtree";
            this.chkSubtree.Size = new System.Drawing.Size(209, 18);
            this.chkSubtree.TabIndex = 8;
            this.chkSubtree.Text = "Recognize changes in fodler\'s subtree";
            this.chkSubtree.CheckStateChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.radLabel17);
            this.radPanel3.Controls.Add(this.radLabel16);
            this.radPanel3.Controls.Add(this.radLabel15);
            this.radPanel3.Controls.Add(this.radLabel14);
            this.radPanel3.Controls.Add(this.udWaitBefore);
            this.radPanel3.Controls.Add(this.udWaitAfter);
            this.radPanel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPanel3.Location = new System.Drawing.Point(468, 51);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(196, 116);
            this.radPanel3.TabIndex = 11;
            this.radPanel3.Text = "Wait";
            this.radPanel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(122, 54);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(46, 18);
            this.radLabel17.TabIndex = 5;
            this.radLabel17.Text = "minutes";
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(122, 23);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(46, 18);
            this.radLabel16.TabIndex = 2;
            this.radLabel16.Text = "minutes";
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(11, 54);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(33, 18);
            this.radLabel15.TabIndex = 3;
            this.radLabel15.Text = "After:";
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(11, 24);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(41, 18);
            this.radLabel14.TabIndex = 0;
            this.radLabel14.Text = "Before:";
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.chkChangeFileSecurity);
            this.gbFilter.Controls.Add(this.chkChangeFileMod);
            this.gbFilter.Controls.Add(this.chkChangeFileSize);
            this.gbFilter.Controls.Add(this.chkChangeFileAttribute);
            this.gbFilter.Controls.Add(this.chkChangeFolderName);
            this.gbFilter.Controls.Add(this.chkChangeFileName);
            this.gbFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFilter.Location = new System.Drawing.Point(170, 51);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(286, 116);
            this.gbFilter.TabIndex = 10;
            this.gbFilter.Text = "Filter on change in";
            this.gbFilter.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chkChangeFileSecurity
            // 
            this.chkChangeFileSecurity.Location = new System.Drawing.Point(123, 71);
            this.chkChangeFileSecurity.Name = "chkChangeFileSecurity";
            this.chkChangeFileSecurity.Size = new System.Drawing.Size(79, 18);
            this.chkChangeFileSecurity.TabIndex = 5;
            this.chkChangeFileSecurity.Text = "File security";
            this.chkChangeFileSecurity.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkChangeFileMod
            // 
            this.chkChangeFileMod.Location = new System.Drawing.Point(123, 47);
            this.chkChangeFileMod.Name = "chkChangeFileMod";
            this.chkChangeFileMod.Size = new System.Drawing.Size(131, 18);
            this.chkChangeFileMod.TabIndex = 3;
            this.chkChangeFileMod.Text = "File last modified time";
            this.chkChangeFileMod.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkChangeFileSize
            // 
            this.chkChangeFileSize.Location = new System.Drawing.Point(123, 23);
            this.chkChangeFileSize.Name = "chkChangeFileSize";
            this.chkChangeFileSize.Size = new System.Drawing.Size(59, 18);
            this.chkChangeFileSize.TabIndex = 1;
            this.chkChangeFileSize.Text = "File size";
            this.chkChangeFileSize.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkChangeFileAttribute
            // 
            this.chkChangeFileAttribute.Location = new System.Drawing.Point(13, 71);
            this.chkChangeFileAttribute.Name = "chkChangeFileAttribute";
            this.chkChangeFileAttribute.Size = new System.Drawing.Size(83, 18);
            this.chkChangeFileAttribute.TabIndex = 4;
            this.chkChangeFileAttribute.Text = "File attribute";
            this.chkChangeFileAttribute.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkChangeFolderName
            // 
            this.chkChangeFolderName.Location = new System.Drawing.Point(13, 47);
            this.chkChangeFolderName.Name = "chkChangeFolderName";
            this.chkChangeFolderName.Size = new System.Drawing.Size(83, 18);
            this.chkChangeFolderName.TabIndex = 2;
            this.chkChangeFolderName.Text = "Folder name";
            this.chkChangeFolderName.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // chkChangeFileName
            // 
            this.chkChangeFileName.Location = new System.Drawing.Point(13, 23);
            this.chkChangeFileName.Name = "chkChangeFileName";
            this.chkChangeFileName.Size = new System.Drawing.Size(68, 18);
            this.chkChangeFileName.TabIndex = 0;
            this.chkChangeFileName.Text = "File name";
            this.chkChangeFileName.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.chkDeleted);
            this.radPanel1.Controls.Add(this.chkCreated);
            this.radPanel1.Controls.Add(this.chkRenamed);
            this.radPanel1.Controls.Add(this.chkChanged);
            this.radPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPanel1.Location = new System.Drawing.Point(11, 51);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(148, 116);
            this.radPanel1.TabIndex = 9;
            this.radPanel1.Text = "Change Type";
            this.radPanel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chkDeleted
            // 
            this.chkDeleted.Location = new System.Drawing.Point(10, 71);
            this.chkDeleted.Name = "chkDeleted";
            this.chkDeleted.Size = new System.Drawing.Size(59, 18);
            this.chkDeleted.TabIndex = 2;
            this.chkDeleted.Text = "Deleted";
            this.chkDeleted.CheckStateChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
            // 
            // chkCreated
            // 
            this.chkCreated.Location = new System.Drawing.Point(10, 47);
            this.chkCreated.Name = "chkCreated";
            this.chkCreated.Size = new System.Drawing.Size(59, 18);
            this.chkCreated.TabIndex = 1;
            this.chkCreated.Text = "Created";
            this.chkCreated.CheckStateChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
            // 
            // chkRenamed
            // 
            this.chkRenamed.Location = new System.Drawing.Point(10, 95);
            this.chkRenamed.Name = "chkRenamed";
            this.chkRenamed.Size = new System.Drawing.Size(67, 18);
            this.chkRenamed.TabIndex = 3;
            this.chkRenamed.Text = "Renamed";
            this.chkRenamed.CheckStateChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
            // 
            // chkChanged
            // 
            this.chkChanged.Location = new System.Drawing.Point(10, 23);
            this.chkChanged.Name = "chkChanged";
            this.chkChanged.Size = new System.Drawing.Size(65, 18);
            this.chkChanged.TabIndex = 0;
            this.chkChanged.Text = "Changed";
            this.chkChanged.CheckStateChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
            // 
            // tbCustom
            // 
            this.tbCustom.Controls.Add(this.radButton1);
            this.tbCustom.Controls.Add(this.radLabel23);
            this.tbCustom.Controls.Add(this.radLabel22);
            this.tbCustom.Controls.Add(this.radLabel21);
            this.tbCustom.Controls.Add(this.radLabel20);
            this.tbCustom.Controls.Add(this.txtType);
            this.tbCustom.Controls.Add(this.txtMethod);
            this.tbCustom.Controls.Add(this.txtAssembly);
            this.tbCustom.ItemSize = new System.Drawing.SizeF(55F, 28F);
            this.tbCustom.Location = new System.Drawing.Point(10, 37);
            this.tbCustom.Name = "tbCustom";
            this.tbCustom.Size = new System.Drawing.Size(667, 170);
            this.tbCustom.Text = "Custom";
            // 
            // radLabel23
            // 
            this.radLabel23.Location = new System.Drawing.Point(10, 8);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(575, 18);
            this.radLabel23.TabIndex = 0;
            this.radLabel23.Text = "The object specified above is dependent on a true value being returned from the s" +
    "pecified .NET class and method.";
            // 
            // radLabel22
            // 
            this.radLabel22.Location = new System.Drawing.Point(10, 95);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(48, 18);
            this.radLabel22.TabIndex = 6;
            this.radLabel22.Text = "Method:";
            // 
            // radLabel21
            // 
            this.radLabel21.Location = new System.Drawing.Point(10, 69);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(58, 18);
            this.radLabel21.TabIndex = 4;
            this.radLabel21.Text = ".NET Type:";
            // 
            // radLabel20
            // 
            this.radLabel20.Location = new System.Drawing.Point(10, 43);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(82, 18);
            this.radLabel20.TabIndex = 1;
            this.radLabel20.Text = ".NET Assembly:";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(95, 69);
            this.txtType.MaxLength = 255;
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(298, 20);
            this.txtType.TabIndex = 5;
            this.txtType.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtMethod
            // 
            this.txtMethod.Location = new System.Drawing.Point(95, 95);
            this.txtMethod.MaxLength = 255;
            this.txtMethod.Name = "txtMethod";
            this.txtMethod.Size = new System.Drawing.Size(298, 20);
            this.txtMethod.TabIndex = 7;
            this.txtMethod.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtAssembly
            // 
            this.txtAssembly.Location = new System.Drawing.Point(95, 43);
            this.txtAssembly.MaxLength = 255;
            this.txtAssembly.Name = "txtAssembly";
            this.txtAssembly.Size = new System.Drawing.Size(298, 20);
            this.txtAssembly.TabIndex = 2;
            this.txtAssembly.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // cbDependType
            // 
            this.cbDependType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbDependType.Location = new System.Drawing.Point(54, 39);
            this.cbDependType.Name = "cbDependType";
            this.cbDependType.Size = new System.Drawing.Size(128, 20);
            this.cbDependType.TabIndex = 8;
            this.cbDependType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbDependType_SelectedIndexChanged);
            this.cbDependType.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem14.Text = "Operation";
            radListDataItem15.Text = "Step";
            radListDataItem16.Text = "Job";
            this.cbType.Items.Add(radListDataItem14);
            this.cbType.Items.Add(radListDataItem15);
            this.cbType.Items.Add(radListDataItem16);
            this.cbType.Location = new System.Drawing.Point(287, 39);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(121, 20);
            this.cbType.TabIndex = 10;
            this.cbType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // cbObject
            // 
            this.cbObject.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbObject.Location = new System.Drawing.Point(492, 39);
            this.cbObject.Name = "cbObject";
            this.cbObject.Size = new System.Drawing.Size(192, 20);
            this.cbObject.TabIndex = 12;
            this.cbObject.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbObject_SelectedIndexChanged);
            this.cbObject.SelectedValueChanged += new System.EventHandler(this.FormChange);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(361, 8);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(258, 20);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(54, 8);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(179, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.FormChange);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(626, 8);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(60, 18);
            this.chkEnabled.TabIndex = 6;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.FormChange);
            // 
            // btnRunbook
            // 
            this.btnRunbook.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Runbook16;
            this.btnRunbook.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRunbook.Location = new System.Drawing.Point(257, 8);
            this.btnRunbook.Name = "btnRunbook";
            this.btnRunbook.Size = new System.Drawing.Size(22, 22);
            this.btnRunbook.TabIndex = 3;
            this.btnRunbook.Click += new System.EventHandler(this.btnRunbook_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.copy16;
            this.btnCopy.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Location = new System.Drawing.Point(234, 8);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(22, 22);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // radLabel24
            // 
            this.radLabel24.Location = new System.Drawing.Point(8, 8);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(39, 18);
            this.radLabel24.TabIndex = 0;
            this.radLabel24.Text = "Name:";
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(286, 8);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(66, 18);
            this.radLabel25.TabIndex = 4;
            this.radLabel25.Text = "Description:";
            // 
            // radLabel26
            // 
            this.radLabel26.Location = new System.Drawing.Point(216, 41);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(69, 18);
            this.radLabel26.TabIndex = 9;
            this.radLabel26.Text = "Object Type:";
            // 
            // radLabel27
            // 
            this.radLabel27.Location = new System.Drawing.Point(415, 39);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(75, 18);
            this.radLabel27.TabIndex = 11;
            this.radLabel27.Text = "Object Name:";
            // 
            // radLabel28
            // 
            this.radLabel28.Location = new System.Drawing.Point(8, 39);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.Size = new System.Drawing.Size(33, 18);
            this.radLabel28.TabIndex = 7;
            this.radLabel28.Text = "Type:";
            // 
            // FrmDependency
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(694, 316);
            this.Controls.Add(this.radLabel28);
            this.Controls.Add(this.radLabel27);
            this.Controls.Add(this.radLabel26);
            this.Controls.Add(this.radLabel25);
            this.Controls.Add(this.radLabel24);
            this.Controls.Add(this.btnRunbook);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.cbObject);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.cbDependType);
            this.Controls.Add(this.knDepends);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDependency";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Dependencies";
            this.Load += new System.EventHandler(this.FrmDependency_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udObjectToObjectTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompleteWithin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWaitAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFileDepends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knDepends)).EndInit();
            this.knDepends.ResumeLayout(false);
            this.tbCompOfObject.ResumeLayout(false);
            this.tbCompOfObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependsOnObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependsOnObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectToObjectContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDependsInfo)).EndInit();
            this.tbFileName.ResumeLayout(false);
            this.tbFileName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContinueAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEvalSearchString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamSearchString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEvalFileUseRegEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParamFileDepends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileDepends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            this.tbDirChange.ResumeLayout(false);
            this.tbDirChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWatchFileParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFolderParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatchFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubtree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFilter)).EndInit();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRenamed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChanged)).EndInit();
            this.tbCustom.ResumeLayout(false);
            this.tbCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDependType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRunbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        #region Data assignment
        /// <summary>
        /// Provide the job object
        /// </summary>
        private IFacade GetJobObject()
        {
            // Fetched from RemoteRequest on first use and cached, so every combo reload after the
            // first reuses the same object.
            if (this.job == null)
            {
                job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
            }
            return this.job;
        }
        /// <summary>
        /// Provide the step object
        /// </summary>
        private IFacade GetStepObject()
        {
            // Fetched on first use and cached in the same way as the job facade.
            if (this.step == null)
            {
                step = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
            }
            return this.step;
        }
        /// <summary>
        /// Provide the operation object
        /// </summary>
        private IFacade GetOperationObject()
        {
            // Fetched on first use and cached in the same way as the job facade.
            if (this.operation == null)
            {
                operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
            }
            return this.operation;
        }
        /// <summary>
        /// Populate combo box with job name values.
        /// </summary>
        private void GetJobCb( RadDropDownList cb, string job)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            foreach (DictionaryEntry de in this.GetJobObject().Items(appName))
            {
                JobData jd = (JobData)de.Value;
                cb.Items.Add(jd.Name);
            }
            int i = -1;
            if (job.Length != 0)
            {
                i = cb.FindStringExact(job);
            }
            if (i != -1)
            {
                cb.SelectedIndex = i;
            }
            else
            {
                cb.SelectedIndex = cb.FindString("<none>");
            }
        }
        /// <summary>
        /// Populate combo box with step name values
        /// </summary>
        private void GetStepCb(RadDropDownList cb, string step)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            foreach (DictionaryEntry de in this.GetStepObject().Items(appName))
            {
                StepData sd = (StepData)de.Value;
                cb.Items.Add(sd.Name);
            }
            int i = 0;
            if (step.Length != 0)
            {
                i = cb.FindStringExact(step);
            }
            if (i != -1)
            {
                cb.SelectedIndex = i;
            }
            else
            {
                cb.SelectedIndex = cb.FindString("<none>");
            }
        }
        /// <summary>
        /// Populate combo box with operation name values
        /// </summary>
        private void GetOperationCb(RadDropDownList cb, string operation)
        {
            cb.Items.Clear();
            cb.Items.Add("<none>");
            foreach (DictionaryEntry de in this.GetOperationObject().Items(appName))
            {
                OperationData od = (OperationData)de.Value;
                cb.Items.Add(od.Name);
            }
            int i = 0;
            if (operation.Length != 0)
            {
                i = cb.FindStringExact(operation);
            }
            if (i != -1)
            {
                cb.SelectedIndex = i;
            }
            else
            {
                cb.SelectedIndex = cb.FindString("<none>");
            }
        }
        /// <summary>
        /// Assign dependency condition
        /// </summary>
        private void SetCondition()
        {
            this.dd.Condition = DependencyFileCondition.Equals;
            if (this.cbCondition.Text == ">")
            {
                this.dd.Condition = DependencyFileCondition.Greater;
            }
            else if (this.cbCondition.Text == ">=")
            {
                this.dd.Condition = DependencyFileCondition.GreaterOrEqual;
            }
            else if (this.cbCondition.Text == "=")
            {
                this.dd.Condition = DependencyFileCondition.Equals;
            }
            else if (this.cbCondition.Text == "<")
            {
                this.dd.Condition = DependencyFileCondition.Less;
            }
            else if (this.cbCondition.Text == "<=")
            {
                this.dd.Condition = DependencyFileCondition.LessOrEqual;
            }
            else if (this.cbCondition.Text == "<>")
            {
                this.dd.Condition = DependencyFileCondition.NotEqual;
            }
        }
        /// <summary>
        /// Assign dependency file attribute
        /// </summary>
        private void SetFileAttribute()
        {
            if (this.cbFileAttribute.Text == "Size/Eof")
            {
                this.dd.FileAttribute = FileSetting.Size;
            }
            else if (this.cbFileAttribute.Text == "Date/Time")
            {
                this.dd.FileAttribute = FileSetting.CreationTime;
            }
        }
        /// <summary>
        /// Assign dependency checkbox settings
        /// </summary>
        private void SetDirFilter()
        {
            // Cleared first and then built from the ticked boxes. For example, File name and File
            // size give FileName | Size. The flags are stored even while the filter panel is
            // disabled.
            this.dd.DirFilter = 0;
            if (this.chkChangeFileName.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.FileName;
            if (this.chkChangeFileSize.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.Size;
            if (this.chkChangeFolderName.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.DirectoryName;
            if (this.chkChangeFileMod.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.LastWrite;
            if (this.chkChangeFileAttribute.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.Attributes;
            if (this.chkChangeFileSecurity.Checked)
                this.dd.DirFilter = this.dd.DirFilter | NotifyFilters.Security;

        }
        /// <summary>
        /// Assign the depnedency type
        /// </summary>
        private void SetDependencyType()
        {
            // Text other than these three leaves dd.DependencyType unchanged.
            if (this.cbDependType.Text == "File Watch")
            {
                this.dd.DependencyType = DependencyTypes.DirectoryChange;
            }
            else if (this.cbDependType.Text == "File Existence")
            {
                this.dd.DependencyType = DependencyTypes.FileExists;
            }
            else if (this.cbDependType.Text == "Object to Object")
            {
                this.dd.DependencyType = DependencyTypes.ObjectToObject;
            }
        }
        /// <summary>
        /// Move fields from form to DependencyData object 
        /// </summary>
        private bool PopulateDependency()
        {
            // Copies every control into dd whatever the record type. Only FileName,
            // TimeoutMinutes, ContinueAfterTimeout and ObjectToObjectCompMinutes depend on the
            // type. It returns false only for the File Existence check below, and by then some
            // fields of dd have already been overwritten.
            dd.Name = txtName.Text;
            dd.Description = txtDescription.Text;
            dd.CheckSubDirs = this.chkSubtree.Checked;
            dd.CompObjectName = this.cbDependsOnObject.Text;
            dd.CompObjectType = this.cbDependsOnObjectType.Text;
            // Must come before the type branch below, which reads dd.DependencyType.
            this.SetDependencyType();
            this.SetCondition();
            this.SetDirFilter();
            this.SetFileAttribute();
            dd.DirName = this.txtFolder.Text;
            dd.DotNetAssembly = this.txtAssembly.Text;
            dd.DotNetMethod = this.txtMethod.Text;
            dd.DotNetType = this.txtType.Text;
            dd.Enabled = this.chkEnabled.Checked;
            if (dd.DependencyType == DependencyTypes.FileExists)
            {
                dd.FileName = this.txtFileDepends.Text;
                dd.TimeoutMinutes = Convert.ToInt32(this.udTimeout.Value);
                dd.ContinueAfterTimeout = this.chkContinueAfter.Checked;
                // A File Existence record with a file name needs an operator; otherwise
                // SetCondition would quietly store Equals.
                if (this.txtFileDepends.Text.Trim().Length != 0 && 
                    this.cbCondition.Text == "<none>")
                {
                    Telerik.WinControls.RadMessageBox.Show("You must select a Condition.", 
                        Application.ProductName,
                        MessageBoxButtons.OK, 
                        Telerik.WinControls.RadMessageIcon.Exclamation);
                    this.cbCondition.Focus();
                    // Returning false makes AddDependency and UpdateDependency stop before calling
                    // the facade, so the dialog stays open.
                    return false;
                }
            }
            else if (dd.DependencyType == DependencyTypes.DirectoryChange)
            {
                // The File Watch file name is stored in the same FileName field that File
                // Existence uses.
                dd.FileName = this.txtWatchFile.Text;        
            }
            else if (dd.DependencyType == DependencyTypes.ObjectToObject)
            {
                this.dd.ContinueAfterTimeout = this.chkObjectToObjectContinue.Checked;
                this.dd.ObjectToObjectCompMinutes = Convert.ToInt32(this.udCompleteWithin.Value);
                this.dd.TimeoutMinutes = Convert.ToInt32(this.udObjectToObjectTimeout.Value);
            }
            dd.FileString = this.txtSearchString.Text;
            dd.ObjectName = cbObject.Text;
            dd.ObjectType = cbType.Text;
            dd.ParamName = this.txtValue.Text;
            dd.SearchSpec = this.chkMatchCase.Checked;
            // Records the current Windows account as the last modifier.
            dd.ModUser = WindowsIdentity.GetCurrent().Name;
            dd.CheckSubDirs = this.chkSubtree.Checked;
            dd.FileCreated = this.chkCreated.Checked;
            dd.FileDeleted = this.chkDeleted.Checked;
            dd.FileRenamed = this.chkRenamed.Checked;
            dd.FileChanged = this.chkChanged.Checked;
            dd.FileUseRegEx = this.chkUseRegEx.Checked;
            // Casting a decimal to int drops the fraction. The wait boxes allow 0 to 1440 minutes.
            dd.WaitBefore = (int)this.udWaitBefore.Value;
            dd.WaitAfter = (int)this.udWaitAfter.Value;
            return true;
        }
        /// <summary>
        /// Checkbox options
        /// </summary>
        private bool CheckOptions()
        {
            // A File Watch record needs at least one of the ten change-type or filter boxes
            // ticked. Every other type passes.
            if (this.cbDependType.Text == "File Watch")
            {
                if (!chkChangeFileName.Checked 
                    && !this.chkChangeFolderName.Checked
                    && !this.chkChangeFileAttribute.Checked
                    && !this.chkChangeFileSize.Checked
                    && !this.chkChangeFileMod.Checked
                    && !this.chkChangeFileSecurity.Checked
                    && !this.chkCreated.Checked
                    && !this.chkDeleted.Checked
                    && !this.chkRenamed.Checked
                    && !this.chkChanged.Checked)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Set enabled/disabled for Ok and Apply and name and description.
        /// </summary>
        private void SetEnabled()
        {
            // OK and Apply are enabled only when name and description are non-blank, an object
            // type is set, a real object name is selected, and CheckOptions passes.
            if (txtName.Text.Trim().Length != 0 && txtDescription.Text.Trim().Length != 0
                && cbType.Text != "<none>"
                && cbObject.Text.Trim().Length != 0
                && cbObject.Text.Trim() != "<none>"
                && this.CheckOptions())
            {
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
            }
            else
            {
                FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
            }
            // The copy button shows only for a stored record while Apply is enabled.
            if (this.btnApply.Enabled && !this.bAddMode)
            {
                this.txtName.BackColor = Color.Silver;
                this.btnCopy.Visible = true;
            }
            else
            {
                btnCopy.Visible = false;
            }
        }
        #endregion
        #region Execute dependency functions
        /// <summary>
        /// Provide the dependency object
        /// </summary>
        private IFacade GetDependencyObject()
		{
			// Activator.GetObject creates a .NET remoting proxy for the object at
			// Remote.Url("Dependency"). The proxy is cached, so later calls reuse it.
			if (this.dependency == null)
			{
                dependency = (IFacade)Activator.GetObject
                    (typeof (IFacade), Remote.Url("Dependency"));
			}
			return this.dependency;
		}
		/// <summary>
		/// Add a dependency to the database.
		/// </summary>
		private bool AddDependency(bool copy)
		{

			try
			{
				this.dependency = GetDependencyObject();
                // A fresh record is created when none was loaded. In the copy case, dd is the
                // loaded record and is reused.
                if (this.dd == null)
                {
                    this.dd = new DependencyData();
                }
                // On validation failure nothing is sent to the facade.
                if (!this.PopulateDependency())
                {
                    return false;
                }
                dd.AppName = appName;
                // PopulateDependency has just overwritten dd.Name with txtName, so for a copy the
                // prompt's name must be applied again here.
                if (copy)
                    dd.Name = FrmPrompt.ResultText.Trim();
                // Add is called on the facade with the populated record; if it throws, the catch
                // reports the error and returns false.
                dependency.Add(dd);
                // if in scope, add to node
                if (this.dependencyNode != null)
                {
                    this.dependencyNode.RefreshList();
                }
                // After a copy the form edits the copy: the name box, dd and the tooltip show the
                // new name, for example "Copy of D1", and bAddMode is false, so a later Apply
                // updates the copy.
                txtName.Text = dd.Name;
                this.ttDepends.SetToolTip(this.txtName, this.txtName.Text);
			    FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
				bAddMode = false;
			}
			catch(Exception ex)
			{
                // Failures are reported through RemoteRequest.ProcessError with the record name,
                // and false keeps the dialog open.
                RemoteRequest.ProcessError(dd.Name, ex);
                return false;
			}
		    return true;
		}
		/// <summary>
		/// Populate a DependencyData object and call the dependency facade
        /// to update the database.
		/// </summary>
		private bool UpdateDependency()
		{
            dependency = this.GetDependencyObject();
			try
			{
				// A record that was never stored is added instead of updated.
				if (bAddMode)
				{
					return this.AddDependency(false);
                }
                if (!this.PopulateDependency())
                {
                    return false;
                }
                // The update sends the whole populated record, including fields that belong to
                // other dependency types.
                dependency.Update(this.dd);

                // if in scope update the node
                if (this.dependencyNode != null)
                {
                    this.dependencyNode.RefreshList();
                }
                // remember in case we need to enlist after canceling an update
                this.dependencyName = txtName.Text;
            }
			catch(Exception ex)
			{
                // Failures are reported through RemoteRequest.ProcessError, and false keeps the
                // dialog open and leaves Apply enabled.
                RemoteRequest.ProcessError(dd.Name, ex);
                return false;
			}
            return true;
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// event handler for data change
        /// </summary>
		private void FormChange(object sender, System.EventArgs e)
		{
			// Shared handler for most text, check, combo and up/down changes. It re-evaluates
			// which buttons are usable.
			SetEnabled();
		}
        /// <summary>
        /// event handler to close the form and save updates
        /// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            bool saved;
			// An enabled Apply button means the form has changes to save. With Apply disabled, OK
			// just closes the dialog.
			if (this.btnApply.Enabled)
			{
                // A null dd means nothing was loaded, so the record is added. Otherwise
                // UpdateDependency updates it, or adds it when in add mode.
                if (this.dd == null)
                {
                    saved = this.AddDependency(false);
                }
                else
                {
                    saved = this.UpdateDependency();
                }
			}
			else
			{
				saved = true;
			}
			// The dialog closes only after a successful save, so validation or remote errors keep
			// the user's input.
			if (saved) this.Close();
		}
        /// <summary>
        /// Cancel update and close form
        /// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also sets this button as CancelButton with DialogResult Cancel, so
			// Escape closes the dialog as well.
			Close();
		}
        /// <summary>
        /// Update record without closing form
        /// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// After a successful save, Apply and OK are disabled until the next change.
			if (UpdateDependency())
				FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);
        }
        #endregion
        #region File browsing
        /// <summary>
        /// Browse to a file name for File Existence dependencies
        /// </summary>
        private void btnBrowseFileDepends_Click(object sender, System.EventArgs e)
		{
			// After OK, the chosen path is read from FrmFileBrowser.SelectedItem, a static member.
			// Cancelling leaves the text box unchanged.
			FrmFileBrowser frmFileBrowser = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowser.ShowDialog(this))
			{
				txtFileDepends.Text = FrmFileBrowser.SelectedItem;
			}
        }
        /// <summary>
        /// Browse to a folder name
        /// </summary>
        private void btnBrowseFolder_Click(object sender, System.EventArgs e)
		{
			// Same flow as the other browse buttons, writing to the folder box.
			FrmFileBrowser frmFileBrowser = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowser.ShowDialog(this))
			{
				this.txtFolder.Text = FrmFileBrowser.SelectedItem;
			}
        }
        /// <summary>
        /// Browse to a file name for File Change dependencies
        /// </summary>
        private void btnBrowseFile_Click(object sender, System.EventArgs e)
		{
			// Same flow as the other browse buttons, writing to the watched file box.
			FrmFileBrowser frmFileBrowser = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowser.ShowDialog(this))
			{
				this.txtWatchFile.Text = FrmFileBrowser.SelectedItem;
			}
        }
        #endregion
        #region Change event for File Change dependencies
        /// <summary>
        /// Enable / disable File Change checkboxes
        /// </summary>
        private void chkChanged_CheckedChanged(object sender, System.EventArgs e)
		{
            // Wired to the four change-type boxes and to chkSubtree. The filter panel follows only
            // the Changed box, and SetEnabled runs again because CheckOptions counts all these
            // boxes.
            gbFilter.Enabled = chkChanged.Checked;
            SetEnabled();
        }
        #endregion
        #region Parameters and drag and drop
        /// <summary>
        /// Link to Parameter Validation List form.
        /// </summary>
        private void btnParamFileDepends_Click(object sender, System.EventArgs e)
		{
			// Opens the parameter list for the target text box in this application group,
			// positioned at this form's location.
			FrmMain.ShowParameter(this.txtFileDepends, true, appName, this.Location);
		}
        /// <summary>
        /// Link to Parameter Validation List form.
        /// </summary>
        private void btnParamSearchString_Click(object sender, System.EventArgs e)
		{
			// Same parameter list, targeting the search string box.
			FrmMain.ShowParameter(this.txtSearchString, true, appName, this.Location);
		}
        /// <summary>
        /// Link to Parameter Validation List form.
        /// </summary>
        private void btnParamValue_Click(object sender, System.EventArgs e)
		{
			// Same parameter list, targeting the value box.
			FrmMain.ShowParameter(this.txtValue, true, appName, this.Location);
		}
        /// <summary>
        /// Link to Parameter Validation List form.
        /// </summary>
        private void btnFolderParam_Click(object sender, System.EventArgs e)
		{
			// Same parameter list, targeting the folder box.
			FrmMain.ShowParameter(this.txtFolder, true, appName, this.Location);
		}
        /// <summary>
        /// Link to Parameter Validation List form.
        /// </summary>
        private void btnWatchFileParam_Click(object sender, System.EventArgs e)
		{
			// Same parameter list, targeting the watched file box.
			FrmMain.ShowParameter(this.txtWatchFile, true, appName, this.Location);
		}
        /// <summary>
        /// Drag and drop to a text box.
        /// </summary>
        private void txtFolder_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// GetData with DataFormats.Text returns a string, so the cast holds for text payloads.
			this.txtFolder.Text = (string) e.Data.GetData(DataFormats.Text);
		}
        /// <summary>
        /// Drap and drop to a text box.
        /// </summary>
        private void txtWatchFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Same text drop as txtFolder_DragDrop, writing to the watched file box.
			this.txtWatchFile.Text = (string) e.Data.GetData(DataFormats.Text);
		}
        /// <summary>
        /// Drag and drop to a text box to select field name.
        /// </summary>
        private void txtField_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Accepts only text payloads, so the drop handlers that share this handler can cast
			// the dropped data to string.
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}
        /// <summary>
        /// Drap and drop to a text box.
        /// </summary>
        private void txtFileDepends_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Same text drop as txtFolder_DragDrop, writing to the file name box.
			this.txtFileDepends.Text = (string) e.Data.GetData(DataFormats.Text);
		}
        /// <summary>
        /// Drag and drop to a text box.
        /// </summary>
        private void txtSearchString_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Same text drop as txtFolder_DragDrop, writing to the search string box.
			this.txtSearchString.Text = (string) e.Data.GetData(DataFormats.Text);
		}
        /// <summary>
        /// Drag and drop to a text box.
        /// </summary>
        private void txtValue_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Same text drop as txtFolder_DragDrop, writing to the value box.
			this.txtValue.Text = (string) e.Data.GetData(DataFormats.Text);
        }
        #endregion
        #region Copy dependency
        /// <summary>
        /// Copy a Dependency
        /// </summary>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// prompt for new dependency
			FrmPrompt frmPrompt = new FrmPrompt("Copy", "Enter the name for the Dependency:", "Copy of " + this.txtName.Text, 32);
			// The prompt is filled with "Copy of" plus the current name and limited to 32
			// characters, the same limit as txtName. A blank answer or Cancel does nothing.
			// AddDependency then saves the current controls under the new name.
			if (frmPrompt.ShowDialog(this) == DialogResult.OK)
			{
				// copy
                if (FrmPrompt.ResultText.Trim().Length != 0)
                {
                    // assign dependency name
                    dd.Name = FrmPrompt.ResultText.Trim();
                    // add
                    this.AddDependency(true);
                }
            }
        }
        #endregion
        #region RegEx evaluator
        /// <summary>
        /// Evaluate the RegEx.
        /// </summary>
        private void btnEvalFileUseRegEx_Click(object sender, System.EventArgs e)
		{
			// The regex evaluator starts from the current file name text.
			string initVal = this.txtFileDepends.Text;
			FrmRegXEval frmRegXEval = new FrmRegXEval(initVal);
			if (DialogResult.OK == frmRegXEval.ShowDialog(this))
			{
				// Only a non-blank result from the evaluator replaces the file name, so an empty
				// result keeps the old text.
				if (FrmRegXEval.RegX != null && FrmRegXEval.RegX.Trim().Length != 0)
				{
					this.txtFileDepends.Text = FrmRegXEval.RegX;
				}
			}
        }
        /// <summary>
        /// Evaluate the RegEx.
        /// </summary>
        private void btnEvalSearchString_Click(object sender, System.EventArgs e)
		{
			// Same evaluator flow as btnEvalFileUseRegEx_Click, using the search string.
			string initVal = this.txtSearchString.Text;
			FrmRegXEval frmRegXEval = new FrmRegXEval(initVal);
			if (DialogResult.OK == frmRegXEval.ShowDialog(this))
			{
				// Only a non-blank result replaces the search string.
				if (FrmRegXEval.RegX != null && FrmRegXEval.RegX.Trim().Length != 0)
				{
					this.txtSearchString.Text = FrmRegXEval.RegX;
				}
			}
        }
        #endregion
        #region Up/down change events
        /// <summary>
        /// Event handler for up/down.
        /// </summary>
        private void udKeyPress(object sender, KeyPressEventArgs e)
        {
            // Re-evaluates the buttons on each keystroke in an up/down box, in addition to its
            // ValueChanged handler.
            SetEnabled();
        }
        #endregion
        #region Forms
        /// <summary>
        /// Link to Runbook form.
        /// </summary>
        private void btnRunbook_Click(object sender, System.EventArgs e)
        {
            // Opens the runbook dialog for this dependency, identified by application group, the
            // object kind "Dependency" and the current name.
            FrmRunbook frmr = new FrmRunbook(appName, "Dependency", txtName.Text);
            frmr.ShowDialog(this);
        }
        #endregion
        #region Last mod user/date display
        /// <summary>
        /// Display last mod date and user
        /// </summary>
		private void lblLastMod_Click(object sender, System.EventArgs e)
		{
			// The Tag is null when no record was loaded. Otherwise the "user, date" text is shown
			// at the label's position for 3000 ms.
			if (this.lblLastMod.Tag != null)
			{
				this.ttDepends.Show(this.lblLastMod.Tag.ToString(), this,
					this.lblLastMod.Location.X, this.lblLastMod.Location.Y, 3000);
			}
        }
        #endregion
        #region Dependency combo events
        /// <summary>
        /// Change events for combo object lists
        /// </summary>
        private void cbDependsOnObjectType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (this.cbDependsOnObjectType.Text == ObjectTypes.Job.ToString())
            {
                this.GetJobCb(this.cbDependsOnObject, "<none>");
            }
            if (this.cbDependsOnObjectType.Text == ObjectTypes.Step.ToString())
            {
                this.GetStepCb(this.cbDependsOnObject, "<none>");
            }
            else if (this.cbDependsOnObjectType.Text == ObjectTypes.Operation.ToString())
            {
                this.GetOperationCb(this.cbDependsOnObject, "<none>");
            }
            this.cbDependsOnObject.SelectedIndex =
                this.cbDependsOnObject.FindString("<none>");
            FormChange(sender, e);
        }
        /// <summary>
        /// Change events for combo object lists
        /// </summary>
        private void cbFileAttribute_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            FormChange(sender, e);
        }
        /// <summary>
        /// Change events for combo object lists
        /// List object names for Object Type
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (this.cbType.Text == ObjectTypes.Job.ToString())
            {
                this.GetJobCb(this.cbObject, "<none>");
            }
            else if (this.cbType.Text == ObjectTypes.Step.ToString())
            {
                this.GetStepCb(this.cbObject, "<none>");
            }
            else if (this.cbType.Text == ObjectTypes.Operation.ToString())
            {
                this.GetOperationCb(this.cbObject, "<none>");
            }
            this.cbObject.SelectedIndex =
                this.cbObject.FindString("<none>");
            FormChange(sender, e);
        }
        /// <summary>
        /// Change events for combo object lists
        /// </summary>
        private void cbDependType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            string t = this.cbType.Text;
            this.knDepends.Pages.Clear();
            this.cbType.Items.Clear();
            this.cbType.Items.Add(ObjectTypes.Job.ToString());
            this.cbType.Items.Add(ObjectTypes.Step.ToString());
            this.cbType.Items.Add(ObjectTypes.Operation.ToString());
            if (t.Length != 0)
            {
                this.cbType.SelectedIndex = this.cbType.FindStringExact(t);
            }
            // Only one page is shown at a time. Any text other than the three known types shows
            // the Custom page.
            if (this.cbDependType.Text == "Object to Object")
            {
                this.knDepends.Pages.Add(this.tbCompOfObject);
            }
            else if (this.cbDependType.Text == "File Existence")
            {
                this.knDepends.Pages.Add(this.tbFileName);
            }
            else if (this.cbDependType.Text == "File Watch")
            {
                this.knDepends.Pages.Add(this.tbDirChange);
            }
            else
            {
                this.knDepends.Pages.Add(this.tbCustom);
            }
        }
        #endregion
        /// <summary>
        /// Set flat button appearance
        /// </summary>
        private void FrmDependency_Load(object sender, EventArgs e)
        {
            // Gives the two small icon buttons a flat look once the form loads.
            FrmMain.SetButtonFlat(this.btnCopy);
            FrmMain.SetButtonFlat(this.btnRunbook);
        }
        /// <summary>
        /// Change events for combo object lists
        /// </summary>
        private void cbObject_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Re-evaluates the buttons when the object name changes.
            this.FormChange(sender, e);
        }
        /// <summary>
        /// Change events for combo object lists
        /// </summary>
        private void cbDependsOnObject_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Re-evaluates the buttons when the compared object changes.
            this.FormChange(sender, e);
        }
    }
}
