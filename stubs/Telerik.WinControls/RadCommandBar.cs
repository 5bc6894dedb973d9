// Stand-in for the vendor's command bar (Telerik.WinControls.UI): RadCommandBar with its rows, strips,
// buttons and separators, shown as a Windows Forms tool strip.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
   public class RadCommandBar : ToolStrip
   {
   }

   public class CommandBarRowElement : RadItem { }
   public class CommandBarStripElement : RadItem { }
   public class RadCommandBarBaseItem : RadItem { }
   public class CommandBarButton : RadCommandBarBaseItem { }
   public class CommandBarSeparator : RadCommandBarBaseItem { }
}
