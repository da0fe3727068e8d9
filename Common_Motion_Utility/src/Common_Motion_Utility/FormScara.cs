/*
 * Shows the SCARA view window and the graph control that fills it. ScaraGraph draws two centre
 * lines and, when enabled, a 6-pixel dot for each point. Y is flipped so that positive Y goes up.
 * The window clears the shared GlobalVar.frmScara reference when it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The SCARA view window: myGraph1 marks the manual-operation dialog's end point (red) and
    /// reference point (blue), in the robot's X/Y plane (origin at the centre, 1 pixel = 1 unit).
    /// </summary>
    public class FormScara : Form
    {
        public ScaraGraph myGraph1 = new ScaraGraph();

        public FormScara()
        {
            Text = "SCARA";
            ClientSize = new Size(400, 400);
            myGraph1.Dock = DockStyle.Fill;
            Controls.Add(myGraph1);
            // The shared reference is cleared only if it still points to this window, so a newer
            // window stays registered.
            FormClosed += (s, e) => { if (GlobalVar.frmScara == this) GlobalVar.frmScara = null; };
        }
    }

    public class ScaraGraph : Control
    {
        public double[] EndPoint = new double[2];
        public double[] RefPoint = new double[2];
        private bool drawEnd, drawRef;

        /// <summary>
        /// Setting either flag repaints the control. Writing EndPoint or RefPoint elements does
        /// not, so callers need a repaint after changing coordinates.
        /// </summary>
        public bool EnableDrawEndPoint { get { return drawEnd; } set { drawEnd = value; Invalidate(); } }
        public bool EnableDrawRefPoint { get { return drawRef; } set { drawRef = value; Invalidate(); } }

        public ScaraGraph()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Example, 400 by 400 client area: EndPoint (50, 20) gives a dot box at (247, 177) of
            // size 6, centred on (250, 180). The minus 3 centres the dot on the point.
            int cx = Width / 2, cy = Height / 2;
            e.Graphics.DrawLine(Pens.LightGray, 0, cy, Width, cy);
            e.Graphics.DrawLine(Pens.LightGray, cx, 0, cx, Height);
            if (drawEnd) e.Graphics.FillEllipse(Brushes.Red, cx + (float)EndPoint[0] - 3, cy - (float)EndPoint[1] - 3, 6, 6);
            if (drawRef) e.Graphics.FillEllipse(Brushes.Blue, cx + (float)RefPoint[0] - 3, cy - (float)RefPoint[1] - 3, 6, 6);
        }
    }
}
