using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using Aga.Controls.Tree;
using EthercatTool;
using EthercatTool.EtherCAT.ENI;
using Xunit;

namespace Tests.EthercatTool
{
    /// <summary>Values read back by the tool: a loaded ENI replacing the slaves, a negative SINT on the CoE online page.</summary>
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
            int second = Samples.Eni.IndexOf("<Slave>", Samples.Eni.IndexOf("</Slave>"));
            string oneSlave = Samples.Eni.Remove(second, Samples.Eni.IndexOf("</Slave>", second) + "</Slave>".Length - second);
            string saved = Path.Combine(box.Root, "saved.xml");

            PickFile(box.Write("two.xml", Samples.Eni));
            Sandbox.Call(main, "loadToolStripMenuItem_Click", null, EventArgs.Empty);
            PickFile(box.Write("one.xml", oneSlave));
            Sandbox.Call(main, "loadToolStripMenuItem_Click", null, EventArgs.Empty);
            PickFile(saved);
            Sandbox.Call(main, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "CD-100 Servo Drive" }, Sandbox.TreeSlaves(main));
            Assert.Equal(new long[] { 0x1001 }, EniUtilities.LoadEni(saved).Config.Slave.Select(s => s.Info.ProductCode).ToArray());
        }

        [Fact]
        public void OnlinePage_ShowsNegativeSintReadFromSlave()
        {
            var device = new MotionDevice();
            Assert.Equal(0u, Motion.mAcm_DevOpen(0x63000000, ref device.Handle));
            try
            {
                box.ImportSample();
                var main = new MainForm();
                Sandbox.AddDevice(main, 0, "CD-100 Servo Drive");
                SdoContentRW.InitialDevice(device, 1, 0);
                Assert.Equal(0, SdoContentRW.SetSDOValue(0x6060, 0, 1, "SINT", -5));

                var page = new PageSlaveCoeOnline(0, 2) { SelMotionDev = device, SlaveId = 1, RingNo = 0 };
                var tree = Sandbox.Get<TreeViewAdv>(page, "coeTreeViewAdv");
                tree.ExpandAll();
                page.UpdateValueForCoeOnline(true);

                var mode = tree.AllNodes.Select(n => n.Tag).OfType<CoeParaRootItem>().Single(i => i.Coeindex == "16#6060");
                Assert.Equal("16#FB(-5)", mode.Coevalue);
            }
            finally
            {
                Motion.mAcm_DevClose(ref device.Handle);
            }
        }
    }
}
