namespace Common_Motion_Utility
{
    partial class FormRbExternalDrive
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRbExternalDrive));
            this.gb_Config = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdo_Joint = new System.Windows.Forms.RadioButton();
            this.rdo_World = new System.Windows.Forms.RadioButton();
            this.gb_MPGAxis = new System.Windows.Forms.GroupBox();
            this.rdo_Z = new System.Windows.Forms.RadioButton();
            this.rdo_R = new System.Windows.Forms.RadioButton();
            this.rdo_X = new System.Windows.Forms.RadioButton();
            this.rdo_Y = new System.Windows.Forms.RadioButton();
            this.gb_ExtDriveMode = new System.Windows.Forms.GroupBox();
            this.rdo_Jog = new System.Windows.Forms.RadioButton();
            this.rdo_MPG = new System.Windows.Forms.RadioButton();
            this.btnCoordinateHelp = new System.Windows.Forms.Button();
            this.btn_TeachPoint = new System.Windows.Forms.Button();
            this.btn_AddPoint = new System.Windows.Forms.Button();
            this.btn_ResetError = new System.Windows.Forms.Button();
            this.btn_J1Pos = new System.Windows.Forms.Button();
            this.btn_J1Neg = new System.Windows.Forms.Button();
            this.lbl_J4 = new System.Windows.Forms.Label();
            this.lbl_J3 = new System.Windows.Forms.Label();
            this.lbl_J2 = new System.Windows.Forms.Label();
            this.lbl_J1 = new System.Windows.Forms.Label();
            this.gb_Motion = new System.Windows.Forms.GroupBox();
            this.gb_Config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.gb_MPGAxis.SuspendLayout();
            this.gb_ExtDriveMode.SuspendLayout();
            this.gb_Motion.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Config
            // 
            this.gb_Config.Controls.Add(this.pictureBox1);
            this.gb_Config.Controls.Add(this.groupBox2);
            this.gb_Config.Controls.Add(this.gb_MPGAxis);
            this.gb_Config.Controls.Add(this.gb_ExtDriveMode);
            resources.ApplyResources(this.gb_Config, "gb_Config");
            this.gb_Config.Name = "gb_Config";
            this.gb_Config.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdo_Joint);
            this.groupBox2.Controls.Add(this.rdo_World);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdo_Joint
            // 
            resources.ApplyResources(this.rdo_Joint, "rdo_Joint");
            this.rdo_Joint.Checked = true;
            this.rdo_Joint.Name = "rdo_Joint";
            this.rdo_Joint.TabStop = true;
            this.rdo_Joint.UseVisualStyleBackColor = true;
            this.rdo_Joint.CheckedChanged += new System.EventHandler(this.rdo_Joint_CheckedChanged);
            // 
            // rdo_World
            // 
            resources.ApplyResources(this.rdo_World, "rdo_World");
            this.rdo_World.Name = "rdo_World";
            this.rdo_World.UseVisualStyleBackColor = true;
            this.rdo_World.CheckedChanged += new System.EventHandler(this.rdo_World_CheckedChanged);
            // 
            // gb_MPGAxis
            // 
            this.gb_MPGAxis.Controls.Add(this.rdo_Z);
            this.gb_MPGAxis.Controls.Add(this.rdo_R);
            this.gb_MPGAxis.Controls.Add(this.rdo_X);
            this.gb_MPGAxis.Controls.Add(this.rdo_Y);
            this.gb_MPGAxis.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.gb_MPGAxis, "gb_MPGAxis");
            this.gb_MPGAxis.Name = "gb_MPGAxis";
            this.gb_MPGAxis.TabStop = false;
            // 
            // rdo_Z
            // 
            resources.ApplyResources(this.rdo_Z, "rdo_Z");
            this.rdo_Z.Name = "rdo_Z";
            this.rdo_Z.Tag = "3";
            this.rdo_Z.UseVisualStyleBackColor = true;
            this.rdo_Z.CheckedChanged += new System.EventHandler(this.rdo_Z_CheckedChanged);
            // 
            // rdo_R
            // 
            resources.ApplyResources(this.rdo_R, "rdo_R");
            this.rdo_R.Name = "rdo_R";
            this.rdo_R.Tag = "4";
            this.rdo_R.UseVisualStyleBackColor = true;
            this.rdo_R.CheckedChanged += new System.EventHandler(this.rdo_R_CheckedChanged);
            // 
            // rdo_X
            // 
            resources.ApplyResources(this.rdo_X, "rdo_X");
            this.rdo_X.Checked = true;
            this.rdo_X.Name = "rdo_X";
            this.rdo_X.TabStop = true;
            this.rdo_X.Tag = "1";
            this.rdo_X.UseVisualStyleBackColor = true;
            this.rdo_X.CheckedChanged += new System.EventHandler(this.rdo_X_CheckedChanged);
            // 
            // rdo_Y
            // 
            resources.ApplyResources(this.rdo_Y, "rdo_Y");
            this.rdo_Y.Name = "rdo_Y";
            this.rdo_Y.Tag = "2";
            this.rdo_Y.UseVisualStyleBackColor = true;
            this.rdo_Y.CheckedChanged += new System.EventHandler(this.rdo_Y_CheckedChanged);
            // 
            // gb_ExtDriveMode
            // 
            this.gb_ExtDriveMode.Controls.Add(this.rdo_Jog);
            this.gb_ExtDriveMode.Controls.Add(this.rdo_MPG);
            this.gb_ExtDriveMode.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.gb_ExtDriveMode, "gb_ExtDriveMode");
            this.gb_ExtDriveMode.Name = "gb_ExtDriveMode";
            this.gb_ExtDriveMode.TabStop = false;
            // 
            // rdo_Jog
            // 
            resources.ApplyResources(this.rdo_Jog, "rdo_Jog");
            this.rdo_Jog.Checked = true;
            this.rdo_Jog.Name = "rdo_Jog";
            this.rdo_Jog.TabStop = true;
            this.rdo_Jog.UseVisualStyleBackColor = true;
            this.rdo_Jog.CheckedChanged += new System.EventHandler(this.rdo_Jog_CheckedChanged);
            // 
            // rdo_MPG
            // 
            resources.ApplyResources(this.rdo_MPG, "rdo_MPG");
            this.rdo_MPG.Name = "rdo_MPG";
            this.rdo_MPG.UseVisualStyleBackColor = true;
            this.rdo_MPG.CheckedChanged += new System.EventHandler(this.rdo_MPG_CheckedChanged);
            // 
            // btnCoordinateHelp
            // 
            resources.ApplyResources(this.btnCoordinateHelp, "btnCoordinateHelp");
            this.btnCoordinateHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCoordinateHelp.Name = "btnCoordinateHelp";
            this.btnCoordinateHelp.UseVisualStyleBackColor = false;
            this.btnCoordinateHelp.Click += new System.EventHandler(this.btnCoordinateHelp_Click);
            // 
            // btn_TeachPoint
            // 
            resources.ApplyResources(this.btn_TeachPoint, "btn_TeachPoint");
            this.btn_TeachPoint.Name = "btn_TeachPoint";
            this.btn_TeachPoint.UseVisualStyleBackColor = true;
            this.btn_TeachPoint.Click += new System.EventHandler(this.btn_TeachPoint_Click);
            // 
            // btn_AddPoint
            // 
            resources.ApplyResources(this.btn_AddPoint, "btn_AddPoint");
            this.btn_AddPoint.Name = "btn_AddPoint";
            this.btn_AddPoint.UseVisualStyleBackColor = true;
            this.btn_AddPoint.Click += new System.EventHandler(this.btn_AddPoint_Click);
            // 
            // btn_ResetError
            // 
            this.btn_ResetError.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btn_ResetError, "btn_ResetError");
            this.btn_ResetError.Name = "btn_ResetError";
            this.btn_ResetError.UseVisualStyleBackColor = true;
            this.btn_ResetError.Click += new System.EventHandler(this.btn_ResetError_Click);
            // 
            // btn_J1Pos
            // 
            this.btn_J1Pos.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btn_J1Pos, "btn_J1Pos");
            this.btn_J1Pos.Name = "btn_J1Pos";
            this.btn_J1Pos.Tag = "2";
            this.btn_J1Pos.UseVisualStyleBackColor = true;
            this.btn_J1Pos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_J1Pos_MouseDown);
            this.btn_J1Pos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_J1Pos_MouseUp);
            // 
            // btn_J1Neg
            // 
            this.btn_J1Neg.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btn_J1Neg, "btn_J1Neg");
            this.btn_J1Neg.Name = "btn_J1Neg";
            this.btn_J1Neg.Tag = "1";
            this.btn_J1Neg.UseVisualStyleBackColor = true;
            this.btn_J1Neg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_J1Neg_MouseDown);
            this.btn_J1Neg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_J1Neg_MouseUp);
            // 
            // lbl_J4
            // 
            resources.ApplyResources(this.lbl_J4, "lbl_J4");
            this.lbl_J4.Name = "lbl_J4";
            // 
            // lbl_J3
            // 
            resources.ApplyResources(this.lbl_J3, "lbl_J3");
            this.lbl_J3.Name = "lbl_J3";
            // 
            // lbl_J2
            // 
            resources.ApplyResources(this.lbl_J2, "lbl_J2");
            this.lbl_J2.Name = "lbl_J2";
            // 
            // lbl_J1
            // 
            resources.ApplyResources(this.lbl_J1, "lbl_J1");
            this.lbl_J1.Name = "lbl_J1";
            // 
            // gb_Motion
            // 
            this.gb_Motion.Controls.Add(this.btn_J1Pos);
            this.gb_Motion.Controls.Add(this.lbl_J1);
            this.gb_Motion.Controls.Add(this.lbl_J2);
            this.gb_Motion.Controls.Add(this.btn_J1Neg);
            this.gb_Motion.Controls.Add(this.lbl_J3);
            this.gb_Motion.Controls.Add(this.lbl_J4);
            resources.ApplyResources(this.gb_Motion, "gb_Motion");
            this.gb_Motion.Name = "gb_Motion";
            this.gb_Motion.TabStop = false;
            // 
            // FormRbExternalDrive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ResetError);
            this.Controls.Add(this.gb_Motion);
            this.Controls.Add(this.btnCoordinateHelp);
            this.Controls.Add(this.btn_TeachPoint);
            this.Controls.Add(this.btn_AddPoint);
            this.Controls.Add(this.gb_Config);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRbExternalDrive";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormRbExternalDrive_Load);
            this.Shown += new System.EventHandler(this.FormRbExternalDrive_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRbExternalDrive_FormClosing);
            this.gb_Config.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_MPGAxis.ResumeLayout(false);
            this.gb_MPGAxis.PerformLayout();
            this.gb_ExtDriveMode.ResumeLayout(false);
            this.gb_ExtDriveMode.PerformLayout();
            this.gb_Motion.ResumeLayout(false);
            this.gb_Motion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Config;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCoordinateHelp;
        private System.Windows.Forms.RadioButton rdo_Joint;
        private System.Windows.Forms.RadioButton rdo_World;
        private System.Windows.Forms.GroupBox gb_MPGAxis;
        private System.Windows.Forms.RadioButton rdo_Z;
        private System.Windows.Forms.RadioButton rdo_R;
        private System.Windows.Forms.RadioButton rdo_X;
        private System.Windows.Forms.RadioButton rdo_Y;
        private System.Windows.Forms.GroupBox gb_ExtDriveMode;
        private System.Windows.Forms.RadioButton rdo_Jog;
        private System.Windows.Forms.RadioButton rdo_MPG;
        private System.Windows.Forms.Button btn_TeachPoint;
        private System.Windows.Forms.Button btn_AddPoint;
        private System.Windows.Forms.Button btn_J1Pos;
        private System.Windows.Forms.Button btn_J1Neg;
        private System.Windows.Forms.Label lbl_J4;
        private System.Windows.Forms.Label lbl_J3;
        private System.Windows.Forms.Label lbl_J2;
        private System.Windows.Forms.Label lbl_J1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_ResetError;
        private System.Windows.Forms.GroupBox gb_Motion;
    }
}
