namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A computer in a computer group.
   /// </summary>
   [Serializable]
   public class ComputerGroupComputerData : IData
   {
      public string AppName { get; set; }
      public string GroupName { get; set; }
      public string ComputerName { get; set; }
      public bool Enabled { get; set; }
      /// <summary>How many operations may run on it at once (Round Robin).</summary>
      public int MaxOperations { get; set; }
      public string Status { get; set; }
      public string ModUser { get; set; }
   }
}
