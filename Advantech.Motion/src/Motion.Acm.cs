// Stands for the Acm_ half of the card driver API (ADVMOT.dll): one declaration for each name and parameter
// form that the callers in this repository use, written from their call sites.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.Motion
{
    public partial class Motion
    {
        // Card type ids and the success code as callers name them on class Motion (DevTypeID holds the ids without the underscore).
        public const uint SUCCESS = (uint)ErrorCode.SUCCESS;
        /// <summary>
        /// Each constant is typed DevTypeID, not uint. So Motion.PCI_1245 == DevTypeID.PCI1245 is
        /// true, and both names work as case labels in a switch over a DevTypeID. A type id that
        /// arrives as a uint must be cast to DevTypeID before it can be compared with these. The
        /// names only change spelling, never value.
        /// </summary>
        public const DevTypeID AMAX_2240 = DevTypeID.AMAX2240, AMAX_2710 = DevTypeID.AMAX2710, AMAX_2730 = DevTypeID.AMAX2730,
            AMAX_2752 = DevTypeID.AMAX2752, AMAX_2754 = DevTypeID.AMAX2754, AMAX_2756 = DevTypeID.AMAX2756, AMAX_357 = DevTypeID.AMAX357,
            MIC3245 = DevTypeID.MIC3245, MIC3285 = DevTypeID.MIC3285, MVP3245 = DevTypeID.MVP3245, MVP3245P = DevTypeID.MVP3245P,
            PCI1274_12AE = DevTypeID.PCI1274_12AE, PCI1274_16AE = DevTypeID.PCI1274_16AE, PCIE1274_12AE = DevTypeID.PCIE1274_12AE,
            PCIE_1203 = DevTypeID.PCIE1203, PCIE_1203E = DevTypeID.PCIE1203E, PCIE_1203L = DevTypeID.PCIE1203L, PCIE_1203LMC = DevTypeID.PCIE1203LMC,
            PCIE_1203T = DevTypeID.PCIE1203T, PCIE_1203V = DevTypeID.PCIE1203V, PCIE_1245E = DevTypeID.PCIE1245E, PCIE_1245V = DevTypeID.PCIE1245V,
            PCI_1202 = DevTypeID.PCI1202, PCI_1203 = DevTypeID.PCI1203, PCI_1203L = DevTypeID.PCI1203L, PCI_1203T = DevTypeID.PCI1203T,
            PCI_1220 = DevTypeID.PCI1220, PCI_1240 = DevTypeID.PCI1240, PCI_1244 = DevTypeID.PCI1244, PCI_1245 = DevTypeID.PCI1245,
            PCI_1245E = DevTypeID.PCI1245E, PCI_1245HP = DevTypeID.PCI1245HP, PCI_1245L = DevTypeID.PCI1245L, PCI_1245LIO = DevTypeID.PCI1245LIO,
            PCI_1245S = DevTypeID.PCI1245S, PCI_1245T = DevTypeID.PCI1245T, PCI_1245V = DevTypeID.PCI1245V, PCI_1265 = DevTypeID.PCI1265,
            PCI_1285 = DevTypeID.PCI1285, PCI_1285E = DevTypeID.PCI1285E, PCI_1285HT = DevTypeID.PCI1285HT, PCI_1285T = DevTypeID.PCI1285T,
            PCI_1285V = DevTypeID.PCI1285V, PCM_26R1EC = DevTypeID.PCM26R1EC, PCM_26R1EC_E = DevTypeID.PCM26R1EC_E,
            PCM_26R1EC_L = DevTypeID.PCM26R1EC_L, PCM_26R1EC_V = DevTypeID.PCM26R1EC_V, PCM_3202 = DevTypeID.PCM3202, PCM_3240 = DevTypeID.PCM3240,
            V_PCI1245 = DevTypeID.V_PCI1245, V_PCI1245E = DevTypeID.V_PCI1245E, V_PCI1245L = DevTypeID.V_PCI1245L, V_PCI1245S = DevTypeID.V_PCI1245S,
            V_PCI1245V = DevTypeID.V_PCI1245V, V_PCI1265 = DevTypeID.V_PCI1265, V_PCI1285 = DevTypeID.V_PCI1285, V_PCI1285E = DevTypeID.V_PCI1285E,
            V_PCI1285V = DevTypeID.V_PCI1285V;

        // The numeric code of an ErrorCode member, for comparing with what the driver returns.
        public static uint mAcm_GetErrorCode(ErrorCode Code)
        {
            // The cast reinterprets the enum's uint: ErrorCode.ERR_FunctionNotSupport gives
            // 0x80005002 (2147504130), and any of the three success names gives 0. The result
            // compares directly with the uint that every import below returns.
            return (uint)Code;
        }

        // SDO and register data travel as a byte count and a buffer; the typed forms the callers use convert through it.
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadSDOData", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, uint ByteCount, byte[] Data);
        /// <summary>
        /// ADVMOT.dll is located and loaded on the first call to any of its imports; if it is
        /// missing, that call throws DllNotFoundException. A byte[] argument is pinned and passed
        /// as a pointer, so the driver reads or fills the caller's bytes in place and ByteCount
        /// must not exceed the array length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevWriteSDOData", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, uint ByteCount, byte[] Data);
        /// <summary>
        /// Register access uses a ushort Address instead of an Index and SubIndex; the buffer rule
        /// is the same.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadRegData", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, uint ByteCount, byte[] Data);
        /// <summary>
        /// Private like the other raw forms, so code outside class Motion reaches registers only
        /// through the typed overloads below.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevWriteRegData", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, uint ByteCount, byte[] Data);

        // Reads ByteCount bytes and converts them; the value is set whatever the driver returned.
        private static uint ReadSDO<T>(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, uint ByteCount, Func<byte[], int, T> Convert, ref T Value)
        {
            // A fresh array per call, zero-filled by the runtime, so nothing from an earlier read
            // can reach the result. If the driver leaves it untouched, numeric values decode as 0
            // and bool as false.
            byte[] data = new byte[ByteCount];
            // The status is kept in ret and not checked here, so the conversion below runs on
            // success and failure alike.
            uint ret = Acm_DevReadSDOData(h, Ring, Slave, Index, SubIndex, ByteCount, data);
            // Convert reads from offset 0 and needs at least as many bytes as it decodes. Every
            // overload below passes a matching count; a smaller ByteCount would make BitConverter
            // throw after the driver call has already happened. BitConverter follows the host byte
            // order, so on a little-endian machine the bytes 0x34 0x12 give 0x1234 as a ushort.
            Value = Convert(data, 0);
            // The driver's status goes back unchanged. Only a comparison with SUCCESS tells a real
            // value from a decoded default.
            return ret;
        }

        /// <summary>
        /// Same sequence as ReadSDO, for a register address: allocate ByteCount zeroed bytes, let
        /// the driver fill them, decode from offset 0, set Value in every case and return the
        /// status.
        /// </summary>
        private static uint ReadReg<T>(IntPtr h, ushort Ring, ushort Slave, ushort Address, uint ByteCount, Func<byte[], int, T> Convert, ref T Value)
        {
            byte[] data = new byte[ByteCount];
            uint ret = Acm_DevReadRegData(h, Ring, Slave, Address, ByteCount, data);
            Value = Convert(data, 0);
            return ret;
        }

        /// <summary>
        /// Decodes from index i to the end of the buffer as ASCII and strips only trailing NULs. A
        /// buffer holding A, B, NUL, C and then NULs gives the four-character string A, B, NUL, C,
        /// because the inner NUL is not trailing. Bytes above 0x7F become question marks.
        /// </summary>
        private static string AsciiZ(byte[] b, int i) { return Encoding.ASCII.GetString(b, i, b.Length - i).TrimEnd('\0'); }

        /// <summary>
        /// The C# type of the ref argument picks the overload, and the overload fixes the byte
        /// count: 1 for byte, sbyte and bool; 2 for the 16-bit types; 4 for the 32-bit types and
        /// float; 8 for the 64-bit types and double; 128 for string. The wrapper never asks how
        /// wide the object is, so the variable's type has to match the object's size.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref byte Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 1, (b, i) => b[i], ref Value); }
        /// <summary>
        /// The byte is reinterpreted, not range-checked: 0xFF comes back as -1.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref sbyte Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 1, (b, i) => (sbyte)b[i], ref Value); }
        /// <summary>
        /// Any nonzero byte is true; 0x02 reads as true just like 0x01.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref bool Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 1, (b, i) => b[i] != 0, ref Value); }
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref ushort Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 2, BitConverter.ToUInt16, ref Value); }
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref short Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 2, BitConverter.ToInt16, ref Value); }
        /// <summary>
        /// Four bytes decoded as unsigned. The int overload reads the same bytes as signed, so FF
        /// FF FF FF gives 4294967295 here and -1 there.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref uint Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 4, BitConverter.ToUInt32, ref Value); }
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref int Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 4, BitConverter.ToInt32, ref Value); }
        /// <summary>
        /// ToSingle reinterprets the four bytes as an IEEE single, so an object holding an integer
        /// must be read through the uint or int overload instead.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref float Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 4, BitConverter.ToSingle, ref Value); }
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref ulong Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 8, BitConverter.ToUInt64, ref Value); }
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref long Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 8, BitConverter.ToInt64, ref Value); }
        /// <summary>
        /// Eight bytes reinterpreted as an IEEE double.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref double Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 8, BitConverter.ToDouble, ref Value); }
        /// <summary>
        /// Always asks for 128 bytes, matching EtherCATType.CHAR_TYPE_StringLength, and decodes
        /// them with AsciiZ.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ref string Value) { return ReadSDO(h, Ring, Slave, Index, SubIndex, 128, AsciiZ, ref Value); }
        /// <summary>
        /// The byte count comes from Data.Length and the driver fills Data in place. A null array
        /// throws NullReferenceException before the driver is called.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, byte[] Data) { return Acm_DevReadSDOData(h, Ring, Slave, Index, SubIndex, (uint)Data.Length, Data); }

        /// <summary>
        /// The typed writes mirror the reads: each builds a small array of the value's bytes and
        /// sends the array's length as ByteCount.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, byte Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 1, new byte[] { Value }); }
        /// <summary>
        /// The cast keeps the bit pattern, so -1 is sent as 0xFF.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, sbyte Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 1, new byte[] { (byte)Value }); }
        /// <summary>
        /// true is sent as the byte 1 and false as 0.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, bool Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 1, new byte[] { (byte)(Value ? 1 : 0) }); }
        /// <summary>
        /// GetBytes yields bytes in host order, so 0x1234 goes out as 0x34 then 0x12 on a
        /// little-endian machine.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ushort Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 2, BitConverter.GetBytes(Value)); }
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, short Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 2, BitConverter.GetBytes(Value)); }
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, uint Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 4, BitConverter.GetBytes(Value)); }
        /// <summary>
        /// Overload resolution picks by the argument's C# type. A plain literal 1 is an int, so it
        /// is sent as the four bytes 01 00 00 00. Writing a one-byte object needs (byte)1, and a
        /// two-byte object needs (ushort)1.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, int Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 4, BitConverter.GetBytes(Value)); }
        /// <summary>
        /// Sends the four bytes of the IEEE single, so a float and an int of the same numeric value
        /// send different bytes.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, float Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 4, BitConverter.GetBytes(Value)); }
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, ulong Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 8, BitConverter.GetBytes(Value)); }
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, long Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 8, BitConverter.GetBytes(Value)); }
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, double Value) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, 8, BitConverter.GetBytes(Value)); }
        /// <summary>
        /// Encoding.ASCII turns each character into one byte and replaces non-ASCII characters with
        /// '?'. No terminating NUL is added, so ByteCount is exactly the string length. A null
        /// string throws ArgumentNullException before the driver is called.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, string Value) { byte[] b = Encoding.ASCII.GetBytes(Value); return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, (uint)b.Length, b); }
        /// <summary>
        /// Sends Data as given, with its length as ByteCount.
        /// </summary>
        public static uint mAcm_DevWriteSDOData(IntPtr h, ushort Ring, ushort Slave, ushort Index, ushort SubIndex, byte[] Data) { return Acm_DevWriteSDOData(h, Ring, Slave, Index, SubIndex, (uint)Data.Length, Data); }

        /// <summary>
        /// Typed register reads cover only the unsigned 8-, 16-, 32- and 64-bit widths. They share
        /// the zero-default behaviour of the SDO reads.
        /// </summary>
        public static uint mAcm_DevReadRegData(IntPtr h, ushort Ring, ushort Slave, ushort Address, ref byte Value) { return ReadReg(h, Ring, Slave, Address, 1, (b, i) => b[i], ref Value); }
        public static uint mAcm_DevReadRegData(IntPtr h, ushort Ring, ushort Slave, ushort Address, ref ushort Value) { return ReadReg(h, Ring, Slave, Address, 2, BitConverter.ToUInt16, ref Value); }
        public static uint mAcm_DevReadRegData(IntPtr h, ushort Ring, ushort Slave, ushort Address, ref uint Value) { return ReadReg(h, Ring, Slave, Address, 4, BitConverter.ToUInt32, ref Value); }
        public static uint mAcm_DevReadRegData(IntPtr h, ushort Ring, ushort Slave, ushort Address, ref ulong Value) { return ReadReg(h, Ring, Slave, Address, 8, BitConverter.ToUInt64, ref Value); }
        /// <summary>
        /// This typed register write sends a single byte.
        /// </summary>
        public static uint mAcm_DevWriteRegData(IntPtr h, ushort Ring, ushort Slave, ushort Address, byte Value) { return Acm_DevWriteRegData(h, Ring, Slave, Address, 1, new byte[] { Value }); }

        // Raw forms behind the array helpers of Motion.cs: the driver fills or reads a native buffer of structs.
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetAvailableDevs", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_GetAvailableDevs(IntPtr DevList, uint MaxEntries, ref uint OutEntries);
        /// <summary>
        /// Raw pointer buffer: the marshaler copies nothing behind an IntPtr. The caller has to
        /// supply native memory large enough for the count it passes in pTLOArrayLength, read the
        /// results out itself and free the memory itself. The length goes by reference, so the
        /// driver can write a different count back.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetToolLengthOffset", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_GmGetToolLengthOffset(IntPtr GMSHandle, IntPtr pToolLengthOffset, ref uint pTLOArrayLength);
        /// <summary>
        /// Same buffer rules as the tool-length import above, with pCRArrayLength as the
        /// by-reference count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetCompensationRadius", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_GmGetCompensationRadius(IntPtr GMSHandle, IntPtr pToolRadiusOffset, ref uint pCRArrayLength);
        /// <summary>
        /// MapInfoArray is a raw native buffer. On upload ArrayLength goes by reference, so it can
        /// come back changed.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevUpLoadMapInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevUpLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, IntPtr MapInfoArray, ref uint ArrayLength);
        /// <summary>
        /// On download ArrayLength goes by value: the driver receives the count but cannot change
        /// the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownLoadMapInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevDownLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, IntPtr MapInfoArray, uint ArrayLength);
        /// <summary>
        /// Scan data also goes down as a raw pointer plus a by-value count, so the native buffer
        /// must hold at least ArrayLength entries.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownloadScanData", CallingConvention = CallingConvention.StdCall)]
        private static extern uint Acm_DevDownloadScanData(IntPtr DeviceHandle, IntPtr ScanDataArray, uint ArrayLength);

        /// <summary>
        /// From here on, each public import binds its managed mAcm_ name to the Acm_ export named
        /// in EntryPoint, using StdCall. The C# name can change freely, but the EntryPoint text
        /// must match an export exactly, or the first call throws EntryPointNotFoundException.
        /// Position and time are plain doubles passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxAddPTData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxAddPTData(IntPtr AxisHandle, double Pos, double Time);
        /// <summary>
        /// Two axis handles go by value, the slave's first. The four doubles come in the order
        /// MasterOffset, SlaveOffset, MasterScaling, SlaveScaling, so swapped arguments still
        /// compile. CamTableID is the same kind of id that mAcm_DevDownloadCAMTable and
        /// mAcm_DevConfigCAMTable take on the device handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxCamInAx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxCamInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, double MasterOffset, double SlaveOffset, double MasterScaling, double SlaveScaling, uint CamTableID, uint RefSrc);
        /// <summary>
        /// Axis handles here are the values mAcm_AxOpen writes into its ref argument. The new
        /// position is a single double by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxChangePos", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxChangePos(IntPtr AxisHandle, double NewPos);
        /// <summary>
        /// Velocity as a double, while the ByRate form below takes a whole-number rate.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxChangeVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxChangeVel(IntPtr AxisHandle, double NewVel);
        /// <summary>
        /// Rate is unsigned, so it cannot hold a fraction, and a negative int cast to uint arrives
        /// as a large number: (uint)(-1) is 4294967295.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxChangeVelByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxChangeVelByRate(IntPtr AxisHandle, uint Rate);
        /// <summary>
        /// Three doubles in the order NewVel, NewAcc, NewDec; the compiler cannot catch two of them
        /// being swapped.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxChangeVelEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxChangeVelEx(IntPtr AxisHandle, double NewVel, double NewAcc, double NewDec);
        /// <summary>
        /// The Ex form above with the velocity replaced by the unsigned Rate.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxChangeVelExByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxChangeVelExByRate(IntPtr AxisHandle, uint Rate, double NewAcc, double NewDec);
        /// <summary>
        /// FreeBlock is a 16-bit count written back through ref, so it tops out at 65535.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxCheckPTBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxCheckPTBuffer(IntPtr AxisHandle, ref ushort FreeBlock);
        /// <summary>
        /// The handle goes by reference, so the driver can overwrite the caller's variable. Apart
        /// from mAcm_AxOpen, which writes a new handle, the other Ax imports take the handle by
        /// value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxClose(ref IntPtr AxisHandle);
        /// <summary>
        /// Bit reads fill a single byte through ref; the channel number is a ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDiGetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDiGetBit(IntPtr AxisHandle, ushort DiChannel, ref byte BitData);
        /// <summary>
        /// Reads a whole port into one byte, where the GetBit form above reads one channel.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDiGetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDiGetByte(IntPtr AxisHandle, ushort DiPort, ref byte ByteData);
        /// <summary>
        /// Reads a DO channel into a byte through ref; mAcm_AxDoSetBit below writes one.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDoGetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDoGetBit(IntPtr AxisHandle, ushort DoChannel, ref byte BitData);
        /// <summary>
        /// Port-wide DO read into one byte.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDoGetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDoGetByte(IntPtr AxisHandle, ushort DOPort, ref byte ByteData);
        /// <summary>
        /// BitData goes by value as one byte.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDoSetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDoSetBit(IntPtr AxisHandle, ushort DoChannel, byte BitData);
        /// <summary>
        /// Port-wide DO write, one byte for the port.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxDoSetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxDoSetByte(IntPtr AxisHandle, ushort DOPort, byte ByteData);
        /// <summary>
        /// RefMasterSrc and Direction are signed 16-bit values, unlike the unsigned direction that
        /// mAcm_AxJog and mAcm_AxMoveVel take.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGantryInAx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGantryInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, short RefMasterSrc, short Direction);
        /// <summary>
        /// Numerator and Denominator are signed ints. RefSrc and Absolute are unsigned, so a bool
        /// has to be converted to 0 or 1 before it can be passed as Absolute.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGearInAx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGearInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, int Numerator, int Denominator, uint RefSrc, uint Absolute);
        /// <summary>
        /// Position reads write a double into the caller's variable through ref; C# requires that
        /// variable to be assigned before the call.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetActualPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetActualPosition(IntPtr AxisHandle, ref double Pfb);
        /// <summary>
        /// Command position, read the same way as the actual position above.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetCmdPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetCmdPosition(IntPtr AxisHandle, ref double Pcmd);
        /// <summary>
        /// Commanded velocity as a double through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetCmdVelocity", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetCmdVelocity(IntPtr AxisHandle, ref double Velocity);
        /// <summary>
        /// Three counters come back through separate ref uints, in the order CurIndex, RemainCount,
        /// SpaceCount.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetCmpBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetCmpBufferStatus(IntPtr AxisHandle, ref uint CurIndex, ref uint RemainCount, ref uint SpaceCount);
        /// <summary>
        /// Reads one compare position through ref; mAcm_AxSetCmpData sets it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetCmpData(IntPtr AxisHandle, ref double CmpPosition);
        /// <summary>
        /// Lag counter as a double through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetLagCounter", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetLagCounter(IntPtr AxisHandle, ref double Position);
        /// <summary>
        /// Two ref counts, remaining first and space second.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetLatchBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetLatchBufferStatus(IntPtr AxisHandle, ref uint RemainCnt, ref uint SpaceCnt);
        /// <summary>
        /// PositionNo selects which latched value is written into Position.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetLatchData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetLatchData(IntPtr AxisHandle, uint PositionNo, ref double Position);
        /// <summary>
        /// The flag comes back as a single byte.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetLatchFlag", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetLatchFlag(IntPtr AxisHandle, ref byte LatchFlag);
        /// <summary>
        /// Machine position as a double through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetMachPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetMachPosition(IntPtr AxisHandle, ref double Position);
        /// <summary>
        /// Motion I/O comes back as one uint word through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetMotionIO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetMotionIO(IntPtr AxisHandle, ref uint Status);
        /// <summary>
        /// Motion status, also a single uint word.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetMotionStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetMotionStatus(IntPtr AxisHandle, ref uint Status);
        /// <summary>
        /// The state is written as a ushort, the underlying type of AxisState, so (AxisState)state
        /// names it directly.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxGetState(IntPtr AxisHandle, ref ushort State);
        /// <summary>
        /// HomeMode and DirMode are both uint. The parameter list matches mAcm_AxMoveHome, but the
        /// export is different.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxHome", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxHome(IntPtr AxisHandle, uint HomeMode, uint DirMode);
        /// <summary>
        /// Direction is an unsigned 16-bit value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxJog", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxJog(IntPtr AxisHandle, ushort Direction);
        /// <summary>
        /// Three parallel arrays and a count. The marshaler passes only pointers, so Num must not
        /// exceed the length of the shortest of Pos, Vel and Time.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxLoadPVTTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxLoadPVTTable(IntPtr AxisHandle, double[] Pos, double[] Vel, double[] Time, uint Num);
        /// <summary>
        /// The file name is marshaled as an ANSI, NUL-terminated string, the DllImport default, so
        /// characters outside the system code page may not survive. Count comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxLoadTorqueTableFile", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxLoadTorqueTableFile(IntPtr AxisHandle, string FileName, ref uint Count);
        /// <summary>
        /// Absolute target as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxMoveAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxMoveAbs(IntPtr AxisHandle, double Position);
        /// <summary>
        /// Takes the same uint HomeMode and DirMode pair as mAcm_AxHome.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxMoveHome", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxMoveHome(IntPtr AxisHandle, uint HomeMode, uint DirMode);
        /// <summary>
        /// Position and new velocity as two doubles, in that order.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxMoveImpose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxMoveImpose(IntPtr AxisHandle, double Position, double NewVel);
        /// <summary>
        /// Relative distance as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxMoveRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxMoveRel(IntPtr AxisHandle, double Distance);
        /// <summary>
        /// Like mAcm_AxJog, takes only an unsigned 16-bit direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxMoveVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxMoveVel(IntPtr AxisHandle, ushort Direction);
        /// <summary>
        /// PhyAxis is the axis number on the device. The new handle is written into AxisHandle, and
        /// this is where every axis handle the Ax imports take comes from.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxOpen(IntPtr DeviceHandle, ushort PhyAxis, ref IntPtr AxisHandle);
        /// <summary>
        /// Four doubles in the order Acc, Dec, PhaseSpeed, PhaseDist.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxPhaseAx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxPhaseAx(IntPtr AxisHandle, double Acc, double Dec, double PhaseSpeed, double PhaseDist);
        /// <summary>
        /// The driver writes into LatchDataArray in place, since the double[] is pinned. DataCnt
        /// goes by reference, so the array must be at least as long as the count passed in, and the
        /// variable can hold a different count afterwards.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxReadLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxReadLatchBuffer(IntPtr AxisHandle, double[] LatchDataArray, ref uint DataCnt);
        /// <summary>
        /// On/off switches here are uint values, not bool, as in mAcm_AxSetErcOn and
        /// mAcm_AxSetSvOn.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetAlm", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetAlm(IntPtr AxisHandle, uint OnOff);
        /// <summary>
        /// Takes only the axis handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetError", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetError(IntPtr AxisHandle);
        /// <summary>
        /// Single-latch reset; the buffered latch has its own reset below.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetLatch(IntPtr AxisHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetLatchBuffer(IntPtr AxisHandle);
        /// <summary>
        /// PT data reset. Points are added one at a time with mAcm_AxAddPTData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetPTData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetPTData(IntPtr AxisHandle);
        /// <summary>
        /// PVT table reset. Tables are loaded as arrays with mAcm_AxLoadPVTTable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxResetPVTTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxResetPVTTable(IntPtr AxisHandle);
        /// <summary>
        /// Actual position as a double by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetActualPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetActualPosition(IntPtr AxisHandle, double Position);
        /// <summary>
        /// Command position as a signed 32-bit pulse count, while mAcm_AxSetCmdPosition below takes
        /// a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmdPosi_Pulse", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmdPosi_Pulse(IntPtr AxisHandle, int CmdPosition);
        /// <summary>
        /// Command position as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmdPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmdPosition(IntPtr AxisHandle, double Position);
        /// <summary>
        /// Start, End and Interval as three doubles, in that order.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmpAuto", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmpAuto(IntPtr AxisHandle, double Start, double End, double Interval);
        /// <summary>
        /// Entries is a signed int. It must not exceed TableArray.Length, because only a pointer to
        /// the pinned array reaches the driver.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmpBufferData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmpBufferData(IntPtr AxisHandle, double[] TableArray, int Entries);
        /// <summary>
        /// DOValue is a uint by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmpDO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmpDO(IntPtr AxisHandle, uint DOValue);
        /// <summary>
        /// One compare position as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmpData(IntPtr AxisHandle, double CmpPosition);
        /// <summary>
        /// ArrayCount, like Entries above, is a signed int that must stay within the array's
        /// length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetCmpTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetCmpTable(IntPtr AxisHandle, double[] TableArray, int ArrayCount);
        /// <summary>
        /// ERC on/off as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetErcOn", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetErcOn(IntPtr AxisHandle, uint OnOff);
        /// <summary>
        /// The external drive mode is an unsigned 16-bit value, as in mAcm_RbSetExtDrive.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetExtDrive", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetExtDrive(IntPtr AxisHandle, ushort ExtDrvMode);
        /// <summary>
        /// On-times go as a pinned uint[] with a signed int Entries, which must not exceed the
        /// array length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetPWMTableOnTime", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetPWMTableOnTime(IntPtr AxisHandle, uint[] TimeTableArray, int Entries);
        /// <summary>
        /// Servo on/off as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSetSvOn", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSetSvOn(IntPtr AxisHandle, uint OnOff);
        /// <summary>
        /// Takes only the axis handle, as does mAcm_AxSimStop.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSimStart", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSimStart(IntPtr AxisHandle);
        /// <summary>
        /// Suspended start with an absolute end point as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSimStartSuspendAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSimStartSuspendAbs(IntPtr AxisHandle, double EndPoint);
        /// <summary>
        /// Suspended start with a relative distance as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSimStartSuspendRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSimStartSuspendRel(IntPtr AxisHandle, double Distance);
        /// <summary>
        /// Suspended start with an unsigned 16-bit direction instead of a distance.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSimStartSuspendVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSimStartSuspendVel(IntPtr AxisHandle, ushort DriveDir);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxSimStop", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxSimStop(IntPtr AxisHandle);
        /// <summary>
        /// RNum is a single byte; mAcm_AxStartPVT takes the same.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStartPT", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStartPT(IntPtr AxisHandle, byte RNum);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStartPVT", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStartPVT(IntPtr AxisHandle, byte RNum);
        /// <summary>
        /// Takes only the axis handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStartSoftLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStartSoftLatch(IntPtr AxisHandle);
        /// <summary>
        /// Stop with no argument; the Ex form below adds a deceleration.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStopDec", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStopDec(IntPtr AxisHandle);
        /// <summary>
        /// NewDec as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStopDecEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStopDecEx(IntPtr AxisHandle, double NewDec);
        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxStopEmg", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxStopEmg(IntPtr AxisHandle);
        /// <summary>
        /// ZeroVectorArray is a short[] with no length argument, so only a pointer is passed and
        /// the array must hold as many elements as the driver reads. WorkingPlane is one byte and
        /// Direction is a signed 16-bit value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxTangentInGp", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxTangentInGp(IntPtr AxisHandle, IntPtr MasterGroupHandle, short[] ZeroVectorArray, byte WorkingPlane, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_AxTriggerLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_AxTriggerLatch(IntPtr AxisHandle);
        /// <summary>
        /// Handle is a plain IntPtr, not tied by name to an axis or device. Event words travel
        /// through two pinned uint[] arrays with separate counts, and each array must be at least
        /// as long as its count. Millisecond is a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_CheckMotionEvent", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_CheckMotionEvent(IntPtr Handle, uint[] AxisEvents, uint[] GroupEvents, uint AxesCount, uint GroupCount, uint Millisecond);
        /// <summary>
        /// Analog-input reads come in pairs: the plain form addresses a channel on the device, and
        /// the Ex form also takes RingNo and SlaveIP before the channel. Results come back through
        /// ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetChannelStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetChannelStatus(IntPtr DeviceHandle, ushort AiChannel, ref uint ChannelStatus);
        /// <summary>
        /// Current value as a float through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetCurrData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetCurrData(IntPtr DeviceHandle, ushort AiChannel, ref float AiData);
        /// <summary>
        /// Ex form of the current read.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetCurrDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AiChannel, ref float AiData);
        /// <summary>
        /// Engineering value as a float.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetEngData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetEngData(IntPtr DeviceHandle, ushort AiChannel, ref float AiData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetEngDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AiChannel, ref float AiData);
        /// <summary>
        /// Raw value as a ushort rather than a float.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetRawData(IntPtr DeviceHandle, ushort AiChannel, ref ushort AiData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetRawDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AiChannel, ref ushort AiData);
        /// <summary>
        /// Voltage value as a float.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetVoltData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetVoltData(IntPtr DeviceHandle, ushort AiChannel, ref float AiData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiGetVoltDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiGetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AiChannel, ref float AiData);
        /// <summary>
        /// Span and zero calibration take only the device handle and a channel.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiSpanCalibration", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiSpanCalibration(IntPtr DeviceHandle, ushort AiChannel);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAiZeroCalibration", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAiZeroCalibration(IntPtr DeviceHandle, ushort AiChannel);
        /// <summary>
        /// Analog-output calls follow the same pattern: getters write through ref, setters take the
        /// value by value, and each has an Ex form with RingNo and SlaveIP before the channel.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoCaliDefault", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoCaliDefault(IntPtr DeviceHandle, ushort AoChannel);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoCaliDone", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoCaliDone(IntPtr DeviceHandle, ushort AoChannel);
        /// <summary>
        /// Current output read back as a float through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetCurrData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetCurrData(IntPtr DeviceHandle, ushort AoChannel, ref float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetCurrDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, ref float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetEngData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetEngData(IntPtr DeviceHandle, ushort AoChannel, ref float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetEngDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, ref float AoData);
        /// <summary>
        /// Raw output read back as a ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetRawData(IntPtr DeviceHandle, ushort AoChannel, ref ushort AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetRawDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, ref ushort AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetVoltData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetVoltData(IntPtr DeviceHandle, ushort AoChannel, ref float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoGetVoltDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoGetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, ref float AoData);
        /// <summary>
        /// TrimType is an unsigned 16-bit code.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetCaliType", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetCaliType(IntPtr DeviceHandle, ushort AoChannel, ushort TrimType);
        /// <summary>
        /// Calibration value as a raw ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetCaliValue", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetCaliValue(IntPtr DeviceHandle, ushort AoChannel, ushort AoData);
        /// <summary>
        /// Setters take AoData by value, as a float or, in the raw forms, as a ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetCurrData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetCurrData(IntPtr DeviceHandle, ushort AoChannel, float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetCurrDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetEngData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetEngData(IntPtr DeviceHandle, ushort AoChannel, float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetEngDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, float AoData);
        /// <summary>
        /// Raw output as a ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetRawData(IntPtr DeviceHandle, ushort AoChannel, ushort AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetRawDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, ushort AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetVoltData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetVoltData(IntPtr DeviceHandle, ushort AoChannel, float AoData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqAoSetVoltDataEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqAoSetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort AoChannel, float AoData);
        /// <summary>
        /// Counter-channel calls take the device handle plus a ushort ChannelID in place of an axis
        /// handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntGetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntGetCmpData(IntPtr DeviceHandle, ushort ChannelID, ref double CmpPosition);
        /// <summary>
        /// Counter value as a double through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntGetCounterData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntGetCounterData(IntPtr DeviceHandle, ushort ChannelID, ref double Position);
        /// <summary>
        /// External-drive data as a double through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntGetExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntGetExtDriveData(IntPtr DeviceHandle, ushort ChannelID, ref double Position);
        /// <summary>
        /// Remaining and space counts through two ref uints, in that order.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntGetLatchBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntGetLatchBufferStatus(IntPtr DeviceHandle, ushort ChannelID, ref uint RemainCnt, ref uint SpaceCnt);
        /// <summary>
        /// The channel parameter is named CntChannel here; it is still a ushort channel number.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntGetLatchData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntGetLatchData(IntPtr DeviceHandle, ushort CntChannel, ref double LatchData);
        /// <summary>
        /// Same array rules as mAcm_AxReadLatchBuffer: pinned double[], count by reference, array
        /// at least as long as the count passed in.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntReadLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntReadLatchBuffer(IntPtr DeviceHandle, ushort ChannelID, double[] LatchDataArray, ref uint DataCnt);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntResetLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntResetLatch(IntPtr DeviceHandle, ushort ChannelID);
        /// <summary>
        /// Start, End and Interval as doubles, as in mAcm_AxSetCmpAuto.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntSetCmpAuto", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntSetCmpAuto(IntPtr DeviceHandle, ushort ChannelID, double Start, double End, double Interval);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntSetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntSetCmpData(IntPtr DeviceHandle, ushort ChannelID, double CmpPosition);
        /// <summary>
        /// Signed ArrayCount that must stay within the array's length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntSetCmpTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntSetCmpTable(IntPtr DeviceHandle, ushort ChannelID, double[] TableArray, int ArrayCount);
        /// <summary>
        /// Sets the counter value as a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntSetCounterData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntSetCounterData(IntPtr DeviceHandle, ushort ChannelID, double Position);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntSetExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntSetExtDriveData(IntPtr DeviceHandle, ushort ChannelID, double Position);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqCntTriggerLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqCntTriggerLatch(IntPtr DeviceHandle, ushort ChannelID);
        /// <summary>
        /// Device-level DI and DO mirror the axis-level ones, with the device handle in place of
        /// the axis handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDiGetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDiGetBit(IntPtr DeviceHandle, ushort DiChannel, ref byte BitData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDiGetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDiGetByte(IntPtr DeviceHandle, ushort DiPort, ref byte ByteData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDoGetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDoGetBit(IntPtr DeviceHandle, ushort DoChannel, ref byte BitData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDoGetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDoGetByte(IntPtr DeviceHandle, ushort DoPort, ref byte ByteData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDoSetBit", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDoSetBit(IntPtr DeviceHandle, ushort DoChannel, byte BitData);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqDoSetByte", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqDoSetByte(IntPtr DeviceHandle, ushort DoPort, byte ByteData);
        /// <summary>
        /// IO link status comes back as one uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DaqGetIOLinkStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DaqGetIOLinkStatus(IntPtr DeviceHandle, ref uint IOLinkStatus);
        /// <summary>
        /// Two offset tables with separate counts: FfsetDataX1D must hold at least OffsetElementsX
        /// values and FfsetDataY1D at least OffsetElementsY. The device handle and two axis handles
        /// come first, then origin X and Y and pitch X and Y as four doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_Dev2DCompensateTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_Dev2DCompensateTable(IntPtr DeviceHandle, IntPtr AxisHandle, IntPtr RelAxisHandle, double OriginPosX, double OriginPosY, double PitchX, double PitchY, double[] FfsetDataX1D, double[] FfsetDataY1D, uint OffsetElementsX, uint OffsetElementsY);
        /// <summary>
        /// EventStatus comes back through ref; Millisecond is a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevCheckEvent", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevCheckEvent(IntPtr DeviceHandle, ref uint EventStatus, uint Millisecond);
        /// <summary>
        /// Device handle by reference, so the caller's variable can be overwritten.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevClose(ref IntPtr DeviceHandle);
        /// <summary>
        /// Periodic, MasterAbsolute and SlaveAbsolute are uint flags.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevConfigCAMTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevConfigCAMTable(IntPtr DeviceHandle, uint CamTableID, uint Periodic, uint MasterAbsolute, uint SlaveAbsolute);
        /// <summary>
        /// Firmware download is split across three exports named STP1, STP2 and STP3. Only STP2
        /// takes a file path, marshaled as an ANSI string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP1", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP1(IntPtr DeviceHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP2", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP2(IntPtr DeviceHandle, string FilePath);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP3", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP3(IntPtr DeviceHandle);
        /// <summary>
        /// Four arrays share one ArrayElements count, so each must hold at least that many doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevDownloadCAMTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevDownloadCAMTable(IntPtr DeviceHandle, uint CamTableID, double[] MasterArray, double[] SlaveArray, double[] PointRangeArray, double[] PointSlopeArray, uint ArrayElements);
        /// <summary>
        /// Enable is a ushort; DEVCMPSTATE in AdvMotTypes.cs names 0 and 1 for it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevEnableCmp", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevEnableCmp(IntPtr DeviceHandle, ushort CmpIndex, ushort Enable);
        /// <summary>
        /// Enable is a ushort; DEVCMPFIFOENABLE names 1.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevEnableCmpFIFO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevEnableCmpFIFO(IntPtr DeviceHandle, ushort CmpIndex, ushort Enable);
        /// <summary>
        /// EnableState as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevEnableEvent", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevEnableEvent(IntPtr DeviceHandle, uint EnableState);
        /// <summary>
        /// Enable is a ushort; DEVLTCSTATE names 0 and 1.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevEnableLTC", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevEnableLTC(IntPtr DeviceHandle, ushort LatchIndex, ushort Enable);
        /// <summary>
        /// CFileName is a StringBuilder with no length argument. The marshaler sizes the native
        /// buffer from the builder's Capacity, so the capacity must cover whatever the driver
        /// writes plus a NUL. ErrCode and ErrLine come back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetAresErrorMsg", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetAresErrorMsg(IntPtr DeviceHandle, uint Id, ref uint ErrCode, ref uint ErrLine, StringBuilder CFileName);
        /// <summary>
        /// Compare data for a ushort index, through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetCmpData(IntPtr DeviceHandle, ushort CmpIndex, ref double CmpData);
        /// <summary>
        /// ErrorTableArray is a pinned uint[]. InLength goes by reference, so the array must hold
        /// at least the count passed in, and the count can come back changed.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetErrorTable", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetErrorTable(IntPtr DeviceHandle, ushort RingNo, uint[] ErrorTableArray, ref uint InLength);
        /// <summary>
        /// Command and actual positions come back through two ref doubles, in that order.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetLTCData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetLTCData(IntPtr DeviceHandle, ushort LatchIndex, ref double CmdPosition, ref double ActPosition);
        /// <summary>
        /// Status as a ushort through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetLtcLinkCmpStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetLtcLinkCmpStatus(IntPtr DeviceHandle, ushort SelectedLatchIndex, ref ushort Status);
        /// <summary>
        /// RingNo comes back through ref, SlaveIDInfo is filled in place in the pinned ushort[],
        /// and SlaveCount comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetMasInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetMasInfo(IntPtr DeviceHandle, ref ushort RingNo, ushort[] SlaveIDInfo, ref uint SlaveCount);
        /// <summary>
        /// ModuleIDArray is a pinned uint[] with ModuleCount by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetModuleInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetModuleInfo(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, uint[] ModuleIDArray, ref uint ModuleCount);
        /// <summary>
        /// Private, with a trailing underscore in the managed name, so only code inside class
        /// Motion calls it. As with mAcm_DevGetAresErrorMsg, the builder's Capacity sizes the
        /// buffer.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetRunningAresName", CallingConvention = CallingConvention.StdCall)]
        private static extern uint mAcm_DevGetRunningAresName_(IntPtr DeviceHandle, uint Id, StringBuilder CFileName);
        /// <summary>
        /// DataType is one byte; the count comes back as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveDataCnt", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetSlaveDataCnt(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, byte DataType, ref uint DataCnt);
        /// <summary>
        /// VersionInfo is a StringBuilder with no length, so its Capacity decides the native buffer
        /// size.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveFwVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetSlaveFwVersion(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, StringBuilder VersionInfo);
        /// <summary>
        /// SlaveInfo goes by reference: the driver writes into the caller's ADV_SLAVE_INFO, so its
        /// field layout must match the native struct exactly.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevGetSlaveInfo(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, ref ADV_SLAVE_INFO SlaveInfo);
        /// <summary>
        /// FilePath is ANSI; Range and PointsCount come back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevLoadCAMTableFile", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevLoadCAMTableFile(IntPtr DeviceHandle, string FilePath, uint CamTableID, ref uint Range, ref uint PointsCount);
        /// <summary>
        /// ConfigPath is marshaled as an ANSI, NUL-terminated string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevLoadConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevLoadConfig(IntPtr DeviceHandle, string ConfigPath);
        /// <summary>
        /// The map file path is also ANSI.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevLoadMapFile", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevLoadMapFile(IntPtr DeviceHandle, string FilePath);
        /// <summary>
        /// LinkFunc is a ushort that LTCCMPLINKFUNC names (0 off, 1 on); Offset is a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevLtcLinkCmp", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevLtcLinkCmp(IntPtr DeviceHandle, IntPtr AxisHandle, ushort LinkFunc, ushort LatchIndex, ushort CmpIndex, double Offset);
        /// <summary>
        /// Five uint settings in the order Period, AxisNo, Method, ChanType, Count.
        /// mAcm_DevMDaqGetConfig returns them through ref in the same order.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqConfig(IntPtr DeviceHandle, ushort ChannelID, uint Period, uint AxisNo, uint Method, uint ChanType, uint Count);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqGetConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqGetConfig(IntPtr DeviceHandle, ushort ChannelID, ref uint Period, ref uint AxisNo, ref uint Method, ref uint ChanType, ref uint Count);
        /// <summary>
        /// DataBuffer is a pinned int[] and MaxCount a ushort; the buffer must hold at least
        /// MaxCount values.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqGetData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqGetData(IntPtr DeviceHandle, ushort ChannelID, ushort StartIndex, ushort MaxCount, int[] DataBuffer);
        /// <summary>
        /// CurrentCnt as a ushort and Status as a byte, both through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqGetStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqGetStatus(IntPtr DeviceHandle, ushort ChannelID, ref ushort CurrentCnt, ref byte Status);
        /// <summary>
        /// Reset takes a channel, while start and stop below take only the device handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqReset", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqReset(IntPtr DeviceHandle, ushort ChannelID);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqStart", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqStart(IntPtr DeviceHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMDaqStop", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMDaqStop(IntPtr DeviceHandle);
        /// <summary>
        /// DOValue as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMultiTrigForceCmpOut", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMultiTrigForceCmpOut(IntPtr DeviceHandle, uint DOValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMultiTrigSetCmpDO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMultiTrigSetCmpDO(IntPtr DeviceHandle, uint DOValue);
        /// <summary>
        /// TimeTableArray is a pinned uint[] with its count InLength by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevMultiTrigSetPWMTableOnTime", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevMultiTrigSetPWMTableOnTime(IntPtr DeviceHandle, uint[] TimeTableArray, uint InLength);
        /// <summary>
        /// DeviceNumber is a uint; the opened handle is written into DeviceHandle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevOpen(uint DeviceNumber, ref IntPtr DeviceHandle);
        /// <summary>
        /// Takes the handle by value, unlike mAcm_DevClose.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReOpen(IntPtr DeviceHandle);
        /// <summary>
        /// Reads one 16-bit word from a ushort address into ReadValue through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadEEPROM", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReadEEPROM(IntPtr DeviceHandle, ushort EEPROMAddr, ref ushort ReadValue);
        /// <summary>
        /// Two uint[] arrays with counts PassArrayCnt and BufferLength; each array must hold at
        /// least its count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadEEPROM_Ex", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReadEEPROM_Ex(IntPtr DeviceHandle, ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] ReadArray, uint BufferLength);
        /// <summary>
        /// Two arrays share InLength, passed by reference, so both must be at least as long as the
        /// count passed in.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReadLatchBuffer(IntPtr DeviceHandle, ushort LtcID, double[] CommandPositionArray, double[] ActualPositionArray, ref uint InLength);
        /// <summary>
        /// ParID is a ushort, which is the underlying type of IOMailBoxGroup in AdvMotTypes.cs.
        /// DataBuffer must hold at least DataCount uints.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadMailBox", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReadMailBox(IntPtr DeviceHandle, ushort ParID, uint ParSubID, uint DataCount, uint[] DataBuffer);
        /// <summary>
        /// ErrorCounter is a pinned uint[]; SlvCount goes by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevReadSlvCommErrCnt", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevReadSlvCommErrCnt(IntPtr DeviceHandle, ushort RingIndex, uint[] ErrorCounter, ref uint SlvCount);
        /// <summary>
        /// Compare resets take only a ushort index.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevResetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevResetCmpData(IntPtr DeviceHandle, ushort CmpIndex);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevResetCmpFIFO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevResetCmpFIFO(IntPtr DeviceHandle, ushort CmpIndex);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevResetCmpFlag", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevResetCmpFlag(IntPtr DeviceHandle, ushort CmpIndex);
        /// <summary>
        /// CmpData is a pinned double[] with a uint count, where the axis compare-table imports
        /// take a signed int.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevSetCmpFIFOData", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevSetCmpFIFOData(IntPtr DeviceHandle, ushort CmpID, double[] CmpData, uint InLength);
        /// <summary>
        /// Ring, current slave position and new position as three ushort values.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevSetSlaveID", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevSetSlaveID(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort SlaveNewIP);
        /// <summary>
        /// FileName and FilePath are separate ANSI strings; Password is a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevSlaveFwDownload", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevSlaveFwDownload(IntPtr DeviceHandle, ushort RingNo, ushort Position, string FileName, string FilePath, uint Password);
        /// <summary>
        /// Writes one 16-bit word to a ushort address.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevWriteEEPROM", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevWriteEEPROM(IntPtr DeviceHandle, ushort EEPROMAddr, ushort WriteValue);
        /// <summary>
        /// Write counterpart of mAcm_DevReadEEPROM_Ex, with the same array-and-count pairs.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevWriteEEPROM_Ex", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevWriteEEPROM_Ex(IntPtr DeviceHandle, ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] WriteArray, uint BufferLength);
        /// <summary>
        /// Same mailbox addressing as mAcm_DevReadMailBox; the driver reads DataBuffer from the
        /// pinned array.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevWriteMailBox", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DevWriteMailBox(IntPtr DeviceHandle, ushort ParID, uint ParSubID, uint DataCount, uint[] DataBuffer);
        /// <summary>
        /// The CPLD and MCU download steps all take a ushort named CPLDNo, the MCU forms included;
        /// the second step adds an ANSI file path.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DownLoadCPLD_ST1", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DownLoadCPLD_ST1(IntPtr Handle, ushort CPLDNo);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DownLoadCPLD_ST2", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DownLoadCPLD_ST2(IntPtr Handle, ushort CPLDNo, string FilePath);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DownLoadMCU_ST1", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DownLoadMCU_ST1(IntPtr Handle, ushort CPLDNo);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DownLoadMCU_ST2", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_DownLoadMCU_ST2(IntPtr Handle, ushort CPLDNo, string FilePath);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_EnableMotionEvent", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_EnableMotionEvent(IntPtr Handle, uint[] AxisEventMasks, uint[] GroupEventMasks, uint AxesCount, uint GroupCount);
        /// <summary>
        /// Download progress comes back as a double through ref, as for the DSP and MCU rates.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetCPLDDownLoadRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetCPLDDownLoadRate(IntPtr Handle, ref double Percentage);
        /// <summary>
        /// ChannelID and PropertyID are uints; the value comes back as a double through ref,
        /// whatever the property's native type.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetChannelProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetChannelProperty(IntPtr Handle, uint ChannelID, uint PropertyID, ref double Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetDSPFrmWareDwnLoadRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetDSPFrmWareDwnLoadRate(IntPtr Handle, ref double Percentage);
        /// <summary>
        /// The return is a bool marshaled as a 4-byte Win32 BOOL, so any nonzero result is true.
        /// ErrorMessage's Capacity sizes the native buffer, and Length should not exceed it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetErrorMessage", CallingConvention = CallingConvention.StdCall)]
        public static extern bool mAcm_GetErrorMessage(uint ErrorCode, StringBuilder ErrorMessage, uint Length);
        /// <summary>
        /// The F64, I32 and U32 getters each fix the value type in the signature; the property id
        /// is a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetF64Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetF64Property(IntPtr Handle, uint PropertyID, ref double Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetI32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetI32Property(IntPtr Handle, uint PropertyID, ref int Value);
        /// <summary>
        /// Returns the last error code as its result instead of through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetLastError", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetLastError(IntPtr Handle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetMCUDownLoadRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetMCUDownLoadRate(IntPtr Handle, ref double Percentage);
        /// <summary>
        /// ValueArray must hold at least Count doubles, one per channel starting at StartChID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetMultiChannelProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetMultiChannelProperty(IntPtr Handle, uint PropertyID, uint StartChID, uint Count, double[] ValueArray);
        /// <summary>
        /// PropertyIDArray, ValueArray and ErrorBuffer all use ArrayLength as their count, so each
        /// must be at least that long.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetMultiProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetMultiProperty(IntPtr Handle, uint[] PropertyIDArray, double[] ValueArray, uint ArrayLength, uint[] ErrorBuffer);
        /// <summary>
        /// Every Acm_GetProperty overload binds to one export. The C# types of PropertyID and Value
        /// pick the overload at compile time, and the driver sees only an id, a pointer and a
        /// length. BufferLength goes by reference, so it must be assigned before the call and can
        /// change.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, int PropertyID, ref uint Value, ref uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, int PropertyID, ref double Value, ref uint BufferLength);
        /// <summary>
        /// uint id with a uint value through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, ref uint Value, ref uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, ref double Value, ref uint BufferLength);
        /// <summary>
        /// The StringBuilder form sizes the native buffer from the builder's Capacity, so
        /// BufferLength should not claim more room than that.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, StringBuilder Value, ref uint BufferLength);
        /// <summary>
        /// uint[] form: the array is pinned and filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, uint[] Value, ref uint BufferLength);
        /// <summary>
        /// Taking PropertyID itself lets callers pass an enum member without a cast; it is
        /// marshaled as its underlying integer.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, PropertyID PropertyID, ref uint Value, ref uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetProperty(IntPtr Handle, PropertyID PropertyID, ref double Value, ref uint BufferLength);
        /// <summary>
        /// These two overloads differ only in the id type. An int variable or literal picks the int
        /// one, a uint picks the other, and both reach the same export.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetU32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetU32Property(IntPtr Handle, uint PropertyID, ref uint Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GetU32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GetU32Property(IntPtr Handle, int PropertyID, ref uint Value);
        /// <summary>
        /// GMS calls take the handle that mAcm_GmOpen writes.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmAddBreakPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmAddBreakPoint(IntPtr GMSHandle, uint UBreakPoint);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmClearBreakPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmClearBreakPoint(IntPtr GMSHandle);
        /// <summary>
        /// The GMS handle is closed by value, unlike with mAcm_AxClose, mAcm_DevClose, mAcm_GpClose
        /// and mAcm_RbClose, so the driver cannot overwrite the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmClose(IntPtr GMSHandle);
        /// <summary>
        /// InputCmd is marshaled as an ANSI, NUL-terminated string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmCommand", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmCommand(IntPtr GMSHandle, string InputCmd);
        /// <summary>
        /// DXF conversion takes file paths rather than a handle; ErrorLine comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmDxfToGCodeFile", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmDxfToGCodeFile(string DxfFilePath, double DxfProportion, string GCodeFilePath, ref uint ErrorLine);
        /// <summary>
        /// The Ex form adds two uint settings before the output path.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmDxfToGCodeFileEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmDxfToGCodeFileEx(string DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, string GCodeFilePath, ref uint ErrorLine);
        /// <summary>
        /// Text output goes into a StringBuilder whose Capacity sizes the native buffer; ULen goes
        /// by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmDxfToGCodeText", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmDxfToGCodeText(string DxfFilePath, double DxfProportion, StringBuilder GCodeBuffer, ref uint ULen);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmDxfToGCodeTextEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmDxfToGCodeTextEx(string DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, StringBuilder GCodeBuffer, ref uint BufferLength);
        /// <summary>
        /// CurrentCmd's Capacity sizes the buffer; CmdLength goes by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetCurrentCommand", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetCurrentCommand(IntPtr GMSHandle, StringBuilder CurrentCmd, ref uint CmdLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetCurrentFeedRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetCurrentFeedRate(IntPtr GMSHandle, ref double CurrentFeedRate);
        /// <summary>
        /// Current row as a uint through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetCurrentRow", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetCurrentRow(IntPtr GMSHandle, ref uint CurrentRow);
        /// <summary>
        /// Two uints through ref, ErrorCode first and then LastError.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetError", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetError(IntPtr GMSHandle, ref uint ErrorCode, ref uint LastError);
        /// <summary>
        /// Message buffer with a by-reference length, under the same Capacity rule as the other
        /// StringBuilder outputs.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetErrorMessage", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetErrorMessage(IntPtr GMSHandle, StringBuilder ErrorMessage, ref uint MessageLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetFastFeedRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetFastFeedRate(IntPtr GMSHandle, ref double FastFeedRate);
        /// <summary>
        /// The ratio is per axis, selected by UAxis.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetFastFeedRateRatio", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetFastFeedRateRatio(IntPtr GMSHandle, uint UAxis, ref double FastFeedRateRatio);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetFeedRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetFeedRate(IntPtr GMSHandle, ref double FeedRate);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetFeedRateRatio", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetFeedRateRatio(IntPtr GMSHandle, ref double FeedRateRatio);
        /// <summary>
        /// Macro text goes into a StringBuilder, with its length by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetMacro", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetMacro(IntPtr GMSHandle, uint UMacroCmd, StringBuilder MacroCmdContent, ref uint PMarcoCmdContentLength);
        /// <summary>
        /// PMacroArray is an IntPtr[]: the driver writes raw pointers into it and the marshaler
        /// does not follow them, so whatever they point to must be read by hand.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetMacroArray", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetMacroArray(IntPtr GMSHandle, IntPtr[] PMacroArray, ref uint PMacroArrayLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetModuleRange", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetModuleRange(IntPtr GMSHandle, ref uint ModuleRange);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetOptionPause", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetOptionPause(IntPtr GMSHandle, ref uint Pause);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetOptionSkip", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetOptionSkip(IntPtr GMSHandle, ref uint Skip);
        /// <summary>
        /// Buffer is a single uint by reference, so this overload carries one value; BufferLength
        /// also goes by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetPattern", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetPattern(IntPtr GMSHandle, uint GmsPatternId, ref uint Buffer, ref uint BufferLength);
        /// <summary>
        /// PointArray has no length argument, so it must be as long as what the driver writes.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetPoint(IntPtr GMSHandle, uint PointID, double[] PointArray);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmGetState(IntPtr GMSHandle, ref uint State);
        /// <summary>
        /// JobFilePath is ANSI; ErrorRow comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmLoadJob", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmLoadJob(IntPtr GMSHandle, string JobFilePath, ref uint ErrorRow);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmLoadPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmLoadPoint(IntPtr GMSHandle, string FilePath);
        /// <summary>
        /// Opens from a device handle and writes the new GMS handle into GMSHandle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmOpen(IntPtr DeviceHandle, ref IntPtr GMSHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmRemoveAxisFromSystem", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmRemoveAxisFromSystem(IntPtr GMSHandle, uint UAxisId);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmRemoveBreakPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmRemoveBreakPoint(IntPtr GMSHandle, uint UBreakPoint);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmResetJob", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmResetJob(IntPtr GMSHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmResetPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmResetPoint(IntPtr GMSHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSavePoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSavePoint(IntPtr GMSHandle, string FilePath);
        /// <summary>
        /// DValue selects the entry and Radius is a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetCompensationRadius", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetCompensationRadius(IntPtr GMSHandle, uint DValue, double Radius);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetFastFeedRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetFastFeedRate(IntPtr GMSHandle, double FastFeedRate);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetFastFeedRateRatio", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetFastFeedRateRatio(IntPtr GMSHandle, uint UAxis, double FastFeedRateRatio);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetFeedRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetFeedRate(IntPtr GMSHandle, double FeedRate);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetFeedRateRatio", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetFeedRateRatio(IntPtr GMSHandle, double FeedRateRatio);
        /// <summary>
        /// The callback delegate is marshaled as a native function pointer. The marshaler does not
        /// keep the delegate alive after this call returns, so the caller must hold a reference to
        /// it for as long as the driver may call it, or the garbage collector can reclaim it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetFinalCustomFunction", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetFinalCustomFunction(IntPtr GMSHandle, ptrCustomFunctionCallback PCallBack);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetMacro", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetMacro(IntPtr GMSHandle, uint UMacroCmd, string MacroCmdContent);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetModuleRange", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetModuleRange(IntPtr GMSHandle, uint ModuleRange);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetOptionPause", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetOptionPause(IntPtr GMSHandle, uint OptionPause);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetOptionSkip", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetOptionSkip(IntPtr GMSHandle, uint OptionSkip);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetPoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetPoint(IntPtr GMSHandle, uint PointID, double[] PointArray);
        /// <summary>
        /// The same delegate lifetime rule as mAcm_GmSetFinalCustomFunction applies.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetPreCustomFunction", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetPreCustomFunction(IntPtr GMSHandle, ptrCustomFunctionCallback PCallBack);
        /// <summary>
        /// Takes a different delegate type, ptrMotionCustomFunctionCallback, under the same
        /// lifetime rule.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetPreMotionCustomFunctionKauto", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetPreMotionCustomFunctionKauto(IntPtr GMSHandle, ptrMotionCustomFunctionCallback PCallback);
        /// <summary>
        /// HValue selects the entry and the offset is a double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmSetToolLengthOffset", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmSetToolLengthOffset(IntPtr GMSHandle, uint HValue, double ToolLengthOffset);
        /// <summary>
        /// Vertex's Capacity sizes the buffer; USize goes by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GmUploadJob", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GmUploadJob(IntPtr GMSHandle, StringBuilder Vertex, ref uint USize);
        /// <summary>
        /// The group handle goes by reference, so the driver can write a group handle into the
        /// caller's variable; the axis handle goes by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpAddAxis", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpAddAxis(ref IntPtr GroupHandle, IntPtr AxisHandle);
        /// <summary>
        /// MoveCmd and MoveMode are ushorts and FH and FL are doubles. Both point arrays are pinned
        /// double[]s and ArrayElements goes by reference, so both arrays must be at least as long
        /// as the count passed in, and the count can come back changed.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpAddPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpAddPath(IntPtr GroupHandle, ushort MoveCmd, ushort MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);
        /// <summary>
        /// DelayTime is a double and EnableAuxOutput a single byte.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpAddPathDwell", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpAddPathDwell(IntPtr GroupHandle, double DelayTime, byte EnableAuxOutput);
        /// <summary>
        /// Mode is a uint; DistanceArray pairs with InLength by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpChangePos", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpChangePos(IntPtr GroupHandle, uint Mode, double[] DistanceArray, ref uint InLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpChangeVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpChangeVel(IntPtr GroupHandle, double NewVelocity);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpChangeVelByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpChangeVelByRate(IntPtr GroupHandle, uint Rate);
        /// <summary>
        /// Group handle by reference, as in mAcm_GpAddAxis.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpClose(ref IntPtr GroupHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpGetCmdVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpGetCmdVel(IntPtr GroupHandle, ref double CmdVel);
        /// <summary>
        /// Reads back one path entry: the scalar fields come back through ref and the point arrays
        /// are filled in place, so the arrays must hold at least the ArrayElements count passed in.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpGetPathIndexStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpGetPathIndexStatus(IntPtr GroupHandle, uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);
        /// <summary>
        /// Four counters through ref, in the order CurIndex, CurCmdFunc, RemainCount,
        /// FreeSpaceCount.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpGetPathStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpGetPathStatus(IntPtr GroupHandle, ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount);
        /// <summary>
        /// The pause position per axis goes into the pinned array, with InLength by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpGetPausePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpGetPausePosition(IntPtr GroupHandle, double[] RefPausePositionArray, ref uint InLength);
        /// <summary>
        /// The group state is a ushort, the type of the GroupStateConstants constants, so it can be
        /// switched on directly.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpGetState(IntPtr GroupHandle, ref ushort GpState);
        /// <summary>
        /// FilePath is ANSI. The loaded path's handle is written into PathHandle and its entry
        /// count into TotalCount; mAcm_GpMovePath and mAcm_GpMoveSelPath take that handle by value,
        /// and mAcm_GpUnloadPath by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpLoadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpLoadPath(IntPtr GroupHandle, string FilePath, ref IntPtr PathHandle, ref uint TotalCount);
        /// <summary>
        /// Arc, circular and helix moves take a center (or reference) array and an end array
        /// sharing one by-reference count, plus a signed 16-bit Direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        /// <summary>
        /// The _3P forms take a reference point array in place of the center; the 3D ones also take
        /// a ushort cycle count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcAbs_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint InLength, short Direction, ushort CycCount);
        /// <summary>
        /// The _V forms take a normal-vector array and a double Degree in place of an end point.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcAbs_V", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcAbs_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcRel_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint InLength, short Direction, ushort CycCount);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMove3DArcRel_V", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMove3DArcRel_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, ref uint ArrayElements, short Direction);
        /// <summary>
        /// GroupHandles is an IntPtr[], pinned and passed as a pointer; Count must not exceed its
        /// length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveAllPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveAllPath(IntPtr[] GroupHandles, uint Count);
        /// <summary>
        /// Degree is a double here and in mAcm_GpMoveArcRel_Angle but a ushort in the Circular
        /// _Angle forms, so only the Arc forms can carry fractional degrees.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveArcAbs_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveArcAbs_Angle(IntPtr GroupHandle, double[] CenterArray, double Degree, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveArcRel_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveArcRel_Angle(IntPtr GroupHandle, double[] CenterArray, double Degree, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularAbs_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);
        /// <summary>
        /// Whole degrees only, as a ushort.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularAbs_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularAbs_Angle(IntPtr GroupHandle, double[] CenterArray, ushort Degree, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularRel_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveCircularRel_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveCircularRel_Angle(IntPtr GroupHandle, double[] CenterArray, ushort Degree, ref uint ArrayElements, short Direction);
        /// <summary>
        /// Direct, linear and sync moves take one position or distance array with its count by
        /// reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveDirectAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveDirectAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveDirectRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveDirectRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);
        /// <summary>
        /// Elliptical moves add RatioSemiAxes as a double after Direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveEllipticalAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveEllipticalAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint InLength, short Direction, double RatioSemiAxes);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveEllipticalRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveEllipticalRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint InLength, short Direction, double RatioSemiAxes);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixAbs_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixAbs_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixAbs_Angle(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixRel_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveHelixRel_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveHelixRel_Angle(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveLinearAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveLinearAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveLinearRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveLinearRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMovePath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMovePath(IntPtr GroupHandle, IntPtr PathHandle);
        /// <summary>
        /// StartIndex and EndIndex are uints and Repeat is one byte.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveSelPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveSelPath(IntPtr GroupHandle, IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveSyncAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveSyncAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpMoveSyncRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpMoveSyncRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);
        /// <summary>
        /// The parameter struct goes by value, so its fields are copied at the call and its layout
        /// must match the native struct. MoveCmd comes before it as a uint.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPathDIConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpPathDIConditional(IntPtr GroupHandle, uint MoveCmd, PATH_DI_WAIT_PRM CPathDIWaitPrm);
        /// <summary>
        /// PATH_DO_PRM goes by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPathDO", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpPathDO(IntPtr GroupHandle, PATH_DO_PRM CPathDOPrm);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPathDOConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpPathDOConditional(IntPtr GroupHandle, uint MoveCmd, PATH_DO_PRM CPathDOPrm);
        /// <summary>
        /// Private, with an out VALIDATE_RESULT: the caller's variable need not be assigned
        /// beforehand and holds what the driver wrote afterwards.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPathEndRecordBuffer", CallingConvention = CallingConvention.StdCall)]
        private static extern uint mAcm_GpPathEndRecordBuffer(IntPtr GroupHandle, out VALIDATE_RESULT OutResult);
        /// <summary>
        /// DI wait with the struct by value, without the MoveCmd that the conditional form takes.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPathWaitDI", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpPathWaitDI(IntPtr GroupHandle, PATH_DI_WAIT_PRM CPathDIWaitPrm);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpPauseMotion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpPauseMotion(IntPtr GroupHandle);
        /// <summary>
        /// Both handles go by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpRemAxis", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpRemAxis(IntPtr GroupHandle, IntPtr AxisHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpResetError", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpResetError(IntPtr GroupHandle);
        /// <summary>
        /// Group handle by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpResetPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpResetPath(ref IntPtr GroupHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpResumeMotion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpResumeMotion(IntPtr GroupHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpStopDec", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpStopDec(IntPtr GroupHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpStopDecEx", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpStopDecEx(IntPtr GroupHandle, double NewDec);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpStopEmg", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpStopEmg(IntPtr GroupHandle);
        /// <summary>
        /// PathHandle goes by reference, so the caller's variable can be overwritten on unload.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_GpUnloadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_GpUnloadPath(IntPtr GroupHandle, ref IntPtr PathHandle);
        /// <summary>
        /// The ENI file name is an ANSI string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_LoadENI", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_LoadENI(IntPtr Handle, string FileName);
        /// <summary>
        /// Robot path and move calls mirror the group ones, with a robot handle in place of the
        /// group handle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbAddPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbAddPath(IntPtr RobotHandle, ushort MoveCmd, ushort MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbChangeVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbChangeVel(IntPtr RobotHandle, double NewVelocity);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbChangeVelByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbChangeVelByRate(IntPtr RobotHandle, uint Rate);
        /// <summary>
        /// Robot handle closed by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbClose", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbClose(ref IntPtr RobotHandle);
        /// <summary>
        /// The position arrays here take their count by value (ArrayElement), so the driver cannot
        /// write a different count back.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetActualPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetActualPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);
        /// <summary>
        /// CurPosi has no count argument, so it must be as long as the arm data the driver writes.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetArmActualPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetArmActualPosition(IntPtr RobotHandle, ushort ArmID, double[] CurPosi);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetArmCmdPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetArmCmdPosition(IntPtr RobotHandle, ushort ArmID, double[] CurPosi);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetCmdPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetCmdPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetCmdVel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetCmdVel(IntPtr RobotHandle, ref double CmdVel);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetPathIndexStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetPathIndexStatus(IntPtr RobotHandle, uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetPathStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetPathStatus(IntPtr RobotHandle, ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetState(IntPtr RobotHandle, ref ushort RbState);
        /// <summary>
        /// Two arrays with no count; both must be long enough for what the driver reads and writes.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbGetWorldPosFromJoint", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbGetWorldPosFromJoint(IntPtr RobotHandle, double[] JointPosition, double[] WorldPosition);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbJog", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbJog(IntPtr RobotHandle, ushort Direction);
        /// <summary>
        /// Same path-handle flow as mAcm_GpLoadPath.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbLoadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbLoadPath(IntPtr RobotHandle, string FilePath, ref IntPtr PathHandle, ref uint TotalCount);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveAbs(IntPtr RobotHandle, double[] PosArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveArcAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveArcAbs(IntPtr RobotHandle, double[] CenPosArray, double[] EndPositionArray, ref uint PArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveArcAbs_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveArcAbs_3P(IntPtr RobotHandle, double[] RefPosArray, double[] EndPositionArray, ref uint PArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveArcRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveArcRel(IntPtr RobotHandle, double[] CenPosArray, double[] EndPositionArray, ref uint PArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveArcRel_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveArcRel_3P(IntPtr RobotHandle, double[] RefPosArray, double[] EndPositionArray, ref uint PArrayElements, short Direction);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveDirectAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveDirectAbs(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveDirectRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveDirectRel(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveLineAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveLineAbs(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveLineRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveLineRel(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMovePath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMovePath(IntPtr RobotHandle, IntPtr PathHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveRel", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveRel(IntPtr RobotHandle, double[] PosArray, ref uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbMoveSelPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbMoveSelPath(IntPtr RobotHandle, IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat);
        /// <summary>
        /// Takes an existing handle by value and writes the new robot handle into RbHandle.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbOpen", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbOpen(IntPtr RobotHandle, ref IntPtr RbHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbPauseMotion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbPauseMotion(IntPtr RobotHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbResetError", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbResetError(IntPtr RobotHandle);
        /// <summary>
        /// Robot handle by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbResetPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbResetPath(ref IntPtr RobotHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbResumeMotion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbResumeMotion(IntPtr RobotHandle);
        /// <summary>
        /// Positions go in with a by-value count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbSetActPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbSetActPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbSetExtDrive", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbSetExtDrive(IntPtr RobotHandle, ushort ExtDrvMode);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbStopDec", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbStopDec(IntPtr RobotHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbStopEmg", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbStopEmg(IntPtr RobotHandle);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_RbUnloadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_RbUnloadPath(IntPtr RobotHandle, ref IntPtr PathHandle);
        /// <summary>
        /// The channel setter takes ChannelID and PropertyID as uints and the value as a double by
        /// value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetChannelProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetChannelProperty(IntPtr Handle, uint ChannelID, uint PropertyID, double Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetF64Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetF64Property(IntPtr Handle, uint PropertyID, double Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetI32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetI32Property(IntPtr Handle, uint PropertyID, int Value);
        /// <summary>
        /// Writes Count values from ValueArray, starting at channel StartChID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetMultiChannelProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetMultiChannelProperty(IntPtr Handle, uint PropertyID, uint StartChID, uint Count, double[] ValueArray);
        /// <summary>
        /// Three arrays share ArrayLength; ErrorBuffer is a pinned uint[] of that length.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetMultiProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetMultiProperty(IntPtr Handle, uint[] PropertyIDArray, double[] ValueArray, uint ArrayLength, uint[] ErrorBuffer);
        /// <summary>
        /// The Acm_SetProperty overloads mirror the getters, but BufferLength goes by value here.
        /// The value still goes by reference, so the driver reads it through a pointer to the
        /// caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, int PropertyID, ref uint Value, uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, int PropertyID, ref double Value, uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, ref uint Value, uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, ref double Value, uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, PropertyID PropertyID, ref uint Value, uint BufferLength);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, PropertyID PropertyID, ref double Value, uint BufferLength);
        /// <summary>
        /// uint[] form, with the array pinned and read in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, uint[] Value, uint BufferLength);
        /// <summary>
        /// As with the getter, the int and uint id overloads reach the same export, and the
        /// argument's C# type picks one.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetU32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetU32Property(IntPtr Handle, uint PropertyID, uint Value);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_SetU32Property", CallingConvention = CallingConvention.StdCall)]
        public static extern uint mAcm_SetU32Property(IntPtr Handle, int PropertyID, uint Value);
    }
}
