using System;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// The arguments associated with the GroupMotionDone event.
    /// </summary>
    public class GroupMotionDoneEventArgs : EventArgs
    {
        #region Variable Definition

        /// <summary>
        /// Internal with no public getter, so only code in this assembly can read which group
        /// raised the event.
        /// </summary>
        internal Group Gp;
        private uint[] m_MotionIOStatus;

        #endregion

        /// <summary>
        /// Constructor of the GroupMotionDoneEventArgs class.
        /// </summary>
        /// <param name="Group">Refers to the group that raises this event.</param>
        /// <param name="MotionIOStatus">Refers to the group's motion IO status.</param>
        public GroupMotionDoneEventArgs(Group Group, uint[] MotionIOStatus)
        {
            Gp = Group;
            // The array is kept by reference, not copied, so later changes to it by the caller
            // show through MotionIOStatus.
            m_MotionIOStatus = MotionIOStatus;
        }
        /// <summary>
        /// Gets the motion IO status.
        /// </summary>
        public uint[] MotionIOStatus
        {
            get
            {
                return m_MotionIOStatus;
            }
        }
    }
}
