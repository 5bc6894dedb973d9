// Stand-in for Northwoods.Go's GoTextNode: a node made of a label, an optional background drawn
// behind it and four ports (top, right, bottom, left) that its LayoutChildren places.
namespace Northwoods.Go
{
   public class GoTextNode : GoNode
   {
      private GoText label;
      private GoObject background;
      private GoPort top, right, bottom, left;

      public GoTextNode()
      {
         // This stub never makes a background, so Background starts null until it is set;
         // Northwoods.Go's GoTextNode starts with a rectangle drawn behind the label.
         Initializing = true;
         label = Replace(label, new GoText());
         top = Replace(top, new GoPort { FromSpot = TopSide, ToSpot = TopSide });
         right = Replace(right, new GoPort { FromSpot = RightSide, ToSpot = RightSide });
         bottom = Replace(bottom, new GoPort { FromSpot = BottomSide, ToSpot = BottomSide });
         left = Replace(left, new GoPort { FromSpot = LeftSide, ToSpot = LeftSide });
         Initializing = false;
         LayoutChildren(null);
      }

      public GoText Label
      {
         get { return label; }
      }

      public GoObject Background
      {
         get { return background; }
         set
         {
            var old = background;
            background = value;
            Replace(old, value, true);
         }
      }

      public GoPort TopPort
      {
         get { return top; }
      }

      public GoPort RightPort
      {
         get { return right; }
         set
         {
            var old = right;
            right = value;
            Replace(old, value);
         }
      }

      public GoPort BottomPort
      {
         get { return bottom; }
      }

      public GoPort LeftPort
      {
         get { return left; }
         set
         {
            var old = left;
            left = value;
            Replace(old, value);
         }
      }
   }
}
