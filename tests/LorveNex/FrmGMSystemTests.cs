/*
 * Drives the G-code window FrmGMSystem against an opened PCI-1245 motion device. Tests press its
 * buttons or call its private handlers by reflection, then assert on the editor text, terminal,
 * state box, watch grid, path list and the ini file kept per device number. Each test calls Open
 * first, which creates the host window, the device and the form in that order; Dispose closes them
 * in reverse and deletes the temp folder and both GCode ini files beside the executable.
 * TimerProcess is called directly, so state, row and grid values are current only after each call.
 * Modal dialogs are answered by WhenShown, which is armed before the action that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Advantech.MotionComponent;
using LorveNex;
using ScintillaNET;
using Xunit;
using ZedGraphControl = ZedGraph.ZedGraphControl;
using IPointList = ZedGraph.IPointList;

namespace Tests.LorveNex
{
    // FrmGMSystem hosted as FormOperate hosts it (not top level, docked in a window), on the stand-in PCI-1245 of
    // stubs/advmot (device number 0x27000000, 4 axes). Buttons are pressed; private handlers that stand for keys are
    // called by name. Paths that show a MessageBox or a file dialog are left out.
    public class FrmGMSystemTests : IDisposable
    {
        private const uint Pci1245 = 0x27000000;
        private MotionDevice dev;
        private Form host;
        private FrmGMSystem frm;
        /// <summary>
        /// A per-test folder for programs that are saved and downloaded; the GUID suffix keeps test
        /// instances apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "h006-" + Guid.NewGuid().ToString("N"));

        private FrmGMSystem Open(uint deviceNum = Pci1245)
        {
            Directory.CreateDirectory(dir);
            // The window comes first, so the card's event worker reports through its context (not xunit's, which would
            // wait for the worker to end).
            host = new Form { ClientSize = new Size(920, 660) };
            dev = new MotionDevice();
            dev.DeviceType = "PCI-1245";
            Assert.Equal(0u, dev.Open());
            // 4 matches the card's four axes; the grid check expects one column per axis plus the
            // label column.
            frm = new FrmGMSystem(deviceNum, dev, 4, null, "en-GB");
            // A form must not be top level to be added as a child control of host and fill it.
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
            host.Controls.Add(frm);
            host.Show();
            frm.Show();
            return frm;
        }

        public void Dispose()
        {
            if (frm != null) frm.Close();
            if (host != null) host.Close();
            if (dev != null) dev.Close();
            // Each ini is named GCode plus the device number in upper-case hex, e.g. 0x27000000
            // gives GCode27000000.ini, the file the options tests read and write.
            foreach (string ini in new[] { Pci1245, 0x2E000000u }.Select(n => Path.Combine(Application.StartupPath, "GCode" + n.ToString("X") + ".ini")))
                if (File.Exists(ini)) File.Delete(ini);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        private static T Field<T>(object o, string name)
        {
            // Looks only at non-public instance fields; for any other name GetField returns null
            // and the GetValue call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Invoke wraps any exception from the handler in a TargetInvocationException, so a
            // failing handler surfaces as that type.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private Scintilla Editor { get { return Field<Scintilla>(frm, "GcodeEditorScintilla"); } }
        private string Terminal { get { return Field<RichTextBox>(frm, "TerminalTextBox").Text; } }
        private string State { get { return Field<TextBox>(frm, "tbGMSState").Text; } }
        private void Press(string button) { Field<Button>(frm, button).PerformClick(); }

        private void Command(string text)
        {
            ComboBox box = Field<ComboBox>(frm, "comboBoxCommand");
            box.Text = text;
            // Enter is what makes the form act on the typed command, so its preview key handler is
            // raised directly with that key.
            Call(frm, "comboBoxCommand_PreviewKeyDown", box, new PreviewKeyDownEventArgs(Keys.Enter));
        }

        // Writes the program under a file name and downloads it as the user does after saving once.
        private string Download(string program)
        {
            Press("btnNew");
            Editor.Text = program;
            string file = Path.Combine(dir, "job.ncd");
            SetField(frm, "GcodeFileName", file);
            Press("btnDownload");
            return file;
        }

        // Closes the next modal dialog of type T once it shows, after act has set it up.
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still runs while a modal
            // dialog's message loop holds the calling test.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible form counts, so a dialog that is created but not yet shown is
                // skipped until a later tick.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopping before act makes act run once, even if act itself shows another form of
                // type T.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void OpensTheGmSystemAndBuildsTheAxisWatch()
        {
            Open();
            // One manual pass, so the state box and button enables reflect the device.
            frm.TimerProcess(null);

            CustomDataGridViewShape(Field<DataGridView>(frm, "WatchGridView"));
            Assert.True(Field<Button>(frm, "btnDownload").Enabled);
            Assert.True(Field<Button>(frm, "btnExecute").Enabled);
            Assert.Equal("Ready", State);
            Assert.False(Field<Button>(frm, "btn_Ppoint").Enabled);   // only type ids 0x2E and 0xAE
        }

        private static void CustomDataGridViewShape(DataGridView grid)
        {
            Assert.Equal(12, grid.Rows.Count);                        // Command ... EMG
            Assert.Equal(5, grid.Columns.Count);                      // labels + 4 axes
            Assert.Equal("3-Axis", grid.Columns[4].HeaderText);
            Assert.Equal("Feedback", grid.Rows[1].Cells[0].Value);
        }

        [Fact]
        public void NewProgramNumbersTheLinesOnEnterAndSaves()
        {
            Open();
            Press("btnNew");
            // A new program starts with the first line number, N1, and a space.
            Assert.Equal("N1 ", Editor.Text);

            Editor.Text = "N1 G90\n";
            Editor.Caret.LineNumber = 1;
            Call(frm, "GcodeEditorScintilla_KeyUp", Editor, new KeyEventArgs(Keys.Return));
            Editor.InsertText("G1 X10 Y10 F100");
            Assert.Equal("N1 G90\nN2 G1 X10 Y10 F100", Editor.Text);

            string file = Path.Combine(dir, "prog.ncd");
            SetField(frm, "GcodeFileName", file);
            Press("btnSave");
            Assert.Equal("N1 G90\nN2 G1 X10 Y10 F100", File.ReadAllText(file));
            Assert.EndsWith(file, frm.Text);
            Assert.False(Editor.Modified);
        }

        [Fact]
        public void EnterContinuesFromTheNearestNumberAbove()
        {
            Open();
            Press("btnNew");
            Editor.Text = "N10 G90\nG1 X1\n";
            Editor.Caret.LineNumber = 2;

            Call(frm, "GcodeEditorScintilla_KeyUp", Editor, new KeyEventArgs(Keys.Return));

            Assert.Equal("N10 G90\nG1 X1\nN12 ", Editor.Text);       // one step for each line in between
        }

        [Fact]
        public void CtrlNRenumbersEveryLineThroughLineNumbering()
        {
            Open();
            Press("btnNew");
            // Mixed input: no number, a lowercase n7 followed by two spaces, an empty line and a
            // bare N30; each is replaced.
            Editor.Text = "G90\nn7  G1 X1\n\nN30";
            WhenShown<LineNumbering>(dialog =>
            {
                // The first NumericUpDown is the start, 10, and the last is the step, 5, which
                // gives N10, N15, N20 and N25 over the four lines.
                dialog.Controls.OfType<NumericUpDown>().First().Value = 10;
                dialog.Controls.OfType<NumericUpDown>().Last().Value = 5;
                ((Button)dialog.AcceptButton).PerformClick();
            });

            // Ctrl+N opens LineNumbering modally; the WhenShown timer fills and accepts it while
            // this call waits.
            Call(frm, "GcodeEditorScintilla_KeyDown", Editor, new KeyEventArgs(Keys.N | Keys.Control));

            Assert.Equal("N10 G90\nN15 G1 X1\nN20 \nN25 ", Editor.Text);
            Press("btnNew");
            Assert.Equal("N10 ", Editor.Text);                          // the dialog keeps its start number
        }

        [Fact]
        public void HelpButtonsAndHelpCommandShowTheResourceTexts()
        {
            Open();
            Press("btnEditHelp");
            Press("btnTerminalHelp");
            Command("help");

            // Each help panel keeps its text in a single TextBox inside its first control.
            TextBox edit = Application.OpenForms.OfType<GCodeEditHelpPanel>().Single().Controls[0].Controls.OfType<TextBox>().Single();
            TextBox cmd = Application.OpenForms.OfType<GMSystemCmdHelpPanel>().Single().Controls[0].Controls.OfType<TextBox>().Single();
            Assert.Contains("G1", edit.Text);
            Assert.Contains("M30", edit.Text);
            Assert.Contains("XQ", cmd.Text);
            // The help command also writes to the terminal, and that text names the CLR command.
            Assert.Contains("CLR", Terminal);
            foreach (Form f in Application.OpenForms.OfType<HelpDialog>().ToArray()) f.Close();
        }

        [Fact]
        public void DxfOpensAsGCodeBetweenThePreambleAndM30()
        {
            Open();
            string dxf = Path.Combine(dir, "line.dxf");
            // A minimal DXF: one LINE on layer 0 from (0,0), given by group codes 10/20, to
            // (10,5), given by 11/21.
            File.WriteAllText(dxf, "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0\n20\n0\n11\n10\n21\n5\n0\nENDSEC\n0\nEOF\n");

            Call(frm, "LoadDXF", dxf);

            string text = Editor.Text;
            // The converted moves are framed by this fixed preamble and a closing M30, and
            // coordinates are written with four decimals.
            Assert.StartsWith("HF 1200\nLF 120\nF 600\nAC 180000\nDC 180000\nG0 X0 Y0\nG90\nG62\n", text);
            Assert.Contains("G01 X10.0000 Y5.0000", text);
            Assert.EndsWith("M30", text);
        }

        [Fact]
        public void DownloadThenUploadBringsTheJobBack()
        {
            Open();
            Download("N1 G90\nN2 G1 X10 Y10 F100\nN3 M30");
            Assert.Contains("Download succeeded.", Terminal);

            // Clearing the editor first shows that the text after Upload comes from the card.
            Press("btnClear");
            Assert.Equal("", Editor.Text);
            Press("btnUpload");

            Assert.Equal("N1 G90\nN2 G1 X10 Y10 F100\nN3 M30", Editor.Text);
            Assert.Contains("Upload succeeded.", Terminal);
        }

        [Fact]
        public void ExecuteRunsTheJobAndTheCaretFollowsTheRow()
        {
            Open();
            // Forty one-move lines give enough rows to watch the caret follow before the run ends.
            Download(string.Join("\n", Enumerable.Range(1, 40).Select(i => "N" + i + " G1 X" + i)));
            Press("btnExecute");

            int seen = 0;
            // Polls at most 100 times, about 3 s at 30 ms each, until the state is back to Ready.
            for (int i = 0; i < 100 && State != "Ready"; i++)
            {
                frm.TimerProcess(null);
                int row = int.Parse(Field<TextBox>(frm, "tbCurrentRow").Text);
                if (State == "Executing..." && row > 1)
                {
                    Assert.Equal(row - 1, Editor.Caret.LineNumber);
                    seen++;
                }
                Thread.Sleep(30);   // no DoEvents: the editor stand-in keeps restyling a text longer than its view
            }
            Assert.True(seen > 0);
            Assert.Equal("Ready", State);
        }

        [Fact]
        public void CtrlLTurnsTheRunningLineHighlightOff()
        {
            Open();
            // 500 lines keep the job running through the 60 ms wait below, so the state still
            // reads Executing.
            Download(string.Join("\n", Enumerable.Range(1, 500).Select(i => "N" + i + " G1 X" + i)));
            Call(frm, "GcodeEditorScintilla_KeyDown", Editor, new KeyEventArgs(Keys.L | Keys.Control));
            Press("btnExecute");
            Thread.Sleep(60);

            frm.TimerProcess(null);

            Assert.Equal("Executing...", State);
            Assert.False(Editor.Caret.HighlightCurrentLine);
            // With the highlight off, the caret still follows the current row.
            Assert.Equal(int.Parse(Field<TextBox>(frm, "tbCurrentRow").Text) - 1, Editor.Caret.LineNumber);
        }

        [Fact]
        public void PauseResumeStopAndSingleLineGoToTheCard()
        {
            Open();
            Download(string.Join("\n", Enumerable.Range(1, 500).Select(i => "N" + i + " G1 X" + i)));
            Press("btnExecute");
            frm.TimerProcess(null);

            // btnPause toggles: the first press pauses and relabels it Resume, the second resumes
            // and relabels it Pause; each state is read after a timer pass.
            Press("btnPause");
            frm.TimerProcess(null);
            Assert.Equal("Pause", State);
            Assert.Equal("Resume", Field<Button>(frm, "btnPause").Text);
            Press("btnPause");
            frm.TimerProcess(null);
            Assert.Equal("Executing...", State);
            Assert.Equal("Pause", Field<Button>(frm, "btnPause").Text);

            Press("btnStop");
            frm.TimerProcess(null);
            Assert.Equal("Ready", State);
            // After Stop, a single-line step must leave no error on the terminal.
            Press("btnSingleLine");
            Assert.DoesNotContain("Error", Terminal);
        }

        [Fact]
        public void TerminalSendsCommandsAndShowsWhatTheCardRejects()
        {
            Open();
            Command("xq");                                             // nothing downloaded yet

            // With no job downloaded the card rejects xq; the terminal echoes the prompt and
            // command, then an error code of 0x8 and seven lowercase hex digits. The command is
            // kept first in the history list.
            Assert.Matches(@"PCI1245\(M0\)>xq\nError Code\[0x8[0-9a-f]{7}\]:", Terminal);
            Assert.Equal("xq", Field<ComboBox>(frm, "comboBoxCommand").Items[0]);

            Command("CLR");
            // CLR empties the terminal to the bare prompt and empties the history, and CLR itself
            // is not added.
            Assert.Equal("PCI1245(M0)>\n", Terminal);
            Assert.Empty(Field<ComboBox>(frm, "comboBoxCommand").Items);
        }

        [Fact]
        public void MonitorShowsPositionsAndThePathWindowTracesThem()
        {
            Open();
            Press("btnPathCurve");
            Axis x = frm.CmyAxis[0], y = frm.CmyAxis[1];
            x.SetSvOn(1);
            y.SetSvOn(1);
            // Relative moves of 100 and 50 on axes 0 and 1, after both are switched on.
            x.MoveRel(100);
            y.MoveRel(50);

            frm.TimerProcess(null);

            DataGridView grid = Field<DataGridView>(frm, "WatchGridView");
            // Row 0 column 1 is axis 0 under Command, and row 1 column 2 is axis 1 under Feedback.
            Assert.Equal("100", grid.Rows[0].Cells[1].Value);
            Assert.Equal("50", grid.Rows[1].Cells[2].Value);
            GmcPathList path = Field<GmcPathList>(frm, "GMPath");
            using (ZedGraphControl chart = new ZedGraphControl())
            {
                // Draw is true while the path holds points; the last point of the last curve is
                // the latest position.
                Assert.True(path.Draw(chart, 255));
                IPointList trace = chart.GraphPane.CurveList.Last().Points;
                Assert.Equal(100, trace[trace.Count - 1].X);
                Assert.Equal(50, trace[trace.Count - 1].Y);
            }

            PathGraph graph = Application.OpenForms.OfType<PathGraph>().Single();
            Assert.True(graph.Visible);
            float scale = path.scale;
            graph.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "+").PerformClick();
            // Each + press multiplies the scale by 1.2, e.g. 1.0 becomes 1.2; the two are compared
            // to three decimals.
            Assert.Equal(scale * 1.2f, path.scale, 3);
            Assert.False(path.AutoSize);                                // zooming ends the auto fit
            graph.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Erase").PerformClick();
            using (ZedGraphControl chart = new ZedGraphControl())
                Assert.False(path.Draw(chart, 255));
            // btnPathCurve toggles the window, so the second press hides it.
            Press("btnPathCurve");
            Assert.False(graph.Visible);
            graph.Dispose();
        }

        [Fact]
        public void OptionsChangeTheDisplayAxesAndAreKeptInTheIniFile()
        {
            Open();
            frm.TimerProcess(null);                                    // Ready: options may change
            WhenShown<OptionsDialog>(dialog =>
            {
                // Ordinate index 2 and the real position radio are chosen, then the save handler
                // is called directly.
                Field<ComboBox>(dialog, "ordComboBox").SelectedIndex = 2;
                Field<RadioButton>(dialog, "realRadioButton").Checked = true;
                Call(dialog, "saveButton_Click", null, EventArgs.Empty);
            });

            Press("btnOption");

            // Abscissa reads 0 and ordinate 2 afterwards, and the real radio gives
            // PositionTracking 1.
            Assert.Equal(0, Field<int>(frm, "AbscissaAxis"));
            Assert.Equal(2, Field<int>(frm, "OrdinateAxis"));
            Assert.Equal(1, Field<int>(frm, "PositionTracking"));
            // The ini is read only after Close and is named from the device number in hex.
            frm.Close();
            string ini = File.ReadAllText(Path.Combine(Application.StartupPath, "GCode27000000.ini"));
            Assert.Contains("OperateAxisID_Ord=2", ini);
            Assert.Contains("OperateComOrFedBack=1", ini);
        }

        [Fact]
        public void IniFileOfTheDeviceSetsTheDisplayAxesOnLoad()
        {
            // Written before Open so the form reads it while loading; the section and keys are the
            // same ones the options test finds saved.
            File.WriteAllText(Path.Combine(Application.StartupPath, "GCode27000000.ini"),
                "[GCode Motion Default Parameters]\nOperateAxisID_Abs=1\nOperateAxisID_Ord=3\nOperateComOrFedBack=1\n");

            Open();

            Assert.Equal(1, Field<int>(frm, "AbscissaAxis"));
            Assert.Equal(3, Field<int>(frm, "OrdinateAxis"));
            Assert.Equal(1, Field<int>(frm, "PositionTracking"));
        }

        [Fact]
        public void PPointTableWritesAndReadsBackThroughTheCard()
        {
            // Device number 0x2E000000 carries type id 0x2E, which enables btn_Ppoint, while
            // 0x27000000 leaves it disabled.
            Open(0x2E000000);
            Assert.True(Field<Button>(frm, "btn_Ppoint").Enabled);
            Press("btn_Ppoint");
            FormPpoint table = Application.OpenForms.OfType<FormPpoint>().Single();
            DataGridView grid = Field<DataGridView>(table, "dgvPoint");
            Assert.Equal(100, grid.Rows.Count);
            Assert.Equal(5, grid.Columns.Count);

            // Writes 12.5 into row 3 column 2, zeroes the cell locally, then reads back; the card
            // returns 12.5 as a double rather than the string written, and the status label stays
            // empty.
            grid.Rows[3].Cells[2].Value = "12.5";
            Field<Button>(table, "btnWrite").PerformClick();
            grid.Rows[3].Cells[2].Value = "0";
            Field<Button>(table, "btnRead").PerformClick();

            Assert.Equal(12.5, grid.Rows[3].Cells[2].Value);
            Assert.Equal("", Field<Label>(table, "lblStatus").Text);
            table.Close();
        }
    }
}
