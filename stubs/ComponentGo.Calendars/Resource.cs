// Stand-in for ComponentGo.Calendars' resources: a row of the ResourceScheduler, with its label,
// image and the items shown after the label.
using System.Collections.Generic;
using System.Drawing;

namespace ComponentGo.Calendars
{
   public class Resource
   {
      public string Text { get; set; }
      public int ImageIndex { get; set; } = -1;
      /// <summary>Background of the row's label; Color.Empty uses the scheduler's label colours.</summary>
      public Color BackColor { get; set; }
      /// <summary>Shows the row even when no appointment lies on it.</summary>
      public bool ForceEmpty { get; set; }
      public List<ResourceItem> SubItems { get; } = new List<ResourceItem>();
   }

   public class ResourceItem
   {
      public ResourceItem(string text, int imageIndex)
      {
         Text = text;
         ImageIndex = imageIndex;
      }

      public string Text { get; }
      public int ImageIndex { get; }
   }
}
