namespace AlneNo.SmartBatch.Util
{
   /// <summary>
   /// The kinds of object that an application group holds, by name (tree node keys, runbooks).
   /// </summary>
   public enum GroupCategoryType
   {
      Operation,
      Step
   }
}
