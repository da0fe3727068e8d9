// Stand-in for the XML classes of the ETG EtherCATInfo schema (ESI device descriptions): only the members the code reads and writes.
using System;
using System.IO;
using System.Xml.Serialization;

namespace EthercatTool.EtherCAT.ESI
{
    /// <summary>
    /// Root of an ESI file: XmlSerializer maps this class to &lt;EtherCATInfo&gt; with its Vendor
    /// and Descriptions children.
    /// </summary>
    [XmlRoot("EtherCATInfo")]
    public class EtherCATInfo
    {
        public EtherCATInfoVendor Vendor;
        public EtherCATInfoDescriptions Descriptions;
    }

    public class EtherCATInfoVendor
    {
        public string Id;
        /// <summary>
        /// One &lt;Name&gt; per language, each carrying an LcId; ImportEsi takes entry 0.
        /// </summary>
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement(DataType = "hexBinary")] public byte[] ImageData16x14;
    }

    public class EtherCATInfoDescriptions
    {
        /// <summary>
        /// Each array is read from a wrapper element (&lt;Groups&gt;, &lt;Devices&gt;,
        /// &lt;Modules&gt;) holding repeated Group, Device or Module children.
        /// </summary>
        [XmlArrayItem("Group")] public EtherCATInfoDescriptionsGroup[] Groups;
        [XmlArrayItem("Device")] public EtherCATInfoDescriptionsDevice[] Devices;
        [XmlArrayItem("Module")] public EtherCATInfoDescriptionsModule[] Modules;
    }

    public class EtherCATInfoDescriptionsGroup
    {
        public string Type;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement(DataType = "hexBinary")] public byte[] ImageData16x14;
    }

    public class EtherCATInfoDescriptionsDevice
    {
        [XmlAttribute] public string Physics;
        /// <summary>
        /// ProductCode and RevisionNo are kept as the raw attribute strings; ParseHexDecString
        /// turns "#x..." or decimal text into numbers.
        /// </summary>
        public DeviceTypeType Type;
        [XmlElement("Name")] public NameType[] Name;
        public string GroupType;
        [XmlElement(DataType = "hexBinary")] public byte[] ImageData16x14;
        [XmlElement("Profile")] public DeviceTypeProfile[] Profile;
        [XmlElement("Sm")] public DeviceTypeSM[] Sm;
        /// <summary>
        /// Unlike the ENI slave, RxPdo and TxPdo are separate arrays chosen by element name, so no
        /// choice identifier is needed.
        /// </summary>
        [XmlElement("RxPdo")] public PdoType[] RxPdo;
        [XmlElement("TxPdo")] public PdoType[] TxPdo;
        public DeviceTypeMailbox Mailbox;
        public DeviceTypeDc Dc;
    }

    public class EtherCATInfoDescriptionsModule
    {
        public DeviceTypeType Type;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("RxPdo")] public PdoType[] RxPdo;
        [XmlElement("TxPdo")] public PdoType[] TxPdo;
        [XmlElement("Profile")] public DeviceTypeProfile[] Profile;
    }

    public class DeviceTypeType
    {
        [XmlAttribute] public string ProductCode;
        [XmlAttribute] public string RevisionNo;
        [XmlText] public string Value;
    }

    public class DeviceTypeSM
    {
        /// <summary>
        /// All Sm attributes stay strings and are meant to go through ParseHexDecString; Value
        /// holds the element's text.
        /// </summary>
        [XmlAttribute] public string DefaultSize;
        [XmlAttribute] public string StartAddress;
        [XmlAttribute] public string ControlByte;
        [XmlAttribute] public string Enable;
        [XmlText] public string Value;
    }

    public class DeviceTypeMailbox
    {
        public DeviceTypeMailboxCoE CoE;
    }

    public class DeviceTypeMailboxCoE
    {
        [XmlElement("InitCmd")] public DeviceTypeMailboxCoEInitCmd[] InitCmd;
    }

    public class DeviceTypeMailboxCoEInitCmd
    {
        public string Index;
        public string SubIndex;
        public DeviceTypeMailboxCoEInitCmdData Data;
        public string Comment;
    }

    public class DeviceTypeMailboxCoEInitCmdData
    {
        /// <summary>
        /// hexBinary on XmlText decodes the element's own text content to bytes.
        /// </summary>
        [XmlText(DataType = "hexBinary")] public byte[] Value;
    }

    public class DeviceTypeDc
    {
        [XmlElement("OpMode")] public DeviceTypeDcOpMode[] OpMode;
    }

    public class DeviceTypeDcOpMode
    {
        public string Name;
        public string Desc;
        public string AssignActivate;
        public DeviceTypeDcOpModeCycleTimeSync CycleTimeSync0;
        public DeviceTypeDcOpModeCycleTimeSync CycleTimeSync1;
    }

    public class DeviceTypeDcOpModeCycleTimeSync
    {
        /// <summary>
        /// Factor is an int attribute, and Value is the element text as written.
        /// </summary>
        [XmlAttribute] public int Factor;
        [XmlText] public string Value;
    }

    public class NameType
    {
        [XmlAttribute] public int LcId;
        [XmlText] public string Value;
    }

    public class PdoType
    {
        public PdoTypeIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("Exclude")] public PdoTypeExclude[] Exclude;
        [XmlElement("Entry")] public PdoTypeEntry[] Entry;
        /// <summary>
        /// Each Specified flag tells whether the attribute was present when read and controls
        /// whether it is written, so Sm = 0 with SmSpecified false means there was no Sm attribute.
        /// </summary>
        [XmlAttribute] public bool Fixed;
        [XmlIgnore] public bool FixedSpecified;
        [XmlAttribute] public bool Mandatory;
        [XmlIgnore] public bool MandatorySpecified;
        [XmlAttribute] public int Sm;
        [XmlIgnore] public bool SmSpecified;
        [XmlAttribute] public int PdoOrder;
        [XmlIgnore] public bool PdoOrderSpecified;
    }

    public class PdoTypeIndex
    {
        [XmlText] public string Value;
    }

    public class PdoTypeExclude
    {
        [XmlText] public string Value;
    }

    public class PdoTypeEntry : ICloneable
    {
        public EntryTypeIndex Index;
        public string SubIndex;
        public int BitLen;
        [XmlElement("Name")] public NameType[] Name;
        public string Comment;
        public EntryTypeDataType DataType;
        [XmlAttribute] public bool Fixed;
        [XmlIgnore] public bool FixedSpecified;

        /// <summary>
        /// Shallow copy: Index, Name and DataType stay shared with the original entry.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    public class EntryTypeIndex
    {
        [XmlText] public string Value;
    }

    public class EntryTypeDataType
    {
        [XmlText] public string Value;
    }

    public class ProfileType
    {
        public int ProfileNo;
        /// <summary>
        /// Items mixes ChannelCount ints and ChannelInfo objects in document order, and each item's
        /// runtime type tells which element it came from.
        /// </summary>
        [XmlElement("ChannelCount", typeof(int))]
        [XmlElement("ChannelInfo", typeof(ProfileTypeChannelInfo))]
        public object[] Items;
        /// <summary>
        /// Item is either an inline DictionaryType or the string text of a DictionaryFile element.
        /// </summary>
        [XmlElement("Dictionary", typeof(DictionaryType))]
        [XmlElement("DictionaryFile", typeof(string))]
        public object Item;
    }

    /// <summary>
    /// The empty subclass lets Device and Module Profile elements reuse every member of
    /// ProfileType.
    /// </summary>
    public class DeviceTypeProfile : ProfileType
    {
    }

    public class ProfileTypeChannelInfo
    {
        public int ProfileNo;
    }

    public class DictionaryType
    {
        [XmlArrayItem("DataType")] public DataTypeType[] DataTypes;
        [XmlArrayItem("Object")] public DictionaryTypeObject[] Objects;
    }

    public class DataTypeType
    {
        public string Name;
        public string BaseType;
        public int BitSize;
        /// <summary>
        /// Items holds SubItem, ArrayInfo or EnumInfo objects, told apart by their runtime type.
        /// </summary>
        [XmlElement("SubItem", typeof(SubItemType))]
        [XmlElement("ArrayInfo", typeof(ArrayInfoType))]
        [XmlElement("EnumInfo", typeof(EnumInfoType))]
        public object[] Items;
    }

    public class SubItemType
    {
        public string SubIdx;
        public string Name;
        public string Type;
        public int BitSize;
        public int BitOffs;
        public ObjectFlagsType Flags;
    }

    public class ArrayInfoType
    {
        public string LBound;
        public string Elements;
    }

    public class EnumInfoType
    {
        [XmlElement("Text")] public NameType[] Text;
        public string Enum;
    }

    public class DictionaryTypeObject
    {
        public DictionaryTypeObjectIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        public string Type;
        public int BitSize;
        public ObjectInfoType Info;
        public ObjectFlagsType Flags;
    }

    public class DictionaryTypeObjectIndex
    {
        [XmlText] public string Value;
    }

    public class ObjectInfoType
    {
        /// <summary>
        /// DefaultString and DefaultValue are both strings, so the type alone can't name the
        /// element; ItemsElementName at the same index does, and the two arrays must stay parallel.
        /// </summary>
        [XmlElement("DefaultData", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("DefaultString", typeof(string))]
        [XmlElement("DefaultValue", typeof(string))]
        [XmlElement("SubItem", typeof(ObjectInfoTypeSubItem))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlIgnore] public ItemsChoiceType1[] ItemsElementName;
    }

    public class ObjectInfoTypeSubItem
    {
        public string Name;
        public ObjectInfoType Info;
    }

    public enum ItemsChoiceType1
    {
        /// <summary>
        /// XmlEnum maps the Default member to the DefaultData element name; the other members match
        /// their element names directly.
        /// </summary>
        [XmlEnum("DefaultData")] Default,
        DefaultString,
        DefaultValue,
        SubItem,
    }

    public class ObjectFlagsType
    {
        public AccessType Access;
        public string PdoMapping;
        [XmlIgnore] public bool PdoMappingSpecified;
    }

    public class AccessType
    {
        [XmlText] public string Value;
    }

    public enum ItemChoiceType5
    {
        Image16x14,
        ImageData16x14,
        ImageFile16x14,
    }

    public class EsiUtilities
    {
        /// <summary>Reads an ESI file; throws when the file is no EtherCATInfo document.</summary>
        public static EtherCATInfo LoadEsi(string path)
        {
            // Nothing is caught, so IO errors and XmlSerializer's InvalidOperationException for
            // bad XML or a wrong root reach the caller; ImportEsi catches them.
            using (FileStream fs = File.OpenRead(path))
                return (EtherCATInfo)new XmlSerializer(typeof(EtherCATInfo)).Deserialize(fs);
        }

        /// <summary>
        /// Reads an EtherCATDict root the same way as LoadEsi and throws in the same cases; the
        /// full type name picks the dictionary classes over the same-named ESI ones.
        /// </summary>
        public static EthercatTool.ESI.Dictionary.EtherCATDict LoadDictionaryFile(string path)
        {
            using (FileStream fs = File.OpenRead(path))
                return (EthercatTool.ESI.Dictionary.EtherCATDict)new XmlSerializer(typeof(EthercatTool.ESI.Dictionary.EtherCATDict)).Deserialize(fs);
        }

        /// <summary>"#x1A" (ETG hex form) or "0x1A" as hex, anything else as a decimal number.</summary>
        public static long ParseHexDecString(string s)
        {
            // Examples: "#x1A" becomes "1A", which gives 26; "26" gives 26; "#xFFFFFFFFFFFFFFFF"
            // gives -1, because base-16 conversion reads the bits as two's complement; "0X1A" goes
            // to long.Parse and throws FormatException.
            if (s.StartsWith("#x") || s.StartsWith("0x"))
                return Convert.ToInt64(s.Substring(2), 16);
            return long.Parse(s);
        }
    }
}
