/*
 * Shows an application's jobs with their next run; WithNextRun fills the last three columns.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's jobs, as the job list shows them.</summary>
   public class JobListReport : ListReport<JobData>
   {
      public JobListReport(IFacade jobs, string appName)
         : base("Job List", appName, () => jobs.Items(appName),
            "Job Name", "Description", "Next Run Date", "Next Run Time", "Time Detail")
      {
      }

      protected override object[] Row(JobData job)
      {
         // WithNextRun appends date, time and detail after name and description; ScheduleStartTime
         // gives the time.
         return WithNextRun(job.NextRunDate, job.RunBetween, job.ScheduleStartTime, job.Name, job.Description);
      }
   }
}
