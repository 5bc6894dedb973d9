/*
 * Lists the application's steps under five column headings. The base report is given a function
 * that fetches the steps from the facade by application name, and each row comes from the base's
 * WithNextRun.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's steps, as the step list shows them.</summary>
   public class StepListReport : ListReport<StepData>
   {
      public StepListReport(IFacade steps, string appName)
         : base("Step List", appName, () => steps.Items(appName),
            "Step Name", "Description", "Next Run Date", "Next Run Time", "Time Detail")
      {
      }

      protected override object[] Row(StepData step)
      {
         return WithNextRun(step.NextRunDate, step.RunBetween, step.ScheduleStartTime, step.Name, step.Description);
      }
   }
}
