namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A parameter in a parameter group (Name is the group's).
   /// </summary>
   [Serializable]
   public class ParamGroupParamData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      public string ParamName { get; set; }
      public string ModUser { get; set; }
   }
}
