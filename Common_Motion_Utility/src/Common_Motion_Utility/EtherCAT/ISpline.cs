/*
 * Describes a spline over PointD control points. Callers read the points through a read-only view,
 * change them one index at a time, and sample interpolated positions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Common_Motion_Utility.EtherCAT
{
    public interface ISpline
    {
        bool IsValid { get; }
        /// <summary>
        /// read-only
        /// </summary>
        ReadOnlyCollection<PointD> CtrlPoint { get; }
        List<PointD> CalcIntpPosiList(int maxSegCount);
        /// <summary>
        /// set control point
        /// </summary>
        void SetCtrlPoint(int index, PointD value);
    }
}
