// Stand-in for the vendor's list controls (Telerik.WinControls.UI): RadListDataItem and its collection,
// RadDropDownList (on the Windows Forms combo box), RadListControl (on the list box) with data binding
// and visual items, the drop-down style, the sort style and the list events.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
   public enum RadDropDownStyle { DropDown, DropDownList }
}

namespace Telerik.WinControls.Enumerations
{
   public enum SortStyle { None }
}

namespace Telerik.WinControls.UI
{
   /// <summary>An item of a list: its text, value and the data it was made from.</summary>
   public class RadListDataItem : LightVisualElement
   {
      public RadListDataItem() { }

      public RadListDataItem(string text) { Text = text; }

      public object Value { get; set; }
      public object DataBoundItem { get; internal set; }

      public override string ToString() { return Text; }
   }

   /// <summary>The items of a list control, kept in step with the items the Windows Forms control shows.</summary>
   public class RadListDataItemCollection : Collection<RadListDataItem>
   {
      readonly IList shown;

      internal RadListDataItemCollection(IList shown) { this.shown = shown; }

      public void Add(string text) { Add(new RadListDataItem(text)); }

      protected override void InsertItem(int index, RadListDataItem item)
      {
         base.InsertItem(index, item);
         shown.Insert(index, item);
      }

      protected override void SetItem(int index, RadListDataItem item)
      {
         base.SetItem(index, item);
         shown[index] = item;
      }

      protected override void RemoveItem(int index)
      {
         base.RemoveItem(index);
         shown.RemoveAt(index);
      }

      protected override void ClearItems()
      {
         base.ClearItems();
         shown.Clear();
      }
   }

   /// <summary>A drop-down list of RadListDataItems; SelectedIndexChanged tells the new position.</summary>
   public class RadDropDownList : ComboBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadDropDownList()
      {
         RootElement = new RootRadElement(this);
         Items = new RadListDataItemCollection(base.Items);
      }

      public RootRadElement RootElement { get; private set; }
      public new RadListDataItemCollection Items { get; private set; }
      public SortStyle SortStyle { get; set; }

      public new event PositionChangedEventHandler SelectedIndexChanged;

      public new RadListDataItem SelectedItem
      {
         get { return SelectedIndex >= 0 ? Items[SelectedIndex] : null; }
         set { SelectedIndex = Items.IndexOf(value); }
      }

      public new RadDropDownStyle DropDownStyle
      {
         get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
         set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
      }

      protected override void OnSelectedIndexChanged(System.EventArgs e)
      {
         base.OnSelectedIndexChanged(e);
         SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
      }
   }

   /// <summary>
   /// A list box of RadListDataItems. Bound to a DataSource it makes one item per record (ItemDataBinding
   /// may supply the item, ItemDataBound follows), its text from DisplayMember and its value from
   /// ValueMember, and selects the first. When CreatingVisualListItem supplies visual items, they draw
   /// the items.
   /// </summary>
   public class RadListControl : ListBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      object dataSource;

      public RadListControl()
      {
         RootElement = new RootRadElement(this);
         Items = new RadListDataItemCollection(base.Items);
      }

      public RootRadElement RootElement { get; private set; }
      public new RadListDataItemCollection Items { get; private set; }
      public SortStyle SortStyle { get; set; }

      public new event PositionChangedEventHandler SelectedIndexChanged;
      public event ListItemDataBindingEventHandler ItemDataBinding;
      public event ListItemDataBoundEventHandler ItemDataBound;
      public event CreatingVisualListItemEventHandler CreatingVisualListItem;

      public new RadListDataItem SelectedItem
      {
         get { return SelectedIndex >= 0 ? Items[SelectedIndex] : null; }
         set { SelectedIndex = Items.IndexOf(value); }
      }

      public new object DataSource
      {
         get { return dataSource; }
         set
         {
            dataSource = value;
            BeginUpdate();
            Items.Clear();
            foreach (object record in (IEnumerable)value ?? new object[0])
            {
               var binding = new ListItemDataBindingEventArgs();
               ItemDataBinding?.Invoke(this, binding);
               RadListDataItem item = binding.NewItem ?? new RadListDataItem();
               item.DataBoundItem = record;
               item.Text = System.Convert.ToString(Member(record, DisplayMember));
               item.Value = Member(record, ValueMember);
               // Bound before it is shown: the list box may draw an item as it is added.
               ItemDataBound?.Invoke(this, new ListItemDataBoundEventArgs(item));
               Items.Add(item);
            }
            EndUpdate();
            if (CreatingVisualListItem != null) DrawMode = DrawMode.OwnerDrawFixed;
            // As a bound list does, it stands on the first record.
            if (Items.Count > 0) SelectedIndex = 0;
         }
      }

      static object Member(object record, string member)
      {
         if (string.IsNullOrEmpty(member)) return record;
         PropertyDescriptor p = TypeDescriptor.GetProperties(record).Find(member, true);
         return p == null ? record : p.GetValue(record);
      }

      protected override void OnSelectedIndexChanged(System.EventArgs e)
      {
         base.OnSelectedIndexChanged(e);
         SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
      }

      protected override void OnDrawItem(DrawItemEventArgs e)
      {
         base.OnDrawItem(e);
         if (e.Index < 0 || e.Index >= Items.Count) return;
         var args = new CreatingVisualListItemEventArgs();
         CreatingVisualListItem?.Invoke(this, args);
         RadListVisualItem visual = args.VisualItem ?? new RadListVisualItem();
         visual.Data = Items[e.Index];
         visual.Paint(e.Graphics, e.Bounds, e.Font, e.ForeColor, e.BackColor);
      }
   }

   /// <summary>The element that draws one item of a list control.</summary>
   public class RadListVisualItem : LightVisualElement
   {
      public RadListDataItem Data { get; internal set; }

      /// <summary>Draws the item's background and text; a derived item may draw more.</summary>
      public virtual void Paint(Graphics graphics, Rectangle bounds, Font font, Color foreColor, Color backColor)
      {
         using (var brush = new SolidBrush(backColor)) graphics.FillRectangle(brush, bounds);
         TextRenderer.DrawText(graphics, Data.Text, font, bounds, foreColor, TextFormatFlags.VerticalCenter);
      }
   }

   public class ListItemDataBindingEventArgs : System.EventArgs
   {
      public RadListDataItem NewItem { get; set; }
   }

   public class ListItemDataBoundEventArgs : System.EventArgs
   {
      public ListItemDataBoundEventArgs(RadListDataItem newItem) { NewItem = newItem; }

      public RadListDataItem NewItem { get; private set; }
   }

   public class CreatingVisualListItemEventArgs : System.EventArgs
   {
      public RadListVisualItem VisualItem { get; set; }
   }

   public delegate void ListItemDataBindingEventHandler(object sender, ListItemDataBindingEventArgs args);
   public delegate void ListItemDataBoundEventHandler(object sender, ListItemDataBoundEventArgs args);
   public delegate void CreatingVisualListItemEventHandler(object sender, CreatingVisualListItemEventArgs args);
}
