/*
 * Declares the contracts for device tree-node tags and for operation pages that are initialized
 * from a selected tag.
 */
using System.Windows.Forms;
using LorveNex;

namespace Common_Motion_Utility
{
    public interface IDeviceNodeTag
    {
        void CreateSubTreeNode(TreeNode node);
        uint DeviceNum { get; }
        void ChangeDeviceInit();
        void NodeSelected(FormOperate form);

    }


    interface IOperatePage
    {
        void Initialize(IDeviceNodeTag devTag);
        void LeavePage();
    }
}
