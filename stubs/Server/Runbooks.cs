// Stand-in for the server's runbooks facade: a page of notes per object and category.
namespace AlneNo.SmartBatch.Facade
{
   using System.Linq;
   using AlneNo.SmartBatch.Data;

   public class Runbooks : FacadeBase, IRunbooks
   {
      private static string Key(string appName, string objectName, string objectType, string category)
      {
         return appName + objectType + objectName + category;
      }

      public RunbookData Item(string appName, string objectName, string objectType, string category)
      {
         return (RunbookData)Store.Table(typeof(RunbookData))[Key(appName, objectName, objectType, category)];
      }

      /// <summary>The categories of the application's runbooks.</summary>
      public string[] Categories(string appName)
      {
         lock (Store.Sync)
         {
            return Store.Rows<RunbookData>(appName).Select(r => r.Category).Distinct().ToArray();
         }
      }

      public void Add(RunbookData runbookData)
      {
         Update(runbookData);
      }

      public void Update(RunbookData rd)
      {
         Store.Stamp(rd);
         lock (Store.Sync)
         {
            Store.Table(typeof(RunbookData))[Key(rd.AppName, rd.ObjectName, rd.ObjectType, rd.Category)] = rd;
         }
      }

      public void Delete(RunbookData rd)
      {
         lock (Store.Sync)
         {
            Store.Table(typeof(RunbookData)).Remove(Key(rd.AppName, rd.ObjectName, rd.ObjectType, rd.Category));
         }
      }
   }
}
