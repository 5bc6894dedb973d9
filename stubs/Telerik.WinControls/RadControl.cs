// Stand-in for the vendor's control base and theme service (Telerik.WinControls): RadControl, the
// application theme name, the theme components, and the toggle state of check boxes and radio buttons.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
   /// <summary>A control with an element tree under its root element.</summary>
   public class RadControl : Control
   {
      RadElementTree tree;

      public RadControl() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }

      public RadElementTree ElementTree
      {
         get { return tree ?? (tree = new RadElementTree(RootElement, ElementAt)); }
      }

      /// <summary>The element drawn at the point, or null when only the root is there.</summary>
      protected virtual RadElement ElementAt(Point point) { return null; }
   }

   /// <summary>Holds the name of the theme the whole application uses.</summary>
   public static class ThemeResolutionService
   {
      public static string ApplicationThemeName { get; set; }
   }
}

namespace Telerik.WinControls.Enumerations
{
   public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Themes
{
   /// <summary>A theme placed on a form: names the theme controls can use.</summary>
   public class RadThemeComponentBase : Component
   {
      public RadThemeComponentBase(string themeName) { ThemeName = themeName; }

      public string ThemeName { get; private set; }
   }

   public class AquaTheme : RadThemeComponentBase { public AquaTheme() : base("Aqua") { } }
   public class BreezeTheme : RadThemeComponentBase { public BreezeTheme() : base("Breeze") { } }
   public class DesertTheme : RadThemeComponentBase { public DesertTheme() : base("Desert") { } }
   public class Office2007SilverTheme : RadThemeComponentBase { public Office2007SilverTheme() : base("Office2007Silver") { } }
   public class Office2010BlueTheme : RadThemeComponentBase { public Office2010BlueTheme() : base("Office2010Blue") { } }
   public class Office2010SilverTheme : RadThemeComponentBase { public Office2010SilverTheme() : base("Office2010Silver") { } }
   public class Office2013LightTheme : RadThemeComponentBase { public Office2013LightTheme() : base("Office2013Light") { } }
   public class Office2013DarkTheme : RadThemeComponentBase { public Office2013DarkTheme() : base("Office2013Dark") { } }
   public class TelerikMetroTheme : RadThemeComponentBase { public TelerikMetroTheme() : base("TelerikMetro") { } }
   public class Windows7Theme : RadThemeComponentBase { public Windows7Theme() : base("Windows7") { } }
   public class Windows8Theme : RadThemeComponentBase { public Windows8Theme() : base("Windows8") { } }
}
