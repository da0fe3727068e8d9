/*
 * Defines two data-gathering structs: DAQConfig holds five uint settings, and DAQChannelInfo pairs
 * one with a count, a status, an Int32 buffer, and ZedGraph curve data and color.
 */
using System;

namespace Common_Motion_Utility
{
    /// <summary>
    /// Data Gathering item
    /// </summary>
    public struct DAQChannelInfo
    {
        public DAQConfig Config;
        public ushort CurrentCnt;
        public byte Status;
        public Int32[] DataBuffer;
        public ZedGraph.PointPairList PointList;
        public ZedGraph.LineItem Curve;
        public System.Drawing.Color CurveColor;
    }

    public struct DAQConfig
    {
        public uint Period;
        public uint AxisNo;
        public uint Method;
        public uint ChanType;
        public uint Count;
    }
}
