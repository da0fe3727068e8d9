/*
 * Edits the process-data part of one slave's configuration, the slave at slvindex in
 * GlobalVar.AM3120, from the PDO list and PDO content grids of this form. Delete and move handlers
 * change the configuration arrays directly, then refresh the grids and the tree views. Insert and
 * edit handlers only open dialogs, passing the slave index, the selected PDO row and the selected
 * entry row. Every delete handler, and the entry swap, first replaces GlobalVar.AM3120Load.Config
 * with a fresh one-slave scratch copy, so anything else held there is lost. Startup parameters are
 * edited by double-clicking a row of their grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ENI;
using PdoType = EthercatTool.EtherCAT.ESI.PdoType;
using PdoTypeEntry = EthercatTool.EtherCAT.ESI.PdoTypeEntry;
namespace EthercatTool
{
    /// <summary>
    /// Slave configuration form
    /// </summary>
    public partial class FrmSlaveCig : Form
    {
        /// <summary>
        /// Delete an entry in pdo list
        /// </summary>
        private void toolStripButton_pldelete_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one PDO row is selected; the current row index is taken as
            // the position in ProcessData.Items, so grid rows must line up with that array.
            if (dataGridView_pdolist.SelectedRows.Count != 1)
            {
                return;
            }
            int pdoindex = dataGridView_pdolist.CurrentRow.Index;
            // The scratch copy in AM3120Load keeps the old Items and ItemsElementName, because the
            // live arrays are replaced further down and then refilled from this copy.
            GlobalVar.AM3120Load.Config = new EtherCATConfigConfig();
            GlobalVar.AM3120Load.Config.Slave = new EtherCATConfigConfigSlave[1];
            GlobalVar.AM3120Load.Config.Slave[0] = new EtherCATConfigConfigSlave();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData = (EtherCATConfigConfigSlaveProcessData)GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Clone();
            // Counts Rx and Tx PDOs from the live arrays before they are replaced. The enable
            // array of the deleted kind must be allocated one element shorter.
            int rxnum = 0, txnum = 0;
            //Get PDO number
            for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; i++)
            {

                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                    rxnum++;
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.TxPdo)
                    txnum++;
            }
            // This must read the type of the deleted PDO before the array is replaced on the line
            // that reallocates ItemsElementName. Only the enable array of that kind is
            // reallocated; the other kind keeps its length and is rewritten in place below.
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[pdoindex] == ItemsChoiceType1.RxPdo)
            {
                GlobalVar.slaveDevice[slvindex].RxPdoEnable = new bool[rxnum - 1];
            }
            else
            {
                GlobalVar.slaveDevice[slvindex].TxPdoEnable = new bool[txnum - 1];
            }
            GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items = new PdoType[GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items.Length - 1];
            GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName = new ItemsChoiceType1[GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items.Length - 1];
            // The counters now serve as write positions into RxPdoEnable and TxPdoEnable, so each
            // kind's flags stay in the order of that kind in the list.
            rxnum = txnum = 0;
            // Copies the PDOs before the deleted one unchanged. Each one's enable flag is set from
            // SmSpecified: true when a sync manager is assigned.
            for (int i = 0; i < pdoindex; i++)
            {
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.ItemsElementName[i];
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i] = new PdoType();
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[i];

                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].SmSpecified == true)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                    {
                        GlobalVar.slaveDevice[slvindex].RxPdoEnable[rxnum] = true;
                        rxnum++;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[slvindex].TxPdoEnable[txnum] = true;
                        txnum++;
                    }
                }
                else
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                    {
                        GlobalVar.slaveDevice[slvindex].RxPdoEnable[rxnum] = false;
                        rxnum++;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[slvindex].TxPdoEnable[txnum] = false;
                        txnum++;
                    }
                }
            }
            // Copies the PDOs after the deleted one, each shifted down one place. For example,
            // deleting index 1 from [Rx0, Rx1, Tx0] gives RxPdoEnable of length 1 and Items [Rx0,
            // Tx0], with Tx0's flag written to TxPdoEnable[0].
            for (int i = pdoindex; i < GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items.Length - 1; i++)
            {
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.ItemsElementName[i + 1];
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i] = new PdoType();
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[i + 1];

                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].SmSpecified == true)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                    {
                        GlobalVar.slaveDevice[slvindex].RxPdoEnable[rxnum] = true;
                        rxnum++;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[slvindex].TxPdoEnable[txnum] = true;
                        txnum++;
                    }
                }
                else
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                    {
                        GlobalVar.slaveDevice[slvindex].RxPdoEnable[rxnum] = false;
                        rxnum++;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[slvindex].TxPdoEnable[txnum] = false;
                        txnum++;
                    }
                }
            }
            //Update the configuration tree
            UpdateOutputPdoTreeViewAdv();
            UpdateExpertOutputPdoView();
        }

        /// <summary>
        /// Insert an entry in PDO content
        /// </summary>
        private void toolStripButton_pcinsert_Click(object sender, EventArgs e)
        {
            // Needs one selected PDO. An entry index of -1 is passed when the content grid has no
            // current row; the false flag is the one the edit handler passes as true.
            if (dataGridView_pdolist.SelectedRows.Count != 1)
            {
                return;
            }
            int pdoindex = dataGridView_pdolist.CurrentRow.Index;
            int num = -1;
            if (dataGridView_pdocontent.CurrentRow != null)
            {
                num = dataGridView_pdocontent.CurrentRow.Index;
            }
            FrmEditPdoContent = new FrmEditPdoContent(this, false, slvindex, pdoindex, num);
            FrmEditPdoContent.StartPosition = FormStartPosition.CenterScreen;
            FrmEditPdoContent.ShowDialog();
        }

        /// <summary>
        /// Delete an entry in PDO content
        /// </summary>
        private void toolStripButton_pcdelete_Click(object sender, EventArgs e)
        {
            if (dataGridView_pdocontent.SelectedRows.Count != 1)
            {
                return;
            }
            // The entry to delete is the current content row, within the PDO that is current in
            // the list grid.
            int pdoconindex = dataGridView_pdocontent.CurrentRow.Index;
            int pdoindex = dataGridView_pdolist.CurrentRow.Index;
            GlobalVar.AM3120Load.Config = new EtherCATConfigConfig();
            GlobalVar.AM3120Load.Config.Slave = new EtherCATConfigConfigSlave[1];
            GlobalVar.AM3120Load.Config.Slave[0] = new EtherCATConfigConfigSlave();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData = new EtherCATConfigConfigSlaveProcessData();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items = new PdoType[1];
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0] = new PdoType();
            // When the PDO has no Entry array nothing is removed, but the views below are still
            // refreshed.
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry != null)
            {
                // Each entry is cloned into the scratch PDO, so the values survive the live Entry
                // array being replaced.
                GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry = new PdoTypeEntry[GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry.Length];
                for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry.Length; i++)
                {
                    GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[i] = new PdoTypeEntry();
                    GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[i] = (PdoTypeEntry)GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[i].Clone();
                }
                // The live array is reallocated one shorter. For example, deleting index 1 of [A,
                // B, C] copies A, then C from scratch index 2, giving [A, C].
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry = new PdoTypeEntry[GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry.Length - 1];
                for (int i = 0; i < pdoconindex; i++)
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[i] = new PdoTypeEntry();
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[i];
                }
                // The bound is the new, shorter length, so i + 1 never goes past the end of the
                // scratch array.
                for (int i = pdoconindex; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry.Length; i++)
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[i] = new PdoTypeEntry();
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[i] = GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[i + 1];
                }
            }

            //Update configuration tree
            UpdateOutputPdoTreeViewAdv();
            UpdateExpertOutputPdo_ContentView(pdoindex);
        }

        /// <summary>
        /// Update the view of PDO list
        /// </summary>
        /// <param name="pdoindex"></param>
        public void UpdateExpertOutputPdo_ContentView(int pdoindex)
        {
            // beginbit starts at 0 and adds up the lengths of the entries before each row, in the
            // same unit as the Length column.
            double sum = 0, sumpdobitlen = 0;
            double everybitlen, beginbit = sum;
            // The grid is rebuilt from scratch, and each row j shows Entry[j] of the given PDO.
            dataGridView_pdocontent.Rows.Clear();
            for (int j = 0; j < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry.Length; j++)
            {
                int rowno = dataGridView_pdocontent.Rows.Add();
                string index;
                // Drops the first two characters of Index.Value and appends the subindex after a
                // colon. For example, #x7010 with subindex 1 shows as 16#7010:1.
                index = "16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].Index.Value.Remove(0, 2) + ":" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].SubIndex;
                dataGridView_pdocontent.Rows[rowno].Cells[0].Value = index;

                // Lengths are shown in bytes. A bit length that is not a multiple of 8 gives a
                // fraction, such as 1 bit giving 0.125; a multiple of 8, such as 16, gives 2.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].BitLen % 8 != 0)
                {
                    everybitlen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].BitLen / 8.0;
                }
                else
                {
                    everybitlen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].BitLen / 8;
                }
                dataGridView_pdocontent.Rows[rowno].Cells[1].Value = everybitlen; //Length
                dataGridView_pdocontent.Rows[rowno].Cells[2].Value = beginbit; //Begin bit
                // Only the first Name element of the entry is shown.
                string name = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].Name[0].Value;
                dataGridView_pdocontent.Rows[rowno].Cells[3].Value = name;
                dataGridView_pdocontent.Rows[rowno].Cells[4].Value = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].DataType.Value;//datatype
                // Entries of 16, 1 and 7 bits get begin values 0, 2 and 2.125, and a total of 3.
                beginbit = beginbit + everybitlen;
                sumpdobitlen = sumpdobitlen + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[j].BitLen / (double)8;

            }
            // The summed byte length of all entries is written to column 1 of this PDO's row in
            // the list grid.
            dataGridView_pdolist.Rows[pdoindex].Cells[1].Value = sumpdobitlen;
        }

        /// <summary>
        /// Edit PDO list
        /// </summary>
        private void toolStripButton_pledit_Click(object sender, EventArgs e)
        {
            // Opens the PDO list dialog for the selected PDO, with the flag set to true.
            if (dataGridView_pdolist.SelectedRows.Count != 1)
            {
                return;
            }
            int pdoindex = dataGridView_pdolist.CurrentRow.Index;
            FrmEditPdoList = new FrmEditPdoList(this, true, slvindex, pdoindex);
            FrmEditPdoList.StartPosition = FormStartPosition.CenterScreen;
            FrmEditPdoList.ShowDialog();
        }

        /// <summary>
        /// Edit PDO content
        /// </summary>
        private void toolStripButton_pcedit_Click(object sender, EventArgs e)
        {
            // Needs one selected content row. The PDO index comes from the list grid's current
            // row, which is assumed to be set.
            if (dataGridView_pdocontent.SelectedRows.Count != 1)
            {
                return;
            }
            int pdoindex = dataGridView_pdolist.CurrentRow.Index;
            int num = -1;
            if (dataGridView_pdocontent.CurrentRow != null)
            {
                num = dataGridView_pdocontent.CurrentRow.Index;
            }
            FrmEditPdoContent = new FrmEditPdoContent(this, true, slvindex, pdoindex, num);
            FrmEditPdoContent.StartPosition = FormStartPosition.CenterScreen;
            FrmEditPdoContent.ShowDialog();
        }

        /// <summary>
        /// Move PDO content up
        /// </summary>
        private void toolStripButton_pcmup_Click(object sender, EventArgs e)
        {
            try
            {
                // The model is changed only after the grid move, using the row index taken before
                // the move.
                DataGridViewSelectedRowCollection dgrc = dataGridView_pdocontent.SelectedRows;
                if (dgrc.Count != 1)
                    return;
                int selectedrowindex = dataGridView_pdocontent.SelectedRows[0].Index;
                // Row 0 cannot move up. Because the count is 1, the row above is removed and
                // reinserted below the selected row, so the selected row ends up at index - 1.
                if (selectedrowindex <= 0)
                {
                    return;
                }
                else
                {
                    DataGridViewRow dgvr = dataGridView_pdocontent.Rows[selectedrowindex - dgrc.Count];
                    dataGridView_pdocontent.Rows.RemoveAt(selectedrowindex - dgrc.Count);
                    dataGridView_pdocontent.Rows.Insert(selectedrowindex, dgvr);
                    for (int i = 0; i < dgrc.Count; i++)
                        dataGridView_pdocontent.Rows[selectedrowindex - 1 - i].Selected = true;
                    // Swaps Entry[index] with Entry[index - 1], so the configuration matches the
                    // new grid order.
                    MoveEniPdoparaData(dataGridView_pdolist.CurrentRow.Index, selectedrowindex, true);
                    UpdateOutputPdoTreeViewAdv();
                }
            }
            catch (Exception ee)
            {
                // Any failure, such as an index out of range, is shown as the full exception text
                // instead of stopping the form.
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// Move PDO content down
        /// </summary>
        private void toolStripButton_pcmdown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection dgrc = dataGridView_pdocontent.SelectedRows;
                if (dgrc.Count != 1)
                    return;
                int selectedrowindex = dataGridView_pdocontent.SelectedRows[0].Index;
                // The last row cannot move down. The row below is removed and reinserted at the
                // selected index, so the selected row ends up at index + 1, which is then
                // reselected.
                if ((selectedrowindex >= 0) && !(((dataGridView_pdocontent.RowCount - 1) == selectedrowindex)))
                {
                    DataGridViewRow dgvr = dataGridView_pdocontent.Rows[selectedrowindex + 1];
                    dataGridView_pdocontent.Rows.RemoveAt(selectedrowindex + 1);
                    dataGridView_pdocontent.Rows.Insert(selectedrowindex + 1 - dgrc.Count, dgvr);
                    for (int i = 0; i < dgrc.Count; i++)
                        dataGridView_pdocontent.Rows[selectedrowindex + 1 - i].Selected = true;
                    // Swaps Entry[index] with Entry[index + 1] in the configuration.
                    MoveEniPdoparaData(dataGridView_pdolist.CurrentRow.Index, selectedrowindex, false);
                    UpdateOutputPdoTreeViewAdv();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// Move para data of PDO content
        /// </summary>
        /// <param name="pdoindex">PDO index</param>
        /// <param name="eindex">PDO entry index</param>
        /// <param name="upordown">Up or down</param>
        private void MoveEniPdoparaData(int pdoindex, int eindex, bool upordown)
        {
            // Swaps the entry at eindex with its neighbour: eindex - 1 when upordown is true,
            // otherwise eindex + 1. The neighbour must exist; the callers check this against the
            // grid row bounds.
            GlobalVar.AM3120Load.Config = new EtherCATConfigConfig();
            GlobalVar.AM3120Load.Config.Slave = new EtherCATConfigConfigSlave[1];
            GlobalVar.AM3120Load.Config.Slave[0] = new EtherCATConfigConfigSlave();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData = new EtherCATConfigConfigSlaveProcessData();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items = new PdoType[1];
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0] = new PdoType();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry = new PdoTypeEntry[1];
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[0] = new PdoTypeEntry();
            // A clone of the entry at eindex is kept in the scratch slot, because its live slot is
            // overwritten first.
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[0] = (PdoTypeEntry)GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex].Clone();
            if (upordown == true)
            {
                // Each side of the swap is stored as a clone, so the two slots never share an
                // object with the scratch copy or with each other.
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex] = (PdoTypeEntry)GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex - 1].Clone();
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex - 1] = (PdoTypeEntry)GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[0].Clone();
            }
            else
            {
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex] = (PdoTypeEntry)GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex + 1].Clone();
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[pdoindex].Entry[eindex + 1] = (PdoTypeEntry)GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Items[0].Entry[0].Clone();
            }
        }

        /// <summary>
        /// Modify double click for each start parameter
        /// </summary>
        private void dataGridView_startuppara_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int selectrow = 0;
            // A RowIndex below 0 means the header row was clicked, so nothing is opened.
            if (e.RowIndex < 0)
            {
                return;
            }
            selectrow = e.RowIndex;
            // Reads index, subindex, value and comment from cells 1 to 4 as strings. The row index
            // is passed on so the dialog can address this parameter.
            string index = (string)dataGridView_startuppara.Rows[selectrow].Cells[1].Value;
            string subindex = (string)dataGridView_startuppara.Rows[selectrow].Cells[2].Value;
            string value = (string)dataGridView_startuppara.Rows[selectrow].Cells[3].Value;
            string comment = (string)dataGridView_startuppara.Rows[selectrow].Cells[4].Value;
            FrmAddStartupPara = new FrmAddStartupPara(this, slvindex, selectrow, index, subindex,value, comment);
            FrmAddStartupPara.StartPosition = FormStartPosition.CenterScreen;
            FrmAddStartupPara.ShowDialog();

        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when called from Dispose(), not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
