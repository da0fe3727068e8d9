using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    partial class FormOperate
    {
        private System.ComponentModel.IContainer components = null;

        // window
        private MenuStrip menuMain;
        private ToolStripMenuItem menuFile, menuTools, menuHelp;
        private SplitContainer splitMain;
        internal TreeView tv_Devices;
        private StatusBar DeviceStatusBar;
        internal TabControl tabMainControl;
        private TabPage tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tpGMSystem;
        private ToolTip toolTip_Operate;
        private ImageList imageLEDList, imageDIList, imageDOList;
        private Timer StatusTimer, AISampleTimer, TangentInTimer;

        // single axis (tabPage1)
        private ComboBox cmb_Axis;
        private TextBox txb_Command, txb_Feedback, txb_CmdVelocity, txb_AxisState, txb_AxLastErrCde, txb_AxLastErrMsg;
        private TextBox txb_VelLow, txb_VelHigh, txb_Acc, txb_Dec, tbxJerkFac, txb_Distance, txb_NewPos, txb_NewVel;
        private RadioButton rdo_TCurve, rdo_SCurve, rdo_PtoPMove, rdo_ContinueMove, rdo_Homing, rdo_Rel, rdo_Abs;
        private Button btn_SVON, btnSetSpeed, btnMoveP, btnMoveN, btnStop, btnResetErr, btnResetCnt, btnChangePos, btnChangeVel;
        private Button btnAxisSetupView, btnAxisStatusView, btnGetCmpData;
        private GroupBox gbCompare, gbLatch, groupBox24, gbMotionIO, gbAdv;
        private TextBox txb_CurrentCmpData, txb_LatchData;
        private Button btnTriggerLatch;
        private Label lbEvtCompared, lbEvtLatched, lbEvtLatchBufDone;
        private TextBox tbEventMotionDone, tbEventCompared, tbEventError, tbEventLatched, tbEventLatchBufDone, tbEventVHStart, tbEventVHEnd;
        private Label lbl_ALM, lbl_ELP, lbl_ELM, lbl_SLMTP, lbl_SLMTM, lbl_ORG, lbl_EZ, lbl_INP, lbl_ERC, lbl_SVON, lbl_Latch, lbl_TRIG, lbl_CAMDO, lbl_Torque, lbl_EMG;
        private Label lbl_DI0, lbl_DI1, lbl_DI2, lbl_DI3, lbl_DO4, lbl_DO5, lbl_DO6, lbl_DO7;
        private PictureBox pbox_AxisDI0, pbox_AxisDI1, pbox_AxisDI2, pbox_AxisDI3, pbox_AxisDO4, pbox_AxisDO5, pbox_AxisDO6, pbox_AxisDO7;
        private StatusBar MotionStatusBar;
        private TextBox txtAdvTargetPosi, txtAdvTargetVel, txtAdvTargetTor, txtAdvCtrlWord, txtStatusWord, txtAdvOpMode, txtAdvMaxTor, txtAdvMaxMotorSpd;
        private TextBox tb_PptAxID, tb_PptAxData, tb_PptGpID, tb_PptGpData;
        private ComboBox cb_PptAxType, cb_PptGpType;
        private CheckBox cb_PptAxHex, cb_PptGpHex;
        private Button bt_SetAxPpt, bt_GetAxPpt, bt_SetGpPpt, bt_GetGpPpt;

        // multi axis (tabPage2)
        private CheckedListBox cbx_Axes;
        private DataGridView dgv_Position, dgv_Ends;
        private TextBox txb_GpVelLow, txb_GpVelHigh, txb_GpAcc, txb_GpDec, txb_blendTime, txb_GroupState, txb_GpLastErrCde, txb_GpLastErrMsg;
        private TextBox txb_CurIndex, txb_CurCmd, txb_Remain, txb_FreeCnt;
        private RadioButton rdo_GpTCurve, rdo_GpSCurve, rdo_GpAbsolute, rdo_GpRelative, rdo_Line, rdo_Arc, rdo_Spiral, rdo_CW, rdo_CCW;
        private CheckBox cbx_SpeedForward;
        private GroupBox groupBox15;
        private Button btnSetParaMulti, btnGpMove, btnGpStop, btnGpReset, buttonLoadPath, buttonMovePath, buttonUnloadPath;
        private StatusBar GroupStatusBar;

        // DAQ (tabPage4-6)
        private Panel pn_DIValue, pn_DOValue;
        private ListBox lb_AIValue;
        private StatusBar DI_StatusBar, DO_StatusBar, AI_StatusBar;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.Text = "Common Motion Utility";
            this.ClientSize = new Size(1000, 720);
            this.StartPosition = FormStartPosition.WindowsDefaultLocation;
            this.FormClosing += new FormClosingEventHandler(this.FrmOperate_FormClosing);

            toolTip_Operate = new ToolTip(components);
            imageLEDList = LampList(Color.Gray, Color.Red);
            imageDIList = LampList(Color.Gray, Color.LimeGreen);
            imageDOList = LampList(Color.Gray, Color.Orange);
            StatusTimer = new Timer(components) { Interval = 100 };
            StatusTimer.Tick += new EventHandler(this.StatusTimer_Tick);
            AISampleTimer = new Timer(components) { Interval = 200 };
            AISampleTimer.Tick += new EventHandler(this.AISampleTimer_Tick);
            TangentInTimer = new Timer(components) { Interval = 100 };
            TangentInTimer.Tick += new EventHandler(this.TangentInTimer_Tick);

            // menus
            menuMain = new MenuStrip();
            menuFile = new ToolStripMenuItem("&File");
            menuFile.DropDownItems.Add("&Refresh devices", null, (s, e) => RefreshDevices(false, false));
            menuFile.DropDownItems.Add("&Save configuration", null, (s, e) => { if (GlobalVar.SelectedMotionDevice != null) SaveIniFile(); });
            menuFile.DropDownItems.Add("&Load configuration", null, (s, e) => { if (GlobalVar.SelectedMotionDevice != null) { GlobalVar.bLoadConfig = true; LoadIniFile(); UpdateSpeedParameters(); } });
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add("E&xit", null, (s, e) => Close());
            menuTools = new ToolStripMenuItem("&Tools");
            menuHelp = new ToolStripMenuItem("&Help");
            menuMain.Items.AddRange(new ToolStripItem[] { menuFile, menuTools, menuHelp });

            // device tree | tabs
            splitMain = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            tv_Devices = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = new ImageList(components) };
            // pairs of (image, selected image): devices 0-7, then what the EtherCAT tree adds at 8 (EtherCAT),
            // 10 (motor), 12 (ADAM) and 14 (ADAM module), as DeviceTreeCreator indexes them
            for (int i = 0; i < 16; i++)
                tv_Devices.ImageList.Images.Add(i < 8 ? Properties.Resources.device.ToBitmap() : i < 10 ? Properties.Resources.ethercatlogo : i < 12 ? Properties.Resources.servoMotor : (Image)Properties.Resources.adam5000);
            tv_Devices.AfterSelect += new TreeViewEventHandler(this.tv_Devices_AfterSelect);
            splitMain.Panel1.Controls.Add(tv_Devices);
            tabMainControl = new TabControl { Dock = DockStyle.Fill };
            splitMain.Panel2.Controls.Add(tabMainControl);
            DeviceStatusBar = new StatusBar { Text = "Select a device." };

            tabPage1 = new TabPage("Single Axis") { Name = "tabPage1" };
            tabPage2 = new TabPage("Multi Axis") { Name = "tabPage2" };
            tabPage3 = new TabPage("Sync Motion") { Name = "tabPage3" };
            tabPage4 = new TabPage("DI") { Name = "tabPage4" };
            tabPage5 = new TabPage("DO") { Name = "tabPage5" };
            tabPage6 = new TabPage("AI") { Name = "tabPage6" };
            tpGMSystem = new TabPage("G-Code") { Name = "tpGMSystem" };

            InitializeSingleAxisPage();
            InitializeMultiAxisPage();

            pn_DIValue = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            DI_StatusBar = new StatusBar();
            tabPage4.Controls.Add(pn_DIValue);
            tabPage4.Controls.Add(DI_StatusBar);
            pn_DOValue = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            DO_StatusBar = new StatusBar();
            tabPage5.Controls.Add(pn_DOValue);
            tabPage5.Controls.Add(DO_StatusBar);
            lb_AIValue = new ListBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10f) };
            AI_StatusBar = new StatusBar();
            tabPage6.Controls.Add(lb_AIValue);
            tabPage6.Controls.Add(AI_StatusBar);
            tabMainControl.SelectedIndexChanged += (s, e) => AISampleTimer.Enabled = tabMainControl.SelectedTab == tabPage6;

            this.Controls.Add(splitMain);
            this.Controls.Add(DeviceStatusBar);
            this.Controls.Add(menuMain);
            this.MainMenuStrip = menuMain;
            this.Load += (s, e) => splitMain.SplitterDistance = 200;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeSingleAxisPage()
        {
            Control p = tabPage1;
            tabPage1.AutoScroll = true;
            L(p, "Axis:", 8, 12); cmb_Axis = new ComboBox { Location = new Point(60, 8), Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
            cmb_Axis.SelectedIndexChanged += new EventHandler(this.cmbAxis_SelectedIndexChanged);
            p.Controls.Add(cmb_Axis);
            btn_SVON = B(p, "SVON", 180, 7, 70, this.btnSVON_Click);
            btnAxisSetupView = B(p, "Config...", 255, 7, 75, this.btnAxisSetupView_Click);
            btnAxisStatusView = B(p, "Status...", 335, 7, 75, this.btnAxisStatusView_Click);

            GroupBox gbState = G(p, "Status", 8, 38, 400, 175);
            L(gbState, "Command:", 8, 22); txb_Command = T(gbState, 110, 19, 120, true);
            L(gbState, "Feedback:", 8, 46); txb_Feedback = T(gbState, 110, 43, 120, true);
            L(gbState, "Cmd velocity:", 8, 70); txb_CmdVelocity = T(gbState, 110, 67, 120, true);
            L(gbState, "State:", 8, 94); txb_AxisState = T(gbState, 110, 91, 200, true);
            L(gbState, "Last error:", 8, 118); txb_AxLastErrCde = T(gbState, 110, 115, 100, true);
            txb_AxLastErrMsg = T(gbState, 8, 141, 385, true);
            btnResetErr = B(gbState, "Reset Error", 240, 17, 90, (s, e) => axis1.ResetError());
            btnResetCnt = B(gbState, "Reset Count", 240, 43, 90, (s, e) => { axis1.SetCmdPosition(0); axis1.SetActualPosition(0); });

            GroupBox gbSpeed = G(p, "Speed pattern", 8, 218, 400, 130);
            L(gbSpeed, "VelLow:", 8, 22); txb_VelLow = T(gbSpeed, 70, 19, 90, false);
            L(gbSpeed, "VelHigh:", 170, 22); txb_VelHigh = T(gbSpeed, 235, 19, 90, false);
            L(gbSpeed, "Acc:", 8, 48); txb_Acc = T(gbSpeed, 70, 45, 90, false);
            L(gbSpeed, "Dec:", 170, 48); txb_Dec = T(gbSpeed, 235, 45, 90, false);
            rdo_TCurve = R(gbSpeed, "T-curve", 8, 72, true); rdo_SCurve = R(gbSpeed, "S-curve", 90, 72, false);
            rdo_SCurve.CheckedChanged += new EventHandler(this.rdo_SCurve_CheckedChanged);
            L(gbSpeed, "Jerk factor:", 170, 76); tbxJerkFac = T(gbSpeed, 250, 72, 75, false); tbxJerkFac.Enabled = false;
            btnSetSpeed = B(gbSpeed, "Set", 8, 98, 70, this.btnSetSpeed_Click);

            GroupBox gbOp = G(p, "Operation", 8, 352, 400, 175);
            rdo_PtoPMove = R(gbOp, "PTP", 8, 20, true); rdo_ContinueMove = R(gbOp, "Continuous", 80, 20, false); rdo_Homing = R(gbOp, "Home", 190, 20, false);
            Panel pnRelAbs = new Panel { Location = new Point(0, 40), Size = new Size(260, 24), Parent = gbOp };
            rdo_Rel = R(pnRelAbs, "Relative", 8, 2, true); rdo_Abs = R(pnRelAbs, "Absolute", 100, 2, false);
            L(gbOp, "Distance/Pos:", 8, 72); txb_Distance = T(gbOp, 110, 69, 100, false); txb_Distance.Text = "1000";
            btnMoveN = B(gbOp, "<- Move", 8, 96, 90, this.btnMove_Click);
            btnMoveP = B(gbOp, "Move ->", 105, 96, 90, this.btnMove_Click);
            btnStop = B(gbOp, "Stop", 202, 96, 90, (s, e) => axis1.StopDec());
            L(gbOp, "New pos:", 8, 132); txb_NewPos = T(gbOp, 70, 129, 70, false); txb_NewPos.Text = "0";
            btnChangePos = B(gbOp, "Change", 145, 127, 60, (s, e) => ShowResult(axis1.ChangePos(Convert.ToDouble(txb_NewPos.Text))));
            L(gbOp, "New vel:", 210, 132); txb_NewVel = T(gbOp, 270, 129, 60, false); txb_NewVel.Text = "0";
            btnChangeVel = B(gbOp, "Change", 333, 127, 60, (s, e) => ShowResult(axis1.ChangeVel(Convert.ToDouble(txb_NewVel.Text))));

            gbMotionIO = G(p, "Motion IO", 418, 38, 330, 110);
            // lamp i shows bit i of the axis motion I/O word (FormOperate.cs timer: LedArray[i] = bit i, bit 14 servo-on)
            string[] ioNames = { "RDY", "ALM", "EL+", "EL-", "ORG", "DIR", "EMG", "PCS", "ERC", "EZ", "CLR", "LTC", "SD", "INP", "SVON", "ALRM", "SLMT+", "SLMT-", "TRIG", "CAMDO", "TRQ" };
            Label[] ioLabels = new Label[ioNames.Length];
            LedArray = new PictureBox[ioNames.Length];
            for (int i = 0; i < ioNames.Length; i++)
            {
                int x = 6 + (i % 11) * 29, y = 20 + (i / 11) * 44;
                LedArray[i] = new PictureBox { Location = new Point(x + 6, y), Size = new Size(16, 16), Image = imageLEDList.Images[0], Parent = gbMotionIO };
                ioLabels[i] = new Label { Text = ioNames[i], AutoSize = true, Font = new Font(Font.FontFamily, 6f), Parent = gbMotionIO };
                ioLabels[i].Location = new Point(x + 14 - ioLabels[i].PreferredWidth / 2, y + 18);   // centred under its lamp
            }
            lbl_ALM = ioLabels[1]; lbl_ELP = ioLabels[2]; lbl_ELM = ioLabels[3]; lbl_ORG = ioLabels[4]; lbl_EMG = ioLabels[6]; lbl_ERC = ioLabels[8]; lbl_EZ = ioLabels[9];
            lbl_Latch = ioLabels[11]; lbl_INP = ioLabels[13]; lbl_SVON = ioLabels[14]; lbl_SLMTP = ioLabels[16]; lbl_SLMTM = ioLabels[17]; lbl_TRIG = ioLabels[18]; lbl_CAMDO = ioLabels[19]; lbl_Torque = ioLabels[20];
            LastMotionIOArray = new BitArray(32);

            groupBox24 = G(p, "Axis DI/DO", 418, 152, 330, 70);
            pbox_AxisDI0 = P(groupBox24, 0, out lbl_DI0, "IN1/LTC"); pbox_AxisDI1 = P(groupBox24, 1, out lbl_DI1, "IN2");
            pbox_AxisDI2 = P(groupBox24, 2, out lbl_DI2, "IN3"); pbox_AxisDI3 = P(groupBox24, 3, out lbl_DI3, "IN4");
            pbox_AxisDO4 = P(groupBox24, 4, out lbl_DO4, "OUT4/CAMDO"); pbox_AxisDO5 = P(groupBox24, 5, out lbl_DO5, "OUT5/CMP");
            pbox_AxisDO6 = P(groupBox24, 6, out lbl_DO6, "OUT6/SVON"); pbox_AxisDO7 = P(groupBox24, 7, out lbl_DO7, "OUT7/ERC");
            foreach (PictureBox pb in new[] { pbox_AxisDO4, pbox_AxisDO5, pbox_AxisDO6, pbox_AxisDO7 })
                pb.Click += new EventHandler(this.pbox_AxisDO_Click);

            gbCompare = G(p, "Compare", 418, 226, 160, 70);
            btnGetCmpData = B(gbCompare, "Get", 8, 18, 50, (s, e) => btnGetCmpData.BackColor = btnGetCmpData.BackColor == Color.LightGreen ? SystemColors.Control : Color.LightGreen);
            txb_CurrentCmpData = T(gbCompare, 62, 19, 90, true);
            gbLatch = G(p, "Latch", 588, 226, 160, 70);
            btnTriggerLatch = B(gbLatch, "Trigger", 8, 18, 60, (s, e) => { double d = 0; axis1.TriggerLatch(); axis1.GetLatchData(0, ref d); txb_LatchData.Text = d.ToString(); });
            txb_LatchData = T(gbLatch, 72, 19, 80, true);

            GroupBox gbEvt = G(p, "Events", 418, 300, 330, 110);
            L(gbEvt, "Done:", 8, 20); tbEventMotionDone = T(gbEvt, 80, 17, 60, true);
            lbEvtCompared = L(gbEvt, "Compared:", 170, 20); tbEventCompared = T(gbEvt, 250, 17, 60, true);
            L(gbEvt, "Error:", 8, 44); tbEventError = T(gbEvt, 80, 41, 60, true);
            lbEvtLatched = L(gbEvt, "Latched:", 170, 44); tbEventLatched = T(gbEvt, 250, 41, 60, true);
            L(gbEvt, "VH start:", 8, 68); tbEventVHStart = T(gbEvt, 80, 65, 60, true);
            lbEvtLatchBufDone = L(gbEvt, "LTC buf done:", 170, 68); tbEventLatchBufDone = T(gbEvt, 250, 65, 60, true);
            L(gbEvt, "VH end:", 8, 90); tbEventVHEnd = T(gbEvt, 80, 87, 60, true);

            gbAdv = G(p, "Drive parameters / properties", 418, 414, 330, 260);
            txtAdvTargetPosi = AdvRow(gbAdv, 0, "Target pos", this.btnSetAdvTargetPosi_Click, this.btnGetAdvTargetPosi_Click);
            txtAdvTargetVel = AdvRow(gbAdv, 1, "Target vel", this.btnSetAdvTargetVel_Click, this.btnGetAdvTargetVel_Click);
            txtAdvTargetTor = AdvRow(gbAdv, 2, "Target torque", this.btnSetAdvTargetTor_Click, this.btnGetAdvTargetTor_Click);
            txtAdvCtrlWord = AdvRow(gbAdv, 3, "Control word", this.btnSetAdvCtrlWord_Click, this.btnGetAdvCtrlWord_Click);
            txtStatusWord = AdvRow(gbAdv, 4, "Status word", null, this.btnGetStatusWord_Click);
            txtAdvOpMode = AdvRow(gbAdv, 5, "OP mode", this.btnSetAdvOpMode_Click, this.btnGetAdvOpMode_Click);
            txtAdvMaxTor = AdvRow(gbAdv, 6, "Max torque", this.btnSetAdvMaxTor_Click, this.btnGetAdvMaxTor_Click);
            txtAdvMaxMotorSpd = AdvRow(gbAdv, 7, "Max motor spd", this.btnSetAdvMaxMotorSpd_Click, this.btnGetAdvMaxMotorSpd_Click);
            PptRow(gbAdv, 222, "Ax ppt", out tb_PptAxID, out tb_PptAxData, out cb_PptAxType, out cb_PptAxHex, out bt_SetAxPpt, out bt_GetAxPpt, "Ax");

            MotionStatusBar = new StatusBar();
            p.Controls.Add(MotionStatusBar);
        }

        private void InitializeMultiAxisPage()
        {
            Control p = tabPage2;
            L(p, "Axes in group:", 8, 8);
            cbx_Axes = new CheckedListBox { Location = new Point(8, 26), Size = new Size(120, 150), CheckOnClick = true };
            cbx_Axes.ItemCheck += new ItemCheckEventHandler(this.cbx_Axes_ItemCheck);
            p.Controls.Add(cbx_Axes);
            dgv_Position = new DataGridView { Location = new Point(140, 8), Size = new Size(600, 80), AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };
            p.Controls.Add(dgv_Position);
            dgv_Ends = new DataGridView { Location = new Point(140, 94), Size = new Size(600, 170), AllowUserToAddRows = false, RowHeadersVisible = false };
            dgv_Ends.Columns.Add("Axis", "Axis"); dgv_Ends.Columns.Add("LineEnd", "Line end");
            dgv_Ends.Columns.Add("ArcCenter", "Arc center"); dgv_Ends.Columns.Add("ArcEnd", "Arc end");
            dgv_Ends.Columns[0].ReadOnly = true;
            p.Controls.Add(dgv_Ends);

            GroupBox gbSpd = G(p, "Group speed", 8, 270, 360, 130);
            L(gbSpd, "VelLow:", 8, 22); txb_GpVelLow = T(gbSpd, 70, 19, 90, false);
            L(gbSpd, "VelHigh:", 170, 22); txb_GpVelHigh = T(gbSpd, 235, 19, 90, false);
            L(gbSpd, "Acc:", 8, 48); txb_GpAcc = T(gbSpd, 70, 45, 90, false);
            L(gbSpd, "Dec:", 170, 48); txb_GpDec = T(gbSpd, 235, 45, 90, false);
            rdo_GpTCurve = R(gbSpd, "T-curve", 8, 72, true); rdo_GpSCurve = R(gbSpd, "S-curve", 90, 72, false);
            cbx_SpeedForward = new CheckBox { Text = "Speed forward", Location = new Point(170, 72), Width = 120, Parent = gbSpd };
            L(gbSpd, "Blend time:", 8, 102); txb_blendTime = T(gbSpd, 80, 99, 60, false); txb_blendTime.Text = "0";
            btnSetParaMulti = B(gbSpd, "Set", 170, 97, 70, this.btnSetParaMulti_Click);

            GroupBox gbMode = G(p, "Interpolation", 380, 270, 360, 130);
            Panel pnAbs = new Panel { Location = new Point(4, 16), Size = new Size(350, 24), Parent = gbMode };
            rdo_GpRelative = R(pnAbs, "Relative", 4, 2, true); rdo_GpAbsolute = R(pnAbs, "Absolute", 100, 2, false);
            Panel pnMode = new Panel { Location = new Point(4, 42), Size = new Size(350, 24), Parent = gbMode };
            rdo_Line = R(pnMode, "Line", 4, 2, true); rdo_Arc = R(pnMode, "Arc", 100, 2, false); rdo_Spiral = R(pnMode, "Spiral", 180, 2, false);
            groupBox15 = G(gbMode, "Arc direction", 8, 68, 200, 50);
            rdo_CW = R(groupBox15, "CW", 8, 20, true); rdo_CCW = R(groupBox15, "CCW", 80, 20, false);
            groupBox15.Enabled = false;
            rdo_Arc.CheckedChanged += (s, e) => groupBox15.Enabled = !rdo_Line.Checked;
            rdo_Spiral.CheckedChanged += (s, e) => groupBox15.Enabled = !rdo_Line.Checked;

            btnGpMove = B(p, "Move", 8, 410, 80, this.btnGpMove_Click);
            btnGpStop = B(p, "Stop", 95, 410, 80, (s, e) => group1.StopDec());
            btnGpReset = B(p, "Reset Error", 182, 410, 90, (s, e) => group1.ResetError());

            GroupBox gbGpState = G(p, "Group status", 8, 445, 360, 110);
            L(gbGpState, "State:", 8, 22); txb_GroupState = T(gbGpState, 80, 19, 270, true);
            L(gbGpState, "Last error:", 8, 48); txb_GpLastErrCde = T(gbGpState, 80, 45, 100, true);
            txb_GpLastErrMsg = T(gbGpState, 8, 72, 340, true);

            GroupBox gbPath = G(p, "Path", 380, 410, 360, 145);
            buttonLoadPath = B(gbPath, "Load...", 8, 18, 70, this.buttonLoadPath_Click);
            buttonMovePath = B(gbPath, "Move", 85, 18, 70, (s, e) => ShowResult(group1.MovePath(m_PathHandle)));
            buttonUnloadPath = B(gbPath, "Unload", 162, 18, 70, this.buttonUnloadPath_Click);
            L(gbPath, "Index:", 8, 56); txb_CurIndex = T(gbPath, 60, 53, 60, true);
            L(gbPath, "Cmd:", 130, 56); txb_CurCmd = T(gbPath, 170, 53, 150, true);
            L(gbPath, "Remain:", 8, 82); txb_Remain = T(gbPath, 60, 79, 60, true);
            L(gbPath, "Free:", 130, 82); txb_FreeCnt = T(gbPath, 170, 79, 60, true);
            PptRow(gbPath, 110, "Gp ppt", out tb_PptGpID, out tb_PptGpData, out cb_PptGpType, out cb_PptGpHex, out bt_SetGpPpt, out bt_GetGpPpt, "Gp");

            GroupStatusBar = new StatusBar();
            p.Controls.Add(GroupStatusBar);
        }

        #region layout helpers
        private static ImageList LampList(Color off, Color on)
        {
            ImageList list = new ImageList { ImageSize = new Size(16, 16) };
            foreach (Color c in new[] { off, on })
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.Transparent); using (Brush b = new SolidBrush(c)) g.FillEllipse(b, 1, 1, 14, 14); }
                list.Images.Add(bmp);
            }
            return list;
        }

        private static Label L(Control parent, string text, int x, int y)
        {
            return new Label { Text = text, Location = new Point(x, y), AutoSize = true, Parent = parent };
        }

        private static TextBox T(Control parent, int x, int y, int w, bool readOnly)
        {
            return new TextBox { Location = new Point(x, y), Width = w, ReadOnly = readOnly, Parent = parent };
        }

        private static Button B(Control parent, string text, int x, int y, int w, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(w, 24), Parent = parent };
            if (click != null) b.Click += click;
            return b;
        }

        private static RadioButton R(Control parent, string text, int x, int y, bool check)
        {
            return new RadioButton { Text = text, Location = new Point(x, y), Size = new Size(TextRenderer.MeasureText(text, Control.DefaultFont).Width + 24, 20), Checked = check, Parent = parent };
        }

        private static GroupBox G(Control parent, string text, int x, int y, int w, int h)
        {
            return new GroupBox { Text = text, Location = new Point(x, y), Size = new Size(w, h), Parent = parent };
        }

        private PictureBox P(Control parent, int i, out Label label, string text)
        {
            int c = i < 4 ? 20 + i * 28 : 146 + (i - 4) * 52;   // lamp centre: the outputs' longer captions take a wider pitch
            label = new Label { Text = text, AutoSize = true, Font = new Font(Font.FontFamily, 6f), Parent = parent };
            label.Location = new Point(c - label.PreferredWidth / 2, 42);
            PictureBox pb = new PictureBox { Location = new Point(c - 8, 20), Size = new Size(16, 16), Image = (i < 4 ? imageDIList : imageDOList).Images[0], Parent = parent };
            toolTip_Operate.SetToolTip(pb, text);
            return pb;
        }

        private static TextBox AdvRow(Control parent, int row, string text, EventHandler set, EventHandler get)
        {
            int y = 20 + row * 25;
            L(parent, text + ":", 8, y + 3);
            TextBox tb = T(parent, 110, y, 90, false);
            if (set != null) B(parent, "Set", 205, y - 1, 55, set);
            B(parent, "Get", 263, y - 1, 55, get);
            return tb;
        }

        private static void PptRow(Control parent, int y, string text, out TextBox id, out TextBox data, out ComboBox type, out CheckBox hex, out Button set, out Button get, string name)
        {
            L(parent, text, 4, y + 3);
            id = T(parent, 52, y, 50, false);
            data = T(parent, 105, y, 70, false);
            type = new ComboBox { Location = new Point(178, y), Width = 48, DropDownStyle = ComboBoxStyle.DropDownList, Parent = parent };
            type.Items.AddRange(new object[] { "U32", "I32", "F64" });
            type.SelectedIndex = 0;
            hex = new CheckBox { Text = "Hex", Location = new Point(228, y + 2), Width = 44, Parent = parent };
            set = new Button { Name = "bt_Set" + name + "Ppt", Text = "Set", Location = new Point(272, y - 1), Size = new Size(28, 24), Parent = parent };
            get = new Button { Name = "bt_Get" + name + "Ppt", Text = "Get", Location = new Point(300, y - 1), Size = new Size(28, 24), Parent = parent };
        }
        #endregion
    }
}
