// Stand-in for Northwoods.Go's GoGroup and GoNode: an object made of parts that move together and
// are laid out again when one of them changes; a node adds the tooltip text.
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
   public class GoGroup : GoObject
   {
      private readonly List<GoObject> children = new List<GoObject>();
      private bool busy;

      /// <summary>Set while the parts are being built; LayoutChildren overrides check it.</summary>
      public bool Initializing { get; set; }

      /// <summary>
      /// Puts a part in place of another (either may be null; the caller's field already holds the
      /// new one, for LayoutChildren); a background goes behind the other parts.
      /// </summary>
      internal T Replace<T>(T old, T now, bool behind = false) where T : GoObject
      {
         if (old != null)
         {
            children.Remove(old);
            old.Parent = null;
         }
         if (now != null)
         {
            children.Insert(behind ? 0 : children.Count, now);
            now.Parent = this;
         }
         ChildChanged(now);
         return now;
      }

      /// <summary>The union of the parts; setting it moves every part by the same offset.</summary>
      public override RectangleF Bounds
      {
         get
         {
            if (children.Count == 0) return base.Bounds;
            RectangleF r = children[0].Bounds;
            foreach (GoObject c in children) r = RectangleF.Union(r, c.Bounds);
            return r;
         }
         set
         {
            PointF old = Bounds.Location;
            busy = true;
            foreach (GoObject c in children)
               c.Position = new PointF(c.Position.X + value.X - old.X, c.Position.Y + value.Y - old.Y);
            busy = false;
            base.Bounds = value;
         }
      }

      internal void ChildChanged(GoObject child)
      {
         if (!busy)
         {
            busy = true;
            LayoutChildren(child);
            busy = false;
         }
         Changed();
      }

      /// <summary>Places the parts after one of them (or, for null, any) has changed.</summary>
      public virtual void LayoutChildren(GoObject childchanged)
      {
      }

      public override void Paint(Graphics g, GoView view)
      {
         foreach (GoObject c in children) c.Paint(g, view);
      }
   }

   public class GoNode : GoGroup
   {
      public string ToolTipText { get; set; }

      public override string GetToolTip(GoView view)
      {
         return ToolTipText;
      }
   }
}
