/*
 * Opens a motion card by device type, docks the G-code window in a plain host form, and checks
 * that a pulses-per-unit value saved from the options dialog is on the axes after the card is
 * closed and opened again. A timer tick reaches the dialog once it is visible, edits one box and
 * saves. Dispose then closes the second opening and deletes the ini file whose name carries the
 * device number given to the window, so no saved value reaches another test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.MotionComponent;
using LorveNex;
using Xunit;

namespace Tests.LorveNex
{
    // The G-code Options of the stand-in PCI-1245 (0x27000000, 4 axes), kept in its GCode ini over a close and open of the card.
    public class GCodeOptionsTests : IDisposable
    {
        private MotionDevice dev;
        private Form host;
        private FrmGMSystem frm;

        private void Open()
        {
            host = new Form { ClientSize = new Size(920, 660) };
            dev = new MotionDevice();
            dev.DeviceType = "PCI-1245";
            Assert.Equal(0u, dev.Open());
            // TopLevel false lets the window be added to host as a docked child control rather
            // than shown as its own top-level form.
            frm = new FrmGMSystem(0x27000000, dev, 4, null, "en-GB") { TopLevel = false, Dock = DockStyle.Fill };
            host.Controls.Add(frm);
            host.Show();
            frm.Show();
        }

        private void Close()
        {
            frm.Close();
            host.Close();
            dev.Close();
        }

        public void Dispose()
        {
            Close();
            File.Delete(Path.Combine(Application.StartupPath, "GCode27000000.ini"));
        }

        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void PpuSetInOptions_IsOnTheAxesAfterTheCardIsOpenedAgain()
        {
            Open();
            frm.TimerProcess(null);                                    // Ready: options may change
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                OptionsDialog dialog = Application.OpenForms.OfType<OptionsDialog>().FirstOrDefault(f => f.Visible);
                // Returning keeps the timer running until the click below has shown the dialog.
                if (dialog == null) return;
                timer.Stop();
                TextBox box = Field<TextBox>(dialog, "PPUTextBox2");
                box.Text = "5";
                // Setting Text raises no Leave event, so the Leave handler is invoked by hand
                // before the save handler, in the order a user leaving the box and pressing Save
                // would cause.
                dialog.GetType().GetMethod("PPUTextBox1_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { box, EventArgs.Empty });
                dialog.GetType().GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            Field<Button>(frm, "btnOption").PerformClick();
            Close();

            Open();

            // Only index 2 holds 5, so the edited box belongs to the third axis and the other axes
            // keep 1.
            Assert.Equal(new uint[] { 1, 1, 5, 1 }, frm.CmyAxis.Select(a => a.PPU).ToArray());
        }
    }
}
