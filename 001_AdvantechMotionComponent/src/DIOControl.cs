// Eight-bit DI/DO port rows of the DAQ pages: DIOControl shows one port's bits, DIControl reads a
// DI port, DOControl reads a DO port and sets a bit when its button is clicked.
namespace Advantech.MotionComponent
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Advantech.Motion;

    public abstract class DIOControl : UserControl
    {
        protected CheckBox[] bits = new CheckBox[8];
        private Label lblPort = new Label();
        private ToolTip toolTip = new ToolTip();
        private ushort portNo;
        private int invalidBitCount;

        public IntPtr DeviceHandle;

        protected DIOControl()
        {
            this.Size = new Size(300, 28);
            lblPort.SetBounds(2, 6, 60, 16);
            this.Controls.Add(lblPort);
            for (int i = 0; i < 8; i++)
            {
                // Bit 7 at the left, bit 0 at the right.
                bits[i] = new CheckBox();
                bits[i].Appearance = Appearance.Button;
                bits[i].Text = i.ToString();
                bits[i].TextAlign = ContentAlignment.MiddleCenter;
                bits[i].SetBounds(64 + (7 - i) * 29, 2, 26, 24);
                bits[i].Tag = i;
                this.Controls.Add(bits[i]);
            }
            PortNo = 0;
        }

        public ushort PortNo
        {
            get { return portNo; }
            set { portNo = value; lblPort.Text = "Port " + value; }
        }

        /// <summary>Number of high bits of the port that are not wired (shown disabled).</summary>
        public int InvalidBitCount
        {
            get { return invalidBitCount; }
            set
            {
                invalidBitCount = value;
                for (int i = 0; i < 8; i++) bits[i].Enabled = i < 8 - value;
            }
        }

        public string SourceToolTip
        {
            get { return toolTip.GetToolTip(lblPort); }
            set { toolTip.SetToolTip(lblPort, value); }
        }

        protected abstract uint ReadPort(ref byte value);

        /// <summary>Reads the port and shows its bits.</summary>
        public void RefreshValue()
        {
            byte value = 0;
            if (ReadPort(ref value) != (uint)ErrorCode.SUCCESS) return;
            for (int i = 0; i < 8; i++)
            {
                bits[i].Checked = (value & (1 << i)) != 0;
                bits[i].BackColor = bits[i].Checked ? Color.Lime : SystemColors.Control;
            }
        }
    }

    public class DIControl : DIOControl
    {
        public DIControl()
        {
            foreach (CheckBox b in bits) b.AutoCheck = false;
        }

        protected override uint ReadPort(ref byte value)
        {
            return Motion.mAcm_DaqDiGetByte(DeviceHandle, PortNo, ref value);
        }
    }

    public class DOControl : DIOControl
    {
        public DOControl()
        {
            foreach (CheckBox b in bits) b.Click += Bit_Click;
        }

        protected override uint ReadPort(ref byte value)
        {
            return Motion.mAcm_DaqDoGetByte(DeviceHandle, PortNo, ref value);
        }

        private void Bit_Click(object sender, EventArgs e)
        {
            CheckBox b = (CheckBox)sender;
            Motion.mAcm_DaqDoSetBit(DeviceHandle, (ushort)(PortNo * 8 + (int)b.Tag), (byte)(b.Checked ? 1 : 0));
            RefreshValue();
        }
    }
}
