using System;

namespace EthercatTool
{
    /// <summary>One slot of the slave list (GlobalVar.slaveDevice): identity, ESI file and PDO assignment of a configured slave.</summary>
    public struct SlaveDevice
    {
        public bool esiExitFlag;
        public bool expertSetEnable;
        public long id;
        public long venderId;
        public long version;
        public string name;
        public string localfile;
        public int index;
        public int TxPdoSm;
        public int RxPdoSm;
        public int coe_initCmd_Cnt;
        public bool[] RxPdoEnable;
        public bool[] TxPdoEnable;
    }

    /// <summary>One named value of an enumerated SDO.</summary>
    public struct sdoValueEnum
    {
        public string text;
        public int value;
    }

    /// <summary>Data types of PDO entries and SDOs; the ESI type names parse into it.</summary>
    public enum EsiType
    {
        BOOL, SINT, USINT, INT, UINT, DINT, UDINT, LINT, ULINT, REAL, STRING, UNKNOWN, OTHER,
        BOOLEAN = BOOL, BYTE = USINT, INTEGER16 = INT, INTEGER32 = DINT, INTEGER64 = LINT, Unknown = UNKNOWN,
    }
}
