/*
 * Keeps a side table of per-cell records next to a DataGridView and paints image cells from it by
 * hand. The grid's RowsAdded, RowsRemoved and ColumnAdded events grow and shrink the table so that
 * iData[row][column] lines up with the grid's cells. SetCellValue writes a record and then does
 * one of two things: it pushes text or a number string into the cell, or it invalidates an image
 * cell. The CellPainting handler then draws the stored image and clears the record's bChanged
 * flag. Errors from lookups past the table's bounds are swallowed in both SetCellValue and
 * CellPainting.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.VisualStyles;

namespace LorveNex
{
    /// <summary>
    /// One cell's record: iNewData is the value SetCellValue compares against to skip repeat
    /// writes, and objData is the payload whose meaning iDataType selects. A new record starts with
    /// bChanged true, so the first SetCellValue call on it always writes.
    /// </summary>
    public class itemData
    {
        public int iNewData;
        public bool bChanged;
        public ITEMDATATYPE iDataType;
        public object objData;
        public itemData()
        {
            iNewData = 0;
            bChanged = true;
            iDataType = ITEMDATATYPE.NONE;
            objData = null;
        }
    }

    class CustomDataGridView : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// The outer list has one entry per grid row, in row order, and each entry is an ArrayList
        /// of itemData, one per column. It stays null until the first row is added.
        /// </summary>
        private System.Collections.ArrayList iData;
        public CustomDataGridView()
        {
            // User painting in WM_PAINT with double buffering reduces flicker when image cells are
            // invalidated and redrawn by hand.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // CustomDataGridView
            //
            this.RowTemplate.Height = 23;
            this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.CustomDataGridView_RowsAdded);
            this.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.CustomDataGridView_RowsRemoved);
            this.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.CustomDataGridView_ColumnAdded);
            this.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CustomDataGridView_CellPainting);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        public void SetCellValue(int iRowIndex, int iColumnIndex, int NewData, object objCellValue, ITEMDATATYPE objType)
        {
            // A row or column index past the table or the grid throws, and the empty catch turns
            // that into a silent no-op.
            try
            {
                if (iData == null)
                    return;
                // A write goes through when the record is still marked changed or the number
                // differs, so an equal iNewData on a record whose flag was cleared is skipped.
                // Only image painting clears bChanged, so text and number records keep it set and
                // every call rewrites them.
                if (((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).bChanged || ((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).iNewData != NewData)
                {
                    ((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).iNewData = NewData;
                    ((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).objData = objCellValue;
                    ((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).iDataType = objType;
                    ((itemData)((ArrayList)iData[iRowIndex])[iColumnIndex]).bChanged = true;
                    if (objType == ITEMDATATYPE.TEXT)
                    {
                        this.Rows[iRowIndex].Cells[iColumnIndex].Value = objCellValue;
                    }
                    else if (objType == ITEMDATATYPE.NUMBER)
                    {
                        this.Rows[iRowIndex].Cells[iColumnIndex].Value = objCellValue.ToString();
                    }
                    else if (objType == ITEMDATATYPE.IMAGE)
                    {
                        // An image is not stored as the cell's value; invalidating the cell makes
                        // CellPainting draw objData from the record.
                        this.InvalidateCell(iColumnIndex, iRowIndex);
                    }
                }
            }
            catch { }
        }

        private void CustomDataGridView_ColumnAdded(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            int RowCount;
            int ColumnCount;
            int i, j;
            RowCount = 0;
            ColumnCount = 0;

            RowCount = this.Rows.Count;
            ColumnCount = this.Columns.Count;
            if (RowCount > 0 && iData == null)
            {
                iData = new ArrayList(RowCount);
            }
            // Pads every tracked row's list up to the current column count. For example, a row
            // holding 3 records when the grid reaches 4 columns gets 1 new itemData, and rows
            // already at full width get none.
            for (i = 0; i < RowCount; i++)
            {
                for (j = ((ArrayList)iData[i]).Count; j < ColumnCount; j++)
                    ((ArrayList)iData[i]).Add(new itemData());
            }
        }

        private void CustomDataGridView_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            int RowCount;
            int ColumnCount;
            int i, j;
            RowCount = 0;
            ColumnCount = 0;
            RowCount = this.Rows.Count;
            ColumnCount = this.Columns.Count;
            // Rows added while the grid has no columns get empty lists, which ColumnAdded later
            // pads.
            if (iData == null)
                iData = new ArrayList();
            // Adds entries only for rows beyond those already tracked. Example: 5 tracked, grid
            // now 7, gives 2 new lists of ColumnCount items each, inserted where the grid added
            // the rows. Existing entries keep their order.
            int iInsertAt = System.Math.Min(e.RowIndex, iData.Count);
            for (i = iData.Count; i < RowCount; i++)
            {
                ArrayList rowData = new ArrayList(ColumnCount);
                for (j = 0; j < ColumnCount; j++)
                    rowData.Add(new itemData());
                iData.Insert(iInsertAt, rowData);
            }
        }

        private void CustomDataGridView_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            if (iData == null || e.RowIndex < 0 || e.RowIndex >= iData.Count)
                return;
            // Removes at most the entries tracked from RowIndex on: with 4 tracked, RowIndex 2 and
            // RowCount 5, it removes 2.
            iData.RemoveRange(e.RowIndex, System.Math.Min(e.RowCount, iData.Count - e.RowIndex));
        }

        private void CustomDataGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Header cells use index -1 and have no record, so they are left to default painting.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;

            try
            {
                int RowIndex = e.RowIndex;
                int ColumnIndex = e.ColumnIndex;
                itemData iItemData = (itemData)((ArrayList)iData[RowIndex])[ColumnIndex];
                // Only image records are painted here; for other types Handled stays false and the
                // grid draws the cell itself.
                if (iItemData.iDataType == ITEMDATATYPE.IMAGE)
                {
                    Rectangle drawRect = Rectangle.Intersect(e.ClipBounds, e.CellBounds);
                    // A cell lying entirely outside the clip region is marked handled with nothing
                    // drawn, since none of it would show.
                    if (drawRect.Width <= 0 || drawRect.Height <= 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    // Background and image are placed against the whole cell, not only its clipped
                    // part.
                    drawRect = e.CellBounds;
                    using (SolidBrush bkBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        e.Graphics.FillRectangle(bkBrush, drawRect);
                    }
                    //You can set the correct association between row/column and drawing type
                    switch (iItemData.iDataType)
                    {
                        case ITEMDATATYPE.IMAGE:
                            if (iItemData.objData != null)
                            {
                                if (e.CellBounds.Width > ((Image)iItemData.objData).Width)
                                {
                                    // Centres the image horizontally: cell X 100 and width 80 with
                                    // a 40-pixel-wide image gives X = 100 + (80 - 40) / 2 = 120.
                                    // An image as wide as the cell or wider stays at the cell's
                                    // left edge.
                                    drawRect.X = e.CellBounds.X + ((e.CellBounds.Width - ((Image)iItemData.objData).Width) / 2);
                                }
                                // Draws at the image's own size from drawRect's top-left corner,
                                // with the top at the cell's top and no vertical centring.
                                e.Graphics.DrawImageUnscaled((Image)iItemData.objData, drawRect);
                            }
                            break;
                        case ITEMDATATYPE.TEXT:
                            if (iItemData.objData != null)
                            {
                                Rows[RowIndex].Cells[ColumnIndex].Value = (string)iItemData.objData;
                            }
                            e.PaintContent(e.CellBounds);
                            ControlPaint.DrawBorder3D(e.Graphics, e.CellBounds, Border3DStyle.Flat);
                            break;
                        case ITEMDATATYPE.NUMBER:
                            if (iItemData.objData != null)
                            {
                                Rows[RowIndex].Cells[ColumnIndex].Value = iItemData.objData.ToString();
                            }
                            else
                            {
                                Rows[RowIndex].Cells[ColumnIndex].Value = "0";
                            }
                            e.PaintContent(e.CellBounds);
                            ControlPaint.DrawBorder3D(e.Graphics, e.CellBounds, Border3DStyle.Flat);
                            break;
                    }
                    // Clearing the flag lets a later SetCellValue with the same iNewData skip the
                    // write.
                    iItemData.bChanged = false;
                    e.Handled = true;//this stops the cell from being drawn twice (also disables default DataGridViewButtonCell painting).
                }
            }
            catch { }
        }
    }
}
