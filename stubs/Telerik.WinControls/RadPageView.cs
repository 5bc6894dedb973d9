// Stand-in for the vendor's page view (Telerik.WinControls.UI): RadPageView, RadPageViewPage, their page
// collection, the strip element and its buttons, built on the Windows Forms tab control, which shows the
// selected page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
   [Flags]
   public enum StripViewButtons
   {
      None = 0, Left = 1, Right = 2, GoBack = 4, GoForward = 8, GoHome = 16, BackwardButton = 32, ForwardButton = 64,
      ShowItemsList = 128, DropDownButton = 256, ExecuteClose = 512, All = 1023
   }

   public class RadPageViewElement : RadElement
   {
      public bool ShowItemCloseButton { get; set; }
      public bool ShowItemPinButton { get; set; }
   }

   /// <summary>The strip of page tabs; StripButtons names the buttons it offers.</summary>
   public class RadPageViewStripElement : RadPageViewElement
   {
      public StripViewButtons StripButtons { get; set; }
   }

   public class RadPageViewPage : TabPage
   {
      public string Title { get; set; }
      public string Description { get; set; }
      public SizeF ItemSize { get; set; }

      public override string ToString() { return Text; }
   }

   /// <summary>The pages of a page view: its tab pages, found by index or by text.</summary>
   public class RadPageViewPageCollection
   {
      readonly RadPageView owner;

      internal RadPageViewPageCollection(RadPageView owner) { this.owner = owner; }

      public int Count { get { return owner.TabPages.Count; } }

      public RadPageViewPage this[int index] { get { return (RadPageViewPage)owner.TabPages[index]; } }

      public RadPageViewPage this[string text]
      {
         get
         {
            foreach (RadPageViewPage page in owner.TabPages)
               if (page.Text == text) return page;
            return null;
         }
      }

      public void Add(RadPageViewPage page) { owner.TabPages.Add(page); owner.PageChanged(); }
      public void Remove(RadPageViewPage page) { owner.TabPages.Remove(page); owner.PageChanged(); }
      public bool Contains(RadPageViewPage page) { return owner.TabPages.Contains(page); }
      public int IndexOf(RadPageViewPage page) { return owner.TabPages.IndexOf(page); }
      public void Clear() { owner.TabPages.Clear(); owner.PageChanged(); }
   }

   public class RadPageView : TabControl, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadPageView()
      {
         RootElement = new RootRadElement(this);
         RootElement.Children.Add(new RadPageViewStripElement());
         Pages = new RadPageViewPageCollection(this);
      }

      public RootRadElement RootElement { get; private set; }
      public RadPageViewPageCollection Pages { get; private set; }

      public event EventHandler SelectedPageChanged;

      /// <summary>The page shown; setting null leaves the page shown as it is.</summary>
      public RadPageViewPage SelectedPage
      {
         get { return SelectedTab as RadPageViewPage; }
         set
         {
            if (value != null) SelectedTab = value;
            PageChanged();
         }
      }

      /// <summary>The page shown first.</summary>
      public RadPageViewPage DefaultPage
      {
         get { return defaultPage; }
         set { defaultPage = value; SelectedPage = value; }
      }

      RadPageViewPage defaultPage;

      public RadElement GetChildAt(int index) { return RootElement.Children[index]; }

      TabPage shown;

      /// <summary>Raises SelectedPageChanged once for each change of the page shown, with or without a window.</summary>
      internal void PageChanged()
      {
         if (SelectedTab == shown) return;
         shown = SelectedTab;
         SelectedPageChanged?.Invoke(this, EventArgs.Empty);
      }

      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         base.OnSelectedIndexChanged(e);
         PageChanged();
      }
   }
}
