/*
 * Exposes an axis's In Position, ERC, SD and HLMT settings as designer-visible properties. Each
 * property is backed by a uint cache field and a driver property id. Every property follows one
 * pattern. A feature bit in FtInpMap, FtErcMap, FtSdMap or FtHELMap decides whether the setting
 * exists; if the bit is clear, the getter reports NOT_SUPPORT without touching the device. With a
 * non-zero Handle, the getter reads the live value through mAcm_GetProperty and the setter writes
 * through mAcm_SetProperty. With no Handle, both work on the cache field and designValue alone.
 * Each property also has a ResetX and ShouldSerializeX pair, found by name by the designer and
 * property grid, whose default is chosen by the same feature bit.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class Axis : Component
    {
        #region In-Position Properties

        #region InpEnable

        /// <summary>
        /// Enables or disables In-Position for the axis. The enum also carries a NOT_SUPPORT
        /// member, which the getter returns whenever the InPositionEnableControl bit is clear in
        /// FtInpMap.
        /// </summary>
        [DescriptionAttribute("Enables/Disables In-Position function for this axis.")]
        [CategoryAttribute("In Position")]
        public InPositionEnable InpEnable
        {
            // Reads the current state, preferring the device over the cache whenever a device is
            // open.
            get
            {
                // The masked value is unsigned, so <= 0 is true only when the
                // InPositionEnableControl bit is clear. In that case NOT_SUPPORT is returned
                // before either the device or m_InpEnable is consulted.
                if ((FtInpMap & (uint)InPositionMapItem.InPositionEnableControl) <= 0)
                    return InPositionEnable.NOT_SUPPORT;
                // A zero Handle means no device is open, so the cached m_InpEnable, last written
                // by the setter or by an earlier read, is returned instead.
                if (Handle != IntPtr.Zero)
                {
                    // size gives the buffer length as one uint, 4 bytes. It is passed by reference
                    // because mAcm_GetProperty takes it that way.
                    uint size = sizeof(uint);
                    // The driver writes straight into m_InpEnable, so each read with a device open
                    // also refreshes the cache. The status this call returns is not examined, and
                    // whatever m_InpEnable holds afterwards is cast to the enum.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_InPositionEnable, ref m_InpEnable, ref size);
                    return (InPositionEnable)m_InpEnable;
                }
                else
                    return (InPositionEnable)m_InpEnable;
            }
            // Stores the value in the cache first, then pushes it to the driver if a device is
            // open. designValue follows only values the driver accepted, or every value while no
            // device is open.
            set
            {
                m_InpEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT is never sent to the driver. It has already been stored in
                    // m_InpEnable, though, so the device and designValue keep their earlier values
                    // while the cache holds NOT_SUPPORT.
                    if (m_InpEnable == (uint)InPositionEnable.NOT_SUPPORT)
                        return;

                    // result is a class field rather than a local, so after this call it holds the
                    // status of the most recent setter that reached the driver, whichever property
                    // that was.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_InPositionEnable, ref m_InpEnable, size);
                    // Only status 0 counts as success, and only then is designValue.InpEnable
                    // updated while a device is open.
                    if (result == 0)
                        designValue.InpEnable = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        // ERR_NoDefine and ERR_FunctionNotSupport are dropped silently and leave
                        // designValue unchanged. Any other failure shows a modal error box from
                        // inside the setter, which blocks the caller until it is dismissed.
                        // Convert.ToString(result, 16) gives lowercase hex without a prefix (26
                        // becomes "1a"), followed by the ErrorCode name or number.
                        MessageBox.Show("Set InpEnable=" + m_InpEnable.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.InpEnable = value;
            }
        }
        /// <summary>
        /// Applies the designer default through the property setter, so with a device open the
        /// default is also written to the driver. The default is INP_DIS when the feature bit is
        /// set. Otherwise it is NOT_SUPPORT, which the setter keeps off the device.
        /// </summary>
        public void ResetInpEnable()
        {
            if ((FtInpMap & (uint)InPositionMapItem.InPositionEnableControl) <= 0)
            {
                InpEnable = InPositionEnable.NOT_SUPPORT;
                return;
            }
            else
                InpEnable = InPositionEnable.INP_DIS;
        }
        /// <summary>
        /// Compares the current value, read live when a device is open, with the same default
        /// ResetInpEnable applies. Without the feature bit, the getter always yields NOT_SUPPORT,
        /// so this always returns false and nothing is persisted.
        /// </summary>
        public bool ShouldSerializeInpEnable()
        {
            if ((FtInpMap & (uint)InPositionMapItem.InPositionEnableControl) <= 0)
                return (InpEnable != InPositionEnable.NOT_SUPPORT);
            else
                return (InpEnable != InPositionEnable.INP_DIS);
        }

        #endregion

        #region InpLogic

        /// <summary>
        /// Same gate, read and write pattern as InpEnable, keyed on the InPositionLogicControl bit
        /// and the DEVPROPF_InPositionLogic property id.
        /// </summary>
        [DescriptionAttribute("Sets the active logic for In-Position signal.")]
        [CategoryAttribute("In Position")]
        public InPositionLogic InpLogic
        {
            get
            {
                // Clear InPositionLogicControl bit: NOT_SUPPORT is returned and m_InpLogic is left
                // as it is.
                if ((FtInpMap & (uint)InPositionMapItem.InPositionLogicControl) <= 0)
                    return InPositionLogic.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_InpLogic from the driver as a side effect. The status is not
                    // checked before the cast.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_InPositionLogic, ref m_InpLogic, ref size);
                    return (InPositionLogic)m_InpLogic;
                }
                else
                    return (InPositionLogic)m_InpLogic;
            }
            set
            {
                // The cache takes the new value before any check, including NOT_SUPPORT.
                m_InpLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT is kept off the driver but stays in m_InpLogic, with designValue
                    // unchanged.
                    if (m_InpLogic == (uint)InPositionLogic.NOT_SUPPORT)
                        return;

                    // On status 0, designValue.InpLogic records the new logic. Other codes are
                    // filtered and reported as in InpEnable.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_InPositionLogic, ref m_InpLogic, size);
                    if (result == 0)
                        designValue.InpLogic = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set InpLogic=" + m_InpLogic.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.InpLogic = value;
            }
        }
        /// <summary>
        /// Default is INP_ACT_HIGH when the feature exists. The assignment runs the setter and
        /// therefore reaches the device if one is open.
        /// </summary>
        public void ResetInpLogic()
        {
            if ((FtInpMap & (uint)InPositionMapItem.InPositionLogicControl) <= 0)
            {
                InpLogic = InPositionLogic.NOT_SUPPORT;
                return;
            }
            else
                InpLogic = InPositionLogic.INP_ACT_HIGH;
        }
        /// <summary>
        /// Persists only when the live or cached logic differs from INP_ACT_HIGH. It is always
        /// false when the feature bit is clear, since the getter then returns NOT_SUPPORT.
        /// </summary>
        public bool ShouldSerializeInpLogic()
        {
            if ((FtInpMap & (uint)InPositionMapItem.InPositionLogicControl) <= 0)
                return (InpLogic != InPositionLogic.NOT_SUPPORT);
            else
                return (InpLogic != InPositionLogic.INP_ACT_HIGH);
        }

        #endregion

        #endregion

        #region ERC Properties

        #region ErcLogic

        /// <summary>
        /// ERC output logic, gated by ERCOutputLogicControl in FtErcMap and stored under
        /// DEVPROPF_ERCLogic. RstLogic below is gated by this same bit, so the two appear or
        /// disappear together.
        /// </summary>
        [DescriptionAttribute("Sets the active logic for ERC signal.")]
        [CategoryAttribute("ERC")]
        public ERCLogic ErcLogic
        {
            get
            {
                // With the ERCOutputLogicControl bit clear, the getter answers NOT_SUPPORT without
                // reading m_ErcLogic.
                if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
                    return ERCLogic.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // m_ErcLogic is overwritten by the driver, so the cache tracks the device
                    // whenever a read happens with a device open.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCLogic, ref m_ErcLogic, ref size);
                    return (ERCLogic)m_ErcLogic;
                }
                else
                    return (ERCLogic)m_ErcLogic;
            }
            set
            {
                // Cached before the NOT_SUPPORT check and before the driver call, so a rejected
                // value still ends up in m_ErcLogic.
                m_ErcLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT is never written to the device.
                    if (m_ErcLogic == (uint)ERCLogic.NOT_SUPPORT)
                        return;

                    // Status 0 copies the value into designValue.ErcLogic. The two tolerated error
                    // codes pass silently, and any other code raises the error box.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCLogic, ref m_ErcLogic, size);
                    if (result == 0)
                        designValue.ErcLogic = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set ErcLogic=" + m_ErcLogic.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ErcLogic = value;
            }
        }
        /// <summary>
        /// Default ERC_ACT_HIGH, or NOT_SUPPORT when the bit is clear. Either is applied through
        /// the setter.
        /// </summary>
        public void ResetErcLogic()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
            {
                ErcLogic = ERCLogic.NOT_SUPPORT;
                return;
            }
            else
                ErcLogic = ERCLogic.ERC_ACT_HIGH;
        }
        /// <summary>
        /// Same default as ResetErcLogic, so resetting and then asking this always agree unless the
        /// driver holds a different value after the write.
        /// </summary>
        public bool ShouldSerializeErcLogic()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
                return (ErcLogic != ERCLogic.NOT_SUPPORT);
            else
                return (ErcLogic != ERCLogic.ERC_ACT_HIGH);
        }

        #endregion

        #region ErcEnableMode

        /// <summary>
        /// Enables or disables ERC output for the axis through DEVPROPF_ERCEnableMode, gated by its
        /// own ERCOutputEnableControl bit, separate from the logic bit.
        /// </summary>
        [DescriptionAttribute("Enables/Disables ERC Output for this axis.")]
        [CategoryAttribute("ERC")]
        public ERCModeEnable ErcEnableMode
        {
            get
            {
                // A clear ERCOutputEnableControl bit yields NOT_SUPPORT here even if other ERC
                // features are present.
                if ((FtErcMap & (uint)ErcMap.ERCOutputEnableControl) <= 0)
                    return ERCModeEnable.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_ErcEnableMode from the device. The status is ignored.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCEnableMode, ref m_ErcEnableMode, ref size);
                    return (ERCModeEnable)m_ErcEnableMode;
                }
                else
                    return (ERCModeEnable)m_ErcEnableMode;
            }
            set
            {
                // The cache is updated unconditionally, before any device interaction.
                m_ErcEnableMode = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT stays in the cache but never reaches the driver.
                    if (m_ErcEnableMode == (uint)ERCModeEnable.NOT_SUPPORT)
                        return;

                    // Success updates designValue.ErcEnableMode. Failure leaves it at the last
                    // accepted mode.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCEnableMode, ref m_ErcEnableMode, size);
                    if (result == 0)
                        designValue.ErcEnableMode = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set ErcEnableMode=" + m_ErcEnableMode.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ErcEnableMode = value;
            }
        }
        /// <summary>
        /// Default is ERC_ON_DISABLE, written through the setter and so to the device if open.
        /// </summary>
        public void ResetErcEnableMode()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputEnableControl) <= 0)
            {
                ErcEnableMode = ERCModeEnable.NOT_SUPPORT;
                return;
            }
            else
                ErcEnableMode = ERCModeEnable.ERC_ON_DISABLE;
        }
        /// <summary>
        /// True only when the mode differs from ERC_ON_DISABLE on a device with the feature bit;
        /// otherwise false.
        /// </summary>
        public bool ShouldSerializeErcEnableMode()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputEnableControl) <= 0)
                return (ErcEnableMode != ERCModeEnable.NOT_SUPPORT);
            else
                return (ErcEnableMode != ERCModeEnable.ERC_ON_DISABLE);
        }

        #endregion

        #region ErcOnTime

        /// <summary>
        /// ERC active on-time, stored under DEVPROPF_ERCOnTime and gated by ERCOutputOntimeControl.
        /// The enum value itself is what gets sent to the driver as a uint.
        /// </summary>
        [DescriptionAttribute("Sets the on-time length for ERC active.")]
        [CategoryAttribute("ERC")]
        public ERCOnTime ErcOnTime
        {
            get
            {
                // Clear ERCOutputOntimeControl bit: NOT_SUPPORT, no device access.
                if ((FtErcMap & (uint)ErcMap.ERCOutputOntimeControl) <= 0)
                    return ERCOnTime.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // The driver result lands in m_ErcOnTime and is cast back to ERCOnTime. An
                    // unmatched number simply becomes an unnamed enum value.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCOnTime, ref m_ErcOnTime, ref size);
                    return (ERCOnTime)m_ErcOnTime;
                }
                else
                    return (ERCOnTime)m_ErcOnTime;
            }
            set
            {
                // The enum is cast to uint for the cache, which is the exact value handed to
                // mAcm_SetProperty.
                m_ErcOnTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT is skipped for the driver only.
                    if (m_ErcOnTime == (uint)ERCOnTime.NOT_SUPPORT)
                        return;

                    // On status 0, designValue.ErcOnTime mirrors the value. Other codes follow the
                    // shared reporting rule.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCOnTime, ref m_ErcOnTime, size);
                    if (result == 0)
                        designValue.ErcOnTime = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set ErcOnTime=" + m_ErcOnTime.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ErcOnTime = value;
            }
        }
        /// <summary>
        /// Default on-time is ERC_ON_12US when the feature exists.
        /// </summary>
        public void ResetErcOnTime()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputOntimeControl) <= 0)
            {
                ErcOnTime = ERCOnTime.NOT_SUPPORT;
                return;
            }
            else
                ErcOnTime = ERCOnTime.ERC_ON_12US;
        }
        /// <summary>
        /// Persists any on-time other than ERC_ON_12US. It is always false without the feature bit.
        /// </summary>
        public bool ShouldSerializeErcOnTime()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputOntimeControl) <= 0)
                return (ErcOnTime != ERCOnTime.NOT_SUPPORT);
            else
                return (ErcOnTime != ERCOnTime.ERC_ON_12US);
        }

        #endregion

        #region ErcOffTime

        /// <summary>
        /// ERC off-time, paired with ErcOnTime but gated by its own ERCOutputOfftimeControl bit and
        /// stored under DEVPROPF_ERCOffTime.
        /// </summary>
        [DescriptionAttribute("Sets the off-time length for ERC active.")]
        [CategoryAttribute("ERC")]
        public ERCOffTime ErcOffTime
        {
            get
            {
                // With the off-time bit clear, NOT_SUPPORT is returned regardless of the on-time
                // bit.
                if ((FtErcMap & (uint)ErcMap.ERCOutputOfftimeControl) <= 0)
                    return ERCOffTime.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_ErcOffTime from the device. The status is ignored.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCOffTime, ref m_ErcOffTime, ref size);
                    return (ERCOffTime)m_ErcOffTime;
                }
                else
                    return (ERCOffTime)m_ErcOffTime;
            }
            set
            {
                // Cached before the driver is asked, so m_ErcOffTime reflects the request even if
                // the write then fails.
                m_ErcOffTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // NOT_SUPPORT is not forwarded to the device.
                    if (m_ErcOffTime == (uint)ERCOffTime.NOT_SUPPORT)
                        return;

                    // designValue.ErcOffTime changes only on status 0 while a device is open.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ERCOffTime, ref m_ErcOffTime, size);
                    if (result == 0)
                        designValue.ErcOffTime = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set ErcOffTime=" + m_ErcOffTime.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ErcOffTime = value;
            }
        }
        /// <summary>
        /// Default off-time is ERC_OFF_0US.
        /// </summary>
        public void ResetErcOffTime()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputOfftimeControl) <= 0)
            {
                ErcOffTime = ERCOffTime.NOT_SUPPORT;
                return;
            }
            else
                ErcOffTime = ERCOffTime.ERC_OFF_0US;
        }
        /// <summary>
        /// True when the off-time differs from ERC_OFF_0US on a device that has the feature.
        /// </summary>
        public bool ShouldSerializeErcOffTime()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputOfftimeControl) <= 0)
                return (ErcOffTime != ERCOffTime.NOT_SUPPORT);
            else
                return (ErcOffTime != ERCOffTime.ERC_OFF_0US);
        }

        #endregion

        #region RstLogic

        /// <summary>
        /// Rst signal logic under DEVPROPF_ResetLogic. It reuses ERCOutputLogicControl from
        /// FtErcMap rather than a bit of its own.
        /// </summary>
        [DescriptionAttribute("Sets the active logic for Rst signal.")]
        [CategoryAttribute("ERC")]
        public RstLogic RstLogic
        {
            get
            {
                // Same bit as ErcLogic, so a device without ERC logic control also reports
                // RstLogic as NOT_SUPPORT.
                if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
                    return RstLogic.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Unlike the other getters, this one checks the driver status. Any non-zero
                    // return yields NOT_SUPPORT even though the feature bit is set, so a device
                    // that rejects DEVPROPF_ResetLogic reads as unsupported.
                    if (Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ResetLogic, ref m_RstLogic, ref size) != 0)
                        return RstLogic.NOT_SUPPORT;
                    return (RstLogic)m_RstLogic;
                }
                else
                    return (RstLogic)m_RstLogic;
            }
            set
            {
                // The cache takes the value before the NOT_SUPPORT check, as in the other setters.
                m_RstLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Writing NOT_SUPPORT, including a value the getter may have produced after a
                    // failed read, never reaches the driver.
                    if (m_RstLogic == (uint)RstLogic.NOT_SUPPORT)
                        return;

                    // Status 0 updates designValue.RstLogic. The tolerated codes are silent, and
                    // other codes show the error box.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_ResetLogic, ref m_RstLogic, size);
                    if (result == 0)
                        designValue.RstLogic = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set RstLogic=" + m_RstLogic.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.RstLogic = value;
            }
        }
        /// <summary>
        /// Default RST_ACT_HIGH, matching the ERC logic default.
        /// </summary>
        public void ResetRstLogic()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
            {
                RstLogic = RstLogic.NOT_SUPPORT;
                return;
            }
            else
                RstLogic = RstLogic.RST_ACT_HIGH;
        }
        /// <summary>
        /// The getter can turn a failed read into NOT_SUPPORT. In that case, with the feature bit
        /// set, this returns true, because NOT_SUPPORT differs from RST_ACT_HIGH.
        /// </summary>
        public bool ShouldSerializeRstLogic()
        {
            if ((FtErcMap & (uint)ErcMap.ERCOutputLogicControl) <= 0)
                return (RstLogic != RstLogic.NOT_SUPPORT);
            else
                return (RstLogic != RstLogic.RST_ACT_HIGH);
        }

        #endregion

        #endregion

        #region SD Properties

        #region SdLogic

        /// <summary>
        /// SD signal logic under DEVPROPF_SDLogic, gated by SDLogicControl in FtSdMap. Each SD
        /// property below has its own bit in that mask.
        /// </summary>
        [DescriptionAttribute("Sets the active logic for SD signal.")]
        [CategoryAttribute("SD")]
        public SDLogic SdLogic
        {
            get
            {
                // Clear SDLogicControl bit: NOT_SUPPORT, without reading the device or m_SdLogic.
                if ((FtSdMap & (uint)SDMap.SDLogicControl) <= 0)
                    return SDLogic.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_SdLogic. The status is not examined.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDLogic, ref m_SdLogic, ref size);
                    return (SDLogic)m_SdLogic;
                }
                else
                    return (SDLogic)m_SdLogic;
            }
            set
            {
                m_SdLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // The NOT_SUPPORT check comes before size is set here, which does not change
                    // the outcome: the value is still cached and still kept off the driver.
                    if (m_SdLogic == (uint)SDLogic.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Success records the logic in designValue.SdLogic. Failures follow the shared
                    // filter and message.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDLogic, ref m_SdLogic, size);
                    if (result == 0)
                        designValue.SdLogic = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set SdLogic=" + m_SdLogic.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.SdLogic = value;
            }
        }
        /// <summary>
        /// The SD default is SD_ACT_LOW, the opposite polarity to the In Position, ERC and Rst
        /// logic defaults.
        /// </summary>
        public void ResetSdLogic()
        {
            if ((FtSdMap & (uint)SDMap.SDLogicControl) <= 0)
            {
                SdLogic = SDLogic.NOT_SUPPORT;
                return;
            }
            else
                SdLogic = SDLogic.SD_ACT_LOW;
        }
        /// <summary>
        /// Persists any logic other than SD_ACT_LOW. It is always false without SDLogicControl.
        /// </summary>
        public bool ShouldSerializeSdLogic()
        {
            if ((FtSdMap & (uint)SDMap.SDLogicControl) <= 0)
                return (SdLogic != SDLogic.NOT_SUPPORT);
            else
                return (SdLogic != SDLogic.SD_ACT_LOW);
        }

        #endregion

        #region SdEnable

        /// <summary>
        /// Enables or disables the SD signal through DEVPROPF_SDEnable, gated by SDEnableControl.
        /// </summary>
        [DescriptionAttribute("Enables/Disables the SD signal.")]
        [CategoryAttribute("SD")]
        public SDEnable SdEnable
        {
            get
            {
                // SDEnableControl clear: NOT_SUPPORT is returned.
                if ((FtSdMap & (uint)SDMap.SDEnableControl) <= 0)
                    return SDEnable.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // The driver writes into m_SdEnable, keeping the cache in step with the
                    // device.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDEnable, ref m_SdEnable, ref size);
                    return (SDEnable)m_SdEnable;
                }
                else
                    return (SDEnable)m_SdEnable;
            }
            set
            {
                m_SdEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT stays in the cache but is not sent.
                    if (m_SdEnable == (uint)SDEnable.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // designValue.SdEnable follows only accepted values while a device is open.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDEnable, ref m_SdEnable, size);
                    if (result == 0)
                        designValue.SdEnable = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set SdEnable=" + m_SdEnable.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.SdEnable = value;
            }
        }
        /// <summary>
        /// Unlike most enable defaults in this class, SD defaults to enabled (SD_EN).
        /// </summary>
        public void ResetSdEnable()
        {
            if ((FtSdMap & (uint)SDMap.SDEnableControl) <= 0)
            {
                SdEnable = SDEnable.NOT_SUPPORT;
                return;
            }
            else
                SdEnable = SDEnable.SD_EN;
        }
        /// <summary>
        /// True only when SD has been turned away from SD_EN on a device with the feature.
        /// </summary>
        public bool ShouldSerializeSdEnable()
        {
            if ((FtSdMap & (uint)SDMap.SDEnableControl) <= 0)
                return (SdEnable != SDEnable.NOT_SUPPORT);
            else
                return (SdEnable != SDEnable.SD_EN);
        }

        #endregion

        #region SdReact

        /// <summary>
        /// SD reacting mode. Note that the driver property id is DEVPROPF_SDMode, not a name
        /// matching the property.
        /// </summary>
        [DescriptionAttribute("Sets the reacting mode for SD signal.")]
        [CategoryAttribute("SD")]
        public SDReact SdReact
        {
            get
            {
                // SDReactModeControl clear: NOT_SUPPORT is returned.
                if ((FtSdMap & (uint)SDMap.SDReactModeControl) <= 0)
                    return SDReact.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Reads DEVPROPF_SDMode into m_SdReact. The status is ignored.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDMode, ref m_SdReact, ref size);
                    return (SDReact)m_SdReact;
                }
                else
                    return (SDReact)m_SdReact;
            }
            set
            {
                m_SdReact = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached but not written.
                    if (m_SdReact == (uint)SDReact.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Writes DEVPROPF_SDMode. Status 0 copies the value into designValue.SdReact.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDMode, ref m_SdReact, size);
                    if (result == 0)
                        designValue.SdReact = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set SdReact=" + m_SdReact.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.SdReact = value;
            }
        }
        /// <summary>
        /// Default reacting mode is SD_DEC_TO_STOP.
        /// </summary>
        public void ResetSdReact()
        {
            if ((FtSdMap & (uint)SDMap.SDReactModeControl) <= 0)
            {
                SdReact = SDReact.NOT_SUPPORT;
                return;
            }
            else
                SdReact = SDReact.SD_DEC_TO_STOP;
        }
        /// <summary>
        /// Persists any mode other than SD_DEC_TO_STOP. It is always false without the feature bit.
        /// </summary>
        public bool ShouldSerializeSdReact()
        {
            if ((FtSdMap & (uint)SDMap.SDReactModeControl) <= 0)
                return (SdReact != SDReact.NOT_SUPPORT);
            else
                return (SdReact != SDReact.SD_DEC_TO_STOP);
        }

        #endregion

        #region SdLatch

        /// <summary>
        /// SD latch control under DEVPROPF_SDLatch, gated by SDLatchControl.
        /// </summary>
        [DescriptionAttribute("Sets the latch control for SD signal.")]
        [CategoryAttribute("SD")]
        public SDLatch SdLatch
        {
            get
            {
                // SDLatchControl clear: NOT_SUPPORT is returned.
                if ((FtSdMap & (uint)SDMap.SDLatchControl) <= 0)
                    return SDLatch.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_SdLatch from the device as a side effect of reading.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDLatch, ref m_SdLatch, ref size);
                    return (SDLatch)m_SdLatch;
                }
                else
                    return (SDLatch)m_SdLatch;
            }
            set
            {
                m_SdLatch = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is kept off the driver but left in m_SdLatch.
                    if (m_SdLatch == (uint)SDLatch.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Success updates designValue.SdLatch. Other codes go through the shared
                    // filter.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_SDLatch, ref m_SdLatch, size);
                    if (result == 0)
                        designValue.SdLatch = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set SdLatch=" + m_SdLatch.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.SdLatch = value;
            }
        }
        /// <summary>
        /// Default is SD_LATCH_DIS.
        /// </summary>
        public void ResetSdLatch()
        {
            if ((FtSdMap & (uint)SDMap.SDLatchControl) <= 0)
            {
                SdLatch = SDLatch.NOT_SUPPORT;
                return;
            }
            else
                SdLatch = SDLatch.SD_LATCH_DIS;
        }
        /// <summary>
        /// True when the latch differs from SD_LATCH_DIS on a device with the feature bit.
        /// </summary>
        public bool ShouldSerializeSdLatch()
        {
            if ((FtSdMap & (uint)SDMap.SDLatchControl) <= 0)
                return (SdLatch != SDLatch.NOT_SUPPORT);
            else
                return (SdLatch != SDLatch.SD_LATCH_DIS);
        }

        #endregion

        #endregion

        #region HardwareLimit Properties

        #region ElEnable

        /// <summary>
        /// Overall hardware limit mode under DEVPROPF_HwLimitMode. All three HLMT properties share
        /// the HwLimitControl bit in FtHELMap, so they are supported or unsupported together.
        /// </summary>
        [DescriptionAttribute("Enables/Disables the hardware limit signal.")]
        [CategoryAttribute("HLMT")]
        public HLmtEnable ElEnable
        {
            get
            {
                // HwLimitControl clear: NOT_SUPPORT for this and for MelEnable and PelEnable
                // alike.
                if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                    return HLmtEnable.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // The driver fills m_ElEnable. The status is not checked.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwLimitMode, ref m_ElEnable, ref size);
                    return (HLmtEnable)m_ElEnable;
                }
                else
                    return (HLmtEnable)m_ElEnable;
            }
            set
            {
                // Cached before the NOT_SUPPORT check and the driver call.
                m_ElEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT never reaches the driver.
                    if (m_ElEnable == (uint)HLmtEnable.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Status 0 records the value in designValue.ElEnable. Tolerated codes are
                    // silent.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwLimitMode, ref m_ElEnable, size);
                    if (result == 0)
                        designValue.ElEnable = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set ElEnable=" + ElEnable.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ElEnable = value;
            }
        }
        /// <summary>
        /// ElEnable defaults to HLMT_EN, while the negative and positive limit properties below
        /// default to HLMT_DIS.
        /// </summary>
        public void ResetElEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
            {
                ElEnable = HLmtEnable.NOT_SUPPORT;
                return;
            }
            else
                ElEnable = HLmtEnable.HLMT_EN;
        }
        /// <summary>
        /// Persists ElEnable only when it differs from HLMT_EN on a device with HwLimitControl.
        /// </summary>
        public bool ShouldSerializeElEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                return (ElEnable != HLmtEnable.NOT_SUPPORT);
            else
                return (ElEnable != HLmtEnable.HLMT_EN);
        }

        #endregion

        #region MelEnable

        /// <summary>
        /// Negative hardware limit under DEVPROPF_HwNegativeLimitMode, using the same HLmtEnable
        /// enum and feature bit as ElEnable.
        /// </summary>
        [DescriptionAttribute("Enables/Disables the negative hardware limit for this axis.")]
        [CategoryAttribute("HLMT")]
        public HLmtEnable MelEnable
        {
            get
            {
                // Shares the HwLimitControl gate with ElEnable and PelEnable.
                if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                    return HLmtEnable.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // Refreshes m_MelEnable from the device. The status is ignored.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwNegativeLimitMode, ref m_MelEnable, ref size);
                    return (HLmtEnable)m_MelEnable;
                }
                else
                    return (HLmtEnable)m_MelEnable;
            }
            set
            {
                m_MelEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT is cached but not sent.
                    if (m_MelEnable == (uint)HLmtEnable.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Success updates designValue.MelEnable. Other codes follow the shared
                    // reporting rule.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwNegativeLimitMode, ref m_MelEnable, size);
                    if (result == 0)
                        designValue.MelEnable = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set MelEnable=" + m_MelEnable.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.MelEnable = value;
            }
        }
        /// <summary>
        /// Default HLMT_DIS, applied through the setter.
        /// </summary>
        public void ResetMelEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
            {
                MelEnable = HLmtEnable.NOT_SUPPORT;
                return;
            }
            else
                MelEnable = HLmtEnable.HLMT_DIS;
        }
        /// <summary>
        /// True when the negative limit differs from HLMT_DIS on a device with the feature bit.
        /// </summary>
        public bool ShouldSerializeMelEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                return (MelEnable != HLmtEnable.NOT_SUPPORT);
            else
                return (MelEnable != HLmtEnable.HLMT_DIS);
        }

        #endregion

        #region PelEnable

        /// <summary>
        /// Positive hardware limit under DEVPROPF_HwPositiveLimitMode. It mirrors MelEnable except
        /// for the property id and cache field.
        /// </summary>
        [DescriptionAttribute("Enables/Disables the positive hardware limit for this axis.")]
        [CategoryAttribute("HLMT")]
        public HLmtEnable PelEnable
        {
            get
            {
                // HwLimitControl clear: NOT_SUPPORT is returned.
                if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                    return HLmtEnable.NOT_SUPPORT;
                if (Handle != IntPtr.Zero)
                {
                    uint size = sizeof(uint);
                    // The driver fills m_PelEnable. The status is not checked.
                    Motion.Motion.mAcm_GetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwPositiveLimitMode, ref m_PelEnable, ref size);
                    return (HLmtEnable)m_PelEnable;
                }
                else
                    return (HLmtEnable)m_PelEnable;
            }
            set
            {
                m_PelEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // NOT_SUPPORT stays in m_PelEnable and is kept off the device.
                    if (m_PelEnable == (uint)HLmtEnable.NOT_SUPPORT)
                        return;

                    uint size = sizeof(uint);
                    // Status 0 copies the value into designValue.PelEnable.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)MotionDeviceProperties.DEVPROPF_HwPositiveLimitMode, ref m_PelEnable, size);
                    if (result == 0)
                        designValue.PelEnable = value;
                    else if (result != (uint)ErrorCode.ERR_NoDefine && result != (uint)ErrorCode.ERR_FunctionNotSupport)
                    {
                        MessageBox.Show("Set PelEnable=" + m_PelEnable.ToString() + " failed with Error Code[0x"
                            + Convert.ToString(result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.PelEnable = value;
            }
        }
        /// <summary>
        /// Default HLMT_DIS, the same as MelEnable.
        /// </summary>
        public void ResetPelEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
            {
                PelEnable = HLmtEnable.NOT_SUPPORT;
                return;
            }
            else
                PelEnable = HLmtEnable.HLMT_DIS;
        }
        /// <summary>
        /// Persists only a positive-limit setting other than HLMT_DIS. It is always false without
        /// HwLimitControl.
        /// </summary>
        public bool ShouldSerializePelEnable()
        {
            if ((FtHELMap & (uint)HLmtMap.HwLimitControl) <= 0)
                return (PelEnable != HLmtEnable.NOT_SUPPORT);
            else
                return (PelEnable != HLmtEnable.HLMT_DIS);
        }

        #endregion

        #endregion
    }
}
