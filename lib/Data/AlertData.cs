namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Collections;

   /// <summary>
   /// An alert list: the operators notified together.
   /// </summary>
   [Serializable]
   public class AlertData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      /// <summary>The name before an update that renames the list ("" for a new list).</summary>
      public string OriginalName { get; set; }
      public string Description { get; set; }
      public bool SystemList { get; set; }
      /// <summary>AlertOperatorData keyed by AppName + AlertListName + OperatorName.</summary>
      public SortedList AlertOperators { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }
}
