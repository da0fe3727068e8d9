// Handlers of the axis, group and SCARA events (raised as X(this, e) by their On... methods).
namespace Advantech.MotionComponent
{
    /// <summary>
    /// Delegate types for thirteen events in three families: seven for single axes (motion done,
    /// error stop, latch buffer done, position latch, position compare, velocity high end and
    /// start), three for groups and three for SCARA. Each takes the sender and its own event-args
    /// type. Because each family has its own types, a handler written for one event cannot be
    /// attached to an event of a different type.
    /// </summary>
    public delegate void MotionDoneEventHandler(object sender, MotionDoneEventArgs e);
    public delegate void ErrorStopEventHandler(object sender, ErrorStopEventArgs e);
    public delegate void LatchBufDoneEventHandler(object sender, LatchBufDoneEventArgs e);
    public delegate void PositionLatchEventHandler(object sender, PositionLatchEventArgs e);
    public delegate void PositionCompareEventHandler(object sender, PositionCompareEventArgs e);
    public delegate void VelHighEndEventHandler(object sender, VelHighEndEventArgs e);
    public delegate void VelHighStartEventHandler(object sender, VelHighStartEventArgs e);
    public delegate void GroupMotionDoneEventHandler(object sender, GroupMotionDoneEventArgs e);
    public delegate void GroupVelHighEndEventHandler(object sender, GroupVelHighEndEventArgs e);
    public delegate void GroupVelHighStartEventHandler(object sender, GroupVelHighStartEventArgs e);
    public delegate void ScaraMotionDoneEventHandler(object sender, ScaraMotionDoneEventArgs e);
    public delegate void ScaraVelHighEndEventHandler(object sender, ScaraVelHighEndEventArgs e);
    public delegate void ScaraVelHighStartEventHandler(object sender, ScaraVelHighStartEventArgs e);
}
