/*
 * Keeps a slot table that assigns I/O entries (a device plus a port or channel offset) to table
 * indices, together with a dictionary of every available entry and its default system index.
 * Initialize rebuilds the slots from that dictionary, placing each entry at its system index. The
 * indexer lets callers reassign slots, but only to entries the dictionary holds, and raises
 * MappingDataChanged for each real change. Table indices run from StartOffset to EndIndex and map
 * to array positions by subtracting StartOffset; filled slots can be written out as XML elements
 * or CSV rows.
 */
using System;
using System.Collections.Generic;
using Advantech.EtherCAT;
using System.Xml;
using System.IO;
using Common_Motion_Utility.EtherCAT;

namespace Common_Motion_Utility.EtherCAT
{
    //map table for Port/channel
    public class GpioTable : IEnumerable<MapEntry>
    {
        public struct MapInfo     //for LoadCardMaptableInfo()
        {
            public uint SysIndex;
            public uint ByteOffset;

            public MapInfo(uint sysIndex, uint byteOffset)
            {
                this.SysIndex = sysIndex;
                this.ByteOffset = byteOffset;
            }
        }

		public delegate void MappingDataChangedHandler(Object sender, int index);   //using for form
        public event MappingDataChangedHandler MappingDataChanged = delegate { };
        public delegate void TableReInitailizeHandler(Object sender);               //using for form
        public event TableReInitailizeHandler TableReInitialize = delegate { };

        private string indexName = "Index";
        /// <summary>
        /// First table index; it is public and set directly by callers, e.g. MapTableFile sets it
        /// to 0 before Initialize.
        /// </summary>
        public int StartOffset = 0;
        private Dictionary<MapEntry, MapInfo> entryDictionary = new Dictionary<MapEntry, MapInfo>();
        private MapEntry[] map = new MapEntry[0];

        public GpioTable() { }

        public GpioTable(string indexName)
        {
            this.indexName = indexName;
        }

        public bool Initialize(Dictionary<MapEntry, MapInfo> entryDic)
        {
            // The slot array is sized to the entry count, so system indices must fall in
            // StartOffset..StartOffset+count-1; an index outside that range is ignored by the
            // indexer setter, and the entry stays unplaced.
            map = new MapEntry[entryDic.Count];
            this.entryDictionary = entryDic;
            foreach (KeyValuePair<MapEntry, MapInfo> mapInfo in entryDic)
            {
                try
                {
                    uint sysIndex = mapInfo.Value.SysIndex;
                    // A slot already filled by an earlier entry means two entries share a system
                    // index; Initialize stops and returns false, leaving the slots partly filled
                    // and not raising TableReInitialize.
                    if (this[(int)sysIndex] != null)    // Duplicate
                        return false;
                    
                    // Goes through the indexer, so MappingDataChanged fires once for each entry
                    // placed.
                    this[(int)sysIndex] = mapInfo.Key;
                }
                catch
                {
                    return false;
                }
            }

            //Call form to fill data map again.
            TableReInitialize(this);
            return true;
        }

        public MapEntry this[int i]
        {
            get
            {
                if (i < this.StartOffset || i > this.EndIndex)
				    return null;
                return map[i - StartOffset];
            }
            set
            {
                if (i >= this.StartOffset && i <= EndIndex)
                {
                    // This is a reference comparison, because MapEntry defines no == operator;
                    // assigning the same object again raises no event.
                    if (map[i - StartOffset] == value)
                        return;
                    // Null clears a slot. The dictionary lookup uses MapEntry.Equals, so a
                    // different instance with the same device and offset also passes.
                    if (value != null && !entryDictionary.ContainsKey(value))
                        throw new Exception();
                    map[i - StartOffset] = value;
                    MappingDataChanged(this, i);
                }
            }
        }

        public MapEntry this[uint i]
        {
            get { return this[(int)i]; }
            set { this[(int)i] = value; }
        }

        public string IndexName
        {
            set { indexName = value; }
            get { return indexName; }
        }

        public int Length
        {
            get { return map.Length; }
        }
        public int EndIndex
        {
            // With an empty table this is StartOffset - 1, so loops from StartOffset to EndIndex
            // run zero times.
            get { return StartOffset + map.Length - 1; }
        }

        public int AvailableMapDataCount
        {
            get
            {
                return entryDictionary.Count;
            }
        }

        public Dictionary<MapEntry, MapInfo> EntryDictionary
        {
            get
            {
                return entryDictionary;
            }
        }

        /// <summary>
        /// Gives -1 when the entry is not in the table.
        /// </summary>
        public int IndexOf(MapEntry data)
        {
            // Array.IndexOf matches through MapEntry.Equals, and the array position is shifted
            // back to a table index.
            int i = Array.IndexOf(map, data);
            return i < 0 ? i : i + StartOffset;
        }

        public MapEntry SysMap(uint sysIndex)
        {
            return this.SysMap((int)sysIndex);
        }
        /// <summary>
        /// Searches the dictionary's default system indices, not the current slots, so it returns
        /// the entry defined for that index even after slots have been reassigned.
        /// </summary>
        public MapEntry SysMap(int sysIndex)
        {
            foreach (KeyValuePair<MapEntry, MapInfo> kv in entryDictionary)
            {
                // entryDictionary value indexes might be out of range of map due to some IO entries are disabled.
                if (kv.Value.SysIndex == sysIndex)
                    return kv.Key;
            }
            return null;
        }

        public XmlElement CreateElement(XmlDocument doc, string name)
        {
            // Each filled slot becomes an element named IndexName plus its table index, e.g.
            // Port3, holding the entry's fields and a ByteOffset child; null is returned when no
            // slot is filled, so callers can leave the table out.
            XmlElement map = doc.CreateElement(name);
            int createCnt = 0;
            for (int i = this.StartOffset; i <= this.EndIndex; i++)
            {
                if (this[i] == null)
                    continue;
                // Index
                XmlElement index = this[i].CreateElement(doc, indexName + i);

                //byte offset
                XmlElement byteOffset = doc.CreateElement("ByteOffset");
                byteOffset.InnerText = this[i].PortOffset.ToString();
                index.AppendChild(byteOffset);

                map.AppendChild(index);
                createCnt++;
            }
            if (createCnt != 0)
                return map;
            else
                return null;
        }

        public void ResetDefault()
        {
            // StartOffset becomes the smallest system index in the dictionary, then Initialize
            // puts every entry back in its default slot; the new slot array starts empty, so each
            // placement raises MappingDataChanged. An empty dictionary leaves StartOffset at
            // int.MaxValue.
            this.StartOffset = int.MaxValue;

            foreach (KeyValuePair<MapEntry, MapInfo> kv in entryDictionary)
            {
                if (kv.Value.SysIndex < StartOffset)
                    this.StartOffset = (int)kv.Value.SysIndex;
            }
            Initialize(entryDictionary);
        }

        public void ExportCSV(StreamWriter swOut)
        {
            swOut.WriteLine(indexName + ",Ring,ID,Slot,Position");
            // Empty slots are skipped, so the CSV can have gaps in the numbering.
            for (int i = this.StartOffset; i <= this.EndIndex; i++)
            {
                if (this[i] == null)
                    continue;
                string Count = i.ToString();
                Count += "," + this[i].RingString;
                Count += "," + this[i].IDString;
                Count += "," + this[i].SlotString;
                Count += "," + this[i].Device.Name + " " + this[i].PortOffsetDescription;
                swOut.WriteLine(Count);
            }
        }

        //IEnumerable
        public IEnumerator<MapEntry> GetEnumerator()
        {
            // Enumerates the raw slot array, so empty slots come back as null; MapTableFile.Save
            // relies on this to find unmapped slots.
            return (map as IEnumerable<MapEntry>).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return map.GetEnumerator();
        }
    }

    /// <summary>
    /// One mappable I/O point: an EtherCAT device node and an offset within it. Equality and
    /// hashing use only those two fields, which lets GpioTable match entries by value.
    /// </summary>
    public class MapEntry
    {
        private IECATInfo device;
        private uint portOffset; //index in ET9007

        //Function//
        public IECATInfo Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }
        public uint PortOffset
        {
            get { return portOffset; }
            set { portOffset = value; }
        }

        /// <summary>
        /// Walks up from a module or slave to its master to get the ring index; other device types
        /// give an empty string.
        /// </summary>
        public virtual string RingString
        {
            get
            {
                if (device is MasterInfo)
                    return (device as MasterInfo).RingIndex.ToString();
                else if (device is SlaveInfo)
                    return (device as SlaveInfo).Master.RingIndex.ToString();
                else if (device is ModuleInfo)
                    return (device as ModuleInfo).ParentSlave.Master.RingIndex.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// Hex slave ID with a 0x prefix, taken from the parent slave for modules; empty for other
        /// device types.
        /// </summary>
        public virtual string IDString
        {
            get
            {
                if (device is SlaveInfo)
                    return "0x" + (device as SlaveInfo).SlaveID.ToString("X");
                else if (device is ModuleInfo)
                    return "0x" + (device as ModuleInfo).ParentSlave.SlaveID.ToString("X");
                else
                    return "";
            }
        }
        public virtual string SlotString
        {
            get
            {
                if (device is ModuleInfo)
                    return (device as ModuleInfo).SlotIndex.ToString();
                else
                    return "";
            }
        }

        public override string ToString()
        {
            string entryDescription = device.Name;
            if (device is SlaveInfo)
            {
                entryDescription += "(0x" + (device as SlaveInfo).SlaveID.ToString("X") + ")";
            }
            else if (device is ModuleInfo)
            {
                // The "0 " format appends a space after the slot number.
                entryDescription += ", SubDevice ID 0x" + (device as ModuleInfo).ParentSlave.SlaveID.ToString("X") +
                    ", Slot " + (device as ModuleInfo).SlotIndex.ToString("0 ");
            }


            entryDescription += ", " + PortOffsetDescription;
            return entryDescription;
        }
        public virtual string PortOffsetDescription
        {
            get { return "Offset " + portOffset; }
        }
        public virtual string PortDeviceDescription
        {
            get
            {
                // GlobalVar.Lan equal to zh-CN selects the Chinese wording; any other value uses
                // English.
                if (GlobalVar.Lan == "zh-CN")
                    return PortOffsetDescription + "   於  [ " + device.Name + " ]";
                else
                    return PortOffsetDescription + "   on  [ " + device.Name + " ]";
            }
        }
        public override bool Equals(object obj)
        {
            //avoid null cannot cast to object
            if (base.Equals(obj)) return true;
            try
            {
                MapEntry pDO = obj as MapEntry;
                if (pDO == null) return false;
                return pDO.device == device && pDO.portOffset == portOffset;
            }
            catch { return false; }
        }
        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, so equal entries hash alike.
            return device.GetHashCode() + portOffset.GetHashCode() * 17;
        }

        public virtual XmlElement CreateElement(XmlDocument doc, string name)
        {
			// Index
            XmlElement index = doc.CreateElement(name);

            // RING NO
            XmlElement ringNo = doc.CreateElement("RingNo");
            // The ring number is resolved by device type in this order; a DeviceInfo node is
            // written as 0xF, which is ring index 15, the value MapTableFile.SearchECATDevice maps
            // back to the root device.
            if (device is ModuleInfo)
            {
                ringNo.InnerText = (device as ModuleInfo).ParentSlave.Master.RingIndex.ToString();
            }
            else if (device is SlaveInfo)
            {
                ringNo.InnerText = (device as SlaveInfo).Master.RingIndex.ToString();
            }
            else if (device is DeviceInfo)
            {
                ringNo.InnerText = "0xF";
            }
            else if (device is MasterInfo)
            {
                ringNo.InnerText = (device as MasterInfo).RingIndex.ToString();
            }
            else
            {
                ringNo.InnerText = "0";
            }

            // SLAVE ID
            XmlElement slaveID = doc.CreateElement("SlaveID");
            // Device types without a slave ID write 0, and entries without a slot write
            // SLOT_UNKNOWN, so every element gets all four children.
            if (IDString.Length == 0)
                slaveID.InnerText = "0";
            else
                slaveID.InnerText = IDString;

            //Description
            XmlElement description = doc.CreateElement("Description");
            description.InnerText = PortDeviceDescription;

            // Slot
            XmlElement slot = doc.CreateElement("Slot");
            if (SlotString.Length == 0 || SlotString == null)
                slot.InnerText = "SLOT_UNKNOWN";
            else
                slot.InnerText = SlotString;

            // Append
            index.AppendChild(ringNo);
            index.AppendChild(slaveID);
            index.AppendChild(description);
            index.AppendChild(slot);

            return index;
        }
    }

    /// <summary>
    /// Digital I/O entries label their offset as a port.
    /// </summary>
    public class DIOMapEntry : MapEntry
    {
        public override string PortOffsetDescription
        {
            get 
            {
                if (GlobalVar.Lan == "zh-CN")
                    return "端口 " + PortOffset;
                else
                    return "Port " + PortOffset;                
            }
        }
    }

    /// <summary>
    /// Analog and counter entries label their offset as a channel.
    /// </summary>
    public class AIOCntMapEntry : MapEntry
    {
        public override string PortOffsetDescription
        {
            get 
            {
                if (GlobalVar.Lan == "zh-CN")
                    return "通道 " + PortOffset;
                else
                    return "Channel " + PortOffset;               
            }
        }
    }
};
