/*
 * Asks for a day and deletes the run history of one application group that is dated before it. The
 * constructor puts the group name in the title and sets the picker to today. OK first asks for
 * confirmation. It then collects the instance ids of operation, step and job entries older than
 * the day into one list and passes that list to the history facade in a single delete. The form's
 * DialogResult becomes OK only when collecting and deleting finish without an exception.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Deletes an application group's run history (of operations, steps and jobs) dated before a
    /// chosen day, through the history facade: the runs (instance ids) with an entry before that
    /// day are deleted.
    /// </summary>
    public class FrmDelHistory : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// The group whose history is read, named in the confirmation text and passed along when an
        /// error is reported.
        /// </summary>
        internal string appName;
        private Telerik.WinControls.UI.RadLabel lblBefore;
        private System.Windows.Forms.DateTimePicker dtpBefore;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private System.ComponentModel.Container components = null;

        public FrmDelHistory(string appName)
        {
            InitializeComponent();

            this.appName = appName;
            this.Text = "Delete History - " + appName;
            // With today as the default, an immediate OK removes everything dated before the start
            // of today and keeps today's entries.
            this.dtpBefore.Value = DateTime.Today;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblBefore = new Telerik.WinControls.UI.RadLabel();
            this.dtpBefore = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblBefore
            // 
            this.lblBefore.Location = new System.Drawing.Point(12, 15);
            this.lblBefore.Name = "lblBefore";
            this.lblBefore.TabIndex = 0;
            this.lblBefore.Text = "Delete the history dated before:";
            // 
            // dtpBefore
            // 
            this.dtpBefore.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBefore.Location = new System.Drawing.Point(190, 12);
            this.dtpBefore.Name = "dtpBefore";
            this.dtpBefore.Size = new System.Drawing.Size(110, 20);
            this.dtpBefore.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(144, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmDelHistory
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 84);
            this.Controls.Add(this.lblBefore);
            this.Controls.Add(this.dtpBefore);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDelHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Collects the instance ids of the entries of one object type dated before the day.
        /// </summary>
        private void AddInstanceIds(ArrayList ids, HistoryListType listType, string objectType, DateTime before)
        {
            // The facade returns every entry of this type for the group, with no date filter. The
            // cut-off is applied below, and each dictionary value is cast to HistoryData.
            foreach (DictionaryEntry de in HistoryNode.HistoryFacade.Items(appName, listType, objectType, String.Empty, HistoryNode.HistoryLogEvents))
            {
                HistoryData hd = (HistoryData)de.Value;
                // The comparison is strict, so entries on the chosen day itself stay. Ids are
                // compared as strings, so an instance with several old entries, in this or an
                // earlier type, is added only once.
                if (hd.EntryDate < before && !ids.Contains(hd.InstanceId.ToString()))
                {
                    ids.Add(hd.InstanceId.ToString());
                }
            }
        }

        /// <summary>
        /// Asks first; OK closes the form only when the delete went through.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Dropping the time makes the cut-off midnight at the start of the chosen day: a
            // picker value of noon on the 10th still keeps every entry of the 10th.
            DateTime before = this.dtpBefore.Value.Date;
            // Any answer but OK, including closing the box, returns before any facade call.
            if (RadMessageBox.Show(Msg.GetMsg(82, String.Format("the history of '{0}' dated before {1}", appName, before.ToShortDateString()), Application.ProductName),
                    Application.ProductName, MessageBoxButtons.OKCancel, RadMessageIcon.Question) != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ArrayList ids = new ArrayList();
                AddInstanceIds(ids, HistoryListType.Operation, ObjectTypes.Operation.ToString(), before);
                AddInstanceIds(ids, HistoryListType.Step, ObjectTypes.Step.ToString(), before);
                AddInstanceIds(ids, HistoryListType.Job, ObjectTypes.Job.ToString(), before);
                // With nothing old enough the facade is not called, yet the form still closes with
                // OK.
                if (ids.Count > 0)
                {
                    HistoryNode.HistoryFacade.DeleteList(ids);
                }
                // On an exception this line is skipped, so the form stays open after ProcessError
                // has reported the failure.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                RemoteRequest.ProcessError(appName, ex);
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
