/*
 * Wraps one motion axis as a Windows Forms component that exposes its configuration and capability
 * values as properties, which read from and write to the device through the library's mAcm_ calls.
 * Every such call is guarded by a check that the public Handle field is nonzero. When it is
 * IntPtr.Zero, properties fall back to cached fields, to fixed tables keyed on
 * MotionDevice.DeviceType, or to field initializers, so the axis can be edited in the designer
 * before any device is opened. With a handle, the feature getters query the device into a cached
 * field and return it. Without one, they return zero for a missing MotionDevice or an unlisted
 * type, and otherwise a table constant. The PPU setter keeps m_PPU, the device and the designValue
 * record in step, and shows a message box when the device rejects a value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    [DefaultEvent("MotionDone")]
    [Designer(typeof(AxisDesigner))]
    [DefaultProperty("MotionDevice")]
    [ToolboxBitmap(typeof(Axis), "Resources.Axis.bmp")]
    public partial class Axis : Component
    {
        #region Interface

        #region constants
        /// <summary>
        /// All 32 bits set, which is UInt32.MaxValue.
        /// </summary>
        public const uint MotionIOUnmapped = 0xFFFFFFFF;
        #endregion

        #region fields

        /// <summary>
        /// IntPtr.Zero means no axis is open, and every library call in this class is skipped in
        /// that case in favour of stored or tabulated values. As a public field it is assigned and
        /// cleared directly by callers, and nothing here reacts when it changes.
        /// </summary>
        public IntPtr Handle = IntPtr.Zero;
        /// <summary>
        /// Supplies DeviceType for the fallback tables. While it is null the feature getters return
        /// zero, except FtMaxAcc, which still queries the device when a handle is open.
        /// </summary>
        private MotionDevice m_MotionDevice = null;
        private string m_Alias = "";
        private IContainer components;

        /// <summary>
        /// Status code of the last set-property or get-state call. The PPU setter and the State
        /// getter both overwrite it, so it is shared instance state rather than a per-call local.
        /// </summary>
        private UInt32 result;
        /// <summary>
        /// Receives the PPU value when the device accepts it or no handle is open; a value the
        /// device rejects is never written here.
        /// </summary>
        private DesignValue designValue;
        private bool m_UseDesignValue;
        /// <summary>
        /// Cache behind LastError, refreshed only on reads made while a handle is open.
        /// </summary>
        private UInt32 m_LastError;
        /// <summary>
        /// Receive buffer that FtFunctionMap passes by ref to the device query.
        /// </summary>
        private UInt32 m_FunctionMap;
        private AxID m_PhyID;
        private UInt16 m_State;

        // Features
        private Double m_FtMaxVel;
        /// <summary>
        /// The Ft fields are receive buffers that the feature getters pass by ref to
        /// mAcm_GetProperty. Double fields are paired with a size of 8 bytes and UInt32 fields with
        /// 4, matching each field's in-memory size.
        /// </summary>
        private Double m_FtMaxAcc;
        private Double m_FtMaxDec;
        private Double m_FtMaxJerk;
        private UInt32 m_FtPulseInMap;
        private UInt32 m_FtPulseInModeMap;
        private UInt32 m_FtPulseOutMap;
        private UInt32 m_FtPulseOutModeMap;
        private UInt32 m_FtAlarmMap;
        private UInt32 m_FtIN1Map;
        private UInt32 m_FtIN2Map;
        private UInt32 m_FtIN4Map;
        private UInt32 m_FtIN5Map;
        private UInt32 m_FtInpMap;
        private UInt32 m_FtErcMap;
        private UInt32 m_FtErcEnableModeMap;
        private UInt32 m_FtErcOnTimeMap;
        private UInt32 m_FtErcOffTimeMap;
        private UInt32 m_FtSdMap;
        private UInt32 m_FtHelMap;
        private UInt32 m_FtSwMelMap;
        private UInt32 m_FtSwPelMap;
        private UInt32 m_FtHomeMap;
        private UInt32 m_FtBacklashMap;
        private UInt32 m_FtVibrationMap;
        private UInt32 m_FtCompareMap;
        private UInt32 m_FtLatchMap;
        private UInt32 m_FtCamDOMap;
        private UInt32 m_FtExtDriveMap;
        private UInt32 m_FtExtMasterSrcMap;
        private UInt32 m_FtGenDOMap;
        private UInt32 m_FtGenDIMap;
        private UInt32 m_FtSimStartSourceMap;
        private UInt32 m_FtHomeModeMap;
        private UInt32 m_FtJogMap;

        // Other configuration values
        private Double m_CfgMaxJerk;
        /// <summary>
        /// Fields with no initializer, as in this block, start at zero or 0.0, which C# guarantees
        /// for instance fields.
        /// </summary>
        private Double m_ParJerk;
        private Double m_JerkFactor;
        private UInt32 m_PulseInLogic;
        private UInt32 m_PulseInSource;
        private UInt32 m_AlarmLogic;
        private UInt32 m_AlarmEnable;
        private UInt32 m_AlarmCommErrorEnable;
        private UInt32 m_InpEnable;
        private UInt32 m_ErcEnableMode;
        private UInt32 m_ErcOnTime;
        private UInt32 m_ErcOffTime;
        private UInt32 m_SdLogic;
        private UInt32 m_SdEnable;
        private UInt32 m_SdReact;
        private UInt32 m_SdLatch;
        private UInt32 m_MelEnable;
        private UInt32 m_PelEnable;
        private UInt32 m_ElLogic;
        private UInt32 m_PelLogic;
        private UInt32 m_MelLogic;
        private UInt32 m_ElReact;
        private UInt32 m_PelToleranceEnable;
        private UInt32 m_MelToleranceEnable;
        private UInt32 m_SwMelEnable;
        private UInt32 m_SwPelEnable;
        private UInt32 m_SwPelToleranceEnable;
        private UInt32 m_SwMelToleranceEnable;
        private UInt32 m_IN1StopEnable;
        private UInt32 m_IN1StopLogic;
        private UInt32 m_IN2StopEnable;
        private UInt32 m_IN2StopLogic;
        private UInt32 m_IN4StopEnable;
        private UInt32 m_IN4StopLogic;
        private UInt32 m_IN5StopEnable;
        private UInt32 m_IN5StopLogic;
        private UInt32 m_OrgLogic;
        private UInt32 m_EzLogic;
        private Double m_HomeOffsetDistance;
        private UInt32 m_BacklashEnable;
        private UInt32 m_VibrationEnable;
        private UInt32 m_VibrationReverseTime;
        private UInt32 m_VibrationForwardTime;
        private UInt32 m_ExtMasterSrc;
        private UInt32 m_ExtSelEnable;
        private UInt32 m_GenDoEnable;
        private UInt32 m_CompareSource;
        private UInt32 m_CompareMethod;
        private UInt32 m_ComparePulseMode;
        private UInt32 m_ComparePulseLogic;
        private UInt32 m_ComparePulseWidth;
        private UInt32 m_ComparePulseWidthEx;
        private UInt32 m_MultiCmpDeviation;
        private UInt32 m_CompareEnable;
        private UInt32 m_LatchLogic;
        private UInt32 m_LatchEnable;
        private UInt32 m_LatchBufEnable;
        private Double m_LatchBufMinDist;
        private UInt32 m_LatchBufEventNum;
        private UInt32 m_LatchBufSource;
        private UInt32 m_LatchBufAxisID;
        private UInt32 m_LatchBufEdge;
        private UInt32 m_CamDOEnable;
        private UInt32 m_CamDOMode;
        private UInt32 m_CamDODir;
        private UInt32 m_CamDOCmpSrc;
        private UInt32 m_ModuleRange;
        private UInt32 m_SimStartSource;
        private UInt32 m_FtDIFilterTimeMap;
        private UInt32 m_ALMFilterTime;
        private UInt32 m_LMTPFilterTime;
        private UInt32 m_LMTNFilterTime;
        private UInt32 m_IN1FilterTime;
        private UInt32 m_IN2FilterTime;
        private UInt32 m_ORGFilterTime;
        private UInt32 m_IN4FilterTime;
        private UInt32 m_IN5FilterTime;
        private Double m_GantryMaxDiffValue;
        private UInt32 m_PulseOutReverse;
        private UInt32 m_JogVLTime;
        private Double m_ParJogJerk;
        private Double m_ParHomeJerk;
        private Double m_MaxErrorCnt;
        private UInt32 m_SvOnLogic;

        // Basic - General Parameters
        private UInt32 m_PPU = 1;                                   // Pulse per output unit
        /// <summary>
        /// From here on the fields carry nonzero initial values. PPU shows how such a value serves
        /// as the reported setting while no handle is open, because its getter then returns the
        /// field unchanged.
        /// </summary>
        private Double m_CfgMaxVel = 80000.0;                       // Max limit of velocity
        private Double m_CfgMaxAcc = 1000000.0;                     // Max limit of acceleration
        private Double m_CfgMaxDec = 1000000.0;                     // Max limit of deceleration
        private Double m_ParVelLow = 2000.0;                        // Minimum of velocity
        private Double m_ParVelHigh = 8000.0;                       // Maximum of velocity
        private Double m_ParAcc = 10000.0;                          // Current acceleration
        private Double m_ParDec = 10000.0;                          // Current deceleration             

        // Basic - Pulse and DIR Parameters
        private UInt32 m_PulseInMode = 2;                           // Pulse input mode
        private UInt32 m_PulseOutMode = 16;                         // Pulse output mode        

        // Basic - Alarm and In Position Parameters
        private UInt32 m_AlarmReact = 1;                            // Server Alarm input signal reaction once on
        private UInt32 m_InpLogic = 1;                              // Server In Position input signal logic type
        private UInt32 m_ErcLogic = 1;                              // Server ERC output signal reaction level 
        private UInt32 m_RstLogic = 1;                              // Server Reset signal reaction type

        // Basic - Limit Parameters	
        private UInt32 m_ElEnable = 1;                              // Enable/Disable End Limit function
        private Double m_PelToleranceValue = 5000;					// Value for PEL Tolerance Trigger
        private Double m_MelToleranceValue = 5000;					// Value for MEL Tolerance Trigger
        private UInt32 m_SwMelReact = 1;
        /// <summary>
        /// The default software limits sit symmetrically at minus and plus ten million, each with a
        /// 5000 tolerance.
        /// </summary>
        private Double m_SwMelValue = -10000000.0;

        private UInt32 m_SwPelReact = 1;
        private Double m_SwPelValue = 10000000.0;
        private Double m_SwPelToleranceValue = 5000;                // Value for SW-PEL Tolerance
        private Double m_SwMelToleranceValue = 5000;                // Value for SW-MEL Tolerance
        private UInt32 m_IN1StopReact = 1;
        private UInt32 m_IN2StopReact = 1;
        private UInt32 m_IN4StopReact = 1;
        private UInt32 m_IN5StopReact = 1;

        // Basic - Home Parameters
        private Double m_HomeCrossDistance = 100;                   // Distance to keep stable vel. after crossed ORG or EL
        private UInt32 m_HomeAdjustTime = 500;						// EZ adjustment time for non-acc.
        private UInt32 m_HomeExSwitchMode = 2;                      // External homing sensor mode
        private UInt32 m_OrgReact = 1;                              // ORG reaction type
        private UInt32 m_HomeResetEnable = 1;                       // Enable/Disable Home reset at Home end
        private Double m_HomeOffsetVel = 8000;

        // Advanved - Backlash Compensation Parameters         
        private UInt32 m_BacklashPulses = 10;						// Pulses of backlash compensation
        private UInt32 m_ExtPulseNum = 1;                           // Pluse numbers of common external source
        private UInt32 m_ExtPresetNum = 1;                          // Internal Counter prester number
        private UInt32 m_AuxOutEnable = 2;                          // Auxiliary output signal reation was enable or disable
        private UInt32 m_AuxOutTime = 1;                            // Auxiliary output signal reation time
        private Double m_BacklashVel = 1000;						// Velocity of backlash compensation
        private UInt32 m_ExtPulseInMode = 2;                        // Extern pulse input mode
        private UInt32 m_CamDOLogic = 1;                            // Logic of Cam DO
        private Double m_CamDOLoLimit = 10000;                      // The start range that Comparasion Trigger Output is active and available.
        private Double m_CamDOHiLimit = 20000;                      // The end range that Comparasion Trigger Output is active and available.

        // Advanced - V command and 1245E limite Parameters
        private UInt32 m_PulseInMaxFreq = 1;                        // Max. freq. of input pulse
        private UInt32 m_PPUDenominator = 1;                        // Denominator of PPU
        private Double m_KillDec = 10000;						    // When kill motion or E-Stop was triggered, deceleration takes effect.

        // Advanced - JOG Parameters
        private Double m_ParJogVelLow = 2000.0;                     // Minimum of velocity of jog
        /// <summary>
        /// The jog defaults repeat the general motion defaults: low velocity 2000, high 8000, and
        /// acceleration and deceleration of 10000.
        /// </summary>
        private Double m_ParJogVelHigh = 8000.0;                    // Maximum of velocity of jog
        private Double m_ParJogAcc = 10000.0;                       // Current acceleration of jog
        private Double m_ParJogDec = 10000.0;                       // Current deceleration of jog

        // Advanced - Home Parameters
        private Double m_ParHomeVelLow = 2000.0;			        // Parameter for Home Search; value = 2000.0
        private Double m_ParHomeVelHigh = 8000.0;			        // value = 8000.0

        /// <summary>
        /// Homing acceleration and deceleration start at the same 10000 used for general and jog
        /// motion.
        /// </summary>
        private Double m_ParHomeAcc = 10000.0;
        private Double m_ParHomeDec = 10000.0;
        #endregion

        #region constructors

        /// <summary>
        /// Used when the component is created without a container; it runs InitializeComponent and
        /// then InitializeDesignValue, in that order.
        /// </summary>
        public Axis()
        {
            InitializeComponent();
            InitializeDesignValue();
        }

        /// <summary>
        /// Adds itself to the container before initializing, so the container owns the component
        /// and disposes it with the rest. A null container throws at Add before any initialization
        /// runs.
        /// </summary>
        public Axis(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            InitializeDesignValue();
        }

        #endregion

        #region properties

        /// <summary>
        /// DefaultValue(false) matches the field's zero default, so the designer writes this flag
        /// into generated code only when it is true.
        /// </summary>
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Whether or not use value in design stage")]
        public bool UseDesignValue
        {
            get
            {
                return m_UseDesignValue;
            }
            set
            {
                m_UseDesignValue = value;
            }
        }

        /// <summary>
        /// DefaultValue("") matches the field initializer, so an empty alias is not serialized; the
        /// value is stored exactly as given, null included.
        /// </summary>
        [DefaultValue("")]
        [Category("Application")]
        [Description("An alternative given name of this motion axis.")]
        public string Alias
        {
            get
            {
                return m_Alias;
            }
            set
            {
                m_Alias = value;
            }
        }

        /// <summary>
        /// Assigning a device changes which table the feature getters use on their next read
        /// without a handle; nothing is queried or refreshed at assignment time.
        /// </summary>
        [Category("System")]
        [Description("The motion device of this motion axis.")]
        public MotionDevice MotionDevice
        {
            get
            {
                return m_MotionDevice;
            }
            set
            {
                m_MotionDevice = value;
            }
        }

        /// <summary>
        /// Without a handle this returns 0 and neither queries the device nor touches m_LastError,
        /// so a 0 does not tell "no error" apart from "not opened".
        /// </summary>
        [Category("System")]
        [Description("The last error of this motion axis.")]
        public UInt32 LastError
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                
                // Each read with a handle calls mAcm_GetLastError again and stores the result in
                // m_LastError before returning it.
                m_LastError = Advantech.Motion.Motion.mAcm_GetLastError(Handle);

                return m_LastError;
            }
        }

        /// <summary>
        /// With a handle this reads the capability bitmap live from the device. Otherwise it picks
        /// a constant from a table keyed on the exact DeviceType string; for example, a type in the
        /// first group returns 0x194F3, and a string matching no case returns 0.
        /// </summary>
        [Category("Features")]
        [Description("The function map of this motion axis.")]
        public UInt32 FtFunctionMap
        {
            get
            {
                // The device is checked before the handle, so even an open axis reports 0 until
                // MotionDevice is set.
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    // The size is in bytes, 4 for the UInt32 buffer, and is passed by ref so the
                    // call can report back through it.
                    UInt32 size = 4;
                    // The status code is discarded, and whatever m_FunctionMap holds after the
                    // call is returned, which is the earlier value if the call wrote nothing into
                    // it.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxFunctionMap, ref m_FunctionMap, ref size);

                    return m_FunctionMap;
                }

                // C# string switches compare exactly and case-sensitively, so any difference in
                // spelling or case falls to default and yields 0. A null DeviceType also lands on
                // default.
                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":

                        return 0x194F3;

                    case "PCI1244":

                        return 0x4DF;

                    case "PCI1245":
                    case "PCI1265":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":

                        return 0x37FDF7;

                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCI1245T":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                        return 0x3685F7;

                    // This single-type case returns the same map as the group just above; as a
                    // separate label it can be changed without affecting that group.
                    case "PCI1285HT":
                        return 0x3685F7;

                    case "PCI1285":
                    case "PCI1285T":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        // Returns the same map as the earlier seven-type group.
                        return 0x37FDF7;

                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1245L":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                        return 0x185F7;

                    default:

                        return 0x0;
                }

            }
        }

        /// <summary>
        /// Together with ResetPhyID and ShouldSerializePhyID, this follows the Reset and
        /// ShouldSerialize naming convention that the property grid and designer serializer find by
        /// name. The grid's Reset command calls ResetPhyID, and PhyID is written to generated code
        /// only when it differs from default(AxID).
        /// </summary>
        [Category("System")]
        [Description("The physical ID of this motion axis.")]
        [DefaultValue(default(AxID))]
        public AxID PhyID
        {
            get
            {
                return m_PhyID;
            }

            set
            {
                m_PhyID = value;
            }
        }

        public void ResetPhyID()
        {
            PhyID = default(AxID);
        }

        /// <summary>
        /// Compares against default(AxID), the same value ResetPhyID assigns, so after a reset the
        /// designer stops emitting PhyID.
        /// </summary>
        public bool ShouldSerializePhyID()
        {
            return PhyID != default(AxID);
        }

        /// <summary>
        /// DefaultValue "1" matches the m_PPU initializer, so an unchanged PPU is not serialized.
        /// Because a read with a handle stores the device value into m_PPU, later reads without a
        /// handle return that last device value rather than the initializer.
        /// </summary>
        [Category("Basic Info")]
        [Description("The pulse per unit(PPU) of this motion axis.")]
        [DefaultValue(typeof(UInt32), "1")]
        public UInt32 PPU
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    // The status code is ignored; m_PPU serves both as the receive buffer and as
                    // the returned value.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxPPU, ref m_PPU, ref size);
                    return m_PPU;
                }
                else
                    return m_PPU;
            }
            set
            {
                // The field is updated before the device write and is not rolled back, so after a
                // rejection m_PPU holds the rejected value until a read with a handle overwrites
                // it from the device.
                m_PPU = value;
                // Without a handle the value goes straight to designValue, so design-time edits
                // are recorded without touching any device.
                if (Handle != IntPtr.Zero)
                {

                    UInt32 size = 4;
                    // m_PPU is passed by ref as the 4-byte source buffer for the write.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxPPU, ref m_PPU, size);

                    // There are three outcomes. A result of 0 records the value in designValue.
                    // ERR_NoDefine is passed over silently. Any other code shows a modal error
                    // box. In both non-zero cases designValue keeps its earlier PPU.
                    if (result == 0)
                        designValue.PPU = value;
                    else
                        if (result != (uint)ErrorCode.ERR_NoDefine)
                        {
                            // The code is shown in hex and then as an ErrorCode name. For example,
                            // a result of 255 gives "[0xff]:" followed by the member name, or by
                            // 255 itself if ErrorCode has no member with that value, as
                            // Enum.ToString does.
                            MessageBox.Show("Set PPU=" + m_PPU.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result
                                , "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                }
                else
                    designValue.PPU = value;

            }
        }

        /// <summary>
        /// Browsable(false) hides this from the property grid. A missing handle and a failed query
        /// both return default(AxisState), which is the value 0, so neither can be told apart from
        /// an axis whose real state is 0.
        /// </summary>
        [Browsable(false)]
        [Description("The current state of this motion axis.")]
        public AxisState State
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // m_State is a UInt16 receive buffer, and the cast to AxisState does not
                    // validate, so a raw value with no matching member still comes back as that
                    // number.
                    result = Advantech.Motion.Motion.mAcm_AxGetState(Handle, ref m_State);

                    if (result == 0)
                    {
                        return (AxisState)m_State;
                    }

                    return default(AxisState);
                }
                else
                {
                    return default(AxisState);
                }
            }
        }

        /// <summary>
        /// With a handle this is a live read of an 8-byte Double; without one it is a per-type
        /// constant. Two separate groups both return 5000000.0, and unlisted types return 0.0.
        /// </summary>
        [Category("Features")]
        [Description("The max velocity feature supported by this motion axis.")]
        public double FtMaxVel
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0.0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxMaxVel, ref m_FtMaxVel, ref size);
                    return m_FtMaxVel;
                }

                // This table is reached only without a handle; once a handle exists, the device's
                // own answer replaces it entirely.
                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                        return 4000000.0;
                    case "PCI1244":
                        return 2457525;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 500000000.0;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCI1245T":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                        return 5000000.0;
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        return 5000000.0;

                    case "PCI1245L":
                    case "V_PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                        return 1000000.0;

                    default:
                        return 0.0;
                }
            }
        }

        /// <summary>
        /// Unlike the other feature getters, this one tests the handle before the device. With an
        /// open handle it queries the axis even when MotionDevice is null, and only the table path
        /// needs the device.
        /// </summary>
        [Category("Features")]
        [Description("The max acceleration feature supported by this motion axis.")]
        public double FtMaxAcc
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxMaxAcc, ref m_FtMaxAcc, ref size);
                    return m_FtMaxAcc;
                }

                if (m_MotionDevice == null)
                    return 0.0;

                // Each device type here maps to the same value as in FtMaxDec's table, group for
                // group.
                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                        return 500000000.0;

                    case "PCI1244":
                        // The integer literal converts implicitly to 92160000.0 for the double
                        // return type.
                        return 92160000;

                    case "AMAX2210":
                    case "AMAX2240":
                        return 200000000.0;
                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245HP":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":
                        return 500000000.0;

                    case "PCI1245L":
                    case "V_PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                        return 100000000.0;

                    default:
                        return 0.0;
                }
            }
        }

        /// <summary>
        /// The device is checked before the handle, so with no MotionDevice this returns 0.0 even
        /// when the axis is open.
        /// </summary>
        [Category("Features")]
        [Description("The max deceleration feature supported by this motion axis.")]
        public double FtMaxDec
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0.0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxMaxDec, ref m_FtMaxDec, ref size);
                    return m_FtMaxDec;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                        return 500000000.0;

                    case "PCI1244":
                        return 92160000;

                    case "AMAX2210":
                    case "AMAX2240":
                        return 200000000.0;
                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245HP":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":
                        return 500000000.0;

                    case "PCI1245L":
                    case "V_PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                        return 100000000.0;

                    default:
                        return 0.0;
                }
            }
        }

        /// <summary>
        /// Without a handle the first two types report 31250000000.0 and the large group reports
        /// 1.0. The two types that have cases in the acceleration tables but none here fall to
        /// default and report 0.0.
        /// </summary>
        [Category("Features")]
        [Description("The max jerk feature supported by this motion axis.")]
        public double FtMaxJerk
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0.0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxMaxJerk, ref m_FtMaxJerk, ref size);
                    return m_FtMaxJerk;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                        return 31250000000.0;
                    case "PCI1220":
                        return 31250000000.0;

                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "MVP3245":
                    case "MVP3245P":
                    case "PCI1245HP":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                        return 1.0;
                    default:
                        return 0.0;
                }

            }
        }

        /// <summary>
        /// The first group of three types returns 0x01, and both remaining groups return the same
        /// 0x0B. Types absent from every case, such as the two that appear only in the velocity,
        /// acceleration and mode tables, get 0.
        /// </summary>
        [Category("Features")]
        [Description("The pulse input features supported by this motion axis.")]
        public UInt32 FtPulseInMap
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxPulseInMap, ref m_FtPulseInMap, ref size);
                    return m_FtPulseInMap;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0x01;

                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                        return 0x0B;

                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                        return 0x0B;

                    default:
                        return 0;
                }

            }
        }

        /// <summary>
        /// Every listed type returns 0x0F across the two groups, so only unlisted types differ, and
        /// they get 0.
        /// </summary>
        [Category("Features")]
        [Description("The pulse input modes supported by this motion axis.")]
        public UInt32 FtPulseInModeMap
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxPulseInModeMap, ref m_FtPulseInModeMap, ref size);
                    return m_FtPulseInModeMap;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                    case "AMAX2210":
                    case "AMAX2240":
                        return 0x0F;

                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                        return 0x0F;

                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Without a handle, the first five listed types return 0x01 and the large group returns
        /// 0x03.
        /// </summary>
        [Category("Features")]
        [Description("The pulse output features supported by this motion axis.")]
        public UInt32 FtPulseOutMap
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxPulseOutMap, ref m_FtPulseOutMap, ref size);
                    return m_FtPulseOutMap;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                    case "AMAX2210":
                    case "AMAX2240":
                        return 0x01;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245T":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":
                        return 0x03;

                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Only the two types in the middle group return 0xFF; the groups on either side of it both
        /// return 0x3F.
        /// </summary>
        [Category("Features")]
        [Description("The pulse output modes supported by this motion axis.")]
        public UInt32 FtPulseOutModeMap
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxPulseOutModeMap, ref m_FtPulseOutModeMap, ref size);
                    return m_FtPulseOutModeMap;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0x3F;

                    case "AMAX2210":
                    case "AMAX2240":
                        return 0xFF;

                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":
                        return 0x3F;
                    default:
                        return 0;
                }

            }
        }

        /// <summary>
        /// The first two types have separate cases that both return 0x03. The next three types
        /// return 0x06, and the large group returns 0x07.
        /// </summary>
        [Category("Features")]
        [Description("The alarm features supported by this motion axis.")]
        public UInt32 FtAlarmMap
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxAlmMap, ref m_FtAlarmMap, ref size);
                    return m_FtAlarmMap;
                }

                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1240":
                        return 0x03;

                    case "PCI1220":
                        return 0x03;

                    case "PCI1244":
                    case "AMAX2210":
                    case "AMAX2240":
                        return 0x06;

                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":
                        return 0x07;
                    default:
                        return 0;
                }

            }
        }

        /// <summary>
        /// This table covers a different set from the others. The two types handled first in every
        /// other table have no case here and return 0. A group of fourteen types that appears in no
        /// other table in this class returns 0x0F.
        /// </summary>
        [Category("Features")]
        [Description("The IN1 features supported by this motion axis.")]
        public UInt32 FtIN1Map
        {
            get
            {
                if (m_MotionDevice == null)
                    return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxIN1Map, ref m_FtIN1Map, ref size);
                    return m_FtIN1Map;
                }

                // As in the other feature getters, this table is used only while Handle is zero;
                // an open axis reports whatever the device returns.
                switch ((m_MotionDevice.DeviceType))
                {
                    case "PCI1245":
                    case "PCI1245T":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1285T":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MVP3245":
                    case "MVP3245P":
                    case "MIC3245":
                    case "MIC3285":

                        return 0x07;

                    case "PCI1203":
                    case "PCI1203L":
                    case "PCI1203T":
                    case "PCIE1203":
                    case "PCIE1203E":
                    case "PCIE1203V":
                    case "PCIE1203L":
                    case "PCIE1203LMC":
                    case "PCIE1203T":
                    case "PCM26R1EC":
                    case "PCM26R1EC_E":
                    case "PCM26R1EC_V":
                    case "PCM26R1EC_L":
                    case "AMAX357":
                        return 0x0F;

                    default:
                        return 0x0;
                }

            }
        }

        #endregion

        #endregion
    }
}
