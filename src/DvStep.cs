/*
 * Diagram node for a step. Right-click opens property, runbook and diagram views for the step,
 * plus Expand while it is still expandable. Expanding looks up each of the step's operations by
 * name for the current application and stacks DvOperation nodes below the step, linked to it. The
 * step is then moved to the Y of its middle operation, and the node stops offering Expand.
 */
#region " Using "
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;

using Northwoods.Go;

using HTMLEditorControl;

#endregion " Using "
namespace AlneNo.SmartBatch.SbAdmin {
    public class DvStep : SbIconicNode {
		#region " Class Data "
		/// <summary>
		/// Step whose operations drive ExpandNode and whose name feeds the dialogs and commands.
		/// </summary>
		StepData sd = null;
		/// <summary>
		/// Vertical gap of 60 units between stacked operation nodes.
		/// </summary>
		private float yOffset = 60f;
		#endregion " Class Data "
		#region " Class Constructors"
		public DvStep() : base() { }
		public DvStep(bool expandable, StepData sd) : base() {
			this.expandable = expandable;
			this.sd = sd;
		}
		#endregion " Class Constructors"
		#region " Class Properties "
		internal StepData GetStepData {
			get { return sd; }
			set { sd = value; }
		}
		#endregion " Class Properties "
		#region " Class Methods "
		public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            // Expand is offered only while expandable, with the view stored in the item's Tag for
            // Expand_Command.
            if (expandable)
                strip.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Expand"], Expand_Command).Tag = view;
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], DiagramView_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
            return true;
		}
        /// <summary>
        /// Opens the step dialog modally with the main form's tree and list views, then defers to
        /// the base double-click handling.
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            FrmStep f = new FrmStep(FrmMain.MyFrmMain.tvMain, FrmMain.myFrmMain.lvMain, sd.Name);
            f.ShowDialog();
			return base.OnDoubleClick(evt, view);
        }
        public void DiagramView_Command(Object sender, EventArgs e) {
            FrmMain.MyFrmMain.diagramViewControl.DiagramStep(this.sd.Name);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            FrmStep f = new FrmStep(FrmMain.MyFrmMain.tvMain, FrmMain.myFrmMain.lvMain, sd.Name);
            f.ShowDialog();
        }
		public void Expand_Command(Object sender, EventArgs e) {
			GoView view = ((ToolStripItem)sender).Tag as GoView;
			if (view != null) {
				view.Selection.Select(this);
				// Passes this node's own location, so the operations stack straight below it in
				// the same column.
				ExpandNode(this.Location.X, this.Location.Y);
			}
		}
		/// <summary>
		/// Returns the last operation's position, or PointF.Empty when the step has no operations.
		/// </summary>
		internal PointF ExpandNode(float x, float y) {
            // Build up the original Step Operations
	        int count = DiagramViewControl.GetCompareValue(sd.StepOperations.Count);
	        int i = sd.StepOperations.Count / 2;
            GoIconicNode from = null;
            foreach (DictionaryEntry de in sd.StepOperations) {
                StepOperationData so = (StepOperationData) de.Value;
                OperationData od = (OperationData) DiagramViewControl.GetOperations().Item(FrmMain.CurrentAppName, so.OperationName);
                // y grows by yOffset before each placement, so the first operation sits one row
                // below the given y and each later one a further row down.
                from = DiagramViewControl.MakeIconicNode(new DvOperation(false, od), (int)Images.Operation, ObjectTypes.Operation.ToString(), so.OperationName, od, x, y += this.yOffset);
                LinkObjects lo = new LinkObjects(sd, od);
                lo.LinkToText = String.Format(DiagramViewControl.ObjectInObjectLinkMsg, new object[]{ObjectTypes.Step.ToString(), sd.Name, ObjectTypes.Operation.ToString(), od.Name});
                DiagramViewControl.AddLink(this.Port, from.Port, lo, Arrows.None);
                if (count == i) this.Position = new PointF(this.Position.X, from.Position.Y);
                count++;
            }
            // Clearing expandable removes Expand from the step's context menu.
            expandable = false;
            return (from == null) ? PointF.Empty : from.Position;
	    }
        public void Runbook_Command(Object sender, EventArgs e) {
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, ObjectTypes.Step.ToString(), sd.Name);
            frmRunbook.ShowDialog();
        }
        #endregion " Class Methods "
	}
}
