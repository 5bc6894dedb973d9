namespace AlneNo.SmartBatch.Reports
{
   using System;
   using System.Collections;
   using System.Data;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The report of a node's list: the items of a facade for an application (T, the data
   /// objects of the list), a row an item, with the list's columns. The items are read anew
   /// each time the viewer asks for the table.
   /// </summary>
   public abstract class ListReport<T> : Telerik.Reporting.Report
   {
      private readonly Func<SortedList> items;
      private readonly string[] captions;

      protected ListReport(string title, string appName, Func<SortedList> items, params string[] captions)
      {
         Title = title + " - " + appName;
         this.items = items;
         this.captions = captions;
      }

      /// <summary>The cells of an item's row, in the order of the captions.</summary>
      protected abstract object[] Row(T item);

      public override DataTable GetTable()
      {
         DataTable table = new DataTable();
         foreach (string caption in captions)
            table.Columns.Add(caption, typeof(object));
         foreach (DictionaryEntry entry in items())
            table.Rows.Add(Row((T)entry.Value));
         return table;
      }

      /// <summary>
      /// The cells, then Next Run Date, Next Run Time and Time Detail as the lists of
      /// operations, steps, jobs and schedules show them: no date nor time when the next run is
      /// at or before ScheduleData.LowDate; the detail tells how the object runs within its days.
      /// </summary>
      protected static object[] WithNextRun(DateTime nextRunDate, ScheduleRecurringOptions runBetween,
         DateTime startTime, params object[] cells)
      {
         bool none = nextRunDate.CompareTo(ScheduleData.LowDate) <= 0;
         string time = startTime.ToShortTimeString(), detail = string.Empty;
         if (runBetween == ScheduleRecurringOptions.RunEveryDay)
            detail = "run all day starting at: " + time;
         else if (runBetween == ScheduleRecurringOptions.SpecificTimes)
            detail = "multiple times starting at: " + time;
         else if (runBetween == ScheduleRecurringOptions.RunBetweenTimes)
            detail = "recurring times starting at: " + time;
         object[] row = new object[cells.Length + 3];
         cells.CopyTo(row, 0);
         row[cells.Length] = none ? "" : nextRunDate.ToLongDateString();
         row[cells.Length + 1] = none ? "" : time;
         row[cells.Length + 2] = detail;
         return row;
      }
   }
}
