/*
 * Shows a folder tree that is read only as nodes are expanded. The constructor adds one node per
 * logical drive, each with a placeholder child so it shows an expand sign. On the first expansion,
 * BeforeExpand swaps the placeholder for the real subfolders and files. Selecting a node copies
 * its full path from Tag into the text box. OK copies the text box into the static SelectedItem.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Browses this computer's drives, folders and files, drawn with the caller's image list. The
    /// path of the last browser closed with OK, a file or a folder, is kept in the static
    /// SelectedItem, where callers read it.
    /// </summary>
    public class FrmFileBrowser : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// BeforeExpand treats a node whose only child has this text as a folder that has not been
        /// read yet.
        /// </summary>
        private const string tempNode = "dummy";
        private System.Windows.Forms.TreeView tvFiles;
        private Telerik.WinControls.UI.RadTextBox txtSelected;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        public FrmFileBrowser(ImageList il)
        {
            InitializeComponent();

            this.tvFiles.ImageList = il;
            foreach (string drive in Directory.GetLogicalDrives())
            {
                // For a drive, the text and the path are the same string, for example "C:\".
                this.tvFiles.Nodes.Add(NewNode(drive, drive, "Computer", true));
            }
        }

        /// <summary>
        /// Static, so the value outlives the form. Cancel leaves it unchanged, so it keeps the
        /// result of the last OK.
        /// </summary>
        internal static string SelectedItem { get; private set; }

        /// <summary>
        /// A folder gets a placeholder child, so it can be expanded; its content is read then.
        /// </summary>
        private static TreeNode NewNode(string text, string path, string imageKey, bool folder)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
            if (folder)
            {
                node.Nodes.Add(tempNode);
            }
            return node;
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
            this.tvFiles = new System.Windows.Forms.TreeView();
            this.txtSelected = new Telerik.WinControls.UI.RadTextBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // tvFiles
            // 
            this.tvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvFiles.HideSelection = false;
            this.tvFiles.Location = new System.Drawing.Point(12, 12);
            this.tvFiles.Name = "tvFiles";
            this.tvFiles.Size = new System.Drawing.Size(440, 330);
            this.tvFiles.TabIndex = 0;
            this.tvFiles.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFiles_BeforeExpand);
            this.tvFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFiles_AfterSelect);
            // 
            // txtSelected
            // 
            this.txtSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelected.Location = new System.Drawing.Point(12, 350);
            this.txtSelected.Name = "txtSelected";
            this.txtSelected.Size = new System.Drawing.Size(440, 20);
            this.txtSelected.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(296, 380);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmFileBrowser
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 416);
            this.Controls.Add(this.tvFiles);
            this.Controls.Add(this.txtSelected);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FrmFileBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a File or Folder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Replaces the placeholder with the folder's subfolders, then its files. A folder that
        /// cannot be read is left empty.
        /// </summary>
        private void tvFiles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only the first expansion reads the disk; later expansions keep the children loaded
            // then.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Text != tempNode)
            {
                return;
            }
            e.Node.Nodes.Clear();
            try
            {
                // Tag holds the full path that NewNode stored.
                DirectoryInfo dir = new DirectoryInfo((string)e.Node.Tag);
                foreach (DirectoryInfo sub in dir.GetDirectories())
                {
                    e.Node.Nodes.Add(NewNode(sub.Name, sub.FullName, "Folder", true));
                }
                foreach (FileInfo file in dir.GetFiles())
                {
                    e.Node.Nodes.Add(NewNode(file.Name, file.FullName, "File", false));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
        }

        private void tvFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The user can also edit the text box, and OK takes whatever text is in it.
            this.txtSelected.Text = (string)e.Node.Tag;
        }

        /// <summary>
        /// The buttons' dialog results end a modal browser; one shown with Show is closed here.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedItem = this.txtSelected.Text;
            // After storing the path, OK uses the same closing logic as Cancel.
            btnCancel_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the browser is modal, the DialogResult set on the button ends the dialog, so
            // Close is called only for a browser opened with Show.
            if (!this.Modal)
            {
                Close();
            }
        }
    }
}
