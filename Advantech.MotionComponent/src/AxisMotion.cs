/*
 * Drives one motion axis from a small WinForms panel. The user picks a motion mode and a movement
 * type, enters a distance and a wait time, then presses a direction button. Clicking a mode radio
 * runs motionMode_Selected, which calls a static Init method to enable only the inputs that mode
 * reads. The Go buttons call AxisMove for point-to-point, continuous and homing moves, or start a
 * DoWork thread per physical axis for back-and-forth, while JOG swaps their Click handlers for
 * press and release handlers. State is shared through m_AxisMotionComs, which the constructor
 * fills with control references and the click handlers update with the axis and direction;
 * m_ThreadArray lets Stop, Dispose and repeated clicks find the worker.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Text.RegularExpressions;
using System.Threading;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary> 
    /// Overview description of the Axis Motion Component. 
    /// </summary>
    [ToolboxBitmap(typeof(AxisMotion), "Resources.AxisMotion.bmp"), Designer(typeof(MyButtonDesigner)), DefaultProperty("Axis")]
    public class AxisMotion : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until Axis is assigned, so each event handler that touches the axis checks it
        /// for null before use.
        /// </summary>
        private Axis m_Axis;
        /// <summary>
        /// This AxisMotion belongs to which axis
        /// </summary>
        [Description("This AxisMotion belongs to which axis."), Category("System")]
        public Axis Axis
        {
            get { return m_Axis; }
            // The worker thread reads the axis from m_AxisMotionComs, so the copy there must
            // follow every assignment.
            set { m_Axis = value; m_AxisMotionComs.axis = m_Axis; }
        }
        /// <summary>
        /// One worker slot per physical axis, indexed by PhyID. A PhyID of 8 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        private Thread[] m_ThreadArray = new Thread[8];

        /// <summary>
        /// Defaults to false, and the text boxes' Enter and Click handlers pass it to
        /// GlobalCS.NumKeyPad_Double together with the sender.
        /// </summary>
        private bool m_ShowNumKeypad;
        /// <summary>
        /// If it is true, then when click the TextBox, a numeric-keypad form will show up
        /// </summary>
        [DefaultValue(typeof(Boolean), "false"), Description("If it is true, then when click the TextBox, a numeric-keypad form will show up."), Category("Behavior")]
        public bool ShowNumKeypad
        {
            get { return m_ShowNumKeypad; }
            set { m_ShowNumKeypad = value; }
        }

        /// <summary>
        /// Filled once in the constructor with control references; the click handlers also write
        /// axis and direction into it before it is handed to the static helpers or started as the
        /// worker's argument.
        /// </summary>
        private AXISMOTION_COMS m_AxisMotionComs;
        /// <summary>
        /// Stays null unless components are added to it, and Dispose releases it only when it is
        /// non-null.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private TextBox txtDistance;
        private Label label2;
        private TextBox txtWaitTime;
        private Label label3;
        private ComboBox cmbHomeMode;
        /// <summary>
        /// motionMode_Selected walks this group's Controls to find the checked mode, so what is
        /// added here decides what it can dispatch.
        /// </summary>
        private GroupBox grpMotionMode;
        private RadioButton rdoJOG;
        private RadioButton rdoHoming;
        private RadioButton rdoContinue;
        private RadioButton rdoPtoP;
        private Label label4;
        private Label label5;
        private RadioButton rdoBackAndForth;
        private GroupBox groupBox2;
        private RadioButton rdoRelative;
        private RadioButton rdoAbsolute;
        private Button btnGoNegative;
        private Button btnGoPositive;
        private Button btnReset;
        private Button btnStop;
        private Button btnSpeedChart;

        /// <summary>
        /// The designer code runs first, so every control the later lines reference already exists.
        /// </summary>
        public AxisMotion()
        {
            InitializeComponent();
            // The Go click handlers are attached here rather than in the designer code because
            // rdoJOG_CheckedChanged removes and re-adds them.
            rdoPtoP.Click += new EventHandler(motionMode_Selected);
            rdoContinue.Click += new EventHandler(motionMode_Selected);
            rdoHoming.Click += new EventHandler(motionMode_Selected);
            rdoJOG.Click += new EventHandler(motionMode_Selected);
            rdoBackAndForth.Click += new EventHandler(motionMode_Selected);
            btnGoPositive.Click += new EventHandler(btnGoPositive_Click);
            btnGoNegative.Click += new EventHandler(btnGoNegative_Click);

            // Index order is relied on by the static helpers. txtName holds 0 = distance and 1 =
            // wait time. rdoName holds 0..4 = PtoP, Continue, Homing, JOG, BackAndForth, then 5 =
            // Absolute and 6 = Relative.
            m_AxisMotionComs.txtName = new TextBox[2];
            m_AxisMotionComs.txtName[0] = txtDistance;
            m_AxisMotionComs.txtName[1] = txtWaitTime;
            m_AxisMotionComs.cmbHomeMode = cmbHomeMode;
            m_AxisMotionComs.rdoName = new RadioButton[7];
            m_AxisMotionComs.rdoName[0] = rdoPtoP;
            m_AxisMotionComs.rdoName[1] = rdoContinue;
            m_AxisMotionComs.rdoName[2] = rdoHoming;
            m_AxisMotionComs.rdoName[3] = rdoJOG;
            m_AxisMotionComs.rdoName[4] = rdoBackAndForth;
            m_AxisMotionComs.rdoName[5] = rdoAbsolute;
            m_AxisMotionComs.rdoName[6] = rdoRelative;
            // A selected index guarantees the Homing cast never sees -1. DropDownList style keeps
            // the user from clearing it.
            if (cmbHomeMode.Items.Count > 0)
                cmbHomeMode.SelectedIndex = 0;
            // The designer checks rdoPtoP by default, so the inputs are set to match that mode
            // without any click.
            InitPtoP(m_AxisMotionComs);
        }

        /// <summary>
        /// disposing is false on the finalizer path, where only the thread cleanup and the base
        /// call run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Back-and-forth threads loop without end, so they are aborted here to keep them from
            // outliving the control.
            foreach (Thread thread in m_ThreadArray)
            {
                if (thread != null)
                {
                    if (thread.ThreadState == ThreadState.Running || thread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        thread.Abort();
                    }
                }
            }
            // Runs after the thread cleanup, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region AxisMotion Methods
        /// <summary>
        /// Each Init method enables only the inputs its mode reads. Distance and Absolute/Relative
        /// are used by PtoP and back-and-forth, wait time only by back-and-forth, and home mode
        /// only by homing.
        /// </summary>
        internal static void InitPtoP(AXISMOTION_COMS data)
        {
            data.txtName[0].Enabled = true;
            data.txtName[1].Enabled = false;
            data.cmbHomeMode.Enabled = false;
            data.rdoName[5].Enabled = true;
            data.rdoName[6].Enabled = true;
        }
        /// <summary>
        /// Continuous motion takes only a direction from the Go button, so every input is disabled.
        /// </summary>
        internal static void InitContinue(AXISMOTION_COMS data)
        {
            data.txtName[0].Enabled = false;
            data.txtName[1].Enabled = false;
            data.cmbHomeMode.Enabled = false;
            data.rdoName[5].Enabled = false;
            data.rdoName[6].Enabled = false;
        }
        /// <summary>
        /// Homing reads only the combo index plus the button's direction.
        /// </summary>
        internal static void InitHoming(AXISMOTION_COMS data)
        {
            data.txtName[0].Enabled = false;
            data.txtName[1].Enabled = false;
            data.cmbHomeMode.Enabled = true;
            data.rdoName[5].Enabled = false;
            data.rdoName[6].Enabled = false;
        }
        /// <summary>
        /// Same layout as Continue, because JOG moves only while a Go button is held.
        /// </summary>
        internal static void InitJOG(AXISMOTION_COMS data)
        {
            data.txtName[0].Enabled = false;
            data.txtName[1].Enabled = false;
            data.cmbHomeMode.Enabled = false;
            data.rdoName[5].Enabled = false;
            data.rdoName[6].Enabled = false;
        }
        /// <summary>
        /// The only mode that enables all four inputs except home mode, because DoWork reads
        /// distance, wait time and the Absolute radio.
        /// </summary>
        internal static void InitBackAndForth(AXISMOTION_COMS data)
        {
            data.txtName[0].Enabled = true;
            data.txtName[1].Enabled = true;
            data.cmbHomeMode.Enabled = false;
            data.rdoName[5].Enabled = true;
            data.rdoName[6].Enabled = true;
        }
        /// <summary>
        /// If the slot's thread is still running or sleeping, the call returns, so repeated clicks
        /// never start a second loop for the same axis. The new thread is written back through ref
        /// so Stop and Dispose can find it.
        /// </summary>
        internal static void BackandForthThread(ref Thread thread, AXISMOTION_COMS data)
        {
            // A slot holds null until the first back-and-forth start for that axis.
            if (thread != null)
            {
                if (thread.ThreadState == ThreadState.Running || thread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    return;
                }
            }
            // The thread runs the static DoWork, so everything the loop needs reaches it through
            // data rather than through instance fields.
            thread = new Thread(DoWork);
            // Start hands data to DoWork as its object argument.
            if (thread.ThreadState == ThreadState.Unstarted)
                thread.Start(data);
        }
        /// <summary>
        /// Lets DoWork read text boxes from the worker thread. Invoke blocks until the delegate has
        /// run on the UI thread, so text is set before it is returned. A call that is already on
        /// the UI thread reads Text directly.
        /// </summary>
        private static string ReadText(Control control)
        {
            if (!control.InvokeRequired)
                return control.Text;
            string text = null;
            control.Invoke(new MethodInvoker(delegate { text = control.Text; }));
            return text;
        }
        /// <summary>
        /// Worker loop for back-and-forth. It alternates an outbound and a return move, waiting
        /// msToSleep between them. It runs until the device handle becomes zero or the thread is
        /// aborted.
        /// </summary>
        internal static void DoWork(object obj)
        {
            // The cast matches the object passed to thread.Start in BackandForthThread.
            AXISMOTION_COMS data = (AXISMOTION_COMS)obj;
            // Direction, distance and wait time are captured once. Edits made while the loop runs
            // have no effect until it is restarted.
            int direction = data.direction;
            Axis axis = data.axis;
            // Filled by GetState on each pass of the loop.
            ushort state = 0;

            // Validation runs on the worker thread. On bad input the thread ends without moving
            // the axis.
            string distanceText = ReadText(data.txtName[0]);
            string waitText = ReadText(data.txtName[1]);
            // An empty string is rejected before the pattern is tried, and the message box is
            // raised from the worker thread.
            if (distanceText == "" || !Regex.IsMatch(distanceText, GlobalCS.regularToDouble))
            {
                MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            if (waitText == "" || !Regex.IsMatch(waitText, GlobalCS.regularToUInt))
            {
                MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            double distance = Convert.ToDouble(distanceText);
            // If the pattern accepts digits beyond int range, Convert.ToInt32 throws
            // OverflowException here.
            int msToSleep = Convert.ToInt32(waitText);
            // bHandled false means the next move is outbound, and true means it is the return.
            // bFirst marks that the first outbound move has been issued. With distance 10000,
            // direction 0, Relative and wait 1000, the moves are MoveRel(10000) at once, then
            // after 1000 ms MoveRel(-10000), then after 1000 ms MoveRel(10000), and so on.
            bool bHandled = false;
            bool bFirst = false;
            // The condition is checked again on every pass, so a device handle that becomes zero
            // ends the loop after the current pass.
            while (axis.MotionDevice.Handle != System.IntPtr.Zero)
            {
                // While the reported state is not 1, no move is issued and the loop polls again.
                axis.GetState(ref state);
                // Moves are issued only while GetState reports 1. Each pass through the branch
                // issues exactly one move, and bHandled flips to choose the next one.
                if (state == 1)
                {
                    if (!bHandled)
                    {
                        // The first outbound move starts without waiting. Every later outbound
                        // move waits first, so a cycle is go, wait, return, wait, go.
                        if (bFirst)
                        {
                            Thread.Sleep(msToSleep);
                        }
                        else
                        {
                            bFirst = true;
                        }
                        // The Absolute radio is read again before every move, so switching it
                        // during a run changes the following moves.
                        if (data.rdoName[5].Checked)
                        {
                            // The factor -2 * direction + 1 maps direction 0 to +1 and 1 to -1.
                            // With distance 10000 and direction 1 the move is -10000.
                            axis.MoveAbs(distance * (-2 * direction + 1));
                        }
                        else
                        {
                            axis.MoveRel(distance * (-2 * direction + 1));
                        }
                        bHandled = true;
                    }
                    else
                    {
                        Thread.Sleep(msToSleep);
                        if (data.rdoName[5].Checked)
                        {
                            // In absolute mode this targets the mirrored position. With distance
                            // 10000 and direction 0 the axis swings between 10000 and -10000. In
                            // relative mode it simply undoes the outbound move.
                            axis.MoveAbs(distance * (-2 * direction + 1) * -1);
                        }
                        else
                        {
                            axis.MoveRel(distance * (-2 * direction + 1) * -1);
                        }
                        bHandled = false;
                    }
                    // A 10 ms pause after each issued move, before the state is polled again.
                    Thread.Sleep(10);
                }
            }
        }
        /// <summary>
        /// Moves are issued only from the READY state, and other states are ignored without a
        /// message. JOG and back-and-forth never reach this method's branches because the callers
        /// route them elsewhere.
        /// </summary>
        internal static void AxisMove(Axis axis, ushort direction, AXISMOTION_COMS data)
        {
            // Callers run on the UI thread, so the Text reads below need no Invoke.
            if (axis.State != AxisState.STA_AX_READY)
            {
                return;
            }
            if (data.rdoName[0].Checked)
            {
                // Same empty-string and pattern check as DoWork, but a rejection here only skips
                // this one move.
                if (data.txtName[0].Text == "" || !Regex.IsMatch(data.txtName[0].Text, GlobalCS.regularToDouble))
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (data.rdoName[5].Checked)
                {
                    // direction is 0 or 1, so the factor is +1 or -1. With text "500", direction 1
                    // and Absolute, the target is -500.
                    axis.MoveAbs(Convert.ToDouble(data.txtName[0].Text) * (-2 * direction + 1));
                }
                else
                {
                    axis.MoveRel(Convert.ToDouble(data.txtName[0].Text) * (-2 * direction + 1));
                }
            }
            else if (data.rdoName[1].Checked)
            {
                // The raw 0 or 1 is passed through; here the sign factor is not applied.
                axis.MoveVel(direction);
            }
            else if (data.rdoName[2].Checked)
            {
                // The combo index is sent as the home mode number, so the list order decides which
                // mode is requested.
                axis.Home((uint)data.cmbHomeMode.SelectedIndex, direction);
            }
        }
        #endregion

        #region AxisMotion Events
        /// <summary>
        /// Hooked to the Click of all five mode radios in the constructor, so it runs after the
        /// clicked radio has become checked.
        /// </summary>
        private void motionMode_Selected(object sender, EventArgs e)
        {
            // Every child of grpMotionMode must be a RadioButton, or the cast in foreach throws.
            foreach (RadioButton rdo in grpMotionMode.Controls)
            {
                if (rdo.Checked)
                {
                    // Dispatch is keyed on control names, so renaming a radio button silently
                    // skips its case.
                    switch (rdo.Name)
                    {
                        case "rdoPtoP":
                            {
                                InitPtoP(m_AxisMotionComs);
                                break;
                            }
                        case "rdoContinue":
                            {
                                InitContinue(m_AxisMotionComs);
                                break;
                            }
                        case "rdoHoming":
                            {
                                InitHoming(m_AxisMotionComs);
                                break;
                            }
                        case "rdoJOG":
                            {
                                InitJOG(m_AxisMotionComs);
                                break;
                            }
                        case "rdoBackAndForth":
                            {
                                InitBackAndForth(m_AxisMotionComs);
                                break;
                            }
                    }
                    // Only one radio in the group can be checked, so the search stops at the first
                    // checked one.
                    break;
                }
            }
        }
        /// <summary>
        /// All four keypad handlers call the same helper with the box that raised the event.
        /// </summary>
        private void txtDistance_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtWaitTime_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtDistance_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        private void txtWaitTime_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        /// <summary>
        /// Direction 0 is the positive side, which gives a +1 factor in the move formulas.
        /// </summary>
        private void btnGoPositive_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
                return;
            ushort direction = 0;
            // Every mode except back-and-forth goes through AxisMove, and that method applies its
            // own READY check.
            if (!rdoBackAndForth.Checked)
            {
                AxisMove(m_Axis, direction, m_AxisMotionComs);
                return;
            }
            // Direction is stored before the thread starts because DoWork reads it from the shared
            // structure.
            if (m_Axis.State == AxisState.STA_AX_READY)
            {
                m_AxisMotionComs.direction = direction;
                // The array element is passed by ref, so the thread that BackandForthThread
                // creates is stored in the slot for this axis.
                BackandForthThread(ref m_ThreadArray[(int)m_Axis.PhyID], m_AxisMotionComs);
            }
        }

        /// <summary>
        /// Mirror of btnGoPositive_Click with direction 1, which gives the -1 factor.
        /// </summary>
        private void btnGoNegative_Click(object sender, EventArgs e)
        {
            if (m_Axis == null || m_Axis.Handle == IntPtr.Zero)
                return;
            ushort direction = 1;
            if (!rdoBackAndForth.Checked)
            {
                AxisMove(m_Axis, direction, m_AxisMotionComs);
                return;
            }
            if (m_Axis.State == AxisState.STA_AX_READY)
            {
                m_AxisMotionComs.direction = direction;
                BackandForthThread(ref m_ThreadArray[(int)m_Axis.PhyID], m_AxisMotionComs);
            }
        }
        /// <summary>
        /// JOG swaps Click for MouseDown/MouseUp. Pressing starts a velocity move, and releasing
        /// stops it through btnStop_Click. Removing a newly created delegate works because
        /// delegates compare by target and method.
        /// </summary>
        private void rdoJOG_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when JOG becomes checked and when it is unchecked, so the
            // else branch restores Click on the way out. The Click handlers never run in JOG mode,
            // so AxisMove never sees it.
            if (rdoJOG.Checked)
            {
                btnGoPositive.MouseDown += new MouseEventHandler(btnGoPositive_MouseDown);
                btnGoNegative.MouseDown += new MouseEventHandler(btnGoNegative_MouseDown);
                btnGoPositive.MouseUp += new MouseEventHandler(motionJOG_Stop);
                btnGoNegative.MouseUp += new MouseEventHandler(motionJOG_Stop);
                btnGoPositive.Click -= new EventHandler(btnGoPositive_Click);
                btnGoNegative.Click -= new EventHandler(btnGoNegative_Click);
            }
            else
            {
                btnGoPositive.MouseDown -= new MouseEventHandler(btnGoPositive_MouseDown);
                btnGoNegative.MouseDown -= new MouseEventHandler(btnGoNegative_MouseDown);
                btnGoPositive.MouseUp -= new MouseEventHandler(motionJOG_Stop);
                btnGoNegative.MouseUp -= new MouseEventHandler(motionJOG_Stop);
                btnGoPositive.Click += new EventHandler(btnGoPositive_Click);
                btnGoNegative.Click += new EventHandler(btnGoNegative_Click);
            }
        }

        /// <summary>
        /// Unlike AxisMove, there is no READY check; the press sends MoveVel as long as the axis
        /// exists and has a handle.
        /// </summary>
        private void btnGoPositive_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
                m_Axis.MoveVel(0);
        }

        private void btnGoNegative_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
                m_Axis.MoveVel(1);
        }

        /// <summary>
        /// btnStop_Click never reads its arguments, so null is passed for both.
        /// </summary>
        private void motionJOG_Stop(object sender, MouseEventArgs e)
        {
            btnStop_Click(null, null);
        }

        /// <summary>
        /// StopDec is sent first in every mode. The thread handling below applies only when a
        /// back-and-forth worker exists for this axis.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
                m_Axis.StopDec();
            // m_Axis is checked for null again because the StopDec call above was skipped when the
            // handle was zero.
            if (m_Axis == null)
                return;
            // The slot is null when back-and-forth was never started for this axis.
            if (m_ThreadArray[(int)m_Axis.PhyID] == null)
                return;
            // The first StopDec can be followed by a move that the loop issues before the abort
            // lands. The second StopDec stops that move as well.
            if (m_ThreadArray[(int)m_Axis.PhyID].ThreadState == ThreadState.Running || m_ThreadArray[(int)m_Axis.PhyID].ThreadState == ThreadState.WaitSleepJoin)
            {
                m_ThreadArray[(int)m_Axis.PhyID].Abort();
                m_Axis.StopDec();
            }
        }
        /// <summary>
        /// Only runs when an axis with a nonzero handle is assigned.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                // ResetError is sent only in the error-stop state. Other states leave the axis
                // untouched.
                if (m_Axis.State == AxisState.STA_AX_ERROR_STOP)
                {
                    m_Axis.ResetError();
                }
            }
        }
        /// <summary>
        /// Each click opens another modeless chart window for the current axis. The window is not
        /// kept in any field.
        /// </summary>
        private void btnSpeedChart_Click(object sender, EventArgs e)
        {
            if (m_Axis != null && m_Axis.Handle != IntPtr.Zero)
            {
                FormAxisScopeView form = new FormAxisScopeView(m_Axis);
                form.Show();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Sets the defaults the rest of the code relies on: distance 10000, wait time 1000, P to P
        /// and Relative checked. The home mode list is filled in the order whose index becomes the
        /// Home mode number. Only rdoJOG.CheckedChanged, the text box events, Reset, Stop and Speed
        /// Chart are wired here; the Go buttons' Click handlers are added in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWaitTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbHomeMode = new System.Windows.Forms.ComboBox();
            this.grpMotionMode = new System.Windows.Forms.GroupBox();
            this.rdoBackAndForth = new System.Windows.Forms.RadioButton();
            this.rdoJOG = new System.Windows.Forms.RadioButton();
            this.rdoHoming = new System.Windows.Forms.RadioButton();
            this.rdoContinue = new System.Windows.Forms.RadioButton();
            this.rdoPtoP = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoRelative = new System.Windows.Forms.RadioButton();
            this.rdoAbsolute = new System.Windows.Forms.RadioButton();
            this.btnGoNegative = new System.Windows.Forms.Button();
            this.btnGoPositive = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnSpeedChart = new System.Windows.Forms.Button();
            this.grpMotionMode.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Distance:";

            this.txtDistance.Location = new System.Drawing.Point(82, 6);
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Size = new System.Drawing.Size(133, 21);
            this.txtDistance.TabIndex = 1;
            this.txtDistance.Text = "10000";
            this.txtDistance.Click += new System.EventHandler(this.txtDistance_Click);
            this.txtDistance.Enter += new System.EventHandler(this.txtDistance_Enter);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "WaitTime:";

            this.txtWaitTime.Location = new System.Drawing.Point(82, 33);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new System.Drawing.Size(133, 21);
            this.txtWaitTime.TabIndex = 3;
            this.txtWaitTime.Text = "1000";
            this.txtWaitTime.Click += new System.EventHandler(this.txtWaitTime_Click);
            this.txtWaitTime.Enter += new System.EventHandler(this.txtWaitTime_Enter);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Home Mode:";

            this.cmbHomeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHomeMode.FormattingEnabled = true;
            this.cmbHomeMode.Items.AddRange(new object[] {
            "MODE1_Abs",
            "MODE2_Lmt",
            "MODE3_Ref",
            "MODE4_Abs_Ref",
            "MODE5_Abs_NegRef",
            "MODE6_Lmt_Ref",
            "MODE7_AbsSearch",
            "MODE8_LmtSearch",
            "MODE9_AbsSearch_Ref",
            "MODE10_AbsSearch_NegRef",
            "MODE11_LmtSearch_Ref",
            "MODE12_AbsSearchRefind",
            "MODE13_LmtSearchRefind",
            "MODE14_AbsSearchRefind_Ref",
            "MODE15_AbsSearchRefind_NegRef",
            "MODE16_LmtSearchRefind_Ref"});
            this.cmbHomeMode.Location = new System.Drawing.Point(82, 61);
            this.cmbHomeMode.Name = "cmbHomeMode";
            this.cmbHomeMode.Size = new System.Drawing.Size(172, 20);
            this.cmbHomeMode.TabIndex = 5;

            this.grpMotionMode.Controls.Add(this.rdoBackAndForth);
            this.grpMotionMode.Controls.Add(this.rdoJOG);
            this.grpMotionMode.Controls.Add(this.rdoHoming);
            this.grpMotionMode.Controls.Add(this.rdoContinue);
            this.grpMotionMode.Controls.Add(this.rdoPtoP);
            this.grpMotionMode.Location = new System.Drawing.Point(8, 87);
            this.grpMotionMode.Name = "grpMotionMode";
            this.grpMotionMode.Size = new System.Drawing.Size(142, 131);
            this.grpMotionMode.TabIndex = 6;
            this.grpMotionMode.TabStop = false;
            this.grpMotionMode.Text = "Motion Mode";

            this.rdoBackAndForth.AutoSize = true;
            this.rdoBackAndForth.Location = new System.Drawing.Point(6, 108);
            this.rdoBackAndForth.Name = "rdoBackAndForth";
            this.rdoBackAndForth.Size = new System.Drawing.Size(131, 16);
            this.rdoBackAndForth.TabIndex = 4;
            this.rdoBackAndForth.TabStop = true;
            this.rdoBackAndForth.Text = "PTP Back-and-Forth";
            this.rdoBackAndForth.UseVisualStyleBackColor = true;

            this.rdoJOG.AutoSize = true;
            this.rdoJOG.Location = new System.Drawing.Point(6, 86);
            this.rdoJOG.Name = "rdoJOG";
            this.rdoJOG.Size = new System.Drawing.Size(41, 16);
            this.rdoJOG.TabIndex = 3;
            this.rdoJOG.TabStop = true;
            this.rdoJOG.Text = "JOG";
            this.rdoJOG.UseVisualStyleBackColor = true;
            this.rdoJOG.CheckedChanged += new System.EventHandler(this.rdoJOG_CheckedChanged);

            this.rdoHoming.AutoSize = true;
            this.rdoHoming.Location = new System.Drawing.Point(6, 64);
            this.rdoHoming.Name = "rdoHoming";
            this.rdoHoming.Size = new System.Drawing.Size(59, 16);
            this.rdoHoming.TabIndex = 2;
            this.rdoHoming.TabStop = true;
            this.rdoHoming.Text = "Homing";
            this.rdoHoming.UseVisualStyleBackColor = true;

            this.rdoContinue.AutoSize = true;
            this.rdoContinue.Location = new System.Drawing.Point(6, 42);
            this.rdoContinue.Name = "rdoContinue";
            this.rdoContinue.Size = new System.Drawing.Size(71, 16);
            this.rdoContinue.TabIndex = 1;
            this.rdoContinue.TabStop = true;
            this.rdoContinue.Text = "Continue";
            this.rdoContinue.UseVisualStyleBackColor = true;

            this.rdoPtoP.AutoSize = true;
            this.rdoPtoP.Checked = true;
            this.rdoPtoP.Location = new System.Drawing.Point(6, 20);
            this.rdoPtoP.Name = "rdoPtoP";
            this.rdoPtoP.Size = new System.Drawing.Size(59, 16);
            this.rdoPtoP.TabIndex = 0;
            this.rdoPtoP.TabStop = true;
            this.rdoPtoP.Text = "P to P";
            this.rdoPtoP.UseVisualStyleBackColor = true;

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "PPU";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "ms";

            this.groupBox2.Controls.Add(this.rdoRelative);
            this.groupBox2.Controls.Add(this.rdoAbsolute);
            this.groupBox2.Location = new System.Drawing.Point(156, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(98, 100);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Movement Mode";

            this.rdoRelative.AutoSize = true;
            this.rdoRelative.Checked = true;
            this.rdoRelative.Location = new System.Drawing.Point(15, 60);
            this.rdoRelative.Name = "rdoRelative";
            this.rdoRelative.Size = new System.Drawing.Size(71, 16);
            this.rdoRelative.TabIndex = 1;
            this.rdoRelative.TabStop = true;
            this.rdoRelative.Text = "Relative";
            this.rdoRelative.UseVisualStyleBackColor = true;

            this.rdoAbsolute.AutoSize = true;
            this.rdoAbsolute.Location = new System.Drawing.Point(15, 33);
            this.rdoAbsolute.Name = "rdoAbsolute";
            this.rdoAbsolute.Size = new System.Drawing.Size(71, 16);
            this.rdoAbsolute.TabIndex = 0;
            this.rdoAbsolute.TabStop = true;
            this.rdoAbsolute.Text = "Absolute";
            this.rdoAbsolute.UseVisualStyleBackColor = true;

            this.btnGoNegative.Location = new System.Drawing.Point(8, 224);
            this.btnGoNegative.Name = "btnGoNegative";
            this.btnGoNegative.Size = new System.Drawing.Size(108, 23);
            this.btnGoNegative.TabIndex = 10;
            this.btnGoNegative.Text = "<--";
            this.btnGoNegative.UseVisualStyleBackColor = true;

            this.btnGoPositive.Location = new System.Drawing.Point(146, 224);
            this.btnGoPositive.Name = "btnGoPositive";
            this.btnGoPositive.Size = new System.Drawing.Size(108, 23);
            this.btnGoPositive.TabIndex = 11;
            this.btnGoPositive.Text = "-->";
            this.btnGoPositive.UseVisualStyleBackColor = true;

            this.btnReset.Location = new System.Drawing.Point(8, 253);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(108, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "Reset Error";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);

            this.btnStop.Location = new System.Drawing.Point(146, 253);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(108, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);

            this.btnSpeedChart.Location = new System.Drawing.Point(146, 282);
            this.btnSpeedChart.Name = "btnSpeedChart";
            this.btnSpeedChart.Size = new System.Drawing.Size(108, 23);
            this.btnSpeedChart.TabIndex = 14;
            this.btnSpeedChart.Text = ">>Speed Chart";
            this.btnSpeedChart.UseVisualStyleBackColor = true;
            this.btnSpeedChart.Click += new System.EventHandler(this.btnSpeedChart_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSpeedChart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnGoPositive);
            this.Controls.Add(this.btnGoNegative);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grpMotionMode);
            this.Controls.Add(this.cmbHomeMode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWaitTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.label1);
            this.Name = "AxisMotion";
            this.Size = new System.Drawing.Size(259, 309);
            this.grpMotionMode.ResumeLayout(false);
            this.grpMotionMode.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
