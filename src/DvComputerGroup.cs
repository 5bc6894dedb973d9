using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;
using Telerik.WinControls;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// An expandable computer-group node that adds one linked node per member computer.
	/// </summary>
	public class DvComputerGroup : SbIconicNode
	{
		ComputerGroupData cgd;
				
		// X & Offsets when node is expanded into main display
		private float xOffset = 150;
		private float yOffset = 60;
		
		public DvComputerGroup() {}

		public DvComputerGroup(bool expandable, ComputerGroupData cgd, Object fromObject)
		{
			this.expandable = expandable;
			this.cgd = cgd;
		}
		
		internal ComputerGroupData GetComputerGroupData
		{
			get { return cgd; }
			set { cgd = value; }
		}

		// These OnClick handlers don't do anything; the contextMenu and doubleClick do the work
		public override bool OnContextClick(GoInputEventArgs evt, GoView view)
		{
			// Expand_Command is not added to this menu, so ExpandNode runs only when called from
			// elsewhere.
			ContextMenuStrip cm = new ContextMenuStrip();
			cm.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], this.Properties_Command);
			cm.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], this.Runbook_Command);
			cm.Show(view.PointToScreen(evt.ViewPoint));
			return true;
		}
		
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			// show computer group data in modal dialog
			FrmComputerGroups f = new FrmComputerGroups(cgd.Name);
			f.ShowDialog();
			return base.OnDoubleClick (evt, view);
		}

		public void Properties_Command(object sender, EventArgs e)
		{
			FrmComputerGroups f = new FrmComputerGroups(cgd.Name);
			f.ShowDialog();
		}
		public void Expand_Command(object sender, EventArgs e)
		{
			GoView v = GoContextMenu.FindView(sender as MenuItem);
			if (v != null) {
				v.Selection.Select(this);
				this.ExpandNode();
			}
		}
		
		/////////////////////////////
		// Diagram Editing Methods
		/////////////////////////////
		private void AddNode(GoIconicNode pNode, ComputerGroupData cgd, ComputerGroupComputerData cgcd, ref float x, ref float y, int count, ref int i)
		{
			// no Node for primary Operation - On the fly creates have no data - just minimal amount
			pNode = DiagramViewControl.MakeIconicNode(new DvComputer(cgd),(int)Images.Computer,"Computer",cgcd.ComputerName,cgcd,x, y += this.yOffset);
			LinkObjects lo = new LinkObjects(fromObject, cgcd);
			lo.LinkToText = string.Format(DiagramViewControl.ComputerInGroupLinkMsg, cgcd.GroupName);
			DiagramViewControl.AddLink(this.Port, pNode.Port, lo, Arrows.None);
			// The group node moves level with the child placed when the counter reaches the middle
			// index, centering it on its computers.
			if (i == count)
				base.Position = new PointF(base.Position.X, pNode.Position.Y);
			i++;

		}
		
		// A simplified set of code to exampline the Node placement method
		internal PointF ExpandNode()
		{
			// Set starting points
			float Xoffset = Location.X + this.xOffset;
			float Yoffset = Location.Y - (this.yOffset * 2);
			// The counter starts at GetCompareValue's result and is compared with Count/2; e.g. 5
			// computers give a center of 2.
			int compValue = DiagramViewControl.GetCompareValue(cgd.Computers.Count);
			int centerValue = cgd.Computers.Count / 2;
			
			// now create the nodes and their links
			GoIconicNode pNode = null;

			// Go through Linked ComputerGroup and Link to them
			for (int i = 0; i < cgd.Computers.Count; i++)
			{
				AlneNo.SmartBatch.Data.ComputerGroupComputerData cgcd = (AlneNo.SmartBatch.Data.ComputerGroupComputerData) cgd.Computers[i];
				AddNode(pNode, cgd, cgcd, ref Xoffset, ref Yoffset, centerValue, ref compValue);
			}
			
			// will only happen once
			expandable = false;
			
			if (pNode == null) return PointF.Empty;
			return pNode.Position;
		}

		public void Runbook_Command(object sender, EventArgs e)
		{
			RadMessageBox.Show("Runbook for " + cgd.Name);
		}

	}
}
