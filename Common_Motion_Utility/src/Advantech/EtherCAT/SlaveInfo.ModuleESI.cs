/*
 * Parses a separate module description XML file into ESI.EtherCATModule. ImportModuleESI loads the
 * file and hands each Modules element found directly under the root to ScanESIModule.
 * ScanESIModule writes its result into ESI.EtherCATInfo.Descriptions.Module, using that field as
 * scratch space. The result is then moved to ESI.EtherCATModule, and a finally block puts the
 * device's own array back. ScanESIModule walks the tree with one XmlElement cursor passed by ref,
 * stepping into a child and back out through ParentNode. For each repeating child kind it counts
 * occurrences, sizes an array, then fills it with a per-kind cursor.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Advantech.Motion;
using System.Xml;
using Advantech.EtherCAT;

namespace Advantech.EtherCAT
{
    public partial class SlaveInfo : IECATInfo
    {
        /// <summary>
        /// Reads the module reference file (m_refEsiFilepath, root element EtherCATModule) into
        /// ESI.EtherCATModule, whose modules ModuleInfo.ImportESI looks up by ident. Its Modules
        /// element is read by ScanESIModule, and the device's own module list is kept.
        /// </summary>
        private bool ImportModuleESI()
        {
            // A reference file that cannot be read leaves an empty module list, so the modules
            // stay "Unknown".
            ESI.EtherCATModule = new DetailESI.EtherCATModuleS();
            // A zero-length array, not null, is what readers of ESI.EtherCATModule find if the
            // load below fails or the file has no Modules element under its root, so a loop over
            // the modules simply runs zero times.
            ESI.EtherCATModule.Modules.Module = new DetailESI.ModuleTypeS[0];
            // The whole file is loaded into a DOM because ScanESIModule needs to move both down
            // through ChildNodes and back up through ParentNode, which a forward-only reader does
            // not allow.
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlReaderSettings rs = new XmlReaderSettings();
                // Comment nodes would otherwise show up in ChildNodes. They would inflate every
                // ChildNodes.Count used to size arrays, and casting them with as XmlElement gives
                // null, so the next Name or Attributes access would throw and abort the scan.
                // Whitespace-only text is already dropped because XmlDocument.PreserveWhitespace
                // defaults to false.
                rs.IgnoreComments = true;
                // XmlReader.Create accepts m_refEsiFilepath as a file path or URI. The using block
                // disposes the reader once the DOM is built, so the file is released before any
                // parsing starts.
                using (XmlReader xr = XmlReader.Create(m_refEsiFilepath, rs))
                {
                    // Load throws XmlException for malformed content and an IO exception for a
                    // missing or locked file, and both end up in the catch below.
                    xd.Load(xr);
                }
            }
            catch
            {
                // Any load failure reports false with ESI.EtherCATModule already holding the empty
                // module list. Descriptions.Module has not been touched yet, so there is nothing
                // to restore on this path.
                return false;
            }

            // ScanESIModule has no output parameter; it overwrites
            // ESI.EtherCATInfo.Descriptions.Module. The device's own module array is therefore
            // saved here and put back in the finally block whether the scan succeeds or throws.
            DetailESI.ModuleTypeS[] ownModules = ESI.EtherCATInfo.Descriptions.Module;
            try
            {
                // Only direct children of the root are examined, so a Modules element nested
                // deeper is never found. If the root holds several Modules elements, each is
                // scanned in turn and the last one wins, because every pass replaces
                // Modules.Module.
                foreach (XmlNode node in xd.DocumentElement.ChildNodes)
                {
                    // The as cast turns non-element children such as text into null, and the null
                    // test skips them instead of failing.
                    XmlElement xe = node as XmlElement;
                    // String.Equals with a single string argument is ordinal and case-sensitive,
                    // and Name is the qualified name, so a prefixed or differently cased element
                    // does not match.
                    if (xe != null && xe.Name.Equals("Modules"))
                    {
                        // xe is passed by ref and is moved around during the scan. On a normal
                        // return it points at this same Modules element again, because every step
                        // into a child is paired with a ParentNode step back.
                        ScanESIModule(ref xe);
                        // Only the array reference is copied, so ESI.EtherCATModule shares the
                        // freshly built array. Once the finally block points Descriptions.Module
                        // back at the device's own array, the parsed modules are reachable only
                        // through ESI.EtherCATModule.
                        ESI.EtherCATModule.Modules.Module = ESI.EtherCATInfo.Descriptions.Module;
                    }
                }
            }
            catch (Exception)
            {
                // An exception that escapes the scan, for example a null access on an unexpected
                // node, reports false. The finally block still restores Descriptions.Module, which
                // discards the half-built array. Modules.Module keeps what it held before: the
                // empty array, unless an earlier Modules element finished.
                return false;
            }
            finally
            {
                // This step runs on success and on exception alike, so once the try block is left,
                // Descriptions.Module again refers to the array that was saved before the scan.
                ESI.EtherCATInfo.Descriptions.Module = ownModules;
            }
            // True only means the file loaded and no exception escaped the scan. It does not mean
            // a Modules element was found; without one, Modules.Module is still the empty array.
            return true;
        }

        /// <summary>
        /// Builds one ModuleTypeS per child of the Modules element. current is the only navigation
        /// cursor at every depth: each nested loop sets it to a child, reads it, then sets it back
        /// to ParentNode. The loop conditions re-read current.ChildNodes.Count on every test, so
        /// they measure the intended element only because current has been restored by then.
        /// Because current is by ref, the caller's variable follows the same walk.
        /// </summary>
        private void ScanESIModule(ref XmlElement current)
        {
            // The length is the raw child count of Modules, so each child is expected to be a
            // module element. With comments ignored and whitespace dropped at load, the count
            // equals the number of element children. For example, three Module children give a
            // length of three.
            ESI.EtherCATInfo.Descriptions.Module = new DetailESI.ModuleTypeS[current.ChildNodes.Count];
            for (int i = 0; i < current.ChildNodes.Count; i++)
            {
                // Each slot gets its own new ModuleTypeS before any field of it is written; the
                // nested records below are reached through it.
                ESI.EtherCATInfo.Descriptions.Module[i] = new DetailESI.ModuleTypeS();
                // Step down: from here until the ParentNode step at the end of this iteration,
                // current is the module element itself.
                current = current.ChildNodes.Item(i) as XmlElement;

                // Attribute values are stored by position: Attributes.Name lists the accepted
                // names and Attributes.Value holds each value at the same index. An unknown name
                // makes Array.IndexOf return -1, Value[-1] throws IndexOutOfRangeException, and
                // the empty catch drops just that attribute. For example, an attribute called Foo
                // that is not in Name is ignored, and the remaining attributes are still read.
                foreach (XmlAttribute attr in current.Attributes)
                {
                    try
                    {
                        ESI.EtherCATInfo.Descriptions.Module[i].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Attributes.Name, attr.Name)] = attr.Value;
                    }
                    catch (Exception)
                    { }
                }
                // First pass over the module's children. Each known element name bumps its own
                // slot in Content.Count, so repeating kinds such as Name or RxPdo have totals
                // before any array is sized. Unknown names hit the same -1 index catch and are not
                // counted. The foreach casts every child to XmlElement, so a non-element child
                // would throw InvalidCastException outside the try and end the scan.
                foreach (XmlElement childNode in current.ChildNodes)
                {
                    try
                    {
                        ESI.EtherCATInfo.Descriptions.Module[i].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, childNode.Name)]++;
                    }
                    catch (Exception)
                    { }
                }
                // These four lookups are not wrapped in try, so Content.Name must list Name,
                // RxPdo, TxPdo and SafetyParaMapping, or the exception ends the import with false.
                // For example, children Type, Name, Name, RxPdo, TxPdo give lengths 2, 1, 1 and 0,
                // and the fill loop below then writes Name indexes 0 and 1, RxPdo index 0, TxPdo
                // index 0 and no SafetyParaMapping.
                ESI.EtherCATInfo.Descriptions.Module[i].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, "Name")]];
                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo = new DetailESI.PdoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, "RxPdo")]];
                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo = new DetailESI.PdoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, "TxPdo")]];
                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping = new DetailESI.PdoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, "SafetyParaMapping")]];
                // Second pass: j walks every child in document order while NameVal, RxVal, TxVal
                // and SafetyParaMappingVal count how many of their kind have been stored. Each
                // cursor ends equal to the length its array was given above, because both passes
                // match the same element names.
                for (int j = 0, NameVal = 0, RxVal = 0, TxVal = 0, SafetyParaMappingVal = 0; j < current.ChildNodes.Count; j++)
                {
                    // Step down to child j. The ParentNode step at the bottom of this loop body
                    // returns current to the module before the next j is tested.
                    current = current.ChildNodes.Item(j) as XmlElement;

                    // Single-valued children, such as Type, keep their inner text in Content.Value
                    // under their own element name. The listed kinds are left out because they are
                    // parsed into their own records below. If a simple name appears twice, the
                    // second text overwrites the first in the same slot, so the last occurrence
                    // wins.
                    if (!current.Name.Equals("Name") && !current.Name.Equals("RxPdo") && !current.Name.Equals("TxPdo") && !current.Name.Equals("SafetyParaMapping") && !current.Name.Equals("Mailbox") && !current.Name.Equals("Profile"))
                    {
                        try
                        {
                            ESI.EtherCATInfo.Descriptions.Module[i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Content.Name, current.Name)] = current.InnerText;
                        }
                        catch (Exception)
                        { }
                    }
                    // Type is handled twice: its text already went into Content.Value above, and
                    // here its attributes go into the separate Type record.
                    if (current.Name.Equals("Type"))
                    {
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Type.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    else if (current.Name.Equals("Name"))
                    {
                        // Each Name child becomes a NameTypeS holding its attributes, with its
                        // inner text as Title, written at slot NameVal. With two Name children the
                        // first lands at index 0 and the second at index 1.
                        ESI.EtherCATInfo.Descriptions.Module[i].Name[NameVal] = new DetailESI.NameTypeS();
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].Name[NameVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Name[NameVal].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                        ESI.EtherCATInfo.Descriptions.Module[i].Name[NameVal].Title = current.InnerText;
                        NameVal++;
                    }
                    else if (current.Name.Equals("RxPdo"))
                    {
                        // An RxPdo is parsed with the same two-pass scheme one level down. First
                        // its attributes are read, then its children are counted, then arrays are
                        // sized for Name, Exclude, Entry and ExcludedSm, and finally a fill loop
                        // runs with cursors that start again at zero for each RxPdo.
                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal] = new DetailESI.PdoTypeS();
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                        // Counting is scoped to this PdoTypeS. Every PDO carries its own
                        // Content.Count, so two RxPdo elements with different numbers of entries
                        // get independently sized arrays.
                        foreach (XmlElement childNode in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, childNode.Name)]++;
                            }
                            catch (Exception)
                            { }
                        }
                        // Like the module arrays, these lookups are outside any try, so
                        // Content.Name must list Name, Exclude, Entry and ExcludedSm. For example,
                        // an RxPdo with an Index, one Name and three Entry children gets arrays of
                        // length 1, 0, 3 and 0 for Name, Exclude, Entry and ExcludedSm.
                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, "Name")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Exclude = new DetailESI.PdoTypeS.ExcludeS[ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, "Exclude")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry = new DetailESI.PdoTypeS.EntryS[ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, "Entry")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].ExcludedSm = new string[ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, "ExcludedSm")]];

                        // Only the kinds tested below are read. Any other child of the PDO is
                        // passed over without storing its text, unlike at module level, where
                        // unrecognised simple children keep their text.
                        for (int j1 = 0, NameVal1 = 0, ExcludeVal = 0, EntryVal = 0, ExcludedSmVal = 0; j1 < current.ChildNodes.Count; j1++)
                        {
                            // current drops to the PDO child. The ParentNode step at the end of
                            // this loop body brings it back to the RxPdo element, so the next
                            // ChildNodes.Item(j1) is taken from the right parent.
                            current = current.ChildNodes.Item(j1) as XmlElement;

                            // Index keeps both its attributes, in the Index record, and its inner
                            // text, in Content.Value under the name Index.
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // This lookup is not inside a try, so Content.Name must contain
                                // Index; if it does not, the exception ends the scan.
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // Name children of the PDO are stored the same way as module
                                // names, at NameVal1, which starts from zero for every PDO.
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Name[NameVal1] = new DetailESI.NameTypeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Name[NameVal1].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Name[NameVal1].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Name[NameVal1].Title = current.InnerText;
                                NameVal1++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Each Exclude keeps its attributes and its inner text as Title,
                                // in document order through ExcludeVal.
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Exclude[ExcludeVal] = new DetailESI.PdoTypeS.ExcludeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Exclude[ExcludeVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Exclude[ExcludeVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Exclude[ExcludeVal].Title = current.InnerText;
                                ExcludeVal++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // An Entry is parsed with a third level of the same scheme: its
                                // attributes, a count of its children, a Name array sized from
                                // that count, and then a fill loop that uses NameVal2.
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal] = new DetailESI.PdoTypeS.EntryS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // Counts this entry's children. Only the Name total is used below
                                // to size an array; the other child kinds are single-valued and go
                                // straight into Content.Value.
                                foreach (XmlElement childNode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Name, childNode.Name)]++;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Name, "Name")]];

                                // j2 walks the entry's children. For each child, current drops to
                                // that child and the ParentNode step at the end of the body
                                // returns it to the Entry before the loop test reads the Entry's
                                // child count again.
                                for (int j2 = 0, NameVal2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    try
                                    {
                                        // Every child except Name offers its text to
                                        // Content.Value, so Index and DataType are stored as text
                                        // here and also through their attributes below. Names
                                        // missing from Content.Name are dropped by the catch.
                                        if (!current.Name.Equals("Name"))
                                        { ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Content.Name, current.Name)] = current.InnerText; }
                                    }
                                    catch (Exception)
                                    { }
                                    // Index and DataType each have their own attribute record.
                                    // They are filled with the same position lookup on
                                    // Attributes.Name used everywhere else, and unknown attribute
                                    // names are skipped.
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        // Entry names get fresh NameTypeS objects at NameVal2, so
                                        // an entry with two Name children fills indexes 0 and 1 of
                                        // the array sized above.
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Name[NameVal2] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Name[NameVal2].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Name[NameVal2].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].Name[NameVal2].Title = current.InnerText;
                                        NameVal2++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].DataType.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].Entry[EntryVal].DataType.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    // This step back runs for every child, including unrecognised
                                    // ones. Without it the next ChildNodes.Item(j2) would be taken
                                    // from the child instead of the Entry.
                                    current = current.ParentNode as XmlElement;
                                }
                                // EntryVal advances only after the entry's whole subtree is read,
                                // so the next Entry child fills the following slot.
                                EntryVal++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm is kept as plain text, one string per occurrence in
                                // document order.
                                ESI.EtherCATInfo.Descriptions.Module[i].RxPdo[RxVal].ExcludedSm[ExcludedSmVal] = current.InnerText;
                                ExcludedSmVal++;
                            }
                            // Returns current from the PDO child to the RxPdo before the next j1.
                            current = current.ParentNode as XmlElement;
                        }
                        // RxVal moves on once per RxPdo child, matching the RxPdo count taken in
                        // the first pass.
                        RxVal++;
                    }
                    else if (current.Name.Equals("TxPdo"))
                    {
                        // TxPdo children are parsed exactly like RxPdo ones, into the TxPdo array
                        // with TxVal as the slot. The two blocks share no code, so a change to one
                        // does not reach the other.
                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal] = new DetailESI.PdoTypeS();
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                        // Counts this TxPdo's children so that its Name, Exclude, Entry and
                        // ExcludedSm arrays are sized for this PDO alone.
                        foreach (XmlElement childNode in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, childNode.Name)]++;
                            }
                            catch (Exception)
                            { }
                        }
                        // The same precondition as for RxPdo applies: Content.Name must list these
                        // four names, because the lookups are not inside a try.
                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, "Name")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Exclude = new DetailESI.PdoTypeS.ExcludeS[ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, "Exclude")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry = new DetailESI.PdoTypeS.EntryS[ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, "Entry")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].ExcludedSm = new string[ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, "ExcludedSm")]];

                        // The cursors start again at zero for each TxPdo, so slot numbers never
                        // continue from a previous PDO.
                        for (int j1 = 0, NameVal1 = 0, ExcludeVal = 0, EntryVal = 0, ExcludedSmVal = 0; j1 < current.ChildNodes.Count; j1++)
                        {
                            current = current.ChildNodes.Item(j1) as XmlElement;

                            // As in RxPdo, Index contributes attributes to its record and text to
                            // Content.Value.
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // Each TxPdo Name becomes a NameTypeS with its inner text as
                                // Title.
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Name[NameVal1] = new DetailESI.NameTypeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Name[NameVal1].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Name[NameVal1].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Name[NameVal1].Title = current.InnerText;
                                NameVal1++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Exclude entries are stored with attributes and their text as
                                // Title, indexed by ExcludeVal.
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Exclude[ExcludeVal] = new DetailESI.PdoTypeS.ExcludeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Exclude[ExcludeVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Exclude[ExcludeVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Exclude[ExcludeVal].Title = current.InnerText;
                                ExcludeVal++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Each TxPdo Entry gets its own EntryS, then its attributes, a
                                // child count and a Name array, just as RxPdo entries do.
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal] = new DetailESI.PdoTypeS.EntryS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // Entry children are counted before the Name array is sized; an
                                // unknown child name is skipped by the catch.
                                foreach (XmlElement childNode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Name, childNode.Name)]++;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Name, "Name")]];

                                // j2 walks the entry's children, with current stepping down and
                                // back for each one.
                                for (int j2 = 0, NameVal2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    try
                                    {
                                        // Every non-Name child offers its text to Content.Value,
                                        // so Index and DataType end up stored as text as well as
                                        // through their attributes.
                                        if (!current.Name.Equals("Name"))
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Content.Name, current.Name)] = current.InnerText;
                                        }
                                    }
                                    catch (Exception)
                                    { }
                                    // Only Index, Name and DataType get structured handling; any
                                    // other entry child contributes its text alone.
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        // Entry names are stored at NameVal2, which counts only
                                        // within this entry.
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Name[NameVal2] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Name[NameVal2].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Name[NameVal2].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].Name[NameVal2].Title = current.InnerText;
                                        NameVal2++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        // DataType attributes go into the entry's DataType record
                                        // by the same position lookup.
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].DataType.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].Entry[EntryVal].DataType.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    // Returns current from the entry child to the Entry before the
                                    // next j2.
                                    current = current.ParentNode as XmlElement;
                                }
                                // EntryVal advances once per Entry, after its subtree is done.
                                EntryVal++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm values are kept as plain strings in document order.
                                ESI.EtherCATInfo.Descriptions.Module[i].TxPdo[TxVal].ExcludedSm[ExcludedSmVal] = current.InnerText;
                                ExcludedSmVal++;
                            }
                            // Returns current from the PDO child to the TxPdo before the next j1.
                            current = current.ParentNode as XmlElement;
                        }
                        // TxVal advances once per TxPdo child.
                        TxVal++;
                    }
                    else if (current.Name.Equals("SafetyParaMapping"))
                    {
                        // SafetyParaMapping reuses PdoTypeS and the same parsing steps as RxPdo
                        // and TxPdo, writing at SafetyParaMappingVal. It is a third copy of that
                        // code.
                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal] = new DetailESI.PdoTypeS();
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                        // Counts this mapping's children; the counts are held in the new PdoTypeS.
                        foreach (XmlElement childNode in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, childNode.Name)]++;
                            }
                            catch (Exception)
                            { }
                        }
                        // These lookups are outside any try, like those of the other PDO kinds, so
                        // Content.Name must list Name, Exclude, Entry and ExcludedSm.
                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, "Name")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Exclude = new DetailESI.PdoTypeS.ExcludeS[ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, "Exclude")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry = new DetailESI.PdoTypeS.EntryS[ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, "Entry")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].ExcludedSm = new string[ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, "ExcludedSm")]];

                        // The fill cursors restart at zero for each SafetyParaMapping element.
                        for (int j1 = 0, NameVal1 = 0, ExcludeVal = 0, EntryVal = 0, ExcludedSmVal = 0; j1 < current.ChildNodes.Count; j1++)
                        {
                            current = current.ChildNodes.Item(j1) as XmlElement;

                            // Index keeps its attributes in the Index record and its text in
                            // Content.Value; the text lookup is not inside a try.
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // Content.Name must contain Index here as well, or the exception
                                // ends the scan.
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Name[NameVal1] = new DetailESI.NameTypeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Name[NameVal1].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Name[NameVal1].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Name[NameVal1].Title = current.InnerText;
                                NameVal1++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Exclude[ExcludeVal] = new DetailESI.PdoTypeS.ExcludeS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Exclude[ExcludeVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Exclude[ExcludeVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Exclude[ExcludeVal].Title = current.InnerText;
                                ExcludeVal++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Each mapping Entry is parsed like a PDO entry: attributes first,
                                // then a child count, a Name array, and a fill loop.
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal] = new DetailESI.PdoTypeS.EntryS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                foreach (XmlElement childNode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Name, childNode.Name)]++;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // The Name array length comes from the count just taken. For
                                // example, an entry with one Name child and an Index child gets a
                                // one-element array.
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Name, "Name")]];

                                // j2 walks the entry's children, stepping current down and back
                                // once per child.
                                for (int j2 = 0, NameVal2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    try
                                    {
                                        // All children other than Name offer their text to
                                        // Content.Value; unknown names are dropped by the catch.
                                        if (!current.Name.Equals("Name"))
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Content.Name, current.Name)] = current.InnerText;
                                        }
                                    }
                                    catch (Exception)
                                    { }
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Index.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Name[NameVal2] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Name[NameVal2].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Name[NameVal2].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].Name[NameVal2].Title = current.InnerText;
                                        NameVal2++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].DataType.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].Entry[EntryVal].DataType.Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                    }
                                    // Steps current from the entry child back to the Entry before
                                    // the loop test reads the Entry's child count.
                                    current = current.ParentNode as XmlElement;
                                }
                                EntryVal++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm values are stored as strings at ExcludedSmVal.
                                ESI.EtherCATInfo.Descriptions.Module[i].SafetyParaMapping[SafetyParaMappingVal].ExcludedSm[ExcludedSmVal] = current.InnerText;
                                ExcludedSmVal++;
                            }
                            // Returns current to the SafetyParaMapping element before the next j1.
                            current = current.ParentNode as XmlElement;
                        }
                        // SafetyParaMappingVal advances once per mapping, matching the count taken
                        // in the first pass.
                        SafetyParaMappingVal++;
                    }
                    else if (current.Name.Equals("Mailbox"))
                    {
                        // Only a CoE child of Mailbox is read. Other mailbox children are stepped
                        // into and out of without storing anything.
                        for (int j1 = 0; j1 < current.ChildNodes.Count; j1++)
                        {
                            // current drops to the Mailbox child. The ParentNode step at the end
                            // of this body brings it back to Mailbox.
                            current = current.ChildNodes.Item(j1) as XmlElement;
                            // CoE attributes go into the Mailbox.CoE record; unknown names are
                            // skipped through the -1 index catch.
                            if (current.Name.Equals("CoE"))
                            {
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // InitCmd is sized by the total number of CoE children, not only
                                // the InitCmd ones. Slots line up one-to-one with CoE children by
                                // position j2, so a CoE with two InitCmd children and nothing else
                                // yields two filled slots.
                                ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd = new DetailESI.ModuleTypeS.MailboxS.CoES.InitCmdS[current.ChildNodes.Count];
                                for (int j2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    // The slot is created before the name test, so a non-InitCmd
                                    // child at position j2 still gets an empty InitCmdS at that
                                    // index.
                                    ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2] = new DetailESI.ModuleTypeS.MailboxS.CoES.InitCmdS();
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    if (current.Name.Equals("InitCmd"))
                                    {
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        // Counts the InitCmd's children; only the Transition total
                                        // is used, to size the Transition string array.
                                        foreach (XmlElement childNode in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Name, childNode.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        // Transition can repeat, so it is counted and collected as
                                        // strings. The other InitCmd children are single-valued
                                        // and go to Content.Value.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Transition = new string[ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Name, "Transition")]];

                                        // TransitionVal3 counts stored transitions. current steps
                                        // down to each InitCmd child and back again at the end of
                                        // the body.
                                        for (int j3 = 0, TransitionVal3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            current = current.ChildNodes.Item(j3) as XmlElement;

                                            // Index and Data contribute their text here and their
                                            // attributes below, because neither name is excluded.
                                            if (!current.Name.Equals("Transition"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            if (current.Name.Equals("Transition"))
                                            {
                                                // Transitions are kept in document order. For
                                                // example, two Transition children fill indexes 0
                                                // and 1 of the array sized above.
                                                ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Transition[TransitionVal3] = current.InnerText;
                                                TransitionVal3++;
                                            }
                                            else if (current.Name.Equals("Index"))
                                            {
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Index.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                            }
                                            else if (current.Name.Equals("Data"))
                                            {
                                                // Data attributes go into the Data record by the
                                                // usual position lookup; unknown names are skipped.
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Data.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Mailbox.CoE.InitCmd[j2].Data.Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                            }
                                            // Returns from the InitCmd child to the InitCmd
                                            // element before the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                    }
                                    // Returns from the CoE child to CoE. This step runs for
                                    // non-InitCmd children too, so the position stays correct
                                    // whatever the child's name.
                                    current = current.ParentNode as XmlElement;
                                }
                            }
                            // Returns from the Mailbox child to Mailbox before the next j1.
                            current = current.ParentNode as XmlElement;
                        }
                    }
                    else if (current.Name.Equals("Profile"))
                    {
                        // A new Profile record is assigned per Profile child, so if a module had
                        // two Profile children, the second would replace the first.
                        ESI.EtherCATInfo.Descriptions.Module[i].Profile = new DetailESI.ProfileTypeS();
                        foreach (XmlAttribute attr in current.Attributes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Attributes.Name, attr.Name)] = attr.Value;
                            }
                            catch (Exception)
                            { }
                        }
                        // Counts the Profile's children to size the ChannelInfo and DiagFile
                        // arrays. Dictionary and DiagMessages are single records and need no count
                        // here.
                        foreach (XmlElement childNode in current.ChildNodes)
                        {
                            try
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Name, childNode.Name)]++;
                            }
                            catch (Exception)
                            { }
                        }
                        // For example, a Profile with two ChannelInfo children, one Dictionary and
                        // no DiagFile gets a ChannelInfo array of length 2 and an empty DiagFile
                        // array.
                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo = new DetailESI.ProfileTypeS.ChannelInfoS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Name, "ChannelInfo")]];
                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagFile = new string[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Name, "DiagFile")]];

                        // ChannelInfoVal and DiagFileVal track stored ChannelInfo and DiagFile
                        // entries. Dictionary and DiagMessages write into single records, so they
                        // have no cursor.
                        for (int j1 = 0, ChannelInfoVal = 0, DiagFileVal = 0; j1 < current.ChildNodes.Count; j1++)
                        {
                            // current drops to the Profile child. The ParentNode step at the end
                            // of this body returns it to the Profile.
                            current = current.ChildNodes.Item(j1) as XmlElement;
                            // Simple Profile children keep their text in Content.Value under their
                            // own name; the excluded kinds are parsed into records below.
                            if (!current.Name.Equals("ChannelInfo") && !current.Name.Equals("Dictionary") && !current.Name.Equals("DiagFile") && !current.Name.Equals("DiagMessage"))
                            {
                                try
                                {
                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (Exception)
                                { }
                            }
                            // Each ChannelInfo gets its attributes, a DisplayName array sized from
                            // a count of its children, and the text of its other children in
                            // Content.Value.
                            if (current.Name.Equals("ChannelInfo"))
                            {
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal] = new DetailESI.ProfileTypeS.ChannelInfoS();
                                foreach (XmlAttribute attr in current.Attributes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Attributes.Name, attr.Name)] = attr.Value;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // Counts ChannelInfo children; only DisplayName is used for
                                // sizing.
                                foreach (XmlElement childNode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Name, childNode.Name)]++;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // The DisplayName lookup is not inside a try, so ChannelInfo's
                                // Content.Name must list DisplayName.
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].DisplayName = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Name, "DisplayName")]];

                                // DisplayNameVal2 fills the DisplayName array in document order
                                // while current steps into each child and back.
                                for (int j2 = 0, DisplayNameVal2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    // Every child except DisplayName stores its text by name;
                                    // repeated simple names keep the last text.
                                    if (!current.Name.Equals("DisplayName"))
                                    {
                                        try
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                    // DisplayName entries become NameTypeS objects with attributes
                                    // and their text as Title.
                                    if (current.Name.Equals("DisplayName"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].DisplayName[DisplayNameVal2] = new DetailESI.NameTypeS();
                                        foreach (XmlAttribute attr in current.Attributes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].DisplayName[DisplayNameVal2].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].DisplayName[DisplayNameVal2].Attributes.Name, attr.Name)] = attr.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.ChannelInfo[ChannelInfoVal].DisplayName[DisplayNameVal2].Title = current.InnerText;
                                        DisplayNameVal2++;
                                    }
                                    // Returns from the ChannelInfo child to ChannelInfo before the
                                    // next j2.
                                    current = current.ParentNode as XmlElement;
                                }
                                // ChannelInfoVal advances once per ChannelInfo child.
                                ChannelInfoVal++;
                            }
                            else if (current.Name.Equals("Dictionary"))
                            {
                                // Dictionary children are dispatched by name to UnitTypes,
                                // DataTypes and Objects; any other child is stepped into and out
                                // of without storing anything.
                                for (int j2 = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    // UnitTypes becomes an array with one slot per child.
                                    if (current.Name.Equals("UnitTypes"))
                                    {
                                        // Each unit type stores only its own inner text, keyed by
                                        // that child's element name in Content.Value. Attributes
                                        // and nested structure of a unit type are not kept.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.UnitType = new DetailESI.UnitTypeTypeS[current.ChildNodes.Count];
                                        for (int j3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.UnitType[j3] = new DetailESI.UnitTypeTypeS();
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            try
                                            {
                                                // With no matching name in Content.Name, the index
                                                // is -1 and the catch leaves this unit type empty.
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.UnitType[j3].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.UnitType[j3].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (Exception)
                                            { }
                                            // Returns from the unit type to UnitTypes before the
                                            // next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                    }
                                    else if (current.Name.Equals("DataTypes"))
                                    {
                                        // One DataTypeTypeS per DataTypes child. Each is parsed
                                        // with the count-then-fill scheme for its repeating
                                        // Comment, ArrayInfo, SubItem and EnumInfo children.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType = new DetailESI.DataTypeTypeS[current.ChildNodes.Count];
                                        for (int j3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3] = new DetailESI.DataTypeTypeS();
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            // Counts this data type's children; an unknown name is
                                            // skipped without affecting the others.
                                            foreach (XmlElement childNode in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, childNode.Name)]++;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            // These four lookups are outside any try, so the data
                                            // type's Content.Name must list Comment, ArrayInfo,
                                            // SubItem and EnumInfo. For example, a data type with
                                            // three SubItem children and no others gets a SubItem
                                            // array of length 3 and empty arrays for the rest.
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, "Comment")]];
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].ArrayInfo = new DetailESI.ArrayInfoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, "ArrayInfo")]];
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem = new DetailESI.SubItemTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, "SubItem")]];
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, "EnumInfo")]];

                                            // CommentVal, ArrayInfoVal, SubItemVal and EnumInfoVal
                                            // are the fill cursors for the four arrays, all
                                            // starting at zero for each data type.
                                            for (int j4 = 0, CommentVal = 0, ArrayInfoVal = 0, SubItemVal = 0, EnumInfoVal = 0; j4 < current.ChildNodes.Count; j4++)
                                            {
                                                current = current.ChildNodes.Item(j4) as XmlElement;
                                                // Properties is kept out of the text store and has
                                                // no branch below, so a data type's Properties child
                                                // is not stored.
                                                if (!current.Name.Equals("Comment") && !current.Name.Equals("ArrayInfo") && !current.Name.Equals("SubItem") && !current.Name.Equals("EnumInfo") && !current.Name.Equals("Properties"))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                // Data type comments become NameTypeS entries with
                                                // attributes and their text as Title.
                                                if (current.Name.Equals("Comment"))
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Comment[CommentVal] = new DetailESI.NameTypeS();
                                                    foreach (XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Comment[CommentVal].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Comment[CommentVal].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].Comment[CommentVal].Title = current.InnerText;
                                                    CommentVal++;
                                                }
                                                else if (current.Name.Equals("ArrayInfo"))
                                                {
                                                    // Each ArrayInfo keeps only the text of its
                                                    // children, keyed by child name; a repeated name
                                                    // overwrites its earlier value.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].ArrayInfo[ArrayInfoVal] = new DetailESI.ArrayInfoTypeS();
                                                    // j5 walks the ArrayInfo children, with current
                                                    // stepping down and back for each one.
                                                    for (int j5 = 0; j5 < current.ChildNodes.Count; j5++)
                                                    {
                                                        current = current.ChildNodes.Item(j5) as XmlElement;
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].ArrayInfo[ArrayInfoVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].ArrayInfo[ArrayInfoVal].Content.Name, current.Name)] = current.InnerText;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                        // Returns from the ArrayInfo child to ArrayInfo
                                                        // before the loop test.
                                                        current = current.ParentNode as XmlElement;
                                                    }
                                                    // ArrayInfoVal advances once per ArrayInfo child.
                                                    ArrayInfoVal++;
                                                }
                                                else if (current.Name.Equals("SubItem"))
                                                {
                                                    // Each SubItem is counted and sized for its
                                                    // repeating DisplayName, Comment and Property
                                                    // children before they are filled.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal] = new DetailESI.SubItemTypeS();
                                                    foreach (XmlElement childNode in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Name, childNode.Name)]++;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    // These three lookups are outside any try, so the
                                                    // SubItem's Content.Name must list DisplayName,
                                                    // Comment and Property.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].DisplayName = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Name, "DisplayName")]];
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Name, "Comment")]];
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property = new DetailESI.PropertyTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Name, "Property")]];

                                                    // DisplayNameVal5, CommentVal5 and PropertyVal5 fill
                                                    // the three arrays in document order within this
                                                    // SubItem.
                                                    for (int j5 = 0, DisplayNameVal5 = 0, CommentVal5 = 0, PropertyVal5 = 0; j5 < current.ChildNodes.Count; j5++)
                                                    {
                                                        current = current.ChildNodes.Item(j5) as XmlElement;
                                                        try
                                                        {
                                                            // Every child except Flags, including DisplayName,
                                                            // Comment and Property, offers its text to
                                                            // Content.Value; names missing from Content.Name are
                                                            // dropped by the catch.
                                                            if (!current.Name.Equals("Flags"))
                                                            { ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Content.Name, current.Name)] = current.InnerText; }
                                                        }
                                                        catch (Exception)
                                                        { }
                                                        // DisplayName and Comment entries of the SubItem
                                                        // each become NameTypeS objects with attributes and
                                                        // their text as Title.
                                                        if (current.Name.Equals("DisplayName"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].DisplayName[DisplayNameVal5] = new DetailESI.NameTypeS();
                                                            foreach (XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].DisplayName[DisplayNameVal5].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].DisplayName[DisplayNameVal5].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].DisplayName[DisplayNameVal5].Title = current.InnerText;
                                                            DisplayNameVal5++;
                                                        }
                                                        else if (current.Name.Equals("Comment"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Comment[CommentVal5] = new DetailESI.NameTypeS();
                                                            foreach (XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Comment[CommentVal5].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Comment[CommentVal5].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Comment[CommentVal5].Title = current.InnerText;
                                                            CommentVal5++;
                                                        }
                                                        else if (current.Name.Equals("Flags"))
                                                        {
                                                            // Flags is a single record: each of its children
                                                            // stores its text by name in Flags.Content.Value.
                                                            for (int j6 = 0; j6 < current.ChildNodes.Count; j6++)
                                                            {
                                                                current = current.ChildNodes.Item(j6) as XmlElement;
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Flags.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Flags.Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                                // Access additionally keeps its attributes in the
                                                                // Flags.Access record.
                                                                if (current.Name.Equals("Access"))
                                                                {
                                                                    foreach (XmlAttribute attr in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Flags.Access.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Flags.Access.Attributes.Name, attr.Name)] = attr.Value;
                                                                        }
                                                                        catch (Exception)
                                                                        { }
                                                                    }
                                                                }
                                                                // Returns from the Flags child to Flags before the
                                                                // next j6.
                                                                current = current.ParentNode as XmlElement;
                                                            }
                                                        }
                                                        else if (current.Name.Equals("Property"))
                                                        {
                                                            // Each Property stores the text of its children by
                                                            // name, and Desc also keeps its attributes.
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property[PropertyVal5] = new DetailESI.PropertyTypeS();
                                                            for (int j6 = 0; j6 < current.ChildNodes.Count; j6++)
                                                            {
                                                                current = current.ChildNodes.Item(j6) as XmlElement;
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property[PropertyVal5].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property[PropertyVal5].Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                                // Desc attributes go into the property's Desc record
                                                                // by the usual position lookup.
                                                                if (current.Name.Equals("Desc"))
                                                                {
                                                                    foreach (XmlAttribute attr in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property[PropertyVal5].Desc.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].SubItem[SubItemVal].Property[PropertyVal5].Desc.Attributes.Name, attr.Name)] = attr.Value;
                                                                        }
                                                                        catch (Exception)
                                                                        { }
                                                                    }
                                                                }
                                                                // Returns from the Property child to Property before
                                                                // the next j6.
                                                                current = current.ParentNode as XmlElement;
                                                            }
                                                            // PropertyVal5 advances once per Property child.
                                                            PropertyVal5++;
                                                        }
                                                        // Returns from the SubItem child to SubItem before
                                                        // the next j5.
                                                        current = current.ParentNode as XmlElement;
                                                    }
                                                    // SubItemVal advances once the whole SubItem subtree
                                                    // is read.
                                                    SubItemVal++;
                                                }
                                                else if (current.Name.Equals("EnumInfo"))
                                                {
                                                    // An EnumInfo gets arrays for its repeating Text and
                                                    // Comment children. Enum is single-valued, so with
                                                    // several Enum children only the last text remains
                                                    // in Content.Value.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal] = new DetailESI.EnumInfoTypeS();
                                                    foreach (XmlElement childNode in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Name, childNode.Name)]++;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    // Content.Name of the EnumInfo must list Text and
                                                    // Comment, because these lookups are not inside a
                                                    // try.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Name, "Text")]];
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Name, "Comment")]];

                                                    // TextVal5 and CommentVal5 fill the two arrays in
                                                    // document order.
                                                    for (int j5 = 0, TextVal5 = 0, CommentVal5 = 0; j5 < current.ChildNodes.Count; j5++)
                                                    {
                                                        current = current.ChildNodes.Item(j5) as XmlElement;
                                                        // Text entries keep their attributes and their inner
                                                        // text as Title.
                                                        if (current.Name.Equals("Text"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Text[TextVal5] = new DetailESI.NameTypeS();
                                                            foreach (XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Text[TextVal5].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Text[TextVal5].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Text[TextVal5].Title = current.InnerText;
                                                            TextVal5++;
                                                        }
                                                        else if (current.Name.Equals("Enum"))
                                                        {
                                                            try
                                                            {
                                                                // Enum text is written to the same Content.Value
                                                                // slot each time, so the last Enum wins.
                                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                            catch (Exception)
                                                            { }
                                                        }
                                                        else if (current.Name.Equals("Comment"))
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Comment[CommentVal5] = new DetailESI.NameTypeS();
                                                            foreach (XmlAttribute attr in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Comment[CommentVal5].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Comment[CommentVal5].Attributes.Name, attr.Name)] = attr.Value;
                                                                }
                                                                catch (Exception)
                                                                { }
                                                            }
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.DataType[j3].EnumInfo[EnumInfoVal].Comment[CommentVal5].Title = current.InnerText;
                                                            CommentVal5++;
                                                        }
                                                        // Returns from the EnumInfo child to EnumInfo before
                                                        // the next j5.
                                                        current = current.ParentNode as XmlElement;
                                                    }
                                                    // EnumInfoVal advances once per EnumInfo child.
                                                    EnumInfoVal++;
                                                }
                                                // Returns from the data type child to the DataType
                                                // element before the next j4.
                                                current = current.ParentNode as XmlElement;
                                            }
                                            // Returns from the DataType element to DataTypes
                                            // before the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                    }
                                    else if (current.Name.Equals("Objects"))
                                    {
                                        // Objects becomes an array with one ObjectTypeS per child,
                                        // each sized for its repeating Name and Comment children.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object = new DetailESI.ObjectTypeS[current.ChildNodes.Count];
                                        for (int j3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3] = new DetailESI.ObjectTypeS();
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            // Counts this object's children; only the Name and
                                            // Comment totals are used for sizing.
                                            foreach (XmlElement childNode in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Name, childNode.Name)]++;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            // Content.Name of the object must list Name and
                                            // Comment, because these two lookups are not inside a
                                            // try.
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Name = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Name, "Name")]];
                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Name, "Comment")]];

                                            // Val4 and Val24 are the fill cursors for Name and
                                            // Comment respectively, starting at zero for each
                                            // object.
                                            for (int j4 = 0, Val4 = 0, Val24 = 0; j4 < current.ChildNodes.Count; j4++)
                                            {
                                                current = current.ChildNodes.Item(j4) as XmlElement;
                                                // Info, Flags and Properties are kept out of the
                                                // text store; only Info has a branch below, so an
                                                // object's Flags and Properties are not read.
                                                if (!current.Name.Equals("Name") && !current.Name.Equals("Comment") && !current.Name.Equals("Info") && !current.Name.Equals("Flags") && !current.Name.Equals("Properties"))
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                // Index text is already in Content.Value because
                                                // Index is not excluded above; here its attributes
                                                // go into the Index record.
                                                if (current.Name.Equals("Index"))
                                                {
                                                    foreach (XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Index.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Index.Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                }
                                                else if (current.Name.Equals("Name"))
                                                {
                                                    // Object names become NameTypeS objects at Val4. For
                                                    // example, two Name children fill indexes 0 and 1.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Name[Val4] = new DetailESI.NameTypeS();
                                                    foreach (XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Name[Val4].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Name[Val4].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Name[Val4].Title = current.InnerText;
                                                    Val4++;
                                                }
                                                else if (current.Name.Equals("Comment"))
                                                {
                                                    // Object comments become NameTypeS objects at Val24,
                                                    // using the same attribute and Title handling.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Comment[Val24] = new DetailESI.NameTypeS();
                                                    foreach (XmlAttribute attr in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Comment[Val24].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Comment[Val24].Attributes.Name, attr.Name)] = attr.Value;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Comment[Val24].Title = current.InnerText;
                                                    Val24++;
                                                }
                                                else if (current.Name.Equals("Info"))
                                                {
                                                    // Counts the Info children so that its SubItem array
                                                    // can be sized.
                                                    foreach (XmlElement childNode in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Name, childNode.Name)]++;
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    // Info's Content.Name must list SubItem, because
                                                    // this lookup is not inside a try.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem = new DetailESI.ObjectInfoTypeS.SubItemS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Name, "SubItem")]];

                                                    // SubItemVal5 fills the Info SubItem array; the
                                                    // other Info children are single-valued.
                                                    for (int j5 = 0, SubItemVal5 = 0; j5 < current.ChildNodes.Count; j5++)
                                                    {
                                                        current = current.ChildNodes.Item(j5) as XmlElement;
                                                        // Non-SubItem children of Info keep their text in
                                                        // Info.Content.Value by name.
                                                        if (!current.Name.Equals("SubItem"))
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                            catch (Exception)
                                                            { }
                                                        }
                                                        if (current.Name.Equals("SubItem"))
                                                        {
                                                            // Each SubItem gets a new record, then the text of
                                                            // its children by name, except a nested Info, which
                                                            // is handled below.
                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem[SubItemVal5] = new DetailESI.ObjectInfoTypeS.SubItemS();
                                                            for (int j6 = 0; j6 < current.ChildNodes.Count; j6++)
                                                            {
                                                                current = current.ChildNodes.Item(j6) as XmlElement;
                                                                // A repeated simple name within the SubItem
                                                                // overwrites its slot, so the last text wins.
                                                                if (!current.Name.Equals("Info"))
                                                                {
                                                                    try
                                                                    {
                                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem[SubItemVal5].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem[SubItemVal5].Content.Name, current.Name)] = current.InnerText;
                                                                    }
                                                                    catch (Exception)
                                                                    { }
                                                                }
                                                                // This is the deepest point of the walk: module,
                                                                // Profile, Dictionary, Objects, object, Info,
                                                                // SubItem, Info and then this child, eight levels
                                                                // below the module element. Eight ParentNode steps,
                                                                // one per loop, bring current back to the module.
                                                                if (current.Name.Equals("Info"))
                                                                {
                                                                    for (int j7 = 0; j7 < current.ChildNodes.Count; j7++)
                                                                    {
                                                                        current = current.ChildNodes.Item(j7) as XmlElement;
                                                                        try
                                                                        {
                                                                            // The nested Info's children store their text by
                                                                            // name in the SubItem's own Info.Content.Value.
                                                                            ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem[SubItemVal5].Info.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.Dictionary.Object[j3].Info.SubItem[SubItemVal5].Info.Content.Name, current.Name)] = current.InnerText;
                                                                        }
                                                                        catch (Exception)
                                                                        { }
                                                                        // Returns from the innermost child to the nested
                                                                        // Info before the next j7.
                                                                        current = current.ParentNode as XmlElement;
                                                                    }
                                                                }
                                                                // Returns from the SubItem child to SubItem before
                                                                // the next j6.
                                                                current = current.ParentNode as XmlElement;
                                                            }
                                                            // SubItemVal5 advances once per SubItem.
                                                            SubItemVal5++;
                                                        }
                                                        // Returns from the Info child to Info before the
                                                        // next j5.
                                                        current = current.ParentNode as XmlElement;
                                                    }
                                                }
                                                // Returns from the object child to the object before
                                                // the next j4.
                                                current = current.ParentNode as XmlElement;
                                            }
                                            // Returns from the object to Objects before the next
                                            // j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                    }
                                    // Returns from the Dictionary child to Dictionary before the
                                    // next j2.
                                    current = current.ParentNode as XmlElement;
                                }
                            }
                            else if (current.Name.Equals("DiagFile"))
                            {
                                // DiagFile values are kept as plain strings in document order
                                // through DiagFileVal.
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagFile[DiagFileVal] = current.InnerText;
                                DiagFileVal++;
                            }
                            else if (current.Name.Equals("DiagMessages"))
                            {
                                // DiagMessages is a single record, and its children are counted to
                                // size its four repeating kinds.
                                foreach (XmlElement childNode in current.ChildNodes)
                                {
                                    try
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Name, childNode.Name)]++;
                                    }
                                    catch (Exception)
                                    { }
                                }
                                // DiagReset, DiagReaction and DiagType reuse EnumInfoTypeS, while
                                // DiagMessage has its own record. None of these four lookups is
                                // inside a try, so Content.Name of DiagMessages must list all
                                // four.
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Name, "DiagReset")]];
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Name, "DiagReaction")]];
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType = new DetailESI.EnumInfoTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Name, "DiagType")]];
                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage = new DetailESI.DiagnosticsTypeS.DiagMessageS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.Content.Name, "DiagMessage")]];

                                // Each of the four cursors fills its own array in document order,
                                // starting at zero.
                                for (int j2 = 0, DiagResetVal = 0, DiagReactionVal = 0, DiagTypeVal = 0, DiagMessageVal = 0; j2 < current.ChildNodes.Count; j2++)
                                {
                                    current = current.ChildNodes.Item(j2) as XmlElement;
                                    // A DiagReset is parsed like a data type's EnumInfo: its Text
                                    // and Comment are counted and sized, and Enum text goes to
                                    // Content.Value.
                                    if (current.Name.Equals("DiagReset"))
                                    {
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal] = new DetailESI.EnumInfoTypeS();
                                        // Counts the DiagReset children to size its Text and
                                        // Comment arrays.
                                        foreach (XmlElement childNode in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Name, childNode.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Name, "Comment")]];

                                        // TextVal3 and CommentVal3 fill the two arrays while
                                        // current steps into each child and back.
                                        for (int j3 = 0, TextVal3 = 0, CommentVal3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            // Text entries keep their attributes and their inner
                                            // text as Title.
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Text[TextVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Text[TextVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Text[TextVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Text[TextVal3].Title = current.InnerText;
                                                TextVal3++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    // Enum text always goes to the same Content.Value
                                                    // slot, so the last Enum wins.
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Comment[CommentVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Comment[CommentVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReset[DiagResetVal].Comment[CommentVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                CommentVal3++;
                                            }
                                            // Returns from the DiagReset child to DiagReset before
                                            // the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                        // DiagResetVal advances once per DiagReset.
                                        DiagResetVal++;
                                    }
                                    else if (current.Name.Equals("DiagReaction"))
                                    {
                                        // DiagReaction follows the same EnumInfoTypeS scheme as
                                        // DiagReset: Text and Comment arrays plus Enum text.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal] = new DetailESI.EnumInfoTypeS();
                                        foreach (XmlElement childNode in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Name, childNode.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        // Content.Name of the DiagReaction must list Text and
                                        // Comment, because these lookups are not inside a try.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Name, "Comment")]];

                                        // Text and Comment are filled in document order through
                                        // their own cursors.
                                        for (int j3 = 0, TextVal3 = 0, CommentVal3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Text[TextVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Text[TextVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Text[TextVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Text[TextVal3].Title = current.InnerText;
                                                TextVal3++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Comment[CommentVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Comment[CommentVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Comment[CommentVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagReaction[DiagReactionVal].Comment[CommentVal3].Title = current.InnerText;
                                                CommentVal3++;
                                            }
                                            // Returns from the DiagReaction child to DiagReaction
                                            // before the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                        DiagReactionVal++;
                                    }
                                    else if (current.Name.Equals("DiagType"))
                                    {
                                        // DiagType uses the same EnumInfoTypeS record and counts
                                        // as the other two enum-style kinds.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal] = new DetailESI.EnumInfoTypeS();
                                        foreach (XmlElement childNode in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Name, childNode.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        // The Text and Comment arrays are sized from this
                                        // DiagType's own counts.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Text = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Name, "Text")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Comment = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Name, "Comment")]];

                                        // TextVal3 fills the Text array in document order.
                                        for (int j3 = 0, TextVal3 = 0, CommentVal3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Text[TextVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Text[TextVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Text[TextVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Text[TextVal3].Title = current.InnerText;
                                                TextVal3++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Comment[CommentVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagType[DiagTypeVal].Comment[CommentVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                            }
                                            // Returns from the DiagType child to DiagType before
                                            // the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                        DiagTypeVal++;
                                    }
                                    else if (current.Name.Equals("DiagMessage"))
                                    {
                                        // Each DiagMessage is counted and sized for six repeating
                                        // kinds: MessageText, Description, CauseRemedy, Info, Hint
                                        // and URL.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal] = new DetailESI.DiagnosticsTypeS.DiagMessageS();
                                        foreach (XmlElement childNode in current.ChildNodes)
                                        {
                                            try
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, childNode.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        // Content.Name of the DiagMessage must list all six names,
                                        // because none of these lookups is inside a try. For
                                        // example, a message with two MessageText children and one
                                        // CauseRemedy gets arrays of length 2 and 1 and empty
                                        // arrays for the others.
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].MessageText = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "MessageText")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Description = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "Description")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy = new DetailESI.DiagnosticsTypeS.DiagMessageS.CauseRemedyS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "CauseRemedy")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Info = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "Info")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Hint = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "Hint")]];
                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].URL = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Content.Name, "URL")]];

                                        // Six cursors fill the six arrays in document order;
                                        // DescriptionsVal3 is the one for Description.
                                        for (int j3 = 0, MessageTextVal3 = 0, DescriptionsVal3 = 0, CauseRemedyVal3 = 0, InfoVal3 = 0, HintVal3 = 0, URLVal3 = 0; j3 < current.ChildNodes.Count; j3++)
                                        {
                                            current = current.ChildNodes.Item(j3) as XmlElement;
                                            // MessageText entries keep their attributes and their
                                            // inner text as Title.
                                            if (current.Name.Equals("MessageText"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].MessageText[MessageTextVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].MessageText[MessageTextVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].MessageText[MessageTextVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].MessageText[MessageTextVal3].Title = current.InnerText;
                                                MessageTextVal3++;
                                            }
                                            else if (current.Name.Equals("Description"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Description[DescriptionsVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Description[DescriptionsVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Description[DescriptionsVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Description[DescriptionsVal3].Title = current.InnerText;
                                                DescriptionsVal3++;
                                            }
                                            else if (current.Name.Equals("Flags"))
                                            {
                                                // Flags is a single record here too: each child's
                                                // text is stored by name in Flags.Content.Value.
                                                for (int j4 = 0; j4 < current.ChildNodes.Count; j4++)
                                                {
                                                    current = current.ChildNodes.Item(j4) as XmlElement;
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Flags.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Flags.Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                    // Returns from the Flags child to Flags before the
                                                    // next j4.
                                                    current = current.ParentNode as XmlElement;
                                                }
                                            }
                                            else if (current.Name.Equals("CauseRemedy"))
                                            {
                                                // CauseRemedy gets its attributes, then a count of
                                                // its children to size the Cause and Remedy arrays.
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3] = new DetailESI.DiagnosticsTypeS.DiagMessageS.CauseRemedyS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                foreach (XmlElement childNode in current.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Name, childNode.Name)]++;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                // Content.Name of the CauseRemedy must list Cause
                                                // and Remedy, because these lookups are not inside a
                                                // try.
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Cause = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Name, "Cause")]];
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Remedy = new DetailESI.NameTypeS[ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Count[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Content.Name, "Remedy")]];

                                                // CauseVal4 and RemedyVal4 fill the two arrays in
                                                // document order; any other child is passed over.
                                                for (int j4 = 0, CauseVal4 = 0, RemedyVal4 = 0; j4 < current.ChildNodes.Count; j4++)
                                                {
                                                    current = current.ChildNodes.Item(j4) as XmlElement;
                                                    // Cause and Remedy entries each become NameTypeS
                                                    // objects with attributes and their text as Title.
                                                    if (current.Name.Equals("Cause"))
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Cause[CauseVal4] = new DetailESI.NameTypeS();
                                                        foreach (XmlAttribute attr in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Cause[CauseVal4].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Cause[CauseVal4].Attributes.Name, attr.Name)] = attr.Value;
                                                            }
                                                            catch (Exception)
                                                            { }
                                                        }
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Cause[CauseVal4].Title = current.InnerText;
                                                        CauseVal4++;
                                                    }
                                                    else if (current.Name.Equals("Remedy"))
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Remedy[RemedyVal4] = new DetailESI.NameTypeS();
                                                        foreach (XmlAttribute attr in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Remedy[RemedyVal4].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Remedy[RemedyVal4].Attributes.Name, attr.Name)] = attr.Value;
                                                            }
                                                            catch (Exception)
                                                            { }
                                                        }
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].CauseRemedy[CauseRemedyVal3].Remedy[RemedyVal4].Title = current.InnerText;
                                                        RemedyVal4++;
                                                    }
                                                    // Returns from the CauseRemedy child to CauseRemedy
                                                    // before the next j4.
                                                    current = current.ParentNode as XmlElement;
                                                }
                                                // CauseRemedyVal3 advances once per CauseRemedy
                                                // child.
                                                CauseRemedyVal3++;
                                            }
                                            else if (current.Name.Equals("Info"))
                                            {
                                                // Info, Hint and URL entries each become NameTypeS
                                                // objects with attributes and their text as Title,
                                                // at their own cursors.
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Info[InfoVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Info[InfoVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Info[InfoVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Info[InfoVal3].Title = current.InnerText;
                                                InfoVal3++;
                                            }
                                            else if (current.Name.Equals("Hint"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Hint[HintVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Hint[HintVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Hint[HintVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].Hint[HintVal3].Title = current.InnerText;
                                                HintVal3++;
                                            }
                                            else if (current.Name.Equals("URL"))
                                            {
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].URL[URLVal3] = new DetailESI.NameTypeS();
                                                foreach (XmlAttribute attr in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].URL[URLVal3].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].URL[URLVal3].Attributes.Name, attr.Name)] = attr.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                ESI.EtherCATInfo.Descriptions.Module[i].Profile.DiagMessages.DiagMessage[DiagMessageVal].URL[URLVal3].Title = current.InnerText;
                                                URLVal3++;
                                            }
                                            // Returns from the DiagMessage child to DiagMessage
                                            // before the next j3.
                                            current = current.ParentNode as XmlElement;
                                        }
                                        // DiagMessageVal advances once per DiagMessage.
                                        DiagMessageVal++;
                                    }
                                    // Returns from the DiagMessages child to DiagMessages before
                                    // the next j2.
                                    current = current.ParentNode as XmlElement;
                                }
                            }
                            // Returns from the Profile child to Profile before the next j1. This
                            // step runs for every child name, handled or not.
                            current = current.ParentNode as XmlElement;
                        }
                    }
                    // Returns from the module child to the module element before the next j,
                    // whichever branch ran or if none did.
                    current = current.ParentNode as XmlElement;
                }
                // Returns from the module to the Modules element, so ChildNodes.Item(i + 1) picks
                // the next module and the loop test counts the Modules children again. After the
                // last module, current, and so the caller's variable, is the Modules element.
                current = current.ParentNode as XmlElement;
            }
        }
    }
}
