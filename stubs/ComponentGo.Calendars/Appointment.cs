// Stand-in for ComponentGo.Calendars' appointment types: an appointment (a bar from DateBegin to
// DateEnd on the row of resource ResourceIndex), its end terminators and the selection event.
using System;
using System.Drawing;

namespace ComponentGo.Calendars
{
   public class Appointment
   {
      public DateTime DateBegin { get; set; }
      public DateTime DateEnd { get; set; }
      /// <summary>Covers whole days: from the day of DateBegin to the end of the day of DateEnd.</summary>
      public bool AllDay { get; set; }
      public int ResourceIndex { get; set; }
      public Color BackColor { get; set; } = Color.White;
      public AppTerminator BeginTerminator { get; set; }
      public AppTerminator EndTerminator { get; set; }
      /// <summary>Draws a line from this bar to the next appointment of the same resource.</summary>
      public bool LinkWithNext { get; set; }
      public string ToolTip { get; set; }
      public object Tag { get; set; }
   }

   /// <summary>The shape drawn at an end of an appointment's bar.</summary>
   public enum AppTerminator { None }

   public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs args);

   public class AppointmentEventArgs : EventArgs
   {
      public AppointmentEventArgs(Appointment appointment) { Appointment = appointment; }

      /// <summary>The selected appointment, or null when the selection was cleared.</summary>
      public Appointment Appointment { get; }
   }
}
