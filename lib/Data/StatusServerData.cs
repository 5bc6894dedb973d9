namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A remote agent computer as the server sees it: its ping and its service's state.
   /// </summary>
   [Serializable]
   public class StatusServerData : IData
   {
      public string Computer { get; set; }
      /// <summary>Milliseconds; 0 when not pinged.</summary>
      public long PingTime { get; set; }
      public string PingStatus { get; set; }
      public string ScmStatus { get; set; }
   }
}
