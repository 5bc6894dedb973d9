// Stand-in for ComponentGo.Calendars' collections of a ResourceScheduler: its appointments (with
// the selected ones) and its resources; each change redraws the scheduler.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ComponentGo.Calendars.Common
{
   public class AppointmentCollection : Collection<Appointment>
   {
      private readonly ResourceScheduler owner;
      private readonly List<Appointment> selected = new List<Appointment>();

      internal AppointmentCollection(ResourceScheduler owner) { this.owner = owner; }

      public IReadOnlyList<Appointment> Selected => selected;
      public int SelectedCount => selected.Count;

      /// <summary>Makes the given appointment (or, for null, none) the selection; false if unchanged.</summary>
      internal bool Select(Appointment a)
      {
         if (a == null ? selected.Count == 0 : selected.Count == 1 && selected[0] == a)
            return false;
         selected.Clear();
         if (a != null)
            selected.Add(a);
         owner.Invalidate();
         return true;
      }

      protected override void InsertItem(int index, Appointment item)
      {
         base.InsertItem(index, item);
         owner.Changed();
      }

      protected override void ClearItems()
      {
         base.ClearItems();
         selected.Clear();
         owner.Changed();
      }
   }

   public class ResourceCollection : Collection<Resource>
   {
      private readonly ResourceScheduler owner;

      internal ResourceCollection(ResourceScheduler owner) { this.owner = owner; }

      /// <summary>Adds a resource and returns its index, which appointments name in ResourceIndex.</summary>
      public new int Add(Resource resource)
      {
         base.Add(resource);
         return Count - 1;
      }

      protected override void InsertItem(int index, Resource item)
      {
         base.InsertItem(index, item);
         owner.Changed();
      }

      protected override void ClearItems()
      {
         base.ClearItems();
         owner.Changed();
      }
   }
}
