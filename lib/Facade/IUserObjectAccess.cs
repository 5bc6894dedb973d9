namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The objects and files end users may use.
   /// </summary>
   public interface IUserObjectAccess
   {
      /// <summary>A user's UserObjectAccessData.</summary>
      SortedList Items(string appName, string domainName, string userName);

      /// <summary>A user's UserObjectAccessData of one object type ("File"...).</summary>
      SortedList ItemsByType(string appName, string domainName, string userName, string objectType);

      /// <summary>Adds the UserObjectAccessData of the list.</summary>
      void Add(ArrayList list);

      /// <summary>Deletes a user's access of one object type.</summary>
      void Delete(string appName, ObjectTypes objectType, string domainName, string userName);
   }
}
