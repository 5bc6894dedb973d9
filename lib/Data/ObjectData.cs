namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// What operations, steps and jobs (the objects a schedule runs) have in common: their
   /// schedule, the run times the server keeps for them, and the last change.
   /// </summary>
   [Serializable]
   public abstract class ObjectData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public bool Enabled { get; set; }
      public bool RunOnce { get; set; }
      /// <summary>The schedule's name, or "&lt;none&gt;".</summary>
      public string SchedName { get; set; }
      public bool ScheduleEnabled { get; set; }
      /// <summary>The schedule's next run; ScheduleData.LowDate or earlier when none.</summary>
      public DateTime NextRunDate { get; set; }
      public DateTime ScheduleStartTime { get; set; }
      public ScheduleRecurringOptions RunBetween { get; set; }
      /// <summary>The parameter group the object uses.</summary>
      public string ParamList { get; set; }
      /// <summary>Start of the last run.</summary>
      public DateTime DateTime { get; set; }
      /// <summary>End of the last run.</summary>
      public DateTime CompletedDateTime { get; set; }
      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }
}
