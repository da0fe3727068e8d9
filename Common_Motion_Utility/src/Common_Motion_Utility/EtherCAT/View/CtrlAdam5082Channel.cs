using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// One counter channel of an ADAM-5082 module: its counter value (with a reset to 0) and the
    /// module's DI ports 0 and 1 and DO port, read by tmrUpdate, which the page starts after
    /// Initialize.
    /// </summary>
    public class CtrlAdam5082Channel : UserControl
    {
        /// <summary>
        /// Public so the page can start and stop it. At 100 ms, each tick runs four card reads.
        /// </summary>
        public Timer tmrUpdate = new Timer();

        private IntPtr handle;
        private ushort cntIndex, diPort1Index, diPort0Index, doIndex;
        private Label lblCounter = new Label();
        private Label lblDI0 = new Label();
        private Label lblDI1 = new Label();
        private Label lblDO = new Label();
        private Button btnReset = new Button();

        public CtrlAdam5082Channel()
        {
            tmrUpdate.Interval = 100;
            tmrUpdate.Tick += tmrUpdate_Tick;
            Label[] labels = { lblCounter, lblDI0, lblDI1, lblDO };
            for (int i = 0; i < labels.Length; i++)
            {
                // Rows are stacked 30 px apart, in the order counter, DI port 0, DI port 1, DO
                // port.
                labels[i].SetBounds(10, 10 + i * 30, 300, 24);
                Controls.Add(labels[i]);
            }
            btnReset.Text = "Reset Counter";
            btnReset.SetBounds(320, 8, 120, 28);
            // Writes 0 to the counter at the handle and cntIndex that Initialize stored last.
            btnReset.Click += (s, e) => Motion.mAcm_DaqCntSetCounterData(handle, cntIndex, 0);
            Controls.Add(btnReset);
        }

        /// <summary>
        /// The indices are the system ones of the map table.
        /// </summary>
        public void Initialize(IntPtr handle, ushort channel, ushort cntIndex, ushort diPort1Index, ushort diPort0Index, ushort doIndex)
        {
            // The DI port 1 index comes before the DI port 0 index in the parameters, so callers
            // must pass them in that order.
            this.handle = handle;
            this.cntIndex = cntIndex;
            this.diPort1Index = diPort1Index;
            this.diPort0Index = diPort0Index;
            this.doIndex = doIndex;
            Text = "Channel " + channel;
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            double count = 0;
            byte di0 = 0, di1 = 0, dout = 0;
            // A failed read shows "--" in place of a value, so no label keeps an older reading
            // after a failure.
            lblCounter.Text = Motion.mAcm_DaqCntGetCounterData(handle, cntIndex, ref count) == (uint)ErrorCode.SUCCESS ? "Counter: " + count : "Counter: --";
            lblDI0.Text = Motion.mAcm_DaqDiGetByte(handle, diPort0Index, ref di0) == (uint)ErrorCode.SUCCESS ? "DI port 0: 0x" + di0.ToString("X2") : "DI port 0: --";
            lblDI1.Text = Motion.mAcm_DaqDiGetByte(handle, diPort1Index, ref di1) == (uint)ErrorCode.SUCCESS ? "DI port 1: 0x" + di1.ToString("X2") : "DI port 1: --";
            lblDO.Text = Motion.mAcm_DaqDoGetByte(handle, doIndex, ref dout) == (uint)ErrorCode.SUCCESS ? "DO port: 0x" + dout.ToString("X2") : "DO port: --";
        }
    }
}
