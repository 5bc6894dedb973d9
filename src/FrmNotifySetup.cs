/*
 * A fixed-size dialog for one application group that can delete every notification the server
 * keeps for that group. The constructor stores the group name, which then appears in the title,
 * the label, the confirmation prompt, and the NotifyNode that Delete All builds. Close is the
 * Cancel button, so Escape also closes the dialog.
 */
using System;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// The notifications that the server keeps for an application group, reached through the
    /// notification facade: they can be deleted, all at once.
    /// </summary>
    public class FrmNotifySetup : Telerik.WinControls.UI.RadForm
    {
        private string appName;
        private Telerik.WinControls.UI.RadLabel lblNotifications;
        private Telerik.WinControls.UI.RadButton btnDeleteAll;
        private Telerik.WinControls.UI.RadButton btnClose;
        private System.ComponentModel.Container components = null;

        public FrmNotifySetup(string appName)
        {
            InitializeComponent();

            this.appName = appName;
            this.Text = "Notification Setup - " + appName;
            this.lblNotifications.Text = String.Format("Notifications kept by the server for the application group '{0}':", appName);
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
            this.lblNotifications = new Telerik.WinControls.UI.RadLabel();
            this.btnDeleteAll = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblNotifications
            // 
            this.lblNotifications.Location = new System.Drawing.Point(12, 15);
            this.lblNotifications.Name = "lblNotifications";
            this.lblNotifications.TabIndex = 0;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(12, 44);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(100, 24);
            this.btnDeleteAll.TabIndex = 1;
            this.btnDeleteAll.Text = "Delete All";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(317, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // FrmNotifySetup
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(404, 116);
            this.Controls.Add(this.lblNotifications);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNotifySetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only on OK; Cancel or closing the prompt leaves the
            // notifications untouched.
            if (RadMessageBox.Show(Msg.GetMsg(82, String.Format("all notifications of '{0}'", appName), Application.ProductName),
                    Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Question) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // A NotifyNode is built on each click from the stored group name. Any failure is
                // passed to ProcessError with that name rather than thrown. The button has no
                // DialogResult, so the dialog stays open afterwards.
                new NotifyNode(appName).DeleteAll();
            }
            catch (Exception ex)
            {
                RemoteRequest.ProcessError(appName, ex);
            }
        }
    }
}
