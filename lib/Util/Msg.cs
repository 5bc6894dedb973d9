namespace AlneNo.SmartBatch.Util
{
   using System;
   using System.Collections;
   using System.Resources;
   using System.Text;
   using System.Windows.Forms;

   /// <summary>
   /// The program's message texts, kept by number in Messages.resx. A text holds {0}, {1}...
   /// for the values its caller passes.
   /// </summary>
   public static class Msg
   {
      /// <summary>
      /// The messages that are asked for by name; each value is the message's number.
      /// </summary>
      public enum MsgNum
      {
         DidNotConnect = 1040,
         ExecutiveTrialExpired = 1041,
         StartServer = 1042,
         InvalidMachineName = 1043,
         ConfirmCancelLogin = 1044
      }

      private static readonly ResourceManager texts =
         new ResourceManager("AlneNo.SmartBatch.Util.Messages", typeof(Msg).Assembly);

      /// <summary>
      /// Message number id with args put in its place holders.
      /// </summary>
      public static string GetMsg(int id, params object[] args)
      {
         return String.Format(texts.GetString(id.ToString()), args);
      }

      public static string GetMsg(MsgNum id, params object[] args)
      {
         return GetMsg((int)id, args);
      }

      /// <summary>
      /// The message named by a member of MsgNum, e.g. "ConfirmCancelLogin".
      /// </summary>
      public static string GetMsg(string name)
      {
         return GetMsg((MsgNum)Enum.Parse(typeof(MsgNum), name));
      }

      /// <summary>
      /// Shows a validation's errors, one a line, in one message box.
      /// </summary>
      public static void ShowErrors(IEnumerable errors)
      {
         StringBuilder text = new StringBuilder();
         foreach (object error in errors)
         {
            text.AppendLine(error.ToString());
         }
         MessageBox.Show(text.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
   }
}
