// The numeric keypad of the axis setup grid: opens on the current cell and hands back the
// accepted value (false when the keypad is closed without OK).
using System;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView
    {
        /// <summary>
        /// value is written only when the keypad closes with OK. The cast drops any fraction toward
        /// zero, so an accepted 7.9 is stored as 7.
        /// </summary>
        private bool TouchBox_UInt(object sender, DataGridViewCellEventArgs e, ref uint value)
        {
            double v;
            if (!TouchBox(sender, uint.MinValue, uint.MaxValue, out v)) return false;
            value = (uint)v;
            return true;
        }

        private bool TouchBox_Int(object sender, DataGridViewCellEventArgs e, ref int value)
        {
            double v;
            if (!TouchBox(sender, int.MinValue, int.MaxValue, out v)) return false;
            value = (int)v;
            return true;
        }

        private bool TouchBox_Double(object sender, DataGridViewCellEventArgs e, ref double value)
        {
            double v;
            if (!TouchBox(sender, double.MinValue, double.MaxValue, out v)) return false;
            value = v;
            return true;
        }

        private bool TouchBox(object sender, double min, double max, out double value)
        {
            DataGridViewCell cell = ((DataGridView)sender).CurrentCell;
            // A cell that is empty or not a number leaves value at 0, so the keypad then opens at
            // 0.
            double.TryParse(Convert.ToString(cell.Value), out value);
            using (NumKeypad keypad = new NumKeypad())
            {
                keypad.NumValue = value;
                keypad.NLimit = min;
                keypad.PLimit = max;
                if (keypad.ShowDialog() != DialogResult.OK) return false;
                value = keypad.NumValue;
                return true;
            }
        }
    }
}
