// Stand-in for Telerik Reporting's rendering: lays a report out as one long page (its title, then
// a ruled table of its column headers and rows) and draws it.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.Reporting.Drawing
{
   internal sealed class ReportPage : IDisposable
   {
      private const int Margin = 20, Pad = 4, MaxColumnWidth = 400;
      private const TextFormatFlags Cell = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
         | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;

      private readonly string title;
      private readonly string[][] rows;   // rows[0] holds the column headers
      private readonly int[] widths;
      private readonly int rowHeight, titleHeight;
      private readonly Font font, headerFont, titleFont;

      internal ReportPage(Report report, Font font)
      {
         DataTable table = report.GetTable();
         title = report.Title ?? "";
         this.font = font;
         headerFont = new Font(font, FontStyle.Bold);
         titleFont = new Font(font.FontFamily, font.Size * 1.6f, FontStyle.Bold);
         rows = new string[table.Rows.Count + 1][];
         rows[0] = new string[table.Columns.Count];
         widths = new int[table.Columns.Count];
         for (int c = 0; c < widths.Length; c++)
         {
            rows[0][c] = table.Columns[c].Caption;
            widths[c] = TextRenderer.MeasureText(rows[0][c], headerFont).Width;
         }
         for (int r = 1; r < rows.Length; r++)
         {
            rows[r] = new string[widths.Length];
            for (int c = 0; c < widths.Length; c++)
            {
               rows[r][c] = Convert.ToString(table.Rows[r - 1][c]);
               widths[c] = Math.Max(widths[c], TextRenderer.MeasureText(rows[r][c], font).Width);
            }
         }
         for (int c = 0; c < widths.Length; c++)
            widths[c] = Math.Min(widths[c], MaxColumnWidth) + 2 * Pad;
         rowHeight = font.Height + 2 * Pad;
         titleHeight = titleFont.Height * 2;
         int width = 0;
         foreach (int w in widths)
            width += w;
         Size = new Size(2 * Margin + Math.Max(width, TextRenderer.MeasureText(title, titleFont).Width),
            2 * Margin + titleHeight + rows.Length * rowHeight);
      }

      internal Size Size { get; }

      /// <summary>Draws the page with its top left corner at origin.</summary>
      internal void Paint(Graphics g, Point origin, Color foreColor)
      {
         int left = origin.X + Margin, top = origin.Y + Margin;
         TextRenderer.DrawText(g, title, titleFont, new Point(left, top), foreColor, TextFormatFlags.NoPrefix);
         RectangleF clip = g.ClipBounds;
         int width = Size.Width - 2 * Margin;
         for (int r = 0; r < rows.Length; r++)
         {
            int y = top + titleHeight + r * rowHeight;
            if (y + rowHeight < clip.Top || y > clip.Bottom)
               continue;
            if (r == 0)
               g.FillRectangle(SystemBrushes.Control, left, y, width, rowHeight);
            int x = left;
            for (int c = 0; c < widths.Length; c++)
            {
               TextRenderer.DrawText(g, rows[r][c], r == 0 ? headerFont : font,
                  new Rectangle(x + Pad, y, widths[c] - 2 * Pad, rowHeight), foreColor, Cell);
               x += widths[c];
            }
            g.DrawLine(SystemPens.ControlDark, left, y + rowHeight - 1, left + width, y + rowHeight - 1);
         }
      }

      public void Dispose()
      {
         headerFont.Dispose();
         titleFont.Dispose();
      }
   }
}
