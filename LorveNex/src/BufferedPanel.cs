using System.Windows.Forms;

namespace BufferedPanel
{
    /// <summary>
    /// A panel painted through a double buffer, so the path graph does not flicker.
    /// </summary>
    public class BufferedPanel : Panel
    {
        public BufferedPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
