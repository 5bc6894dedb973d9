/*
 * Diagram node for a schedule, a leaf whose context menu holds only Properties and Runbook.
 * Double-click and Properties open the schedule dialog for this schedule's name, passing the main
 * form's tree and list views and a null tree node. Runbook opens under the literal type name
 * "Schedule".
 */
#region " Using "
using System;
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
    public class DvSchedule : SbIconicNode {
        #region " Class Data "
        /// <summary>
        /// Schedule shown by this node; its SchedName identifies it to the dialog and the runbook.
        /// </summary>
        private ScheduleData sd = null;
        #endregion " Class Data "
        #region " Class Constructors"
        public DvSchedule() : base() { }
        /// <summary>
        /// Takes no expandable argument, and the menu never offers Expand for a schedule.
        /// </summary>
        public DvSchedule(ScheduleData sd) : base() {
            this.expandable = base.expandable;
            this.sd = sd;
        }
        #endregion " Class Constructors"
        #region " Class Properties "
        internal ScheduleData GetScheduleData {
            get { return sd; }
            set { sd = value; }
        }
		#endregion " Class Properties "
        #region " Class Methods "
        /// <summary>
        /// Shows the two-item menu at the click point in screen coordinates and returns true so the
        /// click counts as handled.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
			return true;
		}
        /// <summary>
        /// Opens the schedule dialog modally, then lets the base class handle the double-click
        /// after it closes.
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            ScheduleNode sn = null;
            FrmSchedule f = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, sd.SchedName, sn);
            f.ShowDialog();
			return base.OnDoubleClick(evt, view);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            ScheduleNode sn = null;
            FrmSchedule f = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, sd.SchedName, sn);
            f.ShowDialog();
        }
        public void Runbook_Command(Object sender, EventArgs e) {
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, "Schedule", sd.SchedName);
            frmRunbook.ShowDialog();
        }
		#endregion " Class Methods "
	}
}
