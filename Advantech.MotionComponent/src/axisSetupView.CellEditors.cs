/*
 * Handles clicks on the axis-parameter grid by opening the matching editor for the clicked value
 * cell. On a click in column 1, it reads the parameter name from column 0 of the same row. For
 * named parameters with a fixed set of choices, it fills the shared cmb_Temp combo box with those
 * choices and lays it over the clicked cell. For numeric parameters, it can open a numeric keypad
 * through the TouchBox_UInt, TouchBox_Int or TouchBox_Double helpers and write the result straight
 * into the cell. Most choice lists depend on the current m_Axis property: 0xffff yields only
 * NOT_SUPPORT, and some lists are filtered by a bit map from m_Axis. Any exception is caught and
 * ignored, so the combo box can be left part-way through its update.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Advantech.Motion;


namespace Advantech.MotionComponent
{
    using System.Management;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Works from dataGridView1.CurrentCell rather than from the indices in e, though e is
        /// passed on to the keypad helpers. For list rows, the flag below stays true and the combo
        /// box is shown. Numeric rows and unknown names clear the flag, so the combo stays hidden.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Starts true. Only the numeric cases and the default case set it false, so every enum
            // case that reaches the end of the switch shows the combo box.
            bool isShowCmbTemp = true; //to determine if display cmb_temp after users' clicking into a cell
            // Cleared before the try block, so it is reset on every click, whichever column was
            // clicked and even if a later step throws.
            IsDTInit = false;
            // Everything after this point runs inside a try whose catch is empty. A null current
            // cell or a null cell value therefore ends the handler silently instead of raising an
            // error in the UI.
            try
            {
                // Only the value column (index 1) gets an editor. A click anywhere else goes to
                // the else branch, which hides the combo. If CurrentCell is null, this line throws
                // and the catch swallows it, so the combo keeps its previous visibility.
                if (this.dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    //reset combol_temp state.
                    Rectangle rect = dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex, this.dataGridView1.CurrentCell.RowIndex, false);
                    // The rectangle above is taken with cutOverflow false, so it is the whole cell
                    // even when part of it is scrolled out of view. The list is emptied on every
                    // column-1 click, so it holds only the choices built below for this row;
                    // numeric rows leave it empty.
                    cmb_Temp.Items.Clear();
                    // The switch key is the text in column 0 of the current row. If that cell's
                    // Value is null, ToString throws and the catch ends the handler, with the
                    // combo already cleared but not repositioned.
                    String CellName = dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();
                    // Case labels must match the column-0 text exactly, including case and
                    // spacing. Any text not listed falls through to default, which keeps the combo
                    // hidden.
                    switch (CellName)
                    {
                        // Offers the 32 strings "0" to "31" ({0:d} formats the uint as plain
                        // decimal). There is no 0xffff check here, so this list is never replaced
                        // by NOT_SUPPORT.
                        case "PhyID":
                            // Adds formatted strings rather than enum values, so the combo shows
                            // plain numbers for this row.
                            for (uint i = 0; i < 32; ++i)
                                cmb_Temp.Items.Add(string.Format("{0:d}", i));
                            break;

                        #region enum

                        // Sets the pattern most cases follow: cast the m_Axis property to int and
                        // compare it with 0xffff (65535). If equal, the only item is NOT_SUPPORT.
                        // Otherwise the loop casts each counter value to the enum and adds it,
                        // here 0 to 3. The else pairs with the if, because the for loop, with its
                        // single Add, is the whole if body.
                        case "Pulse In Mode":
                            if ((int)m_Axis.PulseInMode != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseInMode) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseInMode.NOT_SUPPORT);
                            break;
                        // Two choices, enum values 0 and 1, unless PulseInLogic reads 0xffff.
                        case "Pulse In Logic":
                            if ((int)m_Axis.PulseInLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseInLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseInLogic.NOT_SUPPORT);
                            break;
                        // Two PulseInSource choices, values 0 and 1, or NOT_SUPPORT when the
                        // property reads 0xffff.
                        case "Pulse In Source":
                            if ((int)m_Axis.PulseInSource != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseInSource) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseInSource.NOT_SUPPORT);
                            break;
                        // Four PulseInMaxFreq choices, values 0 to 3.
                        case "Pulse In Max Frequency":
                            if ((int)m_Axis.PulseInMaxFreq != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseInMaxFreq)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseInMaxFreq.NOT_SUPPORT);
                            break;
                        // This list is filtered by FtPulseOutModeMap rather than being a plain
                        // range. Bits 0 to 9 are tested, and each set bit i adds the enum value 2
                        // to the power i. Example: a map of 0x05 has bits 0 and 2 set, giving the
                        // values 1 and 4. If none of those ten bits is set, the list ends up
                        // empty.
                        case "Pulse Out Mode":
                            if ((int)m_Axis.PulseOutMode != 0xffff)
                            {
                                // The loop stops at bit 9, so any bit above 9 in the map is
                                // ignored.
                                for (uint i = 0; i < 10; ++i)
                                {
                                    // The shift count is cast to Int32 because C# shift operators
                                    // take an int count. Math.Pow returns a double, and the
                                    // explicit cast turns it into the enum value; 2 to the power i
                                    // is exact for i up to 9.
                                    if (((m_Axis.FtPulseOutModeMap >> (Int32)i) & 0x01) == 1)
                                        cmb_Temp.Items.Add((Advantech.Motion.PulseOutMode)(Math.Pow(2, i)));
                                }
                            }
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseOutMode.NOT_SUPPORT);
                            break;
                        // Two AlarmLogic choices, values 0 and 1.
                        case "Alarm Logic":
                            if ((int)m_Axis.AlarmLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.AlarmLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.AlarmLogic.NOT_SUPPORT);
                            break;
                        // The support check reads AlarmCommErrorEnable, but the choices use the
                        // AlarmEnable enum, the same type as the next case.
                        case "Alarm Comm Err Enable":
                            if ((int)m_Axis.AlarmCommErrorEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.AlarmEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.AlarmEnable.NOT_SUPPORT);
                            break;
                        // Two AlarmEnable choices, gated on m_Axis.AlarmEnable.
                        case "Alarm Enable":
                            if ((int)m_Axis.AlarmEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.AlarmEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.AlarmEnable.NOT_SUPPORT);
                            break;
                        // Two AlarmReact choices, values 0 and 1.
                        case "Alarm React":
                            if ((int)m_Axis.AlarmReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.AlarmReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.AlarmReact.NOT_SUPPORT);
                            break;
                        // Each IN1 Stop case from here down offers two values of its own enum, or
                        // NOT_SUPPORT when its m_Axis property reads 0xffff.
                        case "IN1 Stop Logic":
                            if ((int)m_Axis.IN1StopLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN1StopLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN1StopLogic.NOT_SUPPORT);
                            break;
                        // Two IN1StopEnable choices, values 0 and 1.
                        case "IN1 Stop Enable":
                            if ((int)m_Axis.IN1StopEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN1StopEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN1StopEnable.NOT_SUPPORT);
                            break;
                        // Two IN1StopReact choices, values 0 and 1.
                        case "IN1 Stop React":
                            if ((int)m_Axis.IN1StopReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN1StopReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN1StopReact.NOT_SUPPORT);
                            break;
                        // The IN2 Stop cases follow the same two-value pattern, each gated on its
                        // own IN2 property.
                        case "IN2 Stop Logic":
                            if ((int)m_Axis.IN2StopLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN2StopLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN2StopLogic.NOT_SUPPORT);
                            break;
                        // Two IN2StopEnable choices.
                        case "IN2 Stop Enable":
                            if ((int)m_Axis.IN2StopEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN2StopEnable) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN2StopEnable.NOT_SUPPORT);
                            break;
                        // Two IN2StopReact choices.
                        case "IN2 Stop React":
                            if ((int)m_Axis.IN2StopReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN2StopReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN2StopReact.NOT_SUPPORT);
                            break;
                        // The IN4 Stop cases: two values each, gated on the matching IN4 property.
                        case "IN4 Stop Logic":
                            if ((int)m_Axis.IN4StopLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN4StopLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN4StopLogic.NOT_SUPPORT);
                            break;
                        // Two IN4StopEnable choices.
                        case "IN4 Stop Enable":
                            if ((int)m_Axis.IN4StopEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN4StopEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN4StopEnable.NOT_SUPPORT);
                            break;
                        // Two IN4StopReact choices.
                        case "IN4 Stop React":
                            if ((int)m_Axis.IN4StopReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN4StopReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN4StopReact.NOT_SUPPORT);
                            break;
                        // The IN5 Stop cases: two values each, gated on the matching IN5 property.
                        case "IN5 Stop Logic":
                            if ((int)m_Axis.IN5StopLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN5StopLogic) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN5StopLogic.NOT_SUPPORT);
                            break;
                        // Two IN5StopEnable choices.
                        case "IN5 Stop Enable":
                            if ((int)m_Axis.IN5StopEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN5StopEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN5StopEnable.NOT_SUPPORT);
                            break;
                        // Two IN5StopReact choices.
                        case "IN5 Stop React":
                            if ((int)m_Axis.IN5StopReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.IN5StopReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.IN5StopReact.NOT_SUPPORT);
                            break;
                        // The row label says Inp, but the choices come from the InPositionEnable
                        // enum, gated on InpEnable.
                        case "Inp Enable":
                            if ((int)m_Axis.InpEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.InPositionEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.InPositionEnable.NOT_SUPPORT);
                            break;
                        // Two InPositionLogic choices, gated on InpLogic.
                        case "Inp Logic":
                            if ((int)m_Axis.InpLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.InPositionLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.InPositionLogic.NOT_SUPPORT);
                            break;
                        // Two ERCLogic choices, values 0 and 1.
                        case "Erc Logic":
                            if ((int)m_Axis.ErcLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ERCLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ERCLogic.NOT_SUPPORT);
                            break;
                        // Eight ERCOnTime choices, values 0 to 7, the longest plain range among
                        // the enum rows.
                        case "Erc On Time":
                            if ((int)m_Axis.ErcOnTime != 0xffff)
                                for (uint i = 0; i < 8; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ERCOnTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ERCOnTime.NOT_SUPPORT);
                            break;
                        // Four ERCOffTime choices, values 0 to 3.
                        case "Erc Off Time":
                            if ((int)m_Axis.ErcOffTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ERCOffTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ERCOffTime.NOT_SUPPORT);
                            break;
                        // Filtered by bits 0 to 2 of FtErcEnableModeMap, but each set bit i adds
                        // the value i + 1, not a power of two. Value 0 is then always appended.
                        // Example: a map of 0b101 gives 1, 3 and then 0.
                        case "Erc Enable Mode":
                            if ((int)m_Axis.ErcEnableMode != 0xffff)
                            {
                                for (uint i = 0; i < 3; ++i)
                                {
                                    // The bit test matches the other map-filtered cases; only the
                                    // value added differs (i + 1).
                                    if (((m_Axis.FtErcEnableModeMap >> (Int32)i) & 0x01) == 1)
                                        cmb_Temp.Items.Add((Advantech.Motion.ERCModeEnable)(i + 1));
                                }
                                // Value 0 is added after the filtered entries, so it always
                                // appears last and is present even when no map bit is set.
                                cmb_Temp.Items.Add((Advantech.Motion.ERCModeEnable)0);
                            }
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ERCModeEnable.NOT_SUPPORT);
                            break;
                        // Two RstLogic choices, values 0 and 1.
                        case "Rst Logic":
                            if ((int)m_Axis.RstLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.RstLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.RstLogic.NOT_SUPPORT);
                            break;
                        // The Sd rows (enable, logic, react, latch) each offer two values of their
                        // own enum.
                        case "Sd Enable":
                            if ((int)m_Axis.SdEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SDEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SDEnable.NOT_SUPPORT);
                            break;
                        // Two SDLogic choices.
                        case "Sd Logic":
                            if ((int)m_Axis.SdLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SDLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SDLogic.NOT_SUPPORT);
                            break;
                        // Two SDReact choices.
                        case "Sd React":
                            if ((int)m_Axis.SdReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SDReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SDReact.NOT_SUPPORT);
                            break;
                        // Two SDLatch choices.
                        case "Sd Latch":
                            if ((int)m_Axis.SdLatch != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SDLatch)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SDLatch.NOT_SUPPORT);
                            break;
                        // The label says HLMT, but the support check reads m_Axis.ElReact.
                        case "HLMT React":
                            if ((int)m_Axis.ElReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtReact.NOT_SUPPORT);
                            break;
                        // Gated on ElLogic, with two HLmtLogic choices.
                        case "HLMT Logic":
                            if ((int)m_Axis.ElLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtLogic.NOT_SUPPORT);
                            break;
                        // The plus and minus limit logic rows reuse the HLmtLogic enum but check
                        // different properties: PelLogic here, MelLogic in the next case.
                        case "HLMT+ Logic":
                            if ((int)m_Axis.PelLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtLogic.NOT_SUPPORT);
                            break;
                        // Gated on MelLogic, with the same two HLmtLogic choices.
                        case "HLMT- Logic":
                            if ((int)m_Axis.MelLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtLogic.NOT_SUPPORT);
                            break;
                        // The three HLMT enable rows all list HLmtEnable values 0 and 1. They
                        // differ only in the property checked: ElEnable, PelEnable and MelEnable.
                        case "HLMT Enable":
                            if ((int)m_Axis.ElEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        // Gated on PelEnable.
                        case "HLMT+ Enable":
                            if ((int)m_Axis.PelEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        // Gated on MelEnable.
                        case "HLMT- Enable":
                            if ((int)m_Axis.MelEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        // The minus row checks MelToleranceEnable and the plus row checks
                        // PelToleranceEnable; both offer HLmtToleranceEnable values 0 and 1.
                        case "HLMT- Tolerance Enable":
                            if ((int)m_Axis.MelToleranceEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtToleranceEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // Gated on PelToleranceEnable.
                        case "HLMT+ Tolerance Enable":
                            if ((int)m_Axis.PelToleranceEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HLmtToleranceEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // Both SLMT enable rows use the SwLmtEnable enum, gated on SwMelEnable
                        // here and SwPelEnable next.
                        case "SLMT Mel Enable":
                            if ((int)m_Axis.SwMelEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtEnable.NOT_SUPPORT);
                            break;
                        // Gated on SwPelEnable.
                        case "SLMT Pel Enable":
                            if ((int)m_Axis.SwPelEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtEnable.NOT_SUPPORT);
                            break;
                        // Gated on SwMelToleranceEnable, with two SwLmtToleranceEnable choices.
                        case "SLMT- Tolerance Enable":
                            if ((int)m_Axis.SwMelToleranceEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtToleranceEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // Gated on SwPelToleranceEnable.
                        case "SLMT+ Tolerance Enable":
                            if ((int)m_Axis.SwPelToleranceEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtToleranceEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // SLMTP maps to SwPelReact and SLMTN to SwMelReact; both offer SwLmtReact
                        // values 0 and 1.
                        case "SLMTP React":
                            if ((int)m_Axis.SwPelReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtReact.NOT_SUPPORT);
                            break;
                        // Gated on SwMelReact.
                        case "SLMTN React":
                            if ((int)m_Axis.SwMelReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SwLmtReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SwLmtReact.NOT_SUPPORT);
                            break;
                        // Four HomeExSwitchMode choices, values 0 to 3.
                        case "Home Ex Switch Mode":
                            if ((int)m_Axis.HomeExSwitchMode != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HomeExSwitchMode)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HomeExSwitchMode.NOT_SUPPORT);
                            break;
                        // Two ORGLogic choices.
                        case "ORG Logic":
                            if ((int)m_Axis.OrgLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ORGLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ORGLogic.NOT_SUPPORT);
                            break;
                        // Two ORGReact choices.
                        case "ORG React":
                            if ((int)m_Axis.OrgReact != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ORGReact)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ORGReact.NOT_SUPPORT);
                            break;
                        // Two EZLogic choices.
                        case "EZ Logic":
                            if ((int)m_Axis.EzLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.EZLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.EZLogic.NOT_SUPPORT);
                            break;
                        // The choices come from the HomeReset enum, gated on HomeResetEnable.
                        case "Home Reset Enable":
                            if ((int)m_Axis.HomeResetEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.HomeReset)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.HomeReset.NOT_SUPPORT);
                            break;
                        // Two BacklashEnable choices.
                        case "Backlash Enable":
                            if ((int)m_Axis.BacklashEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.BacklashEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.BacklashEnable.NOT_SUPPORT);
                            break;
                        // Two VIBRAEnable choices, gated on VibrationEnable.
                        case "Vibration Enable":
                            if ((int)m_Axis.VibrationEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.VIBRAEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.VIBRAEnable.NOT_SUPPORT);
                            break;
                        // Filtered by bits 0 to 3 of FtExtMasterSrcMap, and each set bit i adds
                        // the plain value i. Example: a map of 0b1010 gives 1 and 3. Unlike the
                        // Erc and Simulate rows, no 0 is appended, so the list can be empty.
                        case "Ext Master Src":
                            if ((int)m_Axis.ExtMasterSrc != 0xffff)
                            {
                                for (uint i = 0; i < 4; ++i)
                                {
                                    // This shift uses the same Int32 cast as the other map tests.
                                    if (((m_Axis.FtExtMasterSrcMap >> (Int32)i) & 0x01) == 1)
                                        cmb_Temp.Items.Add((Advantech.Motion.ExtMasterSrc)i);
                                }
                            }
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ExtMasterSrc.NOT_SUPPORT);
                            break;
                        // Two ExtSelEnable choices.
                        case "Ext Sel Enable":
                            if ((int)m_Axis.ExtSelEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ExtSelEnable) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ExtSelEnable.NOT_SUPPORT);
                            break;
                        // Four ExtPulseInMode choices, values 0 to 3.
                        case "Ext Pulse In Mode":
                            if ((int)m_Axis.ExtPulseInMode != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.ExtPulseInMode)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.ExtPulseInMode.NOT_SUPPORT);
                            break;
                        // Two AuxOutEnable choices.
                        case "AuxOut Enable":
                            if ((int)m_Axis.AuxOutEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.AuxOutEnable) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.AuxOutEnable.NOT_SUPPORT);
                            break;
                        // Two GenDoEnable choices.
                        case "GenDo Enable":
                            if ((int)m_Axis.GenDoEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.GenDoEnable) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.GenDoEnable.NOT_SUPPORT);
                            break;
                        // Two CmpSource choices, gated on CompareSource.
                        case "Compare Source":
                            if ((int)m_Axis.CompareSource != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CmpSource)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpSource.NOT_SUPPORT);
                            break;
                        // Four CmpMethod choices, values 0 to 3.
                        case "Compare Method":
                            if ((int)m_Axis.CompareMethod != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CmpMethod) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpMethod.NOT_SUPPORT);
                            break;
                        // Two CmpPulseMode choices.
                        case "Compare Pulse Mode":
                            if ((int)m_Axis.ComparePulseMode != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CmpPulseMode)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpPulseMode.NOT_SUPPORT);
                            break;
                        // The items are not cast directly: each is whatever
                        // GlobalCS.ConvertLatchEnumValue returns for the enum type and the index 0
                        // or 1. The loop counter is Int32 here, unlike the uint counters of the
                        // direct-cast cases.
                        case "Compare Pulse Logic":
                            if ((int)m_Axis.ComparePulseLogic != 0xffff)
                                for (Int32 i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.CmpPulseLogic),i));
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpPulseLogic.NOT_SUPPORT);
                            break;
                        // Eight items, for indices 0 to 7, built through
                        // GlobalCS.ConvertLatchEnumValue for CmpPulseWidth.
                        case "Compare Pulse Width":
                            if ((int)m_Axis.ComparePulseWidth != 0xffff)
                                for (Int32 i = 0; i < 8; ++i)
                                    cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.CmpPulseWidth),i));
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpPulseWidth.NOT_SUPPORT);
                            break;
                        // Two CmpEnable choices, built by direct cast.
                        case "Compare Enable":
                            if ((int)m_Axis.CompareEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CmpEnable) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CmpEnable.NOT_SUPPORT);
                            break;
                        // The Latch Enable, Latch Logic and Latch Buf Enable rows each build two
                        // items through GlobalCS.ConvertLatchEnumValue, with the usual 0xffff
                        // check.
                        case "Latch Enable":
                            if ((int)m_Axis.LatchEnable != 0xffff)
                                for (Int32 i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchEnable),i));
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.LatchEnable.NOT_SUPPORT);
                            break;
                        // Two items through GlobalCS.ConvertLatchEnumValue for LatchLogic.
                        case "Latch Logic":
                            if ((int)m_Axis.LatchLogic != 0xffff)
                                for (Int32 i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchLogic),i));
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.LatchLogic.NOT_SUPPORT);
                            break;
                        // Two items through GlobalCS.ConvertLatchEnumValue for LatchBufEnable.
                        case "Latch Buf Enable":
                            if ((int)m_Axis.LatchBufEnable != 0xffff)
                                for (Int32 i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufEnable),i));
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.LatchBufEnable.NOT_SUPPORT);
                            break;
                        // Has no 0xffff check. Both LatchBufSource values are always offered, and
                        // NOT_SUPPORT never appears for this row.
                        case "Latch Buf Source":
                            for (uint i = 0; i < 2; ++i)
                                cmb_Temp.Items.Add((Advantech.Motion.LatchBufSource)i);
                            break;
                        // Has no support check. Indices 0 to 7 go through
                        // GlobalCS.ConvertLatchEnumValue.
                        case "Latch Buf AxisID":
                            for (Int32 i = 0; i < 8; ++i)
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufAxisID),i));
                            break;
                        // Has no support check. Indices 0 to 2 go through
                        // GlobalCS.ConvertLatchEnumValue.
                        case "Latch Buf Edge":
                            for (Int32 i = 0; i < 3; ++i)
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufEdge),i));
                            break;
                        // A numeric row that first tests the cell's text. If it is exactly
                        // "NOT_SUPPORT", the cell is set read-only, and nothing in this handler
                        // clears that flag later. This relies on sender being the DataGridView; a
                        // null Value throws into the catch.
                        case "Latch Buf Min Dist":
                            if (((DataGridView)sender).CurrentCell.Value.ToString() == "NOT_SUPPORT")
                                ((DataGridView)sender).CurrentCell.ReadOnly = true;
                            // The keypad opens only while ShowNumKeypad is true. Otherwise nothing
                            // is written here, and the combo still stays hidden.
                            if (this.ShowNumKeypad)
                            {
                                // Starts at 0 because it is passed by ref. The cell receives it
                                // only when TouchBox_UInt returns true; on false the cell keeps
                                // its old value.
                                uint value = 0;
                                if (this.TouchBox_UInt(sender, e, ref value))
                                    this.dataGridView1.CurrentCell.Value = value;
                            }
                            // No list was built for this row, so the combo must stay hidden.
                            isShowCmbTemp = false;
                            break;
                        // The CamDO rows each offer two values of their own enum, gated on the
                        // matching CamDO property.
                        case "CamDO Enable":
                            if ((int)m_Axis.CamDOEnable != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CamDOEnable)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CamDOEnable.NOT_SUPPORT);
                            break;
                        // Two CamDOLogic choices.
                        case "CamDO Logic":
                            if ((int)m_Axis.CamDOLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CamDOLogic) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CamDOLogic.NOT_SUPPORT);
                            break;
                        // The label says Compare Source; the check reads CamDOCmpSrc.
                        case "CamDO Compare Source":
                            if ((int)m_Axis.CamDOCmpSrc != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CamDOCmpSrc)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CamDOCmpSrc.NOT_SUPPORT);
                            break;
                        // Two CamDOMode choices.
                        case "CamDO Mode":
                            if ((int)m_Axis.CamDOMode != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CamDOMode)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CamDOMode.NOT_SUPPORT);
                            break;
                        // Gated on CamDODir, with two CamDODir choices.
                        case "CamDO Direction":
                            if ((int)m_Axis.CamDODir != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.CamDODir) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.CamDODir.NOT_SUPPORT);
                            break;
                        // Filtered by all 32 bits of FtSimStartSourceMap. Each set bit i adds 2 to
                        // the power i, and 0 is then always appended. Example: a map of 0x3 gives
                        // 1, 2 and then 0.
                        case "Simulate Start Source":
                            if ((int)m_Axis.SimStartSource != 0xffff)
                            {
                                for (uint i = 0; i < 32; ++i)
                                {
                                    // The same shift-and-mask test as Pulse Out Mode, but over
                                    // bits 0 to 31.
                                    if (((m_Axis.FtSimStartSourceMap >> (Int32)i) & 0x01) == 1)
                                        cmb_Temp.Items.Add((Advantech.Motion.SimStartSource)(Math.Pow(2, i)));
                                }
                                // Value 0 goes last, after the filtered entries, and is present
                                // even when the map is 0.
                                cmb_Temp.Items.Add((Advantech.Motion.SimStartSource)0);
                            }
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SimStartSource.NOT_SUPPORT);
                            break;
                        // Every Filter Time row from here lists the same four DIFilterTime values,
                        // 0 to 3, differing only in which m_Axis property is checked for 0xffff.
                        case "ALM Filter Time":
                            if ((int)m_Axis.ALMFilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on LMTPFilterTime.
                        case "LMT+ Filter Time":
                            if ((int)m_Axis.LMTPFilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on LMTNFilterTime.
                        case "LMT- Filter Time":
                            if ((int)m_Axis.LMTNFilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on IN1FilterTime.
                        case "IN1 Filter Time":
                            if ((int)m_Axis.IN1FilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on IN2FilterTime.
                        case "IN2 Filter Time":
                            if ((int)m_Axis.IN2FilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on ORGFilterTime.
                        case "ORG Filter Time":
                            if ((int)m_Axis.ORGFilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on IN4FilterTime.
                        case "IN4 Filter Time":
                            if ((int)m_Axis.IN4FilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Gated on IN5FilterTime.
                        case "IN5 Filter Time":
                            if ((int)m_Axis.IN5FilterTime != 0xffff)
                                for (uint i = 0; i < 4; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // Two PulseOutReverse choices.
                        case "Pulse Out Reverse":
                            if ((int)m_Axis.PulseOutReverse != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseOutReverse) i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.PulseOutReverse.NOT_SUPPORT);
                            break;
                        // Two SvOnLogic choices, values 0 and 1.
                        case "SvOn Logic":
                            if ((int)m_Axis.SvOnLogic != 0xffff)
                                for (uint i = 0; i < 2; ++i)
                                    cmb_Temp.Items.Add((Advantech.Motion.SvOnLogic)i);
                            else
                                cmb_Temp.Items.Add(Advantech.Motion.SvOnLogic.NOT_SUPPORT);
                            break;
                        #endregion

                        #region uint
                        // All these labels share one body: an unsigned keypad value written as a
                        // uint, and no combo box.
                        case "PPU":
                        case "Module Range":
                        case "Backlash Pulses":
                        case "Backlash Velocity":
                        case "Vibration Reverse Time":
                        case "Vibration Forward Time":
                        case "Ext Preset Num":
                        case "Ext Pulse Num":
                        case "AuxOut Time":
                        case "CamDO Low Limit":
                        case "CamDO High Limit":
                        case "Latch Buf Event Num":
                        case "Home Offset Distance":
                        case "Home offset Velocity":
                        case "Compare Pulse Width Ex":
                        case "HLMT- Tolerance Value":
                        case "HLMT+ Tolerance Value":
                        case "SLMT- Tolerance Value":
                        case "SLMT+ Tolerance Value":
                        case "PPU Denominator":
                        case "Jog VLTime":
                        case "Home Adjust Time":
                            // Without the keypad setting, this row only gets its combo hidden; the
                            // cell is not changed here.
                            if (this.ShowNumKeypad)
                            {
                                // Passed by ref. The cell is overwritten only when TouchBox_UInt
                                // returns true.
                                uint value = 0;
                                if (this.TouchBox_UInt(sender, e, ref value))
                                    this.dataGridView1.CurrentCell.Value = value;
                            }
                            // Keeps the emptied combo hidden over this numeric cell.
                            isShowCmbTemp = false;
                            break;
                        #endregion

                        #region Int
                        // The two SLMT value rows use TouchBox_Int, so the keypad path can store
                        // signed values.
                        case "SLMTN Value":
                        case "SLMTP Value":
                            if (this.ShowNumKeypad)
                            {
                                // Written to the cell only when TouchBox_Int returns true.
                                int value = 0;
                                if (this.TouchBox_Int(sender, e, ref value))
                                    this.dataGridView1.CurrentCell.Value = value;
                            }
                            // Numeric row, so the combo stays hidden.
                            isShowCmbTemp = false;
                            break;
                        #endregion

                        #region double
                        // Real-valued rows, including Max Error Count, go through TouchBox_Double
                        // and store a double.
                        case "Max Velocity":
                        case "Max Acc":
                        case "Max Dec":
                        case "Vel Low":
                        case "Vel High":
                        case "Acc":
                        case "Dec":
                        case "Home Cross Distance":
                        case "Kill Dec":
                        case "Jog VelLow":
                        case "Jog VelHigh":
                        case "Jog Acc":
                        case "Jog Dec":
                        case "Home Vel Low":
                        case "Home Vel High":
                        case "Home Acc":
                        case "Home Dec":
                        case "Max Error Count":
                            // Gated on ShowNumKeypad, like the other numeric groups.
                            if (this.ShowNumKeypad)
                            {
                                double value = 0;
                                // The cell receives the double only when the helper returns true.
                                if (this.TouchBox_Double(sender, e, ref value))
                                    this.dataGridView1.CurrentCell.Value = value;
                            }
                            // Numeric row, so the combo stays hidden.
                            isShowCmbTemp = false;
                            break;
                            #endregion
                        #region uint
                        // The jerk rows take an unsigned keypad value but store only 0 or 1. Any
                        // entry of 1 or more becomes 1, for example 5 becomes 1, and 0 stays 0.
                        case "Max Jerk":
                        case "Jerk":
                        case "Jog Jerk":
                        case "Home Jerk":
                            if (this.ShowNumKeypad)
                            {
                                uint value = 0;
                                // Nothing is stored unless TouchBox_UInt returns true.
                                if (this.TouchBox_UInt(sender, e, ref value))
                                {
                                    // The stored 1 and 0 are int literals, so the cell gets a
                                    // boxed int, not the uint the keypad returned.
                                    if (value >= 1)
                                        this.dataGridView1.CurrentCell.Value = 1;
                                    else
                                        this.dataGridView1.CurrentCell.Value = 0;
                                }
                            }
                            // Numeric row, so the combo stays hidden.
                            isShowCmbTemp = false;
                            break;
                            #endregion
                        // Any parameter name not listed above gets no editor: the combo is hidden
                        // and no keypad opens.
                        default:
                            isShowCmbTemp = false;
                            break;
                    }
                    // Runs after the switch, so for keypad rows it picks up the value just
                    // written. Text is set even when the combo will stay hidden. A null cell Value
                    // throws here into the catch, before the combo is moved or its visibility
                    // updated.
                    cmb_Temp.Text = dataGridView1.CurrentCell.Value.ToString();
                    // The rectangle is relative to the grid and covers the full cell (cutOverflow
                    // false). The four assignments lay the combo exactly over the clicked value
                    // cell.
                    cmb_Temp.Left = rect.Left;
                    cmb_Temp.Top = rect.Top;
                    cmb_Temp.Width = rect.Width;
                    cmb_Temp.Height = rect.Height;
                    // The combo is shown only for rows that built a list; numeric rows and unknown
                    // names leave it hidden.
                    cmb_Temp.Visible = isShowCmbTemp;
                }
                else
                {
                    // A click outside column 1 only hides the combo; its items and text from the
                    // last list row are kept.
                    cmb_Temp.Visible = false;
                }
            }
            catch
            {
                // Swallows every exception from the steps above. The UI stays in whatever state
                // the last successful statement left it.
                ;//do nothing.
            }
        }

    }


}
