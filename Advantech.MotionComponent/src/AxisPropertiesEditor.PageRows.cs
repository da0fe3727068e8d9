/*
 * Builds the name/value rows that describe one axis setting page whenever a node in the settings
 * tree is selected. The AfterSelect handler empties the shared DataTable DT, refreshes the tree's
 * node images, and resets the page controls. It then adds one row per setting: column 0 holds the
 * label and column 1 the value. Each value comes from m_Axis when both it and its MotionDevice
 * exist; otherwise a fixed default is written. The Pulse Out page also opens pnlPageControl and
 * shows a picture from imageList_Pic chosen from the output mode, while every other page leaves
 * that panel collapsed.
 */
using System;
using System.Windows.Forms;
using Advantech.Motion;
using System.Drawing;
using System.Diagnostics;
using System.Security.Permissions;
using System.Data;

namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Runs after the user picks a tree node. The page is chosen only by the node's exact
        /// display text, so the node captions and the case labels below must stay identical. A
        /// caption with no matching case leaves DT empty, because DT is cleared before the switch.
        /// The method returns nothing; its results are the rows left in DT, the selected node's
        /// state image, the visibility of cmb_Temp, the height of pnlPageControl and, for Pulse
        /// Out, the image in pictureBox1.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Removes the previous page's rows first. Without this, every selection would append
            // its rows below the old ones and the table would mix settings from several pages.
            DT.Clear();
            // initTreeNodeImage runs before the selected node's StateImageIndex is set on the next
            // line. Because of that order, nothing this call does to the node images can overwrite
            // the marker given to the newly selected node.
            initTreeNodeImage();

            // Every node except Basic and Advance gets state image 0 when selected. Those two keep
            // whatever initTreeNodeImage left on them, and in the switch they only clear lblDesp.
            if (e.Node.Text != "Basic" && e.Node.Text != "Advance")
                e.Node.StateImageIndex = 0;

            // cmb_Temp is hidden on every selection, so each page starts with it invisible no
            // matter what the previous page did with it.
            cmb_Temp.Visible = false;
            // Collapses the page control panel for every page. Only the Pulse Out case raises it
            // again, so the picture panel cannot remain open after the user moves to another page.
            pnlPageControl.Height = 0;

            // One DataRow variable is reused for every setting. DT.NewRow returns a detached row
            // that has the table's columns but is not in the table. Each row therefore needs its
            // own DT.Rows.Add, or it never appears.
            DataRow dr;

            // The match is an ordinal, case-sensitive string comparison. Renaming a tree node
            // without renaming its case label silently gives an empty page rather than an error.
            switch (e.Node.Text)
            {
                // Two rows, Alias and UseDesignValue. Both device-backed values are turned into
                // text with ToString before they are stored.
                case "Application":

                    dr = DT.NewRow();
                    dr[0] = "Alias";
                    // The same guard protects every row in this method. The && short-circuits, so
                    // MotionDevice is read only when m_Axis is not null. An axis that exists but
                    // has no motion device is shown with the fallback values, not with its own
                    // properties.
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The Alias row takes the axis's own alias as text, so the cell shows
                        // whatever string ToString gives for it.
                        dr[1] = m_Axis.Alias.ToString();
                    }
                    else
                    {
                        // A format specifier has no effect on a string argument, so "{0:d}"
                        // applied to a literal leaves the cell blank. No default alias is made up
                        // when there is no device.
                        dr[1] = string.Format("{0:d}", "");
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "UseDesignValue";

                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // UseDesignValue is stored as its ToString text, not as the raw value, in
                        // the same way as Alias above.
                        dr[1] = (m_Axis.UseDesignValue.ToString());
                    }
                    else
                    {
                        // With no device the UseDesignValue cell is left blank, the same way as
                        // the Alias fallback.
                        dr[1] = string.Format("{0:d}", "");
                    }
                    DT.Rows.Add(dr);

                    break;
                // Three rows: the physical axis ID, PPU and Module Range. With a device they are
                // formatted with "{0:d}". Without one they fall back to AXIS_1, "1" and "0".
                case "Basic Info":

                    dr = DT.NewRow();
                    dr[0] = "PhyID";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The "d" specifier prints an integral value as plain decimal digits. For
                        // an enum it gives the underlying number rather than the member name.
                        dr[1] = string.Format("{0:d}", m_Axis.PhyID);
                    }
                    else
                    {
                        // Formatting AxID.AXIS_1 with "d" stores the enum's underlying number as
                        // text, so this fallback has the same digit form as the device branch, not
                        // a name like AXIS_1.
                        dr[1] = string.Format("{0:d}", AxID.AXIS_1);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "PPU";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // PPU uses the same "d" specifier as PhyID, so the cell holds it as
                        // integer digits.
                        dr[1] = string.Format("{0:d}", m_Axis.PPU);
                    }
                    else
                    {
                        // The fallback is the literal text "1", so a page opened with no device
                        // shows one pulse per unit.
                        dr[1] = "1";
                    }
                    DT.Rows.Add(dr);

                    //Module Range
                    dr = DT.NewRow();
                    dr[0] = "Module Range";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Module Range is formatted with "d" like the other two rows on this page.
                        dr[1] = string.Format("{0:d}", m_Axis.ModuleRange);
                    }
                    else
                    {
                        // The fallback Module Range is the literal text "0".
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);


                    break;
                // Ten motion-profile rows: the configured maxima for velocity, acceleration,
                // deceleration and jerk, then the working VelLow, VelHigh, Acc, Dec, Jerk and
                // JerkFactor. Every device value goes through "{0:f}". Every fallback is a
                // hard-coded string with two decimals.
                case "Speed Pattern":

                    dr = DT.NewRow();
                    dr[0] = "Max Velocity";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // "f" is fixed-point notation. With no precision given, it uses the
                        // current culture's NumberDecimalDigits, typically 2, and that culture's
                        // decimal separator. For example, a value of 80000 normally becomes
                        // "80000.00".
                        dr[1] = string.Format("{0:f}", m_Axis.CfgMaxVel);
                    }
                    else
                    {
                        // The fallback is stored as literal text with a period and two decimals,
                        // shaped like the usual output of "{0:f}". It is not produced by the
                        // current culture's formatting.
                        dr[1] = "80000.00";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Max Acc";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.CfgMaxAcc);
                    }
                    else
                    {
                        // Max Acc and Max Dec share the same fallback of 1000000.00.
                        dr[1] = "1000000.00";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Max Dec";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.CfgMaxDec);
                    }
                    else
                    {
                        dr[1] = "1000000.00";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Max Jerk";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.CfgMaxJerk);
                    }
                    else
                    {
                        // A jerk maximum of 0.00 is the fallback, the same value used for the Jerk
                        // and JerkFactor rows further down.
                        dr[1] = "0.00";
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Vel Low";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.VelLow);
                    }
                    else
                    {
                        // The low-velocity fallback of 2000.00 is one quarter of the 8000.00
                        // high-velocity fallback in the next row.
                        dr[1] = "2000.00";
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Vel High";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // VelHigh uses the same "{0:f}" formatting as every other row on this
                        // page.
                        dr[1] = string.Format("{0:f}", m_Axis.VelHigh);
                    }
                    else
                    {
                        dr[1] = "8000.00";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Acc";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.Acc);
                    }
                    else
                    {
                        // Acc and Dec both fall back to 10000.00.
                        dr[1] = "10000.00";
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Dec";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.Dec);
                    }
                    else
                    {
                        dr[1] = "10000.00";
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Jerk";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Jerk and JerkFactor come from separate axis properties, though both fall
                        // back to 0.00.
                        dr[1] = string.Format("{0:f}", m_Axis.Jerk);
                    }
                    else
                    {
                        dr[1] = "0.00";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "JerkFactor";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = string.Format("{0:f}", m_Axis.JerkFactor);
                    }
                    else
                    {
                        dr[1] = "0.00";
                    }
                    DT.Rows.Add(dr);

                    break;
                // Four rows for the pulse input: mode, logic, source and maximum frequency. These
                // cells get the enum values themselves, not formatted text, so the boxed object in
                // column 1 keeps its enum type.
                case "Pulse In":
                    dr = DT.NewRow();
                    dr[0] = "Pulse In Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The enum is stored unformatted. Whatever turns the cell into text
                        // decides how it appears.
                        dr[1] = m_Axis.PulseInMode;
                    }
                    else
                    {
                        // Fallback mode AB_4X, stored as an enum value like the device branch, so
                        // both branches put the same type in the cell.
                        dr[1] = PulseInMode.AB_4X;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Pulse In Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.PulseInLogic;
                    }
                    else
                    {
                        // Fallback logic PIN_ACT_HIGH.
                        dr[1] = PulseInLogic.PIN_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Pulse In Source";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.PulseInSource;
                    }
                    else
                    {
                        // The fallback source is the EXTERNAL_FEEBACK member, used under that
                        // spelling.
                        dr[1] = PulseInSource.EXTERNAL_FEEBACK;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Pulse In Max Frequency";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.PulseInMaxFreq;
                    }
                    else
                    {
                        // Fallback maximum frequency ENC_4MHZ.
                        dr[1] = PulseInMaxFreq.ENC_4MHZ;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Only one row, the pulse output mode. This is the only page that opens
                // pnlPageControl and sets pictureBox1 to an image that matches the mode.
                case "Pulse Out":
                    dr = DT.NewRow();
                    dr[0] = "Pulse Out Mode";

                    // Raising the panel to 110 pixels shows the picture area. Every other page
                    // gets height 0 from the reset at the top of the handler.
                    pnlPageControl.Height = 110;

                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Only modes whose numeric value is below 0x0100 (256) are shown as they
                        // are. Any larger value is shown as OUT_DIR instead, although the device
                        // property is not changed.
                        if ((uint)m_Axis.PulseOutMode < 0x0100)
                        {
                            dr[1] = m_Axis.PulseOutMode;
                        }
                        else
                        {
                            dr[1] = PulseOutMode.OUT_DIR;
                        }

                        // j starts as the mode's integer value and i counts how many times j can
                        // be halved before it reaches zero.
                        int i = 0, j = (int)m_Axis.PulseOutMode;

                        // Uses the same 256 limit as the row value. For a mode of 256 or more,
                        // pictureBox1.Image is not assigned and keeps the image it already had.
                        if (j < 0x00100)
                        {
                            // Integer halving until zero counts the bit length of j. For example,
                            // j = 8 goes 8, 4, 2, 1, 0, which gives i = 4. For j = 6 it goes 6, 3,
                            // 1, 0, which gives i = 3.
                            while (j != 0)
                            {
                                i++;
                                j /= 2;
                            }

                            // Subtracting one turns the bit length into the position of the
                            // highest set bit: j = 8 gives 3 and j = 1 gives 0. A single-bit mode
                            // therefore selects the image at its bit position, and a value with
                            // several bits set is indexed by its highest bit.
                            i--;
                            // imageList_Pic must contain at least one image for every bit position
                            // below 8 that a mode can use, or this index is out of range.
                            pictureBox1.Image = imageList_Pic.Images[i];
                        }
                    }
                    else
                    {
                        // With no device the row shows OUT_DIR, the same value that replaces large
                        // modes above.
                        dr[1] = PulseOutMode.OUT_DIR;

                        // The fallback picture uses the fixed index 5 instead of running the
                        // bit-position loop, so it has to be kept in step with OUT_DIR by hand if
                        // either one changes.
                        pictureBox1.Image = imageList_Pic.Images[5];
                    }
                    DT.Rows.Add(dr);

                    break;
                // Four alarm rows: enable, logic, reaction, and a separate enable for
                // communication errors. All are stored as enum values.
                case "Alarm":
                    dr = DT.NewRow();
                    dr[0] = "Alarm Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.AlarmEnable;
                    }
                    else
                    {
                        // The fallback is alarm disabled.
                        dr[1] = AlarmEnable.ALM_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Alarm Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.AlarmLogic;
                    }
                    else
                    {
                        dr[1] = AlarmLogic.ALM_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Alarm React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.AlarmReact;
                    }
                    else
                    {
                        // The fallback reaction is immediate stop.
                        dr[1] = AlarmReact.ALM_IMMED_STOP;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Alarm Comm Err Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The communication-error row reads AlarmCommErrorEnable but uses the
                        // AlarmEnable enum for its fallback, the same type as the first alarm row.
                        dr[1] = m_Axis.AlarmCommErrorEnable;
                    }
                    else
                    {
                        dr[1] = AlarmEnable.ALM_DIS;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Two rows: whether the in-position signal is used, and its logic. Both fall back
                // to disabled, active high.
                case "In Position":
                    dr = DT.NewRow();
                    dr[0] = "Inp Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.InpEnable;
                    }
                    else
                    {
                        dr[1] = InPositionEnable.INP_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Inp Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.InpLogic;
                    }
                    else
                    {
                        dr[1] = InPositionLogic.INP_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Five rows about the ERC output: logic, on time, off time, enable mode, and the
                // reset (RST) signal logic. The RST row belongs to this page only because it is
                // added here.
                case "ERC":
                    dr = DT.NewRow();
                    dr[0] = "Erc Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ErcLogic;
                    }
                    else
                    {
                        dr[1] = ERCLogic.ERC_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Erc On Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ErcOnTime;
                    }
                    else
                    {
                        // Fallback pulse on-time member ERC_ON_12US.
                        dr[1] = ERCOnTime.ERC_ON_12US;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Erc Off Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ErcOffTime;
                    }
                    else
                    {
                        // Fallback off-time member ERC_OFF_0US.
                        dr[1] = ERCOffTime.ERC_OFF_0US;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Erc Enable Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ErcEnableMode;
                    }
                    else
                    {
                        // Fallback enable mode ERC_ON_DISABLE.
                        dr[1] = ERCModeEnable.ERC_ON_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Rst Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.RstLogic;
                    }
                    else
                    {
                        // The RST logic row sits on this page and falls back to active high.
                        dr[1] = RstLogic.RST_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Four slow-down (SD) rows: enable, logic, reaction and latch. Unlike most pages,
                // the fallbacks turn the feature on: SD_EN and SD_LATCH_EN.
                case "SD":
                    dr = DT.NewRow();
                    dr[0] = "Sd Enable";

                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SdEnable;
                    }
                    else
                    {
                        // Fallback SD_EN. This differs from the disabled fallbacks used by the
                        // alarm, in-position and limit pages.
                        dr[1] = SDEnable.SD_EN;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Sd Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SdLogic;
                    }
                    else
                    {
                        dr[1] = SDLogic.SD_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Sd React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SdReact;
                    }
                    else
                    {
                        // The fallback reaction is SD_DEC.
                        dr[1] = SDReact.SD_DEC;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Sd Latch";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SdLatch;
                    }
                    else
                    {
                        dr[1] = SDLatch.SD_LATCH_EN;
                    }
                    DT.Rows.Add(dr);

                    break;
                // Eight hardware-limit rows. HLMT+ reads the Pel properties and HLMT- reads the
                // Mel properties. A single logic and reaction pair (ElLogic, ElReact) serves both
                // directions. Rows show in the order they are added, so the tolerance rows list
                // the minus side before the plus side, the reverse of the enable rows.
                case "HLMT":
                    //Pel
                    dr = DT.NewRow();
                    dr[0] = "HLMT+ Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.PelEnable;
                    }
                    else
                    {
                        // Both limit directions fall back to HLMT_DIS.
                        dr[1] = HLmtEnable.HLMT_DIS;
                    }
                    DT.Rows.Add(dr);

                    //Mel
                    dr = DT.NewRow();
                    dr[0] = "HLMT- Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.MelEnable;
                    }
                    else
                    {
                        dr[1] = HLmtEnable.HLMT_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "HLMT Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // One ElLogic value covers both limit inputs. There is no separate logic
                        // row per direction on this page.
                        dr[1] = m_Axis.ElLogic;
                    }
                    else
                    {
                        dr[1] = HLmtLogic.HLMT_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "HLMT React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ElReact;
                    }
                    else
                    {
                        // The fallback limit reaction is immediate stop.
                        dr[1] = HLmtReact.HLMT_IMMED_STOP;
                    }
                    DT.Rows.Add(dr);


                    //MelTolerance
                    dr = DT.NewRow();
                    dr[0] = "HLMT- Tolerance Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.MelToleranceEnable;
                    }
                    else
                    {
                        // The tolerance enables fall back to TOLERANCE_DISABLE for both sides.
                        dr[1] = HLmtToleranceEnable.TOLERANCE_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    //PelTolerance
                    dr = DT.NewRow();
                    dr[0] = "HLMT+ Tolerance Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.PelToleranceEnable;
                    }
                    else
                    {
                        dr[1] = HLmtToleranceEnable.TOLERANCE_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "HLMT- Tolerance Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.MelToleranceValue);
                    }
                    else
                    {
                        // The fallback is the string "5000", not a number, so this column can hold
                        // a double or a string for the same row depending on whether a device is
                        // attached.
                        dr[1] = "5000";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "HLMT+ Tolerance Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The plus-side tolerance is converted the same way as the minus side.
                        dr[1] = Convert.ToDouble(m_Axis.PelToleranceValue);
                    }
                    else
                    {
                        dr[1] = "5000";
                    }
                    DT.Rows.Add(dr);

                    break;
                // Ten software-limit rows covering enables, reactions, position values, tolerance
                // enables and tolerance values. As on the hardware page, "Mel"/"N"/"-" rows read
                // the SwMel properties and "Pel"/"P"/"+" rows read the SwPel properties. Numeric
                // device values are stored as doubles, while fallbacks are strings.
                case "SLMT":
                    // Mel
                    dr = DT.NewRow();
                    dr[0] = "SLMT Mel Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwMelEnable;
                    }
                    else
                    {
                        // Both software limits fall back to SLMT_DIS.
                        dr[1] = SwLmtEnable.SLMT_DIS;
                    }
                    DT.Rows.Add(dr);
                    // Pel
                    dr = DT.NewRow();
                    dr[0] = "SLMT Pel Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwPelEnable;
                    }
                    else
                    {
                        dr[1] = SwLmtEnable.SLMT_DIS;
                    }
                    DT.Rows.Add(dr);
                    // Mel
                    dr = DT.NewRow();
                    dr[0] = "SLMTN React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwMelReact;
                    }
                    else
                    {
                        // Both reactions fall back to SLMT_IMMED_STOP.
                        dr[1] = SwLmtReact.SLMT_IMMED_STOP;
                    }
                    DT.Rows.Add(dr);
                    // Pel
                    dr = DT.NewRow();
                    dr[0] = "SLMTP React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwPelReact;
                    }
                    else
                    {
                        dr[1] = SwLmtReact.SLMT_IMMED_STOP;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "SLMTN Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.SwMelValue);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "SLMTP Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.SwPelValue);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    //MelTolerance
                    dr = DT.NewRow();
                    dr[0] = "SLMT- Tolerance Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwMelToleranceEnable;
                    }
                    else
                    {
                        // The tolerance enable rows fall back to TOLERANCE_DISABLE, using the
                        // software-limit enum rather than the hardware one.
                        dr[1] = SwLmtToleranceEnable.TOLERANCE_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    //PelTolerance
                    dr = DT.NewRow();
                    dr[0] = "SLMT+ Tolerance Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SwPelToleranceEnable;
                    }
                    else
                    {
                        dr[1] = SwLmtToleranceEnable.TOLERANCE_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "SLMT- Tolerance Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.SwMelToleranceValue);
                    }
                    else
                    {
                        // The tolerance values fall back to "5000" text, like the hardware-limit
                        // page.
                        dr[1] = "5000";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "SLMT+ Tolerance Value";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.SwPelToleranceValue);
                    }
                    else
                    {
                        dr[1] = "5000";
                    }
                    DT.Rows.Add(dr);
                    break;
                // Nine homing rows: cross distance, adjust time, external switch mode, ORG logic
                // and reaction, EZ logic, reset enable, offset distance and offset velocity.
                // Distances and velocities become doubles, the adjust time becomes a UInt32, the
                // rest stay enums, and numeric fallbacks are strings.
                case "Home":
                    dr = DT.NewRow();
                    dr[0] = "Home Cross Distance";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.HomeCrossDistance);
                    }
                    else
                    {
                        // Fallback cross distance "100".
                        dr[1] = "100";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Home Adjust Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Convert.ToUInt32 throws OverflowException for a negative value or one
                        // above UInt32.MaxValue. If HomeAdjustTime is a fractional number, it is
                        // rounded to the nearest integer, with halves going to the even neighbour.
                        dr[1] = Convert.ToUInt32(m_Axis.HomeAdjustTime);
                    }
                    else
                    {
                        // Fallback adjust time "500", as text.
                        dr[1] = "500";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Home Ex Switch Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.HomeExSwitchMode;
                    }
                    else
                    {
                        // The fallback switch mode is EdgeOn.
                        dr[1] = HomeExSwitchMode.EdgeOn;
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "ORG Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.OrgLogic;
                    }
                    else
                    {
                        dr[1] = ORGLogic.ORG_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "ORG React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.OrgReact;
                    }
                    else
                    {
                        // The fallback ORG reaction is immediate stop.
                        dr[1] = ORGReact.ORG_IMMED_STOP;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "EZ Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.EzLogic;
                    }
                    else
                    {
                        dr[1] = EZLogic.EZ_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Home Reset Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.HomeResetEnable;
                    }
                    else
                    {
                        // The fallback is home reset disabled.
                        dr[1] = HomeReset.HOME_RESET_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Home Offset Distance";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.HomeOffsetDistance);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Home Offset Velocity";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.HomeOffsetVel);
                    }
                    else
                    {
                        // Fallback offset velocity "1000", while the offset distance falls back to
                        // "0".
                        dr[1] = "1000";
                    }
                    DT.Rows.Add(dr);
                    break;
                // Three backlash rows: enable, pulse count as UInt32, and velocity as double. Both
                // numeric fallbacks are "0".
                case "Backlash":
                    dr = DT.NewRow();
                    dr[0] = "Backlash Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.BacklashEnable;
                    }
                    else
                    {
                        dr[1] = BacklashEnable.BKSH_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Backlash Pulses";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The same Convert.ToUInt32 range rules as the home adjust time apply to
                        // the pulse count.
                        dr[1] = Convert.ToUInt32(m_Axis.BacklashPulses);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Backlash Velocity";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.BacklashVel);
                    }
                    else
                    {
                        dr[1] = "0";
                    }

                    DT.Rows.Add(dr);
                    break;
                // Three vibration rows: enable, then reverse and forward times converted to
                // UInt32. The fallbacks are VIBRA_DIS and "0".
                case "Vibration":
                    dr = DT.NewRow();
                    dr[0] = "Vibration Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.VibrationEnable;
                    }
                    else
                    {
                        dr[1] = VIBRAEnable.VIBRA_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Vibration Reverse Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Both times go through Convert.ToUInt32, so a negative or out-of-range
                        // value throws here instead of being shown.
                        dr[1] = Convert.ToUInt32(m_Axis.VibrationReverseTime);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Vibration Forward Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToUInt32(m_Axis.VibrationForwardTime);
                    }
                    else
                    {
                        dr[1] = "0";
                    }
                    DT.Rows.Add(dr);

                    break;
                // Five rows for external drive: master source, select enable, external pulse input
                // mode, then the pulse and preset counts as UInt32. The count fallbacks are "1".
                case "External Drive":
                    dr = DT.NewRow();
                    dr[0] = "Ext Master Src";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ExtMasterSrc;
                    }
                    else
                    {
                        // The fallback master source is EXT_SIGNAL_FROM_AXIS_0.
                        dr[1] = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Ext Sel Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ExtSelEnable;
                    }
                    else
                    {
                        dr[1] = ExtSelEnable.EXT_SEL_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Ext Pulse In Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ExtPulseInMode;
                    }
                    else
                    {
                        // The fallback input mode is I_CW_CCW.
                        dr[1] = ExtPulseInMode.I_CW_CCW;
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "Ext Pulse Num";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // Both counts use Convert.ToUInt32 and fall back to the text "1".
                        dr[1] = Convert.ToUInt32(m_Axis.ExtPulseNum);
                    }
                    else
                    {
                        dr[1] = "1";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Ext Preset Num";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToUInt32(m_Axis.ExtPresetNum);
                    }
                    else
                    {
                        dr[1] = "1";
                    }

                    DT.Rows.Add(dr);
                    break;
                // Three output rows: the auxiliary output enable and its time as UInt32, then the
                // general digital output enable. The enables fall back to disabled and the time
                // falls back to "1".
                case "Aux/Gen Output":
                    dr = DT.NewRow();
                    dr[0] = "AuxOut Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.AuxOutEnable;
                    }
                    else
                    {
                        dr[1] = AuxOutEnable.AUX_OUT_DIS;
                    }
                    DT.Rows.Add(dr);


                    dr = DT.NewRow();
                    dr[0] = "AuxOut Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToUInt32(m_Axis.AuxOutTime);
                    }
                    else
                    {
                        dr[1] = "1";
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "GenDo Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.GenDoEnable;
                    }
                    else
                    {
                        dr[1] = GenDoEnable.GEN_DO_DIS;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Seven comparator rows. Enable, source, method and pulse mode are stored as
                // enums. Pulse logic and pulse width go through GlobalCS.ConvertLatchEnumValue.
                // The extended width is a UInt32. The fallbacks here are numeric, not strings.
                case "Comparator":
                    dr = DT.NewRow();
                    dr[0] = "Compare Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CompareEnable;
                    }
                    else
                    {
                        dr[1] = CmpEnable.CMP_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Source";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CompareSource;
                    }
                    else
                    {
                        // The fallback compares against the command position.
                        dr[1] = CmpSource.SRC_COMMAND_POSITION;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Method";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CompareMethod;
                    }
                    else
                    {
                        // The fallback method is MTD_DIRECTIONLESS.
                        dr[1] = CmpMethod.MTD_DIRECTIONLESS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Pulse Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ComparePulseMode;
                    }
                    else
                    {
                        dr[1] = CmpPulseMode.CMP_PULSE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Pulse Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The logic value is cast to int and handed to
                        // GlobalCS.ConvertLatchEnumValue together with its enum type. The cell
                        // holds whatever that helper returns, not the enum itself.
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseLogic), (int)m_Axis.ComparePulseLogic);
                    }
                    else
                    {
                        // The fallback sends the integer 0 through the same helper, so both
                        // branches store a value produced by ConvertLatchEnumValue.
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseLogic), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Pulse Width";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseWidth), (int)m_Axis.ComparePulseWidth);
                    }
                    else
                    {
                        // The pulse width fallback also goes through the helper with 0.
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(CmpPulseWidth), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Compare Pulse Width Ex";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToUInt32(m_Axis.ComparePulseWidthEx);
                    }
                    else
                    {
                        // The fallback is a boxed int 0, while the device branch stores a UInt32.
                        dr[1] = 0;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Eight latch rows. Enable, logic, buffer enable, buffer axis ID and buffer edge
                // go through GlobalCS.ConvertLatchEnumValue. The minimum distance is a double, the
                // event count is a UInt32, and the buffer source stays an enum.
                case "Latch":
                    dr = DT.NewRow();
                    dr[0] = "Latch Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // As on the comparator page, each helper-backed row casts its value to int
                        // for the device branch and passes 0 for the fallback.
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchEnable), (int)m_Axis.LatchEnable);
                    }
                    else
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchEnable), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchLogic), (int)m_Axis.LatchLogic);
                    }
                    else
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchLogic), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEnable), (int)m_Axis.LatchBufEnable);
                    }
                    else
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEnable), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf Min Dist";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The device value is converted to double. The fallback below is the int
                        // 0, so the boxed type differs between the two branches.
                        dr[1] = Convert.ToDouble(m_Axis.LatchBufMinDist);
                    }
                    else
                    {
                        dr[1] = 0;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf Event Num";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The event count uses Convert.ToUInt32, with the same range rules as the
                        // other UInt32 rows. The fallback is the int 0.
                        dr[1] = Convert.ToUInt32(m_Axis.LatchBufEventNum);
                    }
                    else
                    {
                        dr[1] = 0;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf Source";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.LatchBufSource;
                    }
                    else
                    {
                        // The buffer source falls back to the actual position, while the
                        // comparator and Cam DO pages fall back to the command position.
                        dr[1] = LatchBufSource.SRC_ACTUAL_POSITION;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf AxisID";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        // The axis ID is passed to the helper as an int. The fallback passes 0.
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufAxisID), (int)m_Axis.LatchBufAxisID);
                    }
                    else
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufAxisID), 0);
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "Latch Buf Edge";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEdge), (int)m_Axis.LatchBufEdge);
                    }
                    else
                    {
                        dr[1] = GlobalCS.ConvertLatchEnumValue(typeof(LatchBufEdge), 0);
                    }
                    DT.Rows.Add(dr);

                    break;
                // Seven Cam DO rows: enable, logic, compare source, mode, direction, and the low
                // and high limits as doubles. The limit fallbacks are the ints 0 and 0xffff.
                case "Cam DO":
                    dr = DT.NewRow();
                    dr[0] = "CamDO Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CamDOEnable;
                    }
                    else
                    {
                        dr[1] = CamDOEnable.CAM_DO_DIS;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CamDOLogic;
                    }
                    else
                    {
                        dr[1] = CamDOLogic.CAM_DO_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO Compare Source";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CamDOCmpSrc;
                    }
                    else
                    {
                        // The fallback compare source is the command position.
                        dr[1] = CamDOCmpSrc.SRC_COMMAND_POSITION;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO Mode";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CamDOMode;

                    }
                    else
                    {
                        // The fallback mode is CamDOByPosition.
                        dr[1] = CamDOMode.CamDOByPosition;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO Direction";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.CamDODir;
                    }
                    else
                    {
                        // The fallback direction is DIR_CCW.
                        dr[1] = CamDODir.DIR_CCW;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO Low Limit";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.CamDOLoLimit);
                    }
                    else
                    {
                        dr[1] = 0;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "CamDO High Limit";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = Convert.ToDouble(m_Axis.CamDOHiLimit);
                    }
                    else
                    {
                        // 0xffff is the int 65535, stored boxed as an int, while the device branch
                        // stores a double.
                        dr[1] = 0xffff;
                    }
                    DT.Rows.Add(dr);

                    break;
                // A single row for the simulated start source, with SIM_ON_START as the fallback.
                case "Simulate Start":
                    dr = DT.NewRow();
                    dr[0] = "Simulate Start Source";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.SimStartSource;
                    }
                    else
                    {
                        dr[1] = SimStartSource.SIM_ON_START;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Three rows for the IN1 stop input: enable, logic and reaction. The same
                // three-row pattern repeats for IN2, IN4 and IN5 below, each with its own enum
                // types. All fall back to disabled, active high, immediate stop.
                case "IN1 Stop":
                    dr = DT.NewRow();
                    dr[0] = "IN1 Stop Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN1StopEnable;
                    }
                    else
                    {
                        dr[1] = IN1StopEnable.STOP_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN1 Stop Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN1StopLogic;
                    }
                    else
                    {
                        dr[1] = IN1StopLogic.STOP_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN1 Stop React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN1StopReact;
                    }
                    else
                    {
                        dr[1] = IN1StopReact.IMMED_STOP;
                    }
                    DT.Rows.Add(dr);
                    break;
                // The IN2 stop rows mirror the IN1 page, reading the IN2 properties and enums.
                case "IN2 Stop":
                    dr = DT.NewRow();
                    dr[0] = "IN2 Stop Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN2StopEnable;
                    }
                    else
                    {
                        dr[1] = IN2StopEnable.STOP_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN2 Stop Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN2StopLogic;
                    }
                    else
                    {
                        dr[1] = IN2StopLogic.STOP_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN2 Stop React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN2StopReact;
                    }
                    else
                    {
                        dr[1] = IN2StopReact.IMMED_STOP;
                    }
                    DT.Rows.Add(dr);
                    break;
                // The IN4 stop rows follow the same pattern. No IN3 stop page is built in this
                // switch.
                case "IN4 Stop":
                    dr = DT.NewRow();
                    dr[0] = "IN4 Stop Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN4StopEnable;
                    }
                    else
                    {
                        dr[1] = IN4StopEnable.STOP_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN4 Stop Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN4StopLogic;
                    }
                    else
                    {
                        dr[1] = IN4StopLogic.STOP_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN4 Stop React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN4StopReact;
                    }
                    else
                    {
                        dr[1] = IN4StopReact.IMMED_STOP;
                    }
                    DT.Rows.Add(dr);
                    break;
                // The IN5 stop rows, the last of the stop-input pages, follow the same three-row
                // layout.
                case "IN5 Stop":
                    dr = DT.NewRow();
                    dr[0] = "IN5 Stop Enable";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN5StopEnable;
                    }
                    else
                    {
                        dr[1] = IN5StopEnable.STOP_DISABLE;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN5 Stop Logic";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN5StopLogic;
                    }
                    else
                    {
                        dr[1] = IN5StopLogic.STOP_ACT_HIGH;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN5 Stop React";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN5StopReact;
                    }
                    else
                    {
                        dr[1] = IN5StopReact.IMMED_STOP;
                    }
                    DT.Rows.Add(dr);

                    break;
                // Eight digital-input filter rows, for ALM, LMT+, LMT-, IN1, IN2, ORG, IN4 and
                // IN5. Each is a DIFilterTime enum and each falls back to DI_FILTER_5us.
                case "DI Filter":
                    dr = DT.NewRow();
                    dr[0] = "ALM Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ALMFilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    // LMT+ reads LMTPFilterTime and the next row reads LMTNFilterTime, the P/N
                    // naming used for the plus and minus limits.
                    dr[0] = "LMT+ Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.LMTPFilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "LMT- Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.LMTNFilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN1 Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN1FilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN2 Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN2FilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    // The ORG filter row sits between IN2 and IN4 in the order rows are added.
                    dr[0] = "ORG Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.ORGFilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN4 Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN4FilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);

                    dr = DT.NewRow();
                    dr[0] = "IN5 Filter Time";
                    if (m_Axis != null && m_Axis.MotionDevice != null)
                    {
                        dr[1] = m_Axis.IN5FilterTime;
                    }
                    else
                    {
                        dr[1] = DIFilterTime.DI_FILTER_5us;
                    }
                    DT.Rows.Add(dr);
                    break;
                // Basic and Advance share one branch that adds no rows, so DT stays empty after
                // the clear at the top, and the description label is blanked.
                case "Basic":
                case "Advance":
                    lblDesp.Text = "";
                    break;
            }

        }
    }
}
