using System;
using System.Drawing;
using System.Windows.Forms;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
    public partial class HistoryControl
    {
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
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryControl));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.clrDialog = new System.Windows.Forms.ColorDialog();
            this.sfDialog = new System.Windows.Forms.SaveFileDialog();
            this.mnuDates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartWith = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExact = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOperations = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAuditInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tbHistory = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbObject = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuListOperations = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListAuditInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEmpty2 = new System.Windows.Forms.ToolStripLabel();
            this.txtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsUseSQLLike = new ToolStripCheckedBox();
            this.ToolStripButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbEmpty21 = new System.Windows.Forms.ToolStripLabel();
            this.mnuDateFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectStartsWith = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectExact = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStartWithDate = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDate = new System.Windows.Forms.ToolStripButton();
            this.tbOne = new System.Windows.Forms.ToolStripButton();
            this.tbFive = new System.Windows.Forms.ToolStripButton();
            this.tbSeven = new System.Windows.Forms.ToolStripButton();
            this.tb31 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.chkAutoList = new ToolStripCheckedBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnList = new System.Windows.Forms.ToolStripButton();
            this.tbHelp = new System.Windows.Forms.ToolStripButton();
            this.lvHistory = new Telerik.WinControls.UI.RadListView();
            this.mnuDates.SuspendLayout();
            this.mnuObjects.SuspendLayout();
            this.tbHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "");
            this.imgList.Images.SetKeyName(5, "");
            this.imgList.Images.SetKeyName(6, "");
            this.imgList.Images.SetKeyName(7, "");
            this.imgList.Images.SetKeyName(8, "");
            this.imgList.Images.SetKeyName(9, "");
            this.imgList.Images.SetKeyName(10, "");
            this.imgList.Images.SetKeyName(11, "");
            // 
            // mnuDates
            // 
            this.mnuDates.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mnuDates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNone,
            this.mnuStartWith,
            this.mnuExact});
            this.mnuDates.Name = "mnuDates";
            this.mnuDates.Size = new System.Drawing.Size(159, 94);
            // 
            // mnuNone
            // 
            this.mnuNone.Name = "mnuNone";
            this.mnuNone.Size = new System.Drawing.Size(158, 30);
            this.mnuNone.Text = "None";
            // 
            // mnuStartWith
            // 
            this.mnuStartWith.Checked = true;
            this.mnuStartWith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuStartWith.Name = "mnuStartWith";
            this.mnuStartWith.Size = new System.Drawing.Size(158, 30);
            this.mnuStartWith.Text = "Start with";
            // 
            // mnuExact
            // 
            this.mnuExact.Name = "mnuExact";
            this.mnuExact.Size = new System.Drawing.Size(158, 30);
            this.mnuExact.Text = "Exact";
            // 
            // mnuObjects
            // 
            this.mnuObjects.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mnuObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperations,
            this.mnuSteps,
            this.mnuJobs,
            this.mnuAuditInfo});
            this.mnuObjects.Name = "mnuObjects";
            this.mnuObjects.Size = new System.Drawing.Size(173, 124);
            // 
            // mnuOperations
            // 
            this.mnuOperations.Name = "mnuOperations";
            this.mnuOperations.Size = new System.Drawing.Size(172, 30);
            this.mnuOperations.Text = "Operations";
            // 
            // mnuSteps
            // 
            this.mnuSteps.Name = "mnuSteps";
            this.mnuSteps.Size = new System.Drawing.Size(172, 30);
            this.mnuSteps.Text = "Steps";
            // 
            // mnuJobs
            // 
            this.mnuJobs.Name = "mnuJobs";
            this.mnuJobs.Size = new System.Drawing.Size(172, 30);
            this.mnuJobs.Text = "Jobs";
            // 
            // mnuAuditInfo
            // 
            this.mnuAuditInfo.Name = "mnuAuditInfo";
            this.mnuAuditInfo.Size = new System.Drawing.Size(172, 30);
            this.mnuAuditInfo.Text = "Audit Info";
            // 
            // tbHistory
            // 
            this.tbHistory.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbHistory.ImageList = this.imgList;
            this.tbHistory.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tbHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tbObject,
            this.toolStripSeparator4,
            this.tbEmpty2,
            this.txtFilter,
            this.tsUseSQLLike,
            this.ToolStripButton1,
            this.tbEmpty21,
            this.mnuDateFilter,
            this.lblStartWithDate,
            this.toolStripSeparator2,
            this.tbDate,
            this.tbOne,
            this.tbFive,
            this.tbSeven,
            this.tb31,
            this.toolStripSeparator3,
            this.chkAutoList,
            this.toolStripSeparator1,
            this.btnList,
            this.tbHelp});
            this.tbHistory.Location = new System.Drawing.Point(0, 0);
            this.tbHistory.Name = "tbHistory";
            this.tbHistory.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tbHistory.Size = new System.Drawing.Size(1304, 32);
            this.tbHistory.TabIndex = 63;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(104, 29);
            this.toolStripLabel1.Text = "List Object: ";
            // 
            // tbObject
            // 
            this.tbObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListOperations,
            this.mnuListSteps,
            this.mnuListJobs,
            this.mnuListAuditInfo});
            this.tbObject.ImageIndex = 9;
            this.tbObject.Name = "tbObject";
            this.tbObject.Size = new System.Drawing.Size(122, 29);
            this.tbObject.Text = "<select>";
            this.tbObject.ToolTipText = "Objects to List";
            // 
            // mnuListOperations
            // 
            this.mnuListOperations.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.OperationGears16;
            this.mnuListOperations.Name = "mnuListOperations";
            this.mnuListOperations.Size = new System.Drawing.Size(184, 30);
            this.mnuListOperations.Text = "Operations";
            this.mnuListOperations.Click += new System.EventHandler(this.mnuOperations_Click);
            // 
            // mnuListSteps
            // 
            this.mnuListSteps.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Step16;
            this.mnuListSteps.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuListSteps.Name = "mnuListSteps";
            this.mnuListSteps.Size = new System.Drawing.Size(184, 30);
            this.mnuListSteps.Text = "Steps";
            this.mnuListSteps.Click += new System.EventHandler(this.mnuSteps_Click);
            // 
            // mnuListJobs
            // 
            this.mnuListJobs.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.JobIndent16;
            this.mnuListJobs.Name = "mnuListJobs";
            this.mnuListJobs.Size = new System.Drawing.Size(184, 30);
            this.mnuListJobs.Text = "Jobs";
            this.mnuListJobs.Click += new System.EventHandler(this.mnuJobs_Click);
            // 
            // mnuListAuditInfo
            // 
            this.mnuListAuditInfo.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.dbsm;
            this.mnuListAuditInfo.ImageTransparentColor = System.Drawing.Color.Silver;
            this.mnuListAuditInfo.Name = "mnuListAuditInfo";
            this.mnuListAuditInfo.Size = new System.Drawing.Size(184, 30);
            this.mnuListAuditInfo.Text = "Audit Info";
            this.mnuListAuditInfo.Click += new System.EventHandler(this.mnuAuditInfo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // tbEmpty2
            // 
            this.tbEmpty2.Name = "tbEmpty2";
            this.tbEmpty2.Size = new System.Drawing.Size(106, 29);
            this.tbEmpty2.Text = "Name Filter:";
            // 
            // txtFilter
            // 
            this.txtFilter.MaxLength = 100;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(253, 32);
            // 
            // tsUseSQLLike
            // 
            this.tsUseSQLLike.MyCheckBox.AccessibleName = "tsUseSQLLike";
            this.tsUseSQLLike.MyCheckBox.Location = new System.Drawing.Point(602, 1);
            this.tsUseSQLLike.MyCheckBox.Name = "tsCheckbox";
            this.tsUseSQLLike.MyCheckBox.Size = new System.Drawing.Size(141, 29);
            this.tsUseSQLLike.MyCheckBox.TabIndex = 0;
            this.tsUseSQLLike.MyCheckBox.Text = "Use SQL LIKE";
            this.tsUseSQLLike.Name = "tsUseSQLLike";
            this.tsUseSQLLike.Size = new System.Drawing.Size(141, 29);
            this.tsUseSQLLike.Text = "Use SQL LIKE";
            this.tsUseSQLLike.Click += new System.EventHandler(this.tsUseSQLLike_Click);
            // 
            // ToolStripButton1
            // 
            this.ToolStripButton1.Name = "ToolStripButton1";
            this.ToolStripButton1.Size = new System.Drawing.Size(6, 32);
            // 
            // tbEmpty21
            // 
            this.tbEmpty21.Name = "tbEmpty21";
            this.tbEmpty21.Size = new System.Drawing.Size(0, 29);
            // 
            // mnuDateFilter
            // 
            this.mnuDateFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuDateFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectNone,
            this.mnuSelectStartsWith,
            this.mnuSelectExact});
            this.mnuDateFilter.Image = ((System.Drawing.Image)(resources.GetObject("mnuDateFilter.Image")));
            this.mnuDateFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuDateFilter.Name = "mnuDateFilter";
            this.mnuDateFilter.Size = new System.Drawing.Size(110, 29);
            this.mnuDateFilter.Text = "Date Filter";
            // 
            // mnuSelectNone
            // 
            this.mnuSelectNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSelectNone.Name = "mnuSelectNone";
            this.mnuSelectNone.Size = new System.Drawing.Size(249, 30);
            this.mnuSelectNone.Text = "All Dates";
            this.mnuSelectNone.Click += new System.EventHandler(this.mnuNone_Click);
            // 
            // mnuSelectStartsWith
            // 
            this.mnuSelectStartsWith.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSelectStartsWith.Name = "mnuSelectStartsWith";
            this.mnuSelectStartsWith.Size = new System.Drawing.Size(249, 30);
            this.mnuSelectStartsWith.Text = "Dates Starting with:";
            this.mnuSelectStartsWith.Click += new System.EventHandler(this.mnuStartWith_Click);
            // 
            // mnuSelectExact
            // 
            this.mnuSelectExact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSelectExact.Name = "mnuSelectExact";
            this.mnuSelectExact.Size = new System.Drawing.Size(249, 30);
            this.mnuSelectExact.Text = "Only this date:";
            this.mnuSelectExact.Click += new System.EventHandler(this.mnuExact_Click);
            // 
            // lblStartWithDate
            // 
            this.lblStartWithDate.Name = "lblStartWithDate";
            this.lblStartWithDate.Size = new System.Drawing.Size(132, 29);
            this.lblStartWithDate.Text = "Date goes here";
            this.lblStartWithDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // tbDate
            // 
            this.tbDate.ImageIndex = 10;
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(28, 29);
            this.tbDate.ToolTipText = "Select date";
            this.tbDate.Click += new System.EventHandler(this.tbDate_Click);
            // 
            // tbOne
            // 
            this.tbOne.ImageIndex = 5;
            this.tbOne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbOne.Name = "tbOne";
            this.tbOne.Size = new System.Drawing.Size(23, 29);
            this.tbOne.ToolTipText = "1 day";
            this.tbOne.Click += new System.EventHandler(this.tbOne_Click);
            // 
            // tbFive
            // 
            this.tbFive.ImageIndex = 6;
            this.tbFive.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbFive.Name = "tbFive";
            this.tbFive.Size = new System.Drawing.Size(23, 29);
            this.tbFive.ToolTipText = "5 days";
            this.tbFive.Click += new System.EventHandler(this.tbFive_Click);
            // 
            // tbSeven
            // 
            this.tbSeven.ImageIndex = 7;
            this.tbSeven.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbSeven.Name = "tbSeven";
            this.tbSeven.Size = new System.Drawing.Size(23, 29);
            this.tbSeven.ToolTipText = "7 days";
            this.tbSeven.Click += new System.EventHandler(this.tbSeven_Click);
            // 
            // tb31
            // 
            this.tb31.ImageIndex = 8;
            this.tb31.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tb31.Name = "tb31";
            this.tb31.Size = new System.Drawing.Size(23, 29);
            this.tb31.ToolTipText = "31 days";
            this.tb31.Click += new System.EventHandler(this.tb31_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // chkAutoList
            // 
            this.chkAutoList.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoList.MyCheckBox.AccessibleName = "chkAutoList";
            this.chkAutoList.MyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoList.MyCheckBox.Location = new System.Drawing.Point(1123, 1);
            this.chkAutoList.MyCheckBox.Name = "chkAutoList";
            this.chkAutoList.MyCheckBox.Size = new System.Drawing.Size(104, 29);
            this.chkAutoList.MyCheckBox.TabIndex = 1;
            this.chkAutoList.MyCheckBox.Text = "Auto list";
            this.chkAutoList.MyCheckBox.UseVisualStyleBackColor = false;
            this.chkAutoList.Name = "chkAutoList";
            this.chkAutoList.Size = new System.Drawing.Size(104, 29);
            this.chkAutoList.Text = "Auto list";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // btnList
            // 
            this.btnList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
            this.btnList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(28, 29);
            this.btnList.Text = "toolStripButton2";
            this.btnList.ToolTipText = "Refresh";
            this.btnList.Click += new System.EventHandler(this.txtList_Click);
            // 
            // tbHelp
            // 
            this.tbHelp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.Help16;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new System.Drawing.Size(28, 28);
            this.tbHelp.ToolTipText = "Help";
            this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
            // 
            // lvHistory
            // 
            this.lvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHistory.ItemSpacing = -1;
            this.lvHistory.Location = new System.Drawing.Point(0, 32);
            this.lvHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lvHistory.Size = new System.Drawing.Size(1304, 410);
            this.lvHistory.TabIndex = 64;
            this.lvHistory.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.lvHistory_VisualItemFormatting_1);
            this.lvHistory.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.lvHistory_VisualItemCreating);
            this.lvHistory.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lvHistory_CellFormatting);
            this.lvHistory.DoubleClick += new System.EventHandler(this.lvHistory_DoubleClick);
            this.lvHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvHistory_MouseUp);
            // 
            // HistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.tbHistory);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HistoryControl";
            this.Size = new System.Drawing.Size(1304, 442);
            this.mnuDates.ResumeLayout(false);
            this.mnuObjects.ResumeLayout(false);
            this.tbHistory.ResumeLayout(false);
            this.tbHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
    }
}
