using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    /// <summary>
    /// State shared by the main window, its tabs and dialogs: the selected card and its axes, the
    /// user's settings and the data the tool dialogs hand back.
    /// </summary>
    public static class GlobalVar
    {
        public static string Lan = "en-GB";
        public static string DeviceType = "";
        public static string DeviceName = "";
        public static string strPosDecimalNum = "0.000";

        public static Axis[] myAxis;
        public static Counter[] myCounter;
        public static MotionDevice SelectedMotionDevice;
        public static DAQDevice SelectedDAQDevice;
        public static SCARA SelectedScara;
        public static DEV_LIST[] CurAvailableDevs = new DEV_LIST[100];

        public static uint deviceAxisCount, DeviceNum, HomeMode, TanAxisPhyID, TanMuduleRange;
        // the CAM editor starts from two points over a 10000 range (FormCAMEditor_FormClosed's default)
        public static uint ModuleRange = 10000, PreModuleRange = 10000;
        public static int deviceCount, SelectedNodeIndex, CamPointNum = 2, PreCamPointNum = 2;

        public static double ScaleXMax, ScaleXMin, ScaleXRange, ScaleYMax, ScaleYMin, ScaleYRange;
        public static double[] MasterArray, SlaveArray, PointRangeArray, SlopeArray;
        public static double[,] DefaultTeachingPoint = new double[10, 4];

        public static short[] TanStartVector = new short[3];
        public static short TanDir;

        public static bool IsTangentIn, LoadDeviceInfo, LoadOperateForm, LoadSynForm, bLoadConfig;

        // the SCARA teaching points "Pn =x  y  z  r  ", at first the ten default points (FormTeachingPoint's layout)
        public static List<string> l_strTeachingPoint = DefaultTeachingPoints();
        public static List<Form> SubForms = new List<Form>();
        public static List<uint> l_VMotion_1245UsedBoardID = new List<uint>(), l_VMotion_1245EUsedBoardID = new List<uint>(),
            l_VMotion_1245LUsedBoardID = new List<uint>(), l_VMotion_1245SUsedBoardID = new List<uint>(),
            l_VMotion_1245VUsedBoardID = new List<uint>(), l_VMotion_1265UsedBoardID = new List<uint>(),
            l_VMotion_1285UsedBoardID = new List<uint>(), l_VMotion_1285EUsedBoardID = new List<uint>(),
            l_VMotion_1285VUsedBoardID = new List<uint>();

        public static Form_Dev_Info formDevInfo = new Form_Dev_Info();
        public static FormOperate MainFrm;
        public static IDeviceNodeTag SelectedNodeTag;
        public static TreeNode SelectedDeviceRoot;
        public static FormScara frmScara;

        // read by the EtherCAT pages
        internal static GlobalConst Consts { get { return GlobalConst.singleton; } }
        public static string FirmVersion = "";
        public static bool IDConflict, IsSlaveIdConflicted, DiffDeviceType;
        public static uint MaxRecorderCounter = 255;
        public static string ToSaveFileFullName_Motion = string.Empty, ToSaveFileFullName_IO = string.Empty;
        public static bool StopReach255_Motion, StopReach255_IO;
        public static uint GetErrorCounterInterval = 1;
        public static Form formLastErrorCounterView;

        /// <summary>Raised when the EtherCAT debug (cycle time measuring) mode is switched.</summary>
        public static event Action<bool> DebugModeChanged;

        public static void RaiseDebugModeEvent(bool enable)
        {
            if (DebugModeChanged != null) DebugModeChanged(enable);
        }

        private static List<string> DefaultTeachingPoints()
        {
            List<string> points = new List<string>();
            for (int i = 0; i < 10; i++)
            {
                string path = "";
                for (int j = 0; j < 4; j++) path += DefaultTeachingPoint[i, j].ToString(strPosDecimalNum) + "  ";
                points.Add("P" + i + " =" + path);
            }
            return points;
        }

        public static uint GetDeviceAxisCount()
        {
            return SelectedMotionDevice == null ? 0 : SelectedMotionDevice.AxesCount;
        }

        public static string DoubleToString(double value)
        {
            return value.ToString();
        }

        /// <summary>"Error Code=[0x...]:" and the driver's text for the code.</summary>
        public static string GetErrorMessage(uint code)
        {
            StringBuilder msg = new StringBuilder("", 100);
            Motion.mAcm_GetErrorMessage(code, msg, 100);
            return "Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + msg.ToString();
        }

        /// <summary>Clears the box and repaints it at once, so a new read shows as a blink.</summary>
        public static void RefresheTextBox(TextBox tb)
        {
            tb.Text = "";
            tb.Refresh();
        }

        public static bool Is32Integer(string text)
        {
            uint value;
            return uint.TryParse(text, out value);
        }
    }
}
