/*
 * Defines two interfaces. One is a device-node tag that exposes EtherCAT device info; the other is
 * a tree creator with a switch for creating bit nodes.
 */
using Advantech.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;

namespace Common_Motion_Utility.EtherCAT
{
    public interface IECATNodeTag : IDeviceNodeTag
    {
        IECATInfo DeviceInfo { get; }
    }
    public interface ICreatePortTreeByClone:FormMapSelectTree.ITreeCreator
    {
        bool CreateBitNode { get; set; }
    }
}
