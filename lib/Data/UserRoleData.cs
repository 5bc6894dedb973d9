namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A user in a security role.
   /// </summary>
   [Serializable]
   public class UserRoleData : IData
   {
      public string RoleName { get; set; }
      public string DomainName { get; set; }
      public string UserName { get; set; }
   }
}
