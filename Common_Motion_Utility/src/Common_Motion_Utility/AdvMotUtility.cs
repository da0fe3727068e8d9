/*
 * Declares shared motion types: a movement mode stored as uint, where Relative is 0 and Absolute
 * is 1; a record pairing a path handle with its count, index and file name; and a ring kind.
 */
using Advantech.Motion;
using Common_Motion_Utility;
using System;

namespace Common_Motion_Utility
{
    public enum MovementMode : uint
    {
        Relative = 0,
        Absolute = 1,
    };

    public struct PATH_INFO
    {
        public IntPtr PathHandle;
        public UInt32 PathCnt;
        public int Index;//add id for used easily
        public string PathFileName;
    };

    public enum RingType { MotionRing, IORing };
}
