/*
 * Checks the EtherCAT card's I/O map table page and the card and slave DO pages as the main window
 * shows them once the card is selected. Each test gets a new main window with the card already
 * selected. Dispose calls the closing handler, disposes the window and clears the selected devices
 * in GlobalVar. Page finds a control of a given type anywhere under the tab pages, and SelectNode
 * selects a slave under the motion-ring node by the end of its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// The I/O map table and the I/O pages of the stand-in's PCIE-1203, whose DIO-16 slave (id 2 on the
    /// motion ring) carries the card's DI/DO ports 0 and 1, as the main window shows them.
    /// </summary>
    public class MapTableIOTests : IDisposable
    {
        private readonly FormOperate form = new FormOperate();

        public MapTableIOTests()
        {
            FirmwareTorqueTests.SelectEtherCATCard(form);
        }

        public void Dispose()
        {
            Call(form, "FrmOperate_FormClosing", null, null);
            form.Dispose();
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.SelectedDAQDevice = null;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        private T Page<T>(Func<T, bool> which = null) where T : Control
        {
            TabControl tabs = Get<TabControl>(form, "tabMainControl");
            // With no predicate, the first match in tab order is taken. A predicate picks one of
            // several pages of the same type, as for the DO page below.
            return tabs.TabPages.Cast<TabPage>().SelectMany(p => All(p)).OfType<T>().First(which ?? (p => true));
        }

        private void SelectNode(string text)
        {
            TreeView tv = Get<TreeView>(form, "tv_Devices");
            // The motion ring is the first child of the selected device root.
            TreeNode node = GlobalVar.SelectedDeviceRoot.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith(text));
            Call(form, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        [Fact]
        public void MapTableShowsTheSlavePortsSavesAndLoadsBack()
        {
            PageMapTable page = Page<PageMapTable>();
            // The first CtrlMapTable on the page holds the DO rows, one for each of ports 0 and 1.
            DataGridView doRows = Get<DataGridView>(All(page).OfType<CtrlMapTable>().First(), "dgvTable");
            Assert.Equal(2, doRows.Rows.Count);
            Assert.Equal("Port 1   on  [ DIO-16 ]", doRows.Rows[1].Cells["description"].Value);

            MapTableFile map = Get<MapTableFile>(page, "mapFile");
            string file = Path.Combine(Path.GetTempPath(), "h004c_map.xml");
            map.FileName = file;                          // as Save As does once its dialog gives the name
            Call(page, "btnSave_Click", null, null);
            Assert.Equal(4, Regex.Matches(File.ReadAllText(file), "<SlaveID>0x2</SlaveID>").Count);     // DO and DI ports 0, 1

            map.Load(file);                               // as Load does once its dialog gives the name
            page.RefreshTable();
            // Loading back restores the two rows and keeps the loaded file name.
            Assert.Equal(2, doRows.Rows.Count);
            Assert.Equal(file, map.FileName);
            // Assert.Throws checks the exact type, so a missing file must surface as a plain
            // Exception.
            Assert.Throws<Exception>(() => map.Load(file + ".missing"));
        }

        [Fact]
        public void AutoMapUnderAStartOffsetPutsTheEntryLeftWithoutAPortOnTheEmptyPort()
        {
            PageMapTable page = Page<PageMapTable>();
            CtrlMapTable ctrl = All(page).OfType<CtrlMapTable>().First();
            GpioTable table = Get<GpioTable>(ctrl, "table");
            DataGridView unmapped = Get<DataGridView>(ctrl, "dgvUnmapped");
            try
            {
                Get<TextBox>(ctrl, "tbStartOffset").Text = "2";
                Call(ctrl, "btnStartOffset_Click", null, null);            // ports 2 and 3
                MapEntry port2 = table[2], port3 = table[3];
                Call(ctrl, "EditRow", Get<DataGridView>(ctrl, "dgvTable").Rows[0], port3);    // port 3's entry put on port 2
                ctrl.RefreshTable();
                Assert.Equal(1, unmapped.Rows.Count);                     // port 2's old entry

                Call(ctrl, "btnAutoMap_Click", null, null);
                // Auto map puts the unmapped entry on port 3, left without one, so the two entries
                // end swapped: port 3's entry on 2 and port 2's on 3, with nothing left unmapped.
                Assert.Same(port3, table[2]);
                Assert.Same(port2, table[3]);
                Assert.Equal(0, unmapped.Rows.Count);
            }
            finally
            {
                // Runs even when an assertion fails, so the card's map is back at its start for
                // the other tests.
                Get<MapTableFile>(page, "mapFile").LoadCard();            // the card's map, from port 0
            }
        }

        [Fact]
        public void SlaveDOButtonSetsTheCardPortThatTheCardDOPageShows()
        {
            PageMainDIO cardDO = Page<PageMainDIO>(p => ((TabPage)p.Parent).Text == "DO");
            cardDO.Initialize(GlobalVar.SelectedNodeTag);           // as the tab change does: ports 0, 1 on the map table
            SelectNode("DIO-16");
            PageSlaveDIO slaveDO = Page<PageSlaveDIO>();
            slaveDO.Initialize(GlobalVar.SelectedNodeTag);          // as the tab change does

            CtrlDIOPanel panel = Get<CtrlDIOPanel>(slaveDO, "dioPanel");
            // Buttons run eight per port, so index 11 is 1 × 8 + 3.
            Call(slaveDO, "btnDO_Click", panel.Buttons[11], EventArgs.Empty);     // port 1, bit 3
            // One tick of the update timer is run, so the panel shows the written state.
            Call(slaveDO, "tmrUpdate_Tick", null, null);
            Assert.True(panel.BitCtrls[11].State);
            // Index 3 is bit 3 of port 0, which must stay off.
            Assert.False(panel.BitCtrls[3].State);

            byte val = 0;
            // Read through the card's DAQ device: port 1 holds 0x08, with only bit 3 set, so the
            // slave button drove the card's own port.
            Assert.Equal(0u, GlobalVar.SelectedDAQDevice.DoGetByte(1, ref val));
            Assert.Equal(0x08, val);
            // RefreshControl makes the card DO page read the port again before its check boxes are
            // compared.
            cardDO.RefreshControl();
            CheckBox[] bits = Get<CheckBox[]>(All(cardDO).OfType<DOControl>().First(c => c.PortNo == 1), "bits");
            Assert.True(bits[3].Checked);
            Assert.False(bits[2].Checked);
        }
    }
}
