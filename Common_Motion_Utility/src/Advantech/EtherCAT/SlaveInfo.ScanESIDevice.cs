/*
 * Fills the ESI.EtherCATInfo.Descriptions.Device tree from an XML element whose children are
 * device entries. ScanESIDevice first chooses the child whose Type element matches the m_vendorID,
 * m_productCode and m_revisionNo fields, and records that child's index in m_selectESIDeviceNo. It
 * then walks the chosen entry with the ref parameter current as its only cursor, stepping down
 * into a child and back up through ParentNode at every level. Nested collections are built in two
 * passes: child names are tallied into a Content.Count table, typed arrays are sized from those
 * tallies, and a second pass fills the arrays using running counters.
 */
using System;
using System.Collections.Generic;

namespace Advantech.EtherCAT
{
    public partial class SlaveInfo : IECATInfo
    {
        /// <summary>
        /// current must arrive positioned on the element whose children are the candidate device
        /// entries. vendorID is only read, never assigned. On a normal run every step down into a
        /// child is undone by a step up, and the last two ParentNode moves bring current back to
        /// the starting element. The results land in ESI.EtherCATInfo.Descriptions.Device and
        /// m_selectESIDeviceNo, and nothing is returned. No failure is reported either: any
        /// exception ends the method through the outer catch, which leaves current wherever the
        /// walk had reached and keeps whatever Device had received up to that point.
        /// </summary>
        private void ScanESIDevice(ref System.Xml.XmlElement current, ref uint vendorID)
        {
            // Several kinds of failure reach the outer catch at the very end and silently stop the
            // whole scan: a child that is not an element, met through an as-cast or a foreach
            // cast; a ProductCode or RevisionNo that cannot be parsed; and a name lookup that sits
            // outside a local try. Lookups inside the many small try blocks fail one value at a
            // time. Lookups outside them abandon everything that follows in the document.
            try
            {
                //Analyze ESI Data
                m_selectESIDeviceNo = -1;
                // With two or more children, each child is treated as a device entry and searched
                // for a Type child with matching identifiers. With exactly one child, that child
                // is taken without any comparison. With no children, m_selectESIDeviceNo keeps the
                // -1 assigned just above and the selection lookup further down yields no device.
                // The reset to -1 is needed because the field outlives a single call, so a stale
                // index from an earlier scan would otherwise be reused.
                if (current.ChildNodes.Count > 1)
                {
                    // i is the position of the candidate among current's children. It is the value
                    // stored on a match, so it indexes the same ChildNodes list that the Item call
                    // after this block reads from.
                    for (int i = 0; i < current.ChildNodes.Count; i++)
                    {
                        // Moves the cursor down into entry i. The for condition rereads
                        // current.ChildNodes.Count on every pass, so current must be back on the
                        // starting element before the next i. The ParentNode step after the inner
                        // loop restores it.
                        current = current.ChildNodes.Item(i) as System.Xml.XmlElement;
                        // Visits every child of the entry, but only a child named Type contributes
                        // identifiers. Each child must be an element: for other node kinds the
                        // as-cast gives null, the Name access on the next line throws, and the
                        // outer catch ends the method.
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            if (current.Name.Equals("Type"))
                            {
                                string text = current.InnerText;
                                // Both identifiers start at 0 for each Type. A Type without a
                                // RevisionNo attribute therefore compares as revision 0 and
                                // matches only when m_revisionNo is also 0. The same holds for a
                                // missing ProductCode.
                                uint productCode = 0;
                                uint revisionNo = 0;
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    if (attr.Name.Equals("ProductCode"))
                                    {
                                        // A value prefixed with #x is read as hexadecimal. For
                                        // example, #x1A loses its first two characters through
                                        // Substring(2), and 1A parsed in base 16 gives 26. Any
                                        // other value is parsed as decimal, so a plain 26 gives
                                        // the same result. Text that fits neither form, or a
                                        // number above the uint range, throws FormatException or
                                        // OverflowException. Nothing here catches it, so the outer
                                        // catch abandons the whole scan.
                                        if (attr.Value.StartsWith("#x"))
                                        {
                                            productCode = Convert.ToUInt32(attr.Value.Substring(2), 16);
                                        }
                                        else
                                        {
                                            productCode = Convert.ToUInt32(attr.Value, 10);
                                        }
                                    }
                                    else if (attr.Name.Equals("RevisionNo"))
                                    {
                                        // RevisionNo follows the same rule as ProductCode:
                                        // #x00010000 gives 65536 in hexadecimal, and a value
                                        // without the prefix is read as decimal.
                                        if (attr.Value.StartsWith("#x"))
                                        {
                                            revisionNo = Convert.ToUInt32(attr.Value.Substring(2), 16);
                                        }
                                        else
                                        {
                                            revisionNo = Convert.ToUInt32(attr.Value, 10);
                                        }
                                    }
                                }
                                text = text + " ( ProductCode : 0x" + string.Format("{0:X8}", productCode) + " )";

                                // vendorID is the same for every entry, so the vendor test only
                                // decides whether any entry can match at all; the product code and
                                // revision decide which entry. A match stores i, the index of the
                                // device entry, not j, the index of the Type child inside it.
                                if ((m_vendorID == vendorID) && (m_productCode == productCode) && (m_revisionNo == revisionNo))
                                {
                                    m_selectESIDeviceNo = i;
                                }
                            }
                            // Steps back from the visited child to the device entry, so the next j
                            // reads the entry's own children and the j loop bound stays correct.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                        // Steps back from the device entry to the element that was passed in,
                        // restoring the cursor for the next value of i.
                        current = current.ParentNode as System.Xml.XmlElement;
                        // The scan stops early only once a match at index 1 or later has been
                        // recorded, because the test is greater than zero. A match at index 0
                        // keeps the loop running, and a later matching entry would replace it.
                        // When nothing matches, the loop runs to the end and the index stays -1.
                        if (m_selectESIDeviceNo > 0)
                        {
                            break;
                        }
                    }
                }
                else if (current.ChildNodes.Count == 1)
                {
                    // A lone child is chosen directly, without reading its Type identifiers.
                    m_selectESIDeviceNo = 0;
                }
                // Device is replaced by a new DeviceTypeS before the selected entry is read, so
                // values and arrays from an earlier scan are not kept. This runs even when no
                // entry was selected, in which case Device stays as this fresh instance.
                ESI.EtherCATInfo.Descriptions.Device = new DetailESI.DeviceTypeS();
                // Moves the cursor onto the selected entry. When m_selectESIDeviceNo is still -1,
                // Item(-1) gives no usable element. The Attributes access that follows then fails,
                // and the outer catch ends the method before current is restored.
                current = current.ChildNodes.Item(m_selectESIDeviceNo) as System.Xml.XmlElement;

                // Attributes are stored by position in two parallel tables. Array.IndexOf finds
                // the attribute name in Attributes.Name, and the value goes into the same slot of
                // Attributes.Value. A name missing from the table gives -1, Value[-1] throws
                // IndexOutOfRangeException, and the empty catch drops only that attribute. Every
                // attribute copy below uses this same lookup-and-swallow pattern.
                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                {
                    try
                    {
                        ESI.EtherCATInfo.Descriptions.Device.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Attributes.Name, attr.Name)] = attr.Value;
                    }
                    catch (Exception) { }
                }
                // This is the first pass over the entry. It tallies how many children carry each
                // known element name; for example, two Sm children add 2 to the Sm slot of
                // Content.Count. An unknown name throws inside the try and is ignored. The foreach
                // casts each child to XmlElement, so a non-element child throws outside the local
                // try and ends the scan through the outer catch.
                foreach (System.Xml.XmlElement xe_device in current.ChildNodes)
                {
                    try
                    {
                        ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, xe_device.Name)]++;
                    }
                    catch (Exception) { }
                }
                // Each array is sized from the tally for its name, so it holds exactly as many
                // slots as the second pass will fill. These lookups have no local try: if a name
                // such as HideType is missing from Content.Name, Count[-1] throws and the whole
                // scan ends. A name with no children gives a zero-length array, not null.
                ESI.EtherCATInfo.Descriptions.Device.HideType = new DetailESI.DeviceTypeS.HideTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "HideType")]];
                ESI.EtherCATInfo.Descriptions.Device.AlternativeType = new DetailESI.DeviceTypeS.AlternativeTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "AlternativeType")]];
                ESI.EtherCATInfo.Descriptions.Device.SubDevice = new DetailESI.DeviceTypeS.SubDeviceS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "SubDevice")]];
                ESI.EtherCATInfo.Descriptions.Device.Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Name")]];
                ESI.EtherCATInfo.Descriptions.Device.Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Comment")]];
                ESI.EtherCATInfo.Descriptions.Device.URL = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "URL")]];
                // Profile, Fmmu and Sm are sized the same way. One Profile child, for example,
                // gives a one-slot Profile array that the Profile branch fills at index 0.
                ESI.EtherCATInfo.Descriptions.Device.Profile = new DetailESI.ProfileTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Profile")]];
                ESI.EtherCATInfo.Descriptions.Device.Fmmu = new DetailESI.DeviceTypeS.FmmuS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Fmmu")]];
                ESI.EtherCATInfo.Descriptions.Device.Sm = new DetailESI.DeviceTypeS.SmS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Sm")]];
                ESI.EtherCATInfo.Descriptions.Device.Su = new DetailESI.DeviceTypeS.SuS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "Su")]];
                // RxPdo and TxPdo get separate arrays of the same element type because the second
                // pass fills them in separate branches, each with its own running index.
                ESI.EtherCATInfo.Descriptions.Device.RxPdo = new DetailESI.PdoTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "RxPdo")]];
                ESI.EtherCATInfo.Descriptions.Device.TxPdo = new DetailESI.PdoTypeS[ESI.EtherCATInfo.Descriptions.Device.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "TxPdo")]];

                // Each collection has its own running index. A branch writes at its index and then
                // increments it, so a second child of the same name lands at index 1. After the
                // loop, every index equals the length allocated above, because allocation and
                // filling both key on the exact element name.
                int _HideType_Count = 0, _AlternativeType_Count = 0, _SubDevice_Count = 0, _Name_Count = 0, _Comment_Count = 0, _URL_Count = 0, _Profile_Count = 0, _Fmmu_Count = 0, _Sm_Count = 0, _Su_Count = 0, _RxPdo_Count = 0, _TxPdo_Count = 0;
                // This is the second pass over the selected entry's children. Each branch steps
                // down with current = child, and the ParentNode step at the bottom of the loop
                // brings current back. That keeps current.ChildNodes.Count in the loop condition
                // pointing at the device entry.
                for (int i = 0; i < current.ChildNodes.Count; i++)
                {
                    current = current.ChildNodes.Item(i) as System.Xml.XmlElement;
                    // These five names are plain values: each one's inner text goes into
                    // Device.Content.Value under its own name. A Type child also has its
                    // attributes copied into Device.Type.Attributes.
                    if ((current.Name.Equals("Type")) || (current.Name.Equals("GroupType")) || (current.Name.Equals("Image16x14")) || (current.Name.Equals("ImageFile16x14")) || (current.Name.Equals("ImageData16x14")))
                    {
                        try
                        {
                            // If the element name is not listed in Device.Content.Name, the text
                            // is dropped by the local catch and the loop goes on.
                            ESI.EtherCATInfo.Descriptions.Device.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, current.Name)] = current.InnerText;
                        }
                        catch (Exception) { }

                        // Only Type keeps its attributes; GroupType and the three image elements
                        // keep their text alone.
                        if (current.Name.Equals("Type"))
                        {
                            foreach (System.Xml.XmlAttribute attr in current.Attributes)
                            {
                                try
                                {
                                    ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, attr.Name)] = attr.Value;
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    else if (current.Name.Equals("HideType"))
                    {
                        // Each HideType becomes a new HideTypeS that holds its attributes and, as
                        // Title, its inner text. The slot comes from _HideType_Count. That count
                        // cannot pass the array length, because the array was sized from the tally
                        // of children with exactly this name.
                        ESI.EtherCATInfo.Descriptions.Device.HideType[_HideType_Count] = new DetailESI.DeviceTypeS.HideTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.HideType[_HideType_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.HideType[_HideType_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.HideType[_HideType_Count].Title = current.InnerText;
                        _HideType_Count++;
                    }
                    else if (current.Name.Equals("AlternativeType"))
                    {
                        // AlternativeType entries have the same shape as HideType entries:
                        // attributes by table lookup, Title from the element text, then the
                        // running index advances.
                        ESI.EtherCATInfo.Descriptions.Device.AlternativeType[_AlternativeType_Count] = new DetailESI.DeviceTypeS.AlternativeTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.AlternativeType[_AlternativeType_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.AlternativeType[_AlternativeType_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.AlternativeType[_AlternativeType_Count].Title = current.InnerText;
                        _AlternativeType_Count++;
                    }
                    else if (current.Name.Equals("SubDevice"))
                    {
                        // SubDevice entries are stored the same way, in document order: the first
                        // SubDevice child goes to index 0 and the third to index 2.
                        ESI.EtherCATInfo.Descriptions.Device.SubDevice[_SubDevice_Count] = new DetailESI.DeviceTypeS.SubDeviceS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.SubDevice[_SubDevice_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.SubDevice[_SubDevice_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.SubDevice[_SubDevice_Count].Title = current.InnerText;
                        _SubDevice_Count++;
                    }
                    else if (current.Name.Equals("Name"))
                    {
                        // Device names are NameTypeS entries. Several Name children keep document
                        // order in the Name array, and each keeps its own attributes and Title.
                        ESI.EtherCATInfo.Descriptions.Device.Name[_Name_Count] = new DetailESI.NameTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Name[_Name_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Name[_Name_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.Name[_Name_Count].Title = current.InnerText;
                        _Name_Count++;
                    }
                    else if (current.Name.Equals("Comment"))
                    {
                        // Comment entries mirror Name entries but go into the Comment array, with
                        // their own counter.
                        ESI.EtherCATInfo.Descriptions.Device.Comment[_Comment_Count] = new DetailESI.NameTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Comment[_Comment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Comment[_Comment_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.Comment[_Comment_Count].Title = current.InnerText;
                        _Comment_Count++;
                    }
                    else if (current.Name.Equals("URL"))
                    {
                        // URL entries follow the same NameTypeS pattern, with Title holding the
                        // element text exactly as written.
                        ESI.EtherCATInfo.Descriptions.Device.URL[_URL_Count] = new DetailESI.NameTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.URL[_URL_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.URL[_URL_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.URL[_URL_Count].Title = current.InnerText;
                        _URL_Count++;
                    }
                    else if (current.Name.Equals("Info"))
                    {
                        // Info has its own two passes. Children named Port, ExecutionUnit and
                        // DeviceFeature are tallied into Info.Content.Count, and the three arrays
                        // are sized from those tallies before any child is stored. The foreach
                        // cast requires every Info child to be an element.
                        foreach (System.Xml.XmlElement xe_info in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Content.Name, xe_info.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // These three sizings have no local try, so Port, ExecutionUnit and
                        // DeviceFeature must all be present in Info.Content.Name, or the scan ends
                        // in the outer catch.
                        ESI.EtherCATInfo.Descriptions.Device.Info.Port = new DetailESI.InfoTypeS.PortS[ESI.EtherCATInfo.Descriptions.Device.Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Content.Name, "Port")]];
                        ESI.EtherCATInfo.Descriptions.Device.Info.ExecutionUnit = new DetailESI.InfoTypeS.ExecutionUnitS[ESI.EtherCATInfo.Descriptions.Device.Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Content.Name, "ExecutionUnit")]];
                        ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature = new DetailESI.InfoTypeS.DeviceFeatureS[ESI.EtherCATInfo.Descriptions.Device.Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Content.Name, "DeviceFeature")]];

                        // These counters index the three Info arrays and start at 0 for this Info
                        // element.
                        int _Port_Count = 0, _ExecutionUnit_Count = 0, _DeviceFeature_Count = 0;
                        // The cursor steps into each Info child, and the ParentNode step at the
                        // bottom of this loop returns it to Info, so the bound rereads Info's
                        // child count.
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // Children outside the seven structured names are leaf values. Their
                            // inner text goes into Info.Content.Value under their own name; a
                            // child named X with text 5 fills the slot named X, if the table has
                            // one.
                            if (!(current.Name.Equals("Electrical")) && !(current.Name.Equals("StateMachine")) && !(current.Name.Equals("Mailbox")) && !(current.Name.Equals("EtherCATController")) && !(current.Name.Equals("Port")) && !(current.Name.Equals("ExecutionUnit")) && !(current.Name.Equals("DeviceFeature")))
                            {
                                try
                                {
                                    ESI.EtherCATInfo.Descriptions.Device.Info.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (Exception) { }
                            }
                            if (current.Name.Equals("Electrical"))
                            {
                                try
                                {
                                    // Electrical's whole inner text is stored in
                                    // Electrical.Content.Value under the name Electrical itself.
                                    // It therefore lands only if that name is in the Electrical
                                    // table, and the children of Electrical are not visited one by
                                    // one.
                                    ESI.EtherCATInfo.Descriptions.Device.Info.Electrical.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Electrical.Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (Exception) { }
                            }
                            else if (current.Name.Equals("StateMachine"))
                            {
                                // StateMachine children are read one level down. The children of
                                // Timeout become name-keyed text values, and Behavior contributes
                                // only its attributes. Any other child is passed over.
                                for (int m = 0; m < current.ChildNodes.Count; m++)
                                {
                                    current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                    if (current.Name.Equals("Timeout"))
                                    {
                                        // Each Timeout child is stored by its own name with its
                                        // inner text. The cursor goes down to it and comes back up
                                        // to Timeout on every pass, so k indexes Timeout's
                                        // children.
                                        for (int k = 0; k < current.ChildNodes.Count; k++)
                                        {
                                            current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Info.StateMachine.Timeout.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.StateMachine.Timeout.Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception) { }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                    }
                                    else if (current.Name.Equals("Behavior"))
                                    {
                                        // Behavior keeps only its attributes, mapped through the
                                        // Behavior table; its text and children are not read.
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Info.StateMachine.Behavior.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.StateMachine.Behavior.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    // Returns from the Timeout or Behavior child to StateMachine
                                    // before the next m.
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                            }
                            else if (current.Name.Equals("Mailbox"))
                            {
                                // Only the first child of this Mailbox is examined, and only if it
                                // is named Timeout. A Mailbox with no children makes Item(0) give
                                // no element; the Name access then throws and the scan ends in the
                                // outer catch. A first child that is not an element fails the same
                                // way.
                                current = current.ChildNodes.Item(0) as System.Xml.XmlElement;
                                if (current.Name.Equals("Timeout"))
                                {
                                    for (int k = 0; k < current.ChildNodes.Count; k++)
                                    {
                                        current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Info.Mailbox.Timeout.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Mailbox.Timeout.Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                        current = current.ParentNode as System.Xml.XmlElement;
                                    }
                                }
                                // Steps from that first child back up to Mailbox, matching the
                                // single step down. The ParentNode step at the bottom of the loop
                                // then returns to Info.
                                current = current.ParentNode as System.Xml.XmlElement;
                            }
                            else if (current.Name.Equals("EtherCATController"))
                            {
                                // Each EtherCATController child is stored as text under its own
                                // name in the controller's Content table.
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Info.EtherCATController.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.EtherCATController.Content.Name, current.Name)] = current.InnerText;
                                    }
                                    catch (Exception) { }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                            }
                            else if (current.Name.Equals("Port"))
                            {
                                // A new PortS is created for each Port element. Its children fill
                                // Content.Value by name, and _Port_Count moves to the next slot
                                // afterwards.
                                ESI.EtherCATInfo.Descriptions.Device.Info.Port[_Port_Count] = new DetailESI.InfoTypeS.PortS();
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Info.Port[_Port_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.Port[_Port_Count].Content.Name, current.Name)] = current.InnerText;
                                    }
                                    catch (Exception) { }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _Port_Count++;
                            }
                            else if (current.Name.Equals("ExecutionUnit"))
                            {
                                // ExecutionUnit entries work like Port entries, with their own
                                // array and counter.
                                ESI.EtherCATInfo.Descriptions.Device.Info.ExecutionUnit[_ExecutionUnit_Count] = new DetailESI.InfoTypeS.ExecutionUnitS();
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Info.ExecutionUnit[_ExecutionUnit_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.ExecutionUnit[_ExecutionUnit_Count].Content.Name, current.Name)] = current.InnerText;
                                    }
                                    catch (Exception) { }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _ExecutionUnit_Count++;
                            }
                            else if (current.Name.Equals("DeviceFeature"))
                            {
                                // DeviceFeature repeats the two-pass pattern one level deeper. Its
                                // Register children are tallied, the Register array is sized from
                                // that tally, and the loop below fills it.
                                ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count] = new DetailESI.InfoTypeS.DeviceFeatureS();
                                foreach (System.Xml.XmlElement xe_DF in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Name, xe_DF.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                // This sizing has no local try, so Register must appear in this
                                // DeviceFeature's Content.Name table, or the scan ends in the
                                // outer catch.
                                ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Register = new DetailESI.InfoTypeS.DeviceFeatureS.RegisterS[ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Name, "Register")]];

                                // Register counter for this feature only; it restarts at 0 for
                                // each DeviceFeature.
                                int _Register_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    // Children other than Register are leaf text values of the
                                    // feature, stored under their own name.
                                    if (!current.Name.Equals("Register"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    if (current.Name.Equals("Register"))
                                    {
                                        // Each Register gets a new RegisterS that is filled with
                                        // its children's text by name. Three Register children
                                        // fill indices 0, 1 and 2.
                                        ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Register[_Register_Count] = new DetailESI.InfoTypeS.DeviceFeatureS.RegisterS();
                                        for (int n = 0; n < current.ChildNodes.Count; n++)
                                        {
                                            current = current.ChildNodes.Item(n) as System.Xml.XmlElement;
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Register[_Register_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Info.DeviceFeature[_DeviceFeature_Count].Register[_Register_Count].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception) { }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _Register_Count++;
                                    }
                                    // Returns from the feature child to DeviceFeature for the next
                                    // k.
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _DeviceFeature_Count++;
                            }
                            // Returns from the Info child to Info, so the j loop bound reads
                            // Info's children again.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    else if (current.Name.Equals("Profile"))
                    {
                        // Each Profile element gets a fresh ProfileTypeS. Its attributes are
                        // copied by table lookup, and its children are tallied to size ChannelInfo
                        // and DiagFile. Dictionary and DiagMessages are single members of the
                        // profile, not arrays, so nothing is sized for them here.
                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count] = new DetailESI.ProfileTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        foreach (System.Xml.XmlElement xe_Profile in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Name, xe_Profile.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // These two sizings have no local try, so ChannelInfo and DiagFile must be
                        // present in the profile's Content.Name table.
                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo = new DetailESI.ProfileTypeS.ChannelInfoS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Name, "ChannelInfo")]];
                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagFile = new string[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Name, "DiagFile")]];

                        // Counters for the two profile arrays, reset for each Profile element.
                        int _ChannelInfo_Count = 0, _DiagFile_Count = 0;
                        // The cursor steps into each profile child and returns through the
                        // ParentNode step at the bottom of this loop.
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // Profile children outside these four names keep their inner text
                            // under their own name in the profile's Content table.
                            if (!(current.Name.Equals("ChannelInfo")) && !(current.Name.Equals("Dictionary")) && !(current.Name.Equals("DiagFile")) && !(current.Name.Equals("DiagMessage")))
                            {
                                try
                                {
                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (Exception) { }
                            }
                            if (current.Name.Equals("ChannelInfo"))
                            {
                                // A ChannelInfo entry carries its attributes, a DisplayName array
                                // sized from a tally of DisplayName children, and the text of its
                                // other children by name.
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count] = new DetailESI.ProfileTypeS.ChannelInfoS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                foreach (System.Xml.XmlElement xe_channel in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Name, xe_channel.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                // This sizing is not wrapped, so DisplayName must be in the
                                // ChannelInfo Content table.
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].DisplayName = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Name, "DisplayName")]];

                                int _DisplayName_Count = 0;
                                // Walks each ChannelInfo child. DisplayName entries keep their
                                // attributes and Title; every other child stores its text by name.
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    if (!current.Name.Equals("DisplayName"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    if (current.Name.Equals("DisplayName"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].DisplayName[_DisplayName_Count] = new DetailESI.NameTypeS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].DisplayName[_DisplayName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].DisplayName[_DisplayName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].ChannelInfo[_ChannelInfo_Count].DisplayName[_DisplayName_Count].Title = current.InnerText;
                                        _DisplayName_Count++;
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                // Advances only after the whole ChannelInfo, including its
                                // DisplayNames, has been stored.
                                _ChannelInfo_Count++;
                            }
                            else if (current.Name.Equals("Dictionary"))
                            {
                                // Dictionary is read one list at a time: UnitTypes, DataTypes and
                                // Objects. Those arrays are sized from the raw child count of the
                                // list, not from a name tally, so every child of a list gets a
                                // slot whatever its name.
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    if (current.Name.Equals("UnitTypes"))
                                    {
                                        // UnitType has one slot per child of UnitTypes and is
                                        // indexed by m directly, so slot m always matches child m.
                                        // Each UnitTypeTypeS stores the child's text under the
                                        // child's own name.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.UnitType = new DetailESI.UnitTypeTypeS[current.ChildNodes.Count];

                                        for (int m = 0; m < current.ChildNodes.Count; m++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.UnitType[m] = new DetailESI.UnitTypeTypeS();
                                            // The cursor enters unit type m; the ParentNode step
                                            // after the store returns it to UnitTypes.
                                            current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.UnitType[m].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.UnitType[m].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception) { }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                    }
                                    else if (current.Name.Equals("DataTypes"))
                                    {
                                        // DataType, like UnitType, has one slot per child of
                                        // DataTypes, indexed by m. Each data type then tallies its
                                        // Comment, ArrayInfo, SubItem and EnumInfo children to
                                        // size its own four arrays.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType = new DetailESI.DataTypeTypeS[current.ChildNodes.Count];

                                        for (int m = 0; m < current.ChildNodes.Count; m++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m] = new DetailESI.DataTypeTypeS();
                                            current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                            foreach (System.Xml.XmlElement xe_datatype in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, xe_datatype.Name)]++;
                                                }
                                                catch (Exception) { }
                                            }
                                            // These four sizings have no local try, so all four
                                            // names must be in the DataType Content table.
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, "Comment")]];
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].ArrayInfo = new DetailESI.ArrayInfoTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, "ArrayInfo")]];
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem = new DetailESI.SubItemTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, "SubItem")]];
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, "EnumInfo")]];
                                            // Counters for the four DataType arrays, reset for
                                            // each data type.
                                            int _DataTypeComment_Count = 0, _ArrayInfo_Count = 0, _SubItem_Count = 0, _EnumInfo_Count = 0;
                                            // Visits each child of data type m. The cursor returns
                                            // to the data type through the ParentNode step at the
                                            // end of each pass.
                                            for (int n = 0; n < current.ChildNodes.Count; n++)
                                            {
                                                current = current.ChildNodes.Item(n) as System.Xml.XmlElement;
                                                // Properties is excluded along with the four
                                                // structured names. Its text is therefore not
                                                // stored, and it has no branch of its own below.
                                                if (!(current.Name.Equals("Comment")) && !(current.Name.Equals("ArrayInfo")) && !(current.Name.Equals("SubItem")) && !(current.Name.Equals("EnumInfo")) && !(current.Name.Equals("Properties")))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                if (current.Name.Equals("Comment"))
                                                {
                                                    // A data type Comment becomes a NameTypeS that holds
                                                    // its attributes and its text as Title.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Comment[_DataTypeComment_Count] = new DetailESI.NameTypeS();
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Comment[_DataTypeComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Comment[_DataTypeComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].Comment[_DataTypeComment_Count].Title = current.InnerText;
                                                    _DataTypeComment_Count++;
                                                }
                                                else if (current.Name.Equals("ArrayInfo"))
                                                {
                                                    // ArrayInfo children are stored as text under their
                                                    // own names in this ArrayInfo's Content table.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].ArrayInfo[_ArrayInfo_Count] = new DetailESI.ArrayInfoTypeS();
                                                    for (int q = 0; q < current.ChildNodes.Count; q++)
                                                    {
                                                        current = current.ChildNodes.Item(q) as System.Xml.XmlElement;
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].ArrayInfo[_ArrayInfo_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].ArrayInfo[_ArrayInfo_Count].Content.Name, current.Name)] = current.InnerText;
                                                        }
                                                        catch (Exception) { }
                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                    }
                                                    _ArrayInfo_Count++;
                                                }
                                                else if (current.Name.Equals("SubItem"))
                                                {
                                                    // SubItem is the deepest branch. Its DisplayName,
                                                    // Comment and Property children are tallied first,
                                                    // then each child is visited once.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count] = new DetailESI.SubItemTypeS();
                                                    foreach (System.Xml.XmlElement xe_subitem in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Name, xe_subitem.Name)]++;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].DisplayName = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Name, "DisplayName")]];
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Name, "Comment")]];
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property = new DetailESI.PropertyTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Name, "Property")]];
                                                    int _DisplayName_Count = 0, _SubItemComment_Count = 0, _Property_Count = 0;
                                                    // Every SubItem child except Flags first has its
                                                    // text stored under its own name, inside the try.
                                                    // DisplayName, Comment, Flags and Property then also
                                                    // get structured handling below.
                                                    for (int q = 0; q < current.ChildNodes.Count; q++)
                                                    {
                                                        current = current.ChildNodes.Item(q) as System.Xml.XmlElement;
                                                        try
                                                        {
                                                            if (!current.Name.Equals("Flags"))
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                        }
                                                        catch (Exception) { }
                                                        // DisplayName entries keep their attributes and
                                                        // their text as Title, at the next DisplayName slot.
                                                        if (current.Name.Equals("DisplayName"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].DisplayName[_DisplayName_Count] = new DetailESI.NameTypeS();
                                                            foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].DisplayName[_DisplayName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].DisplayName[_DisplayName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception) { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].DisplayName[_DisplayName_Count].Title = current.InnerText;
                                                            _DisplayName_Count++;
                                                        }
                                                        else if (current.Name.Equals("Comment"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Comment[_SubItemComment_Count] = new DetailESI.NameTypeS();
                                                            foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Comment[_SubItemComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Comment[_SubItemComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception) { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Comment[_SubItemComment_Count].Title = current.InnerText;
                                                            _SubItemComment_Count++;
                                                        }
                                                        else if (current.Name.Equals("Flags"))
                                                        {
                                                            // Flags children go by name into the SubItem's
                                                            // single Flags object. An Access child also keeps
                                                            // its attributes.
                                                            for (int l = 0; l < current.ChildNodes.Count; l++)
                                                            {
                                                                current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Flags.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Flags.Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (Exception) { }
                                                                if (current.Name.Equals("Access"))
                                                                {
                                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Flags.Access.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Flags.Access.Attributes.Name, attr.Name)] = attr.Value;
                                                                        }
                                                                        catch (Exception) { }
                                                                    }
                                                                }
                                                                current = current.ParentNode as System.Xml.XmlElement;
                                                            }
                                                        }
                                                        else if (current.Name.Equals("Property"))
                                                        {
                                                            // A Property stores its children's text by name, and
                                                            // a Desc child also contributes attributes.
                                                            // _Property_Count advances once per Property.
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property[_Property_Count] = new DetailESI.PropertyTypeS();
                                                            for (int l = 0; l < current.ChildNodes.Count; l++)
                                                            {
                                                                current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property[_Property_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property[_Property_Count].Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (Exception) { }
                                                                if (current.Name.Equals("Desc"))
                                                                {
                                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property[_Property_Count].Desc.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].SubItem[_SubItem_Count].Property[_Property_Count].Desc.Attributes.Name, attr.Name)] = attr.Value;
                                                                        }
                                                                        catch (Exception) { }
                                                                    }
                                                                }
                                                                current = current.ParentNode as System.Xml.XmlElement;
                                                            }
                                                            _Property_Count++;
                                                        }
                                                        // Returns from the SubItem child to SubItem for the
                                                        // next q.
                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                    }
                                                    _SubItem_Count++;
                                                }
                                                else if (current.Name.Equals("EnumInfo"))
                                                {
                                                    // EnumInfo tallies its Text and Comment children to
                                                    // size those two arrays; an Enum child is stored as
                                                    // text.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count] = new DetailESI.EnumInfoTypeS();
                                                    foreach (System.Xml.XmlElement xe_enuminfo in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Name, xe_enuminfo.Name)]++;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Name, "Text")]];
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Name, "Comment")]];

                                                    // Text and Comment counters for this EnumInfo,
                                                    // starting at 0.
                                                    int _Text_Count = 0, _EnumInfoComment_Count = 0;
                                                    for (int q = 0; q < current.ChildNodes.Count; q++)
                                                    {
                                                        current = current.ChildNodes.Item(q) as System.Xml.XmlElement;
                                                        // Text entries keep their attributes and Title.
                                                        // Otherwise, Enum goes into Content and Comment into
                                                        // its own array, and any other name is ignored.
                                                        if (current.Name.Equals("Text"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Text[_Text_Count] = new DetailESI.NameTypeS();
                                                            foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Text[_Text_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Text[_Text_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception) { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Text[_Text_Count].Title = current.InnerText;
                                                            _Text_Count++;
                                                        }
                                                        else
                                                        {
                                                            if (current.Name.Equals("Enum"))
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (Exception) { }
                                                            }
                                                            else if (current.Name.Equals("Comment"))
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Comment[_EnumInfoComment_Count] = new DetailESI.NameTypeS();
                                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Comment[_EnumInfoComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Comment[_EnumInfoComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                                    }
                                                                    catch (Exception) { }
                                                                }
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.DataType[m].EnumInfo[_EnumInfo_Count].Comment[_EnumInfoComment_Count].Title = current.InnerText;
                                                                _EnumInfoComment_Count++;
                                                            }
                                                        }
                                                        // Back from the EnumInfo child to EnumInfo.
                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                    }
                                                    _EnumInfo_Count++;
                                                }
                                                // Back from the data type child to data type m,
                                                // ending this pass of the n loop.
                                                current = current.ParentNode as System.Xml.XmlElement;
                                            }
                                            // Back from data type m to DataTypes, so Item(m + 1)
                                            // picks the next sibling.
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                    }
                                    else if (current.Name.Equals("Objects"))
                                    {
                                        // The Object array has one slot per child of Objects. Each
                                        // object then tallies its Name and Comment children to
                                        // size those arrays.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object = new DetailESI.ObjectTypeS[current.ChildNodes.Count];
                                        for (int m = 0; m < current.ChildNodes.Count; m++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m] = new DetailESI.ObjectTypeS();
                                            current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                            foreach (System.Xml.XmlElement xe_object in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Name, xe_object.Name)]++;
                                                }
                                                catch (Exception) { }
                                            }
                                            // These sizings are not wrapped, so Name and Comment
                                            // must be in the Object Content table.
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Name, "Name")]];
                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Name, "Comment")]];
                                            // Name and Comment counters for object m, reset for
                                            // each object.
                                            int _ObjName_Count = 0, _ObjComment_Count = 0;
                                            for (int n = 0; n < current.ChildNodes.Count; n++)
                                            {
                                                current = current.ChildNodes.Item(n) as System.Xml.XmlElement;
                                                // These are the object's leaf values. Name, Comment,
                                                // Info, Flags and Properties are excluded, because
                                                // they are either handled as structures below or not
                                                // read.
                                                if (!current.Name.Equals("Name") && !current.Name.Equals("Comment") && !current.Name.Equals("Info") && !current.Name.Equals("Flags") && !current.Name.Equals("Properties"))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                }

                                                // Index also keeps its attributes, in addition to
                                                // the text stored just above.
                                                if (current.Name.Equals("Index"))
                                                {
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Index.Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                }
                                                else if (current.Name.Equals("Name"))
                                                {
                                                    // Object Name entries keep their attributes and
                                                    // their text as Title.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Name[_ObjName_Count] = new DetailESI.NameTypeS();
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Name[_ObjName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Name[_ObjName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Name[_ObjName_Count].Title = current.InnerText;
                                                    _ObjName_Count++;
                                                }
                                                else if (current.Name.Equals("Comment"))
                                                {
                                                    // Object Comment entries are created and given the
                                                    // element's attributes.
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Comment[_ObjComment_Count] = new DetailESI.NameTypeS();
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Comment[_ObjComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Comment[_ObjComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    _ObjComment_Count++;
                                                }
                                                else if (current.Name.Equals("Info"))
                                                {
                                                    // The object's Info tallies SubItem children to size
                                                    // its SubItem array and keeps its other children as
                                                    // text.
                                                    foreach (System.Xml.XmlElement xe_subitem in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Name, xe_subitem.Name)]++;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem = new DetailESI.ObjectInfoTypeS.SubItemS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Name, "SubItem")]];

                                                    int _SubItem_Count = 0;
                                                    for (int q = 0; q < current.ChildNodes.Count; q++)
                                                    {
                                                        current = current.ChildNodes.Item(q) as System.Xml.XmlElement;
                                                        if (!current.Name.Equals("SubItem"))
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                            catch (Exception) { }
                                                        }
                                                        if (current.Name.Equals("SubItem"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem[_SubItem_Count] = new DetailESI.ObjectInfoTypeS.SubItemS();
                                                            // A SubItem inside object Info stores its children
                                                            // by name. A nested Info is unpacked one level
                                                            // further into SubItem.Info.Content.
                                                            for (int l = 0; l < current.ChildNodes.Count; l++)
                                                            {
                                                                current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                                                if (!current.Name.Equals("Info"))
                                                                {
                                                                    try
                                                                    {
                                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem[_SubItem_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem[_SubItem_Count].Content.Name, current.Name)] = current.InnerText;
                                                                    }
                                                                    catch (Exception) { }
                                                                }
                                                                if (current.Name.Equals("Info"))
                                                                {
                                                                    for (int r = 0; r < current.ChildNodes.Count; r++)
                                                                    {
                                                                        current = current.ChildNodes.Item(r) as System.Xml.XmlElement;
                                                                        try
                                                                        {
                                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem[_SubItem_Count].Info.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Info.SubItem[_SubItem_Count].Info.Content.Name, current.Name)] = current.InnerText;
                                                                        }
                                                                        catch (Exception) { }
                                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                                    }
                                                                }
                                                                current = current.ParentNode as System.Xml.XmlElement;
                                                            }
                                                            _SubItem_Count++;
                                                        }
                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                    }
                                                }
                                                else if (current.Name.Equals("Flags"))
                                                {
                                                    // Object Flags children are stored by name, and
                                                    // Access also keeps its attributes.
                                                    for (int l = 0; l < current.ChildNodes.Count; l++)
                                                    {
                                                        current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Flags.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Flags.Content.Name, current.Name)] = current.InnerText;
                                                        }
                                                        catch (Exception) { }
                                                        if (current.Name.Equals("Access"))
                                                        {
                                                            foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Flags.Access.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].Dictionary.Object[m].Flags.Access.Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception) { }
                                                            }
                                                        }
                                                        current = current.ParentNode as System.Xml.XmlElement;
                                                    }
                                                }
                                                // Back from the object child to object m.
                                                current = current.ParentNode as System.Xml.XmlElement;
                                            }
                                            // Back from object m to Objects, so the m loop reads
                                            // the next sibling.
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                    }
                                    // Back from the UnitTypes, DataTypes or Objects list to
                                    // Dictionary.
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                            }
                            else if (current.Name.Equals("DiagFile"))
                            {
                                // Each DiagFile adds its text to the DiagFile string array in
                                // document order.
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagFile[_DiagFile_Count] = current.InnerText;
                                _DiagFile_Count++;
                            }
                            else if (current.Name.Equals("DiagMessages"))
                            {
                                // DiagMessages tallies its four child kinds before visiting any
                                // child. The DiagReset, DiagReaction, DiagType and DiagMessage
                                // arrays are then sized from those tallies.
                                foreach (System.Xml.XmlElement xe_DiagMsg in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Name, xe_DiagMsg.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                // Not wrapped, so all four names must be in the DiagMessages
                                // Content table.
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Name, "DiagReset")]];
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Name, "DiagReaction")]];
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Name, "DiagType")]];
                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage = new DetailESI.DiagnosticsTypeS.DiagMessageS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.Content.Name, "DiagMessage")]];
                                // One counter per DiagMessages array, all starting at 0.
                                int _DiagReset_Count = 0, _DiagReaction_Count = 0, _DiagType_Count = 0, _DiagMessage_Count = 0;
                                for (int p = 0; p < current.ChildNodes.Count; p++)
                                {
                                    current = current.ChildNodes.Item(p) as System.Xml.XmlElement;
                                    // DiagReset, DiagReaction and DiagType are all EnumInfoTypeS
                                    // values, filled like a dictionary EnumInfo: Text and Comment
                                    // arrays plus the Enum value.
                                    if (current.Name.Equals("DiagReset"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count] = new DetailESI.EnumInfoTypeS();
                                        foreach (System.Xml.XmlElement xe_dr in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Name, xe_dr.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Name, "Comment")]];

                                        // Counters for this DiagReset's Text and Comment arrays.
                                        int _DRText_Count = 0, _DRComment_Count = 0; ;
                                        for (int k = 0; k < current.ChildNodes.Count; k++)
                                        {
                                            current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Text[_DRText_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Text[_DRText_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Text[_DRText_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Text[_DRText_Count].Title = current.InnerText;
                                                _DRText_Count++;
                                            }
                                            else
                                            {
                                                if (current.Name.Equals("Enum"))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                else if (current.Name.Equals("Comment"))
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Comment[_DRComment_Count] = new DetailESI.NameTypeS();
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Comment[_DRComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReset[_DiagReset_Count].Comment[_DRComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    _DRComment_Count++;
                                                }
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _DiagReset_Count++;
                                    }
                                    else if (current.Name.Equals("DiagReaction"))
                                    {
                                        // DiagReaction entries are filled exactly as DiagReset
                                        // entries, into their own array.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count] = new DetailESI.EnumInfoTypeS();
                                        foreach (System.Xml.XmlElement xe_dr in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Name, xe_dr.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Name, "Comment")]];

                                        // Counters for this DiagReaction, reset per element.
                                        int _DRText_Count = 0, _DRComment_Count = 0; ;
                                        for (int k = 0; k < current.ChildNodes.Count; k++)
                                        {
                                            current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Text[_DRText_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Text[_DRText_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Text[_DRText_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Text[_DRText_Count].Title = current.InnerText;
                                                _DRText_Count++;
                                            }
                                            else
                                            {
                                                if (current.Name.Equals("Enum"))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                else if (current.Name.Equals("Comment"))
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Comment[_DRComment_Count] = new DetailESI.NameTypeS();
                                                    foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Comment[_DRComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Comment[_DRComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception) { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagReaction[_DiagReaction_Count].Comment[_DRComment_Count].Title = current.InnerText;
                                                    _DRComment_Count++;
                                                }
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _DiagReaction_Count++;
                                    }
                                    else if (current.Name.Equals("DiagType"))
                                    {
                                        // DiagType entries follow the same EnumInfoTypeS shape.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count] = new DetailESI.EnumInfoTypeS();
                                        foreach (System.Xml.XmlElement xe_dt in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Name, xe_dt.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Name, "Comment")]];
                                        // Text and Comment counters for this DiagType.
                                        int _DTText_Count = 0, _DTComment_Count = 0;
                                        for (int k = 0; k < current.ChildNodes.Count; k++)
                                        {
                                            current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Text[_DTText_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Text[_DTText_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Text[_DTText_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Text[_DTText_Count].Title = current.InnerText;
                                                _DTText_Count++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception) { }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Comment[_DTComment_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Comment[_DTComment_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagType[_DiagType_Count].Comment[_DTComment_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _DiagType_Count++;
                                    }
                                    else if (current.Name.Equals("DiagMessage"))
                                    {
                                        // A DiagMessage tallies six child kinds, MessageText,
                                        // Description, CauseRemedy, Info, Hint and URL, and sizes
                                        // one array for each. Flags goes into a single object.
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count] = new DetailESI.DiagnosticsTypeS.DiagMessageS();
                                        foreach (System.Xml.XmlElement xe_dr in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, xe_dr.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].MessageText = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "MessageText")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Description = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "Description")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy = new DetailESI.DiagnosticsTypeS.DiagMessageS.CauseRemedyS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "CauseRemedy")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Info = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "Info")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Hint = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "Hint")]];
                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].URL = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Content.Name, "URL")]];

                                        // One counter per DiagMessage array, all starting at 0.
                                        int _DMMText_Count = 0, _DMDesc_Count = 0, _DMCauseRem_Count = 0, _DMInfo_Count = 0, _DMHint_Count = 0, _DMURL_Count = 0;
                                        for (int k = 0; k < current.ChildNodes.Count; k++)
                                        {
                                            current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                            if (current.Name.Equals("MessageText"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].MessageText[_DMMText_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].MessageText[_DMMText_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].MessageText[_DMMText_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].MessageText[_DMMText_Count].Title = current.InnerText;
                                                _DMMText_Count++;
                                            }
                                            else if (current.Name.Equals("Description"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Description[_DMDesc_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Description[_DMDesc_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Description[_DMDesc_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Description[_DMDesc_Count].Title = current.InnerText;
                                                _DMDesc_Count++;
                                            }
                                            else if (current.Name.Equals("Flags"))
                                            {
                                                // Flags children are stored by name in the message's
                                                // Flags object.
                                                for (int m = 0; m < current.ChildNodes.Count; m++)
                                                {
                                                    current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Flags.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Flags.Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception) { }
                                                    current = current.ParentNode as System.Xml.XmlElement;
                                                }
                                            }
                                            else if (current.Name.Equals("CauseRemedy"))
                                            {
                                                // Each CauseRemedy copies its attributes, tallies
                                                // its Cause and Remedy children, sizes both arrays
                                                // and fills them with separate counters.
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count] = new DetailESI.DiagnosticsTypeS.DiagMessageS.CauseRemedyS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                foreach (System.Xml.XmlElement xe_cr in current.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Name, xe_cr.Name)]++;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Cause = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Name, "Cause")]];
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Remedy = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Content.Name, "Remedy")]];

                                                // Cause and Remedy counters for this CauseRemedy.
                                                int _Cause_Count = 0, _Remedy_Count = 0;
                                                for (int m = 0; m < current.ChildNodes.Count; m++)
                                                {
                                                    current = current.ChildNodes.Item(m) as System.Xml.XmlElement;
                                                    if (current.Name.Equals("Cause"))
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Cause[_Cause_Count] = new DetailESI.NameTypeS();
                                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Cause[_Cause_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Cause[_Cause_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                            }
                                                            catch (Exception) { }
                                                        }
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Cause[_Cause_Count].Title = current.InnerText;
                                                        _Cause_Count++;
                                                    }
                                                    else if (current.Name.Equals("Remedy"))
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Remedy[_Remedy_Count] = new DetailESI.NameTypeS();
                                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Remedy[_Remedy_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Remedy[_Remedy_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                            }
                                                            catch (Exception) { }
                                                        }
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].CauseRemedy[_DMCauseRem_Count].Remedy[_Remedy_Count].Title = current.InnerText;
                                                        _Remedy_Count++;
                                                    }
                                                    current = current.ParentNode as System.Xml.XmlElement;
                                                }
                                                // Advances once the CauseRemedy with all its causes
                                                // and remedies is stored.
                                                _DMCauseRem_Count++;
                                            }
                                            else if (current.Name.Equals("Info"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Info[_DMInfo_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Info[_DMInfo_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Info[_DMInfo_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Info[_DMInfo_Count].Title = current.InnerText;
                                                _DMInfo_Count++;
                                            }
                                            else if (current.Name.Equals("Hint"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Hint[_DMHint_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Hint[_DMHint_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Hint[_DMHint_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].Hint[_DMHint_Count].Title = current.InnerText;
                                                _DMHint_Count++;
                                            }
                                            else if (current.Name.Equals("URL"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].URL[_DMURL_Count] = new DetailESI.NameTypeS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].URL[_DMURL_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].URL[_DMURL_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Profile[_Profile_Count].DiagMessages.DiagMessage[_DiagMessage_Count].URL[_DMURL_Count].Title = current.InnerText;
                                                _DMURL_Count++;
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _DiagMessage_Count++;
                                    }
                                    // Back from the DiagMessages child to DiagMessages.
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                            }
                            // Back from the profile child to the Profile element.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                        // Advances to the next Profile slot once this profile is complete.
                        _Profile_Count++;
                    }
                    else if (current.Name.Equals("Fmmu"))
                    {
                        // Fmmu, Sm and Su are flat entries: their attributes go through the table
                        // lookup, and their element text becomes Title.
                        ESI.EtherCATInfo.Descriptions.Device.Fmmu[_Fmmu_Count] = new DetailESI.DeviceTypeS.FmmuS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Fmmu[_Fmmu_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Fmmu[_Fmmu_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.Fmmu[_Fmmu_Count].Title = current.InnerText;
                        _Fmmu_Count++;
                    }
                    else if (current.Name.Equals("Sm"))
                    {
                        // Sm entries follow the Fmmu pattern, with their own counter.
                        ESI.EtherCATInfo.Descriptions.Device.Sm[_Sm_Count] = new DetailESI.DeviceTypeS.SmS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Sm[_Sm_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[_Sm_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.Sm[_Sm_Count].Title = current.InnerText;
                        _Sm_Count++;
                    }
                    else if (current.Name.Equals("Su"))
                    {
                        // Su entries follow the same pattern.
                        ESI.EtherCATInfo.Descriptions.Device.Su[_Su_Count] = new DetailESI.DeviceTypeS.SuS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Su[_Su_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Su[_Su_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.Su[_Su_Count].Title = current.InnerText;
                        _Su_Count++;
                    }
                    else if (current.Name.Equals("RxPdo"))
                    {
                        // RxPdo copies its attributes, then a tally of Name, Exclude, Entry and
                        // ExcludedSm children sizes four arrays, and a second pass fills them.
                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count] = new DetailESI.PdoTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        foreach (System.Xml.XmlElement xe_rxpdo in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, xe_rxpdo.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // These sizings are not wrapped, so the four names must be in the PdoTypeS
                        // Content table.
                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, "Name")]];
                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Exclude = new DetailESI.PdoTypeS.ExcludeS[ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, "Exclude")]];
                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry = new DetailESI.PdoTypeS.EntryS[ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, "Entry")]];
                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].ExcludedSm = new string[ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, "ExcludedSm")]];

                        // Counters for the four RxPdo arrays, reset for each RxPdo.
                        int _PdoName_Count = 0, _Exclude_Count = 0, _Entry_Count = 0, _ExcludedSm_Count = 0;
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;

                            // The Index child keeps its attributes.
                            if (current.Name.Equals("Index"))
                            {
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Index.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                // The Index text store has no local try, so Index must be in the
                                // PdoTypeS Content table, or the scan ends in the outer catch.
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // Name entries of the PDO keep their attributes and their text as
                                // Title.
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Name[_PdoName_Count] = new DetailESI.NameTypeS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Name[_PdoName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Name[_PdoName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Name[_PdoName_Count].Title = current.InnerText;
                                _PdoName_Count++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Exclude entries keep their attributes and their element text as
                                // Title.
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Exclude[_Exclude_Count] = new DetailESI.PdoTypeS.ExcludeS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Exclude[_Exclude_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Exclude[_Exclude_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Exclude[_Exclude_Count].Title = current.InnerText;
                                _Exclude_Count++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Each Entry has its attributes, a Name array sized from a tally,
                                // and its other children stored as text. Index and DataType also
                                // keep their attributes.
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count] = new DetailESI.PdoTypeS.EntryS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                foreach (System.Xml.XmlElement xe_entry in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Name, xe_entry.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Name, "Name")]];

                                // Name counter for this Entry.
                                int _EntName_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;

                                    // Non-Name children of the Entry store their text by name,
                                    // including Index and DataType before their attributes are
                                    // copied.
                                    if (!current.Name.Equals("Name"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Index.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count] = new DetailESI.NameTypeS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Title = current.InnerText;
                                        _EntName_Count++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].DataType.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].Entry[_Entry_Count].DataType.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    // Back from the Entry child to the Entry.
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _Entry_Count++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm values are kept as plain strings in document order.
                                ESI.EtherCATInfo.Descriptions.Device.RxPdo[_RxPdo_Count].ExcludedSm[_ExcludedSm_Count] = current.InnerText;
                                _ExcludedSm_Count++;
                            }
                            // Back from the PDO child to the RxPdo element.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                        _RxPdo_Count++;
                    }
                    else if (current.Name.Equals("TxPdo"))
                    {
                        // TxPdo is handled exactly as RxPdo, into the TxPdo array with its own
                        // counters.
                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count] = new DetailESI.PdoTypeS();
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        foreach (System.Xml.XmlElement xe_txpdo in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, xe_txpdo.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, "Name")]];
                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Exclude = new DetailESI.PdoTypeS.ExcludeS[ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, "Exclude")]];
                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry = new DetailESI.PdoTypeS.EntryS[ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, "Entry")]];
                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].ExcludedSm = new string[ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, "ExcludedSm")]];

                        // Counters for this TxPdo, independent of the RxPdo ones.
                        int _PdoName_Count = 0, _Exclude_Count = 0, _Entry_Count = 0, _ExcludedSm_Count = 0;
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;

                            if (current.Name.Equals("Index"))
                            {
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Index.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                // As for RxPdo, this store has no local try, so Index must be
                                // present in the table.
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Name[_PdoName_Count] = new DetailESI.NameTypeS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Name[_PdoName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Name[_PdoName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Name[_PdoName_Count].Title = current.InnerText;
                                _PdoName_Count++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Exclude[_Exclude_Count] = new DetailESI.PdoTypeS.ExcludeS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Exclude[_Exclude_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Exclude[_Exclude_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Exclude[_Exclude_Count].Title = current.InnerText;
                                _Exclude_Count++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // TxPdo Entry elements are filled the same way as RxPdo entries.
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count] = new DetailESI.PdoTypeS.EntryS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                foreach (System.Xml.XmlElement xe_entry in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Name, xe_entry.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Name, "Name")]];

                                int _EntName_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;

                                    if (!current.Name.Equals("Name"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Index.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count] = new DetailESI.NameTypeS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].Name[_EntName_Count].Title = current.InnerText;
                                        _EntName_Count++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].DataType.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].Entry[_Entry_Count].DataType.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _Entry_Count++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // TxPdo ExcludedSm values are kept as strings.
                                ESI.EtherCATInfo.Descriptions.Device.TxPdo[_TxPdo_Count].ExcludedSm[_ExcludedSm_Count] = current.InnerText;
                                _ExcludedSm_Count++;
                            }
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                        _TxPdo_Count++;
                    }
                    else if (current.Name.Equals("Mailbox"))
                    {
                        // The device-level Mailbox copies its attributes, records which protocol
                        // children are present as flags, and unpacks CoE in detail.
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // A protocol child being present sets its flag, and only CoE has its
                            // content read. Any other name is ignored.
                            if ((current.Name.Equals("AoE")))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_AoE = true;
                            }
                            else if ((current.Name.Equals("EoE")))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_EoE = true;
                            }
                            else if ((current.Name.Equals("CoE")))
                            {
                                // CoE sets its flag, copies its attributes, and tallies Object and
                                // InitCmd children to size those arrays.
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_CoE = true;
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                foreach (System.Xml.XmlElement xe_coe in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Name, xe_coe.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                // Not wrapped, so Object and InitCmd must be in the CoE Content
                                // table.
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Object = new DetailESI.DeviceTypeS.MailboxS.CoES.ObjectS[ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Name, "Object")]];
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd = new DetailESI.DeviceTypeS.MailboxS.CoES.InitCmdS[ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Content.Name, "InitCmd")]];
                                // Object and InitCmd counters for this CoE.
                                int _Object_Count = 0, _InitCmd_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    // Each CoE Object stores its children's text by name.
                                    if (current.Name.Equals("Object"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Object[_Object_Count] = new DetailESI.DeviceTypeS.MailboxS.CoES.ObjectS();
                                        for (int l = 0; l < current.ChildNodes.Count; l++)
                                        {
                                            current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Object[_Object_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.Object[_Object_Count].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception) { }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _Object_Count++;
                                    }
                                    else if (current.Name.Equals("InitCmd"))
                                    {
                                        // An InitCmd copies its attributes and sizes its
                                        // Transition string array from a tally.
                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count] = new DetailESI.DeviceTypeS.MailboxS.CoES.InitCmdS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        foreach (System.Xml.XmlElement xe_initcmd in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Name, xe_initcmd.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Transition = new string[ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Name, "Transition")]];
                                        int _Transition_Count = 0;
                                        for (int l = 0; l < current.ChildNodes.Count; l++)
                                        {
                                            current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                            // Non-Transition children store their text by name.
                                            // Transition values are collected as strings, and Data
                                            // also keeps its attributes.
                                            if (!current.Name.Equals("Transition"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception) { }
                                            }
                                            if (current.Name.Equals("Transition"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Transition[_Transition_Count] = current.InnerText;
                                                _Transition_Count++;
                                            }
                                            else if (current.Name.Equals("Data"))
                                            {
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Data.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Mailbox.CoE.InitCmd[_InitCmd_Count].Data.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _InitCmd_Count++;
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                            }
                            else if ((current.Name.Equals("FoE")))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_FoE = true;
                            }
                            else if ((current.Name.Equals("SoE")))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_SoE = true;
                            }
                            else if ((current.Name.Equals("VoE")))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_VoE = true;
                            }
                            // Back from the Mailbox child to Mailbox.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    else if (current.Name.Equals("Dc"))
                    {
                        // Dc copies its attributes, tallies OpMode children to size the OpMode
                        // array, then fills each OpMode.
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Dc.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        foreach (System.Xml.XmlElement xe_dc in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Dc.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.Content.Name, xe_dc.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // Not wrapped, so OpMode must be in the Dc Content table.
                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode = new DetailESI.DeviceTypeS.DcS.OpModeS[ESI.EtherCATInfo.Descriptions.Device.Dc.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.Content.Name, "OpMode")]];
                        int _OpMode_Count = 0;
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // Each OpMode tallies its Sm children. Its other children store their
                            // text, and the four sync timing elements also keep their attributes.
                            if (current.Name.Equals("OpMode"))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count] = new DetailESI.DeviceTypeS.DcS.OpModeS();
                                foreach (System.Xml.XmlElement xe_opmode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Name, xe_opmode.Name)]++;
                                    }
                                    catch (Exception) { }
                                }

                                // Not wrapped, so Sm must be in the OpMode Content table.
                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm = new DetailESI.DeviceTypeS.DcS.OpModeS.SmES[ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Name, "Sm")]];
                                int _DcSm_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    if (!current.Name.Equals("Sm"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    // CycleTimeSync0 keeps its attributes besides its text.
                                    if (current.Name.Equals("CycleTimeSync0"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].CycleTimeSync0.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].CycleTimeSync0.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("ShiftTimeSync0"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].ShiftTimeSync0.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].ShiftTimeSync0.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("CycleTimeSync1"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].CycleTimeSync1.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].CycleTimeSync1.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("ShiftTimeSync1"))
                                    {
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].ShiftTimeSync1.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].ShiftTimeSync1.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    else if (current.Name.Equals("Sm"))
                                    {
                                        // An OpMode Sm copies its attributes and tallies Pdo
                                        // children to size its Pdo array. Its other children are
                                        // text, and CycleTime and ShiftTime also keep their
                                        // attributes.
                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count] = new DetailESI.DeviceTypeS.DcS.OpModeS.SmES();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }

                                        foreach (System.Xml.XmlElement xe_sm in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Name, xe_sm.Name)]++;
                                            }
                                            catch (Exception) { }
                                        }
                                        // Not wrapped, so Pdo must be in the Sm Content table.
                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Pdo = new DetailESI.DeviceTypeS.DcS.OpModeS.SmES.PdoS[ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Name, "Pdo")]];
                                        int _Pdo_Count = 0;
                                        for (int l = 0; l < current.ChildNodes.Count; l++)
                                        {
                                            current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                            if (!current.Name.Equals("Pdo"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception) { }
                                            }
                                            if (current.Name.Equals("CycleTime"))
                                            {
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].CycleTime.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].CycleTime.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                            }
                                            else if (current.Name.Equals("ShiftTime"))
                                            {
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].ShiftTime.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].ShiftTime.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                            }
                                            else if (current.Name.Equals("Pdo"))
                                            {
                                                // Each Pdo reference keeps its attributes and its
                                                // text as Title.
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Pdo[_Pdo_Count] = new DetailESI.DeviceTypeS.DcS.OpModeS.SmES.PdoS();
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Pdo[_Pdo_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Pdo[_Pdo_Count].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[_OpMode_Count].Sm[_DcSm_Count].Pdo[_Pdo_Count].Title = current.InnerText;
                                                _Pdo_Count++;
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _DcSm_Count++;
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _OpMode_Count++;
                            }
                            // Back from the Dc child to Dc.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    else if (current.Name.Equals("Slots"))
                    {
                        // Slots copies its attributes and tallies Slot, ModulePdoGroup and
                        // SlotSelections children to size three arrays.
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }
                        foreach (System.Xml.XmlElement xe_slots in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Name, xe_slots.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // Not wrapped, so all three names must be in the Slots Content table.
                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot = new DetailESI.SlotTypeS[ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Name, "Slot")]];
                        ESI.EtherCATInfo.Descriptions.Device.Slots.ModulePdoGroup = new DetailESI.DeviceTypeS.SlotsS.ModulePdoGroupS[ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Name, "ModulePdoGroup")]];
                        ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections = new DetailESI.DeviceTypeS.SlotsS.SlotSelectionsS[ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Content.Name, "SlotSelections")]];
                        int _Slot_Count = 0, _ModuleGroup_Count = 0, _SlotSelection_Count = 0;
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // Each Slot copies its attributes and tallies Name, ModuleIdent and
                            // ModuleClass children to size its arrays.
                            if (current.Name.Equals("Slot"))
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count] = new DetailESI.SlotTypeS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                foreach (System.Xml.XmlElement xe_slot in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Name, xe_slot.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Name, "Name")]];
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleIdent = new DetailESI.SlotTypeS.ModuleIdentS[ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Name, "ModuleIdent")]];
                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass = new DetailESI.SlotTypeS.ModuleClassS[ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Name, "ModuleClass")]];

                                int _SlotName_Count = 0, _ModuleIdent_Count = 0, _ModuleClass_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    // Other Slot children store their text by name.
                                    if (!current.Name.Equals("Name") && !current.Name.Equals("ModuleIdent") && !current.Name.Equals("ModuleClass"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    // Slot Name entries keep their attributes and their text as
                                    // Title.
                                    if (current.Name.Equals("Name"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Name[_SlotName_Count] = new DetailESI.NameTypeS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Name[_SlotName_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Name[_SlotName_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].Name[_SlotName_Count].Title = current.InnerText;
                                        _SlotName_Count++;
                                    }
                                    else if (current.Name.Equals("ModuleIdent"))
                                    {
                                        // ModuleIdent entries keep their attributes and their text
                                        // as Title.
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleIdent[_ModuleIdent_Count] = new DetailESI.SlotTypeS.ModuleIdentS();
                                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleIdent[_ModuleIdent_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleIdent[_ModuleIdent_Count].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception) { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleIdent[_ModuleIdent_Count].Title = current.InnerText;
                                        _ModuleIdent_Count++;
                                    }
                                    else if (current.Name.Equals("ModuleClass"))
                                    {
                                        // A ModuleClass stores its children by name, and a Name
                                        // child also fills the single Name object's attributes and
                                        // Title.
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count] = new DetailESI.SlotTypeS.ModuleClassS();
                                        for (int l = 0; l < current.ChildNodes.Count; l++)
                                        {
                                            current = current.ChildNodes.Item(l) as System.Xml.XmlElement;
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception) { }
                                            if (current.Name.Equals("Name"))
                                            {
                                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count].Name.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count].Name.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception) { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Device.Slots.Slot[_Slot_Count].ModuleClass[_ModuleClass_Count].Name.Title = current.InnerText;
                                            }
                                            current = current.ParentNode as System.Xml.XmlElement;
                                        }
                                        _ModuleClass_Count++;
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _Slot_Count++;
                            }
                            else if (current.Name.Equals("ModulePdoGroup"))
                            {
                                // ModulePdoGroup entries keep their attributes and their text as
                                // Title.
                                ESI.EtherCATInfo.Descriptions.Device.Slots.ModulePdoGroup[_ModuleGroup_Count] = new DetailESI.DeviceTypeS.SlotsS.ModulePdoGroupS();
                                foreach (System.Xml.XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.ModulePdoGroup[_ModuleGroup_Count].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.ModulePdoGroup[_ModuleGroup_Count].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.Slots.ModulePdoGroup[_ModuleGroup_Count].Title = current.InnerText;
                                _ModuleGroup_Count++;
                            }
                            else if (current.Name.Equals("SlotSelections"))
                            {
                                // SlotSelections tallies ModuleIdent children to size a string
                                // array.
                                ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count] = new DetailESI.DeviceTypeS.SlotsS.SlotSelectionsS();
                                foreach (System.Xml.XmlElement xe_slotsel in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].Content.Name, xe_slotsel.Name)]++;
                                    }
                                    catch (Exception) { }
                                }
                                ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].ModuleIdent = new string[ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].Content.Name, "ModuleIdent")]];

                                int _ModuleIdent_Count = 0;
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    // Every non-ModuleIdent child writes its text to the single
                                    // Name.Title, so with several such children the last one wins.
                                    if (!current.Name.Equals("ModuleIdent"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].Name.Title = current.InnerText;
                                        }
                                        catch (Exception) { }
                                    }
                                    else if (current.Name.Equals("ModuleIdent"))
                                    {
                                        // ModuleIdent values are kept as strings in document
                                        // order.
                                        ESI.EtherCATInfo.Descriptions.Device.Slots.SlotSelections[_SlotSelection_Count].ModuleIdent[_ModuleIdent_Count] = current.InnerText;
                                        _ModuleIdent_Count++;
                                    }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _SlotSelection_Count++;
                            }
                            // Back from the Slots child to Slots.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    else if (current.Name.Equals("ESC"))
                    {
                        // Each ESC child stores its text by name in the ESC Content table.
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.ESC.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.ESC.Content.Name, current.Name)] = current.InnerText;
                            }
                            catch (Exception) { }
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    else if (current.Name.Equals("Eeprom"))
                    {
                        // Eeprom copies its attributes and tallies Category children to size the
                        // Category array.
                        foreach (System.Xml.XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Eeprom.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Eeprom.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception) { }
                        }

                        foreach (System.Xml.XmlElement xe_eeprom in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Name, xe_eeprom.Name)]++;
                            }
                            catch (Exception) { }
                        }
                        // Not wrapped, so Category must be in the Eeprom Content table.
                        ESI.EtherCATInfo.Descriptions.Device.Eeprom.Category = new DetailESI.DeviceTypeS.EepromS.CategoryS[ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Name, "Category")]];

                        int _Category_Count = 0;
                        for (int j = 0; j < current.ChildNodes.Count; j++)
                        {
                            current = current.ChildNodes.Item(j) as System.Xml.XmlElement;
                            // Non-Category children store their text by name.
                            if (!current.Name.Equals("Category"))
                            {
                                try
                                {
                                    ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Eeprom.Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (Exception) { }
                            }
                            if (current.Name.Equals("Category"))
                            {
                                // Each Category stores its children's text by name.
                                ESI.EtherCATInfo.Descriptions.Device.Eeprom.Category[_Category_Count] = new DetailESI.DeviceTypeS.EepromS.CategoryS();
                                for (int k = 0; k < current.ChildNodes.Count; k++)
                                {
                                    current = current.ChildNodes.Item(k) as System.Xml.XmlElement;
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Device.Eeprom.Category[_Category_Count].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Eeprom.Category[_Category_Count].Content.Name, current.Name)] = current.InnerText;
                                    }
                                    catch (Exception) { }
                                    current = current.ParentNode as System.Xml.XmlElement;
                                }
                                _Category_Count++;
                            }
                            // Back from the Eeprom child to Eeprom.
                            current = current.ParentNode as System.Xml.XmlElement;
                        }
                    }
                    // Back from the device child to the selected device entry for the next i.
                    current = current.ParentNode as System.Xml.XmlElement;
                }
                // Back from the device entry to the element originally passed in, so on a normal
                // run the caller's current ends where it started.
                current = current.ParentNode as System.Xml.XmlElement;
            }
            catch (Exception) { }
        }
    }
}
