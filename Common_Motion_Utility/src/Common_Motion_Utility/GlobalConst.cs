/*
 * Supplies display text for analog output and analog input range enum values, and the folder path
 * where cached ESI files live, through one shared instance. The output table is rebuilt on every
 * read, while the input table is built on first read and then reused. A static Logger class sits
 * alongside with a console-log method.
 */
using System;
using System.Collections.Generic;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The private constructor leaves singleton as the only instance, created when the class is
    /// first used.
    /// </summary>
    internal class GlobalConst
    {
        /// <summary>
        /// Holds only the dictionary built by the most recent AoRangeString read.
        /// </summary>
        Dictionary<Advantech.Motion.AoRange, String> aoRangeString;
        /// <summary>
        /// Null until AiRangeString is first read, then kept for the life of the process.
        /// </summary>
        Dictionary<Advantech.Motion.AiRange, String> aiRangeString;

        private GlobalConst()
        {
        }

        internal static readonly GlobalConst singleton = new GlobalConst();

        /// <summary>
        /// Each read joins the configuration directory from EthercatTool.GlobalVar with a fixed
        /// relative part and makes sure the folder exists before returning it.
        /// </summary>
        public String ESIFolderPath
        {
            get
            {
                // Plain concatenation adds no separator, so GetConfigDirectory must return a path
                // ending in a backslash. The folder is created on a new profile, as GetConfigDirectory does.
                String path = EthercatTool.GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles";
                // CreateDirectory does nothing when the folder exists and also creates any missing
                // parents, so repeated reads are harmless, but each one touches the file system.
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Builds a new nine-entry dictionary on every read, so a caller that edits the result
        /// changes only its own copy. Looking up a range absent from the table with the indexer
        /// throws KeyNotFoundException, which TryGetValue avoids. Example: AoRange.Range_0_10V
        /// gives "0 ~ 10V".
        /// </summary>
        public Dictionary<Advantech.Motion.AoRange, String> AoRangeString
        {
            get
            {
                aoRangeString = new Dictionary<Advantech.Motion.AoRange, String>();
                aoRangeString.Add(Advantech.Motion.AoRange.Range_minus10_10V, "-10 ~ 10V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_minus5_5V, "-5 ~ 5V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_minus2d5_2d5V, "-2.5 ~ 2.5V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_minus1d25_1d25V, "-1.25 ~ 1.25V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_minus625mV_625mV, "-625mV ~ 625mV");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_0_10V, "0 ~ 10V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_0_5V, "0 ~ 5V");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_0_20mA, "0 ~ 20mA");
                aoRangeString.Add(Advantech.Motion.AoRange.Range_4_20mA, "4 ~ 20mA");
                return aoRangeString;
            }
        }

        /// <summary>
        /// Built once on first read with 42 entries and then returned as the same object each time,
        /// so an edit by any caller is seen by every later caller.
        /// </summary>
        public Dictionary<Advantech.Motion.AiRange, String> AiRangeString
        {
            get
            {
                // The null test is what makes the table build only once; without it each read
                // would rebuild all 42 entries.
                if (null == aiRangeString)
                {
                    aiRangeString = new Dictionary<Advantech.Motion.AiRange, String>();
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus10_10V, "-10 ~ 10V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus5_5V, "-5 ~ 5V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus2d5_2d5V, "-2.5 ~ 2.5V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus1d25_1d25V, "-1.25 ~ 1.25V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus1_1V,"-1 ~ 1V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus625_625mV, "-625 ~ 625mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus500_500mV, "-500 ~ 500mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus150_150mV, "-150 ~ 150mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_10V, "0 ~ 10V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_500mV, "0 ~ 500mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_150mV, "0 ~ 150mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_1V, "0 ~ 1V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_5V, "0 ~ 5V");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus50_50mV, "-50 ~ 50mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus100_100mV, "-100 ~ 100mV");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_20mA, "0 ~ 20mA");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_4_20mA, "4 ~ 20mA");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus20_20mA, "-20 ~ 20mA");
                    // From here on each label names a sensor kind and its temperature span, such
                    // as "Pt-100 (385) -50 ~ 150℃", where ℃ is a single character.
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus50_150C_Pt100_385, "Pt-100 (385) -50 ~ 150℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_100C_Pt100_385, "Pt-100 (385) 0 ~ 100℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_200C_Pt100_385, "Pt-100 (385) 0 ~ 200℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_400C_Pt100_385, "Pt-100 (385) 0 ~ 400℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus200_200C_Pt100_385, "Pt-100 (385) -200 ~ 200℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus200_420C_Pt100_385, "Pt-100 (385) -200 ~ 420℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus50_150C_Pt100_392,"Pt-100 (392) -50 ~ 150℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_100C_Pt100_392, "Pt-100 (392) 0 ~ 100℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_200C_Pt100_392, "Pt-100 (392) 0 ~ 200℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_400C_Pt100_392, "Pt-100 (392) 0 ~ 400℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus200_200C_Pt100_392, "Pt-100 (392) -200 ~ 200℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus40_160C_Pt1000_385, "Pt-1000 (385) -40 ~ 160℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus30_120C_Balco500, "Balco (500) -30 ~ 120℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus80_100C_Ni518, "Ni(518) -80 ~ 100℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_100C_Ni518, "Ni(518) 0 ~ 100℃");
                    // The label prefix R appears twice, once per enum member, so lookups by label
                    // text would be ambiguous while lookups by enum value are not.
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_1370C_TypeK, "K 0 ~ 1370℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_760C_TypeJ, "J 0 ~ 760℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_0_1000C_TypeE, "E 0 ~ 1000℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus100_400C_TypeT, "T -100 ~ 400℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_500_1750C_TypeR, "R 500 ~ 1750℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_500_1750C_TypeS, "S 500 ~ 1750℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_500_1800C_TypeB, "B 500 ~ 1800℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_minus270_1300C_TypeN, "N -270 ~ 1300℃");
                    aiRangeString.Add(Advantech.Motion.AiRange.Range_200_1300C_TypeR, "R 200 ~ 1300℃");
                }
                return aiRangeString;
            }
        }
    }

    /// <summary>
    /// Static, so callers use WriteConsoleLog without creating an instance.
    /// </summary>
    internal static class Logger
    {
        private static DateTime last;

        internal static void WriteConsoleLog(String str)
        {
        }
    }
}
