/*
 * Runs a manual-motion dialog for a SCARA robot. The user picks a motion type (point-to-point,
 * line or arc), absolute or relative mode, and an end point and a reference point from the shared
 * teaching-point list, whose entries are text such as a name, '=' and space-separated axis values.
 * Each change of selection parses the chosen text into EndPointArry and RefPointArry and pushes a
 * preview, scaled down by 10, onto the main form's graph. Move parses the text again and sends the
 * matching command to the robot, showing any nonzero return code in a message box. Closing hides
 * the form, so the same instance, its robot and its selections stay in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    public class FormManualOperation : System.Windows.Forms.Form
    {
        private int PreJ1Left;
        private int PreJ2Left;
        private int PreJ3Left;
        private int PreJ4Left;
        SCARA robot = new SCARA();
        /// <summary>
        /// Holds the editor opened by btn_PointSetup_Click; each click creates a new instance and
        /// overwrites this field.
        /// </summary>
        private FormTeachingPoint frmTeachingPoint;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lbl_EndPoint;
        private System.Windows.Forms.ComboBox cmb_EndPoint;
        private System.Windows.Forms.Label lbl_RefPoint;
        private System.Windows.Forms.ComboBox cmb_RefPoint;
        private System.Windows.Forms.Button btn_Move;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.GroupBox gb_ArcDir;
        private System.Windows.Forms.RadioButton rdo_CCW;
        private System.Windows.Forms.RadioButton rdo_CW;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdo_Arc;
        private System.Windows.Forms.RadioButton rdo_Line;
        private System.Windows.Forms.RadioButton rdo_PTP;
        private System.Windows.Forms.Button btn_PointSetup;
        /// <summary>
        /// One value per device axis, filled by ParseEndPoint.
        /// </summary>
        private double[] EndPointArry = new double[GlobalVar.deviceAxisCount];
        /// <summary>
        /// Holds the three reference-point values filled by ParseRefPoint.
        /// </summary>
        private double[] RefPointArry = new double[3];
        private System.Windows.Forms.GroupBox groupBox12;
        private RadioButton rdo_RbRelative;
        private RadioButton rdo_RbAbsolute;
        private PictureBox pictureBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The robot passed in replaces the one made by the field initializer; all motion commands
        /// go through it.
        /// </summary>
        public FormManualOperation(SCARA m_Robot)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            robot = m_Robot;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal; the finalizer path passes false
            // and skips them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each radio button's default Checked value is set before its CheckedChanged handler is
        /// attached, and no combo index is set here, so building the form raises none of this
        /// class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManualOperation));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbl_EndPoint = new System.Windows.Forms.Label();
            this.cmb_EndPoint = new System.Windows.Forms.ComboBox();
            this.lbl_RefPoint = new System.Windows.Forms.Label();
            this.cmb_RefPoint = new System.Windows.Forms.ComboBox();
            this.btn_Move = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.gb_ArcDir = new System.Windows.Forms.GroupBox();
            this.rdo_CCW = new System.Windows.Forms.RadioButton();
            this.rdo_CW = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdo_Arc = new System.Windows.Forms.RadioButton();
            this.rdo_Line = new System.Windows.Forms.RadioButton();
            this.rdo_PTP = new System.Windows.Forms.RadioButton();
            this.btn_PointSetup = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rdo_RbRelative = new System.Windows.Forms.RadioButton();
            this.rdo_RbAbsolute = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox4.SuspendLayout();
            this.gb_ArcDir.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbl_EndPoint);
            this.groupBox4.Controls.Add(this.cmb_EndPoint);
            this.groupBox4.Controls.Add(this.lbl_RefPoint);
            this.groupBox4.Controls.Add(this.cmb_RefPoint);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lbl_EndPoint
            // 
            resources.ApplyResources(this.lbl_EndPoint, "lbl_EndPoint");
            this.lbl_EndPoint.Name = "lbl_EndPoint";
            // 
            // cmb_EndPoint
            // 
            this.cmb_EndPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EndPoint.FormattingEnabled = true;
            this.cmb_EndPoint.Items.AddRange(new object[] {
            resources.GetString("cmb_EndPoint.Items"),
            resources.GetString("cmb_EndPoint.Items1"),
            resources.GetString("cmb_EndPoint.Items2")});
            resources.ApplyResources(this.cmb_EndPoint, "cmb_EndPoint");
            this.cmb_EndPoint.Name = "cmb_EndPoint";
            this.cmb_EndPoint.SelectedIndexChanged += new System.EventHandler(this.cmb_EndPoint_SelectedIndexChanged);
            // 
            // lbl_RefPoint
            // 
            resources.ApplyResources(this.lbl_RefPoint, "lbl_RefPoint");
            this.lbl_RefPoint.Name = "lbl_RefPoint";
            // 
            // cmb_RefPoint
            // 
            this.cmb_RefPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_RefPoint, "cmb_RefPoint");
            this.cmb_RefPoint.FormattingEnabled = true;
            this.cmb_RefPoint.Items.AddRange(new object[] {
            resources.GetString("cmb_RefPoint.Items"),
            resources.GetString("cmb_RefPoint.Items1"),
            resources.GetString("cmb_RefPoint.Items2"),
            resources.GetString("cmb_RefPoint.Items3")});
            this.cmb_RefPoint.Name = "cmb_RefPoint";
            this.cmb_RefPoint.SelectedIndexChanged += new System.EventHandler(this.cmb_RefPoint_SelectedIndexChanged);
            // 
            // btn_Move
            // 
            resources.ApplyResources(this.btn_Move, "btn_Move");
            this.btn_Move.Name = "btn_Move";
            this.btn_Move.UseVisualStyleBackColor = true;
            this.btn_Move.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // btn_Stop
            // 
            resources.ApplyResources(this.btn_Stop, "btn_Stop");
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // gb_ArcDir
            // 
            this.gb_ArcDir.Controls.Add(this.rdo_CCW);
            this.gb_ArcDir.Controls.Add(this.rdo_CW);
            resources.ApplyResources(this.gb_ArcDir, "gb_ArcDir");
            this.gb_ArcDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_ArcDir.Name = "gb_ArcDir";
            this.gb_ArcDir.TabStop = false;
            // 
            // rdo_CCW
            // 
            resources.ApplyResources(this.rdo_CCW, "rdo_CCW");
            this.rdo_CCW.Name = "rdo_CCW";
            // 
            // rdo_CW
            // 
            resources.ApplyResources(this.rdo_CW, "rdo_CW");
            this.rdo_CW.Checked = true;
            this.rdo_CW.Name = "rdo_CW";
            this.rdo_CW.TabStop = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdo_Arc);
            this.groupBox3.Controls.Add(this.rdo_Line);
            this.groupBox3.Controls.Add(this.rdo_PTP);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdo_Arc
            // 
            resources.ApplyResources(this.rdo_Arc, "rdo_Arc");
            this.rdo_Arc.Name = "rdo_Arc";
            this.rdo_Arc.UseVisualStyleBackColor = true;
            this.rdo_Arc.CheckedChanged += new System.EventHandler(this.rdo_Arc_CheckedChanged);
            // 
            // rdo_Line
            // 
            resources.ApplyResources(this.rdo_Line, "rdo_Line");
            this.rdo_Line.Name = "rdo_Line";
            this.rdo_Line.UseVisualStyleBackColor = true;
            this.rdo_Line.CheckedChanged += new System.EventHandler(this.rdo_Line_CheckedChanged);
            // 
            // rdo_PTP
            // 
            resources.ApplyResources(this.rdo_PTP, "rdo_PTP");
            this.rdo_PTP.Checked = true;
            this.rdo_PTP.Name = "rdo_PTP";
            this.rdo_PTP.TabStop = true;
            this.rdo_PTP.UseVisualStyleBackColor = true;
            this.rdo_PTP.CheckedChanged += new System.EventHandler(this.rdo_PTP_CheckedChanged);
            // 
            // btn_PointSetup
            // 
            resources.ApplyResources(this.btn_PointSetup, "btn_PointSetup");
            this.btn_PointSetup.Name = "btn_PointSetup";
            this.btn_PointSetup.UseVisualStyleBackColor = true;
            this.btn_PointSetup.Click += new System.EventHandler(this.btn_PointSetup_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdo_RbRelative);
            this.groupBox12.Controls.Add(this.rdo_RbAbsolute);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // rdo_RbRelative
            // 
            resources.ApplyResources(this.rdo_RbRelative, "rdo_RbRelative");
            this.rdo_RbRelative.Name = "rdo_RbRelative";
            // 
            // rdo_RbAbsolute
            // 
            resources.ApplyResources(this.rdo_RbAbsolute, "rdo_RbAbsolute");
            this.rdo_RbAbsolute.Checked = true;
            this.rdo_RbAbsolute.Name = "rdo_RbAbsolute";
            this.rdo_RbAbsolute.TabStop = true;
            this.rdo_RbAbsolute.CheckedChanged += new System.EventHandler(this.rdo_RbAbsolute_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FormManualOperation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btn_Move);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.gb_ArcDir);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btn_PointSetup);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManualOperation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormManualOperation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormManualOperation_FormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gb_ArcDir.ResumeLayout(false);
            this.gb_ArcDir.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Acts only when this button becomes checked; the event from the button being unchecked is
        /// ignored, so each switch refreshes once. PTP and line motion use no reference point or
        /// arc direction.
        /// </summary>
        private void rdo_PTP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdo_PTP.Checked == true)
            {
                gb_ArcDir.Enabled = false;
                lbl_RefPoint.Enabled = false;
                cmb_RefPoint.Enabled = false;
                cmb_RefPoint.BackColor = Color.LightGray;
                pictureBox1.Image = Properties.Resources.PTP;
                // Called after cmb_RefPoint is disabled, so the refresh hides the reference marker
                // instead of drawing it.
                UpdateDrawPointParams();
            }
        }

        /// <summary>
        /// Does the same as the PTP handler and differs only in the preview image.
        /// </summary>
        private void rdo_Line_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdo_Line.Checked == true)
            {
                gb_ArcDir.Enabled = false;
                lbl_RefPoint.Enabled = false;
                cmb_RefPoint.Enabled = false;
                cmb_RefPoint.BackColor = Color.LightGray;
                pictureBox1.Image = Properties.Resources.Line;
                UpdateDrawPointParams();
            }
        }

        /// <summary>
        /// Only arc motion needs a reference point and a direction, so those controls are enabled
        /// only here.
        /// </summary>
        private void rdo_Arc_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdo_Arc.Checked == true)
            {
                gb_ArcDir.Enabled = true;
                lbl_RefPoint.Enabled = true;
                cmb_RefPoint.Enabled = true;
                cmb_RefPoint.BackColor = Color.Gold;
                pictureBox1.Image = Properties.Resources.Arc;
                // Called after cmb_RefPoint is enabled, so the refresh parses and draws the
                // reference point as well.
                UpdateDrawPointParams();
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder items with the shared teaching-point list. Defaults
        /// to the first point as reference and the second as end, so at least two points must exist
        /// or setting SelectedIndex throws.
        /// </summary>
        private void FormManualOperation_Load(object sender, System.EventArgs e)
        {
            cmb_EndPoint.Items.Clear();
            cmb_RefPoint.Items.Clear();

            // Both lists are filled from the same source in the same order, so an index means the
            // same point in either list.
            foreach (string s in GlobalVar.l_strTeachingPoint)
            {
                cmb_RefPoint.Items.Add(s);
                cmb_EndPoint.Items.Add(s);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which already refreshes the graph
            // preview.
            cmb_RefPoint.SelectedIndex = 0;
            // The end list is set after the reference list, so its refresh runs once both
            // selections exist.
            cmb_EndPoint.SelectedIndex = 1;

            // Init
            cmb_EndPoint.BackColor = Color.DarkOrange;

            // The reference list's colour follows its enabled state: gold when selectable, grey
            // when not.
            if (cmb_RefPoint.Enabled)
            {
                cmb_RefPoint.BackColor = Color.Gold;
            }
            else
            {
                cmb_RefPoint.BackColor = Color.LightGray;
            }
            // Set directly because rdo_PTP starts checked and its handler never ran to load this
            // image.
            pictureBox1.Image = Properties.Resources.PTP;
        }
        /// <summary>
        /// Copies the chosen points onto the main graph, scaled down by 10. In relative mode the
        /// offset is added to the current command position first, e.g. end X 100 with current X 50
        /// draws at (100 + 50) / 10 = 15.
        /// </summary>
        public void UpdateDrawPointParams()
        {
            // Has four slots to match the count passed to GetCmdPosition. Only the first two
            // values are used in the preview.
            double[] m_PositionCurrent = new double[4];

            // The parse result is not checked; if parsing stops early, the array keeps values from
            // the last successful parse.
            if (cmb_EndPoint.Enabled)
            {
                ParseEndPoint();
                if (rdo_RbAbsolute.Checked)
                {
                    // Only the first two values reach the graph, each divided by 10. For example,
                    // 250 is drawn at 25.
                    GlobalVar.frmScara.myGraph1.EndPoint[0] = EndPointArry[0] / 10;
                    GlobalVar.frmScara.myGraph1.EndPoint[1] = EndPointArry[1] / 10;
                }
                else
                {
                    robot.GetCmdPosition(m_PositionCurrent, 4);
                    GlobalVar.frmScara.myGraph1.EndPoint[0] = (EndPointArry[0] + m_PositionCurrent[0]) / 10;
                    GlobalVar.frmScara.myGraph1.EndPoint[1] = (EndPointArry[1] + m_PositionCurrent[1]) / 10;
                }
                GlobalVar.frmScara.myGraph1.EnableDrawEndPoint = true;
            }
            else
            {
                GlobalVar.frmScara.myGraph1.EnableDrawEndPoint = false;
            }
            // The reference list is disabled in PTP and line modes, so the reference marker is
            // switched off there.
            if (cmb_RefPoint.Enabled)
            {
                ParseRefPoint();
                if (rdo_RbAbsolute.Checked)
                {
                    GlobalVar.frmScara.myGraph1.RefPoint[0] = RefPointArry[0] / 10;
                    GlobalVar.frmScara.myGraph1.RefPoint[1] = RefPointArry[1] / 10;
                }
                else
                {
                    // The position is read again here, so the reference point is offset from a
                    // fresh value and not from the one read for the end point.
                    robot.GetCmdPosition(m_PositionCurrent, 4);
                    GlobalVar.frmScara.myGraph1.RefPoint[0] = ((double)(RefPointArry[0] + m_PositionCurrent[0])) / 10;
                    GlobalVar.frmScara.myGraph1.RefPoint[1] = ((double)(RefPointArry[1] + m_PositionCurrent[1])) / 10;
                }
                GlobalVar.frmScara.myGraph1.EnableDrawRefPoint = true;
            }
            else
            {
                GlobalVar.frmScara.myGraph1.EnableDrawRefPoint = false;
            }
        }
        /// <summary>
        /// Reloads both lists after the teaching-point editor may have changed them. The previous
        /// choices are restored by text if they still exist; otherwise the load-time defaults are
        /// used, but only when there are enough items.
        /// </summary>
        public void UpdatePoint()
        {
            // The texts are saved first because clearing Items also clears the current selection.
            string strRefPoint = cmb_RefPoint.Text;
            string strEndPoint = cmb_EndPoint.Text;

            cmb_RefPoint.Items.Clear();
            cmb_EndPoint.Items.Clear();

            foreach (string s in GlobalVar.l_strTeachingPoint)
            {
                cmb_RefPoint.Items.Add(s);
                cmb_EndPoint.Items.Add(s);
            }
            // Setting Text on a drop-down list selects the matching item, and the change of index
            // raises SelectedIndexChanged, which redraws the preview.
            if (cmb_RefPoint.Items.Contains(strRefPoint))
            {
                cmb_RefPoint.Text = strRefPoint;
            }
            else if (cmb_RefPoint.Items.Count > 0)
            {
                cmb_RefPoint.SelectedIndex = 0;
            }
            if (cmb_EndPoint.Items.Contains(strEndPoint))
            {
                cmb_EndPoint.Text = strEndPoint;
            }
            else if (cmb_EndPoint.Items.Count > 1)
            {
                // Index 1 needs at least two items. With only one point the end list is left with
                // no selection.
                cmb_EndPoint.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// The editor is modal, so UpdatePoint runs only after it closes and sees the edited list.
        /// </summary>
        private void btn_PointSetup_Click(object sender, System.EventArgs e)
        {
            frmTeachingPoint = new FormTeachingPoint();
            frmTeachingPoint.ShowDialog();
            UpdatePoint();
        }
        bool ParseEndPoint()
        {
            string strEndPoint = cmb_EndPoint.Text;
            int index = 0;

            // Everything up to and including the first '=' is the point's name and is dropped.
            index = strEndPoint.IndexOf('=');
            if (index == -1)
            {
                return false;
            }
            if (index != -1)
            {
                strEndPoint = strEndPoint.Substring(index + 1);
            }

            for (ushort i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                strEndPoint = strEndPoint.TrimStart(' ');
                index = strEndPoint.IndexOf(' ');

                if (index == -1)
                {
                    // With no space left, only the final axis may take the rest of the string; any
                    // earlier axis means there are too few values.
                    if (i != (GlobalVar.deviceAxisCount - 1))
                    {
                        return false;
                    }
                    // last axis
                    string tmp = strEndPoint;
                    EndPointArry[i] = Convert.ToDouble(tmp);
                }
                else
                {
                    string str = strEndPoint.Substring(0, index);
                    EndPointArry[i] = Convert.ToDouble(str);
                    strEndPoint = strEndPoint.Substring(index + 1); ;
                }
            }
            return true;
        }
        /// <summary>
        /// Same format as ParseEndPoint, but only the first three values are read into
        /// RefPointArry.
        /// </summary>
        bool ParseRefPoint()
        {
            string strRefPoint = cmb_RefPoint.Text;
            int index = 0;

            index = strRefPoint.IndexOf('=');
            if (index == -1)
            {
                return false;
            }
            if (index != -1)
            {
                strRefPoint = strRefPoint.Substring(index + 1);
            }
            // The loop is fixed at three, so any values after the third are ignored.
            for (ushort i = 0; i < 3; i++)
            {
                strRefPoint = strRefPoint.TrimStart(' ');
                index = strRefPoint.IndexOf(' ');

                if (index == -1)
                {
                    if (i != (GlobalVar.deviceAxisCount - 1))
                    {
                        return false;
                    }
                    // last axis
                    string tmp = strRefPoint;
                    RefPointArry[i] = Convert.ToDouble(tmp);
                }
                else
                {
                    string str = strRefPoint.Substring(0, index);
                    RefPointArry[i] = Convert.ToDouble(str);
                    strRefPoint = strRefPoint.Substring(index + 1); ;
                }
            }
            return true;
        }
        /// <summary>
        /// In relative mode the parsed values are offsets from the current position, not targets.
        /// </summary>
        void MovePTP()
        {
            uint ret = 0;
            string ErrMsg = "";

            // Nothing is sent and no message is shown when the end text cannot be parsed.
            if (!ParseEndPoint()) { return; }
            if (rdo_RbAbsolute.Checked == true)
            {
                // deviceAxisCount is passed by ref, so the library call is able to write to the
                // shared global count.
                ret = robot.MoveDirectAbs(EndPointArry, ref GlobalVar.deviceAxisCount);
            }
            else
            {
                ret = robot.MoveDirectRel(EndPointArry, ref GlobalVar.deviceAxisCount);
            }

            // A nonzero return is an error code, shown in hex with its text.
            if (ret != 0)
            {
                ErrMsg = GlobalVar.GetErrorMessage(ret);
                // Convert.ToString(ret, 16) gives lowercase hex without padding; for example, 255
                // appears as 0xff.
                MessageBox.Show("PTP movement failed with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrMsg,
                    "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        void MoveLine()
        {
            uint ret = 0;
            string ErrMsg = "";

            if (!ParseEndPoint()) { return; }
            if (rdo_RbAbsolute.Checked == true)
            {
                ret = robot.MoveLineAbs(EndPointArry, ref GlobalVar.deviceAxisCount);
            }
            else
            {
                ret = robot.MoveLineRel(EndPointArry, ref GlobalVar.deviceAxisCount);
            }
            if (ret != 0)
            {
                ErrMsg = GlobalVar.GetErrorMessage(ret);
                MessageBox.Show("Line movement failed with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrMsg,
                    "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// The reference point is passed before the end point. The last argument is 0 for clockwise
        /// and 1 for counter-clockwise.
        /// </summary>
        void MoveArc()
        {
            uint ret = 0;
            string ErrMsg = "";

            if (!ParseEndPoint()) { return; }
            // Unlike the end point, a reference parse that stops early does not cancel the move.
            ParseRefPoint();
            if (rdo_RbAbsolute.Checked == true)
            {
                // The direction radio buttons are read here, even when the arc group is disabled,
                // but this path is reached only when Arc is checked.
                if (rdo_CW.Checked == true)
                {
                    ret = robot.MoveArcAbs_3P(RefPointArry, EndPointArry, ref GlobalVar.deviceAxisCount, 0);
                }
                else
                {
                    ret = robot.MoveArcAbs_3P(RefPointArry, EndPointArry, ref GlobalVar.deviceAxisCount, 1);
                }
            }
            else
            {
                if (rdo_CW.Checked == true)
                {
                    ret = robot.MoveArcRel_3P(RefPointArry, EndPointArry, ref GlobalVar.deviceAxisCount, 0);
                }
                else
                {
                    ret = robot.MoveArcRel_3P(RefPointArry, EndPointArry, ref GlobalVar.deviceAxisCount, 1);
                }
            }

            if (ret != 0)
            {
                ErrMsg = GlobalVar.GetErrorMessage(ret);
                MessageBox.Show("Arc movement failed with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrMsg,
                    "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        private void btn_Move_Click(object sender, System.EventArgs e)
        {
            // The three buttons share groupBox3, so exactly one of these branches runs once the
            // form has been built.
            if (rdo_PTP.Checked == true)
            {
                MovePTP();
            }
            else if (rdo_Line.Checked == true)
            {
                MoveLine();
            }
            else if (rdo_Arc.Checked == true)
            {
                MoveArc();
            }
        }

        private void btn_Stop_Click(object sender, System.EventArgs e)
        {
            uint ret = 0;
            string ErrMsg = "";

            // Called whichever motion type is selected, with no axis or point arguments.
            ret = robot.StopDec();
            if (ret != 0)
            {
                ErrMsg = GlobalVar.GetErrorMessage(ret);
                MessageBox.Show("Stop movement failed with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrMsg,
                    "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Stores the current command position as a new teaching point named P(count + 1), e.g.
        /// "P3=" followed by the axis values. Each value is followed by two spaces, which is the
        /// layout ParseEndPoint splits.
        /// </summary>
        private void btn_AddPoint_Click(object sender, System.EventArgs e)
        {
            uint ret = 0;
            string ErrMsg = "";
            double[] Position = new double[4];

            // The count read comes from the shared axis count, while Position always has four
            // slots.
            ret = robot.GetCmdPosition(Position, GlobalVar.deviceAxisCount);
            if (ret != 0)
            {
                ErrMsg = GlobalVar.GetErrorMessage(ret);
                MessageBox.Show("Get command position failed with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrMsg,
                    "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string strPos = "";
            for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
            {
                // Each value is formatted with the shared decimal format string and followed by
                // two spaces, which the parsers skip over as a separator.
                strPos = strPos + Position[i].ToString(GlobalVar.strPosDecimalNum) + "  ";
            }
            int iPointCnt = GlobalVar.l_strTeachingPoint.Count;
            // The number comes from the list's current size; for example, with two points stored
            // the new name is P3.
            strPos = "P" + (iPointCnt + 1).ToString() + "=" + strPos;
            // The duplicate check compares the whole string, name included.
            if (!GlobalVar.l_strTeachingPoint.Contains(strPos))
            {
                GlobalVar.l_strTeachingPoint.Add(strPos);
            }
        }

        /// <summary>
        /// Closing only hides the form and cancels the close, so the same instance and its
        /// selections are reused. The graph markers are turned off first so no stale end or
        /// reference point stays drawn.
        /// </summary>
        private void FormManualOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalVar.frmScara.myGraph1.EnableDrawRefPoint = false;
            GlobalVar.frmScara.myGraph1.EnableDrawEndPoint = false;
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Also fires when code sets SelectedIndex or Text, as in FormManualOperation_Load and
        /// UpdatePoint, so those changes redraw the preview too.
        /// </summary>
        private void cmb_RefPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDrawPointParams();
        }

        private void cmb_EndPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDrawPointParams();
        }

        /// <summary>
        /// Absolute and relative share one group, so this handler fires on either change and is
        /// enough to refresh the preview for both.
        /// </summary>
        private void rdo_RbAbsolute_CheckedChanged(object sender, EventArgs e)
        {
            // Each switch raises this once for the button that is unchecked and once for the one
            // that is checked, so the preview is recomputed twice.
            UpdateDrawPointParams();
        }
    }
}
