/*
 * Lays out a motion path record as a byte buffer with typed accessors at fixed offsets: a 48-byte
 * header, then one 8-byte end value per axis, with 8-byte center entries starting at offset 24.
 * Arc_Center and Line_Arc_End are 8-byte views, each holding one double, which _PathData builds at
 * computed offsets.
 */
using AdvRefFunc;
using System;
using System.Runtime.InteropServices;
namespace Common_Motion_Utility
{
    public class _PathData : SelfMarshalledStruct
    {
        /// <summary>
        /// The size is fixed when the record is constructed: with the default 32 axes, 48 + 8 * 32
        /// = 304 bytes.
        /// </summary>
        public _PathData() : base(48 + 8 * MaxIpoAxesNum) { }
        public _PathData(byte[] data, int offset) : base(data, offset) { }
        public _PathData(IntPtr pData, int offset) : base(48 + 8 * MaxIpoAxesNum)
        {
            // Copies the whole record from native memory at pData plus offset into the managed
            // buffer.
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, 48 + 8 * MaxIpoAxesNum);
        }
        /// <summary>
        /// This is static and writable, so changing it affects only records constructed afterwards.
        /// </summary>
        public static int MaxIpoAxesNum = 32;
        public byte Cmd { get { return GetByte(0); } set { SetByte(0, value); } }
        public byte Mode { get { return GetByte(1); } set { SetByte(1, value); } }
        public uint NullPara { get { return GetUInt32(2); } set { SetUInt32(2, value); } }
        public ushort NullPara1 { get { return GetUInt16(6); } set { SetUInt16(6, value); } }
        public double FH { get { return GetDouble(8); } set { SetDouble(8, value); } }
        public double FL { get { return GetDouble(16); } set { SetDouble(16, value); } }
        public Arc_Center ArcCenter(int index)
        {
            // Adding baseOffset keeps the view correct when this record sits inside a larger
            // buffer; index 2 gives baseOffset + 40.
            return new Arc_Center(Data, baseOffset + 24 + index * 8);
        }

        public Line_Arc_End LineArcEnd(int index)
        {
            // With 32 axes, index 31 covers bytes 296 to 303, the last bytes of the record.
            return new Line_Arc_End(Data, baseOffset + 48 + index * 8);
        }
    }
    public class Arc_Center : SelfMarshalledStruct
    {
        public Arc_Center() : base(8) { }
        public Arc_Center(byte[] data, int offset) : base(data, offset) { }
        public Arc_Center(IntPtr pData, int offset) : base(8)
        {
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, 8);
        }
        public double CenterValue { get { return GetDouble(0); } set { SetDouble(0, value); } }
    }
    public class Line_Arc_End : SelfMarshalledStruct
    {
        public Line_Arc_End() : base(8) { }
        public Line_Arc_End(byte[] data, int offset) : base(data, offset) { }
        public Line_Arc_End(IntPtr pData, int offset) : base(8)
        {
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, 8);
        }
        public double EndValue { get { return GetDouble(0); } set { SetDouble(0, value); } }
    }
}
