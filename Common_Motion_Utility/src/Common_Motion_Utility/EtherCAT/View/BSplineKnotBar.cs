/*
 * Edits a B-spline knot vector typed as one line of comma-separated numbers. Edit or Enter checks
 * the text with a regex, parses it in the invariant culture and passes the list to the presenter,
 * falling back to a uniform vector after an error. The box is refilled only from the presenter's
 * KnotListUpdated event, so Presenter must be set before the buttons are used.
 */
using System;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    //// <summary>
    //// Provides a View for B-Spline knot list editor.
    //// </summary>
    public class BSplineKnotBar : UserControl
    {
        /// <summary>
        /// Set through Presenter, which also moves the KnotListUpdated subscription; it stays null
        /// until then.
        /// </summary>
        private BSplinePresenter presenter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpKnot;
        private System.Windows.Forms.Panel pnlKnot;
        private System.Windows.Forms.Button btnUniform;
        private System.Windows.Forms.Button btnEditKnot;
        private System.Windows.Forms.RichTextBox textKnot;
        //
        // Summary:
        //     Invoked when the Click event is raised.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.EventArgs that contains the event data.
        private void btnEditKnot_Click(object sender, EventArgs e)
        {
            // If knot vector is invalid, we use uniform knot vector.
            string fpRegx = @"^([+-]?\d+(\.\d+)?)(\s*,\s*[+-]?\d+(\.\d+)?)*$";

            // Accepts one or more decimals such as -1 or 2.5, separated by commas with optional
            // spaces around them; empty text fails, as do exponents and a bare .5.
            bool valid = System.Text.RegularExpressions.Regex.IsMatch(textKnot.Text, fpRegx);

            if (!valid)
            {
                //Notify user through an error message 
                MessageBox.Show("Invalid knot vector", "Spline editor", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // An invalid entry does not keep the old knots; the presenter is asked for a
                // uniform vector instead.
                presenter.ToUniform();

                return;
            }

            System.Collections.Generic.List<double> knot = new System.Collections.Generic.List<double>();
            // For example, "0, 0.5,1" splits into "0", "0.5" and "1", giving the list 0, 0.5, 1.
            string[] tokens = System.Text.RegularExpressions.Regex.Split(textKnot.Text, @"\s*,\s*");

            // The invariant culture makes '.' the decimal mark, as the regex expects, whatever the
            // system locale.
            foreach (string s in tokens)
                knot.Add(Convert.ToDouble(s, System.Globalization.CultureInfo.InvariantCulture));

            presenter.SetKnotList(knot);
        }

        //
        // Summary:
        //     Invoked when the Click event is raised.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.EventArgs that contains the event data.
        private void btnUniform_Click(object sender, EventArgs e)
        {
            presenter.ToUniform();
        }

        //
        // Summary:
        //     Handles the knot list updating event.
        //
        // Parameters:
        //   sender:
        //     Presenter initiating the event.
        private void KnotListUpdated(BSplinePresenter sender)
        {
            textKnot.Text = "";

            // An empty knot list leaves the box empty.
            if (sender.BSpline.Knot.Count <= 0) return;

            // Written with the same invariant culture and ", " separator that btnEditKnot_Click
            // parses.
            textKnot.Text = sender.BSpline.Knot[0].ToString(System.Globalization.CultureInfo.InvariantCulture);

            for (int i = 1; i < sender.BSpline.Knot.Count; i++)
                textKnot.Text += string.Concat(", ", sender.BSpline.Knot[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // Summary:
        //     Gets or sets a presenter bound to the view.
        public BSplinePresenter Presenter
        {
            get { return presenter; }
            set
            {
                // The new presenter is subscribed before the old one is released, so assigning the
                // same presenter again still leaves one subscription; null detaches the view.
                if (value != null)
                    value.KnotListUpdated += KnotListUpdated;

                if (presenter != null)
                    presenter.KnotListUpdated -= KnotListUpdated;

                presenter = value;
            }
        }

        public BSplineKnotBar()
        {
            InitializeComponent();
        }

        //
        // Summary:
        //     Invoked when the KeyPress event is raised.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     A System.Windows.Forms.KeyPressEventArgs that contains the event data.
        private void textKnot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; it applies the text as the Edit button does, and the null
            // arguments are unused there.
            if (e.KeyChar == 13) btnEditKnot_Click(null, null);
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
            this.gpKnot = new System.Windows.Forms.GroupBox();
            this.pnlKnot = new System.Windows.Forms.Panel();
            this.btnUniform = new System.Windows.Forms.Button();
            this.btnEditKnot = new System.Windows.Forms.Button();
            this.textKnot = new System.Windows.Forms.RichTextBox();
            this.gpKnot.SuspendLayout();
            this.pnlKnot.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpKnot
            // 
            this.gpKnot.Controls.Add(this.textKnot);
            this.gpKnot.Controls.Add(this.pnlKnot);
            this.gpKnot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKnot.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpKnot.Location = new System.Drawing.Point(0, 0);
            this.gpKnot.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.gpKnot.Name = "gpKnot";
            this.gpKnot.Padding = new System.Windows.Forms.Padding(8, 8, 3, 5);
            this.gpKnot.Size = new System.Drawing.Size(811, 62);
            this.gpKnot.TabIndex = 3;
            this.gpKnot.TabStop = false;
            this.gpKnot.Text = "Knot List";
            // 
            // pnlKnot
            // 
            this.pnlKnot.Controls.Add(this.btnUniform);
            this.pnlKnot.Controls.Add(this.btnEditKnot);
            this.pnlKnot.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlKnot.Location = new System.Drawing.Point(614, 25);
            this.pnlKnot.Name = "pnlKnot";
            this.pnlKnot.Size = new System.Drawing.Size(194, 32);
            this.pnlKnot.TabIndex = 8;
            // 
            // btnUniform
            // 
            this.btnUniform.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUniform.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUniform.ForeColor = System.Drawing.Color.Black;
            this.btnUniform.Location = new System.Drawing.Point(4, 0);
            this.btnUniform.Name = "btnUniform";
            this.btnUniform.Size = new System.Drawing.Size(95, 32);
            this.btnUniform.TabIndex = 9;
            this.btnUniform.Text = "To Uniform";
            this.btnUniform.UseVisualStyleBackColor = true;
            this.btnUniform.Click += new System.EventHandler(this.btnUniform_Click);
            // 
            // btnEditKnot
            // 
            this.btnEditKnot.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditKnot.Location = new System.Drawing.Point(99, 0);
            this.btnEditKnot.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnEditKnot.Name = "btnEditKnot";
            this.btnEditKnot.Size = new System.Drawing.Size(95, 32);
            this.btnEditKnot.TabIndex = 5;
            this.btnEditKnot.Text = "Edit";
            this.btnEditKnot.UseVisualStyleBackColor = true;
            this.btnEditKnot.Click += new System.EventHandler(this.btnEditKnot_Click);
            // 
            // textKnot
            // 
            this.textKnot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textKnot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textKnot.Location = new System.Drawing.Point(8, 25);
            this.textKnot.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.textKnot.Multiline = false;
            this.textKnot.Name = "textKnot";
            this.textKnot.Size = new System.Drawing.Size(606, 32);
            this.textKnot.TabIndex = 9;
            this.textKnot.Text = "";
            this.textKnot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textKnot_KeyPress);
            // 
            // BSplineKnotBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpKnot);
            this.Name = "BSplineKnotBar";
            this.Size = new System.Drawing.Size(811, 62);
            this.gpKnot.ResumeLayout(false);
            this.pnlKnot.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
