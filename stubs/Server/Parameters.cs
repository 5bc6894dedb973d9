// Stand-in for the server's parameters facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   public class Parameters : KeyedFacade<ParamData>, IParamFacade
   {
      protected override string AppOf(ParamData data)
      {
         return data.AppName;
      }

      protected override string NameOf(ParamData data)
      {
         return data.Name;
      }
   }
}
