namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A file found on the server.
   /// </summary>
   [Serializable]
   public class FileReference : IData
   {
      public string Path { get; set; }
   }
}
