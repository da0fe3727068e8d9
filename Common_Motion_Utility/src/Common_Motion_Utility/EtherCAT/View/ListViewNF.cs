using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// A ListView that does not flicker when its values are refreshed by a timer (double buffered).
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            this.DoubleBuffered = true;
        }
    }
}
