/*
 * Loads one axis's settings from an INI file into the bound axis object m_Axis, checking each key
 * before it is assigned. All keys are read from one section named after the device type. They are
 * read in fixed groups, and each group runs only when its visibility flag on this control is set.
 * The first empty or out-of-range key ends the load with an ErrorCode for that group. Any parse or
 * overflow exception becomes ERR_ConfigFile. Later groups rely on values set by earlier ones (PPU,
 * CfgMaxVel, CfgMaxAcc, CfgMaxDec, VelLow), so the group order matters.
 */
#region Using directives

using System;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Resolvers;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Resources;
using Advantech.Motion;
#endregion

namespace Advantech.MotionComponent
{	
    public partial class axisSetupView : UserControl
    {
        #region loadconfig
        /// <summary>
        /// Returns 0 when every enabled group is accepted, otherwise a nonzero code. Values are
        /// written to m_Axis key by key as they pass. After a failure, the keys accepted before the
        /// failing one stay on the axis, and the rest keep whatever they held before the call.
        /// Groups whose flag is off are skipped entirely and their properties are left unchanged.
        /// </summary>
        public UInt32 LoadConfig(string ConfigPath)
        {
            // The precondition is a bound axis with a device object and a nonzero handle. If any
            // of the three is missing, nothing is read and the else branch returns
            // ERR_WrongInterfaceType.
            if (this.m_Axis != null && this.m_Axis.MotionDevice != null && this.m_Axis.Handle != IntPtr.Zero)
            {
                // The existence check runs first, so a wrong path gives ERR_ConfigFile before an
                // IniFile is built or any axis property is touched.
                if (!File.Exists(ConfigPath))
                {
                    // Nothing on m_Axis has changed at this point, so a caller can retry with
                    // another path without any partial load to undo.
                    return (uint)(ErrorCode.ERR_ConfigFile);
                }
                try
                {
                    // Most checks below call IniReadValue again for the same key rather than
                    // keeping the text. The string that is tested and the string that is finally
                    // converted and assigned therefore come from separate calls with the same
                    // section and key.
                    IniFile iniFile = new IniFile(ConfigPath);
                    // The section is the device type followed by " Axis Config". For a device type
                    // of PCI1240, keys are looked up under "PCI1240 Axis Config". Keys stored
                    // under another device type's section are not looked up at all.
                    string IniSection = this.m_Axis.MotionDevice.DeviceType + " Axis Config";
                    // The basic group comes first because it sets PPU, which scales the velocity
                    // and acceleration limits in the speed group. When this flag is off, those
                    // limits use whatever PPU the axis already holds.
                    if (this.m_BasicInfoVisible)
                    {
                        // PlsPerUnit is parsed as Int64 so that zero and negative text reach
                        // ERR_UndefinedParam instead of throwing. Example: "0" and "-5" give
                        // ERR_UndefinedParam. "4294967296" passes this test but overflows the
                        // UInt32 conversion on assignment and ends as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "PlsPerUnit") == ""
                            || Convert.ToInt64(iniFile.IniReadValue(IniSection, "PlsPerUnit")) <= 0)
                        {
                            return (uint)(ErrorCode.ERR_UndefinedParam);
                        }
                        else
                        {
                            // The text is converted a second time, now to UInt32. The Int64 test
                            // above has already excluded zero and negatives, so only values above
                            // UInt32.MaxValue can still fail here, by throwing.
                            this.m_Axis.PPU = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsPerUnit"));
                        }
                        // For the denominator only presence is checked. An empty value returns a
                        // numeric literal rather than an ErrorCode member. Non-numeric or negative
                        // text fails in Convert.ToUInt32 and is caught as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "PPUDenominator") == "")
                        {
                            return 0x82000035u;
                        }
                        else
                        {
                            this.m_Axis.PPUDenominator = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PPUDenominator"));
                        }
                        // ModuleRange must lie from 0 to 8000000 inclusive. Parsing as Int64 lets
                        // a negative entry reach ERR_InvalidModuleUnit instead of throwing.
                        // Example: 8000000 is accepted, 8000001 is rejected, and -1 is rejected
                        // with the specific code.
                        if (iniFile.IniReadValue(IniSection, "ModuleRange") == "" || Convert.ToInt64(iniFile.IniReadValue(IniSection, "ModuleRange")) < 0
                            || Convert.ToInt64(iniFile.IniReadValue(IniSection, "ModuleRange")) > 8000000)
                        {
                            return (uint)(ErrorCode.ERR_InvalidModuleUnit);
                        }
                        else
                        {
                            this.m_Axis.ModuleRange = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ModuleRange"));
                        }
                        // MaxErrorCnt is read once into temp, and that same string serves the test
                        // and the assignment. As a double it accepts fractional values such as
                        // 2.5; only empty or negative text is rejected.
                        string temp = iniFile.IniReadValue(IniSection, "MaxErrorCnt");
                        if (temp == "" || Convert.ToDouble(temp)<0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidMaxErrorCnt);
                        }
                        else
                        {
                            this.m_Axis.MaxErrorCnt = Convert.ToDouble(temp);
                        }

                        // SvOnLogic accepts 0, 1 or 2. The UInt32 comparison is evaluated first,
                        // so negative text throws OverflowException there and ends as
                        // ERR_ConfigFile rather than ERR_InvalidSv_On. Most enum-valued keys below
                        // share this 0 to 2 range and this order of tests.
                        if (iniFile.IniReadValue(IniSection, "SvOnLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SvOnLogic")) > 2
                              || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SvOnLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSv_On);
                        }
                        else
                        {
                            // The cast to the SvOnLogic enum is a plain numeric cast. The 0 to 2
                            // test above is the only range guard on the stored value.
                            this.m_Axis.SvOnLogic = (SvOnLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SvOnLogic"));
                        }
                    }
                    // The speed group converts per-unit limits into pulse units by multiplying by
                    // PPU. It then checks the operating values against the CfgMax values assigned
                    // earlier in the same group. MaxVel, MaxAcc and MaxDec must therefore be
                    // accepted before VelHigh, Acc, Dec and KillDec can be judged.
                    if (this.m_SpeedPatternVisible)
                    {
                        // MaxVel times PPU may not exceed the axis feature limit FtMaxVel. On
                        // PCI1220 and PCI1240 it must also be at least 8000 pulses; other device
                        // types reject only a negative product. Example on a PCI1240 with PPU 100:
                        // MaxVel 50 gives 5000 and is rejected, and MaxVel 100 gives 10000 and
                        // passes if FtMaxVel is at least 10000.
                        if (iniFile.IniReadValue(IniSection, "MaxVel") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxVel")) * this.m_Axis.PPU > this.m_Axis.FtMaxVel
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxVel")) * this.m_Axis.PPU < (this.m_Axis.MotionDevice.DeviceType == "PCI1220" || this.m_Axis.MotionDevice.DeviceType == "PCI1240" ? 8000 : 0))
                        {
                            return (uint)(ErrorCode.ERR_InvalidVelUnit);
                        }
                        else
                        {
                            // CfgMaxVel is stored in user units, not pulses. The acceleration
                            // bounds below multiply it by PPU again to get pulses.
                            this.m_Axis.CfgMaxVel = Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxVel"));
                        }
                        // These are the default acceleration bounds in pulse units: a floor of 1
                        // and the feature limit FtMaxAcc as the ceiling. They apply to every
                        // device type except the two handled next.
                        double minAcc = 1;
                        double MaxAcc = this.m_Axis.FtMaxAcc;
                        // For PCI1220 and PCI1240, both bounds scale with the configured top speed
                        // in pulses. Example: CfgMaxVel 100 with PPU 100 is 10000 pulses. That
                        // gives minAcc = 125 × 10000 / 8000 = 156.25 and MaxAcc = 10000 × 125 =
                        // 1250000.
                        if (this.m_Axis.MotionDevice.DeviceType == "PCI1220" || this.m_Axis.MotionDevice.DeviceType == "PCI1240")
                        {
                            // Floating-point division keeps fractional floors such as 156.25. A
                            // floor below 1 is possible here, for instance when CfgMaxVel × PPU is
                            // under 64.
                            minAcc = 125 * this.m_Axis.CfgMaxVel * this.m_Axis.PPU / 8000;
                            MaxAcc = this.m_Axis.CfgMaxVel * this.m_Axis.PPU * 125;
                        }
                        // MaxAcc is converted to pulses and compared with the bounds above.
                        // Continuing the example, MaxAcc 2 gives 200 and is accepted. MaxAcc 1
                        // gives 100, which is below 156.25, and returns ERR_InvalidAccUnit.
                        if (iniFile.IniReadValue(IniSection, "MaxAcc") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxAcc")) * this.m_Axis.PPU > MaxAcc
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxAcc")) * this.m_Axis.PPU < minAcc)
                        {
                            return (uint)(ErrorCode.ERR_InvalidAccUnit );
                        }
                        else
                        {
                            // CfgMaxAcc becomes the unit-level ceiling for Acc in this group and
                            // for JogAcc and HomeAcc later on.
                            this.m_Axis.CfgMaxAcc = Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxAcc"));
                        }
                        // MaxDec is checked against the same minAcc and MaxAcc bounds as MaxAcc,
                        // so acceleration and deceleration share one allowed range.
                        if (iniFile.IniReadValue(IniSection, "MaxDec") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxDec")) * this.m_Axis.PPU > MaxAcc
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxDec")) * this.m_Axis.PPU < minAcc)
                        {
                            return (uint)(ErrorCode.ERR_InvalidDecUnit);
                        }
                        else
                        {
                            // CfgMaxDec becomes the ceiling for Dec, KillDec, JogDec and HomeDec.
                            this.m_Axis.CfgMaxDec = Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxDec"));
                        }
                        // MaxJerk only has to be present and non-negative; it has no upper bound.
                        if (iniFile.IniReadValue(IniSection, "MaxJerk") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxJerk")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidJerk);
                        }
                        else
                        {
                            // CfgMaxJerk is assigned here, but no later check in this method reads
                            // it.
                            this.m_Axis.CfgMaxJerk = Convert.ToDouble(iniFile.IniReadValue(IniSection, "MaxJerk"));
                        }

                        // Both VelLow and VelHigh must be present, and VelLow may not exceed
                        // VelHigh. This is tested before VelHigh is assigned, so an inverted pair
                        // fails as ERR_InvalidVelLow. Example: 10 and 10 pass, while 20 and 10
                        // fail.
                        if (iniFile.IniReadValue(IniSection, "VelLow") == "" || iniFile.IniReadValue(IniSection, "VelHigh") == ""
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "VelLow")) > Convert.ToDouble(iniFile.IniReadValue(IniSection, "VelHigh"))
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidVelLow);
                        }
                        else
                        {
                            // VelLow is stored before VelHigh is checked. If VelHigh is then
                            // rejected, the axis keeps the new VelLow. VelLow also serves later as
                            // the floor for HomeOffsetVel.
                            this.m_Axis.VelLow = Convert.ToDouble(iniFile.IniReadValue(IniSection, "VelLow"));
                        }
                        // VelHigh's presence was already confirmed above, so this only compares it
                        // with CfgMaxVel in units. Example: CfgMaxVel 100 accepts 100 and rejects
                        // 100.5.
                        if (Convert.ToDouble(iniFile.IniReadValue(IniSection, "VelHigh")) > this.m_Axis.CfgMaxVel
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidVelHigh);
                        }
                        else
                        {
                            this.m_Axis.VelHigh = Convert.ToDouble(iniFile.IniReadValue(IniSection, "VelHigh"));
                        }
                        // This sets the floor, in pulse units, for the operating Acc and Dec: 1
                        // normally and 125 on PCI1220 and PCI1240. It is fixed rather than
                        // speed-scaled like minAcc above.
                        double minAccDec = 1;
                        if (this.m_Axis.MotionDevice.DeviceType == "PCI1220" || this.m_Axis.MotionDevice.DeviceType == "PCI1240")
                        {
                            minAccDec = 125;
                        }
                        // Acc has two bounds: CfgMaxAcc in units from above, and minAccDec in
                        // pulses from below. Example on a PCI1240 with PPU 100: Acc 1 gives 100
                        // pulses and fails. Acc 2 gives 200 pulses and passes, provided CfgMaxAcc
                        // is at least 2.
                        if (iniFile.IniReadValue(IniSection, "Acc") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "Acc")) > this.m_Axis.CfgMaxAcc
                              || Convert.ToDouble(iniFile.IniReadValue(IniSection, "Acc")) * this.m_Axis.PPU < minAccDec
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidAcc);
                        }
                        else
                        {
                            this.m_Axis.Acc = Convert.ToDouble(iniFile.IniReadValue(IniSection, "Acc"));
                        }
                        // Dec mirrors the Acc check, with CfgMaxDec as its ceiling and the same
                        // pulse floor.
                        if (iniFile.IniReadValue(IniSection, "Dec") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "Dec")) > this.m_Axis.CfgMaxDec
                              || Convert.ToDouble(iniFile.IniReadValue(IniSection, "Dec")) * this.m_Axis.PPU < minAccDec
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidDec);
                        }
                        else
                        {
                            this.m_Axis.Dec = Convert.ToDouble(iniFile.IniReadValue(IniSection, "Dec"));
                        }
                        // Jerk must be present and non-negative, with no upper limit.
                        if (iniFile.IniReadValue(IniSection, "Jerk") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "Jerk")) < 0
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidVelMode);
                        }
                        else
                        {
                            this.m_Axis.Jerk = Convert.ToDouble(iniFile.IniReadValue(IniSection, "Jerk"));
                        }
                        if (iniFile.IniReadValue(IniSection, "JerkFactor ") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JerkFactor ")) < 0
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJerkFactor);
                        }
                        else
                        {
                            this.m_Axis.JerkFactor = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JerkFactor"));
                        }
                        // KillDec is checked only against CfgMaxDec, with no lower bound.
                        if (iniFile.IniReadValue(IniSection, "KillDec") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "KillDec")) > this.m_Axis.CfgMaxDec
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidDecSStop);
                        }
                        else
                        {

                            this.m_Axis.KillDec = Convert.ToDouble(iniFile.IniReadValue(IniSection, "KillDec"));
                        }
                    }

                    // This group holds the pulse input settings. The mode is checked against the
                    // feature bitmap FtPulseInModeMap. The other three keys are checked against
                    // small fixed ranges.
                    if (this.m_PulseInVisible)
                    {
                        // OR-ing the value into the feature map gives a larger number only when
                        // the value has a bit the map lacks. Example with a map of 0x0F: value
                        // 0x04 gives 0x0F and is accepted; value 0x10 gives 0x1F, which is larger,
                        // and is rejected. Zero passes for any map.
                        if (iniFile.IniReadValue(IniSection, "PlsInMde") == "" || (Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInMde")) | this.m_Axis.FtPulseInModeMap) > m_Axis.FtPulseInModeMap)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPulseInMode);
                        }
                        else
                        {
                            // Because the test works on bits, a value combining several supported
                            // bits, such as 0x05 under a map of 0x0F, is accepted and cast to
                            // PulseInMode as a whole.
                            this.m_Axis.PulseInMode = (PulseInMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInMde"));
                        }
                        // PlsInLogic takes 0 to 2 and is stored as PulseInLogic.
                        if (iniFile.IniReadValue(IniSection, "PlsInLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PlsInLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPulseInLogic);
                        }
                        else
                        {
                            this.m_Axis.PulseInLogic = (PulseInLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInLogic"));
                        }
                        // PlsInSrc takes 0 to 2 and is stored as PulseInSource.
                        if (iniFile.IniReadValue(IniSection, "PlsInSrc") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInSrc")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PlsInSrc")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPulseInSource);
                        }
                        else
                        {
                            this.m_Axis.PulseInSource = (PulseInSource)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInSrc"));
                        }
                        // PlsInMaxFreq allows a wider range, 0 to 4, before the cast to
                        // PulseInMaxFreq.
                        if (iniFile.IniReadValue(IniSection, "PlsInMaxFreq") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInMaxFreq")) > 4
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PlsInMaxFreq")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPulseInMaxFreq);
                        }
                        else
                        {
                            this.m_Axis.PulseInMaxFreq = (PulseInMaxFreq)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsInMaxFreq"));
                        }
                    }
                    // The pulse output group has one bitmap-checked mode and one small-range
                    // setting.
                    if (this.m_PulseOutVisible)
                    {
                        // This is the same bitmap test as for pulse input, against
                        // FtPulseOutModeMap. A value passes only when all its set bits also appear
                        // in the map.
                        if (iniFile.IniReadValue(IniSection, "PlsOutMde") == "" || (Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsOutMde")) | this.m_Axis.FtPulseOutModeMap) > this.m_Axis.FtPulseOutModeMap)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPulseOutMode);
                        }
                        else
                        {
                            this.m_Axis.PulseOutMode = (PulseOutMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PlsOutMde"));
                        }
                        // PulseOutReverse accepts 0 to 2. Both comparisons parse as UInt32, so
                        // negative text throws in the conversion and ends as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "PulseOutReverse") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PulseOutReverse")) < 0 || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PulseOutReverse")) > 2)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPOutReverse);
                        }
                        else
                        {
                            this.m_Axis.PulseOutReverse = (PulseOutReverse)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PulseOutReverse"));
                        }
                    }
                    // The alarm group holds four settings. Each takes 0 to 2 and is cast to its
                    // alarm enum.
                    if (this.m_AlarmVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "AlmLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AlmLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidAlm_Logic);
                        }
                        else
                        {
                            this.m_Axis.AlarmLogic = (AlarmLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmLogic"));
                        }
                        // AlmReact takes 0 to 2 and is stored as AlarmReact.
                        if (iniFile.IniReadValue(IniSection, "AlmReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AlmReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidAlm_React);
                        }
                        else
                        {
                            this.m_Axis.AlarmReact = (AlarmReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmReact"));
                        }
                        // AlmEnable takes 0 to 2 and is stored as AlarmEnable.
                        if (iniFile.IniReadValue(IniSection, "AlmEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AlmEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidAlmState);
                        }
                        else
                        {
                            this.m_Axis.AlarmEnable = (AlarmEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmEnable"));
                        }
                        // AlmCommErrEnable is stored with the same AlarmEnable enum type as
                        // AlmEnable, in the AlarmCommErrorEnable property.
                        if (iniFile.IniReadValue(IniSection, "AlmCommErrEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmCommErrEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AlmCommErrEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidAlmState);
                        }
                        else
                        {
                            this.m_Axis.AlarmCommErrorEnable = (AlarmEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AlmCommErrEnable"));
                        }
                    }
                    // The IN1, IN2, IN4 and IN5 stop groups follow one pattern: logic, reaction
                    // and enable. Each takes 0 to 2 and is cast to that input's own enum types.
                    if (this.m_IN1StopVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "IN1StopLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN1StopLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN1_Logic);
                        }
                        else
                        {
                            this.m_Axis.IN1StopLogic = (IN1StopLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN1StopReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN1StopReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN1_React);
                        }
                        else
                        {
                            this.m_Axis.IN1StopReact = (IN1StopReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopReact"));
                        }
                        // For the enable key, both comparisons parse as UInt32. Negative text
                        // throws in the first one and is reported as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "IN1StopEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopEnable")) > 2
                            || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN1_State);
                        }
                        else
                        {
                            this.m_Axis.IN1StopEnable = (IN1StopEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1StopEnable"));
                        }
                    }
                    // This is the IN2 stop group, with the same three keys and 0 to 2 ranges as
                    // IN1.
                    if (this.m_IN2StopVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "IN2StopLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN2StopLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN2_Logic);
                        }
                        else
                        {
                            this.m_Axis.IN2StopLogic = (IN2StopLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN2StopReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN2StopReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN2_React);
                        }
                        else
                        {
                            this.m_Axis.IN2StopReact = (IN2StopReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopReact"));
                        }
                        // As with IN1StopEnable, both comparisons parse as UInt32.
                        if (iniFile.IniReadValue(IniSection, "IN2StopEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopEnable")) > 2
                            || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN2_State);
                        }
                        else
                        {
                            this.m_Axis.IN2StopEnable = (IN2StopEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2StopEnable"));
                        }
                    }
                    // This is the IN4 stop group, with the same structure as IN1 and IN2.
                    if (this.m_IN4StopVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "IN4StopLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN4StopLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN4_Logic);
                        }
                        else
                        {
                            this.m_Axis.IN4StopLogic = (IN4StopLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN4StopReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN4StopReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN4_React);
                        }
                        else
                        {
                            this.m_Axis.IN4StopReact = (IN4StopReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopReact"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN4StopEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopEnable")) > 2
                            || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN4_State);
                        }
                        else
                        {
                            this.m_Axis.IN4StopEnable = (IN4StopEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4StopEnable"));
                        }
                    }
                    // This is the IN5 stop group, the last of the four stop-input groups.
                    if (this.m_IN5StopVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "IN5StopLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN5StopLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN5_Logic);
                        }
                        else
                        {
                            this.m_Axis.IN5StopLogic = (IN5StopLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN5StopReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN5StopReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN5_React);
                        }
                        else
                        {
                            this.m_Axis.IN5StopReact = (IN5StopReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopReact"));
                        }
                        if (iniFile.IniReadValue(IniSection, "IN5StopEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopEnable")) > 2
                            || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN5_State);
                        }
                        else
                        {
                            this.m_Axis.IN5StopEnable = (IN5StopEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5StopEnable"));
                        }
                    }
                    // The in-position group has two settings, each 0 to 2, stored through the
                    // InPositionLogic and InPositionEnable enums.
                    if (this.m_InPositionVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "InpLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "InpLogic")) > 2
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "InpLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidInp_Logic);
                        }
                        else
                        {
                            this.m_Axis.InpLogic = (InPositionLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "InpLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "InpEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "InpEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "InpEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidInp_State);
                        }
                        else
                        {
                            this.m_Axis.InpEnable = (InPositionEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "InpEnable"));
                        }
                    }
                    // The Sd group reads four 0 to 2 settings in order: logic, reaction, latch and
                    // enable. A failure on a later key leaves the earlier ones assigned.
                    if (this.m_SdVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "SdLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SdLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSD_Logic);
                        }
                        else
                        {
                            this.m_Axis.SdLogic = (SDLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdLogic"));
                        }
                        if (iniFile.IniReadValue(IniSection, "SdReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SdReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSD_React);
                        }
                        else
                        {
                            this.m_Axis.SdReact = (SDReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdReact"));
                        }
                        if (iniFile.IniReadValue(IniSection, "SdLatch") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdLatch")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SdLatch")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSD_Latch);
                        }
                        else
                        {
                            this.m_Axis.SdLatch = (SDLatch)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdLatch"));
                        }
                        if (iniFile.IniReadValue(IniSection, "SdEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SdEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSD_State);
                        }
                        else
                        {
                            this.m_Axis.SdEnable = (SDEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SdEnable"));
                        }
                    }
                    // This group fills the HLmt-typed properties. It covers the El logic, reaction
                    // and enable, separate Pel and Mel logic and enable values, and a tolerance
                    // value with an enable flag for each of Pel and Mel.
                    if (this.m_HlmtVisible)
                    {
                        // ElLogic takes 0 to 2 and is stored as HLmtLogic.
                        if (iniFile.IniReadValue(IniSection, "ElLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ElLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidEl_Logic);
                        }
                        else
                        {
                            this.m_Axis.ElLogic = (HLmtLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElLogic"));
                        }
                        // PelLogic is limited to 0 to 2 and stored with the same HLmtLogic type as
                        // ElLogic. Bit 0x10 of FtHELMap takes part in the presence test.
                        if (((this.m_Axis.FtHELMap & 0x10) > 0
                            && iniFile.IniReadValue(IniSection, "PelLogic") == "") || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PelLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPel_Logic);
                        }
                        else
                        {
                            this.m_Axis.PelLogic = (HLmtLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelLogic"));
                        }
                        // MelLogic follows the PelLogic pattern, with bit 0x20 of FtHELMap in
                        // place of 0x10.
                        if (((this.m_Axis.FtHELMap & 0x20) > 0 &&
                            iniFile.IniReadValue(IniSection, "MelLogic") == "") || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelLogic")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "MelLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidMel_Logic);
                        }
                        else
                        {
                            this.m_Axis.MelLogic = (HLmtLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelLogic"));
                        }
                        // ElReact takes 0 to 2 and is stored as HLmtReact.
                        if (iniFile.IniReadValue(IniSection, "ElReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ElReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidEl_React);
                        }
                        else
                        {
                            this.m_Axis.ElReact = (HLmtReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElReact"));
                        }
                        // ElEnable, PelEnable and MelEnable are each 0 to 2 and all use the
                        // HLmtEnable enum.
                        if (iniFile.IniReadValue(IniSection, "ElEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ElEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidEl_State);
                        }
                        else
                        {
                            this.m_Axis.ElEnable = (HLmtEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ElEnable"));
                        }
                        if (iniFile.IniReadValue(IniSection, "PelEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PelEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidEl_State);
                        }
                        else
                        {
                            this.m_Axis.PelEnable = (HLmtEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelEnable"));
                        }
                        if (iniFile.IniReadValue(IniSection, "MelEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelEnable")) > 2
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "MelEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidEl_State);
                        }
                        else
                        {
                            this.m_Axis.MelEnable = (HLmtEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelEnable"));
                        }

                        // The tolerance is kept as a double but limited to 0 through 4294967295,
                        // the UInt32 range. Example: 4294967295 is accepted, 4294967296 is
                        // rejected, and a fractional value such as 12.5 is accepted.
                        if (iniFile.IniReadValue(IniSection, "PelToleranceValue") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "PelToleranceValue")) > 4294967295.0
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "PelToleranceValue")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidPelTolerance);
                        }
                        else
                        {
                            this.m_Axis.PelToleranceValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "PelToleranceValue"));
                        }
                        // PelToleranceEnable takes 0 to 2 and is stored as HLmtToleranceEnable.
                        if (iniFile.IniReadValue(IniSection, "PelToleranceEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelToleranceEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "PelToleranceEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidPelToleranceState);
                        }
                        else
                        {

                            this.m_Axis.PelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "PelToleranceEnable"));
                        }
                        // MelToleranceValue uses the same 0 to 4294967295 window as the Pel
                        // tolerance.
                        if (iniFile.IniReadValue(IniSection, "MelToleranceValue") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MelToleranceValue")) > 4294967295.0
                            || Convert.ToDouble(iniFile.IniReadValue(IniSection, "MelToleranceValue")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidMelTolerance);
                        }
                        else
                        {

                            this.m_Axis.MelToleranceValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "MelToleranceValue"));
                        }
                        // MelToleranceEnable takes 0 to 2 and is stored as HLmtToleranceEnable.
                        if (iniFile.IniReadValue(IniSection, "MelToleranceEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelToleranceEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "MelToleranceEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidMelToleranceState);
                        }
                        else
                        {

                            this.m_Axis.MelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "MelToleranceEnable"));
                        }
                    }
                    // The auxiliary output group covers a time value and two enable flags.
                    if (this.m_AuxOutVisible)
                    {
                        // AuxOutTime must be 1 to 65535. Unlike most numeric keys here, its lower
                        // bound is 1, so "0" returns ERR_InvalidAuxOutTime.
                        if (iniFile.IniReadValue(IniSection, "AuxOutTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AuxOutTime")) > 65535
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AuxOutTime")) < 1)
                        {

                            return (uint)(ErrorCode.ERR_InvalidAuxOutTime);
                        }
                        else
                        {
                            // The time is stored as a plain UInt32, not an enum.
                            this.m_Axis.AuxOutTime = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AuxOutTime"));
                        }
                        if (iniFile.IniReadValue(IniSection, "AuxOutEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AuxOutEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "AuxOutEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidAuxOut);
                        }
                        else
                        {
                            this.m_Axis.AuxOutEnable = (AuxOutEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "AuxOutEnable"));
                        }
                        // GenDoEnable is read in this group even though its name differs, and is
                        // cast to GenDoEnable after the 0 to 2 check.
                        if (iniFile.IniReadValue(IniSection, "GenDoEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "GenDoEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "GenDoEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidGenDo);
                        }
                        else
                        {
                            this.m_Axis.GenDoEnable = (GenDoEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "GenDoEnable"));
                        }
                    }
                    // The comparator group covers source, method, pulse shape, an extended width
                    // count and enable. All are read in that order.
                    if (this.m_ComparatorVisible)
                    {
                        // CmpSrc takes 0 to 2 and is stored as CmpSource.
                        if (iniFile.IniReadValue(IniSection, "CmpSrc") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpSrc")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpSrc")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpSrc);
                        }
                        else
                        {
                            this.m_Axis.CompareSource = (CmpSource)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpSrc"));
                        }
                        // CmpMethod accepts 0 to 4 plus one out-of-range value, 0xffffffff
                        // (4294967295), which the inner test lets through to the assignment. An
                        // empty value enters this block and throws in the inner conversion, so it
                        // ends as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "CmpMethod") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpMethod")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpMethod")) < 0)
                        {
                            if (Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpMethod")) != 0xffffffff)
                            {
                                return (uint)(ErrorCode.ERR_InvalidCmpMethod);
                            }
                        }
                        // The assignment is not in an else, so it runs for every value that got
                        // past the block above, including 0xffffffff.
                        this.m_Axis.CompareMethod = (CmpMethod)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpMethod"));
                        // CmpPulseMode takes 0 to 2 and is stored as CmpPulseMode.
                        if (iniFile.IniReadValue(IniSection, "CmpPulseMode") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseMode")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpPulseMode")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidCmpPulseOut);
                        }
                        else
                        {
                            this.m_Axis.ComparePulseMode = (CmpPulseMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseMode"));
                        }
                        // CmpPulseLogic takes 0 to 2 and is stored as CmpPulseLogic.
                        if (iniFile.IniReadValue(IniSection, "CmpPulseLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseLogic")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpPulseLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpPulseLogic);
                        }
                        else
                        {
                            this.m_Axis.ComparePulseLogic = (CmpPulseLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseLogic"));
                        }
                        // CmpPulseWidth accepts a wider range, 0 to 8, before the cast to
                        // CmpPulseWidth.
                        if (iniFile.IniReadValue(IniSection, "CmpPulseWidth") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidth")) > 8
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidth")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpPulseWidth);
                        }
                        else
                        {
                            this.m_Axis.ComparePulseWidth = (CmpPulseWidth)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidth"));
                        }
                        // CmpPulseWidthEx is a raw UInt32 count, not an enum, with an upper limit
                        // of 85899345. Text above Int32.MaxValue would fail at the UInt32 bound
                        // first, so the ToInt32 test never throws here.
                        if (iniFile.IniReadValue(IniSection, "CmpPulseWidthEx") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidthEx")) > 85899345
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidthEx")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpPulseWidthEX);
                        }
                        else
                        {
                            this.m_Axis.ComparePulseWidthEx = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpPulseWidthEx"));
                        }
                        // CmpEnable is the last comparator key. If it fails, the other comparator
                        // settings have already been assigned.
                        if (iniFile.IniReadValue(IniSection, "CmpEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpEnable")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CmpEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpEnable);
                        }
                        else
                        {

                            this.m_Axis.CompareEnable = (CmpEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CmpEnable"));
                        }
                    }
                    // This group sets the SwLmt-typed properties: reactions, position values,
                    // enables, and tolerance value and enable for the Mel and Pel sides.
                    if (this.m_SlmtVisible)
                    {
                        // SwMelReact takes 0 to 2 and is stored as SwLmtReact.
                        if (iniFile.IniReadValue(IniSection, "SwMelReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwMelReact")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSWMel_React);
                        }
                        else
                        {
                            this.m_Axis.SwMelReact = (SwLmtReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelReact"));
                        }
                        // SwPelReact takes 0 to 2 and is stored as SwLmtReact.
                        if (iniFile.IniReadValue(IniSection, "SwPelReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelReact")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwPelReact")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWPel_React);
                        }
                        else
                        {
                            this.m_Axis.SwPelReact = (SwLmtReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelReact"));
                        }
                        // SwMelValue and SwPelValue only have to be present and parse as doubles.
                        // Any sign and magnitude is accepted.
                        if (iniFile.IniReadValue(IniSection, "SwMelValue") == "")
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWMel_Val);
                        }
                        else
                        {
                            this.m_Axis.SwMelValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwMelValue"));
                        }
                        if (iniFile.IniReadValue(IniSection, "SwPelValue") == "")
                        {
                            return (uint)(ErrorCode.ERR_InvalidSWPel_Val);
                        }
                        else
                        {
                            this.m_Axis.SwPelValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwPelValue"));
                        }
                        // SwMelEnable takes 0 to 2 and is stored as SwLmtEnable.
                        if (iniFile.IniReadValue(IniSection, "SwMelEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelEnable")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwMelEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidSWMel_State);
                        }
                        else
                        {
                            this.m_Axis.SwMelEnable = (SwLmtEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelEnable"));
                        }
                        // SwPelEnable takes 0 to 2 and is stored as SwLmtEnable.
                        if (iniFile.IniReadValue(IniSection, "SwPelEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelEnable")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwPelEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWPel_State);
                        }
                        else
                        {

                            this.m_Axis.SwPelEnable = (SwLmtEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelEnable"));
                        }
                        // The tolerance window matches the hardware tolerance keys: 0 through
                        // 4294967295, stored as a double.
                        if (iniFile.IniReadValue(IniSection, "SwPelToleranceValue") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwPelToleranceValue")) > 4294967295.0
                         || Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwPelToleranceValue")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWPelTolerance);
                        }
                        else
                        {
                            this.m_Axis.SwPelToleranceValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwPelToleranceValue"));
                        }
                        // SwPelToleranceEnable takes 0 to 2 and is stored as SwLmtToleranceEnable.
                        if (iniFile.IniReadValue(IniSection, "SwPelToleranceEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelToleranceEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwPelToleranceEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWPelToleranceState);
                        }
                        else
                        {
                            this.m_Axis.SwPelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwPelToleranceEnable"));
                        }
                        // SwMelToleranceValue uses the same 0 to 4294967295 window as the Pel
                        // side.
                        if (iniFile.IniReadValue(IniSection, "SwMelToleranceValue") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwMelToleranceValue")) > 4294967295.0
                        || Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwMelToleranceValue")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWMelTolerance);
                        }
                        else
                        {

                            this.m_Axis.SwMelToleranceValue = Convert.ToDouble(iniFile.IniReadValue(IniSection, "SwMelToleranceValue"));
                        }
                        // SwMelToleranceEnable takes 0 to 2 and is stored as SwLmtToleranceEnable.
                        if (iniFile.IniReadValue(IniSection, "SwMelToleranceEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelToleranceEnable")) > 2
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "SwMelToleranceEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidSWMelToleranceState);
                        }
                        else
                        {

                            this.m_Axis.SwMelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SwMelToleranceEnable"));
                        }
                    }
                    // The homing group covers distances, timing, switch mode, ORG and EZ logic,
                    // the offset move, and the reset flag. The offset velocity check depends on
                    // VelLow and CfgMaxVel from the speed group.
                    if (this.m_HomeVisible)
                    {
                        // HomeCrossDistance is a double and must be present and non-negative.
                        if (iniFile.IniReadValue(IniSection, "HomeCrossDistance") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeCrossDistance")) < 0
                            )
                        {

                            return (uint)(ErrorCode.ERR_InvalidHCRDis);
                        }
                        else
                        {
                            this.m_Axis.HomeCrossDistance = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeCrossDistance"));
                        }
                        // HomeAdjustTime is tested as a double but stored through
                        // Convert.ToUInt32. Text such as 1.5 passes the test, then throws
                        // FormatException on assignment and ends as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "HomeAdjustTime") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeAdjustTime")) < 0
                            )
                        {

                            return (uint)(ErrorCode.ERR_InvalidSv_On);
                        }
                        else
                        {

                            this.m_Axis.HomeAdjustTime = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "HomeAdjustTime"));
                        }
                        // HomeExSwitchMode accepts 0 to 4 and is stored as HomeExSwitchMode.
                        if (iniFile.IniReadValue(IniSection, "HomeExSwitchMode") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "HomeExSwitchMode")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "HomeExSwitchMode")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidHomeSwMode);
                        }
                        else
                        {
                            this.m_Axis.HomeExSwitchMode = (HomeExSwitchMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "HomeExSwitchMode"));
                        }
                        // OrgLogic takes 0 to 2 and is stored as ORGLogic.
                        if (iniFile.IniReadValue(IniSection, "OrgLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "OrgLogic")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "OrgLogic")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidOrg_Logic);
                        }
                        else
                        {
                            this.m_Axis.OrgLogic = (ORGLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "OrgLogic"));
                        }
                        // OrgReact takes 0 to 2 and is stored as ORGReact.
                        if (iniFile.IniReadValue(IniSection, "OrgReact") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "OrgReact")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "OrgReact")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidOrg_React);
                        }
                        else
                        {

                            this.m_Axis.OrgReact = (ORGReact)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "OrgReact"));
                        }

                        // EzLogic takes 0 to 2 and is stored as EZLogic.
                        if (iniFile.IniReadValue(IniSection, "EzLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "EzLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "EzLogic")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidEZ_Logic);
                        }
                        else
                        {
                            this.m_Axis.EzLogic = (EZLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "EzLogic"));
                        }
                        // HomeOffsetDistance only has to be present and parse as a double, so
                        // negative offsets are accepted.
                        if (iniFile.IniReadValue(IniSection, "HomeOffsetDistance") == "")
                        {

                            return (uint)(ErrorCode.ERR_InvalidOffsetDist);
                        }
                        else
                        {
                            this.m_Axis.HomeOffsetDistance = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeOffsetDistance"));
                        }
                        // When bit 0x20 of FtHomeMap is set, HomeOffsetVel must lie between VelLow
                        // and CfgMaxVel; otherwise any value that parses is accepted. VelLow is
                        // the value the speed group assigned, or the axis's earlier value if that
                        // group was skipped. Example: with VelLow 5 and CfgMaxVel 100, 3 is
                        // rejected and 50 is accepted.
                        if (iniFile.IniReadValue(IniSection, "HomeOffsetVel") == "" ||
                           (((this.m_Axis.FtHomeMap & 0x20) > 0) && Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeOffsetVel")) > this.m_Axis.CfgMaxVel)
                            || (((this.m_Axis.FtHomeMap & 0x20) > 0) && Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeOffsetVel")) < this.m_Axis.VelLow))
                        {
                            return (uint)(ErrorCode.ERR_InvalidOffsetVel);
                        }
                        else
                        {
                            this.m_Axis.HomeOffsetVel = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeOffsetVel"));
                        }
                        // HomeResetEnable takes 0 to 2 and is stored as HomeReset.
                        if (iniFile.IniReadValue(IniSection, "HomeResetEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "HomeResetEnable")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "HomeResetEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidHomeResetEn);
                        }
                        else
                        {
                            this.m_Axis.HomeResetEnable = (HomeReset)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "HomeResetEnable"));
                        }
                    }
                    // The backlash group has a pulse count, a velocity and an enable flag.
                    if (this.m_BacklashVisible)
                    {
                        // BacklashPulses is a plain UInt32 limited to 0 to 4095. Example: 4095
                        // passes and 4096 is rejected.
                        if (iniFile.IniReadValue(IniSection, "BacklashPulses") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "BacklashPulses")) > 4095
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "BacklashPulses")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidBacklashPulses);
                        }
                        else
                        {
                            this.m_Axis.BacklashPulses = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "BacklashPulses"));
                        }
                        // BacklashVel is a double limited to 0 to 65535 inclusive. Fractional
                        // values pass.
                        if (iniFile.IniReadValue(IniSection, "BacklashVel") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "BacklashVel")) > 65535
                           || Convert.ToDouble(iniFile.IniReadValue(IniSection, "BacklashVel")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidBacklashVel);
                        }
                        else
                        {
                            this.m_Axis.BacklashVel = Convert.ToDouble(iniFile.IniReadValue(IniSection, "BacklashVel"));
                        }
                        // BacklashEnable takes 0 to 2 and is stored as BacklashEnable.
                        if (iniFile.IniReadValue(IniSection, "BacklashEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "BacklashEnable")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "BacklashEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidBacklashEnable);
                        }
                        else
                        {
                            this.m_Axis.BacklashEnable = (BacklashEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "BacklashEnable"));
                        }
                    }
                    // The vibration group has two times, each a plain UInt32 from 0 to 65535,
                    // followed by an enable flag.
                    if (this.m_VibrationVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "VibrationReverseTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationReverseTime")) > 65535
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "VibrationReverseTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidVibraReverseTime);
                        }
                        else
                        {

                            this.m_Axis.VibrationReverseTime = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationReverseTime"));
                        }
                        // VibrationForwardTime uses the same 0 to 65535 window as the reverse
                        // time.
                        if (iniFile.IniReadValue(IniSection, "VibrationForwardTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationForwardTime")) > 65535
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "VibrationForwardTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidVibraForwardTime);
                        }
                        else
                        {
                            this.m_Axis.VibrationForwardTime = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationForwardTime"));

                        }
                        // VibrationEnable takes 0 to 2 and is stored as VIBRAEnable.
                        if (iniFile.IniReadValue(IniSection, "VibrationEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationEnable")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "VibrationEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidVibration);
                        }
                        else
                        {

                            this.m_Axis.VibrationEnable = (VIBRAEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "VibrationEnable"));

                        }
                    }
                    // The external drive group covers the master source, a selection enable, the
                    // pulse input mode, and two counts.
                    if (this.m_ExtDriveVisible)
                    {
                        // This uses the same pattern as CmpMethod. Values 0 to 4 pass, as does
                        // 0xffffffff. An empty value throws in the inner conversion and is
                        // reported as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "ExtMasterSrc") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtMasterSrc")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ExtMasterSrc")) < 0)
                        {
                            if (Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtMasterSrc")) != 0xffffffff)
                            {
                                return (uint)(ErrorCode.ERR_InvalidExtMasterSrc);
                            }
                        }
                        // As with CompareMethod, this assignment runs for every value that got
                        // past the block above.
                        this.m_Axis.ExtMasterSrc = (ExtMasterSrc)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtMasterSrc"));
                        // ExtSelEnable takes 0 to 2 and is stored as ExtSelEnable.
                        if (iniFile.IniReadValue(IniSection, "ExtSelEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtSelEnable")) > 2 ||
                            Convert.ToInt32(iniFile.IniReadValue(IniSection, "ExtSelEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidExtSelEnable);
                        }
                        else
                        {
                            this.m_Axis.ExtSelEnable = (ExtSelEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtSelEnable"));
                        }
                        // ExtPulseInMode accepts 0 to 4 and is stored as ExtPulseInMode.
                        if (iniFile.IniReadValue(IniSection, "ExtPulseInMode") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtPulseInMode")) > 4
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ExtPulseInMode")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidExtPulseInMode);
                        }
                        else
                        {

                            this.m_Axis.ExtPulseInMode = (ExtPulseInMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtPulseInMode"));
                        }
                        // ExtPulseNum is a plain count from 0 to 10000.
                        if (iniFile.IniReadValue(IniSection, "ExtPulseNum") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtPulseNum")) > 10000
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ExtPulseNum")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidExtPulseNum);
                        }
                        else
                        {
                            this.m_Axis.ExtPulseNum = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtPulseNum"));
                        }
                        // ExtPresetNum has no upper bound of its own. The ToInt32 test makes text
                        // above Int32.MaxValue throw and end as ERR_ConfigFile, even though the
                        // property is assigned through ToUInt32.
                        if (iniFile.IniReadValue(IniSection, "ExtPresetNum") == "" || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ExtPresetNum")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidExtPresetNum);
                        }
                        else
                        {
                            this.m_Axis.ExtPresetNum = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ExtPresetNum"));
                        }
                    }
                    // The Erc group covers logic, on time, off time and enable mode. They have
                    // different ranges, so the bounds below are not interchangeable.
                    if (this.m_ErcVisible)
                    {
                        // ErcLogic takes 0 to 2 and is stored as ERCLogic.
                        if (iniFile.IniReadValue(IniSection, "ErcLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcLogic")) > 2
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ErcLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidErc_Logic);
                        }
                        else
                        {

                            this.m_Axis.ErcLogic = (ERCLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcLogic"));
                        }
                        // ErcOnTime accepts 0 to 8 and is stored as ERCOnTime.
                        if (iniFile.IniReadValue(IniSection, "ErcOnTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcOnTime")) > 8
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ErcOnTime")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidErcOnTime);
                        }
                        else
                        {

                            this.m_Axis.ErcOnTime = (ERCOnTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcOnTime"));
                        }
                        // ErcOffTime accepts 0 to 4 and is stored as ERCOffTime.
                        if (iniFile.IniReadValue(IniSection, "ErcOffTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcOffTime")) > 4
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ErcOffTime")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidErcOffTime);
                        }
                        else
                        {

                            this.m_Axis.ErcOffTime = (ERCOffTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcOffTime"));
                        }
                        // The key is spelled ErcEnMde. It accepts 0 to 4 and is assigned to
                        // ErcEnableMode.
                        if (iniFile.IniReadValue(IniSection, "ErcEnMde") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcEnMde")) > 4
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ErcEnMde")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidErcModeEn);
                        }
                        else
                        {

                            this.m_Axis.ErcEnableMode = (ERCModeEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ErcEnMde"));
                        }
                    }
                    // The latch group has a logic setting, buffer settings and two enables.
                    // LatchBufMinDist and LatchBufEventNum are checked for presence only.
                    if (this.m_LatchVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "LatchLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchLogic")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchLogic")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidLatchLmtr);
                        }
                        else
                        {
                            this.m_Axis.LatchLogic = (LatchLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchLogic"));
                        }
                        // LatchBufMinDist accepts any value that parses as a double, negative ones
                        // included.
                        if (iniFile.IniReadValue(IniSection, "LatchBufMinDist") == "")
                        {
                            return (uint)(ErrorCode.ERR_InvalidLatchBufMinDist);
                        }
                        else
                        {
                            this.m_Axis.LatchBufMinDist = Convert.ToDouble(iniFile.IniReadValue(IniSection, "LatchBufMinDist"));
                        }
                        // LatchBufEventNum accepts any value that parses as UInt32. Negative or
                        // fractional text throws and becomes ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "LatchBufEventNum") == "")
                        {
                            return (uint)(ErrorCode.ERR_InvalidLatchBufEventNum);
                        }
                        else
                        {
                            this.m_Axis.LatchBufEventNum = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufEventNum"));
                        }
                        // LatchBufSource takes 0 to 2 and is stored as LatchBufSource.
                        if (iniFile.IniReadValue(IniSection, "LatchBufSource") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufSource")) > 2
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchBufSource")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidLatchBufSource);
                        }
                        else
                        {
                            this.m_Axis.LatchBufSource = (LatchBufSource)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufSource"));
                        }
                        // LatchBufAxisID and LatchBufEdge both allow up to 65535 before their enum
                        // casts, much wider than the 0 to 2 keys around them.
                        if (iniFile.IniReadValue(IniSection, "LatchBufAxisID") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufAxisID")) > 65535
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchBufAxisID")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidLatchBufAxisID);
                        }
                        else
                        {

                            this.m_Axis.LatchBufAxisID = (LatchBufAxisID)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufAxisID"));
                        }
                        if (iniFile.IniReadValue(IniSection, "LatchBufEdge") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufEdge")) > 65535
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchBufEdge")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidLatchBufEdge);
                        }
                        else
                        {

                            this.m_Axis.LatchBufEdge = (LatchBufEdge)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufEdge"));
                        }
                        // LatchBufEnable takes 0 to 2 and is stored as LatchBufEnable.
                        if (iniFile.IniReadValue(IniSection, "LatchBufEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufEnable")) > 2
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchBufEnable")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidLatchBufEnable);
                        }
                        else
                        {
                            this.m_Axis.LatchBufEnable = (LatchBufEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchBufEnable"));
                        }
                        // The key for the overall latch enable is LatchEn, which is assigned to
                        // LatchEnable.
                        if (iniFile.IniReadValue(IniSection, "LatchEn") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchEn")) > 2
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LatchEn")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidLatchEnable);
                        }
                        else
                        {
                            this.m_Axis.LatchEnable = (LatchEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LatchEn"));
                        }
                    }
                    // The CamDO group covers logic, compare source, mode, direction, a low/high
                    // limit pair and enable.
                    if (this.m_CamDOVisible)
                    {
                        // CamDOLogic takes 0 to 2 and is stored as CamDOLogic.
                        if (iniFile.IniReadValue(IniSection, "CamDOLogic") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOLogic")) > 2
                            || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CamDOLogic")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCamDOLogic);
                        }
                        else
                        {
                            this.m_Axis.CamDOLogic = (CamDOLogic)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOLogic"));
                        }
                        // CamDOCmpSrc takes 0 to 2 and is stored as CamDOCmpSrc.
                        if (iniFile.IniReadValue(IniSection, "CamDOCmpSrc") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOCmpSrc")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CamDOCmpSrc")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCmpDOCmpSrc);
                        }
                        else
                        {
                            this.m_Axis.CamDOCmpSrc = (CamDOCmpSrc)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOCmpSrc"));
                        }
                        // CamDOMode takes 0 to 2 and is stored as CamDOMode.
                        if (iniFile.IniReadValue(IniSection, "CamDOMode") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOMode")) > 2
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CamDOMode")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidCamDOMode);
                        }
                        else
                        {
                            this.m_Axis.CamDOMode = (CamDOMode)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOMode"));
                        }
                        // CamDODir takes 0 to 2 and is stored as CamDODir.
                        if (iniFile.IniReadValue(IniSection, "CamDODir") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDODir")) > 2
                      || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CamDODir")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidCamDODir);
                        }
                        else
                        {

                            this.m_Axis.CamDODir = (CamDODir)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDODir"));
                        }
                        // The limits are validated as a pair: both must be present and the low one
                        // may not exceed the high one. Example: 5 and 10 pass, 10 and 10 pass, and
                        // 10 and 5 are rejected.
                        if (iniFile.IniReadValue(IniSection, "CamDOLoLimit") == ""
                             || iniFile.IniReadValue(IniSection, "CamDOHiLimit") == ""
                             || Convert.ToDouble(iniFile.IniReadValue(IniSection, "CamDOLoLimit")) > Convert.ToDouble(iniFile.IniReadValue(IniSection, "CamDOHiLimit")))
                        {

                            return (uint)(ErrorCode.ERR_InvalidCamDOLoHiLimit);
                        }
                        else
                        {

                            // Both limits are assigned together after the pair check, so a
                            // rejected pair leaves both properties unchanged.
                            this.m_Axis.CamDOLoLimit = Convert.ToDouble(iniFile.IniReadValue(IniSection, "CamDOLoLimit"));
                            this.m_Axis.CamDOHiLimit = Convert.ToDouble(iniFile.IniReadValue(IniSection, "CamDOHiLimit"));
                        }
                        // CamDOEnable takes 0 to 2 and is stored as CamDOEnable.
                        if (iniFile.IniReadValue(IniSection, "CamDOEnable") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOEnable")) > 2
                             || Convert.ToInt32(iniFile.IniReadValue(IniSection, "CamDOEnable")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidCamDOEnable);
                        }
                        else
                        {

                            this.m_Axis.CamDOEnable = (CamDOEnable)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "CamDOEnable"));
                        }
                    }
                    // This group has a single key, the simulated start source.
                    if (this.m_SimulateStartVisible)
                    {
                        // This uses the bitmap test against FtSimStartSourceMap, with one
                        // exception: the NOT_SUPPORT enum value is accepted even when its bits
                        // fall outside the map. Any other value with bits the map lacks is
                        // rejected.
                        if (iniFile.IniReadValue(IniSection, "SimStartSource") == "" || ((Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SimStartSource")) | this.m_Axis.FtSimStartSourceMap) > this.m_Axis.FtSimStartSourceMap && Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SimStartSource")) != (uint)SimStartSource.NOT_SUPPORT))
                        {
                            return (uint)(ErrorCode.ERR_InvalidSimSrc);
                        }
                        else
                        {
                            this.m_Axis.SimStartSource = (SimStartSource)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "SimStartSource"));
                        }
                    }
                    // The filter group reads eight keys (ALM, LMTP, LMTN, IN1, IN2, ORG, IN4,
                    // IN5). Each takes 0 to 4 and is stored through the shared DIFilterTime enum.
                    if (this.m_DIFilterVisible)
                    {
                        if (iniFile.IniReadValue(IniSection, "ALMFilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ALMFilterTime")) > 4
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ALMFilterTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidALMFilter);
                        }
                        else
                        {

                            this.m_Axis.ALMFilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ALMFilterTime"));
                        }
                        // LMTPFilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "LMTPFilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LMTPFilterTime")) > 4
                          || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LMTPFilterTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidLMTPFilter);
                        }
                        else
                        {
                            this.m_Axis.LMTPFilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LMTPFilterTime"));
                        }
                        // LMTNFilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "LMTNFilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LMTNFilterTime")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "LMTNFilterTime")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidLMTNFilter);
                        }
                        else
                        {

                            this.m_Axis.LMTNFilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "LMTNFilterTime"));
                        }
                        // IN1FilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "IN1FilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1FilterTime")) > 4
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN1FilterTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidIN1Filter);
                        }
                        else
                        {

                            this.m_Axis.IN1FilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN1FilterTime"));
                        }
                        // IN2FilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "IN2FilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2FilterTime")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN2FilterTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidIN2Filter);
                        }
                        else
                        {
                            this.m_Axis.IN2FilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN2FilterTime"));
                        }
                        // ORGFilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "ORGFilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ORGFilterTime")) > 4
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "ORGFilterTime")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidOrgFilter);
                        }
                        else
                        {
                            this.m_Axis.ORGFilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "ORGFilterTime"));
                        }
                        // IN4FilterTime takes 0 to 4 and is stored as DIFilterTime.
                        if (iniFile.IniReadValue(IniSection, "IN4FilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4FilterTime")) > 4
                           || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN4FilterTime")) < 0)
                        {

                            return (uint)(ErrorCode.ERR_InvalidIN4Filter);
                        }
                        else
                        {
                            this.m_Axis.IN4FilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN4FilterTime"));
                        }
                        // IN5FilterTime is the last filter key. A failure here leaves the seven
                        // filters before it already assigned.
                        if (iniFile.IniReadValue(IniSection, "IN5FilterTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5FilterTime")) > 4
                         || Convert.ToInt32(iniFile.IniReadValue(IniSection, "IN5FilterTime")) < 0)
                        {
                            return (uint)(ErrorCode.ERR_InvalidIN5Filter);
                        }
                        else
                        {
                            this.m_Axis.IN5FilterTime = (DIFilterTime)Convert.ToUInt32(iniFile.IniReadValue(IniSection, "IN5FilterTime"));
                        }
                    }
                    // The jog group checks speeds and rates against CfgMaxVel, CfgMaxAcc and
                    // CfgMaxDec. These hold either the values from the speed group or the axis's
                    // earlier values.
                    if (this.m_JogVisible)
                    {
                        // JogVLTime must be present and parse as UInt32. Negative and fractional
                        // text fails in the parse itself and ends up in the catch.
                        if (iniFile.IniReadValue(IniSection, "JogVLTime") == "" || Convert.ToUInt32(iniFile.IniReadValue(IniSection, "JogVLTime")) < 0
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogVLTime);
                        }
                        else
                        {
                            this.m_Axis.JogVLTime = Convert.ToUInt32(iniFile.IniReadValue(IniSection, "JogVLTime"));
                        }
                        // JogVelLow is compared with both CfgMaxVel and JogVelHigh before
                        // JogVelHigh's own presence is tested. An empty JogVelHigh therefore
                        // throws FormatException here and ends as ERR_ConfigFile. Example with
                        // CfgMaxVel 100: JogVelLow 10 with JogVelHigh 50 passes, and JogVelLow 60
                        // with JogVelHigh 50 fails.
                        if (iniFile.IniReadValue(IniSection, "JogVelLow") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelLow")) > this.m_Axis.CfgMaxVel
                             || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelLow")) > Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelHigh"))
                            )
                        {

                            return (uint)(ErrorCode.ERR_InvalidJogVelLow);
                        }
                        else
                        {

                            this.m_Axis.JogVelLow = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelLow"));
                        }
                        // JogVelHigh only needs to stay within CfgMaxVel; its relation to
                        // JogVelLow was checked above.
                        if (iniFile.IniReadValue(IniSection, "JogVelHigh") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelHigh")) > this.m_Axis.CfgMaxVel
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogVelHigh);
                        }
                        else
                        {
                            this.m_Axis.JogVelHigh = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogVelHigh"));
                        }
                        // JogAcc has only an upper bound, CfgMaxAcc, in user units. The PPU-scaled
                        // floor used for Acc does not apply here.
                        if (iniFile.IniReadValue(IniSection, "JogAcc") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogAcc")) > this.m_Axis.CfgMaxAcc
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogAcc);
                        }
                        else
                        {
                            this.m_Axis.JogAcc = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogAcc"));
                        }
                        // JogDec is bounded above by CfgMaxDec, with no floor.
                        if (iniFile.IniReadValue(IniSection, "JogDec") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogDec")) > this.m_Axis.CfgMaxDec
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogDec);
                        }
                        else
                        {
                            this.m_Axis.JogDec = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogDec"));
                        }
                        // JogJerk must be present and non-negative.
                        if (iniFile.IniReadValue(IniSection, "JogJerk") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogJerk")) < 0
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogJerk);
                        }
                        else
                        {
                            this.m_Axis.JogJerk = Convert.ToDouble(iniFile.IniReadValue(IniSection, "JogJerk"));
                        }
                    }
                    // Homing speeds follow the jog pattern. Low and high speeds are bounded by
                    // CfgMaxVel, with low not above high. Acc and Dec are bounded by CfgMaxAcc and
                    // CfgMaxDec, and jerk must be non-negative.
                    if (this.m_HomeSpeedVisible)
                    {
                        // As in the jog group, HomeVelHigh is parsed here before its presence
                        // check. An empty HomeVelHigh throws and is reported as ERR_ConfigFile.
                        if (iniFile.IniReadValue(IniSection, "HomeVelLow") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelLow")) > this.m_Axis.CfgMaxVel
                              || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelLow")) > Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelHigh"))
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidHomeVelLow);
                        }
                        else
                        {

                            this.m_Axis.HomeVelLow = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelLow"));
                        }
                        // HomeVelHigh only needs to stay within CfgMaxVel; its relation to
                        // HomeVelLow was checked above.
                        if (iniFile.IniReadValue(IniSection, "HomeVelHigh") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelHigh")) > this.m_Axis.CfgMaxVel
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidHomeVelHigh);
                        }
                        else
                        {

                            this.m_Axis.HomeVelHigh = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeVelHigh"));
                        }
                        // HomeAcc is bounded above by CfgMaxAcc, with no lower bound.
                        if (iniFile.IniReadValue(IniSection, "HomeAcc") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeAcc")) > this.m_Axis.CfgMaxAcc
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidHomeAcc);
                        }
                        else
                        {
                            this.m_Axis.HomeAcc = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeAcc"));
                        }
                        // HomeDec is bounded above by CfgMaxDec, with no lower bound.
                        if (iniFile.IniReadValue(IniSection, "HomeDec") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeDec")) > this.m_Axis.CfgMaxDec
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidHomeDec);
                        }
                        else
                        {
                            this.m_Axis.HomeDec = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeDec"));
                        }
                        // HomeJerk must be present and non-negative.
                        if (iniFile.IniReadValue(IniSection, "HomeJerk") == "" || Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeJerk")) < 0
                            )
                        {
                            return (uint)(ErrorCode.ERR_InvalidJogJerk);
                        }
                        else
                        {
                            this.m_Axis.HomeJerk = Convert.ToDouble(iniFile.IniReadValue(IniSection, "HomeJerk"));
                        }
                    }
                    // This is reached only when every enabled group was accepted. Zero is the
                    // success value; every failure path returns a nonzero code.
                    return 0;

                }
                catch (SystemException)
                {
                    // Any SystemException from the reads or conversions ends here as
                    // ERR_ConfigFile. That includes FormatException for empty or non-numeric text
                    // and OverflowException for values outside the target type. Properties
                    // assigned before the exception remain set on m_Axis.
                    return (UInt32)(ErrorCode.ERR_ConfigFile);
                }
            }
            else
            {
                // This is reached when the axis, its device object or its handle is missing. No
                // file access takes place on this path.
                return (UInt32)(ErrorCode.ERR_WrongInterfaceType);
            }

        }
#endregion
    }



}
