/*
 * Base record for dictionary objects, parsed into public fields. CompareTo orders instances by
 * Index, so sorting a list of them sorts by index.
 */
using System;

namespace Advantech.EtherCAT
{
    public class XdoInfo : IComparable
    {
        public UInt32 Number;
        public String Name;
        public String Type;
        public String ValueType;
        public String Value;
        public String Flag;
        public UInt32 Index;
        public UInt32 BitLength;
        public uint EntryCount;/*Object entry number*/
        public uint ActualEntryCount;//Actual entry number
        /// <summary>
        /// Compares by Index.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Anything that is not an XdoInfo, null included, makes this instance compare as
            // greater.
            if (!(obj is XdoInfo))
            {
                return 1;
            }
            else
            {
                return this.Index.CompareTo((obj as XdoInfo).Index);
            }
        }
    }
}
