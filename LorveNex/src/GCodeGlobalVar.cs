/*
 * Holds process-wide static G-code settings and persists the motion option parameters to an INI
 * file. GMCode_Param owns one GCodeOptionParam; ReadFromIniFile fills it from the section "GCode
 * Motion Default Parameters" and WriteToIniFile writes the same keys back, so the two methods
 * round-trip. The static GCodeInFo is the shared instance, and uAxisCount supplies a count the
 * AxisCount arguments can take.
 */
using System;

namespace LorveNex
{
    class GCodeGlobalVar
    {
        public static bool LoadOperateForm = false;
        /// <summary>
        /// Created during type initialization and shared by all callers, so changes made through it
        /// are seen everywhere.
        /// </summary>
        public static GMCode_Param GCodeInFo = new GMCode_Param();
        public bool Load_GCode_Param;
        public GCodeGlobalVar()
        {
            
        }

        /// <summary>
        /// Starts at 0, and passing 0 as AxisCount makes both INI methods skip every PPU entry.
        /// </summary>
        public static uint uAxisCount = 0;

        
    }

    class GCodeOptionParam
    {
        public int OperateAxisID_X;
        public int OperateAxisID_Y;
        public int OperateCommOrFeedBack;
        public uint[] PPU;

        public GCodeOptionParam()
        {
            OperateAxisID_X = 0;
            OperateAxisID_Y = 1;
            OperateCommOrFeedBack = 0;
            // Fixed at 8 entries, so an AxisCount of 9 throws IndexOutOfRangeException at id 8,
            // and the INI methods then return false.
            PPU = new uint[8];   //可承接更大的GCode Motion轴数
        }
    }

    class GMCode_Param
    {
        public GCodeOptionParam Form_Option_Param;

        public GMCode_Param()
        {
            Form_Option_Param = new GCodeOptionParam();
        }

        /*
         * 参数文件的读写
         * 
         * Parameters:  
         *                  filename:参数文件名
         *                  
         * Returns: 成功返回true，失败返回false
         */
        #region "OperateMotion Parameters"
        public bool ReadFromIniFile(string filename, uint AxisCount)
        {
            string appName;
            uint id;
            IniFile op = new IniFile(filename);

            try
            {
                appName = "GCode Motion Default Parameters";

                //GCODE PARAMETERS
                Form_Option_Param.OperateAxisID_X = Convert.ToInt32(op.IniReadValue(appName, "OperateAxisID_Abs", "0"));
                // A missing key gives 1, matching the constructor's default of 0 and 1.
                Form_Option_Param.OperateAxisID_Y = Convert.ToInt32(op.IniReadValue(appName, "OperateAxisID_Ord", "1"));
                // INI key names differ from the fields: "OperateAxisID_Abs" feeds X and
                // "OperateAxisID_Ord" feeds Y.
                Form_Option_Param.OperateCommOrFeedBack = Convert.ToInt32(op.IniReadValue(appName, "OperateComOrFedBack", "0"));

                for (id = 0; id < AxisCount; id++)
                {
                    // Keys are numbered from zero, for example AxisCount 3 reads "GCodePPU[0]" to
                    // "GCodePPU[2]", and a missing key yields 1. Text that is not a number throws
                    // FormatException, and a negative number throws OverflowException.
                    Form_Option_Param.PPU[id] = Convert.ToUInt32(op.IniReadValue(appName, "GCodePPU[" + Convert.ToString(id) + "]", "1"));
                }

                return true;
            }
            catch (Exception)
            {
                // Fields assigned before the failing step keep their new values, because nothing
                // is rolled back.
                return false;
            }

        }

        /// <summary>
        /// Writes the same section and key names that ReadFromIniFile reads, using each value's
        /// ToString form.
        /// </summary>
        public bool WriteToIniFile(string filename, uint AxisCount)
        {
            uint id;
            string appName;
            IniFile op = new IniFile(filename);

            try
            {
                appName = "GCode Motion Default Parameters";

                //GCODE PARAMETERS
                op.IniWriteValue(appName, "OperateAxisID_Abs", Form_Option_Param.OperateAxisID_X.ToString());
                op.IniWriteValue(appName, "OperateAxisID_Ord", Form_Option_Param.OperateAxisID_Y.ToString());
                op.IniWriteValue(appName, "OperateComOrFedBack", Form_Option_Param.OperateCommOrFeedBack.ToString());

                for (id = 0; id < AxisCount; id++)
                {
                    op.IniWriteValue(appName, "GCodePPU[" + Convert.ToString(id) + "]", Form_Option_Param.PPU[id].ToString());
                }

                return true;
            }
            catch (Exception)
            {
                // Keys after the failing step are not written.
                return false;
            }
        }
        #endregion "OperateMotion Parameters"
    }
}
