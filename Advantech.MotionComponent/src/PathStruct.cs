// Declare the struct implement of extend GMC PATH structure EGMPath for C#
using System;
using System.Runtime.InteropServices;
using AdvRefFunc;
using System.IO;


namespace Advantech.MotionComponent
{
    /// <summary>
    /// Path Struct based on EGMPath for C#
    /// </summary>.   
    [StructLayout(LayoutKind.Sequential)]
    internal class PathStruct : SelfMarshalledStruct
    {
        /// <summary>
        /// the size of EGMPath is 8 + 600* (48 + 8 *end_points)
        /// </summary>
        public static int MaxIpoAxesNum = 32;   /// Assign by the maximum axes number consider ware. 
        /// <summary>
        /// Buffer size is 600 records of (48 + 8 * axes) bytes plus an 8-byte header. With 8 axes
        /// that is 600 * 112 + 8 = 67208 bytes; with the default 32 it is 600 * 304 + 8 = 182408.
        /// </summary>
        public PathStruct() : base((600 * (48 + 8 * MaxIpoAxesNum)) + 8) { }
        public PathStruct(byte[] data, int offset) : base(data, offset) { }
        public PathStruct(IntPtr pData, int offset)
            : base(600 * (48 + 8 * MaxIpoAxesNum) + 8)
        {
            // ToInt64 keeps the full pointer address.
            long myOffset = pData.ToInt64() + offset;
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(myOffset),
                                                               this.data, 0, 600 * (48 + 8 * MaxIpoAxesNum) + 8);

        }
        public int count
        {
            // The header is the count at byte 0 and NullPara at byte 4. Records start at byte 8.
            get { return base.GetInt32(0); }
            set { base.SetInt32(0, value); }
        }
        public uint NullPara
        {
            get { return base.GetUInt32(4); }
            set { base.SetUInt32(4, value); }
        }
        public _PathData PathData(int index)
        {
            // Record i starts at 8 + i * (48 + 8 * MaxIpoAxesNum). With 8 axes, record 2 starts at
            // 8 + 2 * 112 = 232. The static value must be the one in force when the file was
            // written.
            return new _PathData(this.Data, (8 + (index * (48 + 8 * MaxIpoAxesNum))));
        }
        /// <summary>
        /// Wirte the stucture contents to binary file for saveing. OK
        /// </summary>
        /// <param name="filename">the full path of the target binary file.</param>
        /// <returns>write file result.</returns>
        public bool WriteToBinaryFile(String filename)
        {
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                if (fs == null)
                    throw new Exception("Invalid file operation");
                // Only the header and the first count + 1 records are written, not the whole
                // 600-record buffer.
                fs.Write(this.Data, 0, ((count + 1) * (48 + 8 * MaxIpoAxesNum)) + 8);
                if (fs != null)
                    fs.Close();
                return true;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        /// <summary>
        /// Read an binary file and restore data to local variables.OK
        /// </summary>
        /// <param name="filename">the full path of the binary file.</param>
        /// <returns>read file result.</returns>
        public Boolean ReadFromBinaryFile(String filename)
        {
            try
            {
                BinaryReader FileReader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read));
                
                // At most Data.Length bytes are read. A shorter file yields a shorter array that
                // replaces the buffer, so records beyond the file end cannot be read.
                byte[] fileText = FileReader.ReadBytes(this.Data.Length);
                FileReader.Close();
                data = fileText;
                // baseOffset is reset because the new array holds the structure from byte 0.
                baseOffset = 0;
                return true;
            }
            catch (Exception err)
            {
                return false;
            }
        }

    }
    /// <summary>
    /// Path data struct that according to EGMPathSingleAxisData for C#. 
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]

    public class _PathData : SelfMarshalledStruct
    {
        /// <summary>
        /// The size of EGMPathSignleAxisData is 48 + 8 * end_points. OK
        /// </summary>
        public static int MaxIpoAxesNum = 32;   /// Assign by the maximum axes number consider ware. 
        /// <summary>
        /// This static is separate from PathStruct.MaxIpoAxesNum. It only sizes standalone
        /// instances; the offset constructor uses the caller's buffer.
        /// </summary>
        public _PathData() : base(48 + (8 * MaxIpoAxesNum)) { }

        public _PathData(byte[] data, int offset) : base(data, offset) { }
        public _PathData(IntPtr pData, int offset)
            : base(48 + 8 * MaxIpoAxesNum)
        {
            long myOffset = pData.ToInt64() + offset;
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(myOffset),
                                                               this.data, 0, 48 + 8 * MaxIpoAxesNum);

        }
        /// <summary>
        /// Record layout: Cmd at 0, Mode at 1, padding up to 8, FH at 8, FL at 16, arc centres from
        /// 24, and end points from 48.
        /// </summary>
        public Byte Cmd
        {
            get { return base.GetByte(0); }
            set { base.SetByte(0, value); }
        }
        public Byte Mode
        {
            get { return base.GetByte(1); }
            set { base.SetByte(1, value); }
        }
        public UInt32 NullPara
        {
            get { return base.GetUInt32(2); }
            set { base.SetUInt32(2, value); }
        }
        public UInt16 NullPara1
        {
            get { return base.GetUInt16(6); }
            set { base.SetUInt16(6, value); }
        }
        public Double FH
        {
            get { return base.GetDouble(8); }
            set { base.SetDouble(8, value); }

        }
        public Double FL
        {
            get { return base.GetDouble(16); }
            set { base.SetDouble(16, value); }

        }
        public Arc_Center ArcCenter(int index)
        {
            // Centre slot index sits at 24 + index * 8. Three slots (24, 32, 40) fit before the
            // end points at 48.
            return new Arc_Center(this.Data, this.baseOffset + 24 + (index * 8));
        }
        public Line_Arc_End LineArcEnd(int index)
        {
            // End slot index sits at 48 + index * 8. Index must stay below MaxIpoAxesNum or it
            // reads into the next record.
            return new Line_Arc_End(this.Data, this.baseOffset + 48 + (index * 8));
        }

    }
    /// <summary>
    /// Line arc end struct
    /// </summary>
    public class Line_Arc_End : SelfMarshalledStruct
    {
        /// <summary>
        /// An 8-byte holder for one double end-point value.
        /// </summary>
        public Line_Arc_End() : base(8) { }

        public Line_Arc_End(byte[] data, int offset) : base(data, offset) { }
        public Line_Arc_End(IntPtr pData, int offset)
            : base(8)
        {
            long myOffset = pData.ToInt64() + offset;
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(myOffset),
                                                               this.data, 0, 8);
        }
        public Double EndValue
        {
            get { return base.GetDouble(0); }
            set { base.SetDouble(0, value); }

        }
    }
    /// <summary>
    /// Arc center struct
    /// </summary>
    public class Arc_Center : SelfMarshalledStruct
    {
        /// <summary>
        /// An 8-byte holder for one double arc-centre value.
        /// </summary>
        public Arc_Center() : base(8) { }

        public Arc_Center(byte[] data, int offset) : base(data, offset) { }
        public Arc_Center(IntPtr pData, int offset)
            : base(8)
        {
            long myOffset = pData.ToInt64() + offset;
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(myOffset),
                                                               this.data, 0, 8);

        }
        public Double CenterValue
        {
            get { return base.GetDouble(0); }
            set { base.SetDouble(0, value); }

        }
    }

}
