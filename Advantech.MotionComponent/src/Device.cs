/*
 * Wraps one motion board as a designer-visible component. A subclass's Open stores the native
 * handle in Handle, and each device-backed getter checks that handle against zero first. While
 * closed, most numeric getters return 0, string getters return "" or a fixed text, and FunctionMap
 * falls back to a table keyed by the shared static usDeviceType. While open, getters read a
 * property ID through Motion.mAcm_GetProperty into a cached field and return that field. Close
 * clears Handle only when the library reports success, and Dispose releases the container built by
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using Advantech.MotionComponent;
using Advantech.Motion;
using System.Text;

namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// DefaultProperty makes DeviceType the property a designer's property grid selects first for
    /// this component.
    /// </summary>
    [DefaultProperty("DeviceType")]
    public abstract class Device : System.ComponentModel.Component
    {
        #region class property for device control operation
        /// <summary>
        /// Created by InitializeComponent in every constructor and released by Dispose(true).
        /// </summary>
        private System.ComponentModel.Container components = null;


        public Device()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Adding this component to the container lets the container dispose it along with the
        /// form. A null container throws NullReferenceException before InitializeComponent runs.
        /// </summary>
        public Device(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
 	        InitializeComponent();
        }

        /// <summary>
        /// The ID goes into a static field, so it changes the closed-state FunctionMap of every
        /// Device, not just this one.
        /// </summary>
        public Device(ushort usDeviceTypeID)
        {
            InitializeComponent();

            usDeviceType = usDeviceTypeID;
        }

        [
        Browsable(false),
        Category("System"),
        ]
        public uint DeviceNumber
        {
            get
            {
                return m_DeviceNumber;
            }
            set
            {
                m_DeviceNumber = value;
            }
        }

        /// <summary>
        /// Zero means closed, and every device-backed member tests for that. Handle is a field
        /// rather than a property so Close can pass it by ref to mAcm_DevClose.
        /// </summary>
        public IntPtr Handle = new IntPtr(0);
        /// <summary>
        /// Matches the DefaultValue attribute on DeviceType, so a designer treats this text as
        /// unchanged and does not serialize it.
        /// </summary>
        private string m_DeviceType = "PCI1240";

        [
         Description("Configures the device type for this motion device."),
         DefaultValue("PCI1240"),
         Category("System"),
        ]
        public string DeviceType
        {
            get
            {
                return m_DeviceType;
            }
            set
            {
                m_DeviceType = value;
            }
        }

        /// <summary>
        /// This table holds room for 100 device entries.
        /// </summary>
        internal DEV_LIST[] DevList = new DEV_LIST[100]; 

        [
        Description("The last error of this device."),
        Category("System"),
        ]
        public uint LastError
        {
            // Asks the library only while a handle is open and caches the answer in m_LastError.
            // When closed, it returns 0 without touching the cache.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    m_LastError = Motion.mAcm_GetLastError(Handle);
                    return m_LastError;
                }
                
                return 0;
            }
        }
        [
        Category("Features"),
        ]
        public uint FunctionMap
        {
            // With a handle open, the map comes from the device. The call's return code is not
            // examined, so the getter returns whatever m_FunctionMap holds after the call.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint Length = 4;
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevFunctionMap, ref m_FunctionMap, ref Length);
                }
                else
                {
                    // Without a handle, the map is picked from the static type code. For example,
                    // usDeviceType 40 gives 0x1B87, 32 gives 0x7, and any code not listed gives 0.
                    switch (usDeviceType)
                    {
                        case 32:
                        case 37:
                            m_FunctionMap = 0x7;
                            break;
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
                            m_FunctionMap = 0x1807;
                            break;

                        case 40:
                        case 168:
                        case 209:
                        case 210:
                            m_FunctionMap = 0x1B87;
                            break;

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
                            m_FunctionMap = 0x807;
                            break;
                        default:
                            m_FunctionMap = 0;
                            break;
                    }
                }
                return m_FunctionMap;
            }
        }
        [
        Category("Features"),
        ]
        public uint OverFlowCnter
        {
            // Reads the counter only while open. When closed, it returns the last value cached in
            // m_OverFlowCntr, which starts at 0.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint Length = 4;
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_DevOverflowCntr, ref m_OverFlowCntr, ref Length);
                }
                return m_OverFlowCntr;
            }
        }
        [
        Description("Configures the board ID for this motion device."),
        DefaultValue(typeof(uint), "0"),
        Category("System"),
        ]
        public uint BoardID
        {
            get
            {
                return m_BoardID;
            }
            set
            {
                m_BoardID = value;
            }
        }

        [Browsable(false),]
        public uint BaseAddress
        {
            get
            {
                // Length is the byte size of the uint that receives the value.
                uint Length = 4;
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                else
                {
                    // A non-zero return code from the library also yields 0, so a failed read
                    // cannot be told apart from a real address of 0.
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevBaseAddress, ref m_BaseAddress, ref Length) != 0)
                    {
                        return 0;
                    }
                }
                return m_BaseAddress;
            }
            // The value is stored only while no handle is open. The getter returns 0 in that state
            // and reads from the device once open, so this stored value is not what the getter
            // reports.
            set
            {
                if (Handle == IntPtr.Zero)
                {
                    m_BaseAddress = value;
                }
            }
        }
        [Browsable(false),]

        public uint Interrupt
        {
            // Same pattern as BaseAddress: 0 when closed or when the read fails, otherwise the
            // value the library wrote into m_Interrupt.
            get
            {
                uint Length = 4;
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                else
                {
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevInterrupt, ref m_Interrupt, ref Length) != 0)
                    {
                        return 0;
                    }
                }
                return m_Interrupt;
            }
        }
        [Browsable(false),]

        public uint BusNumber
        {
            // Returns 0 both when closed and on a failed read, otherwise the bus number the
            // library wrote.
            get
            {
                uint Length = 4;
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                else
                {
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevBusNumber, ref m_BusNumber, ref Length) != 0)
                    {
                        return 0;
                    }
                }
                return m_BusNumber;
            }
        }
        [Browsable(false),]

        public uint SlotNumber
        {
            // Returns 0 both when closed and on a failed read, otherwise the slot number the
            // library wrote.
            get
            {
                uint Length = 4;
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                else
                {
                    if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevSlotNumber, ref m_SlotNumber, ref Length) != 0)
                    {
                        return 0;
                    }
                }
                return m_SlotNumber;
            }
        }

        [Browsable(false),]

        public string DriverVersion
        {
            // Gives three outcomes: "" when closed, "Error" when the library returns non-zero,
            // otherwise the text written into m_DriverVersion.
            get
            {
                // This is the byte count offered to the library for the text.
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevDriverVersion, m_DriverVersion, ref Length) != 0)
                {
                    return "Error";
                }
                // The same StringBuilder is passed on every read, so the returned text is whatever
                // the library left in it on this call.
                return m_DriverVersion.ToString();
            }
        }
        [Browsable(false),]

        public string DllVersion
        {
            get
            {
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevDllVersion, m_DllVersion, ref Length) != 0)
                {
                    return "Error";
                }
                return m_DllVersion.ToString();
            }
        }
        [Browsable(false),]

        public string FirmVersion
        {
            get
            {
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevFwVersion, m_FirmVersion, ref Length) != 0)
                {
                    return "Error";
                }
                return m_FirmVersion.ToString();
            }
        }

        [Browsable(false),]

        public string ECATVersion
        {
            // Builds a dotted string from the bytes of one uint, most significant byte first. It
            // returns "" when closed and "Error" on a non-zero return code.
            get
            {
                uint ECatVersion = 0;
                // The call may change DataLength. Only that many low bytes are printed, and a
                // returned length of 0 yields "".
                uint DataLength = 4;
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_ECAT_Version, ref ECatVersion, ref DataLength) != 0)
                {
                    return "Error";
                }

                string ECatVersion_TMP = "";
                for (uint i = DataLength; i > 0; i--)
                {
                    uint ECatVersion_now = 0;

                    // Multiplication binds tighter than the shift, and the shift binds tighter
                    // than the mask. So this is (ECatVersion >> (i-1)*8) & 0xFF.
                    ECatVersion_now = ECatVersion >> ((int)(i - 1)) * 8 & 0xFF;
                    // Every byte but the last is followed by a dot, so the string never ends with
                    // one.
                    if (i > 1)
                    {
                        ECatVersion_TMP = ECatVersion_TMP + ECatVersion_now.ToString() + ".";
                    }
                    else
                    {
                        ECatVersion_TMP = ECatVersion_TMP + ECatVersion_now.ToString();
                    }
                }
                return ECatVersion_TMP;

            }
        }

        [Browsable(false),]
        public string CPLDVersion
        {
            get
            {
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevCPLDVersion, m_CPLDVersion, ref Length) != 0)
                {
                    return "Error";
                }
                return m_CPLDVersion.ToString();
            }
        }

        [Browsable(false),]
        public string CPLD1Version
        {
            get
            {
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevCPLD_1Version, m_CPLD1Version, ref Length) != 0)
                {
                    return "Error";
                }
                return m_CPLD1Version.ToString();
            }
        }

        [Browsable(false),]

        public string LatestFwVersion
        {
            get
            {
                uint Length = 32; // max: 32 bytes
                if (Handle == IntPtr.Zero)
                    return "0.0.0.0";
                if (Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_DevLatestFwVersion, m_LatestFwVersion, ref Length) != 0)
                {
                    return "0.0.0.0";
                }
                return m_LatestFwVersion.ToString();
            }
        }

        [Browsable(false),]

        public uint MinorFwVersion
        {
            get
            {
                uint Length = 4;
                if (Handle == IntPtr.Zero)
                {
                    return 0;
                }
                else
                {
                    // The property ID is passed as the literal 11 rather than through PropertyID.
                    // It returns 0 when closed or on a non-zero return code.
                    if (Motion.mAcm_GetProperty(Handle, 11, ref m_MinorFwVersion, ref Length) != 0)
                    {
                        return 0;
                    }
                }
                return m_MinorFwVersion;
            }
        }
        /// <summary>
        /// Plain storage behind DeviceNumber. Nothing in this class sends it to the library.
        /// </summary>
        uint m_DeviceNumber;
        /// <summary>
        /// This field is static, so every Device instance shares one type code. Whichever
        /// constructor ran last with a type ID decides what FunctionMap reports for all closed
        /// instances.
        /// </summary>
        internal static ushort usDeviceType;
        uint m_LastError;
        uint m_FunctionMap;
        uint m_OverFlowCntr;
        /// <summary>
        /// Static, so one count is shared by every Device instance.
        /// </summary>
        internal static uint DevCounts;
        /// <summary>
        /// Internal, so code in the same assembly can set the board ID without going through the
        /// BoardID property.
        /// </summary>
        internal uint m_BoardID;

        uint m_BaseAddress;

        uint m_Interrupt;

        uint m_BusNumber;

        uint m_SlotNumber;

        /// <summary>
        /// These buffers receive the version texts from mAcm_GetProperty. Each is kept per instance
        /// and reused on every read.
        /// </summary>
        StringBuilder m_DriverVersion = new StringBuilder();

        StringBuilder m_DllVersion = new StringBuilder();

        StringBuilder m_FirmVersion = new StringBuilder();

        StringBuilder m_CPLDVersion = new StringBuilder();

        StringBuilder m_CPLD1Version = new StringBuilder();

        StringBuilder m_LatestFwVersion = new StringBuilder();

        uint m_MinorFwVersion;
        #endregion


        #region method for motion device control
        /// <summary>
        /// Each subclass supplies the open step. The members above treat Handle as open once it is
        /// non-zero.
        /// </summary>
        public abstract uint Open();
        public virtual uint Close()
        {
            // The handle is passed by reference, so the library may update it.
            uint rtCode = Motion.mAcm_DevClose(ref Handle);

            // The handle is cleared only on success. After a failed close it still holds the old
            // value, so the board still counts as open.
            if (rtCode == 0)
                Handle = IntPtr.Zero;

            return rtCode;
        }

        public uint LoadConfig(string ConfigPath)
        {
            // Passes Handle straight to the library, even when it is zero, and returns the
            // library's code unchanged.
            return Motion.mAcm_DevLoadConfig(Handle, ConfigPath);
        }

        /// <summary>
        /// Passes Handle straight to the library without a zero check and returns its result code.
        /// </summary>
        public uint WriteEEPROM(UInt16 EEPROMAddr, UInt16 WriteValue)
        {
            return Motion.mAcm_DevWriteEEPROM(Handle, EEPROMAddr, WriteValue);
        }
        /// <summary>
        /// On return, ReaValue holds whatever the library wrote into it. The method returns the
        /// library's result code.
        /// </summary>
        public uint ReadEEPROM(UInt16 EEPROMAddr, ref UInt16 ReaValue)
        {
            return Motion.mAcm_DevReadEEPROM(Handle, EEPROMAddr, ref ReaValue);
        }


        #endregion
        #region Dispose method
        /// <summary>
        /// With disposing true, the component container is released first and then the base
        /// Component cleanup runs. A finalizer path skips the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives each instance its own container. All three constructors call this method, so
        /// components is non-null afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // Device
            // 
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
