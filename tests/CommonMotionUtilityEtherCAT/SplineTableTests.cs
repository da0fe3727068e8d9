/*
 * Checks spline tables from start to finish through the presenters. A cardinal spline is saved to
 * a temporary file and loaded into a new presenter, B-spline knots are passed through the knot
 * bar's edit handler, and a cardinal table with text that cannot be parsed is loaded. No test
 * shares state with another, since each one builds its own presenters and files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common_Motion_Utility.EtherCAT;
using Common_Motion_Utility.EtherCAT.View;
using Xunit;

namespace Tests.CommonMotionUtilityEtherCAT
{
    /// <summary>
    /// Job 7, the cardinal spline table: points and tightness edited through the presenter, saved
    /// to a file and loaded back.
    /// </summary>
    public class SplineTableTests
    {
        [Fact]
        public void CardinalSpline_SavedTableLoadsBack()
        {
            // Three control points and a tightness on point 1 give the file values other than the
            // defaults to carry.
            CardinalSplinePresenter presenter = new CardinalSplinePresenter();
            presenter.InsertControlPoint(0, new PointD(0, 0));
            presenter.InsertControlPoint(1, new PointD(10, 5));
            presenter.InsertControlPoint(2, new PointD(20, 0));
            presenter.SetTightness(1, 0.5);
            string path = Path.GetTempFileName();
            presenter.Save(path);

            CardinalSplinePresenter loaded = new CardinalSplinePresenter();
            int changed = 0;
            // The handler is attached before Load, so a count of 1 shows that loading a whole
            // table raises CurveChanged once and not once per point.
            loaded.CurveChanged += s => changed++;
            loaded.Load(path);

            Assert.Equal(1, changed);
            Assert.Equal(presenter.CardinalSpline.CtrlPoint, loaded.CardinalSpline.CtrlPoint);
            Assert.Equal(presenter.CardinalSpline.Tightness, loaded.CardinalSpline.Tightness);
        }

        [Fact]
        public void BSpline_KnotsShownInTheBarApplyUnchanged()
        {
            BSplinePresenter presenter = new BSplinePresenter();
            for (int i = 0; i < 4; i++)
                presenter.InsertControlPoint(i, new PointD(i, i));
            presenter.SetDegree(2);
            using (BSplineKnotBar bar = new BSplineKnotBar { Presenter = presenter })
            {
                List<double> knots = new List<double> { 0.25, 0.5, 1, 2, 3, 4, 5 };
                presenter.SetKnotList(knots);

                // The handler is private, so reflection calls it the way a button click would,
                // with a null sender.
                typeof(BSplineKnotBar).GetMethod("btnEditKnot_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { null, EventArgs.Empty });

                Assert.Equal(knots, presenter.BSpline.Knot);
            }
        }

        [Fact]
        public void CardinalSpline_LoadOfATableWithTextFails()
        {
            string path = Path.GetTempFileName();
            // The second row has a word where a number should be, and Load must reject it with
            // FormatException.
            File.WriteAllLines(path, new[] { "0,0,0.2,", "ten,5,0.2," });

            Assert.Throws<FormatException>(() => new CardinalSplinePresenter().Load(path));
        }
    }
}
