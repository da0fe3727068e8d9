/*
 * Shows a GpioTable as a grid of logical indexes and their mapped entries, plus a second grid of
 * entries from the table's entry dictionary that hold no index. RefreshTable rebuilds both grids
 * from the table. Each edit path (Select button, arrow button, Edit button, typed index change,
 * auto map) writes the table and then updates only the affected rows through SetRowData and
 * AddUnmappedRowData, which keep the unmapped grid in step. Rows whose entry or index changed are
 * painted yellow, and most actions first clear that colour with ResetTableBackColor. The lower
 * pane is collapsed whenever the unmapped grid is emptied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class CtrlMapTable : UserControl
    {
        /// <summary>
        /// Labels the index column and the find-by-index option with the table's IndexName and
        /// fills both grids. The selection dialog is created once here and reused by every select
        /// action.
        /// </summary>
        public CtrlMapTable(GpioTable table, FormMapSelectTree.ITreeCreator treeCreator)
        {
            InitializeComponent();

            this.table = table;
            this.mapIndex.HeaderText = "Logical " + table.IndexName;
            this.rbtnFindByIndex.Text = table.IndexName;
            this.selectTree = new FormMapSelectTree(treeCreator);

            RefreshTable();
        }

        #region Attributes

        /// <summary>
        /// Model being edited; grid rows mirror its slots, and edits write to it directly.
        /// </summary>
        private GpioTable table;
        /// <summary>
        /// Shared dialog; callers read LastSelected after ShowDialog returns and treat null as no
        /// change.
        /// </summary>
        private FormMapSelectTree selectTree;
        /// <summary>
        /// Index cell value captured when editing starts, so CellEndEdit can restore it on bad
        /// input and know which slot to vacate.
        /// </summary>
        private int oldPort;

        #endregion

        #region Method

        /// <summary>
        /// Rebuilds both grids from scratch: one row per slot from StartOffset to EndIndex
        /// inclusive, then an unmapped row for each dictionary entry whose IndexOf is -1.
        /// </summary>
        public void RefreshTable()
        {
            dgvTable.SuspendLayout();
            dgvTable.Rows.Clear();
            dgvUnmapped.Rows.Clear();

            // Starts collapsed; AddUnmappedRowData reopens the pane as soon as it adds a row.
            pnlMain.Panel2Collapsed = true;

            for (int i = table.StartOffset; i <= table.EndIndex; i++)
            {
                int index = dgvTable.Rows.Add(new DataGridViewRow());
                SetRowData(dgvTable.Rows[index], table[i]);
                // Written after SetRowData so that a row SetRowData skipped still shows its slot
                // number.
                dgvTable.Rows[index].Cells[mapIndex.Index].Value = i;
            }

            foreach (KeyValuePair<MapEntry, GpioTable.MapInfo> data in table.EntryDictionary)
            {
                if (table.IndexOf(data.Key) == -1)
                {
                    AddUnmappedRowData(data.Key);
                }
            }

            // Bounds the Edit spinner to the same inclusive range the grid shows.
            nudSelectPort.Minimum = table.StartOffset;
            nudSelectPort.Maximum = table.EndIndex;
            if (GlobalVar.Lan == "zh-CN")
            {
                lblEditPort.Text = "编辑" + table.IndexName + " (" + table.StartOffset.ToString() + " ~ " + table.EndIndex.ToString("0) :");
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                lblEditPort.Text = "編輯" + table.IndexName + " (" + table.StartOffset.ToString() + " ~ " + table.EndIndex.ToString("0) :");
            }
            else
            {
                lblEditPort.Text = "Edit " + table.IndexName + " (" + table.StartOffset.ToString() + " ~ " + table.EndIndex.ToString("0) :");
            }
            // Clears the yellow that SetRowData applied during the rebuild, so a fresh table shows
            // no highlights.
            ResetTableBackColor();

            dgvTable.ResumeLayout();
        }

        /// <summary>
        /// Set target row data to the same with the same IO entry.
        /// </summary>
        /// <param name="tagetRow"></param>
        /// <param name="entry"></param>
        private void SetRowData(DataGridViewRow tagetRow, MapEntry entry)
        {
            // Rows are filled only for entries the table currently maps; for an entry with no
            // index the row keeps its old values.
            int entryMappedIndex = table.IndexOf(entry);
            if (entryMappedIndex < 0)
            {
                return;
            }
            if (tagetRow == null)
            {
                return;
            }

            string mappingString;
            if (GlobalVar.Lan == "zh-CN")
            {
                mappingString = "选择";
            }
            else
            {
                mappingString = "Select";
            }

            // Reached only when IndexOf(null) is not negative; clears the row, keeps the Select
            // button text and marks the row yellow.
            if (entry == null)
            {
                tagetRow.DefaultCellStyle.BackColor = Color.Yellow;
                tagetRow.Cells[select.Index].Value = mappingString;
                tagetRow.Cells[ring.Index].Value = "";
                tagetRow.Cells[id.Index].Value = "";
                tagetRow.Cells[slot.Index].Value = "";
                tagetRow.Cells[description.Index].Value = "";
                tagetRow.Cells[mapEntry.Index].Value = null;
                return;
            }

            // Yellow marks a real change: the row is highlighted when the entry it held, or the
            // index it showed, differs from the new values. Example: putting entry E into the row
            // for index 8 that held nothing compares E with null, so the row turns yellow.
            if (!entry.Equals(tagetRow.Cells[mapEntry.Index].Value) ||
                !entryMappedIndex.Equals(tagetRow.Cells[mapIndex.Index].Value))
            {
                tagetRow.DefaultCellStyle.BackColor = Color.Yellow;
            }
            tagetRow.Cells[select.Index].Value = mappingString;
            tagetRow.Cells[mapIndex.Index].Value = entryMappedIndex;
            tagetRow.Cells[ring.Index].Value = entry.RingString;
            tagetRow.Cells[id.Index].Value = entry.IDString;
            tagetRow.Cells[slot.Index].Value = entry.SlotString;
            tagetRow.Cells[description.Index].Value = entry.PortDeviceDescription;
            tagetRow.Cells[mapEntry.Index].Value = entry;

            // Once an entry sits in a row it must not also appear in the unmapped grid.
            DeleteUnmappedRowData(entry);
        }

        /// <summary>
        /// Append io entry row data into unmapped table when there is not this row data.
        /// </summary>
        /// <param name="entry"></param>
        private void AddUnmappedRowData(MapEntry entry)
        {
            if (entry == null)
            {
                return;
            }

            // Duplicates are ignored, so callers may add an entry that is already listed.
            foreach (DataGridViewRow row in dgvUnmapped.Rows)
            {
                if (entry.Equals(row.Cells[unmapEntry.Index].Value))
                {
                    return;
                }
            }

            int index = dgvUnmapped.Rows.Add(new DataGridViewRow());
            DataGridViewRow targetRow = dgvUnmapped.Rows[index];
            targetRow.Cells[unmapDescription.Index].Value = entry.ToString();
            targetRow.Cells[unmapEntry.Index].Value = entry;
            targetRow.Cells[unmapEdit.Index].Value = "↑";

            // Any added row makes the lower pane visible.
            pnlMain.Panel2Collapsed = false;
        }

        /// <summary>
        /// Delete io entry row data from unmapped table when there is not this row data.
        /// </summary>
        /// <param name="entry"></param>
        private void DeleteUnmappedRowData(MapEntry entry)
        {
            if (entry == null)
                return;

            foreach (DataGridViewRow data in dgvUnmapped.Rows)
            {
                if (entry.Equals(data.Cells[unmapEntry.Index].Value))
                {
                    // Removes only the first matching row and returns right after, so the loop
                    // does not go on over the changed collection.
                    dgvUnmapped.Rows.Remove(data);
                    if (dgvUnmapped.Rows.Count == 0)
                    {
                        pnlMain.Panel2Collapsed = true;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Clears the yellow change markers by painting every row in the window colour.
        /// </summary>
        private void ResetTableBackColor()
        {
            foreach (DataGridViewRow row in dgvTable.Rows)
            {
                row.DefaultCellStyle.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Only a click on a row's Select button opens the dialog; a click on any other cell still
        /// clears the highlights.
        /// </summary>
        private void dgvTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            ResetTableBackColor();
            if (!(dgvTable.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
            {
                return;
            }
            selectTree.ShowDialog();
            MapEntry selectedEntry = selectTree.LastSelected;
            if (selectedEntry == null)
            {
                return;
            }

            // The chosen entry goes into the clicked row; EditRow handles moving it out of another
            // row.
            EditRow(dgvTable.Rows[e.RowIndex], selectedEntry);
        }

        /// <summary>
        /// Assigns an unmapped entry to the row of the first selected cell in the main grid;
        /// without a selection nothing happens, not even clearing the highlights.
        /// </summary>
        private void dgvUnmapped_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvTable.SelectedCells.Count <= 0)
            {
                return;
            }
            ResetTableBackColor();
            if (!(dgvUnmapped.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
            {
                return;
            }

            MapEntry entry = (MapEntry)dgvUnmapped.Rows[e.RowIndex].Cells[unmapEntry.Index].Value;
            EditRow(dgvTable.Rows[dgvTable.SelectedCells[0].RowIndex], entry);
        }

        /// <summary>
        /// Maps a chosen entry to the index in the spinner, which also works for an index that has
        /// no visible row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (nudSelectPort.Value > table.EndIndex || nudSelectPort.Value < table.StartOffset)
            {
                return;
            }

            ResetTableBackColor();

            selectTree.ShowDialog();
            MapEntry selectedEntry = selectTree.LastSelected;
            if (selectedEntry == null)
            {
                return;
            }

            int portIndex = Convert.ToInt32(nudSelectPort.Value);
            // When no row shows that index, a new row holding just the index is added so EditRow
            // has a target.
            DataGridViewRow row = GetRowByMapIndex(portIndex);
            if (row == null)
            {
                int index = dgvTable.Rows.Add(new DataGridViewRow());
                row = dgvTable.Rows[index];
                row.Cells[mapIndex.Index].Value = portIndex;
            }

            EditRow(row, selectedEntry);
        }

        /// <summary>
        /// Edit the row by the selected IO entry. 
        /// </summary>
        /// <param name="targetRow"></param>
        /// <param name="selectedEntry"></param>
        private void EditRow(DataGridViewRow targetRow, MapEntry selectedEntry)
        {
            if (targetRow == null)
            {
                return;
            }

            // Picking the entry a row already holds changes nothing.
            if (selectedEntry.Equals(targetRow.Cells[mapEntry.Index].Value))
            {
                return;
            }

            // The index cell must hold an int; the code paths in this control that write it
            // (RefreshTable, SetRowData, btnEdit_Click, CellEndEdit) store ints.
            int targetIndex = (int)targetRow.Cells[mapIndex.Index].Value;
            int sourceIndex = table.IndexOf(selectedEntry);

            // Entry already mapped elsewhere, so it moves. Example: entry E at index 5 picked for
            // the row of index 8 holding B; B goes to the unmapped grid, table[5] becomes null,
            // table[8] becomes E, and both rows are refilled from the table.
            if (sourceIndex >= 0)
            {
                DataGridViewRow sourceRow = GetRowByMapIndex(sourceIndex);
                // The displaced entry is read before SetRowData overwrites the cell.
                MapEntry targetEntry = (MapEntry)targetRow.Cells[mapEntry.Index].Value;
                if (targetEntry != null)
                {
                    AddUnmappedRowData(targetEntry);
                }

                table[sourceIndex] = null;
                table[targetIndex] = selectedEntry;

                SetRowData(sourceRow, table[sourceIndex]);
                SetRowData(targetRow, selectedEntry);
            }
            else
            {
                // Entry not yet mapped: it replaces whatever the target row held, that entry goes
                // to the unmapped grid, and SetRowData then drops the new entry from that grid.
                MapEntry targetEntry = (MapEntry)targetRow.Cells[mapEntry.Index].Value;
                if (targetEntry != null)
                {
                    AddUnmappedRowData(targetEntry);
                }
                table[targetIndex] = selectedEntry;
                SetRowData(targetRow, selectedEntry);
            }
        }

        /// <summary>
        /// Remembers the value of the cell about to be edited; CellEndEdit treats it as the row's
        /// old index.
        /// </summary>
        private void dgvTable_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            oldPort = Convert.ToInt32(dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        /// <summary>
        /// Handles a typed change of logical index by swapping slots with the row that showed the
        /// new index. Empty, non-numeric or out-of-range input shows an error and restores oldPort;
        /// an unchanged number is written back as an int.
        /// </summary>
        private void dgvTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null
                || dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
            {
                MessageBox.Show("Invalid Input.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldPort;
                return;
            }
            int newPort;
            if (!int.TryParse(dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out newPort))
            {
                MessageBox.Show("Invalid Input.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldPort;
                return;
            }
            if (newPort == oldPort)
            {
                dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = newPort;
                return;
            }
            if (newPort < table.StartOffset || newPort > table.EndIndex)
            {
                MessageBox.Show("Invalid Input.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldPort;
                return;
            }

            DataGridViewRow row1 = dgvTable.Rows[e.RowIndex];
            // Set value -1 for preventing new cell value will be error that it's same with current while find entry's row by index that will find entry which is just calculated index from the cell value
            dgvTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = -1;

            DataGridViewRow row2 = GetRowByMapIndex(newPort);

            ResetTableBackColor();
            // Whatever the new index held before is listed as unmapped before the slot is
            // overwritten.
            AddUnmappedRowData(table[newPort]);

            // port2 old row
            table[oldPort] = null;
            // Example: a row showing 3 changed to 7; table[3] becomes null and table[7] takes this
            // row's entry, so the row that showed 7 is then refilled from table[3].
            table[newPort] = (MapEntry)dgvTable.Rows[e.RowIndex].Cells[mapEntry.Index].Value;

            SetRowData(row1, table[newPort]);
            SetRowData(row2, table[oldPort]);

            // Index cells are written last so row2 shows the old index and row1 the new one,
            // whatever SetRowData left there.
            row2.Cells[mapIndex.Index].Value = oldPort;
            row1.Cells[mapIndex.Index].Value = newPort;
        }

        /// <summary>
        /// Find row which index cell is specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private DataGridViewRow GetRowByMapIndex(int index)
        {
            // Linear scan; null index cells are skipped and the first row whose value converts to
            // the index wins.
            foreach (DataGridViewRow row in dgvTable.Rows)
            {
                if (row.Cells[mapIndex.Index].Value != null
                    && Convert.ToInt32(row.Cells[mapIndex.Index].Value) == index)
                {
                    return row;
                }
            }

            return null;
        }

        #endregion

        #region Find Method

        /// <summary>
        /// True between a successful first find and the point where the search comes back to its
        /// start row.
        /// </summary>
        private bool finding = false;
        /// <summary>
        /// Row of the first hit; later searches end when they come back to it.
        /// </summary>
        private int startIndex;
        private void btnFindNext_Click(object sender, EventArgs e)
        {
            int columnIndex;
            if (rbtnFindByIndex.Checked)
            {
                columnIndex = mapIndex.Index;
            }
            else
            {
                columnIndex = id.Index;
            }
            // The first click searches from the current cell inclusive and records the hit; later
            // clicks start after the current row.
            if (!finding)
            {
                startIndex = -1;
                if (!FindNext(columnIndex, tbFind.Text, true))
                {
                    MessageBox.Show("Value was not found.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    finding = true;
                    startIndex = dgvTable.CurrentCell.RowIndex;
                }
            }
            else
            {
                if (!FindNext(columnIndex, tbFind.Text, false))
                {
                    MessageBox.Show("Find reached the starting point of the search.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    finding = false;
                    startIndex = 0;
                }
            }
        }

        /// <summary>
        /// Searches from the current row to the end, then wraps from row 0 up to just before where
        /// it started; a hit on startIndex ends the cycle and returns false. Example: 10 rows,
        /// current row 7, includingNow false: rows 8 and 9 are checked, then rows 0 to 7. Matching
        /// is exact equality with the cell text.
        /// </summary>
        private bool FindNext(int columnIndex, string value, bool includingNow)
        {
            int currentRow;
            if (dgvTable.CurrentCell == null)
            {
                currentRow = 0;
            }
            else
            {
                currentRow = dgvTable.CurrentCell.RowIndex;
            }
            if (!includingNow)
            {
                currentRow++;
            }
            for (int i = currentRow; i < dgvTable.RowCount; i++)
            { 
                if (dgvTable.Rows[i].Cells[columnIndex].Value.ToString().Equals(value))
                {
                    if (i == startIndex)
                        return false;
                    dgvTable.CurrentCell = dgvTable.Rows[i].Cells[columnIndex];
                    return true;
                }
            }
            for (int i = 0; i < currentRow; i++)
            {
                if (dgvTable.Rows[i].Cells[columnIndex].Value.ToString().Equals(value))
                {
                    if (i == startIndex)
                        return false;
                    dgvTable.CurrentCell = dgvTable.Rows[i].Cells[columnIndex];
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Start Offset Method

        /// <summary>
        /// Accepts 0 to 60000 as the new StartOffset, then rebuilds both grids from the table,
        /// which also clears the highlights.
        /// </summary>
        private void btnStartOffset_Click(object sender, EventArgs e)
        {
            UInt16 newOffset;
            if (!UInt16.TryParse(tbStartOffset.Text, out newOffset))
            {
                MessageBox.Show("Invalid Input.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (newOffset > 60000)
            {
                MessageBox.Show("Invalid Input.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            table.StartOffset = newOffset;
            RefreshTable();
        }

        #endregion

        #region Auto Mapping Method
        /// <summary>
        /// Fills empty slots in ascending index order with unmapped entries, each time taking the
        /// first unmapped row. EditRow removes that entry from the unmapped grid through
        /// SetRowData, which is what moves the loop on; it stops early once no slot in the range is
        /// null.
        /// </summary>
        private void btnAutoMap_Click(object sender, EventArgs e)
        {
            ResetTableBackColor();
            if (dgvUnmapped.Rows.Count == 0)
            {
                return;
            }
            while(dgvUnmapped.Rows.Count != 0)
            { 
                MapEntry entry = (MapEntry)dgvUnmapped.Rows[0].Cells[unmapEntry.Index].Value;
                bool mapped = false;
                for (int i = table.StartOffset; i <= table.EndIndex; i++)
                {
                    if (table[i] == null)
                    {
                        EditRow(GetRowByMapIndex(i), entry);
                        mapped = true;
                        break;
                    }
                }
                if (!mapped)
                {
                    break;
                }
            }
        }
        #endregion
    }
}
