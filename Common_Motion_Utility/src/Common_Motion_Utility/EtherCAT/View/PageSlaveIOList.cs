namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// I/O list of a slave: the mapping table page (PageMapTable) opened from the slave's node.
    /// </summary>
    public class PageSlaveIOList : PageMapTable
    {
        public PageSlaveIOList(MapTableFile mapFile)
            : base(mapFile)
        {
        }
    }
}
