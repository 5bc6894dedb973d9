// Stand-in for the server's status facade: the status rows of the objects started or waiting,
// and the operator's actions on them.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public class Status : FacadeBase, IStatus
   {
      public DateTime LastStatusChange
      {
         get { return Store.LastStatusChange; }
      }

      public SortedList Items(string appName)
      {
         lock (Store.Sync)
         {
            SortedList list = new SortedList();
            foreach (DictionaryEntry de in Store.Status)
            {
               if (((StatusData)de.Value).AppName == appName)
               {
                  list.Add(de.Key, de.Value);
               }
            }
            return list;
         }
      }

      public void Execute(StatusData sd)
      {
         Run(sd, false);
      }

      public void ExecuteIgnoreDependencies(StatusData sd)
      {
         Run(sd, true);
      }

      /// <summary>Runs the row's object as its own facade does: an operation is its own operation, a step its own step.</summary>
      private static void Run(StatusData sd, bool ignoreDependencies)
      {
         string name = sd.ObjectName;
         Store.Run(sd.AppName, sd.ObjectType, name, sd.ObjectType == ObjectTypes.Step.ToString() ? name : sd.StepName,
            sd.ObjectType == ObjectTypes.Operation.ToString() ? name : sd.OperationName, sd.ModUser, ignoreDependencies);
      }

      public void Hold(StatusData sd)
      {
         lock (Store.Sync)
         {
            StatusData row = (StatusData)Store.Status[sd.AppName + sd.ObjectType + sd.ObjectName];
            if (row != null)
            {
               row.StatusCode = StatusCodeValue.Hold;
               row.StatusDateTime = DateTime.Now;
               row.StatusDetail = "Held by " + sd.ModUser;
               Store.SetStatus(row);
               Store.Log(sd.AppName, sd.ObjectType, sd.ObjectName, row.StepName, row.OperationName, 6, row.StatusDetail, sd.ModUser);
            }
         }
      }

      /// <summary>Releases a held object: it runs now.</summary>
      public void Resume(StatusData sd)
      {
         Execute(sd);
      }

      public void Remove(StatusData sd)
      {
         lock (Store.Sync)
         {
            Store.RemoveStatus(sd);
            Store.Log(sd.AppName, sd.ObjectType, sd.ObjectName, sd.StepName, sd.OperationName, 6, "Removed from status by " + sd.ModUser, sd.ModUser);
         }
      }
   }
}
