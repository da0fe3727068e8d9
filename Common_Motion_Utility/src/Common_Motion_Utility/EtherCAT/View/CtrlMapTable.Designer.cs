namespace Common_Motion_Utility.EtherCAT.View
{
    partial class CtrlMapTable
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMapTable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.SplitContainer();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.mapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ring = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.select = new System.Windows.Forms.DataGridViewButtonColumn();
            this.mapEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUnmapped = new System.Windows.Forms.DataGridView();
            this.unmapDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unmapEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.unmapEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnAutoMap = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.rbtnFindByID = new System.Windows.Forms.RadioButton();
            this.rbtnFindByIndex = new System.Windows.Forms.RadioButton();
            this.btnStartOffset = new System.Windows.Forms.Button();
            this.tbStartOffset = new System.Windows.Forms.TextBox();
            this.lblStartOffset = new System.Windows.Forms.Label();
            this.lblEditPort = new System.Windows.Forms.Label();
            this.nudSelectPort = new System.Windows.Forms.NumericUpDown();
            this.btnEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.Panel1.SuspendLayout();
            this.pnlMain.Panel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnmapped)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSelectPort)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlMain.Panel1
            // 
            this.pnlMain.Panel1.Controls.Add(this.dgvTable);
            // 
            // pnlMain.Panel2
            // 
            this.pnlMain.Panel2.Controls.Add(this.dgvUnmapped);
            // 
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mapIndex,
            this.ring,
            this.id,
            this.slot,
            this.description,
            this.select,
            this.mapEntry});
            resources.ApplyResources(this.dgvTable, "dgvTable");
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowTemplate.Height = 23;
            this.dgvTable.RowTemplate.ReadOnly = true;
            this.dgvTable.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTable_CellBeginEdit);
            this.dgvTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellContentClick);
            this.dgvTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellEndEdit);
            // 
            // mapIndex
            // 
            this.mapIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mapIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.mapIndex.FillWeight = 90F;
            resources.ApplyResources(this.mapIndex, "mapIndex");
            this.mapIndex.MaxInputLength = 10;
            this.mapIndex.Name = "mapIndex";
            this.mapIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ring
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ring.DefaultCellStyle = dataGridViewCellStyle3;
            this.ring.FillWeight = 70.58425F;
            resources.ApplyResources(this.ring, "ring");
            this.ring.MaxInputLength = 5;
            this.ring.Name = "ring";
            this.ring.ReadOnly = true;
            // 
            // id
            // 
            this.id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            this.id.DefaultCellStyle = dataGridViewCellStyle4;
            this.id.FillWeight = 55F;
            resources.ApplyResources(this.id, "id");
            this.id.MaxInputLength = 10;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // slot
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            this.slot.DefaultCellStyle = dataGridViewCellStyle5;
            this.slot.FillWeight = 62.36308F;
            resources.ApplyResources(this.slot, "slot");
            this.slot.MaxInputLength = 10;
            this.slot.Name = "slot";
            this.slot.ReadOnly = true;
            this.slot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // description
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F);
            this.description.DefaultCellStyle = dataGridViewCellStyle6;
            this.description.FillWeight = 305.483F;
            resources.ApplyResources(this.description, "description");
            this.description.MaxInputLength = 40;
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // select
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.select.DefaultCellStyle = dataGridViewCellStyle7;
            this.select.FillWeight = 60F;
            resources.ApplyResources(this.select, "select");
            this.select.Name = "select";
            this.select.ReadOnly = true;
            // 
            // mapEntry
            // 
            this.mapEntry.FillWeight = 83.75407F;
            resources.ApplyResources(this.mapEntry, "mapEntry");
            this.mapEntry.Name = "mapEntry";
            // 
            // dgvUnmapped
            // 
            this.dgvUnmapped.AllowDrop = true;
            this.dgvUnmapped.AllowUserToAddRows = false;
            this.dgvUnmapped.AllowUserToDeleteRows = false;
            this.dgvUnmapped.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUnmapped.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnmapped.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvUnmapped.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnmapped.ColumnHeadersVisible = false;
            this.dgvUnmapped.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unmapDescription,
            this.unmapEdit,
            this.unmapEntry});
            resources.ApplyResources(this.dgvUnmapped, "dgvUnmapped");
            this.dgvUnmapped.MultiSelect = false;
            this.dgvUnmapped.Name = "dgvUnmapped";
            this.dgvUnmapped.RowTemplate.Height = 23;
            this.dgvUnmapped.RowTemplate.ReadOnly = true;
            this.dgvUnmapped.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUnmapped_CellContentClick);
            // 
            // unmapDescription
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9F);
            this.unmapDescription.DefaultCellStyle = dataGridViewCellStyle9;
            this.unmapDescription.FillWeight = 400F;
            resources.ApplyResources(this.unmapDescription, "unmapDescription");
            this.unmapDescription.MaxInputLength = 40;
            this.unmapDescription.Name = "unmapDescription";
            this.unmapDescription.ReadOnly = true;
            this.unmapDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.unmapDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // unmapEdit
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.unmapEdit.DefaultCellStyle = dataGridViewCellStyle10;
            this.unmapEdit.FillWeight = 75F;
            resources.ApplyResources(this.unmapEdit, "unmapEdit");
            this.unmapEdit.Name = "unmapEdit";
            this.unmapEdit.ReadOnly = true;
            // 
            // unmapEntry
            // 
            this.unmapEntry.FillWeight = 72.21001F;
            resources.ApplyResources(this.unmapEntry, "unmapEntry");
            this.unmapEntry.Name = "unmapEntry";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnAutoMap);
            this.pnlBottom.Controls.Add(this.groupBox1);
            this.pnlBottom.Controls.Add(this.btnStartOffset);
            this.pnlBottom.Controls.Add(this.tbStartOffset);
            this.pnlBottom.Controls.Add(this.lblStartOffset);
            this.pnlBottom.Controls.Add(this.lblEditPort);
            this.pnlBottom.Controls.Add(this.nudSelectPort);
            this.pnlBottom.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnAutoMap
            // 
            resources.ApplyResources(this.btnAutoMap, "btnAutoMap");
            this.btnAutoMap.Name = "btnAutoMap";
            this.btnAutoMap.UseVisualStyleBackColor = true;
            this.btnAutoMap.Click += new System.EventHandler(this.btnAutoMap_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFindNext);
            this.groupBox1.Controls.Add(this.tbFind);
            this.groupBox1.Controls.Add(this.rbtnFindByID);
            this.groupBox1.Controls.Add(this.rbtnFindByIndex);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // tbFind
            // 
            resources.ApplyResources(this.tbFind, "tbFind");
            this.tbFind.Name = "tbFind";
            // 
            // rbtnFindByID
            // 
            resources.ApplyResources(this.rbtnFindByID, "rbtnFindByID");
            this.rbtnFindByID.Name = "rbtnFindByID";
            this.rbtnFindByID.UseVisualStyleBackColor = true;
            // 
            // rbtnFindByIndex
            // 
            resources.ApplyResources(this.rbtnFindByIndex, "rbtnFindByIndex");
            this.rbtnFindByIndex.Checked = true;
            this.rbtnFindByIndex.Name = "rbtnFindByIndex";
            this.rbtnFindByIndex.TabStop = true;
            this.rbtnFindByIndex.UseVisualStyleBackColor = true;
            // 
            // btnStartOffset
            // 
            resources.ApplyResources(this.btnStartOffset, "btnStartOffset");
            this.btnStartOffset.Name = "btnStartOffset";
            this.btnStartOffset.UseVisualStyleBackColor = true;
            this.btnStartOffset.Click += new System.EventHandler(this.btnStartOffset_Click);
            // 
            // tbStartOffset
            // 
            resources.ApplyResources(this.tbStartOffset, "tbStartOffset");
            this.tbStartOffset.Name = "tbStartOffset";
            // 
            // lblStartOffset
            // 
            resources.ApplyResources(this.lblStartOffset, "lblStartOffset");
            this.lblStartOffset.Name = "lblStartOffset";
            // 
            // lblEditPort
            // 
            resources.ApplyResources(this.lblEditPort, "lblEditPort");
            this.lblEditPort.Name = "lblEditPort";
            // 
            // nudSelectPort
            // 
            resources.ApplyResources(this.nudSelectPort, "nudSelectPort");
            this.nudSelectPort.Name = "nudSelectPort";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // CtrlMapTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Name = "CtrlMapTable";
            this.pnlMain.Panel1.ResumeLayout(false);
            this.pnlMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnmapped)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSelectPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.NumericUpDown nudSelectPort;
        private System.Windows.Forms.Label lblEditPort;
        private System.Windows.Forms.Label lblStartOffset;
        private System.Windows.Forms.Button btnStartOffset;
        private System.Windows.Forms.TextBox tbStartOffset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.RadioButton rbtnFindByID;
        private System.Windows.Forms.RadioButton rbtnFindByIndex;
        private System.Windows.Forms.SplitContainer pnlMain;
        internal System.Windows.Forms.DataGridView dgvTable;
        internal System.Windows.Forms.DataGridView dgvUnmapped;
        private System.Windows.Forms.DataGridViewTextBoxColumn unmapDescription;
        private System.Windows.Forms.DataGridViewButtonColumn unmapEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn unmapEntry;
        private System.Windows.Forms.Button btnAutoMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ring;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn slot;
        private System.Windows.Forms.DataGridViewTextBoxColumn description;
        private System.Windows.Forms.DataGridViewButtonColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapEntry;
    }
}
