/*
 * Saves the selected motion device's configuration to an INI file in three parts: a Device Config
 * section with the emergency-input settings, one AXIS n Config section per axis read from
 * GlobalVar.myAxis, and a Group Config section read from the form's group1 field. All values come
 * from shared GlobalVar state and from group1, so these must be filled in before the save runs.
 * Three axis values that hold -1 or 0 are replaced in the live axis objects before they are
 * written, so saving also changes the in-memory configuration. Any exception inside the write
 * sequence makes the method return false, and the writes already issued are not undone.
 */
using System;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    public partial class FormOperate : Form
    {


        /// <summary>
        /// Supplies every value of the Group Config section. It starts as null, so it must be
        /// assigned before SaveDeviceInfoToInifile runs. If it is still null, reading its
        /// properties throws, the catch returns false, and the device and axis sections have
        /// already been written by then.
        /// </summary>
        private Group group1 = null;


        /// <summary>
        /// Writes the device, per-axis and group settings to the INI file at filename, covering
        /// axes 0 to AxesCount - 1, and returns true when every key was written. Returns false as
        /// soon as any write or property read throws. Only the key names and section names shown
        /// here define the file layout, so renaming one changes what a reader of the file will
        /// find.
        /// </summary>
        private bool SaveDeviceInfoToInifile(String filename, UInt32 AxesCount)
        {
            // Unsigned so it compares directly with AxesCount; it is cast to int for every myAxis
            // lookup.
            UInt32 AxesIndex;
            String SectionName;

            // Created outside the try, so an exception from the IniFile constructor goes to the
            // caller instead of producing false.
            IniFile FileIniFile = new IniFile(filename);

            try
            {
                // The section name is reused for each section; every write below goes to whatever
                // name it currently holds.
                SectionName = "Device Config";
                FileIniFile.IniWriteValue(SectionName, "EmgLogic", GlobalVar.SelectedMotionDevice.EmgLogic.ToString());
                FileIniFile.IniWriteValue(SectionName, "EmgFilterTime", GlobalVar.SelectedMotionDevice.EmgFilterTime.ToString());

                // When AxesCount is 0, only the Device Config and Group Config sections are
                // written. When AxesCount is larger than myAxis, the first missing index throws,
                // and the method returns false after the earlier axes are written.
                for (AxesIndex = 0; AxesIndex < AxesCount; AxesIndex++)
                {
                    // Builds a distinct section per axis, e.g. AxesIndex 2 gives "AXIS 2 Config".
                    SectionName = "AXIS " + AxesIndex.ToString() + " Config";
                    // PPU goes through double.ToString(), which uses the current culture, while
                    // most other doubles pass through GlobalVar.DoubleToString. In a culture with
                    // a comma decimal separator, a PPU of 1.5 is written as "1,5".
                    FileIniFile.IniWriteValue(SectionName, "PlsPerUnit", ((double)GlobalVar.myAxis[(int)AxesIndex].PPU).ToString());
                    // The single str variable is reused for each DoubleToString result, and each
                    // result is written right after it is produced.
                    String str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].CfgMaxVel);
                    FileIniFile.IniWriteValue(SectionName, "MaxVel", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].CfgMaxAcc);
                    FileIniFile.IniWriteValue(SectionName, "MaxAcc", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].CfgMaxDec);
                    FileIniFile.IniWriteValue(SectionName, "MaxDec", str);
                    // MaxJerk uses the same culture-dependent double.ToString() path as
                    // PlsPerUnit, not DoubleToString.
                    FileIniFile.IniWriteValue(SectionName, "MaxJerk", ((double)GlobalVar.myAxis[(int)AxesIndex].CfgMaxJerk).ToString());

                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].VelHigh);
                    FileIniFile.IniWriteValue(SectionName, "VelHigh", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].VelLow);
                    FileIniFile.IniWriteValue(SectionName, "VelLow", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].Acc);
                    FileIniFile.IniWriteValue(SectionName, "Acc", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].Dec);
                    FileIniFile.IniWriteValue(SectionName, "Dec", str);
                    FileIniFile.IniWriteValue(SectionName, "Jerk", ((double)GlobalVar.myAxis[(int)AxesIndex].Jerk).ToString());
                    FileIniFile.IniWriteValue(SectionName, "JerkFactor", ((double)GlobalVar.myAxis[(int)AxesIndex].JerkFactor).ToString());

                    // Enum-typed settings are cast to UInt32 so the file holds their numeric value
                    // rather than the enum member name. The abbreviated key names differ from the
                    // property names and are the on-file names.
                    FileIniFile.IniWriteValue(SectionName, "PlsInMde", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseInMode).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PlsInLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseInLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PlsInSrc", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseInSource).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PlsOutMde", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseOutMode).ToString());
                    FileIniFile.IniWriteValue(SectionName, "AlmEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].AlarmEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "AlmCommErrEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].AlarmCommErrorEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "AlmLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].AlarmLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "AlmReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].AlarmReact).ToString());
                    FileIniFile.IniWriteValue(SectionName, "InpEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].InpEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "InpLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].InpLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ErcLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ErcLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ErcOnTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ErcOnTime).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ErcOffTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ErcOffTime).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ErcEnMde", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ErcEnableMode).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SdEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SdEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SdLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SdLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SdReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SdReact).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SdLatch", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SdLatch).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PelEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PelEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "MelEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].MelEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ElLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ElLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PelLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PelLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "MelLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].MelLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ElReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ElReact).ToString());
                    FileIniFile.IniWriteValue(SectionName, "MelToleranceEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].MelToleranceEnable).ToString());
                    // Tolerance enables are written as numbers, and tolerance values as
                    // DoubleToString text. The same pairing is used for the software-limit
                    // tolerances further down.
                    FileIniFile.IniWriteValue(SectionName, "MelToleranceValue", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].MelToleranceValue));
                    FileIniFile.IniWriteValue(SectionName, "PelToleranceEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PelToleranceEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "PelToleranceValue", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].PelToleranceValue));

                    // Software limit settings: the enables and reactions are written as numbers,
                    // then the limit values as DoubleToString text.
                    FileIniFile.IniWriteValue(SectionName, "SwMelEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwMelEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SwPelEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwPelEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SwMelReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwMelReact).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SwPelReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwPelReact).ToString());
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].SwMelValue);
                    FileIniFile.IniWriteValue(SectionName, "SwMelValue", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].SwPelValue);
                    FileIniFile.IniWriteValue(SectionName, "SwPelValue", str);

                    FileIniFile.IniWriteValue(SectionName, "SwMelToleranceEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwMelToleranceEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SwMelToleranceValue", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].SwMelToleranceValue));
                    FileIniFile.IniWriteValue(SectionName, "SwPelToleranceEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SwPelToleranceEnable).ToString());
                    FileIniFile.IniWriteValue(SectionName, "SwPelToleranceValue", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].SwPelToleranceValue));

                    // Home-related signal logic and homing distances, times and offset values
                    // follow, mixing UInt32 and DoubleToString conversions as above.
                    FileIniFile.IniWriteValue(SectionName, "OrgLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].OrgLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "EzLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].EzLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "HomeExSwitchMode", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].HomeExSwitchMode).ToString());
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeCrossDistance);
                    FileIniFile.IniWriteValue(SectionName, "HomeCrossDis", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeAdjustTime);
                    FileIniFile.IniWriteValue(SectionName, "HomeAdjustTime", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeOffsetDistance);
                    FileIniFile.IniWriteValue(SectionName, "HomeOffsetDistance", str);
                    str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeOffsetVel);
                    FileIniFile.IniWriteValue(SectionName, "HomeOffsetVel", str);
                    FileIniFile.IniWriteValue(SectionName, "HomeResetEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].HomeResetEnable).ToString());

                    FileIniFile.IniWriteValue(SectionName, "OrgReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].OrgReact).ToString());

                    // The compare settings start here; CmpSrc is written before the CompareMethod
                    // adjustment below.
                    FileIniFile.IniWriteValue(SectionName, "CmpSrc", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CompareSource).ToString());
                    // An unchecked cast of -1 to UInt32 would write 4294967295. Instead, the value
                    // is replaced by 3 and stored back into the axis object, so the change remains
                    // after the save returns.
                    if ((Int32)GlobalVar.myAxis[(int)AxesIndex].CompareMethod == -1)
                    {
                        GlobalVar.myAxis[(int)AxesIndex].CompareMethod = (CmpMethod)3;
                    }
                    FileIniFile.IniWriteValue(SectionName, "CmpMethod", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CompareMethod).ToString());
                    FileIniFile.IniWriteValue(SectionName, "CmpPulseMode", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ComparePulseMode).ToString());
                    FileIniFile.IniWriteValue(SectionName, "CmpPulseLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ComparePulseLogic).ToString());
                    FileIniFile.IniWriteValue(SectionName, "CmpPulseWidth", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ComparePulseWidth).ToString());
                    // ComparePulseWidthEx is written with its own ToString and no UInt32 cast,
                    // unlike the neighbouring compare keys.
                    FileIniFile.IniWriteValue(SectionName, "CmpPulseWidthEx", GlobalVar.myAxis[(int)AxesIndex].ComparePulseWidthEx.ToString());
                    FileIniFile.IniWriteValue(SectionName, "CmpEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CompareEnable).ToString());

                    FileIniFile.IniWriteValue(SectionName, "GenDoEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].GenDoEnable).ToString());
                    // Same handling as CompareMethod: -1 is replaced by 0 in the live axis object,
                    // so the key never holds the 4294967295 that the unsigned cast of -1 would
                    // give.
                    if ((Int32)GlobalVar.myAxis[(int)AxesIndex].ExtMasterSrc == -1)
                    {
                        GlobalVar.myAxis[(int)AxesIndex].ExtMasterSrc = (ExtMasterSrc)0;
                    }
                    FileIniFile.IniWriteValue(SectionName, "ExtMasterSrc", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ExtMasterSrc).ToString());
                    FileIniFile.IniWriteValue(SectionName, "ExtSelEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ExtSelEnable).ToString());
                    // A pulse count of 0 is raised to 1 and stored back into the axis, so this key
                    // is never written as 0.
                    if (GlobalVar.myAxis[(int)AxesIndex].ExtPulseNum == 0)
                    {
                        GlobalVar.myAxis[(int)AxesIndex].ExtPulseNum = 1;
                    }
                    FileIniFile.IniWriteValue(SectionName, "ExtPulseNum", GlobalVar.myAxis[(int)AxesIndex].ExtPulseNum.ToString());
                    FileIniFile.IniWriteValue(SectionName, "ExtPulseInMode", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ExtPulseInMode).ToString());
                    // The cast to object allows a null comparison. When the value is null, the
                    // literal "0" is written so the ExtPresetNum key is always present.
                    if ((object)GlobalVar.myAxis[(int)AxesIndex].ExtPresetNum != null)
                    {
                        FileIniFile.IniWriteValue(SectionName, "ExtPresetNum", (GlobalVar.myAxis[(int)AxesIndex].ExtPresetNum).ToString());
                    }
                    else
                    {
                        FileIniFile.IniWriteValue(SectionName, "ExtPresetNum", "0");
                    }
                    // The string comparison is exact and case-sensitive. "PCI1220" and "PCI1240"
                    // skip this block, while any other name, such as "PCI1245", writes all the
                    // keys inside it.
                    if (GlobalVar.DeviceType != "PCI1220" && GlobalVar.DeviceType != "PCI1240")
                    {
                        // The extended block starts here: pulse-input frequency, backlash, latch
                        // buffer and cam DO settings, in that order.
                        FileIniFile.IniWriteValue(SectionName, "PlsInMaxFreq", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseInMaxFreq).ToString());
                        FileIniFile.IniWriteValue(SectionName, "BacklashEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].BacklashEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "BacklashPulses", GlobalVar.myAxis[(int)AxesIndex].BacklashPulses.ToString());
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].BacklashVel);
                        FileIniFile.IniWriteValue(SectionName, "BacklashVel", str);
                        FileIniFile.IniWriteValue(SectionName, "LatchEn", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LatchLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchLogic).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LatchBufEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchBufEnable).ToString());
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].LatchBufMinDist);
                        FileIniFile.IniWriteValue(SectionName, "LatchBufMinDist", str);
                        FileIniFile.IniWriteValue(SectionName, "LatchBufEventNum", GlobalVar.myAxis[(int)AxesIndex].LatchBufEventNum.ToString());
                        FileIniFile.IniWriteValue(SectionName, "LatchBufSource", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchBufSource).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LatchBufAxisID", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchBufAxisID).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LatchBufEdge", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LatchBufEdge).ToString());
                        FileIniFile.IniWriteValue(SectionName, "CamDoEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CamDOEnable).ToString());
                        // The cam DO limits are written as DoubleToString text, and the cam DO
                        // source and logic as numbers.
                        FileIniFile.IniWriteValue(SectionName, "CamDOLoLimit", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].CamDOLoLimit));
                        FileIniFile.IniWriteValue(SectionName, "CamDOHiLimit", GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].CamDOHiLimit));
                        FileIniFile.IniWriteValue(SectionName, "CamDoCmpSrc", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CamDOCmpSrc).ToString());
                        FileIniFile.IniWriteValue(SectionName, "CamDoLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].CamDOLogic).ToString());

                        // ModuleRange is written with its own ToString, with no cast and no
                        // DoubleToString.
                        FileIniFile.IniWriteValue(SectionName, "ModuleRange", GlobalVar.myAxis[(int)AxesIndex].ModuleRange.ToString());
                        FileIniFile.IniWriteValue(SectionName, "SimStartSource", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].SimStartSource).ToString());
                        // Stop inputs IN1, IN2, IN4 and IN5 are each written as an Enable, Logic
                        // and React triple. IN3 has no keys here.
                        FileIniFile.IniWriteValue(SectionName, "IN1StopEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN1StopEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN1StopLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN1StopLogic).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN1StopReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN1StopReact).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN2StopEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN2StopEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN2StopLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN2StopLogic).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN2StopReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN2StopReact).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN4StopEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN4StopEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN4StopLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN4StopLogic).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN4StopReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN4StopReact).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN5StopEnable", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN5StopEnable).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN5StopLogic", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN5StopLogic).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN5StopReact", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN5StopReact).ToString());
                        // Input filter times for each signal, written as UInt32 numbers.
                        FileIniFile.IniWriteValue(SectionName, "ALMFilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ALMFilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LMTPFilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LMTPFilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "LMTNFilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].LMTNFilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN1FilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN1FilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN2FilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN2FilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "ORGFilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].ORGFilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN4FilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN4FilterTime).ToString());
                        FileIniFile.IniWriteValue(SectionName, "IN5FilterTime", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].IN5FilterTime).ToString());
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].KillDec);
                        FileIniFile.IniWriteValue(SectionName, "KillDec", str);
                        // PPUDenominator is written with its own ToString, separate from the
                        // PlsPerUnit key above.
                        FileIniFile.IniWriteValue(SectionName, "PPUDenominator", GlobalVar.myAxis[(int)AxesIndex].PPUDenominator.ToString());
                        FileIniFile.IniWriteValue(SectionName, "PulseOutReverse", ((UInt32)GlobalVar.myAxis[(int)AxesIndex].PulseOutReverse).ToString());
                        // JogVLTime is written with plain ToString, while the jog velocities and
                        // accelerations below go through DoubleToString.
                        FileIniFile.IniWriteValue(SectionName, "JogVLTime", GlobalVar.myAxis[(int)AxesIndex].JogVLTime.ToString());
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].JogVelLow);
                        FileIniFile.IniWriteValue(SectionName, "JogVelLow", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].JogVelHigh);
                        FileIniFile.IniWriteValue(SectionName, "JogVelHigh", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].JogAcc);
                        FileIniFile.IniWriteValue(SectionName, "JogAcc", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].JogDec);
                        FileIniFile.IniWriteValue(SectionName, "JogDec", str);
                        // The jog and home jerk values use culture-dependent double.ToString(),
                        // like MaxJerk and Jerk.
                        FileIniFile.IniWriteValue(SectionName, "JogJerk", ((double)GlobalVar.myAxis[(int)AxesIndex].JogJerk).ToString());
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeVelLow);
                        FileIniFile.IniWriteValue(SectionName, "HomeVelLow", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeVelHigh);
                        FileIniFile.IniWriteValue(SectionName, "HomeVelHigh", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeAcc);
                        FileIniFile.IniWriteValue(SectionName, "HomeAcc", str);
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].HomeDec);
                        FileIniFile.IniWriteValue(SectionName, "HomeDec", str);
                        FileIniFile.IniWriteValue(SectionName, "HomeJerk", ((double)GlobalVar.myAxis[(int)AxesIndex].HomeJerk).ToString());
                        // MaxErrorCnt is converted with DoubleToString, like the other velocity
                        // and distance values.
                        str = GlobalVar.DoubleToString(GlobalVar.myAxis[(int)AxesIndex].MaxErrorCnt);
                        FileIniFile.IniWriteValue(SectionName, "MaxErrorCnt", str);
                    }

                    // The jog, cam DO and IN1 stop assignments are written for every device type,
                    // including PCI1220 and PCI1240.
                    FileIniFile.IniWriteValue(SectionName, "AxJogPAssign", GlobalVar.myAxis[(int)AxesIndex].JogPAssign.ToString());
                    FileIniFile.IniWriteValue(SectionName, "AxJogNAssign", GlobalVar.myAxis[(int)AxesIndex].JogNAssign.ToString());
                    FileIniFile.IniWriteValue(SectionName, "AxCamDOAssign", GlobalVar.myAxis[(int)AxesIndex].CamDOAssign.ToString());
                    FileIniFile.IniWriteValue(SectionName, "AxIN1StopAssign", GlobalVar.myAxis[(int)AxesIndex].IN1StopAssign.ToString());
                }

                // The group section is written once, after all axes. A null group1 throws here and
                // returns false.
                SectionName = "Group Config";
                FileIniFile.IniWriteValue(SectionName, "GpVelLow", GlobalVar.DoubleToString(group1.VelLow));
                FileIniFile.IniWriteValue(SectionName, "GpVelHigh", GlobalVar.DoubleToString(group1.VelHigh));
                FileIniFile.IniWriteValue(SectionName, "GpAcc", GlobalVar.DoubleToString(group1.Acc));
                FileIniFile.IniWriteValue(SectionName, "GpDec", GlobalVar.DoubleToString(group1.Dec));
                // Jerk and BldTime are written with their own ToString, while the group velocities
                // and accelerations use DoubleToString.
                FileIniFile.IniWriteValue(SectionName, "GpJerk", group1.Jerk.ToString());
                // SFEnable is cast to UInt32, matching the numeric form of the axis enable keys.
                FileIniFile.IniWriteValue(SectionName, "SFEnable", ((UInt32)group1.SFEnable).ToString());
                FileIniFile.IniWriteValue(SectionName, "BldTime", group1.BldTime.ToString());
                // Reached only when every section and key above has been written without an
                // exception.
                return true;
            }
            catch (System.Exception)
            {
                // Every exception type ends up here and its details are discarded, so the caller
                // only learns that the save did not finish.
                return false;
            }

        }

    }
}
