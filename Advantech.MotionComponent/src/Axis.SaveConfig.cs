/*
 * Writes the axis's current parameter values into one named section of an INI file, one key per
 * parameter, and returns a status code. SaveConfig first requires a motion device and a non-zero
 * handle. It then opens the file through IniFile and reads each axis property in turn, writing it
 * as text. Enum and integer settings are written as the decimal text of a uint. Most double
 * settings go through DoubleToString, while the jerk values use the plain double ToString. It
 * returns 0 when every write completes, 0x80000042 if anything throws, and 0x80000005 when there
 * is no device or handle.
 */
using Advantech.Motion;

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Advantech.MotionComponent
{
    public partial class Axis : System.ComponentModel.Component
    { 
        /// <summary>
        /// save axis parameter to ini file
        /// </summary>
        /// <param name="ConfigPath">ini file path</param>
        /// <param name="SectionName">axis section name</param>
        public uint SaveConfig(string ConfigPath, string SectionName)
        {
            // err has two jobs: it holds each integer value just before that value is written, and
            // it holds the final return code. It only receives the real result at the end of the
            // try block (0), in the catch (0x80000042) or through the early return, so the
            // intermediate values are never returned.
            uint err;
            // Both the device object and the handle must be present, because the property getters
            // used below are read from the live axis. If either is missing, nothing is opened or
            // written.
            if (MotionDevice != null && (IntPtr.Zero != Handle))
            {
                try
                {
                    // Every write below goes to the same IniFile instance and the same
                    // SectionName. Calling SaveConfig again with the same path and section passes
                    // the same keys to IniWriteValue.
                    IniFile iniFile = new IniFile(ConfigPath);
                    
                    // PPU is assigned to err without a cast, so its value converts implicitly to
                    // uint. It is stored under the key PlsPerUnit. The key strings, not the
                    // property names, define the file layout, and several keys are abbreviated
                    // (PlsInMde, CmpEnable, AxJogPAssign).
                    err = PPU;
                    iniFile.IniWriteValue(SectionName, "PlsPerUnit", err.ToString());
                    // The configured maximum velocity, acceleration and deceleration go through
                    // DoubleToString. Short values therefore keep the standard ToString text, and
                    // long ones are written in positional form capped at 20 characters.
                    iniFile.IniWriteValue(SectionName, "MaxVel", DoubleToString(CfgMaxVel));
                    iniFile.IniWriteValue(SectionName, "MaxAcc", DoubleToString(CfgMaxAcc));
                    iniFile.IniWriteValue(SectionName, "MaxDec", DoubleToString(CfgMaxDec));
                    // Jerk values are cast to double and formatted with the default ToString
                    // rather than DoubleToString. They get no 20-character cap and can come out in
                    // exponent notation, for example 1.23E-16.
                    iniFile.IniWriteValue(SectionName, "MaxJerk", ((double)CfgMaxJerk).ToString());

                    iniFile.IniWriteValue(SectionName, "VelLow", DoubleToString(VelLow));
                    iniFile.IniWriteValue(SectionName, "VelHigh", DoubleToString(VelHigh));
                    iniFile.IniWriteValue(SectionName, "Acc", DoubleToString(Acc));
                    iniFile.IniWriteValue(SectionName, "Dec", DoubleToString(Dec));
                    iniFile.IniWriteValue(SectionName, "Jerk", ((double)Jerk).ToString());
                    iniFile.IniWriteValue(SectionName, "JerkFactor", ((double)JerkFactor).ToString());
                    // Each enum setting is cast to uint before it is written, so the file stores
                    // the member's numeric value, not its name. A PulseInMode whose underlying
                    // value is 2 is saved as PlsInMde=2.
                    err = ((uint)PulseInMode);
                    iniFile.IniWriteValue(SectionName, "PlsInMde", err.ToString());
                    err = ((uint)PulseInLogic);
                    iniFile.IniWriteValue(SectionName, "PlsInLogic", err.ToString());
                    err = ((uint)PulseInSource);
                    iniFile.IniWriteValue(SectionName, "PlsInSrc", err.ToString());
                    err = ((uint)PulseInMaxFreq);
                    iniFile.IniWriteValue(SectionName, "PlsInMaxFreq", err.ToString());
                    err = ((uint)PulseOutMode);
                    iniFile.IniWriteValue(SectionName, "PlsOutMde", err.ToString());

                    err = ((uint)AlarmCommErrorEnable);
                    iniFile.IniWriteValue(SectionName, "AlmCommErrEnable", err.ToString());
                    err = ((uint)AlarmEnable);
                    iniFile.IniWriteValue(SectionName, "AlmEnable", err.ToString());
                    err = ((uint)AlarmLogic);
                    iniFile.IniWriteValue(SectionName, "AlmLogic", err.ToString());
                    err = ((uint)AlarmReact);
                    iniFile.IniWriteValue(SectionName, "AlmReact", err.ToString());
                    err = ((uint)InpEnable);
                    iniFile.IniWriteValue(SectionName, "InpEnable", err.ToString());
                    err = ((uint)InpLogic);
                    iniFile.IniWriteValue(SectionName, "InpLogic", err.ToString());
                    err = ((uint)ErcLogic);
                    iniFile.IniWriteValue(SectionName, "ErcLogic", err.ToString());
                    err = ((uint)ErcOnTime);
                    iniFile.IniWriteValue(SectionName, "ErcOnTime", err.ToString());
                    err = ((uint)ErcOffTime);
                    iniFile.IniWriteValue(SectionName, "ErcOffTime", err.ToString());
                    err = ((uint)ErcEnableMode);
                    iniFile.IniWriteValue(SectionName, "ErcEnMde", err.ToString());
                    err = ((uint)SdEnable);
                    iniFile.IniWriteValue(SectionName, "SdEnable", err.ToString());
                    err = ((uint)SdLogic);
                    iniFile.IniWriteValue(SectionName, "SdLogic", err.ToString());
                    err = ((uint)SdReact);
                    iniFile.IniWriteValue(SectionName, "SdReact", err.ToString());
                    err = ((uint)SdLatch);
                    iniFile.IniWriteValue(SectionName, "SdLatch", err.ToString());
                    err = ((uint)LatchEnable);
                    iniFile.IniWriteValue(SectionName, "LatchEn", err.ToString());
                    err = ((uint)LatchLogic);
                    iniFile.IniWriteValue(SectionName, "LatchLogic", err.ToString());
                    err = ((uint)LatchBufEnable);
                    iniFile.IniWriteValue(SectionName, "LatchBufEnable", err.ToString());
                    iniFile.IniWriteValue(SectionName, "LatchBufMinDist", DoubleToString(LatchBufMinDist));
                    // UInt32 is the same type as uint, so this behaves exactly like the other
                    // (uint) casts.
                    err = (UInt32)LatchBufEventNum;
                    iniFile.IniWriteValue(SectionName, "LatchBufEventNum", err.ToString());
                    err = ((uint)LatchBufSource);
                    iniFile.IniWriteValue(SectionName, "LatchBufSource", err.ToString());
                    err = ((uint)LatchBufAxisID);
                    iniFile.IniWriteValue(SectionName, "LatchBufAxisID", err.ToString());
                    err = ((uint)LatchBufEdge);
                    iniFile.IniWriteValue(SectionName, "LatchBufEdge", err.ToString());

                    err = ((uint)ElEnable);
                    iniFile.IniWriteValue(SectionName, "ElEnable", err.ToString());
                    err = ((uint)PelEnable);
                    iniFile.IniWriteValue(SectionName, "PelEnable", err.ToString());
                    err = ((uint)MelEnable);
                    iniFile.IniWriteValue(SectionName, "MelEnable", err.ToString());
                    err = ((uint)ElLogic);
                    iniFile.IniWriteValue(SectionName, "ElLogic", err.ToString());
                    err = ((uint)PelLogic);
                    iniFile.IniWriteValue(SectionName, "PelLogic", err.ToString());
                    err = ((uint)MelLogic);
                    iniFile.IniWriteValue(SectionName, "MelLogic", err.ToString());
                    err = ((uint)ElReact);
                    iniFile.IniWriteValue(SectionName, "ElReact", err.ToString());

                    err = ((uint)PelToleranceEnable);
                    iniFile.IniWriteValue(SectionName, "PelToleranceEnable", err.ToString());
                    // The tolerance values are doubles and use DoubleToString. Their matching
                    // enable flags, written just before and after, use the uint path.
                    iniFile.IniWriteValue(SectionName, "PelToleranceValue", DoubleToString(PelToleranceValue));
                    err = ((uint)MelToleranceEnable);
                    iniFile.IniWriteValue(SectionName, "MelToleranceEnable", err.ToString());
                    iniFile.IniWriteValue(SectionName, "MelToleranceValue", DoubleToString(MelToleranceValue));

                    err = ((uint)SwMelEnable);
                    iniFile.IniWriteValue(SectionName, "SwMelEnable", err.ToString());
                    err = ((uint)SwPelEnable);
                    iniFile.IniWriteValue(SectionName, "SwPelEnable", err.ToString());
                    err = ((uint)SwMelReact);
                    iniFile.IniWriteValue(SectionName, "SwMelReact", err.ToString());
                    err = ((uint)SwPelReact);
                    iniFile.IniWriteValue(SectionName, "SwPelReact", err.ToString());
                    iniFile.IniWriteValue(SectionName, "SwMelValue", DoubleToString(SwMelValue));
                    iniFile.IniWriteValue(SectionName, "SwPelValue", DoubleToString(SwPelValue));
                    err = ((uint)SwMelToleranceEnable);
                    iniFile.IniWriteValue(SectionName, "SwMelToleranceEnable", err.ToString());
                    err = ((uint)SwPelToleranceEnable);
                    iniFile.IniWriteValue(SectionName, "SwPelToleranceEnable", err.ToString());
                    iniFile.IniWriteValue(SectionName, "SwMelToleranceValue", DoubleToString(SwMelToleranceValue));
                    iniFile.IniWriteValue(SectionName, "SwPelToleranceValue", DoubleToString(SwPelToleranceValue));

                    iniFile.IniWriteValue(SectionName, "HomeCrossDistance", DoubleToString(HomeCrossDistance));
                    iniFile.IniWriteValue(SectionName, "HomeAdjustTime", DoubleToString(HomeAdjustTime));
                    err = ((uint)HomeExSwitchMode);
                    iniFile.IniWriteValue(SectionName, "HomeExSwitchMode", err.ToString());
                    err = ((uint)OrgLogic);
                    iniFile.IniWriteValue(SectionName, "OrgLogic", err.ToString());
                    err = ((uint)OrgReact);
                    iniFile.IniWriteValue(SectionName, "OrgReact", err.ToString());
                    err = ((uint)EzLogic);
                    iniFile.IniWriteValue(SectionName, "EzLogic", err.ToString());
                    iniFile.IniWriteValue(SectionName, "HomeOffsetDistance", DoubleToString(HomeOffsetDistance));
                    iniFile.IniWriteValue(SectionName, "HomeOffsetVel", DoubleToString(HomeOffsetVel));
                    err = ((uint)HomeResetEnable);
                    iniFile.IniWriteValue(SectionName, "HomeResetEnable", err.ToString());

                    err = ((uint)BacklashEnable);
                    iniFile.IniWriteValue(SectionName, "BacklashEnable", err.ToString());
                    err = (uint)BacklashPulses;
                    iniFile.IniWriteValue(SectionName, "BacklashPulses", err.ToString());
                    iniFile.IniWriteValue(SectionName, "BacklashVel", DoubleToString(BacklashVel));

                    err = ((uint)VibrationEnable);
                    iniFile.IniWriteValue(SectionName, "VibrationEnable", err.ToString());
                    // VibrationReverseTime and VibrationForwardTime are assigned to err without a
                    // cast, as are ExtPulseNum, AuxOutTime, ComparePulseWidthEx,
                    // MultiCmpDeviation, ModuleRange, PPUDenominator and JogVLTime. Their values
                    // are written through the implicit conversion to uint.
                    err = VibrationReverseTime;
                    iniFile.IniWriteValue(SectionName, "VibrationReverseTime", err.ToString());
                    err = VibrationForwardTime;
                    iniFile.IniWriteValue(SectionName, "VibrationForwardTime", err.ToString());

                    err = ((uint)ExtMasterSrc);
                    iniFile.IniWriteValue(SectionName, "ExtMasterSrc", err.ToString());
                    err = ((uint)ExtSelEnable);
                    iniFile.IniWriteValue(SectionName, "ExtSelEnable", err.ToString());
                    err = ((uint)ExtPulseInMode);
                    iniFile.IniWriteValue(SectionName, "ExtPulseInMode", err.ToString());
                    err = ExtPulseNum;
                    iniFile.IniWriteValue(SectionName, "ExtPulseNum", err.ToString());
                    // ExtPresetNum is written with its own ToString rather than through err. When
                    // it is null, the key is still written, with the value "0", so the section
                    // always contains ExtPresetNum.
                    if (ExtPresetNum != null)
                    {
                        iniFile.IniWriteValue(SectionName, "ExtPresetNum", ExtPresetNum.ToString());
                    }
                    else
                    {
                        iniFile.IniWriteValue(SectionName, "ExtPresetNum", "0");
                    }

                    err = ((uint)AuxOutEnable);
                    iniFile.IniWriteValue(SectionName, "AuxOutEnable", err.ToString());
                    err = AuxOutTime;
                    iniFile.IniWriteValue(SectionName, "AuxOutTime", err.ToString());

                    err = ((uint)GenDoEnable);
                    iniFile.IniWriteValue(SectionName, "GenDoEnable", err.ToString());
                    err = ((uint)CompareEnable);
                    iniFile.IniWriteValue(SectionName, "CmpEnable", err.ToString());
                    err = ((uint)CompareSource);
                    iniFile.IniWriteValue(SectionName, "CmpSrc", err.ToString());
                    err = ((uint)CompareMethod);
                    iniFile.IniWriteValue(SectionName, "CmpMethod", err.ToString());
                    err = ((uint)ComparePulseMode);
                    iniFile.IniWriteValue(SectionName, "CmpPulseMode", err.ToString());
                    err = ((uint)ComparePulseLogic);
                    iniFile.IniWriteValue(SectionName, "CmpPulseLogic", err.ToString());
                    err = ((uint)ComparePulseWidth);
                    iniFile.IniWriteValue(SectionName, "CmpPulseWidth", err.ToString());
                    err = ComparePulseWidthEx;
                    iniFile.IniWriteValue(SectionName, "CmpPulseWidthEx", err.ToString());
                    err = MultiCmpDeviation;
                    iniFile.IniWriteValue(SectionName, "MultiCmpDeviation", err.ToString());

                    err = ((uint)CamDOEnable);
                    iniFile.IniWriteValue(SectionName, "CamDOEnable", err.ToString());
                    err = ((uint)CamDOLogic);
                    iniFile.IniWriteValue(SectionName, "CamDOLogic", err.ToString());
                    err = ((uint)CamDOCmpSrc);
                    iniFile.IniWriteValue(SectionName, "CamDOCmpSrc", err.ToString());
                    err = ((uint)CamDOMode);
                    iniFile.IniWriteValue(SectionName, "CamDOMode", err.ToString());
                    err = ((uint)CamDODir);
                    iniFile.IniWriteValue(SectionName, "CamDODir", err.ToString());
                    iniFile.IniWriteValue(SectionName, "CamDOLoLimit", DoubleToString(CamDOLoLimit));
                    iniFile.IniWriteValue(SectionName, "CamDOHiLimit", DoubleToString(CamDOHiLimit));

                    // ModuleRange is written through err as a plain uint, not as a double.
                    err = ModuleRange;
                    iniFile.IniWriteValue(SectionName, "ModuleRange", err.ToString());

                    err = ((uint)SimStartSource);
                    iniFile.IniWriteValue(SectionName, "SimStartSource", err.ToString());
                    err = ((uint)IN1StopEnable);
                    iniFile.IniWriteValue(SectionName, "IN1StopEnable", err.ToString());
                    err = ((uint)IN1StopReact);
                    iniFile.IniWriteValue(SectionName, "IN1StopReact", err.ToString());
                    err = ((uint)IN1StopLogic);
                    iniFile.IniWriteValue(SectionName, "IN1StopLogic", err.ToString());
                    err = ((uint)IN2StopEnable);
                    iniFile.IniWriteValue(SectionName, "IN2StopEnable", err.ToString());
                    err = ((uint)IN2StopReact);
                    iniFile.IniWriteValue(SectionName, "IN2StopReact", err.ToString());
                    err = ((uint)IN2StopLogic);
                    iniFile.IniWriteValue(SectionName, "IN2StopLogic", err.ToString());
                    err = ((uint)IN4StopEnable);
                    iniFile.IniWriteValue(SectionName, "IN4StopEnable", err.ToString());
                    err = ((uint)IN4StopReact);
                    iniFile.IniWriteValue(SectionName, "IN4StopReact", err.ToString());
                    err = ((uint)IN4StopLogic);
                    iniFile.IniWriteValue(SectionName, "IN4StopLogic", err.ToString());
                    err = ((uint)IN5StopEnable);
                    iniFile.IniWriteValue(SectionName, "IN5StopEnable", err.ToString());
                    err = ((uint)IN5StopReact);
                    iniFile.IniWriteValue(SectionName, "IN5StopReact", err.ToString());
                    err = ((uint)IN5StopLogic);
                    iniFile.IniWriteValue(SectionName, "IN5StopLogic", err.ToString());

                    err = ((uint)ALMFilterTime);
                    iniFile.IniWriteValue(SectionName, "ALMFilterTime", err.ToString());
                    err = ((uint)LMTPFilterTime);
                    iniFile.IniWriteValue(SectionName, "LMTPFilterTime", err.ToString());
                    err = ((uint)LMTNFilterTime);
                    iniFile.IniWriteValue(SectionName, "LMTNFilterTime", err.ToString());
                    err = ((uint)IN1FilterTime);
                    iniFile.IniWriteValue(SectionName, "IN1FilterTime", err.ToString());
                    err = ((uint)IN2FilterTime);
                    iniFile.IniWriteValue(SectionName, "IN2FilterTime", err.ToString());
                    err = ((uint)ORGFilterTime);
                    iniFile.IniWriteValue(SectionName, "ORGFilterTime", err.ToString());
                    err = ((uint)IN4FilterTime);
                    iniFile.IniWriteValue(SectionName, "IN4FilterTime", err.ToString());
                    err = ((uint)IN5FilterTime);
                    iniFile.IniWriteValue(SectionName, "IN5FilterTime", err.ToString());

                    iniFile.IniWriteValue(SectionName, "KillDec", DoubleToString(KillDec));

                    // PPUDenominator is written as its own key, separate from PlsPerUnit above.
                    // Each of the two keys holds just its own value.
                    err = PPUDenominator;
                    iniFile.IniWriteValue(SectionName, "PPUDenominator", err.ToString());
                    err = ((uint)PulseOutReverse);
                    iniFile.IniWriteValue(SectionName, "PulseOutReverse", err.ToString());
                    // GantryMaxDiffValue is explicitly cast to uint. Whatever its declared type,
                    // the text written is that of the converted uint value.
                    err = (uint)GantryMaxDiffValue;
                    iniFile.IniWriteValue(SectionName, "GantryMaxDiffValue", err.ToString());
                    err = JogVLTime;
                    iniFile.IniWriteValue(SectionName, "JogVLTime", err.ToString());

                    iniFile.IniWriteValue(SectionName, "JogVelLow", DoubleToString(JogVelLow));
                    iniFile.IniWriteValue(SectionName, "JogVelHigh", DoubleToString(JogVelHigh));
                    iniFile.IniWriteValue(SectionName, "JogAcc", DoubleToString(JogAcc));
                    iniFile.IniWriteValue(SectionName, "JogDec", DoubleToString(JogDec));
                    iniFile.IniWriteValue(SectionName, "JogJerk", ((double)JogJerk).ToString());

                    iniFile.IniWriteValue(SectionName, "HomeVelLow", DoubleToString(HomeVelLow));
                    iniFile.IniWriteValue(SectionName, "HomeVelHigh", DoubleToString(HomeVelHigh));
                    iniFile.IniWriteValue(SectionName, "HomeAcc", DoubleToString(HomeAcc));
                    iniFile.IniWriteValue(SectionName, "HomeDec", DoubleToString(HomeDec));
                    iniFile.IniWriteValue(SectionName, "HomeJerk", ((double)HomeJerk).ToString());

                    // MaxErrorCnt goes through DoubleToString, so it is formatted by the double
                    // rules below rather than by the uint path.
                    iniFile.IniWriteValue(SectionName, "MaxErrorCnt", DoubleToString(MaxErrorCnt));

                    err = ((uint)SvOnLogic);
                    iniFile.IniWriteValue(SectionName, "SvOnLogic", err.ToString());
                    // The assignment settings are written under keys with an Ax prefix
                    // (AxJogPAssign, AxJogNAssign, AxCamDOAssign, AxIN1StopAssign) that the
                    // property names do not have.
                    err = (uint)JogPAssign;
                    iniFile.IniWriteValue(SectionName, "AxJogPAssign", err.ToString());
                    err = (uint)JogNAssign;
                    iniFile.IniWriteValue(SectionName, "AxJogNAssign", err.ToString());
                    err = (uint)CamDOAssign;
                    iniFile.IniWriteValue(SectionName, "AxCamDOAssign", err.ToString());
                    err = (uint)IN1StopAssign;
                    iniFile.IniWriteValue(SectionName, "AxIN1StopAssign", err.ToString());

                    // The result is reached only after every getter and write above has completed
                    // without an exception. It overwrites the last scratch value left in err.
                    err = 0;
                }
                catch (System.Exception)
                {
                    // Any exception ends up here, whether it comes from the IniFile constructor, a
                    // property getter or a write, and its details are discarded. Keys written
                    // before the failing step are not removed here, so a section can be partly
                    // updated.
                    err = 0x80000042;
                }
            }
            else
            {//has not constructed a device first.
                // Returned before the try block, so no IniFile is created and ConfigPath is not
                // touched.
                return 0x80000005;
            }
            // On the normal path err is 0, or 0x80000042 after an exception.
            return err;
        }

        /// <summary>
        /// Turns a double into text. It uses the standard ToString when a reconstructed positional
        /// form is at most 16 characters long. Otherwise it returns that positional form, cut to at
        /// most 20 characters. Because no format provider is passed, the digits and separator
        /// follow the current culture.
        /// </summary>
        private string DoubleToString(double dValue)
        {
            // For non-negative values, Floor splits the number into a whole part and a fractional
            // part in [0, 1). For 12.5 the whole part is 12 and the fraction is 0.5.
            double WholeNumberPart = Math.Floor(dValue);
            double decimalPart = (dValue - WholeNumberPart);
            // The custom format shows up to 19 fractional digits and never uses exponent notation.
            // Substring(1) drops the leading "0", which keeps the separator and the digits: 0.5
            // gives ".5". A zero fraction formats as "0", and Substring(1) turns that into an
            // empty string, so 5.0 gives "5" overall.
            string strDecimalPart = decimalPart.ToString("0.###################").Substring(1);

            // For negatives, Floor would give a positive fraction measured from the next lower
            // integer. For -2.25 that would be -3 and 0.75. The parts are therefore recomputed
            // with Ceiling so the fraction belongs to the number's own whole part.
            if (dValue < 0.0)
            {
                // For -2.25, Ceiling gives -2 and the fraction is -0.25.
                WholeNumberPart = Math.Ceiling(dValue);
                decimalPart = (dValue - WholeNumberPart);
                string strNegDecimal = decimalPart.ToString("0.###################");
                // The negative fraction formats as "-0.25". Substring(2) removes the "-0" and
                // leaves ".25". A zero fraction formats as "0", with length 1, so it becomes an
                // empty string instead of failing in Substring.
                strDecimalPart = strNegDecimal.Length > 2 ? strNegDecimal.Substring(2) : string.Empty;
            }
            // When the value lies between -1 and 0, the whole part is zero and the sign was
            // stripped with the fraction, so "-0" is used to put it back. For -0.5 the result is
            // "-0" + ".5" = "-0.5". For -2.25 it is "-2" + ".25".
            string strTmpValue = (dValue < 0.0 && WholeNumberPart == 0 ? "-0" : WholeNumberPart.ToString()) + strDecimalPart;
            // Short results defer to the standard ToString. For 12.5 the built text "12.5" is 4
            // characters long, so "12.5" is returned from dValue.ToString(). For 1.23E-16 the
            // built text "0.000000000000000123" is 20 characters long, so that positional form is
            // returned instead of the exponent form.
            if (strTmpValue.Length <= 16)
                return dValue.ToString();
            else if (strTmpValue.Length <= 20)
                return strTmpValue;
            // Anything longer than 20 characters is cut to its first 20. The trailing fractional
            // digits are dropped without rounding.
            return strTmpValue.Substring(0,20);
        }
    }//end of class Axis
}//end of namespace
