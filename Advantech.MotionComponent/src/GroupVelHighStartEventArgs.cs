using System;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Provides event data for the GroupVelHighStart event.
    /// </summary>
    public class GroupVelHighStartEventArgs : EventArgs
    {
        #region Variable Definition

        /// <summary>
        /// Internal with no public getter; outside this assembly only VelHigh is readable.
        /// </summary>
        internal Group Gp;
        private double m_GpVelHigh;

        #endregion

        /// <summary>
        /// Constructor of the GroupVelHighStartEventArgs class.
        /// </summary>
        /// <param name="VHStartGp">The group that raises this event.</param>
        /// <param name="GpVelHigh">The VHigh velocity of group.</param>
        public GroupVelHighStartEventArgs(Group VHStartGp, double GpVelHigh)
        {
            Gp = VHStartGp;
            // Stored exactly as the raiser passed it and exposed read-only through VelHigh.
            m_GpVelHigh = GpVelHigh;
        }
        /// <summary>
        /// Gets the VHigh value that raises this event.
        /// </summary>
        public double VelHigh
        {
            get { return m_GpVelHigh; }
        }
    }

}
