/*
 * Base user control for grid views of a spline that report the selected row through
 * SelectedIndexChanged. Derived controls pass their DataGridView to the helpers. These read the
 * row of the first selected cell, or move the selection, scroll to it and raise the event.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT
{
    public class SplineDgvBase : UserControl
    {
        public delegate void SelectedIndexChangedHangler(object sender, int index);
        public event SelectedIndexChangedHangler SelectedIndexChanged = delegate { };

        public virtual int SelectedIndex
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        protected int GetSelectedIndexFromDgv(DataGridView dgv)
        {
            if (dgv.SelectedCells.Count == 0)
            {
                // With nothing selected, row 0 is reported.
                return 0;
            }

            return dgv.SelectedCells[0].RowIndex;
        }

        protected void SetSelectedIndexInDgv(DataGridView dgv, int value)
        {
            if (value < 0 || value == GetSelectedIndexFromDgv(dgv))
            {
                return;
            }

            //Clear Selection
            dgv.ClearSelection();

            // Out-of-range requests go to the last row, so 15 in a 10-row grid selects row 9. An
            // empty grid turns the value into -1, and the method returns with the selection
            // cleared.
            if (value >= dgv.Rows.Count)
            {
                value = dgv.Rows.Count - 1;
            }

            if (value < 0)
            {
                return;
            }

            dgv.Rows[value].Cells[0].Selected = true;
            dgv.FirstDisplayedScrollingRowIndex = value;

            InvokeSelectIndexChanged(value);
        }

        protected void InvokeSelectIndexChanged(int value)
        {
            SelectedIndexChanged(this, value);
        }
    }
}
