namespace AlneNo.SmartBatch.SbAdmin
{
   /// <summary>
   /// Start of SmartDb.exe.
   /// </summary>
   internal static class Program
   {
      private static int Main(string[] args)
      {
         return new SmartDb().DoProcess(args);
      }
   }
}
