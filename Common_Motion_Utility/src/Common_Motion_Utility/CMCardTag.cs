/*
 * Device-tree tag for a card that stores only its device number; its overridable hooks do nothing
 * except ChangeDeviceInit, which resets the shared home mode to 0.
 */
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public class CMCardTag : IDeviceNodeTag
    {
        private uint deviceNum;
        public CMCardTag(uint deviceNum)
        {
            this.deviceNum = deviceNum;
        }

        public virtual void CreateSubTreeNode(TreeNode node)
        {

        }

        public virtual void ChangeDeviceInit()
        {
            GlobalVar.HomeMode = 0;
        }

        public virtual void NodeSelected(FormOperate form)
        {

        }

        public virtual uint DeviceNum
        {
            get { return this.deviceNum; }
        }
    }
}
