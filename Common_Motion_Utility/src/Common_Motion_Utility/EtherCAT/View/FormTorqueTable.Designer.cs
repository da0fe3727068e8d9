namespace Common_Motion_Utility.EtherCAT.View
{
    partial class FormTorqueTable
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTorqueTable = new System.Windows.Forms.DataGridView();
            this.colPosi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colToqLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.graph = new ZedGraph.ZedGraphControl();
            this.btnEnable = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.textTorque = new System.Windows.Forms.TextBox();
            this.textPosi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTorqueTable)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTorqueTable
            // 
            this.dgvTorqueTable.AllowDrop = true;
            this.dgvTorqueTable.AllowUserToAddRows = false;
            this.dgvTorqueTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTorqueTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTorqueTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTorqueTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPosi,
            this.colToqLimit});
            this.dgvTorqueTable.Location = new System.Drawing.Point(517, 17);
            this.dgvTorqueTable.Name = "dgvTorqueTable";
            this.dgvTorqueTable.RowHeadersWidth = 20;
            this.dgvTorqueTable.RowTemplate.Height = 23;
            this.dgvTorqueTable.Size = new System.Drawing.Size(283, 296);
            this.dgvTorqueTable.TabIndex = 22;
            this.dgvTorqueTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTorqueTable_CellEndEdit);
            this.dgvTorqueTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvTorqueTable_RowsRemoved);
            // 
            // colPosi
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPosi.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPosi.FillWeight = 82.94797F;
            this.colPosi.HeaderText = "Position (PPU)";
            this.colPosi.Name = "colPosi";
            this.colPosi.ReadOnly = true;
            this.colPosi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colToqLimit
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colToqLimit.DefaultCellStyle = dataGridViewCellStyle3;
            this.colToqLimit.FillWeight = 69.08604F;
            this.colToqLimit.HeaderText = "Torque (%)";
            this.colToqLimit.Name = "colToqLimit";
            this.colToqLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // graph
            // 
            this.graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.graph.ForeColor = System.Drawing.SystemColors.ControlText;
            this.graph.IsEnableHPan = false;
            this.graph.IsEnableHZoom = false;
            this.graph.IsEnableVPan = false;
            this.graph.IsEnableVZoom = false;
            this.graph.Location = new System.Drawing.Point(14, 17);
            this.graph.Name = "graph";
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(497, 409);
            this.graph.TabIndex = 23;
            this.graph.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.graph_ContextMenuBuilder);
            // 
            // btnEnable
            // 
            this.btnEnable.Location = new System.Drawing.Point(732, 402);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(64, 32);
            this.btnEnable.TabIndex = 24;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.textTorque);
            this.groupBox1.Controls.Add(this.textPosi);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(516, 319);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 77);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(212, 18);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(65, 50);
            this.btnInsert.TabIndex = 28;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // textTorque
            // 
            this.textTorque.Location = new System.Drawing.Point(101, 46);
            this.textTorque.MaxLength = 20;
            this.textTorque.Name = "textTorque";
            this.textTorque.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textTorque.Size = new System.Drawing.Size(103, 22);
            this.textTorque.TabIndex = 3;
            this.textTorque.Text = "100";
            this.textTorque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textPosi
            // 
            this.textPosi.Location = new System.Drawing.Point(101, 18);
            this.textPosi.MaxLength = 20;
            this.textPosi.Name = "textPosi";
            this.textPosi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textPosi.Size = new System.Drawing.Size(103, 22);
            this.textPosi.TabIndex = 2;
            this.textPosi.Text = "0";
            this.textPosi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Torque Limit : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Position : ";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(588, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 32);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(516, 402);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(64, 32);
            this.btnLoad.TabIndex = 28;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Binary files(*.bin)|*.bin|Text files(*.csv)|*.csv";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Binary files(*.bin)|*.bin|Text files(*.csv)|*.csv";
            // 
            // FormTorqueTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 446);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEnable);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.dgvTorqueTable);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "FormTorqueTable";
            this.Text = "Torque Limit Table";
            this.Load += new System.EventHandler(this.FormTorqueTable_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTorqueTable_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTorqueTable)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvTorqueTable;
        private ZedGraph.ZedGraphControl graph;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colToqLimit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textTorque;
        private System.Windows.Forms.TextBox textPosi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
