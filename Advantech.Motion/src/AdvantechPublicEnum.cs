/*
 * Defines the numeric vocabulary of the motion library: property IDs, plus the setting codes,
 * capability bit masks and state codes those properties read and write. PropertyID2 first names a
 * base for each object kind (device, axis, group, robot and the channel types) and splits it into
 * feature, parameter and configuration blocks. The individual property IDs then sit at small
 * offsets above those bases. The remaining enums give the meaning of a property's value. In them,
 * 0xFFFF marks a setting a device does not support, and an "Unknown" member sits just past the
 * real values. The Map enums hold one bit per capability or per allowed mode.
 */
namespace Advantech.Motion
{
	/// <summary>
	/// Several names share a number: a block's first property reuses its base value. Enum.ToString
	/// and Enum.GetName on such a value may return either name, so compare values rather than
	/// names. A number with no name, such as 2001, can still be cast to PropertyID2; Enum.IsDefined
	/// reports false and ToString prints the digits.
	/// </summary>
	public enum PropertyID2 : uint
	{
		/// <summary>
		/// Most bases step by 1000 in the order FT, PAR, CFG for each object kind. A property's
		/// offset from its base is its index within that block, e.g. PAR_AxHomeVelLow 4014 minus
		/// PAR_Ax_ID 4000 is 14.
		/// </summary>
		FT_Dev_ID = 0u,
		PAR_Dev_ID = 1000u,
		CFG_Dev_ID = 2000u,
		FT_Ax_ID = 3000u,
		PAR_Ax_ID = 4000u,
		CFG_Ax_ID = 5000u,
		FT_Gp_ID = 6000u,
		PAR_Gp_ID = 7000u,
		CFG_Gp_ID = 8000u,
		/// <summary>
		/// The robot bases leave the 1000 step: 9000 and 11000 carry no name. The channel blocks
		/// resume at 13000 and step by 1000 again up to 36000.
		/// </summary>
		PAR_RB_ID = 10000u,
		CFG_RB_ID = 12000u,
		FT_CH_DaqDI_ID = 13000u,
		PAR_CH_DaqDI_ID = 14000u,
		CFG_CH_DaqDI_ID = 15000u,
		FT_CH_DaqDO_ID = 16000u,
		PAR_CH_DaqDO_ID = 17000u,
		CFG_CH_DaqDO_ID = 18000u,
		FT_CH_DaqAI_ID = 19000u,
		PAR_CH_DaqAI_ID = 20000u,
		CFG_CH_DaqAI_ID = 21000u,
		FT_CH_DaqAO_ID = 22000u,
		PAR_CH_DaqAO_ID = 23000u,
		CFG_CH_DaqAO_ID = 24000u,
		FT_CH_LtcDI_ID = 25000u,
		PAR_CH_LtcDI_ID = 26000u,
		CFG_CH_LtcDI_ID = 27000u,
		FT_CH_CmpDO_ID = 28000u,
		PAR_CH_CmpDO_ID = 29000u,
		CFG_CH_CmpDO_ID = 30000u,
		FT_CH_DaqCnt_ID = 31000u,
		PAR_CH_DaqCnt_ID = 32000u,
		CFG_CH_DaqCnt_ID = 33000u,
		FT_CH_ExtDrive_ID = 34000u,
		PAR_CH_ExtDrive_ID = 35000u,
		CFG_CH_ExtDrive_ID = 36000u,

		//FT_Device
		FT_DevIpoTypeMap = 0u,
		FT_DevAxesCount = 1u,
		FT_DevFunctionMap = 2u,
		FT_DevOverflowCntr = 3u,
		FT_MDeviceCyclicCnt_R0 = 4u,
		FT_MDeviceCyclicCnt_R1 = 5u,
		FT_DevMDAQTypeMap = 6u,
		FT_DevMDAQTrigMap = 7u,
		FT_DevMDAQMaxChan = 8u,
		FT_DevMDAQMaxBufCount = 9u,
		FT_DevLTCBufMaxCount = 10u,
		FT_DevVersion = 11u,
		FT_DevEmgMap = 12u,
		FT_DevSupportAxesCount = 13u,
		FT_AresVariableCount = 14u,
		FT_AresSupportProcessCount = 15u,
		FT_ECAT_Version = 16u,
		FT_DevPulseInMap = 17u,
		FT_DevPulseInModeMap = 18u,
		FT_DevCompareMap = 19u,
		FT_DevLatchMap = 20u,
		FT_DevExtDriveMap = 21u,
		FT_SubVersion = 22u,
		/// <summary>
		/// The device feature IDs jump to 50, 60, 70, 80 and 90 for the DAQ, filter, compare, latch
		/// and ring groups. All of them stay below PAR_Dev_ID at 1000.
		/// </summary>
		FT_DaqDiMaxChan = 50u,
		FT_DaqDoMaxChan = 51u,
		FT_DaqAiRangeMap = 52u,
		FT_DaqAoRangeMap = 53u,
		FT_DaqAiMaxSingleChan = 54u,
		FT_DaqAiMaxDiffChan = 55u,
		FT_DaqAiResolution = 56u,
		FT_DaqAoMaxChan = 57u,
		FT_DaqAoResolution = 58u,
		FT_DaqCntMaxChan = 59u,
		FT_DevEmgFilterBasicTime = 60u,
		FT_DevDIFilterBasicTime = 61u,
		FT_DevPulseInFilterBasicTime = 62u,
		FT_DevHSDIFilterBasicTime = 63u,
		FT_DevHSDODelayBasicTime = 64u,
		FT_DevHSDOPWMBasicTime = 65u,
		FT_DevCmpMaxChan = 70u,
		FT_DevLtcMaxChan = 80u,
		FT_DevRingMaxChan = 90u,


		/// <summary>
		/// This 2000 equals CFG_Dev_ID. The configuration numbers that follow are sparse (2001,
		/// 2008 to 2011 and others have no name), so code that loops over the range must skip the
		/// gaps.
		/// </summary>
		CFG_DevBoardID = 2000u,
		CFG_DevBaseAddress = 2002u,
		CFG_DevInterrupt = 2003u,
		CFG_DevBusNumber = 2004u,
		CFG_DevSlotNumber = 2005u,
		CFG_DevDriverVersion = 2006u,
		CFG_DevDllVersion = 2007u,
		CFG_DevEmgReact = 2012u,
		CFG_DevFwVersion = 2013u,
		CFG_DevCPLD_1Version = 2018u,
		CFG_DevEmgLogic = 2019u,
		CFG_DevLatestFwVersion = 2020u,
		CFG_DevKillDec = 2026u,
		CFG_DevLogMsg = 2028u,
		CFG_DevErrorReact = 2029u,
		CFG_DevCompensateTableEnable = 2030u,
		CFG_MDeviceCycleTime = 2060u,
		CFG_IoCycleTime = 2061u,
		CFG_DevMotionMDeviceShiftTime = 2062u,
		CFG_DevIoMDeviceShiftTime = 2063u,
		CFG_DevMotionLostFrameThreshold = 2070u,
		CFG_DevIOLostFrameThreshold = 2071u,
		CFG_DevMotionDisconnectEventTime = 2072u,
		CFG_DevIoDisconnectEventTime = 2073u,
		CFG_DevConfigurePDOs = 2074u,
		CFG_DevMultiCmpAxisEnableEx = 2075u,
		CFG_DevMultiCmpOutChannelEx = 2076u,
		CFG_DevMotionDisconnectSubDevice = 2077u,
		CFG_DevIoDisconnectSubDevice = 2078u,
		CFG_DevExtendVirtualAxisNum = 2079u,
		CFG_DevSetAxisBatchMode = 2105u,
		CFG_DevEvenTime = 2106u,
		CFG_DevEmgFilterTimeEx = 2107u,
		CFG_DevZAxisCompensateTableEnable = 2108u,
		CFG_DevAutoRecovery = 2109u,
		CFG_DevWaitStableTime = 2110u,
		CFG_DevRecoveryTimeout = 2111u,
		CFG_DevChangeWithPPU = 2112u,
		CFG_DevFsvEnable = 2137u,
		CFG_DevFsv = 2138u,
		CFG_DevFsvType = 2139u,
		CFG_DevFsvAssign = 2140u,

		/// <summary>
		/// The axis feature IDs run contiguously from 3000 to 3044, starting on FT_Ax_ID itself.
		/// </summary>
		FT_AxFunctionMap = 3000u,
		FT_AxMaxVel = 3001u,
		FT_AxMaxAcc = 3002u,
		FT_AxMaxDec = 3003u,
		FT_AxMaxJerk = 3004u,
		FT_AxPulseInMap = 3005u,
		FT_AxPulseInModeMap = 3006u,
		FT_AxPulseOutMap = 3007u,
		FT_AxPulseOutModeMap = 3008u,
		FT_AxAlmMap = 3009u,
		FT_AxInpMap = 3010u,
		FT_AxErcMap = 3011u,
		FT_AxErcEnableModeMap = 3012u,
		FT_AxErcOnTimeMap = 3013u,
		FT_AxErcOffTimeMap = 3014u,
		FT_AxSdMap = 3015u,
		FT_AxElMap = 3016u,
		FT_AxSwMelMap = 3017u,
		FT_AxSwPelMap = 3018u,
		FT_AxHomeMap = 3019u,
		FT_AxBackLashMap = 3020u,
		FT_AxVibrationMap = 3021u,
		FT_AxAlarmMap = 3022u,
		FT_AxCompareMap = 3023u,
		FT_AxLatchMap = 3024u,
		FT_AxCamDOMap = 3025u,
		FT_AxExtDriveMap = 3026u,
		FT_AxExtPrimarySrcMap = 3027u,
		FT_AxGenDOMap = 3028u,
		FT_AxGenDIMap = 3029u,
		FT_AxSimStartSourceMap = 3030u,
		FT_AxHomeModeMap = 3031u,
		FT_AxIN1Map = 3032u,
		FT_AxIN2Map = 3033u,
		FT_AxIN3Map = 3034u,
		FT_AxIN4Map = 3035u,
		FT_AxIN5Map = 3036u,
		FT_AxDIFilterMap = 3037u,
		FT_AxJogMap = 3038u,
		FT_AxSimStartSourceMapEx = 3039u,
		FT_AxSvOnMap = 3040u,
		FT_AxRingCounterMap = 3041u,
		FT_AxPVTMap = 3042u,
		FT_AxCmdFilterMap = 3043u,
		FT_AxParameterDecimalScale = 3044u,



		/// <summary>
		/// The motion profile parameters 4000 to 4004 (low and high velocity, acceleration,
		/// deceleration, jerk) use offsets 0 to 4. PAR_GpVelLow through PAR_GpJerk reuse the same
		/// offsets above 7000.
		/// </summary>
		PAR_AxVelLow = 4000u,

		PAR_AxVelHigh = 4001u,

		PAR_AxAcc = 4002u,

		PAR_AxDec = 4003u,

		PAR_AxJerk = 4004u,

		PAR_AxHomeExMode = 4005u,

		PAR_AxHomeExSwitchMode = 4006u,

		PAR_AxHomeCrossDistance = 4007u,

		/// <summary>
		/// Offsets 8 to 13 have no name, so the home velocity parameters start at 4014.
		/// </summary>
		PAR_AxHomeVelLow = 4014u,

		PAR_AxHomeVelHigh = 4015u,

		PAR_AxHomeAcc = 4016u,

		PAR_AxHomeDec = 4017u,

		PAR_AxHomeJerk = 4018u,

		PAR_AxJerkFactor = 4042u,

		PAR_AxHomeJerkFactor = 4043u,

		PAR_AxTargetPosition = 4044u,

		PAR_AxTargetVelocity = 4045u,

		PAR_AxTargetTorque = 4046u,

		PAR_AxControlWord = 4047u,

		PAR_AxStatusWord = 4048u,

		PAR_AxOperationMode = 4049u,
		PAR_AxMinAcc = 4050u,
		PAR_AxJerkValue = 4051u,
		PAR_AxDLValue = 4052u,
		PAR_AxErrorCode = 4053u,
		PAR_AxAbsPosi = 4054u,
		PAR_AxHomeMode = 4055u,
		PAR_AxHomeDir = 4056u,
		PAR_AxOffsetBase = 4057u,
		PAR_AxRotateOffsetBase = 4058u,
		PAR_AxCiA402HomeOffset = 4059u,
		PAR_AxCiA402HomeMode = 4060u,
		PAR_AxCiA402HomeVelHigh = 4061u,
		PAR_AxCiA402HomeVelLow = 4062u,
		PAR_AxCiA402HomeAcc = 4063u,
		PAR_AxMPGCounterValue = 4064u,
		PAR_AxPosTorqueLmt = 4065u,
		PAR_AxNegTorqueLmt = 4066u,

		/// <summary>
		/// The axis configuration IDs begin at 5050, not at CFG_Ax_ID 5000. Between 5000 and 5049
		/// only the base itself is named.
		/// </summary>
		CFG_AxPPU = 5050u,
		CFG_AxPhyID = 5051u,
		CFG_AxMaxVel = 5052u,
		CFG_AxMaxAcc = 5053u,
		CFG_AxMaxDec = 5054u,
		CFG_AxMaxJerk = 5055u,
		CFG_AxPulseInMode = 5056u,
		CFG_AxPulseInLogic = 5057u,
		CFG_AxPulseOutMode = 5059u,
		CFG_AxAlmEnable = 5060u,
		CFG_AxAlmLogic = 5061u,
		CFG_AxAlmReact = 5062u,
		CFG_AxInpEnable = 5063u,
		CFG_AxInpLogic = 5064u,
		CFG_AxErcLogic = 5065u,
		CFG_AxErcOnTime = 5066u,
		CFG_AxErcOffTime = 5067u,
		CFG_AxErcEnableMode = 5068u,
		CFG_AxElEnable = 5073u,
		CFG_AxElLogic = 5074u,
		CFG_AxElReact = 5075u,
		CFG_AxSwMelEnable = 5076u,
		CFG_AxSwPelEnable = 5077u,
		CFG_AxSwMelReact = 5078u,
		CFG_AxSwPelReact = 5079u,
		CFG_AxSwMelValue = 5080u,
		CFG_AxSwPelValue = 5081u,
		CFG_AxOrgLogic = 5088u,
		CFG_AxEzLogic = 5090u,
		CFG_AxBacklashEnable = 5092u,
		CFG_AxBacklashDistance = 5093u,
		CFG_AxHomeResetEnable = 5101u,
		CFG_AxCmpSrc = 5102u,
		CFG_AxCmpMethod = 5103u,
		CFG_AxGenDoEnable = 5109u,
		CFG_AxExtPrimarySrc = 5110u,
		CFG_AxExtSelEnable = 5111u,
		CFG_AxExtPulseNum = 5112u,
		CFG_AxExtPulseInMode = 5116u,
		CFG_AxExtPresetNum = 5117u,
		CFG_AxErcOffTmEnable = 5118u,
		CFG_AxCamDOEnable = 5121u,
		CFG_AxCamDOLoLimit = 5122u,
		CFG_AxCamDOHiLimit = 5123u,
		CFG_AxCamDOMode = 5124u,
		CFG_AxCamDODir = 5125u,
		CFG_AxCamDOCmpSrc = 5126u,
		CFG_AxCamDOLogic = 5127u,
		CFG_AxModuleRange = 5128u,
		CFG_AxBacklashVel = 5129u,
		CFG_AxSimStartSource = 5132u,
		CFG_AxOrgReact = 5133u,
		CFG_AxIN1StopEnable = 5134u,
		CFG_AxIN1StopReact = 5135u,
		CFG_AxIN1StopLogic = 5136u,
		CFG_AxIN2StopEnable = 5137u,
		CFG_AxIN2StopReact = 5138u,
		CFG_AxIN2StopLogic = 5139u,
		CFG_AxIN4StopEnable = 5140u,
		CFG_AxIN4StopReact = 5141u,
		CFG_AxIN4StopLogic = 5142u,
		CFG_AxIN5StopEnable = 5143u,
		CFG_AxIN5StopReact = 5144u,
		CFG_AxIN5StopLogic = 5145u,
		CFG_AxLatchBufMinDist = 5147u,
		CFG_AxLatchBufEventNum = 5148u,
		CFG_AxLatchBufSource = 5149u,
		CFG_AxHomeOffsetDistance = 5152u,
		CFG_AxHomeOffsetVel = 5153u,
		CFG_AxPPUDenominator = 5156u,
		CFG_AxGantryMaxDiffValue = 5157u,
		CFG_AxPelToleranceEnable = 5165u,
		CFG_AxPelToleranceValue = 5166u,
		CFG_AxSwPelToleranceEnable = 5167u,
		CFG_AxSwPelToleranceValue = 5168u,
		CFG_AxCmpPulseWidthEx = 5169u,
		CFG_AxMelToleranceEnable = 5170u,
		CFG_AxMelToleranceValue = 5171u,
		CFG_AxSwMelToleranceEnable = 5172u,
		CFG_AxSwMelToleranceValue = 5173u,
		CFG_AxALMFilterTime = 5174u,
		CFG_AxIN1FilterTime = 5177u,
		CFG_AxIN2FilterTime = 5178u,
		CFG_AxIN4FilterTime = 5180u,
		CFG_AxIN5FilterTime = 5181u,
		CFG_AxMaxErrCount = 5183u,
		CFG_AxMultiCmpDeviation = 5186u,
		CFG_AxPulseStopSrc = 5190u,
		CFG_AxJogVLTime = 5191u,
		CFG_AxPulseOutReverse = 5192u,
		CFG_AxKillDec = 5193u,
		CFG_AxJogVelLow = 5194u,
		CFG_AxJogVelHigh = 5195u,
		CFG_AxJogAcc = 5196u,
		CFG_AxJogDec = 5197u,
		CFG_AxJogJerk = 5198u,
		CFG_AxMaxErrorCnt = 5199u,
		CFG_AxCounterMax = 5200u,
		CFG_AxOverflowMode = 5201u,
		CFG_AxGantryActDiffValue = 5202u,
		CFG_AxPelLogic = 5203u,
		CFG_AxMelLogic = 5204u,
		CFG_AxJogPAssign = 5220u,
		CFG_AxJogNAssign = 5221u,
		CFG_AxCamDOAssign = 5222u,
		CFG_AxIN1StopAssign = 5223u,
		CFG_AxCompensateEnable = 5230u,
		CFG_AxCounterMin = 5232u,
		CFG_AxMaxTorque = 5233u,
		CFG_AxMaxMotorSpeed = 5234u,
		CFG_AxSvOnLogic = 5235u,
		CFG_AxGantryCompFactor = 5237u,
		CFG_AxRstLogic = 5238u,
		CFG_AxRstOn = 5239u,
		CFG_AxErcOn = 5240u,
		CFG_AxPVTVelLow = 5241u,
		CFG_AxPVTDec = 5242u,
		CFG_AxCmdFilterMode = 5243u,
		CFG_AxCmdFilterFactor = 5244u,
		CFG_AxRstOnTime = 5248u,
		CFG_AxRstOffTime = 5249u,
		CFG_AxRstOffTmEnable = 5250u,
		CFG_AxRstEnableMode = 5251u,
		CFG_AxHomeAdjustTime = 5255u,
		CFG_AxPelEnable = 5256u,
		CFG_AxMelEnable = 5257u,
		CFG_AxALMFilterTimeEx = 5258u,
		CFG_AxLMTPFilterTimeEx = 5259u,
		CFG_AxLMTNFilterTimeEx = 5260u,
		CFG_AxORGFilterTimeEx = 5261u,
		CFG_AxPulseInMaxFreqEx = 5262u,
		CFG_AxAlmCommErrorEnable = 5263u,
		CFG_AxPulseInDirReverse = 5264u,
		CFG_AxOffsetDistance = 5265u,
		CFG_AxPhyPosition = 5266u,
		CFG_AxAliasID = 5267u,
		CFG_AxSubNumber = 5268u,
		CFG_AxType = 5269u,
		CFG_AxMPGCounterSrc = 5270u,
		CFG_Ax2DCompensateTableEnable = 5271u,
		CFG_AxZAxisCompensateTableEnable = 5272u,
		CFG_AxFsvEnable = 5273u,
		CFG_AxFsv = 5274u,
		CFG_AxFsvType = 5275u,
		CFG_AxFsvAssign = 5276u,
		CFG_AxHomeResetMode = 5277u,

		/// <summary>
		/// These group motion parameters mirror the axis ones at 4000 to 4004: the same five
		/// quantities at offsets 0 to 4 from PAR_Gp_ID.
		/// </summary>
		PAR_GpVelLow = 7000u,

		PAR_GpVelHigh = 7001u,

		PAR_GpAcc = 7002u,

		PAR_GpDec = 7003u,

		PAR_GpJerk = 7004u,

		PAR_GpGroupID = 7005u,

		PAR_GpRefPlane = 7008u,

		PAR_GpJerkFactor = 7009u,

		/// <summary>
		/// The group configuration IDs start at offset 4 (8004). The block also has gaps, e.g. 8010
		/// to 8014 and 8019 to 8022.
		/// </summary>
		CFG_GpPPU = 8004u,

		CFG_GpAxesInGroup = 8005u,

		CFG_GpGroupID = 8006u,

		CFG_GpBldTime = 8007u,

		CFG_GpSFEnable = 8008u,

		CFG_GpPathDoPauseReact = 8009u,

		CFG_GpCornerAngleFloor = 8015u,

		CFG_GpCornerAngleCeiling = 8016u,

		CFG_GpCornerSpeedRatio = 8017u,

		CFG_GpSFMinCornerTime = 8018u,

		CFG_GpPathMode = 8023u,
		CFG_GpFsvEnable = 8024u,
		CFG_GpFsv = 8025u,
		CFG_GpFsvType = 8026u,
		CFG_GpFsvAssign = 8027u,

		/// <summary>
		/// Each channel configuration block starts exactly on its base: DI at 15000, DO at 18000,
		/// AI at 21000 and AO at 24000.
		/// </summary>
		CFG_CH_DaqDiInvertEnable = 15000u,
		CFG_CH_DaqDiLowFilter = 15001u,
		CFG_CH_DaqDiHighFilter = 15002u,
		CFG_CH_DaqDiFilter = 15003u,
		CFG_CH_DaqDiLogic = 15004u,
		CFG_CH_DaqDiEmgEnable = 15005u,
		CFG_CH_DaqDiEmgLogic = 15006u,
		CFG_CH_DaqDiAssignSubDeviceID = 15007u,
		CFG_CH_DaqDiAssignPDOIndex = 15008u,
		CFG_CH_DaqDiAssignPDOSubIndex = 15009u,
		CFG_CH_DaqDiFilterEnable = 15010u,

		CFG_CH_DaqDoFsvEnable = 18000u,
		CFG_CH_DaqDoFuncSelect = 18001u,
		CFG_CH_DaqDoOutputMode = 18002u,
		CFG_CH_DaqDoLogic = 18003u,
		CFG_CH_DaqDoPulseWidth = 18004u,
		CFG_CH_DaqDoDelayTime = 18005u,
		CFG_CH_DaqDoLinkCmpDo = 18006u,
		CFG_CH_DaqDoAssignSubDeviceID = 18007u,
		CFG_CH_DaqDoAssignPDOIndex = 18008u,
		CFG_CH_DaqDoAssignPDOSubIndex = 18009u,
		CFG_CH_DaqDoFsv = 18010u,

		CFG_CH_DaqAiRange = 21000u,
		CFG_CH_DaqAiEnable = 21001u,
		CFG_CH_DaqAiIntegrationTime = 21002u,
		CFG_CH_DaqAiAssignSubDeviceID = 21003u,
		CFG_CH_DaqAiAssignPDOIndex = 21004u,
		CFG_CH_DaqAiAssignPDOSubIndex = 21005u,
		CFG_CH_DaqAiUpperBound = 21006u,
		CFG_CH_DaqAiLowerBound = 21007u,
		CFG_CH_DaqAiResolution = 21008u,
		CFG_CH_DaqAiTransType = 21009u,
		CFG_CH_DaqAiSamplingRate = 21010u,
		CFG_CH_DaqAiFilter = 21011u,
		CFG_CH_DaqAiBurnOutValue = 21012u,
		CFG_CH_DaqAiBurnOutEnable = 21013u,
		CFG_CH_DaqAiCJCOffset = 21014u,

		CFG_CH_DaqAoRange = 24000u,
		CFG_CH_DaqAoFsv = 24001u,
		CFG_CH_DaqAoStartup = 24002u,
		CFG_CH_DaqAoEnable = 24003u,
		CFG_CH_DaqAoAssignSubDeviceID = 24004u,
		CFG_CH_DaqAoAssignPDOIndex = 24005u,
		CFG_CH_DaqAoAssignPDOSubIndex = 24006u,
		CFG_CH_DaqAoUpperBound = 24007u,
		CFG_CH_DaqAoLowerBound = 24008u,
		CFG_CH_DaqAoResolution = 24009u,
		CFG_CH_DaqAoTransType = 24010u,
		CFG_CH_DaqAoFsvEnable = 24011u,
		CFG_CH_DaqAoStartupEnable = 24012u,
		CFG_CH_DaqAoSlewRateEnable = 24013u,
		CFG_CH_DaqAoSlewRate = 24014u,


		/// <summary>
		/// 28000 is also FT_CH_CmpDO_ID. It is the only compare-channel feature ID named here.
		/// </summary>
		FT_CH_DaqCmpDoLinkObjectType = 28000u,

		CFG_CH_DaqCmpDoEnable = 30000u,
		CFG_CH_DaqCmpDoOutputMode = 30001u,
		CFG_CH_DaqCmpDoLogic = 30002u,
		CFG_CH_DaqCmpDoPulseWidth = 30003u,
		CFG_CH_DaqCmpDoLinkPulseIn = 30004u,
		CFG_CH_DaqCmpLinkAxis = 30005u,
		CFG_CH_DaqCmpAxisEnableEx = 30006u,
		CFG_CH_DaqCmpMethod = 30007u,
		CFG_CH_DaqCmpDoType = 30008u,
		CFG_CH_DaqCmpDoDelay = 30009u,
		CFG_CH_DaqCmpDoPulseWidthEx = 30010u,
		CFG_CH_DaqCmpDoToggleInitial = 30011u,
		CFG_CH_DaqCmpDoEmptyTrig = 30012u,
		CFG_CH_DaqCmpDoPWMInitial = 30013u,
		CFG_CH_DaqCmpDoPWMFreq = 30014u,
		CFG_CH_DaqCmpDoPWMDuty = 30015u,
		CFG_CH_DaqCmpDoPWMKeepTime = 30016u,
		CFG_CH_DaqCmpDoPWMTableEnable = 30020u,
		CFG_CH_DaqCmpDoPWMTableMode = 30021u,
		CFG_CH_DaqCmpDoMultiTrigFifoWriteEnable = 30022u,
		CFG_CH_DaqCmpDoPWMTableObjType = 30023u,
		CFG_CH_DaqCmpDoPWMTableObjID = 30024u,
		CFG_CH_DaqCmpSource = 30025u,
		CFG_CH_DaqCmpDeviation = 30026u,
		CFG_CH_DaqCmpLinkCounter = 30027u,
		CFG_CH_DaqCmpTRIGAEndposiForce = 30030u,

		/// <summary>
		/// The software compare settings share the compare-channel configuration range with the
		/// hardware ones. They sit at offsets 40 to 46 above 30000, past the hardware IDs that end
		/// at 30030.
		/// </summary>
		CFG_CH_DaqSWCmpDeviation = 30040u,
		CFG_CH_DaqSWCmpDoEnable = 30041u,
		CFG_CH_DaqSWCmpDoOutputMode = 30042u,
		CFG_CH_DaqSWCmpDoLogic = 30043u,
		CFG_CH_DaqSWCmpDoPulseWidth = 30044u,
		CFG_CH_DaqSWCmpDoDelay = 30045u,
		CFG_CH_DaqSWCmpMethod = 30046u,

		/// <summary>
		/// The latch IDs come after the compare IDs in source order, but an enum's values do not
		/// depend on the order of its members. 25000 and 27000 are FT_CH_LtcDI_ID and
		/// CFG_CH_LtcDI_ID.
		/// </summary>
		FT_CH_DaqLtcLinkObjectType = 25000u,
		CFG_CH_DaqLtcLinkAxis = 27000u,
		CFG_CH_DaqLtcAxisEnable = 27001u,
		CFG_CH_DaqLtcLogic = 27002u,
		CFG_CH_DaqLtcFilter = 27003u,
		CFG_CH_DaqLtcTrigSel = 27004u,
		CFG_CH_DaqLtcEventNum = 27005u,
		CFG_CH_DaqLtcSource = 27006u,
		CFG_CH_DaqLtcLinkCounter = 27007u,
		CFG_CH_DaqLtcEnable = 27008u,
		CFG_CH_DaqLtcMinDist = 27009u,

		/// <summary>
		/// The counter configuration uses offsets 0 to 3 and then 10 to 14; 33004 to 33009 have no
		/// name.
		/// </summary>
		CFG_CH_DaqCntEnable = 33000u,
		CFG_CH_DaqCntInitValue = 33001u,
		CFG_CH_DaqCntMaxValue = 33002u,
		CFG_CH_DaqCntOverflowMode = 33003u,
		CFG_CH_DaqCntPulseInMode = 33010u,
		CFG_CH_DaqCntPulseInDirReverse = 33011u,
		CFG_CH_DaqCntPulseInMaxFreq = 33012u,
		CFG_CH_DaqCntPulseInLogic = 33013u,
		CFG_CH_DaqCntPulseInFilter = 33014u,

		/// <summary>
		/// The external drive IDs start on CFG_CH_ExtDrive_ID 36000.
		/// </summary>
		CFG_CH_ExtPulseNum = 36000u,
		CFG_CH_ExtPulseInMode = 36001u,

	}

	//  Define public enum	    
	public enum PulseInDirReverse : uint
	{

		/// <summary>
		/// 0 and 1 are the real settings. NOT_SUPPORT at 0xFFFF (65535) sits far above them, so a
		/// range check such as "value &lt;= 1" separates real settings from it.
		/// </summary>
		NO_INV_DIR = 0,
		INV_DIR = 1,
		NOT_SUPPORT = 0xFFFF,

	};

	public enum PulseInLogic : uint
	{

		/// <summary>
		/// NO_INV_DIR and INV_DIR below repeat 0 and 1. Because of that, Enum.ToString on these
		/// values may return the alias instead of PIN_ACT_LOW or PIN_ACT_HIGH.
		/// </summary>
		PIN_ACT_LOW = 0,
		PIN_ACT_HIGH = 1,
		[System.ComponentModel.Browsable(false)] // a drop-down lists 0 and 1 once, as PIN_ACT_LOW and PIN_ACT_HIGH
		NO_INV_DIR = 0,
		[System.ComponentModel.Browsable(false)]
		INV_DIR = 1,
		NOT_SUPPORT = 0xFFFF,
		/// <summary>
		/// 2 is one past the highest real value and distinct from NOT_SUPPORT. The same rule sets
		/// Unknown in the other settings enums here: 4 in PulseInMaxFreq, 7 in PulseInMode.
		/// </summary>
		Unknown = 2, // names the callers use

	};

	public enum PulseInMap : uint
	{
		/// <summary>
		/// Each member is a single distinct bit, so members combine with | and are tested with
		/// &amp;. For example, 0x5 holds AX_PI_MODE and AX_PI_SOURCE.
		/// </summary>
		AX_PI_MODE = 0x00000001,
		AX_PI_LOGIC = 0x00000002,
		AX_PI_SOURCE = 0x00000004,
		AX_PI_MAX_FREQ = 0x00000008,

	}

	public enum PulseInMaxFreq : uint
	{

		/// <summary>
		/// The stored values are indexes 0 to 3, not frequencies: ENC_2MHZ is stored as 2.
		/// </summary>
		ENC_500KHZ = 0,
		ENC_1MHZ = 1,
		ENC_2MHZ = 2,
		ENC_4MHZ = 3,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 4, // names the callers use

	};

	public enum PulseInMode : uint
	{

		/// <summary>
		/// The values are consecutive codes from 0 to 6, not bits, so compare them with ==.
		/// </summary>
		AB_1X = 0,
		AB_2X = 1,
		AB_4X = 2,
		I_CW_CCW = 3,
		PULSE_DIR = 4,
		I_PULSE_GATE = 5,
		I_PULSE_UP = 6,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 7, // names the callers use

	};

	public enum PulseInModeMap : uint
	{
		/// <summary>
		/// Bit n here is 1 &lt;&lt; n, where n is a PulseInMode value. AX_PIM_PULSE_DIR is 0x10,
		/// which is 1 &lt;&lt; 4, and PULSE_DIR is 4. The five bits follow PulseInMode 0 to 4 in
		/// the same order, and I_PULSE_GATE and I_PULSE_UP have no bit.
		/// </summary>
		AX_PIM_1XAB = 0x00000001,
		AX_PIM_2XAB = 0x00000002,
		AX_PIM_4XAB = 0x00000004,
		AX_PIM_CWCCW = 0x00000008,
		AX_PIM_PULSE_DIR = 0x00000010,
	}

	public enum PulseInSource : uint
	{

		/// <summary>
		/// 0 and 1 choose the counter input. Unknown 2 follows the one-past-the-end rule.
		/// </summary>
		EXTERNAL_FEEBACK = 0,
		COMMAND_PULSE = 1,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 2, // names the callers use

	};

	public enum PulseOutMap : uint
	{
		/// <summary>
		/// These are single bits for the two output properties a device may report.
		/// </summary>
		AX_PO_MODE = 0x00000001,
		AX_PO_PIN_REVERSE = 0x00000002,
	}

	public enum PulseOutMode : uint
	{

		/// <summary>
		/// Unlike PulseInMode, these values are single bits from 0x1 to 0x200. NOT_SUPPORT 0xFFFF
		/// has every one of those bits set, so check for NOT_SUPPORT with == before any &amp; test.
		/// </summary>
		OUT_DIR = 0x00000001,
		OUT_DIR_OUT_NEG = 0x00000002,
		OUT_DIR_DIR_NEG = 0x00000004,
		OUT_DIR_ALL_NEG = 0x00000008,
		O_CW_CCW = 0x00000010,
		CW_CCW_ALL_NEG = 0x00000020,
		AB_PHASE = 0x00000040,
		BA_PHASE = 0x00000080,
		CW_CCW_OUT_NEG = 0x00000100,
		CW_CCW_DIR_NEG = 0x00000200,
		NOT_SUPPORT = 0xFFFF,
		/// <summary>
		/// 10 counts the ten real modes. As a bit pattern it equals 0x2 | 0x8, i.e. OUT_DIR_OUT_NEG
		/// and OUT_DIR_ALL_NEG combined.
		/// </summary>
		Unknown = 10, // names the callers use

	};

	public enum PulseOutModeMap : uint
	{
		/// <summary>
		/// The first eight PulseOutMode values appear here with the same bits. The CW_CCW_OUT_NEG
		/// (0x100) and CW_CCW_DIR_NEG (0x200) modes have no bit in this map.
		/// </summary>
		AX_POM_OUT_DIR = 0x00000001,
		AX_POM_OUT_DIR_OUTNEG = 0x00000002,
		AX_POM_OUT_DIR_DIRNEG = 0x00000004,
		AX_POM_OUT_DIR_ALLNEG = 0x00000008,
		AX_POM_CW_CCW = 0x00000010,
		AX_POM_CW_CCW_ALLNEG = 0x00000020,
		AX_POM_AB = 0x00000040,
		AX_POM_BA = 0x00000080,
	}

	public enum PulseOutReverse : uint
	{

		/// <summary>
		/// 0 leaves the output pins as they are and 1 reverses them. There is no Unknown member.
		/// </summary>
		REVERSE_DISABLE = 0,
		REVERSE_ENABLE = 1,
		NOT_SUPPORT = 0xFFFF,

	};

	public enum RefPlane : uint
	{

		/// <summary>
		/// Each value names the two axes of a plane; 0 is the default, X_Y_PLANE.
		/// </summary>
		X_Y_PLANE = 0,
		Y_Z_PLANE = 1,
		X_Z_PLANE = 2,

	};

	public enum RobotPathCmd : uint
	{

		/// <summary>
		/// From 1 to 14 the commands come in pairs: odd values are absolute moves and the next even
		/// value is the relative form. For example, AbsMoveArcCW is 7 and RelMoveArcCW is 8. 0 ends
		/// a path.
		/// </summary>
		EndPath = 0,
		AbsMove = 1,
		RelMove = 2,
		AbsMoveDirect = 3,
		RelMoveDirect = 4,
		AbsMoveLine = 5,
		RelMoveLine = 6,
		AbsMoveArcCW = 7,
		RelMoveArcCW = 8,
		AbsMoveArcCCW = 9,
		RelMoveArcCCW = 10,
		AbsMoveArcCW_3P = 11,
		RelMoveArcCW_3P = 12,
		AbsMoveArcCCW_3P = 13,
		RelMoveArcCCW_3P = 14,

		/// <summary>
		/// Numbers 15 to 19 are unused, and the non-motion commands start at 20.
		/// </summary>
		Delay = 20,
		DOControl = 21,

	};

	public enum RobotState : ushort
	{

		/// <summary>
		/// The underlying type is ushort, not uint. The states are consecutive codes from 0 to
		/// 0x0b, not bits: 0x0003 is its own state, not READY plus STOPPING, so test with ==.
		/// </summary>
		STA_RB_DISABLE = 0,
		STA_RB_READY = 0x0001,
		STA_RB_STOPPING = 0x0002,
		STA_RB_ERROR_STOP = 0x0003,
		STA_RB_MOTION = 0x0004,
		STA_RB_AX_MOTION = 0x0005,
		STA_RB_MOTION_PATH = 0x0006,
		STA_RB_PAUSE = 0x0007,
		STA_RB_BUSY = 0x0008,
		STA_RB_EXT_JOG = 0x0009,
		STA_RB_EXT_MPG = 0x000a,
		STA_RB_EXT_JOG_MOVING = 0x000b,

	};

	public enum RstLogic : uint
	{
		/// <summary>
		/// This enum has no Unknown member; only 0, 1 and NOT_SUPPORT are named.
		/// </summary>
		RST_ACT_LOW = 0,
		RST_ACT_HIGH = 1,
		NOT_SUPPORT = 0xFFFF,
	};

	public enum SDEnable : uint
	{

		/// <summary>
		/// Here 0 means enabled, so default(SDEnable) and a zero-filled field read as SD_EN. In
		/// SDLatch and SFEnable, 0 means disabled.
		/// </summary>
		SD_EN = 0,
		SD_DIS = 1,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 2, // names the callers use

	};

	public enum SDLatch : uint
	{

		/// <summary>
		/// 0 disables the latch. Unknown 2 lies outside the two real values.
		/// </summary>
		SD_LATCH_DIS = 0,
		SD_LATCH_EN = 1,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 2, // names the callers use

	};

	public enum SDLogic : uint
	{

		SD_ACT_LOW = 0,
		SD_ACT_HIGH = 1,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 2, // names the callers use

	};

	public enum SDReact : uint
	{

		/// <summary>
		/// The two reactions are 0 and 1. Unknown 2 and NOT_SUPPORT 0xFFFF are not reactions.
		/// </summary>
		SD_DEC = 0,
		SD_DEC_TO_STOP = 1,
		NOT_SUPPORT = 0xFFFF,
		Unknown = 2, // names the callers use

	};

	public enum SFEnable : uint
	{

		/// <summary>
		/// 0 is disabled, the opposite of SDEnable's ordering.
		/// </summary>
		SF_DIS = 0,
		SF_EN = 1,
		NOT_SUPPORT = 0xFFFF,

	};

	public enum SdMap : uint
	{
		/// <summary>
		/// One bit each for enable, logic, react and latch. 0xF means all four are present.
		/// </summary>
		AX_SD_EN = 0x00000001,
		AX_SD_LOGIC = 0x00000002,
		AX_SD_REACT = 0x00000004,
		AX_SD_LATCH = 0x00000008,
	}

	/// <summary>
	/// A C# struct gets sequential layout by default, so these five doubles sit in declaration
	/// order: 40 bytes. A default instance has every field at 0.0.
	/// </summary>
	public struct SPEED_PROFILE_PRM
	{
		public double FH;  //<High Speed>
		public double FL;  //<Low Speed>
		public double Acc; //<Acceleration>
		public double Dec; //<Deceleration>
		public double JerkFac;
	};

	public enum ServoState : uint
	{

		/// <summary>
		/// 0 is off and 1 is on. NOT_SUPPORT shares the 0xFFFF value used throughout these enums.
		/// </summary>
		SV_OFF = 0,
		SV_ON = 1,
		NOT_SUPPORT = 0xFFFF

	};
}
