/*
 * Supplies the tree control with the input PDOs of one slave, read from the ENI configuration in
 * GlobalVar.AM3120. The empty path yields one root item per TxPdo in the slave's ProcessData list,
 * taking its check state from the slave's TxPdoEnable flags; expanding a root yields one folder
 * item per PDO entry. Root items are built once and cached, while entry lists are rebuilt on every
 * expansion. The gindex slave index selects both the ENI slave and the GlobalVar.slaveDevice
 * element, so the two arrays must share the same ordering.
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
    public class InputPdoParaBrowserModel : ITreeModel
    {
        private String fileName;
        private BackgroundWorker _worker;
        private List<InputPdoItem> _itemsToRead;
        /// <summary>
        /// Holds the root list under the key "ROOT"; once it is filled, later edits to AM3120 or
        /// TxPdoEnable do not show up for this model instance.
        /// </summary>
        private Dictionary<string, List<InputPdoItem>> _cache = new Dictionary<string, List<InputPdoItem>>();
        private int deviceIndex;
        private int slaveIndex;

        /// <summary>
        /// gindex becomes slaveIndex, which selects the slave in both AM3120 and
        /// GlobalVar.slaveDevice. fileName joins the config directory, the Cache\EsiFiles\ folder
        /// and the given file name.
        /// </summary>
        public InputPdoParaBrowserModel(string xmlflie, int index,int gindex)
        {
            _itemsToRead = new List<InputPdoItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            fileName = GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + xmlflie;
            this.deviceIndex = index;
            this.slaveIndex = gindex;
        }

        #region ITreeModel Members

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            List<InputPdoItem> items = null;
            if (treePath.IsEmpty())
            {
                // The cached list is returned by reference, so the same item objects, together
                // with their check states, persist across calls.
                if (_cache.ContainsKey("ROOT"))
                {
                    items = _cache["ROOT"];
                }
                else
                {
                    items = new List<InputPdoItem>();
                    // The list is added to the cache before it is filled, so the cached list is
                    // the one populated below.
                    _cache.Add("ROOT", items);
                    // first records the position of the first TxPdo in Items, and TxPdoEnable is
                    // indexed relative to it. For Items = [Rx, Rx, Tx, Tx], first is 2 and the two
                    // TxPdos read TxPdoEnable[0] and [1].
                    int first = -1;
                    if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items != null)
                    {
                        for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items.Length; i++)
                        {
                            if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.ItemsElementName[i] == EthercatTool.EtherCAT.ENI.ItemsChoiceType1.TxPdo)
                            {
                                if (first < 0)
                                {
                                    first = i;
                                }
                                // Display name: the PDO index with its two-character prefix
                                // replaced by "16#", then a space and the first name, so index
                                // "#x1A00" with name "Inputs" gives "16#1A00 Inputs".
                                string name = "16#" + GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Index.Value.Remove(0, 2) + " " + GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Name[0].Value;
                                if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Exclude != null)
                                {
                                    // An empty Exclude array is treated like a missing one: both
                                    // pass null, so a mandatory PDO becomes pinned as checked.
                                    if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Exclude.Length != 0)
                                    {
                                        string[] exclude = new string[GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Exclude.Length];
                                        for (int e = 0; e < GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Exclude.Length; e++)
                                        {
                                            // Each excluded PDO index is reformatted the same way,
                                            // "#x1A01" to "16#1A01", so it matches the root names.
                                            exclude[e] = "16#" + GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Exclude[e].Value.Remove(0, 2);
                                        }
                                        // i is stored as InputNum so that expansion can find this
                                        // PDO in Items again.
                                        items.Add(new InputPdoRootItem(name, i, GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Mandatory, GlobalVar.slaveDevice[slaveIndex].TxPdoEnable[i - first], exclude, this));
                                    }
                                    else
                                    {
                                        items.Add(new InputPdoRootItem(name, i, GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Mandatory, GlobalVar.slaveDevice[slaveIndex].TxPdoEnable[i - first], null, this));
                                    }
                                }
                                else
                                {
                                    items.Add(new InputPdoRootItem(name, i, GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[i].Mandatory, GlobalVar.slaveDevice[slaveIndex].TxPdoEnable[i - first], null, this));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                items = new List<InputPdoItem>();
                // Only the first node of the path is read; folder items are leaves, so expansion
                // is requested only for root items.
                InputPdoItem pr = treePath.FirstNode as InputPdoItem;
                if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry != null)
                {
                    for (int i = 0; i < GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry.Length; i++)
                    {
                        string name = "";
                        if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].Name != null)
                        {
                            name = GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].Name[0].Value;
                        }
                        string type = "";
                        if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].DataType != null)
                        {
                            type = GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].DataType.Value;
                        }
                        string index = "";
                        if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].Index != null)
                        {
                            index = GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].Index.Value;
                            // A decimal index is converted to the "#x" hex form the folder item
                            // expects, so "24641" becomes "#x6041"; a non-numeric value without
                            // the prefix makes Int32.Parse throw.
                            if (!index.Contains("#x"))
                            {
                                index = "#x" + Int32.Parse(index).ToString("x");
                            }
                        }
                        string subindex = "";
                        if (GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].SubIndex != null)
                        {
                            // Left empty when absent, and the folder item then ends its index with
                            // a bare colon.
                            subindex = GlobalVar.AM3120.Config.Slave[slaveIndex].ProcessData.Items[pr.InputNum].Entry[i].SubIndex;
                        }
                        items.Add(new InputPdoFolderItem(name, type, index, subindex, pr, this));
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Root items are never leaves, so each shows an expander even when its PDO has no entries;
        /// expanding such a PDO returns an empty list.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return treePath.LastNode is InputPdoFolderItem;
        }
        #endregion
    }
}
