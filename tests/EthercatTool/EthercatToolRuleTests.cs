/*
 * Checks edge rules of the configuration tool through its forms and the static slave state in
 * GlobalVar. The rules covered are re-imported and vanished ESI files, replacing, inserting and
 * reordering slaves, editing CoE startup commands, DC mode, the offline object dictionary and hex
 * parsing. Private controls and handlers are reached by reflection through Sandbox.Get and
 * Sandbox.Call, so renaming one in the program fails a test only when that test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EthercatTool;
using EthercatTool.EtherCAT.ESI;
using Xunit;

namespace Tests.EthercatTool
{
    /// <summary>Rules, branches and error paths of the EtherCAT configuration tool.</summary>
    public class EthercatToolRuleTests : IDisposable
    {
        readonly Sandbox box = new Sandbox();

        public void Dispose() { box.Dispose(); }

        /// <summary>
        /// Imports the sample ESI and adds each device with anchor 0. Once slot 0 is filled, anchor
        /// 0 inserts after it, and for the lists used here the tree ends up in argument order.
        /// </summary>
        MainForm MainWithSlaves(params string[] devices)
        {
            box.ImportSample();
            var main = new MainForm();
            foreach (string d in devices)
                Sandbox.AddDevice(main, 0, d);
            return main;
        }

        [Fact]
        public void ReimportOfSameEsi_ReplacesItsCacheEntries()
        {
            box.ImportSample();
            // The sample ESI has two devices, so two Device nodes show that the second import
            // replaced the first one's entries; appending would leave four.
            box.ImportSample();
            var doc = new XmlDocument();
            doc.Load(box.Config + "Cache/EthercatDeviceCache.xml");
            Assert.Equal(2, doc.SelectNodes("//Device").Count);
        }

        [Fact]
        public void MissingEsiFile_MarksSlaveAsUndescribed()
        {
            var main = MainWithSlaves("CD-100 Servo Drive");
            // The ESI is deleted only after the slave was added, so the next tree rebuild finds
            // the slave but no file for it.
            File.Delete(box.Config + "Cache/EsiFiles/" + Samples.EsiFileName);

            main.UpdateDeviceTree();

            Assert.False(GlobalVar.slaveDevice[0].esiExitFlag);
            Assert.Equal(3, Sandbox.Get<TreeView>(main, "DeviceTree").Nodes[0].Nodes[0].ImageIndex);
        }

        [Fact]
        public void UpdateDevice_ReplacesSlotInPlace()
        {
            var main = MainWithSlaves("CD-100 Servo Drive", "CIO-16 Digital IO");
            // With true as the third argument, where Sandbox.AddDevice passes false, the dialog
            // overwrites the slave at anchor 0 instead of inserting, so the count stays 2.
            using (var update = new FrmAddSlaveDevice(main, 0, true))
            {
                var tree = Sandbox.Get<Aga.Controls.Tree.TreeViewAdv>(update, "deviceTreeViewAdv");
                tree.ExpandAll();
                tree.SelectedNode = tree.AllNodes.First(n => n.Tag is BaseItem && ((BaseItem)n.Tag).Name == "CIO-16 Digital IO");
                Sandbox.Call(update, "btn_AddDevice_Click", null, EventArgs.Empty);
            }
            Assert.Equal(2, GlobalVar.slvdDviceCount);
            Assert.Equal(new[] { "CIO-16 Digital IO", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main));
            Assert.Equal(0, GlobalVar.slaveDevice[0].coe_initCmd_Cnt);   // the IO has no init commands
        }

        [Fact]
        public void AddAfterFirstOfThree_ShiftsLaterSlavesAndRenumbers()
        {
            var main = MainWithSlaves("CD-100 Servo Drive", "CD-100 Servo Drive", "CD-100 Servo Drive");
            // Anchor 0 inserts after slot 0: the IO device (0x2001) lands at index 1, the later
            // drives move to 2 and 3, and the auto-increment addresses follow the new indices.
            Sandbox.AddDevice(main, 0, "CIO-16 Digital IO");
            Assert.Equal(new long[] { 0x1001, 0x2001, 0x1001, 0x1001 }, Enumerable.Range(0, 4).Select(i => GlobalVar.AM3120.Config.Slave[i].Info.ProductCode).ToArray());
            Assert.Equal(new[] { 0, 1, 2, 3 }, Enumerable.Range(0, 4).Select(i => GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr).ToArray());
            Assert.Equal(1003, GlobalVar.AM3120.Config.Slave[3].Info.PhysAddr);   // shifted slaves take 1000 + slot
        }

        [Fact]
        public void OutputOnlyDevice_IsAddedWithItsRxPdo()
        {
            // Without Singleline, '.' stops at line breaks, so this removes text from an opening
            // TxPdo with Sm 1 to the last closing TxPdo on that line. The test relies on that
            // leaving the IO device with outputs only.
            string esi = System.Text.RegularExpressions.Regex.Replace(Samples.Esi, "<TxPdo Sm=\"1\">.*</TxPdo>", "");
            Assert.True(FrmDeviceRepository.ImportEsi(box.Write(Samples.EsiFileName, esi)));
            Sandbox.AddDevice(new MainForm(), 0, "CIO-16 Digital IO");
            Assert.Equal(1, GlobalVar.slvdDviceCount);
            Assert.Single(GlobalVar.AM3120.Config.Slave[0].ProcessData.Items);
        }

        [Fact]
        public void ReorderForward_MovesEntryAndShiftsOthersBack()
        {
            var main = MainWithSlaves("CD-100 Servo Drive", "CIO-16 Digital IO", "CIO-16 Digital IO");
            GlobalVar.AM3120.Config.Slave[2].Info.Name = "last";
            // Moving slot 0 to slot 2 shifts the others back: [drive, IO, IO last] becomes [IO, IO
            // last, drive]. The drive's PhysAddr becomes 1000 + 2, and slaveDevice is reordered
            // the same way.
            Sandbox.Call(main, "ExchangeSlaveInfo", 0, 2);
            Assert.Equal(new long[] { 0x2001, 0x2001, 0x1001 }, Enumerable.Range(0, 3).Select(i => GlobalVar.AM3120.Config.Slave[i].Info.ProductCode).ToArray());
            Assert.Equal("last", GlobalVar.AM3120.Config.Slave[1].Info.Name);
            Assert.Equal(1002, GlobalVar.AM3120.Config.Slave[2].Info.PhysAddr);
            Assert.Null(GlobalVar.AM3120.Config.Slave[3]);                     // the scratch slot is emptied
            Assert.Equal(0x1001, GlobalVar.slaveDevice[2].id);
        }

        [Fact]
        public void DragAndDrop_ReordersConfigLikeTheTree()
        {
            var main = MainWithSlaves("CD-100 Servo Drive", "CIO-16 Digital IO");
            main.Show();
            var tree = Sandbox.Get<TreeView>(main, "DeviceTree");
            TreeNode moved = tree.Nodes[0].Nodes[1], target = tree.Nodes[0].Nodes[0];
            var at = tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 5, target.Bounds.Y + 3));
            Sandbox.Call(main, "DeviceTree_DragDrop", tree, new DragEventArgs(new DataObject(moved), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            var below = tree.PointToScreen(new System.Drawing.Point(5, tree.ClientSize.Height - 5));   // the master dropped on empty space
            Sandbox.Call(main, "DeviceTree_DragDrop", tree, new DragEventArgs(new DataObject(tree.Nodes[0]), 0, below.X, below.Y, DragDropEffects.Move, DragDropEffects.Move));
            main.Close();

            // The second drop changed nothing. Only the IO device moved before the drive, in the
            // tree, the configuration and slaveDevice alike.
            Assert.Equal(new[] { "CIO-16 Digital IO", "CD-100 Servo Drive" }, Sandbox.TreeSlaves(main));
            Assert.Equal(new long[] { 0x2001, 0x1001 }, new[] { GlobalVar.AM3120.Config.Slave[0].Info.ProductCode, GlobalVar.AM3120.Config.Slave[1].Info.ProductCode });
            Assert.Equal(0x2001, GlobalVar.slaveDevice[0].id);
        }

        [Fact]
        public void StartupParameters_DeleteAndMoveKeepInitCmdsPacked()
        {
            // The drive's ESI already supplies init command 0x6060, so the two edits with row -1
            // append at indices 1 and 2.
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            slave.EditdataGridView_startuppara(-1, "0x6081:0", "Profile velocity", 1000, "", 32);
            slave.EditdataGridView_startuppara(-1, "0x6083:0", "Profile acceleration", 5, "", 32);
            // cmds is read once, and the later asserts still see every change because the handlers
            // edit this array in place and never replace it.
            var cmds = GlobalVar.AM3120.Config.Slave[0].Mailbox.CoE.InitCmds;

            // With true, the entry at index 2 swaps with the one before it: [0x6060, 0x6081,
            // 0x6083] becomes [0x6060, 0x6083, 0x6081].
            Sandbox.Call(slave, "MoveEniStartupparaData", 2, true);
            Assert.Equal(new[] { 0x6060, 0x6083, 0x6081 }, cmds.Take(3).Select(c => c.Index).ToArray());
            // Deleting index 0 moves the rest forward and empties the freed last slot;
            // coe_initCmd_Cnt drops from 3 to 2.
            Sandbox.Call(slave, "DeleteEniStartupparaData", 0);
            Assert.Equal(new[] { 0x6083, 0x6081 }, cmds.Take(2).Select(c => c.Index).ToArray());
            Assert.Null(cmds[2]);
            Assert.Equal(2, GlobalVar.slaveDevice[0].coe_initCmd_Cnt);
        }

        [Fact]
        public void StartupParameters_DeletingSeveralRowsRemovesTheirCommands()
        {
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            slave.EditdataGridView_startuppara(-1, "0x6081:0", "Profile velocity", 1000, "", 32);
            slave.EditdataGridView_startuppara(-1, "0x6083:0", "Profile acceleration", 5, "", 32);
            var grid = Sandbox.Get<DataGridView>(slave, "dataGridView_startuppara");
            grid.ClearSelection();
            // Row i shows init command i, so rows 0 and 2 are 0x6060 and 0x6083, which leaves
            // 0x6081 as the only command and the only row.
            grid.Rows[0].Selected = grid.Rows[2].Selected = true;

            Sandbox.Call(slave, "toolStripButton_delete_Click", null, EventArgs.Empty);

            var cmds = GlobalVar.AM3120.Config.Slave[0].Mailbox.CoE.InitCmds;
            Assert.Equal(0x6081, cmds[0].Index);
            Assert.Null(cmds[1]);
            Assert.Equal(1, GlobalVar.slaveDevice[0].coe_initCmd_Cnt);
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void StartupParameter_ValueIsWrittenLittleEndianInBitLength()
        {
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            // Index and sub-index are read as hex on either side of the colon. 0x1234 in 16 bits
            // is stored low byte first, as 0x34 then 0x12.
            slave.EditdataGridView_startuppara(-1, "0x1c12:1", "RxPDO", 0x1234, "", 16);
            slave.EditdataGridView_startuppara(-1, "0x6060:0", "Mode", 8, "", 1);   // under 8 bits: one byte
            var cmds = GlobalVar.AM3120.Config.Slave[0].Mailbox.CoE.InitCmds;
            Assert.Equal(new byte[] { 0x34, 0x12 }, cmds[1].Data);
            Assert.Equal(0x1C12, cmds[1].Index);
            Assert.Equal(1, cmds[1].SubIndex);
            Assert.Equal(new byte[] { 8 }, cmds[2].Data);
            slave.EditdataGridView_startuppara(-1, "0x6081:0", "Profile velocity", 0x1234, "", 64);
            Assert.Equal(new byte[] { 0x34, 0x12, 0, 0, 0, 0, 0, 0 }, cmds[3].Data);
        }

        [Fact]
        public void StartupParameter_EnumRowOpensForEditWithItsNumber()
        {
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            // Value 1 is given together with the text Enabled. Row 1 holds it because row 0 shows
            // the ESI's 0x6060 command.
            slave.EditdataGridView_startuppara(-1, "0x8000:1", "Filter", 1, "Enabled", 8);
            var row = Sandbox.Get<DataGridView>(slave, "dataGridView_startuppara").Rows[1];

            // The cells are passed on as the grid shows them, and the edit form must still show
            // the number 1, not the text.
            var edit = new FrmAddStartupPara(slave, 0, 1, (string)row.Cells[1].Value, (string)row.Cells[2].Value, (string)row.Cells[3].Value, (string)row.Cells[4].Value);

            Assert.Equal(1, Sandbox.Get<NumericUpDown>(edit, "numericUpDown_value").Value);
        }

        [Fact]
        public void StartupParameter_TwoBitValueIsSentAsTyped()
        {
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            var add = new FrmAddStartupPara(slave, 0, -1, "", "", "", "2");
            Sandbox.Get<TextBox>(add, "txb_name").Text = "Mode";
            Sandbox.Get<NumericUpDown>(add, "numericUpDown_index").Value = 0x6060;
            Sandbox.Get<NumericUpDown>(add, "numericUpDown_value").Value = 3;
            Sandbox.Call(add, "btn_ok_Click", null, EventArgs.Empty);
            // A 2-bit value of 3 fits in one byte, so Data is the single byte 3. It sits at index
            // 1, after the ESI's command.
            Assert.Equal(new byte[] { 3 }, GlobalVar.AM3120.Config.Slave[0].Mailbox.CoE.InitCmds[1].Data);
        }

        [Fact]
        public void DcMode_SelectingFreeRunClearsSyncSettings()
        {
            MainWithSlaves("CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            // Setting SelectedIndex raises the combo box's change event, which the form handles at
            // once; no button needs to be clicked.
            Sandbox.Get<ComboBox>(slave, "seleceDC_comboBox").SelectedIndex = 1;   // FreeRun
            var dc = GlobalVar.AM3120.Config.Slave[0].DC;
            Assert.False(dc.ReferenceClockSpecified || dc.CycleTime0Specified || dc.CycleTime1Specified);
            // dc was read before this change and still shows it, so both modes edit the same DC
            // object in place.
            Sandbox.Get<ComboBox>(slave, "seleceDC_comboBox").SelectedIndex = 0;   // DC-Synchron
            Assert.True(dc.ReferenceClock && dc.CycleTime0Specified);
            Assert.Equal(1000u, dc.CycleTime0);
        }

        [Fact]
        public void OfflineDictionary_ShowsObjectsAndSubItems()
        {
            MainWithSlaves("CD-100 Servo Drive");
            // Root objects come back in the ESI's order, shown as 16# followed by upper-case hex.
            var model = new CoeParaBrowserModel(Samples.EsiFileName, 0, 0, 0);
            var roots = model.GetChildren(new Aga.Controls.Tree.TreePath()).Cast<CoeParaItem>().ToList();
            Assert.Equal(new[] { "16#6060", "16#1C12" }, roots.Select(r => r.Coeindex).ToArray());
            var subs = model.GetChildren(new Aga.Controls.Tree.TreePath(new object[] { roots[1] })).Cast<CoeParaItem>().ToList();
            Assert.Single(subs);                       // sub-index 0 (bit offset 0) is hidden
            Assert.Equal("SubIndex 001", subs[0].Coename);
        }

        [Fact]
        public void HexStringToByteArray_PadsOddLengthAndIgnoresSpaces()
        {
            // Spaces are dropped and an odd digit count gets a leading zero: 'A BC' becomes 'ABC',
            // then '0ABC', giving 0x0A and 0xBC.
            Assert.Equal(new byte[] { 0x0A, 0xBC }, GlobalVar.HexStringToByteArray_CompleteAccess("A BC"));
            Assert.Throws<FormatException>(() => GlobalVar.HexStringToByteArray_CompleteAccess("ZZ"));
        }
    }
}
