using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    public partial class StatusControl
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip tsStatus;
        private ToolStripLabel lblFilterOn;
        private ToolStripComboBox cbFilterOn;
        private ToolStripLabel lblFilter;
        internal ToolStripTextBox txtFilter;
        private ToolStripButton btnList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel lblRefresh;
        private ToolStripComboBox cbRefresh;
        private Telerik.WinControls.UI.RadListView lvStatus;
        internal System.Windows.Forms.Timer tmrRefresh;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsStatus = new System.Windows.Forms.ToolStrip();
            this.lblFilterOn = new System.Windows.Forms.ToolStripLabel();
            this.cbFilterOn = new System.Windows.Forms.ToolStripComboBox();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.txtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.btnList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblRefresh = new System.Windows.Forms.ToolStripLabel();
            this.cbRefresh = new System.Windows.Forms.ToolStripComboBox();
            this.lvStatus = new Telerik.WinControls.UI.RadListView();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.tsStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // tsStatus
            // 
            this.tsStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFilterOn,
            this.cbFilterOn,
            this.lblFilter,
            this.txtFilter,
            this.btnList,
            this.toolStripSeparator1,
            this.lblRefresh,
            this.cbRefresh});
            this.tsStatus.Location = new System.Drawing.Point(0, 0);
            this.tsStatus.Name = "tsStatus";
            this.tsStatus.Size = new System.Drawing.Size(1304, 32);
            this.tsStatus.TabIndex = 0;
            // 
            // lblFilterOn
            // 
            this.lblFilterOn.Name = "lblFilterOn";
            this.lblFilterOn.Text = "Filter On:";
            // 
            // cbFilterOn
            // 
            this.cbFilterOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterOn.Items.AddRange(new object[] {
            "<show all>",
            "Computer",
            "Object Name",
            "Object Type",
            "Status"});
            this.cbFilterOn.Name = "cbFilterOn";
            this.cbFilterOn.Size = new System.Drawing.Size(121, 32);
            this.cbFilterOn.SelectedIndexChanged += new System.EventHandler(this.cbFilterOn_SelectedIndexChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Filter:";
            // 
            // txtFilter
            // 
            this.txtFilter.MaxLength = 100;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(253, 32);
            this.txtFilter.ToolTipText = "Regular expression";
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // btnList
            // 
            this.btnList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnList.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.view_refresh;
            this.btnList.Name = "btnList";
            this.btnList.Text = "Refresh";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // lblRefresh
            // 
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Text = "Refresh every:";
            // 
            // cbRefresh
            // 
            this.cbRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRefresh.Items.AddRange(new object[] {
            "2 seconds",
            "5 seconds",
            "10 seconds",
            "30 seconds",
            "60 seconds"});
            this.cbRefresh.Name = "cbRefresh";
            this.cbRefresh.Size = new System.Drawing.Size(100, 32);
            this.cbRefresh.SelectedIndexChanged += new System.EventHandler(this.cbRefresh_SelectedIndexChanged);
            // 
            // lvStatus
            // 
            this.lvStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStatus.ItemSpacing = -1;
            this.lvStatus.Location = new System.Drawing.Point(0, 32);
            this.lvStatus.Name = "lvStatus";
            this.lvStatus.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lvStatus.Size = new System.Drawing.Size(1304, 410);
            this.lvStatus.TabIndex = 1;
            this.lvStatus.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.lvStatus_VisualItemFormatting);
            this.lvStatus.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.lvStatus_VisualItemCreating);
            this.lvStatus.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lvStatus_CellFormatting);
            this.lvStatus.DoubleClick += new System.EventHandler(this.lvStatus_DoubleClick);
            this.lvStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvStatus_MouseUp);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 2000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // StatusControl
            // 
            this.Controls.Add(this.lvStatus);
            this.Controls.Add(this.tsStatus);
            this.Name = "StatusControl";
            this.Size = new System.Drawing.Size(1304, 442);
            this.tsStatus.ResumeLayout(false);
            this.tsStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
