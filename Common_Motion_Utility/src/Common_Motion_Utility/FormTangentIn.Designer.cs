namespace Common_Motion_Utility
{
    partial class FormTangentIn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTangentIn));
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.rdo_Opposite = new System.Windows.Forms.RadioButton();
            this.rdo_Same = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.txb_ZPos = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txb_YPos = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txb_XPos = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txb_ModuleRange = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_Axis = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_TangentStop = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txb_AxisState = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox18
            // 
            this.groupBox18.AccessibleDescription = null;
            this.groupBox18.AccessibleName = null;
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.BackgroundImage = null;
            this.groupBox18.Controls.Add(this.rdo_Opposite);
            this.groupBox18.Controls.Add(this.rdo_Same);
            this.groupBox18.Font = null;
            this.groupBox18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            // 
            // rdo_Opposite
            // 
            this.rdo_Opposite.AccessibleDescription = null;
            this.rdo_Opposite.AccessibleName = null;
            resources.ApplyResources(this.rdo_Opposite, "rdo_Opposite");
            this.rdo_Opposite.BackgroundImage = null;
            this.rdo_Opposite.Font = null;
            this.rdo_Opposite.Name = "rdo_Opposite";
            this.rdo_Opposite.UseVisualStyleBackColor = true;
            // 
            // rdo_Same
            // 
            this.rdo_Same.AccessibleDescription = null;
            this.rdo_Same.AccessibleName = null;
            resources.ApplyResources(this.rdo_Same, "rdo_Same");
            this.rdo_Same.BackgroundImage = null;
            this.rdo_Same.Checked = true;
            this.rdo_Same.Font = null;
            this.rdo_Same.Name = "rdo_Same";
            this.rdo_Same.TabStop = true;
            this.rdo_Same.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.AccessibleDescription = null;
            this.groupBox17.AccessibleName = null;
            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.BackgroundImage = null;
            this.groupBox17.Controls.Add(this.txb_ZPos);
            this.groupBox17.Controls.Add(this.label86);
            this.groupBox17.Controls.Add(this.txb_YPos);
            this.groupBox17.Controls.Add(this.label85);
            this.groupBox17.Controls.Add(this.txb_XPos);
            this.groupBox17.Controls.Add(this.label84);
            this.groupBox17.Font = null;
            this.groupBox17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;
            // 
            // txb_ZPos
            // 
            this.txb_ZPos.AccessibleDescription = null;
            this.txb_ZPos.AccessibleName = null;
            resources.ApplyResources(this.txb_ZPos, "txb_ZPos");
            this.txb_ZPos.BackgroundImage = null;
            this.txb_ZPos.Font = null;
            this.txb_ZPos.Name = "txb_ZPos";
            // 
            // label86
            // 
            this.label86.AccessibleDescription = null;
            this.label86.AccessibleName = null;
            resources.ApplyResources(this.label86, "label86");
            this.label86.Font = null;
            this.label86.Name = "label86";
            // 
            // txb_YPos
            // 
            this.txb_YPos.AccessibleDescription = null;
            this.txb_YPos.AccessibleName = null;
            resources.ApplyResources(this.txb_YPos, "txb_YPos");
            this.txb_YPos.BackgroundImage = null;
            this.txb_YPos.Font = null;
            this.txb_YPos.Name = "txb_YPos";
            // 
            // label85
            // 
            this.label85.AccessibleDescription = null;
            this.label85.AccessibleName = null;
            resources.ApplyResources(this.label85, "label85");
            this.label85.Font = null;
            this.label85.Name = "label85";
            // 
            // txb_XPos
            // 
            this.txb_XPos.AccessibleDescription = null;
            this.txb_XPos.AccessibleName = null;
            resources.ApplyResources(this.txb_XPos, "txb_XPos");
            this.txb_XPos.BackgroundImage = null;
            this.txb_XPos.Font = null;
            this.txb_XPos.Name = "txb_XPos";
            // 
            // label84
            // 
            this.label84.AccessibleDescription = null;
            this.label84.AccessibleName = null;
            resources.ApplyResources(this.label84, "label84");
            this.label84.Font = null;
            this.label84.Name = "label84";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txb_ModuleRange
            // 
            this.txb_ModuleRange.AccessibleDescription = null;
            this.txb_ModuleRange.AccessibleName = null;
            resources.ApplyResources(this.txb_ModuleRange, "txb_ModuleRange");
            this.txb_ModuleRange.BackgroundImage = null;
            this.txb_ModuleRange.Font = null;
            this.txb_ModuleRange.Name = "txb_ModuleRange";
            this.txb_ModuleRange.Leave += new System.EventHandler(this.txb_ModuleRange_Leave);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::Common_Motion_Utility.Properties.Resources.Tangent;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label4.Name = "label4";
            // 
            // cmb_Axis
            // 
            this.cmb_Axis.AccessibleDescription = null;
            this.cmb_Axis.AccessibleName = null;
            resources.ApplyResources(this.cmb_Axis, "cmb_Axis");
            this.cmb_Axis.BackgroundImage = null;
            this.cmb_Axis.Font = null;
            this.cmb_Axis.FormattingEnabled = true;
            this.cmb_Axis.Items.AddRange(new object[] {
            resources.GetString("cmb_Axis.Items"),
            resources.GetString("cmb_Axis.Items1"),
            resources.GetString("cmb_Axis.Items2"),
            resources.GetString("cmb_Axis.Items3")});
            this.cmb_Axis.Name = "cmb_Axis";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // btn_TangentStop
            // 
            this.btn_TangentStop.AccessibleDescription = null;
            this.btn_TangentStop.AccessibleName = null;
            resources.ApplyResources(this.btn_TangentStop, "btn_TangentStop");
            this.btn_TangentStop.BackgroundImage = null;
            this.btn_TangentStop.Font = null;
            this.btn_TangentStop.Name = "btn_TangentStop";
            this.btn_TangentStop.UseVisualStyleBackColor = true;
            this.btn_TangentStop.Click += new System.EventHandler(this.btn_TangentStop_Click);
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Font = null;
            this.label21.Name = "label21";
            // 
            // txb_AxisState
            // 
            this.txb_AxisState.AccessibleDescription = null;
            this.txb_AxisState.AccessibleName = null;
            resources.ApplyResources(this.txb_AxisState, "txb_AxisState");
            this.txb_AxisState.BackgroundImage = null;
            this.txb_AxisState.Font = null;
            this.txb_AxisState.Name = "txb_AxisState";
            this.txb_AxisState.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormTangentIn
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txb_AxisState);
            this.Controls.Add(this.btn_TangentStop);
            this.Controls.Add(this.cmb_Axis);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txb_ModuleRange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox18);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormTangentIn";
            this.Load += new System.EventHandler(this.FrmTangentIn_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTangentIn_FormClosing);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.RadioButton rdo_Opposite;
        private System.Windows.Forms.RadioButton rdo_Same;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox txb_ZPos;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txb_YPos;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txb_XPos;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txb_ModuleRange;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_Axis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_TangentStop;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txb_AxisState;
        private System.Windows.Forms.Timer timer1;
    }
}
