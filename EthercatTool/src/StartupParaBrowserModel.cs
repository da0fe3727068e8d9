/*
 * Builds a two-level tree of the writable entries in one slave's object dictionary, reading the
 * ESI description stored in GlobalVar.SlaveDeviceEsiInfo at the slave index given to the
 * constructor. GetChildren with an empty path walks every profile's dictionary and returns one
 * root item per object that is writable itself or has a writable subitem, and caches that list.
 * Given a path, it takes the root item at the path's start and returns one folder item per
 * writable subindex of that object's data type. IsLeaf ends the tree at folder items, and IsNumber
 * screens decimal default values before they are turned into hex text.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ESI;
using System.Text.RegularExpressions;

namespace EthercatTool
{
    public class StartupParaBrowserModel : ITreeModel
    {
        private BackgroundWorker _worker;
        private List<StartupParaItem> _itemsToRead;

        String fileName;
        int deviceIndex = 0;
        int slaveIndex = 0;
        //判断是否数字型小数
        public Boolean IsNumber(String strNumber)
        {
            // Accepts only text made of digits, '.' and '-', with no second '.' and no second '-',
            // that is either an integer with an optional leading '-' or a decimal ending in a
            // digit. For example "-20" and "1.5" pass, while "1.2.3", "5-", "abc" and the empty
            // string fail.
            Regex notNumberic = new Regex("[^0-9.-]");
            Regex threePoint = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex lineJudge = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            // [-.] is a character class, so the first alternative allows one leading '-', '.' or
            // digit, then digits, any dots and at least one final digit; ".5" and "-.5" both pass.
            string patterna = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string pattern = @"^([-]|[0-9])[0-9]*$";//-20或20
            Regex isNumFormat = new Regex("(" + patterna + ")|(" + pattern + ")");
            // Every check must hold: "1..2" fits the format pattern but threePoint matches its two
            // dots, so it is rejected.
            if (!notNumberic.IsMatch(strNumber) && !threePoint.IsMatch(strNumber) && !lineJudge.IsMatch(strNumber) && isNumFormat.IsMatch(strNumber))
            {
                return true;
            }
            {
                return false;
            }
        }
        /// <summary>
        /// Holds the top-level list under the key "ROOT" so the dictionary is scanned once per
        /// model; child lists are not cached and are rebuilt on every expansion.
        /// </summary>
        Dictionary<string, List<StartupParaItem>> _cache = new Dictionary<string, List<StartupParaItem>>();
        /// <summary>
        /// slvindex picks the slave's ESI device entry in every GetChildren call; the ESI file path
        /// is built from xmlflie under the configuration directory's Cache\EsiFiles folder.
        /// </summary>
        public StartupParaBrowserModel(String xmlflie,int index,int slvindex)
        {
            _itemsToRead = new List<StartupParaItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;

            fileName = GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + xmlflie;
            deviceIndex = index;
            slaveIndex = slvindex;
        }
        /// <summary>
        /// An empty path asks for the top level; any other path is read as lying under the root
        /// item at its first node. The result is always a List of StartupParaItem, possibly empty.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            List<StartupParaItem> list = null;
            //获取根节点下面的信息
            if (treePath.IsEmpty())
            {
                // The list is put in the cache before it is filled, so the early return for a
                // device without profiles still leaves an empty list cached, and later calls
                // return that same list.
                if (_cache.ContainsKey("ROOT"))
                    list = _cache["ROOT"];
                else
                {
                    list = new List<StartupParaItem>();
                    _cache.Add("ROOT", list);

                    EtherCATInfoDescriptionsDevice etherCATInfoDescriptionsDevice = GlobalVar.SlaveDeviceEsiInfo[slaveIndex];
                    if (etherCATInfoDescriptionsDevice.Profile == null)
                    {
                        return list;
                    }
                    // Each profile's Item is copied into a new DeviceTypeProfile and then cast to
                    // DictionaryType; the direct cast throws InvalidCastException for an item of
                    // another type, while a null item is passed over by the check below.
                    DeviceTypeProfile[] deviceTypeProfile1 = new DeviceTypeProfile[etherCATInfoDescriptionsDevice.Profile.Length];
                    DictionaryType[] dictionaryType = new DictionaryType[etherCATInfoDescriptionsDevice.Profile.Length];
                    Boolean isRw = false;
                    for (int i = 0; i < etherCATInfoDescriptionsDevice.Profile.Length; i++)
                    {
                        deviceTypeProfile1[i] = new DeviceTypeProfile();
                        deviceTypeProfile1[i].Item = etherCATInfoDescriptionsDevice.Profile[i].Item;
                        dictionaryType[i] = (DictionaryType)deviceTypeProfile1[i].Item;
                        if (dictionaryType[i] != null)
                        {
                            for (int m = 0; m < dictionaryType[i].Objects.Length; m++)
                            {
                                // An object is kept when its own access flag is "rw" or "wo", and
                                // its Type is then kept in ss5. Failing that, it is kept when any
                                // subitem of the data type whose Name equals the object's Type is
                                // "rw" or "wo"; in that case ss5 stays empty.
                                isRw = false;
                                String ss5 = "";
                                // Objects whose first name entry has a null Value are skipped
                                // entirely.
                                if (dictionaryType[i].Objects[m].Name[0].Value != null)
                                {
                                    if (dictionaryType[i].Objects[m].Flags != null && dictionaryType[i].Objects[m].Flags.Access != null)
                                    {
                                        if (dictionaryType[i].Objects[m].Flags.Access.Value == "rw" || dictionaryType[i].Objects[m].Flags.Access.Value == "wo")
                                        {
                                            if (dictionaryType[i].Objects[m].Type != null)
                                                ss5 = dictionaryType[i].Objects[m].Type;
                                            isRw = true;
                                        }
                                    }
                                    if (!isRw)
                                    {
                                        for (int j = 0; j < dictionaryType[i].DataTypes.Length; j++)
                                        {
                                            if (dictionaryType[i].Objects[m].Type == dictionaryType[i].DataTypes[j].Name && dictionaryType[i].DataTypes[j].Items != null)
                                            {
                                                foreach (object obj in dictionaryType[i].DataTypes[j].Items)
                                                {
                                                    SubItemType subItemType = obj as SubItemType;
                                                    if (subItemType != null && subItemType.Flags != null)
                                                    {
                                                        if (subItemType.Flags.Access.Value == "rw" || subItemType.Flags.Access.Value == "wo")
                                                        {
                                                            isRw = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (isRw)
                                    {
                                        // ss1 is the raw index text, and ss3 is the access flag,
                                        // or empty when only a subitem made the object writable.
                                        // ss4 becomes the default value as "16#" hex text, taken
                                        // only when the first Info item is a string.
                                        String ss1 = dictionaryType[i].Objects[m].Index.Value;
                                        String ss2 = dictionaryType[i].Objects[m].Name[0].Value;
                                        String ss3 = "";
                                        if (dictionaryType[i].Objects[m].Flags != null && dictionaryType[i].Objects[m].Flags.Access != null)
                                            ss3 = dictionaryType[i].Objects[m].Flags.Access.Value;

                                        String ss4 = "";
                                        if (dictionaryType[i].Objects[m].Info != null)
                                        {
                                            if (dictionaryType[i].Objects[m].Info.Items != null && dictionaryType[i].Objects[m].Info.Items[0].GetType() == typeof(string))
                                            {
                                                ss4 = (String)dictionaryType[i].Objects[m].Info.Items[0];
                                                // Text containing 'x' keeps what follows the first
                                                // 'x', so "#x1000" becomes "16#1000". Other text is
                                                // read as decimal and written in lowercase hex, so
                                                // "100" becomes "16#64".
                                                if (ss4.Contains("x"))
                                                {
                                                    String[] subvalstr = ss4.Split('x');
                                                    ss4 = "16#" + subvalstr[1];
                                                }
                                                else
                                                {
                                                    int yy = 0;
                                                    // Text that fails IsNumber falls back to 0 and is
                                                    // shown as "16#0". Decimal text with a fraction or
                                                    // outside int range passes IsNumber, yet int.TryParse
                                                    // rejects it and it also falls back to 0.
                                                    if (IsNumber(ss4 as string))
                                                        int.TryParse(ss4, out yy);
                                                    ss4 = "16#" + yy.ToString("x");
                                                }
                                            }
                                        }

                                        int ss8 = dictionaryType[i].Objects[m].BitSize;
                                        // When the type name and the index agree from the third
                                        // character on, the type is cleared: type "DT1018" with
                                        // index "#x1018" compares "1018" with "1018", so the root
                                        // item gets an empty Type. Index text shorter than two
                                        // characters makes Remove throw.
                                        if (ss5.Length > 2 && ss5.Remove(0, 2) == ss1.Remove(0, 2))
                                        {
                                            ss5 = "";
                                        }
                                        // m, the object's position in this profile's Objects
                                        // array, is stored as Startuoparaindex; the child branch
                                        // uses it to find the same object again.
                                        list.Add(new StartupParaRootItem(ss1, ss2,m, ss3, ss5, ss4, ss8, this));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The first node of the path must be a StartupParaItem that carries the object's
                // position; for any other node the as-cast yields null and the next line throws
                // NullReferenceException.
                list = new List<StartupParaItem>();
                StartupParaItem startupParaItem = treePath.FirstNode as StartupParaItem;
                int objectindex = startupParaItem.Startuoparaindex;

                int j1=0;
                EtherCATInfoDescriptionsDevice etherCATInfoDescriptionsDevice1 = GlobalVar.SlaveDeviceEsiInfo[slaveIndex];
                if (etherCATInfoDescriptionsDevice1.Profile == null)
                {
                    return list;
                }
                int j;
                DeviceTypeProfile[] deviceTypeProfile3 = new DeviceTypeProfile[etherCATInfoDescriptionsDevice1.Profile.Length];
                DictionaryType[] dictionaryType1 = new DictionaryType[etherCATInfoDescriptionsDevice1.Profile.Length];

                // Every profile's dictionary is searched with the same objectindex, for data types
                // whose Name equals that object's Type.
                for (int i = 0; i < etherCATInfoDescriptionsDevice1.Profile.Length; i++)
                {
                    deviceTypeProfile3[i] = new DeviceTypeProfile();
                    deviceTypeProfile3[i].Item = etherCATInfoDescriptionsDevice1.Profile[i].Item;
                    dictionaryType1[i] = (DictionaryType)deviceTypeProfile3[i].Item;
                    for (j = 0; j < dictionaryType1[i].DataTypes.Length; j++)
                    {
                        // j1 is the position within the matching data type's Items and counts
                        // every item, writable or not, so j1 - 1 names the item just before the
                        // current one; it restarts at 0 for each data type.
                        j1 = 0;
                        if (dictionaryType1[i].Objects[objectindex].Type == dictionaryType1[i].DataTypes[j].Name && dictionaryType1[i].DataTypes[j].Items != null)
                        {
                            foreach (object obj in dictionaryType1[i].DataTypes[j].Items)
                            {
                                SubItemType subItemType = obj as SubItemType;
                                if (subItemType != null && subItemType.Flags != null)
                                {
                                    if (subItemType.Flags.Access.Value == "rw" || subItemType.Flags.Access.Value == "wo")
                                    {
                                        String ss1 = subItemType.SubIdx;
                                        String ss2 = subItemType.Name;
                                        String ss3 = subItemType.Flags.Access.Value;
                                        String ss5 = subItemType.Type;
                                        int ss6 = subItemType.BitSize;
                                        int ss9 = subItemType.BitOffs;
                                        // ss8 stays empty when no matching Info entry supplies a
                                        // default. str1 and num1 take at most 100 enumeration
                                        // entries; a type with more items throws
                                        // IndexOutOfRangeException.
                                        Byte[] ss7 = new Byte[10];
                                        String ss8 = "";
                                        //枚举类型的构造
                                        int mix = 0;
                                        String[] str1 = new string[100];
                                        int[] num1 = new int[100];

                                        // Sets how many rows this subitem produces; it stays 1
                                        // unless the subitem's type is found to be an array, and
                                        // types are only looked up when the object has Info.
                                        int NumberOfArrayElements = 1;
                                        if (dictionaryType1[i].Objects[objectindex].Info != null)
                                        {
                                            foreach (DataTypeType dic in dictionaryType1[i].DataTypes)
                                            {
                                                if (dic.Items != null)
                                                {
                                                    if (ss5.Equals(dic.Name))
                                                    {
                                                        // For an array type, each element gets the type's
                                                        // total bit size divided by the element count:
                                                        // BitSize 64 with Elements "4" gives 16 bits per
                                                        // row. Elements text that is not an integer makes
                                                        // int.Parse throw.
                                                        if (dic.Items != null && typeof(ArrayInfoType) == dic.Items[0].GetType())
                                                        {
                                                            NumberOfArrayElements = int.Parse(((ArrayInfoType)dic.Items[0]).Elements);
                                                            if (NumberOfArrayElements > 0)
                                                            {
                                                                ss6 = dic.BitSize / NumberOfArrayElements;//数组类型的条数
                                                            }
                                                        }

                                                        // The subitem's Type is replaced by the named type's
                                                        // BaseType. A type with more than one item is read
                                                        // as an enumeration: each item is cast to
                                                        // EnumInfoType, and its first text and integer Enum
                                                        // value are stored at the same position in str1 and
                                                        // num1.
                                                        ss5 = dic.BaseType;
                                                        if (dic.Items.Length > 1)
                                                        {
                                                            mix = dic.Items.Length;
                                                            for (int i2 = 0; i2 < mix; i2++)
                                                            {
                                                                str1[i2] = ((EnumInfoType)dic.Items[i2]).Text[0].Value;
                                                                num1[i2] = int.Parse(((EnumInfoType)dic.Items[i2]).Enum);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Defaults come from the object's Info subitems whose Name
                                        // matches the subitem's Name, ignoring case. When several
                                        // values appear, the last one read wins.
                                        if (dictionaryType1[i].Objects[objectindex].Info != null && dictionaryType1[i].Objects[objectindex].Info.Items != null)
                                        {
                                            foreach (object obj2 in dictionaryType1[i].Objects[objectindex].Info.Items)
                                            {
                                                ObjectInfoTypeSubItem objectInfoTypeSubItem2 = obj2 as ObjectInfoTypeSubItem;
                                                if (subItemType.Name.Equals(objectInfoTypeSubItem2.Name, StringComparison.InvariantCultureIgnoreCase) && objectInfoTypeSubItem2.Info.Items != null)
                                                {
                                                    foreach (object obj3 in objectInfoTypeSubItem2.Info.Items)
                                                    {
                                                        if (obj3.GetType() == typeof(byte[]))
                                                        {
                                                            ss7 = obj3 as byte[];
                                                            ss8 = "16#";
                                                            // Bytes are written from the last to the first, two
                                                            // hex digits each, so bytes 34 12 become "16#1234".
                                                            for (int k = ss7.Length - 1; k >= 0; k--)
                                                            {
                                                                ss8 = ss8 + ss7[k].ToString("x2");
                                                            }
                                                        }
                                                        if (obj3.GetType() == typeof(String))
                                                        {
                                                            String subvalstr = obj3 as String;
                                                            // Strings follow the same rule as root defaults.
                                                            // Text after the first 'x' is kept. Other text is
                                                            // parsed as decimal when IsNumber allows and written
                                                            // in hex, and falls back to "16#0" otherwise.
                                                            if (subvalstr.Contains("x"))
                                                            {
                                                                String[] subvalx = subvalstr.Split('x');
                                                                ss8 = "16#" + subvalx[1];
                                                            }
                                                            else
                                                            {
                                                                int yy = 0;
                                                                if (IsNumber(obj3 as string))
                                                                    int.TryParse(obj3 as string, out yy);
                                                                ss8 = "16#" + yy.ToString("x");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // A subitem at bit offset 0 produces no rows, since the
                                        // loop below then runs zero times.
                                        if (ss9 == 0)
                                        {
                                            NumberOfArrayElements = 0;
                                        }
                                        // Each array element becomes its own row with consecutive
                                        // subindices: SubIdx "1" with four elements gives rows 1,
                                        // 2, 3 and 4.
                                        for (int i1 = 0; i1 < NumberOfArrayElements; i1++)
                                        {
                                            // A subitem without SubIdx takes the previous item's
                                            // SubIdx plus one, so "3" gives "4". Without a usable
                                            // predecessor it becomes "0". ss1 is set on the first
                                            // pass and kept for the rest of the loop.
                                            if (ss1 == null && j1 > 0 && ((SubItemType)dictionaryType1[i].DataTypes[j].Items[j1 - 1]).SubIdx != null)
                                            {
                                                ss1 = Convert.ToString(int.Parse(((SubItemType)dictionaryType1[i].DataTypes[j].Items[j1 - 1]).SubIdx) + 1);
                                            }
                                            if (ss1 == null)
                                            {
                                                ss1 = "0";
                                            }
                                            int xx = int.Parse(ss1) + i1;
                                            // Bit sizes under 8 are raised to 8, so a 1-bit entry
                                            // is shown with 8 bits.
                                            if (ss6 < 8)
                                                ss6 = 8;
                                            list.Add(new StartupParaFolderItem(Convert.ToString(xx), ss2, ss3, ss5, ss6, ss8, mix, str1, num1, startupParaItem, this));
                                        }
                                    }
                                }
                                j1++;
                            }
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Folder items are leaves, while the empty root path and root items can be expanded;
        /// together with GetChildren this fixes the tree at two levels.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return (treePath.LastNode is StartupParaFolderItem);
        }
        /// <summary>
        /// These satisfy ITreeModel; nothing in this class raises them.
        /// </summary>
        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;
    }
}
