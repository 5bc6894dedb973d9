// Stand-in for Northwoods.Go's GoInputEventArgs, GoObjectEventArgs, GoObjectEventHandler and
// GoContextMenu: what a GoView passes with its mouse events, and finding the view of a menu item.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
   public class GoInputEventArgs : EventArgs
   {
      internal GoInputEventArgs(Point viewPoint)
      {
         ViewPoint = viewPoint;
      }

      /// <summary>The mouse point in the view's client coordinates.</summary>
      public Point ViewPoint { get; private set; }
   }

   public class GoObjectEventArgs : GoInputEventArgs
   {
      internal GoObjectEventArgs(GoObject obj, Point viewPoint) : base(viewPoint)
      {
         GoObject = obj;
      }

      public GoObject GoObject { get; private set; }
   }

   public delegate void GoObjectEventHandler(object sender, GoObjectEventArgs e);

   public static class GoContextMenu
   {
      /// <summary>The view whose context menu holds the item; null if none.</summary>
      public static GoView FindView(MenuItem item)
      {
         ContextMenu menu = item != null ? item.GetContextMenu() : null;
         return menu != null ? menu.SourceControl as GoView : null;
      }
   }
}
