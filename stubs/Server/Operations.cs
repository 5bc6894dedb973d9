// Stand-in for the server's operations facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   public class Operations : ObjectFacade<OperationData>, IOperations
   {
      public void Execute(OperationData operationData)
      {
         Store.Run(operationData.AppName, ObjectTypes.Operation.ToString(), operationData.Name, null, operationData.Name,
            operationData.ModUser, false);
      }
   }
}
