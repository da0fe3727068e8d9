using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    /// <summary>The axis settings dialog of the main window: the component library's axisSetupView on one axis.</summary>
    public class FormAxisConfig : Form
    {
        private axisSetupView axisSetupView1 = new axisSetupView();

        public FormAxisConfig(Axis axis)
        {
            Text = "Axis Configuration - Axis " + (uint)axis.PhyID;
            ClientSize = new Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            axisSetupView1.Dock = DockStyle.Fill;
            Controls.Add(axisSetupView1);
            axisSetupView1.Axis = axis;
        }
    }

    /// <summary>
    /// The axis status window of the main window: the component library's AxisCurrentStatus on one
    /// axis, refreshed by its own timer while the window is open (the control does not poll).
    /// </summary>
    public class FormAxisInformation : Form
    {
        private AxisCurrentStatus axisCurrentStatus1 = new AxisCurrentStatus();
        private Timer RefreshTimer = new Timer { Interval = 100 };

        public FormAxisInformation(Axis axis)
        {
            Text = "Axis Status - Axis " + (uint)axis.PhyID;
            ClientSize = new Size(420, 480);
            axisCurrentStatus1.Dock = DockStyle.Fill;
            Controls.Add(axisCurrentStatus1);
            axisCurrentStatus1.Axis = axis;
            RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            Load += (s, e) => RefreshTimer.Enabled = true;
            FormClosed += (s, e) => RefreshTimer.Dispose();
        }

        private void RefreshTimer_Tick(object sender, System.EventArgs e)
        {
            axisCurrentStatus1.Refresh();
        }
    }
}
