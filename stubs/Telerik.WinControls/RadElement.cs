// Stand-in for the vendor's element model (Telerik.WinControls): RadProperty, RadElement, VisualElement,
// RadItem, LightVisualElement, the root element of a control and the primitives its children are.
// Elements are plain objects that hold their property values; a value set on an element can be reset
// to its default.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
   public enum ElementVisibility { Visible, Hidden }

   public enum GradientStyles { Linear, Solid }

   public enum DisplayStyle { Text = 1, Image = 2, ImageAndText = 3 }

   public enum BorderBoxStyle { SingleBorder }

   /// <summary>A property of an element: its name and the value it has when nothing sets it.</summary>
   public class RadProperty
   {
      public RadProperty(string name, object defaultValue)
      {
         Name = name;
         DefaultValue = defaultValue;
      }

      public string Name { get; private set; }
      public object DefaultValue { get; private set; }
   }

   public class RadElementCollection : Collection<RadElement>
   {
      readonly RadElement owner;

      public RadElementCollection(RadElement owner) { this.owner = owner; }

      protected override void InsertItem(int index, RadElement item)
      {
         item.Parent = owner;
         base.InsertItem(index, item);
      }
   }

   public class RadElement
   {
      public static readonly RadProperty VisibilityProperty = new RadProperty("Visibility", ElementVisibility.Visible);
      public static readonly RadProperty EnabledProperty = new RadProperty("Enabled", true);
      public static readonly RadProperty MinSizeProperty = new RadProperty("MinSize", Size.Empty);
      public static readonly RadProperty AutoSizeProperty = new RadProperty("AutoSize", true);
      public static readonly RadProperty StretchVerticallyProperty = new RadProperty("StretchVertically", false);
      public static readonly RadProperty ToolTipTextProperty = new RadProperty("ToolTipText", null);

      readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();

      public RadElement() { Children = new RadElementCollection(this); }

      public RadElement Parent { get; internal set; }
      public RadElementCollection Children { get; private set; }
      public object Tag { get; set; }
      public string Name { get; set; }

      protected object GetValue(RadProperty property)
      {
         object value;
         return values.TryGetValue(property, out value) ? value : property.DefaultValue;
      }

      protected void SetValue(RadProperty property, object value)
      {
         values[property] = value;
         OnPropertyChanged(property);
      }

      /// <summary>Gives the property back its default value.</summary>
      public void ResetValue(RadProperty property)
      {
         values.Remove(property);
         OnPropertyChanged(property);
      }

      /// <summary>Called after a property got a new value or was reset.</summary>
      protected virtual void OnPropertyChanged(RadProperty property) { }

      /// <summary>The nearest element above this one that is a T, or null.</summary>
      public T FindAncestor<T>() where T : RadElement
      {
         for (RadElement e = Parent; e != null; e = e.Parent)
            if (e is T) return (T)e;
         return null;
      }

      public ElementVisibility Visibility
      {
         get { return (ElementVisibility)GetValue(VisibilityProperty); }
         set { SetValue(VisibilityProperty, value); }
      }

      public bool Enabled
      {
         get { return (bool)GetValue(EnabledProperty); }
         set { SetValue(EnabledProperty, value); }
      }

      public Size MinSize
      {
         get { return (Size)GetValue(MinSizeProperty); }
         set { SetValue(MinSizeProperty, value); }
      }

      public bool AutoSize
      {
         get { return (bool)GetValue(AutoSizeProperty); }
         set { SetValue(AutoSizeProperty, value); }
      }

      public bool StretchVertically
      {
         get { return (bool)GetValue(StretchVerticallyProperty); }
         set { SetValue(StretchVerticallyProperty, value); }
      }

      public string ToolTipText
      {
         get { return (string)GetValue(ToolTipTextProperty); }
         set { SetValue(ToolTipTextProperty, value); }
      }
   }

   public class VisualElement : RadElement
   {
      public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
      public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
      public static readonly RadProperty FontProperty = new RadProperty("Font", null);

      public Color BackColor
      {
         get { return (Color)GetValue(BackColorProperty); }
         set { SetValue(BackColorProperty, value); }
      }

      public Color ForeColor
      {
         get { return (Color)GetValue(ForeColorProperty); }
         set { SetValue(ForeColorProperty, value); }
      }

      public Font Font
      {
         get { return (Font)GetValue(FontProperty); }
         set { SetValue(FontProperty, value); }
      }
   }

   /// <summary>
   /// An element that has a text and can be clicked. An item shown in a tool strip (a ribbon, command
   /// bar or status strip) keeps the tool strip item that shows it in step with its properties.
   /// </summary>
   public class RadItem : VisualElement
   {
      public static readonly RadProperty TextProperty = new RadProperty("Text", "");

      ToolStripItem toolItem;

      public event EventHandler Click;

      public string Text
      {
         get { return (string)GetValue(TextProperty); }
         set { SetValue(TextProperty, value); }
      }

      protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }

      /// <summary>The tool strip item that shows this item, made on first use.</summary>
      internal ToolStripItem ToolItem
      {
         get
         {
            if (toolItem == null)
            {
               toolItem = CreateToolItem();
               toolItem.Click += delegate { OnClick(EventArgs.Empty); };
               UpdateToolItem(toolItem);
            }
            return toolItem;
         }
      }

      internal virtual ToolStripItem CreateToolItem() { return new ToolStripLabel(); }

      /// <summary>Copies the item's properties to the tool strip item that shows it.</summary>
      internal virtual void UpdateToolItem(ToolStripItem item)
      {
         item.Text = Text;
         item.ToolTipText = ToolTipText;
         item.Enabled = Enabled;
         item.Visible = Visibility == ElementVisibility.Visible;
      }

      protected override void OnPropertyChanged(RadProperty property)
      {
         if (toolItem != null) UpdateToolItem(toolItem);
      }
   }

   /// <summary>The element at the top of a control's element tree; its tool tip shows on the control.</summary>
   public class RootRadElement : RadElement
   {
      static readonly ToolTip toolTip = new ToolTip();
      readonly Control control;

      public RootRadElement(Control control) { this.control = control; }

      public bool ApplyShapeToControl { get; set; }
      public bool EnableImageTransparency { get; set; }

      protected override void OnPropertyChanged(RadProperty property)
      {
         if (property == ToolTipTextProperty) toolTip.SetToolTip(control, ToolTipText);
      }
   }

   /// <summary>A control's elements: finds the element at a point of the control.</summary>
   public class RadElementTree
   {
      readonly Func<Point, RadElement> hitTest;

      readonly RootRadElement root;

      public RadElementTree(RootRadElement root, Func<Point, RadElement> hitTest)
      {
         this.root = root;
         this.hitTest = hitTest;
      }

      public RadElement GetElementAtPoint(Point point) { return hitTest(point) ?? root; }
   }
}

namespace Telerik.WinControls.Primitives
{
   public class FillPrimitive : VisualElement
   {
      public GradientStyles GradientStyle { get; set; }
   }

   public class BorderPrimitive : VisualElement { }
}

namespace Telerik.WinControls.UI
{
   /// <summary>An element that draws its own fill, border, text and image.</summary>
   public class LightVisualElement : RadItem
   {
      public static readonly RadProperty NumberOfColorsProperty = new RadProperty("NumberOfColors", 4);
      public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill", false);
      public static readonly RadProperty TextAlignmentProperty = new RadProperty("TextAlignment", ContentAlignment.MiddleLeft);
      public static readonly RadProperty ImageProperty = new RadProperty("Image", null);

      public int NumberOfColors
      {
         get { return (int)GetValue(NumberOfColorsProperty); }
         set { SetValue(NumberOfColorsProperty, value); }
      }

      public bool DrawFill
      {
         get { return (bool)GetValue(DrawFillProperty); }
         set { SetValue(DrawFillProperty, value); }
      }

      public ContentAlignment TextAlignment
      {
         get { return (ContentAlignment)GetValue(TextAlignmentProperty); }
         set { SetValue(TextAlignmentProperty, value); }
      }

      public Image Image
      {
         get { return (Image)GetValue(ImageProperty); }
         set { SetValue(ImageProperty, value); }
      }

      internal override void UpdateToolItem(ToolStripItem item)
      {
         base.UpdateToolItem(item);
         item.Image = Image;
      }
   }
}
