/*
 * Reads and writes SDO entries (index and sub-index) on one EtherCAT slave through the Advantech
 * motion library, and turns the values into display text. The slave is chosen by the static
 * device, ring and slave fields, which are set once through InitialDevice and then shared by every
 * later call. Reads and writes choose a CLR type from the entry's byte size and type name, then
 * call the library overload for that type. Two formatters render values as "16#hex(decimal)" text
 * or as 0x-prefixed text, and FloatToHex supplies the hex digits of a float for the second one.
 */
using System;
using System.Text;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace EthercatTool
{
    public class SdoContentRW
    {
        #region public variable
        /// <summary>
        /// Shared by every read and write. Its Handle is read on each call, so InitialDevice must
        /// run first. If it is null, reads throw a NullReferenceException to the caller, while
        /// writes catch the exception and return -1.
        /// </summary>
        public static MotionDevice SelMotionDev = null;
        /// <summary>
        /// RingNo and SlaveId give the address used by every library call. Because they are static,
        /// all callers share one target slave, and changing them redirects every later read and
        /// write.
        /// </summary>
        public static ushort RingNo = 0;
        public static ushort SlaveId = 0;
        /// <summary>
        /// Gates GetSDOValue and SetSDOValue. When false, neither one reaches the device.
        /// </summary>
        public static bool IsMotionMode = true;
        #endregion

        #region public method
        /// <summary>
        /// Stores the device and address without checking them. Call it before any read or write.
        /// </summary>
        public static void InitialDevice(MotionDevice selMotionDev, ushort slaveId, ushort ringNo)
        {
            SelMotionDev = selMotionDev;
            SlaveId = slaveId;
            RingNo = ringNo;
        }
        /// <summary>
        /// When IsMotionMode is false, returns 1 and leaves refValue as the caller passed it.
        /// </summary>
        public static uint GetSDOValue(ushort index, ushort subIndex, uint size, string type, ref object refValue)
        {
            if (IsMotionMode)
                return MotionGetSDOValue(index, subIndex, size, type, ref refValue);
            return 1;
        }
        /// <summary>
        /// When IsMotionMode is false, returns 0 and writes nothing.
        /// </summary>
        public static int SetSDOValue(ushort index, ushort subIndex, uint size, string type, object value)
        {
            if (IsMotionMode)
                return MotionSetSDOValue(index, subIndex, size, type, value);

            return 0;
        }
        /// <summary>
        /// Picks a CLR type from the byte size (1, 2, 4 or 8) and the type name, reads into a
        /// zeroed local of that type through the matching library overload, and boxes the result
        /// into Value. Callers must unbox to that exact type; for example, size 2 with "UINT"
        /// yields a boxed ushort. Apart from the STRING and BYTE prefix checks, type names are
        /// compared exactly and are case-sensitive.
        /// </summary>
        public static uint MotionGetSDOValue(ushort index, ushort subIndex, uint size, string strType, ref object Value)
        {
            uint ret = 1;

            // Checked before the size switch and case-insensitive, so any name starting with
            // "string", of any size, is read as text.
            if (strType.ToUpper().StartsWith("STRING"))
            {
                string str = "";
                ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref str);
                Value = str;
                return ret;
            }

            switch (size)
            {
                case 1:
                    // A lowercase "sint" does not match here and falls through to the unsigned
                    // byte branch.
                    if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                    {
                        sbyte b = 0;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    else if (strType == "BOOL")
                    {
                        bool b = false;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    else
                    {
                        // Every other 1-byte name, such as "USINT" or "BYTE", is read as an
                        // unsigned byte.
                        byte b = 0;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    break;
                case 2:
                    if (strType == "UINT" || strType == "WORD" || strType == "BITARR16")
                    {
                        ushort b = 0;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    else if (strType == "INT")
                    {
                        short b = 0;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    else
                    {
                        // Other 2-byte names are read as a signed 16-bit value, the same type as
                        // the INT branch.
                        Int16 b = 0;
                        ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                        Value = b;
                    }
                    break;
                case 4:
                    {
                        if (strType == "UDINT" || strType == "DWORD")
                        {
                            uint b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                        else if (strType == "REAL")
                        {
                            float b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                        else
                        {
                            // Other 4-byte names, including "DINT", are read as Int32.
                            Int32 b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                    }
                    break;
                case 8:
                    {
                        if (strType == "ULINT")
                        {
                            ulong b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                        else if (strType == "LINT")
                        {
                            long b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                        else if (strType == "LREAL")
                        {
                            double b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                        else
                        {
                            // Other 8-byte names are read as an unsigned 64-bit value.
                            UInt64 b = 0;
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                    }
                    break;
                // Covers every size other than 1, 2, 4 and 8, including 0 and odd sizes such as 3
                // or 6.
                default:
                    {
                        if (strType.ToUpper().StartsWith("BYTE"))
                        {
                            // The buffer is sized from size and passed without ref, so the library
                            // fills it in place. A size of 6 gives a 6-byte array, and a size of 0
                            // gives an empty one.
                            byte[] b = new byte[size];
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            Value = b;
                        }
                        else
                        {
                            // A non-BYTE entry of an unusual size is read as a string.
                            string b = "";
                            ret = Motion.mAcm_DevReadSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, ref b);
                            Value = b;
                        }
                    }
                    break;
            }

            // Every branch above assigns ret, so the caller always gets the library's code for the
            // overload that ran.
            return ret;
        }
        /// <summary>
        /// Mirrors the read path, but first converts value with Convert to the chosen type and then
        /// passes it to the matching write overload. The whole body sits in a try block that
        /// swallows every exception. If the conversion throws, the library is never called, nothing
        /// is written, and -1 is returned.
        /// </summary>
        static int MotionSetSDOValue(ushort index, ushort subIndex, uint size, string strType, object value)
        {
            // Stays -1 when any step throws before a library call, or when BOOL text fails to
            // parse.
            int ret = -1;
            try
            {
                if (strType.ToUpper().StartsWith("STRING"))
                {
                    // A null value makes ToString throw. The catch turns that into -1.
                    string newValue = value.ToString();
                    ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, newValue);
                    return ret;
                }

                switch (size)
                {
                    case 1:
                        if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                        {
                            // Accepts boxed numbers or numeric text. A value such as "200"
                            // overflows sbyte, so OverflowException is caught and -1 is returned.
                            sbyte b = Convert.ToSByte(value);
                            ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        else if (strType == "BOOL")
                        {
                            bool b = false;
                            // Parses the text form, so a boxed true (text "True") or "false"
                            // passes, but "1" fails. In that case the write is skipped and -1 is
                            // returned.
                            if (Boolean.TryParse(value.ToString(), out b))
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        else
                        {
                            byte b = Convert.ToByte(value);
                            ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        break;
                    case 2:
                        if (strType == "UINT" || strType == "WORD" || strType == "BITARR16")
                        {
                            ushort b = Convert.ToUInt16(value);
                            ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        else if (strType == "INT")
                        {
                            short b = Convert.ToInt16(value);
                            ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        else
                        {
                            // Other 2-byte names are written as unsigned 16-bit. Values outside
                            // 0..65535 throw, are caught, and return -1.
                            ushort b = Convert.ToUInt16(value);
                            ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                        }
                        break;
                    case 4:
                        {
                            if (strType == "UDINT" || strType == "DWORD")
                            {
                                uint b = Convert.ToUInt32(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else if (strType == "REAL")
                            {
                                float b = Convert.ToSingle(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else if (strType == "DINT")
                            {
                                // Only "DINT" is converted as signed here. Every other unlisted
                                // 4-byte name goes to the unsigned branch below.
                                Int32 b = Convert.ToInt32(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else
                            {
                                // Negative input throws during conversion, so the write is skipped
                                // and -1 is returned.
                                UInt32 b = Convert.ToUInt32(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                        }
                        break;
                    case 8:
                        {
                            if (strType == "ULINT")
                            {
                                ulong b = Convert.ToUInt64(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else if (strType == "LINT")
                            {
                                Int64 b = Convert.ToInt64(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else if (strType == "LREAL")
                            {
                                double b = Convert.ToDouble(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else
                            {
                                // Unlisted 8-byte names are converted as signed Int64.
                                Int64 b = Convert.ToInt64(value);
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                        }
                        break;
                    default:
                        {
                            if (strType.ToUpper().StartsWith("BYTE"))
                            {
                                // The text form of value is converted to bytes by the GlobalVar
                                // helper, and that array is sent as the payload.
                                byte[] b = GlobalVar.HexStringToByteArray_CompleteAccess(value.ToString());
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                            else
                            {
                                // A non-BYTE entry of an unusual size is written as its text.
                                string b = value.ToString();
                                ret = (int)Motion.mAcm_DevWriteSDOData(SelMotionDev.Handle, RingNo, SlaveId, index, subIndex, b);
                            }
                        }
                        break;
                }
            }
            catch (System.Exception)
            {
            }
            // Returns the library code cast to int, or -1 when a conversion or earlier step
            // failed.
            return ret;
        }

        /// <summary>
        /// Formats a value read by MotionGetSDOValue as "16#" plus hex, followed by the decimal
        /// value in parentheses. It switches on bitSize using the values 1, 2, 4 and 8, the same
        /// ones the read path uses as sizes. For example, byte 255 becomes "16#FF(255)". Nothing
        /// here catches exceptions, so a value that Convert cannot handle throws to the caller.
        /// </summary>
        public static string ConvertToCoeValue(int bitSize, object oValue, string DataType)
        {
            string strValue = "";
            // Case-insensitive prefix check. String values are returned as-is, with no hex part.
            if (DataType.ToUpper().StartsWith("STRING"))
            {
                strValue = Convert.ToString(oValue);
                return strValue;
            }

            switch (bitSize)
            {
                case 1:
                    // BOOL gives "True" or "False". Signed bytes print their two's-complement hex,
                    // so -1 gives "16#FF(-1)".
                    if (DataType == "BOOL")
                        strValue = Convert.ToBoolean(oValue).ToString();
                    else if (DataType == "SBYTE" || DataType == "BIT8" || DataType == "SINT")
                        strValue = "16#" + Convert.ToSByte(oValue).ToString("X2") + "(" + Convert.ToSByte(oValue) + ")";
                    else
                        strValue = "16#" + Convert.ToByte(oValue).ToString("X2") + "(" + Convert.ToByte(oValue) + ")";
                    break;
                case 2:
                    // Hex is padded to four digits, so -2 gives "16#FFFE(-2)".
                    if (DataType == "INT")
                        strValue = "16#" + Convert.ToInt16(oValue).ToString("X4") + "(" + Convert.ToInt16(oValue) + ")";
                    else if (DataType == "UINT" || DataType == "WORD" || DataType == "BITARR16")
                        strValue = "16#" + Convert.ToUInt16(oValue).ToString("X4") + "(" + Convert.ToUInt16(oValue) + ")";
                    else
                        strValue = "16#" + Convert.ToInt16(oValue).ToString("X4") + "(" + Convert.ToInt16(oValue) + ")";
                    break;
                case 4:
                    // 32-bit integers are padded to eight hex digits. For example, 16 gives
                    // "16#00000010(16)".
                    if (DataType == "DINT")
                        strValue = "16#" + Convert.ToInt32(oValue).ToString("X8") + "(" + Convert.ToInt32(oValue) + ")";
                    else if (DataType == "UDINT" || DataType == "DWORD")
                        strValue = "16#" + Convert.ToUInt32(oValue).ToString("X8") + "(" + Convert.ToUInt32(oValue) + ")";
                    else if (DataType == "REAL")
                    {
                        // BitConverter.ToString keeps memory byte order. On a little-endian
                        // machine 1.0f gives "0000803F", producing "16#0000803F(1)". That order
                        // differs from FloatToHex, which reverses the bytes.
                        string hexValue = System.BitConverter.ToString(System.BitConverter.GetBytes(Convert.ToSingle(oValue))).Replace("-", "");
                        strValue = "16#" + hexValue + "(" + Convert.ToSingle(oValue) + ")";
                    }
                    else
                        strValue = "16#" + Convert.ToInt32(oValue).ToString("X8") + "(" + Convert.ToInt32(oValue) + ")";
                    break;

                case 8:
                    if (DataType == "LINT")
                        strValue = "16#" + Convert.ToInt64(oValue).ToString("X16") + "(" + Convert.ToInt64(oValue) + ")";
                    else if (DataType == "ULINT")
                        strValue = "16#" + Convert.ToUInt64(oValue).ToString("X16") + "(" + Convert.ToUInt64(oValue) + ")";
                    else if (DataType == "LREAL")
                    {
                        // Same memory-order hex as REAL, but over the 8 bytes of a double.
                        string hexValue = System.BitConverter.ToString(System.BitConverter.GetBytes(Convert.ToDouble(oValue))).Replace("-", "");
                        strValue = "16#" + hexValue + "(" + Convert.ToDouble(oValue) + ")";
                    }
                    else
                        strValue = "16#" + Convert.ToInt64(oValue).ToString("X16") + "(" + Convert.ToInt64(oValue) + ")";
                    break;

                default:
                    {
                        // Only a byte array adds digits. For example, {0x01, 0xAB} gives
                        // "16#01AB", and any other object yields just "16#".
                        string hexString = "16#";
                        if (oValue is byte[])
                            foreach (byte b in ((byte[])oValue))
                                hexString += b.ToString("X2");

                        strValue = hexString.Trim();
                    }
                    break;
            }

            return strValue;
        }
        /// <summary>
        /// The decHex argument picks the format. "Hex" gives "0x" plus lowercase, unpadded hex.
        /// "Both" adds the decimal value in parentheses. Any other string, including lowercase
        /// "hex", gives plain decimal. For a UINT of 255 the three results are "0xff", "0xff (255)"
        /// and "255". Any exception leaves the result as "".
        /// </summary>
        public static string ConvertToPdoValue(object value, EsiType type, string decHex = "Dec")
        {
            string ret = "";
            try
            {
                switch (type)
                {
                    // Converts the bool through a byte, so true shows as "1" or "0x1".
                    case EsiType.BOOL:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToByte(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToByte(value).ToString("x") + " (" + Convert.ToByte(value).ToString() + ")";
                        else
                            ret = Convert.ToByte(value).ToString();
                        break;
                    case EsiType.SINT:
                        // Negative values print their two's-complement hex, so -1 gives "0xff
                        // (-1)" in Both mode.
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToSByte(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToSByte(value).ToString("x") + " (" + Convert.ToSByte(value).ToString() + ")";
                        else
                            ret = Convert.ToSByte(value).ToString();
                        break;
                    case EsiType.USINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToByte(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToByte(value).ToString("x") + " (" + Convert.ToByte(value).ToString() + ")";
                        else
                            ret = Convert.ToByte(value).ToString();
                        break;
                    case EsiType.INT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToInt16(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToInt16(value).ToString("x") + " (" + Convert.ToInt16(value).ToString() + ")";
                        else
                            ret = Convert.ToInt16(value).ToString();
                        break;
                    case EsiType.UINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToUInt16(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToUInt16(value).ToString("x") + " (" + Convert.ToUInt16(value).ToString() + ")";
                        else
                            ret = Convert.ToUInt16(value).ToString();
                        break;
                    case EsiType.DINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToInt32(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToInt32(value).ToString("x") + " (" + Convert.ToInt32(value).ToString() + ")";
                        else
                            ret = Convert.ToInt32(value).ToString();
                        break;
                    case EsiType.UDINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToUInt32(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToUInt32(value).ToString("x") + " (" + Convert.ToUInt32(value).ToString() + ")";
                        else
                            ret = Convert.ToUInt32(value).ToString();
                        break;
                    case EsiType.LINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToInt64(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToInt64(value).ToString("x") + " (" + Convert.ToInt64(value).ToString() + ")";
                        else
                            ret = Convert.ToInt64(value).ToString();
                        break;
                    case EsiType.ULINT:
                        if (decHex == "Hex")
                            ret = "0x" + Convert.ToUInt64(value).ToString("x");
                        else if (decHex == "Both")
                            ret = "0x" + Convert.ToUInt64(value).ToString("x") + " (" + Convert.ToUInt64(value).ToString() + ")";
                        else
                            ret = Convert.ToUInt64(value).ToString();
                        break;
                    // Unlike the integer cases, the hex comes from FloatToHex: it is uppercase and
                    // always eight digits. For example, 1.0f gives "0x3F800000".
                    case EsiType.REAL:
                        if (decHex == "Hex")
                            ret = "0x" + FloatToHex(Convert.ToSingle(value));
                        else if (decHex == "Both")
                            ret = "0x" + FloatToHex(Convert.ToSingle(value)) + " (" + Convert.ToSingle(value).ToString() + ")";
                        else
                            ret = Convert.ToSingle(value).ToString();
                        break;
                    // STRING, UNKNOWN and any unlisted type use ToString. A null value throws here
                    // and is returned as "".
                    case EsiType.STRING:
                        ret = value.ToString();
                        break;
                    case EsiType.UNKNOWN:
                        ret = value.ToString();
                        break;

                    default:
                        ret = value.ToString();
                        break;
                }
            }
            catch (System.Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// Writes each byte as two hex digits, using PadLeft so that 5 becomes "05". Inserting each
        /// pair at index 0 reverses memory order, so on a little-endian machine the most
        /// significant byte comes first. For example, 1.0f has the bytes 00 00 80 3F and gives
        /// "3F800000". Convert.ToString with base 16 yields lowercase digits, hence the ToUpper
        /// call.
        /// </summary>
        private static string FloatToHex(float value)
        {
            byte[] arrayData = BitConverter.GetBytes(value);
            StringBuilder strbufData = new StringBuilder();
            for (int i = 0; i < arrayData.Length; i++)
            {
                string temp = Convert.ToString(arrayData[i], 16).PadLeft(2, '0');
                strbufData.Insert(0, temp.ToUpper());
            }
            return strbufData.ToString();
        }

        #endregion
    }
}
