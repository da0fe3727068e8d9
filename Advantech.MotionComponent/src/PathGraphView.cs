/*
 * Loads a motion path file (DXF drawing, BIN path dump, or NC/NCD G-code text), turns it into
 * G-code text lines, and plots two chosen axes of that path on a ZedGraph pane. LoadPathFile picks
 * a converter by extension. It prepends a fixed speed header and appends M30 for DXF and BIN
 * input, then splits the text into lines. It then asks gmcSystem.GetPath to fill GMPath for the
 * current abscissa and ordinate axes and draws it with CreateImage. The loaded lines are kept in a
 * field so that changing either axis ID later clears and replots the same path without rereading
 * the file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Path plot control whose axis selection drives both the axis titles and which coordinates of
    /// the loaded path are drawn.
    /// </summary>
    public class PathGraphView : GraphViewControl
    {
        #region Property
        private UInt16 m_AbscissaAxisID = 0;
        [Browsable(false)]
        public UInt16 AbscissaAxisID
        {
            set
            {
                // Accepts only axis IDs 0 to 7; any other value is ignored and the previous axis
                // stays selected.
                if (value >= 0 && value < 8)
                {
                    m_AbscissaAxisID = value;
                    // The title is the GCodeAxis enum name for the ID plus " Axis", so ID 3 shows
                    // the name of GCodeAxis member 3.
                    myPane.XAxis.Title.Text = ((GCodeAxis)(m_AbscissaAxisID)).ToString()+" Axis";
                    GraphControlPath.Refresh();
                    // Replots only once a file has been read; before that only the title changes.
                    if (lines != null)
                    {
                        Clear();
                        gmcSystem.GetPath(lines, GMPath, AbscissaAxisID,OrdinateAxisID);
                        CreateImage(GMPath, ImageAlpha);
                    }
                }
            }
            get { return m_AbscissaAxisID; }
        }
        private UInt16 m_OrdinateAxisID = 1;
        [Browsable(false)]
        public UInt16 OrdinateAxisID
        {
            set
            {
                // Same 0 to 7 range as the abscissa; out-of-range values leave the current
                // ordinate unchanged.
                if (value >= 0 && value < 8)
                {
                    m_OrdinateAxisID = value;
                    myPane.YAxis.Title.Text = ((GCodeAxis)(m_OrdinateAxisID)).ToString()+" Axis";
                    GraphControlPath.Refresh();
                    if (lines != null)
                    {
                        Clear();
                        gmcSystem.GetPath(lines, GMPath, AbscissaAxisID, OrdinateAxisID);
                        CreateImage(GMPath, ImageAlpha);
                    }
                }
            }
            get { return m_OrdinateAxisID; }
        }
        #endregion

        #region Local variable
        /// <summary>
        /// Axis slot count per BIN path record; BinToGCodeFile copies it into
        /// PathStruct.MaxIpoAxesNum to set the record size.
        /// </summary>
        private int EndPointCount = 8;
        /// <summary>
        /// G-code lines from the last file that was read; null until then, and the axis setters use
        /// it to redraw.
        /// </summary>
        private String[] lines;
        #endregion
        public PathGraphView()
        {
            myPane.Title.Text = "PathGraph";
        }

        /// <summary>
        /// Returns false for a missing file, an unsupported extension, a failed conversion, or when
        /// GetPath cannot build a path; true only after the path has been drawn.
        /// </summary>
        public override bool LoadPathFile(string strFilePath)
        {
            // A file with no extension gives an empty string here and ends up in the final else
            // branch.
            string extensionName = Path.GetExtension(strFilePath);

            //If specified file does not exist, return false
            if (!File.Exists(strFilePath))
            {
                return false;
            }

            StringBuilder GCodeBuffer = new StringBuilder("", 2559744);
            String GCode = "";
            //Load file
            if (extensionName.ToUpper() == ".DXF")
            {
                if (!LoadDXFFile(strFilePath, GCodeBuffer))
                {
                    return false;
                }
                GCode = GCodeBuffer.ToString();
            }
            else if (extensionName.ToUpper() == ".BIN")
            {
                if (!LoadBINFile(strFilePath, GCodeBuffer))
                {
                    return false;
                }
                GCode = GCodeBuffer.ToString();
            }
            else if (extensionName.ToUpper() == ".NCD" || extensionName.ToUpper() == ".NC")
            {
                GCode = File.ReadAllText(strFilePath, Encoding.UTF8);
            }
            else
            {
                return false;
            }
            // Splits on '\n' only, so lines from CRLF text keep their trailing '\r'.
            lines = GCode.Split('\n');
            GMCSystemOpen(8);
            // Old plot objects and path points are removed before GetPath adds the new path.
            Clear();
            if (gmcSystem.GetPath(lines, GMPath, AbscissaAxisID, OrdinateAxisID))
            {
                CreateImage(GMPath, ImageAlpha);
                return true;
            }
            return false;
        }

        #region Call base class interface
        /// <summary>
        /// Lets the user pick a file and loads it; cancelling the dialog leaves the current plot
        /// untouched.
        /// </summary>
        public void OpenFile()
        {
            String strFilePath;
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "CNC files(*.ncd;*.nc)|*.ncd;*.nc|Bin files(*.bin)|*.bin|Dxf files(*.dxf)|*.dxf";
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strFilePath = openFileDialog1.FileName;
            }
            // The dialog is disposed before loading begins; the load result is not passed back to
            // the caller.
            LoadPathFile(strFilePath);
        }

        public override void Clear()
        {
            // Clears the drawn objects and the GMPath point list together so the pane and the data
            // stay in step.
            GraphControlPath.GraphPane.GraphObjList.Clear();
            GMPath.Clear();
            GraphControlPath.Refresh(); //重繪圖表
        }
        #endregion

        #region LoadFile
        /// <summary>
        /// Converts a DXF file to G-code through GMSystem.DxfToGCodeText at scale 1 and wraps the
        /// result between a fixed header and a closing M30.
        /// </summary>
        private bool LoadDXFFile(string FilePath, StringBuilder GCodeBuffer)
        {
            String DxfFileBuffer;
            StringBuilder DxfGCodeBuffer = new StringBuilder("", 2559744);
            UInt32 GCodeLength = 0;
            UInt32 ErrorCode = 0;
            double ScaleFactor = 1;

            // The same value used as the buffer capacity is passed in as the allowed length; the
            // call can update it through the ref parameter.
            GCodeLength = 2559744;
            ErrorCode = GMSystem.DxfToGCodeText(FilePath, ScaleFactor, DxfGCodeBuffer, ref GCodeLength);
            if (ErrorCode != 0)
            {
                // The error code is shown in hexadecimal, so code 26 appears as [1a].
                MessageBox.Show("Load .dxf file failed with ErrorCode:[" + Convert.ToString(ErrorCode, 16) + "]",
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);
                return false;
            }

            //The DXF file is 3-Axes file, must reset the speed paratemer of my GCode software
            DxfFileBuffer = "HF X800 Y800\r\n";
            // The header sets the HF, LF, F, AC and DC values, moves to X0 Y0, and switches to
            // absolute mode (G90) before the converted body.
            DxfFileBuffer += "LF 50\r\n";
            DxfFileBuffer += "F 50\r\n";
            DxfFileBuffer += "AC 10\r\n";
            DxfFileBuffer += "DC 10\r\n";
            DxfFileBuffer += "G0 X0 Y0\r\n";
            DxfFileBuffer += "G90\r\n";
            DxfFileBuffer += "G62\r\n";

            GCodeBuffer.Append(DxfFileBuffer);  /// Reset the Hardware speed paratemer of my_motion software
            GCodeBuffer.Append(DxfGCodeBuffer);
            // M30 is appended with no line break, so it becomes the last element after the split.
            DxfFileBuffer = "M30";
            GCodeBuffer.Append(DxfFileBuffer);
            return true;
        }
        /// <summary>
        /// Export the .bin file which was saved by function "EGMSavePathFromReg" to graph
        /// </summary>
        /// <param name="FilePath">The target .bin file full path.</param>
        /// <param name="GCodeBuffer">The buffer that receives the G-code.</param>
        /// <returns>Export result</returns>
        private bool LoadBINFile(string FilePath, StringBuilder GCodeBuffer)
        {
            String BinFileBuffer;
            StringBuilder BinGCodeBuffer = new StringBuilder("", 2559744);
            UInt32 GCodeLength = 0;

            GCodeLength = 2559744;
            if (!BinToGCodeFile(FilePath, BinGCodeBuffer, ref GCodeLength))
            {
                MessageBox.Show("Load .Bin file failed",
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);
                return false;
            }
            // The BIN header uses its own speed values and moves to X0 Y0 Z0; absolute or relative
            // mode is set by the converted body instead.
            BinFileBuffer = "HF 80000\r\n";
            BinFileBuffer += "LF 20000\r\n";
            BinFileBuffer += "F 80000\r\n";
            BinFileBuffer += "AC 100000\r\n";
            BinFileBuffer += "DC 100000\r\n";
            BinFileBuffer += "G0 X0 Y0 Z0\r\n";
            BinFileBuffer += "G62\r\n";

            GCodeBuffer.Append(BinFileBuffer);  /// Reset the Hardware speed paratemer of my_motion software
            GCodeBuffer.Append(BinGCodeBuffer);
            BinFileBuffer = "M30";
            GCodeBuffer.Append(BinFileBuffer);
            return true;
        }
        #endregion

        #region BIN 2 CNC
        /// <summary>
        /// Export the .bin file which was saved by function "EGMSavePathFromReg" of executable CNC G-File, <para></para>
        /// it is for GUI display occasion purpose.
        /// </summary>
        /// <param name="BinFilePath"> The full path of the target .bin file.</param>
        /// <param name="GCodeBuffer"> The CNC contents storage byte stream.</param>
        /// <param name="Length">the CNC G-code file length.</param>
        /// <returns></returns>
        private bool BinToGCodeFile(string BinFilePath, StringBuilder GCodeBuffer, ref UInt32 Length)
        {
            // HasAbsCmd ensures the G90 or G91 mode line is written only once, based on the first
            // record's command.
            Boolean HasAbsCmd = false;
            Boolean IsAbs = false;
            try
            {
                // The static record size must be set before the PathStruct is built. With 8 slots
                // a record is 48 + 8*8 = 112 bytes and the buffer is 600*112 + 8 = 67208 bytes.
                PathStruct.MaxIpoAxesNum = EndPointCount;
                PathStruct BinPath = new PathStruct();
                BinPath.ReadFromBinaryFile(BinFilePath);
                // Visits records 0 through count inclusive; record i starts at byte 8 + i*112, so
                // record 2 starts at 232.
                for (int i = 0; i < BinPath.count + 1; i++)
                {
                    if (!HasAbsCmd)
                    {
                        IsAbs = IsAbsCmd(Convert.ToUInt32(BinPath.PathData(i).Cmd));
                        if (IsAbs)
                        {
                            GCodeBuffer.Append("G90\r\n");
                        }
                        else
                        {
                            GCodeBuffer.Append("G91\r\n");
                        }
                        HasAbsCmd = true;
                    }
                    // Only line and arc command codes produce output; records with any other
                    // command are skipped silently.
                    switch ((PathCmd)(Convert.ToUInt16(BinPath.PathData(i).Cmd)))
                    {
                        case PathCmd.Abs2DLine:
                        case PathCmd.Rel2DLine:
                        case PathCmd.Abs2DDirect:
                        case PathCmd.Rel2DDirect:
                            GCodeBuffer.Append("G01");
                            // End coordinates come from the record's end slots at offset 48 +
                            // index*8 from the record start: slot 0 for X and slot 1 for Y.
                            GCodeBuffer.Append(" X " + BinPath.PathData(i).LineArcEnd(0).EndValue.ToString());
                            GCodeBuffer.Append(" Y " + BinPath.PathData(i).LineArcEnd(1).EndValue.ToString());
                            GCodeBuffer.Append("\r\n");
                            break;
                        case PathCmd.Abs3DLine:
                        case PathCmd.Rel3DLine:
                        case PathCmd.Abs3DDirect:
                        case PathCmd.Rel3DDirect:
                            GCodeBuffer.Append("G01");
                            GCodeBuffer.Append(" X " + BinPath.PathData(i).LineArcEnd(0).EndValue.ToString());
                            GCodeBuffer.Append(" Y " + BinPath.PathData(i).LineArcEnd(1).EndValue.ToString());
                            // 3D moves add slot 2 of the end values as Z.
                            GCodeBuffer.Append(" Z " + BinPath.PathData(i).LineArcEnd(2).EndValue.ToString());
                            GCodeBuffer.Append("\r\n");
                            break;
                        case PathCmd.Abs2DArcCW:
                        case PathCmd.Rel2DArcCW:
                            GCodeBuffer.Append("G02");
                            GCodeBuffer.Append(" X " + BinPath.PathData(i).LineArcEnd(0).EndValue.ToString());
                            GCodeBuffer.Append(" Y " + BinPath.PathData(i).LineArcEnd(1).EndValue.ToString());
                            GCodeBuffer.Append(" I " + BinPath.PathData(i).ArcCenter(0).CenterValue);
                            GCodeBuffer.Append(" J " + BinPath.PathData(i).ArcCenter(1).CenterValue);
                            GCodeBuffer.Append("\r\n");
                            break;
                        case PathCmd.Abs2DArcCCW:
                        case PathCmd.Rel2DArcCCW:
                            GCodeBuffer.Append("G03");
                            GCodeBuffer.Append(" X " + BinPath.PathData(i).LineArcEnd(0).EndValue.ToString());
                            GCodeBuffer.Append(" Y " + BinPath.PathData(i).LineArcEnd(1).EndValue.ToString());
                            GCodeBuffer.Append(" I " + BinPath.PathData(i).ArcCenter(0).CenterValue);
                            GCodeBuffer.Append(" J " + BinPath.PathData(i).ArcCenter(1).CenterValue);
                            GCodeBuffer.Append("\r\n");
                            break;
                    }
                }
                // Reports the number of characters written to the buffer.
                Length = (UInt32)GCodeBuffer.Length;
                return true;
            }
            catch (Exception err)
            {
                // Any exception during reading or conversion gives false, which LoadBINFile
                // reports with a message box.
                return false;
            }
        }

        /// <summary>
        /// Decides whether a raw record command code is treated as absolute; the listed codes give
        /// true and every other value gives false.
        /// </summary>
        private bool IsAbsCmd(uint CmdValue)
        {
            switch (CmdValue)
            {
                case 1:
                case 3:
                case 4:
                case 7:
                case 9:
                case 11:
                case 13:
                case 15:
                case 17:
                case 19:
                case 21:
                case 23:
                case 25:
                case 27:
                case 30:
                case 32:
                case 34:
                case 36:
                case 38:
                case 40:
                case 42:
                case 44:
                case 46:
                case 48:
                case 50:
                case 52:
                case 54:
                case 56:
                case 58:
                case 60:
                case 62:
                case 64:
                case 66:
                case 68:
                case 70:
                case 72:
                case 74:
                case 76:
                case 78:
                case 80:
                case 82:
                case 84:
                    return true;
                default:
                    return false;
            }
        }
        #endregion
    }
}
