/*
 * Builds an in-memory tree of nested classes for a device description and stores every value as
 * text in parallel string arrays rather than in typed properties. Static tables give, for each
 * node kind, its attribute names (Attributes_*), a datatype tag per attribute (ADataType_*), its
 * child element names (Content_*) and a tag per child (CDataType_*). Each AttributesS or ContentS
 * constructor points Name and Datatype at one shared table and allocates Value and Count arrays of
 * the same length, so one index ties a name, its tag and its stored text together. Single child
 * nodes are created with their parent; repeated children are arrays that stay null. Two static
 * helpers join NameTypeS titles and decode decimal or "#x" text to uint.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Advantech.EtherCAT;

namespace Advantech.EtherCAT
{
    /// <summary>
    /// Holds the static name and tag tables and the nested node classes. The nested classes read
    /// the private static tables directly, which C# allows for types declared inside the enclosing
    /// class. The two instance fields below are the only per-object state of DetailESI itself.
    /// </summary>
    public class DetailESI
    {
        /// <summary>
        /// Root of the full description tree. It has no initializer, so it is null after
        /// construction, and any reader must check it before walking Vendor or Descriptions.
        /// </summary>
        internal EtherCATInfoS EtherCATInfo;
        /// <summary>
        /// Root of a module-only tree holding Vendor and Modules. Like EtherCATInfo, it starts null
        /// and is set independently of it.
        /// </summary>
        internal EtherCATModuleS EtherCATModule;
        #region Attributes_
        /// <summary>
        /// Attribute name tables. Each array lists the attributes one node kind can carry, in a
        /// fixed order. That order is the index used by the matching ADataType_* table and by the
        /// Value array of every AttributesS built from it. Inserting or reordering a name here
        /// without the same edit in its ADataType_* twin shifts every later tag onto the wrong
        /// attribute. Example: the root kind has one attribute, so Version sits at index 0 and its
        /// text at Value[0].
        /// </summary>
        static string[] Attributes_EtherCATInfo = new string[] { "Version" };
        /// <summary>
        /// Single-entry table used by both EtherCATInfoS.VendorS and EtherCATModuleS.VendorS, so
        /// FileVersion is Value[0] in each of them.
        /// </summary>
        static string[] Attributes_Vendor = new string[] { "FileVersion" };
        /// <summary>
        /// Used only by GroupTypeS, whose SortOrder slot is tagged int in ADataType_Group.
        /// </summary>
        static string[] Attributes_Group = new string[] { "SortOrder" };
        /// <summary>
        /// Three device-level attributes: index 0 is Invisible (boolean), index 1 is Physics
        /// (string) and index 2 is Crc32 (HexDecValue), per ADataType_Device.
        /// </summary>
        static string[] Attributes_Device = new string[] { "Invisible", "Physics", "Crc32" };
        static string[] Attributes_Module = new string[] { "Crc32" };
        /// <summary>
        /// Read by AccessTypeS. Both ObjectTypeS.FlagsS and SubItemTypeS.FlagsS embed an
        /// AccessTypeS, so both flag kinds get the same two restriction slots.
        /// </summary>
        static string[] Attributes_AccessType = new string[] { "ReadRestrictions", "WriteRestrictions" };
        /// <summary>
        /// Eleven names for the device Type node. DeviceTypeS.TypeS sizes its Value array from this
        /// table, so ProductCode is Value[0] and DownloadModuleList is Value[10].
        /// </summary>
        static string[] Attributes_DeviceTypeType = new string[] { "ProductCode", "RevisionNo", "SerialNo", "CheckProductCode", "CheckRevisionNo", "CheckSerialNo", "TcSmClass", "TcCfgModeSafeOp", "UseLrdLwr", "ModulePdoGroup", "DownloadModuleList" };
        static string[] Attributes_DeviceTypeHideType = new string[] { "ProductCode", "RevisionNo", "ProductRevision" };
        /// <summary>
        /// Holds the same first two names as Attributes_DeviceTypeType, ProductCode then
        /// RevisionNo, in the same order. It is still a separate array, so an edit to one table
        /// does not reach the other.
        /// </summary>
        static string[] Attributes_DeviceTypeAlternativeType = new string[] { "ProductCode", "RevisionNo" };
        static string[] Attributes_DeviceTypeSubDevice = new string[] { "ProductCode", "RevisionNo", "PreviousDevice", "PreviousPortNo" };
        static string[] Attributes_DeviceTypeProfile = new string[] { "Channel" };
        /// <summary>
        /// Fmmu carries OpOnly, Sm and Su. In ADataType_DeviceTypeFmmu the first is tagged boolean
        /// and the other two int.
        /// </summary>
        static string[] Attributes_DeviceTypeFmmu = new string[] { "OpOnly", "Sm", "Su" };
        /// <summary>
        /// Eleven SyncManager attributes. The first six are tagged HexDecValue and can be read with
        /// HexDecStringToUInt32; the last five are boolean flags.
        /// </summary>
        static string[] Attributes_DeviceTypeSm = new string[] { "MinSize", "MaxSize", "DefaultSize", "StartAddress", "ControlByte", "Enable", "OneByteMode", "Virtual", "Watchdog", "OpOnly", "FixedAssignment" };
        static string[] Attributes_DeviceTypeSu = new string[] { "SeparateSu", "SeparateFrame", "DependOnInputState", "FrameRepeatSupport" };
        static string[] Attributes_DeviceTypeEeprom = new string[] { "AssignToPdi" };
        static string[] Attributes_DeviceTypeMailbox = new string[] { "DataLinkLayer", "RealTimeMode" };
        /// <summary>
        /// Nine device CoE flags. Attributes_ModuleTypeMailboxCoE shares the first six names, then
        /// lists SegmentedSdo and ModuleOD. From index 6 on, the same index therefore means
        /// different attributes for device and module CoE nodes.
        /// </summary>
        static string[] Attributes_DeviceTypeMailboxCoE = new string[] { "SdoInfo", "PdoAssign", "PdoConfig", "PdoUpload", "CompleteAccess", "EdsFile", "DS402Channels", "SegmentedSdo", "DiagHistory" };
        /// <summary>
        /// Device InitCmd attributes. The module variant, Attributes_ModuleTypeMailboxCoEInitCmd,
        /// has only the first two of these three names.
        /// </summary>
        static string[] Attributes_DeviceTypeMailboxCoEInitCmd = new string[] { "Fixed", "CompleteAccess", "OverwrittenByModule" };
        static string[] Attributes_DeviceTypeMailboxCoEInitCmdData = new string[] { "AdaptAutomatically" };
        static string[] Attributes_DeviceTypeDc = new string[] { "UnknownFRMW", "Unknown64Bit", "ExternalRefClock", "PotentialReferenceClock" };
        /// <summary>
        /// One table serves both CycleTimeSync0S and CycleTimeSync1S, so the two sync nodes always
        /// expose the same attribute layout and share one Name array instance.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeCycleTimeSync = new string[] { "Factor" };
        /// <summary>
        /// Shared in the same way by ShiftTimeSync0S and ShiftTimeSync1S. Factor and the two delay
        /// times are tagged int and Input is tagged boolean.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeShiftTimeSync = new string[] { "Factor", "Input", "OutputDelayTime", "InputDelayTime" };
        static string[] Attributes_DeviceTypeDcOpModeSm = new string[] { "No" };
        static string[] Attributes_DeviceTypeDcOpModeSmCycleTime = new string[] { "Factor" };
        static string[] Attributes_DeviceTypeDcOpModeSmShiftTime = new string[] { "MinAfterSync", "MinBeforeFrame" };
        static string[] Attributes_DeviceTypeDcOpModeSmPdo = new string[] { "OSFac" };
        /// <summary>
        /// Nine Slots attributes: six increment and count values tagged HexDecValue,
        /// IdentifyModuleBy tagged NMTOKEN, and two download-list flags tagged boolean.
        /// </summary>
        static string[] Attributes_DeviceTypeSlots = new string[] { "MaxSlotCount", "MaxSlotGroupCount", "SlotPdoIncrement", "SlotGroupPdoIncrement", "SlotIndexIncrement", "SlotGroupIndexIncrement", "IdentifyModuleBy", "DownloadModuleIdentList", "DownloadModuleAddressList" };
        static string[] Attributes_DeviceTypeSlotsModulePdoGroup = new string[] { "Alignment", "RxPdo", "TxPdo" };
        static string[] Attributes_DiagnosticsTypeCauseRemedy = new string[] { "Idx" };
        static string[] Attributes_EepromTypeCategory = new string[] { "PreserveOnlineData" };
        /// <summary>
        /// The Entry Index, Pdo Index, Pdo Exclude and module InitCmd Index tables each hold the
        /// same two names as separate arrays. Attributes_ObjectTypeIndex adds OverwrittenByModule
        /// as a third.
        /// </summary>
        static string[] Attributes_EntryTypeIndex = new string[] { "DependOnSlot", "DependOnSlotGroup" };
        static string[] Attributes_EntryTypeDataType = new string[] { "DScale", "SwapData" };
        static string[] Attributes_InfoTypeStateMachineBehavior = new string[] { "StartToInit", "StartToPreop", "StartToSafeop", "StartToSafeopNoSync" };
        /// <summary>
        /// Module Type attributes, matched by index to ModuleIdent, ModuleClass, ModulePdoGroup and
        /// SRA_ParamterSupported in ADataType_ModuleTypeType.
        /// </summary>
        static string[] Attributes_ModuleTypeType = new string[] { "ModuleIdent", "ModuleClass", "ModulePdoGroup", "SRA_ParamterSupported" };
        static string[] Attributes_ModuleTypeMailboxCoE = new string[] { "SdoInfo", "PdoAssign", "PdoConfig", "PdoUpload", "CompleteAccess", "EdsFile", "SegmentedSdo", "ModuleOD" };
        static string[] Attributes_ModuleTypeMailboxCoEInitCmd = new string[] { "Fixed", "CompleteAccess" };
        static string[] Attributes_ModuleTypeMailboxCoEInitCmdIndex = new string[] { "DependOnSlot", "DependOnSlotGroup" };
        static string[] Attributes_ModuleTypeMailboxCoEInitCmdIData = new string[] { "AdaptAutomatically" };
        /// <summary>
        /// NameTypeS carries only LcId. Its tag in ADataType_NameType is integer, not int, so code
        /// that branches on the tag string must accept both spellings.
        /// </summary>
        static string[] Attributes_NameType = new string[] { "LcId" };
        static string[] Attributes_ObjectTypeIndex = new string[] { "DependOnSlot", "DependOnSlotGroup", "OverwrittenByModule" };
        /// <summary>
        /// Twelve Pdo attributes, from index 0 (Fixed) to index 11 (SRA_Parameter). Indices 3 to 9,
        /// Sm through OSIndexInc, are the ones tagged int.
        /// </summary>
        static string[] Attributes_PdoType = new string[] { "Fixed", "Mandatory", "Virtual", "Sm", "Su", "PdoOrder", "OSFac", "OSMin", "OSMax", "OSIndexInc", "OverwrittenByModule", "SRA_Parameter" };
        static string[] Attributes_PdoTypeIndex = new string[] { "DependOnSlot", "DependOnSlotGroup" };
        static string[] Attributes_PdoTypeExclude = new string[] { "DependOnSlot", "DependOnSlotGroup" };
        static string[] Attributes_PdoTypeEntry = new string[] { "Fixed" };
        static string[] Attributes_ProfileTypeChannelInfo = new string[] { "OverwrittenByModule" };
        /// <summary>
        /// Eight Slot attributes. The first seven, SlotGroup through SlotGroupIndexIncrement, are
        /// tagged HexDecValue; TreeView, the last, is tagged NMTOKEN.
        /// </summary>
        static string[] Attributes_SlotType = new string[] { "SlotGroup", "MinInstances", "MaxInstances", "SlotPdoIncrement", "SlotGroupPdoIncrement", "SlotIndexIncrement", "SlotGroupIndexIncrement", "TreeView" };
        static string[] Attributes_SlotTypeModuleIdent = new string[] { "Default" };
        /// <summary>
        /// Last attribute table. VendorTypeS reads it, which puts UniqueName at Value[0].
        /// </summary>
        static string[] Attributes_VendorType = new string[] { "UniqueName" }; 
        #endregion
        #region Content_
        /// <summary>
        /// Attribute datatype tags, one for each name in the Attributes_* table with the same
        /// suffix. These strings are tags, not .NET types: string, int, integer, boolean,
        /// HexDecValue and NMTOKEN. HexDecValue goes with text in the decimal-or-#x form that
        /// HexDecStringToUInt32 reads.
        /// </summary>
        static string[] ADataType_EtherCATInfo = new string[] { "string" };
        /// <summary>
        /// FileVersion is tagged int. The tag only describes the value; Value still holds it as
        /// text.
        /// </summary>
        static string[] ADataType_Vendor = new string[] { "int" };
        static string[] ADataType_Group = new string[] { "int" };
        /// <summary>
        /// Trace for a device: Invisible/boolean is at 0, Physics/string at 1 and Crc32/HexDecValue
        /// at 2. A Value[2] of "#x1F" would decode to 31 through HexDecStringToUInt32.
        /// </summary>
        static string[] ADataType_Device = new string[] { "boolean", "string", "HexDecValue" };
        static string[] ADataType_Module = new string[] { "HexDecValue" };
        /// <summary>
        /// Both restriction attributes are tagged NMTOKEN, the XML Schema token type that has no
        /// spaces.
        /// </summary>
        static string[] ADataType_AccessType = new string[] { "NMTOKEN", "NMTOKEN" };
        /// <summary>
        /// Eleven tags matching Attributes_DeviceTypeType: HexDecValue for ProductCode, RevisionNo
        /// and SerialNo; NMTOKEN for the three Check* names; string for TcSmClass; boolean for
        /// TcCfgModeSafeOp and UseLrdLwr; int for ModulePdoGroup; boolean for DownloadModuleList.
        /// </summary>
        static string[] ADataType_DeviceTypeType = new string[] { "HexDecValue", "HexDecValue", "HexDecValue", "NMTOKEN", "NMTOKEN", "NMTOKEN", "string", "boolean", "boolean", "int", "boolean" };
        static string[] ADataType_DeviceTypeHideType = new string[] { "HexDecValue", "HexDecValue", "string" };
        static string[] ADataType_DeviceTypeAlternativeType = new string[] { "HexDecValue", "HexDecValue" };
        static string[] ADataType_DeviceTypeSubDevice = new string[] { "HexDecValue", "HexDecValue", "int", "int" };
        static string[] ADataType_DeviceTypeProfile = new string[] { "int" };
        static string[] ADataType_DeviceTypeFmmu = new string[] { "boolean", "int", "int" };
        /// <summary>
        /// Index 3 is StartAddress, tagged HexDecValue. A Value of "#x1000" and a Value of "4096"
        /// both decode to 4096.
        /// </summary>
        static string[] ADataType_DeviceTypeSm = new string[] { "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "boolean", "boolean", "boolean", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeSu = new string[] { "boolean", "boolean", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeEeprom = new string[] { "boolean" };
        static string[] ADataType_DeviceTypeMailbox = new string[] { "boolean", "boolean" };
        /// <summary>
        /// Among the device CoE flags, index 5 (EdsFile) is the only string and index 6
        /// (DS402Channels) the only int.
        /// </summary>
        static string[] ADataType_DeviceTypeMailboxCoE = new string[] { "boolean", "boolean", "boolean", "boolean", "boolean", "string", "int", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeMailboxCoEInitCmd = new string[] { "boolean", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeMailboxCoEInitCmdData = new string[] { "boolean" };
        static string[] ADataType_DeviceTypeDc = new string[] { "boolean", "boolean", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeDcOpModeCycleTimeSync = new string[] { "int" };
        /// <summary>
        /// Index 1 (Input) is boolean while its neighbours are int. Code that converts by position
        /// must switch on this tag rather than treat all four as numbers.
        /// </summary>
        static string[] ADataType_DeviceTypeDcOpModeShiftTimeSync = new string[] { "int", "boolean", "int", "int" };
        static string[] ADataType_DeviceTypeDcOpModeSm = new string[] { "int" };
        static string[] ADataType_DeviceTypeDcOpModeSmCycleTime = new string[] { "int" };
        static string[] ADataType_DeviceTypeDcOpModeSmShiftTime = new string[] { "int", "int" };
        static string[] ADataType_DeviceTypeDcOpModeSmPdo = new string[] { "int" };
        static string[] ADataType_DeviceTypeSlots = new string[] { "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "NMTOKEN", "boolean", "boolean" };
        static string[] ADataType_DeviceTypeSlotsModulePdoGroup = new string[] { "int", "HexDecValue", "HexDecValue" };
        static string[] ADataType_DiagnosticsTypeCauseRemedy = new string[] { "string" };
        static string[] ADataType_EepromTypeCategory = new string[] { "boolean" };
        static string[] ADataType_EntryTypeIndex = new string[] { "boolean", "boolean" };
        static string[] ADataType_EntryTypeDataType = new string[] { "string", "NMTOKEN" };
        static string[] ADataType_InfoTypeStateMachineBehavior = new string[] { "boolean", "boolean", "boolean", "boolean" };
        /// <summary>
        /// ModuleIdent is tagged HexDecValue, ModuleClass string, ModulePdoGroup int and
        /// SRA_ParamterSupported boolean.
        /// </summary>
        static string[] ADataType_ModuleTypeType = new string[] { "HexDecValue", "string", "int", "boolean" };
        static string[] ADataType_ModuleTypeMailboxCoE = new string[] { "boolean", "boolean", "boolean", "boolean", "boolean", "string", "boolean", "boolean" };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmd = new string[] { "boolean", "boolean" };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmdIndex = new string[] { "boolean", "boolean" };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmdIData = new string[] { "boolean" };
        /// <summary>
        /// The only attribute tag spelled integer. CDataType_ArrayInfoType uses the same spelling
        /// for child elements.
        /// </summary>
        static string[] ADataType_NameType = new string[] { "integer" };
        static string[] ADataType_ObjectTypeIndex = new string[] { "boolean", "boolean", "boolean" };
        /// <summary>
        /// Trace for PdoType: Name[6] is OSFac and Datatype[6] is int, while Name[10]
        /// (OverwrittenByModule) pairs with boolean.
        /// </summary>
        static string[] ADataType_PdoType = new string[] { "boolean", "boolean", "boolean", "int", "int", "int", "int", "int", "int", "int", "boolean", "boolean" };
        static string[] ADataType_PdoTypeIndex = new string[] { "boolean", "boolean" };
        static string[] ADataType_PdoTypeExclude = new string[] { "boolean", "boolean" };
        static string[] ADataType_PdoTypeEntry = new string[] { "boolean" };
        static string[] ADataType_ProfileTypeChannelInfo = new string[] { "boolean" };
        /// <summary>
        /// Seven HexDecValue tags followed by NMTOKEN, one for each of the eight Slot attributes.
        /// </summary>
        static string[] ADataType_SlotType = new string[] { "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "NMTOKEN" };
        static string[] ADataType_SlotTypeModuleIdent = new string[] { "HexDecValue" };
        /// <summary>
        /// Closes the attribute-tag tables. VendorType's UniqueName is a plain string.
        /// </summary>
        static string[] ADataType_VendorType = new string[] { "string" };
        /// <summary>
        /// Child element name tables start here. Each Content_* array lists the children one node
        /// kind may hold, in the order used by its CDataType_* twin and by the Value and Count
        /// arrays of every ContentS built from it. The root lists InfoReference, Vendor and
        /// Descriptions. Only InfoReference has a scalar tag; the other two are held by nested
        /// members of EtherCATInfoS.
        /// </summary>
        static string[] Content_EtherCATInfo = new string[] { "InfoReference", "Vendor", "Descriptions" };
        /// <summary>
        /// The child names here are plural. DescriptionsS stores them in fields named Group, Device
        /// and Module, so any lookup by name has to map between the two forms.
        /// </summary>
        static string[] Content_Descriptions = new string[] { "Groups", "Devices", "Modules" };
        static string[] Content_ArrayInfoType = new string[] { "LBound", "Elements" };
        /// <summary>
        /// Nine DataType children. ArrayInfo, SubItem, EnumInfo and Properties are tagged -- and
        /// held by array fields of DataTypeTypeS. Comment has both a string tag here and a
        /// NameTypeS[] field.
        /// </summary>
        static string[] Content_DataTypeType = new string[] { "Index", "Name", "BaseType", "Comment", "BitSize", "ArrayInfo", "SubItem", "EnumInfo", "Properties" };
        static string[] Content_DataTypeTypeProperties = new string[] { "Property" };
        /// <summary>
        /// Twenty-four device children. DeviceTypeS.ContentS sizes Value and Count to 24 from this
        /// array, so index 23 is VendorSpecific.
        /// </summary>
        static string[] Content_DeviceType = new string[] { "Type", "HideType", "AlternativeType", "SubDevice", "Name", "Comment", "URL", "Info", "GroupType", "Profile", "Fmmu", "Sm", "Su", "RxPdo", "TxPdo", "Mailbox", "Dc", "Slots", "ESC", "Eeprom", "Image16x14", "ImageFile16x14", "ImageData16x14", "VendorSpecific" };
        static string[] Content_DeviceTypeMailboxCoE = new string[] { "Object", "InitCmd" };
        /// <summary>
        /// CoE Object children. Here Index and SubIndex are tagged int, while the InitCmd tables
        /// tag the same names HexDecValue.
        /// </summary>
        static string[] Content_DeviceTypeMailboxCoEObject = new string[] { "Index", "SubIndex", "Data", "Comment" };
        static string[] Content_DeviceTypeMailboxCoEInitCmd = new string[] { "Transition", "Index", "SubIndex", "Data", "Comment" };
        static string[] Content_DeviceTypeDc = new string[] { "OpMode", "VendorSpecific" };
        /// <summary>
        /// OpMode children. CycleTimeSync0 (index 3) through ShiftTimeSync1 (index 6) have
        /// int-tagged text slots here and also nested classes that hold their attributes.
        /// </summary>
        static string[] Content_DeviceTypeDcOpMode = new string[] { "Name", "Desc", "AssignActivate", "CycleTimeSync0", "ShiftTimeSync0", "CycleTimeSync1", "ShiftTimeSync1", "Sm", "VendorSpecific" };
        static string[] Content_DeviceTypeDcOpModeSm = new string[] { "SyncType", "CycleTime", "ShiftTime", "Pdo" };
        static string[] Content_DeviceTypeSlots = new string[] { "Slot", "ModulePdoGroup", "SlotSelections" };
        static string[] Content_DeviceTypeSlotsSlotSelections = new string[] { "Name", "ModuleIdent" };
        static string[] Content_DeviceTypeESC = new string[] { "Reg0108", "Reg0400", "Reg0410", "Reg0420", "VendorSpecific" };
        /// <summary>
        /// Diagnostics children. All four are tagged -- and held as arrays on DiagnosticsTypeS.
        /// </summary>
        static string[] Content_DiagnosticsType = new string[] { "DiagReset", "DiagReaction", "DiagType", "DiagMessage" };
        /// <summary>
        /// Eight DiagMessage children. Flags (index 3) and CauseRemedy (index 4) are the --
        /// positions with nested classes; the others are text, and several also have NameTypeS[]
        /// fields.
        /// </summary>
        static string[] Content_DiagnosticsTypeDiagMessage = new string[] { "TextId", "MessageText", "Description", "Flags","CauseRemedy", "Info", "Hint", "URL" };
        static string[] Content_DiagnosticsTypeDiagMessageFlags = new string[] { "DiagClass", "DiagReset", "DiagReaction", "DiagType" };
        static string[] Content_DiagnosticsTypeDiagMessageCauseRemedy = new string[] { "Cause", "Remedy" };
        static string[] Content_DictionaryType = new string[] { "UnitTypes", "DataTypes", "Objects" };
        static string[] Content_EepromType = new string[] { "Data", "ByteSize", "ConfigData", "BootStrap", "Category", "VendorSpecific" };
        /// <summary>
        /// Eeprom Category children: CatNo int, Data hexBinary, DataString string, and DataUINT and
        /// DataUDINT int.
        /// </summary>
        static string[] Content_EepromTypeCategory = new string[] { "CatNo", "Data", "DataString", "DataUINT", "DataUDINT" };
        static string[] Content_EntryType = new string[] { "Index", "SubIndex", "BitLen", "Name", "Comment", "DataType" };
        static string[] Content_EnumInfoType = new string[] { "Text", "Enum", "Comment" };
        static string[] Content_GroupType = new string[] { "Type", "Name", "Comment", "Image16x14", "ImageFile16x14", "ImageData16x14", "VendorSpecific" };
        /// <summary>
        /// Eleven InfoType children. The first seven are structured (--); then
        /// StationAliasSupported is NMTOKEN, IdentificationAdo HexDecValue and IdentificationReg134
        /// boolean, and DeviceFeature is structured.
        /// </summary>
        static string[] Content_InfoType = new string[] { "Electrical", "StateMachine", "Mailbox", "EtherCATController","Port", "ExecutionUnit", "VendorSpecific", "StationAliasSupported", "IdentificationAdo", "IdentificationReg134", "DeviceFeature" };
        static string[] Content_InfoTypeElectrical = new string[] { "EBusCurrent" };
        static string[] Content_InfoTypeStateMachine = new string[] { "Timeout", "Behavior" };
        static string[] Content_InfoTypeStateMachineTimeout = new string[] { "PreopTimeout", "SafeopOpTimeout", "BackToInitTimeout", "BackToSafeopTimeout" };
        static string[] Content_InfoTypeMailbox = new string[] { "Timeout" };
        static string[] Content_InfoTypeMailboxTimeout = new string[] { "RequestTimeout", "ResponseTimeout" };
        static string[] Content_InfoTypeEtherCATController = new string[] { "DpramSize", "SmCount", "FmmuCount" };
        static string[] Content_InfoTypePort = new string[] { "Type", "Connector", "Label", "RxDelay", "TxDelay", "PhysicalPhyAddr" };
        static string[] Content_InfoTypeExecutionUnit = new string[] { "Type", "RxDelay", "TxDelay" };
        static string[] Content_InfoTypeDeviceFeature = new string[] { "Name", "Value", "Description", "Register" };
        static string[] Content_InfoTypeDeviceFeatureRegister = new string[] { "StartAddress", "Length", "BitMask" };
        static string[] Content_VendorType = new string[] { "Id", "Name", "Comment", "URL", "DescriptionURL", "Image16x14", "ImageData16x14", "ImageFile16x14", "VendorSpecific" };
        /// <summary>
        /// Twelve module children. RxPdo through Profile, indices 2 to 6, are the structured
        /// positions in CDataType_ModuleType.
        /// </summary>
        static string[] Content_ModuleType = new string[] { "Type", "Name", "RxPdo", "TxPdo", "SafetyParaMapping", "Mailbox", "Profile", "DcOpModeName","Image16x14", "ImageFile16x14", "ImageData16x14", "VendorSpecific" };
        static string[] Content_ModuleTypeMailboxCoEInitCmd = new string[] { "Transition", "Index", "SubIndex", "Data", "Comment" };
        /// <summary>
        /// Nine Object Info children. SubItem, at index 7, is the structured one and is held by
        /// ObjectInfoTypeS.SubItem.
        /// </summary>
        static string[] Content_ObjectInfoType = new string[] { "DefaultString", "MinData", "MaxData", "DefaultData", "MinValue", "MaxValue", "DefaultValue", "SubItem", "Unit" };
        static string[] Content_ObjectInfoTypeSubItem = new string[] { "Name", "Info" };
        static string[] Content_ObjectInfoTypeSubItemInfo = new string[] { "DefaultString", "MinData", "MaxData", "DefaultData", "MinValue", "MaxValue", "DefaultValue", "Unit" };
        /// <summary>
        /// Nine Object children. Info, Flags, Properties and Xml, at indices 5 to 8, are
        /// structured.
        /// </summary>
        static string[] Content_ObjectType = new string[] { "Index", "Name", "Comment", "Type", "BitSize", "Info", "Flags", "Properties", "Xml" };
        /// <summary>
        /// Nine flag children. Access, at index 0, is held by the embedded AccessTypeS rather than
        /// by a Value slot.
        /// </summary>
        static string[] Content_ObjectTypeFlags = new string[] { "Access", "Category", "PdoMapping", "SafetyMapping", "Attribute", "Transition", "SdoAccess", "Backup", "Setting" };
        /// <summary>
        /// Pdo children: Index (HexDecValue), Name, Exclude (HexDecValue), Entry (--) and
        /// ExcludedSm (int). ExcludedSm is also a string[] on PdoTypeS, so more than one value can
        /// be kept.
        /// </summary>
        static string[] Content_PdoType = new string[] { "Index", "Name", "Exclude", "Entry", "ExcludedSm" };
        static string[] Content_ProfileType = new string[] { "ProfileNo", "AddInfo", "ChannelCount", "ChannelInfo", "DictionaryFile", "Dictionary", "DiagFile", "DiagMessages", "VendorSpecific" };
        static string[] Content_ProfileTypeChannelInfo = new string[] { "ProfileNo", "AddInfo", "DisplayName" };
        static string[] Content_PropertyType = new string[] { "Name", "Value", "Desc" };
        static string[] Content_SlotType = new string[] { "Name", "ModuleIdent", "ModuleClass", "Image16x14", "ImageFile16x14", "ImageData16x14" };
        static string[] Content_SlotTypeModuleClass = new string[] { "Class", "VendorId", "Name", "Image16x14", "ImageFile16x14", "ImageData16x14" };
        /// <summary>
        /// Fifteen SubItem children. The last three, Flags, Property and Xml, are structured
        /// positions; Flags and Property also have members on SubItemTypeS.
        /// </summary>
        static string[] Content_SubItemType = new string[] { "SubIdx", "Name", "DisplayName", "Type", "Comment", "BitSize", "BitOffs", "DafaultString", "DefaultData", "MinValue", "MaxValue", "DefaultValue", "Flags", "Property", "Xml" };
        static string[] Content_SubItemTypeFlags = new string[] { "Access", "Category", "PdoMapping", "SafetyMapping", "Attribute", "Backup", "Setting" };
        /// <summary>
        /// Final child-name table, for UnitTypeTypeS, which keeps all four children as text in
        /// Value.
        /// </summary>
        static string[] Content_UnitTypeType = new string[] { "NotationIndex", "Index", "Name", "Symbol" };
        #endregion
        #region CDataType_
        /// <summary>
        /// Child datatype tags, matched by index to the Content_* table with the same suffix.
        /// Besides the attribute tags they use hexBinary for raw byte text and -- for children that
        /// are not a single scalar. The root's ContentS has no Value array, so it keeps only these
        /// tags and a Count per child.
        /// </summary>
        static string[] CDataType_EtherCATInfo = new string[] { "string", "--", "--" };
        static string[] CDataType_Descriptions = new string[] { "--", "--", "--" };
        /// <summary>
        /// Both ArrayInfo children, LBound and Elements, use the integer tag.
        /// </summary>
        static string[] CDataType_ArrayInfoType = new string[] { "integer", "integer" };
        /// <summary>
        /// DataType children: Index is HexDecValue, Name, BaseType and Comment are string, BitSize
        /// is int, and the last four are structured.
        /// </summary>
        static string[] CDataType_DataTypeType = new string[] { "HexDecValue", "string", "string", "string", "int", "--", "--", "--", "--" };
        static string[] CDataType_DataTypeTypeProperties = new string[] { "--" };
        /// <summary>
        /// Trace for a device: index 7 (Info) is --, matching the InfoTypeS member created with the
        /// device. Index 22 (ImageData16x14) is hexBinary. Index 4 (Name) is string even though
        /// DeviceTypeS also keeps Name as NameTypeS[].
        /// </summary>
        static string[] CDataType_DeviceType = new string[] { "string", "string", "string", "string", "string", "string", "string", "--", "string", "--", "string", "string", "string", "--", "--", "--", "--", "--", "--", "--", "string", "string", "hexBinary", "--" };
        static string[] CDataType_DeviceTypeMailboxCoE = new string[] { "--", "--" };
        /// <summary>
        /// CoE Object children: Data is hexBinary and Comment is string.
        /// </summary>
        static string[] CDataType_DeviceTypeMailboxCoEObject = new string[] { "int", "int", "hexBinary", "string" };
        static string[] CDataType_DeviceTypeMailboxCoEInitCmd = new string[] { "NMTOKEN", "HexDecValue", "HexDecValue", "hexBinary", "string" };
        static string[] CDataType_DeviceTypeDc = new string[] { "--", "--" };
        /// <summary>
        /// OpMode children: AssignActivate is HexDecValue, the four sync times are int, and Sm and
        /// VendorSpecific are structured.
        /// </summary>
        static string[] CDataType_DeviceTypeDcOpMode = new string[] { "string", "string", "HexDecValue", "int", "int", "int", "int", "--", "--" };
        static string[] CDataType_DeviceTypeDcOpModeSm = new string[] { "int", "int", "int", "HexDecValue" };
        static string[] CDataType_DeviceTypeSlots = new string[] { "--", "string", "--" };
        static string[] CDataType_DeviceTypeSlotsSlotSelections = new string[] { "string", "HexDecValue" };
        /// <summary>
        /// ESC register children Reg0108 to Reg0420 are HexDecValue; VendorSpecific is structured.
        /// </summary>
        static string[] CDataType_DeviceTypeESC = new string[] { "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue", "--" };
        static string[] CDataType_DiagnosticsType = new string[] { "--", "--", "--", "--" };
        static string[] CDataType_DiagnosticsTypeDiagMessage = new string[] { "HexDecValue", "string", "string", "--", "--", "string", "string", "string" };
        static string[] CDataType_DiagnosticsTypeDiagMessageFlags = new string[] { "NMTOKEN", "int", "int", "int" };
        static string[] CDataType_DiagnosticsTypeDiagMessageCauseRemedy = new string[] { "string", "string" };
        static string[] CDataType_DictionaryType = new string[] { "--", "--", "--" };
        /// <summary>
        /// Eeprom children: Data, ConfigData and BootStrap are hexBinary, ByteSize is int, and
        /// Category and VendorSpecific are structured.
        /// </summary>
        static string[] CDataType_EepromType = new string[] { "hexBinary", "int", "hexBinary", "hexBinary", "--", "--" };
        static string[] CDataType_EepromTypeCategory = new string[] { "int", "hexBinary", "string", "int", "int" };
        /// <summary>
        /// Entry children: Index and SubIndex are HexDecValue and BitLen is int. DataType is string
        /// here, while its attributes live on EntryS.DataTypeS.
        /// </summary>
        static string[] CDataType_EntryType = new string[] { "HexDecValue", "HexDecValue", "int", "string", "string", "string" };
        static string[] CDataType_EnumInfoType = new string[] { "string", "int", "string" };
        static string[] CDataType_GroupType = new string[] { "string", "string", "string", "string", "string", "hexBinary", "--" };
        /// <summary>
        /// One tag per InfoType child, in the order of Content_InfoType.
        /// </summary>
        static string[] CDataType_InfoType = new string[] { "--", "--", "--", "--", "--", "--", "--", "NMTOKEN", "HexDecValue", "boolean", "--" };
        static string[] CDataType_InfoTypeElectrical = new string[] { "int" };
        static string[] CDataType_InfoTypeStateMachine = new string[] { "--", "--" };
        static string[] CDataType_InfoTypeStateMachineTimeout = new string[] { "int", "int", "int", "int" };
        static string[] CDataType_InfoTypeMailbox = new string[] { "--" };
        static string[] CDataType_InfoTypeMailboxTimeout = new string[] { "int", "int" };
        static string[] CDataType_InfoTypeEtherCATController = new string[] { "int", "int", "int" };
        static string[] CDataType_InfoTypePort = new string[] { "NMTOKEN", "string", "string", "int", "int", "int" };
        static string[] CDataType_InfoTypeExecutionUnit = new string[] { "NMTOKEN", "int", "int" };
        static string[] CDataType_InfoTypeDeviceFeature = new string[] { "string", "string", "string", "--" };
        static string[] CDataType_InfoTypeDeviceFeatureRegister = new string[] { "int", "int", "HexDecValue" };
        static string[] CDataType_VendorType = new string[] { "HexDecValue", "string", "string", "string", "string", "string", "string", "hexBinary", "--" };
        static string[] CDataType_ModuleType = new string[] { "string", "string", "--", "--", "--","--", "--", "string", "string", "string", "hexBinary", "--" };
        static string[] CDataType_ModuleTypeMailboxCoEInitCmd = new string[] { "NMTOKEN", "HexDecValue", "HexDecValue", "hexBinary", "string" };
        /// <summary>
        /// Object Info children: MinData, MaxData and DefaultData are hexBinary, while MinValue,
        /// MaxValue, DefaultValue and Unit are HexDecValue. The Data and Value forms of the same
        /// limit therefore use different encodings.
        /// </summary>
        static string[] CDataType_ObjectInfoType = new string[] { "string", "hexBinary", "hexBinary", "hexBinary", "HexDecValue", "HexDecValue", "HexDecValue", "--", "HexDecValue" };
        static string[] CDataType_ObjectInfoTypeSubItem = new string[] { "string", "--" };
        static string[] CDataType_ObjectInfoTypeSubItemInfo = new string[] { "string", "hexBinary", "hexBinary", "hexBinary", "HexDecValue", "HexDecValue", "HexDecValue", "HexDecValue" };
        static string[] CDataType_ObjectType = new string[] { "HexDecValue", "string", "string", "string", "int", "--", "--", "--", "--" };
        /// <summary>
        /// Access at index 0 is -- because the nested AccessTypeS holds it. Attribute is
        /// HexDecValue, and Backup and Setting are int.
        /// </summary>
        static string[] CDataType_ObjectTypeFlags = new string[] { "--", "NMTOKEN", "NMTOKEN", "NMTOKEN", "HexDecValue", "NMTOKEN", "NMTOKEN", "int", "int" };
        static string[] CDataType_PdoType = new string[] { "HexDecValue", "string", "HexDecValue", "--", "int" };
        static string[] CDataType_ProfileType = new string[] { "int", "int", "int", "--", "string", "--", "string", "--", "--" };
        static string[] CDataType_ProfileTypeChannelInfo = new string[] { "int", "int", "string" };
        static string[] CDataType_PropertyType = new string[] { "string", "string", "string" };
        static string[] CDataType_SlotType = new string[] { "string", "HexDecValue", "--", "string", "string", "hexBinary" };
        static string[] CDataType_SlotTypeModuleClass = new string[] { "string", "HexDecValue", "string", "string", "string", "hexBinary" };
        /// <summary>
        /// SubItem children: SubIdx and the three Min/Max/Default values are HexDecValue, BitSize
        /// and BitOffs are int, and the last three are structured.
        /// </summary>
        static string[] CDataType_SubItemType = new string[] { "HexDecValue", "string", "string", "string", "string", "int", "int", "string", "hexBinary", "HexDecValue", "HexDecValue", "HexDecValue", "--", "--", "--" };
        static string[] CDataType_SubItemTypeFlags = new string[] { "--", "NMTOKEN", "NMTOKEN", "NMTOKEN", "HexDecValue", "int", "int" };
        /// <summary>
        /// Unit type children: NotationIndex and Index are HexDecValue, Name and Symbol string.
        /// </summary>
        static string[] CDataType_UnitTypeType = new string[] { "HexDecValue", "HexDecValue", "string", "string" };
        #endregion
        #region EtherCATInfoS
        /// <summary>
        /// Root node. Attributes and Content are built with it, but InfoReference, Vendor and
        /// Descriptions start null, so a freshly constructed root holds only empty slots.
        /// </summary>
        internal class EtherCATInfoS
        {
            public EtherCATInfoS() { }
            /// <summary>
            /// Holds the Version slot; Value[0] is null until set.
            /// </summary>
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                /// <summary>
                /// Name and Datatype are given the shared static arrays, not copies, so writing
                /// into Name[i] through any instance would change the table for every node. Value
                /// is a new array for each instance, sized from Name so each name owns one slot.
                /// </summary>
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Child-name bookkeeping for the root: names, tags and counts.
            /// </summary>
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal int[] Count;
                internal string[] Datatype;
                /// <summary>
                /// No Value array here, because the root's children are stored in other members.
                /// Only a Count per child name is kept, all zero at construction.
                /// </summary>
                internal ContentS()
                {
                    Name = Content_EtherCATInfo;
                    Datatype = CDataType_EtherCATInfo;
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Text of InfoReference children, kept as an array so more than one can be stored.
            /// Null until assigned.
            /// </summary>
            internal string[] InfoReference;
            internal VendorS Vendor;
            /// <summary>
            /// Wrapper that holds the Vendor element's own FileVersion attribute plus a VendorTypeS
            /// with the vendor's data. Both are created with the wrapper.
            /// </summary>
            internal class VendorS
            {
                internal AttributesS Attributes = new AttributesS();
                /// <summary>
                /// Vendor data node. It is separate from the wrapper's attributes, so FileVersion
                /// and UniqueName sit in different AttributesS objects.
                /// </summary>
                internal VendorTypeS Vendor = new VendorTypeS();
                public VendorS() { }
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_Vendor;
                        Datatype = ADataType_Vendor;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Null until assigned. Groups, devices and modules all hang from it.
            /// </summary>
            internal DescriptionsS Descriptions;
            /// <summary>
            /// Container for device groups, devices and modules.
            /// </summary>
            internal class DescriptionsS
            {
                public DescriptionsS() { }
                /// <summary>
                /// Group and Module are arrays, but Device is a single DeviceTypeS, so this tree
                /// holds one device. All three are null until assigned.
                /// </summary>
                internal GroupTypeS[] Group;
                internal DeviceTypeS Device;
                internal ModuleTypeS[] Module;
                /// <summary>
                /// Holds only names and tags, unlike most ContentS classes.
                /// </summary>
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    /// <summary>
                    /// Descriptions has no scalar children, so no Value or Count array is created.
                    /// </summary>
                    internal ContentS()
                    {
                        Name = Content_Descriptions;
                        Datatype = CDataType_Descriptions;
                    }
                }
            }
        }
        #endregion

        #region AccessTypeS
        /// <summary>
        /// Access node shared by object and sub-item flags. It holds only the read and write
        /// restriction attributes.
        /// </summary>
        internal class AccessTypeS
        {
            public AccessTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_AccessType;
                    Datatype = ADataType_AccessType;
                    Value = new string[Name.Length];
                }
            }
        }
        #endregion
        #region ArrayInfoTypeS
        /// <summary>
        /// Array bounds of a data type: LBound and Elements text go in Value[0] and Value[1].
        /// </summary>
        internal class ArrayInfoTypeS
        {
            public ArrayInfoTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ArrayInfoType;
                    Datatype = CDataType_ArrayInfoType;
                    Value = new string[Name.Length];
                }
            }
        }
        #endregion
        #region DataTypeTypeS
        /// <summary>
        /// One data type definition. Scalar children live in Content.Value by index; repeated or
        /// structured children go into the arrays below, which stay null until assigned.
        /// </summary>
        internal class DataTypeTypeS
        {
            public DataTypeTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DataTypeType;
                    Datatype = CDataType_DataTypeType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Repeated children of a data type. Each array is null until assigned, so loops over
            /// them need a null check first.
            /// </summary>
            internal NameTypeS[] Comment;
            internal ArrayInfoTypeS[] ArrayInfo;
            internal SubItemTypeS[] SubItem;
            internal EnumInfoTypeS[] EnumInfo;
            internal PropertyTypeS[] Property;
        }
        #endregion
        #region DeviceTypeS
        /// <summary>
        /// One device. Attributes and Content index into the device tables. Type, Info, Mailbox,
        /// Dc, Slots, ESC and Eeprom are created with the device; repeated children are arrays left
        /// null. Constructing a DeviceTypeS therefore allocates a large subtree of empty slots.
        /// </summary>
        internal class DeviceTypeS
        {
            public DeviceTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Device;
                    Datatype = ADataType_Device;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Value and Count both get 24 slots. Count holds one int per child name and starts at
            /// zero.
            /// </summary>
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DeviceType;
                    Datatype = CDataType_DeviceType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Type is created with the device, giving eleven empty attribute slots even when a
            /// device sets none of them.
            /// </summary>
            internal TypeS Type = new TypeS();
            internal class TypeS
            {
                public TypeS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeType;
                        Datatype = ADataType_DeviceTypeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Repeated children are null rather than empty arrays until assigned, so loops must
            /// check for null first.
            /// </summary>
            internal HideTypeS[] HideType;
            internal class HideTypeS
            {
                public HideTypeS() { }
                /// <summary>
                /// Title is a plain string next to the attribute slots and is null by default.
                /// </summary>
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeHideType;
                        Datatype = ADataType_DeviceTypeHideType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// AlternativeType entries, each with ProductCode and RevisionNo slots.
            /// </summary>
            internal AlternativeTypeS[] AlternativeType;
            internal class AlternativeTypeS
            {
                public AlternativeTypeS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeAlternativeType;
                        Datatype = ADataType_DeviceTypeAlternativeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// SubDevice entries, each with four attribute slots including PreviousDevice and
            /// PreviousPortNo.
            /// </summary>
            internal SubDeviceS[] SubDevice;
            internal class SubDeviceS
            {
                public SubDeviceS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeSubDevice;
                        Datatype = ADataType_DeviceTypeSubDevice;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Localized text arrays. ConcatNameArray can join any of them into one space-separated
            /// string.
            /// </summary>
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal NameTypeS[] URL;
            /// <summary>
            /// Info is created with the device and at once creates Electrical, StateMachine,
            /// Mailbox and EtherCATController subnodes. Port, ExecutionUnit and DeviceFeature stay
            /// null.
            /// </summary>
            internal InfoTypeS Info = new InfoTypeS();
            internal ProfileTypeS[] Profile;
            internal FmmuS[] Fmmu;
            internal class FmmuS
            {
                public FmmuS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeFmmu;
                        Datatype = ADataType_DeviceTypeFmmu;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// SyncManager entries in stored order, each with eleven attribute slots.
            /// </summary>
            internal SmS[] Sm;
            internal class SmS
            {
                public SmS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeSm;
                        Datatype = ADataType_DeviceTypeSm;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal SuS[] Su;
            internal class SuS
            {
                public SuS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeSu;
                        Datatype = ADataType_DeviceTypeSu;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Receive and transmit PDO lists. Both use PdoTypeS, so they share one layout and
            /// differ only in the field that holds them.
            /// </summary>
            internal PdoTypeS[] RxPdo;
            internal PdoTypeS[] TxPdo;
            /// <summary>
            /// Mailbox is created with the device, together with its CoE subnode. The protocol
            /// flags below start false.
            /// </summary>
            internal MailboxS Mailbox = new MailboxS();
            internal class MailboxS
            {
                public MailboxS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeMailbox;
                        Datatype = ADataType_DeviceTypeMailbox;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Plain bool flags, one per mailbox protocol, false by default. Unlike the other
                /// members, they are not held as strings in a Value array.
                /// </summary>
                internal bool Enable_AoE;
                internal bool Enable_EoE;
                internal bool Enable_CoE;
                internal bool Enable_FoE;
                internal bool Enable_SoE;
                internal bool Enable_VoE;
                /// <summary>
                /// CoE subnode with nine attribute slots, two content slots, and Object and InitCmd
                /// arrays that start null.
                /// </summary>
                internal CoES CoE = new CoES();
                internal class CoES
                {
                    public CoES() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_DeviceTypeMailboxCoE;
                            Datatype = ADataType_DeviceTypeMailboxCoE;
                            Value = new string[Name.Length];
                        }
                    }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeMailboxCoE;
                            Datatype = CDataType_DeviceTypeMailboxCoE;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                    /// <summary>
                    /// CoE Object entries, each with four text slots (Index, SubIndex, Data,
                    /// Comment). Null until assigned.
                    /// </summary>
                    internal ObjectS[] Object;
                    internal class ObjectS
                    {
                        public ObjectS() { }
                        internal ContentS Content = new ContentS();
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeMailboxCoEObject;
                                Datatype = CDataType_DeviceTypeMailboxCoEObject;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// InitCmd entries. Each has its own attributes, content slots, Transition list
                    /// and Data node.
                    /// </summary>
                    internal InitCmdS[] InitCmd;
                    internal class InitCmdS
                    {
                        public InitCmdS() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeMailboxCoEInitCmd;
                                Datatype = ADataType_DeviceTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                            }
                        }
                        internal ContentS Content = new ContentS();
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeMailboxCoEInitCmd;
                                Datatype = CDataType_DeviceTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Transition text kept as an array so more than one value can be stored.
                        /// Null until assigned.
                        /// </summary>
                        internal string[] Transition;
                        /// <summary>
                        /// The Data node carries only the AdaptAutomatically attribute; the
                        /// command's own Data child has content slot 3.
                        /// </summary>
                        internal DataS Data = new DataS();
                        internal class DataS
                        {
                            public DataS() { }
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeMailboxCoEInitCmdData;
                                    Datatype = ADataType_DeviceTypeMailboxCoEInitCmdData;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Distributed-clock node, created with the device. OpMode stays null until assigned.
            /// </summary>
            internal DcS Dc = new DcS();
            internal class DcS
            {
                public DcS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeDc;
                        Datatype = ADataType_DeviceTypeDc;
                        Value = new string[Name.Length];
                    }
                }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeDc;
                        Datatype = CDataType_DeviceTypeDc;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// OpMode entries. Each new one creates four sync nodes; its Sm array starts null.
                /// </summary>
                internal OpModeS[] OpMode;
                internal class OpModeS
                {
                    public OpModeS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeDcOpMode;
                            Datatype = CDataType_DeviceTypeDcOpMode;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                    /// <summary>
                    /// Each OpMode creates four sync nodes. Each holds only attribute slots; the
                    /// times themselves have slots in the OpMode Content at indices 3 to 6.
                    /// </summary>
                    internal CycleTimeSync0S CycleTimeSync0 = new CycleTimeSync0S();
                    internal class CycleTimeSync0S
                    {
                        public CycleTimeSync0S() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeCycleTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeCycleTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    internal ShiftTimeSync0S ShiftTimeSync0 = new ShiftTimeSync0S();
                    internal class ShiftTimeSync0S
                    {
                        public ShiftTimeSync0S() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeShiftTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeShiftTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Built from the same static tables as CycleTimeSync0S, so both nodes share
                    /// one Name array instance.
                    /// </summary>
                    internal CycleTimeSync1S CycleTimeSync1 = new CycleTimeSync1S();
                    internal class CycleTimeSync1S
                    {
                        public CycleTimeSync1S() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeCycleTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeCycleTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    internal ShiftTimeSync1S ShiftTimeSync1 = new ShiftTimeSync1S();
                    internal class ShiftTimeSync1S
                    {
                        public ShiftTimeSync1S() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeShiftTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeShiftTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Sm inside an OpMode uses SmES, a class separate from DeviceTypeS.SmS, with a
                    /// single No attribute and its own content slots.
                    /// </summary>
                    internal SmES[] Sm;
                    internal class SmES
                    {
                        public SmES() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeSm;
                                Datatype = ADataType_DeviceTypeDcOpModeSm;
                                Value = new string[Name.Length];
                            }
                        }
                        internal ContentS Content = new ContentS();
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeDcOpModeSm;
                                Datatype = CDataType_DeviceTypeDcOpModeSm;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
                        internal CycleTimeS CycleTime = new CycleTimeS();
                        internal class CycleTimeS
                        {
                            public CycleTimeS() { }
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeDcOpModeSmCycleTime;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmCycleTime;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        internal ShiftTimeS ShiftTime = new ShiftTimeS();
                        internal class ShiftTimeS
                        {
                            public ShiftTimeS() { }
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeDcOpModeSmShiftTime;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmShiftTime;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        /// <summary>
                        /// Pdo references in the OpMode Sm. Each has a Title string and an OSFac
                        /// attribute.
                        /// </summary>
                        internal PdoS[] Pdo;
                        internal class PdoS
                        {
                            public PdoS() { }
                            internal string Title;
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeDcOpModeSmPdo;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmPdo;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Slots node, created with the device. Its Slot, ModulePdoGroup and SlotSelections
            /// arrays start null.
            /// </summary>
            internal SlotsS Slots = new SlotsS();
            internal class SlotsS
            {
                public SlotsS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeSlots;
                        Datatype = ADataType_DeviceTypeSlots;
                        Value = new string[Name.Length];
                    }
                }
                internal ContentS Content = new ContentS();
                /// <summary>
                /// Counts only. Slots content is stored in the arrays, so no Value array is made.
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeSlots;
                        Datatype = CDataType_DeviceTypeSlots;
                        Count = new int[Name.Length];
                    }
                }
                internal SlotTypeS[] Slot;
                internal ModulePdoGroupS[] ModulePdoGroup;
                internal class ModulePdoGroupS
                {
                    public ModulePdoGroupS() { }
                    internal string Title;
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_DeviceTypeSlotsModulePdoGroup;
                            Datatype = ADataType_DeviceTypeSlotsModulePdoGroup;
                            Value = new string[Name.Length];
                        }
                    }
                }
                /// <summary>
                /// SlotSelections entries with count-only content, like the Slots node.
                /// </summary>
                internal SlotSelectionsS[] SlotSelections;
                internal class SlotSelectionsS
                {
                    public SlotSelectionsS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeSlotsSlotSelections;
                            Datatype = CDataType_DeviceTypeSlotsSlotSelections;
                            Count = new int[Name.Length];
                        }
                    }
                    /// <summary>
                    /// SlotSelections keeps a single NameTypeS, created with it, and ModuleIdent as
                    /// raw strings, unlike SlotTypeS, which uses ModuleIdentS objects.
                    /// </summary>
                    internal NameTypeS Name = new NameTypeS();
                    internal string[] ModuleIdent;
                }
            }
            /// <summary>
            /// ESC register node: four register text slots plus VendorSpecific, all in
            /// Content.Value.
            /// </summary>
            internal ESCS ESC = new ESCS();
            internal class ESCS
            {
                public ESCS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeESC;
                        Datatype = CDataType_DeviceTypeESC;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Eeprom node with one AssignToPdi attribute and six content slots. Category entries
            /// go in the array.
            /// </summary>
            internal EepromS Eeprom = new EepromS();
            internal class EepromS
            {
                public EepromS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeEeprom;
                        Datatype = ADataType_DeviceTypeEeprom;
                        Value = new string[Name.Length];
                    }
                }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_EepromType;
                        Datatype = CDataType_EepromType;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// Category entries, each with PreserveOnlineData and five text slots. Null until
                /// assigned.
                /// </summary>
                internal CategoryS[] Category;
                internal class CategoryS
                {
                    public CategoryS() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_EepromTypeCategory;
                            Datatype = ADataType_EepromTypeCategory;
                            Value = new string[Name.Length];
                        }
                    }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_EepromTypeCategory;
                            Datatype = CDataType_EepromTypeCategory;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
        }
        #endregion
        #region DiagnosticsTypeS
        /// <summary>
        /// Diagnostics container, used by ProfileTypeS.DiagMessages. Every member except Content is
        /// an array that starts null.
        /// </summary>
        internal class DiagnosticsTypeS
        {
            public DiagnosticsTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DiagnosticsType;
                    Datatype = CDataType_DiagnosticsType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Reset, reaction and type lists reuse EnumInfoTypeS, so each entry has Text, Enum and
            /// Comment slots.
            /// </summary>
            internal EnumInfoTypeS[] DiagReset;
            internal EnumInfoTypeS[] DiagReaction;
            internal EnumInfoTypeS[] DiagType;
            internal DiagMessageS[] DiagMessage;
            internal class DiagMessageS
            {
                public DiagMessageS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DiagnosticsTypeDiagMessage;
                        Datatype = CDataType_DiagnosticsTypeDiagMessage;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// Flags is created with each message and holds four text slots: DiagClass,
                /// DiagReset, DiagReaction and DiagType.
                /// </summary>
                internal FlagsS Flags = new FlagsS();
                internal class FlagsS
                {
                    public FlagsS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DiagnosticsTypeDiagMessageFlags;
                            Datatype = CDataType_DiagnosticsTypeDiagMessageFlags;
                            Value = new string[Name.Length];
                        }
                    }
                }
                /// <summary>
                /// Cause and remedy pairs, each with an Idx attribute and Cause and Remedy text
                /// arrays.
                /// </summary>
                internal CauseRemedyS[] CauseRemedy;
                internal class CauseRemedyS
                {
                    public CauseRemedyS() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_DiagnosticsTypeCauseRemedy;
                            Datatype = ADataType_DiagnosticsTypeCauseRemedy;
                            Value = new string[Name.Length];
                        }
                    }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DiagnosticsTypeDiagMessageCauseRemedy;
                            Datatype = CDataType_DiagnosticsTypeDiagMessageCauseRemedy;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                    internal NameTypeS[] Cause;
                    internal NameTypeS[] Remedy;
                }
                /// <summary>
                /// Text children that can repeat are kept as NameTypeS arrays, each entry with its
                /// own LcId slot.
                /// </summary>
                internal NameTypeS[] MessageText;
                internal NameTypeS[] Description;
                internal NameTypeS[] Info;
                internal NameTypeS[] Hint;
                internal NameTypeS[] URL;
            }
        }
        #endregion
        #region DictionaryTypeS
        /// <summary>
        /// Dictionary of unit types, data types and objects, each held as an array that starts
        /// null.
        /// </summary>
        internal class DictionaryTypeS
        {
            public DictionaryTypeS() { }
            internal ContentS Content = new ContentS();
            /// <summary>
            /// Names and tags only; no Value or Count array.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DictionaryType;
                    Datatype = CDataType_DictionaryType;
                }
            }
            internal UnitTypeTypeS[] UnitType;
            internal DataTypeTypeS[] DataType;
            internal ObjectTypeS[] Object;
        }
        #endregion
        #region EnumInfoTypeS
        /// <summary>
        /// Enumeration entry: Text, Enum and Comment slots plus localized Text and Comment arrays.
        /// </summary>
        internal class EnumInfoTypeS
        {
            public EnumInfoTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_EnumInfoType;
                    Datatype = CDataType_EnumInfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal NameTypeS[] Text;
            internal NameTypeS[] Comment;
        }
        #endregion
        #region GroupTypeS
        /// <summary>
        /// One device group: a SortOrder attribute, seven content slots, and Name and Comment
        /// arrays.
        /// </summary>
        internal class GroupTypeS
        {
            public GroupTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Group;
                    Datatype = ADataType_Group;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_GroupType;
                    Datatype = CDataType_GroupType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
        }
        #endregion
        #region InfoTypeS
        /// <summary>
        /// Device info node. Electrical, StateMachine, Mailbox and EtherCATController are created
        /// with it; the repeated Port, ExecutionUnit and DeviceFeature arrays are not.
        /// </summary>
        internal class InfoTypeS
        {
            public InfoTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_InfoType;
                    Datatype = CDataType_InfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal ElectricalS Electrical = new ElectricalS();
            internal class ElectricalS
            {
                public ElectricalS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeElectrical;
                        Datatype = CDataType_InfoTypeElectrical;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// StateMachine creates Timeout and Behavior. Timeout holds four text slots and
            /// Behavior four boolean attribute slots.
            /// </summary>
            internal StateMachineS StateMachine = new StateMachineS();
            internal class StateMachineS
            {
                public StateMachineS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeStateMachine;
                        Datatype = CDataType_InfoTypeStateMachine;
                        Value = new string[Name.Length];
                    }
                }
                internal TimeoutS Timeout = new TimeoutS();
                internal class TimeoutS
                {
                    public TimeoutS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeStateMachineTimeout;
                            Datatype = CDataType_InfoTypeStateMachineTimeout;
                            Value = new string[Name.Length];
                        }
                    }
                }
                internal BehaviorS Behavior = new BehaviorS();
                internal class BehaviorS
                {
                    public BehaviorS() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_InfoTypeStateMachineBehavior;
                            Datatype = ADataType_InfoTypeStateMachineBehavior;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            internal MailboxS Mailbox = new MailboxS();
            internal class MailboxS
            {
                public MailboxS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeMailbox;
                        Datatype = CDataType_InfoTypeMailbox;
                        Value = new string[Name.Length];
                    }
                }
                internal TimeoutS Timeout = new TimeoutS();
                internal class TimeoutS
                {
                    public TimeoutS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeMailboxTimeout;
                            Datatype = CDataType_InfoTypeMailboxTimeout;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// DpramSize, SmCount and FmmuCount text slots, all tagged int.
            /// </summary>
            internal EtherCATControllerS EtherCATController = new EtherCATControllerS();
            internal class EtherCATControllerS
            {
                public EtherCATControllerS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeEtherCATController;
                        Datatype = CDataType_InfoTypeEtherCATController;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Port entries with six text slots each. Null until assigned.
            /// </summary>
            internal PortS[] Port;
            internal class PortS
            {
                public PortS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypePort;
                        Datatype = CDataType_InfoTypePort;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal ExecutionUnitS[] ExecutionUnit;
            internal class ExecutionUnitS
            {
                public ExecutionUnitS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeExecutionUnit;
                        Datatype = CDataType_InfoTypeExecutionUnit;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// DeviceFeature entries. Each holds a Register array that also starts null.
            /// </summary>
            internal DeviceFeatureS[] DeviceFeature;
            internal class DeviceFeatureS
            {
                public DeviceFeatureS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeDeviceFeature;
                        Datatype = CDataType_InfoTypeDeviceFeature;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// Register entries with StartAddress, Length and BitMask text slots.
                /// </summary>
                internal RegisterS[] Register;
                internal class RegisterS
                {
                    public RegisterS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeDeviceFeatureRegister;
                            Datatype = CDataType_InfoTypeDeviceFeatureRegister;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
        }
        #endregion
        #region ModuleTypeS
        /// <summary>
        /// One module. It follows part of DeviceTypeS but has a module-level Type, a Mailbox
        /// reduced to CoE, an extra SafetyParaMapping list, and a single Profile instead of an
        /// array.
        /// </summary>
        internal class ModuleTypeS
        {
            public ModuleTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Module;
                    Datatype = ADataType_Module;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ModuleType;
                    Datatype = CDataType_ModuleType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal TypeS Type = new TypeS();
            internal class TypeS
            {
                public TypeS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_ModuleTypeType;
                        Datatype = ADataType_ModuleTypeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal NameTypeS[] Name;
            internal PdoTypeS[] RxPdo;
            internal PdoTypeS[] TxPdo;
            /// <summary>
            /// Safety parameter mapping reuses PdoTypeS, so it carries the full twelve PDO
            /// attribute slots.
            /// </summary>
            internal PdoTypeS[] SafetyParaMapping;
            internal MailboxS Mailbox = new MailboxS();
            internal class MailboxS
            {
                public MailboxS() { }
                internal CoES CoE = new CoES();
                internal class CoES
                {
                    public CoES() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_ModuleTypeMailboxCoE;
                            Datatype = ADataType_ModuleTypeMailboxCoE;
                            Value = new string[Name.Length];
                        }
                    }
                    /// <summary>
                    /// Module InitCmd entries, which differ from device ones by an extra Index
                    /// node.
                    /// </summary>
                    internal InitCmdS[] InitCmd;
                    internal class InitCmdS
                    {
                        public InitCmdS() { }
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_ModuleTypeMailboxCoEInitCmd;
                                Datatype = ADataType_ModuleTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                            }
                        }
                        internal ContentS Content = new ContentS();
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_ModuleTypeMailboxCoEInitCmd;
                                Datatype = CDataType_ModuleTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
                        internal string[] Transition;
                        /// <summary>
                        /// The Index node adds DependOnSlot and DependOnSlotGroup attributes to the
                        /// command's Index child.
                        /// </summary>
                        internal IndexS Index = new IndexS();
                        internal class IndexS
                        {
                            public IndexS() { }
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_ModuleTypeMailboxCoEInitCmdIndex;
                                    Datatype = ADataType_ModuleTypeMailboxCoEInitCmdIndex;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        /// <summary>
                        /// Module InitCmd Data reuses the device-level Data tables, so an edit to
                        /// Attributes_DeviceTypeMailboxCoEInitCmdData changes both device and
                        /// module commands.
                        /// </summary>
                        internal DataS Data = new DataS();
                        internal class DataS
                        {
                            public DataS() { }
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeMailboxCoEInitCmdData;
                                    Datatype = ADataType_DeviceTypeMailboxCoEInitCmdData;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Profile is a single instance created with the module, whereas DeviceTypeS keeps an
            /// array. Its creation also builds an empty Dictionary and DiagMessages subtree.
            /// </summary>
            internal ProfileTypeS Profile = new ProfileTypeS();
        }
        #endregion
        #region NameTypeS
        /// <summary>
        /// Localized text node. Title is the string that ConcatNameArray reads, and LcId is the
        /// only attribute. Used for Name, Comment, URL and similar repeated fields.
        /// </summary>
        internal class NameTypeS
        {
            public NameTypeS() { }
            internal string Title;
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_NameType;
                    Datatype = ADataType_NameType;
                    Value = new string[Name.Length];
                }
            }
        }
        #endregion

        #region ObjectInfoTypeS
        internal class ObjectInfoTypeS
        {
            public ObjectInfoTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ObjectInfoType;
                    Datatype = CDataType_ObjectInfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Sub-item entries of an object's Info, each with Name and Info slots. Null until
            /// assigned.
            /// </summary>
            internal SubItemS[] SubItem;
            internal class SubItemS
            {
                public SubItemS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ObjectInfoTypeSubItem;
                        Datatype = CDataType_ObjectInfoTypeSubItem;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Inside SubItemS this name resolves to the nested ObjectInfoTypeS just below, not
                /// the top-level one. It uses the sub-item Info tables: eight children and no
                /// SubItem array.
                /// </summary>
                internal ObjectInfoTypeS Info = new ObjectInfoTypeS();
                internal class ObjectInfoTypeS
                {
                    public ObjectInfoTypeS() { }
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_ObjectInfoTypeSubItemInfo;
                            Datatype = CDataType_ObjectInfoTypeSubItemInfo;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
        }
        #endregion
        #region ObjectTypeS
        /// <summary>
        /// One dictionary object, with index attributes, localized names, Info, Flags and
        /// Properties.
        /// </summary>
        internal class ObjectTypeS
        {
            public ObjectTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ObjectType;
                    Datatype = CDataType_ObjectType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Index attributes for the object: DependOnSlot, DependOnSlotGroup and
            /// OverwrittenByModule.
            /// </summary>
            internal IndexS Index = new IndexS();
            internal class IndexS
            {
                public IndexS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_ObjectTypeIndex;
                        Datatype = ADataType_ObjectTypeIndex;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            /// <summary>
            /// Info here is the top-level ObjectInfoTypeS, which can hold SubItemS entries of its
            /// own.
            /// </summary>
            internal ObjectInfoTypeS Info = new ObjectInfoTypeS();
            internal FlagsS Flags = new FlagsS();
            internal class FlagsS
            {
                public FlagsS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ObjectTypeFlags;
                        Datatype = CDataType_ObjectTypeFlags;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Access is created with the flags; the Access position in Content_ObjectTypeFlags
                /// is --.
                /// </summary>
                internal AccessTypeS Access = new AccessTypeS();
            }
            internal PropertyTypeS[] Property;
        }
        #endregion
        #region PdoTypeS
        /// <summary>
        /// One PDO. Its data is split across nested nodes indexed by the PDO tables. Name, Exclude
        /// and Entry are arrays that start null.
        /// </summary>
        internal class PdoTypeS
        {
            public PdoTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_PdoType;
                    Datatype = ADataType_PdoType;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_PdoType;
                    Datatype = CDataType_PdoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Index attributes of the PDO, created with it.
            /// </summary>
            internal IndexS Index = new IndexS();
            internal class IndexS
            {
                public IndexS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_PdoTypeIndex;
                        Datatype = ADataType_PdoTypeIndex;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal NameTypeS[] Name;
            /// <summary>
            /// Exclude entries, each with a Title string and two slot-dependency attributes.
            /// </summary>
            internal ExcludeS[] Exclude;
            internal class ExcludeS
            {
                public ExcludeS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_PdoTypeExclude;
                        Datatype = ADataType_PdoTypeExclude;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Mapped entries. Each has six content slots (Index, SubIndex, BitLen, Name, Comment,
            /// DataType) plus Index and DataType attribute nodes.
            /// </summary>
            internal EntryS[] Entry;
            internal class EntryS
            {
                public EntryS() { }
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_PdoTypeEntry;
                        Datatype = ADataType_PdoTypeEntry;
                        Value = new string[Name.Length];
                    }
                }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_EntryType;
                        Datatype = CDataType_EntryType;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// Entry Index attributes: DependOnSlot and DependOnSlotGroup.
                /// </summary>
                internal IndexS Index = new IndexS();
                internal class IndexS
                {
                    public IndexS() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_EntryTypeIndex;
                            Datatype = ADataType_EntryTypeIndex;
                            Value = new string[Name.Length];
                        }
                    }
                }
                internal NameTypeS[] Name;
                /// <summary>
                /// Holds the DScale and SwapData attributes of the entry's DataType child.
                /// </summary>
                internal DataTypeS DataType = new DataTypeS();
                internal class DataTypeS
                {
                    public DataTypeS() { }
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_EntryTypeDataType;
                            Datatype = ADataType_EntryTypeDataType;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// ExcludedSm values kept as strings. Null until assigned.
            /// </summary>
            internal string[] ExcludedSm;
        }
        #endregion
        #region ProfileTypeS
        /// <summary>
        /// Profile node: a Channel attribute, nine content slots, a ChannelInfo array, DiagFile
        /// strings, and Dictionary and DiagMessages subtrees created with it. Each new profile
        /// therefore also allocates empty DictionaryTypeS and DiagnosticsTypeS nodes.
        /// </summary>
        internal class ProfileTypeS
        {
            public ProfileTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_DeviceTypeProfile;
                    Datatype = ADataType_DeviceTypeProfile;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ProfileType;
                    Datatype = CDataType_ProfileType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Channel entries, each with an OverwrittenByModule attribute, three content slots and
            /// a DisplayName array.
            /// </summary>
            internal ChannelInfoS[] ChannelInfo;
            internal class ChannelInfoS
            {
                public ChannelInfoS() { }

                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_ProfileTypeChannelInfo;
                        Datatype = ADataType_ProfileTypeChannelInfo;
                        Value = new string[Name.Length];
                    }
                }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ProfileTypeChannelInfo;
                        Datatype = CDataType_ProfileTypeChannelInfo;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                internal NameTypeS[] DisplayName;
            }
            /// <summary>
            /// DiagFile text kept as an array. Null until assigned.
            /// </summary>
            internal string[] DiagFile;
            /// <summary>
            /// Created with the profile. DeviceTypeS.Profile is an array, so there each profile
            /// still builds its own Dictionary when it is created.
            /// </summary>
            internal DictionaryTypeS Dictionary = new DictionaryTypeS();
            internal DiagnosticsTypeS DiagMessages = new DiagnosticsTypeS();
        }
        #endregion
        #region PropertyTypeS
        /// <summary>
        /// Property node: Name, Value and Desc text slots, plus a NameTypeS for Desc.
        /// </summary>
        internal class PropertyTypeS
        {
            public PropertyTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_PropertyType;
                    Datatype = CDataType_PropertyType;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Desc is created with the property, so its Title and LcId slots exist even when
            /// empty.
            /// </summary>
            internal NameTypeS Desc = new NameTypeS();
        }
        #endregion
        #region SlotTypeS
        /// <summary>
        /// One slot: eight attributes, six content slots, and Name, ModuleIdent and ModuleClass
        /// arrays that start null.
        /// </summary>
        internal class SlotTypeS
        {
            public SlotTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_SlotType;
                    Datatype = ADataType_SlotType;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_SlotType;
                    Datatype = CDataType_SlotType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal NameTypeS[] Name;
            /// <summary>
            /// ModuleIdent entries, each with a Title and a Default attribute slot.
            /// </summary>
            internal ModuleIdentS[] ModuleIdent;
            internal class ModuleIdentS
            {
                public ModuleIdentS() { }
                internal string Title;
                internal AttributesS Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_SlotTypeModuleIdent;
                        Datatype = ADataType_SlotTypeModuleIdent;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// ModuleClass entries with six text slots and a NameTypeS created with each entry.
            /// </summary>
            internal ModuleClassS[] ModuleClass;
            internal class ModuleClassS
            {
                public ModuleClassS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_SlotTypeModuleClass;
                        Datatype = CDataType_SlotTypeModuleClass;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// A single NameTypeS, unlike the Name arrays used elsewhere.
                /// </summary>
                internal NameTypeS Name = new NameTypeS();
            }
        }
        #endregion
        #region SubItemTypeS
        /// <summary>
        /// One sub-item of a data type: fifteen content slots, localized arrays, Flags and
        /// Properties.
        /// </summary>
        internal class SubItemTypeS
        {
            public SubItemTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_SubItemType;
                    Datatype = CDataType_SubItemType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal NameTypeS[] DisplayName;
            internal NameTypeS[] Comment;
            /// <summary>
            /// Flags are created with the sub-item; the Access position of Content_SubItemTypeFlags
            /// is held by the AccessTypeS below.
            /// </summary>
            internal FlagsS Flags = new FlagsS();
            internal class FlagsS
            {
                public FlagsS() { }
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_SubItemTypeFlags;
                        Datatype = CDataType_SubItemTypeFlags;
                        Value = new string[Name.Length];
                    }
                }
                internal AccessTypeS Access = new AccessTypeS();
            }
            /// <summary>
            /// Property entries of the sub-item. Null until assigned.
            /// </summary>
            internal PropertyTypeS[] Property;
        }
        #endregion
        #region UnitTypeTypeS
        /// <summary>
        /// Unit type with four text slots and no attributes.
        /// </summary>
        internal class UnitTypeTypeS
        {
            public UnitTypeTypeS() { }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_UnitTypeType;
                    Datatype = CDataType_UnitTypeType;
                    Value = new string[Name.Length];
                }
            }
        }
        #endregion
        #region VendorTypeS
        /// <summary>
        /// Vendor data: a UniqueName attribute, nine content slots, and Name, Comment and URL
        /// arrays.
        /// </summary>
        internal class VendorTypeS
        {
            public VendorTypeS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_VendorType;
                    Datatype = ADataType_VendorType;
                    Value = new string[Name.Length];
                }
            }
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_VendorType;
                    Datatype = CDataType_VendorType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal NameTypeS[] URL;
        }
        #endregion
        /// <summary>
        /// Root for a dictionary-only tree: a Version attribute plus one DictionaryTypeS created
        /// with it.
        /// </summary>
        internal class EtherCATDictS
        {
            public EtherCATDictS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
            internal DictionaryTypeS Dictionary = new DictionaryTypeS();
        }
        /// <summary>
        /// Root carrying only the Version attribute; it has no child members.
        /// </summary>
        internal class EtherCATDiagS
        {
            public EtherCATDiagS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Root for a module-only tree: a Version attribute, a Vendor wrapper created with it, and
        /// a Modules holder whose array starts null.
        /// </summary>
        internal class EtherCATModuleS
        {
            public EtherCATModuleS() { }
            internal AttributesS Attributes = new AttributesS();
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// This VendorS is a class separate from EtherCATInfoS.VendorS but built from the same
            /// tables.
            /// </summary>
            internal VendorS Vendor = new VendorS();
            internal class VendorS
            {
                public VendorS() { }
                internal AttributesS  Attributes = new AttributesS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_Vendor;
                        Datatype = ADataType_Vendor;
                        Value = new string[Name.Length];
                    }
                }
                internal VendorTypeS Vendor = new VendorTypeS();
            }
            /// <summary>
            /// Holder for the module list, created with the root.
            /// </summary>
            internal ModulesS Modules = new ModulesS();
            internal class ModulesS
            {
                public ModulesS() { }
                /// <summary>
                /// Null until assigned, like the other repeated children.
                /// </summary>
                internal ModuleTypeS[] Module;
            }
        }



        #region Util functions
        /// <summary>
        /// Joins the Title of each NameTypeS into one string with single spaces. Example: titles
        /// Drive and Axis give "Drive Axis". An empty array returns the initial value of Title. A
        /// null array or a null element throws NullReferenceException, and a null Title contributes
        /// nothing, though its separating space still appears.
        /// </summary>
        internal static string ConcatNameArray(NameTypeS[] name)
        {
            string Title = "";
            // Guards the empty array so name[0] is never read out of range.
            if (name.Length > 0)
            {
                Title = name[0].Title;
                // Starts at 1 because element 0 has already seeded Title without a leading space.
                for (int i = 1; i < name.Length; i++)
                {
                    // Each pass builds a new string, so n titles produce n-1 concatenations.
                    Title = Title + " " + name[i].Title;
                }
            }
            return Title;
        }

        /// <summary>
        /// Converts HexDecValue text to uint. Null gives 0. Text starting with #x is parsed as
        /// hexadecimal after the two prefix characters; anything else is parsed as decimal.
        /// Examples: "#x1F" gives 31, "31" gives 31 and "#xFFFFFFFF" gives 4294967295. Values
        /// beyond uint range throw an OverflowException and non-digit text throws a
        /// FormatException, both from Convert.
        /// </summary>
        internal static uint HexDecStringToUInt32(string tmp)
        {
            // Null maps to 0 rather than throwing, so an unset Value slot reads as zero.
            if (tmp == null)
                return (uint)0;
            // Only a lowercase #x prefix selects hex. "#X10" falls to the decimal branch and
            // throws a FormatException, and a negative decimal such as "-1" throws an
            // OverflowException.
            if (tmp.StartsWith("#x") == false)
                return Convert.ToUInt32(tmp);
            else return Convert.ToUInt32(tmp.Substring(2), 16);
        }
        #endregion
    }
}
