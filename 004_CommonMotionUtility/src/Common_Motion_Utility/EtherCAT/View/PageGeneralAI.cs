using Advantech.MotionComponent;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// AI page of a slave; it works like the card's AI page (PageMainAI).
    /// </summary>
    public class PageGeneralAI : PageMainAI
    {
        public PageGeneralAI(DAQDevice daqDevice, MapTableFile mapFile)
            : base(daqDevice, mapFile)
        {
        }
    }
}
