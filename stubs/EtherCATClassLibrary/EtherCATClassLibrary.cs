// Stand-in for the outside library EtherCATClassLibrary (ECATMain, EtherCATNode_Root), which
// EtherCATLANTag uses for EtherCAT devices on a LAN port. Only the members the tag calls; it keeps
// what it is given and scans nothing.
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// The root tree node of a LAN EtherCAT network.
    /// </summary>
    public class EtherCATNode_Root : TreeNode
    {
    }

    public class ECATMain
    {
        public EtherCATNode_Root EtherCATNode;
        public TreeView m_TreeView;
        public Form Parent;

        private string esiPath;
        private ImageList originalImageList;
        private System.Drawing.Rectangle parentBounds;

        public string ESIPath { get { return esiPath; } }

        public void SetESIPath(string path)
        {
            esiPath = path;
        }

        /// <summary>
        /// Keeps the tree view's image list, so that it can be given back when the tag is left.
        /// </summary>
        public void BackupOriginalImageList()
        {
            originalImageList = m_TreeView == null ? null : m_TreeView.ImageList;
        }

        /// <summary>
        /// The parent window's place, for the windows that the library opens.
        /// </summary>
        public void ECATMain_Setting(int left, int width, int top, int height)
        {
            parentBounds = new System.Drawing.Rectangle(left, top, width, height);
        }

        public void ECATMain_Load(object sender, System.EventArgs e)
        {
        }
    }
}
