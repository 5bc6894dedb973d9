/*
 * Diagram node for an operation. Its context menu and double-click open the operation's property
 * dialog, its runbook, or a diagram view built for it. Expanding only selects the node, because
 * ExpandNode adds no children. DvJob and DvStep create it with expandable false, so nodes made
 * there never offer Expand.
 */
#region " Using "
using System;
using System.Data;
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
    public class DvOperation : SbIconicNode {
        #region " Class Data "
        /// <summary>
        /// Operation shown by this node; its name keys the runbook and the diagram view.
        /// </summary>
        OperationData od = null;
        #endregion " Class Data "
        #region " Class Constructors"
        public DvOperation() : base() { }
        public DvOperation(bool expandable, OperationData od) : base() {
            this.expandable = expandable;
            this.od = od;
        }
        #endregion " Class Constructors"
        #region " Class Properties "
        internal OperationData GetOperationData {
            get { return od; }
            set { od = value; }
        }
		#endregion " Class Properties "
        #region " Class Methods "
        /// <summary>
        /// Expand appears only for a node built expandable, with the view carried in the item's Tag
        /// for Expand_Command.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            if ( expandable )
                strip.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Expand"], Expand_Command).Tag = view;
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Items.Add("Diagram View", FrmMain.MyFrmMain.ilToolBar.Images["DiagramView"], DiagramView_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
            return true;
        }
		/// <summary>
		/// Opens the operation dialog modally with the toolbar image list, then defers to the base
		/// class once the dialog closes.
		/// </summary>
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            FrmOperation frmOp = new FrmOperation(od, FrmMain.MyFrmMain.ilToolBar);
            frmOp.ShowDialog();
			return base.OnDoubleClick(evt, view);
		}
        public void DiagramView_Command(Object sender, EventArgs e) {
            FrmMain.MyFrmMain.diagramViewControl.DiagramOperation(od.Name);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            FrmOperation frmOp = new FrmOperation(od, FrmMain.MyFrmMain.ilToolBar);
            frmOp.ShowDialog();        
        }
		/// <summary>
		/// Selects this node in the view taken from the item's Tag; expandable is left unchanged,
		/// so Expand stays on the menu.
		/// </summary>
		public void Expand_Command(Object sender, EventArgs e) {
			GoView view = ((ToolStripItem)sender).Tag as GoView;
			if (view != null) {
				view.Selection.Select(this);
				ExpandNode();
			}
		}
		private void ExpandNode() {
            // No children to expand
		}
        public void Runbook_Command(Object sender, EventArgs e) {
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, ObjectTypes.Operation.ToString(), od.Name);
            frmRunbook.ShowDialog();
        }
        #endregion " Class Methods "
	}
}
