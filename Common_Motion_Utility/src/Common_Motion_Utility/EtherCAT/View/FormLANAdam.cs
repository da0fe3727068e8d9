using System.Windows.Forms;
using EtherCATClassLibrary;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The view of a LAN EtherCAT network (EtherCATLANTag): it is linked to the tag's ECATMain.
    /// </summary>
    public class FormLANAdam : Form
    {
        private ECATMain main;

        public ECATMain ECATMain { get { return main; } }

        public void LinkECATMain(ECATMain main)
        {
            this.main = main;
        }
    }
}
