/*
 * Declares the numeric codes and plain data structs used by a motion-control interface. Most are
 * shaped for marshaling to unmanaged memory through explicit offsets, sequential field order or
 * MarshalAs attributes. No methods live here; the types only fix values and byte layouts. Path
 * parameter headers carry four generic 32-bit words that the mode-specific structs fill exactly.
 * Because field order, types and offsets define what the native side reads, reordering, retyping
 * or inserting fields silently changes the layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Advantech.Motion
{
    #region IO              


    /// <summary>
    /// Backed by uint, so each value occupies 4 bytes when cast or marshaled; codes run 0 through 6
    /// without gaps.
    /// </summary>
    public enum MapType : uint
    {
        DO = 0,
        DI = 1,
        AO = 2,
        AI = 3,
        INPUT = 4,
        OUTPUT = 5,
        AXIS = 6,

    }
    #endregion

    #region OSC

    /// <summary>
    /// Uses the default sequential layout, so field order is the wire order; the two enum fields
    /// are uint-backed and take 4 bytes each.
    /// </summary>
    public struct OSC_PROFILE_PRM
    {
        public UInt32 Enable;
        public UInt32 Period;
        public float ChanNo;
        public OSC_TYPE ChanType;
        public OSC_PROPERTY ChanProperty;
        public UInt32 TrigMode;
        public UInt32 TimeWidth;
    }

    /// <summary>
    /// Values restart at 0 for each group of names, so equal numbers carry different names. For
    /// example, a test against OSC_PROPERTY_CMDPOS is also true for OPMODE, DATA and INT1BIT, and
    /// ToString on 0 may return any of those names.
    /// </summary>
    public enum OSC_PROPERTY : uint
    {
        OSC_PROPERTY_CMDPOS = 0,
        OSC_PROPERTY_ACTPOS = 1,
        OSC_PROPERTY_CMDVEL = 2,
        OSC_PROPERTY_ACTVEL = 3,
        OSC_PROPERTY_OPMODE = 0,
        OSC_PROPERTY_OPMODEDIS = 1,
        OSC_PROPERTY_CONTROLWORD = 2,
        OSC_PROPERTY_STATUSWOORD = 3,
        OSC_PROPERTY_DATA = 0,
        OSC_PROPERTY_INT1BIT = 0,
        OSC_PROPERTY_INT1BYTE = 1,
        OSC_PROPERTY_INT2BYTE = 2,
        OSC_PROPERTY_INT4BYTE = 3,
        OSC_PROPERTY_INT8BYTE = 4
    }

    public enum OSC_TYPE : uint
    {
        OSC_TYPE_AXID = 0,
        OSC_TYPE_DIN = 1,
        OSC_TYPE_DOUT = 2,
        OSC_TYPE_AIN = 3,
        OSC_TYPE_AOUT = 4,
        OSC_TYPE_ETHERCAT = 5,
        OSC_TYPE_ETHERCATPOUT = 6,
        OSC_TYPE_ETHERCATPIN = 7
    }
    #endregion

    #region Path CMD

    /// <summary>
    /// Every value from 0 through 151 is assigned, and two numbers carry a pair of names each (134
    /// and 137).
    /// </summary>
    public enum PathCmd : uint
    {
        EndPath = 0,
        Abs2DLine = 1,
        Rel2DLine = 2,
        Abs2DArcCW = 3,
        Abs2DArcCCW = 4,
        Rel2DArcCW = 5,
        Rel2DArcCCW = 6,
        Abs3DLine = 7,
        Rel3DLine = 8,
        AbsMultiLine = 9,
        RelMultiLine = 10,
        Abs2DDirect = 11,
        Rel2DDirect = 12,
        Abs3DDirect = 13,
        Rel3DDirect = 14,
        Abs4DDirect = 15,
        Rel4DDirect = 16,
        Abs5DDirect = 17,
        Rel5DDirect = 18,
        Abs6DDirect = 19,
        Rel6DDirect = 20,
        Abs3DArcCW = 21,
        Rel3DArcCW = 22,
        Abs3DArcCCW = 23,
        Rel3DArcCCW = 24,
        Abs3DHelixCW = 25,
        Rel3DHelixCW = 26,
        Abs3DHelixCCW = 27,
        Rel3DHelixCCW = 28,
        GPDELAY = 29,
        Abs4DHelixCW = 30,
        Rel4DHelixCW = 31,
        Abs4DHelixCCW = 32,
        Rel4DHelixCCW = 33,
        Abs5DHelixCW = 34,
        Rel5DHelixCW = 35,
        Abs5DHelixCCW = 36,
        Rel5DHelixCCW = 37,
        Abs6DHelixCW = 38,
        Rel6DHelixCW = 39,
        Abs6DHelixCCW = 40,
        Rel6DHelixCCW = 41,
        Abs7DHelixCW = 42,
        Rel7DHelixCW = 43,
        Abs7DHelixCCW = 44,
        Rel7DHelixCCW = 45,
        Abs8DHelixCW = 46,
        Rel8DHelixCW = 47,
        Abs8DHelixCCW = 48,
        Rel8DHelixCCW = 49,
        Abs2DArcCWAngle = 50,
        Rel2DArcCWAngle = 51,
        Abs2DArcCCWAngle = 52,
        Rel2DArcCCWAngle = 53,
        Abs3DArcCWAngle = 54,
        Rel3DArcCWAngle = 55,
        Abs3DArcCCWAngle = 56,
        Rel3DArcCCWAngle = 57,
        Abs3DHelixCWAngle = 58,
        Rel3DHelixCWAngle = 59,
        Abs3DHelixCCWAngle = 60,
        Rel3DHelixCCWAngle = 61,
        Abs4DHelixCWAngle = 62,
        Rel4DHelixCWAngle = 63,
        Abs4DHelixCCWAngle = 64,
        Rel4DHelixCCWAngle = 65,
        Abs5DHelixCWAngle = 66,
        Rel5DHelixCWAngle = 67,
        Abs5DHelixCCWAngle = 68,
        Rel5DHelixCCWAngle = 69,
        Abs6DHelixCWAngle = 70,
        Rel6DHelixCWAngle = 71,
        Abs6DHelixCCWAngle = 72,
        Rel6DHelixCCWAngle = 73,
        Abs7DHelixCWAngle = 74,
        Rel7DHelixCWAngle = 75,
        Abs7DHelixCCWAngle = 76,
        Rel7DHelixCCWAngle = 77,
        Abs8DHelixCWAngle = 78,
        Rel8DHelixCWAngle = 79,
        Abs8DHelixCCWAngle = 80,
        Rel8DHelixCCWAngle = 81,
        Abs7DDirect = 82,
        Rel7DDirect = 83,
        Abs8DDirect = 84,
        Rel8DDirect = 85,
        Abs2DArcCW_3P = 86,
        Rel2DArcCW_3P = 87,
        Abs2DArcCCW_3P = 88,
        Rel2DArcCCW_3P = 89,
        DOControl = 90,
        Abs1DDirect = 91,
        Rel1DDirect = 92,
        Abs3DHelixCW_3P = 93,
        Rel3DHelixCW_3P = 94,
        Abs3DHelixCCW_3P = 95,
        Rel3DHelixCCW_3P = 96,
        Abs4DHelixCW_3P = 97,
        Rel4DHelixCW_3P = 98,
        Abs4DHelixCCW_3P = 99,
        Rel4DHelixCCW_3P = 100,
        Abs5DHelixCW_3P = 101,
        Rel5DHelixCW_3P = 102,
        Abs5DHelixCCW_3P = 103,
        Rel5DHelixCCW_3P = 104,
        Abs6DHelixCW_3P = 105,
        Rel6DHelixCW_3P = 106,
        Abs6DHelixCCW_3P = 107,
        Rel6DHelixCCW_3P = 108,
        Abs7DHelixCW_3P = 109,
        Rel7DHelixCW_3P = 110,
        Abs7DHelixCCW_3P = 111,
        Rel7DHelixCCW_3P = 112,
        Abs8DHelixCW_3P = 113,
        Rel8DHelixCW_3P = 114,
        Abs8DHelixCCW_3P = 115,
        Rel8DHelixCCW_3P = 116,
        WaitforAxis = 117,
        Abs3DArcCW_3P = 118,
        Rel3DArcCW_3P = 119,
        Abs3DArcCCW_3P = 120,
        Rel3DArcCCW_3P = 121,
        AxDoControl = 122,
        WaitforDI = 123,
        SetRefPlane = 124,
        Abs2DCLine = 125,
        Rel2DCLine = 126,
        Abs3DCLine = 127,
        Rel3DCLine = 128,
        Abs3DCLineR = 129,
        Rel3DCLineR = 130,
        Abs3DCLine2R = 131,
        Rel3DCLine2R = 132,
        WaitforDevDI = 133,
        WaitforSlaveDI = 134,
        /// <summary>
        /// Same value as WaitforSlaveDI, so the two compare equal and either name may be printed
        /// for 134.
        /// </summary>
        WaitforSubDeviceDI = 134,
        WaitforAxDI = 135,
        DevDoControl = 136,
        SlaveDoControl = 137,
        /// <summary>
        /// Same value as SlaveDoControl; the two are interchangeable in comparisons and switch
        /// statements cannot list both.
        /// </summary>
        SubDeviceDoControl = 137,
        AbsPointR = 138,
        RelPointR = 139,
        ENRL = 140,
        DISRL = 141,
        Abs2DCLineR = 142,
        Rel2DCLineR = 143,
        IF = 144,
        ELSEIF = 145,
        ELSE = 146,
        WHILE = 147,
        CONTINUE = 148,
        BREAK = 149,
        END = 150,
        OPERATOR = 151
    }

    /// <summary>
    /// Declares no base type, so it is int-backed, unlike the uint enums around it.
    /// </summary>
    public enum PATH_MOVE_MODE_CM2
    {
        BUFFER_MODE = 0,
        BLENDING_MODE = 1,
        FLY_MODE = 2,
        SPEED_FORWARD_MODE = 3,
    }


    /// <summary>
    /// The offsets put MoveMode at 0, Para1 through Para4 at 4 to 16 and DO_Delay_Type at 20. The
    /// two doubles land on 8-byte boundaries at 24 and 32, so the struct spans 40 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct PATH_DO_PRM
    {
        [FieldOffset(0)]
        public UInt32 MoveMode;
        [FieldOffset(4)]
        public UInt32 Para1;
        [FieldOffset(8)]
        public UInt32 Para2;
        [FieldOffset(12)]
        public UInt32 Para3;
        [FieldOffset(16)]
        public UInt32 Para4;
        [FieldOffset(20)]
        public UInt32 DO_Delay_Type;
        [FieldOffset(24)]
        public double DO_Delay_Value;
        [FieldOffset(32)]
        public double DO_Output_Time;
    }

    public struct PATH_DO_MODE0
    {
        public UInt32 DOPort;
        public UInt32 DOEnable;
        public UInt32 DOValue;
        /// <summary>
        /// Fills the fourth word so this struct is 16 bytes like PATH_DO_MODE1; being private, it
        /// cannot be set from outside and stays 0 in a new instance.
        /// </summary>
        private UInt32 Reserved;
    }

    /// <summary>
    /// Uses all four words for data, with SubDeviceID first, so it needs no reserved padding.
    /// </summary>
    public struct PATH_DO_MODE1
    {
        public UInt32 SubDeviceID;
        public UInt32 DOPort;
        public UInt32 DOEnable;
        public UInt32 DOValue;
    }

    public struct PATH_DO_MODE2
    {
        public UInt32 AxID;
        public UInt32 DOEnable;
        public UInt32 DOValue;
        private UInt32 Reserved;
    }

    /// <summary>
    /// DI_Wait_Time sits at offset 20, right after Para4. Unlike the doubles in PATH_DO_PRM, it is
    /// on a 4-byte rather than an 8-byte boundary, and that offset has to match the native side
    /// exactly.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct PATH_DI_WAIT_PRM
    {
        [FieldOffset(0)]
        public UInt32 MoveMode;
        [FieldOffset(4)]
        public UInt32 Para1;
        [FieldOffset(8)]
        public UInt32 Para2;
        [FieldOffset(12)]
        public UInt32 Para3;
        [FieldOffset(16)]
        public UInt32 Para4;
        [FieldOffset(20)]
        public double DI_Wait_Time;
    }

    /// <summary>
    /// Same four-word shape as PATH_DO_MODE0, with Reserved padding the last word, so it fits Para1
    /// through Para4 of PATH_DI_WAIT_PRM.
    /// </summary>
    public struct PATH_DI_WAIT_MODE0
    {
        public UInt32 DIPort;
        public UInt32 DIEnable;
        public UInt32 DIValue;
        private UInt32 Reserved;
    }

    public struct PATH_DI_WAIT_MODE1
    {
        public UInt32 SubDeviceID;
        public UInt32 DIPort;
        public UInt32 DIEnable;
        public UInt32 DIValue;
    }

    public struct PATH_DI_WAIT_MODE2
    {
        public UInt32 AxID;
        public UInt32 DIEnable;
        public UInt32 DIValue;
        private UInt32 Reserved;
    }

    /// <summary>
    /// Sequential layout gives AxID 0, CmpMethod 4, CmpValue 8, ValueRange 16 and CmpSrc 24. CmpSrc
    /// is a 4-byte int enum, so alignment padding follows it and Timeout lands at 32, for 40 bytes
    /// in all.
    /// </summary>
    public struct PATH_AX_WAIT_PRM
    {
        public UInt32 AxID;
        public UInt32 CmpMethod;
        public Double CmpValue;
        public Double ValueRange;
        public POSITION_TYPE CmpSrc;
        public Double Timeout;
    }

    /// <summary>
    /// Shares the CmpMethod, CmpValue and ValueRange trio with PATH_AX_WAIT_PRM but keys on VarID;
    /// the two UInt32 fill the first 8 bytes, so the doubles need no padding.
    /// </summary>
    public struct PATH_VAR_PRM
    {
        public UInt32 VarID;
        public UInt32 CmpMethod;
        public Double CmpValue;
        public Double ValueRange;
    }

    public struct PATH_OPERATOR_PRM
    {
        public UInt32 VarID;
        public UInt32 Operator;
        /// <summary>
        /// Signed, unlike the two UInt32 fields before it, so negative operands can be expressed.
        /// </summary>
        public Int32  Value;
    }

    /// <summary>
    /// Four consecutive UInt32 counters, 16 bytes in sequential order.
    /// </summary>
    public struct PATH_STATUS
    {
        public UInt32 CurIndex;
        public UInt32 CurCmdFunc;
        public UInt32 RemainCount;
        public UInt32 FreeSpaceCount;
    }

    #endregion

    #region PWM

    /// <summary>
    /// Int-backed with three modes, 0 through 2.
    /// </summary>
    public enum PWM_CONTROL_MODE
    {
        PWM_MODE_FIXED_FREQ = 0,
        PWM_MODE_FIXED_WIDTH = 1,
        PWM_MODE_FIXED_DUTY = 2
    }

    public struct PWM_TABLE_STATUS
    {
        public uint Velocity;
        public uint PWMValue;
    }

    #endregion

    #region Safety and Home

    /// <summary>
    /// NOT_SUPPORT uses 65535, well outside the 0 and 1 states, so a range check on 0 and 1 alone
    /// will not catch it.
    /// </summary>
    public enum ORGEnable : uint
    {
        ORG_DISABLE = 0,
        ORG_ENABLE = 1,
        NOT_SUPPORT = 65535
    }

    public enum ORGInputMethod : uint
    {
        ORG_LATCH = 0,
        ORG_LEVEL = 1,
        NOT_SUPPORT = 65535
    }

    public enum ORGLogic : uint
    {
        ORG_ACT_LOW = 0,
        ORG_ACT_HIGH = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    public enum ORGReact : uint
    {
        ORG_IMMED_STOP = 0,
        ORG_DEC_TO_STOP = 1,
        Unknown = 2, // names the callers use
        NOT_SUPPORT = 65535
    }

    public enum OutLogic : uint
    {
        OUT_ACT_LOW = 0,
        OUT_ACT_HIGH = 1,
        NOT_SUPPORT = 65535
    }

    /// <summary>
    /// Int-backed, unlike the uint ORG and output enums, although it shares the same NOT_SUPPORT
    /// value of 65535.
    /// </summary>
    public enum OverflowMode : int
    {
        MinToMax = 0,
        ZeroToMax = 1,
        NOT_SUPPORT = 65535
    }

    #endregion

    #region Profile

    /// <summary>
    /// Int-backed; PATH_AX_WAIT_PRM stores it in CmpSrc, which fixes that field at 4 bytes.
    /// </summary>
    public enum POSITION_TYPE : int
    {
        POSITION_CMD = 0,
        POSITION_ACT = 1
    }
    #endregion

    #region Semi-Gantry

    /// <summary>
    /// Int-backed two-state flag, 0 for not paused and 1 for paused.
    /// </summary>
    public enum PauseType : int
    {
        Not_Pause = 0,
        Pause = 1
    }
    #endregion

    #region DotLine&JOG

    /// <summary>
    /// Four doubles in sequential order, 32 bytes with no padding.
    /// </summary>
    public struct PHASE_AXIS_PRM
    {
        public double Acc;
        public double Dec;
        public double PhaseVel;
        public double PhaseDistance;
    }

    #endregion

    #region MasterSlave

    /// <summary>
    /// Each MarshalAs U4 forces 4-byte unsigned marshaling, so the native view is five consecutive
    /// 32-bit words, 20 bytes in this declared order.
    /// </summary>
    public struct PORT_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint          Descriptor;
        [MarshalAs(UnmanagedType.U4)]
        public uint          LinkUp;
        [MarshalAs(UnmanagedType.U4)]
        public uint          LoopClosed;
        [MarshalAs(UnmanagedType.U4)]
        public uint          NextSlave;
        [MarshalAs(UnmanagedType.U4)]
        public uint          DelayToNextDC;
    }

    #endregion
}
