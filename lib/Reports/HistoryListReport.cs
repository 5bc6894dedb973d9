/*
 * Builds the history report of one object type. reportName is parsed into a HistoryListType, which
 * selects the entries fetched from the history facade and the optional columns. Captions and Row
 * must add the same optional columns under the same conditions, or cells fall under the wrong
 * captions.
 */
namespace AlneNo.SmartBatch.Reports
{
   using System;
   using System.Collections.Generic;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>
   /// The application's history of one object type (reportName: "Operation", "Step" or "Job"),
   /// as the history list of that type shows it, with all its dates.
   /// </summary>
   public class HistoryListReport : ListReport<HistoryData>
   {
      /// <summary>The run events that the history lists ask for.</summary>
      private const string LogEvents = "1,2,6,12,10,11,20,21,22,80,81,82";

      private readonly HistoryListType listType;

      public HistoryListReport(IHistory history, string appName, string reportName)
         : base(reportName + " History", appName,
            () => history.Items(appName, ParseListType(reportName), reportName, string.Empty, LogEvents),
            Captions(ParseListType(reportName)))
      {
         // A base initializer cannot set instance fields, so the type is parsed again here for
         // Row.
         listType = ParseListType(reportName);
      }

      private static HistoryListType ParseListType(string reportName)
      {
         // Enum.Parse throws ArgumentException when reportName is not the name of a
         // HistoryListType member, and the match is case-sensitive.
         return (HistoryListType)Enum.Parse(typeof(HistoryListType), reportName);
      }

      private static string[] Captions(HistoryListType type)
      {
         // Job adds Job and Step, Step adds only Step, and Operation adds neither, so Job gives 8
         // columns, Step 7 and Operation 6.
         List<string> captions = new List<string> { "Date/Time", "Computer" };
         if (type == HistoryListType.Job)
            captions.Add("Job");
         if (type != HistoryListType.Operation)
            captions.Add("Step");
         captions.AddRange(new[] { "Operation", "Event", "Description", "Application Log File" });
         return captions.ToArray();
      }

      protected override object[] Row(HistoryData h)
      {
         List<object> row = new List<object> { h.EntryDate, h.Computer };
         if (listType == HistoryListType.Job)
            row.Add(h.ObjectName);
         if (listType != HistoryListType.Operation)
            row.Add(h.StepName);
         // Event is the code's short word, while Description takes the entry's LogEvent text.
         row.AddRange(new object[] { h.OperationName, EventText(h.LogEventCd), h.LogEvent, h.OutputFile });
         return row.ToArray();
      }

      private static string EventText(int eventCode)
      {
         // A code with no case here, such as 81, shows as Unknown.
         switch (eventCode)
         {
            case 10: case 11: case 12:
               return "Started";
            case 20: case 21: case 22:
               return "Completed";
            case 1:
               return "Error";
            case 2:
               return "Retry";
            case 6:
               return "Operator";
            case 80:
               return "Dependency Ignored";
            case 82:
               return "Dependency Timeout";
            default:
               return "Unknown";
         }
      }
   }
}
