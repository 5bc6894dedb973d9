/*
 * Edits and saves a single batch operation. PopulateOperation copies the form's controls into the
 * operation record held in od. AddOperation and UpdateOperation then pass od to the object from
 * GetOperationObject and refresh whichever list node the form was opened from. OK, Apply and Copy
 * choose between adding and updating, using the shared od, bAddMode, bFormChanged and
 * bPasswordChange fields. The remaining handlers fill individual text boxes from browse dialogs,
 * the parameter picker, the regex evaluator, drag-and-drop or the calendar, and most of them end
 * by calling SetEnabled.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using ComponentGo.Calendars;
using ComponentGo.Calendars.Common;
using System.ServiceProcess;
using System.Data;
using System.IO;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls;
using AlneNo.SmartBatch.Security;

namespace AlneNo.SmartBatch.SbAdmin
{
	public partial class FrmOperation : BaseMultiListUpdateForm
	{
		#region Event Handlers
		/// <summary>
		/// Preview needs an operation record, so when od is null (for example before AddOperation
		/// first creates it) a message is shown and nothing opens.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			if (od == null)
			{
				RadMessageBox.Show(Msg.GetMsg(1019), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
            FrmPreviewOperation frmPreviewOperation = new FrmPreviewOperation(this, od);
			frmPreviewOperation.ShowDialog(this);
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Names are appended to cbObjectName without clearing it, so calling this twice lists each
		/// job twice; GetSteps and GetOperations below behave the same way.
		/// </summary>
		private void GetJobs()
		{
			foreach (DictionaryEntry de in GetJobObject().Items(appName))
			{
				JobData jd = (JobData)de.Value;
				cbObjectName.Items.Add(jd.Name);				
			}
		}
		private void GetSteps()
		{
			foreach (DictionaryEntry de in GetStepObject().Items(appName))
			{
				StepData sd = (StepData)de.Value;
				cbObjectName.Items.Add(sd.Name);
			}
		}
		private void GetOperations()
		{
			foreach (DictionaryEntry de in GetOperationObject().Items(appName))
			{
				// This local od shadows the form's od field, so filling the list never replaces
				// the operation being edited.
				OperationData od = (OperationData)de.Value;
				cbObjectName.Items.Add(od.Name);
			}
		}
		private void btnAppLogFileBrowse_Click(object sender, System.EventArgs e)
		{
			// The chosen path is read from the static FrmFileBrowser.SelectedItem, and only after
			// the dialog returns OK; every browse handler below uses this pattern.
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if(DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				txtAppLogFile.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}
		private void rbAlpha_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnabled();
		}
		/// <summary>
		/// Maps the combo text to a ProcessPriorityClass by exact, case-sensitive match, so "high",
		/// an empty box or any other text falls to Normal.
		/// </summary>
		private void SetRunPriority()
		{
			switch(cbRunPriority.Text)
			{
				case "AboveNormal":
					od.Priority = System.Diagnostics.ProcessPriorityClass.AboveNormal;
					break;
				case "BelowNormal":
					od.Priority = System.Diagnostics.ProcessPriorityClass.BelowNormal;
					break;
				case "High":
					od.Priority = System.Diagnostics.ProcessPriorityClass.High;
					break;
				case "Idle":
					od.Priority = System.Diagnostics.ProcessPriorityClass.Idle;
					break;
				case "Normal":
					od.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
					break;
				case "RealTime":
					od.Priority = System.Diagnostics.ProcessPriorityClass.RealTime;
					break;
				default:
					od.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
					break;
			}
		}
		/// <summary>
		/// Copies every control into od without saving anything, so od must already be non-null. It
		/// also stamps ModUser and ModDate on each call, resets CompletedDateTime to
		/// ScheduleData.LowDate, and updates tooltips and control visibility as side effects.
		/// </summary>
		private void PopulateOperation()
		{
			od.Name = txtName.Text;
			ttOperation.SetToolTip(txtName, txtName.Text);
			od.Description = txtDescription.Text;
			od.OperationText = txtOperation.Text;
			// Carriage returns are stripped, so multi-line text "a\r\nb" is stored as "a\nb".
			od.OperationText = od.OperationText.Replace("\r", "");
			od.RunOnce = chkRunOnce.Checked;
			od.Enabled = chkEnabled.Checked;
            od.ModUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
			od.ModDate = System.DateTime.Now;
			od.CompletedDateTime = ScheduleData.LowDate;
			od.Interact = chkInteract.Checked;

			// Schedule, parameter list and alert names are stored only when an item from the list
			// is selected; typed text with SelectedIndex -1 is saved as empty.
			if (cbSchedName.SelectedIndex >= 0)
			{
				od.SchedName = cbSchedName.Text;
			}
			else
			{
				od.SchedName = String.Empty;
			}
			if (cbParamList.SelectedIndex >= 0)
			{
				od.ParamList = cbParamList.Text;
			}
			else
			{
				od.ParamList = String.Empty;
			}

			// Both controls are hidden first, and the branch below shows only the one that matches
			// the radio choice.
			cbComputerGroup.Visible = false;
			txtComputer.Visible = false;
			if (rbUseComputerGroup.CheckState == CheckState.Checked)
			{
				// Unlike the other combos, a typed group name not in the list is kept as long as
				// it is not blank; whitespace-only text becomes empty.
				if (cbComputerGroup.SelectedIndex >= 0)
				{
					od.ComputerGroup = cbComputerGroup.Text;
				}
				else
				{
					if (cbComputerGroup.Text.Trim().Length > 0)
					{
						od.ComputerGroup = cbComputerGroup.Text;
					}
					else
					{
						od.ComputerGroup = String.Empty;
					}
				}
				od.SpecificComputer = false;
				cbComputerGroup.Visible = true;
			}
			else
			{
				// A specific computer name is stored in the same ComputerGroup field, and
				// SpecificComputer tells the two cases apart.
				od.ComputerGroup = txtComputer.Text;
				od.SpecificComputer = true;
				txtComputer.Visible = true;
			}

			if (cbStart.SelectedIndex >=0)
			{
				od.AlertNameStart = cbStart.Text;
			}
			else
			{
				od.AlertNameStart = String.Empty;
			}

			if (cbSuccess.SelectedIndex >=0)
			{
				od.AlertNameSuccess = cbSuccess.Text;
			}
			else
			{
				od.AlertNameSuccess = String.Empty;
			}

			if (cbFailure.SelectedIndex >= 0)
			{
				od.AlertNameFailure = cbFailure.Text;
			}
			else
			{
				od.AlertNameFailure = String.Empty;
			}

			od.OutputLogFile = txtAppLogFile.Text;
			od.OutputAppFile = txtOutputAppFile.Text;
			od.KeywordExpression = txtKeywordExp.Text;
			od.ExitCodeExpression = txtExitCodeExp.Text;

			// SelectedIndex is cast straight to ExitCondition, so the combo items must follow the
			// enum order, and no selection casts -1.
			od.KeywordCondition = (ExitCondition)cbKeywordCondition.SelectedIndex;
			od.ExitCodeCondition = (ExitCondition)cbExitCodeCondition.SelectedIndex;
			// Convert.ToInt32 rounds the decimal to the nearest integer with ties to even, while
			// the (int) casts at MoreThan and LessThan truncate: a value of 3.7 gives 4 here and 3
			// there.
			od.ExitCodeMatchCount = Convert.ToInt32(udExitCodeCount.Value);
			od.KeywordMatchCount = Convert.ToInt32(udKeywordCount.Value);

			od.MsgStart = txtStart.Text;
			od.MsgSuccess = txtSuccess.Text;
			od.MsgFailure = txtFailure.Text;
			od.OnErrorObjectName = cbObjectName.Text;
			od.OnErrorObjectType = cbObjectType.Text;
			od.MoreThan = (System.Int32)udMoreThan.Value;
			od.LessThan = (System.Int32)udLessThan.Value;
			// An unchecked minutes radio always means seconds, whichever radio is actually
			// checked.
			if (rbMoreMinutes.CheckState == CheckState.Checked)
			{
                od.MoreThanUnit = OperationRunTimeUnit.Minutes;
			}
			else
			{
                od.MoreThanUnit = OperationRunTimeUnit.Seconds;
			}
			if (rbLessMinutes.CheckState == CheckState.Checked)
			{
                od.LessThanUnit = OperationRunTimeUnit.Minutes;
			}
			else
			{
                od.LessThanUnit = OperationRunTimeUnit.Seconds;
			}

			od.Terminate = chkTerminate.Checked;
            // Continue is set first so it stays in effect when none of the four radios is checked.
            od.OnExitAction = OnExit.Continue;
			if (rbContinue.CheckState == CheckState.Checked)
			{
                od.OnExitAction = OnExit.Continue;
			}
			else if (rbStopAndResched.CheckState == CheckState.Checked)
			{
                od.OnExitAction = OnExit.StopAndReschedule;
			}
			else if (rbStop.CheckState == CheckState.Checked)
			{
                od.OnExitAction = OnExit.Stop;
			}
			else if (rbNextStep.CheckState == CheckState.Checked)
			{
                od.OnExitAction = OnExit.NextStep;
			}

            // Each flag set starts at None and ORs in one bit per checked box; checking only
            // success and failure yields Success | Failure.
            od.Logging = LogOption.None;
			if (chkStartLog.Checked == true)
			{
                od.Logging = LogOption.Start;
			}
			if (chkSuccessLog.Checked == true)
			{
                od.Logging = od.Logging | LogOption.Success;
			}
			if (chkFailureLog.Checked == true)
			{
                od.Logging = od.Logging | LogOption.Failure;
			}

            od.LogTo = LogLocation.None;
			if (chkHistory.Checked == true)
			{
                od.LogTo = LogLocation.History;
			}
			if (chkWindowsEvent.Checked == true)
			{
                od.LogTo = od.LogTo | LogLocation.WindowsEventLog;
			}
			if (chkCustom.Checked == true)
			{
                od.LogTo = od.LogTo | LogLocation.CustomLog;
			}

            od.NotifyOn = NotifyOption.None;
			if (chkStart.Checked == true)
			{
                od.NotifyOn = NotifyOption.Start;
			}
			if (chkSuccess.Checked == true)
			{
                od.NotifyOn = od.NotifyOn | NotifyOption.Success;
			}
			if (chkFailure.Checked == true)
			{
                od.NotifyOn = od.NotifyOn | NotifyOption.Failure;
			}

			od.KeywordMatchCase = chkMatchCase.Checked;
			od.AttachFileStart = txtFileNameStart.Text;
			od.AttachFileSuccess = txtFileNameSuccess.Text;
			od.AttachFileFailure = txtFileNameFailure.Text;
			od.AttachLogFileStart = chkAppFileStart.Checked;
			od.AttachLogFileSuccess = chkAppFileSuccess.Checked;
			od.AttachLogFileFailure = chkAppFileFailure.Checked;
			od.SourceFile = txtCodeFile.Text;
			SetRunPriority();
			od.Retries = Convert.ToInt32(udNumRetries.Value);
			od.DelayTime = Convert.ToInt32(udDelayMinutes.Value);
			od.UserId = txtUser.Text;
			// New passwords are encrypted only after the PasswordChange handler has set
			// bPasswordChange. Input is trimmed first, and a blank box leaves the stored value in
			// od as it was.
			if (bPasswordChange == true)
			{
				if (txtPassword.Text.Trim().Length > 0)
				{
					od.Password = Crypto.Encrypt(txtPassword.Text.Trim());
                    Crypto.Decrypt(od.Password);
				}
				if (txtConfirm.Text.Trim().Length > 0)
				{
					od.ConfirmPassword = Crypto.Encrypt(txtConfirm.Text.Trim());
                    Crypto.Decrypt(od.ConfirmPassword);
				}
				od.PasswordChange = true;
			}
			else
			{
				od.PasswordChange = false;
			}

			od.WorkingDir = txtWorkingDir.Text;

			// Convert.ToDateTime throws on text it cannot parse, and the exception reaches the
			// catch in AddOperation or UpdateOperation.
			if (lblRetention.Text.Trim().Length > 0)
			{
				od.Retension = Convert.ToDateTime(lblRet.Text);
			}
			MyToolTip.SetToolTip(this.lblLastMod, od.ModUser + ", " + od.ModDate);
		}
		/// <summary>
		/// Creates od when needed, fills it and adds it under the current application. For a copy,
		/// the prompt text overrides the name only after PopulateOperation has written txtName into
		/// od, so this order matters. On success the form leaves add mode, and od now refers to the
		/// added record, so later saves update it. On failure the error goes to ProcessError, false
		/// is returned, and bAddMode stays as it was.
		/// </summary>
		private bool AddOperation(bool copy)
		{
			try
			{
				operation = GetOperationObject();

				if (od == null)
				{
					od = new OperationData();
				}

				PopulateOperation();
				od.AppName = FrmMain.CurrentAppName;

				if (copy == true)
				{
					od.Name = FrmPrompt.ResultText.Trim();
				}
				// add the operation to the list
				operation.Add(od);
				// operationNode takes precedence; scheduleOperNode is refreshed only when no
				// operation node is set.
				if (operationNode != null)
				{
					operationNode.RefreshList();
				}
				else if (scheduleOperNode != null)
				{
					scheduleOperNode.RefreshList();
				}
				btnPreview.Enabled = true;
				txtName.Text = od.Name;
				ttOperation.SetToolTip(txtName, txtName.Text);
				bFormChanged = false;
				bAddMode = false;
				btnWizard.Visible = false;
			}
			catch (Exception ex)
			{
				RemoteRequest.ProcessError(od.Name, ex);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Routes to AddOperation while bAddMode is set, otherwise populates od and updates it in
		/// place. bFormChanged is cleared only when the save succeeds, so a failed save still
		/// counts as unsaved.
		/// </summary>
		internal bool UpdateOperation()
		{
			operation = GetOperationObject();

			try
			{
				if (bAddMode == true)
				{
					if (!AddOperation(false))
					{
						return false;
					}
				}
				else
				{
					PopulateOperation();
					operation.Update(od);
					if (operationNode != null)
					{
						operationNode.RefreshList();
					}
                    else if (scheduleOperNode != null)
                    {
                        scheduleOperNode.RefreshList();
                    }
					// Records the saved name from txtName after the update.
					operationName = txtName.Text;
					ttOperation.SetToolTip(txtName, txtName.Text);
				}
				bFormChanged = false;
			}
			catch (Exception ex)
			{
				RemoteRequest.ProcessError(od.Name, ex);
				return false;
			}

			return true;
		}
		#endregion
		#region User Events
		/// <summary>
		/// With no changes the form closes at once. A null od means add; otherwise UpdateOperation
		/// decides, and it still adds when bAddMode is set. The form closes only on success, so a
		/// failed save leaves the edits on screen.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			bool res = false;
			if (bFormChanged == true)
			{
				if (od == null)
				{
					res = AddOperation(false);
				}
				else
				{
					res = UpdateOperation();
				}
			}
			else
			{
				res = true;
			}
			if (res == true)
			{
				Close();
			}
		}
		/// <summary>
		/// Saves without closing. The result is not used, so on failure the form stays as it is.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			UpdateOperation();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Only re-evaluates SetEnabled; bFormChanged is not set in this handler.
		/// </summary>
		internal void FormChange(object sender, System.EventArgs e)
		{
			SetEnabled();
		}
		private void btnWorkingDirBrowse_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if(DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				txtWorkingDir.Text = FrmFileBrowser.SelectedItem;
			}
		}
		private void btnRegX_Click(object sender, System.EventArgs e)
		{
			// The evaluated expression replaces the text box only on OK and only when it is
			// non-blank, read from the static FrmRegXEval.RegX.
			FrmRegXEval frmRegXEval = new FrmRegXEval(txtKeywordExp.Text);
			if (DialogResult.OK == frmRegXEval.ShowDialog(this))
			{
				if (FrmRegXEval.RegX != null && FrmRegXEval.RegX.Trim().Length > 0)
				{
					txtKeywordExp.Text = FrmRegXEval.RegX;
				}
			}
		}
		/// <summary>
		/// Creates the calendar dialog once and reuses it, so its StartDate carries over between
		/// openings.
		/// </summary>
		private FrmSelCalendar GetSelCalendar()
		{
			if (frmSelCalendar == null)
			{
				frmSelCalendar = new FrmSelCalendar();
			}
			return frmSelCalendar;
		}
		private void btnCalendar_Click(object sender, System.EventArgs e)
		{
			GetSelCalendar().ShowDialog(this);
			// The DialogResult property is read after ShowDialog returns, and the date is shown in
			// the current culture's long-date "D" format.
			if (GetSelCalendar().DialogResult == DialogResult.OK)
			{
				lblRet.Text = GetSelCalendar().StartDate.ToString("D");				
			}
		}
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// browse for operation file
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if(DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				SetEnabled();
				txtOperation.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}
		private void btnOutputFile_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowser = new FrmFileBrowser(il);
			if(DialogResult.OK == frmFileBrowser.ShowDialog(this))
			{
				txtOutputAppFile.Text = FrmFileBrowser.SelectedItem;
			}
		}
		private void btnExitCodeEval_Click(object sender, System.EventArgs e)
		{
			FrmRegXEval frmRegXEval = new FrmRegXEval(txtExitCodeExp.Text);
			if (DialogResult.OK == frmRegXEval.ShowDialog(this))
			{
				if (FrmRegXEval.RegX != null && FrmRegXEval.RegX.Trim().Length > 0)
				{
					txtExitCodeExp.Text = FrmRegXEval.RegX;
				}
			}
		}
		private void txtOperation_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Dropped text is inserted at the caret, replacing any selection, whereas the other
			// drop handlers replace the whole text.
			txtOperation.SelectedText = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void txtOperation_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only text drops are accepted; anything else shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// The parameter picker opens at the form's location; the flag passed is false only for the
		/// operation text box.
		/// </summary>
		private void btnParamWorkingDir_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtWorkingDir, true, appName, this.Location);
		}

		private void btnParamUser_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtUser, true, appName, this.Location);
		}

		private void btnParamPassword_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtPassword, true, appName, this.Location);
		}

		private void btnParamConfirm_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtConfirm, true, appName, this.Location);
		}

		private void btnLogFileParam_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtAppLogFile, true, appName, this.Location);
		}

		private void btnOutputFileParam_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtOutputAppFile, true, appName, this.Location);
		}

		private void txtWorkingDir_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtWorkingDir.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void txtUser_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtUser.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void txtConfirm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtConfirm.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void txtPassword_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtPassword.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void btnOperParam_Click(object sender, System.EventArgs e)
		{
			FrmMain.ShowParameter(txtOperation, false, appName, this.Location);
		}

		private void txtAppLogFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtAppLogFile.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void txtOutputAppFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			txtOutputAppFile.Text = (System.String) e.Data.GetData(DataFormats.Text);
		}

		private void FrmOperation_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closes the shared parameter window, if one is open, together with this form.
			if (FrmMain.frmLvParams != null)
			{
				FrmMain.frmLvParams.Close();
			}
		}
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Blank names are ignored. The name set on od is overwritten by PopulateOperation, and
			// AddOperation restores it from the prompt text.
			FrmPrompt frmPrompt = new FrmPrompt("Copy", "Enter the name for the Operation:", "Copy of " + txtName.Text, 32);
			if (frmPrompt.ShowDialog(this) == DialogResult.OK)
			{
				if (FrmPrompt.ResultText.Trim().Length > 0)
				{
					od.Name = FrmPrompt.ResultText.Trim();
					AddOperation(true);
				}
			}
		}
		/// <summary>
		/// Any edit of the password boxes marks the password as changed, so PopulateOperation
		/// encrypts the new values.
		/// </summary>
		private void PasswordChange(object sender, System.EventArgs e)
		{
			bPasswordChange = true;
			FormChange(sender,e);
		}

		private void rbUseComputerGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbUseComputerGroup.CheckState == CheckState.Checked)
			{
				lblComputerGroup.Text = "Computer Group:";
				cbComputerGroup.Visible = true;
				txtComputer.Visible = false;
				// The group list is loaded lazily the first time the group radio is checked, and
				// never again once it holds items.
				if (cbComputerGroup.Items.Count == 0)
				{
					GetComputerGroupCb(cbComputerGroup, od.ComputerGroup, appName);
				}
			}
			else
			{
				lblComputerGroup.Text = "Computer:";
				cbComputerGroup.Visible = false;
				txtComputer.Visible = true;
			}
            FormChange(sender, e);
		}

		private void txtOperation_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marking the carriage-return character as handled stops Enter from inserting a line
			// break into the operation text.
			if (e.KeyChar.CompareTo(Convert.ToChar(13)) == 0)
			{
				e.Handled = true;
			}
		}

		private void btnWizard_Click(object sender, System.EventArgs e)
		{
			FrmWizMain frmWizMain = new FrmWizMain(this);
			frmWizMain.ShowDialog(this);
		}

		private void btnAttachStart_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				txtFileNameStart.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}
		private void btnAttachSuccess_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				txtFileNameSuccess.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}
		private void btnAttachFailure_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if (DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				txtFileNameFailure.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}

		private string GetLanguage()
		{
			// Takes the text after the last dot, with case kept as typed: "run.CMD" gives "CMD".
			// With no dot, LastIndexOf returns -1, so the whole trimmed name is returned, as in
			// "script".
			string sLang = txtCodeFile.Text.Trim().Substring(txtCodeFile.Text.Trim().LastIndexOf(".") + 1);
			switch(sLang.ToLower())
			{
				case "bat":
					break;
				case "cmd":
					break;
				case "vb":
					break;
				case "cs":
					break;
				case "ini":
					break;
				case "xml":
					break;
				case "pl":
					break;
				case "js":
					break;
				case "vbs":
					break;
				case "java":
					break;
				case "php":
					break;
				default:
					break;
			}
			return(sLang);
		}

		private void btnCodeEdit_Click(object sender, System.EventArgs e)
		{
			if (txtCodeFile.Text.Trim().Length == 0)
			{
				RadMessageBox.Show("You must enter the file name to edit first.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
			// The executable's folder is computed before the try block so the error message can
			// include it.
			string sExePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
			try
			{
				// The name is trimmed in the box itself, so the editor and the saved SourceFile
				// see the same text.
				txtCodeFile.Text = txtCodeFile.Text.Trim();
                FrmCodeEditor frmCodeEditor = new FrmCodeEditor(od, txtCodeFile.Text, GetLanguage(), il);
				frmCodeEditor.ShowDialog(this);
			}
			catch (Exception ex)
			{
				RadMessageBox.Show("Unexpected error occurred attempting to start the Code Editor:" + Environment.NewLine + sExePath + "." + Environment.NewLine + ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
			}
		}

		private void btnBrowseCodeFile_Click(object sender, System.EventArgs e)
		{
			FrmFileBrowser frmFileBrowse = new FrmFileBrowser(il);
			if(DialogResult.OK == frmFileBrowse.ShowDialog(this))
			{
				SetEnabled();
				txtCodeFile.Text = AlneNo.SmartBatch.SbAdmin.FrmFileBrowser.SelectedItem;
			}
		}

		private void mnuOperationCopy_Click(object sender, System.EventArgs e)
		{
			// Copies the highlighted part of the operation text into the source file box and
			// refuses when nothing is selected.
			if (txtOperation.SelectionLength <= 0)
			{
				RadMessageBox.Show("You did not hilight the file name to copy to the Source file field.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
			txtCodeFile.Text = txtOperation.SelectedText;
		}

		private void mnuOperationEdit_Click(object sender, System.EventArgs e)
		{
			if (txtOperation.SelectionLength <= 0)
			{
				RadMessageBox.Show("You did not hilight the file name to edit.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
		}

		private void OperationCange(object sender, System.EventArgs e)
		{
			// Both context-menu items are enabled only while the operation text is non-empty, and
			// FormChange is then called.
			if (txtOperation.TextLength > 0)
			{
				this.mnuOperationCopy.Enabled = true;
				this.mnuOperationEdit.Enabled = true;
			}
			else
			{
				this.mnuOperationCopy.Enabled = false;
				this.mnuOperationEdit.Enabled = false;
			}
			FormChange(sender, e);
		}

		private void btnSchedule_Click(object sender, System.EventArgs e)
		{
			FrmSchedule frmSchedule = null;
			if (cbSchedName.Text.Length <= 0 || cbSchedName.Text == "<none>")
			{
				frmSchedule = new FrmSchedule();
			}
			if (frmSchedule != null)
			{
				frmSchedule.ShowDialog(this);
			}
		}

		private void btnUpdSched_Click(object sender, System.EventArgs e)
		{
            FrmSchedule frmSchedule = new FrmSchedule(tv, lv, null);
            frmSchedule.ShowDialog(this);
		}

		private void btnRunbook_Click(object sender, System.EventArgs e)
		{
			// The runbook is keyed by application name, the object kind "Operation" and the name
			// currently typed in txtName.
			FrmRunbook frmRunbook = new FrmRunbook(appName, "Operation", txtName.Text);
			frmRunbook.ShowDialog(this);
		}
		#endregion
	}
}
