namespace Common_Motion_Utility.EtherCAT.View
{
	partial class PageDeviceInfo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceInfo));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnEventEnable = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.btn_EditWaitTime = new System.Windows.Forms.Button();
			this.btn_EditRecTimeout = new System.Windows.Forms.Button();
			this.btnDumpAllSlv = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txb_WaitRecoveryTimeout = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cb_AutoRecovery = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textFirmware = new System.Windows.Forms.Label();
			this.lblDescriptrion = new System.Windows.Forms.Label();
			this.lblDeviceName = new System.Windows.Forms.Label();
			this.textDeviceName = new System.Windows.Forms.Label();
			this.textDescriptrion = new System.Windows.Forms.Label();
			this.lblFirmware = new System.Windows.Forms.Label();
			this.lblUserDriver = new System.Windows.Forms.Label();
			this.lblKernelDriver = new System.Windows.Forms.Label();
			this.textKernelDriver = new System.Windows.Forms.Label();
			this.lblFpga = new System.Windows.Forms.Label();
			this.textFpga = new System.Windows.Forms.Label();
			this.lblLogMsg = new System.Windows.Forms.Label();
			this.txb_WaitStableTime = new System.Windows.Forms.TextBox();
			this.cbLogMsg = new System.Windows.Forms.CheckBox();
			this.textUserDriver = new System.Windows.Forms.Label();
			this.masterLayout = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tbxEventInvoke = new System.Windows.Forms.RichTextBox();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnEventEnable);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.btn_EditWaitTime);
			this.groupBox1.Controls.Add(this.btn_EditRecTimeout);
			this.groupBox1.Controls.Add(this.btnDumpAllSlv);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.ForeColor = System.Drawing.Color.Blue;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnEventEnable
			// 
			resources.ApplyResources(this.btnEventEnable, "btnEventEnable");
			this.btnEventEnable.ForeColor = System.Drawing.Color.Black;
			this.btnEventEnable.Name = "btnEventEnable";
			this.btnEventEnable.UseVisualStyleBackColor = true;
			this.btnEventEnable.Click += new System.EventHandler(this.button1_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Name = "label5";
			// 
			// btn_EditWaitTime
			// 
			resources.ApplyResources(this.btn_EditWaitTime, "btn_EditWaitTime");
			this.btn_EditWaitTime.ForeColor = System.Drawing.Color.Black;
			this.btn_EditWaitTime.Name = "btn_EditWaitTime";
			this.btn_EditWaitTime.UseVisualStyleBackColor = true;
			this.btn_EditWaitTime.Click += new System.EventHandler(this.btn_EditWaitTime_Click);
			// 
			// btn_EditRecTimeout
			// 
			resources.ApplyResources(this.btn_EditRecTimeout, "btn_EditRecTimeout");
			this.btn_EditRecTimeout.ForeColor = System.Drawing.Color.Black;
			this.btn_EditRecTimeout.Name = "btn_EditRecTimeout";
			this.btn_EditRecTimeout.UseVisualStyleBackColor = true;
			this.btn_EditRecTimeout.Click += new System.EventHandler(this.btn_EditRecTimeout_Click);
			// 
			// btnDumpAllSlv
			// 
			this.btnDumpAllSlv.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.btnDumpAllSlv, "btnDumpAllSlv");
			this.btnDumpAllSlv.Name = "btnDumpAllSlv";
			this.btnDumpAllSlv.UseVisualStyleBackColor = true;
			this.btnDumpAllSlv.Click += new System.EventHandler(this.btnDumpAllSlv_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.txb_WaitRecoveryTimeout, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.cb_AutoRecovery, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.textFirmware, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblDescriptrion, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblDeviceName, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textDeviceName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.textDescriptrion, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblFirmware, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblUserDriver, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblKernelDriver, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.textKernelDriver, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblFpga, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.textFpga, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblLogMsg, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.txb_WaitStableTime, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.cbLogMsg, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.textUserDriver, 1, 5);
			this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Black;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// txb_WaitRecoveryTimeout
			// 
			resources.ApplyResources(this.txb_WaitRecoveryTimeout, "txb_WaitRecoveryTimeout");
			this.txb_WaitRecoveryTimeout.Name = "txb_WaitRecoveryTimeout";
			this.txb_WaitRecoveryTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_KeyPress);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cb_AutoRecovery
			// 
			resources.ApplyResources(this.cb_AutoRecovery, "cb_AutoRecovery");
			this.cb_AutoRecovery.Name = "cb_AutoRecovery";
			this.cb_AutoRecovery.UseVisualStyleBackColor = true;
			this.cb_AutoRecovery.CheckedChanged += new System.EventHandler(this.cb_AutoRecovery_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textFirmware
			// 
			resources.ApplyResources(this.textFirmware, "textFirmware");
			this.textFirmware.Name = "textFirmware";
			// 
			// lblDescriptrion
			// 
			resources.ApplyResources(this.lblDescriptrion, "lblDescriptrion");
			this.lblDescriptrion.Name = "lblDescriptrion";
			// 
			// lblDeviceName
			// 
			resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
			this.lblDeviceName.Name = "lblDeviceName";
			// 
			// textDeviceName
			// 
			resources.ApplyResources(this.textDeviceName, "textDeviceName");
			this.textDeviceName.Name = "textDeviceName";
			// 
			// textDescriptrion
			// 
			resources.ApplyResources(this.textDescriptrion, "textDescriptrion");
			this.textDescriptrion.Name = "textDescriptrion";
			// 
			// lblFirmware
			// 
			resources.ApplyResources(this.lblFirmware, "lblFirmware");
			this.lblFirmware.Name = "lblFirmware";
			// 
			// lblUserDriver
			// 
			resources.ApplyResources(this.lblUserDriver, "lblUserDriver");
			this.lblUserDriver.Name = "lblUserDriver";
			// 
			// lblKernelDriver
			// 
			resources.ApplyResources(this.lblKernelDriver, "lblKernelDriver");
			this.lblKernelDriver.Name = "lblKernelDriver";
			// 
			// textKernelDriver
			// 
			resources.ApplyResources(this.textKernelDriver, "textKernelDriver");
			this.textKernelDriver.Name = "textKernelDriver";
			// 
			// lblFpga
			// 
			resources.ApplyResources(this.lblFpga, "lblFpga");
			this.lblFpga.Name = "lblFpga";
			// 
			// textFpga
			// 
			resources.ApplyResources(this.textFpga, "textFpga");
			this.textFpga.Name = "textFpga";
			// 
			// lblLogMsg
			// 
			resources.ApplyResources(this.lblLogMsg, "lblLogMsg");
			this.lblLogMsg.Name = "lblLogMsg";
			// 
			// txb_WaitStableTime
			// 
			resources.ApplyResources(this.txb_WaitStableTime, "txb_WaitStableTime");
			this.txb_WaitStableTime.Name = "txb_WaitStableTime";
			this.txb_WaitStableTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_KeyPress);
			// 
			// cbLogMsg
			// 
			resources.ApplyResources(this.cbLogMsg, "cbLogMsg");
			this.cbLogMsg.Name = "cbLogMsg";
			this.cbLogMsg.UseVisualStyleBackColor = true;
			this.cbLogMsg.CheckedChanged += new System.EventHandler(this.cbLogMsg_CheckedChanged);
			// 
			// textUserDriver
			// 
			resources.ApplyResources(this.textUserDriver, "textUserDriver");
			this.textUserDriver.Name = "textUserDriver";
			// 
			// masterLayout
			// 
			resources.ApplyResources(this.masterLayout, "masterLayout");
			this.masterLayout.Name = "masterLayout";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::Common_Motion_Utility.Properties.Resources.ethercatlogo;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// tbxEventInvoke
			// 
			resources.ApplyResources(this.tbxEventInvoke, "tbxEventInvoke");
			this.tbxEventInvoke.Name = "tbxEventInvoke";
			// 
			// PageDeviceInfo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbxEventInvoke);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.masterLayout);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.Name = "PageDeviceInfo";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblDeviceName;
		internal System.Windows.Forms.Label textDeviceName;
		private System.Windows.Forms.Label lblDescriptrion;
		internal System.Windows.Forms.Label textDescriptrion;
		private System.Windows.Forms.Label lblFirmware;
		private System.Windows.Forms.Label lblKernelDriver;
		private System.Windows.Forms.Label lblUserDriver;
		internal System.Windows.Forms.Label textFirmware;
		internal System.Windows.Forms.Label textKernelDriver;
		private System.Windows.Forms.TableLayoutPanel masterLayout;
		internal System.Windows.Forms.Label textUserDriver;
		private System.Windows.Forms.CheckBox cbLogMsg;
		private System.Windows.Forms.Label lblFpga;
		internal System.Windows.Forms.Label textFpga;
		private System.Windows.Forms.Button btnDumpAllSlv;
		private System.Windows.Forms.Label lblLogMsg;
		private System.Windows.Forms.TextBox txb_WaitRecoveryTimeout;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cb_AutoRecovery;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txb_WaitStableTime;
		private System.Windows.Forms.Button btn_EditWaitTime;
		private System.Windows.Forms.Button btn_EditRecTimeout;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnEventEnable;
		private System.Windows.Forms.RichTextBox tbxEventInvoke;
	}
}
