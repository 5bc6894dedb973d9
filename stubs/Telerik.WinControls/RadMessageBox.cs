// Stand-in for the vendor's message box (Telerik.WinControls.RadMessageBox, RadMessageIcon): shows the
// text in a Windows Forms message box and returns the button the user pressed.
using System.Windows.Forms;

namespace Telerik.WinControls
{
   public enum RadMessageIcon { None, Info, Question, Exclamation, Error, ExclamationTriangle }

   public static class RadMessageBox
   {
      public static DialogResult Show(string text) { return Show(null, text, "", MessageBoxButtons.OK); }

      public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(null, text, caption, buttons); }

      public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
      {
         return Show(null, text, caption, buttons, icon);
      }

      public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
      {
         return Show(owner, text, caption, buttons, RadMessageIcon.None);
      }

      public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
      {
         return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, owner);
      }

      public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
      {
         return Show(text, caption, buttons, icon, defaultButton, null);
      }

      static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton, IWin32Window owner)
      {
         // This stub shows the standard Windows Forms message box, unlike Telerik's RadMessageBox,
         // which shows its own themed dialog form.
         return MessageBox.Show(owner, text, caption, buttons, ToIcon(icon), defaultButton);
      }

      static MessageBoxIcon ToIcon(RadMessageIcon icon)
      {
         switch (icon)
         {
            case RadMessageIcon.Info: return MessageBoxIcon.Information;
            case RadMessageIcon.Question: return MessageBoxIcon.Question;
            case RadMessageIcon.Exclamation:
            case RadMessageIcon.ExclamationTriangle: return MessageBoxIcon.Exclamation;
            case RadMessageIcon.Error: return MessageBoxIcon.Error;
            default: return MessageBoxIcon.None;
         }
      }
   }
}
