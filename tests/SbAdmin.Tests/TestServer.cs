namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Configuration;
   using System.Net;
   using System.Net.Sockets;
   using System.Reflection;

   /// <summary>
   /// The server stand-in, opened once for the test run on a free loopback port, which the
   /// client's Remote then reaches (its EsPort setting), and as the remote agent on another (RaPort).
   /// </summary>
   internal static class TestServer
   {
      private static bool started;

      internal static int Port
      {
         get { return AlneNo.SmartBatch.Util.Configuration.GetIntAppSetting("EsPort", 3230); }
      }

      internal static void Start()
      {
         if (!started)
         {
            // The program's settings (SbAdmin.exe.config), which the test runner's configuration
            // lacks, are added to it: Mono makes the app settings from it at each read.
            // Read first, so that the runner's configuration is loaded.
            System.Collections.Specialized.NameValueCollection runnerSettings = ConfigurationManager.AppSettings;
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            System.Configuration.Configuration runner = (System.Configuration.Configuration)system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            foreach (KeyValueConfigurationElement e in ConfigurationManager.OpenExeConfiguration(typeof(FrmMain).Assembly.Location).AppSettings.Settings)
            {
               runner.AppSettings.Settings.Add(e.Key, e.Value);
            }
            // The server's port and that of the remote agent, which it is too.
            foreach (string key in new[] { "EsPort", "RaPort" })
            {
               TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
               listener.Start();
               runner.AppSettings.Settings.Remove(key);
               runner.AppSettings.Settings.Add(key, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
               listener.Stop();
            }
            AlneNo.SmartBatch.Facade.Program.Start(Port);
            started = true;
         }
      }
   }
}
