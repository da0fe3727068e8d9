using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using Advantech.Motion;


namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// Represents a DAQ device controller for access, control, and status retrieval of Advantech DAQ cards.
    /// </summary>
    [ToolboxBitmap(typeof(DAQDevice), "Resources.DAQDevice.bmp")]
    public class DAQDevice: Device
    {
        /// <summary>
        /// This DaqDevice's default type name.
        /// </summary>
        private string defaultTypeName = "PCI-1265";
        /// <summary>
        /// Without a handle, the getter reports from this field, so it starts on the same type that
        /// defaultTypeName names.
        /// </summary>
        private ushort usDeviceType = (ushort)(Motion.PCI_1265);

        /// <summary>
        /// These backing fields exist because the driver calls take the value by reference. Each
        /// one holds the last value read or written through its property, not a live reading.
        /// </summary>
        private uint m_FTDiMaxChan;
        private uint m_FTDoMaxChan;
        private uint m_FtAiRangeMap;
        private uint m_FtAoRangeMap;
        private uint m_FtAiMaxSingleChan;
        private uint m_FtAiMaxDiffChan;
        private uint m_FtAiResolution;
        private uint m_FtAoMaxChan;
        private uint m_FtAoResolution;
        private uint m_CfgAiChanType;
        private uint m_CfgAiRanges;
        private uint m_CfgAoRanges_C0;
        private uint m_CfgAoRanges_C1;
        private uint m_CfgAoRanges_C2;
        private uint m_CfgAoRanges_C3;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new DAQDevice instance.
        /// </summary>
        public DAQDevice()   
        {
            InitializeComponent();
            usDeviceType = (ushort)(Motion.PCI_1265);
        }

        /// <summary>
        /// Initializes a new DAQDevice instance.
        /// </summary>
        /// <param name="container">IContainer that implements IComponent.</param>
        public DAQDevice(IContainer container)
        {
            // The component joins the container before it is set up, so a null container throws
            // before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();
            usDeviceType = (ushort)(Motion.PCI_1265);
        }


        /// <summary>
        /// Returns the AddressWidth value that WMI reports for Win32_Processor, as text. With
        /// several processor entries, only the last one's value is kept. No entries, or any
        /// exception during the query, gives an empty string, and the caller shown treats that as
        /// "not 64".
        /// </summary>
        public static string Distinguish64or32System()
        {
            try
            {
                string addressWidth = string.Empty;
                ConnectionOptions connections = new ConnectionOptions();

                ManagementScope scope = new ManagementScope("\\\\localhost", connections);
                ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                foreach (ManagementBaseObject o in searcher.Get())
                {
                    ManagementObject mo = (ManagementObject)o;
                    addressWidth = mo["AddressWidth"].ToString();
                }
                return addressWidth;
            }
            catch (Exception)
            {
                return string.Empty;
            }
            
        }


        #region Public DAQDevice properties

        /// <summary>
        /// Configures the device type for this motion device.
        /// </summary>
        [Description("Configures the device type for this motion device.")]
        [TypeConverterAttribute(typeof(DAQDevice.DeviceTypes))] 
        [DefaultValue("PCI1265")]
        [Category("System")]
        public string DeviceType
        {
            get
            {
                // When a handle is present, the getter returns the text given to the setter with
                // its first hyphen and bracketed part removed. It also writes that reduced text
                // back into defaultTypeName, so later reads see it already stripped.
                if (this.Handle != IntPtr.Zero)
                {
                    //Remove "-"
                    int iHyphenIndex = defaultTypeName.IndexOf("-");
                    if (iHyphenIndex != -1)
                    {
                        defaultTypeName = defaultTypeName.Remove(iHyphenIndex, 1);
                    }
                    //'Remove "(xx - (x)::x)"
                    int StartIndex = defaultTypeName.IndexOf("(");
                    int EndIndex = defaultTypeName.IndexOf(")");
                    if (StartIndex != -1 && EndIndex != -1)
                    {
                        defaultTypeName = defaultTypeName.Remove(StartIndex, EndIndex - StartIndex + 1);
                    }
                    return defaultTypeName;
                }
                else
                {
                    // Without a handle, the name comes from the DevTypeID enum. A value with no
                    // named member in that enum is returned as its number in digits.
                    return ((Advantech.Motion.DevTypeID)usDeviceType).ToString();
                }
            }
            set
            {
                // The value is stored before any check. A null therefore clears the name while
                // usDeviceType keeps whatever it held before.
                defaultTypeName = value;
                if (defaultTypeName == null)
                {
                    return;
                }
                
                //'Remove "-"
                string InnerString = defaultTypeName;
                // Only the first hyphen is removed. "PCI-1274-12AE" therefore becomes
                // "PCI1274-12AE", which is why the switch also lists names that keep a hyphen.
                int iHyphenIndex = InnerString.IndexOf("-");
                if (iHyphenIndex != -1)
                {
                    InnerString = InnerString.Remove(iHyphenIndex, 1);
                }
                //'Remove "(xx - (x)::x)"    
                int StartIndex = InnerString.IndexOf("(");
                int EndIndex = InnerString.IndexOf(")");
                if (StartIndex != -1 && EndIndex != -1)
                {
                    string string2;
                    int i;
                    // The bracketed part is measured with both brackets included, and its length
                    // decides how many board ID characters are read, starting two characters after
                    // the "(". For example, "PCI1265(#12)" gives "(#12)", which has length 5, so
                    // the two characters "12" are read and BoardID becomes 12. Lengths other than
                    // 4, 5 or 6 leave BoardID unchanged, but the brackets are still removed. The
                    // ")" must come after the "(", or the negative length makes Substring throw.
                    string2 = InnerString.Substring(StartIndex, EndIndex - StartIndex + 1);
                    i = string2.Length;
                    if (4 == i)
                    {
                        // Convert.ToInt32 throws FormatException when the characters taken are not
                        // digits. The setter then stops before usDeviceType is changed, though
                        // defaultTypeName already holds the new text.
                        this.m_BoardID = (uint)(Convert.ToInt32(InnerString.Substring(StartIndex + 2, 1)));
                    }
                    else if (5 == i)
                    {
                        this.m_BoardID = (uint)(Convert.ToInt32(InnerString.Substring(StartIndex + 2, 2)));
                    }
                    else if (6 == i)
                    {
                        this.m_BoardID = (uint)(Convert.ToInt32(InnerString.Substring(StartIndex + 2, 3)));
                    }
                    InnerString = InnerString.Remove(StartIndex, EndIndex - StartIndex + 1);
                }

                // Matching is exact and case-sensitive, and the name must already be free of its
                // first hyphen and of any bracketed part. The "VMCard_" and "V_" spellings of a
                // name map to the same type.
                switch (InnerString)
                {
                    case ("PCI1202"):
                        usDeviceType = (ushort)(Motion.PCI_1202);
                        break;
                    case ("PCI1220"):
                        usDeviceType = (ushort)(Motion.PCI_1220);
                        break;
                    case ("PCI1240"):
                        usDeviceType = (ushort)(Motion.PCI_1240);
                        break;
                    case ("PCI1244"):
                        usDeviceType = (ushort)(Motion.PCI_1244);
                        break;
                    case ("PCI1245"):
                        usDeviceType = (ushort)(Motion.PCI_1245);
                        break;
                    case ("PCI1245T"):
                        usDeviceType = (ushort)(Motion.PCI_1245T);
                        break;
                    case ("PCI1265"):
                        usDeviceType = (ushort)(Motion.PCI_1265);
                        break;
                    case ("PCI1245E"):
                        usDeviceType = (ushort)(Motion.PCI_1245E);
                        break;
                    case ("PCI1245V"):
                        usDeviceType = (ushort)(Motion.PCI_1245V);
                        break;
                    case ("PCIE1245"):
                        usDeviceType = (ushort)(Motion.PCI_1245);
                        break;
                    case ("PCIE1245E"):
                        usDeviceType = (ushort)(Motion.PCIE_1245E);
                        break;
                    case ("PCIE1245V"):
                        usDeviceType = (ushort)(Motion.PCIE_1245V);
                        break;
                    case ("PCM3202"):
                        usDeviceType = (ushort)(Motion.PCM_3202);
                        break;
                    case ("PCM3240"):
                        usDeviceType = (ushort)(Motion.PCM_3240);
                        break;
                    case ("AMAX2240"):
                        usDeviceType = (ushort)(Motion.AMAX_2240);
                        break;
                    case ("AMAX2710"):
                        usDeviceType = (ushort)(Motion.AMAX_2710);
                        break;
                    case ("AMAX2730"):
                        usDeviceType = (ushort)(Motion.AMAX_2730);
                        break;
                    case ("AMAX2752"):
                        usDeviceType = (ushort)(Motion.AMAX_2752);
                        break;
                    case ("AMAX2754"):
                        usDeviceType = (ushort)(Motion.AMAX_2754);
                        break;
                    case ("AMAX2756"):
                        usDeviceType = (ushort)(Motion.AMAX_2756);
                        break;
                    case ("PCI1285E"):
                        usDeviceType = (ushort)(Motion.PCI_1285E);
                        break;
                    case ("PCI1285HT"):
                        usDeviceType = (ushort)(Motion.PCI_1285HT);
                        break;
                    case ("PCI1285"):
                        usDeviceType = (ushort)(Motion.PCI_1285);
                        break;
                    case ("PCI1285T"):
                        usDeviceType = (ushort)(Motion.PCI_1285T);
                        break;
                    case ("PCI1245L"):
                        usDeviceType = (ushort)(Motion.PCI_1245L);
                        break;
                    case ("PCI1245LIO"):
                        usDeviceType = (ushort)(Motion.PCI_1245LIO);
                        break;
                    case ("PCI1245S"):
                        usDeviceType = (ushort)(Motion.PCI_1245S);
                        break;
                    case ("PCI1285V"):
                        usDeviceType = (ushort)(Motion.PCI_1285V);
                        break;
                    //VM Card cPCI bus devices
                    case ("VMCard_PCI1245"):
                    case ("V_PCI1245"):
                        usDeviceType = (ushort)(Motion.V_PCI1245);
                        break;
                    case ("VMCard_PCI1245E"):
                    case ("V_PCI1245E"):
                        usDeviceType = (ushort)(Motion.V_PCI1245E);
                        break;
                    case ("VMCard_PCI1245V"):
                    case ("V_PCI1245V"):
                        usDeviceType = (ushort)(Motion.V_PCI1245V);
                        break;
                    case ("VMCard_PCI1245S"):
                    case ("V_PCI1245S"):
                        usDeviceType = (ushort)(Motion.V_PCI1245S);
                        break;
                    case ("VMCard_PCI1245L"):
                    case ("V_PCI1245L"):
                        usDeviceType = (ushort)(Motion.V_PCI1245L);
                        break;
                    case ("VMCard_PCI1265"):
                    case ("V_PCI1265"):
                        usDeviceType = (ushort)(Motion.V_PCI1265);
                        break;
                    case ("VMCard_PCI1285"):
                    case ("V_PCI1285"):
                        usDeviceType = (ushort)(Motion.V_PCI1285);
                        break;
                    case ("VMCard_PCI1285E"):
                    case ("V_PCI1285E"):
                        usDeviceType = (ushort)(Motion.V_PCI1285E);
                        break;
                    case ("VMCard_PCI1285V"):
                    case ("V_PCI1285V"):
                        usDeviceType = (ushort)(Motion.V_PCI1285V);
                        break;
                    //MIC3285
                    case ("MIC3245"):
                        usDeviceType = (ushort)(Motion.MIC3245);
                        break;
                    case ("MIC3285"):
                        usDeviceType = (ushort)(Motion.MIC3285);
                        break;
                    case ("PCI1245HP"):
                        usDeviceType = (ushort)(Motion.PCI_1245HP);
                        break;
                    case ("MVP3245"):// cPci
                        usDeviceType = (ushort)(Motion.MVP3245);
                        break;
                    case ("MVP3245P"):// cPci
                        usDeviceType = (ushort)(Motion.MVP3245P);
                        break;
                    case ("PCI1274_12AE"):
                    case ("PCI1274-12AE"):
                        usDeviceType = (ushort)(Motion.PCI1274_12AE);
                        break;
                    case ("PCIE1274_12AE"):
                    case ("PCIE1274-12AE"):
                        usDeviceType = (ushort)(Motion.PCIE1274_12AE);
                        break;
                    case ("PCI1274_16AE"):
                    case ("PCI1274-16AE"):
                        usDeviceType = (ushort)(Motion.PCI1274_16AE);
                        break;
                    case ("PCI1203"):
                        usDeviceType = (ushort)(Motion.PCI_1203);
                        break;
                    case ("PCI1203L"):
                        usDeviceType = (ushort)(Motion.PCI_1203L);
                        break;
                    case ("PCI1203T"):
                        usDeviceType = (ushort)(Motion.PCI_1203T);
                        break;
                    case ("PCIE1203"):
                        usDeviceType = (ushort)(Motion.PCIE_1203);
                        break;
                    case ("PCIE1203E"):
                        usDeviceType = (ushort)(Motion.PCIE_1203E);
                        break;
                    case ("PCIE1203V"):
                        usDeviceType = (ushort)(Motion.PCIE_1203V);
                        break;
                    case ("PCIE1203L"):
                        usDeviceType = (ushort)(Motion.PCIE_1203L);
                        break;
                    case ("PCIE1203LMC"):
                        usDeviceType = (ushort)(Motion.PCIE_1203LMC);
                        break;
                    case ("PCIE1203T"):
                        usDeviceType = (ushort)(Motion.PCIE_1203T);
                        break;
                    case ("PCM26R1EC"):
                        usDeviceType = (ushort)(Motion.PCM_26R1EC);
                        break;
                    case ("PCM26R1EC_E"):
                        usDeviceType = (ushort)(Motion.PCM_26R1EC_E);
                        break;
                    case ("PCM26R1EC_V"):
                        usDeviceType = (ushort)(Motion.PCM_26R1EC_V);
                        break;
                    case ("PCM26R1EC_L"):
                        usDeviceType = (ushort)(Motion.PCM_26R1EC_L);
                        break;
                    case ("AMAX357"):
                        usDeviceType = (ushort)(Motion.AMAX_357);
                        break;
                    default:
                        // A name that matches no case replaces the earlier type with 0xFFFF
                        // instead of keeping it. Open then builds its device number from 0xFF.
                        usDeviceType = (ushort)(0xFFFF);
                        break;
                }
            }
        }

        /// <summary>
        /// The maximum number of DI channels supported by this device
        /// </summary>
        [Description("The maximum number of DI channels supported by this device")]
        [Category("Features")]
        public uint FtDiMaxChan
        {
            // The driver's return code is ignored. If the call fails, the cached field is returned
            // as it was, which is zero until a read succeeds. size is passed by reference because
            // the driver may report a byte count back through it. Every Ft and Cfg getter below
            // works the same way.
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_DiMaxChan, ref m_FTDiMaxChan, ref size);
                return m_FTDiMaxChan;
            }
        }

        /// <summary>
        /// The maximum number of DO channels supported by this device
        /// </summary>
        [Description("The maximum number of DO channels supported by this device")]
        [Category("Features")]
        public uint FtDoMaxChan
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_DoMaxChan, ref m_FTDoMaxChan, ref size);
                return m_FTDoMaxChan;
            }
        }

        /// <summary>
        /// The AI range supported by this device
        /// </summary>
        [Description("The AI range supported by this device")]
        [Category("Features")]
        public uint FtAiRangeMap
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AiRangeMap, ref m_FtAiRangeMap, ref size);
                return m_FtAiRangeMap;
            }
        }

        /// <summary>
        /// The AO range supported by this device
        /// </summary>
        [Description("The AO range supported by this device")]
        [Category("Features")]
        public uint FtAoRangeMap
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AoRangeMap, ref m_FtAoRangeMap, ref size);
                return m_FtAoRangeMap;
            }
        }

        /// <summary>
        /// The maximum single-ended AI channel number of this device.
        /// </summary>
        [Description("The maximum single-ended AI channel number of this device.")]
        [Category("Features")]
        public uint FtAiMaxSingleChan
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AiMaxSingleChan, ref m_FtAiMaxSingleChan, ref size);
                return m_FtAiMaxSingleChan;
            }
        }

        /// <summary>
        /// The maximum differential AI channel number of this device.
        /// </summary>
        [Description("The maximum differential AI channel number of this device.")]
        [Category("Features")]
        public uint FtAiMaxDiffChan
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AiMaxDiffChan, ref m_FtAiMaxDiffChan, ref size);
                return m_FtAiMaxDiffChan;
            }
        }

        /// <summary>
        /// The AI resolution in bit of this device.
        /// </summary>
        [Description("The AI resolution in bit of this device.")]
        [Category("Features")]
        public uint FtAiResolution
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AiResolution, ref m_FtAiResolution, ref size);
                return m_FtAiResolution;
            }
        }

        /// <summary>
        /// The maximum number of AO channels supported by this device
        /// </summary>
        [Description("The maximum number of AO channels supported by this device")]
        [Category("Features")]
        public uint FtAoMaxChan
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AoMaxChan, ref m_FtAoMaxChan, ref size);
                return m_FtAoMaxChan;
            }
        }

        /// <summary>
        /// The AO resolution in bit of this device.
        /// </summary>
        [Description("The AO resolution in bit of this device.")]
        [Category("Features")]
        public uint FtAoResolution
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.FT_AoResolution, ref m_FtAoResolution, ref size);
                return m_FtAoResolution;
            }
        }

        /// <summary>
        /// Sets the AI Channel type for this device.
        /// </summary>
        [Description("Sets the AI Channel type for this device.")]
        [Category("Configuration")]
        public uint CfgAiChanType
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AiChanType, ref m_CfgAiChanType, ref size);
                return m_CfgAiChanType;
            }
            set
            {
                // The field is updated before the write and keeps the requested value even if the
                // driver rejects it. A later getter call overwrites it only when the read
                // succeeds.
                m_CfgAiChanType = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AiChanType, ref m_CfgAiChanType, size);
            }
        }

        /// <summary>
        /// Sets the AI ranges for this device.
        /// </summary>
        [Description("Sets the AI ranges for this device.")]
        [Category("Configuration")]
        public uint CfgAiRanges
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AiRanges, ref m_CfgAiRanges, ref size);
                return m_CfgAiRanges;
            }
            set
            {
                m_CfgAiRanges = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AiRanges, ref m_CfgAiRanges, size);
            }
        }

        /// <summary>
        /// Sets the AO ranges for this device.
        /// </summary>
        [Description("Sets the AO ranges for this device.")]
        [Category("Configuration")]
        public uint CfgAoRanges_C0
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AoRanges_C0, ref m_CfgAoRanges_C0, ref size);
                return m_CfgAoRanges_C0;
            }
            set
            {
                m_CfgAoRanges_C0 = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AoRanges_C0, ref m_CfgAoRanges_C0, size);
            }
        }

        /// <summary>
        /// Sets the AO ranges for this device.
        /// </summary>
        [Description("Sets the AO ranges for this device.")]
        [Category("Configuration")]
        public uint CfgAoRanges_C1
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AoRanges_C1, ref m_CfgAoRanges_C1, ref size);
                return m_CfgAoRanges_C1;
            }
            set
            {
                m_CfgAoRanges_C1 = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AoRanges_C1, ref m_CfgAoRanges_C1, size);
            }
        }

        /// <summary>
        /// Sets the AO ranges for this device.
        /// </summary>
        [Description("Sets the AO ranges for this device.")]
        [Category("Configuration")]
        public uint CfgAoRanges_C2
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AoRanges_C2, ref m_CfgAoRanges_C2, ref size);
                return m_CfgAoRanges_C2;
            }
            set
            {
                m_CfgAoRanges_C2 = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AoRanges_C2, ref m_CfgAoRanges_C2, size);
            }
        }

        /// <summary>
        /// Sets the AO ranges for this device.
        /// </summary>
        [Description("Sets the AO ranges for this device.")]
        [Category("Configuration")]
        public uint CfgAoRanges_C3
        {
            get
            {
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_GetProperty(handle, (uint)PropertyID.CFG_AoRanges_C3, ref m_CfgAoRanges_C3, ref size);
                return m_CfgAoRanges_C3;
            }
            set
            {
                m_CfgAoRanges_C3 = value;
                IntPtr handle = this.Handle;
                uint size = sizeof(uint);
                Motion.mAcm_SetProperty(handle, (uint)PropertyID.CFG_AoRanges_C3, ref m_CfgAoRanges_C3, size);
            }
        }
        #endregion

        /// <summary>
        /// Opens the DAQ device with properties as currently configured.
        /// </summary>
        /// <returns>ErrorCode.SUCCESS if successful. Otherwise an error code indicating the reason for failure will be returned.</returns>
        /// <remarks>
        /// Call mAcm_DevOpen() to create and assign a handle point to this Motion Device and return this  
        /// handle point to mark this Motion Device. This handle will be needed when we call the Motion  
        /// Library function for this Motion Device. You must call the mAcm_DevClose() once you want to  
        /// close this Motion Device. 
        /// </remarks>
        public override uint Open()
        {
            // The device number puts the low byte of the type code in bits 24 to 31 and the board
            // ID from bit 12 upward. For example, a type whose low byte is 0x12 with BoardID 3
            // gives 0x12000000 + 0x3000 = 0x12003000. The high byte of usDeviceType is dropped, so
            // the unmatched-name value 0xFFFF becomes 0xFF here. A BoardID of 4096 or more reaches
            // bit 24 and is added into the type byte.
            this.DeviceNumber = ((this.usDeviceType & 0xFFu) << 24) + (this.BoardID << 12);
            // Handle is passed by reference so the driver writes the new handle straight into the
            // field. Every other method of this class passes that field on, so they depend on Open
            // having succeeded first.
            return Motion.mAcm_DevOpen(this.DeviceNumber, ref this.Handle);

        }
        #region Public Function Methods

        /// <summary>
        /// Reads DI status by channel
        /// </summary>
        /// <param name="DiChannel">Specifies the DI channel number.</param>
        /// <param name="BitData">Specifies the Bit Data value to be read</param>
        /// <returns></returns>
        public uint DiGetBit(ushort DiChannel, ref byte BitData)
        {
            // Each wrapper from here on passes Handle and returns the driver's code unchanged.
            // None of them checks that Open has succeeded.
            return Motion.mAcm_DaqDiGetBit(this.Handle, DiChannel, ref BitData);
        }

        /// <summary>
        /// Reads DI status by port
        /// </summary>
        /// <param name="DiPort">Specifies a gate controller within the Motion device for connection DI port</param>
        /// <param name="ByteData">Specifies the Byte Data value to be read</param>
        /// <returns></returns>
        public uint DiGetByte(ushort DiPort, ref byte ByteData)
        {
            return Motion.mAcm_DaqDiGetByte(this.Handle, DiPort, ref ByteData);
        }

        /// <summary>
        /// Reads DI status by port  
        /// </summary>
        /// <param name="NumPort">Specifies the the number of ports to read back</param>
        /// <param name="StartPort">Specifies start gate controller within the Motion device for connection DI port</param>
        /// <param name="ByteDataArray">Specifie the Byte Dagta values to be read. When a communication error occurs, 
        /// the ByteDataArray[x] value equals the number of DI ports</param>
        /// <returns></returns>
        public uint DiGetBytes(ushort NumPort, ushort StartPort, byte[] ByteDataArray)
        {
            uint uiReturnCode;
            // A NumPort of zero returns SUCCESS without touching the device. Ports are read one at
            // a time, and the first failure returns its code with earlier entries filled and later
            // ones untouched. ByteDataArray must hold at least NumPort bytes, or indexing throws
            // after the earlier ports have been read. StartPort + i is cast to ushort, so it wraps
            // past 65535.
            for (ushort i = 0; i < NumPort; i++)
            {
                uiReturnCode = Motion.mAcm_DaqDiGetByte(this.Handle, (ushort)(StartPort + i), ref ByteDataArray[i]);
                if (uiReturnCode != (uint)ErrorCode.SUCCESS)
                {
                    return uiReturnCode;
                }
            }
            return (uint)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// Writes DO status by channel
        /// </summary>
        /// <param name="DoChannel">Specifies the DO channel number.</param>
        /// <param name="BitData">Specifies the Bit Data value to be written</param>
        /// <returns></returns>
        public uint DoSetBit(ushort DoChannel, byte BitData)
        {
            return Motion.mAcm_DaqDoSetBit(this.Handle, DoChannel, BitData);
        }

        /// <summary>
        /// Writes DO status by port
        /// </summary>
        /// <param name="DoPort">Specifies the DO port number.</param>
        /// <param name="ByteData">Specifies the Bit Data value to be written</param>
        /// <returns></returns>
        public uint DoSetByte(ushort DoPort, byte ByteData)
        {
            return Motion.mAcm_DaqDoSetByte(this.Handle, DoPort, ByteData);
        }

        /// <summary>
        /// Writes DO port status  
        /// </summary>
        /// <param name="NumPort">Specifies the the number of gate controllers</param>
        /// <param name="StartPort">Specifies start gate controller within the Motion device for connection DO port</param>
        /// <param name="ByteDataArray">Specifies the Byte Dagta values to be write. When a communication error occurs, 
        /// the ByteDataArray[x] value equals the number of DO ports</param>
        /// <returns></returns>
        public uint DoSetBytes(ushort NumPort, ushort StartPort, byte[] ByteDataArray)
        {
            uint uiReturnCode;
            // This follows the same rules as DiGetBytes, except that ports written before a
            // failure stay written. Nothing is undone when a later port fails.
            for (ushort i = 0; i < NumPort; i++)
            {
                uiReturnCode = Motion.mAcm_DaqDoSetByte(this.Handle, (ushort)(StartPort + i), ByteDataArray[i]);
                if (uiReturnCode != (uint)ErrorCode.SUCCESS)
                {
                    return uiReturnCode;
                }
            }
            return (uint)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// Reads back DO status by channel.
        /// </summary>
        /// <param name="DoChannel">Specifies the DO channel number.</param>
        /// <param name="BitData">Specifies the Bit Data value to be read.</param>
        /// <returns></returns>
        public uint DoGetBit(ushort DoChannel, ref byte BitData)
        {
            return Motion.mAcm_DaqDoGetBit(this.Handle, DoChannel, ref BitData);
        }

        /// <summary>
        /// Reads back DO status by port.
        /// </summary>
        /// <param name="DoPort">Specifies a gate controller within the Motion device for connection DO port.</param>
        /// <param name="ByteData">Specifies the Byte Data value to be read.</param>
        /// <returns></returns>
        public uint DoGetByte(ushort DoPort, ref byte ByteData)
        {
            return Motion.mAcm_DaqDoGetByte(this.Handle, DoPort, ref ByteData);
        }

        /// <summary>
        /// Reads back DO status by port.
        /// </summary>
        /// <param name="NumPort">Specifies the the number of reading back gate controllers.</param>
        /// <param name="StartPort">Specifies start gate controller within the Motion device for connection DO port.</param>
        /// <param name="ByteDataArray">Specifies the Byte Dagta array values to be read. When a communication error occurs, 
        /// the ByteDataArray[x] value equals the number of DO ports.</param>
        /// <returns></returns>
        public uint DoGetBytes(ushort NumPort, ushort StartPort, byte[] ByteDataArray)
        {
            uint uiReturnCode;
            // This follows the same rules as DiGetBytes. After a failure, only the entries before
            // the failing port hold read-back values.
            for (ushort i = 0; i < NumPort; i++)
            {
                uiReturnCode = Motion.mAcm_DaqDoGetByte(this.Handle, (ushort)(StartPort + i), ref ByteDataArray[i]);
                if (uiReturnCode != (uint)ErrorCode.SUCCESS)
                {
                    return uiReturnCode;
                }
            }
            return (uint)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// Gets the raw value from the specified AI channel.
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <param name="AiData">Specifies a ushort value where the raw data will be stored.</param>
        /// <returns></returns>
        public uint AiGetRawData(ushort AiChannel, ref ushort AiData)
        {
            return Motion.mAcm_DaqAiGetRawData(this.Handle, AiChannel, ref AiData);
        }

        /// <summary>
        /// Reads a AI data with engineering unit.
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <param name="AiData">Specifies a float value where read engineering data will be stored.</param>
        /// <returns></returns>
        public uint AiGetEngData(ushort AiChannel, ref float AiData)
        {
            return Motion.mAcm_DaqAiGetEngData(this.Handle, AiChannel, ref AiData);
        }

        /// <summary>
        /// Gets the voltage value of the specified AI channel
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <param name="AiData">Specifies the value where an AI voltage data will be stored.</param>
        /// <returns></returns>
        public uint AiGetVoltData(ushort AiChannel, ref float AiData)
        {
            return Motion.mAcm_DaqAiGetVoltData(this.Handle, AiChannel, ref AiData);
        }

        /// <summary>
        /// Gets the current value of the specified AI channel
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <param name="AiData">Specifies the value where an AI current data will be stored.</param>
        /// <returns></returns>
        public uint AiGetCurrData(ushort AiChannel, ref float AiData)
        {
            return Motion.mAcm_DaqAiGetCurrData(this.Handle, AiChannel, ref AiData);
        }

        /// <summary>
        /// Gets the individual channel's property 
        /// </summary>
        /// <param name="ChannelID">Specifies the channel ID of hardware channel</param>
        /// <param name="PropertyID">Specifies the property id for getting</param>
        /// <param name="Value">Specifies the value will be gotten</param>
        /// <returns></returns>
        public uint GetChannelProperty(uint ChannelID, uint PropertyID, ref double Value)
        {
            return Motion.mAcm_GetChannelProperty(this.Handle, ChannelID, PropertyID, ref Value);
        }

        /// <summary>
        /// Sets the individual channel properties  
        /// </summary>
        /// <param name="ChannelID">Specifies the channel ID of hardware channel</param>
        /// <param name="PropertyID">Specifies the property id for getting</param>
        /// <param name="Value">Specifies the value will be gotten. Only PCI-1285, PCI-1285E,PCI-1203 and PCI-1274 are supported. </param>
        /// <returns></returns>
        public uint SetChannelProperty(uint ChannelID, uint PropertyID, double Value)
        {
            return Motion.mAcm_SetChannelProperty(this.Handle, ChannelID, PropertyID, Value);
        }

        /// <summary>
        /// This function obtains IOLink status on the specified RTEX master card. 
        /// </summary>
        /// <param name="IOLinkStatus">Returns the status of all IO slave station. Bit2-Bit 31: Reserved. <br/>
        /// Bit1: IOLink communication status. 0-RTEX_IOLINK_COMM_OK, 1-RTEX_IOLINK_COMM_ERROR. <br/>
        /// Bit0: IOLink Interface status. 0-RTEX_DEVICE_DETECTED, 1-RTEX_DEVICE_NOT_DETECTED.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint GetIOLinkStatus(ref UInt32 IOLinkStatus)
        {
            return Motion.mAcm_DaqGetIOLinkStatus(this.Handle, ref IOLinkStatus);
        }

        /// <summary>
        /// Load the specified mapping file on the specified device.
        /// </summary>
        /// <param name="FilePath">Specifies the path of the mapping file for applying</param>
        /// <returns>ErrorCode.SUCCESS or other Error Code</returns>
        public uint LoadMapFile(string FilePath)
        {
            return Motion.mAcm_DevLoadMapFile(this.Handle, FilePath);
        }

        /// <summary>
        /// Upload the map information to host from the targeted device in runtime.
        /// </summary>
        /// <param name="MapType">Specifies the targeted map type which can be assigned to 0 or 1, MAP_TYPE_USER or MAP_TYPE_ORIG. 
        /// MAP_TYPE_USER indicates uploading currrent mapping information in user area ; otherwise MAP_TYPE_ORIG indicates 
        /// uploading original mapping information assigned in the EEPROM.</param>
        /// <param name="MapInfoArray">Specifies the array to contain the mapping  information uploaded from targeted device .</param>
        /// <param name="ArrayLength">Specifies the size of the parameter MapInfoArray.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint UpLoadMapInfo(ushort MapType, DEV_IO_MAP_INFO[] MapInfoArray, ref uint ArrayLength)
        {
            // ArrayLength goes in with the size of MapInfoArray and is passed by reference, so the
            // driver can report a count back through it.
            return Motion.mAcm_DevUpLoadMapInfo(this.Handle, MapType, MapInfoArray, ref ArrayLength);
        }

        /// <summary>
        /// This function obtains the data count of specified data type of specified slave station.
        /// </summary>
        /// <param name="RingNo">Specify the available ring number which can be assigned between 0 and 3. 
        /// The ring number should be RTEX_RING_ALL(15) while getting the data count of total system.</param>
        /// <param name="SlaveID">Specify the slave station ID on the specified ring. 
        /// The slave station ID should be  RTEX_ALL_SLAVE(65535) while getting the data count of total system.</param>
        /// <param name="DataType">Specify the data type which can be assigned as: DI=0,DO=1,AI=2,AO=3,C=4,E=5, otherwise will be error.</param>
        /// <param name="DataCnt">Returns the data count of specified data type for specified slave station or total system.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint GetSlaveDataCnt(ushort RingNo, ushort SlaveID, byte DataType, ref uint DataCnt)
        {
            return Motion.mAcm_DevGetSlaveDataCnt(this.Handle, RingNo, SlaveID, DataType, ref DataCnt);
        }

        /// <summary>
        /// Performs a zero calibration routine for the specified AI channel on the targeted DAQ device.
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AiZeroCalibration(ushort AiChannel)
        {
            return Motion.mAcm_DaqAiZeroCalibration(this.Handle, AiChannel);
        }

        /// <summary>
        /// Performs a span calibration routine for the specified AI channel on the targeted DAQ device.
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AiSpanCalibration(ushort AiChannel)
        {
            return Motion.mAcm_DaqAiSpanCalibration(this.Handle, AiChannel);
        }

        /// <summary>
        /// Writes the raw data to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <param name="AoData">Specifies the raw data to be written.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoSetRawData(ushort AoChannel, ushort AoData)
        {
            return Motion.mAcm_DaqAoSetRawData(this.Handle, AoChannel, AoData);
        }

        /// <summary>
        /// Reads the last raw data written to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <param name="AoData">Specifies a data variable where the raw data will be stored.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoGetRawData(ushort AoChannel, ref ushort AoData)
        {
            return Motion.mAcm_DaqAoGetRawData(this.Handle, AoChannel, ref AoData);
        }

        /// <summary>
        /// Reads a AO data with engineering unit.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number</param>
        /// <param name="AoData">Specifies a float value where read engineering data will be stored.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoGetEngData(ushort AoChannel, ref float AoData)
        {
            return Motion.mAcm_DaqAoGetEngData(this.Handle, AoChannel, ref AoData);
        }

        /// <summary>
        /// Sets the voltage to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number</param>
        /// <param name="AoData">Specifies the voltage data to be written</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoSetVoltData(ushort AoChannel, float AoData)
        {
            return Motion.mAcm_DaqAoSetVoltData(this.Handle, AoChannel, AoData);
        }

        /// <summary>
        /// Reads back the voltage to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number</param>
        /// <param name="AoData">Specifies a float value to store read back AO voltage</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoGetVoltData(ushort AoChannel, ref float AoData)
        {
            return Motion.mAcm_DaqAoGetVoltData(this.Handle, AoChannel, ref AoData);
        }

        /// <summary>
        /// Sets the current to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number</param>
        /// <param name="AoData">Specifies the current data to be written</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoSetCurrData(ushort AoChannel, float AoData)
        {
            return Motion.mAcm_DaqAoSetCurrData(this.Handle, AoChannel, AoData);
        }

        /// <summary>
        /// Reads back the current to the specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number</param>
        /// <param name="AoData">Specifies a float value to store read back AO current</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoGetCurrData(ushort AoChannel, ref float AoData)
        {
            return Motion.mAcm_DaqAoGetCurrData(this.Handle, AoChannel, ref AoData);
        }

        /// <summary>
        /// Reads the channel status of the specified AI channel.
        /// </summary>
        /// <param name="AiChannel">Specifies the AI channel number.</param>
        /// <param name="ChannelStatus">
        /// Specifies the current status of the specified A/D channel: <br/>
        ///     Bit 2-6: Reserved. <br/>
        ///     Bit 1: Over range status. 0-Normal, 1-Over range. <br/>
        ///     Bit 0: Fifo store status. 0-FIFO data available, 1-FIFO data not ready.
        /// </param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AiGetChannelStatus(ushort AiChannel, ref uint ChannelStatus)
        {
            return Motion.mAcm_DaqAiGetChannelStatus(this.Handle, AiChannel, ref ChannelStatus);
        }

        /// <summary>
        /// Loads the DAQ Netowrk configuration file.
        /// </summary>
        /// <param name="FileName">Specifies the name of the ENI file name</param>
        /// <returns>ErrorCode.SUCCESS or other Error Code</returns>
        public uint LoadENI(string FileName)
        {
            return Motion.mAcm_LoadENI(this.Handle, FileName);
        }

        /// <summary>
        /// Sets the type of calibration to be performed.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <param name="TrimType">Specifies calibration type</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoSetCaliType(ushort AoChannel, ushort TrimType)
        {
            // AoSetCaliType, AoSetCaliValue and AoCaliDone are separate driver calls. This class
            // keeps no state between them, so the order of the trim steps is left to the caller.
            return Motion.mAcm_DaqAoSetCaliType(this.Handle, AoChannel, TrimType);
        }

        /// <summary>
        /// Sets the relative AO voltage to trim. 
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <param name="AoData">Specifies the AO voltage data to trim and its value must between calibration minimum and maximum. </param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoSetCaliValue(ushort AoChannel, ushort AoData)
        {
            return Motion.mAcm_DaqAoSetCaliValue(this.Handle, AoChannel, AoData);
        }

        /// <summary>
        /// Completes and saves the trim made for specified AO channel.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoCaliDone(ushort AoChannel)
        {
            return Motion.mAcm_DaqAoCaliDone(this.Handle, AoChannel);
        }

        /// <summary>
        /// Restores default trims. All AO channels should not be trimmed at this time.
        /// Restore default trims may be performed on all AO channels or individual AO channels.
        /// </summary>
        /// <param name="AoChannel">Specifies the AO channel number.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint AoCaliDefault(ushort AoChannel)
        {
            return Motion.mAcm_DaqAoCaliDefault(this.Handle, AoChannel);
        }

        /// <summary>
        /// Gets the values of the specified individual channels' property 
        /// </summary>
        /// <param name="PropertyID">Specifies the property id for getting.</param>
        /// <param name="StartChannelID">Specifies the start channel ID of hardware channel to be got.</param>
        /// <param name="ChannelCount">Specifies the count of channels to be got.</param>
        /// <param name="ValueArray">Specifies the array contained the values of specified individual channels' property data to be got.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint GetMultiChannelProperty(uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray)
        {
            return Motion.mAcm_GetMultiChannelProperty(this.Handle, PropertyID, StartChannelID, ChannelCount, ValueArray);
        }

        /// <summary>
        /// Sets the values of the specified indiviudal channels' property. 
        /// Only PCI-1285, PCI-1285E, PCI-1203 and PCI-1274 support this function.
        /// </summary>
        /// <param name="PropertyID">Specifies the property id for setting.</param>
        /// <param name="StartChannelID">Specifies the start channel ID of hardware channel to be set.</param>
        /// <param name="ChannelCount">Specifies the count of channel to be set.</param>
        /// <param name="ValueArray">Specifies the array contained the values of specified individual channels' property data to be set.</param>
        /// <returns>ErrorCode.SUCCESS or other ErrorCode</returns>
        public uint SetMultiChannelProperty(uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray)
        {
            return Motion.mAcm_SetMultiChannelProperty(this.Handle, PropertyID, StartChannelID, ChannelCount, ValueArray);
        }
        #endregion

        #region Private Member Functions

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container created in InitializeComponent is disposed here, and only on an
            // explicit dispose. base.Dispose runs in both cases, and runs last.
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the visual component using CodeGenerator.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Provides the list of installed devices for the DeviceType property.
        /// </summary>
        public class DeviceTypes : StringConverter
        {
            /// <summary>
            /// Returning true makes the property grid show a drop-down for DeviceType.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> deviceNames = new List<string>();
                DEV_LIST[] devLists = new DEV_LIST[100];
                uint itemCount = 0;
                // A "64" result returns the list empty without calling mAcm_GetAvailableDevs. The
                // drop-down then offers nothing, and a name has to be typed in.
                if (DAQDevice.Distinguish64or32System() == "64")
                {
                    return new StandardValuesCollection(deviceNames);
                }

                // The array length and the capacity of 100 passed here belong together, so change
                // both if the buffer changes. A nonzero result leaves the list empty.
                int retVal = Motion.mAcm_GetAvailableDevs(devLists, 100, ref itemCount);
                string devName = "";
                if (retVal == 0)
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        devName = devLists[i].DeviceName;
                        //Remove "-"
                        int hyphenIndex = devName.IndexOf("-");
                        if (hyphenIndex != -1)
                        {
                            devName = devName.Remove(hyphenIndex, 1);
                            devName = devName.Trim();
                        }
                        devName = devName.Replace(" ", "");
                        deviceNames.Add(devName);
                        devName = "";
                    }
                }
                return new StandardValuesCollection(deviceNames);
            }

            /// <summary>
            /// The list is not exclusive, so a name that is not in it can still be typed into
            /// DeviceType.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }
        }
    }
}
