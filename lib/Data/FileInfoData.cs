namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.IO;

   /// <summary>
   /// A file read on the server: its text and attributes.
   /// </summary>
   [Serializable]
   public class FileInfoData : IData
   {
      public string Contents { get; set; }
      public long Size { get; set; }
      public DateTime CreationTime { get; set; }
      public DateTime LastWriteTime { get; set; }
      public FileAttributes Attributes { get; set; }
   }
}
