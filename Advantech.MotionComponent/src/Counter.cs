/*
 * Exposes one counter channel's pulse-input, external-drive, compare and latch settings as
 * properties for a designer and at run time. Each property getter first tests a bit in a feature
 * map. That map is read from the device through the motion library when Handle is set, or comes
 * from a fixed per-device-type fallback when it isn't. The getter then reads the channel value
 * from the device if open, caching it in a backing field. Setters write to the device and mirror
 * accepted values into designValue. Open takes the handle from MotionDevice and, when
 * UseDesignValue is true, replays designValue through those setters. SaveConfig and LoadConfig
 * move the same properties to and from an INI section through the nested IniFile.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Advantech.MotionComponent
{
	using Advantech.Motion;

	/// <summary>
	/// Designer attributes only; at run time the class just holds settings and forwards counter
	/// calls to the motion library using Handle and ChannelID.
	/// </summary>
	[ToolboxBitmap(typeof(Counter),"Resources.Axis.bmp")]
	[Designer(typeof(CounterDesigner), typeof(System.ComponentModel.Design.IDesigner))]
	[DefaultProperty("MotionDevice")]
	[DefaultEvent("MotionDone")]
	public class Counter : System.ComponentModel.Component
	{
		/// <summary>
		/// Source of the handle copied in Open and of the DeviceType string used for the fallback
		/// feature maps; while null, the feature-map getters other than FtExtDriveMap return 0
		/// before anything else.
		/// </summary>
		private MotionDevice	m_MotionDevice;									// which device this motion counter belongs to
		/// <summary>
		/// Zero means closed. Every property checks it to choose between talking to the device and
		/// using cached fields. Open assigns it from the device and Close only sets it back to
		/// zero, without any library call.
		/// </summary>
		public IntPtr			Handle = IntPtr.Zero;							// The device handle
		/// <summary>
		/// Last status from a setter's library write; shared by all setters and overwritten on each
		/// write.
		/// </summary>
		private uint			result;
		/// <summary>
		/// Values set while closed, or accepted by the device while open; Open writes them back to
		/// the device when UseDesignValue is true.
		/// </summary>
		private DesignValue		designValue;
		private bool			m_UseDesignValue;
		/// <summary>
		/// The five Ft*Map fields cache the last feature bitmaps read from the device; they only
		/// hold device data after a getter ran with Handle set.
		/// </summary>
		private uint			m_FtPulseInMap;
		private uint			m_FtPulseInModeMap;
		private uint			m_FtCompareMap;
		private uint			m_FtLatchMap;
		private uint			m_FtExtDriveMap;
		/// <summary>
		/// Channel index passed with every channel property and counter call; it is not validated
		/// here.
		/// </summary>
		private ushort			m_ChannelID;
		/// <summary>
		/// Starts at AB_1X, the same value ResetPulseInMode uses when the feature is present.
		/// </summary>
		private uint			m_PulseInMode = (uint)DevPulseInMode.AB_1X;
		private uint			m_PulseInLogic;
		private uint			m_PulseInMaxFreq;
		/// <summary>
		/// Starts at AB_4X, matching ResetExtPulseInMode's supported default.
		/// </summary>
		private uint			m_ExtPulseInMode= (uint)ExtPulseInMode.AB_4X; 
		/// <summary>
		/// Starts at 1, matching the property's DefaultValue and the getter's unsupported fallback.
		/// </summary>
		private uint			m_ExtPulseNum = 1;
		/// <summary>
		/// The remaining backing fields start at zero and then hold whatever was last read from or
		/// written to the device.
		/// </summary>
		private uint			m_CmpDoEnable;
		private uint			m_CmpDoOutputMode;
		private uint			m_CmpDoLogic;
		private uint			m_CmpDoPulseWidth;
		private uint			m_CmpDoLinkPulseIn;
		private uint			m_MultiCmpDeviation;
		private uint			m_LatchLogic;
		private uint			m_LatchEnable;
		/// <summary>
		/// Kept as a double, unlike the other backing fields, so fractional distances survive the
		/// round trip through the property.
		/// </summary>
		private double			m_LatchBufMinDist;
		private uint			m_LatchBufEdge;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the component container, then snapshots the initial backing-field defaults into
		/// designValue so Open has values to replay even if nothing was set.
		/// </summary>
		public Counter()
		{
			InitializeComponent();
			InitializeDesignValue();
		}
		/// <summary>
		/// Adding itself to the container means disposing that container also disposes this
		/// component; the rest matches the default constructor.
		/// </summary>
		public Counter(System.ComponentModel.IContainer container)
		{			
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			InitializeDesignValue();
		}

		/// <summary>
		/// Disposes only the internal components container; Handle is left untouched.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Plain accessor; assigning a device changes nothing on hardware until Open copies its
		/// handle.
		/// </summary>
		[
		Description("The motion device of this motion axis."),
		Category("System")]
		public MotionDevice MotionDevice
		{
			get
			{
				return m_MotionDevice;
			}
			set
			{
				m_MotionDevice = value;
			}
		}

		/// <summary>
		/// Read only by Open, which replays designValue into the setters when this is true.
		/// </summary>
		[
		Description("Whether or not use value in design stage"),
		DefaultValue(false),
		Category("Application")]
		public bool UseDesignValue
		{
			get
			{
				return m_UseDesignValue;
			}
			set
			{
				m_UseDesignValue = value;
			}
		}

		/// <summary>
		/// When open, reads the 4-byte map from the device into the cache; the library status is
		/// ignored, so a failed read returns whatever the cache held. When closed, returns a fixed
		/// map for the two device types checked and 0 otherwise. PulseInMode, PulseInLogic and
		/// PulseInMaxFreq are gated by its bits.
		/// </summary>
		[Description("The pulse input features supported by this motion axis."),
		Category("Features")]
		public uint FtPulseInMap
		{
			get
			{
				if( m_MotionDevice == null )
					return 0;

				uint size;
				if (Handle != IntPtr.Zero)
				{
					// Size of the uint buffer in bytes, passed by reference to the library.
					size = 4;
					Motion.mAcm_GetProperty(Handle, (int)DeviceProperty.FT_DevPulseInMap, ref m_FtPulseInMap, ref size);
					return m_FtPulseInMap;
				}
				else
				{
					if (m_MotionDevice.DeviceType == "PCIE1203" || m_MotionDevice.DeviceType == "PCIE1203T")
						return 11;
					return 0;
				}
			}
		}

		/// <summary>
		/// Same read-or-fallback scheme as FtPulseInMap. LoadConfig also uses this map to reject
		/// pulse-input modes with bits the device doesn't report.
		/// </summary>
		[
		Description("The pulse input modes supported by this motion axis."),
		Category("Features")]
		public uint FtPulseInModeMap
		{
			get
			{
				if( m_MotionDevice == null )
					return 0;

				uint size;
				if (Handle != IntPtr.Zero)
				{
					size = 4;
					Motion.mAcm_GetProperty(Handle, (int)DeviceProperty.FT_DevPulseInModeMap, ref m_FtPulseInModeMap,ref size);
					return m_FtPulseInModeMap;
				}
				else
				{
					string DevType = m_MotionDevice.DeviceType;

					if (DevType == "PCIE1203" || DevType == "PCIE1203T")
						return 15;
					else
						return 0;
				}
			}
		}

		/// <summary>
		/// Same scheme; its bits gate CmpDoEnable and CmpDoLinkPulseIn (CmpArea), CmpDoOutputMode,
		/// CmpDoLogic and CmpDoPulseWidth.
		/// </summary>
		[
		Description("The compare features supported by this motion axis."),
		Category("Features")]
		public uint FtCompareMap
		{
			get
			{
				if( m_MotionDevice == null )
					return 0;
				
				uint size;
				if (Handle != IntPtr.Zero)
				{
					size = 4;
					Motion.mAcm_GetProperty(Handle, (int)DeviceProperty.FT_DevCompareMap, ref m_FtCompareMap, ref size);
					return m_FtCompareMap;
				}
				else
				{
					string DevType = m_MotionDevice.DeviceType;

					if (DevType == "PCIE1203" || DevType == "PCIE1203T")
						return 63;
					else
						return 0;
				}
			}
		}

		/// <summary>
		/// Same scheme; its bits gate LatchLogic, LatchEnable, LatchBufMinDist and LatchBufEdge.
		/// </summary>
		[Description("The Latch features supported by this motion axis."),
		Category("Features")]
		public uint FtLatchMap
		{
			get
			{
				if( m_MotionDevice == null )
					return 0;

				uint size;
				if (Handle != IntPtr.Zero)
				{
					size = 4;
					Motion.mAcm_GetProperty(Handle, (int)DeviceProperty.FT_DevLatchMap, ref m_FtLatchMap, ref size);
					return m_FtLatchMap;
				}
				else
				{
					if (m_MotionDevice.DeviceType == "PCIE1203" || m_MotionDevice.DeviceType == "PCIE1203T")
						return 255;
					return 0;
				}
			}
		}

		/// <summary>
		/// Differs from the other maps: it checks Handle before MotionDevice, so an open counter
		/// reads the device even with a null device. It also checks the status, so a failed read
		/// yields 0 instead of a stale cache.
		/// </summary>
		[Description("The External Drive features supported by this motion axis."),
		Category("Features")]
		public uint FtExtDriveMap
		{
			get
			{
				if (Handle != IntPtr.Zero)
				{
					uint size = 4;
					uint err = 0;
					err = Motion.mAcm_GetProperty(Handle, (int)DeviceProperty.FT_DevExtDriveMap, ref m_FtExtDriveMap, ref size);
					if ( err == (uint)ErrorCode.SUCCESS )
						return m_FtExtDriveMap;
				}
				else if (m_MotionDevice != null)
				{
					if 	(m_MotionDevice.DeviceType == "PCIE1203" || m_MotionDevice.DeviceType == "PCIE1203T")
						return 29;
					return 0;
				}
					// Reached when the device read failed, or when closed with no device assigned.
					return 0;
			}
		}

		#region ChannelID
		[Description("The physical ID of this motion axis."),
		Category("System")]
		public ushort ChannelID
		{
			get
			{
				return m_ChannelID;
			}
			set
			{
				m_ChannelID = value;
			}
		}
		/// <summary>
		/// ResetX and ShouldSerializeX are found by name by the property grid and the designer
		/// serializer; channel 0 counts as the default and is not serialized.
		/// </summary>
		public void ResetChannelID()
		{
			ChannelID = 0;
		}
		public bool ShouldSerializeChannelID()
		{
			return ( ChannelID != 0 );
		}
		#endregion

		#region PulseInMode
		/// <summary>
		/// Template for most enum properties below. The getter returns NOT_SUPPORT when the feature
		/// bit is clear, reads the channel property when open, and otherwise returns the cached
		/// field.
		/// </summary>
		[
		Description("Sets the encoder feedback pulse input mode for this axis."),
		Category("Pulse In")]
		public DevPulseInMode PulseInMode
		{
			get
			{
				// Checked before Handle, so an unsupported feature reports NOT_SUPPORT without any
				// device access, even when open.
				if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInMethod) == 0)					// not supported
				{
					return DevPulseInMode.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					// The library returns a double, which is truncated into the uint cache; for
					// example 2.0 becomes 2. The read status is not checked here.
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInMode, ref dValue);
					m_PulseInMode = (uint)dValue;
					return (DevPulseInMode)m_PulseInMode;
				}
				else
				{
					return (DevPulseInMode)m_PulseInMode;
				}
			}
			// Stores into the backing field first, so the cache holds the new value even if the
			// device write is skipped or fails. designValue only changes on a successful write, or
			// when closed.
			set
			{
				m_PulseInMode = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					double dValue = (double)m_PulseInMode;
					// With an open handle, NOT_SUPPORT is never written to the device and leaves
					// designValue unchanged.
					if (m_PulseInMode == (uint)DevPulseInMode.NOT_SUPPORT)
						return;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInMode, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						// The two config-access codes fail silently. Any other error shows a
						// message box with the code in hex; for example 255 is shown as "0xff".
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set PulseInMode=" + m_PulseInMode.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.PulseInMode = value;
					}
				}
				else
				{
					designValue.PulseInMode = value;
				}
			}
		}
		/// <summary>
		/// Picks the default from the feature bit, so the designer's reset gives NOT_SUPPORT on
		/// devices that lack the feature.
		/// </summary>
		public void ResetPulseInMode()
		{
			if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInMethod) == 0)
				PulseInMode = DevPulseInMode.NOT_SUPPORT;
			else
				PulseInMode = DevPulseInMode.AB_1X;
		}
		/// <summary>
		/// Calls the getter, so when open this reads from the device; only values that differ from
		/// the feature-dependent default are serialized.
		/// </summary>
		public bool ShouldSerializePulseInMode()
		{
			if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInMethod) == 0)
				return ( PulseInMode != DevPulseInMode.NOT_SUPPORT );
			else
				return ( PulseInMode != DevPulseInMode.AB_1X );
		}
		#endregion

		#region PulseInLogic
		/// <summary>
		/// Same get/set pattern as PulseInMode, gated by the PlsInLogic bit; the supported default
		/// is PIN_ACT_HIGH.
		/// </summary>
		[
		Description("Sets the active logic for encoder feedback pulse input signal."),
		Category("Pulse In")]
		public PulseInLogic PulseInLogic
		{
			get
			{
				if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInLogic) == 0)		// not supported
				{
					return PulseInLogic.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInLogic, ref dValue);
					m_PulseInLogic = (uint)dValue;
					return (PulseInLogic)m_PulseInLogic;
				}
				else
				{
					return (PulseInLogic)m_PulseInLogic;
				}
			}
			set
			{
				m_PulseInLogic = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					double dValue = (double)m_PulseInLogic;
					if (m_PulseInLogic == (uint)PulseInLogic.NOT_SUPPORT)
						return;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInLogic, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set PulseInLogic=" + m_PulseInLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.PulseInLogic = value;
					}
				}
				else
				{
					designValue.PulseInLogic = value;
				}
			}
		}
		public void ResetPulseInLogic()
		{
			if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInLogic) == 0)		// not supported
				PulseInLogic = PulseInLogic.NOT_SUPPORT;
			else
				PulseInLogic = PulseInLogic.PIN_ACT_HIGH;
		}
		public bool ShouldSerializePulseInLogic()
		{
			if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInLogic) == 0)		// not supported
				return ( PulseInLogic != PulseInLogic.NOT_SUPPORT );
			else
				return ( PulseInLogic != PulseInLogic.PIN_ACT_HIGH );
		}
		#endregion

		#region PulseInMaxFreq
		/// <summary>
		/// Gated by the PlsInMaxFreq bit. Unlike PulseInMode, the getter turns an
		/// InvalidConfigAccess read status into NOT_SUPPORT. There is no Reset or ShouldSerialize
		/// pair for it.
		/// </summary>
		[
		Description("Sets the maximum frequency of encoder pulse."),
		Category("Pulse In")]
		public DevPulseInMaxFreq PulseInMaxFreq
		{
			get
			{
				if( (FtPulseInMap & (uint)SystemPulseInMap.PlsInMaxFreq) == 0)		// not supported
				{
					return DevPulseInMaxFreq.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint result = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInMaxFreq, ref dValue);
					// The cache is overwritten before the status is tested, so it takes the read
					// value even when NOT_SUPPORT is returned.
					m_PulseInMaxFreq = (uint)dValue;
					if( result == (uint)ErrorCode.InvalidConfigAccess )
					{
						return DevPulseInMaxFreq.NOT_SUPPORT;
					}
				}
				return (DevPulseInMaxFreq)m_PulseInMaxFreq;
			}
			set
			{
				m_PulseInMaxFreq = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					double dValue = (double)m_PulseInMaxFreq;
					// This setter has no NOT_SUPPORT check, so any enum value is sent to the
					// device as is.
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_PlsInMaxFreq, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set PulseInMaxFreq=" + m_PulseInMaxFreq.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.PulseInMaxFreq = value;
					}
				}
				else
				{
					designValue.PulseInMaxFreq = value;
				}
			}
		}
		#endregion

		#region ExtPulseInMode
		/// <summary>
		/// Gated by the PhaseAx4 bit of FtExtDriveMap; a read status of InvalidConfigAccess also
		/// yields NOT_SUPPORT.
		/// </summary>
		[
		Description("Sets the pulse input mode for external drive."),
		Category("External Drive")]
		public ExtPulseInMode ExtPulseInMode
		{
			get
			{
				if( (FtExtDriveMap & (uint)SystemExtDriveMap.PhaseAx4) == 0)		// not supported
				{
					return ExtPulseInMode.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint result = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_ExtPulseInMode, ref dValue);
					m_ExtPulseInMode = (uint)dValue;
					if( result == (uint)ErrorCode.InvalidConfigAccess )
					{
						return ExtPulseInMode.NOT_SUPPORT;
					}
				}
				return (ExtPulseInMode)m_ExtPulseInMode;
			}
			set
			{
				m_ExtPulseInMode = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					// Skipped before the conversion, so NOT_SUPPORT never reaches the device or
					// designValue while open.
					if (m_ExtPulseInMode == (uint)ExtPulseInMode.NOT_SUPPORT)
						return;
					double dValue = (double)m_ExtPulseInMode;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_ExtPulseInMode, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set ExtPulseInMode=" + m_ExtPulseInMode.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.ExtPulseInMode = value;
					}
				}
				else
				{
					designValue.ExtPulseInMode = value;
				}
			}
		}
		public void ResetExtPulseInMode()
		{
			if( (FtExtDriveMap & (uint)SystemExtDriveMap.PhaseAx4) == 0)		// not supported
				ExtPulseInMode = ExtPulseInMode.NOT_SUPPORT;
			else
				ExtPulseInMode = ExtPulseInMode.AB_4X;
		}
		public bool ShouldSerializeExtPulseInMode()
		{
			if( (FtExtDriveMap & (uint)SystemExtDriveMap.PhaseAx4) == 0)		// not supported
				return ( ExtPulseInMode != ExtPulseInMode.NOT_SUPPORT );
			else
				return ( ExtPulseInMode != ExtPulseInMode.AB_4X );
		}
		#endregion

		#region ExtPulseNum
		/// <summary>
		/// Gated by the HandWheel bit. When the bit is clear, the getter reports 1 regardless of
		/// the cached value.
		/// </summary>
		[
		Description("The number of output driving pulses when an active edge"+
			" of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000 "+
			"other values are invalid."),
		DefaultValue(typeof(uint), "1"),
		Category("External Drive")]
		public uint ExtPulseNum
		{
			get
			{
				if ((FtExtDriveMap & (uint)SystemExtDriveMap.HandWheel) == 0)		// not supported
				{
					return 1;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_ExtDrvPlsOutput, ref dValue);
					m_ExtPulseNum = (uint)dValue;
					return m_ExtPulseNum;
				}
				return m_ExtPulseNum;
			}
			set
			{
				m_ExtPulseNum = value;
				if (Handle != IntPtr.Zero)
				{
					// The feature check only runs while open. When closed, any value, including 0
					// or values above 10,000, goes into designValue unchecked.
					if ((FtExtDriveMap & (uint)SystemExtDriveMap.HandWheel) == 0)		// not supported
					{
						return;
					}

					// Zero is raised to 1 in both the field and value, so an open set of 0 sends
					// 1.0 and records 1 in designValue.
					if (m_ExtPulseNum == 0)
					{
						m_ExtPulseNum = 1;
						value = 1;
					}
					double dValue = (double)m_ExtPulseNum;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_ExtDrvPlsOutput, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set ExtPulseNum=" + m_ExtPulseNum.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.ExtPulseNum = value;
					}
				}
				else
				{
					designValue.ExtPulseNum = value;
				}
			}
		}
		#endregion

		#region CmpDoEnable
		/// <summary>
		/// Gated by the CmpArea bit, with the same InvalidConfigAccess-to-NOT_SUPPORT rule on read;
		/// the supported default is CMP_DIS.
		/// </summary>
		[
		Description("Enables/Disables comapre DO function for this axis."),
		Category("Compare")]
		public CmpEnable CmpDoEnable
		{
			get
			{
				if ((FtCompareMap & (uint)SystemCompareMap.CmpArea) == 0)		// not supported
				{
					return CmpEnable.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_CmpDO, ref dValue);
					m_CmpDoEnable = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess )
					{
						return CmpEnable.NOT_SUPPORT;
					}
				}
				return (CmpEnable)m_CmpDoEnable;
			}
			set
			{
				m_CmpDoEnable = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_CmpDoEnable == (uint)CmpEnable.NOT_SUPPORT )
						return;
					double dValue = (double)m_CmpDoEnable;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_CmpDO, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
						{
							// This setter asks the library for its error text, using a
							// 300-character buffer, and shows it alongside the enum name instead
							// of the hex code the other setters show.
							StringBuilder errMsg = new StringBuilder( 300 );
							Motion.mAcm_GetErrorMessage(result, errMsg, 300);
							MessageBox.Show("Setting property CmpDoEnable = " + m_CmpDoEnable.ToString() + " failed with error code " + (ErrorCode)result + ":\n" + errMsg, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
						}
					}
					else
					{
                        designValue.CmpDoEnable = value;
					}
				}
				else
				{
					designValue.CmpDoEnable = value;
				}
			}
		}
		public void ResetCmpDoEnable()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpArea) == 0)		// not supported
				CmpDoEnable = CmpEnable.NOT_SUPPORT;
			else
				CmpDoEnable = CmpEnable.CMP_DIS;
		}
		public bool ShouldSerializeCmpDoEnable()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpArea) == 0)		// not supported
				return (CmpDoEnable != CmpEnable.NOT_SUPPORT);
			else
				return (CmpDoEnable != CmpEnable.CMP_DIS);
		}
		#endregion

		#region CmpDoOutputMode
		/// <summary>
		/// Gated by the CmpPluseMode bit; the supported default is CMP_PULSE, otherwise the same
		/// pattern as CmpDoEnable.
		/// </summary>
		[
		Description("Enables/Disables comapre DO function for this axis."),
		Category("Compare")]
		public CmpPulseMode CmpDoOutputMode
		{
			get
			{
				if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseMode) == 0)		// not supported
				{
					return CmpPulseMode.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Mode, ref dValue);
					m_CmpDoOutputMode = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess )
					{
						return CmpPulseMode.NOT_SUPPORT;
					}
				}
				return (CmpPulseMode)m_CmpDoOutputMode;
			}
			set
			{
				m_CmpDoOutputMode = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_CmpDoOutputMode == (uint)CmpPulseMode.NOT_SUPPORT )
						return;
					double dValue = (double)m_CmpDoOutputMode;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Mode, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set CmpDoOutputMode=" + m_CmpDoOutputMode.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.CmpDoOutputMode = value;
					}
				}
				else
				{
					designValue.CmpDoOutputMode = value;
				}
			}
		}
		public void ResetCmpDoOutputMode()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseMode) == 0)		// not supported
				CmpDoOutputMode = CmpPulseMode.NOT_SUPPORT;
			else
				CmpDoOutputMode = CmpPulseMode.CMP_PULSE;
		}
		public bool ShouldSerializeCmpDoOutputMode()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseMode) == 0)		// not supported
				return (CmpDoOutputMode != CmpPulseMode.NOT_SUPPORT);
			else
				return (CmpDoOutputMode != CmpPulseMode.CMP_PULSE);
		}
		#endregion

		#region CmpDoLogic
		/// <summary>
		/// Gated by the CmpPluseLogic bit; the supported default is CP_ACT_LOW.
		/// </summary>
		[
		Description("Enables/Disables comapre DO function for this axis."),
		Category("Compare")]
		public CmpPulseLogic CmpDoLogic
		{
			get
			{
				if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseLogic) == 0)		// not supported
				{
					return CmpPulseLogic.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_LogicV, ref dValue);
					m_CmpDoLogic = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess )
					{
						return CmpPulseLogic.NOT_SUPPORT;
					}
				}
				return (CmpPulseLogic)m_CmpDoLogic;
			}
			set
			{
				m_CmpDoLogic = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_CmpDoLogic == (uint)CmpPulseLogic.NOT_SUPPORT )
						return;
					double dValue = (double)m_CmpDoLogic;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_LogicV, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set CmpDoLogic=" + m_CmpDoLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.CmpDoLogic = value;
					}
				}
				else
				{
					designValue.CmpDoLogic = value;
				}
			}
		}
		public void ResetCmpDoLogic()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseLogic) == 0)		// not supported
				CmpDoLogic = CmpPulseLogic.NOT_SUPPORT;
			else
				CmpDoLogic = CmpPulseLogic.CP_ACT_LOW;
		}
		public bool ShouldSerializeCmpDoLogic()
		{
			if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseLogic) == 0)		// not supported
				return (CmpDoLogic != CmpPulseLogic.NOT_SUPPORT);
			else
				return (CmpDoLogic != CmpPulseLogic.CP_ACT_LOW);
		}
		#endregion

		#region CmpDoPulseWidth
		/// <summary>
		/// Returns 0 when the CmpPluseWidth bit is clear. The setter checks that bit only while
		/// open and then returns before touching designValue. The read status is ignored.
		/// </summary>
		[
		Description("Enables/Disables comapre DO function for this axis."),
		Category("Compare")]
		public uint CmpDoPulseWidth
		{
			get
			{
				if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseWidth) == 0)			// not supported
				{
					return 0;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Width, ref dValue);
					m_CmpDoPulseWidth = (uint)dValue;
				}
				return m_CmpDoPulseWidth;
			}
			set
			{
				m_CmpDoPulseWidth = value;
				if (Handle != IntPtr.Zero)
				{
					if ((FtCompareMap & (uint)SystemCompareMap.CmpPluseWidth) == 0)			// not supported
					{
						return;
					}
					double dValue = (double)m_CmpDoPulseWidth;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Width, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set CmpDoPulseWidth=" + m_CmpDoPulseWidth.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.CmpDoPulseWidth = value;
					}
				}
				else
				{
					designValue.CmpDoPulseWidth = value;
				}
			}
		}
		#endregion

		#region CmpDoLinkPulseIn
		/// <summary>
		/// The getter is gated by CmpArea, but the setter has no feature check and writes whenever
		/// open.
		/// </summary>
		[
		Description("Enables/Disables comapre DO function for this axis."),
		Category("Compare")]
		public uint CmpDoLinkPulseIn
		{
			get
			{
				if ((FtCompareMap & (uint)SystemCompareMap.CmpArea) == 0)		// not supported
				{
					return 0;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Link, ref dValue);
					m_CmpDoLinkPulseIn = (uint)dValue;
				}
				return m_CmpDoLinkPulseIn;
			}
			set
			{
				m_CmpDoLinkPulseIn = value;
				if (Handle != IntPtr.Zero)
				{
					double dValue = (double)m_CmpDoLinkPulseIn;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_DO_Pls_Link, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set CmpDoLinkPulseIn=" + m_CmpDoLinkPulseIn.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.CmpDoLinkPulseIn = value;
					}
				}
				else
				{
					designValue.CmpDoLinkPulseIn = value;
				}
			}
		}
		#endregion

		#region MultiCmpDeviation
		/// <summary>
		/// No feature bit gates this property: whenever Handle is set, it reads and writes the
		/// device directly.
		/// </summary>
		[
		Description("Sets the deviation when in multi-comparison for this axis(Unit:pulse,Range:0-31)."),
		DefaultValue(typeof(uint), "0"),
		Category("Multi-axis compare")]
		public uint MultiCmpDeviation
		{
			get
			{
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_MultiCmpDeviation, ref dValue);
					m_MultiCmpDeviation = (uint)dValue;
				}
				return m_MultiCmpDeviation;
			}
			set
			{
				m_MultiCmpDeviation = value;
				if (Handle != IntPtr.Zero)
				{
					double dValue = (double)m_MultiCmpDeviation;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_MultiCmpDeviation, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set MultiCmpDeviation=" + m_MultiCmpDeviation.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.MultiCmpDeviation = value;
					}
				}
				else
				{
					designValue.MultiCmpDeviation = value;
				}
			}
		}
		#endregion

		#region LatchLogic
		/// <summary>
		/// Gated by the LatchLogic bit; the supported default is LATCH_ACT_HIGH.
		/// </summary>
		[
		Description("Sets the active logic for latch signal."),
		Category("Latch")]
		public LatchLogic LatchLogic
		{
			get
			{
				if ((FtLatchMap & (uint)SystemLatchMap.LatchLogic)== 0)			// not supported
				{
					return LatchLogic.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err=0;
					err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LIO_LatchLogic, ref dValue);
					m_LatchLogic = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess )
					{
						return LatchLogic.NOT_SUPPORT;
					}
			
				}
				return (LatchLogic)m_LatchLogic;
			}
			set
			{
				m_LatchLogic = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_LatchLogic == (uint)LatchLogic.NOT_SUPPORT )
						return;
					double dValue = (double)m_LatchLogic;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LIO_LatchLogic, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set LatchLogic=" + m_LatchLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.LatchLogic = value;
					}
				}
				else
				{
					designValue.LatchLogic = value;
				}
			}
		}
		public void ResetLatchLogic()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.LatchLogic)== 0)			// not supported
				LatchLogic = LatchLogic.NOT_SUPPORT;
			else
				LatchLogic = LatchLogic.LATCH_ACT_HIGH;
		}
		public bool ShouldSerializeLatchLogic()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.LatchLogic)== 0)			// not supported
				return( LatchLogic != LatchLogic.NOT_SUPPORT );
			else
				return( LatchLogic != LatchLogic.LATCH_ACT_HIGH );
		}
		#endregion

		#region LatchEnable
		/// <summary>
		/// Gated by the Latch bit; the supported default is LATCH_DIS. Open and LoadConfig both
		/// apply it after the other latch settings.
		/// </summary>
		[
		Description("Enables/Disables latch function for this axis."),
		Category("Latch")]
		public LatchEnable LatchEnable
		{
			get
			{
				if ((FtLatchMap & (uint)SystemLatchMap.Latch)== 0)			// not supported
				{
					return LatchEnable.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchEnable, ref dValue);
					m_LatchEnable = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess )
					{
						return LatchEnable.NOT_SUPPORT;
					}
				}
				return (LatchEnable)m_LatchEnable;
			}
			set
			{
				m_LatchEnable = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_LatchEnable == (uint)LatchEnable.NOT_SUPPORT )
						return;
					double dValue = (double)m_LatchEnable;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchEnable, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set LatchEnable=" + m_LatchEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.LatchEnable = value;
					}
				}
				else
				{
					designValue.LatchEnable = value;
				}
			}
		}
		public void ResetLatchEnable()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.Latch)== 0)			// not supported
				LatchEnable = LatchEnable.NOT_SUPPORT;
			else
				LatchEnable = LatchEnable.LATCH_DIS;
		}
		public bool ShouldSerializeLatchEnable()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.Latch)== 0)			// not supported
				return( LatchEnable != LatchEnable.NOT_SUPPORT );
			else
				return( LatchEnable != LatchEnable.LATCH_DIS );
		}
		#endregion

		#region LatchBufMinDist
		/// <summary>
		/// Returns 0 when the LatchBuffer bit is clear. The device value is stored without
		/// truncation, and the setter's feature check only runs while open.
		/// </summary>
		[
		Description("Sets the minimal interval(Unit:PPU) of latch buffer for this axis."),
		DefaultValue(typeof(double), "0"),
		Category("Latch")]
		public double LatchBufMinDist
		{
			get
			{
				if ((FtLatchMap & (uint)SystemLatchMap.LatchBuffer)== 0)			// not supported
				{
					return 0;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchBufMinDist, ref dValue);
					m_LatchBufMinDist = dValue;
					return m_LatchBufMinDist;
				}
				return m_LatchBufMinDist;
			}
			set
			{
				m_LatchBufMinDist = value;
				if (Handle != IntPtr.Zero)
				{
					if ((FtLatchMap & (uint)SystemLatchMap.LatchBuffer)== 0)			// not supported
					{
						return;
					}
					double dValue = (double)m_LatchBufMinDist;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchBufMinDist, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set LatchBufMinDist=" + m_LatchBufMinDist.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.LatchBufMinDist = value;
					}
				}
				else
				{
					designValue.LatchBufMinDist = value;
				}
			}
		}
		#endregion

		#region LatchBufEdge
		/// <summary>
		/// Gated by the LatchTriggerMethod bit. Unlike the other getters, both config-access codes
		/// from the read map to NOT_SUPPORT.
		/// </summary>
		[
		Description("Sets trigger method of latch buffer for this axis."),
		Category("Latch")]
		public LatchBufEdge LatchBufEdge
		{
			get
			{
				if ((FtLatchMap & (uint)SystemLatchMap.LatchTriggerMethod)== 0)			// not supported
				{
					return LatchBufEdge.NOT_SUPPORT;
				}
				if (Handle != IntPtr.Zero)
				{
					double	dValue = 0;
					uint err=0;
					err = Motion.mAcm_GetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchBufEdge, ref dValue);
					m_LatchBufEdge = (uint)dValue;
					if( err == (uint)ErrorCode.InvalidConfigAccess || err == (uint)ErrorCode.OneDevInvalidCfgAccess )
					{
						return LatchBufEdge.NOT_SUPPORT;
					}
				}
				return (LatchBufEdge)m_LatchBufEdge;
			}
			set
			{
				m_LatchBufEdge = (uint)value;
				if (Handle != IntPtr.Zero)
				{
					if( m_LatchBufEdge == (uint)LatchBufEdge.NOT_SUPPORT )
						return;
					double dValue = (double)m_LatchBufEdge;
					result = Motion.mAcm_SetChannelProperty(Handle, ChannelID, (uint)ChannelProperty.CH_LatchBufEdge, dValue);
					if( result != (uint)ErrorCode.SUCCESS )
					{
						if( result != (uint)ErrorCode.InvalidConfigAccess && result != (uint)ErrorCode.OneDevInvalidCfgAccess )
							MessageBox.Show("Set LatchBufEdge=" + m_LatchBufEdge.ToString() + " failed with Error Code[0x" + Convert.ToString((Int32)result,16) + "]:" + ((ErrorCode)result), "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);	
					}
					else
					{
                        designValue.LatchBufEdge = value;
					}
				}
				else
				{
					designValue.LatchBufEdge = value;
				}
			}
		}
		public void ResetLatchBufEdge()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.LatchTriggerMethod)== 0)			// not supported
				LatchBufEdge = LatchBufEdge.NOT_SUPPORT;
			else
				LatchBufEdge = LatchBufEdge.LATCH_BUF_RISING_EDGE;
		}
		public bool ShouldSerializeLatchBufEdge()
		{
			if ((FtLatchMap & (uint)SystemLatchMap.LatchTriggerMethod)== 0)			// not supported
				return( LatchBufEdge != LatchBufEdge.NOT_SUPPORT );
			else
				return( LatchBufEdge != LatchBufEdge.LATCH_BUF_RISING_EDGE );
		}
		#endregion

		#region DesignValue
		#region DesignValue
		/// <summary>
		/// A value type held directly in the component, so assignments to its members change the
		/// component's own copy. It has one member per replayed property plus ALMFilterTime.
		/// </summary>
		private struct DesignValue
		{
			public DevPulseInMode	PulseInMode;
			public PulseInLogic		PulseInLogic;
			public DevPulseInMaxFreq PulseInMaxFreq;
			public uint				ExtPulseNum;
			public ExtPulseInMode	ExtPulseInMode;

			public CmpEnable		CmpDoEnable;
			public CmpPulseMode		CmpDoOutputMode;
			public CmpPulseLogic	CmpDoLogic;
			public uint				CmpDoPulseWidth;
			public uint				CmpDoLinkPulseIn;
			public uint   			MultiCmpDeviation;

			public LatchLogic		LatchLogic;
			public LatchEnable		LatchEnable;
			public double			LatchBufMinDist;
			public LatchBufEdge		LatchBufEdge;
			public DIFilterTime		ALMFilterTime;
		}
		#endregion
		/// <summary>
		/// Copies the current backing fields into designValue. The constructors call it so the
		/// initial defaults (AB_1X, AB_4X, 1, zeros) become the design values; a later call
		/// overwrites any design values with the cached fields.
		/// </summary>
		public void InitializeDesignValue()
		{
			designValue.PulseInMode = (DevPulseInMode)m_PulseInMode;
			designValue.PulseInLogic = (PulseInLogic)m_PulseInLogic;
			designValue.PulseInMaxFreq = (DevPulseInMaxFreq)m_PulseInMaxFreq;

			designValue.CmpDoEnable = (CmpEnable)m_CmpDoEnable;
			designValue.CmpDoOutputMode = (CmpPulseMode)m_CmpDoOutputMode;
			designValue.CmpDoLogic = (CmpPulseLogic)m_CmpDoLogic;
			designValue.CmpDoPulseWidth = m_CmpDoPulseWidth;
			designValue.CmpDoLinkPulseIn = m_CmpDoLinkPulseIn;
			designValue.MultiCmpDeviation = m_MultiCmpDeviation;

			designValue.ExtPulseNum = m_ExtPulseNum;
			designValue.ExtPulseInMode = (ExtPulseInMode)m_ExtPulseInMode;

			designValue.LatchLogic = (LatchLogic)m_LatchLogic;
			designValue.LatchBufMinDist = m_LatchBufMinDist;
			designValue.LatchBufEdge = (LatchBufEdge)m_LatchBufEdge;
			designValue.LatchEnable = (LatchEnable)m_LatchEnable;
		} 
		#endregion

		/// <summary>
		/// Acts only when Handle is zero, so a second call does nothing. err is set to SUCCESS and
		/// never changed, so the return value is SUCCESS whenever the method returns.
		/// </summary>
		public uint Open()
		{
			uint err = (uint)ErrorCode.SUCCESS;
			if (Handle == IntPtr.Zero)
			{
				// Dereferences MotionDevice, so it must be assigned first. If the device's handle
				// is still zero, the counter stays closed and nothing is replayed.
				Handle = m_MotionDevice.Handle;
				
				if (err == (uint)ErrorCode.SUCCESS && UseDesignValue)
				{
					// Each setter applies its own feature and NOT_SUPPORT checks and may show a
					// message box on failure. Failures don't change Open's result. LatchEnable is
					// applied after the other latch settings.
					PulseInMode = designValue.PulseInMode;
					PulseInLogic = designValue.PulseInLogic;
					PulseInMaxFreq = designValue.PulseInMaxFreq;
					CmpDoEnable = designValue.CmpDoEnable;
					CmpDoOutputMode = designValue.CmpDoOutputMode;
					CmpDoLogic = designValue.CmpDoLogic;
					CmpDoPulseWidth = designValue.CmpDoPulseWidth;
					CmpDoLinkPulseIn = designValue.CmpDoLinkPulseIn ;
					MultiCmpDeviation = designValue.MultiCmpDeviation ;
					ExtPulseNum = designValue.ExtPulseNum ;
					ExtPulseInMode = designValue.ExtPulseInMode;
					LatchLogic = designValue.LatchLogic;
					LatchBufMinDist = designValue.LatchBufMinDist;
					LatchBufEdge = designValue.LatchBufEdge;
					LatchEnable = designValue.LatchEnable ;
				}
			}
			return err;
		}

		/// <summary>
		/// Only zeroes Handle and returns SUCCESS. Afterwards, the properties fall back to cached
		/// fields and the fixed feature maps.
		/// </summary>
		public uint Close()
		{
			int err = (int)ErrorCode.SUCCESS; 
			if (Handle != IntPtr.Zero)
			{
				Handle = IntPtr.Zero;
			}
			return (uint)err;
		}

		/// <summary>
		/// The counter operations below pass Handle and ChannelID straight to the library with no
		/// open check and return its status unchanged.
		/// </summary>
		public uint SetActualPosition(double Position)
		{
			return Motion.mAcm_DaqCntSetCounterData(Handle, ChannelID, Position);
		}
		public uint GetActualPosition(ref double Position)
		{
			return Motion.mAcm_DaqCntGetCounterData(Handle, ChannelID, ref Position);
		}
		public uint SetExtDrivePosition(double Position)
		{
			return Motion.mAcm_DaqCntSetExtDriveData(Handle, ChannelID, Position);
		}
		public uint GetExtDrivePosition(ref double Position)
		{
			return Motion.mAcm_DaqCntGetExtDriveData(Handle, ChannelID, ref Position);
		}
		public uint TriggerLatch()
		{
			return Motion.mAcm_DaqCntTriggerLatch(Handle, ChannelID);
		}
		public uint SetCmpData(double CmpPosition)
		{
			return Motion.mAcm_DaqCntSetCmpData(Handle, ChannelID, CmpPosition);
		}
		/// <summary>
		/// ArrayCount is passed separately from the array, so the caller must keep it within
		/// TableArray's length.
		/// </summary>
		public uint SetCmpTable(double[] TableArray, int ArrayCount)
		{
			return Motion.mAcm_DaqCntSetCmpTable(Handle, ChannelID, TableArray, ArrayCount);
		}
		public uint SetCmpAuto(double Start, double End, double Interval)
		{
			return Motion.mAcm_DaqCntSetCmpAuto(Handle, ChannelID, Start, End, Interval);
		}
		public uint GetCmpData(ref double CmpPosition)
		{
			return Motion.mAcm_DaqCntGetCmpData(Handle, ChannelID, ref CmpPosition);
		}
		public uint ResetLatch()
		{
			return Motion.mAcm_DaqCntResetLatch(Handle, ChannelID);
		}
		/// <summary>
		/// DataCnt is passed by reference, so the library can use it both as input and to report
		/// back a count.
		/// </summary>
		public uint ReadLatchBuffer(double[] LatchDataArray, ref uint DataCnt)
		{
			return Motion.mAcm_DaqCntReadLatchBuffer(Handle, ChannelID, LatchDataArray, ref DataCnt);
		}
		public uint ResetLatchBuffer()
		{
			return Motion.mAcm_DaqCntResetLatch(Handle, ChannelID);
		}
		public uint GetLatchBufferStatus(ref uint RemainCnt, ref uint SpaceCnt)
		{
			return Motion.mAcm_DaqCntGetLatchBufferStatus(Handle, ChannelID, ref RemainCnt, ref SpaceCnt);
		}

		#region Profile
		#region IniFile
		/// <summary>
		/// Wraps the Windows private-profile API for one file path; each call opens the file by
		/// path, with no handle kept between calls.
		/// </summary>
		public class IniFile
		{
			public string path;
			[System.Runtime.InteropServices.DllImport("kernel32")]
			private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
			[System.Runtime.InteropServices.DllImport("kernel32")]
			private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filepath);

			public IniFile(string INIPath)
			{
				path = INIPath;
			}
			/// <summary>
			/// Write data to INI File
			/// </summary>
			/// <PARAM name="Section"></PARAM>
			/// <PARAM name="Key"></PARAM>
			/// <PARAM name="Value"></PARAM>
			public void IniWriteValue(string Section, string Key, string Value)
			{
				// The API's return value is discarded, so a failed write is not reported.
				WritePrivateProfileString(Section, Key, Value, path);
			}
    
			/// <summary>
			/// Read Data Value From INI File
			/// </summary>
			/// <PARAM name="Section"></PARAM>
			/// <PARAM name="Key"></PARAM>
			/// <returns></returns>
			public string IniReadValue(string Section, string Key)
			{
				// Reads into a 255-character buffer. A missing key yields the "" default, and
				// LoadConfig treats "" as invalid.
				System.Text.StringBuilder temp = new System.Text.StringBuilder(255); 
				GetPrivateProfileString(Section, Key, "", temp, 255, path); 
				return temp.ToString(); 
			}
		}
		#endregion
		/// <summary>
		/// Needs a device and an open handle, otherwise it returns InvalidDeviceNumber. Each getter
		/// reads the live device value, which is written as an unsigned integer string under a
		/// fixed key. err is used as scratch for these numbers before it is reset.
		/// </summary>
		public uint SaveConfig(string ConfigPath, string SectionName)
		{
			uint err;
			if (m_MotionDevice != null)
			{
				if (Handle != IntPtr.Zero)
				{
					try
					{
						IniFile appini;
						appini = new IniFile(ConfigPath);

						// The key spelling "PlsInMde" must match the one LoadConfig reads.
						err = (uint)(PulseInMode);
						appini.IniWriteValue(SectionName,"PlsInMde",err.ToString());
						err = (uint)(PulseInLogic);
						appini.IniWriteValue(SectionName,"PlsInLogic",err.ToString());
						err = (uint)(PulseInMaxFreq);
						appini.IniWriteValue(SectionName,"PlsInMaxFreq",err.ToString());

						err = (uint)(LatchEnable);
						appini.IniWriteValue(SectionName,"LatchEn",err.ToString());
						err = (uint)(LatchLogic);
						appini.IniWriteValue(SectionName,"LatchLogic",err.ToString());
						// The double is cast to uint before writing, so a distance of 2.75 is
						// stored as "2".
						err = (uint)(LatchBufMinDist);
						appini.IniWriteValue(SectionName,"LatchBufMinDist",err.ToString());
						err = (uint)(LatchBufEdge );
						appini.IniWriteValue(SectionName,"LatchBufEdge",err.ToString());


						err = (uint)(ExtPulseInMode );
						appini.IniWriteValue(SectionName,"ExtPulseInMode",err.ToString());
						err = (uint)(ExtPulseNum );
						appini.IniWriteValue(SectionName,"ExtPulseNum",err.ToString());

						err = (uint)(CmpDoEnable);
						appini.IniWriteValue(SectionName,"CmpDoEnable",err.ToString());
						err = (uint)(CmpDoOutputMode);
						appini.IniWriteValue(SectionName,"CmpDoOutputMode",err.ToString());
						err = (uint)(CmpDoLogic );
						appini.IniWriteValue(SectionName,"CmpDoLogic",err.ToString());
						err = (uint)(CmpDoPulseWidth);
						appini.IniWriteValue(SectionName,"CmpDoPulseWidth",err.ToString());
						err = (uint)(CmpDoLinkPulseIn);
						appini.IniWriteValue(SectionName,"CmpDoLinkPulseIn",err.ToString());
						err = (uint)(MultiCmpDeviation );
						appini.IniWriteValue(SectionName,"MultiCmpDeviation",err.ToString());

						// Reached only after every key is written; an exception from any getter or
						// write ends up in the catch instead.
						err = 0;
					}
					catch( Exception )
					{
						err = (uint)ErrorCode.ReadPrivateProfileStringErr;
					}
				}
				else
				{
					return (uint)ErrorCode.InvalidDeviceNumber;
				}
			}
			else
			{
				return (uint)ErrorCode.InvalidDeviceNumber;
			}
			
			return err;
		}

		/// <summary>
		/// Formats a double, using the integer and fraction parts only to measure length. For 3.25
		/// the parts are "3" and ".25", giving "3.25" (4 characters ≤ 16), so dValue.ToString() is
		/// returned. For longer joined strings, the joined text is returned, cut to 20 characters.
		/// </summary>
		private string DoubleToString( double dValue )
		{
			double fInt = Math.Floor( dValue );
			double fFraction = dValue - fInt;
			string strFraction = fFraction.ToString().Substring(1);
			// For negatives, Ceiling keeps the fraction on the same side of zero. For -3.25: fInt
			// becomes -3, the fraction -0.25 gives "-0.25", and Substring(2) gives ".25".
			if( dValue < 0 )
			{
				fInt = Math.Ceiling( dValue );
				fFraction = dValue - fInt;
				strFraction = fFraction.ToString().Substring(2);
			}
			string strInt = fInt.ToString() + strFraction;
			if( strInt.Length <= 16 )
				return dValue.ToString();
			else if( strInt.Length <= 20 )
				return strInt;
			else
				return strInt.Substring( 0, 20 );
		}
		/// <summary>
		/// Same device and handle preconditions as SaveConfig, plus the file must exist. Keys are
		/// applied to the device one by one, so an invalid key returns its own error code after the
		/// earlier keys have already been applied. Parse exceptions map to
		/// ReadPrivateProfileStringErr.
		/// </summary>
		public uint LoadConfig(string ConfigPath, string SectionName)
		{
			uint err ;
			if (m_MotionDevice != null)
			{
				if (Handle != IntPtr.Zero)
				{
					bool bExist = System.IO.File.Exists( ConfigPath );
					if( !bExist )
						return (uint)ErrorCode.ReadPrivateProfileStringErr;
					try
					{
						IniFile appini;
						appini = new IniFile(ConfigPath);

						string strValue = appini.IniReadValue(SectionName,"PlsInMde");
						// A mode is rejected if it has any bit outside the device's mode map. For
						// example, with a map of 5 (binary 101), a value of 2 gives 7 > 5 and is
						// rejected, while 4 gives 5 and is accepted.
						if ( strValue == "" || (Convert.ToUInt32(strValue) | FtPulseInModeMap ) > FtPulseInModeMap )
							return (uint)ErrorCode.PulseInModeInvalid;
						else
							PulseInMode = (DevPulseInMode)Convert.ToUInt32(appini.IniReadValue(SectionName,"PlsInMde"));

						strValue = appini.IniReadValue(SectionName,"PlsInLogic");
						// Convert.ToUInt32 throws for negative or non-numeric text, so such values
						// end in the catch rather than returning PulseInLogicInvalid.
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.PulseInLogicInvalid;
						else
							PulseInLogic = (PulseInLogic)Convert.ToUInt32(appini.IniReadValue(SectionName,"PlsInLogic"));

						strValue = appini.IniReadValue(SectionName,"PlsInMaxFreq");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 4 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.PulseInMaxFreqInvalid;
						else
							PulseInMaxFreq = (DevPulseInMaxFreq)Convert.ToUInt32(appini.IniReadValue(SectionName,"PlsInMaxFreq"));

						strValue = appini.IniReadValue(SectionName,"ExtPulseInMode");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 4 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.ExtPulseInModeInvalid;
						else
							ExtPulseInMode = (ExtPulseInMode)Convert.ToUInt32(appini.IniReadValue(SectionName,"ExtPulseInMode"));
						strValue = appini.IniReadValue(SectionName,"ExtPulseNum");
						// Accepts 0 to 10,000. Since Handle is open here, the setter turns 0 into
						// 1 before writing.
						if ( strValue == "" || Convert.ToUInt32(strValue) > 10000 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.ExtPulseNumInvalid;
						else
							ExtPulseNum = Convert.ToUInt32(appini.IniReadValue(SectionName,"ExtPulseNum"));

						strValue = appini.IniReadValue(SectionName,"CmpDoEnable");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpEnableInvalid;
						else
							CmpDoEnable = (CmpEnable)Convert.ToUInt32(appini.IniReadValue(SectionName,"CmpDoEnable"));
						strValue = appini.IniReadValue(SectionName,"CmpDoOutputMode");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpPulseModeInvalid;
						else
							CmpDoOutputMode = (CmpPulseMode)Convert.ToUInt32(appini.IniReadValue(SectionName,"CmpDoOutputMode"));
						strValue = appini.IniReadValue(SectionName,"CmpDoLogic");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpPulseLogicInvalid;
						else
							CmpDoLogic = (CmpPulseLogic)Convert.ToUInt32(appini.IniReadValue(SectionName,"CmpDoLogic"));
						strValue = appini.IniReadValue(SectionName,"CmpDoPulseWidth");
						// Widths up to 1,000,000 pass; a failure returns CmpLeadPulseInvalid.
						if ( strValue == "" || Convert.ToUInt32(strValue) > 1000000 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpLeadPulseInvalid;
						else
							CmpDoPulseWidth = Convert.ToUInt32(appini.IniReadValue(SectionName,"CmpDoPulseWidth"));
						strValue = appini.IniReadValue(SectionName,"CmpDoLinkPulseIn");
						// A failure here returns CmpPulseLogicInvalid, the same code used for
						// CmpDoLogic.
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpPulseLogicInvalid;
						else
							CmpDoLinkPulseIn = Convert.ToUInt32(appini.IniReadValue(SectionName,"CmpDoLinkPulseIn"));
						// Values up to 65,535 pass this check before the setter sends them to the
						// device.
						strValue = appini.IniReadValue(SectionName,"MultiCmpDeviation");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 65535 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.CmpMultiDeviationInvalid;
						else
							MultiCmpDeviation = Convert.ToUInt32(appini.IniReadValue(SectionName,"MultiCmpDeviation"));

						strValue = appini.IniReadValue(SectionName,"LatchLogic");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.LatchLogicInvalid;
						else
							LatchLogic = (LatchLogic)Convert.ToUInt32(appini.IniReadValue(SectionName,"LatchLogic"));
						strValue = appini.IniReadValue(SectionName,"LatchBufMinDist");
						if ( strValue == "" )
							return (uint)ErrorCode.LatchBufMinDistInvalid;
						else
							LatchBufMinDist = Convert.ToDouble(appini.IniReadValue(SectionName,"LatchBufMinDist"));
						strValue = appini.IniReadValue(SectionName,"LatchBufEdge");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 65535 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.LatchBufEdgeInvalid;
						else
							LatchBufEdge = (LatchBufEdge)Convert.ToUInt32(appini.IniReadValue(SectionName,"LatchBufEdge"));
						// Applied last, after the latch logic, distance and edge, in the same
						// order Open uses.
						strValue = appini.IniReadValue(SectionName,"LatchEn");
						if ( strValue == "" || Convert.ToUInt32(strValue) > 2 || Convert.ToInt32(strValue) < 0)
							return (uint)ErrorCode.LatchEnableInvalid;
						else
							LatchEnable = (LatchEnable)Convert.ToUInt32(appini.IniReadValue(SectionName,"LatchEn"));
						// Reached only when every key passed validation and was applied.
						err=0;
					}
					catch( Exception )
					{
						err = (uint)ErrorCode.ReadPrivateProfileStringErr;
					}
				}
				else
				{
					return (uint)ErrorCode.InvalidDeviceNumber;
				}
			}
			else
			{
				return (uint)ErrorCode.InvalidDeviceNumber;
			}
			return err;
		}
		#endregion		// Profile
	}
}
