namespace AlneNo.SmartBatch.Util
{
   /// <summary>
   /// Named by an alias in FrmMain.Statics.cs; no member of it is used.
   /// </summary>
   public static class Tools
   {
   }
}
