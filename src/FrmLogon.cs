/*
 * Runs the connect dialog that checks a license file next to the executable and reaches the
 * Executive Server on a chosen computer before the admin console opens. The constructor reads the
 * license's edition and expiry and fills the computer box. Connect clears the static proxies on
 * the tree-node classes, verifies the license and stores the computer in shared statics. It then
 * tries a remote connect; if that fails, it checks or starts the Windows service and connects
 * again. The cancelClose flag, read in the Closing handler, keeps the dialog open whenever a
 * handler wants another try, and the third counted failure ends the dialog with Cancel.
 */
namespace AlneNo.SmartBatch.SbAdmin {
	using System;
	using System.ComponentModel;
	using Telerik.WinControls;
	using Telerik.WinControls.UI;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ServiceProcess;
	using System.Diagnostics;
	using System.Threading;
	using System.Security.Principal;
	using System.Runtime.Remoting;
	using AlneNo.SmartBatch.Util;
	using AlneNo.SmartBatch.Security;
	using AlneNo.SmartBatch.Facade;
	using AlneNo.SmartBatch.DateSupport;
	using System.Text;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// Connect dialog that checks the license and connects to the Executive Server.
	/// </summary>
	public class FrmLogon : RadForm {
		/// <summary>
		/// Cached controller for the service. GetServiceController rebuilds it when the machine
		/// changes, and a Retry answer resets it to null.
		/// </summary>
		private System.ServiceProcess.ServiceController sc = null;
		/// <summary>
		/// Set by Cancel and checked in the service-start wait loop so the user can stop waiting;
		/// reset at each Connect.
		/// </summary>
		private bool cancel = false;
		private string computer = null;
		private string key;
		/// <summary>
		/// Expiry read from the license; it stays at MinValue until read and is shown in the
		/// trial-expired message.
		/// </summary>
		private DateTime expiresOnDate = DateTime.MinValue;
		/// <summary>
		/// While true, FrmLogon_Closing cancels any close, including the one that setting
		/// DialogResult starts on a modal dialog.
		/// </summary>
		private bool cancelClose;
		private string licenseFile = null;
		private Telerik.WinControls.UI.RadButton btnLogin;
		private Telerik.WinControls.UI.RadLabel lblExpiration;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnHelp;
		private System.Windows.Forms.HelpProvider hlpLoginHtml;
		private Telerik.WinControls.UI.RadLabel lblCopyright;
		private Telerik.WinControls.UI.RadButton btnRegister;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.RadProgressBar pbStatus;
		private Telerik.WinControls.UI.RadTextBoxControl txtComputer;
		private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
		private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
		private Telerik.WinControls.UI.RadLabel lblEdition;
		private Telerik.WinControls.UI.RadLabel lblVersionNumber;
		/// <summary>
		/// Failed connects counted by NumTriesExceeded; nothing in this dialog resets it.
		/// </summary>
		private int tries;

		public FrmLogon(string esComputer) {
			InitializeComponent();

			// The executable's directory is found by cutting the path at its last separator, e.g.
			// C:\App\Admin.exe gives C:\App.
			string exeDir = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));

			licenseFile = Path.Combine(exeDir, Configuration.GetStringAppSetting("LicenseFile", "license.xml"));

			if (!File.Exists(licenseFile)) {
				btnLogin.Enabled = false;
				return;
			} else {
				AdminHelp.SetHelp(this, hlpLoginHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.LoginHtml));

				string edition = Crypto.GetAttribute(licenseFile, "ProductEdition");
				expiresOnDate = Crypto.GetExpireDate(licenseFile);
				lblEdition.Text = edition + " Edition";
			}

			// Set copyright message
			Object[] copyright = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			AssemblyCopyrightAttribute copyrightAttribute = null;
			foreach(Attribute attr in copyright) {
				if(attr is AssemblyCopyrightAttribute) {
					copyrightAttribute = (AssemblyCopyrightAttribute)attr;
					break;
				}
			}
			if(copyrightAttribute != null) {
				lblCopyright.Text = copyrightAttribute.Copyright;
			} else {
				lblCopyright.Text = "";
			}
			lblVersionNumber.Text = "V" + Application.ProductVersion;

			// set defaults for Connect
			if(esComputer == null || esComputer.Length == 0) {
				txtComputer.Text = "local";
			} else {
				txtComputer.Text = esComputer;
			}
			// "localhost" in any case is shown as "local"; GetServiceController maps both to this
			// machine's name anyway.
			if(txtComputer.Text.ToLower() == "localhost") {
				txtComputer.Text = "local";
			}
			this.Activate();
			this.Focus();
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogon));
			this.lblExpiration = new Telerik.WinControls.UI.RadLabel();
			this.lblCopyright = new Telerik.WinControls.UI.RadLabel();
			this.btnRegister = new Telerik.WinControls.UI.RadButton();
			this.btnHelp = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnLogin = new Telerik.WinControls.UI.RadButton();
			this.hlpLoginHtml = new System.Windows.Forms.HelpProvider();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.txtComputer = new Telerik.WinControls.UI.RadTextBoxControl();
			this.pbStatus = new Telerik.WinControls.UI.RadProgressBar();
			this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.lblEdition = new Telerik.WinControls.UI.RadLabel();
			this.lblVersionNumber = new Telerik.WinControls.UI.RadLabel();
			this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.lblExpiration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCopyright)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRegister)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComputer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
			this.radGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblEdition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVersionNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
			this.radGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// lblExpiration
			// 
			this.lblExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblExpiration.ForeColor = System.Drawing.Color.Green;
			this.lblExpiration.Location = new System.Drawing.Point(34, 74);
			this.lblExpiration.Name = "lblExpiration";
			this.lblExpiration.Size = new System.Drawing.Size(121, 16);
			this.lblExpiration.TabIndex = 6;
			this.lblExpiration.Text = "Evaluation Expiration:";
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.SystemColors.Control;
			this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCopyright.Location = new System.Drawing.Point(188, 38);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(2, 2);
			this.lblCopyright.TabIndex = 1;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(477, 109);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 25);
			this.btnRegister.TabIndex = 4;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(477, 80);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 24);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(477, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.Location = new System.Drawing.Point(477, 21);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(75, 24);
			this.btnLogin.TabIndex = 1;
			this.btnLogin.Text = "Connect";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(-59, 29);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(55, 18);
			this.radLabel1.TabIndex = 10;
			this.radLabel1.Text = "radLabel1";
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(34, 43);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(59, 18);
			this.radLabel2.TabIndex = 3;
			this.radLabel2.Text = "Computer:";
			// 
			// txtComputer
			// 
			this.txtComputer.Location = new System.Drawing.Point(99, 43);
			this.txtComputer.Name = "txtComputer";
			this.txtComputer.Size = new System.Drawing.Size(200, 20);
			this.txtComputer.TabIndex = 0;
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(34, 100);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(407, 24);
			this.pbStatus.TabIndex = 12;
			// 
			// radGroupBox1
			// 
			this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.radGroupBox1.Controls.Add(this.lblEdition);
			this.radGroupBox1.Controls.Add(this.lblVersionNumber);
			this.radGroupBox1.HeaderText = "";
			this.radGroupBox1.Location = new System.Drawing.Point(4, 7);
			this.radGroupBox1.Name = "radGroupBox1";
			this.radGroupBox1.Size = new System.Drawing.Size(564, 62);
			this.radGroupBox1.TabIndex = 5;
			// 
			// lblEdition
			// 
			this.lblEdition.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEdition.Location = new System.Drawing.Point(205, 5);
			this.lblEdition.Name = "lblEdition";
			this.lblEdition.Size = new System.Drawing.Size(136, 25);
			this.lblEdition.TabIndex = 4;
			this.lblEdition.Text = "Enterprise Edition";
			// 
			// lblVersionNumber
			// 
			this.lblVersionNumber.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersionNumber.Location = new System.Drawing.Point(8, 5);
			this.lblVersionNumber.Name = "lblVersionNumber";
			this.lblVersionNumber.Size = new System.Drawing.Size(48, 25);
			this.lblVersionNumber.TabIndex = 3;
			this.lblVersionNumber.Text = "V10.0";
			// 
			// radGroupBox2
			// 
			this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.radGroupBox2.Controls.Add(this.pbStatus);
			this.radGroupBox2.Controls.Add(this.btnRegister);
			this.radGroupBox2.Controls.Add(this.radLabel2);
			this.radGroupBox2.Controls.Add(this.btnHelp);
			this.radGroupBox2.Controls.Add(this.txtComputer);
			this.radGroupBox2.Controls.Add(this.btnCancel);
			this.radGroupBox2.Controls.Add(this.lblExpiration);
			this.radGroupBox2.Controls.Add(this.btnLogin);
			this.radGroupBox2.HeaderText = "Connect - Enter the name of the Executive Server computer or local for this computer" +
    ".";
			this.radGroupBox2.Location = new System.Drawing.Point(4, 75);
			this.radGroupBox2.Name = "radGroupBox2";
			this.radGroupBox2.Size = new System.Drawing.Size(564, 148);
			this.radGroupBox2.TabIndex = 6;
			this.radGroupBox2.Text = "Connect - Enter the name of the Executive Server computer or local for this computer" +
    ".";
			// 
			// FrmLogon
			// 
			this.AcceptButton = this.btnLogin;
			this.CancelButton = this.btnCancel;
			// CancelButton gives the button a DialogResult; btnCancel_Click decides whether the logon closes.
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ClientSize = new System.Drawing.Size(574, 230);
			this.Controls.Add(this.radGroupBox2);
			this.Controls.Add(this.radGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogon";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connect";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLogon_Closing);
			this.Load += new System.EventHandler(this.FrmLogon_Load);
			((System.ComponentModel.ISupportInitialize)(this.lblExpiration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCopyright)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRegister)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComputer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
			this.radGroupBox1.ResumeLayout(false);
			this.radGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblEdition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVersionNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
			this.radGroupBox2.ResumeLayout(false);
			this.radGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Counts one failure per call. On the third call tries reaches 3, so it shows the
		/// did-not-connect message, clears cancelClose so the close can happen, sets Cancel and
		/// returns true.
		/// </summary>
		private bool NumTriesExceeded() {
			// allow three tries
			tries = tries + 1;
			if(tries > 2) {
				RadMessageBox.Show(Msg.GetMsg(Msg.MsgNum.DidNotConnect), Application.ProductName,
					MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				cancelClose = false;
				this.DialogResult = DialogResult.Cancel;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks in order that the file exists, that its XML signature verifies, and that the
		/// decrypted Key attribute equals the expected literal, ignoring case. A false return also
		/// makes btnLogin_Click set Cancel and disable Connect.
		/// </summary>
		private bool LicenseOk() {
			// must set key to "verifythisvalue"
			if(!File.Exists(licenseFile)) {
				RadMessageBox.Show(this.ParentForm, FrmMain.Msg_Valid_License, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
				return false;
			}
			// A failed signature is reported with the trial-expired message, showing expiresOnDate
			// as a long date.
			if(!Crypto.XmlSignatureVerify(licenseFile)) {
				RadMessageBox.Show(Msg.GetMsg(Msg.MsgNum.ExecutiveTrialExpired, expiresOnDate.ToLongDateString()),
					Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
				this.Close();
				return false;
			}
			key = Crypto.GetAttribute(licenseFile, "Key");
			// Decrypts only when the attribute exists; a null key falls through to the invalid-key
			// message.
			if(key != null) {
				key = Crypto.Decrypt(key);
			}
			if(key == null || key.ToLower() != "verifythisvalue") {
				RadMessageBox.Show("The license file is invalid.  The key value is not correct.",
					Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
				this.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// The controller is cached and rebuilt when the computer name in the text box no longer
		/// matches the cached one. An empty name, "local" or "localhost" maps to this machine's name.
		/// </summary>
		private ServiceController GetServiceController() {
			// Example: "  LocalHost " becomes "localhost" and then Environment.MachineName.
			// "Server1" becomes "server1", which matches a cached controller for "SERVER1" because
			// the comparison ignores case, so no rebuild happens.
			computer = txtComputer.Text.Trim().ToLower();
			if(computer.Length == 0 || computer == "local" || computer == "localhost") {
				computer = Environment.MachineName;
			}
			if(sc == null || string.Compare(sc.MachineName, computer, true) != 0) {
				sc = new System.ServiceProcess.ServiceController();
				sc.MachineName = computer;
				sc.ServiceName = "SbExecutiveSvr";
			}
			return sc;
		}

		/// <summary>
		/// Returns true when the service is already running, when the user answers Retry or Ignore
		/// after a status error, or when the service reaches Running during the wait. Returns false
		/// on cancel, timeout, a No to starting, or an error while starting. Any other answer to
		/// the status error falls through to the start attempt.
		/// </summary>
		private bool EsStarted() {
			// Check status of the service
			int iter = 0;
			bool serviceStarted = false;
			Cursor.Current = Cursors.WaitCursor;
			btnLogin.Enabled = false;
			try {
				if(this.GetServiceController().Status == ServiceControllerStatus.Running) {
					return true;
				}
			} catch(Exception ex) {
				string msg = "Unable to determine status of Executive Server service. {0} {1} {2} {3} {4} {5}";
				// The answer is kept in the form's DialogResult, which btnLogin_Click reads
				// afterwards to detect Retry.
				this.DialogResult = RadMessageBox.Show(string.Format(msg,
					Environment.NewLine, Environment.NewLine,
					ex.Message, Environment.NewLine, Environment.NewLine, "Use Retry to enter a different computer, ignore to continue anyway " +
					"or to try again."), Application.ProductName, MessageBoxButtons.AbortRetryIgnore, RadMessageIcon.Info);
				if(this.DialogResult == DialogResult.Retry) {
					this.txtComputer.Focus();
					return true;
				} else if(this.DialogResult == DialogResult.Ignore) {
					return true;
				} else if(this.DialogResult == DialogResult.Cancel) {
					return false;
				}
			} finally {
				// Runs on every exit, including the early returns, so the cursor and Connect
				// button are always restored.
				Cursor.Current = Cursors.Default;
				btnLogin.Enabled = true;
			}

			try {
				Cursor.Current = Cursors.WaitCursor;
				btnLogin.Enabled = false;
				if(this.GetServiceController().Status != ServiceControllerStatus.Running) {
					if(txtComputer.Text.Trim().Length == 0) {
						txtComputer.Text = "local";
					}
					// A No leaves serviceStarted false, so the method returns false.
					if(RadMessageBox.Show(Msg.GetMsg(Msg.MsgNum.StartServer,
						txtComputer.Text.Trim()), Application.ProductName,
						MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes) {
						this.GetServiceController().Start();
						// Polls about once a second; iter is counted after each pass, and the loop
						// stops once it passes 60. The progress bar advances by 2 and wraps to
						// Minimum when it equals Maximum. DoEvents keeps the form painting and
						// lets a Cancel click set the cancel flag.
						while(true) {
							this.GetServiceController().Refresh();
							if(this.GetServiceController().Status == ServiceControllerStatus.Running) {
								serviceStarted = true;
							} else {
								Thread.Sleep(1000);
								pbStatus.Value1 = this.pbStatus.Value1 + 2;
								if(pbStatus.Value1 == pbStatus.Maximum) {
									pbStatus.Value1 = pbStatus.Minimum;
								}
								Application.DoEvents();
							}
							Cursor.Current = Cursors.WaitCursor;
							// cancel operation
							if(cancel) {
								break;
							}
							iter++;
							if(serviceStarted || iter > 60) {
								break;
							}
						}
					}
					if(cancel || iter > 60 || !serviceStarted) {
						return false;
					}
				} else {
					return true;
				}
			} catch(Exception ex) {
				string msg = "Unexpected error occurred attempting to start the Executive Server.";
				RadMessageBox.Show(msg + ex.ToString(), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
				MyTrace.WriteLineErrorEx(msg, ex);
				return false;
			} finally {
				Cursor.Current = Cursors.Default;
				btnLogin.Enabled = true;
			}

			return true;
		}

		/// <summary>
		/// Switches the app domain to Windows principals, then gets a remoting proxy for
		/// IServerSettings at the URL that Remote.Url builds. Connect is the first remote call, so
		/// an unreachable server throws there and the exception reaches the caller. Success clears
		/// cancelClose and sets OK so the dialog closes. A false result counts as a try only when
		/// testConnect is false.
		/// </summary>
		private bool DoConnect(bool testConnect) {
			AppDomain ad = Thread.GetDomain();
			ad.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
			string SBAdminUserName = Thread.CurrentPrincipal.Identity.Name;

            IServerSettings ss = (IServerSettings)Activator.GetObject(typeof(IServerSettings),
			Remote.Url("ServerSettings"));
			if(ss.Connect()) {
				cancelClose = false;
				this.DialogResult = DialogResult.OK;
			} else {
				if(!testConnect) {
					NumTriesExceeded();
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Nulls the static facade fields on the tree-node classes, so none keeps a reference
		/// obtained from an earlier connection.
		/// </summary>
		private void ClearProxies() {
			// clear all proxies
			ApplicationNode.App = null;
			AlertNode.Alert = null;
			ComputerGroupComputerNode.ComputerGroupFacade = null;
			ComputerGroupGroupsNode.ComputerGroupFacade = null;
			ComputerGroupNode.ComputerGroupFacade = null;
			DependencyNode.Dependency = null;
			HistoryNode.HistoryFacade = null;
			JobJobNode.JobFacade = null;
			JobNode.JobFacade = null;
			JobStepNode.job = null;
			NotifyNode.notifyFacade = null;
			OperationNode.Operation = null;
			OperatorNode.Oper = null;
			ParameterGroupNode.ParameterGroupsFacade = null;
			ParameterNode.ParamFacade = null;
			ProcessNode.Mgr = null;
			Sb32Node.sb32App = null;
			ScheduleNode.Sched = null;
			StatusNode.status = null;
			StatusScheduleNode.Operation = null;
			StatusScheduleNode.Step = null;
			StatusScheduleNode.Job = null;
			StepNode.StepFacade = null;
			StepOperationNode.Operation = null;
			StepStepNode.StepFacade = null;
		}

		/// <summary>
		/// The test connect runs first and its exceptions are ignored. Only if it fails does
		/// EsStarted check or start the service; a Retry answer there keeps the dialog open with sc
		/// cleared. After the name check, a second, counted connect runs. An exception in that
		/// second connect shows a checklist, counts a try and, before the third failure, keeps the
		/// dialog open.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e) {
			cancel = false;
			ClearProxies();
			if(!LicenseOk()) {
				btnLogin.Enabled = false;
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			if(txtComputer.Text.Trim().Length == 0) {
				txtComputer.Text = "local";
			}

			// save connect
			Remote.EsComputer = txtComputer.Text.Trim();

			// save selected computer Home title
			FrmMain.selectedComputer = txtComputer.Text.Trim();

			// ok is true only when the test connect returned true; an exception leaves it false.
			bool ok = false;
			try {
				Cursor.Current = Cursors.WaitCursor;
				ok = this.DoConnect(true);
			} catch(Exception) {
			} finally {
				Cursor.Current = Cursors.Default;
			}

			// The && means EsStarted runs only after a failed test connect.
			if(!ok && !this.EsStarted()) {
				this.DialogResult = DialogResult.Cancel;
				btnLogin.Enabled = false;
				return;
			}

			try {
				// EsStarted keeps the message box answer in DialogResult, and Retry means the user
				// wants to enter another computer. Setting cancelClose blocks the close that the
				// Retry result would otherwise cause.
				if(this.DialogResult == DialogResult.Retry) {
					// Clear the message box and sc to allow a new try
					sc = null;
					cancelClose = true;
					btnLogin.Enabled = true;
					return;
				}

				Cursor.Current = Cursors.WaitCursor;
				cancelClose = false;
				// Rejects names that begin with a backslash, a slash or @, such as \\server or
				// @host, and keeps the dialog open for editing.
				if(txtComputer.Text.StartsWith("\\") || txtComputer.Text.StartsWith("\\\\")
					|| txtComputer.Text.StartsWith("/") || txtComputer.Text.StartsWith("//")
					|| txtComputer.Text.StartsWith("@")
					) {
					RadMessageBox.Show(Msg.GetMsg(Msg.MsgNum.InvalidMachineName, txtComputer.Text), Application.ProductName,
						MessageBoxButtons.OK, RadMessageIcon.Error);
					cancelClose = true;
					return;
				}

				// get the ES config information
				if(!ok) {
					// Runs only after a failed test connect; a false result here counts toward the
					// three tries inside DoConnect.
					this.DoConnect(false);
				}
			} catch(Exception ex) {
				StringBuilder msg = new StringBuilder();
				msg.Append("Connect attempt failed.").Append(Environment.NewLine).Append(Environment.NewLine)
					.Append("Check the following:").Append(Environment.NewLine)
					.Append("Make sure the Executive Server is running on computer (").Append(txtComputer.Text).Append(").")
					.Append(Environment.NewLine)
					.Append("Make sure you are authorized to use the ").Append(Application.ProductName).Append(".")
					.Append(Environment.NewLine)
					.Append("If you have just installed ").Append(Application.ProductName).Append(", you may need to ")
					.Append("logoff and log back into Windows.").Append(Environment.NewLine)
					.Append("If you installed under a different Windows account from (")
					.Append(Environment.UserDomainName).Append("\\").Append(Environment.UserName).Append("), ")
					.Append("you may need to logon to the account that installed the ")
					.Append("product to add other users.").Append(Environment.NewLine)
				    .Append(Environment.NewLine).Append("Details:").Append(Environment.NewLine).Append(ex.Message);
				RadMessageBox.Show(msg.ToString(),
					Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				MyTrace.WriteLineErrorEx(msg.ToString(), ex);
				// On the third failure NumTriesExceeded has already cleared cancelClose and set
				// Cancel, so the dialog closes.
				if(NumTriesExceeded()) {
					return;
				}

				cancelClose = true;
				btnLogin.Enabled = true;
				return;
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e) {
			AdminHelp.MyHelp(this, HelpTypes.Topic, Enum.GetName(typeof(HelpTopics), HelpTopics.LoginHtml));
		}

		/// <summary>
		/// Setting cancel breaks any running service wait loop, but cancelClose also blocks the
		/// close that the Cancel result starts. Yes to the confirmation kills the whole process,
		/// while No leaves the dialog open.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			cancelClose = true;
			cancel = true;
			this.DialogResult = DialogResult.Cancel;
			Convert.ToInt16(Msg.MsgNum.ConfirmCancelLogin);
			Msg.GetMsg(Msg.MsgNum.ConfirmCancelLogin.ToString());
			if(RadMessageBox.Show(this, Msg.GetMsg(Msg.MsgNum.ConfirmCancelLogin), Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes) {
				System.Diagnostics.Process.GetCurrentProcess().Kill();
			}
		}

		private void FrmLogon_Load(object sender, EventArgs e) {
			this.Text = Application.ProductName + " - Connect";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Activate();
			Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = "Windows7";
		}

		/// <summary>
		/// Any close while cancelClose is true is blocked. Handlers set cancelClose to true when
		/// the dialog should stay open for another try.
		/// </summary>
		private void FrmLogon_Closing(object source, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = cancelClose;
		}

		/// <summary>
		/// Runs the RegisterProgram setting (default register.exe beside the executable) with the
		/// product name as its argument. " Enterprise" is appended when the name contains a space
		/// after its first character.
		/// </summary>
		private void btnRegister_Click(object sender, System.EventArgs e) {
			try {
				string appName = string.Empty;
				if(Application.ProductName.IndexOf(" ") > 0) {
					appName = string.Format("{0} Enterprise", Application.ProductName);
				} else {
					appName = Application.ProductName;
				}
				string exeDir = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
				exeDir = Path.Combine(exeDir, "register.exe");
				Process proc = Process.Start(Configuration.GetStringAppSetting("RegisterProgram", exeDir), appName);
				// Polls once a second; DoEvents keeps the dialog responsive while the registration
				// program runs.
				while(!proc.HasExited) {
					Thread.Sleep(1000);
					Application.DoEvents();
				}

				if(File.Exists(licenseFile)) {
					expiresOnDate = Crypto.GetExpireDate(licenseFile);
					string computerName = Crypto.GetComputerName(licenseFile);
					// "*" in the license matches any machine; any other name must equal this
					// machine's name, ignoring case, or Connect is disabled.
					if(computerName == "*") {
						computerName = Environment.MachineName;
					}
					if(computerName.ToLower() != Environment.MachineName.ToLower()) {
						RadMessageBox.Show(string.Format("The computer name in the license file ({0}) does not match this computer ({1})", computerName,  Environment.MachineName),
							Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
						btnLogin.Enabled = false;
						return;
					}

					DateTime date = expiresOnDate.Date;
					// Connect is enabled and FrmMain.Enterprise set only when the expiry date is
					// strictly after today; an expiry of today leaves Connect as it was.
					if(date.CompareTo(DateTime.Now.Date) > 0) {
						btnLogin.Enabled = true;
					    FrmMain.Enterprise = Crypto.GetAttribute(licenseFile,
					        "ProductEdition").ToLower() == "enterprise";
					}
				}
			} catch(Exception ex) {
				RadMessageBox.Show("Unable to start Registration program: " + ex.Message, Application.ProductName,
					MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}
	}
}
