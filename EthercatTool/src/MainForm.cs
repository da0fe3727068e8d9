/*
 * Keeps an EtherCAT network configuration in the shared GlobalVar state and edits it through a
 * tree that has one master node with the slaves below it. An ENI file read at start or through
 * Load goes into AM3120Load. LoadEniSlaveInfo copies each slave into AM3120.Config.Slave and into
 * the parallel slaveDevice and SlaveDeviceEsiInfo arrays, and UpdateDeviceTree matches them
 * against the device cache and rebuilds the tree. Those three arrays and the tree's child nodes
 * stay aligned by index, with slvdDviceCount as the used length, so delete, drag and drop and
 * paste shift all three together. Selecting a node shows a master or slave form in the right
 * panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using EthercatTool.EtherCAT.ESI;
using EthercatTool.EtherCAT.ENI;
using ItemsChoiceType1 = EthercatTool.EtherCAT.ENI.ItemsChoiceType1;

namespace EthercatTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// These hold the master and slave forms now shown in the right panel. AfterSelect closes
        /// the held form before it makes another. Because they are static, every MainForm instance
        /// shares them.
        /// </summary>
        static FrmSlaveCig FrmSlaveCig;
        static FrmMasterCig FrmMasterCig;
        /// <summary>
        /// Holds the add or update dialog while it runs modally. Each menu click replaces the
        /// reference with a new dialog.
        /// </summary>
        static FrmAddSlaveDevice FrmAddSlaveDevice;
        static FrmDeviceRepository FrmDeviceRepository;
        /// <summary>
        /// DeviceTree_BeforeSelect clears this flag on its first call, so it cancels a selection
        /// exactly once.
        /// </summary>
        Boolean isfirst = true;
        /// <summary>
        /// DeviceTree_DragDrop reuses this point to turn the drop's screen coordinates into tree
        /// client coordinates.
        /// </summary>
        private Point Position = new Point(0, 0);
        /// <summary>
        /// Builds a default configuration in GlobalVar.AM3120 first, so AM3120 has a master, one
        /// cycle entry and empty slave slots even when no file is found. It then takes the slaves
        /// and master from eni.xml when that file loads.
        /// </summary>
        public MainForm()
        {
            // This must run before UpdateDeviceTree below, which removes and rebuilds DeviceTree's
            // nodes and assigns deviceImageList.
            InitializeComponent();
            GlobalVar.AM3120.Version = "1.0.0";
            GlobalVar.AM3120.Config = new EtherCATConfigConfig();
            GlobalVar.AM3120.Config.Master = new EtherCATConfigConfigMaster();
            GlobalVar.AM3120.Config.Master.Info = new EtherCATConfigConfigMasterInfo();
            GlobalVar.AM3120.Config.Master.Info.Name = "Fabrikam MotionNavi MDevice%0%0%0";
            // The master frame fields are fixed byte arrays: six bytes each for Destination and
            // Source, and two for EtherType.
            GlobalVar.AM3120.Config.Master.Info.Destination = new byte[] { 0x01, 0x01, 0x05, 0x01, 0x00, 0x00 };
            GlobalVar.AM3120.Config.Master.Info.Source = new byte[] { 0x00, 0x0c, 0x29, 0x0b, 0xc3, 0x7a };
            GlobalVar.AM3120.Config.Master.Info.EtherType = new byte[] { 0xa4, 0x88 };

            // Only one cyclic entry is created. CycleTimeSpecified is set so that CycleTime counts
            // as present under the Specified pattern these config classes follow.
            GlobalVar.AM3120.Config.Cyclic = new EtherCATConfigConfigCyclic[1];
            GlobalVar.AM3120.Config.Cyclic[0] = new EtherCATConfigConfigCyclic(); ;
            GlobalVar.AM3120.Config.Cyclic[0].CycleTime = (uint)1000;
            GlobalVar.AM3120.Config.Cyclic[0].CycleTimeSpecified = true;
            GlobalVar.AM3120.Config.Cyclic[0].Comment = "Fabrikam MotionNavi Series Cyclic";

            // The slave array has a fixed capacity of 100 slots. Slots from slvdDviceCount upward
            // are free: paste writes an appended slave into slot slvdDviceCount, and
            // ExchangeSlaveInfo uses that slot as its temporary.
            GlobalVar.AM3120.Config.Slave = new EtherCATConfigConfigSlave[100];
            // Paths are joined by plain concatenation here and below, so the value from
            // GetConfigDirectory is used with its own trailing separator.
            string configPath = GlobalVar.GetConfigDirectory() + "eni.xml";
            // A file that can't be read is left alone, so the tool starts with no slaves.
            EtherCATConfig defaultEni = File.Exists(configPath) ? EniUtilities.LoadEni(configPath) : null;
            if (defaultEni != null)
            {
                GlobalVar.AM3120Load = defaultEni;
                // The count is reset so that only LoadEniSlaveInfo sets it. If that method returns
                // early because the cache is missing, the tree is rebuilt with no slaves.
                GlobalVar.slvdDviceCount = 0;
                LoadEniSlaveInfo();
                UpdateDeviceTree();
            }
        }
        /// <summary>
        /// Sets each slave's esiExitFlag, index and SlaveDeviceEsiInfo from the device cache and
        /// the ESI files, then replaces the tree's root with a new one whose children follow
        /// slaveDevice order, so a child's Index equals its slot number. A slave stays flagged only
        /// when the cache holds a matching identity and its localfile also exists under
        /// Cache\EsiFiles.
        /// </summary>
        public void UpdateDeviceTree()
        {
            string eseinfpath = GlobalVar.GetConfigDirectory() + "Cache\\EthercatDeviceCache.xml";
            XmlDocument xmldoc = new XmlDocument();
            XmlNodeList XmlNodeList = null;
            Boolean m_esi;
            string m_id = "";
            string m_venderid = "";
            string m_version = "";
            // Without the cache file, m_esi stays false and every slave is drawn with the
            // missing-ESI icon.
            if (!File.Exists(eseinfpath))
            {
                m_esi = false;
            }
            else
            {
                xmldoc.Load(eseinfpath);
                m_esi = true;
                // The cache's root element is DeviceCacheDescription, the same element
                // LoadEniSlaveInfo creates for a new cache. Its children are the entries searched
                // below.
                XmlNode xn = xmldoc.SelectSingleNode("//DeviceCacheDescription");
                XmlNodeList = xn.ChildNodes;
            }

            for (int i = 0; i < GlobalVar.slvdDviceCount; i++)
            {
                // The flag is cleared first, so a flag left from an earlier call does not survive
                // when no cache entry matches now.
                GlobalVar.slaveDevice[i].esiExitFlag = false;
                if (m_esi)
                {
                    // Walks each entry, then its Device element, then DeviceIdentification, and
                    // keeps the text of the Id, VenderId and Version children in m_id, m_venderid
                    // and m_version.
                    foreach (XmlNode xn2 in XmlNodeList)
                    {
                        XmlElement xe = (XmlElement)xn2;
                        if (xn2.HasChildNodes)
                        {
                            foreach (XmlNode xn3 in xn2.ChildNodes)
                            {
                                if (xn3.Name.Equals("Device") && xn3.HasChildNodes)
                                {
                                    foreach (XmlNode xn5 in xn3.ChildNodes)
                                    {
                                        if (xn5.Name.Equals("DeviceIdentification"))
                                        {
                                            if (xn5.HasChildNodes)
                                            {
                                                foreach (XmlNode xn7 in xn5.ChildNodes)
                                                {
                                                    if (xn7.Name.Equals("Id"))
                                                    {
                                                        m_id = xn7.InnerText;

                                                    }
                                                    if (xn7.Name.Equals("VenderId"))
                                                    {
                                                        m_venderid = xn7.InnerText;

                                                    }
                                                    if (xn7.Name.Equals("Version"))
                                                    {
                                                        m_version = xn7.InnerText;

                                                    }

                                                }

                                            }
                                            // Compares the cached identity with the slave's id,
                                            // venderId and version after parsing each string
                                            // through ParseHexDecString. The break leaves only the
                                            // loop over the Device's children; the outer loops
                                            // keep running, but nothing in them clears the flag
                                            // once it is set.
                                            if ((Convert.ToInt64(EsiUtilities.ParseHexDecString(m_id)) == GlobalVar.slaveDevice[i].id) && (Convert.ToInt64(EsiUtilities.ParseHexDecString(m_venderid)) == GlobalVar.slaveDevice[i].venderId) && (Convert.ToInt64(EsiUtilities.ParseHexDecString(m_version)) == GlobalVar.slaveDevice[i].version))
                                            {
                                                GlobalVar.slaveDevice[i].esiExitFlag = true;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // A cache match only shows the identity is listed. The ESI file named by the
                    // slave's localfile, which LoadEniSlaveInfo took from ProductRevision, must
                    // also exist, or the flag is dropped.
                    if (GlobalVar.slaveDevice[i].esiExitFlag)
                    {
                        string path = GlobalVar.GetConfigDirectory() + "Cache\\EsiFiles\\" + GlobalVar.slaveDevice[i].localfile;
                        if (!File.Exists(path))
                        {
                            GlobalVar.slaveDevice[i].esiExitFlag = false;
                        }
                        else
                        {

                            // Searches the file's devices for one with the slave's vendor id,
                            // product code and revision. The first hit sets index to that device's
                            // position in Devices and stores the device in SlaveDeviceEsiInfo at
                            // the slave's slot.
                            EtherCATInfo esiInfo = EsiUtilities.LoadEsi(path);
                            int dev = esiInfo.Descriptions.Devices.Count();

                            for (int j = 0; j < dev; j++)
                            {
                                if ((GlobalVar.slaveDevice[i].venderId == Convert.ToInt64(EsiUtilities.ParseHexDecString(esiInfo.Vendor.Id))) && (GlobalVar.slaveDevice[i].id == Convert.ToInt64(EsiUtilities.ParseHexDecString(esiInfo.Descriptions.Devices[j].Type.ProductCode))) && (GlobalVar.slaveDevice[i].version == Convert.ToInt64(EsiUtilities.ParseHexDecString(esiInfo.Descriptions.Devices[j].Type.RevisionNo))))
                                {
                                    GlobalVar.slaveDevice[i].index = j;
                                    GlobalVar.slaveDevice[i].esiExitFlag = true;
                                    GlobalVar.SlaveDeviceEsiInfo[i] = esiInfo.Descriptions.Devices[j];
                                    break;
                                }
                            }

                        }
                    }


                }
            }

            // Removes the first root node, which is either the designer's placeholder or the
            // master node from an earlier call, and adds a new master root. The tree must already
            // have a root, or Nodes[0] does not exist.
            DeviceTree.Nodes[0].Remove();
            DeviceTree.ImageList = this.deviceImageList;
            TreeNode tn = new TreeNode("EthercatMaster");
            DeviceTree.Nodes.Add(tn);
            TreeNodeCollection root = DeviceTree.Nodes[0].Nodes;
            for (int i = 0; i < GlobalVar.slvdDviceCount; ++i)
            {
                TreeNode node = new TreeNode(GlobalVar.slaveDevice[i].name);
                // Images 1 and 2 are the device and selected-device icons. Image 3, the delete
                // icon, marks a slave whose ESI data was not found and is used in both the normal
                // and the selected state.
                if (GlobalVar.slaveDevice[i].esiExitFlag)
                {
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 2;
                }
                else
                {
                    node.ImageIndex = 3;
                    node.SelectedImageIndex = 3;
                }
                root.Add(node);
            }

            DeviceTree.ExpandAll();

        }
        /// <summary>
        /// 节点选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || DeviceTree.SelectedNode == null)
            {
                return;
            }

            string nodetest = e.Node.Text;

            // BeginUpdate and EndUpdate bracket the panel swap so the tree is not redrawn in
            // between.
            DeviceTree.BeginUpdate();
                DeviceTree.ImageList = this.deviceImageList;

                // Level 0 is the master root; any other level is treated as a slave.
                if (DeviceTree.SelectedNode.Level == 0)
                {
                    if (FrmMasterCig != null)
                    {
                        // The previous form is closed and dropped before a new one is made, so
                        // each selection shows a freshly built form.
                        FrmMasterCig.Close();
                        FrmMasterCig = null;
                    }
                    FrmMasterCig = new FrmMasterCig();
                    // TopLevel must be false before a Form can be added to another control's
                    // Controls collection. Panel2 is cleared first so that this form is the only
                    // one filling it.
                    FrmMasterCig.TopLevel = false;
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(FrmMasterCig);
                    FrmMasterCig.Dock = System.Windows.Forms.DockStyle.Fill;
                    FrmMasterCig.Show();
                }
                else
                {
                    if (FrmSlaveCig != null)
                    {
                        FrmSlaveCig.Close();
                        FrmSlaveCig = null;
                    }
                    // The node's Index doubles as the slave's slot number. This holds because
                    // UpdateDeviceTree, delete, drag and drop and paste keep the tree order and
                    // the array order the same.
                    FrmSlaveCig = new FrmSlaveCig(DeviceTree.SelectedNode.Index);
                    FrmSlaveCig.TopLevel = false;
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(FrmSlaveCig);
                    FrmSlaveCig.Dock = System.Windows.Forms.DockStyle.Fill;
                    FrmSlaveCig.Show();
                }

                DeviceTree.EndUpdate();
            

        }

        private void DeviceTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels the first selection the tree tries to make, once per form; later selections
            // go through.
            if (isfirst)
            {
                e.Cancel = true;
                isfirst = false;
            }

        }
        /// <summary>
        /// 加载状态右击响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //右键选中节点  
            if (e.Button == MouseButtons.Right)
            {
                // Only the root gets its own ContextMenuStrip, the add-device menu, which takes
                // the place of the tree's slave menu for that node. Slave nodes keep the tree-wide
                // contextMenuStrip_addSlave.
                if (e.Node.Level == 0)
                {
                    // NodeMouseClick gives tree client coordinates, so GetNodeAt needs no
                    // conversion here, unlike in the drop handler.
                    Point p = new Point(e.X, e.Y);
                    TreeNode tn = DeviceTree.GetNodeAt(p);
                    tn.ContextMenuStrip = this.contextMenuStrip_addDivece;
                }
                // A right-click does not move the TreeView selection by itself, so it is set here;
                // the menu handlers then act on SelectedNode.
                DeviceTree.SelectedNode = e.Node;
            }
        }
        /// <summary>
        /// 右击树节点添加响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On the root, the index is the current slave count, one past the last slot. On a
            // slave, it is that slave's slot. For example, with three slaves the root gives 3 and
            // the second slave gives 1.
            int addDeviceTreeChildNodesIndex = 0;
            if (DeviceTree.SelectedNode.Level == 0)
            {
                addDeviceTreeChildNodesIndex = DeviceTree.Nodes[0].Nodes.Count;
            }
            else if (DeviceTree.SelectedNode.Level == 1)
            {
                addDeviceTreeChildNodesIndex = DeviceTree.SelectedNode.Index;
            }
            // The last argument is false here and in add_toolStripMenuItem_Click, and true in
            // update_toolStripMenuItem_Click. ShowDialog blocks until the dialog closes.
            FrmAddSlaveDevice = new FrmAddSlaveDevice(this, addDeviceTreeChildNodesIndex, false);
            FrmAddSlaveDevice.StartPosition = FormStartPosition.CenterScreen;
            FrmAddSlaveDevice.ShowDialog();

        }
        /// <summary>
        /// 添加ESI响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog runs modally, and the tree is not rebuilt here after it closes.
            FrmDeviceRepository = new FrmDeviceRepository();
            FrmDeviceRepository.StartPosition = FormStartPosition.CenterScreen;
            FrmDeviceRepository.ShowDialog();
        }
        /// <summary>
        /// 保存响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As writes the whole AM3120 config to a file the user picks; the eni.xml that is
            // read at start is not touched.
            SaveFileDialog oDlg = new SaveFileDialog();
            //1、设置当前目录
            oDlg.InitialDirectory = System.Environment.CurrentDirectory;

            //2、设置过滤器
            oDlg.Filter = " Xml files(*.xml)|*.xml";

            //3、是否还原目录
            oDlg.RestoreDirectory = true;

            //4、设置默认过滤器
            oDlg.FilterIndex = 1;
            // A failure while choosing or writing the file is shown in a message.
            try
            {
                //5、判断文件返回类型
                if (oDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string filePath = oDlg.FileName.ToString();

                EniUtilities.SaveEni(GlobalVar.AM3120, filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 加载响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Load starts in the config directory, unlike Save As, which starts in the current
            // directory. The chosen file replaces AM3120Load, and all slave state is rebuilt from
            // it.
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.InitialDirectory = GlobalVar.GetConfigDirectory();
            oDlg.Filter = " Xml files(*.xml)|*.xml";
            oDlg.RestoreDirectory = true;
            oDlg.FilterIndex = 1;


            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                EtherCATConfig loaded = EniUtilities.LoadEni(oDlg.FileName);
                // A failed load leaves the current slaves, tree and copied slave as they are.
                if (loaded == null)
                {
                    return;
                }
                GlobalVar.AM3120Load = loaded;
                // The count and the slots are reset before LoadEniSlaveInfo refills them, so only
                // the loaded slaves remain.
                GlobalVar.slvdDviceCount = 0;
                Array.Clear(GlobalVar.AM3120.Config.Slave, 0, GlobalVar.AM3120.Config.Slave.Length);
                Array.Clear(GlobalVar.slaveDevice, 0, GlobalVar.slaveDevice.Length);
                LoadEniSlaveInfo();
                UpdateDeviceTree();
                // After a load, the panel shows a freshly built master form, because the master
                // settings now come from the file.
                FrmMasterCig = new FrmMasterCig();
                FrmMasterCig.TopLevel = false;
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(FrmMasterCig);
                FrmMasterCig.Dock = System.Windows.Forms.DockStyle.Fill;
                FrmMasterCig.Show();
            }

        }

        /// <summary>
        /// Copies each slave of AM3120Load into slots 0 upward of AM3120.Config.Slave, and fills
        /// slaveDevice with its sync manager numbers, PDO enable flags and identity. It then looks
        /// the identity up in the device cache to set the ESI data and name. AM3120Load must be set
        /// first. A missing Cache directory or cache file is created and reported, and the call
        /// ends before slvdDviceCount is set, so the count the caller set stays.
        /// </summary>
        private void LoadEniSlaveInfo()
        {
            XmlNodeList xnl;
            string eseinfpath = GlobalVar.GetConfigDirectory() + "Cache\\";
            if (!Directory.Exists(eseinfpath))
            {
                Directory.CreateDirectory(eseinfpath);
                MessageBox.Show("设备管理器无内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string filePath = eseinfpath + "EthercatDeviceCache.xml";
            XmlDocument xmldoc = new XmlDocument();
            if (!File.Exists(filePath))
            {
                // A new cache holds only the XML declaration and an empty DeviceCacheDescription
                // root, the element that both this method and UpdateDeviceTree look up.
                XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", "");
                xmldoc.AppendChild(node);
                XmlNode root = xmldoc.CreateElement("DeviceCacheDescription");
                xmldoc.AppendChild(root);
                xmldoc.Save(filePath);
                MessageBox.Show("设备管理器无内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            xmldoc.Load(filePath);
            XmlNode xn = xmldoc.SelectSingleNode("//DeviceCacheDescription");
            xnl = xn.ChildNodes;

            GlobalVar.slvdDviceCount = 0;
            //当配置文档中没有Slave标签时
            if (GlobalVar.AM3120Load.Config.Slave != null)
                GlobalVar.slvdDviceCount = GlobalVar.AM3120Load.Config.Slave.Count();


            // The loaded Master is assigned directly in place of the one built in the constructor;
            // it is not cloned like the slave parts below.
            GlobalVar.AM3120.Config.Master = GlobalVar.AM3120Load.Config.Master;
            for (int i = 0; i < GlobalVar.slvdDviceCount; i++)
            {
                GlobalVar.AM3120.Config.Slave[i] = new EtherCATConfigConfigSlave();
                GlobalVar.AM3120.Config.Slave[i].Info = new EtherCATConfigConfigSlaveInfo();
                GlobalVar.AM3120.Config.Slave[i].ProcessData = new EtherCATConfigConfigSlaveProcessData();
                GlobalVar.AM3120.Config.Slave[i].Mailbox = new EtherCATConfigConfigSlaveMailbox();

                // Each part is a Clone of the loaded part rather than the same object.
                GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120Load.Config.Slave[i].Info.Clone();
                // A slave without DC settings gets empty ones, as a slave added here has.
                GlobalVar.AM3120.Config.Slave[i].DC = GlobalVar.AM3120Load.Config.Slave[i].DC == null ? new EtherCATConfigConfigSlaveDC() : (EtherCATConfigConfigSlaveDC)GlobalVar.AM3120Load.Config.Slave[i].DC.Clone();
                GlobalVar.AM3120.Config.Slave[i].ProcessData = (EtherCATConfigConfigSlaveProcessData)GlobalVar.AM3120Load.Config.Slave[i].ProcessData.Clone();
                // Sync managers are tested from Sm9 down to Sm0. An Inputs one sets TxPdoSm and an
                // Outputs one sets RxPdoSm, so the lowest-numbered sync manager of each type wins.
                // For example, Sm2 Outputs, Sm3 Inputs and Sm5 Inputs give RxPdoSm 2 and TxPdoSm
                // 3, because Sm3 overwrites the 5 set before it. A type with no sync manager
                // leaves its field unchanged.
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm9 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm9.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 9;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm9.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 9;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm8 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm8.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 8;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm8.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 8;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm7 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm7.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 7;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm7.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 7;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm6 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm6.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 6;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm6.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 6;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm5 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm5.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 5;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm5.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 5;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm4 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm4.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 4;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm4.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 4;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm3 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm3.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 3;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm3.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 3;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm2 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm2.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 2;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm2.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 2;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm1 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm1.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 1;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm1.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 1;
                    }
                }
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm0 != null)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm0.Type == SyncManagerSettingsType.Inputs)
                    {
                        GlobalVar.slaveDevice[i].TxPdoSm = 0;
                    }
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Sm0.Type == SyncManagerSettingsType.Outputs)
                    {
                        GlobalVar.slaveDevice[i].RxPdoSm = 0;
                    }
                }
                // Counts RxPdo and TxPdo entries through ItemsElementName, the choice array that
                // names the entry of Items at the same position.
                int rx = 0, tx = 0;
                if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Items != null)
                {
                    for (int j = 0; j < GlobalVar.AM3120.Config.Slave[i].ProcessData.Items.Length; j++)
                    {
                        if (GlobalVar.AM3120.Config.Slave[i].ProcessData.ItemsElementName[j] == ItemsChoiceType1.RxPdo)
                        {
                            rx++;
                        }
                        if (GlobalVar.AM3120.Config.Slave[i].ProcessData.ItemsElementName[j] == ItemsChoiceType1.TxPdo)
                        {
                            tx++;
                        }
                    }
                }
                // Entry j of RxPdoEnable comes from Items[j], and entry j of TxPdoEnable from
                // Items[j + rx]. The flags therefore match the PDOs only when every RxPdo item
                // comes before every TxPdo item. A PDO counts as enabled when its Sm is specified.
                // For example, Rx with Sm, Rx without Sm and Tx with Sm give rx 2, tx 1,
                // RxPdoEnable true, false and TxPdoEnable true.
                GlobalVar.slaveDevice[i].RxPdoEnable = new Boolean[rx];
                for (int j = 0; j < rx; j++)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Items[j].SmSpecified)
                    {
                        GlobalVar.slaveDevice[i].RxPdoEnable[j] = true;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[i].RxPdoEnable[j] = false;
                    }
                }
                GlobalVar.slaveDevice[i].TxPdoEnable = new Boolean[tx];
                for (int j = 0; j < tx; j++)
                {
                    if (GlobalVar.AM3120.Config.Slave[i].ProcessData.Items[j+rx].SmSpecified)
                    {
                        GlobalVar.slaveDevice[i].TxPdoEnable[j] = true;
                    }
                    else
                    {
                        GlobalVar.slaveDevice[i].TxPdoEnable[j] = false;
                    }
                }


                GlobalVar.slaveDevice[i].name = GlobalVar.AM3120Load.Config.Slave[i].Info.Name;
                // The flag starts false, and only a cache and ESI match further down sets it. The
                // name read here is kept when no match is found.
                GlobalVar.slaveDevice[i].esiExitFlag = false;
                GlobalVar.slaveDevice[i].venderId = GlobalVar.AM3120Load.Config.Slave[i].Info.VendorId;
                GlobalVar.slaveDevice[i].id = GlobalVar.AM3120Load.Config.Slave[i].Info.ProductCode;
                GlobalVar.slaveDevice[i].version = GlobalVar.AM3120Load.Config.Slave[i].Info.RevisionNo;
                // localfile is the text between the first and second '%' of ProductRevision; for
                // example, a%b.xml%c gives b.xml. A ProductRevision with no '%' splits into one
                // element, and str2[1] then throws.
                string[] str2 = GlobalVar.AM3120.Config.Slave[i].Info.ProductRevision.Split('%');
                GlobalVar.slaveDevice[i].localfile = str2[1];
                // Keeps the number of init commands the file had. The array built below is longer,
                // and its slots past this count are null.
                GlobalVar.slaveDevice[i].coe_initCmd_Cnt = GlobalVar.AM3120Load.Config.Slave[i].Mailbox.CoE.InitCmds.Count();


                // After these lines the slave has a cloned Mailbox and CoE. InitCmds is a fresh
                // 2048-slot array holding the loaded commands from index 0, with nulls after them.
                // CopyTo throws if the file has more than 2048 commands.
                GlobalVar.AM3120.Config.Slave[i].Mailbox = new EtherCATConfigConfigSlaveMailbox();
                GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE = new EtherCATConfigConfigSlaveMailboxCoE();
                GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
                GlobalVar.AM3120.Config.Slave[i].Mailbox = (EtherCATConfigConfigSlaveMailbox)GlobalVar.AM3120Load.Config.Slave[i].Mailbox.Clone();
                GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE = (EtherCATConfigConfigSlaveMailboxCoE)GlobalVar.AM3120Load.Config.Slave[i].Mailbox.CoE.Clone();
                GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
                GlobalVar.AM3120Load.Config.Slave[i].Mailbox.CoE.InitCmds.CopyTo(GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE.InitCmds, 0);

                //获取slave信息
                long m_id = GlobalVar.AM3120.Config.Slave[i].Info.ProductCode;
                long m_venderid = GlobalVar.AM3120.Config.Slave[i].Info.VendorId;
                long m_version = GlobalVar.AM3120.Config.Slave[i].Info.RevisionNo;
                string m_id_string = "";
                string m_venderid_string = "";
                string m_version_string = "";
                string m_localPath = "";
                // Scans each cache entry. A Files child sets m_localPath from its LocalFile. A
                // Device child's DeviceIdentification sets the three identity strings, which are
                // then compared with the slave. Children are read in document order, so within an
                // entry Files must come before Device for the path to belong to that entry.
                foreach (XmlNode xn2 in xnl)
                {
                    XmlElement xe = (XmlElement)xn2;
                    if (xn2.HasChildNodes)
                    {

                        foreach (XmlNode xn3 in xn2.ChildNodes)
                        {
                            if (xn3.Name.Equals("Files") && xn3.HasChildNodes)
                            {

                                foreach (XmlNode xn4 in xn3.ChildNodes)
                                {
                                    if (xn4.Name.Equals("LocalFile"))
                                    {
                                        m_localPath = xn4.InnerText;
                                    }

                                }
                            }
                            if (xn3.Name.Equals("Device") && xn3.HasChildNodes)
                            {
                                foreach (XmlNode xn5 in xn3.ChildNodes)
                                {
                                    if (xn5.Name.Equals("DeviceIdentification"))
                                    {
                                        if (xn5.HasChildNodes)
                                        {
                                            foreach (XmlNode xn7 in xn5.ChildNodes)
                                            {
                                                if (xn7.Name.Equals("Id"))
                                                {
                                                    m_id_string = xn7.InnerText;
                                                }
                                                if (xn7.Name.Equals("VenderId"))
                                                {
                                                    m_venderid_string = xn7.InnerText;

                                                }
                                                if (xn7.Name.Equals("Version"))
                                                {
                                                    m_version_string = xn7.InnerText;

                                                }

                                            }
                                        }
                                        // Identity is compared here as parsed numbers. The ESI
                                        // search below compares the cache strings with the file's
                                        // strings as text, so both must be written the same way
                                        // for the device to be found.
                                        if ((Convert.ToInt64(EsiUtilities.ParseHexDecString(m_id_string)) == m_id) && (Convert.ToInt64(EsiUtilities.ParseHexDecString(m_venderid_string)) == m_venderid) && (Convert.ToInt64(EsiUtilities.ParseHexDecString(m_version_string)) == m_version))
                                        {
                                            // Unlike UpdateDeviceTree, which uses localfile from
                                            // ProductRevision, this uses the file named by the
                                            // cache entry.
                                            string path = GlobalVar.GetConfigDirectory() + "Cache\\EsiFiles\\" + m_localPath;
                                            if (!File.Exists(path))
                                            {
                                                GlobalVar.slaveDevice[i].esiExitFlag = false;
                                                // A missing file leaves the flag false and ends only
                                                // the scan of this Device element; later entries are
                                                // still scanned.
                                                break;
                                            }

                                            EtherCATInfo esiInfo = EsiUtilities.LoadEsi(path);

                                            int dev = esiInfo.Descriptions.Devices.Count();

                                            for (int j = 0; j < dev; j++)
                                            {

                                                if (m_venderid_string.Equals(esiInfo.Vendor.Id) && (m_id_string.Equals(esiInfo.Descriptions.Devices[j].Type.ProductCode)) && (m_version_string.Equals(esiInfo.Descriptions.Devices[j].Type.RevisionNo)))
                                                {
                                                    GlobalVar.slaveDevice[i].esiExitFlag = true;
                                                    GlobalVar.SlaveDeviceEsiInfo[i] = esiInfo.Descriptions.Devices[j];
                                                    // On a match, the tree name becomes the first Name
                                                    // entry of the ESI device, replacing the name from
                                                    // the ENI file.
                                                    GlobalVar.slaveDevice[i].name = esiInfo.Descriptions.Devices[j].Name[0].Value;
                                                    GlobalVar.slaveDevice[i].index = j;
                                                    break;
                                                }
                                            }
                                            // Ends the scan of this Device element once its
                                            // identity has matched, whether or not the file
                                            // contained the device.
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

        /// <summary>
        /// With the root selected, Index is its place among root nodes, which is 0. So unlike
        /// addDeviceToolStripMenuItem_Click, this handler does not pass the slave count.
        /// </summary>
        private void add_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DeviceTree.SelectedNode != null)
            {
                int addDeviceTreeChildNodesIndex = DeviceTree.SelectedNode.Index;
                FrmAddSlaveDevice = new FrmAddSlaveDevice(this, addDeviceTreeChildNodesIndex, false);
                FrmAddSlaveDevice.StartPosition = FormStartPosition.CenterScreen;
                FrmAddSlaveDevice.ShowDialog();
            }

        }

        private void delete_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DeviceTree.SelectedNode == null || DeviceTree.SelectedNode.Level == 0)
            {
                return;
            }
            // Shifts each later slave down one slot in all three arrays, reading slot i + 1 each
            // time, and renumbers each shifted config slave to AutoIncAddr i and PhysAddr 1000 +
            // i. For example, with three slaves and slot 1 deleted, slot 1 takes slot 2 as
            // AutoIncAddr 1 and PhysAddr 1001. Slot 2 then takes slot 3, which is normally empty,
            // and the count drops to 2.
            for (int i = DeviceTree.SelectedNode.Index; i < GlobalVar.slvdDviceCount; i++)
            {
                GlobalVar.slaveDevice[i] = GlobalVar.slaveDevice[i + 1];
                GlobalVar.SlaveDeviceEsiInfo[i] = GlobalVar.SlaveDeviceEsiInfo[i + 1];
                GlobalVar.AM3120.Config.Slave[i] = GlobalVar.AM3120.Config.Slave[1 + i];
                if (GlobalVar.AM3120.Config.Slave[1 + i] != null)
                {
                    // The new addresses go into a cloned Info object, so the Info object that was
                    // there before is left unchanged.
                    GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[1 + i].Info.Clone();
                    GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr = i;
                    GlobalVar.AM3120.Config.Slave[i].Info.PhysAddr = 1000 + i;
                }


            }
            GlobalVar.slvdDviceCount--;
            // Only the node is removed and the tree is not rebuilt; the remaining children keep
            // indices that match the shifted slots.
            DeviceTree.SelectedNode.Remove();
        }

        private void update_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DeviceTree.SelectedNode != null)
            {
                int addDeviceTreeChildNodesIndex = DeviceTree.SelectedNode.Index;
                FrmAddSlaveDevice = new FrmAddSlaveDevice(this, addDeviceTreeChildNodesIndex, true);
                FrmAddSlaveDevice.StartPosition = FormStartPosition.CenterScreen;
                FrmAddSlaveDevice.ShowDialog();
            }
        }

        /// <summary>
        /// Each close writes AM3120 to eni.xml in the config directory, the file the constructor
        /// reads, so the next start begins from this state.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string filePath = GlobalVar.GetConfigDirectory() + "eni.xml";
            EniUtilities.SaveEni(GlobalVar.AM3120, filePath);
        }

        /// <summary>
        /// The Save menu item writes the same file as closing does, without a dialog.
        /// </summary>
        private void savedefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filePath = GlobalVar.GetConfigDirectory() + "eni.xml";
            EniUtilities.SaveEni(GlobalVar.AM3120, filePath);
        }
        /// <summary>
        /// treeview控件拖曳实现,包含drag and drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTree_DragDrop(object sender, DragEventArgs e)
        {
            // Only a dragged TreeNode can be moved.
            TreeNode moveNode = null;
            if (e.Data.GetDataPresent(typeof(TreeNode)))
                moveNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            else
                MessageBox.Show("error");

            // DragEventArgs gives screen coordinates, so they are converted to tree client
            // coordinates before GetNodeAt.
            Position.X = e.X;
            Position.Y = e.Y;
            Position = this.DeviceTree.PointToClient(Position);
            // An accepted target is a slave node that is neither the moved node nor a child of it.
            // The root, whose Parent is null, is refused; a drop on empty space is handled further
            // down.
            TreeNode targetNode = this.DeviceTree.GetNodeAt(Position);

            //不是拖到自己的父节点下面、不能插入到自己下面
            if (targetNode != null && targetNode.Parent != moveNode && targetNode != moveNode && targetNode.Parent != null)
            {
                //确保二者的父亲是一个节点，这样才具有兄弟关系
                TreeNode newNode = moveNode;
                // Taken before Remove: under Mono a removed node's Index no longer gives its old place.
                int moveIndex = moveNode.Index;
                moveNode.Remove();
                // After Remove, a target that sat below the moved node has an Index one smaller.
                // The moved node is inserted at that Index, in front of the target, and
                // ExchangeSlaveInfo moves the array slots the same way. For example, with A, B, C,
                // D, dropping A on C calls Exchange(0, 1) and gives B, A, C, D; dropping D on B
                // calls Exchange(3, 1) and gives A, D, B, C.
                ExchangeSlaveInfo(moveIndex, targetNode.Index);
                targetNode.Parent.Nodes.Insert(targetNode.Index, newNode);
            }

            //拖到background上面,自动帮你添加到根节点下面
            if (targetNode == null && moveNode.Parent != null)
            {
                
                TreeNode newNode = moveNode;
                int moveIndex = moveNode.Index;
                moveNode.Remove();
                TreeNodeCollection root = DeviceTree.Nodes[0].Nodes;
                // A slave dropped on empty space moves to the end, because the child count after
                // Remove equals the last slot. For example, with A, B, C, dragging A there calls
                // Exchange(0, 2) and gives B, C, A. Dragging the last slave there passes equal
                // indices and changes nothing.
                ExchangeSlaveInfo(moveIndex, DeviceTree.Nodes[0].Nodes.Count);
                root.Add(newNode);
            }
        }

        private void DeviceTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a move drag that carries the dragged TreeNode; DragEnter and DragDrop read it
            // back by type.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void DeviceTree_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode data gets the Move effect; any other data shows as not droppable.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //相关操作后的设备信息数据同步
        private void ExchangeSlaveInfo(int index, int targetindex)
        {

            // Moves the entry at index to targetindex in slaveDevice, AM3120.Config.Slave and
            // SlaveDeviceEsiInfo, shifting the entries between them by one. It uses slot
            // slvdDviceCount, the first free slot, as the temporary, and the caller moves the tree
            // node itself. Equal indices change nothing. Each moved config slave gets AutoIncAddr
            // equal to its new slot and PhysAddr 1000 plus that slot. For example, with four
            // slaves, Exchange(0, 2) parks A in slot 4, shifts B and C into slots 0 and 1, and
            // puts A into slot 2 with PhysAddr 1002, giving B, C, A, D.
            if (index < targetindex)
            {
                //交换前先保存被交换设备的相关设备信息
                GlobalVar.slaveDevice[GlobalVar.slvdDviceCount] = GlobalVar.slaveDevice[index];
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = new EtherCATConfigConfigSlave();
                // The slave is cloned into the temporary, and its Info is then replaced by a
                // separate clone. Renumbering a slot's Info therefore writes to an Info object
                // that no other slot holds.
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[index].Clone();
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[index].Info.Clone();
                GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount] = GlobalVar.SlaveDeviceEsiInfo[index];


                // Working upward, each slot takes a clone of the slot above it before that slot is
                // overwritten.
                for (int i = index; i < targetindex; i++)
                {
                    GlobalVar.slaveDevice[i] = GlobalVar.slaveDevice[i + 1];


                    GlobalVar.AM3120.Config.Slave[i] = new EtherCATConfigConfigSlave();
                    GlobalVar.AM3120.Config.Slave[i] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[i + 1].Clone();
                    GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[i + 1].Info.Clone();

                    GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr = i;
                    GlobalVar.AM3120.Config.Slave[i].Info.PhysAddr = 1000 + i;


                    GlobalVar.SlaveDeviceEsiInfo[i] = GlobalVar.SlaveDeviceEsiInfo[i + 1];

                }
                // The parked entry goes into the target slot with addresses for its new position.
                GlobalVar.slaveDevice[targetindex] = GlobalVar.slaveDevice[GlobalVar.slvdDviceCount];


                GlobalVar.AM3120.Config.Slave[targetindex] = new EtherCATConfigConfigSlave();
                GlobalVar.AM3120.Config.Slave[targetindex] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Clone();
                GlobalVar.AM3120.Config.Slave[targetindex].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Info.Clone();
                GlobalVar.AM3120.Config.Slave[targetindex].Info.AutoIncAddr = targetindex;
                GlobalVar.AM3120.Config.Slave[targetindex].Info.PhysAddr = 1000 + targetindex;

                GlobalVar.SlaveDeviceEsiInfo[targetindex] = GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount];


                // The temporary slot is then reset: its config slave becomes null, and the other
                // two arrays take whatever the next slot holds, which is normally empty.
                GlobalVar.slaveDevice[GlobalVar.slvdDviceCount] = GlobalVar.slaveDevice[GlobalVar.slvdDviceCount + 1];
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = null;
                GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount] = GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount + 1];
            }

            if (index > targetindex)
            {
                GlobalVar.slaveDevice[GlobalVar.slvdDviceCount] = GlobalVar.slaveDevice[index];

                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = new EtherCATConfigConfigSlave();
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[index].Clone();
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[index].Info.Clone();
                GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount] = GlobalVar.SlaveDeviceEsiInfo[index];

                // Working downward, each slot from index down to targetindex + 1 takes a clone of
                // the slot below it.
                for (int i = index; i > targetindex; i--)
                {
                    GlobalVar.slaveDevice[i] = GlobalVar.slaveDevice[i - 1];

                    GlobalVar.AM3120.Config.Slave[i] = new EtherCATConfigConfigSlave();
                    GlobalVar.AM3120.Config.Slave[i] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[i - 1].Clone();
                    GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[i - 1].Info.Clone();
                    GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr = i;
                    GlobalVar.AM3120.Config.Slave[i].Info.PhysAddr = 1000 + i;

                    GlobalVar.SlaveDeviceEsiInfo[i] = GlobalVar.SlaveDeviceEsiInfo[i - 1];
                }

                GlobalVar.slaveDevice[targetindex] = GlobalVar.slaveDevice[GlobalVar.slvdDviceCount];
                GlobalVar.AM3120.Config.Slave[targetindex] = new EtherCATConfigConfigSlave();

                GlobalVar.AM3120.Config.Slave[targetindex] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Clone();
                GlobalVar.AM3120.Config.Slave[targetindex].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount].Info.Clone();
                GlobalVar.AM3120.Config.Slave[targetindex].Info.AutoIncAddr = targetindex;
                GlobalVar.AM3120.Config.Slave[targetindex].Info.PhysAddr = 1000 + targetindex;

                GlobalVar.SlaveDeviceEsiInfo[targetindex] = GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount];

                GlobalVar.slaveDevice[GlobalVar.slvdDviceCount] = GlobalVar.slaveDevice[GlobalVar.slvdDviceCount + 1];
                GlobalVar.AM3120.Config.Slave[GlobalVar.slvdDviceCount] = null;

                GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount] = GlobalVar.SlaveDeviceEsiInfo[GlobalVar.slvdDviceCount + 1];

            }

        }


        private void copy_toolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Only slave nodes can be copied, and copying enables the Paste item.
            if (DeviceTree.SelectedNode != null && DeviceTree.SelectedNode.Level == 1)
            {
                int addDeviceTreeChildNodesIndex = DeviceTree.SelectedNode.Index;
                paste_toolStripMenuItem.Enabled = true;
                CopySlaveInfo(addDeviceTreeChildNodesIndex);
            }

        }
        /// <summary>
        /// Builds the clipboard in AM3120Load. It replaces the whole loaded configuration with a
        /// single-slave Config, so the previously loaded file is no longer available after a copy.
        /// Paste puts that Config back there and reads Slave[0] from it.
        /// </summary>
        private void CopySlaveInfo(int i)
        {
            GlobalVar.AM3120Load.Config = new EtherCATConfigConfig();
            GlobalVar.AM3120Load.Config.Slave = new EtherCATConfigConfigSlave[1];
            GlobalVar.AM3120Load.Config.Slave[0] = new EtherCATConfigConfigSlave();

            GlobalVar.AM3120Load.Config.Slave[0].ProcessData = new EtherCATConfigConfigSlaveProcessData();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox = new EtherCATConfigConfigSlaveMailbox();

            GlobalVar.AM3120Load.Config.Slave[0].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[i].Info.Clone();
            // DC is not null for a slave read by LoadEniSlaveInfo, which fills in an empty one
            // when the file has none.
            GlobalVar.AM3120Load.Config.Slave[0].DC = (EtherCATConfigConfigSlaveDC)GlobalVar.AM3120.Config.Slave[i].DC.Clone();
            GlobalVar.AM3120Load.Config.Slave[0].ProcessData = (EtherCATConfigConfigSlaveProcessData)GlobalVar.AM3120.Config.Slave[i].ProcessData.Clone();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox = new EtherCATConfigConfigSlaveMailbox();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE = new EtherCATConfigConfigSlaveMailboxCoE();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
            // After these lines the clipboard slave has a cloned Mailbox and CoE. Its InitCmds is
            // a fresh 2048-slot array holding the source's commands from index 0.
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox = (EtherCATConfigConfigSlaveMailbox)GlobalVar.AM3120.Config.Slave[i].Mailbox.Clone();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE = (EtherCATConfigConfigSlaveMailboxCoE)GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE.Clone();
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
            GlobalVar.AM3120.Config.Slave[i].Mailbox.CoE.InitCmds.CopyTo(GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE.InitCmds, 0);


            // The slaveDevice and ESI entries are stored as they are, not cloned, unlike the
            // Config parts above. The Config is kept aside too, since AM3120Load is also the
            // scratch of later loads and PDO edits.
            GlobalVar.SlaveConfig_copy = GlobalVar.AM3120Load.Config;
            GlobalVar.slaveDevice_copy = GlobalVar.slaveDevice[i];
            GlobalVar.SlaveDeviceEsiInfo_copy = GlobalVar.SlaveDeviceEsiInfo[i];
        }

        private void paste_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste works with any node selected. On the root, Index 0 puts the copy after the
            // first slave, or into slot 0 when there are no slaves. The whole tree is then rebuilt
            // instead of one node being inserted, which also recomputes the ESI flags.
            if (DeviceTree.SelectedNode != null)
            {
                int addDeviceTreeChildNodesIndex = DeviceTree.SelectedNode.Index;
                paste_toolStripMenuItem.Enabled = true;
                PasteSlaveInfo(addDeviceTreeChildNodesIndex);
                UpdateDeviceTree();
            }
        }
        /// <summary>
        /// 粘贴函数
        /// </summary>
        /// <param name="index"></param>
        private void PasteSlaveInfo(int index)
        {

            // rindex starts as the count, the first free slot, which appends the copy. It becomes
            // index + 1 when slaves must move, so the copy lands right after the selected slave.
            int rindex = GlobalVar.slvdDviceCount;//为新粘贴的的元素腾位置
            // The clipboard Config kept in SlaveConfig_copy is put back into AM3120Load, because a
            // Load after the copy replaces AM3120Load.
            GlobalVar.AM3120Load.Config = GlobalVar.SlaveConfig_copy;

            //需要腾出的索引值（index<GlobalVar.slvdDviceCount）
            if (index < GlobalVar.slvdDviceCount)
            {

                // Copies slots index through count - 1 up by one, from the top down so no slot is
                // overwritten before it is copied, and renumbers each. For example, with A, B, C
                // and B selected (index 1), slot 3 takes C with PhysAddr 1003 and slot 2 takes B.
                // The copy then overwrites slot 2, giving A, B, X, C with a count of 4.
                for (int i = GlobalVar.slvdDviceCount; i > index; i--)
                {
                    GlobalVar.slaveDevice[i] = GlobalVar.slaveDevice[i - 1];


                    GlobalVar.AM3120.Config.Slave[i] = new EtherCATConfigConfigSlave();
                    GlobalVar.AM3120.Config.Slave[i] = (EtherCATConfigConfigSlave)GlobalVar.AM3120.Config.Slave[i - 1].Clone();
                    GlobalVar.AM3120.Config.Slave[i].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120.Config.Slave[i - 1].Info.Clone();

                    GlobalVar.AM3120.Config.Slave[i].Info.AutoIncAddr = i;
                    // Shifted slaves get PhysAddr 1000 + i, as in add, delete and reorder. For
                    // example, slot 2 gets 1002.
                    GlobalVar.AM3120.Config.Slave[i].Info.PhysAddr = 1000 + i;

                    GlobalVar.SlaveDeviceEsiInfo[i] = GlobalVar.SlaveDeviceEsiInfo[i - 1];
                }
                rindex = index + 1;

            }

            GlobalVar.slvdDviceCount++;


            GlobalVar.AM3120.Config.Slave[rindex] = new EtherCATConfigConfigSlave();
            //初始化
            GlobalVar.AM3120.Config.Slave[rindex].ProcessData = new EtherCATConfigConfigSlaveProcessData();
            GlobalVar.AM3120.Config.Slave[rindex].Mailbox = new EtherCATConfigConfigSlaveMailbox();


            // Each part is cloned from the clipboard in AM3120Load, so several pastes of one copy
            // do not share these objects. The Info takes the addresses of its new slot.
            GlobalVar.AM3120.Config.Slave[rindex].Info = (EtherCATConfigConfigSlaveInfo)GlobalVar.AM3120Load.Config.Slave[0].Info.Clone();
            GlobalVar.AM3120.Config.Slave[rindex].Info.AutoIncAddr = rindex;
            GlobalVar.AM3120.Config.Slave[rindex].Info.PhysAddr = 1000 + rindex;

            GlobalVar.AM3120.Config.Slave[rindex].DC = (EtherCATConfigConfigSlaveDC)GlobalVar.AM3120Load.Config.Slave[0].DC.Clone();
            GlobalVar.AM3120.Config.Slave[rindex].ProcessData = (EtherCATConfigConfigSlaveProcessData)GlobalVar.AM3120Load.Config.Slave[0].ProcessData.Clone();
            GlobalVar.AM3120.Config.Slave[rindex].Mailbox = (EtherCATConfigConfigSlaveMailbox)GlobalVar.AM3120Load.Config.Slave[0].Mailbox.Clone();
            GlobalVar.AM3120.Config.Slave[rindex].Mailbox.CoE = (EtherCATConfigConfigSlaveMailboxCoE)GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE.Clone();
            // InitCmds is rebuilt as a separate 2048-slot array, so this slave does not share the
            // clipboard's array object.
            GlobalVar.AM3120.Config.Slave[rindex].Mailbox.CoE.InitCmds = new EtherCATConfigConfigSlaveMailboxCoEInitCmd[2048];
            GlobalVar.AM3120Load.Config.Slave[0].Mailbox.CoE.InitCmds.CopyTo(GlobalVar.AM3120.Config.Slave[rindex].Mailbox.CoE.InitCmds, 0);


            GlobalVar.slaveDevice[rindex] = GlobalVar.slaveDevice_copy;
            GlobalVar.SlaveDeviceEsiInfo[rindex] = GlobalVar.SlaveDeviceEsiInfo_copy;
         }
    }
}


namespace EthercatTool
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Its children under the master root stand for the slaves in slot order, and the handlers
        /// use a child's Index as its slot.
        /// </summary>
        private System.Windows.Forms.TreeView DeviceTree;
        /// <summary>
        /// This menu is shown only for the root node, and only after a right-click has assigned it
        /// to that node.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_addDivece;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem;
        /// <summary>
        /// Image 0 is the tree default. UpdateDeviceTree uses 1 and 2 for a slave with ESI data and
        /// 3 for a slave without.
        /// </summary>
        internal System.Windows.Forms.ImageList deviceImageList;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        /// <summary>
        /// The tree-wide right-click menu, with the items Add, Copy, Paste, Delete and Update
        /// Device.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_addSlave;
        private System.Windows.Forms.ToolStripMenuItem add_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delete_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem update_toolStripMenuItem;
        /// <summary>
        /// The menu item labelled Save writes eni.xml without a dialog; saveToolStripMenuItem is
        /// Save As.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem savedefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copy_toolStripMenuItem;
        /// <summary>
        /// The designer starts this item disabled, and copy_toolStripMenuItem_Click enables it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem paste_toolStripMenuItem;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menus and the image list created with it, so disposing
            // it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("EthercatMaster");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savedefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DeviceTree = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_addSlave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.add_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delete_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.update_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_addDivece = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copy_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paste_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip_addSlave.SuspendLayout();
            this.contextMenuStrip_addDivece.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.savedefaultToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(58, 21);
            this.toolStripMenuItem3.Text = "Config";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // savedefaultToolStripMenuItem
            // 
            this.savedefaultToolStripMenuItem.Name = "savedefaultToolStripMenuItem";
            this.savedefaultToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.savedefaultToolStripMenuItem.Text = "Save";
            this.savedefaultToolStripMenuItem.Click += new System.EventHandler(this.savedefaultToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.saveToolStripMenuItem.Text = "Save As";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(66, 21);
            this.toolStripMenuItem4.Text = "Options";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.importToolStripMenuItem.Text = "Device Repository";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DeviceTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel2.BackgroundImage")));
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.splitContainer1.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer1.Size = new System.Drawing.Size(984, 563);
            this.splitContainer1.SplitterDistance = 219;
            this.splitContainer1.TabIndex = 1;
            // 
            // DeviceTree
            // 
            this.DeviceTree.AllowDrop = true;
            this.DeviceTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DeviceTree.ContextMenuStrip = this.contextMenuStrip_addSlave;
            this.DeviceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceTree.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DeviceTree.HideSelection = false;
            this.DeviceTree.ImageIndex = 0;
            this.DeviceTree.ImageList = this.deviceImageList;
            this.DeviceTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DeviceTree.Location = new System.Drawing.Point(0, 0);
            this.DeviceTree.Name = "DeviceTree";
            treeNode1.Name = "EthercatMDevice";
            treeNode1.Text = "EthercatMDevice";
            this.DeviceTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.DeviceTree.SelectedImageIndex = 0;
            this.DeviceTree.Size = new System.Drawing.Size(215, 559);
            this.DeviceTree.TabIndex = 0;
            this.DeviceTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.DeviceTree_ItemDrag);
            this.DeviceTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.DeviceTree_BeforeSelect);
            this.DeviceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DeviceTree_AfterSelect);
            this.DeviceTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DeviceTree_NodeMouseClick);
            this.DeviceTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.DeviceTree_DragDrop);
            this.DeviceTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.DeviceTree_DragEnter);
            // 
            // contextMenuStrip_addSlave
            // 
            this.contextMenuStrip_addSlave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_toolStripMenuItem,
            this.copy_toolStripMenuItem,
            this.paste_toolStripMenuItem,
            this.delete_toolStripMenuItem,
            this.update_toolStripMenuItem});
            this.contextMenuStrip_addSlave.Name = "contextMenuStrip_addSlave";
            this.contextMenuStrip_addSlave.Size = new System.Drawing.Size(162, 136);
            // 
            // add_toolStripMenuItem
            // 
            this.add_toolStripMenuItem.Name = "add_toolStripMenuItem";
            this.add_toolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.add_toolStripMenuItem.Text = "Add Device";
            this.add_toolStripMenuItem.Click += new System.EventHandler(this.add_toolStripMenuItem_Click);
            // 
            // delete_toolStripMenuItem
            // 
            this.delete_toolStripMenuItem.Name = "delete_toolStripMenuItem";
            this.delete_toolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.delete_toolStripMenuItem.Text = "Delete Device";
            this.delete_toolStripMenuItem.Click += new System.EventHandler(this.delete_toolStripMenuItem_Click);
            // 
            // update_toolStripMenuItem
            // 
            this.update_toolStripMenuItem.Name = "update_toolStripMenuItem";
            this.update_toolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.update_toolStripMenuItem.Text = "Update Device";
            this.update_toolStripMenuItem.Click += new System.EventHandler(this.update_toolStripMenuItem_Click);
            // 
            // deviceImageList
            // 
            this.deviceImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("deviceImageList.ImageStream")));
            this.deviceImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.deviceImageList.Images.SetKeyName(0, "system.ico");
            this.deviceImageList.Images.SetKeyName(1, "device.ico");
            this.deviceImageList.Images.SetKeyName(2, "SelectedDevice.ico");
            this.deviceImageList.Images.SetKeyName(3, "Delete_24.png");
            // 
            // contextMenuStrip_addDivece
            // 
            this.contextMenuStrip_addDivece.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeviceToolStripMenuItem});
            this.contextMenuStrip_addDivece.Name = "contextMenuStrip1";
            this.contextMenuStrip_addDivece.Size = new System.Drawing.Size(143, 26);
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.addDeviceToolStripMenuItem.Text = "Add Device";
            this.addDeviceToolStripMenuItem.Click += new System.EventHandler(this.addDeviceToolStripMenuItem_Click);
            // 
            // copy_toolStripMenuItem
            // 
            this.copy_toolStripMenuItem.Name = "copy_toolStripMenuItem";
            this.copy_toolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.copy_toolStripMenuItem.Text = "Copy Device";
            this.copy_toolStripMenuItem.Click += new System.EventHandler(this.copy_toolStripMenuItem_Click);
            // 
            // paste_toolStripMenuItem
            // 
            this.paste_toolStripMenuItem.Enabled = false;
            this.paste_toolStripMenuItem.Name = "paste_toolStripMenuItem";
            this.paste_toolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.paste_toolStripMenuItem.Text = "Paste Device";
            this.paste_toolStripMenuItem.Click += new System.EventHandler(this.paste_toolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 588);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Fabrikam EtherCatConfigTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip_addSlave.ResumeLayout(false);
            this.contextMenuStrip_addDivece.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
