/*
 * Runs SmartDb.exe from the test assembly's folder under mono as a separate process, capturing its
 * standard output and exit code. Each test then checks the log it writes to
 * SmartDbLogs/SmartDb.log beside the executable.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Diagnostics;
   using System.IO;
   using Xunit;

   public class SmartDbTests
   {
      private static string exe = Path.Combine(Path.GetDirectoryName(typeof(SmartDbTests).Assembly.Location), "SmartDb.exe");
      private static string log = Path.Combine(Path.GetDirectoryName(exe), "SmartDbLogs", "SmartDb.log");

      private static int Run(string arguments, out string output)
      {
         // The executable's path is quoted so that a space in it stays within one argument.
         ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
         info.UseShellExecute = false;
         info.RedirectStandardOutput = true;
         using (Process process = Process.Start(info))
         {
            // Standard output is read to its end before WaitForExit. A full redirected pipe would
            // otherwise block the child while this process waits for it to exit.
            output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return process.ExitCode;
         }
      }

      [Fact]
      public void RunWithServerDatabaseAndSqlReachesTheDatabaseAndLogsItsError()
      {
         // Mono has no OLE DB provider and there is no SQL Server here: the database call fails.
         File.Delete(log);
         string output;
         // The Sql argument is quoted so that its spaces keep it as one argument.
         Assert.Equal(1, Run("Server=localhost Database=SbDb \"Sql=update T set x=1\"", out output));
         string text = File.ReadAllText(log);
         Assert.Contains("started.", text);
         Assert.Contains("Completed in error.", text);
         Assert.Contains("Database.ExecuteNonQuery", text);
      }

      [Fact]
      public void RunWithoutServerPrintsUsageAndFails()
      {
         string output;
         Assert.Equal(1, Run("Database=batch Password=secret", out output));
         Assert.Contains("usage: [path]SmartDb.exe", output);
         // The usage text echoes the password as ****.
         Assert.Contains("Password=****", output);
         Assert.Contains("Server parameter is required.", File.ReadAllText(log));
      }
   }
}
