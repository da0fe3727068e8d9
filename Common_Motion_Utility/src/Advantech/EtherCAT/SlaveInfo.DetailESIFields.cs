/*
 * Copies one EtherCAT slave's identity and description data from the ESI object's EtherCATInfo
 * tree into fields of SlaveInfo. ParseDetailESI reads the vendor and device names, the group type,
 * the vendor id, product code, revision and serial numbers. It scans the profile numbers to set
 * m_isMDPDevice and m_driverCount, then picks the vendor and device logo data. Most lookups search
 * a Name array for a key and read the Value array at the same position.
 */
using System;
using System.Collections.Generic;

namespace Advantech.EtherCAT
{
    public partial class SlaveInfo : IECATInfo
    {
        public List<SdoInfo> SdoList = new List<SdoInfo>();
        DetailESI m_esi = new DetailESI();
        Int32 m_selectESIDeviceNo = -1;
        /// <summary>
        /// The vendor, slave name and slave type keep these defaults until ParseDetailESI
        /// overwrites them.
        /// </summary>
        string m_vendorName = "Unknown";
        string m_slaveName = "No Name";
        string m_slaveType = "Unknown";

        List<ModuleInfo> m_modules = new List<ModuleInfo>();
        EntryCount m_entryCount = new EntryCount();

        /// <summary>
        /// Holds plain per-port data. ToString prints all five fields on one line for display.
        /// </summary>
        public struct PortInfo
        {
            public UInt32 DelayToNextDC;
            public UInt32 Descriptor;
            public Boolean LinkUp;
            public Boolean LoopClosed;
            public UInt32 NextSlave;
            public override string ToString()
            {
                return "LinkUp " + LinkUp + ", LoopClosed " + LoopClosed + ", NextSlave " + NextSlave + ", Descriptor " + Descriptor + ", DelayToNextDC " + DelayToNextDC;
            }
        }
        /// <summary>
        /// Has four slots, one per port. Each starts with the struct defaults, zero and false.
        /// </summary>
        PortInfo[] m_ports = new PortInfo[4];

        private void ParseDetailESI()
        {
            m_vendorName = DetailESI.ConcatNameArray(ESI.EtherCATInfo.Vendor.Vendor.Name);
            m_slaveName = DetailESI.ConcatNameArray(ESI.EtherCATInfo.Descriptions.Device.Name);
            m_slaveType = ESI.EtherCATInfo.Descriptions.Device.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "GroupType")];
            m_vendorID = DetailESI.HexDecStringToUInt32(ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Id")]);
            m_productCode = DetailESI.HexDecStringToUInt32(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "ProductCode")]);
            m_revisionNo = DetailESI.HexDecStringToUInt32(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "RevisionNo")]);
            m_serialNo = DetailESI.HexDecStringToUInt32(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "SerialNo")]);
            // Resets both results before the scan, so a second call does not keep values from an
            // earlier ESI.
            m_isMDPDevice = false;
            m_driverCount = 0;
            UInt32 profileNo;
            foreach (DetailESI.ProfileTypeS pt in ESI.EtherCATInfo.Descriptions.Device.Profile)
            {
                // The try covers one profile at a time. If a channel or the profile's own
                // ProfileNo fails to read or convert, the rest of that profile is skipped and the
                // next profile is still scanned.
                try
                {
                    foreach (DetailESI.ProfileTypeS.ChannelInfoS cis in pt.ChannelInfo)
                    {
                        profileNo = Convert.ToUInt32(cis.Content.Value[Array.IndexOf(cis.Content.Name, "ProfileNo")]);
                        // The flag is OR-accumulated: once any channel or profile reports 5001 it
                        // stays true. For example, channels 402 then 5001 give true for the flag
                        // and 1 for the driver count.
                        m_isMDPDevice |= (5001u == profileNo);//Bitwise OR
                        if (402u == profileNo)
                        {
                            // The count is assigned, not incremented, so several 402 entries still
                            // give a driver count of 1.
                            m_driverCount = 1;
                        }
                    }
                    profileNo = Convert.ToUInt32(pt.Content.Value[Array.IndexOf(pt.Content.Name, "ProfileNo")]);
                    m_isMDPDevice |= (5001u == profileNo);//Bitwise OR
                    if (402u == profileNo)
                    {
                        m_driverCount = 1;
                    }
                }
                catch { }
            }
            //ESI中如果没有指定Logo，则应当有缺省LOGO
            m_vendorLogo = ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "ImageData16x14")];
            // When the vendor has no logo, the groups are tried in array order and the first
            // non-null entry is used.
            if (m_vendorLogo == null)
            {
                for (int gIdx = 0; gIdx < ESI.EtherCATInfo.Descriptions.Group.Length; gIdx++)
                {
                    m_vendorLogo = ESI.EtherCATInfo.Descriptions.Group[gIdx].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[gIdx].Content.Name, "ImageData16x14")];
                    if (m_vendorLogo != null) { break; }
                }
            }
            // The device logo has no fallback and is taken only from the device's own content.
            m_deviceLogo = ESI.EtherCATInfo.Descriptions.Device.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "ImageData16x14")];
        }
    }
}
