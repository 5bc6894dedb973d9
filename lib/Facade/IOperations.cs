namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The operations facade.
   /// </summary>
   public interface IOperations : IFacade
   {
      /// <summary>Runs the operation now.</summary>
      void Execute(OperationData operationData);
   }
}
