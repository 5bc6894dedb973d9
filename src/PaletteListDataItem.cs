using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// An item of the dashboard's palette list that also carries its palette, for
    /// PaletteListVisualItem to draw.
    /// </summary>
    public class PaletteListDataItem : RadListDataItem
    {
        internal ChartPalette Palette { get; set; }
    }
}
