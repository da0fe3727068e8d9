using System.Drawing;
using System.Windows.Forms;

namespace DragControl
{
    /// <summary>
    /// Lets the user drag a control inside its parent with the left mouse button.
    /// </summary>
    public class MoveControl
    {
        private Control m_Control;
        private bool m_MouseLeftDown = false;
        private Point m_StartP;

        public MoveControl(Control ctrl)
        {
            m_Control = ctrl;
            m_Control.MouseDown += new MouseEventHandler(Control_MouseDown);
            m_Control.MouseMove += new MouseEventHandler(Control_MouseMove);
            m_Control.MouseUp += new MouseEventHandler(Control_MouseUp);
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The grab point is kept in control coordinates.
                m_StartP = e.Location;
                m_MouseLeftDown = true;
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // The flag is set only by a left press on this control.
            if (m_MouseLeftDown && e.Button == MouseButtons.Left)
            {
                // e.Location is relative to the control, which moves with it, so each move adds
                // the offset from the grab point. Grabbed at (10,5) with the mouse now at (14,5),
                // the control moves 4 px right and the grab point stays under the cursor.
                m_Control.Location = new Point(m_Control.Left + e.X - m_StartP.X, m_Control.Top + e.Y - m_StartP.Y);
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_MouseLeftDown = false;
            }
        }
    }
}
