/*
 * Hosts a dialog that puts the selected SCARA robot into external drive mode (Jog or MPG), picks
 * the coordinate system and jog axis, jogs while a button is held down, and records command
 * positions as teaching points. Everything goes through GlobalVar.SelectedScara, and any nonzero
 * return code is shown in a message box with its hex value and GlobalVar.GetErrorMessage text. On
 * Shown and after an error reset, CheckRobotState must pass before SetRobotExtDrive pushes the
 * radio selections to the robot. Closing is turned into a hide, so one instance is reused and the
 * drive is disabled each time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FormRbExternalDrive : Form
    {
        /// <summary>
        /// Label positions captured right after InitializeComponent; the World handler offsets from
        /// them and the Joint handler restores them, so the shifts never accumulate across toggles.
        /// </summary>
        int PreJ1Left;
        int PreJ2Left;
        int PreJ3Left;
        int PreJ4Left;

        int PreExtMode;

        /// <summary>
        /// Set when a close request has been turned into a hide instead of disposing the form.
        /// </summary>
        public bool isHiden = false;
        public bool isDealedForExt = false;

        public FormRbExternalDrive()
        {
            InitializeComponent();

            PreJ1Left = lbl_J1.Left;
            PreJ2Left = lbl_J2.Left;
            PreJ3Left = lbl_J3.Left;
            PreJ4Left = lbl_J4.Left;
        }

        private void FormRbExternalDrive_Load(object sender, EventArgs e)
        {

        }

        //set Jog or MPG
        public void SetRobotExtDrive()
        {
            UInt16 mode = 0;
            // jog mode
            if (this.rdo_Jog.Checked == true)
            {
                mode = 1;
                gb_Motion.Enabled = true;
            }
            // MPG mode
            else if(rdo_MPG.Checked == true)
            {
                mode = 2;
                gb_Motion.Enabled = false;
            }
            SetExtDrive(mode);

            // Set coordinate
            if (rdo_Joint.Checked == true)
            {
                GlobalVar.SelectedScara.CSys = 0; // joint
            }
            else
            {
                GlobalVar.SelectedScara.CSys = 1; // world
            }

            // Set jog/MPG axis
            if (rdo_X.Checked)
                GlobalVar.SelectedScara.JogAxis = 0;
            else if (rdo_Y.Checked)
                GlobalVar.SelectedScara.JogAxis = 1;
            else if (rdo_Z.Checked)
                GlobalVar.SelectedScara.JogAxis = 2;
            else if (rdo_R.Checked)
                GlobalVar.SelectedScara.JogAxis = 3;

        }

        /// <summary>
        /// Always writes mode 0 first and then the requested mode. If the reset fails, the
        /// requested mode is not attempted and the robot stays in whatever mode it was in.
        /// </summary>
        private void SetExtDrive(UInt16 ExtMode)
        {
            UInt32 iRet = 0;
            string errorString = "";

            // Disable external digital input mode
            iRet = GlobalVar.SelectedScara.SetExtDrive((UInt16)0); // Reset mode of external drive

            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Disable Ext Drive failed with Error Code=[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            iRet = GlobalVar.SelectedScara.SetExtDrive(ExtMode);
            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Set Ext Drive failed with Error Code=[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }


        /// <summary>
        /// The Checked values are set in InitializeComponent before this handler is attached, so it
        /// does not run during construction. Switching to MPG unchecks Jog, which raises this
        /// event, so this handler covers both directions while the MPG handler stays empty.
        /// </summary>
        private void rdo_Jog_CheckedChanged(object sender, EventArgs e)
        {
            SetRobotExtDrive();
        }

        // return true if setting external drive mode should be enabled; otherwise, return false
        public bool CheckRobotState()
        {
            UInt16 state = 0;

            GlobalVar.SelectedScara.GetState(ref state); // Get Current State of SCARA
            switch (state)
            {
                case 1:         // IDLE state
                case 9:         // Stop state
                case 10:        // Down state (Robot SCON emergency)
                    gb_Config.Enabled = true;
                    gb_Motion.Enabled = true;
                    break;

                default:
                    // Other states
                    MessageBox.Show("Invalid SCARA State!\r\nIt cannot set external drive mode or move in this state.\r\nPlease Check the state.\r\n", "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    gb_Config.Enabled = false;
                    gb_Motion.Enabled = false;
                    break;
            }

            // gb_ExtDriveMode sits inside gb_Config, and a WinForms child's Enabled reads false
            // while its container is disabled, so the result follows the switch above. Example:
            // state 3 disables gb_Config, and this returns false.
            return gb_ExtDriveMode.Enabled;
        }

        private void rdo_MPG_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires for both check and uncheck, so the guard limits the work to the moment Joint
        /// becomes selected. The axis radios are relabeled but keep their JogAxis numbers 0 to 3.
        /// </summary>
        private void rdo_Joint_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo_Joint.Checked)
            {
                // Change joint labels
                lbl_J1.Text = "J1(deg.)";
                lbl_J2.Text = "J2(deg.)";
                lbl_J3.Text = "J3(mm)";
                lbl_J4.Text = "J4(deg.)";

                // Change joint labels offset
                lbl_J1.Left = PreJ1Left;
                lbl_J2.Left = PreJ2Left;
                lbl_J3.Left = PreJ3Left;
                lbl_J4.Left = PreJ4Left;

                // Change radio buttons text
                this.rdo_X.Text = "J1";
                this.rdo_Y.Text = "J2";
                this.rdo_Z.Text = "J3";
                this.rdo_R.Text = "J4";

                GlobalVar.SelectedScara.CSys = 0; // joint

                pictureBox1.Image = Common_Motion_Utility.Properties.Resources.Joint;
            }
        }

        /// <summary>
        /// Moves each label right by a fixed number of pixels from its saved position. Example: if
        /// lbl_J1 started at Left 20, World puts it at 27 and Joint puts it back at 20.
        /// </summary>
        private void rdo_World_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo_World.Checked)
            {
                // Change joint labels
                lbl_J1.Text = "X(mm)";
                lbl_J2.Text = "Y(mm)";
                lbl_J3.Text = "Z(mm)";
                lbl_J4.Text = "R(deg.)";

                // Change joint labels offset
                lbl_J1.Left = PreJ1Left + 7;
                lbl_J2.Left = PreJ2Left + 6;
                lbl_J3.Left = PreJ3Left + 3;
                lbl_J4.Left = PreJ4Left + 4;

                // Change radio buttons text
                this.rdo_X.Text = "X";
                this.rdo_Y.Text = "Y";
                this.rdo_Z.Text = "Z";
                this.rdo_R.Text = "R";

                GlobalVar.SelectedScara.CSys = 1; // world

                pictureBox1.Image = Common_Motion_Utility.Properties.Resources.World;
            }
        }

        private void btnCoordinateHelp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each axis handler writes its JogAxis only when its button becomes checked, so the
        /// unchecking of the previous button leaves the value alone.
        /// </summary>
        private void rdo_X_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo_X.Checked)
                GlobalVar.SelectedScara.JogAxis = 0;
        }

        private void rdo_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo_Y.Checked)
                GlobalVar.SelectedScara.JogAxis = 1;
        }

        private void rdo_Z_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo_Z.Checked)
                GlobalVar.SelectedScara.JogAxis = 2;
        }

        private void rdo_R_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo_R.Checked)
                GlobalVar.SelectedScara.JogAxis = 3;
        }

        /// <summary>
        /// Starts a software jog on the current JogAxis in the current CSys. The motion continues
        /// until btn_Stop_Click runs from the matching MouseUp.
        /// </summary>
        private void SoftwareJogMove(UInt16 dir)
        {
            UInt32 iRet = 0;
            string errorString = "";

            iRet = GlobalVar.SelectedScara.Jog(dir);
            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Software JOG movement failed with Error Code=[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void btn_J1Neg_MouseDown(object sender, MouseEventArgs e)
        {
            SoftwareJogMove(1); // negative direction
        }

        /// <summary>
        /// Not wired to any control in the designer; both MouseUp handlers call it with null
        /// arguments, so it must not use sender or e.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            UInt32 iRet = 0;
            string errorString = "";

            iRet = GlobalVar.SelectedScara.StopDec();
            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Stop movement failed with Error Code[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void btn_J1Neg_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_Stop_Click(null, null);
        }

        private void btn_J1Pos_MouseDown(object sender, MouseEventArgs e)
        {
            SoftwareJogMove(0); // positive direction
        }

        private void btn_J1Pos_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_Stop_Click(null, null);
        }

        /// <summary>
        /// Reads the command position of every device axis and appends it as text to the shared
        /// teaching point list. cmdPos holds four values, so deviceAxisCount must be at most 4.
        /// Example: with 4 axes and 2 stored entries, the new entry looks like "P2=" followed by
        /// four values formatted with strPosDecimalNum, each followed by two spaces.
        /// </summary>
        private void btn_AddPoint_Click(object sender, EventArgs e)
        {
            UInt32 iRet = 0;
            string errorString = "";
            Double[] cmdPos = new Double[4];

            // get current active command position
            iRet = GlobalVar.SelectedScara.GetCmdPosition(cmdPos, GlobalVar.deviceAxisCount); // Get current active command position 
            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Get command position failed with Error Code[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // set string of the command position
            string teachingPoint = "";
            for (uint i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                teachingPoint += cmdPos[i].ToString(GlobalVar.strPosDecimalNum) + "  ";
            }
            // set index of the teaching points
            int num = GlobalVar.l_strTeachingPoint.Count;
            teachingPoint = "P" + num.ToString() + "=" + teachingPoint;
            // check if the command position is added to teaching points yet 
            if (GlobalVar.l_strTeachingPoint.Contains(teachingPoint) == false)
                GlobalVar.l_strTeachingPoint.Add(teachingPoint);
        }

        /// <summary>
        /// Opens the teaching point form modally; this form stays blocked until it closes.
        /// </summary>
        private void btn_TeachPoint_Click(object sender, EventArgs e)
        {
            FormTeachingPoint teachingPoints = new FormTeachingPoint();

            teachingPoints.ShowDialog();
        }

        private void DisableRobotExtDrive()
        {
            UInt32 iRet = 0;
            string errorString = "";

            iRet = GlobalVar.SelectedScara.SetExtDrive((UInt16)0); // Reset mode of external drive
            if (iRet != 0)
            {
                errorString = GlobalVar.GetErrorMessage(iRet);
                MessageBox.Show("Disable Robot Ext Drive failed with Error Code=[0x" + Convert.ToString(iRet, 16) + "]:" + errorString, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Cancelling the close keeps the instance alive for reuse. The drive is switched off
        /// first, so a hidden form never leaves the robot in Jog or MPG mode.
        /// </summary>
        private void FormRbExternalDrive_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisableRobotExtDrive();
            Hide();
            isHiden = true;
            e.Cancel = true;
        }

        /// <summary>
        /// Acts only when the robot is in state 3. After ResetError it waits 10 ms before reading
        /// the state again, and it reapplies the radio selections only if the new state is allowed.
        /// </summary>
        private void btn_ResetError_Click(object sender, EventArgs e)
        {
            UInt16 state = 0;

            GlobalVar.SelectedScara.GetState(ref state); // Get Current State of SCARA
            if (state == 3) // Error state
            {
                GlobalVar.SelectedScara.ResetError();
                System.Threading.Thread.Sleep(10);

                if (CheckRobotState())
                    SetRobotExtDrive();
            }
        }

        /// <summary>
        /// Shown is raised only the first time a form is displayed, so a form shown again after a
        /// hide does not repeat these checks here. The picture is set explicitly because the Joint
        /// radio starts checked before its handler is attached, so no event set the image.
        /// </summary>
        private void FormRbExternalDrive_Shown(object sender, EventArgs e)
        {
            if (CheckRobotState())
            {
                SetRobotExtDrive();
                if (rdo_Joint.Checked)
                    pictureBox1.Image = Common_Motion_Utility.Properties.Resources.Joint;
                else if(rdo_World.Checked)
                    pictureBox1.Image = Common_Motion_Utility.Properties.Resources.World;
            }
        }
    }
}
