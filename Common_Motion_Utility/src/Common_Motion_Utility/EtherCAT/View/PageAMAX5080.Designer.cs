namespace Common_Motion_Utility.EtherCAT.View
{
    partial class PageAMAX5080
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textLatchData;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListView lv_LatchData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_ReadLtcBuffer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Button btn_CounterSetupView;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbxCounterRead;
        private System.Windows.Forms.Button btnResetLatch;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器來修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAMAX5080));
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.textLatchData = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lv_LatchData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_ReadLtcBuffer = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnResetLatch = new System.Windows.Forms.Button();
            this.tbxCounterRead = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_CounterSetupView = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // textLatchData
            // 
            resources.ApplyResources(this.textLatchData, "textLatchData");
            this.textLatchData.Name = "textLatchData";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lv_LatchData
            // 
            this.lv_LatchData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_LatchData.HideSelection = false;
            resources.ApplyResources(this.lv_LatchData, "lv_LatchData");
            this.lv_LatchData.Name = "lv_LatchData";
            this.lv_LatchData.UseCompatibleStateImageBehavior = false;
            this.lv_LatchData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // btn_ReadLtcBuffer
            // 
            resources.ApplyResources(this.btn_ReadLtcBuffer, "btn_ReadLtcBuffer");
            this.btn_ReadLtcBuffer.Name = "btn_ReadLtcBuffer";
            this.btn_ReadLtcBuffer.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.btnResetLatch);
            this.panel1.Controls.Add(this.tbxCounterRead);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_CounterSetupView);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.lv_LatchData);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.btn_ReadLtcBuffer);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.textLatchData);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnResetLatch
            // 
            resources.ApplyResources(this.btnResetLatch, "btnResetLatch");
            this.btnResetLatch.Name = "btnResetLatch";
            this.btnResetLatch.UseVisualStyleBackColor = true;
            this.btnResetLatch.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbxCounterRead
            // 
            resources.ApplyResources(this.tbxCounterRead, "tbxCounterRead");
            this.tbxCounterRead.Name = "tbxCounterRead";
            this.tbxCounterRead.Enter += new System.EventHandler(this.tbxCounterRead_Enter);
            this.tbxCounterRead.Leave += new System.EventHandler(this.tbxCounterRead_Leave);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSetCounter_Click_1);
            // 
            // btn_CounterSetupView
            // 
            resources.ApplyResources(this.btn_CounterSetupView, "btn_CounterSetupView");
            this.btn_CounterSetupView.Name = "btn_CounterSetupView";
            this.btn_CounterSetupView.Click += new System.EventHandler(this.btn_CounterSetupView_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbxChannel
            // 
            this.cbxChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cbxChannel, "cbxChannel");
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // PageAMAX5080
            // 
            this.Controls.Add(this.panel1);
            this.Name = "PageAMAX5080";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
