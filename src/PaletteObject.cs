using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// One entry of the dashboard's palette list: the palette's name and the palette.
    /// </summary>
    public class PaletteObject
    {
        public PaletteObject(string name, ChartPalette palette)
        {
            Name = name;
            Palette = palette;
        }

        // Public, because the list binds to them by name (DisplayMember, ValueMember).
        public string Name { get; private set; }
        public ChartPalette Palette { get; private set; }
    }
}
