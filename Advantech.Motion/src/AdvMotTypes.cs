/*
 * Gives names to the numbers that pass between the motion wrapper and the driver: path DO and
 * DI-wait parameter structs, ErrorCode return codes, axis and group state numbers, compare and
 * latch switches, and alias enums whose members take the value of a PropertyID, ECATType or map
 * member. Nothing here holds state or runs logic. A caller casts a member to the uint or ushort a
 * driver call expects, and casts a driver result back to compare it by name. Because most members
 * copy another enum's value, changing that source member changes every alias of it here.
 */
using System;

namespace Advantech.Motion
{
    // Types that the first commit's code names but does not declare, written from their callers.

    // Path DO / DI-wait parameters in caller form; Motion.cs and Motion2.cs pack them into PATH_DO_PRM / PATH_DI_WAIT_PRM.
    public struct PATH_DEV_DO_PRM
    {
        /// <summary>
        /// The three DO structs have the same five fields in the same order and differ only in the
        /// type of PathDO_Prm. None has a constructor, so new PATH_DEV_DO_PRM() leaves MoveMode,
        /// the delay fields and the output time at zero and PathDO_Prm at its default; any field
        /// the caller does not set stays zero.
        /// </summary>
        public UInt32 MoveMode;
        /// <summary>
        /// The mode type is the only difference between the forms: PATH_DO_MODE0 here,
        /// PATH_DO_MODE1 in the sub-device form and PATH_DO_MODE2 in the axis form.
        /// </summary>
        public PATH_DO_MODE0 PathDO_Prm;
        /// <summary>
        /// The delay is an unsigned code here plus a double amount in DO_Delay_Value; nothing in
        /// the struct checks that the two agree.
        /// </summary>
        public UInt32 DO_Delay_Type;
        public double DO_Delay_Value;
        /// <summary>
        /// The output time is its own double, independent of the delay pair above it.
        /// </summary>
        public double DO_Output_Time;
    }

    /// <summary>
    /// Same layout as PATH_DEV_DO_PRM with PATH_DO_MODE1 in place of PATH_DO_MODE0; being a
    /// different struct type, one cannot be assigned to the other and values must be copied field
    /// by field.
    /// </summary>
    public struct PATH_SUBDEVICE_DO_PRM
    {
        public UInt32 MoveMode;
        public PATH_DO_MODE1 PathDO_Prm;
        public UInt32 DO_Delay_Type;
        public double DO_Delay_Value;
        public double DO_Output_Time;
    }

    /// <summary>
    /// Holds PATH_DO_MODE2. Like the other two it is a value type, so passing it to a method copies
    /// it, and changes made by the callee are not seen by the caller unless it goes by ref.
    /// </summary>
    public struct PATH_AX_DO_PRM
    {
        public UInt32 MoveMode;
        public PATH_DO_MODE2 PathDO_Prm;
        public UInt32 DO_Delay_Type;
        public double DO_Delay_Value;
        public double DO_Output_Time;
    }

    /// <summary>
    /// The DI-wait structs follow the DO pattern with three fields: MoveMode, the mode-specific
    /// PathDI_Prm and a double wait time. Only the PathDI_Prm type (PATH_DI_WAIT_MODE0, 1 or 2)
    /// tells the device, sub-device and axis forms apart.
    /// </summary>
    public struct PATH_DEV_DI_WAIT_PRM
    {
        public UInt32 MoveMode;
        public PATH_DI_WAIT_MODE0 PathDI_Prm;
        /// <summary>
        /// A default-constructed struct carries 0.0 here, so a nonzero wait time has to be set
        /// explicitly.
        /// </summary>
        public double DI_Wait_Time;
    }

    /// <summary>
    /// Sub-device form, holding PATH_DI_WAIT_MODE1.
    /// </summary>
    public struct PATH_SUBDEVICE_DI_WAIT_PRM
    {
        public UInt32 MoveMode;
        public PATH_DI_WAIT_MODE1 PathDI_Prm;
        public double DI_Wait_Time;
    }

    /// <summary>
    /// Axis form, holding PATH_DI_WAIT_MODE2.
    /// </summary>
    public struct PATH_AX_DI_WAIT_PRM
    {
        public UInt32 MoveMode;
        public PATH_DI_WAIT_MODE2 PathDI_Prm;
        public double DI_Wait_Time;
    }

    // Function id of an API log record (AMCApiLogHeader.functionId); no member is named by the code.
    public enum AdvCmnAPIFuncID : uint
    {
    }

    // Driver return codes named by the callers. SUCCESS is 0. Values from the code: ERR_NoDefine and ERR_FunctionNotSupport are the
    // two codes Axis.InPositionErcSdSettings.cs tests by number (0x8000000A, 0x80005002) where Axis.LimitSettings.cs tests them by name; Axis.LoadConfig.cs notes the code of
    // each configuration error it returns ({code:N}). The others only need to differ: they are numbered from 0x80020001.
    public enum ErrorCode : uint
    {
        /// <summary>
        /// Three names for 0. They compare equal, so a driver result of 0 matches SUCCESS, Success
        /// and SptErrSucess alike. ToString on that value may print any of the three, so code must
        /// compare values, not printed names.
        /// </summary>
        SUCCESS = 0, Success = SUCCESS, SptErrSucess = SUCCESS,
        /// <summary>
        /// Worked value: mAcm_GetErrorCode(ErrorCode.ERR_NoDefine) returns 0x8000000A, which is
        /// 2147483658 as a uint.
        /// </summary>
        ERR_NoDefine = 0x8000000A,
        /// <summary>
        /// 0x80005002 is 2147504130 as a uint. A result equal to that number matches this name, so
        /// a test by name and a test by number give the same answer.
        /// </summary>
        ERR_FunctionNotSupport = 0x80005002,
        CAM_DO_LIMIT_FAIL = 0x8200003E,
        /// <summary>
        /// Inside the 0x8002 series, 0x8002008A is the one number left unused: ERR_NoDevice holds
        /// 0x80020089, ERR_UndefinedParam holds 0x8002008B, and ERR_NotInitial between them holds
        /// 0x80000005 instead.
        /// </summary>
        CmpEnableInvalid = 0x80020001,
        CmpLeadPulseInvalid = 0x80020002,
        CmpMultiDeviationInvalid = 0x80020003,
        CmpPulseLogicInvalid = 0x80020004,
        CmpPulseModeInvalid = 0x80020005,
        ERR_AXinitialFail = 0x80000093,
        ERR_AxAcc = 0x80000013,
        ERR_AxAlmEnable = 0x80000018,
        ERR_AxAlmLogic = 0x80000019,
        ERR_AxAlmReact = 0x80000067,
        ERR_AxAuxOutEnable = 0x8200000B,
        ERR_AxAuxOutTime = 0x8200000C,
        ERR_AxBacklashComp = 0x80000062,
        ERR_AxBacklashPulse = 0x80000063,
        ERR_AxBacklashVel = 0x82000005,
        ERR_AxCamDOCmpSrc = 0x8200003B,
        ERR_AxCamDODir = 0x8200003D,
        ERR_AxCamDOEnable = 0x82000039,
        ERR_AxCamDOLogic = 0x8200003A,
        ERR_AxCamDOMode = 0x8200003C,
        ERR_AxCmpEnable = 0x8200000E,
        ERR_AxCmpMethod = 0x80000075,
        ERR_AxCmpPulseLogic = 0x80000077,
        ERR_AxCmpPulseMode = 0x80000076,
        ERR_AxCmpPulseWidth = 0x80000078,
        ERR_AxCmpPulseWidthEx = 0x82000024,
        ERR_AxCmpSrc = 0x80000074,
        ERR_AxDec = 0x80000014,
        ERR_AxELEnable = 0x8000001C,
        ERR_AxELLogic = 0x8000001D,
        ERR_AxELReact = 0x8000001E,
        ERR_AxErcLogic = 0x80000059,
        ERR_AxErcModeEnable = 0x8000005C,
        ERR_AxErcOffTime = 0x8000005B,
        ERR_AxErcOnTime = 0x8000005A,
        ERR_AxExtMasterSrc = 0x82000006,
        ERR_AxExtPresetNum = 0x8200000A,
        ERR_AxExtPulseInMode = 0x82000008,
        ERR_AxExtPulseNum = 0x82000009,
        ERR_AxExtSelEnable = 0x82000007,
        ERR_AxEzLogic = 0x80000027,
        ERR_AxGantryMaxDiff = 0x82000037,
        ERR_AxGenDo = 0x8200000D,
        ERR_AxHomeAcc = 0x80000083,
        ERR_AxHomeCrossDistance = 0x82000002,
        ERR_AxHomeDec = 0x80000084,
        ERR_AxHomeExSwitchMode = 0x82000003,
        ERR_AxHomeHighVel = 0x80000082,
        ERR_AxHomeJerk = 0x80000085,
        ERR_AxHomeLowHighVel = 0x80000081,
        ERR_AxHomeReset = 0x80000061,
        ERR_AxIN1StopEnable = 0x82000010,
        ERR_AxIN1StopLogic = 0x82000011,
        ERR_AxIN1StopReact = 0x82000012,
        ERR_AxIN2StopEnable = 0x82000013,
        ERR_AxIN2StopLogic = 0x82000014,
        ERR_AxIN2StopReact = 0x82000015,
        ERR_AxIN4StopEnable = 0x82000016,
        ERR_AxIN4StopLogic = 0x82000017,
        ERR_AxIN4StopReact = 0x82000018,
        ERR_AxIN5StopEnable = 0x82000019,
        ERR_AxIN5StopLogic = 0x8200001A,
        ERR_AxIN5StopReact = 0x8200001B,
        ERR_AxInpEnable = 0x8000001A,
        ERR_AxInpLogic = 0x8000001B,
        ERR_AxJerk = 0x80000015,
        ERR_AxJogAcc = 0x80000088,
        ERR_AxJogDec = 0x80000089,
        ERR_AxJogHighVel = 0x80000087,
        ERR_AxJogJerk = 0x8000008A,
        ERR_AxJogLowHighVel = 0x80000086,
        ERR_AxJogVLTime = 0x82000038,
        ERR_AxKillDec = 0x8000008B,
        ERR_AxLatchBufferAxisID = 0x82000020,
        ERR_AxLatchBufferEdge = 0x82000021,
        ERR_AxLatchBufferEnable = 0x8200001C,
        ERR_AxLatchBufferEventNum = 0x8200001E,
        ERR_AxLatchBufferMindist = 0x8200001D,
        ERR_AxLatchBufferSource = 0x8200001F,
        ERR_AxLatchEnable = 0x8200000F,
        ERR_AxLatchLogic = 0x80000068,
        ERR_AxLowHighVel = 0x80000011,
        ERR_AxMELLogic = 0x82000042,
        ERR_AxMaxAcc = 0x8000000E,
        ERR_AxMaxDec = 0x8000000F,
        ERR_AxMaxJerk = 0x80000010,
        ERR_AxMaxVel = 0x8000000D,
        ERR_AxMelTolEnable = 0x82000027,
        ERR_AxMelTolVal = 0x82000028,
        ERR_AxMultiCmpDeviation = 0x82000043,
        ERR_AxOffsetDistance = 0x82000022,
        ERR_AxOffsetVel = 0x82000023,
        ERR_AxOrgLogic = 0x80000025,
        ERR_AxOrgReact = 0x82000004,
        ERR_AxPELLogic = 0x82000041,
        ERR_AxPPU = 0x82000000,
        ERR_AxPelTolEnable = 0x82000025,
        ERR_AxPelTolVal = 0x82000026,
        ERR_AxPlsInLogic = 0x80000057,
        /// <summary>
        /// This ERR_Ax code is in the 0x8002 series, while its ERR_Ax neighbours carry 0x8000 or
        /// 0x8200 values.
        /// </summary>
        ERR_AxPlsInMode = 0x80020006,
        ERR_AxPlsInSrc = 0x80000058,
        ERR_AxPpuDenominator = 0x82000035,
        ERR_AxPulseInMaxFreq = 0x82000001,
        ERR_AxPulseOutMode = 0x80000017,
        ERR_AxPulseOutReverse = 0x82000036,
        ERR_AxSdEnable = 0x8000005D,
        ERR_AxSdLatch = 0x80000060,
        ERR_AxSdLogic = 0x8000005E,
        ERR_AxSdReact = 0x8000005F,
        ERR_AxSimStartSource = 0x82000040,
        ERR_AxVelHigh = 0x80000012,
        ERR_AxVibrationComp = 0x80000064,
        ERR_AxVirationForwardTime = 0x80000066,
        ERR_AxVirationReverseTime = 0x80000065,
        /// <summary>
        /// Also outside its neighbours' range: 0x80020007, the number right after ERR_AxPlsInMode.
        /// </summary>
        ERR_AxisViolated = 0x80020007,
        ERR_BoardAccessForbidden = 0x80020008,
        ERR_ConfigFile = 0x80020009,
        ERR_ConfigFileNotExist = 0x8002000A,
        ERR_InvalidALMFilter = 0x8002000B,
        ERR_InvalidAcc = 0x8002000C,
        ERR_InvalidAccUnit = 0x8002000D,
        ERR_InvalidAlmState = 0x8002000E,
        ERR_InvalidAlm_Logic = 0x8002000F,
        ERR_InvalidAlm_React = 0x80020010,
        ERR_InvalidAuxOut = 0x80020011,
        ERR_InvalidAuxOutTime = 0x80020012,
        ERR_InvalidBacklashEnable = 0x80020013,
        ERR_InvalidBacklashPulses = 0x80020014,
        ERR_InvalidBacklashVel = 0x80020015,
        ERR_InvalidCamDODir = 0x80020016,
        ERR_InvalidCamDOEnable = 0x80020017,
        ERR_InvalidCamDOLoHiLimit = 0x80020018,
        ERR_InvalidCamDOLogic = 0x80020019,
        ERR_InvalidCamDOMode = 0x8002001A,
        ERR_InvalidCmpDOCmpSrc = 0x8002001B,
        ERR_InvalidCmpEnable = 0x8002001C,
        ERR_InvalidCmpMethod = 0x8002001D,
        ERR_InvalidCmpPulseLogic = 0x8002001E,
        ERR_InvalidCmpPulseOut = 0x8002001F,
        ERR_InvalidCmpPulseWidth = 0x80020020,
        ERR_InvalidCmpPulseWidthEX = 0x80020021,
        ERR_InvalidCmpSrc = 0x80020022,
        ERR_InvalidDec = 0x80020023,
        ERR_InvalidDecSStop = 0x80020024,
        ERR_InvalidDecUnit = 0x80020025,
        ERR_InvalidEZ_Logic = 0x80020026,
        ERR_InvalidEl_Logic = 0x80020027,
        ERR_InvalidEl_React = 0x80020028,
        ERR_InvalidEl_State = 0x80020029,
        ERR_InvalidErcModeEn = 0x8002002A,
        ERR_InvalidErcOffTime = 0x8002002B,
        ERR_InvalidErcOnTime = 0x8002002C,
        ERR_InvalidErc_Logic = 0x8002002D,
        ERR_InvalidExtMasterSrc = 0x8002002E,
        ERR_InvalidExtPresetNum = 0x8002002F,
        ERR_InvalidExtPulseInMode = 0x80020030,
        ERR_InvalidExtPulseNum = 0x80020031,
        ERR_InvalidExtSelEnable = 0x80020032,
        ERR_InvalidGenDo = 0x80020033,
        ERR_InvalidHCRDis = 0x80020034,
        ERR_InvalidHomeAcc = 0x80020035,
        ERR_InvalidHomeDec = 0x80020036,
        ERR_InvalidHomeResetEn = 0x80020037,
        ERR_InvalidHomeSwMode = 0x80020038,
        ERR_InvalidHomeVelHigh = 0x80020039,
        ERR_InvalidHomeVelLow = 0x8002003A,
        ERR_InvalidIN1Filter = 0x8002003B,
        ERR_InvalidIN1_Logic = 0x8002003C,
        ERR_InvalidIN1_React = 0x8002003D,
        ERR_InvalidIN1_State = 0x8002003E,
        ERR_InvalidIN2Filter = 0x8002003F,
        ERR_InvalidIN2_Logic = 0x80020040,
        ERR_InvalidIN2_React = 0x80020041,
        ERR_InvalidIN2_State = 0x80020042,
        ERR_InvalidIN4Filter = 0x80020043,
        ERR_InvalidIN4_Logic = 0x80020044,
        ERR_InvalidIN4_React = 0x80020045,
        ERR_InvalidIN4_State = 0x80020046,
        ERR_InvalidIN5Filter = 0x80020047,
        ERR_InvalidIN5_Logic = 0x80020048,
        ERR_InvalidIN5_React = 0x80020049,
        ERR_InvalidIN5_State = 0x8002004A,
        ERR_InvalidInp_Logic = 0x8002004B,
        ERR_InvalidInp_State = 0x8002004C,
        ERR_InvalidJerk = 0x8002004D,
        ERR_InvalidJerkFactor = 0x8002004E,
        ERR_InvalidJogAcc = 0x8002004F,
        ERR_InvalidJogDec = 0x80020050,
        ERR_InvalidJogJerk = 0x80020051,
        ERR_InvalidJogVLTime = 0x80020052,
        ERR_InvalidJogVelHigh = 0x80020053,
        ERR_InvalidJogVelLow = 0x80020054,
        ERR_InvalidLMTNFilter = 0x80020055,
        ERR_InvalidLMTPFilter = 0x80020056,
        ERR_InvalidLatchBufAxisID = 0x80020057,
        ERR_InvalidLatchBufEdge = 0x80020058,
        ERR_InvalidLatchBufEnable = 0x80020059,
        ERR_InvalidLatchBufEventNum = 0x8002005A,
        ERR_InvalidLatchBufMinDist = 0x8002005B,
        ERR_InvalidLatchBufSource = 0x8002005C,
        ERR_InvalidLatchEnable = 0x8002005D,
        ERR_InvalidLatchLmtr = 0x8002005E,
        ERR_InvalidMaxErrorCnt = 0x8002005F,
        ERR_InvalidMelTolerance = 0x80020060,
        ERR_InvalidMelToleranceState = 0x80020061,
        ERR_InvalidMel_Logic = 0x80020062,
        ERR_InvalidModuleUnit = 0x80020063,
        ERR_InvalidOffsetDist = 0x80020064,
        ERR_InvalidOffsetVel = 0x80020065,
        ERR_InvalidOrgFilter = 0x80020066,
        ERR_InvalidOrg_Logic = 0x80020067,
        ERR_InvalidOrg_React = 0x80020068,
        ERR_InvalidPOutReverse = 0x80020069,
        ERR_InvalidPelTolerance = 0x8002006A,
        ERR_InvalidPelToleranceState = 0x8002006B,
        ERR_InvalidPel_Logic = 0x8002006C,
        ERR_InvalidPulseInLogic = 0x8002006D,
        ERR_InvalidPulseInMaxFreq = 0x8002006E,
        ERR_InvalidPulseInMode = 0x8002006F,
        ERR_InvalidPulseInSource = 0x80020070,
        ERR_InvalidPulseOutMode = 0x80020071,
        ERR_InvalidSD_Latch = 0x80020072,
        ERR_InvalidSD_Logic = 0x80020073,
        ERR_InvalidSD_React = 0x80020074,
        ERR_InvalidSD_State = 0x80020075,
        ERR_InvalidSWMelTolerance = 0x80020076,
        ERR_InvalidSWMelToleranceState = 0x80020077,
        ERR_InvalidSWMel_React = 0x80020078,
        ERR_InvalidSWMel_State = 0x80020079,
        ERR_InvalidSWMel_Val = 0x8002007A,
        ERR_InvalidSWPelTolerance = 0x8002007B,
        ERR_InvalidSWPelToleranceState = 0x8002007C,
        ERR_InvalidSWPel_React = 0x8002007D,
        ERR_InvalidSWPel_State = 0x8002007E,
        ERR_InvalidSWPel_Val = 0x8002007F,
        ERR_InvalidSimSrc = 0x80020080,
        ERR_InvalidSv_On = 0x80020081,
        ERR_InvalidVelHigh = 0x80020082,
        ERR_InvalidVelLow = 0x80020083,
        ERR_InvalidVelMode = 0x80020084,
        ERR_InvalidVelUnit = 0x80020085,
        ERR_InvalidVibraForwardTime = 0x80020086,
        ERR_InvalidVibraReverseTime = 0x80020087,
        ERR_InvalidVibration = 0x80020088,
        ERR_NoDevice = 0x80020089,
        ERR_NotInitial = 0x80000005, // what Axis.SaveConfig.cs returns for the same case (no device yet) that Axis.LoadConfig.cs names ERR_NotInitial
        ERR_UndefinedParam = 0x8002008B,
        ERR_UnknownResource = 0x8002008C,
        ERR_WrongInterfaceType = 0x8002008D,
        ErrorDevNotRegistered = 0x8002008E,
        ErrorPropertyReadOnly = 0x8002008F,
        ErrorUndefinedParameter = 0x80020090,
        ExtPulseInModeInvalid = 0x80020091,
        ExtPulseNumInvalid = 0x80020092,
        InvalidConfigAccess = 0x80020093,
        InvalidDeviceNumber = 0x80020094,
        LatchBufEdgeInvalid = 0x80020095,
        LatchBufMinDistInvalid = 0x80020096,
        LatchEnableInvalid = 0x80020097,
        LatchLogicInvalid = 0x80020098,
        OneDevInvalidCfgAccess = 0x80020099,
        PulseInLogicInvalid = 0x8002009A,
        PulseInMaxFreqInvalid = 0x8002009B,
        PulseInModeInvalid = 0x8002009C,
        ReadPrivateProfileStringErr = 0x8002009D,
        SptErrWarningParameterOutOfRange = 0x8002009E,
        /// <summary>
        /// eMotionNotOpen is 0x8002009F, the highest value in the series, so 0x800200A0 is the
        /// first free number for a new member. Two members sharing a value would make one driver
        /// result match both names.
        /// </summary>
        eMotionNotOpen = 0x8002009F,
    }

    // SDO/PDO/register data type codes (the ECATType values) and their byte lengths, as Motion2.cs pairs them.
    public enum EtherCATType : uint
    {
        /// <summary>
        /// Type members copy the ECATType codes, so (uint)EtherCATType.INT32_TYPE equals
        /// (uint)ECATType.TypeI32, and a code held as one enum can be cast to the other without a
        /// lookup.
        /// </summary>
        INT8_TYPE = ECATType.TypeI8, UINT8_TYPE = ECATType.TypeU8, INT16_TYPE = ECATType.TypeI16, UINT16_TYPE = ECATType.TypeU16,
        INT32_TYPE = ECATType.TypeI32, UINT32_TYPE = ECATType.TypeU32, INT64_TYPE = ECATType.TypeI64, UINT64_TYPE = ECATType.TypeU64,
        CHAR_TYPE = ECATType.TypeString, BOOL_TYPE = ECATType.TypeBool, REAL32_TYPE = ECATType.TypeF32, REAL64_TYPE = ECATType.TypeF64,
        BYTE_ARRAY_TYPE = ECATType.TypeByteArray,
        /// <summary>
        /// The length members share values, with 1, 2, 4 and 8 each appearing several times, so
        /// INT32_TYPE_Length == REAL32_TYPE_Length is true. A switch over EtherCATType cannot list
        /// two of them as separate cases, and ToString of 4 may print any member whose value is 4.
        /// </summary>
        INT8_TYPE_Length = 1, UINT8_TYPE_Length = 1, BOOL_TYPE_Length = 1, INT16_TYPE_Length = 2, UINT16_TYPE_Length = 2,
        INT32_TYPE_Length = 4, UINT32_TYPE_Length = 4, REAL32_TYPE_Length = 4, INT64_TYPE_Length = 8, UINT64_TYPE_Length = 8,
        /// <summary>
        /// CHAR_TYPE_StringLength is 128, the same byte count the string overload of
        /// mAcm_DevReadSDOData in Motion.Acm.cs asks for.
        /// </summary>
        REAL64_TYPE_Length = 8, CHAR_TYPE_StringLength = 128,
    }

    // Axis states as the driver reports them (mAcm_AxGetState), under the names the callers use. Numbered like GroupState
    // (disable, ready, stopping, error stop, then the moving states); FormOperate.cs takes Homing..Synchronous as the moving range.
    public enum AxisState : ushort
    {
        /// <summary>
        /// With no explicit values, each member is its position from 0: STA_AX_DISABLE 0, READY 1,
        /// STOPPING 2, ERROR_STOP 3, HOMING 4 through SYNC_MOT 7, EXT_JOG 8 and EXT_MPG 9. A state
        /// of 5 from mAcm_AxGetState casts to STA_AX_PTP_MOT. Adding, removing or reordering a
        /// member shifts every later number and breaks that cast.
        /// </summary>
        STA_AX_DISABLE, STA_AX_READY, STA_AX_STOPPING, STA_AX_ERROR_STOP, STA_AX_HOMING, STA_AX_PTP_MOT, STA_AX_CONTI_MOT, STA_AX_SYNC_MOT,
        /// <summary>
        /// Positions 10 to 14: AxisStatePause is 10 and AxisStateDiTriggerActive is 14.
        /// </summary>
        STA_AX_EXT_JOG, STA_AX_EXT_MPG, AxisStatePause, AxisStateBusy, AxisStateWaitDiTrigger, AxisStateDiTriggerPTP, AxisStateDiTriggerActive,
        /// <summary>
        /// Positions 15 to 21, ending at STA_AX_MPG_CATCH_UP = 21. A driver value above 21 still
        /// casts to AxisState without error but has no name, so a switch reaches it only through
        /// default and ToString prints the number.
        /// </summary>
        STA_AX_JOG_READY, STA_AX_MPG_MOVE_POS_SP, STA_AX_MPG_MOVE_NEG_SP, STA_AX_MPG_MOVE_POS_HARD, STA_AX_MPG_MOVE_NEG_HARD, STA_AX_MPG_MOVE_TH, STA_AX_MPG_CATCH_UP,
    }

    // Group states as ushort constants (FormOperate.cs compares and switches a ushort state against them).
    public static class GroupStateConstants
    {
        /// <summary>
        /// Constant casts are checked at compile time, so a GroupState value outside 0..65535 stops
        /// the build instead of wrapping. Because these are const ushort rather than enum members,
        /// they can be used directly as case labels in a switch on the ushort that mAcm_GpGetState
        /// writes. Driving and Moving come from two different GroupState members (STA_Gp_Motion and
        /// STA_GP_AX_MOTION).
        /// </summary>
        public const ushort Disable = (ushort)GroupState.STA_Gp_Disable, Ready = (ushort)GroupState.STA_Gp_Ready, Stopping = (ushort)GroupState.STA_Gp_Stopping,
            ErrorStop = (ushort)GroupState.STA_Gp_ErrorStop, Driving = (ushort)GroupState.STA_Gp_Motion, Moving = (ushort)GroupState.STA_GP_AX_MOTION,
            ContiInterpolation = (ushort)GroupState.STA_GP_Pathing, Paused = (ushort)GroupState.STA_GP_PAUSE, Busy = (ushort)GroupState.STA_GP_BUSY;
    }

    // Compare / latch / link switches of mAcm_DevEnableCmp, mAcm_DevEnableCmpFIFO, mAcm_DevEnableLTC and mAcm_DevLtcLinkCmp.
    public enum DEVCMPSTATE : ushort { DISABLE = 0, ENABLE_PROG = 1 }
    /// <summary>
    /// Only ENABLE = 1 is named. The Enable parameter of mAcm_DevEnableCmpFIFO is a ushort, so
    /// callers pass (ushort)DEVCMPFIFOENABLE.ENABLE, which is 1.
    /// </summary>
    public enum DEVCMPFIFOENABLE : ushort { ENABLE = 1 }
    /// <summary>
    /// DISABLE 0 and CMP_MON 1, passed as the ushort Enable of mAcm_DevEnableLTC.
    /// </summary>
    public enum DEVLTCSTATE : ushort { DISABLE = 0, CMP_MON = 1 }
    /// <summary>
    /// LINK_CMP_DIS 0 and LINK_CMP_EN 1, passed as the ushort LinkFunc of mAcm_DevLtcLinkCmp.
    /// </summary>
    public enum LTCCMPLINKFUNC : ushort { LINK_CMP_DIS = 0, LINK_CMP_EN = 1 }

    // Property ids and feature bits under the names the callers use; each equals the PropertyID member or map bit of the same meaning.
    public enum ParamID : uint
    {
        /// <summary>
        /// Cast to uint, each member is the id of its PropertyID partner:
        /// (uint)ParamID.PT_AxisHardPositiveLimitLogic equals (uint)PropertyID.CFG_AxPelLogic.
        /// Property calls taking a uint id therefore reach the same driver property by either name.
        /// The partner, not the wording of the alias, decides which property is touched.
        /// </summary>
        PT_AxisHardwareLimitEimit = PropertyID.CFG_AxElLogic, PT_AxisHardPositiveLimitLogic = PropertyID.CFG_AxPelLogic, PT_AxisHardNegativeLimitLogic = PropertyID.CFG_AxMelLogic,
        /// <summary>
        /// PT_AxisEnableHardwareLimit and PT_AxisHardwareLimitTolerance pair with the
        /// CFG_AxPelTolerance ids, and the two negative-limit names on the next line pair with the
        /// CFG_AxMelTolerance ids.
        /// </summary>
        PT_AxisHardwareLimitAction = PropertyID.CFG_AxElReact, PT_AxisEnableHardwareLimit = PropertyID.CFG_AxPelToleranceEnable, PT_AxisHardwareLimitTolerance = PropertyID.CFG_AxPelToleranceValue,
        PT_AxisEnableHardNegativeLimit = PropertyID.CFG_AxMelToleranceEnable, PT_AxisHardNegativeLimitTolerance = PropertyID.CFG_AxMelToleranceValue,
        PT_AxisEnableSoftwarePositiveLimit = PropertyID.CFG_AxSwPelEnable, PT_AxisEnableSoftwareNegativeLimit = PropertyID.CFG_AxSwMelEnable,
        /// <summary>
        /// Software limit values map to CFG_AxSwPelValue and CFG_AxSwMelValue; the reactions on the
        /// next line map to CFG_AxSwPelReact and CFG_AxSwMelReact.
        /// </summary>
        PT_AxisSoftwarePositiveLimit = PropertyID.CFG_AxSwPelValue, PT_AxisSoftwareNegativeLimit = PropertyID.CFG_AxSwMelValue,
        PT_AxisSoftwarePositiveLimitAction = PropertyID.CFG_AxSwPelReact, PT_AxisSoftwareNegativeLimitAction = PropertyID.CFG_AxSwMelReact,
    }

    public enum PropID : uint
    {
        /// <summary>
        /// FEATURE_DI_FILTER_TIME_MAP holds an FT_ (feature map) id, while every other member holds
        /// a CFG_ id, so this enum mixes a map to read with settings to write.
        /// </summary>
        FEATURE_DI_FILTER_TIME_MAP = PropertyID.FT_AxDIFilterMap, PAR_ModuleRange = PropertyID.CFG_AxModuleRange, PAR_PulseInMaxFreq = PropertyID.CFG_AxPulseInMaxFreq,
        PAR_SimStartSource = PropertyID.CFG_AxSimStartSource, PAR_CamDOCmpSrc = PropertyID.CFG_AxCamDOCmpSrc, PAR_CamDODir = PropertyID.CFG_AxCamDODir,
        PAR_CamDOHiLimit = PropertyID.CFG_AxCamDOHiLimit, PAR_CamDOMode = PropertyID.CFG_AxCamDOMode, PAR_ALMFilterTime = PropertyID.CFG_AxALMFilterTime,
        PAR_LMTPFilterTime = PropertyID.CFG_AxLMTPFilterTime, PAR_LMTNFilterTime = PropertyID.CFG_AxLMTNFilterTime, PAR_IN1FilterTime = PropertyID.CFG_AxIN1FilterTime,
        PAR_IN2FilterTime = PropertyID.CFG_AxIN2FilterTime, PAR_ORGFilterTime = PropertyID.CFG_AxORGFilterTime,
    }

    public enum MotionDeviceProperties : uint
    {
        /// <summary>
        /// Covers the axis in-position, ERC, reset and SD settings and the hardware-limit enables.
        /// DEVPROPF_SDMode maps to CFG_AxSdReact and DEVPROPF_HwLimitMode maps to CFG_AxElEnable.
        /// </summary>
        DEVPROPF_InPositionEnable = PropertyID.CFG_AxInpEnable, DEVPROPF_InPositionLogic = PropertyID.CFG_AxInpLogic, DEVPROPF_ERCLogic = PropertyID.CFG_AxErcLogic,
        DEVPROPF_ERCOnTime = PropertyID.CFG_AxErcOnTime, DEVPROPF_ERCOffTime = PropertyID.CFG_AxErcOffTime, DEVPROPF_ERCEnableMode = PropertyID.CFG_AxErcEnableMode,
        DEVPROPF_ResetLogic = PropertyID.CFG_AxRstLogic, DEVPROPF_SDEnable = PropertyID.CFG_AxSdEnable, DEVPROPF_SDLogic = PropertyID.CFG_AxSdLogic,
        DEVPROPF_SDMode = PropertyID.CFG_AxSdReact, DEVPROPF_SDLatch = PropertyID.CFG_AxSdLatch, DEVPROPF_HwLimitMode = PropertyID.CFG_AxElEnable,
        DEVPROPF_HwPositiveLimitMode = PropertyID.CFG_AxPelEnable, DEVPROPF_HwNegativeLimitMode = PropertyID.CFG_AxMelEnable,
    }

    public enum ChannelProperty : uint
    {
        /// <summary>
        /// These are CFG_CH_ ids. mAcm_GetChannelProperty and mAcm_SetChannelProperty take such an
        /// id together with a separate ChannelID.
        /// </summary>
        CH_PlsInMode = PropertyID.CFG_CH_DaqCntPulseInMode, CH_PlsInLogic = PropertyID.CFG_CH_DaqCntPulseInLogic, CH_PlsInMaxFreq = PropertyID.CFG_CH_DaqCntPulseInMaxFreq,
        CH_ExtPulseInMode = PropertyID.CFG_CH_DaqCntExtPulseInMode, CH_ExtDrvPlsOutput = PropertyID.CFG_CH_DaqCntExtPulseNum, CH_CmpDO = PropertyID.CFG_CH_DaqCmpDoEnable,
        CH_DO_Pls_Mode = PropertyID.CFG_CH_DaqCmpDoOutputMode, CH_DO_Pls_LogicV = PropertyID.CFG_CH_DaqCmpDoLogic, CH_DO_Pls_Width = PropertyID.CFG_CH_DaqCmpDoPulseWidth,
        CH_DO_Pls_Link = PropertyID.CFG_CH_DaqCmpDoLinkPulseIn, CH_MultiCmpDeviation = PropertyID.CFG_CH_DaqCntMultiCmpDeviation, CH_LIO_LatchLogic = PropertyID.CFG_CH_DaqCntLatchLogic,
        CH_LatchEnable = PropertyID.CFG_CH_DaqCntLatchEnable, CH_LatchBufMinDist = PropertyID.CFG_CH_DaqCntLatchMinDist, CH_LatchBufEdge = PropertyID.CFG_CH_DaqCntLatchEdge,
    }

    public enum DeviceProperty : uint
    {
        /// <summary>
        /// Device feature-map ids; each alias has the same name as its PropertyID member.
        /// </summary>
        FT_DevPulseInMap = PropertyID.FT_DevPulseInMap, FT_DevPulseInModeMap = PropertyID.FT_DevPulseInModeMap, FT_DevCompareMap = PropertyID.FT_DevCompareMap,
        FT_DevLatchMap = PropertyID.FT_DevLatchMap, FT_DevExtDriveMap = PropertyID.FT_DevExtDriveMap,
    }

    // Ring 0 (motion) and ring 1 (I/O) forms of the EtherCAT master properties.
    public enum IOU32Property : uint
    {
        /// <summary>
        /// In each pair, the suffix 1 member maps to a CFG_DevMotion id and the suffix 2 member to
        /// the matching CFG_DevIo (or CFG_DevIO) id.
        /// </summary>
        IO_RT_SHIFT_TIME1 = PropertyID.CFG_DevMotionMasterShiftTime, IO_RT_SHIFT_TIME2 = PropertyID.CFG_DevIoMasterShiftTime,
        IO_MASTER_WARN_THRESHOLD_CNT1 = PropertyID.CFG_DevMotionWarnThreshold, IO_MASTER_WARN_THRESHOLD_CNT2 = PropertyID.CFG_DevIoWarnThreshold,
        IO_LOST_FRAME_THRESHOLD_CNT1 = PropertyID.CFG_DevMotionLostFrameThreshold, IO_LOST_FRAME_THRESHOLD_CNT2 = PropertyID.CFG_DevIOLostFrameThreshold,
        IO_DISCONNECT_EVENT_EN_CNT1 = PropertyID.CFG_DevMotionDisconnectFlag, IO_DISCONNECT_EVENT_EN_CNT2 = PropertyID.CFG_DevIoDisconnectFlag,
    }

    public enum PropertyIDEx : uint
    {
        /// <summary>
        /// CAT_R1_MasterLostFrameWarnThreshold has the same value as
        /// IOU32Property.IO_MASTER_WARN_THRESHOLD_CNT2; both are CFG_DevIoWarnThreshold.
        /// </summary>
        CAT_R1_AcsIntrCycleTime = PropertyID.CFG_IoCycleTime, CAT_R1_MasterLostFrameWarnThreshold = PropertyID.CFG_DevIoWarnThreshold,
    }

    // PLC-to-scan command mailbox of ring 0 and ring 1 (mAcm_DevRead/WriteMailBox).
    public enum IOMailBoxGroup : ushort { PLC_TO_SCAN_CMD_MB1 = 0, PLC_TO_SCAN_CMD_MB2 = 1 }

    public enum FeatureBit : uint
    {
        /// <summary>
        /// The members come from five map enums (backlash, compare, external drive, latch and CAM
        /// DO). A bit is only meaningful when tested against a word of the map it came from.
        /// </summary>
        FB_BACKLASH_VEL = BackLashMap.AX_BKSH_VEL, FB_COMPARE_ENABLE = CompareMap.AX_CMP_EN, FB_EXT_PULSE_IN_MODE = ExtDriveMap.AX_EXT_PULSE_IN_MODE,
        FB_LATCH_ENABLE = LatchMap.AX_LATCH_EN, FB_LATCH_LOGIC = LatchMap.AX_LATCH_LOGIC, FB_LATCH_BUF_ENABLE = LatchMap.AX_LATCH_BUF_EN,
        FB_LATCH_BUF_MIN_DIST = LatchMap.AX_LATCH_BUF_MINDST, FB_LATCH_BUF_EVENT_NUM = LatchMap.AX_LATCH_BUF_EVTNUM, FB_LATCH_BUF_SOURCE = LatchMap.AX_LATCH_BUF_SRC,
        FB_LATCH_BUF_AXIS_ID = LatchMap.AX_LATCH_BUF_AXID, FB_LATCH_BUF_EDGE = LatchMap.AX_LATCH_BUF_EDGE, FB_CAM_DO_ENABLE = CamDOMap.AX_CAMDO_EN,
        FB_CAM_DO_LOGIC = CamDOMap.AX_CAMDO_LOGIC, FB_CAM_DO_LO_LIMIT = CamDOMap.AX_CAMDO_LOW_LIMIT,
    }

    public enum CardFeature : uint
    {
        /// <summary>
        /// FEATURE_DI_LMT_FILTER takes the positive-limit bit AX_LMTP_FILTER_TIME, and no member
        /// here holds the negative-limit bit. FEATURE_PULSE_IN_FILTER has the same value as
        /// SystemPulseInMap.PlsInMaxFreq (AX_PI_MAX_FREQ).
        /// </summary>
        FEATURE_CAMDO_HILIMIT = CamDOMap.AX_CAMDO_HIGH_LIMIT, FEATURE_CAMDO_MODE = CamDOMap.AX_CAMDO_MODE, FEATURE_CAMDO_DIR = CamDOMap.AX_CAMDO_DIR,
        FEATURE_CAMDO_CMPSRC = CamDOMap.AX_CAMDO_CMP_SRC, FEATURE_PULSE_IN_FILTER = PulseInMap.AX_PI_MAX_FREQ, FEATURE_DI_ALM_FILTER = DIFilterTimeMap.AX_ALM_FILTER_TIME,
        FEATURE_DI_LMT_FILTER = DIFilterTimeMap.AX_LMTP_FILTER_TIME, FEATURE_DI_IN1_FILTER = DIFilterTimeMap.AX_IN1_FILTER_TIME, FEATURE_DI_IN2_FILTER = DIFilterTimeMap.AX_IN2_FILTER_TIME,
        FEATURE_DI_ORG_FILTER = DIFilterTimeMap.AX_ORG_FILTER_TIME,
    }

    /// <summary>
    /// ErcMap here and ERCMap, its source, are two distinct types whose names differ only in letter
    /// case.
    /// </summary>
    public enum ErcMap : uint { ERCOutputEnableControl = ERCMap.AX_ERC_EN_MODE, ERCOutputLogicControl = ERCMap.AX_ERC_LOGIC, ERCOutputOntimeControl = ERCMap.AX_ERC_ON_TIME, ERCOutputOfftimeControl = ERCMap.AX_ERC_OFF_TIME }
    /// <summary>
    /// Also distinct types: SDMap here and SdMap, its source.
    /// </summary>
    public enum SDMap : uint { SDEnableControl = SdMap.AX_SD_EN, SDLogicControl = SdMap.AX_SD_LOGIC, SDReactModeControl = SdMap.AX_SD_REACT, SDLatchControl = SdMap.AX_SD_LATCH }
    /// <summary>
    /// The in-position enable and logic bits of InPositionMap.
    /// </summary>
    public enum InPositionMapItem : uint { InPositionEnableControl = InPositionMap.AX_INP_EN, InPositionLogicControl = InPositionMap.AX_INP_LOGIC }
    /// <summary>
    /// All five members come from HomeMap. AdvMotAPI.EnumDeviceHomeMap.EzaOffsetActionSel has the
    /// same value as FT_HomeOffsetFlag.
    /// </summary>
    public enum HomeFlags : uint { FT_HomeORGLogicFlag = HomeMap.AX_HM_ORG_LOGIC, FT_HomeEZLogicFlag = HomeMap.AX_HM_EZ_LOGIC, FT_HomeResetFlag = HomeMap.AX_HM_RESET_ENABLE, FT_HomeORGReactFlag = HomeMap.AX_HM_ORG_REACT, FT_HomeOffsetFlag = HomeMap.AX_HM_OFFSET }
    /// <summary>
    /// Backlash enable and value bits; the velocity bit is FeatureBit.FB_BACKLASH_VEL.
    /// </summary>
    public enum BacklashFlags : uint { FT_BacklashEnableFlag = BackLashMap.AX_BKSH_EN, FT_BacklashPulsesFlag = BackLashMap.AX_BKSH_VALUE }
    /// <summary>
    /// The IN5 enable, logic and react bits of IN5Map.
    /// </summary>
    public enum IN5StopFlags : uint { FT_IN5EnableFlag = IN5Map.AX_IN5_EN, FT_IN5LogicFlag = IN5Map.AX_IN5_LOGIC, FT_IN5ReactFlag = IN5Map.AX_IN5_REACT }
    /// <summary>
    /// The vibration enable and reverse-value bits of VibrationMap.
    /// </summary>
    public enum VibrationFlags : uint { FT_VibrationEnableFlag = VibrationMap.AX_VIBRA_EN, FT_VibrationReverseTimeFlag = VibrationMap.AX_VIBRA_REV_VALUE }

    // Device-level (counter channel) feature maps; their bits are laid out as the axis maps of the same function.
    public enum SystemPulseInMap : uint { PlsInMethod = PulseInMap.AX_PI_MODE, PlsInLogic = PulseInMap.AX_PI_LOGIC, PlsInMaxFreq = PulseInMap.AX_PI_MAX_FREQ }
    /// <summary>
    /// CmpArea takes AX_CMP_EN, the same value as FeatureBit.FB_COMPARE_ENABLE.
    /// </summary>
    public enum SystemCompareMap : uint { CmpArea = CompareMap.AX_CMP_EN, CmpPluseLogic = CompareMap.AX_CMP_LOGIC, CmpPluseMode = CompareMap.AX_CMP_PULSE_MODE, CmpPluseWidth = CompareMap.AX_CMP_PULSE_WIDTH }
    /// <summary>
    /// PhaseAx4 has the value of FeatureBit.FB_EXT_PULSE_IN_MODE.
    /// </summary>
    public enum SystemExtDriveMap : uint { PhaseAx4 = ExtDriveMap.AX_EXT_PULSE_IN_MODE, HandWheel = ExtDriveMap.AX_EXT_PULSE_Num }
    /// <summary>
    /// Latch and LatchLogic equal FeatureBit.FB_LATCH_ENABLE and FB_LATCH_LOGIC; LatchBuffer and
    /// LatchTriggerMethod equal FB_LATCH_BUF_ENABLE and FB_LATCH_BUF_EDGE.
    /// </summary>
    public enum SystemLatchMap : uint { Latch = LatchMap.AX_LATCH_EN, LatchLogic = LatchMap.AX_LATCH_LOGIC, LatchBuffer = LatchMap.AX_LATCH_BUF_EN, LatchTriggerMethod = LatchMap.AX_LATCH_BUF_EDGE }
}

// Axis.LoadConfig.cs of the component library names these two maps through `using AdvMotAPI;`.
namespace AdvMotAPI
{
    using Advantech.Motion;

    /// <summary>
    /// PEL and MEL take the positive and negative logic bits of HLmtMap. The using directive above
    /// lets these initialisers name HLmtMap without qualification.
    /// </summary>
    public enum EnumDeviceHELMap : uint { PEL = HLmtMap.Ax_EL_PELLOGIC, MEL = HLmtMap.Ax_EL_MELLOGIC }
    public enum EnumDeviceHomeMap : uint { EzaOffsetActionSel = HomeMap.AX_HM_OFFSET }
}
