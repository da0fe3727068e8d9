
/*
 * Defines port and connector sides and port kinds. The two side enums list their sides in
 * different orders.
 */
namespace Common_Motion_Utility.EtherCAT
{
    public enum PortDire { Left, Right, Bottom, Top };
    public enum ConnectorDire { Left, Bottom, Right, Top }
    public enum PortDescriptor { NA, NC, EBUS, MII };
}
