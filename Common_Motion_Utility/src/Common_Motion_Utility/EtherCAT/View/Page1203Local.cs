/*
 * Binds a digital input control and a digital output control to one EtherCAT module and refreshes
 * both on a timer. The data constructor gives both controls the device handle, takes the module
 * from the selected node tag, and resolves each control's port number from the map file.
 * Initialize starts the timer and LeavePage stops it, so callers pair them around showing the
 * page.
 */
namespace Common_Motion_Utility.EtherCAT.View
{
    using Advantech.EtherCAT;
    using Advantech.MotionComponent;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Page showing one module's DI and DO ports, polled while the page is active.
    /// </summary>
    public class Page1203Local : UserControl, IOperatePage
    {
        private DAQDevice daqDevice;
        private MapTableFile mapFile;
        private Advantech.EtherCAT.DeviceInfo device;
        private System.ComponentModel.IContainer components;
        private GroupBox gpControl;
        private GroupBox gpPin;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private DOControl doControl;
        private Label label50;
        private Label label51;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private DIControl diControl;
        private Label label2;
        private Label label1;
        internal System.Windows.Forms.Timer tmrRefresh;

        /// <summary>
        /// Leaves daqDevice, mapFile and device unset, and both controls at their
        /// InitializeComponent defaults.
        /// </summary>
        public Page1203Local()
        {
            this.InitializeComponent();
        }

        public Page1203Local(DAQDevice daqDevice, MapTableFile mapFile)
        {
            this.InitializeComponent();
            this.daqDevice = daqDevice;
            this.mapFile = mapFile;
            // Both controls use one handle, and daqDevice must be non-null here or construction
            // throws.
            this.diControl.DeviceHandle = this.daqDevice.Handle;
            this.doControl.DeviceHandle = this.daqDevice.Handle;
            // Overrides the 0 set in InitializeComponent, for the output control only.
            this.doControl.InvalidBitCount = 4;
            // The selected node must be an ECATCardTag; it is read outside the try, so any other
            // tag fails construction.
            ECATCardTag cardTag = GlobalVar.SelectedNodeTag as ECATCardTag;
            this.device = cardTag.Device;
            // If a map lookup fails, both PortNo values keep their designer default of 0.
            try
            {
                this.InitControlPortNo();
            }
            catch
            {
            }
        }

        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            if (devTag as ECATCardTag == null)
            {
                return;
            }
            // Polls every 50 ms until LeavePage; tags other than ECATCardTag leave it stopped.
            this.tmrRefresh.Enabled = true;
        }

        public virtual void LeavePage()
        {
            this.tmrRefresh.Enabled = false;
        }

        private void InitControlPortNo()
        {
            // One key at port offset 0 indexes both the DI and DO tables; each SysIndex is
            // narrowed to ushort.
            DIOMapEntry entry = new DIOMapEntry();
            entry.Device = this.device;
            entry.PortOffset = 0;
            this.diControl.PortNo = (ushort)this.mapFile.Tables[EntryType.DI].EntryDictionary[entry].SysIndex;
            // The DI port is assigned before the DO lookup runs, so a failed DO lookup still
            // leaves diControl with its mapped port.
            this.doControl.PortNo = (ushort)this.mapFile.Tables[EntryType.DO].EntryDictionary[entry].SysIndex;
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Each tick refreshes outputs before inputs, on the UI thread, since this is a Windows
            // Forms timer.
            this.doControl.RefreshValue();
            this.diControl.RefreshValue();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes tmrRefresh, which was created in that container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources supplies layout and text, and the explicit values after it, such as
        /// PortNo 0 and InvalidBitCount 0, are defaults the data constructor overrides. tmrRefresh
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Page1203Local));
            this.gpControl = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.diControl = new DIControl();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label56 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.doControl = new DOControl();
            this.gpPin = new GroupBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.gpControl.SuspendLayout();
            this.gpPin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.gpControl.AccessibleDescription = null;
            this.gpControl.AccessibleName = null;
            manager.ApplyResources(this.gpControl, "gpControl");
            this.gpControl.BackgroundImage = null;
            this.gpControl.Controls.Add(this.label2);
            this.gpControl.Controls.Add(this.label1);
            this.gpControl.Controls.Add(this.diControl);
            this.gpControl.Controls.Add(this.label50);
            this.gpControl.Controls.Add(this.label51);
            this.gpControl.Controls.Add(this.label56);
            this.gpControl.Controls.Add(this.label57);
            this.gpControl.Controls.Add(this.label58);
            this.gpControl.Controls.Add(this.label59);
            this.gpControl.Controls.Add(this.doControl);
            this.gpControl.Name = "gpControl";
            this.gpControl.TabStop = false;
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.diControl.AccessibleDescription = null;
            this.diControl.AccessibleName = null;
            manager.ApplyResources(this.diControl, "diControl");
            this.diControl.BackgroundImage = null;
            this.diControl.Font = null;
            this.diControl.InvalidBitCount = 0;
            this.diControl.Name = "diControl";
            this.diControl.PortNo = 0;
            this.diControl.SourceToolTip = "";
            this.label50.AccessibleDescription = null;
            this.label50.AccessibleName = null;
            manager.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            this.label51.AccessibleDescription = null;
            this.label51.AccessibleName = null;
            manager.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.label56.AccessibleDescription = null;
            this.label56.AccessibleName = null;
            manager.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            this.label57.AccessibleDescription = null;
            this.label57.AccessibleName = null;
            manager.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.label58.AccessibleDescription = null;
            this.label58.AccessibleName = null;
            manager.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            this.label59.AccessibleDescription = null;
            this.label59.AccessibleName = null;
            manager.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            this.doControl.AccessibleDescription = null;
            this.doControl.AccessibleName = null;
            manager.ApplyResources(this.doControl, "doControl");
            this.doControl.BackgroundImage = null;
            this.doControl.Font = null;
            this.doControl.InvalidBitCount = 0;
            this.doControl.Name = "doControl";
            this.doControl.PortNo = 0;
            this.doControl.SourceToolTip = "";
            this.gpPin.AccessibleDescription = null;
            this.gpPin.AccessibleName = null;
            manager.ApplyResources(this.gpPin, "gpPin");
            this.gpPin.BackgroundImage = null;
            this.gpPin.Controls.Add(this.pictureBox2);
            this.gpPin.Controls.Add(this.pictureBox1);
            this.gpPin.Name = "gpPin";
            this.gpPin.TabStop = false;
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            manager.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.tmrRefresh.Interval = 50;
            this.tmrRefresh.Tick += new EventHandler(this.tmrRefresh_Tick);
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            base.Controls.Add(this.gpControl);
            base.Controls.Add(this.gpPin);
            this.Font = null;
            base.Name = "Page1203Local";
            this.gpControl.ResumeLayout(false);
            this.gpControl.PerformLayout();
            this.gpPin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
