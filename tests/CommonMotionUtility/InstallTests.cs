/*
 * Drives the virtual-card dialogs by reflection against a live main window. The first test
 * installs a VMCard_PCI-1265 on board ID 5 and checks two things: the card appears in the main
 * window's tree, and the ID appears in GlobalVar's used-ID list. It then uninstalls the card
 * through FormInstall and checks that both are gone. The second test opens FormInstall on the
 * PCI-1245's index and reads its version list. Each test builds its own FormOperate in f before
 * any dialog, because the results are checked on that window's tree. Dispose closes the window
 * through CloseMainWindow, so the card selection does not carry into the next test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common_Motion_Utility;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>
    /// The installation dialogs: a virtual card installed through the service stand-in
    /// (stubs/vmservice, run by the cmd.exe stand-in beside the program) and uninstalled again.
    /// </summary>
    public class InstallTests : IDisposable
    {
        private FormOperate f;

        public void Dispose()
        {
            CloseMainWindow(f);
        }

        /// <summary>
        /// Names of the card nodes under the first root of the main window's tree, in tree order;
        /// an install or uninstall is checked through this list.
        /// </summary>
        private static string[] Cards(FormOperate form)
        {
            return Get<TreeView>(form, "tv_Devices").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void InstallingAVirtualCardAddsItToTheTreeAndUninstallingRemovesIt()
        {
            f = new FormOperate();
            FormInstallVitualDevice vm = new FormInstallVitualDevice();
            TreeView vmTree = Get<TreeView>(vm, "VMTreeView");
            // The dialog is never shown, so its tree is filled by calling InitDeviceTree directly
            // before a card node can be looked up; the click is then replayed by setting
            // SelectedNode and invoking the AfterSelect handler.
            Call(vm, "InitDeviceTree");
            TreeNode node = vmTree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "VMCard_PCI-1265");
            vmTree.SelectedNode = node;
            Call(vm, "VMTreeView_AfterSelect", vmTree, new TreeViewEventArgs(node));
            ComboBox board = Get<ComboBox>(vm, "cmb_BoardID");
            // The later assert expects 5u in the used list, so the test relies on index 5 of the
            // board ID list being ID 5 for this card type.
            board.SelectedIndex = 5;
            Call(vm, "btn_Install_Click", null, EventArgs.Empty);
            vm.Dispose();
            Assert.Contains("VMCard_PCI-1265", Cards(f));
            Assert.Contains(5u, GlobalVar.l_VMotion_1265UsedBoardID);

            FormInstall install = new FormInstall();
            Call(install, "InitDeviceTree");
            TreeView tree = Get<TreeView>(install, "DeviceTree");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "VMCard_PCI-1265");
            Call(install, "uninstallToolStripMenuItem_Click", null, EventArgs.Empty);
            install.Dispose();
            Assert.DoesNotContain("VMCard_PCI-1265", Cards(f));
            // The uninstall must also release board ID 5, leaving the used-ID list empty.
            Assert.Empty(GlobalVar.l_VMotion_1265UsedBoardID);
        }

        [Fact]
        public void InstallInformationShowsTheVersionsItCanRead()
        {
            f = new FormOperate();
            FormInstall install = new FormInstall(Array.FindIndex(GlobalVar.CurAvailableDevs, d => d.DeviceName == "PCI-1245"));
            install.Show();
            ListView lv = Get<ListView>(install, "lV_InstallInfo");
            // The first three rows are the fixed ones for the program and its two libraries, in
            // exactly this order.
            Assert.Equal(new[] { "Common Motion Utility.exe", "EthercatTool.dll", "Advantech.Motion.dll" }, lv.Items.Cast<ListViewItem>().Take(3).Select(i => i.Text));
            Assert.Equal(System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion, lv.Items[0].SubItems[1].Text);
            // ADVMOT.dll still gets a row, with an empty version column.
            Assert.Equal("", lv.Items.Cast<ListViewItem>().First(i => i.Text == "ADVMOT.dll").SubItems[1].Text);
            Assert.True(lv.Items.Count > 5);                 // the card's own rows follow the basic ones
            install.Close();
        }
    }
}
