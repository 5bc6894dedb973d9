namespace AlneNo.SmartBatch.Facade
{
   /// <summary>
   /// The notifications facade: the notices the server keeps for an application.
   /// </summary>
   public interface INotifications
   {
      void DeleteAll(string appName);
   }
}
