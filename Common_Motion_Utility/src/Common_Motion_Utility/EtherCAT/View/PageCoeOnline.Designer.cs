
namespace Common_Motion_Utility.EtherCAT.View
{
    partial class PageCoeOnline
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.btRefresh = new System.Windows.Forms.Button();
            this.coeDataGrid = new CollapseDataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coeDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.btRefresh);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(10, 290);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(651, 38);
            this.panelControl.TabIndex = 1;
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRefresh.Location = new System.Drawing.Point(576, 5);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 27);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // coeDataGrid
            // 
            this.coeDataGrid.AllowUserToAddRows = false;
            this.coeDataGrid.AllowUserToDeleteRows = false;
            this.coeDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.coeDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.coeDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.coeDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colFlags,
            this.colValue});
            this.coeDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coeDataGrid.Location = new System.Drawing.Point(10, 10);
            this.coeDataGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.coeDataGrid.Name = "coeDataGrid";
            this.coeDataGrid.ReadOnly = true;
            this.coeDataGrid.RowHeadersWidth = 20;
            this.coeDataGrid.RowTemplate.Height = 24;
            this.coeDataGrid.Size = new System.Drawing.Size(651, 280);
            this.coeDataGrid.TabIndex = 0;
            this.coeDataGrid.DoubleClick += new System.EventHandler(this.coeDataGrid_DoubleClick);
            this.coeDataGrid.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.coeDataGrid_RowHeaderMouseClick);
            // 
            // colIndex
            // 
            this.colIndex.FillWeight = 75F;
            this.colIndex.HeaderText = "Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.FillWeight = 400F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colFlags
            // 
            this.colFlags.FillWeight = 50F;
            this.colFlags.HeaderText = "Flags";
            this.colFlags.Name = "colFlags";
            this.colFlags.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.FillWeight = 200F;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            // 
            // PageCoeOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.coeDataGrid);
            this.Controls.Add(this.panelControl);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PageCoeOnline";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.Size = new System.Drawing.Size(671, 333);
            this.panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coeDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CollapseDataGridView coeDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlags;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btRefresh;
    }
}
