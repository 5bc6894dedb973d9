/*
 * A small modal date picker. The caller shows it, checks for DialogResult.OK from the OK button,
 * and then reads StartDate or SelDate; Cancel and Esc return Cancel.
 */
using System;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Picks one date from a calendar. The form keeps its selection, so a caller that reuses it
    /// starts from the date chosen last.
    /// </summary>
    public class FrmSelCalendar : Telerik.WinControls.UI.RadForm
    {
        private System.Windows.Forms.MonthCalendar calDate;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        public FrmSelCalendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected day, at midnight.
        /// </summary>
        internal DateTime StartDate
        {
            // MaxSelectionCount is 1, so SelectionStart is the only selected day, and .Date drops
            // any time part.
            get { return this.calDate.SelectionStart.Date; }
        }

        /// <summary>
        /// The selected day as a short date of the current culture, which DateTime.Parse reads back.
        /// </summary>
        internal string SelDate
        {
            // The text follows the culture of the thread that reads it, so parsing it under
            // another culture can fail or give a different day.
            get { return StartDate.ToShortDateString(); }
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
            this.calDate = new System.Windows.Forms.MonthCalendar();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // calDate
            // 
            this.calDate.Location = new System.Drawing.Point(12, 12);
            this.calDate.MaxSelectionCount = 1;
            this.calDate.Name = "calDate";
            this.calDate.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(12, 186);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(93, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmSelCalendar
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 222);
            this.Controls.Add(this.calDate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Date";
            this.ResumeLayout(false);
        }
    }
}
