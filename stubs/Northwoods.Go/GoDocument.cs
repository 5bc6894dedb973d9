// Stand-in for Northwoods.Go's GoDocument and its links layer: the objects a GoView draws, with
// the extent the view scrolls over and the change notices that make the views repaint.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
   public class GoDocument : IEnumerable<GoObject>
   {
      private readonly List<GoObject> objects = new List<GoObject>();
      private bool suspendsUpdates;
      private SizeF size;
      private PointF topLeft;

      public GoDocument()
      {
         LinksLayer = new GoLayer(this);
      }

      /// <summary>Raised after a change, unless updates are suspended.</summary>
      internal event EventHandler Changed;

      /// <summary>Where links go; the view draws every link beneath the other objects.</summary>
      public GoLayer LinksLayer { get; private set; }

      /// <summary>While true, changes don't reach the views; setting it back to false updates them.</summary>
      public bool SuspendsUpdates
      {
         get { return suspendsUpdates; }
         set { suspendsUpdates = value; Update(); }
      }

      /// <summary>Size and TopLeft give the least extent the views scroll over; it grows to hold every object.</summary>
      public SizeF Size
      {
         get { return size; }
         set { size = value; Update(); }
      }

      public PointF TopLeft
      {
         get { return topLeft; }
         set { topLeft = value; Update(); }
      }

      public void Add(GoObject obj)
      {
         obj.document = this;
         objects.Add(obj);
         Update();
      }

      public void Clear()
      {
         foreach (GoObject o in objects) o.document = null;
         objects.Clear();
         Update();
      }

      /// <summary>The union of the bounds of all objects; empty for an empty document.</summary>
      public RectangleF ComputeBounds()
      {
         RectangleF r = RectangleF.Empty;
         for (int i = 0; i < objects.Count; i++)
         {
            r = i == 0 ? objects[i].Bounds : RectangleF.Union(r, objects[i].Bounds);
         }
         return r;
      }

      /// <summary>Announces a change about to happen; views need nothing before it.</summary>
      public void RaiseChanging(int hint, int subhint, object obj)
      {
      }

      /// <summary>Announces a change made while updates were suspended: the views repaint.</summary>
      public void RaiseChanged(int hint, int subhint, object obj, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect)
      {
         Update();
      }

      internal void Update()
      {
         if (!suspendsUpdates && Changed != null) Changed(this, EventArgs.Empty);
      }

      public IEnumerator<GoObject> GetEnumerator()
      {
         return objects.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }
   }

   public class GoLayer
   {
      private readonly GoDocument document;

      internal GoLayer(GoDocument document)
      {
         this.document = document;
      }

      public void Add(GoObject obj)
      {
         document.Add(obj);
      }
   }
}
