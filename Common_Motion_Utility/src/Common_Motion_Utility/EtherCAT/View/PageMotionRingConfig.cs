/*
 * Edits which receive (Rx) and transmit (Tx) PDO entries each axis enables, and which mapping
 * index pair it uses, and sends them to the motion card as one 32-bit word per axis through device
 * property 275. Three dictionaries keyed by axis index hold the page state, and the grids bind
 * directly to the selected axis's lists. Choosing an axis in cmbFrom rebinds the grids and calls
 * ReadMasterConfig, which decodes every word in arrBits into Check flags and an assignment text.
 * Apply, Copy and Load go the other way: they change the dictionaries, call WriteConfigToDevice to
 * encode and send the whole array, and mostly read it back afterwards. arrBits is the one buffer
 * shared by reads, writes and the global-view dialog, and a CSV file can save and restore the same
 * state.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Advantech.Motion;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Collections;
using Advantech.MotionComponent;
using System.Text;
using System.Drawing;
using System.IO;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Serves the host through IOperatePage's Initialize and LeavePage. The dictionaries get their
    /// keys only while the constructor runs, so every per-axis lookup assumes an index from 0 to
    /// axisCount-1.
    /// </summary>
    public class PageMotionRingConfig : UserControl, IOperatePage
    {
        /// <summary>
        /// Identity map from row position to bit position, covering 0..31.
        /// </summary>
        private List<int> indexBitMap = new List<int>();
        /// <summary>
        /// Its Handle is passed to every mailbox, property and error-message call on this page.
        /// </summary>
        private MotionDevice dev;
        /// <summary>
        /// Each axis owns its own list, so changing a flag on one axis leaves the others alone. The
        /// selected axis's list is the grid's DataSource, so a changed Check shows after a Refresh.
        /// </summary>
        private Dictionary<int, List<PdoContent>> DicRxPdoContent = new Dictionary<int, List<PdoContent>>();
        /// <summary>
        /// Uses the same per-axis layout as the Rx dictionary, with Tx flags that map to word bits
        /// 16 and up.
        /// </summary>
        private Dictionary<int, List<PdoContent>> DicTxPdoContent = new Dictionary<int, List<PdoContent>>();
        /// <summary>
        /// Holds the full entry text from lstPDOAssignment rather than its index, and the code
        /// compares it to those entries by string equality.
        /// </summary>
        private Dictionary<int, string> DicAssignment = new Dictionary<int, string>();

        /// <summary>
        /// Set once by GetGlobalAxisInfo and used as the bound of every per-axis loop and combo
        /// fill.
        /// </summary>
        private int axisCount;
        /// <summary>
        /// Changed only in cmbFrom_SelectedIndexChanged. Its default of 0 makes the first binding
        /// show axis 0.
        /// </summary>
        private int selAxisIndex;
        /// <summary>
        /// Inclusive start of the copy range, kept in step with cmbToStart by its handlers.
        /// </summary>
        private int copyToStart;
        /// <summary>
        /// Inclusive end of the copy range. It equals axisCount when the "All" entry is selected.
        /// </summary>
        private int copyToEnd;
        /// <summary>
        /// This array is always replaced in the constructor before first use.
        /// </summary>
        private uint[] arrBits = new uint[16];

        /// <summary>
        /// Owns the tool tip and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can reach this grid.
        /// </summary>
        internal System.Windows.Forms.DataGridView dgvTxPdo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbToStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.DataGridView dgvRxPdo;
        private System.Windows.Forms.ComboBox cbxPdoAssignment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnPre5;
        private System.Windows.Forms.Button btnPre3;
        private System.Windows.Forms.Button btnPre2;
        private System.Windows.Forms.Button btnPre1;
        private System.Windows.Forms.Button btnPre4;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbToEnd;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Position in this list equals the assignment combo index, so it must stay aligned with
        /// the cbxPdoAssignment items loaded from resources. Entry 0 is the no-mapping choice and
        /// is compared by value elsewhere. The text is parsed at fixed offsets and saved as one CSV
        /// field, so no entry may contain a comma.
        /// </summary>
        private List<string> lstPDOAssignment = new List<string>()
        {
            "0: 不啟用 PDO mapping",
            "1: 0x1600/0x1A00",
            "2: 0x1601/0x1A01",
            "3: 0x1602/0x1A02",
            "4: 0x1603/0x1A03",
            "5: 0x1700/0x1B00",
            "6: 0x1701/0x1B01",
            "7: 0x1702/0x1B02",
            "8: 0x1703/0x1B03",
        };

        /// <summary>
        /// Construction reaches the card: with at least one axis, InitialView's selection of axis 0
        /// fires cmbFrom_SelectedIndexChanged, which reads property 275 through dev.
        /// </summary>
        public PageMotionRingConfig(MotionDevice device)
        {
            // Must come first, because every later step touches the grids or combos it creates.
            this.InitializeComponent();
            // Must be set before InitialView, since that call's card read uses dev.Handle.
            dev = device;

            for (int i = 0; i < 32; i++)
            {
                // Filling all 32 entries lets the Tx lookup 16 + i stay in range for the highest
                // Tx row, 16 + 10 = 26.
                indexBitMap.Add(i);
            }

            // PCI-1203 models take a 32-word array for property 275, and all others take 64. Reads
            // and writes pass the whole length in bytes, for example 32 × 4 = 128.
            if(GlobalVar.DeviceType== "PCI1203" || GlobalVar.DeviceType == "PCI1203L" || GlobalVar.DeviceType == "PCI1203T")
            {
                // The array length fixes how many axis words one property read or write moves.
                arrBits = new uint[32];
            }
            else
            {
                arrBits = new uint[64];
            }
            // InitialDataGridData must run first because it sets axisCount, which InitialView uses
            // to fill the axis combos.
            InitialDataGridData();
            // Besides formatting the grids and filling the combos, this call triggers the first
            // card read.
            InitialView();
        }

        /// <summary>
        /// Acts only when mailbox 0x279 reads successfully and is not already 1, and the user may
        /// decline. Errors are swallowed.
        /// </summary>
        private void MeasureEnable(bool enable)
        {
            // Any exception from the driver calls or the dialog is dropped, so a failure never
            // reaches btnApply_Click.
            try
            {
                // The same one-element buffer holds the value read and then the value written
                // back.
                uint[] arrRead = new uint[1];
                if ((Motion.mAcm_DevReadMailBox(dev.Handle, 0x279, 0, 1, arrRead) == (uint)ErrorCode.SUCCESS) && (arrRead[0] != 1))
                {
                    if (MessageBox.Show("Are you sure to open Debug Mode?", "Debug Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        return;

                    // Convert.ToUInt32 turns true into 1 and false into 0, so enabling writes 1.
                    arrRead[0] = Convert.ToUInt32(enable);
                    // On success, the same flag goes to GlobalVar's debug-mode event. A failed
                    // write only goes to the console.
                    if (Motion.mAcm_DevWriteMailBox(dev.Handle, 0x279, 0, 1, arrRead) != (uint)ErrorCode.SUCCESS)
                        Console.WriteLine("MeasureEnable failed!");
                    else
                        GlobalVar.RaiseDebugModeEvent(enable);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Works out the axis count from the device name. It strips the model prefix chosen by
        /// GlobalVar.DeviceType, or for the last two families by a name prefix, and parses the two
        /// characters that follow.
        /// </summary>
        private void GetGlobalAxisInfo()
        {
            try
            {
                string strNum = "";
                if (GlobalVar.DeviceType == "PCI1203")
                    strNum = GlobalVar.DeviceName.Replace("PCI-1203-", "");
                else if (GlobalVar.DeviceType == "PCI1203L")
                    strNum = GlobalVar.DeviceName.Replace("PCI-1203L-", "");
                else if (GlobalVar.DeviceType == "PCI1203T")
                    strNum = GlobalVar.DeviceName.Replace("PCI-1203T-", "");
                else if (GlobalVar.DeviceType == "PCIE1203")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203-", "");
                else if (GlobalVar.DeviceType == "PCIE1203E")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203E-", "");
                else if (GlobalVar.DeviceType == "PCIE1203V")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203V-", "");
                else if (GlobalVar.DeviceType == "PCIE1203L")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203L-", "");
                else if (GlobalVar.DeviceType == "PCIE1203T")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203T-", "");
                else if (GlobalVar.DeviceType == "PCIE1203LMC")
                    strNum = GlobalVar.DeviceName.Replace("PCIE-1203LMC-", "");
                else if (GlobalVar.DeviceName.StartsWith("PCM-26R1EC-M"))
                    strNum = GlobalVar.DeviceName.Replace("PCM-26R1EC-M", "");
                else if (GlobalVar.DeviceName.StartsWith("AMAX-357-"))
                    strNum = GlobalVar.DeviceName.Replace("AMAX-357-", "");
                else
                {
                    // With zero axes, no per-axis entries are created, so the grids get no
                    // DataSource.
                    axisCount = 0;
                    return;
                }

                // The first two characters after the model prefix give the axis count; for
                // example, a remainder starting "32" gives 32. An unknown model gives 0 axes, and
                // a parse failure is swallowed, leaving axisCount unchanged.
                strNum = strNum.Substring(0, 2);
                // A remainder shorter than two characters throws in Substring just above, and
                // non-digit text throws here. Either way axisCount keeps its prior value, which is
                // 0 when the constructor runs this.
                axisCount = Convert.ToInt32(strNum);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Formats the grid columns, then fills the three axis combos and selects their starting
        /// items in a fixed order.
        /// </summary>
        private void InitialView()
        {
            try
            {
                // The columns exist only after InitialDataGridData has bound a list, which needs
                // at least one axis. With none, this index throws into the empty catch and the
                // combos stay unfilled.
                dgvRxPdo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvTxPdo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvRxPdo.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgvRxPdo.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvTxPdo.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgvTxPdo.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                for (int i = 0; i < axisCount; i++)
                {
                    cmbFrom.Items.Add("Axis " + i.ToString());
                    // cmbFrom shows "Axis n" text while cmbToStart holds plain integers. The
                    // handlers read SelectedIndex, so an item's index is its axis number in both.
                    cmbToStart.Items.Add(i);
                }
                for (int i = 0; i < axisCount; i++)
                {
                    cmbToEnd.Items.Add(i);
                }
                // This extra entry sits at index axisCount, which btnCopy_Click treats as copying
                // to all axes.
                cmbToEnd.Items.Add("All");

                // This fires cmbToStart_SelectedIndexChanged, which sets copyToStart to 0.
                if (cmbToStart.Items.Count > 0)
                    cmbToStart.SelectedIndex = 0;

                // Selects "All", so copyToEnd becomes axisCount through
                // cmbToEnd_SelectedIndexChanged.
                if (cmbToEnd.Items.Count > 0)
                    cmbToEnd.SelectedIndex = cmbToEnd.Items.Count - 1;

                // Selected last so that its change handler binds the grids and reads the card
                // after the copy-range combos are filled.
                if (cmbFrom.Items.Count > 0)
                    cmbFrom.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the default Rx and Tx rows and the no-mapping assignment for each axis, then
        /// binds the grids to the selected axis. The ContainsKey guards mean a second run would
        /// leave existing axes as they are.
        /// </summary>
        private void InitialDataGridData()
        {
            try
            {
                // Must run before the loop, whose bound is the axisCount this call sets.
                GetGlobalAxisInfo();
                for (int i = 0; i < axisCount; i++)
                {
                    if (!DicRxPdoContent.ContainsKey(i))
                    {
                        // Row order here fixes the bit positions, the CSV columns and the preset
                        // row indexes, so reordering changes all three. No more than ten Rx rows
                        // fit below bit 10, and no more than twelve Tx rows fit below bit 28.
                        DicRxPdoContent.Add(i, new List<PdoContent>()
                                     {
                                         { new PdoContent(){Check=true, Index = "0x6040:00", Size = "2.0", Name = "Control Word", Type = "UINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6060:00", Size = "1.0", Name = "Mode of OP", Type = "SUINT" }},
                                         { new PdoContent(){Check=true, Index = "0x0001", Size = "1.0", Name = "Dummy 1", Type = "SINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6071:00", Size = "1.0", Name = "Target Torque", Type = "SUINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6072:00", Size = "2.0", Name = "Max Torque", Type = "UINT" }},
                                         { new PdoContent(){Check=true, Index = "0x607A:00", Size = "4.0", Name = "Target Position", Type = "DINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6080:00", Size = "4.0", Name = "Max Motor Speed", Type = "UDINT" }},
                                         { new PdoContent(){Check=true, Index = "0x60B8:00", Size = "2.0", Name = "Touch Probe", Type = "UINT" }},
                                         { new PdoContent(){Check=true, Index = "0x60FE:01", Size = "4.0", Name = "Digital Outputs", Type = "DINT" }},
                                         { new PdoContent(){Check=true, Index = "0x60FF:00", Size = "4.0", Name = "Target Velocity", Type = "DINT" }},
                                     });
                    }

                    if (!DicTxPdoContent.ContainsKey(i))
                    {
                        DicTxPdoContent.Add(i, new List<PdoContent>()
                                     {
                                         { new PdoContent(){Check=true, Index = "0x603F:00", Size = "2.0", Name = "Error Code", Type = "UINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6041:00", Size = "2.0", Name = "Status Word", Type = "UINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6061:00", Size = "1.0", Name = "Mode of OP Display", Type = "SINT" }},
                                         { new PdoContent(){Check=true, Index = "0x0002", Size = "1.0", Name = "Dummy 2", Type = "SINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6064:00", Size = "4.0", Name = "Position Actual Value", Type = "DINT" }},
                                         { new PdoContent(){Check=true, Index = "0x606C:00", Size = "4.0", Name = "Velocity Actual Value", Type = "DINT" }},
                                         { new PdoContent(){Check=true, Index = "0x6077:00", Size = "2.0", Name = "Torque Actual Value", Type = "INT" }},
                                         { new PdoContent(){Check=true, Index = "0x60B9:00", Size = "2.0", Name = "Touch Probe Status",Type = "UINT"}},
                                         { new PdoContent(){Check=true, Index = "0x60BA:00", Size = "4.0", Name = "Probe Pos1 Pos", Type = "DINT"}},
                                         { new PdoContent(){Check=true, Index = "0x60BB:00", Size = "4.0", Name = "Probe Pos1 Neg",Type = "DINT"}},
                                         { new PdoContent(){Check=true, Index = "0x60FD:00", Size = "4.0", Name = "Digital Inputs", Type = "UDINT" }},
                                     });
                    }

                    if (!DicAssignment.ContainsKey(i))
                    {
                        // Every axis starts unmapped until a card read or a loaded file replaces
                        // the text.
                        DicAssignment.Add(i, lstPDOAssignment[0]);
                    }
                }

                // Fails when there are no axes, so the grids stay unbound in that case.
                if (DicRxPdoContent.ContainsKey(selAxisIndex))
                {
                    dgvRxPdo.DataSource = DicRxPdoContent[selAxisIndex];
                    dgvTxPdo.DataSource = DicTxPdoContent[selAxisIndex];
                }
            }
            catch (Exception)
            {

                // Unlike the other setup steps, a failure here is rethrown and escapes the
                // constructor.
                throw;
            }
        }

        /// <summary>
        /// Sets value bit i for each true element i. Callers pass at most 32 bits, because a uint
        /// shift uses only the low five bits of the count.
        /// </summary>
        private uint ConvertBitArrayToUint(BitArray bitArray)
        {
            // Accumulates the set bits, starting from 0.
            uint value = 0;
            List<int> range = new List<int>();
            try
            {
                // range[i] always equals i, so the result is the sum of 1 << i over the true
                // positions.
                for (int i = 0; i < bitArray.Count; i++)
                {
                    range.Add(i);
                }

                for (int i = 0; i < bitArray.Count; i++)
                {
                    if (bitArray[i])
                    {
                        // For example, true bits 0 and 16 give 0x00000001 | 0x00010000 =
                        // 0x00010001.
                        value |= (uint)1 << range[i];
                    }
                }
            }
            catch (Exception)
            {
                // A rethrow keeps the original stack trace for the caller.
                throw;
            }

            return value;
        }

        /// <summary>
        /// Reads the whole array from the card and refreshes the checks and assignment of every
        /// axis, not only the one given. The assignment combo is updated only for the selected
        /// axis. A failed read returns with the in-memory state unchanged, but the grids are still
        /// refreshed.
        /// </summary>
        private void ReadMasterConfig(int axisIndex)
        {
            try
            {
                // The buffer size goes in bytes, taken from the actual array length, so it tracks
                // the 32- or 64-word choice made in the constructor.
                uint u32Size = (uint)arrBits.Length * sizeof(uint);
                // Fills arrBits in place, the same array that WriteConfigToDevice later sends, so
                // words past axisCount go back to the card as they were read.
                if (Motion.mAcm_GetProperty(dev.Handle, 275u, arrBits, ref u32Size) != (uint)ErrorCode.SUCCESS)
                {
                    return;
                }

                // Only the first axisCount words are decoded. The rest stay in arrBits untouched.
                for (int j = 0; j < axisCount; j++)
                {
                    // The loop bound comes from the templates: 10 Rx rows use bits 0-9.
                    for (int i = 0; i < DicRxPdoContent[j].Count; i++)
                    {
                        // Rx row i is bit i, and Tx row i is bit 16 + i, of the axis word.
                        if (((arrBits[j] >> indexBitMap[0 + i]) & 0x00000001) == 0)
                            DicRxPdoContent[j][i].Check = false;
                        else
                            DicRxPdoContent[j][i].Check = true;
                    }

                    for (int i = 0; i < DicTxPdoContent[j].Count; i++)
                    {
                        // With 11 Tx rows, the highest one reads bit 26.
                        if (((arrBits[j] >> indexBitMap[16 + i]) & 0x00000001) == 0)
                            DicTxPdoContent[j][i].Check = false;
                        else
                            DicTxPdoContent[j][i].Check = true;
                    }

                    // Rebuilds both indexes from the word. Bit 12 is always set, word bits 12-15
                    // and 28-31 become bits 8-11, and word bits 10-11 become bits 0-1 of both. For
                    // example, 0xA0006400 decodes to 0x1601/0x1A01.
                    BitArray bitArray = new BitArray(new int[] { (int)arrBits[j] });
                    uint rxValue = 0;
                    uint txValue = 0;
                    // Both 16-bit buffers start all false, so only bits 8-11, 12 and 0-1 can end
                    // up set.
                    BitArray ba1 = new BitArray(16);
                    BitArray ba2 = new BitArray(16);
                    ba1[12] = true;
                    ba2[12] = true;

                    // Tracing 0xA0006400, word bits 13 and 14 set Rx bits 9 and 10, giving 0x600 +
                    // 0x1000 = 0x1600. Word bits 29 and 31 set Tx bits 9 and 11, giving 0xA00 +
                    // 0x1000 = 0x1A00.
                    for (int i = 0; i < 4; i++)
                    {
                        if (bitArray[12 + i]) ba1[i + 8] = true;
                        if (bitArray[28 + i]) ba2[i + 8] = true;
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        // Word bit 10 of 0xA0006400 is set, so both values gain bit 0 and become
                        // 0x1601 and 0x1A01.
                        if (bitArray[10 + i]) { ba1[i] = true; ba2[i] = true; }
                    }

                    rxValue = ConvertBitArrayToUint(ba1);
                    txValue = ConvertBitArrayToUint(ba2);
                    // Writes the decoded pair for each axis to the console as a trace.
                    Console.WriteLine("RxValue_" + j + ":0x" + Convert.ToString(rxValue, 16) + "/0x" + Convert.ToString(txValue, 16));




                    // A cleared nibble (0x1000/0x1000) and an all-ones nibble with zero low bits
                    // (0x1f00/0x1f00) both mean the no-mapping entry. Any other pair is matched
                    // against the list text after "N: ", lower-cased to agree with the hex output.
                    if (("0x" + Convert.ToString(rxValue, 16) + "/0x" + Convert.ToString(txValue, 16)) == "0x1000/0x1000" || ("0x" + Convert.ToString(rxValue, 16) + "/0x" + Convert.ToString(txValue, 16)) == "0x1f00/0x1f00")
                    {
                        DicAssignment[j] = lstPDOAssignment[0];
                        if (selAxisIndex == j)
                            cbxPdoAssignment.SelectedIndex = 0;
                    }
                    else
                    {
                        // Substring(3) drops the "N: " prefix, and Convert.ToString with base 16
                        // gives lower-case digits, so "0x1601/0x1a01" matches entry 2.
                        int index = lstPDOAssignment.FindIndex(m => m.Substring(3).ToLower() == "0x" + Convert.ToString(rxValue, 16) + "/0x" + Convert.ToString(txValue, 16));
                        // A pair that matches no entry makes FindIndex return -1. The list indexer
                        // then throws into the empty catch, so the axes after this one keep their
                        // previous state.
                        DicAssignment[j] = lstPDOAssignment[index];
                        if (selAxisIndex == j)
                            cbxPdoAssignment.SelectedIndex = index;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whatever happened above, so the grids always show the current in-memory
                // flags.
                dgvRxPdo.Refresh();
                dgvTxPdo.Refresh();
            }
        }

        /// <summary>
        /// selAxisIndex only decides which axis moves the assignment combo; the read refreshes
        /// every axis.
        /// </summary>
        public void Initialize(IDeviceNodeTag devTag)
        {
            // Reads the card only for EtherCAT node tags; any other tag leaves the page as it is.
            if (devTag is IECATNodeTag)
                ReadMasterConfig(selAxisIndex);
        }

        /// <summary>
        /// Does nothing, so leaving the page neither writes nor drops edits that were never
        /// applied. They stay only in memory.
        /// </summary>
        public void LeavePage()
        {

        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The combo selection becomes the stored assignment only here, before the write and
            // the read-back.
            DicAssignment[selAxisIndex] = lstPDOAssignment[cbxPdoAssignment.SelectedIndex];
            // Encodes and sends every axis, not only the selected one.
            WriteConfigToDevice();
            // Reading back replaces the page state with what the card now reports, so anything the
            // card refused appears on screen.
            ReadMasterConfig(selAxisIndex);
            // Runs after every Apply, and it may raise the debug-mode prompt.
            MeasureEnable(true);
        }

        /// <summary>
        /// With no argument, the words for axes 0..axisCount-1 are rebuilt from the grids, and
        /// words past axisCount are sent as last read. A passed array replaces arrBits itself, so
        /// later edits also change the caller's array. A failed write shows a message box and does
        /// not throw.
        /// </summary>
        internal void WriteConfigToDevice(uint[] arrBitConfig = null)
        {
            try
            {
                if (arrBitConfig == null)
                {
                    // Each word is rebuilt only from the in-memory flags and assignment, with no
                    // input from the word read earlier.
                    for (int i = 0; i < axisCount; i++)
                    {
                        // All 32 bits start false, so an unchecked row and the unused bit 27 are
                        // always sent as 0.
                        BitArray bitArray = new BitArray(32); //array init

                        for (int j = 0; j < DicRxPdoContent[i].Count; j++)
                        {
                            bitArray[j] = DicRxPdoContent[i][j].Check;
                        }
                        for (int j = 0; j < DicTxPdoContent[i].Count; j++)
                        {
                            bitArray[j + 16] = DicTxPdoContent[i][j].Check;
                        }

                        // Each axis word is laid out as follows: bits 0-9 are the Rx row flags,
                        // bits 10-11 are the low two bits of both mapping indexes, bits 12-15 are
                        // bits 8-11 of the Rx index, bits 16-26 are the Tx row flags, and bits
                        // 28-31 are bits 8-11 of the Tx index. The no-mapping entry leaves bits
                        // 10-15 and 28-31 clear. For example, "2: 0x1601/0x1A01" adds 0x400 +
                        // 0x6000 + 0xA0000000 = 0xA0006400 to the flag bits.
                        if( DicAssignment[i] != lstPDOAssignment[0])
                        {
                            // Only entries other than 0 reach this block, and each must have the
                            // fixed "N: 0xRRRR/0xTTTT" form.
                            string AssignStr = DicAssignment[i];
                            // These fixed offsets depend on the "N: 0xRRRR/0xTTTT" form. Offset 3
                            // starts the Rx text and offset 10 starts the Tx text, each six
                            // characters long including the 0x prefix, which base-16 Convert
                            // accepts.
                            int rx = Convert.ToInt32(AssignStr.Substring(3, 6), 16);
                            int tx = Convert.ToInt32(AssignStr.Substring(10, 6), 16);
                            // Only the Rx value supplies bits 10-11, so the Tx low bits are
                            // assumed to match the Rx ones, as they do in every list entry. Bit 12
                            // of either index is not stored and is restored as 1 when reading.
                            BitArray ba_rx = new BitArray(new int[] { rx });
                            // Wrapping the int in a BitArray gives index z the value of bit z of
                            // the number.
                            BitArray ba_tx = new BitArray(new int[] { tx });

                            for (int z = 0; z < 2; z++)//bit10~bit11
                            {
                                // For "2: 0x1601/0x1A01", the Rx low bits are 01, so word bit 10
                                // is set and bit 11 is clear.
                                bitArray[z + 10] = ba_rx[z];
                            }
                            for (int z = 8; z < 12; z++)//bit12~bit15
                            {
                                // Bits 8-11 of 0x1601 are 0x6, which sets word bits 13 and 14, or
                                // 0x6000.
                                bitArray[z - 8 + 12] = ba_rx[z];
                            }
                            for (int z = 8; z < 12; z++)//bit28~bit31
                            {
                                // Bits 8-11 of 0x1A01 are 0xA, which sets word bits 29 and 31, or
                                // 0xA0000000.
                                bitArray[z - 8 + 28] = ba_tx[z];
                            }
                        }

                        // Replaces only the word for axis i. Words at and past axisCount stay as
                        // last read or set.
                        arrBits[i] = ConvertBitArrayToUint(bitArray);
                    }
                }
                else
                    arrBits = arrBitConfig;

                uint u32Size = (uint)arrBits.Length * sizeof(uint);
                // The size given to the card is the length of whichever array arrBits now refers
                // to.
                ErrorCode errCode = (ErrorCode)Motion.mAcm_SetProperty(dev.Handle, 275u, arrBits, u32Size);
                if (errCode != ErrorCode.SUCCESS)
                {
                    StringBuilder errMsg = new StringBuilder("", 100);
                    // The error text buffer holds at most 100 characters, and the same limit is
                    // passed to the call.
                    Motion.mAcm_GetErrorMessage((uint)errCode, errMsg, 100);
                    MessageBox.Show("Set PDO config failed with Error Code=[0x" + Convert.ToString((int)errCode, 16) + "]:" + errMsg.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Copies by row position, so every axis must use the same template order. Each call writes
        /// the full array to the card, so copying to n axes performs n writes.
        /// </summary>
        private void CopyConfig(int frIndex, int toIndex)
        {
            // Copying an axis onto itself would change nothing but would still cost a card write,
            // so it returns early.
            if (frIndex == toIndex)
                return;
            try
            {
                // Both loops take their count from the source axis and index the target at the
                // same positions, which works because every axis uses the same template length.
                for (int j = 0; j < DicRxPdoContent[frIndex].Count; j++)
                {
                    DicRxPdoContent[toIndex][j].Check = DicRxPdoContent[frIndex][j].Check;
                }
                for (int j = 0; j < DicTxPdoContent[frIndex].Count; j++)
                {
                    DicTxPdoContent[toIndex][j].Check = DicTxPdoContent[frIndex][j].Check;
                }

                // The assignment text is shared as is, so both axes then compare equal to the same
                // list entry.
                DicAssignment[toIndex] = DicAssignment[frIndex];

                WriteConfigToDevice();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Index axisCount is the "All" entry. Otherwise the range is inclusive at both ends.
            if (cmbToEnd.SelectedIndex == axisCount)
            {
                // The source axis is included here, and CopyConfig skips it.
                for (int i = 0; i < axisCount; i++)
                {
                    CopyConfig(cmbFrom.SelectedIndex, i);
                }
            }
            else
            {
                // For example, a start of 2 and an end of 4 copy to axes 2, 3 and 4, which makes
                // three card writes.
                for (int i = copyToStart; i <= copyToEnd; i++)
                {
                    CopyConfig(cmbFrom.SelectedIndex, i);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns before any file work.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv (*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                List<string> lstStr = new List<string>();
                // The two fixed columns come before one column per template row, matching the row
                // layout below.
                string strTile = "AxisIndex,Assignment,";
                // Reads axis 0's names, so with no axes the missing key throws and the error box
                // below reports it.
                for (int i = 0; i < DicRxPdoContent[0].Count; i++)
                {
                    strTile = strTile + DicRxPdoContent[0][i].Name + ",";
                }
                for (int i = 0; i < DicTxPdoContent[0].Count; i++)
                {
                    strTile = strTile + DicTxPdoContent[0][i].Name + ",";
                }
                lstStr.Add(strTile);
                // Writes one data row per axis, in axis order, which btnLoad_Click relies on when
                // it maps row k+1 to axis k.
                for (int k = 0; k < axisCount; k++)
                {
                    // Each row holds the axis index, the assignment text, then the Rx and Tx flags
                    // as 1 or 0, each followed by a comma. The header takes its names from axis 0
                    // because all axes share the templates.
                    string str = k + "," + DicAssignment[k] + ",";
                    for (int i = 0; i < DicRxPdoContent[k].Count; i++)
                    {
                        if (DicRxPdoContent[k][i].Check)
                            str = str + "1,";
                        else
                            str = str + "0,";
                    }
                    for (int i = 0; i < DicTxPdoContent[k].Count; i++)
                    {
                        if (DicTxPdoContent[k][i].Check)
                            str = str + "1,";
                        else
                            str = str + "0,";
                    }
                    lstStr.Add(str);
                }
                // WriteAllLines and ReadAllLines both default to UTF-8, so the non-ASCII text of
                // entry 0 survives a save and load.
                File.WriteAllLines(saveFileDialog.FileName, lstStr.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure, including a write or access error, becomes a message box and leaves
                // the page state as it was.
                MessageBox.Show("Failed to save csv.\n" + ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "csv (*.csv)|*.csv";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Reads the whole file before anything changes, so an unreadable file fails before
                // any axis is touched.
                string[] lines = File.ReadAllLines(openFileDialog.FileName);

                // Data row k+1 goes to axis k. Any flag other than "0" counts as checked. The
                // assignment text must match a list entry and is stored as read, and the combo
                // follows it only for the selected axis.
                for (int k = 0; k < lines.Length - 1; k++)
                {
                    // Index 0 is the header, so data row k is lines[k + 1].
                    string str = lines[k + 1];//skip title

                    // Each row ends with a comma, which adds one empty field at the end. The index
                    // math below never reads it.
                    string[] s = str.Split(',');
                    // This check comes before axis k is changed, but the axes loaded before it
                    // keep their new values.
                    if (!lstPDOAssignment.Contains(s[1]))
                        throw new FormatException("Unknown PDO assignment: " + s[1]);
                    DicAssignment[k] = s[1];
                    if (selAxisIndex == k)
                        cbxPdoAssignment.SelectedIndex = lstPDOAssignment.FindIndex(m => m == s[1]);

                    for (int i = 0; i < DicRxPdoContent[k].Count; i++)
                    {
                        // Rx flags sit in fields 2-11, right after the axis index and the
                        // assignment.
                        if (s[i + 2] == "0")
                            DicRxPdoContent[k][i].Check = false;
                        else
                            DicRxPdoContent[k][i].Check = true;
                    }
                    for (int i = 0; i < DicTxPdoContent[k].Count; i++)
                    {
                        // Tx flags start at field 2 + 10 = 12, so a row has 2 + 10 + 11 = 23
                        // meaningful fields. A shorter row throws into the catch.
                        if (s[i + 2 + DicRxPdoContent[k].Count] == "0")
                            DicTxPdoContent[k][i].Check = false;
                        else
                            DicTxPdoContent[k][i].Check = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A file with more data rows than axes also ends here, at its first extra row.
                MessageBox.Show("Failed to open csv.\n" + ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reloading from the card before the write in finally means a failed load sends
                // back the card's own state, when that read succeeds, rather than a partly loaded
                // file.
                ReadMasterConfig(selAxisIndex);
            }
            finally
            {
                // This runs after both success and failure, so a load always writes to the card.
                WriteConfigToDevice();
                // Repaints the grids so they show the loaded or read-back flags.
                dgvRxPdo.Refresh();
                dgvTxPdo.Refresh();
            }
        }

        /// <summary>
        /// One handler serves all five preset buttons, told apart by control name. Every preset
        /// starts from slot 1 with Control Word, Target Position, Status Word and Position Actual
        /// Value. Row indexes refer to the template order in InitialDataGridData. Presets change
        /// only the page, and nothing reaches the card until Apply.
        /// </summary>
        private void btnPre1_Click(object sender, EventArgs e)
        {
            try
            {
                // Every flag on the selected axis is cleared first, so each preset sets its rows
                // exactly instead of adding to the current ones.
                for (int i = 0; i < DicRxPdoContent[selAxisIndex].Count; i++)
                {
                    DicRxPdoContent[selAxisIndex][i].Check = false;
                }
                for (int i = 0; i < DicTxPdoContent[selAxisIndex].Count; i++)
                {
                    DicTxPdoContent[selAxisIndex][i].Check = false;
                }

                // This moves only the combo; btnApply_Click copies the selection into
                // DicAssignment.
                cbxPdoAssignment.SelectedIndex = 1;
                DicRxPdoContent[selAxisIndex][0].Check = true;
                DicRxPdoContent[selAxisIndex][5].Check = true;
                DicTxPdoContent[selAxisIndex][1].Check = true;
                DicTxPdoContent[selAxisIndex][4].Check = true;

                // Only the five preset buttons are wired to this handler. btnPre1 matches no
                // branch below and keeps just the base rows.
                Button btn = sender as Button;
                if (btn.Name == "btnPre2")
                {
                    // Tx row 10 is Digital Inputs.
                    DicTxPdoContent[selAxisIndex][10].Check = true;
                }
                else if (btn.Name == "btnPre3")
                {
                    // Adds the mode rows: Rx row 1 is Mode of OP, and Tx row 2 is Mode of OP
                    // Display.
                    DicRxPdoContent[selAxisIndex][1].Check = true;
                    DicTxPdoContent[selAxisIndex][2].Check = true;
                    DicTxPdoContent[selAxisIndex][10].Check = true;
                }
                else if (btn.Name == "btnPre4")
                {
                    // On top of the mode rows, adds the Dummy 1 (Rx row 2) and Dummy 2 (Tx row 3)
                    // rows.
                    DicRxPdoContent[selAxisIndex][1].Check = true;
                    DicRxPdoContent[selAxisIndex][2].Check = true;
                    DicTxPdoContent[selAxisIndex][2].Check = true;
                    DicTxPdoContent[selAxisIndex][3].Check = true;
                    DicTxPdoContent[selAxisIndex][10].Check = true;
                }
                else if (btn.Name == "btnPre5")
                {
                    DicRxPdoContent[selAxisIndex][1].Check = true;
                    DicRxPdoContent[selAxisIndex][2].Check = true;
                    // Rx row 7 is Touch Probe. Tx rows 7 and 8 are Touch Probe Status and Probe
                    // Pos1 Pos.
                    DicRxPdoContent[selAxisIndex][7].Check = true;
                    DicTxPdoContent[selAxisIndex][2].Check = true;
                    DicTxPdoContent[selAxisIndex][3].Check = true;
                    DicTxPdoContent[selAxisIndex][7].Check = true;
                    DicTxPdoContent[selAxisIndex][8].Check = true;
                    DicTxPdoContent[selAxisIndex][10].Check = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The grids are bound to these same lists, so a repaint is enough to show the
                // preset.
                dgvRxPdo.Refresh();
                dgvTxPdo.Refresh();
            }
        }

        private void cmbFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cmbFrom is a drop-down list, so its index always names a real axis once an item is
            // selected.
            selAxisIndex = cmbFrom.SelectedIndex;
            // Clearing first makes the grid rebind, even though the new list has the same type and
            // columns.
            dgvRxPdo.DataSource = null;
            // Setting the source to null and back makes the grid rebind even though the new list
            // looks the same.
            dgvRxPdo.DataSource = DicRxPdoContent[selAxisIndex];
            dgvTxPdo.DataSource = null;
            dgvTxPdo.DataSource = DicTxPdoContent[selAxisIndex];

            // A successful read overwrites the flags and assignments of every axis, so switching
            // axes drops any edits that were never applied.
            ReadMasterConfig(selAxisIndex);
        }

        private void dgvRxPdo_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Rows are read-only, so the check box does not toggle itself; instead the model takes
            // the inverse of the value the cell shows. Column 0 must be the check box column.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                DicRxPdoContent[selAxisIndex][e.RowIndex].Check = !Convert.ToBoolean((dgvRxPdo.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell).Value);
        }

        private void dgvTxPdo_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                DicTxPdoContent[selAxisIndex][e.RowIndex].Check = !Convert.ToBoolean((dgvTxPdo.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell).Value);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // The dialog gets the axis count so it can tell which words belong to axes.
            FrmMasterRingConfigGlobalView fMasterConfigInfo = new FrmMasterRingConfigGlobalView(axisCount);
            // The dialog gets this page's array itself, not a copy. After OK, the page reloads
            // from the card.
            fMasterConfigInfo.ArrayBits = arrBits;
            // Gives the dialog a reference to this page, whose WriteConfigToDevice is internal and
            // accepts a whole array.
            fMasterConfigInfo.pageMotion = this;
            {
                // Only an OK result reloads the page. Any other result leaves the in-memory state
                // as it is, even if the shared arrBits was changed.
                if (fMasterConfigInfo.ShowDialog() == DialogResult.OK)
                    ReadMasterConfig(selAxisIndex);
            }
        }

        private void cmbToStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves the end combo when needed so the copy range never ends before it starts.
            copyToStart = cmbToStart.SelectedIndex;

            // Setting cmbToEnd fires its own handler, which updates copyToEnd to match.
            if (copyToEnd < cmbToStart.SelectedIndex)
                cmbToEnd.SelectedIndex = cmbToStart.SelectedIndex;
        }

        /// <summary>
        /// Runs when typed text in cmbToStart loses focus. That combo is editable, unlike cmbFrom.
        /// </summary>
        private void cmbToStart_Validated(object sender, EventArgs e)
        {
            int num;
            // Text that is not a number is ignored, and copyToStart keeps its value.
            if (int.TryParse(cmbToStart.Text, out num) == true)
            {
                if (num >= axisCount)
                {
                    MessageBox.Show(string.Format("Axis index is bigger than axisCoun{0},Please enter illegal number。", axisCount), "Axis Index Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Puts back the last accepted start as text so the box does not keep the
                    // rejected number.
                    cmbToStart.Text = copyToStart.ToString();
                    return;
                }

                copyToStart = num;
                // The item index equals the axis number, so num selects that axis as the new end.
                if (copyToEnd < num)
                    cmbToEnd.SelectedIndex = num;
            }
        }

        private void cmbToEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking "All" sets this to axisCount, which btnCopy_Click checks for.
            copyToEnd = cmbToEnd.SelectedIndex;

            if (cmbToEnd.SelectedIndex < copyToStart)
                cmbToStart.SelectedIndex = cmbToEnd.SelectedIndex;
        }

        /// <summary>
        /// Handles a typed end value. "All" fails TryParse, so picking it never reaches the range
        /// check.
        /// </summary>
        private void cmbToEnd_Validated(object sender, EventArgs e)
        {
            int num;
            if (int.TryParse(cmbToEnd.Text, out num) == true)
            {
                // Rejects numbers outside 0..axisCount-1 and puts back the last accepted end.
                if (num >= axisCount || num < 0)
                {
                    MessageBox.Show(string.Format("Axis index is bigger than axisCount[{0}],Please enter illegal number。", axisCount), "Axis Index Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbToEnd.Text = copyToEnd.ToString();
                    return;
                }

                copyToEnd = num;
                if (copyToEnd < copyToStart)
                {
                    // When the typed end falls before the start, the start combo is left at its
                    // index if the end combo's own index is 0, and otherwise stepped down by one.
                    if (cmbToEnd.SelectedIndex == 0)
                        cmbToStart.SelectedIndex = cmbToStart.SelectedIndex;
                    else
                        cmbToStart.SelectedIndex = cmbToStart.SelectedIndex - 1;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the tool tip, before the base control
        /// cleans up its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. It wires all five preset buttons to one handler and
        /// makes grid rows read-only, which is why the CellMouseUp handlers change the flags.
        /// cmbFrom is a drop-down list, while the copy-range combos accept typed text and so also
        /// have Validated handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMotionRingConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvRxPdo = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvTxPdo = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnPre5 = new System.Windows.Forms.Button();
            this.btnPre3 = new System.Windows.Forms.Button();
            this.btnPre2 = new System.Windows.Forms.Button();
            this.btnPre1 = new System.Windows.Forms.Button();
            this.btnPre4 = new System.Windows.Forms.Button();
            this.cbxPdoAssignment = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbFrom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbToEnd = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.cmbToStart = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRxPdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTxPdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.dgvRxPdo);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.dgvTxPdo);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // dgvRxPdo
            // 
            resources.ApplyResources(this.dgvRxPdo, "dgvRxPdo");
            this.dgvRxPdo.AllowUserToAddRows = false;
            this.dgvRxPdo.AllowUserToDeleteRows = false;
            this.dgvRxPdo.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRxPdo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRxPdo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRxPdo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRxPdo.MultiSelect = false;
            this.dgvRxPdo.Name = "dgvRxPdo";
            this.dgvRxPdo.RowHeadersVisible = false;
            this.dgvRxPdo.RowTemplate.Height = 23;
            this.dgvRxPdo.RowTemplate.ReadOnly = true;
            this.toolTip1.SetToolTip(this.dgvRxPdo, resources.GetString("dgvRxPdo.ToolTip"));
            this.dgvRxPdo.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRxPdo_CellMouseUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // dgvTxPdo
            // 
            resources.ApplyResources(this.dgvTxPdo, "dgvTxPdo");
            this.dgvTxPdo.AllowUserToAddRows = false;
            this.dgvTxPdo.AllowUserToDeleteRows = false;
            this.dgvTxPdo.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTxPdo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTxPdo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTxPdo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTxPdo.MultiSelect = false;
            this.dgvTxPdo.Name = "dgvTxPdo";
            this.dgvTxPdo.RowHeadersVisible = false;
            this.dgvTxPdo.RowTemplate.Height = 23;
            this.dgvTxPdo.RowTemplate.ReadOnly = true;
            this.toolTip1.SetToolTip(this.dgvTxPdo, resources.GetString("dgvTxPdo.ToolTip"));
            this.dgvTxPdo.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTxPdo_CellMouseUp);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.btnPre5);
            this.splitContainer2.Panel1.Controls.Add(this.btnPre3);
            this.splitContainer2.Panel1.Controls.Add(this.btnPre2);
            this.splitContainer2.Panel1.Controls.Add(this.btnPre1);
            this.splitContainer2.Panel1.Controls.Add(this.btnPre4);
            this.splitContainer2.Panel1.Controls.Add(this.cbxPdoAssignment);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.toolTip1.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // btnPre5
            // 
            resources.ApplyResources(this.btnPre5, "btnPre5");
            this.btnPre5.Name = "btnPre5";
            this.toolTip1.SetToolTip(this.btnPre5, resources.GetString("btnPre5.ToolTip"));
            this.btnPre5.UseVisualStyleBackColor = true;
            this.btnPre5.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // btnPre3
            // 
            resources.ApplyResources(this.btnPre3, "btnPre3");
            this.btnPre3.Name = "btnPre3";
            this.toolTip1.SetToolTip(this.btnPre3, resources.GetString("btnPre3.ToolTip"));
            this.btnPre3.UseVisualStyleBackColor = true;
            this.btnPre3.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // btnPre2
            // 
            resources.ApplyResources(this.btnPre2, "btnPre2");
            this.btnPre2.Name = "btnPre2";
            this.toolTip1.SetToolTip(this.btnPre2, resources.GetString("btnPre2.ToolTip"));
            this.btnPre2.UseVisualStyleBackColor = true;
            this.btnPre2.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // btnPre1
            // 
            resources.ApplyResources(this.btnPre1, "btnPre1");
            this.btnPre1.Name = "btnPre1";
            this.toolTip1.SetToolTip(this.btnPre1, resources.GetString("btnPre1.ToolTip"));
            this.btnPre1.UseVisualStyleBackColor = true;
            this.btnPre1.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // btnPre4
            // 
            resources.ApplyResources(this.btnPre4, "btnPre4");
            this.btnPre4.Name = "btnPre4";
            this.toolTip1.SetToolTip(this.btnPre4, resources.GetString("btnPre4.ToolTip"));
            this.btnPre4.UseVisualStyleBackColor = true;
            this.btnPre4.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // cbxPdoAssignment
            // 
            resources.ApplyResources(this.cbxPdoAssignment, "cbxPdoAssignment");
            this.cbxPdoAssignment.FormattingEnabled = true;
            this.cbxPdoAssignment.Items.AddRange(new object[] {
            resources.GetString("cbxPdoAssignment.Items"),
            resources.GetString("cbxPdoAssignment.Items1"),
            resources.GetString("cbxPdoAssignment.Items2"),
            resources.GetString("cbxPdoAssignment.Items3"),
            resources.GetString("cbxPdoAssignment.Items4"),
            resources.GetString("cbxPdoAssignment.Items5"),
            resources.GetString("cbxPdoAssignment.Items6"),
            resources.GetString("cbxPdoAssignment.Items7"),
            resources.GetString("cbxPdoAssignment.Items8")});
            this.cbxPdoAssignment.Name = "cbxPdoAssignment";
            this.toolTip1.SetToolTip(this.cbxPdoAssignment, resources.GetString("cbxPdoAssignment.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.cmbFrom);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.toolTip1.SetToolTip(this.btnApply, resources.GetString("btnApply.ToolTip"));
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbFrom
            // 
            resources.ApplyResources(this.cmbFrom, "cmbFrom");
            this.cmbFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrom.FormattingEnabled = true;
            this.cmbFrom.Name = "cmbFrom";
            this.toolTip1.SetToolTip(this.cmbFrom, resources.GetString("cmbFrom.ToolTip"));
            this.cmbFrom.SelectedIndexChanged += new System.EventHandler(this.cmbFrom_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cmbToEnd
            // 
            resources.ApplyResources(this.cmbToEnd, "cmbToEnd");
            this.cmbToEnd.FormattingEnabled = true;
            this.cmbToEnd.Name = "cmbToEnd";
            this.toolTip1.SetToolTip(this.cmbToEnd, resources.GetString("cmbToEnd.ToolTip"));
            this.cmbToEnd.SelectedIndexChanged += new System.EventHandler(this.cmbToEnd_SelectedIndexChanged);
            this.cmbToEnd.Validated += new System.EventHandler(this.cmbToEnd_Validated);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.toolTip1.SetToolTip(this.btnView, resources.GetString("btnView.ToolTip"));
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.toolTip1.SetToolTip(this.btnLoad, resources.GetString("btnLoad.ToolTip"));
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.toolTip1.SetToolTip(this.btnCopy, resources.GetString("btnCopy.ToolTip"));
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cmbToStart
            // 
            resources.ApplyResources(this.cmbToStart, "cmbToStart");
            this.cmbToStart.FormattingEnabled = true;
            this.cmbToStart.Name = "cmbToStart";
            this.toolTip1.SetToolTip(this.cmbToStart, resources.GetString("cmbToStart.ToolTip"));
            this.cmbToStart.SelectedIndexChanged += new System.EventHandler(this.cmbToStart_SelectedIndexChanged);
            this.cmbToStart.Validated += new System.EventHandler(this.cmbToStart_Validated);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnView);
            this.panel2.Controls.Add(this.btnCopy);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.cmbToStart);
            this.panel2.Controls.Add(this.cmbToEnd);
            this.panel2.Controls.Add(this.btnLoad);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // PageMotionRingConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel1);
            this.Name = "PageMotionRingConfig";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRxPdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTxPdo)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
