/*
 * Exposes the axis's hardware-limit (HLMT) and software-limit (SLMT) settings as designer-visible
 * properties that read and write the motion driver through Motion.mAcm_GetProperty and
 * Motion.mAcm_SetProperty. Each property first checks a bit in a feature map (FtHELMap, FtSwMelMap
 * or FtSwPelMap). While Handle is zero it works only on its backing field and designValue; once
 * Handle is open, reads refresh the backing field from the device and writes go to the device,
 * with designValue updated only when the driver reports SUCCESS. The Reset and ShouldSerialize
 * pairs give the Windows Forms designer a default that depends on the feature map, and the
 * double-valued properties use a fixed DefaultValue attribute instead. Setting ElLogic re-reads
 * PelLogic and MelLogic, and setting either of those re-reads ElLogic, so the cached fields follow
 * the device after a combined or per-direction write.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
	using Advantech.Motion;

	public partial class Axis : System.ComponentModel.Component
	{
	    #region Properties
	    /// <summary>
	    /// Gets or sets the acitve logic for hardware limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Sets the active logic for hardware limit signal.")]
	    public HLmtLogic ElLogic
	    {
	        // Bit 2 of FtHELMap decides support; with it set, an open handle reads the device into
	        // m_ElLogic and a closed one returns whatever m_ElLogic last held.
	        get
	        {
		        // Byte size of the uint buffer passed to the driver; it is passed by ref, so the
		        // call may rewrite it.
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 2))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                // The driver's return code is not kept here; the getter returns the
		                // content of m_ElLogic after the call.
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitEimit, ref this.m_ElLogic, ref d);
		                return (HLmtLogic)m_ElLogic;
		            }
		            // Without a handle, this is the last value the setter stored, including values
		            // set at design time.
		            return (HLmtLogic)this.m_ElLogic;
		        }
		        else
		        {
		            // Unsupported hardware always reports NOT_SUPPORT, whatever m_ElLogic holds.
		            return HLmtLogic.NOT_SUPPORT;
		        }
	        }
	        // The setter never checks the feature bit itself; an unsupported axis is handled by
	        // the UnknownValue check or by the driver returning ERR_FunctionNotSupport.
	        set
	        {
		        // The field is assigned before any check, so after an early return or a failed
		        // write it still holds the requested value, and a later closed-handle read returns
		        // it.
		        this.m_ElLogic = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            // UnknownValue is stored in the field but never sent to the driver, and
		            // designValue is left unchanged.
		            if (m_ElLogic == UnknownValue)
		                return;

		            // The outcome goes into the shared result field, which the message below
		            // formats.
		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitEimit, ref this.m_ElLogic, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                // designValue is updated only after the driver accepts the write, so it
		                // tracks the last value the device took.
		                this.designValue.ElLogic = value;

			            // d is reset to 4 because the previous call received it by ref; the two
			            // reads refresh m_PelLogic and m_MelLogic so they match what the device
			            // holds after the combined logic changed.
			            d = 4;
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardPositiveLimitLogic, ref this.m_PelLogic, ref d);
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardNegativeLimitLogic, ref this.m_MelLogic, ref d);
		            }
		            else
		            {
		                // ERR_NoDefine and ERR_FunctionNotSupport fail silently; any other code
		                // opens a modal dialog with the code in hex and its ErrorCode name, e.g. a
		                // result of 26 prints "0x1a", and a code with no ErrorCode member prints
		                // its number as the name.
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set ElLogic=" + m_ElLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
			    }
		        else
		        {
		            // With no handle the value goes only to designValue and the backing field;
		            // nothing reaches the driver until later.
		            this.designValue.ElLogic = value;
                }
	        }
	    }
	    /// <summary>
	    /// Found by name by the designer; the reset value is 0 when bit 2 is set and NOT_SUPPORT
	    /// otherwise, matching what the getter reports on unsupported hardware.
	    /// </summary>
	    public void ResetElLogic()
	    {
		    if (0 < (FtHELMap & 2))
		    {
		        ElLogic = (HLmtLogic)0;
		    }
		    else //none
		    {
		        ElLogic = HLmtLogic.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Compares the getter's result to the same default ResetElLogic applies; with an open
	    /// handle this comparison triggers a device read.
	    /// </summary>
	    public bool ShouldSerializeElLogic()
	    {
		    if (0 < (FtHELMap & 2))
		    {
		        return (ElLogic != (HLmtLogic)0);
		    }
		    else //none
		    {
		        return (ElLogic != HLmtLogic.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the acitve logic for hardware plus limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Sets the active logic for hardware positive limit signal.")]
	    public HLmtLogic PelLogic
	    {
	        // Same pattern as ElLogic, gated on bit 0x10 of FtHELMap and reading the
	        // positive-limit logic parameter.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 0x10))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardPositiveLimitLogic, ref this.m_PelLogic, ref d);
		                return (HLmtLogic)m_PelLogic;
		            }
		            // Closed handle: returns the cached field the setter or the designer last
		            // wrote.
		            return (HLmtLogic)this.m_PelLogic;
		        }
		        else
		        {
                    return HLmtLogic.NOT_SUPPORT;
		        }
	        }
	        // Writes go to the positive-limit parameter; on success only ElLogic's field is
	        // refreshed, since the combined logic may change when one direction does.
	        set
	        {
		        this.m_PelLogic = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
                    UInt32 d = 4;
		            // UnknownValue is kept in m_PelLogic but not sent, so the device and
		            // designValue keep their previous setting.
		            if (m_PelLogic == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardPositiveLimitLogic, ref this.m_PelLogic, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.PelLogic = value;

		                // d is reset to 4 before the refresh read because the earlier set did not
		                // use it by ref, but a fresh size keeps the read independent of earlier
		                // calls.
		                d = 4;
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitEimit, ref this.m_ElLogic, ref d);
		            }
		            else
		            {
		                // Same silent-failure rule as the other setters: only codes other than
		                // ERR_NoDefine and ERR_FunctionNotSupport show a dialog.
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set PelLogic=" + m_PelLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
		            this.designValue.PelLogic = value;
		        }
            }
	    }
	    /// <summary>
	    /// Default is 0 with bit 0x10 set, otherwise NOT_SUPPORT; assigning goes through the
	    /// setter, so with an open handle it also writes the device.
	    /// </summary>
	    public void ResetPelLogic()
	    {
		    if (0 < (FtHELMap & 0x10))
		    {
		        PelLogic = (HLmtLogic)0;
		    }
		    else //none
		    {
		        PelLogic = HLmtLogic.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Returns true only when the current value differs from the default ResetPelLogic would
	    /// apply.
	    /// </summary>
	    public bool ShouldSerializePelLogic()
	    {
		    if (0 < (FtHELMap & 0x10))
		    {
		        return (PelLogic != (HLmtLogic)0);
		    }
		    else //none
		    {
		        return (PelLogic != HLmtLogic.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the acitve logic for hardware minus limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Sets the active logic for hardware negative limit signal.")]
	    public HLmtLogic MelLogic
	    {
	        // Gated on bit 0x20 of FtHELMap; reads the negative-limit logic parameter into
	        // m_MelLogic when a handle is open.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 0x20))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardNegativeLimitLogic, ref this.m_MelLogic, ref d);
		                return (HLmtLogic)m_MelLogic;
		            }
		            return (HLmtLogic)this.m_MelLogic;
		        }
		        else
		        {
                    return HLmtLogic.NOT_SUPPORT;
                }
	        }
	        // Mirrors the PelLogic setter for the negative side, including the refresh of
	        // m_ElLogic after a successful write.
	        set
	        {
		        this.m_MelLogic = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_MelLogic == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardNegativeLimitLogic, ref this.m_MelLogic, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.MelLogic = value;

		                d = 4;
		                // Refreshes m_ElLogic so the combined value cached here follows the device
		                // after the negative-side change.
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitEimit, ref this.m_ElLogic, ref d);
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set MelLogic=" + m_MelLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
			    }
		        else
		        {
		            this.designValue.MelLogic = value;
                }
	        }
	    }
	    /// <summary>
	    /// Default is 0 when bit 0x20 is set and NOT_SUPPORT otherwise.
	    /// </summary>
	    public void ResetMelLogic()
	    {
		    if (0 < (FtHELMap & 0x20))
		    {
		        MelLogic = (HLmtLogic)0;
		    }
		    else //none
		    {
		        MelLogic = HLmtLogic.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Serialized only when the current value differs from the default chosen by the same bit
	    /// test.
	    /// </summary>
	    public bool ShouldSerializeMelLogic()
	    {
		    if (0 < (FtHELMap & 0x20))
		    {
		        return (MelLogic != (HLmtLogic)0);
		    }
		    else //none
		    {
		        return (MelLogic != HLmtLogic.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the reacting mode for hardware limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Sets the reacting mode for hardware limit signal.")]
	    public HLmtReact ElReact
	    {
	        // Gated on bit 4 of FtHELMap; reads the hardware-limit action parameter into m_ElReact
	        // when a handle is open.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 4))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitAction, ref this.m_ElReact, ref d);
		                return (HLmtReact)m_ElReact;
		            }
		            return (HLmtReact)this.m_ElReact;
		        }
		        else
		        {
                    return HLmtReact.NOT_SUPPORT;
                }
	        }
	        // Unlike the logic setters, a successful write here triggers no re-read of other
	        // fields.
	        set
	        {
                this.m_ElReact = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            // UnknownValue is stored locally but never written to the device.
		            if (m_ElReact == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitAction, ref this.m_ElReact, d);

		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.ElReact = value;
		            }
		            else
		            {
			            // Failure reporting follows the same rule: codes other than ERR_NoDefine
			            // and ERR_FunctionNotSupport raise an error dialog.
			            if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set ElReact=" + m_ElReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) +"]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
			    }
		        else
		        {
		            this.designValue.ElReact = value;
                }
	         }
	    }
	    /// <summary>
	    /// Default is 0 when bit 0x04 is set and NOT_SUPPORT otherwise; applied through the setter.
	    /// </summary>
	    public void ResetElReact()
	    {
		    if (0 < (FtHELMap & 0x04))
		    {
		        ElReact = (HLmtReact)0;
		    }
		    else //none
		    {
		        ElReact = HLmtReact.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Designer serializes ElReact only when it differs from the default that ResetElReact
	    /// would assign.
	    /// </summary>
	    public bool ShouldSerializeElReact()
	    {
		    if (0 < (FtHELMap & 0x04))
		    {
		        return (ElReact != (HLmtReact)0);
		    }
		    else //none
		    {
		        return (ElReact != HLmtReact.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets whether to enable limt tolerance for plus hardware limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Enables/Disables the hardware plus limit tolerance function for this axis.")]
	    public HLmtToleranceEnable PelToleranceEnable
	    {
	        // Bit 0x08 of FtHELMap gates this property, MelToleranceEnable and both tolerance
	        // values alike, so one bit turns all four on or off.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 0x08))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                // Reads the enable parameter into m_PelToleranceEnable; the enum cast
		                // keeps the raw number even if it matches no HLmtToleranceEnable member.
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisEnableHardwareLimit, ref this.m_PelToleranceEnable, ref d);
		                return (HLmtToleranceEnable)m_PelToleranceEnable;
		            }
		            return (HLmtToleranceEnable)this.m_PelToleranceEnable;
		        }
		        else
		        {
                    return HLmtToleranceEnable.NOT_SUPPORT; 
                }
	        }
	        // Same store-then-write sequence as the other enum setters, with UnknownValue skipped
	        // and designValue updated only on SUCCESS.
	        set
	        {
		        this.m_PelToleranceEnable = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_PelToleranceEnable == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisEnableHardwareLimit, ref this.m_PelToleranceEnable, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.PelToleranceEnable = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set PelToleranceEnable=" + m_PelToleranceEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
		            this.designValue.PelToleranceEnable = value;
		        }
	        }
	    }
	    /// <summary>
	    /// Default is 0 when bit 0x08 is set and NOT_SUPPORT otherwise.
	    /// </summary>
	    public void ResetPelToleranceEnable()
	    {
            if (0 < (FtHELMap & 0x08))
            {
                PelToleranceEnable = (HLmtToleranceEnable)0;
            }
            else //none
            {
                PelToleranceEnable = HLmtToleranceEnable.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Serialized only when the value differs from the default chosen by bit 0x08.
	    /// </summary>
	    public bool ShouldSerializePelToleranceEnable()
	    {
		    if (0 < (FtHELMap & 0x08))
		    {
		        return (PelToleranceEnable != (HLmtToleranceEnable)0);
		    }
		    else //none
		    {
		        return (PelToleranceEnable != HLmtToleranceEnable.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the tolerance value for the plus hardware limit signal.
	    /// </summary>
	    
	    [Category("HLMT"), Description("Sets the tolerance value for plus hardware software limit.")
	    , DefaultValue(typeof(double), "5000")]
	    public double PelToleranceValue
	    {
	        // Double-valued, so it has no NOT_SUPPORT value; when bit 0x08 is clear it reports
	        // 5000 instead.
	        get
	        {
		        if (0 < (FtHELMap & 0x08))
		        {
                    // Eight bytes for the double buffer, unlike the 4 used by the enum properties.
                    UInt32 d = 8;
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitTolerance, ref this.m_PelToleranceValue, ref d);
		                return this.m_PelToleranceValue;
		            }
		            return this.m_PelToleranceValue;
		        }
		        else
		        {
		            // Overwrites the field with 5000, the same value as the DefaultValue
		            // attribute, so on unsupported hardware the designer sees the default and
		            // writes nothing.
		            this.m_PelToleranceValue = 5000;
		            return this.m_PelToleranceValue;
		        }
	        }
	        // The support bit is checked only when a handle is open; a closed handle accepts any
	        // value into designValue.
	        set 
	        {
		        this.m_PelToleranceValue = value;
		        if (Handle != IntPtr.Zero)
		        {
                    // Stands in for the UnknownValue check the enum setters use; with the bit
                    // clear the value stays in the field only, and the getter then replaces it
                    // with 5000.
                    if(0 >= (FtHELMap & 0x08))
                        return;

                    UInt32 d = 8;
		            // Sends the double by ref with size 8; designValue changes only on SUCCESS.
		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardwareLimitTolerance, ref this.m_PelToleranceValue, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.PelToleranceValue = value;
		            }
		            else
		            {
		                // A rejected value is shown in decimal via double.ToString next to the hex
		                // error code.
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set PelToleranceValue=" + m_PelToleranceValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
			        this.designValue.PelToleranceValue  = value;
		        }
	        }
	    }


	    /// <summary>
	    /// Gets or sets whether to enable limt tolerance for minus hardware limit signal.
	    /// </summary>
	    [Category("HLMT"), Description("Enables/Disables the minus hardware limit tolerance function for this axis.")]
	    public HLmtToleranceEnable MelToleranceEnable
	    {
	        // Uses the same bit 0x08 as PelToleranceEnable but reads the negative-side enable
	        // parameter into m_MelToleranceEnable.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtHELMap & 0x08))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisEnableHardNegativeLimit, ref this.m_MelToleranceEnable, ref d);
		                return (HLmtToleranceEnable)m_MelToleranceEnable;
		            }
		            return (HLmtToleranceEnable)this.m_MelToleranceEnable;
		        }
		        else
		        {
                    return HLmtToleranceEnable.NOT_SUPPORT;
                }
	        }
	        // Same store-then-write sequence; UnknownValue is cached but never sent.
	        set
	        {
		        this.m_MelToleranceEnable = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_MelToleranceEnable == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisEnableHardNegativeLimit, ref this.m_MelToleranceEnable, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.MelToleranceEnable = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set MelToleranceEnable=" + m_MelToleranceEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
		            this.designValue.MelToleranceEnable = value;
		        }
	        }
	    }
	    /// <summary>
	    /// Default is 0 when bit 0x08 is set and NOT_SUPPORT otherwise.
	    /// </summary>
	    public void ResetMelToleranceEnable()
	    {
            if (0 < (FtHELMap & 0x08))
            {
                MelToleranceEnable = (HLmtToleranceEnable)0;
            }
            else //none
            {
                MelToleranceEnable = HLmtToleranceEnable.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Serialized only when it differs from the default chosen by bit 0x08.
	    /// </summary>
	    public bool ShouldSerializeMelToleranceEnable()
	    {
		    if (0 < (FtHELMap & 0x08))
		    {
		        return (MelToleranceEnable != (HLmtToleranceEnable)0);
		    }
		    else //none
		    {
		        return (MelToleranceEnable != HLmtToleranceEnable.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the tolerance value for the minus hardware limit signal.
	    /// </summary>
	    
	    [Category("HLMT"), Description("Sets the tolerance value for minus hardware software limit.")
	    , DefaultValue(typeof(double), "5000")]
	    public double MelToleranceValue
	    {
	        // Negative-side twin of PelToleranceValue: device read when supported and open, cached
	        // field when closed, 5000 when unsupported.
	        get
	        {
                if (0 < (FtHELMap & 0x08))
		        {
                    UInt32 d = 8;
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisHardNegativeLimitTolerance, ref this.m_MelToleranceValue, ref d);
		                return this.m_MelToleranceValue;
		            }
		            return this.m_MelToleranceValue;
		        }
		        else
		        {
		            // Resetting the field to 5000 keeps the getter equal to the DefaultValue
		            // attribute, so unsupported axes do not serialize a tolerance.
		            this.m_MelToleranceValue = 5000;
		            return this.m_MelToleranceValue;
		        }
	        }
	        // As with PelToleranceValue, the support bit matters only when a handle is open.
	        set
	        {
		        this.m_MelToleranceValue = value;
		        if (Handle != IntPtr.Zero)
		        {
                    // With bit 0x08 clear the value is kept in the field only; nothing goes to the
                    // device or to designValue.
                    if (0 >= (FtHELMap & 0x08))
                        return;

			        UInt32 d = 8;
		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisHardNegativeLimitTolerance, ref this.m_MelToleranceValue, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.MelToleranceValue = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set MelToleranceValue=" + m_MelToleranceValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
			    }
		        else
		        {
			        this.designValue.MelToleranceValue  = value;
		        }
	        }
	    }


	    /// <summary>
	    /// Gets or sets whether to enable software limit for minus limit signal.
	    /// </summary>
	    [Category("SLMT"), Description("Enables/Disables the minus software limit for this axis.")]
	    public SwLmtEnable SwMelEnable
	    {
	        // Gated on bit 1 of FtSwMelMap, a separate map from the hardware-limit properties;
	        // reads the negative software-limit enable into m_SwMelEnable.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtSwMelMap & 1))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisEnableSoftwareNegativeLimit, ref this.m_SwMelEnable, ref d);
		                return (SwLmtEnable)m_SwMelEnable;
		            }
		            return (SwLmtEnable)this.m_SwMelEnable;
		        }
		        else
		        {
                    return SwLmtEnable.NOT_SUPPORT;
                }
	        }
	        // Same store-then-write sequence; designValue is updated only on SUCCESS or while no
	        // handle is open.
	        set
	        {
		        this.m_SwMelEnable = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_SwMelEnable == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisEnableSoftwareNegativeLimit, ref this.m_SwMelEnable, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.SwMelEnable = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwMelEnable=" + m_SwMelEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
                }
                else
                {
		            this.designValue.SwMelEnable   = value;
		        }
	        }
	    }
	    /// <summary>
	    /// Default is 0 when bit 1 of FtSwMelMap is set and NOT_SUPPORT otherwise.
	    /// </summary>
	    public void ResetSwMelEnable()
	    {
            if (0 < (FtSwMelMap & 1))
            {
                SwMelEnable = (SwLmtEnable)0;
            }
            else //none
            {
                SwMelEnable = SwLmtEnable.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Serialized only when it differs from the default chosen by bit 1.
	    /// </summary>
	    public bool ShouldSerializeSwMelEnable()
	    {
		    if (0 < (FtSwMelMap & 1))
		    {
		        return (SwMelEnable != (SwLmtEnable)0);
		    }
		    else //none
		    {
		        return (SwMelEnable != SwLmtEnable.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the reacting mode for minus software limit.
	    /// </summary>
	    [Category("SLMT"), Description("Sets the reacting mode for minus software limit.")]
	    public SwLmtReact SwMelReact
	    {
	        // Gated on bit 2 of FtSwMelMap; reads the negative software-limit action into
	        // m_SwMelReact.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtSwMelMap & 2))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisSoftwareNegativeLimitAction, ref this.m_SwMelReact, ref d);
		                return (SwLmtReact)m_SwMelReact;
		            }
			        return (SwLmtReact)this.m_SwMelReact;
		        }
		        else
		        {
                    return SwLmtReact.NOT_SUPPORT;
                }
	        }
	        // UnknownValue is cached without a device write; other values follow the usual
	        // SUCCESS/dialog path.
	        set
	        {
		        this.m_SwMelReact = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_SwMelReact == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisSoftwareNegativeLimitAction, ref this.m_SwMelReact, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.SwMelReact = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwMelReact=" + m_SwMelReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
			        this.designValue.SwMelReact = value;
		        }
	        }
	    }
	    /// <summary>
	    /// The default here is 1, not the 0 used by the enable and logic properties, so Reset and
	    /// ShouldSerialize must keep using the same constant.
	    /// </summary>
	    public void ResetSwMelReact()
	    {
            if (0 < (FtSwMelMap & 2))
            {
                SwMelReact = (SwLmtReact)1;
            }
            else //none
            {
                SwMelReact = SwLmtReact.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Compares with 1 to match ResetSwMelReact; changing one default without the other makes
	    /// the designer serialize or reset the wrong value.
	    /// </summary>
	    public bool ShouldSerializeSwMelReact()
	    {
		    if (0 < (FtSwMelMap & 2))
		    {
		        return (SwMelReact != (SwLmtReact)1);
		    }
		    else //none
		    {
		        return (SwMelReact != SwLmtReact.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the minus software limit value.
	    /// </summary>
	    [Category("SLMT"), Description("Sets the value for minus software limit.")
	    , DefaultValue(typeof(double), "-10000000")]
	    public double SwMelValue
	    {
	        // Gated on bit 4 of FtSwMelMap; reports -10000000 when unsupported, matching its
	        // DefaultValue attribute.
	        get
	        {
		        if (0 < (FtSwMelMap & 4))
		        {
                    // Eight bytes for the double limit value.
                    UInt32 d = 8;
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisSoftwareNegativeLimit, ref this.m_SwMelValue, ref d);
		                return this.m_SwMelValue;
		            }
		            return this.m_SwMelValue;
		        }
		        else
		        {
		            // Forcing -10000000 keeps the unsupported case equal to the declared default,
		            // so nothing is serialized.
		            this.m_SwMelValue = -10000000;
		            return this.m_SwMelValue;
		        }
	        }
	        // Support is checked only with an open handle; a closed handle stores any value in
	        // designValue.
	        set
	        {
		        this.m_SwMelValue = value;
		        if (Handle != IntPtr.Zero)
		        {
                    // With bit 4 clear the value stays in the field only, and the getter then
                    // replaces it with -10000000.
                    if (0 >= (FtSwMelMap & 4))
                        return;

                    UInt32 d = 8;
		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisSoftwareNegativeLimit, ref this.m_SwMelValue, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
			            this.designValue.SwMelValue = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwMelValue=" + m_SwMelValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
			        this.designValue.SwMelValue = value;
		        }
	        }
	    }


	    /// <summary>
	    /// Gets or sets whether to enable software limit for positive limit signal.
	    /// </summary>
	    [Category("SLMT"), Description("Enables/Disables the plus software limit for this axis.")]
	    public SwLmtEnable SwPelEnable
	    {
	        // Gated on bit 1 of FtSwPelMap; reads the positive software-limit enable into
	        // m_SwPelEnable.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtSwPelMap & 1))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisEnableSoftwarePositiveLimit, ref this.m_SwPelEnable, ref d);
		                return (SwLmtEnable)m_SwPelEnable;
		            }
		            return (SwLmtEnable)this.m_SwPelEnable;
		        }
		        else
		        {
                    return SwLmtEnable.NOT_SUPPORT;
                }
	        }
	        // Same store-then-write sequence as SwMelEnable on the positive side.
	        set
	        {
		        this.m_SwPelEnable = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_SwPelEnable == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisEnableSoftwarePositiveLimit, ref this.m_SwPelEnable, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
		                this.designValue.SwPelEnable = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwPelEnable=" + m_SwPelEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
                }
                else
                {
			        this.designValue.SwPelEnable   = value;
                }
	        }
	    }
	    /// <summary>
	    /// Default is 0 when bit 1 of FtSwPelMap is set and NOT_SUPPORT otherwise.
	    /// </summary>
	    public void ResetSwPelEnable()
	    {
		    if (0 < (FtSwPelMap & 1))
		    {
		        SwPelEnable = (SwLmtEnable)0;
		    }
		    else //none
		    {
		        SwPelEnable = SwLmtEnable.NOT_SUPPORT;
		    }
	    }
	    /// <summary>
	    /// Serialized only when the value differs from that default.
	    /// </summary>
	    public bool ShouldSerializeSwPelEnable()
	    {
		    if (0 < (FtSwPelMap & 1))
		    {
		        return (SwPelEnable != (SwLmtEnable)0);
		    }
		    else //none
		    {
		        return (SwPelEnable != SwLmtEnable.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the reacting mode for plus software limit.
	    /// </summary>
	    [Category("SLMT"), Description("Sets the reacting mode for plus software limit.")]
	    public SwLmtReact SwPelReact
	    {
	        // Gated on bit 2 of FtSwPelMap; reads the positive software-limit action into
	        // m_SwPelReact.
	        get
	        {
		        UInt32 d = 4;
		        if (0 < (FtSwPelMap & 2))
		        {
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisSoftwarePositiveLimitAction, ref this.m_SwPelReact, ref d);
		                return (SwLmtReact)m_SwPelReact;
		            }
		            return (SwLmtReact)this.m_SwPelReact;
		        }
		        else
		        {
                    return SwLmtReact.NOT_SUPPORT;
                }
	        }
	        // UnknownValue is cached only; other values go to the device, with designValue updated
	        // on SUCCESS.
	        set
	        {
		        this.m_SwPelReact = (uint)value;
		        if (Handle != IntPtr.Zero)
		        {
		            UInt32 d = 4;
		            if (m_SwPelReact == UnknownValue)
		                return;

		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisSoftwarePositiveLimitAction, ref this.m_SwPelReact, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
			            this.designValue.SwPelReact = value;
		            }
		            else
		            {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwPelReact=" + m_SwPelReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
			        this.designValue.SwPelReact = value;
		        }
	        }
	    }
	    /// <summary>
	    /// Default is 1, matching SwMelReact and the comparison in ShouldSerializeSwPelReact.
	    /// </summary>
	    public void ResetSwPelReact()
	    {
            if (0 < (FtSwPelMap & 2))
            {
                SwPelReact = (SwLmtReact)1;
            }
            else //none
            {
                SwPelReact = SwLmtReact.NOT_SUPPORT;
            }
	    }
	    /// <summary>
	    /// Must use the same constant 1 as ResetSwPelReact so the designer's idea of the default
	    /// matches what a reset assigns.
	    /// </summary>
	    public bool ShouldSerializeSwPelReact()
	    {
		    if (0 < (FtSwPelMap & 2))
		    {
		        return (SwPelReact != (SwLmtReact)1);
		    }
		    else //none
		    {
		        return (SwPelReact != SwLmtReact.NOT_SUPPORT);
		    }
	    }


	    /// <summary>
	    /// Gets or sets the plus software limit value.
	    /// </summary>
	    
	    [Category("SLMT"), Description("Sets the value for plus software limit.")
	    , DefaultValue(typeof(double), "10000000")]
	    public double SwPelValue
	    {
	        // Gated on bit 4 of FtSwPelMap; reports 10000000 when unsupported, matching its
	        // DefaultValue attribute.
	        get
	        {
		        if (0 < (FtSwPelMap & 4))
		        {
                    UInt32 d = 8;
		            if (Handle != IntPtr.Zero)
		            {
		                Motion.mAcm_GetProperty(this.Handle, (int)ParamID.PT_AxisSoftwarePositiveLimit, ref this.m_SwPelValue, ref d);
		                return this.m_SwPelValue;
		            }
		            return this.m_SwPelValue;
		        }
		        else
		        {
		            // Keeps the unsupported case equal to the declared default of 10000000 so the
		            // designer does not serialize it.
		            this.m_SwPelValue = 10000000;
		            return this.m_SwPelValue;
		        }
	        }
	        // Same flow as SwMelValue: the field is always assigned, the device is written only
	        // when a handle is open and bit 4 is set.
	        set
	        {
		        this.m_SwPelValue = value;
		        if (Handle != IntPtr.Zero)
		        {
                    // Bit 4 clear with an open handle: nothing is sent and designValue is left
                    // unchanged.
                    if (0 >= (FtSwPelMap & 4))
                        return;
                    UInt32 d = 8;
		            this.result = Motion.mAcm_SetProperty(this.Handle, (int)ParamID.PT_AxisSoftwarePositiveLimit, ref this.m_SwPelValue, d);
		            if (this.result == (uint)ErrorCode.SUCCESS)
		            {
			            this.designValue.SwPelValue = value;
		            }
		            else
                    {
		                if (this.result != (uint)ErrorCode.ERR_NoDefine && this.result != (uint)ErrorCode.ERR_FunctionNotSupport)
		                    MessageBox.Show("Set SwPelValue=" + m_SwPelValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
		            }
		        }
		        else
		        {
			        this.designValue.SwPelValue = value;
		        }
	        }
	    }
        #endregion
	}
}
