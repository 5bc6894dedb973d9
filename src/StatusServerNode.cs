/*
 * Shows, for one application, the servers that the ServerSettings facade reports, with each
 * computer's name and ping result, in a Telerik list view passed to the constructor. The node also
 * acts as an INode in the admin tree. FillList clears the list, builds three columns and calls
 * AddItems. AddItems asks the facade for the status list, using options read from the main form's
 * status-server menu and, when a credentials form exists, its user name and password plus the
 * current domain. PopulateItem turns each StatusServerData record into one row and shares
 * listCount with AddItems for the status bar count. Private click handlers send stop, start, pause
 * or continue requests for the first selected computer through the same facade.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using System.ServiceProcess;
using AlneNo.SmartBatch.DateSupport;
using AlneNo.SmartBatch.Util;
using Telerik.Reporting.Drawing;
using Telerik.Reporting;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Keeps its own reference to the list view it fills, supplied by the constructor.
	/// </summary>
	public class StatusServerNode : BaseNode, INode
	{
		#region Class level variable declarations
		private const string tempNode = "dummy";
		/// <summary>
		/// Set once by the constructor; every fill, menu assignment and service handler works on
		/// this list.
		/// </summary>
		private RadListView	lvStatusServer;
		//===============================================================
		//           Class data members for user
		//===============================================================
		private static string displayName = "Server Status";
		/// <summary>
		/// Counts the rows added since AddItems last reset it, for the status bar text.
		/// </summary>
		private int			listCount;
		/// <summary>
		/// These column widths are static, so setting one through its property on any instance
		/// changes the widths used by every instance on its next fill.
		/// </summary>
		private static int	  hdrPingSize			= 150;
		private static int hdrComputerNameSize		= 150;
		private static int hdrStatusPingSize		= 200;
		private static int hdrStatusSize		    = 2000;
		/// <summary>
		/// Backs the ServerSettings property; being static, it is shared by all instances of this
		/// node.
		/// </summary>
		internal static IServerSettings serverSettings = null;
		#endregion
		//=========================================================
		//    Class constructor
		//=========================================================
		public StatusServerNode(string appName, RadListView listview)
		{
			// Both values must be in place before FillList. A null listview makes the first fill
			// throw at Items.Clear, and that exception is only traced.
			this.appName	= appName;
			lvStatusServer	= listview;
		}
		//=========================================================
		//      Class PublicProperties
		//=========================================================
		#region PublicProperties
		public string DisplayName
		{
			get{return displayName;}
		}
		public string AppName
		{
			get{return appName;}
			set{appName = value;}
		}
		#endregion 

		/// <summary>
		/// On first read this fetches the server settings facade, casts it to IServerSettings and
		/// caches it statically. A facade of another type throws InvalidCastException at the cast.
		/// </summary>
		internal  static IServerSettings ServerSettings
		{
			get {
				if (serverSettings == null)
				 serverSettings = (IServerSettings) RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ServerSettings.ToString());
				return serverSettings;
			}
			set { serverSettings = value; }
		}

		/// <summary>
		/// Opens the server status help topic with the main form as the owner.
		/// </summary>
		private void Help_Click(object sender, EventArgs e)
		{
			AdminHelp.MyHelp(frmMain, HelpTypes.Topic, HelpTopics.StatusServer.ToString());
		}

		/// <summary>
		/// FillList calls this on every refresh, so the Clear keeps the tree menu from collecting
		/// duplicate Refresh and Help items.
		/// </summary>
		private void AddContextMenuTv()
		{
			cmTv.Items.Clear();
			cmTv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
			cmTv.Items.Add("-");
			cmTv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));

		}

		/// <summary>
		/// This method gives the list menu only Refresh and Help; it does not add the service
		/// handlers defined below.
		/// </summary>
		private void AddContextMenuLv()
		{
			cmSv.Items.Clear();
			cmSv.Items.Add("Refresh", FrmMain.MyFrmMain.ilToolBar.Images["Refresh"], new System.EventHandler(Refresh_Click));
			cmSv.Items.Add("-");
			cmSv.Items.Add("Help", FrmMain.MyFrmMain.ilToolBar.Images["Help"], new System.EventHandler(Help_Click));

			lvStatusServer.ContextMenuStrip = cmSv;

		}

		//***************************************************
		//   INode Interface implementation
		//***************************************************
		#region INode implementations
		public void InitialNode()
		{

		}

		/// <summary>
		/// The list and columns are cleared before AddItems, so the view holds only the rows of the
		/// current fill. Errors are only traced, and the finally restores the cursor.
		/// </summary>
		public void FillList(string appName)
		{
			try
			{
				this.appName = appName;
				lvStatusServer.Items.Clear();
				lvStatusServer.Columns.Clear();
				SetColumnHeaders();
				//------------------------------------------
				//     Add obects (items to the listview
				//------------------------------------------
				Cursor.Current = Cursors.WaitCursor;
				AddItems();
				AddContextMenuTv();
				AddContextMenuLv();
			}
			catch (Exception ex)
			{
				MyTrace.WriteLineErrorEx(ex.ToString(), ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		private void PopulateItem(StatusServerData ssd)
		{
			// The item text is the computer name. The service handlers read this text from the
			// first selected item to name the target machine.
			ListViewDataItem item = new ListViewDataItem(ssd.Computer);
			lvStatusServer.Items.Add(item);
			item.SubItems.Add(ssd.Computer);
			// A ping time of 0 is shown as < 1 second; any other value is shown through ToString,
			// so 3 shows as 3.
			if (ssd.PingTime == 0)
				item.SubItems.Add("< 1 second");
			else
				item.SubItems.Add(ssd.PingTime.ToString());
			item.SubItems.Add(ssd.PingStatus);
			item.SubItems.Add(ssd.ScmStatus);
			// The status bar is updated only when the count reaches an exact multiple of 100, such
			// as 100 or 200.
			listCount++;
			if (Math.IEEERemainder(listCount, 100) == 0)
			{
				FrmMain.MyFrmMain.sbStatusListCount.Text = "Server List Items: " + listCount.ToString();
			}
		}
		//====================================================================
		//   fill server list and add items to the listview
		//====================================================================
		private void AddItems()
		{
			// The count and status text are reset before the facade call, so if that call fails
			// the bar shows 0.
			listCount = 0;
			FrmMain.MyFrmMain.sbStatusListCount.Text = "Server List Items: 0";
			//-------------------------------------------------------------------
			//   get server info
			//--------------------------------------------------------------------
			System.Collections.SortedList userList = null;
			// With no credentials form (frmUser null), the facade gets empty user, password and
			// domain strings. Otherwise it gets the trimmed text of both boxes plus
			// Environment.UserDomainName. Service checking, ping checking and the timeout,
			// converted to int from TimeoutInterval, come from the main form's status-server menu
			// in both cases.
			if (StatusServer.frmUser == null)
				userList = ServerSettings.StatusServerList(appName, FrmMain.myFrmMain.statusServer.mnuCheckService.Checked,Convert.ToInt32(FrmMain.myFrmMain.statusServer.TimeoutInterval), FrmMain.MyFrmMain.statusServer.mnuCheckPing.Checked, "", "", "");
			else
				userList = ServerSettings.StatusServerList(appName, FrmMain.myFrmMain.statusServer.mnuCheckService.Checked,Convert.ToInt32(FrmMain.myFrmMain.statusServer.TimeoutInterval), FrmMain.MyFrmMain.statusServer.mnuCheckPing.Checked, StatusServer.frmUser.txtUser.Text.Trim(),
															StatusServer.frmUser.txtPassword.Text.Trim(), Environment.UserDomainName);
			lvStatusServer.SuspendLayout();
			lvStatusServer.BeginUpdate();
			// A null list leaves the view empty with a count of 0. A failing record shows its
			// message and ends the loop, but the rows already added are kept.
			if (userList != null)
			{
				try
				{
					foreach (DictionaryEntry item in userList)
					{
						StatusServerData userData = (StatusServerData) item.Value;
						PopulateItem(userData);
					}
				} catch(Exception ex)
				{
					RadMessageBox.Show(ex.Message.ToString());
				}
			}
			// Writes the exact final count, which is usually not a multiple of 100.
			lvStatusServer.FullRowSelect = true;
			FrmMain.MyFrmMain.sbStatusListCount.Text = "Server List Items: " + listCount.ToString();
			lvStatusServer.ResumeLayout();
			lvStatusServer.EndUpdate();
		}
		//**********************************************************************

		private void SetColumnHeaders()
		{

			// set list header column settings
			ListViewSetup(lvStatusServer); 
			// ListViewSetup runs just before the three headers are added; their widths come from
			// the static size fields through the properties below.
			AddColumnHeader(lvStatusServer, "Computer", GetHdrComputerNameSize);
			AddColumnHeader(lvStatusServer, "Ping Time (seconds)", GetHdrPingSize);
			AddColumnHeader(lvStatusServer, "Ping Status", GetHdrStatusPingSize);

		}

		//-------------------------
		//  Fill the tree view - with toolbar and list view
		//-------------------------
		public void FillTv()
		{
		}

		//-------------------------
		//    Create treeview context menu items
		//-------------------------
		public void FillTvMenu()
		{
		}

		//-------------------------
		//   Create listview context menu items
		//-------------------------
		public void FillLvMenu()
		{
			// Clears the list menu and re-adds a single Refresh item with no image.
			cmLv.Items.Clear();
			ToolStripMenuItem item;
			item = new ToolStripMenuItem();
			cmLv.Items.Add("Refresh", null, new System.EventHandler(Refresh_Click));
		}

		//------------------------
		//    toolbar creation
		//-----------------------
		public void FillToolBar()
		{
		}

		//-------------------------
		//  Refresh treeview
		//-------------------------
		public void RefreshTv()
		{
			// Both refresh members rebuild the whole list through FillList with the stored
			// appName.
			FillList(appName);
		}

		//-------------------------
		//   Refresh listview (only)
		//-------------------------
		public void RefreshList()
		{
			FillList(appName);
		}
		//-------------------------------
		//     Refresh_Click (self explanatory)
		//------------------------------
		private void Refresh_Click(object sender, System.EventArgs e)
		{
			FillList(appName);
		}

		//-------------------------------
		//     StopService_Click (Stop the service)
		//------------------------------
		private void StopService_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Returning here with nothing selected still runs the finally, so the wait cursor
				// is reset either way.
				if (lvStatusServer.SelectedItems.Count == 0)
					return;
				string messageString = "";
				//---------------------------------
				//   do call
				//---------------------------------
				ServerSettings.StopService(lvStatusServer.SelectedItems[0].Text, ref messageString);
				// The facade reports failure through messageString; if it is still empty after the
				// call, no error box is shown.
				if (messageString.Length > 0)
					RadMessageBox.Show(messageString, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			catch (Exception ex)
			{
				RadMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		//-------------------------------
		//     StartService_Click (Start the service)
		//------------------------------
		private void StartService_Click(object sender, System.EventArgs e)
		{
			// Follows the same pattern as StopService_Click: it targets the first selected
			// computer and reports errors through messageString.
			try
			{
				string messageString = "";
				Cursor.Current = Cursors.WaitCursor;
				if (lvStatusServer.SelectedItems.Count == 0)
					return;
				//---------------------------------
				//   do call
				//---------------------------------
				ServerSettings.StartService(lvStatusServer.SelectedItems[0].Text, ref messageString);
				if (messageString.Length > 0)
					RadMessageBox.Show(messageString, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			catch (Exception ex)
			{
				RadMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		//-------------------------------
		//     PauseService_Click (Pause the service)
		//------------------------------
		private void PauseService_Click(object sender, System.EventArgs e)
		{
			// Follows the same pattern as StopService_Click, but asks the facade to pause the
			// service.
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				string messageString = "";
				if (lvStatusServer.SelectedItems.Count == 0)
					return;
				//---------------------------------
				//   do call
				//---------------------------------
				ServerSettings.PauseService(lvStatusServer.SelectedItems[0].Text, ref messageString);
				if (messageString.Length > 0)
					RadMessageBox.Show(messageString, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			catch (Exception ex)
			{
				RadMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		//-------------------------------
		//     ContinueService_Click (Continue the service after a pause )
		//------------------------------
		private void ContinueService_Click(object sender, System.EventArgs e)
		{
			// Follows the same pattern as StopService_Click, but asks the facade to continue a
			// paused service.
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				string messageString = "";
				if (lvStatusServer.SelectedItems.Count == 0)
					return;
				//---------------------------------
				//   do call
				//---------------------------------
				ServerSettings.ContinueService(lvStatusServer.SelectedItems[0].Text, ref messageString);
				if (messageString.Length > 0)
					RadMessageBox.Show(messageString, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			catch (Exception ex)
			{
				RadMessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		//---------------------------------------------
		//   public methods  - implemented by parent
		//---------------------------------------------
		//---------------------------------
		//     Delete a treeview node
		//---------------------------------
		public void DeleteTvNode()
		{

		}
		//---------------------------------
		//     Delete a list node
		//---------------------------------
		public void DeleteListNode()
		{
		}
		//------------------------------------
		//    AddTvnode
		//------------------------------------
		public void AddTvNode()
		{

		}
		//------------------------------------
		//    Add List node
		//------------------------------------
		public void AddListNode()
		{

		}

		//------------------------------------
		//    Create a report
		//------------------------------------
		public void CreateReport()
		{
		}
		//------------------------------------
		//    Get help context id
		//------------------------------------
		public int GetHelpContextId()
		{
			// Returns a fixed 0 for every call.
			return 0;
		}
		#endregion


		//---------------------------
		//   Properties that are used for the column header sizes
		//---------------------------
		#region TvProperties

		internal int GetHdrPingSize
		{
			// Each setter writes a static field, so a new width applies to every instance the next
			// time SetColumnHeaders runs.
			get {return hdrPingSize;}
			set {hdrPingSize = value;}
		}
		
		internal int GetHdrComputerNameSize
		{
			get {return hdrComputerNameSize;}
			set {hdrComputerNameSize = value;}
		}
		
		internal int GetHdrStatusPingSize
		{
			get {return hdrStatusPingSize;}
			set {hdrStatusPingSize = value;}
		}
		
		internal int GetHdrStatusSize
		{
			get {return hdrStatusSize;}
			set {hdrStatusSize = value;}
		}
		

		#endregion


		
		//=================================================================
		//   Update toolbar field status
		//=================================================================
		public void UpdateToolBar()
		{
			// Add and Delete are switched off because this node's add and delete members have
			// empty bodies.
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;


		}
		//=================================================================
		//   Update toolbar field status
		//=================================================================
		public void UpdateToolBarLv()
		{
			FrmMain.myFrmMain.rtbnAdd.Enabled = false;
			FrmMain.myFrmMain.rtbnDelete.Enabled = false;
		}
		//=================================================================
		public void ShowForm(bool addNew)
		{
			// Does nothing, whatever the value of addNew.
			return;
		}
	}
}
