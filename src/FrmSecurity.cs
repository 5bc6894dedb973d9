/*
 * Fills a read-only role dialog once, in the constructor. The role name goes straight to a label,
 * the description comes from the app settings, and the member list comes from the server's
 * user-role table. Nothing is loaded later, so the form shows the state at the moment it was
 * built.
 */
using System;
using System.Collections;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// A security role's properties: its name and description, as the role list shows them (from
    /// the app settings), and the users (domain\user) the server holds in it.
    /// </summary>
    public class FrmSecurity : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadLabel lblRoleCaption;
        private Telerik.WinControls.UI.RadLabel lblRole;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadLabel lblUsers;
        private Telerik.WinControls.UI.RadListControl lbUsers;
        private Telerik.WinControls.UI.RadButton btnClose;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// roleName is the role's display name, the text of its row in the role list.
        /// </summary>
        public FrmSecurity(string roleName, RoleNode roleNode)
        {
            InitializeComponent();

            this.lblRole.Text = roleName;
            // Each SecurityRoles name is tried as a settings prefix. A name X matches when the
            // setting XRole equals roleName exactly, case included, and XRoleDef then becomes the
            // description. If no name matches, the description stays blank; if several match, the
            // last one wins.
            foreach (string role in Enum.GetNames(typeof(SecurityRoles)))
            {
                if (Configuration.GetStringAppSetting(role + "Role", "") == roleName)
                {
                    this.lblDescription.Text = Configuration.GetStringAppSetting(role + "RoleDef", "");
                }
            }

            // Matched on the role name without regard to case, as the object access form does.
            UserRoles userRoles = (UserRoles)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.UserRoles.ToString());
            foreach (DictionaryEntry de in userRoles.Items())
            {
                UserRoleData urd = (UserRoleData)de.Value;
                if (urd.RoleName.ToLower() == roleName.ToLower())
                {
                    // Each matching entry adds one line, and the list is not de-duplicated here.
                    this.lbUsers.Items.Add(urd.DomainName + "\\" + urd.UserName);
                }
            }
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

        /// <summary>
        /// Close is both the accept and the cancel button, so Enter and Esc both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRoleCaption = new Telerik.WinControls.UI.RadLabel();
            this.lblRole = new Telerik.WinControls.UI.RadLabel();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.lblUsers = new Telerik.WinControls.UI.RadLabel();
            this.lbUsers = new Telerik.WinControls.UI.RadListControl();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblRoleCaption
            // 
            this.lblRoleCaption.Location = new System.Drawing.Point(12, 12);
            this.lblRoleCaption.Name = "lblRoleCaption";
            this.lblRoleCaption.TabIndex = 0;
            this.lblRoleCaption.Text = "Role:";
            // 
            // lblRole
            // 
            this.lblRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRole.Location = new System.Drawing.Point(60, 12);
            this.lblRole.Name = "lblRole";
            this.lblRole.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(12, 36);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(360, 36);
            this.lblDescription.TabIndex = 2;
            // 
            // lblUsers
            // 
            this.lblUsers.Location = new System.Drawing.Point(12, 78);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.TabIndex = 3;
            this.lblUsers.Text = "Users in this role:";
            // 
            // lbUsers
            // 
            this.lbUsers.Location = new System.Drawing.Point(12, 98);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new System.Drawing.Size(360, 150);
            this.lbUsers.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 258);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            // 
            // FrmSecurity
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 294);
            this.Controls.Add(this.lblRoleCaption);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lbUsers);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSecurity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Role Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
