// Stand-in for the server's security facade (FacadeUrl.Security); the client calls none of its
// members.
namespace AlneNo.SmartBatch.Facade
{
   public class SecurityAccess : FacadeBase
   {
   }
}
