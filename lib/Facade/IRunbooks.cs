namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The runbooks facade.
   /// </summary>
   public interface IRunbooks
   {
      /// <summary>The page of an object under a category, or null.</summary>
      RunbookData Item(string appName, string objectName, string objectType, string category);

      string[] Categories(string appName);

      void Add(RunbookData runbookData);

      void Update(RunbookData runbookData);

      void Delete(RunbookData runbookData);
   }
}
