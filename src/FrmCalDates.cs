/*
 * Lets the user pick a set of separate dates on a month calendar and read them back through
 * SelectedDates. Each click on a day toggles it between bolded and plain, and allDates tracks
 * which days are bolded so the toggle knows which way to go. The link labels set how many months
 * are shown. Each link handler first sets the calendar grid through setDate, then resizes the tab
 * control and moves the bottom row through sizeIt, then places the buttons for that width. OK and
 * Cancel carry the OK and Cancel dialog results.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Summary description for FrmCalDates.
	/// </summary>
	public class FrmCalDates : Telerik.WinControls.UI.RadForm
	{
		private System.Windows.Forms.TabPage tbCalendar;
		private System.Windows.Forms.MonthCalendar calDates;
		private System.Windows.Forms.LinkLabel lnkOne;
		private System.Windows.Forms.LinkLabel lnkThree;
		private System.Windows.Forms.LinkLabel lnkSix;
		private System.Windows.Forms.LinkLabel lnkNine;
		private System.Windows.Forms.TabControl tbDates;
		private System.Windows.Forms.LinkLabel lnkTwelve;

		
		private System.DateTime[] selectedDates;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadLabel lblShowMonths;
		/// <summary>
		/// Keys and values are both the date itself, and Contains checks the key. A date stays here
		/// from the click that bolds it, or from being supplied through SelectedDates, until a
		/// click removes it.
		/// </summary>
		private Hashtable allDates = new Hashtable();

		public FrmCalDates()
		{
			// The designer starts the calendar at 4 by 3 months with the tab at 802 by 481, the
			// same as the lnkTwelve layout, so no sizing call is needed before the first show.
			InitializeComponent();
		}

		/// <summary>
		/// Sets the calendar grid to width months across and height months down, so (3, 2) shows
		/// six months.
		/// </summary>
		private void setDate(int width, int height)
		{
			Size dates = new Size(width, height);
			this.calDates.CalendarDimensions = dates;
			
			
		}

		/// <summary>
		/// One month is too narrow for the buttons beside the label, so they drop to a second row.
		/// With the label at y 208 (7 + 193 + 8 from sizeIt) and 18 high, the buttons go to y 231
		/// at x 6, 98 and 190.
		/// </summary>
		private void lnkOne_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setDate(1, 1);
			sizeIt(210, 193);
			
			this.btnOk.Location = new Point(this.lblShowMonths.Location.X, this.lblShowMonths.Location.Y + this.lblShowMonths.Size.Height + 5);
			this.btnCancel.Location = new Point(this.btnOk.Location.X + this.btnOk.Size.Width + 2, this.lblShowMonths.Location.Y + this.lblShowMonths.Size.Height + 5);
			this.btnApply.Location = new Point(this.btnCancel.Location.X + this.btnCancel.Size.Width + 2, this.lblShowMonths.Location.Y + this.lblShowMonths.Size.Height + 5);
		
			// This must come after sizeIt, which sets the size to width + 20 by height + 63; the
			// larger height here makes room for the second row, giving 242 by 285.
			this.Size = new Size(this.tbDates.Width + 32, this.tbDates.Height + 92);
		}

		/// <summary>
		/// Three months sit in one row, so the buttons share the label's row, chained left to right
		/// from x 375 with 2 pixels between them. This has to run after sizeIt because sizeIt moves
		/// the label whose y they copy.
		/// </summary>
		private void lnkThree_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setDate(3, 1);
			sizeIt(602, 193);
			
			this.btnOk.Location = new Point(375, this.lblShowMonths.Location.Y);
			this.btnCancel.Location = new Point(this.btnOk.Location.X + this.btnOk.Size.Width + 2, this.lblShowMonths.Location.Y);
			this.btnApply.Location = new Point(this.btnCancel.Location.X + this.btnCancel.Size.Width + 2, this.lblShowMonths.Location.Y);

		}

		/// <summary>
		/// Each extra row of months adds 144 to the tab height: 193, 337 and 481 for one, two and
		/// three rows.
		/// </summary>
		private void lnkSix_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setDate(3, 2);
			sizeIt(602, 337);
			
			this.btnOk.Location = new Point(375, this.lblShowMonths.Location.Y);
			this.btnCancel.Location = new Point(this.btnOk.Location.X + this.btnOk.Size.Width + 2, this.lblShowMonths.Location.Y);
			this.btnApply.Location = new Point(this.btnCancel.Location.X + this.btnCancel.Size.Width + 2, this.lblShowMonths.Location.Y);
		}

		private void lnkNine_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setDate(3, 3);
			sizeIt(602, 481);
			
			this.btnOk.Location = new Point(375, this.lblShowMonths.Location.Y);
			this.btnCancel.Location = new Point(this.btnOk.Location.X + this.btnOk.Size.Width + 2, this.lblShowMonths.Location.Y);
			this.btnApply.Location = new Point(this.btnCancel.Location.X + this.btnCancel.Size.Width + 2, this.lblShowMonths.Location.Y);
		}

		/// <summary>
		/// The four-column grid is wider, so the buttons start further right at x 569.
		/// </summary>
		private void lnkTwelve_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setDate(4, 3);
			sizeIt(802, 481);
			
			this.btnOk.Location = new Point(569, this.lblShowMonths.Location.Y);
			this.btnCancel.Location = new Point(this.btnOk.Location.X + this.btnOk.Size.Width + 2, this.lblShowMonths.Location.Y);
			this.btnApply.Location = new Point(this.btnCancel.Location.X + this.btnCancel.Size.Width + 2, this.lblShowMonths.Location.Y);

		}

		/// <summary>
		/// Resizes the tab control and puts the label, the five links and the three buttons on one
		/// row 8 pixels below it, keeping their x. With the tab at y 7 and height 337 that row is
		/// at y 352. The form's outer size follows the tab, so 602 by 337 gives 622 by 400.
		/// </summary>
		private void sizeIt(int width, int height)
		{
			this.tbDates.Size = new Size(width, height);

			this.lblShowMonths.Location = new Point(this.lblShowMonths.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			
			
			
			this.lnkOne.Location = new Point(this.lnkOne.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.lnkThree.Location = new Point(this.lnkThree.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.lnkSix.Location = new Point(this.lnkSix.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.lnkNine.Location = new Point(this.lnkNine.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.lnkTwelve.Location = new Point(this.lnkTwelve.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);

			this.btnOk.Location = new Point(this.btnOk.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.btnCancel.Location = new Point(this.btnCancel.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);
			this.btnApply.Location = new Point(this.btnApply.Location.X, this.tbDates.Size.Height + this.tbDates.Location.Y + 8);

			this.Size = new Size(this.tbDates.Width + 20, this.tbDates.Height + 63);

			this.StartPosition = FormStartPosition.CenterScreen;
		}

		private void SetMenu()
		{
		}

		private void calDates_SelectDate(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
		
		}

		private void calDates_UnSelectDate(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
		
		}

		/// <summary>
		/// Toggles only SelectionStart, so dragging over several days flips just the first.
		/// Clicking a plain day bolds it and adds it to allDates; clicking it again undoes both, so
		/// SelectedDates no longer returns it.
		/// </summary>
		private void calDates_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			if (allDates.Contains(calDates.SelectionStart))
			{
				calDates.RemoveBoldedDate(calDates.SelectionStart);
				allDates.Remove(calDates.SelectionStart);
			}
			else
			{
				calDates.AddBoldedDate(calDates.SelectionStart);
				allDates.Add(calDates.SelectionStart, calDates.SelectionStart);

			}
			// AddBoldedDate and RemoveBoldedDate do not repaint on their own; this call makes the
			// change show.
			calDates.UpdateBoldedDates();
		}

		public DateTime[] SelectedDates
		{
			// Reads the calendar's current bolded dates, so the result includes every toggle made
			// since the dates were set.
			get{
				return calDates.BoldedDates;
			}
			set{
				selectedDates = value;
				// The given dates open bolded, so a click toggles them like the others.
				calDates.BoldedDates = value;
				// The indexer, unlike Add, overwrites instead of throwing when a key already
				// exists, so a date given twice in value causes no error.
				foreach (DateTime date in value) allDates[date] = date;}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.tbDates = new System.Windows.Forms.TabControl();
			this.tbCalendar = new System.Windows.Forms.TabPage();
			this.calDates = new System.Windows.Forms.MonthCalendar();
			this.lnkOne = new System.Windows.Forms.LinkLabel();
			this.lnkThree = new System.Windows.Forms.LinkLabel();
			this.lnkSix = new System.Windows.Forms.LinkLabel();
			this.lnkNine = new System.Windows.Forms.LinkLabel();
			this.lnkTwelve = new System.Windows.Forms.LinkLabel();
			this.btnOk = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnApply = new Telerik.WinControls.UI.RadButton();
			this.lblShowMonths = new Telerik.WinControls.UI.RadLabel();
			this.tbDates.SuspendLayout();
			this.tbCalendar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblShowMonths)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// tbDates
			// 
			this.tbDates.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tbCalendar});
			this.tbDates.Location = new System.Drawing.Point(6, 7);
			this.tbDates.Name = "tbDates";
			this.tbDates.SelectedIndex = 0;
			this.tbDates.Size = new System.Drawing.Size(802, 481);
			this.tbDates.TabIndex = 10;
			// 
			// tbCalendar
			// 
			this.tbCalendar.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.calDates});
			this.tbCalendar.Location = new System.Drawing.Point(4, 22);
			this.tbCalendar.Name = "tbCalendar";
			this.tbCalendar.Size = new System.Drawing.Size(794, 455);
			this.tbCalendar.TabIndex = 0;
			this.tbCalendar.Text = "Calendar";
			// 
			// calDates
			// 
			this.calDates.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.calDates.CalendarDimensions = new System.Drawing.Size(4, 3);
			this.calDates.Location = new System.Drawing.Point(8, 8);
			this.calDates.Name = "calDates";
			this.calDates.ShowTodayCircle = false;
			this.calDates.TabIndex = 1;
			this.calDates.TitleBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.calDates.TrailingForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.calDates.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calDates_DateSelected);
			// 
			// lnkOne
			// 
			this.lnkOne.Location = new System.Drawing.Point(104, 496);
			this.lnkOne.Name = "lnkOne";
			this.lnkOne.Size = new System.Drawing.Size(16, 23);
			this.lnkOne.TabIndex = 17;
			this.lnkOne.TabStop = true;
			this.lnkOne.Text = "1";
			this.lnkOne.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOne_LinkClicked);
			// 
			// lnkThree
			// 
			this.lnkThree.Location = new System.Drawing.Point(120, 496);
			this.lnkThree.Name = "lnkThree";
			this.lnkThree.Size = new System.Drawing.Size(16, 23);
			this.lnkThree.TabIndex = 18;
			this.lnkThree.TabStop = true;
			this.lnkThree.Text = "3";
			this.lnkThree.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkThree_LinkClicked);
			// 
			// lnkSix
			// 
			this.lnkSix.Location = new System.Drawing.Point(136, 496);
			this.lnkSix.Name = "lnkSix";
			this.lnkSix.Size = new System.Drawing.Size(16, 23);
			this.lnkSix.TabIndex = 19;
			this.lnkSix.TabStop = true;
			this.lnkSix.Text = "6";
			this.lnkSix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSix_LinkClicked);
			// 
			// lnkNine
			// 
			this.lnkNine.Location = new System.Drawing.Point(152, 496);
			this.lnkNine.Name = "lnkNine";
			this.lnkNine.Size = new System.Drawing.Size(16, 23);
			this.lnkNine.TabIndex = 20;
			this.lnkNine.TabStop = true;
			this.lnkNine.Text = "9";
			this.lnkNine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNine_LinkClicked);
			// 
			// lnkTwelve
			// 
			this.lnkTwelve.Location = new System.Drawing.Point(168, 496);
			this.lnkTwelve.Name = "lnkTwelve";
			this.lnkTwelve.Size = new System.Drawing.Size(24, 23);
			this.lnkTwelve.TabIndex = 21;
			this.lnkTwelve.TabStop = true;
			this.lnkTwelve.Text = "12";
			this.lnkTwelve.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTwelve_LinkClicked);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(526, 491);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.TabIndex = 22;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(622, 491);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "Cancel";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(718, 491);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(90, 25);
			this.btnApply.TabIndex = 23;
			this.btnApply.Text = "Apply";
			// 
			// lblShowMonths
			// 
			this.lblShowMonths.Location = new System.Drawing.Point(6, 496);
			this.lblShowMonths.Name = "lblShowMonths";
			this.lblShowMonths.Size = new System.Drawing.Size(77, 18);
			this.lblShowMonths.TabIndex = 24;
			this.lblShowMonths.Text = "Show Months:";
			// 
			// FrmCalDates
			// 
			this.ClientSize = new System.Drawing.Size(810, 520);
			this.Controls.Add(this.lblShowMonths);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lnkTwelve);
			this.Controls.Add(this.lnkNine);
			this.Controls.Add(this.lnkSix);
			this.Controls.Add(this.lnkThree);
			this.Controls.Add(this.lnkOne);
			this.Controls.Add(this.tbDates);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCalDates";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Calendar";
			this.tbDates.ResumeLayout(false);
			this.tbCalendar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblShowMonths)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
