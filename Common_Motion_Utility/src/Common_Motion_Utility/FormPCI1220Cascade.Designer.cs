namespace Common_Motion_Utility
{
    partial class FormPCI1220Cascade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPCI1220Cascade));
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.btn_RemoveSlave = new System.Windows.Forms.Button();
            this.btn_AddSlave = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancle, "btn_Cancle");
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // treeView2
            // 
            this.treeView2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeView2, "treeView2");
            this.treeView2.Name = "treeView2";
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
            // 
            // btn_RemoveSlave
            // 
            resources.ApplyResources(this.btn_RemoveSlave, "btn_RemoveSlave");
            this.btn_RemoveSlave.Name = "btn_RemoveSlave";
            this.btn_RemoveSlave.UseVisualStyleBackColor = true;
            this.btn_RemoveSlave.Click += new System.EventHandler(this.btn_RemoveSlave_Click);
            // 
            // btn_AddSlave
            // 
            resources.ApplyResources(this.btn_AddSlave, "btn_AddSlave");
            this.btn_AddSlave.Name = "btn_AddSlave";
            this.btn_AddSlave.UseVisualStyleBackColor = true;
            this.btn_AddSlave.Click += new System.EventHandler(this.btn_AddSlave_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormPCI1220Cascade
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Cancle);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.treeView2);
            this.Controls.Add(this.btn_RemoveSlave);
            this.Controls.Add(this.btn_AddSlave);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.Name = "FormPCI1220Cascade";
            this.Load += new System.EventHandler(this.FormPCI1220Cascade_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Button btn_RemoveSlave;
        private System.Windows.Forms.Button btn_AddSlave;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label1;
    }
}
