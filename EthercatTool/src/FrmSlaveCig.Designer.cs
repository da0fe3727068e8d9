using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace EthercatTool
{
    /// <summary>
    /// The rest of the slave configuration form (written for the pieces that were missing): its
    /// constructor, controls and the I/O mapping view.
    /// </summary>
    partial class FrmSlaveCig
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>Slot of the slave in the GlobalVar arrays.</summary>
        private int slvindex;
        /// <summary>Position of the slave's device inside its ESI file.</summary>
        private int deindex;
        /// <summary>ESI file name inside Cache\EsiFiles.</summary>
        private string localfile;
        FrmAddStartupPara FrmAddStartupPara;
        FrmEditPdoList FrmEditPdoList;
        FrmEditPdoContent FrmEditPdoContent;

        public FrmSlaveCig(int index)
        {
            slvindex = index;
            deindex = GlobalVar.slaveDevice[slvindex].index;
            localfile = GlobalVar.slaveDevice[slvindex].localfile;
            InitializeComponent();
            var slave = GlobalVar.AM3120.Config.Slave[slvindex];

            slvaddress_numericUpDown.Value = slave.Info.PhysAddr;
            incaddress_numericUpDown.Value = slave.Info.AutoIncAddr;
            label_info.Text = "Name: " + slave.Info.Name + "\r\nVendor Id: 0x" + slave.Info.VendorId.ToString("X8") +
                "\r\nProduct Code: 0x" + slave.Info.ProductCode.ToString("X8") + "\r\nRevision: 0x" + slave.Info.RevisionNo.ToString("X8") +
                "\r\nESI file: " + localfile;

            // startup parameters as the add dialog writes them: "0x<index>:<subindex hex>"
            for (int i = 0; i < GlobalVar.slaveDevice[slvindex].coe_initCmd_Cnt; i++)
            {
                var cmd = slave.Mailbox.CoE.InitCmds[i];
                long value = 0;
                for (int b = (cmd.Data == null ? 0 : cmd.Data.Length) - 1; b >= 0; b--)
                    value = (value << 8) | cmd.Data[b];
                dataGridView_startuppara.Rows.Add(i.ToString(), "0x" + Convert.ToString(cmd.Index, 16) + ":" + Convert.ToString(cmd.SubIndex, 16),
                    cmd.Comment, value.ToString(), ((cmd.Data == null ? 0 : cmd.Data.Length) * 8).ToString());
            }

            if (slave.DC != null)
            {
                dc_checkBox.Checked = slave.DC.ReferenceClockSpecified;
                sync0_checkBox.Checked = slave.DC.CycleTime0Specified;
                sync1_checkBox.Checked = slave.DC.CycleTime1Specified;
                sync0_numericUpDown.Value = slave.DC.CycleTime0;
                sync1_numericUpDown.Value = slave.DC.CycleTime1;
            }
            if (GlobalVar.slaveDevice[slvindex].esiExitFlag)
            {
                var esi = GlobalVar.SlaveDeviceEsiInfo[slvindex];
                if (esi.Dc != null && esi.Dc.OpMode != null)
                {
                    int mode = (slave.DC != null && slave.DC.ReferenceClockSpecified ? 1 : 0) | (slave.DC != null && slave.DC.CycleTime0Specified ? 2 : 0) | (slave.DC != null && slave.DC.CycleTime1Specified ? 4 : 0);
                    foreach (var op in esi.Dc.OpMode)
                    {
                        seleceDC_comboBox.Items.Add(op.Desc ?? op.Name);
                        if (seleceDC_comboBox.SelectedIndex < 0 && ((Convert.ToInt32(op.AssignActivate.Remove(0, 2), 16) >> 8) & 7) == mode)
                            seleceDC_comboBox.SelectedIndex = seleceDC_comboBox.Items.Count - 1;
                    }
                }
                UpdateOutputPdoTreeViewAdv();
                UpdateCoeTreeViewAdv();
            }
            if (slave.ProcessData.Items != null)
                UpdateExpertOutputPdoView();
            Updateiomapping();
            seleceDC_comboBox.SelectedIndexChanged += new EventHandler(seleceDC_comboBox_SelectedIndexChanged);

            cbx_enableExpertSet.Checked = GlobalVar.slaveDevice[slvindex].expertSetEnable;
            if (!cbx_enableExpertSet.Checked)
                extpdo.Parent = null;
            cbx_enableExpertSet.CheckedChanged += new EventHandler(cbx_enableExpertSet_CheckedChanged);
        }

        /// <summary>
        /// Lists every entry of the assigned PDOs with its offset in the output or input image.
        /// </summary>
        public void Updateiomapping()
        {
            dataGridView_iomapping.Rows.Clear();
            var pd = GlobalVar.AM3120.Config.Slave[slvindex].ProcessData;
            if (pd.Items == null)
                return;
            int rx = 0, tx = 0, outbit = 0, inbit = 0;
            for (int i = 0; i < pd.Items.Length; i++)
            {
                bool output = pd.ItemsElementName[i] == EtherCAT.ENI.ItemsChoiceType1.RxPdo;
                bool enabled = output ? GlobalVar.slaveDevice[slvindex].RxPdoEnable[rx++] : GlobalVar.slaveDevice[slvindex].TxPdoEnable[tx++];
                if (!enabled || pd.Items[i].Entry == null)
                    continue;
                foreach (var entry in pd.Items[i].Entry)
                {
                    int bit = output ? outbit : inbit;
                    dataGridView_iomapping.Rows.Add(pd.Items[i].Name[0].Value + "." + (entry.Name == null ? "" : entry.Name[0].Value), output ? "Output" : "Input",
                        entry.Index.Value + ":" + entry.SubIndex, entry.DataType == null ? "" : entry.DataType.Value, entry.BitLen, (bit / 8) + "." + (bit % 8));
                    if (output) outbit += entry.BitLen; else inbit += entry.BitLen;
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabcontrol = new TabControl();
            this.dc = new TabPage("DC");
            this.extpdo = new TabPage("Expert Process Data");
            this.pdo = new TabPage("Process Data");
            this.sdo = new TabPage("Startup Parameters");
            this.iomapping = new TabPage("I/O Mapping");
            this.coe = new TabPage("CoE-Object Dictionary");
            this.information = new TabPage("Information");
            this.panel_top = new Panel();
            this.cbx_enableExpertSet = new CheckBox();
            this.label_slvaddress = new Label();
            this.slvaddress_numericUpDown = new NumericUpDown();
            this.label_incaddress = new Label();
            this.incaddress_numericUpDown = new NumericUpDown();
            this.label_info = new Label();
            this.seleceDC_comboBox = new ComboBox();
            this.dc_checkBox = new CheckBox();
            this.sync0_checkBox = new CheckBox();
            this.sync0_comboBox = new ComboBox();
            this.sync0_numericUpDown = new NumericUpDown();
            this.sync1_checkBox = new CheckBox();
            this.sync1_comboBox = new ComboBox();
            this.sync1_numericUpDown = new NumericUpDown();
            this.dataGridView_syncmanger = new DataGridView();
            this.cbl_pdoAssigment = new CheckedListBox();
            this.toolStrip_pdolist = new ToolStrip();
            this.toolStripButton_pladd = new ToolStripButton("Add");
            this.toolStripButton_pledit = new ToolStripButton("Edit");
            this.toolStripButton_pldelete = new ToolStripButton("Delete");
            this.dataGridView_pdolist = new DataGridView();
            this.toolStrip_pdocontent = new ToolStrip();
            this.toolStripButton_pcinsert = new ToolStripButton("Insert");
            this.toolStripButton_pcedit = new ToolStripButton("Edit");
            this.toolStripButton_pcdelete = new ToolStripButton("Delete");
            this.toolStripButton_pcmup = new ToolStripButton("Move Up");
            this.toolStripButton_pcmdown = new ToolStripButton("Move Down");
            this.dataGridView_pdocontent = new DataGridView();
            this.outputPdoTreeViewAdv = new TreeViewAdv();
            this.inputPdoTreeViewAdv = new TreeViewAdv();
            this.treeColumn1 = new TreeColumn();
            this.treeColumn2 = new TreeColumn();
            this.treeColumn3 = new TreeColumn();
            this._checked = new NodeCheckBox();
            this._outputname = new NodeTextBox();
            this._outputtype = new NodeTextBox();
            this._outputindex = new NodeTextBox();
            this.treeColumn4 = new TreeColumn();
            this.treeColumn5 = new TreeColumn();
            this.treeColumn6 = new TreeColumn();
            this._inputchecked = new NodeCheckBox();
            this._inputname = new NodeTextBox();
            this._inputtype = new NodeTextBox();
            this._inputindex = new NodeTextBox();
            this.toolStrip_startuppara = new ToolStrip();
            this.toolStripButton_add = new ToolStripButton("Add");
            this.toolStripButton_edit = new ToolStripButton("Edit");
            this.toolStripButton_delete = new ToolStripButton("Delete");
            this.toolStripButton_moveup = new ToolStripButton("Move Up");
            this.toolStripButton_movedown = new ToolStripButton("Move Down");
            this.dataGridView_startuppara = new DataGridView();
            this.dataGridView_iomapping = new DataGridView();
            this.coeTreeViewAdv = new TreeViewAdv();
            this.treeColumn12 = new TreeColumn();
            this.treeColumn13 = new TreeColumn();
            this.treeColumn14 = new TreeColumn();
            this.treeColumn15 = new TreeColumn();
            this._coeindex = new NodeTextBox();
            this._coename = new NodeTextBox();
            this._coeflag = new NodeTextBox();
            this._coevalue = new NodeTextBox();
            this.SuspendLayout();
            // 
            // panel_top: expert switch and addresses
            // 
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Height = 32;
            this.cbx_enableExpertSet.Text = "Expert Settings";
            this.cbx_enableExpertSet.SetBounds(8, 6, 130, 22);
            this.label_slvaddress.Text = "Address:";
            this.label_slvaddress.SetBounds(150, 9, 60, 20);
            this.slvaddress_numericUpDown.Maximum = 65535;
            this.slvaddress_numericUpDown.SetBounds(212, 6, 80, 22);
            this.slvaddress_numericUpDown.ValueChanged += new EventHandler(this.slvaddress_numericUpDown_ValueChanged);
            this.label_incaddress.Text = "Auto Inc:";
            this.label_incaddress.SetBounds(305, 9, 60, 20);
            this.incaddress_numericUpDown.Minimum = -65535;
            this.incaddress_numericUpDown.Maximum = 65535;
            this.incaddress_numericUpDown.SetBounds(367, 6, 80, 22);
            this.incaddress_numericUpDown.ValueChanged += new EventHandler(this.incaddress_numericUpDown_ValueChanged);
            this.panel_top.Controls.AddRange(new Control[] { this.cbx_enableExpertSet, this.label_slvaddress, this.slvaddress_numericUpDown, this.label_incaddress, this.incaddress_numericUpDown });
            // 
            // tabcontrol
            // 
            this.tabcontrol.Dock = DockStyle.Fill;
            this.tabcontrol.Controls.AddRange(new Control[] { this.dc, this.extpdo, this.pdo, this.sdo, this.iomapping, this.coe, this.information });
            this.tabcontrol.SelectedIndexChanged += new EventHandler(this.tabcontrol_SelectedIndexChanged);
            // 
            // dc
            // 
            this.seleceDC_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.seleceDC_comboBox.SetBounds(12, 12, 300, 22);
            this.dc_checkBox.Text = "Enable DC (reference clock)";
            this.dc_checkBox.SetBounds(12, 44, 250, 22);
            this.sync0_checkBox.Text = "Enable SYNC0";
            this.sync0_checkBox.SetBounds(12, 76, 120, 22);
            this.sync0_comboBox.SetBounds(140, 76, 80, 22);
            this.sync0_numericUpDown.Maximum = 1000000000;
            this.sync0_numericUpDown.SetBounds(230, 76, 100, 22);
            this.sync1_checkBox.Text = "Enable SYNC1";
            this.sync1_checkBox.SetBounds(12, 108, 120, 22);
            this.sync1_comboBox.SetBounds(140, 108, 80, 22);
            this.sync1_numericUpDown.Maximum = 1000000000;
            this.sync1_numericUpDown.SetBounds(230, 108, 100, 22);
            this.dc.Controls.AddRange(new Control[] { this.seleceDC_comboBox, this.dc_checkBox, this.sync0_checkBox, this.sync0_comboBox, this.sync0_numericUpDown, this.sync1_checkBox, this.sync1_comboBox, this.sync1_numericUpDown });
            // 
            // extpdo: sync managers, PDO assignment, PDO list and PDO content
            // 
            InitGrid(this.dataGridView_syncmanger, "SM", "Size", "Type");
            this.dataGridView_syncmanger.SetBounds(8, 8, 330, 140);
            this.dataGridView_syncmanger.MouseClick += new MouseEventHandler(this.dataGridView_syncmanger_MouseClick);
            this.cbl_pdoAssigment.SetBounds(346, 8, 220, 140);
            this.cbl_pdoAssigment.ItemCheck += new ItemCheckEventHandler(this.cbl_pdoAssigment_ItemCheck);
            this.cbl_pdoAssigment.MouseClick += new MouseEventHandler(this.cbl_pdoAssigment_MouseClick);
            this.cbl_pdoAssigment.MouseUp += new MouseEventHandler(this.cbl_pdoAssigment_MouseUp);
            this.toolStrip_pdolist.Dock = DockStyle.None;
            this.toolStrip_pdolist.SetBounds(8, 154, 560, 25);
            this.toolStrip_pdolist.Items.AddRange(new ToolStripItem[] { this.toolStripButton_pladd, this.toolStripButton_pledit, this.toolStripButton_pldelete });
            this.toolStripButton_pladd.Click += new EventHandler(this.toolStripButton_pladd_Click);
            this.toolStripButton_pledit.Click += new EventHandler(this.toolStripButton_pledit_Click);
            this.toolStripButton_pldelete.Click += new EventHandler(this.toolStripButton_pldelete_Click);
            InitGrid(this.dataGridView_pdolist, "Index", "Size", "Name", "Flags", "SM");
            this.dataGridView_pdolist.SetBounds(8, 182, 560, 130);
            this.dataGridView_pdolist.MouseClick += new MouseEventHandler(this.dataGridView_pdolist_MouseClick);
            this.toolStrip_pdocontent.Dock = DockStyle.None;
            this.toolStrip_pdocontent.SetBounds(8, 318, 560, 25);
            this.toolStrip_pdocontent.Items.AddRange(new ToolStripItem[] { this.toolStripButton_pcinsert, this.toolStripButton_pcedit, this.toolStripButton_pcdelete, this.toolStripButton_pcmup, this.toolStripButton_pcmdown });
            this.toolStripButton_pcinsert.Click += new EventHandler(this.toolStripButton_pcinsert_Click);
            this.toolStripButton_pcedit.Click += new EventHandler(this.toolStripButton_pcedit_Click);
            this.toolStripButton_pcdelete.Click += new EventHandler(this.toolStripButton_pcdelete_Click);
            this.toolStripButton_pcmup.Click += new EventHandler(this.toolStripButton_pcmup_Click);
            this.toolStripButton_pcmdown.Click += new EventHandler(this.toolStripButton_pcmdown_Click);
            InitGrid(this.dataGridView_pdocontent, "Index", "Size", "Offs", "Name", "Type");
            this.dataGridView_pdocontent.SetBounds(8, 346, 560, 150);
            this.extpdo.AutoScroll = true;
            this.extpdo.Controls.AddRange(new Control[] { this.dataGridView_syncmanger, this.cbl_pdoAssigment, this.toolStrip_pdolist, this.dataGridView_pdolist, this.toolStrip_pdocontent, this.dataGridView_pdocontent });
            // 
            // pdo: output (RxPdo) and input (TxPdo) trees with their assignment check boxes
            // 
            this.treeColumn1.Header = "Name";
            this.treeColumn1.Width = 300;
            this.treeColumn2.Header = "Type";
            this.treeColumn3.Header = "Index";
            this.treeColumn3.Width = 150;
            this._checked.DataPropertyName = "Checked";
            this._checked.EditEnabled = true;
            this._checked.ParentColumn = this.treeColumn1;
            this._checked.IsVisibleValueNeeded += new EventHandler<NodeControlValueEventArgs>(this.VisibleIndex);
            this._checked.CheckStateChanged += new EventHandler<TreePathEventArgs>(this._outputchecked_change);
            this._outputname.DataPropertyName = "OutputName";
            this._outputname.ParentColumn = this.treeColumn1;
            this._outputtype.DataPropertyName = "OutputType";
            this._outputtype.ParentColumn = this.treeColumn2;
            this._outputindex.DataPropertyName = "OutputIndex";
            this._outputindex.ParentColumn = this.treeColumn3;
            this.outputPdoTreeViewAdv.UseColumns = true;
            this.outputPdoTreeViewAdv.Columns.Add(this.treeColumn1);
            this.outputPdoTreeViewAdv.Columns.Add(this.treeColumn2);
            this.outputPdoTreeViewAdv.Columns.Add(this.treeColumn3);
            this.outputPdoTreeViewAdv.NodeControls.Add(this._checked);
            this.outputPdoTreeViewAdv.NodeControls.Add(this._outputname);
            this.outputPdoTreeViewAdv.NodeControls.Add(this._outputtype);
            this.outputPdoTreeViewAdv.NodeControls.Add(this._outputindex);
            this.outputPdoTreeViewAdv.Dock = DockStyle.Top;
            this.outputPdoTreeViewAdv.Height = 240;
            this.treeColumn4.Header = "Name";
            this.treeColumn4.Width = 300;
            this.treeColumn5.Header = "Type";
            this.treeColumn6.Header = "Index";
            this.treeColumn6.Width = 150;
            this._inputchecked.DataPropertyName = "Inputchecked";
            this._inputchecked.EditEnabled = true;
            this._inputchecked.ParentColumn = this.treeColumn4;
            this._inputchecked.IsVisibleValueNeeded += new EventHandler<NodeControlValueEventArgs>(this.VisibleIndex);
            this._inputchecked.CheckStateChanged += new EventHandler<TreePathEventArgs>(this._inputchecked_change);
            this._inputname.DataPropertyName = "InputName";
            this._inputname.ParentColumn = this.treeColumn4;
            this._inputtype.DataPropertyName = "InputType";
            this._inputtype.ParentColumn = this.treeColumn5;
            this._inputindex.DataPropertyName = "InputIndex";
            this._inputindex.ParentColumn = this.treeColumn6;
            this.inputPdoTreeViewAdv.UseColumns = true;
            this.inputPdoTreeViewAdv.Columns.Add(this.treeColumn4);
            this.inputPdoTreeViewAdv.Columns.Add(this.treeColumn5);
            this.inputPdoTreeViewAdv.Columns.Add(this.treeColumn6);
            this.inputPdoTreeViewAdv.NodeControls.Add(this._inputchecked);
            this.inputPdoTreeViewAdv.NodeControls.Add(this._inputname);
            this.inputPdoTreeViewAdv.NodeControls.Add(this._inputtype);
            this.inputPdoTreeViewAdv.NodeControls.Add(this._inputindex);
            this.inputPdoTreeViewAdv.Dock = DockStyle.Fill;
            this.pdo.Controls.Add(this.inputPdoTreeViewAdv);
            this.pdo.Controls.Add(this.outputPdoTreeViewAdv);
            // 
            // sdo: CoE startup parameters
            // 
            this.toolStrip_startuppara.Items.AddRange(new ToolStripItem[] { this.toolStripButton_add, this.toolStripButton_edit, this.toolStripButton_delete, this.toolStripButton_moveup, this.toolStripButton_movedown });
            this.toolStripButton_add.Click += new EventHandler(this.toolStripButton_add_Click);
            this.toolStripButton_edit.Click += new EventHandler(this.toolStripButton_edit_Click);
            this.toolStripButton_delete.Click += new EventHandler(this.toolStripButton_delete_Click);
            this.toolStripButton_moveup.Click += new EventHandler(this.toolStripButton_moveup_Click);
            this.toolStripButton_movedown.Click += new EventHandler(this.toolStripButton_movedown_Click);
            InitGrid(this.dataGridView_startuppara, "No", "Index", "Name", "Value", "Bit Length");
            this.dataGridView_startuppara.Dock = DockStyle.Fill;
            this.dataGridView_startuppara.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_startuppara_CellDoubleClick);
            this.sdo.Controls.Add(this.dataGridView_startuppara);
            this.sdo.Controls.Add(this.toolStrip_startuppara);
            // 
            // iomapping
            // 
            InitGrid(this.dataGridView_iomapping, "Name", "Type", "Index", "Data Type", "Bit Length", "Offset");
            this.dataGridView_iomapping.Dock = DockStyle.Fill;
            this.iomapping.Controls.Add(this.dataGridView_iomapping);
            // 
            // coe: offline object dictionary
            // 
            this.treeColumn12.Header = "Index";
            this.treeColumn12.Width = 120;
            this.treeColumn13.Header = "Name";
            this.treeColumn13.Width = 300;
            this.treeColumn14.Header = "Flags";
            this.treeColumn15.Header = "Value";
            this.treeColumn15.Width = 150;
            this._coeindex.DataPropertyName = "Coeindex";
            this._coeindex.ParentColumn = this.treeColumn12;
            this._coename.DataPropertyName = "Coename";
            this._coename.ParentColumn = this.treeColumn13;
            this._coeflag.DataPropertyName = "Coeflag";
            this._coeflag.ParentColumn = this.treeColumn14;
            this._coevalue.DataPropertyName = "Coevalue";
            this._coevalue.ParentColumn = this.treeColumn15;
            this.coeTreeViewAdv.UseColumns = true;
            this.coeTreeViewAdv.LoadOnDemand = true;
            this.coeTreeViewAdv.Columns.Add(this.treeColumn12);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn13);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn14);
            this.coeTreeViewAdv.Columns.Add(this.treeColumn15);
            this.coeTreeViewAdv.NodeControls.Add(this._coeindex);
            this.coeTreeViewAdv.NodeControls.Add(this._coename);
            this.coeTreeViewAdv.NodeControls.Add(this._coeflag);
            this.coeTreeViewAdv.NodeControls.Add(this._coevalue);
            this.coeTreeViewAdv.Dock = DockStyle.Fill;
            this.coe.Controls.Add(this.coeTreeViewAdv);
            // 
            // information
            // 
            this.label_info.Dock = DockStyle.Fill;
            this.label_info.Padding = new Padding(8);
            this.information.Controls.Add(this.label_info);
            // 
            // FrmSlaveCig
            // 
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.tabcontrol);
            this.Controls.Add(this.panel_top);
            this.Name = "FrmSlaveCig";
            this.Text = "SubDevice Configuration";
            this.ResumeLayout(false);
        }

        private static void InitGrid(DataGridView grid, params string[] headers)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string h in headers)
                grid.Columns.Add(h.Replace(" ", ""), h);
        }

        private TabControl tabcontrol;
        private TabPage dc, extpdo, pdo, sdo, iomapping, coe, information;
        private Panel panel_top;
        private CheckBox cbx_enableExpertSet;
        private Label label_slvaddress, label_incaddress, label_info;
        private NumericUpDown slvaddress_numericUpDown, incaddress_numericUpDown;
        private ComboBox seleceDC_comboBox, sync0_comboBox, sync1_comboBox;
        private CheckBox dc_checkBox, sync0_checkBox, sync1_checkBox;
        private NumericUpDown sync0_numericUpDown, sync1_numericUpDown;
        private DataGridView dataGridView_syncmanger, dataGridView_pdolist, dataGridView_pdocontent, dataGridView_startuppara, dataGridView_iomapping;
        private CheckedListBox cbl_pdoAssigment;
        private ToolStrip toolStrip_pdolist, toolStrip_pdocontent, toolStrip_startuppara;
        private ToolStripButton toolStripButton_pladd, toolStripButton_pledit, toolStripButton_pldelete;
        private ToolStripButton toolStripButton_pcinsert, toolStripButton_pcedit, toolStripButton_pcdelete, toolStripButton_pcmup, toolStripButton_pcmdown;
        private ToolStripButton toolStripButton_add, toolStripButton_edit, toolStripButton_delete, toolStripButton_moveup, toolStripButton_movedown;
        private TreeViewAdv outputPdoTreeViewAdv, inputPdoTreeViewAdv, coeTreeViewAdv;
        private TreeColumn treeColumn1, treeColumn2, treeColumn3, treeColumn4, treeColumn5, treeColumn6, treeColumn12, treeColumn13, treeColumn14, treeColumn15;
        private NodeCheckBox _checked, _inputchecked;
        private NodeTextBox _outputname, _outputtype, _outputindex, _inputname, _inputtype, _inputindex, _coeindex, _coename, _coeflag, _coevalue;
    }
}
