/*
 * Writes timestamped, level-tagged lines to one process-wide log file, or to Trace's listeners
 * while no log file is set. All state is static and guarded by one lock, so setting, writing,
 * flushing and closing may come from any thread. Each write flushes and then checks the file's
 * size, rolling the log over to a .bak copy.
 */
namespace AlneNo.SmartBatch.Util
{
   using System;
   using System.Diagnostics;
   using System.IO;

   /// <summary>
   /// The program's trace: timestamped lines written to the log file set by SetDefaultListner.
   /// A log that reaches its size limit is moved aside to name.bak and started anew.
   /// </summary>
   public static class MyTrace
   {
      private static readonly object sync = new object();
      private static TextWriterTraceListener listener;
      private static string logFile;
      private static long maxSize = Int64.MaxValue;

      /// <summary>
      /// Opens (appends to) the log file fileName in folder dir, creating the folder.
      /// </summary>
      public static void SetDefaultListner(string dir, string fileName, int maxLogSize, string name)
      {
         lock (sync)
         {
            // Closes any earlier log first, so calling this again switches files without leaving a
            // writer open.
            Close();
            Directory.CreateDirectory(dir);
            logFile = Path.Combine(dir, fileName);
            maxSize = maxLogSize;
            // true appends to an existing log.
            listener = new TextWriterTraceListener(new StreamWriter(logFile, true), name);
         }
      }

      public static void WriteLineInfo(string message)
      {
         Write("Info", message);
      }

      public static void WriteLineError(string message)
      {
         Write("Error", message);
      }

      public static void WriteLineErrorEx(string message, Exception ex)
      {
         Write("Error", message + Environment.NewLine + ex);
      }

      public static void WriteErrorEx(string message, Exception ex)
      {
         WriteLineErrorEx(message, ex);
      }

      public static void Flush()
      {
         lock (sync)
         {
            if (listener != null)
            {
               listener.Flush();
            }
         }
      }

      public static void Close()
      {
         lock (sync)
         {
            if (listener != null)
            {
               listener.Close();
               listener = null;
            }
         }
      }

      private static void Write(string level, string message)
      {
         string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + ": " + message;
         lock (sync)
         {
            if (listener == null)
            {
               // Until SetDefaultListner runs, lines go to Trace's own listeners.
               Trace.WriteLine(line);
               return;
            }
            listener.WriteLine(line);
            // Flushing before the size check lets FileInfo count the line just written.
            listener.Flush();
            // With maxLogSize 1000, a write that takes the file from 980 to 1010 bytes rolls it
            // over, and that line stays in the .bak copy.
            if (new FileInfo(logFile).Length >= maxSize)
            {
               string name = listener.Name;
               listener.Close();
               // The copy overwrites any earlier .bak, so one old log is kept; the new writer,
               // with append false, empties the log.
               File.Copy(logFile, logFile + ".bak", true);
               listener = new TextWriterTraceListener(new StreamWriter(logFile, false), name);
            }
         }
      }
   }
}
