/*
 * Lets the user edit one EtherCAT slave, chosen by slvindex, and keeps two copies of its settings
 * in step: the form's PDO trees and startup-parameter grid, and the shared ENI object in
 * GlobalVar.AM3120.Config.Slave[slvindex] with its companion state in
 * GlobalVar.slaveDevice[slvindex]. When a PDO check box changes, RxPdoEnable or TxPdoEnable is
 * updated, and then UpdateeEniPdoData rebuilds the sync-manager PDO lists from those flags. Each
 * startup-parameter grid row is paired with the CoE InitCmds entry at the same position, and
 * coe_initCmd_Cnt counts the used entries. The add, edit and delete paths therefore always change
 * the grid and InitCmds together so that both keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Advantech.Motion;
using EthercatTool.EtherCAT.ENI;
using Aga.Controls.Tree;
using System;
using System.Xml.Serialization;
using System.IO;
using EthercatTool.EtherCAT.ESI;
using Aga.Controls;
using EthercatTool.EtherCAT.ENI;
using Advantech.Motion;
using Aga.Controls.Tree.NodeControls;
using System.Collections.Generic;
using ItemsChoiceType1 = EthercatTool.EtherCAT.ENI.ItemsChoiceType1;



namespace EthercatTool
{
    public partial class FrmSlaveCig : Form
    {
        //更新OutputPdoTreeViewAdv
        public void UpdateOutputPdoTreeViewAdv()
        {
            // Each tree gets a new model built from localfile, deindex and slvindex and wrapped in
            // a SortedTreeModel. The ENI PDO lists are then rebuilt so they match the enable flags
            // behind the freshly loaded trees.
            outputPdoTreeViewAdv.Model = new Aga.Controls.Tree.SortedTreeModel(new OutputPdoParaBrowserModel(localfile, deindex, slvindex));
            outputPdoTreeViewAdv.ExpandAll();
            inputPdoTreeViewAdv.Model = new Aga.Controls.Tree.SortedTreeModel(new InputPdoParaBrowserModel(localfile, deindex, slvindex));
            inputPdoTreeViewAdv.ExpandAll();
            UpdateeEniPdoData();
        }

        //更新CoeTreeViewAdv
        public void UpdateCoeTreeViewAdv()
        {
            // The CoE tree is loaded only when the slave's ESI flag is set. Otherwise the view
            // keeps whatever model it already had.
            if (GlobalVar.slaveDevice[slvindex].esiExitFlag)
            {
                coeTreeViewAdv.Model = new Aga.Controls.Tree.SortedTreeModel(new CoeParaBrowserModel(localfile, deindex, slvindex, 0));
            }
        }

        //outputPdoitem的check状态正在改变
        void _outputchecked_change(object sender, Aga.Controls.Tree.TreePathEventArgs e)
        {
            //检查过滤项
            if (((OutputPdoItem)e.Path.FirstNode).Checked == true)
            {
                // When the item just checked has an Exclude list, any checked level-1 PDO whose
                // name starts with an excluded word forces the new item back to unchecked. Only
                // the text before the first space is compared, so an item named "A B" is matched
                // as "A".
                foreach (Aga.Controls.Tree.TreeNodeAdv node in outputPdoTreeViewAdv.AllNodes)
                {
                    if (node.Level == 1)
                    {
                        // This if has no braces, so the for loop below is its body. A null Exclude
                        // list skips the exclusion check entirely.
                        if (((OutputPdoItem)e.Path.FirstNode).Exclude != null)
                        for (int i = 0; i < ((OutputPdoItem)e.Path.FirstNode).Exclude.Length; i++)
                        {
                            if (((OutputPdoItem)node.Tag).OutputName.Split(' ')[0] == ((OutputPdoItem)e.Path.FirstNode).Exclude[i] && ((OutputPdoItem)node.Tag).Checked == true)
                            {
                                ((OutputPdoItem)e.Path.FirstNode).Checked = false;
                            }
                        }
                    }
                }
            }

            //设置子项及关联项
            foreach (Aga.Controls.Tree.TreeNodeAdv node in outputPdoTreeViewAdv.AllNodes)
            {
                // This runs after the exclusion check, so when a check is refused, the item's
                // level-2 children are cleared along with it.
                if (node.Level == 2)
                {
                    if (((OutputPdoItem)node.Tag).OutputParent == (OutputPdoItem)e.Path.FirstNode)
                    {
                        ((OutputPdoItem)node.Tag).Checked = ((OutputPdoItem)e.Path.FirstNode).Checked;
                    }
                }
                if (node.Level == 1)
                {
                    // The level-1 node's position is used as the PDO number. UpdateeEniPdoData
                    // pairs RxPdoEnable[i] with ProcessData.Items[i], so the tree's level-1 order
                    // has to match the order of the RxPdo entries in Items.
                    GlobalVar.slaveDevice[slvindex].RxPdoEnable[node.Index] = ((OutputPdoItem)node.Tag).Checked;
                }
            }

            //同步更新iomapping和pdo
            UpdateeEniPdoData();
            // The ENI sync-manager lists are rebuilt before the IO mapping and expert checklist
            // are refreshed.
            Updateiomapping();
            UpdateExpertOutputPdoChecklist();
        }

        //inputPdoitem的check状态正在改变
        void _inputchecked_change(object sender, Aga.Controls.Tree.TreePathEventArgs e)
        {
            //检查过滤项
            if (((InputPdoItem)e.Path.FirstNode).Inputchecked == true)
            {
                // This mirrors the output handler: a newly checked input PDO is unchecked again if
                // a checked PDO's first name word appears in its Exclude list.
                foreach (Aga.Controls.Tree.TreeNodeAdv node in inputPdoTreeViewAdv.AllNodes)
                {
                    if (node.Level == 1)
                    {
                        if (((InputPdoItem)e.Path.FirstNode).Exclude != null)
                        {
                            for (int i = 0; i < ((InputPdoItem)e.Path.FirstNode).Exclude.Length; i++)
                            {
                                if (((InputPdoItem)node.Tag).InputName.Split(' ')[0] == ((InputPdoItem)e.Path.FirstNode).Exclude[i] && ((InputPdoItem)node.Tag).Inputchecked == true)
                                {
                                    ((InputPdoItem)e.Path.FirstNode).Inputchecked = false;
                                }
                            }
                        }
                    }
                }
            }

            //设置子项及关联项
            foreach (Aga.Controls.Tree.TreeNodeAdv node in inputPdoTreeViewAdv.AllNodes)
            {
                if (node.Level == 2)
                {
                    // Level-2 entries belonging to the changed input PDO copy its final state,
                    // including a state that the exclusion check has just reverted.
                    if (((InputPdoItem)node.Tag).InputParent == (InputPdoItem)e.Path.FirstNode)
                    {
                        ((InputPdoItem)node.Tag).Inputchecked = ((InputPdoItem)e.Path.FirstNode).Inputchecked;
                    }
                }
                if (node.Level == 1)
                {
                    // TxPdoEnable[j] is later paired with ProcessData.Items[j + outputpdocnt],
                    // that is, the j-th entry after all the RxPdo entries.
                    GlobalVar.slaveDevice[slvindex].TxPdoEnable[node.Index] = ((InputPdoItem)node.Tag).Inputchecked;
                }
            }

            //同步更新iomapping和pdo
            UpdateeEniPdoData();
            // The same three refreshes as the output handler follow, including the expert output
            // checklist.
            Updateiomapping();
            UpdateExpertOutputPdoChecklist();
        }

        //属性的CheckBox可用性
        private void VisibleIndex(object sender, Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs e)
        {
            // Check boxes are shown only on level-1 nodes, the PDOs themselves. Their level-2
            // entries cannot be toggled directly and follow their parent through the change
            // handlers.
            if (e.Node.Level != 1)
                e.Value = false;
            else
                e.Value = true;
        }

        //写入启动参数DataGridView
        //第一个入参为行号，表示需要添加或者编辑哪一行，默认为-1。
        public void EditdataGridView_startuppara(int num, string index, string name, long value, string enumvalue, int bitlenth)
        {
            //如果是添加
            int nextposition = num;
            // A negative row number means add: Rows.Add returns the index of the new row, and that
            // row's position is written into column 0 as its displayed number.
            if (num < 0)
            {
                nextposition = this.dataGridView_startuppara.Rows.Add();
            }
            //如果是编辑
            this.dataGridView_startuppara.Rows[nextposition].Cells[0].Value = nextposition.ToString();
            // Columns are 0 row number, 1 index text, 2 name, 3 value and 4 bit length, all stored
            // as strings. The edit handler relies on this because it casts each cell back to
            // string.
            this.dataGridView_startuppara.Rows[nextposition].Cells[1].Value = index;
            this.dataGridView_startuppara.Rows[nextposition].Cells[2].Value = name;
            // When an enum text is given, it is shown with the number after it, as "Enabled (1)",
            // which is how the edit dialog reads it back. The number is what gets written to ENI.
            if (enumvalue != "")
                this.dataGridView_startuppara.Rows[nextposition].Cells[3].Value = enumvalue + " (" + value + ")";
            else
                this.dataGridView_startuppara.Rows[nextposition].Cells[3].Value = value.ToString();
            // The original num is passed on, not nextposition. On an add, the ENI entry is
            // appended at coe_initCmd_Cnt, so grid rows and InitCmds stay aligned only while the
            // grid row count equals that counter.
            this.dataGridView_startuppara.Rows[nextposition].Cells[4].Value = bitlenth.ToString();

            //同步更新ENI文件
            EditEniStartupparaData(num, index, value, bitlenth, name);
        }

        //添加DC窗口
        private void toolStripButton_add_Click(object sender, EventArgs e)
        {
            // The dialog is opened in add mode: row -1, empty index, name and value, and a bit
            // length of "0". ShowDialog blocks until it closes.
            FrmAddStartupPara = new FrmAddStartupPara(this, slvindex, -1, "", "", "", "0");
            FrmAddStartupPara.StartPosition = FormStartPosition.CenterScreen;/////输入框在中央显示      
            FrmAddStartupPara.ShowDialog();
        }

        //编辑窗口
        private void toolStripButton_edit_Click(object sender, EventArgs e)
        {
            int nextposition = 0;
            // Editing needs exactly one selected row; the row opened is CurrentRow. The value text
            // may be in the "text (number)" form written for enums.
            if (this.dataGridView_startuppara.SelectedRows.Count == 1)
            {
                nextposition = this.dataGridView_startuppara.CurrentRow.Index;
                string index = (string)this.dataGridView_startuppara.Rows[nextposition].Cells[1].Value;
                string name = (string)this.dataGridView_startuppara.Rows[nextposition].Cells[2].Value;
                string value = (string)this.dataGridView_startuppara.Rows[nextposition].Cells[3].Value;
                string bitlenth = (string)this.dataGridView_startuppara.Rows[nextposition].Cells[4].Value;
                FrmAddStartupPara = new FrmAddStartupPara(this, slvindex, nextposition, index, name, value, bitlenth);
                FrmAddStartupPara.StartPosition = FormStartPosition.CenterScreen;/////输入框在中央显示      
                FrmAddStartupPara.ShowDialog();
            }
        }


        //删除窗口
        private void toolStripButton_delete_Click(object sender, EventArgs e)
        {
            int deletenum = -1;
            if (this.dataGridView_startuppara.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow deletekey in dataGridView_startuppara.SelectedRows)//选择的行对象集合
                {
                    if (!deletekey.IsNewRow)///避免删除最后一行  
                    {
                        // Each row's ENI command is removed with it, so the later commands move
                        // down just as the later rows do.
                        deletenum = deletekey.Index;///选择行的索引
                        //同步更新ENI文件
                        DeleteEniStartupparaData(deletenum);
                        // Each row's Index is read immediately before it is removed, so after
                        // earlier removals it is still the current position in both the grid and
                        // InitCmds.
                        dataGridView_startuppara.Rows.Remove(deletekey);///删除行
                    }
                }
                // An empty grid has no CurrentRow, so renumbering is skipped when every row is
                // gone.
                if (this.dataGridView_startuppara.CurrentRow != null)
                {
                    // Row numbers in column 0 are rewritten from the first row so they again
                    // match positions in the grid and in InitCmds.
                    for (int i = 0; i < this.dataGridView_startuppara.Rows.Count; i++)
                    {
                        this.dataGridView_startuppara.Rows[i].Cells[0].Value = i.ToString();
                    }
                }
            }
        }

        //更新ENI文件的Pdo数据
        private void UpdateeEniPdoData()
        {
            // Items is read as all RxPdo entries followed by all TxPdo entries. The first loop
            // only counts each kind, and the later loops address outputs as Items[i] and inputs as
            // Items[i + outputpdocnt].
            int outputpdocnt, inputpdocnt;
            outputpdocnt = inputpdocnt = 0;
            int[] smindex;
            //得到mapping数量
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items != null)
            {
                // If Items is null, both counts stay 0, no SmSpecified flag is touched, and each
                // non-null Sm0 to Sm3 gets an empty Pdo array.
                for (int count = 0; count < GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items.Length; count++)
                {
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[count] == ItemsChoiceType1.RxPdo)
                        outputpdocnt++;
                    if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.ItemsElementName[count] == ItemsChoiceType1.TxPdo)
                        inputpdocnt++;
                }
            }
            //清空sm分配
            smindex = new int[10];
            //修改pdo
            for (int i = 0; i < outputpdocnt; i++)
            {
                // SmSpecified is set to match the enable flag, and smindex tallies the enabled
                // PDOs per sync manager. The tally is what sizes each Sm Pdo array below, and Sm
                // values above 9 do not fit the ten slots.
                if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true)
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].SmSpecified = true;
                    smindex[GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm]++;
                }
                else
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].SmSpecified = false;
                }
            }
            // For example, take outputs P0 (Sm 2, enabled) and P1 (Sm 2, disabled) and input P2
            // (Sm 3, enabled). Then outputpdocnt=2 and inputpdocnt=1, which gives smindex[2]=1 and
            // smindex[3]=1. The result is Sm2.Pdo = {P0} and Sm3.Pdo = {P2}.
            for (int i = 0; i < inputpdocnt; i++)
            {
                if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[i] == true)
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + outputpdocnt].SmSpecified = true;
                    smindex[GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + outputpdocnt].Sm]++;
                }
                else
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i + outputpdocnt].SmSpecified = false;
                }
            }

            //刷新sm0
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0 != null)
            {
                int sm0pdocount = 0;
                // The array is sized from the same enable and Sm conditions used in the fill loops
                // below. As a result, sm0pdocount ends exactly at the array length, with enabled
                // outputs placed first and enabled inputs after them.
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Pdo = new int[smindex[0]];
                for (int i = 0; i < outputpdocnt; i++)
                {
                    if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm == 0)
                    {
                        // Each entry is the PDO's Index text converted by
                        // EsiUtilities.ParseHexDecString and stored as an int. The order follows
                        // Items, not the order in the trees.
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Pdo[sm0pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value));
                        sm0pdocount++;
                    }
                }
                for (int j = 0; j < inputpdocnt; j++)
                {
                    if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[j] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Sm == 0)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm0.Pdo[sm0pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Index.Value));
                        sm0pdocount++;
                    }
                }
            }
            //刷新sm1
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1 != null)
            {
                int sm1pdocount = 0;
                // Sync manager 1 is rebuilt in the same way, with only entries whose Sm is 1.
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Pdo = new int[smindex[1]];
                for (int i = 0; i < outputpdocnt; i++)
                {
                    if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm == 1)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Pdo[sm1pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value));
                        sm1pdocount++;
                    }
                }
                for (int j = 0; j < inputpdocnt; j++)
                {
                    if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[j] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Sm == 1)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm1.Pdo[sm1pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Index.Value));
                        sm1pdocount++;
                    }
                }
            }
            //刷新sm2
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2 != null)
            {
                int sm2pdocount = 0;
                // Sync manager 2 is rebuilt in the same way.
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Pdo = new int[smindex[2]];
                for (int i = 0; i < outputpdocnt; i++)
                {
                    if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm == 2)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Pdo[sm2pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value));
                        sm2pdocount++;
                    }
                }
                for (int j = 0; j < inputpdocnt; j++)
                {
                    if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[j] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Sm == 2)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm2.Pdo[sm2pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Index.Value));
                        sm2pdocount++;
                    }
                }
            }
            //刷新sm3
            if (GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3 != null)
            {
                int sm3pdocount = 0;
                // Sync manager 3 is the last list rebuilt. PDOs counted in smindex for a higher Sm
                // are not written to any list.
                GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Pdo = new int[smindex[3]];
                for (int i = 0; i < outputpdocnt; i++)
                {
                    if (GlobalVar.slaveDevice[slvindex].RxPdoEnable[i] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Sm == 3)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Pdo[sm3pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[i].Index.Value));
                        sm3pdocount++;
                    }
                }
                for (int j = 0; j < inputpdocnt; j++)
                {
                    if (GlobalVar.slaveDevice[slvindex].TxPdoEnable[j] == true && GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Sm == 3)
                    {
                        GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Sm3.Pdo[sm3pdocount] = Convert.ToInt32(EsiUtilities.ParseHexDecString(GlobalVar.AM3120.Config.Slave[slvindex].ProcessData.Items[j + outputpdocnt].Index.Value));
                        sm3pdocount++;
                    }
                }
            }
        }

        //编辑启动参数序列
        //第一个入参为行号，表示需要添加或者编辑哪一行，默认为-1。
        private void EditEniStartupparaData(int num, string index, long value, int bitsize, string Comment)
        {
            int nextposition;

            //如果是添加
            if (num < 0)
            {
                // Adding writes a new command into the first unused slot and increments the count.
                // InitCmds is a fixed array, so it must already have room at coe_initCmd_Cnt.
                nextposition = GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt;
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt++;
            }
            else
                nextposition = num;

            //添加初始化指令
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].CompleteAccess = true;
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].CompleteAccessSpecified = true;
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].Fixed = true;
            //bitsize强制为8byte的倍数
            Int64 v = value;
            // Bit lengths under 8 are raised to 8, and the byte count is bitsize / 8 with integer
            // division. For example, 12 bits become 1 byte and 16 bits become 2.
            if (bitsize < 8)
                bitsize = 8;

            int byteslength = bitsize / 8;
            int rightnum;
            byte[] byteset = new byte[byteslength];
            // Bytes are taken from the highest down, with byteset[i] holding bits 8i to 8i+7, so
            // the data is least-significant byte first. For example, value 0x1234 with 16 bits
            // gives {0x34, 0x12}, and with 8 bits gives {0x34} because higher bits are dropped.
            for (int i = byteslength - 1; i >= 0; i--)
            {
                rightnum = i * 8;
                byteset[i] = (byte)((v & (0xFFL << rightnum)) >> rightnum);
                v = v & ~(0xFFL >> rightnum);
            }
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].Data = byteset;
            string[] index16 = index.Split(':');
            // The index text is expected as FrmAddStartupPara writes it, "0xHHHH:HH": the "0x" of
            // the index is dropped before hex parsing and the subindex is plain hex. A string
            // without a colon throws on index16[1].
            int indexnum = Convert.ToInt32((index16)[0].Remove(0, 2), 16);///去掉前2个字符，将16进制字符串转换为10进制整数
            int subindexnum = Convert.ToInt32((index16)[1], 16);
            // Index and subindex are stored as plain ints. The grid's name text becomes the
            // command's Comment.
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].Index = indexnum;
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].SubIndex = subindexnum;
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].Comment = Comment;
            // Only the Specified flag for Disabled is set here; Disabled itself is not assigned.
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].FixedSpecified = true;
            GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[nextposition].DisabledSpecified = true;

        }

        //删除启动参数序列
        private void DeleteEniStartupparaData(int index)
        {
            //删除某行
            if (GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt > 1)
            {
                // Entries after the deleted one move down one slot, the last used slot is nulled,
                // and the count drops by one. For example, [A,B,C] with count 3, deleting 1,
                // becomes [A,C,null] with count 2.
                for (int i = index; i < GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt - 1; i++)
                {
                    GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[i] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[i + 1];
                }
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt - 1] = null;
                GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt--;
            }
            //删除第0行
            else
            {
                // With a count of 1 or less, slot 0 is cleared and the count reset to 0 regardless
                // of index.
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[0] = null;
                GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt = 0;
            }
        }

        //移动Index行的数据,upordown为真时，向上移动；为假时，向下移动
        private void MoveEniStartupparaData(int index, bool upordown)
        {
            //上移
            if (upordown == true)
            {
                // The first unused slot, at coe_initCmd_Cnt, is borrowed as swap space for
                // exchanging entries index-1 and index, then nulled again. The object created here
                // is replaced at once. Moving up needs index of at least 1 and a free slot at the
                // count.
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index - 1];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index - 1] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = null;
            }
            //下移
            else
            {
                // Moving down swaps index with index+1 through the same spare slot, so index+1
                // must be a used entry.
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = new EtherCATConfigConfigSlaveMailboxCoEInitCmd();
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index + 1];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index + 1] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[index] = GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt];
                GlobalVar.AM3120.Config.Slave[slvindex].Mailbox.CoE.InitCmds[GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt] = null;
            }
        }

        //专家模式
        private void cbx_enableExpertSet_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_enableExpertSet.Checked)
            {
                // Every page is detached first so that reattaching puts them in this fixed tab
                // order, with information after coe even though it was detached before it.
                dc.Parent = null;
                extpdo.Parent = null;
                pdo.Parent = null;
                sdo.Parent = null;
                iomapping.Parent = null;
                information.Parent = null;
                coe.Parent = null;

                dc.Parent = tabcontrol;
                extpdo.Parent = tabcontrol;
                pdo.Parent = tabcontrol;
                sdo.Parent = tabcontrol;
                iomapping.Parent = tabcontrol;
                coe.Parent = tabcontrol;
                information.Parent = tabcontrol;
                GlobalVar.slaveDevice[slvindex].expertSetEnable = true;
            }
            else
            {
                // Leaving expert mode removes only the extpdo page. All other pages stay where
                // they are.
                extpdo.Parent = null;
                GlobalVar.slaveDevice[slvindex].expertSetEnable = false;
            }
        }
        

    }
}
