/*
 * Opens a PCIE-1203 motion device around each test and publishes it in
 * GlobalVar.SelectedMotionDevice for the window to use. The test checks that pressing button1 in
 * FormTopology writes zero to two registers of slave 1 that were first set nonzero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 3, the ring's topology window (FormTopology): its Clear button zeroes the error
    /// counter registers of every slave on the card stand-in's PCIE-1203.
    /// </summary>
    public class TopologyTests : IDisposable
    {
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCIE-1203" };

        public TopologyTests()
        {
            Assert.Equal(0u, device.Open());
            GlobalVar.SelectedMotionDevice = device;
        }

        public void Dispose()
        {
            // Cleared before Close, so the global never refers to a closed device.
            GlobalVar.SelectedMotionDevice = null;
            device.Close();
        }

        [Fact]
        public void Clear_ZeroesTheSlavesErrorCounters()
        {
            MasterInfo master = new MasterInfo(0, "Motion Ring");
            master.AddSlave(new SlaveInfo { SlaveID = 1, Master = master });
            // Nonzero values 5 and 7 go to registers 0x300 and 0x443 of slave 1 on ring 0, so
            // reading zero afterwards shows the button wrote them.
            Assert.Equal(0u, Motion.mAcm_DevWriteRegData(device.Handle, 0, 1, 0x300, (byte)5));
            Assert.Equal(0u, Motion.mAcm_DevWriteRegData(device.Handle, 0, 1, 0x443, (byte)7));

            using (FormTopology form = new FormTopology(master))
            {
                form.Show();
                ((Button)form.Controls.Find("button1", true).Single()).PerformClick();
            }

            // Starts at 1, so the zero assertions fail if a read leaves it untouched.
            byte value = 1;
            Assert.Equal(0u, Motion.mAcm_DevReadRegData(device.Handle, 0, 1, 0x300, ref value));
            Assert.Equal(0, value);
            Assert.Equal(0u, Motion.mAcm_DevReadRegData(device.Handle, 0, 1, 0x443, ref value));
            Assert.Equal(0, value);
        }
    }
}
