namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using AlneNo.SmartBatch.Util;

   /// <summary>
   /// The server stand-in, opened once for the test run on the port that the client's Remote reaches.
   /// </summary>
   internal static class TestServer
   {
      private static bool started;

      internal static int Port
      {
         get { return Configuration.GetIntAppSetting("EsPort", 3230); }
      }

      internal static void Start()
      {
         if (!started)
         {
            AlneNo.SmartBatch.Facade.Program.Start(Port);
            started = true;
         }
      }
   }
}
