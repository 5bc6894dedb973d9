/*
 * Builds one wizard page that collects an operation to run, the computer to run it on and its
 * startup directory. InitializeComponent places every input on pnlWiz, which PanelWiz hands out
 * along with the fixed Description text. The constructor empties and disables the computer box
 * unless FrmMain.Enterprise is set. Both Browse handlers copy the file chosen in FrmFileBrowser
 * into their text box, and ValidateFields accepts any input.
 */
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;

using Syntax = ActiproSoftware.SyntaxEditor;
using AddOnSyntax = ActiproSoftware.SyntaxEditor.Addons.DotNet;

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin {
    ///--------------------------------------------------------------------

    /// <summary>
    /// Summary description for FrmWizOperSchedOper.
    /// </summary>
    public class FrmWizOperSchedOper : RadForm, IFrmWizard {
        #region VID Variables

        private System.Windows.Forms.Panel pnlWiz;

        private const string description = "Enter Operation";
        #endregion

        private System.ComponentModel.Container components;
        private RadButton radButton2;
        private RadButton btnBrowseOperation;
        private RadTextBox txtWorkingDir;
        private RadTextBox txtComputer;
        private RadTextBox txtOperation;
        private RadLabel radLabel6;
        private RadLabel radLabel5;
        private RadLabel radLabel4;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private FrmWizMain frmWizMain;

        #region Constructors

        /// <summary>
        /// CTOR
        /// </summary>
        public FrmWizOperSchedOper(FrmWizMain frmWizMain) {

            // Must run first, because txtComputer is null until InitializeComponent creates it.
            InitializeComponent();

            // Outside Enterprise the computer name is forced empty, which the page's label text
            // treats as running on the Executive Server's own computer.
            if (!FrmMain.Enterprise) {
                txtComputer.Text = "";
                txtComputer.Enabled = false;
            } else {
                txtComputer.Enabled = true;
            }

            this.frmWizMain = frmWizMain;
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Public Members

        public bool ValidateFields() {
            // Returns true for every input, including an empty operation or directory.
            return true;
        }
        #endregion

        #region VID Code

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.pnlWiz = new System.Windows.Forms.Panel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.txtOperation = new Telerik.WinControls.UI.RadTextBox();
            this.txtComputer = new Telerik.WinControls.UI.RadTextBox();
            this.txtWorkingDir = new Telerik.WinControls.UI.RadTextBox();
            this.btnBrowseOperation = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.pnlWiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWiz
            // 
            this.pnlWiz.Controls.Add(this.radButton2);
            this.pnlWiz.Controls.Add(this.btnBrowseOperation);
            this.pnlWiz.Controls.Add(this.txtWorkingDir);
            this.pnlWiz.Controls.Add(this.txtComputer);
            this.pnlWiz.Controls.Add(this.txtOperation);
            this.pnlWiz.Controls.Add(this.radLabel6);
            this.pnlWiz.Controls.Add(this.radLabel5);
            this.pnlWiz.Controls.Add(this.radLabel4);
            this.pnlWiz.Controls.Add(this.radLabel3);
            this.pnlWiz.Controls.Add(this.radLabel2);
            this.pnlWiz.Controls.Add(this.radLabel1);
            this.pnlWiz.Location = new System.Drawing.Point(0, 60);
            this.pnlWiz.Name = "pnlWiz";
            this.pnlWiz.Size = new System.Drawing.Size(505, 254);
            this.pnlWiz.TabIndex = 1;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(267, 18);
            this.radLabel1.TabIndex = 12;
            this.radLabel1.Text = "Enter the Operation (i.e., the program, script or .bat):";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(8, 99);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(364, 18);
            this.radLabel2.TabIndex = 13;
            this.radLabel2.Text = "Enter the name of the computer where you want the Operation to run.  ";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(8, 114);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(391, 18);
            this.radLabel3.TabIndex = 14;
            this.radLabel3.Text = "Leave the field blank if you want to Operation to run on the computer where ";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(8, 129);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(161, 18);
            this.radLabel4.TabIndex = 15;
            this.radLabel4.Text = "the Executive Server is running:";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(8, 183);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(411, 18);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "A startup directory is typically used by shell programs such as cmd.exe or script" +
    "s. ";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(8, 198);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(383, 18);
            this.radLabel6.TabIndex = 17;
            this.radLabel6.Text = "If your Operation needs to know what directory it is started in, enter it here:";
            // 
            // txtOperation
            // 
            this.txtOperation.AutoSize = false;
            this.txtOperation.Location = new System.Drawing.Point(12, 26);
            this.txtOperation.MaxLength = 1024;
            this.txtOperation.Multiline = true;
            this.txtOperation.Name = "txtOperation";
            // 
            // 
            // 
            this.txtOperation.RootElement.AutoSize = false;
            this.txtOperation.Size = new System.Drawing.Size(424, 64);
            this.txtOperation.TabIndex = 0;
            // 
            // txtComputer
            // 
            this.txtComputer.Location = new System.Drawing.Point(12, 151);
            this.txtComputer.MaxLength = 32;
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.Size = new System.Drawing.Size(128, 20);
            this.txtComputer.TabIndex = 2;
            // 
            // txtWorkingDir
            // 
            this.txtWorkingDir.Location = new System.Drawing.Point(12, 222);
            this.txtWorkingDir.MaxLength = 255;
            this.txtWorkingDir.Name = "txtWorkingDir";
            this.txtWorkingDir.Size = new System.Drawing.Size(416, 20);
            this.txtWorkingDir.TabIndex = 3;
            // 
            // btnBrowseOperation
            // 
            this.btnBrowseOperation.Location = new System.Drawing.Point(446, 61);
            this.btnBrowseOperation.Name = "btnBrowseOperation";
            this.btnBrowseOperation.Size = new System.Drawing.Size(56, 25);
            this.btnBrowseOperation.TabIndex = 1;
            this.btnBrowseOperation.Text = "Browse";
            this.btnBrowseOperation.Click += new System.EventHandler(this.btnBrowseOperation_Click);
            // 
            // radButton2
            // 
            this.radButton2.Location = new System.Drawing.Point(446, 222);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(56, 25);
            this.radButton2.TabIndex = 4;
            this.radButton2.Text = "Browse";
            this.radButton2.Click += new System.EventHandler(this.btnBrowseWorkingDir_Click);
            // 
            // FrmWizOperSchedOper
            // 
            this.ClientSize = new System.Drawing.Size(614, 365);
            this.Controls.Add(this.pnlWiz);
            this.Name = "FrmWizOperSchedOper";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "y";
            this.pnlWiz.ResumeLayout(false);
            this.pnlWiz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region VID Event Handlers

        // External File Browse
        private void btnBrowseOperation_Click(object sender, System.EventArgs e) {
            FrmFileBrowser frmDialog = new FrmFileBrowser(FrmMain.MyFrmMain.ilToolBar);
            // The path comes from the static FrmFileBrowser.SelectedItem, not from the dialog
            // instance; on Cancel or any other result the text box keeps its old value.
            if (DialogResult.OK == frmDialog.ShowDialog()) {
                txtOperation.Text = FrmFileBrowser.SelectedItem;
            }
        }

        // Working Dir File Browse
        private void btnBrowseWorkingDir_Click(object sender, System.EventArgs e) {
            FrmFileBrowser frmDialog = new FrmFileBrowser(FrmMain.MyFrmMain.ilToolBar);
            // Same browser and same static result as the operation button, written to the
            // working-directory box instead.
            if (DialogResult.OK == frmDialog.ShowDialog()) {
                txtWorkingDir.Text = FrmFileBrowser.SelectedItem;
            }
        }
        #endregion

        #region VID Properties and Related Members

        public string Description {
            get { return description; }
        }

        public System.Windows.Forms.Panel PanelWiz {
            get { return pnlWiz; }
        }
        #endregion
    }

    ///--------------------------------------------------------------------

}    // End namespace
