// Stand-in for Telerik Reporting's WinForms ReportViewer: a scrolling control that shows the
// report of its ReportSource (title, column headers and rows) as one page, built anew at each
// RefreshReport.
using System.Drawing;
using System.Windows.Forms;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Telerik.ReportViewer.WinForms
{
   public class ReportViewer : ScrollableControl
   {
      private ReportPage page;

      public ReportViewer()
      {
         AutoScroll = true;
         DoubleBuffered = true;
         BackColor = SystemColors.Window;
      }

      public InstanceReportSource ReportSource { get; set; }

      /// <summary>Runs the report of ReportSource again and shows it from its top.</summary>
      public void RefreshReport()
      {
         Report report = ReportSource?.ReportDocument;
         ReportPage next = report == null ? null : new ReportPage(report, Font);
         page?.Dispose();
         page = next;
         AutoScrollPosition = Point.Empty;
         AutoScrollMinSize = page?.Size ?? Size.Empty;
         Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         page?.Paint(e.Graphics, AutoScrollPosition, ForeColor);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
            page?.Dispose();
         base.Dispose(disposing);
      }
   }
}
