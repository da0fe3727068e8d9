/*
 * Describes one EtherCAT slave device by finding its ESI description in a list, parsing that XML
 * into the detail ESI tree, and deriving modules and an SDO list from it. The public ImportESI
 * picks a list entry whose vendor ID, product code and revision match and whose Type is not 1,
 * records its path, and runs the private XML parser. On success it calls ParseDetailESI, then
 * ImportModuleESI when the entry names a reference file, and finally InitSdoList. For modular
 * (MDP) devices, AddModules then creates ModuleInfo entries and LoadModuleESI asks each one to
 * import its own ESI. The parser writes into m_esi through the ESI property, so a failed parse can
 * leave partial data, which the public ImportESI replaces with an empty DetailESI.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Advantech.EtherCAT
{
    public partial class SlaveInfo : IECATInfo
    {
        public byte DcEnable = 0;
        public ushort AssignActivate = 0;      // AssignActivate flags
        public uint MissWkc = 0;              // total miss working counter

        /// <summary>
        /// Path of the ESI file to parse. The public ImportESI sets it just before calling the
        /// private parser, which reads it. When every matching entry fails, it keeps the path of
        /// the last matching entry tried.
        /// </summary>
        private string m_esiFilepath;
        /// <summary>
        /// Built from the ESI file's directory, a backslash and the entry's ReferenceFilepath. It
        /// is set only when that reference is non-empty and the main file parsed, just before
        /// ImportModuleESI runs.
        /// </summary>
        private string m_refEsiFilepath;
        private MasterInfo m_master;
        private uint m_vendorID;
        private uint m_productCode;
        private uint m_revisionNo;
        private uint m_serialNo;
        private uint m_slaveID;
        private uint m_slavePosi;
        /// <summary>
        /// Gates AddModules: while this is false, AddModules returns false and adds nothing.
        /// </summary>
        private bool m_isMDPDevice = false;
        /// <summary>
        /// Starts at 1 and is read and written through MotorCount.
        /// </summary>
        private uint m_driverCount = 1;
        private string m_vendorLogo;
        private string m_deviceLogo;
        private uint m_transmissionDelay = 0;

        /// <summary>
        /// @h
        /// Get/set the name of the slave device.
        /// @h
        /// 
        /// <returns>The user defined/device defalut name of the slave device.</returns>
        public virtual string Name
        {
            // Shares m_slaveName with SlaveName, so setting either property changes both.
            get { return m_slaveName; }
            set { m_slaveName = value; }
        }
        /// <summary>
        /// @h
        /// Get the total byte number of PDO Entry
        /// @h
        /// 
        /// <returns>The structure contents the number of total input, output 
        /// bytes and the number of total input and output bytes. </returns>
        public virtual EntryCount Count { get { return m_entryCount; } }
        public MasterInfo Master { get { return m_master; } set { m_master = value; } }
        /// <summary>
        /// @h
        /// Get the Vendor ID.
        /// @h
        /// 
        /// <returns>The unique code of the vendor.</returns>
        public uint VendorID { get { return m_vendorID; } set { m_vendorID = value; } }
        /// <summary>
        /// @h
        /// Get the Product Code.
        /// @h
        /// 
        /// <returns>The product code is an unique identifier of the product.</returns>
        public uint ProductCode { get { return m_productCode; } set { m_productCode = value; } }
        /// <summary>
        /// @h
        /// Get the Revision No.
        /// @h
        /// 
        /// <returns>The revision no is a value to indicate the revision of the product.</returns>
        public uint RevisionNo { get { return m_revisionNo; } set { m_revisionNo = value; } }
        public uint SerialNo { get { return m_serialNo; } set { m_serialNo = value; } }
        public uint SlaveID { get { return m_slaveID; } set { m_slaveID = value; } }
        /// <summary>
        /// @h
        /// Get the position of the slave device.
        /// @h
        /// 
        /// <returns>The position of the slave device in a DC or DN group.</returns>
        public uint Position { get { return m_slavePosi; } set { m_slavePosi = value; } }

        public bool IsMDPDevice { get { return m_isMDPDevice; } set { m_isMDPDevice = value; } }
        public uint MotorCount { get { return m_driverCount; } set { m_driverCount = value; } }

        /// <summary>
        /// @h
        /// Get the Vendor Name.
        /// @h
        /// 
        /// <returns>The name of the vendor.</returns>
        public string VendorName { get { return m_vendorName; } }
        /// <summary>
        /// @h
        /// Get the Vendor Logo.
        /// @h
        /// 
        /// <returns>The path of the vendor's logo.</returns>
        public string VendorLogo { get { return m_vendorLogo; } }
        /// <summary>
        /// @h
        /// Get the Device Logo.
        /// @h
        /// 
        /// <returns>The path of the device's logo.</returns>
        public string DeviceLogo { get { return m_deviceLogo; } }
        /// <summary>
        /// @h
        /// Get the Slave Info Name.
        /// @h
        /// 
        /// <returns>The name of the slave device. The equivalent of slave device info name.</returns>
        public string SlaveName { get { return m_slaveName; } set { m_slaveName = value; } }
        /// <summary>
        /// @h
        /// Get the Slave Info Type.
        /// @h
        /// 
        /// <returns>The type of the slave device.</returns>
        public string SlaveType { get { return m_slaveType; } }
        /// <summary>
        /// @h
        /// Get the Slave Info Module.
        /// @h
        /// 
        /// <returns>The module info list of the slave device. The equivalent of slave device's module.</returns>
        public ReadOnlyCollection<ModuleInfo> Modules { get { return m_modules.AsReadOnly(); } }
        /// <summary>
        /// @h
        /// The Detail ESI class.
        /// @h
        /// 
        /// <returns>The detail ESI class.</returns>
        internal DetailESI ESI { get { return m_esi; } }
        /// <summary>
        /// Returns and stores the array reference itself, so a caller that changes its elements
        /// changes this slave's ports.
        /// </summary>
        public PortInfo[] Ports { get { return m_ports; } set { m_ports = value; } }

        public uint TransmissionDelay { get { return m_transmissionDelay; } set { m_transmissionDelay = value; } }

        /// <summary>
        /// Returns false at once for a null list, before the three identity values are stored;
        /// otherwise it stores them and searches the list in order. A matching entry whose file
        /// fails to parse does not end the search, so a later entry with the same identity can
        /// still be used. The first one that parses wins and ends the loop.
        /// </summary>
        public bool ImportESI(ESIList esiList, uint vendorID, uint productCode, uint revisionNo)
        {
            if (esiList == null) return false;
            bool result = false;

            m_vendorID = vendorID;              // vendor ID
            m_productCode = productCode;        // product code
            m_revisionNo = revisionNo;          // revision number

            foreach (SimpleESI esi in esiList)
            {
                // All three identity values must match, and entries with Type 1 are skipped even
                // when they match.
                if ((esi.VendorID == m_vendorID) &&
                    (esi.ProductCode == m_productCode) &&
                    (esi.RevisionNo == revisionNo) &&
                    (esi.Type != 1))
                {
                    m_esiFilepath = esi.ESIFilepath;
                    // The parameterless overload opens m_esiFilepath, so the assignment above must
                    // come first.
                    if (ImportESI() == true)
                    {
                        result = true;
                        // Runs only after a successful parse, on the tree the parser has just
                        // filled.
                        ParseDetailESI();

                        // The reference file is resolved next to the ESI file. For example, an ESI
                        // at C:\esi\dev.xml with reference mod.xml gives C:\esi\mod.xml.
                        String path = new FileInfo(m_esiFilepath).DirectoryName;
                        if (esi.ReferenceFilepath != null && esi.ReferenceFilepath.Length > 0)
                        {
                            m_refEsiFilepath = path + @"\" + esi.ReferenceFilepath;
                            ImportModuleESI();
                        }
                        break;
                    }
                }
            }

            // On failure the detail data is reset to empty, and the SDO list below is built only
            // from a file that imported.
            if (result == false)
            {
                m_esi = new DetailESI();
            }

            if (result)
            {
                InitSdoList();
            }
            return result;
        }

        /// <summary>
        /// Appends one ModuleInfo for each non-zero value in moduleIndent, leaving existing modules
        /// in place. It returns false, adding nothing, for a device not marked as MDP. On an MDP
        /// device a null array throws NullReferenceException.
        /// </summary>
        public bool AddModules(UInt32[] moduleIndent)
        {
            if (m_isMDPDevice == false)
            {
                return false;
            }

            // Positions continue from the current module count plus the array index, so skipped
            // zeros still leave a gap. For example, with 2 modules present and input {5, 0, 7},
            // modules are added at positions 2 and 4.
            UInt32 modulePosi = (UInt32)m_modules.Count;
            for (UInt32 i = 0; i < moduleIndent.Length; i++)
            {
                if (moduleIndent[i] != 0)
                {
                    m_modules.Add(new ModuleInfo(this, moduleIndent[i], modulePosi + i));
                }
            }
            return true;
        }

        /// <summary>
        /// Asks each module added so far to import its own ESI. The &amp;= operator always
        /// evaluates the call, so one failure does not stop the remaining modules. The result is
        /// true only if all succeed, and it is also true when there are no modules.
        /// </summary>
        public bool LoadModuleESI()
        {
            bool result = true;

            foreach (ModuleInfo module in m_modules)
            {
                result &= module.ImportESI();
            }
            return result;
        }

        /// <summary>
        /// Loads m_esiFilepath as XML and copies its EtherCATInfo element into the ESI tree. It
        /// returns false if the file cannot be loaded or if any exception escapes the parsing. Each
        /// level first counts its child element names into the Content.Count slot that
        /// Array.IndexOf finds in the Content.Name table. It uses those counts to size the Name,
        /// Comment and URL arrays, then walks the children again to fill them. A name missing from
        /// a table gives index -1 and an IndexOutOfRangeException.
        /// </summary>
        private bool ImportESI()
        {
            XmlReaderSettings rs;
            XmlReader xr;
            XmlDocument xd;
            XmlElement xe;
            UInt32 vendorId = 0;

            try // load xml file and convert to h-structure
            {
                rs = new XmlReaderSettings();
                // Comments are dropped because later loops cast every child node to XmlElement,
                // and a comment node would break those casts.
                rs.IgnoreComments = true;
                xr = XmlReader.Create(m_esiFilepath, rs);
                xd = new XmlDocument();
                xd.Load(xr);
            }
            catch
            {
                // Any load error, such as a missing file or malformed XML, returns false before
                // the ESI tree is touched.
                return false;
            }

            try
            {
                // Only top-level nodes named EtherCATInfo are processed; the XML declaration and
                // any other top-level nodes are passed over.
                foreach (XmlNode it in xd.ChildNodes)// xd.ChildNodes _level 1
                {
                    xe = it as XmlElement;
                    if (it.Name.Equals("EtherCATInfo"))
                    {
                        {// count
                            // Assigns a new EtherCATInfoS, replacing any tree left by an earlier
                            // parse.
                            ESI.EtherCATInfo = new DetailESI.EtherCATInfoS();
                            foreach (XmlElement ele1 in xe.ChildNodes)// xd.ChildNodes _level 2
                            {
                                try
                                {
                                    // A child name missing from Content.Name makes IndexOf return
                                    // -1 and the increment throw. The rethrow reaches the outer
                                    // catch, so any unknown child of EtherCATInfo fails the whole
                                    // import.
                                    ESI.EtherCATInfo.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Content.Name, ele1.Name)]++;
                                }
                                catch (Exception error) { throw error; }
                            }
                        }

                        // Sized from the count just taken, so each InfoReference can be stored at
                        // the cInfoReference index in document order.
                        ESI.EtherCATInfo.InfoReference = new string[ESI.EtherCATInfo.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Content.Name, "InfoReference")]];
                        // Each pass descends into child cParent at the top of the body and climbs
                        // back through ParentNode in the step, so the loop test always reads the
                        // EtherCATInfo element's child count. The nested loops use the same
                        // pattern and each ends with xe back on the element it started from, which
                        // this step relies on.
                        for (int cInfoReference = 0, cParent = 0; cParent < xe.ChildNodes.Count; xe = xe.ParentNode as XmlElement, cParent++)
                        {
                            xe = xe.ChildNodes.Item(cParent) as XmlElement;
                            if (xe.Name.Equals("InfoReference"))
                            {
                                ESI.EtherCATInfo.InfoReference[cInfoReference] = xe.InnerText;
                                cInfoReference++;
                            }
                            else if (xe.Name.Equals("Vendor"))
                            {
                                {// count
                                    ESI.EtherCATInfo.Vendor = new DetailESI.EtherCATInfoS.VendorS();
                                    foreach (XmlElement ele in xe.ChildNodes)// xd.ChildNodes _level 3
                                    {
                                        try
                                        {
                                            // As at the top level, an unknown child name under
                                            // Vendor is rethrown and fails the whole import.
                                            ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, ele.Name)]++;
                                        }
                                        catch (Exception error) { throw error; }
                                    }
                                }

                                ESI.EtherCATInfo.Vendor.Vendor.Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Name")]];
                                ESI.EtherCATInfo.Vendor.Vendor.Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Comment")]];
                                ESI.EtherCATInfo.Vendor.Vendor.URL = new DetailESI.NameTypeS[ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "URL")]];

                                // Children other than Name, Comment and URL, such as Id, go into
                                // Content.Value by name. Name, Comment and URL go into their own
                                // arrays in document order, with one counter each.
                                for (int cValue = 0, cName = 0, cComment = 0, cUrl = 0; cValue < xe.ChildNodes.Count; xe = xe.ParentNode as XmlElement, cValue++)
                                {
                                    xe = xe.ChildNodes.Item(cValue) as XmlElement;

                                    if (!xe.Name.Equals("Name") && !xe.Name.Equals("Comment") && !xe.Name.Equals("URL"))
                                    {
                                        try
                                        {
                                            if (xe.Name.Equals("Id"))
                                            {
                                                string tStr = xe.InnerText;
                                                // Id may be written as hex with a #x prefix or as
                                                // decimal; "#x1A" and "26" both give 26. A value
                                                // that fails to parse throws before the store below,
                                                // so the empty catch leaves vendorId unchanged and
                                                // the Id text unstored.
                                                if (tStr.StartsWith("#x"))
                                                {
                                                    vendorId = Convert.ToUInt32(tStr.Substring(2), 16);
                                                }
                                                else
                                                {
                                                    vendorId = Convert.ToUInt32(tStr);
                                                }
                                            }
                                            ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, xe.Name)] = xe.InnerText;
                                        }
                                        catch (Exception) { }
                                    }

                                    if (xe.Name.Equals("Name"))
                                    {
                                        ESI.EtherCATInfo.Vendor.Vendor.Name[cName] = new DetailESI.NameTypeS();
                                        // Attributes are stored by name into the slot that
                                        // Attributes.Name gives; names not in that table are
                                        // dropped by the empty catch.
                                        foreach (XmlAttribute attr in xe.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Vendor.Vendor.Name[cName].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Name[cName].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Vendor.Vendor.Name[cName].Title = xe.InnerText;
                                        cName++;
                                    }
                                    else if (xe.Name.Equals("Comment"))
                                    {
                                        ESI.EtherCATInfo.Vendor.Vendor.Comment[cComment] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in xe.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Vendor.Vendor.Comment[cComment].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Comment[cComment].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Vendor.Vendor.Comment[cComment].Title = xe.InnerText;
                                        cComment++;
                                    }
                                    else if (xe.Name.Equals("URL"))
                                    {
                                        ESI.EtherCATInfo.Vendor.Vendor.URL[cUrl] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in xe.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Vendor.Vendor.URL[cUrl].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.URL[cUrl].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Vendor.Vendor.URL[cUrl].Title = xe.InnerText;
                                        cUrl++;
                                    }
                                }
                            }
                            else if (xe.Name.Equals("Descriptions"))
                            {
                                ESI.EtherCATInfo.Descriptions = new DetailESI.EtherCATInfoS.DescriptionsS();
                                // Uses the same descend-and-climb pattern over the Descriptions
                                // children. Children other than Groups, Devices and Modules are
                                // passed over.
                                for (int cParentDesc = 0; cParentDesc < xe.ChildNodes.Count; xe = xe.ParentNode as XmlElement, cParentDesc++)
                                {
                                    xe = xe.ChildNodes.Item(cParentDesc) as XmlElement;

                                    if (xe.Name.Equals("Groups"))
                                    {
                                        // One group slot per child of Groups, so every child is
                                        // treated as a group element whatever its name.
                                        ESI.EtherCATInfo.Descriptions.Group = new DetailESI.GroupTypeS[xe.ChildNodes.Count];
                                        for (int cGroup = 0; cGroup < xe.ChildNodes.Count; xe = xe.ParentNode as XmlElement, cGroup++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Group[cGroup] = new DetailESI.GroupTypeS();
                                            xe = xe.ChildNodes.Item(cGroup) as XmlElement;
                                            foreach (XmlAttribute attr in xe.Attributes)
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Group[cGroup].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Attributes.Name, attr.Name)] = attr.Value;
                                                }
                                                catch (Exception) { }
                                            }

                                            {// count
                                                // Unlike the EtherCATInfo and Vendor counts, unknown
                                                // child names here are ignored instead of failing
                                                // the import.
                                                foreach (XmlElement ele in xe.ChildNodes)// xd.ChildNodes _level 5
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Name, ele.Name)]++;
                                                    }
                                                    catch (Exception) { }
                                                }
                                            }

                                            ESI.EtherCATInfo.Descriptions.Group[cGroup].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Name, "Name")]];
                                            ESI.EtherCATInfo.Descriptions.Group[cGroup].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Name, "Comment")]];

                                            for (int cValue = 0, cName = 0, cComment = 0; cValue < xe.ChildNodes.Count; xe = xe.ParentNode as XmlElement, cValue++)
                                            {
                                                xe = xe.ChildNodes.Item(cValue) as XmlElement;

                                                try
                                                {
                                                    // Every child whose name is in the table, Name and
                                                    // Comment included, is stored into Content.Value. If
                                                    // a name repeats, the last text wins.
                                                    ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Content.Name, xe.Name)] = xe.InnerText;
                                                }
                                                catch (Exception) { }

                                                // Name and Comment children also get their own
                                                // NameTypeS entries, each kind with its own counter.
                                                if (xe.Name.Equals("Name"))
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Group[cGroup].Name[cName] = new DetailESI.NameTypeS();
                                                    foreach (XmlAttribute attr in xe.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Group[cGroup].Name[cName].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Name[cName].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Group[cGroup].Name[cName].Title = xe.InnerText;
                                                    cName++;
                                                }
                                                else if (xe.Name.Equals("Comment"))
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Group[cGroup].Comment[cComment] = new DetailESI.NameTypeS();
                                                    foreach (XmlAttribute attr in xe.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Group[cGroup].Comment[cComment].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[cGroup].Comment[cComment].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Group[cGroup].Comment[cComment].Title = xe.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                    cComment++;
                                                }
                                            }
                                        }
                                    }

                                    else if (xe.Name.Equals("Devices"))
                                    {
                                        // Receives the vendor ID read from the Vendor element
                                        // earlier in the same pass. If Descriptions comes before
                                        // Vendor in the file, or Id did not parse, it receives 0.
                                        // xe is passed by ref, and the enclosing loop expects it
                                        // to still be the Devices element afterwards, so that its
                                        // ParentNode step returns to Descriptions.
                                        ScanESIDevice(ref xe, ref vendorId);
                                    }

                                    else if (xe.Name.Equals("Modules"))
                                    {
                                        // Passed by ref like the Devices case, so xe must still be
                                        // the Modules element on return for the enclosing loop to
                                        // climb back to Descriptions.
                                        ScanESIModule(ref xe);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Creates one client SdoInfo for each dictionary object in every device profile. Numbers
        /// run in one sequence across profiles: with 3 objects in profile 0 and 2 in profile 1,
        /// Number goes from 0 to 4. Profiles whose Dictionary.Object is null contribute nothing.
        /// </summary>
        private void InitSdoList()
        {
            try
            {
                uint objNumber = 0;

                for (UInt32 i = 0; i < ESI.EtherCATInfo.Descriptions.Device.Profile.Length; i++)
                {
                    if (ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object != null)
                    {
                        for (UInt32 j = 0; j < ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object.Length; j++)
                        {
                            SdoInfo item = new SdoInfo();
                            item.Number = objNumber;
                            item.SdoType = SdoInfo.ESdoType.SdoClient;
                            item.InitSdo(ESI, i, j);
                            // New items are appended to whatever SdoList already holds.
                            SdoList.Add(item);
                            objNumber++;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a null Profile array or a failing InitSdo, leaves the
                // list empty, including entries present before the call.
                SdoList.Clear();
            }
        }
    }
}
