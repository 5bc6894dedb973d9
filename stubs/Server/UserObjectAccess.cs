// Stand-in for the server's facade of the objects and files each end user may use.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public class UserObjectAccess : FacadeBase, IUserObjectAccess
   {
      private static SortedList Table
      {
         get { return Store.Table(typeof(UserObjectAccessData)); }
      }

      public SortedList Items(string appName, string domainName, string userName)
      {
         return ItemsByType(appName, domainName, userName, null);
      }

      public SortedList ItemsByType(string appName, string domainName, string userName, string objectType)
      {
         SortedList list = new SortedList();
         lock (Store.Sync)
         {
            foreach (DictionaryEntry de in Table)
            {
               UserObjectAccessData u = (UserObjectAccessData)de.Value;
               if (u.AppName == appName && u.DomainName == domainName && u.UserName == userName
                  && (objectType == null || u.ObjectType.ToString() == objectType))
               {
                  list.Add(de.Key, u);
               }
            }
         }
         return list;
      }

      public void Add(ArrayList list)
      {
         lock (Store.Sync)
         {
            foreach (UserObjectAccessData u in list)
            {
               Table[u.AppName + u.DomainName + "\\" + u.UserName + u.ObjectType + u.ObjectName] = u;
            }
         }
      }

      public void Delete(string appName, ObjectTypes objectType, string domainName, string userName)
      {
         lock (Store.Sync)
         {
            foreach (UserObjectAccessData u in ItemsByType(appName, domainName, userName, objectType.ToString()).Values)
            {
               Table.Remove(u.AppName + u.DomainName + "\\" + u.UserName + u.ObjectType + u.ObjectName);
            }
         }
      }
   }
}
