// Stand-in for the server's alert lists facade.
namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   public class Alerts : KeyedFacade<AlertData>
   {
      protected override string AppOf(AlertData data)
      {
         return data.AppName;
      }

      protected override string NameOf(AlertData data)
      {
         return data.Name;
      }

      /// <summary>An update finds the list by the name it was loaded under.</summary>
      protected override string OldNameOf(AlertData data)
      {
         return string.IsNullOrEmpty(data.OriginalName) ? data.Name : data.OriginalName;
      }
   }
}
