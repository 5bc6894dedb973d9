/*
 * Checks ScheduleUtil.GetNextSchedule against hand-worked dates. Each test builds a schedule with
 * Schedule, changes only the fields its case needs, and compares what Next returns with the moment
 * At parses from the expected text. Schedule's defaults hold unless a test overrides them: start
 * on 2024-01-01, no end (ScheduleData.HighDate) and one run a day at 08:00. So most expected
 * results fall at 08:00, and HighDate is what the tests expect back once no run is left.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.DateSupport;
   using Xunit;

   /// <summary>
   /// The next run of a schedule: on which days (schedule types, dates), at which times
   /// (recurring options). January 2024 starts on a Monday.
   /// </summary>
   public class ScheduleUtilTests
   {
      /// <summary>
      /// StartTime's date part (2000-05-05) plays no part in any expected result; only its 08:00
      /// time of day does.
      /// </summary>
      private static ScheduleData Schedule(ScheduleTypes type, int interval)
      {
         return new ScheduleData
         {
            FrequencyType = type,
            FreqInterval = interval,
            DurStartDate = new DateTime(2024, 1, 1),
            DurEndDate = ScheduleData.HighDate,
            RunBetween = ScheduleRecurringOptions.RunOnce,
            StartTime = new DateTime(2000, 5, 5, 8, 0, 0)
         };
      }

      /// <summary>
      /// A fresh ScheduleUtil is built for each call, so nothing carries over between cases. A text
      /// with only a date parses as midnight.
      /// </summary>
      private static DateTime Next(ScheduleData sd, string from)
      {
         return new ScheduleUtil(sd).GetNextSchedule(DateTime.Parse(from));
      }

      private static DateTime At(string time)
      {
         return DateTime.Parse(time);
      }

      /// <summary>
      /// With interval 2 the run days count from the start date, 1 Jan: the 1st, 3rd, 5th and so
      /// on. From 07:00 on the 1st, that day's 08:00 run is still ahead. From 09:00 it has passed,
      /// so the next is the 3rd. The 2nd is not a run day, so from its midnight the next is also
      /// the 3rd.
      /// </summary>
      [Theory]
      [InlineData("2024-01-01 07:00", "2024-01-01 08:00")]
      [InlineData("2024-01-01 09:00", "2024-01-03 08:00")]
      [InlineData("2024-01-02 00:00", "2024-01-03 08:00")]
      public void DailyRunsEveryIntervalDaysFromTheStartDate(string from, string next)
      {
         Assert.Equal(At(next), Next(Schedule(ScheduleTypes.Daily, 2), from));
      }

      /// <summary>
      /// With Mon and Wed set and interval 1: from Tue 2 Jan the next run is Wed 3 Jan, and from
      /// Thu 4 Jan it is Mon 8 Jan. With interval 2 the weeks count from the week of 1 Jan, so the
      /// week of 8 Jan is skipped and the run is Mon 15 Jan.
      /// </summary>
      [Theory]
      [InlineData(1, "2024-01-02", "2024-01-03 08:00")]
      [InlineData(1, "2024-01-04", "2024-01-08 08:00")]
      [InlineData(2, "2024-01-04", "2024-01-15 08:00")]
      public void WeeklyRunsOnTheDaysOfEveryIntervalWeeks(int interval, string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.Weekly, interval);
         sd.DayOfWeek = DayOfWeekOptions.Mon | DayOfWeekOptions.Wed;
         Assert.Equal(At(next), Next(sd, from));
      }

      /// <summary>
      /// The 15th with interval 2, from 16 Jan, skips February and gives 15 Mar. The 31st from 1
      /// Apr gives 31 May, not 30 Apr: a month without that day is skipped rather than moved to its
      /// last day.
      /// </summary>
      [Theory]
      [InlineData(15, 1, "2024-01-16", "2024-02-15 08:00")]
      [InlineData(15, 2, "2024-01-16", "2024-03-15 08:00")]
      [InlineData(31, 1, "2024-04-01", "2024-05-31 08:00")]
      public void MonthlyByDateIndexRunsOnThatDayOfEveryIntervalMonths(int dayNumber, int interval, string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.MonthlyByDateIndex, interval);
         // For this type DayOfMonth holds a plain day number. MonthlyByDateList uses the same
         // field as a bit set instead.
         sd.DayOfMonth = (DayOfMonthOptions)dayNumber;
         Assert.Equal(At(next), Next(sd, from));
      }

      /// <summary>
      /// First Mon from 2 Jan gives 5 Feb, because 1 Jan has already passed. The first weekday
      /// after 2 May falls in June: 1 Jun 2024 is a Saturday, so the run is Mon 3 Jun. The first
      /// weekend day of January is Sat 6 Jan. The last day of February 2024 is the 29th (a leap
      /// year). The third Wednesday comes after 3 and 10 Jan, on the 17th.
      /// </summary>
      [Theory]
      [InlineData(DayOfMonthOptions.First, DayOfWeekOptions.Mon, "2024-01-02", "2024-02-05 08:00")]
      [InlineData(DayOfMonthOptions.Last, DayOfWeekOptions.Fri, "2024-01-02", "2024-01-26 08:00")]
      [InlineData(DayOfMonthOptions.First, DayOfWeekOptions.Weekday, "2024-05-02", "2024-06-03 08:00")]
      [InlineData(DayOfMonthOptions.First, DayOfWeekOptions.Weekend, "2024-01-02", "2024-01-06 08:00")]
      [InlineData(DayOfMonthOptions.Last, DayOfWeekOptions.Day, "2024-02-02", "2024-02-29 08:00")]
      [InlineData(DayOfMonthOptions.Third, DayOfWeekOptions.Wed, "2024-01-02", "2024-01-17 08:00")]
      public void MonthlyByDayOfWeekRunsOnThatOneOfTheMonth(DayOfMonthOptions which, DayOfWeekOptions kind, string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.MonthlyByDayOfWeek, 1);
         sd.DayOfMonth = which;
         sd.DayOfWeek = kind;
         Assert.Equal(At(next), Next(sd, from));
      }

      [Theory]
      [InlineData("2024-01-02", "2024-01-15 08:00")]
      [InlineData("2024-01-16", "2024-02-01 08:00")]
      public void MonthlyByDateListRunsOnTheListedDays(string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.MonthlyByDateList, 1);
         // Bit n stands for day n, so bits 1 and 15 give days 1 and 15. From 2 Jan the next run is
         // 15 Jan, and from 16 Jan it is 1 Feb.
         sd.DayOfMonth = (DayOfMonthOptions)((1L << 1) | (1L << 15));
         Assert.Equal(At(next), Next(sd, from));
      }

      [Fact]
      public void OnSpecificDatesRunsOnlyOnItsDates()
      {
         ScheduleData sd = Schedule(ScheduleTypes.OnSpecificDates, 0);
         sd.SpecificDates = new ArrayList { new SpecificDateData { Type = RunOnDateType.RunOnDate, Date = new DateTime(2024, 3, 10) } };
         Assert.Equal(At("2024-03-10 08:00"), Next(sd, "2024-01-01"));
         // Once its only date has passed, the schedule has no further run and HighDate comes back.
         Assert.Equal(ScheduleData.HighDate, Next(sd, "2024-03-11"));
      }

      [Fact]
      public void NoRunOnADoNotRunOnDateNorOutsideTheDuration()
      {
         ScheduleData sd = Schedule(ScheduleTypes.Daily, 1);
         sd.SpecificDates = new ArrayList { new SpecificDateData { Type = RunOnDateType.DoNotRunOnDate, Date = new DateTime(2024, 1, 2) } };
         sd.DurEndDate = new DateTime(2024, 1, 5);
         // Asked from before the start date, the first run is on the start date itself.
         Assert.Equal(At("2024-01-01 08:00"), Next(sd, "2023-12-01"));
         // 2 Jan is a do-not-run date, so the daily run moves on to 3 Jan.
         Assert.Equal(At("2024-01-03 08:00"), Next(sd, "2024-01-02"));
         // Past the end date (5 Jan) no run is left.
         Assert.Equal(ScheduleData.HighDate, Next(sd, "2024-01-06"));
      }

      /// <summary>
      /// The day runs from StartTime 08:00 to EndTime 10:00 with a run every 30 minutes.
      /// RunOnceThenDelete gives the same next time as RunOnce. RunBetweenTimes from 08:10 gives
      /// 08:30, but from 09:45 it gives no 10:00 run and moves to the next day. RunEveryDay from
      /// 22:10 gives 22:30, so its runs go on past EndTime. From 23:45 the next run is 08:00 the
      /// next day, not midnight.
      /// </summary>
      [Theory]
      [InlineData(ScheduleRecurringOptions.RunOnce, "2024-01-01 07:00", "2024-01-01 08:00")]
      [InlineData(ScheduleRecurringOptions.RunOnce, "2024-01-01 10:00", "2024-01-02 08:00")]
      [InlineData(ScheduleRecurringOptions.RunOnceThenDelete, "2024-01-01 10:00", "2024-01-02 08:00")]
      [InlineData(ScheduleRecurringOptions.RunBetweenTimes, "2024-01-01 08:10", "2024-01-01 08:30")]
      [InlineData(ScheduleRecurringOptions.RunBetweenTimes, "2024-01-01 09:45", "2024-01-02 08:00")]
      [InlineData(ScheduleRecurringOptions.RunEveryDay, "2024-01-01 22:10", "2024-01-01 22:30")]
      [InlineData(ScheduleRecurringOptions.RunEveryDay, "2024-01-01 23:45", "2024-01-02 08:00")]
      public void RecurringOptionsGiveTheTimesOfADay(ScheduleRecurringOptions option, string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.Daily, 1);
         sd.RunBetween = option;
         sd.EndTime = At("2000-05-05 10:00");
         sd.FreqMinutes = 30;
         Assert.Equal(At(next), Next(sd, from));
      }

      [Theory]
      [InlineData("2024-01-01 10:00", "2024-01-01 17:00")]
      [InlineData("2024-01-01 18:00", "2024-01-03 12:00")]
      public void SpecificTimesRunAtTheTimesOfTheirWeekday(string from, string next)
      {
         ScheduleData sd = Schedule(ScheduleTypes.Weekly, 1);
         sd.DayOfWeek = DayOfWeekOptions.Mon | DayOfWeekOptions.Wed;
         sd.RunBetween = ScheduleRecurringOptions.SpecificTimes;
         sd.SpecificTimes = new SortedList();
         // The key is the weekday number and the time. SortedList orders entries by key, so 09:00
         // sorts before 17:00 even though it is added later. Weekday 1 is Monday and 3 is
         // Wednesday, as 1 and 3 Jan show.
         sd.SpecificTimes.Add("1-17:00", new SpecificTimeData { DayOfWeek = 1, SpecificTime = At("2000-05-05 17:00") });
         sd.SpecificTimes.Add("1-09:00", new SpecificTimeData { DayOfWeek = 1, SpecificTime = At("2000-05-05 09:00") });
         sd.SpecificTimes.Add("3-12:00", new SpecificTimeData { DayOfWeek = 3, SpecificTime = At("2000-05-05 12:00") });
         // From Mon 10:00 the 09:00 time has passed, so the next run is 17:00. From 18:00 the next
         // run is Wed 12:00. StartTime's 08:00 is not used here.
         Assert.Equal(At(next), Next(sd, from));
      }
   }
}
