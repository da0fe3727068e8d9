// Eight-bit DI/DO port rows of the DAQ pages: DIOControl shows one port's bits and its value in hex, DIControl reads a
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
        private Label lblHex = new Label();
        private ToolTip toolTip = new ToolTip();
        private ushort portNo;
        private int invalidBitCount;

        public IntPtr DeviceHandle;

        protected DIOControl()
        {
            // Laid out under the header row of the DAQ pages: "PortNo", "Bit 7 .. 4", "3 .. 0", "Hex",
            // and scaled with the font as those pages are.
            this.SuspendLayout();
            this.Size = new Size(450, 28);
            lblPort.SetBounds(2, 6, 52, 16);
            this.Controls.Add(lblPort);
            lblHex.SetBounds(407, 6, 40, 16);
            this.Controls.Add(lblHex);
            for (int i = 0; i < 8; i++)
            {
                // Bit 7 at the left, bit 0 at the right.
                bits[i] = new CheckBox();
                bits[i].Appearance = Appearance.Button;
                bits[i].Text = i.ToString();
                bits[i].TextAlign = ContentAlignment.MiddleCenter;
                bits[i].SetBounds(57 + (7 - i) * 40 + (i < 4 ? 8 : 0), 2, 38, 24);
                bits[i].Tag = i;
                this.Controls.Add(bits[i]);
            }
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ResumeLayout(false);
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
            lblHex.Text = value.ToString("X2");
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
