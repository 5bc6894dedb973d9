/*
 * Diagram node for a parameter group. Expanding stacks one DvParameter node per parameter to the
 * right of the group and links each to the group. The link text shows the group name and the
 * value, masked when the parameter is hidden. The special group named "<all>" lists every
 * parameter of the current application and shows no context menu. Once expanded, the node stops
 * offering Expand.
 */
#region " Using "
using System;
using System.Collections;
using System.Collections.Generic;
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
    public class DvParameterGroup : SbIconicNode {
        #region " Class Data "
        ParamGroupData pgd = null;
        /// <summary>
        /// Horizontal shift of 150 units from the group to its parameter column.
        /// </summary>
        private float xOffset = 150f;
        /// <summary>
        /// Vertical gap of 60 units between stacked parameter nodes.
        /// </summary>
        private float yOffset = 60f;
        #endregion " Class Data "
        #region " Class Constructors"
        public DvParameterGroup() : base() { }
        public DvParameterGroup(bool expandable, ParamGroupData pgd, Object fromObject) : base() {
            this.expandable = expandable;
            this.pgd = pgd;
        }
        #endregion " Class Constructors"
        #region " Class Properties "
        internal ParamGroupData GetParamGroupData {
            get { return pgd; }
            set { pgd = value; }
        }
		#endregion " Class Properties "
        #region " Class Methods "
        /// <summary>
        /// The "&lt;all&gt;" node gets no menu; returning false leaves the click unhandled.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view) {
            // Do not show properties for the <all> node
            if (pgd.Name == "<all>") return false;
            // Show the context menu here
            ContextMenuStrip strip = new ContextMenuStrip();
            if (expandable)
                strip.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Expand"], Expand_Command).Tag = view;
            strip.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], Properties_Command);
            strip.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], Runbook_Command);
            strip.Show(view.PointToScreen(evt.ViewPoint));
            return true;
		}
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view) {
            ParameterGroupNode pgn = null;
            // Passes the main form's tree and list views with a null tree node, so the dialog
            // opens by group name alone.
            FrmParamGroups frm = new FrmParamGroups(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, pgd.Name, pgn);
            frm.ShowDialog();
            return base.OnDoubleClick(evt, view);
        }
        public void Properties_Command(Object sender, EventArgs e) {
            ParameterGroupNode pgn = null;
            FrmParamGroups frm = new FrmParamGroups(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, pgd.Name, pgn);
            frm.ShowDialog();        
        }
		public void Expand_Command(Object sender, EventArgs e) {
			GoView view = ((ToolStripItem)sender).Tag as GoView;
			if (view != null) {
				view.Selection.Select(this);
				ExpandNode();
			}
		}
        /// <summary>
        /// x and y are by reference, so each call advances y by one row and the next parameter
        /// lands below; i is also by reference and rises once per parameter.
        /// </summary>
        private void AddNode(GoIconicNode n, ParamData pd, ref float x, ref float y, int count, ref int i) {
            n = DiagramViewControl.MakeIconicNode(new DvParameter(false, pd), (int)Images.Parameter, "Parameter", pd.Name, pd, x, y += this.yOffset);
            LinkObjects lo = new LinkObjects(this.fromObject, pd);
            // A hidden parameter's value appears as "*****" in the link text instead of its
            // ParamValue.
            lo.LinkToText = String.Format(DiagramViewControl.ParamLinkMsg, pgd.Name, pd.Hide ? "*****" : (String)pd.ParamValue);
            DiagramViewControl.AddLink(this.Port, n.Port, lo, Arrows.None);
            // When the running counter i reaches count (half the number of parameters), the group
            // moves to that parameter's Y.
            if (i == count) this.Position = new PointF(this.Position.X, n.Position.Y);
            // Increment
            i++;
        }
        internal PointF ExpandNode() {
            // y starts a row above the group because AddNode adds yOffset before placing, so the
            // first parameter shares the group's row, 150 units to its right.
            float x = Location.X + this.xOffset;
	        float y = Location.Y - this.yOffset;
            int count = 0;
	        GoIconicNode n = null;
            // "<all>" takes every parameter of the current application; other groups look up each
            // member parameter by name.
            if (pgd.Name == "<all>") {
                System.Collections.SortedList items = DiagramViewControl.GetParam().Items(FrmMain.CurrentAppName);
                // i starts at GetCompareValue's result and count is half the item count, e.g. 7
                // parameters give count 3.
                int i = DiagramViewControl.GetCompareValue(items.Count); 
                count = items.Count / 2;
                foreach (DictionaryEntry de in items) {
                    ParamData pd = (ParamData)de.Value;
                    AddNode(n, pd, ref x, ref y, count, ref i);
                }     
			}
			else {                
                count = pgd.ParamGroupParams.Count / 2;
		        int i = DiagramViewControl.GetCompareValue(pgd.ParamGroupParams.Count);	
                foreach (DictionaryEntry de in pgd.ParamGroupParams) {
                    ParamGroupParamData pgpd = (ParamGroupParamData) de.Value;
                    ParamData pd = (ParamData) DiagramViewControl.GetParam().Item(FrmMain.CurrentAppName, pgpd.ParamName); 
                    AddNode(n, pd, ref x, ref y, count, ref i);
                }
            }
            // Clearing expandable removes Expand from the group's context menu.
            expandable = false;
            return (n == null) ? PointF.Empty : n.Position;            
        }
        public void Runbook_Command(Object sender, EventArgs e) {
            FrmRunbook frmRunbook = new FrmRunbook(FrmMain.CurrentAppName, "ParameterGroup", pgd.Name);
            frmRunbook.ShowDialog();
        }
        #endregion " Class Methods "
	}
}
