// Stand-in for the server's jobs facade.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using System.Linq;
   using AlneNo.SmartBatch.Data;

   public class Jobs : ObjectFacade<JobData>, IJobs
   {
      public void Execute(JobData jobData, bool? ignoreDependencies)
      {
         Store.Run(jobData.AppName, ObjectTypes.Job.ToString(), jobData.Name, jobData.RestartStepName, jobData.RestartOperationName,
            jobData.ModUser, ignoreDependencies == true);
      }

      /// <summary>The application's jobs that have the step, keyed as Items.</summary>
      public SortedList StepContainedInJobs(string appName, string stepName)
      {
         SortedList list = new SortedList();
         foreach (DictionaryEntry de in Items(appName))
         {
            SortedList steps = ((JobData)de.Value).JobSteps;
            if (steps != null && steps.Values.Cast<JobStepData>().Any(js => js.StepName == stepName))
            {
               list.Add(de.Key, de.Value);
            }
         }
         return list;
      }
   }
}
