using Advantech.Motion;
using Common_Motion_Utility;
using Common_Motion_Utility.EtherCAT.View;

namespace Common_Motion_Utility
{
    /// <summary>
    /// Capture states: ready, armed and waiting for a trigger, then capturing.
    /// </summary>
    public  enum MDAQStatus
    {
        MDAQST_Ready,
        MDAQST_WaitTrig,
        MDAQST_Started
    }

    /// <summary>
    /// Values are positional: axis n start is MQ_TRIG_AX0_START + n, e.g. axis 5 is 4 + 5 = 9.
    /// Inserting a member shifts every later value.
    /// </summary>
    public enum MDAQTrigMethod
    {
        MQ_TRIG_DISABLE,      // disabled
        MQ_TRIG_SW,           // Software
        MQ_TRIG_DI,           // DI0
        MQ_TRIG_AX0_START,    // Axis 0 start
        MQ_TRIG_AX1_START,    // Axis 1 start
        MQ_TRIG_AX2_START,    // Axis 2 start
        MQ_TRIG_AX3_START,    // Axis 3 start
        MQ_TRIG_AX4_START,    // Axis 4 start
        MQ_TRIG_AX5_START,    // Axis 5 start
        MQ_TRIG_AX6_START,    // Axis 6 start
        MQ_TRIG_AX7_START,    // Axis 7 start
        MQ_TRIG_AX8_START,    // Axis 8 start
        MQ_TRIG_AX9_START,    // Axis 9 start
        MQ_TRIG_AX10_START,    // Axis 10 start
        MQ_TRIG_AX11_START,    // Axis 11 start
        MQ_TRIG_AX12_START,    // Axis 12 start
        MQ_TRIG_AX13_START,    // Axis 13 start
        MQ_TRIG_AX14_START,    // Axis 14 start
        MQ_TRIG_AX15_START,    // Axis 15 start
        MQ_TRIG_AX16_START,    // Axis 16 start
        MQ_TRIG_AX17_START,    // Axis 17 start
        MQ_TRIG_AX18_START,    // Axis 18 start
        MQ_TRIG_AX19_START,    // Axis 19 start
        MQ_TRIG_AX20_START,    // Axis 20 start
        MQ_TRIG_AX21_START,    // Axis 21 start
        MQ_TRIG_AX22_START,    // Axis 22 start
        MQ_TRIG_AX23_START,    // Axis 23 start
        MQ_TRIG_AX24_START,    // Axis 24 start
        MQ_TRIG_AX25_START,    // Axis 25 start
        MQ_TRIG_AX26_START,    // Axis 26 start
        MQ_TRIG_AX27_START,    // Axis 27 start
        MQ_TRIG_AX28_START,    // Axis 28 start
        MQ_TRIG_AX29_START,    // Axis 29 start
        MQ_TRIG_AX30_START,    // Axis 30 start
        MQ_TRIG_AX31_START     // Axis 31 start
    }
}
