/*
 * Lets the user pick six diagram colours, each kept as the BackColor of its own button. The
 * constructor builds the controls and applies the default colours. Each time the form is shown,
 * the current colours are saved so Cancel can put them back, while OK keeps them. A colour button
 * stores itself as the target and opens a palette window below itself. The palette's ColorSelected
 * event then paints the chosen colour onto that button. The palette is created in Load, before the
 * user can press any colour button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ThemeColorPicker;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Colours of the diagram view: the four link pens, the background and the highlighted icon.
    /// Each button's BackColor is the colour that DiagramViewControl and FrmMain read.
    /// </summary>
    public class FrmDiagramColors : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Button that opened the palette most recently; ColorPick_ColorSelected writes the
        /// selected colour to it.
        /// </summary>
        private Telerik.WinControls.UI.RadButton rb;
        private ThemeColorPickerWindow colorPick;
        /// <summary>
        /// Colours saved when the form was shown, in ColorButtons order, so shownColors[i] belongs
        /// to ColorButtons[i].
        /// </summary>
        private Color[] shownColors;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton btnReset;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        internal Telerik.WinControls.UI.RadButton btnLinkHilightX;
        internal Telerik.WinControls.UI.RadButton btnNormalLinkX;
        internal Telerik.WinControls.UI.RadButton btnDependsLinkX;
        internal Telerik.WinControls.UI.RadButton btnErrorLinkX;
        internal Telerik.WinControls.UI.RadButton btnBackgroundX;
        internal Telerik.WinControls.UI.RadButton btnlHilightIconX;
        private System.ComponentModel.Container components;

        public FrmDiagramColors()
        {
            InitializeComponent();
            ResetColors();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Field initializers run before the constructor body, so these values are already set when
        /// the constructor calls ResetColors.
        /// </summary>
        private Color LINK_HILIGHT_COLOR = Color.Green;
        private Color NORMAL_LINK_COLOR = Color.LightGoldenrodYellow;
        private Color DEPENDS_LINK_COLOR = Color.Navy;
        private Color ERROR_LINK_COLOR = Color.Red;
        private Color BACKGROUND_COLOR = Color.RoyalBlue;
        private Color HILIGHT_ICON_COLOR = Color.LimeGreen;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnReset = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnLinkHilightX = new Telerik.WinControls.UI.RadButton();
            this.btnNormalLinkX = new Telerik.WinControls.UI.RadButton();
            this.btnDependsLinkX = new Telerik.WinControls.UI.RadButton();
            this.btnErrorLinkX = new Telerik.WinControls.UI.RadButton();
            this.btnBackgroundX = new Telerik.WinControls.UI.RadButton();
            this.btnlHilightIconX = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLinkHilightX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNormalLinkX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDependsLinkX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrorLinkX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackgroundX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlHilightIconX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.btnErrorLinkX);
            this.radGroupBox1.Controls.Add(this.btnDependsLinkX);
            this.radGroupBox1.Controls.Add(this.btnNormalLinkX);
            this.radGroupBox1.Controls.Add(this.btnLinkHilightX);
            this.radGroupBox1.HeaderText = "Link Color";
            this.radGroupBox1.Location = new System.Drawing.Point(2, 4);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(171, 153);
            this.radGroupBox1.TabIndex = 3;
            this.radGroupBox1.Text = "Link Color";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnlHilightIconX);
            this.radGroupBox2.Controls.Add(this.btnBackgroundX);
            this.radGroupBox2.HeaderText = "Diagram Color";
            this.radGroupBox2.Location = new System.Drawing.Point(179, 4);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(171, 91);
            this.radGroupBox2.TabIndex = 4;
            this.radGroupBox2.Text = "Diagram Color";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(155, 163);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(63, 25);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 163);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(287, 163);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(63, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnLinkHilightX
            // 
            this.btnLinkHilightX.Location = new System.Drawing.Point(27, 25);
            this.btnLinkHilightX.Name = "btnLinkHilightX";
            this.btnLinkHilightX.Size = new System.Drawing.Size(121, 25);
            this.btnLinkHilightX.TabIndex = 8;
            this.btnLinkHilightX.Text = "Link Hilight";
            this.btnLinkHilightX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnNormalLinkX
            // 
            this.btnNormalLinkX.Location = new System.Drawing.Point(27, 56);
            this.btnNormalLinkX.Name = "btnNormalLinkX";
            this.btnNormalLinkX.Size = new System.Drawing.Size(121, 25);
            this.btnNormalLinkX.TabIndex = 9;
            this.btnNormalLinkX.Text = "Normal Link";
            this.btnNormalLinkX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnDependsLinkX
            // 
            this.btnDependsLinkX.Location = new System.Drawing.Point(27, 87);
            this.btnDependsLinkX.Name = "btnDependsLinkX";
            this.btnDependsLinkX.Size = new System.Drawing.Size(121, 25);
            this.btnDependsLinkX.TabIndex = 10;
            this.btnDependsLinkX.Text = "Dependency Link";
            this.btnDependsLinkX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnErrorLinkX
            // 
            this.btnErrorLinkX.Location = new System.Drawing.Point(27, 118);
            this.btnErrorLinkX.Name = "btnErrorLinkX";
            this.btnErrorLinkX.Size = new System.Drawing.Size(121, 25);
            this.btnErrorLinkX.TabIndex = 11;
            this.btnErrorLinkX.Text = "On Error Link";
            this.btnErrorLinkX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnBackgroundX
            // 
            this.btnBackgroundX.Location = new System.Drawing.Point(27, 25);
            this.btnBackgroundX.Name = "btnBackgroundX";
            this.btnBackgroundX.Size = new System.Drawing.Size(121, 25);
            this.btnBackgroundX.TabIndex = 12;
            this.btnBackgroundX.Text = "Background";
            this.btnBackgroundX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnlHilightIconX
            // 
            this.btnlHilightIconX.Location = new System.Drawing.Point(27, 56);
            this.btnlHilightIconX.Name = "btnlHilightIconX";
            this.btnlHilightIconX.Size = new System.Drawing.Size(121, 25);
            this.btnlHilightIconX.TabIndex = 13;
            this.btnlHilightIconX.Text = "Hilight Icon";
            this.btnlHilightIconX.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // FrmDiagramColors
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmDiagramColors";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diagram View Color Selection";
            this.Load += new System.EventHandler(this.FrmDiagramColors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLinkHilightX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNormalLinkX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDependsLinkX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrorLinkX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackgroundX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlHilightIconX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton[] ColorButtons
        {
            // A new array is built on every get, always in this order. The saving in
            // OnVisibleChanged and the restore loop in btnCancel_Click both index through it, so a
            // new colour button added here is covered by both.
            get { return new[] { btnLinkHilightX, btnNormalLinkX, btnDependsLinkX, btnErrorLinkX, btnBackgroundX, btnlHilightIconX }; }
        }

        /// <summary>
        /// Keeps the colours shown on opening, for Cancel to put back.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Colours are saved again on every showing. Example: Background is RoyalBlue on
                // opening, the user picks another colour, then presses Cancel, and RoyalBlue is
                // restored. If the user presses OK instead, the next opening saves the new colour.
                shownColors = Array.ConvertAll(ColorButtons, b => b.BackColor);
            }
        }

        /// <summary>
        /// Closing a form shown with ShowDialog only hides it, so the form and its button colours
        /// stay alive to be read (Hide would leave the owner disabled under Mono).
        /// </summary>
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Puts back the colour that each button had when the form was shown, matching
            // shownColors[i] to ColorButtons[i].
            for (int i = 0; i < shownColors.Length; i++)
            {
                ColorButtons[i].BackColor = shownColors[i];
            }
            Close();
        }

        /// <summary>
        /// Restores the default colours held in the fields above.
        /// </summary>
        internal void ResetColors()
        {
            btnLinkHilightX.BackColor = LINK_HILIGHT_COLOR;
            btnNormalLinkX.BackColor = NORMAL_LINK_COLOR;
            btnDependsLinkX.BackColor = DEPENDS_LINK_COLOR;
            btnErrorLinkX.BackColor = ERROR_LINK_COLOR;
            btnBackgroundX.BackColor = BACKGROUND_COLOR;
            btnlHilightIconX.BackColor = HILIGHT_ICON_COLOR;
        }

        private void btnReset_Click(System.Object sender, System.EventArgs e)
        {
            ResetColors();
        }

        /// <summary>
        /// Opens the palette window by the pressed button; the chosen colour becomes that button's
        /// BackColor.
        /// </summary>
        private void btnColor_Click(System.Object sender, System.EventArgs e)
        {
            rb = (Telerik.WinControls.UI.RadButton) sender;
            // The button's Left and Bottom are relative to its group box, so the group box offset
            // is added to get client coordinates. Example: btnNormalLinkX in radGroupBox1 at (2,4)
            // gives (2+27, 4+56+25) = (29,85), which PointToScreen converts to screen coordinates.
            colorPick.Location = PointToScreen(new Point(rb.Parent.Left + rb.Left, rb.Parent.Top + rb.Bottom));
            colorPick.Show();
        }

        private void ColorPick_ColorSelected(object sender, ColorSelectedArg e)
        {
            rb.BackColor = e.Color;
        }

        private void FrmDiagramColors_Load(object sender, System.EventArgs e)
        {
            // The palette and its ColorSelected subscription are created once per Load;
            // btnColor_Click relies on colorPick existing.
            colorPick = new ThemeColorPickerWindow(this.Location, FormBorderStyle.FixedToolWindow, ThemeColorPickerWindow.Action.MooveOut, ThemeColorPickerWindow.Action.MooveOut);
            colorPick.ActionAfterColorSelected = ThemeColorPickerWindow.Action.MooveOut;
            colorPick.ColorSelected += ColorPick_ColorSelected;
        }
    }
}
