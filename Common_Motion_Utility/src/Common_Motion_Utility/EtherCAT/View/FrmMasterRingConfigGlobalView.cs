/*
 * Shows one row per axis with its configuration word in hex, lets the user edit the words, and
 * checks every row on OK before anything is written. The caller must set ArrayBits and pageMotion
 * before showing the form, since OnLoad and OK both read them. OK parses into a copy, copies the
 * result back into ArrayBits, and passes it to pageMotion.WriteConfigToDevice. Cancel closes
 * without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// All axes' PDO configuration words of the motion ring (property 275) at once, one row per
    /// axis in hex. OK writes the edited words through the page (WriteConfigToDevice) and closes
    /// with DialogResult.OK, so the page reloads them from the card.
    /// </summary>
    public class FrmMasterRingConfigGlobalView : Form
    {
        public uint[] ArrayBits;
        public PageMotionRingConfig pageMotion;

        private int axisCount;
        private DataGridView dgvWords = new DataGridView();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FrmMasterRingConfigGlobalView(int axisCount)
        {
            this.axisCount = axisCount;
            Text = "Motion Ring Configuration";
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            dgvWords.SetBounds(10, 10, 340, 360);
            dgvWords.AllowUserToAddRows = false;
            dgvWords.AllowUserToDeleteRows = false;
            dgvWords.RowHeadersVisible = false;
            dgvWords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvWords.Columns.Add("colAxis", "Axis");
            dgvWords.Columns.Add("colConfig", "Config (hex)");
            dgvWords.Columns[0].ReadOnly = true;
            btnOK.Text = "OK";
            btnOK.SetBounds(190, 382, 75, 28);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(275, 382, 75, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dgvWords, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dgvWords.Rows.Clear();
            // The row count is the smaller of axisCount and ArrayBits.Length, e.g. 8 axes with 6
            // words gives 6 rows.
            for (int i = 0; i < axisCount && i < ArrayBits.Length; i++)
            {
                // X8 pads to eight digits, e.g. 500 shows as 000001F4.
                dgvWords.Rows.Add("Axis " + i, ArrayBits[i].ToString("X8"));
            }
        }

        /// <summary>
        /// A word that is not hex keeps the dialog open and marks its row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Parsing into a copy leaves ArrayBits unchanged when a later row fails. Row i fits
            // words because there are never more rows than words.
            uint[] words = (uint[])ArrayBits.Clone();
            for (int i = 0; i < dgvWords.Rows.Count; i++)
            {
                string text = Convert.ToString(dgvWords.Rows[i].Cells[1].Value).Trim();
                // HexNumber does not accept a 0x prefix, so it is stripped first, e.g. "0x1F"
                // parses as 31.
                if (text.StartsWith("0x") || text.StartsWith("0X"))
                    text = text.Substring(2);
                uint value;
                if (!uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    dgvWords.Rows[i].Cells[1].ErrorText = "Not a hex number";
                    return;
                }
                // This clears the mark left by an earlier failed OK.
                dgvWords.Rows[i].Cells[1].ErrorText = "";
                words[i] = value;
            }
            // Copying into the existing array lets a caller holding the same reference see the
            // edits.
            Array.Copy(words, ArrayBits, words.Length);
            pageMotion.WriteConfigToDevice(ArrayBits);
            DialogResult = DialogResult.OK;
        }
    }
}
