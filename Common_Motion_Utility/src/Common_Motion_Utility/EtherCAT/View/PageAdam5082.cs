/*
 * A WinForms page fills itself with one ADAM-5082 channel control and connects it to a DAQ device.
 * The constructor stores the device, the map table and the channel number, and Initialize later
 * uses them to look up system indexes for the counter, DI and DO entries. Initialize then hands
 * those indexes to the child control and starts its update timer, which LeavePage stops.
 */
namespace Common_Motion_Utility.EtherCAT.View
{
    using Advantech.EtherCAT;
    using Advantech.MotionComponent;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PageAdam5082 : UserControl, IOperatePage
    {
        private DAQDevice daqDevice;
        private MapTableFile mapTable;
        private uint channel;
        private System.ComponentModel.IContainer components;
        private CtrlAdam5082Channel ctrlAdam5082Channel0;

        public PageAdam5082(DAQDevice daqDevice, MapTableFile mapFile, uint channel)
        {
            this.InitializeComponent();
            this.daqDevice = daqDevice;
            this.mapTable = mapFile;
            this.channel = channel;
        }

        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            // Returns without showing the loading form when the tag is not an EtherCAT node or its
            // info is not a ModuleInfo, so the child control stays uninitialized.
            if ((devTag as IECATNodeTag) == null)
            {
                return;
            }
            if (!((devTag as IECATNodeTag).DeviceInfo is ModuleInfo))
            {
                return;
            }
            IECATInfo deviceInfo = (devTag as IECATNodeTag).DeviceInfo;
            FormNowLoading.ShowForm("Please Wait...");
            AIOCntMapEntry entry = new AIOCntMapEntry();
            entry.Device = deviceInfo;
            // One entry object is reused for every lookup, so each lookup depends on the
            // PortOffset set just before it: the counter uses the channel, DI port 1 uses offset
            // 1, and DO and DI port 0 both use offset 0.
            entry.PortOffset = this.channel;
            uint sysIndex = this.mapTable.Tables[EntryType.Cnt].EntryDictionary[entry].SysIndex;
            entry.PortOffset = 1;
            uint diPort1Index = this.mapTable.Tables[EntryType.DI].EntryDictionary[entry].SysIndex;
            entry.PortOffset = 0;
            uint doIndex = this.mapTable.Tables[EntryType.DO].EntryDictionary[entry].SysIndex;
            uint diPort0Index = this.mapTable.Tables[EntryType.DI].EntryDictionary[entry].SysIndex;
            // The indexes are narrowed to ushort, so values above 65535 wrap.
            this.ctrlAdam5082Channel0.Initialize(this.daqDevice.Handle, (ushort)this.channel, (ushort)sysIndex, (ushort)diPort1Index, (ushort)diPort0Index, (ushort)doIndex);
            this.ctrlAdam5082Channel0.tmrUpdate.Enabled = true;
            FormNowLoading.HideForm();
        }

        public virtual void LeavePage()
        {
            // Stops the child's polling; Initialize turns it back on.
            this.ctrlAdam5082Channel0.tmrUpdate.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlAdam5082Channel0 = new CtrlAdam5082Channel();
            base.SuspendLayout();
            this.ctrlAdam5082Channel0.BackColor = SystemColors.Control;
            this.ctrlAdam5082Channel0.Dock = DockStyle.Fill;
            this.ctrlAdam5082Channel0.Location = new Point(10, 10);
            this.ctrlAdam5082Channel0.Name = "ctrlAdam5082Channel0";
            this.ctrlAdam5082Channel0.Padding = new Padding(10, 10, 0, 0);
            this.ctrlAdam5082Channel0.Size = new Size(0x22c, 0x184);
            this.ctrlAdam5082Channel0.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ctrlAdam5082Channel0);
            base.Name = "PageAdam5082";
            base.Padding = new Padding(10, 10, 0, 0);
            base.Size = new Size(0x236, 0x18e);
            base.ResumeLayout(false);
        }
    }
}
