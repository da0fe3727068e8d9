using System;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Provides event data for the GroupVelHighEnd event.
    /// </summary>
    public class GroupVelHighEndEventArgs : EventArgs
    {
        #region Variable Definition

        /// <summary>
        /// Internal with no public getter, so handlers outside this assembly cannot reach the
        /// group.
        /// </summary>
        internal Group Gp;

        #endregion

        /// <summary>
        /// Constructor of the GroupVelHighEndEventArgs class.
        /// </summary>
        /// <param name="VHEndGp">The groups that raise this event.</param>
        public GroupVelHighEndEventArgs(Group VHEndGp)
        {
            Gp = VHEndGp;
        }
    }

}
