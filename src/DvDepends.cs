/*
 * Diagram node for one dependency record; its context menu offers Properties and Runbook, and
 * double-click or Properties opens the dependency dialog for the record's name as a modal window.
 */
using System;
using System.Windows.Forms;
using Northwoods.Go;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class DvDepends : SbIconicNode
	{
		/// <summary>
		/// Set only by the two-argument constructor or the GetDependencyData setter; the
		/// parameterless constructor leaves it null, and each handler reads dd.Name, so a node must
		/// receive data before the user clicks it.
		/// </summary>
		DependencyData dd;
		
		#region Constructors
		public DvDepends() {}
		
		#endregion
		
		public DvDepends(bool expandable, DependencyData dd)
		{
			this.expandable = expandable;
			this.dd = dd;
		}
		
		internal DependencyData GetDependencyData
		{
			get { return dd; }
			set { dd = value; }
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
		
		/// <summary>
		/// Opens the dialog before passing the event on to the base handler, so the base behaviour
		/// runs only after the modal dialog closes.
		/// </summary>
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			// show dependency data in modal dialog
			FrmDependency f = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, dd.Name, null);
			f.ShowDialog();
			return base.OnDoubleClick (evt, view);
		}

		public void Properties_Command(object sender, EventArgs e)
		{
			FrmDependency f = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, dd.Name, null);
			f.ShowDialog();
		}
		public void Runbook_Command(object sender, EventArgs e)
		{
			// show runbook for this Dependency
			FrmRunbook fr = new FrmRunbook(FrmMain.CurrentAppName,"Dependency",dd.Name);
			fr.ShowDialog();
		}
	}
}
