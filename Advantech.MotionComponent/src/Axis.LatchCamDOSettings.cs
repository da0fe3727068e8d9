#region Using directives

using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;

using Advantech.MotionComponent;
#endregion

namespace Advantech.MotionComponent
{
    using Advantech.Motion;

    public partial class Axis : System.ComponentModel.Component
    {
        #region BackLash Controle property

        /// <summary>
        /// Sets the velocity for backlash signal.
        /// </summary>
        [Description("Sets the velocity for backlash signal."), Category("BackLash")]
        [DefaultValue(typeof(double), "1000")]
        public double BacklashVel
        {
            get
            {
                double value = 1000;

                // For a uint, "<= 0" only holds when the masked bit is zero. So this branch means
                // the card does not report the backlash velocity feature, and 1000 is returned
                // without touching the handle or the field.
                if ((FtBacklashMap & ((uint)FeatureBit.FB_BACKLASH_VEL)) <= 0)    //not need to update designValue, return default value directly
                {
                    value = 1000;				    //both design time and run time
                    return value;
                }
                else if (Handle != System.IntPtr.Zero)                         //can't read from HW at design time 
                {
                    // The size is 8 bytes because the value is a double. It must match the field's
                    // size, or the driver would copy a different number of bytes.
                    uint nWordSize = 8;
                    // The return code is not checked. On failure, whatever the call leaves in
                    // m_BacklashVel is returned.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_BacklashVel, ref m_BacklashVel, ref nWordSize);
                    return m_BacklashVel;
                }
                else
                {
                    // At design time, with no handle, the last value assigned by the setter is
                    // returned.
                    return m_BacklashVel;
                }
            }
            set
            {
                // The field is written before the handle and feature checks. After an unsupported
                // or failed write at run time, the field therefore holds the requested value while
                // designValue does not.
                m_BacklashVel = value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // This check runs only when a handle exists. At design time the value is kept
                    // in designValue even when the feature bit is clear.
                    if ((FtBacklashMap & ((uint)FeatureBit.FB_BACKLASH_VEL)) <= 0)
                    {                             //both design time & run time
                        return;
                    }
                    uint nWordSize = 8;
                    // The setter already copied the new value into m_BacklashVel, so the cached
                    // field changes even when the hardware rejects it. designValue is updated only
                    // after the card accepts the write.
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_BacklashVel, ref m_BacklashVel, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.BacklashVel = value;
                        return;
                    }
                    // ERR_NoDevice and ERR_UnknownResource are dropped silently, and every other
                    // failure code shows a dialog. In both cases designValue keeps its previous
                    // value.
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set BacklashVel=" + m_BacklashVel + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.BacklashVel = value;
            }
        }
        #endregion

        #region Compare/Position Trigger Control property

        /// <summary>
        /// Enables/Disables compare function for specified axis.
        /// </summary>
        [Description("Enables/Disables latch function for this axis."), Category("Comparator")]
        public CmpEnable CompareEnable
        {
            get
            {
                if ((FtCompareMap & ((uint)FeatureBit.FB_COMPARE_ENABLE)) <= 0)    //not need to update designValue, return default value directly
                    return CmpEnable.NOT_SUPPORT;				// both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    // This property's value is passed to the driver as a 4-byte uint, whatever the
                    // enum's declared size is.
                    uint nWordSize = sizeof(uint);
                    // Only ERR_NoDevice is mapped to NOT_SUPPORT here. Any other failure falls
                    // through and returns the cached field.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_CompareEnable, ref m_CompareEnable, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return CmpEnable.NOT_SUPPORT;
                }
                return (CmpEnable)m_CompareEnable;
            }
            set
            {
                // The enum is stored as a uint so it can be passed by reference to the driver.
                m_CompareEnable = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is a display-only value and is never written to the card. It
                    // still replaces the cached field, though, because that assignment happened
                    // above.
                    if (CmpEnable.NOT_SUPPORT == (CmpEnable)m_CompareEnable)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_CompareEnable, ref m_CompareEnable, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CompareEnable = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set CompareEnable=" + m_CompareEnable + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    designValue.CompareEnable = value;
                }
            }
        }

        /// <summary>
        /// Reset CompareEnable property to none
        /// </summary>
        public void ResetCompareEnable()
        {
            // Reset picks NOT_SUPPORT when the feature bit is clear, so the property grid's reset
            // gives the same value the getter reports for that card.
            if ((FtCompareMap & ((uint)FeatureBit.FB_COMPARE_ENABLE)) <= 0)
                CompareEnable = CmpEnable.NOT_SUPPORT;
            else
                CompareEnable = CmpEnable.CMP_DIS;
        }
        /// <summary>
        /// Determines whether the CompareEnable property values should be persisted.
        /// </summary>
        /// <returns> True value if the CompareEnable property values should be persisted; otherwise, false. </returns>
        public bool ShouldSerializeCompareEnable()
        {
            // The designer finds ShouldSerialize and Reset by name. The value is persisted only
            // when it differs from what Reset would assign under the same feature bit.
            if ((FtCompareMap & ((uint)FeatureBit.FB_COMPARE_ENABLE)) <= 0)
            {
                // The getter always returns NOT_SUPPORT when the bit is clear, so this returns
                // false in that case.
                return CmpEnable.NOT_SUPPORT != this.CompareEnable;
            }
            // Reading CompareEnable here goes through the getter. At run time that performs a
            // hardware read.
            return CmpEnable.CMP_DIS != this.CompareEnable;
        }

        /// <summary>
        /// Sets the active logic for latch signal.
        /// </summary>
        [Description("Sets the active logic for latch signal."), Category("Latch")]
        public LatchLogic LatchLogic
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_LOGIC)) <= 0)    //not need to update designValue, return default value directly
                    return LatchLogic.NOT_SUPPORT;				    //both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // Only ERR_NoDevice yields NOT_SUPPORT. An ERR_UnknownResource result returns
                    // the cached m_LatchLogic.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchLogic, ref m_LatchLogic, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return LatchLogic.NOT_SUPPORT;
                }
                return (LatchLogic)m_LatchLogic;
            }
            set
            {
                m_LatchLogic = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // A NOT_SUPPORT value is cached but never sent to the card.
                    if (LatchLogic.NOT_SUPPORT == (LatchLogic)m_LatchLogic)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchLogic, ref m_LatchLogic, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchLogic = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchLogic=" + m_LatchLogic + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchLogic = value;
            }
        }
        /// <summary>
        /// Reset LatchLogic property to none
        /// </summary>
        public void ResetLatchLogic()
        {
            // When the feature is supported, Normal is the reset value. It must stay equal to the
            // value compared in ShouldSerializeLatchLogic, or reset values would be persisted.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_LOGIC)) <= 0)
                LatchLogic = LatchLogic.NOT_SUPPORT;
            else
                LatchLogic = LatchLogic.LATCH_ACT_LOW;
        }
        /// <summary>
        /// The value is persisted only when it differs from the reset value for this card's feature
        /// bits.
        /// </summary>
        public bool ShouldSerializeLatchLogic()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_LOGIC)) <= 0)   //not visible in property brower
            {
                return LatchLogic.NOT_SUPPORT != this.LatchLogic;
            }
            return LatchLogic.LATCH_ACT_LOW != this.LatchLogic;
        }
        /// <summary>
        /// Enables/Disables latch function for specified axis.
        /// </summary>
        [Description("Enables/Disables latch function for this axis."), Category("Latch")]
        public LatchEnable LatchEnable
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_ENABLE)) <= 0)    //not need to update designValue, return default value directly
                    return LatchEnable.NOT_SUPPORT;					// both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // As with LatchLogic, only ERR_NoDevice is treated as unsupported here.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchEnable, ref m_LatchEnable, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return LatchEnable.NOT_SUPPORT;
                }
                return (LatchEnable)m_LatchEnable;
            }
            set
            {
                m_LatchEnable = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    if (LatchEnable.NOT_SUPPORT == (LatchEnable)m_LatchEnable)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchEnable, ref m_LatchEnable, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchEnable = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchEnable=" + m_LatchEnable + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchEnable = value;
            }
        }
        /// <summary>
        /// Reset LatchEnable property to none
        /// </summary>
        public void ResetLatchEnable()
        {
            // When the feature is supported, NONE is the reset value and matches
            // ShouldSerializeLatchEnable.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_ENABLE)) <= 0)
                LatchEnable = LatchEnable.NOT_SUPPORT;
            else
                LatchEnable = LatchEnable.LATCH_DIS;
        }
        /// <summary>
        /// The value is persisted only when it differs from the reset value chosen by
        /// ResetLatchEnable.
        /// </summary>
        public bool ShouldSerializeLatchEnable()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_ENABLE)) <= 0)   //not visible in property brower
            {
                return LatchEnable.NOT_SUPPORT != this.LatchEnable;
            }
            return LatchEnable.LATCH_DIS != this.LatchEnable;
        }

        /// <summary>
        /// Enables/Disables latch buffer function for current axis.
        /// </summary>
        [Description("Enables/Disables latch buffer function for this axis."), Category("Latch")]
        public LatchBufEnable LatchBufEnable
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_ENABLE)) <= 0)    //not need to update designValue, return default value directly
                    return LatchBufEnable.NOT_SUPPORT;				        // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // This getter maps both ERR_NoDevice and ERR_UnknownResource to NOT_SUPPORT.
                    // Other failures return the cached field.
                    uint nResult = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufEnable, ref m_LatchBufEnable, ref nWordSize);
                    if ((nResult == (uint)ErrorCode.ERR_NoDevice) || (nResult == (uint)ErrorCode.ERR_UnknownResource))
                        return LatchBufEnable.NOT_SUPPORT;
                }
                return (LatchBufEnable)m_LatchBufEnable;
            }
            set
            {
                m_LatchBufEnable = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is cached but not written to the hardware.
                    if (LatchBufEnable.NOT_SUPPORT == (LatchBufEnable)m_LatchBufEnable)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufEnable, ref m_LatchBufEnable, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufEnable = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufEnable=" + m_LatchBufEnable + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufEnable = value;
            }
        }
        /// <summary>
        /// Reset LatchBufEnable property to none
        /// </summary>
        public void ResetLatchBufEnable()
        {
            // NONE is the reset value when the card has the latch buffer enable bit.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_ENABLE)) <= 0)
                LatchBufEnable = LatchBufEnable.NOT_SUPPORT;
            else
                LatchBufEnable = LatchBufEnable.LATCH_BUF_DIS;
        }
        /// <summary>
        /// This mirrors ResetLatchBufEnable, so a reset value is never persisted.
        /// </summary>
        public bool ShouldSerializeLatchBufEnable()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_ENABLE)) <= 0)   //not visible in property brower
            {
                return LatchBufEnable.NOT_SUPPORT != this.LatchBufEnable;
            }
            return LatchBufEnable.LATCH_BUF_DIS != this.LatchBufEnable;
        }
        /// <summary>
        /// Sets the minimal interval(Unit:PPU) of latch buffer for current axis.
        /// </summary>
        [Description("Sets the minimal interval(Unit:PPU) of latch buffer for this axis."), Category("Latch")]
        [DefaultValue(typeof(double), "0")]
        public double LatchBufMinDist
        {
            get
            {
                // Marshal.SizeOf on the boxed double gives 8. The size is computed before the
                // feature check but used only on the hardware path.
                uint nWordSize = (uint)Marshal.SizeOf(m_LatchBufMinDist);
                // When the card has no minimum-distance feature, 0 is returned. This matches the
                // DefaultValue attribute, so the designer treats it as unchanged.
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_MIN_DIST)) <= 0)    //not need to update designValue, return default value directly
                    return 0;				    // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    // The return code is ignored. On failure, the last cached value is returned.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufMinDist, ref m_LatchBufMinDist, ref nWordSize);
                }
                return m_LatchBufMinDist;
            }
            set
            {
                m_LatchBufMinDist = value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // An unsupported feature leaves the cached field at the requested value and
                    // leaves designValue unchanged.
                    if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_MIN_DIST)) <= 0)
                        return;		                        //both design time & run time
                    uint nWordSize = (uint)Marshal.SizeOf(m_LatchBufMinDist);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufMinDist, ref m_LatchBufMinDist, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufMinDist = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufMinDist=" + m_LatchBufMinDist + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufMinDist = value;
            }
        }
        /// <summary>
        /// Sets the number of latched data to trigger latch event for current axis.
        /// </summary>
        [Description("Sets the number of latched data to trigger latch event for this axis."), Category("Latch")]
        [DefaultValue(typeof(uint), "0")]
        public uint LatchBufEventNum
        {
            get
            {
                // 0 is returned when the card lacks the feature. This matches the DefaultValue of
                // 0.
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_EVENT_NUM)) <= 0)    //not need to update designValue, return default value directly
                    return 0;				    // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // The result is ignored, as with the other numeric getters.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufEventNum, ref m_LatchBufEventNum, ref nWordSize);
                }
                return m_LatchBufEventNum;
            }
            set
            {
                m_LatchBufEventNum = value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // The feature is checked only on the run-time path. At design time any value
                    // is stored in designValue.
                    if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_EVENT_NUM)) <= 0)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufEventNum, ref m_LatchBufEventNum, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufEventNum = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufEventNum=" + m_LatchBufEventNum + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufEventNum = value;
            }
        }
        /// <summary>
        /// Sets the source of LatchBuf for specified axis.
        /// </summary>
        [Description("Sets the source of latch buffer for this axis."), Category("Latch")]
        public LatchBufSource LatchBufSource
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_SOURCE)) <= 0)    //not need to update designValue, return default value directly
                    return LatchBufSource.NOT_SUPPORT;				        // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // ERR_NoDevice and ERR_UnknownResource both report NOT_SUPPORT.
                    uint nResult = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufSource, ref m_LatchBufSource, ref nWordSize);
                    if ((nResult == (uint)ErrorCode.ERR_NoDevice) || (nResult == (uint)ErrorCode.ERR_UnknownResource))
                        return LatchBufSource.NOT_SUPPORT;
                }
                return (LatchBufSource)m_LatchBufSource;
            }
            set
            {
                m_LatchBufSource = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is kept locally and never sent to the card.
                    if (LatchBufSource.NOT_SUPPORT == (LatchBufSource)m_LatchBufSource)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufSource, ref m_LatchBufSource, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufSource = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufSource=" + m_LatchBufSource + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufSource = value;
            }
        }
        /// <summary>
        /// Reset LatchBufSource property to none
        /// </summary>
        public void ResetLatchBufSource()
        {
            // PhysicalCmd is the reset value when the source feature exists. It must match the
            // comparison in ShouldSerializeLatchBufSource.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_SOURCE)) <= 0)
                LatchBufSource = LatchBufSource.NOT_SUPPORT;
            else
                LatchBufSource = LatchBufSource.SRC_COMMAND_POSITION;
        }
        /// <summary>
        /// The value is persisted only when it differs from the reset value for the current feature
        /// bits.
        /// </summary>
        public bool ShouldSerializeLatchBufSource()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_SOURCE)) <= 0)   //not visible in property brower
            {
                return LatchBufSource.NOT_SUPPORT != this.LatchBufSource;
            }
            return LatchBufSource.SRC_COMMAND_POSITION != this.LatchBufSource;
        }
        /// <summary>
        /// Sets Axis ID of which data to latch from of latch buffer for current axis.
        /// </summary>
        [Description("Sets Axis ID of which data to latch from of latch buffer for this axis."), Category("Latch")]
        public LatchBufAxisID LatchBufAxisID
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_AXIS_ID)) <= 0)    //not need to update designValue, return default value directly
                    return LatchBufAxisID.NOT_SUPPORT;          		        // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // ERR_NoDevice and ERR_UnknownResource both report NOT_SUPPORT.
                    uint nResult = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufAxisID, ref m_LatchBufAxisID, ref nWordSize);
                    if ((nResult == (uint)ErrorCode.ERR_NoDevice) || (nResult == (uint)ErrorCode.ERR_UnknownResource))
                        return LatchBufAxisID.NOT_SUPPORT;
                }
                return (LatchBufAxisID)m_LatchBufAxisID;
            }
            set
            {
                m_LatchBufAxisID = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // The size is set before the NOT_SUPPORT check. Only the order differs from
                    // the sibling setters; the effect is the same.
                    uint nWordSize = sizeof(uint);
                    if (LatchBufAxisID.NOT_SUPPORT == (LatchBufAxisID)m_LatchBufAxisID)
                        return;		                        //both design time & run time
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufAxisID, ref m_LatchBufAxisID, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufAxisID = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufAxisID=" + m_LatchBufAxisID + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufAxisID = value;
            }
        }
        /// <summary>
        /// Reset LatchBufAxisID property to none
        /// </summary>
        public void ResetLatchBufAxisID()
        {
            // SameAsSource is the reset value when the axis-ID feature exists.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_AXIS_ID)) <= 0)
                LatchBufAxisID = LatchBufAxisID.NOT_SUPPORT;
            else
                LatchBufAxisID = LatchBufAxisID.LATCH_BUF_AX0;
        }
        /// <summary>
        /// This mirrors ResetLatchBufAxisID, so only non-default values are written to the designer
        /// file.
        /// </summary>
        public bool ShouldSerializeLatchBufAxisID()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_AXIS_ID)) <= 0)   //not visible in property brower
            {
                return LatchBufAxisID.NOT_SUPPORT != this.LatchBufAxisID;
            }
            return LatchBufAxisID.LATCH_BUF_AX0 != this.LatchBufAxisID;
        }
        /// <summary>
        /// Sets trigger method of LatchBuf for specified axis.
        /// </summary>
        [Description("Sets trigger method of latch buffer for this axis."), Category("Latch")]
        public LatchBufEdge LatchBufEdge
        {
            get
            {
                if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_EDGE)) <= 0)    //not need to update designValue, return default value directly
                    return LatchBufEdge.NOT_SUPPORT;          		                // both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // ERR_NoDevice and ERR_UnknownResource both report NOT_SUPPORT.
                    uint nResult = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_LatchBufEdge, ref m_LatchBufEdge, ref nWordSize);
                    if ((nResult == (uint)ErrorCode.ERR_NoDevice) || (nResult == (uint)ErrorCode.ERR_UnknownResource))
                        return LatchBufEdge.NOT_SUPPORT;
                }
                return (LatchBufEdge)m_LatchBufEdge;
            }
            set
            {
                m_LatchBufEdge = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is cached but not sent to the card.
                    if (LatchBufEdge.NOT_SUPPORT == (LatchBufEdge)m_LatchBufEdge)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_LatchBufEdge, ref m_LatchBufEdge, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufEdge = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set LatchBufEdge=" + m_LatchBufEdge + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.LatchBufEdge = value;
            }
        }
        /// <summary>
        /// Reset LatchBufEdge property to none
        /// </summary>
        public void ResetLatchBufEdge()
        {
            // FallingEdge is the reset value when the edge feature exists.
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_EDGE)) <= 0)
                LatchBufEdge = LatchBufEdge.NOT_SUPPORT;
            else
                LatchBufEdge = LatchBufEdge.LATCH_BUF_FALLING_EDGE;
        }
        /// <summary>
        /// This mirrors ResetLatchBufEdge.
        /// </summary>
        public bool ShouldSerializeLatchBufEdge()
        {
            if ((FtLatchMap & ((uint)FeatureBit.FB_LATCH_BUF_EDGE)) <= 0)   //not visible in property brower
            {
                return LatchBufEdge.NOT_SUPPORT != this.LatchBufEdge;
            }
            return LatchBufEdge.LATCH_BUF_FALLING_EDGE != this.LatchBufEdge;
        }
        #endregion

        #region External Drive property

        /// <summary>
        /// Sets the pulse input mode for external axis or virtual axis.
        /// </summary>
        [Description("Sets the pulse input mode for external drive."), Category("External Drive")]
        public ExtPulseInMode ExtPulseInMode
        {
            get
            {
                // The external-drive feature map gates this property. When the bit is clear,
                // NOT_SUPPORT is returned at both design time and run time.
                if ((FtExtDriveMap & ((uint)FeatureBit.FB_EXT_PULSE_IN_MODE)) <= 0)    //not need to update designValue, return default value directly
                    return ExtPulseInMode.NOT_SUPPORT;				// both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // Only ERR_NoDevice is mapped to NOT_SUPPORT.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_ExtPulseInMode, ref m_ExtPulseInMode, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return ExtPulseInMode.NOT_SUPPORT;
                }
                return (ExtPulseInMode)m_ExtPulseInMode;
            }
            set
            {
                m_ExtPulseInMode = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is cached but not written.
                    if (ExtPulseInMode.NOT_SUPPORT == (ExtPulseInMode)m_ExtPulseInMode)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_ExtPulseInMode, ref m_ExtPulseInMode, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtPulseInMode = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set ExtPulseInMode=" + m_ExtPulseInMode + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.ExtPulseInMode = value;
            }
        }
        /// <summary>
        /// Reset ExtPulseInMode property to none
        /// </summary>
        public void ResetExtPulseInMode()
        {
            // Encoder4X is the reset value when the pulse-input feature exists. It must match
            // ShouldSerializeExtPulseInMode.
            if ((FtExtDriveMap & ((uint)FeatureBit.FB_EXT_PULSE_IN_MODE)) <= 0)
                ExtPulseInMode = ExtPulseInMode.NOT_SUPPORT;
            else
                ExtPulseInMode = ExtPulseInMode.AB_4X;
        }
        /// <summary>
        /// The value is persisted only when it differs from ResetExtPulseInMode's choice.
        /// </summary>
        public bool ShouldSerializeExtPulseInMode()
        {
            if ((FtExtDriveMap & ((uint)FeatureBit.FB_EXT_PULSE_IN_MODE)) <= 0)   //not visible in property brower
            {
                return ExtPulseInMode.NOT_SUPPORT != this.ExtPulseInMode;
            }
            return ExtPulseInMode.AB_4X != this.ExtPulseInMode;
        }
        #endregion
        #region CAM DO property

        /// <summary>
        /// Enables/Disables CAM DO function for specified axis.
        /// </summary>
        [Description("Enables/Disables CAM DO function for this axis."), Category("CAMDO")]
        public CamDOEnable CamDOEnable
        {
            get
            {
                // The CAM DO feature map gates this property.
                if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_ENABLE)) <= 0)    //not need to update designValue, return default value directly
                    return CamDOEnable.NOT_SUPPORT;					// both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // Only ERR_NoDevice is mapped to NOT_SUPPORT.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_CamDOEnable, ref m_CamDOEnable, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return CamDOEnable.NOT_SUPPORT;
                }
                return (CamDOEnable)m_CamDOEnable;
            }
            set
            {
                m_CamDOEnable = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is cached but not written.
                    if (CamDOEnable.NOT_SUPPORT == (CamDOEnable)m_CamDOEnable)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_CamDOEnable, ref m_CamDOEnable, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CamDOEnable = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set CamDOEnable=" + m_CamDOEnable + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.CamDOEnable = value;
            }
        }
        /// <summary>
        /// Reset CamDOEnable property to none
        /// </summary>
        public void ResetCamDOEnable()
        {
            // NONE is the reset value when CAM DO enable is supported.
            if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_ENABLE)) <= 0)
                CamDOEnable = CamDOEnable.NOT_SUPPORT;
            else
                CamDOEnable = CamDOEnable.CAM_DO_DIS;
        }
        /// <summary>
        /// This mirrors ResetCamDOEnable.
        /// </summary>
        public bool ShouldSerializeCamDOEnable()
        {
            if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_ENABLE)) <= 0)   //not visible in property brower
            {
                return CamDOEnable.NOT_SUPPORT != this.CamDOEnable;
            }
            return CamDOEnable.CAM_DO_DIS != this.CamDOEnable;
        }

        /// <summary>
        /// Sets the active logic for CAM DO signal.
        /// </summary>
        [Description("Sets the active logic for CAM DO signal."), Category("CAMDO")]
        public CamDOLogic CamDOLogic
        {
            get
            {
                if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_LOGIC)) <= 0)    //not need to update designValue, return default value directly
                    return CamDOLogic.NOT_SUPPORT;				    //both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    uint nWordSize = sizeof(uint);
                    // Only ERR_NoDevice is mapped to NOT_SUPPORT.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_CamDOLogic, ref m_CamDOLogic, ref nWordSize) == (uint)ErrorCode.ERR_NoDevice)
                        return CamDOLogic.NOT_SUPPORT;
                }
                return (CamDOLogic)m_CamDOLogic;
            }
            set
            {
                m_CamDOLogic = (uint)value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // NOT_SUPPORT is cached but not written.
                    if (CamDOLogic.NOT_SUPPORT == (CamDOLogic)m_CamDOLogic)
                        return;		                        //both design time & run time
                    uint nWordSize = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_CamDOLogic, ref m_CamDOLogic, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CamDOLogic = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set CamDOLogic=" + m_CamDOLogic + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.CamDOLogic = value;
            }
        }
        /// <summary>
        /// Reset CamDOLogic property to none
        /// </summary>
        public void ResetCamDOLogic()
        {
            // Positive is the reset value when CAM DO logic is supported.
            if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_LOGIC)) <= 0)
                CamDOLogic = CamDOLogic.NOT_SUPPORT;
            else
                CamDOLogic = CamDOLogic.CAM_DO_HIGH;
        }
        /// <summary>
        /// This mirrors ResetCamDOLogic.
        /// </summary>
        public bool ShouldSerializeCamDOLogic()
        {
            if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_LOGIC)) <= 0)   //not visible in property brower
            {
                return CamDOLogic.NOT_SUPPORT != this.CamDOLogic;
            }
            return CamDOLogic.CAM_DO_HIGH != this.CamDOLogic;
        }

        /// <summary>
        /// Sets the low limit for CAM DO  signal.
        /// </summary>
        [Description("Sets the low limit for CAM DO signal."), Category("CAMDO")]
        [DefaultValue(typeof(double), "10000")]
        public double CamDOLoLimit
        {
            get
            {
                // 10000 is returned when the feature is absent. This matches the DefaultValue
                // attribute.
                if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_LO_LIMIT)) <= 0)    //not need to update designValue, return default value directly
                    return 10000;				// both design time and run time
                else if (Handle != System.IntPtr.Zero)                         //read actual HW value
                {
                    // The byte count is taken from the field itself, so it follows the field's
                    // declared type.
                    uint nWordSize = (uint)(Marshal.SizeOf(m_CamDOLoLimit));
                    // The return code is ignored, and the cached field is returned.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FB_CamDOLoLimit, ref m_CamDOLoLimit, ref nWordSize);
                }
                return m_CamDOLoLimit;
            }
            set
            {
                m_CamDOLoLimit = value;

                if (Handle != System.IntPtr.Zero)                  //can't set to HW at design time
                {
                    // When the feature bit is clear, the value stays cached and nothing is sent.
                    if ((FtCamDOMap & ((uint)FeatureBit.FB_CAM_DO_LO_LIMIT)) <= 0)
                        return;		                        //both design time & run time
                    uint nWordSize = (uint)(Marshal.SizeOf(m_CamDOLoLimit));
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.FB_CamDOLoLimit, ref m_CamDOLoLimit, nWordSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CamDOLoLimit = value;
                        return;
                    }
                    if ((result != (uint)ErrorCode.ERR_NoDevice) && (result != (uint)ErrorCode.ERR_UnknownResource))
                        MessageBox.Show("Set CamDOLoLimit=" + m_CamDOLoLimit + " failed with Error Code[0x" + Convert.ToString(result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                    designValue.CamDOLoLimit = value;
            }
        }

        #endregion
    }
}
