/*
 * Diagram node for a single parameter. Right-click offers Expand while expandable, plus Properties
 * and Runbook. Double-click and Properties open the parameter dialog for this parameter in the
 * current application. Expanding selects the node but adds no children, and DvParameterGroup
 * creates these nodes with expandable false.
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
    public class DvParameter : SbIconicNode {
        #region " Class Data "
        /// <summary>
        /// Parameter shown by this node; its name is passed to the parameter dialog and the
        /// runbook.
        /// </summary>
        private ParamData pd = null;
        #endregion " Class Data "
        #region " Class Constructors"
        public DvParameter() : base() { }
        public DvParameter(bool expandable, ParamData pd) : base() {
            this.expandable = expandable;
            this.pd = pd;
        }
        #endregion " Class Constructors"
        #region " Class Properties "
        internal ParamData GetParamData {
            get { return pd; }
            set { pd = value; }
        }
		#endregion " Class Properties "
        #region " Class Methods "
        /// <summary>
        /// Expand is added only for expandable nodes, with the view stored in the item's Tag;
        /// returns true so the click counts as handled.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            if (expandable)
                strip.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Expand"], Expand_Command).Tag = view;
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
            return true;
        }
        /// <summary>
        /// Opens the parameter dialog modally and then defers to the base double-click handling.
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            FrmParameters frm = new FrmParameters(FrmMain.CurrentAppName, pd.Name);
            frm.ShowDialog();
			return base.OnDoubleClick(evt, view);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            FrmParameters frm = new FrmParameters(FrmMain.CurrentAppName, pd.Name);
            frm.ShowDialog();        
        }
		public void Expand_Command(Object sender, EventArgs e) {
			// A Tag that is not a view makes the command do nothing.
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
            // The runbook is looked up under the literal type name "Parameter".
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, "Parameter", pd.Name);
            frmRunbook.ShowDialog();
        }
        #endregion " Class Methods "
	}
}
