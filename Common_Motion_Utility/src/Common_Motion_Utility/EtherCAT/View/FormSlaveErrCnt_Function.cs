using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FormSlaveErrCnt : Form
    {

    }
}
