/*
 * Opens the card with OpenCard and checks what Axis and MotionDevice get back from the driver for
 * servo, moves, events and an unlisted device number, plus the Axis.IniFile reader and writer.
 * Each card test opens its own device. In finally it turns servo off where it was turned on, then
 * closes the axis and the device, so a failed assertion still releases them.
 */
using System;
using System.IO;
using System.Threading;
using Advantech.Motion;
using Advantech.MotionComponent;
using Xunit;

namespace Tests.Stubs
{
    // The card driver and the INI functions as the code reaches them, with the native stand-ins of stubs/ in place
    // (the PCI-1245 of advmot-cards.txt, device number 0x27000000).
    public class DriverStandInTests
    {
        private static MotionDevice OpenCard()
        {
            MotionDevice dev = new MotionDevice();
            dev.DeviceType = "PCI-1245";
            // Open returns 0 on success; any other code fails the test before an axis is made.
            Assert.Equal(0u, dev.Open());
            return dev;
        }

        [Fact]
        public void ServoOnThenRelativeMoveReadsBackTheDistance()
        {
            MotionDevice dev = OpenCard();
            Axis ax = new Axis { MotionDevice = dev, PhyID = AxID.AXIS_0 };
            try
            {
                Assert.Equal(0u, ax.Open());
                // Both positions are zeroed first so the read-back equals the distance moved.
                ax.SetCmdPosition(0);
                ax.SetActualPosition(0);
                Assert.Equal(0u, ax.SetSvOn(1));
                Assert.Equal(0u, ax.MoveRel(1000));
                double cmd = 0, act = 0;
                ax.GetCmdPosition(ref cmd);
                ax.GetActualPosition(ref act);
                // Both positions already hold 1000 right after MoveRel returns, and the state is
                // READY again, so the move is finished by then.
                Assert.Equal(1000, cmd);
                Assert.Equal(1000, act);
                Assert.Equal(AxisState.STA_AX_READY, ax.State);
            }
            finally
            {
                ax.SetSvOn(0);
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void MoveWithServoOffIsRefusedAndLeavesThePosition()
        {
            MotionDevice dev = OpenCard();
            Axis ax = new Axis { MotionDevice = dev, PhyID = AxID.AXIS_1 };
            try
            {
                Assert.Equal(0u, ax.Open());
                ax.SetSvOn(0);
                double before = 0, after = 0;
                ax.GetCmdPosition(ref before);
                // With servo off the move returns ERR_InvalidSv_On, the command position stays put
                // and the state reads DISABLE.
                Assert.Equal((uint)ErrorCode.ERR_InvalidSv_On, ax.MoveRel(50));
                ax.GetCmdPosition(ref after);
                Assert.Equal(before, after);
                Assert.Equal(AxisState.STA_AX_DISABLE, ax.State);
            }
            finally
            {
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void FinishedMoveRaisesMotionDoneThroughTheDeviceWorker()
        {
            MotionDevice dev = OpenCard();
            Axis ax = new Axis { MotionDevice = dev, PhyID = AxID.AXIS_2 };
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler is attached before Open and only sets the event that the test thread
            // waits on.
            ax.MotionDone += (s, e) => done.Set();
            try
            {
                Assert.Equal(0u, ax.Open());
                ax.SetSvOn(1);
                Assert.Equal(0u, ax.MoveAbs(25));
                // WaitOne returns false after 5000 ms, so a missing event fails the test instead
                // of hanging it.
                Assert.True(done.WaitOne(5000));
            }
            finally
            {
                ax.SetSvOn(0);
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void UnlistedCardIsRefusedWithInvalidDeviceNumber()
        {
            IntPtr dev = IntPtr.Zero;
            // This device number is not in the data file, so the open fails with
            // InvalidDeviceNumber and the handle stays zero.
            Assert.Equal((uint)ErrorCode.InvalidDeviceNumber, Motion.mAcm_DevOpen(0x7F00F000u, ref dev));
            Assert.Equal(IntPtr.Zero, dev);
        }

        [Fact]
        public void AxisSettingWrittenThroughIniFileIsInTheFile()
        {
            // A new directory per run, named with a Guid, keeps the file apart from other runs and
            // is removed whole in finally.
            string dir = Path.Combine(Path.GetTempPath(), "stubs-ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Axis.ini");
            try
            {
                Axis.IniFile ini = new Axis.IniFile(file);
                ini.IniWriteValue("Axis0", "MaxVel", "2000");
                ini.IniWriteValue("Axis1", "MaxVel", "500");
                // Axis0 is written twice; the later 2500 replaces 2000 rather than adding a second
                // key.
                ini.IniWriteValue("Axis0", "MaxVel", "2500");

                Assert.Equal("2500", ini.IniReadValue("Axis0", "MaxVel"));
                // A fresh IniFile on the same path reads Axis1, so the values are in the file and
                // not held in the first instance.
                Assert.Equal("500", new Axis.IniFile(file).IniReadValue("Axis1", "MaxVel"));
                // A key never written reads back as an empty string.
                Assert.Equal("", ini.IniReadValue("Axis0", "MaxAcc"));
                // The file holds plain key=value lines.
                Assert.Contains("MaxVel=2500", File.ReadAllLines(file));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
