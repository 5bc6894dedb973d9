namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// The server's settings: its database connection and the names of its services.
   /// </summary>
   [Serializable]
   public class ServerData : IData
   {
      public string Connect { get; set; }
      public string DatabaseUser { get; set; }
      public string DatabasePassword { get; set; }
      public string ESServiceName { get; set; }
      public string NSServiceName { get; set; }
      public string RAServiceName { get; set; }
   }
}
