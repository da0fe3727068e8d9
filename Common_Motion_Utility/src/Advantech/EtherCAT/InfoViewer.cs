/*
 * Holds the descriptive model of an EtherCAT setup: a master with its ring index, slaves and
 * per-kind entry counts, and modules that belong to a slave. EntryCount keeps one tally per
 * EntryType and formats the tallies for display. Several of MasterInfo's properties keep no value
 * of their own; they read and write the currently selected motion device through
 * GlobalVar.SelectedMotionDevice, pick the first or second property or mailbox by RingIndex, and
 * turn a failed set into an exception. ModuleInfo takes its vendor and product from its parent
 * slave and fills in its name and type by matching its ident in the parent's ESI data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility;

namespace Advantech.EtherCAT {
    public class EntryCount : IEnumerable<int> {
        /// <summary>
        /// Seven slots, indexed by the EntryType value cast to int; a value outside 0 to 6 makes
        /// the indexer throw IndexOutOfRangeException.
        /// </summary>
        private int[] count = new int[7];

        public int this[EntryType ix] {
            set { count[(int)ix] = value; }
            get { return count[(int)ix]; }
        }

        /// <summary>
        /// Yields the seven counts in EntryType order, the same order ToString uses.
        /// </summary>
        public IEnumerator<int> GetEnumerator() {
            return ((IEnumerable<int>)count).GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return count.GetEnumerator();
        }
        /// <summary>
        /// The counts by kind, e.g. "DO 2, DI 2, AO 0, AI 0, Cnt 0, Input 0, Output 0", as an
        /// Information page shows them.
        /// </summary>
        public override string ToString() {
            string text = "";
            for (int i = 0; i < count.Length; i++)
                text += (i > 0 ? ", " : "") + (EntryType)i + " " + count[i];
            return text;
        }
    }

    public class MasterInfo : IECATInfo {
        private List<SlaveInfo> m_slave = new List<SlaveInfo>();
        /// <summary>
        /// Selects which of the device's paired properties and mailboxes (the ones ending in 1 or
        /// 2) the realtime, mailbox and watchdog properties address; it can only be set at
        /// construction.
        /// </summary>
        private ushort m_ringIndex;
        private DeviceInfo m_device;
        private string m_masterName;
        private uint m_cycleTime;
        private EntryCount m_entryCount = new EntryCount();
        private string m_description;

        public virtual string Name {
            get { return m_masterName; }
        }
        public virtual EntryCount Count {
            get { return m_entryCount; }
        }
        public override string ToString() {
            return m_masterName;
        }

        public uint CycleTime {
            get { return m_cycleTime; }
            set { m_cycleTime = value; }
        }
        public DeviceInfo Device {
            get { return m_device; }
            set { m_device = value; }
        }
        public ushort RingIndex {
            get { return m_ringIndex; }
        }
        public List<SlaveInfo> Slaves {
            get { return m_slave; }
        }
        public string Description {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// Defaults to ring 0 and the name "EtherCAT" through the constructor chain.
        /// </summary>
        public MasterInfo()
            : this((ushort)0) {
        }
        public MasterInfo(ushort ringIndex)
            : this(ringIndex, "EtherCAT") {
        }
        public MasterInfo(ushort ringIndex, string name) {
            m_ringIndex = ringIndex;
            m_masterName = name;
        }

        // realtime operation
        public uint ShiftTime {
            get {
                uint shiftTime = 0;
                // Only rings 0 and 1 are read; for any other index the getter returns 0 without
                // touching the device.
                if (RingIndex == 0) {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_RT_SHIFT_TIME1, ref shiftTime);
                }
                if (RingIndex == 1) {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_RT_SHIFT_TIME2, ref shiftTime);
                }
                return shiftTime;
            }
            set {
                uint region;
                // Ring 0 writes the first shift-time property, and every other index writes the
                // second one.
                if (RingIndex == 0) {
                    region = (uint)IOU32Property.IO_RT_SHIFT_TIME1;
                } else {
                    region = (uint)IOU32Property.IO_RT_SHIFT_TIME2;
                }
                uint ret = Advantech.Motion.Motion.mAcm_SetU32Property(GlobalVar.SelectedMotionDevice.Handle, region, value);
                // A nonzero device result becomes an exception that carries GlobalVar's message
                // text, so callers see the failure rather than an ignored set; the setters below
                // follow the same pattern.
                if (ret != (uint)ErrorCode.SUCCESS) {
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
            }
        }
        // mailbox operations
        public uint DisconnectFlag {
            get { return 0; }
            set { }
        }
        public uint KeepValue {
            get {
                // The mailbox is MB1 for ring 0 and MB2 otherwise; the value read lands in a
                // one-element buffer, and its first word is returned.
                uint[] dataRead = new uint[1];
                if (RingIndex == 0) {
                    Advantech.Motion.Motion.mAcm_DevReadMailBox(GlobalVar.SelectedMotionDevice.Handle, (ushort)IOMailBoxGroup.PLC_TO_SCAN_CMD_MB1, 0, 1, dataRead);
                } else {
                    Advantech.Motion.Motion.mAcm_DevReadMailBox(GlobalVar.SelectedMotionDevice.Handle, (ushort)IOMailBoxGroup.PLC_TO_SCAN_CMD_MB2, 0, 1, dataRead);
                }
                return dataRead[0];
            }
            set {
                uint ret = (uint)ErrorCode.SUCCESS;
                uint[] dataWrite = new uint[1];
                // The value is wrapped in a one-element array because the mailbox write takes a
                // buffer.
                dataWrite[0] = value;
                if (RingIndex == 0) {
                    ret = Advantech.Motion.Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, (ushort)IOMailBoxGroup.PLC_TO_SCAN_CMD_MB1, 0, 1, dataWrite);
                } else {
                    ret = Advantech.Motion.Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, (ushort)IOMailBoxGroup.PLC_TO_SCAN_CMD_MB2, 0, 1, dataWrite);
                }
                if (ret != (uint)ErrorCode.SUCCESS) {
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
            }
        }

        // watchdog operations
        public uint WarnThreshold {
            get { return 0; }
            set {
                uint region;
                if (RingIndex == 0) {
                    // As in the other watchdog setters, ring 0 maps to the property ending in 1
                    // and any other ring to the one ending in 2.
                    region = (uint)IOU32Property.IO_MASTER_WARN_THRESHOLD_CNT1;
                } else {
                    region = (uint)IOU32Property.IO_MASTER_WARN_THRESHOLD_CNT2;
                }
                uint ret = Advantech.Motion.Motion.mAcm_SetU32Property(GlobalVar.SelectedMotionDevice.Handle, region, value);
                if (ret != (uint)ErrorCode.SUCCESS) {
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
            }
        }

        public uint LostFrameThreshold {
            get {
                uint value = 0;
                if (RingIndex == 0) {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_LOST_FRAME_THRESHOLD_CNT1, ref value);
                } else {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_LOST_FRAME_THRESHOLD_CNT2, ref value);
                }
                return value;
            }
            set {
                uint region;
                if (RingIndex == 0) {
                    region = (uint)IOU32Property.IO_LOST_FRAME_THRESHOLD_CNT1;
                } else {
                    region = (uint)IOU32Property.IO_LOST_FRAME_THRESHOLD_CNT2;
                }
                uint ret = Advantech.Motion.Motion.mAcm_SetU32Property(GlobalVar.SelectedMotionDevice.Handle, region, value);
                if (ret != (uint)ErrorCode.SUCCESS) {
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
            }
        }
        public uint DisconnectEventTime {
            get {
                uint value = 0;
                if (RingIndex == 0) {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_DISCONNECT_EVENT_EN_CNT1, ref value);
                } else {
                    Advantech.Motion.Motion.mAcm_GetU32Property(GlobalVar.SelectedMotionDevice.Handle, (uint)IOU32Property.IO_DISCONNECT_EVENT_EN_CNT2, ref value);
                }
                return value;
            }
            set {
                uint region;
                if (RingIndex == 0) {
                    region = (uint)IOU32Property.IO_DISCONNECT_EVENT_EN_CNT1;
                } else {
                    region = (uint)IOU32Property.IO_DISCONNECT_EVENT_EN_CNT2;
                }
                uint ret = Advantech.Motion.Motion.mAcm_SetU32Property(GlobalVar.SelectedMotionDevice.Handle, region, value);
                if (ret != (uint)ErrorCode.SUCCESS) {
                    throw new Exception(GlobalVar.GetErrorMessage(ret));
                }
            }
        }

        public bool AddSlave(SlaveInfo slave) {
            // Duplicates and null are added as they are, and the result is always true; the same
            // list is also reachable directly through Slaves.
            m_slave.Add(slave);
            return true;
        }
    }

    public class ModuleInfo : IECATInfo {
        /// <summary>
        /// These defaults remain when ImportESI finds no matching module; Name reports
        /// m_moduleType, so an unmatched module shows as "Unknown".
        /// </summary>
        private string m_moduleName = "No Name";
        private string m_moduleType = "Unknown";
        private SlaveInfo m_parentSlave;
        private uint m_moduleIdent;
        private uint m_index;
        private EntryCount m_entryCount = new EntryCount();

        public virtual string Name {
            get { return m_moduleType; }
        }
        public virtual EntryCount Count {
            get { return m_entryCount; }
        }

        public uint VendorID {
            // VendorID and ProductCode come from the parent slave, so on a module constructed with
            // a null parent they throw NullReferenceException.
            get { return m_parentSlave.VendorID; }
        }
        public uint ProductCode {
            get { return m_parentSlave.ProductCode; }
        }
        public SlaveInfo ParentSlave {
            get { return m_parentSlave; }
        }
        public uint Ident {
            get { return m_moduleIdent; }
        }
        public uint SlotIndex {
            get { return m_index; }
        }
        public string ModuleType {
            get { return m_moduleType; }
        }

        public ModuleInfo(SlaveInfo parent, uint ident) {
            m_parentSlave = parent;
            m_moduleIdent = ident;
        }
        /// <summary>
        /// The slot index stays 0 when the two-argument constructor is used.
        /// </summary>
        public ModuleInfo(SlaveInfo parent, uint ident, uint index)
            : this(parent, ident) {
            m_index = index;
        }

        public bool ImportESI() {
            // Without ESI data the defaults stay in place and false is returned.
            if (m_parentSlave.ESI == null) {
                return (false);
            }
            foreach (var module in m_parentSlave.ESI.EtherCATModule.Modules.Module) {
                // Looks up the ModuleIdent attribute by name in the parallel Name and Value
                // arrays, parses the string with DetailESI.HexDecStringToUInt32, and compares the
                // result with this module's ident.
                if (DetailESI.HexDecStringToUInt32(module.Type.Attributes.Value[Array.IndexOf(module.Type.Attributes.Name, "ModuleIdent")]) == m_moduleIdent) {
                    m_moduleName = DetailESI.ConcatNameArray(module.Name);
                    m_moduleType = module.Content.Value[Array.IndexOf(module.Content.Name, "Type")];
                    // The first matching module wins; later modules with the same ident are not
                    // examined.
                    return true;
                }
            }
            return false;
        }
    }
}
