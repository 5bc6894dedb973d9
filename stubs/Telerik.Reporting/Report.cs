// Stand-in for Telerik Reporting's report document and its instance report source. A report class
// derives from Report: it sets Title and gives its content from GetTable, a table whose columns
// head the report (a column's Caption, which is its ColumnName unless set) and whose rows are the
// report's rows. The ReportViewer asks GetTable anew at each RefreshReport.
using System.Data;

namespace Telerik.Reporting
{
   public abstract class Report
   {
      public string Title { get; set; }

      public abstract DataTable GetTable();
   }

   /// <summary>Hands a report object that is already built to a viewer.</summary>
   public class InstanceReportSource
   {
      public Report ReportDocument { get; set; }
   }
}
