// Stand-in for Northwoods.Go's GoText: a piece of text sized to its contents, optionally wrapped,
// filled and bordered.
using System.Drawing;

namespace Northwoods.Go
{
   public class GoText : GoObject
   {
      private static readonly Bitmap pixel = new Bitmap(1, 1);
      private static readonly Graphics measure = Graphics.FromImage(pixel);
      private string text = string.Empty;
      private string familyName = "Arial";
      private float fontSize = 10F;
      private bool wrapping;
      private float wrappingWidth = 150F;

      public Color TextColor { get; set; } = Color.Black;
      public bool TransparentBackground { get; set; } = true;
      public bool Bordered { get; set; }

      /// <summary>The spot that stays in place when the text changes size.</summary>
      public int Alignment { get; set; } = 1;

      private Color backgroundColor = Color.White;

      /// <summary>Setting a background colour makes the background show.</summary>
      public Color BackgroundColor
      {
         get { return backgroundColor; }
         set { backgroundColor = value; TransparentBackground = false; }
      }

      public string Text
      {
         get { return text; }
         set { text = value ?? string.Empty; Resize(); }
      }

      public string FamilyName
      {
         get { return familyName; }
         set { familyName = value; Resize(); }
      }

      public float FontSize
      {
         get { return fontSize; }
         set { fontSize = value; Resize(); }
      }

      public bool Wrapping
      {
         get { return wrapping; }
         set { wrapping = value; Resize(); }
      }

      public float WrappingWidth
      {
         get { return wrappingWidth; }
         set { wrappingWidth = value; Resize(); }
      }

      private Font MakeFont()
      {
         return new Font(familyName, fontSize);
      }

      private void Resize()
      {
         SizeF s;
         using (Font f = MakeFont())
         {
            s = wrapping ? measure.MeasureString(text, f, (int) wrappingWidth) : measure.MeasureString(text, f);
         }
         PointF keep = GetSpotLocation(Alignment);
         RectangleF r = new RectangleF(Position, s);
         PointF now = SpotOf(r, Alignment);
         r.Offset(keep.X - now.X, keep.Y - now.Y);
         Bounds = r;
      }

      public override void Paint(Graphics g, GoView view)
      {
         RectangleF r = Bounds;
         if (!TransparentBackground)
         {
            using (Brush b = new SolidBrush(BackgroundColor)) g.FillRectangle(b, r);
         }
         using (Font f = MakeFont())
         using (Brush b = new SolidBrush(TextColor))
         {
            g.DrawString(text, f, b, r);
         }
         if (Bordered)
         {
            using (Pen p = new Pen(TextColor)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
         }
      }
   }
}
