/*
 * A dialog that edits one runbook entry: HTML instructions keyed by application group, object
 * name, object type and category, stored through a remote IRunbooks object. The constructors
 * record the keys and then run Init, which builds the controls and calls ListRunbook to load the
 * entry and fill the category list. PopulateRunbook copies the on-screen values into the shared rd
 * before every Add, Update or Delete call. OK and Apply save through UpdateRunbook, which sends
 * the entry to AddRunbook while in add mode. Choosing another category reloads the form through
 * ListRunbook, and two flags stop that reload from re-entering itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

using Microsoft.ConsultingServices.HtmlEditor;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// FrmRunbook class.
    /// </summary>
    public class FrmRunbook : RadForm
    {
        /// <summary>
        /// Remote proxy created on first use by GetRunbookObject and reused after that.
        /// </summary>
        internal IRunbooks runBook;
        private string appName;
        private string objectName;
        private string objectType;
       
        /// <summary>
        /// Category key used for lookups in ListRunbook and as the fallback combo selection; the
        /// category change handler overwrites it.
        /// </summary>
        private string category = "General";
        /// <summary>
        /// Set while ListRunbook runs so that a nested call, such as one raised by combo events,
        /// returns at once.
        /// </summary>
        private bool bReentry;
        /// <summary>
        /// Set when the form opens with no object name; while it is true, UpdateRunbook adds
        /// instead of updating, and a successful Add clears it.
        /// </summary>
        private bool bAddMode;
        private TreeView tv;
        private RadListView lv;
        /// <summary>
        /// Managed runbook data (object)
        /// </summary>
        private RunbookData rd;

        private bool bInUpdateCb;

        private HelpProvider hlpRunbookHtml;
        private HtmlEditorControl htmlRunbook;
        private ToolTip ttRunbook;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadLabel radLabel3;
        private RadPanel gbRunbook;
        private RadDropDownList cbCategory;
        private RadTextBox txtObjectName;
        private RadTextBox txtObjectType;
        private RadButton btnOk;
        private RadButton btnDelete;
        private RadButton btnCancel;
        private RadButton btnApply;
        private RadLabel lblLastMod;
        private IContainer components;


        /// <summary>
        /// Builds the controls only: no entry is loaded and appName stays unset.
        /// </summary>
        public FrmRunbook()
        {
            InitializeComponent();
            btnApply.Enabled = true;
        }


        #region Initialization

        private void InitializeForm()
        {
            InitializeComponent();

            // This runs from Init after the constructors have stored their appName argument;
            // FrmMain.CurrentAppName is used only when no name was given.
            appName = appName ?? FrmMain.CurrentAppName;
            // The help topic is passed as the enum member's name, not its numeric value.
            AdminHelp.SetHelp(this, hlpRunbookHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.AppSetupRunbooks));
        }

        /// <summary>
        /// The controls must exist before ListRunbook writes to them, and the title suffix is
        /// appended after ListRunbook has reset the title.
        /// </summary>
        private void Init()
        {
            InitializeForm();

            ListRunbook();

            // For example, appName "Payroll" gives the title "New Runbook - Application Group:
            // Payroll".
            Text = Text+" - Application Group: "+appName;
         }
        #endregion

        /// <summary>
        /// Define runbook instructions based off of main browse form data items.
        /// </summary>
        public FrmRunbook(string appName, TreeView tvMain, RadListView lvMain)
        {
            this.tv= tvMain;
            this.lv = lvMain;

            // If nothing is selected then puts us into the more generic "Main" instead.
            if (lvMain.SelectedItems.Count == 0 || tvMain.SelectedNode == null || !(tvMain.SelectedNode.Tag is INode))
            {
                objectName = "Main";
                objectType = "Main";
            }
            else
            {
                // Work out the type. This will determine the main name of the runbook instruction.
                string[] ct = lvMain.Columns[0].HeaderText.Split(' ');
                // The type is the first word of the list's first column header; for example, the
                // header "Job List" gives "Job".
                if (ct == null || ct.Length == 0)
                    objectType = tvMain.SelectedNode.Text;
                else
                    objectType = ct[0];

                // Special ParameterGroup case, because internals treat this as a separate and distinct thing.
                if (objectType.Equals("Parameter") && ct.Length > 1 && ct[1].ToString().Equals("Group"))
                {
                    // A header starting "Parameter Group" gives "ParameterGroup" instead of
                    // "Parameter".
                    objectType = "ParameterGroup";
                }

                // Only the first selected list item names the object.
                objectName = lvMain.SelectedItems[0].Text;
            }

            // Set before Init because InitializeForm falls back to FrmMain.CurrentAppName only
            // when appName is null.
            this.appName = appName;
            Init();
            btnApply.Enabled = true;
        }

        public FrmRunbook(string appName, string objectType, string objectName)
        {
            this.objectType = objectType;
            this.objectName = objectName;

            this.appName = appName;
            Init();
            btnApply.Enabled = true;
        }


        /// <summary>
        /// Creates rd if needed and overwrites its fields from the controls, so saves send what is
        /// on screen, not what was loaded; ModUser is the current Windows account name.
        /// </summary>
        private void PopulateRunbook()
        {
            if (rd == null)
                rd = new RunbookData();
    
            rd.AppName = this.appName;
            rd.ObjectName = txtObjectName.Text;
            rd.ObjectType = txtObjectType.Text;
            rd.Category = cbCategory.Text;
            rd.UserText = htmlRunbook.BodyHtml;
            rd.ModUser = WindowsIdentity.GetCurrent().Name;
        }

        private void ListRunbook()
        {
            if (bReentry)
            {
                return;
            }

            // The try/finally clears the flag even when a remote call throws.
            bReentry = true;
            try
            {
                // Manage via add mode.
                if (objectName == null)
                {
                    bAddMode = true;
                }

                // The title is reset on every reload; Init appends the group name only once, at
                // startup.
                Text = "New Runbook";

                txtObjectName.Text = objectName;
                txtObjectType.Text = objectType;
                runBook = GetRunbookObject();
                // Looks the entry up by all four keys; the result may be null.
                rd = runBook.Item(appName, objectName, objectType, category);

                // An entry counts as found only when its ObjectName is non-blank; otherwise the
                // editor is emptied.
                if (rd != null && rd.ObjectName != null && rd.ObjectName.Trim().Length != 0)
                {
                    txtObjectName.Text = rd.ObjectName;
                    txtObjectType.Text = rd.ObjectType;
                    // If setting the HTML throws ArgumentException, the same value is set once
                    // more, and a second failure propagates.
                    try
                    {
                        htmlRunbook.BodyHtml = rd.UserText;
                    }
                    catch (ArgumentException)
                    {
                        htmlRunbook.BodyHtml = rd.UserText;
                    }

                    // Save general run information too for display.
                    lblLastMod.Tag = rd.ModUser + ", " + rd.ModDate;
                }
                else
                {
                    htmlRunbook.BodyHtml = "";
                }

                // Handle the categories
                cbCategory.Items.Clear();
                // The category list comes from the server for this application group.
                string[] a = runBook.Categories(appName);

                // BeginUpdate and EndUpdate batch the item adds into one refresh.
                cbCategory.BeginUpdate();
                for (int i = 0; i < a.Length; i++)
                {
                    cbCategory.Items.Add(a[i]);
                }
                cbCategory.EndUpdate();
                    
                // The selection prefers the loaded entry's category, then the category field. For
                // example, if the entry has "Ops", which is not listed, and "General" is listed,
                // "General" is selected.
                int ix = rd != null ? cbCategory.FindStringExact(rd.Category) : -1;
                cbCategory.Enabled = false;
                if (ix >= 0)
                    cbCategory.SelectedIndex = ix;
                else
                {
                    ix = cbCategory.FindStringExact(category);
                    if (ix >= 0)
                        cbCategory.SelectedIndex = ix;
                }
                                    
                // With no categories the text is set to "General", so the non-blank category check
                // in the save paths passes.
                if (cbCategory.Items.Count == 0)
                    cbCategory.Text = "General";

                cbCategory.Enabled = true;
                btnApply.Enabled = true;
            }
            finally
            {
                bReentry = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.htmlRunbook = new HtmlEditorControl();
            this.hlpRunbookHtml = new HelpProvider();
            this.ttRunbook = new ToolTip(this.components);
            this.radLabel1 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.radLabel3 = new RadLabel();
            this.gbRunbook = new RadPanel();
            this.txtObjectType = new RadTextBox();
            this.cbCategory = new RadDropDownList();
            this.txtObjectName = new RadTextBox();
            this.btnOk = new RadButton();
            this.btnDelete = new RadButton();
            this.btnCancel = new RadButton();
            this.btnApply = new RadButton();
            this.lblLastMod = new RadLabel();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.radLabel3)).BeginInit();
            ((ISupportInitialize)(this.gbRunbook)).BeginInit();
            this.gbRunbook.SuspendLayout();
            ((ISupportInitialize)(this.txtObjectType)).BeginInit();
            ((ISupportInitialize)(this.cbCategory)).BeginInit();
            ((ISupportInitialize)(this.txtObjectName)).BeginInit();
            ((ISupportInitialize)(this.btnOk)).BeginInit();
            ((ISupportInitialize)(this.btnDelete)).BeginInit();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            ((ISupportInitialize)(this.btnApply)).BeginInit();
            ((ISupportInitialize)(this.lblLastMod)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlRunbook
            // 
            this.htmlRunbook.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.htmlRunbook.InnerText = null;
            this.htmlRunbook.Location = new Point(14, 82);
            this.htmlRunbook.Name = "htmlRunbook";
            this.htmlRunbook.Size = new Size(664, 306);
            this.htmlRunbook.TabIndex = 6;
            this.htmlRunbook.ToolbarDock = DockStyle.Top;
            this.htmlRunbook.ToolbarVisible = true;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(3, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(75, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Object Name:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new Point(4, 51);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(66, 18);
            this.radLabel2.TabIndex = 4;
            this.radLabel2.Text = "ObjectType:";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new Point(295, 22);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new Size(54, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Category:";
            // 
            // gbRunbook
            // 
            this.gbRunbook.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbRunbook.Controls.Add(this.htmlRunbook);
            this.gbRunbook.Controls.Add(this.txtObjectType);
            this.gbRunbook.Controls.Add(this.radLabel2);
            this.gbRunbook.Controls.Add(this.cbCategory);
            this.gbRunbook.Controls.Add(this.radLabel3);
            this.gbRunbook.Controls.Add(this.txtObjectName);
            this.gbRunbook.Controls.Add(this.radLabel1);
            this.gbRunbook.Location = new Point(8, 10);
            this.gbRunbook.Name = "gbRunbook";
            this.gbRunbook.Size = new Size(690, 398);
            this.gbRunbook.TabIndex = 81;
            this.gbRunbook.Text = "Runbook instructions";
            this.gbRunbook.TextAlignment = ContentAlignment.TopLeft;
            // 
            // txtObjectType
            // 
            this.txtObjectType.Location = new Point(86, 51);
            this.txtObjectType.MaxLength = 32;
            this.txtObjectType.Name = "txtObjectType";
            this.txtObjectType.Size = new Size(195, 20);
            this.txtObjectType.TabIndex = 5;
            // 
            // cbCategory
            // 
            this.cbCategory.Location = new Point(354, 22);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(125, 20);
            this.cbCategory.TabIndex = 3;
            this.cbCategory.SelectedIndexChanged += new PositionChangedEventHandler(this.cbCategory_SelectedIndexChanged);
            // 
            // txtObjectName
            // 
            this.txtObjectName.Location = new Point(85, 22);
            this.txtObjectName.MaxLength = 32;
            this.txtObjectName.Name = "txtObjectName";
            this.txtObjectName.Size = new Size(195, 20);
            this.txtObjectName.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnOk.Location = new Point(380, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnDelete.Location = new Point(461, 414);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 24);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(542, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnApply.Location = new Point(623, 414);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // lblLastMod
            // 
            this.lblLastMod.BackColor = Color.Transparent;
            this.lblLastMod.BackgroundImageLayout = ImageLayout.None;
            this.lblLastMod.Image = Properties.Resources.smdb;
            this.lblLastMod.ImageAlignment = ContentAlignment.MiddleCenter;
            this.lblLastMod.Location = new Point(8, 414);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new Size(18, 18);
            this.lblLastMod.TabIndex = 111;
            this.lblLastMod.Click += new EventHandler(this.lblLastMod_Click);
            // 
            // FrmRunbook
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(700, 443);
            this.Controls.Add(this.lblLastMod);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbRunbook);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRunbook";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Run book";
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.radLabel3)).EndInit();
            ((ISupportInitialize)(this.gbRunbook)).EndInit();
            this.gbRunbook.ResumeLayout(false);
            this.gbRunbook.PerformLayout();
            ((ISupportInitialize)(this.txtObjectType)).EndInit();
            ((ISupportInitialize)(this.cbCategory)).EndInit();
            ((ISupportInitialize)(this.txtObjectName)).EndInit();
            ((ISupportInitialize)(this.btnOk)).EndInit();
            ((ISupportInitialize)(this.btnDelete)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            ((ISupportInitialize)(this.btnApply)).EndInit();
            ((ISupportInitialize)(this.lblLastMod)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Runbooks

        /// <summary>
        /// Return a runbook object.
        /// </summary>
        /// <returns>Runbook object.</returns>
        internal IRunbooks GetRunbookObject()
        {
            if (runBook == null)
            {
                // Remote.Url supplies the endpoint for the "Runbooks" service.
                runBook = (IRunbooks)Activator.GetObject(typeof(IRunbooks), Remote.Url("Runbooks"));
            }
            return runBook;
        }

        /// <summary>
        /// Rejects a blank category with message 1001 and returns false; a remote failure is
        /// reported through RemoteRequest.ProcessError and also returns false.
        /// </summary>
        private bool AddRunbook()
        {
            // It does not exist.
            try
            {
                if (cbCategory.Text.Trim().Length == 0)
                {
                    RadMessageBox.Show(Msg.GetMsg(1001, "Category"),
                        Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }

                // else add it.
                this.runBook = GetRunbookObject();
                if (rd == null)
                    rd = new RunbookData();

                PopulateRunbook();
                this.runBook.Add(rd);
                // Later Apply clicks then update this entry instead of adding it again.
                bAddMode = false;
            }
            catch (Exception ex)
            {
                RemoteRequest.ProcessError(rd.ObjectName, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the Add or Update call completes without an exception.
        /// </summary>
        private bool UpdateRunbook()
        {
            this.runBook = GetRunbookObject();

            try
            {
                if (cbCategory.Text.Trim().Length == 0)
                {
                    RadMessageBox.Show(Msg.GetMsg(1001, "Category"),
                        Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }

                if (bAddMode)
                {
                    return AddRunbook();
                }
                else
                {
                    PopulateRunbook();
                    this.runBook.Update(rd);
                    // The edited name becomes the lookup key, so a later category reload fetches
                    // the entry under its new name.
                    this.objectName = txtObjectName.Text;
                }
            }
            catch ( Exception ex )
            {
                RemoteRequest.ProcessError(rd.ObjectName, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Make sure we do update this field based off of entry window if it is active.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog closes only after a successful save, or when Apply is disabled; a failed
            // save leaves it open with the user's edits.
            bool done = false;
            if (this.btnApply.Enabled)
            {
                // With no loaded entry the form adds directly; otherwise UpdateRunbook chooses
                // between update and add from the add-mode flag.
                if (rd == null)
                    done=AddRunbook();
                else
                    done=UpdateRunbook();
            }
            else
            {
                // Done
                done = true;
            }

            if (done)
                Close();
        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            // The result is ignored, and the form stays open either way.
            UpdateRunbook();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.runBook = GetRunbookObject();
            
            try
            {
                if (cbCategory.Text.Trim().Length == 0)
                {
                    RadMessageBox.Show(Msg.GetMsg(1001, "Category"),
                        Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                
                // rd is refreshed from the controls so the delete request carries the keys
                // currently on screen; the editor is cleared only when Delete returns without an
                // exception.
                PopulateRunbook();
                this.runBook.Delete(rd);
                this.htmlRunbook.BodyHtml = string.Empty;
            }
            catch (Exception ex)
            {
                RemoteRequest.ProcessError(rd.ObjectName, ex);
            }
        }

        private void lblLastMod_Click(object sender, EventArgs e)
        {
            if (lblLastMod.Tag != null)
            {
                // Tag holds "user, date", set by ListRunbook; the tooltip shows at the label's
                // position for 3000 ms.
                ttRunbook.Show((string)lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
            }
        }

        /// <summary>
        /// When combo on category is selected, need to update
        /// our runbook list window to access that category.
        /// </summary>
        private void cbCategory_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // A blank selection changes nothing.
            if (cbCategory.Text.Trim().Length == 0)
            {
                return;
            }

            // Trouble here is that this event comes in based off of AddItem calls in ListRunbook().
            if (bInUpdateCb)
            {
                return;
            }

            // The chosen category becomes the lookup key for the reload below.
            category = cbCategory.Text;

            // Lock from reenry.
            bInUpdateCb = true;
            ListRunbook();
            bInUpdateCb = false;

        }

        #endregion it
    }
}
