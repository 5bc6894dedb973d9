// Stand-in for the server's facades of the runnable objects (operations, steps, jobs): a keyed
// facade that works out an object's next run from its schedule.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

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

      protected override void Storing(T data)
      {
         data.NextRunDate = Store.NextRun(data.AppName, data.SchedName);
      }
   }
}
