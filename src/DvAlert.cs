using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// A diagram node for an alert that can expand once into linked operator nodes.
	/// </summary>
	public class DvAlert : SbIconicNode
	{
		AlertData ad;
				
		// X & Y Offsets of objects when expanded
		private float xAlertOffset = 150;
		private float yAlertOffset = 60;

		public DvAlert() {}

		public DvAlert(bool expandable, AlertData ad, Object fromObject)
		{
			this.expandable = expandable;
			this.ad = ad;
		}
		
		internal AlertData GetAlertData
		{
			get { return ad; }
			set { ad = value; }
		}

		// These OnClick handlers don't do anything; the contextMenu and doubleClick do the work
		public override bool OnContextClick(GoInputEventArgs evt, GoView view)
		{
			ContextMenuStrip cm = new ContextMenuStrip();
			if (this.expandable)
				cm.Items.Add("Expand", FrmMain.MyFrmMain.ilToolBar.Images["Operation"], this.Expand_Command).Tag = view;
			cm.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], this.Properties_Command);
			cm.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], this.Runbook_Command);
			cm.Show(view.PointToScreen(evt.ViewPoint));
			return true;
		}
		
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			// show alert data in modal dialog
			FrmAlertList f = new FrmAlertList(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, ad.Name, null);
			f.ShowDialog();
			return base.OnDoubleClick (evt, view);
		}

		public void Properties_Command(object sender, EventArgs e)
		{
			FrmAlertList f = new FrmAlertList(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, ad.Name, null);
			f.ShowDialog();
		}
		public void Expand_Command(object sender, EventArgs e)
		{
			GoView v = ((ToolStripItem)sender).Tag as GoView;
			if (v != null) {
				v.Selection.Select(this);
				this.ExpandNode();
			}
		}
		
		/////////////////////////////
		// Diagram Editing Methods
		/////////////////////////////
		internal PointF ExpandNode()
		{
			// Set starting points
			float Xoffset = Location.X + this.xAlertOffset;
			// The first operator goes one row above this node, because Yoffset is increased before
			// each node is placed.
			float Yoffset = Location.Y - (this.yAlertOffset * 2);
			int compValue = DiagramViewControl.GetCompareValue(ad.AlertOperators.Count);
			
			int centerValue = ad.AlertOperators.Count / 2;
			
			// now create the nodes and their links
			GoIconicNode pNode = null;
			
			OperatorData od;
			// Go through Linked Alerts and Link to them
			foreach (DictionaryEntry db in ad.AlertOperators) {
				AlertOperatorData aod = (AlertOperatorData) db.Value;
				od = (OperatorData) DiagramViewControl.GetOperator().Item(FrmMain.CurrentAppName, aod.OperatorName);
				
				// no Node for primary Alert - On the fly creates have no data - just minimal amount
				pNode = DiagramViewControl.MakeIconicNode(new DvOperator(false,od),(int)Images.Operator,"Operator",aod.OperatorName,od,Xoffset, Yoffset += this.yAlertOffset);
				// fromObject is the inherited field; the constructor argument of the same name is
				// never stored.
				LinkObjects lo = new LinkObjects(fromObject, od);
				lo.LinkToText = string.Format(DiagramViewControl.OperatorLinkMsg, od.Name);
				DiagramViewControl.AddLink(this.Port, pNode.Port, lo, Arrows.None);
				// When the counter reaches the middle index, this alert moves level with that
				// operator, so it sits beside the center of the column.
				if (compValue == centerValue)
					this.Position = new PointF(base.Position.X, pNode.Position.Y);
				compValue++;
			}

			// will only happen once
			expandable = false;

			// With no operators, Empty is returned and no node is created, but expandable is still
			// cleared.
			if (pNode == null) return PointF.Empty;
			return pNode.Position;
		}
		
		public void Runbook_Command(object sender, EventArgs e)
		{
			// show runbook for this Alert
			FrmRunbook fr = new FrmRunbook(FrmMain.CurrentAppName,"Alert",ad.Name);
			fr.ShowDialog();
		}
	}
}
