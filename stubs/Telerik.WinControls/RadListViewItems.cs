// Stand-in for the vendor list view's parts (Telerik.WinControls.UI, .Data): the data items with their
// cell values, the detail columns, their collections, the sort descriptors, the visual items (rows and
// cells) that the list draws, and the event arguments and handlers of the list view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
   public enum ListViewType { ListView, DetailsView }

   public enum ScrollState { AutoHide, AlwaysShow }

   /// <summary>A row of a list view: its text, value and one value per column name.</summary>
   public class ListViewDataItem
   {
      readonly Dictionary<string, object> cells = new Dictionary<string, object>();
      string text;
      int imageIndex = -1;
      Color foreColor;
      ToggleState checkState;

      public ListViewDataItem() { }

      public ListViewDataItem(string text) { Value = text; }

      internal RadListView ListView { get; set; }
      internal bool Selected { get; set; }

      public object Value { get; set; }
      /// <summary>Values by position: the i-th fills column i where no value is set by the column's name.</summary>
      public List<object> SubItems { get; } = new List<object>();
      public object Key { get; set; }
      public object Tag { get; set; }

      /// <summary>The text set, or else the value's text.</summary>
      public string Text
      {
         get { return text ?? (Value == null ? "" : Value.ToString()); }
         set { text = value; Changed(); }
      }

      public int ImageIndex
      {
         get { return imageIndex; }
         set { imageIndex = value; Changed(); }
      }

      public Color ForeColor
      {
         get { return foreColor; }
         set { foreColor = value; Changed(); }
      }

      public ToggleState CheckState
      {
         get { return checkState; }
         set
         {
            if (checkState == value) return;
            checkState = value;
            Changed();
            if (ListView != null) ListView.OnItemCheckedChanged(new ListViewItemEventArgs(this));
         }
      }

      /// <summary>The value of the column with this name; null when none is set.</summary>
      public object this[string columnName]
      {
         get
         {
            object value;
            if (cells.TryGetValue(columnName, out value)) return value;
            int i = ListView == null ? -1 : ListView.Columns.IndexOf(columnName);
            return i >= 0 && i < SubItems.Count ? SubItems[i] : null;
         }
         set { cells[columnName] = value; Changed(); }
      }

      /// <summary>The value of the list's column at this index.</summary>
      public object this[int columnIndex]
      {
         get { return this[ListView.Columns[columnIndex].Name]; }
         set { this[ListView.Columns[columnIndex].Name] = value; }
      }

      /// <summary>One field per column of the list.</summary>
      public int FieldCount
      {
         get { return ListView == null ? 0 : ListView.Columns.Count; }
      }

      public override string ToString() { return Text; }

      void Changed()
      {
         if (ListView != null) ListView.OnItemChanged();
      }
   }

   public class ListViewDetailColumn
   {
      float width = 100f;
      bool visible = true;

      public ListViewDetailColumn(string name)
      {
         Name = name;
         HeaderText = name;
      }

      internal RadListView ListView { get; set; }

      public string Name { get; private set; }
      public string HeaderText { get; set; }

      public float Width
      {
         get { return width; }
         set { width = value; if (ListView != null) ListView.OnItemsChanged(); }
      }

      public bool Visible
      {
         get { return visible; }
         set { visible = value; if (ListView != null) ListView.OnItemsChanged(); }
      }

      public override string ToString() { return Name; }
   }

   /// <summary>A collection whose changes the list view hears of.</summary>
   public abstract class ListViewOwnedCollection<T> : Collection<T>
   {
      internal readonly RadListView owner;

      internal ListViewOwnedCollection(RadListView owner) { this.owner = owner; }

      internal abstract void Attach(T item, bool attach);

      protected override void InsertItem(int index, T item)
      {
         Attach(item, true);
         base.InsertItem(index, item);
         owner.OnItemsChanged();
      }

      protected override void SetItem(int index, T item)
      {
         Attach(this[index], false);
         Attach(item, true);
         base.SetItem(index, item);
         owner.OnItemsChanged();
      }

      protected override void RemoveItem(int index)
      {
         Attach(this[index], false);
         base.RemoveItem(index);
         owner.OnItemsChanged();
      }

      protected override void ClearItems()
      {
         foreach (T item in this) Attach(item, false);
         base.ClearItems();
         owner.OnItemsChanged();
      }
   }

   public class ListViewDataItemCollection : ListViewOwnedCollection<ListViewDataItem>
   {
      internal ListViewDataItemCollection(RadListView owner) : base(owner) { }

      /// <summary>Adds an item that shows the text and is found by it as its key.</summary>
      public void Add(string text) { Add(new ListViewDataItem(text) { Key = text }); }

      /// <summary>Inserts an item that shows the value's text and is found by it as its key.</summary>
      public void Insert(int index, object value)
      {
         string text = Convert.ToString(value);
         Insert(index, new ListViewDataItem(text) { Key = text });
      }

      protected override void ClearItems()
      {
         owner.ClearSelection();
         base.ClearItems();
      }

      internal override void Attach(ListViewDataItem item, bool attach)
      {
         item.ListView = attach ? owner : null;
         if (!attach) owner.Deselect(item);
      }
   }

   public class ListViewColumnCollection : ListViewOwnedCollection<ListViewDetailColumn>
   {
      internal ListViewColumnCollection(RadListView owner) : base(owner) { }

      internal int IndexOf(string name)
      {
         for (int i = 0; i < Count; i++)
            if (this[i].Name == name) return i;
         return -1;
      }

      internal override void Attach(ListViewDetailColumn column, bool attach)
      {
         column.ListView = attach ? owner : null;
      }
   }

   /// <summary>A row on the screen; it shows one data item after another as the list scrolls.</summary>
   public class BaseListViewVisualItem : LightVisualElement
   {
      public ListViewDataItem Data { get; internal set; }
      public bool Selected { get; internal set; }

      /// <summary>The cell of the column at this index (of all columns), made when first needed.</summary>
      internal DetailListViewCellElement Cell(int columnIndex)
      {
         while (Children.Count <= columnIndex) Children.Add(new DetailListViewCellElement());
         return (DetailListViewCellElement)Children[columnIndex];
      }
   }

   public class DetailListViewCellElement : LightVisualElement
   {
   }

   public class ListViewVisualItemCreatingEventArgs : EventArgs
   {
      public ListViewVisualItemCreatingEventArgs(BaseListViewVisualItem visualItem) { VisualItem = visualItem; }

      public BaseListViewVisualItem VisualItem { get; private set; }
   }

   public class ListViewVisualItemEventArgs : EventArgs
   {
      public ListViewVisualItemEventArgs(BaseListViewVisualItem visualItem) { VisualItem = visualItem; }

      public BaseListViewVisualItem VisualItem { get; private set; }
   }

   public class ListViewCellFormattingEventArgs : EventArgs
   {
      public ListViewCellFormattingEventArgs(DetailListViewCellElement cellElement) { CellElement = cellElement; }

      public DetailListViewCellElement CellElement { get; private set; }
   }

   public class ListViewItemEventArgs : EventArgs
   {
      public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }

      public ListViewDataItem Item { get; private set; }
   }

   public delegate void ListViewVisualItemCreatingEventHandler(object sender, ListViewVisualItemCreatingEventArgs e);
   public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);
   public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);
   public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);
}

namespace Telerik.WinControls.Data
{
   /// <summary>Sorts a list by the values of one column.</summary>
   public class SortDescriptor
   {
      public SortDescriptor(string propertyName, ListSortDirection direction)
      {
         PropertyName = propertyName;
         Direction = direction;
      }

      public string PropertyName { get; private set; }
      public ListSortDirection Direction { get; private set; }
   }

   public class SortDescriptorCollection : Collection<SortDescriptor>
   {
      readonly Action changed;

      internal SortDescriptorCollection(Action changed) { this.changed = changed; }

      protected override void InsertItem(int index, SortDescriptor item) { base.InsertItem(index, item); changed(); }
      protected override void SetItem(int index, SortDescriptor item) { base.SetItem(index, item); changed(); }
      protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
      protected override void ClearItems() { base.ClearItems(); changed(); }
   }
}
