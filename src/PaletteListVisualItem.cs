/*
 * Paints each palette list entry itself. It fills the item with the back colour, draws one swatch
 * per global palette entry starting 2 pixels in, and writes the name to the right of that strip,
 * centred vertically.
 */
using System.Drawing;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Draws an item of the dashboard's palette list: a strip of the palette's colours, then its name.
    /// </summary>
    public class PaletteListVisualItem : RadListVisualItem
    {
        private const int swatchWidth = 8;

        public override void Paint(Graphics graphics, Rectangle bounds, Font font, Color foreColor, Color backColor)
        {
            ChartPalette palette = ((PaletteListDataItem)Data).Palette;
            // The text starts after the swatches plus 4 pixels: for example, 5 colours give 5 × 8
            // + 4 = 44 pixels.
            int strip = palette.GlobalEntries.Count * swatchWidth + 4;

            using (SolidBrush brush = new SolidBrush(backColor))
            {
                graphics.FillRectangle(brush, bounds);
            }
            for (int i = 0; i < palette.GlobalEntries.Count; i++)
            {
                using (SolidBrush brush = new SolidBrush(palette.GlobalEntries[i].Fill))
                {
                    // Swatches are inset 2 pixels at the top and bottom.
                    graphics.FillRectangle(brush, bounds.X + 2 + i * swatchWidth, bounds.Y + 2, swatchWidth, bounds.Height - 4);
                }
            }
            System.Windows.Forms.TextRenderer.DrawText(graphics, Data.Text, font,
                new Rectangle(bounds.X + strip, bounds.Y, bounds.Width - strip, bounds.Height), foreColor,
                System.Windows.Forms.TextFormatFlags.VerticalCenter);
        }
    }
}
