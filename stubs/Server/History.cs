// Stand-in for the server's history facade: the run events and audit entries of the store.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Linq;
   using System.Text.RegularExpressions;
   using AlneNo.SmartBatch.Data;

   public class History : FacadeBase, IHistory
   {
      public SortedList Items(string appName, HistoryListType listType, string objectType, string objectName, string events)
      {
         return Items(appName, objectType, objectName, HistoryDateSpecifier.None, DateTime.Now, events);
      }

      /// <summary>
      /// objectName is matched as SQL's LIKE does (% any text, _ one character); empty matches
      /// all. StartWith keeps the entries from dateTime on, Exact those of its day.
      /// </summary>
      public SortedList Items(string appName, string objectType, string objectName, HistoryDateSpecifier dateSpecifier, DateTime dateTime, string events)
      {
         string[] codes = events.Split(',');
         Regex like = new Regex("^" + Regex.Escape(objectName ?? String.Empty).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
         SortedList list = new SortedList();
         lock (Store.Sync)
         {
            foreach (Store.LogEntry e in Store.History)
            {
               HistoryData hd = e.Data;
               if (e.AppName == appName && e.ObjectType == objectType && codes.Contains(hd.LogEventCd.ToString())
                  && (String.IsNullOrEmpty(objectName) || like.IsMatch(hd.ObjectName))
                  && (dateSpecifier != HistoryDateSpecifier.StartWith || hd.EntryDate >= dateTime)
                  && (dateSpecifier != HistoryDateSpecifier.Exact || hd.EntryDate.Date == dateTime.Date))
               {
                  list.Add(hd.InstanceId.ToString("D10"), hd);
               }
            }
         }
         return list;
      }

      public void DeleteList(ArrayList instanceIds)
      {
         lock (Store.Sync)
         {
            Store.History.RemoveAll(e => instanceIds.Contains(e.Data.InstanceId.ToString()));
         }
      }
   }
}
