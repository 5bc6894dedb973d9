/*
 * A borderless, topmost splash that closes itself. A 100 ms timer polls a flag that another thread
 * sets through HideSplash, so no cross-thread call on the form is needed.
 */
using System;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// The start-up picture with the product's name and version. It runs on SplashScreen's own
    /// thread, so another thread only sets HideSplash; the form's timer sees the flag and closes it.
    /// </summary>
    public class FrmSplash : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// volatile so that the timer on the form's thread sees a write made on another thread.
        /// </summary>
        private volatile bool hideSplash;
        private Telerik.WinControls.UI.RadLabel lblProduct;
        private System.Windows.Forms.Timer tmrHide;
        private System.ComponentModel.IContainer components;

        public FrmSplash()
        {
            InitializeComponent();

            // The name and version come from the assembly's attributes.
            this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        internal bool HideSplash
        {
            get { return hideSplash; }
            set { hideSplash = value; }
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
            this.components = new System.ComponentModel.Container();
            this.lblProduct = new Telerik.WinControls.UI.RadLabel();
            this.tmrHide = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.BackColor = System.Drawing.Color.Transparent;
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblProduct.Location = new System.Drawing.Point(16, 260);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 0;
            // 
            // tmrHide
            // 
            this.tmrHide.Enabled = true;
            this.tmrHide.Interval = 100;
            this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
            // 
            // FrmSplash
            // 
            this.BackgroundImage = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.flashscrnV8_1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.lblProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void tmrHide_Tick(object sender, EventArgs e)
        {
            if (hideSplash)
            {
                // The timer is stopped before Close so that no later tick calls Close again on the
                // closing form.
                this.tmrHide.Enabled = false;
                Close();
            }
        }
    }
}
