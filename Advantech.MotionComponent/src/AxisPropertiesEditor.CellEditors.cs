/*
 * Clicking the value column of the axis property grid opens an editor picked by the property name
 * in column 0 of that row. List rows clear and refill one shared combo box, cmb_Temp. The values
 * come in one of three ways: every enum value below a sentinel member, only the values whose bit
 * is set in an m_Axis feature map, or whatever GlobalCS.ConvertLatchEnumValue returns. Every enum
 * list ends with NOT_SUPPORT. Numeric rows pass the cell to a GlobalCS keypad variant instead and
 * keep the combo hidden. After the switch the combo takes the cell's text, is laid over the cell
 * and focused, and is shown or hidden by showDropDown. Clicks in any other column hide it, and any
 * exception ends the handler silently.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Media;
using System.Runtime.InteropServices;
using Advantech.Motion;
namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : Form, IMessageFilter
    {
        #region Axis Properties Datagridview

        /// <summary>
        /// Runs on any click in dataGridView1 but works from CurrentCell, not from the mouse
        /// position, so it edits whichever cell the grid has made current by the time Click fires.
        /// If CurrentCell is null, for instance in an empty grid, the first property access throws.
        /// The empty catch at the end then stops the handler and leaves the combo as it was.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            // Starts true, so each list-filling case shows the combo without setting anything.
            // Each keypad case and the default case clear it. It is read once, when Visible is
            // assigned after the switch.
            bool showDropDown = true;
            // Everything runs inside this try, including the Value.ToString calls that throw on a
            // null cell value. A throw part-way through leaves cmb_Temp in whatever state the
            // completed steps gave it, for example already cleared or refilled but not yet moved
            // over the new cell.
            try
            {
                // Only column 1 is handled here. The row label is read from column 0 below, so the
                // grid is expected to hold name and value pairs with the editable value in the
                // second column.
                if (dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    // The rectangle is in dataGridView1's client coordinates. With cutOverflow set
                    // to false it covers the whole cell even when part of it is scrolled out of
                    // view, so the combo gets the cell's full size. These coordinates only match
                    // the cell if cmb_Temp sits in the same coordinate space as the grid's client
                    // area.
                    Rectangle recCell = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
                    // cmb_Temp is one control shared by every row, so the previous row's options
                    // are dropped before new ones go in; otherwise lists from different properties
                    // would pile up. Keypad rows and unmatched labels are left with an empty list.
                    cmb_Temp.Items.Clear();
                    // The switch key is the exact text in column 0, compared case-sensitively. A
                    // label that differs by one space or by letter case falls through to default
                    // and gets no editor. A null name cell throws here and the catch swallows it.
                    string szName = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();
                    #region 
                    // Four patterns appear below: a full enum range below a sentinel member, a
                    // range filtered bit by bit through an m_Axis feature map, a list built by
                    // GlobalCS.ConvertLatchEnumValue, and a keypad call. Several labels share one
                    // enum type, so a new row usually copies the case of a sibling with the same
                    // type and pattern.
                    switch (szName)
                    {
                        //####Axis Properties
                        #region 
                        case ("UseDesignValue"):
                            // The two items are the strings "True" and "False" from
                            // Boolean.ToString. They match a cell whose text was produced the same
                            // way, and the comparison is case-sensitive.
                            cmb_Temp.Items.Add(true.ToString());
                            cmb_Temp.Items.Add(false.ToString());
                            break;
                        case ("PhyID"):
                            // A fixed range of 32 IDs, 0 through 31, added as plain decimal
                            // strings rather than enum values; the {0:d} format on a uint gives
                            // digits only, so 7 becomes "7".
                            for (uint i = 0; i < 32; i++)
                            {
                                cmb_Temp.Items.Add(string.Format("{0:d}", i));
                            }
                            break;
                        case ("Pulse In Mode"):
                            // This is the plain enum pattern. Each integer from 0 up to one below
                            // the Unknown member is cast to the enum and added, which relies on
                            // the members being numbered 0, 1, 2 and so on up to Unknown. An
                            // integer with no named member would show as bare digits, because an
                            // enum cast does not check the value. If Unknown were 3, the list
                            // would be 0, 1, 2 and then NOT_SUPPORT.
                            for (uint i = 0; i < (uint)Advantech.Motion.PulseInMode.Unknown; i++)
                            {
                                // Each item is a boxed enum value, not a string, so code that
                                // later reads the chosen item gets a PulseInMode object. The combo
                                // shows the member name through ToString.
                                cmb_Temp.Items.Add((Advantech.Motion.PulseInMode)i);
                            }
                            // NOT_SUPPORT is added after the loop, so it is the last entry
                            // whatever its numeric value, and the loop bound never has to reach
                            // it.
                            cmb_Temp.Items.Add(Advantech.Motion.PulseInMode.NOT_SUPPORT);
                            break;
                        case ("Pulse In Logic"):
                            // Same range-plus-NOT_SUPPORT pattern. The bound is this enum's own
                            // Unknown member, so each enum's list length is worked out separately,
                            // even where the cases look identical.
                            for (uint i = 0; i < (uint)Advantech.Motion.PulseInLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.PulseInLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.PulseInLogic.NOT_SUPPORT);
                            break;
                        case ("Pulse In Source"):
                            for (uint i = 0; i < (uint)Advantech.Motion.PulseInSource.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.PulseInSource)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.PulseInSource.NOT_SUPPORT);
                            break;
                        case ("Pulse In Max Frequency"):
                            // Frequency choices are listed as enum members, not typed in, so only
                            // the values the enum names can be picked from this list.
                            for (uint i = 0; i < (uint)Advantech.Motion.PulseInMaxFreq.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.PulseInMaxFreq)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.PulseInMaxFreq.NOT_SUPPORT);
                            break;
                        case ("Pulse Out Mode"):
                            // Unlike the plain enums, this list depends on the axis. Each i is a
                            // bit position in m_Axis.FtPulseOutModeMap, and only set bits add an
                            // entry. The PulseOutMode.Unknown member doubles as the number of bits
                            // tested.
                            for (uint i = 0; i < (uint)Advantech.Motion.PulseOutMode.Unknown; i++)
                            {
                                // The shift binds tighter than the &, so this reads (map >> i) &
                                // 1, which is bit i of the feature map.
                                if ((m_Axis.FtPulseOutModeMap >> (int)i & 1) == 1)
                                {
                                    // A set bit i becomes the enum value 2 to the power i, so the
                                    // enum is treated as one flag per bit. For example, a map of 5
                                    // (binary 101) adds the values 1 and 4. Math.Pow returns a
                                    // double, and for bit positions below 32 it converts exactly
                                    // to uint.
                                    cmb_Temp.Items.Add((Advantech.Motion.PulseOutMode)(uint)Math.Pow(2.0, (double)i));
                                }
                            }
                            // NOT_SUPPORT is added even when no bit in the map is set, so an axis
                            // with an all-clear map still gets a one-item list.
                            cmb_Temp.Items.Add(Advantech.Motion.PulseOutMode.NOT_SUPPORT);
                            break;
                        case ("PPU"):
                            // UInt keypad: whole, non-negative values only. showDropDown is cleared so the
                            // drop-down stays hidden while the keypad edits the cell.
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // This row and the other keypad rows below follow the PPU pattern: the
                        // cell goes to a GlobalCS keypad and the combo stays hidden. The variant
                        // sets the number type: Int only for SLMTN Value and SLMTP Value; Double
                        // for Max Velocity, Max Acc, Max Dec, Vel Low, Vel High, Acc and Dec; UInt
                        // for the rest.
                        case "Module Range":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // The alarm rows use their own enums, each bounded by its Unknown member,
                        // and list every value the enum names without consulting an axis feature
                        // map.
                        case "Alarm Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.AlarmLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.AlarmLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.AlarmLogic.NOT_SUPPORT);
                            break;
                        case "Alarm Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.AlarmEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.AlarmEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.AlarmEnable.NOT_SUPPORT);
                            break;
                        // This row reuses the AlarmEnable enum from the row above, so both rows
                        // offer identical lists, and a change to AlarmEnable affects both.
                        case "Alarm Comm Err Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.AlarmEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.AlarmEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.AlarmEnable.NOT_SUPPORT);
                            break;
                        case "Alarm React":
                            for (uint i = 0; i < (uint)Advantech.Motion.AlarmReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.AlarmReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.AlarmReact.NOT_SUPPORT);
                            break;
                        // The IN1, IN2, IN4 and IN5 stop rows each have their own Logic, Enable
                        // and React enums. Each list's length therefore follows that input's own
                        // Unknown member, even though the cases are written alike.
                        case "IN1 Stop Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN1StopLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN1StopLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN1StopLogic.NOT_SUPPORT);
                            break;
                        case "IN1 Stop Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN1StopEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN1StopEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN1StopEnable.NOT_SUPPORT);
                            break;
                        case "IN1 Stop React":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN1StopReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN1StopReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN1StopReact.NOT_SUPPORT);
                            break;
                        // The IN2 cases follow the IN1 layout but use the IN2 enum types, so a new
                        // value added to one input's enum does not appear in another input's list.
                        case "IN2 Stop Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN2StopLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN2StopLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN2StopLogic.NOT_SUPPORT);
                            break;
                        case "IN2 Stop Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN2StopEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN2StopEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN2StopEnable.NOT_SUPPORT);
                            break;
                        case "IN2 Stop React":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN2StopReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN2StopReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN2StopReact.NOT_SUPPORT);
                            break;
                        // The IN4 cases use the IN4 enum types in the same Logic, Enable and React
                        // order as the other inputs.
                        case "IN4 Stop Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN4StopLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN4StopLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN4StopLogic.NOT_SUPPORT);
                            break;
                        case "IN4 Stop Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN4StopEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN4StopEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN4StopEnable.NOT_SUPPORT);
                            break;
                        case "IN4 Stop React":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN4StopReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN4StopReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN4StopReact.NOT_SUPPORT);
                            break;
                        // The IN5 cases close the stop-input group with the IN5 enum types. No
                        // case in this switch matches an IN3 label, so such a label would reach
                        // default.
                        case "IN5 Stop Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN5StopLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN5StopLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN5StopLogic.NOT_SUPPORT);
                            break;
                        case "IN5 Stop Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN5StopEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN5StopEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN5StopEnable.NOT_SUPPORT);
                            break;
                        case "IN5 Stop React":
                            for (uint i = 0; i < (uint)Advantech.Motion.IN5StopReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.IN5StopReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.IN5StopReact.NOT_SUPPORT);
                            break;
                        // The in-position rows list their enums in full; nothing here filters them
                        // by what the axis reports.
                        case "Inp Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.InPositionEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.InPositionEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.InPositionEnable.NOT_SUPPORT);
                            break;
                        case "Inp Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.InPositionLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.InPositionLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.InPositionLogic.NOT_SUPPORT);
                            break;
                        // Each ERC logic and timing row lists its enum in full, 0 up to Unknown,
                        // followed by NOT_SUPPORT.
                        case "Erc Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.ERCLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ERCLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ERCLogic.NOT_SUPPORT);
                            break;
                        case "Erc On Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.ERCOnTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ERCOnTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ERCOnTime.NOT_SUPPORT);
                            break;
                        case "Erc Off Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.ERCOffTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ERCOffTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ERCOffTime.NOT_SUPPORT);
                            break;
                        // The value 0 is added before the map is read, so it is offered even when
                        // FtErcEnableModeMap has no bits set. The loop below can never add 0
                        // again.
                        case "Erc Enable Mode":
                            cmb_Temp.Items.Add((Advantech.Motion.ERCModeEnable)0);
                            for (uint i = 0; i < (uint)Advantech.Motion.ERCModeEnable.Unknown; i++)
                            {
                                // The same bit test as Pulse Out Mode, but against
                                // FtErcEnableModeMap, with ERCModeEnable.Unknown as the number of
                                // bits checked.
                                if ((m_Axis.FtErcEnableModeMap >> (int)i & 1) == 1)
                                {
                                    // Here bit i maps to the value i + 1, not to a power of two as
                                    // in Pulse Out Mode. For example, a map of 3 (binary 11) adds
                                    // 1 and 2 after the leading 0, so bit 0 of this map selects
                                    // the value 1.
                                    cmb_Temp.Items.Add((Advantech.Motion.ERCModeEnable)(i+1));
                                }
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ERCModeEnable.NOT_SUPPORT);
                            break;
                        // The four SD rows each use their own enum and list it in full, bounded by
                        // that enum's Unknown member.
                        case "Sd Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.SDEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SDEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SDEnable.NOT_SUPPORT);
                            break;
                        case "Sd Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.SDLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SDLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SDLogic.NOT_SUPPORT);
                            break;
                        case "Sd React":
                            for (uint i = 0; i < (uint)Advantech.Motion.SDReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SDReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SDReact.NOT_SUPPORT);
                            break;
                        case "Sd Latch":
                            for (uint i = 0; i < (uint)Advantech.Motion.SDLatch.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SDLatch)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SDLatch.NOT_SUPPORT);
                            break;
                        // The hardware-limit react and logic rows list their enums in full; the
                        // HLMT enable rows that follow share one enum.
                        case "HLMT React":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtReact.NOT_SUPPORT);
                            break;
                        case "HLMT Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtLogic.NOT_SUPPORT);
                            break;
                        case "HLMT Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        // HLMT Enable, HLMT+ Enable and HLMT- Enable all use HLmtEnable, so the
                        // three rows show the same list.
                        case "HLMT+ Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        case "HLMT- Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtEnable.NOT_SUPPORT);
                            break;
                        // Both tolerance-enable rows, plus and minus, share HLmtToleranceEnable
                        // and therefore the same choices.
                        case "HLMT- Tolerance Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtToleranceEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        case "HLMT+ Tolerance Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HLmtToleranceEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // The plus and minus tolerance values use the UInt keypad, while their
                        // enable flags above are picked from a list.
                        case "HLMT- Tolerance Value":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "HLMT+ Tolerance Value":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // SLMT Mel Enable and SLMT Pel Enable share SwLmtEnable, so both rows
                        // offer the same list.
                        case "SLMT Mel Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtEnable.NOT_SUPPORT);
                            break;
                        case "SLMT Pel Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtEnable.NOT_SUPPORT);
                            break;
                        // The software-limit tolerance-enable rows share SwLmtToleranceEnable, in
                        // the same way as the hardware-limit pair above.
                        case "SLMT- Tolerance Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtToleranceEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        case "SLMT+ Tolerance Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtToleranceEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // The software-limit tolerance values use the UInt keypad, whereas the
                        // software-limit positions SLMTN Value and SLMTP Value further down use
                        // the Int keypad.
                        case "SLMT- Tolerance Value":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "SLMT+ Tolerance Value":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // SLMTP React and SLMTN React share SwLmtReact, so the two directions
                        // offer identical react choices.
                        case "SLMTP React":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtReact.NOT_SUPPORT);
                            break;
                        case "SLMTN React":
                            for (uint i = 0; i < (uint)Advantech.Motion.SwLmtReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SwLmtReact.NOT_SUPPORT);
                            break;
                        // The homing rows that follow list their enums in full, bounded by each
                        // enum's Unknown member.
                        case "Home Ex Switch Mode":
                            for (uint i = 0; i < (uint)Advantech.Motion.HomeExSwitchMode.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HomeExSwitchMode)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HomeExSwitchMode.NOT_SUPPORT);
                            break;
                        case "ORG Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.ORGLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ORGLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ORGLogic.NOT_SUPPORT);
                            break;
                        case "ORG React":
                            for (uint i = 0; i < (uint)Advantech.Motion.ORGReact.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ORGReact)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ORGReact.NOT_SUPPORT);
                            break;
                        case "EZ Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.EZLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.EZLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.EZLogic.NOT_SUPPORT);
                            break;
                        case "Home Reset Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.HomeReset.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.HomeReset)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.HomeReset.NOT_SUPPORT);
                            break;
                        // The four home distance, velocity and time rows are all entered through
                        // the UInt keypad and never get a list.
                        case "Home Offset Distance":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Home Offset Velocity":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Home Cross Distance":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Home Adjust Time":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // The backlash enable flag comes from a list, while the backlash pulse
                        // count and velocity below use the UInt keypad.
                        case "Backlash Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.BacklashEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.BacklashEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.BacklashEnable.NOT_SUPPORT);
                            break;
                        case "Backlash Pulses":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Backlash Velocity":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // The vibration enable flag is a full enum list; the reverse and forward
                        // times below use the UInt keypad.
                        case "Vibration Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.VIBRAEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.VIBRAEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.VIBRAEnable.NOT_SUPPORT);
                            break;
                        case "Vibration Reverse Time":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Vibration Forward Time":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // The velocity, acceleration and deceleration limits use the Double
                        // keypad.
                        case "Max Velocity":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Max Acc":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Max Dec":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // Max Jerk and Jerk go through the UInt keypad, while the velocity and
                        // acceleration rows around them use Double, so jerk values are entered
                        // through a different keypad variant.
                        case "Max Jerk":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Vel Low":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Vel High":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Acc":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Dec":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Jerk":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        //####System IO
                        case "Ext Master Src":
                            // The third bit-map scheme: bit i of FtExtMasterSrcMap adds the value
                            // i itself, with no power of two and no offset. For example, a map of
                            // 6 (binary 110) adds 1 and 2; bit 0 is clear, so value 0 is not
                            // offered.
                            for (uint i = 0; i <(uint) Advantech.Motion.ExtMasterSrc.Unknown; i++)
                            {
                                if ((m_Axis.FtExtMasterSrcMap >> (int)i & 1) == 1)
                                {
                                    cmb_Temp.Items.Add((Advantech.Motion.ExtMasterSrc)i);
                                }
                                
                            }
                            // NOT_SUPPORT follows the filtered entries, as in the other bit-map
                            // rows, so it appears even when no source bit is set.
                            cmb_Temp.Items.Add(Advantech.Motion.ExtMasterSrc.NOT_SUPPORT);
                            break;
                        // The external select and pulse-in rows list their enums in full, with no
                        // feature-map filtering.
                        case "Ext Sel Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.ExtSelEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ExtSelEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ExtSelEnable.NOT_SUPPORT);
                            break;
                        case "Ext Pulse In Mode":
                            for (uint i = 0; i < (uint)Advantech.Motion.ExtPulseInMode.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.ExtPulseInMode)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.ExtPulseInMode.NOT_SUPPORT);
                            break;
                        // The external preset and pulse counts use the UInt keypad.
                        case "Ext Preset Num":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Ext Pulse Num":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "SLMTN Value":
                            // The two software-limit position rows are the only ones that use the
                            // Int keypad, which is the signed variant among the three.
                            GlobalCS.NumKeyPad_Int(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;

                        case "SLMTP Value":
                            GlobalCS.NumKeyPad_Int(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // The aux-out and general DO enable flags are full enum lists, and the
                        // aux-out time in between uses the UInt keypad.
                        case "AuxOut Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.AuxOutEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.AuxOutEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.AuxOutEnable.NOT_SUPPORT);
                            break;
                        case "AuxOut Time":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "GenDo Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.GenDoEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.GenDoEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.GenDoEnable.NOT_SUPPORT);
                            break;
                        // The compare source, method and pulse mode rows use the plain
                        // cast-and-Unknown pattern. The pulse logic and width rows that follow do
                        // not.
                        case "Compare Source":
                            for (uint i = 0; i < (uint)Advantech.Motion.CmpSource.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CmpSource)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpSource.NOT_SUPPORT);
                            break;
                        case "Compare Method":
                            for (uint i = 0; i < (uint)Advantech.Motion.CmpMethod.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CmpMethod)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpMethod.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Mode":
                            for (uint i = 0; i < (uint)Advantech.Motion.CmpPulseMode.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CmpPulseMode)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpPulseMode.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Logic":
                            // The loop counter here is an int, bounded by the enum's Max member,
                            // and each item is whatever GlobalCS.ConvertLatchEnumValue returns for
                            // this enum type and index, not a direct cast. What the user sees
                            // depends on that helper, and NOT_SUPPORT is still added directly.
                            for (int i = 0; i < (int)Advantech.Motion.CmpPulseLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.CmpPulseLogic), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpPulseLogic.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Width":
                            // Compare Pulse Width uses the same helper-built list as Compare Pulse
                            // Logic, bounded by CmpPulseWidth.Max.
                            for (int i = 0; i < (int)Advantech.Motion.CmpPulseWidth.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.CmpPulseWidth), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpPulseWidth.NOT_SUPPORT);
                            break;
                        // The extended pulse width goes through the UInt keypad instead of the
                        // enum list used for Compare Pulse Width above.
                        case "Compare Pulse Width Ex":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Compare Enable":
                            // The bound is the CmpEnable.CmpRing member rather than Unknown. The
                            // list therefore holds the values from 0 up to but not including
                            // CmpRing's number, then NOT_SUPPORT.
                            for (uint i = 0; i < (uint)Advantech.Motion.CmpEnable.CmpRing; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CmpEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CmpEnable.NOT_SUPPORT);
                            break;


                        // Latch Enable, Latch Logic and Latch Buf Enable build their lists through
                        // GlobalCS.ConvertLatchEnumValue with the enum's Max member as the bound,
                        // like the compare pulse rows.
                        case "Latch Enable":
                            for (int i = 0; i < (int)Advantech.Motion.LatchEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchEnable), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchEnable.NOT_SUPPORT);
                            break;
                        case "Latch Logic":
                            for (int i = 0; i < (int)Advantech.Motion.LatchLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchLogic), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchLogic.NOT_SUPPORT);
                            break;
                        case "Latch Buf Enable":
                            for (int i = 0; i < (int)Advantech.Motion.LatchBufEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufEnable), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchBufEnable.NOT_SUPPORT);
                            break;
                        // Latch Buf Source is the one latch row that uses the plain cast with an
                        // Unknown bound instead of the helper.
                        case "Latch Buf Source":
                            for (uint i = 0; i < (uint)Advantech.Motion.LatchBufSource.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.LatchBufSource)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchBufSource.NOT_SUPPORT);
                            break;
                        // The axis ID and edge rows go back to the helper-built list bounded by
                        // each enum's Max member.
                        case "Latch Buf AxisID":
                            for (int i = 0; i < (int)Advantech.Motion.LatchBufAxisID.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufAxisID), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchBufAxisID.NOT_SUPPORT);
                            break;
                        case "Latch Buf Edge":
                            for (int i = 0; i < (int)Advantech.Motion.LatchBufEdge.Max; i++)
                            {
                                cmb_Temp.Items.Add(GlobalCS.ConvertLatchEnumValue(typeof(Advantech.Motion.LatchBufEdge), i));
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.LatchBufEdge.NOT_SUPPORT);
                            break;
                        // The CamDO enable, logic, source, mode and direction rows list their
                        // enums in full with the plain pattern.
                        case "CamDO Enable":
                            for (uint i = 0; i < (uint)Advantech.Motion.CamDOEnable.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CamDOEnable)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CamDOEnable.NOT_SUPPORT);
                            break;
                        case "CamDO Logic":
                            for (uint i = 0; i < (uint)Advantech.Motion.CamDOLogic.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CamDOLogic)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CamDOLogic.NOT_SUPPORT);
                            break;
                        case "CamDO Compare Source":
                            for (uint i = 0; i < (uint)Advantech.Motion.CamDOCmpSrc.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CamDOCmpSrc)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CamDOCmpSrc.NOT_SUPPORT);
                            break;
                        case "CamDO Mode":
                            for (uint i = 0; i < (uint)Advantech.Motion.CamDOMode.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CamDOMode)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CamDOMode.NOT_SUPPORT);
                            break;
                        case "CamDO Direction":
                            for (uint i = 0; i < (uint)Advantech.Motion.CamDODir.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.CamDODir)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.CamDODir.NOT_SUPPORT); 
                            break;
                        // The CamDO limits and the latch buffer distance and event count are
                        // entered through the UInt keypad.
                        case "CamDO Low Limit":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "CamDO High Limit":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Latch Buf Min Dist":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        case "Latch Buf Event Num":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            showDropDown = false;
                            break;
                        // This loop always tests 32 bits of FtSimStartSourceMap, whatever the enum
                        // defines, rather than stopping at a sentinel member.
                        case "Simulate Start Source":
                            for (uint i = 0; i < 32; i++)
                            {
                                if ((m_Axis.FtSimStartSourceMap >> (int)i & 1) == 1)
                                {
                                    // As with Pulse Out Mode, bit i becomes the value 2 to the
                                    // power i. For example, a map of 2 (binary 10) adds only the
                                    // value 2. At i = 31, Math.Pow gives 2147483648, which still
                                    // fits in a uint.
                                    cmb_Temp.Items.Add((Advantech.Motion.SimStartSource)(uint)Math.Pow(2.0, (double)i));
                                }
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.SimStartSource.NOT_SUPPORT);
                            cmb_Temp.Items.Add(Advantech.Motion.SimStartSource.NOT_SUPPORT);
                            break;
                        // All eight filter-time rows (ALM, LMT+, LMT-, IN1, IN2, ORG, IN4 and IN5)
                        // use DIFilterTime, so they all offer the same list, and a change to that
                        // enum reaches all eight.
                        case "ALM Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "LMT+ Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "LMT- Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN1 Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN2 Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "ORG Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN4 Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN5 Filter Time":
                            for (uint i = 0; i < (uint)Advantech.Motion.DIFilterTime.Unknown; i++)
                            {
                                cmb_Temp.Items.Add((Advantech.Motion.DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(Advantech.Motion.DIFilterTime.NOT_SUPPORT);
                            break;
                        // A label matched by no case gets no list and no keypad call. The combo
                        // stays hidden and the cell keeps its value.
                        default:
                            showDropDown = false;
                            break;
                        #endregion
                    }
                    #endregion
                    // Runs for every column-1 row, including keypad rows and unmatched labels. It
                    // comes after the refill, so the combo carries this cell's value rather than
                    // the previous row's text. A null cell value throws here, after the list was
                    // rebuilt, and the catch skips the repositioning and visibility steps.
                    cmb_Temp.Text = dataGridView1.CurrentCell.Value.ToString();
                    // These four assignments copy the bounds of recCell, which was measured before
                    // the switch. If a case changed the grid's layout, the combo would land where
                    // the cell used to be.
                    cmb_Temp.Left = recCell.Left;
                    cmb_Temp.Top = recCell.Top;
                    cmb_Temp.Width = recCell.Width;
                    cmb_Temp.Height = recCell.Height;
                    // The drop-down is moved over the cell even when showDropDown is false. Only Visible
                    // decides whether the user sees it, so keypad rows leave a hidden,
                    // repositioned control.
                    cmb_Temp.Visible = showDropDown;
                    // Control.Focus returns false for a control that cannot take focus, and a
                    // hidden control cannot, so on keypad rows and unmatched labels this call
                    // leaves focus where it was. On list rows the user can work the combo from the
                    // keyboard straight away.
                    cmb_Temp.Focus();

                }

                else
                {
                    // A click in any other column hides the shared combo so it does not stay over
                    // the last edited value cell. Its items, text and position are left unchanged
                    // until the next column-1 click rebuilds them.
                    cmb_Temp.Visible = false;
                }
            }
            catch
            {
                //nothing to do
            }
        }
        #endregion
    }
}
