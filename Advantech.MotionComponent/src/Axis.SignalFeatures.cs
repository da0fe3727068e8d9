/*
 * Each of ten read-only properties reports, for one signal, a bitmask of what this motion axis
 * supports, and they all follow one pattern. When the axis has an open driver handle, the property
 * asks the driver through mAcm_GetProperty with a property ID, and the driver writes the answer
 * into a matching m_Ft… field on the instance. That field therefore also holds the last value
 * read. Without a handle, the property falls back to a fixed table keyed by the DeviceType string
 * of m_MotionDevice, and unknown types report 0. The first four properties test m_MotionDevice
 * before Handle, while the last six test Handle first. So with an open handle but no device, the
 * first four return 0 and the last six still query the driver.
 */
using System;
using System.ComponentModel;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class Axis : System.ComponentModel.Component
    {
        #region Public Properties

        /// <summary>
        /// Reads the IN2 support mask. The Category and Description attributes group and label the
        /// value in a designer property grid. There is no setter, so callers can only read the
        /// value, and each read either queries the driver or consults the table below.
        /// </summary>
        [Category("Features"), Description("The IN2 features supported by this motion axis.")]
        public uint FtIN2Map
        {
            get
            {
                // The driver branch sits inside this test, so a null m_MotionDevice returns 0 at
                // once, even when Handle is already open.
                if (m_MotionDevice != null)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint sRet;
                        // dSize is the buffer length in bytes, 4 for the uint field. It is
                        // declared fresh on every read because it goes by ref and the call may
                        // change it.
                        uint dSize = 4;
                        // The field goes by ref, so the call can write straight into m_FtIN2Map.
                        // The status in sRet is not examined, so the value returned is the field's
                        // contents after the call, whatever status the call reports.
                        sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxIN2Map, ref m_FtIN2Map, ref dSize);
                        return m_FtIN2Map;//ref from driver
                    }
                    else
                    {
                        // Offline table. String matching in a switch is exact and case-sensitive,
                        // so a type spelled differently, or a null DeviceType, falls through to
                        // default and reports 0. For example, "PCIE1245V" returns 7, and
                        // "AMAX2210" returns 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            // The PCI1240/PCI1220, PCI1244 and AMAX groups are listed separately
                            // but all return 0 here. So for IN2, only the platform group reports
                            // any support.
                            case "PCI1240":
                            case "PCI1220":
                                return 0;
                            case "PCI1244":
                                return 0;
                            case "AMAX2210":
                            case "AMAX2240":
                                return 0;
                            //Platform motion card
                            case "PCI1245":
                            // All platform types, including the V_ prefixed names, share one mask
                            // here, 7. A new card becomes known to this property only once its
                            // exact string is added to this group.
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
                                return 7;

                            // Any DeviceType not named above lands here and is reported as having
                            // no IN2 support.
                            default:
                                return 0; //No support
                        }

                    }

                }
                else return 0;
            }

        }

        /// <summary>
        /// Reads the IN4 support mask by the same two paths as FtIN2Map, using FT_AxIN4Map as the
        /// property ID and m_FtIN4Map as the field the driver writes into. The offline values match
        /// FtIN2Map case for case: 7 for the platform group and 0 for every other type.
        /// </summary>
        [Category("Features"), Description("The IN4 features supported by this motion axis.")]
        public uint FtIN4Map
        {
            get
            {
                // The device is tested before the handle, so a null m_MotionDevice returns 0
                // without querying the driver, even when Handle is open.
                if (m_MotionDevice != null)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint sRet;
                        uint dSize = 4;
                        // As in FtIN2Map, sRet is stored but not checked. The result is whatever
                        // m_FtIN4Map holds once the call returns.
                        sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxIN4Map, ref m_FtIN4Map, ref dSize);
                        return m_FtIN4Map;//ref from driver
                    }
                    else
                    {
                        // Offline lookup. For example, with no handle and DeviceType "PCI1244",
                        // the switch returns 0; with "MIC3285", it returns 7.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0;//Not Supported
                            case "PCI1244":
                                return 0;//Not Supported
                            case "AMAX2210":
                            case "AMAX2240":
                                return 0;//Not Supported

                            //Platform motion card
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
                                return 7;

                            default:
                                return 0; //No support
                        }

                    }

                }
                else return 0;

            }
        }

        /// <summary>
        /// Reads the IN5 support mask, using FT_AxIN5Map and m_FtIN5Map. Its order of checks and
        /// its offline values are the same as FtIN4Map.
        /// </summary>
        [Category("Features"), Description("The IN5 features supported by this motion axis.")]
        public uint FtIN5Map
        {
            get
            {
                // A null device short-circuits to 0 before Handle is looked at.
                if (m_MotionDevice != null)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint sRet;
                        uint dSize = 4;
                        // The driver writes into m_FtIN5Map by ref, and the value is returned
                        // without checking sRet.
                        sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxIN5Map, ref m_FtIN5Map, ref dSize);
                        return m_FtIN5Map;//ref from driver
                    }
                    else
                    {
                        // Offline table. Only the platform group reports anything, 7; the older
                        // families and unknown types report 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0;//Not Support
                            case "PCI1244":
                                return 0;//Not Support
                            case "AMAX2210":
                            case "AMAX2240":
                                return 0;//Not Support

                            //Platform motion card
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
                                return 7;

                            default:
                                return 0; //No support
                        }

                    }

                }
                else return 0;
            }
        }

        /// <summary>
        /// Reads the In-Position support mask, using FT_AxInpMap and m_FtInpMap. Unlike the IN
        /// maps, the offline table gives nonzero values to the older families too. So a PCI1240
        /// reports 0 for IN2, IN4 and IN5 but 3 here.
        /// </summary>
        [Category("Features"), Description("The In-Position features supported by this motion axis.")]
        public uint FtInpMap
        {
            get
            {
                // As in the IN maps, the device is tested first, so a null device returns 0 even
                // with an open handle.
                if (m_MotionDevice != null)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint sRet;
                        uint dSize = 4;
                        // sRet is not checked. The returned value is m_FtInpMap as left after the
                        // call.
                        sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxInpMap, ref m_FtInpMap, ref dSize);
                        return m_FtInpMap;//ref from driver
                    }
                    else
                    {
                        // Offline lookup. For example, with no handle, "PCI1220" and "PCI1244"
                        // both return 3, "AMAX2240" returns 2, "PCI1285T" returns 3, and an
                        // unlisted type returns 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                            case "PCI1244":
                                return 3; //In-positon, RDY
                            case "AMAX2210":
                            case "AMAX2240":
                                return 2; //In-positon
                            //Platform motion card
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
                                // The platform group reports the same value as the
                                // PCI1240/PCI1220/PCI1244 group, 3. Only the AMAX pair differs
                                // among the listed types.
                                return 3; //Vaild

                            default:
                                return 0;
                        }

                    }

                }
                else return 0;

            }
        }  

        /// <summary>
        /// Reads the ERC support mask, using FT_AxErcMap and m_FtErcMap. From here on, Handle is
        /// tested before m_MotionDevice, so an open handle queries the driver even when no device
        /// object is set. The device is needed only for the offline table.
        /// </summary>
        [Category("Features"), Description("The ERC features supported by this motion axis.")]
        public uint FtErcMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint sRet;
                    uint dSize = 4;
                    // The driver writes into m_FtErcMap by ref. The result is returned without
                    // looking at sRet.
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxErcMap, ref m_FtErcMap, ref dSize);
                    return m_FtErcMap;//ref from driver
                }
                else
                {
                    // With neither a handle nor a device there is nothing to look up, so the
                    // getter returns 0.
                    if (m_MotionDevice != null)
                    {
                        // Offline values differ by family. For example, "PCI1244" with no handle
                        // returns 9, the AMAX pair return 15, the platform group returns 3, and
                        // PCI1240/PCI1220 return 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0; //No support
                            case "PCI1244":
                                return 9; //Line-Drive/Open-Drive
                            case "AMAX2210":
                            case "AMAX2240":
                                return 15; //b1111: ERC, ALM, INP, EZ
                            //Platform motion card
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
                                // Every platform type shares 3 here, so adding a card to this
                                // group gives it the same ERC mask as the rest.
                                return 3;

                            default:
                                return 0; //No support
                        }

                    }
                    else return 0;

                }

            }
        }


        /// <summary>
        /// Reads the ERC-Enable-Mode support mask, using FT_AxErcEnableModeMap and
        /// m_FtErcEnableModeMap. Like FtErcMap, it tests Handle first, so the driver is queried
        /// whenever a handle exists, whether or not m_MotionDevice is set.
        /// </summary>
        [Category("Features"), Description("The ERC-Enable-Mode features supported by this motion axis.")]
        public uint FtErcEnableModeMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint sRet;
                    uint dSize = 4;
                    // sRet is not examined, so the value returned is whatever m_FtErcEnableModeMap
                    // holds after the call.
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxErcEnableModeMap, ref m_FtErcEnableModeMap, ref dSize);
                    return m_FtErcEnableModeMap;//ref from driver
                }
                else
                {
                    // The offline table needs the device's type string; a null device reports 0.
                    if (m_MotionDevice != null)
                    {
                        // Offline lookup. For example, with no handle, "AMAX2210" returns 15 and
                        // "PCI1245HP" returns 1, while "PCI1244" returns 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0;//Not Support
                            case "PCI1244":
                                return 0;//Not Support
                            case "AMAX2210":
                            case "AMAX2240":
                                return 15;//b1111: Immediate On/Off, After-In-POS by INP, After-In-Position by ALARM, After-In-Position by the time in msec
                            //Platform motion card
                            case "PCI1245":
                            // The platform cards are split into two case groups, this one and the
                            // PCI1285/PCI1274/PCI1245L/MIC group below, but both return 1. Which
                            // group a type sits in has no effect unless one group's value is
                            // changed.
                            case "PCI1245T":
                            case "PCI1265":
                            case "PCI1245E":
                            case "PCI1245V":
                            case "PCIE1245":
                            case "PCIE1245E":
                            case "PCIE1245V":
                            case "PCI1245HP":
                            case "MVP3245":
                            case "MVP3245P":
                            case "V_PCI1245":
                            case "V_PCI1265":
                            case "V_PCI1245E":
                            case "V_PCI1245V":
                                return 1;

                            // The second platform group also returns 1, so every listed platform
                            // type reports the same ERC enable-mode mask.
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
                                return 1;

                            default:
                                return 0; //No support
                        }

                    }
                    else return 0;

                }

            }
        }

        /// <summary>
        /// Reads the ERC-On-Time support mask, using FT_AxErcOnTimeMap and m_FtErcOnTimeMap, and
        /// tests Handle first, as in the ERC getters above.
        /// </summary>
        [Category("Features"), Description("The ERC-On-Time features supported by this motion axis.")]
        public uint FtErcOnTimeMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint sRet;
                    uint dSize = 4;
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxErcOnTimeMap, ref m_FtErcOnTimeMap, ref dSize);
                    // The driver result goes by ref into m_FtErcOnTimeMap, and it is returned
                    // without checking the status in sRet.
                    return m_FtErcOnTimeMap;//ref from driver
                }
                else
                {
                    if (m_MotionDevice != null)
                    {
                        // Offline, only the AMAX pair report anything, 0xff, which is 255. Every
                        // other listed type, and any unknown type, gives 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0; //Not Support
                            case "PCI1244":
                                return 0; //Not Support
                            case "AMAX2210":
                            case "AMAX2240":
                                return 0xff;
                            //Platform motion card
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
                                // The platform group reports 0 here, even though it reports 3 for
                                // FtErcMap and 1 for FtErcEnableModeMap. Offline support for one
                                // ERC setting does not imply support for the others.
                                return 0; //Not Support

                            default:
                                return 0; //No support
                        }

                    }
                    else return 0;

                }
            }
        }

        /// <summary>
        /// Reads the ERC-Off-Time support mask, using FT_AxErcOffTimeMap and m_FtErcOffTimeMap,
        /// with the same Handle-first order as the other ERC getters.
        /// </summary>
        [Category("Features"), Description("The ERC-Off-Time features supported by this motion axis.")]
        public uint FtErcOffTimeMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint sRet;
                    uint dSize = 4;
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxErcOffTimeMap, ref m_FtErcOffTimeMap, ref dSize);
                    // sRet is ignored. The returned value is m_FtErcOffTimeMap after the call.
                    return m_FtErcOffTimeMap;//ref from driver
                }
                else
                {
                    if (m_MotionDevice != null)
                    {
                        // Offline lookup. For example, with no handle, "AMAX2240" returns 15,
                        // while "PCI1245" and "PCI1240" both return 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0;//Not Support
                            case "PCI1244":
                                return 0; //Not Support
                            case "AMAX2210":
                            case "AMAX2240":
                                return 15; //b1111: Immediate Off, After ERC-On-Time, After In-Position, After ALARM Signal
                            //Platform motion card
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
                                // The platform group reports 0 for off-time, as it does for
                                // on-time.
                                return 0;

                            default:
                                return 0; //No support
                        }

                    }
                    else return 0;

                }
            }
        }

        /// <summary>
        /// Reads the Slow-Down support mask, using FT_AxSdMap and m_FtSdMap. It tests Handle first,
        /// and unlike the getters above it checks the driver status.
        /// </summary>
        [Category("Features"), Description("The Slow-Down(SD) features supported by this motion axis.")]
        public uint FtSdMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // sRetFail is the fixed value, 0, that is reported when the driver call fails.
                    uint sRet, sRetFail = 0;
                    uint dSize = 4;
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxSdMap, ref m_FtSdMap, ref dSize);
                    // A status of 0 returns the value the driver wrote; any other status returns
                    // 0. So a failed query reads the same as a card with no slow-down support, and
                    // the two cannot be told apart from the result.
                    if (sRet == 0)
                        return m_FtSdMap;//ref from driver
                    else
                        return sRetFail; // return 0
                }
                else
                {
                    if (m_MotionDevice != null)
                    {
                        // Offline lookup. For example, with no handle, "PCI1244" returns 0xf and
                        // the AMAX pair return 15, which is the same number written two ways. The
                        // platform group and PCI1240/PCI1220 return 0.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 0;//Not Support
                            case "PCI1244":
                                return 0xf; //Line-Drive/Open-Drive sources
                            case "AMAX2210":
                            case "AMAX2240":
                                return 15; // f1111:ALARM, +EL, -EL, +EZ
                            //Platform motion card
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
                                // All platform types report 0 here, so on these cards only a
                                // driver query, not this table, can report slow-down support.
                                return 0;//No decelerate function support

                            default:
                                return 0; //No support
                        }

                    }
                    else return 0;

                }
            }
        }

        /// <summary>
        /// Reads the hardware-limit support mask. The property ID is FT_AxElMap and the field is
        /// m_FtHelMap, both spelled differently from the property name. Like FtSdMap, it tests
        /// Handle first and checks the driver status.
        /// </summary>
        [Category("Features"), Description("The hardware limit features supported by this motion axis.")]
        public uint FtHELMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint sRet, sRetFail = 0;
                    uint dSize = 4;
                    // The driver writes into m_FtHelMap by ref. The field is returned only when
                    // sRet is 0.
                    sRet = Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxElMap, ref m_FtHelMap, ref dSize);
                    // Any nonzero status returns sRetFail, that is 0, so a failed call reports no
                    // limit support rather than the field's contents.
                    if (sRet == 0)
                        return m_FtHelMap;//ref from driver
                    else
                        return sRetFail; // return 0
                }
                else
                {
                    if (m_MotionDevice != null)
                    {
                        // Offline lookup. For example, with no handle, "PCI1220" returns 6,
                        // "AMAX2210" returns 4, "PCI1245L" returns 7, and "PCI1244" returns 0.
                        // Here PCI1244 reports no support while PCI1240/PCI1220 do, the reverse of
                        // FtSdMap.
                        switch (m_MotionDevice.DeviceType)
                        {
                            case "PCI1240":
                            case "PCI1220":
                                return 6;//Two sources,  Line-Drive/Open-Drive
                            case "PCI1244":
                                return 0;//Not Support
                            case "AMAX2210":
                            case "AMAX2240":
                                return 4;//One warning level
                            //Platform motion card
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
                                // The platform group shares the mask 7, the same value it reports
                                // for IN2, IN4 and IN5.
                                return 7;

                            default:
                                // Unknown types, and any DeviceType not spelled exactly as a case
                                // label, report 0.
                                return 0; //No support
                        }

                    }
                    else return 0;

                }
            }
        }
        #endregion
    }

}
