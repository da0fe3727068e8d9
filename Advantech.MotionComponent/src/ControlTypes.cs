// Types the controls and views of this library share: the control sets the operator panels pass
// to their static helpers, the chart source choices, the axis names of the path views, the node
// lists of the axis property wizard and the error codes of the axis setup page.
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Advantech.MotionComponent
{
    /// <summary>Motion panel controls: txtName 0 = distance, 1 = wait time; rdoName 0..4 = PtoP,
    /// Continue, Homing, JOG, BackAndForth, 5 = Absolute, 6 = Relative.</summary>
    internal struct AXISMOTION_COMS
    {
        public Axis axis;
        public int direction;
        public TextBox[] txtName;
        public RadioButton[] rdoName;
        public ComboBox cmbHomeMode;
    }

    /// <summary>Speed panel controls: txtName 0..3 = VelLow, VelHigh, Acc, Dec; rdoName 0 = T-curve, 1 = S-curve.</summary>
    internal struct AXISSPEEDPARAMS_COMS
    {
        public Axis axis;
        public TextBox[] txtName;
        public RadioButton[] rdoName;
    }

    public enum VerticalCoordinateSource
    {
        Velocity = 0,
        Command_Position,
        Actual_Position,
        Lag_Position,
        Velocity_Command_Position,
        Velocity_Actual_Position,
        Velocity_Lag_Position,
        Command_Actual_Position,
        All,
        None,
    }

    /// <summary>0: command position, 1: feedback (encoder) position.</summary>
    public enum PosSource
    {
        Command_Position = 0,
        Actual_Position = 1,
    }

    public enum GCodeAxis
    {
        X = 0, Y, Z, A, B, C, U, V
    }

    public enum XAdvDA_ErrorCode : uint
    {
        SUCCESS = 0,
        ERR_GENERAL_FAILURE = 1,
        ERR_DA_INVALID_DA_AXIS_PARAM = 2,
    }

    /// <summary>Which property groups the axis property wizard shows.</summary>
    internal struct TN_VISIBLE
    {
        public bool AlarmVisible, ApplicationVisible, AuxOutVisible, BacklashVisible, BasicInfoVisible,
            CamDOVisible, ComparatorVisible, DIFilterVisible, ErcVisible, ExtDriveVisible, HlmtVisible,
            HomeVisible, IN1StopVisible, IN2StopVisible, IN4StopVisible, IN5StopVisible, InPositionVisible,
            LatchVisible, PulseInVisible, PulseOutVisible, SdVisible, SimulateStartVisible, SlmtVisible,
            SpeedPatternVisible, VibrationVisible;
    }

    /// <summary>The parent node (basic or advanced list) each property group sits under.</summary>
    internal struct TN_NAME
    {
        public string Alarm, Application, AuxGenOutput, Backlash, BasicInfo, CamDO, Comparator, DIFilter,
            ERC, ExternalDrive, HLMT, Home, IN1Stop, IN2Stop, IN4Stop, IN5Stop, InPosition, Latch, PulseIn,
            PulseOut, SD, SimulateStart, SpeedPattern, Vibration, SLMT;
    }

    /// <summary>Design-time designer of the controls (plain control designer).</summary>
    public class MyButtonDesigner : ControlDesigner
    {
    }
}
