namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// A parameter group: the parameters an object uses.
   /// </summary>
   [Serializable]
   public class ParamGroupData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      /// <summary>ParamGroupParamData keyed by AppName + Name + ParamName.</summary>
      public SortedList ParamGroupParams { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }
}
