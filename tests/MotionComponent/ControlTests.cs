/*
 * Hosts each Windows Forms control of the motion component in a real Form, shows it and pumps
 * messages, then drives it as an operator would by clicking named child buttons, typing into text
 * boxes or editing its grid. It then checks the effect on the card or on the control's own fields.
 * Child controls are looked up by name across all descendants, and exactly one match is required.
 * The device and form are created per test, and Dispose releases the form before closing the
 * device. Further facts cover the numeric keypad's sign key and decimal entry under another
 * culture, and a digital input port display.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using Xunit;
using ZedGraphControl = ZedGraph.ZedGraphControl;
using GraphPane = ZedGraph.GraphPane;

namespace Tests.MotionComponent
{
    /// <summary>The controls in a form, bound to the card stand-in's PCI-1245.</summary>
    public class ControlTests : IDisposable
    {
        private readonly MotionDevice device = new MotionDevice { DeviceType = "PCI-1245" };
        private readonly Form form = new Form();

        public ControlTests()
        {
            Assert.Equal(0u, device.Open());
        }

        public void Dispose()
        {
            form.Dispose();
            device.Close();
        }

        private Axis OpenAxis(AxID id)
        {
            Axis axis = new Axis();
            axis.MotionDevice = device;
            axis.PhyID = id;
            Assert.Equal(0u, axis.Open());
            Assert.Equal(0u, axis.SetSvOn(1));
            return axis;
        }

        /// <summary>
        /// Docks the control and adds it to the form before Show, and DoEvents then processes
        /// pending messages so load and layout handlers have run before the test reads or clicks
        /// child controls.
        /// </summary>
        private T Show<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Passing true searches all descendants, and Single throws if the name is missing or
            // duplicated, which fails the test at the lookup.
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void AxisMotionTestMovesTheAxisAndShowsWhereItWent()
        {
            Axis axis = OpenAxis(AxID.AXIS_0);
            double start = 0;
            axis.GetCmdPosition(ref start);
            AxisMotionTest panel = Show(new AxisMotionTest());
            panel.Axis = axis;
            Find<TextBox>(panel, "txtDistance").Text = "40";

            Find<Button>(panel, "btnGoPositive").PerformClick();
            // Polls State up to 100 times at 10 ms, about one second, for STA_AX_READY. A timeout
            // is not asserted here; the position asserts below catch an unfinished move.
            for (int i = 0; i < 100 && axis.State != AxisState.STA_AX_READY; i++) Thread.Sleep(10);
            panel.Refresh();

            double cmd = 0;
            axis.GetCmdPosition(ref cmd);
            Assert.Equal(start + 40, cmd);
            // Compared with the default ToString of the double under the current culture, so a
            // start of 0 must display "40".
            Assert.Equal((start + 40).ToString(), Find<TextBox>(panel, "txtCmdPosition").Text);
        }

        [Fact]
        public void AxisSetupViewEditsASettingAndSavesAndReloadsItsIni()
        {
            Axis axis = OpenAxis(AxID.AXIS_1);
            axis.HomeVelLow = 500;                               // homing set up: the stand-in starts these at 0, below
            axis.HomeVelHigh = 1000;                             // the ranges LoadConfig checks
            axis.HomeOffsetVel = 500;
            axis.HomeAcc = 10000;
            axis.HomeDec = 10000;
            axisSetupView view = Show(new axisSetupView());
            view.Axis = axis;
            // Picks the node index by its "Speed Pattern" text rather than a fixed position, then
            // selects that page.
            view.SelectedNodeIndex = view.Controls.Find("treeView1", true).Cast<TreeView>().Single()
                .Nodes.Cast<TreeNode>().First(n => n.Text == "Speed Pattern").Index;
            DataGridView grid = Find<DataGridView>(view, "dataGridView1");
            // The setting name is in column 0 and its value in column 1, which the edit below
            // targets.
            DataRow velHigh = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single(r => (string)r[0] == "Vel High");
            int row = ((DataTable)grid.DataSource).Rows.IndexOf(velHigh);

            grid.CurrentCell = grid[1, row];                     // the operator clicks the value cell and types
            // OnCellClick is protected, so reflection calls it to run the same handling a mouse
            // click on the value cell would, before the value is changed.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
            // Writing to the bound DataRow is the edit; the next assert shows that it reaches the
            // axis.
            velHigh[1] = "1500";
            Assert.Equal(1500, axis.VelHigh);

            string ini = Path.Combine(Path.GetTempPath(), "h001_view_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                Assert.Equal(0u, view.SaveConfig(ini));
                // Changed after saving, so LoadConfig must bring 1500 back from the file.
                axis.VelHigh = 900;
                Assert.Equal(0u, view.LoadConfig(ini));
                Assert.Equal(1500, axis.VelHigh);
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void PathGraphViewDrawsAnNcFile()
        {
            PathGraphView view = Show(new PathGraphView());
            string nc = Path.Combine(Path.GetTempPath(), "h001_path_" + Guid.NewGuid().ToString("N") + ".nc");
            // An absolute-mode program with a rapid, two G1 lines and a G2 arc of radius 25,
            // ending in M30.
            File.WriteAllText(nc, "G90\r\nG0 X0 Y0\r\nG1 X50 Y0\r\nG1 X50 Y50\r\nG2 X0 Y50 R25\r\nM30\r\n");
            try
            {
                Assert.True(view.LoadPathFile(nc));
            }
            finally
            {
                File.Delete(nc);
            }
            GraphPane pane = view.Controls.OfType<ZedGraphControl>().Single().GraphPane;
            Assert.Equal(4, pane.CurveList.Count);
            // Curve index 2 is checked at its second point for Y 50, the end of the G1 from X50 Y0
            // to X50 Y50.
            Assert.Equal(50, pane.CurveList[2].Points[1].Y);
        }

        [Fact]
        public void GroupPathViewWithoutAGroupIgnoresASourceAxis()
        {
            // No Group is assigned, so setting either source axis leaves that property null.
            GroupPathView view = Show(new GroupPathView());
            view.HorizontalSource = OpenAxis(AxID.AXIS_0);
            view.VerticalSource = OpenAxis(AxID.AXIS_1);
            Assert.Null(view.HorizontalSource);
            Assert.Null(view.VerticalSource);
        }

        [Fact]
        public void NumKeypadSignOnALonePointLeavesIt()
        {
            NumKeypad pad = new NumKeypad();
            pad.Show();
            foreach (string key in new[] { "button5", "buttonSign", "buttonBK", "buttonSign", "buttonSign" })   // "5." "-5." "-." "." then sign again
                Find<Button>(pad, key).PerformClick();

            // The final sign press on a lone "." leaves it unchanged.
            Assert.Equal(".", Find<TextBox>(pad, "textBoxNum").Text);
            pad.Dispose();
        }

        [Fact]
        public void NumKeypadReadsATypedFractionUnderACommaCulture()
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so the point key must still produce
            // 2.5. The finally block restores the thread's culture for later tests.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The limits of -100 and 100 bracket 2.5, so OK accepts the value.
                NumKeypad pad = new NumKeypad { PLimit = 100, NLimit = -100 };
                pad.Show();
                foreach (string key in new[] { "button2", "buttonPoint", "button5", "buttonOK" })
                    Find<Button>(pad, key).PerformClick();

                Assert.Equal(2.5, pad.NumValue);
                pad.Dispose();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DIControlShowsThePortOfTheStandInCard()
        {
            DIControl port = Show(new DIControl());
            // Uses the handle of the open device; PortNo is set before RefreshValue reads the
            // port.
            port.DeviceHandle = device.Handle;
            port.PortNo = 0;                                     // advmot-cards.txt: DI port 0 of the PCI-1245 reads 0x05

            port.RefreshValue();

            // The check boxes are labelled "0" to "7" and read in bit order, so 0x05, binary
            // 00000101, turns on bits 0 and 2.
            bool[] on = Enumerable.Range(0, 8).Select(i => port.Controls.OfType<CheckBox>().Single(b => b.Text == i.ToString()).Checked).ToArray();
            Assert.Equal(new[] { true, false, true, false, false, false, false, false }, on);
        }
    }
}
