// Stand-in for the vendor's chart control (Telerik.WinControls.UI.RadChartView, Telerik.Charting): a
// cartesian area with a categorical and a linear axis, bar series of categorical data points, the named
// palettes that colour them, and the legend. It draws the bars itself, grouped by category, with the
// title, the axes with their labels, the grid and the legend, and shows a point's value under the mouse.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.Charting
{
   /// <summary>
   /// This stub has only these two fit modes, while Telerik's AxisLabelFitMode also has MultiLine.
   /// </summary>
   public enum AxisLabelFitMode { None, Rotate }

   public enum AxisType { First, Second }

   public class DataPoint
   {
      /// <summary>Shown over the bar in place of the value when set.</summary>
      public object Label { get; set; }
   }

   public class CategoricalDataPoint : DataPoint
   {
      public CategoricalDataPoint() { }

      public CategoricalDataPoint(double value, object category)
      {
         Value = value;
         Category = category;
      }

      public double Value { get; set; }
      public object Category { get; set; }
   }
}

namespace Telerik.WinControls.UI
{
   public enum BarLabelModes { None, Top }

   public class PaletteEntry
   {
      public PaletteEntry(Color fill) { Fill = fill; }

      public Color Fill { get; private set; }
   }

   /// <summary>The colours that series (and, when set one by one, bars) take in turn.</summary>
   public class ChartPalette
   {
      public ChartPalette(params Color[] fills)
      {
         GlobalEntries = new ReadOnlyCollection<PaletteEntry>(fills.Select(c => new PaletteEntry(c)).ToList());
      }

      public ReadOnlyCollection<PaletteEntry> GlobalEntries { get; private set; }

      /// <summary>The known palette of this name, or null.</summary>
      public static ChartPalette FromKnownPalette(string name)
      {
         ChartPalette palette;
         return KnownPalette.all.TryGetValue(name ?? "", out palette) ? palette : null;
      }
   }

   /// <summary>The named palettes, eight colours each.</summary>
   public static class KnownPalette
   {
      internal static readonly Dictionary<string, ChartPalette> all = new Dictionary<string, ChartPalette>();

      static KnownPalette()
      {
         string[] table =
         {
            "Arctic 1F4E79 2E75B6 9DC3E6 BDD7EE 5B9BD5 DEEBF7 41719C A9CCE3",
            "Autumn A0522D D2691E CD853F 8B4513 DAA520 B8860B 800000 E9967A",
            "Cold 4682B4 5F9EA0 00CED1 1E90FF 6A5ACD 87CEEB 483D8B 20B2AA",
            "Flower DB7093 FF69B4 BA55D3 FFB6C1 9370DB EE82EE C71585 FFA07A",
            "Forest 228B22 2E8B57 6B8E23 556B2F 8FBC8F 006400 9ACD32 3CB371",
            "Grayscale 202020 404040 606060 808080 A0A0A0 B8B8B8 D0D0D0 505050",
            "Ground 8B4513 A0522D 6B4226 BC8F8F D2B48C 8B7355 CD853F 704214",
            "Lilac C8A2C8 9966CC B19CD9 DA70D6 8E4585 E6E6FA 7B68EE D8BFD8",
            "Metro 1BA1E2 A05000 339933 8CBF26 F09609 E671B8 A200FF E51400",
            "Natural 8F9779 C2B280 A9BA9D 6B8E23 D2B48C 87A96B 967117 BDB76B",
            "Pastel AEC6CF FFB347 77DD77 FDFD96 CB99C9 FF6961 B39EB5 FFD1DC",
            "Rainbow E40303 FF8C00 FFED00 008026 004DFF 750787 00BFFF FF1493",
            "Spring 90EE90 FFB7C5 98FB98 FFFACD 87CEFA DDA0DD 00FA9A F0E68C",
            "Summer FFD700 FF8C00 00BFFF 32CD32 FF6347 40E0D0 FFA500 1E90FF",
            "Warm FF4500 FF6347 FF8C00 FFA07A DC143C FFD700 B22222 F4A460",
            "Windows8 00A300 1E7145 FF0097 9F00A7 7E3878 603CBA 1D1D1D 2D89EF",
            "Sun FFD700 FFA500 FF8C00 FFC125 F4A460 FF7F50 EEDD82 DAA520",
         };
         foreach (string row in table)
         {
            string[] parts = row.Split(' ');
            all[parts[0]] = new ChartPalette(parts.Skip(1).Select(h => Color.FromArgb(Convert.ToInt32("FF" + h, 16))).ToArray());
         }
      }

      public static ChartPalette Arctic { get { return all["Arctic"]; } }
      public static ChartPalette Autumn { get { return all["Autumn"]; } }
      public static ChartPalette Cold { get { return all["Cold"]; } }
      public static ChartPalette Flower { get { return all["Flower"]; } }
      public static ChartPalette Forest { get { return all["Forest"]; } }
      public static ChartPalette Grayscale { get { return all["Grayscale"]; } }
      public static ChartPalette Ground { get { return all["Ground"]; } }
      public static ChartPalette Lilac { get { return all["Lilac"]; } }
      public static ChartPalette Metro { get { return all["Metro"]; } }
      public static ChartPalette Natural { get { return all["Natural"]; } }
      public static ChartPalette Pastel { get { return all["Pastel"]; } }
      public static ChartPalette Rainbow { get { return all["Rainbow"]; } }
      public static ChartPalette Spring { get { return all["Spring"]; } }
      public static ChartPalette Summer { get { return all["Summer"]; } }
      public static ChartPalette Warm { get { return all["Warm"]; } }
      public static ChartPalette Windows8 { get { return all["Windows8"]; } }
      public static ChartPalette Sun { get { return all["Sun"]; } }
   }

   public abstract class Axis
   {
      public Color ForeColor { get; set; }
      /// <summary>
      /// Title is stored but never drawn, because OnPaint shows no axis titles, unlike Telerik's
      /// RadChartView, which shows an axis Title beside its axis.
      /// </summary>
      public string Title { get; set; }
      /// <summary>
      /// IsPrimary, AxisType and BorderBoxStyle are kept but not read: OnPaint always uses the
      /// first CategoricalAxis and the first LinearAxis in Axes, whatever these say, where Telerik
      /// places a secondary axis by them.
      /// </summary>
      public bool IsPrimary { get; set; }
      public AxisType AxisType { get; set; }
      public AxisLabelFitMode LabelFitMode { get; set; }
      public double LabelRotationAngle { get; set; }
      public BorderBoxStyle BorderBoxStyle { get; set; }
   }

   public class CategoricalAxis : Axis
   {
   }

   /// <summary>The value axis; without a Maximum it reaches the largest value, without a MajorStep it has five steps.</summary>
   public class LinearAxis : Axis
   {
      internal double? maximum;

      /// <summary>
      /// Minimum is never worked out from the data here. It stays 0 unless set, and OnPaint clamps
      /// each value to it. A value of -5 with Minimum 0 gives top and zero both at y(0), so the bar
      /// has no height, whereas Telerik's LinearAxis widens its range to fit negative data.
      /// </summary>
      public double Minimum { get; set; }
      public double Maximum { get { return maximum ?? 0; } set { maximum = value; } }
      public double MajorStep { get; set; }
      /// <summary>
      /// TickOrigin is kept but not read, and the ticks always start at Minimum.
      /// </summary>
      public double? TickOrigin { get; set; }
   }

   public class CartesianGrid
   {
      public bool DrawHorizontalFills { get; set; } = true;
      public bool DrawVerticalFills { get; set; } = true;
      public bool DrawVerticalStripes { get; set; } = true;
   }

   public class ChartView
   {
      internal RadChartView chart;
      ChartPalette palette;

      public ChartPalette Palette
      {
         get { return palette; }
         set { palette = value; Changed(chart); }
      }

      internal static void Changed(RadChartView chart) { if (chart != null) chart.Invalidate(); }
   }

   public class CartesianArea
   {
      public CartesianArea() { View = new ChartView(); GridDesign = new CartesianGrid(); }

      public ChartView View { get; private set; }
      public CartesianGrid GridDesign { get; private set; }
      public bool ShowGrid { get; set; }
   }

   /// <summary>The look of one bar; an empty colour leaves the series colour or no border.</summary>
   public class DataPointElement
   {
      readonly ChartSeries series;
      Color backColor, borderColor;

      internal DataPointElement(ChartSeries series) { this.series = series; }

      public Color BackColor { get { return backColor; } set { backColor = value; ChartView.Changed(series.chart); } }
      public Color BorderColor { get { return borderColor; } set { borderColor = value; ChartView.Changed(series.chart); } }
   }

   public class DataPointCollection : Collection<DataPoint>
   {
      readonly ChartSeries series;

      internal DataPointCollection(ChartSeries series) { this.series = series; }

      public void AddRange(IEnumerable<DataPoint> points) { foreach (DataPoint p in points) Add(p); }

      protected override void InsertItem(int index, DataPoint item)
      {
         base.InsertItem(index, item);
         series.children.Insert(index, new DataPointElement(series));
         ChartView.Changed(series.chart);
      }

      protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); ChartView.Changed(series.chart); }

      protected override void RemoveItem(int index)
      {
         base.RemoveItem(index);
         series.children.RemoveAt(index);
         ChartView.Changed(series.chart);
      }

      protected override void ClearItems()
      {
         base.ClearItems();
         series.children.Clear();
         ChartView.Changed(series.chart);
      }
   }

   public abstract class ChartSeries
   {
      internal RadChartView chart;
      internal readonly List<DataPointElement> children = new List<DataPointElement>();

      protected ChartSeries()
      {
         DataPoints = new DataPointCollection(this);
         Children = new ReadOnlyCollection<DataPointElement>(children);
         IsVisibleInLegend = true;
      }

      public string Name { get; set; }
      public string LegendTitle { get; set; }
      public bool IsVisibleInLegend { get; set; }
      public Axis HorizontalAxis { get; set; }
      public Axis VerticalAxis { get; set; }
      public DataPointCollection DataPoints { get; private set; }

      /// <summary>One element per data point, in the same order.</summary>
      public ReadOnlyCollection<DataPointElement> Children { get; private set; }
   }

   public class BarSeries : ChartSeries
   {
      public BarSeries() { }

      /// <summary>The two names are the fields of a bound data source, which no caller binds.</summary>
      public BarSeries(string valueMember, string categoryMember) { }

      public BarLabelModes LabelMode { get; set; }
   }

   public class ChartSeriesCollection : Collection<ChartSeries>
   {
      readonly RadChartView chart;

      internal ChartSeriesCollection(RadChartView chart) { this.chart = chart; }

      public void AddRange(IEnumerable<ChartSeries> series) { foreach (ChartSeries s in series) Add(s); }

      /// <summary>A series added gets its entry in the legend; a series removed takes it away.</summary>
      protected override void InsertItem(int index, ChartSeries item)
      {
         base.InsertItem(index, item);
         item.chart = chart;
         chart.ChartElement.LegendElement.Items.Add(new LegendItem { series = item });
      }

      protected override void SetItem(int index, ChartSeries item)
      {
         RemoveItem(index);
         InsertItem(index, item);
      }

      protected override void RemoveItem(int index)
      {
         Drop(this[index]);
         base.RemoveItem(index);
         ChartView.Changed(chart);
      }

      protected override void ClearItems()
      {
         foreach (ChartSeries s in this) Drop(s);
         base.ClearItems();
         ChartView.Changed(chart);
      }

      void Drop(ChartSeries series)
      {
         series.chart = null;
         Collection<LegendItem> items = chart.ChartElement.LegendElement.Items;
         for (int i = items.Count - 1; i >= 0; i--)
            if (items[i].series == series) items.RemoveAt(i);
      }
   }

   public class LegendItemElement
   {
      public LegendItemElement() { IsVisible = true; }

      public Color BorderColor { get; set; }
      public Color BackColor { get; set; }
      public bool IsVisible { get; set; }
      public Font Font { get; set; }
   }

   /// <summary>An entry of the legend: a colour box and a title, by default those of its series.</summary>
   public class LegendItem
   {
      internal ChartSeries series;
      string title;

      public LegendItem() { Element = new LegendItemElement(); }

      public LegendItemElement Element { get; private set; }

      public string Title
      {
         get { return title ?? (series == null ? null : series.LegendTitle ?? series.Name); }
         set { title = value; }
      }
   }

   public class LegendItemCollection : Collection<LegendItem>
   {
      readonly RadChartView chart;

      internal LegendItemCollection(RadChartView chart) { this.chart = chart; }

      protected override void InsertItem(int index, LegendItem item) { base.InsertItem(index, item); ChartView.Changed(chart); }
      protected override void RemoveItem(int index) { base.RemoveItem(index); ChartView.Changed(chart); }
      protected override void ClearItems() { base.ClearItems(); ChartView.Changed(chart); }
   }

   public class ChartLegendElement
   {
      internal ChartLegendElement(RadChartView chart) { Items = new LegendItemCollection(chart); }

      public LegendItemCollection Items { get; private set; }
   }

   public class RadChartElement
   {
      internal RadChartElement(RadChartView chart) { LegendElement = new ChartLegendElement(chart); }

      public ChartLegendElement LegendElement { get; private set; }
   }

   public class RadChartView : RadControl, ISupportInitialize
   {
      readonly List<Tuple<RectangleF, string>> bars = new List<Tuple<RectangleF, string>>();
      CartesianArea area;
      ToolTip toolTip;
      string tipText;

      public RadChartView()
      {
         SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw, true);
         BackColor = Color.White;
         ChartElement = new RadChartElement(this);
         Series = new ChartSeriesCollection(this);
         Axes = new List<Axis>();
         AreaDesign = new CartesianArea();
      }

      public RadChartElement ChartElement { get; private set; }
      public ChartSeriesCollection Series { get; private set; }
      public List<Axis> Axes { get; private set; }
      public string Title { get; set; }
      public string LegendTitle { get; set; }
      public bool ShowTitle { get; set; }
      public bool ShowLegend { get; set; }
      public bool ShowToolTip { get; set; }

      public CartesianArea Area { get { return area; } }

      public CartesianArea AreaDesign
      {
         get { return area; }
         set { area = value; area.View.chart = this; Invalidate(); }
      }

      public bool ShowGrid
      {
         get { return area.ShowGrid; }
         set { area.ShowGrid = value; Invalidate(); }
      }

      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { Invalidate(); }

      protected override void Dispose(bool disposing)
      {
         if (disposing && toolTip != null) toolTip.Dispose();
         base.Dispose(disposing);
      }

      #region Drawing

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Graphics g = e.Graphics;
         bars.Clear();
         RectangleF r = ClientRectangle;
         r.Inflate(-6, -6);
         if (ShowTitle && !string.IsNullOrEmpty(Title))
         {
            using (Font bold = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
            {
               SizeF size = g.MeasureString(Title, bold);
               g.DrawString(Title, bold, Brushes.Black, r.X + (r.Width - size.Width) / 2, r.Y);
               r.Y += size.Height + 4;
               r.Height -= size.Height + 4;
            }
         }
         ChartPalette palette = area.View.Palette ?? KnownPalette.Metro;
         if (ShowLegend) r.Width -= DrawLegend(g, r, palette) + 8;
         if (r.Width < 20 || r.Height < 20) return;

         CategoricalAxis cAxis = Axes.OfType<CategoricalAxis>().FirstOrDefault() ?? new CategoricalAxis();
         LinearAxis vAxis = Axes.OfType<LinearAxis>().FirstOrDefault() ?? new LinearAxis();
         List<BarSeries> series = Series.OfType<BarSeries>().ToList();
         List<string> categories = series.SelectMany(s => s.DataPoints.OfType<CategoricalDataPoint>())
            .Select(p => Convert.ToString(p.Category)).Distinct().ToList();
         double min = vAxis.Minimum;
         double max = vAxis.maximum ?? Math.Max(min + 1, series.SelectMany(s => s.DataPoints.OfType<CategoricalDataPoint>())
            .Select(p => p.Value).DefaultIfEmpty(min + 1).Max());
         if (max <= min) max = min + 1;
         double step = vAxis.MajorStep > 0 && (max - min) / vAxis.MajorStep <= 50 ? vAxis.MajorStep : (max - min) / 5;

         // Room for the value labels at the left, the category labels below and the bar labels above.
         List<string> values = new List<string>();
         for (double v = min; v <= max + step / 1000; v += step) values.Add(v.ToString("0.##"));
         float left = values.Max(v => g.MeasureString(v, Font).Width) + 6;
         bool rotate = cAxis.LabelFitMode == AxisLabelFitMode.Rotate;
         double angle = cAxis.LabelRotationAngle * Math.PI / 180;
         float widest = categories.Select(c => g.MeasureString(c, Font).Width).DefaultIfEmpty(0).Max();
         float bottom = Font.Height + 6 + (rotate ? (float)(widest * Math.Abs(Math.Sin(angle))) : 0);
         RectangleF plot = new RectangleF(r.X + left, r.Y + Font.Height, r.Width - left, r.Height - bottom - Font.Height);
         if (plot.Width < 10 || plot.Height < 10) return;
         Func<double, float> y = v => plot.Bottom - (float)((Math.Min(Math.Max(v, min), max) - min) / (max - min) * plot.Height);
         float slot = plot.Width / Math.Max(1, categories.Count);

         DrawGrid(g, plot, values.Count, y, min, step, categories.Count, slot);
         using (Pen axisPen = new Pen(Fore(vAxis)))
            g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
         using (Brush text = new SolidBrush(Fore(vAxis)))
            for (int i = 0; i < values.Count; i++)
            {
               SizeF size = g.MeasureString(values[i], Font);
               g.DrawString(values[i], Font, text, plot.Left - size.Width - 3, y(min + i * step) - size.Height / 2);
            }
         using (Pen axisPen = new Pen(Fore(cAxis)))
            g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
         using (Brush text = new SolidBrush(Fore(cAxis)))
         using (StringFormat far = new StringFormat { Alignment = StringAlignment.Far })
            for (int c = 0; c < categories.Count; c++)
            {
               float x = plot.Left + slot * (c + 0.5f);
               if (!rotate)
               {
                  SizeF size = g.MeasureString(categories[c], Font);
                  g.DrawString(categories[c], Font, text, x - size.Width / 2, plot.Bottom + 3);
                  continue;
               }
               // The end of a turned label sits under its category.
               g.TranslateTransform(x, plot.Bottom + 4);
               g.RotateTransform((float)cAxis.LabelRotationAngle);
               g.DrawString(categories[c], Font, text, 0, -Font.Height / 2f, far);
               g.ResetTransform();
            }

         float group = slot * 0.8f, width = group / Math.Max(1, series.Count);
         for (int s = 0; s < series.Count; s++)
         {
            Color fill = palette.GlobalEntries[s % palette.GlobalEntries.Count].Fill;
            for (int p = 0; p < series[s].DataPoints.Count; p++)
            {
               CategoricalDataPoint point = series[s].DataPoints[p] as CategoricalDataPoint;
               if (point == null) continue;
               DataPointElement look = series[s].Children[p];
               int c = categories.IndexOf(Convert.ToString(point.Category));
               float x = plot.Left + slot * c + (slot - group) / 2 + s * width, top = y(point.Value), zero = y(Math.Max(min, 0));
               RectangleF bar = new RectangleF(x, Math.Min(top, zero), width, Math.Abs(zero - top));
               using (Brush b = new SolidBrush(look.BackColor.IsEmpty ? fill : look.BackColor))
                  g.FillRectangle(b, bar);
               if (!look.BorderColor.IsEmpty)
                  using (Pen pen = new Pen(look.BorderColor, 2))
                     g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
               string label = Convert.ToString(point.Label ?? point.Value);
               if (series[s].LabelMode == BarLabelModes.Top)
               {
                  SizeF size = g.MeasureString(label, Font);
                  g.DrawString(label, Font, Brushes.Black, x + (width - size.Width) / 2, bar.Y - size.Height);
               }
               bars.Add(Tuple.Create(bar, point.Category + ": " + label));
            }
         }
      }

      Color Fore(Axis axis) { return axis.ForeColor.IsEmpty ? ForeColor : axis.ForeColor; }

      /// <summary>Lines at each major step and between categories, with every other band filled as the grid asks.</summary>
      void DrawGrid(Graphics g, RectangleF plot, int steps, Func<double, float> y, double min, double step, int count, float slot)
      {
         if (!area.ShowGrid) return;
         CartesianGrid grid = area.GridDesign;
         using (Brush band = new SolidBrush(Color.FromArgb(245, 245, 245)))
         {
            for (int i = 0; i < steps; i++)
            {
               float yi = y(min + i * step);
               if (grid.DrawHorizontalFills && i % 2 == 1) g.FillRectangle(band, plot.Left, yi, plot.Width, y(min + (i - 1) * step) - yi);
               g.DrawLine(Pens.Gainsboro, plot.Left, yi, plot.Right, yi);
            }
            for (int c = 0; c < count; c++)
            {
               float x = plot.Left + c * slot;
               if (grid.DrawVerticalFills && c % 2 == 1) g.FillRectangle(band, x, plot.Top, slot, plot.Height);
               if (grid.DrawVerticalStripes) g.DrawLine(Pens.Gainsboro, x, plot.Top, x, plot.Bottom);
            }
         }
      }

      /// <summary>Draws the legend at the right of the area and returns its width.</summary>
      float DrawLegend(Graphics g, RectangleF r, ChartPalette palette)
      {
         List<LegendItem> items = ChartElement.LegendElement.Items
            .Where(i => i.Element.IsVisible && (i.series == null || i.series.IsVisibleInLegend)).ToList();
         float width = g.MeasureString(LegendTitle ?? "", Font).Width;
         foreach (LegendItem item in items)
            width = Math.Max(width, g.MeasureString(item.Title ?? "", item.Element.Font ?? Font).Width + 20);
         float x = r.Right - width, y = r.Y;
         if (!string.IsNullOrEmpty(LegendTitle))
         {
            g.DrawString(LegendTitle, Font, Brushes.Black, x, y);
            y += Font.Height + 4;
         }
         foreach (LegendItem item in items)
         {
            Font font = item.Element.Font ?? Font;
            Color fill = item.Element.BackColor;
            if (fill.IsEmpty && item.series != null && Series.Contains(item.series))
               fill = palette.GlobalEntries[Series.IndexOf(item.series) % palette.GlobalEntries.Count].Fill;
            using (Brush b = new SolidBrush(fill.IsEmpty ? Color.Gray : fill)) g.FillRectangle(b, x, y + 2, 12, 12);
            using (Pen pen = new Pen(item.Element.BorderColor.IsEmpty ? Color.DimGray : item.Element.BorderColor))
               g.DrawRectangle(pen, x, y + 2, 12, 12);
            g.DrawString(item.Title ?? "", font, Brushes.Black, x + 18, y);
            y += Math.Max(font.Height, 16) + 2;
         }
         return width;
      }

      #endregion

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         if (!ShowToolTip) return;
         string text = bars.Where(b => b.Item1.Contains(e.Location)).Select(b => b.Item2).FirstOrDefault();
         if (text == tipText) return;
         tipText = text;
         if (toolTip == null) toolTip = new ToolTip();
         toolTip.SetToolTip(this, text);
      }
   }
}
