/*
 * Builds a filtered copy of an EtherCAT device tree in a TreeView, with one node per port entry of
 * a chosen entry type. BuildNodes clones the given device node, and DeapScanAndAddNodes walks the
 * copy depth first. It removes branches that end up empty and hangs entry nodes under every node
 * whose tag carries device info. AddEntryNodes makes those entries, each tagged with a new
 * TMapType that records the device and port offset.
 */
using Common_Motion_Utility.EtherCAT.View;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT
{
    public class CreatePortTreeByClone<TMapType> : FormMapSelectTree.ITreeCreator, ICreatePortTreeByClone
        where TMapType : MapEntry, new()
    {
        private TreeNode deviceTreeNode;
        private EntryType entryType;
        /// <summary>
        /// When true, each port offset becomes an untagged parent with eight bit children; when
        /// false, the port node itself carries the map.
        /// </summary>
        private bool createBitNode = false;
        protected TreeNode DeviceTreeNode
        {
            get { return deviceTreeNode; }
        }
        protected EntryType EntryType
        {
            get { return entryType; }
        }
        public virtual bool CreateBitNode
        {
            get { return createBitNode; }
            set { createBitNode = value; }
        }
        public CreatePortTreeByClone(TreeNode deviceTreeNode, EntryType entryType)
        {
            this.deviceTreeNode = deviceTreeNode;
            this.entryType = entryType;
        }
        public virtual void BuildNodes(TreeView tree)
        {
            // Working on a clone leaves the caller's device tree unchanged.
            TreeNode clonedRoot = (TreeNode)deviceTreeNode.Clone();
            tree.Nodes.Add(clonedRoot);
            DeapScanAndAddNodes(clonedRoot);
            clonedRoot.Expand();
        }
        /// <summary>
        /// Recurses through every descendant of root and returns with root's subtree pruned and
        /// filled with entry nodes.
        /// </summary>
        protected virtual void DeapScanAndAddNodes(TreeNode root)
        {
            // The loop runs backwards because children may be removed inside it, which would shift
            // the indexes of the ones still to visit.
            for (int i = root.Nodes.Count - 1; i >= 0; i--)
            {
                TreeNode childNode = root.Nodes[i];
                // Slaves that drive more than one motor lose all their children, so they keep only
                // the entry nodes added for their own tag.
                if (childNode.Tag is SlaveTag &&
                    (childNode.Tag as SlaveTag).SlaveInfo.MotorCount > 1)
                {
                    childNode.Nodes.Clear();
                }

                DeapScanAndAddNodes(childNode);

                // Any child left with no children after its own scan is dropped, including leaves
                // that got no entries.
                if (childNode.Nodes.Count == 0)
                    root.Nodes.Remove(childNode);
            }

            // Entries are added only after the child loop, so the new leaf nodes are not pruned by
            // it. If the tag is not an IECATNodeTag, the null access throws, the exception is
            // swallowed, and the node gets no entries.
            try
            {
                IECATNodeTag deviceTag = root.Tag as IECATNodeTag;
                AddEntryNodes(root, deviceTag.DeviceInfo);
            }
            catch { }
        }
        protected virtual void AddEntryNodes(TreeNode node, IECATInfo device)
        {
            // Offsets run from 0 to Count[entryType] - 1, so a count of zero adds nothing.
            for (uint i = 0; i < device.Count[entryType]; i++)
            {
                if (createBitNode)
                {
                    TreeNode subItem = new TreeNode();
                    TMapType map = new TMapType();
                    map.Device = device;
                    map.PortOffset = i;
                    subItem.Text = map.PortOffsetDescription;

                    node.Nodes.Add(subItem);
                    // All eight bit nodes share the same map instance, so a port count of 2 gives
                    // 2 parents and 16 bit nodes.
                    for (int bit = 0; bit < 8; bit++)
                    {
                        TreeNode subBitItem = new TreeNode();
                        subBitItem.Tag = map;
                        subBitItem.Text = "Bit " + bit;
                        subItem.Nodes.Add(subBitItem);
                    }
                }
                else
                {
                    TreeNode subItem = new TreeNode();
                    TMapType map = new TMapType();
                    map.Device = device;
                    map.PortOffset = i;
                    subItem.Tag = map;
                    subItem.Text = map.PortOffsetDescription;
                    node.Nodes.Add(subItem);
                }
            }
        }
    }
}
