/*
 * Fills and edits the process-data pages of the slave configuration dialog from the shared
 * configuration object GlobalVar.AM3120.Config.Slave[slvindex], where slvindex selects the slave
 * being edited. The SyncManager grid, the PDO list and the PDO entry grid are rebuilt from that
 * slave's ProcessData. The assignment checklist shows RxPdo or TxPdo items together with per-slave
 * enable flags kept in GlobalVar.slaveDevice[slvindex]. Checklist clicks write those flags back
 * and refresh the tree view, while the DC combo box, the address boxes and the startup parameter
 * move buttons write straight into the same shared configuration. The RxPdo and TxPdo code indexes
 * Items as if all RxPdo items come before all TxPdo items, so a position in an enable array equals
 * a position within its own group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using EthercatTool;
using EthercatTool.EtherCAT.ESI; //解析ESI文件
namespace EthercatTool
{
    public partial class FrmSlaveCig : Form
    {
        /// <summary>
        /// Rebuilds the SyncManager grid, the PDO list and the entry grid of the first PDO for the
        /// current slave from the shared configuration; every grid is cleared first, so it can be
        /// called again at any time.
        /// </summary>
        public void UpdateExpertOutputPdoView()  //更新PDO编辑界面内容
        {
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deinfo = GlobalVar.SlaveDeviceEsiInfo[slvindex];  //从站   
            
            
            //选中的项，SyncManager编辑
            {
                //清除以下列表中数据
                dataGridView_syncmanger.Rows.Clear();
                // Creates four fixed rows, one each for SyncManagers Sm0 to Sm3; the row index is
                // the SyncManager number that later handlers compare with CurrentRow.Index and
                // with an item's Sm value.
                for(int i=0;i<4;i++)
                {
                    dataGridView_syncmanger.Rows.Add();
                    dataGridView_syncmanger.Rows[i].Cells[0].Value = i;
                    // Column 1 is set to 0 here, and nothing in this method fills in a real size.
                    dataGridView_syncmanger.Rows[i].Cells[1].Value = 0;
                }

                // A null SyncManager, or a type other than the four handled values, leaves the
                // type cell of that row empty.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxOut)
                    {
                        dataGridView_syncmanger.Rows[0].Cells[2].Value = "Mailbox Out";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxIn)
                    {
                        dataGridView_syncmanger.Rows[0].Cells[2].Value = "Mailbox In";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Outputs)
                    {
                        dataGridView_syncmanger.Rows[0].Cells[2].Value = "Outputs";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Inputs)
                    {
                        dataGridView_syncmanger.Rows[0].Cells[2].Value = "Inputs";
                    }
                }


                // Uses the same type-to-text mapping as Sm0, written into row 1; rows 2 and 3
                // below follow the same pattern.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxOut)
                    {
                        dataGridView_syncmanger.Rows[1].Cells[2].Value = "Mailbox Out";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxIn)
                    {
                        dataGridView_syncmanger.Rows[1].Cells[2].Value = "Mailbox In";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Outputs)
                    {
                        dataGridView_syncmanger.Rows[1].Cells[2].Value = "Outputs";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Inputs)
                    {
                        dataGridView_syncmanger.Rows[1].Cells[2].Value = "Inputs";
                    }
                }


                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxOut)
                    {
                        dataGridView_syncmanger.Rows[2].Cells[2].Value = "Mailbox Out";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxIn)
                    {
                        dataGridView_syncmanger.Rows[2].Cells[2].Value = "Mailbox In";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Outputs)
                    {
                        dataGridView_syncmanger.Rows[2].Cells[2].Value = "Outputs";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Inputs)
                    {
                        dataGridView_syncmanger.Rows[2].Cells[2].Value = "Inputs";
                    }
                }


                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxOut)
                    {
                        dataGridView_syncmanger.Rows[3].Cells[2].Value = "Mailbox Out";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.MBoxIn)
                    {
                        dataGridView_syncmanger.Rows[3].Cells[2].Value = "Mailbox In";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Outputs)
                    {
                        dataGridView_syncmanger.Rows[3].Cells[2].Value = "Outputs";
                    }
                    else if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Type == EthercatTool.EtherCAT.ENI.SyncManagerSettingsType.Inputs)
                    {
                        dataGridView_syncmanger.Rows[3].Cells[2].Value = "Inputs";
                    }
                }
            }







            // Both grids are cleared even when Items is null, so a slave without process data
            // shows empty lists.
            dataGridView_pdocontent.Rows.Clear();  //清除以下列表中数据          
            dataGridView_pdolist.Rows.Clear();  //清除以下列表中数据
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items != null)
            {
                //添加PDO列表
                for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; i++)
                {
                    // The first two characters of the stored index are dropped and replaced with
                    // "16#", so a stored value "0x1600" would be shown as "16#1600". A value
                    // shorter than two characters makes Remove throw.
                    string index = ("16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value.Remove(0, 2));
                    // Rows are added in Items order, so row l of the PDO list matches Items[l];
                    // dataGridView_pdolist_MouseClick relies on this to find the clicked PDO.
                    int l = dataGridView_pdolist.Rows.Add();
                    dataGridView_pdolist.Rows[l].Cells[0].Value = index;
                    // Only the first Name element is shown; an empty Name array throws here.
                    string name = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Name[0].Value;
                    dataGridView_pdolist.Rows[l].Cells[2].Value = name;
                    dataGridView_pdolist.Rows[l].Cells[4].Value = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm;
                    // The size column holds the PDO size in bytes as a double, built by adding
                    // BitLen / 8.0 for each entry. For example, entries of 16, 16 and 1 bits give
                    // 2 + 2 + 0.125 = 4.125, and a PDO without entries shows 0.
                    double AllBitLen = 0;
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Entry != null)
                    {
                        for (int j = 0; j < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Entry.Length; j++)
                        {
                            Double BitLen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Entry[j].BitLen / 8.0;
                            AllBitLen += BitLen;
                        }
                    }
                    dataGridView_pdolist.Rows[l].Cells[1].Value = AllBitLen;
                }
            }








            //默认显示第一个数据            
            if ((GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items != null) && (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Count() > 0)
                && (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[0].Entry != null) &&
                (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[0].Entry.Length != 0))
            {
                // Shows the entries of the first PDO so the entry grid is filled after a refresh;
                // this runs only when at least one item exists and that item has entries.
                dataGridView_pdocontent.Rows.Clear();
                // Fixed at 0, which selects the first PDO.
                int index = 0;                              
                                                                                           
                double BitLen = 0;
                // StartBit is the running byte offset of each entry within the PDO. It starts at 0
                // and grows by each entry's size, so entries of 16, 8 and 8 bits get offsets 0, 2
                // and 3.
                double StartBit = 0;
                double SubBit = 0;                    
                #region
                for (int j = 0; j < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry.Length; j++)
                {
                    int s = dataGridView_pdocontent.Rows.Add();
                    // Builds the entry address as "16#", then the index without its first two
                    // characters, then ":" and the subindex.
                    string index1 = "16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].Index.Value.Remove(0, 2) + ":" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].SubIndex;
                    dataGridView_pdocontent.Rows[s].Cells[0].Value = index1;
                    if ((GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen % 8) != 0)
                    {
                        BitLen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / (8.0);
                    }
                    else
                    {
                        BitLen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / (8.0);
                    }
                    dataGridView_pdocontent.Rows[s].Cells[1].Value = BitLen;
                    dataGridView_pdocontent.Rows[s].Cells[2].Value = StartBit;
                    string name = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].Name[0].Value;
                    dataGridView_pdocontent.Rows[s].Cells[3].Value = name;
                    dataGridView_pdocontent.Rows[s].Cells[4].Value = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].DataType.Value;
                    StartBit = StartBit + BitLen;
                    SubBit = SubBit + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / 8.0;
                }
                #endregion

                // A Fixed PDO disables the five entry edit buttons, and any other PDO enables
                // them. When the block above is skipped, the buttons keep their previous state.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Fixed == true)
                {
                    toolStripButton_pcinsert.Enabled = false;
                    toolStripButton_pcedit.Enabled = false;
                    toolStripButton_pcdelete.Enabled = false;
                    toolStripButton_pcmup.Enabled = false;
                    toolStripButton_pcmdown.Enabled = false;
                }
                else
                {
                    toolStripButton_pcinsert.Enabled = true;
                    toolStripButton_pcedit.Enabled = true;
                    toolStripButton_pcdelete.Enabled = true;
                    toolStripButton_pcmup.Enabled = true;
                    toolStripButton_pcmdown.Enabled = true;
                }
            }
        }
        //更新左侧pdo列表
        public void UpdateExpertOutputPdoChecklist()
        {
            // The list is cleared first, so it stays empty when either guard returns or when a row
            // other than 2 or 3 is selected.
            cbl_pdoAssigment.Items.Clear();
            if (dataGridView_syncmanger.CurrentRow == null)  
                return;
            // Without process data there is nothing to list.
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items == null)
                return;
            {
                // c counts the RxPdo items and d counts the TxPdo items; any other element kind is
                // counted in neither.
                int c = 0;
                int d = 0;
                for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; i++)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo))
                    {
                        c = c + 1;
                    }
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.TxPdo))
                    {
                        d = d + 1;
                    }
                }
                // Row 2 lists the RxPdos and row 3 the TxPdos, whatever each item's Sm value is;
                // rows 0 and 1 leave the list empty.
                if (dataGridView_syncmanger.CurrentRow.Index == 2)
                {
                    #region
                    // Items 0 to c-1 are taken as the RxPdos, and RxPdoEnable is read at the same
                    // position, so that array needs at least c elements.
                    for (int i = 0; i < c; i++)
                    {
                        {
                            string index = ("16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value.Remove(0, 2));
                            cbl_pdoAssigment.Items.Add(index);
                            if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true)
                            {
                                // Items are added in order starting at 0, so i is also the
                                // checklist position.
                                cbl_pdoAssigment.SetItemChecked(i, true);
                            }
                            else
                            {
                                cbl_pdoAssigment.SetItemChecked(i, false);
                            }
                            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Fixed == true)
                            {
                                // This is set after the check state, so a Fixed PDO always ends up
                                // Indeterminate; cbl_pdoAssigment_ItemCheck then keeps it in that
                                // state.
                                cbl_pdoAssigment.SetItemCheckState(i, CheckState.Indeterminate);
                            }
                        }
                    }
                     
                }
                #endregion

                else if (dataGridView_syncmanger.CurrentRow.Index == 3)
                {
                    #region
                    for (int i = 0; i < d; i++)
                    {

                        {
                            // TxPdos are read from Items[i + c], directly after the RxPdos, while
                            // the checklist position is i.
                            string index = "16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + c].Index.Value.Remove(0, 2);
                            cbl_pdoAssigment.Items.Add(index);
                            // TxPdoEnable is indexed by i, the position inside the TxPdo group,
                            // and starts from 0.
                            if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[i] == true)
                            {
                                cbl_pdoAssigment.SetItemChecked(i, true);
                            }
                            else
                            {
                                cbl_pdoAssigment.SetItemChecked(i, false);
                            }
                            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + c].Fixed == true)
                            {
                                cbl_pdoAssigment.SetItemCheckState(i, CheckState.Indeterminate);
                            }
                        }
                    }

                }
                #endregion
            }
        }





        //下拉框显示信息
        private void seleceDC_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the index of the chosen operation mode, and it selects the same entry in the
            // ESI OpMode list.
            int index = seleceDC_comboBox.SelectedIndex;
            // The ESI file is loaded from disk again on every change, from the Cache\EsiFiles
            // folder under the configuration directory, and the device at deindex is used.
            EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice deInfo = EthercatTool.EtherCAT.ESI.EsiUtilities.LoadEsi(GlobalVar.GetConfigDirectory() + "Cache\\EsiFiles\\" + GlobalVar.slaveDevice[slvindex].localfile).Descriptions.Devices[deindex];
            // AssignActivate is parsed as hex after dropping its first two characters, and only
            // the bits above the low byte are kept. A parsed value of 0x0300 gives num 3, and
            // 0x0700 gives 7.
            int num = (Convert.ToInt32(deInfo.Dc.OpMode[index].AssignActivate.Remove(0, 2), 16)) >> 8;   //读取高8位，值是10进制，对应的2进制低4个bit1置1   
            // All three boxes are cleared first, so only the bits set in num end up checked.
            dc_checkBox.Checked = false;
            sync0_checkBox.Checked = false;
            sync1_checkBox.Checked = false;

            // Bit 0 turns on the reference clock. When the bit is clear, ReferenceClockSpecified
            // is cleared too, and under the XmlSerializer Specified pattern the value is then left
            // out of the serialized output.
            if ((num & 1) > 0)
            {
                dc_checkBox.Checked = true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ReferenceClock= true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ReferenceClockSpecified= true;
            }
            else
            {
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ReferenceClock = false;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ReferenceClockSpecified = false;
            }

            // Bit 1 enables Sync0 with the cycle time of the first cyclic entry and a shift time
            // of 0. For example, num 3 gives DC plus Sync0, and num 7 also adds Sync1.
            if ((num & 2) > 0)
            {
                sync0_checkBox.Checked = true;
                // Both up-down boxes get the cycle time whether Sync0 or Sync1 is active. A value
                // outside a box's Minimum to Maximum range makes the Value setter throw.
                sync0_numericUpDown.Value = Convert.ToDecimal(GlobalVar.AM3120.Config.Cyclic[0].CycleTime);
                sync1_numericUpDown.Value = Convert.ToDecimal(GlobalVar.AM3120.Config.Cyclic[0].CycleTime);
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime0Specified = true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime0 = GlobalVar.AM3120.Config.Cyclic[0].CycleTime;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ShiftTimeSpecified = true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ShiftTime = 0;
            }
            else
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime0Specified = false;
            // Bit 2 does the same for Sync1 and again sets the shift time to 0.
            if ((num & 4) > 0)
            {
                sync1_checkBox.Checked = true;
                sync0_numericUpDown.Value = Convert.ToDecimal(GlobalVar.AM3120.Config.Cyclic[0].CycleTime);
                sync1_numericUpDown.Value = Convert.ToDecimal(GlobalVar.AM3120.Config.Cyclic[0].CycleTime);
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime1Specified = true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime1 = GlobalVar.AM3120.Config.Cyclic[0].CycleTime;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ShiftTimeSpecified = true;
                GlobalVar.AM3120.Config.Slave[slvindex].DC.ShiftTime = 0;
            }
            else
                GlobalVar.AM3120.Config.Slave[slvindex].DC.CycleTime1Specified = false;

            //循环时间倍数，放在下拉框中           
            if (deInfo.Dc.OpMode[index].CycleTimeSync0 != null)
            {
                // The factor text, such as "x1", is appended to the combo box and selected;
                // earlier entries are kept, so each selection change adds another item.
                sync0_comboBox.Items.Add("x" + deInfo.Dc.OpMode[index].CycleTimeSync0.Factor.ToString());
                sync0_comboBox.SelectedItem = "x" + deInfo.Dc.OpMode[index].CycleTimeSync0.Factor.ToString();
            }
            if (deInfo.Dc.OpMode[index].CycleTimeSync1 != null)
            {
                sync1_comboBox.Items.Add("x" + deInfo.Dc.OpMode[index].CycleTimeSync1.Factor.ToString());
                sync1_comboBox.SelectedItem = "x" + deInfo.Dc.OpMode[index].CycleTimeSync1.Factor.ToString();
            }
        }



        private void tabcontrol_SelectedIndexChanged(object sender, EventArgs e)
        {

        }





        /// <summary>
        /// Lists the PDOs whose Sm equals the clicked SyncManager row.
        /// UpdateExpertOutputPdoChecklist instead chooses the PDOs only by whether row 2 or row 3
        /// is selected.
        /// </summary>
        private void dataGridView_syncmanger_MouseClick(object sender, MouseEventArgs e)
        {
            // With no process data the list is cleared and nothing else happens.
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items == null)
            {
                cbl_pdoAssigment.Items.Clear();
                return;
            }
            int c = 0;
            int d = 0;
            for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; i++)
            {
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo))
                {
                    c = c + 1;
                }
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.TxPdo))
                {
                    d = d + 1;
                }
            }
            cbl_pdoAssigment.Items.Clear();
            // RxPdos are taken from the first c positions and TxPdos from position c onward, the
            // same layout the rest of this class uses.
            for (int i = 0; i < c; i++)
            {
                // Items are filtered by Sm, so the list position can differ from i; the item just
                // added is addressed as Items.Count - 1 below.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm == dataGridView_syncmanger.CurrentRow.Index)
                {
                    string index = ("16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value.Remove(0, 2));
                    cbl_pdoAssigment.Items.Add(index);
                    // The enable flag is still indexed by the item's position within the RxPdo
                    // group, not by its list position.
                    if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true)
                    {
                        cbl_pdoAssigment.SetItemChecked(cbl_pdoAssigment.Items.Count - 1, true);
                    }
                    else
                    {
                        cbl_pdoAssigment.SetItemChecked(cbl_pdoAssigment.Items.Count - 1, false);
                    }
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Fixed == true)
                    {
                        cbl_pdoAssigment.SetItemCheckState(cbl_pdoAssigment.Items.Count - 1, CheckState.Indeterminate);
                    }
                }
            }
            for (int i = 0; i < d; i++)
            {
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + c].Sm == dataGridView_syncmanger.CurrentRow.Index)
                {
                    string index = "16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + c].Index.Value.Remove(0, 2);
                    cbl_pdoAssigment.Items.Add(index);
                    if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[i] == true)
                    {
                        cbl_pdoAssigment.SetItemChecked(cbl_pdoAssigment.Items.Count - 1, true);
                    }
                    else
                    {
                        cbl_pdoAssigment.SetItemChecked(cbl_pdoAssigment.Items.Count - 1, false);
                    }
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + c].Fixed == true)
                    {
                        cbl_pdoAssigment.SetItemCheckState(cbl_pdoAssigment.Items.Count - 1, CheckState.Indeterminate);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps Indeterminate items, which mark Fixed PDOs, from being toggled: when the current
        /// state is Indeterminate, the new state is forced back to Indeterminate.
        /// </summary>
        private void cbl_pdoAssigment_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (((CheckedListBox)sender).GetItemCheckState(e.Index) == CheckState.Indeterminate)
            {
                e.NewValue = CheckState.Indeterminate;
            }
        }

        private void cbl_pdoAssigment_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Writes the clicked item's check state back into the slave's enable arrays and then
        /// refreshes the output PDO tree view.
        /// </summary>
        private void cbl_pdoAssigment_MouseUp(object sender, MouseEventArgs e)
        {
            {
                // ic and id count the RxPdo and other items passed before the match, so at the
                // match they hold the item's position within its own group.
                int ic = 0;
                int id = 0;
                if (cbl_pdoAssigment.SelectedIndex >= 0)
                {
                    for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; i++)
                    {
                        // Compares the stored index without its first two characters to the list
                        // text without its three-character "16#" prefix. If several items share an
                        // index, the first one wins.
                        if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value.Remove(0, 2) == cbl_pdoAssigment.Items[cbl_pdoAssigment.SelectedIndex].ToString().Remove(0, 3))
                        {
                            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo))
                            {
                                // GetItemChecked returns true for Indeterminate as well as for
                                // Checked, so a Fixed PDO is recorded as enabled.
                                GlobalVar.slaveDevice[slvindex].RxPdoEnable[ic] = cbl_pdoAssigment.GetItemChecked(cbl_pdoAssigment.SelectedIndex);
                            }
                            else
                            {
                                // Any element kind other than RxPdo is treated as TxPdo, both for
                                // this write and for the counting below.
                                GlobalVar.slaveDevice[slvindex].TxPdoEnable[id] = cbl_pdoAssigment.GetItemChecked(cbl_pdoAssigment.SelectedIndex);
                            }
                            break;
                        }
                        else
                        {
                            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[i] == (EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo))
                            {
                                ic = ic + 1;
                            }
                            else
                            {
                                id = id + 1;
                            }
                        }
                    }
                    // Runs after every click that has a selection, even when no item matched.
                    UpdateOutputPdoTreeViewAdv();
                }
            }
        }

        /// <summary>
        /// Swaps the single selected startup parameter row with the row above it and renumbers the
        /// first column, then calls MoveEniStartupparaData with the old index and true.
        /// </summary>
        private void toolStripButton_moveup_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection selectrows = dataGridView_startuppara.SelectedRows;
                // Only a single-row selection is moved; with Count equal to 1, curRowsIndex -
                // selectrows.Count is the row directly above.
                if (selectrows.Count == 1)
                {
                    int curRowsIndex = dataGridView_startuppara.SelectedRows[0].Index;
                    if (curRowsIndex > 0)
                    {
                        DataGridViewRow row = dataGridView_startuppara.Rows[curRowsIndex - selectrows.Count];
                        // The first column holds the row number as text, so the two rows swap
                        // numbers. With rows 0 to 3 and row 2 selected, the row above gets "2" and
                        // the selected row gets "1".
                        row.Cells[0].Value = curRowsIndex.ToString();
                        dataGridView_startuppara.SelectedRows[0].Cells[0].Value = (curRowsIndex - 1).ToString();
                        // Removing the upper row moves the selected row to curRowsIndex - 1, and
                        // inserting the removed row at curRowsIndex puts it directly below. In the
                        // example the selected row ends at 1 and the old row 1 ends at 2.
                        dataGridView_startuppara.Rows.RemoveAt(curRowsIndex - selectrows.Count);
                        dataGridView_startuppara.Rows.Insert(curRowsIndex, row);
                        for (int i = 0; i < selectrows.Count; i++)
                        {
                            // Selects the moved row at its new position, curRowsIndex - 1.
                            dataGridView_startuppara.Rows[curRowsIndex - i - 1].Selected = true;
                        }
                        MoveEniStartupparaData(curRowsIndex, true);
                    }
                }
            }
            catch (Exception f)
            {
                // Any exception is shown in a message box with its full text instead of
                // propagating.
                MessageBox.Show(f.ToString());
            }
        }

        /// <summary>
        /// Works like the move-up handler in the other direction: it swaps the selected row with
        /// the row below it, and the last row cannot move.
        /// </summary>
        private void toolStripButton_movedown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection selectrows = dataGridView_startuppara.SelectedRows;
                if (selectrows.Count == 1)
                {
                    int curRowsIndex = dataGridView_startuppara.SelectedRows[0].Index;
                    // The single & evaluates both comparisons; neither has side effects.
                    if (curRowsIndex >= 0 & (dataGridView_startuppara.RowCount - 1) != curRowsIndex)
                    {
                        DataGridViewRow row = dataGridView_startuppara.Rows[curRowsIndex + 1];
                        row.Cells[0].Value = curRowsIndex.ToString();
                        dataGridView_startuppara.SelectedRows[0].Cells[0].Value = (curRowsIndex + 1).ToString();
                        // With rows 0 to 3 and row 1 selected, row 2 gets "1" and is removed, then
                        // reinserted at index 1 (curRowsIndex + 1 - 1). This pushes the selected
                        // row to index 2.
                        dataGridView_startuppara.Rows.RemoveAt(curRowsIndex + 1);
                        dataGridView_startuppara.Rows.Insert(curRowsIndex + 1 - selectrows.Count, row);
                        for (int i = 0; i < selectrows.Count; i++)
                        {
                            // Selects Rows[curRowsIndex + 1], where the moved row now sits.
                            dataGridView_startuppara.Rows[curRowsIndex + 1 - i].Selected = true;
                        }
                        // The old index and false are passed so the stored startup data can follow
                        // the grid.
                        MoveEniStartupparaData(curRowsIndex, false);
                    }
                }
            }
            catch (Exception f)
            {
                MessageBox.Show(f.ToString());
            }
        }


        /// <summary>
        /// Each change is written straight into the slave's configuration; the cast to int drops
        /// any fraction of the decimal value.
        /// </summary>
        private void slvaddress_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            GlobalVar.AM3120.Config.Slave[slvindex].Info.PhysAddr = (int)slvaddress_numericUpDown.Value;
        }
        /// <summary>
        /// Writes the auto-increment address into the configuration immediately on each change.
        /// </summary>
        private void incaddress_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            GlobalVar.AM3120.Config.Slave[slvindex].Info.AutoIncAddr = (int)incaddress_numericUpDown.Value;
        }


        /// <summary>
        /// Shows the entries of the clicked PDO in the entry grid, using the same columns and byte
        /// offsets as UpdateExpertOutputPdoView.
        /// </summary>
        private void dataGridView_pdolist_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView_pdolist.SelectedRows.Count == 1)
            {
                dataGridView_pdocontent.Rows.Clear();
                // The grid row index is used as the Items index; this holds because the PDO list
                // is filled in Items order.
                int index = dataGridView_pdolist.CurrentRow.Index;

                
                double BitLen = 0;
                double StartBit = 0;
                double SubBit = 0;


                // A PDO without entries leaves the grid empty, but the button state below is still
                // updated.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry != null)
                {
                    #region
                    for (int j = 0; j < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry.Length; j++)
                    {
                        int s= dataGridView_pdocontent.Rows.Add();
                        string index1 = "16#" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].Index.Value.Remove(0, 2) + ":" + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].SubIndex;
                        dataGridView_pdocontent.Rows[s].Cells[0].Value = index1;
                        if ((GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen % 8) != 0)
                        {
                            BitLen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / (8.0);
                        }
                        else
                        {
                            BitLen = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / (8.0);
                        }
                        dataGridView_pdocontent.Rows[s].Cells[1].Value = BitLen;
                        dataGridView_pdocontent.Rows[s].Cells[2].Value = StartBit;
                        string name = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].Name[0].Value;
                        dataGridView_pdocontent.Rows[s].Cells[3].Value = name;
                        dataGridView_pdocontent.Rows[s].Cells[4].Value = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].DataType.Value;
                        // Offsets accumulate in bytes, so a 1-bit entry moves the next offset by
                        // 0.125.
                        StartBit = StartBit + BitLen;
                        SubBit = SubBit + GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Entry[j].BitLen / 8.0;
                    }
                    #endregion
                }
                // A Fixed PDO locks the five entry edit buttons, and any other PDO unlocks them.
                if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[index].Fixed == true)
                {
                    toolStripButton_pcinsert.Enabled = false;
                    toolStripButton_pcedit.Enabled = false;
                    toolStripButton_pcdelete.Enabled = false;
                    toolStripButton_pcmup.Enabled = false;
                    toolStripButton_pcmdown.Enabled = false;
                }
                else
                {
                    toolStripButton_pcinsert.Enabled = true;
                    toolStripButton_pcedit.Enabled = true;
                    toolStripButton_pcdelete.Enabled = true;
                    toolStripButton_pcmup.Enabled = true;
                    toolStripButton_pcmdown.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the PDO list editor as a modal dialog centred on the screen, passing this form,
        /// false, the slave index and 0, and keeps the instance in the FrmEditPdoList field.
        /// </summary>
        private void toolStripButton_pladd_Click(object sender, EventArgs e)
        {  
            //index  0是add  1是edit
            FrmEditPdoList = new FrmEditPdoList(this, false, slvindex, 0);
            FrmEditPdoList.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the editor closes, so any code after it runs with the
            // editor's changes already made.
            FrmEditPdoList.ShowDialog();  
        }
    }
}
