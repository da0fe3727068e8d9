/*
 * Turns each edit in the axis property grid into a write on the axis object held in m_Axis, then
 * rewrites the cell from that object. Column 0 of each row holds a display label, and the label
 * picks which Axis property the edited cell feeds. For numeric rows, a GlobalCS check on the typed
 * text (given the form caption as well) must return true before the text is converted and assigned
 * through the Axis property descriptor. Every branch then reads the property back into the same
 * cell, so the grid shows what the axis actually holds rather than what was typed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Grid edit handler: e.RowIndex selects the row whose label in column 0 names the setting,
        /// and e.ColumnIndex is the cell that was edited and whose text is read and overwritten.
        /// Each branch follows the same three steps, so a new row needs a label case, a check, a
        /// descriptor write and a read-back of the same property.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Matching is an exact, case-sensitive string comparison against the label text. A row
            // whose label differs by even one character falls to the default branch, and its typed
            // text stays in the cell without reaching the axis.
            switch (dataGridView1[0, e.RowIndex].Value.ToString())
            {
                // PPU example: if the property holds 1000 and the user types 2000, a true check
                // leads to Convert.ToUInt32 giving 2000u, which is assigned, and the cell is
                // rewritten as "2000". If the check returns false, nothing is assigned and the
                // cell goes back to "1000".
                case "PPU":

                    // The assignment goes through a PropertyDescriptor looked up by name on the
                    // Axis type, not a direct property set. The string inside the brackets must
                    // match an Axis property name exactly, and it often differs from the grid
                    // label.
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["PPU"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    // This read-back runs whether or not the check passed. On a rejected entry it
                    // discards the typed text. On an accepted one it shows whatever the getter now
                    // returns, formatted with ToString in the current culture.
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.PPU.ToString();
                    break;
                // The label "Module Range" maps to the property ModuleRange. It follows the same
                // unsigned-integer pattern as PPU.
                case "Module Range":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["ModuleRange"].SetValue(m_Axis, Convert.ToUInt32(
                            dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ModuleRange.ToString();
                    break;
                // Backlash pulse count: the text must pass the unsigned-integer check before
                // Convert.ToUInt32 runs.
                case "Backlash Pulses":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["BacklashPulses"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.BacklashPulses.ToString();
                    break;
                // Backlash velocity is the first row here checked as a double rather than an
                // integer, so fractional text such as "12.5" can reach the property.
                case "Backlash Velocity":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["BacklashVel"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    // The label "Backlash Velocity" writes to a property named BacklashVel, so the
                    // label and the property name cannot be used interchangeably.
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.BacklashVel.ToString();
                    break;
                case "Vibration Reverse Time":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["VibrationReverseTime"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VibrationReverseTime.ToString();
                    break;
                case "Vibration Forward Time":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["VibrationForwardTime"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VibrationForwardTime.ToString();
                    break;
                // Ext Preset Num and Ext Pulse Num are two separate rows, each with its own
                // unsigned check and its own ToUInt32 conversion.
                case "Ext Preset Num":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["ExtPresetNum"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ExtPresetNum.ToString();
                    break;
                case "Ext Pulse Num":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["ExtPulseNum"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ExtPulseNum.ToString();
                    break;
                case "AuxOut Time":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["AuxOutTime"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.AuxOutTime.ToString();
                    break;
                case "CamDO Low Limit":

                    // A negative entry such as "-500" can pass this signed check, unlike the
                    // unsigned rows above.
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CamDOLoLimit"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CamDOLoLimit.ToString();
                    break;
                case "CamDO High Limit":

                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CamDOHiLimit"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CamDOHiLimit.ToString();
                    break;
                // Latch Buf Min Dist pairs the unsigned-integer check with a double conversion.
                // Only non-negative whole-number text gets this far, and it is then boxed as a
                // double.
                case "Latch Buf Min Dist":

                    // Entry "250" passes the unsigned check and becomes 250.0 before the SetValue
                    // call.
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["LatchBufMinDist"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.LatchBufMinDist.ToString();
                    break;
                case "Latch Buf Event Num":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["LatchBufEventNum"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.LatchBufEventNum.ToString();
                    break;
                // The home offset distance and velocity rows both accept only unsigned integers.
                // The velocity row's label is spelled "Home offset Velocity", with a lower-case o,
                // and only that exact text selects it.
                case "Home Offset Distance":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["HomeOffsetDistance"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeOffsetDistance.ToString();
                    break;
                case "Home offset Velocity":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["HomeOffsetVel"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeOffsetVel.ToString();
                    break;
                // Compare Pulse Width Ex follows the unsigned pattern, converting with
                // Convert.ToUInt32.
                case "Compare Pulse Width Ex":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseWidthEx"].SetValue(m_Axis,
                            Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ComparePulseWidthEx.ToString();
                    break;
                // The SLMTN and SLMTP labels map to SwMelValue and SwPelValue. These are the only
                // rows that both check and convert as signed 32-bit integers, so negative values
                // are allowed.
                case "SLMTN Value":

                    // If the text is "-1000", the signed check and Convert.ToInt32 both accept it,
                    // and SwMelValue is set to -1000.
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["SwMelValue"].SetValue(m_Axis,
                            Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwMelValue.ToString();
                    break;
                case "SLMTP Value":
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["SwPelValue"].SetValue(m_Axis,
                            Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwPelValue.ToString();
                    break;
                // The Max Velocity, Max Acc, Max Dec and Max Jerk labels feed the Cfg-prefixed
                // properties CfgMaxVel, CfgMaxAcc, CfgMaxDec and CfgMaxJerk. Each is checked and
                // converted as a double.
                case "Max Velocity":

                    // Any relation between these maximums and the working values below, such as
                    // Vel High or Acc, is not checked here. Each cell is validated only on its own
                    // text.
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CfgMaxVel"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxVel.ToString();
                    break;
                case "Max Acc":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CfgMaxAcc"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxAcc.ToString();
                    break;
                case "Max Dec":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CfgMaxDec"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxDec.ToString();
                    break;
                case "Vel Low":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["VelLow"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VelLow.ToString();
                    break;
                case "Vel High":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["VelHigh"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VelHigh.ToString();
                    break;
                // Acc and Dec are label names that match their property names exactly. Both are
                // handled as doubles.
                case "Acc":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["Acc"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Acc.ToString();
                    break;
                case "Dec":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["Dec"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Dec.ToString();
                    break;
                case "Home Cross Distance":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["HomeCrossDistance"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeCrossDistance.ToString();
                    break;
                case "Home Adjust Time":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["HomeAdjustTime"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeAdjustTime.ToString();
                    break;
                // Max Jerk sits apart from the other Cfg maximums in the switch but uses the same
                // double check and conversion, writing to CfgMaxJerk.
                case "Max Jerk":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["CfgMaxJerk"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxJerk.ToString();
                    break;
                case "Jerk":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["Jerk"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Jerk.ToString();
                    break;
                // Only the exact label "JerkFactor", with no space, selects the JerkFactor
                // property. It is handled as a double.
                case "JerkFactor":

                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["JerkFactor"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.JerkFactor.ToString();
                    break;
                // Alias is the one free-text row: no GlobalCS check runs, and any string in the
                // cell is passed straight to the descriptor.
                case "Alias":

                    // The cell value is turned into a string with ToString before the assignment,
                    // since Alias takes text rather than a number.
                    TypeDescriptor.GetProperties(typeof(Axis))["Alias"].SetValue(m_Axis,
                        dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString());
                    // The read-back assigns the stored string without formatting, so the cell
                    // shows exactly what the Alias property now holds.
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Alias;
                    break;
                case "HLMT- Tolerance Value":

                    // An entry of "5" passes the unsigned check and is passed as 5.0 to
                    // MelToleranceValue. An entry of "-5" or "5.5" is not written if the check
                    // returns false, and the cell reverts to the stored value.
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["MelToleranceValue"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.MelToleranceValue.ToString();
                    break;
                case "HLMT+ Tolerance Value":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["PelToleranceValue"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.PelToleranceValue.ToString();
                    break;
                case "SLMT- Tolerance Value":

                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["SwMelToleranceValue"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwMelToleranceValue.ToString();
                    break;
                // The SLMT+ row mirrors the SLMT- row above it, writing to SwPelToleranceValue
                // instead of SwMelToleranceValue.
                case "SLMT+ Tolerance Value":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex,
                        e.RowIndex].Value.ToString(), this.Text))
                        TypeDescriptor.GetProperties(typeof(Axis))["SwPelToleranceValue"].SetValue(m_Axis,
                            Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));

                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwPelToleranceValue.ToString();
                    break;
                // Rows with unlisted labels are left untouched: no property is written, and the
                // edited cell keeps the user's text because no read-back happens.
                default: break;
            }
        }

    }
}
