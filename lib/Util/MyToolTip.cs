namespace AlneNo.SmartBatch.Util
{
   using System.Windows.Forms;

   /// <summary>
   /// One tool tip shared by the program's controls.
   /// </summary>
   public static class MyToolTip
   {
      private static readonly ToolTip toolTip = new ToolTip();

      public static void SetToolTip(Control control, string text)
      {
         toolTip.SetToolTip(control, text);
      }
   }
}
