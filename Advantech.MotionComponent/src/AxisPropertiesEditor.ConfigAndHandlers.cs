/*
 * This partial Windows Forms class edits one Axis and remembers how its tree-view categories are
 * split. Two combo boxes choose the axis's motion device and that device's type, with a board ID
 * taken from the type text. A grid bound to a two-column DataTable shows name/value pairs, and one
 * hidden combo box lives inside the grid for in-cell choices. Two list boxes move categories
 * between "Basic" and "Advance"; each move goes through changeParentNode into m_TnNode. LoadConfig
 * fills m_TnNode from an INI section, and SaveConfig writes it back when the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Design;
using System.Data;
using System.Runtime.InteropServices;
using System.IO.Ports;

using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : System.Windows.Forms.Form ,IMessageFilter
    {
        /// <summary>
        /// Returned as uint by SaveConfig and LoadConfig next to (uint)ErrorCode.SUCCESS: the first
        /// when m_Axis or its MotionDevice is null, the second when INI access throws.
        /// </summary>
        private const uint ERR_BOARD_NO_INIT = 0x80000005;
        private const uint ERR_CONFIG_FILE_FAIL = 0x80000042;

        /// <summary>
        /// Backs dataGridView1 with two string columns; the "Name" column is read-only in both the
        /// table and the grid.
        /// </summary>
        private DataTable DT = new DataTable();
        /// <summary>
        /// One shared drop-down-list combo that the constructor adds to the grid's Controls and
        /// hides, so only listed values can be picked when it is shown over a cell.
        /// </summary>
        private ComboBox cmb_Temp = new ComboBox();
        /// <summary>
        /// Must stay index-aligned with cmbMotionDevice's items, because both SelectedIndexChanged
        /// handlers index this list with a combo's SelectedIndex.
        /// </summary>
        ArrayList m_MotionDeviceList = new ArrayList();
        /// <summary>
        /// Path handed to SaveConfig when the form closes; it starts empty.
        /// </summary>
        string m_TreeViewCfgPath = "";

        #region - Key Board Event -------

        /// <summary>
        /// These four handlers only set flags: m_IsDgvCmbEnter while focus is in the grid combo,
        /// m_IsCmbDropDown while its list is open.
        /// </summary>
        private void cmb_Temp_Enter(object sender, EventArgs e)
        {
            m_IsDgvCmbEnter = true;
        }

        private void cmb_Temp_Leave(object sender, EventArgs e)
        {
            m_IsDgvCmbEnter = false;
        }

        private void cmb_Temp_DropDown(object sender, EventArgs e)
        {
            m_IsCmbDropDown = true;
        }

        private void cmb_Temp_DropDownClosed(object sender, EventArgs e)
        {
            m_IsCmbDropDown = false;
        }

        #endregion

        /// <summary>
        /// Writes DeviceType through its PropertyDescriptor on the device at cmbMotionDevice's
        /// index, then reads a board ID from the text. The ID starts two characters after the first
        /// "(" and ends before the first ")": for "Dev( 12)" "(" is at 3 and ")" at 7, so
        /// Substring(5, 2) gives "12". Text without both brackets leaves BoardID unchanged, and
        /// non-numeric text makes Convert.ToUInt32 throw.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.ComponentModel.TypeDescriptor.GetProperties (typeof(MotionDevice))["DeviceType"].SetValue(m_MotionDeviceList[cmbMotionDevice.SelectedIndex],((ComboBox)sender).Text);
            
            int iPos1 = ((ComboBox)sender).Text.IndexOf("(");
            int iPos2 = ((ComboBox)sender).Text.IndexOf(")");
            if (iPos1 != -1 && iPos2 != -1)
            {
                uint uBID = Convert.ToUInt32(((ComboBox)sender).Text.Substring(iPos1 + 2, iPos2 - iPos1 - 2));
                System.ComponentModel.TypeDescriptor.GetProperties(typeof(MotionDevice))["BoardID"].SetValue(m_MotionDeviceList[cmbMotionDevice.SelectedIndex], uBID);
            }
        }

        /// <summary>
        /// Stores the chosen device on m_Axis through its PropertyDescriptor before calling
        /// setCmbDeviceType_SelectedItem, so that call runs with the new device already assigned.
        /// </summary>
        private void cmbMotionDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.ComponentModel.TypeDescriptor.GetProperties(typeof(Axis))["MotionDevice"].SetValue(m_Axis, m_MotionDeviceList[((ComboBox)sender).SelectedIndex]);
            setCmbDeviceType_SelectedItem();
        }

        public AxisPropertiesEditor(Axis axis)
        {
            // InitializeComponent has to run first, since every control used below is created
            // there.
            InitializeComponent();
            m_Axis = axis;

            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
            DT.Columns.Add("Name");
            DT.Columns.Add("Configuration Value");
            
            // DataSource is set while AutoGenerateColumns is still on, so the grid generates one
            // column per table column and Columns[0] and Columns[1] exist for the width and
            // read-only settings that follow.
            dataGridView1.DataSource = DT;
            dataGridView1.Columns[0].DataPropertyName = DT.Columns[0].ToString();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Columns[0].Width = 150;
            dataGridView1.Columns[1].Width = 150;
            DT.Columns[0].ReadOnly = true;
            dataGridView1.Columns[0].ReadOnly = true;
            
            cmb_Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Temp.Visible = false;

            // Only this handler is attached in code; the Enter, Leave and drop-down handlers above
            // are not wired here.
            cmb_Temp.SelectedIndexChanged += new EventHandler(cmb_Temp_SelectedIndexChanged);

            // As a child of the grid, the combo is positioned in the grid's own coordinates and
            // can be drawn over a cell.
            dataGridView1.Controls.Add(cmb_Temp);
        }

        /// <summary>
        /// Writes all 25 m_TnNode fields as keys in the section named from the form title plus "
        /// TreeView Config", so a different title gives a different section. Key names match
        /// LoadConfig's, including the spaced "DI Filter". Any exception becomes
        /// ERR_CONFIG_FILE_FAIL.
        /// </summary>
        private uint SaveConfig(string ConfigPath)
        {
            if (m_Axis == null || m_Axis.MotionDevice == null)
            {
                return ERR_BOARD_NO_INIT;
            }

            try
            {
                IniFile cfg = new IniFile(ConfigPath);
                string strSection = this.Text + " TreeView Config";
                        
                cfg.IniWriteValue(strSection, "Alarm", m_TnNode.Alarm);
                cfg.IniWriteValue(strSection, "BasicInfo", m_TnNode.BasicInfo);
                cfg.IniWriteValue(strSection, "HLMT", m_TnNode.HLMT);
                cfg.IniWriteValue(strSection, "SLMT", m_TnNode.SLMT);
                cfg.IniWriteValue(strSection, "Home", m_TnNode.Home);
                cfg.IniWriteValue(strSection, "PulseIn", m_TnNode.PulseIn);
                cfg.IniWriteValue(strSection, "PulseOut", m_TnNode.PulseOut);
                cfg.IniWriteValue(strSection, "Application", m_TnNode.Application);
                cfg.IniWriteValue(strSection, "AuxGenOutput", m_TnNode.AuxGenOutput);
                cfg.IniWriteValue(strSection, "Backlash", m_TnNode.Backlash);
                cfg.IniWriteValue(strSection, "CamDO", m_TnNode.CamDO);
                cfg.IniWriteValue(strSection, "Comparator", m_TnNode.Comparator);
                cfg.IniWriteValue(strSection, "ERC", m_TnNode.ERC);
                cfg.IniWriteValue(strSection, "ExternalDrive", m_TnNode.ExternalDrive);
                cfg.IniWriteValue(strSection, "InPosition", m_TnNode.InPosition);
                cfg.IniWriteValue(strSection, "IN1Stop", m_TnNode.IN1Stop);
                cfg.IniWriteValue(strSection, "IN2Stop", m_TnNode.IN2Stop);
                cfg.IniWriteValue(strSection, "IN4Stop", m_TnNode.IN4Stop);
                cfg.IniWriteValue(strSection, "IN5Stop", m_TnNode.IN5Stop);
                cfg.IniWriteValue(strSection, "Latch", m_TnNode.Latch);
                cfg.IniWriteValue(strSection, "SD", m_TnNode.SD);
                cfg.IniWriteValue(strSection, "SimulateStart", m_TnNode.SimulateStart);
                cfg.IniWriteValue(strSection, "SpeedPattern", m_TnNode.SpeedPattern);
                cfg.IniWriteValue(strSection, "Vibration", m_TnNode.Vibration);
                cfg.IniWriteValue(strSection, "DI Filter", m_TnNode.DIFilter);
                
                return (uint)ErrorCode.SUCCESS;
            }
            catch (System.Exception)
            {
                return ERR_CONFIG_FILE_FAIL;
            }
        }

        /// <summary>
        /// Mirror of SaveConfig: the same section and the same 25 keys are read straight into
        /// m_TnNode, overwriting every field with whatever IniReadValue returns. Only
        /// SystemException is caught here, a narrower catch than SaveConfig's.
        /// </summary>
        private uint LoadConfig(string ConfigPath)
        {
            if (m_Axis == null || m_Axis.MotionDevice == null)
            {
                return ERR_BOARD_NO_INIT;
            }

            try
            {
                IniFile cfg = new IniFile(ConfigPath);
                string strSection = this.Text + " TreeView Config";
                
                m_TnNode.Alarm = cfg.IniReadValue(strSection, "Alarm");
                m_TnNode.BasicInfo = cfg.IniReadValue(strSection, "BasicInfo");
                m_TnNode.HLMT = cfg.IniReadValue(strSection, "HLMT");
                m_TnNode.SLMT = cfg.IniReadValue(strSection, "SLMT");
                m_TnNode.Home = cfg.IniReadValue(strSection, "Home");
                m_TnNode.PulseIn = cfg.IniReadValue(strSection, "PulseIn");
                m_TnNode.PulseOut = cfg.IniReadValue(strSection, "PulseOut");
                m_TnNode.Application = cfg.IniReadValue(strSection, "Application");
                m_TnNode.AuxGenOutput = cfg.IniReadValue(strSection, "AuxGenOutput");
                m_TnNode.Backlash = cfg.IniReadValue(strSection, "Backlash");
                m_TnNode.CamDO = cfg.IniReadValue(strSection, "CamDO");
                m_TnNode.Comparator = cfg.IniReadValue(strSection, "Comparator");
                m_TnNode.ERC = cfg.IniReadValue(strSection, "ERC");
                m_TnNode.ExternalDrive = cfg.IniReadValue(strSection, "ExternalDrive");
                m_TnNode.InPosition = cfg.IniReadValue(strSection, "InPosition");
                m_TnNode.IN1Stop = cfg.IniReadValue(strSection, "IN1Stop");
                m_TnNode.IN2Stop = cfg.IniReadValue(strSection, "IN2Stop");
                m_TnNode.IN4Stop = cfg.IniReadValue(strSection, "IN4Stop");
                m_TnNode.IN5Stop = cfg.IniReadValue(strSection, "IN5Stop");
                m_TnNode.Latch = cfg.IniReadValue(strSection, "Latch");
                m_TnNode.SD = cfg.IniReadValue(strSection, "SD");
                m_TnNode.SimulateStart = cfg.IniReadValue(strSection, "SimulateStart");
                m_TnNode.SpeedPattern = cfg.IniReadValue(strSection, "SpeedPattern");
                m_TnNode.Vibration = cfg.IniReadValue(strSection, "Vibration");
                m_TnNode.DIFilter = cfg.IniReadValue(strSection, "DI Filter");
                return (uint)ErrorCode.SUCCESS;

            }
            catch (System.SystemException)
            {
                return ERR_CONFIG_FILE_FAIL;
            }
        }

        /// <summary>
        /// Maps a list item's display text to the matching m_TnNode field and stores the target
        /// group name there. Display texts carry spaces ("Basic Info", "Pulse In") while the INI
        /// keys do not, so both spellings must be updated together. Text matching no case changes
        /// nothing.
        /// </summary>
        private void changeParentNode(string strTnName,string strParentNode)
        {
            switch (strTnName)
            {
                case "Alarm":
                    m_TnNode.Alarm = strParentNode;
                    break;
                case "Basic Info":
                    m_TnNode.BasicInfo = strParentNode;
                    break;
                case "HLMT":
                    m_TnNode.HLMT = strParentNode;
                    break;
                case "SLMT":
                    m_TnNode.SLMT = strParentNode;
                    break;
                case "Home":
                    m_TnNode.Home = strParentNode;
                    break;
                case "Pulse In":
                    m_TnNode.PulseIn = strParentNode;
                    break;
                case "Pulse Out":
                    m_TnNode.PulseOut = strParentNode;
                    break;
                case "Application":
                    m_TnNode.Application = strParentNode;
                    break;
                case "Aux/Gen Output":
                    m_TnNode.AuxGenOutput = strParentNode;
                    break;
                case "Backlash":
                    m_TnNode.Backlash = strParentNode;
                    break;
                case "Cam DO":
                    m_TnNode.CamDO = strParentNode;
                    break;
                case "Comparator":
                    m_TnNode.Comparator = strParentNode;
                    break;
                case "ERC":
                    m_TnNode.ERC = strParentNode;
                    break;
                case "External Drive":
                    m_TnNode.ExternalDrive = strParentNode;
                    break;
                case "In Position":
                    m_TnNode.InPosition = strParentNode;
                    break;
                case "IN1 Stop":
                    m_TnNode.IN1Stop = strParentNode;
                    break;
                case "IN2 Stop":
                    m_TnNode.IN2Stop = strParentNode;
                    break;
                case "IN4 Stop":
                    m_TnNode.IN4Stop = strParentNode;
                    break;
                case "IN5 Stop":
                    m_TnNode.IN5Stop = strParentNode;
                    break;
                case "Latch":
                    m_TnNode.Latch = strParentNode;
                    break;
                case "SD":
                    m_TnNode.SD = strParentNode;
                    break;
                case "Simulate Start":
                    m_TnNode.SimulateStart = strParentNode;
                    break;
                case "Speed Pattern":
                    m_TnNode.SpeedPattern = strParentNode;
                    break;
                case "Vibration":
                    m_TnNode.Vibration = strParentNode;
                    break;
                case "DI Filter":
                    m_TnNode.DIFilter = strParentNode;
                    break;
            }
        }

        /// <summary>
        /// Flips m_ShowNumKeypad and the menu check mark together, so the two always agree after a
        /// click.
        /// </summary>
        private void numKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (numKeyToolStripMenuItem.Checked == false)
            {
                m_ShowNumKeypad = true;
                numKeyToolStripMenuItem.Checked = true;
            }
            else if (numKeyToolStripMenuItem.Checked == true)
            {
                m_ShowNumKeypad = false;
                numKeyToolStripMenuItem.Checked = false;
            }
        }

        private void AxisPropertiesEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form registered itself as a message filter; removing it here stops it from
            // receiving messages after closing. SaveConfig's return code is ignored.
            Application.RemoveMessageFilter(this);
            SaveConfig(m_TreeViewCfgPath);
        }

        /// <summary>
        /// Moves the selected item from Advance to Basic and records "Basic" for it. The index is
        /// saved before removal because the selection is lost once the item is removed.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (lstAdvance.SelectedIndex == -1)
            {
                return;
            }

            int index = lstAdvance.SelectedIndex;
            changeParentNode(lstAdvance.SelectedItem.ToString(), "Basic");
            lstBasic.Items.Add(lstAdvance.SelectedItem);
            lstAdvance.Items.Remove(lstAdvance.SelectedItem);
            // Keeps the selection at the same position, or on the previous item when the last one
            // was removed: with 3 items and index 2 selected, the count drops to 2, so index 1 is
            // selected. Removing the only item selects -1, which clears the selection.
            if (index != lstAdvance.Items.Count)
            {
                lstAdvance.SelectedIndex = index;
            }
            else
            {
                lstAdvance.SelectedIndex = index-1;
            }
        }

        /// <summary>
        /// Mirror of btnRight_Click: moves the selected Basic item to Advance and records
        /// "Advance", with the same selection rule.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (lstBasic.SelectedIndex == -1)
            {
                return;
            }
            int index = lstBasic.SelectedIndex;
            changeParentNode(lstBasic.SelectedItem.ToString(), "Advance");
            lstAdvance.Items.Add(lstBasic.SelectedItem);
            lstBasic.Items.Remove(lstBasic.SelectedItem);
            if (index != lstBasic.Items.Count)
            {
                lstBasic.SelectedIndex = index;
            }
            else
            {
                lstBasic.SelectedIndex = index-1;
            }
        }

        private void lstAdvance_Enter(object sender, EventArgs e)
        {
            // Entering a list clears its selection, so an arrow button does nothing until the user
            // picks an item.
            lstAdvance.SelectedIndex = -1;
        }

        private void lstBasic_Enter(object sender, EventArgs e)
        {
            lstBasic.SelectedIndex = -1;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // initTnNode runs before setListBox; keep this order when changing either call.
            initTnNode();
            setListBox();
        }

        /// <summary>
        /// Standard designer pattern: the components container is disposed only when disposing is
        /// true, before the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
