/*
 * Edits which users of one role may use which operations, steps, jobs and schedules of one
 * application, and which file locations they may reach, and stores each choice as a
 * UserObjectAccessData record through remote facades. The constructor fills the object lists and
 * two user lists from facades that are fetched once and cached in fields. On the object tab,
 * picking a user clears the four lists and re-checks them from stored records. Check changes raise
 * bChange, and Apply replaces all four record types for that user with one record per checked
 * item. The file tab works the same way with match/location rows and uses btnApplyFA's enabled
 * state as its unsaved-changes flag, while both tabs remember the previous user index so a save
 * prompted on switching goes to the user whose data is still on screen.
 */
#region Using directives

using System;
using System.Security.Principal;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
	public partial class FrmObjectAccess : RadForm
    {
        /// <summary>
        /// Cached remote proxy, null until the first GetScheduleObject call fetches it from the
        /// RemoteRequest singleton by the FacadeUrl name; later calls reuse it. The job, step,
        /// operation, user-object-access and user-role fields below follow the same lazy pattern.
        /// </summary>
        IFacade schedule;
        internal IFacade GetScheduleObject()
        {
            if (schedule == null)
                schedule = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Schedules.ToString());
            return schedule;
        }
        IFacade job;
        internal IFacade GetJobObject()
        {
            if (job == null)
                job = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString());
            return job;
        }
        IFacade step;
        internal IFacade GetStepObject()
        {
            if (step == null)
                step = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Steps.ToString());
            return step;
        }
        IFacade operation;
        internal IFacade GetOperationObject()
        {
            if (operation == null)
                operation = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
            return operation;
        }

        IUserObjectAccess userObjectAccess;
        internal IUserObjectAccess GetUserObjectAccess()
        {
            // The proxy is cast to the interface, so a facade of another type fails here on first
            // use rather than at construction.
            if (userObjectAccess == null)
                userObjectAccess = (IUserObjectAccess)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.UserObjectAccess.ToString());
            return userObjectAccess;
        }
        UserRoles userRoles;
        private UserRoles GetUserRoles()
        {
            if (userRoles == null)
                userRoles = (UserRoles)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.UserRoles.ToString());
            return userRoles;
        }

        /// <summary>
        /// Passed to every list query and delete, and stamped on every record this form writes, so
        /// all data shown and saved is scoped to one application.
        /// </summary>
        string appName = String.Empty;
        /// <summary>
        /// Unsaved-edit flag for the object tab. The check handler sets it, and Apply,
        /// GetSelectedObjectsIntoList and lbUsersChange clear it.
        /// </summary>
        bool bChange = false;
        /// <summary>
        /// Index in lbUsers of the user whose checks are on screen, or -1 before any pick.
        /// lbUsersChange reads it before overwriting it, so a save goes to the user being left
        /// rather than the one just chosen.
        /// </summary>
        int savedIndex = -1;
        /// <summary>
        /// Same role as savedIndex, but for lbUsersLocation on the file tab.
        /// </summary>
        int savedLocationIndex = -1;

        public FrmObjectAccess(string appName, RadListView lv, TreeView tv)
		{
		    InitializeComponent();

			this.appName = appName;
			// Requires lv to have a selected item; the text of its first selected item is the role
			// name. It must be set before LoadUserLb runs, because that method filters users by
			// this label.
			this.lblRole.Text = lv.SelectedItems[0].Text;
			this.tv = tv;
            this.lv = lv;

            LoadOperationLb();
            LoadStepLb();
            LoadJobLb();
            LoadScheduleLb();
            // Each user list is filled separately, so the two tabs keep independent selections.
            // Both lists start with "<all>" at index 0.
            LoadUserLb(lbUsers);
            LoadUserLb(lbUsersLocation);

            this.tbObjectAccess.SelectedPage = this.tbObjectAccessX;
            // The file tab's Apply stays disabled until Add, Remove or a user pick enables it,
            // because its enabled state doubles as the dirty flag.
            this.btnApplyFA.Enabled = false;
            
		}

        private void LoadOperationLb()
        {
            this.lbOperations.Items.Clear();
            // Only the Name of each OperationData value is kept, so operations are later matched
            // and saved by display text alone. Step and job lists are filled the same way.
            foreach (DictionaryEntry de in GetOperationObject().Items(appName))
            {
                OperationData op = (OperationData)de.Value;
                this.lbOperations.Items.Add(op.Name);
            }
        }
        private void LoadScheduleLb()
        {
            this.lbSchedules.Items.Clear();
            // "<User Defined>" is placed first and can be checked like any schedule; if it is
            // checked, it is saved as a Schedule record under that text.
            this.lbSchedules.Items.Add("<User Defined>");
            foreach (DictionaryEntry de in GetScheduleObject().Items(appName))
            {
                ScheduleData sd = (ScheduleData)de.Value;
                this.lbSchedules.Items.Add(sd.SchedName);
            }
        }
        private void LoadStepLb()
        {
            this.lbSteps.Items.Clear();
            foreach (DictionaryEntry de in GetStepObject().Items(appName))
            {
                StepData stepData = (StepData)de.Value;
                this.lbSteps.Items.Add(stepData.Name);
            }
        }
        private void LoadJobLb()
        {
            this.lbJobs.Items.Clear();
            foreach (DictionaryEntry de in GetJobObject().Items(appName))
            {
                JobData jd = (JobData)de.Value;
                this.lbJobs.Items.Add(jd.Name);
            }
        }
        private void LoadUserLb(RadListControl lb)
        {
            SortedList sl = GetUserRoles().Items();

            UserRoleData urd = null;

            // The list is not cleared first, so this is meant to run once per list, as the
            // constructor does.
            lb.Items.Add("<all>");
            foreach (DictionaryEntry de in sl)
            {
                urd = (UserRoleData)de.Value;
                if (urd.RoleName.ToLower() == this.lblRole.Text.ToLower())
                {
                    lb.Items.Add(urd.DomainName + "\\" + urd.UserName);
                }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the checks now on screen for the user at index, which may differ from the current
        /// selection. lbUsersChange passes savedIndex because the lists still show that user's
        /// checks when it calls here. Returns false only when validation fails.
        /// </summary>
        private bool Apply(int index)
        {
            if (!this.ValidateForm())
            {
                return false;
            }

            this.btnApply.Enabled = false;
            // The index selects the user to save, but ValidateForm above checks only that exactly
            // one user is currently selected.
            string selectedUser = this.lbUsers.Items[index].ToString();

            if (!selectedUser.Contains(@"\") && !selectedUser.Equals("<all>"))
            {
                RadMessageBox.Show(
                    String.Format("The user name selected {0} is not in the correct format.  It must be in the domain\\userName format.", selectedUser),
                    Application.ProductName,
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            string domainName = String.Empty; 
            string user = String.Empty;
            this.GetDomainAndUser(selectedUser, ref domainName, ref user);
            // Replace semantics: all stored records of the four object types for this user are
            // deleted, then the current checks are added back. The deletes and the add are
            // separate remote calls.
            GetUserObjectAccess().Delete(this.appName, ObjectTypes.Operation, domainName, user);
            GetUserObjectAccess().Delete(this.appName, ObjectTypes.Step, domainName, user);
            GetUserObjectAccess().Delete(this.appName, ObjectTypes.Job, domainName, user);
            GetUserObjectAccess().Delete(this.appName, ObjectTypes.Schedule, domainName, user);
            // Rebuilds the shared list field from the four check lists before it is sent to Add.
            this.GetSelectedObjectsIntoList(domainName, user);
            this.GetUserObjectAccess().Add(this.list);
            this.bChange = false;
            return true;
        }

        /// <summary>
        /// Enforces three rules in order, and the first failure shows its message and returns
        /// false. Exactly one user must be selected. At least one operation, step or job must be
        /// checked. At least one schedule must be checked, and several are accepted even though the
        /// message asks for one.
        /// </summary>
        private bool ValidateForm()
        {
            if (this.lbUsers.SelectedItems.Count != 1)
            {
                RadMessageBox.Show(
                    "You must select a user name.",
                    Application.ProductName,
                    MessageBoxButtons.OK, RadMessageIcon.Error);

                return false;
            }

            if ((this.lbOperations.CheckedItems.Count == 0) &&
                (this.lbSteps.CheckedItems.Count == 0) && 
                (this.lbJobs.CheckedItems.Count == 0))
            {
                RadMessageBox.Show(
                   "No objects have been selected in the Operations, Steps or Jobs lists.",
                   Application.ProductName,
                   MessageBoxButtons.OK, RadMessageIcon.Error);
                
                return false;
            }

            if (this.lbSchedules.CheckedItems.Count == 0)
            {
                RadMessageBox.Show(
                    "You must select one item in the Schedules list.",
                    Application.ProductName,
                    MessageBoxButtons.OK, RadMessageIcon.Error);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks every item whose text equals objectName exactly, case-sensitively. If there is no
        /// match, nothing changes; if several items share the text, all of them are checked.
        /// </summary>
        private void FindAndSelectItem(RadCheckedListBox lb, String objectName)
        {
            for (int i = 0; i < lb.Items.Count; i++)
            {
                if (lb.Items[i].Text == objectName)
                {
                    lb.Items[i].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
        }

        private void ClearChecked(RadCheckedListBox lb)
        {
            // Clearing the selection as well as the checks leaves no highlighted row from the
            // previous user.
            lb.SelectedIndex = -1;
            for (int i = 0; i < lb.Items.Count; i++)
            {
                lb.Items[i].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void GetDomainAndUser(string selectedUser, ref string domainName, ref string user)
        {
            if (selectedUser.Equals("<all>"))
            {
                domainName = String.Empty;
                user = selectedUser;
                return;
            }
            domainName = selectedUser.Substring(0, selectedUser.IndexOf(@"\"));
            user = selectedUser.Substring(selectedUser.IndexOf(@"\") + 1);

        }

        /// <summary>
        /// Does nothing when no user is selected. Otherwise it unchecks all four lists, reads every
        /// stored record for the user, and re-checks each item by the record's ObjectType name.
        /// Records of other types, such as File, are ignored.
        /// </summary>
        private void SetAccessForUser()
        {
            if (this.lbUsers.SelectedIndex == -1)
            {
                return;
            }

            try
            {
                string user = String.Empty;
                string domainName = String.Empty;

                string selectedUser = this.lbUsers.SelectedItem.ToString();
                
                this.GetDomainAndUser(selectedUser, ref domainName, ref user);

                ClearChecked(this.lbOperations);
                ClearChecked(this.lbSteps);
                ClearChecked(this.lbJobs);
                ClearChecked(this.lbSchedules);

                // The lists are cleared before this remote call, so if it throws, they stay empty
                // rather than showing the previous user's checks.
                SortedList sl = GetUserObjectAccess().Items(this.appName, domainName, user);

                UserObjectAccessData uoa;

                foreach (DictionaryEntry de in sl)
                {
                    uoa = (UserObjectAccessData)de.Value;
                    
                    switch (uoa.ObjectType.ToString())
                    {
                        case "Operation":
                            FindAndSelectItem(this.lbOperations, uoa.ObjectName);
                            break;
                        case "Step":
                            FindAndSelectItem(this.lbSteps, uoa.ObjectName);
                            break;
                        case "Job":
                            FindAndSelectItem(this.lbJobs, uoa.ObjectName);
                            break;
                        case "Schedule":
                            FindAndSelectItem(this.lbSchedules, uoa.ObjectName);
                            break;
                    }
                }
            }
            catch (RemotingException re)
            {
                RadMessageBox.Show(
                    String.Format("{0}{1}{1}{2}",
                        re.Message, 
                        Environment.NewLine, 
                        Msg.GetMsg(128, 
                        "The configuration file (esservice.exe.config) may not be up-to-date.", Application.CompanyName),
                        Application.CompanyName), 
                    Application.ProductName,
                    MessageBoxButtons.OK, RadMessageIcon.Error);

            }
        }

        /// <summary>
        /// Records built for the next Add call. Both tabs share and rebuild it: the object tab
        /// clears and reuses it, and the file tab replaces it.
        /// </summary>
        ArrayList list;

        /// <summary>
        /// Appends one record per checked item of lb to list. The ModUser is the current Windows
        /// identity name. The local SortedList key joins app, domain, user, type and name, so it
        /// catches only duplicate texts within this one list box.
        /// </summary>
        private void AddToList(RadCheckedListBox lb, ObjectTypes objectType, string domainName, string user)
        {
            UserObjectAccessData uoa;
            SortedList sl = new SortedList();

            for (int i = 0; i < lb.CheckedItems.Count; i++)
            {
                // put item into list
                 uoa = new UserObjectAccessData();
                 uoa.AppName = this.appName;
                 uoa.DomainName = domainName;
                 uoa.UserName = user;
                 uoa.ObjectType = objectType;
                 uoa.ObjectName = lb.CheckedItems[i].Text;
                 uoa.ModUser = WindowsIdentity.GetCurrent().Name;
                 list.Add(uoa);
                 // When a duplicate is found, its record has already been appended to list, and
                 // the return skips the remaining checked items of this box only. The caller still
                 // goes on to the next boxes.
                 if (sl.Contains(String.Format("{0}{1}{2}{3}{4}", this.appName
                                                                , domainName
                                                                , user
                                                                , uoa.ObjectType.ToString()
                                                                , uoa.ObjectName)))
                 {
                     RadMessageBox.Show(
                         "Cannot add item to the list since it is already in the list.",
                         Application.ProductName,
                         MessageBoxButtons.OK, RadMessageIcon.Error);
                     return;
                 }
                 sl.Add(String.Format("{0}{1}{2}{3}{4}",this.appName
                                                        ,domainName
                                                        ,user
                                                        ,uoa.ObjectType.ToString()
                                                        , uoa.ObjectName)
                                                        ,uoa);
            }
        }

        private void GetSelectedObjectsIntoList(string domainName, string user)
        {
            if (this.list != null)
            {
                this.list.Clear();
            }
            else
            {
                this.list = new ArrayList();
            }
            // Records are added in this order: operations, steps, jobs, then schedules.
            AddToList(this.lbOperations, ObjectTypes.Operation, domainName, user);
            AddToList(this.lbSteps, ObjectTypes.Step, domainName, user);
            AddToList(this.lbJobs, ObjectTypes.Job, domainName, user);
            AddToList(this.lbSchedules, ObjectTypes.Schedule, domainName, user);

            this.bChange = false;
            this.btnApply.Enabled = false;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Saves only if there are unsaved check changes. A failed validation keeps the form
            // open so the user can correct it.
            if (this.bChange)
            {
                if (!this.Apply(lbUsers.SelectedIndex))
                {
                    return;
                }
            }

            this.Close();
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // The result is ignored; on a failed validation, ValidateForm has already shown its
            // message.
            Apply(lbUsers.SelectedIndex);
        }

        private void lbUsersChange()
        {
            // The prompt runs before SetAccessForUser, while the lists still hold the previous
            // user's checks, so Apply(savedIndex) saves exactly what that user was shown.
            if (this.bChange)
            {
                if (DialogResult.Yes == RadMessageBox.Show("Do you want to save your changes?", Application.ProductName, MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    this.Apply(savedIndex);
                }
            }

            SetAccessForUser();
            if (this.lbUsers.SelectedIndex > -1)
            {
                // The lists are only enabled here; choosing no user leaves them in their current
                // state.
                this.lbOperations.Enabled = true;
                this.lbSteps.Enabled = true;
                this.lbJobs.Enabled = true;
                this.lbSchedules.Enabled = true;
            }
            // Reset after SetAccessForUser so checks restored from stored records do not count as
            // unsaved edits.
            this.bChange = false;
            this.btnApply.Enabled = false;
            this.savedIndex = this.lbUsers.SelectedIndex;

        }
        private void lbUsers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Enables the file tab's Apply whenever a location user is selected. It never disables it,
        /// so any Add or Remove marks the tab dirty, even when nothing was added.
        /// </summary>
        private void CheckApplyFA()
        {
            if (this.lbUsersLocation.SelectedIndex > -1)
            {
                this.btnApplyFA.Enabled = true;
            }
        }

        /// <summary>
        /// Compares the trimmed, lower-cased text with column 1, the Location, of each row.
        /// Matching ignores case and ignores the Match column, so "C:\Data" and "c:\data" count as
        /// the same location.
        /// </summary>
        private bool LocationContains(string text)
        {
            string pText = text.Trim().ToLower();
            for (int i = 0; i < this.lvLocations.Items.Count; i++)
            {
                if (this.lvLocations.Items[i][1].ToString().ToLower() == pText)
                {
                    return true;
                }
            }

            return false;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (this.lbUsersLocation.SelectedIndex < 0)
            {
                RadMessageBox.Show("You must select a User first.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            // An empty or blank location adds nothing, but CheckApplyFA below still runs.
            if (this.txtLocation.Text.Trim().Length > 0)
            {
                if (!this.LocationContains(this.txtLocation.Text.Trim()))
                {
                    ListViewDataItem li;

                    // The row text is the match pattern and column "Location" holds the trimmed
                    // path, which is the layout that ApplyFileAccess and LocationContains read
                    // back.
                    li = new ListViewDataItem(this.txtMatch.Text);
                    this.lvLocations.Items.Add(li);
                    li["Location"] = this.txtLocation.Text.Trim();
                }
                else
                {
                    RadMessageBox.Show(String.Format("{0} is already in the list.", this.txtLocation.Text), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            this.CheckApplyFA();
        }

        private void bntDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lbUsersLocation.SelectedIndex < 0)
            {
                RadMessageBox.Show("You must select a User first.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            if (this.lvLocations.SelectedItems.Count > 0)
            {
                // Only the first selected row is removed.
                this.lvLocations.Items.Remove(this.lvLocations.SelectedItems[0]);
            }
            this.CheckApplyFA();

            // Clearing both boxes keeps them from showing a row that no longer exists.
            this.txtLocation.Text = String.Empty;
            this.txtMatch.Text = String.Empty;
            
        }


        private void btnExitCodeEval_Click(object sender, System.EventArgs e)
        {
            // The evaluator starts from the current match and location. Its result comes back
            // through the static FrmRegXEval.RegX and replaces the match only when the dialog
            // returns OK and the result is not blank.
            FrmRegXEval frmRX = new FrmRegXEval(this.txtMatch.Text, this.txtLocation.Text);
            if (DialogResult.OK == frmRX.ShowDialog(this))
            {
                if (FrmRegXEval.RegX != null)
                {
                    if (FrmRegXEval.RegX.Trim().Length > 0)
                    {
                        this.txtMatch.Text = FrmRegXEval.RegX;
                    }
                }
            }

        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // The chosen path comes back through the static FrmFileBrowser.SelectedItem and
            // replaces the location only on OK.
            FrmFileBrowser frmFB = new FrmFileBrowser(FrmMain.MyFrmMain.ilToolBar);
            if (DialogResult.OK == frmFB.ShowDialog(this))
            {
                this.txtLocation.Text = FrmFileBrowser.SelectedItem;
                return;
            }
        }

        private void btnCancelFA_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces every stored File record of the user at index with one record per row in
        /// lvLocations, holding the Match from the row text and the ObjectName from column 1.
        /// Deleting first means an empty list view clears the user's file access, and Add is
        /// skipped when there are no rows. It returns true on every path that does not throw.
        /// </summary>
        private bool ApplyFileAccess(int index)
        {
            string selectedUser = this.lbUsersLocation.Items[index].ToString();
            string domainName = String.Empty;
            string user = String.Empty;
            this.GetDomainAndUser(selectedUser, ref domainName, ref user);

            GetUserObjectAccess().Delete(this.appName, ObjectTypes.File, domainName, user);

            this.list = new ArrayList();
            for (int i = 0; i < lvLocations.Items.Count; i++)
            {
                UserObjectAccessData uoa = new UserObjectAccessData();
                uoa.AppName = this.appName;
                uoa.DomainName = domainName;
                uoa.UserName = user;
                uoa.ObjectType = ObjectTypes.File;
                uoa.Match = lvLocations.Items[i].Text;
                uoa.ObjectName = lvLocations.Items[i][1].ToString();
                uoa.ModUser = WindowsIdentity.GetCurrent().Name;
                list.Add(uoa);
            }
            if (list.Count > 0)
            {
                GetUserObjectAccess().Add(list);
            }
            return true;
        }

        private void btnOkFA_Click(object sender, EventArgs e)
        {
            // The enabled state of btnApplyFA serves as the file tab's dirty flag.
            if (this.btnApplyFA.Enabled)
            {
                if (!this.ApplyFileAccess(this.lbUsersLocation.SelectedIndex))
                {
                    return;
                }
            }

            this.Close();
        }

        private void btnApplyFA_Click(object sender, EventArgs e)
        {
            this.ApplyFileAccess(this.lbUsersLocation.SelectedIndex);
            // The flag is cleared after saving so OK and the user switch do not save again.
            this.btnApplyFA.Enabled = false;
        }

        private void GetLocationsForUser()
        {
            if (this.lbUsersLocation.SelectedItems.Count == 0)
            {
                return;
            }
            string selectedUser = this.lbUsersLocation.SelectedItem.ToString();
            string domainName = String.Empty;
            string user = String.Empty;
            this.GetDomainAndUser(selectedUser, ref domainName, ref user);
            // Only File records are requested. The list view is cleared after the remote call, so
            // a failure leaves the previous rows on screen.
            SortedList sl = GetUserObjectAccess().ItemsByType(this.appName, domainName, user, ObjectTypes.File.ToString());

            this.lvLocations.Items.Clear();
            foreach (DictionaryEntry de in sl)
            {
                UserObjectAccessData uoa = (UserObjectAccessData)de.Value;
                ListViewDataItem li;

                li = new ListViewDataItem(uoa.Match);
                this.lvLocations.Items.Add(li);
                li["Location"] = uoa.ObjectName;
            }

        }

        private void showMatchingFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvLocations.SelectedItems.Count == 0)
            {
                return;
            }

            int i;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            IFileData fd = (IFileData)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.FileData.ToString());
            // The search uses the two text boxes, not the row itself. They normally hold the
            // selected row's values via lvLocations_SelectedIndexChanged, but any edits typed
            // since then are used instead.
            FileReference[] fileRefs = fd.GetMatchingFiles(this.txtLocation.Text.Trim(), this.txtMatch.Text.Trim());
            for ( i = 0; i < fileRefs.Length; i++)
            {
                sb.Append(fileRefs[i].Path).Append(Environment.NewLine);
            }
            // When no files match, the message names the selected row's location and not the typed
            // text.
            if (fileRefs.Length == 0)
            {
                sb.Append(String.Format("No files found for {0}.", this.lvLocations.SelectedItems[0][1].ToString()));
            }
            RadMessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);

        }

        /// <summary>
        /// Keeps the two edit boxes in step with the selected row; with no row selected, both are
        /// blanked.
        /// </summary>
        private void lvLocations_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lvLocations.SelectedItems.Count == 0)
            {
                this.txtLocation.Text = String.Empty;
                this.txtMatch.Text = String.Empty;
                return;
            }

            this.txtMatch.Text = this.lvLocations.SelectedItems[0].Text;
            this.txtLocation.Text = this.lvLocations.SelectedItems[0][1].ToString();
        }

        private void lbUsersLocation_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // As on the object tab, a save answered Yes goes to the user at savedLocationIndex, the
            // one selected on this tab before this change.
            if (this.btnApplyFA.Enabled)
            {
                // The prompt runs before GetLocationsForUser reloads the view, so the rows saved
                // still belong to the user at savedLocationIndex.
                if (DialogResult.Yes == RadMessageBox.Show("Do you want to save your changes?", Application.ProductName, MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    this.ApplyFileAccess(this.savedLocationIndex);
                }
            }

            this.GetLocationsForUser();
            if (this.lbUsersLocation.SelectedIndex > -1)
            {
                this.lvLocations.Enabled = true;
            }
            else
            {
                // With no user selected there is nothing to save to, so the dirty flag is cleared.
                this.btnApplyFA.Enabled = false;
            }
            this.savedLocationIndex = this.lbUsersLocation.SelectedIndex;
        }

        /// <summary>
        /// Raised by lbUsers.SelectedIndexChanged, as wired in InitializeComponent.
        /// </summary>
        private void lbUsers_SelectedItemsChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.lbUsersChange();
        }

        // when a check is toggled
        private void lbOperations_ItemCheckedChanged(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            // The flag is cleared first, so it ends up true only when exactly one user is selected
            // and at least one operation, step or job is checked. Schedule checks alone never mark
            // the tab dirty, although all four lists raise this event.
            this.bChange = false;
            this.btnApply.Enabled = false;
            if (this.lbUsers.SelectedItems.Count != 1)
            {
                return;
            }
            if (this.lbOperations.CheckedItems.Count == 0 &&
                this.lbSteps.CheckedItems.Count == 0 &&
                this.lbJobs.CheckedItems.Count == 0)
            {
                return;
            }
            this.bChange = true;
            this.btnApply.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components holds the context menu and the tooltip, which are created with it in
                // InitializeComponent and are disposed through it here.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.radPanel = new Telerik.WinControls.UI.RadPanel();
            this.lblRole = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.tbObjectAccess = new Telerik.WinControls.UI.RadPageView();
            this.tbObjectAccessX = new Telerik.WinControls.UI.RadPageViewPage();
            this.lbSchedules = new Telerik.WinControls.UI.RadCheckedListBox();
            this.lbJobs = new Telerik.WinControls.UI.RadCheckedListBox();
            this.lbSteps = new Telerik.WinControls.UI.RadCheckedListBox();
            this.lbOperations = new Telerik.WinControls.UI.RadCheckedListBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.lbUsers = new Telerik.WinControls.UI.RadListControl();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tbFileAccessX = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnApplyFA = new Telerik.WinControls.UI.RadButton();
            this.btnCancelFA = new Telerik.WinControls.UI.RadButton();
            this.btnOkFA = new Telerik.WinControls.UI.RadButton();
            this.lbUsersLocation = new Telerik.WinControls.UI.RadListControl();
            this.txtLocation = new Telerik.WinControls.UI.RadTextBox();
            this.txtMatch = new Telerik.WinControls.UI.RadTextBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnExitCodeEval = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnBrowse = new Telerik.WinControls.UI.RadButton();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.lvLocations = new Telerik.WinControls.UI.RadListView();
            this.mnuLocations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showMatchingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel)).BeginInit();
            this.radPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbObjectAccess)).BeginInit();
            this.tbObjectAccess.SuspendLayout();
            this.tbObjectAccessX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.tbFileAccessX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyFA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelFA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkFA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsersLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExitCodeEval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvLocations)).BeginInit();
            this.mnuLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel
            // 
            this.radPanel.Controls.Add(this.lblRole);
            this.radPanel.Controls.Add(this.radLabel3);
            this.radPanel.Controls.Add(this.tbObjectAccess);
            this.radPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel.Location = new System.Drawing.Point(0, 0);
            this.radPanel.Name = "radPanel";
            // 
            // 
            // 
            this.radPanel.RootElement.ApplyShapeToControl = true;
            this.radPanel.Size = new System.Drawing.Size(821, 368);
            this.radPanel.TabIndex = 0;
            // 
            // lblRole
            // 
            this.lblRole.Location = new System.Drawing.Point(46, 12);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(40, 18);
            this.lblRole.TabIndex = 25;
            this.lblRole.Text = "lblRole";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(4, 12);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(31, 18);
            this.radLabel3.TabIndex = 24;
            this.radLabel3.Text = "Role:";
            // 
            // tbObjectAccess
            // 
            this.tbObjectAccess.Controls.Add(this.tbObjectAccessX);
            this.tbObjectAccess.Controls.Add(this.tbFileAccessX);
            this.tbObjectAccess.Location = new System.Drawing.Point(4, 36);
            this.tbObjectAccess.Name = "tbObjectAccess";
            this.tbObjectAccess.SelectedPage = this.tbObjectAccessX;
            this.tbObjectAccess.Size = new System.Drawing.Size(809, 324);
            this.tbObjectAccess.TabIndex = 1;
            this.tbObjectAccess.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tbObjectAccess.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(((Telerik.WinControls.UI.StripViewButtons.BackwardButton | Telerik.WinControls.UI.StripViewButtons.ForwardButton) 
            | Telerik.WinControls.UI.StripViewButtons.DropDownButton)));
            // 
            // tbObjectAccessX
            // 
            this.tbObjectAccessX.Controls.Add(this.lbSchedules);
            this.tbObjectAccessX.Controls.Add(this.lbJobs);
            this.tbObjectAccessX.Controls.Add(this.lbSteps);
            this.tbObjectAccessX.Controls.Add(this.lbOperations);
            this.tbObjectAccessX.Controls.Add(this.radTextBox1);
            this.tbObjectAccessX.Controls.Add(this.btnApply);
            this.tbObjectAccessX.Controls.Add(this.btnCancel);
            this.tbObjectAccessX.Controls.Add(this.btnOk);
            this.tbObjectAccessX.Controls.Add(this.lbUsers);
            this.tbObjectAccessX.Controls.Add(this.radLabel6);
            this.tbObjectAccessX.Controls.Add(this.radLabel5);
            this.tbObjectAccessX.Controls.Add(this.radLabel4);
            this.tbObjectAccessX.Controls.Add(this.radLabel2);
            this.tbObjectAccessX.Controls.Add(this.radLabel1);
            this.tbObjectAccessX.ItemSize = new System.Drawing.SizeF(86F, 28F);
            this.tbObjectAccessX.Location = new System.Drawing.Point(10, 37);
            this.tbObjectAccessX.Name = "tbObjectAccessX";
            this.tbObjectAccessX.Size = new System.Drawing.Size(788, 276);
            this.tbObjectAccessX.Text = "Object Access";
            // 
            // lbSchedules
            // 
            this.lbSchedules.Location = new System.Drawing.Point(638, 41);
            this.lbSchedules.Name = "lbSchedules";
            // 
            // 
            // 
            this.lbSchedules.RootElement.ApplyShapeToControl = true;
            this.lbSchedules.Size = new System.Drawing.Size(150, 165);
            this.lbSchedules.TabIndex = 24;
            this.lbSchedules.Text = "radCheckedListBox4";
            this.lbSchedules.CheckedItems.ValueMember = null;
            this.lbSchedules.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lbOperations_ItemCheckedChanged);
            // 
            // lbJobs
            // 
            this.lbJobs.Location = new System.Drawing.Point(479, 41);
            this.lbJobs.Name = "lbJobs";
            // 
            // 
            // 
            this.lbJobs.RootElement.ApplyShapeToControl = true;
            this.lbJobs.Size = new System.Drawing.Size(150, 165);
            this.lbJobs.TabIndex = 23;
            this.lbJobs.Text = "radCheckedListBox3";
            this.lbJobs.CheckedItems.ValueMember = null;
            this.lbJobs.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lbOperations_ItemCheckedChanged);
            // 
            // lbSteps
            // 
            this.lbSteps.Location = new System.Drawing.Point(320, 41);
            this.lbSteps.Name = "lbSteps";
            // 
            // 
            // 
            this.lbSteps.RootElement.ApplyShapeToControl = true;
            this.lbSteps.Size = new System.Drawing.Size(150, 165);
            this.lbSteps.TabIndex = 22;
            this.lbSteps.Text = "radCheckedListBox2";
            this.lbSteps.CheckedItems.ValueMember = null;
            this.lbSteps.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lbOperations_ItemCheckedChanged);
            // 
            // lbOperations
            // 
            this.lbOperations.Location = new System.Drawing.Point(161, 41);
            this.lbOperations.Name = "lbOperations";
            // 
            // 
            // 
            this.lbOperations.RootElement.ApplyShapeToControl = true;
            this.lbOperations.Size = new System.Drawing.Size(150, 165);
            this.lbOperations.TabIndex = 21;
            this.lbOperations.Text = "radCheckedListBox1";
            this.lbOperations.CheckedItems.ValueMember = null;
            this.lbOperations.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lbOperations_ItemCheckedChanged);
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(4, 222);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.Size = new System.Drawing.Size(784, 20);
            this.radTextBox1.TabIndex = 14;
            this.radTextBox1.Text = "Select a User from the Users list then select the object(s) the use is authorized" +
                " to use.";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(696, 248);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(600, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(504, 248);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbUsers
            // 
            this.lbUsers.Location = new System.Drawing.Point(4, 41);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new System.Drawing.Size(150, 165);
            this.lbUsers.TabIndex = 6;
            this.lbUsers.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lbUsers_SelectedItemsChanged);
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(638, 16);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(59, 18);
            this.radLabel6.TabIndex = 5;
            this.radLabel6.Text = "Schedules:";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(479, 16);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(31, 18);
            this.radLabel5.TabIndex = 4;
            this.radLabel5.Text = "Jobs:";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(320, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(36, 18);
            this.radLabel4.TabIndex = 3;
            this.radLabel4.Text = "Steps:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(161, 16);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(64, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Operations:";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(2, 16);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(36, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Users:";
            // 
            // tbFileAccessX
            // 
            this.tbFileAccessX.Controls.Add(this.btnApplyFA);
            this.tbFileAccessX.Controls.Add(this.btnCancelFA);
            this.tbFileAccessX.Controls.Add(this.btnOkFA);
            this.tbFileAccessX.Controls.Add(this.lbUsersLocation);
            this.tbFileAccessX.Controls.Add(this.txtLocation);
            this.tbFileAccessX.Controls.Add(this.txtMatch);
            this.tbFileAccessX.Controls.Add(this.btnDelete);
            this.tbFileAccessX.Controls.Add(this.btnExitCodeEval);
            this.tbFileAccessX.Controls.Add(this.btnAdd);
            this.tbFileAccessX.Controls.Add(this.btnBrowse);
            this.tbFileAccessX.Controls.Add(this.radLabel10);
            this.tbFileAccessX.Controls.Add(this.radLabel9);
            this.tbFileAccessX.Controls.Add(this.radTextBox2);
            this.tbFileAccessX.Controls.Add(this.radLabel8);
            this.tbFileAccessX.Controls.Add(this.radLabel7);
            this.tbFileAccessX.Controls.Add(this.lvLocations);
            this.tbFileAccessX.ItemSize = new System.Drawing.SizeF(70F, 28F);
            this.tbFileAccessX.Location = new System.Drawing.Point(10, 37);
            this.tbFileAccessX.Name = "tbFileAccessX";
            this.tbFileAccessX.Size = new System.Drawing.Size(788, 276);
            this.tbFileAccessX.Text = "File Access";
            // 
            // btnApplyFA
            // 
            this.btnApplyFA.Location = new System.Drawing.Point(696, 248);
            this.btnApplyFA.Name = "btnApplyFA";
            this.btnApplyFA.Size = new System.Drawing.Size(90, 25);
            this.btnApplyFA.TabIndex = 23;
            this.btnApplyFA.Text = "Apply";
            this.btnApplyFA.Click += new System.EventHandler(this.btnApplyFA_Click);
            // 
            // btnCancelFA
            // 
            this.btnCancelFA.Location = new System.Drawing.Point(600, 248);
            this.btnCancelFA.Name = "btnCancelFA";
            this.btnCancelFA.Size = new System.Drawing.Size(90, 25);
            this.btnCancelFA.TabIndex = 22;
            this.btnCancelFA.Text = "Cancel";
            this.btnCancelFA.Click += new System.EventHandler(this.btnCancelFA_Click);
            // 
            // btnOkFA
            // 
            this.btnOkFA.Location = new System.Drawing.Point(504, 248);
            this.btnOkFA.Name = "btnOkFA";
            this.btnOkFA.Size = new System.Drawing.Size(90, 25);
            this.btnOkFA.TabIndex = 21;
            this.btnOkFA.Text = "OK";
            this.btnOkFA.Click += new System.EventHandler(this.btnOkFA_Click);
            // 
            // lbUsersLocation
            // 
            this.lbUsersLocation.Location = new System.Drawing.Point(4, 28);
            this.lbUsersLocation.Name = "lbUsersLocation";
            this.lbUsersLocation.Size = new System.Drawing.Size(150, 165);
            this.lbUsersLocation.TabIndex = 8;
            this.lbUsersLocation.Text = "radListControl1";
            this.lbUsersLocation.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lbUsersLocation_SelectedIndexChanged);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(516, 57);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(238, 20);
            this.txtLocation.TabIndex = 7;
            // 
            // txtMatch
            // 
            this.txtMatch.Location = new System.Drawing.Point(516, 26);
            this.txtMatch.Name = "txtMatch";
            this.txtMatch.Size = new System.Drawing.Size(238, 20);
            this.txtMatch.TabIndex = 6;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Location";
            this.columnHeader1.Width = 1500;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Match";
            this.columnHeader2.Width = 150;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(461, 123);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Remove";
            this.btnDelete.Click += new System.EventHandler(this.bntDelete_Click);
            // 
            // btnExitCodeEval
            // 
            this.btnExitCodeEval.Location = new System.Drawing.Point(693, 82);
            this.btnExitCodeEval.Name = "btnExitCodeEval";
            this.btnExitCodeEval.Size = new System.Drawing.Size(61, 25);
            this.btnExitCodeEval.TabIndex = 5;
            this.btnExitCodeEval.Text = "Evaluate";
            this.btnExitCodeEval.Click += new System.EventHandler(this.btnExitCodeEval_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(461, 92);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(755, 53);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 25);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(461, 57);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(51, 18);
            this.radLabel10.TabIndex = 2;
            this.radLabel10.Text = "Location:";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(461, 28);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(40, 18);
            this.radLabel9.TabIndex = 1;
            this.radLabel9.Text = "Match:";
            // 
            // radTextBox2
            // 
            this.radTextBox2.Location = new System.Drawing.Point(4, 199);
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.ReadOnly = true;
            this.radTextBox2.Size = new System.Drawing.Size(781, 20);
            this.radTextBox2.TabIndex = 2;
            this.radTextBox2.Text = "Note:  Use the browse \"...\" button to find the location.  You can use regular expr" +
                "ession pattern matching.";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(158, 4);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(49, 18);
            this.radLabel8.TabIndex = 1;
            this.radLabel8.Text = "Location";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(4, 4);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(36, 18);
            this.radLabel7.TabIndex = 0;
            this.radLabel7.Text = "Users:";
            // 
            // lvLocations
            // 
            // The match is the row's text and the location its second column.
            this.lvLocations.Columns.Add(new Telerik.WinControls.UI.ListViewDetailColumn("Match"));
            this.lvLocations.Columns.Add(new Telerik.WinControls.UI.ListViewDetailColumn("Location"));
            this.lvLocations.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lvLocations.ContextMenuStrip = this.mnuLocations;
            this.lvLocations.Location = new System.Drawing.Point(158, 28);
            this.lvLocations.Name = "lvLocations";
            this.lvLocations.Size = new System.Drawing.Size(297, 165);
            this.lvLocations.TabIndex = 1;
            this.lvLocations.SelectedIndexChanged += new System.EventHandler(this.lvLocations_SelectedIndexChanged);
            // 
            // mnuLocations
            // 
            this.mnuLocations.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuLocations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMatchingFilesToolStripMenuItem});
            this.mnuLocations.Name = "mnuLocations";
            this.mnuLocations.Size = new System.Drawing.Size(182, 26);
            // 
            // showMatchingFilesToolStripMenuItem
            // 
            this.showMatchingFilesToolStripMenuItem.Name = "showMatchingFilesToolStripMenuItem";
            this.showMatchingFilesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.showMatchingFilesToolStripMenuItem.Text = "Show matching files";
            this.showMatchingFilesToolStripMenuItem.Click += new System.EventHandler(this.showMatchingFilesToolStripMenuItem_Click);
            // 
            // FrmObjectAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(821, 368);
            this.Controls.Add(this.radPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmObjectAccess";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Object Access Properties";
            ((System.ComponentModel.ISupportInitialize)(this.radPanel)).EndInit();
            this.radPanel.ResumeLayout(false);
            this.radPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbObjectAccess)).EndInit();
            this.tbObjectAccess.ResumeLayout(false);
            this.tbObjectAccessX.ResumeLayout(false);
            this.tbObjectAccessX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.tbFileAccessX.ResumeLayout(false);
            this.tbFileAccessX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyFA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelFA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkFA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsersLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExitCodeEval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvLocations)).EndInit();
            this.mnuLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private System.Windows.Forms.TreeView tv;

        /// <summary>
        /// Used only by the constructor, to read the role name from its first selected item.
        /// </summary>
        private Telerik.WinControls.UI.RadListView lv;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadPanel radPanel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadListView lvLocations;
        private Telerik.WinControls.UI.RadLabel lblRole;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadListControl lbUsers;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Telerik.WinControls.UI.RadListControl lbUsersLocation;
        private Telerik.WinControls.UI.RadTextBox txtLocation;
        private Telerik.WinControls.UI.RadTextBox txtMatch;
        private Telerik.WinControls.UI.RadButton btnDelete;
        /// <summary>
        /// Besides saving, its enabled state is read as the file tab's unsaved-changes flag by
        /// btnOkFA_Click and lbUsersLocation_SelectedIndexChanged.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnApplyFA;
        private Telerik.WinControls.UI.RadButton btnCancelFA;
        private Telerik.WinControls.UI.RadButton btnOkFA;
        private Telerik.WinControls.UI.RadButton btnExitCodeEval;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnBrowse;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadPageView tbObjectAccess;
        private Telerik.WinControls.UI.RadPageViewPage tbObjectAccessX;
        private Telerik.WinControls.UI.RadPageViewPage tbFileAccessX;
        /// <summary>
        /// Its first item is "&lt;User Defined&gt;", followed by the schedule names.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckedListBox lbSchedules;
        private Telerik.WinControls.UI.RadCheckedListBox lbJobs;
        private Telerik.WinControls.UI.RadCheckedListBox lbSteps;
        private Telerik.WinControls.UI.RadCheckedListBox lbOperations;
        private System.Windows.Forms.ContextMenuStrip mnuLocations;
        private System.Windows.Forms.ToolStripMenuItem showMatchingFilesToolStripMenuItem;
	}
}
