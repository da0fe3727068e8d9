using System;
using System.Windows.Forms;
using Advantech.Motion;

namespace LorveNex
{
    /// <summary>
    /// The P-point table of the GM system: one row per point, one column per axis. Read and Write
    /// go through mAcm_GmGetPoint / mAcm_GmSetPoint; Load, Save and Reset act on the whole table in
    /// the card and read it back.
    /// </summary>
    public class FormPpoint : Form
    {
        private const uint POINT_COUNT = 100;
        /// <summary>
        /// Room for a whole point record whatever number of axes the card fills (the stand-in card
        /// keeps 16 values a point); only the first m_AxisCount are shown.
        /// </summary>
        private const int POINT_VALUES = 16;

        private IntPtr m_GmsHandle;
        private uint m_AxisCount;

        private DataGridView dgvPoint;
        private Button btnRead;
        private Button btnWrite;
        private Button btnLoad;
        private Button btnSave;
        private Button btnReset;
        private Label lblStatus;

        public FormPpoint(IntPtr GmsHandle, uint axisCount)
        {
            m_GmsHandle = GmsHandle;
            m_AxisCount = axisCount;
            InitializeComponent();

            // All columns are added before the rows, so every row gets a cell per axis.
            dgvPoint.Columns.Add("Point", "Point");
            dgvPoint.Columns[0].ReadOnly = true;
            for (uint axis = 0; axis < m_AxisCount; axis++)
                dgvPoint.Columns.Add("Axis" + axis, axis + "-Axis");
            for (uint i = 0; i < POINT_COUNT; i++)
                dgvPoint.Rows[dgvPoint.Rows.Add()].Cells[0].Value = "P" + i;
        }

        private void FormPpoint_Load(object sender, EventArgs e)
        {
            ReadPoints();
        }

        private bool ShowResult(uint ret)
        {
            if (ret == (uint)Advantech.Motion.ErrorCode.SUCCESS)
            {
                lblStatus.Text = "";
                return true;
            }
            lblStatus.Text = "Error Code[0x" + Convert.ToString(ret, 16) + "]:" + (Advantech.Motion.ErrorCode)ret;
            return false;
        }

        private void ReadPoints()
        {
            double[] point = new double[POINT_VALUES];
            for (uint i = 0; i < POINT_COUNT; i++)
            {
                // The read stops at the first failed point. Rows from there on keep their old
                // values, and the status shows the error.
                if (!ShowResult(Motion.mAcm_GmGetPoint(m_GmsHandle, i, point)))
                    return;
                // Column 0 holds the point name, so axis n sits in cell n+1.
                for (int axis = 0; axis < m_AxisCount; axis++)
                    dgvPoint.Rows[(int)i].Cells[axis + 1].Value = point[axis];
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadPoints();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // One buffer is reused for every point. Values past m_AxisCount are never set, so they
            // stay 0 and are sent as 0.
            double[] point = new double[POINT_VALUES];
            for (uint i = 0; i < POINT_COUNT; i++)
            {
                for (int axis = 0; axis < m_AxisCount; axis++)
                    point[axis] = Convert.ToDouble(dgvPoint.Rows[(int)i].Cells[axis + 1].Value);
                // Points before a failing one are already in the card, and the rest are not sent.
                if (!ShowResult(Motion.mAcm_GmSetPoint(m_GmsHandle, i, point)))
                    return;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The grid is re-read only when the load succeeds, so a failed load leaves the
                // shown values as they were.
                if (dlg.ShowDialog() == DialogResult.OK && ShowResult(Motion.mAcm_GmLoadPoint(m_GmsHandle, dlg.FileName)))
                    ReadPoints();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    ShowResult(Motion.mAcm_GmSavePoint(m_GmsHandle, dlg.FileName));
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (ShowResult(Motion.mAcm_GmResetPoint(m_GmsHandle)))
                ReadPoints();
        }

        private void InitializeComponent()
        {
            this.dgvPoint = new System.Windows.Forms.DataGridView();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoint)).BeginInit();
            this.SuspendLayout();
            this.dgvPoint.AllowUserToAddRows = false;
            this.dgvPoint.AllowUserToDeleteRows = false;
            this.dgvPoint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvPoint.Location = new System.Drawing.Point(8, 8);
            this.dgvPoint.Name = "dgvPoint";
            this.dgvPoint.RowHeadersVisible = false;
            this.dgvPoint.Size = new System.Drawing.Size(464, 370);
            this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRead.Location = new System.Drawing.Point(8, 386);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(85, 26);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnWrite.Location = new System.Drawing.Point(101, 386);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(85, 26);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            this.btnLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLoad.Location = new System.Drawing.Point(194, 386);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(85, 26);
            this.btnLoad.Text = "Load...";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Location = new System.Drawing.Point(287, 386);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 26);
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnReset.Location = new System.Drawing.Point(380, 386);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(85, 26);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(8, 418);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(464, 18);
            this.ClientSize = new System.Drawing.Size(480, 440);
            this.Controls.Add(this.dgvPoint);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblStatus);
            this.Name = "FormPpoint";
            this.Text = "P Point";
            this.Load += new System.EventHandler(this.FormPpoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoint)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
