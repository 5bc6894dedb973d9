// Stand-in for the vendor's checked list box (Telerik.WinControls.UI.RadCheckedListBox): a list view that
// shows a check box before each item, with the checked items as a live list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.WinControls.UI
{
   /// <summary>The items of a list view that are checked now.</summary>
   public class CheckedItemCollection : IEnumerable<ListViewDataItem>
   {
      readonly RadListView owner;

      internal CheckedItemCollection(RadListView owner) { this.owner = owner; }

      public string ValueMember { get; set; }

      List<ListViewDataItem> Items { get { return owner.Items.Where(i => i.CheckState == Enumerations.ToggleState.On).ToList(); } }

      public int Count { get { return Items.Count; } }

      public ListViewDataItem this[int index] { get { return Items[index]; } }

      public IEnumerator<ListViewDataItem> GetEnumerator() { return Items.GetEnumerator(); }

      IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
   }

   public class RadCheckedListBox : RadListView
   {
      public RadCheckedListBox()
      {
         ShowCheckBoxes = true;
         CheckedItems = new CheckedItemCollection(this);
      }

      public CheckedItemCollection CheckedItems { get; private set; }

      /// <summary>The item the user works on: the selected one.</summary>
      public ListViewDataItem CurrentItem { get { return SelectedItem; } }
   }
}
