// Stand-in for the server's settings facade: the client's session, the server's computer, the
// remote agents' state and the dashboard's counts.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Linq;
   using System.Net.NetworkInformation;
   using System.ServiceProcess;
   using AlneNo.SmartBatch.Data;

   public class ServerSettings : FacadeBase, IServerSettings
   {
      /// <summary>The Windows service of the server, as the client knows it.</summary>
      private const string ServiceName = "SbExecutiveSvr";

      public bool Connect()
      {
         return true;
      }

      public void Disconnect()
      {
      }

      public void Ping()
      {
      }

      /// <summary>The server's settings: it has no database and runs as no service here.</summary>
      public ServerData Item()
      {
         return new ServerData { Connect = String.Empty, DatabaseUser = String.Empty, DatabasePassword = String.Empty, ESServiceName = ServiceName };
      }

      public DateTime GetServerDateTime()
      {
         return DateTime.Now;
      }

      /// <summary>The computers the server knows of: its own.</summary>
      public SortedList DomainComputers(string domain)
      {
         return new SortedList { { Environment.MachineName, Environment.MachineName } };
      }

      /// <summary>Clears the server's response queue; the stand-in keeps none.</summary>
      public void DeleteESResponseQueue()
      {
      }

      /// <summary>The computers of the application's computer groups, pinged when asked.</summary>
      public SortedList StatusServerList(string appName, bool checkService, int timeout, bool checkPing, string user, string password, string domain)
      {
         SortedList list = new SortedList();
         lock (Store.Sync)
         {
            foreach (ComputerGroupData cg in Store.Rows<ComputerGroupData>(appName).Where(g => g.Computers != null))
            {
               foreach (ComputerGroupComputerData c in cg.Computers)
               {
                  list[c.ComputerName] = new StatusServerData { Computer = c.ComputerName };
               }
            }
         }
         foreach (StatusServerData s in list.Values)
         {
            if (checkPing)
            {
               try
               {
                  PingReply reply = new System.Net.NetworkInformation.Ping().Send(s.Computer, timeout);
                  s.PingTime = reply.RoundtripTime;
                  s.PingStatus = reply.Status.ToString();
               }
               catch (Exception ex)
               {
                  s.PingStatus = ex.GetBaseException().Message;
               }
            }
         }
         return list;
      }

      public void StartService(string computer, ref string message)
      {
         ControlService(computer, sc => sc.Start(), ref message);
      }

      public void StopService(string computer, ref string message)
      {
         ControlService(computer, sc => sc.Stop(), ref message);
      }

      public void PauseService(string computer, ref string message)
      {
         ControlService(computer, sc => sc.Pause(), ref message);
      }

      public void ContinueService(string computer, ref string message)
      {
         ControlService(computer, sc => sc.Continue(), ref message);
      }

      /// <summary>Runs action on the server's service on computer; an error becomes message.</summary>
      private static void ControlService(string computer, Action<ServiceController> action, ref string message)
      {
         try
         {
            using (ServiceController sc = new ServiceController(ServiceName, computer))
            {
               action(sc);
            }
         }
         catch (Exception ex)
         {
            message = ex.Message;
         }
      }

      /// <summary>
      /// The counts of the store: objects of each kind, dependencies of each type, and the
      /// status rows (changed from from to to) of each state and object type.
      /// </summary>
      public DashboardData DashboardInfo(DateTime from, DateTime to)
      {
         DashboardData d = new DashboardData();
         lock (Store.Sync)
         {
            d.CountAlertLists = Store.Table(typeof(AlertData)).Count;
            d.CountJobs = Store.Table(typeof(JobData)).Count;
            d.CountOperations = Store.Table(typeof(OperationData)).Count;
            d.CountOperators = Store.Table(typeof(OperatorData)).Count;
            d.CountParameterGroups = Store.Table(typeof(ParamGroupData)).Count;
            d.CountParameters = Store.Table(typeof(ParamData)).Count;
            d.CountSchedules = Store.Table(typeof(ScheduleData)).Count;
            d.CountSteps = Store.Table(typeof(StepData)).Count;
            foreach (DependencyData dd in Store.Rows<DependencyData>(null))
            {
               string counter = dd.DependencyType == DependencyTypes.FileExists ? "DependencyCountFileExistence"
                  : dd.DependencyType == DependencyTypes.DirectoryChange ? "DependencyCountFileWatch"
                  : dd.DependencyType == DependencyTypes.ObjectToObject ? "DependencyCountObjectToObject" : null;
               Count(d, counter);
            }
            foreach (StatusData s in Store.Status.Values.Cast<StatusData>().Where(s => s.StatusDateTime >= from && s.StatusDateTime <= to))
            {
               string type = s.ObjectType == ObjectTypes.Operation.ToString() ? "Oper" : s.ObjectType;
               Count(d, "StatusCount" + s.ObjectType + "s");
               Count(d, "Status" + State(s) + type + "Count");
               if (s.StatusCode == StatusCodeValue.Error)
               {
                  Count(d, "StatusErrorCount");
               }
            }
         }
         return d;
      }

      /// <summary>The dashboard's name of a status row's state.</summary>
      private static string State(StatusData s)
      {
         switch (s.StatusCode)
         {
            case StatusCodeValue.Waiting:
               return String.IsNullOrEmpty(s.DependencyName) ? "Waiting" : "WaitDepends";
            case StatusCodeValue.Started:
               return "Queued";
            case StatusCodeValue.Requested_Rerun:
               return "Retry";
            default:
               return s.StatusCode.ToString();
         }
      }

      private static void Count(DashboardData d, string counter)
      {
         System.Reflection.PropertyInfo p = counter == null ? null : typeof(DashboardData).GetProperty(counter);
         if (p != null)
         {
            p.SetValue(d, (int)p.GetValue(d) + 1);
         }
      }

      public SortedList HistoryCountsByMonth()
      {
         return CountsByMonth(false);
      }

      public SortedList AuditInfoCountsByMonth()
      {
         return CountsByMonth(true);
      }

      /// <summary>History (or audit) entries per month, keyed by the month's first day.</summary>
      private static SortedList CountsByMonth(bool audit)
      {
         SortedList list = new SortedList();
         lock (Store.Sync)
         {
            foreach (Store.LogEntry e in Store.History.Where(e => (e.ObjectType == Store.Audit) == audit))
            {
               DateTime month = new DateTime(e.Data.EntryDate.Year, e.Data.EntryDate.Month, 1);
               list[month] = (list.ContainsKey(month) ? (int)list[month] : 0) + 1;
            }
         }
         return list;
      }
   }
}
