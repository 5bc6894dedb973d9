// Stand-in for the vendor's split container (Telerik.WinControls.UI): RadSplitContainer lays its
// SplitPanels side by side (Orientation.Vertical) or one above the other (Horizontal), with a splitter
// between two panels that the user drags; SplitPanelSizeInfo says how big each panel is.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
   public enum SplitPanelSizeMode { Auto, Absolute }

   /// <summary>
   /// The size of a split panel: a fixed AbsoluteSize, or (Auto, or an AbsoluteSize of 0 in the split's
   /// direction) an even share of the room the fixed panels leave, plus AutoSizeScale times that room.
   /// </summary>
   public class SplitPanelSizeInfo
   {
      readonly SplitPanel panel;
      SplitPanelSizeMode sizeMode;
      Size absoluteSize;
      SizeF autoSizeScale;

      internal SplitPanelSizeInfo(SplitPanel panel) { this.panel = panel; }

      public SplitPanelSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Changed(); } }
      public Size AbsoluteSize { get { return absoluteSize; } set { absoluteSize = value; Changed(); } }
      public SizeF AutoSizeScale { get { return autoSizeScale; } set { autoSizeScale = value; Changed(); } }
      public Size SplitterCorrection { get; set; }

      void Changed() { panel.Parent?.PerformLayout(); }
   }

   public class SplitPanel : Panel, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      public SplitPanel()
      {
         RootElement = new RootRadElement(this);
         SizeInfo = new SplitPanelSizeInfo(this);
      }

      public RootRadElement RootElement { get; private set; }
      public SplitPanelSizeInfo SizeInfo { get; private set; }

      /// <summary>Whether the panel is to be shown, whether or not its form is shown yet.</summary>
      internal bool Shown { get; private set; } = true;

      protected override void SetVisibleCore(bool value)
      {
         Shown = value;
         base.SetVisibleCore(value);
         Parent?.PerformLayout();
      }
   }

   public class RadSplitContainer : Panel, ISupportInitialize
   {
      void ISupportInitialize.BeginInit() { }
      void ISupportInitialize.EndInit() { }

      Orientation orientation = Orientation.Vertical;
      int dragging = -1, dragFrom;

      public RadSplitContainer() { RootElement = new RootRadElement(this); }

      public RootRadElement RootElement { get; private set; }
      const int SplitterWidth = 4;

      public Orientation Orientation
      {
         get { return orientation; }
         set { orientation = value; PerformLayout(); }
      }

      /// <summary>The split panels, in the order they were added.</summary>
      public IList<SplitPanel> SplitPanels { get { return Controls.OfType<SplitPanel>().ToList(); } }

      List<SplitPanel> Shown { get { return Controls.OfType<SplitPanel>().Where(p => p.Shown).ToList(); } }

      bool Across { get { return orientation == Orientation.Vertical; } }

      int Length(Size s) { return Across ? s.Width : s.Height; }

      /// <summary>Whether the panel has a fixed size: a size of 0 leaves it a share, as an Auto panel.</summary>
      bool Fixed(SplitPanelSizeInfo info) { return info.SizeMode == SplitPanelSizeMode.Absolute && Length(info.AbsoluteSize) > 0; }

      int Free(List<SplitPanel> panels)
      {
         return Length(ClientSize) - SplitterWidth * (panels.Count - 1)
            - panels.Where(p => Fixed(p.SizeInfo)).Sum(p => Length(p.SizeInfo.AbsoluteSize));
      }

      protected override void OnLayout(LayoutEventArgs e)
      {
         base.OnLayout(e);
         List<SplitPanel> panels = Shown;
         int free = Free(panels), autos = panels.Count(p => !Fixed(p.SizeInfo));
         int pos = 0;
         for (int i = 0; i < panels.Count; i++)
         {
            SplitPanelSizeInfo info = panels[i].SizeInfo;
            float scale = Across ? info.AutoSizeScale.Width : info.AutoSizeScale.Height;
            int size = i == panels.Count - 1 ? Length(ClientSize) - pos
               : Fixed(info) ? Length(info.AbsoluteSize)
               : (int)(free * (1f / autos + scale));
            size = Math.Max(0, size);
            panels[i].Bounds = Across ? new Rectangle(pos, 0, size, ClientSize.Height) : new Rectangle(0, pos, ClientSize.Width, size);
            pos += size + SplitterWidth;
         }
      }

      /// <summary>The index of the panel before the splitter at the point, or -1.</summary>
      int SplitterAt(Point p)
      {
         List<SplitPanel> panels = Shown;
         for (int i = 0; i < panels.Count - 1; i++)
         {
            int end = Across ? panels[i].Right : panels[i].Bottom, at = Across ? p.X : p.Y;
            if (at >= end && at < end + SplitterWidth) return i;
         }
         return -1;
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         base.OnMouseDown(e);
         dragging = SplitterAt(e.Location);
         dragFrom = Across ? e.X : e.Y;
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         base.OnMouseUp(e);
         dragging = -1;
      }

      /// <summary>Dragging a splitter moves room from one of its panels to the other.</summary>
      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         Cursor = dragging >= 0 || SplitterAt(e.Location) >= 0 ? (Across ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
         if (dragging < 0) return;
         List<SplitPanel> panels = Shown;
         int at = Across ? e.X : e.Y, delta = at - dragFrom, free = Math.Max(1, Free(panels));
         dragFrom = at;
         SplitPanelSizeInfo before = panels[dragging].SizeInfo, after = panels[dragging + 1].SizeInfo;
         bool beforeFixed = Fixed(before), afterFixed = Fixed(after);
         // A fixed panel's change moves the room of the auto panels by itself.
         if (beforeFixed || !afterFixed) Grow(before, delta, free);
         if (afterFixed || !beforeFixed) Grow(after, -delta, free);
         PerformLayout();
      }

      void Grow(SplitPanelSizeInfo info, int delta, int free)
      {
         if (Fixed(info))
            info.AbsoluteSize = Across ? new Size(info.AbsoluteSize.Width + delta, info.AbsoluteSize.Height)
                                       : new Size(info.AbsoluteSize.Width, info.AbsoluteSize.Height + delta);
         else
            info.AutoSizeScale = Across ? new SizeF(info.AutoSizeScale.Width + (float)delta / free, info.AutoSizeScale.Height)
                                        : new SizeF(info.AutoSizeScale.Width, info.AutoSizeScale.Height + (float)delta / free);
      }
   }
}
