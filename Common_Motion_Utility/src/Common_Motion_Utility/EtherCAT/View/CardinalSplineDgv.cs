using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    // Summary:
    //     Provides a View for cardinal spline editor.
    public class CardinalSplineDgv : SplineDgvBase
    {
        // Summary:
        //     The presenter bound to the view.
        private CardinalSplinePresenter presenter;
        private System.ComponentModel.IContainer components;
        private DataGridView dgvCtrlPoint;
        private DataGridViewTextBoxColumn colXAxis;
        private DataGridViewTextBoxColumn colYAxis;
        private DataGridViewTextBoxColumn colTightness;
        //
        // Summary:
        //     Invoked when SelectedCells property is changed.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.EventArgs that contains the event data.
        private void dgvCtrlPoint_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCtrlPoint.SelectedCells.Count == 0) return;

            InvokeSelectIndexChanged(dgvCtrlPoint.SelectedCells[0].RowIndex);
        }

        // Summary:
        //     Gets or sets presenter bound to the view.
        public CardinalSplinePresenter Presenter
        {
            get { return presenter; }
            set
            {
                if (value != null)
                    value.CurveChanged += CurveChanged;

                if (presenter != null)
                    presenter.CurveChanged -= CurveChanged;

                presenter = value;
            }
        }
        // Summary:
        //   Gets or sets the zero-based index of the selected control point row.
        public override int SelectedIndex
        {
            get { return GetSelectedIndexFromDgv(dgvCtrlPoint); }
            set { SetSelectedIndexInDgv(dgvCtrlPoint, value); }
        }

        public CardinalSplineDgv()
        {
            InitializeComponent();
            SelectedIndex = 0;
        }

        // Summary:
        //     Invoked when a user has completed editing a cell's contents.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.Windows.Forms.DataGridViewCellEventArgs that contains the event
        //     data.
        protected virtual void dgvCtrlPoint_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = dgvCtrlPoint.Rows[e.RowIndex];

            // A tightness edit is sent alone and returns here. A coordinate edit reads only the
            // edited cell; the other coordinate is taken from the stored control point, because
            // the grid shows values rounded to two decimals.
            if (e.ColumnIndex == colTightness.Index)
            {
                // No range is checked here. The tightness bar maps 0..1 onto its slider, so other
                // values affect how that bar can display them.
                presenter.SetTightness(e.RowIndex, Convert.ToDouble(dr.Cells[colTightness.Index].Value));
                return;
            }

            PointD oldPt = presenter.Spline.CtrlPoint[e.RowIndex];
            double x = e.ColumnIndex == colXAxis.Index ? Convert.ToDouble(dr.Cells[colXAxis.Index].Value) : oldPt.X;
            double y = e.ColumnIndex == colYAxis.Index ? Convert.ToDouble(dr.Cells[colYAxis.Index].Value) : oldPt.Y;
            PointD newPt = new PointD(x, y);

            // Presenter must be set before the user edits a cell.
            presenter.SetControlPoint(e.RowIndex, newPt);
        }
        //
        // Summary:
        //     Invoked when the cell is validating.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.Windows.Forms.DataGridViewCellValidatingEventArgs that contains
        //     the event data.
        private void dgvCtrlPoint_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvCtrlPoint.Rows[e.RowIndex].IsNewRow) return;

            double res;

            // A failed parse shows a message and CancelEdit discards the typed text, so the cell
            // keeps its previous value.
            if (!double.TryParse(e.FormattedValue.ToString(), out res))
            {
                //Notify user through an error message 
                MessageBox.Show("Invalid value", "Spline editor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvCtrlPoint.CancelEdit();
            }
        }

        //
        // Summary:
        //     Handles the curve updating event.
        //
        // Parameters:
        //   sender:
        //     Presenter initiating the event.
        private void CurveChanged(ISplinePresenter sender)
        {
            dgvCtrlPoint.SuspendLayout();

            // Counts come from sender and values from the bound presenter. They agree because only
            // the bound presenter's CurveChanged is subscribed. Tightness must hold at least as
            // many entries as CtrlPoint.
            dgvCtrlPoint.RowCount = sender.Spline.CtrlPoint.Count;

            for (int i = 0; i < sender.Spline.CtrlPoint.Count; i++)
            {
                if (i >= dgvCtrlPoint.Rows.Count) dgvCtrlPoint.Rows.Add();

                dgvCtrlPoint[colXAxis.Index, i].Value = presenter.Spline.CtrlPoint[i].X.ToString("0.00");
                dgvCtrlPoint[colYAxis.Index, i].Value = presenter.Spline.CtrlPoint[i].Y.ToString("0.00");
                // Tightness shows three decimals, matching the slider's 1/1000 step; 0.25 displays
                // as "0.250".
                dgvCtrlPoint[colTightness.Index, i].Value = presenter.CardinalSpline.Tightness[i].ToString("0.000");
            }

            dgvCtrlPoint.ResumeLayout();
        }

        //
        // Summary:
        //     Clean up any resources being used.
        //
        // Parameters:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        //
        // Summary:
        //     Required method for Designer support - do not modify the contents of this
        //     method with the code editor.
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dgvCtrlPoint = new DataGridView();

            colXAxis = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            colYAxis = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            colTightness = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCtrlPoint)).BeginInit();
            SuspendLayout();
            // 
            // dgvCtrlPoint
            // 
            dgvCtrlPoint.AllowUserToAddRows = false;
            dgvCtrlPoint.AllowUserToDeleteRows = false;
            dgvCtrlPoint.AllowUserToResizeColumns = false;
            dgvCtrlPoint.AllowUserToResizeRows = false;
            dgvCtrlPoint.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCtrlPoint.BackgroundColor = Color.Azure;
            dgvCtrlPoint.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 11F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvCtrlPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvCtrlPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCtrlPoint.Columns.AddRange(new DataGridViewColumn[] {
            this.colXAxis,
            this.colYAxis,
            this.colTightness});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Arial", 11F);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvCtrlPoint.DefaultCellStyle = dataGridViewCellStyle2;
            dgvCtrlPoint.Dock = DockStyle.Fill;
            dgvCtrlPoint.Location = new Point(0, 0);
            dgvCtrlPoint.Margin = new Padding(0);
            dgvCtrlPoint.Name = "dgvCtrlPoint";
            dgvCtrlPoint.RowHeadersVisible = false;
            dgvCtrlPoint.RowTemplate.Height = 24;
            dgvCtrlPoint.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvCtrlPoint.Size = new Size(327, 419);
            dgvCtrlPoint.TabIndex = 1;
            dgvCtrlPoint.CellValidating += dgvCtrlPoint_CellValidating;
            dgvCtrlPoint.CellEndEdit += dgvCtrlPoint_CellEndEdit;
            dgvCtrlPoint.SelectionChanged += dgvCtrlPoint_SelectionChanged;
            // 
            // colXAxis
            // 
            colXAxis.HeaderText = "X Axis";

            colXAxis.Name = "colXAxis";
            colXAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colYAxis
            // 
            colYAxis.HeaderText = "Y Axis";

            colYAxis.Name = "colYAxis";
            colYAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colTightness
            // 
            colTightness.FillWeight = 70F;
            colTightness.HeaderText = "Tightness";
            colTightness.MinimumWidth = 84;

            colTightness.Name = "colTightness";
            colTightness.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CardinalSplineDgv
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dgvCtrlPoint);
            Name = "CardinalSplineDgv";
            Size = new Size(327, 419);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCtrlPoint)).EndInit();
            ResumeLayout(false);

        }
    }
}
