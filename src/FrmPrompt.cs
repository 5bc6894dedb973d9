/*
 * Shows a dialog with a prompt label, a one-line box pre-filled with defaultText and limited to
 * maxLength characters, and OK and Cancel buttons that Enter and Escape also press. OK copies the
 * text into a static property shared by every instance, which the caller reads once the dialog has
 * closed.
 */
using System;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Asks for one line of text. The text of the last prompt closed with OK is kept in the static
    /// ResultText, where callers read it.
    /// </summary>
    public class FrmPrompt : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadLabel lblPrompt;
        private Telerik.WinControls.UI.RadTextBox txtResult;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Title of the window, prompt text, text offered at the start and the most characters
        /// that can be entered.
        /// </summary>
        public FrmPrompt(string title, string prompt, string defaultText, int maxLength)
        {
            InitializeComponent();

            this.Text = title;
            this.lblPrompt.Text = prompt;
            this.txtResult.MaxLength = maxLength;
            this.txtResult.Text = defaultText;
        }

        /// <summary>
        /// Starts empty and only OK writes it, so after a Cancel it still holds an earlier prompt's
        /// answer.
        /// </summary>
        internal static string ResultText { get; private set; } = String.Empty;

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
            this.lblPrompt = new Telerik.WinControls.UI.RadLabel();
            this.txtResult = new Telerik.WinControls.UI.RadTextBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.TabIndex = 0;
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 36);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(380, 20);
            this.txtResult.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(236, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmPrompt
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 104);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs when OK is clicked; the button's DialogResult of OK is what ends the dialog.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            ResultText = this.txtResult.Text;
        }
    }
}
