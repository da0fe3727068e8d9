/*
 * Shows one EtherCAT ring master's settings in labels, text boxes and combo boxes, and writes
 * edits back. Assigning Master fills every field from a MasterInfo object. It also queries the
 * motion device to decide whether the warning-threshold row is shown. Master must be set before
 * any button is used, because the handlers read the master field. Each apply button converts
 * control text to unsigned integers and either assigns it to master or writes it to the device,
 * then reports success or the exception text in a message box. The topology button opens one
 * reused FormTopology window, and a slave click in it selects the matching node in the device
 * tree.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The user control to implement the page 'Operation' of device 'EtherCAT Ring 0'.
    /// </summary>
    public class CtrlMasterInfo : UserControl
    {
        /// <summary>
        /// Master data shown and edited here; null until the Master property is assigned.
        /// </summary>
        private MasterInfo master;
        /// <summary>
        /// The topology window, created on first use and reused until it is disposed.
        /// </summary>
        private FormTopology topo;
        /// <summary>
        /// Group-box caption as loaded from resources; the ring suffix is always appended to this
        /// saved text, so setting Master repeatedly never stacks suffixes.
        /// </summary>
        private string gpboxText;
        private System.ComponentModel.IContainer components;
        private GroupBox gpbox;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblMasterName;
        internal Label textMasterName;
        internal Label textSlaveCount;
        private Label lblSlaveCount;
        private Label lblCycleTime;
        private Button btnTopology;
        private Label lblMasterDescription;
        internal Label textMasterDescription;
        private Label lblShiftTime;
        private TextBox textMasterShiftTime;
        private Label lblLostFrameThreshold;
        private Button btnEditLostFrameThreshold;
        private TextBox textLostFrameThreshold;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private ComboBox cbCycleTime;
        private Button btnEditCycleTime;
        private Label lbDisconnectFlag;
        private TextBox textWarnThreshold;
        private Label lblLostFrameWarning;
        private ComboBox cbDisconnectFlag;
        private Label lblKeepValue;
        private Panel panel1;
        private Button button1;
        private ComboBox cbKeepValue;

        /// <summary>
        /// Initialize an instance of CtrlMasterInfo class.
        /// </summary>
        public CtrlMasterInfo()
        {
            // The caption must be read after InitializeComponent, because resources set gpbox.Text
            // there.
            InitializeComponent();
            gpboxText = gpbox.Text;
        }

        /// <summary>
        /// Initialize an instance of CtrlMasterInfo class.
        /// </summary>
        /// <param name="master">The EtherCAT master's information.</param>
        public CtrlMasterInfo(MasterInfo master)
        {
            InitializeComponent();
            gpboxText = gpbox.Text;
            // Runs the Master setter, so the whole page is filled during construction.
            this.Master = master;
        }

        /// <summary>
        /// Get and set the EtherCAT master's information.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public MasterInfo Master
        {
            get { return master; }
            set
            {
                master = value;
                // The custom format turns the ring index into a suffix; for example, ring index 1
                // gives " (R1)".
                gpbox.Text = gpboxText + value.RingIndex.ToString(" (R0)");
                textMasterName.Text = value.Name;
                // The current cycle time is added and the list deduplicated first; otherwise a
                // value missing from the resource choices could not be selected in this
                // DropDownList box.
                cbCycleTime.Items.Add(value.CycleTime.ToString());
                RemoveRepeatItem(cbCycleTime);
                cbCycleTime.Text = value.CycleTime.ToString();
                textSlaveCount.Text = value.Slaves.Count.ToString();
                textMasterDescription.Text = value.Description;
                textMasterShiftTime.Text = value.ShiftTime.ToString();
                textLostFrameThreshold.Text = value.LostFrameThreshold.ToString();
                uint lostFrameWarnPropID;
                uint checkFlag = 0;
                // Ring 0 and every other ring read the lost-frame warning threshold through
                // different property IDs.
                if (value.RingIndex == 0)
                {
                    lostFrameWarnPropID = (uint)PropertyID.CAT_MasterLostFrameWarnThreshold;
                }
                else
                {
                    lostFrameWarnPropID = (uint)PropertyIDEx.CAT_R1_MasterLostFrameWarnThreshold;
                }
                // The value read into checkFlag is not used; only the return code matters. An
                // undefined-parameter result hides the warning-threshold label, text box and edit
                // button.
                if (Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, lostFrameWarnPropID, ref checkFlag)
                    == unchecked((uint)ErrorCode.ErrorUndefinedParameter))
                {
                    lblLostFrameWarning.Visible = false;
                    textWarnThreshold.Visible = false;
                    btnEditLostFrameThreshold.Visible = false;
                }
                else
                {
                    lblLostFrameWarning.Visible = true;
                    textWarnThreshold.Visible = true;
                    btnEditLostFrameThreshold.Visible = true;
                    textWarnThreshold.Text = value.WarnThreshold.ToString();
                }
                // Any nonzero flag is shown as "Yes".
                if (value.DisconnectFlag == 0)
                {
                    cbDisconnectFlag.Text = "No";
                }
                else
                {
                    cbDisconnectFlag.Text = "Yes";
                }
                if (value.KeepValue == 0)
                {
                    cbKeepValue.Text = "No";
                }
                else
                {
                    cbKeepValue.Text = "Yes";
                }
            }
        }
        /// <summary>
        /// Remove duplicate items from the combo box and sort them numerically.
        /// </summary>
        /// <param name="cbb">The combo box to clean up.</param>
        private void RemoveRepeatItem(ComboBox cbb)
        {
            // Parses each item as an int, keeps the first occurrence, sorts numerically and
            // refills the box; for example "1000","500","1000" becomes "500","1000". A non-numeric
            // item makes Convert.ToInt32 throw.
            List<int> c = new List<int>();
            foreach (string item in cbb.Items)
            {
                if (!c.Contains(Convert.ToInt32(item)))
                    c.Add(Convert.ToInt32(item));
            }
            c.Sort();
            cbb.Items.Clear();
            foreach (int item in c)
            {
                cbb.Items.Add(Convert.ToString(item));
            }
        }
        /// <summary>
        /// The Click event handler of button btnTopology.
        /// </summary>
        /// <param name="sender">The specified event sender.</param>
        /// <param name="e">The specified event data.</param>
        private void btnTopology_Click(object sender, EventArgs e)
        {
            try
            {
                // With no slaves there is nothing to draw, so no window opens.
                if (master.Slaves.Count == 0)
                {
                    return;
                }
                // A window that was closed is disposed, so a new one is built, registered in
                // GlobalVar.SubForms and wired to SlaveClick.
                if ((topo == null) || topo.IsDisposed)
                {
                    topo = new FormTopology(master);
                    GlobalVar.SubForms.Add(topo);
                    topo.SlaveClick += new FormTopology.SlaveClickHandler(SlaveClick);
                    topo.Text = master.Name;
                }
                if (!topo.Visible)
                {
                    topo.Show(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry. This MDevice cannot create topology graph.", "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteConsoleLog("Error" + ex.StackTrace);
                // A half-built window is removed from GlobalVar.SubForms and dropped so the next
                // click starts fresh.
                if ((topo != null) && !topo.IsDisposed)
                {
                    GlobalVar.SubForms.Remove(topo);
                    topo = null;
                }
            }
        }

        /// <summary>
        /// Selects the tree node whose tag describes the clicked slave; if none matches, the
        /// selected device's root node is selected instead.
        /// </summary>
        private void SlaveClick(object sender, IECATInfo ecatInfo)
        {
            TreeNode tn = SearchNode(GlobalVar.SelectedDeviceRoot, ecatInfo);
            if (tn != null)
            {
                GlobalVar.SelectedDeviceRoot.TreeView.SelectedNode = tn;
            }
            else
            {
                GlobalVar.SelectedDeviceRoot.TreeView.SelectedNode = GlobalVar.SelectedDeviceRoot;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first node whose IECATNodeTag DeviceInfo
        /// equals the slave, or null when no node in the subtree matches.
        /// </summary>
        private TreeNode SearchNode(TreeNode node, IECATInfo slave)
        {
            if ((node.Tag is IECATNodeTag) && slave.Equals((node.Tag as IECATNodeTag).DeviceInfo))
            {
                return node;
            }
            foreach (TreeNode tn in node.Nodes)
            {
                TreeNode result = SearchNode(tn, slave);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        private void btnEditLostFrameThreshold_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty, non-numeric, negative or too-large text throws here and is shown as an
                // error instead of the success message.
                master.WarnThreshold = Convert.ToUInt32(textWarnThreshold.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Apply Property[WarnThreshold] Success!", "Common Motion Utility",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnEditCycleTime_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms the warning with OK.
            if (MessageBox.Show("Please 'power down' your computer and restart it before the operation!",
                 "Common Motion Utility", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }
            try
            {
                uint cycleTimePropID;
                if (master.RingIndex == 0)
                {
                    cycleTimePropID = (uint)PropertyID.CAT_AcsIntrCycleTime;
                }
                else
                {
                    cycleTimePropID = (uint)PropertyIDEx.CAT_R1_AcsIntrCycleTime;
                }
                // The new cycle time goes to the device first; master.CycleTime is updated only
                // after the device returns SUCCESS.
                uint ret = Motion.mAcm_SetU32Property(GlobalVar.SelectedMotionDevice.Handle,
                    cycleTimePropID, Convert.ToUInt32(cbCycleTime.Text));
                if (ret != (uint)ErrorCode.SUCCESS)
                {
                    // The device error becomes an exception so the single catch below shows its
                    // message.
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
                master.CycleTime = Convert.ToUInt32(cbCycleTime.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Apply Property[CycleTime] Success!", "Common Motion Utility",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }





        /// <summary>
        /// Applies five settings in order and stops at the first one that throws; settings assigned
        /// before the failure stay applied. In both combo boxes, any text other than "No" is stored
        /// as 1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbDisconnectFlag.Text == "No")
                {
                    master.DisconnectFlag = 0;
                }
                else
                {
                    master.DisconnectFlag = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Text must parse as an unsigned 32-bit integer, or Convert throws and the method
                // stops here.
                master.LostFrameThreshold = Convert.ToUInt32(textLostFrameThreshold.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                master.DisconnectEventTime = Convert.ToUInt32(textLostFrameThreshold.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Shift time is parsed from its own text box in the same way.
                master.ShiftTime = Convert.ToUInt32(textMasterShiftTime.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (cbKeepValue.Text == "No")
                {
                    master.KeepValue = 0;
                }
                else
                {
                    master.KeepValue = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Common Motion Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Apply Properties[ShiftTime、DisconnectFlag、LostFrameThreshold、DisconnectEventTime、KeepOutValue] Success!", "Common Motion Utility",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The topology window is closed only on this branch, which also requires
                // components to be non-null.
                if ((topo != null) && !topo.IsDisposed)
                    topo.Close();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMasterInfo));
            this.gpbox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbKeepValue = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCycleTime = new System.Windows.Forms.ComboBox();
            this.btnEditCycleTime = new System.Windows.Forms.Button();
            this.textLostFrameThreshold = new System.Windows.Forms.TextBox();
            this.lblCycleTime = new System.Windows.Forms.Label();
            this.lblMasterName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textWarnThreshold = new System.Windows.Forms.TextBox();
            this.btnEditLostFrameThreshold = new System.Windows.Forms.Button();
            this.lblKeepValue = new System.Windows.Forms.Label();
            this.lbDisconnectFlag = new System.Windows.Forms.Label();
            this.lblLostFrameThreshold = new System.Windows.Forms.Label();
            this.textSlaveCount = new System.Windows.Forms.Label();
            this.textMasterName = new System.Windows.Forms.Label();
            this.lblSlaveCount = new System.Windows.Forms.Label();
            this.lblLostFrameWarning = new System.Windows.Forms.Label();
            this.lblMasterDescription = new System.Windows.Forms.Label();
            this.textMasterDescription = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textMasterShiftTime = new System.Windows.Forms.TextBox();
            this.lblShiftTime = new System.Windows.Forms.Label();
            this.cbDisconnectFlag = new System.Windows.Forms.ComboBox();
            this.btnTopology = new System.Windows.Forms.Button();
            this.gpbox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbox
            // 
            this.gpbox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gpbox, "gpbox");
            this.gpbox.ForeColor = System.Drawing.Color.Blue;
            this.gpbox.Name = "gpbox";
            this.gpbox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.textLostFrameThreshold, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.lblCycleTime, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMasterName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbDisconnectFlag, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.textSlaveCount, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textMasterName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSlaveCount, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblLostFrameWarning, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.cbDisconnectFlag, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblKeepValue, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.cbKeepValue, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.lblMasterDescription, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.textMasterDescription, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblShiftTime, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblLostFrameThreshold, 0, 7);
            this.tableLayoutPanel2.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cbKeepValue
            // 
            this.cbKeepValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeepValue.FormattingEnabled = true;
            this.cbKeepValue.Items.AddRange(new object[] {
            resources.GetString("cbKeepValue.Items"),
            resources.GetString("cbKeepValue.Items1")});
            resources.ApplyResources(this.cbKeepValue, "cbKeepValue");
            this.cbKeepValue.Name = "cbKeepValue";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.cbCycleTime);
            this.panel4.Controls.Add(this.btnEditCycleTime);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbCycleTime
            // 
            this.cbCycleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCycleTime.FormattingEnabled = true;
            this.cbCycleTime.Items.AddRange(new object[] {
            resources.GetString("cbCycleTime.Items"),
            resources.GetString("cbCycleTime.Items1"),
            resources.GetString("cbCycleTime.Items2"),
            resources.GetString("cbCycleTime.Items3"),
            resources.GetString("cbCycleTime.Items4"),
            resources.GetString("cbCycleTime.Items5")});
            resources.ApplyResources(this.cbCycleTime, "cbCycleTime");
            this.cbCycleTime.Name = "cbCycleTime";
            // 
            // btnEditCycleTime
            // 
            resources.ApplyResources(this.btnEditCycleTime, "btnEditCycleTime");
            this.btnEditCycleTime.Name = "btnEditCycleTime";
            this.btnEditCycleTime.UseVisualStyleBackColor = true;
            this.btnEditCycleTime.Click += new System.EventHandler(this.btnEditCycleTime_Click);
            // 
            // textLostFrameThreshold
            // 
            resources.ApplyResources(this.textLostFrameThreshold, "textLostFrameThreshold");
            this.textLostFrameThreshold.Name = "textLostFrameThreshold";
            // 
            // lblCycleTime
            // 
            resources.ApplyResources(this.lblCycleTime, "lblCycleTime");
            this.lblCycleTime.Name = "lblCycleTime";
            // 
            // lblMasterName
            // 
            resources.ApplyResources(this.lblMasterName, "lblMasterName");
            this.lblMasterName.Name = "lblMasterName";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textWarnThreshold);
            this.panel3.Controls.Add(this.btnEditLostFrameThreshold);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // textWarnThreshold
            // 
            resources.ApplyResources(this.textWarnThreshold, "textWarnThreshold");
            this.textWarnThreshold.Name = "textWarnThreshold";
            // 
            // btnEditLostFrameThreshold
            // 
            resources.ApplyResources(this.btnEditLostFrameThreshold, "btnEditLostFrameThreshold");
            this.btnEditLostFrameThreshold.Name = "btnEditLostFrameThreshold";
            this.btnEditLostFrameThreshold.UseVisualStyleBackColor = true;
            this.btnEditLostFrameThreshold.Click += new System.EventHandler(this.btnEditLostFrameThreshold_Click);
            // 
            // lblKeepValue
            // 
            resources.ApplyResources(this.lblKeepValue, "lblKeepValue");
            this.lblKeepValue.ForeColor = System.Drawing.Color.Black;
            this.lblKeepValue.Name = "lblKeepValue";
            // 
            // lbDisconnectFlag
            // 
            resources.ApplyResources(this.lbDisconnectFlag, "lbDisconnectFlag");
            this.lbDisconnectFlag.ForeColor = System.Drawing.Color.Black;
            this.lbDisconnectFlag.Name = "lbDisconnectFlag";
            // 
            // lblLostFrameThreshold
            // 
            resources.ApplyResources(this.lblLostFrameThreshold, "lblLostFrameThreshold");
            this.lblLostFrameThreshold.ForeColor = System.Drawing.Color.Black;
            this.lblLostFrameThreshold.Name = "lblLostFrameThreshold";
            // 
            // textSlaveCount
            // 
            resources.ApplyResources(this.textSlaveCount, "textSlaveCount");
            this.textSlaveCount.Name = "textSlaveCount";
            // 
            // textMasterName
            // 
            resources.ApplyResources(this.textMasterName, "textMasterName");
            this.textMasterName.Name = "textMasterName";
            // 
            // lblSlaveCount
            // 
            resources.ApplyResources(this.lblSlaveCount, "lblSlaveCount");
            this.lblSlaveCount.Name = "lblSlaveCount";
            // 
            // lblLostFrameWarning
            // 
            resources.ApplyResources(this.lblLostFrameWarning, "lblLostFrameWarning");
            this.lblLostFrameWarning.Name = "lblLostFrameWarning";
            // 
            // lblMasterDescription
            // 
            resources.ApplyResources(this.lblMasterDescription, "lblMasterDescription");
            this.lblMasterDescription.Name = "lblMasterDescription";
            // 
            // textMasterDescription
            // 
            resources.ApplyResources(this.textMasterDescription, "textMasterDescription");
            this.textMasterDescription.Name = "textMasterDescription";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.textMasterShiftTime);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textMasterShiftTime
            // 
            resources.ApplyResources(this.textMasterShiftTime, "textMasterShiftTime");
            this.textMasterShiftTime.Name = "textMasterShiftTime";
            // 
            // lblShiftTime
            // 
            resources.ApplyResources(this.lblShiftTime, "lblShiftTime");
            this.lblShiftTime.ForeColor = System.Drawing.Color.Black;
            this.lblShiftTime.Name = "lblShiftTime";
            // 
            // cbDisconnectFlag
            // 
            this.cbDisconnectFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisconnectFlag.FormattingEnabled = true;
            this.cbDisconnectFlag.Items.AddRange(new object[] {
            resources.GetString("cbDisconnectFlag.Items"),
            resources.GetString("cbDisconnectFlag.Items1")});
            resources.ApplyResources(this.cbDisconnectFlag, "cbDisconnectFlag");
            this.cbDisconnectFlag.Name = "cbDisconnectFlag";
            // 
            // btnTopology
            // 
            this.btnTopology.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnTopology.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnTopology, "btnTopology");
            this.btnTopology.ForeColor = System.Drawing.Color.Black;
            this.btnTopology.Name = "btnTopology";
            this.btnTopology.UseVisualStyleBackColor = true;
            this.btnTopology.Click += new System.EventHandler(this.btnTopology_Click);
            // 
            // CtrlMasterInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTopology);
            this.Controls.Add(this.gpbox);
            this.Name = "CtrlMasterInfo";
            this.gpbox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
