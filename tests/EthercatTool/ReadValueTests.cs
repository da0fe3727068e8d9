/*
 * Drives the program's file dialogs the way a user would, then checks two things: a second loaded
 * ENI replaces the slaves of the first, and a failing save is reported. PickFile arms a WinForms
 * timer before the handler that opens a dialog. The timer ticks on the UI thread while the modal
 * dialog runs and finds the dialog among Application.OpenForms by its form type name. It then
 * types the path into the dialog's file name box and invokes its open/save button handler by
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EthercatTool;
using EthercatTool.EtherCAT.ENI;
using Xunit;

namespace Tests.EthercatTool
{
    /// <summary>Values read back by the tool: a loaded ENI replacing the slaves.</summary>
    public class ReadValueTests : IDisposable
    {
        readonly Sandbox box = new Sandbox();

        public void Dispose() { box.Dispose(); }

        // Picks path in the next file dialog the program opens, as the user does.
        static void PickFile(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (form == null) return;
                // Stopping first keeps a later tick from acting on the same dialog twice.
                timer.Stop();
                var dlg = Sandbox.Get<FileDialog>(form, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
        }

        [Fact]
        public void LoadTwoSlavesThenOne_SaveAsWritesOnlyTheOne()
        {
            box.ImportSample();
            var main = new MainForm();
            // second is where the second Slave element starts; removing through its closing tag
            // leaves a one-slave ENI.
            int second = Samples.Eni.IndexOf("<Slave>", Samples.Eni.IndexOf("</Slave>"));
            string oneSlave = Samples.Eni.Remove(second, Samples.Eni.IndexOf("</Slave>", second) + "</Slave>".Length - second);
            string saved = Path.Combine(box.Root, "saved.xml");

            PickFile(box.Write("two.xml", Samples.Eni));
            Sandbox.Call(main, "loadToolStripMenuItem_Click", null, EventArgs.Empty);
            PickFile(box.Write("one.xml", oneSlave));
            Sandbox.Call(main, "loadToolStripMenuItem_Click", null, EventArgs.Empty);
            PickFile(saved);
            Sandbox.Call(main, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            // Only the slave of the second loaded file remains, both in the tree and in the saved
            // file.
            Assert.Equal(new[] { "CD-100 Servo Drive" }, Sandbox.TreeSlaves(main));
            Assert.Equal(new long[] { 0x1001 }, EniUtilities.LoadEni(saved).Config.Slave.Select(s => s.Info.ProductCode).ToArray());
        }

        [Fact]
        public void SaveAsThatFails_SaysSo()
        {
            var main = new MainForm();
            string shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (message == null) return;
                timer.Stop();
                shown = message.Text;
                message.Close();
            };
            timer.Start();
            // A 300-character file name is longer than common file systems allow for one name, so
            // the save fails.
            PickFile(Path.Combine(box.Root, new string('n', 300) + ".xml"));

            Sandbox.Call(main, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            timer.Dispose();
            // The caption is compared exactly as the program sets it on its message box.
            Assert.Equal("提示", shown);
        }
    }
}
