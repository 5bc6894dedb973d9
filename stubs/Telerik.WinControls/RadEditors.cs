// Stand-in for the vendor's value editors (Telerik.WinControls.UI): RadSpinEditor, RadTimePicker and
// RadProgressBar, built on the Windows Forms numeric up-down, date-time picker and progress bar.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
   public class RadSpinEditor : NumericUpDown
   {
      public RadSpinEditor() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }

      public HorizontalAlignment TextAlignment
      {
         get { return TextAlign; }
         set { TextAlign = value; }
      }
   }

   /// <summary>A picker of a time of day; its value is null when it holds none.</summary>
   public class RadTimePicker : DateTimePicker, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadTimePicker()
      {
         RootElement = new RootRadElement(this);
         Format = DateTimePickerFormat.Time;
         ShowUpDown = true;
      }

      public RootRadElement RootElement { get; private set; }

      bool empty;
      /// <summary>A value past the dates the base picker takes (a far "no end" date), kept as given.</summary>
      DateTime? beyond;

      /// <summary>Any date and time; the base picker shows it within its dates.</summary>
      public new DateTime? Value
      {
         get { return empty ? (DateTime?)null : beyond ?? base.Value; }
         set
         {
            empty = value == null;
            if (value == null) return;
            DateTime shown = value.Value > MaxDate ? MaxDate : value.Value < MinDate ? MinDate : value.Value;
            base.Value = shown;
            beyond = shown == value.Value ? (DateTime?)null : value;
         }
      }

      /// <summary>The time shown; a text that is no time leaves the value as it is.</summary>
      public override string Text
      {
         get { return base.Text; }
         set
         {
            DateTime time;
            if (DateTime.TryParse(value, out time)) base.Text = value;
         }
      }

      protected override void OnValueChanged(EventArgs e)
      {
         empty = false;
         beyond = null;
         base.OnValueChanged(e);
      }

      public DateTime MinValue
      {
         get { return MinDate; }
         set { MinDate = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value; }
      }

      public DateTime MaxValue
      {
         get { return MaxDate; }
         set { MaxDate = value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value; }
      }
   }

   public class RadProgressBar : ProgressBar, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public RadProgressBar() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }

      /// <summary>The progress shown, between Minimum and Maximum.</summary>
      public int Value1
      {
         get { return Value; }
         set { Value = value; }
      }
   }
}
