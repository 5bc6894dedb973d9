namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A user account known to the server.
   /// </summary>
   [Serializable]
   public class UserProfileData : IData
   {
      public string Account { get; set; }
   }
}
