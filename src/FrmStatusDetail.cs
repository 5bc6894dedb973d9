/*
 * A read-only viewer for one entry. The constructor always sets the window title and copies cells
 * only when a row is passed; the write-only properties are the other way to fill the labels and
 * the text box.
 */
using System;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Shows the whole detail text of one status or history row, with the object it belongs to.
    /// Given a row of the status list it fills itself from it; otherwise the caller sets the three
    /// properties.
    /// </summary>
    public class FrmStatusDetail : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadLabel lblObjectTypeCaption;
        private Telerik.WinControls.UI.RadLabel lblObjectType;
        private Telerik.WinControls.UI.RadLabel lblObjectNameCaption;
        private Telerik.WinControls.UI.RadLabel lblObjectName;
        private Telerik.WinControls.UI.RadTextBox txtStatusDetail;
        private Telerik.WinControls.UI.RadButton btnClose;
        private System.ComponentModel.Container components = null;

        public FrmStatusDetail(string title, ListViewDataItem statusRow)
        {
            InitializeComponent();

            this.Text = title;
            if (statusRow != null)
            {
                // These keys must match the status list's column names. Convert.ToString turns a
                // null cell into an empty string.
                LblObjectType = Convert.ToString(statusRow["Object Type"]);
                LblObjectName = Convert.ToString(statusRow["Object Name"]);
                TxtStatusDetail = Convert.ToString(statusRow["Detail"]);
            }
        }

        internal string LblObjectType
        {
            set { this.lblObjectType.Text = value; }
        }

        internal string LblObjectName
        {
            set { this.lblObjectName.Text = value; }
        }

        internal string TxtStatusDetail
        {
            set { this.txtStatusDetail.Text = value; }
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
        /// The border stays sizable. The detail box is anchored on all four sides, so it grows with
        /// the window; Close is anchored bottom-right and is both the accept and the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblObjectTypeCaption = new Telerik.WinControls.UI.RadLabel();
            this.lblObjectType = new Telerik.WinControls.UI.RadLabel();
            this.lblObjectNameCaption = new Telerik.WinControls.UI.RadLabel();
            this.lblObjectName = new Telerik.WinControls.UI.RadLabel();
            this.txtStatusDetail = new Telerik.WinControls.UI.RadTextBox();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblObjectTypeCaption
            // 
            this.lblObjectTypeCaption.Location = new System.Drawing.Point(12, 12);
            this.lblObjectTypeCaption.Name = "lblObjectTypeCaption";
            this.lblObjectTypeCaption.TabIndex = 0;
            this.lblObjectTypeCaption.Text = "Object Type:";
            // 
            // lblObjectType
            // 
            this.lblObjectType.Location = new System.Drawing.Point(100, 12);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.TabIndex = 1;
            // 
            // lblObjectNameCaption
            // 
            this.lblObjectNameCaption.Location = new System.Drawing.Point(12, 36);
            this.lblObjectNameCaption.Name = "lblObjectNameCaption";
            this.lblObjectNameCaption.TabIndex = 2;
            this.lblObjectNameCaption.Text = "Object Name:";
            // 
            // lblObjectName
            // 
            this.lblObjectName.Location = new System.Drawing.Point(100, 36);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.TabIndex = 3;
            // 
            // txtStatusDetail
            // 
            this.txtStatusDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatusDetail.Location = new System.Drawing.Point(12, 62);
            this.txtStatusDetail.Multiline = true;
            this.txtStatusDetail.Name = "txtStatusDetail";
            this.txtStatusDetail.ReadOnly = true;
            this.txtStatusDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtStatusDetail.Size = new System.Drawing.Size(500, 220);
            this.txtStatusDetail.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(437, 292);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            // 
            // FrmStatusDetail
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(524, 328);
            this.Controls.Add(this.lblObjectTypeCaption);
            this.Controls.Add(this.lblObjectType);
            this.Controls.Add(this.lblObjectNameCaption);
            this.Controls.Add(this.lblObjectName);
            this.Controls.Add(this.txtStatusDetail);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmStatusDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
