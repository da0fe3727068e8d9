/*
 * Tests the main window's device tree, card tabs, single-axis moves, DAQ tabs and INI round trips,
 * and holds the helpers that the other test classes import statically. Private fields and handlers
 * are reached by reflection through Get and Call, and clicks or timer ticks are replayed by
 * invoking their handlers. SelectCard replays a tree selection, which opens the card and fills
 * GlobalVar. CloseMainWindow undoes that through the window's own closing handler and runs in each
 * Dispose, because GlobalVar is static and shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Xunit;

namespace Tests.CommonMotionUtility
{
    /// <summary>
    /// The main window of Common_Motion_Utility on the driver stand-in's cards (out/advmot-cards.txt): tree, card
    /// tabs, single-axis moves, DAQ tabs and the INI settings.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Reads an instance field by name, public or not, declared on the object's runtime type;
        /// private fields of a base class are not found. An unknown name makes GetField return null
        /// and the call throw, and a wrong T fails the cast.
        /// </summary>
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Invokes an instance method by name; the name must be unique on the type, since GetMethod
        /// throws AmbiguousMatchException for overloads, and args must match its parameters.
        /// </summary>
        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        // made on first use, on the test's own thread (a form made in the constructor would belong to another thread)
        private FormOperate f;
        private FormOperate form { get { return f ?? (f = new FormOperate()); } }

        public void Dispose()
        {
            CloseMainWindow(f);
        }

        // The program's own close (every card closed), then the selection cleared for the next test.
        internal static void CloseMainWindow(FormOperate form)
        {
            // A test that never touched the form leaves f null; then nothing is closed and the
            // selection is not cleared either.
            if (form == null) return;
            Call(form, "FrmOperate_FormClosing", null, null);
            form.Dispose();
            // the pages' loading window belongs to the thread that made it: forgotten, so that a later test's page, on another thread, makes its own
            typeof(Common_Motion_Utility.EtherCAT.View.FormNowLoading).GetField("form", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Cleared after the close, so the next test's SelectCard starts with no device
            // selected.
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.SelectedDAQDevice = null;
            // the garbage's fonts finalized here, while no test draws: libgdiplus may crash freeing them beside a drawing thread
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Selects the tree node of the card named name, as a click does.</summary>
        internal static void SelectCard(FormOperate form, string name)
        {
            TreeView tv = Get<TreeView>(form, "tv_Devices");
            // Takes the first node with that text under the first root; when names repeat, as with
            // the two PCI-1245 nodes, it is always the first.
            TreeNode node = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name);
            Call(form, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        internal static string[] StandInCards()
        {
            // Reads advmot-cards.txt beside the program's assembly and keeps the fourth
            // space-separated field of each line starting with "card ", in file order; a line
            // "card a b PCI-1245" yields PCI-1245, and a card line with fewer than four fields
            // throws.
            return File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(FormOperate).Assembly.Location), "advmot-cards.txt"))
                .Where(l => l.StartsWith("card ")).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[3]).ToArray();
        }

        [Fact]
        public void TreeListsTheStandInCards()
        {
            TreeView tv = Get<TreeView>(form, "tv_Devices");
            // Tree and file must agree in count and order.
            Assert.Equal(StandInCards(), tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.IsType<CMCardTag>(tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "PCI-1245").Tag);
        }

        [Fact]
        public void SelectingTheMotionCardOpensItAndShowsItsTabs()
        {
            SelectCard(form, "PCI-1245");
            Assert.NotNull(GlobalVar.SelectedMotionDevice);
            // The PCI-1245 reports four axes, and the axis combo must list the same four.
            Assert.Equal(4u, GlobalVar.deviceAxisCount);
            TabControl tabs = Get<TabControl>(form, "tabMainControl");
            Assert.Contains(Get<TabPage>(form, "tabPage1"), tabs.TabPages.Cast<TabPage>());
            Assert.Contains(Get<TabPage>(form, "tabPage2"), tabs.TabPages.Cast<TabPage>());
            Assert.Contains(Get<TabPage>(form, "tabPage3"), tabs.TabPages.Cast<TabPage>());
            Assert.Contains(Get<TabPage>(form, "tpGMSystem"), tabs.TabPages.Cast<TabPage>());
            Assert.Equal(4, Get<ComboBox>(form, "cmb_Axis").Items.Count);
        }

        [Fact]
        public void ServoOnPtpMoveAndHomeShowPositionAndState()
        {
            SelectCard(form, "PCI-1245");
            Call(form, "btnSVON_Click", null, null);
            Get<TextBox>(form, "txb_Distance").Text = "500";
            Call(form, "btnMove_Click", Get<Button>(form, "btnMoveP"), EventArgs.Empty);
            // The status timer's handler is run once by hand to copy position and state to the
            // boxes; the 500 move must already be done by then.
            Call(form, "StatusTimer_Tick", null, null);
            Assert.Equal("500", Get<TextBox>(form, "txb_Command").Text);
            Assert.Equal("Ready", Get<TextBox>(form, "txb_AxisState").Text);

            Get<RadioButton>(form, "rdo_Homing").Checked = true;
            // Homing started with the negative button must bring the command position back to 0.
            Call(form, "btnMove_Click", Get<Button>(form, "btnMoveN"), EventArgs.Empty);
            Call(form, "StatusTimer_Tick", null, null);
            Assert.Equal("0", Get<TextBox>(form, "txb_Command").Text);
        }

        [Fact]
        public void NonNumericDistanceIsRefused()
        {
            SelectCard(form, "PCI-1245");
            Call(form, "btnSVON_Click", null, null);
            Get<TextBox>(form, "txb_Distance").Text = "abc";
            string shown = null;
            MainWindowJobTests.WhenMessageShown(text => shown = text);     // in a box: StatusTimer rewrites the status bar
            Call(form, "btnMove_Click", Get<Button>(form, "btnMoveP"), EventArgs.Empty);
            double pos = 0;
            GlobalVar.myAxis[0].GetCmdPosition(ref pos);
            // The refused input must leave the axis where it was.
            Assert.Equal(0, pos);
            Assert.Equal("Distance must be a number.", shown);
        }

        [Fact]
        public void DaqTabsFollowTheStandIn()
        {
            SelectCard(form, "PCI-1245");
            TabControl tabs = Get<TabControl>(form, "tabMainControl");
            Assert.Contains(Get<TabPage>(form, "tabPage4"), tabs.TabPages.Cast<TabPage>());
            Assert.Contains(Get<TabPage>(form, "tabPage5"), tabs.TabPages.Cast<TabPage>());
            Assert.Equal(2, Get<DIControl[]>(form, "diControl").Length);
            byte b = 0;
            GlobalVar.SelectedDAQDevice.DiGetByte(0, ref b);
            Assert.Equal(0x05, b);
            tabs.SelectedTab = Get<TabPage>(form, "tabPage4");
            Call(form, "StatusTimer_Tick", null, null);
            Assert.Equal("Ready!", Get<StatusBar>(form, "DI_StatusBar").Text);
        }

        [Fact]
        public void DeviceSettingsSaveToIniAndLoadBack()
        {
            SelectCard(form, "PCI-1245");
            Axis ax = GlobalVar.myAxis[0];
            ax.VelHigh = 1234;
            Call(form, "SaveIniFile");
            // The INI name is the device number in uppercase hex in the config directory; for
            // example, device number 255 gives FF.ini.
            string ini = global::EthercatTool.GlobalVar.GetConfigDirectory() + "\\" + string.Format("{0:X}", GlobalVar.DeviceNum) + ".ini";
            Assert.Equal("1234", new IniFile(ini).IniReadValue("AXIS 0 Config", "VelHigh"));
            ax.VelHigh = 100;
            // The flag is raised only around LoadIniFile and dropped right after, so it does not
            // stay set in the shared GlobalVar.
            GlobalVar.bLoadConfig = true;
            Call(form, "LoadIniFile");
            GlobalVar.bLoadConfig = false;
            Assert.True(GlobalVar.LoadDeviceInfo);
            Assert.Equal(1234, ax.VelHigh);
        }

        [Fact]
        public void TangentTimerStopsWhenTheFollowAxisIsReady()
        {
            SelectCard(form, "PCI-1245");
            Call(form, "btnSVON_Click", null, null);
            // Axis 0 is the following axis, servo on and idle, so one tick must find it ready,
            // stop the timer and clear IsTangentIn.
            GlobalVar.TanAxisPhyID = 0;
            GlobalVar.IsTangentIn = true;
            Timer t = Get<Timer>(form, "TangentInTimer");
            t.Enabled = true;
            Call(form, "TangentInTimer_Tick", null, null);
            Assert.False(t.Enabled);
            Assert.False(GlobalVar.IsTangentIn);
        }
    }
}
