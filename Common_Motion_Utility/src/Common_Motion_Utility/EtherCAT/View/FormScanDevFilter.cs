using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Picks which slaves of each ring FormSlaveErrCnt scans: one checked list per ring of the
    /// slaves at their positions (as GetMasInfo lists them). OK gives the checked positions in
    /// scanDevFilter.
    /// </summary>
    public class FormScanDevFilter : Form
    {
        /// <summary>
        /// Holds the dictionary passed in until OK puts a new one here, so on Cancel it is still
        /// the caller's.
        /// </summary>
        public Dictionary<RingType, List<int>> scanDevFilter;

        private Dictionary<RingType, CheckedListBox> lists = new Dictionary<RingType, CheckedListBox>();

        public FormScanDevFilter(MotionDevice device, Dictionary<RingType, List<int>> filter)
        {
            scanDevFilter = filter;
            Text = "Scan SubDevice Filter";
            ClientSize = new Size(420, 330);
            StartPosition = FormStartPosition.CenterParent;
            int x = 10;
            // One titled list per key of the filter, 200 px apart. The 420 px client width fits
            // two.
            foreach (RingType ring in filter.Keys)
            {
                Label title = new Label();
                title.Text = ring == RingType.MotionRing ? "Motion Ring" : "Fast IO Ring";
                title.SetBounds(x, 8, 190, 18);
                CheckedListBox list = new CheckedListBox();
                list.CheckOnClick = true;
                list.SetBounds(x, 28, 190, 250);
                ushort ringNo = (ushort)ring;
                // count goes in as the size of ids (100). The loop uses count as it stands after
                // the call, so it must stay within 100.
                uint count = 100;
                ushort[] ids = new ushort[count];
                device.GetMasInfo(ref ringNo, ids, ref count);
                for (int i = 0; i < count; i++)
                {
                    // Item i stands for the slave at position i and starts checked when the ring's
                    // list holds i.
                    list.Items.Add("0x" + ids[i].ToString("X3"), filter[ring].Contains(i));
                }
                lists.Add(ring, list);
                Controls.Add(title);
                Controls.Add(list);
                x += 200;
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(250, 292, 75, 28);
            ok.Click += ok_Click;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.SetBounds(335, 292, 75, 28);
            cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(ok);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // A new dictionary is built, so the lists the caller passed are never changed.
            Dictionary<RingType, List<int>> filter = new Dictionary<RingType, List<int>>();
            foreach (KeyValuePair<RingType, CheckedListBox> pair in lists)
            {
                filter.Add(pair.Key, new List<int>());
                foreach (int index in pair.Value.CheckedIndices)
                {
                    filter[pair.Key].Add(index);
                }
            }
            scanDevFilter = filter;
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
