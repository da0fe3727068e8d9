/*
 * Edits a list of four-axis teaching points shown in a two-column grid, where column 0 holds a
 * label such as "P3=" and column 1 holds the point text as values separated by two spaces. Each
 * row is mirrored into GlobalVar.l_strTeachingPoint as label plus point text. On load, the grid is
 * filled from the CSV file in the config directory or, failing that, from the shared list. On
 * close, if the grid has more than one row, it is written back to that file. The edit boxes take
 * values from the selected row through ParseTeachingPoint and feed Add and Update, while a timer
 * shows the robot's command position so the current pose can be added as a point. IsSaved is
 * cleared by add, update and delete and set by open, save and restore.
 */
using Advantech.MotionComponent;
using EthercatTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    /// <summary>
    /// Screen for teaching four-axis points; the grid and GlobalVar.l_strTeachingPoint hold the
    /// same points and are kept in step by exact text.
    /// </summary>
    public class FormTeachingPoint : Form
    {
        /// <summary>
        /// Owns the timer and image list created with it in InitializeComponent, so Dispose
        /// releases them through this container.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private GroupBox gb_Point;
        /// <summary>
        /// The edit boxes tbX_P1, tbY_P1, tbZ_P1 and this one hold the point being edited; row
        /// clicks and the default restore fill them, and GetNewPoint reads them.
        /// </summary>
        private TextBox tbR_P1;
        private Label label4;
        private Label label5;
        private TextBox tbZ_P1;
        private TextBox tbX_P1;
        private Label label25;
        private TextBox tbY_P1;
        private Label label3;
        private Button btn_Delete;
        private Button btn_Update;
        private Button btn_Add;
        private Panel panel5;
        private Panel panel3;
        private ToolBar FileToolBar;
        private ToolBarButton btnOpenFile;
        private ToolBarButton btnSaveFile;
        private ImageList ToolListImage;
        /// <summary>
        /// Rows change only through code here, since the designer turns off user adding, deleting
        /// and editing; every add appends at the end, so a new row's index is Rows.Count - 1.
        /// </summary>
        private DataGridView dgv_TeachingPoint;
        private Button btn_Default;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button btn_ExternalDrive;
        private GroupBox gb_CurPose;
        /// <summary>
        /// The read-only boxes txb_CurX to txb_CurR show the command position written by
        /// timer1_Tick and read back by GetCurPosePoint.
        /// </summary>
        private TextBox txb_CurR;
        private Label label1;
        private Label label2;
        private TextBox txb_CurZ;
        private TextBox txb_CurX;
        private Label label6;
        private TextBox txb_CurY;
        private Label label7;
        private Button btn_AddTeachPoint;
        /// <summary>
        /// Enabled only at the end of the Load handler and disabled first in FormClosing;
        /// InitializeComponent sets no Interval, so the Windows Forms default of 100 ms applies.
        /// </summary>
        private Timer timer1;

        // For teaching point
        private bool IsSaved = true;
        /// <summary>
        /// Sized by deviceAxisCount while callers read indices 0 to 3, so the axis count must be at
        /// least 4.
        /// </summary>
        private double[] TeachingPointArry = new double[GlobalVar.deviceAxisCount];

        public FormTeachingPoint()
        {
            // Builds the controls and wires the Load, FormClosing, grid, button, toolbar and timer
            // handlers; the grid stays empty until the Load handler runs.
            InitializeComponent();
        }

        private void FormTeachingPoint_Load(object sender, EventArgs e)
        {
            // For teaching point
            dgv_TeachingPoint.MultiSelect = false;
            // Fills the grid before the edit boxes are filled from the current row; that row is
            // null while the grid is empty, and the boxes then keep their designed text.
            LoadTeachingPoint();
            // The handler ignores its arguments and uses CurrentRow, so it can be called directly
            // to fill the edit boxes.
            dgv_TeachingPoint_CellClick(null, null);
            // Each tick calls GlobalVar.SelectedScara, so it must be set before this form loads.
            timer1.Enabled = true;
        }
        
        /***********************************************************
         *  Teaching point
        /**********************************************************/
        public void LoadTeachingPoint() 
        {
            // The config directory is used as a prefix, so it must end with a path separator.
            string CsvFile = EthercatTool.GlobalVar.GetConfigDirectory() + "SCARATeachingPoint.csv";
            // A file that opens with a valid header drives the list; a missing file or bad header
            // rebuilds the grid from the list held in GlobalVar, clearing any rows already added.
            if (File.Exists(CsvFile))
            {
                // CsvFileOpen appends rows to the grid, which is still empty at load, and
                // UpdateTeachingPointList then replaces the shared list with the grid's rows.
                if (CsvFileOpen(CsvFile))
                    UpdateTeachingPointList();
                else
                    InitTeachingPoint();
            }
            else
            {
                InitTeachingPoint();
            }
        }

        // Initialize teaching point
        private void InitTeachingPoint()
        {
            // Delete all rows
            this.dgv_TeachingPoint.Rows.Clear();
            //
            foreach (string s in GlobalVar.l_strTeachingPoint)
            {
                // Entries with no '=' get no grid row, and a later rebuild of the list from the
                // grid drops them.
                int FoundPosInt = s.IndexOf('=');
                if (FoundPosInt != -1)
                {
                    // The '=' stays in the label cell so that label plus point text rebuilds the
                    // list entry exactly, e.g. "P3=1  2  3  4  " splits into "P3=" and "1  2  3  4
                    // ".
                    string strIndex = s.Substring(0, FoundPosInt + 1);
                    string strPath = s.Substring(FoundPosInt + 1);
                    //
                    this.dgv_TeachingPoint.Rows.Add();
                    int curRow = this.dgv_TeachingPoint.Rows.Count - 1;
                    this.dgv_TeachingPoint.Rows[curRow].Cells[0].Value = strIndex;
                    this.dgv_TeachingPoint.Rows[curRow].Cells[1].Value = strPath;
                    //
                }
            }
            // Selects the first row of the rebuilt grid.
            this.dgv_TeachingPoint.Rows[0].Selected = true;
        }

        // Store default value to dgv_TeachingPoint
        private void DefaultTeachingPoint()
        {
            // Delete all rows
            this.dgv_TeachingPoint.Rows.Clear();
            string strPath = "";
            //
            for (int i = 0; i < 10; i++)
            {
                // Reads rows 0 to 9 of GlobalVar.DefaultTeachingPoint, so that table needs at
                // least ten rows of four values.
                this.dgv_TeachingPoint.Rows.Add();
                // Default labels read "P0 =" with a space, while added rows read "P3="; labels are
                // compared as plain text, so these are different forms.
                this.dgv_TeachingPoint.Rows[i].Cells[0].Value = "P" + i.ToString() + " =";
                // Each default point is formatted with strPosDecimalNum and joined by two spaces
                // with two trailing spaces, the same form GetNewPoint and btn_Delete_Click build,
                // so lookups by exact text match.
                strPath = GlobalVar.DefaultTeachingPoint[i, 0].ToString(GlobalVar.strPosDecimalNum);
                strPath = strPath + "  " + GlobalVar.DefaultTeachingPoint[i, 1].ToString(GlobalVar.strPosDecimalNum);
                strPath = strPath + "  " + GlobalVar.DefaultTeachingPoint[i, 2].ToString(GlobalVar.strPosDecimalNum);
                strPath = strPath + "  " + GlobalVar.DefaultTeachingPoint[i, 3].ToString(GlobalVar.strPosDecimalNum);
                strPath = strPath + "  ";
                this.dgv_TeachingPoint.Rows[i].Cells[1].Value = strPath;
            }
            //
            tbX_P1.Text = GlobalVar.DefaultTeachingPoint[0, 0].ToString(GlobalVar.strPosDecimalNum);
            // The edit boxes are set to the first default point, matching grid row 0.
            tbY_P1.Text = GlobalVar.DefaultTeachingPoint[0, 1].ToString(GlobalVar.strPosDecimalNum);
            tbZ_P1.Text = GlobalVar.DefaultTeachingPoint[0, 2].ToString(GlobalVar.strPosDecimalNum);
            tbR_P1.Text = GlobalVar.DefaultTeachingPoint[0, 3].ToString(GlobalVar.strPosDecimalNum);
        }
        
        // Update the teaching point on list
        private void UpdateTeachingPointList()
        {
            // The list is rebuilt entirely from the grid, so it ends up in row order with only the
            // entries the rows give.
            GlobalVar.l_strTeachingPoint.Clear();
            string TempStr = "";
            //
            for (int i = 0; i < this.dgv_TeachingPoint.Rows.Count; i++)
            {
                // Each list entry is the label cell followed by the point cell, e.g. "P3=" + "1  2
                // 3  4  " gives "P3=1  2  3  4  ". Update and delete find entries by this exact
                // text, so any change in spacing or label breaks the lookup. Identical rows are
                // stored only once.
                TempStr = this.dgv_TeachingPoint.Rows[i].Cells[0].Value.ToString() + this.dgv_TeachingPoint.Rows[i].Cells[1].Value.ToString();
                if (!(GlobalVar.l_strTeachingPoint.Contains(TempStr)))
                {
                    GlobalVar.l_strTeachingPoint.Add(TempStr);
                }
            }
        }
        
        //
        private void btn_Default_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to restore teaching points to default values ?", "Teaching Point",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Answering No here skips saving and goes straight to the restore.
                if (MessageBox.Show("The teaching points are not saved." + "Do you want to save the points?",
                    "Teaching Point", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A failed save aborts the restore; the user must confirm twice before
                    // defaults replace the grid.
                    if (!FileSave())
                    {
                        MessageBox.Show("Failed to save file.", "Teaching Point",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    else
                    {
                        IsSaved = true;
                    }
                }
                
                // DefaultTeachingPoint rewrites the grid, and UpdateTeachingPointList then makes
                // the shared list match it.
                DefaultTeachingPoint();
                UpdateTeachingPointList();
                // The restored defaults count as saved, so opening a file asks nothing until
                // another edit.
                IsSaved = true;
            }
        }

        // Parse Teaching Point
        private bool ParseTeachingPoint(string TeachingPointValue)
        {
            // Reads deviceAxisCount numbers from text separated by one or more spaces into
            // TeachingPointArry, returning false if one is missing or not a number. Each pass
            // trims leading spaces and cuts at the next space, and any text after the last value
            // is ignored.
            string TempStr;
            int PosInt;
            uint i;
            try
            {
                TempStr = TeachingPointValue;
                PosInt = 0;
                // With four axes, "1  2  3  4  " gives 1, 2, 3 and 4 with one space left over, and
                // "1 2 3 4" reaches the last value with no space and converts "4" whole. "1 2 3"
                // finds no space while reading the third value and returns false.
                for (i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    TempStr = TempStr.TrimStart(' ');
                    PosInt = TempStr.IndexOf(' ');
                    if (PosInt == -1)
                    {
                        // Only the last axis may end without a following space; earlier, a missing
                        // space means too few values.
                        if (i != GlobalVar.deviceAxisCount - 1)
                        {
                            return false;
                        }
                        else
                        {
                            try
                            {                             
                                TeachingPointArry[i] = Convert.ToDouble(TempStr);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            string SingleAxisStr = TempStr.Substring(0, PosInt);
                            TeachingPointArry[i] = Convert.ToDouble(SingleAxisStr);
                            TempStr = TempStr.Substring(PosInt + 1);
                        }
                        catch
                        {
                            // By the time of a failure, earlier axes in TeachingPointArry are
                            // already overwritten, so its contents are meaningful only after a
                            // true result.
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //
        private void dgv_TeachingPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null while the grid is empty, which leaves the boxes unchanged.
            if (dgv_TeachingPoint.CurrentRow != null)
            {
                // Only column 1, the point text, is parsed; the label cell is not read.
                if (ParseTeachingPoint(dgv_TeachingPoint.CurrentRow.Cells[1].Value.ToString()))
                {
                    tbX_P1.Text = TeachingPointArry[0].ToString(GlobalVar.strPosDecimalNum);
                    tbY_P1.Text = TeachingPointArry[1].ToString(GlobalVar.strPosDecimalNum);
                    tbZ_P1.Text = TeachingPointArry[2].ToString(GlobalVar.strPosDecimalNum);
                    tbR_P1.Text = TeachingPointArry[3].ToString(GlobalVar.strPosDecimalNum);
                }
                else
                {
                    // A row that does not parse fills the boxes with fixed fallback text instead
                    // of keeping the previous values.
                    tbX_P1.Text = "100" + GlobalVar.strPosDecimalNum;
                    tbY_P1.Text = "100" + GlobalVar.strPosDecimalNum;
                    tbZ_P1.Text = "100" + GlobalVar.strPosDecimalNum;
                    tbR_P1.Text = "0" + GlobalVar.strPosDecimalNum;
                }
            }
        }

        //
        private void dgv_TeachingPoint_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Moves focus to the X edit box so the point that CellClick just loaded can be edited.
            tbX_P1.Focus();
        }
        
        //
        private string GetNewPoint()
        {   
            // Box text must parse as a double in the current culture; otherwise the message shows
            // and null is returned.
            double X, Y, Z, R;
            try
            {
                // All four boxes are parsed before any text is built, so one bad box stops the
                // whole point.
                X = Convert.ToDouble(tbX_P1.Text);
                Y = Convert.ToDouble(tbY_P1.Text);
                Z = Convert.ToDouble(tbZ_P1.Text);
                R = Convert.ToDouble(tbR_P1.Text);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "Teaching Point",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return null;
            }
            //
            string TempStr = X.ToString(GlobalVar.strPosDecimalNum) + "  " + Y.ToString(GlobalVar.strPosDecimalNum) + "  " +
                             Z.ToString(GlobalVar.strPosDecimalNum) + "  " + R.ToString(GlobalVar.strPosDecimalNum) + "  ";
            // Values are reformatted through strPosDecimalNum, so typed text is rounded as that
            // format specifies and the row text takes the same form as other rows.
            return TempStr;
        }
        
        //
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // A null point means the message is already shown, so the grid and list stay
            // unchanged.
            string NewPoint = GetNewPoint();
            if (NewPoint == null) return;
            //
            this.dgv_TeachingPoint.Rows.Add();
            int CurrentRow = this.dgv_TeachingPoint.Rows.Count - 1;
            // The label comes from the row index, so adding after N rows gives "P{N}=".
            this.dgv_TeachingPoint.Rows[CurrentRow].Cells[0].Value = "P" + CurrentRow.ToString() + "=";
            this.dgv_TeachingPoint.Rows[CurrentRow].Cells[1].Value = NewPoint;
            //
            this.dgv_TeachingPoint.Rows[CurrentRow].Selected = true;
            // Setting CurrentCell makes the new row current, so a following Update or Delete acts
            // on it.
            this.dgv_TeachingPoint.CurrentCell = dgv_TeachingPoint.Rows[CurrentRow].Cells[0];
            //
            string TempStr = this.dgv_TeachingPoint.Rows[CurrentRow].Cells[0].Value.ToString() + NewPoint;
            // A row whose label and point text match an existing entry is still added to the grid
            // but not to the list again.
            if (!(GlobalVar.l_strTeachingPoint.Contains(TempStr)))
            {
                GlobalVar.l_strTeachingPoint.Add(TempStr);
            }
            IsSaved = false;
        }
        
        //
        private void btn_Update_Click(object sender, EventArgs e)
        {
            string NewPoint = GetNewPoint();
            if (NewPoint == null) return;
            // The old and new entries share the row's label, so only the point text changes and
            // the list entry keeps its position.
            int CurRowIndex = this.dgv_TeachingPoint.CurrentRow.Index;
            string PreviousPoint = this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[0].Value.ToString() +
                                   this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[1].Value.ToString();
            string NewTeachingPoint = this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[0].Value.ToString() + NewPoint;              
            //
            if (UpdateTeachingPointInList(PreviousPoint, NewTeachingPoint))
            {
                // The grid cell changes only when the list entry was found, keeping grid and list
                // in step.
                this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[1].Value = NewPoint;
            }
            else
            {
                // When no entry matches, the row stays as it was, but IsSaved is still cleared
                // below.
                MessageBox.Show("The Point is not found", "Teaching Point",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            //
            this.dgv_TeachingPoint.Rows[CurRowIndex].Selected = true;
            IsSaved = false;
        }
        
        // Update the teaching point on list
        private bool UpdateTeachingPointInList(string PreTeachingPoint, string NewTeachingPoint)
        {
            // Compares with ==, an ordinal, case-sensitive match of the whole entry text.
            foreach (string s in GlobalVar.l_strTeachingPoint)
            {
                if (s == PreTeachingPoint)
                {
                    int PosIndex = GlobalVar.l_strTeachingPoint.IndexOf(s);
                    GlobalVar.l_strTeachingPoint.Remove(s);
                    // Removing inside the foreach is only allowed because the method returns at
                    // once; going on with the loop after changing the list would throw
                    // InvalidOperationException. Only the first exact match is replaced, and it
                    // keeps its position in the list.
                    GlobalVar.l_strTeachingPoint.Insert(PosIndex, NewTeachingPoint);
                    return true;
                }
            }
            // False tells the caller that no entry matched, so it leaves the grid row alone.
            return false;
        }

        //
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to delete teaching point(s)?", "Teaching Point",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Builds an all-zero point in the same four-value form as GetNewPoint, so it can
                // replace an entry by exact text.
                double TempValue = 0;
                string NewTeachingPoint = TempValue.ToString(GlobalVar.strPosDecimalNum);
                NewTeachingPoint = NewTeachingPoint + "  " + TempValue.ToString(GlobalVar.strPosDecimalNum);
                NewTeachingPoint = NewTeachingPoint + "  " + TempValue.ToString(GlobalVar.strPosDecimalNum);
                NewTeachingPoint = NewTeachingPoint + "  " + TempValue.ToString(GlobalVar.strPosDecimalNum);
                NewTeachingPoint = NewTeachingPoint + "  ";
                // Rows 0 to 9 are kept and reset to zero in place with their labels; only rows 10
                // and later are removed. For example, deleting row 4 leaves its label with four
                // zero values.
                int CurRowIndex = this.dgv_TeachingPoint.CurrentRow.Index;
                //
                if (CurRowIndex < 10)
                {
                    string PreviousPoint = this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[0].Value.ToString() +
                                           this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[1].Value.ToString();
                    string NewPoint = this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[0].Value.ToString() + NewTeachingPoint;
                    //
                    if (UpdateTeachingPointInList(PreviousPoint, NewPoint))
                    {
                        // Only the point cell is written, so the row's label and the entry's list
                        // position stay the same.
                        this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[1].Value = NewTeachingPoint;
                    }
                    else
                    {
                        MessageBox.Show("The Point is not found", "Teaching Point",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    string PreviousPoint = this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[0].Value.ToString() +
                                            this.dgv_TeachingPoint.Rows[CurRowIndex].Cells[1].Value.ToString();
                    // Later rows are relabelled from their old indices before the removal, e.g.
                    // with 14 rows, deleting row 11 turns rows 12 and 13 into P11 and P12. The
                    // list is then rebuilt from the grid because its labels changed.
                    for (int i = CurRowIndex + 1; i < this.dgv_TeachingPoint.Rows.Count; i++)  
                    {
                        this.dgv_TeachingPoint.Rows[i].Cells[0].Value = "P" + (i - 1).ToString() + "=";
                    }
                    this.dgv_TeachingPoint.Rows.RemoveAt(CurRowIndex);
                    UpdateTeachingPointList();
                }
                // Refreshes the edit boxes from whichever row is now current after the change.
                dgv_TeachingPoint_CellClick(null, null);
                IsSaved = false;
            }
        }

        //Save CSV file format
        public bool CsvFileSave(string SavedCsvFilename)
        {

            // Writes a header line and then one line per grid row: the label cell, a comma, and
            // the parsed axis values joined by commas. For example, label "P3=" with a point of 1,
            // 2, 3 and 4 gives "P3=,1,2,3,4" when strPosDecimalNum prints those values that way.
            Stream ExportFileStream = null;
            StreamWriter ExportStreamWriter = null;
            try
            {
                // FileMode.Create truncates an existing file. Only FileNotFoundException is
                // handled here; other open failures go to the caller.
                ExportFileStream = File.Open(SavedCsvFilename, FileMode.Create, 
                                    FileAccess.Write, FileShare.Write);
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(e.Message, "Teaching Point", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            ExportStreamWriter = new StreamWriter(ExportFileStream);
            try
            {
                //Write column title
                String TempLine = "PointIndex,X,Y,Z,R";
                // The header matches what CsvFileOpen checks on its first line, so saved files can
                // be read back.
                ExportStreamWriter.WriteLine(TempLine);
                TempLine = "";
                string gText;
                for (int i = 0; i < this.dgv_TeachingPoint.Rows.Count; i++)
                {
                    for (int j = 0; j < this.dgv_TeachingPoint.ColumnCount; j++)
                    {
                        // Column 0 is copied as text, while the last column is re-parsed so its
                        // space-separated values become comma-separated.
                        gText = this.dgv_TeachingPoint[j, i].Value.ToString();
                        if (j != this.dgv_TeachingPoint.ColumnCount - 1)
                        {
                            TempLine = TempLine + gText + ",";
                        }
                        else
                        {
                            // Parsing overwrites TeachingPointArry, so after a save it no longer
                            // holds the selected row. A row whose point text does not parse is
                            // written as its label and a comma only.
                            if (ParseTeachingPoint(this.dgv_TeachingPoint.Rows[i].Cells[j].Value.ToString()))
                            {
                                // All deviceAxisCount values are written, so each data line has
                                // one more field than there are axes, matching the five header
                                // fields for four axes.
                                for (int n = 0; n < GlobalVar.deviceAxisCount; n++)
                                {
                                    if (n != (GlobalVar.deviceAxisCount - 1))
                                    {
                                         TempLine = TempLine + this.TeachingPointArry[n].ToString(GlobalVar.strPosDecimalNum) + ",";
                                    }
                                    else
                                    {
                                         TempLine = TempLine + this.TeachingPointArry[n].ToString(GlobalVar.strPosDecimalNum);
                                    }
                                }
                             }
                         }
                    }
                    ExportStreamWriter.WriteLine(TempLine);
                    TempLine = "";
                }
                // Returning inside the try still runs the finally, so the writer is closed before
                // the caller sees true.
                return true;
            }
            catch (IOException IOError)
            {
                MessageBox.Show(IOError.Message, "Teaching Point",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so closing the writer always flushes the
                // written lines.
                ExportStreamWriter.Close();
            }
        }

        //
        public bool CsvFileOpen(string OpenedFileName)
        {
            // Reads the whole file, drops blank lines, checks the first line as the header and
            // adds one grid row per later line; rows are appended, so callers clear the grid first
            // when needed.
            Stream OpenFileStream = null;
            StreamReader OpenStreamReader = null;
            try
            {
                OpenFileStream = File.Open(OpenedFileName, FileMode.Open,
                                    FileAccess.Read, FileShare.Read);
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(e.Message, "Teaching Point",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            OpenStreamReader = new StreamReader(OpenFileStream);
            try
            {
                // ReadToEnd loads the whole file at once, so all of it is read before any row is
                // added.
                string gTexts = OpenStreamReader.ReadToEnd();
                string[] gLines = null;
                // Splits on both '\r' and '\n' and drops the empty pieces, so CRLF and LF files
                // read the same and blank lines are skipped.
                char[] sep = "\r\n".ToCharArray();
                gLines = gTexts.Split(sep);
                // Non-empty lines are packed into temp1 and then copied into temp2 of exact
                // length, so temp2.Length is the number of lines kept.
                string[] temp1 = new string[gLines.Length];
                int Count1 = 0;
                for (int i = 0; i < gLines.Length; i++)
                {
                    if (gLines[i].Length != 0)
                    {
                        temp1[Count1] = gLines[i];
                        Count1++;
                    }
                }
                string[] temp2 = new string[Count1];
                for (int i = 0; i < Count1; i++)
                {
                    temp2[i] = temp1[i];
                }
                string[] TempStrArray = null;
                for (int k = 0; k < temp2.Length; k++)
                {
                    sep = ",".ToCharArray();
                    TempStrArray = temp2[k].Split(sep);
                    //check the content is correct or not
                    if (k == 0)
                    {
                        int Count = 0;
                        // Each of the first five header fields must match exactly, including case;
                        // fields after R are not checked.
                        if (TempStrArray[0] != "PointIndex")
                            Count++;
                        if (TempStrArray[1] != "X")
                            Count++;
                        if (TempStrArray[2] != "Y")
                            Count++;
                        if (TempStrArray[3] != "Z")
                            Count++;
                        if (TempStrArray[4] != "R")
                            Count++;
                        if (Count != 0)
                        {
                            MessageBox.Show("The column title is not correct", "Motion Path Editor",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                        continue;
                    }
                    //Get data
                    this.dgv_TeachingPoint.Rows.Add();
                    int CurrentRow = this.dgv_TeachingPoint.Rows.Count - 1;
                    string PointValue = "";
                    for (int j = 0; j < TempStrArray.Length; j++)
                    {
                        if (j == 0)
                        {
                            this.dgv_TeachingPoint[j, CurrentRow].Value = TempStrArray[j];
                            continue;
                        }
                        //
                        if (j == TempStrArray.Length - 1)
                        {
                            // Values keep the file's own text rather than being reformatted
                            // through strPosDecimalNum.
                            PointValue = PointValue + TempStrArray[j] + "  ";
                            this.dgv_TeachingPoint[1, CurrentRow].Value = PointValue;
                            continue;
                        }
                        PointValue = PointValue + TempStrArray[j] + "  ";
                    }
                }
                // Reaching here means the header passed and every data line became a row.
                return true;
            }
            catch (IOException)
            {
                // Only IOException becomes false here; the finally closes the reader either way.
                return false;
            }
            finally
            {
                OpenStreamReader.Close();
            }
        }

        //
        public bool FileOpen()
        {
            try
            {
                // Cancelling the dialog returns true, so callers treat it as success and show no
                // error.
                if (openFileDialog.ShowDialog() != DialogResult.OK) return true;
                //Delete all rows
                if (this.dgv_TeachingPoint.Rows.Count > 1)
                {
                    // The grid is cleared only when it holds more than one row; with one row, that
                    // row stays and the file's rows follow it.
                    this.dgv_TeachingPoint.Rows.Clear();
                }
                // FilterIndex is 1-based; only the first filter is handled as CSV.
                switch (openFileDialog.FilterIndex)
                {
                    case 1:
                        return CsvFileOpen(openFileDialog.FileName);
                    default:
                        MessageBox.Show("The file format is not supported.", "Motion Path Editor",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any other exception, including one from CsvFileOpen, is shown and reported as
                // failure.
                MessageBox.Show(e.Message, "Motion Path Editor",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        //
        public bool FileSave()
        {
            try
            {
                // Cancelling returns true, so btn_Default_Click goes on to restore defaults after
                // a cancelled save.
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return true;
                //Get the filter
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        // Writing goes through CsvFileSave, which shows its own message when the
                        // file cannot be found.
                        return CsvFileSave(saveFileDialog.FileName);
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                // The exception is not shown here; the caller shows the general failure message.
                return false;
            }
        }

        /// <summary>
        /// Handles the two toolbar buttons: open first offers to save unsaved edits and then loads
        /// a file and resyncs the shared list, while save writes the grid to a chosen file.
        /// </summary>
        private void FileToolBar_ButtonClick(object sender,ToolBarButtonClickEventArgs e)
        {
            // The switch uses the button's image index from ToolListImage, where 1 is the open
            // image and 2 the save image.
            switch (e.Button.ImageIndex)
            {
                case 1: //Open
                    // The prompt appears only with more than one row and unsaved changes.
                    if (this.dgv_TeachingPoint.Rows.Count > 1 && IsSaved == false)
                    {
                        if (MessageBox.Show("The teaching points are not saved." + "Do you want to save?",
                            "Teaching Point", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            if (!FileSave())
                            {
                                MessageBox.Show("Failed to save file.", "Teaching Point",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    //
                    if (!FileOpen())
                    {
                        MessageBox.Show("Failed to open file.", "Teaching Point",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    // The list is rebuilt from the grid and marked saved whether or not opening
                    // succeeded.
                    UpdateTeachingPointList();
                    IsSaved = true;
                    break;
                case 2: //Save
                    btn_Add.Focus();
                    if (!FileSave())
                    {
                        MessageBox.Show("Failed to save file.", "Teaching Point", 
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    IsSaved = true;
                    break;
            }
        }

        private void btn_ExternalDrive_Click(object sender, EventArgs e)
        {
            // Show opens FormRbExternalDrive as a modeless window, so this form and its timer keep
            // running alongside it.
            FormRbExternalDrive FormRbED = new FormRbExternalDrive();
            FormRbED.Show();
            // This form is TopMost from InitializeComponent; clearing it lets the new window come
            // in front.
            this.TopMost = false;
        }

        /**
         * Timer 1 Timed Ticks
         */
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Holds four values, so deviceAxisCount must not exceed 4. SelectedScara must be a
            // Robot or the cast throws on every tick.
            double[] temp = new double[4];
            // Use the GetCmdPosition function to get the command position of each axis
            GlobalVar.SelectedScara.GetCmdPosition(temp, GlobalVar.deviceAxisCount);
            // The boxes show values rounded by strPosDecimalNum; GetCurPosePoint reads these
            // rounded texts back.
            txb_CurX.Text = temp[0].ToString(GlobalVar.strPosDecimalNum);
            txb_CurY.Text = temp[1].ToString(GlobalVar.strPosDecimalNum);
            txb_CurZ.Text = temp[2].ToString(GlobalVar.strPosDecimalNum);
            txb_CurR.Text = temp[3].ToString(GlobalVar.strPosDecimalNum);
        }

        private void FormTeachingPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so no tick refreshes the position boxes while the form closes.
            timer1.Enabled = false;
            // The grid is written to the config file on every close with more than one row,
            // whatever IsSaved says.
            if (dgv_TeachingPoint.Rows.Count > 1)
            {
                // Uses the same path LoadTeachingPoint reads, so the grid comes back the next time
                // the form loads.
                string CsvFile = EthercatTool.GlobalVar.GetConfigDirectory() + "SCARATeachingPoint.csv";
                // The result is ignored and e.Cancel is never set, so the form closes even when
                // the save fails.
                CsvFileSave(CsvFile);
            }
        }

        //
        private string GetCurPosePoint()
        {
            // Captures the displayed, rounded command position rather than reading the axes again.
            double X = Convert.ToDouble(txb_CurX.Text);
            double Y = Convert.ToDouble(txb_CurY.Text);
            double Z = Convert.ToDouble(txb_CurZ.Text);
            double R = Convert.ToDouble(txb_CurR.Text);
            // Parsing and reformatting the displayed text gives the same two-space form as
            // GetNewPoint.
            string TempStr = X.ToString(GlobalVar.strPosDecimalNum) + "  " + Y.ToString(GlobalVar.strPosDecimalNum) + "  " +
                             Z.ToString(GlobalVar.strPosDecimalNum) + "  " + R.ToString(GlobalVar.strPosDecimalNum) + "  ";
            return TempStr;
        }
        //
        private void btn_AddTeachPoint_Click(object sender, EventArgs e)
        {
            // Takes the same row and list steps as btn_Add_Click, but the point comes from the
            // displayed command position instead of the edit boxes.
            string NewPoint = GetCurPosePoint();
            //
            this.dgv_TeachingPoint.Rows.Add();
            int CurrentRow = this.dgv_TeachingPoint.Rows.Count - 1;
            this.dgv_TeachingPoint.Rows[CurrentRow].Cells[0].Value = "P" + CurrentRow.ToString() + "=";
            this.dgv_TeachingPoint.Rows[CurrentRow].Cells[1].Value = NewPoint;
            //
            this.dgv_TeachingPoint.Rows[CurrentRow].Selected = true;
            this.dgv_TeachingPoint.CurrentCell = dgv_TeachingPoint.Rows[CurrentRow].Cells[0];
            //
            string TempStr = this.dgv_TeachingPoint.Rows[CurrentRow].Cells[0].Value.ToString() + NewPoint;
            if (!(GlobalVar.l_strTeachingPoint.Contains(TempStr)))
            {
                GlobalVar.l_strTeachingPoint.Add(TempStr);
            }
            IsSaved = false;
        }

        /// <summary>
        /// Disposing the container also disposes timer1 and ToolListImage, which were created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid is read-only with full-row selection and no user-added or
        /// deleted rows, Column2 fills the remaining width, the toolbar takes its images from
        /// ToolListImage, and the form is TopMost. Text, layout and dialog filters come from
        /// resources, so FilterIndex 1 in FileOpen and FileSave depends on the filter order stored
        /// there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTeachingPoint));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.gb_CurPose = new GroupBox();
            this.btn_AddTeachPoint = new Button();
            this.txb_CurR = new TextBox();
            this.label1 = new Label();
            this.btn_ExternalDrive = new Button();
            this.label2 = new Label();
            this.txb_CurZ = new TextBox();
            this.txb_CurX = new TextBox();
            this.label6 = new Label();
            this.txb_CurY = new TextBox();
            this.label7 = new Label();
            this.btn_Default = new Button();
            this.btn_Delete = new Button();
            this.btn_Update = new Button();
            this.btn_Add = new Button();
            this.gb_Point = new GroupBox();
            this.tbR_P1 = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.tbZ_P1 = new TextBox();
            this.tbX_P1 = new TextBox();
            this.label25 = new Label();
            this.tbY_P1 = new TextBox();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.dgv_TeachingPoint = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.panel5 = new Panel();
            this.panel3 = new Panel();
            this.FileToolBar = new ToolBar();
            this.btnOpenFile = new ToolBarButton();
            this.btnSaveFile = new ToolBarButton();
            this.ToolListImage = new ImageList(this.components);
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            this.gb_CurPose.SuspendLayout();
            this.gb_Point.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgv_TeachingPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gb_CurPose);
            this.panel1.Controls.Add(this.btn_Default);
            this.panel1.Controls.Add(this.btn_Delete);
            this.panel1.Controls.Add(this.btn_Update);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Controls.Add(this.gb_Point);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gb_CurPose
            // 
            this.gb_CurPose.Controls.Add(this.btn_AddTeachPoint);
            this.gb_CurPose.Controls.Add(this.txb_CurR);
            this.gb_CurPose.Controls.Add(this.label1);
            this.gb_CurPose.Controls.Add(this.btn_ExternalDrive);
            this.gb_CurPose.Controls.Add(this.label2);
            this.gb_CurPose.Controls.Add(this.txb_CurZ);
            this.gb_CurPose.Controls.Add(this.txb_CurX);
            this.gb_CurPose.Controls.Add(this.label6);
            this.gb_CurPose.Controls.Add(this.txb_CurY);
            this.gb_CurPose.Controls.Add(this.label7);
            resources.ApplyResources(this.gb_CurPose, "gb_CurPose");
            this.gb_CurPose.Name = "gb_CurPose";
            this.gb_CurPose.TabStop = false;
            // 
            // btn_AddTeachPoint
            // 
            resources.ApplyResources(this.btn_AddTeachPoint, "btn_AddTeachPoint");
            this.btn_AddTeachPoint.Name = "btn_AddTeachPoint";
            this.btn_AddTeachPoint.UseVisualStyleBackColor = true;
            this.btn_AddTeachPoint.Click += new EventHandler(this.btn_AddTeachPoint_Click);
            // 
            // txb_CurR
            // 
            resources.ApplyResources(this.txb_CurR, "txb_CurR");
            this.txb_CurR.Name = "txb_CurR";
            this.txb_CurR.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_ExternalDrive
            // 
            resources.ApplyResources(this.btn_ExternalDrive, "btn_ExternalDrive");
            this.btn_ExternalDrive.Name = "btn_ExternalDrive";
            this.btn_ExternalDrive.UseVisualStyleBackColor = true;
            this.btn_ExternalDrive.Click += new EventHandler(this.btn_ExternalDrive_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txb_CurZ
            // 
            resources.ApplyResources(this.txb_CurZ, "txb_CurZ");
            this.txb_CurZ.Name = "txb_CurZ";
            this.txb_CurZ.ReadOnly = true;
            // 
            // txb_CurX
            // 
            resources.ApplyResources(this.txb_CurX, "txb_CurX");
            this.txb_CurX.Name = "txb_CurX";
            this.txb_CurX.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txb_CurY
            // 
            resources.ApplyResources(this.txb_CurY, "txb_CurY");
            this.txb_CurY.Name = "txb_CurY";
            this.txb_CurY.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btn_Default
            // 
            resources.ApplyResources(this.btn_Default, "btn_Default");
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new EventHandler(this.btn_Default_Click);
            // 
            // btn_Delete
            // 
            resources.ApplyResources(this.btn_Delete, "btn_Delete");
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            // 
            // btn_Update
            // 
            resources.ApplyResources(this.btn_Update, "btn_Update");
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new EventHandler(this.btn_Update_Click);
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // 
            // gb_Point
            // 
            this.gb_Point.Controls.Add(this.tbR_P1);
            this.gb_Point.Controls.Add(this.label4);
            this.gb_Point.Controls.Add(this.label5);
            this.gb_Point.Controls.Add(this.tbZ_P1);
            this.gb_Point.Controls.Add(this.tbX_P1);
            this.gb_Point.Controls.Add(this.label25);
            this.gb_Point.Controls.Add(this.tbY_P1);
            this.gb_Point.Controls.Add(this.label3);
            resources.ApplyResources(this.gb_Point, "gb_Point");
            this.gb_Point.Name = "gb_Point";
            this.gb_Point.TabStop = false;
            // 
            // tbR_P1
            // 
            resources.ApplyResources(this.tbR_P1, "tbR_P1");
            this.tbR_P1.Name = "tbR_P1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbZ_P1
            // 
            resources.ApplyResources(this.tbZ_P1, "tbZ_P1");
            this.tbZ_P1.Name = "tbZ_P1";
            // 
            // tbX_P1
            // 
            resources.ApplyResources(this.tbX_P1, "tbX_P1");
            this.tbX_P1.Name = "tbX_P1";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // tbY_P1
            // 
            resources.ApplyResources(this.tbY_P1, "tbY_P1");
            this.tbY_P1.Name = "tbY_P1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv_TeachingPoint);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.FileToolBar);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // dgv_TeachingPoint
            // 
            this.dgv_TeachingPoint.AllowUserToAddRows = false;
            this.dgv_TeachingPoint.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("SimSun", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv_TeachingPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_TeachingPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_TeachingPoint.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            resources.ApplyResources(this.dgv_TeachingPoint, "dgv_TeachingPoint");
            this.dgv_TeachingPoint.Name = "dgv_TeachingPoint";
            this.dgv_TeachingPoint.ReadOnly = true;
            this.dgv_TeachingPoint.RowTemplate.Height = 23;
            this.dgv_TeachingPoint.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_TeachingPoint.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dgv_TeachingPoint_CellContentDoubleClick);
            this.dgv_TeachingPoint.CellClick += new DataGridViewCellEventHandler(this.dgv_TeachingPoint_CellClick);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // FileToolBar
            // 
            this.FileToolBar.Buttons.AddRange(new ToolBarButton[] {
            this.btnOpenFile,
            this.btnSaveFile});
            resources.ApplyResources(this.FileToolBar, "FileToolBar");
            this.FileToolBar.ImageList = this.ToolListImage;
            this.FileToolBar.Name = "FileToolBar";
            this.FileToolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.FileToolBar_ButtonClick);
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Name = "btnOpenFile";
            // 
            // btnSaveFile
            // 
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.Name = "btnSaveFile";
            // 
            // ToolListImage
            // 
            this.ToolListImage.ImageStream = ((ImageListStreamer)(resources.GetObject("ToolListImage.ImageStream")));
            this.ToolListImage.TransparentColor = Color.Transparent;
            this.ToolListImage.Images.SetKeyName(0, "NewFile.bmp");
            this.ToolListImage.Images.SetKeyName(1, "OpenFile.bmp");
            this.ToolListImage.Images.SetKeyName(2, "SaveFile.bmp");
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FormTeachingPoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTeachingPoint";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormTeachingPoint_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormTeachingPoint_FormClosing);
            this.panel1.ResumeLayout(false);
            this.gb_CurPose.ResumeLayout(false);
            this.gb_CurPose.PerformLayout();
            this.gb_Point.ResumeLayout(false);
            this.gb_Point.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgv_TeachingPoint)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
