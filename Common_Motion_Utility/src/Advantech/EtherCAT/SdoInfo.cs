/*
 * InitSdo fills one SdoInfo from the DetailESI object at Profile[i].Dictionary.Object[j]: its
 * index, concatenated name, type, bit size, first non-null Info value and lowercased flags. It
 * then looks up the object's type among the same profile's DataType entries and builds EntryList
 * from that type's SubItem list, expanding an array-typed subitem into one SdoEntryInfo per
 * element. Values come from parallel Name/Value arrays searched with Array.IndexOf, so a missing
 * name gives index -1 and the access throws IndexOutOfRangeException.
 */
using System;
using System.Collections.Generic;

namespace Advantech.EtherCAT
{
    public class SdoInfo : XdoInfo
    {
        /// <summary>
        /// Only SdoClient is assigned in the code shown.
        /// </summary>
        public enum ESdoType
        {
            SdoClient = 2,
            SdoServer = 3,
        }
        public ESdoType SdoType;

        /// <summary>
        /// i selects the profile and j the dictionary object. Nothing is reset first, so calling
        /// this twice on one instance appends to Name and Flag again.
        /// </summary>
        public void InitSdo(DetailESI ESI, UInt32 i, UInt32 j )
        {
            // Index is read from the Content pair named "Index". A "#x" prefix is stripped so that
            // "#x2000" parses as hexadecimal 8192, and a value without the prefix is still parsed
            // as hex.
            string hexStr = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "Index")];
            if (hexStr.StartsWith("#x"))
            {
                hexStr = hexStr.Substring(2);
            }
            this.Index = (UInt32)Convert.ToInt32(hexStr, 16);
            // Titles of every Name element are appended in order with no separator. A fresh
            // instance starts from null, which concatenation treats as empty.
            for (int k = 0; k < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Name.Length; k++)
            {
                this.Name += ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Name[k].Title;
            }
            this.Type = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "Type")];
            // BitSize is parsed as decimal, unlike Index.
            this.BitLength = (UInt32)Convert.ToInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "BitSize")]);
            // Both fields read "-" unless a non-null Info value is found below.
            this.ValueType = this.Value = "-";
            // Takes the first non-null slot of Info.Content.Value, leaving the last two slots
            // unexamined, and records that slot's name as ValueType. A "#x" prefix is rewritten to
            // "0x", so "#x10" is stored as "0x10".
            for (int k = 0; k < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value.Length - 2; k++)
            {
                if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value[k] != null)
                {
                    this.ValueType = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Name[k];
                    hexStr = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value[k];
                    if (hexStr.StartsWith("#x"))
                    {
                        this.Value = "0x" + hexStr.Substring(2);
                    }
                    else
                    {
                        this.Value = hexStr;
                    }
                    break;
                }
            }
            // Joins every flag value whose name is neither "Attribute" nor "Transition", putting
            // "-" after each except the final slot. With names Access and Category and values "RW"
            // and "o", the result is "RW-o", which becomes "rw-o" after the lowercase step.
            for (int k = 0; k < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value.Length; k++)
            {
                if (!ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name[k].Equals("Attribute")
                    && !ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name[k].Equals("Transition"))
                {
                    if (k != ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value.Length - 1)
                    {
                        this.Flag += ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[k] + "-";
                    }
                    else
                    {
                        this.Flag += ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[k];
                    }
                }
            }
            this.Flag = this.Flag.ToLower();
            // Every object handled here is marked as a client, whatever its flags say.
            this.SdoType = ESdoType.SdoClient;
            // Only the first DataType whose Name equals Type is used. If none matches, EntryList
            // and EntryCount keep their previous contents.
            for (int k = 0; k < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType.Length; k++)
            {
                if (this.Type.Equals(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].Content.Name, "Name")]))                    
                {
                    if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem == null)
                    {
                        // EntryCount only steers the loop here; it is overwritten at the end from
                        // the entries actually built.
                        this.EntryCount = 0;
                    }
                    else
                    {
                        this.EntryCount = (uint)ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem.Length;
                    }
                    // Cleared only once a matching type is found, so entries from an earlier call
                    // are discarded here.
                    this.EntryList.Clear();
                    if (this.EntryCount > 0)
                    {
                        for (UInt32 l = 0; l < this.EntryCount; l++)
                        {
                            int lBound = 0;
                            int elements = 0;
                            // The entry name comes from the subitem's "Name" pair. This object is
                            // replaced inside the array branch.
                            SdoEntryInfo sdoEntryInfo = new SdoEntryInfo(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "Name")]);
                            String subItemType = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "Type")];
                            // Access is uppercased, so "ro" and "RO" both match below. Any text
                            // other than RO, WO or RW leaves both access arrays all zero.
                            hexStr = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Flags.Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Flags.Content.Name, "Access")].ToUpper();
                            // Resolves the subitem's type. If it names a DataType with ArrayInfo
                            // elements, the subitem is an array and its element type becomes that
                            // DataType's BaseType. A DataType with zero ArrayInfo entries leaves
                            // it a plain value.
                            for (int m = 0; m < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType.Length; m++)
                            {
                                if (subItemType.Equals(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].Content.Name, "Name")]))
                                {
                                    if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo.Length == 0)
                                    {
                                        break;
                                    }
                                    subItemType = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].Content.Name, "BaseType")];
                                    // With several ArrayInfo entries, each pass overwrites lBound
                                    // and elements, so only the last entry's bounds take effect.
                                    for (int n = 0; n < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo.Length; n++)
                                    {
                                        lBound = Convert.ToInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo[n].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo[n].Content.Name, "LBound")]);
                                        elements = Convert.ToInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo[n].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[m].ArrayInfo[n].Content.Name, "Elements")]);
                                    }
                                    break;
                                }
                            }
                            // An array subitem with 4 elements, LBound 1, BitSize 64 and BitOffs
                            // 16 becomes four entries at subindices 1 to 4. Each is 16 bits, at
                            // bit offsets 16, 32, 48 and 64.
                            if (elements > 0)
                            {
                                for (int m = 0; m < elements; m++)
                                {
                                    sdoEntryInfo = new SdoEntryInfo(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "Name")]);
                                    sdoEntryInfo.Index = this.Index;
                                    sdoEntryInfo.SubIndex = lBound + m;
                                    sdoEntryInfo.Type = subItemType;
                                    // Integer division spreads the subitem's BitSize evenly and
                                    // drops any remainder, so 10 bits over 4 elements gives 2 bits
                                    // each.
                                    sdoEntryInfo.BitLength = (UInt32)(Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "BitSize")]) / elements);
                                    sdoEntryInfo.BitOffset = (Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "BitOffs")]) + (Convert.ToUInt32(sdoEntryInfo.BitLength * m)));
                                    // All three state slots get the same flag, since access comes
                                    // from one Access string per subitem.
                                    if (hexStr.Equals("RO"))
                                    {
                                        sdoEntryInfo.ReadAccess[0] = 1;
                                        sdoEntryInfo.ReadAccess[1] = 1;
                                        sdoEntryInfo.ReadAccess[2] = 1;
                                    }
                                    else if (hexStr.Equals("WO"))
                                    {
                                        sdoEntryInfo.WriteAccess[0] = 1;
                                        sdoEntryInfo.WriteAccess[1] = 1;
                                        sdoEntryInfo.WriteAccess[2] = 1;
                                    }
                                    else if (hexStr.Equals("RW"))
                                    {
                                        sdoEntryInfo.ReadAccess[0] = 1;
                                        sdoEntryInfo.ReadAccess[1] = 1;
                                        sdoEntryInfo.ReadAccess[2] = 1;
                                        sdoEntryInfo.WriteAccess[0] = 1;
                                        sdoEntryInfo.WriteAccess[1] = 1;
                                        sdoEntryInfo.WriteAccess[2] = 1;
                                    }
                                    this.EntryList.Add(sdoEntryInfo);
                                }
                            }
                            else
                            {
                                // A plain subitem keeps its own SubIdx, parsed as decimal, and the
                                // type resolved above.
                                sdoEntryInfo.Index = this.Index;
                                sdoEntryInfo.SubIndex = Convert.ToInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "SubIdx")]);
                                sdoEntryInfo.Type = subItemType;
                                if (hexStr.Equals("RO"))
                                {
                                    sdoEntryInfo.ReadAccess[0] = 1;
                                    sdoEntryInfo.ReadAccess[1] = 1;
                                    sdoEntryInfo.ReadAccess[2] = 1;
                                }
                                else if (hexStr.Equals("WO"))
                                {
                                    sdoEntryInfo.WriteAccess[0] = 1;
                                    sdoEntryInfo.WriteAccess[1] = 1;
                                    sdoEntryInfo.WriteAccess[2] = 1;
                                }
                                else if (hexStr.Equals("RW"))
                                {
                                    sdoEntryInfo.ReadAccess[0] = 1;
                                    sdoEntryInfo.ReadAccess[1] = 1;
                                    sdoEntryInfo.ReadAccess[2] = 1;
                                    sdoEntryInfo.WriteAccess[0] = 1;
                                    sdoEntryInfo.WriteAccess[1] = 1;
                                    sdoEntryInfo.WriteAccess[2] = 1;
                                }
                                // BitSize and BitOffs are read as decimal.
                                sdoEntryInfo.BitLength = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "BitSize")]);
                                sdoEntryInfo.BitOffset = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content.Name, "BitOffs")]);
                                // Looks in the object's Info for a SubItem with the same name and
                                // takes the first non-null value of its Info, leaving the last
                                // slot unexamined. A "#x" prefix is turned into "0x". Without a
                                // match, Value stays null.
                                if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem != null)
                                {
                                    for (int m = 0; m < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem.Length; m++)
                                    {
                                        if (sdoEntryInfo.Name.Equals(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[m].Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[m].Content.Name, "Name")]))
                                        {
                                            for (int n = 0; n < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[m].Info.Content.Value.Length - 1; n++)
                                            {
                                                if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[m].Info.Content.Value[n] != null)
                                                {
                                                    hexStr = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[m].Info.Content.Value[n];
                                                    if (hexStr.StartsWith("#x"))
                                                    {
                                                        sdoEntryInfo.Value = "0x" + hexStr.Substring(2);
                                                    }
                                                    else
                                                    {
                                                        sdoEntryInfo.Value = hexStr;
                                                    }
                                                    break;
                                                }
                                            }
                                            // Stops at the first SubItem whose name matches,
                                            // whether or not it had a value.
                                            break;
                                        }
                                    }
                                }
                                this.EntryList.Add(sdoEntryInfo);
                            }
                        }
                    }
                    else
                    {
                        // Types without subitems become one entry at subindex 0. It copies the
                        // object's own type and bit length and takes access from the object's own
                        // Flags rather than a subitem's.
                        SdoEntryInfo sdoEntryInfo = new SdoEntryInfo("SubIndex 000");
                        sdoEntryInfo.Index = this.Index;
                        sdoEntryInfo.SubIndex = 0;
                        sdoEntryInfo.Type = this.Type;
                        sdoEntryInfo.BitLength = this.BitLength;
                        hexStr = ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[Array.IndexOf<string>(ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name, "Access")].ToUpper();
                        if (hexStr.Equals("RO"))
                        {
                            sdoEntryInfo.ReadAccess[0] = 1;
                            sdoEntryInfo.ReadAccess[1] = 1;
                            sdoEntryInfo.ReadAccess[2] = 1;
                        }
                        else if (hexStr.Equals("WO"))
                        {
                            sdoEntryInfo.WriteAccess[0] = 1;
                            sdoEntryInfo.WriteAccess[1] = 1;
                            sdoEntryInfo.WriteAccess[2] = 1;
                        }
                        else if (hexStr.Equals("RW"))
                        {
                            sdoEntryInfo.ReadAccess[0] = 1;
                            sdoEntryInfo.ReadAccess[1] = 1;
                            sdoEntryInfo.ReadAccess[2] = 1;
                            sdoEntryInfo.WriteAccess[0] = 1;
                            sdoEntryInfo.WriteAccess[1] = 1;
                            sdoEntryInfo.WriteAccess[2] = 1;
                        }
                        this.EntryList.Add(sdoEntryInfo);
                    }
                    // EntryCount ends up one less than the number of entries built. The
                    // single-entry case gives 0, a type with three plain subitems gives 2, and
                    // array expansion counts every element.
                    this.EntryCount = (uint)(this.EntryList.Count - 1);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Filled by InitSdo in SubItem order, with array elements in ascending subindex.
        /// </summary>
        public List<SdoEntryInfo> EntryList = new List<SdoEntryInfo>();
    }
}
