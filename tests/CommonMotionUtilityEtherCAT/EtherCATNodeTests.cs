/*
 * Drives the main window's device tree to the EtherCAT card, its motion-ring node and its slave
 * nodes, and checks the tabs, pages and messages that each selection produces. The card's setup is
 * read from advmot-cards.txt beside the program assembly. Tests rewrite that file to add or change
 * slaves, and Dispose writes back the text captured when the instance was built. The constructor
 * writes an ESI file with the DIO-16 and AIO-8 descriptions into the config cache folder so the
 * scan can match these slaves. Helpers select nodes by calling the tree's AfterSelect handler
 * directly.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// The nodes of the stand-in's EtherCAT card PCIE-1203-04 in the main window's tree: the motion
    /// ring, a ring that changed while the program runs, an analog slave and a slave's information.
    /// Slaves added here go into out/advmot-cards.txt, which is put back afterwards.
    /// </summary>
    public class EtherCATNodeTests : IDisposable
    {
        const string Esi = @"<?xml version=""1.0""?>
<EtherCATInfo>
  <Vendor><Id>#x13FE</Id><Name>Test</Name></Vendor>
  <Descriptions>
    <Groups><Group><Type>IO</Type><Name>IO</Name></Group></Groups>
    <Devices>
      <Device><Type ProductCode=""#x2001"" RevisionNo=""#x10002"">DIO-16</Type><Name>DIO 16</Name><GroupType>IO</GroupType></Device>
      <Device><Type ProductCode=""#x4820"" RevisionNo=""#x10000"">AIO-8</Type><Name>AIO 8</Name><GroupType>IO</GroupType></Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>";

        /// <summary>
        /// Located next to the assembly that holds FormOperate, so this is the file the program
        /// reads.
        /// </summary>
        private static readonly string cards = Path.Combine(Path.GetDirectoryName(typeof(FormOperate).Assembly.Location), "advmot-cards.txt");
        /// <summary>
        /// Captured per test instance, before any test edits the file, and restored in Dispose.
        /// </summary>
        private readonly string original = File.ReadAllText(cards);
        /// <summary>
        /// Each test creates its own window, and Dispose closes it through CloseMainWindow.
        /// </summary>
        private FormOperate f;

        public EtherCATNodeTests()
        {
            string esiFolder = Path.Combine(global::EthercatTool.GlobalVar.GetConfigDirectory(), "Cache/EsiFiles");    // GlobalConst.ESIFolderPath
            Directory.CreateDirectory(esiFolder);
            // io.xml is overwritten on each construction, so the cache always holds the
            // descriptions in Esi.
            File.WriteAllText(Path.Combine(esiFolder, "io.xml"), Esi);
        }

        public void Dispose()
        {
            CloseMainWindow(f);
            File.WriteAllText(cards, original);
        }

        /// <summary>The card's four-channel analog slave (id 3 after the DIO-16), its AI channels carried by the card's channels 0..3.</summary>
        private void AddAnalogSlave()
        {
            // Changes the card line's trailing counts from "2 2" to "6 6". It then appends an
            // AIO-8 slave record and an ai record that sets channel 1 to -1.25, one record per
            // line ending in \n.
            File.WriteAllText(cards, original.Replace("PCIE-1203-04 4 16 16 2 2", "PCIE-1203-04 4 16 16 6 6")
                + "slave 0x63000000 0 3 0x000013FE 0x00004820 0x00010000 AIO-8 0 0 0 4 4\nai    0x63000000 1 -1.25\n");
        }

        private TreeView Tree { get { return Get<TreeView>(f, "tv_Devices"); } }

        /// <summary>
        /// Matches the first child of the tree's root whose text starts with the card's model name,
        /// so a suffix such as -04 still matches.
        /// </summary>
        private TreeNode Card { get { return Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("PCIE-1203")); } }

        private void Select(TreeNode node)
        {
            // Invokes the AfterSelect handler by reflection instead of setting SelectedNode, so
            // the handler runs at once with the given node.
            Call(f, "tv_Devices_AfterSelect", Tree, new TreeViewEventArgs(node));
        }

        private TreeNode Slave(string name)
        {
            // Slaves hang under the card's first child, the motion ring. Their node texts end with
            // the slave name.
            return Card.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith(name));
        }

        private T Page<T>() where T : Control
        {
            TabControl tabs = Get<TabControl>(f, "tabMainControl");
            // Single fails if the tabs hold no control of type T or more than one.
            T page = tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.Cast<Control>()).OfType<T>().Single();
            Call(page, "Initialize", GlobalVar.SelectedNodeTag);          // as the tab change does
            return page;
        }

        /// <summary>Reads and answers (OK) the next message box once it shows, as a user does.</summary>
        private static Func<string> AnswerMessageBox()
        {
            string text = null;
            // A WinForms timer ticks on the UI thread even while a modal message box runs its
            // loop, so it can find the box by its type name, read every private string field
            // joined by newlines, and close it. The returned function disposes the timer and gives
            // that text, or null if no box appeared.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Visible && b.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                text = string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(box)));
                // Setting DialogResult ends the ShowDialog call that opened the box.
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return () => { timer.Dispose(); return text; };
        }

        [Fact]
        public void MotionRingNodeOpensItsPagesWithTheCardsAxes()
        {
            f = new FormOperate();
            // Selecting the card sets both globals: the type drops the hyphen, while the name
            // keeps the axis suffix.
            Select(Card);
            Assert.Equal("PCIE1203", GlobalVar.DeviceType);
            Assert.Equal("PCIE-1203-04", GlobalVar.DeviceName);

            Select(Card.Nodes[0]);
            TabControl tabs = Get<TabControl>(f, "tabMainControl");
            Assert.Equal(new[] { "Information", "Online", "MDevice Config" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            PageMotionRingConfig ring = Page<PageMotionRingConfig>();
            // One entry per axis of the four-axis card.
            Assert.Equal(new object[] { "Axis 0", "Axis 1", "Axis 2", "Axis 3" }, Get<ComboBox>(ring, "cmbFrom").Items.Cast<object>());
        }

        [Fact]
        public void ChangedRingIsRefusedWithItsMessageAndShowsAfterRefreshDevices()
        {
            f = new FormOperate();
            Select(Card);
            // The first scan finds three slaves.
            Assert.Equal(3, Card.Nodes[0].Nodes.Count);
            AddAnalogSlave();
            // Moves the selection away, so the Select(Card) below is a new selection of the card
            // with the changed file.
            SelectCard(f, "PCI-1245");

            // The answerer must be armed before the selection that shows the box, since the box
            // blocks inside Select.
            Func<string> message = AnswerMessageBox();
            Select(Card);                                             // its tree still shows the scan before the change
            Assert.Contains("IO table doesn't match the EtherCAT network.", message());
            // A refused card leaves no selected motion device and opens no tabs.
            Assert.Null(GlobalVar.SelectedMotionDevice);
            Assert.Empty(Get<TabControl>(f, "tabMainControl").TabPages);

            // Refresh devices rebuilds the tree from the changed file, and the card then opens
            // with all four slaves.
            Get<ToolStripMenuItem>(f, "menuFile").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "&Refresh devices").PerformClick();
            Select(Card);
            // Only the part of each node text after ':' is compared.
            Assert.Equal(new[] { "Servo-Drive-1", "Servo-Drive-2", "DIO-16", "AIO-8" }, Card.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Split(':')[1].Trim()));
            Assert.NotNull(GlobalVar.SelectedMotionDevice);
        }

        [Fact]
        public void SlavesChangedWhileTheCardIsOpenAreReadWhenItOpensAgain()
        {
            f = new FormOperate();
            Select(Card);
            // Raises Servo-Drive-1's revision from 0x00010000 to 0x00020000 and drops every line
            // that mentions DIO-16, joining the rest with \n.
            File.WriteAllText(cards, string.Join("\n", original.Replace("0x00010000 Servo-Drive-1", "0x00020000 Servo-Drive-1").Split('\n').Where(l => !l.Contains("DIO-16"))));
            Get<ToolStripMenuItem>(f, "menuFile").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "&Refresh devices").PerformClick();   // the card, still open, reads the file
            Func<string> message = AnswerMessageBox();
            Select(Card);                                             // closed and opened again, and scanned
            // The node's tag carries the rescanned SlaveInfo, so the revision 0x20000 shows the
            // file was read again.
            Assert.Equal(0x20000u, ((SlaveInfo)((IECATNodeTag)Slave("Servo-Drive-1").Tag).DeviceInfo).RevisionNo);
            Assert.DoesNotContain(Card.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("DIO-16"));
            Assert.Contains("IO table doesn't match the EtherCAT network.", message());    // DIO-16 left the ring, not the card's I/O table
        }

        [Fact]
        public void AnalogSlavesAIPageShowsItsChannelsValues()
        {
            // The file is changed before the window is created, so the first scan already includes
            // the AIO-8.
            AddAnalogSlave();
            f = new FormOperate();
            Select(Card);
            Select(Slave("AIO-8"));

            PageGeneralAI page = Page<PageGeneralAI>();
            ListView rows = Get<ListView>(page, "lvValue");
            Assert.Equal(new[] { "CH-0", "CH-1", "CH-2", "CH-3" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("2.500", rows.Items[0].SubItems[1].Text);          // advmot-cards.txt: ai 0 2.5
            Assert.Equal("-1.250", rows.Items[1].SubItems[1].Text);
            // Channel 3 has no value set in the file and shows zero, formatted with three
            // decimals.
            Assert.Equal("0.000", rows.Items[3].SubItems[1].Text);
        }

        [Fact]
        public void SlaveInformationPageShowsTheSlavesValues()
        {
            f = new FormOperate();
            Select(Card);
            Select(Slave("DIO-16"));

            PropertyGrid grid = Get<PropertyGrid>(Page<PageSlaveInfo>(), "slaveGrid");
            PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(grid.SelectedObject);
            // Each value goes through its property's own TypeConverter, so the assertions compare
            // the text the grid would display.
            Func<string, string> text = name => shown[name].Converter.ConvertToString(shown[name].GetValue(grid.SelectedObject));
            Assert.Equal("DO 2, DI 2, AO 0, AI 0, Cnt 0, Input 0, Output 0", text("Count"));
            Assert.Equal("Motion Ring", text("Master"));
            Assert.Equal("Test", text("VendorName"));
            Assert.False(grid.HelpVisible);
        }
    }
}
