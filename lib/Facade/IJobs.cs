namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The jobs facade.
   /// </summary>
   public interface IJobs : IFacade
   {
      /// <summary>
      /// Runs the job now, from its RestartStepName and RestartOperationName; with
      /// ignoreDependencies true, whatever its dependencies (null or false: they are waited for).
      /// </summary>
      void Execute(JobData jobData, bool? ignoreDependencies);
   }
}
