/*
 * Wraps one BSpline for an editor, forwarding each edit to it and then raising change events so
 * views can refresh. Edits that change the control points or the degree regenerate uniform knots
 * through SetUniform, so any custom knot vector is replaced. CurveChanged is raised last after
 * every edit.
 */
using System;
using System.Collections.Generic;

namespace Common_Motion_Utility.EtherCAT
{
    public class BSplinePresenter : ISplinePresenter
    {
        public delegate void KnotListUpdateHandler(BSplinePresenter sender);
        public delegate void ControlPointUpdateHandler(ISplinePresenter sender);
        /// <summary>
        /// Events start with an empty handler, so they can be raised without null checks.
        /// </summary>
        public event KnotListUpdateHandler KnotListUpdated = delegate { };
        public event ControlPointUpdateHandler ControlPointUpdated = delegate { };
        public event CurveChangedHandler CurveChanged = delegate { };

        public ISpline Spline
        {
            get { return this.spline; }
        }
        public BSpline BSpline
        {
            get { return this.spline; }
        }

        public void SetControlPoint(int index, PointD value)
        {
            spline.SetCtrlPoint(index, value);
            ControlPointUpdated(this);
            CurveChanged(this);
        }

        public void InsertControlPoint(int index, PointD point)
        {
            List<PointD> ctrlList = SplineUtil.CloneAndInsertCtrlPoints(this.spline, index, point);
            spline.SetUniform(spline.Degree, ctrlList);
            KnotListUpdated(this);
            ControlPointUpdated(this);
            CurveChanged(this);
        }
        public void DeleteCtrlPoint(int index)
        {
            List<PointD> ctrlList = new List<PointD>(this.spline.CtrlPoint);
            // An out-of-range index throws here, before the spline or any event is touched.
            ctrlList.RemoveAt(index);
            this.spline.SetUniform(this.spline.Degree, ctrlList);
            KnotListUpdated(this);
            ControlPointUpdated(this);
            CurveChanged(this);
        }

        public void SetKnotList(List<double> knotList)
        {
            // Set stores the knot list before validating it, so on rejection ToUniform replaces it
            // with uniform knots for the current points.
            if (!this.spline.Set(this.spline.Degree, new List<PointD>(this.spline.CtrlPoint), knotList))
                this.spline.ToUniform();
            KnotListUpdated(this);
            CurveChanged(this);
        }

        public void SetDegree(int degree)
        {
            this.spline.SetUniform(degree, new List<PointD>(this.spline.CtrlPoint));
            KnotListUpdated(this);
            CurveChanged(this);
        }

        public void ToUniform()
        {
            this.spline.ToUniform();
            KnotListUpdated(this);
            CurveChanged(this);
        }

        public void ResetSpline(int degree)
        {
            this.spline = new BSpline();
            // An empty control list is invalid, so the new spline samples to an empty point list
            // until enough points are added.
            this.spline.SetUniform(degree, new List<PointD>());               
            
            ControlPointUpdated(this);
            KnotListUpdated(this);
            CurveChanged(this);
        }
        private BSpline spline = new BSpline();

        public void Save(string path)
        {
            throw new Exception("Not support");
        }

        public void Load(string path)
        {
            throw new Exception("Not support");
        }
    }
}
