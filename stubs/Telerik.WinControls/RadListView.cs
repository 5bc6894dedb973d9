// Stand-in for the vendor's list view control (Telerik.WinControls.UI.RadListView): a list of items that
// it draws itself, as a simple list or, in the details view, as rows under column headers. The user
// selects with the mouse and keys, sorts by a click on a header, widens columns by dragging a header
// border, ticks check boxes when they are shown and finds a row by typing its first letters. Each row on
// the screen is a visual item that the creating and formatting events reach before it is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
   public class RadListView : RadControl, ISupportInitialize
   {
      readonly List<ListViewDataItem> selected = new List<ListViewDataItem>();
      readonly List<BaseListViewVisualItem> rows = new List<BaseListViewVisualItem>();
      readonly VScrollBar vScroll = new VScrollBar();
      readonly HScrollBar hScroll = new HScrollBar();
      List<ListViewDataItem> view;           // the items in display order; null when it must be rebuilt
      ListViewDataItem current, anchor;
      ListViewType viewType;
      ScrollState verticalScrollState;
      int updating, resizing = -1, resizeStart;
      string search = "";
      DateTime lastKey;

      public RadListView()
      {
         SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
         BackColor = SystemColors.Window;
         Items = new ListViewDataItemCollection(this);
         Columns = new ListViewColumnCollection(this);
         SortDescriptors = new SortDescriptorCollection(OnItemsChanged);
         SelectedItems = new ReadOnlyCollection<ListViewDataItem>(selected);
         vScroll.Dock = DockStyle.Right;
         hScroll.Dock = DockStyle.Bottom;
         vScroll.Scroll += delegate { Invalidate(); };
         hScroll.Scroll += delegate { Invalidate(); };
         Controls.Add(vScroll);
         Controls.Add(hScroll);
         KeyboardSearchResetInterval = 300;
         UpdateScrollBars();
      }

      public ListViewDataItemCollection Items { get; private set; }
      public ListViewColumnCollection Columns { get; private set; }
      public SortDescriptorCollection SortDescriptors { get; private set; }
      public ReadOnlyCollection<ListViewDataItem> SelectedItems { get; private set; }
      public ImageList ImageList { get; set; }
      public ImageList SmallImageList { get { return ImageList; } set { ImageList = value; } }

      public bool EnableSorting { get; set; }
      public bool EnableColumnSort { get; set; }
      /// <summary>
      /// EnableFiltering, AllowEdit and AllowRemove are only stored in this stub; no code here
      /// reads them. In Telerik's control, EnableFiltering makes the list apply its filter
      /// descriptors, AllowEdit lets the user edit an item in place, and AllowRemove lets the
      /// Delete key remove the selected items.
      /// </summary>
      public bool EnableFiltering { get; set; }
      public bool AllowEdit { get; set; }
      public bool AllowRemove { get; set; }
      public bool FullRowSelect { get; set; }
      public bool MultiSelect { get; set; }
      public bool KeyboardSearchEnabled { get; set; }
      public int KeyboardSearchResetInterval { get; set; }
      public int ItemSpacing { get; set; }

      /// <summary>Shows a check box before each row; a click on it toggles the item's CheckState.</summary>
      public bool ShowCheckBoxes { get; set; }

      public ListViewType ViewType
      {
         get { return viewType; }
         set { viewType = value; OnItemsChanged(); }
      }

      public ScrollState VerticalScrollState
      {
         get { return verticalScrollState; }
         set { verticalScrollState = value; OnItemsChanged(); }
      }

      public event EventHandler SelectedIndexChanged;
      public event ListViewVisualItemCreatingEventHandler VisualItemCreating;
      public event ListViewVisualItemEventHandler VisualItemFormatting;
      public event ListViewCellFormattingEventHandler CellFormatting;
      public event ListViewItemEventHandler ItemCheckedChanged;

      /// <summary>The item the user last clicked or moved to, or else the first selected one.</summary>
      public ListViewDataItem SelectedItem
      {
         get { return current != null && current.Selected ? current : selected.FirstOrDefault(); }
         set { Select(value == null ? new ListViewDataItem[0] : new[] { value }); }
      }

      /// <summary>The index in Items of the selected item; -1 when none. An index outside Items selects nothing.</summary>
      public int SelectedIndex
      {
         get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
         set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
      }

      public ListViewDataItem FindItemByKey(object key)
      {
         return Items.FirstOrDefault(i => Equals(i.Key, key));
      }

      /// <summary>Makes these items the selection.</summary>
      public void Select(ListViewDataItem[] items)
      {
         foreach (ListViewDataItem item in selected) item.Selected = false;
         selected.Clear();
         foreach (ListViewDataItem item in items)
            if (item.ListView == this && !item.Selected)
            {
               item.Selected = true;
               selected.Add(item);
            }
         current = anchor = items.LastOrDefault();
         EnsureVisible(current);
         SelectionChanged();
      }

      void ISupportInitialize.BeginInit() { BeginUpdate(); }
      void ISupportInitialize.EndInit() { EndUpdate(); }

      public void BeginUpdate() { updating++; }

      public void EndUpdate()
      {
         if (updating > 0) updating--;
         OnItemsChanged();
      }

      #region Changes

      internal void OnItemsChanged()
      {
         view = null;
         if (updating > 0) return;
         UpdateScrollBars();
         Invalidate();
      }

      internal void OnItemChanged()
      {
         if (EnableSorting && SortDescriptors.Count > 0) view = null;
         if (updating == 0) Invalidate();
      }

      internal void ClearSelection()
      {
         if (selected.Count == 0) return;
         foreach (ListViewDataItem item in selected) item.Selected = false;
         selected.Clear();
         SelectionChanged();
      }

      internal void Deselect(ListViewDataItem item)
      {
         if (!selected.Remove(item)) return;
         item.Selected = false;
         SelectionChanged();
      }

      internal void OnItemCheckedChanged(ListViewItemEventArgs e)
      {
         ItemCheckedChanged?.Invoke(this, e);
      }

      void SelectionChanged()
      {
         Invalidate();
         SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
      }

      #endregion

      #region Layout

      bool Details { get { return viewType == ListViewType.DetailsView && Columns.Count > 0; } }
      int HeaderHeight { get { return Details ? Font.Height + 8 : 0; } }
      int CheckWidth { get { return ShowCheckBoxes ? 18 : 0; } }

      int RowHeight
      {
         get
         {
            int h = Math.Max(Font.Height + 6, ImageList == null ? 0 : ImageList.ImageSize.Height + 2);
            return Math.Max(h + ItemSpacing, 4);
         }
      }

      Rectangle ListArea
      {
         get
         {
            Rectangle r = ClientRectangle;
            if (vScroll.Visible) r.Width -= vScroll.Width;
            if (hScroll.Visible) r.Height -= hScroll.Height;
            r.Y += HeaderHeight;
            r.Height -= HeaderHeight;
            return r;
         }
      }

      IEnumerable<ListViewDetailColumn> VisibleColumns { get { return Columns.Where(c => c.Visible); } }

      int TotalWidth
      {
         get { return Details ? CheckWidth + (int)VisibleColumns.Sum(c => c.Width) : 0; }
      }

      /// <summary>The items in display order: sorted by the sort descriptors when sorting is on.</summary>
      List<ListViewDataItem> View
      {
         get
         {
            if (view != null) return view;
            IEnumerable<ListViewDataItem> items = Items;
            if (EnableSorting && SortDescriptors.Count > 0)
            {
               IOrderedEnumerable<ListViewDataItem> sorted = null;
               foreach (SortDescriptor sd in SortDescriptors)
               {
                  string name = sd.PropertyName;
                  IComparer<object> comparer = Comparer<object>.Create(CompareValues);
                  bool down = sd.Direction == ListSortDirection.Descending;
                  sorted = sorted == null
                     ? (down ? items.OrderByDescending(i => i[name], comparer) : items.OrderBy(i => i[name], comparer))
                     : (down ? sorted.ThenByDescending(i => i[name], comparer) : sorted.ThenBy(i => i[name], comparer));
               }
               items = sorted;
            }
            return view = items.ToList();
         }
      }

      static int CompareValues(object a, object b)
      {
         if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
         if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
         return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
      }

      void UpdateScrollBars()
      {
         int rowHeight = RowHeight, count = Items.Count;
         Size size = ClientSize;
         bool needH = false, needV = false;
         for (int pass = 0; pass < 2; pass++)
         {
            needV = count * rowHeight > size.Height - HeaderHeight - (needH ? hScroll.Height : 0);
            needH = TotalWidth > size.Width - (needV ? vScroll.Width : 0);
         }
         vScroll.Visible = needV || verticalScrollState == ScrollState.AlwaysShow;
         vScroll.Enabled = needV;
         hScroll.Visible = needH;
         int page = Math.Max(1, (ListArea.Height) / rowHeight);
         vScroll.Maximum = Math.Max(0, count - 1);
         vScroll.LargeChange = page;
         vScroll.Value = Math.Max(0, Math.Min(vScroll.Value, count - page));
         hScroll.Maximum = Math.Max(0, TotalWidth);
         hScroll.LargeChange = Math.Max(1, ListArea.Width);
         hScroll.Value = needH ? Math.Min(hScroll.Value, Math.Max(0, TotalWidth - ListArea.Width)) : 0;
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         UpdateScrollBars();
      }

      protected override void OnFontChanged(EventArgs e)
      {
         base.OnFontChanged(e);
         OnItemsChanged();
      }

      void EnsureVisible(ListViewDataItem item)
      {
         int index = item == null ? -1 : View.IndexOf(item);
         if (index < 0) return;
         UpdateScrollBars();
         int page = Math.Max(1, ListArea.Height / RowHeight);
         if (index < vScroll.Value) vScroll.Value = index;
         else if (index >= vScroll.Value + page) vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum, index - page + 1));
      }

      #endregion

      #region Drawing

      /// <summary>The visual item for the row at this place on the screen, made and announced when first needed.</summary>
      BaseListViewVisualItem Row(int slot)
      {
         while (rows.Count <= slot)
         {
            BaseListViewVisualItem row = new BaseListViewVisualItem();
            RootElement.Children.Add(row);
            rows.Add(row);
            // In Telerik the handler can assign a different visual item to e.VisualItem, and the
            // list then uses that one. In this stub the argument's VisualItem has no public
            // setter, so the row created just above is always the one kept and drawn.
            VisualItemCreating?.Invoke(this, new ListViewVisualItemCreatingEventArgs(row));
         }
         return rows[slot];
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Graphics g = e.Graphics;
         Rectangle area = ListArea;
         int rowHeight = RowHeight, x0 = area.X - hScroll.Value, rowWidth = Details ? Math.Max(TotalWidth, area.Width) : area.Width;
         List<ListViewDataItem> items = View;
         g.SetClip(area);
         for (int slot = 0, index = vScroll.Value; index < items.Count && slot * rowHeight < area.Height; slot++, index++)
         {
            ListViewDataItem item = items[index];
            BaseListViewVisualItem row = Row(slot);
            row.Data = item;
            row.Selected = item.Selected;
            if (item.ForeColor.IsEmpty) row.ResetValue(VisualElement.ForeColorProperty); else row.ForeColor = item.ForeColor;
            VisualItemFormatting?.Invoke(this, new ListViewVisualItemEventArgs(row));

            Rectangle bounds = new Rectangle(x0, area.Y + slot * rowHeight, rowWidth, rowHeight);
            Color fore = row.ForeColor.IsEmpty ? ForeColor : row.ForeColor;
            if (row.Selected)
            {
               Rectangle sel = bounds;
               if (!FullRowSelect && Details) sel.Width = CheckWidth + (int)VisibleColumns.Select(c => c.Width).FirstOrDefault();
               g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.ControlLight, sel);
               if (Focused) fore = SystemColors.HighlightText;
            }
            else if (row.DrawFill && !row.BackColor.IsEmpty)
            {
               using (Brush b = new SolidBrush(row.BackColor)) g.FillRectangle(b, bounds);
            }
            if (item == current && Focused) ControlPaint.DrawFocusRectangle(g, bounds);

            int x = bounds.X;
            if (ShowCheckBoxes)
            {
               ControlPaint.DrawCheckBox(g, x + 2, bounds.Y + (rowHeight - 13) / 2, 13, 13,
                  item.CheckState == ToggleState.On ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
               x += CheckWidth;
            }
            if (!Details)
            {
               DrawCell(g, item, item.Text, null, new Rectangle(x, bounds.Y, bounds.Right - x, rowHeight), fore, true);
               continue;
            }
            bool first = true;
            for (int c = 0; c < Columns.Count; c++)
            {
               ListViewDetailColumn column = Columns[c];
               if (!column.Visible) continue;
               DetailListViewCellElement cell = row.Cell(c);
               CellFormatting?.Invoke(this, new ListViewCellFormattingEventArgs(cell));
               object value = item[column.Name];
               DrawCell(g, item, value == null ? "" : value.ToString(), cell, new Rectangle(x, bounds.Y, (int)column.Width, rowHeight),
                  cell.ForeColor.IsEmpty || row.Selected ? fore : cell.ForeColor, first);
               x += (int)column.Width;
               first = false;
            }
         }
         g.ResetClip();
         if (Details) DrawHeader(g, x0);
      }

      void DrawCell(Graphics g, ListViewDataItem item, string text, DetailListViewCellElement cell, Rectangle r, Color fore, bool withImage)
      {
         if (withImage && ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
         {
            Size s = ImageList.ImageSize;
            g.DrawImage(ImageList.Images[item.ImageIndex], r.X + 2, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height);
            r.X += s.Width + 4;
            r.Width -= s.Width + 4;
         }
         r.Inflate(-3, 0);
         ContentAlignment align = cell == null ? ContentAlignment.MiddleLeft : cell.TextAlignment;
         TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix
            | (IsRight(align) ? TextFormatFlags.Right : IsCenter(align) ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
            | TextFormatFlags.VerticalCenter;
         TextRenderer.DrawText(g, text, Font, r, fore, flags);
      }

      static bool IsRight(ContentAlignment a)
      {
         return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight;
      }

      static bool IsCenter(ContentAlignment a)
      {
         return a == ContentAlignment.TopCenter || a == ContentAlignment.MiddleCenter || a == ContentAlignment.BottomCenter;
      }

      void DrawHeader(Graphics g, int x)
      {
         int h = HeaderHeight, width = ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
         g.FillRectangle(SystemBrushes.Control, 0, 0, width, h);
         x += CheckWidth;
         foreach (ListViewDetailColumn column in VisibleColumns)
         {
            Rectangle r = new Rectangle(x, 0, (int)column.Width, h);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            SortDescriptor sd = SortDescriptors.FirstOrDefault(d => d.PropertyName == column.Name);
            string glyph = sd == null || !EnableSorting ? "" : sd.Direction == ListSortDirection.Ascending ? " \u25B2" : " \u25BC";
            r.Inflate(-3, 0);
            TextRenderer.DrawText(g, column.HeaderText + glyph, Font, r, SystemColors.ControlText,
               TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            x += (int)column.Width;
         }
      }

      #endregion

      #region Mouse and keys

      /// <summary>The index of the row at this point in display order, or -1.</summary>
      int IndexAt(Point p)
      {
         Rectangle area = ListArea;
         if (!area.Contains(p)) return -1;
         int index = vScroll.Value + (p.Y - area.Y) / RowHeight;
         return index < View.Count ? index : -1;
      }

      /// <summary>The index in Columns of the visible column at this x, or -1.</summary>
      int ColumnAt(int x, bool border)
      {
         int right = -hScroll.Value + CheckWidth;
         for (int c = 0; c < Columns.Count; c++)
         {
            if (!Columns[c].Visible) continue;
            right += (int)Columns[c].Width;
            if (border ? Math.Abs(x - right) <= 3 : x < right) return c;
         }
         return -1;
      }

      /// <summary>The cell under the point, whose parent is the row's visual item.</summary>
      protected override RadElement ElementAt(Point point)
      {
         int index = IndexAt(point);
         if (index < 0) return null;
         int slot = index - vScroll.Value;
         BaseListViewVisualItem row = Row(slot);
         row.Data = View[index];
         int column = Details ? ColumnAt(point.X, false) : 0;
         return column < 0 ? (RadElement)row : row.Cell(column);
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         base.OnMouseDown(e);
         Focus();
         if (e.Button != MouseButtons.Left) return;
         if (Details && e.Y < HeaderHeight)
         {
            resizing = ColumnAt(e.X, true);
            resizeStart = e.X;
            return;
         }
         int index = IndexAt(e.Location);
         if (index < 0) return;
         ListViewDataItem item = View[index];
         if (ShowCheckBoxes && e.X + hScroll.Value - ListArea.X < CheckWidth)
            item.CheckState = item.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
         Pick(item, ModifierKeys);
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         if (resizing >= 0 && e.Button == MouseButtons.Left)
         {
            Columns[resizing].Width = Math.Max(10f, Columns[resizing].Width + e.X - resizeStart);
            resizeStart = e.X;
         }
         Cursor = resizing >= 0 || (Details && e.Y < HeaderHeight && ColumnAt(e.X, true) >= 0) ? Cursors.VSplit : Cursors.Default;
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         if (resizing < 0 && e.Button == MouseButtons.Left && Details && e.Y < HeaderHeight && EnableSorting && EnableColumnSort)
         {
            int c = ColumnAt(e.X, false);
            if (c >= 0) SortBy(Columns[c].Name);
         }
         resizing = -1;
         base.OnMouseUp(e);
      }

      /// <summary>A click on a header sorts by its column: ascending, then descending, then not at all.</summary>
      void SortBy(string name)
      {
         SortDescriptor sd = SortDescriptors.FirstOrDefault(d => d.PropertyName == name);
         SortDescriptors.Clear();
         if (sd == null) SortDescriptors.Add(new SortDescriptor(name, ListSortDirection.Ascending));
         else if (sd.Direction == ListSortDirection.Ascending) SortDescriptors.Add(new SortDescriptor(name, ListSortDirection.Descending));
      }

      protected override void OnMouseWheel(MouseEventArgs e)
      {
         base.OnMouseWheel(e);
         int page = Math.Max(1, ListArea.Height / RowHeight);
         vScroll.Value = Math.Max(0, Math.Min(Math.Max(0, Items.Count - page), vScroll.Value - Math.Sign(e.Delta) * 3));
         Invalidate();
      }

      /// <summary>Selects as a click does: Control adds or removes one item, Shift takes the range from the last click.</summary>
      void Pick(ListViewDataItem item, Keys modifiers)
      {
         if (MultiSelect && (modifiers & Keys.Control) != 0)
         {
            if (item.Selected) { selected.Remove(item); item.Selected = false; }
            else { selected.Add(item); item.Selected = true; }
            current = anchor = item;
            EnsureVisible(item);
            SelectionChanged();
         }
         else if (MultiSelect && (modifiers & Keys.Shift) != 0 && anchor != null && anchor.ListView == this)
         {
            int a = View.IndexOf(anchor), b = View.IndexOf(item);
            ListViewDataItem keep = anchor;
            Select(View.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1).ToArray());
            anchor = keep;
            current = item;
         }
         else if (!(item.Selected && selected.Count == 1))
            Select(new[] { item });
         else
         {
            current = anchor = item;
            Invalidate();
         }
      }

      protected override bool IsInputKey(Keys keyData)
      {
         switch (keyData & Keys.KeyCode)
         {
            case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
               return true;
         }
         return base.IsInputKey(keyData);
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
         base.OnKeyDown(e);
         List<ListViewDataItem> items = View;
         if (items.Count == 0) return;
         int index = current == null ? -1 : items.IndexOf(current), page = Math.Max(1, ListArea.Height / RowHeight);
         switch (e.KeyCode)
         {
            case Keys.Up: index--; break;
            case Keys.Down: index++; break;
            case Keys.PageUp: index -= page; break;
            case Keys.PageDown: index += page; break;
            case Keys.Home: index = 0; break;
            case Keys.End: index = items.Count - 1; break;
            case Keys.Space:
               if (ShowCheckBoxes && current != null)
                  current.CheckState = current.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
               return;
            default: return;
         }
         Pick(items[Math.Max(0, Math.Min(items.Count - 1, index))], e.Modifiers & Keys.Shift);
         e.Handled = true;
      }

      /// <summary>Typed letters select the next row whose text starts with them; a pause longer than the reset interval starts anew.</summary>
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         base.OnKeyPress(e);
         if (!KeyboardSearchEnabled || char.IsControl(e.KeyChar)) return;
         DateTime now = DateTime.Now;
         search = (now - lastKey).TotalMilliseconds > KeyboardSearchResetInterval ? e.KeyChar.ToString() : search + e.KeyChar;
         lastKey = now;
         ListViewDataItem found = View.FirstOrDefault(i => i.Text.StartsWith(search, StringComparison.CurrentCultureIgnoreCase));
         if (found != null) Pick(found, Keys.None);
      }

      protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
      protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

      #endregion
   }
}
