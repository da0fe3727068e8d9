/*
 * Exposes vibration, external-drive, aux/general output and comparator settings of a motion axis
 * as designer-visible properties that read and write device configuration through
 * Motion.mAcm_GetProperty and Motion.mAcm_SetProperty on Handle. Most properties first test a bit
 * of a feature map (FtVibrationMap, FtExtDriveMap, FtCompareMap, FtGenDOMap), and when that bit is
 * clear they report a fixed default instead of asking the device. Each setter caches the new value
 * in its m_ field. With an open Handle it writes that value to the device and copies it into
 * designValue only on SUCCESS; with a zero Handle it records the value in designValue alone.
 * Paired ResetX and ShouldSerializeX methods give the Windows Forms designer the per-property
 * default to restore and to compare against when deciding whether to serialize.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;

namespace Advantech.MotionComponent
{
    using Advantech.Motion;

    public partial class Axis : System.ComponentModel.Component
    {
        //Vibration properties
        [Category("Vibration"),
        Description("Sets the vibration suppressing timing for this axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."),
        DefaultValue(typeof(UInt32), "0")]
        public uint VibrationForwardTime
        {
            // Reads only when bit 2 of FtVibrationMap is set. For example, FtVibrationMap = 3
            // gives 3 & 2 = 2, so the device is queried. FtVibrationMap = 1 gives 0, so the getter
            // returns 0 without touching m_VibrationForwardTime.
            get
            {
                if ((FtVibrationMap & 2) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        // mSize is the buffer length in bytes handed to the native call; 4 matches
                        // the size of the uint field passed by reference.
                        uint mSize = 4;
                        // The return code is not examined, so the getter returns whatever
                        // m_VibrationForwardTime holds after the call.
                        Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxVibrationForwardTime, ref m_VibrationForwardTime, ref mSize);
                    }
                }
                else//Default
                {
                    return 0;
                }
                // Reached only with the bit set: after a device query when Handle is open, or
                // straight from the cache filled by the setter when Handle is zero.
                return m_VibrationForwardTime;
            }
            set
            {
                // The field is assigned before any check, so the value is kept even when the write
                // below is skipped, and a later get with a zero Handle returns it.
                m_VibrationForwardTime = value;
                if (Handle != IntPtr.Zero)
                {
                    // With an open Handle and bit 2 clear the setter returns here, leaving the
                    // cached field changed but the device and designValue untouched.
                    if ((FtVibrationMap & 2) <= 0)//Set only when Property is existing.
                    {
                        return;
                    }
                    uint mSize = 4;
                    // result is not declared locally; every setter in this part writes the same
                    // member, so after a set it holds the code of that write.
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxVibrationForwardTime, ref m_VibrationForwardTime, mSize);
                    // Only a successful write updates designValue, which keeps designValue in step
                    // with what the device accepted.
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.VibrationForwardTime = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        // ERR_NoDefine and ERR_FunctionNotSupport are passed over silently, with
                        // designValue left unchanged; any other code opens a modal error box. The
                        // code is shown in hex, e.g. a result of 255 renders as 0xff, followed by
                        // the ErrorCode member name, or the plain number if the enum has no such
                        // member.
                        MessageBox.Show(
                            "Set VibrationForwardTime=" + m_VibrationForwardTime.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    // Without a Handle no device call is made and the feature bit is not
                    // consulted, so the designer copy takes any value given.
                    designValue.VibrationForwardTime = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set VibrationForwardTime
        }//End VibrationForwardTime property
        //End Vibration properties

        //ExtDrive properties
        [Category("External Drive"),
        Description("Indicates that axis is controlled by which physical axis's external signal.")]
        public ExtMasterSrc ExtMasterSrc
        {
            // Gated by bit 1 of FtExtDriveMap. With the bit set and an open Handle, an
            // ERR_NoDefine reply maps to NOT_SUPPORT; any other reply, success or not, falls
            // through to casting m_ExtMasterSrc.
            get
            {
                if ((FtExtDriveMap & 1) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxExtMasterSrc, ref m_ExtMasterSrc, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return ExtMasterSrc.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return ExtMasterSrc.NOT_SUPPORT;
                }
                // The ERR_NoDefine mapping applies only on get; the setter treats the same code as
                // a silent failure instead.
                return (ExtMasterSrc)m_ExtMasterSrc;
            }
            set
            {
                // The enum is stored as its uint value because the native property buffer passed
                // by reference is a uint.
                m_ExtMasterSrc = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is never written to the device: the setter returns right after
                    // caching it, so designValue keeps its earlier value.
                    if (m_ExtMasterSrc == ((uint)ExtMasterSrc.NOT_SUPPORT)) return;
                    uint mSize = 4;
                    // MotionIOUnmapped is replaced by EXT_SIGNAL_FROM_AXIS_0 before the write.
                    // value is reassigned so that designValue and the error text carry the
                    // substituted source rather than the requested one.
                    if (m_ExtMasterSrc == MotionIOUnmapped) { m_ExtMasterSrc = (uint)ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0; value = (ExtMasterSrc)m_ExtMasterSrc; }

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxExtMasterSrc, ref m_ExtMasterSrc, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ExtMasterSrc = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        // The message reports m_ExtMasterSrc as a number, after any substitution
                        // above.
                        MessageBox.Show(
                            "Set ExtMasterSrc=" + m_ExtMasterSrc.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    // The designer-only branch stores the value as given, including NOT_SUPPORT or
                    // MotionIOUnmapped, because both special cases are handled only inside the
                    // Handle branch.
                    designValue.ExtMasterSrc = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ExtMasterSrc
        }//End ExtMasterSrc property
        /// <summary>
        /// The Windows Forms designer calls ResetExtMasterSrc for the property's Reset command. The
        /// default depends on bit 1 of FtExtDriveMap: NOT_SUPPORT when clear,
        /// EXT_SIGNAL_FROM_AXIS_0 when set. Assigning through the property runs the setter, so with
        /// an open Handle the NOT_SUPPORT case writes nothing to the device.
        /// </summary>
        public void ResetExtMasterSrc()//for Design mode
        {
            if ((FtExtDriveMap & 1) <= 0)
            {
                ExtMasterSrc = ExtMasterSrc.NOT_SUPPORT;
            }
            else
            {
                ExtMasterSrc = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
            }
        }//End ResetExtMasterSrc
        /// <summary>
        /// Returns true only when the current value differs from the default ResetExtMasterSrc
        /// would pick, so the designer writes the property into generated code just in that case.
        /// Reading ExtMasterSrc here may query the device.
        /// </summary>
        public bool ShouldSerializeExtMasterSrc()
        {
            if ((FtExtDriveMap & 1) <= 0)
            {
                return ExtMasterSrc == ExtMasterSrc.NOT_SUPPORT ? false : true;
            }
            else
            {
                return ExtMasterSrc == ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0 ? false : true;
            }
        }//End ShouldSerializeExtMasterSrc

        /// <summary>
        /// Bit 4 of FtExtDriveMap gates this property. The DefaultValue of 1 matches the getter's
        /// fallback when the bit is clear.
        /// </summary>
        [Category("External Drive"),
        Description("The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000 other values are invalid."),
        DefaultValue(typeof(UInt32), "1")]
        public uint ExtPulseNum
        {
            get
            {
                if ((FtExtDriveMap & 4) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        // The return code is ignored; the field as left by the call is returned.
                        Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxExtPulseNum, ref m_ExtPulseNum, ref mSize);
                    }
                }
                else //Default
                {
                    // The fallback is 1 rather than 0, in line with the lower end of the range in
                    // the description.
                    return 1;
                }
                return m_ExtPulseNum;
            }
            set
            {
                // Cached before the gate, so both the zero-Handle path and the gated return keep
                // the new value in m_ExtPulseNum.
                m_ExtPulseNum = value;
                if (Handle != IntPtr.Zero)
                {
                    if ((FtExtDriveMap & 4) <= 0)//Set only when Property is existing.
                    {
                        return;
                    }
                    uint mSize = 4;
                    // Zero is raised to 1 before the write. Setting 0 with an open Handle sends 1
                    // and, on success, stores 1 in designValue.
                    if (m_ExtPulseNum == 0) { m_ExtPulseNum = 1; value = 1; }

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxExtPulseNum, ref m_ExtPulseNum, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        // designValue receives the possibly raised value, so a requested 0 is
                        // recorded as 1.
                        designValue.ExtPulseNum = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ExtPulseNum=" + m_ExtPulseNum.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    // Without a Handle zero is not raised to 1, and the designer copy stores 0 as
                    // given.
                    designValue.ExtPulseNum = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ExtPulseNum
        }//End ExtPulseNum property
        /// <summary>
        /// Gated by bit 2 of FtExtDriveMap; when the bit is clear the getter reports EXT_SEL_DIS
        /// without a device query.
        /// </summary>
        [Category("External Drive"),
        Description("When Ext.drive is enabled. This property enables driving axis selection by digital input channel.")]
        public ExtSelEnable ExtSelEnable
        {
            get
            {
                if ((FtExtDriveMap & 2) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;

                        // With the bit set and an open Handle, the getter returns right after the
                        // query and ignores its result code. The final return is reached only with
                        // a zero Handle and yields the cached field.
                        Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxExtSelEnable, ref m_ExtSelEnable, ref mSize);
                        return (ExtSelEnable)m_ExtSelEnable;
                    }
                }
                else //Default
                {
                    return ExtSelEnable.EXT_SEL_DIS;
                }
                return (ExtSelEnable)m_ExtSelEnable;
            }
            set
            {
                m_ExtSelEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // Setting EXT_SEL_DIS with an open Handle returns after caching it, so no
                    // write reaches the device and designValue is left as it was. Unlike
                    // ExtPulseNum, the feature bit is not checked before the write.
                    if (m_ExtSelEnable == ((uint)ExtSelEnable.EXT_SEL_DIS)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxExtSelEnable, ref m_ExtSelEnable, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ExtSelEnable = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ExtSelEnable=" + m_ExtSelEnable.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ExtSelEnable = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ExtSelEnable
        }//End ExtSelEnable property
        /// <summary>
        /// Both branches assign EXT_SEL_DIS, so the default is EXT_SEL_DIS whatever FtExtDriveMap
        /// holds. With an open Handle, the setter then returns early as described above.
        /// </summary>
        public void ResetExtSelEnable()//for Design mode
        {
            if ((FtExtDriveMap & 2) <= 0)
            {
                ExtSelEnable = ExtSelEnable.EXT_SEL_DIS;
            }
            else
            {
                ExtSelEnable = ExtSelEnable.EXT_SEL_DIS;
            }
        }//End ResetExtSelEnable
        /// <summary>
        /// Serialized only when the current value is not EXT_SEL_DIS; both branches test the same
        /// default.
        /// </summary>
        public bool ShouldSerializeExtSelEnable()
        {
            if ((FtExtDriveMap & 2) <= 0)
            {
                return ExtSelEnable == ExtSelEnable.EXT_SEL_DIS ? false : true;
            }
            else
            {
                return ExtSelEnable == ExtSelEnable.EXT_SEL_DIS ? false : true;
            }
        }//End ShouldSerializeExtSelEnable
        /// <summary>
        /// Typed as object so the getter can return null, which the property grid shows as an empty
        /// value. Bit 16 of FtExtDriveMap gates it, and a null m_MotionDevice yields null before
        /// the bit is looked at.
        /// </summary>
        [Category("External Drive"),
        Description("The number of output driving pulses when an active edge of input pulse is accept in JOG mode."),
        DefaultValue(typeof(UInt32), "1")]
        public object ExtPresetNum
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return null;
                }
                if ((FtExtDriveMap & 16) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        // The field is filled in place, and returning it through the object-typed
                        // getter boxes it.
                        Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxExtPresetNum, ref m_ExtPresetNum, ref mSize);
                    }
                }
                else //Default
                {
                    return null;
                }
                return m_ExtPresetNum;
            }
            set
            {
                // A null assignment, such as clearing the grid cell, is ignored entirely: neither
                // the field nor designValue changes.
                if (value == null) return;
                // This is an unboxing cast, so value must hold a boxed uint. A boxed int such as 5
                // throws InvalidCastException before anything is cached.
                m_ExtPresetNum = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if ((FtExtDriveMap & 16) <= 0)//Set only when Property is existing.
                    {
                        // With an open Handle and bit 16 clear, the value is cached but neither
                        // written to the device nor copied into designValue.
                        return;
                    }
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxExtPresetNum, ref m_ExtPresetNum, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        // designValue is assigned the value object as passed, not the uint field.
                        designValue.ExtPresetNum = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ExtPresetNum=" + m_ExtPresetNum.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS))
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ExtPresetNum = value;
                }//End if (Handle != IntPtr.Zero) else 
            }//End set ExtPresetNum
        }//End ExtPresetNum property
        //End ExtDrive properties

        //AuxAndGen properties
        [Category("Aux/Gen Output"),
        Description("Enables/Disables axis's Aux-Output in group's AddPathDwell() for this axis.")]
        public AuxOutEnable AuxOutEnable
        {
            // No feature map gates this property. With an open Handle, an ERR_NoDefine reply maps
            // to AUX_OUT_DIS, and other replies fall through to the cached field.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxAuxOutEnable, ref m_AuxOutEnable, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                        return AuxOutEnable.AUX_OUT_DIS;
                }
                return (AuxOutEnable)m_AuxOutEnable;
            }
            set
            {
                m_AuxOutEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    // AUX_OUT_DIS is never written. With an open Handle it is cached and the
                    // setter returns, leaving the device and designValue unchanged.
                    if (m_AuxOutEnable == ((uint)AuxOutEnable.AUX_OUT_DIS)) return;
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxAuxOutEnable, ref m_AuxOutEnable, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.AuxOutEnable = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set AuxOutEnable=" + m_AuxOutEnable.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.AuxOutEnable = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set AuxOutEnable
        }//End AuxOutEnable property
        /// <summary>
        /// The default is AUX_OUT_DIS regardless of hardware. ShouldSerializeAuxOutEnable compares
        /// against the same value, so only an enabled setting reaches generated code.
        /// </summary>
        public void ResetAuxOutEnable()//for Design mode
        {
            AuxOutEnable = AuxOutEnable.AUX_OUT_DIS;
        }//End ResetAuxOutEnable
        public bool ShouldSerializeAuxOutEnable()
        {
            return AuxOutEnable == AuxOutEnable.AUX_OUT_DIS ? false : true;
        }//End ShouldSerializeAuxOutEnable

        [Category("Aux/Gen Output"),
        Description("Sets axis's Aux-Output on time in group's AddPathDwell() for this axis."),
        DefaultValue(typeof(UInt32), "1")]
        public uint AuxOutTime
        {
            // No gate and no fallback apply. With a zero Handle the getter returns the last cached
            // value, and with an open Handle it ignores the query's return code.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxAuxOutTime, ref m_AuxOutTime, ref mSize);
                    return m_AuxOutTime;
                }
                return m_AuxOutTime;
            }
            set
            {
                // Any uint is accepted and sent as is; no value is substituted or filtered before
                // the write.
                m_AuxOutTime = value;
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxAuxOutTime, ref m_AuxOutTime, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.AuxOutTime = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set AuxOutTime=" + m_AuxOutTime.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.AuxOutTime = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set AuxOutTime
        }
        [Category("Aux/Gen Output"),
        Description("Enables/Disables axis DO as general DO function for this axis.")]
        public GenDoEnable GenDoEnable
        {
            // FtGenDOMap is compared as a whole rather than by bit. Any value below 1 reports
            // GEN_DO_DIS without a device query, and any value of 1 or more allows the read.
            get
            {
                if (FtGenDOMap < 1)
                {
                    return GenDoEnable.GEN_DO_DIS;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    // Returns right after the query and ignores its code; the final return yields
                    // the cached field when Handle is zero.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxGenDoEnable, ref m_GenDoEnable, ref mSize);
                    return (GenDoEnable)m_GenDoEnable;
                }
                return (GenDoEnable)m_GenDoEnable;
            }
            set
            {
                m_GenDoEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // GEN_DO_DIS with an open Handle is cached and then dropped, so the device and
                    // designValue keep their previous setting. The setter does not consult
                    // FtGenDOMap.
                    if (m_GenDoEnable == ((uint)GenDoEnable.GEN_DO_DIS)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxGenDoEnable, ref m_GenDoEnable, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.GenDoEnable = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set GenDoEnable=" + m_GenDoEnable.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.GenDoEnable = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set GenDoEnable
        }//End GenDoEnable property
        /// <summary>
        /// Both branches assign GEN_DO_DIS, so the default does not depend on FtGenDOMap.
        /// </summary>
        public void ResetGenDoEnable()//for Design mode
        {
            if (FtGenDOMap < 1)
            {
                GenDoEnable = GenDoEnable.GEN_DO_DIS;
            }
            else
            {
                GenDoEnable = GenDoEnable.GEN_DO_DIS;
            }
        }//End ResetGenDoEnable
        /// <summary>
        /// Serializes only a value other than GEN_DO_DIS. When FtGenDOMap is below 1 the getter
        /// always reads GEN_DO_DIS, so this returns false.
        /// </summary>
        public bool ShouldSerializeGenDoEnable()
        {
            if (FtGenDOMap < 1)
            {
                return GenDoEnable == GenDoEnable.GEN_DO_DIS ? false : true;
            }
            else
            {
                return GenDoEnable == GenDoEnable.GEN_DO_DIS ? false : true;
            }
        }//End ShouldSerializeGenDoEnable
        //End AuxAndGen

        //Comparator properties
        [Category("Comparator"),
        Description("Sets the source for comparator.")]
        public CmpSource CompareSource
        {
            // Bit 4 of FtCompareMap gates the comparator source. With the bit set and an open
            // Handle, ERR_NoDefine maps to NOT_SUPPORT, and other codes fall through to the cached
            // field.
            get
            {
                if ((FtCompareMap & 4) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpSrc, ref m_CompareSource, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return CmpSource.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return CmpSource.NOT_SUPPORT;
                }
                return (CmpSource)m_CompareSource;
            }
            set
            {
                m_CompareSource = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached and not written. The feature bit is not checked before
                    // the write, so with an open Handle any other source is sent to the device.
                    if (m_CompareSource == ((uint)CmpSource.NOT_SUPPORT)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpSrc, ref m_CompareSource, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.CompareSource = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set CompareSource=" + m_CompareSource.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.CompareSource = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set CompareSource
        }//End CompareSource property
        /// <summary>
        /// The default is NOT_SUPPORT when bit 4 of FtCompareMap is clear and SRC_COMMAND_POSITION
        /// when it is set.
        /// </summary>
        public void ResetCompareSource()//for Design mode
        {
            if ((FtCompareMap & 4) <= 0)
            {
                CompareSource = CmpSource.NOT_SUPPORT;
            }
            else
            {
                CompareSource = CmpSource.SRC_COMMAND_POSITION;
            }
        }//End ResetCompareSource
        /// <summary>
        /// For example, with bit 4 set and the device reporting SRC_COMMAND_POSITION, this returns
        /// false and nothing is written to generated code. With bit 4 clear, the getter reports
        /// NOT_SUPPORT, so this also returns false.
        /// </summary>
        public bool ShouldSerializeCompareSource()
        {
            if ((FtCompareMap & 4) <= 0)
            {
                return CompareSource == CmpSource.NOT_SUPPORT ? false : true;
            }
            else
            {
                return CompareSource == CmpSource.SRC_COMMAND_POSITION ? false : true;
            }
        }//End ShouldSerializeCompareSource

        [Category("Comparator"),
        Description("Sets the method for comparator.")]
        public CmpMethod CompareMethod
        {
            // Bit 8 of FtCompareMap gates the compare method. An ERR_NoDefine reply on an open
            // Handle maps to NOT_SUPPORT, and other codes fall through to the cached field.
            get
            {
                if ((FtCompareMap & 8) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpMethod, ref m_CompareMethod, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return CmpMethod.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return CmpMethod.NOT_SUPPORT;
                }
                return (CmpMethod)m_CompareMethod;
            }
            set
            {
                m_CompareMethod = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT stops the write. Below, MotionIOUnmapped is swapped for
                    // MTD_SMALLER_POSITION and value is reassigned, so designValue and any error
                    // text carry MTD_SMALLER_POSITION.
                    if (m_CompareMethod == ((uint)CmpMethod.NOT_SUPPORT)) return;
                    uint mSize = 4;
                    if (m_CompareMethod == MotionIOUnmapped) { m_CompareMethod = (uint)CmpMethod.MTD_SMALLER_POSITION; value = (CmpMethod)m_CompareMethod; }

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpMethod, ref m_CompareMethod, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.CompareMethod = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set CompareMethod=" + m_CompareMethod.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.CompareMethod = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set CompareMethod
        }//End CompareMethod property
        /// <summary>
        /// The default is NOT_SUPPORT with bit 8 clear and MTD_GREATER_POSITION with it set. This
        /// default is separate from the substitution the setter applies to MotionIOUnmapped.
        /// </summary>
        public void ResetCompareMethod()//for Design mode
        {
            if ((FtCompareMap & 8) <= 0)
            {
                CompareMethod = CmpMethod.NOT_SUPPORT;
            }
            else
            {
                CompareMethod = CmpMethod.MTD_GREATER_POSITION;
            }
        }//End ResetCompareMethod
        /// <summary>
        /// Returns false whenever the getter's value equals the default chosen by the same bit-8
        /// test as ResetCompareMethod.
        /// </summary>
        public bool ShouldSerializeCompareMethod()
        {
            if ((FtCompareMap & 8) <= 0)
            {
                return CompareMethod == CmpMethod.NOT_SUPPORT ? false : true;
            }
            else
            {
                return CompareMethod == CmpMethod.MTD_GREATER_POSITION ? false : true;
            }
        }//End ShouldSerializeCompareMethod

        [Category("Comparator"),
        Description("Sets the pulse mode for comparator.")]
        public CmpPulseMode ComparePulseMode
        {
            // Bit 16 of FtCompareMap gates the pulse mode, with NOT_SUPPORT reported when the bit
            // is clear or the device answers ERR_NoDefine.
            get
            {
                if ((FtCompareMap & 16) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseMode, ref m_ComparePulseMode, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return CmpPulseMode.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return CmpPulseMode.NOT_SUPPORT;
                }
                return (CmpPulseMode)m_ComparePulseMode;
            }
            set
            {
                m_ComparePulseMode = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached but never sent. No sentinel substitution applies to
                    // this property, so any other value goes to the device unchanged.
                    if (m_ComparePulseMode == ((uint)CmpPulseMode.NOT_SUPPORT)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseMode, ref m_ComparePulseMode, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ComparePulseMode = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ComparePulseMode=" + m_ComparePulseMode.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ComparePulseMode = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ComparePulseMode
        }//End ComparePulseMode property
        /// <summary>
        /// The default is NOT_SUPPORT when bit 16 is clear and CMP_PULSE when it is set.
        /// </summary>
        public void ResetComparePulseMode()//for Design mode
        {
            if ((FtCompareMap & 16) <= 0)
            {
                ComparePulseMode = CmpPulseMode.NOT_SUPPORT;
            }
            else
            {
                ComparePulseMode = CmpPulseMode.CMP_PULSE;
            }
        }//End ResetComparePulseMode
        /// <summary>
        /// Compares against the same bit-16 default, so CMP_PULSE on capable hardware is not
        /// written to generated code.
        /// </summary>
        public bool ShouldSerializeComparePulseMode()
        {
            if ((FtCompareMap & 16) <= 0)
            {
                return ComparePulseMode == CmpPulseMode.NOT_SUPPORT ? false : true;
            }
            else
            {
                return ComparePulseMode == CmpPulseMode.CMP_PULSE ? false : true;
            }
        }//End ShouldSerializeComparePulseMode

        [Category("Comparator"),
        Description("Sets the active logic for comparator's pulse.")]
        public CmpPulseLogic ComparePulseLogic
        {
            // Bit 2 of FtCompareMap gates the pulse logic; a clear bit or an ERR_NoDefine reply
            // reports NOT_SUPPORT.
            get
            {
                if ((FtCompareMap & 2) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseLogic, ref m_ComparePulseLogic, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return CmpPulseLogic.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return CmpPulseLogic.NOT_SUPPORT;
                }
                return (CmpPulseLogic)m_ComparePulseLogic;
            }
            set
            {
                m_ComparePulseLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached and then dropped before any device call, leaving
                    // designValue unchanged.
                    if (m_ComparePulseLogic == ((uint)CmpPulseLogic.NOT_SUPPORT)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseLogic, ref m_ComparePulseLogic, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ComparePulseLogic = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ComparePulseLogic=" + m_ComparePulseLogic.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ComparePulseLogic = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ComparePulseLogic
        }//End ComparePulseLogic property
        /// <summary>
        /// The default is NOT_SUPPORT when bit 2 is clear and CP_ACT_HIGH when it is set.
        /// </summary>
        public void ResetComparePulseLogic()//for Design mode
        {
            if ((FtCompareMap & 2) <= 0)
            {
                ComparePulseLogic = CmpPulseLogic.NOT_SUPPORT;
            }
            else
            {
                ComparePulseLogic = CmpPulseLogic.CP_ACT_HIGH;
            }
        }//End ResetComparePulseLogic
        /// <summary>
        /// Returns true only for a value other than the bit-2 default, e.g. an active-low setting
        /// on capable hardware.
        /// </summary>
        public bool ShouldSerializeComparePulseLogic()
        {
            if ((FtCompareMap & 2) <= 0)
            {
                return ComparePulseLogic == CmpPulseLogic.NOT_SUPPORT ? false : true;
            }
            else
            {
                return ComparePulseLogic == CmpPulseLogic.CP_ACT_HIGH ? false : true;
            }
        }//End ShouldSerializeComparePulseLogic

        [Category("Comparator"),
        Description("Sets the pulse width for comparator.")]
        public CmpPulseWidth ComparePulseWidth
        {
            // Bit 32 of FtCompareMap gates the enum pulse width. A clear bit or an ERR_NoDefine
            // reply reports NOT_SUPPORT.
            get
            {
                if ((FtCompareMap & 32) > 0)//Read when Property is existing.
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint mSize = 4;
                        if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseWidth, ref m_ComparePulseWidth, ref mSize) == (uint)ErrorCode.ERR_NoDefine)
                            return CmpPulseWidth.NOT_SUPPORT;
                    }
                }
                else //Default
                {
                    return CmpPulseWidth.NOT_SUPPORT;
                }
                return (CmpPulseWidth)m_ComparePulseWidth;
            }
            set
            {
                m_ComparePulseWidth = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached but not written, and the feature bit is not checked
                    // before the write.
                    if (m_ComparePulseWidth == ((uint)CmpPulseWidth.NOT_SUPPORT)) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseWidth, ref m_ComparePulseWidth, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ComparePulseWidth = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ComparePulseWidth=" + m_ComparePulseWidth.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ComparePulseWidth = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ComparePulseWidth
        }//End ComparePulseWidth property
        /// <summary>
        /// The default is NOT_SUPPORT when bit 32 is clear and CP_5us when it is set.
        /// </summary>
        public void ResetComparePulseWidth()//for Design mode
        {
            if ((FtCompareMap & 32) <= 0)
            {
                ComparePulseWidth = CmpPulseWidth.NOT_SUPPORT;
            }
            else
            {
                ComparePulseWidth = CmpPulseWidth.CP_5us;
            }
        }//End ResetComparePulseWidth
        /// <summary>
        /// Serialized only when the width differs from that bit-32 default.
        /// </summary>
        public bool ShouldSerializeComparePulseWidth()
        {
            if ((FtCompareMap & 32) <= 0)
            {
                return ComparePulseWidth == CmpPulseWidth.NOT_SUPPORT ? false : true;
            }
            else
            {
                return ComparePulseWidth == CmpPulseWidth.CP_5us ? false : true;
            }
        }//End ShouldSerializeComparePulseWidth

        /// <summary>
        /// Shares bit 32 of FtCompareMap with ComparePulseWidth, so both are available or
        /// unavailable together. It carries a raw uint width instead of an enum, with a
        /// DefaultValue of 0.
        /// </summary>
        [Category("Comparator"),
        Description("Sets the pulse width for comparator."),
        DefaultValue(typeof(UInt32), "0")]
        public uint ComparePulseWidthEx
        {
            get
            {
                // The bit is tested before the Handle, so a clear bit yields 0 even at design
                // time, whatever the setter cached.
                if ((FtCompareMap & 32) <= 0) return 0;
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseWidthEx, ref m_ComparePulseWidthEx, ref mSize);
                }
                return m_ComparePulseWidthEx;
            }
            set
            {
                m_ComparePulseWidthEx = value;
                if (Handle != IntPtr.Zero)
                {
                    // Unlike the enum properties, the gate here is the feature bit rather than a
                    // sentinel value, and zero is written like any other value.
                    if ((FtCompareMap & 32) <= 0) return;
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCmpPulseWidthEx, ref m_ComparePulseWidthEx, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.ComparePulseWidthEx = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set ComparePulseWidthEx=" + m_ComparePulseWidthEx.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.ComparePulseWidthEx = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set ComparePulseWidthEx
        }//End ComparePulseWidthEx property

        /// <summary>
        /// No feature map gates this property. The getter queries the device whenever Handle is
        /// open and ignores the return code.
        /// </summary>
        [Category("Multi-axis compare"),
        Description("Sets the deviation when in multi-comparison for this axis(Unit:pulse,Range:0-31)."),
        DefaultValue(typeof(UInt32), "0")]
        public uint MultiCmpDeviation
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxMultiCmpDeviation, ref m_MultiCmpDeviation, ref mSize);
                }
                return m_MultiCmpDeviation;
            }
            set
            {
                // The value is cached and, with an open Handle, written unchanged. The designer
                // compares it against the DefaultValue of 0 when deciding whether to serialize.
                m_MultiCmpDeviation = value;
                if (Handle != IntPtr.Zero)
                {
                    uint mSize = 4;

                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxMultiCmpDeviation, ref m_MultiCmpDeviation, mSize);
                    if (result == ((uint)ErrorCode.SUCCESS))
                    {
                        designValue.MultiCmpDeviation = value;
                    }//End if (result == ((uint)ErrorCode.SUCCESS))
                    else if ((result != (uint)ErrorCode.ERR_NoDefine) && (result != (uint)ErrorCode.ERR_FunctionNotSupport))
                    {
                        MessageBox.Show(
                            "Set MultiCmpDeviation=" + m_MultiCmpDeviation.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + ((ErrorCode)result).ToString(), "Advantech Motion Component",
                            System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                            );
                    }//End if (result != ((uint)ErrorCode.SUCCESS)) 
                }//End if (Handle != IntPtr.Zero)
                else
                {
                    designValue.MultiCmpDeviation = value;
                }//End if (Handle != IntPtr.Zero) else
            }//End set MultiCmpDeviation
        }//End MultiCmpDeviation property
        //End Comparator properties

    }//End class Axis                        
}//End namespace            
