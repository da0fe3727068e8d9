namespace Common_Motion_Utility
{
    partial class FormCAMEditor
    {
        private System.ComponentModel.IContainer components = null;

        private ZedGraph.PointPairList Pathlist;
        private ZedGraph.LineItem myCurve;
        private ZedGraph.PointPairList VelPathlist;
        private ZedGraph.LineItem VelCurve;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCAMEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_SaveCamData = new System.Windows.Forms.Button();
            this.advGraphControl_Pos = new ZedGraph.ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.txb_X = new System.Windows.Forms.TextBox();
            this.txb_Y = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_PointRange = new System.Windows.Forms.TextBox();
            this.advGraphControl_Vel = new ZedGraph.ZedGraphControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txb_Slope = new System.Windows.Forms.TextBox();
            this.dgv_CAM = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_ClearPoints = new System.Windows.Forms.Button();
            this.btn_DeleteRow = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_SelectPoint = new System.Windows.Forms.RadioButton();
            this.rdo_AddPoint = new System.Windows.Forms.RadioButton();
            this.btn_AddPoint = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txb_ModuleRange = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_ChangeModuleRange = new System.Windows.Forms.Button();
            this.btn_LoadCamData = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip_CAMEditor = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CAM)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_SaveCamData
            // 
            resources.ApplyResources(this.btn_SaveCamData, "btn_SaveCamData");
            this.btn_SaveCamData.Name = "btn_SaveCamData";
            this.btn_SaveCamData.UseVisualStyleBackColor = true;
            this.btn_SaveCamData.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // advGraphControl_Pos
            // 
            this.advGraphControl_Pos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.advGraphControl_Pos.IsEnableHZoom = false;
            this.advGraphControl_Pos.IsEnableVZoom = false;
            resources.ApplyResources(this.advGraphControl_Pos, "advGraphControl_Pos");
            this.advGraphControl_Pos.Name = "advGraphControl_Pos";
            this.advGraphControl_Pos.ScrollGrace = 0D;
            this.advGraphControl_Pos.ScrollMaxX = 0D;
            this.advGraphControl_Pos.ScrollMaxY = 0D;
            this.advGraphControl_Pos.ScrollMaxY2 = 0D;
            this.advGraphControl_Pos.ScrollMinX = 0D;
            this.advGraphControl_Pos.ScrollMinY = 0D;
            this.advGraphControl_Pos.ScrollMinY2 = 0D;
            this.toolTip_CAMEditor.SetToolTip(this.advGraphControl_Pos, resources.GetString("advGraphControl_Pos.ToolTip"));
            this.advGraphControl_Pos.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.advGraphControl1_MouseDownEvent);
            this.advGraphControl_Pos.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.advGraphControl_Pos_MouseUpEvent);
            this.advGraphControl_Pos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.advGraphControl_Pos_MouseMove);
            this.advGraphControl_Pos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advGraphControl_Pos_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txb_X
            // 
            resources.ApplyResources(this.txb_X, "txb_X");
            this.txb_X.Name = "txb_X";
            this.txb_X.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txb_X_KeyUp);
            // 
            // txb_Y
            // 
            resources.ApplyResources(this.txb_Y, "txb_Y");
            this.txb_Y.Name = "txb_Y";
            this.txb_Y.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txb_Y_KeyUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txb_PointRange
            // 
            resources.ApplyResources(this.txb_PointRange, "txb_PointRange");
            this.txb_PointRange.Name = "txb_PointRange";
            this.txb_PointRange.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txb_PointRange_KeyUp);
            // 
            // advGraphControl_Vel
            // 
            this.advGraphControl_Vel.IsEnableHZoom = false;
            this.advGraphControl_Vel.IsEnableVZoom = false;
            resources.ApplyResources(this.advGraphControl_Vel, "advGraphControl_Vel");
            this.advGraphControl_Vel.Name = "advGraphControl_Vel";
            this.advGraphControl_Vel.ScrollGrace = 0D;
            this.advGraphControl_Vel.ScrollMaxX = 0D;
            this.advGraphControl_Vel.ScrollMaxY = 0D;
            this.advGraphControl_Vel.ScrollMaxY2 = 0D;
            this.advGraphControl_Vel.ScrollMinX = 0D;
            this.advGraphControl_Vel.ScrollMinY = 0D;
            this.advGraphControl_Vel.ScrollMinY2 = 0D;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txb_Slope
            // 
            resources.ApplyResources(this.txb_Slope, "txb_Slope");
            this.txb_Slope.Name = "txb_Slope";
            this.txb_Slope.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txb_Slope_KeyUp);
            // 
            // dgv_CAM
            // 
            this.dgv_CAM.AllowUserToAddRows = false;
            this.dgv_CAM.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_CAM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_CAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_CAM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            resources.ApplyResources(this.dgv_CAM, "dgv_CAM");
            this.dgv_CAM.Name = "dgv_CAM";
            this.dgv_CAM.RowTemplate.Height = 23;
            this.dgv_CAM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_CAM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CAM_CellEndEdit);
            this.dgv_CAM.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_CAM_DataError);
            this.dgv_CAM.SelectionChanged += new System.EventHandler(this.dgv_CAM_SelectionChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // btn_ClearPoints
            // 
            resources.ApplyResources(this.btn_ClearPoints, "btn_ClearPoints");
            this.btn_ClearPoints.Name = "btn_ClearPoints";
            this.btn_ClearPoints.UseVisualStyleBackColor = true;
            this.btn_ClearPoints.Click += new System.EventHandler(this.btn_ClearPoints_Click);
            // 
            // btn_DeleteRow
            // 
            resources.ApplyResources(this.btn_DeleteRow, "btn_DeleteRow");
            this.btn_DeleteRow.Name = "btn_DeleteRow";
            this.btn_DeleteRow.UseVisualStyleBackColor = true;
            this.btn_DeleteRow.Click += new System.EventHandler(this.btn_DeleteRow_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_SelectPoint);
            this.groupBox1.Controls.Add(this.rdo_AddPoint);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_SelectPoint
            // 
            resources.ApplyResources(this.rdo_SelectPoint, "rdo_SelectPoint");
            this.rdo_SelectPoint.Name = "rdo_SelectPoint";
            this.rdo_SelectPoint.UseVisualStyleBackColor = true;
            // 
            // rdo_AddPoint
            // 
            resources.ApplyResources(this.rdo_AddPoint, "rdo_AddPoint");
            this.rdo_AddPoint.Checked = true;
            this.rdo_AddPoint.Name = "rdo_AddPoint";
            this.rdo_AddPoint.TabStop = true;
            this.rdo_AddPoint.UseVisualStyleBackColor = true;
            // 
            // btn_AddPoint
            // 
            resources.ApplyResources(this.btn_AddPoint, "btn_AddPoint");
            this.btn_AddPoint.Name = "btn_AddPoint";
            this.btn_AddPoint.UseVisualStyleBackColor = true;
            this.btn_AddPoint.Click += new System.EventHandler(this.btn_AddPoint_Click_1);
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txb_ModuleRange
            // 
            resources.ApplyResources(this.txb_ModuleRange, "txb_ModuleRange");
            this.txb_ModuleRange.Name = "txb_ModuleRange";
            this.txb_ModuleRange.TextChanged += new System.EventHandler(this.txb_ModuleRange_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btn_ChangeModuleRange
            // 
            resources.ApplyResources(this.btn_ChangeModuleRange, "btn_ChangeModuleRange");
            this.btn_ChangeModuleRange.Name = "btn_ChangeModuleRange";
            this.btn_ChangeModuleRange.UseVisualStyleBackColor = true;
            this.btn_ChangeModuleRange.Click += new System.EventHandler(this.btn_ChangeModuleRange_Click);
            // 
            // btn_LoadCamData
            // 
            resources.ApplyResources(this.btn_LoadCamData, "btn_LoadCamData");
            this.btn_LoadCamData.Name = "btn_LoadCamData";
            this.btn_LoadCamData.UseVisualStyleBackColor = true;
            this.btn_LoadCamData.Click += new System.EventHandler(this.btn_LoadCamData_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // FormCAMEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_LoadCamData);
            this.Controls.Add(this.btn_ChangeModuleRange);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txb_ModuleRange);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_AddPoint);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_DeleteRow);
            this.Controls.Add(this.btn_ClearPoints);
            this.Controls.Add(this.dgv_CAM);
            this.Controls.Add(this.txb_Slope);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.advGraphControl_Vel);
            this.Controls.Add(this.txb_PointRange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txb_Y);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txb_X);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.advGraphControl_Pos);
            this.Controls.Add(this.btn_SaveCamData);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormCAMEditor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCAMEditor_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CAM)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_SaveCamData;
        private ZedGraph.ZedGraphControl advGraphControl_Pos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_X;
        private System.Windows.Forms.TextBox txb_Y;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txb_PointRange;
        private ZedGraph.ZedGraphControl advGraphControl_Vel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txb_Slope;
        private System.Windows.Forms.DataGridView dgv_CAM;
        private System.Windows.Forms.Button btn_ClearPoints;
        private System.Windows.Forms.Button btn_DeleteRow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdo_SelectPoint;
        private System.Windows.Forms.RadioButton rdo_AddPoint;
        private System.Windows.Forms.Button btn_AddPoint;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txb_ModuleRange;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_ChangeModuleRange;
        private System.Windows.Forms.Button btn_LoadCamData;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.ToolTip toolTip_CAMEditor;
    }
}
