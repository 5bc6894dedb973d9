// Stand-in for ComponentGo.Calendars' ResourceScheduler: a control with one row per resource (its
// label on the left) and a time axis from MinDate to MaxDate, one column per HoursResolution step.
// It draws each appointment as a bar on its resource's row, selects the bar that is clicked, shows
// a bar's tooltip on hover, scrolls, and prints itself.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentGo.Calendars.Common;

namespace ComponentGo.Calendars
{
   public enum HoursResolutions { Week, Day, HalfDay, Hour, Minute30, Minute15, Minute10, Minute5, Minute1 }

   /// <summary>ResourceView prints the part on screen; ResourceViewExpanded fits the whole range to the page.</summary>
   public enum PrintingMode { ResourceView, ResourceViewExpanded }

   public class ResourceScheduler : ScrollableControl
   {
      private const int RowHeight = 22, ColumnWidth = 48, WorkStart = 8, WorkEnd = 17;
      // Minutes of one column, in the order of HoursResolutions.
      private static readonly int[] StepMinutes = { 7 * 1440, 1440, 720, 60, 30, 15, 10, 5, 1 };

      private readonly ToolTip toolTip = new ToolTip();
      private DateTime minDate = DateTime.Today, maxDate = DateTime.Today.AddDays(7);
      private HoursResolutions hoursResolution = HoursResolutions.Hour;
      private bool dirty = true;
      private int[] rowOf = new int[0];   // the row of each resource, -1 when it is not shown
      private int rowCount;
      private Appointment hovered;

      public ResourceScheduler()
      {
         Appointments = new AppointmentCollection(this);
         Resources = new ResourceCollection(this);
         DateFont = Font;
         AutoScroll = true;
         DoubleBuffered = true;
         ResizeRedraw = true;
      }

      public event AppointmentEventHandler SelectionChanged;

      public AppointmentCollection Appointments { get; }
      public ResourceCollection Resources { get; }
      public ImageList ImageList { get; set; }
      public Font DateFont { get; set; }
      public int LeftResourceWidth { get; set; } = 150;
      public Color LineColor { get; set; } = Color.Gray;
      public Color DatesLabelColor { get; set; } = SystemColors.Control;
      public Color DatesLabelColorSecond { get; set; } = SystemColors.ControlLight;
      public Color ResourcesLabelColor { get; set; } = SystemColors.Control;
      public Color ResourcesLabelColorSecond { get; set; } = SystemColors.ControlLight;
      public Color WorkHourColor { get; set; } = Color.White;
      public Color WorkHourColorSecond { get; set; } = Color.White;
      public Color FreeHourColor { get; set; } = Color.WhiteSmoke;
      public PrintingMode PrintingMode { get; set; }

      public DateTime MinDate { get { return minDate; } set { minDate = value; Changed(); } }
      public DateTime MaxDate { get { return maxDate; } set { maxDate = value; Changed(); } }
      public HoursResolutions HoursResolution { get { return hoursResolution; } set { hoursResolution = value; Changed(); } }

      private long StepTicks => TimeSpan.TicksPerMinute * StepMinutes[(int)hoursResolution];
      private int Columns => Math.Max(0, (int)Math.Ceiling((maxDate - minDate).Ticks / (double)StepTicks));
      private int HeaderHeight => 2 * (DateFont.Height + 4);

      /// <summary>Prints the scheduler into bounds, as PrintingMode says.</summary>
      public void Print(Graphics g, Rectangle bounds)
      {
         EnsureLayout();
         if (PrintingMode == PrintingMode.ResourceViewExpanded)
            Draw(g, bounds, (bounds.Width - LeftResourceWidth) / (float)Math.Max(1, Columns), 0, 0);
         else
            Draw(g, bounds, ColumnWidth, -AutoScrollPosition.X, -AutoScrollPosition.Y);
      }

      internal void Changed()
      {
         dirty = true;
         Invalidate();
      }

      /// <summary>Gives the shown resources their rows and sizes the scrolled area.</summary>
      private void EnsureLayout()
      {
         if (!dirty)
            return;
         dirty = false;
         HashSet<int> used = new HashSet<int>();
         foreach (Appointment a in Appointments)
            used.Add(a.ResourceIndex);
         rowOf = new int[Resources.Count];
         rowCount = 0;
         for (int i = 0; i < rowOf.Length; i++)
            rowOf[i] = Resources[i].ForceEmpty || used.Contains(i) ? rowCount++ : -1;
         AutoScrollMinSize = new Size(LeftResourceWidth + Columns * ColumnWidth, HeaderHeight + rowCount * RowHeight);
      }

      private float X(DateTime t, float x0, float colW)
      {
         return x0 + (float)((t - minDate).Ticks / (double)StepTicks * colW);
      }

      private RectangleF Bar(Appointment a, float x0, int y0, float colW)
      {
         int row = a.ResourceIndex >= 0 && a.ResourceIndex < rowOf.Length ? rowOf[a.ResourceIndex] : -1;
         if (row < 0)
            return RectangleF.Empty;
         float x1 = X(a.AllDay ? a.DateBegin.Date : a.DateBegin, x0, colW);
         float x2 = X(a.AllDay ? a.DateEnd.Date.AddDays(1) : a.DateEnd, x0, colW);
         return new RectangleF(x1, y0 + row * RowHeight + 4, Math.Max(x2 - x1, 3), RowHeight - 8);
      }

      private Appointment AppointmentAt(Point p)
      {
         EnsureLayout();
         if (p.X < LeftResourceWidth || p.Y < HeaderHeight)
            return null;
         float x0 = LeftResourceWidth + AutoScrollPosition.X;
         int y0 = HeaderHeight + AutoScrollPosition.Y;
         for (int i = Appointments.Count - 1; i >= 0; i--)
            if (Bar(Appointments[i], x0, y0, ColumnWidth).Contains(p))
               return Appointments[i];
         return null;
      }

      /// <summary>Draws the scheduler into area, scrolled by (sx, sy), with columns colW wide.</summary>
      private void Draw(Graphics g, Rectangle area, float colW, int sx, int sy)
      {
         int left = LeftResourceWidth, header = HeaderHeight;
         float x0 = area.Left + left - sx;
         int y0 = area.Top + header - sy;
         Rectangle body = Rectangle.FromLTRB(area.Left + left, area.Top + header, area.Right, area.Bottom);
         Rectangle rows = Rectangle.FromLTRB(body.Left, body.Top, body.Right, Math.Max(body.Top, Math.Min(body.Bottom, y0 + rowCount * RowHeight)));
         int c0 = Math.Max(0, (int)Math.Floor((body.Left - x0) / colW));
         int c1 = Math.Min(Columns, (int)Math.Ceiling((body.Right - x0) / colW));
         bool daily = StepTicks >= TimeSpan.TicksPerDay;
         Region clip = g.Clip;
         using (Pen line = new Pen(LineColor), grid = new Pen(Color.FromArgb(64, LineColor)))
         using (Brush text = new SolidBrush(ForeColor))
         using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
         {
            // The cells: work hours alternate their two colours by day, the rest is free time.
            g.IntersectClip(rows);
            for (int c = c0; c < c1; c++)
            {
               DateTime t = minDate.AddTicks(c * StepTicks);
               bool free = t.DayOfWeek == DayOfWeek.Saturday || t.DayOfWeek == DayOfWeek.Sunday
                  || !daily && (t.Hour < WorkStart || t.Hour >= WorkEnd);
               Color color = free ? FreeHourColor : (t.Date - minDate.Date).Days % 2 == 0 ? WorkHourColor : WorkHourColorSecond;
               float x = X(t, x0, colW);
               using (Brush b = new SolidBrush(color))
                  g.FillRectangle(b, x, rows.Top, colW, rows.Height);
               if (colW >= 4)
                  g.DrawLine(grid, x, rows.Top, x, rows.Bottom);
            }
            for (int y = y0 + RowHeight; y <= rows.Bottom; y += RowHeight)
               g.DrawLine(grid, rows.Left, y, rows.Right, y);

            // The appointments, cut to the visible part (far-off dates would overflow the drawing).
            RectangleF visible = RectangleF.Inflate(body, 4, 4);
            for (int i = 0; i < Appointments.Count; i++)
            {
               Appointment a = Appointments[i];
               RectangleF bar = RectangleF.Intersect(Bar(a, x0, y0, colW), visible);
               if (bar.Width <= 0 || bar.Height <= 0)
                  continue;
               using (Brush b = new SolidBrush(a.BackColor))
                  g.FillRectangle(b, bar);
               bool selected = false;
               foreach (Appointment s in Appointments.Selected)
                  selected |= s == a;
               using (Pen border = selected ? new Pen(SystemColors.Highlight, 2) : new Pen(LineColor))
                  g.DrawRectangle(border, bar.X, bar.Y, bar.Width, bar.Height);
               for (int j = i + 1; a.LinkWithNext && j < Appointments.Count; j++)
                  if (Appointments[j].ResourceIndex == a.ResourceIndex)
                  {
                     RectangleF next = RectangleF.Intersect(Bar(Appointments[j], x0, y0, colW), visible);
                     if (next.Width > 0)
                        g.DrawLine(line, bar.Right, bar.Top + bar.Height / 2, next.Left, next.Top + next.Height / 2);
                     break;
                  }
            }

            // The header: a band of days over a band of column times.
            g.Clip = clip;
            g.IntersectClip(Rectangle.FromLTRB(body.Left, area.Top, area.Right, body.Top));
            int half = header / 2;
            for (DateTime d = minDate.Date; d < maxDate; d = d.AddDays(1))
            {
               RectangleF day = RectangleF.FromLTRB(X(d, x0, colW), area.Top, X(d.AddDays(1), x0, colW), area.Top + half);
               if (day.Right < body.Left || day.Left > body.Right)
                  continue;
               using (Brush b = new SolidBrush((d - minDate.Date).Days % 2 == 0 ? DatesLabelColor : DatesLabelColorSecond))
                  g.FillRectangle(b, day);
               g.DrawRectangle(grid, day.X, day.Y, day.Width, day.Height);
               g.DrawString(d.ToString("ddd d MMM yyyy"), DateFont, text, day, format);
            }
            using (Brush b = new SolidBrush(DatesLabelColor))
               g.FillRectangle(b, body.Left, area.Top + half, body.Width, header - half);
            for (int c = c0; c < c1 && colW >= 30; c++)
            {
               DateTime t = minDate.AddTicks(c * StepTicks);
               RectangleF cell = new RectangleF(X(t, x0, colW), area.Top + half, colW, header - half);
               g.DrawLine(grid, cell.Left, cell.Top, cell.Left, cell.Bottom);
               g.DrawString(t.ToString(daily ? "d MMM" : "HH:mm"), DateFont, text, cell, format);
            }

            // The resources' labels: image, text, then the sub-items.
            g.Clip = clip;
            g.IntersectClip(Rectangle.FromLTRB(area.Left, body.Top, body.Left, area.Bottom));
            for (int i = 0; i < rowOf.Length; i++)
            {
               if (rowOf[i] < 0)
                  continue;
               Resource r = Resources[i];
               Rectangle cell = new Rectangle(area.Left, y0 + rowOf[i] * RowHeight, left, RowHeight);
               if (cell.Bottom < body.Top || cell.Top > area.Bottom)
                  continue;
               using (Brush b = new SolidBrush(!r.BackColor.IsEmpty ? r.BackColor : rowOf[i] % 2 == 0 ? ResourcesLabelColor : ResourcesLabelColorSecond))
                  g.FillRectangle(b, cell);
               g.DrawLine(line, cell.Left, cell.Bottom, cell.Right, cell.Bottom);
               float x = cell.Left + 2;
               x = DrawLabel(g, r.ImageIndex, r.Text, x, cell, text, format);
               foreach (ResourceItem item in r.SubItems)
                  x = DrawLabel(g, item.ImageIndex, item.Text, x + 8, cell, text, format);
            }

            // The corner and the lines that part the labels from the cells.
            g.Clip = clip;
            using (Brush b = new SolidBrush(ResourcesLabelColor))
               g.FillRectangle(b, area.Left, area.Top, left, header);
            g.DrawLine(line, body.Left, area.Top, body.Left, area.Bottom);
            g.DrawLine(line, area.Left, body.Top, area.Right, body.Top);
         }
      }

      /// <summary>Draws an image (if any) and a text from x in cell; returns the x after them.</summary>
      private float DrawLabel(Graphics g, int imageIndex, string s, float x, Rectangle cell, Brush text, StringFormat format)
      {
         if (ImageList != null && imageIndex >= 0 && imageIndex < ImageList.Images.Count)
         {
            g.DrawImage(ImageList.Images[imageIndex], x, cell.Top + (cell.Height - ImageList.ImageSize.Height) / 2);
            x += ImageList.ImageSize.Width + 2;
         }
         float width = g.MeasureString(s ?? "", Font).Width;
         g.DrawString(s ?? "", Font, text, new RectangleF(x, cell.Top, width + 1, cell.Height), format);
         return x + width;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         EnsureLayout();
         Draw(e.Graphics, ClientRectangle, ColumnWidth, -AutoScrollPosition.X, -AutoScrollPosition.Y);
      }

      // The header and the labels stay in place, so a scroll redraws all.
      protected override void OnScroll(ScrollEventArgs se)
      {
         base.OnScroll(se);
         Invalidate();
      }

      protected override void OnMouseWheel(MouseEventArgs e)
      {
         base.OnMouseWheel(e);
         Invalidate();
      }

      /// <summary>A press (any button, so that a context menu acts on it) selects the bar under the pointer.</summary>
      protected override void OnMouseDown(MouseEventArgs e)
      {
         base.OnMouseDown(e);
         Appointment a = AppointmentAt(e.Location);
         if (Appointments.Select(a))
            SelectionChanged?.Invoke(this, new AppointmentEventArgs(a));
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         Appointment a = AppointmentAt(e.Location);
         if (a != hovered)
            toolTip.SetToolTip(this, (hovered = a)?.ToolTip);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
            toolTip.Dispose();
         base.Dispose(disposing);
      }
   }
}
