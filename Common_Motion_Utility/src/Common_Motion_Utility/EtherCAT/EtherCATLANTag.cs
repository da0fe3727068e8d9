/*
 * Hosts an ECATMain for a tree node. DeviceNum is always 0 and the three tree callbacks are empty;
 * Init creates the view form, links it to ECATMain and configures ECATMain from the node and the
 * parent form.
 */
using System.Windows.Forms;
using EtherCATClassLibrary;

namespace Common_Motion_Utility.EtherCAT
{
    public class EtherCATLANTag : IDeviceNodeTag
    {
        private Common_Motion_Utility.EtherCAT.View.FormLANAdam view;
        private ECATMain main = new ECATMain();
        public uint DeviceNum
        {
            get { return 0; }
        }
        public virtual void CreateSubTreeNode(TreeNode node)
        {            
        }
        public virtual void ChangeDeviceInit()
        {
        }
        public virtual void NodeSelected(FormOperate form)
        {            
        }
       
        /// <summary>
        /// View returns null until this runs. The view is linked before ECATMain gets the root
        /// node, tree view, parent form and bounds, and ECATMain_Load is called last with null
        /// sender and arguments.
        /// </summary>
        public void Init(TreeNode node , Form parent)
        {
            view = new Common_Motion_Utility.EtherCAT.View.FormLANAdam();
            main.SetESIPath(GlobalConst.singleton.ESIFolderPath); 
            this.View.LinkECATMain(main);
            main.EtherCATNode = node as EtherCATNode_Root;
            main.m_TreeView = node.TreeView;

            main.BackupOriginalImageList();
            main.Parent = parent;
            main.ECATMain_Setting(parent.Left, parent.Width, parent.Top, parent.Height);
            main.ECATMain_Load(null, null);
        }
        public EtherCATClassLibrary.ECATMain ECatMain
        {
            get { return main; }
        }
        public Common_Motion_Utility.EtherCAT.View.FormLANAdam View
        {
            get { return view; }
        }
    }   
}
