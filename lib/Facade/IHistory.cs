namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The history facade. events lists the event codes wanted ("1,2,6,...").
   /// </summary>
   public interface IHistory
   {
      /// <summary>The HistoryData of one list, of any date.</summary>
      SortedList Items(string appName, HistoryListType listType, string objectType, string objectName, string events);

      /// <summary>The HistoryData of an object type, selected by date.</summary>
      SortedList Items(string appName, string objectType, string objectName, HistoryDateSpecifier dateSpecifier, DateTime dateTime, string events);

      /// <summary>Deletes the entries of these instance ids.</summary>
      void DeleteList(ArrayList instanceIds);
   }
}
