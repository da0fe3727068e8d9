using System.Collections.Generic;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The grid of the CoE page; its CollapseDataGridViewRow rows carry their sub-rows, which the
    /// page inserts below a row to expand it and removes to collapse it.
    /// </summary>
    public class CollapseDataGridView : DataGridView
    {
    }

    public class CollapseDataGridViewRow : DataGridViewRow
    {
        private SubRowList rows = new SubRowList();

        /// <summary>
        /// true while the sub-rows are not in the grid.
        /// </summary>
        public bool IsCollapse { get; set; }

        /// <summary>
        /// The sub-rows, in the order they are shown below this row.
        /// </summary>
        public SubRowList Rows { get { return rows; } }
    }

    public class SubRowList : List<DataGridViewRow>
    {
        /// <summary>
        /// Adds a sub-row with one text cell for each value.
        /// </summary>
        public void Add(params object[] values)
        {
            DataGridViewRow row = new DataGridViewRow();
            foreach (object value in values)
            {
                row.Cells.Add(new DataGridViewTextBoxCell() { Value = value });
            }
            Add(row);
        }
    }
}
