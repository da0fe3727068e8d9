/*
 * Builds the name/value rows that describe one settings category of a motion axis, for the
 * category whose node is picked in treeView1. The selected node's text chooses a switch case. Each
 * case appends rows to DT in a fixed order. A value is read from m_Axis when the axis, its device
 * and its handle are all present, and a literal fallback is written otherwise. The method also
 * calls ShowPulseOutPic with false on every pick and with true only for the Pulse Out category.
 */
#region Using directives
using System;
using System.Data;
using System.Windows.Forms;
using Advantech.Motion;
#endregion
namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills DT with one name/value row per setting of the node picked in treeView1. Rows are
        /// only appended here and DT is never cleared, so the caller must empty DT first or rows
        /// from earlier picks stay in the table.
        /// </summary>
        private void InitSelectNodeProperties()
        {
            // With no node selected, nothing is added and the pulse out picture is left as it was.
            if(treeView1.SelectedNode != null)
            {
                // Clear pulse out picture first
                ShowPulseOutPic(false, 0);

                // Declared once and reused by every block. Each block gives it a fresh DT.NewRow()
                // before filling it, because a DataRow can belong to a table only once, and
                // passing the same instance to Rows.Add a second time throws an ArgumentException.
                DataRow theRow;
                // Only the node's Text decides the category, not its place in the tree, so two
                // nodes with the same label give identical rows. The switch compares strings
                // ordinally and case-sensitively. For example, "basic info", or "Basic Info" with
                // a trailing space, matches no case.
                string name = treeView1.SelectedNode.Text;
                // The category is matched on the node's display text, so these labels must match
                // the tree labels exactly. Text with no matching case adds no rows and leaves the
                // table as the caller left it.
                switch (name)
                {
                    // Basic Info appends six rows: PhyID, PPU, PPU Denominator, Module Range, Max
                    // Error Count and SvOn Logic. Without a connected axis they read "0", "1",
                    // "1", "0", "0" and the zero value of SvOnLogic. The PhyID "0" comes from
                    // default(AxID), the enum's zero value, which the "d" format writes as its
                    // underlying number.
                    case "Basic Info":
                        {
                            // NewRow gives a row with DT's columns but leaves it detached until
                            // Rows.Add. Index 0 holds the setting name and index 1 its value, so
                            // DT needs at least two columns or these assignments throw before
                            // anything is added.
                            theRow = DT.NewRow();
                            // The name written into column 0 is separate from the tree label
                            // matched in the switch, so renaming a row here does not change which
                            // node selects it.
                            theRow[0] = "PhyID";
                            // Each row reads the device only when all three checks pass: an axis
                            // object, its device, and a non-zero handle. An axis that exists but
                            // has a zero handle still gets the literal defaults in the else
                            // branch, so every property read below needs this same guard.
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // "{0:d}" gives a plain decimal integer with no grouping or
                                // decimals.
                                theRow[1] = String.Format("{0:d}", m_Axis.PhyID);
                            }
                            else
                                theRow[1] = String.Format("{0:d}", default(AxID));
                            // Rows.Add attaches the row and raises DT's RowChanging and RowChanged
                            // events, so anything bound to DT sees each row as it arrives. If a
                            // step between NewRow and Add throws, that row is dropped, but the
                            // rows already added in this category remain.
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "PPU";
                            // && evaluates left to right and stops at the first false test, so
                            // MotionDevice and Handle are read only when m_Axis is not null.
                            // Changing the order of the three tests would let a null axis throw a
                            // NullReferenceException.
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The "d" specifier accepts only integral and enum values, so PPU
                                // has to be one of those for String.Format to succeed. The
                                // fallback "1" is a literal string and skips formatting.
                                theRow[1] = String.Format("{0:d}", m_Axis.PPU);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "PPU Denominator";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // PPU and PPU Denominator are shown as two independent rows.
                                // Nothing here divides one by the other or checks them, so a
                                // denominator of 0 read from the device is shown as "0" like any
                                // other value.
                                theRow[1] = String.Format("{0:d}", m_Axis.PPUDenominator);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Module Range";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Module Range uses the same "d" format. Its unconnected fallback
                                // is "0", whereas PPU and PPU Denominator fall back to "1".
                                theRow[1] = String.Format("{0:d}", m_Axis.ModuleRange);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Max Error Count";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // DoubleToString is used even for a count, so the text matches the
                                // other numeric rows.
                                theRow[1] = DoubleToString(m_Axis.MaxErrorCnt);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            // SvOn Logic closes Basic Info. It is the only row in this category
                            // whose cell is not built by String.Format, DoubleToString or a
                            // literal string.
                            theRow[0] = "SvOn Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The enum value itself goes into the cell rather than its text,
                                // so the value column has to accept objects and rely on ToString
                                // for display. Defaults in the else branches follow the same rule.
                                theRow[1] = m_Axis.SvOnLogic;
                            }
                            else
                                theRow[1] = default(SvOnLogic);
                            DT.Rows.Add(theRow);
                        } break;

                    // Speed Pattern appends eleven rows. First come four maxima read from the
                    // Cfg-prefixed properties, then Vel Low, Vel High, Acc, Dec, Jerk and
                    // JerkFactor from the working profile, and finally Kill Dec.
                    case "Speed Pattern" :
                        {
                            theRow = DT.NewRow();
                            // The Max rows read CfgMaxVel and its siblings, while the rows further
                            // down read VelLow, VelHigh, Acc and Dec. Both sets are listed side by
                            // side without comparison, so a working value above its maximum is
                            // shown exactly as read.
                            theRow[0] = "Max Velocity";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Live values go through DoubleToString, while defaults are fixed
                                // strings such as "80000.00". The two can differ in decimals or
                                // format for the same number.
                                theRow[1] = DoubleToString(m_Axis.CfgMaxVel);
                            }
                            else
                                theRow[1] = "80000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Max Acc";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Max Acc and Max Dec share one fallback, 1000000.00, just as the
                                // working Acc and Dec rows below share 10000.00.
                                theRow[1] = DoubleToString(m_Axis.CfgMaxAcc);
                            }
                            else
                                theRow[1] = "1000000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Max Dec";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.CfgMaxDec);
                            }
                            else
                                theRow[1] = "1000000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Max Jerk";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Max Jerk falls back to "1" with no decimal places, while the
                                // other three maxima fall back to two-decimal strings.
                                theRow[1] = DoubleToString(m_Axis.CfgMaxJerk);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Vel Low";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Vel Low and Vel High fall back to 2000.00 and 8000.00. The Jog
                                // and Home Speed cases use the same two numbers as their fallbacks
                                // but write them without decimals.
                                theRow[1] = DoubleToString(m_Axis.VelLow);
                            }
                            else
                                theRow[1] = "2000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Vel High";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.VelHigh);
                            }
                            else
                                theRow[1] = "8000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Acc";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.Acc);
                            }
                            else
                                theRow[1] = "10000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Dec";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.Dec);
                            }
                            else
                                theRow[1] = "10000.00";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jerk";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Jerk and JerkFactor are separate properties read one after the
                                // other. Both fall back to "0", while Max Jerk above falls back to
                                // "1".
                                theRow[1] = DoubleToString(m_Axis.Jerk);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "JerkFactor";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.JerkFactor);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Kill Dec";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Kill Dec falls back to 10000.00, the same string as Dec, and is
                                // the last Speed Pattern row.
                                theRow[1] = DoubleToString(m_Axis.KillDec);
                            }
                            else
                                theRow[1] = "10000.00";
                            DT.Rows.Add(theRow);
                        } break;

                    // Pulse In appends four rows. The first three fall back to named members
                    // (I_CW_CCW, PIN_ACT_LOW, EXTERNAL_FEEBACK). The maximum frequency falls back
                    // to its type's zero value instead.
                    case "Pulse In" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Pulse In Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PulseInMode;
                            }
                            else
                                theRow[1] = PulseInMode.I_CW_CCW;
                            // A live PulseInMode is stored as the enum value as read. Nothing here
                            // maps it to a name or checks that it is one of the type's named
                            // members.
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Pulse In Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PulseInLogic;
                            }
                            else
                                theRow[1] = PulseInLogic.PIN_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Pulse In Source";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PulseInSource;
                            }
                            else
                                theRow[1] = PulseInSource.EXTERNAL_FEEBACK;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Pulse In Max Frequency";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The live value and the zero-value default are both stored as
                                // enum values.
                                theRow[1] = m_Axis.PulseInMaxFreq;
                            }
                            else
                                theRow[1] = default(PulseInMaxFreq);
                            DT.Rows.Add(theRow);
                        } break;

                    // Pulse Out appends only two rows and then calls ShowPulseOutPic with true. No
                    // other case passes true, so for every other category the picture stays in the
                    // state set by the false call before the switch.
                    case "Pulse Out" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Pulse Out Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // PulseOutMode is read here under the full guard and read again
                                // below with only a null check. The row and the picture index
                                // therefore come from two separate reads of the same property.
                                theRow[1] = m_Axis.PulseOutMode;
                            }
                            else
                                theRow[1] = PulseOutMode.OUT_DIR;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Pulse Out Reverse";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PulseOutReverse;
                            }
                            else
                                theRow[1] = PulseOutReverse.REVERSE_DISABLE;
                            // Both Pulse Out rows are in DT before the picture index is worked
                            // out. An exception while computing or showing the picture leaves the
                            // two rows in place.
                            DT.Rows.Add(theRow);

                            // 0 selects the first picture and is used whenever no mode can be
                            // read.
                            int selBtn = 0;
                            // This check needs only a non-null axis, not the device and handle
                            // guard used for the rows. The mode is therefore read even when the
                            // rows above show defaults. Keep skips the conversion and leaves
                            // selection 0.
                            if(m_Axis != null && m_Axis.PulseOutMode != PulseOutMode.NOT_SUPPORT)
                            {
                                // Runs only when the mode is not NOT_SUPPORT. The number taken
                                // here replaces the 0 set above, and the logarithm below turns it
                                // into an index before it reaches ShowPulseOutPic.
                                selBtn = (int)m_Axis.PulseOutMode;
                                // The mode value is treated as a single bit and converted to its
                                // bit index with a base-2 log, truncated to int. For example, a
                                // mode value of 8 gives selection 3 and a value of 1 gives 0. A
                                // value with several bits set truncates to the index of its
                                // highest bit.
                                selBtn = (int)Math.Log(selBtn, 2);
                            }
                            // Shown after the rows are added, so the picture matches the mode
                            // listed in the table.
                            ShowPulseOutPic(true, selBtn);
                        } break;

                    // Alarm appends four rows. Alarm Comm Err Enable falls back to
                    // AlarmEnable.ALM_DIS, the same type and member as Alarm Enable, so both
                    // enable rows share one set of values.
                    case "Alarm" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Alarm Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.AlarmEnable;
                            }
                            else
                                theRow[1] = AlarmEnable.ALM_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Alarm Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.AlarmLogic;
                            }
                            else
                                theRow[1] = AlarmLogic.ALM_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Alarm React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Alarm React falls back to ALM_IMMED_STOP and Alarm Logic to
                                // ALM_ACT_LOW. The live values are stored as enum values in the
                                // same way as the fallbacks.
                                theRow[1] = m_Axis.AlarmReact;
                            }
                            else
                                theRow[1] = AlarmReact.ALM_IMMED_STOP;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Alarm Comm Err Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.AlarmCommErrorEnable;
                            }
                            else
                                theRow[1] = AlarmEnable.ALM_DIS;
                            DT.Rows.Add(theRow);
                        } break;

                    // In Position appends two rows, an enable and a logic setting, falling back to
                    // INP_DIS and INP_ACT_LOW.
                    case "In Position" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Inp Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.InpEnable;
                            }
                            else
                                theRow[1] = InPositionEnable.INP_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Inp Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.InpLogic;
                            }
                            else
                                theRow[1] = InPositionLogic.INP_ACT_LOW;
                            DT.Rows.Add(theRow);
                        } break;

                    // ERC appends five rows. The last one, Rst Logic, reads RstLogic and falls
                    // back to RST_ACT_LOW, so it is listed under this category even though its
                    // label does not start with Erc.
                    case "ERC" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Erc Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ErcLogic;
                            }
                            else
                                theRow[1] = ERCLogic.ERC_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Erc On Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Erc On Time and Erc Off Time store enum values rather than
                                // numeric times. Unconnected, they fall back to ERC_ON_12US and
                                // ERC_OFF_0US.
                                theRow[1] = m_Axis.ErcOnTime;
                            }
                            else
                                theRow[1] = ERCOnTime.ERC_ON_12US;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Erc Off Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ErcOffTime;
                            }
                            else
                                theRow[1] = ERCOffTime.ERC_OFF_0US;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Erc Enable Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Erc Enable Mode uses the ERCModeEnable type, and its fallback is
                                // ERC_ON_DISABLE.
                                theRow[1] = m_Axis.ErcEnableMode;
                            }
                            else
                                theRow[1] = ERCModeEnable.ERC_ON_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Rst Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.RstLogic;
                            }
                            else
                                theRow[1] = RstLogic.RST_ACT_LOW;
                            DT.Rows.Add(theRow);
                        } break;

                    // SD appends four rows. Sd Enable falls back to SD_EN. Every other enable row
                    // in this method that falls back to a named member uses a ..._DIS or
                    // ..._DISABLE member instead.
                    case "SD" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Sd Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SdEnable;
                            }
                            else
                                theRow[1] = SDEnable.SD_EN;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Sd Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SdLogic;
                            }
                            else
                                theRow[1] = SDLogic.SD_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Sd React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Sd React falls back to SD_DEC and Sd Latch to SD_LATCH_DIS. Both
                                // are stored as enum values like the live readings.
                                theRow[1] = m_Axis.SdReact;
                            }
                            else
                                theRow[1] = SDReact.SD_DEC;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Sd Latch";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SdLatch;
                            }
                            else
                                theRow[1] = SDLatch.SD_LATCH_DIS;
                            DT.Rows.Add(theRow);
                        } break;
                    
                    // HLMT appends nine rows, or ten when the combined logic row below is
                    // included: two enables, the logic rows, one react row, then two tolerance
                    // enables and two tolerance values.
                    case "HLMT":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "HLMT+ Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // HLMT+ is read from the Pel properties and HLMT- from the Mel
                                // ones. That pairing holds for every per-direction row in this
                                // category.
                                theRow[1] = m_Axis.PelEnable;
                            }
                            else
                                theRow[1] = HLmtEnable.HLMT_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT- Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.MelEnable;
                            }
                            else
                                theRow[1] = HLmtEnable.HLMT_DIS;
                            DT.Rows.Add(theRow);

                            // The combined "HLMT Logic" row is added only when PelLogic reads
                            // 0xFFFF as an int, and only with a non-null axis. It then appears
                            // ahead of the separate + and - logic rows. With no axis the row is
                            // skipped entirely, so its else branch is reached only when the axis
                            // exists but has no device or handle.
                            if(m_Axis != null && (int)m_Axis.PelLogic == 0xFFFF && (int)m_Axis.PelLogic == 0xFFFF)
                            {
                                // Worked case: with PelLogic's underlying value at 65535 (0xFFFF)
                                // and a connected axis, this row holds ElLogic. With PelLogic at 0
                                // or 1, the whole block is skipped and the table has no HLMT Logic
                                // row.
                                theRow = DT.NewRow();
                                theRow[0] = "HLMT Logic";
                                if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                    (m_Axis.Handle != IntPtr.Zero))
                                {
                                    // Shows ElLogic, the shared setting, rather than PelLogic or
                                    // MelLogic.
                                    theRow[1] = m_Axis.ElLogic;
                                }
                                else
                                    theRow[1] = HLmtLogic.HLMT_ACT_LOW;
                                DT.Rows.Add(theRow);
                            }

                            // HLMT+ Logic and HLMT- Logic are added whether or not the combined
                            // row was. When PelLogic reads 0xFFFF, the table holds three logic
                            // rows, and HLMT+ Logic carries that same value.
                            theRow = DT.NewRow();
                            theRow[0] = "HLMT+ Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PelLogic;
                            }
                            else
                                theRow[1] = HLmtLogic.HLMT_ACT_LOW;
                            DT.Rows.Add(theRow);
                            
                            theRow = DT.NewRow();
                            theRow[0] = "HLMT- Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.MelLogic;
                            }
                            else
                                theRow[1] = HLmtLogic.HLMT_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // One row read from ElReact serves both directions, unlike the
                                // enable, logic and tolerance rows, which come in + and - pairs.
                                theRow[1] = m_Axis.ElReact;
                            }
                            else
                                theRow[1] = HLmtReact.HLMT_IMMED_STOP;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT- Tolerance Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The tolerance rows list the - side before the + side, the
                                // reverse of the enable and logic rows above. The table keeps this
                                // add order.
                                theRow[1] = m_Axis.MelToleranceEnable;
                            }
                            else
                                theRow[1] = HLmtToleranceEnable.TOLERANCE_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT+ Tolerance Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.PelToleranceEnable;
                            }
                            else
                                theRow[1] = HLmtToleranceEnable.TOLERANCE_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT- Tolerance Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Tolerance values go through DoubleToString when connected and
                                // fall back to "5000", a string without decimals.
                                theRow[1] = DoubleToString(m_Axis.MelToleranceValue);
                            }
                            else
                                theRow[1] = "5000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "HLMT+ Tolerance Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.PelToleranceValue);
                            }
                            else
                                theRow[1] = "5000";
                            DT.Rows.Add(theRow);
                        } break;

                    // SLMT appends ten rows: enables, reacts, limit values, tolerance enables and
                    // tolerance values. The Mel properties appear under labels with N or -, and
                    // the Pel properties under P or +.
                    case "SLMT":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "SLMT Mel Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // SLMT lists the Mel side first in every pair, whereas the HLMT
                                // enable and logic rows list the + side first.
                                theRow[1] = m_Axis.SwMelEnable;
                            }
                            else
                                theRow[1] = SwLmtEnable.SLMT_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMT Pel Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SwPelEnable;
                            }
                            else
                                theRow[1] = SwLmtEnable.SLMT_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMTN React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SwMelReact;
                            }
                            else
                                theRow[1] = SwLmtReact.SLMT_IMMED_STOP;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMTP React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SwPelReact;
                            }
                            else
                                theRow[1] = SwLmtReact.SLMT_IMMED_STOP;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMTN Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // SLMTN Value and SLMTP Value both fall back to "0", so an
                                // unconnected table shows the same number for both limits. Nothing
                                // here checks that one lies below the other.
                                theRow[1] = DoubleToString(m_Axis.SwMelValue);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMTP Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.SwPelValue);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMT- Tolerance Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SwMelToleranceEnable;
                            }
                            else
                                theRow[1] = SwLmtToleranceEnable.TOLERANCE_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMT+ Tolerance Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SwPelToleranceEnable;
                            }
                            else
                                theRow[1] = SwLmtToleranceEnable.TOLERANCE_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMT- Tolerance Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // SLMT tolerance values fall back to "5000", the same string as
                                // the HLMT tolerance values.
                                theRow[1] = DoubleToString(m_Axis.SwMelToleranceValue);
                            }
                            else
                                theRow[1] = "5000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "SLMT+ Tolerance Value";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.SwPelToleranceValue);
                            }
                            else
                                theRow[1] = "5000";
                            DT.Rows.Add(theRow);
                        } break;

                    // Home appends nine rows of homing settings. Homing velocities, accelerations
                    // and jerk are listed under the separate Home Speed case.
                    case "Home":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Home Cross Distance";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Home Cross Distance and Home Adjust Time both go through
                                // DoubleToString, and they fall back to "100" and "500".
                                theRow[1] = DoubleToString(m_Axis.HomeCrossDistance);
                            }
                            else
                                theRow[1] = "100";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Adjust Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeAdjustTime);
                            }
                            else
                                theRow[1] = "500";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Ex Switch Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.HomeExSwitchMode;
                            }
                            else
                                theRow[1] = HomeExSwitchMode.LevelOn;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "ORG Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // ORG Logic, ORG React and EZ Logic store enum values and fall
                                // back to ORG_ACT_LOW, ORG_IMMED_STOP and EZ_ACT_LOW. Home Reset
                                // Enable below falls back to HOME_RESET_DIS.
                                theRow[1] = m_Axis.OrgLogic;
                            }
                            else
                                theRow[1] = ORGLogic.ORG_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "ORG React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.OrgReact;
                            }
                            else
                                theRow[1] = ORGReact.ORG_IMMED_STOP;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "EZ Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.EzLogic;
                            }
                            else
                                theRow[1] = EZLogic.EZ_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Reset Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.HomeResetEnable;
                            }
                            else
                                theRow[1] = HomeReset.HOME_RESET_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Offset Distance";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Home Offset Distance falls back to "0" and Home Offset Velocity
                                // to "1000", both strings without decimals.
                                theRow[1] = DoubleToString(m_Axis.HomeOffsetDistance);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Offset Velocity";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeOffsetVel);
                            }
                            else
                                theRow[1] = "1000";
                            DT.Rows.Add(theRow);
                        } break;

                    // Backlash appends three rows: an enable, a pulse count converted to uint and
                    // a velocity passed through DoubleToString.
                    case "Backlash":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Backlash Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.BacklashEnable;
                            }
                            else
                                theRow[1] = BacklashEnable.BKSH_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Backlash Pulses";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Convert.ToUInt32 throws OverflowException for a numeric value
                                // below zero or above uint's range, and that would end the fill
                                // partway through the category. The other Convert.ToUInt32 rows
                                // behave the same way.
                                theRow[1] = Convert.ToUInt32(m_Axis.BacklashPulses);
                            }
                            else
                                theRow[1] = "0";
                            // When connected, the value cell holds a uint, and otherwise it holds
                            // the string "0". Any code reading column 1 back has to accept both
                            // types.
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Backlash Velocity";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.BacklashVel);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);
                        } break;

                    // Vibration appends three rows. Both times are converted with Convert.ToUInt32
                    // and fall back to the string "0".
                    case "Vibration" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Vibration Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.VibrationEnable;
                            }
                            else
                                theRow[1] = VIBRAEnable.VIBRA_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Vibration Reverse Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // If the property is floating-point, Convert.ToUInt32 rounds to
                                // the nearest integer with halves going to the even neighbour, so
                                // 2.5 is shown as 2 and 3.5 as 4. An integral property passes
                                // through unchanged.
                                theRow[1] = Convert.ToUInt32(m_Axis.VibrationReverseTime);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Vibration Forward Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = Convert.ToUInt32(m_Axis.VibrationForwardTime);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);
                        } break;

                    // External Drive appends five rows. The two counts, Ext Pulse Num and Ext
                    // Preset Num, fall back to "1" rather than "0".
                    case "External Drive" :
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Ext Master Src";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Ext Master Src falls back to EXT_SIGNAL_FROM_AXIS_0 whatever
                                // axis this control is showing.
                                theRow[1] = m_Axis.ExtMasterSrc;
                            }
                            else
                                theRow[1] = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Ext Sel Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ExtSelEnable;
                            }
                            else
                                theRow[1] = ExtSelEnable.EXT_SEL_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Ext Pulse In Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ExtPulseInMode;
                            }
                            else
                                theRow[1] = ExtPulseInMode.AB_1X;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Ext Pulse Num";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = Convert.ToUInt32(m_Axis.ExtPulseNum);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Ext Preset Num";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = Convert.ToUInt32(m_Axis.ExtPresetNum);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);
                        } break;

                    // Aux/Gen Output appends three rows: two for the auxiliary output and one for
                    // the general digital output enable. The slash is part of the label matched by
                    // this case.
                    case "Aux/Gen Output" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "AuxOut Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.AuxOutEnable;
                            }
                            else
                                theRow[1] = AuxOutEnable.AUX_OUT_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "AuxOut Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // AuxOut Time falls back to "1", while the Vibration times fall
                                // back to "0". Both are converted to uint when connected.
                                theRow[1] = Convert.ToUInt32(m_Axis.AuxOutTime);
                            }
                            else
                                theRow[1] = "1";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "GenDo Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.GenDoEnable;
                            }
                            else
                                theRow[1] = GenDoEnable.GEN_DO_DIS;
                            DT.Rows.Add(theRow);
                        } break;

                    // Comparator appends seven rows and mixes three kinds of cell. Enable, source,
                    // method and pulse mode hold plain enum values. Pulse logic and width hold the
                    // results of GlobalCS.ConvertLatchEnumValue. Pulse Width Ex holds a uint.
                    case "Comparator" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Compare Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CompareEnable;
                            }
                            else
                                theRow[1] = CmpEnable.CMP_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Source";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CompareSource;
                            }
                            else
                                theRow[1] = CmpSource.SRC_COMMAND_POSITION;
                            // Compare Source falls back to SRC_COMMAND_POSITION. The Latch Buf
                            // Source and CamDO Compare Source rows fall back to
                            // SRC_ACTUAL_POSITION, each from its own enum type.
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Method";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CompareMethod;
                            }
                            else
                                theRow[1] = CmpMethod.MTD_SMALLER_POSITION;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Pulse Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ComparePulseMode;
                            }
                            else
                                theRow[1] = CmpPulseMode.CMP_TOGGLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Pulse Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The raw int of the live value is passed through
                                // GlobalCS.ConvertLatchEnumValue with the enum type. The default
                                // passes 0 through the same conversion, so both branches produce
                                // the same kind of cell.
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseLogic), (int)m_Axis.ComparePulseLogic);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseLogic), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Pulse Width";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Pulse width goes through the same helper as pulse logic. The
                                // helper receives the enum type and its raw number rather than the
                                // enum value itself.
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseWidth), (int)m_Axis.ComparePulseWidth);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseWidth), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Compare Pulse Width Ex";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The fallback here is the int 0, not the string "0" used by the
                                // Backlash and Vibration counts. The unconnected cell is therefore
                                // an int, while the connected one is a uint.
                                theRow[1] = Convert.ToUInt32(m_Axis.ComparePulseWidthEx);
                            }
                            else
                                theRow[1] = 0;
                            DT.Rows.Add(theRow);
                        } break;

                    // Latch appends eight rows. Seven go through GlobalCS.ConvertLatchEnumValue,
                    // DoubleToString or Convert.ToUInt32. Only Latch Buf Source stores its enum
                    // value directly.
                    case "Latch" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Latch Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // For each converted row, the fallback passes 0 to the helper with
                                // the same type. Connected and unconnected rows go through one
                                // path and differ only in the number passed.
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchEnable), (int)m_Axis.LatchEnable);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchEnable), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchLogic), (int)m_Axis.LatchLogic);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchLogic), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEnable), (int)m_Axis.LatchBufEnable);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEnable), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf Min Dist";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // A double setting converted with DoubleToString, placed next to
                                // count rows that use Convert.ToUInt32.
                                theRow[1] = DoubleToString(m_Axis.LatchBufMinDist);
                            }
                            else
                                theRow[1] = 0;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf Event Num";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Latch Buf Event Num falls back to the int 0 while the connected
                                // value is a uint, as with Compare Pulse Width Ex.
                                theRow[1] = Convert.ToUInt32(m_Axis.LatchBufEventNum);
                            }
                            else
                                theRow[1] = 0;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf Source";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Latch Buf Source is read and stored as a plain LatchBufSource
                                // value, falling back to SRC_ACTUAL_POSITION.
                                theRow[1] = m_Axis.LatchBufSource;
                            }
                            else
                                theRow[1] = LatchBufSource.SRC_ACTUAL_POSITION;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf AxisID";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Latch Buf AxisID is passed through the helper like the other
                                // converted latch rows. Its fallback is whatever the helper
                                // returns for the number 0 with this type.
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufAxisID), (int)m_Axis.LatchBufAxisID);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufAxisID), 0);
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Latch Buf Edge";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEdge), (int)m_Axis.LatchBufEdge);
                            }
                            else
                                theRow[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEdge), 0);
                            DT.Rows.Add(theRow);
                        } break;

                    // Cam DO appends seven rows: five enum settings and two limits converted to
                    // double.
                    case "Cam DO" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CamDOEnable;
                            }
                            else
                                theRow[1] = CamDOEnable.CAM_DO_DIS;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // CamDO Logic falls back to CAM_DO_LOW. The mode and direction
                                // rows below fall back to CamDOByPosition and DIR_CW.
                                theRow[1] = m_Axis.CamDOLogic;
                            }
                            else
                                theRow[1] = CamDOLogic.CAM_DO_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Compare Source";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CamDOCmpSrc;
                            }
                            else
                                theRow[1] = CamDOCmpSrc.SRC_ACTUAL_POSITION;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Mode";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CamDOMode;
                            }
                            else
                                theRow[1] = CamDOMode.CamDOByPosition;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Direction";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.CamDODir;
                            }
                            else
                                theRow[1] = CamDODir.DIR_CW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO Low Limit";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Both limits are converted to double when connected, while the
                                // fallbacks are the ints 0 and 65535. The cell's type therefore
                                // depends on whether the axis is connected.
                                theRow[1] = Convert.ToDouble(m_Axis.CamDOLoLimit);
                            }
                            else
                                theRow[1] = 0;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "CamDO High Limit";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // CamDO High Limit falls back to 65535 and CamDO Low Limit to 0.
                                // The limits are not checked against each other, whether read or
                                // defaulted.
                                theRow[1] = Convert.ToDouble(m_Axis.CamDOHiLimit);
                            }
                            else
                                theRow[1] = 65535;
                            DT.Rows.Add(theRow);
                        } break;

                    // Simulate Start appends a single row, falling back to SIM_DISABLE.
                    case "Simulate Start" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Simulate Start Source";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.SimStartSource;
                            }
                            else
                                theRow[1] = SimStartSource.SIM_DISABLE;
                            DT.Rows.Add(theRow);
                        } break;

                    // IN1 Stop appends enable, logic and react rows, each with its own
                    // IN1-specific enum type. They fall back to STOP_DISABLE, STOP_ACT_LOW and
                    // IMMED_STOP.
                    case "IN1 Stop":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "IN1 Stop Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN1StopEnable;
                            }
                            else
                                theRow[1] = IN1StopEnable.STOP_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN1 Stop Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN1StopLogic;
                            }
                            else
                                theRow[1] = IN1StopLogic.STOP_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN1 Stop React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN1StopReact;
                            }
                            else
                                theRow[1] = IN1StopReact.IMMED_STOP;
                            DT.Rows.Add(theRow);
                        } break;

                    // IN2 Stop follows IN1 Stop with IN2 properties and types. The fallback member
                    // names are the same, but they belong to different enum types.
                    case "IN2 Stop":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "IN2 Stop Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN2StopEnable;
                            }
                            else
                                theRow[1] = IN2StopEnable.STOP_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN2 Stop Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN2StopLogic;
                            }
                            else
                                theRow[1] = IN2StopLogic.STOP_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN2 Stop React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN2StopReact;
                            }
                            else
                                theRow[1] = IN2StopReact.IMMED_STOP;
                            DT.Rows.Add(theRow);
                        } break;

                    // IN4 Stop follows the same three-row pattern. The switch has stop cases only
                    // for IN1, IN2, IN4 and IN5, so any other stop label adds no rows.
                    case "IN4 Stop":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "IN4 Stop Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN4StopEnable;
                            }
                            else
                                theRow[1] = IN4StopEnable.STOP_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN4 Stop Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN4StopLogic;
                            }
                            else
                                theRow[1] = IN4StopLogic.STOP_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN4 Stop React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN4StopReact;
                            }
                            else
                                theRow[1] = IN4StopReact.IMMED_STOP;
                            DT.Rows.Add(theRow);
                        } break;

                    // IN5 Stop is the last of the stop cases and follows the same pattern with IN5
                    // properties and types.
                    case "IN5 Stop":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "IN5 Stop Enable";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN5StopEnable;
                            }
                            else
                                theRow[1] = IN5StopEnable.STOP_DISABLE;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN5 Stop Logic";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN5StopLogic;
                            }
                            else
                                theRow[1] = IN5StopLogic.STOP_ACT_LOW;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN5 Stop React";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN5StopReact;
                            }
                            else
                                theRow[1] = IN5StopReact.IMMED_STOP;
                            DT.Rows.Add(theRow);
                        } break;

                    // DI Filter appends eight rows, one per input: ALM, LMT+, LMT-, IN1, IN2, ORG,
                    // IN4 and IN5. All eight read DIFilterTime values and share the fallback
                    // DI_FILTER_5us, so an unconnected table shows that member eight times.
                    case "DI Filter" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "ALM Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Every filter time falls back to the disabled filter value when
                                // no device is connected.
                                theRow[1] = m_Axis.ALMFilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "LMT+ Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // LMT+ reads LMTPFilterTime and LMT- reads LMTNFilterTime. The P
                                // and N in the property names match the + and - in the labels.
                                theRow[1] = m_Axis.LMTPFilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "LMT- Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.LMTNFilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN1 Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN1FilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN2 Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN2FilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "ORG Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.ORGFilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN4 Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN4FilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "IN5 Filter Time";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = m_Axis.IN5FilterTime;
                            }
                            else
                                theRow[1] = DIFilterTime.DI_FILTER_5us;
                            DT.Rows.Add(theRow);
                        } break;

                    // Jog appends six rows: VLTime, then the velocity, acceleration, deceleration
                    // and jerk settings used for jogging.
                    case "Jog":
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Jog VLTime";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // The live value is a uint and the default is the string "0", so
                                // the cell type differs by connection state, as in the Backlash
                                // rows.
                                theRow[1] = Convert.ToUInt32(m_Axis.JogVLTime);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jog Vel Low";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Jog defaults have no decimals ("2000"), while the Speed Pattern
                                // defaults show two ("2000.00").
                                theRow[1] = DoubleToString(m_Axis.JogVelLow);
                            }
                            else
                                theRow[1] = "2000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jog Vel High";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.JogVelHigh);
                            }
                            else
                                theRow[1] = "8000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jog Acc";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Jog Acc and Jog Dec both fall back to "10000", the Speed Pattern
                                // Acc and Dec fallback without its decimals.
                                theRow[1] = DoubleToString(m_Axis.JogAcc);
                            }
                            else
                                theRow[1] = "10000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jog Dec";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.JogDec);
                            }
                            else
                                theRow[1] = "10000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Jog Jerk";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                // Jog Jerk falls back to "0", like the Speed Pattern Jerk row.
                                theRow[1] = DoubleToString(m_Axis.JogJerk);
                            }
                            else
                                theRow[1] = "0";
                            DT.Rows.Add(theRow);
                        } break;

                    // Home Speed appends five rows. Their fallbacks, "2000", "8000", "10000",
                    // "10000" and "0", are the same strings the Jog case uses for its matching
                    // rows.
                    case "Home Speed" : 
                        {
                            theRow = DT.NewRow();
                            theRow[0] = "Home Vel Low";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeVelLow);
                            }
                            else
                                theRow[1] = "2000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Vel High";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeVelHigh);
                            }
                            else
                                theRow[1] = "8000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Acc";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeAcc);
                            }
                            else
                                theRow[1] = "10000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Dec";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeDec);
                            }
                            else
                                theRow[1] = "10000";
                            DT.Rows.Add(theRow);

                            theRow = DT.NewRow();
                            theRow[0] = "Home Jerk";
                            if ((m_Axis != null) && (m_Axis.MotionDevice != null) &&
                                (m_Axis.Handle != IntPtr.Zero))
                            {
                                theRow[1] = DoubleToString(m_Axis.HomeJerk);
                            }
                            else
                                theRow[1] = "0";
                            // This is the last row the method can add. Once a case breaks, control
                            // leaves the switch and the method, and DT holds only what was
                            // appended.
                            DT.Rows.Add(theRow);
                        } break;
                }

            }

        }
    }
}
