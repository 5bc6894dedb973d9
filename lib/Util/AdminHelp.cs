namespace AlneNo.SmartBatch.Util
{
   using System.IO;
   using System.Windows.Forms;

   /// <summary>
   /// Opens the program's HTML help file (SbAdmin.chm beside the program) at a topic, a topic
   /// being a page named after a HelpTopics member ("Operations" is Operations.htm).
   /// </summary>
   public static class AdminHelp
   {
      private static string HelpFile
      {
         get { return Path.Combine(Application.StartupPath, "SbAdmin.chm"); }
      }

      /// <summary>
      /// Shows help now: the topic, or with HelpTypes.Index the index at that keyword.
      /// </summary>
      public static void MyHelp(Control owner, HelpTypes type, string topic)
      {
         if (type == HelpTypes.Index)
         {
            Help.ShowHelp(owner, HelpFile, HelpNavigator.KeywordIndex, topic);
         }
         else
         {
            Help.ShowHelp(owner, HelpFile, HelpNavigator.Topic, topic + ".htm");
         }
      }

      /// <summary>
      /// Makes F1 on control open the topic through helpProvider.
      /// </summary>
      public static void SetHelp(Control control, HelpProvider helpProvider, string topic)
      {
         helpProvider.HelpNamespace = HelpFile;
         helpProvider.SetHelpNavigator(control, HelpNavigator.Topic);
         helpProvider.SetHelpKeyword(control, topic + ".htm");
         helpProvider.SetShowHelp(control, true);
      }
   }
}
