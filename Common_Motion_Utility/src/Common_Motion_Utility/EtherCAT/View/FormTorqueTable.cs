/*
 * Edits a table of position-to-torque-limit points for one motion axis, draws it as a curve, and
 * moves it between the grid, a binary file and the axis. Set the Axis property before the form
 * loads, because loading reads the axis's torque-limit enable flag through its handle. Every grid
 * change (cell edit, row insert or removal, file load) ends in UpdataGraph, which rebuilds
 * torqueList from the grid rows and rescales the ZedGraph pane. Saving packs the rows into a
 * TorqueTable buffer, writes it as a .bin file and then has the axis load that same file. Loading
 * asks the axis to load the file first and fills the grid only if that succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using ZedGraph;
using AdvRefFunc;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FormTorqueTable : System.Windows.Forms.Form
    {
        /// <summary>
        /// The axis that supplies the handle for every Motion call in this form; all of those calls
        /// dereference it, so it must be set before any of them run.
        /// </summary>
        private Advantech.MotionComponent.Axis axis;

        public Advantech.MotionComponent.Axis Axis
        {
            set
            {
                // Switching to a different axis drops the old table and redraws an empty graph.
                // Setting the same axis again keeps the rows.
                if (axis != value)
                {
                    dgvTorqueTable.Rows.Clear();
                    UpdataGraph();
                }

                axis = value;

                // This line dereferences the new value, so a non-null axis is expected.
                this.Text = "Torque Limit Table: " + axis.PhyID.ToString();
            }

            get
            {
                return axis;
            }
        }

        public FormTorqueTable()
        {
            InitializeComponent();
            // InitGraph creates torqueList, and UpdataGraph (reached from the Axis setter) uses
            // it, so this must run in the constructor before any axis is assigned.
            InitGraph();
        }

        private ZedGraph.PointPairList torqueList;
        private ZedGraph.LineItem torqueCurve;
        /// <summary>
        /// Localized button captions. The button's current caption is the only record of which
        /// action a click performs, so btnEnable_Click compares against these strings.
        /// </summary>
        private string enable, disable;

        private void FormTorqueTable_Load(object sender, EventArgs e)
        {
            if (GlobalVar.Lan == "zh-CN")
            {
                enable = "启动";
                disable = "停止";
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                enable = "啟動";
                disable = "停止";
            }
            else
            {
                enable = "Enable";
                disable = "Disable";
            }
            // The caption shows the action a click will perform: a flag of 0 (limit off) shows the
            // enable caption, any other value shows the disable caption.
            UInt32 read = 0;
            Motion.mAcm_GetU32Property(axis.Handle, (int)PropertyID.PROPID_AX_TorqueLimitEnable, ref read);
            btnEnable.Text = read == 0 ? enable : disable;
        }

        private void dgvTorqueTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Works on the cell's stored value rather than typed text, so a cell left empty (null)
            // skips both checks and is later ignored by UpdateTorqueList.
            DataGridViewCell cell = dgvTorqueTable.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.ColumnIndex == colPosi.Index && cell.Value != null)
            {
                double result;
                if (!double.TryParse(cell.Value.ToString(), out result))
                {
                    MessageBox.Show("Invalid input value.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cell.Value = null;
                }
                else
                {
                    // Truncates toward zero, so "12.7" becomes "12" and "-3.9" becomes "-3".
                    cell.Value = ((int)result).ToString();
                }
            }
            if (e.ColumnIndex == colToqLimit.Index && cell.Value != null)
            {
                double result;
                if (!double.TryParse(cell.Value.ToString(), out result))
                {
                    MessageBox.Show("Invalid input value.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cell.Value = null;
                }
                else if (result > 100)
                {
                    cell.Value = 100.ToString();
                }
                else if (result < 0)
                {
                    cell.Value = 0.ToString();
                }
            }
            // Redraws even when the value was rejected, so a cell nulled above disappears from the
            // curve.
            UpdataGraph();
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            // The caption decides the direction: the enable caption writes 1, any other caption
            // writes 0.
            if (btnEnable.Text == enable)
            {
                UInt32 result = Motion.mAcm_SetU32Property(axis.Handle, (int)PropertyID.PROPID_AX_TorqueLimitEnable, 1);
                if (result != (uint)ErrorCode.SUCCESS)
                {
                    // A failed enable shows the error code in hex plus its message and returns
                    // before the re-read, so the caption stays unchanged.
                    MessageBox.Show("Enable failed: (0x" + result.ToString("X") + ") : \n"
                        + GlobalVar.GetErrorMessage(result), "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // The return code of the disable call is not checked. The re-read below shows
                // whatever state the axis actually reports.
                Motion.mAcm_SetU32Property(axis.Handle, (int)PropertyID.PROPID_AX_TorqueLimitEnable, 0);
            }

            // Reading the flag back makes the caption follow the device state rather than the
            // requested one.
            UInt32 read = 0;
            Motion.mAcm_GetU32Property(axis.Handle, (int)PropertyID.PROPID_AX_TorqueLimitEnable, ref read);
            btnEnable.Text = read == 0 ? enable : disable;
        }

        private void InitGraph()
        {
            torqueList = new PointPairList();
            GraphPane pane = graph.GraphPane;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true; ;
            pane.XAxis.MajorGrid.Color = Color.Black;
            pane.YAxis.MajorGrid.Color = Color.Black;
            pane.Title.Text = "Torque Limit Table";
            pane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            pane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            pane.YAxis.Title.FontSpec.FontColor = Color.Brown;
            // Initial view before any data: X spans 0..10000 with major steps of 2000 and minor
            // steps of 1000; Y spans -10..110 with major steps of 20 and minor steps of 10.
            pane.XAxis.Scale.Min = 0;
            pane.XAxis.Scale.Max = 10000;
            pane.YAxis.Scale.Min = -10;
            pane.YAxis.Scale.Max = 110;
            pane.XAxis.Scale.MajorStep = (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min) / 5;
            pane.XAxis.Scale.MinorStep = pane.XAxis.Scale.MajorStep / 2;
            pane.YAxis.Scale.MajorStep = (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min) / 6;
            pane.YAxis.Scale.MinorStep = pane.YAxis.Scale.MajorStep / 2;
            // The Triangle symbol given here is replaced on the next line by filled red circles.
            torqueCurve = pane.AddCurve("Torgue Limit Curve", torqueList, Color.Blue, SymbolType.Triangle);
            torqueCurve.Symbol = new Symbol(SymbolType.Circle, Color.Red);
            torqueCurve.Symbol.Fill.Color = Color.Red;
            torqueCurve.Symbol.Fill.Type = FillType.Solid;
            torqueCurve.Color = Color.Blue;
            torqueCurve.Line.Width = 2.0f;
            pane.XAxis.Title.Text = "Position (PPU)";
            pane.YAxis.Title.Text = "Torque Limit (%)";
            pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            pane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);
            pane.AxisChange();
        }

        private void UpdataGraph()
        {
            UpdateTorqueList();
            GraphPane pane = graph.GraphPane;
            // torqueList holds two sentinel points around the real ones, so a count above 3 means
            // at least two real points, at indexes 1 and Count-2. With fewer real points the X
            // range stays as it was.
            if (torqueList.Count > 3)
            {
                // The span is at least 500 wide and gets 5% margin on each side. Example: points
                // at 1000 and 3000 give width 2000, range 900..3100, major step 440.
                double width = torqueList[torqueList.Count - 2].X - torqueList[1].X;
                if (width < 500)
                {
                    width = 500;
                }
                pane.XAxis.Scale.Min = torqueList[1].X - width / 20;
                pane.XAxis.Scale.Max = torqueList[torqueList.Count - 2].X + width / 20;
                pane.XAxis.Scale.MajorStep = (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min) / 5;
                pane.XAxis.Scale.MinorStep = pane.XAxis.Scale.MajorStep / 2;
                pane.AxisChange();
            }
            // The Y scale always covers at least 0..100. A higher peak stretches it: a peak of 200
            // gives -20..220 with major steps of 40.
            double peakY = 100;
            foreach (PointPair point in torqueList)
            {
                if (point.Y > peakY)
                {
                    peakY = point.Y;
                }
            }
            pane.YAxis.Scale.Max = peakY * 1.1;
            pane.YAxis.Scale.Min = -peakY * 0.1;
            pane.YAxis.Scale.MajorStep = (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min) / 6;
            pane.YAxis.Scale.MinorStep = pane.YAxis.Scale.MajorStep / 2;
            graph.Refresh();
        }

        private void UpdateTorqueList()
        {
            // Points follow grid row order, and nothing here sorts them. Rows with an empty or
            // non-numeric cell are skipped without a message.
            torqueList.Clear();
            foreach (DataGridViewRow row in dgvTorqueTable.Rows)
            {
                double p, t;
                if (row.Cells[colPosi.Index].Value == null || row.Cells[colToqLimit.Index].Value == null)
                {
                    continue;
                }
                if (!double.TryParse(row.Cells[colPosi.Index].Value.ToString(), out p)
                    || !double.TryParse(row.Cells[colToqLimit.Index].Value.ToString(), out t))
                {
                    continue;
                }
                torqueList.Add(new PointPair(p, t));
            }
            // Adds flat end points at the Int32 extremes that repeat the first and last torque, so
            // the curve extends level beyond the table. An empty grid leaves the list empty.
            if (torqueList.Count > 0)
            {
                torqueList.Insert(0, new PointPair(Int32.MinValue, torqueList[0].Y));
                torqueList.Add(new PointPair(Int32.MaxValue, torqueList[torqueList.Count - 1].Y));
            }
        }

        private void graph_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // Removes ZedGraph's "set_default" menu entry. The break is needed because
                // removing from the collection during the foreach would make the next iteration
                // throw.
                if ((string)item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }
        }

        private void dgvTorqueTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpdataGraph();
        }

        private void FormTorqueTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form and cancels the close, so the same instance keeps its
            // grid and axis and can be shown again.
            this.Hide();
            e.Cancel = true;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            int posi = 0;
            double toq = 0;

            if (!TryParseTextBox(out posi, out toq))
            {
                return;
            }

            // Finds the first row whose position is greater than the new one and inserts before
            // it, which keeps the grid sorted. Example: rows 0, 1000, 2000 and position 1000 give
            // index 2, after the existing equal row. A new position larger than all rows appends
            // at the end.
            int index = 0;
            // Find the proper insert place
            for (index = 0; index < dgvTorqueTable.Rows.Count; index++)
            {
                if (Convert.ToDouble(dgvTorqueTable.Rows[index].Cells[colPosi.Index].Value) > posi)
                {
                    break;
                }
            }
            dgvTorqueTable.Rows.Insert(index, new DataGridViewRow());
            // Stores the text box strings as entered rather than the parsed values. Unlike grid
            // edits, a torque above 100 is not clamped here.
            dgvTorqueTable.Rows[index].Cells[colPosi.Index].Value = textPosi.Text;
            dgvTorqueTable.Rows[index].Cells[colToqLimit.Index].Value = textTorque.Text;

            UpdataGraph();
        }

        private bool TryParseTextBox(out int posi, out double torque)
        {
            posi = 0;
            torque = 0;
            // Position must parse as an integer. Torque must parse as a double within 0..6553.5.
            // Each failure shows a message and returns false, with the out values left at whatever
            // was parsed so far.
            if (!int.TryParse(textPosi.Text.ToString(), out posi))
            {
                MessageBox.Show("Invalid input value.", "Common Motion Utility",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!double.TryParse(textTorque.Text.ToString(), out torque))
            {
                MessageBox.Show("Invalid input value.", "Common Motion Utility",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (torque > 6553.5 || torque < 0)
            {
                MessageBox.Show("Invalid input value.", "Common Motion Utility",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// structure used for WriteToBinaryFile or ReadFromBinaryFile
        /// </summary>
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 0)]
        private class TorquePoint : SelfMarshalledStruct
        {
            public TorquePoint()
                : base(Size)
            {
            }
            public TorquePoint(Byte[] data, int offset)
                : base(data, offset)
            {
            }

            public TorquePoint(IntPtr pData, int offset)
                : base(Size)
            {
                Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, Size);
            }
            public Double Position
            {
                get { return GetDouble(0); }
                set { SetDouble(0, value); }
            }
            public Double Torque
            {
                get { return GetDouble(8); }
                set { SetDouble(8, value); }
            }

            public const int Size = 16;
        }

        /// <summary>
        /// structure used for WriteToBinaryFile or ReadFromBinaryFile
        /// </summary>
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 0)]
        private class TorqueTable : SelfMarshalledStruct
        {
            public const int Size = 2056;

            public TorqueTable()
                : base(Size)
            {
            }
            public TorqueTable(byte[] data, int offset)
                : base(data, offset)
            {
            }
            public TorqueTable(IntPtr pData, int offset)
                : base(Size)
            {
                Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, Size);
            }

            public UInt32 PointCount
            {
                get { return GetUInt32(0); }
                set { SetUInt32(0, value); }
            }

            public UInt32 Dummy
            {
                get { return GetUInt32(4); }
                set { SetUInt32(4, value); }
            }

            public TorquePoint Point(int index)
            {
                // Point i starts at byte 8 + 16*i; for example, point 2 starts at byte 40.
                // SaveFile sets values through this accessor and then writes Data, so that is how
                // the values reach the file.
                return new TorquePoint(this.Data, 8 + index * TorquePoint.Size);
            }

            public bool WriteToBinaryFile(string filename)
            {
                try
                {
                    FileStream fs =
                        new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                    if (fs == null)
                    {
                        throw new InvalidOperationException("Invalid file operation");
                    }
                    // Writes only the header and the used points, for example 8 + 3*16 = 56 bytes
                    // for three points. Any exception on open or write is turned into a false
                    // return.
                    fs.Write(Data, 0, (int)PointCount * TorquePoint.Size + 4 + 4);
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public bool ReadFromBinaryFile(string filename)
            {
                try
                {
                    //Open the file in a FileStream.     
                    BinaryReader reader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read));
                    //Bulk Read    
                    byte[] content = reader.ReadBytes(this.Data.Length);
                    reader.Close();

                    data = content;
                    baseOffset = 0;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private bool SaveFile()
        {
            // An empty grid returns false at once, without opening the dialog.
            if (dgvTorqueTable.Rows.Count == 0)
            {
                return false;
            }
            // Narrows the shared dialog's filter to .bin only, because only the binary layout is
            // written.
            saveFileDialog.Filter = "Binary files(*.bin)|*.bin";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            TorqueTable table = new TorqueTable();

            //write data to table           
            table.PointCount = (UInt32)dgvTorqueTable.Rows.Count;
            try
            {
                for (int i = 0; i < dgvTorqueTable.Rows.Count; i++)
                {
                    table.Point(i).Position = Convert.ToDouble(dgvTorqueTable.Rows[i].Cells[colPosi.Index].Value);
                    table.Point(i).Torque = Convert.ToDouble(dgvTorqueTable.Rows[i].Cells[colToqLimit.Index].Value);
                }

                if (!table.WriteToBinaryFile(saveFileDialog.FileName))
                {
                    System.Windows.Forms.MessageBox.Show("Save Binary File Failed",
                        "CAM Editor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return false;
                }

            }
            catch (IOException ex)
            {
                System.Windows.Forms.MessageBox.Show("Save Binary File Failed:" + ex.Message,
                    "CAM Editor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

            // After writing, the same file is loaded into the axis, so Save also downloads the
            // table to the card. A card error is reported with its hex code and makes the method
            // return false even though the file was written.
            UInt32 count = 0;
            UInt32 result = Motion.mAcm_AxLoadTorqueTableFile(axis.Handle, saveFileDialog.FileName, ref count);
            if (result != (uint)ErrorCode.SUCCESS)
            {
                MessageBox.Show("Download table to card failed: (0x" + result.ToString("X") + ") : \n"
                    + GlobalVar.GetErrorMessage(result), "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            //in this sample, input from bin only
            openFileDialog.Filter = "Binary files(*.bin)|*.bin|Text files(*.csv)|*.csv";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            TorqueTable table = new TorqueTable();
            
            try
            {
                UInt32 count = 0;
                // The axis loads the file first. If the card rejects it, the method returns before
                // the grid is touched and keeps the current rows.
                UInt32 result = Motion.mAcm_AxLoadTorqueTableFile(axis.Handle, openFileDialog.FileName, ref count);
                if (result != (uint)ErrorCode.SUCCESS)
                {
                    MessageBox.Show("Load torque table failed: (0x" + result.ToString("X") + ") : \n"
                        + GlobalVar.GetErrorMessage(result), "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The return value is not checked. On a failed read the table keeps its fresh
                // buffer, and the loop below runs with whatever count that buffer holds.
                table.ReadFromBinaryFile(openFileDialog.FileName);
                dgvTorqueTable.Rows.Clear();

                // Cell values are set directly here, so CellEndEdit's truncation and clamping do
                // not apply to loaded values.
                for (int index = 0; index < table.PointCount; index++)
                {
                    dgvTorqueTable.Rows.Add();
                    dgvTorqueTable[colPosi.Index, index].Value = table.Point(index).Position.ToString();
                    dgvTorqueTable[colToqLimit.Index, index].Value = table.Point(index).Torque.ToString();
                }
            }
            catch (IOException ex)
            {
                // An IO error empties the grid and returns before the redraw below.
                dgvTorqueTable.Rows.Clear();
                System.Windows.Forms.MessageBox.Show("Open File Failed:" + ex.Message,
                    "Torque Limit Table", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            } 

             UpdataGraph();
        }

    }
}
