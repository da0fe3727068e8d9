/*
 * Wraps one motion card as a designer component. A device type name is turned into a numeric type
 * code, and that code together with the board number forms the device number used to open the
 * card. Before a handle exists, feature properties answer from built-in tables keyed by the type
 * code, and configuration properties only keep values in fields; once open, both read and write
 * the driver through mAcm_GetProperty and mAcm_SetProperty. Open sizes the axis slot array,
 * enables motion events and starts a BackgroundWorker that polls the driver and reports each axis,
 * group or SCARA event as a progress item. ProgressChanged then calls the matching handler on the
 * object that was put into OpenedAxes, OpenedGp or OpenedScara through the Register methods, which
 * therefore must run after Open for events to reach that object. Most remaining methods forward
 * the handle and their arguments to one driver call and return its status code unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Text;
using System.Threading;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Motion device component. Opens a motion card, exposes its features and configuration,
    /// and dispatches motion events to the opened axes, groups and SCARA.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(MotionDevice), "Resources.MotionDevice.bmp")]
    public class MotionDevice : Device
    {
        /// <summary>
        /// Cache fields for the read-only feature properties below. Each is overwritten by a driver
        /// read whenever its property is read while a handle exists, and is not returned while the
        /// device is closed, when the tables answer instead.
        /// </summary>
        private uint m_IpoTypeMap;
        private uint m_MDAQTypeMap;
        private uint m_MDAQTrigMap;
        private uint m_MDAQMaxChan;
        private uint m_MDAQMaxBufCount;
        private uint m_LTCBufMaxCount;
        /// <summary>
        /// Besides caching AxesCount, this field is the loop bound the event worker uses, so it
        /// holds whatever the AxesCount reads in Open last got from the driver.
        /// </summary>
        private uint m_AxesCount;
        /// <summary>
        /// Holds the last value given to the set-only DeviceBelongsTo property; it reaches the
        /// driver only if a handle exists at the moment of assignment.
        /// </summary>
        private uint m_DevBelongsTo;
        /// <summary>
        /// Stays 0 until MasterDeviceNum is read while open; while closed, the getter returns
        /// whatever was read last.
        /// </summary>
        private uint m_MasterDevNum;
        /// <summary>
        /// This field and the configuration fields after it keep the value last set or read. While
        /// closed, the getters return them, so a value assigned before Open is visible again
        /// through its getter but is held only in the field.
        /// </summary>
        private uint m_EmgLogic;
        private uint m_EmgMap;
        private uint m_EmgFilterTime;
        private uint m_MultiCmpAxisEnable;
        private uint m_MultiCmpOutChannel;
        private uint m_MultiTrigPulseMode;
        private uint m_MultiTrigAutoEmptyEn;
        /// <summary>
        /// Created and started by Open, then canceled and cleared by Close; the DoWork loop reports
        /// progress through this field.
        /// </summary>
        protected BackgroundWorker BackgroundWorker1;
        /// <summary>
        /// One slot per physical axis index, allocated by Open and filled by RegisterAxis; the
        /// worker skips empty slots, so axes that were never registered get no events.
        /// </summary>
        protected Axis[] OpenedAxes;
        /// <summary>
        /// Groups that receive group events, matched by GroupID; RegisterGroup keeps at most one
        /// entry per ID.
        /// </summary>
        protected List<Group> OpenedGp;
        /// <summary>
        /// Target for group events on the SCARA device types; Open creates a fresh one for those
        /// types and RegisterScara can replace it.
        /// </summary>
        protected SCARA OpenedScara;
        private IContainer components;
        /// <summary>
        /// The device name exactly as last assigned. While a handle exists, the DeviceType getter
        /// strips it in place, so later reads see the stripped form.
        /// </summary>
        private string defaultTypeName = "PCI-1240";
        /// <summary>
        /// 32 is the code the DeviceType setter gives "PCI1240". 65535 marks a name the setter did
        /// not recognise and makes Open keep the existing DeviceNumber.
        /// </summary>
        private ushort usDeviceType = 32;
        /// <summary>
        /// 16 entries of 4 bytes each match the 64-byte buffer length that SlaveDevices passes to
        /// the driver.
        /// </summary>
        private uint[] m_slaveDevs = new uint[16];
        /// <summary>
        /// Initial value 1 matches the DefaultValue attribute on MultiCmpPulseLogic, so the
        /// designer treats it as unchanged.
        /// </summary>
        private uint m_MultiCmpPulseLogic = 1u;
        /// <summary>
        /// Initial value 100 matches the DefaultValue attribute on MultiCmpPulseWidth.
        /// </summary>
        private uint m_MultiCmpPulseWidth = 100u;

        /// <summary>
        /// Creates the components container, then sets the type code to 32, the same value as the
        /// field initializer.
        /// </summary>
        public MotionDevice()
        {
            InitializeComponent();
            usDeviceType = 32;
        }

        /// <summary>
        /// Adding this component to the container first lets the container dispose it along with
        /// its other members.
        /// </summary>
        public MotionDevice(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            usDeviceType = 32;
        }

        /// <summary>
        /// Passes the type ID only to the base class. usDeviceType keeps its initializer value of
        /// 32, and no components container is created, so Dispose skips disposing one.
        /// </summary>
        public MotionDevice(ushort usDeviceTypeID)
            : base(usDeviceTypeID)
        {
        }

        /// <summary>
        /// Returns the processor address width ("32" or "64"), or an empty string on failure.
        /// </summary>
        public static string Distinguish64or32System()
        {
            // Queries WMI on the local machine for Win32_Processor.AddressWidth. Each processor
            // instance overwrites the result, so the last one returned wins. No instances give an
            // empty string, and any exception, such as a WMI access failure, is swallowed and also
            // gives an empty string. DeviceTypes compares the result with "64".
            try
            {
                string addressWidth = string.Empty;
                ConnectionOptions options = new ConnectionOptions();
                ManagementScope scope = new ManagementScope("\\\\localhost", options);
                ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                foreach (ManagementObject processor in searcher.Get())
                {
                    addressWidth = processor["AddressWidth"].ToString();
                }
                return addressWidth;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The getter and setter work on different forms of the name. The setter stores the raw
        /// text and derives usDeviceType and possibly a board number from it. The getter returns
        /// the stripped stored name while open, and the DevTypeID enum name of usDeviceType while
        /// closed.
        /// </summary>
        [Description("Configures the device type for this motion device.")]
        [TypeConverter(typeof(MotionDevice.DeviceTypes))]
        [DefaultValue("PCI1240")]
        [Category("System")]
        public string DeviceType
        {
            get
            {
                // Only while a handle exists is the stored name used, and the stripping below
                // overwrites defaultTypeName itself.
                if (Handle != IntPtr.Zero)
                {
                    // Removes only the first dash, for example "PCI-1245E" becomes "PCI1245E",
                    // which is the spelling Open compares against.
                    int dashIndex = defaultTypeName.IndexOf("-");
                    if (dashIndex != -1)
                    {
                        defaultTypeName = defaultTypeName.Remove(dashIndex, 1);
                    }
                    int openIndex = defaultTypeName.IndexOf("(");
                    int closeIndex = defaultTypeName.IndexOf(")");
                    // Removes the first parenthesised part together with its parentheses, the same
                    // part the setter parses a board number from.
                    if (openIndex != -1 && closeIndex != -1)
                    {
                        defaultTypeName = defaultTypeName.Remove(openIndex, closeIndex - openIndex + 1);
                    }
                    return defaultTypeName;
                }
                // Enum.ToString gives the member name of a defined code, or the plain number as
                // text for an undefined one, such as 65535.
                return ((Advantech.Motion.DevTypeID)usDeviceType).ToString();
            }
            set
            {
                // The raw value is stored before any parsing. A null value returns at once and
                // leaves usDeviceType and the board number as they were.
                defaultTypeName = value;
                if (defaultTypeName == null)
                {
                    return;
                }
                string typeName = defaultTypeName;
                // Only the first dash is removed. "PCIE-1274-12AE" therefore becomes
                // "PCIE1274-12AE", which matches one of the case labels, and the table also lists
                // the underscore spelling.
                int dashIndex = typeName.IndexOf("-");
                if (dashIndex != -1)
                {
                    typeName = typeName.Remove(dashIndex, 1);
                }
                int openIndex = typeName.IndexOf("(");
                int closeIndex = typeName.IndexOf(")");
                // The board number is read from the parenthesised part. Its length, parentheses
                // included, of 4, 5 or 6 gives 1, 2 or 3 digits, read starting two characters
                // after "(", so the first character inside is skipped. For example, "PCI-1245(#3)"
                // becomes "PCI1245(#3)", with "(" at 7 and ")" at 10, a length of 4 and the digit
                // "3", so m_BoardID is 3 and the name left is "PCI1245".
                if (openIndex != -1 && closeIndex != -1)
                {
                    int boardPartLength = typeName.Substring(openIndex, closeIndex - openIndex + 1).Length;
                    // Other lengths leave m_BoardID unchanged but still strip the part. A
                    // non-digit throws FormatException from Convert.ToInt32 after defaultTypeName
                    // has already been replaced.
                    if (boardPartLength == 4)
                    {
                        m_BoardID = (uint)Convert.ToInt32(typeName.Substring(openIndex + 2, 1));
                    }
                    else if (boardPartLength == 5)
                    {
                        m_BoardID = (uint)Convert.ToInt32(typeName.Substring(openIndex + 2, 2));
                    }
                    else if (boardPartLength == 6)
                    {
                        m_BoardID = (uint)Convert.ToInt32(typeName.Substring(openIndex + 2, 3));
                    }
                    typeName = typeName.Remove(openIndex, closeIndex - openIndex + 1);
                }
                // The match is exact and case-sensitive. Each "VMCard_" name and its "V_"
                // counterpart map to the same code. Any name not listed gives 65535.
                switch (typeName)
                {
                    case "PCI1202":
                        usDeviceType = 34;
                        break;
                    case "PCI1220":
                        usDeviceType = 37;
                        break;
                    case "PCI1240":
                        usDeviceType = 32;
                        break;
                    case "PCI1244":
                        usDeviceType = 38;
                        break;
                    case "PCI1245":
                        usDeviceType = 39;
                        break;
                    case "PCI1245T":
                        usDeviceType = 60;
                        break;
                    case "PCI1265":
                        usDeviceType = 40;
                        break;
                    case "PCI1245E":
                        usDeviceType = 41;
                        break;
                    case "PCI1245V":
                        usDeviceType = 44;
                        break;
                    case "PCIE1245":
                        usDeviceType = 176;
                        break;
                    case "PCIE1245E":
                        usDeviceType = 177;
                        break;
                    case "PCIE1245V":
                        usDeviceType = 178;
                        break;
                    case "PCM3202":
                        usDeviceType = 36;
                        break;
                    case "PCM3240":
                        usDeviceType = 33;
                        break;
                    case "AMAX2240":
                        usDeviceType = 65;
                        break;
                    case "AMAX2710":
                        usDeviceType = 66;
                        break;
                    case "AMAX2730":
                        usDeviceType = 68;
                        break;
                    case "AMAX2752":
                        usDeviceType = 70;
                        break;
                    case "AMAX2754":
                        usDeviceType = 67;
                        break;
                    case "AMAX2756":
                        usDeviceType = 69;
                        break;
                    case "PCI1285E":
                        usDeviceType = 43;
                        break;
                    case "PCI1285HT":
                        usDeviceType = 128;
                        break;
                    case "PCI1285":
                        usDeviceType = 42;
                        break;
                    case "PCI1285T":
                        usDeviceType = 61;
                        break;
                    case "PCI1245L":
                        usDeviceType = 45;
                        break;
                    case "PCI1245LIO":
                        usDeviceType = 51;
                        break;
                    case "PCI1245S":
                        usDeviceType = 46;
                        break;
                    case "PCI1285V":
                        usDeviceType = 47;
                        break;
                    case "VMCard_PCI1245":
                    case "V_PCI1245":
                        usDeviceType = 167;
                        break;
                    case "VMCard_PCI1245E":
                    case "V_PCI1245E":
                        usDeviceType = 169;
                        break;
                    case "VMCard_PCI1245V":
                    case "V_PCI1245V":
                        usDeviceType = 172;
                        break;
                    case "VMCard_PCI1245S":
                    case "V_PCI1245S":
                        usDeviceType = 174;
                        break;
                    case "VMCard_PCI1245L":
                    case "V_PCI1245L":
                        usDeviceType = 173;
                        break;
                    case "VMCard_PCI1265":
                    case "V_PCI1265":
                        usDeviceType = 168;
                        break;
                    case "VMCard_PCI1285":
                    case "V_PCI1285":
                        usDeviceType = 170;
                        break;
                    case "VMCard_PCI1285E":
                    case "V_PCI1285E":
                        usDeviceType = 171;
                        break;
                    case "VMCard_PCI1285V":
                    case "V_PCI1285V":
                        usDeviceType = 175;
                        break;
                    case "MIC3245":
                        usDeviceType = 49;
                        break;
                    case "MIC3285":
                        usDeviceType = 48;
                        break;
                    case "PCI1245HP":
                        usDeviceType = 50;
                        break;
                    case "MVP3245":
                        usDeviceType = 209;
                        break;
                    case "MVP3245P":
                        usDeviceType = 210;
                        break;
                    case "PCI1274_12AE":
                    case "PCI1274-12AE":
                        usDeviceType = 129;
                        break;
                    case "PCIE1274_12AE":
                    case "PCIE1274-12AE":
                        usDeviceType = 131;
                        break;
                    case "PCI1274_16AE":
                    case "PCI1274-16AE":
                        usDeviceType = 130;
                        break;
                    case "PCI1203":
                        usDeviceType = 98;
                        break;
                    case "PCI1203L":
                        usDeviceType = 103;
                        break;
                    case "PCI1203T":
                        usDeviceType = 110;
                        break;
                    case "PCIE1203":
                        usDeviceType = 99;
                        break;
                    case "PCIE1203E":
                        usDeviceType = 100;
                        break;
                    case "PCIE1203V":
                        usDeviceType = 101;
                        break;
                    case "PCIE1203L":
                        usDeviceType = 102;
                        break;
                    case "PCIE1203LMC":
                        usDeviceType = 112;
                        break;
                    case "PCIE1203T":
                        usDeviceType = 111;
                        break;
                    case "PCM26R1EC":
                        usDeviceType = 106;
                        break;
                    case "PCM26R1EC_E":
                        usDeviceType = 107;
                        break;
                    case "PCM26R1EC_V":
                        usDeviceType = 108;
                        break;
                    case "PCM26R1EC_L":
                        usDeviceType = 109;
                        break;
                    default:
                        usDeviceType = 65535;
                        break;
                }
            }
        }

        /// <summary>
        /// Interpolation feature map. While open, the driver writes a 4-byte value into
        /// m_IpoTypeMap, which is then returned. While closed, a constant is picked by type code,
        /// for example 32 gives 259 and 37 gives 257, and unknown codes, including 65535, give 0.
        /// </summary>
        [Description("The interpolation features supported by this motion device.")]
        [Category("Features")]
        public uint IPOTypeMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // 4 is the byte size of the uint being read. It is passed by reference so that
                    // the driver can report the length it used.
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevIpoTypeMap, ref m_IpoTypeMap, ref bufferLength);
                    return m_IpoTypeMap;
                }
                // The table answers from usDeviceType alone, so it reflects the last DeviceType
                // assignment even if no card is present.
                switch (usDeviceType)
                {
                    case 32:
                        return 259u;
                    case 37:
                        return 257u;
                    case 38:
                        return 3u;
                    case 39:
                    case 50:
                    case 60:
                    case 167:
                    case 176:
                    case 209:
                    case 210:
                        return 17767687u;
                    case 40:
                    case 168:
                        return 17767711u;
                    case 41:
                    case 45:
                    case 51:
                    case 102:
                    case 103:
                    case 109:
                    case 112:
                    case 129:
                    case 130:
                    case 131:
                    case 169:
                    case 173:
                    case 177:
                        return 16842753u;
                    case 44:
                    case 172:
                    case 178:
                        return 16843009u;
                    case 43:
                    case 47:
                    case 100:
                    case 101:
                    case 107:
                    case 108:
                    case 128:
                    case 171:
                    case 175:
                        return 16842753u;
                    case 42:
                    case 48:
                    case 49:
                    case 61:
                    case 98:
                    case 99:
                    case 106:
                    case 110:
                    case 111:
                    case 170:
                        return 4178386303u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Same open/closed pattern as IPOTypeMap. The 29 codes in the first case list give 7.
        /// Every other code gives 0, both through the explicit zero list and through the default.
        /// </summary>
        [Description("The motion DAQ Type features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQTypeMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevMDAQTypeMap, ref m_MDAQTypeMap, ref bufferLength);
                    return m_MDAQTypeMap;
                }
                switch (usDeviceType)
                {
                    case 39:
                    case 40:
                    case 41:
                    case 44:
                    case 49:
                    case 50:
                    case 60:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 167:
                    case 168:
                    case 169:
                    case 172:
                    case 176:
                    case 177:
                    case 178:
                    case 209:
                    case 210:
                        return 7u;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 51:
                    case 61:
                    case 128:
                    case 129:
                    case 130:
                    case 131:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 0u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Same pattern and the same 29 codes as MDAQTypeMap, here giving 11; all other codes give
        /// 0.
        /// </summary>
        [Description("The motion DAQ Trigger features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQTrigMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevMDAQTrigMap, ref m_MDAQTrigMap, ref bufferLength);
                    return m_MDAQTrigMap;
                }
                switch (usDeviceType)
                {
                    case 39:
                    case 40:
                    case 41:
                    case 44:
                    case 49:
                    case 50:
                    case 60:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 167:
                    case 168:
                    case 169:
                    case 172:
                    case 176:
                    case 177:
                    case 178:
                    case 209:
                    case 210:
                        return 11u;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 51:
                    case 61:
                    case 128:
                    case 129:
                    case 130:
                    case 131:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 0u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Same pattern and the same 29 codes, giving 4 while closed; all other codes give 0.
        /// </summary>
        [Description("The motion DAQ max channel features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQMaxChan
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevMDAQMaxChan, ref m_MDAQMaxChan, ref bufferLength);
                    return m_MDAQMaxChan;
                }
                switch (usDeviceType)
                {
                    case 39:
                    case 40:
                    case 41:
                    case 44:
                    case 49:
                    case 50:
                    case 60:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 167:
                    case 168:
                    case 169:
                    case 172:
                    case 176:
                    case 177:
                    case 178:
                    case 209:
                    case 210:
                        return 4u;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 51:
                    case 61:
                    case 128:
                    case 129:
                    case 130:
                    case 131:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 0u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Same pattern and the same 29 codes, giving 2000 while closed; all other codes give 0.
        /// </summary>
        [Description("The motion DAQ max buffer count features supported by this motion device.")]
        [Category("Features")]
        public uint MDAQMaxBufCount
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevMDAQMaxBufCount, ref m_MDAQMaxBufCount, ref bufferLength);
                    return m_MDAQMaxBufCount;
                }
                switch (usDeviceType)
                {
                    case 39:
                    case 40:
                    case 41:
                    case 44:
                    case 49:
                    case 50:
                    case 60:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 167:
                    case 168:
                    case 169:
                    case 172:
                    case 176:
                    case 177:
                    case 178:
                    case 209:
                    case 210:
                        return 2000u;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 51:
                    case 61:
                    case 128:
                    case 129:
                    case 130:
                    case 131:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 0u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Same pattern with its own list of 15 codes that give 128 while closed; every other code
        /// gives 0.
        /// </summary>
        [Description("The maximal count of latch buffer supported by this motion device.")]
        [Category("Features")]
        public uint LTCBufMaxCount
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevLTCBufMaxCount, ref m_LTCBufMaxCount, ref bufferLength);
                    return m_LTCBufMaxCount;
                }
                switch (usDeviceType)
                {
                    case 39:
                    case 40:
                    case 42:
                    case 48:
                    case 49:
                    case 50:
                    case 60:
                    case 61:
                    case 128:
                    case 167:
                    case 168:
                    case 170:
                    case 176:
                    case 209:
                    case 210:
                        return 128u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Open uses this property to size OpenedAxes and the event mask array. While closed, the
        /// table gives 2 to 64 axes, for example 40 gives 6, 99 gives 64, and 65535 gives 0. While
        /// open, each read also refreshes m_AxesCount, the event worker's loop bound.
        /// </summary>
        [Description("The axis number supported by this motion device.")]
        [Category("Features")]
        public uint AxesCount
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevAxesCount, ref m_AxesCount, ref bufferLength);
                    return m_AxesCount;
                }
                switch (usDeviceType)
                {
                    case 32:
                        return 4u;
                    case 37:
                        return 2u;
                    case 38:
                        return 4u;
                    case 39:
                    case 50:
                    case 60:
                    case 167:
                    case 209:
                    case 210:
                        return 4u;
                    case 40:
                    case 168:
                        return 6u;
                    case 41:
                    case 44:
                    case 45:
                    case 51:
                    case 129:
                    case 130:
                    case 131:
                    case 169:
                    case 172:
                    case 173:
                    case 176:
                    case 177:
                    case 178:
                        return 4u;
                    case 42:
                    case 43:
                    case 47:
                    case 48:
                    case 49:
                    case 61:
                    case 128:
                    case 170:
                    case 171:
                    case 175:
                        return 8u;
                    case 98:
                    case 103:
                    case 110:
                        return 32u;
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 111:
                    case 112:
                        return 64u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Set-only. The value is always cached, but it is written to the driver only if a handle
        /// already exists; there is no way to read it back.
        /// </summary>
        public uint DeviceBelongsTo
        {
            set
            {
                m_DevBelongsTo = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevBelongsTo, ref m_DevBelongsTo, bufferLength);
                }
            }
        }

        /// <summary>
        /// Read-only. While open it refreshes m_MasterDevNum from the driver; while closed it
        /// returns the last value read, or 0 if none.
        /// </summary>
        [Description("If this device is a PCI-1220 slave device,this property returns which master device it belongs to.")]
        [Category("Configures")]
        public uint MasterDeviceNum
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMasterDev, ref m_MasterDevNum, ref bufferLength);
                }
                return m_MasterDevNum;
            }
        }

        /// <summary>
        /// Returns the same m_slaveDevs array instance on every call, so callers share it, and a
        /// later read while open overwrites what an earlier caller holds.
        /// </summary>
        [Description("If this device is a PCI-1220 master device,this property returns all slave devices belong to it.")]
        [Category("Configuration")]
        public uint[] SlaveDevices
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 64u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevSlaveDevs, m_slaveDevs, ref bufferLength);
                }
                return m_slaveDevs;
            }
        }

        /// <summary>
        /// Returns 0 whenever bit 2048 of the base class's FunctionMap is clear, whether open or
        /// not. The setter has no such check and always caches the value, sending it to the driver
        /// only while open.
        /// </summary>
        [Description("Configures the active logic for emergency stop signal of this motion device.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint EmgLogic
        {
            get
            {
                if ((FunctionMap & 2048u) == 0u)
                {
                    return 0u;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevEmgLogic, ref m_EmgLogic, ref bufferLength);
                }
                return m_EmgLogic;
            }
            set
            {
                m_EmgLogic = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevEmgLogic, ref m_EmgLogic, bufferLength);
                }
            }
        }

        /// <summary>
        /// No setter. While closed, the listed codes give 3; 32, 37 and any other code give 0.
        /// </summary>
        [Category("Features")]
        public uint EmgMap
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.FT_DevEmgMap, ref m_EmgMap, ref bufferLength);
                    return m_EmgMap;
                }
                switch (usDeviceType)
                {
                    case 32:
                        return 0u;
                    case 37:
                        return 0u;
                    case 39:
                    case 41:
                    case 44:
                    case 50:
                    case 60:
                    case 167:
                    case 169:
                    case 172:
                    case 176:
                    case 177:
                    case 178:
                    case 209:
                    case 210:
                        return 3u;
                    case 40:
                    case 168:
                        return 3u;
                    case 42:
                    case 43:
                    case 45:
                    case 47:
                    case 48:
                    case 49:
                    case 51:
                    case 61:
                    case 128:
                    case 129:
                    case 130:
                    case 131:
                    case 170:
                    case 171:
                    case 173:
                    case 175:
                        return 3u;
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                        return 3u;
                    default:
                        return 0u;
                }
            }
        }

        /// <summary>
        /// Reads through EmgMap first: if bit 2 of that map is clear, the getter returns 0. For
        /// example, while closed, type 32 has EmgMap 0, so 0 is returned; type 39 has EmgMap 3, so
        /// the cached or driver value is returned. The setter always caches and writes the value
        /// while open.
        /// </summary>
        [Description("Configures the filter time for emergency stop signal of this motion device.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint EmgFilterTime
        {
            get
            {
                if ((EmgMap & 2u) == 0u)
                {
                    return 0u;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevEmgFilterTime, ref m_EmgFilterTime, ref bufferLength);
                }
                return m_EmgFilterTime;
            }
            set
            {
                m_EmgFilterTime = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevEmgFilterTime, ref m_EmgFilterTime, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same read-through pattern as the other configuration properties: the getter replaces the
        /// cached field with the driver's value when open, and the setter caches first, then writes
        /// only if a handle exists.
        /// </summary>
        [Description("Enable/Disable the axis of the multi-axis compare function of this motion device.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiCmpAxisEnable
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpAxisEnable, ref m_MultiCmpAxisEnable, ref bufferLength);
                }
                return m_MultiCmpAxisEnable;
            }
            set
            {
                m_MultiCmpAxisEnable = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpAxisEnable, ref m_MultiCmpAxisEnable, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same read-through pattern, with the output channel selection held in
        /// m_MultiCmpOutChannel.
        /// </summary>
        [Description("Specify which axes's OUT5 output pulse when multi-compare match.")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiCmpOutChannel
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpOutChannel, ref m_MultiCmpOutChannel, ref bufferLength);
                }
                return m_MultiCmpOutChannel;
            }
            set
            {
                m_MultiCmpOutChannel = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpOutChannel, ref m_MultiCmpOutChannel, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same pattern. The initial cached value is 1, so before any driver read the getter
        /// reports 1.
        /// </summary>
        [Description("Configures the pulse logic of multi-compare(0:Active Low,1:Active High).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "1")]
        public uint MultiCmpPulseLogic
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpPulseLogic, ref m_MultiCmpPulseLogic, ref bufferLength);
                }
                return m_MultiCmpPulseLogic;
            }
            set
            {
                m_MultiCmpPulseLogic = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpPulseLogic, ref m_MultiCmpPulseLogic, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same pattern. The initial cached value is 100, so before any driver read the getter
        /// reports 100.
        /// </summary>
        [Description("Configures the pulse width of multi-compare(Unit:us).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "100")]
        public uint MultiCmpPulseWidth
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpPulseWidth, ref m_MultiCmpPulseWidth, ref bufferLength);
                }
                return m_MultiCmpPulseWidth;
            }
            set
            {
                m_MultiCmpPulseWidth = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiCmpPulseWidth, ref m_MultiCmpPulseWidth, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same pattern, with 0 before any read or assignment.
        /// </summary>
        [Description("Configures the trigger pulse mode of multi-compare(0:Pulse mode,1:Toggle Mode).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiTrigPulseMode
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiTrigPulseMode, ref m_MultiTrigPulseMode, ref bufferLength);
                }
                return m_MultiTrigPulseMode;
            }
            set
            {
                m_MultiTrigPulseMode = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiTrigPulseMode, ref m_MultiTrigPulseMode, bufferLength);
                }
            }
        }

        /// <summary>
        /// Same pattern, with 0 before any read or assignment.
        /// </summary>
        [Description("Enable/Disable clear compare data after multi-axis comparison(0:Disable,1:Enable).")]
        [Category("Configuration")]
        [DefaultValue(typeof(uint), "0")]
        public uint MultiTrigAutoEmptyEn
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiTrigAutoEmptyEn, ref m_MultiTrigAutoEmptyEn, ref bufferLength);
                }
                return m_MultiTrigAutoEmptyEn;
            }
            set
            {
                m_MultiTrigAutoEmptyEn = value;
                if (Handle != IntPtr.Zero)
                {
                    uint bufferLength = 4u;
                    Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevMultiTrigAutoEmptyEn, ref m_MultiTrigAutoEmptyEn, bufferLength);
                }
            }
        }

        /// <summary>
        /// Depends only on the type code and never asks the driver: codes 99 and 111 give 15, every
        /// other code gives 0.
        /// </summary>
        [Description("The pulse in features supported by this motion device.")]
        [Category("Features")]
        public uint PulseInMap
        {
            get
            {
                ushort deviceType = usDeviceType;
                if (deviceType == 99 || deviceType == 111)
                {
                    return 15u;
                }
                return 0u;
            }
        }

        /// <summary>
        /// Uses the same rule as PulseInMap: 15 for codes 99 and 111, otherwise 0.
        /// </summary>
        [Description("The pulse in modes supported by this motion device.")]
        [Category("Features")]
        public uint PulseInModeMap
        {
            get
            {
                ushort deviceType = usDeviceType;
                if (deviceType == 99 || deviceType == 111)
                {
                    return 15u;
                }
                return 0u;
            }
        }

        /// <summary>
        /// Requests cancellation of the event worker, which sees the request at the top of its next
        /// loop pass, then drops the reference before the base class closes the device.
        /// </summary>
        public override uint Close()
        {
            if (BackgroundWorker1 != null)
            {
                BackgroundWorker1.CancelAsync();
                BackgroundWorker1 = null;
            }
            return base.Close();
        }

        /// <summary>
        /// Builds the device number, opens the card, sizes the event targets, enables events and
        /// starts the polling worker. Any status other than the two accepted ones is returned
        /// without allocating anything.
        /// </summary>
        public override uint Open()
        {
            // The type code fills the top byte and the board number is shifted by 12. For example,
            // type 39 with board 3 gives 39 << 24 = 654311424 plus 3 << 12 = 12288, which is
            // 654323712. With 65535, whatever DeviceNumber already holds is used.
            if (usDeviceType != 65535)
            {
                DeviceNumber = ((usDeviceType & 255u) << 24) + (BoardID << 12);
            }
            // When a handle is already held, Open returns 0 without opening again or restarting
            // the worker.
            if (Handle != IntPtr.Zero && DeviceNumber == DeviceNumber)
            {
                return 0u;
            }
            uint result = Advantech.Motion.Motion.mAcm_DevOpen(DeviceNumber, ref Handle);
            // Both status codes are treated as a successful open and go through the same setup.
            if (result == 0u || result == 2197815339u)
            {
                // This first read, now that a handle exists, comes from the driver and also sets
                // m_AxesCount.
                uint axesCount = AxesCount;
                uint[] axisEventMasks;
                // Because a handle exists here, DeviceType returns the stripped stored name, so a
                // name such as "PCI-1220" compares equal to "PCI1220" and gets 32 axis slots.
                if (DeviceType == "PCI1220")
                {
                    OpenedAxes = new Axis[32];
                    axisEventMasks = new uint[32];
                }
                else
                {
                    OpenedAxes = new Axis[axesCount];
                    axisEventMasks = new uint[axesCount];
                }
                OpenedGp = new List<Group>();
                // Only the two SCARA type names get a new SCARA object, which later receives group
                // events in place of groups.
                if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                {
                    OpenedScara = new SCARA();
                }
                // Three event words per group: motion done, velocity high start and velocity high
                // end, matching the three word indexes the worker reads.
                uint[] groupEventMasks = new uint[3];
                // A second driver read must agree with the first. On a mismatch, a message box is
                // shown and an error code is returned, leaving the handle open with no events
                // enabled and no worker running.
                if (axesCount != AxesCount)
                {
                    System.Windows.Forms.MessageBox.Show("Get AxesCount Error.", "Advantech.Motion", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return 2147483655u;
                }
                // The mask count passed to the driver is forced to 32 for this type so that it
                // matches the 32-entry arrays allocated above.
                if (DeviceType == "PCI1220")
                {
                    axesCount = 32u;
                }
                // 127 sets bits 0 to 6, the same seven axis event bits the worker tests.
                for (int axisIndex = 0; axisIndex < axesCount; axisIndex++)
                {
                    axisEventMasks[axisIndex] = 127u;
                }
                // All bits of all three group words are enabled; the worker looks only at bits 0
                // to 7.
                groupEventMasks[0] = uint.MaxValue;
                groupEventMasks[1] = uint.MaxValue;
                groupEventMasks[2] = uint.MaxValue;
                Advantech.Motion.Motion.mAcm_EnableMotionEvent(Handle, axisEventMasks, groupEventMasks, axesCount, 3u);
                // ProgressChanged is raised on the synchronization context that is current when
                // RunWorkerAsync is called, so in a Windows Forms app the event handlers run on
                // the UI thread, not on the polling thread.
                BackgroundWorker1 = new BackgroundWorker();
                BackgroundWorker1.WorkerReportsProgress = true;
                BackgroundWorker1.WorkerSupportsCancellation = true;
                BackgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker1_ProgressChanged);
                BackgroundWorker1.DoWork += new DoWorkEventHandler(BackgroundWorker1_DoWork);
                BackgroundWorker1.RunWorkerAsync();
            }
            return result;
        }

        /// <summary>
        /// Routes each reported item to its target by the exact runtime type of UserState. The
        /// progress number is not used. The Ax, Gp or Sr member carried in the args object picks
        /// the receiving axis, group or SCARA.
        /// </summary>
        public void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // GetType() is compared for equality, so only the exact class matches and at most one
            // branch runs. Every ReportProgress call in DoWork passes a non-null args object.
            if (e.UserState.GetType() == typeof(MotionDoneEventArgs))
            {
                MotionDoneEventArgs motionDone = (MotionDoneEventArgs)e.UserState;
                motionDone.Ax.OnMotionDone(motionDone);
            }
            if (e.UserState.GetType() == typeof(PositionCompareEventArgs))
            {
                PositionCompareEventArgs positionCompare = (PositionCompareEventArgs)e.UserState;
                positionCompare.Ax.OnPositionCompare(positionCompare);
            }
            if (e.UserState.GetType() == typeof(PositionLatchEventArgs))
            {
                PositionLatchEventArgs positionLatch = (PositionLatchEventArgs)e.UserState;
                positionLatch.Ax.OnPositionLatch(positionLatch);
            }
            if (e.UserState.GetType() == typeof(ErrorStopEventArgs))
            {
                ErrorStopEventArgs errorStop = (ErrorStopEventArgs)e.UserState;
                errorStop.Ax.OnErrorStop(errorStop);
            }
            if (e.UserState.GetType() == typeof(LatchBufDoneEventArgs))
            {
                LatchBufDoneEventArgs latchBufDone = (LatchBufDoneEventArgs)e.UserState;
                latchBufDone.Ax.OnLatchBufDone(latchBufDone);
            }
            if (e.UserState.GetType() == typeof(VelHighStartEventArgs))
            {
                VelHighStartEventArgs velHighStart = (VelHighStartEventArgs)e.UserState;
                velHighStart.Ax.OnVelHighStart(velHighStart);
            }
            if (e.UserState.GetType() == typeof(VelHighEndEventArgs))
            {
                VelHighEndEventArgs velHighEnd = (VelHighEndEventArgs)e.UserState;
                velHighEnd.Ax.OnVelHighEnd(velHighEnd);
            }
            if (e.UserState.GetType() == typeof(GroupVelHighStartEventArgs))
            {
                GroupVelHighStartEventArgs groupVelHighStart = (GroupVelHighStartEventArgs)e.UserState;
                groupVelHighStart.Gp.OnVelHighStart(groupVelHighStart);
            }
            if (e.UserState.GetType() == typeof(GroupVelHighEndEventArgs))
            {
                GroupVelHighEndEventArgs groupVelHighEnd = (GroupVelHighEndEventArgs)e.UserState;
                groupVelHighEnd.Gp.OnVelHighEnd(groupVelHighEnd);
            }
            if (e.UserState.GetType() == typeof(GroupMotionDoneEventArgs))
            {
                GroupMotionDoneEventArgs groupMotionDone = (GroupMotionDoneEventArgs)e.UserState;
                groupMotionDone.Gp.OnMotionDone(groupMotionDone);
            }
            if (e.UserState.GetType() == typeof(ScaraVelHighStartEventArgs))
            {
                ScaraVelHighStartEventArgs scaraVelHighStart = (ScaraVelHighStartEventArgs)e.UserState;
                scaraVelHighStart.Sr.OnVelHighStart(scaraVelHighStart);
            }
            if (e.UserState.GetType() == typeof(ScaraVelHighEndEventArgs))
            {
                ScaraVelHighEndEventArgs scaraVelHighEnd = (ScaraVelHighEndEventArgs)e.UserState;
                scaraVelHighEnd.Sr.OnVelHighEnd(scaraVelHighEnd);
            }
            if (e.UserState.GetType() == typeof(ScaraMotionDoneEventArgs))
            {
                ScaraMotionDoneEventArgs scaraMotionDone = (ScaraMotionDoneEventArgs)e.UserState;
                scaraMotionDone.Sr.OnMotionDone(scaraMotionDone);
            }
        }

        /// <summary>
        /// Polls the driver in a loop until the handle is cleared or cancellation is requested, and
        /// turns each set event bit into an args object passed to ReportProgress. Nothing is raised
        /// directly on this thread.
        /// </summary>
        public void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // 64 entries, the largest axis count in the AxesCount table.
            uint[] axisEvents = new uint[64];
            uint[] groupEvents = new uint[3];
            int index;
            BackgroundWorker worker = (BackgroundWorker)sender;
            // The loop condition reads the base class handle on every pass, so clearing it also
            // ends the worker without cancellation.
            while (Handle != IntPtr.Zero)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Events are processed only when the check returns 0. The axis count passed and
                // looped over is m_AxesCount, the value the driver last reported.
                if (Advantech.Motion.Motion.mAcm_CheckMotionEvent(Handle, axisEvents, groupEvents, m_AxesCount, 3u, 10u) == 0u)
                {
                    for (index = 0; index < m_AxesCount; index++)
                    {
                        // An axis slot needs both a registered Axis and a nonzero event word.
                        // Within one pass, the bits are reported in the order compare, latch,
                        // error stop, velocity start, velocity end, motion done, latch buffer
                        // done.
                        if (OpenedAxes[index] != null && axisEvents[index] != 0u)
                        {
                            // Bit value 2 is a position compare. Source and index are always sent
                            // as 0, and the event is dropped if reading the compare data fails.
                            if ((axisEvents[index] & 2u) > 0u)
                            {
                                uint compareSource = 0u;
                                uint compareIndex = 0u;
                                double compareData = 0d;
                                if (OpenedAxes[index].GetCmpData(ref compareData) == 0u)
                                {
                                    PositionCompareEventArgs positionCompare = new PositionCompareEventArgs(OpenedAxes[index], compareSource, compareIndex, compareData);
                                    BackgroundWorker1.ReportProgress(1, positionCompare);
                                }
                            }
                            // Bit value 4 is a latch. The latch data is read from the source the
                            // axis reports in LatchBufSource, and the event is dropped if the read
                            // fails.
                            if ((axisEvents[index] & 4u) > 0u)
                            {
                                uint latchSource = 0u;
                                latchSource = (uint)OpenedAxes[index].LatchBufSource;
                                double latchData = 0d;
                                if (OpenedAxes[index].GetLatchData(latchSource, ref latchData) == 0u)
                                {
                                    PositionLatchEventArgs positionLatch = new PositionLatchEventArgs(OpenedAxes[index], latchData);
                                    BackgroundWorker1.ReportProgress(5, positionLatch);
                                }
                            }
                            // Bit value 8 is an error stop, carrying the command position at the
                            // time of the poll; a failed read drops it.
                            if ((axisEvents[index] & 8u) > 0u)
                            {
                                double cmdPosition = 0d;
                                if (OpenedAxes[index].GetCmdPosition(ref cmdPosition) == 0u)
                                {
                                    ErrorStopEventArgs errorStop = new ErrorStopEventArgs(OpenedAxes[index], cmdPosition);
                                    BackgroundWorker1.ReportProgress(6, errorStop);
                                }
                            }
                            // Bit value 16 is the start of the high-velocity phase, carrying the
                            // command velocity; a failed read drops it.
                            if ((axisEvents[index] & 16u) > 0u)
                            {
                                double cmdVelocity = 0d;
                                if (OpenedAxes[index].GetCmdVelocity(ref cmdVelocity) == 0u)
                                {
                                    VelHighStartEventArgs velHighStart = new VelHighStartEventArgs(OpenedAxes[index], cmdVelocity);
                                    BackgroundWorker1.ReportProgress(2, velHighStart);
                                }
                            }
                            // Bit value 32 needs no extra data, so it is always reported when set.
                            if ((axisEvents[index] & 32u) > 0u)
                            {
                                VelHighEndEventArgs velHighEnd = new VelHighEndEventArgs(OpenedAxes[index]);
                                BackgroundWorker1.ReportProgress(3, velHighEnd);
                            }
                            // Bit value 1 is motion done, carrying the axis motion I/O word; a
                            // failed read drops it.
                            if ((axisEvents[index] & 1u) > 0u)
                            {
                                uint motionIO = 0u;
                                if (OpenedAxes[index].GetMotionIO(ref motionIO) == 0u)
                                {
                                    MotionDoneEventArgs motionDone = new MotionDoneEventArgs(OpenedAxes[index], motionIO);
                                    BackgroundWorker1.ReportProgress(4, motionDone);
                                }
                            }
                            // Bit value 64 needs no extra data and is always reported when set.
                            if ((axisEvents[index] & 64u) > 0u)
                            {
                                LatchBufDoneEventArgs latchBufDone = new LatchBufDoneEventArgs(OpenedAxes[index]);
                                BackgroundWorker1.ReportProgress(7, latchBufDone);
                            }
                        }
                    }
                    // Bits 0 to 7 of each group word stand for group IDs 0 to 7. For example,
                    // groupEvents[1] equal to 5 sets bits 0 and 2, so groups 0 and 2 each get a
                    // velocity start event.
                    for (index = 0; index < 8; index++)
                    {
                        if ((groupEvents[0] & (1u << index)) > 0u)
                        {
                            // On the two SCARA types, any set bit goes to the single SCARA object
                            // rather than to a group, using progress number 11.
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {
                                    ScaraMotionDoneEventArgs scaraMotionDone = new ScaraMotionDoneEventArgs(OpenedScara, 0u);
                                    BackgroundWorker1.ReportProgress(11, scaraMotionDone);
                                }
                            }
                            else
                            {
                                // Every registered group whose GroupID equals the bit index is
                                // notified; RegisterGroup keeps at most one per ID.
                                foreach (Group group in OpenedGp)
                                {
                                    if ((uint)group.GroupID == index)
                                    {
                                        // The I/O array is sized by the group's own axis count
                                        // before it is filled and placed in the event.
                                        uint[] motionIO = new uint[group.AxesCount];
                                        group.GetMotionIO(motionIO, group.AxesCount);
                                        GroupMotionDoneEventArgs groupMotionDone = new GroupMotionDoneEventArgs(group, motionIO);
                                        BackgroundWorker1.ReportProgress(8, groupMotionDone);
                                    }
                                }
                            }
                        }
                        // Word 1 is the velocity start event, carrying the command velocity read
                        // from the SCARA or the group.
                        if ((groupEvents[1] & (1u << index)) > 0u)
                        {
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {
                                    double scaraVelocity = 0d;
                                    OpenedScara.GetCmdVel(ref scaraVelocity);
                                    ScaraVelHighStartEventArgs scaraVelHighStart = new ScaraVelHighStartEventArgs(OpenedScara, scaraVelocity);
                                    BackgroundWorker1.ReportProgress(12, scaraVelHighStart);
                                }
                            }
                            else
                            {
                                foreach (Group group in OpenedGp)
                                {
                                    if ((uint)group.GroupID == index)
                                    {
                                        double groupVelocity = 0d;
                                        group.GetCmdVel(ref groupVelocity);
                                        GroupVelHighStartEventArgs groupVelHighStart = new GroupVelHighStartEventArgs(group, groupVelocity);
                                        BackgroundWorker1.ReportProgress(9, groupVelHighStart);
                                    }
                                }
                            }
                        }
                        // Word 2 is the velocity end event, which carries only its target.
                        if ((groupEvents[2] & (1u << index)) > 0u)
                        {
                            if (DeviceType == "PCI1245S" || DeviceType == "V_PCI1245S")
                            {
                                if (OpenedScara != null)
                                {
                                    ScaraVelHighEndEventArgs scaraVelHighEnd = new ScaraVelHighEndEventArgs(OpenedScara);
                                    BackgroundWorker1.ReportProgress(13, scaraVelHighEnd);
                                }
                            }
                            else
                            {
                                foreach (Group group in OpenedGp)
                                {
                                    if ((uint)group.GroupID == index)
                                    {
                                        GroupVelHighEndEventArgs groupVelHighEnd = new GroupVelHighEndEventArgs(group);
                                        BackgroundWorker1.ReportProgress(10, groupVelHighEnd);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sleep(0) gives up the rest of the time slice to other ready threads between
                // polls.
                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// The CAM table methods forward the handle and their arguments to the matching driver
        /// call. The array lengths are not checked here against ArrayElements.
        /// </summary>
        public uint DownloadCAMTable(uint CamTableID, double[] MasterArray, double[] SlaveArray, double[] PointRangeArray, double[] PointSlopeArray, uint ArrayElements)
        {
            return Advantech.Motion.Motion.mAcm_DevDownloadCAMTable(Handle, CamTableID, MasterArray, SlaveArray, PointRangeArray, PointSlopeArray, ArrayElements);
        }

        public uint ConfigCAMTable(uint CamTableID, uint Periodic, uint MasterAbsolute, uint SlaveAbsolute)
        {
            return Advantech.Motion.Motion.mAcm_DevConfigCAMTable(Handle, CamTableID, Periodic, MasterAbsolute, SlaveAbsolute);
        }

        /// <summary>
        /// The progress value is written by the driver into Percentage; only the status code is
        /// returned.
        /// </summary>
        public uint GetDSPFrmWareDwnLoadRate(ref double Percentage)
        {
            return Advantech.Motion.Motion.mAcm_GetDSPFrmWareDwnLoadRate(Handle, ref Percentage);
        }

        /// <summary>
        /// The three numbered firmware steps each forward only the handle, and the file path in the
        /// second step. Nothing in this class enforces their order.
        /// </summary>
        public uint DownLoadDSPFrmWare_STP1()
        {
            return Advantech.Motion.Motion.mAcm_DevDownLoadDSPFrmWare_STP1(Handle);
        }

        public uint DownLoadDSPFrmWare_STP2(string FilePath)
        {
            return Advantech.Motion.Motion.mAcm_DevDownLoadDSPFrmWare_STP2(Handle, FilePath);
        }

        public uint DownLoadDSPFrmWare_STP3()
        {
            return Advantech.Motion.Motion.mAcm_DevDownLoadDSPFrmWare_STP3(Handle);
        }

        public uint LoadCAMTableFile(string FilePath, uint CamTableID, ref uint Range, ref uint PointsCount)
        {
            return Advantech.Motion.Motion.mAcm_DevLoadCAMTableFile(Handle, FilePath, CamTableID, ref Range, ref PointsCount);
        }

        /// <summary>
        /// The CPLD methods forward the CPLD number and, for the second step, the file path; the
        /// rate call reports progress through the ref parameter.
        /// </summary>
        public uint DownLoadCPLD_ST1(ushort CPLDNo)
        {
            return Advantech.Motion.Motion.mAcm_DownLoadCPLD_ST1(Handle, CPLDNo);
        }

        public uint DownLoadCPLD_ST2(ushort CPLDNo, string filePath)
        {
            return Advantech.Motion.Motion.mAcm_DownLoadCPLD_ST2(Handle, CPLDNo, filePath);
        }

        public uint GetCPLDDownLoadRate(ref double percentage)
        {
            return Advantech.Motion.Motion.mAcm_GetCPLDDownLoadRate(Handle, ref percentage);
        }

        /// <summary>
        /// The MDaq methods forward the handle and a channel or configuration straight to the
        /// driver; no limit from MDAQMaxChan or MDAQMaxBufCount is checked here.
        /// </summary>
        public uint MDaqConfig(ushort ChannelID, uint Period, uint AxisNo, uint Method, uint ChanType, uint Count)
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqConfig(Handle, ChannelID, Period, AxisNo, Method, ChanType, Count);
        }

        public uint MDaqStart()
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqStart(Handle);
        }

        public uint MDaqStop()
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqStop(Handle);
        }

        public uint MDaqReset(ushort ChannelID)
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqReset(Handle, ChannelID);
        }

        /// <summary>
        /// Count and status come back through the ref parameters; only the status code is returned.
        /// </summary>
        public uint MDaqGetStatus(ushort ChannelID, ref ushort CurrentCnt, ref byte Status)
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqGetStatus(Handle, ChannelID, ref CurrentCnt, ref Status);
        }

        /// <summary>
        /// The caller supplies DataBuffer; its size relative to MaxCount is not checked here.
        /// </summary>
        public uint MDaqGetData(ushort ChannelID, ushort StartIndex, ushort MaxCount, int[] DataBuffer)
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqGetData(Handle, ChannelID, StartIndex, MaxCount, DataBuffer);
        }

        public uint MDaqGetConfig(ushort ChannelID, ref uint Period, ref uint AxisNo, ref uint Method, ref uint ChanType, ref uint Count)
        {
            return Advantech.Motion.Motion.mAcm_DevMDaqGetConfig(Handle, ChannelID, ref Period, ref AxisNo, ref Method, ref ChanType, ref Count);
        }

        /// <summary>
        /// The EEPROM methods pass the caller's arrays and counts through unchanged.
        /// </summary>
        public uint WriteEEPROM_Ex(ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] WriteArray, uint BufferLength)
        {
            return Advantech.Motion.Motion.mAcm_DevWriteEEPROM_Ex(Handle, PrivateID, PassWordArray, PassArrayCnt, WriteArray, BufferLength);
        }

        public uint ReadEEPROM_Ex(ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] ReadArray, uint BufferLength)
        {
            return Advantech.Motion.Motion.mAcm_DevReadEEPROM_Ex(Handle, PrivateID, PassWordArray, PassArrayCnt, ReadArray, BufferLength);
        }

        /// <summary>
        /// The mailbox methods pass the index, count and caller buffer through unchanged.
        /// </summary>
        public uint WriteMailbox(ushort par_id, uint data_index, uint data_count, uint[] DataBuffer)
        {
            return Advantech.Motion.Motion.mAcm_DevWriteMailBox(Handle, par_id, data_index, data_count, DataBuffer);
        }

        public uint ReadMailbox(ushort par_id, uint data_index, uint data_count, uint[] DataBuffer)
        {
            return Advantech.Motion.Motion.mAcm_DevReadMailBox(Handle, par_id, data_index, data_count, DataBuffer);
        }

        /// <summary>
        /// The MCU methods mirror the CPLD methods, forwarding the number and, for the second step,
        /// the file path.
        /// </summary>
        public uint DownLoadMCU_ST1(ushort CPLDNo)
        {
            return Advantech.Motion.Motion.mAcm_DownLoadMCU_ST1(Handle, CPLDNo);
        }

        public uint DownLoadMCU_ST2(ushort CPLDNo, string filePath)
        {
            return Advantech.Motion.Motion.mAcm_DownLoadMCU_ST2(Handle, CPLDNo, filePath);
        }

        public uint GetMCUDownLoadRate(ref double percentage)
        {
            return Advantech.Motion.Motion.mAcm_GetMCUDownLoadRate(Handle, ref percentage);
        }

        /// <summary>
        /// Both multi-trigger calls forward the DO value and return the driver status.
        /// </summary>
        public uint MultiTrigSetCmpDO(uint DOValue)
        {
            return Advantech.Motion.Motion.mAcm_DevMultiTrigSetCmpDO(Handle, DOValue);
        }

        public uint MultiTrigForceCmpOut(uint DOValue)
        {
            return Advantech.Motion.Motion.mAcm_DevMultiTrigForceCmpOut(Handle, DOValue);
        }

        /// <summary>
        /// The slave and ring information calls write their results into the caller's ref
        /// parameters and arrays.
        /// </summary>
        public uint GetSlaveInfo(ushort RingNo, ushort SlaveID, ref Advantech.Motion.ADV_SLAVE_INFO SlaveInfo)
        {
            return Advantech.Motion.Motion.mAcm_DevGetSlaveInfo(Handle, RingNo, SlaveID, ref SlaveInfo);
        }

        public uint GetMasInfo(ref ushort RingNo, ushort[] SlaveIDInfo, ref uint SlaveCount)
        {
            return Advantech.Motion.Motion.mAcm_DevGetMasInfo(Handle, ref RingNo, SlaveIDInfo, ref SlaveCount);
        }

        /// <summary>
        /// Calls the driver with the current handle only; it does not rebuild OpenedAxes, re-enable
        /// events or restart the worker the way Open does.
        /// </summary>
        public uint ReOpen()
        {
            return Advantech.Motion.Motion.mAcm_DevReOpen(Handle);
        }

        public uint SetSlaveID(ushort RingNo, ushort SlaveIP, ushort SlaveNewIP)
        {
            return Advantech.Motion.Motion.mAcm_DevSetSlaveID(Handle, RingNo, SlaveIP, SlaveNewIP);
        }

        public uint GetModuleInfo(ushort RingNo, ushort SlaveID, uint[] ModuleIDArray, ref uint ModuleCount)
        {
            return Advantech.Motion.Motion.mAcm_DevGetModuleInfo(Handle, RingNo, SlaveID, ModuleIDArray, ref ModuleCount);
        }

        public uint SlaveFwDownload(ushort RingNo, ushort Position, string FileName, string FilePath, uint Password)
        {
            return Advantech.Motion.Motion.mAcm_DevSlaveFwDownload(Handle, RingNo, Position, FileName, FilePath, Password);
        }

        /// <summary>
        /// The caller owns the StringBuilder and its capacity.
        /// </summary>
        public uint GetSlaveFwVersion(ushort RingNo, ushort SlaveID, StringBuilder VersionInfo)
        {
            return Advantech.Motion.Motion.mAcm_DevGetSlaveFwVersion(Handle, RingNo, SlaveID, VersionInfo);
        }

        /// <summary>
        /// Uses a 16-character buffer and returns its text only on status 0; any other status
        /// returns the fixed fallback message, so callers cannot see the error code.
        /// </summary>
        public string GetSlaveFwVersion(ushort RingNo, ushort SlaveID)
        {
            StringBuilder versionBuffer = new StringBuilder("", 16);
            string version = "Cannot Get Slave FW Version";
            if (Advantech.Motion.Motion.mAcm_DevGetSlaveFwVersion(Handle, RingNo, SlaveID, versionBuffer) == 0u)
            {
                version = versionBuffer.ToString();
            }
            return version;
        }

        /// <summary>
        /// Uses no device handle: it passes the caller's group handles and their count. A null
        /// array throws when Length is read.
        /// </summary>
        public uint MoveAllPath(IntPtr[] GroupHandles)
        {
            return Advantech.Motion.Motion.mAcm_GpMoveAllPath(GroupHandles, (uint)GroupHandles.Length);
        }

        /// <summary>
        /// Reads property ID 4 from the driver. It returns 0 both when closed and when the read
        /// fails, so 0 does not tell these cases apart from a true count of 0.
        /// </summary>
        [Browsable(false)]
        public uint SlaveCount
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0u;
                }
                uint bufferLength = 4u;
                uint value = 0u;
                if (Advantech.Motion.Motion.mAcm_GetProperty(Handle, 4u, ref value, ref bufferLength) != 0u)
                {
                    return 0u;
                }
                return value;
            }
        }

        /// <summary>
        /// Returns 0 when closed or when the driver read fails; nothing is cached.
        /// </summary>
        [Browsable(false)]
        public uint MasCycleTime
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0u;
                }
                uint bufferLength = 4u;
                uint value = 0u;
                if (Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_MasCycleTime, ref value, ref bufferLength) != 0u)
                {
                    return 0u;
                }
                return value;
            }
        }

        /// <summary>
        /// Same rule as MasCycleTime: 0 when closed or on a failed read, with no cached value.
        /// </summary>
        [Browsable(false)]
        public uint IoCycleTime
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return 0u;
                }
                uint bufferLength = 4u;
                uint value = 0u;
                if (Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_IoCycleTime, ref value, ref bufferLength) != 0u)
                {
                    return 0u;
                }
                return value;
            }
        }

        /// <summary>
        /// The getter maps any nonzero driver value to true, and a closed device or failed read to
        /// false.
        /// </summary>
        [Browsable(false)]
        public bool DevLogMsg
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return false;
                }
                uint bufferLength = 4u;
                uint logEnable = 0u;
                if (Advantech.Motion.Motion.mAcm_GetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevLogMsg, ref logEnable, ref bufferLength) != 0u)
                {
                    return false;
                }
                if (logEnable != 0u)
                {
                    return true;
                }
                return false;
            }
            // Unlike the cached configuration properties, an assignment made while closed is
            // discarded.
            set
            {
                if (Handle == IntPtr.Zero)
                {
                    return;
                }
                uint bufferLength = 4u;
                uint logEnable = 0u;
                if (value)
                {
                    logEnable = 1u;
                }
                else
                {
                    logEnable = 0u;
                }
                Advantech.Motion.Motion.mAcm_SetProperty(Handle, (uint)Advantech.Motion.PropertyID.CFG_DevLogMsg, ref logEnable, bufferLength);
            }
        }

        /// <summary>
        /// The axis's PhyID is its slot index. This must run after Open has allocated OpenedAxes,
        /// and the PhyID must be below that array's length.
        /// </summary>
        internal void RegisterAxis(Axis Ax)
        {
            OpenedAxes[(int)Ax.PhyID] = Ax;
        }

        /// <summary>
        /// The list is walked backwards so that RemoveAt does not shift entries still to be
        /// visited. Every group with the same ID is removed before the new one is appended, so the
        /// newest registration wins.
        /// </summary>
        internal void RegisterGroup(Group Gp)
        {
            for (int groupIndex = OpenedGp.Count - 1; groupIndex >= 0; groupIndex--)
            {
                if (OpenedGp[groupIndex].GroupID.Equals(Gp.GroupID))
                {
                    OpenedGp.RemoveAt(groupIndex);
                }
            }
            OpenedGp.Add(Gp);
        }

        /// <summary>
        /// Replaces any SCARA object Open created, so events go to the last one registered.
        /// </summary>
        internal void RegisterScara(SCARA Sr)
        {
            OpenedScara = Sr;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that the designer adds sub-components to and that Dispose
        /// releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Lists the motion devices available on this machine as device type names.
        /// </summary>
        public class DeviceTypes : StringConverter
        {
            /// <summary>
            /// Supplies the property grid's drop-down for DeviceType, built from the devices the
            /// driver reports.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returns names with their first dash and all spaces removed, matching the spellings
            /// the DeviceType setter looks up.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> deviceNames = new List<string>();
                Advantech.Motion.DEV_LIST[] devices = new Advantech.Motion.DEV_LIST[100];
                uint deviceCount = 0u;
                // On a 64-bit address width the list is returned empty without asking the driver,
                // so the drop-down shows no entries.
                if (MotionDevice.Distinguish64or32System() == "64")
                {
                    return new StandardValuesCollection(deviceNames);
                }
                // Up to 100 devices are asked for. On a nonzero result, the empty list is
                // returned.
                int result = Advantech.Motion.Motion.mAcm_GetAvailableDevs(devices, 100u, ref deviceCount);
                string deviceName = "";
                if (result == 0)
                {
                    for (int deviceIndex = 0; deviceIndex < deviceCount; deviceIndex++)
                    {
                        deviceName = devices[deviceIndex].DeviceName;
                        // For example, "PCI-1245E" becomes "PCI1245E", a name found in the
                        // setter's table.
                        int dashIndex = deviceName.IndexOf("-");
                        if (dashIndex != -1)
                        {
                            deviceName = deviceName.Remove(dashIndex, 1);
                            deviceName = deviceName.Trim();
                        }
                        deviceName = deviceName.Replace(" ", "");
                        deviceNames.Add(deviceName);
                        deviceName = "";
                    }
                }
                return new StandardValuesCollection(deviceNames);
            }

            /// <summary>
            /// Not exclusive, so users can also type a name that the list does not contain.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return false;
            }
        }
    }
}
