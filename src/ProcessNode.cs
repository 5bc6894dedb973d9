/*
 * Lists the processes running on either the server or a chosen remote computer and lets the user
 * end one. A static computer name decides where Manager gets its process manager: null keeps the
 * one assigned through Mgr, and any other value builds a remoting proxy to that computer's agent.
 * FillList clears the rows, rebuilds eight columns, asks Manager for the process list and then
 * rebuilds the context menu. The End Process, Use Computer and Refresh entries all call FillList
 * again, so the list reflects each change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.SbAdmin;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class ProcessNode : BaseNode, INode
	{
		private static string displayName = "Processes";
		const string tempNode = "dummy";

		/// <summary>
		/// Static, so it is shared by every ProcessNode; it is set only by EnterComputer_Click and
		/// read by Manager and the menu label.
		/// </summary>
		static string computer = null;

		/// <summary>
		/// Process manager used while no computer is chosen; assigned through Mgr.
		/// </summary>
		internal static IProcessManager mgr = null;

		const int PROCESS_IMAGE_INDEX = -1;

		public ProcessNode(string appName)
		{
			this.appName = appName;
			AddContextMenuTv();
			AddContextMenuLv();

			// The menus are built before lv is taken from NodeData, and FillList builds them again
			// on each refresh.
			lv = NodeData.GetNodeDataInstance().LvProcess;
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

		void Terminate_Click(object sender, EventArgs e)
		{
            // The PID is read from the row's second cell, which SetColumnHeaders makes the PID
            // column; only the first selected row is ended.
            if (lvProcess.SelectedItems.Count == 0)
                return;
            try
            {
                Manager.Terminate(Convert.ToInt32(lvProcess.SelectedItems[0][1].ToString()));
                FillList(appName);
            }
            catch (ApplicationException ex)
            {
                // Only ApplicationException is shown to the user here; after a successful
                // terminate the list is refilled.
                RadMessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
		}

		public void FillList(string appName)
		{
			try
			{
				lv.Items.Clear();
				
				SetColumnHeaders();
				
				Cursor.Current = Cursors.WaitCursor;

				AddItems(lv);

				AddContextMenuTv();
				AddContextMenuLv();
                // The rebuilt cmSv menu is attached to lvProcess after each fill.
                lvProcess.ContextMenuStrip = cmSv;
			}
			catch(Exception e)
			{
				// Errors are written to the trace, and the wait cursor is reset in finally.
				MyTrace.WriteLineErrorEx(e.ToString(), e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

        void EnterComputer_Click(System.Object sender, System.EventArgs e)
        {
            FrmPrompt f = new FrmPrompt("Use Computer", "Enter the name of the Executive Server or Remote Agent computer:", computer, 50);
            // Cancel or a blank entry leaves the previous computer in place; the list is refilled
            // either way, which also rebuilds the menu label.
            if (System.Windows.Forms.DialogResult.OK == f.ShowDialog())
            {
                if (FrmPrompt.ResultText.Trim().Length != 0)
                    computer = FrmPrompt.ResultText.Trim();
            }

            FillList(this.AppName);
        }

		void Refresh_Click(System.Object sender, System.EventArgs e)
		{
			FillList(appName);
		}

		void Help_Click(System.Object sender, System.EventArgs e)
		{
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.Processes.ToString());
		}

		private void AddContextMenuTv()
		{
		}

		private void AddContextMenuLv()
		{
			cmSv.Items.Clear();
            cmSv.Items.Add("End Process", null, new EventHandler(Terminate_Click));
            cmSv.Items.Add("-");
            // String concatenation treats a null computer as empty, so with no computer chosen the
            // label reads "Use Computer ()".
            cmSv.Items.Add("Use Computer (" + computer + ")", FrmMain.MyFrmMain.ilToolBar.Images["Computer"], new EventHandler(EnterComputer_Click));
            cmSv.Items.Add("-");

            cmSv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new EventHandler(Refresh_Click));
            cmSv.Items.Add("-");

            cmSv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new EventHandler(Help_Click));
		}

		public void InitialNode()
		{
		}

		internal static IProcessManager Mgr
		{
			set
			{
				mgr = value;
			}
		}

		/// <summary>
		/// The process manager of the chosen computer's remote agent; the server's while no
		/// computer is chosen.
		/// </summary>
		static IProcessManager Manager
		{
			get
			{
				// Activator.GetObject returns a remoting proxy for the URL built from the computer
				// name and FrmMain.GetRaPort; a new proxy is requested on every read while a
				// computer is chosen.
				return computer == null ? mgr : (IProcessManager)Activator.GetObject(typeof(IProcessManager), Remote.Url(FacadeUrl.ProcessManager.ToString(), computer, FrmMain.GetRaPort()));
			}
		}

		/// <summary>
		/// Fills the list view with the
		/// running processes.
		/// </summary>
		private void AddItems(RadListView lv)
		{
			lv.FullRowSelect = true;
            ((RadItem)FrmMain.MyFrmMain.sbStatusListCount).Text = "";

			// A null list returns with the status text left blank; otherwise the total is shown
			// first and then overwritten by a running count after each row.
			ArrayList list = Manager.GetProcessList();

			if (list == null)
				return;
			
			((RadItem)FrmMain.MyFrmMain.sbStatusListCount).Text = "Process List Items: " + list.Count.ToString();

			int ii = 0;
			
			foreach(ProcessInfoData pid in list)
			{
                ListViewDataItem itm = new ListViewDataItem(pid.ProcessName.ToString());
                lv.Items.Add(itm);
                // Cell keys must match the eight header texts set in SetColumnHeaders.
                itm["Process Name"] = pid.ProcessName.ToString();
                itm["PID"] = pid.ProcessId.ToString();
                itm["User CPU"] = pid.UserProcessorTime.ToString();
                itm["CPU Time"] = pid.ProcessorTime.ToString();
                // WorkingSet is divided by 1000, not 1024. For example, 2,048,000 bytes shows as
                // "2048 K".
                itm["Mem Usage"] = (Convert.ToInt64(pid.WorkingSet)/1000).ToString() + " K";
                itm["Handles"] = pid.HandleCount.ToString();
                itm["Threads"] = pid.ThreadCount.ToString();
                itm["Window Title"] = pid.MainWindowTitle.ToString();
				ii ++;
				((RadItem)FrmMain.MyFrmMain.sbStatusListCount).Text = "Process List Items: " + ii.ToString();
			}
		}

		private void SetColumnHeaders()
		{
            // Columns are cleared before adding, so each fill leaves exactly eight; their widths
            // come from the GetHdr properties below.
            lv.Columns.Clear();
            //need to setup list view
            ListViewSetup(lv);

            AddColumnHeader(lv, "Process Name", GetHdrNameSize);
            AddColumnHeader(lv, "PID", GetHdrPidSize);
            AddColumnHeader(lv, "User CPU", GetHdrCpuSize);
            AddColumnHeader(lv, "CPU Time", GetHdrCpuTimeSize);
            AddColumnHeader(lv, "Mem Usage", GetHdrMemoryUsageSize);
            AddColumnHeader(lv, "Handles", GetHdrHandlesSize);
            AddColumnHeader(lv, "Threads", GetHdrThreadsSize);
            AddColumnHeader(lv, "Window Title", GetHdrWindowTitleSize);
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
			FillList(appName);
		}

		public void RefreshList()
		{
		}

		public void DeleteTvNode()
		{
		}

		public void DeleteListNode()
		{
		}

		public void AddTvNode()
		{
		}

		public void AddListNode()
		{
		}

		/// <summary>
		/// Not Used
		/// </summary>
		public void CreateReport()
		{
		}

		public int GetHelpContextId()
		{
			return 0;
		}

		int GetHdrNameSize
		{
			get{return 150;}
		}
		int GetHdrPidSize
		{
			get{return 40;}
		}
		int GetHdrCpuSize
		{
			get{return 70;}
		}

		int GetHdrCpuTimeSize
		{
			get{return 90;}
		}

		int GetHdrMemoryUsageSize
		{
			get{return 75;}
		}

		int GetHdrHandlesSize
		{
			get{return 75;}
		}

		int GetHdrThreadsSize
		{
			get{return 75;}
		}
		int GetHdrWindowTitleSize
		{
			get{return 1000;}
		}

		public void UpdateToolBar()
		{
			// The Add and Delete toolbar buttons are turned off for both the tree and the list
			// view of processes.
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;
		}
		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;
		}

		public void ShowForm(bool addNew)
		{
		}
	}
}
