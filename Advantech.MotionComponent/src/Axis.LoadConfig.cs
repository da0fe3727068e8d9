/*
 * Loads one axis's settings from one section of an INI file, checks them, and assigns them to this
 * axis's properties in a fixed order. The method stops at the first key that fails and returns
 * that key's error code; if every block passes it returns ErrorCode.SUCCESS. The limits come from
 * the attached device: its DeviceType string and its feature values FtMaxVel, FtMaxAcc,
 * FtPulseInModeMap, FtPulseOutModeMap, FtHELMap, FtHomeMap and FtSimStartSourceMap. Later checks
 * read values stored by earlier blocks, mainly PPU, CfgMaxVel, CfgMaxAcc and CfgMaxDec, so the
 * blocks must stay in this order. Any exception thrown while parsing is caught and reported as
 * ERR_ConfigFileNotExist.
 */
namespace Advantech.MotionComponent
{
    using Advantech.Motion;
    using AdvMotAPI;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Management;
    
    public partial class Axis : Component
    {        
        /// <summary>
        /// ConfigPath names the INI file and SectionName the section whose keys are read. The
        /// method returns a UInt32 status and does not throw. Each property is assigned as soon as
        /// its block passes, and nothing is rolled back. If a later key fails, the properties set
        /// before it keep their new values and the ones after it keep their old values.
        /// </summary>
        public UInt32 LoadConfig(string ConfigPath, string SectionName)
        {
            // Both conditions must hold before any file access: a MotionDevice must be attached
            // and Handle must be non-zero. If either is missing, control goes straight to the else
            // branch at the end, which returns ERR_NotInitial and changes no property.
            if ((this.MotionDevice != null) && (Handle != IntPtr.Zero))
            {
                // The existence check runs before the IniFile is built, so a wrong path returns
                // ERR_ConfigFileNotExist with every property unchanged. The catch at the end
                // returns the same code for any parse exception, so this code alone does not show
                // whether the file was missing or a value was bad.
                if (!File.Exists(ConfigPath))
                {
                    return (UInt32)ErrorCode.ERR_ConfigFileNotExist;
                }
                // Every Convert call below can throw. Convert raises FormatException for text that
                // does not parse and OverflowException for a number outside the target type, such
                // as negative text passed to Convert.ToUInt32. The one catch at the end of this
                // try receives all of these.
                try
                {
                    // One IniFile instance serves the whole load. Each block calls IniReadValue
                    // for its key again for the emptiness test, once for each bound and once more
                    // for the assignment, often three or four reads of the same key.
                    IniFile ini = new IniFile(ConfigPath);
                    // Every block below follows the same pattern. An empty string read for the key
                    // returns that key's error code, the range tests return the same code, and
                    // only when all of them pass is the value converted and assigned. PPU is
                    // tested as Int64 so that 0 or negative text returns ERR_AxPPU; for example
                    // "0" gives 0 <= 0 and fails. Text above UInt32.MaxValue passes this test, but
                    // the ToUInt32 call in the else branch then throws and ends in the catch.
                    if (ini.IniReadValue(SectionName, "PlsPerUnit") == "" || Convert.ToInt64(ini.IniReadValue(SectionName, "PlsPerUnit")) <= 0)    // {code:2181038080}
                    {
                        return (UInt32)ErrorCode.ERR_AxPPU;
                    }
                    else
                    {
                        // PPU must be assigned before the velocity and acceleration blocks,
                        // because they multiply configured values by PPU to compare them with
                        // device limits.
                        PPU = Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsPerUnit"));
                    }
                    // PPUDenominator only has to be present. Any text that Convert.ToUInt32 parses
                    // is accepted, 0 included, and text it cannot parse ends in the catch.
                    if (ini.IniReadValue(SectionName, "PPUDenominator") == "")    // {code:2181038133}
                    {
                        return (UInt32)ErrorCode.ERR_AxPpuDenominator;
                    }
                    else
                    {
                        PPUDenominator = Convert.ToUInt32(ini.IniReadValue(SectionName, "PPUDenominator"));
                    }                    
                    // ModuleRange must be from 0 to 8000000 inclusive: 8000000 passes and 8000001
                    // fails. The failure code is returned as a literal number, not through an
                    // ErrorCode member.
                    if (ini.IniReadValue(SectionName, "ModuleRange") == "" || Convert.ToInt64(ini.IniReadValue(SectionName, "ModuleRange")) < 0 || Convert.ToInt64(ini.IniReadValue(SectionName, "ModuleRange")) > 8000000)    // {code:2147483876}
                    {
                        return 2147483876;
                    }
                    else
                    {
                        ModuleRange = Convert.ToUInt32(ini.IniReadValue(SectionName, "ModuleRange"));
                    }
                    // MaxVelMinValue is the lower bound for MaxVel × PPU. For any DeviceType other
                    // than the two named strings it stays 0, so a negative product fails and zero
                    // passes.
                    double MaxVelMinValue = 0;
                    if (this.MotionDevice.DeviceType == "PCI1220" || this.MotionDevice.DeviceType == "PCI1240")
                    {
                        MaxVelMinValue = 8000;
                    }
                    // MaxVel is given in configured units and is multiplied by PPU before it is
                    // compared with FtMaxVel and MaxVelMinValue, both ends inclusive. Example with
                    // PPU 1000 on one of the two named device types: MaxVel 8 gives 8000 and
                    // passes the lower bound, provided FtMaxVel is at least 8000. MaxVel 7.9 gives
                    // 7900 and returns ERR_AxMaxVel.
                    if (ini.IniReadValue(SectionName, "MaxVel") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxVel")) * PPU > FtMaxVel || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxVel")) * PPU < MaxVelMinValue)    // {code:2147483661}
                    {
                        return (UInt32)ErrorCode.ERR_AxMaxVel;
                    }
                    else
                    {
                        // CfgMaxVel is stored unscaled. VelHigh, HomeOffsetVel, JogVelLow,
                        // JogVelHigh, HomeVelLow and HomeVelHigh are compared with it later
                        // without scaling, so this block must run before theirs.
                        CfgMaxVel = Convert.ToDouble(ini.IniReadValue(SectionName, "MaxVel"));
                    }
                    // The MaxAcc and MaxDec blocks share these two bounds and compare against them
                    // after scaling by PPU. By default the lower bound is 1 and the upper bound is
                    // the device's FtMaxAcc.
                    double MaxAccMinValue = 1;
                    double MaxAccMaxValue = FtMaxAcc;
                    if (this.MotionDevice.DeviceType == "PCI1220" || this.MotionDevice.DeviceType == "PCI1240")
                    {
                        // On the two named device types, both bounds follow from the scaled top
                        // speed V = CfgMaxVel × PPU: the lower bound is 125 × V / 8000 and the
                        // upper bound is 125 × V. With CfgMaxVel 10 and PPU 1000, V is 10000, so
                        // MaxAcc × PPU must lie between 156.25 and 1250000. MaxAcc 100 gives
                        // 100000 and passes, while MaxAcc 0.1 gives 100 and fails.
                        MaxAccMinValue = 125 * CfgMaxVel * PPU / 8000;
                        MaxAccMaxValue = (CfgMaxVel * PPU) * 125;
                    }
                    // MaxAcc × PPU must fall within the bounds just set, inclusive at both ends.
                    // The comparison uses doubles, so fractional MaxAcc values are accepted.
                    if (ini.IniReadValue(SectionName, "MaxAcc") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxAcc"))*PPU > MaxAccMaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxAcc")) * PPU < MaxAccMinValue)   // {code:2147483662}
                    {
                        return (UInt32)ErrorCode.ERR_AxMaxAcc;
                    }
                    else
                    {
                        // CfgMaxAcc is stored unscaled and is the upper bound for Acc, JogAcc and
                        // HomeAcc later in this method.
                        CfgMaxAcc = Convert.ToDouble(ini.IniReadValue(SectionName, "MaxAcc"));
                    }
                    // MaxDec is held to the same scaled bounds as MaxAcc, taken from the same
                    // CfgMaxVel and PPU. There is no separate range for deceleration.
                    if (ini.IniReadValue(SectionName, "MaxDec") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxDec")) * PPU > MaxAccMaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxDec")) * PPU < MaxAccMinValue)   // {code:2147483663}
                    {
                        return (UInt32)ErrorCode.ERR_AxMaxDec;
                    }
                    else
                    {
                        // CfgMaxDec is the upper bound for Dec, KillDec, JogDec and HomeDec
                        // further down.
                        CfgMaxDec = Convert.ToDouble(ini.IniReadValue(SectionName, "MaxDec"));
                    }                    
                    // MaxJerk only has to be present and not negative; 0 passes and no upper bound
                    // is applied.
                    if (ini.IniReadValue(SectionName, "MaxJerk") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxJerk")) < 0)    // {code:2147483664}
                    {
                        return (UInt32)ErrorCode.ERR_AxMaxJerk;
                    }
                    else
                    {
                        CfgMaxJerk = Convert.ToDouble(ini.IniReadValue(SectionName, "MaxJerk"));
                    }
                    // VelLow and VelHigh must both be present, and VelLow may not exceed VelHigh;
                    // equal values pass. For example VelLow 5 with VelHigh 3 returns
                    // ERR_AxLowHighVel before either value is stored.
                    if (ini.IniReadValue(SectionName, "VelLow") == "" || ini.IniReadValue(SectionName, "VelHigh") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "VelLow")) > Convert.ToDouble(ini.IniReadValue(SectionName, "VelHigh")))    // {code:2147483665}
                    {
                        return (UInt32)ErrorCode.ERR_AxLowHighVel;
                    }
                    else
                    {
                        // Only VelLow is stored here. The next block reads VelHigh again and
                        // checks it against CfgMaxVel before storing it.
                        VelLow = Convert.ToDouble(ini.IniReadValue(SectionName, "VelLow"));
                    }
                    // This block needs no emptiness test because the previous block already
                    // returned on an empty VelHigh. VelHigh may equal CfgMaxVel but may not exceed
                    // it.
                    if (Convert.ToDouble(ini.IniReadValue(SectionName, "VelHigh")) > this.CfgMaxVel)    // {code:2147483666}
                    {
                        return (UInt32)ErrorCode.ERR_AxVelHigh;
                    }
                    else
                    {
                        VelHigh = Convert.ToDouble(ini.IniReadValue(SectionName, "VelHigh"));
                    }
                    // AccMinValue is the lower bound for Acc × PPU and Dec × PPU. It is 1 in
                    // general and 125 on the two named device types.
                    double AccMinValue = 1;
                    if (this.MotionDevice.DeviceType == "PCI1220" || this.MotionDevice.DeviceType == "PCI1240")
                    {
                        AccMinValue = 125;
                    }
                    // Acc has an upper bound in configured units, CfgMaxAcc, and a lower bound
                    // after scaling by PPU. With PPU 1000 on one of the two named device types,
                    // Acc 0.125 gives 125 and passes, while Acc 0.1 gives 100 and returns
                    // ERR_AxAcc.
                    if (ini.IniReadValue(SectionName, "Acc") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "Acc")) > this.CfgMaxAcc || Convert.ToDouble(ini.IniReadValue(SectionName, "Acc"))*PPU < AccMinValue)    // {code:2147483667}
                    {
                        return (UInt32)ErrorCode.ERR_AxAcc;
                    }
                    else
                    {
                        Acc = Convert.ToDouble(ini.IniReadValue(SectionName, "Acc"));
                    }
                     // Dec follows the same checks as Acc, with CfgMaxDec as its upper bound and
                     // the same scaled AccMinValue as its lower bound.
                     if (ini.IniReadValue(SectionName, "Dec") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "Dec")) > this.CfgMaxDec || Convert.ToDouble(ini.IniReadValue(SectionName, "Dec")) * PPU < AccMinValue)    // {code:2147483668}
                    {
                        return (UInt32)ErrorCode.ERR_AxDec;
                    }
                    else
                    {
                        Dec = Convert.ToDouble(ini.IniReadValue(SectionName, "Dec"));
                    }             
                    // Jerk, like MaxJerk, only has to be present and not negative.
                    if (ini.IniReadValue(SectionName, "Jerk") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "Jerk")) < 0)    // {code:2147483669}
                    {
                        return (UInt32)ErrorCode.ERR_AxJerk;
                    }
                    else
                    {
                        Jerk = Convert.ToDouble(ini.IniReadValue(SectionName, "Jerk"));
                    }
                    JerkFactor = Convert.ToDouble(ini.IniReadValue(SectionName, "JerkFactor"));
                    // The value is treated as a set of bits and tested against FtPulseInModeMap.
                    // OR-ing the value into the map leaves the map unchanged only when every bit
                    // set in the value is already set in the map. Example with a map of 6: value 2
                    // gives 6, which is not greater, so it passes; value 1 gives 7 and returns
                    // ERR_AxPlsInMode. Value 0 passes with any map.
                    if (ini.IniReadValue(SectionName, "PlsInMde") == "" || (Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInMde")) | (this.FtPulseInModeMap)) > this.FtPulseInModeMap)    // {code:(2147483670)}
                    {
                        return (UInt32)ErrorCode.ERR_AxPlsInMode;
                    }
                    else
                    {
                        // The raw number is cast to PulseInMode after the bit-map test only; it is
                        // not checked against the enum's named members.
                        PulseInMode = (PulseInMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInMde"));
                    }
                    // Most of the enum-valued blocks from here on use the same range test: the
                    // text must parse as UInt32 and be no greater than the numeric value of the
                    // enum member named in the test, here PulseInLogic.PIN_ACT_HIGH. Negative text
                    // such as -1 makes Convert.ToUInt32 throw OverflowException, so it ends in the
                    // catch and returns ERR_ConfigFileNotExist.
                    if (ini.IniReadValue(SectionName, "PlsInLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInLogic")) > (uint)PulseInLogic.PIN_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "PlsInLogic")) < 0)     // {code:2147483735}
                    {
                        return (UInt32)ErrorCode.ERR_AxPlsInLogic;
                    }
                    else
                    {
                        PulseInLogic = (PulseInLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInLogic"));
                    }
                    // PlsInSrc may range from 0 up to the value of PulseInSource.COMMAND_PULSE.
                    if (ini.IniReadValue(SectionName, "PlsInSrc") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInSrc")) > (uint)PulseInSource.COMMAND_PULSE || Convert.ToInt32(ini.IniReadValue(SectionName, "PlsInSrc")) < 0)     // {code:2147483736}
                    {
                        return (UInt32)ErrorCode.ERR_AxPlsInSrc;
                    }
                    else
                    {
                        PulseInSource = (PulseInSource)Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInSrc"));
                    }
                    // PlsInMaxFreq is limited by PulseInMaxFreq.ENC_4MHZ. A number above that
                    // returns ERR_AxPulseInMaxFreq, and no other pulse-input setting is changed by
                    // this block.
                    if (ini.IniReadValue(SectionName, "PlsInMaxFreq") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInMaxFreq")) > (uint)PulseInMaxFreq.ENC_4MHZ || Convert.ToInt32(ini.IniReadValue(SectionName, "PlsInMaxFreq")) < 0)     // {code:2181038081}
                    {
                        return (UInt32)ErrorCode.ERR_AxPulseInMaxFreq;
                    }
                    else
                    {
                        PulseInMaxFreq = (PulseInMaxFreq)Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsInMaxFreq"));
                    }
                    // PlsOutMde uses the same bit-map test as PlsInMde, this time against
                    // FtPulseOutModeMap. A value with any bit outside that map returns
                    // ERR_AxPulseOutMode.
                    if (ini.IniReadValue(SectionName, "PlsOutMde") == "" || (Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsOutMde")) | (this.FtPulseOutModeMap)) > (this.FtPulseOutModeMap))    // {code:2147483671}
                    {
                        return (UInt32)ErrorCode.ERR_AxPulseOutMode;
                    }
                    else
                    {
                        PulseOutMode = (PulseOutMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "PlsOutMde"));
                    }
                    // The alarm keys are checked in this order: logic, reaction, enable and
                    // communication-error enable. A failure in a later alarm key leaves the
                    // earlier alarm properties already changed.
                    if (ini.IniReadValue(SectionName, "AlmLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmLogic")) > (uint)AlarmLogic.ALM_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "AlmLogic")) < 0)       // {code:2147483673}
                    {
                        return (UInt32)ErrorCode.ERR_AxAlmLogic;
                    }
                    else
                    {
                        AlarmLogic = (AlarmLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmLogic"));
                    }
                    // AlmReact may range from 0 up to the value of AlarmReact.ALM_DEC_TO_STOP.
                    if (ini.IniReadValue(SectionName, "AlmReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmReact")) > (uint)AlarmReact.ALM_DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "AlmReact")) < 0)       // {code:2147483751}
                    {
                        return (UInt32)ErrorCode.ERR_AxAlmReact;
                    }
                    else
                    {
                        AlarmReact = (AlarmReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmReact"));
                    }
                    if (ini.IniReadValue(SectionName, "AlmEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmEnable")) > (uint)AlarmEnable.ALM_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "AlmEnable")) < 0)       // {code:2147483672}
                    {
                        return (UInt32)ErrorCode.ERR_AxAlmEnable;
                    }
                    else
                    {
                        AlarmEnable = (AlarmEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmEnable"));
                    }
                    // AlmCommErrEnable uses AlarmEnable's bound and returns ERR_AxAlmEnable, the
                    // same code as AlmEnable, so a caller cannot tell from the code which of the
                    // two keys failed.
                    if (ini.IniReadValue(SectionName, "AlmCommErrEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmCommErrEnable")) > (uint)AlarmEnable.ALM_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "AlmCommErrEnable")) < 0)       // {code:2147483672}
                    {
                        return (UInt32)ErrorCode.ERR_AxAlmEnable;
                    }
                    else
                    {
                        AlarmCommErrorEnable = (AlarmEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "AlmCommErrEnable"));
                    }
                    // The stop inputs IN1, IN2, IN4 and IN5 each get three blocks, always in the
                    // order logic, reaction, enable, and each block has its own error code.
                    if (ini.IniReadValue(SectionName, "IN1StopLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopLogic")) > (uint)IN1StopLogic.STOP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "IN1StopLogic")) < 0)       // {code:2181038097}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN1StopLogic;
                    }
                    else
                    {
                        IN1StopLogic = (IN1StopLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopLogic"));
                    }
                    // IN1StopReact may range from 0 up to the value of IN1StopReact.DEC_TO_STOP.
                    if (ini.IniReadValue(SectionName, "IN1StopReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopReact")) > (uint)IN1StopReact.DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "IN1StopReact")) < 0)       // {code:2181038098}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN1StopReact;
                    }
                    else
                    {
                        IN1StopReact = (IN1StopReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopReact"));
                    }
                    // Both comparisons here use Convert.ToUInt32, so any text that parses as
                    // UInt32 and does not exceed the value of STOP_ENABLE passes. The IN2, IN4 and
                    // IN5 enable blocks do the same.
                    if (ini.IniReadValue(SectionName, "IN1StopEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopEnable")) > (uint)IN1StopEnable.STOP_ENABLE || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopEnable")) < 0)       // {code:2181038096}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN1StopEnable;
                    }
                    else
                    {
                        IN1StopEnable = (IN1StopEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1StopEnable"));
                    }
                    // IN2 repeats the IN1 checks with its own enums and error codes.
                    if (ini.IniReadValue(SectionName, "IN2StopLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopLogic")) > (uint)IN2StopLogic.STOP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "IN2StopLogic")) < 0)       // {code:2181038100}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN2StopLogic;
                    }
                    else
                    {
                        IN2StopLogic = (IN2StopLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "IN2StopReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopReact")) > (uint)IN2StopReact.DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "IN2StopReact")) < 0)       // {code:2181038101}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN2StopReact;
                    }
                    else
                    {
                        IN2StopReact = (IN2StopReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopReact"));
                    }
                    if (ini.IniReadValue(SectionName, "IN2StopEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopEnable")) > (uint)IN2StopEnable.STOP_ENABLE || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopEnable")) < 0)       // {code:2181038099}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN2StopEnable;
                    }
                    else
                    {
                        IN2StopEnable = (IN2StopEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2StopEnable"));
                    }
                    // IN4 repeats the same three checks, with its own enums and error codes.
                    if (ini.IniReadValue(SectionName, "IN4StopLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopLogic")) > (uint)IN4StopLogic.STOP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "IN4StopLogic")) < 0)       // {code:2181038103}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN4StopLogic;
                    }
                    else
                    {
                        IN4StopLogic = (IN4StopLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "IN4StopReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopReact")) > (uint)IN4StopReact.DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "IN4StopReact")) < 0)       // {code:2181038104}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN4StopReact;
                    }
                    else
                    {
                        IN4StopReact = (IN4StopReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopReact"));
                    }
                    if (ini.IniReadValue(SectionName, "IN4StopEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopEnable")) > (uint)IN4StopEnable.STOP_ENABLE || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopEnable")) < 0)       // {code:2181038102}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN4StopEnable;
                    }
                    else
                    {
                        IN4StopEnable = (IN4StopEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4StopEnable"));
                    }

                    // IN5 is the last stop input, checked the same way as IN1 through IN4.
                    if (ini.IniReadValue(SectionName, "IN5StopLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopLogic")) > (uint)IN5StopLogic.STOP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "IN5StopLogic")) < 0)       // {code:2181038106}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN5StopLogic;
                    }
                    else
                    {
                        IN5StopLogic = (IN5StopLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "IN5StopReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopReact")) > (uint)IN5StopReact.DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "IN5StopReact")) < 0)       // {code:2181038107}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN5StopReact;
                    }
                    else
                    {
                        IN5StopReact = (IN5StopReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopReact"));
                    }
                    if (ini.IniReadValue(SectionName, "IN5StopEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopEnable")) > (uint)IN5StopEnable.STOP_ENABLE || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopEnable")) < 0)       // {code:2181038105}
                    {
                        return (UInt32)ErrorCode.ERR_AxIN5StopEnable;
                    }
                    else
                    {
                        IN5StopEnable = (IN5StopEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5StopEnable"));
                    }
                    // The in-position signal has two keys, logic and enable. Each is limited by
                    // the value of the enum member named in its test.
                    if (ini.IniReadValue(SectionName, "InpLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "InpLogic")) > (uint)InPositionLogic.INP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "InpLogic")) < 0)       // {code:2147483675}
                    {
                        return (UInt32)ErrorCode.ERR_AxInpLogic;
                    }
                    else
                    {
                        InpLogic = (InPositionLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "InpLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "InpEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "InpEnable")) > (uint)InPositionEnable.INP_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "InpEnable")) < 0)       // {code:2147483674}
                    {
                        return (UInt32)ErrorCode.ERR_AxInpEnable;
                    }
                    else
                    {
                        InpEnable = (InPositionEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "InpEnable"));
                    }
                    // The SD keys are checked in this order: logic, reaction, latch and enable.
                    if (ini.IniReadValue(SectionName, "SdLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SdLogic")) > (uint)SDLogic.SD_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "SdLogic")) < 0)       // {code:2147483742}
                    {
                        return (UInt32)ErrorCode.ERR_AxSdLogic;
                    }
                    else
                    {
                        SdLogic = (SDLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "SdLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "SdReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SdReact")) > (uint)SDReact.SD_DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "SdReact")) < 0)       // {code:2147483743}
                    {
                        return (UInt32)ErrorCode.ERR_AxSdReact;
                    }
                    else
                    {
                        SdReact = (SDReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "SdReact"));
                    }
                    if (ini.IniReadValue(SectionName, "SdLatch") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SdLatch")) > (uint)SDLatch.SD_LATCH_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "SdLatch")) < 0)       // {code:2147483744}
                    {
                        return (UInt32)ErrorCode.ERR_AxSdLatch;
                    }
                    else
                    {
                        SdLatch = (SDLatch)Convert.ToUInt32(ini.IniReadValue(SectionName, "SdLatch"));
                    }
                    // SdEnable's upper bound is the value of SDEnable.SD_DIS, not an _EN member as
                    // in the other enable keys. Values from 0 up to SD_DIS's numeric value pass.
                    if (ini.IniReadValue(SectionName, "SdEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SdEnable")) > (uint)SDEnable.SD_DIS || Convert.ToInt32(ini.IniReadValue(SectionName, "SdEnable")) < 0)       // {code:2147483741}
                    {
                        return (UInt32)ErrorCode.ERR_AxSdEnable;
                    }
                    else
                    {
                        SdEnable = (SDEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "SdEnable"));
                    }
                    // ElLogic is required on every device, whatever bits FtHELMap has.
                    if (ini.IniReadValue(SectionName, "ElLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ElLogic")) > (uint)HLmtLogic.HLMT_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "ElLogic")) < 0)       // {code:2147483677}
                    {
                        return (UInt32)ErrorCode.ERR_AxELLogic;
                    }
                    else
                    {
                        ElLogic = (HLmtLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "ElLogic"));
                    }
                    // The emptiness test for PelLogic applies only when FtHELMap has the PEL bit
                    // set. The range test after the outer OR applies in every case. If the bit is
                    // clear and the key is empty, that range test passes the empty string to
                    // Convert.ToUInt32, which throws, so the method ends in the catch.
                    if (((this.FtHELMap & (uint)(EnumDeviceHELMap.PEL)) > 0 && ini.IniReadValue(SectionName, "PelLogic") == "") || (Convert.ToUInt32(ini.IniReadValue(SectionName, "PelLogic")) > (uint)HLmtLogic.HLMT_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "PelLogic")) < 0))       // {code:2181038145}
                    {
                        return (UInt32)ErrorCode.ERR_AxPELLogic;
                    }
                    else
                    {
                        PelLogic = (HLmtLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "PelLogic"));
                    }
                    // MelLogic is checked the same way as PelLogic, but uses the MEL bit of
                    // FtHELMap and returns ERR_AxMELLogic.
                    if (((this.FtHELMap & (uint)(EnumDeviceHELMap.MEL)) > 0 && ini.IniReadValue(SectionName, "MelLogic") == "") || (Convert.ToUInt32(ini.IniReadValue(SectionName, "MelLogic")) > (uint)HLmtLogic.HLMT_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "MelLogic")) < 0))       // {code:2181038146}
                    {
                        return (UInt32)ErrorCode.ERR_AxMELLogic;
                    }
                    else
                    {
                        MelLogic = (HLmtLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "MelLogic"));
                    }
                    // ElReact may range from 0 up to the value of HLmtReact.HLMT_DEC_TO_STOP.
                    if (ini.IniReadValue(SectionName, "ElReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ElReact")) > (uint)HLmtReact.HLMT_DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "ElReact")) < 0)       // {code:2147483678}
                    {
                        return (UInt32)ErrorCode.ERR_AxELReact;
                    }
                    else
                    {
                        ElReact = (HLmtReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "ElReact"));
                    }
                    // ElEnable, PelEnable and MelEnable all share HLmtEnable's bound.
                    if (ini.IniReadValue(SectionName, "ElEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ElEnable")) > (uint)HLmtEnable.HLMT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "ElEnable")) < 0)       // {code:2147483676}
                    {
                        return (UInt32)ErrorCode.ERR_AxELEnable;
                    }
                    else
                    {
                        ElEnable = (HLmtEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "ElEnable"));
                    }                     
                    // PelEnable and MelEnable both return ERR_AxELEnable, the same code as
                    // ElEnable, so the code does not show which of the three keys failed.
                    if (ini.IniReadValue(SectionName, "PelEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PelEnable")) > (uint)HLmtEnable.HLMT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "PelEnable")) < 0)       // {code:2147483676}
                    {
                        return (UInt32)ErrorCode.ERR_AxELEnable;
                    }
                    else
                    {
                        PelEnable = (HLmtEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "PelEnable"));
                    }
                    if (ini.IniReadValue(SectionName, "MelEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "MelEnable")) > (uint)HLmtEnable.HLMT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "MelEnable")) < 0)       // {code:2147483676}
                    {
                        return (UInt32)ErrorCode.ERR_AxELEnable;
                    }
                    else
                    {
                        MelEnable = (HLmtEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "MelEnable"));
                    }
                    // GenDoEnable may range from 0 up to the value of GenDoEnable.GEN_DO_EN.
                    if (ini.IniReadValue(SectionName, "GenDoEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "GenDoEnable")) > (uint)GenDoEnable.GEN_DO_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "GenDoEnable")) < 0)       // {code:2181038093}
                    {
                        return (UInt32)ErrorCode.ERR_AxGenDo;
                    }                    
                    else
                    {
                        GenDoEnable = (GenDoEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "GenDoEnable"));
                    }
                    // The hardware-limit tolerance values are read as doubles and must lie from 0
                    // to UInt32.MaxValue inclusive, so a fractional value such as 2.5 passes.
                    if (ini.IniReadValue(SectionName, "PelToleranceValue") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "PelToleranceValue")) > UInt32.MaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "PelToleranceValue")) < 0)       // {code:2181038118}
                    {
                        return (UInt32)ErrorCode.ERR_AxPelTolVal;
                    }
                    else
                    {
                        PelToleranceValue = Convert.ToDouble(ini.IniReadValue(SectionName, "PelToleranceValue"));
                    }
                    // PelToleranceEnable is limited by the value of
                    // HLmtToleranceEnable.TOLERANCE_ENABLE.
                    if (ini.IniReadValue(SectionName, "PelToleranceEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PelToleranceEnable")) > (uint)HLmtToleranceEnable.TOLERANCE_ENABLE || Convert.ToInt32(ini.IniReadValue(SectionName, "PelToleranceEnable")) < 0)       // {code:2181038117}
                    {
                        return (UInt32)ErrorCode.ERR_AxPelTolEnable;
                    }
                    else
                    {
                        PelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "PelToleranceEnable"));
                    }
                    // MelToleranceValue has the same 0 to UInt32.MaxValue range as
                    // PelToleranceValue but its own error code.
                    if (ini.IniReadValue(SectionName, "MelToleranceValue") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MelToleranceValue")) > UInt32.MaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "MelToleranceValue")) < 0)       // {code:2181038120}
                    {
                        return (UInt32)ErrorCode.ERR_AxMelTolVal;
                    }
                    else
                    {
                        MelToleranceValue = Convert.ToDouble(ini.IniReadValue(SectionName, "MelToleranceValue"));
                    }
                    if (ini.IniReadValue(SectionName, "MelToleranceEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "MelToleranceEnable")) > (uint)HLmtToleranceEnable.TOLERANCE_ENABLE || Convert.ToInt32(ini.IniReadValue(SectionName, "MelToleranceEnable")) < 0)       // {code:2181038119}
                    {
                        return (UInt32)ErrorCode.ERR_AxMelTolEnable;
                    }
                    else
                    {
                        MelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "MelToleranceEnable"));
                    }
                    // The compare keys are checked in this order: source, method, pulse mode,
                    // pulse logic, pulse width, extended width, enable and multi-compare
                    // deviation.
                    if (ini.IniReadValue(SectionName, "CmpSrc") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpSrc")) > (uint)CmpSource.SRC_EZ_POSITION || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpSrc")) < 0)       // {code:2147483764}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpSrc;
                    }
                    else
                    {
                        CompareSource = (CmpSource)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpSrc"));
                    }
                    // A value equal to MotionIOUnmapped is accepted even though it lies outside
                    // CmpMethod's range, because the whole range test is ANDed with a check that
                    // the value is not MotionIOUnmapped. Every other value must lie from 0 to the
                    // value of MTD_NOT_DEFINED.
                    if ((ini.IniReadValue(SectionName, "CmpMethod") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpMethod")) > (uint)CmpMethod.MTD_NOT_DEFINED || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpMethod")) < 0) && Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpMethod")) != MotionIOUnmapped)       // {code:2147483765}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpMethod;
                    }
                    else
                    {
                        CompareMethod = (CmpMethod)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpMethod"));
                    }
                    // CmpPulseMode may range from 0 up to the value of
                    // CmpPulseMode.CMP_PWM_TOGGLE.
                    if (ini.IniReadValue(SectionName, "CmpPulseMode") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseMode")) > (uint)CmpPulseMode.CMP_PWM_TOGGLE || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpPulseMode")) < 0)       // {code:2147483766}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpPulseMode;
                    }
                    else
                    {
                        ComparePulseMode = (CmpPulseMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseMode"));
                    }
                    if (ini.IniReadValue(SectionName, "CmpPulseLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseLogic")) > (uint)CmpPulseLogic.CP_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpPulseLogic")) < 0)       // {code:2147483767}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpPulseLogic;
                    }
                    else
                    {
                        ComparePulseLogic = (CmpPulseLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseLogic"));
                    }
                    // CmpPulseWidth is an enum bounded by the value of CP_1000us. CmpPulseWidthEx,
                    // in the next block, is a plain number with its own limit.
                    if (ini.IniReadValue(SectionName, "CmpPulseWidth") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseWidth")) > (uint)CmpPulseWidth.CP_1000us || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpPulseWidth")) < 0)       // {code:2147483768}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpPulseWidth;
                    }
                    else
                    {
                        ComparePulseWidth = (CmpPulseWidth)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseWidth"));
                    }
                    // CmpPulseWidthEx must lie from 0 to 85899345 inclusive and is stored as a raw
                    // UInt32, not an enum.
                    if (ini.IniReadValue(SectionName, "CmpPulseWidthEx") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseWidthEx")) > 85899345 || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpPulseWidthEx")) < 0)       // {code:2181038116}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpPulseWidthEx;
                    }
                    else
                    {
                        ComparePulseWidthEx = Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpPulseWidthEx"));
                    }
                    if (ini.IniReadValue(SectionName, "CmpEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpEnable")) > (uint)CmpEnable.CMP_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "CmpEnable")) < 0)       // {code:2181038094}
                    {
                        return (UInt32)ErrorCode.ERR_AxCmpEnable;
                    }
                    else
                    {
                        CompareEnable = (CmpEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "CmpEnable"));
                    }

                    // MultiCmpDeviation is accepted from 0 through 31; 32 returns
                    // ERR_AxMultiCmpDeviation.
                    if (ini.IniReadValue(SectionName, "MultiCmpDeviation") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "MultiCmpDeviation")) > 31 || Convert.ToInt32(ini.IniReadValue(SectionName, "MultiCmpDeviation")) < 0)       // {code:2181038147}
                    {
                        return (UInt32)ErrorCode.ERR_AxMultiCmpDeviation;
                    }
                    else
                    {
                        MultiCmpDeviation = Convert.ToUInt32(ini.IniReadValue(SectionName, "MultiCmpDeviation"));
                    }

                    // The literal codes returned in the software-limit blocks match their trailing
                    // comments. The react value must lie between 0 and SwLmtReact.SLMT_DEC_TO_STOP.
                    if (ini.IniReadValue(SectionName, "SwMelReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelReact")) > (uint)SwLmtReact.SLMT_DEC_TO_STOP ||Convert.ToInt32(ini.IniReadValue(SectionName, "SwMelReact")) < 0)       // {code:2147483683}
                    {
                        return 2147483683;
                    }
                    else
                    {
                        SwMelReact = (SwLmtReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelReact"));
                    }
                     // The software-limit keys are read in this order: Mel react, Pel react, Mel
                     // value, Pel value, Mel enable, Pel enable, then the Pel and Mel tolerance
                     // pairs.
                     if (ini.IniReadValue(SectionName, "SwPelReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelReact")) > (uint)SwLmtReact.SLMT_DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "SwPelReact")) < 0)       // {code:2147483680}
                    {
                        return 2147483680;
                    }
                    else
                    {
                        SwPelReact = (SwLmtReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelReact"));
                    }
                    // SwMelValue and SwPelValue only have to be present. Any double passes,
                    // negatives included, and the two limit values are not checked against each
                    // other.
                    if (ini.IniReadValue(SectionName, "SwMelValue") == "")       // {code:2147483684}
                    {
                        return 2147483684;
                    }
                    else
                    {
                        SwMelValue = Convert.ToDouble(ini.IniReadValue(SectionName, "SwMelValue"));
                    }
                    if (ini.IniReadValue(SectionName, "SwPelValue") == "")       // {code:2147483681}
                    {
                        return 2147483681;
                    }
                    else
                    {
                        SwPelValue = Convert.ToDouble(ini.IniReadValue(SectionName, "SwPelValue"));
                    }
                    // SwMelEnable and SwPelEnable are limited by the value of SwLmtEnable.SLMT_EN.
                    if (ini.IniReadValue(SectionName, "SwMelEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelEnable")) > (uint)SwLmtEnable.SLMT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "SwMelEnable")) < 0)       // {code:2147483682}
                    {
                        return 2147483682;
                    }
                    else
                    {
                        SwMelEnable = (SwLmtEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelEnable"));
                    }
                    if (ini.IniReadValue(SectionName, "SwPelEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelEnable")) > (uint)SwLmtEnable.SLMT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "SwPelEnable")) < 0)       // {code:2147483679}
                    {
                        return 2147483679;
                    }
                    else
                    {
                        SwPelEnable = (SwLmtEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelEnable"));
                    }
                    // The software-limit tolerance values have the same 0 to UInt32.MaxValue range
                    // as the hardware ones, and their tolerance enables follow with the same
                    // pattern.
                    if (ini.IniReadValue(SectionName, "SwPelToleranceValue") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "SwPelToleranceValue")) > UInt32.MaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "SwPelToleranceValue")) < 0)       // {code:2181038122}
                    {
                        return 2181038122;
                    }
                    else
                    {
                        SwPelToleranceValue = Convert.ToDouble(ini.IniReadValue(SectionName, "SwPelToleranceValue"));
                    }
                    if (ini.IniReadValue(SectionName, "SwPelToleranceEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelToleranceEnable")) > (uint)SwLmtToleranceEnable.TOLERANCE_ENABLE || Convert.ToInt32(ini.IniReadValue(SectionName, "SwPelToleranceEnable")) < 0)       // {code:2181038121}
                    {
                        return 2181038121;
                    }
                    else
                    {
                        SwPelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwPelToleranceEnable"));
                    }
                    if (ini.IniReadValue(SectionName, "SwMelToleranceValue") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "SwMelToleranceValue")) > UInt32.MaxValue || Convert.ToDouble(ini.IniReadValue(SectionName, "SwMelToleranceValue")) < 0)       // {code:2181038124}
                    {
                        return 2181038124;
                    }
                    else
                    {
                        SwMelToleranceValue = Convert.ToDouble(ini.IniReadValue(SectionName, "SwMelToleranceValue"));
                    }
                    if (ini.IniReadValue(SectionName, "SwMelToleranceEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelToleranceEnable")) > (uint)SwLmtToleranceEnable.TOLERANCE_ENABLE || Convert.ToInt32(ini.IniReadValue(SectionName, "SwMelToleranceEnable")) < 0)       // {code:2181038123}
                    {
                        return 2181038123;
                    }
                    else
                    {
                        SwMelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "SwMelToleranceEnable"));
                    }
                    // HomeCrossDistance only has to be present and not negative, and it is stored
                    // as a double.
                    if (ini.IniReadValue(SectionName, "HomeCrossDistance") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeCrossDistance")) < 0)       // {code:2181038082}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeCrossDistance;
                    }
                    else
                    {
                        HomeCrossDistance = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeCrossDistance"));
                    }
                    // The check reads HomeAdjustTime as a double, but the assignment converts it
                    // with ToUInt32. Only a whole number within UInt32 range reaches the property;
                    // any other text that passes the check ends in the catch.
                    if (ini.IniReadValue(SectionName, "HomeAdjustTime") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeAdjustTime")) < 0)       // {code:2147483657}
                    {
                        return 2147483657;
                    }   
                    else
                    {
                        HomeAdjustTime = Convert.ToUInt32(ini.IniReadValue(SectionName, "HomeAdjustTime"));
                    }
                    // HomeExSwitchMode may range from 0 up to the value of
                    // HomeExSwitchMode.EdgeOff.
                    if (ini.IniReadValue(SectionName, "HomeExSwitchMode") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "HomeExSwitchMode")) > (uint)HomeExSwitchMode.EdgeOff || Convert.ToInt32(ini.IniReadValue(SectionName, "HomeExSwitchMode")) < 0)       // {code:2181038083}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeExSwitchMode;
                    }
                   else
                    {
                        HomeExSwitchMode = (HomeExSwitchMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "HomeExSwitchMode"));
                    }
                    // The homing signal keys are checked in this order: ORG logic, ORG reaction
                    // and EZ logic.
                    if (ini.IniReadValue(SectionName, "OrgLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "OrgLogic")) > (uint)ORGLogic.ORG_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "OrgLogic")) < 0)       // {code:2147483685}
                    {
                        return (UInt32)ErrorCode.ERR_AxOrgLogic;
                    }
                    else
                    {
                        OrgLogic = (ORGLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "OrgLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "OrgReact") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "OrgReact")) > (uint)ORGReact.ORG_DEC_TO_STOP || Convert.ToInt32(ini.IniReadValue(SectionName, "OrgReact")) < 0)       // {code:2181038084}
                    {
                        return (UInt32)ErrorCode.ERR_AxOrgReact;
                    }
                    else
                    {
                        OrgReact = (ORGReact)Convert.ToUInt32(ini.IniReadValue(SectionName, "OrgReact"));
                    }
                    if (ini.IniReadValue(SectionName, "EzLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "EzLogic")) > (uint)EZLogic.EZ_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "EzLogic")) < 0)       // {code:2147483687}
                    {
                        return (UInt32)ErrorCode.ERR_AxEzLogic;
                    }
                    else
                    {
                        EzLogic = (EZLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "EzLogic"));
                    }
                    // HomeOffsetDistance only has to be present; any double passes, negatives
                    // included.
                    if (ini.IniReadValue(SectionName, "HomeOffsetDistance") == "")       // {code:2181038114}
                    {
                        return (UInt32)ErrorCode.ERR_AxOffsetDistance;
                    }
                    else
                    {
                        HomeOffsetDistance = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeOffsetDistance"));
                    }
                    // HomeOffsetVel must always be present. The checks against 0 and CfgMaxVel
                    // apply only when FtHomeMap has the EzaOffsetActionSel bit set. Without that
                    // bit, a value such as -5 or one above CfgMaxVel is stored as it is.
                    if (ini.IniReadValue(SectionName, "HomeOffsetVel") == "" || (((this.FtHomeMap & (uint)(EnumDeviceHomeMap.EzaOffsetActionSel)) > 0) && Convert.ToDouble(ini.IniReadValue(SectionName, "HomeOffsetVel")) > this.CfgMaxVel) || (((this.FtHomeMap & (uint)(EnumDeviceHomeMap.EzaOffsetActionSel)) > 0) && Convert.ToDouble(ini.IniReadValue(SectionName, "HomeOffsetVel")) < 0))       // {code:2181038115}
                    {
                        return (UInt32)ErrorCode.ERR_AxOffsetVel;
                    }
                    else
                    {
                        HomeOffsetVel = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeOffsetVel"));
                    }
                    // HomeResetEnable may range from 0 up to the value of HomeReset.HOME_RESET_EN.
                    if (ini.IniReadValue(SectionName, "HomeResetEnable") == ""  || Convert.ToUInt32(ini.IniReadValue(SectionName, "HomeResetEnable")) > (uint)HomeReset.HOME_RESET_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "HomeResetEnable")) < 0)       // {code:2147483745}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeReset;
                    }
                    else
                    {
                        HomeResetEnable = (HomeReset)Convert.ToUInt32(ini.IniReadValue(SectionName, "HomeResetEnable"));
                    }
                    // BacklashPulses must lie from 0 to 4095 inclusive. BacklashVel in the next
                    // block is read as a double and must lie from 0 to 65535.
                    if (ini.IniReadValue(SectionName, "BacklashPulses") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "BacklashPulses")) > 4095 || Convert.ToInt32(ini.IniReadValue(SectionName, "BacklashPulses")) < 0)       // {code:2147483747}
                    {
                        return (UInt32)ErrorCode.ERR_AxBacklashPulse;
                    }
                    else
                    {
                        BacklashPulses = Convert.ToUInt32(ini.IniReadValue(SectionName, "BacklashPulses"));
                    }
                    if (ini.IniReadValue(SectionName, "BacklashVel") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "BacklashVel")) > 65535 || Convert.ToDouble(ini.IniReadValue(SectionName, "BacklashVel")) < 0)       // {code:2181038085}
                    {
                        return (UInt32)ErrorCode.ERR_AxBacklashVel;
                    }
                    else
                    {
                        BacklashVel = Convert.ToDouble(ini.IniReadValue(SectionName, "BacklashVel"));
                    }
                    // BacklashEnable comes last in the backlash group, after the pulse count and
                    // velocity it goes with.
                    if (ini.IniReadValue(SectionName, "BacklashEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "BacklashEnable")) > (uint)BacklashEnable.BKSH_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "BacklashEnable")) < 0)       // {code:2147483746}
                    {
                        return (UInt32)ErrorCode.ERR_AxBacklashComp;
                    }
                    else
                    {
                        BacklashEnable = (BacklashEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "BacklashEnable"));
                    }
                    // VibrationReverseTime and VibrationForwardTime must each lie from 0 to 65535
                    // inclusive, and each has its own error code.
                    if (ini.IniReadValue(SectionName, "VibrationReverseTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationReverseTime")) > 65535 || Convert.ToInt32(ini.IniReadValue(SectionName, "VibrationReverseTime")) < 0)       // {code:2147483749}
                    {
                        return (UInt32)ErrorCode.ERR_AxVirationReverseTime;
                    }
                    else
                    {
                        VibrationReverseTime = Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationReverseTime"));
                    }
                    if (ini.IniReadValue(SectionName, "VibrationForwardTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationForwardTime")) > 65535 || Convert.ToInt32(ini.IniReadValue(SectionName, "VibrationForwardTime")) < 0)       // {code:2147483750}
                    {
                        return (UInt32)ErrorCode.ERR_AxVirationForwardTime;
                    }
                    else
                    {
                        VibrationForwardTime = Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationForwardTime"));
                    }
                    // VibrationEnable may range from 0 up to the value of VIBRAEnable.VIBRA_EN.
                    if (ini.IniReadValue(SectionName, "VibrationEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationEnable")) > (uint)VIBRAEnable.VIBRA_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "VibrationEnable")) < 0)       // {code:2147483748}
                    {
                        return (UInt32)ErrorCode.ERR_AxVibrationComp;
                    }     
                    else
                    {
                        VibrationEnable = (VIBRAEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "VibrationEnable"));
                    }
                    // ExtMasterSrc accepts MotionIOUnmapped in the same way CmpMethod does. Any
                    // other value must lie from 0 to the value of EXT_SIGNAL_FROM_AXIS_3.
                    if ((ini.IniReadValue(SectionName, "ExtMasterSrc") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtMasterSrc")) > (uint)ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_3 || Convert.ToInt32(ini.IniReadValue(SectionName, "ExtMasterSrc")) < 0) && Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtMasterSrc")) != MotionIOUnmapped)       // {code:2181038086}
                    {
                        return (UInt32)ErrorCode.ERR_AxExtMasterSrc;
                    }
                    else
                    {
                        ExtMasterSrc = (ExtMasterSrc)Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtMasterSrc"));
                    }
                    // The external-drive keys are checked in this order: master source, select
                    // enable, pulse-input mode, pulse count and preset count.
                    if (ini.IniReadValue(SectionName, "ExtSelEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtSelEnable")) > (uint)ExtSelEnable.EXT_SEL_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "ExtSelEnable")) < 0)       // {code:2181038087}
                    {
                        return (UInt32)ErrorCode.ERR_AxExtSelEnable;
                    }
                    else
                    {
                        ExtSelEnable = (ExtSelEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtSelEnable"));
                    }
                    if (ini.IniReadValue(SectionName, "ExtPulseInMode") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtPulseInMode")) > (uint)ExtPulseInMode.I_CW_CCW || Convert.ToInt32(ini.IniReadValue(SectionName, "ExtPulseInMode")) < 0)       // {code:2181038088}
                    {
                        return (UInt32)ErrorCode.ERR_AxExtPulseInMode;
                    }
                    else
                    {
                        ExtPulseInMode = (ExtPulseInMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtPulseInMode"));
                    }
                    // ExtPulseNum must lie from 0 to 10000 inclusive.
                    if (ini.IniReadValue(SectionName, "ExtPulseNum") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtPulseNum")) > 10000 || Convert.ToInt32(ini.IniReadValue(SectionName, "ExtPulseNum")) < 0)       // {code:2181038089}
                    {
                        return (UInt32)ErrorCode.ERR_AxExtPulseNum;
                    }
                    else
                    {
                        ExtPulseNum = Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtPulseNum"));
                    }
                    // ExtPresetNum is tested as Int32, so "-1" returns ERR_AxExtPresetNum. A value
                    // above Int32.MaxValue makes ToInt32 throw OverflowException and ends in the
                    // catch, even though the UInt32 assignment could hold it.
                    if (ini.IniReadValue(SectionName, "ExtPresetNum") == "" || Convert.ToInt32(ini.IniReadValue(SectionName, "ExtPresetNum")) < 0)       // {code:2181038090}
                    {
                        return (UInt32)ErrorCode.ERR_AxExtPresetNum;     
                    }
                    else
                    {
                        ExtPresetNum = Convert.ToUInt32(ini.IniReadValue(SectionName, "ExtPresetNum"));                        
                    }
                    // AuxOutTime is the only count here with a lower bound of 1; it must lie from
                    // 1 to 65535, so "0" returns ERR_AxAuxOutTime.
                    if (ini.IniReadValue(SectionName, "AuxOutTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AuxOutTime")) > 65535 || Convert.ToInt32(ini.IniReadValue(SectionName, "AuxOutTime")) < 1)       // {code:2181038092}
                    {
                        return (UInt32)ErrorCode.ERR_AxAuxOutTime;
                    }
                    else
                    {
                        AuxOutTime = Convert.ToUInt32(ini.IniReadValue(SectionName, "AuxOutTime"));
                    }
                    if (ini.IniReadValue(SectionName, "AuxOutEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "AuxOutEnable")) > (uint)AuxOutEnable.AUX_OUT_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "AuxOutEnable")) < 0)       // {code:2181038091}
                    {
                        return (UInt32)ErrorCode.ERR_AxAuxOutEnable;
                    }
                    else
                    {
                        AuxOutEnable = (AuxOutEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "AuxOutEnable"));
                    }
                    // The ERC keys are checked in this order: logic, on time, off time and enable
                    // mode. The upper bounds are the values of ERC_ACT_HIGH, ERC_ON_LEVEL,
                    // ERC_OFF_104MS and ERC_ON_HOME_MIO.
                    if (ini.IniReadValue(SectionName, "ErcLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcLogic")) > (uint)ERCLogic.ERC_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "ErcLogic")) < 0)       // {code:2147483737}
                    {
                        return (UInt32)ErrorCode.ERR_AxErcLogic;
                    }
                    else
                    {
                        ErcLogic = (ERCLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcLogic"));
                    }
                    if (ini.IniReadValue(SectionName, "ErcOnTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcOnTime")) > (uint)ERCOnTime.ERC_ON_LEVEL || Convert.ToInt32(ini.IniReadValue(SectionName, "ErcOnTime")) < 0)       // {code:2147483738}
                    {
                        return (UInt32)ErrorCode.ERR_AxErcOnTime;
                    }
                    else
                    {
                        ErcOnTime = (ERCOnTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcOnTime"));
                    }
                    if (ini.IniReadValue(SectionName, "ErcOffTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcOffTime")) > (uint)ERCOffTime.ERC_OFF_104MS || Convert.ToInt32(ini.IniReadValue(SectionName, "ErcOffTime")) < 0)       // {code:2147483739}
                    {
                        return (UInt32)ErrorCode.ERR_AxErcOffTime;
                    }
                    else
                    {
                        ErcOffTime = (ERCOffTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcOffTime"));
                    }
                    if (ini.IniReadValue(SectionName, "ErcEnMde") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcEnMde")) > (uint)ERCModeEnable.ERC_ON_HOME_MIO || Convert.ToInt32(ini.IniReadValue(SectionName, "ErcEnMde")) < 0)       // {code:2147483740}
                    {
                        return (UInt32)ErrorCode.ERR_AxErcModeEnable;
                    }
                    else
                    {
                        ErcEnableMode = (ERCModeEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "ErcEnMde"));
                    }
                    // The latch keys are checked in this order: latch logic, the buffer settings,
                    // buffer enable and finally the latch enable itself.
                    if (ini.IniReadValue(SectionName, "LatchLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchLogic")) > (uint)LatchLogic.LATCH_ACT_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchLogic")) < 0)       // {code:2147483752}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchLogic;
                    }
                    else
                    {
                        LatchLogic = (LatchLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchLogic"));
                    }
                    // LatchBufMinDist and LatchBufEventNum only have to be present. The first
                    // accepts any double; the second is stored as UInt32, and text that does not
                    // fit ends in the catch.
                    if (ini.IniReadValue(SectionName, "LatchBufMinDist") == "")       // {code:2181038109}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferMindist;
                    }
                    else
                    {
                        LatchBufMinDist = Convert.ToDouble(ini.IniReadValue(SectionName, "LatchBufMinDist"));
                    }
                    if (ini.IniReadValue(SectionName, "LatchBufEventNum") == "")       // {code:2181038110}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferEventNum;
                    }
                    else
                    {
                        LatchBufEventNum = Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufEventNum"));
                    }
                    // LatchBufSource may range from 0 up to the value of
                    // LatchBufSource.SRC_ACTUAL_POSITION.
                    if (ini.IniReadValue(SectionName, "LatchBufSource") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufSource")) > (uint)LatchBufSource.SRC_ACTUAL_POSITION || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchBufSource")) < 0)       // {code:2181038111}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferSource;
                    }
                    else
                    {
                        LatchBufSource = (LatchBufSource)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufSource"));
                    }
                    // LatchBufAxisID and LatchBufEdge are bounded by 0 to 65535, not by enum
                    // members, and the number is then cast to the enum type as it is.
                    if (ini.IniReadValue(SectionName, "LatchBufAxisID") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufAxisID")) > 65535 || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchBufAxisID")) < 0)       // {code:2181038112}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferAxisID;
                    }
                    else
                    {
                        LatchBufAxisID = (LatchBufAxisID)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufAxisID"));
                    }
                    if (ini.IniReadValue(SectionName, "LatchBufEdge") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufEdge")) > 65535 || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchBufEdge")) < 0)       // {code:2181038113}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferEdge;
                    }
                    else
                    {
                        LatchBufEdge = (LatchBufEdge)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufEdge"));
                    }
                    if (ini.IniReadValue(SectionName, "LatchBufEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufEnable")) > (uint)LatchBufEnable.LATCH_BUF_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchBufEnable")) < 0)       // {code:2181038108}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchBufferEnable;
                    }
                    else
                    {
                        LatchBufEnable = (LatchBufEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchBufEnable"));
                    }
                    // LatchEn uses the key name LatchEn, not LatchEnable, and is limited by the
                    // value of LatchEnable.LATCH_EN.
                    if (ini.IniReadValue(SectionName, "LatchEn") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchEn")) > (uint)LatchEnable.LATCH_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "LatchEn")) < 0)       // {code:2181038095}
                    {
                        return (UInt32)ErrorCode.ERR_AxLatchEnable;
                    }
                    else
                    {
                        LatchEnable = (LatchEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "LatchEn"));
                    }
                     // The cam-DO keys are checked in this order: logic, compare source, mode,
                     // direction, the limit pair and enable.
                     if (ini.IniReadValue(SectionName, "CamDOLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOLogic")) > (uint)CamDOLogic.CAM_DO_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "CamDOLogic")) < 0)       // {code:2181038138}
                        {
                            return (UInt32)ErrorCode.ERR_AxCamDOLogic;
                        }
                        else
                        {
                            CamDOLogic = (CamDOLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOLogic"));
                        }
                    if (ini.IniReadValue(SectionName, "CamDOCmpSrc") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOCmpSrc")) > (uint)CamDOCmpSrc.SRC_ACTUAL_POSITION || Convert.ToInt32(ini.IniReadValue(SectionName, "CamDOCmpSrc")) < 0)       // {code:2181038139}
                    {
                        return (UInt32)ErrorCode.ERR_AxCamDOCmpSrc;
                    }
                    else
                    {
                        CamDOCmpSrc = (CamDOCmpSrc)Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOCmpSrc"));
                    }
                    if (ini.IniReadValue(SectionName, "CamDOMode") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOMode")) > (uint)CamDOMode.CamDOByTime || Convert.ToInt32(ini.IniReadValue(SectionName, "CamDOMode")) < 0)       // {code:2181038140}
                    {
                        return (UInt32)ErrorCode.ERR_AxCamDOMode;
                    }
                    else
                    {
                        CamDOMode = (CamDOMode)Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOMode"));
                    }
                    if (ini.IniReadValue(SectionName, "CamDODir") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDODir")) > (uint)CamDODir.DIR_CCW || Convert.ToInt32(ini.IniReadValue(SectionName, "CamDODir")) < 0)       // {code:2181038141}
                    {
                        return (UInt32)ErrorCode.ERR_AxCamDODir;
                    }
                    else
                    {
                        CamDODir = (CamDODir)Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDODir"));
                    }
                        // Both limits must be present and CamDOLoLimit may not exceed
                        // CamDOHiLimit; equal limits pass. For example 10 and 5 return
                        // CAM_DO_LIMIT_FAIL. This is the only block here whose failure code is not
                        // an ERR_Ax member.
                        if (ini.IniReadValue(SectionName, "CamDOLoLimit") == "" || ini.IniReadValue(SectionName, "CamDOHiLimit") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "CamDOLoLimit")) > Convert.ToDouble(ini.IniReadValue(SectionName, "CamDOHiLimit")))    // {code:2181038142}
                        {
                            return (UInt32)ErrorCode.CAM_DO_LIMIT_FAIL;
                        }
                        else
                        {
                            // The two limits are assigned together, only after both have passed,
                            // so this pair is never left with one limit updated and the other not.
                            CamDOLoLimit = Convert.ToDouble(ini.IniReadValue(SectionName, "CamDOLoLimit"));
                            CamDOHiLimit = Convert.ToDouble(ini.IniReadValue(SectionName, "CamDOHiLimit"));
                        }                    
                    // CamDOEnable may range from 0 up to the value of CamDOEnable.CAM_DO_EN.
                    if (ini.IniReadValue(SectionName, "CamDOEnable") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOEnable")) > (uint)CamDOEnable.CAM_DO_EN || Convert.ToInt32(ini.IniReadValue(SectionName, "CamDOEnable")) < 0)       // {code:2181038137}
                    {
                        return (UInt32)ErrorCode.ERR_AxCamDOEnable;
                    }
                    else
                    {
                        CamDOEnable = (CamDOEnable)Convert.ToUInt32(ini.IniReadValue(SectionName, "CamDOEnable"));
                    }
                    // SimStartSource uses the same bit-map test as the pulse modes, against
                    // FtSimStartSourceMap, with one exception: the value of
                    // SimStartSource.NOT_SUPPORT is accepted even when its bits are outside the
                    // map. An empty value still fails.
                    if (ini.IniReadValue(SectionName, "SimStartSource") == "" || ((Convert.ToUInt32(ini.IniReadValue(SectionName, "SimStartSource")) | (this.FtSimStartSourceMap)) > this.FtSimStartSourceMap && Convert.ToUInt32(ini.IniReadValue(SectionName, "SimStartSource")) != (uint)SimStartSource.NOT_SUPPORT))       // {code:2181038144}
                    {
                        return (UInt32)ErrorCode.ERR_AxSimStartSource;
                    }
                    else
                    {
                        SimStartSource = (SimStartSource)Convert.ToUInt32(ini.IniReadValue(SectionName, "SimStartSource"));
                    }
                    // The eight digital-input filter keys, for ALM, positive and negative limits,
                    // IN1, IN2, ORG, IN4 and IN5, all share the bound
                    // DIFilterTime.DI_FILTER_500us. Each returns its own code as a literal number.
                    if (ini.IniReadValue(SectionName, "ALMFilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ALMFilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "ALMFilterTime")) < 0)       // {code:2181038125}
                    {
                        return 2181038125;
                    }
                    else
                    {
                        ALMFilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "ALMFilterTime"));
                    }
                     if (ini.IniReadValue(SectionName, "LMTPFilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LMTPFilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "LMTPFilterTime")) < 0)       // {code:2181038126}
                    {
                        return 2181038126;
                    }
                    else
                    {
                        LMTPFilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "LMTPFilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "LMTNFilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "LMTNFilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "LMTNFilterTime")) < 0)       // {code:2181038127}
                    {
                        return 2181038127;
                    }
                    else
                    {
                        LMTNFilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "LMTNFilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "IN1FilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1FilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "IN1FilterTime")) < 0)       // {code:2181038128}
                    {
                        return 2181038128;
                    }
                    else
                    {
                        IN1FilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN1FilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "IN2FilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2FilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "IN2FilterTime")) < 0)       // {code:2181038129}
                    {
                        return 2181038129;
                    }
                    else
                    {
                        IN2FilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN2FilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "ORGFilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "ORGFilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "ORGFilterTime")) < 0)       // {code:2181038130}
                    {
                        return 2181038130;
                    }
                    else
                    {
                        ORGFilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "ORGFilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "IN4FilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4FilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "IN4FilterTime")) < 0)       // {code:2181038131}
                    {
                        return 2181038131;
                    }
                    else
                    {
                        IN4FilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN4FilterTime"));
                    }
                    if (ini.IniReadValue(SectionName, "IN5FilterTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5FilterTime")) > (uint)DIFilterTime.DI_FILTER_500us || Convert.ToInt32(ini.IniReadValue(SectionName, "IN5FilterTime")) < 0)       // {code:2181038132}
                    {
                        return 2181038132;
                    }
                    else
                    {
                        IN5FilterTime = (DIFilterTime)Convert.ToUInt32(ini.IniReadValue(SectionName, "IN5FilterTime"));
                    }
                    // KillDec has only an upper bound, CfgMaxDec, in configured units. Any lower
                    // value passes.
                    if (ini.IniReadValue(SectionName, "KillDec") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "KillDec")) > CfgMaxDec)       // {code:2147483787}
                    {
                        return (UInt32)ErrorCode.ERR_AxKillDec;
                    }
                    else
                    {
                        KillDec = Convert.ToDouble(ini.IniReadValue(SectionName, "KillDec"));
                    }
                    // PulseOutReverse may range from 0 up to the value of
                    // PulseOutReverse.REVERSE_ENABLE.
                    if (ini.IniReadValue(SectionName, "PulseOutReverse") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "PulseOutReverse")) < 0 || Convert.ToUInt32(ini.IniReadValue(SectionName, "PulseOutReverse")) > (uint)PulseOutReverse.REVERSE_ENABLE)       // {code:2181038134}
                    {
                        return (UInt32)ErrorCode.ERR_AxPulseOutReverse;
                    }
                    else
                    {
                        PulseOutReverse = (PulseOutReverse)Convert.ToUInt32(ini.IniReadValue(SectionName, "PulseOutReverse"));
                    }
                    // GantryMaxDiffValue only has to be present; any double passes.
                    if (ini.IniReadValue(SectionName, "GantryMaxDiffValue") == "")       // {code:2181038135}
                    {
                        return (UInt32)ErrorCode.ERR_AxGantryMaxDiff;
                    }
                    else
                    {
                        GantryMaxDiffValue = Convert.ToDouble(ini.IniReadValue(SectionName, "GantryMaxDiffValue"));
                    }
                    // JogVLTime passes whenever it is present and parses as UInt32. Text that does
                    // not parse ends in the catch.
                    if (ini.IniReadValue(SectionName, "JogVLTime") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "JogVLTime")) < 0)       // {code:2181038136}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogVLTime;
                    }
                    else
                    {
                        JogVLTime = Convert.ToUInt32(ini.IniReadValue(SectionName, "JogVLTime"));
                    }
                    if (ini.IniReadValue(SectionName, "JogVelLow") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelLow")) > (double)CfgMaxVel || Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelLow")) > Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelHigh")))       // {code:2147483782}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogLowHighVel;
                    }
                    else
                    {
                        JogVelLow = Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelLow"));
                    }
                    // JogVelHigh may equal CfgMaxVel but may not exceed it.
                    if (ini.IniReadValue(SectionName, "JogVelHigh") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelHigh")) > (double)CfgMaxVel)       // {code:2147483783}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogHighVel;
                    }
                    else
                    {
                        JogVelHigh = Convert.ToDouble(ini.IniReadValue(SectionName, "JogVelHigh"));
                    }
                    // JogAcc and JogDec have only upper bounds, CfgMaxAcc and CfgMaxDec, with no
                    // scaling by PPU. JogJerk must not be negative.
                    if (ini.IniReadValue(SectionName, "JogAcc") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "JogAcc")) > (double)CfgMaxAcc)       // {code:2147483784}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogAcc;
                    }
                    else
                    {
                        JogAcc = Convert.ToDouble(ini.IniReadValue(SectionName, "JogAcc"));
                    }
                    if (ini.IniReadValue(SectionName, "JogDec") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "JogDec")) > (double)CfgMaxDec)       // {code:2147483785}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogDec;
                    }
                    else
                    {
                        JogDec = Convert.ToDouble(ini.IniReadValue(SectionName, "JogDec"));
                    }
                    if (ini.IniReadValue(SectionName, "JogJerk") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "JogJerk")) < 0)       // {code:2147483786}
                    {
                        return (UInt32)ErrorCode.ERR_AxJogJerk;
                    }
                    else
                    {
                        JogJerk = Convert.ToDouble(ini.IniReadValue(SectionName, "JogJerk"));
                    }
                    // The homing speeds follow the jog pattern. HomeVelLow is compared with
                    // CfgMaxVel and with HomeVelHigh, which is read before its own block, and
                    // HomeVelHigh is then bounded by CfgMaxVel.
                    if (ini.IniReadValue(SectionName, "HomeVelLow") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelLow")) > this.CfgMaxVel || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelLow")) > Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelHigh")))       // {code:2147483777}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeLowHighVel;
                    }
                    else
                    {
                        HomeVelLow = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelLow"));
                    }
                     if (ini.IniReadValue(SectionName, "HomeVelHigh") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelHigh")) > this.CfgMaxVel)       // {code:2147483778}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeHighVel;
                    }
                    else
                    {
                        HomeVelHigh = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeVelHigh"));
                    }
                    // HomeAcc and HomeDec have only upper bounds, CfgMaxAcc and CfgMaxDec.
                    // HomeJerk must not be negative.
                    if (ini.IniReadValue(SectionName, "HomeAcc") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeAcc")) > (double)CfgMaxAcc)       // {code:2147483779}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeAcc;
                    }
                    else
                    {
                        HomeAcc = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeAcc"));
                    }
                    if (ini.IniReadValue(SectionName, "HomeDec") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeDec")) > (double)CfgMaxDec)       // {code:2147483780}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeDec;
                    }
                    else
                    {
                        HomeDec = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeDec"));
                    }
                    if (ini.IniReadValue(SectionName, "HomeJerk") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "HomeJerk")) < 0)       // {code:2147483781}
                    {
                        return (UInt32)ErrorCode.ERR_AxHomeJerk;
                    }
                    else
                    {
                        HomeJerk = Convert.ToDouble(ini.IniReadValue(SectionName, "HomeJerk"));
                    }
                    // MaxErrorCnt must be present and not negative, and is stored as a double. A
                    // failure returns ERR_AXinitialFail rather than a code named after this key.
                    if (ini.IniReadValue(SectionName, "MaxErrorCnt") == "" || Convert.ToDouble(ini.IniReadValue(SectionName, "MaxErrorCnt")) < 0)       // {code:2147483795}
                    {
                        return (UInt32)ErrorCode.ERR_AXinitialFail;
                    }
                    else
                    {
                        MaxErrorCnt = Convert.ToDouble(ini.IniReadValue(SectionName, "MaxErrorCnt"));
                    }
                    // SvOnLogic is the last key checked and may range from 0 up to the value of
                    // SvOnLogic.SVON_HIGH. Its failure code is returned as a literal number.
                    if (ini.IniReadValue(SectionName, "SvOnLogic") == "" || Convert.ToUInt32(ini.IniReadValue(SectionName, "SvOnLogic")) > (uint)SvOnLogic.SVON_HIGH || Convert.ToInt32(ini.IniReadValue(SectionName, "SvOnLogic")) < 0)       // {code:2147483657}
                    {
                        return 2147483657;
                    }
                    else
                    {
                        SvOnLogic = (SvOnLogic)Convert.ToUInt32(ini.IniReadValue(SectionName, "SvOnLogic"));
                    }                    
                    // This line is reached only after every block above has passed and assigned
                    // its value.
                    return (UInt32)ErrorCode.SUCCESS;
                }
                catch (Exception)
                {
                    // Any exception raised in the try lands here, including FormatException and
                    // OverflowException from a Convert call. All of them are reported with the
                    // same code as a missing file, and properties assigned before the throw keep
                    // their new values.
                    return (UInt32)ErrorCode.ERR_ConfigFileNotExist;
                }
            }
            else
            {
                // This branch is reached when MotionDevice is null or Handle is zero. The file is
                // not opened and no property is changed.
                return (UInt32)ErrorCode.ERR_NotInitial;
            }
        }
    }
}
