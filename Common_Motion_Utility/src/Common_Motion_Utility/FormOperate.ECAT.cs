using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public partial class FormOperate : Form
    {
        /// <summary>EtherCAT master cards get the EtherCAT part's card tag (its rings and slaves as subtree).</summary>
        partial void CreateECATCardTag(uint devNum, ref IDeviceNodeTag tag)
        {
            tag = new EtherCAT.ECATCardTag(devNum);
        }
    }
}
