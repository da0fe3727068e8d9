/*
 * Abstract WinForms user control that hosts a ZedGraph chart for drawing G-code paths. The
 * constructor builds the chart through InitializeComponent, caches its GraphPane in myPane, and
 * styles the grid, titles and fills. The appearance properties then read and write that pane's
 * axes directly. Subclasses override LoadPathFile and Clear, fill a GmcPathList and pass it to
 * CreateImage to draw with an alpha. They can also create gmcSystem through GMCSystemOpen.
 */
using Advantech.Motion;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
namespace Advantech.MotionComponent
{
    public abstract class GraphViewControl : System.Windows.Forms.UserControl
    {
        private double m_HorizontalMin;
        private double m_HorizontalMax = 100000;
        private double m_VerticalMin;
        private double m_VerticalMax = 100000;
        private int m_ImageAlpha = 200;
        private string m_CurrentPath = "";
        /// <summary>
        /// Pathlist and GMPath are created in the constructor. gmcSystem stays null until a
        /// subclass calls GMCSystemOpen, and myPane is the hosted chart's pane.
        /// </summary>
        protected ZedGraph.PointPairList Pathlist;
        protected GmcSystem gmcSystem;
        protected GmcPathList GMPath;
        protected ZedGraph.GraphPane myPane;
        protected uint m_CurrentRow;
        protected Color m_PathColor;


        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("Whether show grid or not in this GCodeGraphView.")]
        public bool IsGridVisible
        {
            // The getter reads only the X axis grid; the setter changes both axes so the two stay
            // matched.
            get { return this.myPane.XAxis.MajorGrid.IsVisible; }
            set
            {
                this.myPane.XAxis.MajorGrid.IsVisible = value;
                this.myPane.YAxis.MajorGrid.IsVisible = value;
            }
        }
        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DescriptionAttribute("Whether enable horizontal zoom or not in this GCodeGraphView.")]
        public bool IsEnableHZoom { get { return this.GraphControlPath.IsEnableHZoom; } set { this.GraphControlPath.IsEnableHZoom = value; } }

        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DescriptionAttribute("Whether enable vertical zoom or not in this GCodeGraphView.")]
        public bool IsEnableVZoom { get { return this.GraphControlPath.IsEnableVZoom; } set { this.GraphControlPath.IsEnableVZoom = value; } }

        /// <summary>
        /// Unlike the other three axis-bound setters, this one only writes Scale.Min without
        /// calling AxisChange or Refresh. The chart shows the new minimum at its next repaint.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("The minimal horizontal coordinate.")]
        [System.ComponentModel.DefaultValue(typeof(Double), "0")]
        /// <summary>
        /// The minimal horizonral coordinate.
        /// </summary>
        public double HorizontalMin { get { return this.myPane.XAxis.Scale.Min; } set { this.myPane.XAxis.Scale.Min = value; } }

        /// <summary>
        /// After the new maximum is written, AxisChange recomputes the axis layout and Refresh
        /// repaints. VerticalMin and VerticalMax do the same.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("The maximal horizontal coordinate.")]
        [System.ComponentModel.DefaultValue(typeof(Double), "100000")]
        /// <summary>
        /// The maximal horizonral coordinate.
        /// </summary>
        public double HorizontalMax { get { return this.myPane.XAxis.Scale.Max; } set { this.myPane.XAxis.Scale.Max = value; this.GraphControlPath.AxisChange(); this.GraphControlPath.Refresh(); } }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("The minimal vertical coordinate.")]
        [System.ComponentModel.DefaultValue(typeof(Double), "0")]
        /// <summary>
        /// The minimal vertical coordinate.
        /// </summary>
        public double VerticalMin { get { return this.myPane.YAxis.Scale.Min; } set { this.myPane.YAxis.Scale.Min = value; this.GraphControlPath.AxisChange(); this.GraphControlPath.Refresh(); } }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("The vertical maximum coordinate.")]
        [System.ComponentModel.DefaultValue(typeof(Double), "100000")]
        /// <summary>
        /// The maximal vertical coordinate.
        /// </summary>
        public double VerticalMax { get { return this.myPane.YAxis.Scale.Max; } set { this.myPane.YAxis.Scale.Max = value; this.GraphControlPath.AxisChange(); this.GraphControlPath.Refresh(); } }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("The alpha of image.")]
        [System.ComponentModel.DefaultValue(typeof(Double), "80")]
        /// <summary>
        /// The alpha of image.
        /// </summary>
        public int ImageAlpha
        {
            get { return this.m_ImageAlpha; }
            set
            {
                // Values outside 0 to 255 are ignored silently: setting 300 keeps the previous
                // alpha, which starts at 200.
                if ((value > 255) || (value < 0))
                {
                    return;
                }
                this.m_ImageAlpha = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string CurrentPath
        {
            get { return m_CurrentPath; }
            set { m_CurrentPath = value; }
        }

        public GraphViewControl()
        {
            // This must run first, because it creates GraphControlPath, and myPane below is taken
            // from that control's pane.
            InitializeComponent();

            Pathlist = new ZedGraph.PointPairList();
            GMPath = new GmcPathList();

            myPane = this.GraphControlPath.GraphPane;
            this.GraphControlPath.AutoSize = true;
            //设置轴grid
            this.myPane.XAxis.MajorGrid.IsVisible = true;
            this.myPane.YAxis.MajorGrid.IsVisible = true;
            this.myPane.XAxis.MajorGrid.Color = Color.Black;
            this.myPane.YAxis.MajorGrid.Color = Color.Black;

            // 设置标题的颜色
            myPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;

            // 设置x轴标题的颜色
            myPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            // 添加标题文字
            myPane.XAxis.Title.Text = "X Axis";
            // 设置y轴标题的颜色
            myPane.YAxis.Title.FontSpec.FontColor = Color.Brown;
            // 添加标题文字
            myPane.YAxis.Title.Text = "Y Axis";

            // 填充绘图区为方向角填充
            myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            // 填充控件实例的背景
            myPane.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            this.GraphControlPath.Refresh();
        }

        public virtual bool LoadPathFile(string strFilePath)
        {
            return true;

        }
        public virtual void Clear()
        {
        }

        /// <summary>
        /// The GMPath parameter hides the field of the same name, so the caller chooses which list
        /// to draw. A hidden control returns false without drawing or refreshing. A null list still
        /// refreshes and returns false; otherwise the result is Draw's return value.
        /// </summary>
        protected bool CreateImage(GmcPathList GMPath, int Alpha)
        {
            bool ret = false;
            if (this.Visible == false) return ret;
            if (GMPath != null)
                ret = GMPath.Draw(this.GraphControlPath, Alpha);
            this.GraphControlPath.Refresh();
            return ret;
        }
        protected void GMCSystemOpen(UInt32 AxisCount)
        {
            // Each call replaces any earlier gmcSystem with a new instance for AxisCount axes.
            gmcSystem = new GmcSystem(AxisCount);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected ZedGraph.ZedGraphControl GraphControlPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The chart is docked to fill this control, so resizing the control resizes the graph.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.GraphControlPath = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            this.GraphControlPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphControlPath.Location = new System.Drawing.Point(0, 0);
            this.GraphControlPath.Name = "GraphControlPath";
            this.GraphControlPath.ScrollGrace = 0D;
            this.GraphControlPath.ScrollMaxX = 0D;
            this.GraphControlPath.ScrollMaxY = 0D;
            this.GraphControlPath.ScrollMaxY2 = 0D;
            this.GraphControlPath.ScrollMinX = 0D;
            this.GraphControlPath.ScrollMinY = 0D;
            this.GraphControlPath.ScrollMinY2 = 0D;
            this.GraphControlPath.Size = new System.Drawing.Size(343, 303);
            this.GraphControlPath.TabIndex = 33;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphControlPath);
            this.Name = "GraphViewControl";
            this.Size = new System.Drawing.Size(343, 303);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
