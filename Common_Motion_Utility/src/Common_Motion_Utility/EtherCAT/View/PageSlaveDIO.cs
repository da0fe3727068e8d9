/*
 * Displays and edits the digital inputs or outputs of one EtherCAT device as a page. The
 * constructor fixes the page to DI or DO. Initialize then builds one map entry per port and
 * rebuilds the bit panel. It also checks whether the device supports fail-safe values, invert and
 * DI filter settings, loads their current values, and hides the controls for any feature that is
 * unsupported or fails to load. After that the timer polls each port byte into the bit indicators,
 * while the apply buttons and DO bit buttons write back through the device. Local port i maps to a
 * system port through the map table, and its channels are sysPort*8 to sysPort*8+7.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageSlaveDIO : UserControl, IOperatePage
    {
        /// <summary>
        /// Number of ports of this type on the current device, set in Initialize; it bounds
        /// entryList, the panel rows and every per-port loop.
        /// </summary>
        uint portCount;
        /// <summary>
        /// Either DI or DO, fixed by the constructor; selects the map table, the port count and
        /// which features can apply.
        /// </summary>
        EntryType type;
        IECATInfo ecatDevice;
        DAQDevice daqDevice;
        GpioTable table;
        MapTableFile mapFile;
        /// <summary>
        /// One entry per local port; index i matches panel row i and the panel controls i*8 through
        /// i*8+7.
        /// </summary>
        List<DIOMapEntry> entryList;

        /// <summary>
        /// Rejects any type other than DI or DO with an exception; device-related fields stay unset
        /// until Initialize runs.
        /// </summary>
        public PageSlaveDIO(EntryType type, DAQDevice daqDevice, MapTableFile mapFile)
        {
            if (type != EntryType.DI
                && type != EntryType.DO)
                throw new Exception("Bug. Unexpected DIO type.");

            this.type = type;
            this.daqDevice = daqDevice;
            this.mapFile = mapFile;
            this.InitializeComponent();
            this.entryList = new List<DIOMapEntry>();
        }

        /// <summary>
        /// Returns without changes unless the tag is an IECATNodeTag. It can run again for another
        /// device because it clears entryList and replaces the panel.
        /// </summary>
        public void Initialize(IDeviceNodeTag devTag)
        {
            if (!(devTag is IECATNodeTag))
                return;

            this.SuspendLayout();
            this.ecatDevice = (devTag as IECATNodeTag).DeviceInfo;
            this.table = this.mapFile.Tables[this.type];
            this.portCount = (uint)this.ecatDevice.Count[this.type];
            this.entryList.Clear();

            for (uint u = 0; u < this.portCount; u++)
            {
                DIOMapEntry entry = new DIOMapEntry();
                entry.Device = this.ecatDevice;
                entry.PortOffset = u;
                this.entryList.Add(entry);
            }

            // A fresh panel replaces the old one so its control arrays are sized for the new
            // portCount; the old panel's buttons and their handlers are dropped with it.
            this.dioPanel = new CtrlDIOPanel();
            this.pnlDio.Controls.Clear();
            this.pnlDio.Controls.Add(this.dioPanel);
            this.dioPanel.Initialize(this.type.ToString(), this.portCount);
            this.dioPanel.SetOnImage(global::Common_Motion_Utility.Properties.Resources.yellow);
            this.dioPanel.SetOffImage(global::Common_Motion_Utility.Properties.Resources.white);
            // Every feature control is shown first, and the support checks below hide the ones
            // this device lacks.
            this.btnApplyInvert.Visible = this.gbDIFilter.Visible
            = this.btnApplyFSV.Visible = this.lblFsv.Visible = true;

            // DI bits are read-only, so their buttons are disabled; each DO bit button toggles its
            // output through btnDO_Click.
            if (this.type == EntryType.DI)
                this.dioPanel.SetBtnEnable(false);
            else
                foreach (Button btn in dioPanel.Buttons)
                    btn.Click += this.btnDO_Click;

            FormNowLoading.ShowForm("Please Wait...");

            // LoadFsv runs only when the device supports FSV. A read failure on any port disables
            // FSV for the whole panel.
            if (!IsSupportFsv(this.type, this.ecatDevice) || !LoadFsv())
            {
                this.dioPanel.SetFsvEnable(false);
                this.lblFsv.Visible = this.btnApplyFSV.Visible = false;
            }

            // Invert support is decided per port. A port whose read fails gets its eight
            // checkboxes disabled, which btnApplyInvert_Click later uses to skip it. The apply
            // button reappears if at least one port loads.
            this.btnApplyInvert.Visible = false;
            if (IsSupportInv(this.type, this.ecatDevice))
            {
                for (int i = 0; i < this.entryList.Count; i++)
                {
                    if(!LoadInv(i))
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.dioPanel.CbInvs[i * 8 + j].Enabled = false;
                        }
                        this.dioPanel.SetInvEnable(i, false);
                    }
                    else
                    {
                        this.btnApplyInvert.Visible = true;
                    }
                }
            }
            else
            {
                this.dioPanel.SetInvEnable(false);
            }

            if (!IsSupportDiFilter(this.type, this.ecatDevice) || !LoadDIFilter())
            {
                this.gbDIFilter.Visible = false;
            }

            // The loading form is hidden and polling starts only after all the device reads above
            // have finished.
            FormNowLoading.HideForm();
            this.tmrUpdate.Enabled = true;
            this.ResumeLayout();
        }

        /// <summary>
        /// Stops polling when the page is left; Initialize turns the timer on again.
        /// </summary>
        public void LeavePage()
        {
            this.tmrUpdate.Enabled = false;
        }

        /// <summary>
        /// Looks up the entry's system port index in the map table; multiplying the result by 8
        /// gives that port's first system channel.
        /// </summary>
        private ushort ToSysPort(DIOMapEntry entry)
        {
            return (ushort)this.table.EntryDictionary[entry].SysIndex;
        }

        /// <summary>
        /// Reads eight FSV values per port and ticks each box whose value is nonzero. It returns
        /// false at the first failing port, and boxes of earlier ports stay set.
        /// </summary>
        private bool LoadFsv()
        {
            for (int i = 0; i < this.entryList.Count; i++)
            {
                double[] values = new double[8];
                ushort sysPort = this.ToSysPort(this.entryList[i]);
                if (this.GetPortEachChannel(sysPort, PropertyID.DO_FSV, values) != (uint)ErrorCode.Success)
                {
                    return false;
                }
                for (int j = 0; j < 8; j++)
                {
                    this.dioPanel.CbFsvs[i * 8 + j].Checked = (values[j] == 0.0) ? false : true;
                }
            }
            return true;
        }

        /// <summary>
        /// Same as LoadFsv but for one port and the invert property; on failure none of that port's
        /// boxes are changed.
        /// </summary>
        private bool LoadInv(int index)
        {
            double[] values = new double[8];
            ushort sysPort = this.ToSysPort(this.entryList[index]);

            if (this.GetPortEachChannel(sysPort, PropertyID.DO_4761_InvertDO, values) != (uint)ErrorCode.Success)
            {
                return false;
            }

            for (int j = 0; j < 8; j++)
            {
                this.dioPanel.CbInvs[index * 8 + j].Checked = (values[j] == 0.0) ? false : true;
            }
            return true;
        }

        /// <summary>
        /// Reads both filter levels from the first channel of the first entry's system port; for
        /// example, system port 3 gives channel 24. Both reads must succeed before either text box
        /// is filled.
        /// </summary>
        private bool LoadDIFilter()
        {
            double filterLow = 0.0;
            double filterHigh = 0.0;
            uint channel = (uint)this.ToSysPort(this.entryList[0]) * 8;

            if (this.daqDevice.GetChannelProperty(channel, (uint)PropertyID.DIO_DIFilterLowLevel, ref filterLow) !=
                (uint)ErrorCode.Success)
            {
                return false;
            }

            if (this.daqDevice.GetChannelProperty(channel, (uint)PropertyID.DIO_DIFilterHighLevel, ref filterHigh) !=
                (uint)ErrorCode.Success)
            {
                return false;
            }

            this.tbDIFilterLow.Text = filterLow.ToString();
            this.tbDIFilterHigh.Text = filterHigh.ToString();
            return true;
        }

        /// <summary>
        /// True only for DO on a ModuleInfo whose vendor ID and one of two product codes match the
        /// constants checked here.
        /// </summary>
        private bool IsSupportFsv(EntryType type, IECATInfo ecatInfo)
        {
            if (!(ecatInfo is ModuleInfo))
                return false;
            if (type != EntryType.DO)
                return false;

            ModuleInfo info = ecatInfo as ModuleInfo;

            if (info.VendorID != 5118u)
                return false;
            if (info.ProductCode != 303038472u &&
                info.ProductCode != 87344u)
                return false;

            return true;
        }

        /// <summary>
        /// DI filter support uses exactly the same device test as invert support.
        /// </summary>
        private bool IsSupportDiFilter(EntryType type, IECATInfo ecatInfo)
        {
            return this.IsSupportInv(type, ecatInfo);
        }

        /// <summary>
        /// True only for DI. ModuleInfo and SlaveInfo each have their own pair of accepted product
        /// codes under the same vendor ID; any other device type is rejected.
        /// </summary>
        private bool IsSupportInv(EntryType type, IECATInfo ecatInfo)
        {
            if (!(ecatInfo is ModuleInfo) && !(ecatInfo is SlaveInfo))
                return false;
            if (type != EntryType.DI)
                return false;

            if (ecatInfo is ModuleInfo)
            {
                ModuleInfo info = ecatInfo as ModuleInfo;

                if (info.VendorID != 5118u)
                    return false;
                if (info.ProductCode != 303038472u &&
                    info.ProductCode != 87344u)
                    return false;
            }
            else if (ecatInfo is SlaveInfo)
            {
                SlaveInfo info = ecatInfo as SlaveInfo;

                if (info.VendorID != 5118u)
                    return false;
                if (info.ProductCode != 983042u &&
                    info.ProductCode != 983043u)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads happen only while the globally selected node's DeviceInfo is this page's device;
        /// otherwise the tick does nothing.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            if (!(GlobalVar.SelectedNodeTag is IECATNodeTag) ||
                (GlobalVar.SelectedNodeTag as IECATNodeTag).DeviceInfo != this.ecatDevice)
                return;

            for (int i = 0; i < this.portCount; i++)
            {
                DIOMapEntry entry = this.entryList[i];
                byte val = 0;

                if (this.type == EntryType.DO)
                    this.daqDevice.DoGetByte(this.ToSysPort(entry), ref val);
                else
                    this.daqDevice.DiGetByte(this.ToSysPort(entry), ref val);

                // Bits are taken least significant first, so bit j of the byte drives indicator
                // i*8+j; for example, a byte value of 0x05 lights bits 0 and 2 of that port.
                for (byte j = 0; j < 8; j++) //bit
                {
                    if ((val & 1) == 1)
                        this.dioPanel.BitCtrls[i * 8 + j].State = true;
                    else
                        this.dioPanel.BitCtrls[i * 8 + j].State = false;
                    val >>= 1;
                }

                // The title is rebuilt on every tick from the port's system index in the map
                // table.
                string title = "Mapping Port " + this.table.EntryDictionary[this.entryList[i]].SysIndex.ToString();
                this.dioPanel.Titles[i].Text = title;
            }

        }

        /// <summary>
        /// Treats the button's TabIndex as a flat bit index; for example, TabIndex 13 gives port 1,
        /// bit 5. It writes the opposite of the indicator's current state to channel sysPort*8+bit,
        /// and the indicator itself changes on a later tick.
        /// </summary>
        private void btnDO_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            ushort portIndex = (ushort)(btn.TabIndex / 8);
            ushort bitIndex = (ushort)(btn.TabIndex % 8);
            byte val = (this.dioPanel.BitCtrls[portIndex * 8 + bitIndex].State) ? (byte)0 : (byte)1;
            ushort sysPortIndex = this.ToSysPort(this.entryList[portIndex]);

            uint err = this.daqDevice.DoSetBit((ushort)(sysPortIndex * 8 + bitIndex), val);

            if (err != (uint)ErrorCode.Success)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder("", 100);
                // The error text is fetched into a 100-character buffer; if the lookup fails, the
                // message shows only the code.
                bool get = Motion.mAcm_GetErrorMessage(err, str, (uint)100);
                string msg = "";

                if (get == true)
                {
                    msg = str.ToString();
                }

                MessageBox.Show("Set Port" + sysPortIndex.ToString() + " Bit" + bitIndex.ToString() + " DO Failed with Error Code=[0x" + Convert.ToString(err, 16) + "]:" + msg,
                    "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes each enabled port's eight checkboxes as 1 or 0, skipping ports whose first
        /// checkbox was disabled in Initialize. It stops at the first failure, so later ports are
        /// not written; the number in the error message is the local port index.
        /// </summary>
        private void btnApplyInvert_Click(object sender, EventArgs e)
        {
            FormNowLoading.ShowForm("Please Wait...");

            for (int portNo = 0; portNo < this.portCount; portNo++)
            {
                if (!this.dioPanel.CbInvs[portNo * 8].Enabled)
                {
                    continue;
                }

                ushort sysPortIndex = this.ToSysPort(this.entryList[portNo]);
                double[] values = new double[8];
                for (int i = 0; i < 8; i++)
                {
                    values[i] = this.dioPanel.CbInvs[portNo * 8 + i].Checked ? 1 : 0;
                }

                uint err = this.SetPortEachChannel(sysPortIndex, PropertyID.DO_4761_InvertDO, values);
                if (err != (uint)ErrorCode.Success)
                {
                    MessageBox.Show("Channel " + portNo.ToString() + ": Apply invert failed with Error Code=[0x" + 
                        Convert.ToString(err, 16) + "]:", "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            FormNowLoading.HideForm();
        }

        /// <summary>
        /// Writes the FSV checkboxes of every port with no per-port skip, stopping at the first
        /// failing port.
        /// </summary>
        private void btnApplyFSV_Click(object sender, EventArgs e)
        {
            FormNowLoading.ShowForm("Please Wait...");

            for (int i = 0; i < this.portCount; i++)
            {
                ushort sysPortIndex = this.ToSysPort(this.entryList[i]);
                double[] values = new double[8];
                for (int j = 0; j < 8; j++)
                {
                    values[j] = this.dioPanel.CbFsvs[i * 8 + j].Checked ? 1 : 0;
                }

                uint err = this.SetPortEachChannel(sysPortIndex, PropertyID.DO_FSV, values);
                if (err != (uint)ErrorCode.Success)
                {
                    MessageBox.Show("Channel " + i.ToString() + ": Apply FSV failed with Error Code=[0x" +
                        Convert.ToString(err, 16) + "]:", "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            FormNowLoading.HideForm();
        }

        /// <summary>
        /// Both text boxes must parse as whole numbers from 0 to 65535 before anything is written.
        /// The low level is written before the high level, and a failed low write skips the high
        /// write. Every exit path hides the loading form.
        /// </summary>
        private void btnApplyDIFilter_Click(object sender, EventArgs e)
        {
            ushort filterLow, filterHigh;

            FormNowLoading.ShowForm("Please Wait...");
            if (!UInt16.TryParse(this.tbDIFilterLow.Text, out filterLow) ||
                !UInt16.TryParse(this.tbDIFilterHigh.Text, out filterHigh))
            {
                MessageBox.Show("Value range : 0 ~ 65535", "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FormNowLoading.HideForm();
                return;
            }

            uint err = this.daqDevice.SetChannelProperty((uint)this.ToSysPort(this.entryList[0]) * 8, (uint)PropertyID.DIO_DIFilterLowLevel, filterLow);
            if (err != (uint)ErrorCode.Success)
            {
                MessageBox.Show("Set DiFilterLow Property failed with Error Code=[0x" +
                        Convert.ToString(err, 16) + "]:", "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FormNowLoading.HideForm();
                return;
            }

            err = this.daqDevice.SetChannelProperty((uint)this.ToSysPort(this.entryList[0]) * 8, (uint)PropertyID.DIO_DIFilterHighLevel, filterHigh);
            if (err != (uint)ErrorCode.Success)
            {
                MessageBox.Show("Set DiFilterHigh Property failed with Error Code=[0x" +
                        Convert.ToString(err, 16) + "]:", "Advantech Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FormNowLoading.HideForm();
                return;
            }

            FormNowLoading.HideForm();
        }

        /// <summary>
        /// Treats one port as 8 consecutive channels starting at portNum*8; val must hold at least
        /// 8 values, one per channel.
        /// </summary>
        private uint SetPortEachChannel(ushort portNum, PropertyID prop, double[] val)
        {
            return this.daqDevice.SetMultiChannelProperty((uint)prop, (uint)portNum * 8, 8, val);
        }

        /// <summary>
        /// Fills val with the property values of the port's 8 channels, starting at portNum*8, and
        /// returns the device error code.
        /// </summary>
        private uint GetPortEachChannel(ushort portNum, PropertyID prop, double[] val)
        {
            return this.daqDevice.GetMultiChannelProperty((uint)prop, (uint)portNum * 8, 8, val);
        }
    }
}
