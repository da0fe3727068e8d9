/*
 * Exposes an axis's speed-profile, encoder pulse-input, command pulse-output and alarm settings as
 * property-grid properties that read and write the motion driver through mAcm_GetProperty and
 * mAcm_SetProperty whenever Handle is non-zero. Every setter first stores the value in its backing
 * field and then either sends it to the driver or, with no handle, records it directly in
 * designValue. With a handle, designValue changes only after the driver returns status 0, so it
 * holds the last value the hardware accepted. Enum settings are gated by the feature bitmaps
 * FtPulseInMap, FtPulseOutMap and FtAlarmMap: a missing feature reads back as UnknownValue, and
 * assigning UnknownValue while a handle is open changes nothing on the device. The ResetXxx and
 * ShouldSerializeXxx pairs give the Windows Forms designer defaults that depend on those bitmaps
 * and, for pulse output, on the device type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Motion;
using System.Resources;

namespace Advantech.MotionComponent
{
	public partial class Axis : System.ComponentModel.Component
	{
        /// <summary>
        /// Marker for "feature not available on this axis". The enum getters return it when the
        /// feature bit is clear, and the enum setters compare the raw uint against it to skip the
        /// driver write. Any real enum member equal to 65535 would therefore also be skipped.
        /// </summary>
        private const uint UnknownValue = 0xFFFF;

        //Speed Pattern
        // -----------------
        #region SpeedPattern	
        //CfgMaxDec (Max.Dec.)

        [Category("Speed Pattern"), DefaultValue(typeof(double), "50000000"),
        Description("Configures the max deceleration for this motion axis.")]
        public double CfgMaxDec
        {
            // With an open handle, the backing field is passed by ref as the buffer for the driver
            // read and is then returned. With no handle, the getter returns whatever was last
            // assigned. The status of the get call is ignored, so a failed read still returns the
            // field.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    // 8 is the byte size of a double, the buffer length the driver is given for
                    // this value.
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxMaxDec, ref this.m_CfgMaxDec, ref length);
                }
                return this.m_CfgMaxDec;
            }
            // The field is assigned before the driver call because the field itself is the ref
            // buffer handed to mAcm_SetProperty. As a result, the field keeps the new value even
            // when the driver rejects it.
            set
            {
                this.m_CfgMaxDec = value;
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxMaxDec, ref this.m_CfgMaxDec, length);
                    // Status 0 is success and is the only case that updates designValue.
                    // ERR_NoDefine and ERR_FunctionNotSupport are ignored silently, and
                    // designValue keeps its old value. Any other status raises a modal error box.
                    if (this.result == 0)
                    {
                        this.designValue.CfgMaxDec = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        // Convert.ToString(int, 16) prints lowercase hex: status 31 appears as
                        // "[0x1f]", followed by the ErrorCode name, or just the number if it is
                        // not a defined member. In the default unchecked context, a status above
                        // int.MaxValue casts to a negative int, and its base-16 text is still the
                        // two's-complement digits, e.g. 0x80000001 prints as 80000001.
                        MessageBox.Show("Set CfgMaxDec=" + this.DoubleToString(this.m_CfgMaxDec) + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no driver handle there is nothing to validate against, so the value
                    // goes straight into designValue.
                    this.designValue.CfgMaxDec = value;
                }
            }
        }

        //CfgMaxJerk (Max.Jerk.)
        [Category("Speed Pattern"), DefaultValue(typeof(double), "0"),
        Description("Configures the max jerk for this motion axis.")]
        public double CfgMaxJerk
        {
            // Same live-read pattern as CfgMaxDec, using CFG_AxMaxJerk and the 8-byte double
            // buffer.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxMaxJerk, ref this.m_CfgMaxJerk, ref length);
                }

                return this.m_CfgMaxJerk;
            }
            // Unlike the other setters here, a non-zero status shows no message. Every failure is
            // silent and simply leaves designValue unchanged while m_CfgMaxJerk already holds the
            // rejected value.
            set
            {
                this.m_CfgMaxJerk = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxMaxJerk, ref this.m_CfgMaxJerk, length);

                    if (this.result == 0)
                    {
                        this.designValue.CfgMaxJerk = value;
                    }
                }
                else
                {
                    this.designValue.CfgMaxJerk = value;
                }
            }
        }

        //VelLow (VL)
        [Category("Speed Pattern"), DefaultValue(typeof(double), "2000"),
        Description("Sets the low velocity (start velocity) for this axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High." + 
                    "The default value is 2000.")]
        public double VelLow
        {
            // Reads PAR_AxVelLow live when a handle is open. The VelLow ≤ VelHigh rule in the
            // description is not checked in this code, so a violation can only surface as a driver
            // status in the setter's message box.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxVelLow, ref this.m_ParVelLow, ref length);
                }

                return this.m_ParVelLow;
            }
            // Follows the CfgMaxDec setter exactly. The rejected value shown in the message is
            // formatted through DoubleToString, as for the other speed values.
            set
            {
                this.m_ParVelLow = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxVelLow, ref this.m_ParVelLow, length);

                    if (this.result == 0)
                    {
                        this.designValue.VelLow = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set VelLow=" + this.DoubleToString(this.m_ParVelLow) + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.VelLow = value;
                }
            }
        }

        //VelHigh (VH)
        [Category("Speed Pattern"), DefaultValue(typeof(double), "8000"),
        Description("Sets the high velocity (driving velocity) for this axis (Unit:PPU/S). This property value must be smaller than Max Velocity" +
                    " and greater than Vel Low.The default value is 8000.")]
        public double VelHigh
        {
            // Reads PAR_AxVelHigh live when a handle is open, otherwise returns m_ParVelHigh as
            // last assigned.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxVelHigh, ref this.m_ParVelHigh, ref length);
                }

                return this.m_ParVelHigh;
            }
            // No range check against VelLow or the maximum velocity happens here. Ordering between
            // VelLow and VelHigh is left to the driver, whose status decides whether
            // designValue.VelHigh is updated.
            set
            {
                this.m_ParVelHigh = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxVelHigh, ref this.m_ParVelHigh, length);

                    if (this.result == 0)
                    {
                        this.designValue.VelHigh = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set VelHigh=" + this.DoubleToString(this.m_ParVelHigh) + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.VelHigh = value;
                }
            }
        }



		//Acc (ACC)
        [Category("Speed Pattern"), DefaultValue(typeof(double), "10000"),
        Description("Sets the acceleration for this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000.")]
        public double Acc
        {
            // Reads PAR_AxAcc into m_ParAcc when a handle is open; the relation to the max
            // acceleration in the description is not enforced here.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxAcc, ref this.m_ParAcc, ref length);
                }

                return this.m_ParAcc;
            }
            // A rejected acceleration stays in m_ParAcc, but designValue.Acc keeps the last
            // accepted value, so the two can differ after a failure.
            set
            {
                this.m_ParAcc = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxAcc, ref this.m_ParAcc, length);

                    if (this.result == 0)
                    {
                        this.designValue.Acc = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set Acc=" + this.DoubleToString(this.m_ParAcc) + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.Acc = value;
                }
            }
        }
		//Dec (DEC)
        [Category("Speed Pattern"), DefaultValue(typeof(double), "10000"),
        Description("Sets the deceleration for this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000.")]
        public double Dec
        {
            // Reads PAR_AxDec into m_ParDec when a handle is open, the same way Acc reads its
            // value.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxDec, ref this.m_ParDec, ref length);
                }

                return this.m_ParDec;
            }
            // Same flow as Acc; unsupported-function statuses are swallowed and leave
            // designValue.Dec unchanged.
            set
            {
                this.m_ParDec = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxDec, ref this.m_ParDec, length);

                    if (this.result == 0)
                    {
                        this.designValue.Dec = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set Dec=" + this.DoubleToString(this.m_ParDec) + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.Dec = value;
                }
            }
        }
		//Jerk
        [Category("Speed Pattern"), DefaultValue(typeof(double), "0"),
        Description("Sets the type of velocity profile: t-curve or s-curve for this axis.The default value is 0(T-curve).")]
        public double Jerk
        {
            // Jerk travels as an 8-byte double although its description treats it as a curve-type
            // choice with 0 as the default.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxJerk, ref this.m_ParJerk, ref length);
                }

                return this.m_ParJerk;
            }
            // Assigned to m_ParJerk first so the field can serve as the ref buffer for PAR_AxJerk.
            set
            {
                this.m_ParJerk = value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxJerk, ref this.m_ParJerk, length);

                    if (this.result == 0)
                    {
                        this.designValue.Jerk = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        // The value is formatted with double.ToString() instead of DoubleToString,
                        // so this message can render numbers differently from the speed
                        // properties.
                        MessageBox.Show("Set Jerk=" + this.m_ParJerk.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.Jerk = value;
                }
            }
        }

        //JerkFactor
        [Category("Speed Pattern"), DefaultValue(typeof(double), "0"),
        Description("Sets the JerkFactor: when this axi is s-curve .")]
        public double JerkFactor
        {
            // Reads PAR_AxJerkFactor into m_JerkFactor when a handle is open; no check ties it to
            // the Jerk setting.
            get
            {
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.PAR_AxJerkFactor, ref this.m_JerkFactor, ref length);
                }
                return this.m_JerkFactor;
            }
            // Same store-then-write sequence as Jerk, including the double.ToString() formatting
            // in the error text.
            set
            {
                this.m_JerkFactor = value;
                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 8;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.PAR_AxJerkFactor, ref this.m_JerkFactor, length);
                    if (this.result == 0)
                    {
                        this.designValue.JerkFactor = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set JerkFactor=" + this.m_JerkFactor.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.JerkFactor = value;
                }
            }
        }
		#endregion //Speed Category


        //	Pulse In Mode (PIMode)
        #region Pulse Input 
        [Category("Pulse In"),
        Description("Sets the encoder feedback pulse input mode for this axis.")]
        public PulseInMode PulseInMode
        {
            // Bit 0x1 of FtPulseInMap marks pulse-input mode as available. When the bit is clear,
            // UnknownValue is returned without any driver call, even if a handle is open.
            get
            {
                if ((this.FtPulseInMap & 0x1) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        // 4 bytes because the enum travels through the uint field m_PulseInMode.
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInMode, ref this.m_PulseInMode, ref length);
                    }

                    return ((PulseInMode)this.m_PulseInMode);
                }
                else
                {
                    //return the invalid value
                    return (PulseInMode)UnknownValue;
                }
            }
            // The setter does not look at FtPulseInMap; only the getter and Reset consult it. For
            // example, on an axis without bit 0x1, Reset assigns UnknownValue. With a handle open,
            // the early return skips the driver. Without a handle, designValue.PulseInMode becomes
            // UnknownValue.
            set
            {
                this.m_PulseInMode = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;

                    // The check comes after m_PulseInMode is assigned, so the field holds 0xFFFF
                    // while neither the driver nor designValue changes.
                    if (this.m_PulseInMode == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInMode, ref this.m_PulseInMode, length);

                    if (this.result == 0)
                    {
                        this.designValue.PulseInMode = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set PulseInMode=" + this.m_PulseInMode.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.PulseInMode = value;
                }

            }
        }

        /// <summary>
        /// Found by the Windows Forms designer through the ResetXxx naming convention. It assigns
        /// through the property, so with an open handle the default is also written to the driver.
        /// Here the default is 2 when bit 0x1 is set.
        /// </summary>
        public void ResetPulseInMode()
        {
            if ( (this.FtPulseInMap & 0x1) <= 0 )
            {
                this.PulseInMode = (PulseInMode)UnknownValue;
            }
            else
            {
                this.PulseInMode = (PulseInMode)2;
            }
        }

        /// <summary>
        /// Returns true only when the current value differs from what ResetPulseInMode would
        /// assign, so designer code is generated only for non-default settings. Reading PulseInMode
        /// here queries the driver whenever a handle is open.
        /// </summary>
        public bool ShouldSerializePulseInMode()
        {
            if ((this.FtPulseInMap & 0x1) <= 0)
            {
                if (this.PulseInMode != (PulseInMode)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.PulseInMode != (PulseInMode)2)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Availability is bit 0x2 of FtPulseInMap; the reset default is 0.
        /// </summary>
        [Category("Pulse In"),
        Description("Sets the active logic for encoder feedback pulse input signal.")]
        public PulseInLogic PulseInLogic
        {
            // Returns UnknownValue without a driver call when bit 0x2 is clear; otherwise reads
            // CFG_AxPulseInLogic into m_PulseInLogic.
            get
            {
                if ((this.FtPulseInMap & 0x2) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInLogic, ref this.m_PulseInLogic, ref length);
                    }

                    return ((PulseInLogic)this.m_PulseInLogic);
                }
                else
                {
                    return (PulseInLogic)UnknownValue;
                }
            }
            // Same rule as PulseInMode: storing UnknownValue with an open handle updates only
            // m_PulseInLogic and returns before the driver call.
            set
            {
                this.m_PulseInLogic = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;

                    if (this.m_PulseInLogic == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInLogic, ref this.m_PulseInLogic, length);

                    if (this.result == 0)
                    {
                        this.designValue.PulseInLogic = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set PulseInLogic=" + this.m_PulseInLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.PulseInLogic = value;
                }
            }
        }

        /// <summary>
        /// Resets to 0 when bit 0x2 is set, otherwise to UnknownValue, writing through the property
        /// setter.
        /// </summary>
        public void ResetPulseInLogic()
        {
            if ( (this.FtPulseInMap & 0x2) <= 0 )
            {
                this.PulseInLogic = (PulseInLogic)UnknownValue;
            }
            else
            {
                this.PulseInLogic = (PulseInLogic)0;
            }
        }

        /// <summary>
        /// Must stay in step with ResetPulseInLogic. If one default changes and the other does not,
        /// the designer will either drop real settings or always serialize the default.
        /// </summary>
        public bool ShouldSerializePulseInLogic()
        {
            if ((this.FtPulseInMap & 0x2) <= 0)
            {
                if (this.PulseInLogic != (PulseInLogic)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.PulseInLogic != (PulseInLogic)0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Availability is bit 0x4 of FtPulseInMap; the reset default is 1.
        /// </summary>
        [Category("Pulse In"),
        Description("Sets the source for encoder feedback pulse input signal.")]
        public PulseInSource PulseInSource
        {
            // Reads CFG_AxPulseInSource only when bit 0x4 is set and a handle is open; a clear bit
            // yields UnknownValue.
            get
            {
                if ((this.FtPulseInMap & 0x4) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInSource, ref this.m_PulseInSource, ref length);
                    }
                    return ((PulseInSource)this.m_PulseInSource);
                }
                else
                {
                    //return the invalid value
                    return (PulseInSource)UnknownValue;
                }
            }
            // The UnknownValue check sits inside the handle branch, so without a handle even
            // UnknownValue is recorded in designValue.PulseInSource.
            set
            {
                this.m_PulseInSource = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;
                    if (this.m_PulseInSource == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseInSource, ref this.m_PulseInSource, length);
                    if (this.result == 0)
                    {
                        this.designValue.PulseInSource = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set PulseInSource=" + this.m_PulseInSource.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.PulseInSource = value;
                }
            }
        }

        /// <summary>
        /// Chooses 1 when bit 0x4 is set and UnknownValue when it is clear, then assigns through
        /// the property.
        /// </summary>
        public void ResetPulseInSource()
        {
            if ( (this.FtPulseInMap & 0x4) <= 0 )
            {
                this.PulseInSource = (PulseInSource)UnknownValue;
            }
            else
            {
                this.PulseInSource = (PulseInSource)1;
            }
        }

        /// <summary>
        /// Returns true when PulseInSource differs from the value ResetPulseInSource would choose
        /// for the same bitmap.
        /// </summary>
        public bool ShouldSerializePulseInSource()
        {
            if ((this.FtPulseInMap & 0x4) <= 0)
            {
                if (this.PulseInSource != (PulseInSource)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.PulseInSource != (PulseInSource)1)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion



        //Pulse Output Mode
        #region Pulse Output Mode
        [Category("Pulse Out"),
        Description("Sets the command pulse output mode for this axis.")]
        public PulseOutMode PulseOutMode
        {
            // Unlike the pulse-input settings, availability here is the whole FtPulseOutMap being
            // greater than zero, not a single bit, so any non-zero map enables reading
            // CFG_AxPulseOutMode.
            get
            {
                if (this.FtPulseOutMap > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseOutMode, ref this.m_PulseOutMode, ref length);
                    }

                    return ((PulseOutMode)this.m_PulseOutMode);
                }
                else
                {
                    //return the invalid value
                    return (PulseOutMode)UnknownValue;
                }
            }
            // Stores the enum as uint in m_PulseOutMode before the handle check, as the other enum
            // setters do.
            set
            {
                this.m_PulseOutMode = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;

                    // Returns before the driver call and before designValue is touched when the
                    // value is the UnknownValue marker.
                    if (this.m_PulseOutMode == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxPulseOutMode, ref this.m_PulseOutMode, length);

                    if (this.result == 0)
                    {
                        this.designValue.PulseOutMode = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set PulseOutMode=" + this.m_PulseOutMode.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.PulseOutMode = value;
                }
            }
        }
		
        /// <summary>
        /// The default depends on MotionDevice.DeviceType. The strings "PCI1220" and "PCI1240"
        /// select 32, and any other string selects 16. The == comparison is ordinal and
        /// case-sensitive, so "PCI1240" gives 32 but "pci1240" gives 16.
        /// </summary>
        public void ResetPulseOutMode()
        {
            if (this.FtPulseOutMap <= 0)
            {
                this.PulseOutMode = (PulseOutMode)UnknownValue;
            }
            else
            {
                if (MotionDevice.DeviceType == "PCI1220" || MotionDevice.DeviceType == "PCI1240")
                {
                    this.PulseOutMode = (PulseOutMode)32;
                }
                else
                {
                    this.PulseOutMode = (PulseOutMode)16;
                }
            }
        }

        /// <summary>
        /// Repeats the device-type test from ResetPulseOutMode. Both methods must name the same
        /// device strings and defaults, or the designer will treat the reset value as a change.
        /// </summary>
        public bool ShouldSerializePulseOutMode()
        {
            if (this.FtPulseOutMap <= 0)
            {
                if (this.PulseOutMode != (PulseOutMode)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (MotionDevice.DeviceType == "PCI1220" || MotionDevice.DeviceType == "PCI1240")
                {
                    if (this.PulseOutMode != (PulseOutMode)32)
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.PulseOutMode != (PulseOutMode)16)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        #endregion


		//Alarm
        #region Alarm
        [Category("Alarm"),
        Description("Sets the reacting mode for alarm signal.")]
        public AlarmReact AlarmReact
        {
            // Alarm features are separate bits of FtAlarmMap: 0x1 enable, 0x2 logic, 0x4 react and
            // 0x8 communication-error enable. Here bit 0x4 gates reading CFG_AxAlmReact.
            get
            {
                if ((this.FtAlarmMap & 0x4) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmReact, ref this.m_AlarmReact, ref length);
                    }

                    return ((AlarmReact)this.m_AlarmReact);
                }
                else
                {
                    //return the invalid value
                    return (AlarmReact)UnknownValue;
                }
            }
            // Stores into m_AlarmReact, skips the driver for UnknownValue, and updates
            // designValue.AlarmReact only on status 0 or when no handle is open.
            set
            {
                this.m_AlarmReact = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;
                    if (this.m_AlarmReact == UnknownValue)
                        return;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmReact, ref this.m_AlarmReact, length);

                    if (this.result == 0)
                    {
                        this.designValue.AlarmReact = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set AlarmReact=" + this.m_AlarmReact.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.AlarmReact = value;
                }
            }
        }

        /// <summary>
        /// The default reaction is 1 when bit 0x4 is set, otherwise UnknownValue.
        /// </summary>
        public void ResetAlarmReact()
        {
            if ( (this.FtAlarmMap & 0x4) <= 0 )
            {
                this.AlarmReact = (AlarmReact)UnknownValue;
            }
            else
            {
                this.AlarmReact = (AlarmReact)1;
            }
        }

        /// <summary>
        /// Compares against the same bit-dependent default that ResetAlarmReact assigns.
        /// </summary>
        public bool ShouldSerializeAlarmReact()
        {
            if ((this.FtAlarmMap & 0x4) <= 0)
            {
                if (this.AlarmReact != (AlarmReact)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.AlarmReact != (AlarmReact)1)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Availability is bit 0x2 of FtAlarmMap; the reset default is 0.
        /// </summary>
        [Category("Alarm"),
        Description("Sets the active logic for alarm signal")]
        public AlarmLogic AlarmLogic
        {
            // Returns UnknownValue when bit 0x2 is clear; otherwise reads CFG_AxAlmLogic into
            // m_AlarmLogic if a handle is open.
            get
            {
                if ((this.FtAlarmMap & 0x2) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmLogic, ref this.m_AlarmLogic, ref length);
                    }

                    return ((AlarmLogic)this.m_AlarmLogic);
                }
                else
                {
                    //return the invalid value
                    return (AlarmLogic)UnknownValue;
                }
            }
            // Same store, marker check and status handling as AlarmReact, using CFG_AxAlmLogic.
            set
            {
                this.m_AlarmLogic = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;
                    if (this.m_AlarmLogic == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmLogic, ref this.m_AlarmLogic, length);

                    if (this.result == 0)
                    {
                        this.designValue.AlarmLogic = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set AlarmLogic=" + this.m_AlarmLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.AlarmLogic = value;
                }
            }
        }

        /// <summary>
        /// Assigns 0 or UnknownValue through the property depending on bit 0x2.
        /// </summary>
        public void ResetAlarmLogic()
        {
            if ( (this.FtAlarmMap & 0x2) <= 0 )
            {
                this.AlarmLogic = (AlarmLogic)UnknownValue;
            }
            else
            {
                this.AlarmLogic = (AlarmLogic)0;
            }
        }

        /// <summary>
        /// True only when AlarmLogic differs from the default ResetAlarmLogic would choose.
        /// </summary>
        public bool ShouldSerializeAlarmLogic()
        {
            if ((this.FtAlarmMap & 0x2) <= 0)
            {
                if (this.AlarmLogic != (AlarmLogic)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.AlarmLogic != (AlarmLogic)0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Availability is bit 0x1 of FtAlarmMap; the reset default is 0.
        /// </summary>
        [Category("Alarm"),
        Description("Enables/Disables motion Alarm function for this axis. Alarm is a signal generated by motor drive when motor drive is in alarm status.")]
        public AlarmEnable AlarmEnable
        {
            // Reads CFG_AxAlmEnable into m_AlarmEnable when bit 0x1 is set and a handle is open.
            get
            {
                if ((this.FtAlarmMap & 0x1) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmEnable, ref this.m_AlarmEnable, ref length);
                    }

                    return ((AlarmEnable)this.m_AlarmEnable);
                }
                else
                {
                    //return the invalid value
                    return (AlarmEnable)UnknownValue;
                }
            }
            // A value rejected by the driver stays in m_AlarmEnable, but designValue.AlarmEnable
            // keeps the last accepted one.
            set
            {
                this.m_AlarmEnable = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;
                    if (this.m_AlarmEnable == UnknownValue)
                        return;

                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmEnable, ref this.m_AlarmEnable, length);

                    if (this.result == 0)
                    {
                        this.designValue.AlarmEnable = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set AlarmEnable=" + this.m_AlarmEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.AlarmEnable = value;
                }
            }
        }

        /// <summary>
        /// Assigns 0 when bit 0x1 is set, otherwise UnknownValue, through the property.
        /// </summary>
        public void ResetAlarmEnable()
        {
            if ( (this.FtAlarmMap & 0x1) <= 0 )
            {
                this.AlarmEnable = (AlarmEnable)UnknownValue;
            }
            else
            {
                this.AlarmEnable = (AlarmEnable)0;
            }
        }

        /// <summary>
        /// Mirrors ResetAlarmEnable's choice of default for the same bit.
        /// </summary>
        public bool ShouldSerializeAlarmEnable()
        {
            if ((this.FtAlarmMap & 0x1) <= 0)
            {
                if (this.AlarmEnable != (AlarmEnable)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.AlarmEnable != (AlarmEnable)0)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Reuses the AlarmEnable enum type but has its own bit (0x8), backing field, driver
        /// property ID CFG_AxAlmCommErrorEnable and designValue member, so it is independent of
        /// AlarmEnable.
        /// </summary>
        [Category("Alarm"),
        Description("Enables/Disables motion Alarm function for this axis. Alarm is a signal generated when communication error.")]
        public AlarmEnable AlarmCommErrorEnable
        {
            // Returns UnknownValue when bit 0x8 is clear, regardless of the handle.
            get
            {
                if ((this.FtAlarmMap & 0x8) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint length = 4;
                        Advantech.Motion.Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmCommErrorEnable, ref this.m_AlarmCommErrorEnable, ref length);
                    }

                    return ((AlarmEnable)this.m_AlarmCommErrorEnable);
                }
                else
                {
                    //return the invalid value
                    return (AlarmEnable)UnknownValue;
                }
            }
            // Same flow as AlarmEnable, writing CFG_AxAlmCommErrorEnable and recording success in
            // designValue.AlarmCommErrorEnable.
            set
            {
                this.m_AlarmCommErrorEnable = (uint)value;

                if (this.Handle != IntPtr.Zero)
                {
                    uint length = 4;
                    // UnknownValue with an open handle leaves both the driver and designValue
                    // unchanged.
                    if (this.m_AlarmCommErrorEnable == UnknownValue)
                        return;
                    this.result = Advantech.Motion.Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxAlmCommErrorEnable, ref this.m_AlarmCommErrorEnable, length);

                    if (this.result == 0)
                    {
                        this.designValue.AlarmCommErrorEnable = value;
                    }
                    else if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set AlarmCommErrorEnable=" + this.m_AlarmCommErrorEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((int)this.result, 0x10) + "]:" + ((ErrorCode)this.result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    this.designValue.AlarmCommErrorEnable = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 0 when bit 0x8 is set, otherwise to UnknownValue.
        /// </summary>
        public void ResetAlarmCommErrorEnable()
        {
            if ( (this.FtAlarmMap & 0x8) <= 0 )
            {
                this.AlarmCommErrorEnable = (AlarmEnable)UnknownValue;
            }
            else
            {
                this.AlarmCommErrorEnable = (AlarmEnable)0;
            }
        }

        /// <summary>
        /// Compares against the same bit-0x8 default that ResetAlarmCommErrorEnable assigns.
        /// </summary>
        public bool ShouldSerializeAlarmCommErrorEnable()
        {
            if ((this.FtAlarmMap & 0x8) <= 0)
            {
                if (this.AlarmCommErrorEnable != (AlarmEnable)UnknownValue)
                {
                    return true;
                }
            }
            else
            {
                if (this.AlarmCommErrorEnable != (AlarmEnable)0)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
	}
}
