using Advantech.EtherCAT;
using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Input or output bits of a slave (by EntryType DI or DO); shown like the slave DIO page.
    /// </summary>
    public class PageSlaveInputOutput : PageSlaveDIO
    {
        public PageSlaveInputOutput(EntryType type, DAQDevice daqDevice, MapTableFile mapFile)
            : base(type, daqDevice, mapFile)
        {
        }
    }
}
