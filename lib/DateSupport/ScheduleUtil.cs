namespace AlneNo.SmartBatch.DateSupport
{
   using System;
   using System.Collections.Generic;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// Works out when a schedule runs.
   /// </summary>
   public class ScheduleUtil
   {
      private static readonly DayOfMonthOptions[] nth =
         { DayOfMonthOptions.First, DayOfMonthOptions.Second, DayOfMonthOptions.Third, DayOfMonthOptions.Fourth };

      private readonly ScheduleData sd;

      public ScheduleUtil(ScheduleData sd)
      {
         this.sd = sd;
      }

      /// <summary>
      /// The schedule's first run at or after from; ScheduleData.HighDate when it has none.
      /// It runs on the days its FrequencyType gives, every FreqInterval days, weeks (weeks
      /// start on Sunday) or months counted from DurStartDate, and on its RunOnDate dates, but
      /// not on its DoNotRunOnDate dates nor outside DurStartDate to DurEndDate. On such a day
      /// it runs at the times RunBetween gives (only hours and minutes count).
      /// </summary>
      public DateTime GetNextSchedule(DateTime from)
      {
         DateTime day = from.Date < sd.DurStartDate.Date ? sd.DurStartDate.Date : from.Date;
         DateTime last = sd.DurEndDate.Date;
         // Every schedule repeats within 12 * FreqInterval months, so a later run is never the
         // first, unless it is on a RunOnDate date.
         DateTime horizon = day.AddDays(372 * Interval + 7);
         if (sd.SpecificDates != null)
         {
            foreach (SpecificDateData sdd in sd.SpecificDates)
            {
               if (sdd.Type == RunOnDateType.RunOnDate && sdd.Date.Date > horizon)
               {
                  horizon = sdd.Date.Date;
               }
            }
         }
         if (last > horizon)
         {
            last = horizon;
         }
         while (day <= last)
         {
            if (IsRunDay(day))
            {
               foreach (TimeSpan time in RunTimes(day))
               {
                  if (day + time >= from)
                  {
                     return day + time;
                  }
               }
            }
            if (day == last)
            {
               break;
            }
            day = day.AddDays(1);
         }
         return ScheduleData.HighDate;
      }

      private int Interval
      {
         get { return Math.Max(1, sd.FreqInterval); }
      }

      private bool IsRunDay(DateTime day)
      {
         if (sd.SpecificDates != null)
         {
            foreach (SpecificDateData sdd in sd.SpecificDates)
            {
               if (sdd.Date.Date == day)
               {
                  return sdd.Type == RunOnDateType.RunOnDate;
               }
            }
         }
         DateTime start = sd.DurStartDate.Date;
         int months = (day.Year - start.Year) * 12 + day.Month - start.Month;
         switch (sd.FrequencyType)
         {
            case ScheduleTypes.Daily:
               return (day - start).Days % Interval == 0;
            case ScheduleTypes.Weekly:
               return ((day - start).Days + (int)start.DayOfWeek) / 7 % Interval == 0
                  && (sd.DayOfWeek & Bit(day)) != 0;
            case ScheduleTypes.MonthlyByDateIndex:
               return months % Interval == 0 && day.Day == (long)sd.DayOfMonth;
            case ScheduleTypes.MonthlyByDateList:
               return months % Interval == 0 && ((long)sd.DayOfMonth & (1L << day.Day)) != 0;
            case ScheduleTypes.MonthlyByDayOfWeek:
               return months % Interval == 0 && IsNthDay(day);
            default:
               // OnSpecificDates: only its RunOnDate dates.
               return false;
         }
      }

      /// <summary>
      /// Whether day is the First...Fourth or Last of the kinds of day (Mon..., Day, Weekday,
      /// Weekend) in DayOfWeek in its month.
      /// </summary>
      private bool IsNthDay(DateTime day)
      {
         foreach (DayOfWeekOptions kind in Enum.GetValues(typeof(DayOfWeekOptions)))
         {
            if ((sd.DayOfWeek & kind) == 0 || !IsKind(kind, day))
            {
               continue;
            }
            int n = 0, count = 0;
            for (int i = 1; i <= DateTime.DaysInMonth(day.Year, day.Month); i++)
            {
               if (IsKind(kind, new DateTime(day.Year, day.Month, i)))
               {
                  count++;
                  n += i <= day.Day ? 1 : 0;
               }
            }
            if ((n <= nth.Length && (sd.DayOfMonth & nth[n - 1]) != 0)
               || (n == count && (sd.DayOfMonth & DayOfMonthOptions.Last) != 0))
            {
               return true;
            }
         }
         return false;
      }

      private static bool IsKind(DayOfWeekOptions kind, DateTime day)
      {
         bool weekend = day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
         switch (kind)
         {
            case DayOfWeekOptions.Day:
               return true;
            case DayOfWeekOptions.Weekday:
               return !weekend;
            case DayOfWeekOptions.Weekend:
               return weekend;
            default:
               return kind == Bit(day);
         }
      }

      private static DayOfWeekOptions Bit(DateTime day)
      {
         return (DayOfWeekOptions)(1 << (int)day.DayOfWeek);
      }

      /// <summary>
      /// The times of day of a run day, earliest first.
      /// </summary>
      private List<TimeSpan> RunTimes(DateTime day)
      {
         List<TimeSpan> times = new List<TimeSpan>();
         switch (sd.RunBetween)
         {
            case ScheduleRecurringOptions.SpecificTimes:
               if (sd.SpecificTimes != null)
               {
                  foreach (SpecificTimeData std in sd.SpecificTimes.Values)
                  {
                     if (std.DayOfWeek == (int)day.DayOfWeek)
                     {
                        times.Add(TimeOfDay(std.SpecificTime));
                     }
                  }
               }
               times.Sort();
               break;
            case ScheduleRecurringOptions.RunBetweenTimes:
            case ScheduleRecurringOptions.RunEveryDay:
               // From StartTime every FreqMinutes, until before EndTime or the day's end.
               TimeSpan end = sd.RunBetween == ScheduleRecurringOptions.RunEveryDay ? TimeSpan.FromDays(1) : TimeOfDay(sd.EndTime);
               TimeSpan time = TimeOfDay(sd.StartTime);
               do
               {
                  times.Add(time);
                  time += TimeSpan.FromMinutes(sd.FreqMinutes);
               }
               while (sd.FreqMinutes > 0 && time < end);
               break;
            default:
               // RunOnce, RunOnceThenDelete: once, at StartTime.
               times.Add(TimeOfDay(sd.StartTime));
               break;
         }
         return times;
      }

      private static TimeSpan TimeOfDay(DateTime time)
      {
         return new TimeSpan(time.Hour, time.Minute, 0);
      }
   }
}
