// Stand-in for the vendor's basic event arguments and handlers (Telerik.WinControls.UI, .UI.Data):
// a position change in a list, a toggle state change and the cancelable check state change.
using System.ComponentModel;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI.Data
{
   public class PositionChangedEventArgs : System.EventArgs
   {
      public PositionChangedEventArgs(int position) { Position = position; }

      public int Position { get; private set; }
   }

   public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
   public class StateChangedEventArgs : System.EventArgs
   {
      public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }

      public ToggleState ToggleState { get; private set; }
   }

   public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

   public class CheckStateChangingEventArgs : CancelEventArgs
   {
      public CheckStateChangingEventArgs(ToggleState oldValue, ToggleState newValue)
      {
         OldValue = oldValue;
         NewValue = newValue;
      }

      public ToggleState OldValue { get; private set; }
      public ToggleState NewValue { get; private set; }
   }

   public delegate void CheckStateChangingEventHandler(object sender, CheckStateChangingEventArgs args);
}
