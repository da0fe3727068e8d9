/*
 * Links a SlaveInfo to the EthercatTool ESI catalog held in GlobalVar, so a CoE online page can be
 * shown for that slave. LoadEsiFile looks the slave up by vendor id, product code and revision. If
 * the slave is not there, it reads the device cache XML through CheckDeviceRepository, loads each
 * distinct cached ESI file into GlobalVar.slaveDevice and SlaveDeviceEsiInfo, and searches again.
 * It keeps the slave and the index it found in static fields, which LoadSlaveConfigView reads, so
 * LoadEsiFile has to run first. AnalysisPdoNameTypeSize reads a PDO entry's name, type and size
 * from the loaded ESI data, falling back to defaults taken from a type code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EthercatTool;
using System.Xml;
using Advantech.EtherCAT;
using System.IO;

namespace Common_Motion_Utility
{
    public class EthercatEsiTool
    {
        /// <summary>
        /// Shared static state: it is the slot of the selected slave in GlobalVar.slaveDevice, or
        /// -1 when no match was found.
        /// </summary>
        public static int SlaveIndex = 0;
        /// <summary>
        /// Set by LoadEsiFile and read by LoadSlaveConfigView for the slave id, ring and revision.
        /// </summary>
        private static SlaveInfo selSlaveInfo = null;

        public static void LoadEsiFile(SlaveInfo slaveInfo)
        {
            try
            {
                selSlaveInfo = slaveInfo;
                // If an exact vendor, product and revision match is already loaded, nothing is
                // reloaded. The casts to long let the values compare with the Int64 catalog
                // fields.
                SlaveIndex = EthercatTool.GlobalVar.slaveDevice.ToList().FindIndex(m => ((m.venderId == (long)slaveInfo.VendorID)&&(m.id == (long)slaveInfo.ProductCode)&&(m.version == (long)slaveInfo.RevisionNo)));

                if (SlaveIndex != -1)
                {
                    return;
                }

                List<SlaveDevice> lstSlaveInfo = CheckDeviceRepository();

                List<SlaveDevice> lstEsiSave = new List<SlaveDevice>();
                // Keeps only records whose ESI file exists in the cache folder. Each local file is
                // kept once, as its first record, so each file is loaded only once.
                for (int i = 0; i < lstSlaveInfo.Count; i++)
                {
                    if (File.Exists(EthercatTool.GlobalVar.GetConfigDirectory()+"Cache\\EsiFiles\\" + lstSlaveInfo[i].localfile))
                    {                        
                        if(lstEsiSave.FindAll(m => (m.localfile == lstSlaveInfo[i].localfile)).Count < 1)
                            lstEsiSave.Add(lstSlaveInfo[i]);
                    }                     
                }

                // This is a running offset, so devices from later files go into the slots after
                // earlier ones. For example, a file with 3 devices fills slots 0-2 and the next
                // file with 2 devices fills slots 3-4. The slots are overwritten from 0, and an
                // index past the end of the arrays throws into the outer catch.
                int startIdx = 0;

                for (int i = 0; i < lstEsiSave.Count; i++)
                {
                    EthercatTool.EtherCAT.ESI.EtherCATInfo esiInfo = EthercatTool.EtherCAT.ESI.EsiUtilities.LoadEsi(EthercatTool.GlobalVar.GetConfigDirectory()+"\\Cache\\EsiFiles\\" + lstEsiSave[i].localfile);
                    for (int j = 0; j < esiInfo.Descriptions.Devices.Length; j++)
                    {
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].expertSetEnable = false;
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].name = esiInfo.Descriptions.Devices[j].Name[0].Value;
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].localfile = lstEsiSave[i].localfile;
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].venderId = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(esiInfo.Vendor.Id));
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].id = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(esiInfo.Descriptions.Devices[j].Type.ProductCode));
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].version = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(esiInfo.Descriptions.Devices[j].Type.RevisionNo));
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].coe_initCmd_Cnt = 0;
                        // All devices from one file get the same value, i + startIdx. For example,
                        // the second file (i=1) after three devices stores 4 for each of its
                        // devices.
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].index = i + startIdx;                        
                        // Marks the slot as backed by ESI data. AnalysisPdoNameTypeSize matches
                        // only slots with this flag set.
                        EthercatTool.GlobalVar.slaveDevice[j+startIdx].esiExitFlag = true;
                        // Kept parallel to slaveDevice by slot, because AnalysisPdoNameTypeSize
                        // reads the device description at the same index it finds in slaveDevice.
                        EthercatTool.GlobalVar.SlaveDeviceEsiInfo[j + startIdx] = esiInfo.Descriptions.Devices[j];
                    }
                    startIdx = startIdx + esiInfo.Descriptions.Devices.Length;
                }

                // Retries the exact match after loading. If that fails, the last entry with the
                // same vendor and product is used whatever its revision. Otherwise SlaveIndex
                // stays -1.
                SlaveIndex = EthercatTool.GlobalVar.slaveDevice.ToList().FindIndex(m => ((m.venderId == (long)slaveInfo.VendorID)&&(m.id == (long)slaveInfo.ProductCode)&&(m.version == (long)slaveInfo.RevisionNo)));
                if (SlaveIndex == -1) SlaveIndex = EthercatTool.GlobalVar.slaveDevice.ToList().FindLastIndex(m => ((m.venderId == (long)slaveInfo.VendorID)&&(m.id == (long)slaveInfo.ProductCode)));
            }
            catch (Exception ePara)
            {
            }
            return;
        }

        /// <summary>
        /// Returns without adding a page when SlaveIndex is -1 or no slot has a local file. Any
        /// exception is swallowed, so a failure simply adds no tab.
        /// </summary>
        public static void LoadSlaveConfigView(FormOperate form)
        {
            try
            {
                if (SlaveIndex == -1) return;
                if (EthercatTool.GlobalVar.slaveDevice.ToList().FindAll(m => m.localfile != null).Count < 1)
                    return;

                // The page gets the catalog slot and revision from LoadEsiFile's state, plus the
                // selected motion device, the slave id and the ring index.
                PageSlaveCoeOnline page = new PageSlaveCoeOnline(SlaveIndex, (long)selSlaveInfo.RevisionNo)
                {
                    SelMotionDev = GlobalVar.SelectedMotionDevice,
                    SlaveId = (ushort)selSlaveInfo.SlaveID,
                    RingNo = selSlaveInfo.Master.RingIndex,
                    Dock = DockStyle.Fill
                };

                // Each call appends another tab to the form, so calling twice shows two CoE Online
                // tabs.
                TabPage tabPage = new TabPage("CoE Online");
                tabPage.Controls.Add(page);
                form.tabMainControl.TabPages.Add(tabPage);

            }
            catch (Exception ePara)
            {
            }
            return;
        }


        /// <summary>
        /// Reads the device cache XML into SlaveDevice records, one per Device node. If the file is
        /// missing the list is empty, and on any exception it holds the records added up to that
        /// point.
        /// </summary>
        private static List<SlaveDevice> CheckDeviceRepository()
        {
            List<SlaveDevice> lstSalveInfo = new List<SlaveDevice>();
            try
            {
                string strFilePath = EthercatTool.GlobalVar.GetConfigDirectory() + "Cache\\EthercatDeviceCache.xml";
                XmlDocument xmldoc = new XmlDocument();
                string name = "", version = "", localfile = "",venderId = "",id = "";
                if (File.Exists(strFilePath))
                {
                    xmldoc.Load(strFilePath);

                    XmlNode nodeDesc = xmldoc.SelectSingleNode("DeviceCacheDescription");
                    foreach (XmlNode xmlNode in xmldoc.SelectSingleNode("//DeviceCacheDescription").ChildNodes)
                    {
                        foreach (XmlNode xmlNodeSub in xmlNode.ChildNodes)
                        {
                            // A Files node is expected before its Device node: the local file read
                            // here is carried into the next Device record.
                            if (xmlNodeSub.Name == "Files")
                            {
                                foreach (XmlNode xmlNodeInfo in xmlNodeSub.ChildNodes)
                                {
                                    if (xmlNodeInfo.Name == "LocalFile")
                                    {
                                        localfile = xmlNodeInfo.InnerText; break;
                                    }
                                }
                            }

                            if (xmlNodeSub.Name == "Device")
                            {
                                foreach (XmlNode xmlNodeInfo in xmlNodeSub.ChildNodes)
                                {
                                    // Version, VenderId and Id are stored as text and converted
                                    // only when the record is built.
                                    if (xmlNodeInfo.Name == "DeviceIdentification")
                                    {
                                        foreach (XmlNode cc in xmlNodeInfo.ChildNodes)
                                        {
                                            if (cc.Name == "Version") { version = cc.InnerText; }
                                            if (cc.Name == "VenderId") { venderId = cc.InnerText; }
                                            if (cc.Name == "Id") { id = cc.InnerText; }
                                        }
                                    }
                                    else if (xmlNodeInfo.Name == "DeviceInfo")
                                    {
                                        foreach (XmlNode xmlNodeDev in xmlNodeInfo.ChildNodes)
                                        {
                                            if (xmlNodeDev.Name == "Name")
                                            {
                                                name = xmlNodeDev.InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                                lstSalveInfo.Add(new SlaveDevice() { localfile = localfile,
                                    name = name,
                                    venderId = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(venderId)),
                                    version = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(version)),
                                    id = Convert.ToInt64(EthercatTool.EtherCAT.ESI.EsiUtilities.ParseHexDecString(id))
                                });
                                // Clears all values after each record, so they cannot leak into
                                // the next one. For example, the sequence Files, Device, Device
                                // gives the second record an empty local file.
                                name = version = venderId =  id = localfile = "";
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return lstSalveInfo;
        }


        /// <summary>
        /// Finds the slot by vendor id, slave name and the ESI flag, not by product code, then
        /// searches RxPdo or TxPdo as isRx chooses. It returns true and fills the outputs from the
        /// first entry whose index and subindex match. Otherwise the finally block fills defaults
        /// from the type code.
        /// </summary>
        internal static bool AnalysisPdoNameTypeSize(SlaveInfo slaveInfo, string index, string subIndex, string type, ref string pdoName, ref EthercatTool.EsiType esiType, ref string size, bool isRx = true)
        {
            bool bRet = false;
            try
            {
                int idx = EthercatTool.GlobalVar.slaveDevice.ToList().FindIndex(m => ((m.venderId == (long)slaveInfo.VendorID) && (m.name == slaveInfo.Name)&&(m.esiExitFlag == true)));
                if (idx == -1) return false;
                

                EthercatTool.EtherCAT.ESI.EtherCATInfoDescriptionsDevice dev = EthercatTool.GlobalVar.SlaveDeviceEsiInfo[idx];

                // This early return still runs the finally block, so the outputs receive the
                // type-code defaults.
                if (dev.Profile == null) return false;

                EthercatTool.EtherCAT.ESI.PdoType[] pdos = dev.RxPdo;

                if (!isRx) pdos = dev.TxPdo;

                for (int i = 0; i < pdos.Length; i++)
                {
                    for (int j = 0; j < pdos[i].Entry.Length; j++)
                    {
                        // The index is compared as exact text, so the caller must pass hex digits
                        // in the same form as the ESI, e.g. "6040" to match "#x6040".
                        if (pdos[i].Entry[j].Index.Value == "#x" + index)
                        {
                            if (pdos[i].Entry[j].SubIndex.ToLower().StartsWith("#x"))
                            {
                                // A "#x" subindex is read as hex. For example, "#x01" gives 1,
                                // which matches a subIndex argument of "1".
                                if (Convert.ToInt32(pdos[i].Entry[j].SubIndex.Substring(2), 16) != Convert.ToInt32(subIndex, 16))
                                    continue;

                                pdoName = pdos[i].Entry[j].Name[0].Value;
                                // The DataType text must exactly match an EsiType member name.
                                // Otherwise Enum.Parse throws, the catch swallows it, and the
                                // defaults apply.
                                esiType = (EthercatTool.EsiType)Enum.Parse(typeof(EthercatTool.EsiType), pdos[i].Entry[j].DataType.Value);
                                // Encodes the size as whole bytes plus leftover bits in tenths,
                                // using integer division. For example, BitLen 16 gives "2" and
                                // BitLen 12 gives 1 + 4*0.1 = 1.4.
                                size = (pdos[i].Entry[j].BitLen / 8 + pdos[i].Entry[j].BitLen % 8 * 0.1).ToString();
                                bRet = true;
                                return bRet;
                            }
                            else
                            {
                                // Without a prefix the ESI subindex is read as decimal but the
                                // argument as hex. For example, "10" in the ESI gives 10 while the
                                // argument "10" gives 16, so there is no match.
                                if (Convert.ToInt32(pdos[i].Entry[j].SubIndex) != Convert.ToInt32(subIndex, 16))
                                    continue;

                                pdoName = pdos[i].Entry[j].Name[0].Value;
                                esiType = (EthercatTool.EsiType)Enum.Parse(typeof(EthercatTool.EsiType), pdos[i].Entry[j].DataType.Value);
                                size = (pdos[i].Entry[j].BitLen / 8 + pdos[i].Entry[j].BitLen % 8 * 0.1).ToString();
                                bRet = true;
                                return bRet;
                            }
                        }
                    }
                }
                
            }
            catch (Exception ePara)
            {
            }
            finally
            {
                // Runs on every exit, including the early returns. When nothing matched, it clears
                // the name and maps the listed type codes to fixed types and sizes.
                if (!bRet)
                {
                    pdoName = string.Empty;

                    if (type == "08")
                    {
                        esiType = EsiType.BOOLEAN;
                        size = "1";
                    }
                    else if (type == "10")
                    {
                        esiType = EsiType.INTEGER16;
                        size = "2";
                    }
                    else if (type == "20")
                    {
                        esiType = EsiType.INTEGER32;
                        size = "4";
                    }
                    else if (type == "40")
                    {
                        esiType = EsiType.INTEGER64;
                        size = "8";
                    }
                    else
                    {
                        // For any other code the type is BYTE. A numeric code below 8 gives a size
                        // of code/10, e.g. "3" gives "0.3". Larger codes leave size unchanged, and
                        // a non-numeric code throws from this finally block to the caller.
                        esiType = EsiType.BYTE;                        
                        if(Convert.ToInt32(type) < 8)
                            size = (Convert.ToSingle(type)/10).ToString();//因为ESI里面字节取值为bit1-7小于10000000，，所以要除以10
                    }  
                    
                }
            }
            // Reached only when no entry matched or after a caught exception, so the result here
            // is false.
            return bRet;
        }
    }
}
