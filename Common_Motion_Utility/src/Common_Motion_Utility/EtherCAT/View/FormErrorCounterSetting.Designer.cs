namespace Common_Motion_Utility.EtherCAT.View
{
    partial class FormErrorCounterSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorCounterSetting));
            this.gp_FileName = new System.Windows.Forms.GroupBox();
            this.txb_MotionRingPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_FolderPath = new System.Windows.Forms.Button();
            this.cbx_DateTime = new System.Windows.Forms.CheckBox();
            this.txb_BaseFileName = new System.Windows.Forms.TextBox();
            this.txb_FolderPath = new System.Windows.Forms.TextBox();
            this.lbl_PreviewFileName = new System.Windows.Forms.Label();
            this.lbl_FolderPath = new System.Windows.Forms.Label();
            this.lbl_DataTime = new System.Windows.Forms.Label();
            this.lbl_BaseFileName = new System.Windows.Forms.Label();
            this.gp_AutomaricMode = new System.Windows.Forms.GroupBox();
            this.lbl_RecordingTime = new System.Windows.Forms.Label();
            this.numerUD_Interval = new System.Windows.Forms.NumericUpDown();
            this.lbl_Interval = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_ErrorStop = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog_Path = new System.Windows.Forms.FolderBrowserDialog();
            this.lbl_LastFileFullName = new System.Windows.Forms.Label();
            this.gp_FileName.SuspendLayout();
            this.gp_AutomaricMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerUD_Interval)).BeginInit();
            this.SuspendLayout();
            // 
            // gp_FileName
            // 
            resources.ApplyResources(this.gp_FileName, "gp_FileName");
            this.gp_FileName.Controls.Add(this.txb_MotionRingPath);
            this.gp_FileName.Controls.Add(this.label5);
            this.gp_FileName.Controls.Add(this.btn_FolderPath);
            this.gp_FileName.Controls.Add(this.cbx_DateTime);
            this.gp_FileName.Controls.Add(this.txb_BaseFileName);
            this.gp_FileName.Controls.Add(this.txb_FolderPath);
            this.gp_FileName.Controls.Add(this.lbl_PreviewFileName);
            this.gp_FileName.Controls.Add(this.lbl_FolderPath);
            this.gp_FileName.Controls.Add(this.lbl_DataTime);
            this.gp_FileName.Controls.Add(this.lbl_BaseFileName);
            this.gp_FileName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gp_FileName.Name = "gp_FileName";
            this.gp_FileName.TabStop = false;
            // 
            // txb_MotionRingPath
            // 
            resources.ApplyResources(this.txb_MotionRingPath, "txb_MotionRingPath");
            this.txb_MotionRingPath.Name = "txb_MotionRingPath";
            this.txb_MotionRingPath.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btn_FolderPath
            // 
            resources.ApplyResources(this.btn_FolderPath, "btn_FolderPath");
            this.btn_FolderPath.Name = "btn_FolderPath";
            this.btn_FolderPath.UseVisualStyleBackColor = true;
            this.btn_FolderPath.Click += new System.EventHandler(this.btn_FolderPath_Click);
            // 
            // cbx_DateTime
            // 
            resources.ApplyResources(this.cbx_DateTime, "cbx_DateTime");
            this.cbx_DateTime.Checked = true;
            this.cbx_DateTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_DateTime.Name = "cbx_DateTime";
            this.cbx_DateTime.UseVisualStyleBackColor = true;
            this.cbx_DateTime.CheckedChanged += new System.EventHandler(this.cbx_DateTime_CheckedChanged);
            // 
            // txb_BaseFileName
            // 
            resources.ApplyResources(this.txb_BaseFileName, "txb_BaseFileName");
            this.txb_BaseFileName.BackColor = System.Drawing.SystemColors.Control;
            this.txb_BaseFileName.Name = "txb_BaseFileName";
            this.txb_BaseFileName.TextChanged += new System.EventHandler(this.txb_BaseFileName_TextChanged);
            // 
            // txb_FolderPath
            // 
            resources.ApplyResources(this.txb_FolderPath, "txb_FolderPath");
            this.txb_FolderPath.BackColor = System.Drawing.SystemColors.Control;
            this.txb_FolderPath.Name = "txb_FolderPath";
            this.txb_FolderPath.ReadOnly = true;
            // 
            // lbl_PreviewFileName
            // 
            resources.ApplyResources(this.lbl_PreviewFileName, "lbl_PreviewFileName");
            this.lbl_PreviewFileName.Name = "lbl_PreviewFileName";
            // 
            // lbl_FolderPath
            // 
            resources.ApplyResources(this.lbl_FolderPath, "lbl_FolderPath");
            this.lbl_FolderPath.Name = "lbl_FolderPath";
            // 
            // lbl_DataTime
            // 
            resources.ApplyResources(this.lbl_DataTime, "lbl_DataTime");
            this.lbl_DataTime.Name = "lbl_DataTime";
            // 
            // lbl_BaseFileName
            // 
            resources.ApplyResources(this.lbl_BaseFileName, "lbl_BaseFileName");
            this.lbl_BaseFileName.Name = "lbl_BaseFileName";
            // 
            // gp_AutomaricMode
            // 
            resources.ApplyResources(this.gp_AutomaricMode, "gp_AutomaricMode");
            this.gp_AutomaricMode.Controls.Add(this.lbl_RecordingTime);
            this.gp_AutomaricMode.Controls.Add(this.numerUD_Interval);
            this.gp_AutomaricMode.Controls.Add(this.lbl_Interval);
            this.gp_AutomaricMode.Controls.Add(this.label2);
            this.gp_AutomaricMode.Controls.Add(this.cbx_ErrorStop);
            this.gp_AutomaricMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gp_AutomaricMode.Name = "gp_AutomaricMode";
            this.gp_AutomaricMode.TabStop = false;
            // 
            // lbl_RecordingTime
            // 
            resources.ApplyResources(this.lbl_RecordingTime, "lbl_RecordingTime");
            this.lbl_RecordingTime.Name = "lbl_RecordingTime";
            // 
            // numerUD_Interval
            // 
            resources.ApplyResources(this.numerUD_Interval, "numerUD_Interval");
            this.numerUD_Interval.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numerUD_Interval.Name = "numerUD_Interval";
            this.numerUD_Interval.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numerUD_Interval.ValueChanged += new System.EventHandler(this.numerUD_Interval_ValueChanged);
            // 
            // lbl_Interval
            // 
            resources.ApplyResources(this.lbl_Interval, "lbl_Interval");
            this.lbl_Interval.Name = "lbl_Interval";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbx_ErrorStop
            // 
            resources.ApplyResources(this.cbx_ErrorStop, "cbx_ErrorStop");
            this.cbx_ErrorStop.Checked = true;
            this.cbx_ErrorStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_ErrorStop.Name = "cbx_ErrorStop";
            this.cbx_ErrorStop.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog_Path
            // 
            resources.ApplyResources(this.folderBrowserDialog_Path, "folderBrowserDialog_Path");
            // 
            // lbl_LastFileFullName
            // 
            resources.ApplyResources(this.lbl_LastFileFullName, "lbl_LastFileFullName");
            this.lbl_LastFileFullName.Name = "lbl_LastFileFullName";
            // 
            // FormErrorCounterSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.lbl_LastFileFullName);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.gp_AutomaricMode);
            this.Controls.Add(this.gp_FileName);
            this.Name = "FormErrorCounterSetting";
            this.Load += new System.EventHandler(this.FrmErrorCounterSetting_Load);
            this.gp_FileName.ResumeLayout(false);
            this.gp_FileName.PerformLayout();
            this.gp_AutomaricMode.ResumeLayout(false);
            this.gp_AutomaricMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerUD_Interval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gp_FileName;
        private System.Windows.Forms.TextBox txb_BaseFileName;
        private System.Windows.Forms.Label lbl_PreviewFileName;
        private System.Windows.Forms.Label lbl_DataTime;
        private System.Windows.Forms.Label lbl_BaseFileName;
        private System.Windows.Forms.TextBox txb_FolderPath;
        private System.Windows.Forms.Label lbl_FolderPath;
        private System.Windows.Forms.GroupBox gp_AutomaricMode;
        private System.Windows.Forms.NumericUpDown numerUD_Interval;
        private System.Windows.Forms.Label lbl_Interval;
        private System.Windows.Forms.Button btn_FolderPath;
        private System.Windows.Forms.CheckBox cbx_DateTime;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Path;
        private System.Windows.Forms.Label lbl_RecordingTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbx_ErrorStop;
        private System.Windows.Forms.TextBox txb_MotionRingPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_LastFileFullName;
    }
}
