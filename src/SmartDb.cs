/*
 * Runs one SQL command against a database named on the command line and turns the outcome into a
 * process exit code. DoProcess wraps ProcessSmartDb, which opens a size-limited trace log beside
 * the entry executable and logs product and version. It then checks that Server, Database and sql
 * are present, loads every setting into the static Database class, builds a connection string and
 * executes the command. A failed check returns 1 from ProcessSmartDb, an exception is logged and
 * returned as 1 by DoProcess, and the log is always flushed and closed.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
   using System;

   using System.Text;
   
   using AlneNo.SmartBatch.Util;
   using System.Diagnostics;
   using System.Reflection;
   using System.IO;

   /// <summary>
   /// Database command processor
   /// </summary>
   internal class SmartDb  
   {
      // Logging and exit constants
      private const Int32 MaxLogFileSize = 16777216;  // 16 meg max log file size
      /// <summary>
      /// FailureExit is returned when a required argument is missing or any exception escapes
      /// ProcessSmartDb.
      /// </summary>
      private const Int32 FailureExit = 1;
      private const Int32 SuccessExit = 0;

      /// <summary>
      /// RequiredField fills these through its ref parameter, and only to test that a value is
      /// present.
      /// </summary>
      static String userName     = String.Empty;
      static String password     = String.Empty;
      static String serverName   = String.Empty;
      static String dbName       = String.Empty;
      static String commandType  = String.Empty;
      static String timeout      = String.Empty;
      static String sql          = String.Empty;
      /// <summary>
      /// Display the usage and flag the error.
      /// </summary>
      private void Usage(String[] args)
      {
         StringBuilder info = new StringBuilder();
         info.Append("usage: [path]SmartDb.exe ").Append(Environment.NewLine).Append(Environment.NewLine);
         info.Append("Server=<server computer or instance name>, default=blank").Append(Environment.NewLine);
         info.Append("Database=<databaseName>, default=blank").Append(Environment.NewLine);
         info.Append("User=<userName>, default=blank").Append(Environment.NewLine);
         info.Append("Password=<password>, default=blank").Append(Environment.NewLine);
         info.Append("CommandType=<text|storedProc>, default=text").Append(Environment.NewLine);
         info.Append("Sql=<sqlText|storeProc>, default=none").Append(Environment.NewLine);
         info.Append("Timeout=<timeoutSeconds>, default=0").Append(Environment.NewLine);
         info.Append("ApplicationName=<applicationName>, default=blank").Append(Environment.NewLine);

         String usage = info.ToString();
         
         Console.WriteLine(usage);
         Console.WriteLine("");
         Console.WriteLine("Arguments:");
         Console.WriteLine("");

         MyTrace.WriteLineInfo("Arguments:");

         // With no arguments at all the usage text is followed by "None specified" so the log
         // shows that nothing was passed.
         if (args.Length == 0)
         {
            Console.WriteLine("None specified");
            MyTrace.WriteLineInfo("None specified");
         }
         
         for(Int32 i = 0; i < args.Length; i++)
         {
            // A password argument is masked before it reaches the console or log, matched without
            // regard to case: "PASSWORD=abc" is shown as "Password=****".
            String shown = (args[i] != null && args[i].StartsWith("password=", StringComparison.OrdinalIgnoreCase)) ? "Password=****" : args[i];
            Console.WriteLine(i.ToString() + ". " + shown);
            MyTrace.WriteLineInfo(i.ToString() + ". " + shown);
         }
         MyTrace.WriteLineInfo(usage);
      }

      /// <summary>
      /// Check user value is present.
      /// </summary>
      private bool RequiredField(String fieldName, ref String userValue, String[] args)
      {
         // The field name gets "=" appended before lookup, so "Server" looks for a "Server=..."
         // argument.
         userValue = ParameterParser.GetPostfixText( 
            fieldName + "=", 
            args
         ).Trim();
         
         // The value is trimmed before the test, so an argument such as "Database=   " counts as
         // missing and prints the usage text.
         if (userValue == null || userValue.Length == 0)
         {
            MyTrace.WriteLineError(fieldName + " parameter is required.");
            Usage(args);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Unlike RequiredField, the caller passes the full prefix including "=", and the value is
      /// returned untrimmed. An empty or null lookup gives defaultValue, so "Timeout=" yields "0".
      /// </summary>
      internal String GetParam(String param, String[] args, String defaultValue)
      {
         String result = String.Empty;
         
         result = ParameterParser.GetPostfixText(
            param, 
            args
         );
         
         if (result == null || result == String.Empty)
         {
            return defaultValue;
         }
         
         return result;
      }
      /// <summary>
      /// Main processor providing error logging on exceptions.
      /// </summary>
      internal Int32 ProcessSmartDb(string [] args)
      {
         // Initialize the log file.

         // Get application name and location
         String appLocation = Assembly.GetEntryAssembly().Location;
         // Logs go to a SmartDbLogs folder next to the running executable, not the working
         // directory.
         String dir         = Path.Combine(Path.GetDirectoryName(appLocation), "SmartDbLogs");
         String exe         = Path.GetFileName(appLocation);
         // The MaxLogFileSize app setting overrides the 16 MB default. Convert.ToInt32 throws on a
         // non-numeric setting, and DoProcess catches the exception.
         Int32 maxLogSize   = Convert.ToInt32(Configuration.GetStringAppSetting("MaxLogFileSize", MaxLogFileSize.ToString()));
         
         // String.Replace is case-sensitive, so "SmartDb.exe" becomes "SmartDb.log" but
         // "SMARTDB.EXE" is left unchanged.
         MyTrace.SetDefaultListner(dir, exe.Replace(".exe", ".log"), maxLogSize, "SmartProcessMonitor");

         // Get version info.
         String product = FileVersionInfo.GetVersionInfo(
            Assembly.GetEntryAssembly().Location
         ).ProductName;
         
         String version = FileVersionInfo.GetVersionInfo(
            Assembly.GetEntryAssembly().Location
         ).ProductVersion;

         // Write start log message.
         MyTrace.WriteLineInfo(product + " - V" + version + " started.");

         // The checks run in order and stop at the first missing argument, so only that one is
         // reported before usage is shown.
         if (!RequiredField("Server", ref serverName, args))
         {
            return FailureExit;
         }
         if (!RequiredField("Database", ref dbName, args))
         {
            return FailureExit;
         }
         if (!RequiredField("sql", ref sql, args))
         {
            return FailureExit;
         }

         
         Database.Sql                   = this.GetParam("sql=",          args, String.Empty);
         Database.User                  = this.GetParam("user=",         args, String.Empty);
         Database.Password              = this.GetParam("password=",     args, String.Empty);
         Database.Source                = this.GetParam("server=",       args, String.Empty);
         // The timeout stays a string because it is only formatted into the connection string.
         Database.ConnectionTimeout     = this.GetParam("Timeout=",      args, "0");
         Database.SqlDatabase           = this.GetParam("database=",     args, String.Empty);
         Database.Mode                  = this.GetParam("mode=",         args, "text");
         Database.ApplicationName       = this.GetParam("applicationName=",args,String.Empty);
         // Convert.ToBoolean accepts only "true" or "false" in any case. A value like
         // "trusted=yes" throws, and DoProcess catches it.
         Database.Trusted               = Convert.ToBoolean(this.GetParam("trusted=",args,"false"));      

         // The connect string comes from the template that Trusted picks; a database error
         // reaches DoProcess's catch.
         String connect = Database.Trusted
            ? String.Format(Database.oledbConnectTrusted, Database.Source, Database.SqlDatabase, Database.ConnectionTimeout)
            : String.Format(Database.oledbConnectStandard, Database.User, Database.Password, Database.SqlDatabase, Database.Source, Database.ConnectionTimeout);
         Int32 rows = Database.ExecuteNonQuery(Database.Sql, connect);
         // This success message is logged only if ExecuteNonQuery returned without throwing.
         MyTrace.WriteLineInfo("Completed successfully. Rows affected: " + rows.ToString());
         return SuccessExit;
      }
      #region Run
      /// <summary>
      /// DoProcess is the entry point that guarantees an exit code, and it turns any exception into
      /// FailureExit.
      /// </summary>
      internal int DoProcess(String[] args)
      {
         try
         {            
            return (ProcessSmartDb(args));
         }
         catch(Exception ex)
         {
            MyTrace.WriteLineErrorEx("Completed in error.", ex);
            return FailureExit;
         }
         finally
         {
            // Flush and Close run after the return value is computed, on success and failure
            // alike, so the log is complete when the process exits.
            MyTrace.Flush();
            MyTrace.Close();
         }
      }
      #endregion
   }
}
