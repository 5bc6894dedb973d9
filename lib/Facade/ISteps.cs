namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The steps facade.
   /// </summary>
   public interface ISteps : IFacade
   {
      /// <summary>The application's steps, keyed as Items, without their StepOperations.</summary>
      SortedList ItemsShort(string appName);

      /// <summary>
      /// Runs the step now, from its RestartOperation; with ignoreDependencies true, whatever
      /// its dependencies (null or false: they are waited for).
      /// </summary>
      void Execute(StepData stepData, bool? ignoreDependencies);
   }
}
