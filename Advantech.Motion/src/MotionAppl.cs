/*
 * Wraps per-channel analog input and analog output calls on the Motion class into block calls that
 * cover a contiguous run of channels. Each method walks channels StartChannel through StartChannel
 * + NumChannel - 1 and maps each channel to array slot channel - StartChannel. It makes one Motion
 * call per channel with the same device handle, and in the Ex variants with the same RingNo and
 * SlaveIP. Work stops at the first status other than SUCCESS, and that status is returned. Read
 * methods then zero the slots from the failed channel to the end of the range, while write methods
 * simply stop; no state is kept between calls.
 */
using System;
using Advantech.Motion;

namespace Advantech.Motion
{
    /// <summary>
    /// Has only static methods and no fields, so calls can come in any order. Every data array must
    /// hold at least NumChannel elements, or indexing it throws IndexOutOfRangeException.
    /// </summary>
    public class MotionAppl
    {
        /* Get Analog input values */
        public static uint mAcm_DaqAiGetRawData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, ushort[] AiDataArray)
        {
            // Starts as SUCCESS so that a call with NumChannel 0, whose loop body never runs,
            // reports success and leaves the array untouched.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            // Array offset for the current channel; it stays equal to AiCh - StartChannel because
            // it advances exactly once per successful loop pass.
            uint i = 0;

            // Both ushorts are promoted to int before the addition, so the bound itself cannot
            // wrap. For example, StartChannel 4 and NumChannel 3 visit channels 4, 5 and 6, which
            // land in slots 0, 1 and 2.
            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                // Passing the element by ref lets the single-channel call write the reading
                // straight into the caller's array, with no temporary copy step.
                dwStatus = Motion.mAcm_DaqAiGetRawData(DeviceHandle, AiCh, ref AiDataArray[i]);
                // The offset moves on only after a good reading, so on failure it still points at
                // the slot of the channel that failed.
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Zeroing starts at the failed channel's own slot, so whatever that call left
                    // there is cleared too. With channels 4 to 6 and a failure on channel 5, slot
                    // 0 keeps channel 4's reading and slots 1 and 2 become 0. A zeroed slot looks
                    // like a real zero reading, so callers must check the returned status.
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0;

                    // Returns the failing status unchanged, so the caller sees the driver's own
                    // code rather than a generic failure.
                    return dwStatus;
                }
            }
            // Reached only when every channel succeeded, so this is the last call's SUCCESS, or
            // the initial value when the range is empty.
            return dwStatus;
        }
        /// <summary>
        /// Same block read as the raw input method above, for a device addressed through RingNo and
        /// SlaveIP. Both values are passed unchanged to every per-channel call, so the whole range
        /// must live on one slave.
        /// </summary>
        public static uint mAcm_DaqAiGetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, ushort[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                // Each channel's raw reading is written into the caller's array through the ref
                // argument, as in the local variant.
                dwStatus = Motion.mAcm_DaqAiGetRawDataEx(DeviceHandle, RingNo, SlaveIP, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Block read of engineering-unit input values into a float array, with the same
        /// stop-and-zero failure handling as the raw read.
        /// </summary>
        public static uint mAcm_DaqAiGetEngData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                dwStatus = Motion.mAcm_DaqAiGetEngData(DeviceHandle, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // The float arrays are cleared with 0.0f for the slots from the failed channel
                    // onward.
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Engineering-unit input read for a ring slave; the failure path zeroes the float slots
        /// from the failed channel onward.
        /// </summary>
        public static uint mAcm_DaqAiGetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                dwStatus = Motion.mAcm_DaqAiGetEngDataEx(DeviceHandle, RingNo, SlaveIP, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Block read of input voltages, one float slot per channel, in channel order starting at
        /// slot 0.
        /// </summary>
        public static uint mAcm_DaqAiGetVoltData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                // A failure on any channel ends the whole block read, even if later channels would
                // have answered.
                dwStatus = Motion.mAcm_DaqAiGetVoltData(DeviceHandle, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Voltage input read routed through RingNo and SlaveIP; the slot mapping and zero fill
        /// match the local variant.
        /// </summary>
        public static uint mAcm_DaqAiGetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                dwStatus = Motion.mAcm_DaqAiGetVoltDataEx(DeviceHandle, RingNo, SlaveIP, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Block read of input currents into a float array, following the same walk, stop and zero
        /// pattern.
        /// </summary>
        public static uint mAcm_DaqAiGetCurrData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                dwStatus = Motion.mAcm_DaqAiGetCurrData(DeviceHandle, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Current input read on a ring slave; returns the first failing status after zeroing the
        /// remaining slots.
        /// </summary>
        public static uint mAcm_DaqAiGetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AiDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AiCh = StartChannel; AiCh < StartChannel + NumChannel; AiCh++)
            {
                dwStatus = Motion.mAcm_DaqAiGetCurrDataEx(DeviceHandle, RingNo, SlaveIP, AiCh, ref AiDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AiDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }


        /* Write Analog output raw value */
        public static uint mAcm_DaqAoSetRawData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, ushort[] AoDataArray)
        {
            // Block write of raw output values. Slot i supplies the value for channel StartChannel
            // + i, and the array is only read, never changed.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                // The element is passed by value, so a failed write leaves the caller's array
                // exactly as it was.
                dwStatus = Motion.mAcm_DaqAoSetRawData(DeviceHandle, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Nothing is rolled back. With channels 0 to 3 and a failure on channel 2,
                    // channels 0 and 1 already hold their new values and channel 3 is never
                    // written.
                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Raw output write for a ring slave, stopping at the first failing channel, as the local
        /// variant does.
        /// </summary>
        public static uint mAcm_DaqAoSetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, ushort[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                // RingNo and SlaveIP are the same for every channel in the block.
                dwStatus = Motion.mAcm_DaqAoSetRawDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Channels before the failing one keep the values already written to them.
                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Read analog output raw value */
        public static uint mAcm_DaqAoGetRawData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, ushort[] AoDataArray)
        {
            // Block read-back of raw output values, which fills the array by ref like the input
            // reads.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetRawData(DeviceHandle, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Clears the slots from the failed channel through NumChannel - 1, so no stale
                    // array contents pass for a read-back value.
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Raw output read-back for a ring slave; on failure it zeroes the remaining slots and
        /// returns the failing status.
        /// </summary>
        public static uint mAcm_DaqAoGetRawDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, ushort[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetRawDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0;

                    return dwStatus;
                }
            }
            return dwStatus;
        }


        /* Write Engineering value */
        public static uint mAcm_DaqAoSetEngData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block write of engineering-unit output values from a float array, one call per
            // channel in ascending order.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                // The array is only read here, so the caller's values survive a failure.
                dwStatus = Motion.mAcm_DaqAoSetEngData(DeviceHandle, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Stops at the first failing channel and leaves earlier channels written.
                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Engineering-unit output write on a ring slave, with the same partial-write behaviour on
        /// failure.
        /// </summary>
        public static uint mAcm_DaqAoSetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoSetEngDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Read Engineering value */
        public static uint mAcm_DaqAoGetEngData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block read-back of engineering-unit output values, with stop-and-zero handling of
            // failures.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetEngData(DeviceHandle, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Engineering-unit output read-back for a ring slave; the slot mapping and zero fill match
        /// the local variant.
        /// </summary>
        public static uint mAcm_DaqAoGetEngDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetEngDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Write Voltage value */
        public static uint mAcm_DaqAoSetVoltData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block write of output voltages; float slot i drives channel StartChannel + i.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                // With NumChannel 0 no call is made and SUCCESS is returned.
                dwStatus = Motion.mAcm_DaqAoSetVoltData(DeviceHandle, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Voltage output write routed through RingNo and SlaveIP; channels written before a
        /// failure keep their new values.
        /// </summary>
        public static uint mAcm_DaqAoSetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoSetVoltDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Read Voltage value */
        public static uint mAcm_DaqAoGetVoltData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block read-back of output voltages into a float array.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetVoltData(DeviceHandle, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Zeroes the slots from the failed channel onward before the status is
                    // returned.
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Voltage output read-back for a ring slave, using the same stop-and-zero failure rule.
        /// </summary>
        public static uint mAcm_DaqAoGetVoltDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetVoltDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Write Current value */
        public static uint mAcm_DaqAoSetCurrData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block write of output currents from a float array, in ascending channel order.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                // Each channel gets its own call, so a failure partway through leaves a mix of new
                // and old outputs.
                dwStatus = Motion.mAcm_DaqAoSetCurrData(DeviceHandle, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    return dwStatus;
                }
            }
            return dwStatus;
        }
        /// <summary>
        /// Current output write on a ring slave; it returns at the first failing status without
        /// undoing earlier writes.
        /// </summary>
        public static uint mAcm_DaqAoSetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoSetCurrDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /* Read Current value */
        public static uint mAcm_DaqAoGetCurrData(IntPtr DeviceHandle, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            // Block read-back of output currents, which fills slots by ref and zeroes the
            // remainder on failure.
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetCurrData(DeviceHandle, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            return dwStatus;
        }

        /// <summary>
        /// Current output read-back for a ring slave, built the same way as the other Ex read
        /// methods.
        /// </summary>
        public static uint mAcm_DaqAoGetCurrDataEx(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort StartChannel, ushort NumChannel, float[] AoDataArray)
        {
            uint dwStatus = (uint)ErrorCode.SUCCESS;
            uint i = 0;

            for (ushort AoCh = StartChannel; AoCh < StartChannel + NumChannel; AoCh++)
            {
                dwStatus = Motion.mAcm_DaqAoGetCurrDataEx(DeviceHandle, RingNo, SlaveIP, AoCh, ref AoDataArray[i]);
                if (dwStatus == (uint)ErrorCode.SUCCESS)
                {
                    i++;
                }
                else
                {
                    // Clears the float slots for the failed channel and every channel after it in
                    // the requested range.
                    for (uint j = i; j < NumChannel; j++)
                        AoDataArray[j] = 0.0f;

                    return dwStatus;
                }
            }
            // SUCCESS here means every channel in the range answered.
            return dwStatus;
        }
    }
}
