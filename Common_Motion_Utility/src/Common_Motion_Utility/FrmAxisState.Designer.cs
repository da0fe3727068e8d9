using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    partial class FrmAxisState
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

        #region 代码由Windows 窗体设计器生成
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAxisState));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.resetErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servoOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servoOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvState = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvState)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.dgvState);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetErrorToolStripMenuItem,
            this.resetCountToolStripMenuItem,
            this.servoOnToolStripMenuItem,
            this.servoOffToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // resetErrorToolStripMenuItem
            // 
            resources.ApplyResources(this.resetErrorToolStripMenuItem, "resetErrorToolStripMenuItem");
            this.resetErrorToolStripMenuItem.Name = "resetErrorToolStripMenuItem";
            this.resetErrorToolStripMenuItem.Click += new System.EventHandler(this.resetErrorToolStripMenuItem_Click);
            // 
            // resetCountToolStripMenuItem
            // 
            resources.ApplyResources(this.resetCountToolStripMenuItem, "resetCountToolStripMenuItem");
            this.resetCountToolStripMenuItem.Name = "resetCountToolStripMenuItem";
            this.resetCountToolStripMenuItem.Click += new System.EventHandler(this.resetCountToolStripMenuItem_Click);
            // 
            // servoOnToolStripMenuItem
            // 
            resources.ApplyResources(this.servoOnToolStripMenuItem, "servoOnToolStripMenuItem");
            this.servoOnToolStripMenuItem.Image = global::Common_Motion_Utility.Properties.Resources.svon;
            this.servoOnToolStripMenuItem.Name = "servoOnToolStripMenuItem";
            this.servoOnToolStripMenuItem.Click += new System.EventHandler(this.servoOnToolStripMenuItem_Click);
            // 
            // servoOffToolStripMenuItem
            // 
            resources.ApplyResources(this.servoOffToolStripMenuItem, "servoOffToolStripMenuItem");
            this.servoOffToolStripMenuItem.Image = global::Common_Motion_Utility.Properties.Resources.svoff;
            this.servoOffToolStripMenuItem.Name = "servoOffToolStripMenuItem";
            this.servoOffToolStripMenuItem.Click += new System.EventHandler(this.servoOffToolStripMenuItem_Click);
            // 
            // dgvState
            // 
            resources.ApplyResources(this.dgvState, "dgvState");
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvState.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvState.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvState.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvState.Name = "dgvState";
            this.dgvState.ReadOnly = true;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvState.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvState.RowTemplate.Height = 23;
            this.dgvState.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.collaDgvState_CellFormatting);
            this.dgvState.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.collaDgvState_DataError);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmAxisState
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmAxisState";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvState)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private SplitContainer splitContainer1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem resetErrorToolStripMenuItem;
        private ToolStripMenuItem resetCountToolStripMenuItem;
        private ToolStripMenuItem servoOnToolStripMenuItem;
        private ToolStripMenuItem servoOffToolStripMenuItem;
        public DataGridView dgvState;
    }
}
