namespace AlneNo.SmartBatch.Facade
{
   /// <summary>
   /// The parameters facade.
   /// </summary>
   public interface IParamFacade : IFacade
   {
   }
}
