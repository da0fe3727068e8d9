/*
 * Exercises the library's Group, SCARA, Axis and DAQDevice classes and several main-window pages
 * against cards opened by type or device number, asserting the values they read from the card data
 * file. Tests set only the fields they use, and Dispose releases whichever are non-null;
 * CloseMainWindow is called whether or not f was set. Open must run before OpenAxis, which
 * attaches each axis to the dev field.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using EthercatTool;
using LorveNex;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;
using GlobalVar = Common_Motion_Utility.GlobalVar;

namespace Tests.MotionComponent
{
    /// <summary>
    /// What the program's own classes read from the card stand-in (out/advmot-cards.txt): group IDs and events, the SCARA's world
    /// and joints, axis limits in pulses, AI, gear and jog, path commands, DXF circles, the data file while a card is open, axis
    /// DI, EtherCAT slave identity and AL state.
    /// </summary>
    public class CardAnswerTests : IDisposable
    {
        private MotionDevice dev;
        private FormOperate f;
        private Form host;
        private string file;

        public void Dispose()
        {
            if (host != null) host.Dispose();
            CloseMainWindow(f);
            if (dev != null) dev.Close();
            if (file != null) File.Delete(file);
        }

        private MotionDevice Open(string type)
        {
            // no context: the card's event worker then reports on pool threads, not through xunit's context (which would wait for
            // the worker to end) nor through a window's (whose messages may belong to another thread under Mono)
            SynchronizationContext.SetSynchronizationContext(null);
            dev = new MotionDevice { DeviceType = type };
            Assert.Equal(0u, dev.Open());
            return dev;
        }

        /// <summary>
        /// Every axis joins the card held in dev, so Open must have run first; servo is switched on
        /// because a move with servo off returns ERR_InvalidSv_On.
        /// </summary>
        private Axis OpenAxis(int id)
        {
            Axis axis = new Axis { MotionDevice = dev, PhyID = (AxID)id };
            Assert.Equal(0u, axis.Open());
            Assert.Equal(0u, axis.SetSvOn(1));
            return axis;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls up to 500 times at 10 ms, about five seconds, and stops early once done holds;
            // the final assert checks again, so a condition met during the last sleep still
            // passes.
            for (int i = 0; i < 500 && !done(); i++) Thread.Sleep(10);
            Assert.True(done());
        }

        private static void SelectCardNumber(FormOperate form, uint deviceNum)
        {
            TreeView tv = Get<TreeView>(form, "tv_Devices");
            // Searches only the children of the tree's first root node by their tag's device
            // number, and First throws when no node has that number; the handler is then called
            // directly, as selecting the node would trigger it.
            TreeNode node = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((IDeviceNodeTag)n.Tag).DeviceNum == deviceNum);
            Call(form, "tv_Devices_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        [Fact]
        public void EachGroupHasItsOwnIdAndGetsItsOwnEvents()
        {
            Open("PCI-1245");
            Group a = new Group(), b = new Group();                      // as the main window joins them: axes listed, then Open
            a.AxisList.Add(OpenAxis(0));
            b.AxisList.Add(OpenAxis(2));
            b.AxisList.Add(OpenAxis(3));
            Assert.Equal(0u, a.Open());
            Assert.Equal(0u, b.Open());
            Assert.NotEqual(a.GroupID, b.GroupID);
            bool done = false, start = false, end = false;
            // Handlers go on b only, and a's axis 0 is not part of this move, so the three flags
            // show that b's own events arrived.
            b.MotionDone += delegate { done = true; };
            b.VelHighStart += delegate { start = true; };
            b.VelHighEnd += delegate { end = true; };

            // n starts at 2, the number of distances in the array, and is passed by reference so
            // the call may change it.
            uint n = 2;
            Assert.Equal(0u, b.MoveLinearRel(new double[] { 5, 5 }, ref n));
            // All three events must fire within WaitFor's roughly five seconds; a missing one
            // fails the test.
            WaitFor(() => done && start && end);
        }

        [Fact]
        public void ScaraWorldMovesTurnTheJointsAndJogRunsAJoint()
        {
            Open("PCI-1245S");
            SCARA rb = new SCARA { MotionDevice = dev };
            Assert.Equal(0u, rb.Open());
            rb.LengthArm1 = 300;
            rb.LengthArm2 = 250;
            double[] world = new double[4], joints = new double[4];
            rb.GetWorldPosFromJoint(new double[4], world);
            // With all joints at zero the arm lies straight along X, so world X is the two lengths
            // summed: 300 + 250 = 550.
            Assert.Equal(550, world[0], 9);

            uint n = 2;
            Assert.Equal(0u, rb.MoveLineAbs(new double[] { 300, 250 }, ref n));
            rb.GetCmdPosition(world, 4);
            // Rounding to nine places absorbs floating error from the kinematics before comparing
            // with the target.
            Assert.Equal(new[] { 300.0, 250.0 }, world.Take(2).Select(v => Math.Round(v, 9)));
            Axis j1 = OpenAxis(0), j2 = OpenAxis(1);
            j1.GetCmdPosition(ref joints[0]);
            j2.GetCmdPosition(ref joints[1]);
            // Converting the joint positions read from the axes back to world checks that the line
            // move actually drove the joints.
            rb.GetWorldPosFromJoint(joints, world);
            Assert.Equal(new[] { 300.0, 250.0 }, world.Take(2).Select(v => Math.Round(v, 9)));
            Assert.Equal((uint)ErrorCode.ERR_UndefinedParam, rb.MoveLineAbs(new double[] { 600, 0 }, ref n));    // beyond the arms

            // JogAxis 1 picks the second joint, the axis opened as j2, so its JogVelHigh of 250 is
            // the speed read back in vel.
            j2.JogVelHigh = 250;
            rb.JogAxis = 1;
            Assert.Equal(0u, rb.Jog(0));
            double vel = 0;
            rb.GetCmdVel(ref vel);
            Thread.Sleep(50);
            Assert.Equal(0u, rb.StopDec());
            double after = 0;
            j2.GetCmdPosition(ref after);
            Assert.Equal(250, vel);
            // The 50 ms sleep lets the jog run before StopDec; the joint must end more than 5
            // beyond where the line move left it.
            Assert.True(after > joints[1] + 5, "the jogged joint did not move");
        }

        [Fact]
        public void SettingsSavedAtAnotherPulsePerUnitLoadBack()
        {
            Open("PCI-1245");
            Axis axis = OpenAxis(1);
            file = Path.GetTempFileName();
            axis.PPU = 2000;
            // CfgMaxVel is FtMaxVel divided by PPU, so setting PPU to 2000 rescales the configured
            // limit.
            Assert.Equal(axis.FtMaxVel / 2000, axis.CfgMaxVel);
            Assert.Equal(0u, axis.SaveConfig(file, "AXIS 1 Config"));
            // Loading the section just saved at PPU 2000, under the same name, must return 0.
            Assert.Equal(0u, axis.LoadConfig(file, "AXIS 1 Config"));
        }

        [Fact]
        public void CardWithAiShowsTheAiTab()
        {
            f = new FormOperate();
            // Selecting this device number builds the window's tabs for that card; Single below
            // fails unless exactly one tab is titled AI.
            SelectCardNumber(f, 0x63000000);
            TabControl tabs = Get<TabControl>(f, "tabMainControl");
            f.Show();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "AI");
            // DoEvents lets the tab selection be handled so the page's control exists before
            // Controls[0] is read.
            Application.DoEvents();
            Control page = tabs.SelectedTab.Controls[0];
            // The refresh tick is called directly instead of waiting for its timer, so the list is
            // filled at once.
            Call(page, "tmrRefresh_Tick", null, null);
            ListView values = (ListView)page.Controls.Find("lvValue", true).Single();
            Assert.Equal(2, values.Items.Count);
            Assert.Equal("2.500", values.Items[0].SubItems[1].Text);                        // advmot-cards.txt: ai 0x63000000 0 2.5
        }

        [Fact]
        public void GearedSlaveFollowsItsMasterUntilStopped()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245");
            // SelectCard fills GlobalVar.myAxis, and each axis gets servo on so neither the master
            // move nor the slave is refused.
            foreach (Axis ax in GlobalVar.myAxis) ax.SetSvOn(1);
            f.AddSyncMotionPage();
            FormSynMotion syn = Get<FormSynMotion>(f, "formSynMotion");
            Get<ComboBox>(syn, "cmb_Master").SelectedIndex = 0;
            Get<ComboBox>(syn, "cmb_Slave").SelectedIndex = 1;
            // A ratio of 2 over 1: for each unit the master moves, the slave moves two.
            Get<TextBox>(syn, "txb_Numerator").Text = "2";
            Get<TextBox>(syn, "txb_Denominator").Text = "1";
            double s0 = 0, s1 = 0, s2 = 0;
            GlobalVar.myAxis[1].GetCmdPosition(ref s0);

            Call(syn, "btnGearIn_Click", null, EventArgs.Empty);
            Assert.Equal("Slave geared in.", Get<Label>(syn, "lbl_Status").Text);
            Assert.Equal(0u, GlobalVar.myAxis[0].MoveRel(100));
            GlobalVar.myAxis[1].GetCmdPosition(ref s1);
            // OnClick is called on the button itself so its Click handlers run as on a real press.
            Call(Get<Button>(syn, "btnStop"), "OnClick", EventArgs.Empty);
            Assert.Equal(0u, GlobalVar.myAxis[0].MoveRel(100));
            GlobalVar.myAxis[1].GetCmdPosition(ref s2);

            // Master moved 100 at ratio 2/1, so the slave moved 200; after the stop, the second
            // master move leaves the slave where it was.
            Assert.Equal(s0 + 200, s1);
            Assert.Equal(s1, s2);
        }

        [Fact]
        public void PathFileArcsFollowTheirMoveCommand()
        {
            Open("PCI-1245");
            Axis x = OpenAxis(0), y = OpenAxis(1);
            Group g = new Group();
            g.AddAxis(x);
            g.AddAxis(y);
            file = Path.GetTempFileName();
            // in the PathStruct layout: count 3, then Abs2DLine to (10, 0), Abs2DArcCCW around (10, 10) to (20, 10), Rel2DArcCW
            // around (0, 10) by (-10, 10), and the EndPath; each record Cmd, FH, FL, three centres and eight end points
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                // The count is written as a long and excludes the end record, which is why
                // LoadPath reports 3 for four records.
                w.Write(3L);
                // Each row is command, two centre values and two end values; the last row, all
                // zeros, is the end record.
                foreach (double[] r in new[] { new double[] { 1, 0, 0, 10, 0 }, new double[] { 4, 10, 10, 20, 10 }, new double[] { 5, 0, 10, -10, 10 }, new double[5] })
                {
                    w.Write((long)r[0]);
                    // FH 100 and FL 10, then centres (r1, r2, 0) and end points (r3, r4) followed
                    // by six zeros.
                    foreach (double v in new[] { 100, 10, r[1], r[2], 0, r[3], r[4], 0, 0, 0, 0, 0, 0 }) w.Write(v);
                }
            }
            IntPtr path = IntPtr.Zero;
            uint count = 0;
            Assert.Equal(0u, g.LoadPath(file, ref path, ref count));
            Assert.Equal(3u, count);

            Assert.Equal(0u, g.MovePath(path));
            double px = 0, py = 0;
            x.GetCmdPosition(ref px);
            y.GetCmdPosition(ref py);
            Assert.Equal(10, px);
            // Traced: line to (10, 0), arc to (20, 10), then the relative arc by (-10, 10) ends at
            // (10, 20).
            Assert.Equal(20, py);
        }

        [Fact]
        public void DxfCircleBecomesOneFullArc()
        {
            Open("PCI-1245");
            host = new Form { ClientSize = new Size(920, 660) };
            FrmGMSystem frm = new FrmGMSystem(0x27000000, dev, 4, null, "en-GB") { TopLevel = false, Dock = DockStyle.Fill };
            host.Controls.Add(frm);
            host.Show();
            frm.Show();
            file = Path.GetTempFileName();
            // DXF group codes 10, 20 and 40 give a circle with centre (5, 5) and radius 2.
            File.WriteAllText(file, "0\nSECTION\n2\nENTITIES\n0\nCIRCLE\n8\n0\n10\n5\n20\n5\n40\n2\n0\nENDSEC\n0\nEOF\n");
            try
            {
                Call(frm, "LoadDXF", file);
                // The circle starts at centre X plus radius, (7, 5), and one G03 returns to that
                // point with I -2, J 0 as the centre's offset from it, followed by M30.
                Assert.Contains("G00 X7.0000 Y5.0000\nG03 X7.0000 Y5.0000 I-2.0000 J0.0000\nM30", ((Control)frm.Controls.Find("GcodeEditorScintilla", true).Single()).Text);
            }
            finally
            {
                // The ini named after the window's device number is deleted here in finally,
                // because Dispose knows nothing of this window.
                frm.Close();
                File.Delete(Path.Combine(Application.StartupPath, "GCode27000000.ini"));
            }
        }

        [Fact]
        public void OpenCardReadsTheDataFileAsItChanges()
        {
            // The data file is looked for beside the library's assembly.
            string cards = Path.Combine(Path.GetDirectoryName(typeof(MotionDevice).Assembly.Location), "advmot-cards.txt");
            string text = File.ReadAllText(cards);
            DAQDevice daq = new DAQDevice { DeviceType = "PCI-1245", BoardID = 0 };
            Assert.Equal(0u, daq.Open());
            byte b = 0;
            try
            {
                // Only the di record of this card's port 0 is changed, from 0x05 to 0x0A, after
                // Open; reading 0x0A shows the file is read again at the call, not only when the
                // card opens.
                File.WriteAllText(cards, text.Replace("di    0x27000000 0 0x05", "di    0x27000000 0 0x0A"));
                daq.DiGetByte(0, ref b);
            }
            finally
            {
                // The original text is restored before the assert, so a failure still leaves other
                // tests the data file they expect.
                File.WriteAllText(cards, text);
                daq.Close();
            }
            Assert.Equal(0x0A, b);
        }

        [Fact]
        public void AxisDiReadsItsDataFileRecord()
        {
            Open("PCI-1245");
            Axis axis = OpenAxis(0);
            // in2 starts at 1, so the read has to set it to 0 for the check to pass.
            byte in1 = 0, in2 = 1;
            Assert.Equal(0u, axis.DiGetBit(0, ref in1));
            Assert.Equal(0u, axis.DiGetBit(1, ref in2));
            Assert.Equal(1, in1);      // advmot-cards.txt: axdi 0x27000000 0 0x01
            Assert.Equal(0, in2);
        }

        [Fact]
        public void EtherCatSlavesReportTheDataFilesIdentity()
        {
            Open("PCIE-1203");
            // The data file lists three slaves for this card.
            Assert.Equal(3u, dev.SlaveCount);
            SdoContentRW.InitialDevice(dev, 1, 0);
            object rev = null;
            // Object 0x1018 subindex 3 is the CoE identity revision number, read as a four-byte
            // UDINT.
            Assert.Equal(0u, SdoContentRW.GetSDOValue(0x1018, 3, 4, "UDINT", ref rev));
            Assert.Equal(0x10000u, rev);

            using (Tests.EthercatTool.Sandbox box = new Tests.EthercatTool.Sandbox())
            {
                global::EthercatTool.GlobalVar.slaveDevice[0].version = 0x10000;                  // its ESI's revision
                // The stored version equals the revision read above, and with the two equal the
                // page leaves the version label empty.
                PageSlaveCoeOnline page = new PageSlaveCoeOnline(0, (uint)rev);
                Assert.Equal("", page.Controls.Find("lblVersion", true).Single().Text);
                page.Dispose();
                // ResetState runs inside using, before the sandbox is disposed.
                box.ResetState();
            }
        }

        [Fact]
        public void MotionRingOnlinePageShowsEachSlavesAlState()
        {
            Open("PCIE-1203");
            GlobalVar.SelectedMotionDevice = dev;
            MasterInfo master = new MasterInfo(0, "Motion Ring");
            master.AddSlave(new SlaveInfo { SlaveID = 1, Master = master });
            master.AddSlave(new SlaveInfo { SlaveID = 2, Master = master });
            Assert.Equal(0u, Motion.mAcm_DevWriteRegData(dev.Handle, 0, 2, 0x120, (byte)2));        // AL control: PRE OP
            PageMasterOnline page = new PageMasterOnline();
            try
            {
                page.Initialize(new MasterTag(0x63000000, new ECATCardTag(0x63000000)) { MasterInfo = master });
                DataGridView grid = (DataGridView)page.Controls.Find("dgv_SlaveState", true).Single();
                // Rows follow the AddSlave order; the first slave is still OP and only the second
                // shows the PRE OP written above.
                Assert.Equal("OP", grid.Rows[0].Cells[4].Value);
                Assert.Equal("PRE OP", grid.Rows[1].Cells[4].Value);
            }
            finally
            {
                // The page is left and disposed, and the selected card is cleared so it does not
                // carry into other tests.
                page.LeavePage();
                page.Dispose();
                GlobalVar.SelectedMotionDevice = null;
            }
        }
    }
}
