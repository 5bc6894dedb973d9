/*
 * Shows and controls one Windows service on one computer: the executive server (parameterless
 * constructor) or a remote agent (constructor taking a name). Each constructor fills the computer
 * and service drop-downs and then calls InitSetup. InitSetup loads server data through
 * FrmMain.GetServiceData, shows the status and enables the buttons that fit it. The Start, Stop,
 * Pause and Continue buttons all go through ServiceAction. ServiceAction checks the current state,
 * sends the command, waits for the new state, then refreshes the label and buttons. All service
 * access shares one cached ServiceController in sc, refreshed on every lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess; 
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Summary description for FrmServiceSettings.
    /// </summary>
    public class FrmServiceSettings : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Taken from FrmMain.ServerSet when the form is built and used only by the ping handler;
        /// when it is null, ping does nothing.
        /// </summary>
        private IServerSettings server = FrmMain.ServerSet;
        /// <summary>
        /// Stays null until LoadSettings runs. GetServiceName dereferences it, so a service lookup
        /// before it is set throws.
        /// </summary>
        private ServerData sd;
        /// <summary>
        /// True only for the remote-agent constructor; ServiceAction uses it to choose how to wait
        /// after a stop.
        /// </summary>
        private bool remoteAgent;
        private string raName;
        /// <summary>
        /// Created once, on the first GetServiceController call. Its ServiceName is taken from the
        /// selection only at that moment; later calls only reset MachineName.
        /// </summary>
        private ServiceController sc;
        /// <summary>
        /// Set at the end of a successful InitSetup. Selecting index 0 during setup raises
        /// cbService_SelectedIndexChanged before sd exists, and this flag makes that handler skip.
        /// </summary>
        private bool formLoaded;
        /// <summary>
        /// The member name is passed through ToString into error message 1032.
        /// </summary>
        private enum ActionType { Start, Stop, Pause, Continue };
        private System.Windows.Forms.HelpProvider hlpServiceSettings;
        private Telerik.WinControls.UI.RadPageView knService;
        private Telerik.WinControls.UI.RadPageViewPage tbServiceControl;
        private Telerik.WinControls.UI.RadButton btnStop;
        private Telerik.WinControls.UI.RadButton btnContinue;
        private Telerik.WinControls.UI.RadButton btnPause;
        private Telerik.WinControls.UI.RadButton btnPing;
        private Telerik.WinControls.UI.RadLabel lblPingResponse;
        private Telerik.WinControls.UI.RadButton btnStart;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton pbRefresh;
        private Telerik.WinControls.UI.RadPageViewPage tbDataSource;
        private Telerik.WinControls.UI.RadProgressBar pbStatus;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel lblNote;
        private Telerik.WinControls.UI.RadLabel lblConnect;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadDropDownList cbComputerService;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadDropDownList cbService;
        private Telerik.WinControls.UI.RadLabel lblStatus; 
        #region LoadSettings()


        /// <summary>
        /// Returns early if GetServiceData gives null, which leaves sd null and skips the status
        /// label and the OK/Apply call.
        /// </summary>
        private void LoadSettings()
        {
            sd = FrmMain.GetServiceData();
            if (sd == null) return;
            lblConnect.Text = sd.Connect;

            // User and a masked password are appended only when a password is set. For example,
            // connect "Server=s" with user "u" displays "Server=s;User ID=u;Password=<pwd>".
            if (sd.DatabasePassword.Length > 0)
                lblConnect.Text = lblConnect.Text + ";User ID=" + sd.DatabaseUser + ";Password=<pwd>"; 

            SetStatus();
            // Passes false, while the text-change handlers below pass true to the same helper.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, false);

        }
        #endregion
        #region InitSetup()

        /// <summary>
        /// The order matters: the index is selected first so that cbService.Text names a service
        /// for GetServiceName. LoadSettings must set sd before SetButtons looks up the controller.
        /// If sd stayed null, that lookup throws inside SetButtons' own catch and all service
        /// buttons end up disabled.
        /// </summary>
        private void InitSetup()
        {
            
            try
            {
                cbService.SelectedIndex = 0;
                LoadSettings();
                SetButtons(); 
                AdminHelp.SetHelp(this, hlpServiceSettings, Enum.GetName(typeof(HelpTopics),(HelpTopics.ServiceSettings)));

                // Reached only when every earlier step succeeded; after a caught failure the flag
                // stays false, so later service selections do not refresh the status.
                formLoaded = true;
            }
            catch (Exception ex)
            {
                String msg = Msg.GetMsg(1025, ex.Message);
                // The inner message, when non-empty, is appended after a space and ends with a
                // period.
                if (ex.InnerException != null && ex.InnerException.Message.Length > 0) msg = msg + " " + ex.InnerException.Message + "."; 
                Telerik.WinControls.RadMessageBox.Show(
                    msg,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    Telerik.WinControls.RadMessageIcon.Error);
            }
        }
        #endregion
        #region FrmServiceSettings

        /// <summary>
        /// Lists only the given agent name as the computer and "Remote Agent" as the service. It
        /// also drops the Data Source page, so the connect string is shown only for the executive
        /// server.
        /// </summary>
        public FrmServiceSettings(string raName)
        {
            InitializeComponent();
            remoteAgent = true;
            this.raName = raName;
            cbComputerService.Items.Add(raName);
            cbComputerService.SelectedIndex = 0;
            cbService.Items.Add("Remote Agent");
            knService.Pages.Remove(tbDataSource);
             InitSetup();
        } 

        /// <summary>
        /// Lists Remote.EsComputer as the computer and "Executive Server" as the service, and keeps
        /// the Data Source page.
        /// </summary>
        public FrmServiceSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            remoteAgent = false;
            cbComputerService.Items.Add(Remote.EsComputer);
            cbComputerService.SelectedIndex = 0;
            cbService.Items.Add("Executive Server");
            InitSetup();
        }
        #endregion

        #region Dispose( bool disposing )

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hlpServiceSettings = new System.Windows.Forms.HelpProvider();
            this.knService = new Telerik.WinControls.UI.RadPageView();
            this.tbServiceControl = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.cbService = new Telerik.WinControls.UI.RadDropDownList();
            this.cbComputerService = new Telerik.WinControls.UI.RadDropDownList();
            this.pbStatus = new Telerik.WinControls.UI.RadProgressBar();
            this.btnStop = new Telerik.WinControls.UI.RadButton();
            this.btnContinue = new Telerik.WinControls.UI.RadButton();
            this.btnPause = new Telerik.WinControls.UI.RadButton();
            this.btnPing = new Telerik.WinControls.UI.RadButton();
            this.lblPingResponse = new Telerik.WinControls.UI.RadLabel();
            this.btnStart = new Telerik.WinControls.UI.RadButton();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.pbRefresh = new Telerik.WinControls.UI.RadButton();
            this.tbDataSource = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblNote = new Telerik.WinControls.UI.RadLabel();
            this.lblConnect = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.knService)).BeginInit();
            this.knService.SuspendLayout();
            this.tbServiceControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPingResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            this.tbDataSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // knService
            // 
            this.knService.Controls.Add(this.tbServiceControl);
            this.knService.Controls.Add(this.tbDataSource);
            this.knService.DefaultPage = this.tbServiceControl;
            this.knService.Location = new System.Drawing.Point(2, 3);
            this.knService.Name = "knService";
            this.knService.SelectedPage = this.tbServiceControl;
            this.knService.Size = new System.Drawing.Size(428, 277);
            this.knService.TabIndex = 4;
            this.knService.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.knService.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // tbServiceControl
            // 
            this.tbServiceControl.Controls.Add(this.lblStatus);
            this.tbServiceControl.Controls.Add(this.radLabel5);
            this.tbServiceControl.Controls.Add(this.cbService);
            this.tbServiceControl.Controls.Add(this.cbComputerService);
            this.tbServiceControl.Controls.Add(this.pbStatus);
            this.tbServiceControl.Controls.Add(this.btnStop);
            this.tbServiceControl.Controls.Add(this.btnContinue);
            this.tbServiceControl.Controls.Add(this.btnPause);
            this.tbServiceControl.Controls.Add(this.btnPing);
            this.tbServiceControl.Controls.Add(this.lblPingResponse);
            this.tbServiceControl.Controls.Add(this.btnStart);
            this.tbServiceControl.Controls.Add(this.radLabel3);
            this.tbServiceControl.Controls.Add(this.radLabel2);
            this.tbServiceControl.Controls.Add(this.radLabel1);
            this.tbServiceControl.Controls.Add(this.pbRefresh);
            this.tbServiceControl.ItemSize = new System.Drawing.SizeF(92F, 28F);
            this.tbServiceControl.Location = new System.Drawing.Point(10, 37);
            this.tbServiceControl.Name = "tbServiceControl";
            this.tbServiceControl.Size = new System.Drawing.Size(407, 229);
            this.tbServiceControl.Text = "Service Control";
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(81, 41);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 21);
            this.lblStatus.TabIndex = 22;
            this.lblStatus.Text = "Status";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(250, 10);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(44, 18);
            this.radLabel5.TabIndex = 21;
            this.radLabel5.Text = "Service:";
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbService.Location = new System.Drawing.Point(297, 10);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(107, 20);
            this.cbService.TabIndex = 20;
            this.cbService.Text = "radDropDownList1";
            this.cbService.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbService_SelectedIndexChanged);
            // 
            // cbComputerService
            // 
            this.cbComputerService.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbComputerService.Location = new System.Drawing.Point(81, 9);
            this.cbComputerService.Name = "cbComputerService";
            this.cbComputerService.Size = new System.Drawing.Size(132, 20);
            this.cbComputerService.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.cbComputerService.TabIndex = 19;
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(15, 202);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(252, 24);
            this.pbStatus.TabIndex = 18;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(297, 108);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(96, 24);
            this.btnStop.TabIndex = 16;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(297, 133);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(96, 24);
            this.btnContinue.TabIndex = 16;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(297, 158);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(96, 24);
            this.btnPause.TabIndex = 16;
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(297, 183);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(96, 24);
            this.btnPing.TabIndex = 16;
            this.btnPing.Text = "Ping";
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // lblPingResponse
            // 
            this.lblPingResponse.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblPingResponse.Location = new System.Drawing.Point(171, 84);
            this.lblPingResponse.Name = "lblPingResponse";
            this.lblPingResponse.Size = new System.Drawing.Size(15, 21);
            this.lblPingResponse.TabIndex = 4;
            this.lblPingResponse.Text = "0";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(297, 83);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(96, 24);
            this.btnStart.TabIndex = 15;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(15, 84);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(129, 18);
            this.radLabel3.TabIndex = 3;
            this.radLabel3.Text = "Ping response time (ms):";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(15, 41);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(37, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Status";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 10);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(59, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Computer:";
            // 
            // pbRefresh
            // 
            this.pbRefresh.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbRefresh.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.view_refresh;
            this.pbRefresh.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbRefresh.Location = new System.Drawing.Point(219, 8);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(20, 20);
            this.pbRefresh.TabIndex = 0;
            this.pbRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbDataSource
            // 
            this.tbDataSource.Controls.Add(this.lblNote);
            this.tbDataSource.Controls.Add(this.lblConnect);
            this.tbDataSource.Controls.Add(this.radLabel4);
            this.tbDataSource.ItemSize = new System.Drawing.SizeF(77F, 28F);
            this.tbDataSource.Location = new System.Drawing.Point(10, 37);
            this.tbDataSource.Name = "tbDataSource";
            this.tbDataSource.Size = new System.Drawing.Size(407, 229);
            this.tbDataSource.Text = "Data Source";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(13, 76);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(298, 18);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "Use the Database Manager to change connection settings.";
            // 
            // lblConnect
            // 
            this.lblConnect.AutoSize = false;
            this.lblConnect.Location = new System.Drawing.Point(116, 9);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(288, 61);
            this.lblConnect.TabIndex = 1;
            this.lblConnect.Text = "Connect string:";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(13, 9);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(82, 18);
            this.radLabel4.TabIndex = 0;
            this.radLabel4.Text = "Connect string:";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(349, 282);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 24);
            this.btnApply.TabIndex = 112;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 111;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(187, 282);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 110;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmServiceSettings
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 312);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.knService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmServiceSettings";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Settings";
            ((System.ComponentModel.ISupportInitialize)(this.knService)).EndInit();
            this.knService.ResumeLayout(false);
            this.tbServiceControl.ResumeLayout(false);
            this.tbServiceControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputerService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPingResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            this.tbDataSource.ResumeLayout(false);
            this.tbDataSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        private void btnApply_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region btnOk_Click(object sender, System.EventArgs e)

        /// <summary>
        /// OK and Cancel both just close the form.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region btnCancel_Click(object sender, System.EventArgs e)

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region btnPing_Click (Object, EventArgs)
        
        /// <summary>
        /// Ping remote machine
        /// </summary>
        private void btnPing_Click(object sender, System.EventArgs e)
        {
            // The finally block restores the cursor on every path, including the early return when
            // server is null.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (server == null) return;
                DateTime then = DateTime.Now;
                server.Ping();
                DateTime now = DateTime.Now;
                // Wall-clock time around one Ping call; if the two readings are 45 ms apart, the
                // label shows "45".
                int milliseconds2 = (int)(now - then).TotalMilliseconds;
                this.lblPingResponse.Text = milliseconds2.ToString();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion		

        #region GetServiceName()
        /// <summary>
        /// Service name for the selected service
        /// </summary>
        private string GetServiceName()
        {
            // Maps the selected display text to the matching service name field of sd. Any other
            // text yields an empty string.
            switch (cbService.Text)
            {
                case "Executive Server":
                    return sd.ESServiceName;
                case "Notification Server":
                    return sd.NSServiceName;
                case "Remote Agent":
                    return sd.RAServiceName;

            }
            return "";
        }
        #endregion 
        #region GetServiceController()
           
        private ServiceController GetServiceController()
        {
            if (sc == null)
            {
                sc = new ServiceController();
                sc.ServiceName = GetServiceName();
            }

            // "local" or "localhost", trimmed and in any case, is replaced by this machine's name.
            // Any other entry is used exactly as typed.
            if (cbComputerService.Text.Trim().ToLower() == "local" 
                || cbComputerService.Text.Trim().ToLower() == "localhost")
            {
                sc.MachineName = Environment.MachineName;
            }
            else
            {
                sc.MachineName = cbComputerService.Text;
            }
            // Refresh makes Status report the service's current state rather than a value read on
            // an earlier call.
            sc.Refresh();
            return sc;
        }
        #endregion 
        #region WaitForStatus(..)
        /// <summary>
        /// Polls in up to 10 rounds of 3 seconds each, so it waits about 30 seconds at most. The
        /// progress bar advances by 10 per round: if the state arrives in the third round, the bar
        /// shows 0, 10 and 20 before the break.
        /// </summary>
        private void WaitForStatus(ServiceControllerStatus status)
        {
            TimeSpan waits = new TimeSpan(0,0,3); //3 seconds
            int cnt = 0;
            do 
            {
                pbStatus.Value1 = cnt * 10;
                cnt++;
                try
                {
                    // A timeout throws TimeoutException, which is swallowed so the next round
                    // starts. Any other exception shows message 1026 with its text and ends the
                    // loop.
                    GetServiceController().WaitForStatus(status, waits);
                    if (GetServiceController().Status == status) break;
                    // Reached only when the wait returned but the freshly refreshed status still
                    // differs; it lets the window repaint between rounds.
                    Application.DoEvents(); 
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                }
                catch (Exception ex)
                {
                    Telerik.WinControls.RadMessageBox.Show(
                        Msg.GetMsg(1026, status.ToString(), ex.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        Telerik.WinControls.RadMessageIcon.Error);
                    break;
                }
            } while (cnt < 10);

            // Checked once more after the loop; if the target state is still not reached, message
            // 1026 is shown with an empty detail.
            if (GetServiceController().Status != status) 
            {
                Telerik.WinControls.RadMessageBox.Show(
                    Msg.GetMsg(1026, status.ToString(), ""),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    Telerik.WinControls.RadMessageIcon.Error);
            }

            pbStatus.Value1 = 0; 
        }
        #endregion 
        #region SetStatus()

        /// <summary>
        /// The label shows the enum name, for example "The service is Running". Any failure during
        /// the lookup is reported with message 1025 plus any inner message.
        /// </summary>
        private void SetStatus()
        {
            
            try
            {
            
                ServiceControllerStatus st = GetServiceController().Status;
                lblStatus.Text = "The service is " + st.ToString();
            
            }
            catch (Exception ex)
            {
                String msg = Msg.GetMsg(1025, ex.Message);
                if (ex.InnerException != null && ex.InnerException.Message.Length > 0) msg = msg + " " + ex.InnerException.Message + "."; 
                Telerik.WinControls.RadMessageBox.Show(
                    msg,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    Telerik.WinControls.RadMessageIcon.Error);
            }
        }
        #endregion 
        #region SetButtons()
        /// <summary>
        /// Enable or disable all service buttons
        /// </summary>
        /// <param name="setOn"></param>
        private void SetButtons(bool setOn)
        {
            btnStop.Enabled = setOn;
            btnStart.Enabled = setOn;
            btnPause.Enabled = setOn;
            btnContinue.Enabled = setOn;
            btnPing.Enabled = setOn;

        }
        /// <summary>
        /// Running enables Stop, Pause and Ping and colours the label green. Stopped enables only
        /// Start (red), and Paused only Continue (orange). Any other state leaves every button on
        /// and the label black. Each branch test calls GetServiceController again, which refreshes
        /// the status each time.
        /// </summary>
        private void SetButtons()
        {
            SetButtons(true);
            lblStatus.ForeColor = Color.Black;
            try
            {
                if (GetServiceController().Status == ServiceControllerStatus.Running)
                {
                    btnStart.Enabled = false;
                    btnContinue.Enabled = false;
                    lblStatus.ForeColor = Color.Green;
                }
                else if (GetServiceController().Status == ServiceControllerStatus.Stopped)
                {
                    SetButtons(false);
                    btnStart.Enabled = true;
                    lblStatus.ForeColor = Color.Red;
                }
                else if (GetServiceController().Status == ServiceControllerStatus.Paused)
                {
                    SetButtons(false);
                    btnContinue.Enabled = true;
                    lblStatus.ForeColor = Color.Orange;
                }
            }
            catch (Exception)
            {
                // If the lookup fails (for example, sd is null or the service cannot be queried),
                // every service button is disabled.
                SetButtons(false);
            }
        }
        #endregion 
        #region ServiceAction(ActionType , System.ServiceProcess.ServiceControllerStatus)
        /// <summary>
        /// Perform a service action if the service is in the expected state
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="serviceStatus"></param>
        private void ServiceAction(ActionType actionType, System.ServiceProcess.ServiceControllerStatus serviceStatus)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The main form's status timer is switched off for the duration of the action and
                // switched back on in the finally block.
                FrmMain.myFrmMain.StatusNodeValue.statusTimer.Enabled = false;
                
                if (GetServiceController().Status != serviceStatus)
                {
                    Telerik.WinControls.RadMessageBox.Show(
                        Msg.GetMsg(1032, 
                        actionType.ToString(), 
                        GetServiceController().Status.ToString()),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        Telerik.WinControls.RadMessageIcon.Error);
                    return;
                }


                switch (actionType)
                {
                    case ActionType.Start:
                        GetServiceController().Start();
                        WaitForStatus(ServiceControllerStatus.Running);
                        break;
                    case ActionType.Stop:
                        GetServiceController().Stop();
                        // For the executive server the stop is followed by a fixed wait instead of
                        // polling: 10 steps of 800 ms, about 8 seconds, raising the bar by 10 each
                        // step.
                        if (!remoteAgent)
                        {
                            //Wait for running executive server to stop

                            for (int i=0; i<10; i++)
                            {
                                System.Threading.Thread.Sleep(800);
                                pbStatus.Value1 = pbStatus.Value1 + 10;
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            // The remote agent instead polls until Stopped, using the same
                            // WaitForStatus as the other actions.
                            WaitForStatus(ServiceControllerStatus.Stopped);
                        }
                        break;
                    case ActionType.Pause:
                        GetServiceController().Pause();
                        WaitForStatus(ServiceControllerStatus.Paused);
                        break;
                    case ActionType.Continue:
                        GetServiceController().Continue();
                        WaitForStatus(ServiceControllerStatus.Running);
                        break;
                }
                return;
            }
            catch (Exception ex)
            {
                // The message names serviceStatus, the required starting state, together with the
                // exception text.
                Telerik.WinControls.RadMessageBox.Show(
                    Msg.GetMsg(1026, serviceStatus.ToString(), ex.Message),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    Telerik.WinControls.RadMessageIcon.Error);
                return;
            }
            finally
            {
                SetStatus();
                SetButtons();
                Cursor.Current = Cursors.Default;
                pbStatus.Value1 = 0;
                FrmMain.myFrmMain.StatusNodeValue.statusTimer.Enabled = true;
            }
        }
        #endregion

        #region ---EVENTS


        #region btnStart_Click(object sender, System.EventArgs e)

        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // Start requires Stopped; Stop and Pause below require Running, and Continue requires
            // Paused.
            ServiceAction(ActionType.Start, ServiceControllerStatus.Stopped);
        }
        #endregion
        #region btnStop_Click(object sender, System.EventArgs e)

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            ServiceAction(ActionType.Stop, ServiceControllerStatus.Running);
        }
        #endregion
        #region btnContinue_Click(object sender, System.EventArgs e)

        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            ServiceAction(ActionType.Continue, ServiceControllerStatus.Paused);
        }
        #endregion
        #region btnPause_Click(object sender, System.EventArgs e)

        private void btnPause_Click(object sender, System.EventArgs e)
        {
            ServiceAction(ActionType.Pause, ServiceControllerStatus.Running);
        }
        #endregion
        #region btnRefresh_Click(object sender, System.EventArgs e)

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // SetStatus and SetButtons each catch their own errors; this empty catch covers
            // anything else so the cursor is still reset.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SetStatus();
                SetButtons();
            }
            catch (Exception )
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region EnableOk(object sender, System.EventArgs e)

        private void txtSQLServer_TextChanged(object sender, System.EventArgs e)
        {
            // Passes true to FrmMain.EnableOkApply; the two handlers below forward to this one.
            FrmMain.EnableOkApply(btnOk, btnApply, btnCancel, true);
        }
        private void txtReportPassword_TextChanged(object sender, System.EventArgs e)
        {
            txtSQLServer_TextChanged(sender, e);
        }
        private void txtPassword_TextChanged(object sender, System.EventArgs e)
        {
            txtSQLServer_TextChanged(sender, e);
        }
        #endregion


        #region cbService_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)

        private void cbService_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Only the status label is refreshed; the buttons keep their state until Refresh or an
            // action runs.
            if (!formLoaded) return;
            SetStatus();
        }
        #endregion


        #endregion

    }
}
