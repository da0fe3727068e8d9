/*
 * Checks what the main window does when a card fails to open. The first PCI-1245 is opened and
 * fills the tab control. Selecting the second node named PCI-1245 must then clear the selected
 * device, remove every tab and leave the failure in the status bar. Dispose closes the window
 * through CloseMainWindow.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common_Motion_Utility;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>The main window when a card cannot be opened (the stand-in's second PCI-1245, held by another process).</summary>
    public class MainWindowFaultTests : IDisposable
    {
        private FormOperate f;

        public void Dispose()
        {
            CloseMainWindow(f);
        }

        [Fact]
        public void CardThatFailsToOpenLeavesNoTabsOfTheClosedCard()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245");
            TabControl tabs = Get<TabControl>(f, "tabMainControl");
            Assert.NotEmpty(tabs.TabPages);

            TreeView tv = Get<TreeView>(f, "tv_Devices");
            // Two nodes share the name PCI-1245 and ElementAt(1) picks the second, so SelectCard,
            // which always takes the first match, cannot be used here.
            TreeNode busy = tv.Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Text == "PCI-1245").ElementAt(1);
            Call(f, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(busy));
            Assert.Null(GlobalVar.SelectedMotionDevice);
            Assert.Empty(tabs.TabPages);
            Assert.StartsWith("Open device failed", Get<StatusBar>(f, "DeviceStatusBar").Text);
        }
    }
}
