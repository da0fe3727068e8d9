/*
 * Defines a single uint-backed enumeration of numeric property identifiers, grouped into device,
 * axis, group, robot and channel areas, each split into feature (FT_), parameter (PAR_) and
 * configuration (CFG_) tables. A few base members such as FT_Dev_ID, CFG_Ax_ID or CFG_CH_ID anchor
 * each table, and the other members add a fixed offset to a base at compile time, so changing a
 * base initializer shifts every member built on it. The final members add further names for values
 * that already exist. The type holds only constants, with no methods or state.
 */
using System;
using System.Security;

namespace Advantech.Motion
{
   /// <summary>
   /// Motion property enumerator.
   /// </summary>
   public enum PropertyID:uint
   {
#region device level 0 --- 200

      /// <summary>
      /// 0  // READ    // Device Motion-Module-Type Table for FT_Dev_ID
      /// </summary>
      FT_Dev_ID = 0,
      /// <summary>
      /// 101  // READ/WRITE  // Dev PARAMETER AREA ID Table (R/W)
      /// </summary>
      PAR_Dev_ID = 101,
      /// <summary>
      /// 201  // READ/WRITE  // Dev CONFIGURATION AREA ID Table (R/W)
      /// </summary>
      CFG_Dev_ID = 201,
      /// <summary>
      /// 301  // READ  // Ax FEATURE AREA ID Table (R)
      /// </summary>
      FT_Ax_ID   = 301,
      /// <summary>
      /// 401  // READ/WRITE  // Ax PARAMETER AREA ID Table (R/W)
      /// </summary>
      PAR_Ax_ID = 401,
      /// <summary>
      /// 501  // READ/WRITE  // Ax CONFIGURATION AREA ID Table (R/W)
      /// </summary>
      CFG_Ax_ID = 501,
      /// <summary>
      /// 601  // READ  // Gp FEATURE AREA ID Table (R)
      /// </summary>
      FT_Gp_ID = 601,
      /// <summary>
      /// 701  // READ/WRITE  // Gp PARAMETER AREA ID Table (R/W)
      /// </summary>
      PAR_Gp_ID = 701,
      /// <summary>
      /// 801  // Group CONFIG AREA ID
      /// </summary>
      CFG_Gp_ID = 801,
      /// <summary>
      /// 1000  // READ/WRITE   // Robot PARAMETER AREA ID Table
      /// </summary>
      PAR_RB_ID = 1000,
      /// <summary>
      /// 1200  // READ/WRITE   // Robot Config Area Table
      /// </summary>
      CFG_RB_ID = 1200,
      /// <summary>
      /// 1300  // READ/WRITE  // CH FEATURE AREA ID Table (R)
      /// </summary>
      FT_CH_ID    = 1300,
      /// <summary>
      /// 1400  // READ/WRITE  // CH PARAMETER AREA ID Table (R/W)
      /// </summary>
      PAR_CH_ID = 1400,
      /// <summary>
      /// 1500  // READ/WRITE  // CH CONFIG AREA ID Table (R/W)
      /// </summary>
      CFG_CH_ID = 1500,
#endregion

#region Device function map flags
      /// <summary>
      /// FT_DevIpoTypeMap is FT_Dev_ID + 0, which is 0, so the enum has two names for the value 0.
      /// Converting that value back to text may produce either name. Because the base is 0, every
      /// device feature member's value equals its offset; for example, FT_DevVersion is 11.
      /// </summary>
      FT_DevIpoTypeMap = FT_Dev_ID + 0,
      FT_DevAxesCount = FT_Dev_ID + 1,
      FT_DevFunctionMap = FT_Dev_ID + 2,
      FT_DevOverflowCntr = FT_Dev_ID + 3,
      /// <summary>
      /// The _R0 and _R1 members sit on adjacent offsets, 4 and 5. The configuration area repeats
      /// this pattern at offsets 31 to 40, where each _R0 value is followed directly by its _R1
      /// partner.
      /// </summary>
      FT_MasCyclicCnt_R0 = FT_Dev_ID + 4,
      FT_MasCyclicCnt_R1 = FT_Dev_ID + 5,
      FT_DevMDAQTypeMap = FT_Dev_ID + 6,
      FT_DevMDAQTrigMap = FT_Dev_ID + 7,
      FT_DevMDAQMaxChan = FT_Dev_ID + 8,
      FT_DevMDAQMaxBufCount = FT_Dev_ID + 9,
      FT_DevLTCBufMaxCount = FT_Dev_ID + 10,
      FT_DevVersion = FT_Dev_ID + 11,
      FT_DevEmgMap = FT_Dev_ID + 12,
      FT_DevSupportAxesCount = FT_Dev_ID + 13,
      FT_AresVariableCount = FT_Dev_ID + 14,
      FT_AresSupportProcessCount = FT_Dev_ID + 15,
      FT_ECAT_Version = FT_Dev_ID + 16,
      FT_DevPulseInMap = FT_Dev_ID + 17,
      FT_DevPulseInModeMap = FT_Dev_ID + 18,
      FT_DevCompareMap = FT_Dev_ID + 19,
      FT_DevLatchMap = FT_Dev_ID + 20,
      FT_DevExtDriveMap = FT_Dev_ID + 21,
      /// <summary>
      /// FT_SubVersion at 22 ends the unbroken run from 0 to 22. The DAQ entries that follow
      /// restart at 50, so this enum assigns no value from 23 to 49.
      /// </summary>
      FT_SubVersion = FT_Dev_ID + 22,
#endregion

#region DAQ/MAI function map flags
      /// <summary>
      /// Since FT_Dev_ID is 0, these DAQ feature values are simply 50 to 65, for example
      /// FT_DaqDiMaxChan = 50. The FT_AiMaxDiffChan-style names declared at the end of the enum
      /// reuse these numbers.
      /// </summary>
      FT_DaqDiMaxChan = FT_Dev_ID + 50,
      FT_DaqDoMaxChan = FT_Dev_ID + 51,
      FT_DaqAiRangeMap = FT_Dev_ID + 52,
      FT_DaqAoRangeMap = FT_Dev_ID + 53,
      FT_DaqAiMaxSingleChan = FT_Dev_ID + 54,
      FT_DaqAiMaxDiffChan = FT_Dev_ID + 55,
      FT_DaqAiResolution = FT_Dev_ID + 56,
      FT_DaqAoMaxChan = FT_Dev_ID + 57,
      FT_DaqAoResolution = FT_Dev_ID + 58,
      FT_DaqCntMaxChan = FT_Dev_ID + 59,
      /// <summary>
      /// The filter and delay basic-time entries continue the same run without a gap, from 60 to
      /// 65, even though their names carry Dev rather than Daq.
      /// </summary>
      FT_DevEmgFilterBasicTime = FT_Dev_ID + 60,
      FT_DevDIFilterBasicTime = FT_Dev_ID + 61,
      FT_DevPulseInFilterBasicTime = FT_Dev_ID + 62,
      FT_DevHSDIFilterBasicTime= FT_Dev_ID + 63,
      FT_DevHSDODelayBasicTime= FT_Dev_ID + 64,
      FT_DevHSDOPWMBasicTime = FT_Dev_ID + 65,
#endregion

#region CMP/LTC/RING counter function map flags      
      /// <summary>
      /// These three stand alone at offsets 70, 80 and 90, ten apart, with no values in between. At
      /// 90, FT_DevRingMaxChan is the highest device feature value and stays below PAR_Dev_ID
      /// (101).
      /// </summary>
      FT_DevCmpMaxChan = FT_Dev_ID + 70,
      FT_DevLtcMaxChan = FT_Dev_ID + 80,
      FT_DevRingMaxChan = FT_Dev_ID + 90,
#endregion

#region Device configuration flags
      /// <summary>
      /// CFG_DevBoardID is CFG_Dev_ID + 0, which is 201, so it shares its number with CFG_Dev_ID.
      /// The device configuration offsets that follow run from 0 up to 140, giving 201 to 341.
      /// </summary>
      CFG_DevBoardID = CFG_Dev_ID + 0,
      CFG_DevRingID = CFG_Dev_ID + 1,
      CFG_DevBaseAddress = CFG_Dev_ID + 2,
      CFG_DevInterrupt = CFG_Dev_ID + 3,
      CFG_DevBusNumber = CFG_Dev_ID + 4,
      CFG_DevSlotNumber = CFG_Dev_ID + 5,
      CFG_DevDriverVersion = CFG_Dev_ID + 6,
      CFG_DevDllVersion = CFG_Dev_ID + 7,
      CFG_DevComQualityContiErr = CFG_Dev_ID + 8,
      CFG_DevComQualityErrRate = CFG_Dev_ID + 9,
      CFG_DevComWdgMode = CFG_Dev_ID + 10,
      CFG_DevFwMemory = CFG_Dev_ID + 11,
      CFG_DevEmgReact = CFG_Dev_ID + 12,
      CFG_DevFwVersion = CFG_Dev_ID + 13,
      CFG_DevBelongsTo = CFG_Dev_ID + 14,
      CFG_DevMasterDev = CFG_Dev_ID + 15,
      CFG_DevSlaveDevs = CFG_Dev_ID + 16,
      CFG_DevCPLDVersion = CFG_Dev_ID + 17,
      CFG_DevCPLD_1Version = CFG_Dev_ID + 18,
      CFG_DevEmgLogic = CFG_Dev_ID + 19,
      CFG_DevLatestFwVersion = CFG_Dev_ID + 20,
      CFG_DevEmgFilterTime = CFG_Dev_ID + 21,
      CFG_DevMultiCmpAxisEnable = CFG_Dev_ID + 22,
      CFG_DevMultiCmpOutChannel = CFG_Dev_ID + 23,
      CFG_DevMultiCmpPulseLogic = CFG_Dev_ID + 24,
      CFG_DevMultiCmpPulseWidth = CFG_Dev_ID + 25,
      CFG_DevKillDec = CFG_Dev_ID + 26,
      CFG_DevFuncDiFltSmpRate = CFG_Dev_ID + 27,
      CFG_DevLogMsg = CFG_Dev_ID + 28,
      CFG_DevErrorReact = CFG_Dev_ID + 29,
      CFG_DevCompensateTableEnable = CFG_Dev_ID + 30,
      /// <summary>
      /// This is the paired _R0/_R1 block at offsets 31 to 40. For example, CFG_MasBaudRate_R0 is
      /// 232 and CFG_MasBaudRate_R1 is 233, and each later pair follows the same two-step pattern
      /// up to 241.
      /// </summary>
      CFG_MasBaudRate_R0 = CFG_Dev_ID + 31,
      CFG_MasBaudRate_R1 = CFG_Dev_ID + 32,
      CFG_MasComErrRate_R0 = CFG_Dev_ID + 33,
      CFG_MasComErrRate_R1 = CFG_Dev_ID + 34,
      CFG_MasComContiErr_R0 = CFG_Dev_ID + 35,
      CFG_MasComContiErr_R1 = CFG_Dev_ID + 36,
      CFG_MasIoComContiErr_R0 = CFG_Dev_ID + 37,
      CFG_MasIoComContiErr_R1 = CFG_Dev_ID + 38,
      CFG_MasDataComContiErr_R0 = CFG_Dev_ID + 39,
      CFG_MasDataComContiErr_R1 = CFG_Dev_ID + 40,
      /// <summary>
      /// The offset jumps from 40 to 50 here, so CFG_DaqAiChanType is 251 and 242 to 250 are
      /// unassigned. CFG_AiChanType at the end of the enum is another name for 251.
      /// </summary>
      CFG_DaqAiChanType = CFG_Dev_ID+50,
      CFG_DaqAiRanges = CFG_Dev_ID+51,
      CFG_DaqMaiRanges = CFG_Dev_ID+52,
      /// <summary>
      /// The four _C0 to _C3 members are contiguous, 254 to 257, so the member for suffix n (0 to
      /// 3) equals CFG_DaqAoRanges_C0 + n. An n of 4 would land on CFG_DaqAiGain (258) instead. The
      /// CFG_AoRanges_C0 to _C3 names reuse these four values.
      /// </summary>
      CFG_DaqAoRanges_C0 = CFG_Dev_ID+53,
      CFG_DaqAoRanges_C1 = CFG_Dev_ID+54,
      CFG_DaqAoRanges_C2 = CFG_Dev_ID+55,
      CFG_DaqAoRanges_C3 = CFG_Dev_ID+56,
      CFG_DaqAiGain = CFG_Dev_ID+57,

      /// <summary>
      /// The offset restarts at 60, so CFG_MasCycleTime is 261, leaving 259 and 260 unused.
      /// CAT_AcsIntrCycleTime later names the same 261.
      /// </summary>
      CFG_MasCycleTime = CFG_Dev_ID + 60,
      CFG_IoCycleTime = CFG_Dev_ID + 61,
      CFG_DevMotionMasterShiftTime = CFG_Dev_ID + 62,
      CFG_DevIoMasterShiftTime = CFG_Dev_ID + 63,
      CFG_DevMultiTrigFifoWriteEnable = CFG_Dev_ID + 64,
      CFG_DevMultiTrigPulseMode = CFG_Dev_ID + 65,
      CFG_DevMultiTrigPWMFreq = CFG_Dev_ID + 66,
      CFG_DevMultiTrigPWMDuty = CFG_Dev_ID + 67,
      CFG_DevMultiTrigAutoEmptyEn = CFG_Dev_ID + 68,
      CFG_DevMultiTrigForcePWMCount = CFG_Dev_ID + 69,
      /// <summary>
      /// The motion and IO variants of the lost-frame threshold, disconnect event time and master
      /// shift time each sit on adjacent values: 271/272, 273/274 and 263/264. The
      /// CFG_TOTALLOSTFRAMETHRESHOLD, CFG_DISCONNECTDETECTIONTIME and CFG_SLAVEDEVICESHIFTTIME
      /// names (and their _IO forms) reuse these exact pairs.
      /// </summary>
      CFG_DevMotionLostFrameThreshold = CFG_Dev_ID + 70,
      CFG_DevIOLostFrameThreshold = CFG_Dev_ID + 71,
      CFG_DevMotionDisconnectEventTime = CFG_Dev_ID + 72,
      CFG_DevIoDisconnectEventTime = CFG_Dev_ID + 73,
      CFG_DevConfigurePDOs = CFG_Dev_ID + 74,
      CFG_DevMultiCmpAxisEnableEx = CFG_Dev_ID + 75,
      CFG_DevMultiCmpOutChannelEx = CFG_Dev_ID + 76,
      CFG_DevMotionDisconnectSlave = CFG_Dev_ID + 77,
      CFG_DevIoDisconnectSlave = CFG_Dev_ID + 78,
      /// <summary>
      /// Offset 79 is skipped, so CFG_DevIoDisconnectSlave is 279 and CFG_DevExtEncoderEn is 281.
      /// The external encoder group then fills 281 to 285.
      /// </summary>
      CFG_DevExtEncoderEn = CFG_Dev_ID + 80,
      CFG_DevExtEncoderPPUNum = CFG_Dev_ID + 81,
      CFG_DevExtEncoderPPUDemo = CFG_Dev_ID + 82,
      CFG_DevExtEncoderLogic = CFG_Dev_ID + 83,
      CFG_DevExtEncoderChannel = CFG_Dev_ID + 84,
      /// <summary>
      /// The offset jumps from 84 to 90, so 286 to 290 are unused. CFG_DevMotionWarnThreshold is
      /// 291, the same value later given the name CAT_MasterLostFrameWarnThreshold.
      /// </summary>
      CFG_DevMotionWarnThreshold = CFG_Dev_ID + 90,
      CFG_DevMotionDisconnectFlag = CFG_Dev_ID + 91,
      CFG_DevIoWarnThreshold = CFG_Dev_ID + 92,
      CFG_DevIoDisconnectFlag = CFG_Dev_ID + 93,
      CFG_DevMotionRescanTime = CFG_Dev_ID + 94,
      CFG_DevIoRescanTime = CFG_Dev_ID + 95,
      CFG_DevAresAutoRun = CFG_Dev_ID + 96,
      CFG_DevAresRestart = CFG_Dev_ID + 97,
      /// <summary>
      /// The six process monitor switches are contiguous from 299 to 304, so the member for process
      /// k (0 to 5) is CFG_DevProcess0MonitorEnable + k. The channel table also has a single
      /// CFG_CH_DevProcessMonitorEnable at 1580, which is a separate value.
      /// </summary>
      CFG_DevProcess0MonitorEnable = CFG_Dev_ID + 98,
      CFG_DevProcess1MonitorEnable = CFG_Dev_ID + 99,
      CFG_DevProcess2MonitorEnable = CFG_Dev_ID + 100,
      CFG_DevProcess3MonitorEnable = CFG_Dev_ID + 101,
      CFG_DevProcess4MonitorEnable = CFG_Dev_ID + 102,
      CFG_DevProcess5MonitorEnable = CFG_Dev_ID + 103,
      CFG_DevExtPulseInMode = CFG_Dev_ID + 104,
      CFG_DevSetAxisBatchMode = CFG_Dev_ID + 105,
      CFG_DevEvenTime = CFG_Dev_ID + 106,
      CFG_DevEmgFilterTimeEx = CFG_Dev_ID + 107,
      CFG_DevZAxisCompensateTableEnable = CFG_Dev_ID + 108,
      CFG_DevAutoRecovery = CFG_Dev_ID + 109,
      CFG_DevWaitStableTime = CFG_Dev_ID + 110,
      CFG_DevRecoveryTimeout = CFG_Dev_ID + 111,
      CFG_DevChangeWithPPU = CFG_Dev_ID + 112,
      CFG_DevMotionMeasureTimeEnable = CFG_Dev_ID + 113,
      CFG_DevIoMeasureTimeEnable = CFG_Dev_ID + 114,
      CFG_DevMotionCyclicPercent = CFG_Dev_ID + 115,
      CFG_DevIoCyclicPercent = CFG_Dev_ID + 116,
      CFG_DevMotionCyclicWarnThreshold = CFG_Dev_ID + 117,
      CFG_DevIoCyclicWarnThreshold = CFG_Dev_ID + 118,
      CFG_DevSubSystemID = CFG_Dev_ID + 119,
      /// <summary>
      /// The Modbus settings fill offsets 120 to 136 without gaps, giving 321 to 337. The 485 and
      /// 232 serial settings each follow the same Baud, Parity, DataBit, StopBit order, four apart:
      /// 322 to 325 and 326 to 329.
      /// </summary>
      CFG_ModbusServerID = CFG_Dev_ID + 120,
      CFG_Modbus485Baud = CFG_Dev_ID + 121,
      CFG_Modbus485Parity = CFG_Dev_ID + 122,
      CFG_Modbus485DataBit = CFG_Dev_ID + 123,
      CFG_Modbus485StopBit = CFG_Dev_ID + 124,
      CFG_Modbus232Baud = CFG_Dev_ID + 125,
      CFG_Modbus232Parity = CFG_Dev_ID + 126,
      CFG_Modbus232DataBit = CFG_Dev_ID + 127,
      CFG_Modbus232StopBit = CFG_Dev_ID + 128,
      CFG_ModbusTCPPort = CFG_Dev_ID + 129,
      CFG_ModbusPvarRegMapType = CFG_Dev_ID + 130,
      CFG_ModbusPvarRegMapWordOrder = CFG_Dev_ID + 131,
      CFG_ModbusPvarCoilMapStart = CFG_Dev_ID + 132,
      CFG_ModbusPvarCoilMapCount = CFG_Dev_ID + 133,
      CFG_ModbusPvarRegMapStart = CFG_Dev_ID + 134,
      CFG_ModbusPvarRegMapCount = CFG_Dev_ID + 135,
      CFG_DevModbusEnable = CFG_Dev_ID + 136,
      /// <summary>
      /// The Enable, value, Type, Assign group here is 338 to 341, and CFG_DevFsvAssign at 341 is
      /// the largest device configuration value. The axis and group tables repeat the same
      /// four-member order, at CFG_AxPPU + 223 to 226 and CFG_Gp_ID + 24 to 27.
      /// </summary>
      CFG_DevFsvEnable = CFG_Dev_ID + 137,
      CFG_DevFsv = CFG_Dev_ID + 138,
      CFG_DevFsvType = CFG_Dev_ID + 139,
      CFG_DevFsvAssign = CFG_Dev_ID + 140,
#endregion

#region Axis function map flags
      /// <summary>
      /// FT_AxFunctionMap is FT_Ax_ID + 0, which is 301, so it shares its number with FT_Ax_ID. The
      /// axis feature entries then run without gaps up to FT_AxParameterDecimalScale at 345.
      /// </summary>
      FT_AxFunctionMap = FT_Ax_ID + 0,
      FT_AxMaxVel = FT_Ax_ID + 1,
      FT_AxMaxAcc = FT_Ax_ID + 2,
      FT_AxMaxDec = FT_Ax_ID + 3,
      FT_AxMaxJerk = FT_Ax_ID + 4,
      FT_AxPulseInMap = FT_Ax_ID + 5,
      FT_AxPulseInModeMap = FT_Ax_ID + 6,
      FT_AxPulseOutMap = FT_Ax_ID + 7,
      FT_AxPulseOutModeMap = FT_Ax_ID + 8,
      FT_AxAlmMap = FT_Ax_ID + 9,
      FT_AxInpMap = FT_Ax_ID + 10,
      FT_AxErcMap = FT_Ax_ID + 11,
      FT_AxErcEnableModeMap = FT_Ax_ID + 12,
      FT_AxErcOnTimeMap = FT_Ax_ID + 13,
      FT_AxErcOffTimeMap = FT_Ax_ID + 14,
      FT_AxSdMap = FT_Ax_ID + 15,
      FT_AxElMap = FT_Ax_ID + 16,
      FT_AxSwMelMap = FT_Ax_ID + 17,
      FT_AxSwPelMap = FT_Ax_ID + 18,
      FT_AxHomeMap = FT_Ax_ID + 19,
      FT_AxBackLashMap = FT_Ax_ID + 20,
      FT_AxVibrationMap = FT_Ax_ID + 21,
      FT_AxAlarmMap = FT_Ax_ID + 22,
      FT_AxCompareMap = FT_Ax_ID + 23,
      FT_AxLatchMap = FT_Ax_ID + 24,
      FT_AxCamDOMap = FT_Ax_ID + 25,
      FT_AxExtDriveMap = FT_Ax_ID + 26,
      FT_AxExtMasterSrcMap = FT_Ax_ID + 27,
      FT_AxGenDOMap = FT_Ax_ID + 28,
      FT_AxGenDIMap = FT_Ax_ID + 29,
      FT_AxSimStartSourceMap = FT_Ax_ID + 30,
      FT_AxHomeModeMap = FT_Ax_ID + 31,
      /// <summary>
      /// The IN1 to IN5 maps are contiguous, 333 to 337, so input n maps to FT_AxIN1Map + n - 1.
      /// </summary>
      FT_AxIN1Map = FT_Ax_ID + 32,
      FT_AxIN2Map = FT_Ax_ID + 33,
      FT_AxIN3Map = FT_Ax_ID + 34,
      FT_AxIN4Map = FT_Ax_ID + 35,
      FT_AxIN5Map = FT_Ax_ID + 36,
      FT_AxDIFilterMap = FT_Ax_ID + 37,
      FT_AxJogMap = FT_Ax_ID + 38,
      FT_AxSimStartSourceMapEx = FT_Ax_ID + 39,
      FT_AxSvOnMap = FT_Ax_ID + 40,
      FT_AxRingCounterMap = FT_Ax_ID + 41,
      FT_AxPVTMap = FT_Ax_ID + 42,
      FT_AxCmdFilterMap = FT_Ax_ID + 43,
      FT_AxParameterDecimalScale = FT_Ax_ID + 44,
#endregion

#region Axis Parameter flags
      /// <summary>
      /// PAR_AxVelLow uses PAR_Ax_ID with no offset, so it is 401, the same number as the table
      /// base.
      /// </summary>
      PAR_AxVelLow = PAR_Ax_ID,
      PAR_AxVelHigh = PAR_Ax_ID +1,
      PAR_AxAcc = PAR_Ax_ID +2,
      PAR_AxDec = PAR_Ax_ID +3,
      PAR_AxJerk = PAR_Ax_ID +4,
      PAR_AxHomeExMode = PAR_Ax_ID +5,
      PAR_AxHomeExSwitchMode = PAR_Ax_ID+6,
      PAR_AxHomeCrossDistance = PAR_Ax_ID+7,
      PAR_AxJerkL = PAR_Ax_ID+8,
      PAR_AxJogVelLow = PAR_Ax_ID+9,
      PAR_AxJogVelHigh = PAR_Ax_ID+10,
      PAR_AxJogAcc = PAR_Ax_ID+11,
      PAR_AxJogDec = PAR_Ax_ID+12,
      PAR_AxJogJerk = PAR_Ax_ID+13,
      PAR_AxHomeVelLow = PAR_Ax_ID+14,
      PAR_AxHomeVelHigh = PAR_Ax_ID+15,
      PAR_AxHomeAcc = PAR_Ax_ID+16,
      PAR_AxHomeDec = PAR_Ax_ID+17,
      PAR_AxHomeJerk = PAR_Ax_ID+18,
      /// <summary>
      /// The offset jumps from 18 to 42, so PAR_AxHomeJerk is 419, PAR_AxJerkFactor is 443, and 420
      /// to 442 are unassigned.
      /// </summary>
      PAR_AxJerkFactor = PAR_Ax_ID+42,
      PAR_AxHomeJerkFactor = PAR_Ax_ID+43,
      /// <summary>
      /// The target position, velocity and torque, control word, status word and operation mode
      /// occupy 445 to 450 in that order. The PROPID_AX_ names at the end of the enum refer to
      /// these same six values.
      /// </summary>
      PAR_AxTargetPosition = PAR_Ax_ID + 44,
      PAR_AxTargetVelocity = PAR_Ax_ID + 45,
      PAR_AxTargetTorque = PAR_Ax_ID + 46,
      PAR_AxControlWord = PAR_Ax_ID + 47,
      PAR_AxStatusWord = PAR_Ax_ID + 48,
      PAR_AxOperationMode = PAR_Ax_ID + 49,
      PAR_AxMinAcc = PAR_Ax_ID + 50,
      PAR_AxJerkValue = PAR_Ax_ID + 51,
      PAR_AxDLValue = PAR_Ax_ID + 52,
      PAR_AxErrorCode = PAR_Ax_ID + 53,
      PAR_AxAbsPosi = PAR_Ax_ID + 54,
      PAR_AxHomeMode = PAR_Ax_ID + 55,
      PAR_AxHomeDir = PAR_Ax_ID + 56,
      PAR_AxOffsetBase = PAR_Ax_ID + 57,
      PAR_AxRotateOffsetBase = PAR_Ax_ID + 58,
      /// <summary>
      /// The CiA402 homing entries, 460 to 464, are separate numbers from PAR_AxHomeMode (456) and
      /// from the PAR_AxHome velocity and acceleration entries (415 to 417).
      /// </summary>
      PAR_AxCiA402HomeOffset = PAR_Ax_ID + 59,
      PAR_AxCiA402HomeMode = PAR_Ax_ID + 60,
      PAR_AxCiA402HomeVelHigh = PAR_Ax_ID + 61,
      PAR_AxCiA402HomeVelLow = PAR_Ax_ID + 62,
      PAR_AxCiA402HomeAcc = PAR_Ax_ID + 63,
      PAR_AxMPGCounterValue = PAR_Ax_ID + 64,
      PAR_AxPosTorqueLmt = PAR_Ax_ID + 65,
      /// <summary>
      /// PAR_AxNegTorqueLmt is 467, the last axis parameter. Its positive counterpart is directly
      /// before it at 466.
      /// </summary>
      PAR_AxNegTorqueLmt = PAR_Ax_ID + 66,
#endregion

#region Axis Config flags
      /// <summary>
      /// CFG_AxPPU is CFG_Ax_ID + 50, which is 551, and every later axis configuration member is
      /// expressed relative to CFG_AxPPU rather than CFG_Ax_ID. For example, CFG_AxPhyID is 552,
      /// the same as CFG_Ax_ID + 51. Changing this one initializer moves the whole block, and this
      /// enum assigns nothing from 501 to 550.
      /// </summary>
      CFG_AxPPU = CFG_Ax_ID + 50,
      CFG_AxPhyID = CFG_AxPPU +1,
      CFG_AxMaxVel = CFG_AxPPU +2,
      CFG_AxMaxAcc = CFG_AxPPU +3,
      CFG_AxMaxDec = CFG_AxPPU +4,
      CFG_AxMaxJerk = CFG_AxPPU +5,
      CFG_AxPulseInMode = CFG_AxPPU +6,
      CFG_AxPulseInLogic = CFG_AxPPU +7,
      CFG_AxPulseInSource = CFG_AxPPU +8,
      CFG_AxPulseOutMode = CFG_AxPPU +9,
      CFG_AxAlmEnable = CFG_AxPPU +10,
      CFG_AxAlmLogic = CFG_AxPPU +11,
      CFG_AxAlmReact = CFG_AxPPU +12,
      CFG_AxInpEnable = CFG_AxPPU +13,
      CFG_AxInpLogic = CFG_AxPPU +14,
      CFG_AxErcLogic = CFG_AxPPU +15,
      CFG_AxErcOnTime = CFG_AxPPU +16,
      CFG_AxErcOffTime = CFG_AxPPU +17,
      CFG_AxErcEnableMode = CFG_AxPPU +18,
      CFG_AxSdEnable = CFG_AxPPU +19,
      CFG_AxSdLogic = CFG_AxPPU +20,
      CFG_AxSdReact = CFG_AxPPU +21,
      CFG_AxSdLatch = CFG_AxPPU +22,
      CFG_AxElEnable = CFG_AxPPU +23,
      CFG_AxElLogic = CFG_AxPPU +24,
      CFG_AxElReact = CFG_AxPPU +25,
      CFG_AxSwMelEnable = CFG_AxPPU +26,
      CFG_AxSwPelEnable = CFG_AxPPU +27,
      CFG_AxSwMelReact = CFG_AxPPU +28,
      CFG_AxSwPelReact = CFG_AxPPU +29,
      CFG_AxSwMelValue = CFG_AxPPU +30,
      CFG_AxSwPelValue = CFG_AxPPU +31,  
      /// <summary>
      /// Offsets 32, 34 and 36 are skipped. CFG_AxSwPelValue is 582, CFG_AxHomeDir is 584,
      /// CFG_AxHomePosition is 586 and CFG_AxOrgEnable is 588, leaving 583, 585 and 587 unused.
      /// </summary>
      CFG_AxHomeDir = CFG_AxPPU +33,
      CFG_AxHomePosition = CFG_AxPPU +35,
      CFG_AxOrgEnable = CFG_AxPPU +37,
      CFG_AxOrgLogic = CFG_AxPPU +38,
      CFG_AxEzEnable = CFG_AxPPU +39,
      CFG_AxEzLogic = CFG_AxPPU +40,
      CFG_AxEzCount = CFG_AxPPU +41,
      CFG_AxBacklashEnable = CFG_AxPPU +42,
      CFG_AxBacklashPulses = CFG_AxPPU +43,
      CFG_AxVibrationEnable = CFG_AxPPU +44,
      CFG_AxVibrationReverseTime = CFG_AxPPU +45,
      CFG_AxVibrationForwardTime = CFG_AxPPU +46,
      CFG_AxPositionLagEn = CFG_AxPPU +47,
      CFG_AxMaxPositionLag = CFG_AxPPU +48,
      CFG_AxEmgReaction = CFG_AxPPU +49,
      CFG_AxLatchLogic = CFG_AxPPU +50,
      /// <summary>
      /// CFG_AxHomeResetEnable is 602. CFG_AxHomeReset at the end of the enum is another name for
      /// it, and CFG_AxHomeResetMode at 778 is a different value.
      /// </summary>
      CFG_AxHomeResetEnable = CFG_AxPPU + 51,
      CFG_AxCmpSrc = CFG_AxPPU + 52,
      CFG_AxCmpMethod = CFG_AxPPU + 53,
      CFG_AxCmpPulseMode = CFG_AxPPU + 54,
      CFG_AxCmpPulseLogic = CFG_AxPPU + 55,
      CFG_AxCmpPulseWidth = CFG_AxPPU + 56,
      CFG_AxCmpEnable = CFG_AxPPU + 57,

      CFG_AxRange = CFG_AxPPU + 58,
      CFG_AxGenDoEnable = CFG_AxPPU + 59,
      CFG_AxExtMasterSrc = CFG_AxPPU + 60,
      CFG_AxExtSelEnable = CFG_AxPPU + 61,
      CFG_AxExtPulseNum = CFG_AxPPU + 62,
      CFG_AxOrgLatch = CFG_AxPPU + 63,
      CFG_AxOutLogic = CFG_AxPPU + 64,
      CFG_AxDirLogic = CFG_AxPPU + 65,
      CFG_AxExtPulseInMode = CFG_AxPPU + 66,
      CFG_AxExtPresetNum = CFG_AxPPU + 67,
      CFG_AxErcOffTmEnable = CFG_AxPPU + 68,
      CFG_AxAuxOutEnable = CFG_AxPPU + 69,
      CFG_AxAuxOutTime = CFG_AxPPU + 70,
      CFG_AxCamDOEnable = CFG_AxPPU + 71,
      CFG_AxCamDOLoLimit = CFG_AxPPU + 72,
      CFG_AxCamDOHiLimit = CFG_AxPPU + 73,
      CFG_AxCamDOMode = CFG_AxPPU + 74,
      CFG_AxCamDODir = CFG_AxPPU + 75,
      CFG_AxCamDOCmpSrc = CFG_AxPPU + 76,
      CFG_AxCamDOLogic = CFG_AxPPU + 77,
      CFG_AxModuleRange = CFG_AxPPU + 78,
      CFG_AxBacklashVel = CFG_AxPPU + 79,
      CFG_AxLatchEnable = CFG_AxPPU + 80,

      CFG_AxPulseInMaxFreq = CFG_AxPPU + 81,
      CFG_AxSimStartSource = CFG_AxPPU + 82,
      CFG_AxOrgReact = CFG_AxPPU + 83,
      /// <summary>
      /// The stop settings come in Enable, React, Logic triplets, three apart, for IN1, IN2, IN4
      /// and IN5: 635 to 637, 638 to 640, 641 to 643, and 644 to 646. The third triplet belongs to
      /// IN4, so stepping from CFG_AxIN1StopEnable in threes does not follow the input numbers.
      /// </summary>
      CFG_AxIN1StopEnable = CFG_AxPPU + 84,
      CFG_AxIN1StopReact = CFG_AxPPU + 85,
      CFG_AxIN1StopLogic = CFG_AxPPU + 86,
      CFG_AxIN2StopEnable = CFG_AxPPU + 87,
      CFG_AxIN2StopReact = CFG_AxPPU + 88,
      CFG_AxIN2StopLogic = CFG_AxPPU + 89,
      CFG_AxIN4StopEnable = CFG_AxPPU + 90,
      CFG_AxIN4StopReact = CFG_AxPPU + 91,
      CFG_AxIN4StopLogic = CFG_AxPPU + 92,
      CFG_AxIN5StopEnable = CFG_AxPPU + 93,
      CFG_AxIN5StopReact = CFG_AxPPU + 94,
      CFG_AxIN5StopLogic = CFG_AxPPU + 95,
      CFG_AxLatchBufEnable = CFG_AxPPU + 96,
      CFG_AxLatchBufMinDist = CFG_AxPPU + 97,
      CFG_AxLatchBufEventNum = CFG_AxPPU + 98,
      CFG_AxLatchBufSource = CFG_AxPPU + 99,
      CFG_AxLatchBufAxisID = CFG_AxPPU + 100,
      CFG_AxLatchBufEdge = CFG_AxPPU + 101,
      CFG_AxHomeOffsetDistance = CFG_AxPPU + 102,
      CFG_AxHomeOffsetVel = CFG_AxPPU + 103,
      CFG_AxPWMFreq = CFG_AxPPU + 104,
      CFG_AxPWMDuty = CFG_AxPPU + 105,
      CFG_AxPPUDenominator = CFG_AxPPU + 106,
      CFG_AxGantryMaxDiffValue = CFG_AxPPU + 107,
      /// <summary>
      /// Offsets 108 to 114 are skipped, so CFG_AxGantryMaxDiffValue is 658 and
      /// CFG_AxPelToleranceEnable is 666. The tolerance entries then alternate Enable and Value for
      /// Pel, SwPel, and after CmpPulseWidthEx, for Mel and SwMel.
      /// </summary>
      CFG_AxPelToleranceEnable = CFG_AxPPU + 115,
      CFG_AxPelToleranceValue = CFG_AxPPU + 116,
      CFG_AxSwPelToleranceEnable = CFG_AxPPU + 117,
      CFG_AxSwPelToleranceValue = CFG_AxPPU + 118,
      CFG_AxCmpPulseWidthEx = CFG_AxPPU + 119,
      CFG_AxMelToleranceEnable = CFG_AxPPU + 120,
      CFG_AxMelToleranceValue = CFG_AxPPU + 121,
      CFG_AxSwMelToleranceEnable = CFG_AxPPU + 122,
      CFG_AxSwMelToleranceValue = CFG_AxPPU + 123,
      /// <summary>
      /// The eight filter times fill 675 to 682 in the order ALM, LMTP, LMTN, IN1, IN2, ORG, IN4,
      /// IN5. The Ex variants of ALM, LMTP, LMTN and ORG are separate values at 759 to 762.
      /// </summary>
      CFG_AxALMFilterTime = CFG_AxPPU + 124,
      CFG_AxLMTPFilterTime = CFG_AxPPU + 125,
      CFG_AxLMTNFilterTime = CFG_AxPPU + 126,
      CFG_AxIN1FilterTime =  CFG_AxPPU + 127,
      CFG_AxIN2FilterTime =   CFG_AxPPU + 128,
      CFG_AxORGFilterTime =   CFG_AxPPU + 129,
      CFG_AxIN4FilterTime =    CFG_AxPPU + 130,
      CFG_AxIN5FilterTime =   CFG_AxPPU + 131,
      CFG_AxEncoderRatio = CFG_AxPPU + 132,
      /// <summary>
      /// CFG_AxMaxErrCount (684) and CFG_AxMaxErrorCnt (700) are distinct values despite their
      /// similar names. Config_MaxErrorCnt at the end of the enum refers to 700.
      /// </summary>
      CFG_AxMaxErrCount = CFG_AxPPU + 133,
      CFG_AxResponseTime = CFG_AxPPU + 134,
      CFG_AxMaxCorrectTimes = CFG_AxPPU + 135,
      CFG_AxMultiCmpDeviation = CFG_AxPPU + 136,
      CFG_AxForcePWMOutTime = CFG_AxPPU + 137,
      CFG_AxLatchStopEnable = CFG_AxPPU + 138,
      CFG_AxLatchStopReact = CFG_AxPPU + 139,
      CFG_AxPulseStopSrc = CFG_AxPPU + 140,
      CFG_AxJogVLTime = CFG_AxPPU + 141,
      CFG_AxPulseOutReverse = CFG_AxPPU + 142,
      CFG_AxKillDec = CFG_AxPPU + 143,
      /// <summary>
      /// The jog configuration entries are 695 to 699, distinct from the PAR_AxJog parameters at
      /// 410 to 414. The Config_JogVM, Config_JogVH, Config_JogAcc, Config_JogDec and Config_JogJ
      /// names point at these CFG values.
      /// </summary>
      CFG_AxJogVelLow = CFG_AxPPU + 144,
      CFG_AxJogVelHigh = CFG_AxPPU + 145,
      CFG_AxJogAcc = CFG_AxPPU + 146,
      CFG_AxJogDec = CFG_AxPPU + 147,
      CFG_AxJogJerk = CFG_AxPPU + 148,
      CFG_AxMaxErrorCnt = CFG_AxPPU + 149,
      CFG_AxCounterMax = CFG_AxPPU + 150,
      CFG_AxOverflowMode = CFG_AxPPU + 151,
      CFG_AxGantryActDiffValue = CFG_AxPPU + 152,
      CFG_AxPelLogic = CFG_AxPPU + 153,
      CFG_AxMelLogic = CFG_AxPPU + 154,
      CFG_AxSetCmpDO = CFG_AxPPU + 155,
      CFG_AxMPGOffsetEnable = CFG_AxPPU + 156,
      CFG_AxMPGOffsetSum = CFG_AxPPU + 157,
      /// <summary>
      /// The stop-edge and offset-value settings list IN1, IN2, IN4, IN5 in the same order as the
      /// stop triplets: edges at 709 to 712 and offset values at 713 to 716.
      /// </summary>
      CFG_AxIN1StopEdge = CFG_AxPPU + 158,
      CFG_AxIN2StopEdge = CFG_AxPPU + 159,
      CFG_AxIN4StopEdge = CFG_AxPPU + 160,
      CFG_AxIN5StopEdge = CFG_AxPPU + 161,
      CFG_AxIN1OffsetValue = CFG_AxPPU + 162,
      CFG_AxIN2OffsetValue = CFG_AxPPU + 163,
      CFG_AxIN4OffsetValue = CFG_AxPPU + 164,
      CFG_AxIN5OffsetValue = CFG_AxPPU + 165,
      CFG_AxMPGMaxVel = CFG_AxPPU + 166,
      CFG_AxMPGAcc = CFG_AxPPU + 167,
      CFG_AxMPGDec = CFG_AxPPU + 168,
      CFG_AxMPGStopReact = CFG_AxPPU + 169,
      
      /// <summary>
      /// This member is declared ahead of offsets 170 onward but uses CFG_AxPPU + 231, which is
      /// 782, the largest axis configuration value. Every value is given explicitly, so declaration
      /// order has no effect on values, and the listing is not sorted by number.
      /// </summary>
      CFG_AxCompensateCmdFilterFactor = CFG_AxPPU + 231,
      CFG_AxJogPAssign = CFG_AxPPU + 170,
      CFG_AxJogNAssign = CFG_AxPPU + 171,
      CFG_AxCamDOAssign = CFG_AxPPU + 172,
      CFG_AxIN1StopAssign = CFG_AxPPU + 173,
      CFG_AxAxTorqueConstData = CFG_AxPPU + 174,
      CFG_AxTorqueEnable = CFG_AxPPU + 175,
      CFG_AxJogJerkFactor = CFG_AxPPU + 176,
      CFG_AxDIStartTime = CFG_AxPPU + 177,
      CFG_AxDIStartEdge = CFG_AxPPU + 178,
      CFG_AxHomeORGSide = CFG_AxPPU + 179,
      CFG_AxCompensateEnable = CFG_AxPPU + 180,
      CFG_AxCmpTrigPathEnable = CFG_AxPPU + 181,
      CFG_AxCounterMin = CFG_AxPPU + 182,
      CFG_AxMaxTorque = CFG_AxPPU + 183,
      CFG_AxMaxMotorSpeed = CFG_AxPPU + 184,
      CFG_AxSvOnLogic = CFG_AxPPU + 185,
      /// <summary>
      /// Offset 186 is skipped, so CFG_AxSvOnLogic is 736 and CFG_AxGantryCompFactor is 738.
      /// </summary>
      CFG_AxGantryCompFactor = CFG_AxPPU + 187,
      CFG_AxRstLogic = CFG_AxPPU + 188,
      CFG_AxRstOn = CFG_AxPPU + 189,
      CFG_AxErcOn = CFG_AxPPU + 190,
      CFG_AxPVTVelLow = CFG_AxPPU + 191,
      CFG_AxPVTDec = CFG_AxPPU + 192,
      CFG_AxCmdFilterMode = CFG_AxPPU + 193,
      CFG_AxCmdFilterFactor = CFG_AxPPU + 194,
      CFG_AxRotateFlag = CFG_AxPPU + 195,
      CFG_AxRotateBestPath = CFG_AxPPU + 196,
      CFG_AxRotateCircleNumber = CFG_AxPPU + 197,
      /// <summary>
      /// The Rst timing and mode entries are 749 to 752. Together with CFG_AxRstLogic (739) and
      /// CFG_AxRstOn (740), they parallel the Erc entries earlier in the table.
      /// </summary>
      CFG_AxRstOnTime = CFG_AxPPU + 198,
      CFG_AxRstOffTime = CFG_AxPPU + 199,
      CFG_AxRstOffTmEnable = CFG_AxPPU + 200,
      CFG_AxRstEnableMode = CFG_AxPPU + 201,
      CFG_AxPelShiftBits = CFG_AxPPU + 202,
      CFG_AxMelShiftBits = CFG_AxPPU + 203,
      CFG_AxOrgShiftBits = CFG_AxPPU + 204,
      CFG_AxHomeAdjustTime = CFG_AxPPU + 205,
      CFG_AxPelEnable = CFG_AxPPU + 206,
      CFG_AxMelEnable = CFG_AxPPU + 207,
      CFG_AxALMFilterTimeEx = CFG_AxPPU + 208,
      CFG_AxLMTPFilterTimeEx = CFG_AxPPU + 209,
      CFG_AxLMTNFilterTimeEx = CFG_AxPPU + 210,
      CFG_AxORGFilterTimeEx = CFG_AxPPU + 211,
      CFG_AxPulseInMaxFreqEx = CFG_AxPPU + 212,
      CFG_AxAlmCommErrorEnable = CFG_AxPPU + 213,
      CFG_AxPulseInDirReverse = CFG_AxPPU + 214,
      CFG_AxOffsetDistance = CFG_AxPPU + 215,
      CFG_AxPhyPosition = CFG_AxPPU + 216,
      CFG_AxAliasID = CFG_AxPPU + 217,
      CFG_AxSubNumber = CFG_AxPPU + 218,
      CFG_AxType = CFG_AxPPU + 219,
      CFG_AxMPGCounterSrc = CFG_AxPPU + 220,
      CFG_Ax2DCompensateTableEnable = CFG_AxPPU + 221,
      CFG_AxZAxisCompensateTableEnable = CFG_AxPPU + 222,
      CFG_AxFsvEnable = CFG_AxPPU + 223,
      CFG_AxFsv = CFG_AxPPU + 224,
      CFG_AxFsvType = CFG_AxPPU + 225,
      CFG_AxFsvAssign = CFG_AxPPU + 226,
      /// <summary>
      /// CFG_AxHomeResetMode is 778. Only CFG_AxCompensateCmdFilterFactor (782) has a larger axis
      /// configuration value.
      /// </summary>
      CFG_AxHomeResetMode = CFG_AxPPU + 227,
#endregion

#region Group Parameter flags
      /// <summary>
      /// PAR_GpVelLow uses PAR_Gp_ID with no offset, so it is 701. The group parameters then run
      /// unbroken to PAR_GpJerkFactor at 710.
      /// </summary>
      PAR_GpVelLow = PAR_Gp_ID,
      PAR_GpVelHigh = PAR_Gp_ID+1,
      PAR_GpAcc = PAR_Gp_ID+2,
      PAR_GpDec = PAR_Gp_ID+3,
      PAR_GpJerk = PAR_Gp_ID+4,
      PAR_GpGroupID = PAR_Gp_ID+5,
      PAR_GpJerkL = PAR_Gp_ID+6,
      PAR_GpIsPathDec = PAR_Gp_ID + 7,
      PAR_GpRefPlane = PAR_Gp_ID + 8,
      PAR_GpJerkFactor = PAR_Gp_ID + 9,
#endregion

#region Group Config flags 
      /// <summary>
      /// CFG_GpMaxVel is CFG_Gp_ID itself, 801, and the entries that follow count up by one to 810.
      /// </summary>
      CFG_GpMaxVel = CFG_Gp_ID,
      CFG_GpMaxAcc = CFG_Gp_ID + 1,
      CFG_GpMaxDec = CFG_Gp_ID + 2,
      CFG_GpMaxJerk = CFG_Gp_ID + 3,
      CFG_GpPPU = CFG_Gp_ID + 4,
      CFG_GpAxesInGroup = CFG_Gp_ID + 5,
      CFG_GpGroupID = CFG_Gp_ID + 6,
      CFG_GpBldTime = CFG_Gp_ID + 7,
      CFG_GpSFEnable = CFG_Gp_ID + 8,
      CFG_GpPathDoPauseReact = CFG_Gp_ID + 9,  
      /// <summary>
      /// Offsets 10 to 12 are skipped, so CFG_GpPathDoPauseReact is 810, CFG_GpVectorEnable is 814,
      /// and 811 to 813 are unassigned.
      /// </summary>
      CFG_GpVectorEnable = CFG_Gp_ID + 13,
      CFG_GpSpdFwdVelEn = CFG_Gp_ID + 14,
      CFG_GpCornerAngleFloor = CFG_Gp_ID + 15,
      CFG_GpCornerAngleCeiling = CFG_Gp_ID + 16,
      CFG_GpCornerSpeedRatio = CFG_Gp_ID + 17,
      CFG_GpSFMinCornerTime = CFG_Gp_ID + 18,
      /// <summary>
      /// CFG_GpAxesInGroupEx (820) is a separate value from CFG_GpAxesInGroup (806). Setting one
      /// does not address the other.
      /// </summary>
      CFG_GpAxesInGroupEx = CFG_Gp_ID + 19,
      CFG_GpPWMLinkVel = CFG_Gp_ID + 20,
      CFG_GpPWMMonitorMode = CFG_Gp_ID + 21,
      CFG_GpPWMRefVel = CFG_Gp_ID + 22,
      CFG_GpPathMode = CFG_Gp_ID + 23,
      CFG_GpFsvEnable = CFG_Gp_ID + 24,
      CFG_GpFsv = CFG_Gp_ID + 25,
      CFG_GpFsvType = CFG_Gp_ID + 26,
      CFG_GpFsvAssign = CFG_Gp_ID + 27,
      /// <summary>
      /// CFG_GpLineAxidCount jumps to offset 45, which is 846, well past the contiguous run that
      /// ends at CFG_GpFsvAssign (828).
      /// </summary>
      CFG_GpLineAxidCount = CFG_Gp_ID + 45,
#endregion
      
#region Robot Parameter flags
      /// <summary>
      /// The robot parameters are 1000 to 1005. PAR_RbVs, PAR_RbMaxVelocity, PAR_RbMaxAccelaration,
      /// PAR_RbMaxDecelaration and PAR_RbRefPlaneSel at the end of the enum name these same values.
      /// </summary>
      PAR_RbVelLow = PAR_RB_ID,
      PAR_RbVelHigh = PAR_RB_ID+1,
      PAR_RbAcc = PAR_RB_ID+2,
      PAR_RbDec = PAR_RB_ID+3,
      PAR_RbJerk = PAR_RB_ID+4,
      PAR_RbRefPlane = PAR_RB_ID+5,

#endregion

#region Robot Config flags 
      /// <summary>
      /// Arm lengths 1 to 3 are contiguous at 1200 to 1202, but arms 4 and 5 come after HandMode
      /// and SFEnable, at 1205 and 1206. The value for arm n therefore equals CFG_RbLengthArm1 + n
      /// - 1 only for n up to 3.
      /// </summary>
      CFG_RbLengthArm1 = CFG_RB_ID,
      CFG_RbLengthArm2 = CFG_RB_ID + 1,
      CFG_RbLengthArm3 = CFG_RB_ID + 2,
      CFG_RbHandMode = CFG_RB_ID + 3,
      CFG_RbSFEnable = CFG_RB_ID + 4,
      CFG_RbLengthArm4 = CFG_RB_ID + 5,
      CFG_RbLengthArm5 = CFG_RB_ID + 6,
      CFG_RbCSys = CFG_RB_ID + 7,
      CFG_RbJogAxis = CFG_RB_ID + 8,
      CFG_RbRZCOUPLING = CFG_RB_ID + 9,
      CFG_RbRZCFNumerator = CFG_RB_ID + 10,
      CFG_RbRZCFDenominator = CFG_RB_ID + 11,
      CFG_RbScaraAxisMode = CFG_RB_ID + 12,
      CFG_RbJ1J2CouplingEn =CFG_RB_ID + 13,
      CFG_RbMoveLinkCSAngle=CFG_RB_ID+14,
      CFG_RbMoveLinkAutoEn  =CFG_RB_ID+15,
#endregion



#region Channel Config flags
      /// <summary>
      /// The channel configuration entries count up from CFG_CH_ID, 1500. The channel feature and
      /// parameter bases (1300 and 1400) get no offset members, apart from the
      /// FT_DO_ChannelScanState name at the end of the enum.
      /// </summary>
      CFG_CH_DaqDiInvertEnable = CFG_CH_ID + 0,
      CFG_CH_DaqDiLowFilter = CFG_CH_ID + 1,
      CFG_CH_DaqDiHighFilter = CFG_CH_ID + 2,
      CFG_CH_DaqDoFsvEnable = CFG_CH_ID + 3,
      CFG_CH_DaqAoRange = CFG_CH_ID + 4,
      CFG_CH_DaqAiRange = CFG_CH_ID + 5,
      CFG_CH_DaqAiEnable = CFG_CH_ID + 6,
      CFG_CH_DaqAiIntegrationTime = CFG_CH_ID + 7,
      CFG_CH_DaqAoFsv = CFG_CH_ID + 8,
      CFG_CH_DaqAoStartupValue = CFG_CH_ID + 9,
      CFG_CH_DaqDoFuncSelect = CFG_CH_ID + 10,
      CFG_CH_DaqDoOutputMode = CFG_CH_ID + 11,
      CFG_CH_DaqDoLogic = CFG_CH_ID + 12,
      CFG_CH_DaqDoPulseWidth = CFG_CH_ID + 13,
      CFG_CH_DaqDoDelayTime = CFG_CH_ID + 14,
      CFG_CH_DaqDoLinkCmpDo = CFG_CH_ID + 15,
      CFG_CH_DaqAiSamplingRate = CFG_CH_ID + 16,
      CFG_CH_DaqAiFilter = CFG_CH_ID + 17,
      CFG_CH_DaqAiBurnOutValue = CFG_CH_ID + 18,
      CFG_CH_DaqAiBurnOutEnable = CFG_CH_ID + 19,
      CFG_CH_DaqAiCJCOffset = CFG_CH_ID + 20,
      CFG_CH_DaqAoStartupEnable = CFG_CH_ID + 21,
      CFG_CH_DaqAoSlewRateEnable = CFG_CH_ID + 22,
      CFG_CH_DaqAoEnable = CFG_CH_ID + 23,
      CFG_CH_DaqAoSlewRate = CFG_CH_ID + 24,
      CFG_CH_DaqDiLogic = CFG_CH_ID + 25,
      CFG_CH_DaqDiFilter = CFG_CH_ID + 26,
      /// <summary>
      /// The slave ID, PDO index and PDO subindex triplets run Di, Do, Ai, Ao, three apart: 1527 to
      /// 1529, 1530 to 1532, 1533 to 1535, and 1536 to 1538.
      /// </summary>
      CFG_CH_DaqDiAssignSlaveID = CFG_CH_ID + 27,
      CFG_CH_DaqDiAssignPDOIndex = CFG_CH_ID + 28,
      CFG_CH_DaqDiAssignPDOSubIndex = CFG_CH_ID + 29,
      CFG_CH_DaqDoAssignSlaveID = CFG_CH_ID + 30,
      CFG_CH_DaqDoAssignPDOIndex = CFG_CH_ID + 31,
      CFG_CH_DaqDoAssignPDOSubIndex = CFG_CH_ID + 32,
      CFG_CH_DaqAiAssignSlaveID = CFG_CH_ID + 33,
      CFG_CH_DaqAiAssignPDOIndex = CFG_CH_ID + 34,
      CFG_CH_DaqAiAssignPDOSubIndex = CFG_CH_ID + 35,
      CFG_CH_DaqAoAssignSlaveID = CFG_CH_ID + 36,
      CFG_CH_DaqAoAssignPDOIndex = CFG_CH_ID + 37,
      CFG_CH_DaqAoAssignPDOSubIndex = CFG_CH_ID + 38,
      CFG_CH_DaqAiUpperBound = CFG_CH_ID + 39,
      CFG_CH_DaqAiLowerBound = CFG_CH_ID + 40,
      CFG_CH_DaqAiResolution = CFG_CH_ID + 41,
      CFG_CH_DaqAiTransType = CFG_CH_ID + 42,
      CFG_CH_DaqAoUpperBound = CFG_CH_ID + 43,
      CFG_CH_DaqAoLowerBound = CFG_CH_ID + 44,
      CFG_CH_DaqAoResolution = CFG_CH_ID + 45,
      CFG_CH_DaqAoTransType = CFG_CH_ID + 46,
      CFG_CH_DaqDoFsv = CFG_CH_ID + 47,
      CFG_CH_DaqAoFsvEnable = CFG_CH_ID + 48,
      CFG_CH_DaqDiFilterEnable = CFG_CH_ID + 49,
      /// <summary>
      /// The compare output settings fill offsets 50 to 69 (1550 to 1569), and the latch settings
      /// follow immediately at 70 to 74 (1570 to 1574).
      /// </summary>
      CFG_CH_DaqCmpDoEnable =  CFG_CH_ID + 50,
      CFG_CH_DaqCmpDoOutputMode = CFG_CH_ID + 51,
      CFG_CH_DaqCmpDoLogic   = CFG_CH_ID + 52,
      CFG_CH_DaqCmpDoPulseWidth  = CFG_CH_ID + 53,           
      CFG_CH_DaqCmpDoLinkPulseIn = CFG_CH_ID + 54,
      CFG_CH_DaqCmpLinkAxis  = CFG_CH_ID + 55,
      CFG_CH_DaqCmpAxisEnableEx  = CFG_CH_ID + 56,
      CFG_CH_DaqCmpMethod  = CFG_CH_ID + 57,
      CFG_CH_DaqCmpDoType = CFG_CH_ID + 58,
      CFG_CH_DaqCmpDoDelay = CFG_CH_ID + 59,
      CFG_CH_DaqCmpDoPulseWidthEx = CFG_CH_ID + 60,
      CFG_CH_DaqCmpDoToggleInitial = CFG_CH_ID + 61,
      CFG_CH_DaqCmpDoEmptyTrig = CFG_CH_ID + 62,
      CFG_CH_DaqCmpDoPWMInitial = CFG_CH_ID + 63,
      CFG_CH_DaqCmpDoPWMFreq = CFG_CH_ID + 64,
      CFG_CH_DaqCmpDoPWMDuty = CFG_CH_ID + 65,
      CFG_CH_DaqCmpDoPWMKeepTime = CFG_CH_ID + 66,
      CFG_CH_DaqCmpDoPWMTableEnable = CFG_CH_ID + 67,
      CFG_CH_DaqCmpDoPWMTableMode = CFG_CH_ID + 68,
      CFG_CH_DaqCmpDoMultiTrigFifoWriteEnable = CFG_CH_ID + 69,
      CFG_CH_DaqLtcAxisEnable   = CFG_CH_ID + 70,
      CFG_CH_DaqLtcAxisEnableEx   = CFG_CH_ID + 71,
      CFG_CH_DaqLtcLogic   = CFG_CH_ID + 72,
      CFG_CH_DaqLtcFilter   = CFG_CH_ID + 73,
      CFG_CH_DaqLtcTrigSel   = CFG_CH_ID + 74,
      /// <summary>
      /// The channel-level process monitor, Ares auto-run and restart entries are 1580 to 1582.
      /// They do not share values with the device-level CFG_DevProcess0MonitorEnable,
      /// CFG_DevAresAutoRun and CFG_DevAresRestart (297 to 304).
      /// </summary>
      CFG_CH_DevProcessMonitorEnable = CFG_CH_ID + 80,
      CFG_CH_DevAresAutoRun = CFG_CH_ID + 81,
      CFG_CH_DevAresRestart = CFG_CH_ID + 82,
      CFG_CH_DaqDiEmgEnable = CFG_CH_ID + 83,
      CFG_CH_DaqDiEmgLogic = CFG_CH_ID + 84,
      CFG_CH_DaqCmpTRIGAEndposiForce = CFG_CH_ID + 90,  
      /// <summary>
      /// After the single entry at 1590, the counter settings are spaced in blocks that start on
      /// tens: pulse input at 1600 to 1604, the multi-compare deviation at 1610, latch at 1620 to
      /// 1625, and external pulse at 1630 to 1631.
      /// </summary>
      CFG_CH_DaqCntPulseInMode   = CFG_CH_ID + 100,
      CFG_CH_DaqCntPulseInDirReverse   = CFG_CH_ID + 101,
      CFG_CH_DaqCntPulseInMaxFreq   = CFG_CH_ID + 102,
      CFG_CH_DaqCntPulseInLogic   = CFG_CH_ID + 103,
      CFG_CH_DaqCntPulseInFilter   = CFG_CH_ID + 104,
      CFG_CH_DaqCntMultiCmpDeviation   = CFG_CH_ID + 110,
      CFG_CH_DaqCntLatchEnable   = CFG_CH_ID + 120,
      CFG_CH_DaqCntLatchEdge   = CFG_CH_ID + 121,
      CFG_CH_DaqCntLatchLogic   = CFG_CH_ID + 122,
      CFG_CH_DaqCntLatchMinDist   = CFG_CH_ID + 123,
      CFG_CH_DaqCntLatchFilter   = CFG_CH_ID + 124,
      CFG_CH_DaqCntLatchPinSelect   = CFG_CH_ID + 125,
      CFG_CH_DaqCntExtPulseNum   = CFG_CH_ID + 130,
      CFG_CH_DaqCntExtPulseInMode   = CFG_CH_ID + 131,
      /// <summary>
      /// The counter core settings restart at offset 200, so CFG_CH_DaqCntEnable is 1700. The
      /// software compare entries continue from 1710 to 1715, and CFG_CH_DaqSWCmpMethod at 1716 is
      /// declared last.
      /// </summary>
      CFG_CH_DaqCntEnable      = CFG_CH_ID + 200,
      CFG_CH_DaqCntInitValue      = CFG_CH_ID + 201,
      CFG_CH_DaqCntMaxValue      = CFG_CH_ID + 202,
      CFG_CH_DaqCntOverflowMode      = CFG_CH_ID + 203,
      CFG_CH_DaqCntCmpEnable      = CFG_CH_ID + 204,
      CFG_CH_DaqCntCmpMethod      = CFG_CH_ID + 205,
      CFG_CH_DaqSWCmpDeviation      = CFG_CH_ID + 210,
      CFG_CH_DaqSWCmpDoEnable      = CFG_CH_ID + 211,
      CFG_CH_DaqSWCmpDoOutputMode      = CFG_CH_ID + 212,
      CFG_CH_DaqSWCmpDoLogic      = CFG_CH_ID + 213,
      CFG_CH_DaqSWCmpDoPulseWidth      = CFG_CH_ID + 214,
      CFG_CH_DaqSWCmpDoDelay      = CFG_CH_ID + 215,
      /// <summary>
      /// Each of these names is defined by another member, so it takes that member's value and adds
      /// no new number; for example, CAT_AcsIntrCycleTime is 261 and
      /// CAT_MasterLostFrameWarnThreshold is 291. Either name parses to the same value, but a
      /// switch cannot list both as separate cases, and converting the value to text may give
      /// either name.
      /// </summary>
      CAT_AcsIntrCycleTime = CFG_MasCycleTime, CAT_MasterLostFrameWarnThreshold = CFG_DevMotionWarnThreshold, // names the callers use
      /// <summary>
      /// CFG_AiRanges refers to the device value 252, while CFG_AiChannelRange refers to the
      /// channel value 1505. The two names look alike but address different tables.
      /// </summary>
      CFG_AiChanType = CFG_DaqAiChanType, CFG_AiRanges = CFG_DaqAiRanges, CFG_AiChannelRange = CFG_CH_DaqAiRange, // names the callers use
      CFG_AoRanges_C0 = CFG_DaqAoRanges_C0, CFG_AoRanges_C1 = CFG_DaqAoRanges_C1, CFG_AoRanges_C2 = CFG_DaqAoRanges_C2, CFG_AoRanges_C3 = CFG_DaqAoRanges_C3, // names the callers use
      /// <summary>
      /// Despite the CFG_ prefix, CFG_AxHomeExSwitchMode and CFG_AxHomeCrossDistance resolve to the
      /// parameter values 407 and 408. The other names on this line resolve to axis configuration
      /// values, such as CFG_AxHomeReset at 602.
      /// </summary>
      CFG_AxHomeCrossDistance = PAR_AxHomeCrossDistance, CFG_AxHomeEZLogic = CFG_AxEzLogic, CFG_AxHomeExSwitchMode = PAR_AxHomeExSwitchMode, CFG_AxHomeORGLogic = CFG_AxOrgLogic, CFG_AxHomeORGReact = CFG_AxOrgReact, CFG_AxHomeReset = CFG_AxHomeResetEnable, // names the callers use
      CFG_DISCONNECTDETECTIONTIME = CFG_DevMotionDisconnectEventTime, CFG_DISCONNECTDETECTIONTIME_IO = CFG_DevIoDisconnectEventTime, CFG_SLAVEDEVICESHIFTTIME = CFG_DevMotionMasterShiftTime, CFG_SLAVEDEVICESHIFTTIME_IO = CFG_DevIoMasterShiftTime, CFG_TOTALLOSTFRAMETHRESHOLD = CFG_DevMotionLostFrameThreshold, CFG_TOTALLOSTFRAMETHRESHOLD_IO = CFG_DevIOLostFrameThreshold, // names the callers use
      /// <summary>
      /// Each Config_ name points at an axis configuration value. For example, Config_JogVM is
      /// CFG_AxJogVelLow (695), Config_JogVH is 696, and Config_PPUDenominator is
      /// CFG_AxPPUDenominator (657).
      /// </summary>
      Config_DIFilterTime_IN4 = CFG_AxIN4FilterTime, Config_DIFilterTime_IN5 = CFG_AxIN5FilterTime, Config_GantryMaxDiffValue = CFG_AxGantryMaxDiffValue, Config_JogAcc = CFG_AxJogAcc, Config_JogDec = CFG_AxJogDec, Config_JogJ = CFG_AxJogJerk, Config_JogVH = CFG_AxJogVelHigh, Config_JogVLTime = CFG_AxJogVLTime, Config_JogVM = CFG_AxJogVelLow, Config_KillDec = CFG_AxKillDec, Config_MaxErrorCnt = CFG_AxMaxErrorCnt, Config_PPUDenominator = CFG_AxPPUDenominator, Config_PulseOutReverse = CFG_AxPulseOutReverse, // names the callers use
      /// <summary>
      /// FT_DO_ChannelScanState equals FT_CH_ID, 1300, and is the only name with a value in the
      /// channel feature table. DO_4761_InvertDO refers to the channel DO logic setting, 1512.
      /// </summary>
      DIO_DIFilterHighLevel = CFG_CH_DaqDiHighFilter, DIO_DIFilterLowLevel = CFG_CH_DaqDiLowFilter, DO_4761_InvertDO = CFG_CH_DaqDoLogic, DO_FSV = CFG_CH_DaqDoFsv, FT_DO_ChannelScanState = FT_CH_ID, // names the callers use
      /// <summary>
      /// Each FB_ name refers to an axis configuration value. For example, FB_LatchEnable is
      /// CFG_AxLatchEnable (551 + 80 = 631), and FB_CompareEnable is CFG_AxCmpEnable (608).
      /// </summary>
      FB_BacklashVel = CFG_AxBacklashVel, FB_CamDOEnable = CFG_AxCamDOEnable, FB_CamDOLoLimit = CFG_AxCamDOLoLimit, FB_CamDOLogic = CFG_AxCamDOLogic, FB_CompareEnable = CFG_AxCmpEnable, FB_ExtPulseInMode = CFG_AxExtPulseInMode, FB_LatchBufAxisID = CFG_AxLatchBufAxisID, FB_LatchBufEdge = CFG_AxLatchBufEdge, FB_LatchBufEnable = CFG_AxLatchBufEnable, FB_LatchBufEventNum = CFG_AxLatchBufEventNum, FB_LatchBufMinDist = CFG_AxLatchBufMinDist, FB_LatchBufSource = CFG_AxLatchBufSource, FB_LatchEnable = CFG_AxLatchEnable, FB_LatchLogic = CFG_AxLatchLogic, // names the callers use
      /// <summary>
      /// These FT_ names drop the Daq part of the DAQ feature names but keep the same values, 50 to
      /// 58.
      /// </summary>
      FT_AiMaxDiffChan = FT_DaqAiMaxDiffChan, FT_AiMaxSingleChan = FT_DaqAiMaxSingleChan, FT_AiRangeMap = FT_DaqAiRangeMap, FT_AiResolution = FT_DaqAiResolution, FT_AoMaxChan = FT_DaqAoMaxChan, FT_AoRangeMap = FT_DaqAoRangeMap, FT_AoResolution = FT_DaqAoResolution, FT_DiMaxChan = FT_DaqDiMaxChan, FT_DoMaxChan = FT_DaqDoMaxChan, // names the callers use
      /// <summary>
      /// Home_VM, Home_VH, Home_Acc, Home_Dec and Home_J are the parameter values 415 to 419, not
      /// the CiA402 homing entries at 461 to 464.
      /// </summary>
      Home_Acc = PAR_AxHomeAcc, Home_Dec = PAR_AxHomeDec, Home_J = PAR_AxHomeJerk, Home_VH = PAR_AxHomeVelHigh, Home_VM = PAR_AxHomeVelLow, // names the callers use
      /// <summary>
      /// The PAR_Rb names mix two tables. PAR_RbVs, PAR_RbMaxVelocity and the others tied to PAR_Rb
      /// members land in 1000 to 1005, while PAR_RbLengthArm1 (1200), PAR_RbCoordinate (1207) and
      /// the others tied to CFG_Rb members land in the robot configuration table.
      /// </summary>
      PAR_RbCoordinate = CFG_RbCSys, PAR_RbHandMode = CFG_RbHandMode, PAR_RbJogAxis = CFG_RbJogAxis, PAR_RbLengthArm1 = CFG_RbLengthArm1, PAR_RbLengthArm2 = CFG_RbLengthArm2, PAR_RbLengthArm3 = CFG_RbLengthArm3, PAR_RbMaxAccelaration = PAR_RbAcc, PAR_RbMaxDecelaration = PAR_RbDec, PAR_RbMaxVelocity = PAR_RbVelHigh, PAR_RbRefPlaneSel = PAR_RbRefPlane, PAR_RbSFEnable = CFG_RbSFEnable, PAR_RbVs = PAR_RbVelLow, // names the callers use
      /// <summary>
      /// The PROPID_AX_ names cover the parameter values 445 to 450 and three configuration values:
      /// CFG_AxTorqueEnable (726), CFG_AxMaxTorque (734) and CFG_AxMaxMotorSpeed (735).
      /// </summary>
      PROPID_AX_ControlWord = PAR_AxControlWord, PROPID_AX_MaxMotorSpeed = CFG_AxMaxMotorSpeed, PROPID_AX_MaxTorque = CFG_AxMaxTorque, PROPID_AX_ModesOfOperation = PAR_AxOperationMode, PROPID_AX_StatusWord = PAR_AxStatusWord, PROPID_AX_TargetPosition = PAR_AxTargetPosition, PROPID_AX_TargetTorque = PAR_AxTargetTorque, PROPID_AX_TargetVelocity = PAR_AxTargetVelocity, PROPID_AX_TorqueLimitEnable = CFG_AxTorqueEnable, // names the callers use
      /// <summary>
      /// Placing this member after the alternative names does not change its value, CFG_CH_ID + 216
      /// = 1716, which is the largest value in the enum.
      /// </summary>
      CFG_CH_DaqSWCmpMethod      = CFG_CH_ID + 216
#endregion
   }

}
