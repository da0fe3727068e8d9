// Stand-in for the XML classes of the ETG EtherCATDict schema (separate CoE dictionary files named by an ESI profile): only the members the code reads.
using System.Xml.Serialization;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool.ESI.Dictionary
{
    /// <summary>
    /// Root of a dictionary file: one &lt;EtherCATDict&gt; element holding a single Dictionary.
    /// </summary>
    [XmlRoot("EtherCATDict")]
    public class EtherCATDict
    {
        public DictionaryType Dictionary;
    }

    /// <summary>
    /// Has the same shape as the ESI DictionaryType, but its objects deserialize as ObjectType and
    /// its data types as this namespace's DataTypeType.
    /// </summary>
    public class DictionaryType
    {
        [XmlArrayItem("DataType")] public DataTypeType[] DataTypes;
        [XmlArrayItem("Object")] public ObjectType[] Objects;
    }

    public class DataTypeType
    {
        public string Name;
        public string BaseType;
        public int BitSize;
        [XmlElement("SubItem", typeof(SubItemType))]
        [XmlElement("ArrayInfo", typeof(ArrayInfoType))]
        [XmlElement("EnumInfo", typeof(EnumInfoType))]
        public object[] Items;
    }

    /// <summary>
    /// These empty subclasses reuse the ESI members but are distinct types for this serializer; an
    /// item from Items can still be cast to its ESI base type.
    /// </summary>
    public class SubItemType : EtherCAT.ESI.SubItemType { }
    public class ArrayInfoType : EtherCAT.ESI.ArrayInfoType { }
    public class EnumInfoType : EtherCAT.ESI.EnumInfoType { }

    public class ObjectType
    {
        public DictionaryTypeObjectIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        public string Type;
        public int BitSize;
        public ObjectInfoType Info;
        public ObjectFlagsType Flags;
    }

    public class ObjectInfoType
    {
        /// <summary>
        /// The two string choices can't be told apart by type, so ItemsElementName names each
        /// item's element at the same index.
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

    /// <summary>
    /// This enum is separate from the ESI ItemsChoiceType1 even though the members match, so values
    /// from one can't be compared with the other without a cast.
    /// </summary>
    public enum ItemsChoiceType1
    {
        [XmlEnum("DefaultData")] Default,
        DefaultString,
        DefaultValue,
        SubItem,
    }
}
