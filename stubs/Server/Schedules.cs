// Stand-in for the server's schedules facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.DateSupport;

   public class Schedules : KeyedFacade<ScheduleData>, ISchedules
   {
      protected override string AppOf(ScheduleData data)
      {
         return data.AppName;
      }

      protected override string NameOf(ScheduleData data)
      {
         return data.SchedName;
      }

      protected override void Storing(ScheduleData data)
      {
         data.NextRunDate = new ScheduleUtil(data).GetNextSchedule(System.DateTime.Now);
      }
   }
}
