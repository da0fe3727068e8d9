using System;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Asks for the first N number and the step used to renumber the G-code lines. The values stay
    /// in the dialog between uses.
    /// </summary>
    public class LineNumbering : Form
    {
        public int startNumber = 1;
        public int increment = 1;

        private Label labelStart;
        private Label labelIncrement;
        private NumericUpDown nudStart;
        private NumericUpDown nudIncrement;
        private Button btnOK;
        private Button btnCancel;

        public LineNumbering()
        {
            InitializeComponent();
        }

        private void LineNumbering_Load(object sender, EventArgs e)
        {
            // Setting Value outside Minimum/Maximum throws ArgumentOutOfRangeException, so
            // startNumber must stay within 0..9999 and increment within 1..1000.
            nudStart.Value = startNumber;
            nudIncrement.Value = increment;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The fields change only on OK. Cancel keeps the previous values.
            startNumber = (int)nudStart.Value;
            increment = (int)nudIncrement.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelStart = new System.Windows.Forms.Label();
            this.labelIncrement = new System.Windows.Forms.Label();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.nudIncrement = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelStart.Location = new System.Drawing.Point(12, 15);
            this.labelStart.Size = new System.Drawing.Size(90, 20);
            this.labelStart.Text = "Start number:";
            this.nudStart.Location = new System.Drawing.Point(110, 12);
            this.nudStart.Size = new System.Drawing.Size(90, 20);
            this.nudStart.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudStart.Name = "nudStart";
            this.labelIncrement.Location = new System.Drawing.Point(12, 45);
            this.labelIncrement.Size = new System.Drawing.Size(90, 20);
            this.labelIncrement.Text = "Increment:";
            this.nudIncrement.Location = new System.Drawing.Point(110, 42);
            this.nudIncrement.Size = new System.Drawing.Size(90, 20);
            this.nudIncrement.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudIncrement.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudIncrement.Name = "nudIncrement";
            this.btnOK.Location = new System.Drawing.Point(30, 78);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(120, 78);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(220, 115);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.nudStart);
            this.Controls.Add(this.labelIncrement);
            this.Controls.Add(this.nudIncrement);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineNumbering";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Line Numbering";
            this.Load += new System.EventHandler(this.LineNumbering_Load);
            this.ResumeLayout(false);
        }
    }
}
