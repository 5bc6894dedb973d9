using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// The status page: the status list that a StatusNode fills, the filter it applies, and the
    /// timer that refills the list at the chosen interval.
    /// </summary>
    public partial class StatusControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Milliseconds of the refresh choices, in the order of cbRefresh's items.
        /// </summary>
        private static readonly int[] refreshIntervals = { 2000, 5000, 10000, 30000, 60000 };

        private StatusNode statusNode = null;

        int lvStatusIndex = 0;

        public StatusControl()
        {
            InitializeComponent();
            this.cbFilterOn.SelectedIndex = 0;
            this.cbRefresh.SelectedIndex = 0;
        }

        internal RadListView LvStatus
        {
            get { return this.lvStatus; }
        }

        internal ToolStripTextBox TxtFilter
        {
            get { return this.txtFilter; }
        }

        /// <summary>
        /// The node that fills the list. It takes the filter shown here.
        /// </summary>
        internal StatusNode StatusNode
        {
            get { return this.statusNode; }
            set
            {
                this.statusNode = value;
                ApplyFilter();
            }
        }

        /// <summary>
        /// The field the filter applies to, as StatusNode names it: "&lt;show all&gt;", "Computer",
        /// "Object Name", "Object Type" or "Status".
        /// </summary>
        internal string FilterOn
        {
            get { return this.cbFilterOn.Text; }
        }

        /// <summary>
        /// Selects the filter field by name. A name that is not one of the choices leaves it as
        /// it is.
        /// </summary>
        internal void SetFilterOn(string filterOn)
        {
            int idx = this.cbFilterOn.Items.IndexOf(filterOn ?? "");
            if (idx >= 0)
            {
                this.cbFilterOn.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Sets the refresh interval from its milliseconds as text (the saved setting). The node
        /// keeps it at 2000 or more, and the timer takes the node's value. A text that is no number
        /// changes nothing.
        /// </summary>
        internal void SetRefreshInterval(string refreshInterval)
        {
            int ms;
            if (this.statusNode == null || !Int32.TryParse(refreshInterval, out ms))
            {
                return;
            }
            this.statusNode.RefreshInterval = ms;
            this.tmrRefresh.Interval = this.statusNode.RefreshInterval;
            int idx = Array.IndexOf(refreshIntervals, this.statusNode.RefreshInterval);
            if (idx >= 0 && idx != this.cbRefresh.SelectedIndex)
            {
                this.cbRefresh.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Save the widths of the list's columns in the status node, which builds the columns
        /// with them on the next fill.
        /// </summary>
        internal void SaveColumnWidths()
        {
            if (this.statusNode == null || this.lvStatus.Columns.Count == 0)
            {
                return;
            }
            this.statusNode.ColHdrComputerWidth = Convert.ToInt32(this.lvStatus.Columns[0].Width);
            this.statusNode.ColHdrObjectTypeWidth = Convert.ToInt32(this.lvStatus.Columns[1].Width);
            this.statusNode.ColHdrObjectNameWidth = Convert.ToInt32(this.lvStatus.Columns[2].Width);
            this.statusNode.ColHdrStatusWidth = Convert.ToInt32(this.lvStatus.Columns[3].Width);
            this.statusNode.ColHdrStatusTimeWidth = Convert.ToInt32(this.lvStatus.Columns[4].Width);
            this.statusNode.ColHdrScheduleTimeWidth = Convert.ToInt32(this.lvStatus.Columns[5].Width);
            this.statusNode.ColHdrStatusDetailWidth = Convert.ToInt32(this.lvStatus.Columns[6].Width);
        }

        private void ApplyFilter()
        {
            if (this.statusNode != null)
            {
                this.statusNode.Filter = this.txtFilter.Text.Trim();
                this.statusNode.FilterOn = this.cbFilterOn.Text;
            }
        }

        private void ReList()
        {
            SaveColumnWidths();
            this.statusNode.FillList();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void cbFilterOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.statusNode != null)
            {
                ReList();
            }
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            if (this.statusNode != null)
            {
                ReList();
            }
        }

        private void cbRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRefreshInterval(refreshIntervals[this.cbRefresh.SelectedIndex].ToString());
        }

        /// <summary>
        /// Refills only a list that is shown, and not while its row menu is open, since a refill
        /// would change the rows the menu acts on.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (this.statusNode == null || StatusNode.isMenuOpen || !this.Visible)
            {
                return;
            }
            ReList();
        }

        private void lvStatus_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvStatus.SelectedItems.Count == 0)
            {
                return;
            }
            FrmStatusDetail frmStatusDetail = new FrmStatusDetail("Status Detail", this.lvStatus.SelectedItems[0]);
            frmStatusDetail.ShowDialog();
        }

        private void lvStatus_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        private void lvStatus_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            BaseNode.VisualItemCreating(ref this.lvStatusIndex, sender, e);
        }

        private void lvStatus_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        }

        private void lvStatus_MouseUp(object sender, MouseEventArgs e)
        {
            FrmMain.ListViewMouseUpEvent(this.lvStatus, sender, e);
        }
    }
}
