/*
 * Plots the live X/Y path of a bound Group with ZedGraph. A 20 ms form timer stays off until
 * Start. On each tick it reads a horizontal and a vertical source axis, using either command or
 * actual position, and adds the point to one curve. The same tick widens the axis ranges to fit
 * the point and makes the grid steps coarser as the ranges grow. Setting Group makes its first two
 * axes the sources, and the source properties accept only axes found in the bound group's list.
 * The range, grid and zoom properties read and write the ZedGraph pane or control directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using ZedGraph;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Provides a user control to show the path curve.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(GroupPathView), "Resources.GroupPathView.bmp"),
    DefaultProperty("Group")]
    public class GroupPathView : System.Windows.Forms.UserControl
    {
        #region Field

        /// <summary>
        /// Ticks every 20 ms on the UI thread, so the tick handler can update the graph directly.
        /// </summary>
        private Timer timer1;
        private ZedGraphControl GraphControlPath;
        /// <summary>
        /// Pane of GraphControlPath, cached in the constructor; all range, title and grid
        /// properties go through it.
        /// </summary>
        private GraphPane myPane;
        /// <summary>
        /// Point list handed to AddCurve; new samples go in through myCurve.AddPoint.
        /// </summary>
        private PointPairList Pathlist;
        private Group m_Group = null;
        private LineItem myCurve;
        /// <summary>
        /// Mirrors the curve's color; Blue matches the color used when the curve is created.
        /// </summary>
        private Color m_CurveColor = Color.Blue;
        /// <summary>
        /// Axis sampled for X; while null every plotted point gets X = 0.
        /// </summary>
        private Axis m_HorizontalSource = null;
        /// <summary>
        /// The tick reads command position only when this is 0; any other value reads actual
        /// position.
        /// </summary>
        private uint m_HorizontalPosType = 0;//0:cmdPos,1:encPos
        private double m_HorizontalMax = 100000;
        private double m_HorizontalMin = 0;
        private Axis m_VerticalSource = null;
        private uint m_VerticalPosType = 0;//0:cmdPos,1:encPos
        private double m_VerticalMax = 100000;
        private double m_VerticalMin = 0;

        #endregion

        #region Property

        /// <summary>
        /// Sets/Gets which group does this GroupPathView belong to.
        /// </summary>
        [Category("System"), Description("This GroupPathView belongs to which group.")]
        public Group Group
        {
            get
            {
                return m_Group;
            }

            set
            {
                m_Group = value;
                // A null group or one with no axes changes neither the titles nor the sources. For
                // example, a one-axis group whose PhyID is 3 gives the title "H axis: 3", a blank
                // V title and no vertical source.
                if (m_Group != null && m_Group.AxisList.Count > 0)
                {
                    myPane.XAxis.Title.Text = "H axis: " + Convert.ToString(m_Group.AxisList[0].PhyID);
                    m_HorizontalSource = m_Group.AxisList[0];
                    if (m_Group.AxisList.Count > 1)
                    {
                        myPane.YAxis.Title.Text = "V axis: " + Convert.ToString(m_Group.AxisList[1].PhyID);
                        m_VerticalSource = m_Group.AxisList[1];
                    }
                    else
                    {
                        // The title and any vertical source set earlier are both cleared.
                        myPane.YAxis.Title.Text = "V axis: ";
                        m_VerticalSource = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets/Gets the color of the path curve.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the color of the path curve.")]
        public Color PathCurveColor
        {
            get
            {
                return m_CurveColor;
            }
            set
            {
                // The curve color is changed at once and the graph is redrawn; points already
                // drawn take the new color too.
                myCurve.Color = value;
                m_CurveColor = value;
                GraphControlPath.Refresh();
            }
        }

        #region Horizontal Axis

        /// <summary>
        /// Sets/Gets the horizontal data source of the curve.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the horizontal data source of the curve.")]
        public Axis HorizontalSource
        {
            get { return m_HorizontalSource; }
            set
            {
                // Null clears the source, and ticks then plot 0 on this axis. A non-null value
                // is checked against the bound group's axis list, so without a group it is ignored.
                if (value == null)
                {
                    m_HorizontalSource = null;
                    myPane.XAxis.Title.Text = "H axis: ";
                    GraphControlPath.Refresh();
                    return;
                }
                //check this axis is in the group or not
                if (m_Group != null && m_Group.AxisList.FindItemIndex(value) >= 0)
                {
                    // The title shows the axis PhyID. An axis outside the group is ignored
                    // silently, and the previous source stays.
                    m_HorizontalSource = value;
                    myPane.XAxis.Title.Text = "H axis: " + Convert.ToString(value.PhyID);
                    GraphControlPath.Refresh();
                }
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal position type.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the horizontal position type.")]
        public PosSource HorizontalPosType
        {
            // Stored as a uint and cast back; the tick only tests it against 0.
            get { return (PosSource)m_HorizontalPosType; }
            set
            {
                // Takes effect on the next tick; points already plotted stay as they were sampled.
                m_HorizontalPosType = (uint)value;
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal maximum coordinate.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the horizontal maximum coordinate.")]
        public double HorizontalMax
        {
            get
            {
                // Reads the pane's live maximum, which ticks may have raised above the value last
                // set.
                return myPane.XAxis.Scale.Max;
            }
            set
            {
                // AxisChange recomputes the pane layout before Refresh redraws. The next tick
                // raises a maximum set below incoming data again.
                myPane.XAxis.Scale.Max = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal minimum coordinate.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the horizontal minimum coordinate.")]
        public double HorizontalMin
        {
            get
            {
                return myPane.XAxis.Scale.Min;
            }
            set
            {
                // As with the maximum, ticks lower this again whenever a sample falls below it.
                myPane.XAxis.Scale.Min = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
        }

        #endregion

        #region Vertical Axis

        /// <summary>
        /// Sets/Gets the vertical data source of the curve.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the vertical data source of the curve.")]
        public Axis VerticalSource
        {
            get { return m_VerticalSource; }
            set
            {
                if (value == null)
                {
                    m_VerticalSource = null;
                    myPane.YAxis.Title.Text = "V axis: ";
                    GraphControlPath.Refresh();
                    return;
                }
                //check this axis is in the group or not
                if (m_Group != null && m_Group.AxisList.FindItemIndex(value) >= 0)
                {
                    // Same rule as the horizontal source: only axes in the bound group's list are
                    // accepted.
                    m_VerticalSource = value;
                    myPane.YAxis.Title.Text = "V axis: " + Convert.ToString(value.PhyID);
                    GraphControlPath.Refresh();
                }
            }
        }

        /// <summary>
        /// Sets/Gets the vertical position type.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the vertical position type.")]
        public PosSource VerticalPosType
        {
            get { return (PosSource)m_VerticalPosType; }
            set
            {
                // Applies from the next sample on.
                m_VerticalPosType = (uint)value;
            }
        }

        /// <summary>
        /// Sets/Gets the vertical maximum coordinate.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the vertical maximum coordinate.")]
        public double VerticalMax
        {
            get
            {
                return myPane.YAxis.Scale.Max;
            }
            set
            {
                // Ticks raise this again once a sample's Y goes past it.
                myPane.YAxis.Scale.Max = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
        }

        /// <summary>
        /// Sets/Gets the vertical minimum coordinate.
        /// </summary>
        [Category("Appearance"), Description("Sets/Gets the vertical minimum coordinate.")]
        public double VerticalMin
        {
            get
            {
                return myPane.YAxis.Scale.Min;
            }
            set
            {
                // Ticks lower this again once a sample's Y falls below it.
                myPane.YAxis.Scale.Min = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Whether show grid or not in this GroupPathView.
        /// </summary>
        [Category("Appearance"), Description("Whether show grid or not in this GroupPathView.")]
        public bool IsGridVisible
        {
            set
            {
                // Both grids are switched together; the getter reports only the X grid.
                myPane.XAxis.MajorGrid.IsVisible = value;
                myPane.YAxis.MajorGrid.IsVisible = value;
            }
            get
            {
                return myPane.XAxis.MajorGrid.IsVisible;
            }
        }

        #endregion

        #region Behavior

        /// <summary>
        /// Whether enable horizontal zoom or not in this GroupPathView.
        /// </summary>
        [Category("Behavior"), Description("Whether enable horizontal zoom or not in this GroupPathView.")]
        public bool IsEnableHZoom
        {
            get
            {
                // Passes straight through to the ZedGraph control's zoom setting.
                return GraphControlPath.IsEnableHZoom;
            }
            set
            {
                GraphControlPath.IsEnableHZoom = value;
            }
        }

        /// <summary>
        /// Whether enable vertical zoom or not in this GroupPathView.
        /// </summary>
        [Category("Behavior"), Description("Whether enable vertical zoom or not in this GroupPathView.")]
        public bool IsEnableVZoom
        {
            get
            {
                return GraphControlPath.IsEnableVZoom;
            }
            set
            {
                GraphControlPath.IsEnableVZoom = value;
            }
        }

        #endregion

        #endregion

        #region Method

        /// <summary>
        /// Starts sampling; each tick also needs a group with a non-zero Handle, or it adds
        /// nothing.
        /// </summary>
        public void Start()
        {
            timer1.Enabled = true;
        }

        public void Stop()
        {
            // Stops sampling and keeps the points already plotted.
            timer1.Enabled = false;
        }

        public void Save()
        {
            // Passes the save to ZedGraph's own bitmap save.
            GraphControlPath.SaveAsBitmap();
        }

        /// <summary>
        /// Clear the datas in this GroupPathView.
        /// </summary>
        public void Clear()
        {
            // Removes the points only; the axis ranges and grid steps keep whatever ticks have
            // grown them to.
            if (myCurve != null)
            {
                myCurve.Clear();
            }
            GraphControlPath.Refresh();
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Display the path curve.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Both coordinates start at 0, so a missing source plots 0; with only a horizontal
            // source, the curve runs along y = 0.
            double x = 0;
            double y = 0;
            PointPair pt = new PointPair();

            if (Group == null)
            {
                return;
            }

            if (Group.Handle == (IntPtr)0)
            {
                return;
            }
            if (myCurve != null)
            {
                if (m_HorizontalSource != null)
                {
                    if (m_HorizontalPosType == 0)
                    {
                        // The read result is not checked; x holds whatever the call leaves in it.
                        m_HorizontalSource.GetCmdPosition(ref x);
                    }
                    else
                    {
                        m_HorizontalSource.GetActualPosition(ref x);
                    }
                }

                if (m_VerticalSource != null)
                {
                    if (m_VerticalPosType == 0)
                    {
                        m_VerticalSource.GetCmdPosition(ref y);
                    }
                    else
                    {
                        m_VerticalSource.GetActualPosition(ref y);
                    }
                }

                pt.X = x;
                pt.Y = y;

                // Each range grows to one unit past a sample outside it and never shrinks. For
                // example, with Max 8000, a sample at X = 8500 sets Max to 8501.
                if (pt.X > (double)myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = pt.X + 1;
                }
                if (pt.X < (double)myPane.XAxis.Scale.Min)
                {
                    myPane.XAxis.Scale.Min = pt.X - 1;
                }
                if (pt.Y > (double)myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = pt.Y + 1;
                }
                if (pt.Y < (double)myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = pt.Y - 1;
                }

                myCurve.AddPoint(pt);

                // When more than 10 major steps fit the range, the step doubles, and the minor
                // step stays half of it. For example, on -2000..8501 with step 1000, 10501 / 1000
                // = 10.501, so the step becomes 2000 and the minor step 1000. It doubles at most
                // once per tick.
                if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / myPane.XAxis.Scale.MajorStep > 10.0)
                {
                    myPane.XAxis.Scale.MajorStep *= 2;
                    myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
                }
                if ((myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / myPane.YAxis.Scale.MajorStep > 10.0)
                {
                    myPane.YAxis.Scale.MajorStep *= 2;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                }

                // Redraws on every tick that reaches this point, which is every 20 ms while
                // running.
                GraphControlPath.Refresh();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the GroupPathView class.
        /// </summary>
        public GroupPathView()
        {
            // Has to run first, because GraphControlPath and timer1 are created there.
            InitializeComponent();
            Pathlist = new PointPairList();
            myPane = GraphControlPath.GraphPane;
            GraphControlPath.AutoSize = true;

            // add some grid lines
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.Color = Color.Black;
            myPane.YAxis.MajorGrid.Color = Color.Black;

            // Set the titles and axis labels
            myPane.Title.Text = "Path Tracing";
            myPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            myPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Brown;

            // Set the axis scales
            myPane.XAxis.Scale.Min = -2000.0;
            myPane.XAxis.Scale.Max = 8000.0;
            myPane.YAxis.Scale.Min = -2000.0;
            myPane.YAxis.Scale.Max = 2000.0;
            // Splits each range into 10 major steps: X gives (8000 - (-2000)) / 10 = 1000 with
            // minor 500, and Y gives 4000 / 10 = 400 with minor 200.
            myPane.XAxis.Scale.MajorStep = (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / 10.0;
            myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10.0;
            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;

            // Generate a blue curve
            myCurve = myPane.AddCurve("My" +" Path Curve",
                Pathlist, Color.Blue, SymbolType.Default);

            myCurve.Symbol.Fill = new ZedGraph.Fill(Color.White);

            // Fill the axis background with a color gradient
            myPane.Chart.Fill = new ZedGraph.Fill(Color.White,
                Color.LightGoldenrodYellow, 45.0f);

            // Fill the pane background with a color gradient
            myPane.Fill = new ZedGraph.Fill(Color.White,
                Color.FromArgb(220, 220, 255), 45.0f);

            // Trigger a redraw
            GraphControlPath.AxisChange();

            //init the timer before display the data.
            timer1.Enabled = false;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the 20 ms timer interval and attaches the tick handler. The graph fills the whole
        /// control, with its scroll limits set to zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GraphControlPath = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GraphControlPath
            // 
            this.GraphControlPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphControlPath.Location = new System.Drawing.Point(0, 0);
            this.GraphControlPath.Name = "GraphControlPath";
            this.GraphControlPath.ScrollGrace = 0;
            this.GraphControlPath.ScrollMaxX = 0;
            this.GraphControlPath.ScrollMaxY = 0;
            this.GraphControlPath.ScrollMaxY2 = 0;
            this.GraphControlPath.ScrollMinX = 0;
            this.GraphControlPath.ScrollMinY = 0;
            this.GraphControlPath.ScrollMinY2 = 0;
            this.GraphControlPath.Size = new System.Drawing.Size(345, 303);
            this.GraphControlPath.TabIndex = 31;
            // 
            // GroupPathView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphControlPath);
            this.Name = "GroupPathView";
            this.Size = new System.Drawing.Size(345, 303);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
