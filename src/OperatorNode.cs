/*
 * Shows the application's operators in the admin list view and handles the list and tree context
 * menus, deletes, runbook and report for them. FillList is the entry point: it stores the
 * application name, rebuilds the columns, loads the items through the Oper facade into the shared
 * sortedList, and then rebuilds both context menus. Menu handlers either open FrmManageOperators
 * as a modal dialog, reload through FillList, or delete the selected rows one at a time after a
 * prompt for each. The facade is held in a lazily filled static field, so every OperatorNode
 * shares one facade object.
 */
using System;
using System.Collections;
using System.Security.Principal;
using System.Windows.Forms;

using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Reports;

using Telerik.ReportViewer.WinForms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{	
	public class OperatorNode : BaseNode, INode
	{
		private const string reportName = "Operator.rpt";
		private static string displayName = "Operator Lists";

		private TreeNode node	= null;
		private TVNode nodeType = null;
		private const int OPERATOR_IMAGE_INDEX = 7;

		/// <summary>
		/// Backing field for Oper; DeleteOperator and CreateReport also read or assign it directly.
		/// </summary>
		internal static IFacade oper = null;
        
		public OperatorNode( string appName)
		{	
			this.appName = appName;
		}
        
		/// <summary>
		/// Holds whatever the last AddItems call loaded from the facade, which may be null.
		/// </summary>
		public SortedList Operators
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
			// Uses the constructor without an operator name, unlike Edit_Click; ShowDialog blocks
			// until the form closes.
			FrmManageOperators frmOpers = new FrmManageOperators( tv, lv, this);
			frmOpers.ShowDialog();
		}

		public void Edit_Click(object sender, EventArgs e)
		{
			// Only the first selected row is opened, even when several rows are selected.
			if( lv.SelectedItems.Count == 0)
				return;

			FrmManageOperators frmOpers = new FrmManageOperators( tv, lv, lv.SelectedItems[0].Text, this);
			frmOpers.ShowDialog();
		}

		private void Runbook_Click(object sender, EventArgs e)
		{
			if( lv.SelectedItems.Count == 0)
				return;

			ShowRunbook( appName, "Operator", lv.SelectedItems[0].Text);
		}

		private void Refresh_Click(object sender, EventArgs e)
		{
		   RefreshList();
		}

		private void ReportView_Click(object sender, EventArgs e)
		{
			frmMain.SetReportView();
		}

		private void Help_Click(object sender, EventArgs e)
		{
			// Appending an empty string turns the HelpTopics value into the string MyHelp takes.
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Operators + "");
		}

		//add to list context menu
		private void AddContextMenuLv()
		{
			// FillList rebuilds this menu on every refresh, so it is cleared first to keep entries
			// from repeating.
			cmLv.Items.Clear();

			cmLv.Items.Add("New Operator", 
				FrmMain.MyFrmMain.ilToolBar.Images["Add"],
				new EventHandler(New_Click));
			// Each "-" entry divides one group of commands from the next.
			cmLv.Items.Add("-");
			cmLv.Items.Add("Delete Operator",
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
			cmLv.Items.Add("Report View",
				FrmMain.MyFrmMain.ilToolBar.Images["ReportView"], 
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

			cmTv.Items.Add( "New Operator", 
				FrmMain.MyFrmMain.ilToolBar.Images["Add"],
				new EventHandler(New_Click));

			ToolStripMenuItem mnuTvSep = new ToolStripMenuItem();

			cmTv.Items.Add( "-");
			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"],
				new EventHandler(Refresh_Click));

			cmTv.Items.Add( "-");
			cmTv.Items.Add("Help", 
				FrmMain.MyFrmMain.ilToolBar.Images["Help"],
				new EventHandler(Help_Click));                                        
		}

		public void InitialNode()
		{
			node = new TreeNode("Operators");
 
			// use the specific index
			node.ImageIndex = OPERATOR_IMAGE_INDEX;
			node.SelectedImageIndex = OPERATOR_IMAGE_INDEX;

			// Built with the same display name and image index as the tree node.
			nodeType = new TVNode( displayName, OPERATOR_IMAGE_INDEX);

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
				// The menus are built after the items; an exception from Oper.Items, which is
				// outside AddItems' own try, skips them and is only traced.
				AddContextMenuTv();
				AddContextMenuLv();
			}
			catch(Exception e)
			{
				MyTrace.WriteLineErrorEx( e.ToString(), e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		internal static IFacade Oper
		{
			get
			{
				if( oper == null)
				{
					// Fetched by the FacadeUrl.Operators name on first use and kept for later
					// calls.
					oper = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operators.ToString());
				}
				return oper;
			}
			set
			{
				// A value set here is returned as is; a new one is fetched only after the field is
				// set to null.
				oper = value;
			}
		}
		                    
		/**
		 * Adds list view items.
		 */
		private void AddItems()
		{
			lv.FullRowSelect = true;

			// Add items to the lvi.
			((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "";

			// The status text was cleared just before, so if the facade returns null it stays
			// blank.
			sortedList = Oper.Items( appName);

			if( sortedList != null)
			{
				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Operator List Items: " + sortedList.Values.Count;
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
					OperatorData regData = (OperatorData) reg.Value;

					// The row text is the operator name; the cell keys below must match the header
					// texts in SetColumnHeaders.
					ListViewDataItem item = new ListViewDataItem(regData.Name);
					lv.Items.Add(item);

					item["Operator Name"] = regData.Name;
					item["Email Address"] = regData.EmailAddress;
					item["Alternate Email Address"] = regData.AlternateEmailAddress;
					item["Pager Email Address"] = regData.PagerEmailAddress;

					i++;

					// Updates the status text every 100 rows: at i = 100 the remainder is 0, while
					// at i = 150 it is -50 and nothing changes.
					if(Math.IEEERemainder(i, 100) == 0) 
					{
						((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Operator List Items: " + i;
					}
				}

				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Operator List Items: " + i;
			}
			catch( Exception e)
			{
				// Rows added before the failure stay in the list.
				RadMessageBox.Show(e.Message);
			}
			finally
			{
				lv.EndUpdate();
				lv.ResumeLayout();
			}
		}
                      
		/// <summary>
		/// Widths come from the size properties: 250 for the name, 225 for each email column, 2500
		/// for the pager column.
		/// </summary>
		private void SetColumnHeaders()
		{
			// clear out columns
			lv.Columns.Clear();

			//handle resizing issues
			ListViewSetup( lv);

			// Add the columns.
			AddColumnHeader( lv, "Operator Name", GetHdrNameSize);
			AddColumnHeader( lv, "Email Address", GetHdrEMailAddressSize);
			AddColumnHeader( lv, "Alternate Email Address", GetHdrEMailAddressSize);
			AddColumnHeader( lv, "Pager Email Address", GetHdrLocationSize);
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
		    // Both refresh methods do a full reload of the list with the current application name.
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
			// Does nothing when no row is selected or the first selected row has empty text.
			if( lv.SelectedItems.Count == 0 || lv.SelectedItems[0].Text.Length <= 0)
				return;

			// The first row's text is used only as the label when a delete fails; DeleteOperator
			// itself walks every selected row.
			DeleteOperator(lv.SelectedItems[0].Text);
		}

		private void DeleteOperator(string name)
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
					MultiSelect( lv, "Delete", i, "Operator", lv.SelectedItems[i].Text, "from the list");

					// No or Cancel ends the loop; rows already deleted stay in items and are still
					// removed below.
					if(	FrmMain.MsgBox.Result == MsgBoxButtons.Cancel 
						|| FrmMain.MsgBox.Result == MsgBoxButtons.No)
					{
						break;
					}

					if(	FrmMain.MsgBox.Result == MsgBoxButtons.Yes 
						|| FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
					{
						try
						{
							Cursor.Current = Cursors.WaitCursor;

							OperatorData operData  = new OperatorData();

							// Column 0 of the row supplies the operator name sent to the facade.
							operData.Name = lv.SelectedItems[i][0].ToString();
							operData.AppName = appName;	
							// Replaces the shared static field with a fresh facade before the
							// Delete call goes through Oper.
							oper = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operators.ToString());
							// Records the current Windows account name as the user making the
							// change.
							operData.ModUser = WindowsIdentity.GetCurrent().Name;
							Oper.Delete( operData);
							// Added only after Delete returns, so a row whose delete fails stays
							// in the list.
							items.Add( lv.SelectedItems[i]);
							Cursor.Current = Cursors.Default;
						}
						catch( Exception e)
						{
							// Failures are reported under the first row's name, and the loop goes
							// on to the next row.
							RemoteRequest.ProcessError(name, e);
						}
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
		   DeleteListNode();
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
				// Built from the static facade field and the current application name, then handed
				// to the viewer through an InstanceReportSource.
				OperatorListReport rpt = new OperatorListReport( oper, appName);

				Telerik.Reporting.InstanceReportSource irs = new Telerik.Reporting.InstanceReportSource();
				irs.ReportDocument = rpt;
				reportViewer.ReportSource = irs;
				reportViewer.RefreshReport();
			}
			catch( Exception e)
			{
				RadMessageBox.Show(e.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		public int GetHelpContextId()
		{
			return 0;
		}

		private int GetHdrNameSize { get { return 250; } }
		private int GetHdrEMailAddressSize { get { return 225; } }
		private int GetHdrLocationSize { get { return 2500; } }
		
		public void UpdateToolBar()
		{
			// Both toolbar updates only enable the operators button.
			FrmMain.myFrmMain.rtbnOperators.Enabled = true;
		}

		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnOperators.Enabled = true;
		}

		public void ShowForm( bool addNew)
		{
			FrmManageOperators frmOpers = null;

			// Editing needs a selected row; with none, SelectedItems[0] throws.
			if( !addNew)
			{
				frmOpers = new FrmManageOperators( tv, lv, lv.SelectedItems[0].Text, this);
			}
			else
			{
				// The parameterless constructor gets no tree, list or node, unlike the edit path.
				frmOpers = new FrmManageOperators();
			}
			
			frmOpers.ShowDialog();
		}
	}
}
