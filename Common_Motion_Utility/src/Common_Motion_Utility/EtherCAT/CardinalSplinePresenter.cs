/*
 * Owns one CardinalSpline and is the editing path for it. Each edit either forwards to the spline
 * or rebuilds its point and tightness lists and calls Set, then raises CurveChanged so listeners
 * can redraw. Save and Load write and read the points as text lines of X, Y and tightness.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common_Motion_Utility.EtherCAT
{

    public class CardinalSplinePresenter : ISplinePresenter
    {
        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event CurveChangedHandler CurveChanged = delegate { };

        private CardinalSpline spline = new CardinalSpline();

        public ISpline Spline
        {
            get { return spline; }
        }

        public CardinalSpline CardinalSpline
        {
            get {return spline; }
        }       

        public void SetControlPoint(int index, PointD value)
        {
            spline.SetCtrlPoint(index, value);
            CurveChanged(this);
        }

        public void SetTightness(int index, double value)
        {
            spline.SetTightness(index, value);
            CurveChanged(this);
        }

        public void InsertControlPoint(int index, PointD point)
        {
            List<PointD> ctrlPoints = SplineUtil.CloneAndInsertCtrlPoints(
                spline, index, point);

            List<double> tightness = new List<double>();

            // An empty spline gets a single tightness of 0.2 for its first point; with one point,
            // Set still reports invalid until a second point is added.
            if (spline.Tightness.Count == 0)
            {
                tightness.Add(0.2);
            }
            else
            {
                for (int i = 0; i < index; i++)
                {
                    tightness.Add(spline.Tightness[i]);
                }

                // The new point copies the tightness of the point before it, or of the first point
                // when inserted at 0. For example, [0.2, 0.5, 0.8] with an insert at 2 becomes
                // [0.2, 0.5, 0.5, 0.8].
                tightness.Add(spline.Tightness[index > 0 ? index - 1 : 0]);

                for (int i = index; i < spline.Tightness.Count; i++)
                {
                    tightness.Add(spline.Tightness[i]);
                }
            }

            spline.Set(ctrlPoints, tightness);
            CurveChanged(this);
        }

        public void DeleteCtrlPoint(int index)
        {
            // Works on copies and hands them to Set, so validity is rechecked; dropping to one
            // point leaves the spline invalid.
            List<PointD> ctrlPoints = new List<PointD>(spline.CtrlPoint);
            ctrlPoints.RemoveAt(index);

            List<double> tightness = new List<double>(spline.Tightness);
            tightness.RemoveAt(index);

            spline.Set(ctrlPoints, tightness);
            CurveChanged(this);
        }

        public void SetDegree(int degree)
        {

        }

        public void ResetSpline(int degree)
        {
            // Replaces the instance, so references obtained earlier from Spline or CardinalSpline
            // keep pointing at the old curve.
            spline = new CardinalSpline();
            CurveChanged(this);
        }

        public void Save(string path)
        {
            List<string> lines = new List<string>();

            for (int i = 0; i < spline.CtrlPoint.Count; i++)
            {
                // One "X,Y,tightness," line per point. Load reads the first three fields and
                // ignores the trailing empty one. Numbers use the invariant culture on both sides.
                lines.Add(spline.CtrlPoint[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    spline.CtrlPoint[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    spline.Tightness[i].ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");
            }

            // WriteAllLines replaces any existing file at that path.
            System.IO.File.WriteAllLines(path, lines.ToArray());
        }

        public void Load(string path)
        {
            string[] lines = System.IO.File.ReadAllLines(path);
            List<PointD> ctrl = new List<PointD>();
            List<double> tightness = new List<double>();

            foreach (var line in lines)
            {
                // Each line needs at least three comma-separated numbers; a shorter or unparsable
                // line throws before the spline is touched.
                string[] words = line.Split(',');
                ctrl.Add(new PointD(double.Parse(words[0].Trim(), System.Globalization.CultureInfo.InvariantCulture),
                    double.Parse(words[1].Trim(), System.Globalization.CultureInfo.InvariantCulture)));
                tightness.Add(double.Parse(words[2].Trim(), System.Globalization.CultureInfo.InvariantCulture));
            }

            // On rejection, Set has already stored the loaded lists and marked the spline invalid,
            // and the exception skips CurveChanged.
            if (!spline.Set(ctrl, tightness))
            {
                throw new Exception("Invalid spline.");
            }

            CurveChanged(this);
        }
    }
}
