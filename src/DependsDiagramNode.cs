/*
 * Shows one dependency as a diagram node, with a wrapped label, a tooltip and a 32x32 icon placed
 * to the left of the label. Assigning a Dependency through UserObject or the Dependency property
 * drives everything else: the setter stores it, then SetImage builds the icon, label and tooltip
 * from its DependencyData, and ResetColors sets the text colour. LayoutChildren then positions the
 * icon and the remaining ports around the label. Double-clicking the node and both context-menu
 * commands open the same modal dependency dialog. Dependency carries the data the node reads, plus
 * a bit-flag field with mark, clear, test and invert helpers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Northwoods.Go;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
  [Serializable()]
  public class DependsDiagramNode : GoTextNode
  {
    /// <summary>
    /// Removes the left and right ports, so links can attach only at the top and bottom. The bottom
    /// port gets NoSpot for both ends, so links to it are not pinned to a fixed point.
    /// </summary>
    public DependsDiagramNode() 
      : base()
    {
      this.LeftPort = null;
      this.RightPort = null;
      this.BottomPort.FromSpot = GoObject.NoSpot;
      this.BottomPort.ToSpot = GoObject.NoSpot;
    }

    /// <summary>
    /// The colours are set again on every paint, so they override whatever ResetColors or other
    /// code set on the label earlier.
    /// </summary>
    public override void Paint(Graphics g, GoView view)
    {
      this.Label.TextColor = System.Drawing.Color.Navy;

      this.Label.TransparentBackground = false;
      this.Label.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;

      base.Paint(g, view);
    }

    /// <summary>
    /// The cast throws if Background holds anything other than a GoImage, and it returns null when
    /// Background is null.
    /// </summary>
    public GoImage Rect
    {
      get { return (GoImage)this.Background; }
    }

    public static Color FemaleTextColor = Color.Black;
    public static Pen FemaleRectPen = null;
    public static Brush FemaleRectBrush = Brushes.LightPink;

    public static Color MaleTextColor = Color.Navy;
    public static Pen MaleRectPen = null;
    public static Brush MaleRectBrush = Brushes.LightBlue;

    public void ResetColors()
    {
      this.Label.TextColor = DependsDiagramNode.MaleTextColor;
    }

    /// <summary>
    /// The menu borrows its icons from the main form's toolbar image list by key. The view point is
    /// converted to screen coordinates so the menu opens under the cursor, and returning true marks
    /// the click as handled.
    /// </summary>
    public override bool OnContextClick(GoInputEventArgs evt,
      GoView view)
    {
      ContextMenuStrip mnu = new ContextMenuStrip()
      {
        Items = 
        {
          {"Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"],
            new EventHandler(Properties_Command)},
          {"Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"],
            new EventHandler(Runbook_Command)}
        }
      };

      mnu.Show(view.PointToScreen(evt.ViewPoint));

      return true;
    }

    /// <summary>
    /// Casts UserObject to Dependency, so this must only run after a Dependency has been assigned.
    /// The dialog receives only the dependency's name and a null tree node, and it blocks until it
    /// is closed.
    /// </summary>
    private void DependencyProperties()
    {
      Dependency d = (Dependency)this.UserObject;

      FrmDependency f = new FrmDependency(FrmMain.MyFrmMain.tvMain,
        FrmMain.MyFrmMain.lvMain, d.dependencyData.Name, 
        (DependencyNode)null);

      f.ShowDialog();
    }

    public override bool OnDoubleClick(GoInputEventArgs evt, 
      GoView view)
    {
      this.DependencyProperties();
      return base.OnDoubleClick(evt, view);
    }

    public void Properties_Command(object sender, EventArgs e)
    {
      this.DependencyProperties();
    }

    public void Runbook_Command(object sender, EventArgs e)
    {
      this.DependencyProperties();
    }

    private static readonly string FILE_WATCH_IMAGE =
      @"images\DEPENDWatch.ICO";

    private static readonly string FILE_EXISTS_IMAGE =
      @"images\DEPENDFW.ICO";

    private static readonly string JOB_IMAGE =
      @"images\JOB.ICO";

    private static readonly string STEP_IMAGE =
      @"images\STEP.ICO";

    private static readonly string OPERATION_IMAGE =
      @"images\OPERATION.ICO";

    /// <summary>
    /// Picks the icon from the object type string. If the type is not Operation, Step or Job, the
    /// image name is left as it was.
    /// </summary>
    private void SetImageValue(GoImage img, DependencyData dd, 
      string path)
    { 
      if (dd.ObjectType == ObjectTypes.Operation.ToString())
      {
        img.Name = Path.Combine(path, DependsDiagramNode.OPERATION_IMAGE);
      }
      else if (dd.ObjectType == ObjectTypes.Step.ToString())
      {
        img.Name = Path.Combine(path, DependsDiagramNode.STEP_IMAGE);
      }
      else if (dd.ObjectType == ObjectTypes.Job.ToString())
      {
        img.Name = Path.Combine(path, DependsDiagramNode.JOB_IMAGE);
      }

      return;
    }

    /// <summary>
    /// Builds a new GoImage and replaces Background with it, so every call discards the previous
    /// icon.
    /// </summary>
    private void SetImage()
    {
      Dependency d = (Dependency)this.UserObject;
      DependencyData dd = d.dependencyData;
      GoImage g = new GoImage();
      // Strips the file name from the executable path, then one more directory level below. For
      // example, C:\app\bin\sb.exe becomes C:\app, and the icons resolve to C:\app\images\JOB.ICO
      // and so on.
      string s = 
        Application.ExecutablePath.Substring(0, 
          Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
      s = s.Substring(0, s.LastIndexOf(Path.DirectorySeparatorChar));

      // File-exists and directory-change dependencies show their own icon when completionOfObject
      // is set, and otherwise show the icon of the object type. Their message formats take the
      // object type, a newline and the object name.
      if (dd.DependencyType == DependencyTypes.FileExists)
      {
        if (d.completionOfObject)
        {
          g.Name = Path.Combine(s, DependsDiagramNode.FILE_EXISTS_IMAGE);
          this.Label.Text = string.Format(GenDB.dependsMustCompFEMsg,
            dd.ObjectType.ToString(), Environment.NewLine, dd.ObjectName);
        }
        else
        {
          this.SetImageValue(g, dd, s);
          this.Label.Text = string.Format(GenDB.dependsFEMsg, 
            dd.ObjectType.ToString(), Environment.NewLine,
            dd.ObjectName, Environment.NewLine);
        }

        this.ToolTipText = string.Format(GenDB.dependsToolTip,
          @"File Exists Dependency", Environment.NewLine, dd.Name);
      }
      else if (dd.DependencyType == DependencyTypes.DirectoryChange)
      {
        if (d.completionOfObject)
        {
          g.Name = Path.Combine(s, DependsDiagramNode.FILE_WATCH_IMAGE);
          this.Label.Text = string.Format(GenDB.dependsMustCompFWMsg,
            dd.ObjectType.ToString(), Environment.NewLine, dd.ObjectName);
        }
        else
        {
          this.SetImageValue(g, dd, s);
          this.Label.Text = string.Format(GenDB.dependsFWMsg,
            dd.ObjectType.ToString(), Environment.NewLine,
            dd.ObjectName, Environment.NewLine);
        }

        this.ToolTipText = string.Format(GenDB.dependsToolTip,
          @"File Watch Dependency", Environment.NewLine, dd.Name);
      }
      else
      {
        // For object-to-object dependencies, a set completionOfObject makes the label use the Comp
        // object type and name instead of the object's own. The icon still comes from ObjectType
        // in both cases.
        if (d.completionOfObject)
        {
          this.Label.Text = string.Format(GenDB.dependsMustCompMsg, 
            dd.CompObjectType.ToString(), Environment.NewLine, 
            dd.CompObjectName);
          this.ToolTipText = string.Format(GenDB.dependsToolTip,
            @"Object To Object", Environment.NewLine, dd.Name);
        }
        else
        {
          this.Label.Text = string.Format(GenDB.dependsMustCompMsg,
            dd.ObjectType.ToString(), Environment.NewLine, dd.ObjectName);
          this.ToolTipText = string.Format(GenDB.dependsToolTip, 
            @"Object To Object", Environment.NewLine, dd.Name);
        }

        this.SetImageValue(g, dd, s);
      }

      this.Background = g;
    }

    /// <summary>
    /// Skipped while the node is initializing, so that layout runs only once the parts exist.
    /// </summary>
    public override void LayoutChildren(GoObject childchanged)
    {
      if (this.Initializing)
      {
        return;
      }

      GoObject g = this.Background;
      GoObject l = this.Label;

      // Label styling is re-applied on every layout pass, so changes made to these properties
      // elsewhere do not persist.
      this.Label.Bordered = true;
      this.Label.Wrapping = true;
      this.Label.WrappingWidth = 1500;
      this.Label.FamilyName = "Arial";
      this.Label.FontSize = 8f;

      if (g != null && l != null)
      {
        // The icon sits 34 pixels left of the label and is top-aligned with it: 32 pixels of width
        // plus a 2-pixel gap.
        g.Bounds = new RectangleF(l.Left - 34, l.Top, 
          32, 32);

        if (this.TopPort != null)
        {
          this.TopPort.SetSpotLocation(
            GoObject.TopSide, l, GoObject.TopSide);
        }

        if (this.RightPort != null)
        {
          this.RightPort.SetSpotLocation(
            GoObject.RightSide, l, GoObject.RightSide);
        }

        if (this.BottomPort != null)
        {
          this.BottomPort.SetSpotLocation(
            GoObject.BottomSide, l, GoObject.BottomSide);
        }

        if (this.LeftPort != null)
        {
          // Unlike the other ports, the left port is anchored to the icon, not to the label.
          this.LeftPort.SetSpotLocation(
            GoObject.LeftSide, g, GoObject.LeftSide);
        }
      }
      return;
    }

    public override object UserObject
    {
      set
      {
        // Values that are not a Dependency, including null, are ignored and the previous user
        // object is kept.
        if (value is Dependency)
        {
          base.UserObject = value;
          this.SetImage();
          this.ResetColors();
        }
        return;
      }
    }

    public override bool OnEnterLeave(GoObject from, GoObject to, 
      GoView view)
    {
      return base.OnEnterLeave(from, to, view);
    }

    public Dependency Dependency
    {
      get { return this.UserObject as Dependency; }
      set { this.UserObject = value; }
    }
  }

  [Serializable()]
  public class Dependency  
  {
    internal DependencyData dependencyData = null;
    internal bool completionOfObject = false;
    internal int number = -1;
    internal string name = string.Empty;
    internal string displayName = string.Empty;
    internal int father = -1;
    internal int mother = -1;
    internal System.Collections.ArrayList spouseslist = 
      new System.Collections.ArrayList();
    internal System.Collections.ArrayList weddingdateslist = 
      new System.Collections.ArrayList();
    internal System.Collections.ArrayList weddingplaceslist =  
      new System.Collections.ArrayList();
    internal System.Collections.ArrayList childrenlist = 
      new System.Collections.ArrayList();

    internal const int UNKNOWN = -1;
    internal const int FEMALE = 1;
    internal const int MALE = 2;

    internal int flags = 0;
    /// <summary>
    /// True only when every bit in f is set. For example, with flags 5 (binary 101), IsMarked(4) is
    /// true but IsMarked(6) is false.
    /// </summary>
    internal bool IsMarked(int f)
    {
      return ((this.flags & f) == f);
    }

    internal void Mark(int f)
    {
      this.flags |= f;
    }

    internal void Clear(int f)
    {
      this.flags &= ~f;
    }

    /// <summary>
    /// With a multi-bit mask that is only partly set, IsMarked is false, so every bit gets set
    /// rather than toggled. For example, flags 5 inverted with 6 becomes 7.
    /// </summary>
    internal void Invert(int f)
    {
      if (this.IsMarked(f))
      {
        this.Clear(f);
      }
      else
      {
        this.Mark(f);
      }
    }
  }
}
