/*
 * Lets the user pick a tangent-follow axis from the device axes outside a given group, with a
 * three-part start vector, a direction and a range, all prefilled from the GlobalVar tangent
 * settings. A timer mirrors the chosen axis's state in a read-only box. OK parses and validates
 * the inputs and, only when they pass, copies them into the fields the properties expose, for the
 * caller to read after the dialog closes. The range check runs when its box loses focus and
 * records its verdict in btnOK.DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FormTangentIn : Form
    {
        /// <summary>
        /// Maps each list index to a physical axis number; only as many leading entries as the list
        /// has items are filled, so it is read only through cmb_Axis.SelectedIndex.
        /// </summary>
        uint[] myAxisNo = new uint[GlobalVar.deviceAxisCount];
        /// <summary>
        /// Results for the caller, set by btnOK_Click on an accepted OK; the range check also
        /// writes m_ModuleRange.
        /// </summary>
        uint m_TanAxisPhyID = new uint();
        short[] m_StartVector = new short[3];
        short m_Dir = new short();
        uint m_ModuleRange = new uint();
        public FormTangentIn()
        {
            InitializeComponent();
        }

        public FormTangentIn(Advantech.MotionComponent.Group Gp)
        {
            InitializeComponent();
            cmb_Axis.Items.Clear();
            uint j =0;
            for (int i = 0; i < GlobalVar.deviceAxisCount ; i++)
            {
                // A set bit marks an axis already in the group, so only clear bits are listed;
                // shift binds before &, giving (mask >> i) & 1. With four axes and mask 0b0101,
                // axes 1 and 3 are listed and myAxisNo begins {1, 3}.
                if ((Gp.AxesInGroup >>  i &1)==0)
                {
                    cmb_Axis.Items.Add(GlobalVar.DeviceName + " " + string.Format("{0:d}", i) + "-Axis");
                    myAxisNo[j] = (uint)i;
                    j++;
                }
            }
            if (cmb_Axis.Items.Count > 0)
            {
                // While tangent following is on, the stored axis is selected and the list locked
                // so the running axis is not swapped; otherwise the first free axis is
                // preselected.
                if (GlobalVar.IsTangentIn)
                {
                    for (uint k = 0; k < j; k++)
                    {
                        if (myAxisNo[k] == GlobalVar.TanAxisPhyID)
                        {
                            cmb_Axis.SelectedIndex = (int)k;
                            cmb_Axis.Enabled = false;
                            break;
                        }
                    }
                }
                else
                {
                    cmb_Axis.SelectedIndex = 0;
                }
            }
            else
            {
                MessageBox.Show("No available axis to be selected as tangent follow axis.", "Tangent In Config", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            txb_XPos.Text = System.Convert.ToString (GlobalVar.TanStartVector[0]);
            txb_YPos.Text = System.Convert.ToString(GlobalVar.TanStartVector[1]);
            txb_ZPos.Text = System.Convert.ToString(GlobalVar.TanStartVector[2]);
            // A TanDir other than 0 or 1 leaves the designer default, rdo_Same, checked.
            if (GlobalVar.TanDir == 0)
            {
                rdo_Same.Checked = true;
            }
            else if (GlobalVar.TanDir == 1)
            {
                rdo_Opposite.Checked = true;
            }
            txb_ModuleRange.Text = System.Convert.ToString(GlobalVar.TanMuduleRange);
            // The designer sets no Interval, so timer1 ticks at the Windows Forms default of 100
            // ms.
            timer1.Enabled = true;
        }

        public uint TanAxisPhyID
        {
            get { return m_TanAxisPhyID; }
            set { m_TanAxisPhyID = value; }
        }

        public short[] StartVector
        {
            get { return m_StartVector; }
            set { m_StartVector = value; }
        }

        public short Dir
        {
            get { return m_Dir; }
            set { m_Dir = value; }
        }

        public uint ModuleRange
        {
            get { return m_ModuleRange; }
            set { m_ModuleRange = value; }
        }

        /// <summary>
        /// Enter acts as OK and Esc as Cancel; a button's DialogResult makes its click close the
        /// dialog when it is shown modally.
        /// </summary>
        private void FrmTangentIn_Load(object sender, EventArgs e)
        {
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            short sx, sy, sz;
            // Each part must fit a short, -32768 to 32767, so text such as 40000 or 1.5 fails.
            // Setting DialogResult to None undoes the value the button click already gave the
            // form, keeping the dialog open.
            if (!short.TryParse(txb_XPos.Text, out sx) || !short.TryParse(txb_YPos.Text, out sy) || !short.TryParse(txb_ZPos.Text, out sz))
            {
                MessageBox.Show("Start vector must be 16-bit integer.", "Tangent In Config", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.DialogResult = DialogResult.None;
                return;
            }
            // Enter in the range box presses OK without leaving it, so its check runs here.
            if (this.ActiveControl == txb_ModuleRange) txb_ModuleRange_Leave(sender, e);
            // The click had already copied the button's DialogResult to the form, but the range
            // check just above may have changed it, so it is copied again: OK when the last check
            // passed, Cancel when it failed.
            this.DialogResult = btnOK.DialogResult;
            // A failed range check closes the dialog with Cancel and returns before any field is
            // written, so the properties keep their earlier values.
            if (this.DialogResult == DialogResult.Cancel) return;
            m_TanAxisPhyID = myAxisNo[cmb_Axis.SelectedIndex];
            m_StartVector[0] = sx;
            m_StartVector[1] = sy;
            m_StartVector[2] = sz;
            if (rdo_Same.Checked)
            {
                m_Dir=(short)0;
            }
            else
            {
                m_Dir=(short)1;
            }
            m_ModuleRange =System.Convert.ToUInt32(txb_ModuleRange.Text);
        }

        /// <summary>
        /// Runs when focus leaves the range box and again from btnOK_Click; it records its verdict
        /// in btnOK.DialogResult rather than returning one, so a failure stays in force until the
        /// box is checked again with valid text.
        /// </summary>
        private void txb_ModuleRange_Leave(object sender, EventArgs e)
        {
            if (GlobalVar.Is32Integer(txb_ModuleRange.Text) == false)
            {
                MessageBox.Show("ModuleRange must be 0-32-bit positive integer.", "Tangent In Config", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                btnOK.DialogResult = DialogResult.Cancel;
                return;
            }
            m_ModuleRange = System.Convert.ToUInt32(txb_ModuleRange.Text);
            // The value must be a multiple of 4: 3600 passes because 3600 % 4 is 0, while 1002
            // fails with remainder 2. m_ModuleRange has already been overwritten here even when
            // the check fails.
            if (m_ModuleRange % 4 != 0)
            {
                MessageBox.Show("ModuleRange must be divisible by 4.", "Tangent In Config", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                btnOK.DialogResult = DialogResult.Cancel;
                return;
            }
            btnOK.DialogResult = DialogResult.OK ;
        }

        /// <summary>
        /// An axis in error stop has its error reset whether or not tangent following is on; only
        /// when it is on does the axis decelerate to a stop, the global flag clear and the list
        /// unlock.
        /// </summary>
        private void btn_TangentStop_Click(object sender, EventArgs e)
        {
            if (GlobalVar.myAxis[myAxisNo[cmb_Axis.SelectedIndex]].State == Advantech.Motion.AxisState.STA_AX_ERROR_STOP)
            {
                GlobalVar.myAxis[myAxisNo[cmb_Axis.SelectedIndex]].ResetError();
            }
            if (GlobalVar.IsTangentIn)
            {
                GlobalVar.myAxis[myAxisNo[cmb_Axis.SelectedIndex]].StopDec();
                GlobalVar.IsTangentIn = false;
                cmb_Axis.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls the selected axis on every tick; the MPG sub-states and any state not listed
            // leave the previous text in place.
            switch (GlobalVar.myAxis[myAxisNo[cmb_Axis.SelectedIndex]].State)
            {
                case Advantech.Motion.AxisState.STA_AX_CONTI_MOT:     //the axis is moving continuously
                    txb_AxisState.Text = "Continuous Driving";
                    break;
                case Advantech.Motion.AxisState.STA_AX_DISABLE:        //the axis is disable
                    txb_AxisState.Text = "Disable";
                    break;
                case Advantech.Motion.AxisState.STA_AX_ERROR_STOP:     //the axis is in error stop state
                    txb_AxisState.Text = "Error Stop";
                    break;
                case Advantech.Motion.AxisState.STA_AX_HOMING:         //the axis is homing
                    txb_AxisState.Text = "Homing";
                    break;
                case Advantech.Motion.AxisState.STA_AX_PTP_MOT:       //the axis is moving point-to-point
                    txb_AxisState.Text = "PTP Driving";
                    break;
                case Advantech.Motion.AxisState.STA_AX_READY:          //the axis is ready state
                    txb_AxisState.Text = "Ready";
                    break;
                case Advantech.Motion.AxisState.STA_AX_STOPPING:       //the axis is stopping
                    txb_AxisState.Text = "Stopping";
                    break;
                case Advantech.Motion.AxisState.STA_AX_SYNC_MOT:      //the axis is moving synchronously
                    txb_AxisState.Text = "Synchronous Driving";
                    break;
                case Advantech.Motion.AxisState.STA_AX_EXT_JOG:
                    txb_AxisState.Text = "JOG moving";
                    break;
                case Advantech.Motion.AxisState.STA_AX_JOG_READY:
                    txb_AxisState.Text = "JOG ready";
                    break;
                case Advantech.Motion.AxisState.STA_AX_EXT_MPG:
                    txb_AxisState.Text = "MPG mode motion ";
                    break;
                case Advantech.Motion.AxisState.STA_AX_MPG_MOVE_POS_SP: /*!< MPG mode axis is driving along positive software limit direction. */
                case Advantech.Motion.AxisState.STA_AX_MPG_MOVE_NEG_SP: /*!< MPG mode axis is driving along negative software limit direction. */
                case Advantech.Motion.AxisState.STA_AX_MPG_MOVE_POS_HARD: /*!< MPG mode axis is driving along positive hardware limit direction. */
                case Advantech.Motion.AxisState.STA_AX_MPG_MOVE_NEG_HARD: /*!< MPG mode axis is driving along negative hardware limit direction. */
                case Advantech.Motion.AxisState.STA_AX_MPG_MOVE_TH: /*!< MPG mode axis is traveling due to tracking the feedback of a handwheel encoder. */
                case Advantech.Motion.AxisState.STA_AX_MPG_CATCH_UP: /*!< MPG mode axis is catching up due to tracking the feedback of a handwheel encoder. */
                    break;

            }
        }

        /// <summary>
        /// Stopping the timer keeps ticks from reading axis state after the form closes.
        /// </summary>
        private void FormTangentIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }
    }
}
