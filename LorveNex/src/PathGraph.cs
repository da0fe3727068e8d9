/*
 * Shows a GmcPathList in a panel through double buffering. DrawImage has the path draw itself into
 * an off-screen buffer, then refreshes the panel, whose Paint handler copies the buffer to the
 * screen. Resizing reallocates that buffer. Dragging changes the path's offset, the zoom buttons
 * change its scale and offset2, and each of these manual changes unchecks Auto so that AutoSize is
 * turned off. A user close only hides the form, so the same instance and its buffer can be shown
 * again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.IO;
using Advantech.Motion;
using ZedGraph;
using System.Drawing.Drawing2D;

namespace LorveNex
{
    public partial class PathGraph : Form
    {
        #region [  Global Values  ]
        /// <summary>
        /// Created and wired to the mouse, paint and resize handlers inside InitializeComponent.
        /// </summary>
        private BufferedPanel.BufferedPanel PanelRect;
        /// <summary>
        /// Holds the drawing together with the offset, offset2, scale and AutoSize values that the
        /// view handlers change.
        /// </summary>
        private GmcPathList m_GMPath = null;
        private BufferedGraphicsContext bgcPathGraph;
        /// <summary>
        /// Off-screen image sized to the panel; it is disposed and replaced on every resize and
        /// stays null if allocation fails.
        /// </summary>
        private BufferedGraphics bgPathGraph;
        /// <summary>
        /// Drag state: the flag is set on a left press and cleared on a left release, and ptStart
        /// is moved to the latest cursor position after each drag step, so every step adds only the
        /// new movement.
        /// </summary>
        private bool m_MouseLeftDown;
        private Point ptStart;
        private PointPairList Pathlist;
        /// <summary>
        /// Read by addpoint and btnRectErase_Click, both of which check myCurve for null before
        /// using it.
        /// </summary>
        private LineItem myCurve;
        private GraphPane myPane;
        private int m_HorizontalPosType = 0;
        private int m_VerticalPosType = 0;
        #endregion

        #region [  Basic Functions  ]
        public PathGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before the buffer is set up because the buffer is sized
        /// from PanelRect. MaximumBuffer is one pixel larger in each direction than the rectangle
        /// requested from Allocate.
        /// </summary>
        public PathGraph(GmcPathList GMPath)
        {
            m_GMPath = GMPath;

            InitializeComponent();

            bgcPathGraph = BufferedGraphicsManager.Current;
            bgcPathGraph.MaximumBuffer = new Size(PanelRect.Width + 1, PanelRect.Height + 1);
            // The buffer is created for the form's graphics, but panelRect_Paint renders it onto
            // the panel. It is cleared to white to match the panel's background.
            bgPathGraph = bgcPathGraph.Allocate(this.CreateGraphics(), new Rectangle(0, 0, PanelRect.Width, PanelRect.Height));
            bgPathGraph.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            bgPathGraph.Graphics.Clear(Color.White);
        }

        private void PathGraph_Load(object sender, EventArgs e)
        {
            m_GMPath.AutoSize = true;
            DrawImage();
        }
        /// <summary>
        /// Only a user close is cancelled and turned into hiding. Other close reasons, such as
        /// application exit, proceed normally.
        /// </summary>
        private void PathGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                e.Cancel = true;	// 關閉窗體的行為被取消
            }
        }

        private void InitGraphPos()
        {
        }

        /// <summary>
        /// 更新Image
        /// </summary>
        public void DrawImage()
        {
            // A hidden form returns before drawing, so the buffer keeps its last image until
            // DrawImage runs while the form is visible.
            if (!this.Visible) return;

            if (m_GMPath != null)
                if (bgPathGraph != null)
                    m_GMPath.Draw(bgPathGraph.Graphics);
            // Refresh repaints the panel even when nothing was drawn, and panelRect_Paint copies
            // whatever the buffer holds.
            PanelRect.Refresh();
        }

        public void DrawImage(GmcPathList GMPath)
        {
            // The visibility check comes before the assignment, so a path passed while the form is
            // hidden is not stored.
            if (!this.Visible) return;

            m_GMPath = GMPath;

            if (m_GMPath != null)
                if (bgPathGraph != null)
                    m_GMPath.Draw(bgPathGraph.Graphics);
            PanelRect.Refresh();
        }

        /// <summary>
        /// Clear "Path Image"
        /// </summary>
        public void ClearImage()
        {
            if (m_GMPath != null)
                m_GMPath.Clear();
            // Setting Checked raises CheckedChanged only if Auto was unchecked. In that case
            // AutoSize is turned back on and the path is drawn once there, then once more below.
            cbRectZoomAuto.Checked = true;
            DrawImage();
        }

        #endregion
        #region [  Video Panel Usage  ]
        private void panelRect_Paint(object sender, PaintEventArgs e)
        {
            if (bgPathGraph != null)
                bgPathGraph.Render(e.Graphics);
		}

        /// <summary>
        /// The old buffer is disposed and set to null before the new allocation. If anything
        /// throws, including when the context is null because the parameterless constructor ran,
        /// the exception is swallowed and bgPathGraph stays null, which the drawing, paint and zoom
        /// code all check.
        /// </summary>
        private void panelRect_Resize(object sender, EventArgs e)
        {
            try
            {
                bgcPathGraph.MaximumBuffer = new Size(PanelRect.Width + 1, PanelRect.Height + 1);
                if (bgPathGraph != null)
                {
                    bgPathGraph.Dispose();
                    bgPathGraph = null;
                }
                bgPathGraph = bgcPathGraph.Allocate(this.CreateGraphics(), new Rectangle(0, 0, PanelRect.Width, PanelRect.Height));
                bgPathGraph.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                DrawImage();
            }
            catch (Exception)
            {
            }
        }

        private void panelRect_MouseEnter(object sender, EventArgs e)
        {
            cbRectZoomAuto.Visible = true;
            btnRectZoomIn.Visible = true;
            btnRectZoomOut.Visible = true;
            btnRectErase.Visible = true;
            DrawImage();
        }

        private void panelRect_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the cursor moves onto one of the child buttons. This test
            // hides the buttons only when the cursor is really outside the panel.
            if (!PanelRect.DisplayRectangle.Contains(this.PanelRect.PointToClient(Cursor.Position)))
            {
                cbRectZoomAuto.Visible = false;
                btnRectZoomIn.Visible = false;
                btnRectZoomOut.Visible = false;
                btnRectErase.Visible = false;
                DrawImage();
            }
        }

        private void PanelRect_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ptStart = e.Location;

                m_MouseLeftDown = true;
            }
        }

        private void PanelRect_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_MouseLeftDown)
            {
                m_MouseLeftDown = false;
            }
        }

        private void PanelRect_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseLeftDown && e.Button == MouseButtons.Left)
            {
                Point p = e.Location;

                // Example: with ptStart at (100,50) and the cursor at (110,45), the offset grows
                // by 10 in X and shrinks by 5 in Y. Unchecking Auto keeps the redraw from
                // refitting the view.
                if (ptStart.X != p.X || ptStart.Y != p.Y)
                {
                    m_GMPath.offset.X += p.X - ptStart.X;
                    m_GMPath.offset.Y += p.Y - ptStart.Y;
                    cbRectZoomAuto.Checked = false;
                    DrawImage();

                    ptStart = p;
                }
            }
        }

        private void cbRectZoomAuto_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            m_GMPath.AutoSize = cb.Checked;

            // The view is redrawn only when Auto is turned on. Handlers that turn it off draw
            // afterwards themselves.
            if (m_GMPath.AutoSize && bgPathGraph != null) DrawImage();
        }

        private void btnRectZoomIn_Click(object sender, EventArgs e)
        {
            if (bgPathGraph == null)
            {
                cbRectZoomAuto.Checked = false;
                return;
            }
            // sOrg is the clip origin plus offset2, multiplied by the old scale. After the scale
            // is multiplied by 1.2, offset2 is solved from sOrg and then moved back by one twelfth
            // of the clip size. Example: clip X 0, width 600, offset2.X 0 and scale 1 give sOrg.X
            // 0, scale 1.2 and a new offset2.X of -50.
            PointF sOrg = new PointF((bgPathGraph.Graphics.VisibleClipBounds.X + m_GMPath.offset2.X) * m_GMPath.scale,
                                        (bgPathGraph.Graphics.VisibleClipBounds.Y + m_GMPath.offset2.Y) * m_GMPath.scale);

            m_GMPath.scale *= 1.2f;

            m_GMPath.offset2.X = (float)(sOrg.X / m_GMPath.scale -
                                            (bgPathGraph.Graphics.VisibleClipBounds.X +
                                             bgPathGraph.Graphics.VisibleClipBounds.Width / 12));
            m_GMPath.offset2.Y = (float)(sOrg.Y / m_GMPath.scale -
                                            (bgPathGraph.Graphics.VisibleClipBounds.Y +
                                             bgPathGraph.Graphics.VisibleClipBounds.Height / 12));

            cbRectZoomAuto.Checked = false;


            DrawImage();
        }

        private void btnRectZoomOut_Click(object sender, EventArgs e)
        {
            if (bgPathGraph == null)
            {
                cbRectZoomAuto.Checked = false;
                return;
            }
            // This is the same anchor as zoom in, but the scale is divided by 1.2 and offset2 is
            // moved forward by a tenth of the clip size. Example: clip X 0, width 600, offset2.X 0
            // and scale 1.2 give scale about 1 and a new offset2.X of 60.
            PointF sOrg = new PointF((bgPathGraph.Graphics.VisibleClipBounds.X + m_GMPath.offset2.X) * m_GMPath.scale,
                                                (bgPathGraph.Graphics.VisibleClipBounds.Y + m_GMPath.offset2.Y) * m_GMPath.scale);

            m_GMPath.scale /= 1.2f;

            m_GMPath.offset2.X = (float)(sOrg.X / m_GMPath.scale -
                                            (bgPathGraph.Graphics.VisibleClipBounds.X -
                                             0.1 * bgPathGraph.Graphics.VisibleClipBounds.Width));
            m_GMPath.offset2.Y = (float)(sOrg.Y / m_GMPath.scale -
                                            (bgPathGraph.Graphics.VisibleClipBounds.Y -
                                             0.1 * bgPathGraph.Graphics.VisibleClipBounds.Height));
            cbRectZoomAuto.Checked = false;

            DrawImage();
        }

        private void btnRectErase_Click(object sender, EventArgs e)
        {
            // Redraws after BlackPathClear so the panel shows the result, then empties the chart
            // curve if one exists.
            m_GMPath.BlackPathClear();
            DrawImage();
            if (myCurve != null)
                myCurve.Clear();
        }

        private void addpoint()
        {
            double x = 0, y = 0;
            PointPair TempPointPair = new PointPair();
            if (myCurve != null)
            {
                int PosType = m_HorizontalPosType;
                PosType = m_VerticalPosType;
                TempPointPair.X = x; TempPointPair.Y = y;
                // An axis is widened only when the point falls outside it, and then to one unit
                // past the point. For example, X 12 against a Max of 10 sets Max to 13.
                if (TempPointPair.X > myPane.XAxis.Scale.Max) //X
                    myPane.XAxis.Scale.Max = TempPointPair.X + 1;
                if (TempPointPair.X < myPane.XAxis.Scale.Min) //X
                    myPane.XAxis.Scale.Min = TempPointPair.X - 1;
                if (TempPointPair.Y > myPane.YAxis.Scale.Max) //Y
                    myPane.YAxis.Scale.Max = TempPointPair.Y + 1;
                if (TempPointPair.Y < myPane.YAxis.Scale.Min) //Y
                    myPane.YAxis.Scale.Min = TempPointPair.Y - 1;
                myCurve.AddPoint(TempPointPair);
                // When an axis spans more than ten major steps, the major step is doubled and the
                // minor step set to half of it. Example: range 0 to 30 with step 2 gives 15 steps,
                // so the step becomes 4 and the minor step 2. It doubles at most once per call.
                if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / myPane.XAxis.Scale.MajorStep > 10)
                {//X
                    myPane.XAxis.Scale.MajorStep = myPane.XAxis.Scale.MajorStep * 2;
                    myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
                }
                if ((myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / myPane.YAxis.Scale.MajorStep > 10)
                {//Y
                    myPane.YAxis.Scale.MajorStep = myPane.YAxis.Scale.MajorStep * 2;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                }
            }
        }
        #endregion
    }
}
