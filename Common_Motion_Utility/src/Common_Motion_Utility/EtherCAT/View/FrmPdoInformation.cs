/*
 * Shows the EtherCAT PDO layout of one slave, or of every slave on a master, as a multi-column
 * tree and reads each PDO entry's current value over SDO when asked. The tree content comes from
 * PdoContentBrowserModel, whose nodes carry PdoMasterItem, PdoSlaveItem, PdoAssignItem or
 * PdoConfigItem objects in their Tag. A value is refreshed by the button, by expanding a node, or
 * by changing an entry's display mode. Each of these parses the entry's hex index, hex subindex
 * and size and calls EthercatTool.SdoContentRW. The display-mode context menu is only attached in
 * single-slave mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Advantech.MotionComponent;
using Aga.Controls.Tree;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class FrmPdoInformation : Form
    {
        /// <summary>
        /// Binds the native export Acm_DevGetSlaveInfo under the managed name
        /// mAcm_DevGetInternalSlaveInfo; the native call fills the struct passed by ref and returns
        /// a UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm_DevGetInternalSlaveInfo(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveID,
            ref ADVAPI_SLAVE_INTERNAL_INFO SlaveInfo);

        /// <summary>
        /// Master device passed to the constructor and handed on to the tree model.
        /// </summary>
        MotionDevice CurMotionDevice;
        string localfile;
        int deindex, slvindex;
        bool isSingleSlave;
        UInt16 slaveId, ringIndex;

        List<PdoItem> LstSlaveItems = new List<PdoItem>();
        List<PdoItem> LstTxPdoConfigItems = new List<PdoItem>();
        List<PdoItem> LstTxPdoContentItems = new List<PdoItem>();
        Dictionary<PdoSlaveItem, Dictionary<PdoConfigItem, List<PdoAssignItem>>> dicPdoRxInfo = new Dictionary<PdoSlaveItem, Dictionary<PdoConfigItem, List<PdoAssignItem>>>();
        Dictionary<PdoSlaveItem, Dictionary<PdoConfigItem, List<PdoAssignItem>>> dicPdoTxInfo = new Dictionary<PdoSlaveItem, Dictionary<PdoConfigItem, List<PdoAssignItem>>>();

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="motionDevice">current master</param>
        /// <param name="isSingleSlave">if open from single slave</param>
        /// <param name="slaveId">single mode, initialized with this slaveId</param>
        /// <param name="ringIndex">single mode, initialized with this ring no</param>
        public FrmPdoInformation(MotionDevice motionDevice, bool isSingleSlave, UInt16 slaveId = 0, UInt16 ringIndex = 0)
        {
            InitializeComponent();

            CurMotionDevice = motionDevice;
            this.slaveId = slaveId;
            this.ringIndex = ringIndex;
            this.isSingleSlave = isSingleSlave;

            // Panel1 holds the refresh button, so in all-slaves mode the button area is collapsed
            // and only the tree shows.
            splitContainer1.Panel1Collapsed = !isSingleSlave;
            //the last column(Value) is hidden while not singlemode
            treeViewAdv1.Columns[treeViewAdv1.Columns.Count - 1].IsVisible = isSingleSlave;

            //setup treeview model;
            treeViewAdv1.Model = new PdoContentBrowserModel(CurMotionDevice, isSingleSlave, slaveId, ringIndex);
        }

        /// <summary>
        /// button click event, update
        /// the value of treeview item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            UpdateTreeViewData();
        }

        /// <summary>
        /// Expands every level 1 node once the form loads; the Expanded handler ignores level 1, so
        /// this triggers no SDO reads.
        /// </summary>
        void FrmPdoInformation_Load(object sender, EventArgs e)
        {
            var nodes = treeViewAdv1.AllNodes.ToList().FindAll(m => m.Level == 1);

            foreach (var node in nodes)
            {
                node.Expand();
            }

        }


        private void UpdateTreeViewData()
        {
            try
            {
                // In single-slave mode slave nodes sit at level 1 and PDO entries two levels
                // below, at 3. In all-slaves mode an extra top level shifts both down by one.
                int level = 1;
                if (!isSingleSlave)
                {
                    level = 2;
                }

                foreach (TreeNodeAdv node in treeViewAdv1.AllNodes)
                {
                    // Points SdoContentRW at this slave. GetSDOValue takes no slave argument, so
                    // entries read later in the walk are read from the slave most recently
                    // initialised here.
                    if (node.Level == level)
                    {
                        //initial sdo read
                        EthercatTool.SdoContentRW.InitialDevice((node.Tag as PdoSlaveItem).SlaveDevice, (node.Tag as PdoSlaveItem).SlaveId, (node.Tag as PdoSlaveItem).RingNo);
                    }

                    //if pdo node & root & slave node is expanded, update pdo value
                    if (node.Level == level + 2)
                    {
                        //update node value;
                        if (node.Parent.IsExpanded && node.Parent.Parent.IsExpanded)
                        {
                            // Reached only when both the parent and grandparent are expanded, so
                            // collapsed branches cost no SDO reads.
                            PdoConfigItem pdoItem = node.Tag as PdoConfigItem;                            

                            int index, subindex;
                            UInt32 tmpSize;
                            EthercatTool.EsiType type;

                            // Index and subindex are stored as hex text; for example "6041" parses
                            // to 0x6041 = 24641.
                            index = Convert.ToInt32(pdoItem.PdoIndex, 16);
                            subindex = Convert.ToInt32(pdoItem.PdoSubIndex, 16);                            
                            tmpSize = Convert.ToUInt32(Convert.ToSingle(pdoItem.PdoSize));

                            // A fractional size is rounded up to the next whole unit. For "0.1", 1
                            // % 10 is non-zero, so tmpSize = ToUInt32(1.0)/10 + 1 = 0 + 1 = 1.
                            // "1.5" gives 15/10 + 1 = 2, and a whole "2" skips this step and stays
                            // 2.
                            if (Convert.ToSingle(pdoItem.PdoSize) * 10 % 10 != 0)
                            {
                                tmpSize = Convert.ToUInt32(Convert.ToSingle(pdoItem.PdoSize) * 10) / 10 + 1;
                            }

                            type = pdoItem.PdoType;

                            // Boxed placeholder that GetSDOValue replaces through ref with the
                            // value it read.
                            object value = 0;

                            UInt32 result = EthercatTool.SdoContentRW.GetSDOValue((ushort)index, (ushort)subindex,
                                    tmpSize, type.ToString(), ref value);

                            // A zero result is a successful read; the raw value is formatted per
                            // the entry's display mode (Dec, Hex or Both).
                            if (result == 0)
                            {
                                pdoItem.PdoValue = EthercatTool.SdoContentRW.ConvertToPdoValue(value, type, pdoItem.PdoDisMode);
                            }
                            else//sdo abort
                            {
                                // On a non-zero result the error text for that code is shown in
                                // the Value cell. If the code has no text, a fixed "object not
                                // present" message in the current UI language is used. For a
                                // language other than the three listed, the previous value stays.
                                string errmsg = GlobalVar.GetErrorMessage(result);
                                if (errmsg == string.Empty)
                                {
                                    if (GlobalVar.Lan == "en-GB")
                                    {
                                        pdoItem.PdoValue = "OD Not Exist";
                                    }
                                    else if (GlobalVar.Lan == "zh-CN")
                                    {
                                        pdoItem.PdoValue = "OD不存在";
                                    }
                                    else if (GlobalVar.Lan == "zh-TW")
                                    {
                                        pdoItem.PdoValue = "OD不存在";
                                    }
                                }
                                else
                                {
                                    pdoItem.PdoValue = errmsg;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs even after an exception has ended the walk, so values set before the
                // failure are still drawn.
                treeViewAdv1.Refresh();
            }
        }

        private void treeViewAdv1_Expanded(object sender,
                     TreeViewAdvEventArgs e)
        {
            // Only expansions at levels 2 and 3 trigger a full UpdateTreeViewData walk; level 1
            // expansions, including those done in Load, do not.
            if ((e.Node.Level == 2) || (e.Node.Level == 3))
            {
                if (e.Node.IsExpanded)
                {
                    UpdateTreeViewData();
                }
            }
        }


        /// <summary>
        /// Shared Click handler of the Hex, Dec and Both items. It unchecks every item except the
        /// sender, matched by Name, so the three act as one choice even though CheckOnClick alone
        /// would let a click uncheck the current item.
        /// </summary>
        private void hexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem strip in contextMenuStrip1.Items)
            {
                foreach (ToolStripMenuItem item in strip.DropDownItems)
                {
                    item.Checked = (item.Name == (sender as ToolStripMenuItem).Name) ? true : false;
                }
            }

            if ((treeViewAdv1.SelectedNode != null))
            {
                // Level 3 holds PdoConfigItem entries in single-slave mode, the only mode in which
                // this menu is attached.
                if (treeViewAdv1.SelectedNode.Level == 3)
                {
                    PdoConfigItem pdoItem = treeViewAdv1.SelectedNode.Tag as PdoConfigItem;

                    // The checked item sets the stored mode; when neither Hex nor Both is checked,
                    // the mode falls back to "Dec".
                    if (tspHexValue.Checked)
                        pdoItem.PdoDisMode = "Hex";
                    else if (tspBothValue.Checked)
                        pdoItem.PdoDisMode = "Both";
                    else
                        pdoItem.PdoDisMode = "Dec";


                    int tmpIndex, tmpSubIndex;
                    UInt32 tmpSize;
                    EthercatTool.EsiType tmpType;

                    // Uses the same hex parsing and fractional-size round-up as
                    // UpdateTreeViewData.
                    tmpIndex = Convert.ToInt32(pdoItem.PdoIndex, 16);
                    tmpSubIndex = Convert.ToInt32(pdoItem.PdoSubIndex, 16);                    
                    tmpSize = Convert.ToUInt32(Convert.ToSingle(pdoItem.PdoSize));

                    if (Convert.ToSingle(pdoItem.PdoSize) * 10 % 10 != 0)
                    {
                        tmpSize = Convert.ToUInt32(Convert.ToSingle(pdoItem.PdoSize) * 10) / 10 + 1;
                    }

                    tmpType = pdoItem.PdoType;

                    object value = 0;

                    // The entry is read again rather than reformatted. On a non-zero result
                    // PdoValue keeps its old text and no error is shown.
                    if (EthercatTool.SdoContentRW.GetSDOValue((ushort)tmpIndex, (ushort)tmpSubIndex,
                            tmpSize, tmpType.ToString(), ref value) == 0)
                    {
                        pdoItem.PdoValue = EthercatTool.SdoContentRW.ConvertToPdoValue(value, tmpType, pdoItem.PdoDisMode);
                    }

                    treeViewAdv1.Refresh();
                }
            }

        }

        /// <summary>
        /// Attaches the context menu only for a single right click on a level 3 entry in
        /// single-slave mode, and detaches it in every other case so other rows get no menu.
        /// </summary>
        private void treeViewAdv1_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (isSingleSlave)
            {
                if (e.Button == MouseButtons.Right && e.Clicks == 1)
                {
                    if (e.Node.Level == 3)
                    {
                        //update context menu
                        PdoConfigItem pdoItem = e.Node.Tag as PdoConfigItem;

                        treeViewAdv1.ContextMenuStrip = contextMenuStrip1;

                        foreach (ToolStripMenuItem strip in contextMenuStrip1.Items)
                        {
                            foreach (ToolStripMenuItem item in strip.DropDownItems)
                            {
                                // Pre-checks the item whose displayed Text equals the entry's
                                // stored mode, so the resource texts must read "Hex", "Dec" and
                                // "Both" for a match. The Click handler matches by Name instead.
                                item.Checked = (item.Text == pdoItem.PdoDisMode) ? true : false;
                            }
                        }
                    }
                    else
                    {
                        treeViewAdv1.ContextMenuStrip = null;
                    }
                }
                else
                {
                    treeViewAdv1.ContextMenuStrip = null;
                }
            }
            else
            {
                treeViewAdv1.ContextMenuStrip = null;
            }

        }

        /// <summary>
        /// Detaches the menu on every mouse-up that is not a single right click, and on every
        /// mouse-up in all-slaves mode.
        /// </summary>
        private void treeViewAdv1_MouseUp(object sender, MouseEventArgs e)
        {
            if (isSingleSlave)
            {
                if (e.Button != MouseButtons.Right || e.Clicks != 1)
                {
                    treeViewAdv1.ContextMenuStrip = null;
                }
            }
            else
            {
                treeViewAdv1.ContextMenuStrip = null;
            }
        }
    }

    #region Data Struct

    /// <summary>
    /// Common base for the tree node payloads. Index, subindex and value start as empty strings,
    /// while the name stays null until a subclass constructor sets it.
    /// </summary>
    internal abstract class PdoItem
    {
        private string m_PdoIndex = "";
        private string m_PdoSubIndex = "";
        private string m_Name;
        private string m_PdoValue = "";
        private PdoItem _pdoParent;

        public string PdoIndex
        {
            get { return m_PdoIndex; }
            set { m_PdoIndex = value; }
        }
        public string PdoSubIndex
        {
            get { return m_PdoSubIndex; }
            set { m_PdoSubIndex = value; }
        }
        public string PdoName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string PdoValue
        {
            get
            {
                return m_PdoValue;
            }
            set
            {
                m_PdoValue = value;
            }
        }

        public PdoItem PdoParent
        {
            get
            {
                return _pdoParent;
            }
            set
            {
                _pdoParent = value;
            }
        }

        /// <summary>
        /// The node's name is its text form, so this returns null until PdoName is set.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }

    /// <summary>
    /// Ring 0 is named "Motion Ring"; any other ring number, for example 1, is named "Fast IO
    /// Ring".
    /// </summary>
    internal class PdoMasterItem : PdoItem
    {
        public UInt16 RingNo { get; set; }

        public PdoMasterItem(UInt16 ringNo)
        {
            RingNo = ringNo;

            if (ringNo == 0)
            {
                PdoName = "Motion Ring";
            }
            else
            {
                PdoName = "Fast IO Ring";
            }
        }
    }

    /// <summary>
    /// Slave node whose device, id and ring are what UpdateTreeViewData passes to
    /// SdoContentRW.InitialDevice.
    /// </summary>
    internal class PdoSlaveItem : PdoItem
    {
        public MotionDevice SlaveDevice { get; set; }
        public UInt16 SlaveId { get; set; }
        public UInt16 RingNo { get; set; }

        public PdoSlaveItem(string name, MotionDevice slaveDevice, UInt16 slaveId, UInt16 ringNo)
        {
            PdoName = name;
            SlaveDevice = slaveDevice;
            SlaveId = slaveId;
            RingNo = ringNo;
        }
    }

    /// <summary>
    /// PDO assignment node whose parent is the slave item it belongs to.
    /// </summary>
    internal class PdoAssignItem : PdoItem
    {
        public PdoAssignItem(string name, PdoSlaveItem parent)
        {
            PdoName = name;
            PdoParent = parent;
        }
    }

    /// <summary>
    /// One PDO entry row. Index and subindex are hex strings, and size is a decimal string that may
    /// be fractional. The display mode starts as "Dec", matching the Dec menu item that is checked
    /// by default.
    /// </summary>
    internal class PdoConfigItem : PdoItem
    {
        EthercatTool.EsiType m_PdoType = EthercatTool.EsiType.OTHER;
        string m_PdoDisMode = "Dec";

        public EthercatTool.EsiType PdoType
        {
            get { return m_PdoType; }
            set { m_PdoType = value; }
        }

        public string PdoSize
        {
            get;
            set;
        }

        public string PdoDisMode
        {
            get { return m_PdoDisMode; }
            set { m_PdoDisMode = value; }
        }

        public PdoConfigItem(string name, string index, string subIndex, EthercatTool.EsiType type, string size, string value, PdoAssignItem parent)
        {
            PdoName = name;
            PdoIndex = index;
            PdoSubIndex = subIndex;
            PdoType = type;
            PdoSize = size;
            PdoValue = value;
            PdoParent = parent;
        }
    }
    #endregion Data Struct
}
