/*
 * Edits a cam profile held as grid rows of primary X, following Y, point range and slope, with a
 * start row at X 0 and an end row at the module range. Rows come from graph clicks, textboxes,
 * cell edits, hot keys or CSV and binary files, and each change is checked against neighbour
 * spacing before btn_TestCam_Click rebuilds the curve. That rebuild expands every row into three
 * control points, turns each run of four into a cubic segment, samples it across the module range
 * and plots position and a difference-based velocity. Point count, module range, axis scales and
 * the committed arrays live in GlobalVar, which OK writes and Cancel partly restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Advantech.Motion;
using AdvRefFunc;
using System.IO;

namespace Common_Motion_Utility
{
	#region Structure of CAM & CalTable
	public partial class FormCAMEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Coefficients of one cubic segment as filled by Cal_2_AbcTable and read by
		/// btn_TestCam_Click; the X fields describe a monic cubic in the segment parameter U, the Y
		/// fields a cubic giving the following position from U.
		/// </summary>
		public struct CAM_DATA
		{
			/// <summary>
			/// Xa, Xb and Xc are the U squared, U and constant terms of the X cubic after dividing
			/// by its U cubed term, Xf rescales the target X into that monic form, and Xs is the X
			/// reached at U = 1, where the next segment takes over.
			/// </summary>
			public double Xa, Xb, Xc, Xs, Xf;
			/// <summary>
			/// Ya holds the U cubed term and Yd the constant, matching the a, b, c, d order that
			/// CAM_FORMULA expects.
			/// </summary>
			public double Ya, Yb, Yc, Yd;
			/// <summary>
			/// Parameter last solved for this segment by the sampling loop; only written, never
			/// read back in this class.
			/// </summary>
			public double U;
		};
		/// <summary>
		/// A bare X/Y pair used both for the table of cam points and for the expanded control-point
		/// table.
		/// </summary>
		public struct CamPoint
		{
			public double X, Y;
		};
        #endregion
        #region  Variables defined here

        /// <summary>
        /// Adds the Win32 CS_NOCLOSE class style, which disables Close on the window menu and the
        /// caption close button, so the form is normally left through OK or Cancel and their
        /// GlobalVar handling.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                int CS_NOCLOSE = 0x200;  //*** Add no-close flags

                // The base parameters are taken first so that every other style WinForms sets is
                // kept and only this class-style bit is added.
                CreateParams MyCp = base.CreateParams;
                MyCp.ClassStyle = MyCp.ClassStyle | CS_NOCLOSE;
                return MyCp;
            }
        }
        #region variables for GraphPane and PointList
        /// <summary>
        /// Pane of the position graph, bound in InitGraphPos; its axis scales are read and widened
        /// by nearly every editing path.
        /// </summary>
        private ZedGraph.GraphPane myPane;
        /// <summary>
        /// Pane of the velocity graph, bound in InitGraphVel; only its axis scales and curve are
        /// touched afterwards.
        /// </summary>
        private ZedGraph.GraphPane VelPane;
        /// <summary>
        /// One entry per grid row, rebuilt from the grid by InitCAM before each curve calculation.
        /// </summary>
        private CamPoint[] CamTb;
        /// <summary>
        /// Three control points per cam point, sized CamPointNum * 3 in InitCAM and filled by
        /// Cam_4_CalTable.
        /// </summary>
        private CamPoint[] CalTb;
        /// <summary>
        /// Grid row that a mouse-down hit in select mode, or the row just inserted by AddPoint; -1
        /// means no hit.
        /// </summary>
        private int SelectedRowIndex = -1;	//get seleted index from mouse left button click
        /// <summary>
        /// Set on a mouse-down hit and cleared on mouse-up; MouseMove drags the point only while it
        /// is true and the left button is held.
        /// </summary>
        private bool IsSelected = false;	//mouse left button clicked flag

        //The position range of Graph
        private int PosXMax;
        /// <summary>
        /// Pixel bounds of the plotting area inside the position graph control, fixed in
        /// Form1_Load; clicks outside them are ignored and their spans turn pixel distances into
        /// scale units.
        /// </summary>
        private int PosXMin;
        private int PosYMax;
        private int PosYMin;
        private int PosXRange;
        private int PosYRange;

        //The save for range and slope of CamPoints
        private double[] PointRange;
        /// <summary>
        /// Per-row slope copied from grid column 4 by InitCAM.
        /// </summary>
        private double[] Slope;
        private const double defaultXf = 1e-5;

        #endregion

        #endregion

        /// <summary>
        /// Only builds the controls; the graph panes and the grid are set up later in Form1_Load.
        /// </summary>
        public FormCAMEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Graph panes must be initialised before the scales are copied into GlobalVar and before
        /// any curve is drawn, because myPane, myCurve and VelCurve are created there.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            InitGraphPos();
            InitGraphVel();

            // Hard-coded plot-area bounds in client pixels, giving PosXRange = 612 and PosYRange =
            // 156.
            PosXMax = 662;
            PosXMin = 50;
            PosYMax = 193;
            PosYMin = 37;
            PosXRange = PosXMax - PosXMin;
            PosYRange = PosYMax - PosYMin;
            // The X maximum read here is the ModuleRange that InitGraphPos put on the axis, so the
            // GlobalVar X scale follows the module range.
            GlobalVar.ScaleXMax = myPane.XAxis.Scale.Max;
            GlobalVar.ScaleXMin = myPane.XAxis.Scale.Min;
            GlobalVar.ScaleYMax = myPane.YAxis.Scale.Max;
            GlobalVar.ScaleYMin = myPane.YAxis.Scale.Min;
            GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;

            //show Camdata on Form
            if (GlobalVar.CamPointNum == 2)
            {
                InitdgvCAM();
            }
            else if (GlobalVar.CamPointNum > 2)
            {
                // The count is taken from PreCamPointNum, the count recorded when OK filled the
                // arrays, so the loop bound matches the array lengths.
                GlobalVar.CamPointNum = GlobalVar.PreCamPointNum;

                for (int i = 0; i < GlobalVar.CamPointNum; i++)
                {
                    dgv_CAM.Rows.Add();
                    // Column 0 is a 1-based serial number; columns 1 to 4 are X, Y, point range
                    // and slope.
                    dgv_CAM.Rows[i].Cells[0].Value = Convert.ToDouble(i + 1);
                    dgv_CAM.Rows[i].Cells[1].Value = GlobalVar.MasterArray[i];
                    dgv_CAM.Rows[i].Cells[2].Value = GlobalVar.SlaveArray[i];
                    dgv_CAM.Rows[i].Cells[3].Value = GlobalVar.PointRangeArray[i];
                    dgv_CAM.Rows[i].Cells[4].Value = GlobalVar.SlopeArray[i];
                }

                // Fits the grid to its rows, header plus one row height each plus 3 pixels, but
                // caps it at 210 so the grid stays inside the form layout.
                dgv_CAM.Height = dgv_CAM.ColumnHeadersHeight + dgv_CAM.Rows.Count * dgv_CAM.Rows[0].Height + 3;
                //To avoid the problem of dragging the form, so restricts the size of the dgv_CAM
                if (dgv_CAM.Height > 210)
                {
                    dgv_CAM.Height = 210;
                }

                // Draws the curve from the restored rows and switches to select mode so that
                // clicks pick existing points instead of adding new ones.
                btn_TestCam_Click(null, null);
                rdo_SelectPoint.Checked = true;
            }

            // Puts the current module range into the textbox that InitdgvCAM, cell edits and the
            // end-row clamp read from.
            txb_ModuleRange.Text = Convert.ToString(GlobalVar.ModuleRange);

        }

        #region Initialize for Form
        //Initialize Point DataGridView: X=0,Y=0,Range"PositionRange/2",Slope=1 for default
        private void InitdgvCAM()
        {
            // Builds the start row at X 0, Y 0 and the end row at X = module range, Y 0, both with
            // the range and slope from the textboxes; Double.Parse throws if either textbox is
            // empty or not a number.
            dgv_CAM.Rows.Add();
            dgv_CAM.Rows[0].Cells[0].Value = 1;
            dgv_CAM.Rows[0].Cells[1].Value = 0;
            dgv_CAM.Rows[0].Cells[2].Value = 0;
            dgv_CAM.Rows[0].Cells[3].Value = Double.Parse(txb_PointRange.Text);
            dgv_CAM.Rows[0].Cells[4].Value = Double.Parse(txb_Slope.Text);

            dgv_CAM.Rows.Add();
            dgv_CAM.Rows[1].Cells[0].Value = 2;
            dgv_CAM.Rows[1].Cells[1].Value = Double.Parse(txb_ModuleRange.Text);
            dgv_CAM.Rows[1].Cells[2].Value = 0;
            dgv_CAM.Rows[1].Cells[3].Value = Double.Parse(txb_PointRange.Text);
            dgv_CAM.Rows[1].Cells[4].Value = Double.Parse(txb_Slope.Text);

            // Same sizing as in Form1_Load, with a cap of 195 pixels.
            dgv_CAM.Height = dgv_CAM.ColumnHeadersHeight + dgv_CAM.Rows.Count * dgv_CAM.Rows[0].Height + 3;
            if (dgv_CAM.Height > 195)
            {
                dgv_CAM.Height = 195;
            }
        }

        //Initialize GraphPane of Position Curve
        private void InitGraphPos()
        {

            // Fresh list that becomes the data of myCurve; points are appended to the curve by
            // btn_TestCam_Click.
            Pathlist = new PointPairList();

            myPane = advGraphControl_Pos.GraphPane;

            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;		//MinorGrid is invisible

            myPane.XAxis.MajorGrid.Color = Color.Black;
            myPane.YAxis.MajorGrid.Color = Color.Black;

            myPane.Title.Text = "Path Tracing";
            myPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            myPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Brown;

            // X runs from the saved minimum to the module range; Y uses the saved scale only when
            // more than two points were committed, and -2000 to 8000 otherwise.
            myPane.XAxis.Scale.Min = GlobalVar.ScaleXMin;
            myPane.XAxis.Scale.Max = GlobalVar.ModuleRange;
            if (GlobalVar.CamPointNum > 2)
            {
                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
            }
            else
            {
                myPane.YAxis.Scale.Min = -2000;
                myPane.YAxis.Scale.Max = 8000;
            }

            // Ten major divisions and two minor ones per major; with X from 0 to 10000 the major
            // step is 1000 and the minor step 500.
            myPane.XAxis.Scale.MajorStep = (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / 10;
            myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;

            //mycurve is a pointer of lineItem
            myCurve = myPane.AddCurve("My Path Curve", Pathlist, Color.Blue, SymbolType.Default);
            // Blue line, 2 pixels wide, with white-filled symbols at each sampled point.
            myCurve.Color = Color.Blue;

            myCurve.Line.Width = 2;

            // These titles replace the text set earlier in the method, so they are what the graph
            // shows.
            myPane.Title.Text = "E-CAM Curve";
            myPane.XAxis.Title.Text = "Primary(Pulse)";
            myPane.YAxis.Title.Text = "Following(Pulse)";//Slave/Master
            myCurve.Symbol.Fill = new Fill(Color.White);
            // Gradient fills at 45 degrees for the chart area and the pane border.
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);

            myPane.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            // Recalculates the axis layout after the scale changes, which Transform and
            // ReverseTransform rely on to map between pixels and pulses.
            advGraphControl_Pos.AxisChange();
        }

        //Initialize GraphPane of Velocity Curve
        private void InitGraphVel()
        {

            // Fresh list that becomes the data of VelCurve.
            VelPathlist = new PointPairList();

            VelPane = advGraphControl_Vel.GraphPane;

            VelPane.XAxis.MajorGrid.IsVisible = true;
            VelPane.YAxis.MajorGrid.IsVisible = true;		// MinorGrid is invisible

            VelPane.XAxis.MajorGrid.Color = Color.Black;
            VelPane.YAxis.MajorGrid.Color = Color.Black;

            VelPane.Title.Text = "Velocity Tracing";
            VelPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            VelPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            VelPane.YAxis.Title.FontSpec.FontColor = Color.Brown;

            // Velocity X axis spans 0 to the module range like the position axis, while Y starts
            // at a fixed -2000 to 8000 and is widened only by btn_TestCam_Click.
            VelPane.XAxis.Scale.Min = 0;
            VelPane.XAxis.Scale.Max = GlobalVar.ModuleRange;
            VelPane.YAxis.Scale.Min = -2000;
            VelPane.YAxis.Scale.Max = 8000;
            // Ten major divisions, each split into two minor ones.
            VelPane.XAxis.Scale.MajorStep = (VelPane.XAxis.Scale.Max - VelPane.XAxis.Scale.Min) / 10;
            VelPane.XAxis.Scale.MinorStep = VelPane.XAxis.Scale.MajorStep / 2;
            VelPane.YAxis.Scale.MajorStep = (VelPane.YAxis.Scale.Max - VelPane.YAxis.Scale.Min) / 10;
            VelPane.YAxis.Scale.MinorStep = VelPane.YAxis.Scale.MajorStep / 2;

            //mycurve is a pointer of lineItem
            VelCurve = VelPane.AddCurve("My Velocity Curve", VelPathlist, Color.Blue, SymbolType.Default);
            // Styled the same way as the position curve.
            VelCurve.Color = Color.Blue;

            VelCurve.Line.Width = 2;

            VelPane.Title.Text = "Velocity Curve";
            VelPane.XAxis.Title.Text = "Primary(Pulse)";
            // The plotted value is the absolute change in following position between consecutive
            // samples, multiplied by 100.
            VelPane.YAxis.Title.Text = "Following=Abs(dY)*100(Pulse)";
            VelCurve.Symbol.Fill = new Fill(Color.White);
            VelPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);

            VelPane.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            // Applies the new scale layout to the velocity graph.
            advGraphControl_Vel.AxisChange();
        }

        #endregion

        //graph clear:regen it
        private void btn_Clear_Click(object sender, System.EventArgs e)
        {
            // Empties both curves but leaves axis scales and grid rows as they are; the null
            // checks cover calls before the panes exist.
            if (myCurve != null)
            {
                myCurve.Clear();
            }
            if (VelCurve != null)
            {
                VelCurve.Clear();
            }
            // Refresh repaints both graphs at once, so the emptied curves show immediately.
            advGraphControl_Pos.Refresh();
            advGraphControl_Vel.Refresh();
        }

        #region Functions for Mouse and Cam Point
        //Mouse button down: add or select a Cam Point
        private bool advGraphControl1_MouseDownEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {

            // Mouse position in client pixels of the position graph.
            int x = e.Location.X;
            int y = e.Location.Y;

            // Clicks outside the plot rectangle do nothing; returning false leaves ZedGraph free
            // to run its own mouse handling.
            if ((x < PosXMin) || (x > PosXMax))
            {
                return false;
            }

            if ((y < PosYMin) || (y > PosYMax))
            {
                return false;
            }

            // Ranges are recomputed because other handlers may have widened ScaleYMin or ScaleYMax
            // since they were last derived.
            GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;

            // ReverseTransform converts the pixel position to pulse values on the current axis
            // scales.
            double xDbl = (double)myPane.XAxis.Scale.ReverseTransform(x);
            double yDbl = (double)myPane.YAxis.Scale.ReverseTransform(y);

            // The textboxes carry the coordinates because AddPoint reads its inputs from them, not
            // from the mouse event.
            txb_X.Text = Convert.ToString(xDbl);
            txb_Y.Text = Convert.ToString(yDbl);

            // Add mode inserts a point at the click; select mode looks for an existing point near
            // the click.
            if (rdo_AddPoint.Checked == true)
            {
                AddPoint();
            }
            else
            {
                double uint_ScaleX;
                double uint_ScaleY;
                int m;

                // Scale units per pixel; with an X range of 10000 over 612 pixels one pixel is
                // about 16.3 pulses, so the 5-pixel hit radius is about 82 pulses.
                uint_ScaleX = GlobalVar.ScaleXRange / PosXRange;
                uint_ScaleY = GlobalVar.ScaleYRange / PosYRange;

                m = 0;
                // Previous selection is cleared before the search, so a click that misses every
                // point leaves nothing selected.
                SelectedRowIndex = -1;
                RemoveSelectedFlag();

                // Rows 0 and Count - 1 are skipped, so the start and end points cannot be picked;
                // the first row inside the hit box wins.
                for (m = 1; m < dgv_CAM.Rows.Count - 1; m++)
                {
                    //Radius=5
                    if ((xDbl >= (double.Parse(dgv_CAM.Rows[m].Cells[1].Value.ToString()) - 5 * uint_ScaleX)) &&
                        (xDbl <= (double.Parse(dgv_CAM.Rows[m].Cells[1].Value.ToString()) + 5 * uint_ScaleX)) &&
                        (yDbl >= (double.Parse(dgv_CAM.Rows[m].Cells[2].Value.ToString()) - 5 * uint_ScaleY)) &&
                        (yDbl <= (double.Parse(dgv_CAM.Rows[m].Cells[2].Value.ToString()) + 5 * uint_ScaleY)))
                    {
                        SelectedRowIndex = m;
                        dgv_CAM.Rows[m].Selected = true;
                        break;
                    }
                }

                //select the point
                if ((SelectedRowIndex >= 0) && (SelectedRowIndex <= dgv_CAM.Rows.Count))
                {
                    IsSelected = true;
                }
            }

            return false;
        }

        //Remove cam point's select flag
        private void RemoveSelectedFlag()
        {
            // Clears the grid selection on every row; the selection is what DrawCamPoints uses to
            // pick the highlight colour.
            for (int i = 0; i < dgv_CAM.Rows.Count; i++)
            {
                dgv_CAM.Rows[i].Selected = false;
            }
            return;
        }

        /// <summary>
        /// Inserts a row from the textbox values in X order, between the two neighbours whose X
        /// values surround it, after checking that the new point's range fits between them. X is
        /// clamped into the allowed window, the Y axis is widened to show the point and its slope
        /// ends, the grid row is written and the curve is redrawn.
        /// </summary>
        private void AddPoint()
        {
            // Only empty textboxes are rejected here; the text is parsed later with double.Parse.
            if ((txb_X.Text == "") || (txb_Y.Text == "") || (txb_PointRange.Text == "") || (txb_Slope.Text == ""))
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The test runs before the count is incremented, so it refuses once the count has
            // passed 128.
            if (GlobalVar.CamPointNum > 128)
            {
                MessageBox.Show(this, "The Max Cam Points are 128.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            double smallX;
            double bigX;
            double Upbound;
            double Lowerbound;
            int m = 0;

            // With interior points present, the selection is cleared so that only the new row ends
            // up highlighted.
            if (GlobalVar.CamPointNum > 2)
            {
                //Add a point before Remove selection
                RemoveSelectedFlag();
            }

            // Inserts after the start point, before the first row whose X is ≥ the new X or else
            // before the end point, so rows stay in ascending X.
            for (m = 1; m < dgv_CAM.Rows.Count; m++)
            {
                //Sort
                if ((double.Parse(txb_X.Text) <= double.Parse(dgv_CAM.Rows[m].Cells[1].Value.ToString())) || (m == dgv_CAM.Rows.Count - 1))
                {
                    double smaller_PositionRange_X = 0;
                    double smaller_PointRange_X = 0;
                    double bigger_PointRange_X = 0;

                    if (m != 0)
                    {
                        // Gap check: the span between the two neighbours must exceed the previous
                        // range plus the next range plus the new range; neighbours at 0 and 10000
                        // with ranges 100, and a new range of 100, leave 9700, so the insert goes
                        // ahead.
                        smaller_PositionRange_X = double.Parse(dgv_CAM.Rows[m - 1].Cells[1].Value.ToString());
                        smaller_PointRange_X = double.Parse(dgv_CAM.Rows[m - 1].Cells[3].Value.ToString());

                        double bigger_PositionRange_X = double.Parse(dgv_CAM.Rows[m].Cells[1].Value.ToString());
                        bigger_PointRange_X = double.Parse(dgv_CAM.Rows[m].Cells[3].Value.ToString());
                        //The Cam points' Range should be greater than or equal to Point's range
                        if ((bigger_PositionRange_X - smaller_PositionRange_X - smaller_PointRange_X - bigger_PointRange_X - double.Parse(txb_PointRange.Text)) <= 0)
                        {
                            MessageBox.Show(this, "The Range between CAM Points must be greater than or equal to PointRange*2.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    // Inserts one blank row at m; its cells are filled further down, after the
                    // window and axis checks.
                    dgv_CAM.Rows.Insert(m, 1);
                    SelectedRowIndex = m;
                    break;
                }
            }

            // Refits the grid height for the extra row, capped at 195 pixels.
            dgv_CAM.Height = dgv_CAM.ColumnHeadersHeight + dgv_CAM.Rows.Count * dgv_CAM.Rows[0].Height + 3;
            if (dgv_CAM.Height > 195)
            {
                dgv_CAM.Height = 195;
            }

            // After the insert, the neighbours sit at m - 1 and m + 1; the allowed X window for
            // the new point is previous X + previous range + new range up to next X - next range -
            // new range; for neighbours at 0 and 10000 with ranges 100 and a new range of 100 this
            // is 200 to 9800.
            smallX = double.Parse(dgv_CAM.Rows[m - 1].Cells[1].Value.ToString()) + double.Parse(dgv_CAM.Rows[m - 1].Cells[3].Value.ToString()) + double.Parse(txb_PointRange.Text);
            bigX = double.Parse(dgv_CAM.Rows[m + 1].Cells[1].Value.ToString()) - double.Parse(dgv_CAM.Rows[m + 1].Cells[3].Value.ToString()) - double.Parse(txb_PointRange.Text);

            //The Cam points' Range should be greater than or equal to Point's range
            if (smallX > bigX)
            {
                dgv_CAM.Rows.RemoveAt(m);
                MessageBox.Show(this, "The Range between CAM Points must be greater than or equal to PointRange*2.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //The Cam points' X-value must be between the smaller X-value and bigger X-value
            if (double.Parse(txb_X.Text) <= smallX)
            {
                txb_X.Text = Convert.ToString(smallX + 1);
            }
            else if (double.Parse(txb_X.Text) >= bigX)
            {
                txb_X.Text = Convert.ToString(bigX - 1);
            }

            #region Change Scale of Non-Slope && >0 && <0
            // With a positive slope the point's control points lie at Y ± slope × range; for Y
            // 1000, slope 2 and range 100 the axis must reach at least 1200 and down to 800.
            if (double.Parse(txb_Slope.Text) > 0)
            {
                Upbound = double.Parse(txb_Y.Text) + (double.Parse(txb_Slope.Text) * double.Parse(txb_PointRange.Text));
                if (Upbound > GlobalVar.ScaleYMax)
                {
                    GlobalVar.ScaleYMax = Upbound;
                    myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                    myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                }
                Lowerbound = double.Parse(txb_Y.Text) - (double.Parse(txb_Slope.Text) * double.Parse(txb_PointRange.Text));
                if (Lowerbound < GlobalVar.ScaleYMin)
                {
                    GlobalVar.ScaleYMin = Lowerbound;
                    myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                    myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                }
            }
            else if (double.Parse(txb_Slope.Text) < 0)
            {
                Lowerbound = double.Parse(txb_Y.Text) + (double.Parse(txb_Slope.Text) * double.Parse(txb_PointRange.Text));
                if (Lowerbound < GlobalVar.ScaleYMin)
                {
                    GlobalVar.ScaleYMin = Lowerbound;
                    myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                    myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                }
                Upbound = double.Parse(txb_Y.Text) - (double.Parse(txb_Slope.Text) * double.Parse(txb_PointRange.Text));
                if (Upbound > GlobalVar.ScaleYMax)
                {
                    GlobalVar.ScaleYMax = Upbound;
                    myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                    myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                }
            }
            else if (double.Parse(txb_Y.Text) < GlobalVar.ScaleYMin)
            {
                GlobalVar.ScaleYMin = double.Parse(txb_Y.Text) - 10 * (GlobalVar.ScaleYRange / PosYRange);
                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
            }
            else if (double.Parse(txb_Y.Text) > GlobalVar.ScaleYMax)
            {
                GlobalVar.ScaleYMax = double.Parse(txb_Y.Text) + 10 * (GlobalVar.ScaleYRange / PosYRange);
                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
            }
            #endregion

            // The serial is the new point count, so it reflects insertion order rather than the
            // row's position in the grid.
            dgv_CAM.Rows[m].Cells[0].Value = GlobalVar.CamPointNum + 1;
            dgv_CAM.Rows[m].Cells[1].Value = double.Parse(txb_X.Text);
            dgv_CAM.Rows[m].Cells[2].Value = double.Parse(txb_Y.Text);
            dgv_CAM.Rows[m].Cells[3].Value = double.Parse(txb_PointRange.Text);
            dgv_CAM.Rows[m].Cells[4].Value = double.Parse(txb_Slope.Text);

            // Enables sorting the X column by clicking its header.
            dgv_CAM.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;

            // Incremented only after the row is complete, so every return above leaves the count
            // unchanged.
            GlobalVar.CamPointNum++;
            // Highlights the new row, which DrawCamPoints draws in the selected colour.
            dgv_CAM.Rows[SelectedRowIndex].Selected = true;

            btn_TestCam_Click(null, null);
        }
        #endregion

        #region Cubic Root & Cam Calculate
        //Cubic root
        private UInt32 FindCubicRoots(double a1, double a2, double a3, ref double x)
        {
            // Solves the monic cubic x³ + a1·x² + a2·x + a3 = 0 and returns the count of real
            // roots; only one root is written to x, with the trigonometric formula for three real
            // roots and the radical formula for one. For x³ - 8 = 0 (a1 = 0, a2 = 0, a3 = -8): q =
            // 0, qqq = -4, d = -16, so the single-root branch gives r = 8^(1/3) = 2 and x = 2.
            double q;
            double qq;
            double qqq;
            double d;
            double a, r;

            //q=((a1)^2-3.0*a2)/9.0;
            d = a1 * a1;
            // The constants are 1/9, 1/27 and 1/6 written out, giving q = (a1² - 3·a2)/9.
            q = (d - 3.0 * a2) * 0.11111111111;
            //qqq=2.0/27.0*(a1)^3-1.0/6.0*(a1)*a2+1.0/2.0*a3;
            qqq = 0.037037037037 * a1 * d - 0.16666666666 * a1 * a2 + 0.5 * a3;
            qq = q * q * q;
            // q³ minus qqq² decides the case: positive means three distinct real roots.
            d = qq - qqq * qqq;

            if (d > 0.0)
            {
                //Three Roots
                a = Math.Acos(qqq / Math.Sqrt(qq));
                r = Math.Sqrt(q);
                // Of the three roots -2√q·cos((a + 2πk)/3) - a1/3 only k = 2 is returned, since
                // 12.566370614359 is 4π.
                x = -2.0 * r * Math.Cos((a + 12.566370614359) * 0.333333333333) - (a1 * 0.333333333333);
                return 3;
            }
            else
            {
                //Single Root
                r = Math.Pow(Math.Sqrt(-d) + Math.Abs(qqq), 0.33333333333);

                if (qqq > 0.0)
                {
                    r = -r;
                }
                x = r + (q / r) - (a1 * 0.33333333333);

                return 1;
            }
        }

        //Build "callTb" from "camtb"
        private void Cam_4_CalTable(CamPoint[] CamTb, double[] PointRange, double[] Slope, ref CamPoint[] CalTb, int camPointNum)
        {

            // Expands each cam point into three control points at indexes 3i, 3i + 1 and 3i + 2: X
            // - range, X and X + range, with Y lowered and raised by slope × range. For X 3000, Y
            // 1000, range 100 and slope 1.5 the points are (2900, 850), (3000, 1000) and (3100,
            // 1150); CalTb must hold at least 3 × camPointNum entries.
            for (int i = 0; i < camPointNum; i++)
            {
                int Intslope;
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour, so fractional ranges and slope offsets are rounded before they reach
                // the curve.
                Intslope = Convert.ToInt32(Slope[i] * PointRange[i]);
                CalTb[i * 3].X = CamTb[i].X - Convert.ToInt32(PointRange[i]);
                CalTb[i * 3 + 1].X = CamTb[i].X;
                CalTb[i * 3 + 2].X = CamTb[i].X + Convert.ToInt32(PointRange[i]);
                CalTb[i * 3].Y = CamTb[i].Y - Intslope;
                CalTb[i * 3 + 1].Y = CamTb[i].Y;
                CalTb[i * 3 + 2].Y = CamTb[i].Y + Intslope;
            }
        }

        //Build AbcTable from CalTable
        private void Cal_2_AbcTable(CamPoint[] CalTb, ref CAM_DATA[] CamData, int actPointNum)
        {
            // Turns every window of four consecutive control points into one uniform cubic
            // B-spline segment, so actPointNum windows read up to index actPointNum + 2 of CalTb.
            // X(U) = (a·U³ + ...)/6, and dividing by a gives the monic form that FindCubicRoots
            // solves; the Y terms stay divided by 6 so CAM_FORMULA can evaluate them directly.
            double a, Xs, Xa, Xb, Xc, Xf, Ys, Ya1, Yb1, Yc1;

            for (int i = 0; i < actPointNum; i++)
            {
                double x1, x2, x3, x4, y1, y2, y3, y4;

                x1 = CalTb[i].X;
                x2 = CalTb[i + 1].X;
                x3 = CalTb[i + 2].X;
                x4 = CalTb[i + 3].X;
                y1 = CalTb[i].Y;
                y2 = CalTb[i + 1].Y;
                y3 = CalTb[i + 2].Y;
                y4 = CalTb[i + 3].Y;

                // a is six times the U³ term of X(U); evenly spaced X such as 0, 100, 200, 300
                // give a = 0, which is replaced by defaultXf.
                a = -x1 + 3.0 * x2 - 3.0 * x3 + x4;

                if (a == 0.0) a = defaultXf;   //Incase Error

                Xa = (3.0 * x1 - 6.0 * x2 + 3.0 * x3) / a;
                Xb = (-3.0 * x1 + 3.0 * x3) / a;
                Xc = (x1 + 4.0 * x2 + x3) / a;
                // Xf = 6 / a lets CAM_FORMULA_A1 subtract X × Xf from the constant term, moving
                // the target X into the monic equation.
                Xf = 6.0 / a;
                // X at U = 1, the point where this segment ends and the sampler moves to the next
                // one.
                Xs = (x2 + 4.0 * x3 + x4) / 6.0;

                Ys = (-y1 + 3.0 * y2 - 3.0 * y3 + y4) / 6.0;
                Ya1 = (3.0 * y1 - 6.0 * y2 + 3.0 * y3) / 6.0;
                Yb1 = (-3.0 * y1 + 3.0 * y3) / 6.0;
                Yc1 = (y1 + 4.0 * y2 + y3) / 6.0;

                CamData[i].Xa = Xa;
                CamData[i].Xb = Xb;
                CamData[i].Xc = Xc;
                CamData[i].Xf = Xf;
                CamData[i].Xs = Xs;
                // The U³ term goes to Ya and the constant to Yd, so the field order is cubic,
                // square, linear, constant.
                CamData[i].Ya = Ys;
                CamData[i].Yb = Ya1;
                CamData[i].Yc = Yb1;
                CamData[i].Yd = Yc1;

            }
        }

        //Calculate U of X-Axis
        private double CAM_FORMULA_A1(double a, double b, double c, int X, double f)
        {
            // Finds U for a given X by solving U³ + a·U² + b·U + (c - X·f) = 0; the root count
            // from FindCubicRoots is not used, only the root it writes.
            double roots = 0;

            c = c - (X * f);
            FindCubicRoots(a, b, c, ref roots);

            return roots;

        }

        //Calculate Y of other axis
        private double CAM_FORMULA(double a, double b, double c, double d, double U)
        {
            // Evaluates a·U³ + b·U² + c·U + d; for a..d = 1, 2, 3, 4 and U = 0.5 this is 0.125 +
            // 0.5 + 1.5 + 4 = 6.125.
            double tmp;
            double np = U * U;

            tmp = np * U;

            return (a * tmp + b * np + c * U + d);
        }
        #endregion
        #region Test Cam and insert Cam Points
        //Initialize Cam
        private void InitCAM()
        {
            // Arrays are rebuilt only when there are interior points; with two points they keep
            // whatever they held before. The grid must have at least CamPointNum rows.
            if (GlobalVar.CamPointNum > 2)		//if CAM point > 2
            {
                CamTb = new CamPoint[GlobalVar.CamPointNum];
                PointRange = new double[GlobalVar.CamPointNum];
                Slope = new double[GlobalVar.CamPointNum];
                CalTb = new CamPoint[GlobalVar.CamPointNum * 3];


                for (int i = 0; i < GlobalVar.CamPointNum; i++)
                {
                    CamTb[i].X = Convert.ToDouble(dgv_CAM.Rows[i].Cells[1].Value);	//Master
                    CamTb[i].Y = Convert.ToDouble(dgv_CAM.Rows[i].Cells[2].Value);	//Slave
                    PointRange[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[3].Value); 	//Range("PositionRange"/2)
                    Slope[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[4].Value); 	//Slope
                }
            }
        }

        //Test button display the CAM curve
        private void btn_TestCam_Click(object sender, System.EventArgs e)
        {
            // Both curves are emptied first, because the loop below appends points rather than
            // replacing them.
            if (myCurve != null)
            {
                myCurve.Clear();		//Position
            }
            if (VelCurve != null)
            {
                VelCurve.Clear();		//Velocity
            }

            // Takes the current grid rows into CamTb, PointRange and Slope before the tables are
            // built.
            InitCAM();

            double newU = 0;		//Base Position
            int Xe;			//End number
            double count;		//Position
            double Vel = 0;
            int first = 0;
            int index = 0;
            double velU_1 = 0;
            double velU_0 = 0;
            int GraphRate;

            // N cam points give 3N control points and 3N - 3 windows of four, so three points
            // yield six segments.
            Xe = GlobalVar.CamPointNum * 3 - 3;
            CAM_DATA[] camData = new CAM_DATA[Xe];

            Cam_4_CalTable(CamTb, PointRange, Slope, ref CalTb, GlobalVar.CamPointNum);
            Cal_2_AbcTable(CalTb, ref camData, Xe);

            double divide = GlobalVar.ModuleRange / 400.0;

            // Sampling step, rounded up so about 400 samples span the module range; 10000 gives a
            // step of 25.
            GraphRate = (int)Math.Ceiling(divide);


            // Walks the primary position in GraphRate steps and solves each sample on the current
            // segment.
            for (first = 0; first < GlobalVar.ModuleRange; first += GraphRate)
            {
                // The segment index moves forward by at most one per sample once the sample passes
                // the segment end Xs, and the loop stops when the segments run out.
                if (first > camData[index].Xs)
                {
                    index++;
                    if (index >= Xe)
                    {
                        break;
                    }
                }
                // Solves U from the sample X, then evaluates the Y cubic at that U.
                newU = CAM_FORMULA_A1(camData[index].Xa, camData[index].Xb, camData[index].Xc, first, camData[index].Xf);//Base position
                count = CAM_FORMULA(camData[index].Ya, camData[index].Yb, camData[index].Yc, camData[index].Yd, newU);//Calculate position
                camData[index].U = newU;
                // Velocity is the absolute change from the previous sample times 100; the first
                // sample compares against 0, so its value is |Y| × 100.
                Vel = Math.Abs(count - velU_1) * 100;		//Velocity

                velU_1 = count;
                velU_0 = Vel;

                //Axis
                if (count > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = count + 5;
                }
                if (count < myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = count - 5;
                }
                if (Vel > VelPane.YAxis.Scale.Max)
                {
                    VelPane.YAxis.Scale.Max = Vel + 5;
                }
                if (Vel < VelPane.YAxis.Scale.Min)
                {
                    VelPane.YAxis.Scale.Min = Vel - 5;
                }

                // Both curves share the sample X, so the position and velocity plots line up.
                myCurve.AddPoint(first, count);
                VelCurve.AddPoint(first, Vel);
            }

            // Refresh repaints synchronously, so the markers drawn next land on top of the fresh
            // plot.
            advGraphControl_Pos.Refresh();
            advGraphControl_Vel.Refresh();

            DrawCamPoints();
        }

        //display circle on the cam point
        private void DrawCamPoints()
        {
            // Only interior rows get markers, and only when there is at least one; the start and
            // end rows are skipped by the loop bounds.
            if (dgv_CAM.Rows.Count > 2)
            {
                // Draws directly on the graph control's surface, so the markers last only until
                // its next repaint, which is why the paint and selection handlers redraw them.
                Graphics g = this.advGraphControl_Pos.CreateGraphics();

                Pen Redpen = new Pen(Color.Red);
                Pen Blackpen = new Pen(Color.Magenta);
                Brush b1 = Redpen.Brush;
                Brush b2 = Blackpen.Brush;

                try
                {
                    double PositionX;
                    double PositionY = 0;

                    for (int i = 1; i < (dgv_CAM.Rows.Count - 1); i++)
                    {
                        if ((dgv_CAM.Rows[i].Cells[1].Value != null) && (dgv_CAM.Rows[i].Cells[2].Value != null))
                        {
                            PositionX = Double.Parse(dgv_CAM.Rows[i].Cells[1].Value.ToString());
                            PositionY = Double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString());

                            // Transform maps pulse values to client pixels on the current axis
                            // scales, the inverse of the mapping used for clicks.
                            PositionX = myPane.XAxis.Scale.Transform(PositionX);
                            PositionY = myPane.YAxis.Scale.Transform(PositionY);

                            // Selected rows get a 12-pixel magenta disc and others a 10-pixel red
                            // one, each centred on the point.
                            if (dgv_CAM.Rows[i].Selected == true)	//Use something bigger and color to show selected Point
                            {
                                g.FillEllipse(b2, (float)(PositionX - 6), (float)(PositionY - 6), 12, 12);
                            }
                            else
                            {
                                g.FillEllipse(b1, (float)(PositionX - 5), (float)(PositionY - 5), 10, 10);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any failure while reading or drawing, such as a cell that will not parse, is
                    // reported in a message box instead of being thrown.
                    MessageBox.Show(this, "Error:" + ex.ToString(), "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    // The pens, brushes and Graphics are released whether drawing succeeded or
                    // not.
                    b1.Dispose();
                    b2.Dispose();
                    Redpen.Dispose();
                    Blackpen.Dispose();
                    g.Dispose();
                }
            }
        }

        #endregion
        //Clear Point box
        private void btn_ClearPoints_Click(object sender, System.EventArgs e)
        {
            // Resets to the two default rows built from the textbox values and empties both
            // curves; axis scales stay as they were.
            dgv_CAM.Rows.Clear();		//clear dgv_CAM
            InitdgvCAM();			//reset dgv_CAM
            GlobalVar.CamPointNum = 2;

            btn_Clear_Click(null, null);
        }

        private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Redraws the markers whenever the form repaints.
            DrawCamPoints();
        }

        private void btn_DeleteRow_Click(object sender, System.EventArgs e)
        {
            // Anything other than Yes leaves the grid untouched.
            DialogResult dlgResult = MessageBox.Show(this, "Do you want to delete the selected row(s)?", "CAM Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgResult != DialogResult.Yes)
            {
                return;
            }

            // Walks the selected rows from last to first; the end row is recognised as index
            // CamPointNum - 1, which matches the last grid row while the count and grid agree.
            for (int i = dgv_CAM.SelectedRows.Count; i > 0; i--)
            {
                if ((dgv_CAM.SelectedRows[i - 1].Index == 0) || (dgv_CAM.SelectedRows[i - 1].Index == GlobalVar.CamPointNum - 1))
                {
                    MessageBox.Show(this, "The start point or end point can't be deleted", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Rows already removed earlier in this loop stay removed, and the curve is not
                    // redrawn on this path.
                    return;
                }

                dgv_CAM.Rows.RemoveAt(dgv_CAM.SelectedRows[i - 1].Index);
                GlobalVar.CamPointNum--;
            }
            // With interior points left the curve is recomputed; otherwise both curves are cleared
            // and the panes set up again.
            if (GlobalVar.CamPointNum > 2)
            {
                btn_TestCam_Click(null, null);
            }
            else		//start and end point was deleted regen
            {
                myCurve.Clear();
                VelCurve.Clear();
                advGraphControl_Pos.Refresh();
                advGraphControl_Vel.Refresh();
                InitGraphPos();
                InitGraphVel();
            }
        }
        #region Txb Format Checkin
        //Slope input check
        private void txb_Slope_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs on every key release; non-numeric text gives a message and leaves the textbox
            // as typed.
            if (NumericFunction.IsNumeric(txb_Slope.Text) == false)
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Numeric slopes are clamped to -10..10, so typing 12 turns the text into 10.
            if (Convert.ToDouble(txb_Slope.Text) > 10)
            {
                txb_Slope.Text = "10";
            }
            else if (Convert.ToDouble(txb_Slope.Text) < -10)
            {
                txb_Slope.Text = "-10";
            }
        }

        //dgv input check
        private void dgv_CAM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Dispatches on the column of the current cell, fixes the value in place, widens the Y
            // axis where needed and then redraws; any exception, such as an unparsable cell, ends
            // in a message box.
            try
            {
                if (dgv_CAM.CurrentCell.ColumnIndex == 1)		//X-value
                {

                    // The start row's X is pinned to 0 and the end row's X to the module range
                    // textbox, whatever was typed.
                    if (dgv_CAM.CurrentCell.RowIndex == 0)
                    {
                        dgv_CAM.CurrentCell.Value = 0;
                    }
                    else if (dgv_CAM.CurrentCell.RowIndex == dgv_CAM.Rows.Count - 1)
                    {
                        dgv_CAM.CurrentCell.Value = Double.Parse(txb_ModuleRange.Text);
                    }
                    else
                    {
                        double x_m, x_p;

                        // Same window as AddPoint: previous X + previous range + own range up to
                        // next X - next range - own range; neighbours at 2000 (range 100) and 5000
                        // (range 200) with own range 100 give 2200 to 4700, and 2200 is moved to
                        // 2201.
                        x_m = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex - 1].Cells[1].Value.ToString()) + double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex - 1].Cells[3].Value.ToString()) + double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString());
                        x_p = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex + 1].Cells[1].Value.ToString()) - double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex + 1].Cells[3].Value.ToString()) - double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString());
                        if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) <= x_m)
                        {
                            dgv_CAM.CurrentCell.Value = x_m + 1;
                        }
                        else if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) >= x_p)
                        {
                            dgv_CAM.CurrentCell.Value = x_p - 1;
                        }

                    }
                }
                else if (dgv_CAM.CurrentCell.ColumnIndex == 2)	//Y-value
                {
                    #region Change Scale of Non-Slope && >0 && <0
                    double temp;
                    double down;
                    double up;
                    // For a positive slope the row's upper control point is Y + slope × range and
                    // the lower one Y - slope × range; either one outside the axis widens it.
                    if (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) > 0)
                    {
                        down = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) + (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (down > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = down;
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        temp = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) - (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (temp < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = temp;
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                    }
                    else if (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) < 0)
                    {
                        down = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) + (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (down < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = down;
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        up = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) - (double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[4].Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (up > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = up;
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                    }
                    else if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) < GlobalVar.ScaleYMin)
                    {
                        GlobalVar.ScaleYMin = double.Parse(dgv_CAM.CurrentCell.Value.ToString()) - 10 * (GlobalVar.ScaleYRange / PosYRange);
                        myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                        myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                        myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                        GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                    }
                    else if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) > GlobalVar.ScaleYMax)
                    {
                        GlobalVar.ScaleYMax = double.Parse(dgv_CAM.CurrentCell.Value.ToString()) + 10 * (GlobalVar.ScaleYRange / PosYRange);
                        myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                        myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                        myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                        GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                    }
                    #endregion
                }

                else if (dgv_CAM.CurrentCell.ColumnIndex == 3)
                {		//PointRange

                    double Max_Range;
                    double half_Range;

                    //maximum Range 
                    if (dgv_CAM.CurrentCell.RowIndex == 0 || dgv_CAM.CurrentCell.RowIndex == dgv_CAM.RowCount - 1)
                    {
                        if (dgv_CAM.RowCount == 2)
                        {
                            Max_Range = double.Parse(txb_ModuleRange.Text);
                        }
                        else if (dgv_CAM.CurrentCell.RowIndex == 0)
                        {
                            Max_Range = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex + 1].Cells[1].Value.ToString());
                        }
                        else
                        {
                            Max_Range = double.Parse(txb_ModuleRange.Text) - double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex - 1].Cells[1].Value.ToString());
                        }
                    }
                    else
                    {
                        Max_Range = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex + 1].Cells[1].Value.ToString()) - double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex - 1].Cells[1].Value.ToString());
                    }
                    // Ranges at or above half the cap drop to half minus 1, and non-positive ones
                    // become 1; interior neighbours at 2000 and 5000 give a cap of 3000, so 1600
                    // becomes 1499.
                    half_Range = Max_Range / 2;

                    if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) >= half_Range)
                    {
                        dgv_CAM.CurrentCell.Value = half_Range - 1;
                    }
                    else if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) <= 0)
                    {
                        dgv_CAM.CurrentCell.Value = 1;
                    }
                }

                else if (dgv_CAM.CurrentCell.ColumnIndex == 4)
                {		//Slope

                    #region Change Max && min slope to 10
                    // Slope is limited to -10..10 before it is used for the axis checks.
                    if (Convert.ToDouble(dgv_CAM.CurrentCell.Value) > 10)
                    {
                        dgv_CAM.CurrentCell.Value = 10;
                    }
                    else if (Convert.ToDouble(dgv_CAM.CurrentCell.Value) < -10)
                    {
                        dgv_CAM.CurrentCell.Value = -10;
                    }
                    #endregion

                    double temp;
                    double up;
                    double down;
                    #region Change Scale of Non-Slope && >0 && <0
                    // Axis widening uses the clamped slope and the row's Y and range, as in the Y
                    // column branch.
                    if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) > 0)
                    {
                        temp = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) + (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (temp > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = temp;
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        down = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) - (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (down < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = down;
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                    }
                    else if (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) < 0)
                    {
                        down = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) + (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (down < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = down;
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        up = double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[2].Value.ToString()) - (double.Parse(dgv_CAM.CurrentCell.Value.ToString()) * double.Parse(dgv_CAM.Rows[dgv_CAM.CurrentCell.RowIndex].Cells[3].Value.ToString()));
                        if (up > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = up;
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                    }
                    #endregion
                }

                // Only redraws when interior points exist; with two rows the grid changes without
                // a curve.
                if (GlobalVar.CamPointNum > 2)
                {
                    btn_TestCam_Click(null, null);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion


        private void advGraphControl_Pos_MouseMove(object sender, MouseEventArgs e)
        {
            // Handles dragging: while a point is held in select mode, each move recomputes its X
            // within the neighbour window, writes X and Y back to the grid and redraws the curve.
            try
            {
                //use this control to do something.
                if (rdo_SelectPoint.Checked == true)
                {
                    //mouse icon & position translate
                    advGraphControl_Pos.Cursor = Cursors.Arrow;

                    if ((IsSelected == true) && e.Button == MouseButtons.Left)
                    {

                        double M_1;
                        double P_1;


                        int iX = e.Location.X;
                        int iY = e.Location.Y;

                        if ((iX < PosXMin) || (iX > PosXMax))
                        {
                            if (iX < PosXMin)
                            {
                                iX = PosXMin;
                            }
                            if (iX > PosXMax)
                            {
                                iX = PosXMax;
                            }
                        }

                        if ((iY < PosYMin) || (iY > PosYMax))
                        {
                            if (iY < PosYMin)
                            {
                                iY = PosYMin;
                            }
                            if (iY > PosYMax)
                            {
                                iY = PosYMax;
                            }
                        }

                        // Recomputed each move so the pixel spans match the fixed bounds.
                        PosXRange = PosXMax - PosXMin;
                        PosYRange = PosYMax - PosYMin;

                        // GlobalVar's Y scale is resynchronised from the pane, which
                        // btn_TestCam_Click may have widened without updating GlobalVar.
                        GlobalVar.ScaleYMax = myPane.YAxis.Scale.Max;
                        GlobalVar.ScaleYMin = myPane.YAxis.Scale.Min;
                        GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
                        GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;

                        // Position is converted from the raw mouse location, so Y may come from
                        // outside the plot area.
                        double xDbl = (double)myPane.XAxis.Scale.ReverseTransform(e.Location.X);
                        double yDbl = (double)myPane.YAxis.Scale.ReverseTransform(e.Location.Y);

                        if (SelectedRowIndex == 0)
                        {
                            M_1 = 0;
                        }
                        else
                        {
                            // Lower limit of the window: previous X + previous range + own range,
                            // the same rule used when inserting.
                            M_1 = double.Parse(dgv_CAM.Rows[SelectedRowIndex - 1].Cells[1].Value.ToString()) + double.Parse(dgv_CAM.Rows[SelectedRowIndex - 1].Cells[3].Value.ToString()) + double.Parse(dgv_CAM.Rows[SelectedRowIndex].Cells[3].Value.ToString());
                        }

                        if (SelectedRowIndex == dgv_CAM.Rows.Count - 1)
                        {
                            P_1 = double.Parse(dgv_CAM.Rows[SelectedRowIndex + 1].Cells[1].Value.ToString());
                        }
                        else
                        {
                            // Upper limit: next X - next range - own range; with the next point at
                            // 5000 (range 200) and own range 100 a drag past 4700 stops at 4699.
                            P_1 = double.Parse(dgv_CAM.Rows[SelectedRowIndex + 1].Cells[1].Value.ToString()) - double.Parse(dgv_CAM.Rows[SelectedRowIndex + 1].Cells[3].Value.ToString()) - double.Parse(dgv_CAM.Rows[SelectedRowIndex].Cells[3].Value.ToString());
                        }

                        // X is held one pulse inside the window; Y is not limited and shapes the
                        // axis only through btn_TestCam_Click.
                        if (xDbl <= M_1)		//if "xDBL" smaller than "M_1"
                        {
                            xDbl = M_1 + 1;
                        }
                        else if (xDbl >= P_1)	//if "xDBL" is larger than "P_1"
                        {
                            xDbl = P_1 - 1;
                        }

                        txb_X.Text = Convert.ToString(xDbl);
                        txb_Y.Text = Convert.ToString(yDbl);

                        // The grid is the source of the curve, so the dragged values are written
                        // there before the full recompute.
                        dgv_CAM.Rows[SelectedRowIndex].Cells[1].Value = xDbl;
                        dgv_CAM.Rows[SelectedRowIndex].Cells[2].Value = yDbl;

                        btn_TestCam_Click(null, null);
                    }
                }
                else
                {
                    //mouse icon & position translate
                    advGraphControl_Pos.Cursor = Cursors.Cross;
                }
            }
            catch (Exception ex)
            {
                // Errors during a drag are shown in a message box instead of being thrown.
                MessageBox.Show("Error:" + ex.ToString(), "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }


        private bool advGraphControl_Pos_MouseUpEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            // Releasing any button ends a drag; returning false leaves ZedGraph's own handling in
            // place.
            IsSelected = false;
            return false;
        }


        #region Add, OK, Cancel
        private void btn_AddPoint_Click_1(object sender, EventArgs e)
        {
            // Uses the values typed into the textboxes rather than a mouse position.
            AddPoint();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Commits only when interior points exist; with two points nothing is saved and the
            // form just closes.
            if (GlobalVar.CamPointNum > 2)
            {
                GlobalVar.MasterArray = new double[GlobalVar.CamPointNum];
                GlobalVar.SlaveArray = new double[GlobalVar.CamPointNum];
                GlobalVar.PointRangeArray = new double[GlobalVar.CamPointNum];
                GlobalVar.SlopeArray = new double[GlobalVar.CamPointNum];

                // The loop runs over the grid rows while the arrays are sized by CamPointNum, so
                // the two must agree here.
                for (int i = 0; i < dgv_CAM.Rows.Count; i++)
                {
                    GlobalVar.MasterArray[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[1].Value);
                    GlobalVar.SlaveArray[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[2].Value);
                    GlobalVar.PointRangeArray[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[3].Value);
                    GlobalVar.SlopeArray[i] = Convert.ToDouble(dgv_CAM.Rows[i].Cells[4].Value);
                }
                // These become the values that Cancel and the next Form1_Load restore from.
                GlobalVar.PreCamPointNum = GlobalVar.CamPointNum;
                GlobalVar.PreModuleRange = GlobalVar.ModuleRange;

                // Saved so that InitGraphPos can reopen with the same axes when more than two
                // points are committed.
                GlobalVar.ScaleXMin = myPane.XAxis.Scale.Min;
                GlobalVar.ScaleXMax = myPane.XAxis.Scale.Max;
                GlobalVar.ScaleYMin = myPane.YAxis.Scale.Min;
                GlobalVar.ScaleYMax = myPane.YAxis.Scale.Max;
            }
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Puts back the last committed count and the previous module range; the edited grid
            // goes away with the form.
            GlobalVar.CamPointNum = GlobalVar.PreCamPointNum;
           
            GlobalVar.ModuleRange = GlobalVar.PreModuleRange;
            this.Close();
        }

        private void FormCAMEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null MasterArray means no session has ever committed points, so the shared state
            // returns to two points and a module range of 10000.
            if (GlobalVar.MasterArray == null)
            {
                GlobalVar.CamPointNum = 2;
                GlobalVar.ModuleRange = 10000;
                txb_ModuleRange.Text = "10000";
            }
        }

        private void txb_ModuleRange_TextChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Change Module Range
        private void btn_ChangeModuleRange_Click(object sender, EventArgs e)
        {
            uint uintModuleRange;
            // The text must parse as an unsigned 32-bit integer, be a multiple of 4 and be
            // non-zero, checked in that order; 0 passes the multiple-of-4 test and is caught by
            // the third check.
            if (!UInt32.TryParse(txb_ModuleRange.Text, out uintModuleRange))
            {
                MessageBox.Show("ModuleRange must be 0-32-bit positive integer.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            if (Convert.ToUInt32(txb_ModuleRange.Text) % 4 != 0)
            {
                MessageBox.Show("ModuleRange must be divisible by 4.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            if (Convert.ToUInt32(txb_ModuleRange.Text) == 0)
            {
                MessageBox.Show("ModuleRange cannot be 0.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // The old range is kept for the proportional rescale below; Cancel afterwards restores
            // this value, the one in effect just before the click.
            GlobalVar.PreModuleRange = GlobalVar.ModuleRange;

            GlobalVar.ModuleRange = Convert.ToUInt32(txb_ModuleRange.Text);

            // Both X axes end at the new range, with ten major divisions as in the init methods.
            myPane.XAxis.Scale.Max = Convert.ToUInt32(txb_ModuleRange.Text);
            myPane.XAxis.Scale.MajorStep = (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / 10;
            myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
            VelPane.XAxis.Scale.Max = Convert.ToUInt32(txb_ModuleRange.Text);	//Velocity
            VelPane.XAxis.Scale.MajorStep = (VelPane.XAxis.Scale.Max - VelPane.XAxis.Scale.Min) / 10;
            VelPane.XAxis.Scale.MinorStep = VelPane.XAxis.Scale.MajorStep / 2;
            GlobalVar.ScaleXMax = myPane.XAxis.Scale.Max;
            GlobalVar.ScaleXMin = myPane.XAxis.Scale.Min;
            GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;



            // X of every row is scaled by new / old range, and ranges too when interior points
            // exist; from 10000 to 20000, X 2500 becomes 5000 and range 100 becomes 200, while Y
            // and slope stay unchanged.
            for (int i = 0; i < GlobalVar.CamPointNum; i++)
            {
                dgv_CAM.Rows[i].Cells[1].Value = (double.Parse(dgv_CAM.Rows[i].Cells[1].Value.ToString()) / GlobalVar.PreModuleRange) * GlobalVar.ModuleRange;
                if (GlobalVar.CamPointNum > 2)
                {
                    dgv_CAM.Rows[i].Cells[3].Value = (double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()) / GlobalVar.PreModuleRange) * GlobalVar.ModuleRange;
                }
            }

            // Recomputes the curve for the rescaled points, then repaints both graphs in any case.
            if (GlobalVar.CamPointNum > 2)
            {
                btn_TestCam_Click(null, null);
            }
            advGraphControl_Pos.Refresh();
            advGraphControl_Vel.Refresh();
        }
        #endregion
        #region Some Input checkin
        private void txb_PointRange_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Non-numeric text gives a message; numeric values of zero or less become 1.
            if (NumericFunction.IsNumeric(txb_PointRange.Text) == false)
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Convert.ToDouble(txb_PointRange.Text) <= 0)
            {
                txb_PointRange.Text = "1";
            }
        }

        private void txb_X_KeyUp(object sender, KeyEventArgs e)
        {


            // Non-numeric text gives a message and is left as typed.
            if (NumericFunction.IsNumeric(txb_X.Text) == false)
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // X of zero or less moves to range + 1, just past the start point's control point.
            if (Convert.ToDouble(txb_X.Text) <= 0)
            {
                txb_X.Text = Convert.ToString(double.Parse(txb_PointRange.Text) + 1);

                return;
            }
            // X beyond the module range moves to module range - range - 1; with range 100 and
            // module range 10000, typing 12000 gives 9899.
            if (Convert.ToDouble(txb_X.Text) > Convert.ToDouble(txb_ModuleRange.Text))
            {
                txb_X.Text = Convert.ToString(double.Parse(txb_ModuleRange.Text) - double.Parse(txb_PointRange.Text) - 1);
            }
        }
        #endregion

        #region Load and Save Cam Data
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // FilterIndex is 1-based, so 1 picks the binary writer and 2 the CSV writer.
            saveFileDialog.Filter = "Binary files(*.bin)|*.bin|Text files(*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (saveFileDialog.FilterIndex == 1)
            {
                BinFileSave();
            }
            else if (saveFileDialog.FilterIndex == 2)
            {
                CsvFileSave();
            }
        }


        private void CsvFileSave()
        {

            // Only FileNotFoundException is handled when opening; other open failures propagate to
            // the caller.
            Stream myStream = null;
            StreamWriter myWriter = null;
            try
            {
                myStream = File.Open(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Write);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                MessageBox.Show("File Open failed:" + ex.Message, "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            myWriter = new System.IO.StreamWriter(myStream);

            //write data into file
            try
            {

                string strText;
                string strCell;
                // The header must match these titles exactly, since CsvFileOpen rejects any other
                // first line.
                strText = "Serial_No,X_Pos,Y_Pos,Range,Slope";
                myWriter.WriteLine(strText);
                strText = "";

                //Row
                for (int i = 0; i < dgv_CAM.Rows.Count; i++)
                {
                    //Column
                    for (int j = 0; j < dgv_CAM.ColumnCount; j++)
                    {
                        if (j != dgv_CAM.ColumnCount - 1)
                        {
                            // Column 0 is written as the row position plus 1 rather than the
                            // stored serial, so a saved file numbers its rows 1, 2, 3 in order.
                            if (j == 0)	//Serial No.
                            {
                                strCell = Convert.ToString(i + 1);
                            }
                            else
                            {
                                strCell = dgv_CAM[j, i].Value.ToString();
                            }
                            strText = strText + strCell + ",";
                        }
                        else
                        {
                            // The last column gets no trailing comma, so a row reads like
                            // 2,3000,1000,100,1.5.
                            strCell = dgv_CAM[j, i].Value.ToString();
                            strText += strCell;
                        }
                    }

                    myWriter.WriteLine(strText);
                    strText = "";
                }

            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show("Save CAM data failed with:" + ex.Message, "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Closing the writer also closes the underlying file stream.
                myWriter.Close();
            }

        }

        private void BinFileSave()
        {
            // Point count comes from the grid rows and the range from the module range textbox;
            // the per-point fields are filled through CamData(i) and written by WriteToBinaryFile.
            CamDataStruct camDataStruct = new CamDataStruct();
            camDataStruct.PointCount = (uint)dgv_CAM.Rows.Count;
            camDataStruct.Range = Convert.ToUInt32(txb_ModuleRange.Text);

            try
            {
                for (int i = 0; i < dgv_CAM.Rows.Count; i++)
                {
                    camDataStruct.CamData(i).XPos = Convert.ToDouble(dgv_CAM.Rows[i].Cells[1].Value);
                    camDataStruct.CamData(i).YPos = Convert.ToDouble(dgv_CAM.Rows[i].Cells[2].Value);
                    camDataStruct.CamData(i).Range = Convert.ToDouble(dgv_CAM.Rows[i].Cells[3].Value);
                    camDataStruct.CamData(i).Slope = Convert.ToDouble(dgv_CAM.Rows[i].Cells[4].Value);
                }

                camDataStruct.WriteToBinaryFile(saveFileDialog.FileName);
            }
            catch (System.IO.IOException ex)
            {
                // Only IOException is reported here.
                MessageBox.Show("Save Binary File Failed:" + ex.Message, "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btn_LoadCamData_Click(object sender, EventArgs e)
        {
            // Same filter order as saving: 1 is binary, 2 is CSV.
            openFileDialog.Filter = "Binary files(*.bin)|*.bin|Text files(*.csv)|*.csv";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (openFileDialog.FilterIndex == 1)
            {
                BinFileOpen();
            }
            else if (openFileDialog.FilterIndex == 2)
            {
                CsvFileOpen();
            }
        }

        private void CsvFileOpen()
        {
            Stream myStream = null;
            StreamReader myReader = null;
            try
            {
                // Only FileNotFoundException is handled when opening.
                myStream = File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                MessageBox.Show("File Open failed:" + ex.Message, "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }


            myReader = new System.IO.StreamReader(myStream);

            try
            {
                //read text from file
                string strText;
                strText = myReader.ReadToEnd();

                string[] sRecords = null;

                char[] splitChar = new char[2] { '\r', '\n' };
                // Splitting on both \r and \n leaves an empty piece between the two characters of
                // a CRLF; the loop below drops every empty piece.
                sRecords = strText.Split(splitChar);

                string[] validRecords = new string[sRecords.Length];
                int i = 0;
                for (int m = 0; m < sRecords.Length; m++)
                {
                    if (sRecords[m].Length != 0)
                    {
                        validRecords[i] = sRecords[m];
                        i++;
                    }
                }
                // Copies the non-empty lines into an array of the exact size.
                string[] records = new string[i];
                for (int j = 0; j < i; j++)
                {
                    records[j] = validRecords[j];
                }

                string[] str = null;

                //Clear the data in datagridview
                dgv_CAM.Rows.Clear();

                for (int n = 0; n < records.Length; n++)
                {
                    //write into datagridview
                    splitChar[0] = ',';
                    str = records[n].Split(splitChar);

                    // The first line must carry exactly the five titles written by CsvFileSave;
                    // any mismatch resets to the two default rows.
                    if (n == 0)		//Check the first title line
                    {
                        int count = 0;
                        if (str[0] != "Serial_No")
                        {
                            count++;
                        }
                        if (str[1] != "X_Pos")
                        {
                            count++;
                        }
                        if (str[2] != "Y_Pos")
                        {
                            count++;
                        }
                        if (str[3] != "Range")
                        {
                            count++;
                        }
                        if (str[4] != "Slope")
                        {
                            count++;
                        }

                        if (count == 0)
                        {
                            continue;
                        }
                        else
                        {
                            btn_ClearPoints_Click(null, null);
                            MessageBox.Show("The column title is not correct", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }

                    dgv_CAM.Rows.Add();
                    int m = dgv_CAM.Rows.Count - 1;

                    // Every field, the serial included, must be numeric and is stored by position
                    // into columns 0 onward.
                    for (int j = 0; j < str.Length; j++)
                    {
                        if (NumericFunction.IsNumeric(str[j]) == false)
                        {
                            btn_ClearPoints_Click(null, null);
                            MessageBox.Show("The data value must be numeric.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        dgv_CAM[j, m].Value = double.Parse(str[j]);
                    }

                }

                // Refits the grid height to the loaded rows, capped at 195 pixels.
                dgv_CAM.Height = dgv_CAM.ColumnHeadersHeight + dgv_CAM.Rows.Count * dgv_CAM.Rows[0].Height + 3;
                if (dgv_CAM.Height > 195)
                {
                    dgv_CAM.Height = 195;
                }


                //Validate CAM Data
                if (IsCAMDataValid() == true)
                {
                    //Get data and draw cam midcurve
                    InitCAMTableArray();
                    //display curve
                    if (GlobalVar.CamPointNum > 2)
                    {
                        btn_TestCam_Click(null, null);
                    }
                    else
                    {
                        btn_Clear_Click(null, null);
                    }
                    rdo_SelectPoint.Checked = true;
                }
                else
                {
                    // On failure the module range and axis scales go back to defaults and the grid
                    // to the two default rows.
                    dgv_CAM.Rows.Clear();
                    GlobalVar.ModuleRange = 10000;
                    txb_ModuleRange.Text = "10000";
                    GlobalVar.ScaleXMax = 10000;
                    GlobalVar.ScaleXMin = 0;
                    GlobalVar.ScaleYMax = 8000;
                    GlobalVar.ScaleYMin = -2000;
                    GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;

                    InitdgvCAM();
                    MessageBox.Show("Load CAM data failed", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("Load CAM data failed", "CAM Editor", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Closing the reader also closes the file stream.
                myReader.Close();
            }

        }

        private void BinFileOpen()
        {
            // Reads the whole file through CamDataStruct, rejects a module range that is not a
            // multiple of 4 and fills the grid with serials 1, 2, 3 in order, then validates it
            // the same way as a CSV load.
            CamDataStruct camDataStruct = new CamDataStruct();
            try
            {
                camDataStruct.ReadFromBinaryFile(openFileDialog.FileName);

                if (camDataStruct.Range % 4 != 0)
                {
                    MessageBox.Show("Load CAM data failed:ModuleRange must be divisible by 4.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                dgv_CAM.Rows.Clear();
                for (int i = 0; i < camDataStruct.PointCount; i++)
                {
                    dgv_CAM.Rows.Add();
                    dgv_CAM[0, i].Value = i + 1;
                    dgv_CAM[1, i].Value = camDataStruct.CamData(i).XPos;
                    dgv_CAM[2, i].Value = camDataStruct.CamData(i).YPos;
                    dgv_CAM[3, i].Value = camDataStruct.CamData(i).Range;
                    dgv_CAM[4, i].Value = camDataStruct.CamData(i).Slope;
                }

                dgv_CAM.Height = dgv_CAM.ColumnHeadersHeight + dgv_CAM.Rows.Count * dgv_CAM.Rows[0].Height + 3;
                if (dgv_CAM.Height > 195)
                {
                    dgv_CAM.Height = 195;
                }

                //Validate CAM Data
                if (IsCAMDataValid() == true)
                {
                    //Get data and draw cam midcurve
                    InitCAMTableArray();
                    //display curve
                    if (GlobalVar.CamPointNum > 2)
                    {
                        btn_TestCam_Click(null, null);
                    }
                    else
                    {
                        btn_Clear_Click(null, null);
                    }
                    rdo_SelectPoint.Checked = true;
                }
                else
                {
                    dgv_CAM.Rows.Clear();
                    GlobalVar.ModuleRange = 10000;
                    txb_ModuleRange.Text = "10000";
                    GlobalVar.ScaleXMax = 10000;
                    GlobalVar.ScaleXMin = 0;
                    GlobalVar.ScaleYMax = 8000;
                    GlobalVar.ScaleYMin = -2000;
                    GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
                    GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;

                    InitdgvCAM();
                    MessageBox.Show("Load CAM data failed", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show("Open Binary File Failed:" + ex.Message, "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        //Validate CAM Data
        private bool IsCAMDataValid()
        {
            // Checks the grid row by row and returns false on the first rule broken; along the way
            // it clamps slopes in the grid, widens the Y axis and takes the module range from the
            // end row. Parse failures are not caught here.
            double temp;
            double temp_n;
            double temp_p;
            double up;
            double down;

            try
            {
                for (int i = 0, count = dgv_CAM.Rows.Count; i < count; i++)
                {
                    if (i == 0)
                    {
                        // The start row must sit at X 0 and have a positive range.
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[1].Value.ToString());
                        if (temp != 0)
                        {
                            return false;
                        }
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString());
                        if (temp <= 0)
                        {
                            return false;
                        }
                        #region Check Value of Slope
                        // The grid cell is clamped to -10..10, but temp keeps the unclamped slope
                        // for the axis checks that follow.
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[4].Value.ToString());
                        if (Convert.ToDouble(temp) > 10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = 10;
                        }
                        else if (Convert.ToDouble(temp) < -10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = -10;
                        }

                        if (temp > 0)
                        {
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (temp < 0)
                        {
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        #endregion
                    }
                    else if (i == count - 1)
                    {
                        //ModuleRange
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[1].Value.ToString());
                        if (temp <= 0)
                        {
                            return false;
                        }
                        if (temp % 4 != 0)
                        {
                            return false;
                        }
                        GlobalVar.ModuleRange = Convert.ToUInt32(temp);
                        txb_ModuleRange.Text = Convert.ToString(GlobalVar.ModuleRange);

                        myPane.XAxis.Scale.Max = Convert.ToUInt32(txb_ModuleRange.Text);
                        myPane.XAxis.Scale.MajorStep = (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / 10;
                        myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
                        VelPane.XAxis.Scale.Max = Convert.ToUInt32(txb_ModuleRange.Text);	//Velocity
                        VelPane.XAxis.Scale.MajorStep = (VelPane.XAxis.Scale.Max - VelPane.XAxis.Scale.Min) / 10;
                        VelPane.XAxis.Scale.MinorStep = VelPane.XAxis.Scale.MajorStep / 2;
                        GlobalVar.ScaleXMax = myPane.XAxis.Scale.Max;
                        GlobalVar.ScaleXMin = myPane.XAxis.Scale.Min;
                        GlobalVar.ScaleXRange = GlobalVar.ScaleXMax - GlobalVar.ScaleXMin;
                        #region Check Value of End Slope
                        // The end row also needs a positive range; its slope is clamped and used
                        // for the axis the same way as the start row's.
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString());
                        if (temp <= 0)
                        {
                            return false;
                        }
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[4].Value.ToString());
                        if (Convert.ToDouble(temp) > 10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = 10;
                        }
                        else if (Convert.ToDouble(temp) < -10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = -10;
                        }
                        if (temp > 0)
                        {
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (temp < 0)
                        {
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        #endregion
                    }
                    else
                    {
                        // Interior X must lie strictly inside the neighbour window; rows at 0,
                        // 3000 and 10000 with ranges of 100 give a window of 200 to 9800 for the
                        // middle row, so 3000 passes.
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[1].Value.ToString());
                        temp_n = double.Parse(dgv_CAM.Rows[i - 1].Cells[1].Value.ToString()) + double.Parse(dgv_CAM.Rows[i - 1].Cells[3].Value.ToString()) + double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString());
                        temp_p = double.Parse(dgv_CAM.Rows[i + 1].Cells[1].Value.ToString()) - double.Parse(dgv_CAM.Rows[i + 1].Cells[3].Value.ToString()) - double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString());
                        if (temp <= temp_n)
                        {
                            return false;
                        }
                        if (temp >= temp_p)
                        {
                            return false;
                        }
                        // Interior rows also need a positive range.
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString());
                        if (temp <= 0)
                        {
                            return false;
                        }
                        #region Check Value of Slope
                        temp = double.Parse(dgv_CAM.Rows[i].Cells[4].Value.ToString());
                        if (Convert.ToDouble(temp) > 10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = 10;
                        }
                        else if (Convert.ToDouble(temp) < -10)
                        {
                            dgv_CAM.Rows[i].Cells[4].Value = -10;
                        }
                        #endregion
                        if (temp > 0)
                        {
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (temp < 0)
                        {
                            down = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            up = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - (temp * double.Parse(dgv_CAM.Rows[i].Cells[3].Value.ToString()));
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) < GlobalVar.ScaleYMin)
                        {
                            GlobalVar.ScaleYMin = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) - 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                        else if (double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) > GlobalVar.ScaleYMax)
                        {
                            GlobalVar.ScaleYMax = double.Parse(dgv_CAM.Rows[i].Cells[2].Value.ToString()) + 10 * (GlobalVar.ScaleYRange / PosYRange);
                            myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                            myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                            GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                        }
                    }
                }
                // Reached only when every row passed.
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }


        private void InitCAMTableArray()
        {
            // The point count follows the grid before InitCAM reads it, so a loaded file of any
            // length sets CamPointNum.
            GlobalVar.CamPointNum = dgv_CAM.Rows.Count;

            InitCAM();
        }
        #endregion

        private void txb_Y_KeyUp(object sender, KeyEventArgs e)
        {
            // Only checks that Y is numeric; no range limit applies to Y.
            if (NumericFunction.IsNumeric(txb_Y.Text) == false)
            {
                MessageBox.Show("Invalid input parameters.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

        }


        #region dgv
        private void dgv_CAM_SelectionChanged(object sender, EventArgs e)
        {
            // Repaints both graphs, then redraws the markers so the highlight follows the grid
            // selection.
            advGraphControl_Pos.Refresh();
            advGraphControl_Vel.Refresh();
            DrawCamPoints();
        }

        /// <summary>
        /// Having a handler attached stops the grid from showing its default error dialog, so
        /// editing errors raise no message here.
        /// </summary>
        private void dgv_CAM_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region Key function for select point
        private void advGraphControl_Pos_KeyDown(object sender, KeyEventArgs e)
        {

            // Hot keys in select mode change the selected row: U and D add or remove 1 from its
            // range, Ctrl+U and Ctrl+D add or remove 0.1 from its slope. With no selection, or the
            // start or end row selected, the neighbour lookup throws and the empty catch leaves
            // everything unchanged.
            try
            {
                //use this control to do something.
                if (rdo_SelectPoint.Checked == true && dgv_CAM.SelectedRows != null)	//if "SelectPoint" checked
                {
                    //Increase "Precision" to change the increment(default precision=1)
                    double precision = 1.0;
                    double uint_precision = 0.1;

                    // Only the first selected row is edited, and its previous and next rows supply
                    // the spacing limits.
                    int rowIndex = dgv_CAM.SelectedRows[0].Index;
                    double xValue_m = double.Parse(dgv_CAM.Rows[rowIndex - 1].Cells[1].Value.ToString());
                    double xValue = double.Parse(dgv_CAM.Rows[rowIndex].Cells[1].Value.ToString());
                    double xValue_p = double.Parse(dgv_CAM.Rows[rowIndex + 1].Cells[1].Value.ToString());
                    double offset_m = double.Parse(dgv_CAM.Rows[rowIndex - 1].Cells[3].Value.ToString());
                    double offset = double.Parse(dgv_CAM.Rows[rowIndex].Cells[3].Value.ToString());
                    double offset_p = double.Parse(dgv_CAM.Rows[rowIndex + 1].Cells[3].Value.ToString());
                    double yValue = double.Parse(dgv_CAM.Rows[rowIndex].Cells[2].Value.ToString());
                    double slope = double.Parse(dgv_CAM.Rows[rowIndex].Cells[4].Value.ToString());
                    double up = 0;
                    double down = 0;

                    switch (e.KeyData)
                    {
                        case Keys.U:	//"u" key: incresase Range
                            // Range grows only while both neighbours' control points stay
                            // clear. Example: X 3000, range 100, next at 4000 with range 200
                            // allows growth while 4000 > 3000 + 100 + 200 + 1.
                            if ((xValue_p > (xValue + offset + offset_p + precision)) && (xValue > (xValue_m + offset_m + offset + precision)))
                            {
                                dgv_CAM.SelectedRows[0].Cells[3].Value = Convert.ToString(Convert.ToDouble(dgv_CAM.SelectedRows[0].Cells[3].Value) + precision);
                                if (GlobalVar.CamPointNum > 2)
                                {
                                    btn_TestCam_Click(null, null);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "The Range between CAM Points must be greater than or equal to PointRange*2.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            break;
                        case Keys.U | Keys.Control:	//"Control+u": incresase Slope
                            #region Increase slope to change the Scale of Y-axis
                            // Axis bounds are computed from the current slope, before the 0.1 is
                            // added; the sign test uses the new slope to decide which end is up.
                            if ((slope + uint_precision) > 0)
                            {
                                down = yValue - (offset * slope);
                                up = yValue + (offset * slope);
                            }
                            else
                            {
                                down = yValue + (offset * slope);
                                up = yValue - (offset * slope);
                            }
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            // The slope is written back as text, and later parsing accepts it;
                            // this path applies no ±10 clamp.
                            dgv_CAM.SelectedRows[0].Cells[4].Value = Convert.ToString(Convert.ToDouble(dgv_CAM.SelectedRows[0].Cells[4].Value) + uint_precision);
                            #endregion
                            if (GlobalVar.CamPointNum > 2)
                            {
                                btn_TestCam_Click(null, null);
                            }
                            break;
                        case Keys.D:	//"d" key: decresase Range
                            // A range of 1 or less cannot be reduced further.
                            if (offset <= precision)
                            {
                                MessageBox.Show(this, "The Range must be greater than or equal with" + Convert.ToString(precision), "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // Only the gap to the previous point is tested when reducing the
                            // range.
                            if (xValue > (xValue_m + offset_m + offset + precision))
                            {
                                dgv_CAM.SelectedRows[0].Cells[3].Value = Convert.ToString(Convert.ToDouble(dgv_CAM.SelectedRows[0].Cells[3].Value) - precision);
                                if (GlobalVar.CamPointNum > 2)
                                {
                                    btn_TestCam_Click(null, null);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "The Range between CAM Points must be greater than or equal to PointRange*2.", "CAM Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            break;
                        case Keys.D | Keys.Control:	//"Control+d": decresase slope
                            #region Decrease slope to change the Scale of Y-axis
                            // As for Ctrl+U, the bounds come from the current slope and the sign
                            // test from the slope after subtracting 0.1.
                            if ((slope - uint_precision) > 0)
                            {
                                down = yValue - (offset * slope);
                                up = yValue + (offset * slope);
                            }
                            else
                            {
                                down = yValue + (offset * slope);
                                up = yValue - (offset * slope);
                            }
                            if (down < GlobalVar.ScaleYMin)
                            {
                                GlobalVar.ScaleYMin = down;
                                myPane.YAxis.Scale.Min = GlobalVar.ScaleYMin;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }
                            if (up > GlobalVar.ScaleYMax)
                            {
                                GlobalVar.ScaleYMax = up;
                                myPane.YAxis.Scale.Max = GlobalVar.ScaleYMax;
                                myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
                                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                                GlobalVar.ScaleYRange = GlobalVar.ScaleYMax - GlobalVar.ScaleYMin;
                            }

                            // Subtracts the same 0.1 as uint_precision, written back as text.
                            dgv_CAM.SelectedRows[0].Cells[4].Value = Convert.ToString(Convert.ToDouble(dgv_CAM.SelectedRows[0].Cells[4].Value) - 0.1);
                            #endregion
                            if (GlobalVar.CamPointNum > 2)
                            {
                                btn_TestCam_Click(null, null);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
