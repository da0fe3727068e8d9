/*
 * Static helpers that add managed conveniences on top of lower-level overloads of the same
 * operations. Most methods take the element count from the length of an array argument and forward
 * it, so callers pass only arrays. Several methods move arrays of structures through a block of
 * unmanaged memory: allocate, call, copy, then free. Others repack specific path DO/DI parameter
 * structures into a generic Para1..Para4 layout, retry opening a device for a bounded time, or
 * turn native byte and character buffers into strings. No method keeps state between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.Motion
{
    public partial class Motion
    {
        /// <summary>
        /// Reads the device list through an unmanaged buffer sized for DevList, then copies each
        /// element back into the caller's array. The return value is the native result code, or
        /// SUCCESS when nothing was requested.
        /// </summary>
        public static int mAcm_GetAvailableDevs(DEV_LIST[] DevList, uint MaxEntries, ref uint OutEntries)
        {
            int lRet = (int)ErrorCode.SUCCESS;

            // A null or empty array returns SUCCESS without calling the native side, so OutEntries
            // is left untouched in that case.
            if (DevList == null || DevList.Length < 1)
                return lRet;

            IntPtr ptr;
            // The buffer holds DevList.Length structures; MaxEntries is passed on separately and
            // does not affect how much memory is allocated here.
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEV_LIST)) * DevList.Length);
            // On failure the buffer is freed at once and nothing is copied, so DevList keeps
            // whatever it held before the call.
            lRet = (int)Acm_GetAvailableDevs(ptr, MaxEntries, ref OutEntries);
            if (lRet != (int)ErrorCode.SUCCESS)
            {
                Marshal.FreeHGlobal(ptr);
                return lRet;
            }

            // The loop reads back every element of the buffer, not just OutEntries of them;
            // OutEntries is the count the native side reported.
            for (int i = 0; i < DevList.Length; i++)
            {
                // Each element's address is the buffer start plus index times the marshalled
                // structure size; for example, with a 40-byte structure, element 3 sits at ptr +
                // 120.
                IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(DEV_LIST)) * i);

                DevList[i] = (DEV_LIST)Marshal.PtrToStructure(iPointer, typeof(DEV_LIST));
            }

            Marshal.FreeHGlobal(ptr);
            return lRet;
        }

        /// <summary>
        /// Retries the plain open call while it reports the already-opened code, until Timeout
        /// milliseconds have passed since the first attempt; any other result, success included,
        /// ends the loop at once.
        /// </summary>
        public static uint mAcm_DevOpen(uint DeviceNumber, UInt16 Timeout, ref IntPtr DeviceHandle)
        {
            uint lRet;

            DateTime d1 = DateTime.Now;
            do
            {
                // This calls the two-argument overload, not this method, so there is no recursion.
                lRet = mAcm_DevOpen(DeviceNumber, ref DeviceHandle);
                // device is already opened by another process
                if (lRet != 0x83000002u)
                {
                    break;
                }
                DateTime d2 = DateTime.Now;
                TimeSpan t3 = d2 - d1;
                // Elapsed time is measured from d1, taken before the first attempt; with Timeout 0
                // the check passes after the first busy result, so exactly one attempt is made.
                if (t3.TotalMilliseconds >= Timeout)
                {
                    break;
                }
            } while (true);

            return lRet;
        }

        /// <summary>
        /// The property count comes from PropertyIDArray, so ValueArray and ErrorBuffer must hold
        /// at least that many entries for the explicit-count overload.
        /// </summary>
        public static uint mAcm_GetMultiProperty(IntPtr Handle, UInt32[] PropertyIDArray, double[] ValueArray, UInt32[] ErrorBuffer)
        {
            uint InLength = 0;

            InLength = (uint)PropertyIDArray.Length;
            return mAcm_GetMultiProperty(Handle, PropertyIDArray, ValueArray, InLength, ErrorBuffer);
        }

        public static uint mAcm_SetMultiProperty(IntPtr Handle, UInt32[] PropertyIDArray, double[] ValueArray, UInt32[] ErrorBuffer)
        {
            uint InLength = 0;

            InLength = (uint)PropertyIDArray.Length;
            return mAcm_SetMultiProperty(Handle, PropertyIDArray, ValueArray, InLength, ErrorBuffer);
        }

        /// <summary>
        /// The count is passed by reference to the overload, but any value it writes back stays in
        /// the local and is not returned to the caller.
        /// </summary>
        public static uint mAcm_GpChangePos(IntPtr m_GpHand, uint Mode, double[] DistanceArray)
        {
            uint InLength = 0;

            InLength = (uint)DistanceArray.Length;
            return mAcm_GpChangePos(m_GpHand, Mode, DistanceArray, ref InLength);
        }

        /// <summary>
        /// The table overloads take the count as a signed int, unlike the group-move overloads,
        /// which take a uint by reference.
        /// </summary>
        public static uint mAcm_AxSetCmpTable(IntPtr AxisHandle, double[] TableArray)
        {
            int Entries = 0;

            Entries = TableArray.Length;
            return mAcm_AxSetCmpTable(AxisHandle, TableArray, Entries);
        }

        public static uint mAcm_AxSetCmpBufferData(IntPtr AxisHandle, double[] TableArray)
        {
            int Entries = 0;

            Entries = TableArray.Length;
            return mAcm_AxSetCmpBufferData(AxisHandle, TableArray, Entries);
        }

        /// <summary>
        /// A null array throws NullReferenceException when Length is read, before the native
        /// overload is reached.
        /// </summary>
        public static uint mAcm_GpMoveLinearRel(IntPtr GroupHandle, double[] DistanceArray)
        {
            uint InLength = 0;

            // Convert.ToUInt32 gives the same value as a cast here, because an array length is
            // never negative.
            InLength = Convert.ToUInt32(DistanceArray.Length);
            return mAcm_GpMoveLinearRel(GroupHandle, DistanceArray, ref InLength);
        }

        public static uint mAcm_GpMoveLinearAbs(IntPtr GroupHandle, double[] PositionArray)
        {
            uint InLength = 0;

            InLength = (uint)PositionArray.Length;
            return mAcm_GpMoveLinearAbs(GroupHandle, PositionArray, ref InLength);
        }

        public static uint mAcm_GpMoveDirectRel(IntPtr GroupHandle, double[] DistanceArray)
        {
            uint InLength = 0;

            InLength = Convert.ToUInt32(DistanceArray.Length);
            return mAcm_GpMoveDirectRel(GroupHandle, DistanceArray, ref InLength);
        }

        public static uint mAcm_GpMoveSyncRel(IntPtr GroupHandle, double[] DistanceArray)
        {
            uint InLength = 0;

            InLength = (uint)DistanceArray.Length;
            return mAcm_GpMoveSyncRel(GroupHandle, DistanceArray, ref InLength);
        }

        public static uint mAcm_GpMoveSyncAbs(IntPtr GroupHandle, double[] DistanceArray)
        {
            uint InLength = 0;

            InLength = (uint)DistanceArray.Length;
            return mAcm_GpMoveSyncAbs(GroupHandle, DistanceArray, ref InLength);
        }

        public static uint mAcm_GpMoveDirectAbs(IntPtr GroupHandle, double[] PositionArray)
        {
            uint InLength = 0;

            InLength = (uint)PositionArray.Length;
            return mAcm_GpMoveDirectAbs(GroupHandle, PositionArray, ref InLength);
        }

        /// <summary>
        /// The axis count is taken from EndArray, not CenterArray, so both arrays are expected to
        /// have one entry per group axis.
        /// </summary>
        public static uint mAcm_GpMoveCircularRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveCircularRel(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveCircularAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveCircularAbs(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveEllipticalRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction, double RatioSemiAxes)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveEllipticalRel(GroupHandle, CenterArray, EndArray, ref InLength, Direction, RatioSemiAxes);
        }

        public static uint mAcm_GpMoveEllipticalAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction, double RatioSemiAxes)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveEllipticalAbs(GroupHandle, CenterArray, EndArray, ref InLength, Direction, RatioSemiAxes);
        }

        public static uint mAcm_GpMoveCircularRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveCircularRel_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveCircularAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveCircularAbs_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction);
        }

        /// <summary>
        /// The count comes from EndPoint_DataArray only; CenPoint_DataArray is passed through
        /// without its length being checked.
        /// </summary>
        public static uint mAcm_GpAddPath(IntPtr GroupHandle, UInt16 MoveCmd, UInt16 MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray)
        {
            uint InLength = 0;

            InLength = (uint)EndPoint_DataArray.Length;
            return mAcm_GpAddPath(GroupHandle, MoveCmd, MoveMode, FH, FL, EndPoint_DataArray, CenPoint_DataArray, ref InLength);
        }

        /// <summary>
        /// Repacks a device DO parameter into the generic PATH_DO_PRM: port, enable and value fill
        /// Para1 to Para3, and Para4 is zeroed.
        /// </summary>
        public static uint mAcm_GpPathDevDO(IntPtr GroupHandle, PATH_DEV_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            // The axis and subdevice variants fill these same generic fields, so the meaning of
            // each ParaN depends on which wrapper built the structure.
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.DOPort;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.Para4 = 0;
            cPathDOPrm.DO_Delay_Type = PathDOPrm.DO_Delay_Type;
            cPathDOPrm.DO_Delay_Value = PathDOPrm.DO_Delay_Value;
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDO(GroupHandle, cPathDOPrm);
        }

        /// <summary>
        /// The same layout as the device variant, with the axis ID in place of the DO port in
        /// Para1.
        /// </summary>
        public static uint mAcm_GpPathAxDO(IntPtr GroupHandle, PATH_AX_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.AxID;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.Para4 = 0;
            cPathDOPrm.DO_Delay_Type = PathDOPrm.DO_Delay_Type;
            cPathDOPrm.DO_Delay_Value = PathDOPrm.DO_Delay_Value;
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDO(GroupHandle, cPathDOPrm);
        }

        /// <summary>
        /// The subdevice ID takes Para1, which shifts port, enable and value into Para2 to Para4;
        /// this is the only DO layout that uses all four fields.
        /// </summary>
        public static uint mAcm_GpPathSubDeviceDO(IntPtr GroupHandle, PATH_SUBDEVICE_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.SubDeviceID;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOPort;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para4 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.DO_Delay_Type = PathDOPrm.DO_Delay_Type;
            cPathDOPrm.DO_Delay_Value = PathDOPrm.DO_Delay_Value;
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDO(GroupHandle, cPathDOPrm);
        }

        /// <summary>
        /// Repacks a device DI wait into PATH_DI_WAIT_PRM: port, enable and value fill Para1 to
        /// Para3, Para4 is zeroed, and the wait time is copied.
        /// </summary>
        public static uint mAcm_GpPathWaitDevDI(IntPtr GroupHandle, PATH_DEV_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.DIPort;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.Para4 = 0;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathWaitDI(GroupHandle, cPathDIWaitPrm);
        }

        /// <summary>
        /// The same as the device DI wait, with the axis ID in Para1 instead of the DI port.
        /// </summary>
        public static uint mAcm_GpPathWaitAxDI(IntPtr GroupHandle, PATH_AX_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.AxID;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.Para4 = 0;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathWaitDI(GroupHandle, cPathDIWaitPrm);
        }

        /// <summary>
        /// The subdevice ID takes Para1, and port, enable and value follow in Para2 to Para4.
        /// </summary>
        public static uint mAcm_GpPathWaitSubDeviceDI(IntPtr GroupHandle, PATH_SUBDEVICE_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.SubDeviceID;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIPort;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para4 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathWaitDI(GroupHandle, cPathDIWaitPrm);
        }

        /// <summary>
        /// Builds the same structure as mAcm_GpPathWaitDevDI but forwards it with MoveCmd to the
        /// conditional overload.
        /// </summary>
        public static uint mAcm_GpPathDIConditional(IntPtr GroupHandle, UInt32 MoveCmd, PATH_DEV_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.DIPort;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.Para4 = 0;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathDIConditional(GroupHandle, MoveCmd, cPathDIWaitPrm);
        }

        public static uint mAcm_GpPathAxDIConditional(IntPtr GroupHandle, UInt32 MoveCmd, PATH_AX_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.AxID;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.Para4 = 0;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathDIConditional(GroupHandle, MoveCmd, cPathDIWaitPrm);
        }

        public static uint mAcm_GpPathSubDeviceDIConditional(IntPtr GroupHandle, UInt32 MoveCmd, PATH_SUBDEVICE_DI_WAIT_PRM DIWaitPrm)
        {
            PATH_DI_WAIT_PRM cPathDIWaitPrm = new PATH_DI_WAIT_PRM();
            cPathDIWaitPrm.MoveMode = DIWaitPrm.MoveMode;
            cPathDIWaitPrm.Para1 = DIWaitPrm.PathDI_Prm.SubDeviceID;
            cPathDIWaitPrm.Para2 = DIWaitPrm.PathDI_Prm.DIPort;
            cPathDIWaitPrm.Para3 = DIWaitPrm.PathDI_Prm.DIEnable;
            cPathDIWaitPrm.Para4 = DIWaitPrm.PathDI_Prm.DIValue;
            cPathDIWaitPrm.DI_Wait_Time = DIWaitPrm.DI_Wait_Time;

            return mAcm_GpPathDIConditional(GroupHandle, MoveCmd, cPathDIWaitPrm);
        }

        /// <summary>
        /// This overload with MoveCmd sends the repacked structure to the conditional DO call
        /// instead of the plain path DO call.
        /// </summary>
        public static uint mAcm_GpPathDevDO(IntPtr GroupHandle, UInt32 MoveCmd, PATH_DEV_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.DOPort;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.Para4 = 0;
            // The delay type and delay value are not copied in this conditional variant, so they
            // keep the defaults of a newly constructed PATH_DO_PRM.
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDOConditional(GroupHandle, MoveCmd, cPathDOPrm);
        }

        public static uint mAcm_GpPathAxDO(IntPtr GroupHandle, UInt32 MoveCmd, PATH_AX_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.AxID;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.Para4 = 0;
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDOConditional(GroupHandle, MoveCmd, cPathDOPrm);
        }

        public static uint mAcm_GpPathSubDeviceDO(IntPtr GroupHandle, UInt32 MoveCmd, PATH_SUBDEVICE_DO_PRM PathDOPrm)
        {
            PATH_DO_PRM cPathDOPrm = new PATH_DO_PRM();
            cPathDOPrm.MoveMode = PathDOPrm.MoveMode;
            cPathDOPrm.Para1 = PathDOPrm.PathDO_Prm.SubDeviceID;
            cPathDOPrm.Para2 = PathDOPrm.PathDO_Prm.DOPort;
            cPathDOPrm.Para3 = PathDOPrm.PathDO_Prm.DOEnable;
            cPathDOPrm.Para4 = PathDOPrm.PathDO_Prm.DOValue;
            cPathDOPrm.DO_Output_Time = PathDOPrm.DO_Output_Time;

            return mAcm_GpPathDOConditional(GroupHandle, MoveCmd, cPathDOPrm);
        }

        /// <summary>
        /// Converts the native validation result into a ValidateResult, splitting its flat Context
        /// byte buffer into one string per record.
        /// </summary>
        public static uint mAcm_GpPathEndRecordBuffer(IntPtr GroupHandle, out ValidateResult OutResult)
        {
            VALIDATE_RESULT _OutResult = new VALIDATE_RESULT();

            // The conversion below runs whatever RC is, so OutResult is always assigned and RC is
            // returned unchanged.
            uint RC = mAcm_GpPathEndRecordBuffer(GroupHandle, out _OutResult);

            OutResult = new ValidateResult();
            OutResult.Index = _OutResult.Index;
            OutResult.Context_error_line = _OutResult.Context_error_line;

            // Context is read as consecutive fixed-size records of 64 bytes each, and
            // Context_count says how many are filled.
            const int SIZE = 64;
            for (int i = 0; i < _OutResult.Context_count; i++)
            {
                // Record i starts at byte i * 64; for example, with Context_count 2 the strings
                // come from bytes 0 to 63 and 64 to 127.
                int index = i * SIZE;
                // Each record is decoded as ASCII and trailing NUL padding is trimmed, so a short
                // message inside its 64-byte slot becomes a short string.
                string item = System.Text.Encoding.ASCII.GetString(_OutResult.Context, index, SIZE).TrimEnd('\0');
                OutResult.Context.Add(item);
            }

            return RC;
        }

        public static uint mAcm_GpMoveHelixRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveHelixRel(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveHelixAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveHelixAbs(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveHelixRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveHelixRel_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveHelixAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveHelixAbs_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction);
        }

        /// <summary>
        /// The count comes from PointSlopeArray alone; the master, slave and range arrays are
        /// expected to have the same length.
        /// </summary>
        public static uint mAcm_DevDownloadCAMTable(IntPtr DeviceHandle, uint CamTableID, double[] MasterArray, double[] SlaveArray, double[] PointRangeArray, double[] PointSlopeArray)
        {
            uint InLength = 0;

            InLength = (uint)PointSlopeArray.Length;
            return mAcm_DevDownloadCAMTable(DeviceHandle, CamTableID, MasterArray, SlaveArray, PointRangeArray, PointSlopeArray, InLength);
        }

        /// <summary>
        /// Degree is passed on as the UInt16 it arrives as, while the Arc_Angle variants below
        /// widen it to double.
        /// </summary>
        public static uint mAcm_GpMoveCircularRel_Angle(IntPtr GroupHandle, double[] CenterArray, UInt16 Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)CenterArray.Length;
            return mAcm_GpMoveCircularRel_Angle(GroupHandle, CenterArray, Degree, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveCircularAbs_Angle(IntPtr GroupHandle, double[] CenterArray, UInt16 Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)CenterArray.Length;
            return mAcm_GpMoveCircularAbs_Angle(GroupHandle, CenterArray, Degree, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveArcAbs_Angle(IntPtr GroupHandle, double[] CenterArray, UInt16 Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)CenterArray.Length;
            // The cast selects the overload that takes the angle as a double; a whole-number
            // degree converts exactly.
            return mAcm_GpMoveArcAbs_Angle(GroupHandle, CenterArray, (double)Degree, ref InLength, Direction);
        }

        public static uint mAcm_GpMoveArcRel_Angle(IntPtr GroupHandle, double[] CenterArray, UInt16 Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)CenterArray.Length;
            return mAcm_GpMoveArcRel_Angle(GroupHandle, CenterArray, (double)Degree, ref InLength, Direction);
        }

        public static uint mAcm_GpGetPausePosition(IntPtr GroupHandle, double[] RefPausePositionArray)
        {
            uint InLength = 0;

            InLength = (uint)RefPausePositionArray.Length;
            return mAcm_GpGetPausePosition(GroupHandle, RefPausePositionArray, ref InLength);
        }

        /// <summary>
        /// Uses the same unmanaged-buffer pattern as mAcm_GetAvailableDevs: allocate for the whole
        /// array, call, copy every element back on success, then free.
        /// </summary>
        public static uint mAcm_GmGetToolLengthOffset(IntPtr GMSHandle, HToToolLengthOffset[] pToolLengthOffset, ref uint pTLOArrayLength)
        {
            UInt32 lRet = (UInt32)ErrorCode.SUCCESS;

            // An empty or null array returns SUCCESS without a native call, so pTLOArrayLength is
            // left unchanged.
            if ((pToolLengthOffset == null) || (pToolLengthOffset.Length < 1))
                return lRet;

            IntPtr ptr;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HToToolLengthOffset)) * pToolLengthOffset.Length);
            lRet = Acm_GmGetToolLengthOffset(GMSHandle, ptr, ref pTLOArrayLength);
            if (lRet != (int)ErrorCode.SUCCESS)
            {
                Marshal.FreeHGlobal(ptr);
                return lRet;
            }

            // All pToolLengthOffset.Length elements are copied back whatever pTLOArrayLength
            // reports.
            for (int i = 0; i < pToolLengthOffset.Length; i++)
            {
                IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(HToToolLengthOffset)) * i);

                pToolLengthOffset[i] = (HToToolLengthOffset)Marshal.PtrToStructure(iPointer, typeof(HToToolLengthOffset));
            }

            Marshal.FreeHGlobal(ptr);
            return lRet;
        }

        /// <summary>
        /// The same pattern as the tool length offset read, using the HToToolRadiusOffset layout
        /// and the pCRArrayLength count.
        /// </summary>
        public static uint mAcm_GmGetCompensationRadius(IntPtr GMSHandle, HToToolRadiusOffset[] pToolRadiusOffset, ref uint pCRArrayLength)
        {
            UInt32 lRet = (UInt32)ErrorCode.SUCCESS;

            if ((pToolRadiusOffset == null) || (pToolRadiusOffset.Length < 1))
                return lRet;

            IntPtr ptr;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HToToolRadiusOffset)) * pToolRadiusOffset.Length);
            lRet = Acm_GmGetCompensationRadius(GMSHandle, ptr, ref pCRArrayLength);
            if (lRet != (int)ErrorCode.SUCCESS)
            {
                Marshal.FreeHGlobal(ptr);
                return lRet;
            }

            for (int i = 0; i < pToolRadiusOffset.Length; i++)
            {
                IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(HToToolRadiusOffset)) * i);

                pToolRadiusOffset[i] = (HToToolRadiusOffset)Marshal.PtrToStructure(iPointer, typeof(HToToolRadiusOffset));
            }

            Marshal.FreeHGlobal(ptr);
            return lRet;
        }

        /// <summary>
        /// Capacity is the length of LatchDataArray; the count the overload writes back stays in
        /// the local, so the caller cannot see how many latch values were read.
        /// </summary>
        public static uint mAcm_AxReadLatchBuffer(IntPtr AxisHandle, double[] LatchDataArray)
        {
            uint InLength = 0;

            InLength = (uint)LatchDataArray.Length;
            return mAcm_AxReadLatchBuffer(AxisHandle, LatchDataArray, ref InLength);
        }

        /// <summary>
        /// The PWM on-time table count is the array length, passed as a signed int like the compare
        /// table wrappers.
        /// </summary>
        public static uint mAcm_AxSetPWMTableOnTime(IntPtr AxisHandle, UInt32[] TimeTableArray)
        {
            int Entries = 0;

            Entries = TimeTableArray.Length;
            return mAcm_AxSetPWMTableOnTime(AxisHandle, TimeTableArray, Entries);

        }

        public static uint mAcm_GpMoveHelixAbs_Angle(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMoveHelixAbs_Angle(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        /// <summary>
        /// As with the other arc wrappers, the count comes from EndArray.
        /// </summary>
        public static uint mAcm_GpMove3DArcAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMove3DArcAbs(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        public static uint mAcm_GpMove3DArcRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMove3DArcRel(GroupHandle, CenterArray, EndArray, ref InLength, Direction);
        }

        /// <summary>
        /// Here the count comes from NormalVectorArray, the only array besides CenterArray in this
        /// call.
        /// </summary>
        public static uint mAcm_GpMove3DArcAbs_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)NormalVectorArray.Length;
            return mAcm_GpMove3DArcAbs_V(GroupHandle, CenterArray, NormalVectorArray, Degree, ref InLength, Direction);
        }

        public static uint mAcm_GpMove3DArcRel_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, Int16 Direction)
        {
            uint InLength = 0;

            InLength = (uint)NormalVectorArray.Length;
            return mAcm_GpMove3DArcRel_V(GroupHandle, CenterArray, NormalVectorArray, Degree, ref InLength, Direction);
        }

        /// <summary>
        /// cycCount and Direction are passed through unchanged; only the count is derived, from
        /// EndArray.
        /// </summary>
        public static uint mAcm_GpMove3DArcRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction, UInt16 cycCount)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMove3DArcRel_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction, cycCount);
        }

        public static uint mAcm_GpMove3DArcAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, Int16 Direction, UInt16 cycCount)
        {
            uint InLength = 0;

            InLength = (uint)EndArray.Length;
            return mAcm_GpMove3DArcAbs_3P(GroupHandle, RefArray, EndArray, ref InLength, Direction, cycCount);
        }

        /// <summary>
        /// The count is the capacity of ModuleIDArray; the value the overload writes back is not
        /// returned.
        /// </summary>
        public static uint mAcm_DevGetModuleInfo(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveID, UInt32[] ModuleIDArray)
        {
            uint InLength = 0;

            InLength = (uint)ModuleIDArray.Length;
            return mAcm_DevGetModuleInfo(DeviceHandle, RingNo, SlaveID, ModuleIDArray, ref InLength);
        }

        /// <summary>
        /// RingNo is passed by reference and may come back changed, unlike the count, which stays
        /// local.
        /// </summary>
        public static uint mAcm_DevGetMasInfo(IntPtr DeviceHandle, ref UInt16 RingNo, UInt16[] SlaveIDInfo)
        {
            uint InLength = 0;

            InLength = (uint)SlaveIDInfo.Length;
            return mAcm_DevGetMasInfo(DeviceHandle, ref RingNo, SlaveIDInfo, ref InLength);
        }

        public static uint mAcm_DevGetErrorTable(IntPtr DeviceHandle, UInt16 RingNo, UInt32[] ErrorTableArray)
        {
            uint InLength = 0;

            InLength = (uint)ErrorTableArray.Length;
            return mAcm_DevGetErrorTable(DeviceHandle, RingNo, ErrorTableArray, ref InLength);
        }

        /// <summary>
        /// Reads map entries through an unmanaged buffer sized for MapInfoArray; ArrayLength is
        /// passed by reference and can carry a count back to the caller.
        /// </summary>
        public static uint mAcm_DevUpLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, DEV_IO_MAP_INFO[] MapInfoArray, ref uint ArrayLength)
        {
            uint lRet = (UInt32)ErrorCode.SUCCESS;

            if ((MapInfoArray == null) || (MapInfoArray.Length < 1))
                return lRet;

            IntPtr ptr;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * MapInfoArray.Length);
            // The native call receives the caller's ArrayLength, not the size of the allocated
            // buffer.
            lRet = Acm_DevUpLoadMapInfo(DeviceHandle, MapType, ptr, ref ArrayLength);
            if (lRet != (int)ErrorCode.SUCCESS)
            {
                Marshal.FreeHGlobal(ptr);
                return lRet;
            }

            for (int i = 0; i < MapInfoArray.Length; i++)
            {
                IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * i);

                MapInfoArray[i] = (DEV_IO_MAP_INFO)Marshal.PtrToStructure(iPointer, typeof(DEV_IO_MAP_INFO));
            }

            Marshal.FreeHGlobal(ptr);
            return lRet;
        }

        /// <summary>
        /// Works in the opposite direction from the upload: each managed element is written into
        /// unmanaged memory first, and the buffer is then handed to the native call.
        /// </summary>
        public static uint mAcm_DevDownLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, DEV_IO_MAP_INFO[] MapInfoArray, uint ArrayLength)
        {
            uint lRet = (UInt32)ErrorCode.SUCCESS;

            if ((MapInfoArray == null) || (MapInfoArray.Length < 1))
                return lRet;

            IntPtr ptr;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * MapInfoArray.Length);

            // try/finally makes the buffer freed even if marshalling or the native call throws.
            try
            {
                // Element i is written at buffer start plus i times the structure size, the same
                // addressing the read-back loops use.
                for (uint i = 0; i < MapInfoArray.Length; i++)
                {
                    IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * i);
                    Marshal.StructureToPtr(MapInfoArray[i], iPointer, true);
                }

                // ArrayLength is passed as given, separately from the number of elements copied
                // above.
                lRet = Acm_DevDownLoadMapInfo(DeviceHandle, MapType, ptr, ArrayLength);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return lRet;
        }

        /// <summary>
        /// The count comes from the array and is passed by value, so nothing is written back.
        /// </summary>
        public static uint mAcm_DevMultiTrigSetPWMTableOnTime(IntPtr DeviceHandle, UInt32[] TimeTableArray)
        {
            uint InLength = 0;

            InLength = (uint)TimeTableArray.Length;
            return mAcm_DevMultiTrigSetPWMTableOnTime(DeviceHandle, TimeTableArray, InLength);
        }

        /// <summary>
        /// Uses the same write-then-call pattern as mAcm_DevDownLoadMapInfo, with DEV_PRE_SCAN_DATA
        /// elements.
        /// </summary>
        public static uint mAcm_DevDownloadScanData(IntPtr DeviceHandle, DEV_PRE_SCAN_DATA[] ScanDataArray, uint ArrayLength)
        {
            uint lRet = (UInt32)ErrorCode.SUCCESS;

            if ((ScanDataArray == null) || (ScanDataArray.Length < 1))
                return lRet;

            IntPtr ptr;
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEV_PRE_SCAN_DATA)) * ScanDataArray.Length);

            try
            {
                for (uint i = 0; i < ScanDataArray.Length; i++)
                {
                    IntPtr iPointer = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(DEV_PRE_SCAN_DATA)) * i);
                    Marshal.StructureToPtr(ScanDataArray[i], iPointer, true);
                }

                // As with the map download, the native count is the caller's ArrayLength rather
                // than ScanDataArray.Length.
                lRet = Acm_DevDownloadScanData(DeviceHandle, ptr, ArrayLength);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return lRet;
        }

        /// <summary>
        /// CmpData's length is the entry count sent for the compare ID.
        /// </summary>
        public static uint mAcm_DevSetCmpFIFOData(IntPtr DeviceHandle, UInt16 CmpID, double[] CmpData)
        {
            uint InLength = 0;

            InLength = (uint)CmpData.Length;
            return mAcm_DevSetCmpFIFOData(DeviceHandle, CmpID, CmpData, InLength);
        }

        /// <summary>
        /// The count is taken from ActualPositionArray, so CommandPositionArray must be at least as
        /// long.
        /// </summary>
        public static uint mAcm_DevReadLatchBuffer(IntPtr DeviceHandle, UInt16 LtcID, double[] CommandPositionArray, double[] ActualPositionArray)
        {
            uint InLength = 0;

            // The count written back by the overload stays local, so the caller cannot see how
            // many latch entries were filled.
            InLength = (uint)ActualPositionArray.Length;
            return mAcm_DevReadLatchBuffer(DeviceHandle, LtcID, CommandPositionArray, ActualPositionArray, ref InLength);
        }

        /// <summary>
        /// Reads the running name into a fixed-capacity buffer and hands it back as a string only
        /// when the call succeeds.
        /// </summary>
        public static uint mAcm_DevGetRunningAresName(IntPtr DeviceHandle, uint Id, ref string FileName)
        {
            // FileName is cleared first, so on failure the caller sees an empty string rather than
            // its earlier value.
            FileName = "";
            // The StringBuilder starts with a capacity of 32 characters for the native call to
            // fill.
            StringBuilder cFileName = new StringBuilder(32);
            uint lRet = mAcm_DevGetRunningAresName_(DeviceHandle, Id, cFileName);

            if (lRet != (uint)ErrorCode.SUCCESS)
            {
                return lRet;
            }

            FileName = cFileName.ToString();

            return lRet;
        }

        /// <summary>
        /// Unlike the running-name wrapper, FileName is assigned whatever the result, and ErrCode
        /// and ErrLine are filled by reference.
        /// </summary>
        public static uint mAcm_DevGetAresErrorMsg(IntPtr DeviceHandle, uint Id, ref uint ErrCode, ref uint ErrLine, ref string FileName)
        {
            StringBuilder cFileName = new StringBuilder(32);
            uint lRet = mAcm_DevGetAresErrorMsg(DeviceHandle, Id, ref ErrCode, ref ErrLine, cFileName);

            // On failure FileName holds whatever the buffer contains, which is empty if the native
            // side wrote nothing.
            FileName = cFileName.ToString();

            return lRet;
        }

        /// <summary>
        /// Flattens the two 2D offset grids into 1D arrays in row-major order and forwards them
        /// with the element counts to the overload that takes flat arrays.
        /// </summary>
        public static uint mAcm_Dev2DCompensateTable(IntPtr DeviceHandle, IntPtr AxisHandle, IntPtr RelAxisHandle, double OriginPosX, double OriginPosY, double PitchX, double PitchY, double[,] OffsetDataX, double[,] OffsetDataY, uint OffsetElementsX, uint OffsetElementsY)
        {
            double[] ffsetDataX1D = new double[OffsetElementsX * OffsetElementsY];
            double[] ffsetDataY1D = new double[OffsetElementsX * OffsetElementsY];

            // The outer loop runs over the first array dimension, bounded by OffsetElementsX, and
            // the inner loop over the second, bounded by OffsetElementsY; smaller arrays throw
            // IndexOutOfRangeException.
            for (int y = 0; y < OffsetElementsX; y++)
            {
                for (int x = 0; x < OffsetElementsY; x++)
                {
                    // Row y starts at y * OffsetElementsY; for example, with OffsetElementsY 3,
                    // element [1, 2] lands at index 1 * 3 + 2 = 5.
                    ffsetDataX1D[y * OffsetElementsY + x] = OffsetDataX[y, x];
                    ffsetDataY1D[y * OffsetElementsY + x] = OffsetDataY[y, x];
                }
            }
            // Both flat arrays hold OffsetElementsX * OffsetElementsY values, and the counts are
            // passed on unchanged.
            return mAcm_Dev2DCompensateTable(DeviceHandle, AxisHandle, RelAxisHandle, OriginPosX, OriginPosY, PitchX, PitchY, ffsetDataX1D, ffsetDataY1D, OffsetElementsX, OffsetElementsY);
        }

    }
}
