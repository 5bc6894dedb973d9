namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// An operator: where and when to notify one person.
   /// </summary>
   [Serializable]
   public class OperatorData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      /// <summary>The name before an update that renames the operator ("" for a new one).</summary>
      public string OriginalName { get; set; }
      public bool Enabled { get; set; }
      public string Location { get; set; }
      public string EmailAddress { get; set; }
      public EmailMessageFormat EmailFormat { get; set; }
      public string AlternateEmailAddress { get; set; }
      public EmailMessageFormat AlternateEmailFormat { get; set; }
      public string PagerEmailAddress { get; set; }
      public EmailMessageFormat PagerFormat { get; set; }
      public bool NotifyByEmail { get; set; }
      public bool NotifyByPager { get; set; }
      public bool NotifyByMsgr { get; set; }
      /// <summary>Bit n set when the operator is available on day n (Sunday 0).</summary>
      public short DaysAvailable { get; set; }
      // The hours of each day (only the time of day counts).
      public DateTime NotifySunBTime { get; set; }
      public DateTime NotifySunETime { get; set; }
      public DateTime NotifyMonBTime { get; set; }
      public DateTime NotifyMonETime { get; set; }
      public DateTime NotifyTueBTime { get; set; }
      public DateTime NotifyTueETime { get; set; }
      public DateTime NotifyWedBTime { get; set; }
      public DateTime NotifyWedETime { get; set; }
      public DateTime NotifyThuBTime { get; set; }
      public DateTime NotifyThuETime { get; set; }
      public DateTime NotifyFriBTime { get; set; }
      public DateTime NotifyFriETime { get; set; }
      public DateTime NotifySatBTime { get; set; }
      public DateTime NotifySatETime { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }

   public enum EmailMessageFormat
   {
      TEXT,
      HTML
   }
}
