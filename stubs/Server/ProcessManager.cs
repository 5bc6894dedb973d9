// Stand-in for the server's process manager: the processes of this machine.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using System.Diagnostics;
   using AlneNo.SmartBatch.Data;

   public class ProcessManager : FacadeBase, IProcessManager
   {
      public ArrayList GetProcessList()
      {
         ArrayList list = new ArrayList();
         foreach (Process p in Process.GetProcesses())
         {
            try
            {
               list.Add(new ProcessInfoData
               {
                  ProcessName = p.ProcessName, ProcessId = p.Id, UserProcessorTime = p.UserProcessorTime,
                  ProcessorTime = p.TotalProcessorTime, WorkingSet = p.WorkingSet64, HandleCount = p.HandleCount,
                  ThreadCount = p.Threads.Count, MainWindowTitle = p.MainWindowTitle
               });
            }
            catch (InvalidOperationException)
            {
               // The process ended while the list was made.
            }
         }
         return list;
      }

      public void Terminate(int processId)
      {
         Process.GetProcessById(processId).Kill();
      }
   }
}
