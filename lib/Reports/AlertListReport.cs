/*
 * Shows an application's alert lists as a two-column report, one row per AlertData, read anew from
 * the alerts facade each time the table is built.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's alert lists, as the alert list shows them.</summary>
   public class AlertListReport : ListReport<AlertData>
   {
      public AlertListReport(IFacade alerts, string appName)
         : base("Alert List", appName, () => alerts.Items(appName), "Alert Name", "Description")
      {
      }

      protected override object[] Row(AlertData alert)
      {
         // Name, then Description, in the order of the captions given to the base.
         return new object[] { alert.Name, alert.Description };
      }
   }
}
