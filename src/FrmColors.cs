/*
 * Lets the user pick six colours for operations, steps and jobs, each held as the BackColor of one
 * button, in two groups for schedule and background colours. Clicking a colour button calls
 * ProcessColor, which moves the shared picker window next to that button, records the button in rb
 * and shows the picker; ColorPick_ColorSelected then writes the chosen colour into rb. On load the
 * form captures the starting colours so Cancel can put them back. Reset applies the default colour
 * fields, and OK closes with the edited colours kept on the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ThemeColorPicker;

namespace AlneNo.SmartBatch.SbAdmin
{
    public class FrmColors : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// The button the next picked colour is written to; ProcessColor sets it before showing the
        /// picker.
        /// </summary>
        private Telerik.WinControls.UI.RadButton rb;
        private Point p;
        private ThemeColorPickerWindow colorPick;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        /// <summary>
        /// Being internal, these buttons can be read and set from elsewhere in the assembly, and
        /// their BackColor is the value this dialog edits.
        /// </summary>
        internal Telerik.WinControls.UI.RadButton btnBgOperationColorX;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton btnReset;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        internal Telerik.WinControls.UI.RadButton btnBgJobColorX;
        internal Telerik.WinControls.UI.RadButton btnBgStepColorX;
        internal Telerik.WinControls.UI.RadButton btnJobColorX;
        internal Telerik.WinControls.UI.RadButton btnStepColorX;
        internal Telerik.WinControls.UI.RadButton btnOperationColorX;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Starting colours in ColorButtons order, filled in FrmColors_Load; Cancel needs it set,
        /// so Load must run first.
        /// </summary>
        private Color[] shownColors;

        public FrmColors()
        {
            InitializeComponent();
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
        /// Defaults applied by ResetColors; the designer gives every button LightBlue until a
        /// caller or Reset sets it.
        /// </summary>
        private Color OPERATION_BG_COLOR = Color.LightGreen;
        private Color STEP_BG_COLOR = Color.LightBlue;
        private Color JOB_BG_COLOR = Color.Salmon;
        private Color OPERATION_COLOR = Color.Aqua;
        private Color STEP_COLOR = Color.Blue;
        private Color JOB_COLOR = Color.LimeGreen;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnReset = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnBgOperationColorX = new Telerik.WinControls.UI.RadButton();
            this.btnBgStepColorX = new Telerik.WinControls.UI.RadButton();
            this.btnBgJobColorX = new Telerik.WinControls.UI.RadButton();
            this.btnOperationColorX = new Telerik.WinControls.UI.RadButton();
            this.btnStepColorX = new Telerik.WinControls.UI.RadButton();
            this.btnJobColorX = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgOperationColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgStepColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgJobColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperationColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStepColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJobColorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.btnBgJobColorX);
            this.radGroupBox1.Controls.Add(this.btnBgStepColorX);
            this.radGroupBox1.Controls.Add(this.btnBgOperationColorX);
            this.radGroupBox1.HeaderText = "Background Color";
            this.radGroupBox1.Location = new System.Drawing.Point(2, 4);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(171, 122);
            this.radGroupBox1.TabIndex = 3;
            this.radGroupBox1.Text = "Background Color";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnJobColorX);
            this.radGroupBox2.Controls.Add(this.btnStepColorX);
            this.radGroupBox2.Controls.Add(this.btnOperationColorX);
            this.radGroupBox2.HeaderText = "Schedule Color";
            this.radGroupBox2.Location = new System.Drawing.Point(179, 4);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(171, 122);
            this.radGroupBox2.TabIndex = 4;
            this.radGroupBox2.Text = "Schedule Color";

            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(155, 132);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(63, 25);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);

            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(287, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(63, 25);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            // 
            // btnBgOperationColorX
            // 
            this.btnBgOperationColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnBgOperationColorX.Location = new System.Drawing.Point(27, 25);
            this.btnBgOperationColorX.Name = "btnBgOperationColorX";
            this.btnBgOperationColorX.Size = new System.Drawing.Size(121, 25);
            this.btnBgOperationColorX.TabIndex = 7;
            this.btnBgOperationColorX.Text = "Operation";
            this.btnBgOperationColorX.Click += new System.EventHandler(this.btnBgOperationColorY_Click);

            // 
            // btnBgStepColorX
            // 
            this.btnBgStepColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnBgStepColorX.Location = new System.Drawing.Point(27, 56);
            this.btnBgStepColorX.Name = "btnBgStepColorX";
            this.btnBgStepColorX.Size = new System.Drawing.Size(121, 25);
            this.btnBgStepColorX.TabIndex = 8;
            this.btnBgStepColorX.Text = "Step";
            this.btnBgStepColorX.Click += new System.EventHandler(this.btnBgStepColorX_Click);

            // 
            // btnBgJobColorX
            // 
            this.btnBgJobColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnBgJobColorX.Location = new System.Drawing.Point(27, 87);
            this.btnBgJobColorX.Name = "btnBgJobColorX";
            this.btnBgJobColorX.Size = new System.Drawing.Size(121, 25);
            this.btnBgJobColorX.TabIndex = 9;
            this.btnBgJobColorX.Text = "Job";
            this.btnBgJobColorX.Click += new System.EventHandler(this.btnBgJobColorX_Click);

            // 
            // btnOperationColorX
            // 
            this.btnOperationColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnOperationColorX.Location = new System.Drawing.Point(27, 25);
            this.btnOperationColorX.Name = "btnOperationColorX";
            this.btnOperationColorX.Size = new System.Drawing.Size(121, 25);
            this.btnOperationColorX.TabIndex = 8;
            this.btnOperationColorX.Text = "Operation";
            this.btnOperationColorX.Click += new System.EventHandler(this.btnOperationColorX_Click);

            // 
            // btnStepColorX
            // 
            this.btnStepColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnStepColorX.Location = new System.Drawing.Point(27, 56);
            this.btnStepColorX.Name = "btnStepColorX";
            this.btnStepColorX.Size = new System.Drawing.Size(121, 25);
            this.btnStepColorX.TabIndex = 9;
            this.btnStepColorX.Text = "Step";
            this.btnStepColorX.Click += new System.EventHandler(this.btnStepColorX_Click);

            // 
            // btnJobColorX
            // 
            this.btnJobColorX.BackColor = System.Drawing.Color.LightBlue;
            this.btnJobColorX.Location = new System.Drawing.Point(27, 87);
            this.btnJobColorX.Name = "btnJobColorX";
            this.btnJobColorX.Size = new System.Drawing.Size(121, 25);
            this.btnJobColorX.TabIndex = 10;
            this.btnJobColorX.Text = "Job";
            this.btnJobColorX.Click += new System.EventHandler(this.btnJobColorX_Click);
            // 
            // FrmColors
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 165);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmColors";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule Resource View Color Selection";
            this.Load += new System.EventHandler(this.FrmColors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgOperationColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgStepColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBgJobColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperationColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStepColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJobColorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds a new array on each call, and the order is fixed, because Cancel restores by
        /// index against the array captured at load.
        /// </summary>
        private Telerik.WinControls.UI.RadButton[] ColorButtons
        {
            get { return new[] { btnOperationColorX, btnStepColorX, btnJobColorX, btnBgOperationColorX, btnBgStepColorX, btnBgJobColorX }; }
        }

        /// <summary>
        /// Closing a form shown with ShowDialog only hides it, so the form and its button colours
        /// stay alive to be read (Hide would leave the owner disabled under Mono).
        /// </summary>
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Restores each button from the colour captured at load, then closes, so picks made in
        /// this session are dropped.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < shownColors.Length; i++)
            {
                ColorButtons[i].BackColor = shownColors[i];
            }
            Close();
        }
        internal void ResetColors()
        {

            btnOperationColorX.BackColor = OPERATION_COLOR;
            btnStepColorX.BackColor = STEP_COLOR;
            btnJobColorX.BackColor = JOB_COLOR;
            btnBgOperationColorX.BackColor = OPERATION_BG_COLOR;
            btnBgStepColorX.BackColor = STEP_BG_COLOR;
            btnBgJobColorX.BackColor = JOB_BG_COLOR;

        }
        private void btnReset_Click(System.Object sender, System.EventArgs e)
        {
            ResetColors();
        }

        /// <summary>
        /// Adds the Location of each ancestor up to the top-level control, e.g. a button at (27,56)
        /// in a group box at (2,4) on a form at (100,200) gives (129,260).
        /// </summary>
        private static Point FindLocation(Control ctrl)
        {
            Point loc = ctrl.Location;
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
                loc.Offset(ctrl.Location);
            }
            return loc;
        }
        /// <summary>
        /// Uses the single picker from FrmColors_Load, so it must not run before the form has
        /// loaded.
        /// </summary>
        private void ProcessColor(Telerik.WinControls.UI.RadButton radbutton)
        {
            p = FindLocation(radbutton);
            colorPick.Location = p;
            colorPick.ActionAfterColorSelected = ThemeColorPickerWindow.Action.MooveOut;
            colorPick.ColorSelected += ColorPick_ColorSelected;
            // Set before Show so a selection goes to the button clicked last.
            rb = radbutton;
            colorPick.Show();
        }

        private void btnBgOperationColorY_Click(System.Object sender, System.EventArgs e)
        {
            ProcessColor(this.btnBgOperationColorX);
        }
        private void ColorPick_ColorSelected(object sender, ColorSelectedArg e)
        {

            // Goes to the button last passed to ProcessColor, not to the sender.
            rb.BackColor = e.Color;

        }

        private void FrmColors_Load(object sender, System.EventArgs e)
        {
            // Starts at the form's location; ProcessColor moves it beside the clicked button each
            // time.
            colorPick = new ThemeColorPickerWindow(this.Location, FormBorderStyle.FixedToolWindow, ThemeColorPickerWindow.Action.MooveOut, ThemeColorPickerWindow.Action.MooveOut);
            // The colours shown on opening, for Cancel to put back.
            shownColors = Array.ConvertAll(ColorButtons, b => b.BackColor);
        }

        private void btnBgStepColorX_Click(System.Object sender, System.EventArgs e)
        {
            this.ProcessColor(this.btnBgStepColorX);
        }

        private void btnBgJobColorX_Click(System.Object sender, System.EventArgs e)
        {
            this.ProcessColor(this.btnBgJobColorX);
        }

        private void btnOperationColorX_Click(System.Object sender, System.EventArgs e)
        {
            this.ProcessColor(this.btnOperationColorX);
        }

        private void btnStepColorX_Click(System.Object sender, System.EventArgs e)
        {
            this.ProcessColor(this.btnStepColorX);
        }

        private void btnJobColorX_Click(System.Object sender, System.EventArgs e)
        {
            this.ProcessColor(this.btnJobColorX);
        }
    }
}
