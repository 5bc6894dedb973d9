namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// An operator on an alert list.
   /// </summary>
   [Serializable]
   public class AlertOperatorData : IData
   {
      public string AppName { get; set; }
      public string AlertListName { get; set; }
      public string OperatorName { get; set; }
      public string ModUser { get; set; }
   }
}
