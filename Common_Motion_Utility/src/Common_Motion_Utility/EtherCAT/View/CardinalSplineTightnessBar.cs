using System;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    // Summary:
    //     Provides a View for selected control point's tightness editor.
    public class CardinalSplineTightnessBar : UserControl
    {
        /// <summary>
        /// Set only through SelectedIndexChanged and starts at 0. It must be kept in step with the
        /// grid's selection by the caller.
        /// </summary>
        private int SelectedIndex;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpTightness;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl0;
        //
        // Summary:
        //     Invoked when the selected control point is changed.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   index:
        //     Index of the selected item.
        public void SelectedIndexChanged(object sender, int index)
        {
            SelectedIndex = index;

            // The slider is refreshed for the new index. A null sender is passed because
            // CurveChanged reads the bound presenter, which must already be set.
            CurveChanged(null);
        }

        // Summary:
        //     The presenter bound to the view.
        private CardinalSplinePresenter presenter;
        //
        // Summary:
        //     Invoked when the Scroll event is raised.
        //
        // Parameters:
        //   sender:
        //     The source of the event.
        //
        //   e:
        //     An System.EventArgs that contains the event data.
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // The slider position becomes a fraction of Maximum (1000). Position 250 gives
            // tightness 0.25, so the step size is 0.001.
            presenter.SetTightness(SelectedIndex, (double)trackBar.Value / (double)trackBar.Maximum);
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
            // An index past the tightness list leaves the slider where it is.
            if (SelectedIndex >= presenter.CardinalSpline.Tightness.Count) return;

            // The conversion truncates, so 0.2567 becomes 256. Tightness outside 0..1 gives a
            // value outside the slider's 0..1000 range, which TrackBar.Value rejects with an
            // exception.
            trackBar.Value = (int)(presenter.CardinalSpline.Tightness[SelectedIndex] * (double)trackBar.Maximum);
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
        //
        // Summary:
        //     Initializes a new instance of the System.Windows.Forms.UserControl class.
        public CardinalSplineTightnessBar()
        {
            InitializeComponent();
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
            this.gpTightness = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl0 = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.gpTightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // gpTightness
            // 
            this.gpTightness.Controls.Add(this.label1);
            this.gpTightness.Controls.Add(this.lbl0);
            this.gpTightness.Controls.Add(this.trackBar);
            this.gpTightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpTightness.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpTightness.Location = new System.Drawing.Point(0, 0);
            this.gpTightness.Margin = new System.Windows.Forms.Padding(0);
            this.gpTightness.Name = "gpTightness";
            this.gpTightness.Padding = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.gpTightness.Size = new System.Drawing.Size(581, 58);
            this.gpTightness.TabIndex = 4;
            this.gpTightness.TabStop = false;
            this.gpTightness.Text = "Tightness";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(561, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "1";
            // 
            // lbl0
            // 
            this.lbl0.AutoSize = true;
            this.lbl0.Location = new System.Drawing.Point(9, 36);
            this.lbl0.Margin = new System.Windows.Forms.Padding(0);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(16, 17);
            this.lbl0.TabIndex = 1;
            this.lbl0.Text = "0";
            // 
            // trackBar
            // 
            this.trackBar.AllowDrop = true;
            this.trackBar.AutoSize = false;
            this.trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar.Location = new System.Drawing.Point(3, 17);
            this.trackBar.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar.Maximum = 1000;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(575, 36);
            this.trackBar.TabIndex = 0;
            this.trackBar.TickFrequency = 50;
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // CardinalSplineTightnessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpTightness);
            this.Name = "CardinalSplineTightnessBar";
            this.Size = new System.Drawing.Size(581, 58);
            this.gpTightness.ResumeLayout(false);
            this.gpTightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
