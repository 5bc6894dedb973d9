namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// A step: operations run in sequence, or all at once in parallel mode.
   /// </summary>
   [Serializable]
   public class StepData : ObjectData
   {
      public bool ParallelMode { get; set; }
      /// <summary>StepOperationData keyed by AppName + StepName + SeqNbr ("000000000").</summary>
      public SortedList StepOperations { get; set; }
      /// <summary>Where a run started by hand begins (FrmSelectObjectExecute).</summary>
      public string RestartOperation { get; set; }
      public int RestartOperationSeqNbr { get; set; }
   }
}
