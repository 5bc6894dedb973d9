/*
 * Shows an application's operations with their computer group and their next run.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's operations, as the operation list shows them.</summary>
   public class OperationListReport : ListReport<OperationData>
   {
      public OperationListReport(IFacade operations, string appName)
         : base("Operation List", appName, () => operations.Items(appName),
            "Operation Name", "Description", "Computer", "Next Run Date", "Next Run Time", "Time Detail")
      {
      }

      protected override object[] Row(OperationData op)
      {
         return WithNextRun(op.NextRunDate, op.RunBetween, op.ScheduleStartTime, op.Name, op.Description,
            op.ComputerGroup == string.Empty ? "<none>" : op.ComputerGroup);
      }
   }
}
