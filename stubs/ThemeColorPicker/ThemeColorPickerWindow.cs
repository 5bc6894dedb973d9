// Stand-in for ThemeColorPicker's ThemeColorPickerWindow: a small window of colour swatches (a row
// of theme colours, each with lighter and darker shades under it); a click on a swatch raises
// ColorSelected with its colour, then the window does its ActionAfterColorSelected.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ThemeColorPicker
{
   public class ColorSelectedArg : EventArgs
   {
      public ColorSelectedArg(Color color) { Color = color; }

      public Color Color { get; }
   }

   public class ThemeColorPickerWindow : Form
   {
      /// <summary>What the window does after a choice or when it loses the focus: MooveOut hides it.</summary>
      public enum Action { MooveOut }

      private const int Swatch = 18;
      private static readonly Color[] Theme =
      {
         Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189),
         Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198),
         Color.FromArgb(247, 150, 70)
      };
      // Each column: the theme colour, then blends towards white (> 0) or black (< 0).
      private static readonly float[] Shades = { 0, 0.8f, 0.6f, 0.4f, -0.25f, -0.5f };

      private readonly Action actionAfterDeactivate;

      public ThemeColorPickerWindow(Point location, FormBorderStyle borderStyle, Action actionAfterColorSelected, Action actionAfterDeactivate)
      {
         StartPosition = FormStartPosition.Manual;
         Location = location;
         FormBorderStyle = borderStyle;
         ShowInTaskbar = false;
         ActionAfterColorSelected = actionAfterColorSelected;
         this.actionAfterDeactivate = actionAfterDeactivate;
         ClientSize = new Size(Theme.Length * (Swatch + 4) + 4, Shades.Length * (Swatch + 4) + 4);
         for (int c = 0; c < Theme.Length; c++)
            for (int s = 0; s < Shades.Length; s++)
            {
               Color color = Shade(Theme[c], Shades[s]);
               Button b = new Button
               {
                  BackColor = color,
                  FlatStyle = FlatStyle.Flat,
                  Bounds = new Rectangle(4 + c * (Swatch + 4), 4 + s * (Swatch + 4), Swatch, Swatch)
               };
               b.Click += (sender, e) => Choose(color);
               Controls.Add(b);
            }
      }

      public event EventHandler<ColorSelectedArg> ColorSelected;

      public Action ActionAfterColorSelected { get; set; }

      private static Color Shade(Color c, float f)
      {
         Func<int, int> blend = v => (int)(f >= 0 ? v + (255 - v) * f : v * (1 + f));
         return Color.FromArgb(blend(c.R), blend(c.G), blend(c.B));
      }

      private void Choose(Color color)
      {
         ColorSelected?.Invoke(this, new ColorSelectedArg(color));
         Do(ActionAfterColorSelected);
      }

      private void Do(Action action)
      {
         if (action == Action.MooveOut)
            Hide();
      }

      protected override void OnDeactivate(EventArgs e)
      {
         base.OnDeactivate(e);
         Do(actionAfterDeactivate);
      }

      // The window is shown again for the next choice, so closing it only hides it.
      protected override void OnFormClosing(FormClosingEventArgs e)
      {
         base.OnFormClosing(e);
         if (e.CloseReason == CloseReason.UserClosing)
         {
            e.Cancel = true;
            Hide();
         }
      }
   }
}
