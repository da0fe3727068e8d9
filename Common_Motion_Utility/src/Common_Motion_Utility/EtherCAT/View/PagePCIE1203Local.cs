using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Local I/O page of the PCIE-1203 cards; the same terminals as the PCI-1203's (Page1203Local).
    /// </summary>
    public class PagePCIE1203Local : Page1203Local
    {
        public PagePCIE1203Local(DAQDevice daqDevice, MapTableFile mapFile)
            : base(daqDevice, mapFile)
        {
        }
    }
}
