/*
 * Supplies the tree control with every process-data PDO of one slave, in both directions, read
 * from GlobalVar.AM3120. The empty path yields one root item per ProcessData item in list order,
 * and expanding a root lists that PDO's entries as folder items. The root list is cached after the
 * first call, entry lists are rebuilt on each expansion, and gindex picks the slave.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Advantech.Motion;
using Aga.Controls.Tree;
using EthercatTool.EtherCAT.ESI;
using System.Xml.Serialization;

namespace EthercatTool
{
    public class PdoParaBrowserModel : ITreeModel
    {
        private BackgroundWorker _worker;
        private List<PdoItem> _itemsToRead;
        private String fileName;
        /// <summary>
        /// Caches the root list under "ROOT", so the item objects last for the model's lifetime and
        /// later ENI edits are not picked up.
        /// </summary>
        private Dictionary<string, List<PdoItem>> _cache = new Dictionary<string, List<PdoItem>>();
        private int deviceIndex;
        private int gslvindex;

        /// <summary>
        /// gindex selects the slave whose ProcessData items GetChildren reads from
        /// GlobalVar.AM3120.
        /// </summary>
        public PdoParaBrowserModel(int gindex)
        {
            _itemsToRead = new List<PdoItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            this.gslvindex = gindex;
        }

        #region ITreeModel Members

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            List<PdoItem> items = null;
            if (treePath.IsEmpty())
            {
                if (_cache.ContainsKey("ROOT"))
                {
                    items = _cache["ROOT"];
                }
                else
                {
                    items = new List<PdoItem>();
                    _cache.Add("ROOT", items);
                    EtherCATInfoDescriptionsDevice slave = GlobalVar.SlaveDeviceEsiInfo[this.gslvindex];
                    if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items != null)
                    {
                        // Every item is listed whether it is a TxPdo or an RxPdo, and i becomes
                        // Num so the root can be expanded later.
                        for (int i = 0; i < GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items.Length; i++)
                        {
                            // Strips the two-character prefix, so "#x1A00" gives "16#1A00"; a null
                            // Index or Name on an item throws here.
                            string index = "16#" + GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Index.Value.Remove(0, 2);
                            string subindex = "16#00";
                            string name = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Name[0].Value;
                            items.Add(new PdoRootItem(i, index, subindex, name, this));
                        }
                    }
                }
            }
            else
            {
                //是PDO中的其中一个，创建PDO中的结构
                items = new List<PdoItem>();
                // Folder items are leaves, so the first node of the path is the root being
                // expanded.
                PdoItem pr = treePath.FirstNode as PdoItem;
                if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry != null)
                {
                    for (int i = 0; i < GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry.Length; i++)
                    {
                        string name = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].Name != null)
                        {
                            name = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].Name[0].Value;
                        }
                        string type = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].DataType != null)
                        {
                            type = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].DataType.Value;
                        }
                        string index = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].Index != null)
                        {
                            // Entry indexes get the same prefix replacement as the root items.
                            index = "16#" + GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].Index.Value.Remove(0, 2);
                        }
                        string subindex = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].SubIndex != null)
                        {
                            subindex = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.Num].Entry[i].SubIndex;
                        }
                        // Flags are passed empty, and the folder item formats the subindex as two
                        // hex digits.
                        items.Add(new PdoFolderItem(index, subindex, name, "", type, pr, this));
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Root items are never leaves, so a PDO with no entries expands to an empty list.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            //通过是否为PdoFolderItem判断有无子节点
            return treePath.LastNode is PdoFolderItem;
        }
        #endregion
    }
}
