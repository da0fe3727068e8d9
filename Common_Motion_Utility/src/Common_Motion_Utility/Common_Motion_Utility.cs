/*
 * Declares enums for motion settings: initial direction, back-and-forth parameter fields, gathered
 * channel types, channel IDs and axis numbers 0 to 31.
 */
namespace Common_Motion_Utility
{
    /// <summary>
    /// The uint backing type matches the uint InitialDir field of BackAndForth; Positive is 0 and
    /// Negative is 1.
    /// </summary>
    public enum InitialDir : uint
    {
        Positive = 0,
        Negative = 1
    }

    public enum BackForthMotion
    {
        Axis = 0,
        PositionP,
        WaitTimeP,
        PositionN,
        WaitTimeN,
        Times,
        Direction,
        MotionMode
    }

    public enum ChanType
    {
        Cmd_Position = 0,
        Act_Position,
        Lag_Position,
        Cmd_Velocity
    }

    public enum ChannelID
    {
        Channel_0 = 0,
        Channel_1,
        Channel_2,
        Channel_3
    }

    /// <summary>
    /// Thirty-two members, Axis_0 through Axis_31, each valued by its own number.
    /// </summary>
    public enum AxisNo
    {
        Axis_0 = 0,
        Axis_1,
        Axis_2,
        Axis_3,
        Axis_4,
        Axis_5,
        Axis_6,
        Axis_7,
        Axis_8,
        Axis_9,
        Axis_10,
        Axis_11,
        Axis_12,
        Axis_13,
        Axis_14,
        Axis_15,
        Axis_16,
        Axis_17,
        Axis_18,
        Axis_19,
        Axis_20,
        Axis_21,
        Axis_22,
        Axis_23,
        Axis_24,
        Axis_25,
        Axis_26,
        Axis_27,
        Axis_28,
        Axis_29,
        Axis_30,
        Axis_31
    }
}
