namespace Common_Motion_Utility
{
    partial class FormInstall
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstall));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lV_InstallInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ExportFile = new System.Windows.Forms.Button();
            this.btn_Install = new System.Windows.Forms.Button();
            this.btn_Copy = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.DeviceTree = new System.Windows.Forms.TreeView();
            this.InstallVMcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uninstallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motionDevice1 = new Advantech.MotionComponent.MotionDevice(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.InstallVMcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "system.ico");
            this.imageList2.Images.SetKeyName(1, "device.ico");
            this.imageList2.Images.SetKeyName(2, "SelectedDevice.ico");
            this.imageList2.Images.SetKeyName(3, "ConflictDevice.ico");
            this.imageList2.Images.SetKeyName(4, "graydevice.ico");
            this.imageList2.Images.SetKeyName(5, "ring.ico");
            this.imageList2.Images.SetKeyName(6, "adam.ico");
            this.imageList2.Images.SetKeyName(7, "adamn.ico");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.DeviceTree);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lV_InstallInfo);
            this.panel2.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lV_InstallInfo
            // 
            this.lV_InstallInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            resources.ApplyResources(this.lV_InstallInfo, "lV_InstallInfo");
            this.lV_InstallInfo.HideSelection = false;
            this.lV_InstallInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lV_InstallInfo.Items7")))});
            this.lV_InstallInfo.Name = "lV_InstallInfo";
            this.lV_InstallInfo.UseCompatibleStateImageBehavior = false;
            this.lV_InstallInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ExportFile);
            this.panel4.Controls.Add(this.btn_Install);
            this.panel4.Controls.Add(this.btn_Copy);
            this.panel4.Controls.Add(this.button1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btn_ExportFile
            // 
            resources.ApplyResources(this.btn_ExportFile, "btn_ExportFile");
            this.btn_ExportFile.Name = "btn_ExportFile";
            this.btn_ExportFile.UseVisualStyleBackColor = true;
            this.btn_ExportFile.Click += new System.EventHandler(this.btn_ExportFile_Click);
            // 
            // btn_Install
            // 
            resources.ApplyResources(this.btn_Install, "btn_Install");
            this.btn_Install.Name = "btn_Install";
            this.btn_Install.UseVisualStyleBackColor = true;
            this.btn_Install.Click += new System.EventHandler(this.btn_Install_Click);
            // 
            // btn_Copy
            // 
            resources.ApplyResources(this.btn_Copy, "btn_Copy");
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.UseVisualStyleBackColor = true;
            this.btn_Copy.Click += new System.EventHandler(this.btn_Copy_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DeviceTree
            // 
            this.DeviceTree.ContextMenuStrip = this.InstallVMcontextMenuStrip;
            resources.ApplyResources(this.DeviceTree, "DeviceTree");
            this.DeviceTree.HideSelection = false;
            this.DeviceTree.ImageList = this.imageList2;
            this.DeviceTree.Name = "DeviceTree";
            this.DeviceTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("DeviceTree.Nodes")))});
            this.DeviceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DeviceTree_AfterSelect);
            this.DeviceTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeviceTree_MouseDown);
            // 
            // InstallVMcontextMenuStrip
            // 
            this.InstallVMcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uninstallToolStripMenuItem});
            this.InstallVMcontextMenuStrip.Name = "InstallVMcontextMenuStrip";
            resources.ApplyResources(this.InstallVMcontextMenuStrip, "InstallVMcontextMenuStrip");
            // 
            // uninstallToolStripMenuItem
            // 
            this.uninstallToolStripMenuItem.Image = global::Common_Motion_Utility.Properties.Resources._1_0024_32;
            this.uninstallToolStripMenuItem.Name = "uninstallToolStripMenuItem";
            resources.ApplyResources(this.uninstallToolStripMenuItem, "uninstallToolStripMenuItem");
            this.uninstallToolStripMenuItem.Click += new System.EventHandler(this.uninstallToolStripMenuItem_Click);
            // 
            // motionDevice1
            // 
            this.motionDevice1.BaseAddress = ((uint)(0u));
            this.motionDevice1.DeviceNumber = ((uint)(0u));
            this.motionDevice1.DevLogMsg = false;
            // 
            // FormInstall
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInstall";
            this.Load += new System.EventHandler(this.FormInstall_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.InstallVMcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btn_Install;
        private System.Windows.Forms.Button btn_Copy;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TreeView DeviceTree;
        private Advantech.MotionComponent.MotionDevice motionDevice1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lV_InstallInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ContextMenuStrip InstallVMcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uninstallToolStripMenuItem;
        private System.Windows.Forms.Button btn_ExportFile;
    }
}
