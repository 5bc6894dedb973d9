// Stand-in for Northwoods.Go's GoLink and GoLabeledLink: a straight line drawn with a pen between
// two ports, with optional arrowheads and, for a labeled link, objects carried at its from end,
// middle and to end.
using System;
using System.Drawing;

namespace Northwoods.Go
{
   public class GoLink : GoObject
   {
      private IGoPort fromPort, toPort;
      private Pen pen = Pens.Black;

      public bool ToArrow { get; set; }
      public bool FromArrow { get; set; }

      public IGoPort FromPort
      {
         get { return fromPort; }
         set { fromPort = Attach(fromPort, value); }
      }

      public IGoPort ToPort
      {
         get { return toPort; }
         set { toPort = Attach(toPort, value); }
      }

      public Pen Pen
      {
         get { return pen; }
         set { pen = value; Changed(); }
      }

      private IGoPort Attach(IGoPort old, IGoPort now)
      {
         GoPort p = old as GoPort;
         if (p != null) p.links.Remove(this);
         p = now as GoPort;
         if (p != null) p.links.Add(this);
         Changed();
         return now;
      }

      public IGoPort GetOtherPort(IGoPort port)
      {
         return port == fromPort ? toPort : fromPort;
      }

      /// <summary>Where the line starts and ends; false while an end has no port.</summary>
      internal bool GetEnds(out PointF a, out PointF b)
      {
         a = b = PointF.Empty;
         GoPort f = fromPort as GoPort, t = toPort as GoPort;
         if (f == null || t == null) return false;
         Place(f);
         Place(t);
         a = End(f, f.FromSpot, t);
         b = End(t, t.ToSpot, f);
         return true;
      }

      // A port carried as a link's label moves with that link.
      private static void Place(GoPort p)
      {
         GoLabeledLink owner = p.Parent as GoLabeledLink;
         if (owner != null) owner.PositionLabels();
      }

      private static PointF End(GoPort p, int spot, GoPort other)
      {
         if (spot != NoSpot) return p.GetSpotLocation(spot);
         PointF c = p.GetSpotLocation(Middle), o = other.GetSpotLocation(Middle);
         float dx = o.X - c.X, dy = o.Y - c.Y;
         float t = Math.Min(1F, Math.Min(dx == 0 ? 1F : p.Width / 2 / Math.Abs(dx), dy == 0 ? 1F : p.Height / 2 / Math.Abs(dy)));
         return new PointF(c.X + dx * t, c.Y + dy * t);
      }

      /// <summary>Spans the two ends; a link follows its ports, so setting it does nothing.</summary>
      public override RectangleF Bounds
      {
         get
         {
            PointF a, b;
            if (!GetEnds(out a, out b)) return RectangleF.Empty;
            return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
         }
         set { }
      }

      internal override bool ContainsPoint(PointF p)
      {
         PointF a, b;
         if (!GetEnds(out a, out b)) return false;
         float dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
         float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
         float ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
         return ex * ex + ey * ey <= 16;
      }

      public override void Paint(Graphics g, GoView view)
      {
         PointF a, b;
         if (!GetEnds(out a, out b)) return;
         g.DrawLine(pen, a, b);
         if (ToArrow) Arrow(g, b, a);
         if (FromArrow) Arrow(g, a, b);
      }

      private void Arrow(Graphics g, PointF tip, PointF tail)
      {
         float dx = tip.X - tail.X, dy = tip.Y - tail.Y, len = (float) Math.Sqrt(dx * dx + dy * dy);
         if (len == 0) return;
         dx /= len;
         dy /= len;
         PointF back = new PointF(tip.X - 10 * dx, tip.Y - 10 * dy);
         using (Brush br = new SolidBrush(pen.Color))
         {
            g.FillPolygon(br, new[] { tip, new PointF(back.X - 4 * dy, back.Y + 4 * dx), new PointF(back.X + 4 * dy, back.Y - 4 * dx) });
         }
      }
   }

   public class GoLabeledLink : GoLink
   {
      private GoObject fromLabel, midLabel, toLabel;

      /// <summary>The line itself (this stand-in draws the line and carries the labels in one object).</summary>
      public GoLink RealLink
      {
         get { return this; }
      }

      public GoObject FromLabel
      {
         get { return fromLabel; }
         set { fromLabel = TakeLabel(value); }
      }

      public GoObject MidLabel
      {
         get { return midLabel; }
         set { midLabel = TakeLabel(value); }
      }

      public GoObject ToLabel
      {
         get { return toLabel; }
         set { toLabel = TakeLabel(value); }
      }

      // A label sits in one place only: taking it for one end leaves the place it had.
      private GoObject TakeLabel(GoObject label)
      {
         if (label != null)
         {
            if (fromLabel == label) fromLabel = null;
            if (midLabel == label) midLabel = null;
            if (toLabel == label) toLabel = null;
            label.Parent = this;
         }
         Changed();
         return label;
      }

      /// <summary>Centres the labels at a quarter, half and three quarters of the line.</summary>
      internal void PositionLabels()
      {
         PointF a, b;
         if (!GetEnds(out a, out b)) return;
         GoObject[] labels = { fromLabel, midLabel, toLabel };
         for (int i = 0; i < 3; i++)
         {
            if (labels[i] != null)
               labels[i].SetSpotLocation(Middle, new PointF(a.X + (b.X - a.X) * (i + 1) / 4, a.Y + (b.Y - a.Y) * (i + 1) / 4));
         }
      }

      internal override bool ContainsPoint(PointF p)
      {
         if (base.ContainsPoint(p)) return true;
         foreach (GoObject l in new[] { fromLabel, midLabel, toLabel })
            if (l != null && l.ContainsPoint(p)) return true;
         return false;
      }

      public override void Paint(Graphics g, GoView view)
      {
         base.Paint(g, view);
         PositionLabels();
         foreach (GoObject l in new[] { fromLabel, midLabel, toLabel })
            if (l != null) l.Paint(g, view);
      }
   }
}
