/*
 * Parameter structs, status records and option codes exchanged with the native motion library.
 * Structs fix their native layout through StructLayout, FieldOffset and MarshalAs, so field order,
 * types and offsets must stay matched to the native side. Many enums pair their valid codes with
 * an Unknown or Max member one past the last valid code and a NOT_SUPPORT value of 0xffff. Map
 * enums give each configurable property one bit so several can be selected at once. LogDataSource
 * and LogEventPacket each hold a LogSourceType beside a single-member explicit-layout union.
 */
namespace Advantech.Motion
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// default(GANTRY_IN_PRM) leaves Direction at 0, which is DIRECTION_POS.
    /// </summary>
    public struct GANTRY_IN_PRM
    {
        public POSITION_TYPE RefSrc;
        public MOTION_DIRECTION Direction;
    }

    /// <summary>
    /// Offsets are set by hand: RefSrc has bytes 0 to 3, GearRatioRate's two doubles fill 4 to 19,
    /// Mode follows at 20, and GearPosition starts at 0x18 = 24, giving 32 bytes. Resizing a field
    /// means moving every later offset; overlapping offsets silently alias fields instead of
    /// failing.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct GEAR_IN_PRM
    {
        [FieldOffset(0)]
        public POSITION_TYPE RefSrc;
        [FieldOffset(4)]
        public GEAR_RATIO_RATE GearRatioRate;
        [FieldOffset(20)]
        public uint Mode;
        [FieldOffset(0x18)]
        public double GearPosition;
    }

    /// <summary>
    /// Two doubles, 16 bytes, which the offsets 4 and 20 in GEAR_IN_PRM depend on.
    /// </summary>
    public struct GEAR_RATIO_RATE
    {
        public double Num;
        public double Den;
    }

    /// <summary>
    /// Same names and values as GM_PATTERN_ID, which is ushort-based; a cast between the two keeps
    /// the number.
    /// </summary>
    public enum GMSPattern
    {
        GM_PATTERN_ID_RefPlane = 1,
        GM_PATTERN_ID_UNIT = 2,
        GM_PATTERN_ID_Coordinate = 3,
        GM_PATTERN_ID_PathControl = 4,
        GM_PATTERN_ID_DistanceMode = 5
    }

    /// <summary>
    /// MTS_Stopping is 0, so an unset GMSState reads as stopping, not as unready.
    /// </summary>
    public enum GMSState
    {
        MTS_Stopping=0,
        MTS_UnReady = 1,
        MTS_Ready = 2,
        MTS_Executing = 3,
        MTS_SinglePause = 4,
        MTS_Pause = 5,
        MTS_Error = 6,
    }

    public enum GM_PATTERN_ID : ushort
    {
        GM_PATTERN_ID_Coordinate = 3,
        GM_PATTERN_ID_DistanceMode = 5,
        GM_PATTERN_ID_PathControl = 4,
        GM_PATTERN_ID_RefPlane = 1,
        GM_PATTERN_ID_UNIT = 2
    }

    /// <summary>
    /// Bit 0 selects absolute and bit 1 selects direct: DIRECT_ABS is 2 | 1 = 3, and the default 0
    /// is LINE_REL.
    /// </summary>
    public enum GP_LINE_MODE
    {
        DIRECT_ABS = 3,
        DIRECT_REL = 2,
        LINE_ABS = 1,
        LINE_REL = 0
    }

    public enum GP_PATH_MODE
    {
        PATH_BLENDING_MODE = 2,
        PATH_BUFFER_MODE = 1,
        PATH_FLY_MODE = 3,
        PATH_MODE_DISABLE = 0,
        PATH_SPEED_FORWARD_MODE= 4
    }

    public enum GenDoEnable : uint
    {
        GEN_DO_DIS = 0,
        GEN_DO_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    /// <summary>
    /// Sequential codes, not bits, so test with ==; STA_Gp_Disable is 0 and is the default.
    /// </summary>
    public enum GroupState : ushort
    {
        STA_GP_AX_MOTION = 5,
        STA_GP_BUSY = 8,
        STA_GP_PAUSE = 7,
        STA_GP_Pathing = 6,
        STA_Gp_Disable = 0,
        STA_Gp_ErrorStop = 3,
        STA_Gp_Motion = 4,
        STA_Gp_Ready = 1,
        STA_Gp_Stopping = 2
    }

    public enum HLmtEnable : uint
    {
        HLMT_DIS = 0,
        HLMT_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum HLmtLogic : uint
    {
        HLMT_ACT_HIGH = 1,
        HLMT_ACT_LOW = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    /// <summary>
    /// HwLimitControl aliases AX_EL_EN, so both names set bit 1 and ToString may print either.
    /// </summary>
    public enum HLmtMap : uint
    {
        AX_EL_EN = 1,
        AX_EL_LOGIC = 2,
        AX_EL_REACT = 4,
        Ax_EL_TOLERANCE = 8,
        Ax_EL_PELLOGIC = 0x10,
        HwLimitControl = AX_EL_EN, // names the callers use
        Ax_EL_MELLOGIC = 0x20
    }

    public enum HLmtReact : uint
    {
        HLMT_DEC_TO_STOP = 1,
        HLMT_IMMED_STOP = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum HLmtToleranceEnable : uint
    {
        NOT_SUPPORT = 0xffff,
        TOLERANCE_DISABLE = 0,
        Unknown = 2, // names the callers use
        TOLERANCE_ENABLE = 1
    }

    /// <summary>
    /// MarshalAs fixes the native widths: HWord as a 4-byte unsigned value, ToolLengthOffset as an
    /// 8-byte double.
    /// </summary>
    public struct HToToolLengthOffset
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint HWord;
        [MarshalAs(UnmanagedType.R8)]
        public double ToolLengthOffset;
    }

    public struct HToToolRadiusOffset
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint DWord;
        [MarshalAs(UnmanagedType.R8)]
        public double ToolRadiusOffset;
    }

    /// <summary>
    /// Bit 0 picks the negative direction and bit 1 the switch variant: SwitchNeg is 2 | 1 = 3.
    /// </summary>
    public enum HomeDir : uint
    {
        NegDir = 1,
        PosiDir = 0,
        SwitchNeg = 3,
        SwitchPosi = 2
    }

    /// <summary>
    /// NOT_SUPPORT is 0xffff although it is declared among the valid codes, so a range check such
    /// as value &lt;= Direct excludes it.
    /// </summary>
    public enum HomeExMode : uint
    {
        AbsSwitch = 0,
        LmtSwitch = 1,
        NOT_SUPPORT = 0xffff,
        RefPulse = 2,
        Direct = 3
    }

    /// <summary>
    /// Unknown is 4, one past EdgeOff, unlike the two-state enums where it is 2.
    /// </summary>
    public enum HomeExSwitchMode : uint
    {
        EdgeOff = 3,
        EdgeOn = 2,
        LevelOff = 1,
        LevelOn = 0,
        Unknown = 4, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum HomeMap : uint
    {
        AX_HM_EXMODE = 0x80,
        AX_HM_MODE = 1,
        AX_HM_OFFSET = 0x20,
        AX_HM_ORG_LOGIC = 2,
        AX_HM_ORG_REACT = 0x10,
        AX_HM_RESET_ENABLE = 8,
        AX_HM_SPEED = 0x40,
        AX_HM_EZ_LOGIC = 4
    }

    /// <summary>
    /// Two numbering schemes: MODEn names use n - 1 (MODE10_AbsSearch_NegRef = 9), and CiA402_MODEn
    /// names use 100 + n (CiA402_MODE10 = 110, CiA402_MODE37 = 0x89 = 137). Members are listed by
    /// name, not by value.
    /// </summary>
    public enum HomeMode : uint
    {
        CiA402_MODE1 = 0x65,
        CiA402_MODE10 = 110,
        CiA402_MODE11 = 0x6f,
        CiA402_MODE12 = 0x70,
        CiA402_MODE13 = 0x71,
        CiA402_MODE14 = 0x72,
        CiA402_MODE15 = 0x73,
        CiA402_MODE16 = 0x74,
        CiA402_MODE17 = 0x75,
        CiA402_MODE18 = 0x76,
        CiA402_MODE19 = 0x77,
        CiA402_MODE2 = 0x66,
        CiA402_MODE20 = 120,
        CiA402_MODE21 = 0x79,
        CiA402_MODE22 = 0x7a,
        CiA402_MODE23 = 0x7b,
        CiA402_MODE24 = 0x7c,
        CiA402_MODE25 = 0x7d,
        CiA402_MODE26 = 0x7e,
        CiA402_MODE27 = 0x7f,
        CiA402_MODE28 = 0x80,
        CiA402_MODE29 = 0x81,
        CiA402_MODE3 = 0x67,
        CiA402_MODE30 = 130,
        CiA402_MODE31 = 0x83,
        CiA402_MODE32 = 0x84,
        CiA402_MODE33 = 0x85,
        CiA402_MODE34 = 0x86,
        CiA402_MODE35 = 0x87,
        CiA402_MODE36 = 0x88,
        CiA402_MODE37 = 0x89,
        CiA402_MODE4 = 0x68,
        CiA402_MODE5 = 0x69,
        CiA402_MODE6 = 0x6a,
        CiA402_MODE7 = 0x6b,
        CiA402_MODE8 = 0x6c,
        CiA402_MODE9 = 0x6d,
        MODE10_AbsSearch_NegRef = 9,
        MODE11_LmtSearch_Ref = 10,
        MODE12_AbsSearchReFind = 11,
        MODE13_LmtSearchReFind = 12,
        MODE14_AbsSearchReFind_Ref = 13,
        MODE15_AbsSearchReFind_NegRef = 14,
        MODE16_LmtSearchReFind_Ref = 15,
        MODE1_Abs = 0,
        MODE2_Lmt = 1,
        MODE3_Ref = 2,
        MODE4_Abs_Ref = 3,
        MODE5_Abs_NegRef = 4,
        MODE6_Lmt_Ref = 5,
        MODE7_AbsSearch = 6,
        MODE8_LmtSearch = 7,
        MODE9_AbsSearch_Ref = 8
    }

    /// <summary>
    /// Each bit is 1 shifted by the matching HomeMode value: MODE10_AbsSearch_NegRef is 9 there,
    /// and 1 &lt;&lt; 9 = 0x200 here. The CiA402 modes have no bits.
    /// </summary>
    public enum HomeModeMap : uint
    {
        MODE10_AbsSearch_NegRef = 0x200,
        MODE11_LmtSearch_Ref = 0x400,
        MODE12_AbsSearchReFind = 0x800,
        MODE13_LmtSearchReFind = 0x1000,
        MODE14_AbsSearchReFind_Ref = 0x2000,
        MODE15_AbsSearchReFind_NegRef = 0x4000,
        MODE16_LmtSearchReFind_Ref = 0x8000,
        MODE1_Abs = 1,
        MODE2_Lmt = 2,
        MODE3_Ref = 4,
        MODE4_Abs_Ref = 8,
        MODE5_Abs_NegRef = 0x10,
        MODE6_Lmt_Ref = 0x20,
        MODE7_AbsSearch = 0x40,
        MODE8_LmtSearch = 0x80,
        MODE9_AbsSearch_Ref = 0x100
    }

    public enum HomeReset : uint
    {
        HOME_RESET_DIS = 0,
        HOME_RESET_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    /// <summary>
    /// Same three bits as IN2Map, IN4Map and IN5Map, plus AX_IN1_STOP_ASSIGN (8), which only IN1
    /// has.
    /// </summary>
    public enum IN1Map : uint
    {
        AX_IN1_EN = 1,
        AX_IN1_LOGIC = 2,
        AX_IN1_REACT = 4,
        AX_IN1_STOP_ASSIGN = 8
    }

    /// <summary>
    /// The IN1, IN2, IN4 and IN5 stop enums repeat the same values but are separate types, so a
    /// value for one input needs an explicit cast to be passed for another.
    /// </summary>
    public enum IN1StopEnable : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_DISABLE = 0,
        Unknown = 2, // names the callers use
        STOP_ENABLE = 1
    }

    public enum IN1StopLogic : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_ACT_HIGH = 1,
        Unknown = 2, // names the callers use
        STOP_ACT_LOW = 0
    }

    public enum IN1StopReact : uint
    {
        DEC_TO_STOP = 1,
        IMMED_STOP = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum IN2Map : uint
    {
        AX_IN2_EN = 1,
        AX_IN2_LOGIC = 2,
        AX_IN2_REACT = 4
    }

    public enum IN2StopEnable : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_DISABLE = 0,
        Unknown = 2, // names the callers use
        STOP_ENABLE = 1
    }

    public enum IN2StopLogic : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_ACT_HIGH = 1,
        Unknown = 2, // names the callers use
        STOP_ACT_LOW = 0
    }

    public enum IN2StopReact : uint
    {
        DEC_TO_STOP = 1,
        IMMED_STOP = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum IN4Map : uint
    {
        AX_IN4_EN = 1,
        AX_IN4_LOGIC = 2,
        AX_IN4_REACT = 4
    }

    public enum IN4StopEnable : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_DISABLE = 0,
        Unknown = 2, // names the callers use
        STOP_ENABLE = 1
    }

    public enum IN4StopLogic : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_ACT_HIGH = 1,
        Unknown = 2, // names the callers use
        STOP_ACT_LOW = 0
    }

    public enum IN4StopReact : uint
    {
        DEC_TO_STOP = 1,
        IMMED_STOP = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum IN5Map : uint
    {
        AX_IN5_EN = 1,
        AX_IN5_LOGIC = 2,
        AX_IN5_REACT = 4
    }

    public enum IN5StopEnable : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_DISABLE = 0,
        Unknown = 2, // names the callers use
        STOP_ENABLE = 1
    }

    public enum IN5StopLogic : uint
    {
        NOT_SUPPORT = 0xffff,
        STOP_ACT_HIGH = 1,
        Unknown = 2, // names the callers use
        STOP_ACT_LOW = 0
    }

    public enum IN5StopReact : uint
    {
        DEC_TO_STOP = 1,
        IMMED_STOP = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    /// <summary>
    /// Two ushorts, 4 bytes with no padding.
    /// </summary>
    public struct IO_PORT_INFO
    {
        public ushort PortNum;
        public ushort BitLength;
    }

    public enum InPositionEnable : uint
    {
        INP_DIS = 0,
        INP_EN = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum InPositionLogic : uint
    {
        INP_ACT_HIGH = 1,
        INP_ACT_LOW = 0,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum InPositionMap : uint
    {
        AX_INP_EN = 1,
        AX_INP_LOGIC = 2
    }

    /// <summary>
    /// A member value is a code, not a time; the filter time exists only in the Description text,
    /// read through reflection such as FieldInfo.GetCustomAttribute&lt;DescriptionAttribute&gt;().
    /// The steps are uneven (2.4us then 3.6us), so times can't be computed from the code.
    /// </summary>
    public enum Input_Filter_TimeFor5080
    {
        [System.ComponentModel.Description("Disable")]
        Disable = 0,
        [System.ComponentModel.Description("0.3us")]
        _0_3us = 1,
        [System.ComponentModel.Description("0.6us")]
        _0_6us = 2,
        [System.ComponentModel.Description("1.2us")]
        _1_2us = 3,
        [System.ComponentModel.Description("2.4us")]
        _2_4us = 4,
        [System.ComponentModel.Description("3.6us")]
        _3_6us = 5,
        [System.ComponentModel.Description("4.8us")]
        _4_8us = 6,
        [System.ComponentModel.Description("7.2us")]
        _7_2us = 7,
        [System.ComponentModel.Description("9.6us")]
        _9_6us = 8,
        [System.ComponentModel.Description("14.4us")]
        _14_4us = 9,
        [System.ComponentModel.Description("19.2us")]
        _19_2us = 10,
        [System.ComponentModel.Description("28.8us")]
        _28_8us = 11,
        [System.ComponentModel.Description("38.4us")]
        _38_4us = 12
    }
    /// <summary>
    /// Five codes whose Description gives the time, e.g. code 3 is 163.84us.
    /// </summary>
    public enum Input_Filter_TimeFor5081
    {
        [System.ComponentModel.Description("Disable")]
        Disable = 0,
        [System.ComponentModel.Description("1.28us")]
        _1_28us = 1,
        [System.ComponentModel.Description("10.24us")]
        _10_24us = 2,
        [System.ComponentModel.Description("163.84us")]
        _163_84us = 3,
        [System.ComponentModel.Description("1.31ms")]
        _1_31ms = 4
    }
    /// <summary>
    /// Codes 1 to 3 are reserved. From 4 on, each code doubles the time, from 160ns at 4 up to
    /// 168ms at 24, and labels are rounded (10.2us stands for 10.24us).
    /// </summary>
    public enum Input_Filter_TimeFor4270
    {
        [System.ComponentModel.Description("Disable")]
        Disable = 0,
        [System.ComponentModel.Description("Reserve0")]
        Reserve0 = 1,
        [System.ComponentModel.Description("Reserve1")]
        Reserve1 = 2,
        [System.ComponentModel.Description("Reserve2")]
        Reserve2 = 3,
        [System.ComponentModel.Description("160ns")]
        _160ns = 4,
        [System.ComponentModel.Description("320ns")]
        _320ns = 5,
        [System.ComponentModel.Description("640ns")]
        _640ns = 6,
        [System.ComponentModel.Description("1.28us")]
        _1_28us = 7,
        [System.ComponentModel.Description("2.56us")]
        _2_56us = 8,
        [System.ComponentModel.Description("5.12us")]
        _5_12us = 9,
        [System.ComponentModel.Description("10.2us")]
        _10_2us = 10,
        [System.ComponentModel.Description("20.5us")]
        _20_5us = 11,
        [System.ComponentModel.Description("41.0us")]
        _41_0us = 12,
        [System.ComponentModel.Description("81.9us")]
        _81_9us = 13,
        [System.ComponentModel.Description("164us")]
        _164us = 14,
        [System.ComponentModel.Description("328us")]
        _328us = 15,
        [System.ComponentModel.Description("655us")]
        _655us = 16,
        [System.ComponentModel.Description("1.31ms")]
        _1_31ms = 17,
        [System.ComponentModel.Description("2.62ms")]
        _2_62ms = 18,
        [System.ComponentModel.Description("5.24ms")]
        _5_24ms = 19,
        [System.ComponentModel.Description("10.5ms")]
        _10_5ms = 20,
        [System.ComponentModel.Description("21.0ms")]
        _21_0ms = 21,
        [System.ComponentModel.Description("41.9ms")]
        _41_9ms = 22,
        [System.ComponentModel.Description("83.9ms")]
        _83_9ms = 23,
        [System.ComponentModel.Description("168ms")]
        _168ms = 24
    }

    /// <summary>
    /// Sequential codes, not bits: 3 is DEV_IPO_ARC_ABS_CW_2AX, not LINE_ABS_2AX | LINE_REL_2AX.
    /// EndPath is declared last but has the lowest value, 0.
    /// </summary>
    public enum InterpolationTypeMap : uint
    {
        DEV_IPO_ARC_ABS_CCW_2AX = 4,
        DEV_IPO_ARC_ABS_CW_2AX = 3,
        DEV_IPO_ARC_REL_CCW_2AX = 6,
        DEV_IPO_ARC_REL_CW_2AX = 5,
        DEV_IPO_LINE_ABS_2AX = 1,
        DEV_IPO_LINE_ABS_3AX = 7,
        DEV_IPO_LINE_ABS_MULTAX = 9,
        DEV_IPO_LINE_REL_2AX = 2,
        DEV_IPO_LINE_REL_3AX = 8,
        DEV_IPO_LINE_REL_MULTAX = 10,
        EndPath = 0,

    }

    public struct JOG_SPEED_PROFILE_PRM
    {
        public double FH;
        public double FL;
        public double Acc;
        public double Dec;
        public double VLTime;
    }

    public enum JogMap : uint
    {
        AX_JOG_ASSIGN = 8,
        AX_JOG_JERK=0x10,
        AX_JOG_SPEED = 1,
        Ax_JOG_SOFTJOG = 4,
        Ax_JOG_VLTIME = 2
    }

    /// <summary>
    /// With natural alignment, Descriptor fills bytes 0 to 3, the three flags take 4, 5 and 6, and
    /// one pad byte follows. ReceiveTime fills 8 to 11 and NextSlave 12 to 13, then two pad bytes
    /// come before DelayToNextDC at 16 to 19, for 20 bytes in all.
    /// </summary>
    public struct LINK_PORT_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint Descriptor;
        [MarshalAs(UnmanagedType.U1)]
        public byte LinkUp;
        [MarshalAs(UnmanagedType.U1)]
        public byte LoopClosed;
        [MarshalAs(UnmanagedType.U1)]
        public byte SignalDetected;
        [MarshalAs(UnmanagedType.U4)]
        public uint ReceiveTime;
        [MarshalAs(UnmanagedType.U2)]
        public ushort NextSlave;
        [MarshalAs(UnmanagedType.U4)]
        public uint DelayToNextDC;
    }
    /// <summary>
    /// Max (8) equals the count of IDs 0 to 7 and works as an exclusive loop bound; it is not
    /// itself an axis.
    /// </summary>
    public enum LatchBufAxisID : uint
    {
        LATCH_BUF_AX0 = 0,
        LATCH_BUF_AX1 = 1,
        LATCH_BUF_AX2 = 2,
        LATCH_BUF_AX3 = 3,
        LATCH_BUF_AX4 = 4,
        LATCH_BUF_AX5 = 5,
        LATCH_BUF_AX6 = 6,
        LATCH_BUF_AX7 = 7,
        Max = 8, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum LatchBufEdge : uint
    {
        LATCH_BUF_BOTH_EDGE = 2,
        LATCH_BUF_FALLING_EDGE = 1,
        LATCH_BUF_RISING_EDGE = 0,
        Max = 3, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum LatchBufEnable : uint
    {
        LATCH_BUF_DIS = 0,
        LATCH_BUF_EN = 1,
        Max = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum LatchBufSource : uint
    {
        NOT_SUPPORT = 0xffff,
        SRC_ACTUAL_POSITION = 1,
        Unknown = 2, // names the callers use
        SRC_COMMAND_POSITION = 0
    }

    public enum LatchEnable : uint
    {
        LATCH_DIS = 0,
        LATCH_EN = 1,
        Max = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum LatchLogic : uint
    {
        LATCH_ACT_HIGH = 1,
        LATCH_ACT_LOW = 0,
        Max = 2, // names the callers use
        NOT_SUPPORT = 0xffff
    }

    public enum LatchMap : uint
    {
        AX_LATCH_BUF_AXID = 0x40,
        AX_LATCH_BUF_EDGE = 0x80,
        AX_LATCH_BUF_EN = 4,
        AX_LATCH_BUF_EVTNUM = 0x10,
        AX_LATCH_BUF_MINDST = 8,
        AX_LATCH_BUF_SRC = 0x20,
        AX_LATCH_EN = 1,
        AX_LATCH_LOGIC = 2
    }

    /// <summary>
    /// Int-based, unlike the uint enums around it. Both is 2, not External | Z_Pin (0 | 1 = 1).
    /// </summary>
    public enum LatchPinSelect
    {
        External = 0,
        Z_Pin = 1,
        Both = 2
    }

    public enum LinkMap : uint
    {
        LINK_AX = 1,
        LINK_COUNTER = 2
    }

    public enum LogCommandStatus
    {
        CMD_STATE_IDLE = 0,
        CMD_STATE_PENDGING = 1,
        CMD_STATE_SUCCESS = 2,
        CMD_STATE_ERROR = 3
    }

    /// <summary>
    /// MAX_SELECTIONS_PER_DATASOURCE equals the literal SizeConst = 64 on LogDataSource.selection,
    /// so the two must be kept equal by hand.
    /// </summary>
    public static class LogConstants
    {
        public const int MAX_LOG_CHANNELS = 4;
        public const int MAX_DATASOURCES_PER_CHANNEL = 4;
        public const int MAX_SELECTIONS_PER_DATASOURCE = 64;
        public const int MAX_FILE_PATH_LEN = 256;
        public const int MAX_EVENTS = 256;
    }

    /// <summary>
    /// Sequential order: 64 uints (256 bytes) of selection, then count, type and the union.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LogDataSource
    {
        /// <summary>
        /// ByValArray embeds exactly 64 uints inline; marshaling a managed array of another length
        /// throws an ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private uint[] selection;
        private uint count;
        private LogSourceType type;
        private LogDataSourceUnion items;
    }

    /// <summary>
    /// With one member at offset 0, the union is the size of SoftmotionLogItems; any added member
    /// would share the same bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct LogDataSourceUnion
    {
        [FieldOffset(0)]
        public SoftmotionLogItems smItems;
    }

    /// <summary>
    /// ParameterError is 0xff, and the rest run consecutively from 0x100 to 0x107.
    /// </summary>
    public enum LogError
    {
        BufferTooSmall = 0x107,
        DataSourceError = 0x103,
        DataSourceExceedLimit = 0x102,
        MemoryFailed = 0x104,
        ParameterError = 0xff,
        RotateFileCntError = 0x101,
        SharedMemoryError = 0x106,
        StateError = 0x100,
        ThreadError = 0x105
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LogEventPacket
    {
        private LogSourceType Type;
        private LogEventPacketUnion Data;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct LogEventPacketUnion
    {
        [FieldOffset(0)]
        private SoftmotionDataPacket axis_data;
    }

    public enum LogSourceType
    {
        LOG_SOURCE_IO = 2,
        LOG_SOURCE_MOTION_AXIS = 1,
        LOG_SOURCE_NONE = 0
    }

    /// <summary>
    /// Codes are not declared in numeric order; LOG_STATE_IDLE is 0 and is the default.
    /// </summary>
    public enum LogState
    {
        LOG_STATE_BUFFER_OVERFLOW = 6,
        LOG_STATE_ERROR = 7,
        LOG_STATE_FINISHED = 4,
        LOG_STATE_IDLE = 0,
        LOG_STATE_RUNNING = 2,
        LOG_STATE_STOP = 3,
        LOG_STATE_WAITING_FOR_TRIGGER = 1,
        LOG_STATE_WRITE_FAIL = 5
    }

    /// <summary>
    /// volatile makes each read and write of State and StopRequest go to memory unreordered, so a
    /// polling loop sees another thread's change; the counters have no such guarantee.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LogStatus
    {
        private volatile LogState State;
        private ulong SamplesToCollect;
        private long MillisecondsToCollect;
        private ulong SamplesCollected;
        private ulong SamplesWritten;
        private uint CurrentFileIndex;
        private int CurrentFileSize;
        private volatile byte StopRequest;
    }

    public enum MOTION_DIRECTION
    {
        DIRECTION_NEG = 1,
        DIRECTION_POS = 0
    }

    /// <summary>
    /// Twenty-one byte fields with byte alignment give 21 bytes and no padding, so order alone
    /// defines the native layout.
    /// </summary>
    public struct MOTION_IO
    {
        public byte RDY;
        public byte ALM;
        public byte LMT_P;
        public byte LMT_N;
        public byte ORG;
        public byte DIR;
        public byte EMG;
        public byte PCS;
        public byte ERC;
        public byte EZ;
        public byte CLR;
        public byte LTC;
        public byte SD;
        public byte INP;
        public byte SVON;
        public byte ALRM;
        public byte SLMT_P;
        public byte SLMT_N;
        public byte CMP;
        public byte CAMDO;
        public byte RESETREADY;
    }

    /// <summary>
    /// MOTION_STOP_MODE_DEC is 0, so an unset stop mode decelerates.
    /// </summary>
    public enum MOTION_STOP_MODE
    {
        MOTION_STOP_MODE_DEC = 0,
        MOTION_STOP_MODE_EMG = 1
    }
}
