// Stand-in for Northwoods.Go's GoIconicNode: a node drawn as an icon with its label centred below
// and a port on the icon where links attach.
using System.Windows.Forms;

namespace Northwoods.Go
{
   public class GoIconicNode : GoNode
   {
      public GoImage Icon { get; private set; }
      public GoText Label { get; private set; }
      public GoPort Port { get; private set; }

      /// <summary>
      /// Builds the parts: the icon is image imgIndex of images (null: the ImageList of the view
      /// that draws the node) and the label shows name.
      /// </summary>
      public void Initialize(ImageList images, int imgIndex, string name)
      {
         Initializing = true;
         Icon = Replace(Icon, new GoImage { ImageList = images, Index = imgIndex });
         Label = Replace(Label, new GoText { Text = name });
         Port = Replace(Port, new GoPort());
         Initializing = false;
         LayoutChildren(null);
      }

      public override void LayoutChildren(GoObject childchanged)
      {
         if (Initializing) return;
         Label.SetSpotLocation(MiddleTop, Icon, MiddleBottom);
         Port.SetSpotLocation(Middle, Icon, Middle);
      }
   }
}
