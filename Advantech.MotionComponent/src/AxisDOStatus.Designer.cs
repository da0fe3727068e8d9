using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public partial class AxisDOStatus
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label lbl_DO4;
        private System.Windows.Forms.Label lbl_DO5;
        private System.Windows.Forms.Label lbl_DO6;
        private System.Windows.Forms.Label lbl_DO7;
        private System.Windows.Forms.PictureBox pbox_AxisDO4;
        private System.Windows.Forms.PictureBox pbox_AxisDO5;
        private System.Windows.Forms.PictureBox pbox_AxisDO6;
        private System.Windows.Forms.PictureBox pbox_AxisDO7;
        private System.Windows.Forms.ImageList imageDOList;
        private System.Windows.Forms.ToolTip toolTip_Operate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisDOStatus));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.lbl_DO4 = new System.Windows.Forms.Label();
            this.lbl_DO5 = new System.Windows.Forms.Label();
            this.lbl_DO6 = new System.Windows.Forms.Label();
            this.lbl_DO7 = new System.Windows.Forms.Label();
            this.pbox_AxisDO4 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDO5 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDO6 = new System.Windows.Forms.PictureBox();
            this.pbox_AxisDO7 = new System.Windows.Forms.PictureBox();
            this.imageDOList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_Operate = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO7)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label84);
            this.groupBox1.Controls.Add(this.label85);
            this.groupBox1.Controls.Add(this.pictureBox11);
            this.groupBox1.Controls.Add(this.pictureBox12);
            this.groupBox1.Controls.Add(this.lbl_DO4);
            this.groupBox1.Controls.Add(this.lbl_DO5);
            this.groupBox1.Controls.Add(this.lbl_DO6);
            this.groupBox1.Controls.Add(this.lbl_DO7);
            this.groupBox1.Controls.Add(this.pbox_AxisDO4);
            this.groupBox1.Controls.Add(this.pbox_AxisDO5);
            this.groupBox1.Controls.Add(this.pbox_AxisDO6);
            this.groupBox1.Controls.Add(this.pbox_AxisDO7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DO(7-4)";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label84.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label84.Location = new System.Drawing.Point(239, 35);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(23, 14);
            this.label84.TabIndex = 34;
            this.label84.Text = "Off";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.label85.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label85.Location = new System.Drawing.Point(240, 11);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(21, 14);
            this.label85.TabIndex = 33;
            this.label85.Text = "On";
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox11.Location = new System.Drawing.Point(219, 31);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(22, 22);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 36;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox12.Location = new System.Drawing.Point(219, 8);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(22, 22);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 35;
            this.pictureBox12.TabStop = false;
            // 
            // lbl_DO4
            // 
            this.lbl_DO4.AutoSize = true;
            this.lbl_DO4.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO4.Location = new System.Drawing.Point(177, 12);
            this.lbl_DO4.Name = "lbl_DO4";
            this.lbl_DO4.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO4.TabIndex = 32;
            this.lbl_DO4.Text = "OUT4";
            // 
            // lbl_DO5
            // 
            this.lbl_DO5.AutoSize = true;
            this.lbl_DO5.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO5.Location = new System.Drawing.Point(123, 12);
            this.lbl_DO5.Name = "lbl_DO5";
            this.lbl_DO5.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO5.TabIndex = 31;
            this.lbl_DO5.Text = "OUT5";
            // 
            // lbl_DO6
            // 
            this.lbl_DO6.AutoSize = true;
            this.lbl_DO6.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO6.Location = new System.Drawing.Point(69, 12);
            this.lbl_DO6.Name = "lbl_DO6";
            this.lbl_DO6.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO6.TabIndex = 30;
            this.lbl_DO6.Text = "OUT6";
            // 
            // lbl_DO7
            // 
            this.lbl_DO7.AutoSize = true;
            this.lbl_DO7.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_DO7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_DO7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_DO7.Location = new System.Drawing.Point(15, 12);
            this.lbl_DO7.Name = "lbl_DO7";
            this.lbl_DO7.Size = new System.Drawing.Size(31, 12);
            this.lbl_DO7.TabIndex = 29;
            this.lbl_DO7.Text = "OUT7";
            // 
            // pbox_AxisDO4
            // 
            this.pbox_AxisDO4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO4.Location = new System.Drawing.Point(180, 28);
            this.pbox_AxisDO4.Name = "pbox_AxisDO4";
            this.pbox_AxisDO4.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO4.TabIndex = 20;
            this.pbox_AxisDO4.TabStop = false;
            this.pbox_AxisDO4.Tag = "0";
            this.pbox_AxisDO4.Click += new System.EventHandler(this.pbox_AxisDO4_Click);
            // 
            // pbox_AxisDO5
            // 
            this.pbox_AxisDO5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO5.Location = new System.Drawing.Point(126, 28);
            this.pbox_AxisDO5.Name = "pbox_AxisDO5";
            this.pbox_AxisDO5.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO5.TabIndex = 19;
            this.pbox_AxisDO5.TabStop = false;
            this.pbox_AxisDO5.Tag = "0";
            this.pbox_AxisDO5.Click += new System.EventHandler(this.pbox_AxisDO5_Click);
            // 
            // pbox_AxisDO6
            // 
            this.pbox_AxisDO6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO6.Location = new System.Drawing.Point(72, 28);
            this.pbox_AxisDO6.Name = "pbox_AxisDO6";
            this.pbox_AxisDO6.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO6.TabIndex = 17;
            this.pbox_AxisDO6.TabStop = false;
            this.pbox_AxisDO6.Tag = "0";
            this.pbox_AxisDO6.Click += new System.EventHandler(this.pbox_AxisDO6_Click);
            // 
            // pbox_AxisDO7
            // 
            this.pbox_AxisDO7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbox_AxisDO7.Location = new System.Drawing.Point(18, 28);
            this.pbox_AxisDO7.Name = "pbox_AxisDO7";
            this.pbox_AxisDO7.Size = new System.Drawing.Size(22, 22);
            this.pbox_AxisDO7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_AxisDO7.TabIndex = 16;
            this.pbox_AxisDO7.TabStop = false;
            this.pbox_AxisDO7.Tag = "0";
            this.pbox_AxisDO7.Click += new System.EventHandler(this.pbox_AxisDO7_Click);
            // 
            // imageDOList
            // 
            this.imageDOList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageDOList.ImageStream")));
            this.imageDOList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageDOList.Images.SetKeyName(0, "DO_Off_32.png");
            this.imageDOList.Images.SetKeyName(1, "Do_On_32.png");
            // 
            // AxisDOStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisDOStatus";
            this.Size = new System.Drawing.Size(264, 56);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AxisDO7)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
