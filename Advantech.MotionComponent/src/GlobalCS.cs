// Helpers the controls share: the number patterns and checks of the grid editors (a wrong entry
// shows a message titled with the window's caption), the numeric keypad for text boxes and grid
// cells, and the enum value a combo box lists for an index.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    internal static class GlobalCS
    {
        public const string regularToDouble = @"^[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?$";
        public const string regularToUInt = @"^\+?[0-9]+$";
        public const string regularToInt = @"^[-+]?[0-9]+$";

        public static bool RegularToDouble(string text, string caption)
        {
            return Check(text, regularToDouble, caption, "a number");
        }

        public static bool RegularToUInt(string text, string caption)
        {
            return Check(text, regularToUInt, caption, "a non-negative integer");
        }

        public static bool RegularToInt(string text, string caption)
        {
            return Check(text, regularToInt, caption, "an integer");
        }

        private static bool Check(string text, string pattern, string caption, string what)
        {
            if (Regex.IsMatch(text, pattern))
                return true;
            MessageBox.Show("Invalid value \"" + text + "\": enter " + what + ".", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        public static void NumKeyPad_Double(object target, bool showNumKeypad)
        {
            NumKeyPad(target, showNumKeypad, double.MinValue, double.MaxValue, v => v.ToString());
        }

        public static void NumKeyPad_UInt(object target, bool showNumKeypad)
        {
            NumKeyPad(target, showNumKeypad, uint.MinValue, uint.MaxValue, v => ((uint)v).ToString());
        }

        public static void NumKeyPad_Int(object target, bool showNumKeypad)
        {
            NumKeyPad(target, showNumKeypad, int.MinValue, int.MaxValue, v => ((int)v).ToString());
        }

        /// <summary>Shows the keypad for a TextBox or a grid cell and writes the accepted value back.</summary>
        private static void NumKeyPad(object target, bool showNumKeypad, double min, double max, Func<double, string> format)
        {
            if (!showNumKeypad)
                return;
            TextBox box = target as TextBox;
            DataGridViewCell cell = target as DataGridViewCell;
            if (box == null && cell == null)
                return;
            double value;
            double.TryParse(box != null ? box.Text : Convert.ToString(cell.Value), out value);
            using (NumKeypad keypad = new NumKeypad())
            {
                keypad.NumValue = value;
                keypad.NLimit = min;
                keypad.PLimit = max;
                if (keypad.ShowDialog() != DialogResult.OK)
                    return;
                if (box != null)
                    box.Text = format(keypad.NumValue);
                else
                    cell.Value = format(keypad.NumValue);
            }
        }

        public static object ConvertLatchEnumValue(Type enumType, int value)
        {
            return Enum.ToObject(enumType, value);
        }
    }
}
