// Stand-in for Northwoods.Go's GoView and GoSelection: a scrolling WinForms control that draws
// its GoDocument (links beneath the other objects) at a scale, selects and drags objects, zooms,
// prints, calls the context-click, double-click and enter/leave hooks of the object under the
// mouse, and raises ObjectHover (and shows the object's tooltip) when the mouse rests.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Northwoods.Go
{
   /// <summary>
   /// This stub handles no keys, so Delete, the arrow keys and the Ctrl shortcuts that
   /// Northwoods.Go's GoView acts on do nothing here.
   /// </summary>
   public class GoView : ScrollableControl
   {
      private readonly Timer hoverTimer = new Timer();
      private readonly ToolTip toolTip = new ToolTip();
      private float docScale = 1F;
      private GoObject entered;
      private Point mouse;
      private PointF dragFrom;
      private bool dragging;

      public GoView()
      {
         Document = new GoDocument();
         Selection = new GoSelection(this);
         Document.Changed += Document_Changed;
         hoverTimer.Tick += HoverTimer_Tick;
         AutoScroll = true;
         DoubleBuffered = true;
         ResizeRedraw = true;
      }

      public GoDocument Document { get; private set; }
      public GoSelection Selection { get; private set; }

      /// <summary>The images of iconic nodes that name no image list of their own.</summary>
      public ImageList ImageList { get; set; }

      // This view neither draws new links nor edits text, so these two only keep the setting.
      public bool AllowLink { get; set; }
      public bool AllowEdit { get; set; }

      /// <summary>True moves dragged objects with the mouse; false moves them when the button is let go.</summary>
      public bool DragsRealtime { get; set; }

      public Color PrimarySelectionColor { get; set; } = Color.Chartreuse;
      public Color SecondarySelectionColor { get; set; } = Color.Cyan;
      public float BoundingHandlePenWidth { get; set; } = 1F;
      public BorderStyle BorderStyle { get; set; }
      public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;

      /// <summary>Milliseconds the mouse rests before ObjectHover.</summary>
      public int HoverDelay
      {
         get { return hoverTimer.Interval; }
         set { hoverTimer.Interval = Math.Max(1, value); }
      }

      public event GoObjectEventHandler ObjectHover;

      public float DocScale
      {
         get { return docScale; }
         set
         {
            docScale = value;
            UpdateExtent();
            Invalidate();
         }
      }

      /// <summary>The document point at the view's top-left corner.</summary>
      public PointF DocPosition
      {
         get
         {
            RectangleF r = Extent();
            return new PointF(r.X - AutoScrollPosition.X / docScale, r.Y - AutoScrollPosition.Y / docScale);
         }
         set
         {
            RectangleF r = Extent();
            AutoScrollPosition = new Point((int) ((value.X - r.X) * docScale), (int) ((value.Y - r.Y) * docScale));
            Invalidate();
         }
      }

      // The scrolled area: the document's TopLeft and Size, grown to hold every object.
      private RectangleF Extent()
      {
         return RectangleF.Union(new RectangleF(Document.TopLeft, Document.Size), Document.ComputeBounds());
      }

      private void UpdateExtent()
      {
         RectangleF r = Extent();
         AutoScrollMinSize = new Size((int) (r.Width * docScale), (int) (r.Height * docScale));
      }

      private void Document_Changed(object sender, EventArgs e)
      {
         Selection.items.RemoveAll(o => o.Document != Document);
         UpdateExtent();
         Invalidate();
      }

      private PointF ToDoc(Point p)
      {
         PointF o = DocPosition;
         return new PointF(o.X + p.X / docScale, o.Y + p.Y / docScale);
      }

      private IEnumerable<GoObject> InPaintOrder()
      {
         return Document.Where(o => o is GoLink).Concat(Document.Where(o => !(o is GoLink)));
      }

      private GoObject Pick(PointF p)
      {
         return InPaintOrder().Reverse().FirstOrDefault(o => o.ContainsPoint(p));
      }

      private void PaintObjects(Graphics g)
      {
         foreach (GoObject o in InPaintOrder()) o.Paint(g, this);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Graphics g = e.Graphics;
         PointF o = DocPosition;
         g.ScaleTransform(docScale, docScale);
         g.TranslateTransform(-o.X, -o.Y);
         PaintObjects(g);
         foreach (GoObject s in Selection.items)
         {
            using (Pen p = new Pen(s == Selection.First ? PrimarySelectionColor : SecondarySelectionColor, BoundingHandlePenWidth))
            {
               RectangleF r = s.Bounds;
               g.DrawRectangle(p, r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
            }
         }
         g.ResetTransform();
         if (BorderStyle != BorderStyle.None)
         {
            ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle == BorderStyle.Fixed3D ? Border3DStyle : Border3DStyle.Flat);
         }
      }

      protected override void OnScroll(ScrollEventArgs se)
      {
         base.OnScroll(se);
         Invalidate();
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         Focus();
         GoObject o = Pick(ToDoc(e.Location));
         if (e.Button == MouseButtons.Left)
         {
            if (o == null || !o.Selectable) Selection.Clear();
            else if (!Selection.items.Contains(o)) Selection.Select(o);
            dragFrom = ToDoc(e.Location);
            dragging = o != null && o.Selectable;
         }
         else if (e.Button == MouseButtons.Right && o != null)
         {
            o.OnContextClick(new GoInputEventArgs(e.Location), this);
         }
         base.OnMouseDown(e);
      }

      protected override void OnMouseDoubleClick(MouseEventArgs e)
      {
         GoObject o = Pick(ToDoc(e.Location));
         if (e.Button == MouseButtons.Left && o != null) o.OnDoubleClick(new GoInputEventArgs(e.Location), this);
         base.OnMouseDoubleClick(e);
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
         PointF p = ToDoc(e.Location);
         if (dragging && e.Button == MouseButtons.Left && DragsRealtime) MoveSelection(p);
         GoObject o = Pick(p);
         if (o != entered)
         {
            if (entered != null) entered.OnEnterLeave(entered, o, this);
            if (o != null) o.OnEnterLeave(entered, o, this);
            entered = o;
            toolTip.Hide(this);
         }
         mouse = e.Location;
         hoverTimer.Stop();
         hoverTimer.Start();
         base.OnMouseMove(e);
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         if (dragging && e.Button == MouseButtons.Left) MoveSelection(ToDoc(e.Location));
         dragging = false;
         base.OnMouseUp(e);
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         hoverTimer.Stop();
         toolTip.Hide(this);
         base.OnMouseLeave(e);
      }

      private void MoveSelection(PointF p)
      {
         foreach (GoObject s in Selection.items.Where(s => !(s is GoLink)))
         {
            s.Position = new PointF(s.Position.X + p.X - dragFrom.X, s.Position.Y + p.Y - dragFrom.Y);
         }
         dragFrom = p;
      }

      private void HoverTimer_Tick(object sender, EventArgs e)
      {
         hoverTimer.Stop();
         GoObject o = Pick(ToDoc(mouse));
         if (o == null) return;
         if (ObjectHover != null) ObjectHover(this, new GoObjectEventArgs(o, mouse));
         string tip = o.GetToolTip(this);
         if (!string.IsNullOrEmpty(tip)) toolTip.Show(tip, this, mouse.X + 12, mouse.Y + 16);
      }

      /// <summary>Scales and scrolls so that every object fits in the view.</summary>
      public void RescaleToFit()
      {
         RectangleF b = Document.ComputeBounds();
         if (b.Width <= 0 || b.Height <= 0) return;
         DocScale = Math.Min(ClientSize.Width / b.Width, ClientSize.Height / b.Height);
         DocPosition = b.Location;
      }

      /// <summary>Scrolls by the given number of pages (negative: left or up).</summary>
      public void ScrollPage(float dx, float dy)
      {
         Point p = AutoScrollPosition;
         AutoScrollPosition = new Point(Math.Max(0, (int) (-p.X + dx * ClientSize.Width)), Math.Max(0, (int) (-p.Y + dy * ClientSize.Height)));
         Invalidate();
      }

      public void Print()
      {
         using (PrintDocument pd = MakePrintDocument())
         using (PrintDialog d = new PrintDialog { Document = pd, UseEXDialog = true })
         {
            if (d.ShowDialog(this) == DialogResult.OK) pd.Print();
         }
      }

      public void PrintPreview()
      {
         using (PrintDocument pd = MakePrintDocument())
         using (PrintPreviewDialog d = new PrintPreviewDialog { Document = pd })
         {
            d.ShowDialog(this);
         }
      }

      // One page holding the whole diagram, shrunk to the margins when it is larger.
      private PrintDocument MakePrintDocument()
      {
         PrintDocument pd = new PrintDocument();
         // Everything goes on one page here, shrunk to fit the margins; Northwoods.Go's GoView
         // spreads a large diagram over several pages.
         pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
         {
            RectangleF b = Document.ComputeBounds();
            Rectangle m = e.MarginBounds;
            float scale = b.Width <= 0 || b.Height <= 0 ? 1F : Math.Min(1F, Math.Min(m.Width / b.Width, m.Height / b.Height));
            e.Graphics.TranslateTransform(m.X, m.Y);
            e.Graphics.ScaleTransform(scale, scale);
            e.Graphics.TranslateTransform(-b.X, -b.Y);
            PaintObjects(e.Graphics);
         };
         return pd;
      }
   }

   public class GoSelection
   {
      private readonly GoView view;
      internal readonly List<GoObject> items = new List<GoObject>();

      internal GoSelection(GoView view)
      {
         this.view = view;
      }

      /// <summary>The primary selection; null when nothing is selected.</summary>
      public GoObject First
      {
         get { return items.Count == 0 ? null : items[0]; }
      }

      public void Add(GoObject obj)
      {
         if (!items.Contains(obj)) items.Add(obj);
         view.Invalidate();
      }

      /// <summary>Makes the object the only selected one.</summary>
      public void Select(GoObject obj)
      {
         items.Clear();
         Add(obj);
      }

      /// <summary>
      /// This is internal in this stub; in Northwoods.Go, Clear is a public member of GoSelection.
      /// </summary>
      internal void Clear()
      {
         items.Clear();
         view.Invalidate();
      }
   }
}
