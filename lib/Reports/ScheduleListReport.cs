/*
 * Shows an application's schedules with a text of when each runs. Row passes the name, description
 * and Schedule's text to WithNextRun. Only the weekly and monthly-by-weekday kinds get their times
 * of day appended, through Times.
 */
namespace AlneNo.SmartBatch.Reports
{
   using System;
   using System.Collections.Generic;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's schedules, as the schedule list shows them.</summary>
   public class ScheduleListReport : ListReport<ScheduleData>
   {
      public ScheduleListReport(IFacade schedules, string appName)
         : base("Schedule List", appName, () => schedules.Items(appName), "Schedule Name", "Description",
            "Schedule", "Next Run Date", "Next Run Time", "Time Detail")
      {
      }

      protected override object[] Row(ScheduleData sd)
      {
         return WithNextRun(sd.NextRunDate, sd.RunBetween, sd.StartTime, sd.SchedName, sd.Description, Schedule(sd));
      }

      /// <summary>The list's text of on which days, and at what times, the schedule runs.</summary>
      private static string Schedule(ScheduleData sd)
      {
         string every = sd.FreqInterval.ToString();
         List<string> days = new List<string>();
         switch (sd.FrequencyType)
         {
            case ScheduleTypes.OnSpecificDates:
               return "Based on calendar specified dates";
            case ScheduleTypes.Daily:
               return "Runs daily every " + every + " day(s).";
            case ScheduleTypes.MonthlyByDateIndex:
               // For this kind DayOfMonth holds the day number, the value ScheduleUtil compares
               // with day.Day.
               return "Runs monthly day " + sd.DayOfMonth + " of every " + every + "month(s)";
            case ScheduleTypes.Weekly:
               // A flag is named only when all its bits are set, and flags valued above Sat are
               // left out; with FreqInterval 2 and Mon and Sat set, the text begins "Runs weekly
               // every 2 week(s) on : Mon, Sat".
               foreach (DayOfWeekOptions day in Enum.GetValues(typeof(DayOfWeekOptions)))
                  if (day <= DayOfWeekOptions.Sat && (sd.DayOfWeek & day) == day)
                     days.Add(day.ToString());
               return Times(sd, "Runs weekly every " + every + " week(s) on"
                  + (days.Count > 0 ? " : " + string.Join(", ", days) : ""));
            case ScheduleTypes.MonthlyByDayOfWeek:
               string text = "Runs monthly the ";
               // Set ordinals come first, lower-cased, then each set kind of day; First and Last
               // with Mon and FreqInterval 1 give "Runs monthly the first last  Mon of every 1
               // Month(s)".
               foreach (DayOfMonthOptions which in Enum.GetValues(typeof(DayOfMonthOptions)))
                  if ((sd.DayOfMonth & which) == which)
                     text += which.ToString().ToLower() + " ";
               foreach (DayOfWeekOptions day in Enum.GetValues(typeof(DayOfWeekOptions)))
                  if ((sd.DayOfWeek & day) == day)
                     text += " " + (day == DayOfWeekOptions.Weekend ? "Weekend day" : day.ToString()) + " of every ";
               return Times(sd, text + every + " Month(s)");
            case ScheduleTypes.MonthlyByDateList:
               // Bits 1 to 31 of DayOfMonth stand for those days, as in ScheduleUtil; bits 1 and
               // 15 give "Runs monthly on the following day(s): 1, 15".
               for (int j = 1; j < 32; j++)
                  if (((long)sd.DayOfMonth & (1L << j)) != 0)
                     days.Add(j.ToString());
               return "Runs monthly on the following day(s)" + (days.Count > 0 ? ": " + string.Join(", ", days) : "");
            default:
               return "Unknown schedule type";
         }
      }

      /// <summary>The text with at what times of its days the schedule runs.</summary>
      private static string Times(ScheduleData sd, string text)
      {
         if (sd.RunBetween == ScheduleRecurringOptions.RunOnce)
            return text + ".   Runs once at " + sd.StartTime.ToShortTimeString();
         if (sd.RunBetween == ScheduleRecurringOptions.RunEveryDay)
            return text + ".  Runs all day";
         if (sd.RunBetween == ScheduleRecurringOptions.RunBetweenTimes)
            return text + string.Format(".  Runs from {0} to {1} every {2} minutes",
               sd.StartTime.ToShortTimeString(), sd.EndTime.ToShortTimeString(), sd.FreqMinutes);
         // SpecificTimes, RunOnceThenDelete and any other option add no times to the text.
         return text;
      }
   }
}
