namespace AlneNo.SmartBatch.Util
{
   /// <summary>
   /// Named by an alias in FrmMain.4.cs; no member of it is used.
   /// </summary>
   public static class Tools
   {
   }
}
