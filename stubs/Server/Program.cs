// Stand-in for the scheduler's server (its executive service), which is not rebuilt: a console
// program that serves the facades over a TCP Remoting channel on this machine until it is stopped,
// and answers as this machine's remote agent on a second one.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Runtime.Remoting;
   using System.Runtime.Remoting.Channels;
   using System.Runtime.Remoting.Channels.Tcp;
   using System.Runtime.Serialization.Formatters;
   using System.Threading;
   using AlneNo.SmartBatch.Util;

   public static class Program
   {
      private static void Main(string[] args)
      {
         int port = Configuration.GetIntAppSetting("EsPort", 3230);
         Start(port);
         ManualResetEvent stop = new ManualResetEvent(false);
         Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
         {
            e.Cancel = true;
            stop.Set();
         };
         Console.WriteLine("SbServer listening on 127.0.0.1:" + port + "; Ctrl+C stops it.");
         stop.WaitOne();
      }

      /// <summary>
      /// Opens the channel on 127.0.0.1:port and serves one object at each FacadeUrl name. It
      /// answers as this machine's remote agent too (its ProcessManager and FileData), on
      /// 127.0.0.1 at the RaPort setting's port.
      /// </summary>
      public static void Start(int port)
      {
         Open("SbServer", port, "127.0.0.1");
         Open("SbRemoteAgent", Configuration.GetIntAppSetting("RaPort", 3232), "127.0.0.1");

         Serve(new Applications(), FacadeUrl.SmartBatch);
         Serve(new Jobs(), FacadeUrl.Jobs);
         Serve(new Steps(), FacadeUrl.Steps);
         Serve(new Operations(), FacadeUrl.Operations);
         Serve(new Schedules(), FacadeUrl.Schedules);
         Serve(new Dependency(), FacadeUrl.Dependency);
         Serve(new Alerts(), FacadeUrl.Alerts);
         Serve(new Operators(), FacadeUrl.Operators);
         Serve(new Parameters(), FacadeUrl.Parameters);
         Serve(new ParameterGroups(), FacadeUrl.ParameterGroups);
         Serve(new ComputerGroups(), FacadeUrl.ComputerGroups);
         Serve(new Runbooks(), FacadeUrl.Runbooks);
         Serve(new Status(), FacadeUrl.Status);
         Serve(new History(), FacadeUrl.History);
         Serve(new Notifications(), FacadeUrl.Notification);
         Serve(new ServerSettings(), FacadeUrl.ServerSettings);
         Serve(new FileData(), FacadeUrl.FileData);
         Serve(new SecurityAccess(), FacadeUrl.Security);
         Serve(new UserRoles(), FacadeUrl.UserRoles);
         Serve(new UserObjectAccess(), FacadeUrl.UserObjectAccess);
         Serve(new ProcessManager(), FacadeUrl.ProcessManager);
      }

      private static void Open(string name, int port, string bindTo)
      {
         Hashtable properties = new Hashtable();
         properties["name"] = name;
         properties["port"] = port;
         properties["bindTo"] = bindTo;
         BinaryServerFormatterSinkProvider serverSink = new BinaryServerFormatterSinkProvider();
         serverSink.TypeFilterLevel = TypeFilterLevel.Full;
         ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), serverSink), false);
      }

      private static void Serve(MarshalByRefObject facade, FacadeUrl url)
      {
         RemotingServices.Marshal(facade, url.ToString());
      }
   }
}
