// Stand-in for the server's facades of the runnable objects (operations, steps, jobs): a keyed
// facade that answers an object with its schedule's part (enabled, start time, next run) as
// that schedule is now.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.DateSupport;

   public abstract class ObjectFacade<T> : KeyedFacade<T> where T : ObjectData
   {
      protected override string AppOf(T data)
      {
         return data.AppName;
      }

      protected override string NameOf(T data)
      {
         return data.Name;
      }

      public override SortedList Items(string appName)
      {
         SortedList list = base.Items(appName);
         foreach (T data in list.Values)
         {
            Scheduled(data);
         }
         return list;
      }

      public override IData Item(string appName, string name)
      {
         T data = (T)base.Item(appName, name);
         if (data != null)
         {
            Scheduled(data);
         }
         return data;
      }

      private static void Scheduled(T data)
      {
         lock (Store.Sync)
         {
            ScheduleData sd = Store.Schedule(data.AppName, data.SchedName);
            data.ScheduleEnabled = sd != null && sd.Enabled;
            data.ScheduleStartTime = sd == null ? default(DateTime) : sd.StartTime;
            data.RunBetween = sd == null ? default(ScheduleRecurringOptions) : sd.RunBetween;
            data.NextRunDate = sd == null ? default(DateTime) : new ScheduleUtil(sd).GetNextSchedule(DateTime.Now);
         }
      }
   }
}
