namespace EthercatTool
{
    partial class FrmAddStartupPara
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddStartupPara));
            this.startupParatreeViewAdv = new Aga.Controls.Tree.TreeViewAdv();
            this.treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            this._index = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._name = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._flags = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._type = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this._default = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txb_name = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_index = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_length = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_subindex = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox_value = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.numericUpDown_value = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_index)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_subindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_value)).BeginInit();
            this.SuspendLayout();
            // 
            // startupParatreeViewAdv
            // 
            this.startupParatreeViewAdv.BackColor = System.Drawing.SystemColors.Window;
            this.startupParatreeViewAdv.ColumnHeaderHeight = 30;
            this.startupParatreeViewAdv.Columns.Add(this.treeColumn1);
            this.startupParatreeViewAdv.Columns.Add(this.treeColumn2);
            this.startupParatreeViewAdv.Columns.Add(this.treeColumn3);
            this.startupParatreeViewAdv.Columns.Add(this.treeColumn4);
            this.startupParatreeViewAdv.Columns.Add(this.treeColumn5);
            this.startupParatreeViewAdv.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.startupParatreeViewAdv.DefaultToolTipProvider = null;
            this.startupParatreeViewAdv.DragDropMarkColor = System.Drawing.Color.Black;
            this.startupParatreeViewAdv.FullRowSelectActiveColor = System.Drawing.Color.Empty;
            this.startupParatreeViewAdv.FullRowSelectInactiveColor = System.Drawing.Color.Empty;
            this.startupParatreeViewAdv.LineColor = System.Drawing.SystemColors.ControlDark;
            this.startupParatreeViewAdv.Location = new System.Drawing.Point(8, 12);
            this.startupParatreeViewAdv.Model = null;
            this.startupParatreeViewAdv.Name = "startupParatreeViewAdv";
            this.startupParatreeViewAdv.NodeControls.Add(this._index);
            this.startupParatreeViewAdv.NodeControls.Add(this._name);
            this.startupParatreeViewAdv.NodeControls.Add(this._flags);
            this.startupParatreeViewAdv.NodeControls.Add(this._type);
            this.startupParatreeViewAdv.NodeControls.Add(this._default);
            this.startupParatreeViewAdv.NodeFilter = null;
            this.startupParatreeViewAdv.SelectedNode = null;
            this.startupParatreeViewAdv.Size = new System.Drawing.Size(545, 318);
            this.startupParatreeViewAdv.TabIndex = 0;
            this.startupParatreeViewAdv.Text = "startupParatreeViewAdv";
            this.startupParatreeViewAdv.UseColumns = true;
            this.startupParatreeViewAdv.NodeMouseClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.startupParatreeViewAdv_NodeMouseClick);
            // 
            // treeColumn1
            // 
            this.treeColumn1.Header = "Index:Subindex";
            this.treeColumn1.MinColumnWidth = 100;
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TooltipText = null;
            this.treeColumn1.Width = 130;
            // 
            // treeColumn2
            // 
            this.treeColumn2.Header = "Name";
            this.treeColumn2.MinColumnWidth = 200;
            this.treeColumn2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn2.TooltipText = null;
            this.treeColumn2.Width = 200;
            // 
            // treeColumn3
            // 
            this.treeColumn3.Header = "Flags";
            this.treeColumn3.MinColumnWidth = 60;
            this.treeColumn3.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn3.TooltipText = null;
            this.treeColumn3.Width = 60;
            // 
            // treeColumn4
            // 
            this.treeColumn4.Header = "Type";
            this.treeColumn4.MinColumnWidth = 60;
            this.treeColumn4.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn4.TooltipText = null;
            this.treeColumn4.Width = 60;
            // 
            // treeColumn5
            // 
            this.treeColumn5.Header = "Default";
            this.treeColumn5.MinColumnWidth = 100;
            this.treeColumn5.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn5.TooltipText = null;
            this.treeColumn5.Width = 100;
            // 
            // _index
            // 
            this._index.DataPropertyName = "Index";
            this._index.IncrementalSearchEnabled = true;
            this._index.LeftMargin = 3;
            this._index.ParentColumn = this.treeColumn1;
            // 
            // _name
            // 
            this._name.DataPropertyName = "Name";
            this._name.IncrementalSearchEnabled = true;
            this._name.LeftMargin = 3;
            this._name.ParentColumn = this.treeColumn2;
            // 
            // _flags
            // 
            this._flags.DataPropertyName = "Flags";
            this._flags.IncrementalSearchEnabled = true;
            this._flags.LeftMargin = 3;
            this._flags.ParentColumn = this.treeColumn3;
            // 
            // _type
            // 
            this._type.DataPropertyName = "Type";
            this._type.IncrementalSearchEnabled = true;
            this._type.LeftMargin = 3;
            this._type.ParentColumn = this.treeColumn4;
            // 
            // _default
            // 
            this._default.DataPropertyName = "Default";
            this._default.IncrementalSearchEnabled = true;
            this._default.LeftMargin = 3;
            this._default.ParentColumn = this.treeColumn5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 339);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // txb_name
            // 
            this.txb_name.Location = new System.Drawing.Point(59, 336);
            this.txb_name.Name = "txb_name";
            this.txb_name.Size = new System.Drawing.Size(362, 21);
            this.txb_name.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(478, 361);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(478, 394);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 368);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Index 16#";
            // 
            // numericUpDown_index
            // 
            this.numericUpDown_index.Hexadecimal = true;
            this.numericUpDown_index.Location = new System.Drawing.Point(94, 364);
            this.numericUpDown_index.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_index.Name = "numericUpDown_index";
            this.numericUpDown_index.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_index.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 368);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "Bitlength:";
            // 
            // numericUpDown_length
            // 
            this.numericUpDown_length.Location = new System.Drawing.Point(301, 366);
            this.numericUpDown_length.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown_length.Name = "numericUpDown_length";
            this.numericUpDown_length.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_length.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(254, 394);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "Value:";
            // 
            // numericUpDown_subindex
            // 
            this.numericUpDown_subindex.Hexadecimal = true;
            this.numericUpDown_subindex.Location = new System.Drawing.Point(94, 391);
            this.numericUpDown_subindex.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_subindex.Name = "numericUpDown_subindex";
            this.numericUpDown_subindex.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_subindex.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 394);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "SubIndex 16#";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(130, 418);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "Byte Array";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // comboBox_value
            // 
            this.comboBox_value.FormattingEnabled = true;
            this.comboBox_value.Location = new System.Drawing.Point(300, 416);
            this.comboBox_value.Name = "comboBox_value";
            this.comboBox_value.Size = new System.Drawing.Size(121, 20);
            this.comboBox_value.TabIndex = 14;
            this.comboBox_value.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(427, 391);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 25);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // numericUpDown_value
            // 
            this.numericUpDown_value.Location = new System.Drawing.Point(301, 392);
            this.numericUpDown_value.Maximum = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.numericUpDown_value.Minimum = new decimal(new int[] {
            -159383553,
            46653770,
            5421,
            -2147483648});
            this.numericUpDown_value.Name = "numericUpDown_value";
            this.numericUpDown_value.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_value.TabIndex = 12;
            // 
            // FrmAddStartupPara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 437);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.comboBox_value);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.numericUpDown_value);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown_subindex);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown_length);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_index);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txb_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.startupParatreeViewAdv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmAddStartupPara";
            this.Text = "Select Item from Object Directory";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_index)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_subindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_value)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Aga.Controls.Tree.TreeViewAdv startupParatreeViewAdv;
        private Aga.Controls.Tree.TreeColumn treeColumn1;
        private Aga.Controls.Tree.TreeColumn treeColumn2;
        private Aga.Controls.Tree.TreeColumn treeColumn3;
        private Aga.Controls.Tree.TreeColumn treeColumn4;
        private Aga.Controls.Tree.TreeColumn treeColumn5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_name;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_index;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_length;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_subindex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _index;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _name;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _flags;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _type;
        private Aga.Controls.Tree.NodeControls.NodeTextBox _default;
        private System.Windows.Forms.ComboBox comboBox_value;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_value;
    }
}
