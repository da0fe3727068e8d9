/*
 * Loads a comma-separated log of per-slave error counter snapshots and plots chosen counters over
 * time with ZedGraph. GetDataFromFile fills lAllTimesAllRegisterInfors, keyed by timestamp and
 * then by slave name. The channel grid pairs a slave with a register label. GetChannelListData
 * turns each distinct pair into a byte series indexed by snapshot order, UpDateFilterValue narrows
 * it by value change or by an index window, and DrawCure draws one curve per grid row.
 * btn_Apply_Click runs those three in that order, and most control handlers end by calling it. The
 * index boxes, count box and two date pickers describe one window, and each handler resyncs the
 * others.
 */
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// InitializeComponent wires every handler except the three graph mouse handlers, which the
    /// constructor hooks. Grid columns are addressed by position throughout: 0 channel number, 1
    /// slave name, 2 register label, 3 colour button.
    /// </summary>
    public class FormErrorCounterAnalysis : Form
    {
        /// <summary>
        /// Set in InitializePathGraph from GraphControlPath. Every curve, marker and scale
        /// operation goes through it, so it must exist before any mouse handler or DrawCure runs.
        /// </summary>
        GraphPane pathPane;
        /// <summary>
        /// Holds only the curve most recently added by DrawCure; the lookups in DrawCure go through
        /// pathPane.CurveList instead.
        /// </summary>
        LineItem pathCurve;
        PointPairList Pathlist;
        /// <summary>
        /// Receives the curve nearest a left click from FindNearestPoint; it is cast to LineItem so
        /// the clicked point index can be stored on its symbol.
        /// </summary>
        CurveItem mouseUpCureItem;
        /// <summary>
        /// Same role as mouseUpCureItem, but for hover tracking in the mouse move handler.
        /// </summary>
        CurveItem mouseMoveCureItem;
        /// <summary>
        /// Index of the last snapshot, or -1 before any data. tsb_OpenFile_Click and
        /// GetChannelListData set it to count - 1, and UpDateFilterValue resets the window boxes
        /// while it is negative.
        /// </summary>
        int horizontalFilter_Max = -1;
        /// <summary>
        /// One dump form is reused; button3_Click makes a new one only when this is null or
        /// disposed.
        /// </summary>
        private FormSlaveErrCnt errCntList = null;
        //Obtain all the instance of Slave settings
        private List<string> listSlaveName = new List<string>();
       
        //Obtain all the instance of error counter
        private List<string> listRegisterName = new List<string>();
        //DateTime & Slavename & errorCouter 
        private Dictionary<string, Dictionary<string, ErrorCounterInfo>> lAllTimesAllRegisterInfors = new Dictionary<string, Dictionary<string, ErrorCounterInfo>>();
        //Select By Channel RegisterName and SlaveName
        private Dictionary<string, List<ErrorCounterOnChart>> selectSlaveRegisterValue = new Dictionary<string, List<ErrorCounterOnChart>>();
        //Filter By Settings
        private Dictionary<string, List<ErrorCounterOnChart>> filterSlaveRegisterValue = new Dictionary<string, List<ErrorCounterOnChart>>();
        //The chart color corresponding to the channel
        private List<Color> listChannelColor = new List<Color>();
        //The max count of channel
        private uint MaxChannel = 13;

        /// <summary>
        /// Last accepted channel count text, written back into tst_ChannelCount whenever a new
        /// value is rejected.
        /// </summary>
        private string lastChannelCount = string.Empty;
        string lastCount;
        public FormErrorCounterAnalysis()
        {
            // Controls must exist before InitializePathGraph reads GraphControlPath.GraphPane, and
            // the pane must exist before the mouse handlers below can fire.
            InitializeComponent();

            //init chart
            InitializePathGraph();
            // ZedGraph mouse handlers return a bool; true tells the control the event was handled,
            // false leaves it to the default zoom and pan behaviour.
            GraphControlPath.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(GraphControlPath_MouseMoveEvent);
            GraphControlPath.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(GraphControlPath_MouseUpEvent);
            // MouseLeave is a plain WinForms event, so it uses the standard EventHandler signature
            // rather than the ZedGraph one.
            GraphControlPath.MouseLeave += GraphControlPath_MouseLeave;
        }
        /// <summary>
        /// Removes the hover marker when the pointer leaves the chart, so no stale highlight stays
        /// drawn.
        /// </summary>
        private void GraphControlPath_MouseLeave(object sender, EventArgs e)
        {
            // An exact comparison, so the marker is kept only when Shift alone is held. Shift+Ctrl
            // still clears it, unlike the bitmask test used in the mouse handlers.
            if (ModifierKeys == Keys.Shift) return;
            ClearCurveMoveMarker();
        }
        /// <summary>
        /// On a left single click, marks the point nearest the cursor on the nearest curve through
        /// Symbol.MouseClickPoint. Returns false when Shift is held or there are no curves, so
        /// ZedGraph keeps its default handling in those cases.
        /// </summary>
        private bool GraphControlPath_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // A bitmask test, so any key combination that includes Shift hands the click back to
            // ZedGraph, leaving its Shift-based interactions free.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift) return false;
            int index;
            // Check for a single click event
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // With no curves there is nothing to search, and the click is left to ZedGraph.
                if (pathPane.CurveList.Count < 1)
                    return false;

                // Note that MouseDownEvent gets handled by the base ZedGraphControl member control.
                // This is the code that actually finds the closest point(s) to the mouse click
                if (pathPane.FindNearestPoint(new PointF(e.X, e.Y), out mouseUpCureItem, out index))
                {
                    (mouseUpCureItem as LineItem).Symbol.MouseClickPoint = index;
                    // Repaints so the new click marker appears at once.
                    GraphControlPath.Invalidate();
                }
            }
            // Also true for right clicks and double clicks, which do nothing here but are still
            // reported as handled.
            return true;
        }
        /// <summary>
        /// Tracks the point nearest the cursor on every move through Symbol.MouseMovePoint, giving
        /// a hover highlight. Shift and an empty chart pass the move back to ZedGraph.
        /// </summary>
        private bool GraphControlPath_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The empty check comes before the Shift test here, the reverse of the click handler;
            // both paths return false either way.
            if (pathPane.CurveList.Count < 1)
                return false;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift) return false;
            
            int index;
            // This is the code that actually finds the closest point(s) to the mouse move
            if (pathPane.FindNearestPoint(new PointF(e.X, e.Y), out mouseMoveCureItem, out index))
            {
                (mouseMoveCureItem as LineItem).Symbol.MouseMovePoint = index;
                // Invalidate is enough here; it queues one repaint rather than drawing on every
                // move event.
                GraphControlPath.Invalidate();
            }
            return true;

        }
        /// <summary>
        /// Clears the hover marker on every LineItem, using -1 as the "no point" value, and
        /// repaints once at the end. Curves that are not LineItem are skipped.
        /// </summary>
        private void ClearCurveMoveMarker()
        {
            for (int i = 0; i < pathPane.CurveList.Count; i++)
            {
                LineItem item = pathPane.CurveList[i] as LineItem;
                if (item != null)
                {
                    if (item.Symbol.MouseMovePoint != -1)
                    {
                        item.Symbol.MouseMovePoint = -1;
                    }
                }
            }
            GraphControlPath.Invalidate();
        }
        /// <summary>
        /// Clears every click marker with the same -1 convention but does not repaint;
        /// btn_Clear_Curve_Click refreshes afterwards.
        /// </summary>
        private void ClearCurveClickMarker()
        {
            for (int i = 0; i < pathPane.CurveList.Count; i++)
            {
                LineItem item = pathPane.CurveList[i] as LineItem;
                if (item != null)
                {
                    if (item.Symbol.MouseClickPoint != -1)
                        item.Symbol.MouseClickPoint = -1;
                }
            }
        }
        /// <summary>
        /// Rebuilds filterSlaveRegisterValue from selectSlaveRegisterValue in one of three modes,
        /// tested in order: value-change filter, index-window filter, or an unfiltered copy. It
        /// must run after GetChannelListData and before DrawCure, because DrawCure looks up each
        /// curve's tag in this dictionary.
        /// </summary>
        private void UpDateFilterValue()
        {
            // Starts empty, so keys left over from earlier channels never survive a rebuild.
            filterSlaveRegisterValue.Clear();

            int threshold = 0;
            // The value-change mode needs both the box ticked and integer text. If the text does
            // not parse, control falls to the window or unfiltered branch even with the box
            // ticked.
            if (cbxVerFilter.Checked && Int32.TryParse(tbxFilterValue.Text, out threshold))
            {
                foreach (var channel in selectSlaveRegisterValue)
                {
                    // Every selected channel gets a key even when no sample passes, so the curve
                    // lookups in DrawCure still find an entry.
                    filterSlaveRegisterValue.Add(channel.Key, new List<ErrorCounterOnChart>());
                    byte lasValue = 0;
                    if (channel.Value.Count > 0)
                    {
                        // Seeded with the first sample and the loop starts at 1, so each sample is
                        // compared only with its direct predecessor. A channel with zero or one
                        // samples yields an empty list.
                        lasValue = channel.Value[0].ParamValue;
                    }
                    for (int i = 1; i < channel.Value.Count; i++)
                    {
                        // Keeps both ends of any step of at least threshold. With values 0,0,5,5
                        // and threshold 3, only i=2 passes (|5-0|=5), adding samples 1 and 2. With
                        // threshold 0 every step passes, so each interior sample is added twice.
                        if (Math.Abs(channel.Value[i].ParamValue - lasValue) >= threshold)
                        {
                            filterSlaveRegisterValue[channel.Key].Add(channel.Value[i - 1]);
                            filterSlaveRegisterValue[channel.Key].Add(channel.Value[i]);
                        }
                        // Updated on every step, not only on kept steps, so slow drifts made of
                        // small steps never accumulate into a hit.
                        lasValue = channel.Value[i].ParamValue;
                    }
                }
            }
            else if (cbxHorFilter.Checked)
            {
                // No data: the window boxes show an empty range and the method returns with the
                // filter dictionary still empty.
                if (horizontalFilter_Max < 0)
                {
                    tbx_IndexStart.Text = "-1";
                    tbx_IndexEnd.Text = "-1";
                    tbxCount.Text = "0";
                    return;
                }

                uint count = uint.Parse(tbxCount.Text);
                string s = dgv_ChannelSettings.Rows[0].Cells[1].Value.ToString() + " " + dgv_ChannelSettings.Rows[0].Cells[2].Value.ToString();
                foreach (var channel in selectSlaveRegisterValue)
                {
                    filterSlaveRegisterValue.Add(channel.Key, new List<ErrorCounterOnChart>());

                    // Keeps samples whose Index lies inside the inclusive window
                    // tbx_IndexStart..tbx_IndexEnd. With start 100 and end 199, 100 samples
                    // remain. Both boxes are parsed again for every sample.
                    for (int i = 0; i < channel.Value.Count; i++)
                    {
                        if (channel.Value[i].Index >= int.Parse(tbx_IndexStart.Text) &&
                            channel.Value[i].Index <= int.Parse(tbx_IndexEnd.Text))
                        {
                            // Builds a new item from the three fields instead of adding the source
                            // entry itself.
                            var item = new ErrorCounterOnChart()
                            {
                                Index = channel.Value[i].Index,
                                DateTime = channel.Value[i].DateTime,
                                ParamValue = channel.Value[i].ParamValue
                            };
                            // Filtered lists keep source order, so X values stay ascending on the
                            // chart.
                            filterSlaveRegisterValue[channel.Key].Add(item);
                        }
                    }
                }
            }
            else
            {
                // No filter active: every sample of every channel is copied field by field.
                foreach (var channel in selectSlaveRegisterValue)
                {
                    filterSlaveRegisterValue.Add(channel.Key, new List<ErrorCounterOnChart>());

                    for (int i = 0; i < channel.Value.Count; i++)
                    {
                        var item = new ErrorCounterOnChart()
                        {
                            Index = channel.Value[i].Index,
                            DateTime = channel.Value[i].DateTime,
                            ParamValue = channel.Value[i].ParamValue
                        };
                        filterSlaveRegisterValue[channel.Key].Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces all curves with one per grid row, then fills each from
        /// filterSlaveRegisterValue. X is the snapshot index, Y is the byte value, and the
        /// timestamp text goes into dataTimeList, one entry per point.
        /// </summary>
        private void DrawCure()
        {
            // Clearing first means row order always equals curve order;
            // dgv_ChannelSettings_CellContentClick depends on this when it recolours a curve by
            // row index.
            pathPane.CurveList.Clear();
            // Row i takes listChannelColor[i]. The channel count is capped at MaxChannel, and
            // Form1_Load supplies 32 colours.
            for (int i = 0; i < dgv_ChannelSettings.Rows.Count; i++)
            {
                // Column 0, the channel number, becomes the legend label.
                pathCurve = pathPane.AddCurve(dgv_ChannelSettings.Rows[i].Cells[0].Value.ToString(), new PointPairList(), listChannelColor[i], SymbolType.Default);
                pathCurve.Symbol.Fill = new Fill(listChannelColor[i]);
                // The tag rebuilds the "slave register" key in the same form as
                // GetChannelListData, so the lookups below find the series. Two rows with the same
                // slave and register share one series.
                pathCurve.Tag = dgv_ChannelSettings.Rows[i].Cells[1].Value.ToString() + " " + dgv_ChannelSettings.Rows[i].Cells[2].Value.ToString();
                // A 3-pixel line keeps overlapping channels distinguishable.
                pathCurve.Line.Width = 3;
                pathCurve.Symbol.isForErrorCounterAnalysis = true;
            }
            // The second pass works through CurveList and each curve's tag, not the grid, so it
            // depends only on the curves created above.
            foreach (var item_curve in pathPane.CurveList)
            {
                for (int i = 0; i < filterSlaveRegisterValue[item_curve.Tag.ToString()].Count; i++)
                {
                    item_curve.AddPoint(new PointPair()
                    {
                        X = filterSlaveRegisterValue[item_curve.Tag.ToString()][i].Index,
                        Y = filterSlaveRegisterValue[item_curve.Tag.ToString()][i].ParamValue
                    });
                    // Keeps the timestamp text after its first slash. For "2015/4/9 13:12",
                    // IndexOf gives 4 and the substring from 5 is "4/9 13:12". With no slash,
                    // index is -1 and the whole string is kept.
                    int index = filterSlaveRegisterValue[item_curve.Tag.ToString()][i].DateTime.IndexOf("/");
                    int count = filterSlaveRegisterValue[item_curve.Tag.ToString()][i].DateTime.Length;
                    string data = filterSlaveRegisterValue[item_curve.Tag.ToString()][i].DateTime.Substring(index + 1, count - index - 1);
                    // dataTimeList grows in step with the points, so entry i belongs to point i.
                    item_curve.dataTimeList.Add(data);
                }
            }

            // Rescales the axes to the new data, replacing the fixed 0-1000 and -5-255 ranges set
            // in InitializePathGraph and any zoom.
            GraphControlPath.RestoreScale(pathPane);
            // The X axis line is hidden; only its grid, scale and title remain.
            pathPane.XAxis.Color = Color.Transparent;
            // Refresh repaints synchronously, so the new curves show before the handler returns.
            GraphControlPath.Refresh();
        }
        /// <summary>
        /// Builds selectSlaveRegisterValue: for each distinct slave-and-register pair in the grid,
        /// one sample per snapshot, indexed 0,1,2… in the store's enumeration order. Rows that
        /// repeat an earlier pair add nothing.
        /// </summary>
        private void GetChannelListData()
        {
            // Clearing first drops channels that were removed from the grid since the last run.
            selectSlaveRegisterValue.Clear();
            string s = string.Empty;
            for (int i = 0; i < dgv_ChannelSettings.Rows.Count; i++)
            {
                // The key is slave name, a space, then register label; DrawCure builds curve tags
                // the same way.
                s = dgv_ChannelSettings.Rows[i].Cells[1].Value.ToString() + " " + dgv_ChannelSettings.Rows[i].Cells[2].Value.ToString();
                if (!selectSlaveRegisterValue.Keys.Contains(s))//channel names are not allowed to be duplicated
                {
                    ErrorCounterOnChart temp;
                    temp = new ErrorCounterOnChart();
                    var EveryValue = new List<ErrorCounterOnChart>();
                    int index = 0;
                    // Filled by ref from GetParamValue, which assigns it on every path, so no
                    // value leaks over from the previous snapshot.
                    byte paramValue = 0;
                    // One entry per stored timestamp. A slave missing from a snapshot makes
                    // GetParamValue throw KeyNotFoundException.
                    foreach (var i_Time in lAllTimesAllRegisterInfors.Keys)
                    {
                        temp.DateTime = i_Time;
                        temp.Index = index;
                        GetParamValue(dgv_ChannelSettings.Rows[i].Cells[2].Value.ToString(),
                            i_Time,
                            dgv_ChannelSettings.Rows[i].Cells[1].Value.ToString(),
                            ref paramValue);
                        temp.ParamValue = paramValue;

                        EveryValue.Add(temp);
                        index++;
                    }
                    // The same for every channel, since each has one sample per snapshot. With 500
                    // snapshots it becomes 499.
                    horizontalFilter_Max = EveryValue.Count - 1;
                    selectSlaveRegisterValue.Add(s, EveryValue);
                }
            }
        }
        /// <summary>
        /// Maps a register label from grid column 2 to the matching field of the stored record.
        /// Labels must match the listed cases exactly, trailing spaces included. Any other label
        /// falls back to ALStatus instead of failing.
        /// </summary>
        private void GetParamValue(string RegisterName, string dateTime, string slaveName, ref byte value)
        {
            switch (RegisterName)
            {
                // The trailing spaces are part of the match, so the label read from the file must
                // carry them too.
                case "AL Status   ":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].ALStatus;
                    break;
                case "Invalid Frame Counter (0: In)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].InvalidFrameCounter_In;
                    break;
                case "RX Error Counter (0: In)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].RXErrorCounter_In;
                    break;
                case "Invalid Frame Counter (1: Out)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].InvalidFrameCounter_Out;
                    break;
                case "RX Error Counter (1: Out)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].RXErrorCounter_Out;
                    break;
                case "Forwarded RX Error Counter (0: In)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].ForwardRXErrorCount_In;
                    break;
                case "Forwarded RX Error Counter (1: Out)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].ForwardRXErrorCount_Out;
                    break;
                case "ECAT Processing Unit Error Counter":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].ECATPUnitErrorCount;
                    break;
                case "PDI Error Counter":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].PDIErrorCounter;
                    break;
                case "Lost Link Counter (0: In)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].LostLinkCount_In;
                    break;
                case "Lost Link Counter (1: Out)":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].LostLinkCount_Out;
                    break;
                case "Watchdog Counter Process Data":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].WatchdogCountProcessData;
                    break;
                case "Watchdog Counter PDI":
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].WatchdogCountPDI;
                    break;
                // Unknown labels plot AL status rather than throwing.
                default:
                    value = lAllTimesAllRegisterInfors[dateTime][slaveName].ALStatus;
                    break;
            }
        }
        /// <summary>
        /// Parses the log. A line containing "Slave ID" starts a slave table that runs to the next
        /// blank row. A line containing "DateTime" starts a snapshot whose rows run to the next
        /// blank row. Each complete snapshot is stored under its timestamp text. Exceptions go back
        /// to the caller.
        /// </summary>
        private void GetDataFromFile(string FilePath)
        {
            try
            {
                // All three stores are cleared first, so a failed or empty load never mixes with
                // the previous file.
                listSlaveName.Clear();
                listRegisterName.Clear();
                lAllTimesAllRegisterInfors.Clear();
                //Data Structure
                //DateTime  2015/4/9/ 13:12
                //11  12  13
                //ParserResult    Slave Info  ErrorCounter Info
                StreamReader reader = new StreamReader(File.OpenRead(FilePath));
                string s = string.Empty;
                string[] SeperateString;
                // Register labels are collected only from the first snapshot, so listRegisterName
                // lists each label once in file order.
                bool isFirstRegisterData = true;
                int slaveCount = 0;
                string dateTime = string.Empty;
                // Timestamp of the previous snapshot, passed to GetRegisterData for carrying
                // values forward. It stays empty until one snapshot has been stored.
                string lastDataTime = string.Empty;
                while ((s = reader.ReadLine()) != null)
                {
                    if (s.Contains("Slave ID"))
                    {
                        // Trailing commas are stripped first, so a row made only of commas ends
                        // the block like a truly empty line.
                        while ((s = reader.ReadLine().TrimEnd(new char[] { ',' })) != "")
                        {
                            SeperateString = s.Split(',');
                            // The slave name joins field 1, a dash and field 0; row "3,Drive"
                            // becomes "Drive-3". Repeated names are skipped, and the list position
                            // later maps to data column 2 + position.
                            if (SeperateString.Length >= 2 && !listSlaveName.Contains(SeperateString[1] + "-" + SeperateString[0]))
                            {
                                listSlaveName.Add(SeperateString[1] + "-" + SeperateString[0]);
                            }
                        }
                        // Snapshots read before this table parse with slaveCount 0.
                        slaveCount = listSlaveName.Count;
                    }
                    if (s.Contains("DateTime"))
                    {
                        // Field 1 of the DateTime line is the timestamp text and the store key. A
                        // repeated timestamp makes Add below throw ArgumentException.
                        SeperateString = s.TrimEnd(new char[] { ',' }).Split(',');
                        dateTime = SeperateString[1];
                        Dictionary<string, ErrorCounterInfo> slaveErrorCounter = new Dictionary<string, ErrorCounterInfo>();
                        // One record per slave, in listSlaveName order; GetRegisterData writes a
                        // field into each per register row.
                        ErrorCounterInfo[] errorCountersArray = new ErrorCounterInfo[slaveCount];
                        // The line after the DateTime header is skipped unread.
                        reader.ReadLine();//Slave Count
                        while ((s = reader.ReadLine().TrimEnd(new char[] { ',' })) != "")
                        {
                            SeperateString = s.Split(',');
                            // Only rows with a label, a register code and one value per slave
                            // count. With 3 slaves that is exactly 5 fields; other rows are
                            // ignored.
                            if (SeperateString.Length == slaveCount + 2)
                            {
                                if (isFirstRegisterData) listRegisterName.Add(SeperateString[0]);
                                GetRegisterData(SeperateString, slaveCount, lastDataTime, errorCountersArray);
                            }
                        }
                        for (int i = 0; i < slaveCount; i++)
                        {
                            // Pairs records with names by position, so record i belongs to the
                            // i-th slave of the table.
                            slaveErrorCounter.Add(listSlaveName[i], errorCountersArray[i]);
                        }

                        lAllTimesAllRegisterInfors.Add(dateTime, slaveErrorCounter);
                        // Recorded after storing, so the next snapshot can copy from this one.
                        lastDataTime = dateTime;
                        isFirstRegisterData = false;
                    }
                }
                // The channel limit is at least 13 and grows with the slave count; 20 slaves allow
                // 20 channels.
                MaxChannel = (uint)(slaveCount > 13 ? slaveCount : 13);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Fills one counter field of every slave's record, chosen by the register code in field 1.
        /// Each slave's value comes from column 2 + i. Codes with no case are ignored, so those
        /// fields keep their default.
        /// </summary>
        private void GetRegisterData(string[] stringSeperate, int slaveCount, string LastDataTine, ErrorCounterInfo[] errorCountersArray)
        {
            // Field 1 is the code; field 0, the display label, is ignored here.
            string registerName = stringSeperate[1];
            // Matching is exact and case-sensitive, so "0x30c" would not match the "0x30C" case.
            switch (registerName)
            {
                case "0x130"://AlStatus
                    for (int i = 0; i < slaveCount; i++)
                    {
                        // A cell containing an uppercase 'X' or a lowercase "0x" takes the
                        // previous snapshot's value for that slave. In the first snapshot there is
                        // no previous entry, so such a cell goes to ConvertStringToByte and
                        // becomes 255.
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].ALStatus = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].ALStatus;
                        }
                        else
                        {
                            // Plain decimal text is stored as-is; anything unparsable becomes 255.
                            errorCountersArray[i].ALStatus = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x300"://Invalid Frame Counter (0: In)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].InvalidFrameCounter_In = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].InvalidFrameCounter_In;
                        }
                        else
                        {
                            errorCountersArray[i].InvalidFrameCounter_In = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x301"://RX Error Counter (0: In)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].RXErrorCounter_In = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].RXErrorCounter_In;
                        }
                        else
                        {
                            errorCountersArray[i].RXErrorCounter_In = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x302"://Invalid Frame Counter (1: Out)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].InvalidFrameCounter_Out = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].InvalidFrameCounter_Out;
                        }
                        else
                        {
                            errorCountersArray[i].InvalidFrameCounter_Out = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x303"://RX Error Counter (1: Out)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].RXErrorCounter_Out = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].RXErrorCounter_Out;
                        }
                        else
                        {
                            errorCountersArray[i].RXErrorCounter_Out = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x308"://Forwarded RX Error Counter (0: In)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].ForwardRXErrorCount_In = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].ForwardRXErrorCount_In;
                        }
                        else
                        {
                            errorCountersArray[i].ForwardRXErrorCount_In = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x309"://Forwarded RX Error Counter (1: Out)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].ForwardRXErrorCount_Out = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].ForwardRXErrorCount_Out;
                        }
                        else
                        {
                            errorCountersArray[i].ForwardRXErrorCount_Out = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x30C"://ECAT Processing Unit Error Counter
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].ECATPUnitErrorCount = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].ECATPUnitErrorCount;
                        }
                        else
                        {
                            errorCountersArray[i].ECATPUnitErrorCount = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x30D"://PDI Error Counter
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].PDIErrorCounter = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].PDIErrorCounter;
                        }
                        else
                        {
                            errorCountersArray[i].PDIErrorCounter = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x310"://Lost Link Counter (0: In)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].LostLinkCount_In = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].LostLinkCount_In;
                        }
                        else
                        {
                            errorCountersArray[i].LostLinkCount_In = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x311"://Lost Link Counter (1: Out)
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].LostLinkCount_Out = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].LostLinkCount_Out;
                        }
                        else
                        {
                            errorCountersArray[i].LostLinkCount_Out = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x442"://Watchdog Counter Process Data
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].WatchdogCountProcessData = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].WatchdogCountProcessData;
                        }
                        else
                        {
                            errorCountersArray[i].WatchdogCountProcessData = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
                case "0x443"://Watchdog Counter PDI
                    for (int i = 0; i < slaveCount; i++)
                    {
                        if ((stringSeperate[2 + i].Contains('X') || stringSeperate[2 + i].Contains("0x")) && lAllTimesAllRegisterInfors.ContainsKey(LastDataTine))
                        {
                            errorCountersArray[i].WatchdogCountPDI = lAllTimesAllRegisterInfors[LastDataTine][listSlaveName[i]].WatchdogCountPDI;
                        }
                        else
                        {
                            errorCountersArray[i].WatchdogCountPDI = ConvertStringToByte(stringSeperate[2 + i]);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Parses decimal text into 0-255 and returns 255 on failure. "12" gives 12; "256", "-1",
        /// "" and "0x10" all give 255, so 255 cannot be told apart from a real reading of 255.
        /// </summary>
        private byte ConvertStringToByte(string strValue)
        {
            byte firValue = 0;
            if (!byte.TryParse(strValue, out firValue))
            {
                firValue = 0xFF;
            }
            return firValue;
        }
        private void InitForms()
        {
            // The current channel count becomes the value restored if later input is rejected.
            lastChannelCount = tst_ChannelCount.Text;

            tsc_RegisterName.Items.Clear();
            for (int i = 0; i < listRegisterName.Count; i++)
            {
                tsc_RegisterName.Items.Add(listRegisterName[i]);
            }
            // Items.Clear leaves the index at -1, so setting 0 raises the register combo's
            // SelectedIndexChanged handler, which builds grid rows. Those rows are discarded
            // below. Throws if the file gave no registers.
            tsc_RegisterName.SelectedIndex = 0;


            tsc_SlaveName.Items.Clear();
            for (int i = 0; i < listSlaveName.Count; i++)
            {
                tsc_SlaveName.Items.Add(listSlaveName[i]);
            }
            // Likewise triggers the slave combo handler, whose rows are also cleared at once.
            tsc_SlaveName.SelectedIndex = 0;

            // Rows are removed before the combo columns get new item lists, and added back
            // afterwards, so each cell value is among its column's items.
            dgv_ChannelSettings.Rows.Clear();

            SlaveID.Items.Clear();
            for (int i = 0; i < listSlaveName.Count; i++)
            {
                SlaveID.Items.Add(listSlaveName[i]);
            }

            ParamValue.Items.Clear();
            for (int i = 0; i < listRegisterName.Count; i++)
            {
                ParamValue.Items.Add(listRegisterName[i]);
            }

            // Builds one row per channel with the first slave and the registers in order; 3
            // channels give registers 0, 1 and 2. Needs at least as many registers as channels.
            for (int i = 0; i < (int.Parse(tst_ChannelCount.Text)); i++)
            {
                dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), listSlaveName[0], listRegisterName[i] });
                // The colour cell shows the channel's curve colour; DrawCure reads the same list
                // by row index.
                dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
            }
        }
        /// <summary>
        /// Sets up the empty chart once: black grids, titles and white fills, a fixed X range of
        /// 0-1000 and a Y range of -5-255, which covers every byte value with a little room below
        /// zero. DrawCure later rescales to the data.
        /// </summary>
        private void InitializePathGraph()
        {
            Pathlist = new PointPairList();
            pathPane = this.GraphControlPath.GraphPane;
            // AutoSize is set in code on top of the designer's resource layout.
            this.GraphControlPath.AutoSize = true;
            // Show grid
            pathPane.XAxis.MajorGrid.IsVisible = true;
            pathPane.YAxis.MajorGrid.IsVisible = true;
            pathPane.XAxis.MajorGrid.Color = Color.Black;
            pathPane.YAxis.MajorGrid.Color = Color.Black;

            // Set chart title and axis
            pathPane.Title.Text = "ErrorCounter Analysis";
            pathPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            pathPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            pathPane.YAxis.Title.FontSpec.FontColor = Color.Brown;
            pathPane.XAxis.Scale.Min = 0;
            pathPane.XAxis.Scale.Max = 1000;
            pathPane.YAxis.Scale.Min = -5;
            pathPane.YAxis.Scale.Max = 255;
            // (1000 - 0) / 10 gives major ticks every 100 and minor ticks every 50.
            pathPane.XAxis.Scale.MajorStep = (pathPane.XAxis.Scale.Max - pathPane.XAxis.Scale.Min) / 10;
            pathPane.XAxis.Scale.MinorStep = pathPane.XAxis.Scale.MajorStep / 2;
            // (255 - -5) / 10 gives major ticks every 26 and minor ticks every 13.
            pathPane.YAxis.Scale.MajorStep = (pathPane.YAxis.Scale.Max - pathPane.YAxis.Scale.Min) / 10;
            pathPane.YAxis.Scale.MinorStep = pathPane.YAxis.Scale.MajorStep / 2;
            pathPane.XAxis.Title.Text = "DateTime";
            pathPane.YAxis.Title.Text = "ErrorCounter";
            // The plot area is plain white; the outer pane fades from white to grey-blue at 90
            // degrees.
            pathPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.White, 0.0f);
            pathPane.Fill = new Fill(Color.White, Color.FromArgb(206, 218, 224), 90.0f);

            // Force redraw
            this.GraphControlPath.AxisChange();
        }
        /// <summary>
        /// Fills the 32-entry colour table used by row index in the grid and chart, then enables
        /// the dump button only when a device is selected and the selected node carries an
        /// ECATCardTag. Entries are appended, so this relies on Load running once.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            listChannelColor.Add(Color.Blue);
            listChannelColor.Add(Color.Red);
            listChannelColor.Add(Color.Brown);
            listChannelColor.Add(Color.Indigo);
            listChannelColor.Add(Color.Black);
            listChannelColor.Add(Color.DodgerBlue);
            listChannelColor.Add(Color.SeaGreen);
            listChannelColor.Add(Color.Gold);
            listChannelColor.Add(Color.AliceBlue);
            listChannelColor.Add(Color.AntiqueWhite);
            listChannelColor.Add(Color.Aqua);
            listChannelColor.Add(Color.Aquamarine);
            listChannelColor.Add(Color.Azure);
            listChannelColor.Add(Color.Beige);
            listChannelColor.Add(Color.Bisque);
            listChannelColor.Add(Color.BlanchedAlmond);
            listChannelColor.Add(Color.BlueViolet);
            listChannelColor.Add(Color.Pink);
            listChannelColor.Add(Color.BurlyWood);
            listChannelColor.Add(Color.CadetBlue);
            listChannelColor.Add(Color.Chartreuse);
            listChannelColor.Add(Color.Chocolate);
            listChannelColor.Add(Color.Coral);
            listChannelColor.Add(Color.CornflowerBlue);
            listChannelColor.Add(Color.Cornsilk);
            listChannelColor.Add(Color.Cyan);
            listChannelColor.Add(Color.DeepPink);
            listChannelColor.Add(Color.DarkSeaGreen);
            listChannelColor.Add(Color.Gainsboro);
            listChannelColor.Add(Color.Fuchsia);
            listChannelColor.Add(Color.MediumPurple);
            listChannelColor.Add(Color.SeaGreen);

            if (GlobalVar.SelectedDAQDevice != null && GlobalVar.SelectedNodeTag is ECATCardTag)
            {
                btnDump.Enabled = true;
            }
        }
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // An empty grid gives no curves, so the run is skipped.
            if (dgv_ChannelSettings.Rows.Count <= 0)
            {
                return;
            }

            try
            {
                // The elapsed time of the full pipeline is written to the console below.
                var start = DateTime.Now;
                // Order matters: the series are rebuilt from the grid, filtered, then drawn;
                // DrawCure reads only what UpDateFilterValue left.
                GetChannelListData();
                UpDateFilterValue();
                DrawCure();
                GraphControlPath.Invalidate();
                System.Console.WriteLine("Paint Curves " + DateTime.Now.Subtract(start).TotalMilliseconds);
            }
            catch (Exception expt)
            {
                // Rethrows to the caller; for handlers that call this method directly, the
                // exception reaches their own catch block, where one exists.
                throw expt;
            }
        }
        /// <summary>
        /// Wired to button2. Loads a chosen file, opens the index window over all snapshots, syncs
        /// the date pickers, rebuilds the grid and prepares filtered data. Nothing is drawn until
        /// Apply runs.
        /// </summary>
        private void tsb_OpenFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                GetDataFromFile(openFileDialog1.FileName);

                // GetDataFromFile clears the store first, so a file with no snapshots leaves it
                // empty; the method returns before any control is enabled.
                if (lAllTimesAllRegisterInfors.Keys.Count < 1)
                {
                    MessageBox.Show("The file does not contain data for errorcounter", "ErrorCounter Analysis", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                panel1.Enabled = true;
                toolStrip2.Enabled = true;
                cbxHorFilter.Enabled = true;

                // The window starts at the full range: with 500 snapshots, start 0, end 499 and
                // count 500.
                tbx_IndexStart.Text = "0";
                tbx_IndexEnd.Text = (lAllTimesAllRegisterInfors.Keys.Count - 1).ToString();
                tbxCount.Text = lAllTimesAllRegisterInfors.Keys.Count.ToString();
                horizontalFilter_Max = lAllTimesAllRegisterInfors.Keys.Count - 1;

                // Timestamp text goes through Convert.ToDateTime with the current culture, so text
                // it cannot read throws FormatException here.
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(0));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(lAllTimesAllRegisterInfors.Count - 1));

                // InitForms must run before GetChannelListData, because the grid it builds defines
                // the channels.
                InitForms();
                GetChannelListData();
                UpDateFilterValue();
            }
        }
        /// <summary>
        /// Empties every curve's points but keeps the curves and legend, clears both marker kinds,
        /// then repaints. The next Apply redraws everything.
        /// </summary>
        private void btn_ClearCurve_Click(object sender, EventArgs e)
        {
            foreach (var item in pathPane.CurveList)
            {
                item.Clear();
            }
            ClearCurveClickMarker();
            ClearCurveMoveMarker();
            GraphControlPath.Refresh();
        }
        private void tsc_SlaveName_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgv_ChannelSettings.Rows.Clear();
            // Rebuilds the grid for the chosen slave with registers in order. Channels beyond the
            // register count repeat the last register: 5 channels and 3 registers give rows 3 and
            // 4 the register at index 2.
            for (int i = 0; i < int.Parse(tst_ChannelCount.Text); i++)
            {
                if (i < listRegisterName.Count)
                {
                    dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), listSlaveName[tsc_SlaveName.SelectedIndex], listRegisterName[i] });
                    dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
                }
                else
                {
                    dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), listSlaveName[tsc_SlaveName.SelectedIndex], listRegisterName[listRegisterName.Count - 1] });
                    dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
                }

            }
        }
        /// <summary>
        /// Accepts a new channel count up to MaxChannel, then grows the grid by copying the last
        /// row's slave and register, or trims rows from the end. Rejected or unparsable input
        /// restores the last accepted text.
        /// </summary>
        private void tst_ChannelCount_Validated(object sender, EventArgs e)
        {
            try
            {
                // uint.Parse rejects negatives and non-numbers by throwing, which the catch turns
                // into a warning and a restore.
                uint curValue = uint.Parse(tst_ChannelCount.Text);
                if (curValue > MaxChannel)
                {
                    MessageBox.Show($"Please enter a value less than or equal to {MaxChannel}",
                        "ErrorCounter Analysis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tst_ChannelCount.Text = lastChannelCount;
                    return;
                }
                int v = dgv_ChannelSettings.Rows.Count;
                if (curValue > v)
                {
                    // Growing from 3 to 5 adds rows 3 and 4, each copying row 2's slave and
                    // register, with colours 3 and 4.
                    for (int i = v; i < curValue; i++)
                    {
                        dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), dgv_ChannelSettings[1, v - 1].Value.ToString(), dgv_ChannelSettings[2, v - 1].Value.ToString() });
                        dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
                    }
                }
                else
                {
                    // Shrinking removes rows from the end, so the first curValue rows keep their
                    // settings.
                    for (int i = (int)curValue; i < v; i++)
                    {
                        dgv_ChannelSettings.Rows.Remove(dgv_ChannelSettings.Rows[dgv_ChannelSettings.Rows.Count - 1]);
                    }
                }

                // Stored only after a successful resize, so the restore paths always bring back a
                // count the grid matches.
                lastChannelCount = tst_ChannelCount.Text;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input parameter", "ErrorCounter Analysis", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                tst_ChannelCount.Text = lastChannelCount;
            }
        }
        private void dgv_ChannelSettings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Only the colour button column reacts; clicks elsewhere do nothing.
                if (e.ColumnIndex == 3)
                {
                    // A new dialog is made on each click, so it does not open on the last chosen
                    // colour.
                    colorDialog1 = new ColorDialog();
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        Color tempColor = colorDialog1.Color;
                        dgv_ChannelSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle { BackColor = tempColor };
                        // Moves the current cell to the register column of the same row.
                        dgv_ChannelSettings.CurrentCell = dgv_ChannelSettings[e.ColumnIndex - 1, e.RowIndex];
                        // Saving to listChannelColor keeps the colour for the next DrawCure, which
                        // rebuilds every curve from this list.
                        listChannelColor[e.RowIndex] = tempColor;
                        // Curves exist only after an Apply, and row i maps to curve i, so the
                        // current curve is recoloured at once when present.
                        if (e.RowIndex < pathPane.CurveList.Count)
                        {
                            pathPane.CurveList[e.RowIndex].Color= tempColor;
                            GraphControlPath.Refresh();
                        }
                    }
                }
            }
            catch (Exception expt)
            {
                throw expt;
            }
        }
        private void tsc_RegisterName1_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgv_ChannelSettings.Rows.Clear();
            // Rebuilds the grid for the chosen register, one slave per row in order. Channels
            // beyond the slave count repeat the last slave.
            for (int i = 0; i < int.Parse(tst_ChannelCount.Text); i++)
            {
                if (i < listSlaveName.Count)
                {
                    dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), listSlaveName[i], listRegisterName[tsc_RegisterName.SelectedIndex] });
                    dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
                }
                else
                {
                    dgv_ChannelSettings.Rows.Add(new string[3] { string.Format("{0}", i), listSlaveName[listSlaveName.Count - 1], listRegisterName[tsc_RegisterName.SelectedIndex] });
                    dgv_ChannelSettings.Rows[i].Cells[3].Style = new DataGridViewCellStyle { BackColor = listChannelColor[i] };
                }

            }
        }
        /// <summary>
        /// Opens a view of the last stored snapshot as enumerated. Needs a loaded file; Last() on
        /// an empty store throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            var errorCounterLastView_forms = lAllTimesAllRegisterInfors.Last().Value;
            // Keeps one shared view form in GlobalVar; it is rebuilt when none exists or its
            // handle is gone, and each new instance is registered in SubForms.
            if (null == GlobalVar.formLastErrorCounterView)
            {
                GlobalVar.formLastErrorCounterView = new FormErrorCounterLastView(errorCounterLastView_forms);
                GlobalVar.SubForms.Add(GlobalVar.formLastErrorCounterView);
            }
            else if (!GlobalVar.formLastErrorCounterView.IsHandleCreated)
            {
                GlobalVar.formLastErrorCounterView = null;
                GlobalVar.formLastErrorCounterView = new FormErrorCounterLastView(errorCounterLastView_forms);
                GlobalVar.SubForms.Add(GlobalVar.formLastErrorCounterView);
            }
            // An existing form is brought forward without being rebuilt, so it keeps showing the
            // snapshot it was created with.
            GlobalVar.formLastErrorCounterView.BringToFront();
            GlobalVar.formLastErrorCounterView.Show();
        }
        private void tst_ChannelCount_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter applies the count at once instead of waiting for focus to leave.
            if (e.KeyCode == Keys.Return)
            {
                tst_ChannelCount_Validated(tst_ChannelCount, null);
            }
        }
        /// <summary>
        /// Wired to both the vertical filter checkbox and tbxFilterValue.Leave. The value-change
        /// filter and the window filter exclude each other: ticking this one disables the window
        /// panel and its checkbox.
        /// </summary>
        private void cbx_ValuesMore0_CheckedChanged(object sender, EventArgs e)
        {
            tbxFilterValue.Enabled = cbxVerFilter.Checked;
            panel3.Enabled = !cbxVerFilter.Checked;
            cbxHorFilter.Enabled = !cbxVerFilter.Checked;

            UpDateFilterValue();
            // Apply rebuilds and filters everything again, so the filter result is always taken
            // from freshly extracted series.
            btn_Apply_Click(null, null);
        }
        private void tbxFilterValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int i;
                // Only integer text triggers a redraw; otherwise a one-second tooltip explains the
                // required format.
                if (int.TryParse(tbxFilterValue.Text, out i))
                {
                    btn_Apply_Click(null, null);
                }
                else
                {
                    toolTip1.Show("The textbox should be int type", tbxFilterValue, 1000);
                }
            }
        }
        private void tbxFilterValue_Leave(object sender, EventArgs e)
        {
            int i;
            if (int.TryParse(tbxFilterValue.Text, out i))
            {
                btn_Apply_Click(null, null);
            }
            else
            {
                toolTip1.Show("The textbox should be int type", tbxFilterValue, 1000);
            }
        }
        /// <summary>
        /// Pages back by the count. Start 250, count 100 and 500 snapshots give start 150 and end
        /// 250. When start is below count, start becomes 0 and end becomes count. Acts only once
        /// curves exist.
        /// </summary>
        private void btn_Preview_Click(object sender, EventArgs e)
        {
            if (pathPane.CurveList.Count > 0)
            {
                int count = int.Parse(tbxCount.Text);
                tbx_IndexStart.Text = int.Parse(tbx_IndexStart.Text) - count >= 0 ? (int.Parse(tbx_IndexStart.Text) - count).ToString() : "0";
                // Uses the start just written, so the end is start + count, capped at the last
                // index; this window covers count + 1 points.
                tbx_IndexEnd.Text = Math.Min(int.Parse(tbx_IndexStart.Text) + count, lAllTimesAllRegisterInfors.Count - 1).ToString();

                // The date pickers follow the new indices so both views of the window agree.
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexStart.Text)));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexEnd.Text)));

                btn_Apply_Click(null, null);
            }
        }
        /// <summary>
        /// Pages forward by count, with the end clamped to the last index. Example: count 100, end
        /// 250 and 500 timestamps give end 350 and start 250. Start is clamped at 0 when count
        /// exceeds the end.
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // Requires at least one drawn curve, so paging only works after an Apply.
            if (pathPane.CurveList.Count > 0)
            {
                int Count = int.Parse(tbxCount.Text);

                tbx_IndexEnd.Text = int.Parse(tbx_IndexEnd.Text) + Count >= lAllTimesAllRegisterInfors.Count - 1 ?
                                                                (lAllTimesAllRegisterInfors.Count - 1).ToString() : (int.Parse(tbx_IndexEnd.Text) + Count).ToString();
                tbx_IndexStart.Text = Math.Max(int.Parse(tbx_IndexEnd.Text) - Count, 0).ToString();

                // The pickers are resynced from the new indices before redrawing.
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexStart.Text)));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexEnd.Text)));

                btn_Apply_Click(null, null);
            }
        }
        /// <summary>
        /// Enter validates and applies the new start at once.
        /// </summary>
        private void tbx_IndexStart_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbx_IndexStart_Validated(null, null);
            }
        }
        /// <summary>
        /// Validates the start index. Non-numeric text and a start above the end both reset it to
        /// 0. The count becomes end - start + 1, the pickers follow, and the chart redraws. Start
        /// 100 and end 199 give count 100. Any exception is swallowed.
        /// </summary>
        private void tbx_IndexStart_Validated(object sender, EventArgs e)
        {
            try
            {
                uint targetValue;
                // When parsing fails, targetValue is 0, so the comparison below treats the reset
                // start as 0.
                if (!uint.TryParse(tbx_IndexStart.Text, out targetValue))
                {
                    toolTip1.Show("The text can't convert to uint type. ", tbx_IndexStart, 1000);
                    tbx_IndexStart.Text = (0).ToString();
                }

                int curTargetValue;
                // A non-numeric end parses as 0 here, so any nonzero start is reset.
                int.TryParse(tbx_IndexEnd.Text, out curTargetValue);
                if (targetValue > curTargetValue)
                {
                    toolTip1.Show("The startIndex should less than endIndex. ", tbx_IndexStart, 1000);
                    tbx_IndexStart.Text = (0).ToString();
                }

                // Computed in uint; an end below the start would wrap around rather than go
                // negative.
                tbxCount.Text = ((uint.Parse(tbx_IndexEnd.Text) - uint.Parse(tbx_IndexStart.Text) + 1)).ToString();
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexStart.Text)));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexEnd.Text)));

                btn_Apply_Click(null, null);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Validates the end index. Non-numeric text or an end below the start becomes start +
        /// count. Start 100 and count 100 give end 200, and the count is then recomputed as 101. An
        /// end past the last snapshot makes ElementAt throw, which is swallowed before Apply runs.
        /// </summary>
        private void tbx_IndexEnd_Validated(object sender, EventArgs e)
        {
            try
            {
                uint targetValue;
                if (!uint.TryParse(tbx_IndexEnd.Text, out targetValue))
                {
                    toolTip1.Show("The text can't convert to uint type. ", tbx_IndexEnd, 1000);
                    tbx_IndexEnd.Text = (uint.Parse(tbx_IndexStart.Text) + uint.Parse(tbxCount.Text)).ToString();
                }

                int curTartValue;
                int.TryParse(tbx_IndexStart.Text, out curTartValue);
                if (curTartValue > targetValue)
                {
                    toolTip1.Show("The endIndex should greater than endIndex. ", tbx_IndexEnd, 1000);
                    tbx_IndexEnd.Text = (uint.Parse(tbx_IndexStart.Text) + uint.Parse(tbxCount.Text)).ToString();
                }

                // The count always follows the final end and start, so the three boxes agree.
                tbxCount.Text = ((uint.Parse(tbx_IndexEnd.Text) - uint.Parse(tbx_IndexStart.Text) + 1)).ToString();
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexStart.Text)));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexEnd.Text)));

                btn_Apply_Click(null, null);
            }
            catch (Exception)
            { }
        }
        private void tbx_IndexEnd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbx_IndexEnd_Validated(null, null);
            }
        }
        private void txb_Count_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txb_Count_Validated(null, null);
            }
        }
        /// <summary>
        /// Validates the count. Non-numeric text or a count of at least the number of snapshots
        /// becomes that number - 1. The end then becomes start + count - 1. With 500 snapshots,
        /// start 0 and input 600, count is 499 and end is 498.
        /// </summary>
        private void txb_Count_Validated(object sender, EventArgs e)
        {
            try
            {
                uint targetValue;
                if (!uint.TryParse(tbxCount.Text, out targetValue))
                {
                    toolTip1.Show("The text can't convert to uint type. ", tbxCount, 1000);
                    tbxCount.Text = (lAllTimesAllRegisterInfors.Count - 1).ToString();
                }

                int tartValue;
                int.TryParse(tbx_IndexStart.Text, out tartValue);
                // When parsing failed, targetValue is 0, so this test passes unless there is no
                // data.
                if (targetValue >= lAllTimesAllRegisterInfors.Count)
                {
                    toolTip1.Show("The count should less than count of dataPoint. ", tbx_IndexEnd, 1000);
                    tbxCount.Text = (lAllTimesAllRegisterInfors.Count - 1).ToString();
                }

                // When start + count - 1 is past the last index, ElementAt below throws and the
                // empty catch skips the redraw.
                tbx_IndexEnd.Text = ((uint.Parse(tbxCount.Text) + uint.Parse(tbx_IndexStart.Text) - 1)).ToString();
                startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexStart.Text)));
                endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(int.Parse(tbx_IndexEnd.Text)));
                btn_Apply_Click(null, null);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// The window filter and the value-change filter exclude each other. Nothing is recomputed
        /// here; the change takes effect on the next Apply.
        /// </summary>
        private void cbxHorFilter_CheckedChanged(object sender, EventArgs e)
        {
            cbxVerFilter.Enabled = !cbxHorFilter.Checked;
            panel3.Enabled = cbxHorFilter.Checked;
        }
        /// <summary>
        /// Snaps the start date to the nearest stored timestamp and moves the start index there.
        /// With timestamps 13:00, 13:05 and 13:10, a pick of 13:04 gives distances of 240, 60 and
        /// 360 seconds, so index 1; with end 2 the count becomes 2. Errors are swallowed.
        /// </summary>
        private void startTime_Validated(object sender, EventArgs e)
        {
            try
            {
                // A date before the first snapshot or after the end picker resets to the first
                // timestamp.
                if (startTime.Value < Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(0)) || startTime.Value > endTime.Value)
                {
                    startTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(0));
                }


                //LinQ
                double minTotalSec = lAllTimesAllRegisterInfors.Keys
                    .ToList()
                    .Min(m => Math.Abs((Convert.ToDateTime(m) - startTime.Value).TotalSeconds));
                // When two timestamps are equally close, the first in enumeration order wins.
                string closest = lAllTimesAllRegisterInfors.Keys
                    .ToList()
                    .First(m => Math.Abs((Convert.ToDateTime(m) - startTime.Value).TotalSeconds) == minTotalSec);
                int index = lAllTimesAllRegisterInfors.Keys.ToList().FindIndex(m => m.Equals(closest));
                // The key comes from the store itself, so the index is always found; store keys
                // cannot repeat.
                if (index >= 0)
                {
                    int firstIndex;
                    int.TryParse(tbx_IndexEnd.Text, out firstIndex);

                    tbx_IndexStart.Text = index.ToString();
                    // The count is rebuilt from the end box so it stays end - start + 1.
                    tbxCount.Text = ((firstIndex - index + 1)).ToString();
                }

                btn_Apply_Click(null, null);
            }
            catch (Exception)
            { }
        }
        private void startTime_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                startTime_Validated(null, null);
            }
        }
        private void endTime_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                endTime_Validated(null, null);
            }
        }
        /// <summary>
        /// Mirror of startTime_Validated: a date after the last snapshot or before the start picker
        /// resets to the last timestamp, then the end index snaps to the nearest timestamp and the
        /// count becomes end - start + 1.
        /// </summary>
        private void endTime_Validated(object sender, EventArgs e)
        {
            try
            {
                if (endTime.Value > Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(lAllTimesAllRegisterInfors.Keys.Count - 1))
                    || endTime.Value < startTime.Value)
                {
                    endTime.Value = Convert.ToDateTime(lAllTimesAllRegisterInfors.Keys.ElementAt(lAllTimesAllRegisterInfors.Keys.Count - 1));
                }


                //LinQ
                double minTotalSec = lAllTimesAllRegisterInfors.Keys.ToList().Min(m => Math.Abs((Convert.ToDateTime(m) - endTime.Value).TotalSeconds));
                // Ties again resolve to the earliest matching timestamp.
                string closest = lAllTimesAllRegisterInfors.Keys.ToList().First(m => Math.Abs((Convert.ToDateTime(m) - endTime.Value).TotalSeconds) == minTotalSec);
                int index = lAllTimesAllRegisterInfors.Keys.ToList().FindIndex(m => m.Equals(closest));
                if (index >= 0)
                {
                    int firstIndex;
                    int.TryParse(tbx_IndexStart.Text, out firstIndex);

                    tbx_IndexEnd.Text = index.ToString();
                    // An unparsable start box reads as 0 here, making the count end + 1.
                    tbxCount.Text = ((index - firstIndex + 1)).ToString();
                }

                btn_Apply_Click(null, null);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Wired to btnDump. Keeps one dump form: a new one is made only when none exists or it was
        /// disposed, and it is registered in SubForms and initialised once. It is shown owned by
        /// this form when hidden.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (errCntList == null || errCntList.IsDisposed)
                {
                    errCntList = new FormSlaveErrCnt(null, "");
                    GlobalVar.SubForms.Add(errCntList);
                    // Initialize runs right after construction, so a reused form is not
                    // initialised twice.
                    errCntList.Initialize();
                }

                // Showing an already visible form would throw, so only a hidden one is shown.
                if (!errCntList.Visible)
                    errCntList.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Sorry. Can't Open [Dump all information] Form", "Common Motion Utility",
        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteConsoleLog($"Error{ex.StackTrace}");
                // On failure the half-built form is dropped from SubForms and forgotten, so the
                // next click starts fresh.
                if (errCntList != null && !errCntList.IsDisposed)
                {
                    GlobalVar.SubForms.Remove(errCntList);
                    errCntList = null;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, before the base form's
        /// own cleanup.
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
        /// Builds the layout from resources and wires handlers. Note that
        /// cbxVerFilter.CheckedChanged and tbxFilterValue.Leave share one handler, button2 opens
        /// files and btnDump runs button3_Click. The grid's four columns are added in the order the
        /// code indexes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorCounterAnalysis));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colorColumnCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colorButtonCellStyle = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.gp_ChannelSettings = new GroupBox();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.dgv_ChannelSettings = new DataGridView();
            this.ChannelID = new DataGridViewTextBoxColumn();
            this.SlaveID = new DataGridViewComboBoxColumn();
            this.ParamValue = new DataGridViewComboBoxColumn();
            this.Column1 = new DataGridViewButtonColumn();
            this.gp_DisplaySettings = new GroupBox();
            this.cbxHorFilter = new CheckBox();
            this.panel3 = new Panel();
            this.tbxCount = new TextBox();
            this.endTime = new DateTimePicker();
            this.btn_Next = new Button();
            this.startTime = new DateTimePicker();
            this.lbl_DataTimeIndex = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.btn_Preview = new Button();
            this.lblDisTo = new Label();
            this.tbx_IndexStart = new TextBox();
            this.tbx_IndexEnd = new TextBox();
            this.panel2 = new Panel();
            this.btnDump = new Button();
            this.button2 = new Button();
            this.panel1 = new Panel();
            this.tbxFilterValue = new TextBox();
            this.cbxVerFilter = new CheckBox();
            this.button1 = new Button();
            this.btn_ClearCurve = new Button();
            this.btn_Apply = new Button();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tst_ChannelCount = new ToolStripTextBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.tsc_SlaveName = new ToolStripComboBox();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tsc_RegisterName = new ToolStripComboBox();
            this.GraphControlPath = new ZedGraphControl();
            this.openFileDialog1 = new OpenFileDialog();
            this.colorDialog1 = new ColorDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new DataGridViewComboBoxColumn();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gp_ChannelSettings.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)(this.dgv_ChannelSettings)).BeginInit();
            this.gp_DisplaySettings.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gp_ChannelSettings);
            this.splitContainer1.Panel2.Controls.Add(this.GraphControlPath);
            // 
            // gp_ChannelSettings
            // 
            this.gp_ChannelSettings.Controls.Add(this.splitContainer2);
            this.gp_ChannelSettings.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.gp_ChannelSettings, "gp_ChannelSettings");
            this.gp_ChannelSettings.Name = "gp_ChannelSettings";
            this.gp_ChannelSettings.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = FixedPanel.Panel2;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.dgv_ChannelSettings);
            this.splitContainer3.Panel2.Controls.Add(this.gp_DisplaySettings);
            // 
            // dgv_ChannelSettings
            // 
            this.dgv_ChannelSettings.AllowUserToAddRows = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgv_ChannelSettings.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgv_ChannelSettings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ChannelSettings.Columns.AddRange(new DataGridViewColumn[] {
            this.ChannelID,
            this.SlaveID,
            this.ParamValue,
            this.Column1});
            resources.ApplyResources(this.dgv_ChannelSettings, "dgv_ChannelSettings");
            this.dgv_ChannelSettings.Name = "dgv_ChannelSettings";
            this.dgv_ChannelSettings.RowHeadersVisible = false;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowsCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgv_ChannelSettings.RowsDefaultCellStyle = rowsCellStyle;
            this.dgv_ChannelSettings.RowTemplate.Height = 23;
            this.dgv_ChannelSettings.CellContentClick += new DataGridViewCellEventHandler(this.dgv_ChannelSettings_CellContentClick);
            // 
            // ChannelID
            // 
            resources.ApplyResources(this.ChannelID, "ChannelID");
            this.ChannelID.Name = "ChannelID";
            // 
            // SlaveID
            // 
            this.SlaveID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.SlaveID, "SlaveID");
            this.SlaveID.Name = "SlaveID";
            this.SlaveID.Resizable = DataGridViewTriState.True;
            this.SlaveID.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // ParamValue
            // 
            this.ParamValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ParamValue, "ParamValue");
            this.ParamValue.Name = "ParamValue";
            this.ParamValue.Resizable = DataGridViewTriState.True;
            this.ParamValue.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            colorColumnCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colorColumnCellStyle.ForeColor = Color.Transparent;
            colorColumnCellStyle.SelectionBackColor = Color.Transparent;
            colorColumnCellStyle.SelectionForeColor = Color.Transparent;
            this.Column1.DefaultCellStyle = colorColumnCellStyle;
            this.Column1.FlatStyle = FlatStyle.Popup;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // gp_DisplaySettings
            // 
            this.gp_DisplaySettings.Controls.Add(this.cbxHorFilter);
            this.gp_DisplaySettings.Controls.Add(this.panel3);
            resources.ApplyResources(this.gp_DisplaySettings, "gp_DisplaySettings");
            this.gp_DisplaySettings.Name = "gp_DisplaySettings";
            this.gp_DisplaySettings.TabStop = false;
            // 
            // cbxHorFilter
            // 
            resources.ApplyResources(this.cbxHorFilter, "cbxHorFilter");
            this.cbxHorFilter.Name = "cbxHorFilter";
            this.cbxHorFilter.UseVisualStyleBackColor = true;
            this.cbxHorFilter.CheckedChanged += new EventHandler(this.cbxHorFilter_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbxCount);
            this.panel3.Controls.Add(this.endTime);
            this.panel3.Controls.Add(this.btn_Next);
            this.panel3.Controls.Add(this.startTime);
            this.panel3.Controls.Add(this.lbl_DataTimeIndex);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.btn_Preview);
            this.panel3.Controls.Add(this.lblDisTo);
            this.panel3.Controls.Add(this.tbx_IndexStart);
            this.panel3.Controls.Add(this.tbx_IndexEnd);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tbxCount
            // 
            resources.ApplyResources(this.tbxCount, "tbxCount");
            this.tbxCount.Name = "tbxCount";
            this.tbxCount.KeyUp += new KeyEventHandler(this.txb_Count_KeyUp);
            this.tbxCount.Validated += new EventHandler(this.txb_Count_Validated);
            // 
            // endTime
            // 
            resources.ApplyResources(this.endTime, "endTime");
            this.endTime.Format = DateTimePickerFormat.Custom;
            this.endTime.Name = "endTime";
            this.endTime.ShowUpDown = true;
            this.endTime.KeyUp += new KeyEventHandler(this.endTime_KeyUp);
            this.endTime.Validated += new EventHandler(this.endTime_Validated);
            // 
            // btn_Next
            // 
            resources.ApplyResources(this.btn_Next, "btn_Next");
            this.btn_Next.Name = "btn_Next";
            this.toolTip1.SetToolTip(this.btn_Next, resources.GetString("btn_Next.ToolTip"));
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new EventHandler(this.btn_Next_Click);
            // 
            // startTime
            // 
            resources.ApplyResources(this.startTime, "startTime");
            this.startTime.Format = DateTimePickerFormat.Custom;
            this.startTime.Name = "startTime";
            this.startTime.ShowUpDown = true;
            this.startTime.KeyUp += new KeyEventHandler(this.startTime_KeyUp);
            this.startTime.Validated += new EventHandler(this.startTime_Validated);
            // 
            // lbl_DataTimeIndex
            // 
            resources.ApplyResources(this.lbl_DataTimeIndex, "lbl_DataTimeIndex");
            this.lbl_DataTimeIndex.Name = "lbl_DataTimeIndex";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btn_Preview
            // 
            resources.ApplyResources(this.btn_Preview, "btn_Preview");
            this.btn_Preview.Name = "btn_Preview";
            this.toolTip1.SetToolTip(this.btn_Preview, resources.GetString("btn_Preview.ToolTip"));
            this.btn_Preview.UseVisualStyleBackColor = true;
            this.btn_Preview.Click += new EventHandler(this.btn_Preview_Click);
            // 
            // lblDisTo
            // 
            resources.ApplyResources(this.lblDisTo, "lblDisTo");
            this.lblDisTo.Name = "lblDisTo";
            // 
            // tbx_IndexStart
            // 
            resources.ApplyResources(this.tbx_IndexStart, "tbx_IndexStart");
            this.tbx_IndexStart.Name = "tbx_IndexStart";
            this.tbx_IndexStart.KeyUp += new KeyEventHandler(this.tbx_IndexStart_KeyUp);
            this.tbx_IndexStart.Validated += new EventHandler(this.tbx_IndexStart_Validated);
            // 
            // tbx_IndexEnd
            // 
            resources.ApplyResources(this.tbx_IndexEnd, "tbx_IndexEnd");
            this.tbx_IndexEnd.Name = "tbx_IndexEnd";
            this.tbx_IndexEnd.KeyUp += new KeyEventHandler(this.tbx_IndexEnd_KeyUp);
            this.tbx_IndexEnd.Validated += new EventHandler(this.tbx_IndexEnd_Validated);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDump);
            this.panel2.Controls.Add(this.button2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnDump
            // 
            resources.ApplyResources(this.btnDump, "btnDump");
            this.btnDump.Name = "btnDump";
            this.btnDump.UseVisualStyleBackColor = true;
            this.btnDump.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.tsb_OpenFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbxFilterValue);
            this.panel1.Controls.Add(this.cbxVerFilter);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_ClearCurve);
            this.panel1.Controls.Add(this.btn_Apply);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tbxFilterValue
            // 
            resources.ApplyResources(this.tbxFilterValue, "tbxFilterValue");
            this.tbxFilterValue.Name = "tbxFilterValue";
            this.tbxFilterValue.KeyUp += new KeyEventHandler(this.tbxFilterValue_KeyUp);
            this.tbxFilterValue.Leave += new EventHandler(this.cbx_ValuesMore0_CheckedChanged);
            // 
            // cbxVerFilter
            // 
            resources.ApplyResources(this.cbxVerFilter, "cbxVerFilter");
            this.cbxVerFilter.Name = "cbxVerFilter";
            this.toolTip1.SetToolTip(this.cbxVerFilter, resources.GetString("cbxVerFilter.ToolTip"));
            this.cbxVerFilter.UseVisualStyleBackColor = true;
            this.cbxVerFilter.CheckedChanged += new EventHandler(this.cbx_ValuesMore0_CheckedChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btn_ClearCurve
            // 
            resources.ApplyResources(this.btn_ClearCurve, "btn_ClearCurve");
            this.btn_ClearCurve.Name = "btn_ClearCurve";
            this.btn_ClearCurve.UseVisualStyleBackColor = true;
            this.btn_ClearCurve.Click += new EventHandler(this.btn_ClearCurve_Click);
            // 
            // btn_Apply
            // 
            resources.ApplyResources(this.btn_Apply, "btn_Apply");
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.tst_ChannelCount,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tsc_SlaveName,
            this.toolStripLabel3,
            this.tsc_RegisterName});
            this.toolStrip2.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tst_ChannelCount
            // 
            resources.ApplyResources(this.tst_ChannelCount, "tst_ChannelCount");
            this.tst_ChannelCount.BackColor = Color.LightGray;
            this.tst_ChannelCount.Name = "tst_ChannelCount";
            this.tst_ChannelCount.KeyUp += new KeyEventHandler(this.tst_ChannelCount_KeyUp);
            this.tst_ChannelCount.Validated += new EventHandler(this.tst_ChannelCount_Validated);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // tsc_SlaveName
            // 
            this.tsc_SlaveName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tsc_SlaveName, "tsc_SlaveName");
            this.tsc_SlaveName.Items.AddRange(new object[] {
            resources.GetString("tsc_SlaveName.Items"),
            resources.GetString("tsc_SlaveName.Items1")});
            this.tsc_SlaveName.Name = "tsc_SlaveName";
            this.tsc_SlaveName.SelectedIndexChanged += new EventHandler(this.tsc_SlaveName_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // tsc_RegisterName
            // 
            this.tsc_RegisterName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tsc_RegisterName, "tsc_RegisterName");
            this.tsc_RegisterName.Name = "tsc_RegisterName";
            this.tsc_RegisterName.SelectedIndexChanged += new EventHandler(this.tsc_RegisterName1_SelectedIndexChanged);
            // 
            // GraphControlPath
            // 
            resources.ApplyResources(this.GraphControlPath, "GraphControlPath");
            this.GraphControlPath.Name = "GraphControlPath";
            this.GraphControlPath.ScrollGrace = 0D;
            this.GraphControlPath.ScrollMaxX = 0D;
            this.GraphControlPath.ScrollMaxY = 0D;
            this.GraphControlPath.ScrollMaxY2 = 0D;
            this.GraphControlPath.ScrollMinX = 0D;
            this.GraphControlPath.ScrollMinY = 0D;
            this.GraphControlPath.ScrollMinY2 = 0D;
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = Color.Red;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewComboBoxColumn2, "dataGridViewComboBoxColumn2");
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            colorButtonCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colorButtonCellStyle.ForeColor = Color.Transparent;
            colorButtonCellStyle.SelectionBackColor = Color.Transparent;
            colorButtonCellStyle.SelectionForeColor = Color.Transparent;
            this.dataGridViewButtonColumn1.DefaultCellStyle = colorButtonCellStyle;
            this.dataGridViewButtonColumn1.FlatStyle = FlatStyle.Popup;
            resources.ApplyResources(this.dataGridViewButtonColumn1, "dataGridViewButtonColumn1");
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            // 
            // FormErrorCounterAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "FormErrorCounterAnalysis";
            this.Load += new EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gp_ChannelSettings.ResumeLayout(false);
            this.gp_ChannelSettings.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_ChannelSettings)).EndInit();
            this.gp_DisplaySettings.ResumeLayout(false);
            this.gp_DisplaySettings.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;
        /// <summary>
        /// Its rows are the channels; the code indexes its cells by position, columns 0 to 3.
        /// </summary>
        private DataGridView dgv_ChannelSettings;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Button btn_ClearCurve;
        private Button btn_Apply;
        private GroupBox gp_ChannelSettings;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// The single chart; pathPane is its GraphPane.
        /// </summary>
        private ZedGraphControl GraphControlPath;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Channel count text, checked against MaxChannel and rolled back to lastChannelCount when
        /// rejected.
        /// </summary>
        private ToolStripTextBox tst_ChannelCount;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ColorDialog colorDialog1;
        private ToolStripComboBox tsc_SlaveName;
        private Button button1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox tsc_RegisterName;
        private Button button2;
        private CheckBox cbxVerFilter;
        private SplitContainer splitContainer2;
        private Panel panel2;
        private TextBox tbxFilterValue;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private SplitContainer splitContainer3;
        private GroupBox gp_DisplaySettings;
        private CheckBox cbxHorFilter;
        private Button btn_Preview;
        private Button btn_Next;
        /// <summary>
        /// Window length in snapshots, kept equal to end - start + 1 by the index and date
        /// handlers; paging moves by this amount.
        /// </summary>
        private TextBox tbxCount;
        private Label label3;
        private Label label4;
        private Label lblDisTo;
        private TextBox tbx_IndexEnd;
        private TextBox tbx_IndexStart;
        private DateTimePicker endTime;
        private DateTimePicker startTime;
        private Label lbl_DataTimeIndex;
        private Panel panel3;
        private Button btnDump;
        private DataGridViewTextBoxColumn ChannelID;
        /// <summary>
        /// Combo column of slave names, filled from listSlaveName by InitForms.
        /// </summary>
        private DataGridViewComboBoxColumn SlaveID;
        /// <summary>
        /// Combo column of register labels, filled from listRegisterName; its text selects the
        /// field in GetParamValue.
        /// </summary>
        private DataGridViewComboBoxColumn ParamValue;
        /// <summary>
        /// Colour button column; its cell background mirrors listChannelColor for the row.
        /// </summary>
        private DataGridViewButtonColumn Column1;
    }
}
