/*
 * Shows a dialog where a regular expression is edited and tried against a sample text. Evaluate
 * runs Regex.Matches over the sample and lists each match's value and index, or a message when
 * there is no match or the pattern does not parse. OK copies the expression text into a static
 * property shared by every instance, which the caller reads after the dialog closes; Cancel leaves
 * that property unchanged.
 */
using System;
using System.Text.RegularExpressions;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Tries a regular expression against a sample text and lists what it matches. The expression
    /// of the last tester closed with OK is kept in the static RegX, where callers read it.
    /// </summary>
    public class FrmRegXEval : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadLabel lblRegX;
        private Telerik.WinControls.UI.RadTextBox txtRegX;
        private Telerik.WinControls.UI.RadLabel lblTest;
        private Telerik.WinControls.UI.RadTextBox txtTest;
        private Telerik.WinControls.UI.RadButton btnEvaluate;
        private Telerik.WinControls.UI.RadListControl lbMatches;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Starts with no sample text.
        /// </summary>
        public FrmRegXEval(string regX) : this(regX, String.Empty)
        {
        }

        /// <summary>
        /// testText is the text the expression is first tried against, for example a file location.
        /// </summary>
        public FrmRegXEval(string regX, string testText)
        {
            InitializeComponent();

            this.txtRegX.Text = regX;
            this.txtTest.Text = testText;
        }

        /// <summary>
        /// Null until some tester is closed with OK, and shared by all instances.
        /// </summary>
        internal static string RegX { get; private set; }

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
            this.lblRegX = new Telerik.WinControls.UI.RadLabel();
            this.txtRegX = new Telerik.WinControls.UI.RadTextBox();
            this.lblTest = new Telerik.WinControls.UI.RadLabel();
            this.txtTest = new Telerik.WinControls.UI.RadTextBox();
            this.btnEvaluate = new Telerik.WinControls.UI.RadButton();
            this.lbMatches = new Telerik.WinControls.UI.RadListControl();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblRegX
            // 
            this.lblRegX.Location = new System.Drawing.Point(12, 12);
            this.lblRegX.Name = "lblRegX";
            this.lblRegX.TabIndex = 0;
            this.lblRegX.Text = "Regular expression:";
            // 
            // txtRegX
            // 
            this.txtRegX.Location = new System.Drawing.Point(12, 32);
            this.txtRegX.Name = "txtRegX";
            this.txtRegX.Size = new System.Drawing.Size(440, 20);
            this.txtRegX.TabIndex = 1;
            // 
            // lblTest
            // 
            this.lblTest.Location = new System.Drawing.Point(12, 62);
            this.lblTest.Name = "lblTest";
            this.lblTest.TabIndex = 2;
            this.lblTest.Text = "Text to test:";
            // 
            // txtTest
            // 
            this.txtTest.Location = new System.Drawing.Point(12, 82);
            this.txtTest.Multiline = true;
            this.txtTest.Name = "txtTest";
            this.txtTest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTest.Size = new System.Drawing.Size(440, 80);
            this.txtTest.TabIndex = 3;
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.Location = new System.Drawing.Point(12, 172);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.Size = new System.Drawing.Size(75, 24);
            this.btnEvaluate.TabIndex = 4;
            this.btnEvaluate.Text = "Evaluate";
            this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
            // 
            // lbMatches
            // 
            this.lbMatches.Location = new System.Drawing.Point(12, 204);
            this.lbMatches.Name = "lbMatches";
            this.lbMatches.Size = new System.Drawing.Size(440, 100);
            this.lbMatches.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(296, 314);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 314);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmRegXEval
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 350);
            this.Controls.Add(this.lblRegX);
            this.Controls.Add(this.txtRegX);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.txtTest);
            this.Controls.Add(this.btnEvaluate);
            this.Controls.Add(this.lbMatches);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegXEval";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regular Expression Evaluator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lists each match with its position, or why there is none. An expression that does not
        /// parse shows the parser's message.
        /// </summary>
        private void btnEvaluate_Click(object sender, System.EventArgs e)
        {
            // Cleared first so each click shows only the current run's results.
            this.lbMatches.Items.Clear();
            try
            {
                // Runs with default options, so matching is case-sensitive: "a" on "banana" lists
                // "a" at 1, 3 and 5, and an empty pattern on "ab" matches the empty string at 0, 1
                // and 2.
                MatchCollection matches = Regex.Matches(this.txtTest.Text, this.txtRegX.Text);
                foreach (Match m in matches)
                {
                    this.lbMatches.Items.Add(String.Format("\"{0}\" at {1}", m.Value, m.Index));
                }
                if (matches.Count == 0)
                {
                    this.lbMatches.Items.Add("No match.");
                }
            }
            catch (ArgumentException ex)
            {
                // Parse errors are thrown at Regex.Matches, before any item is added, so the list
                // then holds only the message; "(" is one such pattern.
                this.lbMatches.Items.Add(ex.Message);
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Stores the box's text as it stands, whether or not it was evaluated.
            RegX = this.txtRegX.Text;
        }
    }
}
