namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A history entry: an event of a run (started, completed, error...) or of the audit.
   /// </summary>
   [Serializable]
   public class HistoryData : IData
   {
      public int InstanceId { get; set; }
      public DateTime EntryDate { get; set; }
      public string Computer { get; set; }
      public string ObjectName { get; set; }
      public string StepName { get; set; }
      public string OperationName { get; set; }
      public int LogEventCd { get; set; }
      public string LogEvent { get; set; }
      /// <summary>The application log file of the run.</summary>
      public string OutputFile { get; set; }
      public string UserName { get; set; }
   }

   /// <summary>
   /// Which history a list shows.
   /// </summary>
   public enum HistoryListType
   {
      History,
      Operation,
      Step,
      Job,
      AuditInformation
   }

   /// <summary>
   /// How a history list's date selects entries: none, from the date on, or on that day.
   /// </summary>
   public enum HistoryDateSpecifier
   {
      None,
      StartWith,
      Exact
   }
}
