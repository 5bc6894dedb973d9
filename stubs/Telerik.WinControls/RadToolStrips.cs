// Stand-in for the vendor's bars of items (Telerik.WinControls.UI): RadCommandBar with its rows, strips,
// buttons and separators; RadRibbonBar with its tabs, groups, button elements and drop-down list
// element; RadStatusStrip with its label elements. Each shows its items in Windows Forms tool strips.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
   /// <summary>Items of a bar; tells its owner when they change.</summary>
   public class RadItemOwnerCollection<T> : Collection<T> where T : RadElement
   {
      readonly Action changed;

      internal RadItemOwnerCollection(Action changed) { this.changed = changed; }

      public void AddRange(params T[] items)
      {
         foreach (T item in items) Add(item);
      }

      protected override void InsertItem(int index, T item) { base.InsertItem(index, item); changed(); }
      protected override void SetItem(int index, T item) { base.SetItem(index, item); changed(); }
      protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
      protected override void ClearItems() { base.ClearItems(); changed(); }
   }

   public class RadCommandBarVisualElement : LightVisualElement
   {
      public string DisplayName { get; set; }
      public TextRenderingHint TextRenderingHint { get; set; }
      public TextRenderingHint DisabledTextRenderingHint { get; set; }
   }

   public class RadCommandBarBaseItem : RadCommandBarVisualElement
   {
      public bool VisibleInOverflowMenu { get; set; } = true;
   }

   /// <summary>A button of a command bar strip: shows its image (its own or the bar's ImageIndex), else its text.</summary>
   public class CommandBarButton : RadCommandBarBaseItem
   {
      int imageIndex = -1;

      public int ImageIndex
      {
         get { return imageIndex; }
         set { imageIndex = value; OnPropertyChanged(ImageProperty); }
      }

      internal override ToolStripItem CreateToolItem() { return new ToolStripButton(); }

      internal override void UpdateToolItem(ToolStripItem item)
      {
         base.UpdateToolItem(item);
         if (Image == null && imageIndex >= 0) item.ImageIndex = imageIndex;
         item.DisplayStyle = Image != null || imageIndex >= 0 ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
      }
   }

   public class CommandBarSeparator : RadCommandBarBaseItem
   {
      internal override ToolStripItem CreateToolItem() { return new ToolStripSeparator(); }
   }

   public class CommandBarStripElement : RadCommandBarVisualElement
   {
      public CommandBarStripElement() { Items = new RadItemOwnerCollection<RadCommandBarBaseItem>(() => { }); }

      public RadItemOwnerCollection<RadCommandBarBaseItem> Items { get; private set; }
   }

   public class CommandBarRowElement : RadCommandBarVisualElement
   {
      public CommandBarRowElement() { Strips = new RadItemOwnerCollection<CommandBarStripElement>(() => { }); }

      public RadItemOwnerCollection<CommandBarStripElement> Strips { get; private set; }
   }

   /// <summary>A command bar: the items of all its strips, row after row, in one tool strip.</summary>
   public class RadCommandBar : ToolStrip, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadCommandBar() { Rows = new RadItemOwnerCollection<CommandBarRowElement>(Fill); }

      public RadItemOwnerCollection<CommandBarRowElement> Rows { get; private set; }
      public ImageList SmallImageList { get; set; }

      void Fill()
      {
         Items.Clear();
         foreach (CommandBarStripElement strip in Rows.SelectMany(r => r.Strips))
            foreach (RadCommandBarBaseItem item in strip.Items) Items.Add(item.ToolItem);
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         Fill();
         base.OnHandleCreated(e);
      }
   }

   /// <summary>A drop-down list in a bar; it is a RadDropDownList that the bar hosts.</summary>
   public class RadDropDownListElement : RadItem
   {
      readonly RadDropDownList list = new RadDropDownList();

      public RadDropDownListElement() { list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e); }

      public event PositionChangedEventHandler SelectedIndexChanged;

      public RadListDataItemCollection Items { get { return list.Items; } }
      public RadListDataItem SelectedItem { get { return list.SelectedItem; } set { list.SelectedItem = value; } }
      public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
      public RadDropDownStyle DropDownStyle { get { return list.DropDownStyle; } set { list.DropDownStyle = value; } }
      public new string Text { get { return list.Text; } set { list.Text = value; } }

      public int FindStringExact(string text) { return list.FindStringExact(text); }

      internal override ToolStripItem CreateToolItem() { return new ToolStripControlHost(list); }

      internal override void UpdateToolItem(ToolStripItem item)
      {
         item.ToolTipText = ToolTipText;
         item.Enabled = Enabled;
         item.Visible = Visibility == ElementVisibility.Visible;
      }
   }

   public class RadRibbonBarGroup : RadItem
   {
      public RadRibbonBarGroup() { Items = new RadItemOwnerCollection<RadItem>(() => { }); }

      public RadItemOwnerCollection<RadItem> Items { get; private set; }
   }

   /// <summary>A tab of the ribbon; its groups' items show in a tool strip on the tab's page.</summary>
   public class RibbonTab : RadItem
   {
      internal readonly TabPage Page = new TabPage();
      readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new System.Drawing.Size(32, 32) };

      public RibbonTab()
      {
         Items = new RadItemOwnerCollection<RadRibbonBarGroup>(() => { });
         Page.Controls.Add(strip);
      }

      public RadItemOwnerCollection<RadRibbonBarGroup> Items { get; private set; }

      public bool IsSelected
      {
         get { return Page.Parent is TabControl && ((TabControl)Page.Parent).SelectedTab == Page; }
         set { if (value && Page.Parent is TabControl) ((TabControl)Page.Parent).SelectedTab = Page; }
      }

      protected override void OnPropertyChanged(RadProperty property)
      {
         base.OnPropertyChanged(property);
         Page.Text = Text;
      }

      /// <summary>Puts the groups' items in the tab's strip: one strip for the tab's life, as an item shows in one strip.</summary>
      internal void Fill()
      {
         strip.Items.Clear();
         foreach (RadRibbonBarGroup group in Items)
         {
            if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
            foreach (RadItem item in group.Items) strip.Items.Add(item.ToolItem);
         }
      }
   }

   /// <summary>The ribbon: a tab control with one page per command tab.</summary>
   public class RadRibbonBar : TabControl, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadRibbonBar()
      {
         CommandTabs = new RadItemOwnerCollection<RibbonTab>(Fill);
         Dock = DockStyle.Top;
      }

      public RadItemOwnerCollection<RibbonTab> CommandTabs { get; private set; }

      void Fill()
      {
         TabPages.Clear();
         foreach (RibbonTab tab in CommandTabs)
         {
            tab.Fill();
            TabPages.Add(tab.Page);
         }
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         Fill();
         base.OnHandleCreated(e);
      }
   }

   public class RadLabelElement : LightVisualElement
   {
      internal override ToolStripItem CreateToolItem() { return new ToolStripStatusLabel(); }
   }

   /// <summary>A status strip of RadItems.</summary>
   public class RadStatusStrip : StatusStrip, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadStatusStrip() { Items = new RadItemOwnerCollection<RadItem>(Fill); }

      public new RadItemOwnerCollection<RadItem> Items { get; private set; }

      void Fill()
      {
         base.Items.Clear();
         foreach (RadItem item in Items) base.Items.Add(item.ToolItem);
      }
   }
}
