/*
 * Provides three small dialogs for latch and compare setup. FormLtcCmpLinkDialog makes no device
 * call; it only hands a parsed Offset back to its caller. The other two dialogs take a device
 * handle and a channel index and call the Motion API directly. The latch dialog closes only when
 * its call succeeds and otherwise shows the error in its title bar. The compare dialog stays open
 * and reports each load or reset in its status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Common_Motion_Utility
{
    /// <summary>Asks for the compare offset of a latch-compare link (FormLtcCmpLink); OK only with a number.</summary>
    public class FormLtcCmpLinkDialog : Form
    {
        /// <summary>
        /// It starts at "0", so OK works without any typing.
        /// </summary>
        private TextBox txb_Offset = new TextBox { Location = new Point(90, 12), Width = 100, Text = "0" };
        private Button btn_OK = new Button { Text = "OK", Location = new Point(30, 45), Width = 75 };
        /// <summary>
        /// Because this button has a DialogResult, it closes the modal dialog without a click
        /// handler.
        /// </summary>
        private Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(115, 45), Width = 75, DialogResult = DialogResult.Cancel };

        public double Offset { get; private set; }

        public FormLtcCmpLinkDialog()
        {
            Text = "Link Comparator";
            ClientSize = new Size(210, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Offset:", Location = new Point(10, 15), AutoSize = true });
            Controls.AddRange(new Control[] { txb_Offset, btn_OK, btn_Cancel });
            // Enter runs the same OK handler, so the number check also applies to the keyboard.
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            btn_OK.Click += btn_OK_Click;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            double offset;
            // double.TryParse(string, out) uses the current culture, so the decimal separator
            // follows the system settings.
            if (!double.TryParse(txb_Offset.Text, out offset))
            {
                // On a bad value the box is tinted and the dialog stays open, leaving Offset
                // unchanged.
                txb_Offset.BackColor = Color.MistyRose;
                return;
            }
            Offset = offset;
            // Setting DialogResult closes the modal dialog, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Switches one latch channel of the card on (command/feedback monitoring) or off.</summary>
    public class FormLtcConfigDialog : Form
    {
        private IntPtr devHandle;
        private ushort latchIndex;
        private ComboBox cmb_State = new ComboBox { Location = new Point(90, 12), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btn_OK = new Button { Text = "OK", Location = new Point(40, 45), Width = 75 };
        private Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(125, 45), Width = 75, DialogResult = DialogResult.Cancel };

        public FormLtcConfigDialog(IntPtr devHandle, ushort latchIndex)
        {
            this.devHandle = devHandle;
            this.latchIndex = latchIndex;
            Text = "LTC" + latchIndex + " Configuration";
            ClientSize = new Size(230, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The enum values themselves are the items, so the list shows their names and the OK
            // handler can unbox SelectedItem.
            cmb_State.Items.AddRange(new object[] { DEVLTCSTATE.DISABLE, DEVLTCSTATE.CMP_MON });
            // Index 1 selects CMP_MON, so the dialog opens ready to switch the latch on.
            cmb_State.SelectedIndex = 1;
            Controls.Add(new Label { Text = "Latch:", Location = new Point(10, 15), AutoSize = true });
            Controls.AddRange(new Control[] { cmb_State, btn_OK, btn_Cancel });
            CancelButton = btn_Cancel;
            btn_OK.Click += btn_OK_Click;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // SelectedItem is unboxed to DEVLTCSTATE and then narrowed to the ushort that the call
            // expects.
            uint ret = Motion.mAcm_DevEnableLTC(devHandle, latchIndex, (ushort)(DEVLTCSTATE)cmb_State.SelectedItem);
            if (ret != Motion.SUCCESS)
            {
                // The dialog has no status label, so the error text replaces the window title and
                // the dialog stays open.
                Text = GlobalVar.GetErrorMessage(ret);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Loads the compare FIFO of one comparator with values typed one per line, or resets it.</summary>
    public class FormCmpConfigDialog : Form
    {
        private IntPtr devHandle;
        private ushort cmpIndex;
        private TextBox txb_Data = new TextBox { Location = new Point(10, 28), Size = new Size(200, 150), Multiline = true, ScrollBars = ScrollBars.Vertical };
        private Button btn_Load = new Button { Text = "Load FIFO", Location = new Point(10, 186), Width = 95 };
        private Button btn_Reset = new Button { Text = "Reset FIFO", Location = new Point(115, 186), Width = 95 };
        private Label lbl_Status = new Label { Location = new Point(10, 218), AutoSize = true };

        public FormCmpConfigDialog(IntPtr devHandle, ushort cmpIndex)
        {
            this.devHandle = devHandle;
            this.cmpIndex = cmpIndex;
            Text = "CMP" + cmpIndex + " Configuration";
            ClientSize = new Size(220, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Compare data (one per line):", Location = new Point(10, 8), AutoSize = true });
            Controls.AddRange(new Control[] { txb_Data, btn_Load, btn_Reset, lbl_Status });
            btn_Load.Click += btn_Load_Click;
            // The reset reports fixed text rather than the device's error message.
            btn_Reset.Click += (s, e) => lbl_Status.Text = Motion.mAcm_DevResetCmpFIFO(devHandle, cmpIndex) == Motion.SUCCESS ? "FIFO reset." : "Reset failed.";
        }

        private void btn_Load_Click(object sender, EventArgs e)
        {
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries drops blank lines:
            // "1\r\n2\r\n\r\n3" gives three entries, and the line numbers in messages count only
            // these non-empty lines.
            string[] lines = txb_Data.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            double[] data = new double[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                // The values are parsed straight into the array, and the first bad line stops the
                // load before anything is sent to the device.
                if (!double.TryParse(lines[i].Trim(), out data[i]))
                {
                    lbl_Status.Text = "Line " + (i + 1) + " is not a number.";
                    return;
                }
            }
            // This is reached when the box holds nothing but line breaks.
            if (data.Length == 0)
            {
                lbl_Status.Text = "Enter at least one value.";
                return;
            }
            // All values go to the FIFO in one call, with the array length as the count.
            uint ret = Motion.mAcm_DevSetCmpFIFOData(devHandle, cmpIndex, data, (uint)data.Length);
            // Three loaded values show "3 value(s) loaded."
            lbl_Status.Text = ret == Motion.SUCCESS ? data.Length + " value(s) loaded." : GlobalVar.GetErrorMessage(ret);
        }
    }
}
