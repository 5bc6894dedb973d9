namespace AlneNo.SmartBatch.Util
{
   using System;
   using System.Runtime.Remoting.Channels;
   using System.Runtime.Remoting.Channels.Tcp;

   /// <summary>
   /// Where the server's objects are: TCP Remoting URLs "tcp://computer:port/name". The server's
   /// computer is EsComputer and its port the app setting "EsPort" (default 3230).
   /// </summary>
   public static class Remote
   {
      private static bool initialized;

      /// <summary>
      /// The server's computer: the app setting "EsComputer" (default "localhost") until the
      /// logon box sets it. "local", "localhost" and "" mean this machine.
      /// </summary>
      public static string EsComputer { get; set; } = Configuration.GetStringAppSetting("EsComputer", "localhost");

      /// <summary>
      /// Registers, once per process, the TCP channel that carries the calls, listening on port
      /// (0: a free port) for what the server sends back.
      /// </summary>
      public static void Initialize(string port)
      {
         if (!initialized)
         {
            ChannelServices.RegisterChannel(new TcpChannel(Int32.Parse(port)), false);
            initialized = true;
         }
      }

      /// <summary>
      /// The URL of the server's object name.
      /// </summary>
      public static string Url(string name)
      {
         return Url(name, EsComputer, Configuration.GetStringAppSetting("EsPort", "3230"));
      }

      /// <summary>
      /// The URL of object name on computer at port, e.g. a remote agent's.
      /// </summary>
      public static string Url(string name, string computer, string port)
      {
         string host = computer.Trim();
         if (host.Length == 0 || host.Equals("local", StringComparison.OrdinalIgnoreCase))
         {
            host = "localhost";
         }
         return "tcp://" + host + ":" + port + "/" + name;
      }
   }
}
