/*
 * A mutable pair of double coordinates used for control and interpolated points, convertible to
 * and from ZedGraph's PointPair for plotting.
 */
namespace Common_Motion_Utility.EtherCAT
{
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public PointD(ZedGraph.PointPair rhs)
        {
            this.X = rhs.X;
            this.Y = rhs.Y;
        }

        public ZedGraph.PointPair ToPointPair()
        {
            return new ZedGraph.PointPair(X, Y);
        }

        /// <summary>
        /// Equality compares X and Y exactly, with no tolerance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is PointD) && (this == (PointD)obj);
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes, so (a, b) and (b, a) share a hash.
            return X.GetHashCode() ^ Y.GetHashCode();
        }

        public static bool operator==(PointD a, PointD b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator!=(PointD a, PointD b)
        {
            return !(a == b);
        }
    }
}
