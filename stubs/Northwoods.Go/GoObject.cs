// Stand-in for Northwoods.Go's GoObject: the base of every part a GoView draws (bounds, spots,
// paint and the click, double-click and hover hooks that nodes override).
using System.Drawing;

namespace Northwoods.Go
{
   public class GoObject
   {
      // Spots number the 3x3 grid of a rectangle row by row (1 top-left .. 9 bottom-right); a side
      // is its middle point. NoSpot leaves the point to the caller (a link meets the edge).
      public const int NoSpot = 0;
      public const int MiddleTop = 2;
      public const int MiddleBottom = 8;
      public const int TopSide = 2;
      public const int LeftSide = 4;
      internal const int Middle = 5;
      public const int RightSide = 6;
      public const int BottomSide = 8;

      private RectangleF bounds;
      internal GoDocument document;

      public GoObject Parent { get; internal set; }
      public bool Selectable { get; set; } = true;
      public bool Editable { get; set; }
      public virtual object UserObject { get; set; }

      internal GoDocument Document
      {
         get { return Parent != null ? Parent.Document : document; }
      }

      public virtual RectangleF Bounds
      {
         get { return bounds; }
         set
         {
            if (bounds == value) return;
            bounds = value;
            Changed();
         }
      }

      public PointF Position
      {
         get { return Bounds.Location; }
         set { Bounds = new RectangleF(value, Size); }
      }

      public PointF Location
      {
         get { return Position; }
      }

      public SizeF Size
      {
         get { return Bounds.Size; }
         set { Bounds = new RectangleF(Position, value); }
      }

      public float Width { get { return Bounds.Width; } }
      public float Height { get { return Bounds.Height; } }
      public float Left { get { return Bounds.Left; } }
      public float Top { get { return Bounds.Top; } }

      internal static PointF SpotOf(RectangleF r, int spot)
      {
         if (spot == NoSpot) spot = Middle;
         return new PointF(r.X + r.Width * ((spot - 1) % 3) / 2, r.Y + r.Height * ((spot - 1) / 3) / 2);
      }

      internal PointF GetSpotLocation(int spot)
      {
         return SpotOf(Bounds, spot);
      }

      /// <summary>Moves the object so that its spot lies on the point.</summary>
      public void SetSpotLocation(int spot, PointF p)
      {
         PointF s = GetSpotLocation(spot);
         Position = new PointF(Position.X + p.X - s.X, Position.Y + p.Y - s.Y);
      }

      public void SetSpotLocation(int spot, GoObject other, int otherSpot)
      {
         SetSpotLocation(spot, other.GetSpotLocation(otherSpot));
      }

      /// <summary>Tells the group that holds this object, and the views of its document.</summary>
      internal void Changed()
      {
         GoGroup g = Parent as GoGroup;
         if (g != null) g.ChildChanged(this);
         GoDocument doc = Document;
         if (doc != null) doc.Update();
      }

      internal virtual bool ContainsPoint(PointF p)
      {
         return Bounds.Contains(p);
      }

      public virtual void Paint(Graphics g, GoView view)
      {
      }

      /// <summary>The text the view shows when the mouse rests on the object; null shows none.</summary>
      public virtual string GetToolTip(GoView view)
      {
         return null;
      }

      // Hooks the view calls on the object under the mouse; true means the object handled it.
      public virtual bool OnContextClick(GoInputEventArgs evt, GoView view)
      {
         return false;
      }

      public virtual bool OnDoubleClick(GoInputEventArgs evt, GoView view)
      {
         return false;
      }

      public virtual bool OnEnterLeave(GoObject from, GoObject to, GoView view)
      {
         return false;
      }
   }
}
