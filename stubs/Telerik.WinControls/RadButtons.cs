// Stand-in for the vendor's simple controls (Telerik.WinControls.UI): RadForm, RadRibbonForm, RadButton
// and its button element, RadLabel, RadTextBox, RadTextBoxControl, RadCheckBox, RadRadioButton,
// RadGroupBox and RadPanel, each the matching Windows Forms control with the members callers use that
// it lacks.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
   public class RadForm : Form, ISupportInitialize
   {
      /// <summary>
      /// BeginInit and EndInit do nothing in this stub, so designer code that wraps its setup in
      /// them gets no deferred layout, while Telerik's controls hold back their own setup until
      /// EndInit.
      /// </summary>
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadForm() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }
   }

   public class RadRibbonForm : RadForm { }

   /// <summary>A button's element: its fill, its text and image, and its border.</summary>
   public class RadButtonElement : LightVisualElement
   {
      public RadButtonElement()
      {
         Children.Add(new FillPrimitive());
         Children.Add(new LightVisualElement());
         Children.Add(new BorderPrimitive());
      }

      public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;

      internal override ToolStripItem CreateToolItem() { return new ToolStripButton(); }

      internal override void UpdateToolItem(ToolStripItem item)
      {
         base.UpdateToolItem(item);
         item.DisplayStyle = (ToolStripItemDisplayStyle)DisplayStyle;
         item.TextImageRelation = TextImageRelation.ImageAboveText;
      }
   }

   /// <summary>A button that shows its text, its image or both, as DisplayStyle says.</summary>
   public class RadButton : Button, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      string text = "";
      Image image;
      DisplayStyle displayStyle = DisplayStyle.ImageAndText;

      public RadButton()
      {
         RootElement = new RootRadElement(this);
         RootElement.Children.Add(new RadButtonElement());
      }

      public RootRadElement RootElement { get; private set; }

      public override string Text
      {
         get { return text; }
         set { text = value ?? ""; Show(); }
      }

      public new Image Image
      {
         get { return image; }
         set { image = value; Show(); }
      }

      public DisplayStyle DisplayStyle
      {
         get { return displayStyle; }
         set { displayStyle = value; Show(); }
      }

      public ContentAlignment ImageAlignment
      {
         get { return ImageAlign; }
         set { ImageAlign = value; }
      }

      void Show()
      {
         base.Text = displayStyle == DisplayStyle.Text || displayStyle == DisplayStyle.ImageAndText ? text : "";
         base.Image = displayStyle == DisplayStyle.Image || displayStyle == DisplayStyle.ImageAndText ? image : null;
      }
   }

   public class RadLabel : Label, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadLabel()
      {
         RootElement = new RootRadElement(this);
         AutoSize = true;
      }

      public RootRadElement RootElement { get; private set; }
      public string ThemeRole { get; set; }

      public ContentAlignment TextAlignment
      {
         get { return TextAlign; }
         set { TextAlign = value; }
      }

      public ContentAlignment ImageAlignment
      {
         get { return ImageAlign; }
         set { ImageAlign = value; }
      }
   }

   public class RadTextBox : TextBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadTextBox() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }
   }

   public class RadTextBoxControl : TextBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadTextBoxControl() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }
   }

   /// <summary>
   /// A check box that reports its state as a toggle state too: CheckStateChanging comes before a change
   /// and can cancel it, ToggleStateChanged and CheckStateChanged come after it.
   /// </summary>
   public class RadCheckBox : CheckBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadCheckBox()
      {
         RootElement = new RootRadElement(this);
         AutoCheck = false;
         AutoSize = true;
      }

      public RootRadElement RootElement { get; private set; }

      public event CheckStateChangingEventHandler CheckStateChanging;
      public event StateChangedEventHandler ToggleStateChanged;

      /// <summary>
      /// This setter hides CheckBox.CheckState instead of overriding it, so a change made through a
      /// CheckBox reference or through base.CheckState raises no CheckStateChanging and cannot be
      /// cancelled; Telerik's RadCheckBox does not derive from CheckBox, so it has no such second
      /// path.
      /// </summary>
      public new CheckState CheckState
      {
         get { return base.CheckState; }
         set
         {
            if (value == base.CheckState) return;
            var args = new CheckStateChangingEventArgs((ToggleState)base.CheckState, (ToggleState)value);
            CheckStateChanging?.Invoke(this, args);
            if (!args.Cancel) base.CheckState = value;
         }
      }

      public new bool Checked
      {
         get { return base.Checked; }
         set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
      }

      public bool IsChecked
      {
         get { return Checked; }
         set { Checked = value; }
      }

      public ToggleState ToggleState
      {
         get { return (ToggleState)base.CheckState; }
         set { CheckState = (CheckState)value; }
      }

      protected override void OnClick(System.EventArgs e)
      {
         // With AutoCheck off, a click changes the state only here, between Checked and Unchecked:
         // from Indeterminate, whose Checked reads true, it goes to Unchecked. This stub has no
         // IsThreeState, which in Telerik's RadCheckBox lets a click cycle through Indeterminate.
         Checked = !Checked;
         base.OnClick(e);
      }

      protected override void OnCheckStateChanged(System.EventArgs e)
      {
         ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
         base.OnCheckStateChanged(e);
      }
   }

   /// <summary>A radio button that reports its state as a check state and a toggle state too.</summary>
   public class RadRadioButton : RadioButton, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadRadioButton()
      {
         RootElement = new RootRadElement(this);
         AutoSize = true;
      }

      public RootRadElement RootElement { get; private set; }

      public event StateChangedEventHandler ToggleStateChanged;
      public event System.EventHandler CheckStateChanged;

      public bool IsChecked
      {
         get { return Checked; }
         set { Checked = value; }
      }

      public CheckState CheckState
      {
         get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
         set { Checked = value != CheckState.Unchecked; }
      }

      public ToggleState ToggleState
      {
         get { return Checked ? ToggleState.On : ToggleState.Off; }
         set { Checked = value != ToggleState.Off; }
      }

      protected override void OnCheckedChanged(System.EventArgs e)
      {
         base.OnCheckedChanged(e);
         ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
         CheckStateChanged?.Invoke(this, e);
      }
   }

   public class RadGroupBox : GroupBox, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadGroupBox() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }

      public string HeaderText
      {
         get { return Text; }
         set { Text = value; }
      }
   }

   /// <summary>A panel that draws its text where TextAlignment says.</summary>
   public class RadPanel : Panel, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      ContentAlignment textAlignment = ContentAlignment.MiddleCenter;

      public RadPanel() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }

      public ContentAlignment TextAlignment
      {
         get { return textAlignment; }
         set { textAlignment = value; Invalidate(); }
      }

      protected override void OnTextChanged(System.EventArgs e)
      {
         base.OnTextChanged(e);
         Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, Flags(textAlignment));
      }

      static TextFormatFlags Flags(ContentAlignment a)
      {
         var f = TextFormatFlags.WordBreak;
         if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
         if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
         if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
         if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
         return f;
      }
   }
}
