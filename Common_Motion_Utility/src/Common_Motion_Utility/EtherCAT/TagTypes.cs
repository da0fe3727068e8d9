/*
 * Tags behind the nodes of an EtherCAT card tree: card, master ring, slave, axis and slave module.
 * When its node is selected, each tag rebuilds the FormOperate tab pages for that kind of node.
 * ECATCardTag.CreateSubTreeNode scans the rings into its DeviceInfo, then hands the card's
 * TreeNode to DeviceTreeCreator, which reads the masters back through the node's Tag and builds
 * the nodes beneath it. Slaves are nested by analysing their port descriptors through SlaveNode,
 * and axis indices are handed out in the order nodes are created. Most choices read shared
 * GlobalVar state such as DeviceType, the selected motion and DAQ devices and the axis count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Advantech.EtherCAT;
using Advantech.Motion;
using System.Windows.Forms;
using Common_Motion_Utility;

namespace Common_Motion_Utility.EtherCAT
{
    /// <summary>
    /// Root tag for a card node; the top byte of the device number picks the DeviceInfo name, and
    /// the static mapping table file is shared by every card tag.
    /// </summary>
    public class ECATCardTag : IECATNodeTag, IDeviceNodeTag
    {
        private uint deviceNum;
        private DeviceInfo device;        

        /// <summary>
        /// Only bits 24 to 31 of deviceNum are compared, so 0x63000001 and 0x63000000 both give
        /// "PCIE1203"; when the top byte matches none of the listed values, device is left null.
        /// </summary>
        public ECATCardTag(uint deviceNum)
        {
            this.deviceNum = deviceNum;

            if ((deviceNum &0xff000000) == 0x62000000)
            { 
                device = new DeviceInfo("PCI1203"); 
            }
            else if ((deviceNum &0xff000000) == 0x63000000)
            { 
                device = new DeviceInfo("PCIE1203"); 
            }
            else if ((deviceNum &0xff000000) == 0x64000000)
            {
                device = new DeviceInfo("PCIE1203E");
            }
            else if ((deviceNum &0xff000000) == 0x65000000)
            {
                device = new DeviceInfo("PCIE1203V");
            }
            else if ((deviceNum &0xff000000) == 0x66000000)
            {
                device = new DeviceInfo("PCIE1203L");
            }
            else if ((deviceNum &0xff000000) == 0x67000000)
            {
                device = new DeviceInfo("PCI1203L");
            }
            else if ((deviceNum &0xff000000) == 0x68000000)
            {
                device = new DeviceInfo("AMAX357");
            }
            else if ((deviceNum &0xff000000) == 0x6a000000)
            {
                device = new DeviceInfo("PCM26R1EC");
            }
            else if ((deviceNum & 0xff000000) == 0x6b000000)
            {
                device = new DeviceInfo("PCM26R1EC_E");
            }
            else if ((deviceNum & 0xff000000) == 0x6c000000)
            {
                device = new DeviceInfo("PCM26R1EC_V");
            }
            else if ((deviceNum & 0xff000000) == 0x6d000000)
            {
                device = new DeviceInfo("PCM26R1EC_L");
            }
            else if ((deviceNum & 0xff000000) == 0x6e000000)
            {
                device = new DeviceInfo("PCI1203T");
            }
            else if ((deviceNum & 0xff000000) == 0x6f000000)
            {
                device = new DeviceInfo("PCIE1203T");
            }
            else if ((deviceNum & 0xff000000) == 0x70000000)
            {
                device = new DeviceInfo("PCIE1203LMC");
            }
            return ;
        }

        public void CreateSubTreeNode(TreeNode node)
        {
            Logger.WriteConsoleLog("Load ESI file");
            // The ESI list is rebuilt from the ESI folder on every scan and paired with the
            // currently selected motion device.
            EtherCATScanner scanner = new EtherCATScanner(ESIList.CreateByFolder(GlobalVar.Consts.ESIFolderPath), GlobalVar.SelectedMotionDevice);
            // Masters are cleared first so a rescan replaces the rings instead of appending to
            // them; the Masters[0] and Masters[1] indexing below relies on AddMaster keeping the
            // order of addition.
            device.ClearMasters();

            Logger.WriteConsoleLog("Scan ethercat network");
            
            // PCM26R1EC and AMAX357 boards get one ring with the motion cycle time; every other
            // type gets ring 0 with the motion cycle time and ring 1 with the IO cycle time.
            if (GlobalVar.DeviceType == "PCM26R1EC" || GlobalVar.DeviceType == "AMAX357")
            {
                device.AddMaster(scanner.ScanMaster(0, "EtherCAT Ring", device));
                device.Masters[0].CycleTime = GlobalVar.SelectedMotionDevice.MasCycleTime;
                device.Masters[0].Description = "Support EtherCAT SubDevice.";
            }
            else
            {
                device.AddMaster(scanner.ScanMaster((byte)0, "Motion Ring", device));
                device.AddMaster(scanner.ScanMaster((byte)1, "Fast IO Ring", device));
                device.Masters[0].CycleTime = GlobalVar.SelectedMotionDevice.MasCycleTime;
                device.Masters[0].Description = "Support EtherCAT motor drive and IO SubDevice.";
                device.Masters[1].CycleTime = GlobalVar.SelectedMotionDevice.IoCycleTime;
                device.Masters[1].Description = "Support only IO SubDevice.";
            }
            
            // The creator does not receive device directly; it reads the masters through node.Tag,
            // so node must carry this tag for the freshly scanned masters to appear.
            DeviceTreeCreator creator = new DeviceTreeCreator(deviceNum);

            Logger.WriteConsoleLog("Create SubDevice tree");
            creator.BuildDeviceTree(node);
            node.Expand();

            // Only direct children that have nodes of their own are expanded, so rings with slaves
            // open one more level while deeper levels stay collapsed.
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Nodes.Count > 0)
                    n.Expand();
            }

            return;
        }

        /// <summary>
        /// mapFile is static, so SetDevice rebinds the one table shared by all card tags to the
        /// current DAQ device and this card's DeviceInfo. LoadCard is skipped when
        /// GlobalVar.IDConflict is set, and OpPages.Initialize runs even when no DAQ device is
        /// selected.
        /// </summary>
        public void ChangeDeviceInit()
        {
            GlobalVar.HomeMode = 101;

            if (GlobalVar.SelectedDAQDevice != null)
            {
                Logger.WriteConsoleLog("Load mapping table");
                mapFile.SetDevice(GlobalVar.SelectedDAQDevice, device);

                if (GlobalVar.IDConflict == false)
                {
                    mapFile.LoadCard();
                }

                Logger.WriteConsoleLog("Load mapping table finished");
            }
            OpPages.Initialize(mapFile);
        }

        public void NodeSelected(FormOperate form)
        {
            // Layout is suspended while every tab is removed and re-added and resumed at the end,
            // so each selection rebuilds the tab set from scratch.
            form.SuspendLayout();
            form.RemoveAllTabPage();

            // Single and multi axis pages appear whenever the card reports at least one axis.
            if (GlobalVar.deviceAxisCount > 0)
            {
                form.AddSingleAxisPage();
                form.AddMultiAxisPage();

                // The sync motion page needs any of bits 16, 17 or 18 of IPOTypeMap set and at
                // least two axes; for example, 0x00020000 has bit 17 set, so with two axes the
                // page is added.
                uint IPOTypeMap = GlobalVar.SelectedMotionDevice.IPOTypeMap;
                if (((IPOTypeMap >> 16) & 0x1) == 1 || ((IPOTypeMap >> 17) & 0x1) == 1 || ((IPOTypeMap >> 18) & 0x1) == 1)
                {
                    if (GlobalVar.deviceAxisCount > 1)
                        form.AddSyncMotionPage();
                }
            }

            // Local pages are chosen by type name: PCI1203, PCI1203L and PCI1203T share one page,
            // PCIE1203 and PCIE1203T another, and other types such as PCIE1203L get none.
            if (GlobalVar.DeviceType == "PCI1203" || GlobalVar.DeviceType == "PCI1203L" || GlobalVar.DeviceType == "PCI1203T")
            {
                OpPages.AddPCI1203localPage(form);
            }
            else if (GlobalVar.DeviceType == "PCIE1203" || GlobalVar.DeviceType == "PCIE1203T")
            {
                OpPages.AddPCIE1203localPage(form);
            }

            // Each DAQ page is added only if its channel count is positive; the AI page is decided
            // by the differential channel count.
            if (GlobalVar.SelectedDAQDevice != null)
            {
                if (GlobalVar.SelectedDAQDevice.FtDoMaxChan > 0)
                    OpPages.AddMainDOPage(form);
                if (GlobalVar.SelectedDAQDevice.FtDiMaxChan > 0)
                    OpPages.AddMainDIPage(form);
                if (GlobalVar.SelectedDAQDevice.FtAoMaxChan > 0)
                    OpPages.AddMainAOPage(form);
                if (GlobalVar.SelectedDAQDevice.FtAiMaxDiffChan > 0)
                    OpPages.AddMainAIPage(form);
                // The mapping page appears if any of the four channel counts is non-zero,
                // whichever individual pages were added above.
                if (GlobalVar.SelectedDAQDevice.FtDoMaxChan != 0 || GlobalVar.SelectedDAQDevice.FtDiMaxChan != 0
                    || GlobalVar.SelectedDAQDevice.FtAoMaxChan != 0 || GlobalVar.SelectedDAQDevice.FtAiMaxDiffChan != 0)
                    OpPages.AddMainMapPage(form);
            }

            // The L variants never get the GM page, and neither does a card with no axes.
            if (GlobalVar.DeviceType != "PCI1203L" && GlobalVar.DeviceType != "PCIE1203L"  && GlobalVar.deviceAxisCount > 0)
            {
                form.AddGmPage();
            }

            // The device info page is added for every card and always comes last.
            OpPages.AddDevInfoPage(form);

            form.ResumeLayout();
        }

        public uint DeviceNum
        {
            get { return deviceNum; }
        }

        public IECATInfo DeviceInfo
        {
            get { return device; }
        }
     
        public DeviceInfo Device { get { return device; } }

        public MapTableFile MappingFile { get { return mapFile;} }
        /// <summary>
        /// Static field shared by all ECATCardTag instances, so MappingFile returns the same object
        /// whichever card tag is read.
        /// </summary>
        private static MapTableFile mapFile = new MapTableFile();
    }

    /// <summary>
    /// Tag for one scanned ring; DeviceTreeCreator assigns MasterInfo through the property after
    /// construction, so it is null until then.
    /// </summary>
    public class MasterTag : IECATNodeTag, IDeviceNodeTag
    {
        private uint deviceNum;
        private ECATCardTag cardTag;
        private MasterInfo masterInfo;

        public MasterTag(uint deviceNum, ECATCardTag cardTag)
        {
            this.deviceNum = deviceNum;
            this.cardTag = cardTag;
        }

        public void CreateSubTreeNode(TreeNode node)
        {
        }

        public void ChangeDeviceInit()
        {
        }

        /// <summary>
        /// Info and online pages are added for every ring; MasterInfo must already be set because
        /// RingIndex is read.
        /// </summary>
        public void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();

            OpPages.AddMasterInfoPage(form);
            OpPages.AddMasterOnlinePage(form);
            //Identify whether motion ring
            if (MasterInfo.RingIndex == 0 && GlobalVar.GetDeviceAxisCount() != 0)
            {
                // Ring index 0 is the ring scanned as "Motion Ring" or "EtherCAT Ring", and its
                // config page also needs at least one axis.
                OpPages.AddMotionRingConfigPage(form);
            }
            form.ResumeLayout();
        }

        public uint DeviceNum
        {
            get { return deviceNum; }
        }

        public IECATInfo DeviceInfo
        {
            get { return masterInfo; }
        }

        public MasterInfo MasterInfo { get { return masterInfo; } set { masterInfo = value; } }
        protected ECATCardTag CardTag { get { return cardTag; } }
    }

    /// <summary>
    /// Tag for a slave node and base of AxisTag and AMAX32x5Tag; slaveInfo is set after
    /// construction and NodeSelected reads it without a null check.
    /// </summary>
    public class SlaveTag : IECATNodeTag, IDeviceNodeTag
    {
        protected uint deviceNum;
        protected ECATCardTag cardTag;
        protected SlaveInfo slaveInfo;

        public SlaveTag(uint deviceNum, ECATCardTag cardTag)
        {
            this.deviceNum = deviceNum;
            this.cardTag = cardTag;
        }

        public virtual void CreateSubTreeNode(TreeNode node)
        {
        }

        public virtual void ChangeDeviceInit()
        {
        }

        public virtual void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();

            // Advantech slaves get the ADAM style DO page; any other vendor gets the generic
            // output page.
            if (slaveInfo.Count[EntryType.DO] > 0)
            {
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveAdamDOPage(form);
                }
                else
                {
                    OpPages.AddSlaveOutputPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.DI] > 0)
            {

                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    // An Advantech slave with up to four digital inputs uses the ADAM DI page;
                    // with five or more it gets the generic input page.
                    if (slaveInfo.Count[EntryType.DI] > 4)
                    {
                        OpPages.AddSlaveInputPage(form);
                    }
                    else
                    {
                        OpPages.AddSlaveAdamDIPage(form);
                    }
                }
                else
                {
                    OpPages.AddSlaveInputPage(form);
                }
            }
            // Analog pages are only added for Advantech slaves; other vendors with AO or AI
            // entries get no analog page, only the mapping page below.
            if (slaveInfo.Count[EntryType.AO] > 0)
            {
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveGeneralAOPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.AI] > 0)
            {                
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveGeneralAIPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.DI] > 0 || slaveInfo.Count[EntryType.DO] > 0
                || slaveInfo.Count[EntryType.AO] > 0 || slaveInfo.Count[EntryType.AI] > 0)
            {
                OpPages.AddSlaveMapPage(form);
            }

            // The product code check wins over the name check, so at most one model-specific page
            // is added, placed before the info page.
            if (SlaveInfo.ProductCode == 217216 || SlaveInfo.ProductCode == 217217)
            {
                OpPages.AddSlave5080_81Page(form);
            }
            else if (SlaveInfo.SlaveName.StartsWith("AMAX-4270"))
            {
                OpPages.AddSlave4270Page(form);
            }
            OpPages.AddSlaveInfoPage(form);

            // The ESI file is loaded after all pages exist, and LoadSlaveConfigView fills the
            // config view for this slave from it.
            EthercatEsiTool.LoadEsiFile(slaveInfo);
            EthercatEsiTool.LoadSlaveConfigView(form);

            form.ResumeLayout();
        }

        public uint DeviceNum
        {
            get { return deviceNum; }
        }

        public IECATInfo DeviceInfo
        {
            get { return slaveInfo; }
        }

        public SlaveInfo SlaveInfo { get { return slaveInfo; } set { slaveInfo = value; } }
        protected ECATCardTag CardTag { get { return cardTag; } }
    }

    /// <summary>
    /// Tag for a multi-motor slave accepted by Constants.IsAmax32x5; axisBaseId is the axis counter
    /// when the slave node was created, so its motors use indices axisBaseId to axisBaseId +
    /// axisCount - 1.
    /// </summary>
    public class AMAX32x5Tag : SlaveTag
    {
        private uint axisBaseId;
        private uint axisCount;

        public AMAX32x5Tag(uint deviceNum, uint axisIndexBase, uint axisCount, ECATCardTag cardTag)
            : base(deviceNum, cardTag)
        {
            axisBaseId = axisIndexBase;
            this.axisCount = axisCount;
        }

        /// <summary>
        /// Unlike the base slave set, the multi-compare page comes first, an Advantech slave always
        /// gets the ADAM DI page whatever its DI count, and no AO, AI or model-specific pages are
        /// added.
        /// </summary>
        public override void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();

            OpPages.AddAmaxMultiCmpPage(form);

            if (slaveInfo.Count[EntryType.DO] > 0)
            {
                if(Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveAdamDOPage(form);
                }
                else
                {
                    OpPages.AddSlaveOutputPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.DI] > 0)
            {
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveAdamDIPage(form);
                }
                else
                {
                    OpPages.AddSlaveInputPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.DI] > 0 || slaveInfo.Count[EntryType.DO] > 0 || slaveInfo.Count[EntryType.AO] > 0 || slaveInfo.Count[EntryType.AI] > 0)
            {
                OpPages.AddSlaveMapPage(form);
            }            
            
            OpPages.AddSlaveInfoPage(form);

            EthercatEsiTool.LoadEsiFile(slaveInfo);
            EthercatEsiTool.LoadSlaveConfigView(form);

            form.ResumeLayout();
        }

        public uint AxisBaseId { get { return axisBaseId; } }
        public uint AxisCount { get { return axisCount; } }
    }

    /// <summary>
    /// Tag for one axis, either a single-motor slave node or one of the Ax child nodes under a
    /// multi-motor slave; axisIndex indexes GlobalVar.myAxis.
    /// </summary>
    public class AxisTag : SlaveTag
    {
        private uint axisIndex;

        public AxisTag(uint axisIndex, uint deviceNum, ECATCardTag cardTag)
            : base(deviceNum, cardTag)
        {
            this.axisIndex = axisIndex;
        }

        public override void CreateSubTreeNode(TreeNode node)
        {
            return;
        }

        /// <summary>
        /// HomeMode is set before the base call, which does nothing in SlaveTag.
        /// </summary>
        public override void ChangeDeviceInit()
        {
            GlobalVar.HomeMode = 101;
            base.ChangeDeviceInit();
        }

        /// <summary>
        /// Axis nodes of a multi-motor slave share that slave's SlaveInfo, so the MotorCount &lt;=
        /// 1 checks keep IO, mapping, info and ESI pages off them and leave those to the parent
        /// slave node.
        /// </summary>
        public override void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();
            form.AddSingleAxisPage((int)axisIndex);
            if (slaveInfo.Count[EntryType.DO] > 0
                && slaveInfo.MotorCount <= 1)
            {
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveAdamDOPage(form);
                }
                else
                {
                    OpPages.AddSlaveOutputPage(form);
                }
            }
            if (slaveInfo.Count[EntryType.DI] > 0
                && slaveInfo.MotorCount <= 1)
            {
                if (Constants.IsAdvantechSlave(slaveInfo))
                {
                    OpPages.AddSlaveAdamDIPage(form);
                }
                else
                {
                    OpPages.AddSlaveInputPage(form);
                }
            }

            OpPages.AddAxisMotionIOPage(form);
            // The loop adds the mapping page once if any entry type has a positive count, stopping
            // at the first hit.
            foreach (int cnt in slaveInfo.Count)
            {
                if (cnt > 0 && slaveInfo.MotorCount <= 1)
                {
                    OpPages.AddSlaveMapPage(form);
                    break;
                }
            }

            if (slaveInfo.MotorCount <= 1)
            {
                OpPages.AddSlaveInfoPage(form);
                EthercatEsiTool.LoadEsiFile(slaveInfo);
                EthercatEsiTool.LoadSlaveConfigView(form);
            }

            form.ResumeLayout();
        }

        /// <summary>
        /// Reads GlobalVar.myAxis on every access, so axisIndex must lie within that array for the
        /// selected device.
        /// </summary>
        public Advantech.MotionComponent.Axis Axis { get { return GlobalVar.myAxis[(int)axisIndex]; } }
    }

    /// <summary>
    /// Tag for a module inside a slave; CreateModuleNode assigns moduleInfo after construction.
    /// </summary>
    public class ModuleTag : IECATNodeTag, IDeviceNodeTag
    {
        private uint deviceNum;
        private ModuleInfo moduleInfo;
        private ECATCardTag cardTag;

        public ModuleTag(uint deviceNum, ECATCardTag cardTag)
        {
            this.deviceNum = deviceNum;
            this.cardTag = cardTag;
        }

        public virtual void CreateSubTreeNode(TreeNode node)
        {
        }

        public virtual void ChangeDeviceInit()
        {
        }

        /// <summary>
        /// DO and DI always use the ADAM pages here, AO and AI pages are limited to modules
        /// Constants.IsAdam5000ECAT accepts, and the mapping page follows if any count is positive.
        /// </summary>
        public virtual void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();
            
            if( moduleInfo.Count[EntryType.DO] > 0)
            {
                OpPages.AddSlaveAdamDOPage(form);
            }
            if (moduleInfo.Count[EntryType.DI] > 0)
            {
                OpPages.AddSlaveAdamDIPage(form);
            }
            if (moduleInfo.Count[EntryType.AO] > 0)
            {
                if (Constants.IsAdam5000ECAT(moduleInfo))
                    OpPages.AddAdamAOPage(form);
            }
            if (moduleInfo.Count[EntryType.AI] > 0)
            {
                if (Constants.IsAdam5000ECAT(moduleInfo))
                    OpPages.AddAdamAIPage(form);
            }
            if (moduleInfo.Count[EntryType.DI] > 0 || moduleInfo.Count[EntryType.DO] > 0
                || moduleInfo.Count[EntryType.AO] > 0 || moduleInfo.Count[EntryType.AI] > 0)
            {
                OpPages.AddSlaveMapPage(form);
            }

            form.ResumeLayout();
        }

        public uint DeviceNum
        {
            get { return deviceNum; }
        }

        public IECATInfo DeviceInfo
        {
            get { return moduleInfo; }
        }

        public ModuleInfo ModuleInfo { get { return moduleInfo; } set { moduleInfo = value; } }
    }

    /// <summary>
    /// Module tag chosen when the module Ident equals ADAM5082; selecting it shows only its own
    /// page and the mapping page, whatever the entry counts.
    /// </summary>
    public class ADAM5082Tag : ModuleTag
    {
        public ADAM5082Tag(uint deviceNum, ECATCardTag cardTag)
            :base(deviceNum, cardTag)
        {
        }

        public override void NodeSelected(FormOperate form)
        {
            form.SuspendLayout();
            form.RemoveAllTabPage();

            OpPages.AddAdam5082Page(form);
            OpPages.AddSlaveMapPage(form);

            form.ResumeLayout();
        }
    }

    /// <summary>
    /// Builds master, slave, module and axis nodes under a card node. masterNode holds the ring
    /// being built and is the search root for parent lookups, axisCount numbers axes across all
    /// rings in creation order, and slaveImages caches the image index of each slave logo already
    /// added to imgList.
    /// </summary>
    public class DeviceTreeCreator
    {
        private TreeNode masterNode;
        private uint deviceNum;
        private uint axisCount;
        private ECATCardTag rootTag;
        private Dictionary<SlaveInfo, int> slaveImages;
        private ImageList imgList;

        /// <summary>
        /// Indices into the tree view's image list; CreateMasterNode uses index 5 directly.
        /// </summary>
        private static int ImgEcatIndex = 8;
        private static int ImgMotorIndex = 10;
        private static int ImgAdamIndex = 12;
        private static int ImagAdamModIndex = 14;

        public DeviceTreeCreator(uint deviceNum)
        {
            this.deviceNum = deviceNum;
        }
        /// <summary>
        /// Returns false only if reading the root tag throws; otherwise it clears and rebuilds the
        /// node and returns true. Per-build state is reset here, so axis numbering restarts at 0 on
        /// every rebuild.
        /// </summary>
        public bool BuildDeviceTree(TreeNode rootNode)
        {
            try
            {
                rootTag = rootNode.Tag as ECATCardTag;
            }
            catch
            {
                return false;
            }
            rootNode.Nodes.Clear();
            // The view's current images are copied into a fresh ImageList that becomes the view's
            // list, so logos appended by AddSlaveIcon land after the existing indices the Img
            // constants point at.
            this.imgList = new ImageList();

            foreach (System.Drawing.Image image in rootNode.TreeView.ImageList.Images)
            {
                this.imgList.Images.Add(image);
            }
            rootNode.TreeView.ImageList = imgList;
            
            slaveImages = new Dictionary<SlaveInfo,int>();
            axisCount = 0;

            // Masters are built in list order, so ring 0 appears above ring 1 under the card node.
            if(GlobalVar.DeviceType.StartsWith("PCM26R1EC") || GlobalVar.DeviceType.StartsWith("AMAX357"))
            {
                foreach (MasterInfo master in rootTag.Device.Masters)
                {
                    BuildMasterTree(rootNode, master);
                }
            }
            else
            {
                foreach (MasterInfo master in rootTag.Device.Masters)
                {
                    BuildMasterTree(rootNode, master);
                }
            }
            return true;
        }

        private void BuildMasterTree(TreeNode deviceNode, MasterInfo master)
        {
            // masterNode is replaced per ring before its slaves are built, so FindNode and
            // LookingForParentNode only search the ring being built.
            masterNode = CreateMasterNode(master);
            deviceNode.Nodes.Add(masterNode);
            BuildSlaveTree(masterNode, master);
        }

        private void BuildSlaveTree(TreeNode masterNode, MasterInfo master)
        {
            // A ring with no slaves keeps an empty master node.
            if (master.Slaves.Count < 1)
                return;

            //Get all SubDevice information and analysis SubDevice connection region to build SubDeviceNode tree
            SlaveNode.slaveInfos = master.Slaves.OrderBy(m => m.Position).ToList();
            // Slaves are sorted by Position into the shared static list; the first one becomes the
            // root analysis node, entered from the Right, and the node count starts at 1 for it.
            SlaveNode currNode = new SlaveNode() { Slave = SlaveNode.slaveInfos[0], DirectionFrom = ConnectorDire.Right };
            SlaveNode.SlaveNodeCount = 1;

            //--get SubDevice node tree
            SlaveNode.InitialSlaveNodeTree(currNode);
            // A mismatch between analysed and scanned counts only warns; the UI tree is still
            // built from whatever the SlaveNode analysis produced.
            if(SlaveNode.SlaveNodeCount != master.Slaves.Count)
            {
                MessageBox.Show(string.Format("The analysis SubDeviceNode count[{0}] is unequal with scan SubDevices count[{1}],",
                    SlaveNode.SlaveNodeCount, master.Slaves.Count) + "Plead check the connection with SubDevice InOut or internet.",
                    "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //--build UI node tree
            BuildSlaveNodeTree(masterNode, currNode);
        }

        /// <summary>
        /// Bottom children are added beside this slave under the same parent. Left or Right
        /// children nest under this slave unless its ports 2 and 3 both have descriptor 0 or 1, in
        /// which case LookingForParentNode picks an ancestor. An exception stops only this branch;
        /// nodes already added stay.
        /// </summary>
        private void BuildSlaveNodeTree(TreeNode parentNode, SlaveNode slaveNode)
        {
            try
            {
                TreeNode nextParentNode = CreateSlaveNode(slaveNode.Slave);
                parentNode.Nodes.Add(nextParentNode);

                if (slaveNode.HasChildNodes)
                {
                    foreach (SlaveNode childNode in slaveNode.ChildrenNode)
                    {
                        switch (childNode.DirectionFrom)
                        {
                            case ConnectorDire.Bottom:
                                BuildSlaveNodeTree(parentNode, childNode);
                                break;
                            case ConnectorDire.Left:
                            case ConnectorDire.Right:
                                if ((slaveNode.Slave.Ports[2].Descriptor == 0 || slaveNode.Slave.Ports[2].Descriptor == 1) //Port, back to master
                                    && (slaveNode.Slave.Ports[3].Descriptor == 0 || slaveNode.Slave.Ports[3].Descriptor == 1))
                                {
                                    BuildSlaveNodeTree(LookingForParentNode(slaveNode), childNode);
                                }
                                else
                                {
                                    BuildSlaveNodeTree(nextParentNode, childNode);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Finds where a child of currNode should hang by walking up the analysed SlaveNode chain.
        /// A slave whose port 2 descriptor is not 0 or 1 while port 3 is 0 or 1 returns its own
        /// tree node.
        /// </summary>
        private TreeNode LookingForParentNode(SlaveNode currNode)
        {
            TreeNode ret = null;

            if (currNode.Slave.Ports[2].Descriptor != 0 && currNode.Slave.Ports[2].Descriptor != 1 //Port, back to master
                && (currNode.Slave.Ports[3].Descriptor == 0 || currNode.Slave.Ports[3].Descriptor == 1))
            {
                ret = FindNode(currNode.Slave, masterNode);
                return ret;
            }
            // With no parent the master node is returned; a Bottom entry also returns the master
            // unless the parent was entered from Right and has its own parent, in which case the
            // search moves to the grandparent.
            if (currNode.ParentNode != null)    //is the same axis, for example AR-E5240
            {
                switch (currNode.DirectionFrom)
                {
                    case ConnectorDire.Bottom:
                        if (currNode.ParentNode.ParentNode != null && currNode.ParentNode.DirectionFrom == ConnectorDire.Right) //eg AR4-E4Q1-5D
                        {
                            ret = LookingForParentNode(currNode.ParentNode.ParentNode);
                        }
                        else
                        {
                            ret = masterNode;
                            return ret;
                        }
                        break;
                    default:
                        // For Left or Right entries the search climbs while the parent's ports 2
                        // and 3 are both 0 or 1; otherwise the parent's own tree node is the
                        // answer.
                        if ((currNode.ParentNode.Slave.Ports[2].Descriptor == 0 || currNode.ParentNode.Slave.Ports[2].Descriptor == 1) //Port, back to master
                                    && (currNode.ParentNode.Slave.Ports[3].Descriptor == 0 || currNode.ParentNode.Slave.Ports[3].Descriptor == 1))
                        {
                            ret = LookingForParentNode(currNode.ParentNode);
                        }
                        else
                        {
                            ret = FindNode(currNode.ParentNode.Slave, masterNode);
                            return ret;
                        }
                        break;
                }
            }
            else
            {
                ret = masterNode;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Depth-first search below node for the first TreeNode whose SlaveTag holds the given
        /// SlaveInfo, compared with ==; master and module nodes fail the as cast and are skipped.
        /// On a miss the result is not null: a childless node returns itself, so the search yields
        /// the last node on the last-child chain.
        /// </summary>
        private TreeNode FindNode(SlaveInfo slave, TreeNode node)
        {
            TreeNode ret = node;

            foreach(TreeNode n in node.Nodes)
            {
                SlaveTag slaveTag = n.Tag as SlaveTag;
                if (slaveTag != null && slaveTag.SlaveInfo == slave)
                {
                    ret = n;
                    return ret;
                }

                // A match found deep in a subtree is returned at once; otherwise ret keeps the
                // last recursive result.
                ret = FindNode(slave, n);
                SlaveTag foundTag = ret.Tag as SlaveTag;
                if (foundTag != null && foundTag.SlaveInfo == slave)
                    return ret;
            }

            return ret;
        }

        private TreeNode CreateMasterNode(MasterInfo masterInfo)
        {
            // The node is labelled with the ring name given at scan time, and its tag is attached
            // before MasterInfo is set.
            TreeNode ret = new TreeNode(masterInfo.Name);
            MasterTag tag = new MasterTag(this.deviceNum, rootTag);
            ret.ImageIndex = ret.SelectedImageIndex = 5;
            ret.Tag = tag;
            tag.MasterInfo = masterInfo;
            return ret;
        }

        private TreeNode CreateSlaveNode(SlaveInfo slaveInfo)
        {
            // The label is the slave ID in at least three upper-case hex digits, a tab and the
            // name; SlaveID 26 gives "0x01A" before the tab.
            TreeNode ret = new TreeNode("0x" + slaveInfo.SlaveID.ToString("X3") + "\t: " + slaveInfo.SlaveName);
            SlaveTag tag;
            // A single-motor slave takes the next axis index itself; with three axes already
            // numbered its AxisTag gets index 3 and the counter becomes 4.
            if (slaveInfo.MotorCount == 1)
            {
                tag = new AxisTag(axisCount, deviceNum, rootTag);
                axisCount++;
                
                if (slaveInfo.DeviceLogo != null)
                {
                    AddSlaveIcon(ret, slaveInfo);                    
                }
                else
                {
                    ret.ImageIndex = ImgMotorIndex;
                    ret.SelectedImageIndex = ImgMotorIndex;
                }
            }
            else if (slaveInfo.MotorCount > 1)
            {
                // A multi-motor slave consumes no index here; an AMAX32x5 tag records the current
                // counter as its base, and BuildMultipleAxisNode below assigns the actual indices.
                if (Constants.IsAmax32x5(slaveInfo))
                {
                    tag = new AMAX32x5Tag(deviceNum, axisCount, slaveInfo.MotorCount, rootTag);
                }
                else
                {
                    tag = new SlaveTag(deviceNum, rootTag);
                }
                ret.ImageIndex = ImgEcatIndex;
                ret.SelectedImageIndex = ImgEcatIndex;
            }
            else
            {
                tag = new SlaveTag(deviceNum, rootTag);
                // A slave without motors uses its logo when non-empty, otherwise the ADAM image
                // for ADAM-5000 EtherCAT slaves or the generic EtherCAT image.
                if (slaveInfo.DeviceLogo != null && slaveInfo.DeviceLogo != "")
                {
                    AddSlaveIcon(ret, slaveInfo);
                }
                else
                {
                    if (Constants.IsAdam5000ECAT(slaveInfo)) //adam module
                    {
                        ret.ImageIndex = ImgAdamIndex;
                        ret.SelectedImageIndex = ImgAdamIndex;
                    }
                    else
                    {
                        ret.ImageIndex = ImgEcatIndex;
                        ret.SelectedImageIndex = ImgEcatIndex;
                    }
                }
            }
            ret.Tag = tag;
            tag.SlaveInfo = slaveInfo;

            
            // Module nodes are added before axis nodes, so under a slave the slot entries come
            // before the Ax entries.
            BuildModuleTree(ret, slaveInfo);

            if (slaveInfo.MotorCount > 1)
                BuildMultipleAxisNode(ret, slaveInfo);

            return ret;
        }

        private void BuildMultipleAxisNode(TreeNode slaveNode, SlaveInfo slave)
        {            
            // Each motor gets a child labelled Ax0, Ax1 and so on, all sharing the slave's
            // SlaveInfo; a two-motor slave reached when axisCount is 4 gets axes 4 and 5 and
            // leaves the counter at 6.
            for (uint i = 0; i < slave.MotorCount; i++)
            {
                TreeNode newNode = new TreeNode("Ax" + i.ToString() + "\t: " + slave.SlaveName);
                AxisTag tag = new AxisTag(axisCount, deviceNum, rootTag);
                axisCount++;
                newNode.ImageIndex = ImgMotorIndex;
                newNode.SelectedImageIndex = ImgMotorIndex;
                newNode.Tag = tag;
                tag.SlaveInfo = slave;
                slaveNode.Nodes.Add(newNode);
            }

        }

        private void AddSlaveIcon(TreeNode newNode, SlaveInfo slaveInfo)
        {
            // A new image's index equals the list count before it is added; with 16 images the
            // logo gets index 16, and later nodes for the same SlaveInfo reuse 16 without
            // converting the logo again.
            if (slaveImages.ContainsKey(slaveInfo))
            {
                newNode.ImageIndex = newNode.SelectedImageIndex = slaveImages[slaveInfo];
            }
            else
            {
                System.Drawing.Image img = IconTransfer.StringToBitmap(slaveInfo.DeviceLogo);
                slaveImages.Add(slaveInfo, this.imgList.Images.Count);
                this.imgList.Images.Add(img);
                newNode.ImageIndex = newNode.SelectedImageIndex = this.imgList.Images.Count - 1;
            }
        }

        private void BuildModuleTree(TreeNode slaveNode, SlaveInfo slave)
        {
            foreach (var module in slave.Modules)
            {
                slaveNode.Nodes.Add(CreateModuleNode(module));
            }
        }

        private TreeNode CreateModuleNode(ModuleInfo module)
        {
            // For an integer slot index the custom format "S0: " yields "S2: " for slot 2,
            // followed by the module type.
            TreeNode ret = new TreeNode(module.SlotIndex.ToString("S0: ") + module.ModuleType);
            ModuleTag tag;
            // ADAM-5082 modules get their own tag type; every other module gets the general
            // ModuleTag.
            if (module.Ident == Constants.AdamModuleIdent.ADAM5082)
            {
                tag = new ADAM5082Tag(this.deviceNum, rootTag);
            }
            else
            {
                tag = new ModuleTag(this.deviceNum, rootTag);
            }
            ret.Tag = tag;
            tag.ModuleInfo = module;
            
            if (Constants.IsAdam5000ECAT(module))
            {
                ret.ImageIndex = ImagAdamModIndex;
                ret.SelectedImageIndex = ImagAdamModIndex;
            }
            else
            {
                ret.ImageIndex = ImgEcatIndex;
                ret.SelectedImageIndex = ImgEcatIndex;
            }

            return ret;
        }

        /// <summary>
        /// Number of axis indices handed out during the last build, which is also the next free
        /// index.
        /// </summary>
        public uint AxisCount { get { return this.axisCount; } }
        
    }
}
