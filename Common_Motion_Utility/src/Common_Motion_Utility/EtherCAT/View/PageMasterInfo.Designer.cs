namespace Common_Motion_Utility.EtherCAT.View
{
	partial class PageMasterInfo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMasterInfo));
			this.masterCtrl = new CtrlMasterInfo();
			this.SuspendLayout();
			// 
			// masterCtrl
			// 
			resources.ApplyResources(this.masterCtrl, "masterCtrl");
			this.masterCtrl.Name = "masterCtrl";
			// 
			// PageMasterInfo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.masterCtrl);
			this.Name = "PageMasterInfo";
			this.ResumeLayout(false);
		}

		private CtrlMasterInfo masterCtrl;
	}
}
