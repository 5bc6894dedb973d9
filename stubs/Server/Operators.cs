// Stand-in for the server's operators facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   public class Operators : KeyedFacade<OperatorData>
   {
      protected override string AppOf(OperatorData data)
      {
         return data.AppName;
      }

      protected override string NameOf(OperatorData data)
      {
         return data.Name;
      }

      /// <summary>An update finds the operator by the name it was loaded under.</summary>
      protected override string OldNameOf(OperatorData data)
      {
         return string.IsNullOrEmpty(data.OriginalName) ? data.Name : data.OriginalName;
      }
   }
}
