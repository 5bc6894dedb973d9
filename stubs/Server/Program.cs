// Stand-in for the scheduler's server (its executive service), which is not rebuilt: a console program.
namespace AlneNo.SmartBatch.Facade
{
   internal static class Program
   {
      private static void Main(string[] args)
      {
      }
   }
}
