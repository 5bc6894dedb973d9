namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// One operation of a step, at its place in the sequence.
   /// </summary>
   [Serializable]
   public class StepOperationData : IData
   {
      public string AppName { get; set; }
      public string StepName { get; set; }
      public string OperationName { get; set; }
      public int SeqNbr { get; set; }
      public string ModUser { get; set; }
   }
}
