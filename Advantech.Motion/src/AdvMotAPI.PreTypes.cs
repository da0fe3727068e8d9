/*
 * Declares value types and enumerations laid out for exchange with native code through platform
 * invoke. Structs use MarshalAs attributes to fix each field's unmanaged width, and they marshal
 * fixed-length strings and arrays inline with set sizes. Enums supply integer codes, and some name
 * an underlying type so their size matches the fields that hold them. The only behavior is the log
 * options constructor that fills in defaults.
 */
using System;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public struct AMCApiLogOptions
    {
        public UInt32 sizePerFile;
        public byte excludePolling;

        /// <summary>
        /// The bool parameter is never read, so any call sets the same defaults. A plain new
        /// AMCApiLogOptions() with no argument gives the zeroed struct default instead, because C#
        /// picks the parameterless struct initializer, so pass an argument to get these values.
        /// </summary>
        public AMCApiLogOptions(bool initialize = true)
        {
            // 10485760 is 10 × 1024 × 1024.
            sizePerFile = 10485760;
            // This flag is a byte rather than a bool, so it takes one byte in the native layout
            // instead of the four-byte default that bool marshals to.
            excludePolling = 0;
        }
    }

    /// <summary>
    /// Members after MODE0 count up by one, so MODE3 is 3. The enum below has the same names and
    /// values but is a separate type, so moving a value between them needs a cast.
    /// </summary>
    public enum A2242: UInt32
    {
        A2242_MEM_MODE0 = 0,
        A2242_MEM_MODE1,
        A2242_MEM_MODE2,
        A2242_MEM_MODE3
    }

    public enum A2242_FW_MEMORY: UInt32
    {
        A2242_MEM_MODE0 = 0,
        A2242_MEM_MODE1,
        A2242_MEM_MODE2,
        A2242_MEM_MODE3
    }

    public enum ABS_MODE
    {
        MOVE_REL = 0,
        MOVE_ABS,
    }

    /// <summary>
    /// Each block restarts at an explicit base: axis events run from 0 to AXIS_GEAR_IN = 7, group
    /// events from 100 to GROUP_VH_END = 102, and the device event is 200. A member added inside
    /// one block therefore shifts no codes in another.
    /// </summary>
    public enum ADV_EVENT_SUBSCRIBE
    {
        EVENT_DISABLE = -1,
        //AXIS
        AXIS_MOTION_DONE = 0,
        AXIS_COMPARE,
        AXIS_LATCHED,
        AXIS_ERROR,
        AXIS_VH_START,
        AXIS_VH_END,
        AXIS_LATCH_BUFFER_DONE,
        AXIS_GEAR_IN,
        //GROUP
        GROUP_MOTION_DONE = 100,
        GROUP_VH_START,
        GROUP_VH_END,
        //DEVICE
        DEVICE_LATCHED = 200,
    }


    /// <summary>
    /// Each ByValTStr size includes the terminating null, so DeviceName holds at most 47 characters
    /// and the other two names hold 63. Longer strings are cut off when marshaled.
    /// </summary>
    public struct ADV_IO_LINK_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string DeviceName;
        public UInt32 SubDeviceID;
        public UInt32 Position;
        public UInt32 VendorID;
        public UInt32 ProductID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string SubDeviceName;
        public UInt32 PhysicRingNo;
        public UInt32 PortType;
        public UInt32 PhysicNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string EntryName;
        public UInt32 EntryIndex;
        public UInt32 EntrySubIndex;
        public UInt32 BitLength;
    }

    /// <summary>
    /// Layout follows field order under default sequential packing, so the four one-byte fields sit
    /// between the U4 counters exactly as written. Reordering fields changes the native offsets.
    /// </summary>
    public struct ADV_MDEVICE_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       totalTxLen;               
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       totalRxLen;               
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       cyclicTimeNS;             
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       slave_count;              
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       link_up;                  
        [MarshalAs(UnmanagedType.U1)]
        public byte         phase;
        [MarshalAs(UnmanagedType.U1)]
        public byte         active;
        [MarshalAs(UnmanagedType.U1)]
        public byte         scan_busy;
        [MarshalAs(UnmanagedType.U1)]
        public byte         ring_type;      
        [MarshalAs(UnmanagedType.U4)]
        public UInt32       num_devices;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       tx_count;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       rx_count;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       tx_bytes;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       rx_bytes;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       dc_ref_time;
        [MarshalAs(UnmanagedType.U8)]
        public UInt64       app_time;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16       ref_clock;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16       reserved2;
    };

    public enum ADV_OBJ_TYPE
    {
        ADV_DEVICE,
        ADV_AXIS,
        ADV_GROUP,
        ADV_LATCH_CHANNEL,
        ADV_COMPARE_CHANNEL,
        ADV_RING,
        ADV_GENERAL_DI_PORT,
        ADV_GENERAL_DO_PORT,
        ADV_GENERAL_AI_CHANNEL,
        ADV_GENERAL_AO_CHANNEL,
        ADV_COUNTER_CHANNEL,
        ADV_MDAQ_CHANNEL,
        ADV_EXT_DRIVE_CHANNEL,
        /// <summary>
        /// These aliases reuse values of the implicitly numbered members above: MOTION_DEV matches
        /// ADV_LATCH_CHANNEL (3), AXIS matches ADV_COMPARE_CHANNEL (4), and CNT matches
        /// ADV_COUNTER_CHANNEL (10). ToString on a shared value may return either name, and one
        /// switch cannot list both names of a pair.
        /// </summary>
        MOTION_DEV = 3, AXIS = 4, DI = 6, DO = 7, AI = 8, AO = 9, CNT = 10 // the values Motion2.Acm2_GetMappedObjInfo notes
    };

    public struct ADV_SLAVE_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           SlaveID;             // Slave ID(0 base)
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           Position;            // Slave position from master
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           VendorID;            // Vendor ID configured on ESI, which can be applied with CAM or AdvMotDriver.eni
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           ProductID;           // Product ID configured on ESI, which can be applied with CAM or AdvMotDriver.eni
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           RevisionNo;          // Reserved
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           SerialNo;            // Serial ID
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           DriverCount;         // Sub Device count on the Slave  
        /// <summary>
        /// Four PORT_INFO elements are marshaled inline, so the offsets of TransmissionDelay and
        /// Name depend on PORT_INFO's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst= 4)]
        public PORT_INFO[]      PortInfo;            // 0:Close, 1:Open
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           TransmissionDelay;   // Reserved
        /// <summary>
        /// The 256-character inline buffer keeps room for the terminator, which leaves 255 usable
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string           Name;                // Slave name
    };

    public struct ADV_SUBDEVICE_INFO
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16           Position;               // slave postion
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           VendorID;               // VendorID
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           ProductID;              // ProductID
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           RevisionNo;             // RevisionNo
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           SerialNo;               // SerialNo
        [MarshalAs(UnmanagedType.U2)]
        public UInt16           SubDeviceID;            // sub device ID
        [MarshalAs(UnmanagedType.I2)]
        public Int16            current_on_ebus;        // Current comsumption - positive value stand for consume the power,
        //   negitive value stand for supply the power.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public LINK_PORT_INFO[] PortInfo;            // 0:Close, 1:Open
        [MarshalAs(UnmanagedType.U1)]
        public byte             AlState; // Reserved
        [MarshalAs(UnmanagedType.U1)]
        public byte             ErrorFlag; // Reserved
        [MarshalAs(UnmanagedType.U1)]
        public byte             SyncCount; // Reserved
        [MarshalAs(UnmanagedType.U1)]
        public byte             Reserved; // Reserved
        [MarshalAs(UnmanagedType.U4)]
        public UInt32           TransmissionDelay; // Reserved
        [MarshalAs(UnmanagedType.U2)]
        public UInt16           DcConfigure;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string           Name; // sub device name
    };

    /// <summary>
    /// With default sequential packing, state takes offset 0, then padding moves totalQueueSize to
    /// offset 4 and usedQueueSize to offset 8. The two sizes differ in signedness, so comparing
    /// them needs a conversion.
    /// </summary>
    public struct AMCAPILogStatus
    {
        public APILogState state;
        public int totalQueueSize;
        public UInt32 usedQueueSize;
    }

    public enum AMCApiLogDataType : byte
    {
        LogCommand = 0,
        LogResponse
    };

    /// <summary>
    /// Pack = 1 removes all padding. timestamp is at offset 0, logId at 8, and the byte-backed type
    /// at 10, so functionId starts at 11, and dataLen and threadId follow directly after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AMCApiLogHeader
    {
        public long timestamp;
        public UInt16 logId;
        public AMCApiLogDataType type;
        public AdvCmnAPIFuncID functionId;
        public UInt32 dataLen;
        public UInt32 threadId;
    }

    /// <summary>
    /// The byte base type keeps the state field at one byte in both the status and header layouts.
    /// </summary>
    public enum APILogState : byte
    {
        API_LOG_STOPPED = 0,
        API_LOG_RUNNING,
        API_LOG_STOPPING
    }

    public enum ARC_DIRECTION
    {
        ARC_CW = 0,
        ARC_CCW
    }

    /// <summary>
    /// The 32-character inline buffer holds 31 characters plus the terminator.
    /// </summary>
    public struct ARES_NAME
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;
    }

    public enum AXIS_STATUS_TYPE
    {
        AXIS_STATE = 0,
        MOTION_STATUS
    }

    /// <summary>
    /// The values are not contiguous, so casting an arbitrary number to this type succeeds silently
    /// even when no member matches. Enum.IsDefined can check the value first.
    /// </summary>
    public enum AXIS_TYPE : UInt32
    {
        VIRTUAL = 1,
        MULTI_PULSEOUT = 2,
        FPGA = 15,
        CIA402 = 402
    }

    public enum AX_BATCH_MODE
    {
        AX_BATCH_MODE_DISABLE = 0,
        AX_BATCH_MODE_ENABLE,
    }
}
