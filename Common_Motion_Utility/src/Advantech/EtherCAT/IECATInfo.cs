/*
 * Marker interface for EtherCAT info types, adding nothing to IChildInfo.
 */
namespace Advantech.EtherCAT
{
    public interface IECATInfo : IChildInfo
    {

    }
}
