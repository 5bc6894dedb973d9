using System;
using System.Collections;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// The wizards' first page: the user picks a wizard, and this page lays out its pages in
    /// wizForms (this page first, FrmWizFinish last). The summary and the final processing go to
    /// the WizProcess class of the chosen wizard, which reads the pages by position.
    /// </summary>
    public class FrmWizStart : Telerik.WinControls.UI.RadForm, IFrmWizard
    {
        private const string description = "Welcome to the Wizard Selector";
        internal System.Windows.Forms.Panel pnlWiz;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadRadioButton rbDbOperation;
        private Telerik.WinControls.UI.RadRadioButton rbFileDepend;
        private Telerik.WinControls.UI.RadRadioButton rbHistory;
        private System.ComponentModel.Container components = null;

        private ArrayList wizForms;
        private FrmWizMain frmWizMain;
        /// <summary>
        /// The choice whose pages wizForms holds; null until this page is first left.
        /// </summary>
        private RadioButton laidOut = null;

        public FrmWizStart(ArrayList wizForms, FrmWizMain frmWizMain)
        {
            InitializeComponent();

            this.wizForms = wizForms;
            this.frmWizMain = frmWizMain;
            // Next moves on only when a page follows this one; the chosen wizard's pages go
            // between this page and the last when this page is left.
            wizForms.Add(this);
            wizForms.Add(new FrmWizFinish(frmWizMain));
        }

        /// <summary>
        /// Leaving this page lays out the pages of the chosen wizard, in the order its WizProcess
        /// class reads them. They are laid out again only when the choice has changed, which
        /// drops what was entered for the earlier choice.
        /// </summary>
        public bool ValidateFields()
        {
            RadioButton chosen = this.rbDbOperation.Checked ? this.rbDbOperation : this.rbFileDepend.Checked ? this.rbFileDepend : this.rbHistory;
            if (chosen == laidOut)
            {
                return true;
            }
            // Keeps this page and the last one.
            wizForms.RemoveRange(1, wizForms.Count - 2);
            if (chosen == this.rbDbOperation)
            {
                wizForms.InsertRange(1, new object[] { new FrmDbOperationConnect(frmWizMain), new FrmDbOperationSql(frmWizMain) });
            }
            else if (chosen == this.rbFileDepend)
            {
                wizForms.InsertRange(1, new object[] { new FrmWizFileDependName(frmWizMain), new FrmWizFileDependType(frmWizMain) });
            }
            else
            {
                wizForms.Insert(1, new FrmWizHistoryDelete(frmWizMain));
            }
            laidOut = chosen;
            return true;
        }

        public string Description
        {
            get { return description; }
        }

        public Panel PanelWiz
        {
            get { return pnlWiz; }
        }

        /// <summary>
        /// Fills the last page's list with what the chosen wizard will do.
        /// </summary>
        internal void DisplaySummaryInfo()
        {
            string[] summary;
            if (this.rbDbOperation.Checked)
            {
                summary = new WizProcessDbOperation(wizForms).Summary();
            }
            else if (this.rbFileDepend.Checked)
            {
                summary = new WizProcessFileDepend(wizForms).Summary();
            }
            else
            {
                summary = new WizProcessHistory(wizForms).Summary();
            }

            FrmWizFinish frmFinish = (FrmWizFinish)wizForms[wizForms.Count - 1];
            frmFinish.lbSummary.Items.Clear();
            foreach (string line in summary)
            {
                frmFinish.lbSummary.Items.Add(line);
            }
        }

        /// <summary>
        /// Runs the chosen wizard; false keeps the wizard open.
        /// </summary>
        internal bool Process()
        {
            if (this.rbDbOperation.Checked)
            {
                return new WizProcessDbOperation(wizForms).Process();
            }
            if (this.rbFileDepend.Checked)
            {
                return new WizProcessFileDepend(wizForms).Process();
            }
            return new WizProcessHistory(wizForms).Process();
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
            this.pnlWiz = new System.Windows.Forms.Panel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.rbDbOperation = new Telerik.WinControls.UI.RadRadioButton();
            this.rbFileDepend = new Telerik.WinControls.UI.RadRadioButton();
            this.rbHistory = new Telerik.WinControls.UI.RadRadioButton();
            this.pnlWiz.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWiz
            // 
            this.pnlWiz.Controls.Add(this.radLabel1);
            this.pnlWiz.Controls.Add(this.rbDbOperation);
            this.pnlWiz.Controls.Add(this.rbFileDepend);
            this.pnlWiz.Controls.Add(this.rbHistory);
            this.pnlWiz.Location = new System.Drawing.Point(0, 60);
            this.pnlWiz.Name = "pnlWiz";
            this.pnlWiz.Size = new System.Drawing.Size(505, 254);
            this.pnlWiz.TabIndex = 0;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Select the wizard to run, then click Next.";
            // 
            // rbDbOperation
            // 
            this.rbDbOperation.Checked = true;
            this.rbDbOperation.Location = new System.Drawing.Point(26, 58);
            this.rbDbOperation.Name = "rbDbOperation";
            this.rbDbOperation.Size = new System.Drawing.Size(300, 18);
            this.rbDbOperation.TabIndex = 1;
            this.rbDbOperation.Text = "Database Operation Wizard";
            // 
            // rbFileDepend
            // 
            this.rbFileDepend.Location = new System.Drawing.Point(26, 86);
            this.rbFileDepend.Name = "rbFileDepend";
            this.rbFileDepend.Size = new System.Drawing.Size(300, 18);
            this.rbFileDepend.TabIndex = 2;
            this.rbFileDepend.Text = "File Dependency Wizard";
            // 
            // rbHistory
            // 
            this.rbHistory.Location = new System.Drawing.Point(26, 114);
            this.rbHistory.Name = "rbHistory";
            this.rbHistory.Size = new System.Drawing.Size(300, 18);
            this.rbHistory.TabIndex = 3;
            this.rbHistory.Text = "Delete History Wizard";
            // 
            // FrmWizStart
            // 
            this.ClientSize = new System.Drawing.Size(614, 365);
            this.Controls.Add(this.pnlWiz);
            this.Name = "FrmWizStart";
            this.Text = "FrmWizStart";
            this.pnlWiz.ResumeLayout(false);
            this.pnlWiz.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
