namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// A parameter: a named value put into operations' texts.
   /// </summary>
   [Serializable]
   public class ParamData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public string ParamValue { get; set; }
      /// <summary>Whether the value is shown masked.</summary>
      public bool Hide { get; set; }
      public string FormatMethod { get; set; }
      public string ValidateMethod { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }
}
