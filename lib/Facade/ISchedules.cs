namespace AlneNo.SmartBatch.Facade
{
   /// <summary>
   /// The schedules facade.
   /// </summary>
   public interface ISchedules : IFacade
   {
   }
}
