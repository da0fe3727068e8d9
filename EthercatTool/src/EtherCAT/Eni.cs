// Stand-in for the XML classes of the ETG EtherCATConfig schema (ENI network configuration, eni.xml): only the members the code reads and writes.
// The PDO classes (PdoType, PdoTypeEntry, NameType, ...) are the ESI ones; the CoE profile and the RxPdo/TxPdo choice differ and stand here.
using System;
using System.IO;
using System.Xml.Serialization;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool.EtherCAT.ENI
{
    /// <summary>
    /// Root of an eni.xml document: XmlSerializer maps this class to the &lt;EtherCATConfig&gt;
    /// element, reads Version as an attribute and reads Config as a child element.
    /// </summary>
    [XmlRoot("EtherCATConfig")]
    public class EtherCATConfig
    {
        [XmlAttribute] public string Version;
        public EtherCATConfigConfig Config;
    }

    public class EtherCATConfigConfig
    {
        public EtherCATConfigConfigMaster Master;
        /// <summary>
        /// With [XmlElement], each slave is a repeated &lt;Slave&gt; element directly under
        /// &lt;Config&gt;, with no wrapping element, and the array keeps document order; Cyclic
        /// works the same way.
        /// </summary>
        [XmlElement("Slave")] public EtherCATConfigConfigSlave[] Slave;
        [XmlElement("Cyclic")] public EtherCATConfigConfigCyclic[] Cyclic;
    }

    public class EtherCATConfigConfigMaster
    {
        public EtherCATConfigConfigMasterInfo Info;
    }

    public class EtherCATConfigConfigMasterInfo
    {
        public string Name;
        /// <summary>
        /// hexBinary fields travel as hex-digit text in the XML and are decoded to raw bytes on
        /// reading.
        /// </summary>
        [XmlElement(DataType = "hexBinary")] public byte[] Destination;
        [XmlElement(DataType = "hexBinary")] public byte[] Source;
        [XmlElement(DataType = "hexBinary")] public byte[] EtherType;
    }

    public class EtherCATConfigConfigCyclic
    {
        public string Comment;
        public uint CycleTime;
        /// <summary>
        /// XmlSerializer's Specified convention: CycleTime is written only while this is true, and
        /// reading sets it true when the element is present, so a 0 with false means the element
        /// was absent.
        /// </summary>
        [XmlIgnore] public bool CycleTimeSpecified;
    }

    public class EtherCATConfigConfigSlave : ICloneable
    {
        public EtherCATConfigConfigSlaveInfo Info;
        public EtherCATConfigConfigSlaveProcessData ProcessData;
        public EtherCATConfigConfigSlaveMailbox Mailbox;
        public EtherCATConfigConfigSlaveDC DC;
        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares its Info, ProcessData, Mailbox and DC
        /// objects with the original, and editing a field inside them changes both.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    public class EtherCATConfigConfigSlaveInfo : ICloneable
    {
        public string Name;
        public int PhysAddr;
        public int AutoIncAddr;
        public string Physics;
        public long VendorId;
        public long ProductCode;
        public long RevisionNo;
        public string ProductRevision;
        public object Clone() { return MemberwiseClone(); }
    }

    public class EtherCATConfigConfigSlaveProcessData : ICloneable
    {
        /// <summary>
        /// Each SyncManagerSettings serializes as its own element named after the field, and null
        /// ones are left out.
        /// </summary>
        public SyncManagerSettings Sm0, Sm1, Sm2, Sm3, Sm4, Sm5, Sm6, Sm7, Sm8, Sm9;
        /// <summary>
        /// RxPdo and TxPdo both map to PdoType, so the serializer takes each item's element name
        /// from ItemsElementName at the same index, and the two arrays must stay parallel whenever
        /// items are added or removed.
        /// </summary>
        [XmlElement("RxPdo", typeof(PdoType))]
        [XmlElement("TxPdo", typeof(PdoType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public PdoType[] Items;
        [XmlIgnore] public ItemsChoiceType1[] ItemsElementName;
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The names must match the RxPdo/TxPdo element names, because the choice identifier matches
    /// them by name.
    /// </summary>
    public enum ItemsChoiceType1 { RxPdo, TxPdo }

    public class SyncManagerSettings
    {
        public SyncManagerSettingsType Type;
        public int DefaultSize;
        [XmlIgnore] public bool DefaultSizeSpecified;
        public int StartAddress;
        public int ControlByte;
        public bool Enable;
        /// <summary>
        /// Repeated &lt;Pdo&gt; elements written as decimal integers directly inside the
        /// SyncManager element.
        /// </summary>
        [XmlElement("Pdo")] public int[] Pdo;
    }

    public enum SyncManagerSettingsType { MBoxOut, MBoxIn, Outputs, Inputs }

    public class EtherCATConfigConfigSlaveMailbox : ICloneable
    {
        public EtherCATConfigConfigSlaveMailboxCoE CoE;
        public object Clone() { return MemberwiseClone(); }
    }

    public class EtherCATConfigConfigSlaveMailboxCoE : ICloneable
    {
        /// <summary>
        /// InitCmds serializes as an &lt;InitCmds&gt; wrapper holding &lt;InitCmd&gt; children, and
        /// with IsNullable false any null entries are not written.
        /// </summary>
        [XmlArrayItem("InitCmd", IsNullable = false)] public EtherCATConfigConfigSlaveMailboxCoEInitCmd[] InitCmds;
        /// <summary>
        /// Resolves to the ProfileType in this namespace, which has only ChannelInfo, because types
        /// in the current namespace take precedence over the imported ESI namespace.
        /// </summary>
        public ProfileType Profile;
        public object Clone() { return MemberwiseClone(); }
    }

    public class EtherCATConfigConfigSlaveMailboxCoEInitCmd
    {
        [XmlAttribute] public bool Fixed;
        /// <summary>
        /// Each bool attribute is written only while its Specified flag is true, and reading
        /// reports whether the attribute was present.
        /// </summary>
        [XmlIgnore] public bool FixedSpecified;
        [XmlAttribute] public bool CompleteAccess;
        [XmlIgnore] public bool CompleteAccessSpecified;
        [XmlAttribute] public bool Disabled;
        [XmlIgnore] public bool DisabledSpecified;
        public string Comment;
        public int Index;
        public int SubIndex;
        [XmlElement(DataType = "hexBinary")] public byte[] Data;
    }

    public class ProfileType
    {
        [XmlElement("ChannelInfo")] public ProfileTypeChannelInfo[] ChannelInfo;
    }

    public class ProfileTypeChannelInfo
    {
        public int ProfileNo;
    }

    public class EtherCATConfigConfigSlaveDC : ICloneable
    {
        public bool ReferenceClock;
        [XmlIgnore] public bool ReferenceClockSpecified;
        public uint CycleTime0;
        [XmlIgnore] public bool CycleTime0Specified;
        public uint CycleTime1;
        [XmlIgnore] public bool CycleTime1Specified;
        public int ShiftTime;
        [XmlIgnore] public bool ShiftTimeSpecified;
        public object Clone() { return MemberwiseClone(); }
    }

    public class EniUtilities
    {
        /// <summary>Reads an eni.xml; null when the file can't be read as an EtherCATConfig.</summary>
        public static EtherCATConfig LoadEni(string path)
        {
            // Every exception is caught here, so a missing file, a locked file and malformed XML
            // all give the same null.
            try
            {
                // The using block closes the stream even when Deserialize throws.
                using (FileStream fs = File.OpenRead(path))
                    return (EtherCATConfig)new XmlSerializer(typeof(EtherCATConfig)).Deserialize(fs);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// File.Create overwrites any existing file, and unlike LoadEni nothing is caught, so IO
        /// and serialization errors reach the caller.
        /// </summary>
        public static void SaveEni(EtherCATConfig config, string path)
        {
            using (FileStream fs = File.Create(path))
                new XmlSerializer(typeof(EtherCATConfig)).Serialize(fs, config);
        }
    }
}
