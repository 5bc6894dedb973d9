/*
 * Sets up a weekly history-deletion job from the page at index 1. Process adds a schedule named
 * SmartDeleteHistory through the schedules facade unless one already exists. It then fills the
 * shared operation form with a command line, the schedule choice, a name and a description, but
 * does not save the operation; Summary tells the user to do that and repeats the chosen interval,
 * time and day.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class WizProcessHistory
	{
		
		ArrayList wizForms;
		public WizProcessHistory(ArrayList wizForms)
		{
			this.wizForms = wizForms;
		}
		
		/// <summary>
		/// Returns the label of the first checked day, from Monday on; with none checked it returns
		/// an empty string and the summary reads "on .".
		/// </summary>
		private string GetDay()
		{
			if(((FrmWizHistoryDelete)wizForms[1]).rbMon.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbMon.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbTue.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbTue.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbWed.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbWed.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbThu.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbThu.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbFri.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbFri.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbSat.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbSat.Text;
			}
			else if(((FrmWizHistoryDelete)wizForms[1]).rbSun.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				return ((FrmWizHistoryDelete)wizForms[1]).rbSun.Text;
			}
			else
			{
				return "";
			}
		}
		public string[] Summary()
		{
            FrmWizHistoryDelete frmHist = (FrmWizHistoryDelete)wizForms[1];
			
			string[] result;

			// A week count of 2 reads "every 2 weeks"; the time uses the short time format.
			result = new string[]{
									"SmartDeleteHistory will run once every " + ((FrmWizHistoryDelete)wizForms[1]).udEveryWeeks.Value.ToString() + " weeks.", 
									"SmartDeleteHistory will run at " + ((FrmWizHistoryDelete)wizForms[1]).dtTime.Value.ToShortTimeString() + " on " + GetDay() + ".",  
									"You can view or manage the SmartDeleteHistory Operation on the Operation Properties window.",
									"You can view or manage the SmartDeleteHistory Schedule on the Schedule Properties window.",
									"",
									"Note:  You must click the OK or Apply button on the Operation Properties window to save the",
									"SmartDeleteHistory Operation."};
			return result;
		}
		
		public bool Process()
		{
			FrmWizHistoryDelete frmHist = (FrmWizHistoryDelete)wizForms[1];
			
			// The chosen time is the start time and the week count is the Weekly frequency
			// interval.
			ScheduleData sch = SetupObject.ScheduleFill(FrmMain.CurrentAppName,
				"SmartDeleteHistory", 
				"Delete history records.", 
				Convert.ToDateTime(frmHist.dtTime.Value),
				Convert.ToInt32(frmHist.udEveryWeeks.Value),
				ScheduleTypes.Weekly);
			
			// These repeat values ScheduleFill has already set.
			sch.ScheduleStartup = ScheduleStartupOptions.NoPreference;
			
			sch.FreqMinutes = 0;
			sch.EndTime = ScheduleData.HighDate;
			sch.RunBetween = 0;
			sch.FromTime = ScheduleRecurringTime.StartTime;
			// Each check is separate, so if several days were checked the latest one in the week
			// wins, unlike GetDay which picks the earliest; with none checked DayOfWeek keeps its
			// default.
			if(frmHist.rbMon.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Mon;
			}
			if(frmHist.rbTue.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Tue;
			}
			if(frmHist.rbWed.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Wed;
			}
			if(frmHist.rbThu.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Thu;
			}
			if(frmHist.rbFri.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Fri;
			}
			if(frmHist.rbSat.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Sat;
			}
			if(frmHist.rbSun.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				sch.DayOfWeek = DayOfWeekOptions.Sun;
			}

			// If a schedule of this name already exists it is left as it is, so running again
			// neither duplicates it nor updates its time or interval.
			IFacade remote = (ISchedules)Activator.GetObject(typeof(ISchedules), Remote.Url("Schedules"));
			ScheduleData existant = (ScheduleData)remote.Item(FrmMain.CurrentAppName, sch.SchedName);
			//results should be empty;
			if(existant == null || existant.SchedName == null || existant.SchedName.Length == 0)
			{
				remote.Add(sch);
			}

			string quote = "\"";
			StringBuilder sb = new StringBuilder();

            string installPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            FrmWizMain.CreateParameter("@InstallPath", installPath);
            
			sb.Append(quote);
            sb.Append("@InstallPath");
            // DateOffset is the week count times seven: 2 weeks gives 14.
            sb.Append("\\SmartDeleteHistory.exe").Append(quote).Append(" AppName=* DateOffset=").Append(7 * Convert.ToInt32(frmHist.udEveryWeeks.Value));

			FrmWizMain.frmOperation.txtOperation.Text = sb.ToString();

			// Selects the schedule, by name, in the operation form's schedule list.
			FrmWizMain.frmOperation.GetScheduleCb(FrmWizMain.frmOperation.cbSchedName, sch.SchedName,FrmMain.CurrentAppName);

			FrmWizMain.frmOperation.txtName.Text = "SmartDeleteHistory";
			FrmWizMain.frmOperation.txtDescription.Text = "Created by automation wizard to delete history records";



			if (FrmWizMain.frmOperation.cbParamList.Text == "<none>")
			{
				int idx = FrmWizMain.frmOperation.cbParamList.FindStringExact("<all>");
				if (idx >= 0)
				{
					FrmWizMain.frmOperation.cbParamList.SelectedIndex = idx;
				}
			}

			// Facade errors are not caught in this method; they leave it as exceptions.
			return true;


		}
	}
}
