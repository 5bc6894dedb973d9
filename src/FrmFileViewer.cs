/*
 * Shows one file's text and metadata in a read-only window, taking both from a FileInfoData handed
 * to the constructor. The constructor fills the rich text box and the details group, and keeps an
 * unformatted copy of the text in contents so that Reset can strip highlighting later. Find moves
 * through matches using findStart as a shared search cursor. Show All colours every match while
 * pumping messages, and its button doubles as Cancel through the cancel flag. The File Details
 * menu item toggles the details group and resizes the text box to fill the space.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    ///     Summary description for FrmFileViewer.
    /// </summary>
    public class FrmFileViewer : RadForm
    {
        private RichTextBox rtbText;
        /// <summary>
        /// Character offset where the next search begins. btnFind_Click moves it to one past each
        /// match, and it goes back to 0 when nothing is found, in HilightAll and in ResetRtbText.
        /// </summary>
        private int findStart;
        /// <summary>
        /// Plain copy of the file text, reassigned by ResetRtbText to throw away the colour and
        /// bold formatting added by HilightAll.
        /// </summary>
        private string contents;
        /// <summary>
        /// Set by the Show All button while HilightAll's loop is running, and checked after each
        /// match so the loop can stop early.
        /// </summary>
        private bool cancel;
        private MenuStrip mmFileViewer;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDetails;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private RadLabel radLabel4;
        private RadLabel lblLastWriteTime;
        private RadLabel lblSize;
        private RadLabel radLabel3;
        private RadLabel lblCreationTime;
        private RadLabel radLabel6;
        private RadLabel radLabel2;
        private RadButton btnFind;
        private RadButton btnShowAll;
        private RadButton btnReset;
        private RadLabel radLabel1;
        private RadListControl lbAttributes;
        private RadGroupBox gbAttributes;
        internal RadTextBoxControl txtFind;

        public FrmFileViewer(FileInfoData fid, string fileName)
        {
            InitializeComponent();

            rtbText.Text = fid.Contents;
            this.contents = fid.Contents;

            this.Text = this.Text + " - " + fileName;
            // The # placeholders insert group separators, so 1234567 shows as "1,234,567" in a
            // culture that uses commas, but a size of 0 shows as an empty string because # prints
            // no zero digits.
            lblSize.Text = fid.Size.ToString("###,###,###,###,###");
            lblCreationTime.Text = fid.CreationTime.ToString();
            lblLastWriteTime.Text = fid.LastWriteTime.ToString();

            // Each test below adds the flag's name once if its bit is set, so the list shows every
            // set flag among these, in this fixed order.
            if ((fid.Attributes & FileAttributes.Archive) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Archive.ToString());
            }
            if ((fid.Attributes & FileAttributes.Compressed) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Compressed.ToString());
            }
            if ((fid.Attributes & FileAttributes.Device) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Device.ToString());
            }
            if ((fid.Attributes & FileAttributes.Directory) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Directory.ToString());
            }
            if ((fid.Attributes & FileAttributes.Encrypted) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Encrypted.ToString());
            }
            if ((fid.Attributes & FileAttributes.Hidden) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Hidden.ToString());
            }
            if ((fid.Attributes & FileAttributes.Normal) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Normal.ToString());
            }
            if ((fid.Attributes & FileAttributes.NotContentIndexed) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.NotContentIndexed.ToString());
            }
            if ((fid.Attributes & FileAttributes.Offline) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Offline.ToString());
            }
            if ((fid.Attributes & FileAttributes.ReadOnly) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.ReadOnly.ToString());
            }
            if ((fid.Attributes & FileAttributes.ReparsePoint) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.ReparsePoint.ToString());
            }
            if ((fid.Attributes & FileAttributes.SparseFile) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.SparseFile.ToString());
            }
            if ((fid.Attributes & FileAttributes.System) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.System.ToString());
            }
            if ((fid.Attributes & FileAttributes.Temporary) > 0)
            {
                lbAttributes.Items.Add(FileAttributes.Temporary.ToString());
            }

            // Keeps the match selected by Find visible while focus is on the Find button or text
            // box.
            rtbText.HideSelection = false;
            this.mnuFileDetails.Checked = true;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileViewer));
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.lbAttributes = new Telerik.WinControls.UI.RadListControl();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.lblLastWriteTime = new Telerik.WinControls.UI.RadLabel();
            this.lblSize = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.lblCreationTime = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.mmFileViewer = new System.Windows.Forms.MenuStrip();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFind = new Telerik.WinControls.UI.RadButton();
            this.btnShowAll = new Telerik.WinControls.UI.RadButton();
            this.btnReset = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gbAttributes = new Telerik.WinControls.UI.RadGroupBox();
            this.txtFind = new Telerik.WinControls.UI.RadTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lbAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastWriteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.mmFileViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAttributes)).BeginInit();
            this.gbAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rtbText
            // 
            this.rtbText.AcceptsTab = true;
            this.rtbText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left) 
            | (System.Windows.Forms.AnchorStyles.Right));
            this.rtbText.AutoSize = true;
            this.rtbText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbText.Location = new System.Drawing.Point(8, 33);
            this.rtbText.Name = "rtbText";
            this.rtbText.ReadOnly = true;
            this.rtbText.Size = new System.Drawing.Size(838, 278);
            this.rtbText.TabIndex = 6;
            this.rtbText.TabStop = false;
            this.rtbText.Text = "";
            // 
            // lbAttributes
            // 
            this.lbAttributes.Location = new System.Drawing.Point(467, 14);
            this.lbAttributes.Name = "lbAttributes";
            this.lbAttributes.Size = new System.Drawing.Size(176, 17);
            this.lbAttributes.TabIndex = 0;
            this.lbAttributes.Text = "radListControl1";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(403, 14);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(58, 18);
            this.radLabel4.TabIndex = 16;
            this.radLabel4.Text = "Attributes:";
            // 
            // lblLastWriteTime
            // 
            this.lblLastWriteTime.Location = new System.Drawing.Point(115, 40);
            this.lblLastWriteTime.Name = "lblLastWriteTime";
            this.lblLastWriteTime.Size = new System.Drawing.Size(89, 18);
            this.lblLastWriteTime.TabIndex = 15;
            this.lblLastWriteTime.Text = "lblLastWriteTime";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(297, 17);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(12, 18);
            this.lblSize.TabIndex = 11;
            this.lblSize.Text = "0";
            this.lblSize.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(20, 40);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(86, 18);
            this.radLabel3.TabIndex = 13;
            this.radLabel3.Text = "Last Write Time:";
            // 
            // lblCreationTime
            // 
            this.lblCreationTime.Location = new System.Drawing.Point(115, 17);
            this.lblCreationTime.Name = "lblCreationTime";
            this.lblCreationTime.Size = new System.Drawing.Size(78, 18);
            this.lblCreationTime.TabIndex = 14;
            this.lblCreationTime.Text = "Creation Time:";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(263, 17);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(28, 18);
            this.radLabel6.TabIndex = 10;
            this.radLabel6.Text = "Size:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(20, 17);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(78, 18);
            this.radLabel2.TabIndex = 12;
            this.radLabel2.Text = "Creation Time:";
            // 
            // mmFileViewer
            // 
            this.mmFileViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            this.mmFileViewer.Location = new System.Drawing.Point(0, 0);
            this.mmFileViewer.Name = "mmFileViewer";
            this.mmFileViewer.Size = new System.Drawing.Size(200, 24);
            this.mmFileViewer.TabIndex = 0;
            // 
            // menuItem1
            // 
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(37, 20);
            this.menuItem1.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(92, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuSelectAll});
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(39, 20);
            this.menuItem2.Text = "&Edit";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(122, 22);
            this.mnuCopy.Text = "&Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(122, 22);
            this.mnuSelectAll.Text = "Select &All";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileDetails});
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Size = new System.Drawing.Size(44, 20);
            this.menuItem3.Text = "&View";
            // 
            // mnuFileDetails
            // 
            this.mnuFileDetails.Checked = true;
            this.mnuFileDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFileDetails.Name = "mnuFileDetails";
            this.mnuFileDetails.Size = new System.Drawing.Size(130, 22);
            this.mnuFileDetails.Text = "File Details";
            this.mnuFileDetails.Click += new System.EventHandler(this.chkFileDetails_CheckedChanged);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(676, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(48, 24);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(727, 3);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(59, 24);
            this.btnShowAll.TabIndex = 2;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(789, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(56, 24);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(402, 7);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(30, 18);
            this.radLabel1.TabIndex = 11;
            this.radLabel1.Text = "Find:";
            // 
            // gbAttributes
            // 
            this.gbAttributes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAttributes.Controls.Add(this.lbAttributes);
            this.gbAttributes.Controls.Add(this.radLabel2);
            this.gbAttributes.Controls.Add(this.radLabel4);
            this.gbAttributes.Controls.Add(this.radLabel6);
            this.gbAttributes.Controls.Add(this.lblLastWriteTime);
            this.gbAttributes.Controls.Add(this.lblCreationTime);
            this.gbAttributes.Controls.Add(this.lblSize);
            this.gbAttributes.Controls.Add(this.radLabel3);
            this.gbAttributes.HeaderText = "File Attributes";
            this.gbAttributes.Location = new System.Drawing.Point(8, 317);
            this.gbAttributes.Name = "gbAttributes";
            this.gbAttributes.Size = new System.Drawing.Size(838, 64);
            this.gbAttributes.TabIndex = 12;
            this.gbAttributes.Text = "File Attributes";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(438, 7);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(232, 20);
            this.txtFind.TabIndex = 13;
            // 
            // FrmFileViewer
            // 
            this.ClientSize = new System.Drawing.Size(854, 384);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.gbAttributes);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnShowAll);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.mmFileViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmFileViewer";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Viewer";
            this.Resize += new System.EventHandler(this.FrmFileViewer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.lbAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastWriteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.mmFileViewer.ResumeLayout(false);
            this.mmFileViewer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAttributes)).EndInit();
            this.gbAttributes.ResumeLayout(false);
            this.gbAttributes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Dismiss the form.
            Close();
        }

        private void SetDisplaySize()
        {
            if (this.mnuFileDetails.Checked == true)
            {
                // Leaves room for the details group and the menu and buttons above, e.g. a form
                // height of 420 with the 64-pixel group gives 420 - 64 - 56 = 300.
                rtbText.Height = (Height - gbAttributes.Height) - 56;
            }
            else
            {
                rtbText.Height = Height - 75;
            }
        }

        /// <summary>
        /// Called to check or uncheck the file details
        /// </summary>
        private void chkFileDetails_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick is not set on this item, so the handler flips Checked itself before
            // using it to show or hide the details.
            this.mnuFileDetails.Checked = !this.mnuFileDetails.Checked;
            this.gbAttributes.Visible = this.mnuFileDetails.Checked;
            this.SetDisplaySize();
        }

        /// <summary>
        /// Highlight all instances of the find string in the displayed text
        /// </summary>
        private void HilightAll()
        {
            findStart = 0;
            // An end of -1 searches to the end of the text. A match also selects the found text,
            // which is what the formatting below is applied to.
            int index = rtbText.Find(txtFind.Text, findStart, -1, RichTextBoxFinds.None);
            cancel = false;

            try
            {
                Cursor.Current = Cursors.AppStarting;
                // The button text doubles as a state flag that btnShowAll_Click tests, so it must
                // read "Cancel" for as long as the loop runs.
                btnShowAll.Text = "Cancel";
                // Create a bold font for hilighting the found string
                Font f = new Font(rtbText.Font.FontFamily.Name, rtbText.Font.Size, FontStyle.Bold);

                if (index >= 0)
                {
                    do
                    {
                        // Select the found text and set the font and color
                        rtbText.SelectionColor = Color.Red;
                        rtbText.SelectionFont = f;
                        // Starting one past the match lets overlapping matches be found, e.g. "aa"
                        // in "aaa" matches at 0 and at 1.
                        findStart = index + 1;
                        index = rtbText.Find(txtFind.Text, findStart, -1, RichTextBoxFinds.None);
                        // Processes pending messages so that a click on the Cancel button can
                        // reach btnShowAll_Click and set cancel while this loop is still running.
                        System.Windows.Forms.Application.DoEvents();
                    } while (!(index == -1 || cancel == true));
                }
            }
            catch (Exception exc)
            {
                RadMessageBox.Show(exc.ToString(), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // Runs even after an error or a cancel, scrolling to the last match and restoring
                // the button text so the next click highlights again.
                rtbText.ScrollToCaret();
                btnShowAll.Text = "Show All";
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the text to the original value
        /// </summary>
        private void ResetRtbText()
        {
            findStart = 0;
            // Clearing and reassigning the plain text removes all colour and bold formatting, and
            // resetting findStart makes the next Find begin at the top.
            rtbText.ResetText();
            rtbText.Text = contents;
        }

        /// <summary>
        /// Executed against the find textbox. This finds in increments. 
        /// For instance, if the display occurrances are found on line 1 and line 2, then the first click
        /// will select line 1, the second click will select line 2, the third click will return start at the top returning to the first line.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // With matches at 10 and 50, the first click selects 10 (findStart 11) and the second
            // selects 50 (findStart 51). The third finds nothing, shows the message and sets
            // findStart to 0, so the fourth selects 10 again.
            int index = rtbText.Find(txtFind.Text, findStart, -1, RichTextBoxFinds.None);
            if (index >= 0)
            {
                rtbText.Select(index, txtFind.Text.Length);
                findStart = index + 1;
                rtbText.ScrollToCaret();
            }
            else
            {
                RadMessageBox.Show("The text (" + txtFind.Text + ") was not found.", Application.ProductName, MessageBoxButtons.OK);
                findStart = 0;
            }
        }

        /// <summary>
        /// Highlights all instances of the find string.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            // This click arrives through DoEvents inside HilightAll's loop, so during highlighting
            // it only raises the flag instead of starting a second pass.
            if (btnShowAll.Text == "Cancel")
            {
                cancel = true;
            }
            else
            {
                HilightAll();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.ResetRtbText();
        }

        private void FrmFileViewer_Resize(object sender, EventArgs e)
        {
            // Snaps the form back to a minimum width of 464 whenever it is resized narrower.
            if (Width < 464)
            {
                Width = 464;
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copies only the current selection, e.g. a match chosen by Find or all text after
            // Select All.
            this.rtbText.Copy();
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            this.rtbText.SelectAll();
        }
    }
}
