// Stand-in for the base of the server's facades: objects served over Remoting for as long as
// the server runs.
namespace AlneNo.SmartBatch.Facade
{
   using System;

   public abstract class FacadeBase : MarshalByRefObject
   {
      public override object InitializeLifetimeService()
      {
         return null;
      }
   }
}
