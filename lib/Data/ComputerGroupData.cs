namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// A computer group: the computers an operation may run on, and how one is chosen.
   /// </summary>
   [Serializable]
   public class ComputerGroupData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public ComputerGroupType Type { get; set; }
      /// <summary>ComputerGroupComputerData, in the order shown.</summary>
      public ArrayList Computers { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }

   /// <summary>
   /// How a group's computers share its operations: all run them, one by one in turn, or
   /// each keeps the applications it runs ("Application Grid").
   /// </summary>
   public enum ComputerGroupType
   {
      All,
      Round_Robin,
      Grid_Application_Affinity
   }
}
