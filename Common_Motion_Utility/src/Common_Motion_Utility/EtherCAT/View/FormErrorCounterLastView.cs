/*
 * Shows the latest EtherCAT error-counter readings as a read-only grid, with one row per register
 * and one column per dictionary entry. The caller passes the dictionary to the constructor. On
 * Load, a DataTable is built with name and register columns plus one column per entry and bound to
 * the grid. Each entry's counter values are then written down its column, and each value cell is
 * coloured against its expected value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FormErrorCounterLastView : Form
    {
        /// <summary>
        /// The constructor replaces this with the caller's dictionary reference, which is read only
        /// when the grid is built on Load.
        /// </summary>
        private Dictionary<string, ErrorCounterInfo> filterData = new Dictionary<string, ErrorCounterInfo>();
        public FormErrorCounterLastView(Dictionary<string, ErrorCounterInfo> filterValue)
        {
            InitializeComponent();
            filterData = filterValue;
        }

        private void FormErrorCounterAutoFilter_Load(object sender, EventArgs e)
        {
            InitialDataTable();
        }

        private void InitialDataTable()
        {
            // Only the first column of each row is displayed. The row order must match regAddr and
            // the row indexes written in the fill loop below.
            string[,] nameArry = new string[13, 2]
            {
                { "AL Status   ", "0x130" },
                { "Invalid Frame Counter (0: In)", "0x300" },
                { "RX Error Counter (0: In)", "0x301" },
                { "Invalid Frame Counter (1: Out)", "0x302" },
                { "RX Error Counter (1: Out)", "0x303" },
                { "Forwarded RX Error Counter (0: In)", "0x308" },
                { "Forwarded RX Error Counter (1: Out)", "0x309" },
                { "ECAT Processing Unit Error Counter", "0x30C" },
                { "PDI Error Counter", "0x30D" },
                { "Lost Link Counter (0: In)", "0x310" },
                { "Lost Link Counter (1: Out)", "0x311" },
                { "Watchdog Counter Process Data", "0x442" },
                { "Watchdog Counter PDI", "0x443" },
            };
            ushort[] regAddr = new ushort[] { 0x130, 0x300, 0x301, 0x302, 0x303, 0x308, 0x309, 0x30C, 0x30D, 0x310, 0x311, 0x442, 0x443 };
            DataTable tb = new DataTable();
            tb.Columns.Add("ErrorName");
            tb.Columns.Add("Register");
            // Each key becomes a column header made of the text after its last '-', so A-B-Slave3
            // gives Slave3, and a key without '-' is used whole. Two keys with the same last
            // segment would make Columns.Add throw DuplicateNameException.
            for (ushort i = 0; i < filterData.Keys.Count; i++)
            {
                tb.Columns.Add(filterData.ElementAt(i).Key.Split('-').Last());
            }


            for (int i = 0; i < 13; i++)
            {
                // Convert.ToString with base 16 gives lowercase digits, so 0x30C is shown as
                // 0x30c.
                tb.Rows.Add(nameArry[i, 0], "0x" + Convert.ToString(regAddr[i], 16));
            }
            // Binding must come before the loops below, because they index grid cells that exist
            // only once the table is bound.
            dgvTable.DataSource = tb;

            // Columns 0 and 1 hold the name and register, so grid column i shows entry i - 2. The
            // header loop and this loop both use ElementAt over the same dictionary, which keeps
            // each header paired with its values.
            for (int i = 2; i < dgvTable.ColumnCount; i++)
            {
                dgvTable[i, 0].Value = filterData.ElementAt(i - 2).Value.ALStatus;
                dgvTable[i, 1].Value = filterData.ElementAt(i - 2).Value.InvalidFrameCounter_In;
                dgvTable[i, 2].Value = filterData.ElementAt(i - 2).Value.RXErrorCounter_In;
                dgvTable[i, 3].Value = filterData.ElementAt(i - 2).Value.InvalidFrameCounter_Out;
                dgvTable[i, 4].Value = filterData.ElementAt(i - 2).Value.RXErrorCounter_Out;
                dgvTable[i, 5].Value = filterData.ElementAt(i - 2).Value.ForwardRXErrorCount_In;
                dgvTable[i, 6].Value = filterData.ElementAt(i - 2).Value.ForwardRXErrorCount_Out;
                dgvTable[i, 7].Value = filterData.ElementAt(i - 2).Value.ECATPUnitErrorCount;
                dgvTable[i, 8].Value = filterData.ElementAt(i - 2).Value.PDIErrorCounter;
                dgvTable[i, 9].Value = filterData.ElementAt(i - 2).Value.LostLinkCount_In;
                dgvTable[i, 10].Value = filterData.ElementAt(i - 2).Value.LostLinkCount_Out;
                dgvTable[i, 11].Value = filterData.ElementAt(i - 2).Value.WatchdogCountProcessData;
                dgvTable[i, 12].Value = filterData.ElementAt(i - 2).Value.WatchdogCountPDI;
            }

            for (int i = 0; i < dgvTable.Rows.Count; i++)
            {
                for (int j = 2; j < dgvTable.Columns.Count; j++)
                {
                    // Row 0 is compared with 8 and every other row with 0, and any other value is
                    // painted red. The test compares ToString text, so the value must read exactly
                    // "8" or "0" to stay black.
                    if (i == 0)
                    {
                        if (dgvTable[j, i].Value.ToString() != "8")
                        {
                            dgvTable[j, i].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgvTable[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (dgvTable[j, i].Value.ToString() != "0")
                        {
                            dgvTable[j, i].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgvTable[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }
    }
}
