/*
 * Shows a live strip chart of one motion axis on a ZedGraph pane: a 20 ms form timer reads command
 * velocity, command position, actual position and their difference through the Advantech motion
 * library, and adds time-stamped points to whichever curves exist. The VerticalSource property
 * decides which of the four curves exist, adding missing ones in the stored colors and removing
 * the rest, and each sampling branch runs only while its curve field is non-null. Start records a
 * tick-count origin and resets the time window, Stop halts the timer, and Clear empties the
 * attached curves. The X window scrolls to keep the newest sample in view, while the Y range only
 * widens to fit the data. Sampling is skipped until Axis is set and has a non-zero handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Advantech.Motion;
using Microsoft.Win32;
using ZedGraph;


namespace Advantech.MotionComponent
{
    // AxisScopeViewer control properties -------------------    
    [DefaultProperty("Axis")]
    [ToolboxBitmapAttribute(typeof(AxisScopeView), "Resources.AxisScopeView.bmp")]
    public class AxisScopeView : System.Windows.Forms.UserControl
    {
        #region "Local variable definition"  //------------------------
        /// <summary>
        /// Hosted chart control, docked to fill this user control; every drawing change below ends
        /// with AxisChange or Refresh on it so the new scales or data appear.
        /// </summary>
        private ZedGraph.ZedGraphControl GraphControlAxisScope;
        /// <summary>
        /// Cached reference to the control's single GraphPane, taken in the constructor after
        /// InitializeComponent has created the control.
        /// </summary>
        private ZedGraph.GraphPane myPane;
        /// <summary>
        /// Sampling timer, created in InitializeComponent with a 20 ms interval and owned by the
        /// components container; it stays disabled until Start.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Backing point lists for the four curves, created once in the constructor and passed to
        /// AddCurve each time VerticalSource re-creates a curve.
        /// </summary>
        private ZedGraph.PointPairList SpeedPointlist;
        private ZedGraph.PointPairList CmdPosPointlist;
        private ZedGraph.PointPairList ActPosPointlist;
        private ZedGraph.PointPairList LagPosPointlist;

        /// <summary>
        /// A non-null field means the curve is attached to the pane, and timer1_Tick samples only
        /// for non-null curves; VerticalSource sets a field to null once it removes that curve from
        /// CurveList.
        /// </summary>
        private ZedGraph.LineItem mySpeedCurve, myCmdPosCurve, myActPosCurve, myLagPosCurve;
        /// <summary>
        /// Environment.TickCount value, in milliseconds, captured by Start; timer1_Tick subtracts
        /// it to get seconds since Start.
        /// </summary>
        private Int32 StartTime;
        /// <summary>
        /// Width of the visible time window in seconds, set through TimeLenth; Start and the
        /// scrolling in timer1_Tick rebuild the X range from it.
        /// </summary>
        private Double setTimeLength = 50.0;

        // member variable of properties
        private Axis m_Axis;
        /// <summary>
        /// Curve colors kept apart from the curves so that a curve re-created by VerticalSource
        /// gets the last color set, even if it was set while that curve was absent.
        /// </summary>
        private System.Drawing.Color m_VelocityCurveColor = System.Drawing.Color.Blue;
        private System.Drawing.Color m_CommandPosCurveColor = System.Drawing.Color.Red;
        private System.Drawing.Color m_ActualPosCurveColor = System.Drawing.Color.Green;
        private System.Drawing.Color m_LagPosCurveColor = System.Drawing.Color.BlueViolet;
        /// <summary>
        /// Raw numeric copy of the VerticalCoordinateSource value; it starts at 0 and the
        /// VerticalSource getter casts it back to the enum.
        /// </summary>
        private UInt32 m_VerticalSource;
        #endregion

        #region "Implementation"  //-----------------------------

        /// <summary>
        /// Implements the constructor for the AxisScopeView control.
        /// </summary>
        /// <remarks>
        /// Calls the Initialize method for the AxisScopeView control.
        /// <para>
        /// Sets the AxisScopeView.
        /// </para>
        /// </remarks>
        public AxisScopeView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Lists exist before any curve so the VerticalSource setter and the timer can always
            // hand them to AddCurve.
            SpeedPointlist = new PointPairList();
            CmdPosPointlist = new PointPairList();
            ActPosPointlist = new PointPairList();
            LagPosPointlist = new PointPairList();

            // The pane must be read after InitializeComponent, because the control does not exist
            // before that call.
            myPane = GraphControlAxisScope.GraphPane;
            GraphControlAxisScope.AutoSize = true;
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.Color = Color.Black;
            myPane.YAxis.MajorGrid.Color = Color.Black;

            myPane.Title.Text = "Velocity VS Time";
            myPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            myPane.Title.FontSpec.Size = 24;
            myPane.XAxis.Title.Text = "Time(Sec)";
            myPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            myPane.YAxis.Title.Text = "Velocity(PPU)";
            myPane.YAxis.Title.FontSpec.FontColor = Color.Brown;

            // Initial window of 0..50 s and 0..10000; TimeLenth, VerticalMin and VerticalMax can
            // change it later, and timer1_Tick widens it as data arrives.
            myPane.XAxis.Scale.Min = 0;
            myPane.XAxis.Scale.Max = 50;
            myPane.YAxis.Scale.Min = 0;
            myPane.YAxis.Scale.Max = 10000;

            // Only the speed curve is attached at start; the VerticalSource setter returns early
            // when given the value already stored, so assigning the enum member whose number is 0
            // right after construction leaves this setup as it is.
            m_VerticalSource = 0;
            // Uses the Blue literal rather than m_VelocityCurveColor; both are Blue by default,
            // but a changed field default would not reach this first curve.
            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, Color.Blue, SymbolType.Diamond);
            myPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45F);
            myPane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45F);
            // AxisChange recomputes the scale layout after the manual Min/Max settings above.
            GraphControlAxisScope.AxisChange();
        }
        #endregion

        #region "Public methods definition" //-----------------------

        // Description: set/get the axis that this AxisScopeView component refers to.
        [Description("This AxisScopeView belongs to which axis.")]
        [Category("System")]
        public Axis Axis
        {
            // Returns the stored axis object; timer1_Tick reads it on every tick.
            get
            {
                return m_Axis;
            }

            // No check on the value: the axis can be swapped while the timer runs, and the next
            // tick samples the new one; null makes ticks return without adding points.
            set
            {
                m_Axis = value;
            }
        }

        // Description: set/get the option of whether to show grid or not in AxisScopeView.
        [Description("Whether show grid or not in this AxisScopeView.")]
        [Category("Appearance")]
        public bool IsGridVisible
        {
            // Reports only the X-axis grid; the setter keeps both grids in step, so the two differ
            // only if the pane is changed directly.
            get
            {
                return myPane.XAxis.MajorGrid.IsVisible;
            }
            // Sets both grids, but draws nothing new until the next Refresh, for example from the
            // next timer tick.
            set
            {
                myPane.XAxis.MajorGrid.IsVisible = value;
                myPane.YAxis.MajorGrid.IsVisible = value;
            }
        }

        // Description: set/get the option of whether enable horizontal zoom or not in AxisScopeView.
        [Description("Whether enable horizontal zoom or not in this AxisScopeView.")]
        [Category("Behavior")]
        public bool IsEnableHZoom
        {
            // Forwards to the graph control; InitializeComponent turns horizontal zoom off.
            get
            {
                return GraphControlAxisScope.IsEnableHZoom;
            }
            set
            {
                GraphControlAxisScope.IsEnableHZoom = value;
            }
        }

        // Description: set/get the option of whether enable vertical zoom or not in AxisScopeView.
        [Description("Whether enable vertical zoom or not in this AxisScopeView.")]
        [Category("Behavior")]
        public bool IsEnableVZoom
        {
            // Forwards to the graph control; vertical zoom is also off after InitializeComponent.
            get
            {
                return GraphControlAxisScope.IsEnableVZoom;
            }
            set
            {
                GraphControlAxisScope.IsEnableVZoom = value;
            }
        }

        // Description: set/get the maximum horizontal coordinate.
        [Description("Sets/Gets the maximum horizontal coordinate.")]
        [Category("Appearance")]
        public Double TimeLenth
        {
            // Width of the current X range, not its maximum: with Min 10 and Max 40 this returns
            // 30.
            get
            {
                return myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min;
            }
            // Shifts only Max and keeps Min, e.g. Min 10 with value 30 gives Max 40; the stored
            // setTimeLength also sets the window that Start and scrolling rebuild.
            set
            {
                myPane.XAxis.Scale.Max = myPane.XAxis.Scale.Min + value;
                setTimeLength = value;
                GraphControlAxisScope.AxisChange();
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the minimum vertical coordinate.
        [Description("Sets/Gets the minimum vertical coordinate.")]
        [Category("Appearance")]
        public Double VerticalMin
        {
            // Current lower Y bound, which timer1_Tick may have lowered to fit position or lag
            // samples.
            get
            {
                return myPane.YAxis.Scale.Min;
            }
            // Takes effect at once, but a later position or lag sample below it makes timer1_Tick
            // lower it again to that sample minus 1.
            set
            {
                myPane.YAxis.Scale.Min = value;
                GraphControlAxisScope.AxisChange();
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the maximum vertical coordinate.
        [Description("Sets/Gets the maximum vertical coordinate.")]
        [Category("Appearance")]
        public Double VerticalMax
        {
            // Current upper Y bound, which timer1_Tick may have raised to fit a sample.
            get
            {
                return myPane.YAxis.Scale.Max;
            }
            // A later sample above this bound makes timer1_Tick raise it again to that sample plus
            // 1.
            set
            {
                myPane.YAxis.Scale.Max = value;
                GraphControlAxisScope.AxisChange();
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the data source for vertical coordinate.
        [Description("Sets/Gets the data source for vertical coordinate.")]
        [Category("Behavior")]
        public VerticalCoordinateSource VerticalSource
        {
            // Casts the stored number back to the enum; a number set with no matching case below
            // would still be returned unchanged.
            get
            {
                return (VerticalCoordinateSource)m_VerticalSource;
            }
            // Each case sets the titles, adds the curves it needs when their fields are null, and
            // removes every other curve, so the attached curves match the chosen source.
            set
            {
                Int32 i;
                // Returns early when the value equals the stored one, so re-selecting the current
                // source neither redraws nor re-creates curves.
                if (m_VerticalSource == (UInt32)value)
                {
                    return;
                }
                m_VerticalSource = (UInt32)value;
                // A value with no case here changes only the stored number and leaves the curves
                // and titles as they were before the final Refresh.
                switch ((VerticalCoordinateSource)m_VerticalSource)
                {
                    // Velocity alone: keeps or adds the speed curve and detaches the command,
                    // actual and lag curves.
                    case VerticalCoordinateSource.Velocity:
                        myPane.Title.Text = "Velocity VS Time";
                        myPane.YAxis.Title.Text = "Velocity(PPU)";
                        if (mySpeedCurve == null)
                        {
                            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, m_VelocityCurveColor, SymbolType.Diamond);
                        }

                        if (myCmdPosCurve != null)
                        {
                            // A field is nulled only when its curve is found in CurveList; if
                            // IndexOf returns -1 the field stays set and that curve is still
                            // sampled by the timer.
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Command position alone: adds the command curve if needed and detaches the
                    // speed, actual and lag curves.
                    case VerticalCoordinateSource.Command_Position:
                        myPane.Title.Text = "Command_Position VS Time";
                        myPane.YAxis.Title.Text = "Command_Position(PPU)";
                        if (myCmdPosCurve == null)
                        {
                            myCmdPosCurve = myPane.AddCurve("Command Position Curve", CmdPosPointlist, m_CommandPosCurveColor, SymbolType.Diamond);
                        }

                        if (mySpeedCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(mySpeedCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                mySpeedCurve = null;
                            }
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Actual position alone: adds the actual curve if needed and detaches the
                    // speed, command and lag curves.
                    case VerticalCoordinateSource.Actual_Position:
                        myPane.Title.Text = "Actual_Position VS Time";
                        myPane.YAxis.Title.Text = "Actual_Position(PPU)";
                        if (myActPosCurve == null)
                        {
                            myActPosCurve = myPane.AddCurve("Actual Position Curve", ActPosPointlist, m_ActualPosCurveColor, SymbolType.Diamond);
                        }

                        if (mySpeedCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(mySpeedCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                mySpeedCurve = null;
                            }
                        }

                        if (myCmdPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Speed and actual position share one Y axis, so the Y range has to fit both
                    // sets of values.
                    case VerticalCoordinateSource.Velocity_Actual_Position:
                        myPane.Title.Text = "Velocity_Actual_Position VS Time";
                        myPane.YAxis.Title.Text = "Velocity_Actual_Position(PPU)";
                        if (mySpeedCurve == null)
                        {
                            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, m_VelocityCurveColor, SymbolType.Diamond);
                        }

                        if (myActPosCurve == null)
                        {
                            myActPosCurve = myPane.AddCurve("Actual Position Curve", ActPosPointlist, m_ActualPosCurveColor, SymbolType.Diamond);
                        }

                        if (myCmdPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Speed and command position together; the actual and lag curves are detached.
                    case VerticalCoordinateSource.Velocity_Command_Position:
                        myPane.Title.Text = "Velocity_Command_Position VS Time";
                        myPane.YAxis.Title.Text = "Velocity_Command_Position(PPU)";
                        if (mySpeedCurve == null)
                        {
                            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, m_VelocityCurveColor, SymbolType.Diamond);
                        }

                        if (myCmdPosCurve == null)
                        {
                            myCmdPosCurve = myPane.AddCurve("Command Position Curve", CmdPosPointlist, m_CommandPosCurveColor, SymbolType.Diamond);
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Command and actual position together; the speed and lag curves are detached.
                    case VerticalCoordinateSource.Command_Actual_Position:
                        myPane.Title.Text = "Command_Actual_Position VS Time";
                        myPane.YAxis.Title.Text = "Command_Actual_Position(PPU)";
                        if (myActPosCurve == null)
                        {
                            myActPosCurve = myPane.AddCurve("Actual Position Curve", ActPosPointlist, m_ActualPosCurveColor, SymbolType.Diamond);
                        }

                        if (myCmdPosCurve == null)
                        {
                            myCmdPosCurve = myPane.AddCurve("Command Position Curve", CmdPosPointlist, m_CommandPosCurveColor, SymbolType.Diamond);
                        }

                        if (mySpeedCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(mySpeedCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                mySpeedCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Attaches all four curves and removes none, so every timer branch runs on
                    // each tick.
                    case VerticalCoordinateSource.All:
                        myPane.Title.Text = "Velocity_Command_Actual_Position VS Time";
                        myPane.YAxis.Title.Text = "Velocity_Command_Actual_Position(PPU)";
                        if (mySpeedCurve == null)
                        {
                            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, m_VelocityCurveColor, SymbolType.Diamond);
                        }

                        if (myActPosCurve == null)
                        {
                            myActPosCurve = myPane.AddCurve("Actual Position Curve", ActPosPointlist, m_ActualPosCurveColor, SymbolType.Diamond);
                        }

                        if (myCmdPosCurve == null)
                        {
                            myCmdPosCurve = myPane.AddCurve("Command Position Curve", CmdPosPointlist, m_CommandPosCurveColor, SymbolType.Diamond);
                        }

                        if (myLagPosCurve == null)
                        {
                            myLagPosCurve = myPane.AddCurve("Lag Position Curve", LagPosPointlist, m_LagPosCurveColor, SymbolType.Diamond);
                        }
                        break;

                    // Detaches every curve and leaves the titles as they were; once all four
                    // fields are null, timer ticks add no points.
                    case VerticalCoordinateSource.None:
                        if (mySpeedCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(mySpeedCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                mySpeedCurve = null;
                            }
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myCmdPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }

                        if (myLagPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myLagPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myLagPosCurve = null;
                            }
                        }
                        break;

                    // Lag alone: the timer branch for this curve reads both command and actual
                    // position itself, so it needs neither of those curves.
                    case VerticalCoordinateSource.Lag_Position:
                        myPane.Title.Text = "Lag_Position VS Time";
                        myPane.YAxis.Title.Text = "Lag_Position(PPU)";
                        if (myLagPosCurve == null)
                        {
                            myLagPosCurve = myPane.AddCurve("Lag Position Curve", LagPosPointlist, m_LagPosCurveColor, SymbolType.Diamond);
                        }

                        if (mySpeedCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(mySpeedCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                mySpeedCurve = null;
                            }
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myCmdPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }
                        break;

                    // Speed and lag together; the command and actual curves are detached.
                    case VerticalCoordinateSource.Velocity_Lag_Position:
                        myPane.Title.Text = "Velocity_Lag_Position VS Time";
                        myPane.YAxis.Title.Text = "Velocity_Lag_Position(PPU)";
                        if (mySpeedCurve == null)
                        {
                            mySpeedCurve = myPane.AddCurve("Speed Curve", SpeedPointlist, m_VelocityCurveColor, SymbolType.Diamond);
                        }

                        if (myLagPosCurve == null)
                        {
                            myLagPosCurve = myPane.AddCurve("Lag Position Curve", LagPosPointlist, m_LagPosCurveColor, SymbolType.Diamond);
                        }

                        if (myActPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myActPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myActPosCurve = null;
                            }
                        }

                        if (myCmdPosCurve != null)
                        {
                            i = myPane.CurveList.IndexOf(myCmdPosCurve);
                            if (i >= 0)
                            {
                                myPane.CurveList.RemoveAt(i);
                                myCmdPosCurve = null;
                            }
                        }
                        break;
                }
                // Refresh redraws but does not call AxisChange; the Y range stays as it was and
                // grows only through later samples.
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the velocity curve color.
        [Description("Sets/Gets the color of the velocity curve.")]
        [Category("Appearance")]
        public System.Drawing.Color VelocityCurveColor
        {
            // Returns the stored color, which may differ from a curve's color if the curve was
            // recolored on the pane directly.
            get
            {
                return m_VelocityCurveColor;
            }
            // Recolors the live curve if it exists and stores the value for later re-creation; the
            // same pattern holds for the three color properties below.
            set
            {
                if (mySpeedCurve != null)
                {
                    mySpeedCurve.Color = value;
                }
                m_VelocityCurveColor = value;
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the command_position curve color.
        [Description("Sets/Gets the color of the command_position curve.")]
        [Category("Appearance")]
        public System.Drawing.Color CommandPosCurveColor
        {
            // Stored color for the command position curve, used whenever VerticalSource adds that
            // curve.
            get
            {
                return m_CommandPosCurveColor;
            }
            // Changes the command curve now if it is attached, and in any case stores the color
            // for when it is next added.
            set
            {
                if (myCmdPosCurve != null) 
                {
                    myCmdPosCurve.Color = value;
                }
                m_CommandPosCurveColor = value;
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the actual_position curve color.
        [Description("Sets/Gets the color of the actual_position curve.")]
        [Category("Appearance")]
        public System.Drawing.Color ActualPosCurveColor
        {
            // Stored color for the actual position curve, used whenever VerticalSource adds that
            // curve.
            get
            {
                return m_ActualPosCurveColor;
            }
            // Changes the actual position curve now if it is attached, and in any case stores the
            // color for when it is next added.
            set
            {
                if (myActPosCurve != null) 
                {
                    myActPosCurve.Color = value;
                }
                m_ActualPosCurveColor = value;
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: set/get the lag position curve color for AxisScopeView
        [Description("Sets/Gets the color of the lag position curve")]
        [Category("Appearance")]
        public System.Drawing.Color LagPosCurveColor
        {
            // Stored color for the lag curve, which VerticalSource adds for the All, Lag_Position
            // and Velocity_Lag_Position sources.
            get
            {
                return m_LagPosCurveColor;
            }
            // Changes the lag curve now if it is attached, and in any case stores the color for
            // when it is next added.
            set
            {
                if (myLagPosCurve != null)
                {
                    myLagPosCurve.Color = value;
                }
                m_LagPosCurveColor = value;
                GraphControlAxisScope.Refresh();
            }
        }

        // Description: Start the plotting of all the curve
        public void Start()
        {
            // The timer is enabled before StartTime is set, but both happen on the UI thread
            // before any Tick can run, so the first tick already sees the new origin.
            timer1.Enabled = true;
            StartTime = Environment.TickCount;
            // Rebuilds the window as 0..setTimeLength, since new samples restart at time 0; points
            // already in the curves stay unless Clear is called first.
            myPane.XAxis.Scale.Min = 0;
            myPane.XAxis.Scale.Max = setTimeLength;
            GraphControlAxisScope.Refresh();            
        }

        // Description: Stop the plotting of all the curve
        public void Stop()
        {
            // Only halts sampling; points, scales and the time origin are kept, and Start restarts
            // the clock from zero.
            timer1.Enabled = false;
        }

        // Description: Save the bitmap of current AxisScopeView
        public void Save()
        {
            // Delegates to the graph control's bitmap export of the current chart.
            GraphControlAxisScope.SaveAsBitmap();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; it does nothing.
        /// </summary>
        private void AxisScopeView_Load(object sender, System.EventArgs e)
        {
        }

        // Description: Clear all the data in the Pointlist
        public void Clear()
        {
            // Only curves that are attached are cleared; scales are left at their widened values.
            if (mySpeedCurve != null)
            {
                mySpeedCurve.Clear();
            }
            if (myActPosCurve != null)
            {
                myActPosCurve.Clear();
            }
            if (myCmdPosCurve != null)
            {
                myCmdPosCurve.Clear();
            }
            if (myLagPosCurve != null)
            {
                myLagPosCurve.Clear();
            }
            GraphControlAxisScope.Refresh();
        }

        /// <summary>
        /// Runs about every 20 ms while the timer is enabled; each attached curve gets one point
        /// stamped with the same time, and the axes stretch to include it.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // All readings start at 0 for each tick, because the values come back through the ref
            // arguments of the motion calls.
            Double scmd = 0, pcmd = 0, pfb = 0, plag = 0;
            Double time;
            ZedGraph.PointPair myPoint1 = new ZedGraph.PointPair();
            ZedGraph.PointPair myPoint2 = new ZedGraph.PointPair();
            ZedGraph.PointPair myPoint3 = new ZedGraph.PointPair();
            ZedGraph.PointPair myPoint4 = new ZedGraph.PointPair();
            // Without an axis, or with a zero handle, the tick returns before reading or plotting,
            // but the timer keeps running.
            if ((m_Axis == null))
            {
                return;
            }
            if (m_Axis.Handle == System.IntPtr.Zero)
            {
                return;
            }

            // Milliseconds since Start turned into seconds, e.g. a tick 2500 ms after Start gives
            // time 2.5.
            time = (Environment.TickCount - StartTime) * 0.001;

            if (mySpeedCurve != null)
            {
                // Reads the commanded velocity of the axis into scmd through its handle.
                Motion.Motion.mAcm_AxGetCmdVelocity(m_Axis.Handle, ref scmd);

                myPoint1.X = time;
                myPoint1.Y = scmd;
                // Scrolls rather than compresses: with a 50 s window, a sample at 50.02 s sets Max
                // to 51.02 and Min to 1.02, so the latest point sits 1 s from the right edge.
                if (myPoint1.X > myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = myPoint1.X + 1;
                    myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Max - setTimeLength;
                }
                // Velocity only raises the upper Y bound, e.g. 12000 against Max 10000 gives Max
                // 12001; this branch does not lower the minimum.
                if (myPoint1.Y > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = myPoint1.Y + 1;
                }
                mySpeedCurve.AddPoint(myPoint1);
            }

            if (myCmdPosCurve != null)
            {
                // Command position is read fresh here; the lag branch below reads it again on its
                // own.
                Motion.Motion.mAcm_AxGetCmdPosition(m_Axis.Handle, ref pcmd);

                myPoint2.X = time;
                myPoint2.Y = pcmd;
                // Same scrolling rule as the speed branch; after one branch scrolls, the later
                // branches find the time within Max and leave the window alone.
                if (myPoint2.X > myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = myPoint2.X + 1;
                    myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Max - setTimeLength;
                }
                if (myPoint2.Y > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = myPoint2.Y + 1;
                }
                // Position branches grow the Y range both ways, e.g. -300 against Min 0 gives Min
                // -301.
                if (myPoint2.Y < myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = myPoint2.Y - 1;
                }
                myCmdPosCurve.AddPoint(myPoint2);
            }


            if (myActPosCurve != null)
            {
                // Reads the feedback position of the axis into pfb.
                Motion.Motion.mAcm_AxGetActualPosition(m_Axis.Handle, ref pfb);

                myPoint3.X = time;
                myPoint3.Y = pfb;
                if (myPoint3.X > myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = myPoint3.X + 1;
                    myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Max - setTimeLength;
                }
                if (myPoint3.Y > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = myPoint3.Y + 1;
                }
                if (myPoint3.Y < myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = myPoint3.Y - 1;
                }
                myActPosCurve.AddPoint(myPoint3);
            }

            if (myLagPosCurve != null)
            {
                // Lag is command minus actual, read just after each other, e.g. command 1000 and
                // actual 980 plot 20; it does not reuse the values from the branches above.
                Motion.Motion.mAcm_AxGetCmdPosition(m_Axis.Handle, ref pcmd);
                Motion.Motion.mAcm_AxGetActualPosition(m_Axis.Handle, ref pfb);
                plag = (pcmd - pfb);

                myPoint4.X = time;
                myPoint4.Y = plag;
                if (myPoint4.X > myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = myPoint4.X + 1;
                    myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Max - setTimeLength;
                }
                if (myPoint4.Y > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = myPoint4.Y + 1;
                }
                if (myPoint4.Y < myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = myPoint4.Y - 1;
                }
                myLagPosCurve.AddPoint(myPoint4);
            }

            // Keeps about ten or fewer major divisions: a 0..10000 range with step 500 gives 20 >
            // 10, so the step doubles to 1000 and the minor step becomes 500; it doubles at most
            // once per tick, so a large jump needs several ticks.
            if ((myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / myPane.YAxis.Scale.MajorStep > 10)
            {
                myPane.YAxis.Scale.MajorStep = myPane.YAxis.Scale.MajorStep * 2;
                myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
            }

            // One Refresh per tick draws all the points and scale changes made above.
            GraphControlAxisScope.Refresh();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Container that owns timer1, so disposing it also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows.Forms Designer
        //It can be modified using the Windows.Forms Designer.  
        //Do not modify it using the code editor.
        protected override void Dispose(bool disposing)
        {
            // Disposing the container here also disposes timer1, so no ticks reach the control
            // once it is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Designer layout: docks the chart to fill the control, turns off horizontal and vertical
        /// zoom, zeroes the scroll ranges, creates the 20 ms timer in the container and wires Tick
        /// and Load; it must run before the constructor reads the pane.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GraphControlAxisScope = new ZedGraph.ZedGraphControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // GraphControlAxisScope
            // 
            this.GraphControlAxisScope.BackColor = System.Drawing.SystemColors.Control;
            this.GraphControlAxisScope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphControlAxisScope.IsEnableHZoom = false;
            this.GraphControlAxisScope.IsEnableVZoom = false;
            this.GraphControlAxisScope.Location = new System.Drawing.Point(0, 0);
            this.GraphControlAxisScope.Name = "GraphControlAxisScope";
            this.GraphControlAxisScope.ScrollGrace = 0;
            this.GraphControlAxisScope.ScrollMaxX = 0;
            this.GraphControlAxisScope.ScrollMaxY = 0;
            this.GraphControlAxisScope.ScrollMaxY2 = 0;
            this.GraphControlAxisScope.ScrollMinX = 0;
            this.GraphControlAxisScope.ScrollMinY = 0;
            this.GraphControlAxisScope.ScrollMinY2 = 0;
            this.GraphControlAxisScope.Size = new System.Drawing.Size(334, 301);
            this.GraphControlAxisScope.TabIndex = 23;
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AxisScopeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphControlAxisScope);
            this.Name = "AxisScopeView";
            this.Size = new System.Drawing.Size(334, 301);
            this.Load += new System.EventHandler(this.AxisScopeView_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
