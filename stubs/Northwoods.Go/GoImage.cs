// Stand-in for Northwoods.Go's GoImage: a picture drawn in its bounds, read from a file (Name) or
// taken from an image list by index.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Northwoods.Go
{
   public class GoImage : GoObject
   {
      private string name;
      private Image image;

      internal ImageList ImageList;
      internal int Index = -1;

      /// <summary>The image file; a file that does not exist leaves the image empty.</summary>
      public string Name
      {
         get { return name; }
         set
         {
            name = value;
            image = File.Exists(value) ? Image.FromFile(value) : null;
            Changed();
         }
      }

      public override void Paint(Graphics g, GoView view)
      {
         Image img = image;
         ImageList list = ImageList ?? (view != null ? view.ImageList : null);
         if (img == null && list != null && Index >= 0 && Index < list.Images.Count)
         {
            img = list.Images[Index];
         }
         if (img != null) g.DrawImage(img, Bounds);
      }
   }
}
