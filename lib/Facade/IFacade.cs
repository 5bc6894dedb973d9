namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// A facade of the server: one kind of data object (jobs, steps, schedules...) of the
   /// application groups, reached over .NET Remoting at its FacadeUrl.
   /// </summary>
   public interface IFacade
   {
      /// <summary>The application's objects, keyed by appName + name.</summary>
      SortedList Items(string appName);

      /// <summary>One object, or null when there is none of that name.</summary>
      IData Item(string appName, string name);

      void Add(IData data);

      void Update(IData data);

      void Delete(IData data);
   }
}
