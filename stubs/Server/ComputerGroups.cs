// Stand-in for the server's computer groups facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   public class ComputerGroups : KeyedFacade<ComputerGroupData>
   {
      protected override string AppOf(ComputerGroupData data)
      {
         return data.AppName;
      }

      protected override string NameOf(ComputerGroupData data)
      {
         return data.Name;
      }
   }
}
