namespace EthercatTool
{
    partial class FrmAddSlaveDevice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_AddDevice;
        private System.Windows.Forms.Button btn_Cancel;
        private Aga.Controls.Tree.TreeViewAdv deviceTreeViewAdv;
        private Aga.Controls.Tree.TreeColumn treeColumn1;
        private Aga.Controls.Tree.TreeColumn treeColumn2;
        private Aga.Controls.Tree.TreeColumn treeColumn4;
        private Aga.Controls.Tree.TreeColumn treeColumn5;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _name;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _vendor;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _version;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _description;
        private Aga.Controls.Tree.NodeControls.NodeStateIcon _icon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_slvdescription;
        private System.Windows.Forms.Label label_slvversion;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label_slvvendor;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_slvid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_slvdescription = new System.Windows.Forms.Label();
            this.label_slvversion = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_slvvendor = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_slvid = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_AddDevice = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.deviceTreeViewAdv = new Aga.Controls.Tree.TreeViewAdv();
            this.treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            this._icon = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this._name = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._vendor = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._version = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._description = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_slvdescription);
            this.groupBox1.Controls.Add(this.label_slvversion);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label_slvvendor);
            this.groupBox1.Controls.Add(this.label_name);
            this.groupBox1.Controls.Add(this.label_slvid);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, 371);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 154);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SubDevice Info";
            // 
            // label_slvdescription
            // 
            this.label_slvdescription.AutoSize = true;
            this.label_slvdescription.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_slvdescription.Location = new System.Drawing.Point(122, 105);
            this.label_slvdescription.Name = "label_slvdescription";
            this.label_slvdescription.Size = new System.Drawing.Size(28, 17);
            this.label_slvdescription.TabIndex = 33;
            this.label_slvdescription.Text = "null";
            // 
            // label_slvversion
            // 
            this.label_slvversion.AutoSize = true;
            this.label_slvversion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_slvversion.Location = new System.Drawing.Point(122, 88);
            this.label_slvversion.Name = "label_slvversion";
            this.label_slvversion.Size = new System.Drawing.Size(28, 17);
            this.label_slvversion.TabIndex = 32;
            this.label_slvversion.Text = "null";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(18, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 17);
            this.label18.TabIndex = 31;
            this.label18.Text = "Description:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(18, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 17);
            this.label16.TabIndex = 30;
            this.label16.Text = "Version:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(18, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 17);
            this.label15.TabIndex = 29;
            this.label15.Text = "ID:";
            // 
            // label_slvvendor
            // 
            this.label_slvvendor.AutoSize = true;
            this.label_slvvendor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_slvvendor.Location = new System.Drawing.Point(122, 54);
            this.label_slvvendor.Name = "label_slvvendor";
            this.label_slvvendor.Size = new System.Drawing.Size(28, 17);
            this.label_slvvendor.TabIndex = 28;
            this.label_slvvendor.Text = "null";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.Location = new System.Drawing.Point(122, 37);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(28, 17);
            this.label_name.TabIndex = 26;
            this.label_name.Text = "null";
            // 
            // label_slvid
            // 
            this.label_slvid.AutoSize = true;
            this.label_slvid.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_slvid.Location = new System.Drawing.Point(122, 71);
            this.label_slvid.Name = "label_slvid";
            this.label_slvid.Size = new System.Drawing.Size(28, 17);
            this.label_slvid.TabIndex = 27;
            this.label_slvid.Text = "null";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 17);
            this.label4.TabIndex = 25;
            this.label4.Text = "Vendor:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(17, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "Name:";
            // 
            // btn_AddDevice
            // 
            this.btn_AddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddDevice.Location = new System.Drawing.Point(470, 21);
            this.btn_AddDevice.Name = "btn_AddDevice";
            this.btn_AddDevice.Size = new System.Drawing.Size(88, 24);
            this.btn_AddDevice.TabIndex = 2;
            this.btn_AddDevice.Text = "Add Device";
            this.btn_AddDevice.UseVisualStyleBackColor = true;
            this.btn_AddDevice.Click += new System.EventHandler(this.btn_AddDevice_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(564, 21);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.deviceTreeViewAdv, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 69.56522F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.43478F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(654, 588);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // deviceTreeViewAdv
            // 
            this.deviceTreeViewAdv.AutoRowHeight = true;
            this.deviceTreeViewAdv.BackColor = System.Drawing.SystemColors.Window;
            this.deviceTreeViewAdv.ColumnHeaderHeight = 25;
            this.deviceTreeViewAdv.Columns.Add(this.treeColumn1);
            this.deviceTreeViewAdv.Columns.Add(this.treeColumn2);
            this.deviceTreeViewAdv.Columns.Add(this.treeColumn4);
            this.deviceTreeViewAdv.Columns.Add(this.treeColumn5);
            this.deviceTreeViewAdv.DefaultToolTipProvider = null;
            this.deviceTreeViewAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTreeViewAdv.DragDropMarkColor = System.Drawing.Color.Black;
            this.deviceTreeViewAdv.FirstVisibleRow = 0;
            this.deviceTreeViewAdv.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTreeViewAdv.FullRowSelectActiveColor = System.Drawing.Color.Empty;
            this.deviceTreeViewAdv.FullRowSelectInactiveColor = System.Drawing.Color.Empty;
            this.deviceTreeViewAdv.LineColor = System.Drawing.SystemColors.ControlDark;
            this.deviceTreeViewAdv.Location = new System.Drawing.Point(3, 2);
            this.deviceTreeViewAdv.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deviceTreeViewAdv.Model = null;
            this.deviceTreeViewAdv.Name = "deviceTreeViewAdv";
            this.deviceTreeViewAdv.NodeControls.Add(this._icon);
            this.deviceTreeViewAdv.NodeControls.Add(this._name);
            this.deviceTreeViewAdv.NodeControls.Add(this._vendor);
            this.deviceTreeViewAdv.NodeControls.Add(this._version);
            this.deviceTreeViewAdv.NodeControls.Add(this._description);
            this.deviceTreeViewAdv.NodeFilter = null;
            this.deviceTreeViewAdv.RowHeight = 8;
            this.deviceTreeViewAdv.SelectedNode = null;
            this.deviceTreeViewAdv.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.deviceTreeViewAdv.Size = new System.Drawing.Size(648, 364);
            this.deviceTreeViewAdv.TabIndex = 14;
            this.deviceTreeViewAdv.Text = "deviceTreeViewAdv";
            this.deviceTreeViewAdv.UseColumns = true;
            this.deviceTreeViewAdv.NodeMouseClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.deviceTreeViewAdv_NodeMouseClick);
            // 
            // treeColumn1
            // 
            this.treeColumn1.Header = "Name";
            this.treeColumn1.MinColumnWidth = 250;
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TooltipText = null;
            this.treeColumn1.Width = 250;
            // 
            // treeColumn2
            // 
            this.treeColumn2.Header = "Vendor";
            this.treeColumn2.MinColumnWidth = 80;
            this.treeColumn2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn2.TooltipText = null;
            this.treeColumn2.Width = 80;
            // 
            // treeColumn4
            // 
            this.treeColumn4.Header = "Version";
            this.treeColumn4.MinColumnWidth = 80;
            this.treeColumn4.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn4.TooltipText = null;
            this.treeColumn4.Width = 80;
            // 
            // treeColumn5
            // 
            this.treeColumn5.Header = "Description";
            this.treeColumn5.MinColumnWidth = 200;
            this.treeColumn5.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn5.TooltipText = null;
            this.treeColumn5.Width = 200;
            // 
            // _icon
            // 
            this._icon.DataPropertyName = "Icon";
            this._icon.LeftMargin = 1;
            this._icon.ParentColumn = this.treeColumn1;
            this._icon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // _name
            // 
            this._name.DataPropertyName = "Name";
            this._name.IncrementalSearchEnabled = true;
            this._name.LeftMargin = 3;
            this._name.ParentColumn = this.treeColumn1;
            // 
            // _vendor
            // 
            this._vendor.DataPropertyName = "Vendor";
            this._vendor.IncrementalSearchEnabled = true;
            this._vendor.LeftMargin = 3;
            this._vendor.ParentColumn = this.treeColumn2;
            // 
            // _version
            // 
            this._version.DataPropertyName = "Version";
            this._version.IncrementalSearchEnabled = true;
            this._version.LeftMargin = 3;
            this._version.ParentColumn = this.treeColumn4;
            // 
            // _description
            // 
            this._description.DataPropertyName = "Description";
            this._description.IncrementalSearchEnabled = true;
            this._description.LeftMargin = 3;
            this._description.ParentColumn = this.treeColumn5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.btn_AddDevice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 531);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 54);
            this.panel1.TabIndex = 15;
            // 
            // FrmAddSlaveDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 588);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddSlaveDevice";
            this.ShowIcon = false;
            this.Text = "Add Device";
            this.Load += new System.EventHandler(this.FrmAddSlaveDevice_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
