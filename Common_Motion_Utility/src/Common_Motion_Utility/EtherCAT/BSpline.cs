/*
 * Holds a B-spline curve of 2D points as a degree, a list of control points and a knot vector, and
 * samples that curve into a list of points. Set and SetUniform store their inputs and record
 * whether they form a valid spline. SetUniform and ToUniform rebuild the knots as a clamped
 * uniform vector sized from the control count and degree. CalcIntpPosiList returns nothing for an
 * invalid spline; otherwise, for each sample parameter, FindL picks the knot span and Deboor
 * blends the control points recursively.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace Common_Motion_Utility.EtherCAT
{
    public class BSpline : ISpline
    {
        public BSpline() { }

        //ISpline/////////////////////////////////////////////////////////////////////
        public bool IsValid { get{ return this.isValid; } }
        public int Degree { get{ return this.degree; } }
        public ReadOnlyCollection<PointD> CtrlPoint { get { return this.ctrl.AsReadOnly(); } }
        public ReadOnlyCollection<double> Knot { get { return this.knot.AsReadOnly(); } }

        //Function////////////////////////////////////////////////////////////////////
        public bool Set(int degree, List<PointD> ctrl, List<double> knot)
        {
            // The caller's lists are kept as the same objects, and the fields are assigned even
            // when validation then fails, so rejected input stays readable through CtrlPoint and
            // Knot.
            this.degree = degree;
            this.ctrl = ctrl;
            this.knot = knot;
            if (!IsValidBSpline(degree, ctrl, knot))
                return isValid = false;
            return isValid = true;
        }

        public bool SetUniform(int degree, List<PointD> ctrl)
        {
            this.degree = degree;
            this.ctrl = ctrl;
            this.ToUniform();
            if (!IsValidBSpline(degree, ctrl, knot))
                return isValid = false;
            return isValid = true;
        }

        /// <summary>
        /// Accepts only degree &gt;= 1, more control points than the degree, exactly degree + count
        /// + 1 knots, and knots that never decrease; e.g. degree 3 with 5 points needs 9 knots.
        /// </summary>
        private static bool IsValidBSpline(int degree, List<PointD> ctrl, List<double> knot)
        {
            if (ctrl.Count < 1 || knot.Count < 1)
                return false;
            if (ctrl.Count <= degree || degree < 1)
                return false;
            if (knot.Count != degree + ctrl.Count + 1)
                return false;
            for (int i = 1; i < knot.Count; i++)
            {
                if (knot[i] < knot[i - 1])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Indices at or past the end are ignored without error, and neither the knots nor the
        /// validity flag are touched.
        /// </summary>
        public void SetCtrlPoint(int index, PointD value)
        {
            if (index >= ctrl.Count)
                return;
            ctrl[index] = value;
        }

        public void ToUniform()
        {
            // Example: degree 3 with 5 points gives 9 knots and firstRoot 4, so the vector is
            // 0,0,0,0,1,2,2,2,2, with repeated end knots clamping both ends.
            double[] knot = new double[this.ctrl.Count + this.degree + 1];
            {
                // Capping at half the length keeps the left and right runs from overlapping when
                // there are too few control points; validation then rejects that spline.
                int firstRoot = Math.Min(this.degree + 1, knot.Length / 2);    //how many zero are left side.
                int i = 0;
                //(Degree+1) times of zero.
                for (i = 0; i < firstRoot; i++)
                    knot[i] = 0;

                //Count= knoNCount-(Degree+1)- 1*2(Degree+1 zero and an extra point )
                for (i = firstRoot; i < knot.Length - firstRoot; i++)
                    knot[i] = i - firstRoot + 1;

                double root = knot[knot.Length - firstRoot - 1] + 1;
                for (i = knot.Length - firstRoot; i < knot.Length; i++)
                    knot[i] = root;
            }
            this.knot = new List<double>(knot);

            this.isValid = IsValidBSpline(this.degree, this.ctrl, this.knot);
        }

        //Mapper//////////////////////////////////////////////////////////
        public List<PointD> CalcIntpPosiList(int maxSegCount)
        {
            List<PointD> posiList = new List<PointD>();
            if (maxSegCount < this.CtrlPoint.Count || !this.isValid)
                return posiList;

            // Samples maxSegCount evenly spaced parameters from Knot[Degree] to Knot[count]
            // inclusive; with knots 0,0,0,0,1,2,2,2,2 and maxSegCount 5, du is 0.5, giving u = 0,
            // 0.5, 1, 1.5, 2. A valid spline has at least two points, so the guard keeps the
            // divisor positive.
            double du = (this.Knot[this.CtrlPoint.Count] - this.Knot[this.Degree]) / (maxSegCount - 1);
			for (int i = 0; i < maxSegCount; i++){
                posiList.Add(this.CalcIntpPosi(du * i + this.Knot[this.Degree]));
			}
			return posiList;
		}

        private PointD CalcIntpPosi(double u)
        {
            if (u >= this.Knot[this.CtrlPoint.Count])
                u = this.Knot[this.CtrlPoint.Count];
            int l = FindL(u);
            return Deboor(u, this.Degree, l);
        }

        /// <summary>
        /// Recursive de Boor step: level k blends results i-1 and i of level k-1 by ratio = (u -
        /// t[i]) / (t[i+Degree+1-k] - t[i]), and reaches control points at k = 0; a zero-width knot
        /// interval gives ratio 0. Each call makes two recursive calls, so cost grows as 2^Degree.
        /// </summary>
        private PointD Deboor(double u, int k, int i)
        {
            if (i < 0)
                return new PointD(0, 0);
            if (k == 0) // && (i >= 0)
                return this.CtrlPoint[i];
            double ratio = 0;
            if (this.Knot[i + this.Degree + 1 - k] - this.Knot[i] != 0)
            {
                ratio = (u - this.Knot[i]) / (this.Knot[i + this.Degree + 1 - k] - this.Knot[i]);
            }

            var K1 = Deboor(u, k - 1, i - 1);
            K1.X *= 1 - ratio;
            K1.Y *= 1 - ratio;

            var K2 = Deboor(u, k - 1, i);
            K2.X *= ratio;
            K2.Y *= ratio;

            return new PointD(K1.X + K2.X, K1.Y + K2.Y);
        }

        /// <summary>
        /// Returns the span i with Knot[i] &lt;= u &lt; Knot[i+1]; at the curve's end u equals
        /// Knot[count], and the second test picks the last non-empty span, e.g. u = 2 over
        /// 0,0,0,0,1,2,2,2,2 gives 4.
        /// </summary>
        private int FindL(double u)
        {
            // FindSpan
            for (int i = 0; i < this.Knot.Count - 1; i++)
            {
                if ((u >= this.Knot[i]) && (u < this.Knot[i + 1]))
                    return i;
                else if ((u == this.Knot[this.CtrlPoint.Count]) && (u >= this.Knot[i]) && (u <= this.Knot[i + 1]))
                    return i;
            }
            return this.Knot.Count - 1;
        }

        List<PointD> ctrl = new List<PointD>();
        List<double> knot = new List<double>();
        bool isValid;
        int degree;
    }
}
