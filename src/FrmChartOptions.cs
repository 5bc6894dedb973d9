/*
 * Edits the history chart's look. The constructor fills the symbol list with the names of
 * ZedGraph.SymbolType, then applies the defaults. Three colour buttons share one click handler,
 * which opens a colour dialog starting on the clicked button's colour. Enter and Escape both map
 * to the OK button, so the form always closes with OK and keeps its current choices. Reset
 * restores the defaults without closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// The history chart's line colour, background and fill colours and point symbol. Each colour
    /// is held as its button's BackColor and the symbol as the selected ZedGraph SymbolType name;
    /// the chart and the saved settings read them from there.
    /// </summary>
    public class FrmChartOptions : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadLabel lblSymbol;
        internal Telerik.WinControls.UI.RadButton btnColorX;
        internal Telerik.WinControls.UI.RadButton btnSelectBackColorX;
        internal Telerik.WinControls.UI.RadButton btnSelectFillColorX;
        internal Telerik.WinControls.UI.RadDropDownList cbSymbols;
        private Telerik.WinControls.UI.RadButton btnReset;
        private Telerik.WinControls.UI.RadButton btnOk;
        private System.Windows.Forms.ColorDialog clrDialog;
        private System.ComponentModel.Container components = null;

        public FrmChartOptions()
        {
            InitializeComponent();

            // The names must be added before ResetOptions runs, because it selects an item by
            // index and an empty list has none to select.
            foreach (string symbol in Enum.GetNames(typeof(ZedGraph.SymbolType)))
            {
                this.cbSymbols.Items.Add(symbol);
            }
            ResetOptions();
        }

        /// <summary>
        /// Back to the defaults: a blue line on a ghost-white to cornflower-blue fill, with the
        /// default symbol.
        /// </summary>
        internal void ResetOptions()
        {
            this.btnColorX.BackColor = Color.Blue;
            this.btnSelectBackColorX.BackColor = Color.GhostWhite;
            this.btnSelectFillColorX.BackColor = Color.CornflowerBlue;
            // DefaultSymbolIndex indexes the names added in the constructor, in the order
            // Enum.GetNames returns them, so it must be less than their count.
            this.cbSymbols.SelectedIndex = HistoryChartControl.DefaultSymbolIndex;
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
            this.btnColorX = new Telerik.WinControls.UI.RadButton();
            this.btnSelectBackColorX = new Telerik.WinControls.UI.RadButton();
            this.btnSelectFillColorX = new Telerik.WinControls.UI.RadButton();
            this.lblSymbol = new Telerik.WinControls.UI.RadLabel();
            this.cbSymbols = new Telerik.WinControls.UI.RadDropDownList();
            this.btnReset = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.clrDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // btnColorX
            // 
            this.btnColorX.Location = new System.Drawing.Point(12, 12);
            this.btnColorX.Name = "btnColorX";
            this.btnColorX.Size = new System.Drawing.Size(121, 25);
            this.btnColorX.TabIndex = 0;
            this.btnColorX.Text = "Line";
            this.btnColorX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnSelectBackColorX
            // 
            this.btnSelectBackColorX.Location = new System.Drawing.Point(12, 43);
            this.btnSelectBackColorX.Name = "btnSelectBackColorX";
            this.btnSelectBackColorX.Size = new System.Drawing.Size(121, 25);
            this.btnSelectBackColorX.TabIndex = 1;
            this.btnSelectBackColorX.Text = "Background";
            this.btnSelectBackColorX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnSelectFillColorX
            // 
            this.btnSelectFillColorX.Location = new System.Drawing.Point(12, 74);
            this.btnSelectFillColorX.Name = "btnSelectFillColorX";
            this.btnSelectFillColorX.Size = new System.Drawing.Size(121, 25);
            this.btnSelectFillColorX.TabIndex = 2;
            this.btnSelectFillColorX.Text = "Fill";
            this.btnSelectFillColorX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(150, 12);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = "Symbol:";
            // 
            // cbSymbols
            // 
            this.cbSymbols.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbSymbols.Location = new System.Drawing.Point(150, 32);
            this.cbSymbols.Name = "cbSymbols";
            this.cbSymbols.Size = new System.Drawing.Size(130, 20);
            this.cbSymbols.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(136, 112);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(70, 25);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(210, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            // 
            // FrmChartOptions
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(292, 149);
            this.Controls.Add(this.btnColorX);
            this.Controls.Add(this.btnSelectBackColorX);
            this.Controls.Add(this.btnSelectFillColorX);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.cbSymbols);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChartOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History Chart Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The chosen colour becomes the clicked button's BackColor.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // The cast holds for any of the three colour buttons, since all of them are wired to
            // this handler.
            Control button = (Control)sender;
            // Seeding the dialog makes it open on the current colour; cancelling leaves BackColor
            // unchanged.
            this.clrDialog.Color = button.BackColor;
            if (this.clrDialog.ShowDialog(this) == DialogResult.OK)
            {
                button.BackColor = this.clrDialog.Color;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the controls are reset; the form stays open.
            ResetOptions();
        }
    }
}
