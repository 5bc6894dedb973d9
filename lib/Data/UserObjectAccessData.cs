namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// An object (or, for ObjectTypes.File, the files matching Match in ObjectName) that an
   /// end user may use.
   /// </summary>
   [Serializable]
   public class UserObjectAccessData : IData
   {
      public string AppName { get; set; }
      public string DomainName { get; set; }
      public string UserName { get; set; }
      public ObjectTypes ObjectType { get; set; }
      public string ObjectName { get; set; }
      public string Match { get; set; }
      public string ModUser { get; set; }
   }
}
