using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// AI page of a slave: a row for each of the slave's AI channels, read on the card's system
    /// channel that the map table gives it, as PageGeneralAO does for AO; the columns and the reads
    /// are those of the card's AI page (PageMainAI).
    /// </summary>
    public class PageGeneralAI : UserControl, IOperatePage
    {
        private int channelCount = 0;
        private SlaveInfo slave = null;
        private DAQDevice daqDevice;
        private GpioTable table;

        private ListViewNF lvValue;
        private ColumnHeader colChannel, colValue, colRange, colRaw;
        private Timer tmrUpdate;

        public PageGeneralAI(DAQDevice daqDevice, MapTableFile mapFile)
        {
            this.daqDevice = daqDevice;
            this.table = mapFile.Tables[EntryType.AI];

            this.colChannel = new ColumnHeader { Text = "Channel", Width = 115 };
            this.colValue = new ColumnHeader { Text = "Value", Width = 110 };
            this.colRange = new ColumnHeader { Text = "Range", Width = 155 };
            this.colRaw = new ColumnHeader { Text = "Raw", Width = 110 };
            this.lvValue = new ListViewNF { Name = "lvValue", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, ShowItemToolTips = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable, Font = new System.Drawing.Font("Arial", 9.75F) };
            this.lvValue.Columns.AddRange(new ColumnHeader[] { colChannel, colValue, colRange, colRaw });
            this.tmrUpdate = new Timer();
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            this.Padding = new Padding(15, 15, 0, 0);
            this.Controls.Add(this.lvValue);
        }

        /// <summary>
        /// Returns without changing the page unless the tag is an EtherCAT node whose DeviceInfo
        /// is a SlaveInfo.
        /// </summary>
        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            // Any other tag leaves the rows and the slave of the previous call in place.
            if (!(devTag is IECATNodeTag) || !((devTag as IECATNodeTag).DeviceInfo is SlaveInfo))
                return;
            slave = (devTag as IECATNodeTag).DeviceInfo as SlaveInfo;

            lvValue.BeginUpdate();
            lvValue.Items.Clear();
            channelCount = slave.Count[EntryType.AI];
            // channelCount rows are made here; the tick reads exactly this many, by row position.
            for (uint i = 0; (int)i < channelCount; i++)
                lvValue.Items.Add(new ListViewItem(new string[] { "CH-" + i.ToString(), null, null, null }));
            lvValue.EndUpdate();

            // Fills the rows at once instead of after the first interval, which is the default 100
            // ms since none is set.
            tmrUpdate_Tick(null, null);
            tmrUpdate.Enabled = true;
        }

        public virtual void LeavePage()
        {
            tmrUpdate.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tmrUpdate.Dispose();
            base.Dispose(disposing);
        }

        private ushort ToSysChannel(uint localChannel)
        {
            AIOCntMapEntry entry = new AIOCntMapEntry();
            entry.Device = slave;
            entry.PortOffset = localChannel;
            // The key carries only the slave and the local channel; the system index is cut to
            // ushort.
            return (ushort)table.EntryDictionary[entry].SysIndex;
        }

        private void tmrUpdate_Tick(object sender, System.EventArgs e)
        {
            // Only the page of the selected slave reads the card.
            if (!(GlobalVar.SelectedNodeTag is IECATNodeTag) || (GlobalVar.SelectedNodeTag as IECATNodeTag).DeviceInfo != slave)
                return;

            lvValue.BeginUpdate();
            for (uint i = 0; i < channelCount; i++)
            {
                ushort sysIndex = ToSysChannel(i);
                ListViewItem item = lvValue.Items[(int)i];
                item.ToolTipText = string.Concat("Mapping channel ", sysIndex.ToString());

                ushort rawData = 0;
                if (daqDevice.AiGetRawData(sysIndex, ref rawData) == (uint)ErrorCode.SUCCESS)
                    item.SubItems[colRaw.Index].Text = "0x" + rawData.ToString("X");
                double range = 0;
                if (daqDevice.GetChannelProperty(sysIndex, (uint)PropertyID.CFG_AiChannelRange, ref range) == (uint)ErrorCode.SUCCESS)
                {
                    // A range code missing from AiRangeString is shown as its number.
                    if (GlobalVar.Consts.AiRangeString.ContainsKey((AiRange)(uint)range))
                        item.SubItems[colRange.Index].Text = GlobalVar.Consts.AiRangeString[(AiRange)(uint)range];
                    else
                        item.SubItems[colRange.Index].Text = range.ToString();
                }
                // Engineering data first; on failure current above range code 15, voltage otherwise.
                float value = 0;
                uint ret = daqDevice.AiGetEngData(sysIndex, ref value);
                if (ret != (uint)ErrorCode.SUCCESS)
                    ret = range > 15 ? daqDevice.AiGetCurrData(sysIndex, ref value) : daqDevice.AiGetVoltData(sysIndex, ref value);
                if (ret == (uint)ErrorCode.SUCCESS)
                    item.SubItems[colValue.Index].Text = value.ToString("0.000");
            }
            lvValue.EndUpdate();
        }
    }
}
