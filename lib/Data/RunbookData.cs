namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A runbook page: the user's notes (HTML) on an object, under a category.
   /// </summary>
   [Serializable]
   public class RunbookData : IData
   {
      public string AppName { get; set; }
      public string ObjectName { get; set; }
      public string ObjectType { get; set; }
      public string Category { get; set; }
      public string UserText { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }
}
