// Stand-in for the server's database: what the facades keep, in memory, shared by all of them.
// It starts with the application group "Default" and nothing else.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using System.Threading.Tasks;
   using AlneNo.SmartBatch.Data;

   public static class Store
   {
      public const string Audit = "AuditInformation";

      /// <summary>Held while the store is read or changed.</summary>
      public static readonly object Sync = new object();

      /// <summary>Status rows, keyed by application + object type + object name.</summary>
      public static readonly SortedList Status = new SortedList();

      /// <summary>The history: run events of the objects and audit entries of the changes.</summary>
      public static readonly List<LogEntry> History = new List<LogEntry>();

      private static readonly Hashtable tables = new Hashtable();
      private static int lastInstanceId;

      static Store()
      {
         Table(typeof(ApplicationData)).Add("Default", new ApplicationData { AppName = "Default" });
      }

      public static DateTime LastStatusChange { get; private set; } = DateTime.Now;

      /// <summary>The stored objects of one data class, keyed by application + name.</summary>
      public static SortedList Table(Type dataType)
      {
         lock (Sync)
         {
            SortedList table = (SortedList)tables[dataType];
            if (table == null)
            {
               tables[dataType] = table = new SortedList();
            }
            return table;
         }
      }

      public static IEnumerable<T> Rows<T>(string appName)
      {
         return Table(typeof(T)).Values.Cast<T>().Where(d => appName == null || (string)typeof(T).GetProperty("AppName").GetValue(d) == appName);
      }

      /// <summary>Sets the object's ModDate to now; returns its ModUser.</summary>
      public static string Stamp(object data)
      {
         data.GetType().GetProperty("ModDate")?.SetValue(data, DateTime.Now);
         return data.GetType().GetProperty("ModUser")?.GetValue(data) as string;
      }

      /// <summary>The named schedule; null when there is none.</summary>
      public static ScheduleData Schedule(string appName, string schedName)
      {
         return (ScheduleData)Table(typeof(ScheduleData))[appName + schedName];
      }

      /// <summary>Adds a history entry of an object ("Operation", "Step", "Job" or Audit).</summary>
      public static void Log(string appName, string objectType, string objectName, string stepName, string operationName, int eventCode, string text, string user, string outputFile = "")
      {
         lock (Sync)
         {
            History.Add(new LogEntry
            {
               AppName = appName,
               ObjectType = objectType,
               Data = new HistoryData
               {
                  InstanceId = ++lastInstanceId, EntryDate = DateTime.Now, Computer = Environment.MachineName,
                  ObjectName = objectName, StepName = stepName, OperationName = operationName,
                  LogEventCd = eventCode, LogEvent = text, OutputFile = outputFile, UserName = user
               }
            });
         }
      }

      /// <summary>
      /// Starts an object now: its status row and its history; the stand-in runs nothing, so the
      /// run ends two seconds later (End). Unless ignoreDependencies, an enabled dependency of the
      /// object makes it wait for that dependency instead.
      /// </summary>
      public static void Run(string appName, string objectType, string objectName, string stepName, string operationName, string user, bool ignoreDependencies)
      {
         lock (Sync)
         {
            DependencyData depends = ignoreDependencies ? null : Rows<DependencyData>(appName)
               .FirstOrDefault(d => d.Enabled && d.ObjectType == objectType && d.ObjectName == objectName);
            SetStatus(new StatusData
            {
               AppName = appName, Computer = Environment.MachineName, ObjectType = objectType, ObjectName = objectName,
               StepName = stepName, OperationName = operationName, ModUser = user,
               StatusCode = depends == null ? StatusCodeValue.Started : StatusCodeValue.Waiting,
               StatusDateTime = DateTime.Now, NextDateTime = DateTime.Now,
               StatusDetail = depends == null ? "Started by " + user : "Waiting for dependency " + depends.Name,
               DependencyName = depends == null ? String.Empty : depends.Name
            });
            Log(appName, objectType, objectName, stepName, operationName, 6, "Execute requested by " + user, user);
            if (depends == null)
            {
               // Started events: 10 an operation, 11 a step, 12 a job.
               int code = objectType == ObjectTypes.Job.ToString() ? 12 : objectType == ObjectTypes.Step.ToString() ? 11 : 10;
               Log(appName, objectType, objectName, stepName, operationName, code, "Started", user);
               StatusData run = (StatusData)Status[appName + objectType + objectName];
               HistoryData started = History.Last().Data;
               // Completed events: 20 an operation, 21 a step, 22 a job.
               Task.Delay(2000).ContinueWith(t => End(run, started, code + 10));
            }
         }
      }

      /// <summary>
      /// Ends a run that is still started (not held, removed or started anew since): its status
      /// goes to Completed, and its log file, in SbServerLogs beside the exe, is named in the
      /// history's completion event.
      /// </summary>
      private static void End(StatusData run, HistoryData started, int eventCode)
      {
         lock (Sync)
         {
            if (Status[run.AppName + run.ObjectType + run.ObjectName] != run || run.StatusCode != StatusCodeValue.Started)
            {
               return;
            }
            run.StatusCode = StatusCodeValue.Completed;
            run.StatusDateTime = DateTime.Now;
            run.StatusDetail = "Completed";
            SetStatus(run);
            string log = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "SbServerLogs", started.InstanceId + ".log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, run.ObjectType + " " + run.ObjectName + " of " + run.AppName + Environment.NewLine
               + "Started " + started.EntryDate + Environment.NewLine + "Completed " + run.StatusDateTime + Environment.NewLine);
            Log(run.AppName, run.ObjectType, run.ObjectName, run.StepName, run.OperationName, eventCode, "Completed", run.ModUser, log);
         }
      }

      public static void SetStatus(StatusData sd)
      {
         lock (Sync)
         {
            Status[sd.AppName + sd.ObjectType + sd.ObjectName] = sd;
            LastStatusChange = DateTime.Now;
         }
      }

      public static void RemoveStatus(StatusData sd)
      {
         lock (Sync)
         {
            Status.Remove(sd.AppName + sd.ObjectType + sd.ObjectName);
            LastStatusChange = DateTime.Now;
         }
      }

      /// <summary>A history entry with the application and object type it belongs to.</summary>
      public class LogEntry
      {
         public string AppName;
         public string ObjectType;
         public HistoryData Data;
      }
   }
}
