/*
 * Mirrors a native record describing one EtherCAT slave so it can be marshaled from the unmanaged
 * library. Each MarshalAs fixes the native width of its field, so the field order and sizes
 * together define the layout.
 */
using Advantech.Motion;
using System;
using System.Runtime.InteropServices;

namespace Common_Motion_Utility.EtherCAT
{
    public struct ADVAPI_SLAVE_INTERNAL_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 SlaveID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Position;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 VendorID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ProductID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 RevisionNo;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 SerialNo;

        [MarshalAs(UnmanagedType.U4)]
        public UInt32 DriverCount;

        /// <summary>
        /// Marshaled inline as four PORT_INFO records rather than as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PORT_INFO[] PortInfo;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 TransmissionDelay;

        /// <summary>
        /// Stored inline as a 64-character buffer, so a longer name is cut to fit with its
        /// terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Name;

        [MarshalAs(UnmanagedType.U1)]
        public byte DcEnable;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 AssignActivate;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 MissWKC;
    }
}
