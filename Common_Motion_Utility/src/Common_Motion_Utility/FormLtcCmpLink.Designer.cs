namespace Common_Motion_Utility
{
    partial class FormLtcCmpLink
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

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLtcCmpLink));
            this.layoutLatch = new System.Windows.Forms.TableLayoutPanel();
            this.lblLatchCmd = new System.Windows.Forms.Label();
            this.lblLatchConfig = new System.Windows.Forms.Label();
            this.lblLatchFbk = new System.Windows.Forms.Label();
            this.layoutLink = new System.Windows.Forms.TableLayoutPanel();
            this.panelLink = new System.Windows.Forms.Panel();
            this.lblLink = new System.Windows.Forms.Label();
            this.layoutCompare = new System.Windows.Forms.TableLayoutPanel();
            this.lblCmpVal = new System.Windows.Forms.Label();
            this.lblCmpConfig = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.group11 = new System.Windows.Forms.GroupBox();
            this.btn_ResetCounter = new System.Windows.Forms.Button();
            this.btnResetLink = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.textDistance = new System.Windows.Forms.TextBox();
            this.btnMoveTo = new System.Windows.Forms.Button();
            this.lblFbkPosit = new System.Windows.Forms.Label();
            this.textBoxAct = new System.Windows.Forms.TextBox();
            this.lblCmdPosit = new System.Windows.Forms.Label();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.pnlPinAssign = new System.Windows.Forms.Panel();
            this.gpPinAssignment = new System.Windows.Forms.GroupBox();
            this.layoutLatch.SuspendLayout();
            this.layoutLink.SuspendLayout();
            this.layoutCompare.SuspendLayout();
            this.group11.SuspendLayout();
            this.gpPinAssignment.SuspendLayout();
            this.SuspendLayout();
            //
            // layoutLatch
            //
            resources.ApplyResources(this.layoutLatch, "layoutLatch");
            this.layoutLatch.Controls.Add(this.lblLatchCmd, 1, 0);
            this.layoutLatch.Controls.Add(this.lblLatchConfig, 0, 0);
            this.layoutLatch.Controls.Add(this.lblLatchFbk, 2, 0);
            this.layoutLatch.Name = "layoutLatch";
            //
            // lblLatchCmd
            //
            this.lblLatchCmd.BackColor = System.Drawing.Color.LightGray;
            this.lblLatchCmd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLatchCmd, "lblLatchCmd");
            this.lblLatchCmd.Name = "lblLatchCmd";
            //
            // lblLatchConfig
            //
            this.lblLatchConfig.BackColor = System.Drawing.Color.LightGray;
            this.lblLatchConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLatchConfig, "lblLatchConfig");
            this.lblLatchConfig.Name = "lblLatchConfig";
            //
            // lblLatchFbk
            //
            this.lblLatchFbk.BackColor = System.Drawing.Color.LightGray;
            this.lblLatchFbk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLatchFbk, "lblLatchFbk");
            this.lblLatchFbk.Name = "lblLatchFbk";
            //
            // layoutLink
            //
            resources.ApplyResources(this.layoutLink, "layoutLink");
            this.layoutLink.Controls.Add(this.panelLink, 1, 1);
            this.layoutLink.Controls.Add(this.lblLink, 0, 0);
            this.layoutLink.Name = "layoutLink";
            //
            // panelLink
            //
            resources.ApplyResources(this.panelLink, "panelLink");
            this.panelLink.Name = "panelLink";
            this.layoutLink.SetRowSpan(this.panelLink, 16);
            //
            // lblLink
            //
            this.lblLink.BackColor = System.Drawing.Color.LightGray;
            this.lblLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.layoutLink.SetColumnSpan(this.lblLink, 3);
            resources.ApplyResources(this.lblLink, "lblLink");
            this.lblLink.Name = "lblLink";
            //
            // layoutCompare
            //
            resources.ApplyResources(this.layoutCompare, "layoutCompare");
            this.layoutCompare.Controls.Add(this.lblCmpVal, 0, 0);
            this.layoutCompare.Controls.Add(this.lblCmpConfig, 1, 0);
            this.layoutCompare.Name = "layoutCompare";
            //
            // lblCmpVal
            //
            this.lblCmpVal.BackColor = System.Drawing.Color.LightGray;
            this.lblCmpVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCmpVal, "lblCmpVal");
            this.lblCmpVal.Name = "lblCmpVal";
            //
            // lblCmpConfig
            //
            this.lblCmpConfig.BackColor = System.Drawing.Color.LightGray;
            this.lblCmpConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCmpConfig, "lblCmpConfig");
            this.lblCmpConfig.Name = "lblCmpConfig";
            //
            // tmrUpdate
            //
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            //
            // group11
            //
            this.group11.Controls.Add(this.btn_ResetCounter);
            this.group11.Controls.Add(this.btnResetLink);
            this.group11.Controls.Add(this.btn_Stop);
            this.group11.Controls.Add(this.textDistance);
            this.group11.Controls.Add(this.btnMoveTo);
            this.group11.Controls.Add(this.lblFbkPosit);
            this.group11.Controls.Add(this.textBoxAct);
            this.group11.Controls.Add(this.lblCmdPosit);
            this.group11.Controls.Add(this.textBoxCmd);
            resources.ApplyResources(this.group11, "group11");
            this.group11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.group11.Name = "group11";
            this.group11.TabStop = false;
            //
            // btn_ResetCounter
            //
            resources.ApplyResources(this.btn_ResetCounter, "btn_ResetCounter");
            this.btn_ResetCounter.Name = "btn_ResetCounter";
            this.btn_ResetCounter.Click += new System.EventHandler(this.btn_ResetCounter_Click);
            //
            // btnResetLink
            //
            resources.ApplyResources(this.btnResetLink, "btnResetLink");
            this.btnResetLink.Name = "btnResetLink";
            this.btnResetLink.UseVisualStyleBackColor = true;
            this.btnResetLink.Click += new System.EventHandler(this.btnResetLink_Click);
            //
            // btn_Stop
            //
            resources.ApplyResources(this.btn_Stop, "btn_Stop");
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            //
            // textDistance
            //
            resources.ApplyResources(this.textDistance, "textDistance");
            this.textDistance.Name = "textDistance";
            this.textDistance.Tag = "";
            //
            // btnMoveTo
            //
            resources.ApplyResources(this.btnMoveTo, "btnMoveTo");
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.UseVisualStyleBackColor = true;
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            //
            // lblFbkPosit
            //
            resources.ApplyResources(this.lblFbkPosit, "lblFbkPosit");
            this.lblFbkPosit.Name = "lblFbkPosit";
            //
            // textBoxAct
            //
            resources.ApplyResources(this.textBoxAct, "textBoxAct");
            this.textBoxAct.Name = "textBoxAct";
            this.textBoxAct.ReadOnly = true;
            //
            // lblCmdPosit
            //
            resources.ApplyResources(this.lblCmdPosit, "lblCmdPosit");
            this.lblCmdPosit.Name = "lblCmdPosit";
            //
            // textBoxCmd
            //
            resources.ApplyResources(this.textBoxCmd, "textBoxCmd");
            this.textBoxCmd.Name = "textBoxCmd";
            this.textBoxCmd.ReadOnly = true;
            //
            // pnlPinAssign
            //
            this.pnlPinAssign.BackgroundImage = global::Common_Motion_Utility.Properties.Resources.PCI1274_12AE_Pin;
            resources.ApplyResources(this.pnlPinAssign, "pnlPinAssign");
            this.pnlPinAssign.Name = "pnlPinAssign";
            //
            // gpPinAssignment
            //
            this.gpPinAssignment.Controls.Add(this.pnlPinAssign);
            resources.ApplyResources(this.gpPinAssignment, "gpPinAssignment");
            this.gpPinAssignment.Name = "gpPinAssignment";
            this.gpPinAssignment.TabStop = false;
            //
            // FormLtcCmpLink
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gpPinAssignment);
            this.Controls.Add(this.group11);
            this.Controls.Add(this.layoutCompare);
            this.Controls.Add(this.layoutLink);
            this.Controls.Add(this.layoutLatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLtcCmpLink";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.layoutLatch.ResumeLayout(false);
            this.layoutLink.ResumeLayout(false);
            this.layoutCompare.ResumeLayout(false);
            this.group11.ResumeLayout(false);
            this.group11.PerformLayout();
            this.gpPinAssignment.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutLatch;
        private System.Windows.Forms.TableLayoutPanel layoutLink;
        private System.Windows.Forms.TableLayoutPanel layoutCompare;
        private System.Windows.Forms.Label lblCmpVal;
        private System.Windows.Forms.Label lblCmpConfig;
        private System.Windows.Forms.Panel panelLink;
        private System.Windows.Forms.Label lblLatchCmd;
        private System.Windows.Forms.Label lblLatchConfig;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Label lblLatchFbk;
        private System.Windows.Forms.GroupBox group11;
        private System.Windows.Forms.Label lblFbkPosit;
        private System.Windows.Forms.TextBox textBoxAct;
        private System.Windows.Forms.Label lblCmdPosit;
        private System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.Button btnResetLink;
        private System.Windows.Forms.Button btnMoveTo;
        private System.Windows.Forms.TextBox textDistance;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_ResetCounter;
        private System.Windows.Forms.Panel pnlPinAssign;
        private System.Windows.Forms.GroupBox gpPinAssignment;
    }
}
