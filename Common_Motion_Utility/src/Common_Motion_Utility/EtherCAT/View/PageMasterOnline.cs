/*
 * Shows a live state table for the slaves of one EtherCAT master. Initialize accepts a node tag
 * only if it carries a MasterInfo, stores it, builds one grid row per slave and starts timer1,
 * which fires every 5000 ms. Each tick re-reads each slave's one-byte state register through
 * GetSlaveState and GetRegisterValue and rewrites the State column. LeavePage stops polling. The
 * Only Non-OP check box hides rows whose state text is exactly OP.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageMasterOnline : UserControl, IOperatePage
    {
        /// <summary>
        /// Set only by Initialize. The grid builder and timer1_Tick dereference it, so neither may
        /// run before a successful Initialize.
        /// </summary>
        Advantech.EtherCAT.MasterInfo CurMasterInfo;
        int MasterIndex;
        /// <summary>
        /// Counts ticks for lblTick. Nothing in this class resets it, so the count carries over
        /// when the page is left and entered again.
        /// </summary>
        int timerCount = 0;
        List<string> l_SelectRegisters = new List<string>();
        public PageMasterOnline()
        {
            InitializeComponent();
            // Overrides the designer height of panel4, which holds the state buttons and
            // Tx/Rx/Lost counters, at run time.
            this.panel4.Height = 15;
        }

        /// <summary>
        /// Returns silently, without starting the timer, when the tag is not an IECATNodeTag or its
        /// DeviceInfo is not a MasterInfo. The page then keeps any earlier master.
        /// </summary>
        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            if (!(devTag is IECATNodeTag))
                return;
            var tNodeTag = devTag as IECATNodeTag;
            if (!(tNodeTag.DeviceInfo is Advantech.EtherCAT.MasterInfo))
                return;
            CurMasterInfo = tNodeTag.DeviceInfo as Advantech.EtherCAT.MasterInfo;
            this.timer1.Enabled = true;
            this.timerState.Image = Properties.Resources.green;
            // Must follow the assignment above. Rows are rebuilt from CurMasterInfo.Slaves, and
            // the timer relies on row i matching Slaves[i].
            InitSlaveStateDataGrid();
        }

        public virtual void LeavePage()
        {
            this.timer1.Enabled = false;
            this.timerState.Image = Properties.Resources.red;
        }


        /// <summary>
        /// Clears the grid and adds one row per slave, in Slaves order: index, position, hex ID,
        /// name and state. This decodes only the five plain states; any other byte gives an empty
        /// State cell.
        /// </summary>
        void InitSlaveStateDataGrid()
        {
            this.dgv_SlaveState.Rows.Clear();
            uint Num_Slave = (uint)this.CurMasterInfo.Slaves.Count;
            for (int i = 0; i < Num_Slave; i++)
            {
                this.dgv_SlaveState.Rows.Add();
                this.dgv_SlaveState.Rows[i].Cells[0].Value = i;
                this.dgv_SlaveState.Rows[i].Cells[1].Value = (ushort)this.CurMasterInfo.Slaves[i].Position;
                ushort tempSlaveID = ((ushort)this.CurMasterInfo.Slaves[i].SlaveID);
                ushort tempPosition = (ushort)this.CurMasterInfo.Slaves[i].Position;
                // "X2" pads to at least two hex digits: ID 5 gives "0x05" and ID 0x1A3 gives
                // "0x1A3".
                this.dgv_SlaveState.Rows[i].Cells[2].Value = "0x" + tempSlaveID.ToString("X2");
                this.dgv_SlaveState.Rows[i].Cells[3].Value = this.CurMasterInfo.Slaves[i].Name;
                byte SlaveState = 0;
                uint ret = this.GetSlaveState(tempSlaveID, tempPosition, ref SlaveState);
                if (ret == 0)
                {
                    string strState = "";
                    switch (SlaveState)
                    {
                        case 0x01:
                            strState = "INIT"; break;
                        case 0x03:
                            strState = "BOOT"; break;
                        case 0x02:
                            strState = "PRE OP"; break;
                        case 0x04:
                            strState = "SAFE OP"; break;
                        case 0x08:
                            strState = "OP"; break;
                    }
                    this.dgv_SlaveState.Rows[i].Cells[4].Value = strState;
                }
                else
                {
                    // A failed read shows the code and its message. For example, ret 255 gives
                    // "[0xFF] " followed by GlobalVar.GetErrorMessage(255).
                    this.dgv_SlaveState.Rows[i].Cells[4].Value = "[0x" + ret.ToString("X") + "] " + GlobalVar.GetErrorMessage(ret);
                }
            }
            Col_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
        }
        /// <summary>
        /// Reads register 0x130 as one byte. The unboxing cast to byte works because Size 1 makes
        /// GetRegisterValue box a byte. On failure State is set to 0 and the driver code is
        /// returned.
        /// </summary>
        public uint GetSlaveState(ushort SlaveID, ushort Position, ref byte State)
        {
            object obj_State = null;
            uint ret = GetRegisterValue(SlaveID, Position, 0x130, 1, ref obj_State);
            if (ret == 0)
            {
                State = (byte)(obj_State);
                return 0;
            }
            else
            {
                State = 0;
                return ret;
            }
        }
        /// <summary>
        /// Size chooses which mAcm_DevReadRegData overload reads 1, 2, 4 or 8 bytes from the
        /// master's ring. Any other Size makes no call, leaves Value untouched and returns 0.
        /// </summary>
        public uint GetRegisterValue(ushort SlaveID, ushort Position, ushort Address, ushort Size, ref object Value)
        {
            uint _ret = 0;
            switch (Size)
            {
                case 1:
                    byte _ByteValue = 0;
                    _ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, CurMasterInfo.RingIndex, SlaveID, Address, ref _ByteValue);
                    Value = _ByteValue;
                    break;
                case 2:
                    ushort _WordValue = 0;
                    _ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, CurMasterInfo.RingIndex, SlaveID, Address, ref _WordValue);
                    Value = _WordValue;
                    break;
                case 4:
                    uint _UintValue = 0;
                    _ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, CurMasterInfo.RingIndex, SlaveID, Address, ref _UintValue);
                    Value = _UintValue;
                    break;
                case 8:
                    ulong _LongValue = 0;
                    _ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, CurMasterInfo.RingIndex, SlaveID, Address, ref _LongValue);
                    Value = _LongValue;
                    break;
            }
            return _ret;
        }
        public int SetSlaveState(ushort SlaveID, ushort Position, byte State)
        {
            return 0;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte curState = 0;
            uint ret = 0;
            // Assumes the grid still has exactly one row per slave, as built by
            // InitSlaveStateDataGrid. Rows[i] below indexes by slave position in the list.
            uint Num_Slave = (uint)this.CurMasterInfo.Slaves.Count;
            for (int i = 0; i < Num_Slave; i++)
            {
                ushort curSlaveID = ((ushort)this.CurMasterInfo.Slaves[i].SlaveID);
                ushort curPosition = (ushort)this.CurMasterInfo.Slaves[i].Position;
                ret = this.GetSlaveState(curSlaveID, curPosition, ref curState);
                if (ret == 0)
                {
                    string strState = "";
                    switch (curState)
                    {
                        case 0x01:
                            strState = "INIT"; break;
                        case 0x03:
                            strState = "BOOT"; break;
                        case 0x02:
                            strState = "PRE OP"; break;
                        case 0x04:
                            strState = "SAFE OP"; break;
                        case 0x08:
                            strState = "OP"; break;
                        // The 0x11 to 0x18 codes are decoded only here, not in the initial grid
                        // build.
                        case 0x11:
                            strState = "INIT Error"; break;
                        case 0x12:
                            strState = "PREOP Error"; break;
                        case 0x13:
                            strState = "BOOT Error"; break;
                        case 0x14:
                            strState = "SAFEOP Error"; break;
                        case 0x18:
                            strState = "OP Error"; break;
                    }
                    this.dgv_SlaveState.Rows[i].Cells[4].Value = strState;

                    //Hide OP state slave when Checked "Only Non-Operation"
                    if (strState != "OP")
                        this.dgv_SlaveState.Rows[i].Visible = true;
                    else
                        this.dgv_SlaveState.Rows[i].Visible = !cb_NonOP.Checked;
                }
                else
                {
                    // On a read error the row's visibility is left as the last successful tick set
                    // it.
                    this.dgv_SlaveState.Rows[i].Cells[4].Value = "[0x" + ret.ToString("X") + "] " + GlobalVar.GetErrorMessage(ret);
                }
            }
            timerCount += 1;
            lblTick.Text = "Number of polls : " + timerCount.ToString();

        }
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void btn_SetInit_Click(object sender, EventArgs e)
        {

        }


        private void watchRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_SlaveState.CurrentRow != null && dgv_SlaveState.CurrentRow.Index >= 0)
            {
                var SelectSlavIndex = dgv_SlaveState.CurrentRow.Index;
            }
        }

        private void FormMasterOnline_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reapplies the hide rule from timer1_Tick at once, without waiting for the next tick.
        /// Only the exact text "OP" is hidden, so "OP Error" and error-message rows stay visible.
        /// </summary>
        private void cb_NonOP_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgv_SlaveState.Rows.Count; i++)
            {
                if (dgv_SlaveState["Col_State", i].Value.ToString() != "OP")
                    dgv_SlaveState.Rows[i].Visible = true;
                else
                    dgv_SlaveState.Rows[i].Visible = !cb_NonOP.Checked;
            }
        }
    }
}
