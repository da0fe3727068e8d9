/*
 * Runs each main job of the configuration tool end to end: importing ESI files into the device
 * repository, and building the ENI's slave entries from them. It also loads, saves and reloads ENI
 * files, edits PDOs, and reorders or copies slaves. Slaves live in static GlobalVar arrays, and a
 * new MainForm loads eni.xml from the config folder while it is constructed. A program restart is
 * therefore imitated by box.ResetState followed by a new MainForm. Config.Slave and slaveDevice
 * are checked together, since the tests expect them to stay index-aligned.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EthercatTool;
using EthercatTool.EtherCAT.ENI;
using EthercatTool.EtherCAT.ESI;
using Xunit;

namespace Tests.EthercatTool
{
    /// <summary>One test per job of the EtherCAT configuration tool.</summary>
    public class EthercatToolTests : IDisposable
    {
        readonly Sandbox box = new Sandbox();

        public void Dispose() { box.Dispose(); }

        /// <summary>
        /// Read anew on each access, so it shows the cache as the last import wrote it.
        /// </summary>
        string CacheXml { get { return File.ReadAllText(box.Config + "Cache/EthercatDeviceCache.xml"); } }

        [Fact]
        public void EsiImport_CopiesFileAndWritesDeviceCache()
        {
            box.ImportSample();

            // The ESI is copied into Cache/EsiFiles under its own file name. The cache XML records
            // that name and each device's id as '#x' plus eight hex digits.
            Assert.True(File.Exists(box.Config + "Cache/EsiFiles/" + Samples.EsiFileName));
            var doc = new XmlDocument();
            doc.LoadXml(CacheXml);
            Assert.Equal(Samples.EsiFileName, doc.SelectSingleNode("/DeviceCacheDescription/*/Files/LocalFile").InnerText);
            Assert.Equal(new[] { "#x00001001", "#x00002001" }, doc.SelectNodes("//Device/DeviceIdentification/Id").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            // the repository tree: vendor -> group -> devices
            var model = new SlaveVendorBrowserModel();
            // An empty TreePath asks for the vendors; a path of vendor, then of vendor and group,
            // walks one level further down each time.
            var vendor = model.GetChildren(new Aga.Controls.Tree.TreePath()).Cast<BaseDeviceRepositoryItem>().Single();
            var group = model.GetChildren(new Aga.Controls.Tree.TreePath(new object[] { vendor })).Cast<BaseDeviceRepositoryItem>().Single();
            var devices = model.GetChildren(new Aga.Controls.Tree.TreePath(new object[] { vendor, group })).Cast<BaseDeviceRepositoryItem>();
            Assert.Equal("Contoso", vendor.Name);
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, devices.Select(d => d.Name).ToArray());
        }

        [Fact]
        public void EsiImport_RefusesFileThatIsNoEsi()
        {
            // Well-formed XML that is no ESI and text that is not XML both make ImportEsi return
            // false, and nothing is copied into the cache.
            Assert.False(FrmDeviceRepository.ImportEsi(box.Write("notes.xml", "<Notes><Note>hello</Note></Notes>")));
            Assert.False(FrmDeviceRepository.ImportEsi(box.Write("text.xml", "this is not xml")));
            Assert.False(File.Exists(box.Config + "Cache/EsiFiles/notes.xml"));
        }

        [Fact]
        public void AddSlaves_FromRepository_BuildsEniFromEsi()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            Sandbox.AddDevice(main, 0, "CIO-16 Digital IO");

            Assert.Equal(2, GlobalVar.slvdDviceCount);
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main));
            var drive = GlobalVar.AM3120.Config.Slave[0];
            Assert.Equal(0xABC, drive.Info.VendorId);
            Assert.Equal(0x1001, drive.Info.ProductCode);
            // ProductRevision holds the vendor name and the ESI file name joined by '%', rather
            // than a revision number.
            Assert.Equal("Contoso%" + Samples.EsiFileName, drive.Info.ProductRevision);
            Assert.Equal(new[] { 0x1600 }, drive.ProcessData.Sm2.Pdo);   // only the assigned RxPdo
            Assert.Equal(0x6060, drive.Mailbox.CoE.InitCmds[0].Index);
            Assert.True(drive.DC.ReferenceClockSpecified && drive.DC.CycleTime0Specified);
            // The second slave's physical address is 1000 plus its slot index 1.
            Assert.Equal(1001, GlobalVar.AM3120.Config.Slave[1].Info.PhysAddr);
        }

        [Fact]
        public void Startup_LoadsHandMadeEniWithTwoSlavesIntoTree()
        {
            box.ImportSample();
            // eni.xml must be in the config folder before MainForm is constructed, because loading
            // happens in the constructor.
            File.WriteAllText(box.Config + "eni.xml", Samples.Eni);

            var main = new MainForm();

            Assert.Equal(2, GlobalVar.slvdDviceCount);
            // slaves found in the repository carry the ESI name
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main));
            // esiExitFlag is set for both slaves because the repository holds their ESI.
            // RxPdoEnable [true, false] follows the PDOs the ENI assigns.
            Assert.True(GlobalVar.slaveDevice[0].esiExitFlag && GlobalVar.slaveDevice[1].esiExitFlag);
            Assert.Equal("Hand Master", GlobalVar.AM3120.Config.Master.Info.Name);
            Assert.Equal(new[] { true, false }, GlobalVar.slaveDevice[0].RxPdoEnable);
            Assert.Equal(1, GlobalVar.slaveDevice[0].coe_initCmd_Cnt);
        }

        [Fact]
        public void Startup_LoadsASlaveWithoutDcSettingsAndSkipsABrokenEni()
        {
            box.ImportSample();
            // Removing the empty DC element leaves a slave without DC settings, which must still
            // load and be copyable.
            File.WriteAllText(box.Config + "eni.xml", Samples.Eni.Replace("<DC />", ""));
            var main = new MainForm();
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main));
            // Copying slot 1 and pasting after it raises the count from 2 to 3.
            Sandbox.Call(main, "CopySlaveInfo", 1);
            Sandbox.Call(main, "PasteSlaveInfo", 1);
            Assert.Equal(3, GlobalVar.slvdDviceCount);

            box.ResetState();   // a new start of the program
            // Half of the sample ENI is not well-formed XML, and the program starts with an empty
            // tree instead of failing.
            File.WriteAllText(box.Config + "eni.xml", Samples.Eni.Substring(0, Samples.Eni.Length / 2));
            main = new MainForm();
            Assert.Empty(Sandbox.TreeSlaves(main));
            var tree = Sandbox.Get<TreeView>(main, "DeviceTree");
            tree.SelectedNode = tree.Nodes[0];
            Sandbox.Call(main, "copy_toolStripMenuItem_Click", null, EventArgs.Empty);   // the master: nothing to copy
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            Sandbox.Call(main, "CopySlaveInfo", 0);
            Sandbox.Call(main, "PasteSlaveInfo", 0);
            // After the copy on the master did nothing, copying slot 0 and pasting adds exactly
            // one slave to the one just added.
            Assert.Equal(2, GlobalVar.slvdDviceCount);
        }

        [Fact]
        public void SaveAs_WritesFileThatLoadsBackEqual()
        {
            box.ImportSample();
            File.WriteAllText(box.Config + "eni.xml", Samples.Eni);
            new MainForm();
            string saved = Path.Combine(box.Root, "saved.xml");

            EniUtilities.SaveEni(GlobalVar.AM3120, saved);

            EtherCATConfig back = EniUtilities.LoadEni(saved);
            string again = Path.Combine(box.Root, "again.xml");
            EniUtilities.SaveEni(back, again);
            // Saving what was loaded gives identical text again, so the saved form depends only on
            // the configuration's content.
            Assert.Equal(File.ReadAllText(saved), File.ReadAllText(again));
            Assert.Equal(2, back.Config.Slave.Length);
            Assert.Equal(new long[] { 0x1001, 0x2001 }, back.Config.Slave.Select(s => s.Info.ProductCode).ToArray());
            // [8] is the data of the sample's first init command, which must survive the round
            // trip.
            Assert.Equal(new byte[] { 8 }, back.Config.Slave[0].Mailbox.CoE.InitCmds[0].Data);
        }

        [Fact]
        public void BrokenEni_IsRefusedWithNull()
        {
            // LoadEni returns null rather than throwing for a truncated file, for an ESI (valid
            // XML of the wrong kind) and for a missing path.
            Assert.Null(EniUtilities.LoadEni(box.Write("broken1.xml", Samples.Eni.Substring(0, Samples.Eni.Length / 2))));
            Assert.Null(EniUtilities.LoadEni(box.Write("broken2.xml", Samples.Esi)));
            Assert.Null(EniUtilities.LoadEni(Path.Combine(box.Root, "missing.xml")));
        }

        [Fact]
        public void SaveRestart_FindsSlavesMasterPdoAndStartupParameterAgain()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            Sandbox.AddDevice(main, 0, "CIO-16 Digital IO");
            // The master form is never shown or confirmed; typing the name alone updates the
            // master in GlobalVar.AM3120.
            Sandbox.Get<TextBox>(new FrmMasterCig(), "txb_name").Text = "Line 1";
            var slave = new FrmSlaveCig(0);
            GlobalVar.slaveDevice[0].RxPdoEnable[1] = true;
            // UpdateOutputPdoTreeViewAdv carries the changed RxPdoEnable into Sm2.Pdo, which the
            // reload below checks as 0x1600 and 0x1601.
            slave.UpdateOutputPdoTreeViewAdv();
            slave.EditdataGridView_startuppara(-1, "0x6081:0", "Profile velocity", 1000, "", 32);
            // The default save writes eni.xml in the config folder, which is the file the next
            // MainForm loads.
            Sandbox.Call(main, "savedefaultToolStripMenuItem_Click", null, EventArgs.Empty);

            box.ResetState();   // a new start of the program
            var main2 = new MainForm();
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main2));
            Assert.Equal("Line 1", GlobalVar.AM3120.Config.Master.Info.Name);
            Assert.Equal(new[] { true, true }, GlobalVar.slaveDevice[0].RxPdoEnable);
            Assert.Equal(new[] { 0x1600, 0x1601 }, GlobalVar.AM3120.Config.Slave[0].ProcessData.Sm2.Pdo);
            Assert.Equal(2, GlobalVar.slaveDevice[0].coe_initCmd_Cnt);
            var cmd = GlobalVar.AM3120.Config.Slave[0].Mailbox.CoE.InitCmds[1];
            Assert.Equal(0x6081, cmd.Index);
            // 1000 is 0x3E8, written as 32 bits low byte first: E8 03 00 00.
            Assert.Equal(new byte[] { 0xE8, 0x03, 0, 0 }, cmd.Data);
        }

        [Fact]
        public void CopyPasteDeleteAndReorder_KeepArraysInTreeOrder()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            Sandbox.AddDevice(main, 0, "CIO-16 Digital IO");

            Sandbox.Call(main, "CopySlaveInfo", 0);
            var io = new FrmSlaveCig(1);                   // a PDO edit between copy and paste
            var pdos = Sandbox.Get<DataGridView>(io, "dataGridView_pdolist");
            pdos.CurrentCell = pdos.Rows[0].Cells[0];
            Sandbox.Call(io, "toolStripButton_pldelete_Click", null, EventArgs.Empty);
            Sandbox.Call(main, "PasteSlaveInfo", 1);       // after the IO
            main.UpdateDeviceTree();
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO", "CD-100 Servo Drive" }, Sandbox.TreeSlaves(main));
            // Pasting after slot 1 puts the copy at slot 2, with AutoIncAddr 2 and PhysAddr 1000 +
            // 2.
            Assert.Equal(2, GlobalVar.AM3120.Config.Slave[2].Info.AutoIncAddr);
            Assert.Equal(1002, GlobalVar.AM3120.Config.Slave[2].Info.PhysAddr);

            Sandbox.Call(main, "ExchangeSlaveInfo", 2, 0);  // drag the copy to the front
            // Moving slot 2 to the front gives [copy, drive, IO] and renumbers AutoIncAddr to 0,
            // 1, 2.
            Assert.Equal(new long[] { 0x1001, 0x1001, 0x2001 }, Enumerable.Range(0, 3).Select(i => GlobalVar.AM3120.Config.Slave[i].Info.ProductCode).ToArray());
            Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 3).Select(i => GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr).ToArray());

            var tree = Sandbox.Get<TreeView>(main, "DeviceTree");
            main.UpdateDeviceTree();
            typeof(MainForm).GetField("isfirst", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, false);
            foreach (TreeNode none in new[] { null, tree.Nodes[0] })   // the menu opened on empty space
            {
                tree.SelectedNode = none;
                Sandbox.Call(main, "delete_toolStripMenuItem_Click", null, EventArgs.Empty);
                // With no node or the master root selected, delete removes nothing and the count
                // stays 3.
                Assert.Equal(3, GlobalVar.slvdDviceCount);
            }
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            // Deleting tree node 1, the original drive, moves the IO from slot 2 to slot 1 and its
            // PhysAddr from 1002 to 1001.
            Sandbox.Call(main, "delete_toolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(2, GlobalVar.slvdDviceCount);
            Assert.Equal(new[] { "CD-100 Servo Drive", "CIO-16 Digital IO" }, Sandbox.TreeSlaves(main));
            Assert.Equal(0x2001, GlobalVar.AM3120.Config.Slave[1].Info.ProductCode);
            Assert.Equal(1001, GlobalVar.AM3120.Config.Slave[1].Info.PhysAddr);
        }

        [Fact]
        public void SlaveForm_PdoAssignmentAndIoMapping()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
            var slave = new FrmSlaveCig(0);
            var io = Sandbox.Get<DataGridView>(slave, "dataGridView_iomapping");
            Assert.Equal(4, io.Rows.Count);    // 2 output + 2 input entries of the assigned PDOs

            GlobalVar.slaveDevice[0].RxPdoEnable[0] = false;
            GlobalVar.slaveDevice[0].RxPdoEnable[1] = true;
            slave.UpdateOutputPdoTreeViewAdv();
            // Disabling 0x1600 and enabling 0x1601 leaves 0x1601 alone in Sm2 and drops the sync
            // manager from the first PDO item. The mapping rows are then rebuilt from 0x1601's
            // entries.
            slave.Updateiomapping();

            Assert.Equal(new[] { 0x1601 }, GlobalVar.AM3120.Config.Slave[0].ProcessData.Sm2.Pdo);
            Assert.False(GlobalVar.AM3120.Config.Slave[0].ProcessData.Items[0].SmSpecified);
            // Mapping names carry a prefix before the first '.', so the entry name is the second
            // part.
            Assert.Equal("Target velocity", ((string)io.Rows[0].Cells[0].Value).Split('.')[1]);
        }

        [Fact]
        public void ExpertPdoEditing_AddsPdoAndEntry()
        {
            box.ImportSample();
            var main = new MainForm();
            Sandbox.AddDevice(main, 0, "CIO-16 Digital IO");
            var slave = new FrmSlaveCig(0);

            // The list form adds PDO 0x1601 to the IO device; the entry form then adds an entry,
            // which the asserts find in Items[1].
            var list = new FrmEditPdoList(slave, false, 0, 0);
            Sandbox.Get<TextBox>(list, "txb_index").Text = "1601";
            Sandbox.Get<TextBox>(list, "txb_name").Text = "DO 2";
            Sandbox.Get<NumericUpDown>(list, "num_sm").Value = 0;
            Sandbox.Call(list, "btn_ok_Click", null, EventArgs.Empty);
            var content = new FrmEditPdoContent(slave, false, 0, 1, -1);
            Sandbox.Get<TextBox>(content, "txb_index").Text = "7010";
            Sandbox.Get<TextBox>(content, "txb_subindex").Text = "1";
            Sandbox.Get<TextBox>(content, "txb_name").Text = "More outputs";
            Sandbox.Get<TextBox>(content, "txb_datatype").Text = "UINT";
            Sandbox.Get<NumericUpDown>(content, "num_bitlen").Value = 16;
            Sandbox.Call(content, "btn_ok_Click", null, EventArgs.Empty);

            var pd = GlobalVar.AM3120.Config.Slave[0].ProcessData;
            // The new RxPdo is placed after the existing RxPdo and before TxPdo 0x1A00. Index
            // texts typed without '#x' are stored with it.
            Assert.Equal(new[] { "#x1600", "#x1601", "#x1A00" }, pd.Items.Select(p => p.Index.Value).ToArray());
            Assert.Equal(global::EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo, pd.ItemsElementName[1]);
            // RxPdoEnable grows to two flags to cover the new RxPdo.
            Assert.Equal(2, GlobalVar.slaveDevice[0].RxPdoEnable.Length);
            Assert.Equal("#x7010", pd.Items[1].Entry.Single().Index.Value);
        }

        [Fact]
        public void ParseHexDecString_ReadsEtgHexAndDecimal()
        {
            Assert.Equal(0x1A00, Convert.ToInt32(EsiUtilities.ParseHexDecString("#x1A00")));
            // '#x' marks hex and plain digits are decimal; 2748 is 0xABC, the sample drive's
            // vendor id.
            Assert.Equal(2748, Convert.ToInt64(EsiUtilities.ParseHexDecString("2748")));
            Assert.True(Convert.ToBoolean(EsiUtilities.ParseHexDecString("1")));
        }
    }
}
