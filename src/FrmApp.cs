/*
 * Collects a name and an optional description for a new application group and submits them. After
 * a successful add, the main form passed to the constructor gets the group's tree node. The name
 * box takes at most 32 characters and the description box at most 64. Cancel closes at once. OK
 * closes only when the name is non-empty and the add succeeds; otherwise the dialog stays open for
 * another try.
 */
using System;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Adds an application group through the application facade, then builds its node in the main
    /// tree, under the root, as the tree does for each group at start-up.
    /// </summary>
    public class FrmApp : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// The main form whose tree receives the new group's node; set once in the constructor and
        /// never changed.
        /// </summary>
        private FrmMain frmMain;
        private Telerik.WinControls.UI.RadLabel lblAppName;
        private Telerik.WinControls.UI.RadTextBox txtAppName;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadTextBox txtDescription;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        public FrmApp(FrmMain frmMain)
        {
            InitializeComponent();

            this.frmMain = frmMain;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAppName = new Telerik.WinControls.UI.RadLabel();
            this.txtAppName = new Telerik.WinControls.UI.RadTextBox();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblAppName
            // 
            this.lblAppName.Location = new System.Drawing.Point(12, 15);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.TabIndex = 0;
            this.lblAppName.Text = "Name:";
            // 
            // txtAppName
            // 
            this.txtAppName.Location = new System.Drawing.Point(90, 12);
            this.txtAppName.MaxLength = 32;
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.Size = new System.Drawing.Size(200, 20);
            this.txtAppName.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 43);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(90, 40);
            this.txtDescription.MaxLength = 64;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(296, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(230, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(311, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmApp
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(398, 108);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.txtAppName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmApp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Application Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A name is required. A server error (a name already used...) is reported and the form
        /// stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty, e.g. "   " trims to length 0, so nothing is
            // sent and focus returns to the box.
            if (this.txtAppName.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(Msg.GetMsg(1001, "Name"), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                this.txtAppName.Focus();
                return;
            }

            // The name is stored trimmed; the description is stored exactly as typed.
            ApplicationData ad = new ApplicationData();
            ad.AppName = this.txtAppName.Text.Trim();
            ad.Description = this.txtDescription.Text;
            try
            {
                ApplicationNode.App.Add(ad);
            }
            catch (Exception ex)
            {
                // Returning here skips the tree update and leaves DialogResult unset, so no node
                // is built and the dialog stays open.
                RemoteRequest.ProcessError(ad.AppName, ex);
                return;
            }

            // The group's nodes are built for CurrentAppName under the selected node, and the new
            // group's node is left selected.
            FrmMain.CurrentAppName = ad.AppName;
            // Nodes[0] is taken as the root, so the tree must already hold at least one node.
            this.frmMain.tvMain.SelectedNode = this.frmMain.tvMain.Nodes[0];
            new ApplicationNode(ad.AppName).InitialNode();

            // Reached only after a successful add; setting DialogResult closes the modal dialog
            // and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
