/*
 * Lays out a table of points as fixed byte buffers that are read and written at set offsets.
 * CamData is one 32-byte point of four doubles. CamDataStruct is a 4104-byte table: an 8-byte
 * header of two 32-bit values, then 32-byte points. CamData(index) builds a point from the table's
 * bytes, and the file methods save or load the table's raw bytes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using AdvRefFunc;

namespace Common_Motion_Utility
{
    /// <summary>
    /// The four doubles sit at byte offsets 0, 8, 16 and 24, which fill the 32 bytes exactly.
    /// </summary>
    public class CamData : SelfMarshalledStruct
    {
        public CamData() : base(32) { }
        public CamData(Byte[] data, int offset) : base(data, offset) { }
        public CamData(IntPtr pData, int offset) : base(32)
        {
            // Adds the offset to a 64-bit integer view of the pointer, so addresses above the
            // 32-bit range survive this conversion.
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, 32);
        }

        public double XPos
        {
            get { return GetDouble(0); }
            set { SetDouble(0, value); }
        }
        public double YPos
        {
            get { return GetDouble(8); }
            set { SetDouble(8, value); }
        }
        public double Range
        {
            get { return GetDouble(16); }
            set { SetDouble(16, value); }
        }
        public double Slope
        {
            get { return GetDouble(24); }
            set { SetDouble(24, value); }
        }
    }

    /// <summary>
    /// 4104 bytes is the 8-byte header plus room for 128 points of 32 bytes each.
    /// </summary>
    public class CamDataStruct : SelfMarshalledStruct
    {
        public CamDataStruct() : base(4104) {}
        public CamDataStruct(Byte[] data, int offset) : base(data, offset) {}
        public CamDataStruct(IntPtr pData, int offset) : base(4104)
        {
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), data, 0, 4104);
        }

        public UInt32 PointCount
        {
            get { return GetUInt32(0); }
            set { SetUInt32(0, value); }
        }
        public UInt32 Range
        {
            get { return GetUInt32(4); }
            set { SetUInt32(4, value); }
        }

        /// <summary>
        /// Points start after the header, so index 2 begins at byte 8 + 2*32 = 72.
        /// </summary>
        public CamData CamData(int index)
        {
            return new CamData(Data, 8 + index*32);
        }

        public bool WriteToBinaryFile(string filename)
        {
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Create,
             FileAccess.Write, FileShare.None);
                if (fs == null) throw new Exception("Invalid file operation");

                // Only the header and the first PointCount points are written, so a count of 3
                // writes 8 + 3*32 = 104 bytes. Any exception from opening or writing the file is
                // caught, and the method returns false.
                fs.Write(Data, 0, (int)PointCount * 32 + 8);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public bool ReadFromBinaryFile(string filename)
        {
            try
            {
                BinaryReader br = new BinaryReader(new FileStream(filename, FileMode.Open,
             FileAccess.Read, FileShare.Read));
                // A file shorter than the buffer yields a shorter array, which is copied into a
                // full-size table with the remaining bytes left zero.
                byte[] tmpData = br.ReadBytes(Data.Length);
                br.Close();
                byte[] fullData = new byte[Data.Length];
                // A file longer than the buffer contributes only its first Data.Length bytes.
                Array.Copy(tmpData, fullData, tmpData.Length);
                // The object now holds a new array, so it no longer refers to any array it was
                // built from. The offset is reset because the new table starts at index 0.
                data = fullData;
                baseOffset = 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


    }
}
