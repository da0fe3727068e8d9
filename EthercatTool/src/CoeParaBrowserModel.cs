/*
 * Turns a slave's CoE object dictionary, read from ESI data, into rows for a two-level tree
 * control that calls GetChildren and IsLeaf. The constructor builds the full path of the ESI file,
 * takes the slave's device description from the global per-slave table and loads the ESI for its
 * module list. An empty path gives root items for the objects of the device's embedded dictionary
 * or of a separate dictionary file named in its profile, with default values turned into "16#" hex
 * text, and that list is cached. A non-empty path gives sub-item rows for the object in the path's
 * first node, built from the data type whose name matches the object's type, with array and enum
 * details filled in. Building the root list sets the embedded object count that the child lookup
 * checks against, so roots must be requested first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ESI;
using System.IO;
using Advantech.Motion;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace EthercatTool
{
    /// <summary>
    /// Tree model for the CoE object dictionary of one slave. Root nodes are objects from the
    /// device's own dictionary or from a separate dictionary file, and the children of a root node
    /// are its sub-items.
    /// </summary>
    public class CoeParaBrowserModel : ITreeModel
    {  
        /// <summary>
        /// ITreeModel requires these four change notifications of a model.
        /// </summary>
        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        /// <summary>
        /// Only the root list is cached, under the key "ROOT". Child lists are rebuilt on every
        /// expand.
        /// </summary>
        private Dictionary<string, List<CoeParaItem>> _cache = new Dictionary<string, List<CoeParaItem>>();
        BackgroundWorker _worker = null;
        List<CoeParaItem> _itemsToRead = new List<CoeParaItem>();
        /// <summary>
        /// Holds the full ESI path. Both tree-building methods take its folder to find a separate
        /// dictionary file named in the profile.
        /// </summary>
        String fileName;
        /// <summary>
        /// These three indexes are stored exactly as passed to the constructor. Only slaveIndex is
        /// read again, to pick the device entry from the global table.
        /// </summary>
        int deviceIndex;
        int slaveIndex;
        int MasterIndex;
        /// <summary>
        /// The device description whose Profile array drives both levels of the tree. Each profile
        /// entry is either an embedded DictionaryType or the name of a dictionary file.
        /// </summary>
        EtherCATInfoDescriptionsDevice SlaveDevice;
        string DictionaryFileName = "";

        /// <summary>
        /// Set after the first try to load the separate dictionary file, even when the file is
        /// missing, so that later calls try again only while dicInfo is still null.
        /// </summary>
        bool bDictionaryFile = false;
        /// <summary>
        /// Parsed separate dictionary file, shared by GetChildren and GetChildrenEnum. Root items
        /// built from it carry their position in its Objects array, and GetChildrenEnum indexes
        /// that same array with it.
        /// </summary>
        ESI.Dictionary.EtherCATDict dicInfo;
        /// <summary>
        /// Object count of the embedded dictionary, set while building the root list.
        /// GetChildrenEnum checks its index against it, so the root list must be built before any
        /// children are asked for.
        /// </summary>
        int DeviceObjectsCount = 0;
        /// <summary>
        /// Used whenever an object or sub-item has no Flags or no Access entry, so every row shows
        /// some access text.
        /// </summary>
        private const string DEFAULT_ACCESS = "ro"; 

        /// <summary>
        /// Accepts plain integers and decimals such as "12", "-3" or "1.5". Strings with letters,
        /// or with two or more dots or dashes such as "1.2.3", are rejected.
        /// </summary>
        public bool IsNumber(string strNumber)
        {
            // Any character other than a digit, dot or minus fails the check straight away.
            Regex objNotNaturalPattern = new Regex("[^0-9.-]");
            // Two or more dots mean the string is not a number.
            Regex objNotIpPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            // Two minus signs with only digits between them, as in "1-2-3" or "--4", make the
            // string fail.
            Regex objNotIpPattern1 = new Regex("[0-9]*[-][0-9]*[-][0-9]*");

            // A leading minus, dot, "-." or digit, then digits, any dots and at least one final
            // digit. For example "-1.5" is read as "-", "1", "." and "5".
            String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            // Signed or unsigned whole numbers. This alternative is the one that matches a single
            // digit such as "5", since the real pattern needs two characters.
            String strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
            // Each alternative has its own ^ and $ anchors, so either one must match the whole
            // string.
            Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

            // All four checks must hold. "12a" fails the first, "1.2.3" the second, and "-3"
            // passes all of them. An empty string fails, because both number patterns need at
            // least one character.
            return !objNotNaturalPattern.IsMatch(strNumber) &&
            !objNotIpPattern.IsMatch(strNumber) &&
            !objNotIpPattern1.IsMatch(strNumber) &&
            objNumberPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// Only the file name is passed in, and it is resolved against the cached ESI folder under
        /// the config directory. The slave's device info comes from GlobalVar by slvindex, so that
        /// entry has to exist already.
        /// </summary>
        public CoeParaBrowserModel(String xmlflie, int index, int slvindex, int MasterIndex)
        {
            this._worker = new BackgroundWorker();
            this._worker.WorkerReportsProgress = true;
            // The config directory text is joined directly to "Cache\\EsiFiles\\" and the given
            // file name, with no separator added between them.
            this.fileName = GlobalVar.GetConfigDirectory() + "Cache\\EsiFiles\\" + xmlflie;
            this.deviceIndex = index;
            this.slaveIndex = slvindex;
            this.MasterIndex = MasterIndex;
            // From here on, object names, types, defaults and flags are all read from this entry,
            // not from the ESI loaded below.
            this.SlaveDevice = GlobalVar.SlaveDeviceEsiInfo[slaveIndex];
            // The ESI is loaded here only for its module list. The object data itself comes from
            // SlaveDevice.
            EtherCATInfo ecInfoSlave = EsiUtilities.LoadEsi(fileName);
            SlaveModuleArray = ecInfoSlave.Descriptions.Modules;
        }

        EtherCATInfo EthercatSlave;
        EtherCATInfoDescriptionsModule[] SlaveModuleArray;
		
        #region ITreeModel Members
        /// <summary>
        /// An empty path builds, or returns from the cache, the list of top-level objects. Any
        /// other path lists the sub-items of its first node. Exceptions are swallowed, so a failure
        /// partway through returns whatever was collected so far, or null.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            // Stays null only if something throws before a list is assigned. For example, a null
            // treePath throws on IsEmpty, the catch swallows it, and null is returned.
            List<CoeParaItem> items = null;

            try
            {
                // The tree control asks with an empty path for the top level.
                if (treePath.IsEmpty())
                {
                    // Once built, the root list is never rebuilt. Later calls return the same list
                    // and the same item objects, so any state kept on the root items, such as a
                    // child count set as a value, stays.
                    if (_cache.ContainsKey("ROOT"))
                    {
                        items = _cache["ROOT"];
                    }
                    else
                    {
                        items = new List<CoeParaItem>();
                        // The list goes into the cache before it is filled. If an exception
                        // interrupts filling, the partial list stays cached and is returned on
                        // every later call.
                        _cache.Add("ROOT", items);

                        // With no profile at all, the cached list stays empty for the life of this
                        // model.
                        if (SlaveDevice.Profile == null)
                            return items;
                        // Every profile entry adds its roots to the one list in profile order, so
                        // a device with both an embedded dictionary and a dictionary file shows
                        // both sets of objects.
                        for (int i = 0; i < SlaveDevice.Profile.Length; i++)
                        {
                            if (SlaveDevice.Profile[i].Item is DictionaryType)
                            {
                                DictionaryType dic = (DictionaryType)SlaveDevice.Profile[i].Item;
                                // Set from each embedded dictionary in turn, so with more than
                                // one, the last one's count is kept. The count includes objects
                                // that get no row.
                                DeviceObjectsCount = dic.Objects.Length;
                                for (int j = 0; j < dic.Objects.Length; j++)
                                {
                                    // Objects whose first name has no value are skipped, but j
                                    // still counts them. The root item therefore keeps its
                                    // position in dic.Objects, which GetChildrenEnum uses to index
                                    // back.
                                    if (dic.Objects[j].Name[0].Value != null)
                                    {
                                        // Index, name, bit size and type are copied as text or
                                        // numbers straight from the ESI object. Value stays ""
                                        // when the object has no default.
                                        string index = dic.Objects[j].Index.Value;
                                        string name = dic.Objects[j].Name[0].Value;
                                        int bitsize = dic.Objects[j].BitSize;
                                        string type = dic.Objects[j].Type;
                                        string paraAccess = "";
                                        string pdoMapping = "";
                                        string value = "";
                                        // Objects without Info, or with Info but no Items, keep an
                                        // empty value and go straight to the access and PDO flags.
                                        if (dic.Objects[j].Info != null && dic.Objects[j].Info.Items != null)
                                        {
                                            int arraysize = dic.Objects[j].Info.Items.Length;
                                            // Takes the first of the Default, DefaultString or
                                            // DefaultValue elements. Items and ItemsElementName
                                            // are matched by position.
                                            int index_defaultvalue = dic.Objects[j].Info.ItemsElementName.ToList().FindIndex(m => m == ItemsChoiceType1.Default || m == ItemsChoiceType1.DefaultString || m == ItemsChoiceType1.DefaultValue);
                                            // Minus one means the object has none of the three
                                            // default elements, so value stays "".
                                            if (index_defaultvalue != -1)
                                            {
                                                // The element's runtime type picks the conversion:
                                                // text defaults are handled as literals, and byte
                                                // arrays are decoded by data type.
                                                if (dic.Objects[j].Info.Items[index_defaultvalue].GetType() == typeof(String))
                                                {
                                                    value = (String)dic.Objects[j].Info.Items[index_defaultvalue];
                                                    // A hex literal such as "#x1F" becomes "16#1F".
                                                    // Everything after the first 'x' is kept.
                                                    if (value.Contains("x"))
                                                    {
                                                        String[] items_temp = value.Split('x');
                                                        value = "16#" + items_temp[1];
                                                    }
                                                    else
                                                    {
                                                        Int32 decimal_value = 0;
                                                        // Decimal text that fits Int32 is shown in hex, for
                                                        // example "100" becomes "16#64". Text that does not
                                                        // parse is kept as it is.
                                                        if (bitsize <= 64)
                                                        {
                                                            // A negative default prints in two's complement, for
                                                            // example "-1" becomes "16#ffffffff". Text outside
                                                            // the Int32 range, such as "4294967295", fails to
                                                            // parse and is shown unchanged.
                                                            if (Int32.TryParse(value, out decimal_value))
                                                                value = "16#" + decimal_value.ToString("x");
                                                        }

                                                    }



                                                }
                                                else if (dic.Objects[j].Info.Items[index_defaultvalue].GetType() == typeof(byte[]))
                                                {
                                                    // This buffer is replaced on the next line, so its
                                                    // size has no effect. The length of the stored array
                                                    // decides the length.
                                                    byte[] data = new byte[bitsize / 8 + ((bitsize % 8) == 0 ? 0 : 1)];
                                                    data = dic.Objects[j].Info.Items[index_defaultvalue] as byte[];
                                                    // The "16#" prefix stays only for the byte-by-byte
                                                    // branch. The STRING and REAL branches replace value
                                                    // entirely.
                                                    value = "16#";
                                                    if (type.IndexOf("STRING") != -1)
                                                    {
                                                        // Encoding.Default uses the machine's default
                                                        // encoding, so the same bytes can show differently
                                                        // on other systems.
                                                        value = System.Text.Encoding.Default.GetString(data);
                                                    }
                                                    else if (type == "REAL")
                                                    {
                                                        // ToSingle reads the first four bytes in the host's
                                                        // byte order. A default with fewer than four bytes
                                                        // throws, and the catch ends the root build.
                                                        float test = System.BitConverter.ToSingle(data, 0);
                                                        value = test.ToString();
                                                    }
                                                    else
                                                    {
                                                        // Bytes are stored little-endian, so they are
                                                        // printed from the highest index down. For example,
                                                        // {0x34, 0x12} becomes "16#1234".
                                                        for (int k = data.Length - 1; k >= 0; k--)
                                                        {
                                                            value += data[k].ToString("x2");
                                                        }
                                                    }       

                                                }
                                            }
                                        }

                                        // Access falls back to "ro". PDO mapping stays "" unless
                                        // the flag is marked as specified.
                                        paraAccess = DEFAULT_ACCESS;
                                        if (dic.Objects[j].Flags != null && dic.Objects[j].Flags.Access != null)
                                        {
                                            paraAccess = dic.Objects[j].Flags.Access.Value;
                                        }
                                        if (dic.Objects[j].Flags != null && dic.Objects[j].Flags.PdoMappingSpecified)
                                        {
                                            // PdoMapping is an enum value, so its member name
                                            // becomes the shown text.
                                            pdoMapping = dic.Objects[j].Flags.PdoMapping.ToString();
                                        }

                                        // j is passed as the parameter index. The item's
                                        // constructor stores it last, over the value parsed from
                                        // the hex index.
                                        items.Add(new CoeParaRootItem(index, name, j, paraAccess, type, value, bitsize, pdoMapping, this));

                                    }
                                }
                            }
                            else if (SlaveDevice.Profile[i].Item is String)
                            {
                                // The dictionary file named in the profile is loaded once. Its
                                // path is relative to the ESI file's folder.
                                if (!bDictionaryFile || dicInfo == null)
                                {
                                    string filename = SlaveDevice.Profile[i].Item.ToString();
                                    // The file is looked up in the same folder as the ESI file.
                                    filename = Path.GetDirectoryName(fileName) + "\\" + filename;
                                    // A missing file leaves dicInfo null, so this profile entry
                                    // adds no roots, and the next build tries to load it again.
                                    if (File.Exists(filename))
                                    {
                                        dicInfo = EsiUtilities.LoadDictionaryFile(filename);
                                    }

                                    bDictionaryFile = true;
                                }
                                if (dicInfo != null && dicInfo.Dictionary.Objects != null)
                                {
                                    // Here j indexes dicInfo.Dictionary.Objects, the array
                                    // GetChildrenEnum reads back for items from a file profile.
                                    for (int j = 0; j < dicInfo.Dictionary.Objects.Length; j++)
                                    {
                                        // Same conversion as for the embedded dictionary, applied
                                        // to the objects of the separate dictionary file.
                                        if (dicInfo.Dictionary.Objects[j].Name[0].Value != null)
                                        {
                                            string index = dicInfo.Dictionary.Objects[j].Index.Value;
                                            string name = dicInfo.Dictionary.Objects[j].Name[0].Value;
                                            int bitsize = dicInfo.Dictionary.Objects[j].BitSize;
                                            string type = dicInfo.Dictionary.Objects[j].Type;
                                            string paraAccess = "";
                                            string pdoMapping = "";
                                            string value = "";
                                            if (dicInfo.Dictionary.Objects[j].Info != null && dicInfo.Dictionary.Objects[j].Info.Items != null)
                                            {
                                                int arraysize = dicInfo.Dictionary.Objects[j].Info.Items.Length;
                                                // The file's schema has its own generated types in
                                                // ESI.Dictionary, so the same three default element
                                                // kinds are matched through that enum.
                                                int index_defaultvalue = dicInfo.Dictionary.Objects[j].Info.ItemsElementName.ToList().FindIndex(m => m == ESI.Dictionary.ItemsChoiceType1.Default || m == ESI.Dictionary.ItemsChoiceType1.DefaultString || m == ESI.Dictionary.ItemsChoiceType1.DefaultValue);
                                                if (index_defaultvalue != -1)
                                                {
                                                    if (dicInfo.Dictionary.Objects[j].Info.Items[index_defaultvalue].GetType() == typeof(String))
                                                    {
                                                        value = (String)dicInfo.Dictionary.Objects[j].Info.Items[index_defaultvalue];
                                                        if (value.Contains("x"))
                                                        {
                                                            String[] items_temp = value.Split('x');
                                                            value = "16#" + items_temp[1];
                                                        }
                                                        else
                                                        {
                                                            Int32 decimal_value = 0;
                                                            if (bitsize <= 64)
                                                            {
                                                                if (Int32.TryParse(value, out decimal_value))
                                                                    value = "16#" + decimal_value.ToString("x");
                                                            }
                                                        }
                                                    }
                                                    else if (dicInfo.Dictionary.Objects[j].Info.Items[index_defaultvalue].GetType() == typeof(byte[]))
                                                    {
                                                        byte[] data = new byte[bitsize / 8 + ((bitsize % 8) == 0 ? 0 : 1)];
                                                        data = dicInfo.Dictionary.Objects[j].Info.Items[index_defaultvalue] as byte[];
                                                        value = "16#";
                                                 
                                                        if (type.IndexOf("STRING") != -1)
                                                        {
                                                            value = System.Text.Encoding.Default.GetString(data);
                                                        }
                                                        else if (type == "REAL")
                                                        {
                                                            // As in the embedded case, fewer than four bytes
                                                            // throws here and ends the build.
                                                            value = System.BitConverter.ToSingle(data, 0).ToString();                                                          
                                                        }
                                                        else
                                                        {
                                                            for (int k = data.Length - 1; k >= 0; k--)
                                                            {
                                                                value += data[k].ToString("x2");

                                                            }
                                                        }
                                                   
                                                    }
                                                }
                                            }

                                            // The same access fallback and PDO mapping rule as for
                                            // embedded objects.
                                            paraAccess = DEFAULT_ACCESS;
                                            if (dicInfo.Dictionary.Objects[j].Flags != null && dicInfo.Dictionary.Objects[j].Flags.Access != null)
                                            {
                                                paraAccess = dicInfo.Dictionary.Objects[j].Flags.Access.Value;
                                            }
                                        
                                            if (dicInfo.Dictionary.Objects[j].Flags != null && dicInfo.Dictionary.Objects[j].Flags.PdoMappingSpecified)
                                            {
                                                pdoMapping = dicInfo.Dictionary.Objects[j].Flags.PdoMapping.ToString();
                                            }
     
                                            // j is passed as the parameter index, as for embedded
                                            // objects.
                                            items.Add(new CoeParaRootItem(index, name, j, paraAccess, type, value, bitsize, pdoMapping, this));

                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Child lists are not cached, so each expand creates new sub-item objects.
                    items = new List<CoeParaItem>();

                    // GetChildrenEnum returns a list in every case, even when it fails partway, so
                    // AddRange always gets a list.
                    items.AddRange(GetChildrenEnum(treePath));

                }
            }
            catch (Exception ex)
            {
            }

            // The root path gives the cached list itself, and any other path gives a fresh list.
            return items;
        }

        /// <summary>
        /// Basic types have no DataType entry to expand, so only other type names are looked up for
        /// array or enum details. Any name containing "STRING" also counts as basic.
        /// </summary>
        private Boolean CheckIsBasicDataType(string strDataType)
        {
            // The names are compared exactly and are case-sensitive, so "UINT" counts as basic but
            // "uint" does not.
            if (strDataType == "BOOL" || strDataType == "SINT" || strDataType == "LINT" || 
                strDataType == "ULINT" || strDataType == "BYTE" || strDataType == "INT" ||
                strDataType == "DINT" || strDataType == "USINT" || strDataType == "UINT" ||
                strDataType == "UDINT" || strDataType == "BITARR8" || strDataType == "BITARR16" ||
                strDataType == "BITARR32" || strDataType == "REAL" || strDataType == "LREAL" ||
                strDataType == "WORD" || strDataType == "DWORD" || strDataType == "BIT1" ||
                strDataType == "BIT2" || strDataType == "BIT3" || strDataType == "BIT4" ||
                strDataType == "BIT5" || strDataType == "BIT6" || strDataType == "BIT7" ||
                strDataType == "BIT8")
            {
                return true;
            }

            // For example, "STRING(20)" contains "STRING" and is treated as basic.
            if (strDataType.IndexOf("STRING") != -1)
            {
                return true;
            }

            // Any other name, such as "ARRAY [0..3] OF BYTE", is looked up among the dictionary's
            // DataTypes for array or enum details.
            return false;
        }

        /// <summary>
        /// Builds the sub-item rows for the object at treePath.FirstNode. Coeparaindex is its
        /// position in the dictionary's object array. As a side effect, the parent's shown value is
        /// set to the child count, for example "&gt; 3 &lt;".
        /// </summary>
        private List<CoeParaItem> GetChildrenEnum(TreePath treePath)
        {
            // The same list sets the parent's shown child count, so the count equals the rows
            // returned at that moment.
            List<CoeParaItem> items = new List<CoeParaItem>();

            try
            {
                // An empty path has no parent object, so it gets an empty list.
                if (treePath.IsEmpty())
                {
                    return items;
                }

                // In this two-level tree the first node is the root object being expanded. If it
                // is not a CoeParaItem, the next line throws and an empty list is returned.
                CoeParaItem coeitem = treePath.FirstNode as CoeParaItem;

                int paraindex = coeitem.Coeparaindex;

                // Each profile entry is searched for the object's type in turn, the same way the
                // root list was built.
                if (SlaveDevice.Profile == null)
                    return items;
                for (int i = 0; i < SlaveDevice.Profile.Length; i++)
                {
                    if (SlaveDevice.Profile[i].Item is DictionaryType)
                    {
                        DictionaryType dic = (DictionaryType)SlaveDevice.Profile[i].Item;

                        // Only data types with Items can supply sub-items. Each is compared by
                        // name to the object's type.
                        foreach (DataTypeType item in dic.DataTypes.ToList().FindAll(m => m.Items != null))
                        {
                            string type = "";
                            String coename = "";

                            // Only the object's own type is expanded. The index check keeps it
                            // inside the embedded object array.
                            if (paraindex < DeviceObjectsCount && dic.Objects[paraindex].Type == item.Name)
                            {
                                // Items that are not SubItemType, such as array or enum details,
                                // add no row.
                                foreach (object dataItem in item.Items)
                                {
                                    string pdoMap = "";
                                    // The PDO mapping name is kept only when the sub-item flags
                                    // mark it as specified. Otherwise it stays "".
                                    if (dataItem is SubItemType && (dataItem as SubItemType).Flags != null
                                        && (dataItem as SubItemType).Flags.PdoMappingSpecified)
                                    {
                                        pdoMap = (dataItem as SubItemType).Flags.PdoMapping.ToString();
                                    }

                                    SubItemType subItem = dataItem as SubItemType;
                                    if (subItem != null)
                                    {
                                        //查找该结构体下对应的子结构体，标志符为subidx
                                        string subidx = subItem.SubIdx;
                                        // Name and access are copied from the sub-item, with
                                        // access falling back to "ro".
                                        coename = subItem.Name;
                                        String coeAccess = DEFAULT_ACCESS;
                                        if (subItem.Flags != null && subItem.Flags.Access != null)
                                        {
                                            coeAccess = subItem.Flags.Access.Value;
                                        }
                                        // The bit size may be replaced below by the array's
                                        // element size. The bit offset only decides whether the
                                        // row is shown.
                                        int iBitSize = subItem.BitSize;
                                        int iBitOffs = subItem.BitOffs;
                                        byte[] data = new byte[10];
                                        string value = "";
                                        // One means a single row. Arrays that are not collapsed
                                        // into one row raise it to the element count.
                                        int arraynums = 1;
                                        // Zero enum entries means the row has no enum choices.
                                        Int32 iEnumNum = 0;
                                        // Room for at most 100 enum entries. An enum type with
                                        // more entries throws, and the exception is swallowed.
                                        string[] coeenum = new string[100];
                                        int[] coevalueenum = new int[100];
                                        // Starts as the sub-item's type name, and may become the
                                        // base type or an "X[n]" array type below.
                                        type = subItem.Type;

                                        // Basic types skip the DataTypes lookup.
                                        Boolean flagIsBasicDataType = CheckIsBasicDataType(type);

                                        if (false == flagIsBasicDataType)
                                        {
                                            if (dic.DataTypes.ToList().FindAll(m => m.Items != null && m.Name == type).Count > 0)
                                            {
                                                // If more than one data type has this name, each is
                                                // applied in turn, and the last one's array and enum
                                                // results are kept.
                                                foreach (DataTypeType subitem in dic.DataTypes.ToList()
                                                    .FindAll(m => m.Items != null && m.Name == type))
                                                {
                                                    bool isArrayType = false;
                                                    // Only types whose first item is ArrayInfo are
                                                    // treated as arrays. For other types,
                                                    // subitem.Items[0] must be an enum entry.
                                                    if (typeof(ArrayInfoType) == subitem.Items[0].GetType())
                                                    {
                                                        // LBound and Elements must be integer text for
                                                        // int.Parse. Other text throws, and the sub-items
                                                        // collected so far are returned.
                                                        int lbound = (int.Parse(((ArrayInfoType)subitem.Items[0]).LBound));
                                                        arraynums = (int.Parse(((ArrayInfoType)subitem.Items[0]).Elements));
                                                        if (arraynums > 0)
                                                        {
                                                            // Element size equals the total size divided by the
                                                            // element count. For example, 64 bits with 4
                                                            // elements gives 16 bits each.
                                                            iBitSize = subitem.BitSize / arraynums;
                                                        }

                                                        // ARRAY [LBound..UBound] OF USINT 类型
                                                        if (type.IndexOf("ARRAY") != -1 || lbound == 0)
                                                        {
                                                            type = subitem.BaseType + "[" + arraynums + "]";
                                                            arraynums = 1;
                                                            iBitSize = subitem.BitSize;
                                                            isArrayType = true;
                                                        }
                                                    }

                                                    if (false == isArrayType)
                                                    {
                                                        // For arrays that are split, and for enum types,
                                                        // each row shows the base type.
                                                        type = subitem.BaseType;
                                                    }

                                                    // More than one item is read as an enum list. Each
                                                    // item must be an EnumInfo with an integer Enum
                                                    // value.
                                                    if (1 < subitem.Items.Length)
                                                    {
                                                        //枚举类型
                                                        iEnumNum = subitem.Items.Length;
                                                        // Each entry keeps its display text from Text[0] and
                                                        // its value from Enum. The same arrays go to the
                                                        // row, with iEnumNum giving how many of the 100
                                                        // slots are filled.
                                                        for (int k = 0; k < iEnumNum; k++)
                                                        {
                                                            coeenum[k] = ((EnumInfoType)subitem.Items[k]).Text[0].Value;
                                                            // Enum must be decimal text. A hex literal fails
                                                            // int.Parse, and the build stops with the rows added
                                                            // so far.
                                                            coevalueenum[k] = int.Parse(((EnumInfoType)subitem.Items[k]).Enum);
                                                        }
                                                    }//if                        
                                                }
                                            }//if
                                        }

                                        // A per-object default for this sub-item is looked up by
                                        // name in the object's Info.
                                        if (dic.Objects[paraindex].Info != null && dic.Objects[paraindex].Info.Items != null &&
                                            dic.Objects[paraindex].Info.Items.ToList().Find(m => m as ObjectInfoTypeSubItem != null && (m as ObjectInfoTypeSubItem).Name == subItem.Name) != null)
                                        {
                                            // The same search is repeated to get the matching
                                            // per-object entry. Only the first entry with this
                                            // name is used.
                                            ObjectInfoTypeSubItem objinfoitem = (ObjectInfoTypeSubItem)dic.Objects[paraindex].Info.Items.ToList()
                                                .Find(m => m as ObjectInfoTypeSubItem != null && (m as ObjectInfoTypeSubItem).Name == subItem.Name);

                                            if (objinfoitem.Info != null && objinfoitem.Info.Items != null)
                                            {
                                                // Every item in the entry's Info is converted in
                                                // turn, so the last byte array or string decides the
                                                // shown value.
                                                foreach (var v in objinfoitem.Info.Items)
                                                {
                                                    if (v.GetType() == typeof(byte[]))
                                                    {
                                                        data = v as byte[];
                                                        value = "16#";
                                                        // Printed with the highest byte first, as for the
                                                        // root values.
                                                        for (int k = data.Length - 1; k >= 0; k--)
                                                        {
                                                            value += data[k].ToString("x2");
                                                        }
                                                    }
                                                    else if (v.GetType() == typeof(string))
                                                    {
                                                        // A hex literal is kept as hex, and decimal text is
                                                        // shown in hex.
                                                        string ar = (string)v;
                                                        // As for root values, only the text between the
                                                        // first and second 'x' is kept after "16#".
                                                        if (ar.Contains("x"))
                                                        {
                                                            String[] items_temp = ar.Split('x');
                                                            value = "16#" + items_temp[1];
                                                        }
                                                        else
                                                        {
                                                            // Text that IsNumber rejects, or that Int32 cannot
                                                            // parse, leaves zero. For example, "100" gives
                                                            // "16#64", while "abc" and "1.5" both give "16#0".
                                                            int decimal_data = 0;
                                                            if (IsNumber(ar)) { Int32.TryParse(ar, out decimal_data); }
                                                            value = "16#" + decimal_data.ToString("x");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // subidx starts as subItem.SubIdx, so this branch never
                                        // runs. A missing SubIdx becomes "1".
                                        if (subidx == null && subItem.SubIdx != null)
                                        {
                                            subidx = Convert.ToString((Int32.Parse(subItem.SubIdx) + 1));
                                        }
                                        // SubIdx has to be decimal text, because int.Parse reads
                                        // it for every row below.
                                        if (subidx == null)
                                        { subidx = "1"; }

                                        // Split arrays get consecutive sub-indexes. For example,
                                        // SubIdx "1" with three elements gives rows "1", "2" and
                                        // "3", all with the same name and value.
                                        for (int l = 0; l < arraynums; l++)
                                        {
                                            // Sub-items at bit offset 0 get no row. This hides the
                                            // leading entry, which is usually the sub-index 0
                                            // count.
                                            if (0 != iBitOffs)
                                            {
                                                // A SubIdx that is not decimal throws here, and the
                                                // rows added before it are returned.
                                                int tempsubidx = int.Parse(subidx) + l;
                                                // The root item is passed as the parent of each row.
                                                // All rows of one sub-item share the same enum
                                                // arrays.
                                                CoeParaItem parItem = new CoeParaFolderItem(Convert.ToString(tempsubidx), coename, coeAccess,
                                                    type, value, iBitSize, iEnumNum, coeenum, coevalueenum, pdoMap, coeitem, this);

                                                items.Add(parItem);
                                            }
                                        }
                                        // Set again after every sub-item, so the final text gives
                                        // the total row count. If no sub-item adds a row, the
                                        // parent's value is left unchanged.
                                        coeitem.Coevalue = "> " + items.Count + " <";
                                    }
                                }
                            }
                        }
                    }
                    else if (SlaveDevice.Profile[i].Item is String)
                    {
                        // Same as the branch above, but reading from the separate dictionary file.
                        // Unlike the embedded case, paraindex is not range-checked.
                        if (!bDictionaryFile || dicInfo == null)
                        {
                            string filename = SlaveDevice.Profile[i].Item.ToString();
                            filename = Path.GetDirectoryName(fileName) + "\\" + filename;
                            // The file is loaded here too, so children can be built from it even
                            // if the root build never loaded it.
                            if (File.Exists(filename))
                            {
                                dicInfo = EsiUtilities.LoadDictionaryFile(filename);
                            }

                            bDictionaryFile = true;
                        }// if           

                        // Nothing is added when the file is missing or has no DataTypes.
                        if (dicInfo != null && dicInfo.Dictionary.DataTypes != null)
                        {
                            foreach (ESI.Dictionary.DataTypeType dd in dicInfo.Dictionary.DataTypes.ToList().FindAll(m => m.Items != null))
                            {
                                string type = "";
                                String coename = "";

                                // paraindex is the root item's position in the file's Objects
                                // array.
                                if (dicInfo.Dictionary.Objects[paraindex].Type == dd.Name)
                                {
                                    foreach (object dataItem in dd.Items)
                                    {
                                        string pdoMap = "";
                                        if (dataItem != null && dataItem is ESI.Dictionary.SubItemType &&
                                            (dataItem as ESI.Dictionary.SubItemType).Flags != null && (dataItem as ESI.Dictionary.SubItemType).Flags.PdoMappingSpecified)
                                        {
                                            pdoMap = (dataItem as ESI.Dictionary.SubItemType).Flags.PdoMapping.ToString();
                                        }

                                        // Sub-items are read the same way as in the embedded
                                        // branch.
                                        ESI.Dictionary.SubItemType subItem = dataItem as ESI.Dictionary.SubItemType;
                                        if (subItem != null)
                                        {
                                            //查找该结构体下对应的子结构体，标志符为subidx
                                            string subidx = subItem.SubIdx;
                                            coename = subItem.Name;
                                            String coeAccess = DEFAULT_ACCESS;
                                            if (subItem.Flags != null && subItem.Flags.Access != null)
                                            {
                                                coeAccess = subItem.Flags.Access.Value;
                                            }
                                            int iBitSize = subItem.BitSize;
                                            int iBitOffs = subItem.BitOffs;
                                            byte[] data = new byte[10];
                                            string value = "";
                                            int arraynums = 1;
                                            Int32 iEnumNum = 0;
                                            string[] coeenum = new string[100];
                                            int[] coevalueenum = new int[100];
                                            type = subItem.Type;

                                            Boolean flagIsBasicDataType = CheckIsBasicDataType(type);

                                            if (false == flagIsBasicDataType)
                                            {
                                                if (dicInfo.Dictionary.DataTypes.ToList()
                                                    .FindAll(m => m.Items != null && m.Name == type).Count > 0)
                                                {
                                                    foreach (ESI.Dictionary.DataTypeType subitem in dicInfo.Dictionary.DataTypes.ToList()
                                                        .FindAll(m => m.Items != null && m.Name == type))
                                                    {
                                                        bool isArrayType = false;
                                                        // Array detection and row splitting follow the same
                                                        // rules as for embedded types.
                                                        if (typeof(ESI.Dictionary.ArrayInfoType) == subitem.Items[0].GetType())
                                                        {
                                                            int lbound = (int.Parse(((ESI.Dictionary.ArrayInfoType)subitem.Items[0]).LBound));
                                                            arraynums = (int.Parse(((ESI.Dictionary.ArrayInfoType)subitem.Items[0]).Elements));
                                                            if (arraynums > 0)
                                                            {
                                                                iBitSize = subitem.BitSize / arraynums;
                                                            }

                                                            // ARRAY [LBound..UBound] OF USINT 类型
                                                            if (type.IndexOf("ARRAY") != -1 || lbound == 0)
                                                            {
                                                                // For example, base type UINT, 2 elements and 32
                                                                // bits give a single row of type "UINT[2]".
                                                                type = subitem.BaseType + "[" + arraynums + "]";
                                                                arraynums = 1;
                                                                iBitSize = subitem.BitSize;
                                                                isArrayType = true;
                                                            }
                                                        }

                                                        if (false == isArrayType)
                                                        {
                                                            type = subitem.BaseType;
                                                        }

                                                        // Enum entries have the same 100-slot limit and need
                                                        // integer Enum text.
                                                        if (1 < subitem.Items.Length)
                                                        {
                                                            //枚举类型
                                                            iEnumNum = subitem.Items.Length;
                                                            for (int k = 0; k < iEnumNum; k++)
                                                            {
                                                                coeenum[k] = ((ESI.Dictionary.EnumInfoType)subitem.Items[k]).Text[0].Value;
                                                                coevalueenum[k] = int.Parse(((ESI.Dictionary.EnumInfoType)subitem.Items[k]).Enum);
                                                            }
                                                        }//if                        
                                                    }
                                                }//if
                                            }

                                            // The per-object default for this sub-item is looked
                                            // up by name in the file object's Info.
                                            if (dicInfo.Dictionary.Objects[paraindex].Info != null && 
                                                dicInfo.Dictionary.Objects[paraindex].Info.Items != null && 
                                                dicInfo.Dictionary.Objects[paraindex].Info.Items.ToList().Find(
                                                m => m as ESI.Dictionary.ObjectInfoTypeSubItem != null && (m as ESI.Dictionary.ObjectInfoTypeSubItem).Name == subItem.Name) != null)
                                            {
                                                ESI.Dictionary.ObjectInfoTypeSubItem objinfoitem = (ESI.Dictionary.ObjectInfoTypeSubItem)dicInfo.Dictionary.Objects[paraindex].Info.Items.ToList()
                                                    .Find(m => m as ESI.Dictionary.ObjectInfoTypeSubItem != null && (m as ESI.Dictionary.ObjectInfoTypeSubItem).Name == subItem.Name);

                                                if (objinfoitem.Info != null && objinfoitem.Info.Items != null)
                                                {
                                                    foreach (var v in objinfoitem.Info.Items)
                                                    {
                                                        if (v.GetType() == typeof(byte[]))
                                                        {
                                                            data = v as byte[];
                                                            value = "16#";
                                                            for (int k = data.Length - 1; k >= 0; k--)
                                                            {
                                                                value += data[k].ToString("x2");
                                                            }
                                                        }
                                                        else if (v.GetType() == typeof(string))
                                                        {
                                                            string ar = (string)v;
                                                            if (ar.Contains("x"))
                                                            {
                                                                String[] items_temp = ar.Split('x');
                                                                value = "16#" + items_temp[1];
                                                            }
                                                            else
                                                            {
                                                                int decimal_data = 0;
                                                                // As in the embedded branch, text that is not a
                                                                // valid integer shows as "16#0".
                                                                if (IsNumber(ar)) { Int32.TryParse(ar, out decimal_data); }
                                                                value = "16#" + decimal_data.ToString("x");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (subidx == null && subItem.SubIdx != null)
                                            {
                                                subidx = Convert.ToString((Int32.Parse(subItem.SubIdx) + 1));
                                            }
                                            if (subidx == null)
                                            { subidx = "1"; }
                                            // Sub-items at bit offset 0 get no row here either.
                                            for (int l = 0; l < arraynums; l++)
                                            {
                                                if (0 != iBitOffs)
                                                {
                                                    int tempsubidx = int.Parse(subidx) + l;
                                                    CoeParaItem parItem = new CoeParaFolderItem(Convert.ToString(tempsubidx), coename, coeAccess,
                                                        type, value, iBitSize, iEnumNum, coeenum, coevalueenum, pdoMap, coeitem, this);

                                                    items.Add(parItem);
                                                }
                                            }
                                            // As above, the count is refreshed after each
                                            // sub-item.
                                            coeitem.Coevalue = "> " + items.Count + " <";
                                        }
                                    }
                                }
                            }
                        }//if
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return items;
        }

        /// <summary>
        /// Sub-item rows are leaves. Root objects can always be expanded, even when they have no
        /// children.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            // The check is on runtime type, so every CoeParaFolderItem is a leaf, whatever its
            // array or enum details.
            return treePath.LastNode is CoeParaFolderItem;
        }
        #endregion
    }
}
