/*
 * Exercises the firmware-update dialog and the torque-limit table window used from the main window
 * after the EtherCAT card is selected. The firmware test writes its own package file and loads it
 * into the dialog's private pack field. It then calls the dialog's private steps one by one
 * instead of running its download thread. The torque tests fill rows through the insert handler,
 * then save and reload through file dialogs that a timer answers. Dispose runs the main window's
 * closing handler before disposing the window and clears the selected devices in GlobalVar.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Advantech.FWPacker;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Tools > Firmware Update and Tools > Torque Limit Table of the main window on the stand-in's PCIE-1203.
    /// </summary>
    public class FirmwareTorqueTests : IDisposable
    {
        private FormOperate f;
        private Form dialog;

        public void Dispose()
        {
            // dialog holds the firmware form, so it is disposed even when an assertion fails
            // before the end of the test.
            if (dialog != null) dialog.Dispose();
            if (f == null) return;
            // The closing handler is called directly with nulls, since the window is never closed
            // through the UI.
            Call(f, "FrmOperate_FormClosing", null, null);
            f.Dispose();
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.SelectedDAQDevice = null;
        }

        /// <summary>Selects the stand-in's PCIE-1203 (its tree name may carry the axis suffix, e.g. PCIE-1203-04).</summary>
        internal static void SelectEtherCATCard(FormOperate form)
        {
            TreeView tv = Get<TreeView>(form, "tv_Devices");
            TreeNode node = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("PCIE-1203"));
            Call(form, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        /// <summary>Answers the file dialog that the next ShowDialog opens with path, as a user typing it and pressing Open.</summary>
        private static void PickFile(FileDialog dlg, string path)
        {
            // FileName is preset, so pressing Open accepts it as typed.
            dlg.FileName = path;
            // The timer ticks on the UI thread inside the dialog's modal loop. After 200 ms it
            // stops itself and calls FileDialog's private OnClickOpenSaveButton, which acts as the
            // Open or Save button. It must be started before the call that shows the dialog, since
            // that call blocks.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                t.Stop();
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
            };
            t.Start();
        }

        [Fact]
        public void FirmwareFileOfAPackageIsSteppedTo100Percent()
        {
            f = new FormOperate();
            SelectEtherCATCard(f);
            PackInfo info = new PackInfo();
            // One 4-byte file entry whose supported device type is the selected card's type, so
            // the dialog lists it for this card.
            info.FileInfos.Add(new PackInfo.FileInfo { Filename = "dsp.bin", Version = "A0020020", Description = "DSP", Size = 4 });
            info.FileInfos[0].SupportedDevices.Add(new PackInfo.FileInfo.DeviceType { Type = GlobalVar.DeviceType });
            MemoryStream xml = new MemoryStream();
            new XmlSerializer(typeof(PackInfo)).Serialize(xml, info);
            string file = Path.Combine(Path.GetTempPath(), "h004c_fw.bin");
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                // Package layout written here: an int with the XML length, the XML of that length,
                // then the file's raw bytes.
                w.Write((int)xml.Length);
                w.Write(xml.ToArray());
                w.Write(new byte[] { 1, 2, 3, 4 });
            }

            FormFWUpdate fw = new FormFWUpdate();
            dialog = fw;
            fw.Show();
            FWPack pack = new FWPack();
            pack.Load(file);
            // The dialog keeps the loaded package in the private field pack, so setting it skips
            // the open-file step.
            typeof(FormFWUpdate).GetField("pack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fw, pack);
            Call(fw, "LoadPackage");
            // AutoCheck ticks the listed row, seen as true in its first cell.
            Call(fw, "AutoCheck");
            DataGridView rows = Get<DataGridView>(fw, "dgvPack");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(true, rows.Rows[0].Cells[0].Value);

            // the steps FwDownloadThread takes, then the progress timer
            string extracted = (string)Call(fw, "ExtractPackage", 0);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(extracted));
            Assert.Equal(0u, GlobalVar.SelectedMotionDevice.DownLoadDSPFrmWare_STP1());
            Assert.Equal(0u, GlobalVar.SelectedMotionDevice.DownLoadDSPFrmWare_STP2(Path.GetFullPath(extracted)));
            // Four ticks of the progress timer are expected to bring the bar to 100, shown as
            // "100.00 %".
            for (int i = 0; i < 4; i++) Call(fw, "timerUpdate_Elapsed", null, null);
            Assert.Equal(100, Get<ProgressBar>(fw, "pbFirmware").Value);
            Assert.Equal("100.00 %", Get<Label>(fw, "lblPercentage").Text);
        }

        [Fact]
        public void TorqueTableSavedToBinLoadsBack()
        {
            f = new FormOperate();
            SelectEtherCATCard(f);
            FormTorqueTable tq = new FormTorqueTable { Axis = GlobalVar.myAxis[0] };    // only hidden, as the program does (disposing it under Mono redraws a disposed graph)
            tq.Show();
            // Rows are inserted out of position order: 1000, 3000, 2000.
            foreach (string[] p in new[] { new[] { "1000", "50" }, new[] { "3000", "80" }, new[] { "2000", "30" } })
            {
                Get<TextBox>(tq, "textPosi").Text = p[0];
                Get<TextBox>(tq, "textTorque").Text = p[1];
                Call(tq, "btnInsert_Click", null, null);
            }
            string bin = Path.Combine(Path.GetTempPath(), "h004c_torque.bin");
            // Deleted first, so the length check measures only this save.
            File.Delete(bin);
            PickFile(Get<SaveFileDialog>(tq, "saveFileDialog"), bin);
            Assert.True((bool)Call(tq, "SaveFile"));
            // 3 rows × 16 bytes + 8 = 56 bytes is the expected size of the .bin file.
            Assert.Equal(3 * 16 + 8, new FileInfo(bin).Length);

            DataGridView dgv = Get<DataGridView>(tq, "dgvTorqueTable");
            // Clearing the grid means the rows seen after loading can only come from the file.
            dgv.Rows.Clear();
            PickFile(Get<OpenFileDialog>(tq, "openFileDialog"), bin);
            Call(tq, "btnLoad_Click", null, null);
            Assert.Equal(3, dgv.Rows.Count);
            // After loading, the rows are in position order, 1000, 2000, 3000, and each position
            // keeps its torque: 50, 30 and 80.
            Assert.Equal(new[] { "1000", "2000", "3000" }, new[] { dgv[0, 0].Value, dgv[0, 1].Value, dgv[0, 2].Value });
            Assert.Equal(new[] { "50", "30", "80" }, new[] { dgv[1, 0].Value, dgv[1, 1].Value, dgv[1, 2].Value });
            tq.Close();
            Assert.False(tq.Visible);
        }

        [Fact]
        public void TorqueTableCellLeftEmptyStaysEmpty()
        {
            f = new FormOperate();
            SelectEtherCATCard(f);
            FormTorqueTable tq = new FormTorqueTable { Axis = GlobalVar.myAxis[0] };
            tq.Show();
            Get<TextBox>(tq, "textPosi").Text = "1000";
            Get<TextBox>(tq, "textTorque").Text = "50";
            Call(tq, "btnInsert_Click", null, null);
            DataGridView dgv = Get<DataGridView>(tq, "dgvTorqueTable");

            // After the torque cell is cleared, the end-edit handler is expected to leave it null
            // and the position cell unchanged.
            dgv[1, 0].Value = null;                        // the user clears the torque cell
            Call(tq, "dgvTorqueTable_CellEndEdit", dgv, new DataGridViewCellEventArgs(1, 0));
            Assert.Null(dgv[1, 0].Value);
            Assert.Equal("1000", dgv[0, 0].Value);
            tq.Close();
        }
    }
}
