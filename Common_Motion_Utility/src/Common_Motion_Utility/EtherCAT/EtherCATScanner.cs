/*
 * Builds a MasterInfo model of one EtherCAT ring, with a SlaveInfo for each slave, by querying the
 * motion device and the native slave info call. ScanMaster reads the slave count, then calls
 * ScanSlave once per position. ScanSlave copies the native fields and ports into a SlaveInfo
 * described by the ESI list, and for MDP devices it also calls ScanModules. The ESI list and
 * motion device given to the constructor are shared by every scan.
 */
using System;
using Advantech.MotionComponent;
using Advantech.EtherCAT;
using System.Runtime.InteropServices;

namespace Common_Motion_Utility.EtherCAT
{
    class EtherCATScanner
    {
        [DllImport("ADVMOT.dll", EntryPoint = "Acm_DevGetSlaveInfo", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 mAcm_DevGetInternalSlaveInfo(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveID, ref ADVAPI_SLAVE_INTERNAL_INFO SlaveInfo);

        private ESIList esiList;
        private MotionDevice motionDevice;

        public EtherCATScanner(ESIList esiList, MotionDevice motionDevice)
        {
            this.esiList = esiList;
            this.motionDevice = motionDevice;
        }

        public MasterInfo ScanMaster(ushort ringIndex, string masterName, DeviceInfo device)
        {
            MasterInfo masterInfo = new MasterInfo(ringIndex, masterName);
            masterInfo.Device = device;

            // GetMasInfo is called twice: first with an empty array so it reports the slave count,
            // then with an array of that size to fill it.
            uint slavesCount = 0;
            ushort[] slaveList = new ushort[slavesCount];
            // ringIndex is passed by ref, so later lines use whatever value these calls leave in
            // it, while masterInfo keeps the value it was built with.
            motionDevice.GetMasInfo(ref ringIndex, slaveList, ref slavesCount);
            slaveList = new ushort[slavesCount];
            motionDevice.GetMasInfo(ref ringIndex, slaveList, ref slavesCount);
            // Slaves are scanned by position 0 to slavesCount - 1 and added to the master in that
            // order.
            for (ushort i = 0; i < slavesCount; i++)
            {
                masterInfo.AddSlave(ScanSlave((ushort)(ringIndex + 0xFFFE), i, masterInfo));
            }

            return masterInfo;
        }

        protected SlaveInfo ScanSlave(ushort ringIndex, ushort slavePosi, MasterInfo master)
        {
            SlaveInfo slaveInfo = new SlaveInfo();
            slaveInfo.Master = master;
            ADVAPI_SLAVE_INTERNAL_INFO slaveAdvInfo = new ADVAPI_SLAVE_INTERNAL_INFO();
            // The native call fills slaveAdvInfo in place, and ImportESI then looks up the
            // matching ESI entry by vendor, product and revision.
            mAcm_DevGetInternalSlaveInfo(motionDevice.Handle, ringIndex, slavePosi, ref slaveAdvInfo);
            slaveInfo.ImportESI(esiList, slaveAdvInfo.VendorID, slaveAdvInfo.ProductID, slaveAdvInfo.RevisionNo);
            slaveInfo.RevisionNo = slaveAdvInfo.RevisionNo;
            slaveInfo.SerialNo = slaveAdvInfo.SerialNo;
            slaveInfo.SlaveID = slaveAdvInfo.SlaveID;
            slaveInfo.SlaveName = slaveAdvInfo.Name;
            slaveInfo.Position = slavePosi;
            slaveInfo.MotorCount = slaveAdvInfo.DriverCount;
            slaveInfo.DcEnable = slaveAdvInfo.DcEnable;
            slaveInfo.AssignActivate = slaveAdvInfo.AssignActivate;
            slaveInfo.MissWkc = slaveAdvInfo.MissWKC;
            // The loop is bounded by slaveInfo.Ports, so only that many entries of the native
            // PortInfo array are read.
            for (int i = 0; i < slaveInfo.Ports.Length; i++)
            {
                slaveInfo.Ports[i].DelayToNextDC = slaveAdvInfo.PortInfo[i].DelayToNextDC;
                slaveInfo.Ports[i].Descriptor = slaveAdvInfo.PortInfo[i].Descriptor;
                // Any nonzero native flag counts as true.
                slaveInfo.Ports[i].LinkUp = (slaveAdvInfo.PortInfo[i].LinkUp == 0 ? false : true);
                slaveInfo.Ports[i].LoopClosed = (slaveAdvInfo.PortInfo[i].LoopClosed == 0 ? false : true);
                slaveInfo.Ports[i].NextSlave = slaveAdvInfo.PortInfo[i].NextSlave;
            }

            slaveInfo.TransmissionDelay = slaveAdvInfo.TransmissionDelay;
            // Modules must be added before LoadModuleESI runs, since that loads descriptions for
            // the modules now held by the slave.
            if (slaveInfo.IsMDPDevice)
            {
                slaveInfo.AddModules(ScanModules(ringIndex, slavePosi));
                slaveInfo.LoadModuleESI();
            }

            return slaveInfo;
        }

        protected uint[] ScanModules(ushort ringIndex, ushort slavePosi)
        {
            uint count = new uint();

            // Same two-call pattern as for slaves: an empty array returns the module count, and
            // the second call fills an array of that size.
            motionDevice.GetModuleInfo(ringIndex, slavePosi, new uint[0], ref count);
            uint[] modules = new uint[count];
            motionDevice.GetModuleInfo(ringIndex, slavePosi, modules, ref count);
            return modules;
        }
    }
}
