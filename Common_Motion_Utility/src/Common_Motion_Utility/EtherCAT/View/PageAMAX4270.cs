namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Compare and latch page of an AMAX-4270 slave: its counter channels, their latch and
    /// compare values, as on the AMAX-5080 page.
    /// </summary>
    public class PageAMAX4270 : PageAMAX5080
    {
        public PageAMAX4270(MapTableFile mapFile)
            : base(mapFile)
        {
        }
    }
}
