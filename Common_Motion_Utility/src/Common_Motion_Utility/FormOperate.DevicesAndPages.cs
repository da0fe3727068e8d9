/*
 * Keeps a tree of the motion cards the driver reports and, when one is chosen, opens that card
 * with its axes, one group and any I/O side, then shows only the operation tabs it supports.
 * RefreshDevices rebuilds the tree from the driver's list and gives each node a card tag.
 * tv_Devices_AfterSelect reopens a card through OpenDevice whenever its node object changes, then
 * rebuilds the tabs and hands the tag to the pages. Open card state lives in GlobalVar and is
 * cleared by CloseDevice before each new open. The single-axis, group and settings-file handlers
 * all act on axis1, group1 and GlobalVar.myAxis as OpenDevice left them.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using LorveNex;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The main window: the device tree of the cards the driver reports, and the operation tabs of
    /// the selected card.
    /// </summary>
    public partial class FormOperate : Form
    {
        /// <summary>
        /// Holder of the one Group that CloseDevice and OpenDevice swap in and out; groups[0].gp
        /// and group1 refer to the same object while a card is open.
        /// </summary>
        private class GroupItem
        {
            public Group gp;
        }

        private Axis axis1;
        /// <summary>
        /// Always one element; only its gp reference changes.
        /// </summary>
        private GroupItem[] groups = { new GroupItem() };
        private DOControl[] doControl = new DOControl[0];
        private DIControl[] diControl = new DIControl[0];
        private uint DOChanNum, DIChanNum;
        private PictureBox[] LedArray;
        private BitArray LastMotionIOArray;
        /// <summary>
        /// Per-axis event counters, indexed by axis number; OpenDevice sizes each one to the card's
        /// axis count.
        /// </summary>
        private uint[] m_AxDoneEvtCnt, m_AxCmpEvtCnt, m_AxErrorEvtCnt, m_AxLatchedEvtCnt, m_AxLatchBufDoneEvtCnt, m_AxVHStartCnt, m_AxVHEndCnt;
        private FormSynMotion formSynMotion;
        private FrmGMSystem frmGmSystem;
        private int motionAxisCount;
        /// <summary>
        /// Handle of the loaded path file; IntPtr.Zero means no path is loaded.
        /// </summary>
        private IntPtr m_PathHandle = IntPtr.Zero;
        private bool m_bLoadNewProperties;
        /// <summary>
        /// The tab last entered, so its pages can be told to leave when another tab is selected.
        /// </summary>
        private TabPage m_LastTab;
        /// <summary>
        /// While true, SelectedIndexChanged neither leaves nor enters a page.
        /// </summary>
        private bool m_ClearingTabs;

        partial void AddToolMenus();
        partial void AddInstallMenu();
        partial void CreateECATCardTag(uint devNum, ref IDeviceNodeTag tag);

        public FormOperate()
        {
            InitializeComponent();
            bt_SetAxPpt.Click += new EventHandler(this.bt_SetPpt_Click);
            bt_SetGpPpt.Click += new EventHandler(this.bt_SetPpt_Click);
            bt_GetAxPpt.Click += new EventHandler(this.bt_GetPpt_Click);
            bt_GetGpPpt.Click += new EventHandler(this.bt_GetPpt_Click);
            cb_PptAxHex.CheckedChanged += new EventHandler(this.cb_PptHex_CheckedChanged);
            tabMainControl.SelectedIndexChanged += new EventHandler(this.tabMainControl_SelectedIndexChanged);
            // Registered globally before the menus are built and the devices are listed.
            GlobalVar.MainFrm = this;
            AddToolMenus();
            AddInstallMenu();
            // First listing: neither flag is set, so no card is closed.
            RefreshDevices(false, false);
        }

        /// <summary>
        /// Only toggles StatusTimer; OpenDevice starts it when the card has axes or a DAQ side.
        /// </summary>
        private bool StatusTimerEnabled
        {
            get { return StatusTimer.Enabled; }
            set { StatusTimer.Enabled = value; }
        }

        #region device tree
        /// <summary>
        /// Lists the cards the driver reports under one root. closeCurrent closes the open card
        /// first (uninstalling it); removed says the open card itself went away.
        /// </summary>
        public void RefreshDevices(bool closeCurrent, bool removed)
        {
            // The open card is closed and its tabs removed only when both flags are set. Otherwise
            // it stays open, but its tree node is rebuilt below, so the next selection reopens it
            // because SelectedDeviceRoot no longer matches the new node.
            if (closeCurrent && removed)
            {
                CloseDevice();
                RemoveAllTabPage();
            }
            uint count = 0;
            // Fixed buffer of 100 entries, the most this call can return; a failed call counts as
            // zero devices, which leaves only the root node.
            GlobalVar.CurAvailableDevs = new DEV_LIST[100];
            int ret = Motion.mAcm_GetAvailableDevs(GlobalVar.CurAvailableDevs, 100, ref count);
            GlobalVar.deviceCount = ret == (int)ErrorCode.SUCCESS ? (int)count : 0;

            // the board numbers the virtual cards (type ids 167..175, FormInstallVitualDevice.GetDeviceNumber) use
            System.Collections.Generic.List<uint>[] vmLists = { GlobalVar.l_VMotion_1245UsedBoardID, GlobalVar.l_VMotion_1265UsedBoardID,
                GlobalVar.l_VMotion_1245EUsedBoardID, GlobalVar.l_VMotion_1285UsedBoardID, GlobalVar.l_VMotion_1285EUsedBoardID,
                GlobalVar.l_VMotion_1245VUsedBoardID, GlobalVar.l_VMotion_1245LUsedBoardID, GlobalVar.l_VMotion_1245SUsedBoardID,
                GlobalVar.l_VMotion_1285VUsedBoardID };
            // The used-board lists are rebuilt from scratch on every refresh, so boards of cards
            // that went away are dropped.
            foreach (var list in vmLists) list.Clear();
            for (int i = 0; i < GlobalVar.deviceCount; i++)
            {
                // The top byte of DeviceNum is the card type id.
                uint type = GlobalVar.CurAvailableDevs[i].DeviceNum >> 24;
                // The nine virtual type ids are consecutive, so type minus V_PCI1245 indexes
                // vmLists, whose order must follow the enum. Bits 12..23 are the board number,
                // e.g. a DeviceNum whose middle bits read 0x003 gives board 3.
                if (type >= (uint)DevTypeID.V_PCI1245 && type <= (uint)DevTypeID.V_PCI1285V)
                    vmLists[type - (uint)DevTypeID.V_PCI1245].Add((GlobalVar.CurAvailableDevs[i].DeviceNum >> 12) & 0xFFF);
            }

            // BeginUpdate/EndUpdate keep the tree from repainting once per added node.
            tv_Devices.BeginUpdate();
            tv_Devices.Nodes.Clear();
            TreeNode root = tv_Devices.Nodes.Add("Devices");
            for (int i = 0; i < GlobalVar.deviceCount; i++)
            {
                uint devNum = GlobalVar.CurAvailableDevs[i].DeviceNum;
                TreeNode node = new TreeNode(GlobalVar.CurAvailableDevs[i].DeviceName);
                // The tag carries the device number that tv_Devices_AfterSelect opens.
                node.Tag = CreateCardTag(devNum);
                root.Nodes.Add(node);
            }
            root.ExpandAll();
            tv_Devices.EndUpdate();
            DeviceStatusBar.Text = GlobalVar.deviceCount + " device(s) found.";
        }

        /// <summary>EtherCAT cards (top byte 0x62..0x70) get ECATCardTag, the others CMCardTag.</summary>
        private IDeviceNodeTag CreateCardTag(uint devNum)
        {
            uint type = devNum >> 24;
            IDeviceNodeTag tag = null;
            // The EtherCAT types are taken to be the consecutive range PCI1203..PCIE1203LMC.
            if (type >= (uint)DevTypeID.PCI1203 && type <= (uint)DevTypeID.PCIE1203LMC)
                CreateECATCardTag(devNum, ref tag);
            // CreateECATCardTag is a partial method: with no implementation the call is removed
            // and tag stays null, so these cards also fall back to CMCardTag.
            return tag ?? new CMCardTag(devNum);
        }

        /// <summary>Adds a newly installed virtual card to the tree (and its board number to the used ones).</summary>
        public void AddIntoVMList(uint devNum)
        {
            RefreshDevices(false, false);
        }

        private void tv_Devices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node has no tag, so selecting it does nothing.
            IDeviceNodeTag tag = e.Node.Tag as IDeviceNodeTag;
            if (tag == null) return;
            // Climbs to the node just under the root: from a slave node, its parent is the card,
            // whose parent is the root, so the loop stops at the card.
            TreeNode cardNode = e.Node;
            while (cardNode.Parent != null && cardNode.Parent.Parent != null) cardNode = cardNode.Parent;
            Cursor = Cursors.WaitCursor;
            // The card is reopened when nothing is open, when another device number is chosen, or
            // when this card's node was rebuilt by a refresh. Selecting another node of the same
            // open card skips the open and goes straight to the tabs.
            try
            {
                // a card node made anew by Refresh devices opens (and scans) its card again
                if (GlobalVar.SelectedMotionDevice == null || GlobalVar.DeviceNum != tag.DeviceNum || GlobalVar.SelectedDeviceRoot != cardNode)
                {
                    if (!OpenDevice(tag.DeviceNum, cardNode.Text)) { RemoveAllTabPage(); return; }    // the last card is closed: no tabs on it
                    GlobalVar.SelectedDeviceRoot = cardNode;
                    GlobalVar.SelectedNodeTag = tag;
                    try
                    {
                        // The subtree is built only once per node object; a refreshed node gets a
                        // fresh scan.
                        if (cardNode.Nodes.Count == 0) tag.CreateSubTreeNode(cardNode);    // the ring scan first: the map table refers to its slaves
                        tag.ChangeDeviceInit();
                    }
                    catch (Exception ex)
                    {
                        // e.g. the card's I/O table names slaves that this tree's scan lacks: the card is refused, the program stays
                        CloseDevice();
                        RemoveAllTabPage();
                        MessageBox.Show(ex.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Set again so a sub-node of an already open card becomes the tag that the pages
                // receive.
                GlobalVar.SelectedNodeTag = tag;
                SuspendLayout();
                // Tabs are rebuilt on every selection, even within the same card.
                RemoveAllTabPage();
                if (GlobalVar.deviceAxisCount > 0)
                {
                    AddSingleAxisPage();
                    AddMultiAxisPage();
                    uint ipo = GlobalVar.SelectedMotionDevice.IPOTypeMap;
                    // Any of bits 16, 17 or 18 of IPOTypeMap enables the sync page. For example,
                    // ipo = 0x20000 gives (ipo >> 17) & 1 = 1. A single-axis card never gets the
                    // page.
                    if ((((ipo >> 16) | (ipo >> 17) | (ipo >> 18)) & 0x1) == 1 && GlobalVar.deviceAxisCount > 1)
                        AddSyncMotionPage();
                }
                // Tab order is axis pages, then DAQ pages, then the GM page.
                AddDAQPages();
                if (GlobalVar.deviceAxisCount > 0) AddGmPage();
                ResumeLayout();
                // Called after the tabs exist, so the tag can act on them.
                tag.NodeSelected(this);
            }
            finally
            {
                // Restored on every path out, including the early returns.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the card, its axes, a group and (when the card has I/O) its DAQ side, and loads the
        /// settings saved for it.
        /// </summary>
        private bool OpenDevice(uint devNum, string devName)
        {
            // The previous card is closed first, so a failed open leaves no card open.
            CloseDevice();
            MotionDevice dev = new MotionDevice();
            // The enum name of the top byte; a type id the enum doesn't define gives its number as
            // text.
            dev.DeviceType = ((DevTypeID)(devNum >> 24)).ToString();    // the type as MotionDevice names it; the driver's name stays DeviceName
            // Board number from bits 12..23, as in RefreshDevices.
            dev.BoardID = (devNum >> 12) & 0xFFF;
            dev.DeviceNumber = devNum;
            // On failure only the status bar reports it; GlobalVar keeps the cleared state
            // CloseDevice left.
            uint ret = dev.Open();
            if (ret != (uint)ErrorCode.SUCCESS)
            {
                DeviceStatusBar.Text = "Open device failed: " + GlobalVar.GetErrorMessage(ret);
                return false;
            }
            GlobalVar.SelectedMotionDevice = dev;
            GlobalVar.DeviceNum = devNum;
            GlobalVar.DeviceName = devName;
            GlobalVar.DeviceType = dev.DeviceType;
            GlobalVar.FirmVersion = dev.FirmVersion;
            GlobalVar.deviceAxisCount = dev.AxesCount;
            uint n = GlobalVar.deviceAxisCount;
            // Counter arrays match the axis count; with zero axes they are empty.
            m_AxDoneEvtCnt = new uint[n]; m_AxCmpEvtCnt = new uint[n]; m_AxErrorEvtCnt = new uint[n]; m_AxLatchedEvtCnt = new uint[n];
            m_AxLatchBufDoneEvtCnt = new uint[n]; m_AxVHStartCnt = new uint[n]; m_AxVHEndCnt = new uint[n];

            GlobalVar.myAxis = new Axis[n];
            cmb_Axis.Items.Clear();
            cbx_Axes.Items.Clear();
            // Axis i is item i of both combo boxes, which cbx_Axes_ItemCheck and btnGpMove rely on
            // when they index myAxis by list position.
            for (uint i = 0; i < n; i++)
            {
                Axis ax = new Axis();
                ax.MotionDevice = dev;
                ax.PhyID = (AxID)i;
                ax.Open();
                // Counters are hooked before the axis is published in myAxis.
                CountAxisEvents(ax);
                GlobalVar.myAxis[i] = ax;
                cmb_Axis.Items.Add("Axis " + i);
                cbx_Axes.Items.Add("Axis " + i);
            }
            // A new, empty group each time; motionAxisCount is reset below to match it.
            group1 = new Group();
            groups[0].gp = group1;
            // EndsWith also matches a type name with a prefix before PCI1245S.
            if (dev.DeviceType.EndsWith("PCI1245S"))
            {
                // the SCARA card: its robot drives the SCARA dialogs of the Tools menu
                GlobalVar.SelectedScara = new SCARA { MotionDevice = dev };
                GlobalVar.SelectedScara.Open();
            }
            motionAxisCount = 0;
            InitGroupGrids();

            // The I/O side is opened with the same type and board, and kept only if it has DI, DO
            // or AI channels.
            DAQDevice daq = new DAQDevice();
            daq.DeviceType = dev.DeviceType;
            daq.BoardID = (devNum >> 12) & 0xFFF;
            if (daq.Open() == (uint)ErrorCode.SUCCESS && (daq.FtDiMaxChan > 0 || daq.FtDoMaxChan > 0 || daq.FtAiMaxDiffChan > 0))
                GlobalVar.SelectedDAQDevice = daq;

            // Settings file and speed fields apply only to cards with axes.
            if (n > 0)
            {
                axis1 = GlobalVar.myAxis[0];
                cmb_Axis.SelectedIndex = 0;
                // Loaded before UpdateSpeedParameters, so the speed fields show the loaded values.
                LoadIniFile();
                if (GlobalVar.LoadOperateForm) UpdateFormParameters(GlobalVar.formDevInfo);
                UpdateSpeedParameters();
                // The group fields show the group's values after the settings file has been
                // applied.
                txb_GpVelLow.Text = GlobalVar.DoubleToString(group1.VelLow);
                txb_GpVelHigh.Text = GlobalVar.DoubleToString(group1.VelHigh);
                txb_GpAcc.Text = GlobalVar.DoubleToString(group1.Acc);
                txb_GpDec.Text = GlobalVar.DoubleToString(group1.Dec);
            }
            // Status polling runs only when there is an axis or a DAQ side to read.
            StatusTimerEnabled = n > 0 || GlobalVar.SelectedDAQDevice != null;
            DeviceStatusBar.Text = devName + " opened, " + n + " axes.";
            return true;
        }

        private void InitGroupGrids()
        {
            // One position column per axis after the label column; rows exist only when there are
            // axes.
            int n = (int)GlobalVar.deviceAxisCount;
            dgv_Position.Columns.Clear();
            dgv_Position.Columns.Add("Item", "");
            for (int i = 0; i < n; i++) dgv_Position.Columns.Add("Ax" + i, "Axis " + i);
            if (n > 0)
            {
                dgv_Position.Rows.Add("Command");
                dgv_Position.Rows.Add("Feedback");
            }
            dgv_Ends.Rows.Clear();
            for (int i = 0; i < n; i++)
            {
                // Columns 1..3 hold the line end, arc center and arc end that btnGpMove reads,
                // with defaults 1000, 0 and 0.
                dgv_Ends.Rows.Add("Axis " + i, "1000", "0", "0");
                // Read-only until the axis joins the group in cbx_Axes_ItemCheck.
                dgv_Ends.Rows[i].ReadOnly = true;
            }
        }

        /// <summary>Closes the open card the way closing the window does, and forgets it.</summary>
        private void CloseDevice()
        {
            // Nothing open means nothing to close.
            if (GlobalVar.SelectedMotionDevice == null && GlobalVar.SelectedDAQDevice == null) return;
            // The closing handler is called with null arguments, as the window's own closing would
            // be, after groups[0] is given a Group if it has none.
            if (groups[0].gp == null) groups[0].gp = new Group();
            FrmOperate_FormClosing(null, null);
            // Clearing SelectedMotionDevice makes the next selection open its card again.
            GlobalVar.SelectedMotionDevice = null;
            GlobalVar.myAxis = null;
            GlobalVar.myCounter = null;
            if (GlobalVar.SelectedScara != null) GlobalVar.SelectedScara.Close();
            GlobalVar.SelectedScara = null;
            GlobalVar.deviceAxisCount = 0;
            groups[0].gp = null;
            group1 = null;
            axis1 = null;
            GlobalVar.SelectedNodeTag = null;
        }
        #endregion

        #region tabs
        public void AddTabPage(TabPage page)
        {
            // The Contains check keeps a page from being added twice.
            if (!tabMainControl.TabPages.Contains(page))
                tabMainControl.TabPages.Add(page);
        }

        public void RemoveAllTabPage()
        {
            // Every page still shown is told to leave before the tabs go away.
            foreach (TabPage page in tabMainControl.TabPages)
                foreach (Control c in page.Controls)
                    if (c is IOperatePage) ((IOperatePage)c).LeavePage();
            // Cleared so SelectedIndexChanged doesn't call LeavePage a second time on a removed
            // page.
            m_LastTab = null;
            // clearing moves the selection under Mono; no page is to be entered meanwhile
            m_ClearingTabs = true;
            tabMainControl.TabPages.Clear();
            m_ClearingTabs = false;
        }

        public void AddSingleAxisPage()
        {
            AddTabPage(tabPage1);
        }

        /// <summary>The single-axis page with the given axis chosen.</summary>
        public void AddSingleAxisPage(int axisIndex)
        {
            AddTabPage(tabPage1);
            // An index outside the axis list leaves the current axis selected.
            if (axisIndex >= 0 && axisIndex < cmb_Axis.Items.Count)
                cmb_Axis.SelectedIndex = axisIndex;
        }

        public void AddMultiAxisPage()
        {
            AddTabPage(tabPage2);
        }

        public void AddSyncMotionPage()
        {
            // The sync form is created once and embedded as a child; TopLevel must be false before
            // a Form can be added to another control's Controls. Later calls only show the tab
            // again.
            if (formSynMotion == null)
            {
                formSynMotion = new FormSynMotion { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
                tabPage3.Controls.Add(formSynMotion);
                formSynMotion.Show();
            }
            AddTabPage(tabPage3);
        }

        public void AddGmPage()
        {
            if (frmGmSystem == null)
            {
                // Built once with the card, axes and language current at the first call; later
                // calls reuse this instance.
                frmGmSystem = new FrmGMSystem(GlobalVar.DeviceNum, GlobalVar.SelectedMotionDevice, GlobalVar.deviceAxisCount, GlobalVar.myAxis, GlobalVar.Lan);
                frmGmSystem.TopLevel = false;
                frmGmSystem.WindowState = FormWindowState.Normal;
                frmGmSystem.FormBorderStyle = FormBorderStyle.None;
                frmGmSystem.Dock = DockStyle.Fill;
                tpGMSystem.Controls.Add(frmGmSystem);
                frmGmSystem.Show();
            }
            AddTabPage(tpGMSystem);
        }

        private void AddDAQPages()
        {
            DAQDevice daq = GlobalVar.SelectedDAQDevice;
            if (daq == null) return;
            // Panels are emptied before the channel controls are rebuilt, so repeated selections
            // don't stack them.
            if (daq.FtDiMaxChan > 0)
            {
                pn_DIValue.Controls.Clear();
                InitialDIChannel();
                AddTabPage(tabPage4);
            }
            if (daq.FtDoMaxChan > 0)
            {
                pn_DOValue.Controls.Clear();
                InitialDOChannel();
                AddTabPage(tabPage5);
            }
            // The AI tab needs no setup; AISampleTimer_Tick fills its list.
            if (daq.FtAiMaxDiffChan > 0) AddTabPage(tabPage6);
        }

        private void tabMainControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the selection changes caused by TabPages.Clear.
            if (m_ClearingTabs) return;
            // Leave the old tab first, then initialize the new one with the tag of the selected
            // node.
            if (m_LastTab != null)
                foreach (Control c in m_LastTab.Controls)
                    if (c is IOperatePage) ((IOperatePage)c).LeavePage();
            m_LastTab = tabMainControl.SelectedTab;
            if (m_LastTab != null)
                foreach (Control c in m_LastTab.Controls)
                    if (c is IOperatePage) ((IOperatePage)c).Initialize(GlobalVar.SelectedNodeTag);
        }

        private void AISampleTimer_Tick(object sender, EventArgs e)
        {
            // The list is rebuilt on each tick, one line per channel. For example, channel 2
            // reading 1.5 V shows "AI2: 1.500 V"; a channel whose read fails shows "--".
            DAQDevice daq = GlobalVar.SelectedDAQDevice;
            if (daq == null) return;
            lb_AIValue.BeginUpdate();
            lb_AIValue.Items.Clear();
            for (ushort ch = 0; ch < daq.FtAiMaxDiffChan; ch++)
            {
                float volt = 0;
                uint ret = daq.AiGetVoltData(ch, ref volt);
                lb_AIValue.Items.Add("AI" + ch + ": " + (ret == (uint)ErrorCode.SUCCESS ? volt.ToString("0.000") + " V" : "--"));
            }
            lb_AIValue.EndUpdate();
        }
        #endregion

        #region single axis
        /// <summary>The axis events, counted per axis for the Events boxes of the single-axis page.</summary>
        private void CountAxisEvents(Axis ax)
        {
            // Each handler uses the sender's PhyID as the index, so events of axis 2 raise element
            // 2.
            ax.MotionDone += (s, e) => m_AxDoneEvtCnt[(uint)((Axis)s).PhyID]++;
            ax.PositionCompare += (s, e) => m_AxCmpEvtCnt[(uint)((Axis)s).PhyID]++;
            ax.ErrorStop += (s, e) => m_AxErrorEvtCnt[(uint)((Axis)s).PhyID]++;
            ax.PositionLatch += (s, e) => m_AxLatchedEvtCnt[(uint)((Axis)s).PhyID]++;
            ax.LatchBufDone += (s, e) => m_AxLatchBufDoneEvtCnt[(uint)((Axis)s).PhyID]++;
            ax.VelHighStart += (s, e) => m_AxVHStartCnt[(uint)((Axis)s).PhyID]++;
            ax.VelHighEnd += (s, e) => m_AxVHEndCnt[(uint)((Axis)s).PhyID]++;
        }

        /// <summary>An error of the operation pages, in a box: their status bars are rewritten by StatusTimer.</summary>
        private static void ShowError(string msg)
        {
            MessageBox.Show(msg, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void ShowResult(uint ret)
        {
            // Success shows nothing.
            if (ret != (uint)ErrorCode.SUCCESS)
                ShowError(GlobalVar.GetErrorMessage(ret));
        }

        private void btnSetSpeed_Click(object sender, EventArgs e)
        {
            // Fields are assigned in order; a FormatException stops at the bad field, and the
            // fields before it keep their new values.
            try
            {
                axis1.VelLow = Convert.ToDouble(txb_VelLow.Text);
                axis1.VelHigh = Convert.ToDouble(txb_VelHigh.Text);
                axis1.Acc = Convert.ToDouble(txb_Acc.Text);
                axis1.Dec = Convert.ToDouble(txb_Dec.Text);
                axis1.Jerk = rdo_SCurve.Checked ? 1 : 0;
                // The jerk factor is read only for an S-curve.
                if (rdo_SCurve.Checked) axis1.JerkFactor = Convert.ToDouble(tbxJerkFac.Text);
            }
            catch (FormatException ex)
            {
                ShowError(ex.Message);
            }
            // Runs whether or not parsing failed.
            UpdateSpeedPattern();
        }

        /// <summary>PTP (relative or absolute), continuous or home, toward the button's side.</summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            // Any sender other than btnMoveP counts as the negative side.
            bool positive = sender == btnMoveP;
            double value;
            if (rdo_PtoPMove.Checked)
            {
                if (!double.TryParse(txb_Distance.Text, out value))
                {
                    ShowError("Distance must be a number.");
                    return;
                }
                // An absolute move ignores the direction button; a relative move negates the
                // distance on the negative side, e.g. 500 becomes MoveRel(-500). Continuous and
                // home moves pass direction 0 for positive and 1 for negative.
                if (rdo_Abs.Checked) ShowResult(axis1.MoveAbs(value));
                else ShowResult(axis1.MoveRel(positive ? value : -value));
            }
            else if (rdo_ContinueMove.Checked)
                ShowResult(axis1.MoveVel((ushort)(positive ? 0 : 1)));
            else
                ShowResult(axis1.Home(GlobalVar.HomeMode, positive ? 0u : 1u));
        }

        private void pbox_AxisDO_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // Boxes 4, 5 and 6 map to their channels; any other box is channel 7.
            ushort ch = (ushort)(pb == pbox_AxisDO4 ? 4 : pb == pbox_AxisDO5 ? 5 : pb == pbox_AxisDO6 ? 6 : 7);
            // On PCI1220 the same boxes address channels 0..3, e.g. DO5 becomes 1.
            if (GlobalVar.DeviceType == "PCI1220") ch -= 4;
            // Toggles the bit: a Tag of 1u writes 0, and any other Tag, null included, writes 1.
            ShowResult(axis1.DoSetBit(ch, (byte)((pb.Tag is uint && (uint)pb.Tag == 1u) ? 0 : 1)));
        }
        #endregion

        #region multi axis
        /// <summary>
        /// ItemCheck fires before the check changes, so assigning e.NewValue below undoes the click
        /// when the driver refuses.
        /// </summary>
        private void cbx_Axes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (group1 == null || GlobalVar.myAxis == null) return;
            Axis ax = GlobalVar.myAxis[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                // An axis already in the group makes a repeated check a no-op.
                if (((IList)group1.AxisList).Contains(ax)) return;
                group1.AxisList.Add(ax);
                // The group is opened again with the enlarged list; if that fails the axis is
                // taken back out, so list and driver stay in step.
                uint ret = group1.Open();
                if (ret != (uint)ErrorCode.SUCCESS)
                {
                    group1.AxisList.Remove(ax);
                    ShowError("Add axis failed: " + GlobalVar.GetErrorMessage(ret));
                    e.NewValue = CheckState.Unchecked;
                    return;
                }
                // motionAxisCount follows the number of axes in the group.
                motionAxisCount++;
            }
            else
            {
                if (!((IList)group1.AxisList).Contains(ax)) return;
                uint ret = group1.RemAxis(ax);
                if (ret != (uint)ErrorCode.SUCCESS)
                {
                    ShowError("Remove axis failed: " + GlobalVar.GetErrorMessage(ret));
                    e.NewValue = CheckState.Checked;
                    return;
                }
                motionAxisCount--;
            }
            // Only the rows of axes in the group can be edited.
            dgv_Ends.Rows[e.Index].ReadOnly = e.NewValue != CheckState.Checked;
        }

        private void btnSetParaMulti_Click(object sender, EventArgs e)
        {
            // As with the single axis, a FormatException stops at the bad field and leaves the
            // earlier ones set.
            try
            {
                group1.VelLow = Convert.ToDouble(txb_GpVelLow.Text);
                group1.VelHigh = Convert.ToDouble(txb_GpVelHigh.Text);
                group1.Acc = Convert.ToDouble(txb_GpAcc.Text);
                group1.Dec = Convert.ToDouble(txb_GpDec.Text);
                group1.Jerk = rdo_GpSCurve.Checked ? 1 : 0;
                group1.SFEnable = cbx_SpeedForward.Checked ? SFEnable.SF_EN : SFEnable.SF_DIS;
                group1.BldTime = Convert.ToUInt32(txb_blendTime.Text);
            }
            catch (FormatException ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>Line, arc or spiral of the axes in the group, with the end values of their rows.</summary>
        private void btnGpMove_Click(object sender, EventArgs e)
        {
            if (group1 == null || group1.AxisList.Count == 0)
            {
                ShowError("Add axes to the group first.");
                return;
            }
            // The arrays hold one entry per axis in the group, packed in axis order.
            uint count = (uint)group1.AxisList.Count;
            double[] line = new double[count], center = new double[count], end = new double[count];
            try
            {
                int k = 0;
                // k counts only group members. For example, with axes 0 and 2 in the group, rows 0
                // and 2 fill entries 0 and 1.
                for (int i = 0; i < GlobalVar.deviceAxisCount; i++)
                {
                    if (!((IList)group1.AxisList).Contains(GlobalVar.myAxis[i])) continue;
                    line[k] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[1].Value);
                    center[k] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[2].Value);
                    end[k] = Convert.ToDouble(dgv_Ends.Rows[i].Cells[3].Value);
                    k++;
                }
            }
            catch (FormatException ex)
            {
                ShowError(ex.Message);
                return;
            }
            // 0 when CW is checked, 1 otherwise.
            short dir = (short)(rdo_CW.Checked ? 0 : 1);
            uint ret;
            // Line moves use only the line ends; arc and spiral moves use the center and end
            // columns.
            if (rdo_Line.Checked)
                ret = rdo_GpAbsolute.Checked ? group1.MoveLinearAbs(line, ref count) : group1.MoveLinearRel(line, ref count);
            else if (rdo_Spiral.Checked)
                ret = rdo_GpAbsolute.Checked ? group1.MoveHelixAbs(center, end, ref count, dir) : group1.MoveHelixRel(center, end, ref count, dir);
            else
                ret = rdo_GpAbsolute.Checked ? group1.MoveCircularAbs(center, end, ref count, dir) : group1.MoveCircularRel(center, end, ref count, dir);
            if (ret != (uint)ErrorCode.SUCCESS) ShowError(GlobalVar.GetErrorMessage(ret));
        }

        private void buttonLoadPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Path file (*.bin)|*.bin|All files (*.*)|*.*" };
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Any loaded path is unloaded before the new one is loaded.
            buttonUnloadPath_Click(null, null);
            uint total = 0;
            // LoadPath fills the path handle and the number of commands read.
            uint ret = group1.LoadPath(dlg.FileName, ref m_PathHandle, ref total);
            if (ret != (uint)ErrorCode.SUCCESS) ShowError(GlobalVar.GetErrorMessage(ret));
            else MessageBox.Show("Path loaded, " + total + " commands.", "Contoso Common Motion Utility");   // the status bar is rewritten by StatusTimer
        }

        private void buttonUnloadPath_Click(object sender, EventArgs e)
        {
            // With no loaded path or no group, nothing is unloaded.
            if (m_PathHandle != IntPtr.Zero && group1 != null)
            {
                group1.UnloadPath(ref m_PathHandle);
                // Zeroed so a second unload does nothing.
                m_PathHandle = IntPtr.Zero;
            }
        }
        #endregion

        #region device settings file
        /// <summary>
        /// The keys only newer cards have (those SaveDeviceInfoToInifile skips for PCI1220/PCI1240)
        /// are read back only for the other cards.
        /// </summary>
        private void LoadNewPropertiesOrNot()
        {
            // Must run before LoadDeviceInfoFromInifile, which reads this flag to decide whether
            // to read s_AxisNewKeys.
            m_bLoadNewProperties = GlobalVar.DeviceType != "PCI1220" && GlobalVar.DeviceType != "PCI1240";
        }

        // INI key -> axis property, in the order SaveDeviceInfoToInifile writes them. The second
        // block holds the keys of newer cards only.
        private static readonly string[] s_AxisKeys =
        {
            "PlsPerUnit:PPU", "MaxVel:CfgMaxVel", "MaxAcc:CfgMaxAcc", "MaxDec:CfgMaxDec", "MaxJerk:CfgMaxJerk",
            "VelHigh:VelHigh", "VelLow:VelLow", "Acc:Acc", "Dec:Dec", "Jerk:Jerk", "JerkFactor:JerkFactor",
            "PlsInMde:PulseInMode", "PlsInLogic:PulseInLogic", "PlsInSrc:PulseInSource", "PlsOutMde:PulseOutMode",
            "AlmEnable:AlarmEnable", "AlmCommErrEnable:AlarmCommErrorEnable", "AlmLogic:AlarmLogic", "AlmReact:AlarmReact",
            "InpEnable:InpEnable", "InpLogic:InpLogic", "ErcLogic:ErcLogic", "ErcOnTime:ErcOnTime", "ErcOffTime:ErcOffTime",
            "ErcEnMde:ErcEnableMode", "SdEnable:SdEnable", "SdLogic:SdLogic", "SdReact:SdReact", "SdLatch:SdLatch",
            "PelEnable:PelEnable", "MelEnable:MelEnable", "ElLogic:ElLogic", "PelLogic:PelLogic", "MelLogic:MelLogic", "ElReact:ElReact",
            "MelToleranceEnable:MelToleranceEnable", "MelToleranceValue:MelToleranceValue", "PelToleranceEnable:PelToleranceEnable", "PelToleranceValue:PelToleranceValue",
            "SwMelEnable:SwMelEnable", "SwPelEnable:SwPelEnable", "SwMelReact:SwMelReact", "SwPelReact:SwPelReact", "SwMelValue:SwMelValue", "SwPelValue:SwPelValue",
            "SwMelToleranceEnable:SwMelToleranceEnable", "SwMelToleranceValue:SwMelToleranceValue", "SwPelToleranceEnable:SwPelToleranceEnable", "SwPelToleranceValue:SwPelToleranceValue",
            "OrgLogic:OrgLogic", "EzLogic:EzLogic", "HomeExSwitchMode:HomeExSwitchMode", "HomeCrossDis:HomeCrossDistance", "HomeAdjustTime:HomeAdjustTime",
            "HomeOffsetDistance:HomeOffsetDistance", "HomeOffsetVel:HomeOffsetVel", "HomeResetEnable:HomeResetEnable", "OrgReact:OrgReact",
            "CmpSrc:CompareSource", "CmpMethod:CompareMethod", "CmpPulseMode:ComparePulseMode", "CmpPulseLogic:ComparePulseLogic", "CmpPulseWidth:ComparePulseWidth",
            "CmpPulseWidthEx:ComparePulseWidthEx", "CmpEnable:CompareEnable", "GenDoEnable:GenDoEnable", "ExtMasterSrc:ExtMasterSrc", "ExtSelEnable:ExtSelEnable",
            "ExtPulseNum:ExtPulseNum", "ExtPulseInMode:ExtPulseInMode", "ExtPresetNum:ExtPresetNum",
            "AxJogPAssign:JogPAssign", "AxJogNAssign:JogNAssign", "AxCamDOAssign:CamDOAssign", "AxIN1StopAssign:IN1StopAssign",
        };
        /// <summary>
        /// Each entry of these tables is "IniKey:PropertyName", split at the colon; this second
        /// table is read only when m_bLoadNewProperties is set.
        /// </summary>
        private static readonly string[] s_AxisNewKeys =
        {
            "PlsInMaxFreq:PulseInMaxFreq", "BacklashEnable:BacklashEnable", "BacklashPulses:BacklashPulses", "BacklashVel:BacklashVel",
            "LatchEn:LatchEnable", "LatchLogic:LatchLogic", "LatchBufEnable:LatchBufEnable", "LatchBufMinDist:LatchBufMinDist", "LatchBufEventNum:LatchBufEventNum",
            "LatchBufSource:LatchBufSource", "LatchBufAxisID:LatchBufAxisID", "LatchBufEdge:LatchBufEdge", "CamDoEnable:CamDOEnable", "CamDOLoLimit:CamDOLoLimit",
            "CamDOHiLimit:CamDOHiLimit", "CamDoCmpSrc:CamDOCmpSrc", "CamDoLogic:CamDOLogic", "ModuleRange:ModuleRange", "SimStartSource:SimStartSource",
            "IN1StopEnable:IN1StopEnable", "IN1StopLogic:IN1StopLogic", "IN1StopReact:IN1StopReact", "IN2StopEnable:IN2StopEnable", "IN2StopLogic:IN2StopLogic", "IN2StopReact:IN2StopReact",
            "IN4StopEnable:IN4StopEnable", "IN4StopLogic:IN4StopLogic", "IN4StopReact:IN4StopReact", "IN5StopEnable:IN5StopEnable", "IN5StopLogic:IN5StopLogic", "IN5StopReact:IN5StopReact",
            "ALMFilterTime:ALMFilterTime", "LMTPFilterTime:LMTPFilterTime", "LMTNFilterTime:LMTNFilterTime", "IN1FilterTime:IN1FilterTime", "IN2FilterTime:IN2FilterTime",
            "ORGFilterTime:ORGFilterTime", "IN4FilterTime:IN4FilterTime", "IN5FilterTime:IN5FilterTime", "KillDec:KillDec", "PPUDenominator:PPUDenominator",
            "PulseOutReverse:PulseOutReverse", "JogVLTime:JogVLTime", "JogVelLow:JogVelLow", "JogVelHigh:JogVelHigh", "JogAcc:JogAcc", "JogDec:JogDec", "JogJerk:JogJerk",
            "HomeVelLow:HomeVelLow", "HomeVelHigh:HomeVelHigh", "HomeAcc:HomeAcc", "HomeDec:HomeDec", "HomeJerk:HomeJerk", "MaxErrorCnt:MaxErrorCnt",
        };

        /// <summary>
        /// Reads back what SaveDeviceInfoToInifile wrote and applies it to the card, its axes and the
        /// group. Keys missing from the file and properties the card refuses are skipped; a value
        /// that does not parse makes it return false, with the earlier values applied.
        /// </summary>
        private bool LoadDeviceInfoFromInifile(string filename, uint AxesCount)
        {
            // An empty value from IniReadValue is taken as a missing key and skipped throughout.
            IniFile ini = new IniFile(filename);
            try
            {
                string sec = "Device Config";
                string v = ini.IniReadValue(sec, "EmgLogic");
                if (v != "") SetProperty(GlobalVar.SelectedMotionDevice, "EmgLogic", v);
                v = ini.IniReadValue(sec, "EmgFilterTime");
                if (v != "") SetProperty(GlobalVar.SelectedMotionDevice, "EmgFilterTime", v);
                // Sections are named "AXIS 0 Config", "AXIS 1 Config" and so on. For example,
                // PlsPerUnit=1000 under "AXIS 1 Config" sets PPU of myAxis[1] to 1000.
                for (int i = 0; i < AxesCount; i++)
                {
                    sec = "AXIS " + i + " Config";
                    // Older cards read only the first table.
                    foreach (string[] keys in m_bLoadNewProperties ? new[] { s_AxisKeys, s_AxisNewKeys } : new[] { s_AxisKeys })
                        foreach (string pair in keys)
                        {
                            string[] kp = pair.Split(':');
                            v = ini.IniReadValue(sec, kp[0]);
                            if (v != "") SetProperty(GlobalVar.myAxis[i], kp[1], v);
                        }
                }
                sec = "Group Config";
                // The group keys carry a Gp prefix in the file but map to the group's plain
                // property names.
                foreach (string pair in new[] { "GpVelLow:VelLow", "GpVelHigh:VelHigh", "GpAcc:Acc", "GpDec:Dec", "GpJerk:Jerk", "SFEnable:SFEnable", "BldTime:BldTime" })
                {
                    string[] kp = pair.Split(':');
                    v = ini.IniReadValue(sec, kp[0]);
                    if (v != "") SetProperty(group1, kp[1], v);
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as text that won't convert, ends the load here; the values
                // applied before it stay on the card.
                return false;
            }
        }

        /// <summary>Sets a property from its INI text: enums by number, others by their own type.</summary>
        private static void SetProperty(object target, string name, string text)
        {
            // A property the target type lacks, or can't write, is skipped silently.
            PropertyInfo pi = target.GetType().GetProperty(name);
            if (pi == null || !pi.CanWrite) return;
            System.Type t = pi.PropertyType;
            // Enum values are stored as numbers, so "1" becomes the member with value 1. Other
            // types use Convert.ChangeType with the current culture. Conversion errors happen
            // outside the try, so they reach the caller.
            object value = t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(text)) : Convert.ChangeType(text, t);
            try
            {
                // Reflection wraps a setter's exception in TargetInvocationException, which is why
                // only that exception is caught here.
                pi.SetValue(target, value, null);
            }
            catch (TargetInvocationException)
            {
                // a property this card refuses is left as the card has it
            }
        }
        #endregion
    }
}
