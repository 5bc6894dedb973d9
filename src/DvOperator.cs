/*
 * Diagram node for an operator, a leaf with no Expand or Diagram View entry. Right-click offers
 * Properties and Runbook. Double-click and Properties both open the operator management dialog for
 * this operator's name, passing the main form's tree and list views.
 */
#region " Using "
using System;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;

using Northwoods.Go;

using HTMLEditorControl;

#endregion " Using "
namespace AlneNo.SmartBatch.SbAdmin {
    public class DvOperator : SbIconicNode {
        #region " Class Data "
        /// <summary>
        /// Operator whose name selects it in the management dialog and the runbook.
        /// </summary>
        OperatorData od = null;
        #endregion " Class Data "
        #region " Class Constructors"
        public DvOperator() : base() { }
        public DvOperator(bool expandable, OperatorData od) : base() {
            this.expandable = expandable;
            this.od = od;
        }
        #endregion " Class Constructors"
        #region " Class Properties "
        internal OperatorData GetOperatorData {
            get { return od; }
            set { od = value; }
        }
		#endregion " Class Properties "
        #region " Class Methods "
        public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            // Shows the menu at the click point in screen coordinates and returns true so the
            // click counts as handled.
            strip.Show(view.PointToScreen(evt.ViewPoint));
            return true;
        }
        /// <summary>
        /// Passes a null tree node to the dialog, then lets the base class handle the double-click
        /// after the dialog closes.
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            OperatorNode on = null;
            FrmManageOperators f = new FrmManageOperators(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, od.Name, on);
            f.ShowDialog();
            return base.OnDoubleClick(evt, view);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            OperatorNode on = null;
            FrmManageOperators f = new FrmManageOperators(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, od.Name, on);
            f.ShowDialog();
        }
        public void Runbook_Command(Object sender, EventArgs e) {
            // The runbook is opened under the literal type name "Operator" rather than an
            // ObjectTypes value.
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, "Operator", od.Name);
            frmRunbook.ShowDialog();
        }
        #endregion " Class Methods "
	}
}
