/*
 * Holds a native link-log buffer inline, with ten info words followed by a 64-word slave block.
 */
using System.Runtime.InteropServices;

namespace Common_Motion_Utility.EtherCAT.View
{
    public struct _LINKLOG_INFO_BUF
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public uint[] info;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public uint[] slave;
    };
}
