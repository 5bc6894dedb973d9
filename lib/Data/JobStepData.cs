namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// One step of a job, at its place in the sequence.
   /// </summary>
   [Serializable]
   public class JobStepData : IData
   {
      public string AppName { get; set; }
      public string JobName { get; set; }
      public string StepName { get; set; }
      public int SeqNbr { get; set; }
      public string ModUser { get; set; }
   }
}
