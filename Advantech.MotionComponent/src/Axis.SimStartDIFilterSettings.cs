/*
 * Exposes one axis's CAM DO, pulse-input, module-range, simulated-start and digital-input filter
 * settings as designer-editable properties of Axis. Each setter first stores the value in its m_
 * backing field. Then, unless an early return applies, it writes that field to the device with
 * mAcm_SetProperty when Handle is non-zero and copies the value into designValue only on success.
 * With a zero Handle it copies the value straight into designValue. Most getters check a feature
 * map and fall back to NOT_SUPPORT or a fixed value when it is clear, and otherwise read the
 * device through mAcm_GetProperty when Handle is non-zero. The Reset and ShouldSerialize pairs
 * choose their default from the same feature test, so which value counts as default depends on the
 * device.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Axis component
    /// </summary>
    public partial class Axis : Component
    {
        #region features

        /// <summary>
        /// Sets the high limit for CAM DO signal.
        /// </summary>
        [Category("CAMDO"), Description("Sets the high limit for CAM DO signal."), DefaultValue(typeof(Double), "20000")]
        public Double CamDOHiLimit
        {
            // The value lands in m_CamDOHiLimit before any check. If the device write is skipped
            // or fails, the field still holds the requested value while designValue keeps its old
            // one.
            set
            {
                m_CamDOHiLimit = value;
                // A zero Handle skips every device call and goes to the else branch, which records
                // the value in designValue only.
                if (this.Handle != IntPtr.Zero)
                {
                    // With a handle, a clear FEATURE_CAMDO_HILIMIT bit in FtCamDOMap ends the
                    // setter here, so the new value reaches neither the device nor designValue. On
                    // a uint mask, <= 0 is the same test as == 0.
                    if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_HILIMIT) <= 0)
                    {
                        return;
                    }
                    // 8 is the byte size of a Double, the type of the buffer passed by ref.
                    uint size = 8;
                    // The status is stored in the shared result field, which every setter in this
                    // part of Axis overwrites, so it only reflects the most recent write.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_CamDOHiLimit, ref m_CamDOHiLimit, size);
                    // Only a success status copies the value into designValue. That keeps
                    // designValue in step with what the device accepted.
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.CamDOHiLimit = value;
                    }
                    else
                    {
                        // The out-of-range warning and eMotionNotOpen end the setter silently and
                        // leave designValue unchanged. Any other non-success code falls through to
                        // a modal error box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        // Convert.ToString(result, 16) gives lowercase hex without leading zeros,
                        // so a code of 26 shows as [0x1a]. Casting to ErrorCode prints the member
                        // name, or the bare number when no member matches.
                        MessageBox.Show("Set CamDOHiLimit=" + m_CamDOHiLimit.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no handle there is no device to confirm the value, so it is accepted
                    // into designValue as given.
                    this.designValue.CamDOHiLimit = value;
                }
            }
            // The getter tests the feature bit before the handle, so an unsupported feature hides
            // the stored value even when no device call would be made.
            get
            {
                // A clear FEATURE_CAMDO_HILIMIT bit makes the getter report 20000, the same figure
                // as the DefaultValue attribute, so the designer sees an unsupported limit as the
                // default.
                if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_HILIMIT) <= 0)
                {
                    return 20000;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    // 8 bytes matches the Double buffer, the same size the setter uses.
                    uint size = 8;
                    // The status of mAcm_GetProperty is not checked. The getter returns whatever
                    // m_CamDOHiLimit holds after the call, which is the last stored value if the
                    // read left it untouched.
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_CamDOHiLimit, ref m_CamDOHiLimit, ref size);
                    return m_CamDOHiLimit;
                }
                // With no handle the getter returns the last value given to the setter.
                return m_CamDOHiLimit;
            }
        }

        /// <summary>
        /// Sets the mode for CAM DO signal.
        /// </summary>
        [Category("CAMDO"), Description("Sets the mode for CAM DO signal.")]
        public CamDOMode CamDOMode
        {
            // Unlike CamDOHiLimit, this setter does not consult FtCamDOMap. It only keeps
            // NOT_SUPPORT away from the device.
            set
            {
                m_CamDOMode = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // With a handle, NOT_SUPPORT stays in m_CamDOMode but is neither sent nor
                    // copied to designValue. With no handle it does reach designValue through the
                    // else branch.
                    if (m_CamDOMode == (uint)CamDOMode.NOT_SUPPORT)
                    {
                        return;
                    }
                    // 4 bytes is the size of the uint field that carries the enum value to the
                    // device.
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_CamDOMode, ref m_CamDOMode, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        // designValue receives the enum value itself; m_CamDOMode holds its uint
                        // form.
                        this.designValue.CamDOMode = value;
                    }
                    else
                    {
                        // Same silent cases as the other setters: an out-of-range warning or
                        // eMotionNotOpen returns without a message.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set CamDOMode=" + m_CamDOMode.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.CamDOMode = value;
                }
            }
            get
            {
                // A clear FEATURE_CAMDO_MODE bit makes the property read NOT_SUPPORT whatever the
                // field holds. This is also the case ShouldSerializeCamDOMode treats as default.
                if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_MODE) <= 0)
                {
                    return CamDOMode.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // Only eMotionNotOpen is turned into NOT_SUPPORT. Any other failing status
                    // falls through and returns the field as it stands after the call.
                    if (Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_CamDOMode, ref m_CamDOMode, ref size) == (uint)ErrorCode.eMotionNotOpen)
                    {
                        return CamDOMode.NOT_SUPPORT;
                    }
                }
                // The uint field is cast back to CamDOMode. A number with no matching member still
                // casts without error and shows as that number.
                return (CamDOMode)m_CamDOMode;
            }
        }
        
        /// <summary>
        /// The designer's Reset command calls this method. It assigns through the property setter,
        /// so with a handle the default is written to the device. The exception is NOT_SUPPORT,
        /// which the setter drops before any device call.
        /// </summary>
        public void ResetCamDOMode()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_MODE) <= 0)
            {
                this.CamDOMode = Advantech.Motion.CamDOMode.NOT_SUPPORT;
            }
            else
            {
                // CamDOByPosition is the default whenever the FEATURE_CAMDO_MODE bit is set.
                this.CamDOMode = Advantech.Motion.CamDOMode.CamDOByPosition;
            }
        }

        /// <summary>
        /// The designer calls this method to decide whether to persist CamDOMode. It returns true
        /// only when the current value differs from the default ResetCamDOMode would pick. Reading
        /// this.CamDOMode here queries the device when a handle exists.
        /// </summary>
        public bool ShouldSerializeCamDOMode()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_MODE) <= 0)
            {
                // With the bit clear the getter itself returns NOT_SUPPORT, so this comparison
                // yields false and nothing is persisted.
                return (this.CamDOMode != Advantech.Motion.CamDOMode.NOT_SUPPORT);
            }
            return (this.CamDOMode != Advantech.Motion.CamDOMode.CamDOByPosition);
        }
        /// <summary>
        /// Sets the direction for CAM DO.
        /// </summary>
        [Category("CAMDO"), Description("Sets the direction for CAM DO.")]
        public CamDODir CamDODir
        {
            // Same write path as CamDOMode: the value is always stored in m_CamDODir, then sent to
            // the device unless it is NOT_SUPPORT and a handle exists.
            set
            {
                m_CamDODir = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is kept out of the device call and out of designValue when a
                    // handle exists.
                    if (m_CamDODir == (uint)CamDODir.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_CamDODir, ref m_CamDODir, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.CamDODir = value;
                    }
                    else
                    {
                        // These two statuses return quietly; every other failure shows the error
                        // box below.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set CamDODir=" + m_CamDODir.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.CamDODir = value;
                }
            }
            get
            {
                // FEATURE_CAMDO_DIR in FtCamDOMap gates the getter, the Reset and ShouldSerialize
                // alike, so all three agree on when the direction is unsupported.
                if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_DIR) <= 0)
                {
                    return CamDODir.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // As with CamDOMode, only eMotionNotOpen maps to NOT_SUPPORT; other failures
                    // return the field unchanged by this branch.
                    if (Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_CamDODir, ref m_CamDODir, ref size) == (uint)ErrorCode.eMotionNotOpen)
                    {
                        return CamDODir.NOT_SUPPORT;
                    }
                }
                return (CamDODir)m_CamDODir;
            }
        }

        /// <summary>
        /// The default is assigned through the setter, so with a handle DIR_CW is written to the
        /// device while NOT_SUPPORT is not.
        /// </summary>
        public void ResetCamDODir()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_DIR) <= 0)
            {
                this.CamDODir = Advantech.Motion.CamDODir.NOT_SUPPORT;
            }
            else
            {
                this.CamDODir = Advantech.Motion.CamDODir.DIR_CW;
            }
        }

        /// <summary>
        /// This method compares against the same default that ResetCamDODir assigns. If the two
        /// methods disagree, the designer persists a value that Reset treats as default.
        /// </summary>
        public bool ShouldSerializeCamDODir()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_DIR) <= 0)
            {
                return (this.CamDODir != Advantech.Motion.CamDODir.NOT_SUPPORT);
            }
            return (this.CamDODir != Advantech.Motion.CamDODir.DIR_CW);
        }
        /// <summary>
        /// Sets the compare source for CAM DO signal.
        /// </summary>
        [Category("CAMDO"), Description("Sets the compare source for CAM DO signal.")]
        public CamDOCmpSrc CamDOCmpSrc
        {
            // Same write path as the other CAM DO enums; this setter has no feature check of its
            // own.
            set
            {
                m_CamDOCmpSrc = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // With a handle, NOT_SUPPORT stops here after updating m_CamDOCmpSrc.
                    if (m_CamDOCmpSrc == (uint)CamDOCmpSrc.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_CamDOCmpSrc, ref m_CamDOCmpSrc, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.CamDOCmpSrc = value;
                    }
                    else
                    {
                        // An out-of-range warning or eMotionNotOpen returns without a message.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set CamDOCmpSrc=" + m_CamDOCmpSrc.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.CamDOCmpSrc = value;
                }
            }
            get
            {
                // A clear FEATURE_CAMDO_CMPSRC bit gives NOT_SUPPORT before any device call.
                if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_CMPSRC) <= 0)
                {
                    return CamDOCmpSrc.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // Only eMotionNotOpen maps to NOT_SUPPORT; any other status returns the field
                    // as it stands after the call.
                    if (Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_CamDOCmpSrc, ref m_CamDOCmpSrc, ref size) == (uint)ErrorCode.eMotionNotOpen)
                    {
                        return CamDOCmpSrc.NOT_SUPPORT;
                    }
                }
                return (CamDOCmpSrc)m_CamDOCmpSrc;
            }
        }
        
        /// <summary>
        /// SRC_COMMAND_POSITION is the default when the FEATURE_CAMDO_CMPSRC bit is set. Assigning
        /// it through the setter sends it to the device when a handle exists.
        /// </summary>
        public void ResetCamDOCmpSrc()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_CMPSRC) <= 0)
            {
                this.CamDOCmpSrc = Advantech.Motion.CamDOCmpSrc.NOT_SUPPORT;
            }
            else
            {
                this.CamDOCmpSrc = Advantech.Motion.CamDOCmpSrc.SRC_COMMAND_POSITION;
            }
        }

        /// <summary>
        /// This returns true for any value other than the default that ResetCamDOCmpSrc picks.
        /// </summary>
        public bool ShouldSerializeCamDOCmpSrc()
        {
            if ((FtCamDOMap & (uint)CardFeature.FEATURE_CAMDO_CMPSRC) <= 0)
            {
                return (this.CamDOCmpSrc != Advantech.Motion.CamDOCmpSrc.NOT_SUPPORT);
            }
            return (this.CamDOCmpSrc != Advantech.Motion.CamDOCmpSrc.SRC_COMMAND_POSITION);
        }
        /// <summary>
        /// Sets the maximum frequency of encoder pulse.
        /// </summary>
        [Category("Pulse In"), Description("Sets the maximum frequency of encoder pulse.")]
        public PulseInMaxFreq PulseInMaxFreq
        {
            // The setter checks no feature map. Its getter gates on FEATURE_PULSE_IN_FILTER in
            // FtPulseInMap, a different map from the CAM DO properties.
            set
            {
                m_PulseInMaxFreq = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is never sent to the device; with a handle it also skips
                    // designValue.
                    if (m_PulseInMaxFreq == (uint)PulseInMaxFreq.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_PulseInMaxFreq, ref m_PulseInMaxFreq, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.PulseInMaxFreq = value;
                    }
                    else
                    {
                        // Quiet exits for the out-of-range warning and eMotionNotOpen; other codes
                        // raise the error box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set PulseInMaxFreq=" + m_PulseInMaxFreq.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.PulseInMaxFreq = value;
                }
            }
            get
            {
                // This getter and its Reset and ShouldSerialize methods all test
                // FEATURE_PULSE_IN_FILTER, so they agree on the unsupported case.
                if ((FtPulseInMap & (uint)CardFeature.FEATURE_PULSE_IN_FILTER) <= 0)
                {
                    return PulseInMaxFreq.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // Only eMotionNotOpen is reported as NOT_SUPPORT; any other status returns the
                    // current field.
                    if (Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_PulseInMaxFreq, ref m_PulseInMaxFreq, ref size) == (uint)ErrorCode.eMotionNotOpen)
                    {
                        return PulseInMaxFreq.NOT_SUPPORT;
                    }
                }
                return (PulseInMaxFreq)m_PulseInMaxFreq;
            }
        }
        
        /// <summary>
        /// ENC_500KHZ is the default when the pulse-input filter bit is set; NOT_SUPPORT otherwise.
        /// </summary>
        public void ResetPulseInMaxFreq()
        {
            if ((FtPulseInMap & (uint)CardFeature.FEATURE_PULSE_IN_FILTER) <= 0)
            {
                this.PulseInMaxFreq = Advantech.Motion.PulseInMaxFreq.NOT_SUPPORT;
            }
            else
            {
                this.PulseInMaxFreq = Advantech.Motion.PulseInMaxFreq.ENC_500KHZ;
            }
        }

        /// <summary>
        /// This compares against the same default that ResetPulseInMaxFreq would assign.
        /// </summary>
        public bool ShouldSerializePulseInMaxFreq()
        {
            if ((FtPulseInMap & (uint)CardFeature.FEATURE_PULSE_IN_FILTER) <= 0)
            {
                return (this.PulseInMaxFreq != Advantech.Motion.PulseInMaxFreq.NOT_SUPPORT);
            }
            return (this.PulseInMaxFreq != Advantech.Motion.PulseInMaxFreq.ENC_500KHZ);
        }
        #endregion //features

        #region Basic Info

        /// <summary>
        /// Sets the module range for this axis.
        /// </summary>
        [Category("Basic Info"), Description("Sets the module range for this axis."), DefaultValue(typeof(UInt32), "0")]
        public uint ModuleRange
        {
            // This setter has no feature gate and no NOT_SUPPORT value. With a handle, every
            // assignment, including the DefaultValue of 0, is sent to the device.
            set
            {
                m_ModuleRange = value;
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_ModuleRange, ref m_ModuleRange, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.ModuleRange = value;
                    }
                    else
                    {
                        // An out-of-range warning or eMotionNotOpen returns without a message and
                        // leaves designValue unchanged.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set ModuleRange=" + m_ModuleRange.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.ModuleRange = value;
                }
            }
            // Both branches return m_ModuleRange. The handle branch first refreshes it with
            // mAcm_GetProperty and does not check the status.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_ModuleRange, ref m_ModuleRange, ref size);
                    return m_ModuleRange;
                }
                else
                {
                    return m_ModuleRange;
                }
            }
        }

        #endregion //Basic Info

        #region Simulate Start

        /// <summary>
        /// Sets the simulate start source for this axis.
        /// </summary>
        [Category("Simulate Start"), Description("Sets the simulate start source for this axis.")]
        public SimStartSource SimStartSource
        {
            // Same write path as the CAM DO enums: store the value in the field first, skip
            // NOT_SUPPORT when a handle exists, then write to the device.
            set
            {
                m_SimStartSource = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_SimStartSource == (uint)SimStartSource.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_SimStartSource, ref m_SimStartSource, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.SimStartSource = value;
                    }
                    else
                    {
                        // These two statuses return quietly; every other failure shows the error
                        // box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set SimStartSource=" + m_SimStartSource.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.SimStartSource = value;
                }
            }
            get
            {
                // The whole FtSimStartSourceMap is tested rather than a single bit, so any map
                // value above zero counts as supported.
                if (FtSimStartSourceMap <= 0)
                {                    
                    return SimStartSource.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // Unlike the CAM DO getters, this getter ignores the status entirely. Even
                    // eMotionNotOpen returns the field rather than NOT_SUPPORT.
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_SimStartSource, ref m_SimStartSource, ref size);
                    return (SimStartSource)m_SimStartSource;
                }
                else
                {
                    return (SimStartSource)m_SimStartSource;
                }
            }
        }
       
        /// <summary>
        /// SIM_ON_START is the default whenever FtSimStartSourceMap is above zero.
        /// </summary>
        public void ResetSimStartSource()
        {
            if (FtSimStartSourceMap <= 0)
            {
                this.SimStartSource = Advantech.Motion.SimStartSource.NOT_SUPPORT;
            }
            else
            {
                this.SimStartSource = Advantech.Motion.SimStartSource.SIM_ON_START;
            }
        }

        /// <summary>
        /// This returns true only when the value differs from the same default that
        /// ResetSimStartSource picks.
        /// </summary>
        public bool ShouldSerializeSimStartSource()
        {
            if (FtSimStartSourceMap <= 0)
            {
                return (this.SimStartSource != Advantech.Motion.SimStartSource.NOT_SUPPORT);
            }
            return (this.SimStartSource != Advantech.Motion.SimStartSource.SIM_ON_START);
        }
        #endregion
                
        #region DI Filter

        /// <summary>
        /// The filter time of digital input signals supported by this motion axis.
        /// </summary>
        [Category("Features"), Description("The filter time of digital input signals supported by this motion axis.")]
        public uint FtDIFilterTimeMap
        {
            // This read-only map gates every DI filter property below. A null m_MotionDevice
            // yields 0 before Handle is checked, so no filter is reported without a device object,
            // even if a handle exists.
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                // With a handle the map comes from the device on every read, and the call's status
                // is not checked.
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.FEATURE_DI_FILTER_TIME_MAP, ref m_FtDIFilterTimeMap, ref size);
                    return m_FtDIFilterTimeMap;
                }

                // Without a handle the map is picked by an exact, case-sensitive match on
                // DeviceType. Any type not listed falls to the default case and gets 0, which
                // makes every filter property read NOT_SUPPORT.
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                        return 0;
                    case "PCI1220":
                        return 0;
                    case "PCI1244":
                    case "AMAX2210":
                    case "AMAX2240":
                        return 0;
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
					case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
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
                    case "PCI1274_12AE":
                    case "PCIE1274_12AE":
                    case "PCI1274_16AE":
                        // The listed types get 255, which has each of the low eight bits set. For
                        // example, with FeatureDILmtNFilter = 4, 255 & 4 = 4, so the LMTN filter
                        // test passes for these types.
                        return 255;                    
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Sets filter time of Alarm signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of Alarm signal for this axis.")]
        public DIFilterTime ALMFilterTime
        {
            // Same write path as the other enum properties: the field is updated first, then
            // NOT_SUPPORT is withheld from the device when a handle exists.
            set
            {
                m_ALMFilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_ALMFilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_ALMFilterTime, ref m_ALMFilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.ALMFilterTime = value;
                    }
                    else
                    {
                        // An out-of-range warning or eMotionNotOpen returns without a message;
                        // other failures raise the error box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set ALMFilterTime=" + m_ALMFilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.ALMFilterTime = value;
                }
            }
            get
            {
                // FtDIFilterTimeMap is re-read on each access. With a handle, this getter makes
                // two device reads: one for the map and one for the filter time.
                if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ALM_FILTER) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    // The read status is ignored, so a failed read returns the field's previous
                    // value.
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_ALMFilterTime, ref m_ALMFilterTime, ref size);
                    return (DIFilterTime)m_ALMFilterTime;
                }
                else
                {
                    return (DIFilterTime)m_ALMFilterTime;
                }
            }
        }
        
        /// <summary>
        /// DI_FILTER_5us is the default when the ALM filter bit is set. The same default is used by
        /// every DI filter property in this region.
        /// </summary>
        public void ResetALMFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ALM_FILTER) <= 0)
            {
                this.ALMFilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.ALMFilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// With the ALM bit clear, the getter already returns NOT_SUPPORT, so this returns false
        /// and nothing is persisted.
        /// </summary>
        public bool ShouldSerializeALMFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ALM_FILTER) <= 0)
            {
                return (this.ALMFilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.ALMFilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }
        /// <summary>
        /// Sets filter time of positive LMT signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of positive LMT signal for this axis.")]
        public DIFilterTime LMTPFilterTime
        {
            // This follows the ALMFilterTime pattern but writes PAR_LMTPFilterTime.
            set
            {
                m_LMTPFilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_LMTPFilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_LMTPFilterTime, ref m_LMTPFilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.LMTPFilterTime = value;
                    }
                    else
                    {
                        // Quiet exits for the out-of-range warning and eMotionNotOpen.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set LMTPFilterTime=" + m_LMTPFilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.LMTPFilterTime = value;
                }
            }
            get
            {
                // FEATURE_DI_LMT_FILTER gates the positive limit filter. The negative one uses
                // FeatureDILmtNFilter instead.
                if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_LMT_FILTER) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_LMTPFilterTime, ref m_LMTPFilterTime, ref size);
                    return (DIFilterTime)m_LMTPFilterTime;
                }
                else
                {
                    return (DIFilterTime)m_LMTPFilterTime;
                }
            }
        }
        
        /// <summary>
        /// The default is assigned through the setter, so with a handle DI_FILTER_5us is written to
        /// the device.
        /// </summary>
        public void ResetLMTPFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_LMT_FILTER) <= 0)
            {
                this.LMTPFilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.LMTPFilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// This compares against the same default that ResetLMTPFilterTime picks.
        /// </summary>
        public bool ShouldSerializeLMTPFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_LMT_FILTER) <= 0)
            {
                return (this.LMTPFilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.LMTPFilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }

        /// <summary>
        /// Feature bit of the negative LMT signal filter.
        /// </summary>
        private const uint FeatureDILmtNFilter = 4;

        /// <summary>
        /// Sets filter time of negative LMT signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of negative LMT signal for this axis.")]
        public DIFilterTime LMTNFilterTime
        {
            // Same write path as LMTPFilterTime, but it targets PAR_LMTNFilterTime.
            set
            {
                m_LMTNFilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_LMTNFilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_LMTNFilterTime, ref m_LMTNFilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.LMTNFilterTime = value;
                    }
                    else
                    {
                        // An out-of-range warning or eMotionNotOpen returns silently; other
                        // failures show the error box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set LMTNFilterTime=" + m_LMTNFilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.LMTNFilterTime = value;
                }
            }
            get
            {
                // This gate tests the local constant FeatureDILmtNFilter rather than a CardFeature
                // member. The getter, ResetLMTNFilterTime and ShouldSerializeLMTNFilterTime all
                // use it, so changing the constant moves all three together.
                if ((FtDIFilterTimeMap & FeatureDILmtNFilter) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_LMTNFilterTime, ref m_LMTNFilterTime, ref size);
                    return (DIFilterTime)m_LMTNFilterTime;
                }
                else
                {
                    return (DIFilterTime)m_LMTNFilterTime;
                }
            }
        }
        
        /// <summary>
        /// This uses the same constant as the getter, so Reset and the getter agree on when the
        /// property is unsupported.
        /// </summary>
        public void ResetLMTNFilterTime()
        {
            if ((FtDIFilterTimeMap & FeatureDILmtNFilter) <= 0)
            {
                this.LMTNFilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.LMTNFilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// This returns true only when the value differs from the default that ResetLMTNFilterTime
        /// assigns.
        /// </summary>
        public bool ShouldSerializeLMTNFilterTime()
        {
            if ((FtDIFilterTimeMap & FeatureDILmtNFilter) <= 0)
            {
                return (this.LMTNFilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.LMTNFilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }
        /// <summary>
        /// Sets filter time of IN1 signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of IN1 signal for this axis.")]
        public DIFilterTime IN1FilterTime
        {
            // Same write path as the other DI filter properties, targeting PAR_IN1FilterTime.
            set
            {
                m_IN1FilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_IN1FilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_IN1FilterTime, ref m_IN1FilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.IN1FilterTime = value;
                    }
                    else
                    {
                        // These two statuses return quietly.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set IN1FilterTime=" + m_IN1FilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.IN1FilterTime = value;
                }
            }
            get
            {
                // The FEATURE_DI_IN1_FILTER bit gates this getter, its Reset and its
                // ShouldSerialize method.
                if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN1_FILTER) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_IN1FilterTime, ref m_IN1FilterTime, ref size);
                    return (DIFilterTime)m_IN1FilterTime;
                }
                else
                {
                    return (DIFilterTime)m_IN1FilterTime;
                }
            }
        }
        
        /// <summary>
        /// The default is assigned through the setter; with a handle, DI_FILTER_5us is sent to the
        /// device.
        /// </summary>
        public void ResetIN1FilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN1_FILTER) <= 0)
            {
                this.IN1FilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.IN1FilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// This compares against the same default that ResetIN1FilterTime assigns.
        /// </summary>
        public bool ShouldSerializeIN1FilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN1_FILTER) <= 0)
            {
                return (this.IN1FilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.IN1FilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }
        /// <summary>
        /// Sets filter time of IN2 signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of IN2 signal for this axis.")]
        public DIFilterTime IN2FilterTime
        {
            // Same write path as IN1FilterTime, targeting PAR_IN2FilterTime.
            set
            {
                m_IN2FilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_IN2FilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_IN2FilterTime, ref m_IN2FilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.IN2FilterTime = value;
                    }
                    else
                    {
                        // An out-of-range warning or eMotionNotOpen ends the setter without a
                        // message.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set IN2FilterTime=" + m_IN2FilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.IN2FilterTime = value;
                }
            }
            get
            {
                // The FEATURE_DI_IN2_FILTER bit gates this getter, its Reset and its
                // ShouldSerialize method.
                if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN2_FILTER) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_IN2FilterTime, ref m_IN2FilterTime, ref size);
                    return (DIFilterTime)m_IN2FilterTime;
                }
                else
                {
                    return (DIFilterTime)m_IN2FilterTime;
                }
            }
        }
        
        /// <summary>
        /// DI_FILTER_5us is the default when the IN2 bit is set; NOT_SUPPORT otherwise.
        /// </summary>
        public void ResetIN2FilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN2_FILTER) <= 0)
            {
                this.IN2FilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.IN2FilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// With the IN2 bit clear the getter returns NOT_SUPPORT, so this returns false.
        /// </summary>
        public bool ShouldSerializeIN2FilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_IN2_FILTER) <= 0)
            {
                return (this.IN2FilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.IN2FilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }
        /// <summary>
        /// Sets filter time of ORG signal for this axis.
        /// </summary>
        [Category("DI Filter"), Description("Sets filter time of ORG signal for this axis.")]
        public DIFilterTime ORGFilterTime
        {
            // Same write path as the other DI filter properties, targeting PAR_ORGFilterTime.
            set
            {
                m_ORGFilterTime = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    if (m_ORGFilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint size = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropID.PAR_ORGFilterTime, ref m_ORGFilterTime, size);
                    if (result == (uint)ErrorCode.SptErrSucess)
                    {
                        this.designValue.ORGFilterTime = value;
                    }
                    else
                    {
                        // Quiet exits for the out-of-range warning and eMotionNotOpen; other codes
                        // raise the error box.
                        if ((result == (uint)ErrorCode.SptErrWarningParameterOutOfRange) || (result == (uint)ErrorCode.eMotionNotOpen))
                        {
                            return;
                        }
                        MessageBox.Show("Set ORGFilterTime=" + m_ORGFilterTime.ToString() + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.ORGFilterTime = value;
                }
            }
            get
            {
                // The FEATURE_DI_ORG_FILTER bit gates this getter, its Reset and its
                // ShouldSerialize method.
                if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ORG_FILTER) <= 0)
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (this.Handle != IntPtr.Zero)
                {
                    uint size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropID.PAR_ORGFilterTime, ref m_ORGFilterTime, ref size);
                    return (DIFilterTime)m_ORGFilterTime;
                }
                else
                {
                    return (DIFilterTime)m_ORGFilterTime;
                }
            }
        }
        
        /// <summary>
        /// The default is assigned through the setter; with a handle, DI_FILTER_5us is written to
        /// the device.
        /// </summary>
        public void ResetORGFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ORG_FILTER) <= 0)
            {
                this.ORGFilterTime = Advantech.Motion.DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                this.ORGFilterTime = Advantech.Motion.DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// This returns true only when the value differs from the default that ResetORGFilterTime
        /// assigns.
        /// </summary>
        public bool ShouldSerializeORGFilterTime()
        {
            if ((FtDIFilterTimeMap & (uint)CardFeature.FEATURE_DI_ORG_FILTER) <= 0)
            {
                return (this.ORGFilterTime != Advantech.Motion.DIFilterTime.NOT_SUPPORT);
            }
            return (this.ORGFilterTime != Advantech.Motion.DIFilterTime.DI_FILTER_5us);
        }
        #endregion //DI Filter
    }
}
