/*
 * Presents one application's parameters under a tree node and as rows in a list view, fetching
 * them from a remote facade that is created on first use and kept in a static field shared by
 * every instance. FillList is the main entry point: it clears the rows, rebuilds the three
 * columns, loads rows from the facade, then rebuilds both context menus, whose handlers create,
 * edit, delete, report on or refresh parameters. Deletion walks the selected rows and asks through
 * FrmMain.MsgBox about each one. It removes each confirmed parameter through the facade and marks
 * the cached list dirty, so the Params property reloads it on its next read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Reports;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class ParameterNode : BaseNode, INode
	{   
		const string reportName = "ParameterReport.rpt";

		internal static string displayName = "Parameters";
		TreeNode node;

		TVNode nodeType;

		//do not set this to readonly you need a new one each time
		private static IFacade paramFacade = null;

		/// <summary>
		/// Image index used for both the normal and the selected state of the tree node built in
		/// InitialNode.
		/// </summary>
		const int PARAMETER_IMAGE_INDEX = 16;

		/// <summary>
		/// Constructor to build the parameter node.
		/// </summary>
		public ParameterNode(string appName)
		{
			this.appName = appName;
		}
        /// <summary>
        /// Refreshes the parameter list when changes are made
        /// to list when called
        /// </summary>
        public SortedList Params
        {
            // The facade is read only when dirtyList is set, which DeleteParam does after each
            // delete; otherwise the previously loaded sortedList is returned as it is.
            get
            {
                if (dirtyList)
                {
                    sortedList = ParamFacade.Items(appName);
                    dirtyList = false;
                }

                return sortedList;
            }
        }

		internal static IFacade ParamFacade
		{
			set
			{
				paramFacade = value;
			}
			// The facade is created from RemoteRequest with the Parameters URL whenever the field
			// is null; because the field is static, the same object serves every ParameterNode
			// until the setter replaces it.
			get
			{
				if (paramFacade == null)
				{
					paramFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Parameters.ToString());
				}

				return paramFacade;
			}
		}

		/// <summary>
		/// Returns the display name
		/// for a given class
		/// </summary>
		public string DisplayName
		{
			get
			{
				return displayName;
			}
		}

		public string AppName
		{
			set
			{
				appName = value;
			}
			get
			{
				return appName;
			}
		}

		void New_Click(System.Object sender, System.EventArgs e)
		{
            FrmParameters f = new FrmParameters(tv, lv, this, true);//pass true to indicate adding new
			f.ShowDialog();
		}

		void Delete_Click(System.Object sender, System.EventArgs e)
		{
			DeleteListNode();
		}

		void DeleteParam(string name)
		{
			// The result is primed to Yes before the loop, and the loop reads it again after each
			// MultiSelect call: No or Cancel ends the loop, and Yes or YesAll deletes that row.
			FrmMain.MsgBox.Result = MsgBoxButtons.Yes;
			// items is emptied first so it holds only the rows deleted in this run when
			// RemoveSelected is called.
			this.items.Clear();

			// BeginUpdate here is matched by EndUpdate in finally, so the list view resumes
			// drawing even if the loop throws.
			lv.BeginUpdate();

			try
			{
                //iterate through the selected listviewitems in the list view
				for (int ii=0;ii<lv.SelectedItems.Count;ii++)
				{
					try
					{
						MultiSelect(lv, "Delete", ii, "Parameter", lv.SelectedItems[ii].Text, "from the list");

						if (FrmMain.MsgBox.Result == MsgBoxButtons.Cancel || FrmMain.MsgBox.Result == MsgBoxButtons.No)
						{
							break;
						}
						
						if (FrmMain.MsgBox.Result == MsgBoxButtons.Yes || FrmMain.MsgBox.Result == MsgBoxButtons.YesAll)
						{
							Cursor.Current = Cursors.WaitCursor;

							ParamData p = new ParamData();
							// The facade deletes by the row's first cell and the current
							// application name; only these two fields of the new ParamData are
							// set.
							p.Name = lv.SelectedItems[ii][0].ToString();
							p.AppName = appName;
							ParamFacade.Delete(p);
							// Marks the cached list stale so the next Params read reloads it from
							// the facade.
							dirtyList = true;
							this.items.Add(lv.SelectedItems[ii]);
							
							Cursor.Current = Cursors.Default;
						}
                    }
                    catch (Exception err)
                    {
                        // A failure on one row is reported with that row's text, and the loop goes
                        // on to the next selected row.
                        RemoteRequest.ProcessError(lv.SelectedItems[ii].Text, err);
                    }
				}

				this.RemoveSelected(lv);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				lv.EndUpdate();

				// FrmMain.MsgBox is set to null whether or not the deletes succeed.
				FrmMain.MsgBox = null;
			}
		}

		public void Edit_Click(System.Object sender, System.EventArgs e)
		{
			// With no selection nothing opens; otherwise the first selected row's text names the
			// parameter to edit.
			if (lv.SelectedItems.Count == 0)
				return;

			//pass the parameter name
			FrmParameters f = new FrmParameters(lv.SelectedItems[0].Text, this);
			f.ShowDialog();		
		}

		void Runbook_Click(System.Object sender, System.EventArgs e)
		{
			if (lv.SelectedItems.Count == 0)
				return;

			// Only the first selected row is passed, with the object kind fixed to Parameter.
			ShowRunbook(appName, "Parameter", lv.SelectedItems[0].Text);
		}

		void Refresh_Click(System.Object sender, System.EventArgs e)
		{
			FillList(appName);
		}

		void Help_Click(System.Object sender, System.EventArgs e)
		{
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Parameters.ToString());
		}

		private void AddContextMenuTv()
		{
			// Items are cleared first because FillList rebuilds this menu on every call, and the
			// entries would otherwise be added again each time.
			this.cmTv.Items.Clear();

			this.cmTv.Items.Add("New Parameter", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(New_Click));

			this.cmTv.Items.Add("-");
			this.cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
			this.cmTv.Items.Add("-");
			this.cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		private void AddContextMenuLv()
		{
			// Cleared for the same reason as the tree menu, so each handler is attached once per
			// rebuild.
			this.cmLv.Items.Clear();
			
            this.cmLv.Items.Add("New Parameter", FrmMain.MyFrmMain.ilToolBar.Images["Add"], new EventHandler(New_Click));
            this.cmLv.Items.Add("-");

            this.cmLv.Items.Add("Delete Parameter", FrmMain.MyFrmMain.ilToolBar.Images["Delete"], new EventHandler(Delete_Click));
            this.cmLv.Items.Add("-");
			
            this.cmLv.Items.Add("Properties", FrmMain.MyFrmMain.ilToolBar.Images["Properties"], new EventHandler(Edit_Click));
            this.cmLv.Items.Add("-");
			
            this.cmLv.Items.Add("Runbook",FrmMain.MyFrmMain.ilToolBar.Images["Runbook"], new EventHandler(Runbook_Click));
            this.cmLv.Items.Add("-");

            this.cmLv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));

            //hook into the report view method
			this.cmLv.Items.Add("-");
            
            this.cmLv.Items.Add("Report View", FrmMain.MyFrmMain.GetImage("ReportView"), new EventHandler(ReportView_Click));
			this.cmLv.Items.Add("-");
			
            this.cmLv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}
        void ReportView_Click(object sender, EventArgs e)
        {
            frmMain.SetReportView();
        }

		public void InitialNode()
		{
			// The node is added as a child of whatever tree node is selected when this runs, so a
			// selection must exist; Tag carries this object with the TreeNode.
			node = new TreeNode(displayName);
			node.ImageIndex = PARAMETER_IMAGE_INDEX;
			node.SelectedImageIndex = PARAMETER_IMAGE_INDEX;

			nodeType = new TVNode(displayName, (int)TVNode.TVNodeType.Schedules);
			
			node.Tag = this;
			tv.SelectedNode.Nodes.Add(node);
		}

		/// <summary>
		/// Fills the list view with the parameters
		/// of the given application.
		/// </summary>
		public void FillList(string appName)
		{
			try
			{
				// The application name is stored before loading, so later Refresh, Delete, Report
				// and Params calls use the same application.
				this.appName = appName;
	
				// The order is: rows cleared, columns rebuilt, rows added, then menus rebuilt. Any
				// exception is written to the trace, and the wait cursor is still restored in
				// finally.
				lv.Items.Clear();
				
				SetColumnHeaders();
				
				Cursor.Current = Cursors.WaitCursor;

				AddItems();

				AddContextMenuTv();
				AddContextMenuLv();
			}
			catch(Exception err)
			{
				MyTrace.WriteLineErrorEx(err.ToString(), err);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void AddItems()
		{
            //need to setup list view
            ListViewSetup(lv);
			lv.FullRowSelect = true;
          
            // The static field is filled here directly when empty, using the same URL as the
            // ParamFacade getter.
            if (paramFacade == null)
            {
                paramFacade = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Parameters.ToString());
            }
            
			((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "";

			// The status text was blanked just above, so a null result leaves it empty, and a
			// non-null list shows its full count before any row is added. Both null and empty
			// lists return before the list view is touched.
			sortedList = paramFacade.Items(appName);
			
			if (sortedList != null)
				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter List Items: " + sortedList.Values.Count.ToString();

			if (sortedList == null || sortedList.Count == 0)
				return;

			try
			{
				//screen can flicker here due to paints getting displayed			
				lv.SuspendLayout();

				// SuspendLayout and BeginUpdate are undone in finally, in reverse order, even when
				// a row throws.
				lv.BeginUpdate();

				int ii = 0;
				
				foreach(DictionaryEntry statusEntry in sortedList)
				{
                    ParamData param = (ParamData)statusEntry.Value;

                    // Cell keys must match the header texts set in SetColumnHeaders; the row's
                    // text and its Value both hold the parameter name.
                    ListViewDataItem itm = new ListViewDataItem(param.Name);
                    lv.Items.Add(itm);
                    itm["Parameter Name"] = param.Name;
                    itm.Value = param.Name;
                    itm["Description"] = param.Description;
                    itm["Value"] = param.ParamValue;
					
					// Math.IEEERemainder rounds the quotient to the nearest integer, so the result
					// is zero only at multiples of 100. At ii=200 it is 0 and the bar updates; at
					// ii=250 it is -50 and the bar does not. The final count is written after the
					// loop.
					ii ++;
                    
                    //update the status bar every hundred items
					if (Math.IEEERemainder(ii, 100) == 0)
						((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter List Items: " + ii.ToString();
				}

				((RadItem)FrmMain.MyFrmMain.sbListCount).Text = "Parameter List Items: " + ii.ToString();
			}
			catch(Exception e)
			{
				// A failing row stops the fill and shows only the exception message; rows already
				// added stay in the list.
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
            // Columns are cleared before adding, so repeated FillList calls do not stack duplicate
            // headers; the widths come from the GetHdr properties below.
            lv.Columns.Clear();
            //need to setup list view
            ListViewSetup(lv);

            AddColumnHeader(lv, "Parameter Name", GetHdrNameSize);
            AddColumnHeader(lv, "Description", GetHdrDescriptionSize);
            AddColumnHeader(lv, "Value", GetHdrValueSize);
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
			// Refreshing the tree and refreshing the list both reload the whole list for the
			// current application.
			FillList(appName);
		}

		/// <summary>
		/// Refresh the detail grid with the recently
		/// loaded  database records.
		/// </summary>
		public void RefreshList()
		{
			FillList(appName);
		}

		public void DeleteTvNode()
		{
		}

		public void DeleteListNode()
		{
			if (lv.SelectedItems.Count == 0)
				return;

			// DeleteParam works over every selected row, not only the first; the first row's text
			// only decides whether to start.
			if (lv.SelectedItems[0].Text.Length > 0)
			{
				DeleteParam(lv.SelectedItems[0].Text);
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
				// The report gets the static facade field and the current application name. It is
				// wrapped in an InstanceReportSource, and the viewer is refreshed to render it.
				ParameterListReport report = new ParameterListReport(paramFacade, appName);
				Telerik.Reporting.InstanceReportSource cTrReport = new Telerik.Reporting.InstanceReportSource();
				cTrReport.ReportDocument = report;
				this.reportViewer.ReportSource = cTrReport;
				this.reportViewer.RefreshReport();			
			}
			catch(Exception e)
			{
				// Errors show the full exception text, and the cursor is reset in any case.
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

		int GetHdrNameSize
		{
			get{return 150;}
		}
		int GetHdrDescriptionSize
		{
			get{return 250;}
		}
		int GetHdrValueSize
		{
			get{return 250;}
		}

		public void UpdateToolBar()
		{
			// Both the tree and the list toolbar updates only enable the Parameters button.
			FrmMain.myFrmMain.rtbnParameters.Enabled = true;
		}
		public void UpdateToolBarLv()
		{
            FrmMain.myFrmMain.rtbnParameters.Enabled = true;
		}

		public void ShowForm(bool addNew)
		{
			FrmParameters f = null;

			// Editing needs a selected row and opens the form for the first selected row's name.
			// Adding uses the form's parameterless constructor, unlike New_Click, which passes the
			// views and this node.
			if (!addNew)
				f = new FrmParameters(lv.SelectedItems[0].Text, this);
			else
				f = new FrmParameters();

			f.ShowDialog();		
		}
	}
}
