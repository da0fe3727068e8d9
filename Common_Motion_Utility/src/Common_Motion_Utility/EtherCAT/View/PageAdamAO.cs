using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// AO page of an ADAM slave; it works like the general slave AO page.
    /// </summary>
    public class PageAdamAO : PageGeneralAO
    {
        public PageAdamAO(DAQDevice daqDevice, MapTableFile mapFile)
            : base(daqDevice, mapFile)
        {
        }
    }
}
