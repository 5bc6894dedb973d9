// Stand-in for the server's application groups facade (FacadeUrl.SmartBatch).
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   public class Applications : KeyedFacade<ApplicationData>
   {
      protected override string AppOf(ApplicationData data)
      {
         return string.Empty;
      }

      protected override string NameOf(ApplicationData data)
      {
         return data.AppName;
      }

      /// <summary>Every application group, keyed by its name, whatever group is asked about.</summary>
      public override SortedList Items(string appName)
      {
         return base.Items(string.Empty);
      }

      /// <summary>The group appName (the client passes its name as both arguments).</summary>
      public override IData Item(string appName, string name)
      {
         return base.Item(string.Empty, name);
      }
   }
}
