/*
 * Declares the enums and structs that managed callers pass to and from a native motion-control
 * library through P/Invoke, so each type's underlying width and each struct's field order must
 * match the native side. Most enums are backed by UInt32, but ComStatus and DevTypeID are UInt16
 * and several are Int32, which changes how many bytes move when they sit inside a struct or are
 * passed by reference. The structs use C#'s default sequential layout, and their MarshalAs
 * attributes fix the size of inline strings and arrays. Every enum whose name ends in Map holds
 * single-bit values that can be OR'd into a mask, while the other enums hold one choice each. Many
 * enums also carry alias members that share a number with an earlier member.
 */
using System;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    /// <summary>
    /// The codes fall into groups that differ in the high byte: voltage and millivolt ranges at 0x0
    /// to 0xe, current ranges at 0x10 to 0x12, resistance-sensor ranges from 0x100 and thermocouple
    /// ranges from 0x200. For example, AI_T_NEG_100C_TO_400C is 0x203, so its high byte is 0x2.
    /// </summary>
    public enum AiRange : UInt32
    {
        AI_NEG_10V_TO_10V = 0x0,
        AI_NEG_5V_TO_5V = 0x1,
        AI_NEG_2500MV_TO_2500MV = 0x2,
        AI_NEG_1250MV_TO_1250MV = 0x3,
        AI_NEG_625MV_TO_625MV = 0x4,
        AI_NEG_1V_TO_1V = 0x5,
        AI_NEG_500MV_TO_500MV = 0x6,
        AI_NEG_150MV_TO_150MV = 0x7,
        AI_NEG_0_TO_10V = 0x8,
        AI_NEG_0_TO_500MV = 0x9,
        AI_NEG_0_TO_150MV = 0xa,
        AI_NEG_0_TO_1V = 0xb,
        AI_NEG_0_TO_5V = 0xc,
        AI_NEG_50MV_TO_50MV = 0xd,
        AI_NEG_100MV_TO_100MV = 0xe,
        AI_0MA_TO_20MA = 0x10,
        AI_4MA_TO_20MA = 0x11,
        AI_NEG_20MA_TO_20MA = 0x12,
        AI_PT100_385_NEG_50C_TO_150C = 0x100,
        AI_PT100_385_NEG_0_TO_100C = 0x101,
        AI_PT100_385_NEG_0_TO_200C = 0x102,
        AI_PT100_385_NEG_0_TO_400C = 0x103,
        AI_PT100_385_NEG_200C_TO_200C = 0x104,
        AI_PT100_392_NEG_50C_TO_150C = 0x105,
        AI_PT100_392_NEG_0_TO_100C = 0x106,
        AI_PT100_392_NEG_0_TO_200C = 0x107,
        AI_PT100_392_NEG_0_TO_400C = 0x108,
        AI_PT100_392_NEG_200C_TO_200C = 0x109,
        AI_PT1000_385_NEG_40C_TO_160C = 0x10a,
        AI_BALCO_500_NEG_30C_TO_120C = 0x10b,
        AI_NI_518_NEG_80C_TO_100C = 0x10c,
        AI_NI_518_NEG_0_TO_100C = 0x10d,
        AI_PT100_385_NEG_200C_TO_420C = 0x10e,
        AI_K_0_TO_1370C = 0x200,
        AI_J_0_TO_760C = 0x201,
        AI_E_0_TO_1000C = 0x202,
        AI_T_NEG_100C_TO_400C = 0x203,
        AI_R_500C_TO_1750C = 0x204,
        AI_S_500C_TO_1750C = 0x205,
        AI_B_500C_TO_1800C = 0x206,
        AI_N_NEG_270C_TO_1300C = 0x207,
        AI_R_200C_TO_1300C = 0x208,
        /// <summary>
        /// Each alias has the same number as a member declared above it, so casts, comparisons and
        /// Enum.Parse treat both names as one value. Enum.ToString on such a value may return
        /// either name, so compare values, not strings. Two names for one value cannot both be case
        /// labels in the same switch, because the compiler rejects duplicate cases.
        /// </summary>
        Range_minus10_10V = AI_NEG_10V_TO_10V, Range_minus5_5V = AI_NEG_5V_TO_5V, Range_minus2d5_2d5V = AI_NEG_2500MV_TO_2500MV, Range_minus1d25_1d25V = AI_NEG_1250MV_TO_1250MV, Range_minus625_625mV = AI_NEG_625MV_TO_625MV, Range_minus1_1V = AI_NEG_1V_TO_1V, Range_minus500_500mV = AI_NEG_500MV_TO_500MV, Range_minus150_150mV = AI_NEG_150MV_TO_150MV, Range_0_10V = AI_NEG_0_TO_10V, Range_0_500mV = AI_NEG_0_TO_500MV, Range_0_150mV = AI_NEG_0_TO_150MV, Range_0_1V = AI_NEG_0_TO_1V, Range_0_5V = AI_NEG_0_TO_5V, Range_minus50_50mV = AI_NEG_50MV_TO_50MV, Range_minus100_100mV = AI_NEG_100MV_TO_100MV, Range_0_20mA = AI_0MA_TO_20MA, Range_4_20mA = AI_4MA_TO_20MA, Range_minus20_20mA = AI_NEG_20MA_TO_20MA, Range_minus50_150C_Pt100_385 = AI_PT100_385_NEG_50C_TO_150C, Range_0_100C_Pt100_385 = AI_PT100_385_NEG_0_TO_100C, Range_0_200C_Pt100_385 = AI_PT100_385_NEG_0_TO_200C, Range_0_400C_Pt100_385 = AI_PT100_385_NEG_0_TO_400C, Range_minus200_200C_Pt100_385 = AI_PT100_385_NEG_200C_TO_200C, Range_minus50_150C_Pt100_392 = AI_PT100_392_NEG_50C_TO_150C, Range_0_100C_Pt100_392 = AI_PT100_392_NEG_0_TO_100C, Range_0_200C_Pt100_392 = AI_PT100_392_NEG_0_TO_200C, Range_0_400C_Pt100_392 = AI_PT100_392_NEG_0_TO_400C, Range_minus200_200C_Pt100_392 = AI_PT100_392_NEG_200C_TO_200C, Range_minus40_160C_Pt1000_385 = AI_PT1000_385_NEG_40C_TO_160C, Range_minus30_120C_Balco500 = AI_BALCO_500_NEG_30C_TO_120C, Range_minus80_100C_Ni518 = AI_NI_518_NEG_80C_TO_100C, Range_0_100C_Ni518 = AI_NI_518_NEG_0_TO_100C, Range_minus200_420C_Pt100_385 = AI_PT100_385_NEG_200C_TO_420C, Range_0_1370C_TypeK = AI_K_0_TO_1370C, Range_0_760C_TypeJ = AI_J_0_TO_760C, Range_0_1000C_TypeE = AI_E_0_TO_1000C, Range_minus100_400C_TypeT = AI_T_NEG_100C_TO_400C, Range_500_1750C_TypeR = AI_R_500C_TO_1750C, Range_500_1750C_TypeS = AI_S_500C_TO_1750C, Range_500_1800C_TypeB = AI_B_500C_TO_1800C, Range_minus270_1300C_TypeN = AI_N_NEG_270C_TO_1300C, Range_200_1300C_TypeR = AI_R_200C_TO_1300C, // names the callers use
    }

    /// <summary>
    /// Each member equals 1 shifted left by the AiRange code of the same name. For example,
    /// AI_NEG_0_TO_5V is 0xc in AiRange and 1 &lt;&lt; 12 = 0x1000 here, and AI_4MA_TO_20MA is
    /// 0x11, which gives 1 &lt;&lt; 17 = 0x20000. The codes 0xd, 0xe and the sensor and
    /// thermocouple codes have no bit here. The enum has no [Flags] attribute, so ToString on an
    /// OR'd mask prints a number.
    /// </summary>
    public enum AiRangeMap : UInt32
    {
        AI_NEG_10V_TO_10V = 0x1,
        AI_NEG_5V_TO_5V = 0x2,
        AI_NEG_2500MV_TO_2500MV = 0x4,
        AI_NEG_1250MV_TO_1250MV = 0x8,
        AI_NEG_625MV_TO_625MV = 0x10,
        AI_NEG_1V_TO_1V = 0x20,
        AI_NEG_500MV_TO_500MV = 0x40,
        AI_NEG_150MV_TO_150MV = 0x80,
        AI_NEG_0_TO_10V = 0x100,
        AI_NEG_0_TO_500MV = 0x200,
        AI_NEG_0_TO_150MV = 0x400,
        AI_NEG_0_TO_1V = 0x800,
        AI_NEG_0_TO_5V = 0x1000,
        AI_0MA_TO_20MA = 0x10000,
        AI_4MA_TO_20MA = 0x20000,
        AI_NEG_20MA_TO_20MA = 0x40000,
    }

    /// <summary>
    /// AI_NORMAL is zero and the other values are separate single bits, with 0x1 unassigned. A test
    /// such as (status &amp; AI_BURN_OUT) != 0 still matches when other bits are set alongside it,
    /// while == matches only that exact value.
    /// </summary>
    public enum AiStatus : UInt32
    {
        AI_NORMAL = 0x0,
        AI_CURRENT_OVER_RANGE = 0x2,
        AI_CURRENT_UNDER_RANGE = 0x4,
        AI_BURN_OUT = 0x8,
    }

    /// <summary>
    /// Unknown is 2, one past the two real settings and far below NOT_SUPPORT at 0xFFFF, so a check
    /// like value &lt;= ALM_EN rejects both. The same layout repeats in the other enable, logic and
    /// react enums that carry an Unknown member.
    /// </summary>
    public enum AlarmEnable : UInt32
    {
        ALM_DIS = 0x0,
        ALM_EN = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    public enum AlarmLogic : UInt32
    {
        ALM_ACT_LOW = 0x0,
        ALM_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// Bits pick which alarm settings a call applies to. For example, AX_ALM_EN | AX_ALM_REACT =
    /// 0x1 | 0x4 = 0x5 selects the enable and reaction settings but not the logic setting.
    /// </summary>
    public enum AlarmMap : UInt32
    {
        AX_ALM_EN = 0x1,
        AX_ALM_LOGIC = 0x2,
        AX_ALM_REACT = 0x4,
        AX_ALM_COMM_ERR_EN = 0x8,
    }

    public enum AlarmReact : UInt32
    {
        ALM_IMMED_STOP = 0x0,
        ALM_DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// Voltage codes run 0x0 to 0x6 and current codes are 0x10 and 0x11. The codes do not run in
    /// numeric order of span; 0V to 10V is 0x5.
    /// </summary>
    public enum AoRange : UInt32
    {
        AO_NEG_10V_TO_10V = 0x0,
        AO_NEG_5V_TO_5V = 0x1,
        AO_NEG_2500MV_TO_2500MV = 0x2,
        AO_NEG_1250MV_TO_1250MV = 0x3,
        AO_NEG_625MV_TO_625MV = 0x4,
        AO_NEG_0V_TO_10V = 0x5,
        AO_NEG_0V_TO_5V = 0x6,
        AO_0MA_TO_20MA = 0x10,
        AO_4MA_TO_20MA = 0x11,
        /// <summary>
        /// Up to three names share each value here; for example, AO_NEG_0V_TO_10V, AO_0_10V and
        /// Range_0_10V are all 0x5.
        /// </summary>
        AO_0_10V = AO_NEG_0V_TO_10V, AO_0_20mA = AO_0MA_TO_20MA, AO_0_5V = AO_NEG_0V_TO_5V, AO_4_20mA = AO_4MA_TO_20MA, AO_N10_10V = AO_NEG_10V_TO_10V, AO_N5_5V = AO_NEG_5V_TO_5V, Range_0_10V = AO_NEG_0V_TO_10V, Range_0_20mA = AO_0MA_TO_20MA, Range_0_5V = AO_NEG_0V_TO_5V, Range_4_20mA = AO_4MA_TO_20MA, Range_minus10_10V = AO_NEG_10V_TO_10V, Range_minus1d25_1d25V = AO_NEG_1250MV_TO_1250MV, Range_minus2d5_2d5V = AO_NEG_2500MV_TO_2500MV, Range_minus5_5V = AO_NEG_5V_TO_5V, Range_minus625mV_625mV = AO_NEG_625MV_TO_625MV, // names the callers use
    }

    /// <summary>
    /// Each member is 1 shifted left by the AoRange code of the same name. For example,
    /// AO_NEG_0V_TO_5V is code 0x6, which gives 1 &lt;&lt; 6 = 0x40, and AO_4MA_TO_20MA is code
    /// 0x11, which gives 1 &lt;&lt; 17 = 0x20000.
    /// </summary>
    public enum AoRangeMap : UInt32
    {
        AO_NEG_10V_TO_10V = 0x1,
        AO_NEG_5V_TO_5V = 0x2,
        AO_NEG_2500MV_TO_2500MV = 0x4,
        AO_NEG_1250MV_TO_1250MV = 0x8,
        AO_NEG_625MV_TO_625MV = 0x10,
        AO_NEG_0V_TO_10V = 0x20,
        AO_NEG_0V_TO_5V = 0x40,
        AO_0MA_TO_20MA = 0x10000,
        AO_4MA_TO_20MA = 0x20000,
    }

    public enum ArcDir : UInt32
    {
        DIR_CW = 0x0,
        DIR_CCW = 0x1,
        NOT_SUPPORT = 0xFFFF,
    }

    /// <summary>
    /// This enum is a signed Int32, unlike most enums here, so a struct or buffer holding it must
    /// use a four-byte signed field.
    /// </summary>
    public enum AresState : Int32
    {
        IDLE = 0x0,
        FREE_RUN = 0x1,
        DEBUG_RUN = 0x2,
        HOLD = 0x3,
        STEP_RUN = 0x4,
        ERROR = 0x5,
    }

    public enum AuxOutEnable : UInt32
    {
        AUX_OUT_DIS = 0x0,
        AUX_OUT_EN = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// Each value equals its axis index, 0 through 31, so (AxID)5 is AXIS_5. A C# enum cast does
    /// not check its range, so (AxID)40 compiles and runs but matches no member.
    /// </summary>
    public enum AxID : UInt32
    {
        AXIS_0 = 0x0,
        AXIS_1 = 0x1,
        AXIS_2 = 0x2,
        AXIS_3 = 0x3,
        AXIS_4 = 0x4,
        AXIS_5 = 0x5,
        AXIS_6 = 0x6,
        AXIS_7 = 0x7,
        AXIS_8 = 0x8,
        AXIS_9 = 0x9,
        AXIS_10 = 0xa,
        AXIS_11 = 0xb,
        AXIS_12 = 0xc,
        AXIS_13 = 0xd,
        AXIS_14 = 0xe,
        AXIS_15 = 0xf,
        AXIS_16 = 0x10,
        AXIS_17 = 0x11,
        AXIS_18 = 0x12,
        AXIS_19 = 0x13,
        AXIS_20 = 0x14,
        AXIS_21 = 0x15,
        AXIS_22 = 0x16,
        AXIS_23 = 0x17,
        AXIS_24 = 0x18,
        AXIS_25 = 0x19,
        AXIS_26 = 0x1a,
        AXIS_27 = 0x1b,
        AXIS_28 = 0x1c,
        AXIS_29 = 0x1d,
        AXIS_30 = 0x1e,
        AXIS_31 = 0x1f,
    }

    /// <summary>
    /// Three UInt32 fields give 12 bytes with no padding. Reordering them would change which native
    /// value lands in which field.
    /// </summary>
    public struct BUFFER_STATUS
    {
        public UInt32 CurIndex;
        public UInt32 RemainCount;
        public UInt32 FreeSpaceCount;
    }

    /// <summary>
    /// As with the other Map enums, OR the bits for the backlash settings a call should touch; for
    /// example, AX_BKSH_EN | AX_BKSH_VEL = 0x5.
    /// </summary>
    public enum BackLashMap : UInt32
    {
        AX_BKSH_EN = 0x1,
        AX_BKSH_VALUE = 0x2,
        AX_BKSH_VEL = 0x4,
    }

    public enum BacklashEnable : UInt32
    {
        BKSH_DIS = 0x0,
        BKSH_EN = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// The two bus families use separate number blocks: AMONET rates are 0x0 to 0x3 and CAN rates
    /// are 0x10 to 0x17, so BR_CAN_500K is 0x15, not 0x5.
    /// </summary>
    public enum Baudrate : UInt32
    {
        BR_AMONET_2500K = 0x0,
        BR_AMONET_5M = 0x1,
        BR_AMONET_10M = 0x2,
        BR_AMONET_20M = 0x3,
        BR_CAN_10K = 0x10,
        BR_CAN_20K = 0x11,
        BR_CAN_50K = 0x12,
        BR_CAN_125K = 0x13,
        BR_CAN_250K = 0x14,
        BR_CAN_500K = 0x15,
        BR_CAN_800K = 0x16,
        BR_CAN_1000K = 0x17,
    }

    /// <summary>
    /// The four doubles take bytes 0 to 31 and CamTableID sits at offset 32. RefSrc follows, so the
    /// total size depends on how POSITION_TYPE marshals.
    /// </summary>
    public struct CAM_IN_PRM
    {
        public double PrimaryOffset;
        public double FollowingOffset;
        public double PrimaryScaling;
        public double FollowingScaling;
        public UInt32 CamTableID;
        public POSITION_TYPE RefSrc;
    }

    /// <summary>
    /// This enum is four bytes wide, while ComStatus below is two bytes wide and names its value 3
    /// COM_ST_IDLE rather than COM_ST_BUSY. Use whichever type the native field or parameter
    /// expects.
    /// </summary>
    public enum COM_STATE : UInt32
    {
        COM_ST_DISCONNECTED = 0x0,
        COM_ST_CONNECTED = 0x1,
        COM_ST_SLAVE_ERROR = 0x2,
        COM_ST_BUSY = 0x3,
        COM_ST_ERROR = 0x4,
    }

    /// <summary>
    /// This enum is a signed Int32, yet NOT_SUPPORT is still 0xFFFF, which is 65535, not -1.
    /// </summary>
    public enum CONTACT_STATE : Int32
    {
        A_CONTACT_NO = 0x0,
        B_CONTACT_NC = 0x1,
        NOT_SUPPORT = 0xFFFF,
    }

    public enum CamDOCmpSrc : UInt32
    {
        SRC_COMMAND_POSITION = 0x0,
        SRC_ACTUAL_POSITION = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    public enum CamDODir : UInt32
    {
        DIR_CW = 0x0,
        DIR_CCW = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    public enum CamDOEnable : UInt32
    {
        CAM_DO_DIS = 0x0,
        CAM_DO_EN = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    public enum CamDOLogic : UInt32
    {
        CAM_DO_LOW = 0x0,
        CAM_DO_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// The eight bits span 0x1 to 0x80, so a mask with every CAM DO setting selected is 0xFF.
    /// </summary>
    public enum CamDOMap : UInt32
    {
        AX_CAMDO_EN = 0x1,
        AX_CAMDO_LOGIC = 0x2,
        AX_CAMDO_CMP_SRC = 0x4,
        AX_CAMDO_LOW_LIMIT = 0x8,
        AX_CAMDO_HIGH_LIMIT = 0x10,
        AX_CAMDO_MODE = 0x20,
        AX_CAMDO_DIR = 0x40,
        AX_CAMDO_ASSIGN = 0x80,
    }

    public enum CamDOMode : UInt32
    {
        CamDOByPosition = 0x0,
        CamDOByTime = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// Each value is 100 plus the mode number in the member name; for example, Cia402HomeMode37 is
    /// 137. Passing a bare 1 to 37 matches no member.
    /// </summary>
    public enum Cia402HomeMode : UInt32
    {
        Cia402HomeMode1 = 101,
        Cia402HomeMode2 = 102,
        Cia402HomeMode3 = 103,
        Cia402HomeMode4 = 104,
        Cia402HomeMode5 = 105,
        Cia402HomeMode6 = 106,
        Cia402HomeMode7 = 107,
        Cia402HomeMode8 = 108,
        Cia402HomeMode9 = 109,
        Cia402HomeMode10 = 110,
        Cia402HomeMode11 = 111,
        Cia402HomeMode12 = 112,
        Cia402HomeMode13 = 113,
        Cia402HomeMode14 = 114,
        Cia402HomeMode15 = 115,
        Cia402HomeMode16 = 116,
        Cia402HomeMode17 = 117,
        Cia402HomeMode18 = 118,
        Cia402HomeMode19 = 119,
        Cia402HomeMode20 = 120,
        Cia402HomeMode21 = 121,
        Cia402HomeMode22 = 122,
        Cia402HomeMode23 = 123,
        Cia402HomeMode24 = 124,
        Cia402HomeMode25 = 125,
        Cia402HomeMode26 = 126,
        Cia402HomeMode27 = 127,
        Cia402HomeMode28 = 128,
        Cia402HomeMode29 = 129,
        Cia402HomeMode30 = 130,
        Cia402HomeMode31 = 131,
        Cia402HomeMode32 = 132,
        Cia402HomeMode33 = 133,
        Cia402HomeMode34 = 134,
        Cia402HomeMode35 = 135,
        Cia402HomeMode36 = 136,
        Cia402HomeMode37 = 137,
    }

    public enum CmpEnable : UInt32
    {
        CMP_DIS = 0x0,
        CMP_EN = 0x1,
        NOT_SUPPORT = 0xFFFF,
        CmpRing = 2, // names the callers use
    }

    public enum CmpMethod : UInt32
    {
        /// <summary>
        /// MTD_NOT_DEFINE is 0xFFFFFFFF and MTD_NOT_DEFINED is 0x3. The two names differ by one
        /// letter but hold different values, so choose the one the native call expects.
        /// </summary>
        MTD_NOT_DEFINE = 0xFFFFFFFF,
        MTD_GREATER_POSITION = 0x0,
        MTD_SMALLER_POSITION = 0x1,
        MTD_DIRECTIONLESS = 0x2,
        MTD_NOT_DEFINED = 0x3,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 4, // names the callers use
    }

    public enum CmpPulseLogic : UInt32
    {
        CP_ACT_LOW = 0x0,
        CP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
        /// <summary>
        /// Max is 2, one past the last real logic value, so a loop like v &lt; Max visits only
        /// CP_ACT_LOW and CP_ACT_HIGH.
        /// </summary>
        Max = 2, // names the callers use
    }

    public enum CmpPulseMode : UInt32
    {
        CMP_PULSE = 0x0,
        CMP_TOGGLE = 0x1,
        CMP_PWM = 0x2,
        CMP_PWM_TOGGLE = 0x3,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 4, // names the callers use
    }

    /// <summary>
    /// Each value is an index, not a duration; for example, CP_50us is 3. Max is 8, the count of
    /// widths from CP_5us at 0 to CP_1000us at 7.
    /// </summary>
    public enum CmpPulseWidth : UInt32
    {
        CP_5us = 0x0,
        CP_10us = 0x1,
        CP_20us = 0x2,
        CP_50us = 0x3,
        CP_100us = 0x4,
        CP_200us = 0x5,
        CP_500us = 0x6,
        CP_1000us = 0x7,
        NOT_SUPPORT = 0xFFFF,
        Max = 8, // names the callers use
    }

    public enum CmpSource : UInt32
    {
        SRC_COMMAND_POSITION = 0x0,
        SRC_ACTUAL_POSITION = 0x1,
        SRC_ORG_POSITION = 0x2,
        SRC_LMTP_POSITION = 0x3,
        SRC_LMTN_POSITION = 0x4,
        SRC_EZ_POSITION = 0x5,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 6, // names the callers use
    }

    /// <summary>
    /// This enum is backed by UInt16, so it reads and writes two bytes, and NOT_SUPPORT at 0xFFFF
    /// is the largest value it can hold.
    /// </summary>
    public enum ComStatus : UInt16
    {
        COM_ST_DISCONNECTED = 0x0,
        COM_ST_CONNECTED = 0x1,
        COM_ST_SLAVE_ERROR = 0x2,
        COM_ST_IDLE = 0x3,
        COM_ST_ERROR = 0x4,
        NOT_SUPPORT = 0xFFFF,
    }

    /// <summary>
    /// OR the bits for the compare settings a call should change; for example, AX_CMP_EN |
    /// AX_CMP_SRC | AX_CMP_METHOD = 0xD.
    /// </summary>
    public enum CompareMap : UInt32
    {
        AX_CMP_EN = 0x1,
        AX_CMP_LOGIC = 0x2,
        AX_CMP_SRC = 0x4,
        AX_CMP_METHOD = 0x8,
        AX_CMP_PULSE_MODE = 0x10,
        AX_CMP_PULSE_WIDTH = 0x20,
    }

    public enum DAQ_DATA_TYPE : Int32
    {
        RAW_DATA = 0x0,
        SCALED_DATA = 0x1,
    }

    /// <summary>
    /// TRANSTYPE_UNKNOWN is -1, which is why this enum must stay a signed Int32.
    /// </summary>
    public enum DAQ_TRANS_TYPE : Int32
    {
        TRANSTYPE_UNKNOWN = -1,
        TRANSTYPE_UNSIGNED = 0x0,
        TRANSTYPE_SIGNED = 0x1,
    }

    public struct DEV_ARES_INFO
    {
        /// <summary>
        /// The ByValArray embeds exactly 12 ARES_NAME elements inline rather than a pointer, so the
        /// struct size is 12 times the marshaled size of ARES_NAME.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ARES_NAME[] Name;
    }

    /// <summary>
    /// No CharSet is given, so the default ANSI marshaling uses one byte per character. Name takes
    /// bytes 0 to 49, the six UInt32 fields start at 52 after alignment, ModuleName sits at 76 to
    /// 91, and Description at 92 to 191, for 192 bytes in all.
    /// </summary>
    public struct DEV_IO_MAP_INFO
    {
	    /// <summary>
	    /// A ByValTStr buffer holds at most SizeConst - 1 characters plus the terminator, so a
	    /// longer managed string is cut to 49 characters here.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public String Name;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 Port_Chan_Index;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 Offset;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 ByteLength;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 SlotID;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 Port_Chan_Index_Module;
	    [MarshalAs(UnmanagedType.U4)]
        public UInt32 ModuleID;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String ModuleName;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String Description;
    }

    /// <summary>
    /// With ANSI strings, DeviceNum fills bytes 0 to 3, DeviceName bytes 4 to 53, and
    /// NumofSubDevice starts at 54, giving 56 bytes.
    /// </summary>
    public struct DEV_LIST
    {
        public UInt32 DeviceNum;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public String DeviceName;
        public Int16 NumofSubDevice;
    }

    /// <summary>
    /// Three doubles give 24 bytes. The R8 attributes match the default marshaling for double.
    /// </summary>
    public struct DEV_PRE_SCAN_DATA
    {
        [MarshalAs(UnmanagedType.R8)]
        public double XScanData;
        [MarshalAs(UnmanagedType.R8)]
        public double YScanData;
        [MarshalAs(UnmanagedType.R8)]
        public double ZScanData;
    }

    public enum DIFilterTime : UInt32
    {
        DI_FILTER_5us = 0x0,
        DI_FILTER_100us = 0x1,
        DI_FILTER_200us = 0x2,
        DI_FILTER_500us = 0x3,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 4, // names the callers use
    }

    /// <summary>
    /// Each bit names one input's filter-time setting; for example, AX_ALM_FILTER_TIME |
    /// AX_ORG_FILTER_TIME = 0x21.
    /// </summary>
    public enum DIFilterTimeMap : UInt32
    {
        AX_ALM_FILTER_TIME = 0x1,
        AX_LMTP_FILTER_TIME = 0x2,
        AX_LMTN_FILTER_TIME = 0x4,
        AX_IN1_FILTER_TIME = 0x8,
        AX_IN2_FILTER_TIME = 0x10,
        AX_ORG_FILTER_TIME = 0x20,
        AX_IN4_FILTER_TIME = 0x40,
        AX_IN5_FILTER_TIME = 0x80,
    }

    public enum DO_ONOFF : Int32
    {
        DO_OFF = 0x0,
        DO_ON = 0x1,
    }

    // protocol to communicate with device
    public enum DataLogCommand : Int32
    {
        /// <summary>
        /// CMD_NONE is zero, so a default-initialized command field is CMD_NONE. The other commands
        /// run consecutively from 1 to 5.
        /// </summary>
        CMD_NONE = 0,
        // start logging
        CMD_START_LOG = 1,
        // stop logging
        CMD_STOP_LOG = 2,
        // stop logging and reset log buffer
        CMD_RESET_LOG = 3,
        // get log file name
        CMD_REQUEST_FILE = 4,
        // get log data
        CMD_GET_FILE_CHUNK = 5
    };

    /// <summary>
    /// Under sequential layout, the 32-bit fields need four-byte alignment, so three padding bytes
    /// follow isRotateFile at offset 8 and maxLogFileCount starts at 12. The four trailing byte
    /// fields fill offsets 20 to 23, triggerEventID sits at 24, and the struct totals 28 bytes.
    /// </summary>
    public struct DataLogOptions
    {
        Int32 samplingTimeMilliseconds;
        UInt32 samplingPeriodInCycles;
        /// <summary>
        /// These flags are byte, not bool, because a bool field marshals as four bytes by default
        /// and would shift every later offset.
        /// </summary>
        byte isRotateFile;
        UInt32 maxLogFileCount;
        UInt32 maxLogFileSize;
        byte stopLoggingOnBufferOverflow;
        byte delimiter;
        byte triggerOnCondition;
        byte triggerOnEvent;
        UInt32 triggerEventID;
    };

    public enum DevCmpDoChannel : UInt32
    {
        SingleEnded0 = 0x0,
        SingleEnded1 = 0x1,
        Differential0 = 0x2,
    }

    public enum DevDoChannel : UInt32
    {
        Do0 = 0x0,
        Do1 = 0x1,
    }

    public enum DevDoFuncSelect : UInt32
    {
        Disable = 0x0,
        General = 0x1,
        Comparator = 0x2,
        NOT_SUPPORT = 0xFFFF,
    }

    public enum DevEmgMap : UInt32
    {
        DEV_EMG_LOGIC = 0x1,
        DEV_EMG_FILTER_TIME = 0x2,
    }

    public enum DevErrReact : UInt32
    {
        ERR_ACT_DISABLE = 0x0,
        ERR_IMMED_STOP = 0x1,
        ERR_DEC_TO_STOP = 0x2,
        NOT_SUPPORT = 0xFFFF,
    }

    public enum DevPulseInChannel : UInt32
    {
        PulseIn0 = 0x0,
        PulseIn1 = 0x1,
    }

    /// <summary>
    /// FILTER_OFF is zero, so a zeroed setting means no input frequency filter.
    /// </summary>
    public enum DevPulseInMaxFreq : UInt32
    {
        FILTER_OFF = 0x0,
        FREQ_2_5MHZ = 0x1,
        FREQ_1_25MHZ = 0x2,
        FREQ_1MHZ = 0x3,
        FREQ_500KHZ = 0x4,
        NOT_SUPPORT = 0xFFFF,
    }

    /// <summary>
    /// The three AB values are quadrature multiplication modes, and the two I_ values are
    /// single-ended pulse schemes. NOT_SUPPORT keeps the shared 0xFFFF value.
    /// </summary>
    public enum DevPulseInMode : UInt32
    {
        AB_1X = 0x0,
        AB_2X = 0x1,
        AB_4X = 0x2,
        I_CW_CCW = 0x3,
        I_PULSE_DIR = 0x4,
        NOT_SUPPORT = 0xFFFF,
    }
    /// <summary>
    /// Values are not declared in numeric order (PCI1285T 0x3d sits among 0x2x codes), so look
    /// members up by value, not by position. Every V_ member except V_MAS equals its unprefixed
    /// counterpart plus 0x80; for example, PCI1245 is 0x27 and V_PCI1245 is 0xa7.
    /// </summary>
    public enum DevTypeID : UInt16
    {
        ADAM5202 = 0x0,
        ADAM5240 = 0x1,
        PCI1240 = 0x20,
        PCM3240 = 0x21,
        PCI1202 = 0x22,
        AMAX2050 = 0x23,
        PCM3202 = 0x24,
        PCI1220 = 0x25,
        PCI1244 = 0x26,
        PCI1245 = 0x27,
        PCI1265 = 0x28,
        PCI1245E = 0x29,
        PCI1285 = 0x2a,
        PCI1285E = 0x2b,
        PCI1285T = 0x3d,
        PCI1245V = 0x2c,
        PCI1245L = 0x2d,
        PCI1245S = 0x2e,
        PCI1245T = 0x3c,
        PCI1285V = 0x2f,
        MIC3285 = 0x30,
        MIC3245 = 0x31,
        PCI1245HP = 0x32,
        PCI1245LIO = 0x33,
        MAS324X = 0x34,
        MAS328X = 0x35,
        PCI1245_MAS = 0x36,
        PCI1285_MAS = 0x37,
        PCI1245L_MAS = 0x38,
        PCI1245LIO_MAS = 0x39,
        PCI1245S_MAS = 0x3a,
        MAS324XS = 0x3b,
        AMAX2210 = 0x40,
        AMAX2240 = 0x41,
        AMAX2710 = 0x42,
        AMAX2754 = 0x43,
        AMAX2730 = 0x44,
        AMAX2756 = 0x45,
        AMAX2752 = 0x46,
        EtherCAT = 0x60,
        ADAM5000 = 0x61,
        PCI1203 = 0x62,
        PCIE1203 = 0x63,
        PCIE1203E = 0x64,
        PCIE1203V = 0x65,
        PCIE1203L = 0x66,
        PCI1203L = 0x67,
        AMAX357 = 0x68,
        PCM26R1EC = 0x6a,
        PCM26R1EC_E = 0x6b,
        PCM26R1EC_V = 0x6c,
        PCM26R1EC_L = 0x6d,
        PCI1203T = 0x6e,
        PCIE1203T = 0x6f,
        PCIE1203LMC = 0x70,
        PCI1285HT = 0x80,
        PCI1274_12AE = 0x81,
        PCI1274_16AE = 0x82,
        PCIE1274_12AE = 0x83,
        V_PCI1245 = 0xa7,
        V_PCI1245E = 0xa9,
        V_PCI1245V = 0xac,
        V_PCI1245S = 0xae,
        V_PCI1245L = 0xad,
        V_PCI1265 = 0xa8,
        V_PCI1285 = 0xaa,
        V_PCI1285E = 0xab,
        V_PCI1285V = 0xaf,
        V_MAS324X = 0xb4,
        V_MAS328X = 0xb5,
        V_MAS324XS = 0xbb,
        V_MAS = 0xbc,
        PCIE1245 = 0xb0,
        PCIE1245E = 0xb1,
        PCIE1245V = 0xb2,
        PCIE1203M = 0xc0,
        AMAX357M = 0xc1,
        PCM26R1ECM = 0xc2,
        AMCCORE = 0xc3,
        MVP3245 = 0xd1,
        MVP3245P = 0xd2,
        MVP3245_MAS = 0xd3,
        MVP3285_MAS = 0xd4,
        MVP3265_MAS = 0xd5,
        MVP3245S_MAS = 0xd6,
        /// <summary>
        /// UNDEFINED is 0xffff, the largest value a UInt16 can hold.
        /// </summary>
        UNDEFINED = 0xffff,
    }

    /// <summary>
    /// In this enum, NotSupported is 0x2 rather than the 0xFFFF that the NOT_SUPPORT members
    /// elsewhere use, so a generic check against 0xFFFF misses it.
    /// </summary>
    public enum DifferentialDoLogic : UInt32
    {
        Default = 0x0,
        Inverted = 0x1,
        NotSupported = 0x2,
    }

    public enum DirLogic : UInt32
    {
        DIR_ACT_LOW = 0x0,
        DIR_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
    }

    /// <summary>
    /// The base values run from 1 to 13. Zero appears only as ECAT_TYPE_NULL, and 14 to 16 appear
    /// only as INTEGER24, UNSIGNED24 and VUnicode8 on the alias line.
    /// </summary>
    public enum ECATType : UInt32
    {
        TypeI8 = 1,
        TypeU8 = 2,
        TypeI16 = 3,
        TypeU16 = 4,
        TypeI32 = 5,
        TypeU32 = 6,
        TypeI64 = 7,
        TypeU64 = 8,
        TypeString = 9,
        TypeBool = 10,
        TypeF32 = 11,
        TypeF64 = 12,
        TypeByteArray = 13,
        /// <summary>
        /// Most names on this line repeat a base value, such as ECAT_INT32, INTEGER32 and
        /// ECAT_TYPE_S32, which all equal TypeI32 (5). A value read back may print under any of its
        /// names.
        /// </summary>
        ECAT_TYPE_S8 = TypeI8, ECAT_TYPE_U8 = TypeU8, ECAT_TYPE_S16 = TypeI16, ECAT_TYPE_U16 = TypeU16, ECAT_TYPE_S32 = TypeI32, ECAT_TYPE_U32 = TypeU32, ECAT_TYPE_S64 = TypeI64, ECAT_TYPE_U64 = TypeU64, ECAT_TYPE_BOOLEAN = TypeBool, ECAT_TYPE_REAL32 = TypeF32, ECAT_TYPE_REAL64 = TypeF64, ECAT_TYPE_NULL = 0, ECAT_INT8 = TypeI8, ECAT_UINT8 = TypeU8, ECAT_INT16 = TypeI16, ECAT_UINT16 = TypeU16, ECAT_INT32 = TypeI32, ECAT_UINT32 = TypeU32, ECAT_INT64 = TypeI64, ECAT_UINT64 = TypeU64, ECAT_BOOL = TypeBool, ECAT_FLOAT32 = TypeF32, ECAT_FLOAT64 = TypeF64, ECAT_VISIBLESTRING = TypeString, INTEGER8 = TypeI8, UNSIGNED8 = TypeU8, INTEGER16 = TypeI16, UNSIGNED16 = TypeU16, INTEGER32 = TypeI32, UNSIGNED32 = TypeU32, BIT1 = TypeBool, VString8 = TypeString, UDT = TypeByteArray, INTEGER24 = 14, UNSIGNED24 = 15, VUnicode8 = 16, // names the callers use
    }

    /// <summary>
    /// One UInt32 followed by two UInt16 fields gives 8 bytes with no padding. The U4 and U2
    /// attributes fix those widths.
    /// </summary>
    public struct ECAT_CALLBACK_PAR
    {
       [MarshalAs(UnmanagedType.U4)]
       public UInt32 SlaveID;
       [MarshalAs(UnmanagedType.U2)]
       public UInt16 State;
       [MarshalAs(UnmanagedType.U2)]
       public UInt16 AL_Status;
    }

    public enum ECAT_ID_TYPE : Int32
    {
        SUBDEVICE_ID = 0x0,
        SUBDEVICE_POS = 0x1,
    }

    public enum ERCIOEnable : UInt32
    {
        ERC_ERRMIO_DISABLE = 0x0,
        ERC_ERRMIO_ENABLE = 0x1,
    }

    public enum ERCLogic : UInt32
    {
        ERC_ACT_LOW = 0x0,
        ERC_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    public enum ERCMap : UInt32
    {
        AX_ERC_EN_MODE = 0x1,
        AX_ERC_LOGIC = 0x2,
        AX_ERC_ON_TIME = 0x4,
        AX_ERC_OFF_TIME = 0x8,
    }

    public enum ERCModeEnable : UInt32
    {
        ERC_ON_DISABLE = 0x0,
        ERC_ON_HOME = 0x1,
        ERC_ON_MIO = 0x2,
        ERC_ON_HOME_MIO = 0x3,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 4, // names the callers use
    }

    public enum ERCOffTime : UInt32
    {
        ERC_OFF_0US = 0x0,
        ERC_OFF_12US = 0x1,
        ERC_OFF_1600US = 0x2,
        ERC_OFF_104MS = 0x3,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 4, // names the callers use
    }

    public enum ERCOnTime : UInt32
    {
        ERC_ON_12US = 0x0,
        ERC_ON_102US = 0x1,
        ERC_ON_409US = 0x2,
        ERC_ON_1600US = 0x3,
        ERC_ON_13MS = 0x4,
        ERC_ON_52MS = 0x5,
        ERC_ON_104MS = 0x6,
        ERC_ON_LEVEL = 0x7,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 8, // names the callers use
    }

    /// <summary>
    /// The UInt64 comes first, so the five UInt32 fields start at 8 and end at 28. The struct's
    /// eight-byte alignment pads its marshaled size up to the next multiple of 8.
    /// </summary>
    public struct ERROR
    {
        [MarshalAs(UnmanagedType.U8)]
        public UInt64 Microseconds;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ObjectType;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ObjectID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ErrorCode;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 AxisState;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 AxisIOState;
    }

    /// <summary>
    /// The ERROR is embedded by value, so its fields and padding come first, followed by the
    /// 64-byte ANSI FunctionName and then Line.
    /// </summary>
    public struct ERROR_DEBUG
    {
        public ERROR public_error;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String FunctionName;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Line;
    }

    /// <summary>
    /// Each delegate field marshals as a native function pointer. The pointer does not keep the
    /// delegate alive, so the caller must hold a reference to every assigned delegate for as long
    /// as native code may call it.
    /// </summary>
    public struct EVENT_FUNC
    {
        public ptrRegCallBack Disable_Motion_Event;
        public ptrRegCallBack Ax_Motion_Done;
        public ptrRegCallBack Ax_Compared;
        public ptrRegCallBack Ax_Latched;
        public ptrRegCallBack Ax_Error;
        public ptrRegCallBack Ax_VHStart;
        public ptrRegCallBack Ax_VHEnd;
        public ptrRegCallBack Ax_LatchBuffer_Done;
        public ptrRegCallBack Gp_Motion_Done;
        public ptrRegCallBack Gp_VHStart;
        public ptrRegCallBack Gp_VHEnd;
    }

    public enum EXT_DRIVE_MODE : int
    {
        JOG_STOP_MODE = 0x0,    //Jog off on servo stop
        JOG_MODE = 0x1,        //JOG mode
        MPG_MODE = 0x2,        //MPG mode
    }

    public enum EZLogic : UInt32
    {
        EZ_ACT_LOW = 0x0,
        EZ_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
        Unknown = 2, // names the callers use
    }

    /// <summary>
    /// Unlike most logic enums here, this one has no Unknown member, only the two levels and
    /// NOT_SUPPORT.
    /// </summary>
    public enum EmgLogic : UInt32
    {
        EMG_ACT_LOW = 0x0,
        EMG_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0xFFFF,
    }

    public enum EncoderCmpOutLogic : Int32
    {
        CMP_Normal_Open = 0x0,
        CMP_Normal_Close = 0x1,
    }

    /// <summary>
    /// Values 0x0 to 0x8 are placeholders named Reverve. The Description attributes give display
    /// text that can be read through reflection, and the underscore prefix lets member names that
    /// start with a digit compile.
    /// </summary>
    public enum EncoderCmpOutWidth : Int32
    {
        [System.ComponentModel.Description("Reverve0")]
        Reverve0 = 0x0,
        [System.ComponentModel.Description("Reverve1")]
        Reverve1 = 0x1,
        [System.ComponentModel.Description("Reverve2")]
        Reverve2 = 0x2,
        [System.ComponentModel.Description("Reverve3")]
        Reverve3 = 0x3,
        [System.ComponentModel.Description("Reverve4")]
        Reverve4 = 0x4,
        [System.ComponentModel.Description("Reverve5")]
        Reverve5 = 0x5,
        [System.ComponentModel.Description("Reverve6")]
        Reverve6 = 0x6,
        [System.ComponentModel.Description("Reverve7")]
        Reverve7 = 0x7,
        [System.ComponentModel.Description("Reverve8")]
        Reverve8 = 0x8,
        /// <summary>
        /// From 0x9 upward, each step roughly doubles the width in its description: 0x9 is 10.2us,
        /// 0xA is 20.5us, and so on up to 0x17 at 168ms.
        /// </summary>
        [System.ComponentModel.Description("10.2us")]
        _10_2us = 0x9,
        [System.ComponentModel.Description("20.5us")]
        _20_5us = 0xA,
        [System.ComponentModel.Description("41.0us")]
        _41_0us = 0xB,
        [System.ComponentModel.Description("81.9us")]
        _81_9us = 0xC,
        [System.ComponentModel.Description("164us")]
        _164us = 0xD,
        [System.ComponentModel.Description("328us")]
        _328us = 0xE,
        [System.ComponentModel.Description("655us")]
        _655us = 0xF,
        [System.ComponentModel.Description("1.31ms")]
        _1_31ms = 0x10,
        [System.ComponentModel.Description("2.62ms")]
        _2_62ms = 0x11,
        [System.ComponentModel.Description("5.24ms")]
        _5_24ms = 0x12,
        [System.ComponentModel.Description("10.5ms")]
        _10_5ms = 0x13,
        [System.ComponentModel.Description("21.0ms")]
        _21_0ms = 0x14,
        [System.ComponentModel.Description("41.9ms")]
        _41_9ms = 0x15,
        [System.ComponentModel.Description("83.9ms")]
        _83_9ms = 0x16,
        [System.ComponentModel.Description("168ms")]
        _168ms = 0x17,
    }

    /// <summary>
    /// DIR_POSITIVE is zero, so a zeroed field selects the positive direction.
    /// </summary>
    public enum EncoderDirectionInverse : Int32
    {
        DIR_POSITIVE = 0x0,
        DIR_NEGATIVE = 0x1,
    }
}
