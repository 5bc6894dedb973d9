/*
 * Shows the application's parameter groups in the admin list view and handles the list and tree
 * context menus, deletes, runbook and report for them. FillList stores the application name,
 * rebuilds the columns, loads the groups through the lazily fetched ParameterGroupsFacade into the
 * shared sortedList, and then rebuilds both menus. The New and Properties commands open
 * FrmParamGroups as a modal dialog, and deletes prompt for each selected row before calling the
 * facade. Unlike the operator list, load errors are shown in a message box, and a failed delete
 * ends the whole delete pass.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Util;

using Telerik.ReportViewer.WinForms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{	
	public class ParameterGroupNode : BaseNode, INode
	{
		private const string reportName = "ParameterGroupReport.rpt";

		private TreeNode node   = null;
		private TVNode   nodeType = null;

  		/// <summary>
  		/// Used both as the tree node label and as the display name returned by DisplayName.
  		/// </summary>
  		internal static string displayName = "Parameter Groups";
  		const int PARAMETER_GROUP_IMAGE_INDEX = 17;

		/// <summary>
		/// Backing field shared by all instances; CreateReport reads it directly.
		/// </summary>
		private static IFacade parameterGroupsFacade = null;

		public ParameterGroupNode( string appName)
		{
			this.appName = appName;
		}

		internal static IFacade ParameterGroupsFacade
		{
			get
			{
				if( parameterGroupsFacade == null)
				{
					// Fetched by the FacadeUrl.ParameterGroups name on first use and kept for
					// later calls.
					parameterGroupsFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ParameterGroups.ToString());
				}
				return parameterGroupsFacade;
			}
			set
			{
				// A value set here is returned as is until the field is set back to null.
				parameterGroupsFacade = value;
			}
		}

		/// <summary>
		/// Holds whatever the last AddItems call loaded from the facade, which may be null.
		/// </summary>
		public SortedList ParameterGroups
		{
			get	
			{
				return sortedList;
			}
		}

		/**
		 * Gets the identifier or display name
		 */
		public string DisplayName
		{
			get	
			{
				return displayName;
			}
		}

		public string AppName
		{
			get	
			{
				return appName;
			}

			set
			{
				appName = value;
			}
		}

		//context menu
		private void New_Click(object sender, EventArgs e)
		{
			// Uses the constructor without a group name, unlike Edit_Click; ShowDialog blocks
			// until the form closes.
			FrmParamGroups frmParamGroups = new FrmParamGroups( tv, lv, this);
			frmParamGroups.ShowDialog();		
		}
		
		public void Edit_Click(object sender, EventArgs e)
		{
			// Only the first selected row is opened, even when several rows are selected.
			if( lv.SelectedItems.Count == 0)
				return;
			
			FrmParamGroups frmParamGroups = new FrmParamGroups( tv, lv, lv.SelectedItems[0].Text, this);
			frmParamGroups.ShowDialog();	
		}

		private void Runbook_Click(object sender, EventArgs e)
		{
			if( lv.SelectedItems.Count == 0)
				return;

			ShowRunbook( appName, "ParameterGroup", lv.SelectedItems[0].Text);
		}
            
		private void Refresh_Click(object sender, EventArgs e)
		{
		   // Reloads with the stored application name, the same as RefreshList.
		   FillList( appName);
		}

		private void Help_Click(object sender, EventArgs e)
		{
			// Appending an empty string turns the HelpTopics value into the string MyHelp takes.
			AdminHelp.MyHelp( frmMain, HelpTypes.Topic, HelpTopics.SBAdminParamGroupDefinition + "");
		}
             
		//add to list context menu
		private void AddContextMenuLv()
		{
			// FillList rebuilds this menu on every refresh, so it is cleared first to keep entries
			// from repeating.
			cmLv.Items.Clear();

			cmLv.Items.Add("New Parameter Group List", 
				FrmMain.MyFrmMain.ilToolBar.Images["Add"],
				new EventHandler(New_Click));
			cmLv.Items.Add("-");

			cmLv.Items.Add("Delete Parameter Group List",
				FrmMain.MyFrmMain.ilToolBar.Images["Delete"],
				new EventHandler(Delete_Click));

			cmLv.Items.Add("-");
			cmLv.Items.Add("Properties",
					FrmMain.MyFrmMain.ilToolBar.Images["Properties"],
					new EventHandler(Edit_Click));			

			cmLv.Items.Add("-");		
			cmLv.Items.Add("Runbook",
				FrmMain.MyFrmMain.ilToolBar.Images["Runbook"],
				new EventHandler(Runbook_Click));			

            cmLv.Items.Add("-");
            cmLv.Items.Add("Refresh",
                FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], 
                new EventHandler(Refresh_Click));

			cmLv.Items.Add("-");
			// This icon comes from GetImage rather than from the toolbar image list used for the
			// other entries.
			cmLv.Items.Add("Report View",
				FrmMain.MyFrmMain.GetImage("ReportView"), 
				new EventHandler(ReportView_Click));

			cmLv.Items.Add("-");
			cmLv.Items.Add("Help",
				FrmMain.MyFrmMain.ilToolBar.Images["Help"],
				new EventHandler(Help_Click));
		}

		//add to treeview context menu
		private void AddContextMenuTv()
		{
            // Cleared for the same reason as the list menu, because every FillList call rebuilds
            // it.
            cmTv.Items.Clear();

            cmTv.Items.Add( "New Parameter Group List", 
				FrmMain.MyFrmMain.ilToolBar.Images["Add"],
				new EventHandler(New_Click));

			ToolStripMenuItem mnuTvSep = new ToolStripMenuItem();

			cmTv.Items.Add( "-");
			cmTv.Items.Add("Refresh", 
				FrmMain.MyFrmMain.ilToolBar.Images["Properties"],
				new EventHandler(Refresh_Click));

			cmTv.Items.Add( "-");
			cmTv.Items.Add("Help", 
				FrmMain.MyFrmMain.ilToolBar.Images["Help"],
				new EventHandler(Help_Click));
		}

		public void InitialNode()
		{
			node = new TreeNode( displayName);
			node.ImageIndex = PARAMETER_GROUP_IMAGE_INDEX;
			node.SelectedImageIndex = PARAMETER_GROUP_IMAGE_INDEX;

            nodeType = new TVNode(displayName, 8);

			// Storing this instance in Tag links the tree node back to this object.
			node.Tag = this;
			// Adds under whichever tree node is currently selected, so a node must be selected
			// when this runs.
			tv.SelectedNode.Nodes.Add( node);
		}

		public void FillList( string appName)
		{
			try
			{
				// Stored before loading because AddItems reads the field rather than a parameter.
				this.appName = appName;
				lv.Items.Clear();
				SetColumnHeaders();
				Cursor.Current = Cursors.WaitCursor;
				AddItems();
				AddContextMenuTv();
				// The menus are built after the items; an exception from the facade call skips
				// them and goes to the message box below.
				AddContextMenuLv();
			}
			catch(Exception e)
			{
				// Shows the error with the application's product name as the title and an error
				// icon.
				RadMessageBox.Show( e.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
         
		/**
		 * Adds list view items.
		 */
		private void AddItems()
		{
			ListViewSetup( lv);
			lv.FullRowSelect = true;

			// Add items to the lvi.
			((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "";

			// The status text was cleared just before, so if the facade returns null it stays
			// blank.
			sortedList = ParameterGroupsFacade.Items( appName);

			if( sortedList != null)
			{
				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter Group List Items: " + sortedList.Values.Count;
			}

			if ( sortedList == null || sortedList.Count == 0)
				return;

			try
			{
				// Batches the row inserts; EndUpdate and ResumeLayout in finally undo both even
				// when a row fails.
				lv.SuspendLayout();
				lv.BeginUpdate();

				int i = 0;
				foreach (DictionaryEntry reg in sortedList)
				{
					ParamGroupData regData = (ParamGroupData) reg.Value;

					// The row text is the group name; the cell keys below must match the header
					// texts in SetColumnHeaders.
					ListViewDataItem item = new ListViewDataItem(regData.Name);
					lv.Items.Add(item);

					item["Parameter Group Name"] = regData.Name;
					item["Description"] = regData.Description;
			
					i++;

					// Updates the status text every 100 rows: at i = 200 the remainder is 0, while
					// at i = 250 it is 50 and nothing changes.
					if(Math.IEEERemainder(i, 100) == 0) 
					{
						((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter Group List Items: " + i;
					}
				}

				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter Group List Items: " + i;
			}
			catch( Exception e)
			{
				// Rows added before the failure stay in the list.
				RadMessageBox.Show(e.Message.ToString());
			}
			finally
			{
				lv.EndUpdate();
				lv.ResumeLayout();
			}
		}

		private void SetColumnHeaders()
		{
			// clear out columns
			lv.Columns.Clear();

			//handle resizing issues
			ListViewSetup(lv);

			// Add the columns.
			AddColumnHeader( lv, "Parameter Group Name", GetHdrNameSize);
			// The name column is 150 wide and the description column 2500.
			AddColumnHeader( lv, "Description", GetHdrDescriptionSize);
		}

		public void FillTv()
		{
		}

		public void FillTvMenu()
		{
		}

		public void FillLvMenu()
		{

		}
		public void FillToolBar()
		{

		}

		public void RefreshTv()
		{
		    FillList( appName);
		}

		public void RefreshList()
		{
		    FillList( appName);
		}

		public void DeleteTvNode()
		{
		}

		public void DeleteListNode()
		{
			try
			{
				// The first row's text is passed along, but DeleteParamGroup walks every selected
				// row; only ApplicationException is caught here, so other exception types reach
				// the caller.
				if( lv.SelectedItems.Count > 0)
					DeleteParamGroup(lv.SelectedItems[0].Text);
			}
			catch( ApplicationException e)
			{
				RemoteRequest.ProcessError("Delete", e);
			}
		}

		public void DeleteParamGroup(string name)
		{			
			// Preset to Yes; after each MultiSelect call the loop reads this shared result to
			// stop, delete the row, or skip it for any other value.
			FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
			// Collects the rows whose delete succeeded, for RemoveSelected after the loop.
			items.Clear();

			lv.BeginUpdate();

			try
			{			
				for( int i = 0 ; i < lv.SelectedItems.Count ; i++)
				{
					MultiSelect( lv, "Delete", i, "Parameter Group", lv.SelectedItems[i].Text, "from the list");

					// No or Cancel ends the loop; rows already deleted stay in items and are still
					// removed below.
					if(	FrmMain.MsgBox.Result == MsgBoxButtons.Cancel 
						|| FrmMain.MsgBox.Result == MsgBoxButtons.No)
					{
						break;
					}

					// With no try around this block, a failing Delete leaves the loop at once and
					// skips RemoveSelected; the finally block still runs before the caller's
					// catch.
					if(	FrmMain.MsgBox.Result == MsgBoxButtons.Yes 
						|| FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
					{
						Cursor.Current = Cursors.WaitCursor;
						ParamGroupData paramGroupsData  = new ParamGroupData();

						// Column 0 of the row supplies the group name sent to the facade.
						paramGroupsData.Name = lv.SelectedItems[i][0].ToString();
						paramGroupsData.AppName = appName;	

						ParameterGroupsFacade.Delete( paramGroupsData);
							
						// Added only after Delete returns, so the failing row is never queued for
						// removal.
						items.Add( lv.SelectedItems[i]);
						Cursor.Current = Cursors.Default;
					}
				}
			
				RemoveSelected( lv);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				lv.EndUpdate();
				// Clears the shared message box holder after the loop, also when the loop throws.
				FrmMain.MsgBox = null;
			}
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			try
			{
			   // Works the same as DeleteListNode: deletes the selected rows and reports an
			   // ApplicationException under the "Delete" label.
			   if( lv.SelectedItems.Count > 0)
					DeleteParamGroup(lv.SelectedItems[0].Text);
			}
			catch( ApplicationException ex)
			{
				RemoteRequest.ProcessError("Delete", ex);
			}
		}

		public void AddTvNode()
		{
		}
		
		public void AddListNode()
		{
		}
		
		public void CreateReport()
		{
			try
			{
				// Passes the static facade field, the parameter facade from ParameterNode and the
				// application name, then hands the report to the viewer through an
				// InstanceReportSource.
				ParameterGroupListReport rpt = new ParameterGroupListReport( parameterGroupsFacade, ParameterNode.ParamFacade, appName);

				Telerik.Reporting.InstanceReportSource irs = new Telerik.Reporting.InstanceReportSource();
				irs.ReportDocument = rpt;
				reportViewer.ReportSource = irs;
				reportViewer.RefreshReport();
			}
			catch( Exception ex)
			{
				RadMessageBox.Show(ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ReportView_Click(object sender, EventArgs e)
		{
			frmMain.SetReportView();
		}

		public int GetHelpContextId()
		{
			return 0;
		}

		private int GetHdrNameSize { get { return 150; } }
		private int GetHdrDescriptionSize { get { return 2500; } }

		public void UpdateToolBar()
		{
			// Both toolbar updates only enable the parameter groups button.
			FrmMain.myFrmMain.rtbnParameterGroups.Enabled = true;
		}

		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnParameterGroups.Enabled = true;
		}

		public void ShowForm( bool addNew)
		{
			FrmParamGroups frmParamGroups = null;

			// Editing needs a selected row; with none, SelectedItems[0] throws.
			if( !addNew)
			{
				frmParamGroups = new FrmParamGroups( tv, lv, lv.SelectedItems[0].Text, this);
			}
			else
			{
				// Builds the form the same way New_Click does, with the tree, list and this node.
				frmParamGroups = new FrmParamGroups( tv, lv, this);
			}
			
			frmParamGroups.ShowDialog();
		}
	}
}
