/*
 * Exposes per-axis motion settings as designer-visible properties that pass through to the motion
 * driver: input filter times, the pulse ratio denominator, stop deceleration, gantry difference
 * limit, pulse output reversal, and jog and homing speed profiles. Each property follows one
 * pattern. While Handle is zero, the value lives only in its backing field and in designValue.
 * Once Handle is set, getters read the driver into the backing field and setters write that field
 * to the driver, copying to designValue only on success. All setters share the class-level result
 * field for the driver status, and three properties report NOT_SUPPORT when their feature-map bit
 * is clear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Advantech.Motion;
namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    public partial class Axis : System.ComponentModel.Component
    {
        #region Axis's property
        #region Filter

        /// <summary>
        /// Filter time for the IN4 input. Support is decided by bit 0x0040 of FtDIFilterTimeMap.
        /// When that bit is clear, the property reads as NOT_SUPPORT, and the Reset and
        /// ShouldSerialize methods below treat NOT_SUPPORT as the default.
        /// </summary>
        [DescriptionAttribute("Sets filter time of IN4 signal for this axis.")]
        [CategoryAttribute("DI Filter")]
        public DIFilterTime IN4FilterTime
        {
            // The feature check comes before the handle check, so an unsupported input never
            // reaches the driver, even when a device is open.
            get
            {
                // Masking keeps only bit 0x0040, so the test is true exactly when that bit is
                // clear. Example: a map of 0x00C0 masks to 0x0040, so IN4 is supported. A map of
                // 0x0080 masks to 0, so NOT_SUPPORT is returned without touching the driver or the
                // backing field.
                if(0 >= (FtDIFilterTimeMap & 0x0040))
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                // With an open device, the driver value wins: it is read into m_IN4FilterTime,
                // which then also serves as the cached value after the handle is gone.
                if (Handle != IntPtr.Zero)
                {
                    // iSize is the byte length of the by-reference buffer, 4 for the uint backing
                    // field. It is passed by ref, and any length written back is not used.
                    uint iSize = 4;
                    // The status code of this read is not checked, so whatever the call leaves in
                    // m_IN4FilterTime is returned. A read never updates designValue.
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_DIFilterTime_IN4, ref m_IN4FilterTime, ref iSize);
                    
                    return (DIFilterTime)m_IN4FilterTime;
                }
                // Without a device handle, the last stored value is returned, whether it came from
                // a setter or from an earlier driver read.
                return (DIFilterTime)m_IN4FilterTime;
            }
            // With an open handle there are three outcomes. If the driver accepts the value, both
            // the field and designValue are updated. If it refuses silently, only the field
            // changes. If it refuses with an error box, only the field changes.
            set
            {
                // The value goes into the backing field first because mAcm_SetProperty takes that
                // field by reference. As a result, the field keeps the requested value even if the
                // driver rejects it, until the next getter call with an open handle re-reads it.
                m_IN4FilterTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is never sent to the driver: the setter returns after storing it
                    // in the field and leaves designValue unchanged. Only the value itself is
                    // checked here, not the feature bit, so any other value is sent to the driver
                    // even when bit 0x0040 is clear.
                    if(m_IN4FilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint iSize = 4;
                    // result is a class-level field written by every setter in this file, so each
                    // driver write overwrites the status left by the previous one.
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_DIFilterTime_IN4, ref m_IN4FilterTime, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // designValue is updated only after the driver accepts the value, so it
                        // tracks the last accepted setting rather than the last request.
                        designValue.IN4FilterTime = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result ==(uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        // ERR_AxisViolated and ERR_BoardAccessForbidden are swallowed without any
                        // message. The request stays in the backing field but does not reach
                        // designValue.
                        ;//do no thing
                    }
                    else
                    {
                        // Any other failure opens a modal error box showing the requested value,
                        // the status in hexadecimal and its ErrorCode name. Example: a status of
                        // 26 is printed as 0x1a. Nothing is thrown, and the caller continues as if
                        // the set had returned normally.
                        MessageBox.Show("Set IN4FilterTime=" + m_IN4FilterTime + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no device open, as in the designer, the value is accepted without any
                    // check and recorded in both the field and designValue.
                    designValue.IN4FilterTime = value;
                }
            }
        }

        /// <summary>
        /// Follows the Windows Forms ResetXxx convention used by the property grid. The target
        /// depends on the feature bit: NOT_SUPPORT when IN4 filtering is unsupported, otherwise
        /// DI_FILTER_5us. It goes through the setter, so with an open handle the 5 microsecond
        /// value is really written to the driver and can raise the error box.
        /// </summary>
        public void ResetIN4FilterTime()
        {
            if(0 >= (FtDIFilterTimeMap & 0x0040))
            {
                IN4FilterTime = DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                IN4FilterTime = DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// Follows the ShouldSerializeXxx convention: returns true only when the current value
        /// differs from the default that ResetIN4FilterTime applies. It reads through the getter,
        /// so with an open handle it compares the driver value. With the feature bit clear, the
        /// getter yields NOT_SUPPORT and this method returns false.
        /// </summary>
        public bool ShouldSerializeIN4FilterTime()
        {
            if(0 >= (FtDIFilterTimeMap & 0x0040))
            {
                return IN4FilterTime != DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                return IN4FilterTime != DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// Same scheme as IN4FilterTime, gated by bit 0x0080 of FtDIFilterTimeMap and stored
        /// through Config_DIFilterTime_IN5.
        /// </summary>
        [DescriptionAttribute("Sets filter time of IN5 signal for this axis.")]
        [CategoryAttribute("DI Filter")]
        public DIFilterTime IN5FilterTime
        {
            get
            {
                // Example: a map of 0x0040 masks to 0 here, so IN5 reads as NOT_SUPPORT while IN4
                // is supported. A map of 0x00C0 masks to 0x0080 and enables both inputs.
                if(0 >= (FtDIFilterTimeMap & 0x0080))
                {
                    return DIFilterTime.NOT_SUPPORT;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 4;
                    // As with IN4, the read status is ignored and the field is returned as the
                    // call leaves it.
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_DIFilterTime_IN5, ref m_IN5FilterTime, ref iSize);
                    return (DIFilterTime)m_IN5FilterTime;
                }
                return (DIFilterTime)m_IN5FilterTime;
            }
            set
            {
                // Stored first because this field is the by-reference buffer for the driver write
                // below.
                m_IN5FilterTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // Skips the driver for the NOT_SUPPORT value only; the 0x0080 feature bit is
                    // not consulted in the setter.
                    if(m_IN5FilterTime == (uint)DIFilterTime.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint iSize = 4;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_DIFilterTime_IN5, ref m_IN5FilterTime, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.IN5FilterTime = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do no thing
                    }
                    else
                    {
                        MessageBox.Show("Set IN5FilterTime=" + m_IN5FilterTime + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN5FilterTime = value;
                }
            }
        }

        /// <summary>
        /// The reset default mirrors IN4: NOT_SUPPORT when bit 0x0080 is clear, otherwise
        /// DI_FILTER_5us, applied through the setter.
        /// </summary>
        public void ResetIN5FilterTime()
        {
            if (0 >= (FtDIFilterTimeMap & 0x0080))
            {
                IN5FilterTime = DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                IN5FilterTime = DIFilterTime.DI_FILTER_5us;
            }
        }

        /// <summary>
        /// Uses the same default as ResetIN5FilterTime, so a value just reset is not serialized. It
        /// returns false whenever bit 0x0080 is clear.
        /// </summary>
        public bool ShouldSerializeIN5FilterTime()
        {
            if (0 >= (FtDIFilterTimeMap & 0x0080))
            {
                return IN5FilterTime != DIFilterTime.NOT_SUPPORT;
            }
            else
            {
                return IN5FilterTime != DIFilterTime.DI_FILTER_5us;
            }
        }
        #endregion

        /// <summary>
        /// Denominator of the pulse-per-unit ratio, exchanged with Config_PPUDenominator as a
        /// 4-byte uint. No range check is made here, so zero is stored and sent like any other
        /// value. Whether the driver accepts it decides whether designValue changes.
        /// </summary>
        [DescriptionAttribute("The denominator of pulse per unit(PPU) of this motion axis.")]
        [CategoryAttribute("Basic Info")]
        [DefaultValue(typeof(uint), "1")]
        public uint PPUDenominator
        {
            // Reads the uint from the driver when a device is open. As in every getter here, the
            // status code is not examined.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 4;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_PPUDenominator, ref m_PPUDenominator, ref iSize);
                    return m_PPUDenominator;
                }
                return m_PPUDenominator;
            }

            set
            {
                m_PPUDenominator = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 4;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_PPUDenominator, ref m_PPUDenominator, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.PPUDenominator = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated)
                    {
                        // Unlike the other setters in this file, only ERR_AxisViolated is ignored
                        // here. ERR_BoardAccessForbidden falls through to the error box.
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set PPUDenominator=" + m_PPUDenominator + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.PPUDenominator = value;
                }
            }
        }
		
        /// <summary>
        /// Deceleration used for DI Stop. The Max Dec limit named in the description is not checked
        /// here: a larger value still reaches the driver, and only the driver's status decides what
        /// happens next.
        /// </summary>
        [DescriptionAttribute("Sets the deceleration for DI Stop of this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000.")]
        [CategoryAttribute("Speed Pattern")]
        [DefaultValue(10000.0)]
        public double KillDec
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // Doubles are exchanged as 8-byte buffers, so iSize is 8 here and in every
                    // double property below.
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_KillDec, ref m_KillDec, ref iSize);
                    return m_KillDec;
                }
                return m_KillDec;
            }

            set
            {
                m_KillDec = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_KillDec, ref m_KillDec, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.KillDec = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        // DoubleToString formats the requested deceleration for the message. The
                        // status part is built the same way as in the other setters.
                        MessageBox.Show("Set KillDec=" + DoubleToString(m_KillDec) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.KillDec = value;
                }
            }
        }
		

        /// <summary>
        /// Largest allowed position difference between slave and master axes in gantry mode, stored
        /// through Config_GantryMaxDiffValue as a double with no range check.
        /// </summary>
        [DescriptionAttribute("Sets max value of difference between slave axis's position and master axis's when in gantry, if greater than the value, alarm signal will be triggered")]
        [CategoryAttribute("Gantry")]
        [DefaultValue(0.0)]
        public double GantryMaxDiffValue
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_GantryMaxDiffValue, ref m_GantryMaxDiffValue, ref iSize);
                    return m_GantryMaxDiffValue;
                }
                return m_GantryMaxDiffValue;
            }

            set
            {
                m_GantryMaxDiffValue = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_GantryMaxDiffValue, ref m_GantryMaxDiffValue, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.GantryMaxDiffValue = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        // This message concatenates the double directly, so it uses the default
                        // double-to-string conversion rather than DoubleToString.
                        MessageBox.Show("Set GantryMaxDiffValue=" + m_GantryMaxDiffValue + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.GantryMaxDiffValue = value;
                }
            }
        }
		
		
        /// <summary>
        /// Pulse output reversal, gated by bit 0x02 of FtPulseOutMap with the same NOT_SUPPORT
        /// handling as the input filter times.
        /// </summary>
        [DescriptionAttribute("Enables/Disables reverse pulse out pin function for this axis.")]
        [CategoryAttribute("Pulse Out")]
        public PulseOutReverse PulseOutReverse
        {
            get
            {
                // Example: an FtPulseOutMap of 0x01 masks to 0, so NOT_SUPPORT is returned. A map
                // of 0x03 masks to 0x02, and the driver is queried.
                if(0 >= (FtPulseOutMap & 0x02))
                {
                    return PulseOutReverse.NOT_SUPPORT;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 4;
                    // The enum is carried in a 4-byte uint field and cast back to PulseOutReverse
                    // on return.
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_PulseOutReverse, ref m_PulseOutReverse, ref iSize);
                    return (PulseOutReverse)m_PulseOutReverse;
                }
                return (PulseOutReverse)m_PulseOutReverse;
            }

            set
            {
                // The enum's numeric value is stored so that it can be passed to the driver by
                // reference as a uint.
                m_PulseOutReverse = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // As with the filter times, NOT_SUPPORT stops before the driver call, and
                    // designValue keeps its previous value.
                    if(m_PulseOutReverse == (uint)PulseOutReverse.NOT_SUPPORT)
                    {
                        return;
                    }
                    uint iSize = 4;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_PulseOutReverse, ref m_PulseOutReverse, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.PulseOutReverse = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set PulseOutReverse=" + m_PulseOutReverse + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.PulseOutReverse = value;
                }
            }
        }

        /// <summary>
        /// The reset default is REVERSE_DISABLE on hardware that supports reversal and NOT_SUPPORT
        /// otherwise. With an open handle, the reset is a real driver write.
        /// </summary>
        public void ResetPulseOutReverse()
        {
            if (0 >= (FtPulseOutMap & 0x02))
            {
                PulseOutReverse = PulseOutReverse.NOT_SUPPORT;
            }
            else
            {
                PulseOutReverse = PulseOutReverse.REVERSE_DISABLE;
            }
        }

        /// <summary>
        /// Paired with ResetPulseOutReverse: the designer serializes the value only when it differs
        /// from that default. With bit 0x02 clear, this returns false.
        /// </summary>
        public bool ShouldSerializePulseOutReverse()
        {
            if (0 >= (FtPulseOutMap & 0x02))
            {
                return PulseOutReverse != PulseOutReverse.NOT_SUPPORT;
            }
            else
            {
                return PulseOutReverse != PulseOutReverse.REVERSE_DISABLE;
            }
        }

        //This Time is used to determine how long we will keep low velocity (start velocity) after start when in JOG motion(unit: ms).
        [DescriptionAttribute("Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms).")]
        [CategoryAttribute("Jog")]
        [DefaultValue(0.0)]
        public uint JogVLTime
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // The hold time is a uint, so a 4-byte buffer is used rather than the 8 bytes
                    // used for the velocity properties.
                    uint iSize = 4;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogVLTime, ref m_JogVLTime, ref iSize);
                    return m_JogVLTime;
                }
                return m_JogVLTime;
            }

            set
            {
                // Stored before the write because m_JogVLTime is the by-reference buffer for
                // mAcm_SetProperty.
                m_JogVLTime = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 4;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogVLTime, ref m_JogVLTime, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogVLTime = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set JogVLTime=" + m_JogVLTime + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogVLTime = value;
                }
            }
        }

        /// <summary>
        /// Jog start velocity, stored through Config_JogVM. No comparison with JogVelHigh is made
        /// here: each setter writes its own value alone, and any ordering rule is applied only by
        /// whatever the driver returns.
        /// </summary>
        [DescriptionAttribute("Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000.")]
        [CategoryAttribute("Jog")]
        [DefaultValue(2000.0)]
        public double JogVelLow
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    // The getter and setter must name the same property ID (Config_JogVM), or a
                    // value written would not be the one read back.
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogVM, ref m_ParJogVelLow, ref iSize);
                    return m_ParJogVelLow;
                }
                return m_ParJogVelLow;
            }

            set
            {
                m_ParJogVelLow = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogVM, ref m_ParJogVelLow, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogVelLow = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set JogVelLow=" + DoubleToString(m_ParJogVelLow) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogVelLow = value;
                }
            }
        }

        /// <summary>
        /// Jog driving velocity, stored through Config_JogVH. Neither the CfgMaxVel limit nor the
        /// relation to JogVelLow is checked in this setter.
        /// </summary>
        [DescriptionAttribute("Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000.")]
        [CategoryAttribute("Jog")]
        [DefaultValue(8000.0)]
        public double JogVelHigh
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogVH, ref m_ParJogVelHigh, ref iSize);
                    return m_ParJogVelHigh;
                }
                return m_ParJogVelHigh;
            }

            set
            {
                m_ParJogVelHigh = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogVH, ref m_ParJogVelHigh, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogVelHigh = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set JogVelHigh=" + DoubleToString(m_ParJogVelHigh) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogVelHigh = value;
                }
            }
        }
		
        /// <summary>
        /// Jog acceleration exchanged through Config_JogAcc. The CfgMaxAcc bound is not checked
        /// here.
        /// </summary>
        [DescriptionAttribute("Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.")]
        [CategoryAttribute("Jog")]
        [DefaultValue(10000.0)]
        public double JogAcc
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogAcc, ref m_ParJogAcc, ref iSize);
                    return m_ParJogAcc;
                }
                return m_ParJogAcc;
            }

            set
            {
                m_ParJogAcc = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogAcc, ref m_ParJogAcc, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogAcc = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set JogAcc=" + DoubleToString(m_ParJogAcc) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogAcc = value;
                }
            }
        }

        /// <summary>
        /// Jog deceleration exchanged through Config_JogDec. The CfgMaxDec bound is not checked
        /// here.
        /// </summary>
        [DescriptionAttribute("Sets the deceleration when in Jog motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec. The default value is 10000.")]
        [CategoryAttribute("Jog")]
        [DefaultValue(10000.0)]
        public double JogDec
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogDec, ref m_ParJogDec, ref iSize);
                    return m_ParJogDec;
                }
                return m_ParJogDec;
            }

            set
            {
                m_ParJogDec = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogDec, ref m_ParJogDec, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogDec = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set JogDec=" + DoubleToString(m_ParJogDec) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogDec = value;
                }
            }
        }

        /// <summary>
        /// Jerk value for jog moves, passed as an 8-byte double through Config_JogJ. The value is
        /// not restricted to particular values before it is sent.
        /// </summary>
        [DescriptionAttribute("Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve).")]
        [CategoryAttribute("Jog")]
        [DefaultValue(0.0)]
        public double JogJerk
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_JogJ, ref m_ParJogJerk, ref iSize);
                    return m_ParJogJerk;
                }
                return m_ParJogJerk;
            }

            set
            {
                m_ParJogJerk = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_JogJ, ref m_ParJogJerk, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.JogJerk = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        // The double is concatenated directly, so this message uses default
                        // formatting rather than DoubleToString.
                        MessageBox.Show("Set JogJerk=" + m_ParJogJerk + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.JogJerk = value;
                }
            }
        }

        /// <summary>
        /// Homing start velocity through Home_VM. As with the jog pair, no comparison with
        /// HomeVelHigh is made.
        /// </summary>
        [DescriptionAttribute("Sets the low velocity (start velocity) when in homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000.")]
        [CategoryAttribute("Home Speed")]
        [DefaultValue(2000.0)]
        public double HomeVelLow
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    // Get and set both use Home_VM, so the value read back is the one this setter
                    // writes.
                    Motion.mAcm_GetProperty(Handle, PropertyID.Home_VM, ref m_ParHomeVelLow, ref iSize);
                    return m_ParHomeVelLow;
                }
                return m_ParHomeVelLow;
            }

            set
            {
                m_ParHomeVelLow = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Home_VM, ref m_ParHomeVelLow, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeVelLow = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set HomeVelLow=" + DoubleToString(m_ParHomeVelLow) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeVelLow = value;
                }
            }
        }

        /// <summary>
        /// Homing driving velocity through Home_VH. Neither CfgMaxVel nor HomeVelLow is checked
        /// here.
        /// </summary>
        [DescriptionAttribute("Sets the high velocity (driving velocity) when in homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000.")]
        [CategoryAttribute("Home Speed")]
        [DefaultValue(8000.0)]
        public double HomeVelHigh
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Home_VH, ref m_ParHomeVelHigh, ref iSize);
                    return m_ParHomeVelHigh;
                }
                return m_ParHomeVelHigh;
            }

            set
            {
                m_ParHomeVelHigh = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Home_VH, ref m_ParHomeVelHigh, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeVelHigh = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set HomeVelHigh=" + DoubleToString(m_ParHomeVelHigh) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeVelHigh = value;
                }
            }
        }

        /// <summary>
        /// Homing acceleration through Home_Acc. The CfgMaxAcc bound is not checked in this setter.
        /// </summary>
        [DescriptionAttribute("Sets the acceleration when in homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.")]
        [CategoryAttribute("Home Speed")]
        [DefaultValue(10000.0)]
        public double HomeAcc
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Home_Acc, ref m_ParHomeAcc, ref iSize);
                    return m_ParHomeAcc;
                }
                return m_ParHomeAcc;
            }

            set
            {
                m_ParHomeAcc = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Home_Acc, ref m_ParHomeAcc, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeAcc = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set HomeAcc=" + DoubleToString(m_ParHomeAcc) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeAcc = value;
                }
            }
        }

        /// <summary>
        /// Homing deceleration through Home_Dec. The CfgMaxDec bound is not checked in this setter.
        /// </summary>
        [DescriptionAttribute("Sets the deceleration when in homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec. The default value is 10000.")]
        [CategoryAttribute("Home Speed")]
        [DefaultValue(10000.0)]
        public double HomeDec
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Home_Dec, ref m_ParHomeDec, ref iSize);
                    return m_ParHomeDec;
                }
                return m_ParHomeDec;
            }

            set
            {
                m_ParHomeDec = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Home_Dec, ref m_ParHomeDec, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeDec = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        MessageBox.Show("Set HomeDec=" + DoubleToString(m_ParHomeDec) + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeDec = value;
                }
            }
        }

        /// <summary>
        /// Homing jerk through Home_J, sent without validation in the same way as JogJerk.
        /// </summary>
        [DescriptionAttribute("Sets the type of velocity profile: t-curve or s-curve when in homing for this axis.The default value is 0(T-curve).")]
        [CategoryAttribute("Home Speed")]
        [DefaultValue(0.0)]
        public double HomeJerk
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Home_J, ref m_ParHomeJerk, ref iSize);
                    return m_ParHomeJerk;
                }
                return m_ParHomeJerk;
            }

            set
            {
                m_ParHomeJerk = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Home_J, ref m_ParHomeJerk, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeJerk = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        // Uses default double formatting in the message, like the jog jerk setter.
                        MessageBox.Show("Set HomeJerk=" + m_ParHomeJerk + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeJerk = value;
                }
            }
        }

        /// <summary>
        /// Allowed error between command and feedback position, stored as a double through
        /// Config_MaxErrorCnt. Its designer default is 0.
        /// </summary>
        [DescriptionAttribute("Sets maximum error count between command position and feedback position for this axis).")]
        [CategoryAttribute("Basic Info")]
        [DefaultValue(0.0)]
        public double MaxErrorCnt
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    Motion.mAcm_GetProperty(Handle, PropertyID.Config_MaxErrorCnt, ref m_MaxErrorCnt, ref iSize);
                    return m_MaxErrorCnt;
                }
                return m_MaxErrorCnt;
            }

            set
            {
                m_MaxErrorCnt = value;
                if (Handle != IntPtr.Zero)
                {
                    uint iSize = 8;
                    result = Motion.mAcm_SetProperty(Handle, PropertyID.Config_MaxErrorCnt, ref m_MaxErrorCnt, iSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.MaxErrorCnt = value;
                    }
                    else if (result == (uint)ErrorCode.ERR_AxisViolated || result == (uint)ErrorCode.ERR_BoardAccessForbidden)
                    {
                        ;//do nothing
                    }
                    else
                    {
                        // Formatted with default double conversion, like the jerk and gantry
                        // messages.
                        MessageBox.Show("Set MaxErrorCnt=" + m_MaxErrorCnt + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.MaxErrorCnt = value;
                }
            }
        }
        #endregion
    }//end of class
}//end of namespace 
