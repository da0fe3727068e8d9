namespace Common_Motion_Utility
{
    partial class FormCounterConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.OpenFileDialog OpenConfigFile;
        private System.Windows.Forms.SaveFileDialog SaveConfigFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_CopyConfig;
        private System.Windows.Forms.CheckedListBox cbx_Axes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbx_SelectAll;
        private Advantech.MotionComponent.counterSetupView counterSetupView1;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_SaveConfig;
        private System.Windows.Forms.Button btn_LoadConfig;
        public Advantech.MotionComponent.CounterSetupViewNew counterSetupViewNew1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCounterConfig));
            this.OpenConfigFile = new System.Windows.Forms.OpenFileDialog();
            this.SaveConfigFile = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbx_SelectAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_CopyConfig = new System.Windows.Forms.Button();
            this.cbx_Axes = new System.Windows.Forms.CheckedListBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_SaveConfig = new System.Windows.Forms.Button();
            this.btn_LoadConfig = new System.Windows.Forms.Button();
            this.counterSetupView1 = new Advantech.MotionComponent.counterSetupView();
            this.counterSetupViewNew1 = new Advantech.MotionComponent.CounterSetupViewNew();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenConfigFile
            // 
            this.OpenConfigFile.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbx_SelectAll);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btn_CopyConfig);
            this.panel1.Controls.Add(this.cbx_Axes);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_SaveConfig);
            this.panel1.Controls.Add(this.btn_LoadConfig);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbx_SelectAll
            // 
            resources.ApplyResources(this.cbx_SelectAll, "cbx_SelectAll");
            this.cbx_SelectAll.Name = "cbx_SelectAll";
            this.cbx_SelectAll.UseVisualStyleBackColor = true;
            this.cbx_SelectAll.CheckedChanged += new System.EventHandler(this.cbx_SelectAll_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_CopyConfig
            // 
            resources.ApplyResources(this.btn_CopyConfig, "btn_CopyConfig");
            this.btn_CopyConfig.Name = "btn_CopyConfig";
            this.btn_CopyConfig.UseVisualStyleBackColor = true;
            this.btn_CopyConfig.Click += new System.EventHandler(this.btn_CopyConfig_Click);
            // 
            // cbx_Axes
            // 
            this.cbx_Axes.CheckOnClick = true;
            this.cbx_Axes.FormattingEnabled = true;
            resources.ApplyResources(this.cbx_Axes, "cbx_Axes");
            this.cbx_Axes.Name = "cbx_Axes";
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_SaveConfig
            // 
            resources.ApplyResources(this.btn_SaveConfig, "btn_SaveConfig");
            this.btn_SaveConfig.Name = "btn_SaveConfig";
            this.btn_SaveConfig.UseVisualStyleBackColor = true;
            this.btn_SaveConfig.Click += new System.EventHandler(this.btn_SaveConfig_Click);
            // 
            // btn_LoadConfig
            // 
            resources.ApplyResources(this.btn_LoadConfig, "btn_LoadConfig");
            this.btn_LoadConfig.Name = "btn_LoadConfig";
            this.btn_LoadConfig.UseVisualStyleBackColor = true;
            this.btn_LoadConfig.Click += new System.EventHandler(this.btn_LoadConfig_Click);
            // 
            // counterSetupView1
            // 
            this.counterSetupView1.ComparatorVisible = true;
            this.counterSetupView1.Counter = null;
            this.counterSetupView1.DIFilterVisible = false;
            resources.ApplyResources(this.counterSetupView1, "counterSetupView1");
            this.counterSetupView1.ExtDriveVisible = true;
            this.counterSetupView1.LatchVisible = true;
            this.counterSetupView1.Name = "counterSetupView1";
            this.counterSetupView1.PulseInVisible = true;
            this.counterSetupView1.SelectedNodeIndex = 0;
            this.counterSetupView1.ShowNumKeypad = false;
            // 
            // counterSetupViewNew1
            // 
            this.counterSetupViewNew1.CmpDoDelay = 0D;
            this.counterSetupViewNew1.CmpDoEnable = Advantech.Motion.CmpEnable.CMP_DIS;
            this.counterSetupViewNew1.CmpDoLogic = Advantech.Motion.CmpPulseLogic.CP_ACT_HIGH;
            this.counterSetupViewNew1.CmpDoOutputMode = Advantech.Motion.CmpPulseMode.CMP_PULSE;
            this.counterSetupViewNew1.CmpDoPulseWidth = Advantech.Motion.EncoderCmpOutWidth._10_2us;
            this.counterSetupViewNew1.ComparatorVisible = true;
            resources.ApplyResources(this.counterSetupViewNew1, "counterSetupViewNew1");
            this.counterSetupViewNew1.LatchEdge = Advantech.Motion.LatchBufEdge.LATCH_BUF_RISING_EDGE;
            this.counterSetupViewNew1.LatchEnabled = Advantech.Motion.LatchEnable.LATCH_DIS;
            this.counterSetupViewNew1.LatchLogic = Advantech.Motion.LatchLogic.LATCH_ACT_HIGH;
            this.counterSetupViewNew1.LatchMinDist = 0D;
            this.counterSetupViewNew1.LatchVisible = true;
            this.counterSetupViewNew1.MultiCmpDeviation = ((uint)(0u));
            this.counterSetupViewNew1.Name = "counterSetupViewNew1";
            this.counterSetupViewNew1.PulseInDirReverse = Advantech.Motion.PulseInDirReverse.NO_INV_DIR;
            this.counterSetupViewNew1.PulseInFilter4270 = Advantech.Motion.Input_Filter_TimeFor4270.Disable;
            this.counterSetupViewNew1.PulseInFilter5080 = Advantech.Motion.Input_Filter_TimeFor5080.Disable;
            this.counterSetupViewNew1.PulseInFilter5081 = Advantech.Motion.Input_Filter_TimeFor5081.Disable;
            this.counterSetupViewNew1.PulseInLogic = Advantech.Motion.PulseInLogic.PIN_ACT_HIGH;
            this.counterSetupViewNew1.PulseInMaxFreq = Advantech.Motion.DevPulseInMaxFreq.FILTER_OFF;
            this.counterSetupViewNew1.PulseInMode4270 = Advantech.Motion.PulseInMode.AB_1X;
            this.counterSetupViewNew1.PulseInMode5080 = Advantech.Motion.PulseInMode.I_CW_CCW;
            this.counterSetupViewNew1.PulseInMode5081 = Advantech.Motion.PulseInMode.I_CW_CCW;
            this.counterSetupViewNew1.PulseInVisible = true;
            this.counterSetupViewNew1.SelectedNodeIndex = 0;
            // 
            // FormCounterConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.counterSetupView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.counterSetupViewNew1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCounterConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCounterConfig_FormClosing);
            this.Load += new System.EventHandler(this.FormCounterConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
