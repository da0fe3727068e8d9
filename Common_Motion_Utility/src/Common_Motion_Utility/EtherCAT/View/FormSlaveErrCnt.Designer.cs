namespace Common_Motion_Utility.EtherCAT.View
{
    partial class FormSlaveErrCnt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSlaveErrCnt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ResetBtn = new System.Windows.Forms.Button();
            this.DisableBtn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.EnableBtn = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelAvg = new System.Windows.Forms.Label();
            this.labelCur = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnDump = new System.Windows.Forms.Button();
            this.lb_RunTime = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lb_Disconnect = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSetAllZero = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ScanTimeTbox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MotionGBox = new System.Windows.Forms.GroupBox();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_StartOrStopSaving = new System.Windows.Forms.Button();
            this.btn_ErrorCounterSettings = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MotionGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnDump);
            this.splitContainer1.Panel1.Controls.Add(this.lb_RunTime);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.lb_Disconnect);
            this.splitContainer1.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.btnSetAllZero);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.ScanTimeTbox);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.MotionGBox);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ResetBtn);
            this.groupBox1.Controls.Add(this.DisableBtn);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.EnableBtn);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.labelMax);
            this.groupBox1.Controls.Add(this.labelMin);
            this.groupBox1.Controls.Add(this.labelAvg);
            this.groupBox1.Controls.Add(this.labelCur);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ResetBtn
            // 
            resources.ApplyResources(this.ResetBtn, "ResetBtn");
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.UseVisualStyleBackColor = true;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // DisableBtn
            // 
            resources.ApplyResources(this.DisableBtn, "DisableBtn");
            this.DisableBtn.Name = "DisableBtn";
            this.DisableBtn.UseVisualStyleBackColor = true;
            this.DisableBtn.Click += new System.EventHandler(this.DisableBtn_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // EnableBtn
            // 
            resources.ApplyResources(this.EnableBtn, "EnableBtn");
            this.EnableBtn.Name = "EnableBtn";
            this.EnableBtn.UseVisualStyleBackColor = true;
            this.EnableBtn.Click += new System.EventHandler(this.EnableBtn_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // labelAvg
            // 
            resources.ApplyResources(this.labelAvg, "labelAvg");
            this.labelAvg.Name = "labelAvg";
            // 
            // labelCur
            // 
            resources.ApplyResources(this.labelCur, "labelCur");
            this.labelCur.Name = "labelCur";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnDump
            // 
            resources.ApplyResources(this.btnDump, "btnDump");
            this.btnDump.Name = "btnDump";
            this.btnDump.UseVisualStyleBackColor = true;
            this.btnDump.Click += new System.EventHandler(this.btnDump_Click);
            // 
            // lb_RunTime
            // 
            resources.ApplyResources(this.lb_RunTime, "lb_RunTime");
            this.lb_RunTime.Name = "lb_RunTime";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lb_Disconnect
            // 
            resources.ApplyResources(this.lb_Disconnect, "lb_Disconnect");
            this.lb_Disconnect.Name = "lb_Disconnect";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnSetAllZero
            // 
            resources.ApplyResources(this.btnSetAllZero, "btnSetAllZero");
            this.btnSetAllZero.Name = "btnSetAllZero";
            this.btnSetAllZero.UseVisualStyleBackColor = true;
            this.btnSetAllZero.Click += new System.EventHandler(this.btnSetAllZero_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ScanTimeTbox
            // 
            resources.ApplyResources(this.ScanTimeTbox, "ScanTimeTbox");
            this.ScanTimeTbox.Name = "ScanTimeTbox";
            this.toolTip.SetToolTip(this.ScanTimeTbox, resources.GetString("ScanTimeTbox.ToolTip"));
            this.ScanTimeTbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScanTimeTbox_KeyDown);
            this.ScanTimeTbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ScanTimeTbox_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // MotionGBox
            // 
            this.MotionGBox.Controls.Add(this.dgvTable);
            this.MotionGBox.Controls.Add(this.panel1);
            resources.ApplyResources(this.MotionGBox, "MotionGBox");
            this.MotionGBox.Name = "MotionGBox";
            this.MotionGBox.TabStop = false;
            // 
            // dgvTable
            // 
            this.dgvTable.AllowDrop = true;
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToResizeColumns = false;
            this.dgvTable.AllowUserToResizeRows = false;
            this.dgvTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvTable.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvTable, "dgvTable");
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.ReadOnly = true;
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowTemplate.Height = 23;
            this.dgvTable.RowTemplate.ReadOnly = true;
            this.dgvTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MotiondgvTable_CellContentClick);
            this.dgvTable.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellValidated);
            this.dgvTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTable_DataError_1);
            this.dgvTable.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTable_Scroll);
            this.dgvTable.TabIndexChanged += new System.EventHandler(this.dgvTable_TabIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_StartOrStopSaving);
            this.panel1.Controls.Add(this.btn_ErrorCounterSettings);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_StartOrStopSaving
            // 
            resources.ApplyResources(this.btn_StartOrStopSaving, "btn_StartOrStopSaving");
            this.btn_StartOrStopSaving.Name = "btn_StartOrStopSaving";
            this.btn_StartOrStopSaving.UseVisualStyleBackColor = true;
            this.btn_StartOrStopSaving.Click += new System.EventHandler(this.btn_StartOrStopSaving_Click);
            // 
            // btn_ErrorCounterSettings
            // 
            resources.ApplyResources(this.btn_ErrorCounterSettings, "btn_ErrorCounterSettings");
            this.btn_ErrorCounterSettings.Name = "btn_ErrorCounterSettings";
            this.btn_ErrorCounterSettings.UseVisualStyleBackColor = true;
            this.btn_ErrorCounterSettings.Click += new System.EventHandler(this.btn_ErrorCounterSettings_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.UseAnimation = false;
            this.toolTip.UseFading = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSlaveErrCnt
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "FormSlaveErrCnt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSlaveErrCnt_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSlaveErrCnt_FormClosed);
            this.Load += new System.EventHandler(this.FormSlaveErrCnt_Load);
            this.Shown += new System.EventHandler(this.FormSlaveErrCnt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSlaveErrCnt_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MotionGBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox MotionGBox;
        private System.Windows.Forms.Button btnSetAllZero;
        private System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.Button btnDump;
        private System.Windows.Forms.Label lb_RunTime;
        private System.Windows.Forms.Label lb_Disconnect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ScanTimeTbox;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelAvg;
        private System.Windows.Forms.Label labelCur;
        private System.Windows.Forms.Button EnableBtn;
        private System.Windows.Forms.Button DisableBtn;
        private System.Windows.Forms.Button ResetBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_ErrorCounterSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_StartOrStopSaving;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button2;
    }
}
