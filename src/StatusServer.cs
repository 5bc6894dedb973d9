/*
 * Hosts a server-status list view under a toolbar that offers refresh, a ping-timeout drop-down
 * and help. Choosing a timeout stores it in milliseconds and checks only that menu item, while the
 * drop-down's caption follows the clicked item's text. The TimeoutInterval property lets outside
 * code read the value or push one in, snapping unknown values to 2 seconds. Refreshing, saving
 * column widths and mouse handling all go through the main form and its status-server node, and
 * item creation and formatting are handed to BaseNode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
  public class StatusServer : UserControl
  {
    /// <summary>
    /// Milliseconds. The menu handlers store only 2000, 5000, 10000, 15000 or 30000, and the
    /// property setter turns any other value into 2000.
    /// </summary>
    private int timeoutInterval;
    private ToolStrip tbServerStatus;
    internal RadListView lv;
    private ImageList il;
    private ToolStripButton tbRefresh;
    private ToolStripButton tbHelp;
    private ToolStripButton Separator2;
    internal ContextMenuStrip ctxmnuCheck;
    internal ToolStripMenuItem mnuCheckService;
    internal ToolStripMenuItem mnuCheckPing;
    private ToolStripButton tbUser;
    private System.ComponentModel.IContainer components;
    private HelpProvider hlpStatusServer;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripLabel toolStripLabel1;
    private ToolStripDropDownButton mnuTimeout;
    private ToolStripMenuItem mnu2;
    private ToolStripMenuItem mnu5;
    private ToolStripMenuItem mnu10;
    private ToolStripMenuItem mnu15;
    private ToolStripMenuItem mnu30;
    private ToolStripSeparator toolStripSeparator2;
    /// <summary>
    /// Static, so every instance shares one password dialog, created on first use and reused
    /// afterwards.
    /// </summary>
    internal static FrmUserPassword frmUser = null;
    /// <summary>
    /// Passed by reference to BaseNode.VisualItemCreating, so its value carries over from one
    /// created item to the next.
    /// </summary>
    private int lvIndex = 0;

    public StatusServer()
    {
      InitializeComponent();
      AdminHelp.SetHelp(this, hlpStatusServer, Enum.GetName(
        typeof(HelpTopics), HelpTopics.StatusServer));
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar, the timeout drop-down, the check context menu (both items start checked)
    /// and the list view, and wires their event handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusServer));
        this.tbServerStatus = new ToolStrip();
        this.il = new ImageList(this.components);
        this.tbRefresh = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripLabel1 = new ToolStripLabel();
        this.mnuTimeout = new ToolStripDropDownButton();
        this.mnu2 = new ToolStripMenuItem();
        this.mnu5 = new ToolStripMenuItem();
        this.mnu10 = new ToolStripMenuItem();
        this.mnu15 = new ToolStripMenuItem();
        this.mnu30 = new ToolStripMenuItem();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.tbHelp = new ToolStripButton();
        this.tbUser = new ToolStripButton();
        this.Separator2 = new ToolStripButton();
        this.ctxmnuCheck = new ContextMenuStrip(this.components);
        this.mnuCheckService = new ToolStripMenuItem();
        this.mnuCheckPing = new ToolStripMenuItem();
        this.lv = new RadListView();
        this.hlpStatusServer = new HelpProvider();
        this.tbServerStatus.SuspendLayout();
        this.ctxmnuCheck.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lv)).BeginInit();
        this.SuspendLayout();
        // 
        // tbServerStatus
        // 
        this.tbServerStatus.BackColor = System.Drawing.SystemColors.Control;
        this.tbServerStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.tbServerStatus.ImageList = this.il;
        this.tbServerStatus.Items.AddRange(new ToolStripItem[] {
            this.tbRefresh,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.mnuTimeout,
            this.toolStripSeparator2,
            this.tbHelp});
        this.tbServerStatus.Location = new System.Drawing.Point(0, 0);
        this.tbServerStatus.Name = "tbServerStatus";
        this.tbServerStatus.Size = new System.Drawing.Size(744, 25);
        this.tbServerStatus.TabIndex = 0;
        // 
        // il
        // 
        this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
        this.il.TransparentColor = System.Drawing.Color.Transparent;
        this.il.Images.SetKeyName(0, "");
        this.il.Images.SetKeyName(1, "");
        this.il.Images.SetKeyName(2, "");
        this.il.Images.SetKeyName(3, "");
        // 
        // tbRefresh
        // 
        this.tbRefresh.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.view_refresh;
        this.tbRefresh.Name = "tbRefresh";
        this.tbRefresh.Size = new System.Drawing.Size(23, 22);
        this.tbRefresh.ToolTipText = "Refresh";
        this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Size = new System.Drawing.Size(82, 22);
        this.toolStripLabel1.Text = "Ping Timeout:";
        // 
        // mnuTimeout
        // 
        this.mnuTimeout.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.mnuTimeout.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnu2,
            this.mnu5,
            this.mnu10,
            this.mnu15,
            this.mnu30});
        this.mnuTimeout.Image = ((System.Drawing.Image)(resources.GetObject("mnuTimeout.Image")));
        this.mnuTimeout.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.mnuTimeout.Name = "mnuTimeout";
        this.mnuTimeout.Size = new System.Drawing.Size(120, 22);
        this.mnuTimeout.Text = "Ping timeout value";
        this.mnuTimeout.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuTimeout_DropDownItemClicked);
        this.mnuTimeout.TextChanged += new System.EventHandler(this.mnuTimeout_TextChanged);
        // 
        // mnu2
        // 
        this.mnu2.Name = "mnu2";
        this.mnu2.Size = new System.Drawing.Size(132, 22);
        this.mnu2.Text = "2 seconds";
        this.mnu2.Click += new System.EventHandler(this.mnu2_Click);
        // 
        // mnu5
        // 
        this.mnu5.Name = "mnu5";
        this.mnu5.Size = new System.Drawing.Size(132, 22);
        this.mnu5.Text = "5 seconds";
        this.mnu5.Click += new System.EventHandler(this.mnu5_Click);
        // 
        // mnu10
        // 
        this.mnu10.Name = "mnu10";
        this.mnu10.Size = new System.Drawing.Size(132, 22);
        this.mnu10.Text = "10 seconds";
        this.mnu10.Click += new System.EventHandler(this.mnu10_Click);
        // 
        // mnu15
        // 
        this.mnu15.Name = "mnu15";
        this.mnu15.Size = new System.Drawing.Size(132, 22);
        this.mnu15.Text = "15 seconds";
        this.mnu15.Click += new System.EventHandler(this.mnu15_Click);
        // 
        // mnu30
        // 
        this.mnu30.Name = "mnu30";
        this.mnu30.Size = new System.Drawing.Size(132, 22);
        this.mnu30.Text = "30 seconds";
        this.mnu30.Click += new System.EventHandler(this.mnu30_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // tbHelp
        // 
        this.tbHelp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.HelpSmall;
        this.tbHelp.Name = "tbHelp";
        this.tbHelp.Size = new System.Drawing.Size(23, 22);
        this.tbHelp.ToolTipText = "Help";
        this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
        // 
        // tbUser
        // 
        this.tbUser.Name = "tbUser";
        this.tbUser.Size = new System.Drawing.Size(23, 22);
        this.tbUser.ToolTipText = "User Name and Password";
        this.tbUser.Click += new System.EventHandler(this.tbUser_Click);
        // 
        // Separator2
        // 
        this.Separator2.Name = "Separator2";
        this.Separator2.Size = new System.Drawing.Size(23, 22);
        // 
        // ctxmnuCheck
        // 
        this.ctxmnuCheck.Items.AddRange(new ToolStripItem[] {
            this.mnuCheckService,
            this.mnuCheckPing});
        this.ctxmnuCheck.Name = "ctxmnuCheck";
        this.ctxmnuCheck.Size = new System.Drawing.Size(148, 48);
        // 
        // mnuCheckService
        // 
        this.mnuCheckService.Checked = true;
        this.mnuCheckService.CheckState = System.Windows.Forms.CheckState.Checked;
        this.mnuCheckService.Name = "mnuCheckService";
        this.mnuCheckService.Size = new System.Drawing.Size(147, 22);
        this.mnuCheckService.Text = "Check &Service";
        this.mnuCheckService.Click += new System.EventHandler(this.mnuCheckService_Click);
        // 
        // mnuCheckPing
        // 
        this.mnuCheckPing.Checked = true;
        this.mnuCheckPing.CheckState = System.Windows.Forms.CheckState.Checked;
        this.mnuCheckPing.Name = "mnuCheckPing";
        this.mnuCheckPing.Size = new System.Drawing.Size(147, 22);
        this.mnuCheckPing.Text = "Check &Ping";
        this.mnuCheckPing.Click += new System.EventHandler(this.mnuCheckPing_Click);
        // 
        // lv
        // 
        this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lv.Location = new System.Drawing.Point(0, 25);
        this.lv.Name = "lv";
        this.lv.Size = new System.Drawing.Size(744, 183);
        this.lv.TabIndex = 1;
        this.lv.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.lv_VisualItemFormatting);
        this.lv.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.lv_VisualItemCreating);
        this.lv.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lv_CellFormatting);
        this.lv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lv_MouseUp);
        // 
        // StatusServer
        // 
        this.Controls.Add(this.lv);
        this.Controls.Add(this.tbServerStatus);
        this.Name = "StatusServer";
        this.Size = new System.Drawing.Size(744, 208);
        this.tbServerStatus.ResumeLayout(false);
        this.tbServerStatus.PerformLayout();
        this.ctxmnuCheck.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.lv)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Copies the widths of the first three columns into the status-server node. It returns early
    /// when the list or its columns are absent or empty.
    /// </summary>
    internal void SaveColumnWidths()
    {
      if (this.lv == null || this.lv.Columns == null || this.lv.Columns.Count == 0)
      {
        return;
      }

      FrmMain.MyFrmMain.statusServerNode.GetHdrComputerNameSize = 
        Convert.ToInt32(this.lv.Columns[0].Width);
      FrmMain.MyFrmMain.statusServerNode.GetHdrPingSize = 
        Convert.ToInt32(this.lv.Columns[1].Width);
      FrmMain.MyFrmMain.statusServerNode.GetHdrStatusPingSize = 
        Convert.ToInt32(this.lv.Columns[2].Width);
    }

    private void mnuCheckPing_Click(object sender, EventArgs e)
    {
      this.mnuCheckPing.Checked = !this.mnuCheckPing.Checked;
    }

    private void mnuCheckService_Click(object sender, EventArgs e)
    {
      this.mnuCheckService.Checked = !this.mnuCheckService.Checked;
    }

    private void tbRefresh_Click(object sender, EventArgs e)
    {
      FrmMain.MyFrmMain.statusServerNode.RefreshList();
    }

    private void tbHelp_Click(object sender, EventArgs e)
    {
      AdminHelp.MyHelp(this, HelpTypes.Topic, 
        HelpTopics.StatusServer.ToString());
    }

    private void tbUser_Click(object sender, EventArgs e)
    {
      if (frmUser == null)
      {
        frmUser = new FrmUserPassword();
      }

      frmUser.ShowDialog();
    }

    /// <summary>
    /// Clearing every timeout item first keeps exactly one of them checked after a click.
    /// </summary>
    private void ClearMenuSelection()
    {
      this.mnu2.Checked = false;
      this.mnu5.Checked = false;
      this.mnu10.Checked = false;
      this.mnu15.Checked = false;
      this.mnu30.Checked = false;
    }

    private void mnu2_Click(object sender, EventArgs e)
    {
      this.timeoutInterval = 2000;
      this.ClearMenuSelection();
      this.mnu2.Checked = true;
    }

    private void mnu5_Click(object sender, EventArgs e)
    {
      this.timeoutInterval = 5000;
      this.ClearMenuSelection();
      this.mnu5.Checked = true;
    }

    private void mnu10_Click(object sender, EventArgs e)
    {
      this.timeoutInterval = 10000;
      this.ClearMenuSelection();
      this.mnu10.Checked = true;
    }

    private void mnu15_Click(object sender, EventArgs e)
    {
      this.timeoutInterval = 15000;
      this.ClearMenuSelection();
      this.mnu15.Checked = true;
    }

    private void mnu30_Click(object sender, EventArgs e)
    {
      this.timeoutInterval = 30000;
      this.ClearMenuSelection();
      this.mnu30.Checked = true;
    }

    /// <summary>
    /// Shows the clicked item's text, such as "10 seconds", as the drop-down's caption. The
    /// matching Click handler stores the numeric value.
    /// </summary>
    private void mnuTimeout_DropDownItemClicked(object sender,
      ToolStripItemClickedEventArgs e)
    {
      this.mnuTimeout.Text = e.ClickedItem.Text;
    }

    public int TimeoutInterval
    {
      get
      {
        return this.timeoutInterval;
      }

      // An unrecognised value falls back to the 2-second item. For example, 7000 checks mnu2,
      // shows "2 seconds" and is stored as 2000.
      set
      {
        this.timeoutInterval = value;
        switch (this.timeoutInterval)
        {
          case 2000:
            this.mnu2.Checked = true;
            this.mnuTimeout.Text = this.mnu2.Text;
            break;
          case 5000:
            this.mnu5.Checked = true;
            this.mnuTimeout.Text = this.mnu5.Text;
            break;
          case 10000:
            this.mnu10.Checked = true;
            this.mnuTimeout.Text = this.mnu10.Text;
            break;
          case 15000:
            this.mnu15.Checked = true;
            this.mnuTimeout.Text = this.mnu15.Text;
            break;
          case 30000:
            this.mnu30.Checked = true;
            this.mnuTimeout.Text = this.mnu30.Text;
            break;
          default:
            this.mnu2.Checked = true;
            this.mnuTimeout.Text = this.mnu2.Text;
            this.timeoutInterval = 2000;
            break;
        }
      }
    }

    private void lv_VisualItemCreating(object sender, 
      ListViewVisualItemCreatingEventArgs e)
    {
      BaseNode.VisualItemCreating(ref this.lvIndex, sender, e);
    }

    private void lv_VisualItemFormatting(object sender,
      ListViewVisualItemEventArgs e)
    {
      BaseNode.VisualItemFormatting(sender, e); 
    }

    /// <summary>
    /// Left-aligns every cell. The cast assumes each cell element is a LightVisualElement.
    /// </summary>
    private void lv_CellFormatting(object sender,
      ListViewCellFormattingEventArgs e)
    {
      ((LightVisualElement)e.CellElement).TextAlignment = 
        System.Drawing.ContentAlignment.MiddleLeft;
    }

    private void mnuTimeout_TextChanged(object sender, EventArgs e)
    {
    }

    private void lv_MouseUp(object sender, MouseEventArgs e)
    {
      FrmMain.ListViewMouseUpEvent(this.lv, sender, e);  
    }
  }
}
