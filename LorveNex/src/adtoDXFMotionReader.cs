using System;
using System.Text;
using System.Runtime.InteropServices;

namespace LorveNex
{
    /// <summary>
    /// Static bindings to a native library that must be found at run time; the first call otherwise
    /// throws DllNotFoundException. Every entry point returns a uint status that is not interpreted
    /// here.
    /// </summary>
    class adtoDXFMotionReader
    {
        /// <summary>
        /// 打开DXF文档
        /// </summary>
        /// <param name="dxfFilePath">DXF文件路径</param>
        /// <param name="Proportion">缩放比</param>
        /// <param name="Ellipse_Cut_Min_Angel">椭圆切割最小角度</param>
        /// <param name="Spline_Cut_Step">样条曲线分割精度</param>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtOpenDXF", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtOpenDXF(StringBuilder dxfFilePath, double Proportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step);
        /// <summary>
        /// 关闭文档
        /// </summary>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtCloseDXF", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtCloseDXF();
        /// <summary>
        /// 获取圆弧数据
        /// </summary>
        /// <param name="Center_x">圆心X</param>
        /// <param name="Center_y">圆心Y</param>
        /// <param name="Center_z">圆心Z</param>
        /// <param name="r">半径</param>
        /// <param name="Start_X">起始点X位置</param>
        /// <param name="Start_Y">起始点Y位置</param>
        /// <param name="End_X">结束点X位置</param>
        /// <param name="End_Y">结束点Y位置</param>
        /// <param name="MoveDirection">在当前方向下的移动方向</param>
        /// <param name="Direction">方向(0X 1Y 2Z ,其他为XY)建议默认为XY</param>
        /// <param name="Locus_Num">轨迹ID</param>
        /// <param name="Sample_Num">采样点ID</param>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetArc", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetArc(ref double Center_x, ref double Center_y, ref double Center_z, ref double r, ref double Start_X, ref double Start_Y, ref double End_X, ref double End_Y, ref uint MoveDirection, ref double Start_Angle, ref double End_Angle, uint Direction, uint Locus_Num, uint Sample_Num);
        /// <summary>
        /// 获取直线数据
        /// </summary>
        /// <param name="Start_x">起始点X</param>
        /// <param name="Start_y">起始点Y</param>
        /// <param name="Start_z">起始点Z</param>
        /// <param name="End_x">结束点X</param>
        /// <param name="End_y">结束点Y</param>
        /// <param name="End_z">结束点Z</param>
        /// <param name="k">直线斜率。当 0 > k > 1的时候，建议走X方向。反之走Y方向。k取值范围任意</param>
        /// <param name="Direction">方向(0X 1Y 2Z ,其他为XY)</param>
        /// <param name="Locus_Num">轨迹ID</param>
        /// <param name="Sample_Num">采样ID</param>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetLine", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetLine(ref double Start_x, ref double Start_y, ref double Start_z, ref double End_x, ref double End_y, ref double End_z, ref double k, uint Direction, uint Locus_Num, uint Sample_Num);
        /// <summary>
        /// 获取运动轨迹点的类型
        /// </summary>
        /// <param name="Type">轨迹类型</param>
        /// <param name="Direction">方向(0X 1Y 2Z ,其他为XY)</param>
        /// <param name="Locus_Num">轨迹ID</param>
        /// <param name="Sample_Num">采样ID</param>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetType", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetType(ref uint Type, uint Direction, uint Locus_Num, uint Sample_Num);
        /// <summary>
        /// Writes the number of motion paths into Count.
        /// </summary>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetLocusCount", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetLocusCount(ref uint Count);
        /// <summary>
        /// Writes into Count the number of samples in the path Locus_Num.
        /// </summary>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetSampleCount", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetSampleCount(ref uint Count, uint Locus_Num);
        /// <summary>
        /// Writes the minimum and maximum coordinates on each axis into the six refs, for example
        /// to size a view or check travel limits.
        /// </summary>
        [DllImport("adtoDXFMotionReader.dll", EntryPoint = "AtGetMostValue", CallingConvention = CallingConvention.StdCall)]
        public static extern uint AtGetMostValue(ref double Min_x, ref double Min_y, ref double Min_z, ref double Max_x, ref double Max_y, ref double Max_z);
    }
}
