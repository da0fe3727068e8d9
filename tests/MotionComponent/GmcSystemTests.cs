/*
 * Feeds short G-code programs, one block per string, to GmcSystem.GetPath, which fills a
 * GmcPathList and leaves the end position in CurrentLocation. Curves draws the path on a ZedGraph
 * chart and flattens each curve into x, y pairs, so a straight move gives four numbers: start,
 * then end. Tests check the curve count, endpoints and final position.
 */
using System.Linq;
using Advantech.MotionComponent;
using Xunit;
using ZedGraph;

namespace Tests.MotionComponent
{
    public class GmcSystemTests
    {
        // Draws the path list on a chart and returns its curves' points (the path's only public view).
        private static double[][] Curves(GmcPathList path)
        {
            using (ZedGraphControl graph = new ZedGraphControl())
            {
                path.Draw(graph, 255);
                return graph.GraphPane.CurveList
                    .Select(c => Enumerable.Range(0, c.Points.Count).SelectMany(i => new[] { c.Points[i].X, c.Points[i].Y }).ToArray())
                    .ToArray();
            }
        }

        [Fact]
        public void ShortProgramBecomesItsPath()
        {
            GmcSystem gmc = new GmcSystem(2);
            GmcPathList path = new GmcPathList();
            string[] program = { "G90", "G0 X10 Y0", "G1 X10 Y20 F100", "X30 ; modal G1", "M30", "G1 X99 Y99" };

            Assert.True(gmc.GetPath(program, path, 0, 1));

            double[][] curves = Curves(path);
            Assert.Equal(3, curves.Length);                      // rapid, two feeds; nothing after M30
            // The first curve starts at the origin, where a new GmcSystem stands.
            Assert.Equal(new double[] { 0, 0, 10, 0 }, curves[0]);
            Assert.Equal(new double[] { 10, 0, 10, 20 }, curves[1]);
            Assert.Equal(new double[] { 10, 20, 30, 20 }, curves[2]);
            // CurrentLocation ends at X 30, so the G1 after M30 neither drew nor moved.
            Assert.Equal(30, gmc.CurrentLocation[0]);
        }

        [Fact]
        public void IncrementalModeAndInchUnitsMoveFromTheCurrentPoint()
        {
            GmcSystem gmc = new GmcSystem(2);
            GmcPathList path = new GmcPathList();
            string[] program = { "G1 X10 Y10", "G91", "G1 X5 Y-5", "G90 G20", "G1 X1 Y1" };

            gmc.GetPath(program, path, 0, 1);

            double[][] curves = Curves(path);
            // curves[1] is the G91 move: from (10, 10) by (5, -5) to (15, 5).
            Assert.Equal(new double[] { 10, 10, 15, 5 }, curves[1]);
            Assert.Equal(1, gmc.CurrentLocation[0], 9);          // position now read in inches
        }

        [Fact]
        public void CounterClockwiseArcStartsAndEndsOnItsPoints()
        {
            GmcSystem gmc = new GmcSystem(2);
            GmcPathList path = new GmcPathList();

            gmc.GetPath(new[] { "G1 X10 Y0", "G3 X0 Y10 I0 J0" }, path, 0, 1);

            // Curve 0 is the G1 to (10, 0); curve 1 is the arc, drawn as many points.
            double[] arc = Curves(path)[1];
            Assert.Equal(10, arc[0], 3);
            Assert.Equal(0, arc[1], 3);
            // The last pair is the end point (0, 10).
            Assert.Equal(0, arc[arc.Length - 2], 3);
            Assert.Equal(10, arc[arc.Length - 1], 3);
            for (int i = 0; i < arc.Length; i += 2)              // every point on the radius-10 circle, in the first quadrant
            {
                Assert.Equal(10, System.Math.Sqrt(arc[i] * arc[i] + arc[i + 1] * arc[i + 1]), 3);
                Assert.True(arc[i] > -1e-3 && arc[i + 1] > -1e-3);
            }
        }

        [Fact]
        public void ReferenceReturnUnderAWorkOffsetKeepsTheUnnamedAxis()
        {
            GmcSystem gmc = new GmcSystem(2);
            GmcPathList path = new GmcPathList();
            string[] program = { "G10 P54 X5 Y5", "G1 X10 Y10", "G28 X20" };   // work offset 5, 5; G28 names X only

            gmc.GetPath(program, path, 0, 1);

            Assert.Equal(new double[] { 15, 15, 25, 15 }, Curves(path)[1]);   // first leg, in machine coordinates
            // Y is still 10 in work coordinates, the value the G1 set.
            Assert.Equal(10, gmc.CurrentLocation[1]);
        }

        [Fact]
        public void SubprogramCallReturnsAfterTheCall()
        {
            GmcSystem gmc = new GmcSystem(2);
            GmcPathList path = new GmcPathList();
            string[] program = { "N1 G1 X1 Y0", "N2 M98 N10", "N3 G1 X3 Y0", "N4 M30", "N10 G1 X2 Y5", "N11 M99" };

            // M98 N10 jumps to block N10, M99 returns to the block after the call (N3), and M30
            // then ends before N10 runs again, leaving three curves.
            gmc.GetPath(program, path, 0, 1);

            double[][] curves = Curves(path);
            Assert.Equal(3, curves.Length);
            Assert.Equal(new double[] { 1, 0, 2, 5 }, curves[1]);
            // The return leg starts where the subprogram ended, (2, 5).
            Assert.Equal(new double[] { 2, 5, 3, 0 }, curves[2]);
        }
    }
}
