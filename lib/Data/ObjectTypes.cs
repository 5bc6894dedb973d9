namespace AlneNo.SmartBatch.Data
{
   /// <summary>
   /// The kinds of object; their names are the type texts shown and stored ("Operation"...).
   /// </summary>
   public enum ObjectTypes
   {
      Operation,
      Step,
      Job,
      Schedule,
      File
   }

   /// <summary>
   /// Why an object is run by hand.
   /// </summary>
   public enum ObjectAction
   {
      Add,
      Execute,
      ResumeFromHold
   }
}
