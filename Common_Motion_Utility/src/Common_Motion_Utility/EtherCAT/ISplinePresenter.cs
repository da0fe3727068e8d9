/*
 * Describes an editing layer over an ISpline. It inserts, sets and deletes control points, changes
 * the degree, resets, and saves to or loads from a path.
 */
namespace Common_Motion_Utility.EtherCAT
{
    /// <summary>
    /// The sender is the presenter itself, so a handler can read the changed curve through its
    /// Spline.
    /// </summary>
    public delegate void CurveChangedHandler(ISplinePresenter sender);

    public interface ISplinePresenter
    {
        
        event CurveChangedHandler CurveChanged;
        /// <summary>
        /// get spline data
        /// </summary>
        ISpline Spline { get; }

        void SetControlPoint(int index, PointD value);
        void InsertControlPoint(int index, PointD point);

        void DeleteCtrlPoint(int index);
        void SetDegree(int degree);
        void ResetSpline(int degree);
        void Save(string path);
        void Load(string path);
    }
}
