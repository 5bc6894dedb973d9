// Stand-in for the server's notifications facade.
namespace AlneNo.SmartBatch.Facade
{
   public class Notifications : FacadeBase, INotifications
   {
      /// <summary>
      /// Deletes the application's notices. The stand-in sends no notices (it runs nothing), so
      /// it keeps none to delete.
      /// </summary>
      public void DeleteAll(string appName)
      {
      }
   }
}
