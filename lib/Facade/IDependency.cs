namespace AlneNo.SmartBatch.Facade
{
   /// <summary>
   /// The dependencies facade.
   /// </summary>
   public interface IDependency : IFacade
   {
   }
}
