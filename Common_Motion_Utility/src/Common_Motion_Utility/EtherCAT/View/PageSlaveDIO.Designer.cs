namespace Common_Motion_Utility.EtherCAT.View
{
    partial class PageSlaveDIO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSlaveDIO));
            this.pnlDio = new System.Windows.Forms.Panel();
            this.dioPanel = new CtrlDIOPanel();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbDIFilter = new System.Windows.Forms.GroupBox();
            this.tbDIFilterHigh = new System.Windows.Forms.TextBox();
            this.tbDIFilterLow = new System.Windows.Forms.TextBox();
            this.btnApplyDIFilter = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnApplyInvert = new System.Windows.Forms.Button();
            this.btnApplyFSV = new System.Windows.Forms.Button();
            this.lblFsv = new System.Windows.Forms.Label();
            this.pnlDio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDIFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDio
            // 
            this.pnlDio.AccessibleDescription = null;
            this.pnlDio.AccessibleName = null;
            resources.ApplyResources(this.pnlDio, "pnlDio");
            this.pnlDio.BackgroundImage = null;
            this.pnlDio.Controls.Add(this.dioPanel);
            this.pnlDio.Font = null;
            this.pnlDio.Name = "pnlDio";
            // 
            // dioPanel
            // 
            this.dioPanel.AccessibleDescription = null;
            this.dioPanel.AccessibleName = null;
            resources.ApplyResources(this.dioPanel, "dioPanel");
            this.dioPanel.BackgroundImage = null;
            this.dioPanel.Font = null;
            this.dioPanel.Name = "dioPanel";
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.gbDIFilter);
            this.panel1.Controls.Add(this.btnApplyInvert);
            this.panel1.Controls.Add(this.btnApplyFSV);
            this.panel1.Controls.Add(this.lblFsv);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // gbDIFilter
            // 
            this.gbDIFilter.AccessibleDescription = null;
            this.gbDIFilter.AccessibleName = null;
            resources.ApplyResources(this.gbDIFilter, "gbDIFilter");
            this.gbDIFilter.BackgroundImage = null;
            this.gbDIFilter.Controls.Add(this.tbDIFilterHigh);
            this.gbDIFilter.Controls.Add(this.tbDIFilterLow);
            this.gbDIFilter.Controls.Add(this.btnApplyDIFilter);
            this.gbDIFilter.Controls.Add(this.label20);
            this.gbDIFilter.Controls.Add(this.label19);
            this.gbDIFilter.Controls.Add(this.label18);
            this.gbDIFilter.Controls.Add(this.label17);
            this.gbDIFilter.Controls.Add(this.label16);
            this.gbDIFilter.Name = "gbDIFilter";
            this.gbDIFilter.TabStop = false;
            // 
            // tbDIFilterHigh
            // 
            this.tbDIFilterHigh.AccessibleDescription = null;
            this.tbDIFilterHigh.AccessibleName = null;
            resources.ApplyResources(this.tbDIFilterHigh, "tbDIFilterHigh");
            this.tbDIFilterHigh.BackgroundImage = null;
            this.tbDIFilterHigh.Font = null;
            this.tbDIFilterHigh.Name = "tbDIFilterHigh";
            // 
            // tbDIFilterLow
            // 
            this.tbDIFilterLow.AccessibleDescription = null;
            this.tbDIFilterLow.AccessibleName = null;
            resources.ApplyResources(this.tbDIFilterLow, "tbDIFilterLow");
            this.tbDIFilterLow.BackgroundImage = null;
            this.tbDIFilterLow.Font = null;
            this.tbDIFilterLow.Name = "tbDIFilterLow";
            // 
            // btnApplyDIFilter
            // 
            this.btnApplyDIFilter.AccessibleDescription = null;
            this.btnApplyDIFilter.AccessibleName = null;
            resources.ApplyResources(this.btnApplyDIFilter, "btnApplyDIFilter");
            this.btnApplyDIFilter.BackgroundImage = null;
            this.btnApplyDIFilter.Name = "btnApplyDIFilter";
            this.btnApplyDIFilter.UseVisualStyleBackColor = true;
            this.btnApplyDIFilter.Click += new System.EventHandler(this.btnApplyDIFilter_Click);
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.Name = "label17";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // btnApplyInvert
            // 
            this.btnApplyInvert.AccessibleDescription = null;
            this.btnApplyInvert.AccessibleName = null;
            resources.ApplyResources(this.btnApplyInvert, "btnApplyInvert");
            this.btnApplyInvert.BackgroundImage = null;
            this.btnApplyInvert.Name = "btnApplyInvert";
            this.btnApplyInvert.UseVisualStyleBackColor = true;
            this.btnApplyInvert.Click += new System.EventHandler(this.btnApplyInvert_Click);
            // 
            // btnApplyFSV
            // 
            this.btnApplyFSV.AccessibleDescription = null;
            this.btnApplyFSV.AccessibleName = null;
            resources.ApplyResources(this.btnApplyFSV, "btnApplyFSV");
            this.btnApplyFSV.BackgroundImage = null;
            this.btnApplyFSV.Name = "btnApplyFSV";
            this.btnApplyFSV.UseVisualStyleBackColor = true;
            this.btnApplyFSV.Click += new System.EventHandler(this.btnApplyFSV_Click);
            // 
            // lblFsv
            // 
            this.lblFsv.AccessibleDescription = null;
            this.lblFsv.AccessibleName = null;
            resources.ApplyResources(this.lblFsv, "lblFsv");
            this.lblFsv.Name = "lblFsv";
            // 
            // PageSlaveDIO
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlDio);
            this.Font = null;
            this.Name = "PageSlaveDIO";
            this.pnlDio.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbDIFilter.ResumeLayout(false);
            this.gbDIFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlDio;
        private CtrlDIOPanel dioPanel;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApplyInvert;
        private System.Windows.Forms.Button btnApplyFSV;
        private System.Windows.Forms.Label lblFsv;
        private System.Windows.Forms.GroupBox gbDIFilter;
        private System.Windows.Forms.Button btnApplyDIFilter;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbDIFilterHigh;
        private System.Windows.Forms.TextBox tbDIFilterLow;
    }
}
