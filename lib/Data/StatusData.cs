namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// The status of an object run or waiting to run; also what the status page sends back to
   /// act on it (with the step and operation a job or step restarts from).
   /// </summary>
   [Serializable]
   public class StatusData : IData
   {
      public string AppName { get; set; }
      public string Computer { get; set; }
      public string ObjectType { get; set; }
      public string ObjectName { get; set; }
      public string StepName { get; set; }
      public int StepSeqNbr { get; set; }
      public string OperationName { get; set; }
      public int OperationSeqNbr { get; set; }
      public StatusCodeValue StatusCode { get; set; }
      public DateTime StatusDateTime { get; set; }
      public DateTime NextDateTime { get; set; }
      public string StatusDetail { get; set; }
      public string DependencyName { get; set; }
      public string ModUser { get; set; }
   }

   public enum StatusCodeValue
   {
      Waiting,
      Started,
      Running,
      Hold,
      Error,
      Requested_Rerun,
      Completed
   }
}
