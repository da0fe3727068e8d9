/*
 * Builds a new list of the spline's control points with one extra point placed at index: 0 puts it
 * first, the point count appends it, and the spline itself is left unchanged.
 */
using System.Collections.Generic;

namespace Common_Motion_Utility.EtherCAT
{
    public static class SplineUtil
    {
        public static List<PointD> CloneAndInsertCtrlPoints(ISpline spline, int index, PointD point)
        {
            List<PointD> result = new List<PointD>();

            for (int i = 0; i < index; i++)   
            {
                result.Add(spline.CtrlPoint[i]);
            }

            result.Add(point);

            for (int i = index; i < spline.CtrlPoint.Count; i++)
            {
                result.Add(spline.CtrlPoint[i]);
            }

            return result;
        }
    }
}
