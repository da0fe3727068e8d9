/*
 * Manages the seven I/O mapping tables (DO, DI, AO, AI, counter, input, output) of one device and
 * keeps them in step with the device's map file. SetDevice must be called first, because loading,
 * saving and reading the card all go through the stored DAQDevice and DeviceInfo. Load and Save
 * hand an XML map file to the device; on success, LoadCard reads the resulting mapping back into
 * the tables and clears the changed flag. Any slot change in a table sets that flag through
 * MappingDataChanged, and changes to the flag or the file name raise StateChanged.
 */
using Advantech.EtherCAT;
using Advantech.MotionComponent;
using Advantech.Motion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Common_Motion_Utility.EtherCAT
{
    public class MapTableFile
    {
        public delegate void StateChangedHandler(Object sender);
        public event StateChangedHandler StateChanged = delegate { };

        public MapTableFile()
        {
            string portIndexName = "Port";
            string channelIndexName = "Channel";
            string inputIndexName = "Input";
            string outputIndexName = "Output";

            this.tables.Add(EntryType.DO, new GpioTable(portIndexName));
            this.tables.Add(EntryType.DI, new GpioTable(portIndexName));
            this.tables.Add(EntryType.AO, new GpioTable(channelIndexName));
            this.tables.Add(EntryType.AI, new GpioTable(channelIndexName));
            this.tables.Add(EntryType.Cnt, new GpioTable(channelIndexName));
            this.tables.Add(EntryType.Input, new GpioTable(inputIndexName));
            this.tables.Add(EntryType.Output, new GpioTable(outputIndexName));

            // Every table reports its slot changes here, which is what marks the mapping as
            // changed.
            foreach (KeyValuePair<EntryType, GpioTable> t in tables)
                t.Value.MappingDataChanged += new GpioTable.MappingDataChangedHandler(this.MappingDataChanged);
        }

        public void SetDevice(DAQDevice daqDevice, DeviceInfo ecatDevice)
        {
            this.daqDevice = daqDevice;
            this.ecatDevice = ecatDevice;
            this.isChangedWithoutSave = false;
        }

        public void Save(string rootName)
        {
            foreach (KeyValuePair<EntryType, GpioTable> table in tables)
            { 
                foreach (MapEntry entry in table.Value)
                {
                    // Tables enumerate empty slots as null, so any unassigned port or channel
                    // stops the save before anything is written.
                    if (entry == null)
                        throw new Exception("Some ports / channels are unmapped.");
                }
            }

            string temp = Path.GetTempFileName();
            // Arguments are evaluated left to right, so the empty temp file is renamed to the same
            // path plus .xml, and temp then holds the new path.
            File.Move(temp, temp += ".xml");
            bool wasChanged = IsDataChanged;

            try
            {
                // SaveFile clears IsDataChanged, which is why the earlier value is kept in
                // wasChanged for the failure path.
                SaveFile(temp, rootName, tables);
                uint err = daqDevice.LoadMapFile(temp);
                if (err != 0)
                    throw new Exception("LoadMapFile failed(0x" + err.ToString("X") + ")");

                // Reads the mapping back from the device after it accepts the file, so the tables
                // show what the device now uses.
                LoadCard();
                // The target comes from filename, set by Load or FileName; it must be non-null
                // here, or File.Copy throws and the catch removes the temp file.
                File.Copy(temp, filename, true);
                File.Delete(temp);
                IsDataChanged = false;
            }
            catch
            {
                // Removes the temp file on any failure, restores the changed flag, then rethrows
                // the original exception.
                File.Delete(temp);
                IsDataChanged = wasChanged;
                throw;
            }
        }

        public void Load(string filepath)
        {
            // The device checks the file first; filename and the tables change only when it
            // returns 0.
            uint err = daqDevice.LoadMapFile(filepath);

            if (err != 0)
                throw new Exception("LoadMapFile Error: 0x" + err.ToString("X"));

            filename = filepath;
            LoadCard();
        }

        public void LoadCard()
        {
            LoadCardMapInfo();
            IsDataChanged = false;
        }

        public void UndoAllChanges()
        {
            // Each table puts its entries back at their default system indices, and those
            // placements set IsDataChanged.
            foreach (KeyValuePair<EntryType, GpioTable> table in tables)
            { 
                table.Value.ResetDefault();
            }
        }

        public Dictionary<EntryType, GpioTable> Tables
        {
            get
            {
                return this.tables;
            }
        }
        public string Name
        {
            get
            {
                // A loaded or assigned file name takes priority; otherwise a localized label
                // separates an edited, unsaved mapping from the device's default one.
                if (filename != null)
                    return filename;
                else if (isChangedWithoutSave)
                    if (GlobalVar.Lan == "zh-CN")
                        return "新映射表";
                    else if (GlobalVar.Lan == "zh-TW")
                        return "未命名";
                    else
                        return "New Mapping File";
                else
                    if (GlobalVar.Lan == "zh-CN")
                        return "系统预设映射表";
                    else if (GlobalVar.Lan == "zh-TW")
                        return "系統預設映射表";
                    else
                        return "Default Mapping Settings";
            }
        }

        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                if (value == filename)
                    return;

                filename = value;
                StateChanged(this);
            }
        }

        public bool IsDataChanged
        {
            get
            {
                return isChangedWithoutSave;
            }
            private set
            {
                if (value == isChangedWithoutSave)
                    return;

                isChangedWithoutSave = value;
                StateChanged(this);
            }
        }

        public void ExportCSV(string filename)
        {
            StreamWriter sw = new StreamWriter(filename);
            foreach (KeyValuePair<EntryType, GpioTable> table in tables)
            { 
                // Each table is written as a line with its entry type, then its CSV rows, then a
                // blank line.
                sw.WriteLine(table.Key.ToString());
                table.Value.ExportCSV(sw);
                sw.WriteLine();
            }
            sw.Close();
        }

        protected void SaveFile(string filepath, string rootName ,Dictionary<EntryType, GpioTable> table)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Root
                XmlElement root = doc.CreateElement(rootName);
                doc.AppendChild(root);

                foreach (KeyValuePair<EntryType, GpioTable> item in table)
                {
                    // Elements are named after the entry type; tables with no filled slot return
                    // null and are left out.
                    XmlElement child = item.Value.CreateElement(doc, item.Key.ToString());
                    if (child != null)
                    { 
                        root.AppendChild(child);
                    }
                }

                // Save file;
                doc.Save(filepath);
                IsDataChanged = false;
            }
            catch
            {
                throw;
            }
        }

        protected void MappingDataChanged(Object sender, int index)
        {
            this.IsDataChanged = true;
        }

        protected void LoadCardMapInfo()
        {
            uint entryCnt = 0;
            // Type IDs 0 to 6 are queried in the order DO, DI, AO, AI, Cnt, Input, Output;
            // entryCnt is passed by ref and is overwritten by each query.
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 0, ref entryCnt);                             //DO
            LoadCardMapInfo<DIOMapEntry>(EntryType.DO, 0, entryCnt);
            // Mismatches with the device's channel maxima are only logged; for DO and DI the
            // maximum is divided by 8 before comparing, e.g. 64 channels should give 8 entries.
            if (daqDevice.FtDoMaxChan / 8 != entryCnt)
            {
                uint doMax = daqDevice.FtDoMaxChan / 8;
                Logger.WriteConsoleLog("Error! FtDoMaxChan " + doMax.ToString("(0)") + " != SlaveDataCnt " + entryCnt.ToString("(0)"));
            }
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 1, ref entryCnt);                             //DI
            LoadCardMapInfo<DIOMapEntry>(EntryType.DI, 1, entryCnt);
            if (daqDevice.FtDiMaxChan / 8 != entryCnt)
            {
                uint diMax = daqDevice.FtDiMaxChan / 8;
                Logger.WriteConsoleLog("Error! FtDiMaxChan " + diMax.ToString("(0)") + " != SlaveDataCnt " + entryCnt.ToString("(0)"));
            }
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 2, ref entryCnt);                             //AO
            LoadCardMapInfo<AIOCntMapEntry>(EntryType.AO, 2, entryCnt);
            if (daqDevice.FtAoMaxChan != entryCnt)
            {
                Logger.WriteConsoleLog("Error! FtAoMaxChan " + daqDevice.FtAoMaxChan.ToString("(0)") + " != SlaveDataCnt " + entryCnt.ToString("(0)"));
            }
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 3, ref entryCnt);                             //AI
            LoadCardMapInfo<AIOCntMapEntry>(EntryType.AI, 3, entryCnt);
            if (daqDevice.FtAiMaxDiffChan != entryCnt)
            {
                Logger.WriteConsoleLog("Error! FtAiMaxDiffChan " + daqDevice.FtAiMaxDiffChan.ToString("(0)") + " != SlaveDataCnt " + entryCnt.ToString("(0)"));
            }
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 4, ref entryCnt);                             //Cnt
            LoadCardMapInfo<AIOCntMapEntry>(EntryType.Cnt, 4, entryCnt);
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 5, ref entryCnt);                             //Input
            LoadCardMapInfo<MapEntry>(EntryType.Input, 5, entryCnt);
            daqDevice.GetSlaveDataCnt(ushort.MaxValue, 0, 6, ref entryCnt);                             //Outnput
            LoadCardMapInfo<MapEntry>(EntryType.Output, 6, entryCnt);
        }
        /// <summary>
        /// Builds one table from the entries uploaded for typeID; each entry's system index is its
        /// position in the uploaded list, and its device is resolved in the EtherCAT tree.
        /// </summary>
        protected void LoadCardMapInfo<TMapType>(EntryType entryType, ushort typeID, uint portNum) where TMapType : MapEntry, new()
        {
            DEV_IO_MAP_INFO[] mapInfos = new DEV_IO_MAP_INFO[portNum];
            // portNum is passed by ref, so the loop below uses whatever count the call leaves in
            // it.
            daqDevice.UpLoadMapInfo(typeID, mapInfos, ref portNum);
            Dictionary<MapEntry, GpioTable.MapInfo> entryDictionary = new Dictionary<MapEntry, GpioTable.MapInfo>();

            for (uint i = 0; i < portNum; i++)
            {
                DEV_IO_MAP_INFO mapInfo = mapInfos[i];

                // The Name field holds the slave ID as text, and Port_Chan_Index is passed as the
                // ring index.
                uint slaveId = (uint)new UInt32Converter().ConvertFromString(mapInfo.Name);
                IECATInfo eCATDeivce = SearchECATDevice((ushort)mapInfo.Port_Chan_Index, slaveId, mapInfo.ModuleID, mapInfo.SlotID);
                if (eCATDeivce == null)
                    throw new Exception("IO table doesn't match the EtherCAT network.\nPlease restart this program.");

                // Raises the device's count for this type to the highest offset seen plus one,
                // e.g. offset 3 with a count of 2 makes it 4.
                if (eCATDeivce.Count[entryType] <= (int)mapInfo.Port_Chan_Index_Module)
                    eCATDeivce.Count[entryType] = (int)mapInfo.Port_Chan_Index_Module + 1;


                TMapType mapEntry = new TMapType();
                mapEntry.Device = eCATDeivce;
                mapEntry.PortOffset = mapInfo.Port_Chan_Index_Module;

                try
                {
                    // A second entry with the same device and offset makes Add throw; it is logged
                    // and skipped, and the first entry keeps its system index.
                    entryDictionary.Add(mapEntry, new GpioTable.MapInfo(i, mapInfo.Port_Chan_Index_Module));
                }
                catch (Exception ex)
                {
                    Logger.WriteConsoleLog("IO Mapping error.\nSlave ID: " + slaveId.ToString("X") +
                                              "Module " + mapInfo.SlotID + ": " + mapInfo.ModuleID.ToString("X") +
                                              "\n?= " + mapEntry + " is already defined as port/channel" + entryDictionary[mapEntry].SysIndex);
                    Logger.WriteConsoleLog(ex.Message);
                }
            }

            // With no entries, StartOffset keeps its previous value.
            if (portNum > 0)
                this.tables[entryType].StartOffset = 0;

            tables[entryType].Initialize(entryDictionary);
        }

        private IECATInfo SearchECATDevice(ushort ringIndex, uint slaveID, uint moduleId, uint slotIndex)
        {
            // Ring 15 stands for the root device itself rather than a master.
            if (ringIndex == 15)
                return ecatDevice; // as DeviceInfo

            MasterInfo master = ecatDevice.Masters.Find(m => m.RingIndex == ringIndex);
            if (master == null)
                return null;

            SlaveInfo slave = master.Slaves.Find(s => s.SlaveID == slaveID);
            if (slave == null)
                return null;

            // A module that matches both slot and ident is preferred; if none matches, the slave
            // itself becomes the entry's device.
            foreach (ModuleInfo module in slave.Modules)
                if (module.SlotIndex == slotIndex && module.Ident == moduleId)
                    return module;

            return slave;
        }

        private string filename;
        private bool isChangedWithoutSave;
        private DAQDevice daqDevice;
        private DeviceInfo ecatDevice;
        private Dictionary<EntryType, GpioTable> tables = new Dictionary<EntryType, GpioTable>();
    }
};
