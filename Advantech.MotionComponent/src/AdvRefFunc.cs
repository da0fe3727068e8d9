// Byte-buffer structures that read and write their own fields at fixed offsets (used by the
// path, CAM and torque-table files), and the numeric check of the CAM editor.
using System;

namespace AdvRefFunc
{
    /// <summary>
    /// Reads and writes values at baseOffset plus a field offset, in the machine's byte order as
    /// BitConverter uses it. For example, with baseOffset 16, SetInt32(4, v) writes bytes 20 to 23.
    /// </summary>
    public class SelfMarshalledStruct
    {
        protected byte[] data;
        protected int baseOffset;

        public SelfMarshalledStruct(int size)
        {
            data = new byte[size];
            baseOffset = 0;
        }

        /// <summary>
        /// Wraps the caller's array without copying, so several structures can view parts of one
        /// buffer and their writes land in it.
        /// </summary>
        public SelfMarshalledStruct(byte[] data, int offset)
        {
            this.data = data;
            baseOffset = offset;
        }

        public byte[] Data
        {
            // Returns the whole array, including bytes before baseOffset.
            get { return data; }
        }

        public byte GetByte(int offset) { return data[baseOffset + offset]; }
        public void SetByte(int offset, byte value) { data[baseOffset + offset] = value; }
        public UInt16 GetUInt16(int offset) { return BitConverter.ToUInt16(data, baseOffset + offset); }
        /// <summary>
        /// An offset that runs past the array's end throws rather than growing the buffer.
        /// </summary>
        public void SetUInt16(int offset, UInt16 value) { Array.Copy(BitConverter.GetBytes(value), 0, data, baseOffset + offset, 2); }
        public Int32 GetInt32(int offset) { return BitConverter.ToInt32(data, baseOffset + offset); }
        public void SetInt32(int offset, Int32 value) { Array.Copy(BitConverter.GetBytes(value), 0, data, baseOffset + offset, 4); }
        public UInt32 GetUInt32(int offset) { return BitConverter.ToUInt32(data, baseOffset + offset); }
        public void SetUInt32(int offset, UInt32 value) { Array.Copy(BitConverter.GetBytes(value), 0, data, baseOffset + offset, 4); }
        public Double GetDouble(int offset) { return BitConverter.ToDouble(data, baseOffset + offset); }
        public void SetDouble(int offset, Double value) { Array.Copy(BitConverter.GetBytes(value), 0, data, baseOffset + offset, 8); }
    }

    public static class NumericFunction
    {
        public static bool IsNumeric(string text)
        {
            double d;
            // Parses with the current culture, so a separator such as "1,5" may pass or fail
            // depending on locale. Null or empty text gives false.
            return double.TryParse(text, out d);
        }
    }
}
