/*
 * Drives the slave error-counter window and the error-counter settings dialog against an opened
 * motion device, checking the CSV record and the per-ring stop flags. The constructor opens the
 * device and publishes it in GlobalVar.SelectedMotionDevice, which the forms read. Dispose clears
 * that global and the save path, so this static state does not carry into other tests that share
 * GlobalVar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 4, the slave error counters (FormSlaveErrCnt) recorded to the CSV file named in the
    /// settings, on the card stand-in's PCIE-1203.
    /// </summary>
    public class ErrorCounterRecordTests : IDisposable
    {
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCIE-1203" };

        public ErrorCounterRecordTests()
        {
            // Open must return 0; if it fails here, the test stops before any form is built on a
            // closed device.
            Assert.Equal(0u, device.Open());
            GlobalVar.SelectedMotionDevice = device;
        }

        public void Dispose()
        {
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.ToSaveFileFullName_Motion = string.Empty;
            device.Close();
        }

        [Fact]
        public void StartSaving_WritesTheCountersOfEachSlaveToTheCsv()
        {
            // A random name keeps a run from finding rows left by an earlier run. The path is set
            // in GlobalVar before the form is created.
            string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "_MotionRingErrorCounter.csv");
            GlobalVar.ToSaveFileFullName_Motion = csv;
            using (FormSlaveErrCnt form = new FormSlaveErrCnt(device, "PCIE-1203"))
            {
                form.Initialize();
                form.Show();
                Button save = (Button)form.Controls.Find("btn_StartOrStopSaving", true).Single();

                save.PerformClick();
                Assert.Equal("Stop Saving", save.Text);
                // The registers are read by a task and the rows are written from the UI thread.
                for (int i = 0; i < 100 && !(File.Exists(csv) && new FileInfo(csv).Length > 0); i++)
                {
                    // DoEvents pumps the UI queue so the rows handed to the UI thread get written.
                    // The loop gives up after 100 tries of 50 ms, about 5 s, and the assertions
                    // below then report the missing rows.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // The second click stops saving before the file is read back.
                save.PerformClick();
            }

            string[] lines = File.ReadAllLines(csv);
            Assert.StartsWith("Time,", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("0x002,DIO-16,000013FE,00002001"));
            Assert.Contains(lines, l => l.StartsWith("DateTime,"));
        }

        [Fact]
        public void SettingsOfTheIORingStoreItsOwnStopFlag()
        {
            // Both flags start false, so the test can tell which one the OK handler wrote.
            GlobalVar.StopReach255_Motion = GlobalVar.StopReach255_IO = false;
            using (FormErrorCounterSetting form = new FormErrorCounterSetting(RingType.IORing, 1))
            {
                form.Show();
                ((CheckBox)form.Controls.Find("cbx_ErrorStop", true).Single()).Checked = true;
                // btn_OK_Click is private, so it is reached by reflection with a null sender and
                // empty arguments.
                form.GetType().GetMethod("btn_OK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            Assert.True(GlobalVar.StopReach255_IO);
            Assert.False(GlobalVar.StopReach255_Motion);
            // Reset so that later tests start with the IO flag off.
            GlobalVar.StopReach255_IO = false;
        }
    }
}
