/*
 * Exercises longer jobs of the main window on the PCI-1245: moves whose results arrive through
 * card events or window timers, error boxes of group moves, the spiral, the CAM and gear settings
 * of the Sync Motion page, the counter dialog and a virtual-card install started from FormInstall.
 * Handlers are invoked directly by reflection, so a modal dialog or message box they open would
 * block the call. WhenShown arms a 50 ms UI timer beforehand, and that timer finds and closes the
 * box from inside the modal loop. PumpUntil runs the message loop for results that arrive later.
 * The window is made lazily through form, and Dispose closes it and clears GlobalVar.myCounter so
 * no counter state carries over.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>
    /// Jobs of the main window on the stand-in's PCI-1245: the event counts, the axis status window,
    /// move errors, the spiral, the CAM table on the Sync Motion page, the counter list and the
    /// installation of a virtual card.
    /// </summary>
    public class MainWindowJobTests : IDisposable
    {
        private FormOperate f;
        /// <summary>
        /// Made lazily on the test's own thread, the same way as in MainWindowTests, so the form
        /// belongs to the thread that calls its handlers.
        /// </summary>
        private FormOperate form { get { return f ?? (f = new FormOperate()); } }

        public void Dispose()
        {
            CloseMainWindow(f);
            GlobalVar.myCounter = null;
        }

        /// <summary>Runs act on the next form matching match once it shows (a modal dialog or message box, which act closes).</summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, also inside the modal loop of a dialog
            // opened by the handler under test, so the check keeps running while that handler is
            // blocked; it must therefore be armed before the call that opens the dialog.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Only visible forms count, so an open but hidden form is skipped; when several
                // match, the first in OpenForms order wins.
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (shown == null) return;
                // Stopped and disposed before act runs, so act fires exactly once even if act
                // itself pumps messages or the form stays open for another tick.
                t.Stop();
                t.Dispose();
                act(shown);
            };
            t.Start();
        }

        /// <summary>Closes the next message box and hands its text to read.</summary>
        internal static void WhenMessageShown(Action<string> read)
        {
            // The box is matched by its type name rather than by a type, and its text is read from
            // the private msgbox_text field before the box is closed.
            WhenShown(x => x.GetType().Name == "MessageBoxForm", box => { read(Get<string>(box, "msgbox_text")); box.Close(); });
        }

        /// <summary>Lets messages run (the card's events, the window timers) until done or 5 s have passed.</summary>
        private static void PumpUntil(Func<bool> done)
        {
            // Sleeps 10 ms between rounds; on timeout it simply returns and the following Assert
            // reports the failure. Example: a condition that becomes true after 120 ms ends the
            // loop after about 12 rounds.
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        private static void ServoOn(params int[] axes)
        {
            // Servo on through the axis objects directly, without the main window's button, for
            // each given axis index.
            foreach (int i in axes) GlobalVar.myAxis[i].SetSvOn(1);
        }

        [Fact]
        public void EventBoxesCountAMovesEvents()
        {
            FormOperate main = form;
            // no context: the card's event worker reports on pool threads, not through a window's context
            // (whose messages may belong to another thread under Mono)
            SynchronizationContext.SetSynchronizationContext(null);
            SelectCard(main, "PCI-1245");
            ServoOn(0);
            Call(form, "btnMove_Click", Get<Button>(form, "btnMoveP"), EventArgs.Empty);
            TextBox[] counts = { Get<TextBox>(form, "tbEventMotionDone"), Get<TextBox>(form, "tbEventVHStart"), Get<TextBox>(form, "tbEventVHEnd") };
            // pool threads run the reports in any order: each count is awaited
            PumpUntil(() => { Call(form, "StatusTimer_Tick", null, null); return counts.All(c => c.Text == "1"); });
            Assert.Equal(new[] { "1", "1", "1" }, counts.Select(c => c.Text));
            // The move must not raise an error event.
            Assert.Equal("0", Get<TextBox>(form, "tbEventError").Text);
        }

        [Fact]
        public void StatusWindowFollowsAMovingAxis()
        {
            SelectCard(form, "PCI-1245");
            ServoOn(0);
            // A continuous move keeps the axis running until StopDec below, so the status window
            // can be caught in the driving state.
            Get<RadioButton>(form, "rdo_ContinueMove").Checked = true;
            Call(form, "btnMove_Click", Get<Button>(form, "btnMoveP"), EventArgs.Empty);
            Call(form, "btnAxisStatusView_Click", null, EventArgs.Empty);
            // The newest FormAxisInformation is taken out of GlobalVar.SubForms and closed by the
            // test itself in the finally block.
            FormAxisInformation info = GlobalVar.SubForms.OfType<FormAxisInformation>().Last();
            GlobalVar.SubForms.Remove(info);
            try
            {
                AxisCurrentStatus status = Get<AxisCurrentStatus>(info, "axisCurrentStatus1");
                TextBox state = Get<TextBox>(status, "txtAxisState"), velocity = Get<TextBox>(status, "txtVelocity");
                // The status window updates on its own timer, so the message loop is pumped until
                // the state text changes.
                PumpUntil(() => state.Text == "Continuous Driving");
                Assert.Equal("Continuous Driving", state.Text);
                Assert.Equal("1000", velocity.Text);
                GlobalVar.myAxis[0].StopDec();
                // After the decelerating stop the window must show Ready and a velocity of 0.
                PumpUntil(() => state.Text == "Ready");
                Assert.Equal("Ready", state.Text);
                Assert.Equal("0", velocity.Text);
            }
            finally
            {
                info.Close();
            }
        }

        [Fact]
        public void GroupMoveErrorStaysInABox()
        {
            SelectCard(form, "PCI-1245");
            Get<CheckedListBox>(form, "cbx_Axes").SetItemChecked(0, true);     // servo off: not ready
            string shown = null;
            // Armed before the call: the box opens inside btnGpMove_Click and is closed on the
            // timer's tick, after which shown holds its text.
            WhenMessageShown(text => shown = text);
            Call(form, "btnGpMove_Click", null, EventArgs.Empty);
            Assert.Contains("Axis not ready", shown);
        }

        [Fact]
        public void SpiralEndsWhereGroupComputesIt()
        {
            SelectCard(form, "PCI-1245");
            ServoOn(0, 1, 2);
            DataGridView ends = Get<DataGridView>(form, "dgv_Ends");
            // Row i gets 999, 50 and 100*(i+1) in columns 1 to 3, so column 3 reads 100, 200 and
            // 300 for rows 0 to 2.
            for (int i = 0; i < 3; i++)
            {
                Get<CheckedListBox>(form, "cbx_Axes").SetItemChecked(i, true);
                ends.Rows[i].Cells[1].Value = "999";                   // the line's end, not the spiral's
                ends.Rows[i].Cells[2].Value = "50";
                ends.Rows[i].Cells[3].Value = (100 * (i + 1)).ToString();
            }
            // Unchecking axis 1 leaves axes 0 and 2, which are bits 0 and 2, hence the group mask
            // 0x5.
            Get<CheckedListBox>(form, "cbx_Axes").SetItemChecked(1, false);   // out of the card's group too
            Assert.Equal(0x5ul, Get<Group>(form, "group1").AxesInGroup);
            Get<RadioButton>(form, "rdo_Spiral").Checked = true;
            Call(form, "btnGpMove_Click", null, EventArgs.Empty);
            double[] pos = new double[3];
            for (int i = 0; i < 3; i++) GlobalVar.myAxis[i].GetCmdPosition(ref pos[i]);
            // Axes 0 and 2 end on their column-3 values 100 and 300, and axis 1, outside the
            // group, stays at 0, so the spiral's end comes from column 3 alone.
            Assert.Equal(new[] { 100.0, 0.0, 300.0 }, pos);
        }

        [Fact]
        public void CamTableOfTheEditorIsDownloadedAndTheSlaveCamsIn()
        {
            SelectCard(form, "PCI-1245");
            // Equal current and previous point counts with no master array must make the first
            // CAM-in refuse.
            GlobalVar.CamPointNum = GlobalVar.PreCamPointNum = 2;    // no table confirmed before
            GlobalVar.MasterArray = null;
            FormSynMotion sync = Get<TabPage>(form, "tabPage3").Controls.OfType<FormSynMotion>().Single();
            Label status = Get<Label>(sync, "lbl_Status");
            Get<ComboBox>(sync, "cmb_Master").SelectedIndex = 0;
            Get<ComboBox>(sync, "cmb_Slave").SelectedIndex = 2;
            Call(sync, "btnCamIn_Click", null, EventArgs.Empty);
            Assert.StartsWith("Edit and confirm a CAM table first", status.Text);

            using (FormCAMEditor cam = new FormCAMEditor())
            {
                // Range and slope are set before Show and the point (5000, 3000) after it; OK
                // confirms the table, which the second CAM-in then uses.
                Get<TextBox>(cam, "txb_PointRange").Text = "1000";
                Get<TextBox>(cam, "txb_Slope").Text = "0";
                cam.Show();
                Get<TextBox>(cam, "txb_X").Text = "5000";
                Get<TextBox>(cam, "txb_Y").Text = "3000";
                Call(cam, "btn_AddPoint_Click_1", null, null);
                Call(cam, "btn_OK_Click", null, null);
            }
            Call(sync, "btnCamIn_Click", null, EventArgs.Empty);
            Assert.Equal("Slave CAM-ed in.", status.Text);
            Assert.Equal(Advantech.Motion.AxisState.STA_AX_SYNC_MOT, GlobalVar.myAxis[2].State);
            double start = 0, moved = 0;
            GlobalVar.myAxis[2].GetCmdPosition(ref start);
            ServoOn(0);
            GlobalVar.myAxis[0].MoveRel(2000);                      // table (0, 0) (5000, 3000) (10000, 0): 2000 -> 1200
            GlobalVar.myAxis[2].GetCmdPosition(ref moved);
            // Measured from the slave's start position, to 6 decimal places, so an earlier
            // position of axis 2 does not matter. 2000 is 40% of the rising half from 0 to 5000,
            // and 0.4 * 3000 = 1200.
            Assert.Equal(1200, moved - start, 6);
            Assert.Equal(0u, GlobalVar.SelectedMotionDevice.ConfigCAMTable(0, 0, 0, 0));    // table 0 is on the card
        }

        [Fact]
        public void SyncPageSettingsSaveAndLoadBack()
        {
            SelectCard(form, "PCI-1245");
            FormSynMotion sync = Get<TabPage>(form, "tabPage3").Controls.OfType<FormSynMotion>().Single();
            // The first settings (master 1, slave 3, numerator 2) are applied and saved; the
            // second set, applied afterwards, must be replaced again by LoadIniFile.
            Get<ComboBox>(sync, "cmb_Master").SelectedIndex = 1;
            Get<ComboBox>(sync, "cmb_Slave").SelectedIndex = 3;
            Get<TextBox>(sync, "txb_Numerator").Text = "2";
            Call(sync, "btnGearIn_Click", null, EventArgs.Empty);
            Call(form, "SaveIniFile");
            Get<ComboBox>(sync, "cmb_Master").SelectedIndex = 0;
            Get<ComboBox>(sync, "cmb_Slave").SelectedIndex = 2;
            Get<TextBox>(sync, "txb_Numerator").Text = "5";
            Call(sync, "btnGearIn_Click", null, EventArgs.Empty);
            Call(form, "LoadIniFile");
            // Loading puts the sync settings in GlobalVar.formDevInfo and raises LoadSynForm; the
            // page takes them over on a status tick while tabPage3 is selected, and that tick
            // clears the flag.
            Assert.True(GlobalVar.LoadSynForm);
            Form_Dev_Info.SynInfo info = GlobalVar.formDevInfo.FormSynInfo;
            Assert.Equal(new[] { 1u, 3u }, new[] { info.MasterAxis, info.SlaveAxis });
            Assert.Equal(2, info.Numerator);
            Get<TabControl>(form, "tabMainControl").SelectedTab = Get<TabPage>(form, "tabPage3");
            Call(form, "StatusTimer_Tick", null, null);                    // the open page shows the loaded settings
            Assert.Equal(new[] { 1, 3 }, new[] { Get<ComboBox>(sync, "cmb_Master").SelectedIndex, Get<ComboBox>(sync, "cmb_Slave").SelectedIndex });
            Assert.Equal("2", Get<TextBox>(sync, "txb_Numerator").Text);
            Assert.False(GlobalVar.LoadSynForm);
        }

        [Fact]
        public void CounterListOffersTheCardsOtherCounters()
        {
            SelectCard(form, "PCI-1245");
            string[] items = null;
            // Armed before OpenCounterConfig opens the dialog; the callback copies its items and
            // closes it, so the call returns.
            WhenShown(x => x is FormCounterConfig, cfg => { items = Get<CheckedListBox>(cfg, "cbx_Axes").Items.Cast<string>().ToArray(); cfg.Close(); });
            Call(form, "OpenCounterConfig");
            Assert.Equal(new[] { "1-Counter", "2-Counter", "3-Counter" }, items);
        }

        [Fact]
        public void InstalledVirtualCardIsListed()
        {
            FormOperate main = form;
            // FormInstall is opened on the index of the PCI-1245 in GlobalVar.CurAvailableDevs.
            FormInstall install = new FormInstall(Array.FindIndex(GlobalVar.CurAvailableDevs, d => d.DeviceName == "PCI-1245"));
            install.Show();                                             // on a card, as Help opens it
            TreeView tree = Get<TreeView>(install, "DeviceTree");
            try
            {
                // The virtual-card dialog opened by btn_Install_Click is handled from inside its
                // modal loop: pick the card, board ID index 3, install, then set DialogResult,
                // which ends the modal loop.
                WhenShown(x => x is FormInstallVitualDevice, vm =>
                {
                    TreeView vmTree = Get<TreeView>(vm, "VMTreeView");
                    TreeNode node = vmTree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "VMCard_PCI-1245E");
                    vmTree.SelectedNode = node;
                    Call(vm, "VMTreeView_AfterSelect", vmTree, new TreeViewEventArgs(node));
                    Get<ComboBox>(vm, "cmb_BoardID").SelectedIndex = 3;
                    Call(vm, "btn_Install_Click", null, EventArgs.Empty);
                    vm.DialogResult = DialogResult.OK;                  // the Install button's own result
                });
                Call(install, "btn_Install_Click", null, EventArgs.Empty);
                Assert.Contains("VMCard_PCI-1245E", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("VMCard_PCI-1245E", Get<TreeView>(main, "tv_Devices").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // After the install, the dialog's tree selection must be its top node.
                Assert.Same(tree.TopNode, tree.SelectedNode);
            }
            finally
            {
                // Runs whether or not the asserts passed: a card that was installed is uninstalled
                // again, so it is not left in the lists for later tests.
                TreeNode added = tree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "VMCard_PCI-1245E");
                if (added != null)
                {
                    tree.SelectedNode = added;
                    Call(install, "uninstallToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                install.Close();
            }
        }
    }
}
