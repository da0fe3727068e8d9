/*
 * Saves the current settings of the axis bound to this control into one section of an INI file and
 * reports the outcome as a numeric status code. SaveConfig first checks that an axis, its device
 * and its native handle exist. It then reads each setting from m_Axis and writes it as text under
 * a fixed key, in a section named after the device type. Enumerated settings are written as their
 * numeric values. Most fractional settings pass through DoubleToString, which chooses between the
 * default text of the number and a string rebuilt from its integer and fractional parts. Any
 * exception during the writes becomes a general-failure code instead of reaching the caller.
 */
using System;
using System.Xml.Serialization;

using System.Windows.Forms;


namespace Advantech.MotionComponent
{
    public partial class axisSetupView : UserControl
    {
        /// <summary>
        /// Returns one of three codes. SUCCESS means every write ran without throwing.
        /// ERR_DA_INVALID_DA_AXIS_PARAM means no usable axis is bound, and is returned before any
        /// INI file is opened. ERR_GENERAL_FAILURE means some step threw. ConfigPath is passed
        /// unchanged to IniFile.
        /// </summary>
        public uint SaveConfig(string ConfigPath)
        {
            // Serves two roles. It first holds each setting after conversion to uint, before that
            // setting is formatted as text. It then holds the status code returned at the end. A
            // status is only assigned after the last write, so none of the scratch values can come
            // out as the result.
            UInt32 iValue;

            // All three conditions must hold: the axis object exists, its owning device exists
            // (the device is needed below for the section name), and the native handle is
            // non-zero. If any one fails, the try block is skipped entirely and the else branch
            // returns.
            if (m_Axis != null && m_Axis.MotionDevice != null && m_Axis.Handle != System.IntPtr.Zero)
            {
                // The writes are issued one at a time with no grouping. If a call throws partway
                // through, this method undoes none of the writes already issued and skips all the
                // remaining ones.
                try
                {
                    // Load the INI file
                    IniFile Ini = new IniFile(ConfigPath);

                    // The section name depends only on the device type, not on which axis is being
                    // saved. Every axis of a device with the same DeviceType therefore writes the
                    // same key names into the same section. For example, a DeviceType text of X
                    // gives the section "X Axis Config".
                    string strAxisKeyName = m_Axis.MotionDevice.DeviceType + " Axis Config";

                    // Axis Parameters Config
                    Ini.IniWriteValue(strAxisKeyName, "PlsPerUnit", m_Axis.PPU.ToString());
                    // Fractional motion limits go through DoubleToString. Its output can differ
                    // from the plain ToString of the same number once the rebuilt digit string is
                    // longer than 16 characters.
                    Ini.IniWriteValue(strAxisKeyName, "MaxVel", DoubleToString(m_Axis.CfgMaxVel));
                    Ini.IniWriteValue(strAxisKeyName, "MaxAcc", DoubleToString(m_Axis.CfgMaxAcc));
                    Ini.IniWriteValue(strAxisKeyName, "MaxDec", DoubleToString(m_Axis.CfgMaxDec));
                    // Jerk-type values are widened to double and formatted with plain ToString
                    // instead of DoubleToString, so they never take the rebuilt 17- to
                    // 20-character form. Jerk, JerkFactor, JogJerk and HomeJerk below are handled
                    // the same way.
                    Ini.IniWriteValue(strAxisKeyName, "MaxJerk", ((double)m_Axis.CfgMaxJerk).ToString());
                    Ini.IniWriteValue(strAxisKeyName, "VelLow", DoubleToString(m_Axis.VelLow));
                    Ini.IniWriteValue(strAxisKeyName, "VelHigh", DoubleToString(m_Axis.VelHigh));
                    Ini.IniWriteValue(strAxisKeyName, "Acc", DoubleToString(m_Axis.Acc));
                    Ini.IniWriteValue(strAxisKeyName, "Dec", DoubleToString(m_Axis.Dec));
                    Ini.IniWriteValue(strAxisKeyName, "Jerk", ((double)m_Axis.Jerk).ToString());
                    Ini.IniWriteValue(strAxisKeyName, "JerkFactor", ((double)m_Axis.JerkFactor).ToString());
                    // Each enumerated setting is cast to uint before formatting, so the file holds
                    // its number (for example 1) rather than its member name. Anything that reads
                    // these keys must parse numbers. The key strings, such as PlsInMde, decide
                    // where each value is stored, so changing a string moves the value to a
                    // different key.
                    iValue = (uint)m_Axis.PulseInMode;
                    Ini.IniWriteValue(strAxisKeyName, "PlsInMde", iValue.ToString());
                    iValue = (uint)m_Axis.PulseInLogic;
                    Ini.IniWriteValue(strAxisKeyName, "PlsInLogic", iValue.ToString());
                    iValue = (uint)m_Axis.PulseInSource;
                    Ini.IniWriteValue(strAxisKeyName, "PlsInSrc", iValue.ToString());
                    iValue = (uint)m_Axis.PulseInMaxFreq;
                    Ini.IniWriteValue(strAxisKeyName, "PlsInMaxFreq", iValue.ToString());
                    iValue = (uint)m_Axis.PulseOutMode;
                    Ini.IniWriteValue(strAxisKeyName, "PlsOutMde", iValue.ToString());
                    
                    iValue = (uint)m_Axis.AlarmEnable;
                    Ini.IniWriteValue(strAxisKeyName, "AlmEnable", iValue.ToString());
                    iValue = (uint)m_Axis.AlarmLogic;
                    Ini.IniWriteValue(strAxisKeyName, "AlmLogic", iValue.ToString());
                    iValue = (uint)m_Axis.AlarmReact;
                    Ini.IniWriteValue(strAxisKeyName, "AlmReact", iValue.ToString());
                    iValue = (uint)m_Axis.AlarmCommErrorEnable;
                    Ini.IniWriteValue(strAxisKeyName, "AlmCommErrEnable", iValue.ToString());

                    // The stop-input groups cover IN1, IN2, IN4 and IN5, in that order. Each group
                    // writes its enable, react and logic keys in that order.
                    iValue = (uint)m_Axis.IN1StopEnable;
                    Ini.IniWriteValue(strAxisKeyName, "IN1StopEnable", iValue.ToString());
                    iValue = (uint)m_Axis.IN1StopReact;
                    Ini.IniWriteValue(strAxisKeyName, "IN1StopReact", iValue.ToString());
                    iValue = (uint)m_Axis.IN1StopLogic;
                    Ini.IniWriteValue(strAxisKeyName, "IN1StopLogic", iValue.ToString());

                    iValue = (uint)m_Axis.IN2StopEnable;
                    Ini.IniWriteValue(strAxisKeyName, "IN2StopEnable", iValue.ToString());
                    iValue = (uint)m_Axis.IN2StopReact;
                    Ini.IniWriteValue(strAxisKeyName, "IN2StopReact", iValue.ToString());
                    iValue = (uint)m_Axis.IN2StopLogic;
                    Ini.IniWriteValue(strAxisKeyName, "IN2StopLogic", iValue.ToString());

                    iValue = (uint)m_Axis.IN4StopEnable;
                    Ini.IniWriteValue(strAxisKeyName, "IN4StopEnable", iValue.ToString());
                    iValue = (uint)m_Axis.IN4StopReact;
                    Ini.IniWriteValue(strAxisKeyName, "IN4StopReact", iValue.ToString());
                    iValue = (uint)m_Axis.IN4StopLogic;
                    Ini.IniWriteValue(strAxisKeyName, "IN4StopLogic", iValue.ToString());

                    iValue = (uint)m_Axis.IN5StopEnable;
                    Ini.IniWriteValue(strAxisKeyName, "IN5StopEnable", iValue.ToString());
                    iValue = (uint)m_Axis.IN5StopReact;
                    Ini.IniWriteValue(strAxisKeyName, "IN5StopReact", iValue.ToString());
                    iValue = (uint)m_Axis.IN5StopLogic;
                    Ini.IniWriteValue(strAxisKeyName, "IN5StopLogic", iValue.ToString());
                    
                    iValue = (uint)m_Axis.InpEnable;
                    Ini.IniWriteValue(strAxisKeyName, "InpEnable", iValue.ToString());
                    iValue = (uint)m_Axis.InpLogic;
                    Ini.IniWriteValue(strAxisKeyName, "InpLogic", iValue.ToString());

                    iValue = (uint)m_Axis.ErcLogic;
                    Ini.IniWriteValue(strAxisKeyName, "ErcLogic", iValue.ToString());
                    iValue = (uint)m_Axis.ErcOnTime;
                    Ini.IniWriteValue(strAxisKeyName, "ErcOnTime", iValue.ToString());
                    iValue = (uint)m_Axis.ErcOffTime;
                    Ini.IniWriteValue(strAxisKeyName, "ErcOffTime", iValue.ToString());
                    iValue = (uint)m_Axis.ErcEnableMode;
                    Ini.IniWriteValue(strAxisKeyName, "ErcEnMde", iValue.ToString());
                    
                    iValue = (uint)m_Axis.SdEnable;
                    Ini.IniWriteValue(strAxisKeyName, "SdEnable", iValue.ToString());
                    iValue = (uint)m_Axis.SdLogic;
                    Ini.IniWriteValue(strAxisKeyName, "SdLogic", iValue.ToString());
                    iValue = (uint)m_Axis.SdReact;
                    Ini.IniWriteValue(strAxisKeyName, "SdReact", iValue.ToString());
                    iValue = (uint)m_Axis.SdLatch;
                    Ini.IniWriteValue(strAxisKeyName, "SdLatch", iValue.ToString());

                    iValue = (uint)m_Axis.LatchEnable;
                    Ini.IniWriteValue(strAxisKeyName, "LatchEn", iValue.ToString());
                    iValue = (uint)m_Axis.LatchLogic;
                    Ini.IniWriteValue(strAxisKeyName, "LatchLogic", iValue.ToString());

                    // The latch buffer group mixes value kinds. The enable, source, axis ID and
                    // edge settings are cast to uint. The minimum distance is fractional and uses
                    // DoubleToString. The event count is written directly.
                    iValue = (uint)m_Axis.LatchBufEnable;
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufEnable", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufMinDist", DoubleToString(m_Axis.LatchBufMinDist));
                    // No cast is used here, and none is used for BacklashPulses, the two vibration
                    // times, AuxOutTime, ComparePulseWidthEx, ModuleRange, PPUDenominator or
                    // JogVLTime below. For these assignments to compile, those properties must
                    // convert implicitly to uint.
                    iValue = m_Axis.LatchBufEventNum;
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufEventNum", iValue.ToString());
                    iValue = (uint)m_Axis.LatchBufSource;
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufSource", iValue.ToString());
                    iValue = (uint)m_Axis.LatchBufAxisID;
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufAxisID", iValue.ToString());
                    iValue = (uint)m_Axis.LatchBufEdge;
                    Ini.IniWriteValue(strAxisKeyName, "LatchBufEdge", iValue.ToString());
                    
                    iValue = (uint)m_Axis.ElEnable;
                    Ini.IniWriteValue(strAxisKeyName, "ElEnable", iValue.ToString());
                    iValue = (uint)m_Axis.PelEnable;
                    Ini.IniWriteValue(strAxisKeyName, "PelEnable", iValue.ToString());
                    iValue = (uint)m_Axis.MelEnable;
                    Ini.IniWriteValue(strAxisKeyName, "MelEnable", iValue.ToString());
                    iValue = (uint)m_Axis.ElLogic;
                    Ini.IniWriteValue(strAxisKeyName, "ElLogic", iValue.ToString());
                    iValue = (uint)m_Axis.PelLogic;
                    Ini.IniWriteValue(strAxisKeyName, "PelLogic", iValue.ToString());
                    iValue = (uint)m_Axis.MelLogic;
                    Ini.IniWriteValue(strAxisKeyName, "MelLogic", iValue.ToString());
                    iValue = (uint)m_Axis.ElReact;
                    Ini.IniWriteValue(strAxisKeyName, "ElReact", iValue.ToString());
                    

                    iValue = (uint)m_Axis.PelToleranceEnable;
                    Ini.IniWriteValue(strAxisKeyName, "PelToleranceEnable", iValue.ToString());
                    // The value is cast to uint before DoubleToString, so any fractional part is
                    // dropped first. The whole number that remains has a zero remainder, so the
                    // written text has no digits after a point. MelToleranceValue below is handled
                    // the same way.
                    Ini.IniWriteValue(strAxisKeyName, "PelToleranceValue", DoubleToString((uint)m_Axis.PelToleranceValue));
                    iValue = (uint)m_Axis.MelToleranceEnable;
                    Ini.IniWriteValue(strAxisKeyName, "MelToleranceEnable", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "MelToleranceValue", DoubleToString((uint)m_Axis.MelToleranceValue));

                    iValue = (uint)m_Axis.SwMelEnable;
                    Ini.IniWriteValue(strAxisKeyName, "SwMelEnable", iValue.ToString());
                    iValue = (uint)m_Axis.SwPelEnable;
                    Ini.IniWriteValue(strAxisKeyName, "SwPelEnable", iValue.ToString());
                    iValue = (uint)m_Axis.SwMelReact;
                    Ini.IniWriteValue(strAxisKeyName, "SwMelReact", iValue.ToString());
                    iValue = (uint)m_Axis.SwPelReact;
                    Ini.IniWriteValue(strAxisKeyName, "SwPelReact", iValue.ToString());
                    // The software limit positions and their tolerance values are fractional, so
                    // they go through DoubleToString. Their enable and react settings are written
                    // as plain unsigned numbers.
                    Ini.IniWriteValue(strAxisKeyName, "SwMelValue", DoubleToString(m_Axis.SwMelValue));
                    Ini.IniWriteValue(strAxisKeyName, "SwPelValue", DoubleToString(m_Axis.SwPelValue));
                    iValue = (uint)m_Axis.SwMelToleranceEnable;
                    Ini.IniWriteValue(strAxisKeyName, "SwMelToleranceEnable", iValue.ToString());
                    iValue = (uint)m_Axis.SwPelToleranceEnable;
                    Ini.IniWriteValue(strAxisKeyName, "SwPelToleranceEnable", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "SwMelToleranceValue", DoubleToString(m_Axis.SwMelToleranceValue));
                    Ini.IniWriteValue(strAxisKeyName, "SwPelToleranceValue", DoubleToString(m_Axis.SwPelToleranceValue));


                    // The homing distance, time, offset and velocity values use DoubleToString.
                    // The switch mode, ORG and EZ settings are enum numbers.
                    Ini.IniWriteValue(strAxisKeyName, "HomeCrossDistance", DoubleToString(m_Axis.HomeCrossDistance));
                    Ini.IniWriteValue(strAxisKeyName, "HomeAdjustTime", DoubleToString(m_Axis.HomeAdjustTime));
                    iValue = (uint)m_Axis.HomeExSwitchMode;
                    Ini.IniWriteValue(strAxisKeyName, "HomeExSwitchMode", iValue.ToString());
                    iValue = (uint)m_Axis.OrgLogic;
                    Ini.IniWriteValue(strAxisKeyName, "OrgLogic", iValue.ToString());
                    iValue = (uint)m_Axis.OrgReact;
                    Ini.IniWriteValue(strAxisKeyName, "OrgReact", iValue.ToString());
                    iValue = (uint)m_Axis.EzLogic;
                    Ini.IniWriteValue(strAxisKeyName, "EzLogic", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "HomeOffsetDistance", DoubleToString(m_Axis.HomeOffsetDistance));
                    Ini.IniWriteValue(strAxisKeyName, "HomeOffsetVel", DoubleToString(m_Axis.HomeOffsetVel));
                    iValue = (uint)m_Axis.HomeResetEnable;
                    Ini.IniWriteValue(strAxisKeyName, "HomeResetEnable", iValue.ToString());

                    iValue = (uint)m_Axis.BacklashEnable;
                    Ini.IniWriteValue(strAxisKeyName, "BacklashEnable", iValue.ToString());
                    iValue = m_Axis.BacklashPulses;
                    Ini.IniWriteValue(strAxisKeyName, "BacklashPulses", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "BacklashVel", DoubleToString(m_Axis.BacklashVel));

                    iValue = (uint)m_Axis.VibrationEnable;
                    Ini.IniWriteValue(strAxisKeyName, "VibrationEnable", iValue.ToString());
                    iValue = m_Axis.VibrationReverseTime;
                    Ini.IniWriteValue(strAxisKeyName, "VibrationReverseTime", iValue.ToString());
                    iValue = m_Axis.VibrationForwardTime;
                    Ini.IniWriteValue(strAxisKeyName, "VibrationForwardTime", iValue.ToString());

                    // External Module Source Master
                    iValue = (uint)m_Axis.ExtMasterSrc;
                    Ini.IniWriteValue(strAxisKeyName, "ExtMasterSrc", iValue.ToString());

                    iValue = (uint)m_Axis.ExtSelEnable;
                    Ini.IniWriteValue(strAxisKeyName, "ExtSelEnable", iValue.ToString());
                    iValue = (uint)m_Axis.ExtPulseInMode;
                    Ini.IniWriteValue(strAxisKeyName, "ExtPulseInMode", iValue.ToString());
                    // The value is converted to uint by formatting it as text and parsing that
                    // text. If the text is not a whole number within the uint range, for example a
                    // negative or fractional value, Parse throws. The catch below then returns
                    // ERR_GENERAL_FAILURE, and the keys after this one are not written.
                    iValue = uint.Parse(m_Axis.ExtPulseNum.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "ExtPulseNum", iValue.ToString());
                    // When ExtPresetNum is null, "0" is stored so the key is still present in the
                    // section. Otherwise the property's own ToString text is written without any
                    // uint conversion.
                    if (m_Axis.ExtPresetNum != null)
                    {
                        Ini.IniWriteValue(strAxisKeyName, "ExtPresetNum", m_Axis.ExtPresetNum.ToString());
                    }
                    else
                    {
                        Ini.IniWriteValue(strAxisKeyName, "ExtPresetNum", "0");
                    }  

                    iValue = (uint)m_Axis.AuxOutEnable;
                    Ini.IniWriteValue(strAxisKeyName, "AuxOutEnable", iValue.ToString());
                    iValue = m_Axis.AuxOutTime;
                    Ini.IniWriteValue(strAxisKeyName, "AuxOutTime", iValue.ToString());

                    iValue = (uint)m_Axis.GenDoEnable;
                    Ini.IniWriteValue(strAxisKeyName, "GenDoEnable", iValue.ToString());

                    // comparing output
                    iValue = (uint)m_Axis.CompareEnable;
                    // Compare-output keys use the shortened prefix Cmp rather than the property
                    // name Compare. The key string, not the property name, sets where each value
                    // lands in the file.
                    Ini.IniWriteValue(strAxisKeyName, "CmpEnable", iValue.ToString());
                    iValue = (uint)m_Axis.CompareSource;
                    Ini.IniWriteValue(strAxisKeyName, "CmpSrc", iValue.ToString());
                    iValue = (uint)m_Axis.CompareMethod;
                    Ini.IniWriteValue(strAxisKeyName, "CmpMethod", iValue.ToString());
                    iValue = (uint)m_Axis.ComparePulseMode;
                    Ini.IniWriteValue(strAxisKeyName, "CmpPulseMode", iValue.ToString());
                    iValue = (uint)m_Axis.ComparePulseLogic;
                    Ini.IniWriteValue(strAxisKeyName, "CmpPulseLogic", iValue.ToString());
                    iValue = (uint)m_Axis.ComparePulseWidth;
                    Ini.IniWriteValue(strAxisKeyName, "CmpPulseWidth", iValue.ToString());
                    iValue = m_Axis.ComparePulseWidthEx;
                    Ini.IniWriteValue(strAxisKeyName, "CmpPulseWidthEx", iValue.ToString());

                    iValue = (uint)m_Axis.CamDOEnable;
                    Ini.IniWriteValue(strAxisKeyName, "CamDOEnable", iValue.ToString());
                    iValue = (uint)m_Axis.CamDOLogic;
                    Ini.IniWriteValue(strAxisKeyName, "CamDOLogic", iValue.ToString());
                    iValue = (uint)m_Axis.CamDOCmpSrc;
                    Ini.IniWriteValue(strAxisKeyName, "CamDOCmpSrc", iValue.ToString());
                    iValue = (uint)m_Axis.CamDOMode;
                    Ini.IniWriteValue(strAxisKeyName, "CamDOMode", iValue.ToString());
                    iValue = (uint)m_Axis.CamDODir;
                    Ini.IniWriteValue(strAxisKeyName, "CamDODir", iValue.ToString());
                    // The CAM DO range limits are fractional and use DoubleToString. The mode,
                    // direction, source and logic settings above them are stored as enum numbers.
                    Ini.IniWriteValue(strAxisKeyName, "CamDOLoLimit", DoubleToString(m_Axis.CamDOLoLimit));
                    Ini.IniWriteValue(strAxisKeyName, "CamDOHiLimit", DoubleToString(m_Axis.CamDOHiLimit));

                    iValue = m_Axis.ModuleRange;
                    Ini.IniWriteValue(strAxisKeyName, "ModuleRange", iValue.ToString());

                    iValue = (uint)m_Axis.SimStartSource;
                    Ini.IniWriteValue(strAxisKeyName, "SimStartSource", iValue.ToString());

                    // signal filter
                    iValue = (uint)m_Axis.ALMFilterTime;
                    // Filter times are written in this order: ALM, positive limit, negative limit,
                    // IN1, IN2, ORG, IN4, IN5. Each is written as an unsigned number.
                    Ini.IniWriteValue(strAxisKeyName, "ALMFilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.LMTPFilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "LMTPFilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.LMTNFilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "LMTNFilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.IN1FilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "IN1FilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.IN2FilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "IN2FilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.ORGFilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "ORGFilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.IN4FilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "IN4FilterTime", iValue.ToString());
                    iValue = (uint)m_Axis.IN5FilterTime;
                    Ini.IniWriteValue(strAxisKeyName, "IN5FilterTime", iValue.ToString());

                    // Emergency stop deceleration
                    Ini.IniWriteValue(strAxisKeyName, "KillDec", DoubleToString(m_Axis.KillDec));

                    // Denominator of PPU
                    iValue = m_Axis.PPUDenominator;
                    Ini.IniWriteValue(strAxisKeyName, "PPUDenominator", iValue.ToString());

                    // Reverse logic of Pulse-type
                    iValue = (uint)m_Axis.PulseOutReverse;
                    Ini.IniWriteValue(strAxisKeyName, "PulseOutReverse", iValue.ToString());

                    // Jog stuff
                    iValue = m_Axis.JogVLTime;
                    Ini.IniWriteValue(strAxisKeyName, "JogVLTime", iValue.ToString());
                    Ini.IniWriteValue(strAxisKeyName, "JogVelLow", DoubleToString(m_Axis.JogVelLow));
                    Ini.IniWriteValue(strAxisKeyName, "JogVelHigh", DoubleToString(m_Axis.JogVelHigh));
                    Ini.IniWriteValue(strAxisKeyName, "JogAcc", DoubleToString(m_Axis.JogAcc));
                    Ini.IniWriteValue(strAxisKeyName, "JogDec", DoubleToString(m_Axis.JogDec));
                    Ini.IniWriteValue(strAxisKeyName, "JogJerk", ((double)m_Axis.JogJerk).ToString());

                    // Home stuff
                    Ini.IniWriteValue(strAxisKeyName, "HomeVelLow", DoubleToString(m_Axis.HomeVelLow));
                    // The homing velocities, acceleration and deceleration share the same
                    // DoubleToString formatting as the main motion limits above. HomeJerk uses
                    // plain ToString.
                    Ini.IniWriteValue(strAxisKeyName, "HomeVelHigh", DoubleToString(m_Axis.HomeVelHigh));
                    Ini.IniWriteValue(strAxisKeyName, "HomeAcc", DoubleToString(m_Axis.HomeAcc));
                    Ini.IniWriteValue(strAxisKeyName, "HomeDec", DoubleToString(m_Axis.HomeDec));
                    Ini.IniWriteValue(strAxisKeyName, "HomeJerk", ((double)m_Axis.HomeJerk).ToString());

                    // Position error limit
                    Ini.IniWriteValue(strAxisKeyName, "MaxErrorCnt", DoubleToString(m_Axis.MaxErrorCnt));

                    // Servo On
                    iValue = (uint)m_Axis.SvOnLogic;
                    Ini.IniWriteValue(strAxisKeyName, "SvOnLogic", iValue.ToString());

                    // Reached only after every write returned normally. This replaces the last
                    // scratch value, the SvOnLogic number, with the success code.
                    iValue = (uint)XAdvDA_ErrorCode.SUCCESS;
                }
                catch (Exception)
                {
                    // Any exception ends up here, whether it came from IniFile construction, a
                    // property getter, a conversion or a write. The specific exception is
                    // discarded, and only the general failure code reaches the caller.
                    iValue = (uint)XAdvDA_ErrorCode.ERR_GENERAL_FAILURE;

                }
            }
            else
            {
                // Returning here, rather than assigning iValue, means the invalid-axis case never
                // opens or writes the INI file.
                return (uint)XAdvDA_ErrorCode.ERR_DA_INVALID_DA_AXIS_PARAM;
            }

            // At this point iValue holds either SUCCESS or ERR_GENERAL_FAILURE, both set inside
            // the guarded branch. The else branch returns directly, which is why iValue is
            // definitely assigned here.
            return iValue;
        }

        /// <summary>
        /// Formats the integer part and the fractional part separately, strips the leading zero
        /// from the fraction's text, and joins the two. The comment near the end describes how the
        /// length of that rebuilt text decides between it and the default text of dValue. Both
        /// parts are formatted with ToString using the current culture. The trims assume the
        /// fraction's text starts with "0" or "-0".
        /// </summary>
        private string DoubleToString(double dValue)
        {
            // Floor followed by the subtraction gives a remainder in [0, 1) for finite values. For
            // example, 2.5 gives integer 2 and remainder 0.5, and -2.5 gives integer -3 and
            // remainder 0.5.
            double integer = Math.Floor(dValue);
            double Remainder = dValue - integer;
            // Substring(1) drops the leading 0 of the remainder's text, so 0.5 becomes ".5". A
            // whole number has a remainder of 0, whose text "0" becomes the empty string, so 3.0
            // rebuilds to just "3".
            string RString = Remainder.ToString().Substring(1);
            // For negative values the split is redone with Ceiling, so the integer part moves
            // toward zero and the remainder is zero or negative. The fraction's digits then match
            // those the number itself shows.
            if(dValue < 0)
            {
                // Here -2.5 gives integer -2 and remainder -0.5, replacing the -3 and 0.5 from the
                // Floor step above.
                integer = Math.Ceiling(dValue);
                Remainder = dValue - integer;
                // A negative whole number such as -4.0 gets ".00" as its fraction, whereas a
                // positive whole number gets no fraction text at all.
                if (Remainder == 0)
                {
                    RString = ".00";
                }
                else
                {
                    // Substring(2) drops both the minus sign and the leading 0, so "-0.5" becomes
                    // ".5". Joined with the integer -2, this gives "-2.5".
                    RString = Remainder.ToString().Substring(2);
                }
                
            }
            // When dValue lies between -1 and 0, the integer part is zero and its text would carry
            // no sign, so "-0" is written explicitly. For example, -0.5 gives Ceiling -0,
            // remainder -0.5, and the rebuilt text "-0.5".
            string RetVAlue = (dValue < 0 && integer == 0 ? "-0" : integer.ToString()) + RString;
            
            // Up to 16 characters, the rebuilt text is only used as a length test, and
            // dValue.ToString() is returned instead. Between 17 and 20 characters the rebuilt text
            // is returned. Beyond 20 characters it is cut to its first 20. A remainder in exponent
            // form always returns dValue.ToString().
            if (RetVAlue.Length <= 16 || RString.Contains("E"))
                return (dValue.ToString());
            else if (RetVAlue.Length <= 20)
                return (RetVAlue);
            else
                return (RetVAlue.Substring(0, 20));

        }
    }
}
