/*
 * Scan loads one XML file and appends a SimpleESI for each device under
 * EtherCATInfo/Descriptions/Devices. Every device gets the file path, the InfoReference text and
 * the vendor Id, plus product code, revision and serial number from its Type attributes. Reference
 * path and vendor ID are collected in locals as the root's children are walked in document order,
 * so only values that appear before Descriptions reach the devices. The result is false when
 * loading, an element access or a conversion fails, and true otherwise. Devices appended before a
 * failure remain in the list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace Advantech.EtherCAT
{
    public class SimpleESI
    {
        /// <summary>
        /// Always 0 in the code shown, set once per device in Scan.
        /// </summary>
        private int type =0;
        public int Type
        {
            get { return type; }
        }

        private uint m_vendorID;
        public uint VendorID
        {
            get { return m_vendorID; }
        }

        private uint m_productCode;
        public uint ProductCode
        {
            get { return m_productCode; }
        }

        private uint m_revisionNo;
        public uint RevisionNo
        {
            get { return m_revisionNo; }
        }

        private uint m_serialNo;
        public uint SerialNo
        {
            get { return m_serialNo; }
        }
        /// <summary>
        /// Scan never assigns this, so it stays 0 for entries built here.
        /// </summary>
        private uint m_moduleIdent;
        public uint ModuleIdent
        {
            get { return m_moduleIdent; }
        }

        private string m_referencefilepath;
        public string ReferenceFilepath
        {
            get { return m_referencefilepath; }
        }
        private string m_ESIfilepath;
        public string ESIFilepath
        {
            get { return m_ESIfilepath; }
        }

        /// <summary>
        /// Appends to the caller's list rather than replacing it, so scanning several files
        /// accumulates their devices in one list, as ESIList.ScanFolder does.
        /// </summary>
        public static bool Scan(List<SimpleESI> esiList,string filepath)
        {
            SimpleESI simpleEsi = null;
            XmlDocument xmlDoc;
            try
            {
                if (esiList == null)
                {
                    esiList = new List<SimpleESI>();
                }

                XmlReaderSettings xmlReaderSetting = new XmlReaderSettings();
                // Comments are skipped so that the foreach loops below, which cast every child
                // node to XmlElement, do not meet comment nodes and throw.
                xmlReaderSetting.IgnoreComments = true;
                XmlReader xmlReader = XmlReader.Create(filepath, xmlReaderSetting);
                xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
            }
            catch
            {
                //读取ESI文件
                return false;
            }
            XmlElement root;   
            // Defaults that devices receive when no Vendor Id or InfoReference precedes
            // Descriptions: vendor ID 0 and an empty reference path.
            uint vendorID = 0;
            string referencePath = "";
            try
            {
                foreach (XmlNode xn in xmlDoc.ChildNodes)
                {
                    root = xn as XmlElement;
                    if (xn.Name.Equals("EtherCATInfo"))
                    {
                        // Walks the EtherCATInfo children by index while reusing root. The body
                        // moves root onto child i, and the loop step moves it back to the parent
                        // before i is incremented, so the count test always reads the parent's
                        // child list. A child that is not an element makes root null, the next
                        // Name access throws, and the outer catch turns that into false.
                        for(int i=0;i<root.ChildNodes.Count;root=root.ParentNode as XmlElement,i++)
                        {
                            root = root.ChildNodes.Item(i) as XmlElement;
                            if (root.Name.Equals("InfoReference"))
                            {
                                referencePath = root.InnerText;
                            }
                            else if (root.Name.Equals("Vendor"))
                            {
                                foreach (XmlElement xe in root.ChildNodes)
                                {
                                    try
                                    {
                                        if (xe.Name.Equals("Id"))
                                        {
                                            string getvendorID = xe.InnerText;
                                            if (getvendorID.StartsWith("#x"))
                                            {
                                                // A "#x" prefix marks hexadecimal, so "#x10" gives
                                                // 16 while "10" gives 10. A value Convert cannot
                                                // parse returns false.
                                                vendorID = Convert.ToUInt32(getvendorID.Substring(2), 16);
                                            }
                                            else
                                            {
                                                vendorID = Convert.ToUInt32(getvendorID);
                                            }
                                            // Only the first Id element under Vendor is used.
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        return false;
                                    }

                                }
                            }
                            else if (root.Name.Equals("Descriptions"))
                            {
                                // Same parent-and-child walk as above, applied to the children of
                                // Descriptions.
                                for (int j=0;j<root.ChildNodes.Count;root=root.ParentNode as XmlElement,j++)
                                {
                                    root = root.ChildNodes.Item(j) as XmlElement;
                                    if (root.Name.Equals("Devices"))
                                    {
                                        // Each child of Devices becomes one SimpleESI. It is added
                                        // even when it has no Type element, in which case its
                                        // codes stay 0.
                                        foreach (XmlElement xe in root.ChildNodes)
                                        {
                                            simpleEsi = new SimpleESI();
                                            simpleEsi.m_ESIfilepath = filepath;
                                            simpleEsi.m_referencefilepath = referencePath;
                                            simpleEsi.m_vendorID = vendorID;

                                            // Only the first Type child is read; the break after
                                            // it ends the search.
                                            foreach (XmlElement _root in xe.ChildNodes)
                                            {
                                                if (_root.Name.Equals("Type"))
                                                {
                                                    string typeAttributeValue = "";
                                                    foreach (XmlAttribute xa in _root.Attributes)
                                                    {
                                                        if (xa.Name.Equals("ProductCode"))
                                                        {
                                                            typeAttributeValue = xa.Value;
                                                            // An empty attribute leaves the field at 0 instead
                                                            // of failing conversion.
                                                            if (!typeAttributeValue.Equals(""))
                                                            {
                                                                if (typeAttributeValue.StartsWith("#x"))
                                                                {
                                                                    simpleEsi.m_productCode = Convert.ToUInt32(typeAttributeValue.Substring(2), 16);
                                                                }
                                                                else
                                                                {
                                                                    simpleEsi.m_productCode = Convert.ToUInt32(typeAttributeValue);
                                                                }
                                                            }
                                                        }
                                                        else if (xa.Name.Equals("RevisionNo"))
                                                        {
                                                            typeAttributeValue = xa.Value;
                                                            if (!typeAttributeValue.Equals(""))
                                                            {
                                                                if (typeAttributeValue.StartsWith("#x"))
                                                                {
                                                                    simpleEsi.m_revisionNo = Convert.ToUInt32(typeAttributeValue.Substring(2), 16);
                                                                }
                                                                else
                                                                {
                                                                    simpleEsi.m_revisionNo = Convert.ToUInt32(typeAttributeValue);
                                                                }
                                                            }
                                                        }
                                                        else if (xa.Name.Equals("SerialNo"))
                                                        {
                                                            typeAttributeValue = xa.Value;
                                                            if (!typeAttributeValue.Equals(""))
                                                            {
                                                                if (typeAttributeValue.StartsWith("#x"))
                                                                {
                                                                    simpleEsi.m_serialNo = Convert.ToUInt32(typeAttributeValue.Substring(2), 16);
                                                                }
                                                                else
                                                                {
                                                                    simpleEsi.m_serialNo = Convert.ToUInt32(typeAttributeValue);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                            }
                                            simpleEsi.type = 0;//default is ESI.
                                            esiList.Add(simpleEsi);
                                        }
                                        // Returns right after the first Devices element, so any
                                        // later siblings of Devices or of Descriptions are never
                                        // read.
                                        return true;
                                    }
                                }
                                // A Descriptions element without Devices still counts as success,
                                // with nothing added.
                                return true;
                            }
                        }
                        // Only the first top-level EtherCATInfo element is processed. A file
                        // without one returns true and adds nothing.
                        break;
                    }
                }
            }
            catch
            {
                // Also catches conversion errors for product code, revision or serial number,
                // leaving earlier devices in the list.
                return false;
            }
            return true;
        }
    }
}
