/*
 * Builds the EtherCAT card's node tags directly, without the tree, and opens their pages against a
 * really opened motion device: the master node's tabs, the ring configuration's PDO grid and the
 * error-counter form's columns. The constructor opens the device, fills the GlobalVar fields that
 * the pages read, initializes the card tag and wraps it in a MasterTag named Motion Ring. Dispose
 * clears those globals and closes the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// The pages of an EtherCAT card's nodes on the card stand-in's PCIE-1203 (0x63000000, three
    /// slaves on the motion ring in advmot-cards.txt), opened as FormOperate opens them.
    /// </summary>
    public class EtherCATPageTests : IDisposable
    {
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCIE-1203" };
        private readonly ECATCardTag card = new ECATCardTag(0x63000000);
        private readonly MasterTag master;

        public EtherCATPageTests()
        {
            Assert.Equal(0u, device.Open());
            GlobalVar.SelectedMotionDevice = device;
            GlobalVar.SelectedDAQDevice = null;
            GlobalVar.DeviceType = device.DeviceType;
            GlobalVar.DeviceName = "PCIE-1203-04";
            card.ChangeDeviceInit();
            master = new MasterTag(0x63000000, card) { MasterInfo = new MasterInfo(0, "Motion Ring") };
        }

        public void Dispose()
        {
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.DeviceType = GlobalVar.DeviceName = "";
            device.Close();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Recursive walk that yields every descendant, depth first, with each parent before its
        /// children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        [Fact]
        public void MasterNode_AddsInformationOnlineAndRingConfigPages()
        {
            using (FormOperate form = new FormOperate())
            {
                master.NodeSelected(form);

                // The tab control is found by what it holds, an Information page, rather than by
                // its name.
                TabControl tabs = All(form).OfType<TabControl>().Single(t => t.TabPages.ContainsKey("Information"));
                Assert.Equal(new[] { "Information", "Online", "MDevice Config" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.IsType<PageMasterInfo>(tabs.TabPages[0].Controls[0]);
            }
        }

        [Fact]
        public void RingConfig_ShowsTheCardsPdoWordAndAppliesTheEditedOne()
        {
            uint[] words = new uint[64];
            // Sets bits 0 and 1 in both 16-bit halves of the first word. The first two Rx rows
            // then show checked and the third unchecked.
            words[0] = 0x3 | (0x3u << 16);
            // The size is in bytes: 64 words × 4 = 256.
            Assert.Equal(0u, Motion.mAcm_SetProperty(device.Handle, 275u, words, (uint)words.Length * 4));
            PageMotionRingConfig page = new PageMotionRingConfig(device);

            page.Initialize(master);

            DataGridView rx = Find<DataGridView>(page, "dgvRxPdo");
            List<PdoContent> rows = (List<PdoContent>)rx.DataSource;
            Assert.True(rows[0].Check);
            Assert.True(rows[1].Check);
            Assert.False(rows[2].Check);

            // Debug mode (mailbox 0x279) already on, so Apply asks nothing.
            Assert.Equal(0u, Motion.mAcm_DevWriteMailBox(device.Handle, 0x279, 0, 1, new uint[] { 1 }));
            rows[2].Check = true;
            Find<ComboBox>(page, "cbxPdoAssignment").SelectedIndex = 0;
            Find<Button>(page, "btnApply").PerformClick();

            uint size = (uint)words.Length * 4;
            // Reads the property back into the same array. The size goes by ref.
            Assert.Equal(0u, Motion.mAcm_GetProperty(device.Handle, 275u, words, ref size));
            // Checking Rx row 2 sets bit 2 of the low half, so 0x3 becomes 0x7, while the high
            // half stays 0x3.
            Assert.Equal(0x7u | (0x3u << 16), words[0]);
        }

        [Fact]
        public void ErrorCounterForm_HasAColumnPerSlaveOfTheMotionRing()
        {
            using (FormSlaveErrCnt form = new FormSlaveErrCnt(device, "PCIE-1203"))
            {
                form.Initialize();
                form.Show();
                DataGridView table = Find<DataGridView>(form, "dgvTable");
                // Two fixed columns followed by one per slave, headed by its index in three hex
                // digits, so three slaves give 0x000 to 0x002.
                Assert.Equal(new[] { "Name", "Register", "0x000", "0x001", "0x002" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            }
        }
    }
}
