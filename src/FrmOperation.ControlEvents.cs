/*
 * Event handlers for the operation editor form. The schedule and computer group buttons open their
 * dialogs modally and then reload the matching combo box, so items added or edited there become
 * selectable; the reload passes od's SchedName or ComputerGroup, or an empty string when od is
 * null. Most selection and toggle handlers only call SetEnabled, so control states are recomputed
 * after each change. Changing the object type rebuilds the object name list.
 */
using System;
using System.Windows.Forms;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.SbAdmin;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    public partial class FrmOperation : BaseMultiListUpdateForm
    {
        /// <summary>
        /// Static, so the value is shared by every FrmOperation instance instead of being reset
        /// with each new form.
        /// </summary>
        internal static FormWindowState editorWindowState = FormWindowState.Normal;
        internal static bool buildTabVisible = true; // remember state between instances

        private void btnScheduleProperties_Click(object sender, EventArgs e)
        {
            if (cbSchedName.Text == "<none>")
                return;
            FrmSchedule frmSchedule = new FrmSchedule(tv, lv, cbSchedName.Text, null);
            frmSchedule.ShowDialog(this);
            GetScheduleCb(cbSchedName, od != null ? od.SchedName : string.Empty, appName); // reload the combo box
        }

        private void btnNewSchedule_Click(object sender, EventArgs e)
        {
            FrmSchedule frmSchedule = new FrmSchedule();
            // Unlike the properties dialog, this one is shown without an owner window.
            frmSchedule.ShowDialog();
            GetScheduleCb(cbSchedName, od != null ? od.SchedName : string.Empty, appName); // reload the combo box
        }

        private void btnNewComputerGroup_Click(object sender, EventArgs e)
        {
            // The group node is looked up under the key appName + "ComputerGroup" and cast to
            // ComputerGroupNode before the dialog gets it.
            FrmComputerGroups frmComputerGroups = new FrmComputerGroups((ComputerGroupNode)ApplicationNode.AllTopNodes[appName + "ComputerGroup"]);
            frmComputerGroups.ShowDialog(this);
            // Reload after the dialog so new or edited groups are listed; a new operation has no
            // group yet.
            GetComputerGroupCb(cbComputerGroup, od != null ? od.ComputerGroup : string.Empty, appName);
        }

        private void btnComputerGroupProperties_Click(object sender, EventArgs e)
        {
            // Passing the combo box text makes the dialog open on the currently selected group.
            FrmComputerGroups frmComputerGroups = new FrmComputerGroups(cbComputerGroup.Text, (ComputerGroupNode)ApplicationNode.AllTopNodes[appName + "ComputerGroup"]);
            frmComputerGroups.ShowDialog(this);
            GetComputerGroupCb(cbComputerGroup, od != null ? od.ComputerGroup : string.Empty, appName);
        }

        private void lblLastMod_Click(object sender, EventArgs e)
        {
            // The tooltip text comes from the label's Tag and shows at the label's position for
            // 3000 ms; a null Tag means nothing is shown.
            if (lblLastMod.Tag != null)
               ttOperation.Show(lblLastMod.Tag.ToString(), this, lblLastMod.Location.X, lblLastMod.Location.Y, 3000);
        }       

        private void cbRunPriority_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // SetEnabled is the shared place where control states are recomputed.
            SetEnabled();     
        }

        private void chkInteract_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetEnabled();
        }

        private void cbExitCodeCondition_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SetEnabled();
        }

        private void cbKeywordCondition_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SetEnabled();
        }

        private void rbLessSeconds_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetEnabled();
        }
        
        private void cbObjectType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Skips events raised before bFormLoaded is set, so the list is not rebuilt while the
            // form is still being filled.
            if (!bFormLoaded) return;
            cbObjectName.Items.Clear();
            cbObjectName.Items.Add("<none>");
            LoadOnError(cbObjectType.Text);
            if (cbObjectName.Items.Count == 1 || cbObjectName.SelectedIndex < 0)
                cbObjectName.SelectedIndex = 0;

        }

        private void cbParamList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SetEnabled();

        }

        private void cbSchedName_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SetEnabled();
        }
        private void FrmOperation_Load(object sender, EventArgs e)
        {
            FrmMain.SetButtonFlat(btnCopy);
            FrmMain.SetButtonFlat(btnScheduleProperties);
            FrmMain.SetButtonFlat(btnRunbook);
            FrmMain.SetButtonFlat(btnNewComputerGroup);
            FrmMain.SetButtonFlat(btnComputerGroupProperties);
            FrmMain.SetButtonFlat(btnNewSchedule);


        }
        /// <summary>
        /// A general handler that any control raising PositionChanged events can be wired to for
        /// the same SetEnabled refresh.
        /// </summary>
        private void FormChange(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SetEnabled();
        }

    }

}
