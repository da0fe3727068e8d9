/*
 * Turns lines of G code text into a 2-D preview path for two chosen axes. GetPath resets the
 * interpreter state and has NotedNWord map N labels to rows. Each line is then parsed into
 * gmcBlock, and unit, coordinate-system, distance-mode and origin changes are applied.
 * SetMotionToBe picks the motion, FindEnds computes absolute end points, and AddPath appends
 * lines, dashed lines or arcs to a GmcPathList. CurrentLocation is kept relative to the active
 * origin held in OriginOffset, so an absolute position is their sum. ProgramJump picks the next
 * row, following jumps, counted repeats and a stack of return rows, and returns -1 to stop.
 */
using System;
using System.Drawing;

using System.Text.RegularExpressions;
using System.IO;
using Advantech.MotionComponent;
using Advantech.Motion;


namespace Advantech.MotionComponent
{
    public class GmcSystem
    {
    /// <summary>
    /// These are plain bools, so each pair shares its two values: true selects millimetres,
    /// non-continue and absolute, and false the other member of each pair.
    /// </summary>
    public const bool UNITS_MM = true; 
    public const bool UNITS_INCHES = false;
    public const bool MODE_NONCONTINUE = true;
    public const bool MODE_CONTINUE = false;
    public const bool MODE_ABSOLUTE = true;
    public const bool MODE_INCREMENTAL = false;
    /// <summary>
    /// 9999: N labels at or above this are ignored by NotedNWord and GetJumpNum, and it sizes the
    /// label and jump tables.
    /// </summary>
    public const int JOB_MAX_ROW = 0x270f;
    /// <summary>
    /// Number of repeat slots in LoopBuf (99); a new repeat when every slot is taken ends the run.
    /// </summary>
    public const int LOOP_NUM_BUF = 0x63;
    /// <summary>
    /// Depth of the return-row stack (99); pushing when StackTopper has reached it ends the run.
    /// </summary>
    public const int STACK_NUM_BUF = 0x63;
    /// <summary>
    /// Reciprocal of 25.4, used by SetLengthUnits when leaving millimetres.
    /// </summary>
    private const double INCH_PER_MM = 0.03937007874015748;
    private const double MM_PER_INCH = 25.4;
    /// <summary>
    /// Index into the Lines array of the row being run; it is also handed to the parser and is the
    /// key for JumpedRow and LoopBuf.
    /// </summary>
    private int CurrentRow;
    /// <summary>
    /// True while lengths are in millimetres; SetLengthUnits compares against it to decide whether
    /// to rescale.
    /// </summary>
    private bool LengthUnits;
    /// <summary>
    /// Per-axis position relative to the active origin; adding OriginOffset gives the absolute
    /// position that every path segment uses.
    /// </summary>
    public double[] CurrentLocation;
    /// <summary>
    /// Offset of the active coordinate system, copied from Parameters whenever a system is selected
    /// or redefined.
    /// </summary>
    private double[] OriginOffset;
    /// <summary>
    /// Absolute end point of the current line for every axis, filled by FindEnds and consumed by
    /// AddPath and GetCenter.
    /// </summary>
    private double[] AxisEnds;
    /// <summary>
    /// Intermediate point recorded by the G28 case of AddPath and reused by the G29 case.
    /// </summary>
    private double[] G28Location;
    /// <summary>
    /// Selected coordinate system, 1 to 6; GetPath starts at 1.
    /// </summary>
    private int OriginIndex;
    /// <summary>
    /// True for absolute coordinates, false for incremental; FindEnds and GetCenter read it.
    /// </summary>
    private bool DistanceMode;
    /// <summary>
    /// Motion code chosen for the current line, or -1 when the line makes no move.
    /// </summary>
    private int MotionToBe;
    /// <summary>
    /// Motion of the last line that moved; lines that carry only axis words repeat it.
    /// </summary>
    private int MotionMode;
    /// <summary>
    /// Parsed words of the current line; GetTextLine clears it before each parse.
    /// </summary>
    private GmcBlock gmcBlock;
    /// <summary>
    /// Normalised text of the last line read; GetJumpNum scans it, so it must run after GetTextLine
    /// for the same row.
    /// </summary>
    private string CurrentText;
    /// <summary>
    /// N label to row index, -1 where a label does not occur.
    /// </summary>
    private int[] NWordToRow;
    /// <summary>
    /// Rows whose backward jump has been taken once; reaching the same backward jump again ends the
    /// run.
    /// </summary>
    private bool[] JumpedRow;
    /// <summary>
    /// Each slot holds [row of the repeat line, visits left]; a row of -1 marks the slot free.
    /// </summary>
    private int[,] LoopBuf;
    /// <summary>
    /// Return rows pushed by the call case of ProgramJump; StackTopper is the count of used
    /// entries.
    /// </summary>
    private int[] StackBuf;
    private int StackTopper;
    private uint AXIS_NUM = 6;
    /// <summary>
    /// 5400 stored values; coordinate system n keeps its per-axis values in a block of 20 starting
    /// at 0x1451 + n * 20.
    /// </summary>
    private double[] Parameters = new double[0x1518];
    /// <summary>
    /// Label and jump tables get JOB_MAX_ROW entries, and the per-axis arrays get one entry per
    /// axis.
    /// </summary>
    public GmcSystem(uint AxesNum)
    {
        this.gmcBlock = new GmcBlock(AxesNum);
        this.AXIS_NUM = AxesNum;
        this.NWordToRow = new int[JOB_MAX_ROW];
        this.JumpedRow = new bool[JOB_MAX_ROW];
        this.LoopBuf = new int[LOOP_NUM_BUF, 2];
        this.StackBuf = new int[STACK_NUM_BUF];
        this.CurrentLocation = new double[(int) this.AXIS_NUM];
        this.OriginOffset = new double[(int) this.AXIS_NUM];
        this.AxisEnds = new double[(int) this.AXIS_NUM];
        this.G28Location = new double[(int) this.AXIS_NUM];
        this.StackTopper = 0;
    }

    /// <summary>
    /// Returns true in every case; the segments appended to Path are the real result. Only the
    /// units, stack, repeat slots, offsets, mode and coordinate index are reset, so
    /// CurrentLocation, G28Location and stored coordinate systems carry over from an earlier call.
    /// </summary>
    public bool GetPath(string[] Lines, GmcPathList Path, int AbscissaAxis, int OrdinateAxis)
    {
        this.CurrentRow = 0;
        this.LengthUnits = true;
        this.StackTopper = 0;
        for (int i = 0; i < this.AXIS_NUM; i++)
        {
            this.Parameters[0x1465 + i] = 0.0;
            this.OriginOffset[i] = 0.0;
        }
        for (int j = 0; j < LOOP_NUM_BUF; j++)
        {
            this.LoopBuf[j, 0] = -1;
            this.LoopBuf[j, 1] = -1;
        }
        // Starts in coordinate system 1 in absolute mode with motion mode 1.
        this.OriginIndex = 1;
        this.DistanceMode = true;
        this.MotionMode = 1;
        // Labels are indexed before running so that forward jumps can find rows not yet reached.
        this.NotedNWord(Lines);
        this.CurrentRow = 0;
        while (this.CurrentRow < Lines.Length)
        {
            // -1 comes back for a row that is empty once comments and whitespace are removed, or
            // when the parser returns it; such rows advance by one and skip ProgramJump.
            if (this.GetTextLine(Lines[this.CurrentRow]) == -1)
            {
                this.CurrentRow++;
                continue;
            }
            // Units, coordinate system, distance mode and origin changes are applied before the
            // motion is computed, so a move on the same line already uses the new settings.
            if (this.gmcBlock.GCodeGroup[2] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G20)
            {
                this.SetLengthUnits(false);
            }
            else if (this.gmcBlock.GCodeGroup[2] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G21)
            {
                this.SetLengthUnits(true);
            }
            if (((this.gmcBlock.GCodeGroup[3] >= (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G54) && (this.gmcBlock.GCodeGroup[3] <= (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G59)))
            {
                this.SelectCoordinate(this.gmcBlock.GCodeGroup[3]);
            }
            if (this.gmcBlock.GCodeGroup[5] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G90)
            {
                this.SetDistanceMode(true);
            }
            else if (this.gmcBlock.GCodeGroup[5] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G91)
            {
                this.SetDistanceMode(false);
            }
            // A G10 changes stored coordinates only when a P word is present; its value is passed
            // as the coordinate-system code.
            if (((this.gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10) && this.gmcBlock.PWordFlog))
            {
                this.SetCoordinate(this.gmcBlock.PWord, this.gmcBlock.AxisFlog, this.gmcBlock.AxisWord);
            }
            else if (this.gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92)
            {
                this.SetAbsoluteCoordinate(this.gmcBlock.AxisFlog, this.gmcBlock.AxisWord);
            }
            this.SetMotionToBe(this.gmcBlock.GCodeGroup, this.gmcBlock.AxisFlog, this.gmcBlock.HFWordFlog);
            if (this.MotionToBe != -1)
            {
                this.FindEnds(this.gmcBlock.GCodeGroup, this.gmcBlock.AxisFlog, this.gmcBlock.AxisWord);
                this.AddPath(Path, AbscissaAxis, OrdinateAxis);
            }
            // -1 ends the loop; any other value is the next row to run, which may lie before the
            // current one.
            this.CurrentRow = this.ProgramJump();
            if (this.CurrentRow == -1)
            {
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Each row is uppercased and stripped of CR, tab and space before the label is matched. A
    /// label counts only at the start of a line, so "n 120 g1" on row 4 maps label 120 to row 4. A
    /// repeated label keeps the last row it appears on, and labels of 9999 or more are dropped.
    /// </summary>
    public void NotedNWord(string[] Lines)
    {
        // A new array is all false, so marks from an earlier run are dropped; it is at least
        // JOB_MAX_ROW long.
        this.JumpedRow = new bool[Math.Max(JOB_MAX_ROW, Lines.Length)];
        for (int i = 0; i < JOB_MAX_ROW; i++)
        {
            this.NWordToRow[i] = -1;
            this.JumpedRow[i] = false;
        }
        for (int j = 0; j < Lines.Length; j++)
        {
            this.CurrentText = Lines[j].ToUpper();
            this.CurrentText = this.CurrentText.Replace("\r", "");
            this.CurrentText = this.CurrentText.Replace("\t", "");
            this.CurrentText = this.CurrentText.Replace(" ", "");
            Match match = new Regex("^N[0-9]*").Match(this.CurrentText);
            if (match.Success)
            {
                int nNum = Convert.ToInt32(match.ToString().Substring(1));
                if (nNum < JOB_MAX_ROW)
                {
                    this.NWordToRow[nNum] = j;
                }
            }
        }
    }

    /// <summary>
    /// Everything from the first ';' on is removed before whitespace is stripped, so "g1 x10 ;cut"
    /// reaches the parser as "G1X10". The parser result is passed back unchanged.
    /// </summary>
    public int GetTextLine(string Line)
    {
        this.gmcBlock.clear();
        this.CurrentText = Line.ToUpper();
        int index = this.CurrentText.IndexOf(';');
        if (index != -1)
        {
            this.CurrentText = this.CurrentText.Remove(index);
        }
        this.CurrentText = this.CurrentText.Replace("\r", "");
        this.CurrentText = this.CurrentText.Replace("\t", "");
        this.CurrentText = this.CurrentText.Replace(" ", "");

        if (this.CurrentText.Length > 0)
        {
            return this.gmcBlock.parse(this.CurrentText, this.CurrentRow);
        }
        return -1;
    }

    /// <summary>
    /// Both the position and the origin offset are rescaled so the physical point stays the same:
    /// 25.4 mm becomes 1 inch, and 1 inch becomes 25.4 mm. Asking for the units already in force
    /// changes nothing, and values stored in Parameters are not rescaled.
    /// </summary>
    public void SetLengthUnits(bool bUnits)
    {
        // selects the input units to use for subsequently read lines of G code.
        if (((bUnits == false) && this.LengthUnits))
        {
            for (int i = 0; i < this.AXIS_NUM; i++)
            {
                this.CurrentLocation[i] *= INCH_PER_MM;
                this.OriginOffset[i] *= INCH_PER_MM;
            }
        }
        else if ((bUnits && !this.LengthUnits))
        {
            for (int j = 0; j < this.AXIS_NUM; j++)
            {
                this.CurrentLocation[j] *= 25.4;
                this.OriginOffset[j] *= 25.4;
            }
        }
        this.LengthUnits = bUnits;
    }

    /// <summary>
    /// The code is turned into an index counted from G53, and only indexes 1 to 6 are taken.
    /// Selecting the active system again does nothing.
    /// </summary>
    public void SelectCoordinate(int CoordinateNum)
    {
        // select a local coordinate system.
        int index = CoordinateNum - (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53;
        if (((index >= 1) && (index <= 6)) && (this.OriginIndex != index))
        {
            this.OriginIndex = index;
            for (uint i = 0; i < this.AXIS_NUM; i++)
            {
                // Rebasing keeps the absolute point fixed: with location 10, old offset 0 and new
                // offset 4, the location becomes 6, and 6 + 4 is still 10.
                this.CurrentLocation[i] += this.OriginOffset[i];
                this.OriginOffset[i] = this.Parameters[0x1451 + (index * 20) + i];
                this.CurrentLocation[i] -= this.OriginOffset[i];
            }
        }
    }

    public void SetDistanceMode(bool bDistanceMode)
    {
        // MODE_NONCONTINUE,MODE_CONTINUE
        // MODE_ABSOLUTE,MODE_INCREMENTAL
        this.DistanceMode = bDistanceMode;
    }

    /// <summary>
    /// Only axes with a word overwrite their stored value; the others keep it. When the redefined
    /// system is the active one, the position is rebased onto it in the same way as in
    /// SelectCoordinate.
    /// </summary>
    public void SetCoordinate(int CoordinateNum, bool[] AxisFlog, double[] AxisVaule)
    {
        int index = CoordinateNum - (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53;
        // define global coordinate value in a local coordinate system
        if ((index >= 1) && (index <= 6))
        {
            for (uint i = 0; i < this.AXIS_NUM; i++)
            {
                if (AxisFlog[i])
                {
                    this.Parameters[0x1451 + (index * 20) + i] = AxisVaule[i];
                }
                if (this.OriginIndex == index)
                {
                    this.CurrentLocation[i] += this.OriginOffset[i];
                    this.OriginOffset[i] = this.Parameters[0x1451 + (index * 20) + i];
                    this.CurrentLocation[i] -= this.OriginOffset[i];
                }
            }
        }
    }

    /// <summary>
    /// Only flagged axes change, and the value is written into the origin-relative position while
    /// the offset stays the same.
    /// </summary>
    public void SetAbsoluteCoordinate(bool[] AxisFlog, double[] AxisVaule)
    {
        // makes the current point have the input coordinate values. 
        for (uint i = 0; i < this.AXIS_NUM; i++)
        {
            if (AxisFlog[i])
            {
                this.CurrentLocation[i] = AxisVaule[i];
            }
        }
    }
    
    /// <summary>
    /// With more than two axes, the first four axis flags count as axis words; otherwise only the
    /// first two do. An explicit motion code on the line always wins. Failing that, axis words move
    /// only when the line has no G10, no G92 and no H or F flag, and then the previous motion is
    /// reused. After G27 this becomes 0, after G28 or G29 it becomes 1, and a group-10 value of
    /// 0xc6 takes precedence over the plain previous mode.
    /// </summary>
    public void SetMotionToBe(int[] GCodeGroup, bool[] AxisFlog, bool HFWordFlog)
    {
        bool hasAxisWord = false;
        if (this.AXIS_NUM > 2)
        {
            hasAxisWord = ((AxisFlog[0] || AxisFlog[1]) || AxisFlog[2]) || AxisFlog[3];
        }
        else
        {
            hasAxisWord = AxisFlog[0] || AxisFlog[1];
        }
        if (GCodeGroup[1] != -1)
        {
            this.MotionToBe = GCodeGroup[1];
        }
        else if (((hasAxisWord && (GCodeGroup[0] != (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G10)) && ((GCodeGroup[0] != (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G92) && !HFWordFlog)))
        {
            if (this.MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G27)
            {
                this.MotionToBe = 0;
            }
            else if ((this.MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G28) || (this.MotionMode == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G29))
            {
                this.MotionToBe = 1;
            }
            else if (GCodeGroup[10] == 0xc6)
            {
                this.MotionToBe = GCodeGroup[10];
            }
            else
            {
                this.MotionToBe = this.MotionMode;
            }
        }
        else
        {
            this.MotionToBe = -1;
        }
    }

    /// <summary>
    /// All ends are absolute. After G53 a value is used as given, with no offset. In absolute mode
    /// the value is shifted by the origin offset. In incremental mode it is also added to the
    /// current position: location 5, word 2 and offset 10 give 17. Axes without a word stay at
    /// their current absolute position.
    /// </summary>
    public void FindEnds(int[] GCodeGroup, bool[] AxisFlog, double[] AxisVaule)
    {
        if (this.gmcBlock.GCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_G53)
        {
            for (int i = 0; i < this.AXIS_NUM; i++)
            {
                if (AxisFlog[i])
                {
                    this.AxisEnds[i] = AxisVaule[i];
                }
                else
                {
                    this.AxisEnds[i] = this.CurrentLocation[i] + this.OriginOffset[i];
                }
            }
        }
        else if (this.DistanceMode)
        {
            for (int j = 0; j < this.AXIS_NUM; j++)
            {
                if (AxisFlog[j])
                {
                    this.AxisEnds[j] = AxisVaule[j] + this.OriginOffset[j];
                }
                else
                {
                    this.AxisEnds[j] = this.CurrentLocation[j] + this.OriginOffset[j];
                }
            }
        }
        else if (!this.DistanceMode)
        {
            for (int k = 0; k < this.AXIS_NUM; k++)
            {
                if (AxisFlog[k])
                {
                    this.AxisEnds[k] = (AxisVaule[k] + this.CurrentLocation[k]) + this.OriginOffset[k];
                }
                else
                {
                    this.AxisEnds[k] = this.CurrentLocation[k] + this.OriginOffset[k];
                }
            }
        }
    }

    /// <summary>
    /// Every segment runs from the absolute current point (location plus offset) to AxisEnds on the
    /// two plotted axes. Afterwards the location moves to the end in origin-relative terms, and the
    /// motion becomes the mode for later lines.
    /// </summary>
    public void AddPath(GmcPathList Path, int AbscissaAxis, int OrdinateAxis)
    {
        switch ((_ADVANTECH_GMCODE_CMD_CODE) this.MotionToBe)
        {
            case _ADVANTECH_GMCODE_CMD_CODE.CMD_START:
                Path.AddDashLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;

            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G1:
                Path.AddLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;

            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G2:
            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G3:
                bool flag;
                bool flag2;
                // A segment is added only when a plotted axis has an end or centre word. Even
                // without one, the position still advances below.
                flag = this.gmcBlock.AxisFlog[AbscissaAxis] || this.gmcBlock.ArcAxisFlog[AbscissaAxis];
                flag2 = this.gmcBlock.AxisFlog[OrdinateAxis] || this.gmcBlock.ArcAxisFlog[OrdinateAxis];
                if (((flag) || (flag2)))
                {
                    RectangleF ef = new RectangleF();
                    float startAngle = 0f, sweepAngle = 0f;
                    PointF MaxPoint = new Point();
                    PointF MinPoint = new Point();
                    this.GetCenter(this.MotionToBe, AbscissaAxis, OrdinateAxis, this.gmcBlock.RWordFlog, this.gmcBlock.RWord, ref ef, ref startAngle, ref sweepAngle, ref MaxPoint, ref MinPoint);

                    // With words on both plotted axes the arc is drawn. When both plotted axes are
                    // the same axis, a diagonal line is drawn instead. With a word on only one
                    // axis, a straight line is drawn whose span on that axis is the arc's extent
                    // from MinPoint to MaxPoint.
                    if (flag && flag2)
                    {
                        if (AbscissaAxis != OrdinateAxis)
                            Path.AddArc(ef, startAngle, sweepAngle, MaxPoint, MinPoint);
                        else if (AbscissaAxis == 0)
                            Path.AddLine((float)this.CurrentLocation[AbscissaAxis], (float)this.CurrentLocation[AbscissaAxis], (float)this.AxisEnds[AbscissaAxis], (float)this.AxisEnds[AbscissaAxis]);
                        else
                            Path.AddLine((float)this.CurrentLocation[OrdinateAxis], (float)this.CurrentLocation[OrdinateAxis], (float)this.AxisEnds[OrdinateAxis], (float)this.AxisEnds[OrdinateAxis]);
                    }
                    else if (flag)
                        Path.AddLine((float)MinPoint.X, (float)this.CurrentLocation[OrdinateAxis] + (float)this.OriginOffset[OrdinateAxis], (float)MaxPoint.X, (float)this.AxisEnds[OrdinateAxis]);
                    else if (flag2)
                        Path.AddLine((float)this.CurrentLocation[AbscissaAxis] + (float)this.OriginOffset[AbscissaAxis], (float)MinPoint.Y, (float)this.AxisEnds[AbscissaAxis], (float)MaxPoint.Y);
                }
                break;

            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G27:
                Path.AddDashLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;

            // First a line to the intermediate point. Axes with a word record that point and get
            // an end of 0. The other axes stay at their current absolute position and keep any
            // earlier recorded value. Then a second line runs from the recorded point to the final
            // end.
            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G28:
                Path.AddLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                for (int j = 0; j < this.AXIS_NUM; j++)
                {
                    if (this.gmcBlock.AxisFlog[j])
                    {
                        this.G28Location[j] = this.AxisEnds[j];
                        this.AxisEnds[j] = 0.0;
                    }
                    else
                    {
                        this.G28Location[j] = this.G28Location[j];
                        this.AxisEnds[j] = this.CurrentLocation[j] + this.OriginOffset[j];
                    }
                }
                Path.AddLine((float) this.G28Location[AbscissaAxis], (float) this.G28Location[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;

            // Two lines: from the current point to the recorded intermediate point, then on to
            // this line's end.
            case _ADVANTECH_GMCODE_CMD_CODE.CMD_G29:
                Path.AddLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.G28Location[AbscissaAxis], (float) this.G28Location[OrdinateAxis]);
                Path.AddLine((float) this.G28Location[AbscissaAxis], (float) this.G28Location[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;

            case _ADVANTECH_GMCODE_CMD_CODE.CMD_SSPND:
                Path.AddLine((float) this.CurrentLocation[AbscissaAxis] + (float) this.OriginOffset[AbscissaAxis], (float) this.CurrentLocation[OrdinateAxis] + (float) this.OriginOffset[OrdinateAxis], (float) this.AxisEnds[AbscissaAxis], (float) this.AxisEnds[OrdinateAxis]);
                break;
        }
        for (int i = 0; i < this.AXIS_NUM; i++)
        {
            // AxisEnds is absolute, so the offset is removed to keep CurrentLocation
            // origin-relative.
            this.CurrentLocation[i] = this.AxisEnds[i] - this.OriginOffset[i];
        }
        this.MotionMode = this.MotionToBe;
        }

        /// <summary>
        /// Works out the centre, then the bounding square, start and sweep angles in degrees, and
        /// the arc's extreme corners. With an R word, the centre lies on the perpendicular to the
        /// chord through its midpoint at distance r·cos(asin(e/r)), where e is half the chord. The
        /// side is picked from the motion, the sign of R and the axis order. Without R, the centre
        /// comes from the arc words, absolute or relative to the start.
        /// </summary>
        public void GetCenter(int MotionToBe, int AbscissaAxis, int OrdinateAxis, bool Flog, double Radius, ref RectangleF rectf, ref float startAngle, ref float sweepAngle, ref PointF MaxPoint, ref PointF MinPoint)
    {
        double Xc = 0.0, Yc = 0.0;
        double Xe = CurrentLocation[AbscissaAxis] + OriginOffset[AbscissaAxis];
        double Xd = AxisEnds[AbscissaAxis];
        double Ye = CurrentLocation[OrdinateAxis] + OriginOffset[OrdinateAxis];
        double Yd = AxisEnds[OrdinateAxis];
        if (Flog)
        {
            double r = Math.Abs(Radius);
            double m_x = (Xd + Xe) / 2;
            double m_y = (Yd + Ye) / 2;
            double e =
                Math.Sqrt((m_x - Xd) * (m_x - Xd) + (m_y - Yd) * (m_y - Yd));
            // Rounding can push e just past r and make Asin return NaN. For start (0,0), end
            // (10,0) and r 5, e is clamped to 5, b is π/2, p is about 0 and the centre is (5,0).
            if (e / r > 0.999999999999) e = r;
            double a;
            bool tmpForN = ((MotionToBe == 2 && Radius > 0) ||
                           (MotionToBe == 3 && Radius < 0));
            if (tmpForN)
            {
                if (AbscissaAxis <= OrdinateAxis)
                    a = (Math.Atan2(Yd - Ye, Xd - Xe) -
                         Math.PI / 2);
                else
                    a = (Math.Atan2(Yd - Ye, Xd - Xe) +
                         Math.PI / 2);
            }
            else if (AbscissaAxis <= OrdinateAxis)
                a = (Math.Atan2(Yd - Ye, Xd - Xe) + Math.PI / 2);
            else
                a = (Math.Atan2(Yd - Ye, Xd - Xe) -
                     Math.PI / 2);
            double b = Math.Asin(e / r);
            double p = r * Math.Cos(b);
            Xc = m_x + p * Math.Cos(a);
            Yc = m_y + p * Math.Sin(a);
        }
        else if (this.DistanceMode)
        {
            Xc = gmcBlock.ArcAxisWord[AbscissaAxis] + OriginOffset[AbscissaAxis];
            Yc = gmcBlock.ArcAxisWord[OrdinateAxis] + OriginOffset[OrdinateAxis];
        }
        else if (!this.DistanceMode)
        {
            Xc = gmcBlock.ArcAxisWord[AbscissaAxis] + OriginOffset[AbscissaAxis] + CurrentLocation[AbscissaAxis];
            Yc = gmcBlock.ArcAxisWord[OrdinateAxis] + OriginOffset[OrdinateAxis] + CurrentLocation[OrdinateAxis];
        }
        // The radius is measured from the centre to the start point, so with centre words an end
        // point off the circle does not change the drawn circle.
        double R = Math.Sqrt(Math.Abs((Xc - Xe) * (Xc - Xe) + (Yc - Ye) * (Yc - Ye)));
        rectf.X = (float)(Xc - R);
        rectf.Y = (float)(Yc - R);
        startAngle = (float)(Math.Atan2((Ye - Yc), (Xe - Xc)) * (180 / Math.PI));
        float endAngle = (float)(Math.Atan2((Yd - Yc), (Xd - Xc)) * (180 / Math.PI));
        rectf.Width = (float)(2 * R);
        rectf.Height = (float)(2 * R);
        // Atan2 gives -180 to 180, so the raw difference is forced into one direction. With
        // plotted axes in ascending order, motion 2 gets a negative sweep and 3 a positive one,
        // and the rule flips when the order is reversed. From 90° to 0° this gives -90 for 2 and
        // 270 for 3.
        sweepAngle = endAngle - startAngle;
        if ((AbscissaAxis < OrdinateAxis))
        {
            if (MotionToBe == 2)
            {
                if (sweepAngle >= 0)
                    sweepAngle = sweepAngle - 360;
            }
            if (MotionToBe == 3)
            {
                if (sweepAngle <= 0)
                    sweepAngle = sweepAngle + 360;
            }
        }
        else
        {
            if (MotionToBe == 3)
            {
                if (sweepAngle >= 0)
                    sweepAngle = sweepAngle - 360;
            }
            if (MotionToBe == 2)
            {
                if (sweepAngle <= 0)
                    sweepAngle = sweepAngle + 360;
            }
        }


        // The start angle is normalised to 0 to 360 and tested against the 0°, 90°, 180° and 270°
        // directions in turn, dropping 90 each step. If start plus sweep passes 360 or drops below
        // 0, the arc crosses that direction and the extreme is the circle edge; otherwise it is an
        // end point. Start 350 with sweep 20 reaches 370, so MaxPoint.X is the right edge.
        float SweepAngleTemp = startAngle;
        if (SweepAngleTemp < 0) SweepAngleTemp += 360;
        if ((SweepAngleTemp + sweepAngle > 360) || (SweepAngleTemp + sweepAngle < 0))
        {
            MaxPoint.X = rectf.X + rectf.Width;
        }
        else
        {
            MaxPoint.X = (float)Math.Max(Xe, Xd);
        }
        SweepAngleTemp -= 90;
        if (SweepAngleTemp < 0) SweepAngleTemp += 360;
        if ((SweepAngleTemp + sweepAngle > 360) || (SweepAngleTemp + sweepAngle < 0))
        {
            MaxPoint.Y = rectf.Y + rectf.Height;
        }
        else
        {
            MaxPoint.Y = (float)Math.Max(Ye, Yd);
        }
        SweepAngleTemp -= 90;
        if (SweepAngleTemp < 0) SweepAngleTemp += 360;
        if ((SweepAngleTemp + sweepAngle > 360) || (SweepAngleTemp + sweepAngle < 0))
        {
            MinPoint.X = rectf.X;
        }
        else
        {
            MinPoint.X = (float)Math.Min(Xe, Xd);
        }
        SweepAngleTemp -= 90;
        if (SweepAngleTemp < 0) SweepAngleTemp += 360;
        if ((SweepAngleTemp + sweepAngle > 360) || (SweepAngleTemp + sweepAngle < 0))
        {
            MinPoint.Y = rectf.Y;
        }
        else
        {
            MinPoint.Y = (float)Math.Min(Ye, Yd);
        }
    }

    /// <summary>
    /// The next row is the default, and the end-of-program M codes give -1. A jump, repeat, call or
    /// return case below can still replace that result.
    /// </summary>
    public int ProgramJump()
    {
        int result = CurrentRow + 1;
        int jumpNum = GmcSystem.JOB_MAX_ROW;
        if ((gmcBlock.MCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_EOP) || (gmcBlock.MCodeGroup[0] == (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_EOF_ACT_AS_BOP))
        {
            result = -1;
        }
        switch (gmcBlock.MCodeGroup[1])
        {
            // Jumps to the labelled row. A backward jump is taken once per source row and ends the
            // run the second time it is reached, so an unconditional loop cannot run forever.
            case (int)_ADVANTECH_GMCODE_CMD_CODE.CMD_JMP_ABS:
                jumpNum = GetJumpNum();
                if (jumpNum != -1)
                {
                    result = NWordToRow[jumpNum];
                    if ((result < CurrentRow))
                    {
                        if (JumpedRow[CurrentRow])
                        {
                            result = -1;
                        }
                        else
                        {
                            JumpedRow[CurrentRow] = true;
                        }
                    }
                }
                break;

            // The count comes from the fourth arc word and defaults to 1; a count of 0 just moves
            // on. The line's slot is found by its row and counted down, and the whole buffer is
            // scanned before a free slot is claimed. With a count of 3 the row jumps back three
            // times and moves on at its fourth visit. Convert.ToInt32 rounds half to even, so 2.5
            // becomes 2.
            case 0x61:
                jumpNum = GetJumpNum();
                if (jumpNum != -1)
                {
                    if (!gmcBlock.ArcAxisFlog[3])
                    {
                        gmcBlock.ArcAxisWord[3] = 1;
                    }
                    if (gmcBlock.ArcAxisWord[3] == 0)
                    {
                        result = CurrentRow + 1;
                        return result;
                    }
                    int freeSlot = -1;
                    int index = 0;
                    while (index < LOOP_NUM_BUF)
                    {
                        if (LoopBuf[index, 0] == CurrentRow)
                        {
                            LoopBuf[index, 1]--;
                            if (LoopBuf[index, 1] != 0)
                            {
                                result = NWordToRow[jumpNum];
                            }
                            else
                            {
                                LoopBuf[index, 0] = -1;
                                result = CurrentRow + 1;
                            }
                            break;
                        }
                        if (((freeSlot == -1) && (LoopBuf[index, 0] == -1)))
                        {
                            freeSlot = index;
                        }
                        index++;
                    }
                    if (index >= LOOP_NUM_BUF)
                    {
                        if (freeSlot == -1)
                        {
                            result = -1;
                        }
                        else
                        {
                            LoopBuf[freeSlot, 0] = CurrentRow;
                            LoopBuf[freeSlot, 1] = Convert.ToInt32(gmcBlock.ArcAxisWord[3]);
                            result = NWordToRow[jumpNum];
                        }
                    }
                }
                break;

            // Pushes the row after this one as the return point, then jumps to the label; a full
            // stack ends the run.
            case 0x62:
                {
                    jumpNum = GetJumpNum();
                    if (jumpNum != -1)
                    {
                        if (StackTopper >= STACK_NUM_BUF)
                        {
                            result = -1;
                        }
                        else
                        {
                            StackBuf[StackTopper++] = CurrentRow + 1;
                            result = NWordToRow[jumpNum];
                        }
                    }
                    break;

                }
            // Pops the return row; with an empty stack the run simply continues with the next row.
            case 0x63:
                if (StackTopper > 0)
                {
                    result = StackBuf[--StackTopper];
                }
                break;

            default:
                break;

        }
        return result;
    }

    /// <summary>
    /// The first character is skipped so that a leading N label does not match, and the next N with
    /// digits is the target. A target of 9999 or more gives -1, and callers then make no jump.
    /// </summary>
    public int GetJumpNum()
    {
        int result = -1;
        Match match = new Regex("N[0-9]*").Match(CurrentText.Substring(1));
        if (match.Success)
        {
            result = Convert.ToInt32(match.ToString().Substring(1));
            if (result >= JOB_MAX_ROW)
            {
                result = -1;
            }
        }
        return result;
    }
    }
    }
