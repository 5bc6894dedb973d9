/*
 * Diagram node for a batch job. Right-click and double-click open property, runbook and diagram
 * views for the job. Expanding lays the job's steps out in a column below it, with each step's
 * operations in a column to that step's right. ExpandNode looks up each step and operation by name
 * for the current application, then creates and links the child nodes. It also moves the job and
 * each step vertically toward their children, and afterwards the node stops offering Expand.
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
	public class DvJob : SbIconicNode {
		#region " Class Data "
        /// <summary>
        /// Job whose name feeds every dialog and command here and whose step list drives
        /// ExpandNode; it stays null after the parameterless constructor.
        /// </summary>
        private JobData jd = null;
        /// <summary>
        /// Vertical gap of 60 units between stacked child nodes.
        /// </summary>
        private float yOffset = 60f;
		#endregion " Class Data "
		#region " Class Constructors"
		public DvJob() : base() { }
		public DvJob(bool expandable, JobData jd) : base() {
			this.expandable = expandable;
			this.jd = jd;
		}
		#endregion " Class Constructors"
		#region " Class Properties "
		internal JobData GetJobData {
			get { return jd; }
			set { jd = value; }
		}
		#endregion " Class Properties "
		#region " Class Methods "
		/// <summary>
		/// Builds a new menu on each right-click and shows it at the click point converted to
		/// screen coordinates; returns true so the click counts as handled.
		/// </summary>
		public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            // Expand is offered only until the node has been expanded; the item's Tag holds the
            // view so Expand_Command can select this node in it.
            if (expandable)
                strip.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Expand"], Expand_Command).Tag = view;
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], DiagramView_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
			return true;
		}
        /// <summary>
        /// Opens the job dialog modally for this job's name, passing no tree node.
        /// </summary>
        private void JobProperties() {
            JobNode nj = null;
            FrmJob fj = new FrmJob(this.jd.Name, nj);
            fj.ShowDialog();
        }
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            JobProperties();
			return base.OnDoubleClick(evt, view);
		}
        public void DiagramView_Command(Object sender, EventArgs e) {
            FrmMain.MyFrmMain.diagramViewControl.DiagramJob(this.jd.Name);
        }        
        public void Properties_Command(Object sender, EventArgs e) {
            JobProperties();
        }
		public void Expand_Command(Object sender, EventArgs e) {
			// A sender whose Tag is not a view leaves the node unexpanded.
			GoView view = ((ToolStripItem)sender).Tag as GoView;
			if (view != null) {
				view.Selection.Select(this);
				ExpandNode(this.Location.X, this.Location.Y);
			}
		}
		/// <summary>
		/// Starts placing steps one row below y at column x, so calling it with this node's
		/// location stacks them beneath it; returns a point 320 units right of the last operation
		/// created, or PointF.Empty when none was created.
		/// </summary>
		internal PointF ExpandNode(float x, float y) {
			// Build up the original Job Steps	    
	        int count = DiagramViewControl.GetCompareValue(jd.JobSteps.Count);
	        int i = jd.JobSteps.Count / 2;
            GoIconicNode from1 = null;
	        GoIconicNode from2 = null;
            foreach (DictionaryEntry de1 in jd.JobSteps) {
                JobStepData j = (JobStepData)de1.Value;
                StepData sd = (StepData) DiagramViewControl.GetSteps().Item(FrmMain.CurrentAppName, j.StepName);
                DvStep ds = new DvStep(false, sd);
                // y grows by yOffset before each step is placed, so every step lands one row lower
                // than the last.
                from1 = DiagramViewControl.MakeIconicNode(ds, (int)Images.Step, ObjectTypes.Step.ToString(), j.StepName, jd, x, y += this.yOffset);
                LinkObjects lo = new LinkObjects(fromObject, jd);
                lo.LinkToText = String.Format(DiagramViewControl.ObjectInObjectLinkMsg, new object[] { ObjectTypes.Job.ToString(), jd.Name, ObjectTypes.Step.ToString(), sd.Name });
                DiagramViewControl.AddLink(this.Port, from1.Port, lo, Arrows.None);
                if (count == i) this.Position = new PointF(this.Position.X, from1.Position.Y);
                // Build up the Step Operations
                float x1 = x + DiagramViewControl.xIncrement;
                float y1 = y - this.yOffset;
                int j1 = 1;
                // j1 counts operations from 1, so the step moves to the Y of the i1-th operation:
                // 4 operations give i1 = 2, the second one; with one operation i1 is 0 and the
                // step stays put.
                int i1 = sd.StepOperations.Count / 2;
                foreach (DictionaryEntry de2 in sd.StepOperations) {
                    StepOperationData so = (StepOperationData)de2.Value;
                    OperationData od = (OperationData)DiagramViewControl.GetOperations().Item(FrmMain.CurrentAppName, so.OperationName);
                    DvOperation dop = new DvOperation(false, od);
                    from2 = DiagramViewControl.MakeIconicNode(dop, (int)Images.Operation, ObjectTypes.Operation.ToString(), od.Name, od, x1, y1 += this.yOffset);
                    LinkObjects lo1 = new LinkObjects(sd, od);
                    lo1.LinkToText = String.Format(DiagramViewControl.ObjectInObjectLinkMsg, new object[] { ObjectTypes.Step.ToString(), sd.Name, ObjectTypes.Operation.ToString(), od.Name });
                    DiagramViewControl.AddLink(from1.Port, from2.Port, lo1, Arrows.None);   
                    if (j1 == i1) from1.Position = new PointF(from1.Position.X, from2.Position.Y);
                    j1++;
                }
                // from2 keeps the last operation made across all steps; moving y down to it keeps
                // the next step below this step's operations.
                if (from2 != null && from2.Position.Y > y) y = from2.Position.Y;
	            count++;
            }
            // Clearing expandable stops the context menu from offering Expand again.
            expandable = false;
            return (from2 == null) ? PointF.Empty : new PointF(from2.Position.X + 320f, from2.Position.Y);
		}
        public void Runbook_Command(Object sender, EventArgs e) {
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, ObjectTypes.Job.ToString(), jd.Name);
            frmRunbook.ShowDialog();
        }
		#endregion " Class Methods "
	}
}
