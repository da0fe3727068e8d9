namespace Common_Motion_Utility.EtherCAT.View
{
    partial class PageMainDIO 
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            pnlBtm = new System.Windows.Forms.Panel();
            pnlMain = new System.Windows.Forms.Panel();
            this.pnlDIOButtons = new System.Windows.Forms.Panel();
            this.cbxPortNo = new System.Windows.Forms.ComboBox();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            pnlValue = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel10 = new System.Windows.Forms.Panel();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            pnlMain.SuspendLayout();
            pnlValue.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel10.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtm
            // 
            pnlBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBtm.Location = new System.Drawing.Point(15, 484);
            pnlBtm.Name = "pnlBtm";
            pnlBtm.Size = new System.Drawing.Size(513, 27);
            pnlBtm.TabIndex = 2;
            // 
            // pnlMain
            // 
            pnlMain.AutoScroll = true;
            pnlMain.AutoSize = true;
            pnlMain.Controls.Add(pnlValue);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(15, 0);
            pnlMain.Margin = new System.Windows.Forms.Padding(0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(513, 484);
            pnlMain.TabIndex = 39;
            // 
            // pnlDIOButtons
            // 
            this.pnlDIOButtons.AutoScroll = true;
            this.pnlDIOButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDIOButtons.Location = new System.Drawing.Point(3, 68);
            this.pnlDIOButtons.Name = "pnlDIOButtons";
            this.pnlDIOButtons.Size = new System.Drawing.Size(507, 413);
            this.pnlDIOButtons.TabIndex = 1;
            // 
            // cbxPortNo
            // 
            this.cbxPortNo.FormattingEnabled = true;
            this.cbxPortNo.Location = new System.Drawing.Point(3, 3);
            this.cbxPortNo.Name = "cbxPortNo";
            this.cbxPortNo.Size = new System.Drawing.Size(121, 21);
            this.cbxPortNo.TabIndex = 0;
            this.cbxPortNo.SelectedIndexChanged += new System.EventHandler(this.cbxPortNo_SelectedIndexChanged);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 50;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // pnlValue
            // 
            pnlValue.AutoScroll = true;
            pnlValue.Controls.Add(tableLayoutPanel1);
            pnlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlValue.Location = new System.Drawing.Point(0, 0);
            pnlValue.Name = "pnlValue";
            pnlValue.Size = new System.Drawing.Size(513, 484);
            pnlValue.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(panel10, 0, 1);
            tableLayoutPanel1.Controls.Add(this.pnlDIOButtons, 0, 2);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(513, 484);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel10
            // 
            panel10.Controls.Add(label50);
            panel10.Controls.Add(label51);
            panel10.Controls.Add(label56);
            panel10.Controls.Add(label57);
            panel10.Controls.Add(label58);
            panel10.Controls.Add(label59);
            panel10.Dock = System.Windows.Forms.DockStyle.Top;
            panel10.Location = new System.Drawing.Point(3, 33);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(507, 27);
            panel10.TabIndex = 6;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label50.Location = new System.Drawing.Point(407, 15);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(26, 13);
            label50.TabIndex = 30;
            label50.Text = "Hex";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label51.Location = new System.Drawing.Point(372, 15);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(13, 13);
            label51.TabIndex = 29;
            label51.Text = "0";
            label51.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label56.Location = new System.Drawing.Point(225, 15);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(13, 13);
            label56.TabIndex = 28;
            label56.Text = "3";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label57.Location = new System.Drawing.Point(206, 15);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(13, 13);
            label57.TabIndex = 27;
            label57.Text = "4";
            label57.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label58.Location = new System.Drawing.Point(57, 15);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(28, 13);
            label58.TabIndex = 26;
            label58.Text = "Bit 7";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label59.Location = new System.Drawing.Point(7, 15);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(40, 13);
            label59.TabIndex = 25;
            label59.Text = "PortNo";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(this.cbxPortNo);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(507, 24);
            flowLayoutPanel1.TabIndex = 7;
            // 
            // PageMainDIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pnlMain);
            this.Controls.Add(pnlBtm);
            this.Name = "PageMainDIO";
            this.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.Size = new System.Drawing.Size(528, 511);
            this.Load += new System.EventHandler(this.FormECATDO_Load);
            pnlMain.ResumeLayout(false);
            pnlValue.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Panel pnlDIOButtons;
        private System.Windows.Forms.ComboBox cbxPortNo;
        internal System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Panel pnlBtm;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
