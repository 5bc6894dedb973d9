/*
 * Shows a read-only preview of the command an open operation window would run. The constructor
 * reads the window's command text and the name of its chosen parameter list. It then fetches the
 * ParameterGroups facade and has Apply rewrite the text for the operation's application.
 */
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Shows the command an operation will run: the command text as it stands in the operation
    /// window, with the parameters of its parameter list replaced by their values (by the server's
    /// parameter groups facade, for the operation's application).
    /// </summary>
    public class FrmPreviewOperation : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadTextBox txtCommand;
        private Telerik.WinControls.UI.RadButton btnClose;
        private System.ComponentModel.Container components = null;

        public FrmPreviewOperation(FrmOperation frmOperation, OperationData od)
        {
            InitializeComponent();

            this.Text = "Operation Preview - " + od.Name;
            // The text comes from the window, not from od, so the preview matches what the window
            // currently shows.
            string command = frmOperation.txtOperation.Text;
            ParameterGroups pg = (ParameterGroups)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
            // Apply rewrites command through ref; an exception here leaves the constructor, so the
            // form is not shown.
            pg.Apply(od.AppName, frmOperation.cbParamList.Text, ref command);
            this.txtCommand.Text = command;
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
            this.txtCommand = new Telerik.WinControls.UI.RadTextBox();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // txtCommand
            // 
            this.txtCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommand.Location = new System.Drawing.Point(12, 12);
            this.txtCommand.Multiline = true;
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.ReadOnly = true;
            this.txtCommand.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCommand.Size = new System.Drawing.Size(500, 160);
            this.txtCommand.TabIndex = 0;
            this.txtCommand.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(437, 182);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            // 
            // FrmPreviewOperation
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(524, 218);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmPreviewOperation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
