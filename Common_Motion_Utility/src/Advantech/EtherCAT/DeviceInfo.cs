/*
 * Models a named device that holds a list of masters, and maps a dictionary entry's type string
 * and bit length to a Motion.ECATType. The name is fixed at construction. The master list is
 * exposed directly, so changes made through Masters and through AddMaster or ClearMasters act on
 * the same list. GetECATType is stateless: it checks the type string before the bit length and
 * falls back to ECAT_TYPE_NULL for any combination it does not recognise.
 */
using System;
using System.Collections.Generic;

namespace Advantech.EtherCAT
{
    public class DeviceInfo:IECATInfo
    {
        public DeviceInfo(string name)
        {
            this.m_name = name;
        }

        private string m_name;
        public virtual string Name
        {
            get { return m_name; }
        }
        /// <summary>
        /// Returns the same EntryCount object, created with this instance, on every call.
        /// </summary>
        public virtual EntryCount Count
        {
            get { return m_entryCount; }
        }

        List<MasterInfo> m_masters = new List<MasterInfo>();
        public List<MasterInfo> Masters
        {
            get { return m_masters; }
        }

        EntryCount m_entryCount = new EntryCount();
        /// <summary>
        /// Appends without checking for duplicates or null, and always reports true.
        /// </summary>
        public bool AddMaster(MasterInfo master)
        {
            m_masters.Add(master);
            return true;
        }
        public void ClearMasters()
        {
            m_masters.Clear();
        }
    }

    public static class Util
    {
        /// <summary>
        /// Requires entry.Type to be non-null, because every branch calls StartsWith on it.
        /// Matching is by prefix, so a type such as "UINT16" with 16 bits still maps to
        /// ECAT_TYPE_U16.
        /// </summary>
        public static Motion.ECATType GetECATType(SdoEntryInfo entry)
        {
            Motion.ECATType type = Motion.ECATType.ECAT_TYPE_NULL;
            // A STRING type yields ECAT_TYPE_NULL whatever its bit length.
            if (entry.Type.StartsWith("STRING"))
            {
                return Motion.ECATType.ECAT_TYPE_NULL;
            }
            else if (1 == entry.BitLength && entry.Type.StartsWith("BOOL"))
            {
                return Motion.ECATType.ECAT_TYPE_BOOLEAN;
            }
            else
            {
                // Lengths that are not whole bytes, for example 12 bits, give ECAT_TYPE_NULL. Only
                // a 1-bit BOOL escapes this rule.
                if ((entry.BitLength % 8) == 0)
                {
                    uint byteLen = entry.BitLength / 8;
                    switch (byteLen)
                    {
                        case 1:
                            {
                                // For one byte, "SINT" gives S8 and "USINT" gives U8. A "BOOL"
                                // stored in 8 bits matches neither and returns ECAT_TYPE_NULL.
                                if (entry.Type.StartsWith("INT") || entry.Type.StartsWith("SINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_S8;
                                }
                                else if (entry.Type.StartsWith("UINT") || entry.Type.StartsWith("USINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_U8;
                                }
                                else
                                {
                                    return type; //is _null
                                }
                            }
                        case 2:
                            {
                                // At two bytes only the "INT" and "UINT" prefixes are recognised.
                                if (entry.Type.StartsWith("INT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_S16;
                                }
                                else if (entry.Type.StartsWith("UINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_U16;
                                }
                                else
                                {
                                    return type; //is _null
                                }
                            }
                        case 4:
                            {
                                // At four bytes, "UDINT" fails the "INT" and "UINT" prefix tests
                                // but matches "UDINT", giving ECAT_TYPE_U32. "REAL" or "FLOAT"
                                // give ECAT_TYPE_REAL32.
                                if (entry.Type.StartsWith("INT") || entry.Type.StartsWith("DINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_S32;
                                }
                                else if (entry.Type.StartsWith("UINT") || entry.Type.StartsWith("UDINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_U32;
                                }
                                else if (entry.Type.StartsWith("FLOAT") || entry.Type.StartsWith("REAL"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_REAL32;
                                }
                                else
                                {
                                    return type; //is _null
                                }
                            }
                        default:
                            {
                                // Reached for 0, 3 or more than 4 bytes. Sizes of 0 and 3 bytes
                                // return ECAT_TYPE_NULL, while any larger size, not just 8 bytes,
                                // is treated as a 64-bit type, so a 64-bit "LREAL" becomes
                                // ECAT_TYPE_REAL64.
                                if (byteLen < 4)
                                {
                                    return type; //is _null
                                }
                                if (entry.Type.StartsWith("INT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_S64;
                                }
                                else if (entry.Type.StartsWith("UINT"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_U64;
                                }
                                else if (entry.Type.StartsWith("DOUBLE") || entry.Type.StartsWith("LREAL"))
                                {
                                    return Motion.ECATType.ECAT_TYPE_REAL64;
                                }
                                else
                                {
                                    return type; //is _null
                                }
                            }
                    }
                }
                else
                {
                    return type;    //is _null
                }
            }
        }
    }
}
