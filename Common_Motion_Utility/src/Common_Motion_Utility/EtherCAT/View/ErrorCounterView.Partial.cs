/*
 * Names the EtherCAT error counters by numeric parameter code and stores one byte for each counter
 * in ErrorCounterInfo. A single charted sample is held as an index, a time string and a byte
 * value. The enum codes 0 to 12 follow the same order as the ErrorCounterInfo fields.
 */
namespace Common_Motion_Utility.EtherCAT.View
{
    public enum ErrorCounterParams:uint
    {
        ALStatus = 0x0000,
        InvalidFrameCounter_In = 0x0001,
        RXErrorCounter_In = 0x0002,
        InvalidFrameCounter_Out = 0x0003,
        RXErrorCounter_Out = 0x0004,
        ForwardRXErrorCount_In = 0x0005,
        ForwardRXErrorCount_Out = 0x0006,
        ECATPUnitErrorCount = 0x0007,
        PDIErrorCounter = 0x0008,
        LostLinkCount_In = 0x0009,
        LostLinkCount_Out = 0x000A,
        WatchdogCountProcessData = 0x000B,
        WatchdogCountPDI = 0x000C,
    }
    
    public struct ErrorCounterInfo
    {
        public byte ALStatus;
        public byte InvalidFrameCounter_In;
        public byte RXErrorCounter_In;
        public byte InvalidFrameCounter_Out;
        public byte RXErrorCounter_Out;
        public byte ForwardRXErrorCount_In;
        public byte ForwardRXErrorCount_Out;
        public byte ECATPUnitErrorCount;
        public byte PDIErrorCounter;
        public byte LostLinkCount_In;
        public byte LostLinkCount_Out;
        public byte WatchdogCountProcessData;
        public byte WatchdogCountPDI;
    }

    public struct ErrorCounterOnChart
    {
        public int Index;
        /// <summary>
        /// Held as text rather than System.DateTime, so ordering samples by this field sorts
        /// strings.
        /// </summary>
        public string DateTime;
        /// <summary>
        /// One byte, matching the width of each ErrorCounterInfo field.
        /// </summary>
        public byte ParamValue;
    }
}
