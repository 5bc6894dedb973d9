namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// A job: steps run in sequence.
   /// </summary>
   [Serializable]
   public class JobData : ObjectData
   {
      public string ComputerGroup { get; set; }
      /// <summary>JobStepData keyed by AppName + JobName + SeqNbr ("000000000").</summary>
      public SortedList JobSteps { get; set; }
      /// <summary>Where a run started by hand begins (FrmSelectObjectExecute).</summary>
      public string RestartStepName { get; set; }
      public int RestartStepSeqNbr { get; set; }
      public string RestartOperationName { get; set; }
      public int RestartOperationSeqNbr { get; set; }
   }
}
