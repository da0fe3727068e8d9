/*
 * Lists the analog output channels of the card's AO mapping table and writes a voltage to one
 * chosen channel. The constructor builds the list and the bottom panel, fills both from the table,
 * and hooks InitChannelNo to the table's re-initialize event so the rows are rebuilt whenever the
 * table changes. Initialize stores the node tag and starts the 200 ms refresh timer, and LeavePage
 * stops it. Each tick reads the raw value, the range and the output value of every row, but only
 * while the tree's selected node is the tag passed to Initialize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// AO page of the card's own channels, after PageMainAI: each mapped channel with its output
    /// value, raw value and range (refreshed by a timer while the card node is selected), and a
    /// voltage written to the chosen channel.
    /// </summary>
    public class PageMainAO : UserControl, IOperatePage
    {
        private IDeviceNodeTag devTag;
        private DAQDevice daqDevice;
        private GpioTable table;

        private Timer tmrRefresh = new Timer();
        private ListViewNF lvValue = new ListViewNF();
        private ComboBox cbChannel = new ComboBox();
        private TextBox txbValue = new TextBox();
        private Button btnSet = new Button();
        private Label lblResult = new Label();

        public PageMainAO(DAQDevice daqDevice, MapTableFile mapFile)
        {
            this.daqDevice = daqDevice;
            this.table = mapFile.Tables[EntryType.AO];
            // InitChannelNo takes the handler's single sender argument, so the same method serves
            // this event and the first fill below.
            this.table.TableReInitialize += new GpioTable.TableReInitailizeHandler(InitChannelNo);

            Panel pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            cbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbChannel.SetBounds(8, 8, 100, 21);
            txbValue.SetBounds(116, 8, 80, 21);
            txbValue.Text = "0";
            btnSet.SetBounds(204, 6, 100, 25);
            btnSet.Text = "Set Voltage";
            btnSet.Click += new EventHandler(btnSet_Click);
            lblResult.SetBounds(312, 10, 300, 21);
            pnlDown.Controls.AddRange(new Control[] { cbChannel, txbValue, btnSet, lblResult });

            lvValue.Dock = DockStyle.Fill;
            lvValue.View = System.Windows.Forms.View.Details;
            lvValue.FullRowSelect = true;
            lvValue.Columns.Add("Channel", 100);
            lvValue.Columns.Add("Value", 100);
            lvValue.Columns.Add("Raw", 100);
            lvValue.Columns.Add("Range", 160);
            Controls.Add(lvValue);
            Controls.Add(pnlDown);

            tmrRefresh.Interval = 200;
            tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);
            // No event has fired yet, so the rows and the channel choices are filled once here
            // with a null sender.
            InitChannelNo(null);
        }

        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            this.devTag = devTag;
            // The tick calls daqDevice without a null check, so the timer runs only when a device
            // exists.
            tmrRefresh.Enabled = daqDevice != null;
        }

        public virtual void LeavePage()
        {
            tmrRefresh.Enabled = false;
        }

        private void InitChannelNo(object sender)
        {
            lvValue.BeginUpdate();
            lvValue.Items.Clear();
            cbChannel.Items.Clear();
            // EndIndex is inclusive: StartOffset 0 and EndIndex 3 give four rows, CH-0 to CH-3. If
            // EndIndex is below StartOffset, no rows are added and the combo box keeps no
            // selection, so btnSet_Click writes nothing.
            for (int i = table.StartOffset; i <= table.EndIndex; i++)
            {
                // The three null entries create the Value, Raw and Range sub-items up front, so
                // the tick can set SubItems[1..3] by index.
                lvValue.Items.Add(new ListViewItem(new string[] { "CH-" + i.ToString(), null, null, null }));
                cbChannel.Items.Add("CH-" + i.ToString());
            }
            lvValue.EndUpdate();
            if (cbChannel.Items.Count > 0)
                cbChannel.SelectedIndex = 0;
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // This also returns before Initialize has stored a tag, and while another node of the
            // tree is selected.
            if ((GlobalVar.SelectedNodeTag != devTag) || (GlobalVar.SelectedNodeTag == null))
                return;
            // The row position i is passed to the device as the channel number.
            for (ushort i = 0; i < lvValue.Items.Count; i++)
            {
                ushort raw = 0;
                // A read that fails leaves the cell's previous text in place; the raw value is
                // shown in hex, for example 2048 as "0x800".
                if (daqDevice.AoGetRawData(i, ref raw) == (uint)ErrorCode.SUCCESS)
                    lvValue.Items[i].SubItems[2].Text = "0x" + raw.ToString("X");
                double range = 0;
                if (daqDevice.GetChannelProperty(i, 1504, ref range) == (uint)ErrorCode.SUCCESS)
                {
                    // The property comes back as a double and is cast through uint to the range
                    // enum; a range with no entry in AoRangeString is shown as its number.
                    AoRange aoRange = (AoRange)(uint)range;
                    lvValue.Items[i].SubItems[3].Text = GlobalVar.Consts.AoRangeString.ContainsKey(aoRange) ? GlobalVar.Consts.AoRangeString[aoRange] : range.ToString();
                }
                float value = 0;
                // The `||` only tries the voltage read when the engineering-unit read fails, and
                // the value is shown to three decimals (2.5 becomes "2.500").
                if (daqDevice.AoGetEngData(i, ref value) == (uint)ErrorCode.SUCCESS || daqDevice.AoGetVoltData(i, ref value) == (uint)ErrorCode.SUCCESS)
                    lvValue.Items[i].SubItems[1].Text = value.ToString("0.000");
            }
        }

        /// <summary>
        /// A value that is not a number is not written; the page says so.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            float value;
            if (cbChannel.SelectedIndex < 0 || !float.TryParse(txbValue.Text, out value))
            {
                lblResult.Text = "Please enter a number.";
                return;
            }
            // The combo box's index is used as the channel number.
            uint ret = daqDevice.AoSetVoltData((ushort)cbChannel.SelectedIndex, value);
            // An empty text on success clears an error message left by an earlier attempt.
            lblResult.Text = ret == (uint)ErrorCode.SUCCESS ? "" : GlobalVar.GetErrorMessage(ret);
        }
    }
}
