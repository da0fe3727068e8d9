/*
 * Declares C# bindings to the native library ADVMOT.dll: one static class of DllImport
 * declarations, each bound to an exported entry point with the stdcall convention. Most members
 * hand back the native UInt32 result code unchanged. Managed overloads next to the raw imports
 * reshape arguments before the call. They fill array counts from .Length, wrap one axis ID into a
 * one-element array, and flatten jagged or two-dimensional tables into row-major flat arrays. They
 * also copy structures through unmanaged heap buffers and repack typed path I/O parameters into a
 * generic four-slot structure. For EtherCAT SDO, PDO and register access they pick the type code
 * and byte size from the C# value type. The class keeps no state, so any order between calls, such
 * as loading configuration before moving, is enforced by the native side, not here.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    //====================================================
    //     CLASS MOTION2 :  MOTION API WITH .NET 2.0 (C#)
    //====================================================

    /// <summary>
    /// Motion API for .NET language(C#).
    /// </summary>
    public class Motion2
    {
        /*-------------------------------SYSTEM--------------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSaveAllMapFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSaveAllMapFile(String filePath);

        /// <summary>
        /// Counterpart of the save import above. The path is a plain String, which DllImport
        /// marshals with its default ANSI character set because no CharSet is given; the same holds
        /// for every String path parameter in this class.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadAllMapFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadAllMapFile(String filePath);

        /// <summary>
        /// Takes a ring number ahead of the path, while the load import above takes only the path.
        /// The native result code is returned as is.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadAllMapFileEx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadAllMapFileEx(uint RingNo,String filePath);

        /// <summary>
        /// Private raw-pointer import. Native code writes DEV_LIST entries into an unmanaged block,
        /// so the public method below owns that block and copies the entries out one by one.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetAvailableDevs", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 Acm2_GetAvailableDevs(IntPtr DevList, UInt32 MaxEntries, ref UInt32 OutEntries);
        /// <summary>
        /// Gets the device list by lending native code an unmanaged block sized for DevList.Length
        /// entries, then copying each slot back into DevList with Marshal.PtrToStructure.
        /// MaxEntries is forwarded exactly as given, and OutEntries receives whatever count native
        /// code writes. The returned value is the native result code, except for the early return
        /// below.
        /// </summary>
        public static uint mAcm2_GetAvailableDevs(DEV_LIST[] DevList, UInt32 MaxEntries, ref UInt32 OutEntries)
        {
            uint uiRet = 0;

            // A null or empty DevList returns 0 at once. Native code is not called, and OutEntries
            // and the list keep their previous values.
            if (DevList == null || DevList.Length < 1) return uiRet;

            // The block size is the marshaled size of one DEV_LIST times the number of slots in
            // the caller's array. For a 4-slot array it is four structure sizes.
            IntPtr RetPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DEV_LIST)) * DevList.Length);
            uiRet = Acm2_GetAvailableDevs(RetPtr, MaxEntries, ref OutEntries);
            // On a non-zero native code the block is freed before returning, and DevList keeps
            // whatever it held before the call.
            if (uiRet != 0)
            {
                Marshal.FreeHGlobal(RetPtr);
                return uiRet;
            }

            // Walks every slot of DevList and copies each from its offset in the block, in index
            // order.
            for (int i = 0; i < DevList.Length; i++)
            {
                // Slot i starts i structure sizes past the base address. Doing the arithmetic
                // through ToInt64 keeps it valid for 64-bit pointers. Example: slot 2 is at base
                // plus twice the size of DEV_LIST.
                IntPtr temp = new IntPtr(RetPtr.ToInt64() + Marshal.SizeOf(typeof(DEV_LIST)) * i);
                DevList[i] = (DEV_LIST)Marshal.PtrToStructure(temp, typeof(DEV_LIST));
            }
            // The block is released only after all slots are copied out, because PtrToStructure
            // reads directly from it.
            Marshal.FreeHGlobal(RetPtr);
            return uiRet;
        }

        /// <summary>
        /// Takes no arguments; the native result code comes back unchanged.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevInitialize", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevInitialize();
        
        /// <summary>
        /// ObjCnt is passed by reference, so native code gets the address of the caller's variable
        /// and can write the object count for ObjType into it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetObjectCount", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetObjectCount(ADV_OBJ_TYPE ObjType, ref UInt32 ObjCnt);
        
        /// <summary>
        /// Export side of the mapping-table pair. The file path is the only argument.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevExportMappingTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevExportMappingTable(String FilePath);

        /// <summary>
        /// Import side of the mapping-table pair; it takes the same kind of path as the export
        /// above.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevImportMappingTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevImportMappingTable(String FilePath);

        /// <summary>
        /// Both outputs are ref UInt32, so C# requires the caller's variables to be assigned before
        /// the call. Native code can then overwrite them with the device number and physical ID for
        /// the given logical ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetMappedPhysicalID", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetMappedPhysicalID(ADV_OBJ_TYPE ObjType, UInt32 ObjLogicalID, ref UInt32 DeviceNumber, ref UInt32 ObjPhysicalID);

        /// <summary>
        /// Extern form. LogicallIDList is a blittable UInt32 array, so it is pinned and passed as a
        /// pointer to its first element, and values native code writes into it are visible to the
        /// caller. ObjCnt carries a count in both directions.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetMappedLogicalIDList", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetMappedLogicalIDList(ADV_OBJ_TYPE ObjType, UInt32 DeviceLogicalID, UInt32[] LogicallIDList, ref UInt32 ObjCnt);
        /// <summary>
        /// Convenience form that seeds the count with the capacity of LogicallIDList. For a
        /// 16-element list, native code is told 16. Any count written back stays in the local, so
        /// the caller gets only the result code and the array contents.
        /// </summary>
        public static uint mAcm2_GetMappedLogicalIDList(ADV_OBJ_TYPE ObjType, UInt32 DeviceLogicalID, UInt32[] LogicallIDList)
        {
            UInt32 RetCnt = 0;

            RetCnt = (UInt32)LogicallIDList.Length;
            
            return mAcm2_GetMappedLogicalIDList(ObjType, DeviceLogicalID, LogicallIDList, ref RetCnt);
        }

        /// <summary>
        /// Raw form taking an unmanaged pointer. The method below allocates that pointer, reads
        /// ADV_IO_LINK_INFO from it, and frees it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetMappedObjInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetMappedObjInfo(ADV_OBJ_TYPE ObjType, UInt32 DeviceLogicalID, IntPtr ObjInfo);
        /// <summary>
        /// Reads mapping info for one device logical ID through a temporary unmanaged buffer. Only
        /// the seven object types in the condition reach native code. Any other type returns
        /// 0x80000009 at once and leaves ObjInfo as passed in. The name lacks the m prefix that the
        /// extern of the same purpose carries, so the two are separate methods, not overloads.
        /// </summary>
        public static uint Acm2_GetMappedObjInfo(ADV_OBJ_TYPE ObjType, UInt32 DeviceLogicalID, ref ADV_IO_LINK_INFO ObjInfo)
        {
            uint uiRet = 0;
            // Any ADV_OBJ_TYPE value outside these seven drops to the else branch without a native
            // call.
            if ((ObjType == ADV_OBJ_TYPE.MOTION_DEV) || // ADV_OBJ_TYPE = 3
                (ObjType == ADV_OBJ_TYPE.AXIS) ||       // ADV_OBJ_TYPE = 4
                (ObjType == ADV_OBJ_TYPE.DI) ||         // ADV_OBJ_TYPE = 6
                (ObjType == ADV_OBJ_TYPE.DO) ||         // ADV_OBJ_TYPE = 7
                (ObjType == ADV_OBJ_TYPE.AI) ||         // ADV_OBJ_TYPE = 8
                (ObjType == ADV_OBJ_TYPE.AO) ||         // ADV_OBJ_TYPE = 9
                (ObjType == ADV_OBJ_TYPE.CNT))          // ADV_OBJ_TYPE = 10
            {
                // The buffer is sized to exactly one marshaled ADV_IO_LINK_INFO, which is what
                // PtrToStructure reads back below.
                IntPtr HeapObjInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ADV_IO_LINK_INFO)));
                uiRet = mAcm2_GetMappedObjInfo(ObjType, DeviceLogicalID, HeapObjInfo);
                // When native code reports an error, the buffer is freed and ObjInfo is not
                // touched, so the caller's previous value survives.
                if (uiRet != 0) // Return Error Code if it has
                {
                    Marshal.FreeHGlobal(HeapObjInfo);
                    return uiRet;
                }

                // Copies the structure into managed memory before FreeHGlobal runs, because
                // reading the buffer after it is released would read freed memory.
                ObjInfo = (ADV_IO_LINK_INFO)Marshal.PtrToStructure(HeapObjInfo, typeof(ADV_IO_LINK_INFO));
                Marshal.FreeHGlobal(HeapObjInfo);
                return uiRet;
            }
            else
            {
                uiRet = 0x80000009;
                return uiRet;
            }
        }

        /// <summary>
        /// Closes all devices. It takes no arguments and returns the native code.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevAllClose", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevAllClose();

        /// <summary>
        /// Keyed by an object type plus that object's logical ID, the same pair used by the mapping
        /// queries above.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetLastError", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetLastError(ADV_OBJ_TYPE ObjType, UInt32 ObjLogicalID);

        /*--------------------------PROPERTY [RAW]-----------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetRawProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetProperty(UInt32 ObjID, UInt32 ProperyID, StringBuilder BufferValue, ref UInt32 BufferLength);
        
        /*--------------------------PROPERTY [DOUBLE TYPE]-------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetProperty(UInt32 ObjID, UInt32 PropertyID, ref double Value);

        /// <summary>
        /// Single-value write that pairs with the double overload of mAcm2_GetProperty above, which
        /// reads through ref double. The StringBuilder overload of that name binds the separate raw
        /// entry point instead.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_SetProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_SetProperty(UInt32 ObjID, UInt32 PropertyID, double Value);

        /// <summary>
        /// Extern form. PropertyID, Value and ErrorBuffer are blittable arrays passed as pointers
        /// to their first elements, all with the one Data_Cnt value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_SetMultiProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_SetMultiProperty(UInt32 ObjID, UInt32[] PropertyID, double[] Value, UInt32 Data_Cnt, UInt32[] ErrorBuffer);
        /// <summary>
        /// Takes Data_Cnt from PropertyID.Length alone, so with three property IDs all three arrays
        /// go out with a count of 3. A null PropertyID throws NullReferenceException before any
        /// native call.
        /// </summary>
        public static uint mAcm2_SetMultiProperty(UInt32 ObjID, UInt32[] PropertyID, double[] Value, UInt32[] ErrorBuffer)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)PropertyID.Length;
            return mAcm2_SetMultiProperty(ObjID, PropertyID, Value, RetCnt, ErrorBuffer);

        }
        /// <summary>
        /// Read counterpart of the multi-property set. Value is a pinned double array, so entries
        /// native code writes into it are what the caller reads afterwards.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetMultiProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetMultiProperty(UInt32 ObjID, UInt32[] PropertyID, double[] Value, UInt32 Data_Cnt, UInt32[] ErrorBuffer);
        /// <summary>
        /// The count again comes only from PropertyID.Length. Value and ErrorBuffer are sent with
        /// that same number.
        /// </summary>
        public static uint mAcm2_GetMultiProperty(UInt32 ObjID, UInt32[] PropertyID, double[] Value, UInt32[] ErrorBuffer)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)PropertyID.Length;
            return mAcm2_GetMultiProperty(ObjID, PropertyID, Value, RetCnt, ErrorBuffer);
        }
        /*--------------------------EVENT----------------------------*/

        //Callback function(Event) mechanism. ver.2.1.0 added.
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_EnableCallBackFuncForOneEvent", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_EnableCallBackFuncForOneEvent(UInt32 ObjID, ADV_EVENT_SUBSCRIBE EventID, ptrRegCallBack CallBackFun);

        /* ----------------------- LOAD CONFIG ---------------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadAllConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadAllConfig(String ConfigPath);

        /// <summary>
        /// Per-device form of the all-config load above. It takes a device ID ahead of the path
        /// string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadConfig(UInt32 DevID, String ConfigPath);

        /*---------------------------COM ERROR-----------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadMailBox", CallingConvention = CallingConvention.StdCall)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static extern UInt32 mAcm2_DevReadMailBox(ADV_OBJ_TYPE ObjType, UInt32 DevID, UInt32 par_id, UInt32 data_index, UInt32 data_count, UInt32[] DataBuffer);

        /// <summary>
        /// Hidden from editor code completion by EditorBrowsable, like the read form above. It
        /// takes the same six arguments, with DataBuffer passed as a pointer to its first element
        /// next to data_count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteMailBox", CallingConvention = CallingConvention.StdCall)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static extern UInt32 mAcm2_DevWriteMailBox(ADV_OBJ_TYPE ObjType, UInt32 DevID, UInt32 par_id, UInt32 data_index, UInt32 data_count, UInt32[] DataBuffer);

        /// <summary>
        /// ErrorMsg is marshaled as a native character buffer of the builder's capacity and copied
        /// back after the call. Create it with a capacity of at least nMaxError, for example new
        /// StringBuilder(256) with nMaxError 256.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetErrorMessage", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetErrorMessage(UInt32 ErrorCode, StringBuilder ErrorMsg, UInt32 nMaxError);

        /// <summary>
        /// The [In] and [Out] attributes make the marshaler copy the ERROR_DEBUG array to native
        /// code and copy it back afterwards, so entries written natively reach the caller whatever
        /// the element layout. ErrorCount is a ref count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetErrors", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GetErrors(UInt32 DevID, [Out] [In] ERROR_DEBUG[] Error, ref UInt32 ErrorCount);

        /// <summary>
        /// Seeds the count with Error.Length, so a 10-entry array is offered as room for 10
        /// records. The count written back stays in the local, and only the array and the result
        /// code reach the caller.
        /// </summary>
        public static uint mAcm2_GetErrors(UInt32 DevID, [Out] [In] ERROR_DEBUG[] Error)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)Error.Length;

            return mAcm2_GetErrors(DevID, Error, ref RetCnt);
        }

        /// <summary>
        /// Takes only a device ID and returns the native code.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ResetErrorRecord", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ResetErrorRecord(UInt32 DevID);

        //Preview Command
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevPreviewMotion", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevPreviewMotion(UInt32 DevID, String InputFile, String OutputFile, UInt16 NumberOfAxes);

        /*-------------------------------MOTION-------------------------------*/

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxReturnPausePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxReturnPausePosition(UInt32 AxID);

        /*-------------------------------ON/OFF-------------------------------*/

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetSvOn", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetSvOn(UInt32 AxID, DO_ONOFF OnOff);
        
        /// <summary>
        /// Device-wide counterpart of AxSetSvOn. It takes no axis ID, only the DO_ONOFF state.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSetAllSvOn", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSetAllSvOn(DO_ONOFF OnOff);

        /// <summary>
        /// Same DO_ONOFF on/off pattern as servo-on, applied to one axis.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetErcOn", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetErcOn(UInt32 AxID, DO_ONOFF OnOff);

        /// <summary>
        /// Also takes a DO_ONOFF, so the caller passes the state to set rather than calling a
        /// one-shot reset.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResetAlm", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResetAlm(UInt32 AxID, DO_ONOFF OnOff);
        
        /*-------------------------------SINGLE AXIS--------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxPTP", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxPTP(UInt32 AxID, ABS_MODE ptpMode, double Distance);
        /// <summary>
        /// Continuous move of one axis; the direction is the only motion argument.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveContinue", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveContinue(UInt32 AxID, MOTION_DIRECTION Direction);
        /// <summary>
        /// Extern form taking an axis array with an explicit element count. The three managed
        /// overloads below all end in this call.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMotionStop", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMotionStop(UInt32[] AxisArray, UInt32 ArrayElements, MOTION_STOP_MODE StopMode, Double NewDec);
        /// <summary>
        /// Multi-axis form. The count is AxisArray.Length, so stopping axes {0, 1, 2} passes 3
        /// along with the given mode and NewDec.
        /// </summary>
        public static uint mAcm2_AxMotionStop(UInt32[] AxisArray, MOTION_STOP_MODE StopMode, Double NewDec)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)AxisArray.Length;

            return mAcm2_AxMotionStop(AxisArray, RetCnt, StopMode, NewDec);
        }
        /// <summary>
        /// Single-axis form. It wraps AxID in a new one-element array with count 1 and passes 0 for
        /// NewDec.
        /// </summary>
        public static uint mAcm2_AxMotionStop(UInt32 AxID, MOTION_STOP_MODE StopMode)
        {
            uint ret;
            UInt32[] AxisArray = new UInt32[1] { AxID }; 
            UInt32 ArrayElements = 1;
            ret = mAcm2_AxMotionStop(AxisArray, ArrayElements, StopMode, 0);
            return ret;
        }
        /// <summary>
        /// Single-axis form with an explicit NewDec; otherwise it matches the overload above.
        /// </summary>
        public static uint mAcm2_AxMotionStop(UInt32 AxID, MOTION_STOP_MODE StopMode, Double NewDec)
        {
            uint ret;
            UInt32[] AxisArray = new UInt32[1] { AxID };
            UInt32 ArrayElements = 1;
            ret = mAcm2_AxMotionStop(AxisArray, ArrayElements, StopMode, NewDec);
            return ret;
        }
        /// <summary>
        /// The home mode and the direction are passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxHome", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxHome(UInt32 AxID, HomeMode HomeMode, MOTION_DIRECTION Direction);
        /// <summary>
        /// Same argument list as AxHome, bound to the gantry entry point.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveGantryHome", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveGantryHome(UInt32 AxID, HomeMode HomeMode, MOTION_DIRECTION Direction);
        /// <summary>
        /// Uses the same SPEED_PROFILE_PRM type as AxSetSpeedProfile and GpSetSpeedProfile.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetHomeSpeedProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetHomeSpeedProfile(UInt32 AxID, SPEED_PROFILE_PRM ProfileVel);
        /// <summary>
        /// Single target value; the group form GpChangePos takes an array with a mode instead.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxChangePos", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxChangePos(UInt32 AxID, double NewPos);
        /// <summary>
        /// Velocity, acceleration and deceleration change together in one call.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxChangeVel", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxChangeVel(UInt32 AxID, double NewVel, double NewAcc, double NewDec);
        /// <summary>
        /// Rate is a UInt32 here, unlike the double NewVel of AxChangeVel; the two ramp values stay
        /// doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxChangeVelByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxChangeVelByRate(UInt32 AxID, UInt32 Rate, double NewAcc, double NewDec);
        /// <summary>
        /// Takes a position plus a new velocity, both doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveImpose", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveImpose(UInt32 AxID, double Position, double NewVelocity);
        /*-------------------------------Error--------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResetError", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResetError(UInt32 AxID);
        /// <summary>
        /// Device-wide error reset. It takes no ID, unlike AxResetError above it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevResetAllError", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevResetAllError();
        /// <summary>
        /// The timeout is the only argument and is passed as an unsigned integer.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevCheckAllAxReady", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevCheckAllAxReady(UInt32 Timeout);
        /// <summary>
        /// TRIG_PRM is also used by GpEnableTrig for groups.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxEnableTrig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxEnableTrig(UInt32 AxID, TRIG_PRM TrigPrm);
        /* -----------------------------COMMON MOTION GET--------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetState(UInt32 AxID, AXIS_STATUS_TYPE StatusType, ref UInt32 State);
        /// <summary>
        /// MOTION_IO comes back through ref. The caller supplies an assigned variable, and native
        /// code overwrites it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetMotionIO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetMotionIO(UInt32 AxID, ref MOTION_IO Status);
        /// <summary>
        /// POSITION_TYPE selects which position is set. The device-wide DevSetAllPosition below
        /// takes the same pair without an axis ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetPosition(UInt32 AxID, POSITION_TYPE PosType, double Position);
        /// <summary>
        /// Same POSITION_TYPE and value as AxSetPosition, without an axis ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSetAllPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSetAllPosition(POSITION_TYPE PosType, double Position);
        /// <summary>
        /// Read form of AxSetPosition. The same POSITION_TYPE selects the position, which is
        /// returned through the ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetPosition(UInt32 AxID, POSITION_TYPE PosType, ref double Position);
        /// <summary>
        /// Takes no position type, unlike AxGetPosition; the value comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetMachPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetMachPosition(UInt32 AxID, ref double Position);

        /// <summary>
        /// Shares SPEED_PROFILE_PRM with the home and group speed-profile calls.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetSpeedProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetSpeedProfile(UInt32 AxID, SPEED_PROFILE_PRM ProfileVel);
        /// <summary>
        /// VELOCITY_TYPE selects the velocity read; the same enum is used by GpGetVel.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetVel", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetVel(UInt32 AxID, VELOCITY_TYPE VelType, ref double Velocity);

        /// <summary>
        /// EXT_DRIVE_MODE is passed by value with the axis ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxEnableExternalMode", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxEnableExternalMode(UInt32 AxID, EXT_DRIVE_MODE ExtDrvMode);
        /// <summary>
        /// Takes the same MOTION_DIRECTION enum as AxMoveContinue and AxHome.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSoftJog", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSoftJog(UInt32 AxID, MOTION_DIRECTION Direction);
        
        /// <summary>
        /// Uses its own JOG_SPEED_PROFILE_PRM type, not SPEED_PROFILE_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetJogSpeedProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetJogSpeedProfile(UInt32 AxID, JOG_SPEED_PROFILE_PRM ProfileVel);
        
        /// <summary>
        /// Extern form taking an axis array with an explicit element count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMotionStart", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMotionStart(UInt32[] AxisArray, UInt32 ArrayElements);
        /// <summary>
        /// Count from AxisArray.Length, so starting axes {4, 5} passes 2. A null array throws
        /// before any native call.
        /// </summary>
        public static uint mAcm2_AxMotionStart(UInt32[] AxisArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)AxisArray.Length;
            return mAcm2_AxMotionStart(AxisArray, RetCnt);
        }

        /* -----------------------------Pause/Resume--------------------------- */
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxPause", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxPause(UInt32 AxID);

        /// <summary>
        /// Resume counterpart of AxPause. Both take a single axis ID and nothing else.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResume", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResume(UInt32 AxID);

        /* -------------------------SINGLE AXIS-----------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResetPVTTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResetPVTTable(UInt32 AxID);
        
        /// <summary>
        /// Position, Velocity and Time are three parallel arrays, each passed as a pointer to its
        /// first element, with one shared ArrayElements count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxLoadPVTTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxLoadPVTTable(UInt32 AxID, Double[] Position, Double[] Velocity, Double[] Time, UInt32 ArrayElements);
        /// <summary>
        /// Takes the count from Position.Length. Velocity and Time go out with that same count, so
        /// with 5 positions all three arrays are sent as 5 entries.
        /// </summary>
        public static uint mAcm2_AxLoadPVTTable(UInt32 AxID, Double[] Position, Double[] Velocity, Double[] Time)
        {
           UInt32 RetCnt = 0;
           RetCnt = (UInt32)Position.Length;
           return mAcm2_AxLoadPVTTable(AxID, Position, Velocity, Time, RetCnt);
        }

        /// <summary>
        /// Six parallel arrays share ArrayElements. Time is a ref double that native code can write
        /// into the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxCalculatePVTTableContinuous", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxCalculatePVTTableContinuous(UInt32 AxID, double[] Position, double[] Velocity, double[] JerkFactor, double[] MaxVel, double[] Acc, double[] Dec, UInt32 ArrayElements, ref double Time);

        /// <summary>
        /// Same six arrays as the calculate form, plus a TimeDelay value. The count comes last, and
        /// there is no ref Time.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxLoadPVTTableContinuous", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxLoadPVTTableContinuous(UInt32 AxID, double[] Position, double[] Velocity, double[] JerkFactor, double[] MaxVel, double[] Acc, double[] Dec, double TimeDelay, UInt32 ArrayElements);

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMovePVT", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMovePVT(UInt32 AxID);
        public static uint mAcm2_AxMovePVT(UInt32 AxID, UInt32 Repeat)
        {
            return mAcm2_AxMovePVT(AxID);
        }
        /*-----------------------------PT------------------------------------*/

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxCheckPTBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxCheckPTBuffer(UInt32 AxID, ref UInt32 Freespace);

        /// <summary>
        /// Adds one position/time pair per call. AxCheckPTBuffer above reports free space through
        /// its ref count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxAddPTData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxAddPTData(UInt32 AxID, double Position, double Time);

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMovePT", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMovePT(UInt32 AxID);
        public static uint mAcm2_AxMovePT(UInt32 AxID, UInt32 Repeat)
        {
            return mAcm2_AxMovePT(AxID);
        }
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResetPTData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResetPTData(UInt32 AxID);

        /*------------------------SYNCHRONIZED MOTION------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGearIn", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGearIn(UInt32 PrimaryAxisID, UInt32 FollowingAxID, GEAR_IN_PRM GearInProperty);
        /// <summary>
        /// GANTRY_IN_PRM plays the part that GEAR_IN_PRM plays for AxGearIn. Both calls take the
        /// primary axis first and the following axis second.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGantryIn", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGantryIn(UInt32 PrimaryAxID, UInt32 FollowingAxID, GANTRY_IN_PRM GantryInProperty);
          
        /// <summary>
        /// Takes one axis ID and a PHASE_AXIS_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxPhaseAx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxPhaseAx(UInt32 AxID, PHASE_AXIS_PRM PhaseAxProperty);

        /// <summary>
        /// Takes only the following axis ID. The primary axis set by GearIn or GantryIn is not
        /// passed again.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSyncOut", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSyncOut(UInt32 FollowingAxID);


        /*------------------COMMON GROUP GET/SET-----------------------*/
        /* ------------------------GROUP---------------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpCreate", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpCreate(UInt32 GpID, UInt32[] AxisArray, UInt32 ArrayElements);
        /// <summary>
        /// Count from AxisArray.Length. GpID is chosen by the caller, not assigned here, so
        /// grouping axes {0, 1} into group 0 passes 0, the array and 2.
        /// </summary>
        public static uint mAcm2_GpCreate(UInt32 GpID, UInt32[] AxisArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)AxisArray.Length;
            return mAcm2_GpCreate(GpID, AxisArray, RetCnt);
        }
        /// <summary>
        /// Takes only the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpUpdate", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpUpdate(UInt32 GpID);
        /// <summary>
        /// Group counterpart of AxResetError.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpResetError", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpResetError(UInt32 GpID);

        /// <summary>
        /// Group counterpart of AxEnableTrig, using the same TRIG_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpEnableTrig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpEnableTrig(UInt32 GpID, TRIG_PRM TrigPrm);
        
        /// <summary>
        /// Extern form with the count passed by reference next to the end-point array.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpLine", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpLine(UInt32 GpID, GP_LINE_MODE LineMode, Double[] EndArray, ref UInt32 pArrayElements);
        /// <summary>
        /// Count from EndArray.Length, so a three-axis end point {10, 20, 5} passes 3. Any count
        /// written back stays in the local.
        /// </summary>
        public static uint mAcm2_GpLine(UInt32 GpID, GP_LINE_MODE LineMode, Double[] EndArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpLine(GpID, LineMode, EndArray, ref RetCnt);
        }
        /// <summary>
        /// Center and end arrays share one ref count. Direction comes last.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpArc_Center", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpArc_Center(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length. CenterArray goes out with the same count, so both should
        /// describe the same number of axes.
        /// </summary>
        public static uint mAcm2_GpArc_Center(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] EndArray, ARC_DIRECTION Direction)
        {       
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpArc_Center(GpID, ArcMode, CenterArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Same shape as the center-arc import, with a reference point array in place of the
        /// center.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpArc_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpArc_3P(UInt32 GpID, ABS_MODE ArcMode, Double[] RefArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length. RefArray is sent with that count too.
        /// </summary>
        public static uint mAcm2_GpArc_3P(UInt32 GpID, ABS_MODE ArcMode, Double[] RefArray, Double[] EndArray, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpArc_3P(GpID, ArcMode, RefArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Takes no end array. The arc is described by a center array, an angle and a direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpArc_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpArc_Angle(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, ref UInt32 pArrayElements, Double Angle, ARC_DIRECTION Direction);
        /// <summary>
        /// Count comes from CenterArray.Length, since no end array exists in this form.
        /// </summary>
        public static uint mAcm2_GpArc_Angle(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double Angle, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)CenterArray.Length;

            return mAcm2_GpArc_Angle(GpID, ArcMode, CenterArray, ref RetCnt, Angle, Direction);
        }

        /// <summary>
        /// Same argument order as the 2-D center arc, bound to the 3-D entry point.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Gp3DArc_Center", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Gp3DArc_Center(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length; CenterArray shares it.
        /// </summary>
        public static uint mAcm2_Gp3DArc_Center(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] EndArray, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_Gp3DArc_Center(GpID, ArcMode, CenterArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Takes a normal vector array next to the center array, plus an angle and a direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Gp3DArc_NormVec", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Gp3DArc_NormVec(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] NormalVec, ref UInt32 pArrayElements, double Angle, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from NormalVec.Length; CenterArray is sent with the same count.
        /// </summary>
        public static uint mAcm2_Gp3DArc_NormVec(UInt32 GpID, ABS_MODE ArcMode, Double[] CenterArray, Double[] NormalVec, Double Angle, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)NormalVec.Length;

            return mAcm2_Gp3DArc_NormVec(GpID, ArcMode, CenterArray, NormalVec, ref RetCnt, Angle, Direction);
        }

        /// <summary>
        /// cycCount follows Direction as a separate UInt32, which the 2-D three-point arc lacks.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Gp3DArc_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Gp3DArc_3P(UInt32 GpID, ABS_MODE ArcMode, Double[] RefArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction, UInt32 cycCount);
        /// <summary>
        /// Count from EndArray.Length. RefArray shares it, and cycCount is forwarded unchanged.
        /// </summary>
        public static uint mAcm2_Gp3DArc_3P(UInt32 GpID, ABS_MODE ArcMode, Double[] RefArray, Double[] EndArray, ARC_DIRECTION Direction, UInt32 cycCount)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_Gp3DArc_3P(GpID, ArcMode, RefArray, EndArray, ref RetCnt, Direction,cycCount);
        }

        /// <summary>
        /// Two reference-point arrays plus an angle. No end array is passed.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Gp3DArc_3PAngle", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Gp3DArc_3PAngle(UInt32 GpID, ABS_MODE ArcMode, Double[] RefPoint_1, Double[] RefPoint_2, ref UInt32 pArrayElements, Double Angle, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from RefPoint_2.Length. RefPoint_1 is sent with the same count.
        /// </summary>
        public static uint mAcm2_Gp3DArc_3PAngle(UInt32 GpID, ABS_MODE ArcMode, Double[] RefPoint_1, Double[] RefPoint_2, Double Angle, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)RefPoint_2.Length;

            return mAcm2_Gp3DArc_3PAngle(GpID, ArcMode, RefPoint_1, RefPoint_2, ref RetCnt, Angle, Direction);
        }

        /// <summary>
        /// Same argument order as the center arc, with HelixMode in place of ArcMode.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpHelix_Center", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpHelix_Center(UInt32 GpID, ABS_MODE HelixMode, Double[] CenterArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length; CenterArray shares it.
        /// </summary>
        public static uint mAcm2_GpHelix_Center(UInt32 GpID, ABS_MODE HelixMode, Double[] CenterArray, Double[] EndArray, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpHelix_Center(GpID, HelixMode, CenterArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Three-point helix, laid out like the three-point arc.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpHelix_3P", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpHelix_3P(UInt32 GpID, ABS_MODE HelixMode, Double[] RefArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length; RefArray shares it.
        /// </summary>
        public static uint mAcm2_GpHelix_3P(UInt32 GpID, ABS_MODE HelixMode, Double[] RefArray, Double[] EndArray, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpHelix_3P(GpID, HelixMode, RefArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Unlike the arc angle form, this import takes both a center and an end array and no angle
        /// value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpHelix_Angle", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpHelix_Angle(UInt32 GpID, ABS_MODE HelixMode, Double[] CenterArray, Double[] EndArray, ref UInt32 pArrayElements, ARC_DIRECTION Direction);
        /// <summary>
        /// Count from EndArray.Length; CenterArray shares it.
        /// </summary>
        public static uint mAcm2_GpHelix_Angle(UInt32 GpID, ABS_MODE HelixMode, Double[] CenterArray, Double[] EndArray, ARC_DIRECTION Direction)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndArray.Length;

            return mAcm2_GpHelix_Angle(GpID, HelixMode, CenterArray, EndArray, ref RetCnt, Direction);
        }

        /// <summary>
        /// Takes only the group ID; it pairs with GpPause below.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpResume", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpResume(UInt32 GpID);

        /// <summary>
        /// Takes only the group ID; GpGetPausePosition reads the position afterwards.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPause", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPause(UInt32 GpID);

        /// <summary>
        /// The position array is pinned and filled in place; the count travels by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetPausePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetPausePosition(UInt32 GpID, Double[] RefPausePositionArray, ref UInt32 pArrayElements);
        /// <summary>
        /// The array length both sizes the request and is all the caller learns of it, because the
        /// count written back stays in the local.
        /// </summary>
        public static uint mAcm2_GpGetPausePosition(UInt32 GpID, Double[] RefPausePositionArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)RefPausePositionArray.Length;

            return mAcm2_GpGetPausePosition(GpID, RefPausePositionArray, ref RetCnt);
        }
        /// <summary>
        /// Extern form with an explicit NewDec.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMotionStop", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMotionStop(UInt32 GpID, MOTION_STOP_MODE StopMode, Double NewDec);
        /// <summary>
        /// Passes 0 for NewDec, like the single-axis AxMotionStop overload that has no deceleration
        /// argument.
        /// </summary>
        public static uint mAcm2_GpMotionStop(UInt32 GpID, MOTION_STOP_MODE StopMode)
        {
            UInt32 ret;
            ret = mAcm2_GpMotionStop(GpID, StopMode, 0);
            return ret;
        }

        /// <summary>
        /// Group counterpart of AxChangeVel, with the same three doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpChangeVel", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpChangeVel(UInt32 GpID, double NewVelocity, double NewAcc, double NewDec);

        /// <summary>
        /// Group counterpart of AxChangeVelByRate; Rate is again a UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpChangeVelByRate", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpChangeVelByRate(UInt32 GpID, UInt32 Rate, double NewAcc, double NewDec);

        /// <summary>
        /// Takes a mode and a distance array, with the count passed by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpChangePos", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpChangePos(UInt32 GpID, ABS_MODE Mode, Double[] DistanceArray, ref UInt32 ArrayElements);
        /// <summary>
        /// Count from DistanceArray.Length; any count written back stays in the local.
        /// </summary>
        public static uint mAcm2_GpChangePos(UInt32 GpID, ABS_MODE Mode, Double[] DistanceArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)DistanceArray.Length;

            return mAcm2_GpChangePos(GpID, Mode, DistanceArray, ref RetCnt);
        }
        /// <summary>
        /// Group counterpart of AxGetVel, using the same VELOCITY_TYPE.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetVel", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetVel(UInt32 GpID, VELOCITY_TYPE VelType, ref double Velocity);
        /// <summary>
        /// Same SPEED_PROFILE_PRM as the axis form.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpSetSpeedProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpSetSpeedProfile(UInt32 GpID, SPEED_PROFILE_PRM ProfileVel);

        /// <summary>
        /// State comes back through ref UInt32. Unlike AxGetState, no status type is passed.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetState", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetState(UInt32 GpID, ref UInt32 State);
        /// <summary>
        /// No count helper here. The caller sets ArrayElements before the call, and any value
        /// native code writes comes back to that same variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetAxesInGroup", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetAxesInGroup(UInt32 GpID, UInt32[] AxisArray, ref UInt32 ArrayElements);
        /// <summary>
        /// Loads a path file. TotalCount is a ref UInt32 that native code can fill.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpLoadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpLoadPath(UInt32 GpID, string FilePath, ref UInt32 TotalCount);
        /// <summary>
        /// Same arguments as GpLoadPath, bound to the entry point that also starts motion.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpLoadAndMovePath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpLoadAndMovePath(UInt32 GpID, string FilePath, ref UInt32 TotalCount);

        /// <summary>
        /// Extern form. Both point arrays share one ref count that follows them.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpAddPath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpAddPath(UInt32 GpID, UInt32 MoveCmd, PATH_MOVE_MODE_CM2 MoveMode, Double FH, Double FL, Double Acc, Double Dec, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements);
        /// <summary>
        /// Count from EndPoint_DataArray.Length. CenPoint_DataArray is sent with that count, so for
        /// a line segment it still has to be a non-null array as long as the end point.
        /// </summary>
        public static uint mAcm2_GpAddPath(UInt32 GpID, UInt32 MoveCmd, PATH_MOVE_MODE_CM2 MoveMode, Double FH, Double FL, Double Acc, Double Dec, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndPoint_DataArray.Length;

            return mAcm2_GpAddPath(GpID, MoveCmd, MoveMode, FH, FL, Acc, Dec, EndPoint_DataArray, CenPoint_DataArray, ref RetCnt);
        }
        //ADVMOT Ex here
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpAddPathEx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpAddPathEx(UInt32 GpID, UInt32 MoveCmd, PATH_MOVE_MODE_CM2 MoveMode, Double FH, Double FL, Double Acc, Double Dec, Double SmoothRadius, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements);
        /// <summary>
        /// Same as mAcm2_GpAddPath with SmoothRadius inserted after Dec. The count again comes from
        /// the end-point array.
        /// </summary>
        public static uint mAcm2_GpAddPathEx(UInt32 GpID, UInt32 MoveCmd, PATH_MOVE_MODE_CM2 MoveMode, Double FH, Double FL, Double Acc, Double Dec, Double SmoothRadius, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndPoint_DataArray.Length;

            return mAcm2_GpAddPathEx(GpID, MoveCmd, MoveMode, FH, FL, Acc, Dec, SmoothRadius, EndPoint_DataArray, CenPoint_DataArray, ref RetCnt);
        }

        /// <summary>
        /// BufferSize is a UInt16, and the output path is a string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpLookAheadPath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpLookAheadPath(UInt32 GpID, UInt16 BufferSize, string OutputFile);
        /// <summary>
        /// Reads from InputPathFile and writes to OutputFile. PathCount is a ref UInt32 that native
        /// code can fill.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpLookAheadPathFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpLookAheadPathFile(UInt32 GpID, UInt16 BufferSize, string InputPathFile, string OutputFile, ref UInt32 PathCount); 
        /// <summary>
        /// Takes only the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMovePath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMovePath(UInt32 GpID);
        /// <summary>
        /// Takes only the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpResetPath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpResetPath(UInt32 GpID);
        /// <summary>
        /// PATH_STATUS is returned through ref into the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetPathStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetPathStatus(UInt32 GpID, ref PATH_STATUS pathStatus);
        /// <summary>
        /// Takes start and end indexes plus a repeat count, all UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveSelPath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveSelPath(UInt32 GpID, UInt32 StartIndex, UInt32 EndIndex, UInt32 Repeat);
        /// <summary>
        /// Six ref values and two arrays describe the path entry at Index, with a ref count last.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetPathIndexStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetPathIndexStatus(UInt32 GpID, UInt32 Index, ref UInt32 CmdFunc, ref UInt32 MoveMode, ref Double FH, ref Double FL, ref Double Acc, ref Double Dec, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements);
        /// <summary>
        /// Count from EndPoint_DataArray.Length. Both arrays are pinned and filled in place, and
        /// the six ref values flow back to the caller, but the count written back stays in the
        /// local.
        /// </summary>
        public static uint mAcm2_GpGetPathIndexStatus(UInt32 GpID, UInt32 Index, ref UInt32 CmdFunc, ref UInt32 MoveMode, ref Double FH, ref Double FL, ref Double Acc, ref Double Dec, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)EndPoint_DataArray.Length;

            return mAcm2_GpGetPathIndexStatus(GpID, Index, ref CmdFunc, ref MoveMode, ref FH, ref FL, ref Acc, ref Dec, EndPoint_DataArray, CenPoint_DataArray, ref RetCnt);
        }
        /// <summary>
        /// DelayTime is a UInt32 passed with the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpDelay", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpDelay(UInt32 GpID, UInt32 DelayTime);
        
       
        /// <summary>
        /// Generic path DO import. The three helpers below repack their typed parameters into this
        /// PATH_DO_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathDO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathDO(UInt32 GpID, PATH_DO_PRM PathDOPrm);

        /// <summary>
        /// Device-port form. Para1 gets the port, Para2 the enable flag, Para3 the value and Para4
        /// zero. MoveMode and the three timing fields are copied across. The axis and subdevice
        /// forms differ only in what fills the Para slots.
        /// </summary>
        public static uint mAcm2_GpPathDevDO(UInt32 GpID, PATH_DEV_DO_PRM PathDOPrm)
        {
            return (mAcm2_GpPathDO(GpID,
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.DOPort,
                    Para2 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para3 = PathDOPrm.PathDO_Prm.DOValue,
                    Para4 = 0,//no used
                    DO_Delay_Type = PathDOPrm.DO_Delay_Type,
                    DO_Delay_Value = PathDOPrm.DO_Delay_Value,
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                }));
        }
        /// <summary>
        /// Axis form. Para1 holds AxID where the device form holds the port; enable and value stay
        /// in Para2 and Para3.
        /// </summary>
        public static uint mAcm2_GpPathAxDO(UInt32 GpID, PATH_AX_DO_PRM PathDOPrm)
        {
            return (mAcm2_GpPathDO(GpID,
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.AxID,
                    Para2 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para3 = PathDOPrm.PathDO_Prm.DOValue,
                    Para4 = 0,//no used
                    DO_Delay_Type = PathDOPrm.DO_Delay_Type,
                    DO_Delay_Value = PathDOPrm.DO_Delay_Value,
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                }));
        }
        /// <summary>
        /// Subdevice form fills all four slots. SubDeviceID goes in Para1, which pushes port,
        /// enable and value one slot right compared with the device form.
        /// </summary>
        public static uint mAcm2_GpPathSubDeviceDO(UInt32 GpID, PATH_SUBDEVICE_DO_PRM PathDOPrm)
        {
            return (mAcm2_GpPathDO(GpID,
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.SubDeviceID,
                    Para2 = PathDOPrm.PathDO_Prm.DOPort,
                    Para3 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para4 = PathDOPrm.PathDO_Prm.DOValue,
                    DO_Delay_Type = PathDOPrm.DO_Delay_Type,
                    DO_Delay_Value = PathDOPrm.DO_Delay_Value,
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                }));
        }

        /// <summary>
        /// Generic wait-for-DI import. The helpers below build its PATH_DI_WAIT_PRM from typed
        /// parameters.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathWaitDI", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathWaitDI(UInt32 GpID, PATH_DI_WAIT_PRM DIWaitPrm);

        /// <summary>
        /// Device-port form. Port, enable and value go to Para1 to Para3, Para4 is zero, and
        /// MoveMode and DI_Wait_Time are copied through.
        /// </summary>
        public static uint mAcm2_GpPathWaitDevDI(UInt32 GpID, PATH_DEV_DI_WAIT_PRM DIWaitPrm)
        {
            return (mAcm2_GpPathWaitDI(GpID,
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.DIPort,
                    Para2 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para3 = DIWaitPrm.PathDI_Prm.DIValue,
                    Para4 = 0,//not used
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                }));
        }
        /// <summary>
        /// Axis form. AxID takes Para1 in place of the port.
        /// </summary>
        public static uint mAcm2_GpPathWaitAxDI(UInt32 GpID, PATH_AX_DI_WAIT_PRM DIWaitPrm)
        {
            return (mAcm2_GpPathWaitDI(GpID,
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.AxID,
                    Para2 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para3 = DIWaitPrm.PathDI_Prm.DIValue,
                    Para4 = 0,//not used
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                }));
        }
        /// <summary>
        /// Subdevice form. SubDeviceID, port, enable and value fill Para1 to Para4.
        /// </summary>
        public static uint mAcm2_GpPathWaitSubDeviceDI(UInt32 GpID, PATH_SUBDEVICE_DI_WAIT_PRM DIWaitPrm)
        {
            return (mAcm2_GpPathWaitDI(GpID,
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.SubDeviceID,
                    Para2 = DIWaitPrm.PathDI_Prm.DIPort,
                    Para3 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para4 = DIWaitPrm.PathDI_Prm.DIValue,
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                }));
        }
        
        /// <summary>
        /// Conditional DI import. It adds a MoveCmd ahead of the same PATH_DI_WAIT_PRM used by
        /// GpPathWaitDI.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathDIConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathDIConditional(UInt32 GpID, UInt32 MoveCmd, PATH_DI_WAIT_PRM DIWaitPrm);

        /// <summary>
        /// Overload of the extern name, chosen by C# when the third argument is a
        /// PATH_DEV_DI_WAIT_PRM. The slot layout matches mAcm2_GpPathWaitDevDI.
        /// </summary>
        public static uint mAcm2_GpPathDIConditional(UInt32 GpID, UInt32 MoveCmd, PATH_DEV_DI_WAIT_PRM DIWaitPrm)
        {
            return mAcm2_GpPathDIConditional(GpID, MoveCmd,
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.DIPort,
                    Para2 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para3 = DIWaitPrm.PathDI_Prm.DIValue,
                    Para4 = 0,//not used
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                });
        }
        /// <summary>
        /// Axis variant. AxID goes in Para1, and MoveCmd is forwarded unchanged.
        /// </summary>
        public static uint mAcm2_GpPathAxDIConditional(UInt32 GpID, UInt32 MoveCmd, PATH_AX_DI_WAIT_PRM DIWaitPrm)
        {
            return mAcm2_GpPathDIConditional(GpID, MoveCmd, 
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.AxID,
                    Para2 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para3 = DIWaitPrm.PathDI_Prm.DIValue,
                    Para4 = 0,//not used
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                });
        }
        /// <summary>
        /// Subdevice variant. It uses all four Para slots in the same order as
        /// mAcm2_GpPathWaitSubDeviceDI.
        /// </summary>
        public static uint mAcm2_GpPathSubDeviceDIConditional(UInt32 GpID, UInt32 MoveCmd, PATH_SUBDEVICE_DI_WAIT_PRM DIWaitPrm)
        {
            return mAcm2_GpPathDIConditional(GpID, MoveCmd,
                new PATH_DI_WAIT_PRM
                {
                    MoveMode = DIWaitPrm.MoveMode,
                    Para1 = DIWaitPrm.PathDI_Prm.SubDeviceID,
                    Para2 = DIWaitPrm.PathDI_Prm.DIPort,
                    Para3 = DIWaitPrm.PathDI_Prm.DIEnable,
                    Para4 = DIWaitPrm.PathDI_Prm.DIValue,
                    DI_Wait_Time = DIWaitPrm.DI_Wait_Time
                });
        }

        /// <summary>
        /// Takes the group ID and a PATH_AX_WAIT_PRM; the conditional form further down adds a
        /// MoveCmd.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathWaitForAxis", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathWaitForAxis(UInt32 GpID, PATH_AX_WAIT_PRM AxWaitPrm);

        /// <summary>
        /// Conditional DO import. It adds a MoveCmd ahead of the same generic PATH_DO_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathDOConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathDOConditional(UInt32 GpID, UInt32 MoveCmd, PATH_DO_PRM PathDOPrm);

        /// <summary>
        /// Conditional overload of mAcm2_GpPathDevDO, told apart from the unconditional one by the
        /// extra MoveCmd. Of the timing fields it assigns only DO_Output_Time; DO_Delay_Type and
        /// DO_Delay_Value are not assigned in the object it builds.
        /// </summary>
        public static uint mAcm2_GpPathDevDO(UInt32 GpID, UInt32 MoveCmd, PATH_DEV_DO_PRM PathDOPrm)
        {
            return mAcm2_GpPathDOConditional(GpID, MoveCmd,
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.DOPort,
                    Para2 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para3 = PathDOPrm.PathDO_Prm.DOValue,
                    Para4 = 0,//no used
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                });
        }
        /// <summary>
        /// Conditional axis variant. AxID goes in Para1, and the timing fields follow the same rule
        /// as the device variant above.
        /// </summary>
        public static uint mAcm2_GpPathAxDO(UInt32 GpID, UInt32 MoveCmd, PATH_AX_DO_PRM PathDOPrm)
        {
            return mAcm2_GpPathDOConditional(GpID, MoveCmd, 
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.AxID,
                    Para2 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para3 = PathDOPrm.PathDO_Prm.DOValue,
                    Para4 = 0,//no used
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                });
        }
        /// <summary>
        /// Conditional subdevice variant, with SubDeviceID, port, enable and value in Para1 to
        /// Para4.
        /// </summary>
        public static uint mAcm2_GpPathSubDeviceDO(UInt32 GpID, UInt32 MoveCmd, PATH_SUBDEVICE_DO_PRM PathDOPrm)
        {
            return mAcm2_GpPathDOConditional(GpID, MoveCmd, 
                new PATH_DO_PRM
                {
                    MoveMode = PathDOPrm.MoveMode,
                    Para1 = PathDOPrm.PathDO_Prm.SubDeviceID,
                    Para2 = PathDOPrm.PathDO_Prm.DOPort,
                    Para3 = PathDOPrm.PathDO_Prm.DOEnable,
                    Para4 = PathDOPrm.PathDO_Prm.DOValue,
                    DO_Output_Time = PathDOPrm.DO_Output_Time
                });
        }

        /// <summary>
        /// Same PATH_AX_WAIT_PRM as GpPathWaitForAxis, with a MoveCmd in front.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathAxisConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathAxisConditional(UInt32 GpID, UInt32 MoveCmd, PATH_AX_WAIT_PRM AxWaitPrm);
        
        /// <summary>
        /// Takes a MoveCmd and a PATH_VAR_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathVarConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathVarConditional(UInt32 GpID, UInt32 MoveCmd, PATH_VAR_PRM VarPrm);

        /// <summary>
        /// Takes only the group ID and a MoveCmd.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathConditional", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathConditional(UInt32 GpID, UInt32 MoveCmd);

        /// <summary>
        /// Takes the group ID and a PATH_OPERATOR_PRM.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathOperator", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathOperator(UInt32 GpID, PATH_OPERATOR_PRM OperatorPrm);
               
        /// <summary>
        /// Takes only the group ID; the matching end call below returns a validation result.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathStartRecordBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpPathStartRecordBuffer(UInt32 GpID);

        /// <summary>
        /// Internal raw form that returns the native VALIDATE_RESULT through out. The public
        /// overload below converts it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpPathEndRecordBuffer", CallingConvention = CallingConvention.StdCall)]
        internal static extern UInt32 mAcm2_GpPathEndRecordBuffer(UInt32 GpID, out VALIDATE_RESULT OperatorPrm);
        /// <summary>
        /// Converts the raw VALIDATE_RESULT into a ValidateResult. Index and Context_error_line are
        /// copied, and the Context byte buffer is cut into Context_count fixed slots, each decoded
        /// as ASCII and appended to OutResult.Context. The native code is returned as is, and the
        /// conversion runs whatever that code is.
        /// </summary>
        public static uint mAcm2_GpPathEndRecordBuffer(UInt32 GpID, out ValidateResult OutResult)
        {
            VALIDATE_RESULT InResult;
            UInt32 ret = mAcm2_GpPathEndRecordBuffer(GpID, out InResult);

            OutResult = new ValidateResult
            {
                Index = InResult.Index,
                Context_error_line = InResult.Context_error_line
            };
            // Slot width in bytes. Slot i covers bytes i*64 through i*64+63, so with a
            // Context_count of 3 the slots start at 0, 64 and 128.
            int CL = 64;
            for (int i = 0; i < InResult.Context_count; i++)
            {
                int offset = i * CL;                
                // TrimEnd removes only trailing NUL characters. The slot is always read as 64
                // bytes, so a shorter message keeps no padding, but a NUL followed by other bytes
                // inside the slot stays in the string.
                string s = Encoding.ASCII.GetString(InResult.Context, offset, CL).TrimEnd('\0');
                OutResult.Context.Add(s);               
            }
            return ret;
        }
        /*---------------------------I/Os---------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetDOBit", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetDOBit(UInt32 DoChannel, UInt32 BitData);
        /// <summary>
        /// The bit value comes back through ref into the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDOBit", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDOBit(UInt32 DoChannel, ref UInt32 BitData);
        /// <summary>
        /// Read-only input counterpart of ChGetDOBit, with the same ref result.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDIBit", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDIBit(UInt32 DiChannel, ref UInt32 BitData);
        /// <summary>
        /// ByRingNo forms put RingNo and SubDeviceID ahead of the channel.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetDOBitByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetDOBitByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 DoChannel, UInt32 BitData);
        /// <summary>
        /// Ring-addressed read of an output bit, returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDOBitByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDOBitByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 DoChannel, ref UInt32 BitData);
        /// <summary>
        /// Ring-addressed read of an input bit, returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDIBitByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDIBitByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 DiChannel, ref UInt32 BitData);

        /// <summary>
        /// ByteDataArray is a UInt32 array in these three forms, while the ByRingNo forms below use
        /// Byte arrays.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetDOByte", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetDOByte(UInt32 StartPort, UInt32 NumPort, UInt32[] ByteDataArray);
        /// <summary>
        /// The UInt32 array is pinned and filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDOByte", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDOByte(UInt32 StartPort, UInt32 PortNum, UInt32[] ByteDataArray);
        /// <summary>
        /// Input counterpart of ChGetDOByte, with the same UInt32 array filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDIByte", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDIByte(UInt32 StartPort, UInt32 PortNum, UInt32[] ByteDataArray);
        /// <summary>
        /// Byte array form addressed by ring and subdevice.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetDOByteByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetDOByteByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 StartPort, UInt32 NumPort, Byte[] ByteDataArray);
        /// <summary>
        /// Ring-addressed output read into a Byte array filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDOByteByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDOByteByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 StartPort, UInt32 NumPort, Byte[] ByteDataArray);
        /// <summary>
        /// Ring-addressed input read into a Byte array filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetDIByteByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetDIByteByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 StartPort, UInt32 NumPort, Byte[] ByteDataArray);

        /// <summary>
        /// DAQ_DATA_TYPE accompanies the value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetAOData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetAOData(UInt32 AoChannel, DAQ_DATA_TYPE Type, Double AoData);
        /// <summary>
        /// Same DAQ_DATA_TYPE argument as the set form; the value comes back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetAOData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetAOData(UInt32 AoChannel, DAQ_DATA_TYPE Type, ref Double AoData);
        /// <summary>
        /// Ring-addressed form of ChSetAOData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetAODataByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetAODataByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 AoChannel, DAQ_DATA_TYPE Type, Double AoData);
        /// <summary>
        /// Ring-addressed form of ChGetAOData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetAODataByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetAODataByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 AoChannel, DAQ_DATA_TYPE Type, ref Double AoData);

        /// <summary>
        /// Analog input read with a DAQ_DATA_TYPE, returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetAIData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetAIData(UInt32 AiChannel, DAQ_DATA_TYPE Type, ref Double AiData);
        /// <summary>
        /// Ring-addressed form of ChGetAIData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetAIDataByRingNo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetAIDataByRingNo(UInt32 RingNo, UInt32 SubDeviceID, UInt32 AiChannel, DAQ_DATA_TYPE Type, ref Double AiData);

        /*-------------------------Counter----------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetScaledProperty", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetScaledProperty(UInt32 ChID, ADV_OBJ_TYPE ObjType, double UpperBound, double LowerBound, UInt32 Resolution, DAQ_TRANS_TYPE TransType);

        /// <summary>
        /// Takes a double array, while ChSetCntData below takes a single double. The array is
        /// pinned and filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetCntData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetCntData(UInt32 CntChannel, double[] CounterData);
        /// <summary>
        /// Single double value passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCntData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCntData(UInt32 CntChannel, double CounterData);

        /// <summary>
        /// Extern form with an explicit element count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkCmpFIFO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkCmpFIFO(UInt32 ChID, UInt32[] AxisArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from AxisArray.Length, so linking axes {0, 1} passes 2.
        /// </summary>
        public static uint mAcm2_ChLinkCmpFIFO(UInt32 ChID, UInt32[] AxisArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)AxisArray.Length;

            return mAcm2_ChLinkCmpFIFO(ChID, AxisArray, RetCnt);
        }

        /// <summary>
        /// Extern form with the object type ahead of the ID array.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkCmpObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkCmpObject(UInt32 ChID, ADV_OBJ_TYPE ObjType, UInt32[] ObjArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from ObjArray.Length; ObjType is forwarded unchanged.
        /// </summary>
        public static uint mAcm2_ChLinkCmpObject(UInt32 ChID, ADV_OBJ_TYPE ObjType, UInt32[] ObjArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)ObjArray.Length;

            return mAcm2_ChLinkCmpObject(ChID, ObjType, ObjArray, RetCnt);
        }

        /// <summary>
        /// ObjType and ArrayElements are both ref, so native code can report the linked type and
        /// count into the caller's variables while filling ObjArray in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLinkedCmpObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLinkedCmpObject(UInt32 ChID, ref ADV_OBJ_TYPE ObjType, UInt32[] ObjArray, ref UInt32 ArrayElement);

        /// <summary>
        /// Takes a compare ID and a DO channel, both UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkSWCmp", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkSWCmp(UInt32 SWCmpID, UInt32 DOChannel);
        /// <summary>
        /// DOChannel is out, so the caller need not assign it before the call.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLinkedSWCmp", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLinkedSWCmp(UInt32 SWCmpID, out UInt32 DOChannel);

        /// <summary>
        /// Enable is a UInt32, not a DO_ONOFF.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChEnableCmp", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChEnableCmp(UInt32 ChID, UInt32 Enable);

        /// <summary>
        /// Takes a DO_ONOFF, like the servo-on calls.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCmpOut", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCmpOut(UInt32 ChID, DO_ONOFF OnOff);
        /// <summary>
        /// Same DO_ONOFF argument as ChSetCmpOut, bound to a separate entry point.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCmpDoOut", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCmpDoOut(UInt32 ChID, DO_ONOFF OnOff);

        /// <summary>
        /// Single compare value for one axis, returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetCmpData(UInt32 AxID, ref double CmpData);

        /// <summary>
        /// Extern form with the element count passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetCmpData(UInt32 ChID, Double[] CmpData, UInt32 ObjectArrayCount);
        /// <summary>
        /// Count from CmpData.Length. The array is pinned, so values native code writes into it
        /// reach the caller.
        /// </summary>
        public static uint mAcm2_ChGetCmpData(UInt32 ChID, Double[] CmpData)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)CmpData.Length;

            return mAcm2_ChGetCmpData(ChID, CmpData, RetCnt);
        }

        /// <summary>
        /// Extern form with the element count passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetCmpTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetCmpTable(UInt32 AxID, double[] TableArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from TableArray.Length, so a table of 100 compare points passes 100.
        /// </summary>
        public static uint mAcm2_AxSetCmpTable(UInt32 AxID, double[] TableArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)TableArray.Length;

            return mAcm2_AxSetCmpTable(AxID, TableArray, RetCnt);
        }

        /// <summary>
        /// Start, end and interval doubles for one axis.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetCmpAuto", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetCmpAuto(UInt32 AxID, double StartPosition, double EndPosition, double Interval);
        /// <summary>
        /// Channel counterpart of AxSetCmpAuto, with the same three doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCmpAuto", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCmpAuto(UInt32 ChID, double StartPosition, double EndPosition, double Interval);

        /// <summary>
        /// Extern form with the element count passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCmpBufferData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCmpBufferData(UInt32 ChID, double[] TableArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from TableArray.Length.
        /// </summary>
        public static uint mAcm2_ChSetCmpBufferData(UInt32 ChID, double[] TableArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)TableArray.Length;

            return mAcm2_ChSetCmpBufferData(ChID, TableArray, RetCnt);
        }

        /// <summary>
        /// Flat extern form. The table is one row-major double array with an object count and a
        /// per-object data count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetMultiCmpBufferData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetMultiCmpBufferData(UInt32 ChID, double[] TableArray, UInt32 ObjectArrayCount, UInt32 DataArrayCount);
        /// <summary>
        /// Flattens a jagged table of AxisCnt rows with CmpTableElements points each into one
        /// row-major array, then calls the flat extern with both counts. A shape mismatch returns
        /// 0x800000EF before any native call.
        /// </summary>
        public static uint mAcm2_ChSetMultiCmpBufferData(UInt32 ChID, double[][] MultiCmpTable, UInt32 AxisCnt, UInt32 CmpTableElements)
        {
            double[] ConvertMultiCmpTable = new double[AxisCnt * CmpTableElements];
            Int32 count = 0;
            // Compares the outer length with AxisCnt and the first row's length with
            // CmpTableElements. An empty outer array throws IndexOutOfRangeException on the
            // first-row access.
            if (MultiCmpTable.Length != AxisCnt || MultiCmpTable[0].Length != CmpTableElements)
            {
                return 0x800000EF;
            }

            // Row-major copy: table[i][j] lands at index i*CmpTableElements+j. With 2 axes of 3
            // points, table[1][0] goes to index 3.
            for (int i = 0; i < AxisCnt; i++)
            {
                for (int j = 0; j < CmpTableElements; j++)
                {
                    ConvertMultiCmpTable[count] = MultiCmpTable[i][j];
                    count++;
                }
            }

            return mAcm2_ChSetMultiCmpBufferData(ChID, ConvertMultiCmpTable, AxisCnt, CmpTableElements);
        }

        /// <summary>
        /// Second managed name for the same native entry as ChSetMultiCmpBufferData. It takes an
        /// already flat array with both counts and does no reshaping.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetMultiCmpBufferData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetMultiCmpTable(UInt32 ChID, double[] MultiCmpTable, UInt32 ObjectArrayCount, UInt32 DataArrayCount);
        
        /// <summary>
        /// Takes only the channel ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChResetCmpData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChResetCmpData(UInt32 ChID);

        /// <summary>
        /// BUFFER_STATUS is returned through ref; ChGetLatchBufferStatus uses the same type.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetCmpBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetCmpBufferStatus(UInt32 ChID, ref BUFFER_STATUS Bufferstatus);

        /// <summary>
        /// The compare count comes back through ref UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetCmpCounter", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetCmpCounter(UInt32 ChID, ref UInt32 CmpCounter);

        /*------------------LATCH ---------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkLatchAxis", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkLatchAxis(UInt32 ChID, UInt32[] AxisArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from AxisArray.Length.
        /// </summary>
        public static uint mAcm2_ChLinkLatchAxis(UInt32 ChID, UInt32[] AxisArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)AxisArray.Length;
            return mAcm2_ChLinkLatchAxis(ChID, AxisArray, RetCnt);
        }

        /// <summary>
        /// Takes only the channel ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChTriggerLatch", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChTriggerLatch(UInt32 ChID);

        /// <summary>
        /// Extern form with DataCnt passed by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxReadLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxReadLatchBuffer(UInt32 AxID, Double[] LatchDataArray, ref UInt32 DataCnt);
        /// <summary>
        /// Count from LatchDataArray.Length. The array is filled in place, and any count written
        /// back stays in the local.
        /// </summary>
        public static uint mAcm2_AxReadLatchBuffer(UInt32 AxID, Double[] LatchDataArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)LatchDataArray.Length;
            return mAcm2_AxReadLatchBuffer(AxID, LatchDataArray, ref RetCnt);
        }

        /// <summary>
        /// Two ref counts come back from one call.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetLatchBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetLatchBufferStatus(UInt32 AxID, ref UInt32 RemainCnt, ref UInt32 SpaceCnt);

        /// <summary>
        /// Takes only the axis ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxResetLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxResetLatchBuffer(UInt32 AxID);

        /// <summary>
        /// Same ref type, array and ref count pattern as ChGetLinkedCmpObject.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLinkedLatchObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLinkedLatchObject(UInt32 ChID, ref ADV_OBJ_TYPE ObjType, UInt32[] ObjArray, ref UInt32 ArrayElement);

        /// <summary>
        /// Flat extern form. Latch data for all objects comes back in one double array, with
        /// DataArrayCount by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChReadLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChReadLatchBuffer(UInt32 ChID, Double[] LatchDataArray, UInt32 ObjectArrayCount, ref UInt32 DataArrayCount);
        /// <summary>
        /// Reads all latch data into one flat buffer of ObjectArrayCount*DataArrayCount doubles,
        /// then splits it row-major into LatchDataArray[i][j]. DataArrayCount is ref, and the copy
        /// loop uses whatever value the native call leaves in it.
        /// </summary>
        public static uint mAcm2_ChReadLatchBuffer(UInt32 ChID, Double[][] LatchDataArray, UInt32 ObjectArrayCount, ref UInt32 DataArrayCount)
        {
            UInt32 ret = 0;
            double[] ConvertLatchDataArray = new double[ObjectArrayCount * DataArrayCount];
            int count = 0;
            // Shape check before any native call: the outer length must equal ObjectArrayCount and
            // the first row's length must equal DataArrayCount, otherwise 0x800000EF is returned.
            if (LatchDataArray.Length != ObjectArrayCount || LatchDataArray[0].Length != DataArrayCount)
            {
                return 0x800000EF;
            }
            // The flat buffer was sized from the counts on entry, before this call could change
            // DataArrayCount.
            ret = mAcm2_ChReadLatchBuffer(ChID, ConvertLatchDataArray, ObjectArrayCount, ref DataArrayCount);
            for (int i = 0; i < ObjectArrayCount; i++)
            {
                for (int j = 0; j < DataArrayCount; j++)
                {
                    // Row-major split: with 2 objects of 4 points, flat index 5 goes to [1][1].
                    LatchDataArray[i][j] = ConvertLatchDataArray[count];
                    count++;
                }
            }
            return ret;

        }

        /// <summary>
        /// Same BUFFER_STATUS type as the compare buffer status.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLatchBufferStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLatchBufferStatus(UInt32 ChID, ref BUFFER_STATUS BufferStatus);

        /// <summary>
        /// Takes only the channel ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChResetLatchBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChResetLatchBuffer(UInt32 ChID);

        /// <summary>
        /// Extern form with the element count passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkLatchObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkLatchObject(UInt32 ChID, ADV_OBJ_TYPE ObjectType, UInt32[] ObjArray, UInt32 ArrayElement);
        /// <summary>
        /// Count from ObjArray.Length; ObjType is forwarded unchanged.
        /// </summary>
        public static uint mAcm2_ChLinkLatchObject(UInt32 ChID, ADV_OBJ_TYPE ObjType, UInt32[] ObjArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)ObjArray.Length;
            return mAcm2_ChLinkLatchObject(ChID, ObjType, ObjArray, RetCnt);
        }

        /* --------------------- External Drive --------------------- */
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetCntExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetCntExtDriveData(UInt32 CntChannel, double[] CounterData);
        /// <summary>
        /// Takes a double array, unlike ChSetExtDriveData below, which takes one double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetCntExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetCntExtDriveData(UInt32 CntChannel, double[] CounterData);

        /// <summary>
        /// Links one object by type and ID, with no array.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkPWMTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkPWMTable(UInt32 ChID, ADV_OBJ_TYPE ObjectType, UInt32 ObjectID);

        /// <summary>
        /// Array form with the count passed by reference.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkPWMTableObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkPWMTableObject(UInt32 ChID, ADV_OBJ_TYPE ObjectType, UInt32[] ObjArray, ref UInt32 ArrayElement);
        /// <summary>
        /// Count from ObjArray.Length; any count written back stays in the local.
        /// </summary>
        public static uint mAcm2_ChLinkPWMTableObject(UInt32 ChID, ADV_OBJ_TYPE ObjectType, UInt32[] ObjArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)ObjArray.Length;

            return mAcm2_ChLinkPWMTableObject(ChID, ObjectType, ObjArray, ref RetCnt);
        }

        /// <summary>
        /// Two parallel arrays share one count passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetPWMTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetPWMTable(UInt32 ChID, double[] VelocityArray, double[] PWMArray, UInt32 ArrayElements);
        /// <summary>
        /// Count from VelocityArray.Length. PWMArray goes out with that same count.
        /// </summary>
        public static uint mAcm2_ChSetPWMTable(UInt32 ChID, double[] VelocityArray, double[] PWMArray)
        {
            UInt32 RetCnt = 0;
            RetCnt = (UInt32)VelocityArray.Length;

            return mAcm2_ChSetPWMTable(ChID, VelocityArray, PWMArray, RetCnt);
        }

        /// <summary>
        /// PointsCount is a ref UInt32 that native code can fill after reading the file.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLoadPWMTableFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLoadPWMTableFile(UInt32 ChID, String FilePath, ref UInt32 PointsCount);

        /// <summary>
        /// PWM_TABLE_STATUS is returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetPWMTableStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetPWMTableStatus(UInt32 ChID, ref PWM_TABLE_STATUS PWMStatus);

        /// <summary>
        /// Same ref type, array and ref count pattern as the other linked-object queries.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLinkedPWMTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLinkedPWMTable(UInt32 ChID, ref ADV_OBJ_TYPE ObjType, UInt32[] ObjArray, ref UInt32 ArrayElement);

        /// <summary>
        /// Single value returned through ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetExtDriveData(UInt32 ChID, ref double CounterData);
        /// <summary>
        /// Single value passed by value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChSetExtDriveData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChSetExtDriveData(UInt32 ChID, double CounterData);

        /// <summary>
        /// Links one object by type and ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChLinkExtDriveObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChLinkExtDriveObject(UInt32 ChID, ADV_OBJ_TYPE ObjType, UInt32 ObjID);

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_ChGetLinkedExtDriveObject", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_ChGetLinkedExtDriveObject(UInt32 ChID, ref ADV_OBJ_TYPE ObjType, ref UInt32[] ObjArray, ref UInt32 ArrayElement);

        /*-----------------------Monitor---------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqConfig(UInt32 ChannelID, UInt32 Period, UInt32 AxisNo, UInt32 Method, UInt32 ChanType, UInt32 Count);

        /// <summary>
        /// Six ref values mirror, in order, the six arguments of DevMDaqConfig above.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqGetConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqGetConfig(UInt32 ChannelID, ref UInt32 Period, ref UInt32 AxisNo, ref UInt32 Method, ref UInt32 ChanType, ref UInt32 Count);

        /// <summary>
        /// Takes a device ID, while the reset and status calls take a channel ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqStart", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqStart(UInt32 DevID);

        /// <summary>
        /// Stop counterpart of DevMDaqStart, again keyed by device ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqStop", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqStop(UInt32 DevID);

        /// <summary>
        /// Takes a channel ID, not a device ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqReset", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqReset(UInt32 ChannelID);

        /// <summary>
        /// The current count and the status come back through two ref values.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqGetStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqGetStatus(UInt32 ChannelID, ref UInt32 CurrentCnt, ref UInt32 Status);

        /// <summary>
        /// MaxCount is passed by value and nothing else tells native code the buffer size, so
        /// DataBuffer has to hold at least MaxCount doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMDaqGetData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMDaqGetData(UInt32 ChannelID, UInt32 StartIndex, UInt32 MaxCount, Double[] DataBuffer);

        /// <summary>
        /// Hidden from editor code completion. The percentage comes back through ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GetDSPFrmWareDwnLoadRate", CallingConvention = CallingConvention.StdCall)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static extern UInt32 mAcm2_GetDSPFrmWareDwnLoadRate(UInt32 DevID, ref Double Percentage);
        /// <summary>
        /// The three download steps are separate imports; only the second takes a file path.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevDownLoadDSPFrmWare_STP1", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevDownLoadDSPFrmWare_STP1(UInt32 DevID);

        /// <summary>
        /// Hidden from editor code completion. It takes the device ID and a file path string.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevDownLoadDSPFrmWare_STP2", CallingConvention = CallingConvention.StdCall)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static extern UInt32 mAcm2_DevDownLoadDSPFrmWare_STP2(UInt32 DevID, String FilePath);

        /// <summary>
        /// Last step; it takes only the device ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevDownLoadDSPFrmWare_STP3", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevDownLoadDSPFrmWare_STP3(UInt32 DevID);

        /* ----------------------EtherCAT---------------------------*/
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadENI", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadENI(UInt32 RingNo, String ENIFile);

        /// <summary>
        /// Takes a ring number and a path string; the parameter is named ENIFile here too.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevLoadMapFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevLoadMapFile(UInt32 RingNo, String ENIFile);

        /// <summary>
        /// Save counterpart of DevLoadMapFile, with the same two arguments.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSaveMapFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSaveMapFile(UInt32 RingNo, String ENIFile);

        /// <summary>
        /// Takes only the ring number.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevConnect", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevConnect(UInt32 RingNo);

        /// <summary>
        /// Takes only the ring number, like DevConnect.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevDisConnect", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevDisConnect(UInt32 RingNo);

        /// <summary>
        /// ADV_MDEVICE_INFO is returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetMDeviceInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetMDeviceInfo(UInt32 RingNo, ref ADV_MDEVICE_INFO MDeviceInfo);

        /// <summary>
        /// An ECAT_ID_TYPE qualifies SubDeviceID. The info structure is returned through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetSubDeviceInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetSubDeviceInfo(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, ref ADV_SUBDEVICE_INFO SubDeviceInfo);

        /// <summary>
        /// No length is passed with VersionInfo, so the builder's capacity alone sets the native
        /// buffer size.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetSubDeviceFwVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetSubDeviceFwVersion(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, StringBuilder VersionInfo);

        /// <summary>
        /// Full form with an explicit ECAT_ID_TYPE; the overload further down fixes it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSetSubDeviceID", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSetSubDeviceID(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 SubDeviceNewID);

        /// <summary>
        /// Full form. SubDeviceCnt is a ref count, and the array is filled in place.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetSubDevicesID", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetSubDevicesID(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32[] SubDeviceIDArray, ref UInt32 SubDeviceCnt);
        /// <summary>
        /// Fixes the ID type to SUBDEVICE_POS. SubDeviceCnt is forwarded by reference, so unlike
        /// most count helpers here, the caller sees the count native code writes.
        /// </summary>
        public static uint mAcm2_DevGetSubDevicesID(UInt32 RingNo, UInt32[] SubDeviceIDArray, ref UInt32 SubDeviceCnt) 
        {
            return mAcm2_DevGetSubDevicesID(RingNo, ECAT_ID_TYPE.SUBDEVICE_POS, SubDeviceIDArray, ref SubDeviceCnt);
        }

        /// <summary>
        /// The ID comes back as a ref UInt16.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetSubDeviceID", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetSubDeviceID(UInt32 RingNo, UInt32 SubDevicePosition, ref UInt16 SubDeviceID);

        /// <summary>
        /// Uses SUBDEVICE_POS and widens the UInt16 new ID to UInt32 for the full import.
        /// SubDevicePosition fills the SubDeviceID slot.
        /// </summary>
        public static uint mAcm2_DevSetSubDeviceID(UInt32 RingNo, UInt32 SubDevicePosition, UInt16 SubDeviceNewID)
        {
            return mAcm2_DevSetSubDeviceID(RingNo, ECAT_ID_TYPE.SUBDEVICE_POS, SubDevicePosition, (UInt32)SubDeviceNewID);
        }

        /// <summary>
        /// State is passed as a UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSetSubDeviceStates", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSetSubDeviceStates(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 SubDeviceState);

        /// <summary>
        /// State is returned through ref UInt32.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetSubDeviceStates", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetSubDeviceStates(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, ref UInt32 SubDeviceState);

        /// <summary>
        /// Public raw form. The caller chooses the type code and the byte size and owns the buffer
        /// behind pValue.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        //Overloads DevWriteSDO
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        /// <summary>
        /// Each private overload binds the same Acm2_DevWriteSDO entry with a different ref
        /// parameter type. The runtime passes the address of the caller's variable, and the typed
        /// public overloads below choose among them by the C# type of the value.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref String pValue);
        /// <summary>
        /// Declared with ref Boolean, but the public Boolean overload converts to a Byte first and
        /// goes through the ref Byte import.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Double pValue);
        /// <summary>
        /// The byte array is pinned and passed as a pointer to its first element.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, byte[] Value);
        /// <summary>
        /// Byte value: sends type code UINT8_TYPE with size UINT8_TYPE_Length from EtherCATType.
        /// The parameter is a by-value copy, so passing it by ref to native code leaves the
        /// caller's argument unchanged.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, byte value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// UInt16 is paired with UINT16_TYPE and its matching length constant.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt16 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// UInt32 is paired with UINT32_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// UInt64 is paired with UINT64_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt64 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, sbyte value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int16 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int32 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int64 value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Size is value.Length, the number of characters, sent with CHAR_TYPE. A null string
        /// throws NullReferenceException before any native call.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, String value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)value.Length, ref value); 
        }
        /// <summary>
        /// true becomes 1 and false becomes 0, sent as one byte with BOOL_TYPE and
        /// BOOL_TYPE_Length.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Boolean value)
        {
            Byte temp_value = (Byte)(value == true ? 1 : 0);
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value); 
        }
        /// <summary>
        /// Single is paired with REAL32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Single value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Double is paired with REAL64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Double value)
        {
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Byte array form: sends BYTE_ARRAY_TYPE with the array length as the size, so six bytes
        /// go out with a size of 6.
        /// </summary>
        public static uint mAcm2_DevWriteSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Byte[] Value)
        {
            UInt32 Varlength = 0;
            Varlength = (UInt32)Value.Length;
            return mAcm2_DevWriteSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BYTE_ARRAY_TYPE, Varlength, Value);
        }

        //ReadSDO & Overloads
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        /// <summary>
        /// Private read overloads mirror the write set, each binding Acm2_DevReadSDO with a
        /// different ref type so native code writes straight into the caller's variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        /// <summary>
        /// The StringBuilder form is used by the string read overload. The builder is marshaled as
        /// a native buffer and copied back.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, StringBuilder pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Double pValue);
        /// <summary>
        /// The byte array is pinned, so bytes native code writes into it reach the caller.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, byte[] Value);

        /// <summary>
        /// Reads one byte with UINT8_TYPE and UINT8_TYPE_Length into the caller's variable through
        /// ref.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref byte value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ushort is paired with UINT16_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref ushort value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// uint is paired with UINT32_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref uint value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ulong is paired with UINT64_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref ulong value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref sbyte value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int16 value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int32 value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE and its length.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int64 value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Reads into a StringBuilder with a capacity of 129 characters, and tells native code the
        /// size CHAR_TYPE_StringLength.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref String value)
        {
            UInt32 uiRet;
            StringBuilder str = new StringBuilder(128 + 1);
            uiRet = mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)EtherCATType.CHAR_TYPE_StringLength, str);

            // value is replaced with the builder's text even when uiRet is non-zero.
            value = str.ToString();
            return uiRet;
        }
        /// <summary>
        /// Reads the boolean as one byte through the ref Byte import, not the ref Boolean one.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Boolean value)
        {
            UInt32 uiRet;
            Byte temp_value = 0;
            uiRet = mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value);
            // Any non-zero byte reads as true, so 0x01 and 0xFF both give true.
            value = (temp_value == 0 ? false : true);
            return uiRet;
        }
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Single value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value);
        }
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Double value)
        {
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value);
        }
        /// <summary>
        /// Reads into the caller's array with its length as the size, so a 4-byte array requests 4
        /// bytes under BYTE_ARRAY_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadSDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Byte[] Value)
        {
            UInt32 Varlength = 0;
            Varlength = (UInt32)Value.Length;
            return mAcm2_DevReadSDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BYTE_ARRAY_TYPE, Varlength, Value);
        }

        //WriteReg & Overloading
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        //Overloads DevWriteReg 
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        /// <summary>
        /// Register overloads take a single Address instead of Index and SubIndex. Otherwise they
        /// follow the SDO write pattern, one import per ref type.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        /// <summary>
        /// ref String form of the register write import; the public string overload below calls it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref String pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Double pValue);

        /// <summary>
        /// Byte register write: UINT8_TYPE with its length from EtherCATType.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, byte value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ushort is paired with UINT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ushort value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// uint is paired with UINT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, uint value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ulong is paired with UINT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ulong value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, sbyte value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Int16 value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Int32 value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Int64 value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Size is value.Length under CHAR_TYPE. A null string throws before the call.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, String value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)value.Length, ref value); 
        }
        /// <summary>
        /// Converts true to 1 and false to 0 and sends one byte under BOOL_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Boolean value)
        {
            Byte temp_value = (Byte)(value == true ? 1 : 0);
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value);
        }
        /// <summary>
        /// Single is paired with REAL32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Single value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Double is paired with REAL64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWriteReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, Double value)
        {
            return mAcm2_DevWriteReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value); 
        }

        //ReadReg & Overloading Functions
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        /// <summary>
        /// Private register read overloads, one per ref type, all bound to Acm2_DevReadReg.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        /// <summary>
        /// StringBuilder form used by the string register read.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, StringBuilder pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadReg", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, UInt32 Type, UInt32 DataSize, ref Double pValue);

        /// <summary>
        /// Reads one byte under UINT8_TYPE into the caller's variable.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref byte value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ushort is paired with UINT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref ushort value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// uint is paired with UINT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref uint value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ulong is paired with UINT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref ulong value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value);
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref sbyte value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Int16 value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Int32 value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Int64 value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Same approach as the string SDO read: a 129-character builder with size
        /// CHAR_TYPE_StringLength.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref String value)
        {
            UInt32 uiRet;
            StringBuilder str = new StringBuilder(128 + 1);
            uiRet = mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)EtherCATType.CHAR_TYPE_StringLength, str);
            // value takes the builder's text whatever uiRet is.
            value = str.ToString();
            return uiRet;
        }
        /// <summary>
        /// Reads one byte, and any non-zero value becomes true.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Boolean value)
        {
            UInt32 uiRet;
            Byte temp_value = 0;
            uiRet = mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value);
            value = (temp_value == 0 ? false : true);
            return uiRet;
        }
        /// <summary>
        /// Single is paired with REAL32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Single value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Double is paired with REAL64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadReg(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Address, ref Double value)
        {
            return mAcm2_DevReadReg(RingNo, IDType, SubDeviceID, Address, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value); 
        }

        /// <summary>
        /// Public raw PDO write. The caller supplies the type code, the size and an unmanaged
        /// buffer.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        //Overloads DevWritePDO
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        /// <summary>
        /// Private PDO write overloads, one per ref type, all bound to Acm2_DevWritePDO.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        /// <summary>
        /// ref String form used by the string PDO write below.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref String pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWritePDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Double pValue);

        /// <summary>
        /// Byte PDO write: UINT8_TYPE with its length.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, byte value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ushort is paired with UINT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ushort value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// uint is paired with UINT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, uint value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ulong is paired with UINT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ulong value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, sbyte value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int16 value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int32 value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Int64 value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Size is the string's character count under CHAR_TYPE. A null string throws before the
        /// call.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, String value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)value.Length, ref value); 
        }
        /// <summary>
        /// Sends 1 or 0 as one byte under BOOL_TYPE, through the ref Byte import.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Boolean value)
        {
            Byte temp_value = (Byte)(value == true ? 1 : 0);
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value);
        }
        /// <summary>
        /// Single is paired with REAL32_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Single value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Double is paired with REAL64_TYPE.
        /// </summary>
        public static uint mAcm2_DevWritePDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, Double value)
        {
            return mAcm2_DevWritePDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value); 
        }

        //ReadPDO & Overloading
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, IntPtr pValue);

        /// <summary>
        /// Private PDO read overloads, one per ref type, all bound to Acm2_DevReadPDO.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Byte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref UInt64 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref SByte pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int16 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int32 pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Int64 pValue);
        /// <summary>
        /// StringBuilder form used by the string PDO read.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, StringBuilder pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Boolean pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Single pValue);
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadPDO", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, UInt32 Type, UInt32 DataSize, ref Double pValue);

        /// <summary>
        /// Reads one byte under UINT8_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref byte value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT8_TYPE, (UInt32)EtherCATType.UINT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ushort is paired with UINT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref ushort value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT16_TYPE, (UInt32)EtherCATType.UINT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// uint is paired with UINT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref uint value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT32_TYPE, (UInt32)EtherCATType.UINT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// ulong is paired with UINT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref ulong value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.UINT64_TYPE, (UInt32)EtherCATType.UINT64_TYPE_Length, ref value);
        }
        /// <summary>
        /// sbyte is paired with INT8_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref sbyte value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT8_TYPE, (UInt32)EtherCATType.INT8_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int16 is paired with INT16_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int16 value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT16_TYPE, (UInt32)EtherCATType.INT16_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int32 is paired with INT32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int32 value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT32_TYPE, (UInt32)EtherCATType.INT32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Int64 is paired with INT64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Int64 value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.INT64_TYPE, (UInt32)EtherCATType.INT64_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Reads into a 129-character builder with size CHAR_TYPE_StringLength, as the SDO and
        /// register string reads do.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref String value)
        {
            UInt32 uiRet;
            StringBuilder str = new StringBuilder(128 + 1);
            uiRet = mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.CHAR_TYPE, (UInt32)EtherCATType.CHAR_TYPE_StringLength, str);
            // value is set from the builder even if the native call failed.
            value = str.ToString();
            return uiRet;
        }
        /// <summary>
        /// Reads one byte, and any non-zero value becomes true.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Boolean value)
        {
            UInt32 uiRet;
            Byte temp_value = 0;
            uiRet = mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.BOOL_TYPE, (UInt32)EtherCATType.BOOL_TYPE_Length, ref temp_value);
            value = (temp_value == 0 ? false : true);
            return uiRet;
        }
        /// <summary>
        /// Single is paired with REAL32_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Single value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL32_TYPE, (UInt32)EtherCATType.REAL32_TYPE_Length, ref value); 
        }
        /// <summary>
        /// Double is paired with REAL64_TYPE.
        /// </summary>
        public static uint mAcm2_DevReadPDO(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Index, UInt32 SubIndex, ref Double value)
        {
            return mAcm2_DevReadPDO(RingNo, IDType, SubDeviceID, Index, SubIndex, (UInt32)EtherCATType.REAL64_TYPE, (UInt32)EtherCATType.REAL64_TYPE_Length, ref value);
        }

        /// <summary>
        /// Two string arguments plus a UInt32, addressed by ring, ID type and subdevice.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevWriteFoE", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevWriteFoE(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, String FileName, String FilePath, UInt32 Password);

        /// <summary>
        /// No count helper exists. The caller sets ArrayElements before the call and reads any
        /// value written back from the same variable.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadSubDeviceCommErrCnt", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevReadSubDeviceCommErrCnt(UInt32 RingNo, UInt32[] ErrCntArray, ref UInt32 ArrayElements);

        /// <summary>
        /// DataSize is passed by value next to the builder. Create the builder with at least that
        /// capacity, since its capacity sets the native buffer size.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevReadEmgMessage", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevReadEmgMessage(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 DataSize, StringBuilder EmgMessage);

        /// <summary>
        /// Four UInt32 values follow the subdevice address.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevMultiTrigInitial", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevMultiTrigInitial(UInt32 RingNo, ECAT_ID_TYPE IDType, UInt32 SubDeviceID, UInt32 Enable, UInt32 PWM, UInt32 LTC, UInt32 MPG);

        /* ------------------------- Osci Channel Data Functions---------------------------------*/

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevSetOscChannelDataConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevSetOscChannelDataConfig(UInt32 ChannelID, OSC_PROFILE_PRM osccfg);

        /// <summary>
        /// The configuration comes back through out, so the caller need not initialize it.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetOscChannelDataConfig", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetOscChannelDataConfig(UInt32 ChannelID, out OSC_PROFILE_PRM osccfg);

        /// <summary>
        /// Takes no arguments; the matching stop below also takes none.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevOscChannelDataStart", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevOscChannelDataStart();

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevOscChannelDataStop", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevOscChannelDataStop();

        /// <summary>
        /// [Out] marks DataBuffer for copy-back after the call. MaxCount is ref, so native code can
        /// change the caller's count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetOscChannelData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetOscChannelData(UInt32 ChannelID, UInt32 DataIndex, ref UInt32 MaxCount, [Out] Double[] DataBuffer);

        /// <summary>
        /// Status is returned through ref UInt32, with no channel ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_DevGetOscChannelStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_DevGetOscChannelStatus(ref UInt32 Status);


        /*-----------------------------New Function---------------------------------*/
        //Load torque table from file.
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxLoadTorqueTableFile", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxLoadTorqueTableFile(UInt32 AxID, String FilePath, ref UInt32 PointsCount);

        //Download torque table by Array.
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxDownloadTorqueTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxDownloadTorqueTable(UInt32 AxID, Double[] PositionArray, Double[] TorqueArray, UInt32 ArrayElements);

        //MoveTorque function
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveTorque", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveTorque(UInt32 AxID, Double Distance, Double Torque, Double Velocity, Double PressTime, UInt32 Mode);

        //Get actual Torque Value
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetActTorque", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetActTorque(UInt32 AxID, ref Double Torque);

        //Add GP BSpline Path
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpAddBSplinePath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpAddBSplinePath(UInt32 GpID, Double FH, Double FL, Double[] CtrlP0List, Double[] CtrlP1List, UInt32 CtrlPCount, Double[] NodeList, UInt32 NodeCount, UInt32 Degree, UInt32 CutPointCount);

        //Add CSpline CSpline Path
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpAddCSplinePath", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpAddCSplinePath(UInt32 GpID, Double FH, Double FL, Double[] CtrlP0List, Double[] CtrlP1List, Double[] Tightness, UInt32 CtrlPCount, UInt32 CutPointCount);

        /// <summary>
        /// The _T forms take a time and an acceleration factor after the distance.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveRel_T", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveRel_T(UInt32 AxID, Double Distance, Double Time, Double AccFactor);

        /// <summary>
        /// Absolute counterpart of AxMoveRel_T; its first double is also named Distance.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveAbs_T", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveAbs_T(UInt32 AxID, Double Distance, Double Time, Double AccFactor);

        /*--------------------------------PiP new functions-------------------*/

        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Ax2DCompensateInAx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Ax2DCompensateInAx(UInt32 AxID, UInt32 RelAxID, Double[] Coefficient, Double[] RelCoefficient, UInt32 ArrayElements);

        /// <summary>
        /// A single offset array with its count, plus an origin, a pitch and a direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Ax1DCompensateTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Ax1DCompensateTable(UInt32 AxID, Double OriginPos, Double Pitch, Double[] OffsetData, UInt32 OffsetElements, UInt32 Direction);

        /// <summary>
        /// Flat extern form. Both offset arrays are row-major and sized
        /// OffsetElementsX*OffsetElementsY.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Ax2DCompensateTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Ax2DCompensateTable(UInt32 AxID, UInt32 RelAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[] OffsetDataX, [Out] [In] Double[] OffsetDataY, UInt32 OffsetElementsX, UInt32 OffsetElementsY);
        /// <summary>
        /// Flattens two two-dimensional offset grids into row-major arrays and calls the flat
        /// extern. The grids must have at least OffsetElementsX rows and OffsetElementsY columns,
        /// or the copy throws IndexOutOfRangeException.
        /// </summary>
        public static uint mAcm2_Ax2DCompensateTable(UInt32 AxID, UInt32 RelAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[,] OffsetDataX, [Out] [In] Double[,] OffsetDataY, UInt32 OffsetElementsX, UInt32 OffsetElementsY)
        {
            // Each flat array holds X times Y entries, so a 2 by 3 grid gives 6.
            Double[] OffsetDataArrayX = new Double[OffsetElementsX * OffsetElementsY];
            Double[] OffsetDataArrayY = new Double[OffsetElementsX * OffsetElementsY];

            for (UInt32 i = 0; i < OffsetElementsX; i++)
            {
                for (UInt32 j = 0; j < OffsetElementsY; j++)
                {
                    // Row-major index i*OffsetElementsY+j: in a 2 by 3 grid, element [1,2] goes to
                    // index 5.
                    OffsetDataArrayX[i * OffsetElementsY + j] = OffsetDataX[i, j];
                    OffsetDataArrayY[i * OffsetElementsY + j] = OffsetDataY[i, j];
                }
            }
            // The flat arrays are fresh copies, so the two-dimensional arrays are only read.
            return mAcm2_Ax2DCompensateTable(AxID, RelAxID, OriginPosX, OriginPosY, PitchX, PitchY, OffsetDataArrayX, OffsetDataArrayY, OffsetElementsX, OffsetElementsY);
        }

        /// <summary>
        /// Same as the flat 2D compensation import, with a trailing Direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_Ax2DCompensateTableEx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_Ax2DCompensateTableEx(UInt32 AxID, UInt32 RelAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[] OffsetDataX, [Out] [In] Double[] OffsetDataY, UInt32 OffsetElementsX, UInt32 OffsetElementsY, UInt32 Direction);
        /// <summary>
        /// Same flattening as mAcm2_Ax2DCompensateTable, with Direction forwarded at the end.
        /// </summary>
        public static uint mAcm2_Ax2DCompensateTableEx(UInt32 AxID, UInt32 RelAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[,] OffsetDataX, [Out] [In] Double[,] OffsetDataY, UInt32 OffsetElementsX, UInt32 OffsetElementsY, UInt32 Direction)
        {
            Double[] OffsetDataArrayX = new Double[OffsetElementsX * OffsetElementsY];
            Double[] OffsetDataArrayY = new Double[OffsetElementsX * OffsetElementsY];

            for (UInt32 i = 0; i < OffsetElementsX; i++)
            {
                for (UInt32 j = 0; j < OffsetElementsY; j++)
                {
                    // Same row-major index as the non-Ex form.
                    OffsetDataArrayX[i * OffsetElementsY + j] = OffsetDataX[i, j];
                    OffsetDataArrayY[i * OffsetElementsY + j] = OffsetDataY[i, j];
                }
            }
            return mAcm2_Ax2DCompensateTableEx(AxID, RelAxID, OriginPosX, OriginPosY, PitchX, PitchY, OffsetDataArrayX, OffsetDataArrayY, OffsetElementsX, OffsetElementsY, Direction);
        }

        /// <summary>
        /// Flat extern taking one Z offset array for an X by Y grid.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxZAxisCompensateTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxZAxisCompensateTable(UInt32 AxID, UInt32 RelAxID, UInt32 ZAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[] OffsetDataZ, UInt32 OffsetElementsX, UInt32 OffsetElementsY);
        /// <summary>
        /// Flattens one two-dimensional Z grid row-major and forwards the three axis IDs unchanged.
        /// </summary>
        public static uint mAcm2_AxZAxisCompensateTable(UInt32 AxID, UInt32 RelAxID, UInt32 ZAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[,] OffsetDataZ, UInt32 OffsetElementsX, UInt32 OffsetElementsY)
        {
            Double[] OffsetDataArrayZ = new Double[OffsetElementsX * OffsetElementsY];

            for (UInt32 i = 0; i < OffsetElementsX; i++)
            {
                for (UInt32 j = 0; j < OffsetElementsY; j++)
                {
                    // Element [i,j] goes to i*OffsetElementsY+j; in a 3 by 4 grid, [2,1] lands at
                    // 9.
                    OffsetDataArrayZ[i * OffsetElementsY + j] = OffsetDataZ[i, j];
                }
            }

            return mAcm2_AxZAxisCompensateTable(AxID, RelAxID, ZAxID, OriginPosX, OriginPosY, PitchX, PitchY, OffsetDataArrayZ, OffsetElementsX, OffsetElementsY);
        }

        /// <summary>
        /// Same as the Z compensation import, with a trailing Direction.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxZAxisCompensateTableEx", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxZAxisCompensateTableEx(UInt32 AxID, UInt32 RelAxID, UInt32 ZAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[] OffsetDataZ, UInt32 OffsetElementsX, UInt32 OffsetElementsY, UInt32 Direction);
        /// <summary>
        /// Same flattening as mAcm2_AxZAxisCompensateTable, with Direction added.
        /// </summary>
        public static uint mAcm2_AxZAxisCompensateTableEx(UInt32 AxID, UInt32 RelAxID, UInt32 ZAxID, Double OriginPosX, Double OriginPosY, Double PitchX, Double PitchY, [Out] [In] Double[,] OffsetDataZ, UInt32 OffsetElementsX, UInt32 OffsetElementsY, UInt32 Direction)
        {
            Double[] OffsetDataArrayZ = new Double[OffsetElementsX * OffsetElementsY];

            for (UInt32 i = 0; i < OffsetElementsX; i++)
            {
                for (UInt32 j = 0; j < OffsetElementsY; j++)
                {
                    OffsetDataArrayZ[i * OffsetElementsY + j] = OffsetDataZ[i, j];
                }
            }

            return mAcm2_AxZAxisCompensateTableEx(AxID, RelAxID, ZAxID, OriginPosX, OriginPosY, PitchX, PitchY, OffsetDataArrayZ, OffsetElementsX, OffsetElementsY, Direction);
        }

        /// <summary>
        /// Position comes back through ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetCompensatePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetCompensatePosition(UInt32 AxID, ref Double Position);

        /// <summary>
        /// Takes an input position and a direction and writes the preview through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetPreview1DCompensatePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetPreview1DCompensatePosition(UInt32 AxID, Double Position, UInt32 Direction, ref Double PreviewPosition);

        /// <summary>
        /// Two inputs and two directions give two ref outputs.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetPreview2DCompensatePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetPreview2DCompensatePosition(UInt32 AxID, UInt32 RelAxID, Double Position, Double RelPosition, UInt32 Direction, UInt32 RelDirection, ref Double PreviewPosition, ref Double PreviewRelPosition);

        /// <summary>
        /// Three axis IDs with two inputs and two directions give one ref Z output.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetPreviewZAxisCompensatePosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetPreviewZAxisCompensatePosition(UInt32 AxID, UInt32 RelAxID, UInt32 ZAxID, Double Position, Double RelPosition, UInt32 Direction, UInt32 RelDirection, ref Double PreviewZPosition);

        /// <summary>
        /// Takes two doubles after the axis ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveRel_SD", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveRel_SD(UInt32 AxID, Double Distance, Double SDDistance);

        /// <summary>
        /// Absolute counterpart of AxMoveRel_SD, with the same two doubles.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxMoveAbs_SD", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxMoveAbs_SD(UInt32 AxID, Double Distance, Double SDDistance);

        /// <summary>
        /// The difference comes back through ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetGantryDiff", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetGantryDiff(UInt32 AxID, ref Double DiffPosition);

        /// <summary>
        /// The index is a byte, and the value comes back through ref double.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxGetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxGetRawData(UInt32 AxID, byte index, ref Double RawData);

        /// <summary>
        /// Same byte index, with the value passed in.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxSetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxSetRawData(UInt32 AxID, byte index, Double RawData);

        /// <summary>
        /// Group counterpart of AxGetRawData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetRawData(UInt32 GpID, byte index, ref Double RawData);

        /// <summary>
        /// Group counterpart of AxSetRawData.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpSetRawData", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpSetRawData(UInt32 GpID, byte index, Double RawData);

        /// <summary>
        /// [Out] copies TableArray back after the call. ArrayCount is a ref Int32, signed unlike
        /// most counts here.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_AxReadCmpTable", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_AxReadCmpTable(UInt32 AxID, [Out] Double[] TableArray, ref Int32 ArrayCount);

        /// <summary>
        /// Passing ref to the first element of an Int32 array hands native code that element's
        /// address while the array is pinned for the call. ArrayElements follows as a separate
        /// count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpAddDDA", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpAddDDA(UInt32 GpID, Byte RelMode, ref Int32 EndPoint_DataArray, UInt32 ArrayElements);

        /// <summary>
        /// Takes only the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveDDA", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveDDA(UInt32 GpID);

        /// <summary>
        /// Two ref counts come back together.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetDDAStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetDDAStatus(UInt32 GpID, ref UInt32 pRemainCount, ref UInt32 pFreeSpaceCount);

        /// <summary>
        /// Takes only the group ID.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpResetDDA", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpResetDDA(UInt32 GpID);

        /// <summary>
        /// Three parallel arrays plus an Int32 DataNum and a ref UInt32 count.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveSplinearAbs_3D", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveSplinearAbs_3D(UInt32 GpID, Double[] XDistanceArray, Double[] YDistanceArray, Double[] ZDistanceArray, Int32 DataNum, ref UInt32 ArrayElements);

        /// <summary>
        /// Relative form with the same arguments as the absolute one.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveSplinearRel_3D", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveSplinearRel_3D(UInt32 GpID, Double[] XDistanceArray, Double[] YDistanceArray, Double[] ZDistanceArray, Int32 DataNum, ref UInt32 ArrayElements);

        /// <summary>
        /// Two-array form of the three-axis import above.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveSplinearAbs", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveSplinearAbs(UInt32 GpID, Double[] XDistanceArray, Double[] YDistanceArray, Int32 DataNum, ref UInt32 ArrayElements);

        /// <summary>
        /// Relative two-array form.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpMoveSplinearRel", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpMoveSplinearRel(UInt32 GpID, Double[] XDistanceArray, Double[] YDistanceArray, Int32 DataNum, ref UInt32 ArrayElements);

        /// <summary>
        /// Six doubles go in by value; three transformed coordinates come back through ref.
        /// </summary>
        [DllImport("ADVMOT.dll", EntryPoint = "Acm2_GpGetCoordPosition", CallingConvention = CallingConvention.StdCall)]
        public static extern UInt32 mAcm2_GpGetCoordPosition(UInt32 GpID, Double R1Angle, Double R2Angle, Double X, Double Y, Double Z, ref Double TransX, ref Double TransY, ref Double TransZ);


    }

}
