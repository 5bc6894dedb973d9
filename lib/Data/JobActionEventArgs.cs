namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// What is done to a job.
   /// </summary>
   [Serializable]
   public class JobActionEventArgs : EventArgs
   {
      public ObjectAction Action { get; set; }
   }
}
