namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// A schedule: on which days it runs (FrequencyType with FreqInterval, DayOfWeek,
   /// DayOfMonth or SpecificDates), at what times of those days (RunBetween with StartTime,
   /// EndTime, FreqMinutes or SpecificTimes), and within which dates (DurStartDate to
   /// DurEndDate).
   /// </summary>
   [Serializable]
   public class ScheduleData : IData
   {
      /// <summary>The date that stands for "no date" (no next run, no start limit).</summary>
      public static readonly DateTime LowDate = new DateTime(1900, 1, 1);
      /// <summary>The date that stands for "no end".</summary>
      public static readonly DateTime HighDate = new DateTime(9999, 12, 31);

      public string AppName { get; set; }
      public string SchedName { get; set; }
      /// <summary>The new name when an update renames the schedule.</summary>
      public string NewSchedName { get; set; }
      public string Description { get; set; }
      public bool Enabled { get; set; }
      public int Status { get; set; }
      public ScheduleStartupOptions ScheduleStartup { get; set; }

      public ScheduleTypes FrequencyType { get; set; }
      /// <summary>Every how many days (Daily), weeks (Weekly) or months (Monthly*).</summary>
      public int FreqInterval { get; set; }
      /// <summary>Weekly: the days (Sun...Sat). MonthlyByDayOfWeek: the day (Sun...Sat, Day,
      /// Weekday or Weekend).</summary>
      public DayOfWeekOptions DayOfWeek { get; set; }
      /// <summary>MonthlyByDateIndex: the day number. MonthlyByDateList: bit n set for day n.
      /// MonthlyByDayOfWeek: which one of the month (First...Fourth, Last).</summary>
      public DayOfMonthOptions DayOfMonth { get; set; }
      /// <summary>SpecificDateData: the dates of OnSpecificDates, and dates to skip.</summary>
      public ArrayList SpecificDates { get; set; }
      public DateTime DurStartDate { get; set; }
      public DateTime DurEndDate { get; set; }

      public ScheduleRecurringOptions RunBetween { get; set; }
      /// <summary>The time of day of the (first) run; with SpecificTimes, the earliest.</summary>
      public DateTime StartTime { get; set; }
      public DateTime EndTime { get; set; }
      /// <summary>Minutes between the runs of RunBetweenTimes and RunEveryDay.</summary>
      public int FreqMinutes { get; set; }
      /// <summary>Whether FreqMinutes count from a run's start or from its completion.</summary>
      public ScheduleRecurringTime FromTime { get; set; }
      /// <summary>SpecificTimeData keyed by app, schedule, day and "HH:mm".</summary>
      public SortedList SpecificTimes { get; set; }

      /// <summary>The next run, as the server worked it out.</summary>
      public DateTime NextRunDate { get; set; }
   }

   /// <summary>
   /// A time of day at which a schedule runs on one day of the week.
   /// </summary>
   [Serializable]
   public class SpecificTimeData : IData
   {
      public string AppName { get; set; }
      public string SchedName { get; set; }
      /// <summary>0 for Sunday to 6 for Saturday (as System.DayOfWeek).</summary>
      public int DayOfWeek { get; set; }
      public DateTime SpecificTime { get; set; }
   }

   /// <summary>
   /// A date on which a schedule runs, or does not.
   /// </summary>
   [Serializable]
   public class SpecificDateData : IData
   {
      public RunOnDateType Type { get; set; }
      public DateTime Date { get; set; }
   }

   public enum RunOnDateType
   {
      RunOnDate,
      DoNotRunOnDate
   }

   /// <summary>
   /// On which days a schedule runs.
   /// </summary>
   public enum ScheduleTypes
   {
      /// <summary>On the RunOnDate dates of SpecificDates.</summary>
      OnSpecificDates,
      /// <summary>Every FreqInterval days.</summary>
      Daily,
      /// <summary>On the DayOfWeek days of every FreqInterval weeks.</summary>
      Weekly,
      /// <summary>On day DayOfMonth of every FreqInterval months.</summary>
      MonthlyByDateIndex,
      /// <summary>On the First...Last DayOfWeek of every FreqInterval months.</summary>
      MonthlyByDayOfWeek,
      /// <summary>On the days of the month set in DayOfMonth, every FreqInterval months.</summary>
      MonthlyByDateList
   }

   /// <summary>
   /// At what times of its days a schedule runs.
   /// </summary>
   public enum ScheduleRecurringOptions
   {
      /// <summary>Once, at StartTime.</summary>
      RunOnce,
      /// <summary>Once, at StartTime; then the schedule is deleted.</summary>
      RunOnceThenDelete,
      /// <summary>From StartTime to EndTime, every FreqMinutes.</summary>
      RunBetweenTimes,
      /// <summary>From StartTime to the end of the day, every FreqMinutes.</summary>
      RunEveryDay,
      /// <summary>At the SpecificTimes of the day's weekday.</summary>
      SpecificTimes
   }

   public enum ScheduleRecurringTime
   {
      StartTime,
      CompletedTime
   }

   public enum ScheduleStartupOptions
   {
      NoPreference
   }

   /// <summary>
   /// Days of the week, bit by bit; Day, Weekday and Weekend name a day of the month in
   /// MonthlyByDayOfWeek ("the first weekday").
   /// </summary>
   [Flags]
   public enum DayOfWeekOptions
   {
      Sun = 1,
      Mon = 2,
      Tue = 4,
      Wed = 8,
      Thu = 16,
      Fri = 32,
      Sat = 64,
      Day = 128,
      Weekday = 256,
      Weekend = 512
   }

   /// <summary>
   /// Which one of a month's days (MonthlyByDayOfWeek). The same field holds a day number
   /// (MonthlyByDateIndex) or bits 1 to 31 for days 1 to 31 (MonthlyByDateList), so these
   /// flags lie above bit 31 and a day number prints as a number.
   /// </summary>
   public enum DayOfMonthOptions : long
   {
      First = 1L << 32,
      Second = 1L << 33,
      Third = 1L << 34,
      Fourth = 1L << 35,
      Last = 1L << 36
   }
}
