/*
 * Exercises the motion component classes against a PCI-1245 that is opened fresh for each test.
 * xUnit builds a new instance per fact, so the constructor opens the device, Dispose closes it,
 * and every fact works on its own open card. OpenAxis binds an Axis to that card, opens it and
 * turns the servo on, which is the setup each move relies on. The facts cover relative moves with
 * their completion event and end positions, saving and reloading axis settings through INI files
 * along with their error codes, property values read back through the raw Motion API, and a
 * two-axis group line move that is polled until it finishes.
 */
using System;
using System.IO;
using System.Threading;
using Advantech.Motion;
using Advantech.MotionComponent;
using Xunit;

namespace Tests.MotionComponent
{
    /// <summary>The components on the card stand-in's PCI-1245 (device number 0x27000000, four axes in advmot-cards.txt).</summary>
    public class ComponentTests : IDisposable
    {
        /// <summary>
        /// DeviceType is set here, before the constructor calls Open, whose zero return is
        /// asserted.
        /// </summary>
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCI-1245" };

        public ComponentTests()
        {
            Assert.Equal(0u, device.Open());
        }

        public void Dispose()
        {
            device.Close();
        }

        /// <summary>
        /// MotionDevice and PhyID are set before Open so the axis binds to this card and physical
        /// axis, and the servo-on call follows so that moves are accepted. Each step asserts the
        /// zero success code.
        /// </summary>
        private Axis OpenAxis(AxID id)
        {
            Axis axis = new Axis();
            axis.MotionDevice = device;
            axis.PhyID = id;
            Assert.Equal(0u, axis.Open());
            Assert.Equal(0u, axis.SetSvOn(1));
            return axis;
        }

        /// <summary>
        /// Polls the supplied state up to 200 times at 10 ms, about two seconds, and stops early
        /// once it reads 1. The final assert reads the state again, so a timeout fails the test
        /// instead of hanging it.
        /// </summary>
        private static void WaitReady(Func<ushort> state)
        {
            for (int i = 0; i < 200 && state() != 1; i++)
                Thread.Sleep(10);
            Assert.Equal(1, state());
        }

        [Fact]
        public void OpenCardGetsItsAxes()
        {
            Assert.Equal(0x27000000u, device.DeviceNumber);
            Assert.NotEqual(IntPtr.Zero, device.Handle);
            Assert.Equal(4u, device.AxesCount);
            Axis axis = OpenAxis(AxID.AXIS_3);
            Assert.NotEqual(IntPtr.Zero, axis.Handle);
        }

        [Fact]
        public void MoveRelRaisesMotionDoneAndEndsAtTarget()
        {
            Axis axis = OpenAxis(AxID.AXIS_0);
            double start = 0;
            // The starting command position is read first, so the target is checked relative to
            // where the axis starts rather than assuming zero.
            axis.GetCmdPosition(ref start);
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler is attached before MoveRel so that a completion raised quickly is not
            // missed, and WaitOne caps the wait at 5 s.
            axis.MotionDone += delegate { done.Set(); };

            Assert.Equal(0u, axis.MoveRel(250));

            Assert.True(done.WaitOne(5000), "MotionDone was not raised");
            double cmd = 0, act = 0;
            axis.GetCmdPosition(ref cmd);
            axis.GetActualPosition(ref act);
            // This is a relative move, so a start of 100 must end at 350 for both the command and
            // the actual position, compared exactly.
            Assert.Equal(start + 250, cmd);
            Assert.Equal(start + 250, act);
        }

        [Fact]
        public void SaveConfigThenLoadConfigRestoresTheAxisSettings()
        {
            Axis axis = OpenAxis(AxID.AXIS_1);
            // The GUID in the name keeps repeated or parallel runs from sharing a file, and the
            // finally block deletes it even when an assert fails.
            string ini = Path.Combine(Path.GetTempPath(), "h001_axis_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                axis.VelHigh = 1234;
                axis.Acc = 5678;
                Assert.Equal(0u, axis.SaveConfig(ini, "AXIS 1 Config"));
                // The written text is checked before the values are changed, so the reload below
                // cannot pass just because nothing moved.
                Assert.Contains("VelHigh=1234", File.ReadAllText(ini));

                // The values are overwritten with different ones, so LoadConfig must bring back
                // 1234 and 5678.
                axis.VelHigh = 100;
                axis.Acc = 200;
                Assert.Equal(0u, axis.LoadConfig(ini, "AXIS 1 Config"));

                Assert.Equal(1234, axis.VelHigh);
                Assert.Equal(5678, axis.Acc);
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void LoadConfigRejectsAMissingFileAndAZeroPulsePerUnit()
        {
            Axis axis = OpenAxis(AxID.AXIS_2);
            string ini = Path.Combine(Path.GetTempPath(), "h001_bad_" + Guid.NewGuid().ToString("N") + ".ini");
            // The file is not created yet, so this call returns ERR_ConfigFileNotExist, cast to
            // uint to match the method's return type.
            Assert.Equal((uint)ErrorCode.ERR_ConfigFileNotExist, axis.LoadConfig(ini, "AXIS 2 Config"));
            try
            {
                // PlsPerUnit=0 comes before VelHigh, so the rejection happens before VelHigh could
                // be read.
                File.WriteAllText(ini, "[AXIS 2 Config]\r\nPlsPerUnit=0\r\nVelHigh=777\r\n");
                double before = axis.VelHigh;
                Assert.Equal((uint)ErrorCode.ERR_AxPPU, axis.LoadConfig(ini, "AXIS 2 Config"));
                Assert.Equal(before, axis.VelHigh);              // nothing after the bad key was applied
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void SaveConfigWritesTinyAndNegativeFractionsAsTheyAre()
        {
            Axis axis = OpenAxis(AxID.AXIS_3);
            string ini = Path.Combine(Path.GetTempPath(), "h001_frac_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                axis.VelHigh = 1000.00001;                       // its fraction prints as 1.00000000003174E-05
                axis.SwMelValue = -0.12345678901234567;          // between -1 and 0, longer than 16 characters
                Assert.Equal(0u, axis.SaveConfig(ini, "AXIS 3 Config"));

                string[] lines = File.ReadAllLines(ini);
                // Takes the text after "VelHigh=" (8 characters) and compares it to 9 decimals, so
                // a tiny fraction written in exponent form must still parse back.
                Assert.Equal(1000.00001, Convert.ToDouble(Array.Find(lines, l => l.StartsWith("VelHigh=")).Substring(8)), 9);
                // Takes the text after "SwMelValue=" (11 characters). The expected value keeps 15
                // significant digits and is compared to 12 decimals.
                Assert.Equal(-0.123456789012346, Convert.ToDouble(Array.Find(lines, l => l.StartsWith("SwMelValue=")).Substring(11)), 12);
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void CamDOLimitsReachTheCardWithTheirFraction()
        {
            Axis axis = OpenAxis(AxID.AXIS_2);
            axis.CamDOLoLimit = 10000.5;
            axis.CamDOHiLimit = 20000.25;

            double lo = 0, hi = 0;
            // 8 is the byte size of a double. It is passed by ref and reused for both reads.
            uint size = 8;
            // Reads straight from the card through the Motion API rather than the Axis getters, so
            // the fraction is shown to have reached the device.
            Motion.mAcm_GetProperty(axis.Handle, (uint)PropertyID.CFG_AxCamDOLoLimit, ref lo, ref size);
            Motion.mAcm_GetProperty(axis.Handle, (uint)PropertyID.CFG_AxCamDOHiLimit, ref hi, ref size);
            Assert.Equal(10000.5, lo);
            Assert.Equal(20000.25, hi);
        }

        [Fact]
        public void GroupLineMoveEndsAtItsTarget()
        {
            Axis x = OpenAxis(AxID.AXIS_0), y = OpenAxis(AxID.AXIS_1);
            double x0 = 0, y0 = 0;
            x.GetCmdPosition(ref x0);
            y.GetCmdPosition(ref y0);
            Group group = new Group();
            Assert.Equal(0u, group.AddAxis(x));
            Assert.Equal(0u, group.AddAxis(y));
            // A count of 2 confirms that both axes joined the group.
            Assert.Equal(2u, group.AxesCount);

            // Passed by ref, holding the number of entries in the distance array.
            uint count = 2;
            Assert.Equal(0u, group.MoveLinearRel(new double[] { 30, -40 }, ref count));
            // The lambda reads the group state through GetState each time WaitReady polls, until
            // it reads 1.
            WaitReady(() => { ushort s = 0; group.GetState(ref s); return s; });

            double xe = 0, ye = 0;
            x.GetCmdPosition(ref xe);
            y.GetCmdPosition(ref ye);
            // The distances are relative per axis, so a start of (0, 0) ends at (30, -40).
            Assert.Equal(x0 + 30, xe);
            Assert.Equal(y0 - 40, ye);
        }
    }
}
