/*
 * Lists the two ring kinds, with the same members as RingType in the base namespace.
 */
namespace Common_Motion_Utility.EtherCAT.View
{
    public enum DataType { MotionRing, IORing };
}
