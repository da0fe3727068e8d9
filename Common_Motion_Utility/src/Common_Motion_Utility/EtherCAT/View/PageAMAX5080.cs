/*
 * A user control that shows and edits the counter and latch values of one counter channel on an
 * EtherCAT slave through the Advantech motion API. Initialize fills the channel list from the
 * node's counter count, and the chosen index becomes m_ChannelID, which every device call maps to
 * a system channel through ToSysChannel and the counter map table taken in the constructor. A
 * one-second timer polls counter and latch data, and isEdit pauses the counter refresh while the
 * user types a new value. Buttons write that value, reset the latch, open a configuration dialog,
 * or write and read test values on channels 0 and 1.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageAMAX5080 : UserControl, IOperatePage
    {
        MotionDevice m_MotionDevice;
        ushort m_ChannelID;
        uint result;
        /// <summary>
        /// True while the counter text box has focus, so the timer does not overwrite text being
        /// typed.
        /// </summary>
        bool isEdit;
        Counter counter1;
        int channelCnt;
        GpioTable table;
        /// <summary>
        /// Does nothing if the tag is not an IECATNodeTag, which leaves the channel list empty.
        /// </summary>
        public void Initialize(IDeviceNodeTag devTag)
        {
            var node = devTag as IECATNodeTag;

            if (node == null) return;
            // A count of 2 gives the entries "Channel 0" and "Channel 1", whose indexes match the
            // local channel numbers.
            this.channelCnt = node.DeviceInfo.Count[EntryType.Cnt];

            this.cbxChannel.Items.Clear();
            for (int i = 0; i < this.channelCnt; i++)
            {
                cbxChannel.Items.Add(string.Format("Channel {0}", i));
            }
            //5081 add reset button
            btnResetLatch.Visible = (GlobalVar.SelectedNodeTag as SlaveTag).SlaveInfo.ProductCode == Constants.ProductCode.AMAX5081;
        }
        public void LeavePage()
        {
        }
        /// <summary>
        /// Captured once in the constructor; the reset and test handlers use it, while the timer
        /// and set handlers read m_MotionDevice.Handle on each call.
        /// </summary>
        private IntPtr devHandle = IntPtr.Zero;
        public PageAMAX5080(MapTableFile mapFile)
        {
            InitializeComponent();
            table = mapFile.Tables[EntryType.Cnt];
            m_MotionDevice = GlobalVar.SelectedMotionDevice;
            devHandle = m_MotionDevice.Handle;
        }
        /// <summary>
        /// Builds a lookup key from the selected slave and the local offset and returns the mapped
        /// SysIndex; a missing key or any exception yields system channel 0.
        /// </summary>
        private ushort ToSysChannel(uint localChannel)
        {
            try
            {
                AIOCntMapEntry entry = new AIOCntMapEntry();
                entry.Device = (GlobalVar.SelectedNodeTag as SlaveTag).SlaveInfo;
                entry.PortOffset  = localChannel;
                if (table.EntryDictionary.ContainsKey(entry))
                {
                    return (ushort)table.EntryDictionary[entry].SysIndex;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            double cntVal = 0;
            double ltcVal = 0;

            // Because of short-circuiting, no counter read reaches the device while isEdit is
            // true; the latch read below still runs on every tick.
            if (!isEdit && Motion.mAcm_DaqCntGetCounterData(m_MotionDevice.Handle, ToSysChannel(m_ChannelID), ref cntVal) == (uint)ErrorCode.SUCCESS)
            {
                this.tbxCounterRead.Text = Convert.ToString(cntVal);
            }

            if (Motion.mAcm_DaqCntGetLatchData(m_MotionDevice.Handle, ToSysChannel(m_ChannelID), ref ltcVal) == (uint)ErrorCode.SUCCESS)
            {
                this.textLatchData.Text = ltcVal.ToString();
            }
        }
        private void btnSetCounter_Click_1(object sender, EventArgs e)
        {
            // Clears isEdit so the next tick shows the device value again; the value is sent only
            // if the text parses as a double.
            isEdit = false;
            double newCounterVal;
            if (double.TryParse(tbxCounterRead.Text, out newCounterVal))
                result = Motion.mAcm_DaqCntSetCounterData(m_MotionDevice.Handle, ToSysChannel(m_ChannelID), newCounterVal);
        }
        //for counter setup view
        private void btn_CounterSetupView_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog gets the local channel and map table, and the system channel is set
                // separately below.
                FormCounterConfig frm = new FormCounterConfig((uint)this.channelCnt, m_ChannelID, this.table);
                frm.counterSetupViewNew1.selDevice = GlobalVar.SelectedMotionDevice;
                frm.counterSetupViewNew1.ProductCode = (GlobalVar.SelectedNodeTag as SlaveTag).SlaveInfo.ProductCode;
                frm.counterSetupViewNew1.channelID = this.ToSysChannel(m_ChannelID);
                if (frm.counterSetupViewNew1.ProductCode == Constants.ProductCode.AMAX5080)
                    frm.counterSetupViewNew1.SlaveName = "AMAX-5080";
                else if (frm.counterSetupViewNew1.ProductCode == Constants.ProductCode.AMAX5081 )
                    frm.counterSetupViewNew1.SlaveName = "AMAX-5081";
                else if (frm.counterSetupViewNew1.ProductCode == Constants.ProductCode.AMAX4270)
                    frm.counterSetupViewNew1.SlaveName = "AMAX-4270";

                frm.ShowDialog();
            }
            catch (Exception) { }
        }

        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; m_ChannelID then keeps its last value,
            // 0 at first.
            if (this.cbxChannel.SelectedIndex != -1)
            {
                this.m_ChannelID = (ushort)this.cbxChannel.SelectedIndex;
            }
        }

        private void tbxCounterRead_Enter(object sender, System.EventArgs e)
        {
            this.isEdit = true;
        }

        private void tbxCounterRead_Leave(object sender, System.EventArgs e)
        {
            this.isEdit = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            result = Motion.mAcm_DaqCntResetLatch(devHandle, ToSysChannel(m_ChannelID));
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Writes 1000 to local channel 0 and 1001 to channel 1, logging each success to the
            // console.
            for (ushort i = 0; i < 2; i++)
            {
                result = Motion.mAcm_DaqCntSetCounterData(devHandle, ToSysChannel(i), 1000 + i);
                if(result==(uint)ErrorCode.SUCCESS)
                    Console.WriteLine(string.Format("SetCounterData,channel={0},CounterData={1} SUCCESS", ToSysChannel(i), 1000 + i));
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            double counterData = 0;
            // counterData is reused, so a failed read leaves the previous channel's value in it.
            for (ushort i = 0; i < 2; i++)
            {
                result = Motion.mAcm_DaqCntGetCounterData(devHandle, ToSysChannel(i), ref counterData);
                if (result == (uint)ErrorCode.SUCCESS)
                    Console.WriteLine(string.Format("GetCounterData,channel={0},CounterData={1} SUCCESS", ToSysChannel(i), counterData));
            }
        }
    }
}
