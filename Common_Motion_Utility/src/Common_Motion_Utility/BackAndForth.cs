/*
 * Groups plain public fields: positive and negative distances with wait times, a repeat count, a
 * mode and an initial direction, then progress flags and counters.
 */
namespace Common_Motion_Utility
{
    public struct BackAndForth
    {
        public double PosDistance;
        public uint PosWaitTime;
        public double NegDistance;
        public uint NegWaitTime;
        public uint Times;
        public uint MovementMode;
        public uint InitialDir;

        public bool PosDir;
        public uint DoneTimes;
        public bool IsWaiting;
        public bool IsSuccess;
        public bool Start;
        public uint WaitTime;
    }
}
