namespace LorveNex
{
    partial class PathGraph
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnRectErase;
        private System.Windows.Forms.Button btnRectZoomOut;
        private System.Windows.Forms.Button btnRectZoomIn;
        private System.Windows.Forms.CheckBox cbRectZoomAuto;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelRect = new BufferedPanel.BufferedPanel();
            this.cbRectZoomAuto = new System.Windows.Forms.CheckBox();
            this.btnRectErase = new System.Windows.Forms.Button();
            this.btnRectZoomOut = new System.Windows.Forms.Button();
            this.btnRectZoomIn = new System.Windows.Forms.Button();
            this.PanelRect.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelRect
            // 
            this.PanelRect.BackColor = System.Drawing.Color.White;
            this.PanelRect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelRect.Controls.Add(this.cbRectZoomAuto);
            this.PanelRect.Controls.Add(this.btnRectErase);
            this.PanelRect.Controls.Add(this.btnRectZoomOut);
            this.PanelRect.Controls.Add(this.btnRectZoomIn);
            this.PanelRect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRect.Location = new System.Drawing.Point(0, 0);
            this.PanelRect.Name = "PanelRect";
            this.PanelRect.Size = new System.Drawing.Size(560, 198);
            this.PanelRect.TabIndex = 16;
            this.PanelRect.MouseLeave += new System.EventHandler(this.panelRect_MouseLeave);
            this.PanelRect.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRect_Paint);
            this.PanelRect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelRect_MouseMove);
            this.PanelRect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelRect_MouseDown);
            this.PanelRect.Resize += new System.EventHandler(this.panelRect_Resize);
            this.PanelRect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelRect_MouseUp);
            this.PanelRect.MouseEnter += new System.EventHandler(this.panelRect_MouseEnter);
            // 
            // cbRectZoomAuto
            // 
            this.cbRectZoomAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbRectZoomAuto.Checked = true;
            this.cbRectZoomAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRectZoomAuto.Font = new System.Drawing.Font("Arial", 9F);
            this.cbRectZoomAuto.Location = new System.Drawing.Point(0, 0);
            this.cbRectZoomAuto.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbRectZoomAuto.Name = "cbRectZoomAuto";
            this.cbRectZoomAuto.Size = new System.Drawing.Size(40, 37);
            this.cbRectZoomAuto.TabIndex = 4;
            this.cbRectZoomAuto.Text = "Auto";
            this.cbRectZoomAuto.UseVisualStyleBackColor = true;
            this.cbRectZoomAuto.CheckedChanged += new System.EventHandler(this.cbRectZoomAuto_CheckedChanged);
            // 
            // btnRectErase
            // 
            this.btnRectErase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRectErase.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRectErase.Location = new System.Drawing.Point(0, 111);
            this.btnRectErase.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnRectErase.Name = "btnRectErase";
            this.btnRectErase.Size = new System.Drawing.Size(40, 37);
            this.btnRectErase.TabIndex = 3;
            this.btnRectErase.Text = "Erase";
            this.btnRectErase.UseVisualStyleBackColor = true;
            this.btnRectErase.Click += new System.EventHandler(this.btnRectErase_Click);
            // 
            // btnRectZoomOut
            // 
            this.btnRectZoomOut.Font = new System.Drawing.Font("Arial", 18F);
            this.btnRectZoomOut.Location = new System.Drawing.Point(0, 74);
            this.btnRectZoomOut.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnRectZoomOut.Name = "btnRectZoomOut";
            this.btnRectZoomOut.Size = new System.Drawing.Size(40, 37);
            this.btnRectZoomOut.TabIndex = 1;
            this.btnRectZoomOut.Text = "-";
            this.btnRectZoomOut.UseVisualStyleBackColor = true;
            this.btnRectZoomOut.Click += new System.EventHandler(this.btnRectZoomOut_Click);
            // 
            // btnRectZoomIn
            // 
            this.btnRectZoomIn.Font = new System.Drawing.Font("Arial", 18F);
            this.btnRectZoomIn.Location = new System.Drawing.Point(0, 37);
            this.btnRectZoomIn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnRectZoomIn.Name = "btnRectZoomIn";
            this.btnRectZoomIn.Size = new System.Drawing.Size(40, 37);
            this.btnRectZoomIn.TabIndex = 0;
            this.btnRectZoomIn.Text = "+";
            this.btnRectZoomIn.UseVisualStyleBackColor = true;
            this.btnRectZoomIn.Click += new System.EventHandler(this.btnRectZoomIn_Click);
            // 
            // PathGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 198);
            this.Controls.Add(this.PanelRect);
            this.Name = "PathGraph";
            this.Text = "PathGraph";
            this.Load += new System.EventHandler(this.PathGraph_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PathGraph_FormClosing);
            this.PanelRect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
