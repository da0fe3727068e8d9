/*
 * Wraps one axis of an Advantech motion device as a designer component. Property setters send
 * values to the driver through mAcm_SetProperty when the axis has a non-zero Handle, and otherwise
 * only record them; getters read values back through mAcm_GetProperty. InitializeDesignValue
 * copies the current backing fields into designValue. Open calls mAcm_AxOpen, registers the axis
 * with its MotionDevice, and, when UseDesignValue is true, replays designValue through the
 * property setters; Close zeroes Handle only when the driver reports success. The remaining
 * methods pass Handle and their arguments straight to the matching mAcm_Ax function and return its
 * code unchanged, so they depend on Open having set Handle first.
 */
using System;
using Advantech.Motion;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    #region "Axis"
    public partial class Axis : System.ComponentModel.Component 
    {
        #region properties

        //---------------------------------------------	Basic Info
        [CategoryAttribute("Basic Info"),
        Description("Sets the SvOn logic for this axis.")]
        public SvOnLogic SvOnLogic
        {
            // Stores the value in m_SvOnLogic before anything else, so the field changes even when
            // the driver write below is skipped or fails. designValue is updated only when there
            // is no handle, or when the driver returns 0.
            set
            {
                // The enum is kept as its UInt32 value because that field itself is handed to
                // mAcm_SetProperty by ref as a 4-byte buffer.
                m_SvOnLogic = (UInt32)value;
                // A zero Handle means the axis is not open. Then nothing reaches the driver and
                // only designValue changes, so a later Open with UseDesignValue can write the
                // value to the device.
                if (Handle != IntPtr.Zero)
                {
                    UInt32 dSize = 4;
                    // When the stored value equals UnknownValue the setter returns early.
                    // m_SvOnLogic already holds it, but neither the driver nor designValue is
                    // touched.
                    if (m_SvOnLogic == UnknownValue)
                        return;
                    // The code goes into the class-level result field, not a local, so that field
                    // holds the code of whichever setter ran last.
                    result = (Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxSvOnLogic, ref m_SvOnLogic, dSize));                    
                    // Only a 0 code copies the value into designValue. ERR_NoDefine and
                    // ERR_FunctionNotSupport are ignored silently and leave designValue as it was.
                    // Any other code opens a modal error box that shows the value, the code in
                    // hexadecimal and its ErrorCode name; for example, a code of 26 prints as
                    // "[0x1a]". Nothing is thrown or returned either way.
                    if (result == 0)
                        designValue.SvOnLogic = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                        MessageBox.Show("Set SvOnLogic=" + m_SvOnLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.SvOnLogic = value;
            }
            // While the axis is open, this reads the property from the driver into m_SvOnLogic
            // before returning it, so the field follows the device. The driver's return code is
            // not checked. While closed, it returns the field as it stands.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 dSize = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxSvOnLogic, ref m_SvOnLogic, ref dSize);
                    return (SvOnLogic)m_SvOnLogic;
                }
                else
                    return (SvOnLogic)m_SvOnLogic;
            }
        }

        //---------------------------------------------	JogPAssign
        [Browsable(false)]
        public UInt32 JogPAssign
        {
            // Unlike SvOnLogic, this setter has no backing field and no designValue entry. With no
            // handle the value is dropped. While open, a local copy goes to the driver, because
            // mAcm_SetProperty takes the buffer by ref.
            set
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = value;
                    uint dSize = 4;
                    result = (Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxJogPAssign, ref dWord, dSize));
                    // A non-zero code other than ERR_NoDefine or ERR_FunctionNotSupport is shown
                    // in an error box. In every case the code stays in the shared result field
                    // rather than being returned.
                    if (result != 0 && result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                        MessageBox.Show("Set JogPAssign=" + dWord.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // While closed, returns MotionIOUnmapped. While open, returns whatever
            // mAcm_GetProperty leaves in dWord, which starts at 0; the call's return code is not
            // checked.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = 0;
                    uint dSize = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxJogPAssign, ref dWord, ref dSize);
                    return dWord;
                }
                else
                    return MotionIOUnmapped;
            }
        }


        //---------------------------------------------	JogNAssign
        [Browsable(false)]
        public UInt32 JogNAssign
        {
            // Same pattern as JogPAssign, but for CFG_AxJogNAssign. The value reaches the driver
            // only while the axis is open; otherwise it is discarded and nothing is kept for a
            // later Open.
            set
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = value;
                    uint dSize = 4;
                    result = (Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxJogNAssign, ref dWord, dSize));
                    if (result != 0 && result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                        MessageBox.Show("Set JogNAssign=" + dWord.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Returns MotionIOUnmapped when closed. Otherwise it returns the 4-byte value read
            // into dWord, which holds 0 unless the driver writes to it.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = 0;
                    uint dSize = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxJogNAssign, ref dWord, ref dSize);
                    return dWord;
                }
                else
                    return MotionIOUnmapped;
            }
        }

        //---------------------------------------------	CamDOAssign
        [Browsable(false)]
        public UInt32 CamDOAssign
        {
            // Writes CFG_AxCamDOAssign only while open. A closed axis loses the value, because
            // InitializeDesignValue and Open do not carry any CamDOAssign setting.
            set
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = value;
                    uint dSize = 4;
                    result = (Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCamDOAssign, ref dWord, dSize));
                    if (result != 0 && result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                        MessageBox.Show("Set CamDOAssign=" + dWord.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Closed axes report MotionIOUnmapped rather than a stored value, since this property
            // keeps no field of its own.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = 0;
                    uint dSize = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCamDOAssign, ref dWord, ref dSize);
                    return dWord;
                }
                else
                    return MotionIOUnmapped;
            }
        }


        //---------------------------------------------	IN1StopAssign
        [Browsable(false)]
        public UInt32 IN1StopAssign
        {
            // Writes CFG_AxIN1StopAssign while open and silently drops the value while closed.
            // This is separate from IN1StopEnable, IN1StopReact and IN1StopLogic, which do travel
            // through designValue.
            set
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = value;
                    uint dSize = 4;
                    result = (Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxIN1StopAssign, ref dWord, dSize));
                    if (result != 0 && result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                        MessageBox.Show("Set IN1StopAssign=" + dWord.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Mirrors the other assignment getters: MotionIOUnmapped when closed, otherwise the
            // driver's value with a 0 starting point and an unchecked return code.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint dWord = 0;
                    uint dSize = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxIN1StopAssign, ref dWord, ref dSize);
                    return dWord;
                }
                else
                    return MotionIOUnmapped;
            } 
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the current backing fields into designValue, so that designValue reflects the
        /// component's present settings. It makes no driver call and does not look at Handle, so it
        /// gives the same result whether or not the axis is open. Open writes these values back to
        /// the hardware when UseDesignValue is true.
        /// </summary>
        public void InitializeDesignValue()
        {
            // The Cfg maxima come from the m_Cfg fields, and VelLow through Jerk come from the
            // m_Par fields. The two sets are stored separately in designValue.
            designValue.PPU = m_PPU;
            designValue.CfgMaxVel = m_CfgMaxVel;
            designValue.CfgMaxAcc = m_CfgMaxAcc;
            designValue.CfgMaxDec = m_CfgMaxDec;
            designValue.CfgMaxJerk = m_CfgMaxJerk;

            designValue.VelLow = m_ParVelLow;
            designValue.VelHigh = m_ParVelHigh;
            designValue.Acc = m_ParAcc;
            designValue.Dec = m_ParDec;
            designValue.Jerk = m_ParJerk;

            // These enum casts do not validate anything. A numeric value that matches no member of
            // the enum is still stored as that enum value, and Open later sends it on unchanged.
            designValue.PulseInMode = (PulseInMode)m_PulseInMode;
            designValue.PulseInLogic = (PulseInLogic)m_PulseInLogic;
            designValue.PulseInSource = (PulseInSource)m_PulseInSource;
            designValue.PulseInMaxFreq = (PulseInMaxFreq)m_PulseInMaxFreq;
            designValue.PulseOutMode = (PulseOutMode)m_PulseOutMode;

            designValue.AlarmLogic = (AlarmLogic)m_AlarmLogic;
            designValue.AlarmReact = (AlarmReact)m_AlarmReact;
            designValue.AlarmEnable = (AlarmEnable)m_AlarmEnable;

            designValue.InpLogic = (InPositionLogic)m_InpLogic;
            designValue.InpEnable = (InPositionEnable)m_InpEnable;

            designValue.SdLogic = (SDLogic)m_SdLogic;
            designValue.SdReact = (SDReact)m_SdReact;
            designValue.SdLatch = (SDLatch)m_SdLatch;
            designValue.SdEnable = (SDEnable)m_SdEnable;

            designValue.PelLogic = (HLmtLogic)m_PelLogic;
            designValue.MelLogic = (HLmtLogic)m_MelLogic;
            designValue.ElLogic = (HLmtLogic)m_ElLogic;
            designValue.ElReact = (HLmtReact)m_ElReact;
            designValue.ElEnable = (HLmtEnable)m_ElEnable;
            designValue.PelEnable = (HLmtEnable)m_PelEnable;
            designValue.MelEnable = (HLmtEnable)m_MelEnable;

            designValue.CompareMethod = (CmpMethod)m_CompareMethod;      
            designValue.ComparePulseLogic = (CmpPulseLogic)m_ComparePulseLogic;
            designValue.ComparePulseMode = (CmpPulseMode)m_ComparePulseMode;
            designValue.ComparePulseWidth = (CmpPulseWidth)m_ComparePulseWidth;
            designValue.ComparePulseWidthEx = m_ComparePulseWidthEx;
            designValue.CompareSource = (CmpSource)m_CompareSource;
            designValue.CompareEnable = (CmpEnable)m_CompareEnable;
            designValue.MultiCmpDeviation = m_MultiCmpDeviation;

            designValue.SwMelReact = (SwLmtReact)m_SwMelReact;
            designValue.SwMelValue = m_SwMelValue;
            designValue.SwMelEnable = (SwLmtEnable)m_SwMelEnable;

            designValue.SwPelReact = (SwLmtReact)m_SwPelReact;
            designValue.SwPelValue = m_SwPelValue;
            designValue.SwPelEnable = (SwLmtEnable)m_SwPelEnable;

            designValue.GenDoEnable = (GenDoEnable)m_GenDoEnable;

            designValue.ErcLogic = (ERCLogic)m_ErcLogic;
            designValue.ErcOnTime = (ERCOnTime)m_ErcOnTime;
            designValue.ErcOffTime = (ERCOffTime)m_ErcOffTime;
            designValue.ErcEnableMode = (ERCModeEnable)m_ErcEnableMode;

            designValue.RstLogic = (RstLogic)m_RstLogic;

            designValue.HomeCrossDistance = m_HomeCrossDistance;
            designValue.HomeAdjustTime = m_HomeAdjustTime;
            designValue.HomeExSwitchMode = (HomeExSwitchMode)m_HomeExSwitchMode;

            designValue.OrgLogic = (ORGLogic)m_OrgLogic;
            designValue.OrgReact = (ORGReact)m_OrgReact;

            designValue.EzLogic = (EZLogic)m_EzLogic;
            designValue.HomeOffsetDistance = m_HomeOffsetDistance;
            designValue.HomeOffsetVel = m_HomeOffsetVel;
            designValue.HomeResetEnable = (HomeReset)m_HomeResetEnable;

            designValue.BacklashVel = m_BacklashVel;
            designValue.BacklashPulses = m_BacklashPulses;
            designValue.BacklashEnable = (BacklashEnable)m_BacklashEnable;

            designValue.VibrationForwardTime = m_VibrationForwardTime;
            designValue.VibrationReverseTime = m_VibrationReverseTime;
            designValue.VibrationEnable = (VIBRAEnable)m_VibrationEnable;

            designValue.ExtMasterSrc = (ExtMasterSrc)m_ExtMasterSrc;
            designValue.ExtPulseNum = m_ExtPulseNum;
            // ExtPresetNum here, and LatchBufMinDist below, are narrowed with an explicit Int32
            // cast. In the default unchecked context, an unsigned source above Int32.MaxValue
            // wraps; for example, 2147483648 becomes -2147483648.
            designValue.ExtPresetNum = (Int32)m_ExtPresetNum;
            designValue.ExtPulseInMode = (ExtPulseInMode)m_ExtPulseInMode;
            designValue.ExtSelEnable = (ExtSelEnable)m_ExtSelEnable;

            designValue.AuxOutTime = m_AuxOutTime;
            designValue.AuxOutEnable = (AuxOutEnable)m_AuxOutEnable;

            designValue.LatchLogic = (LatchLogic)m_LatchLogic;
            designValue.LatchBufMinDist = (Int32)m_LatchBufMinDist;
            designValue.LatchBufEventNum = m_LatchBufEventNum;
            designValue.LatchBufSource = (LatchBufSource)m_LatchBufSource;
            designValue.LatchBufAxisID = (LatchBufAxisID)m_LatchBufAxisID;
            designValue.LatchBufEdge = (LatchBufEdge)m_LatchBufEdge;
            designValue.LatchBufEnable = (LatchBufEnable)m_LatchBufEnable;
            designValue.LatchEnable = (LatchEnable)m_LatchEnable;

            designValue.CamDOLogic = (CamDOLogic)m_CamDOLogic;
            designValue.CamDOCmpSrc = (CamDOCmpSrc)m_CamDOCmpSrc;
            designValue.CamDODir = (CamDODir)m_CamDODir;
            designValue.CamDOMode = (CamDOMode)m_CamDOMode;
            designValue.CamDOLoLimit = m_CamDOLoLimit;
            designValue.CamDOHiLimit = m_CamDOHiLimit;
            designValue.CamDOEnable = (CamDOEnable)m_CamDOEnable;

            designValue.ModuleRange = m_ModuleRange;

            designValue.SimStartSource = (SimStartSource)m_SimStartSource;

            designValue.IN1StopEnable = (IN1StopEnable)m_IN1StopEnable;
            designValue.IN1StopReact = (IN1StopReact)m_IN1StopReact;
            designValue.IN1StopLogic = (IN1StopLogic)m_IN1StopLogic;
            designValue.IN2StopEnable = (IN2StopEnable)m_IN2StopEnable;
            designValue.IN2StopReact = (IN2StopReact)m_IN2StopReact;
            designValue.IN2StopLogic = (IN2StopLogic)m_IN2StopLogic;
            designValue.IN4StopEnable = (IN4StopEnable)m_IN4StopEnable;
            designValue.IN4StopReact = (IN4StopReact)m_IN4StopReact;
            designValue.IN4StopLogic = (IN4StopLogic)m_IN4StopLogic;
            designValue.IN5StopEnable = (IN5StopEnable)m_IN5StopEnable;
            designValue.IN5StopReact = (IN5StopReact)m_IN5StopReact;
            designValue.IN5StopLogic = (IN5StopLogic)m_IN5StopLogic;

            designValue.ALMFilterTime = (DIFilterTime)m_ALMFilterTime;
            designValue.LMTPFilterTime = (DIFilterTime)m_LMTPFilterTime;
            designValue.LMTNFilterTime = (DIFilterTime)m_LMTNFilterTime;
            designValue.IN1FilterTime = (DIFilterTime)m_IN1FilterTime;
            designValue.IN2FilterTime = (DIFilterTime)m_IN2FilterTime;
            designValue.ORGFilterTime = (DIFilterTime)m_ORGFilterTime;
            designValue.IN4FilterTime = (DIFilterTime)m_IN4FilterTime;
            designValue.IN5FilterTime = (DIFilterTime)m_IN5FilterTime;

            designValue.KillDec = m_KillDec;

            designValue.PPUDenominator = m_PPUDenominator;
            designValue.PulseOutReverse = (PulseOutReverse)m_PulseOutReverse;

            designValue.GantryMaxDiffValue = m_GantryMaxDiffValue;

            designValue.JogVLTime = m_JogVLTime;

            // Jog and home motion parameters come from their own m_Par fields, separate from the
            // plain VelLow/VelHigh set above.
            designValue.JogVelLow = m_ParJogVelLow;
            designValue.JogVelHigh = m_ParJogVelHigh;
            designValue.JogAcc = m_ParJogAcc;
            designValue.JogDec = m_ParJogDec;
            designValue.JogJerk = m_ParJogJerk;

            designValue.HomeVelLow = m_ParHomeVelLow;
            designValue.HomeVelHigh = m_ParHomeVelHigh;
            designValue.HomeAcc = m_ParHomeAcc;
            designValue.HomeDec = m_ParHomeDec;
            designValue.HomeJerk = m_ParHomeJerk;

            designValue.MaxErrorCnt = (UInt32)m_MaxErrorCnt;
            // SvOnLogic is copied last. Its setter is the only property in this file that also
            // writes designValue by itself, on success or while closed.
            designValue.SvOnLogic = (SvOnLogic)m_SvOnLogic;
        }
        
        /// <summary>
        /// Returns 0 and does nothing when Handle is already non-zero, so a second Open neither
        /// reopens the axis nor reapplies the settings. Otherwise the result is the mAcm_AxOpen
        /// code.
        /// </summary>
        public UInt32 Open()
        {
            // This local shadows the class-level result field that the setters write. Codes from
            // the replayed setters therefore never reach the caller; their failures show up only
            // as message boxes.
            UInt32 result = 0;
            if (Handle == IntPtr.Zero)
            {
                // m_MotionDevice must be set, because its Handle is read here. m_PhyID is cast to
                // UInt16, so in the default unchecked context 65536 would become 0. Handle is
                // passed by ref so the driver can store the new axis handle in it.
                result = Advantech.Motion.Motion.mAcm_AxOpen(m_MotionDevice.Handle, (UInt16)m_PhyID, ref Handle);
                // Registration and the settings replay happen only after a 0 code. On failure, the
                // open code is returned at once.
                if (result == 0)
                {
                    // The axis is registered with its device before any setting is written.
                    MotionDevice.RegisterAxis(this);
                    // With UseDesignValue set, each stored design-time value is assigned through
                    // its public property. Because Handle is now non-zero, setters such as
                    // SvOnLogic send the value to the driver. A failing setter may show its own
                    // error box, so one Open can raise several boxes.
                    if (UseDesignValue == true)
                    {
                        // PPU and PPUDenominator are written before the velocities, accelerations
                        // and limits. The statements run top to bottom, so moving a line changes
                        // the order in which the driver receives the writes.
                        PPU = designValue.PPU;
                        PPUDenominator = designValue.PPUDenominator;
                        CfgMaxVel = designValue.CfgMaxVel;
                        CfgMaxAcc = designValue.CfgMaxAcc;
                        CfgMaxDec = designValue.CfgMaxDec;
                        CfgMaxJerk = designValue.CfgMaxJerk;
                        VelLow = designValue.VelLow;
                        VelHigh = designValue.VelHigh;
                        Acc = designValue.Acc;
                        Dec = designValue.Dec;
                        Jerk = designValue.Jerk;
                        // JerkFactor, AlarmCommErrorEnable and the tolerance values below are read
                        // from designValue here, but InitializeDesignValue does not fill them.
                        // They carry whatever designValue already held.
                        JerkFactor = designValue.JerkFactor;
                        PulseInMode = designValue.PulseInMode;
                        PulseInLogic = designValue.PulseInLogic;
                        PulseInSource = designValue.PulseInSource;
                        PulseInMaxFreq = designValue.PulseInMaxFreq;
                        PulseOutMode = designValue.PulseOutMode;
                        AlarmLogic = designValue.AlarmLogic;
                        AlarmReact = designValue.AlarmReact;
                        AlarmEnable = designValue.AlarmEnable;
                        AlarmCommErrorEnable = designValue.AlarmCommErrorEnable;

                        InpLogic = designValue.InpLogic;
                        InpEnable = designValue.InpEnable;

                        SdLogic = designValue.SdLogic;
                        SdReact = designValue.SdReact;
                        SdLatch = designValue.SdLatch;
                        SdEnable = designValue.SdEnable;

                        ElLogic = designValue.ElLogic;
                        PelLogic = designValue.PelLogic;
                        MelLogic = designValue.MelLogic;
                        ElReact = designValue.ElReact;
                        ElEnable = designValue.ElEnable;
                        PelEnable = designValue.PelEnable;
                        MelEnable = designValue.MelEnable;
                        PelToleranceValue = designValue.PelToleranceValue;
                        PelToleranceEnable = designValue.PelToleranceEnable;
                        MelToleranceValue = designValue.MelToleranceValue;
                        MelToleranceEnable = designValue.MelToleranceEnable;

                        CompareMethod = designValue.CompareMethod;
                        ComparePulseLogic = designValue.ComparePulseLogic;
                        ComparePulseMode = designValue.ComparePulseMode;
                        ComparePulseWidth = designValue.ComparePulseWidth;
                        ComparePulseWidthEx = designValue.ComparePulseWidthEx;
                        CompareSource = designValue.CompareSource;
                        CompareEnable = designValue.CompareEnable;
                        MultiCmpDeviation = designValue.MultiCmpDeviation;

                        SwMelReact = designValue.SwMelReact;
                        SwMelValue = designValue.SwMelValue;
                        SwMelEnable = designValue.SwMelEnable;
                        SwMelToleranceValue = designValue.SwMelToleranceValue;
                        SwMelToleranceEnable = designValue.SwMelToleranceEnable;

                        SwPelReact = designValue.SwPelReact;
                        SwPelValue = designValue.SwPelValue;
                        SwPelEnable = designValue.SwPelEnable;
                        SwPelToleranceValue = designValue.SwPelToleranceValue;
                        SwPelToleranceEnable = designValue.SwPelToleranceEnable;

                        GenDoEnable = designValue.GenDoEnable;

                        ErcLogic = designValue.ErcLogic;
                        ErcOnTime = designValue.ErcOnTime;
                        ErcOffTime = designValue.ErcOffTime;
                        ErcEnableMode = designValue.ErcEnableMode;

                        RstLogic = designValue.RstLogic;

                        HomeCrossDistance = designValue.HomeCrossDistance;
                        HomeAdjustTime = designValue.HomeAdjustTime;
                        HomeExSwitchMode = designValue.HomeExSwitchMode;

                        OrgLogic = designValue.OrgLogic;
                        OrgReact = designValue.OrgReact;

                        EzLogic = designValue.EzLogic;
                        HomeOffsetDistance = designValue.HomeOffsetDistance;
                        HomeOffsetVel = designValue.HomeOffsetVel;
                        HomeResetEnable = designValue.HomeResetEnable;

                        BacklashVel = designValue.BacklashVel;
                        BacklashPulses = designValue.BacklashPulses;
                        BacklashEnable = designValue.BacklashEnable;

                        VibrationForwardTime = designValue.VibrationForwardTime;
                        VibrationReverseTime = designValue.VibrationReverseTime;
                        VibrationEnable = designValue.VibrationEnable;

                        ExtMasterSrc = designValue.ExtMasterSrc;
                        ExtPulseNum = designValue.ExtPulseNum;
                        ExtPresetNum = designValue.ExtPresetNum;
                        ExtPulseInMode = designValue.ExtPulseInMode;
                        ExtSelEnable = designValue.ExtSelEnable;

                        AuxOutTime = designValue.AuxOutTime;
                        AuxOutEnable = designValue.AuxOutEnable;

                        LatchLogic = designValue.LatchLogic;
                        LatchBufMinDist = designValue.LatchBufMinDist;
                        LatchBufEventNum = designValue.LatchBufEventNum;
                        LatchBufSource = designValue.LatchBufSource;
                        LatchBufAxisID = designValue.LatchBufAxisID;
                        LatchBufEdge = designValue.LatchBufEdge;
                        LatchBufEnable = designValue.LatchBufEnable;
                        LatchEnable = designValue.LatchEnable;

                        CamDOLogic = designValue.CamDOLogic;
                        CamDOCmpSrc = designValue.CamDOCmpSrc;
                        CamDODir = designValue.CamDODir;
                        CamDOMode = designValue.CamDOMode;
                        CamDOLoLimit = designValue.CamDOLoLimit;
                        CamDOHiLimit = designValue.CamDOHiLimit;
                        CamDOEnable = designValue.CamDOEnable;

                        ModuleRange = designValue.ModuleRange;

                        SimStartSource = designValue.SimStartSource;

                        // For each input stop, react and logic are assigned before the enable
                        // value.
                        IN1StopReact = designValue.IN1StopReact;
                        IN1StopLogic = designValue.IN1StopLogic;
                        IN1StopEnable = designValue.IN1StopEnable;
                        IN2StopReact = designValue.IN2StopReact;
                        IN2StopLogic = designValue.IN2StopLogic;
                        IN2StopEnable = designValue.IN2StopEnable;
                        IN4StopReact = designValue.IN4StopReact;
                        IN4StopLogic = designValue.IN4StopLogic;
                        IN4StopEnable = designValue.IN4StopEnable;
                        IN5StopReact = designValue.IN5StopReact;
                        IN5StopLogic = designValue.IN5StopLogic;
                        IN5StopEnable = designValue.IN5StopEnable;

                        ALMFilterTime = designValue.ALMFilterTime;
                        LMTPFilterTime = designValue.LMTPFilterTime;
                        LMTNFilterTime = designValue.LMTNFilterTime;
                        IN1FilterTime = designValue.IN1FilterTime;
                        IN2FilterTime = designValue.IN2FilterTime;
                        ORGFilterTime = designValue.ORGFilterTime;
                        IN4FilterTime = designValue.IN4FilterTime;
                        IN5FilterTime = designValue.IN5FilterTime;

                        KillDec = designValue.KillDec;

                        PulseOutReverse = designValue.PulseOutReverse;

                        GantryMaxDiffValue = designValue.GantryMaxDiffValue;

                        JogVLTime = designValue.JogVLTime;
                        JogVelLow = designValue.JogVelLow;
                        JogVelHigh = designValue.JogVelHigh;
                        JogAcc = designValue.JogAcc;
                        JogDec = designValue.JogDec;

                        HomeVelLow = designValue.HomeVelLow;
                        HomeVelHigh = designValue.HomeVelHigh;
                        HomeAcc = designValue.HomeAcc;
                        HomeDec = designValue.HomeDec;
                        HomeJerk = designValue.HomeJerk;
                        MaxErrorCnt = designValue.MaxErrorCnt;
                        // SvOnLogic is applied last. On a 0 code its setter writes the same value
                        // back into designValue.
                        SvOnLogic = designValue.SvOnLogic;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when the axis is not open. Handle is zeroed only after a 0 code. After a
        /// failed close the handle stays set, so Close can be called again; the zero Handle after a
        /// successful close is what lets the next Open call mAcm_AxOpen again.
        /// </summary>
        public UInt32 Close()
        {
            UInt32 result = 0;
            if (Handle != IntPtr.Zero)
            {
                result = Advantech.Motion.Motion.mAcm_AxClose(ref Handle);
                if (result == 0)
                    Handle = IntPtr.Zero;
            }
            return result;
        }

        /// <summary>
        /// Forwards Handle as it stands and returns the driver's code. Like every wrapper below, it
        /// neither checks Handle nor shows a message box, so it needs a prior successful Open, and
        /// the caller must read the returned code, where 0 means success as in Open and Close.
        /// </summary>
        public uint ResetError()
        {
            return (Advantech.Motion.Motion.mAcm_AxResetError(Handle));                       
        }

        //----------------------------------------------------------------	AxSetSvOn
        public UInt32 SetSvOn(UInt32 OnOff)
        {
            // OnOff is forwarded unchanged. The method adds no mapping of its own and does not
            // consult the SvOnLogic property.
            return (Advantech.Motion.Motion.mAcm_AxSetSvOn(Handle, OnOff));

        }

        //----------------------------------------------------------------	AxResetAlm
        public UInt32 ResetAlm(UInt32 OnOff)
        {
            // OnOff goes straight to mAcm_AxResetAlm. Any non-zero failure code is returned rather
            // than shown.
            return (Advantech.Motion.Motion.mAcm_AxResetAlm(Handle, OnOff));             
        }

        //----------------------------------------------------------------	AxSetErcOn
        public UInt32 SetErcOn(UInt32 OnOff)
        {
            // Forwards OnOff unchanged to mAcm_AxSetErcOn and returns its code.
            return (Advantech.Motion.Motion.mAcm_AxSetErcOn(Handle, OnOff));

        }

        #region "State Transition Functions"
        //----------------------------------------------------------------	AxGetMotionIO
        public UInt32 GetMotionIO(ref UInt32 Status)
        {
            // Status is written by the driver through the ref parameter. Only the call's code is
            // returned, so check it for 0 before using Status.
            return (Advantech.Motion.Motion.mAcm_AxGetMotionIO(Handle, ref Status));                       
        }

        //----------------------------------------------------------------	AxGetMotionStatus
        public UInt32 GetMotionStatus(ref UInt32 Status)
        {
            // Same contract as GetMotionIO: Status is filled by ref, and the return value is the
            // driver code, not the status.
            return (Advantech.Motion.Motion.mAcm_AxGetMotionStatus(Handle, ref Status));                       
        }

        //----------------------------------------------------------------	AxGetState
        public UInt32 GetState(ref UInt16 State)
        {
            // State is a UInt16 filled by ref. Read it only after a 0 return code.
            return (Advantech.Motion.Motion.mAcm_AxGetState(Handle, ref State));                       
        }
        #endregion

        #region "single axis motion function"
        //----------------------------------------------------------------	AxMoveVel
        public UInt32 MoveVel(UInt16 Direction)
        {
            // Takes only a direction, with no speed argument. Direction is passed as a UInt16 with
            // no range check here.
            return (Advantech.Motion.Motion.mAcm_AxMoveVel(Handle, Direction));
        }

        //----------------------------------------------------------------	AxGetCmdVelocity
        public UInt32 GetCmdVelocity(ref double Velocity)
        {
            // The velocity is returned through the ref double; the method's return value is the
            // driver code.
            return (Advantech.Motion.Motion.mAcm_AxGetCmdVelocity(Handle, ref Velocity));
        }

        // ----------------------------------------------------------------	AxMoveRel
        public UInt32 MoveRel(double Distance)
        {
            // Distance is passed as a double with no conversion, so any unit scaling is left to
            // the driver side.
            return (Advantech.Motion.Motion.mAcm_AxMoveRel(Handle, Distance));
        }

        // ----------------------------------------------------------------	AxMoveAbs
        public UInt32 MoveAbs(double Position)
        {
            // Position is forwarded unchanged; unlike MoveRel, it names a target rather than an
            // offset.
            return (Advantech.Motion.Motion.mAcm_AxMoveAbs(Handle, Position));
        }

        //----------------------------------------------------------------	AxChangeVel
        public UInt32 ChangeVel(double NewVel)
        {
            // NewVel is forwarded unchanged to mAcm_AxChangeVel, and the driver's code is
            // returned.
            return (Advantech.Motion.Motion.mAcm_AxChangeVel(Handle, NewVel));
        }

        //----------------------------------------------------------------	AxChangePos
        public UInt32 ChangePos(double NewPos)
        {
            // NewPos is forwarded unchanged to mAcm_AxChangePos, and the driver's code is
            // returned.
            return (Advantech.Motion.Motion.mAcm_AxChangePos(Handle, NewPos));
        }

        //----------------------------------------------------------------	AxStopDec
        public UInt32 StopDec()
        {
            // Takes no arguments besides Handle and returns mAcm_AxStopDec's code.
            return (Advantech.Motion.Motion.mAcm_AxStopDec(Handle));
        }

        //----------------------------------------------------------------	AxStopEmg
        public UInt32 StopEmg()
        {
            // Like StopDec, this takes only Handle, but it calls mAcm_AxStopEmg instead.
            return (Advantech.Motion.Motion.mAcm_AxStopEmg(Handle));                        
        }

        // ----------------------------------------------------------------	AxHome
        public UInt32 Home(UInt32 HomeMode, UInt32 DirMode)
        {
            // HomeMode and DirMode are forwarded as plain UInt32 values with no check here.
            return (Advantech.Motion.Motion.mAcm_AxHome(Handle, HomeMode, DirMode));                       
        }

        //----------------------------------------------------------------	AxSetCmdPosition
        public UInt32 SetCmdPosition(double Position)
        {
            // Position is passed unchanged to mAcm_AxSetCmdPosition, and the driver code is
            // returned.
            return (Advantech.Motion.Motion.mAcm_AxSetCmdPosition(Handle, Position));
        }

        //----------------------------------------------------------------	AxGetCmdPosition
        public UInt32 GetCmdPosition(ref double Position)
        {
            // The command position comes back through the ref double. Use it only when the
            // returned code is 0.
            return (Advantech.Motion.Motion.mAcm_AxGetCmdPosition(Handle, ref Position));
        }

        //----------------------------------------------------------------	AxSetActualPosition
        public UInt32 SetActualPosition(double Position)
        {
            // Position goes unchanged to mAcm_AxSetActualPosition, separately from the command
            // position set by SetCmdPosition.
            return (Advantech.Motion.Motion.mAcm_AxSetActualPosition(Handle, Position));
        }

        //----------------------------------------------------------------	AxGetActualPosition
        public UInt32 GetActualPosition(ref double Position)
        {
            // The actual position is filled by ref; the return value is only the driver code.
            return (Advantech.Motion.Motion.mAcm_AxGetActualPosition(Handle, ref Position));
        }

        //----------------------------------------------------------------	AxGetLagCounter
        public UInt32 GetLagCounter(ref double Position)
        {
            // The parameter is named Position, but it receives whatever mAcm_AxGetLagCounter
            // writes into the ref double.
            return (Advantech.Motion.Motion.mAcm_AxGetLagCounter(Handle, ref Position));
        }

        //----------------------------------------------------------------	AxDoSetBit
        public UInt32 DoSetBit(UInt16 DoChannel, Byte BitData)
        {
            // DoChannel and BitData are forwarded unchanged; this wrapper does not limit BitData
            // to 0 or 1.
            return (Advantech.Motion.Motion.mAcm_AxDoSetBit(Handle, DoChannel, BitData));
        }

        //----------------------------------------------------------------	AxDoGetBit
        public UInt32 DoGetBit(UInt16 DoChannel, ref Byte BitData)
        {
            // BitData is filled by the driver through ref for the given DoChannel.
            return (Advantech.Motion.Motion.mAcm_AxDoGetBit(Handle, DoChannel, ref BitData));
        }

        //----------------------------------------------------------------	AxDiGetBit
        public UInt32 DiGetBit(UInt16 DiChannel, ref Byte BitData)
        {
            // Reads an input bit into BitData by ref. The channel number is passed through
            // unchecked.
            return (Advantech.Motion.Motion.mAcm_AxDiGetBit(Handle, DiChannel, ref BitData));
        }

        //----------------------------------------------------------------	AxGetLatchData
        public UInt32 GetLatchData(UInt32 PositionNo, ref double Position)
        {
            // PositionNo selects which latched value mAcm_AxGetLatchData writes into Position; it
            // is passed unchanged.
            return (Advantech.Motion.Motion.mAcm_AxGetLatchData(Handle, PositionNo, ref Position));
        }

        //----------------------------------------------------------------	AxTriggerLatch
        public UInt32 TriggerLatch()
        {
            // Takes only Handle and returns mAcm_AxTriggerLatch's code.
            return (Advantech.Motion.Motion.mAcm_AxTriggerLatch(Handle));
        }

        //----------------------------------------------------------------	AxSetCmpData
        public UInt32 SetCmpData(double CmpPosition)
        {
            // CmpPosition is forwarded unchanged to mAcm_AxSetCmpData.
            return (Advantech.Motion.Motion.mAcm_AxSetCmpData(Handle, CmpPosition));
        }

        //----------------------------------------------------------------	AxSetCmpTable
        public UInt32 SetCmpTable(double[] TableArray, Int32 ArrayCount)
        {
            // ArrayCount is passed separately from TableArray and is not compared with
            // TableArray.Length here, so the caller must keep them consistent. For example, a
            // 10-element array with ArrayCount 4 is forwarded exactly as given.
            return (Advantech.Motion.Motion.mAcm_AxSetCmpTable(Handle, TableArray, ArrayCount));
        }

        //----------------------------------------------------------------	AxSetCmpAuto
        public UInt32 SetCmpAuto(double Start, double End, double Interval)
        {
            // Start, End and Interval are forwarded unchanged. Nothing here checks that Interval
            // is non-zero or how End relates to Start.
            return (Advantech.Motion.Motion.mAcm_AxSetCmpAuto(Handle, Start, End, Interval));
        }

        //----------------------------------------------------------------	AxGetCmpData
        public UInt32 GetCmpData(ref double CmpPosition)
        {
            // The current compare value is written into CmpPosition by ref; the return value is
            // the driver code.
            return (Advantech.Motion.Motion.mAcm_AxGetCmpData(Handle, ref CmpPosition));
        }

        //----------------------------------------------------------------	AxGetCmpBufferStatus
        public UInt32 GetCmpBufferStatus(ref UInt32 CurIndex, ref UInt32 RemainCount, ref UInt32 SpaceCount)
        {
            // The three counters are all filled by ref in a single call. Read them only after a 0
            // return code.
            return (Advantech.Motion.Motion.mAcm_AxGetCmpBufferStatus(Handle, ref CurIndex, ref RemainCount, ref SpaceCount));
        }

        //----------------------------------------------------------------	AxStartSoftLatch
        public UInt32 StartSoftLatch()
        {
            // Takes only Handle and returns mAcm_AxStartSoftLatch's code.
            return (Advantech.Motion.Motion.mAcm_AxStartSoftLatch(Handle));
        }

        //----------------------------------------------------------------	AxSimStartSuspendVel
        public UInt32 SimStartSuspendVel(UInt16 DriveDir)
        {
            // DriveDir is a UInt16 forwarded unchanged, in the same way MoveVel forwards
            // Direction.
            return (Advantech.Motion.Motion.mAcm_AxSimStartSuspendVel(Handle, DriveDir));
        }

        //----------------------------------------------------------------	AxSimStartSuspendRel
        public UInt32 SimStartSuspendRel(double Distance)
        {
            // Distance is forwarded unchanged, in the same way MoveRel forwards its offset.
            return (Advantech.Motion.Motion.mAcm_AxSimStartSuspendRel(Handle, Distance));
        }

        #endregion

        #endregion
    }
    #endregion

}
