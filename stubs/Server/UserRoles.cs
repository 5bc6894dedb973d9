// Stand-in for the server's facade of the users in the security roles.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public class UserRoles : FacadeBase
   {
      /// <summary>The UserRoleData of every role's users, kept in the store.</summary>
      public SortedList Items()
      {
         lock (Store.Sync)
         {
            return new SortedList(Store.Table(typeof(UserRoleData)));
         }
      }
   }
}
