// Stand-in for ReflectionIT's WizardHeader: the band at the top of a wizard page that shows the
// page's title (Text) on the left and its Image on the right, over a line that parts it from the page.
using System.Drawing;
using System.Windows.Forms;

namespace ReflectionIT.Common.Windows.Forms
{
   public class WizardHeader : Control
   {
      private Image image;

      public WizardHeader()
      {
         SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
      }

      public Image Image
      {
         get { return image; }
         set { image = value; Invalidate(); }
      }

      protected override void OnTextChanged(System.EventArgs e)
      {
         base.OnTextChanged(e);
         Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         int right = ClientSize.Width;
         if (image != null)
         {
            right -= image.Width + 8;
            e.Graphics.DrawImage(image, right, (ClientSize.Height - image.Height) / 2, image.Width, image.Height);
         }
         TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(12, 0, right - 12, ClientSize.Height), ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
         e.Graphics.DrawLine(SystemPens.ControlDark, 0, ClientSize.Height - 1, ClientSize.Width, ClientSize.Height - 1);
      }
   }
}
