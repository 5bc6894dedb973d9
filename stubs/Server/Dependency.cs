// Stand-in for the server's dependencies facade.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public class Dependency : KeyedFacade<DependencyData>, IDependency
   {
      protected override string AppOf(DependencyData data)
      {
         return data.AppName;
      }

      protected override string NameOf(DependencyData data)
      {
         return data.Name;
      }

      /// <summary>The dependencies of one object, keyed as Items.</summary>
      public SortedList ObjectList(string appName, string objectType, string objectName)
      {
         SortedList list = new SortedList();
         foreach (DictionaryEntry de in Items(appName))
         {
            DependencyData dd = (DependencyData)de.Value;
            if (dd.ObjectType == objectType && dd.ObjectName == objectName)
            {
               list.Add(de.Key, dd);
            }
         }
         return list;
      }

      /// <summary>
      /// Restarts the watch of a file-watch dependency. The stand-in runs nothing, so it keeps
      /// no file watchers to restart.
      /// </summary>
      public void ResetFsw(DependencyData dependencyData)
      {
      }
   }
}
