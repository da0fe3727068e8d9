using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// AI page of an ADAM slave; it works like the card's AI page (PageMainAI).
    /// </summary>
    public class PageAdamAI : PageMainAI
    {
        public PageAdamAI(DAQDevice daqDevice, MapTableFile mapFile)
            : base(daqDevice, mapFile)
        {
        }
    }
}
