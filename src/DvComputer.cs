/*
 * Diagram node for a computer that carries either operation data or computer-group data, depending
 * on which constructor built it. Its context menu and double-click open modal dialogs for
 * whichever data is present, and the runbook is shown only for operation data.
 */
using System;
using System.Windows.Forms;
using Northwoods.Go;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class DvComputer : SbIconicNode
	{
		/// <summary>
		/// Null unless set by the OperationData constructor or the GetOperationData setter; every
		/// handler checks it before use.
		/// </summary>
		OperationData od;
		ComputerGroupData cgd;

		public DvComputer() {}
		// Constructors
		public DvComputer(OperationData od)
		{
			this.expandable = this.expandable;
			this.od = od;
		}
		
		public DvComputer(ComputerGroupData cgd)
		{
			this.expandable = this.expandable;
			this.cgd = cgd;
		}

		internal OperationData GetOperationData
		{
			get { return od; }
			set { od = value; }
		}
		
		internal ComputerGroupData GetComputerGroupData
		{
			get { return cgd; }
			set { cgd = value; }
		}
		
		// These OnClick handlers don't do anything; the contextMenu and doubleClick do the work
		public override bool OnContextClick(GoInputEventArgs evt, GoView view)
		{
			ContextMenuStrip cm = new ContextMenuStrip();
			cm.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], this.Properties_Command);
			cm.Items.Add("Runbook", FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], this.Runbook_Command);
			cm.Show(view.PointToScreen(evt.ViewPoint));
			return true;
		}
		
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			// show operation data in modal dialog
			if (od != null)	{
				FrmOperation f = new FrmOperation(this.od,FrmMain.MyFrmMain.ilToolBar);
				f.ShowDialog();
			}
		// The two checks are independent, so a node holding both kinds of data opens the operation
		// dialog first and then the computer-group dialog, each one modal.
		if (cgd != null)	{
				FrmComputerGroups f = new FrmComputerGroups(cgd.Name);
				f.ShowDialog();
			}
			return base.OnDoubleClick (evt, view);
		}

		public void Properties_Command(object sender, EventArgs e)
		{
			// show operation data in modal dialog
			if (od != null)	{
				FrmOperation f = new FrmOperation(this.od,FrmMain.MyFrmMain.ilToolBar);
				f.ShowDialog();
			}
			if (cgd != null)	{
				FrmComputerGroups f = new FrmComputerGroups(cgd.Name);
				f.ShowDialog();
			}
		}
		/// <summary>
		/// Does nothing for a node built from computer-group data, since the runbook is looked up
		/// by operation name.
		/// </summary>
		public void Runbook_Command(object sender, EventArgs e)
		{
			// show runbook for this Operation
			if (od == null) return;
			FrmRunbook fr = new FrmRunbook(FrmMain.CurrentAppName,"Operation",od.Name);
			fr.ShowDialog();
		}
	}
}
