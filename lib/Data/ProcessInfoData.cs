/*
 * Describes one running process as a serializable snapshot; its values are whatever the sender
 * copied in, and nothing in the class refreshes them when the process changes.
 */
namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A process running on a computer.
   /// </summary>
   [Serializable]
   public class ProcessInfoData : IData
   {
      public string ProcessName { get; set; }
      public int ProcessId { get; set; }
      public TimeSpan UserProcessorTime { get; set; }
      public TimeSpan ProcessorTime { get; set; }
      public long WorkingSet { get; set; }
      public int HandleCount { get; set; }
      public int ThreadCount { get; set; }
      public string MainWindowTitle { get; set; }
   }
}
