namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// An application group: the objects of one application.
   /// </summary>
   [Serializable]
   public class ApplicationData : IData
   {
      public string AppName { get; set; }
      public string Description { get; set; }
   }
}
