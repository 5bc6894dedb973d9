namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>
   /// The application's status, as the status list shows it (unfiltered): no scheduled time when
   /// the next one falls on or before ScheduleData.LowDate's day.
   /// </summary>
   public class StatusListReport : ListReport<StatusData>
   {
      public StatusListReport(IStatus status, string appName)
         : base("Status List", appName, () => status.Items(appName), "Computer", "Object Type", "Object Name",
            "Status", "Status Time", "Scheduled/Start Time", "Detail")
      {
      }

      protected override object[] Row(StatusData s)
      {
         object next = s.NextDateTime.Date.CompareTo(ScheduleData.LowDate.Date) <= 0 ? (object)"" : s.NextDateTime;
         return new object[] { s.Computer.ToLower(), s.ObjectType, s.ObjectName, s.StatusCode.ToString(),
            s.StatusDateTime, next, s.StatusDetail };
      }
   }
}
