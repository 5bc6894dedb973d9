#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Message dialog offering a configurable set of answer buttons.
	/// </summary>
	public class FrmMsgBox : Telerik.WinControls.UI.RadForm
	{
		#region Member data

		// true if the user clicks one of the buttons
		private bool buttonClicked;
		/// <summary>
		/// Cancel is the answer when no button is clicked.
		/// </summary>
		private MsgBoxButtons result = MsgBoxButtons.Cancel;
		private Telerik.WinControls.UI.RadLabel lblMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors

		public FrmMsgBox()
		{
			InitializeComponent();

			// BuildDialog replaces this with the caller's caption.
			this.Text = Application.ProductName;
		}//constructor 

		#endregion

		#region Methods

		// Build the message dialog
		private void BuildDialog(string message, string caption, MsgBoxButtons msgBoxButtons)
		{
			// Holds the last button placed. While it is null no button exists yet, so the first
			// one stays at the start point: label position plus (40, 60), which is (110, 75) with
			// the designer layout. Each later button sits its predecessor's width plus 6 pixels to
			// the right.
			Telerik.WinControls.UI.RadButton button = null;

			// message text
			lblMessage.Text = message;

			// caption text
			Text = caption;

			// starting point for buttons
			Point point = new System.Drawing.Point(lblMessage.Location.X + 40, lblMessage.Location.Y + 60);

			// remove all controls
			this.Controls.Clear();
			// Clear also removes the label and any buttons from an earlier Show, so the label is
			// added back and the buttons are rebuilt from scratch.
			this.Controls.Add(lblMessage);

			// add buttons as indicated
			if ((msgBoxButtons & MsgBoxButtons.Yes) > 0)
			{
				// add yes button
				button = new Telerik.WinControls.UI.RadButton();
				button.Text = "Yes";
				button.Click += btnYes_Click;
				button.Font = new Font(FontFamily.GenericSansSerif, 8);
				button.Size = new Size(button.Width - 40, button.Height);
				button.Location = point;
				this.Controls.Add(button);

				// next button position
				point = button.Location;
			}//end if

			// The flags are checked in a fixed order, so buttons always run left to right as Yes,
			// No, Yes to All, No to All, Cancel, however the flags are combined.
			if ((msgBoxButtons & MsgBoxButtons.No) > 0)
			{
				// bump horizontal position
				if (button != null)
					point.X += button.Width + 6;

				// add no button
				button = new Telerik.WinControls.UI.RadButton();
				button.Location = point;
				button.Text = "No";
				button.Click += btnNo_Click;
				button.Font = new Font(FontFamily.GenericSansSerif, 8);
				button.Size = new Size(button.Width - 40, button.Height);
				this.Controls.Add(button);
			}//end if

			if ((msgBoxButtons & MsgBoxButtons.YesAll) > 0)
			{
				// bump horizontal position
				if (button != null)
					point.X += button.Width + 6;

				// add yestoall button
				button = new Telerik.WinControls.UI.RadButton();
				button.Location = point;
				button.Text = "Yes to All";
				button.Click += btnYesAll_Click;
				button.Font = new Font(FontFamily.GenericSansSerif, 8);
				button.Size = new Size(button.Width - 40, button.Height);
				this.Controls.Add(button);
			}//end if

			if ((msgBoxButtons & MsgBoxButtons.NoAll) > 0)
			{
				// bump horizontal position
				if (button != null)
					point.X += button.Width + 6;

				// add notoall button
				button = new Telerik.WinControls.UI.RadButton();
				button.Location = point;
				button.Text = "No to All";
				button.Click += btnNoAll_Click;
				button.Font = new Font(FontFamily.GenericSansSerif, 8);
				button.Size = new Size(button.Width - 40, button.Height);
				this.Controls.Add(button);
			}//end if

			if ((msgBoxButtons & MsgBoxButtons.Cancel) > 0)
			{
				// bump horizontal position
				if (button != null)
					point.X += button.Width + 6;

				// add cancel button
				button = new Telerik.WinControls.UI.RadButton();
				button.Location = point;
				button.Text = "Cancel";
				button.Click += btnCancel_Click;
				button.Font = new Font(FontFamily.GenericSansSerif, 8);
				button.Size = new Size(button.Width - 40, button.Height);
				this.Controls.Add(button);
			}//end if

		}//method BuildDialog

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			} base.Dispose(disposing);
		}//method Dispose

		private void InitializeComponent() {
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(70, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(75, 18);
            this.lblMessage.TabIndex = 15;
            this.lblMessage.Text = "Message text.";
            // 
            // FrmMsgBox
            // 
            this.ClientSize = new System.Drawing.Size(490, 112);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMsgBox";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMsgBox_Closing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMsgBox_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } //InitializeComponent


        #region Public methods


        /// <summary>
        /// Show the message box
        /// </summary>
        /// <param name="message">The message box text</param>
        /// <param name="caption">The dialog box caption</param>
        /// <param name="msgBoxButtons">The buttons to display</param>
        /// <returns>The button the user clicked, or Cancel if the dialog was closed</returns>
        public MsgBoxButtons Show(string message, string caption, MsgBoxButtons msgBoxButtons) {
            // Reset so a reused instance does not count a click from an earlier Show as this one's
            // answer.
            buttonClicked = false;
            BuildDialog(message, caption, msgBoxButtons);

            ShowDialog();

            return result;
        }//method Show
		#endregion

		#region Event handlers

		private void btnYes_Click(object sender, System.EventArgs e) {
            result = MsgBoxButtons.Yes;
            buttonClicked = true;
            // Closing a modal form hides it and ends ShowDialog, so control returns to Show with the
            // result set; the form stays for the next Show.
            Close();
        } //method btnYes_Click

		private void btnCancel_Click(object sender, System.EventArgs e) {
            result = MsgBoxButtons.Cancel;
            buttonClicked = true;
            Close();
        } //method btnCancel_Click

		private void btnNo_Click(object sender, System.EventArgs e) {
            result = MsgBoxButtons.No;
            buttonClicked = true;
            Close();
        } //method btnNo_Click

		private void btnYesAll_Click(object sender, System.EventArgs e) {
            result = MsgBoxButtons.YesAll;
            buttonClicked = true;
            Close();
        } //method btnYesAll_Click

		private void btnNoAll_Click(object sender, System.EventArgs e) {
            result = MsgBoxButtons.NoAll;
            buttonClicked = true;
            Close();
        } //method btnNoAll_Click

		private void FrmMsgBox_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The flag keeps a button's answer if closing follows a click; closing the window
            // without a click yields Cancel.
            if (!buttonClicked) result = MsgBoxButtons.Cancel;
        } //method FrmMsgBox_Closing

		private void FrmMsgBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            // The icon at (10, 15) sits left of the message, which starts at x 70 on the same top
            // line.
            e.Graphics.DrawIcon(System.Drawing.SystemIcons.Question, 10, 15);
        } //method FrmMsgBox_Paint
		#endregion
		#endregion
		#region Properties

		internal MsgBoxButtons Result {
            get { return result; } 
            set { result = value; }
        } //property Result
		#endregion


	}
}
