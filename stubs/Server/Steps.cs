// Stand-in for the server's steps facade.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using System.Linq;
   using System.Reflection;
   using AlneNo.SmartBatch.Data;

   public class Steps : ObjectFacade<StepData>, ISteps
   {
      public SortedList ItemsShort(string appName)
      {
         MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
         SortedList list = new SortedList();
         foreach (DictionaryEntry de in Items(appName))
         {
            StepData sd = (StepData)clone.Invoke(de.Value, null);
            sd.StepOperations = null;
            list.Add(de.Key, sd);
         }
         return list;
      }

      public void Execute(StepData stepData, bool? ignoreDependencies)
      {
         Store.Run(stepData.AppName, ObjectTypes.Step.ToString(), stepData.Name, stepData.Name, stepData.RestartOperation,
            stepData.ModUser, ignoreDependencies == true);
      }

      /// <summary>The application's steps that have the operation, keyed as Items.</summary>
      public SortedList ContainedInSteps(string appName, string operationName)
      {
         SortedList list = new SortedList();
         foreach (DictionaryEntry de in Items(appName))
         {
            SortedList ops = ((StepData)de.Value).StepOperations;
            if (ops != null && ops.Values.Cast<StepOperationData>().Any(so => so.OperationName == operationName))
            {
               list.Add(de.Key, de.Value);
            }
         }
         return list;
      }
   }
}
