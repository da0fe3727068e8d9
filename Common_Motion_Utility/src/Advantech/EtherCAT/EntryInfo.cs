/*
 * Plain field holders describing one object entry. SdoEntryInfo adds a type number and per-state
 * read and write flags that SdoInfo.InitSdo fills in.
 */
using System;

namespace Advantech.EtherCAT
{
    public class EntryInfo
    {
        public uint ValueNum;
        public uint BitLength;
        public uint BitOffset;
        public string Name;
        public string Type;
        public string Comment;
        public uint Index;
        /// <summary>
        /// Stays -1 until a subindex is assigned, as InitSdo does for each entry it builds.
        /// </summary>
        public int SubIndex = -1;
        public uint EntryPosi;
        public string Value;
        public string ValueType;
    }

    public class SdoEntryInfo : EntryInfo
    {
        public enum ECAT_SDO_ENTRY_ACCESS
        {
            ECAT_SDO_ENTRY_ACCESS_PREOP = 0,
            ECAT_SDO_ENTRY_ACCESS_SAFEOP,
            ECAT_SDO_ENTRY_ACCESS_OP,
            ECAT_SDO_ENTRY_ACCESS_COUNT,
        }
        public SdoEntryInfo()
        {
        }
        public SdoEntryInfo(string text)
        {
            Name = text;
        }
        public ushort SdoTypeNum;
        public byte[] ReadAccess = new byte[3];
        public byte[] WriteAccess = new byte[3];
    }
}
