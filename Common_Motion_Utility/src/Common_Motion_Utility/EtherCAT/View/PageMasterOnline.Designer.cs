namespace Common_Motion_Utility.EtherCAT.View
{
    partial class PageMasterOnline
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip MastercontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.Button btn_SetInit;
        private System.Windows.Forms.TextBox txb_CurState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_SetOp;
        private System.Windows.Forms.Button btn_SetSafeOp;
        private System.Windows.Forms.Button btn_SetPreOp;
        private System.Windows.Forms.ToolStripMenuItem watchRegistersToolStripMenuItem;
        private System.Windows.Forms.TextBox txb_TxCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txb_RxCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txb_LostCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox cb_NonOP;
        private System.Windows.Forms.DataGridView dgv_SlaveState;
        private System.Windows.Forms.PictureBox timerState;
        private System.Windows.Forms.Label lblTick;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SlaveID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_State;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMasterOnline));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txb_LostCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txb_RxCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_TxCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txb_CurState = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SetOp = new System.Windows.Forms.Button();
            this.btn_SetSafeOp = new System.Windows.Forms.Button();
            this.btn_SetPreOp = new System.Windows.Forms.Button();
            this.btn_SetInit = new System.Windows.Forms.Button();
            this.MastercontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watchRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTick = new System.Windows.Forms.Label();
            this.timerState = new System.Windows.Forms.PictureBox();
            this.cb_NonOP = new System.Windows.Forms.CheckBox();
            this.dgv_SlaveState = new System.Windows.Forms.DataGridView();
            this.Col_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SlaveID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4.SuspendLayout();
            this.MastercontextMenuStrip.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SlaveState)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.txb_LostCount);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.txb_RxCount);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txb_TxCount);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txb_CurState);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btn_SetOp);
            this.panel4.Controls.Add(this.btn_SetSafeOp);
            this.panel4.Controls.Add(this.btn_SetPreOp);
            this.panel4.Controls.Add(this.btn_SetInit);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // txb_LostCount
            // 
            this.txb_LostCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txb_LostCount, "txb_LostCount");
            this.txb_LostCount.Name = "txb_LostCount";
            this.txb_LostCount.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txb_RxCount
            // 
            this.txb_RxCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txb_RxCount, "txb_RxCount");
            this.txb_RxCount.Name = "txb_RxCount";
            this.txb_RxCount.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txb_TxCount
            // 
            this.txb_TxCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txb_TxCount, "txb_TxCount");
            this.txb_TxCount.Name = "txb_TxCount";
            this.txb_TxCount.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txb_CurState
            // 
            this.txb_CurState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txb_CurState, "txb_CurState");
            this.txb_CurState.Name = "txb_CurState";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_SetOp
            // 
            this.btn_SetOp.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SetOp.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_SetOp, "btn_SetOp");
            this.btn_SetOp.Name = "btn_SetOp";
            this.btn_SetOp.Tag = "8";
            this.btn_SetOp.UseVisualStyleBackColor = false;
            this.btn_SetOp.Click += new System.EventHandler(this.btn_SetInit_Click);
            // 
            // btn_SetSafeOp
            // 
            this.btn_SetSafeOp.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SetSafeOp.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_SetSafeOp, "btn_SetSafeOp");
            this.btn_SetSafeOp.Name = "btn_SetSafeOp";
            this.btn_SetSafeOp.Tag = "4";
            this.btn_SetSafeOp.UseVisualStyleBackColor = false;
            this.btn_SetSafeOp.Click += new System.EventHandler(this.btn_SetInit_Click);
            // 
            // btn_SetPreOp
            // 
            this.btn_SetPreOp.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SetPreOp.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_SetPreOp, "btn_SetPreOp");
            this.btn_SetPreOp.Name = "btn_SetPreOp";
            this.btn_SetPreOp.Tag = "2";
            this.btn_SetPreOp.UseVisualStyleBackColor = false;
            this.btn_SetPreOp.Click += new System.EventHandler(this.btn_SetInit_Click);
            // 
            // btn_SetInit
            // 
            this.btn_SetInit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SetInit.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_SetInit, "btn_SetInit");
            this.btn_SetInit.Name = "btn_SetInit";
            this.btn_SetInit.Tag = "1";
            this.btn_SetInit.UseVisualStyleBackColor = false;
            this.btn_SetInit.Click += new System.EventHandler(this.btn_SetInit_Click);
            // 
            // MastercontextMenuStrip
            // 
            this.MastercontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.watchRegistersToolStripMenuItem});
            this.MastercontextMenuStrip.Name = "MastercontextMenuStrip";
            resources.ApplyResources(this.MastercontextMenuStrip, "MastercontextMenuStrip");
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // watchRegistersToolStripMenuItem
            // 
            this.watchRegistersToolStripMenuItem.Name = "watchRegistersToolStripMenuItem";
            resources.ApplyResources(this.watchRegistersToolStripMenuItem, "watchRegistersToolStripMenuItem");
            this.watchRegistersToolStripMenuItem.Click += new System.EventHandler(this.watchRegistersToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTick);
            this.panel6.Controls.Add(this.timerState);
            this.panel6.Controls.Add(this.cb_NonOP);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lblTick
            // 
            resources.ApplyResources(this.lblTick, "lblTick");
            this.lblTick.Name = "lblTick";
            // 
            // timerState
            // 
            this.timerState.Image = global::Common_Motion_Utility.Properties.Resources.green;
            resources.ApplyResources(this.timerState, "timerState");
            this.timerState.Name = "timerState";
            this.timerState.TabStop = false;
            this.timerState.Tag = "";
            // 
            // cb_NonOP
            // 
            resources.ApplyResources(this.cb_NonOP, "cb_NonOP");
            this.cb_NonOP.Name = "cb_NonOP";
            this.cb_NonOP.UseVisualStyleBackColor = true;
            this.cb_NonOP.CheckedChanged += new System.EventHandler(this.cb_NonOP_CheckedChanged);
            // 
            // dgv_SlaveState
            // 
            this.dgv_SlaveState.AllowUserToAddRows = false;
            this.dgv_SlaveState.AllowUserToDeleteRows = false;
            this.dgv_SlaveState.AllowUserToResizeRows = false;
            this.dgv_SlaveState.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_SlaveState.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SlaveState.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_SlaveState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SlaveState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_No,
            this.Col_Position,
            this.Col_SlaveID,
            this.Col_Name,
            this.Col_State});
            resources.ApplyResources(this.dgv_SlaveState, "dgv_SlaveState");
            this.dgv_SlaveState.Name = "dgv_SlaveState";
            this.dgv_SlaveState.ReadOnly = true;
            this.dgv_SlaveState.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_SlaveState.RowHeadersVisible = false;
            this.dgv_SlaveState.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // Col_No
            // 
            resources.ApplyResources(this.Col_No, "Col_No");
            this.Col_No.Name = "Col_No";
            this.Col_No.ReadOnly = true;
            this.Col_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Position
            // 
            resources.ApplyResources(this.Col_Position, "Col_Position");
            this.Col_Position.Name = "Col_Position";
            this.Col_Position.ReadOnly = true;
            this.Col_Position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_SlaveID
            // 
            resources.ApplyResources(this.Col_SlaveID, "Col_SlaveID");
            this.Col_SlaveID.Name = "Col_SlaveID";
            this.Col_SlaveID.ReadOnly = true;
            this.Col_SlaveID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Name
            // 
            this.Col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Name, "Col_Name");
            this.Col_Name.Name = "Col_Name";
            this.Col_Name.ReadOnly = true;
            this.Col_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_State
            // 
            resources.ApplyResources(this.Col_State, "Col_State");
            this.Col_State.Name = "Col_State";
            this.Col_State.ReadOnly = true;
            this.Col_State.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PageMasterOnline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_SlaveState);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PageMasterOnline";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.MastercontextMenuStrip.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SlaveState)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
