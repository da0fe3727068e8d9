/*
 * A fixed-size wait window whose bar restarts at zero on creation and on every show or hide, then
 * climbs one step per timer tick while printing a dot to the console.
 */
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    internal partial class FormProgress : Form
    {
     
        public FormProgress()
        {
            InitializeComponent();
            this.CenterToScreen();
            this.progressBar1.Value = 0;
        }

        private void ProgressForm_VisibleChanged(object sender, EventArgs e)
        {
            this.progressBar1.Value = 0;
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            Console.Write(".");
            // The bar stops at Maximum, since assigning ProgressBar.Value above it throws.
            if (this.progressBar1.Value < this.progressBar1.Maximum)
            {
                this.progressBar1.Value++;
            }
        }
    }
}
