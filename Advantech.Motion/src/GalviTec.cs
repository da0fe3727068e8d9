/*
 * Declares the shared vocabulary of this motion API: callback delegate signatures, option and flag
 * enumerations, and fixed-layout structs whose marshalling attributes pin down array lengths and
 * string buffers for exchange with unmanaged code. Several enums are single-bit masks that can be
 * combined with OR, and many option enums use 65535 as their NOT_SUPPORT value.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Advantech.Motion
{
    public delegate UInt32 ptrCustomFunctionCallback(UInt32 CustomMCommand, UInt32 TWordValue);
    public delegate UInt32 ptrExtDiFunctionCallback(UInt32 uDiCh);
    public delegate UInt32 ptrExtDoFunctionCallback(UInt32 uDoCh, UInt32 uDoLevel);
    public delegate UInt32 ptrMotionCustomFunctionCallback(UInt32 motionCmd, double track_length);
    public delegate UInt32 ptrRegCallBack(UInt32 EvtValue, IntPtr UserParameter);

    public enum SimStartSource : uint
    {
        SIM_DISABLE = 0,
        SIM_ON_START = 1,
        /// <summary>
        /// Each flag is one bit: trigger flags for axes 0 to 7 take bits 8 to 15, and stop flags
        /// take bits 16 to 23.
        /// </summary>
        SIM_TRIGP_AX0 = 256,
        SIM_TRIGP_AX1 = 512,
        SIM_TRIGP_AX2 = 1024,
        SIM_TRIGP_AX3 = 2048,
        SIM_TRIGP_AX4 = 4096,
        SIM_TRIGP_AX5 = 8192,
        SIM_TRIGP_AX6 = 16384,
        SIM_TRIGP_AX7 = 32768,
        SIM_STOP_AX0 = 65536,
        SIM_STOP_AX1 = 131072,
        SIM_STOP_AX2 = 262144,
        SIM_STOP_AX3 = 524288,
        SIM_STOP_AX4 = 1048576,
        SIM_STOP_AX5 = 2097152,
        SIM_STOP_AX6 = 4194304,
        SIM_STOP_AX7 = 8388608,
        /// <summary>
        /// 65535 is 0xFFFF, so a bit test for SIM_ON_START or for any SIM_TRIGP flag also succeeds
        /// on this value.
        /// </summary>
        NOT_SUPPORT = 65535
    }

    /// <summary>
    /// Only axes 0 to 5 appear here, and each trigger or stop bit sits one place higher than in
    /// SimStartSource; for example, SIM_TRIGP_AX0 is 512 here but 256 there, while SIM_ON_START is
    /// 1 in both.
    /// </summary>
    public enum SimStartSourceMap : uint
    {
        SIM_ON_START = 1,
        SIM_TRIGP_AX0 = 512,
        SIM_TRIGP_AX1 = 1024,
        SIM_TRIGP_AX2 = 2048,
        SIM_TRIGP_AX3 = 4096,
        SIM_TRIGP_AX4 = 8192,
        SIM_TRIGP_AX5 = 16384,
        SIM_STOP_AX0 = 131072,
        SIM_STOP_AX1 = 262144,
        SIM_STOP_AX2 = 524288,
        SIM_STOP_AX3 = 1048576,
        SIM_STOP_AX4 = 2097152,
        SIM_STOP_AX5 = 4194304
    }

    public enum SkipType : int
    {
        Not_Skip = 0,
        Skip = 1
    }

    public enum SlaveDataType : uint
    {
        DO = 0,
        DI = 1,
        AO = 2,
        AI = 3,
        INPUT = 4,
        OUTPUT = 5,
        AXIS = 6
    }

    /// <summary>
    /// With no layout attribute, the struct is laid out sequentially: an unsigned axis id followed
    /// by four signed 32-bit values, 20 bytes in all.
    /// </summary>
    public struct SoftmotionDataPacket
    {
        private UInt32 axid;
        private Int32 cmd_pos;
        private Int32 act_pos;
        private Int32 cmd_vel;
        private Int32 act_vel;
    }

    /// <summary>
    /// Holds one byte for each of the four quantities in SoftmotionDataPacket, in the same order.
    /// </summary>
    public struct SoftmotionLogItems
    {
        private byte cmd_pos;
        private byte act_pos;
        private byte cmd_vel;
        private byte act_vel;
    }

    public enum SvOnLogic : int
    {
        SVON_LOW = 0,
        SVON_HIGH = 1,
        NOT_SUPPORT = 65535
    }

    public enum SwLmtEnable : uint
    {
        SLMT_DIS = 0,
        SLMT_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    public enum SwLmtReact : uint
    {
        SLMT_IMMED_STOP = 0,
        SLMT_DEC_TO_STOP = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    public enum SwLmtToleranceEnable : uint
    {
        TOLERANCE_DISABLE = 0,
        TOLERANCE_ENABLE = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    /// <summary>
    /// Bits 1, 2, 4 and 8 combine with OR; for example, enable plus value gives 5.
    /// </summary>
    public enum SwMelLmtMap : uint
    {
        AX_SW_MEL_EN = 1,
        AX_SW_MEL_REACT = 2,
        AX_SW_MEL_VALUE = 4,
        Ax_SW_MEL_TOLERANCE = 8
    }

    public enum SwPelLmtMap : uint
    {
        AX_SW_PEL_EN = 1,
        AX_SW_PEL_REACT = 2,
        AX_SW_PEL_VALUE = 4,
        Ax_SW_PEL_TOLERANCE = 8
    }

    public struct TANGENT_IN_PRM
    {
        /// <summary>
        /// Marshalled inline as exactly three Int32 values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Int32[] StartVectorArray;
        public UInt32 Working_plane;
        public MOTION_DIRECTION Direction;
    }

    public struct TRIG_PRM
    {
        public UInt32 TriggerType;
        public Int32 CompareMode;
        public double TriggerValue;
        public double Range;
        public UInt32 TriggerAxis;
        public UInt32 Index;
        public UInt32 SubIndex;
        public UInt32 RingNo;
        public UInt32 SubDeviceID;
    }

	/// <summary>
	/// Values fall into three ranges: 0 to 2, 32 to 37, and 64 to 70.
	/// </summary>
	public enum TypeID : ushort
    {
        Adv_ADAM5202 = 0,
        Adv_ADAM5240 = 1,
        Adv_APAX5202 = 2,
        Adv_PCI1240 = 32,
        Adv_PCM3240 = 33,
        Adv_PCI1202 = 34,
        Adv_PCI2050 = 35,
        Adv_PCM3202 = 36,
        Adv_PCI1220 = 37,
        Adv_AMAX2210 = 64,
        Adv_AMAX2240 = 65,
        Adv_AMAX2710 = 66,
        Adv_AMAX2754 = 67,
        Adv_AMAX2730 = 68,
        Adv_AMAX2756 = 69,
        Adv_AMAX2752 = 70
    }

    internal struct VALIDATE_RESULT
    {
        public const int MAX_CONTEXT_LINES = 5;
        public const int MAX_LINE_STR_LEN = 64;
        public Int32 Index;
        /// <summary>
        /// Sized from the two constants above: 5 × 64 gives a 320-byte inline buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_CONTEXT_LINES * MAX_LINE_STR_LEN)]
        public byte[] Context;
        public Int32 Context_count;
        public Int32 Context_error_line;
    }

    public enum VELOCITY_TYPE : int
    {
        VELOCITY_CMD = 0,
        VELOCITY_ACT = 1
    }

    public enum VIBRAEnable : uint
    {
        VIBRA_DIS = 0,
        VIBRA_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    public enum VelMoveDir : uint
    {
        DIR_POSITIVE = 0,
        DIR_NEGATIVE = 1,
        NOT_SUPPORT = 65535
    }

    /// <summary>
    /// Single-bit flags, so enable together with both values gives 7.
    /// </summary>
    public enum VibrationMap : uint
    {
        AX_VIBRA_EN = 1,
        AX_VIBRA_FWD_VALUE = 2,
        AX_VIBRA_REV_VALUE = 4
    }

    public enum WATCHDOG_REACT : uint
    {
        /// <summary>
        /// The numbering differs from SwLmtReact, where immediate stop is 0 and decelerate-to-stop
        /// is 1.
        /// </summary>
        WDG_DEC_TO_STOP = 0,
        WDG_IGNORE = 1,
        WDG_IMMED_STOP = 2
    }

    /// <summary>
    /// Network interface card information
    /// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct tagNicInfoStruct
    {        
        /// <summary>Adapter name</summary>		
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;
        /// <summary>Adapter description</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string Description;
        /// <summary>Media access control value</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MacAddr;
        /// <summary>IP address of the adapter</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string IP;
    }
}
