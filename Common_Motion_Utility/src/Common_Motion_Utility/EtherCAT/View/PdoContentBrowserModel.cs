/*
 * Builds a four-level tree model of EtherCAT process-data mappings (ring, slave, Rx/Tx assignment
 * object, mapped entry) for a tree view. The constructor reads each selected slave's mappings once
 * over SDO and stores them in three static collections. GetChildren later answers each expand
 * request by matching node names and IDs against those collections. Because the collections are
 * static, every new instance clears and refills them, so any older instance then browses the newer
 * data. Only the root level is cached, and exceptions in both methods are swallowed, so partial
 * data is kept rather than reported.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Aga.Controls.Tree;
using EthercatTool;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Common_Motion_Utility.EtherCAT.View
{
    public class PdoContentBrowserModel : ITreeModel
    {
        #region Private Members
        /// <summary>
        /// Only the "ROOT" key is ever used; deeper levels are not cached and are rebuilt from the
        /// static collections on every GetChildren call.
        /// </summary>
        private Dictionary<string, List<PdoItem>> _cache = new Dictionary<string, List<PdoItem>>();
        private BackgroundWorker _worker = null;
        private List<PdoItem> _itemsToRead = null;

        /// <summary>
        /// One ring node per ring accepted by InitialDicPdoAssign; these become the root children
        /// in multi-slave mode.
        /// </summary>
        internal static List<PdoMasterItem> lstPdoMasterInfo = new List<PdoMasterItem>();
        /// <summary>
        /// Maps each slave to its Rx assignment objects (read from 0x1C12) and their mapped
        /// entries. This dictionary also serves as the slave list for both the root in single-slave
        /// mode and the ring level, so a slave appears only if it has an entry here.
        /// </summary>
        internal static Dictionary<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> dicPdoRxInfo = new Dictionary<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>>();
        /// <summary>
        /// Same shape as dicPdoRxInfo, filled from 0x1C13 and keyed by the same PdoSlaveItem
        /// instances.
        /// </summary>
        internal static Dictionary<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> dicPdoTxInfo = new Dictionary<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>>();

        private MotionDevice selDevice = null;
        /// <summary>
        /// When true, only ring ringNo and the slave whose reported ID equals slaveId are read, and
        /// the root shows that slave directly instead of ring nodes.
        /// </summary>
        private bool isSingleSlaveInfo = false;
		/// <summary>
		/// Reused for every slave in the read loop; each iteration overwrites its fields before the
		/// ESI load and the entry-name lookups that depend on it.
		/// </summary>
		private SlaveInfo slaveInfo = new SlaveInfo();

        /// <summary>
        /// slaveId is compared with the ID reported by the internal slave info, and ringNo with the
        /// ring loop index (0 or 1).
        /// </summary>
        private ushort slaveId, ringNo;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// All SDO reads happen synchronously here, before the tree asks for any children, and they
        /// replace the data any other instance was showing.
        /// </summary>
        public PdoContentBrowserModel(MotionDevice motionDevice, bool singleSlave, ushort slaveId, ushort ringIndex)
        {
            _itemsToRead = new List<PdoItem>();

            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;

            selDevice = motionDevice;
            isSingleSlaveInfo = singleSlave;
            this.slaveId = slaveId;
            ringNo = ringIndex;

            InitialDicPdoAssign();
        }
        #endregion

        #region ITreeModel Members

        /// <summary>
        /// Only mapped entries are leaves; ring, slave and assignment nodes can always be expanded,
        /// even when they turn out to have no children.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return treePath.LastNode is PdoConfigItem;
        }

        /// <summary>
        /// Dispatches on the runtime type of the last node in the path: ring, then slave, then
        /// assignment. It builds fresh child objects that carry enough identity (names, slave ID,
        /// parent) for the next level's lookup.
        /// </summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
            List<PdoItem> items = null;

            try
            {
                if (treePath.IsEmpty())
                {
                    if (_cache.ContainsKey("ROOT"))
                    {
                        items = _cache["ROOT"];
                    }
                    else
                    {
                        items = new List<PdoItem>();
                        // The list is cached before it is filled, so if filling throws, the
                        // partial list stays cached and is returned on later calls.
                        _cache.Add("ROOT", items);

                        // Single-slave mode has no ring level: the root lists copies of the slave
                        // keys whose ID matches slaveId.
                        if (!isSingleSlaveInfo)
                        {
                            foreach (PdoMasterItem itemInfo in lstPdoMasterInfo)
                                items.Add(itemInfo);
                        }
                        else
                        {
                            foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoRxInfo)
                            {
                                if (result.Key.SlaveId == slaveId)
                                    items.Add(new PdoSlaveItem(result.Key.PdoName, result.Key.SlaveDevice, result.Key.SlaveId, result.Key.RingNo));
                            }
                        }
                    }
                }
                else
                {
                    items = new List<PdoItem>();
                    PdoMasterItem orgNode = null;

                    // In single-slave mode no ring nodes exist, so the ring test is skipped and
                    // the path falls through to the slave and assignment cases.
                    if (!isSingleSlaveInfo)
                        orgNode = treePath.LastNode as PdoMasterItem;

                    if (orgNode != null)
                    {
                        foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoRxInfo)
                        {
                            // A ring's children are every slave whose RingNo equals the ring's;
                            // they are new objects, and later levels find the stored data by name
                            // and ID rather than by reference.
                            if (result.Key.RingNo == orgNode.RingNo)
                                items.Add(new PdoSlaveItem(result.Key.PdoName, result.Key.SlaveDevice, result.Key.SlaveId, result.Key.RingNo));
                        }
                    }
                    else
                    {
                        PdoSlaveItem second = treePath.LastNode as PdoSlaveItem;

                        if (second != null)
                        {
                            foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoRxInfo)
                            {
                                // A slave is identified by name plus slave ID, and only the first
                                // match is used. Rx assignments are appended before Tx
                                // assignments, so the Rx group is listed first.
                                if (result.Key.PdoName == second.PdoName && result.Key.SlaveId == second.SlaveId)
                                {
                                    foreach (KeyValuePair<PdoAssignItem, List<PdoConfigItem>> res in result.Value)
                                    {
                                        // The slave node is given as parent so that the assignment
                                        // level can walk back to it via PdoParent.
                                        items.Add(new PdoAssignItem(res.Key.PdoName, second));
                                    }
                                    break;
                                }
                            }
                            foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoTxInfo)
                            {
                                if (result.Key.PdoName == second.PdoName && result.Key.SlaveId == second.SlaveId)
                                {
                                    foreach (KeyValuePair<PdoAssignItem, List<PdoConfigItem>> res in result.Value)
                                    {
                                        items.Add(new PdoAssignItem(res.Key.PdoName, second));
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            PdoAssignItem third = treePath.LastNode as PdoAssignItem;

                            if (third != null)
                            {
                                // If the parent is not a PdoSlaveItem, the following accesses
                                // throw, the catch below swallows the exception, and an empty list
                                // is returned.
                                PdoSlaveItem ring = third.PdoParent as PdoSlaveItem;

                                foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoRxInfo)
                                {
                                    if (result.Key.PdoName == ring.PdoName && result.Key.SlaveId == ring.SlaveId)
                                    {
                                        foreach (KeyValuePair<PdoAssignItem, List<PdoConfigItem>> res in result.Value)
                                        {
                                            // Assignment names carry an "RxPdoAssign Data" or
                                            // "TxPdoAssign Data" prefix plus the hex object index.
                                            // This name match therefore picks out one assignment,
                                            // and only one of the two searches can add entries.
                                            if (res.Key.PdoName == third.PdoName)
                                            {
                                                for (int loop = 0; loop < res.Value.Count; loop++)
                                                {
                                                    // Stored entries have a null parent, so copies are
                                                    // made with the assignment node as parent.
                                                    items.Add(new PdoConfigItem(res.Value[loop].PdoName, res.Value[loop].PdoIndex, res.Value[loop].PdoSubIndex,
                                                        res.Value[loop].PdoType, res.Value[loop].PdoSize, res.Value[loop].PdoValue, third));
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Same lookup against the Tx data; it adds entries only when the
                                // node name has the Tx prefix.
                                foreach (KeyValuePair<PdoSlaveItem, Dictionary<PdoAssignItem, List<PdoConfigItem>>> result in dicPdoTxInfo)
                                {
                                    if (result.Key.PdoName == ring.PdoName && result.Key.SlaveId == ring.SlaveId)
                                    {
                                        foreach (KeyValuePair<PdoAssignItem, List<PdoConfigItem>> res in result.Value)
                                        {
                                            if (res.Key.PdoName == third.PdoName)
                                            {
                                                for (int loop = 0; loop < res.Value.Count; loop++)
                                                {
                                                    items.Add(new PdoConfigItem(res.Value[loop].PdoName, res.Value[loop].PdoIndex, res.Value[loop].PdoSubIndex,
                                                        res.Value[loop].PdoType, res.Value[loop].PdoSize, res.Value[loop].PdoValue, third));
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception) { }

            // On a swallowed exception this returns whatever was gathered before the failure.
            return items;
        }
        #endregion

        #region Init Dictionary Pdo Assign
        /// <summary>
        /// Reads every slave's Rx and Tx mappings over SDO for both rings and rebuilds the static
        /// collections. Any failing read simply leaves that part empty.
        /// </summary>
        private void InitialDicPdoAssign()
        {
            try
            {
                // The collections are shared by all instances, so they are cleared to avoid
                // duplicate keys and stale slaves from an earlier model.
                lstPdoMasterInfo.Clear();
                dicPdoRxInfo.Clear();
                dicPdoTxInfo.Clear();

                // Ring 0 is named "Motion Ring" and ring 1 "Fast IO Ring".
                for (ushort loopMaster = 0; loopMaster < 2; loopMaster++)  //master or fast io
                {
                    string ringName = loopMaster == 0 ? "Motion Ring" : "Fast IO Ring";
                    MasterInfo masterInfo = new MasterInfo(loopMaster, ringName);

                    // The buffer holds up to 100 IDs. devSlaveQty is passed by ref with that
                    // capacity, and its value after the call bounds the slave loop below.
                    uint devSlaveQty = 100; ushort[] realSlaveID = new ushort[100];

                    selDevice.GetMasInfo(ref loopMaster, realSlaveID, ref devSlaveQty);

                    // Every ring is added in multi-slave mode; in single-slave mode only the ring
                    // equal to ringNo is added.
                    if (!isSingleSlaveInfo || ringNo == loopMaster)
                    {
                        lstPdoMasterInfo.Add(new PdoMasterItem(loopMaster));

                        for (ushort loopSlave = 0; loopSlave < devSlaveQty; loopSlave++)
                        {
                            //check the online slave is ldem or not
                            slaveInfo.Master = masterInfo;

							ADVAPI_SLAVE_INTERNAL_INFO tmp;
                            tmp = new ADVAPI_SLAVE_INTERNAL_INFO();
							// The slave is addressed by its position loopSlave on the ring. The
							// returned struct supplies the vendor, ID and name that drive the ESI
							// lookup and the slave filter.
							FrmPdoInformation.mAcm_DevGetInternalSlaveInfo(selDevice.Handle, (ushort)(masterInfo.RingIndex + 0xFFFE), loopSlave, ref tmp); //LDEM Master Ring Index = 0xFFFE
							slaveInfo.VendorID = tmp.VendorID;
							slaveInfo.SlaveID = tmp.SlaveID;
							slaveInfo.SlaveName = tmp.Name;
							// This must run before AnalysisPdoNameTypeSize, which uses the same
							// slaveInfo to resolve entry names, types and sizes.
							EthercatEsiTool.LoadEsiFile(slaveInfo);

                            // The filter uses the ID reported by the slave, not its loop position.
                            if (!isSingleSlaveInfo || tmp.SlaveID == slaveId)
                            {
								byte tmpNum = 0, tmpNum2 = 0;
                                ushort tmpIndex = 0;
                                uint PdoStatus = 0;
                                string tmpStr = "", tmpStr2 = "";
                                EsiType tempEsiType = EsiType.Unknown;

                                //Create Slave Item
                                PdoSlaveItem lstSlave = new PdoSlaveItem(tmp.Name, selDevice, (ushort)tmp.SlaveID, masterInfo.RingIndex);

                                //PDO RX----------------------------------------------------------------
                                //Create Slave
                                dicPdoRxInfo.Add(lstSlave, new Dictionary<PdoAssignItem, List<PdoConfigItem>>());

                                //Create Assignment
                                Dictionary<PdoAssignItem, List<PdoConfigItem>> lstAssign = new Dictionary<PdoAssignItem, List<PdoConfigItem>>();

                                // Subindex 0 of 0x1C12 holds the number of assigned Rx mapping
                                // objects. A zero return means success; on failure the slave keeps
                                // an empty assignment dictionary.
                                if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), 0x1C12, 0, ref tmpNum))
                                {
                                    // The loop covers subindices 1..tmpNum inclusive; for example,
                                    // a count of 2 reads subindices 1 and 2. Each read yields a
                                    // mapping object index in tmpIndex.
                                    for (ushort loopPdoAssignSize = 0x0001; loopPdoAssignSize < tmpNum + 1; loopPdoAssignSize++)
                                    {
                                        if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), 0x1C12, loopPdoAssignSize, ref tmpIndex))
                                        {
                                            // For example, tmpIndex 0x1600 gives "RxPdoAssign Data
                                            // 1600"; GetChildren finds assignments by exactly this
                                            // name.
                                            PdoAssignItem lstAssignData = new PdoAssignItem("RxPdoAssign Data " + tmpIndex.ToString("X4"), lstSlave);
                                            lstAssign.Add(lstAssignData, new List<PdoConfigItem>());

                                            //Create PDO_Config_DATA
                                            List<PdoConfigItem> lstCfg = new List<PdoConfigItem>();

                                            // Subindex 0 of the mapping object gives its entry
                                            // count, and subindices 1..tmpNum2 are read in the
                                            // same way.
                                            if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), tmpIndex, 0, ref tmpNum2))
                                            {
                                                for (ushort loopPdoDataSize = 0x0001; loopPdoDataSize < tmpNum2 + 1; loopPdoDataSize++)
                                                {
                                                    // Each entry is a 32-bit value formatted as 8 hex
                                                    // digits and split into object index (4), subindex
                                                    // (2) and bit length (2). For example, 0x60400010
                                                    // becomes "6040", "00" and "10".
                                                    if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), tmpIndex, loopPdoDataSize, ref PdoStatus))
                                                    {
                                                        // The final true selects the Rx side of the lookup;
                                                        // the Tx branch passes false.
                                                        EthercatEsiTool.AnalysisPdoNameTypeSize(slaveInfo,
                                                            PdoStatus.ToString("X8").Substring(0, 4),
                                                            PdoStatus.ToString("X8").Substring(4, 2),
                                                            PdoStatus.ToString("X8").Substring(6, 2), ref tmpStr, ref tempEsiType, ref tmpStr2, true);

                                                        // The parent is left null because GetChildren copies
                                                        // each entry with its assignment node as parent when
                                                        // it is displayed.
                                                        lstCfg.Add(new PdoConfigItem(
                                                            tmpStr,                                     //PDO name
                                                            PdoStatus.ToString("X8").Substring(0, 4),   //PDO index
                                                            PdoStatus.ToString("X8").Substring(4, 2),   //PDO sub-index
                                                            tempEsiType,                                //PDO type
                                                            tmpStr2,                                    //PDO bit length
                                                            string.Empty, null));                       //PDO value, parent
                                                    }
                                                }
                                            }
                                            // Replaces the empty placeholder added above; if the
                                            // entry count read failed, the assignment stays with
                                            // an empty list.
                                            lstAssign[lstAssignData] = lstCfg;
                                        }
                                    }
                                }
                                // Replaces the empty dictionary added for this slave. The same
                                // lstSlave instance is used as the Tx key below, so both
                                // dictionaries share one key object.
                                dicPdoRxInfo[lstSlave] = lstAssign;


                                //PDO TX----------------------------------------------------------------
                                //Create Slave
                                dicPdoTxInfo.Add(lstSlave, new Dictionary<PdoAssignItem, List<PdoConfigItem>>());

                                //Create Assignment
                                Dictionary<PdoAssignItem, List<PdoConfigItem>> lstTxAssign = new Dictionary<PdoAssignItem, List<PdoConfigItem>>();

                                // Same procedure as the Rx side, but the assignment list comes
                                // from 0x1C13.
                                if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), 0x1C13, 0, ref tmpNum))
                                {
                                    for (ushort loopPdoAssignSize = 0x0001; loopPdoAssignSize < tmpNum + 1; loopPdoAssignSize++)
                                    {
                                        if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), 0x1C13, loopPdoAssignSize, ref tmpIndex))
                                        {
                                            // The "TxPdoAssign Data" prefix keeps Tx assignments
                                            // apart from Rx ones in GetChildren's name matching.
                                            PdoAssignItem lstAssignData = new PdoAssignItem("TxPdoAssign Data " + tmpIndex.ToString("X4"), lstSlave);
                                            lstTxAssign.Add(lstAssignData, new List<PdoConfigItem>());

                                            //Create PDO_Config_DATA
                                            List<PdoConfigItem> lstCfg = new List<PdoConfigItem>();

                                            if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), tmpIndex, 0, ref tmpNum2))
                                            {
                                                for (ushort loopPdoDataSize = 0x0001; loopPdoDataSize < tmpNum2 + 1; loopPdoDataSize++)
                                                {
                                                    if (0 == Motion.mAcm_DevReadSDOData(selDevice.Handle, masterInfo.RingIndex, (ushort)(slaveInfo.SlaveID), tmpIndex, loopPdoDataSize, ref PdoStatus))
                                                    {
                                                        // false selects the Tx side of the name, type and
                                                        // size lookup.
                                                        EthercatEsiTool.AnalysisPdoNameTypeSize(slaveInfo,
                                                            PdoStatus.ToString("X8").Substring(0, 4),
                                                            PdoStatus.ToString("X8").Substring(4, 2),
                                                            PdoStatus.ToString("X8").Substring(6, 2), ref tmpStr, ref tempEsiType, ref tmpStr2, false);

                                                        lstCfg.Add(new PdoConfigItem(
                                                            tmpStr,                                     //PDO name
                                                            PdoStatus.ToString("X8").Substring(0, 4),   //PDO index
                                                            PdoStatus.ToString("X8").Substring(4, 2),   //PDO sub-index
                                                            tempEsiType,                                //PDO type
                                                            tmpStr2,                                    //PDO bit length
                                                            string.Empty, null));                       //PDO value, parent
                                                    }
                                                }
                                            }
                                            // Replaces the placeholder, as on the Rx side.
                                            lstTxAssign[lstAssignData] = lstCfg;
                                        }
                                    }
                                }
                                // Any exception from this point up to the end of the loops aborts
                                // the remaining slaves and rings without notice, keeping whatever
                                // was already stored.
                                dicPdoTxInfo[lstSlave] = lstTxAssign;
                            }

                        }
                    }
                }
            }
            catch (System.Exception) { }
        }
        #endregion

        #region ITreeModel Event Handler Members
        public event System.EventHandler<TreeModelEventArgs> NodesChanged;
        public event System.EventHandler<TreeModelEventArgs> NodesInserted;
        public event System.EventHandler<TreeModelEventArgs> NodesRemoved;
        public event System.EventHandler<TreePathEventArgs> StructureChanged;
        #endregion
    }
}
