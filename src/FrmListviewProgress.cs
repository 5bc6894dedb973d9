/*
 * Shows a borderless progress panel with a progress bar colored green on black and labels for item
 * counts. Cancelling stops nothing here: the Escape key and the Cancel button only set the cancel
 * flag. Other code in the assembly can read that flag and fill the internal count labels and
 * progress bar.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Summary description for FrmListviewProgress.
	/// </summary>
	public class FrmListviewProgress : Telerik.WinControls.UI.RadForm
	{
		internal Telerik.WinControls.UI.RadLabel lblTCount;
		internal Telerik.WinControls.UI.RadLabel lblPCount;
		/// <summary>
		/// Starts false; within this class it is only ever set to true, never cleared.
		/// </summary>
		internal bool cancel;

		private System.Windows.Forms.GroupBox groupBox1;
		internal Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadLabel label1;
		internal System.Windows.Forms.ProgressBar pbProgress;

		private System.ComponentModel.Container components = null;

		public FrmListviewProgress(System.Windows.Forms.ListView lv)
		{
			InitializeComponent();
			// The color calls come after InitializeComponent because the bar must exist first;
			// reading its Handle creates its window if needed, so the message has a target.
			ProgressBarSetColor(this.pbProgress, System.Drawing.Color.Green , true);
			ProgressBarSetColor(this.pbProgress, System.Drawing.Color.Black, false);
			// Offsets the form 300 pixels right and down from the list view's Location, which is
			// measured in the list view's parent coordinates.
			this.Location = new System.Drawing.Point(lv.Location.X + 300, lv.Location.Y + 300);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTCount = new Telerik.WinControls.UI.RadLabel();
			this.lblPCount = new Telerik.WinControls.UI.RadLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTCount
			// 
			this.lblTCount.Location = new System.Drawing.Point(104, 96);
			this.lblTCount.Name = "lblTCount";
			this.lblTCount.Size = new System.Drawing.Size(80, 19);
			this.lblTCount.TabIndex = 2;
			// 
			// lblPCount
			// 
			this.lblPCount.Location = new System.Drawing.Point(296, 96);
			this.lblPCount.Name = "lblPCount";
			this.lblPCount.Size = new System.Drawing.Size(96, 19);
			this.lblPCount.TabIndex = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.pbProgress);
			this.groupBox1.Controls.Add(this.lblTCount);
			this.groupBox1.Controls.Add(this.lblPCount);
			this.groupBox1.Location = new System.Drawing.Point(0, -5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 165);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(200, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 19);
			this.label4.TabIndex = 10;
			this.label4.Text = "Items processed:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(392, 40);
			this.label3.TabIndex = 8;
			this.label3.Text = "To cancel the listing press escape or the Cancel button.  You can filter records " +
        "using the Filter type and Filter field.   The Filter field supports regular expr" +
        "ession.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 19);
			this.label1.TabIndex = 7;
			this.label1.Text = "Items to display:";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(8, 62);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(392, 25);
			this.pbProgress.TabIndex = 6;
			// 
			// FrmListviewProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(416, 160);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmListviewProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmListviewProgress_KeyPress);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		[System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hwnd, int msg,
			int character, int count);
		/// <summary>
		/// Sends the color, converted to a Win32 color value, straight to the bar's window.
		/// isForeColor picks which of two message codes is sent; the constructor passes true for
		/// green and false for black.
		/// </summary>
		public static void ProgressBarSetColor(System.Windows.Forms.ProgressBar progressBar,
			           System.Drawing.Color color, bool isForeColor)
		{
			if (isForeColor)
			{
				SendMessage(progressBar.Handle, 0x400 + 9, 0, 
					System.Drawing.ColorTranslator.ToWin32(color));
			}
			else
			{
				SendMessage(progressBar.Handle, 0x2000 + 1, 0,
					System.Drawing.ColorTranslator.ToWin32(color));
			}
		}

		private void FrmListviewProgress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys.Escape has the value 27, the same as the escape character, so the cast lets the
			// typed character be compared with it.
			if (e.KeyChar.CompareTo((char)Keys.Escape) == 0)
			{
				this.cancel = true;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.cancel = true;
		}
	}
}
