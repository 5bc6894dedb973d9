/*
 * A picker dialog that lists an application's parameters, fetched through a remote facade, and
 * writes the chosen name into a text box supplied by the caller. The constructor builds the form,
 * attaches help and the context menu, stores the target box and insert mode, then calls
 * ListParameters. ListParameters clears the list, adds a "<new>" placeholder row, rebuilds three
 * columns and appends one row per parameter. Double-click or Select writes the selected row's text
 * into the target and closes the form. New and Properties open FrmParameters modally and reload
 * the list once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class FrmLvParams : Telerik.WinControls.UI.RadForm
	{
        private Telerik.WinControls.UI.RadTextBox txtTarget;
		/// <summary>
		/// Used by AddItems to fetch parameters; the FrmParameters dialogs are opened for
		/// FrmMain.CurrentAppName instead.
		/// </summary>
		private string appName;
        private ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip cmParam;
        private HelpProvider hlpParamSelectHtml;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton btnParameters;
        private Telerik.WinControls.UI.RadButton btnDone;
        private Telerik.WinControls.UI.RadListView lvParams;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Kept across calls because BaseNode.VisualItemCreating receives it by ref.
        /// </summary>
        private int lvParamsIndex;

        /// <summary>
        /// Clears the menu first, so calling this again does not duplicate entries.
        /// </summary>
        private void AddContextMenu()
        {
            cmParam.Items.Clear();
            cmParam.Items.Add("New Parameter",null,new EventHandler(New_Click));
            cmParam.Items.Add("-");
            cmParam.Items.Add("Properties", null, new EventHandler(Edit_Click));
            cmParam.Items.Add("-");
            cmParam.Items.Add("Select",null,new EventHandler(Select_Click));
            cmParam.Items.Add("-");
            cmParam.Items.Add("Done",null,new EventHandler(Done_Click));
            cmParam.Items.Add("-");
            this.lvParams.ContextMenuStrip = cmParam;
        }

		/// <summary>
		/// Constructor
		/// </summary>
        public FrmLvParams(string appName, Point location, RadTextBox tb, bool replaceAll)
        {
            InitializeComponent();

            // Enum.GetName turns the HelpProvider topic into its member name, "ParameterSelect".
            AdminHelp.SetHelp(this, hlpParamSelectHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.ParameterSelect));

            AddContextMenu();

            this.Location = location;

            this.appName = appName;

            // The form does not own this text box; it only writes into it when a parameter is
            // selected.
            this.txtTarget = tb;

            // will replace all of value with the selected parameter
            this.replaceAll = replaceAll;

            // Runs last, because it needs lvParams from InitializeComponent to load the rows.
            this.ListParameters();
        }

		/// <summary>
		/// Helper to allow adding lv column headers
		/// </summary>
        protected void AddColumnHeader(RadListView lv, string headerName, int width)
        {
            ListViewDetailColumn lvh = new ListViewDetailColumn(headerName);
            lvh.Width = width;
            // A zero-width column stays in the collection but is hidden, so rows can still set its
            // cell by name.
            if (width == 0)
            {
                lvh.Visible = false;
            }
            lv.Columns.Add(lvh);
        }

		/// <summary>
		/// Helper to set up the list view and its columns
		/// </summary>
        private void SetColumnHeaders()
        {
            lvParams.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            lvParams.EnableFiltering = true;
            lvParams.EnableSorting = true;
            lvParams.EnableColumnSort = true;
            lvParams.MultiSelect = true;
            // AddItems turns this back to true straight after, once the columns are rebuilt.
            lvParams.FullRowSelect = false;
            lvParams.AllowRemove = false;
            
            // The column names must match the keys AddItems uses when it sets each cell.
            this.AddColumnHeader(lvParams, "Name", GetHdrNameSize);
            this.AddColumnHeader(lvParams, "Description", GetHdrDescriptionSize);
            this.AddColumnHeader(lvParams, "Value", GetHdrValueSize);
        }

        /// <summary>
        /// Together the widths are 150 + 250 + 250 = 650 pixels, while the designer makes the list
        /// 507 pixels wide.
        /// </summary>
        private int GetHdrNameSize
        {
            get
            {
                return 150;
            }
        }
        private int GetHdrDescriptionSize
        {
            get
            {
                return 250;
            }
        }
       private int GetHdrValueSize
        {
            get
            {
                return 250;
            }
        }

		/// <summary>
		/// Helper to add the application's parameters to the list view
		/// </summary>
        private void AddItems()
        {
            lvParams.FullRowSelect = true;
            // Looked up again on every reload; an error here occurs outside the local try and goes
            // to ListParameters' handler.
            IParamFacade paramFacade = (IParamFacade)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Parameters.ToString());
            System.Collections.SortedList pcList = paramFacade.Items(appName);
            // With no parameters, the list keeps only the "<new>" row and the headers.
            if (pcList == null || pcList.Count == 0)
            {
                return;
            }
            try
            {
                // SortedList enumerates in key order, so rows appear sorted by key; a bad cast
                // stops the loop and keeps the rows added so far.
                foreach (System.Collections.DictionaryEntry de in pcList)
                {
                    Data.ParamData pd = (Data.ParamData)de.Value;
                    // The item text is the parameter name, which SelectParameter inserts into the
                    // target.
                    ListViewDataItem lvi = new ListViewDataItem(pd.Name.ToString());
                    lvParams.Items.Add(lvi);

                    lvi["Name"] = pd.Name;
                    lvi["Description"] = pd.Description;
                    // Only the displayed value is masked; the row text is still the real name.
                    if (pd.Hide)
                    {
                        lvi["Value"] = "<hidden>";
                    } else {
                        lvi["Value"] = pd.ParamValue;
                    }
                }
            }
            catch (Exception ie)
            {
                RadMessageBox.Show(ie.Message.ToString());
            }
        }
        
        private void ListParameters()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The placeholder row is added first, so it always sits above the fetched
                // parameters.
                this.lvParams.Items.Clear();
                this.lvParams.Items.Add("<new>");
                this.lvParams.Columns.Clear();
                this.SetColumnHeaders();
                this.AddItems();
            }
            catch(Exception ee)
            {
                RadMessageBox.Show(ee.Message, Application.ProductName,
                    MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            finally
            {
                // Runs whether loading succeeds or fails, so the wait cursor is always reset.
                Cursor.Current = Cursors.Default;
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmParam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hlpParamSelectHtml = new System.Windows.Forms.HelpProvider();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnParameters = new Telerik.WinControls.UI.RadButton();
            this.btnDone = new Telerik.WinControls.UI.RadButton();
            this.lvParams = new Telerik.WinControls.UI.RadListView();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cmParam
            // 
            this.cmParam.Name = "cmParam";
            this.cmParam.Size = new System.Drawing.Size(61, 4);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(8, 152);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(426, 18);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "To select a Parameter:  double-click, right-click and choose Select, or drag and " +
    "drop.";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(8, 176);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(86, 18);
            this.radLabel2.TabIndex = 6;
            this.radLabel2.Text = "Use F1 for Help.";
            // 
            // btnParameters
            // 
            this.btnParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParameters.Location = new System.Drawing.Point(386, 208);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(80, 24);
            this.btnParameters.TabIndex = 1;
            this.btnParameters.Text = "Properties";
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(472, 208);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(43, 24);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lvParams
            // 
            this.lvParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvParams.ItemSpacing = -1;
            this.lvParams.Location = new System.Drawing.Point(7, 9);
            this.lvParams.Name = "lvParams";
            this.lvParams.Size = new System.Drawing.Size(507, 134);
            this.lvParams.TabIndex = 7;
            this.lvParams.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lvParams.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.lvParams_VisualItemFormatting);
            this.lvParams.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.lvParams_VisualItemCreating);
            this.lvParams.DoubleClick += new System.EventHandler(this.lvParams_DoubleClick);
            // 
            // FrmLvParams
            // 
            this.ClientSize = new System.Drawing.Size(520, 237);
            this.Controls.Add(this.lvParams);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnParameters);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLvParams";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Select Parameter";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvParams_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only the first selected item is dragged, even when several rows are selected.
            lvParams.DoDragDrop(lvParams.SelectedItems[0].Text,
                (DragDropEffects.Move | DragDropEffects.Copy));
        }

        private void SelectParameter()
        {
            // Nothing is inserted when nothing is selected or when the placeholder row is chosen;
            // the form then stays open.
            if (this.lvParams.SelectedItems.Count == 0 ||
                this.lvParams.SelectedItems[0].Text == "<new>")
                return;
            // True overwrites the whole target text. False replaces only the current selection, or
            // inserts at the caret when nothing is selected. For example, "path=" with the caret
            // at the end and "DIR" chosen gives "path=DIR".
            if (replaceAll)
            {
                this.txtTarget.Text = this.lvParams.SelectedItems[0].Text;
            }
            else
            {
                this.txtTarget.SelectedText = this.lvParams.SelectedItems[0].Text;
            }
            this.Close();
        }

        private void lvParams_DoubleClick(object sender, System.EventArgs e)
        {
            SelectParameter();
        }
        /// <summary>
        /// Defaults to true, but the constructor always overwrites it with the caller's choice.
        /// </summary>
        private bool replaceAll = true;

        private void ShowParameters()
        {
            FrmParameters _frm;
            // With no selection or the "<new>" row chosen, the dialog opens for a new parameter;
            // otherwise it opens to edit the selected name.
            if (this.lvParams.SelectedItems.Count == 0 ||
                this.lvParams.SelectedItems[0].Text == "<new>")
            {
                 _frm = new FrmParameters(FrmMain.CurrentAppName);
            }
            else
            {
                 _frm = new FrmParameters(FrmMain.CurrentAppName, this.lvParams.SelectedItems[0].Text);
            }
            _frm.ShowDialog(this);
            // Reloads whatever result the dialog returns, so any changes made in FrmParameters
            // appear in the list.
            this.ListParameters();
            _frm.Dispose();
        }


        private void btnParameters_Click(object sender, System.EventArgs e)
        {
            ShowParameters();
        }

        private void New_Click(object sender, EventArgs e)
        {
            // Always opens the new-parameter dialog, whatever row is selected.
            FrmParameters _frm = new FrmParameters(FrmMain.CurrentAppName);
            _frm.ShowDialog(this);
            this.ListParameters();
            _frm.Dispose();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            ShowParameters();
        }

        private void Select_Click(object sender, EventArgs e)
        {
            SelectParameter();
        }

        private void Done_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvParams_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            // Row creation is passed to BaseNode, which keeps its running index in lvParamsIndex.
            BaseNode.VisualItemCreating(ref lvParamsIndex, sender, e);
        }

        private void lvParams_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            BaseNode.VisualItemFormatting(sender, e);
        } 
	}
}
