/*
 * A three-page wizard form for editing an axis's properties. Page 1 picks the owning motion-device
 * component and the device type, page 2 shows which property groups sit in the Basic or Advance
 * list, and page 3 shows a tree of those groups. Two per-form records carry state between the
 * pages: m_TnNode holds each group's Basic/Advance placement and feeds both page 2 and page 3,
 * while m_TNVisible decides which groups page 3 shows and is rebuilt from the axis's feature maps
 * on every move to page 3. The Load handler sets up page 1, fills m_TnNode with defaults, then
 * writes or reads the TreeView.ini file. It also installs an application-wide message filter that,
 * together with ProcessCmdKey, holds back mouse-wheel and navigation keys while the grid's combo
 * box has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.IO;

using Advantech.Motion;
using Advantech.MotionComponent;

using System.Reflection;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace Advantech.MotionComponent{
	public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
 	{
        #region 添加组件变量
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList_Pic;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem numKeyToolStripMenuItem;
        private System.Windows.Forms.Panel pnlPage3;
        private System.Windows.Forms.Label lblDesp;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel pnlPageControl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// The axis being edited. Its Container supplies the motion-device components listed on
        /// page 1, and its feature-map properties decide which groups page 3 shows.
        /// </summary>
        private Axis m_Axis;

        /// <summary>
        /// One visibility flag per property group. setTreeNodeVisible fills it and
        /// initPropertyTreeView reads it.
        /// </summary>
        private TN_VISIBLE m_TNVisible;
        /// <summary>
        /// Placement of each property group, held as the strings "Basic" or "Advance". setListBox
        /// and initPropertyTreeView put a group in Basic only when its value is exactly "Basic", so
        /// any other value, null included, lands in Advance.
        /// </summary>
        private TN_NAME m_TnNode;
        private bool m_ShowNumKeypad;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.ComboBox cmbMotionDevice;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Label lblMotionDevice;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstAdvance;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.ListBox lstBasic;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        MotionDevice motionDevice1;
        /// <summary>
        /// True while the grid's combo box has focus. Both PreFilterMessage and ProcessCmdKey test
        /// it before holding back input.
        /// </summary>
        private bool m_IsDgvCmbEnter;
        /// <summary>
        /// True while the combo box's drop-down list is open. PreFilterMessage then lets every
        /// message through so the open list can still react.
        /// </summary>
        private bool m_IsCmbDropDown = false;
        /// <summary>
        /// Runs for every message on the application's UI thread once Load registers this form as a
        /// filter. Returning true drops the message before any control sees it, and returning false
        /// passes it on.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // The open drop-down case is checked first, so message 0x20A still reaches the list
            // while it is shown.
            if (m_IsCmbDropDown)
            {
                return false;
            }
            // Message 0x20A is dropped only while the combo box has focus and its list is closed.
            // Every other message passes.
            if (m.Msg == 0x20A && m_IsDgvCmbEnter)
            {
                return true;
            }
            return false;
        }   
        /// <summary>
        /// Returning true marks the key as handled, so the focused control never gets it and the
        /// form does not move focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_IsDgvCmbEnter)
            {
                // keyData carries modifier bits, so a case matches only the bare key. For example,
                // Shift+Tab is Keys.Tab | Keys.Shift, matches no case and goes to the default
                // branch.
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Tab:
                    case Keys.Return:
                        // Up, Down, Left, Right, Tab and Return are swallowed while the combo box
                        // has focus.
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #region 事件
        /// <summary>
        /// Starts the wizard on page 1 with Previous disabled. It fills the page-1 combo boxes,
        /// sets default group placements, then writes or reads the configuration file.
        /// </summary>
        private void AxisPropertiesEditor_Load(object sender, System.EventArgs e)
        {
            pnlPage1.Visible = true;
            pnlPage2.Visible = false;
            pnlPage3.Visible = false;
            btnPrevious.Enabled = false;
            btnNext.Enabled = true;
            // With Sorted set, both list boxes show their items alphabetically, whatever order
            // setListBox adds them in.
            lstBasic.Sorted = true;
            lstAdvance.Sorted = true;
            initPage1();
            // Runs before the configuration file is saved or loaded, so m_TnNode already holds its
            // defaults at that point.
            initTnNode();
            // Environment.CurrentDirectory is the process's working directory, so the file's
            // location depends on where the program was started from.
            m_TreeViewCfgPath = Environment.CurrentDirectory + ("\\TreeView.ini");
            // When the file is absent it is written rather than read.
            if (File.Exists(m_TreeViewCfgPath) == false)
            {
                SaveConfig(m_TreeViewCfgPath);
            }
            else
            {
                LoadConfig(m_TreeViewCfgPath);
            }
            // Enter, Leave, DropDown and DropDownClosed on cmb_Temp are the events that matter to
            // PreFilterMessage and ProcessCmdKey.
            cmb_Temp.Enter += new EventHandler(cmb_Temp_Enter);
            cmb_Temp.Leave += new EventHandler(cmb_Temp_Leave);
            cmb_Temp.DropDown += new EventHandler(cmb_Temp_DropDown);
            cmb_Temp.DropDownClosed += new EventHandler(cmb_Temp_DropDownClosed);
            // The filter is registered last, after every control it depends on has been set up.
            System.Windows.Forms.Application.AddMessageFilter(this);
        }
        #region
        /// <summary>
        /// Fills the two page-1 combo boxes. The motion-device list comes from the axis's design
        /// container, and the device-type list comes from the devices the motion library reports.
        /// </summary>
        private void initPage1()
        {
            // Each MotionDevice component's full name goes into cmbMotionDevice, and the component
            // itself goes into m_MotionDeviceList in the same order, so combo index i and list
            // index i refer to the same component.
            foreach (Component component in m_Axis.Container.Components)
            {
                // An exact type comparison, so a component whose type derives from MotionDevice is
                // not listed.
                if (component.GetType() == typeof(MotionDevice))
                {
                    cmbMotionDevice.Items.Add(TypeDescriptor.GetFullComponentName(component).ToString());
                    m_MotionDeviceList.Add((MotionDevice)component); 
                }
            }
            cmbMotionDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            // Selects the entry whose name matches the axis's current device. If no entry matches,
            // IndexOf returns -1 and the combo box is left with no selection.
            cmbMotionDevice.SelectedIndex = cmbMotionDevice.Items.IndexOf(TypeDescriptor.GetFullComponentName(m_Axis.MotionDevice).ToString());


            // A fixed buffer of 100 entries. The call writes the number of devices it found into
            // count.
            DEV_LIST[] buf = new DEV_LIST[100];
            uint count = 0;
            int iStatus = 0;
            // A status of 0 is treated as success. On any other status the device-type list stays
            // empty.
            iStatus = Advantech.Motion.Motion.mAcm_GetAvailableDevs(buf, 100, ref count);
            string devStr = "";
            if (iStatus == 0)
            {
                for (int i = 0; i < count; i++)
                {
                    devStr = buf[i].DeviceName;
                    // Only the first "-" and then the first space are removed. For example, "XX-12
                    // A B" becomes "XX12 A B" and then "XX12A B". The result must match the string
                    // built in setCmbDeviceType_SelectedItem for a selection to happen.
                    int index = devStr.IndexOf("-");
                    if (index != -1)
                    {
                        devStr = devStr.Remove(index, 1);
                    }
                    int index1 = devStr.IndexOf(" ");
                    if (index1 != -1)
                    {
                        devStr = devStr.Remove(index1, 1);
                    }
                    cmbDeviceType.Items.Add(devStr.ToString());

                }
            }
            // DropDownList stops free typing, so only the listed device strings can be chosen.
            cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Called after the list is filled, because the selection is found by searching these
            // items.
            setCmbDeviceType_SelectedItem();
        }
        #endregion
        #region 属性选项卡页
        /// <summary>
        /// Rebuilds the page-3 tree from scratch, with two roots, Basic and Advance. Each group
        /// whose m_TNVisible flag is true becomes a child of the root named by its m_TnNode value.
        /// </summary>
        private void initPropertyTreeView()
        {
            // Clearing first means repeated visits to page 3 do not stack duplicate roots.
            treeView1.Nodes.Clear();

            TreeNode Basic = new TreeNode();
            Basic.Text = "Basic";
            Basic.StateImageIndex = 2; /// Basic视为默认根节点.
            treeView1.Nodes.Add(Basic);

            TreeNode Advance = new TreeNode();
            Advance.Text = "Advance";
            Advance.StateImageIndex = 2; /// 2视为默认根节点.
            treeView1.Nodes.Add(Advance);

            
            // Children are added in the order of these blocks and the tree is not sorted, so a
            // root's children appear in this order. A group whose flag is false gets no node at
            // all.
            if (m_TNVisible.AlarmVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Alarm";
                // Only the exact string "Basic" puts a group under Basic. Any other value, null
                // included, sends it to Advance.
                if (m_TnNode.Alarm != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.ApplicationVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Application"; 
                if (m_TnNode.Application != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.AuxOutVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Aux/Gen Output";
                if (m_TnNode.AuxGenOutput != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.BacklashVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Backlash";
                if (m_TnNode.Backlash != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.BasicInfoVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Basic Info"; 
                if (m_TnNode.BasicInfo != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.CamDOVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Cam DO";
                if (m_TnNode.CamDO != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.ComparatorVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Comparator";
                if (m_TnNode.Comparator != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.ErcVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "ERC"; 
                if (m_TnNode.ERC != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.ExtDriveVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "External Drive";
                if (m_TnNode.ExternalDrive != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.HlmtVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "HLMT";
                if (m_TnNode.HLMT != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.HomeVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Home";
                if (m_TnNode.Home != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.InPositionVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "In Position";
                if (m_TnNode.InPosition != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.IN1StopVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN1 Stop";
                if (m_TnNode.IN1Stop != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.IN2StopVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN2 Stop";
                if (m_TnNode.IN2Stop != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.IN4StopVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN4 Stop";
                if (m_TnNode.IN4Stop != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.IN5StopVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "IN5 Stop";
                if (m_TnNode.IN5Stop != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.LatchVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Latch";
                if (m_TnNode.Latch != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.PulseInVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Pulse In";
                if (m_TnNode.PulseIn != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.PulseOutVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Pulse Out";
                if (m_TnNode.PulseOut != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.SlmtVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "SLMT";
                if (m_TnNode.SLMT != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.SdVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "SD";
                if (m_TnNode.SD != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.SimulateStartVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Simulate Start";
                if (m_TnNode.SimulateStart != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.SpeedPatternVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Speed Pattern";
                if (m_TnNode.SpeedPattern != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.VibrationVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "Vibration";
                if (m_TnNode.Vibration != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }
            if (m_TNVisible.DIFilterVisible)
            {
                TreeNode node = new TreeNode();
                node.Text = "DI Filter";
                if (m_TnNode.DIFilter != "Basic")
                {
                    Advance.Nodes.Add(node);
                }
                else
                {
                    Basic.Nodes.Add(node);
                }
            }

            // Runs after all nodes exist, because it only marks children that are already attached
            // to a root.
            initTreeNodeImage();
            treeView1.Font = new System.Drawing.Font("宋体", 10f, treeView1.Font.Style);
            // Expands both roots so every group is visible without clicking.
            treeView1.ExpandAll();

        }

        /// <summary>
        /// Default placements: 7 groups start in Basic and the other 18 in Advance, covering all 25
        /// groups used by setListBox and initPropertyTreeView.
        /// </summary>
        private void initTnNode()
        {
            m_TnNode.Alarm = "Basic";
            m_TnNode.BasicInfo = "Basic";
            m_TnNode.HLMT = "Basic";
            m_TnNode.SLMT = "Basic";
            m_TnNode.Home = "Basic";
            m_TnNode.PulseIn = "Basic";
            m_TnNode.PulseOut = "Basic";

            // Each of the following groups starts in Advance.
            m_TnNode.Application = "Advance";
            m_TnNode.AuxGenOutput = "Advance";
            m_TnNode.Backlash = "Advance";
            m_TnNode.CamDO = "Advance";
            m_TnNode.Comparator = "Advance";
            m_TnNode.ERC = "Advance";
            m_TnNode.ExternalDrive = "Advance";
            m_TnNode.InPosition = "Advance";
            m_TnNode.IN1Stop = "Advance";
            m_TnNode.IN2Stop = "Advance";
            m_TnNode.IN4Stop = "Advance";
            m_TnNode.IN5Stop = "Advance";
            m_TnNode.Latch = "Advance";
            m_TnNode.SD = "Advance";
            m_TnNode.SimulateStart = "Advance";
            m_TnNode.SpeedPattern = "Advance";
            m_TnNode.Vibration = "Advance";
            m_TnNode.DIFilter = "Advance";
        }

        /// <summary>
        /// Gives every child of each root state image 1. Roots keep the 2 set in
        /// initPropertyTreeView.
        /// </summary>
        private void initTreeNodeImage()
        {
            foreach (TreeNode root in treeView1.Nodes)
            {
                if (root.Nodes.Count > 0)
                {
                    foreach (TreeNode child in root.Nodes)
                    {
                        child.StateImageIndex = 1; /// 1视为默认子节点.
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Button
        /// <summary>
        /// Moves the wizard forward one page. Page 2 is tested before page 1, and only one page is
        /// visible at a time, so a single click advances a single page.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if (pnlPage2.Visible == true)
            {
                // The order matters: visibility must be recomputed from the axis before the tree
                // is built, because initPropertyTreeView reads m_TNVisible.
                setTreeNodeVisible();
                initPropertyTreeView();
                pnlPage1.Visible = false;
                pnlPage2.Visible = false;
                pnlPage3.Visible = true;

                btnPrevious.Enabled = true;
                // Page 3 is the last page, so Next is disabled there.
                btnNext.Enabled = false;
            }
            else if (pnlPage1.Visible == true)
            {
                // Page 2's lists are refilled from m_TnNode on every entry to it.
                setListBox();
                pnlPage1.Visible = false;
                pnlPage2.Visible = true;
                pnlPage3.Visible = false;

                btnPrevious.Enabled = true;
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the wizard back one page. On page 1 neither branch matches and nothing happens,
        /// which matches Previous being disabled there.
        /// </summary>
        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            if (pnlPage3.Visible == true)
            {
                pnlPage1.Visible = false;
                // Returning to page 2 refills both lists from m_TnNode so they match its current
                // state.
                setListBox();
                pnlPage2.Visible = true;
                pnlPage3.Visible = false;

                btnPrevious.Enabled = true;
                btnNext.Enabled = true;
            }
            else if (pnlPage2.Visible == true)
            {
                pnlPage1.Visible = true;
                pnlPage2.Visible = false;
                pnlPage3.Visible = false;

                // Page 1 is the first page, so Previous is disabled.
                btnPrevious.Enabled = false;
                btnNext.Enabled = true;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Puts each of the 25 group names in lstBasic or lstAdvance according to its m_TnNode
        /// value, so every name appears in exactly one list.
        /// </summary>
        private void setListBox()
        {
            // Both lists are cleared first so re-entering page 2 does not duplicate names.
            lstBasic.Items.Clear();
            lstAdvance.Items.Clear();
            // As in the tree, only the exact value "Basic" selects lstBasic, and anything else
            // selects lstAdvance.
            if (m_TnNode.Alarm != "Basic")
            {
                lstAdvance.Items.Add("Alarm");
            }
            else
            {
                lstBasic.Items.Add("Alarm");
            }
            if (m_TnNode.BasicInfo != "Basic")
            {
                lstAdvance.Items.Add("Basic Info");
            }
            else
            {
                lstBasic.Items.Add("Basic Info");
            }
            if (m_TnNode.HLMT != "Basic")
            {
                lstAdvance.Items.Add("HLMT");
            }
            else
            {
                lstBasic.Items.Add("HLMT");
            }
            if (m_TnNode.SLMT != "Basic")
            {
                lstAdvance.Items.Add("SLMT");
            }
            else
            {
                lstBasic.Items.Add("SLMT");
            }
            if (m_TnNode.Home != "Basic")
            {
                lstAdvance.Items.Add("Home");
            }
            else
            {
                lstBasic.Items.Add("Home");
            }
            if (m_TnNode.PulseIn != "Basic")
            {
                lstAdvance.Items.Add("Pulse In");
            }
            else
            {
                lstBasic.Items.Add("Pulse In");
            }
            if (m_TnNode.PulseOut != "Basic")
            {
                lstAdvance.Items.Add("Pulse Out");
            }
            else
            {
                lstBasic.Items.Add("Pulse Out");
            }



            if (m_TnNode.Application != "Basic")
            {
                lstAdvance.Items.Add("Application");
            }
            else
            {
                lstBasic.Items.Add("Application");
            }
            if (m_TnNode.AuxGenOutput != "Basic")
            {
                lstAdvance.Items.Add("Aux/Gen Output");
            }
            else
            {
                lstBasic.Items.Add("Aux/Gen Output");
            }
            if (m_TnNode.Backlash != "Basic")
            {
                lstAdvance.Items.Add("Backlash");
            }
            else
            {
                lstBasic.Items.Add("Backlash");
            }
            if (m_TnNode.CamDO != "Basic")
            {
                lstAdvance.Items.Add("Cam DO");
            }
            else
            {
                lstBasic.Items.Add("Cam DO");
            }
            if (m_TnNode.Comparator != "Basic")
            {
                lstAdvance.Items.Add("Comparator");
            }
            else
            {
                lstBasic.Items.Add("Comparator");
            }
            if (m_TnNode.ERC != "Basic")
            {
                lstAdvance.Items.Add("ERC");
            }
            else
            {
                lstBasic.Items.Add("ERC");
            }
            if (m_TnNode.ExternalDrive != "Basic")
            {
                lstAdvance.Items.Add("External Drive");
            }
            else
            {
                lstBasic.Items.Add("External Drive");
            }
            if (m_TnNode.InPosition != "Basic")
            {
                lstAdvance.Items.Add("In Position");
            }
            else
            {
                lstBasic.Items.Add("In Position");
            }
            if (m_TnNode.IN1Stop != "Basic")
            {
                lstAdvance.Items.Add("IN1 Stop");
            }
            else
            {
                lstBasic.Items.Add("IN1 Stop");
            }
            if (m_TnNode.IN2Stop != "Basic")
            {
                lstAdvance.Items.Add("IN2 Stop");
            }
            else
            {
                lstBasic.Items.Add("IN2 Stop");
            }
            if (m_TnNode.IN4Stop != "Basic")
            {
                lstAdvance.Items.Add("IN4 Stop");
            }
            else
            {
                lstBasic.Items.Add("IN4 Stop");
            }
            if (m_TnNode.IN5Stop != "Basic")
            {
                lstAdvance.Items.Add("IN5 Stop");
            }
            else
            {
                lstBasic.Items.Add("IN5 Stop");
            }
            if (m_TnNode.Latch != "Basic")
            {
                lstAdvance.Items.Add("Latch");
            }
            else
            {
                lstBasic.Items.Add("Latch");
            }
            if (m_TnNode.SD != "Basic")
            {
                lstAdvance.Items.Add("SD");
            }
            else
            {
                lstBasic.Items.Add("SD");
            }
            if (m_TnNode.SimulateStart != "Basic")
            {
                lstAdvance.Items.Add("Simulate Start");
            }
            else
            {
                lstBasic.Items.Add("Simulate Start");
            }
            if (m_TnNode.SpeedPattern != "Basic")
            {
                lstAdvance.Items.Add("Speed Pattern");
            }
            else
            {
                lstBasic.Items.Add("Speed Pattern");
            }
            if (m_TnNode.Vibration != "Basic")
            {
                lstAdvance.Items.Add("Vibration");
            }
            else
            {
                lstBasic.Items.Add("Vibration");
            }
            if (m_TnNode.DIFilter != "Basic")
            {
                lstAdvance.Items.Add("DI Filter");
            }
            else
            {
                lstBasic.Items.Add("DI Filter");
            } 
        }

        #endregion
        #region
        /// <summary>
        /// Computes which groups page 3 shows. It first writes a default for every flag, then
        /// overwrites the hardware-dependent flags from the axis's feature maps, where a non-zero
        /// map means the group is shown.
        /// </summary>
        private void setTreeNodeVisible()
        {
            #region 默认
            // Application, Basic Info, Speed Pattern and DI Filter are set only here and are never
            // overwritten below, so these four groups are always shown.
            m_TNVisible.ApplicationVisible		= true;
            m_TNVisible.IN1StopVisible		    = true;
            m_TNVisible.IN2StopVisible		    = true;
            m_TNVisible.IN4StopVisible		    = true;
            m_TNVisible.IN5StopVisible		    = true;
            m_TNVisible.BasicInfoVisible		= true;
            m_TNVisible.SpeedPatternVisible	    = true;
            m_TNVisible.PulseInVisible			= true;
            m_TNVisible.PulseOutVisible		    = true;
            m_TNVisible.AlarmVisible		    = true;
            m_TNVisible.InPositionVisible		= true;
            m_TNVisible.ErcVisible				= true;
            m_TNVisible.SdVisible				= true;
            m_TNVisible.HlmtVisible			    = true;
            m_TNVisible.SlmtVisible			    = true;
            m_TNVisible.HomeVisible			    = true;
            m_TNVisible.DIFilterVisible         = true;


            // The remaining defaults, false apart from Latch, are all replaced by the map checks
            // below.
            m_TNVisible.BacklashVisible		= false;
            m_TNVisible.VibrationVisible		= false;
            m_TNVisible.ExtDriveVisible		= false;
            m_TNVisible.AuxOutVisible			= false;
            m_TNVisible.ComparatorVisible		= false;
            m_TNVisible.LatchVisible          = true;
            m_TNVisible.CamDOVisible			= false;
            m_TNVisible.SimulateStartVisible	= false;
            #endregion

            
            // Each flag below becomes true when the matching map value is non-zero. For example, a
            // FtAlarmMap of 0 hides the Alarm group.
            m_TNVisible.AlarmVisible		= m_Axis.FtAlarmMap != 0 ? true : false;
            m_TNVisible.PulseInVisible		= m_Axis.FtPulseInMap != 0 ? true : false;
            m_TNVisible.PulseOutVisible 	= m_Axis.FtPulseOutMap != 0 ? true : false;
            m_TNVisible.InPositionVisible 	= m_Axis.FtInpMap != 0 ? true : false;
            m_TNVisible.ErcVisible 	        = m_Axis.FtErcMap != 0 ? true : false;
            m_TNVisible.SdVisible 	        = m_Axis.FtSdMap != 0 ? true : false;
            m_TNVisible.HlmtVisible 	    = m_Axis.FtHELMap != 0 ? true : false;
            // SLMT uses two maps and is shown when either one is non-zero.
            m_TNVisible.SlmtVisible 	    = m_Axis.FtSwMelMap != 0 || m_Axis.FtSwPelMap != 0 ? true : false;
            m_TNVisible.HomeVisible 	    = m_Axis.FtHomeMap != 0 ? true : false;
            m_TNVisible.BacklashVisible		= m_Axis.FtBacklashMap != 0 ? true : false;
            m_TNVisible.VibrationVisible	= m_Axis.FtVibrationMap  != 0 ? true : false;
            m_TNVisible.ExtDriveVisible		= m_Axis.FtExtDriveMap != 0 ? true : false;
            m_TNVisible.ComparatorVisible	= m_Axis.FtCompareMap != 0 ? true : false;
            m_TNVisible.LatchVisible        = m_Axis.FtLatchMap != 0 ? true : false;
            m_TNVisible.CamDOVisible    = m_Axis.FtCamDOMap != 0 ? true : false;
            // Aux/Gen Output is hidden only when FtGenDOMap is 0 and AuxOutEnable is NOT_SUPPORT.
            // A zero map with any other AuxOutEnable value still shows the group.
            m_TNVisible.AuxOutVisible		= (m_Axis.FtGenDOMap == 0 && m_Axis.AuxOutEnable == AuxOutEnable.NOT_SUPPORT) ? false : true;
            m_TNVisible.SimulateStartVisible = m_Axis.FtSimStartSourceMap != 0 ? true : false;
            m_TNVisible.IN1StopVisible 		= m_Axis.FtIN1Map != 0 ? true : false;
            m_TNVisible.IN2StopVisible 		= m_Axis.FtIN2Map != 0 ? true : false;
            m_TNVisible.IN4StopVisible 		= m_Axis.FtIN4Map != 0 ? true : false;
            m_TNVisible.IN5StopVisible 		= m_Axis.FtIN5Map != 0 ? true : false;
        }
        #endregion
        /// <summary>
        /// Selects the device-type entry that matches the axis's current motion device. The
        /// DeviceType and BoardID values are read through TypeDescriptor property descriptors
        /// rather than direct property access.
        /// </summary>
        private void setCmbDeviceType_SelectedItem()
        {
            string strDeviceType = TypeDescriptor.GetProperties(typeof(MotionDevice))["DeviceType"].GetValue(m_Axis.MotionDevice).ToString();
            string strBoardID = TypeDescriptor.GetProperties(typeof(MotionDevice))["BoardID"].GetValue(m_Axis.MotionDevice).ToString();
            // Builds the lookup key as the device type followed by "(M", the board ID and ")". For
            // example, type "XX12" with board ID 0 gives "XX12(M0)".
            strDeviceType = strDeviceType + "(M" + strBoardID + ")";

            // The key must equal one of the strings added in initPage1. If it matches none,
            // IndexOf returns -1 and the combo box shows no selection.
            cmbDeviceType.SelectedIndex = cmbDeviceType.Items.IndexOf(strDeviceType);
        }
        #endregion
    }
}
