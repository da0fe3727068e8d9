/*
 * Holds a planar curve as control points, each with one tightness value, and turns it into a list
 * of interpolated positions. Set stores both lists and records whether they pass validation.
 * CalcIntpPosiList works only while that flag is true. It walks each pair of neighbouring points
 * (a sector), gives each sector a share of samples by its chord length, and evaluates a cubic
 * Hermite curve whose end tangents come from GetTanget. SetCtrlPoint and SetTightness edit entries
 * in place without rechecking validity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Common_Motion_Utility.EtherCAT
{
    public class CardinalSpline : ISpline
    {
        /// <summary>
        /// After Set these are the caller's own list objects, not copies, so later changes the
        /// caller makes to them reach the spline.
        /// </summary>
        private List<PointD> ctrl = new List<PointD>();
        private List<double> tightness = new List<double>();
        /// <summary>
        /// Only Set writes this flag; the per-entry setters leave it as it is.
        /// </summary>
        private bool isValid = false; 

        public bool IsValid
        {
            get { return isValid; }
        }

        public ReadOnlyCollection<double> Tightness
        {
            get { return tightness.AsReadOnly(); }
        }

        public ReadOnlyCollection<PointD> CtrlPoint
        {
            get { return ctrl.AsReadOnly(); }
        }

        public bool Set(List<PointD> ctrl, List<double> tightness)
        {
            // The lists are stored even when validation fails, so CtrlPoint and Tightness then
            // expose the rejected data while IsValid is false.
            this.tightness = tightness;
            this.ctrl = ctrl;

            if (!IsValidCardinalSpline(ctrl, tightness))
            {
                return isValid = false;
            }

            return isValid = true;
        }

        public void SetCtrlPoint(int index, PointD value)
        {
            // Only indexes past the end are ignored here.
            if (index >= ctrl.Count)
            {
                return;
            }
            ctrl[index] = value;
        }

        public void SetTightness(int index, double value)
        {
            if (index >= tightness.Count)
            {
                return;
            }

            // Clamped into the 0..1 range that IsValidCardinalSpline demands, so 1.5 becomes 1.0
            // and -0.2 becomes 0.0.
            if (value < 0.0)
            {
                value = 0.0;
            }

            if (value > 1.0)
            {
                value = 1.0;
            }

            tightness[index] = value;
        }

        private bool IsValidCardinalSpline(List<PointD> ctrl, List<double> tightness)
        {
            // Valid means one tightness per point, at least two points (one sector), and every
            // tightness within 0..1.
            if (ctrl.Count != tightness.Count)
            {
                return false;
            }

            if (ctrl.Count < 2)
            {
                return false;
            }

            foreach (var item in tightness)
            {
                if (item < 0 || item > 1)
                {
                    return false;
                }
            }

            return true;
        }


        /// <param name="maxSegCount">
        /// 
        /// 최대 세그먼트 개수. 
        /// 예를 들어, 제어점이 4개이고 최대 세그먼트 개수가 100이다.
        /// 
        /// 그렇다면, 적어도 섹터가 3개 이상 있기 때문에 그들을 연결하는데 
        /// 1개의 세그먼트가 필요하다.
        /// 
        /// 그렇다면 그것을 제외한 99개의 세그먼트가 3개의 섹터에 적당히 
        /// 분배돼서 들어가게 된다. 섹터별로 99를 3을 나눈 33개가 들어간다는 말이 아니다.
        /// 이것은 섹터에 할당되는 세그먼트의 비율에 대한 이야기이다.
        /// 
        /// </param>
        public List<PointD> CalcIntpPosiList(int maxSegCount)
        {
            List<PointD> intpPoints = new List<PointD>();

            // Returns an empty list if the budget is below the number of control points or the
            // last Set was rejected.
            if (maxSegCount < CtrlPoint.Count || !isValid)
            {
                return intpPoints;
            }

            // Worked example: a budget of 100 with 4 control points leaves 96 samples to share
            // among 3 sectors.
            int minTotalSegCount = maxSegCount - CtrlPoint.Count;

            for (int i = 0; i < CtrlPoint.Count - 1; i++)
            {
                AddIntpPointToList(intpPoints, i, minTotalSegCount);
            }

            // Each sector emits its start point but stops before its end, so the last control
            // point is added here exactly once.
            intpPoints.Add(ctrl[ctrl.Count - 1]);

            return intpPoints;
        }

        /// <summary>
        /// The sample count is proportional to chord length and rounded up. With 96 to share and
        /// chords of 1, 2 and 1 (total 4), the sectors get 24, 48 and 24. When a ratio isn't whole,
        /// rounding up can make the total slightly exceed the share.
        /// </summary>
        private void AddIntpPointToList(List<PointD> intpPoints, int sectorIndex, int minTotalSegCount)
        {
            //그 섹터가 차지하는 비율만큼.
            int sectorSegCount = (int)Math.Ceiling((minTotalSegCount * GetLineLength(
                CtrlPoint[sectorIndex], CtrlPoint[sectorIndex + 1]) / GetTotalLineLength()));

            for (int i = 0; i < sectorSegCount; i++)
            {
                PointD tangent = GetTanget(sectorIndex);
                PointD tangent1 = GetTanget(sectorIndex + 1);

                // s runs 0, 1/n, ..., (n-1)/n, so s=1, the next control point, is left to the next
                // sector or the final Add.
                double s = i / (double)sectorSegCount;

                var p = HermiteBase(ctrl[sectorIndex], ctrl[sectorIndex + 1], 
                    tangent, tangent1, s);

                intpPoints.Add(p);
            }
        }

        private double GetTotalLineLength()
        {
            double sum = 0;

            for (int i = 0; i < ctrl.Count - 1; i++)
            {
                sum += GetLineLength(ctrl[i], ctrl[i + 1]);
            }

            return sum;
        }

        private static double GetLineLength(PointD p0, PointD p1)
        {
            return Math.Sqrt((p1.X - p0.X) * (p1.X - p0.X) + (p1.Y - p0.Y) * (p1.Y - p0.Y));
        }     

        /// <summary>
        /// The tangent at point i is its tightness times the vector from point i-1 to point i+1. At
        /// the ends the missing neighbour is replaced by the point itself, so point 0 gets
        /// tightness[0]·(P1−P0) and the last point gets its tightness·(Plast−Pprev). Tightness 0
        /// gives a zero tangent.
        /// </summary>
        private PointD GetTanget(int index)
        {
            int prev = index - 1;
            int next = index + 1;

            if (prev < 0)
            {
                prev = 0;
            }
            
            if (next == CtrlPoint.Count)
            {
                next = CtrlPoint.Count - 1;
            }

            PointD tangent;

            tangent.X = tightness[index] * (ctrl[next].X - ctrl[prev].X);
            tangent.Y = tightness[index] * (ctrl[next].Y - ctrl[prev].Y);
            return tangent;
        }

        /// <summary>
        /// Applies the scalar Hermite blend to X and Y independently.
        /// </summary>
        private PointD HermiteBase(PointD point, PointD point1, PointD tangent, PointD tangent1, double s)
        {
            PointD a;

            a.X = HermiteBase(point.X, point1.X, tangent.X, tangent1.X, s);
            a.Y = HermiteBase(point.Y, point1.Y, tangent.Y, tangent1.Y, s);

            return a;

        }

        private double HermiteBase(
            double point, 
            double point1, 
            double tangent, 
            double tangent1, double s)
        {
            // These are the cubic Hermite weights. At s=0 the result is exactly point and at s=1
            // exactly point1, and both tangent weights vanish at the ends, so neighbouring sectors
            // meet at their shared control point.
            return (2 * s * s * s - 3 * s * s + 1) * point + 
                (s * s * s - 2 * s * s + s) * tangent + 
                ( -2 * s * s * s + 3 * s  * s) * point1 + 
                ( s * s * s - s * s) * tangent1;
        }
    }
}
