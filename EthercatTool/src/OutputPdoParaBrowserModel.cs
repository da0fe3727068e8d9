/*
 * Supplies the tree control with the output PDOs of one slave, read from the ENI configuration in
 * GlobalVar.AM3120. The empty path yields one root item per RxPdo, with Fix taken from the PDO's
 * Mandatory flag and the check state from the slave's RxPdoEnable flags; expanding a root lists
 * its entries as folder items. The root list is built once and cached, while entry lists are
 * rebuilt each time. gindex must address the same slave in AM3120, GlobalVar.slaveDevice and
 * GlobalVar.SlaveDeviceEsiInfo.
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
    public class OutputPdoParaBrowserModel : ITreeModel
    {
        private String fileName;
        private BackgroundWorker _worker;
        private List<OutputPdoItem> _itemsToRead;
        /// <summary>
        /// Caches the root list under "ROOT", so later edits to AM3120 or RxPdoEnable do not show
        /// up for this model instance.
        /// </summary>
        private Dictionary<string, List<OutputPdoItem>> _cache = new Dictionary<string, List<OutputPdoItem>>();
        private int deviceIndex;
        private int gslvindex;

        /// <summary>
        /// gindex selects the slave; fileName joins the config directory, Cache\EsiFiles\ and the
        /// given file name.
        /// </summary>
        public OutputPdoParaBrowserModel(string xmlflie, int index,int gindex)
        {
            _itemsToRead = new List<OutputPdoItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            fileName = GlobalVar.GetConfigDirectory() + @"Cache\EsiFiles\" + xmlflie;
            this.deviceIndex = index;
            this.gslvindex = gindex;
        }

        #region ITreeModel Members

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            List<OutputPdoItem> items = null;
            if (treePath.IsEmpty())
            {
                if (_cache.ContainsKey("ROOT"))
                {
                    // Returning the cached list keeps the same item objects, and so their check
                    // states, across calls.
                    items = _cache["ROOT"];
                }
                else
                {
                    items = new List<OutputPdoItem>();
                    _cache.Add("ROOT", items);
                    // The slave's ESI description is fetched before the loop; only the
                    // empty-Exclude branch below reads it.
                    EtherCATInfoDescriptionsDevice slave = GlobalVar.SlaveDeviceEsiInfo[this.gslvindex];
                    if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items != null)
                    {
                        for (int i = 0; i < GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items.Length; i++)
                        {
                            // Unlike the input model, RxPdoEnable is indexed by i, the position in
                            // the full Items list, and not by an offset from the first RxPdo. For
                            // Items = [Rx, Rx, Tx], the two RxPdos read RxPdoEnable[0] and [1].
                            if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.ItemsElementName[i] == EthercatTool.EtherCAT.ENI.ItemsChoiceType1.RxPdo)
                            {
                                // Replaces the two-character index prefix with "16#" and appends
                                // the first name, so "#x1600" with "Outputs" gives "16#1600
                                // Outputs".
                                string name = "16#" + GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Index.Value.Remove(0, 2) + " " + GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Name[0].Value;
                                if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Exclude != null)
                                {
                                    if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Exclude.Length != 0)
                                    {
                                        string[] exclude = new string[GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Exclude.Length];
                                        for (int e = 0; e < GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Exclude.Length; e++)
                                        {
                                            // Excluded indexes are reformatted into the same "16#"
                                            // form as the root names.
                                            exclude[e] = "16#" + GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Exclude[e].Value.Remove(0, 2);
                                        }
                                        items.Add(new OutPutPdoRootItem(name, i, GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Mandatory, GlobalVar.slaveDevice[this.gslvindex].RxPdoEnable[i], exclude, this));
                                    }
                                    else
                                    {
                                        // In this branch Mandatory comes from the ESI device's
                                        // RxPdo array at position i, not from the ENI item, and
                                        // null is passed as the exclude list, so a mandatory PDO
                                        // is pinned as checked.
                                        items.Add(new OutPutPdoRootItem(name, i, slave.RxPdo[i].Mandatory, GlobalVar.slaveDevice[this.gslvindex].RxPdoEnable[i], null, this));
                                    }
                                }
                                else
                                {
                                    items.Add(new OutPutPdoRootItem(name, i, GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[i].Mandatory, GlobalVar.slaveDevice[this.gslvindex].RxPdoEnable[i], null, this));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //是PDO中的其中一个，创建PDO中的结构
                items = new List<OutputPdoItem>();
                // Only the root at the start of the path is needed, because folder items are
                // leaves.
                OutputPdoItem pr = treePath.FirstNode as OutputPdoItem;
                if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry != null)
                {
                    for (int i = 0; i < GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry.Length; i++)
                    {
                        string name = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].Name != null)
                        {
                            name = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].Name[0].Value;
                        }
                        string type = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].DataType != null)
                        {
                            type = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].DataType.Value;
                        }
                        string index = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].Index != null)
                        {
                            // Passed on unconverted, so a value without the "#x" prefix leaves the
                            // folder item's OutputIndex empty.
                            index = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].Index.Value;
                        }
                        string subindex = "";
                        if (GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].SubIndex != null)
                        {
                            subindex = GlobalVar.AM3120.Config.Slave[gslvindex].ProcessData.Items[pr.OutputNum].Entry[i].SubIndex;
                        }
                        items.Add(new OutputPdoFolderItem(name, type, index, subindex, pr, this));
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Root items always report children, so a PDO with no entries expands to an empty list.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            //通过是否为PdoFolderItem判断有无子节点
            return treePath.LastNode is OutputPdoFolderItem;
        }
        #endregion
    }
}
