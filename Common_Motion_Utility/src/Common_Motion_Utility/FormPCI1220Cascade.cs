/*
 * Lets the user set master/slave cascade links between PCI-1220 boards. UpdateDeviceTree lists the
 * available devices whose top byte is 0x25. Other boards without a master go in treeView1, each
 * with its slaves. The current device (GlobalVar.DeviceNum) goes in treeView2 with its axes and
 * slaves. Selecting a node parses the board number from the node text into leftSelectedDev or
 * rightSelectedDev. The Add and Remove buttons open that board, write its DeviceBelongsTo, close
 * it and rebuild both trees, so everything shown depends on shared GlobalVar state.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    public partial class FormPCI1220Cascade : Form
    {
        /// <summary>
        /// Both start at 0, which IsDevNumValid rejects, so the buttons report an error until a
        /// node has been selected.
        /// </summary>
        uint leftSelectedDev;
        uint rightSelectedDev;
        public FormPCI1220Cascade()
        {
            InitializeComponent();
        }

        private void UpdateDeviceTree()
        {
            int masterIndex = 0;
            int slaveIndex = 0;
            // The board ID is bits 12–23 of the device number, e.g. 0x25003000 gives 3 and the
            // label "PCI-1220 (S3) ...". If Lan matches none of the three cases, label2 keeps its
            // designer text.
            uint boradID = (GlobalVar.DeviceNum >> 12) & 0xfff;
            if (GlobalVar.Lan == "en-GB")
                label2.Text = "PCI-1220 (S" + Convert.ToString(boradID) + ") Slaves and Axes";
            else if (GlobalVar.Lan == "zh-CN")
                label2.Text = "PCI-1220 (S" + Convert.ToString(boradID) + ") 从卡和轴";
            else if (GlobalVar.Lan == "zh-TW")
                label2.Text = "PCI-1220 (S" + Convert.ToString(boradID) + ") 從卡和軸";
            // Remove stays disabled until a non-axis node is picked in the right tree.
            btn_RemoveSlave.Enabled = false;
            treeView1.Nodes.Clear();
            treeView2.Nodes.Clear();

            int AxesCount = (int)GlobalVar.SelectedMotionDevice.AxesCount;

            TreeNode tNode;
            MotionDevice mDevice;
            uint[] slaveDevices = new uint[16];

            uint dwCfgCount = 0;
            // Refills GlobalVar.CurAvailableDevs with at most 100 entries and sets dwCfgCount to
            // how many were found; the loop below reads only that many.
            int ret = Motion.mAcm_GetAvailableDevs(GlobalVar.CurAvailableDevs, 100, ref dwCfgCount);

            // On failure both trees stay empty, since they were cleared above, and the hex error
            // code is shown with the driver's text.
            if (ret != (int)ErrorCode.SUCCESS)
            {
                try
                {
                    StringBuilder tmpMsg = new StringBuilder("", 100);
                    // If the message lookup fails, nothing follows the colon in the box.
                    bool bGetMsg = Motion.mAcm_GetErrorMessage((uint)ret, tmpMsg, 100);
                    string ErrorMsg = "";
                    if (bGetMsg)
                        ErrorMsg = tmpMsg.ToString();
                    MessageBox.Show("Can not get available device with Error Code[0x" + Convert.ToString(ret, 16) + "]:" + ErrorMsg, "Setting Device RelationShips", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message, "Setting Device RelationShips", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            for (int i = 0; i < dwCfgCount; i++)
            {
                uint deviceNum = GlobalVar.CurAvailableDevs[i].DeviceNum;

                // Only device numbers whose top byte is 0x25 are treated as PCI-1220 boards; all
                // others are skipped.
                if ((deviceNum & 0xFF000000) == 0x25000000)
                {
                    // Each other board is opened only to read its master. Boards whose
                    // MasterDeviceNum is 0 become roots in the left tree, so current slaves of any
                    // master are not offered as roots.
                    if (deviceNum != GlobalVar.DeviceNum)
                    {
                        mDevice = new MotionDevice();
                        mDevice.DeviceType = "PCI1220";
                        mDevice.BoardID = (deviceNum >> 12) & 0xfff;
                        mDevice.Open();
                        if (mDevice.MasterDeviceNum == 0)
                        {
                            tNode = new TreeNode(string.Format("PCI-1220 (S{0:D})", (deviceNum >> 12) & (uint)0xfff));
                            tNode.ImageIndex = 1;
                            tNode.SelectedImageIndex = 2;
                            treeView1.Nodes.Add(tNode);
                            masterIndex = treeView1.Nodes.Count - 1;
                            slaveDevices = mDevice.SlaveDevices;
                            // The slave list ends at the first zero entry.
                            for (int j = 0; j < 16 & slaveDevices[j] != 0; j++)
                            {
                                tNode = new TreeNode(string.Format("PCI-1220 (S{0:D})", (slaveDevices[j] >> 12) & (uint)0xfff));
                                tNode.ImageIndex = 1;
                                tNode.SelectedImageIndex = 2;
                                treeView1.Nodes[masterIndex].Nodes.Add(tNode);
                            }
                        }
                        mDevice.Close();
                    }
                    else
                    {
                        // The current device is the single root of the right tree and always owns
                        // physical axes 0 and 1.
                        tNode = new TreeNode(string.Format("PCI-1220 (S{0:D}) (MDevice)", (GlobalVar.DeviceNum >> 12) & (uint)0xfff));
                        tNode.ImageIndex = 1;
                        tNode.SelectedImageIndex = 2;
                        treeView2.Nodes.Add(tNode);

                        tNode = new TreeNode(string.Format("Axis-PhyID=0"));
                        tNode.ImageIndex = 1;
                        tNode.SelectedImageIndex = 2;
                        treeView2.Nodes[0].Nodes.Add(tNode);

                        tNode = new TreeNode(string.Format("Axis-PhyID=1"));
                        tNode.ImageIndex = 1;
                        tNode.SelectedImageIndex = 2;
                        treeView2.Nodes[0].Nodes.Add(tNode);

                        slaveDevices = GlobalVar.SelectedMotionDevice.SlaveDevices;
                        for (int j = 0; j < 16 & slaveDevices[j] != 0; j++)
                        {
                            tNode = new TreeNode(string.Format("PCI-1220 (S{0:D}) (Slave)", (slaveDevices[j] >> 12) & (uint)0xfff));
                            tNode.ImageIndex = 1;
                            tNode.SelectedImageIndex = 2;
                            treeView2.Nodes[0].Nodes.Add(tNode);

                            slaveIndex = treeView2.Nodes[0].Nodes.Count - 1;
                            // Slave j adds the next two axis numbers after the master's, e.g.
                            // slave 0 gets 2 and 3, slave 1 gets 4 and 5.
                            tNode = new TreeNode(string.Format("Axis-PhyID={0:D}", j * 2 + 2));
                            tNode.ImageIndex = 1;
                            tNode.SelectedImageIndex = 2;
                            treeView2.Nodes[0].Nodes[slaveIndex].Nodes.Add(tNode);

                            tNode = new TreeNode(string.Format("Axis-PhyID={0:D}", j * 2 + 3));
                            tNode.ImageIndex = 1;
                            tNode.SelectedImageIndex = 2;
                            treeView2.Nodes[0].Nodes[slaveIndex].Nodes.Add(tNode);
                        }
                    }
                }
            }
            treeView1.ExpandAll();
            treeView2.ExpandAll();
        }

        private void FormPCI1220Cascade_Load(object sender, EventArgs e)
        {
            UpdateDeviceTree();
        }

        /// <summary>
        /// True when the number has any bit of 0x25000000 set; 0 gives false.
        /// </summary>
        public bool IsDevNumValid(uint DevNum)
        {
            return Convert.ToBoolean(DevNum & 0x25000000u);
        }

        /// <summary>
        /// Makes the board picked on the left a slave of the current device, then rebuilds the
        /// trees to show the new link.
        /// </summary>
        private void btn_AddSlave_Click(object sender, EventArgs e)
        {
            if (!IsDevNumValid(leftSelectedDev))
            {
                MessageBox.Show("Please select a device in the left panel first.", "Setting Device RelationShips", MessageBoxButtons.OK);
                return;
            }

            MotionDevice mDevice = new MotionDevice();
            mDevice.DeviceType = "PCI1220";
            mDevice.BoardID = (leftSelectedDev >> 12) & 0xFFF;
            mDevice.Open();
            // The property is written between Open and Close, so the board must be open when it is
            // set.
            mDevice.DeviceBelongsTo = GlobalVar.DeviceNum;
            mDevice.Close();
            UpdateDeviceTree();
        }

        private void btn_RemoveSlave_Click(object sender, EventArgs e)
        {
            if (!IsDevNumValid(rightSelectedDev))
            {
                MessageBox.Show("Please select a device in the left panel first.", "Setting Device RelationShips", MessageBoxButtons.OK);
                return;
            }

            MotionDevice mDevice = new MotionDevice();
            mDevice.DeviceType = "PCI1220";
            mDevice.BoardID = (rightSelectedDev >> 12) & 0xFFF;
            mDevice.Open();
            // A DeviceBelongsTo of 0 detaches the board from its master.
            mDevice.DeviceBelongsTo = 0;
            mDevice.Close();
            UpdateDeviceTree();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath of a child includes its parent's text, e.g. "PCI-1220 (S1)\PCI-1220 (S4)",
            // and the first "(" belongs to the root, so the root board's number is taken. For
            // "PCI-1220 (S5)", index1=9 and index2=12, Substring(11, 1) gives "5", and the result
            // is 0x25005000.
            string tempStr = treeView1.SelectedNode.FullPath;
            int index1 = tempStr.IndexOf("(");
            int index2 = tempStr.IndexOf(")");
            int index3 = Convert.ToInt32(tempStr.Substring(index1 + 2, index2 - index1 - 2));
            leftSelectedDev = Convert.ToUInt32((index3 << 12) | 0x25000000);
        }

        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Text is used here, not FullPath, so a slave node yields its own number.
            string tempStr = treeView2.SelectedNode.Text;
            // Axis nodes carry "PhyID" and cannot be removed. Any other node, including the
            // (MDevice) root, enables Remove.
            if (tempStr.IndexOf("PhyID") >= 0)
            {
                btn_RemoveSlave.Enabled = false;
                return;
            }
            else
                btn_RemoveSlave.Enabled = true;
            int index1 = tempStr.IndexOf("(");
            int index2 = tempStr.IndexOf(")");
            // The same parse as the left tree: the digits between "(S" and the first ")".
            int index3 = Convert.ToInt32(tempStr.Substring(index1 + 2, index2 - index1 - 2));
            rightSelectedDev = Convert.ToUInt32((index3 << 12) | 0x25000000);
        }
    }
}
