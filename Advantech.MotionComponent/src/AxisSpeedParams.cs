// Static helpers of AxisMotionTest (beside AxisIOStatus, AxisDIStatus, AxisDOStatus and
// AxisCurrentStatus): the speed panel (VelLow, VelHigh, Acc, Dec, T- or S-curve) and the
// command/actual position boxes.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    internal static class AxisSpeedParams
    {
        /// <summary>Shows the axis's speed settings in the panel.</summary>
        internal static void AxisSpeedParams_Refresh(AXISSPEEDPARAMS_COMS data)
        {
            if (data.axis == null || data.axis.Handle == IntPtr.Zero)
                return;
            data.txtName[0].Text = data.axis.VelLow.ToString();
            data.txtName[1].Text = data.axis.VelHigh.ToString();
            data.txtName[2].Text = data.axis.Acc.ToString();
            data.txtName[3].Text = data.axis.Dec.ToString();
            data.rdoName[0].Checked = data.axis.Jerk == 0;
            data.rdoName[1].Checked = data.axis.Jerk != 0;
        }

        /// <summary>Writes the panel's values to the axis (Jerk 0 = T-curve, 1 = S-curve), then shows what the axis took.</summary>
        internal static void SetParameters(AXISSPEEDPARAMS_COMS data)
        {
            if (data.axis == null || data.axis.Handle == IntPtr.Zero)
                return;
            foreach (TextBox box in data.txtName)
            {
                if (!Regex.IsMatch(box.Text, GlobalCS.regularToDouble))
                {
                    MessageBox.Show("Invalid speed parameter: " + box.Text, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            data.axis.VelLow = Convert.ToDouble(data.txtName[0].Text);
            data.axis.VelHigh = Convert.ToDouble(data.txtName[1].Text);
            data.axis.Acc = Convert.ToDouble(data.txtName[2].Text);
            data.axis.Dec = Convert.ToDouble(data.txtName[3].Text);
            data.axis.Jerk = data.rdoName[1].Checked ? 1 : 0;
            AxisSpeedParams_Refresh(data);
        }

        /// <summary>After the range dialog changed the axis's limits: shows the speeds the axis now holds.</summary>
        internal static void SetRange(AXISSPEEDPARAMS_COMS data)
        {
            AxisSpeedParams_Refresh(data);
        }
    }

    internal static class AxisPosition
    {
        /// <summary>Box 0 shows the command position, box 1 the actual (feedback) position.</summary>
        internal static void Position_Refresh(Axis axis, TextBox[] txtPositionArray)
        {
            if (axis == null || axis.Handle == IntPtr.Zero)
            {
                txtPositionArray[0].Text = "0";
                txtPositionArray[1].Text = "0";
                return;
            }
            double cmd = 0, act = 0;
            axis.GetCmdPosition(ref cmd);
            axis.GetActualPosition(ref act);
            txtPositionArray[0].Text = cmd.ToString();
            txtPositionArray[1].Text = act.ToString();
        }
    }
}
