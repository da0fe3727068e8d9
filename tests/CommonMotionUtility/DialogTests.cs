/*
 * Exercises the main window's tool dialogs. Each test opens a new main window on the card through
 * Open, calls the dialog's handlers by name, and reads its controls with Get. The dialogs write to
 * GlobalVar (the CAM table, the axes, the teaching points) and to files in the temp or config
 * directory. The tests read those results back with their own code, such as CamDataStruct for the
 * .bin layout, or with a second dialog. Dispose frees the dialog stored in dialog and then the
 * main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Advantech.Motion;
using Common_Motion_Utility;
using Xunit;
using static Tests.CommonMotionUtility.MainWindowTests;

namespace Tests.CommonMotionUtility
{
    /// <summary>The tool dialogs of the main window, each on the stand-in's PCI-1245 opened by the main window.</summary>
    public class DialogTests : IDisposable
    {
        private FormOperate f;
        private Form dialog;

        /// <summary>
        /// The dialogs made after this find the opened card's axes in GlobalVar.myAxis and its
        /// device in GlobalVar.SelectedMotionDevice.
        /// </summary>
        private FormOperate Open()
        {
            f = new FormOperate();
            SelectCard(f, "PCI-1245");
            return f;
        }

        public void Dispose()
        {
            if (dialog != null) dialog.Dispose();
            CloseMainWindow(f);
        }

        [Fact]
        public void CamTableSavesAndLoadsBackAsBinAndCsv()
        {
            Open();
            GlobalVar.CamPointNum = GlobalVar.PreCamPointNum = 2;    // no table confirmed before
            // Cleared so that the array btn_OK leaves behind can only come from the table built
            // here.
            GlobalVar.MasterArray = null;
            FormCAMEditor cam = new FormCAMEditor();
            dialog = cam;
            Get<TextBox>(cam, "txb_PointRange").Text = "1000";
            Get<TextBox>(cam, "txb_Slope").Text = "0";
            cam.Show();
            DataGridView dgv = Get<DataGridView>(cam, "dgv_CAM");
            Assert.Equal(2, dgv.Rows.Count);                 // the default two points over 10000
            Get<TextBox>(cam, "txb_X").Text = "5000";
            Get<TextBox>(cam, "txb_Y").Text = "3000";
            // The point (5000, 3000) goes between the two default points at 0 and 10000, giving
            // three rows.
            Call(cam, "btn_AddPoint_Click_1", null, null);
            Assert.Equal(3, dgv.Rows.Count);
            string bin = Path.Combine(Path.GetTempPath(), "h004a_cam.bin");
            Get<SaveFileDialog>(cam, "saveFileDialog").FileName = bin;
            Call(cam, "BinFileSave");
            // 32 bytes per point and 8 more, so 3 * 32 + 8 = 104 bytes for three points.
            Assert.Equal(3 * 32 + 8, new FileInfo(bin).Length);
            CamDataStruct back = new CamDataStruct();       // the .bin layout read back
            back.ReadFromBinaryFile(bin);
            Assert.Equal(3u, back.PointCount);
            Assert.Equal(10000u, back.Range);
            // CamData(1) is the middle point, the one just added.
            Assert.Equal(5000.0, back.CamData(1).XPos);
            Assert.Equal(3000.0, back.CamData(1).YPos);

            string csv = Path.Combine(Path.GetTempPath(), "h004a_cam.csv");
            Get<SaveFileDialog>(cam, "saveFileDialog").FileName = csv;
            Call(cam, "CsvFileSave");
            Assert.Equal("Serial_No,X_Pos,Y_Pos,Range,Slope", File.ReadAllLines(csv)[0]);
            // Four lines: the header and one per point.
            Assert.Equal(4, File.ReadAllLines(csv).Length);

            Call(cam, "btn_OK_Click", null, null);
            // OK leaves the X positions in GlobalVar.MasterArray in table order.
            Assert.Equal(new[] { 0.0, 5000.0, 10000.0 }, GlobalVar.MasterArray);
        }

        [Fact]
        public void LatchBufferIsFilledReadAndReset()
        {
            Open();
            // The latch dialog is never shown; its handlers are called directly.
            FormLatchBuffer ltc = new FormLatchBuffer(GlobalVar.myAxis[0]);
            dialog = ltc;
            // Servo on so each MoveRel(100) moves the axis, and a latch after each move records
            // the position reached.
            GlobalVar.myAxis[0].SetSvOn(1);
            for (int i = 0; i < 3; i++)
            {
                GlobalVar.myAxis[0].MoveRel(100);
                Call(ltc, "btn_TriggerLatch_Click", null, null);
            }
            Call(ltc, "btn_ReadLtcBuffer_Click", null, null);
            ListView lv = Get<ListView>(ltc, "lv_LatchData");
            Assert.Equal(3, lv.Items.Count);
            // The first latch comes after one 100-count move, so its value column reads 100.
            Assert.Equal("100", lv.Items[0].SubItems[1].Text);
            Call(ltc, "btn_ResetLtcBuffer_Click", null, null);
            // Reset empties the list view as well as the buffer.
            Assert.Empty(lv.Items);
        }

        [Fact]
        public void BackAndForthCountsItsPassesAndStops()
        {
            Open();
            GlobalVar.myAxis[0].SetSvOn(1);
            FormPTPBackAndForth bf = new FormPTPBackAndForth();
            dialog = bf;
            bf.Show();
            DataGridView cfg = Get<DataGridView>(bf, "dgv_Config");
            // Row 0 configures axis 0, and column 0 enables it.
            cfg.Rows[0].Cells[0].Value = true;
            cfg.Rows[0].Cells[3].Value = 10;      // wait times in ms
            cfg.Rows[0].Cells[5].Value = 10;
            cfg.Rows[0].Cells[6].Value = 2;       // passes
            Call(bf, "btn_SetParams_Click", null, null);
            // The test runs on worker threads, and DoneTimes counts the passes they finish.
            Call(bf, "btn_PTPTest_Click", null, null);
            // Per-row settings live in a private array whose elements' fields are read through
            // Get.
            Array state = Get<Array>(bf, "BackAndForthConfig");
            // Polls up to 100 times at 50 ms, about five seconds, until two passes are done.
            for (int i = 0; i < 100 && (uint)Get<object>(state.GetValue(0), "DoneTimes") < 2; i++) Thread.Sleep(50);
            Assert.Equal(2u, (uint)Get<object>(state.GetValue(0), "DoneTimes"));
            Call(bf, "btn_Stop_Click", null, null);
            // Stop leaves axis 0's thread slot null.
            Assert.Null(Get<Thread[]>(bf, "threadArray")[0]);

            string ini = Path.Combine(Path.GetTempPath(), "h004a_bf.ini");
            // Both return true on success; after the reload, Times, the pass count typed in column
            // 6, reads 2 again.
            Assert.True((bool)Call(bf, "SaveConfig", ini));
            Assert.True((bool)Call(bf, "LoadConfig", ini));
            Assert.Equal(2u, (uint)Get<object>(state.GetValue(0), "Times"));
        }

        [Fact]
        public void TeachingPointsSaveToCsvAndReadBack()
        {
            Open();
            // The path is built with backslashes, so they are turned into slashes before each File
            // call.
            string csv = global::EthercatTool.GlobalVar.GetConfigDirectory() + "SCARATeachingPoint.csv";
            // Deleting first means the dialog starts with only its own default rows, counted next.
            File.Delete(csv.Replace('\\', '/'));
            FormTeachingPoint tp = new FormTeachingPoint();
            dialog = tp;
            Call(tp, "FormTeachingPoint_Load", null, null);
            DataGridView dgv = Get<DataGridView>(tp, "dgv_TeachingPoint");
            int rows = dgv.Rows.Count;
            Get<TextBox>(tp, "txb_CurX").Text = "12.5";
            Get<TextBox>(tp, "txb_CurY").Text = "7";
            Get<TextBox>(tp, "txb_CurZ").Text = "0";
            Get<TextBox>(tp, "txb_CurR").Text = "90";
            Call(tp, "btn_AddTeachPoint_Click", null, null);
            // Calling the closing handler writes the CSV without showing or closing the form.
            Call(tp, "FormTeachingPoint_FormClosing", null, null);
            Assert.True(File.Exists(csv.Replace('\\', '/')));

            FormTeachingPoint again = new FormTeachingPoint();
            Call(again, "FormTeachingPoint_Load", null, null);
            DataGridView dgv2 = Get<DataGridView>(again, "dgv_TeachingPoint");
            // A second dialog loads the file and must hold one more row than the first had before
            // the add.
            Assert.Equal(rows + 1, dgv2.Rows.Count);
            // Column 1 shows X with three decimals, so 12.5 appears as 12.500.
            Assert.Contains("12.500", dgv2.Rows[rows].Cells[1].Value.ToString());
            again.Dispose();
        }

        [Fact]
        public void AxisStateMenuServosAllAxesOnAndOff()
        {
            Open();
            FrmAxisState st = new FrmAxisState();
            dialog = st;
            Call(st, "servoOnToolStripMenuItem_Click", null, null);
            // Servo on puts every axis in READY; servo off puts every axis in DISABLE.
            Assert.All(GlobalVar.myAxis, a => Assert.Equal(AxisState.STA_AX_READY, a.State));
            Call(st, "servoOffToolStripMenuItem_Click", null, null);
            Assert.All(GlobalVar.myAxis, a => Assert.Equal(AxisState.STA_AX_DISABLE, a.State));
            Call(st, "timer1_Tick", null, EventArgs.Empty);     // the grid shows each state by the name it compares
            DataGridViewRow axis1 = Get<DataGridView>(st, "dgvState").Rows[1];
            Assert.Equal("AXIS_1", axis1.Cells[0].Value);
            // Row 1 is axis 1; a disabled axis shows the name DISABLE on a red background.
            Assert.Equal("DISABLE", axis1.Cells[2].Value);
            Assert.Equal(System.Drawing.Color.Red, axis1.Cells[2].Style.BackColor);
        }

        [Fact]
        public void RawPropertySetAndGetRoundTripAndEmptyDataIsIgnored()
        {
            FormOperate form = Open();
            // The property id is typed as the decimal value of PAR_AxVelHigh.
            Get<TextBox>(form, "tb_PptAxID").Text = ((uint)PropertyID.PAR_AxVelHigh).ToString();
            Get<ComboBox>(form, "cb_PptAxType").SelectedIndex = 2;
            TextBox data = Get<TextBox>(form, "tb_PptAxData");
            data.Text = "1500";
            // The handler is given the axis set button as its sender.
            Call(form, "bt_SetPpt_Click", Get<Button>(form, "bt_SetAxPpt"), EventArgs.Empty);
            Assert.Equal(1500, GlobalVar.myAxis[0].VelHigh);
            // Empty data must leave the property untouched, so VelHigh stays 1500.
            data.Text = "";
            Call(form, "bt_SetPpt_Click", Get<Button>(form, "bt_SetAxPpt"), EventArgs.Empty);
            Assert.Equal(1500, GlobalVar.myAxis[0].VelHigh);
            // Get writes the value back into the data box as decimal text.
            Call(form, "bt_GetPpt_Click", Get<Button>(form, "bt_GetAxPpt"), EventArgs.Empty);
            Assert.Equal("1500", data.Text);
        }

        [Fact]
        public void PropertyDataSwitchesBetweenDecimalAndHex()
        {
            FormOperate form = Open();
            TextBox data = Get<TextBox>(form, "tb_PptAxData");
            CheckBox hex = Get<CheckBox>(form, "cb_PptAxHex");
            data.Text = "255";
            // Checking hex rewrites 255 as 0xFF, and unchecking turns it back into 255.
            hex.Checked = true;
            Assert.Equal("0xFF", data.Text);
            hex.Checked = false;
            Assert.Equal("255", data.Text);
            // Text that is not a number is left as it is when the box is checked.
            data.Text = "zz";
            hex.Checked = true;
            Assert.Equal("zz", data.Text);
        }

        [Fact]
        public void TangentInOffersTheAxesOutsideTheGroupAndReturnsTheEnteredValues()
        {
            Open();
            // With an empty group, every axis lies outside it, so all four of the card's axes are
            // offered.
            FormTangentIn tan = new FormTangentIn(new Advantech.MotionComponent.Group());
            dialog = tan;
            Assert.Equal(4, Get<ComboBox>(tan, "cmb_Axis").Items.Count);
            Get<ComboBox>(tan, "cmb_Axis").SelectedIndex = 2;
            Get<TextBox>(tan, "txb_XPos").Text = "1";
            Get<TextBox>(tan, "txb_YPos").Text = "-1";
            Get<TextBox>(tan, "txb_ZPos").Text = "0";
            Get<RadioButton>(tan, "rdo_Opposite").Checked = true;
            Get<TextBox>(tan, "txb_ModuleRange").Text = "3600";
            // Index 2 gives axis 2, the Opposite radio gives Dir 1, and the three position boxes
            // become the short start vector.
            Call(tan, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(2u, tan.TanAxisPhyID);
            Assert.Equal(new short[] { 1, -1, 0 }, tan.StartVector);
            Assert.Equal((short)1, tan.Dir);
            Assert.Equal(3600u, tan.ModuleRange);
        }

        [Fact]
        public void CounterConfigShowsTheCounterAndKeepsItsSettings()
        {
            Open();
            Advantech.MotionComponent.Counter cnt = new Advantech.MotionComponent.Counter { MotionDevice = GlobalVar.SelectedMotionDevice, ChannelID = 0 };
            // Open returns 0 on success.
            Assert.Equal(0u, cnt.Open());
            FormCounterConfig cfg = new FormCounterConfig(cnt);
            dialog = cfg;
            Assert.Same(cnt, Get<Advantech.MotionComponent.counterSetupView>(cfg, "counterSetupView1").Counter);
            cnt.PulseInMode = DevPulseInMode.I_PULSE_DIR;     // as the dialog's grid sets them
            cnt.LatchLogic = LatchLogic.LATCH_ACT_HIGH;
            Advantech.MotionComponent.Counter back = new Advantech.MotionComponent.Counter { MotionDevice = GlobalVar.SelectedMotionDevice, ChannelID = 0 };
            back.Open();                                      // read back from the card, not from cnt's fields
            Assert.Equal(DevPulseInMode.I_PULSE_DIR, back.PulseInMode);
            Assert.Equal(LatchLogic.LATCH_ACT_HIGH, back.LatchLogic);
            // Properties are enumerated through TypeDescriptor, as a property grid does, and each
            // enum's standard values are converted to their display names.
            foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(cnt))
                if (p.PropertyType.IsEnum)                      // each drop-down of the grid lists each value once
                {
                    var names = p.Converter.GetStandardValues().Cast<object>().Select(v => p.Converter.ConvertToString(v)).ToList();
                    // Distinct keeps first occurrences in order, so the comparison fails on any
                    // repeated name.
                    Assert.Equal(names.Distinct(), names);
                }
        }

        [Fact]
        public void LatchCompareLinkBuildsARowPerChannel()
        {
            Open();
            // 16 channels would give 16; with 12 there are 12 link buttons and 12 compare labels,
            // and the selection starts at latch 0.
            FormLtcCmpLink link = new FormLtcCmpLink(12);
            dialog = link;
            Assert.Equal(12, Get<System.Collections.Generic.List<Button>>(link, "btnLatchLink").Count);
            Assert.Equal(12, Get<System.Collections.Generic.List<Label>>(link, "lblCompareValues").Count);
            Assert.Equal((ushort)0, Get<ushort>(link, "selectedLatchIndex"));
        }
    }
}
