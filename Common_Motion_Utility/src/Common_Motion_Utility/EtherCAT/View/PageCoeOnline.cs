/*
 * Lists the CoE object dictionary (SDOs) of an EtherCAT slave in a collapsible grid, reads live
 * values from the selected motion device and lets the user write one. Initialize stores the slave
 * tag, and InitRow builds one top-level row per SDO; each row holds its sub-index rows until a
 * row-header click expands it. ReadSdo and WriteSdo pick the SDK read or write overload from the
 * entry's EtherCAT type and address the slave through GlobalVar.SelectedMotionDevice, the ring
 * index and the slave ID. Refresh, expand and double-click edit map a row back to its dictionary
 * object through GetSelectedSdoInfo, which parses the "INDEX" or "INDEX:SUB" hex text in the first
 * column. ActualEntryCount, read from sub-index 0, decides which sub-rows are read and which show
 * "--".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using Advantech.EtherCAT;


namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageCoeOnline : UserControl, IOperatePage
    {
        #region "Private members"
        /// <summary>
        /// The slave whose dictionary is shown. It is null when Initialize received anything other
        /// than a SlaveTag, and in that case the grid stays empty.
        /// </summary>
        private SlaveTag slaveTag;
        #endregion

        #region "Constructor, Initialize"
        /// <summary>
        /// Builds the controls only. No slave is attached and the grid stays empty until Initialize
        /// is called.
        /// </summary>
        public PageCoeOnline()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the grid for a device node. Old rows are cleared first, so switching to a
        /// non-slave node leaves an empty page. For a slave node, every SDO is read into new rows.
        /// </summary>
        public void Initialize(IDeviceNodeTag devTag)
        {
            this.coeDataGrid.Rows.Clear();

            if (!(devTag is SlaveTag))
            {
                this.slaveTag = null;
                return;
            }
            else
                this.slaveTag = devTag as SlaveTag;

            // Layout is suspended around the bulk insert so the grid does not re-layout for every
            // added row. It is resumed below on both the success path and the failure path.
            this.coeDataGrid.SuspendLayout();
            try
            {
                this.InitRow();
            }
            catch
            {
                // Any exception while building clears the partly filled grid instead of
                // propagating. One case is an SDO with an empty entry list.
                this.coeDataGrid.Rows.Clear();
            }
            this.coeDataGrid.ResumeLayout();
        }
        public void LeavePage()
        {
            // Drops every row when the page is left, so no stale values stay on screen and the
            // next Initialize starts from an empty grid.
            this.coeDataGrid.Rows.Clear();
        }
        #endregion

        #region "SDO wtire, read function"
        /// <summary>
        /// Parses the user's text into the CLR type that matches the entry's EtherCAT type, then
        /// writes it to the slave. Text that does not parse surfaces as the framework's format or
        /// overflow exception, and in that case nothing is written.
        /// </summary>
        public void WriteSdo(SdoEntryInfo entry, string value)
        {
            // Both reading and writing use the globally selected motion device together with this
            // slave's ring index and slave ID, so the target follows the global selection.
            SlaveInfo sinfo = this.slaveTag.SlaveInfo;
            uint ret = 0;
            // The cases differ only in the parse target, so the value sent has the width the
            // dictionary declares. For example, "300" for a UINT8 fails in Byte.Parse before any
            // write.
            switch (Advantech.EtherCAT.Util.GetECATType(entry))
            {
                case ECATType.ECAT_INT8:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        SByte.Parse(value));
                    break;
                case ECATType.ECAT_INT16:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        Int16.Parse(value));
                    break;
                case ECATType.ECAT_INT32:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        Int32.Parse(value));
                    break;
                case ECATType.ECAT_INT64:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        Int64.Parse(value));
                    break;
                case ECATType.ECAT_UINT8:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        Byte.Parse(value));
                    break;
                case ECATType.ECAT_UINT16:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        UInt16.Parse(value));
                    break;
                case ECATType.ECAT_UINT32:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        UInt32.Parse(value));
                    break;
                case ECATType.ECAT_UINT64:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        UInt64.Parse(value));
                    break;
                case ECATType.ECAT_VISIBLESTRING:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        value);
                    break;
                case ECATType.ECAT_BOOL:
                    // Only the exact text "0" writes false. Texts such as "1", "false" or an empty
                    // string all write true.
                    bool realvalue = (value == "0") ? false : true;
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        realvalue);
                    break;
                case ECATType.ECAT_FLOAT32:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        float.Parse(value));
                    break;
                case ECATType.ECAT_FLOAT64:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        double.Parse(value));
                    break;
                // Types not listed are written as a 32-bit unsigned number, so their text must
                // parse as UInt32.
                default:
                    ret = Motion.mAcm_DevWriteSDOData(
                        GlobalVar.SelectedMotionDevice.Handle,
                        sinfo.Master.RingIndex,
                        (ushort)sinfo.SlaveID,
                        (ushort)entry.Index,
                        (ushort)entry.SubIndex,
                        UInt32.Parse(value));
                    break;
            }
            // A non-zero SDK code becomes an exception with the code in hex; for example, 255
            // gives "Failed to write SDO (0xFF)". The double-click handler catches it and shows it
            // in a message box.
            if (ret != 0)
                throw new Exception("Failed to write SDO (0x" + ret.ToString("X") + ")");
        }

        /// <summary>
        /// Reads one entry and formats it for the Value column. A type that is not in the switch
        /// performs no read and returns an empty string.
        /// </summary>
        private String ReadSdo(SdoEntryInfo entry)
        {
            String result = "";
            uint ret = 0;
            SlaveInfo sinfo = this.slaveTag.SlaveInfo;

            switch (Advantech.EtherCAT.Util.GetECATType(entry))
            {
                case ECATType.ECAT_INT8:
                    SByte getInt8 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getInt8);
                    result = getInt8.ToString();
                    break;
                case ECATType.ECAT_INT16:
                    Int16 getInt16 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getInt16);
                    result = getInt16.ToString();
                    break;
                case ECATType.ECAT_INT32:
                    Int32 getInt32 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getInt32);
                    result = getInt32.ToString();
                    break;
                case ECATType.ECAT_INT64:
                    Int64 getInt64 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getInt64);
                    result = getInt64.ToString();
                    break;
                case ECATType.ECAT_UINT8:
                    Byte getUInt8 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getUInt8);
                    // Unsigned types show decimal and then hex; for example, a UINT16 of 4096
                    // becomes "4096 (0x1000)". UpdateActualEntryCount keeps only the text before
                    // '(' when it parses such a value.
                    result = getUInt8.ToString() + " (0x" + getUInt8.ToString("X") + ")";
                    break;
                case ECATType.ECAT_UINT16:
                    UInt16 getUInt16 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getUInt16);
                    result = getUInt16.ToString() + " (0x" + getUInt16.ToString("X") + ")";
                    break;
                case ECATType.ECAT_UINT32:
                    UInt32 getUInt32 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getUInt32);
                    result = getUInt32.ToString() + " (0x" + getUInt32.ToString("X") + ")";
                    break;
                case ECATType.ECAT_UINT64:
                    UInt64 getUInt64 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getUInt64);
                    result = getUInt64.ToString() + " (0x" + getUInt64.ToString("X") + ")";
                    break;
                case ECATType.ECAT_VISIBLESTRING:
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref result);
                    break;
                case ECATType.ECAT_BOOL:
                    bool getBool = false;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getBool);
                    result = getBool.ToString();
                    break;
                case ECATType.ECAT_FLOAT32:
                    float getFloat32 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getFloat32);
                    result = getFloat32.ToString();
                    break;
                case ECATType.ECAT_FLOAT64:
                    double getFloat64 = 0;
                    ret = Motion.mAcm_DevReadSDOData(
                            GlobalVar.SelectedMotionDevice.Handle,
                            sinfo.Master.RingIndex,
                            (ushort)sinfo.SlaveID,
                            (ushort)entry.Index,
                            (ushort)entry.SubIndex,
                            ref getFloat64);
                    result = getFloat64.ToString();
                    break;
            }

            // A non-zero SDK code replaces the value with "Error : 0x" plus the code in hex, so
            // read errors show in the cell instead of being thrown.
            if (ret != 0)
                result = "Error : 0x" + ret.ToString("X");

            return result;
        }
        #endregion

        #region "Private function"
        /// <summary>
        /// Wraps a string in a text cell so InitRow can add the four top-level cells in column
        /// order.
        /// </summary>
        private DataGridViewTextBoxCell CreateTextBoxCell(String value)
        {
            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.Value = value;
            return cell;
        }

        /// <summary>
        /// Derives the access text from the third element of each access array. Both positive gives
        /// "RW", only read gives "RO", and only write gives "WO". When neither is positive, the
        /// final return also gives "RO".
        /// </summary>
        private string GetEntryFlag(SdoEntryInfo entry)
        {
            if (entry.ReadAccess[2] > 0 &&
               entry.WriteAccess[2] > 0)
                return "RW";
            else if (entry.ReadAccess[2] > 0 &&
               entry.WriteAccess[2] <= 0)
                return "RO";
            else if (entry.ReadAccess[2] <= 0 &&
               entry.WriteAccess[2] > 0)
                return "WO";
            return "RO";
        }

        /// <summary>
        /// Builds the Flags text from the '-'-separated sdo.Flag: the first part in upper case,
        /// plus " M" when the second part is "m" or "M". For example, "rw-m-x" gives "RW M" and
        /// "ro-o-x" gives "RO". Without a second dash the middle part is never checked, so "rw-m"
        /// gives "RW". A null flag, or a flag with no dash, gives an empty result.
        /// </summary>
        private string GetSdoFlag(Advantech.EtherCAT.SdoInfo sdo)
        {
            string result = "";
            if (sdo.Flag != null)
            {
                int idx = 0;
                int countFlag = 0;
                int prevIdx = 0;
                // prevIdx holds the position of the previous dash, or 0 while still in the first
                // part. countFlag counts the dashes seen so far.
                while (idx < sdo.Flag.Length)
                {
                    if (sdo.Flag[idx].Equals('-') == true)
                    {
                        if (countFlag == 0)
                        {
                            // A leading dash makes the first part zero-length, which leaves the
                            // result empty.
                            if ((idx - prevIdx) != 0)
                                result = sdo.Flag.Substring(prevIdx, idx - prevIdx).ToUpper();
                        }
                        else if (countFlag == 1)
                        {
                            // prevIdx + 1 skips the dash itself. The length check stops an empty
                            // middle part, as in "rw--x", from being compared.
                            if ((idx - prevIdx - 1) > 0 &&
                                sdo.Flag.Substring(prevIdx + 1, idx - prevIdx - 1).ToUpper().Equals("M"))
                                result += " " + sdo.Flag.Substring(prevIdx + 1, idx - prevIdx - 1).ToUpper();
                            // Scanning stops at the second dash, so later segments never affect
                            // the flag.
                            break;
                        }
                        countFlag++;
                        prevIdx = idx;
                    }
                    idx++;
                }
            }
            return result;
        }
        
        /// <summary>
        /// For a record SDO, stores the number read from sub-index 0 as ActualEntryCount, using
        /// only the text before '('. For example, "3 (0x3)" yields 3. Text that does not parse,
        /// such as an "Error : 0x" string, sets the count to 0, and UpdateRow then shows "--" for
        /// every sub-index above 0. SDOs without an entry count are left untouched.
        /// </summary>
        private void UpdateActualEntryCount(Advantech.EtherCAT.SdoInfo sdo, string value)
        {
            if (sdo.EntryCount > 0)
            {
                UInt32 actEntryCount = 0;
                if (UInt32.TryParse(value.Split(new char[]{'('})[0], out actEntryCount) == true)
                    sdo.ActualEntryCount = actEntryCount;
                else
                    sdo.ActualEntryCount = 0;
            }
        }
        #endregion

        #region "Button event handler"
        /// <summary>
        /// Re-reads every row now in the grid, including expanded sub-rows. Children of collapsed
        /// rows are not in the grid; they are read when the row is next expanded. Rows run
        /// top-down, so a parent's sub-index 0 updates ActualEntryCount before its children are
        /// checked against it.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.coeDataGrid.SuspendLayout();
            foreach (DataGridViewRow row in this.coeDataGrid.Rows)
            {
                UpdateRow(row);
            }
            this.coeDataGrid.ResumeLayout();
        }

        /// <summary>
        /// Adds one collapsed top-level row per SDO, in SdoList order. The Value cell holds the
        /// read of EntryList[0], so an SDO with an empty entry list throws here and Initialize
        /// clears the grid.
        /// </summary>
        void InitRow()
        {
            int count = 0;
            foreach (Advantech.EtherCAT.SdoInfo sdo in this.slaveTag.SlaveInfo.SdoList)
            {
                CollapseDataGridViewRow row = new CollapseDataGridViewRow();
                row.IsCollapse = true;

                // The index is written as uppercase hex without a prefix; for example, 0x1018
                // becomes "1018". GetSelectedSdoInfo parses this text back in base 16, so this
                // format and the sub-row key format must stay in step.
                row.Cells.Add( this.CreateTextBoxCell( Convert.ToString((Int64)sdo.Index, 16).ToUpper()) );
                row.Cells.Add( this.CreateTextBoxCell( sdo.Name ) );
                row.Cells.Add( this.CreateTextBoxCell( GetSdoFlag(sdo) ) );
                row.Cells.Add( this.CreateTextBoxCell( sdo.Value ) );
                // The static sdo.Value placed in this cell is replaced right away by the live
                // read.
                row.Cells[3].Value = ReadSdo(sdo.EntryList[0]);

                if (sdo.EntryCount > 0)
                {
                    // The count is taken from the parent's value before any child exists, so later
                    // UpdateRow calls know how many sub-indexes are valid.
                    UpdateActualEntryCount(sdo, row.Cells[3].Value.ToString());
                    foreach (Advantech.EtherCAT.SdoEntryInfo entry in sdo.EntryList)
                    {
                        // Pass first entry, because it is already in row
                        if (entry.SubIndex != 0)
                        {
                            object[] values = new object[4];
                            // The sub-row key is "INDEX:SUB" in hex; for example, index 0x1A00
                            // with sub-index 10 gives "1A00:A".
                            values[0] = Convert.ToString((Int64)sdo.Index, 16).ToUpper() + ":" + Convert.ToString(entry.SubIndex, 16).ToUpper();
                            values[1] = entry.Name;
                            values[2] = GetEntryFlag(entry);
                            // Sub-rows are held in the collapse row's own Rows, not in the grid,
                            // and have no value yet. CoeDataGridCollapse inserts them into the
                            // grid and reads them when the row is expanded.
                            row.Rows.Add(values);
                        }
                    }
                }
                else
                {
                    foreach (Advantech.EtherCAT.SdoEntryInfo entry in sdo.EntryList)
                    {
                        // For an SDO without an entry count, the loop leaves the Flags cell set
                        // from the last entry in EntryList. This replaces the GetSdoFlag text.
                        row.Cells[2].Value = GetEntryFlag(entry);
                    }
                }
                this.coeDataGrid.Rows.Add(row);

                // Because count is post-incremented, pending UI messages are processed after the
                // 1st, 21st, 41st and later rows. This keeps the window responsive during a long
                // dictionary read.
                if (count++ % 20 == 0)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Expands or collapses the selected row. Any exception is swallowed, so a header click
        /// never escapes to the caller.
        /// </summary>
        private void coeDataGrid_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.coeDataGrid.SuspendLayout();
            try
            {
                CoeDataGridCollapse();
            }
            catch
            {
            }
            this.coeDataGrid.ResumeLayout();
        }

        /// <summary>
        /// Parses the first cell: "1018" means index 0x1018 sub-index 0, and "1018:2" means
        /// sub-index 2. Returns true only when both the SDO and the entry are found. When the index
        /// matches but no entry does, it returns false, entry stays null and info may already be
        /// set.
        /// </summary>
        private bool GetSelectedSdoInfo(DataGridViewRow row, SlaveInfo slaveInfo, out Advantech.EtherCAT.SdoInfo info, out Advantech.EtherCAT.SdoEntryInfo entry)
        {
            info = null;
            entry = null;

            // The cast needs a string in the first cell; InitRow stores strings for both top-level
            // rows and sub-rows.
            int index = ((string)row.Cells[0].Value).IndexOf(':');
            int mainIdx = 0;
            int subIdx = 0;
            if (index == -1)
                mainIdx = Convert.ToInt32((string)row.Cells[0].Value, 16);
            else
            {
                mainIdx = Convert.ToInt32(((string)row.Cells[0].Value).Substring(0, index), 16);
                subIdx = Convert.ToInt32(((string)row.Cells[0].Value).Substring(index + 1), 16);
            }

            foreach (Advantech.EtherCAT.SdoInfo sdo in slaveInfo.SdoList)
            {
                if ((Int64)sdo.Index == mainIdx)
                {
                    info = sdo;
                    foreach (Advantech.EtherCAT.SdoEntryInfo sdoentry in sdo.EntryList)
                    {
                        if (sdoentry.SubIndex == subIdx)
                        {
                            entry = sdoentry;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Refreshes one row's Value cell; rows that do not resolve are left unchanged. A sub-index
        /// above the SDO's ActualEntryCount shows "--" without a read; for example, with a count of
        /// 2 the row "1600:3" is skipped.
        /// </summary>
        void UpdateRow(DataGridViewRow selRow)
        {
            Advantech.EtherCAT.SdoEntryInfo entry;
            Advantech.EtherCAT.SdoInfo info;

            if (GetSelectedSdoInfo(selRow, slaveTag.SlaveInfo, out info, out entry))
            {
                // SubIndex in Row, sdoEntry
                if (entry.SubIndex > info.ActualEntryCount)
                {
                    selRow.Cells[3].Value = "--";
                    return;
                }
                selRow.Cells[3].Value = ReadSdo(entry);
                // Reading sub-index 0 of a record also refreshes ActualEntryCount, which is why a
                // parent must be updated before its children.
                if (info.EntryCount > 0 && entry.SubIndex == 0)
                    UpdateActualEntryCount(info, selRow.Cells[3].Value.ToString());
            }
        }
        
        // Row collapse
        void CoeDataGridCollapse()
        {
            // The row comes from the first selected cell, not from the click event's row index.
            DataGridViewRow selRow = coeDataGrid.Rows[coeDataGrid.SelectedCells[0].RowIndex];
            // Refreshing the parent first updates ActualEntryCount, so the children read below are
            // checked against the current count.
            UpdateRow(selRow);
            if (selRow is CollapseDataGridViewRow)
            {
                if ((selRow as CollapseDataGridViewRow).IsCollapse == true)
                {
                    (selRow as CollapseDataGridViewRow).IsCollapse = false;
                    for (int idx = 0; idx < (selRow as CollapseDataGridViewRow).Rows.Count; idx++)
                    { 
                        CollapseDataGridViewRow row = selRow as CollapseDataGridViewRow;
                        // Each held child goes directly below the parent in order and is then
                        // read. For example, the three children of a parent at row 5 land at rows
                        // 6, 7 and 8.
                        coeDataGrid.Rows.Insert(row.Index + 1 + idx, row.Rows[idx]);
                        UpdateRow(coeDataGrid.Rows[row.Index + 1 + idx]);
                    }
                }
                else // Close
                {
                    // RemoveAllSubRow only removes children while IsCollapse is still false, so
                    // the flag must be set to true after this call, not before it.
                    if ((selRow as CollapseDataGridViewRow).Rows.Count != 0)
                        RemoveAllSubRow(selRow as CollapseDataGridViewRow, coeDataGrid, false);
                    (selRow as CollapseDataGridViewRow).IsCollapse = true;
                }
            }
        }

        /// <summary>
        /// Edits the selected entry. The row key resolves the entry, FormSetSdoValue supplies the
        /// new text, and the text is written. An empty selection, an unresolved row or a cancelled
        /// dialog does nothing.
        /// </summary>
        private void coeDataGrid_DoubleClick(object sender, EventArgs e)
        {
            Advantech.EtherCAT.SdoEntryInfo entry;
            Advantech.EtherCAT.SdoInfo info;

            if (coeDataGrid.SelectedCells.Count == 0)
                return;

            if (!GetSelectedSdoInfo(coeDataGrid.Rows[coeDataGrid.SelectedCells[0].RowIndex], 
                                slaveTag.SlaveInfo, out info, out entry))
                return;

            FormSetSdoValue dlg = new FormSetSdoValue(entry);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                WriteSdo(entry, dlg.Result);
            }
            catch (Exception ex)
            {
                // Both SDK failures and parse failures from WriteSdo are reported here without
                // leaving the handler, so the read-back below still runs.
                MessageBox.Show("Failed to write SDO. " + ex.Message, "Common Motion Utility",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // The value is read back whether or not the write succeeded, so the cell shows what
            // the slave now holds. A read exception is ignored and leaves the old text.
            try
            {
                coeDataGrid.Rows[coeDataGrid.SelectedCells[0].RowIndex].Cells[3].Value = ReadSdo(entry);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Removes an expanded collapse row's children from the grid and descends into any child
        /// that is itself a collapse row. The flag decides whether the row itself is removed as
        /// well. The top-level call passes false to keep the parent; recursive calls pass true, so
        /// nested parents are collapsed and removed after their own children.
        /// </summary>
        private void RemoveAllSubRow(CollapseDataGridViewRow row, DataGridView grid, bool flag)
        {
            if (row.Rows.Count != 0)
            {
                // A collapsed row's children are not in the grid, so only the optional removal of
                // the row itself applies to it.
                if (row.IsCollapse != true)
                {
                    for (int idx = 0; idx < row.Rows.Count; idx++)
                    {
                        if (row.Rows[idx] is CollapseDataGridViewRow)
                            RemoveAllSubRow((CollapseDataGridViewRow)row.Rows[idx], grid, true);
                        else
                            grid.Rows.Remove(row.Rows[idx]);
                    }
                }
                if (flag == true)
                {
                    row.IsCollapse = true;
                    grid.Rows.Remove(row);
                }
            }
        }

    }

}
