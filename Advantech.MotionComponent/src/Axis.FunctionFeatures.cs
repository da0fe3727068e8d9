/*
 * Reports which features an axis supports and holds its maximum velocity and acceleration limits.
 * Each Ft getter returns a bit mask. When Handle is nonzero, it reads the mask from the driver
 * with Motion.mAcm_GetProperty into its matching m_Ft backing field and returns 0 if that call
 * fails. When Handle is zero, it falls back to a fixed table keyed on the
 * m_MotionDevice.DeviceType string, which yields 0 for unknown names or a null device. CfgMaxVel
 * and CfgMaxAcc keep their value in a backing field and in designValue, and push it to the driver
 * only while a handle is open. All of these members share Handle, m_MotionDevice and the result
 * field with the rest of the class.
 */
namespace Advantech.MotionComponent
{
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using Advantech.Motion;
using Microsoft.Win32;

	/// <summary>
	/// This class represents a motion axis
	/// </summary>
	public partial class Axis:System.ComponentModel.Component
	{
		#region Get Features:

		/// <summary>
		/// The software minus limit features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The software minus limit features supported by this motion axis.")]
		public uint FtSwMelMap
		{	
			// The getter has two sources for the mask: the live driver when an axis handle is
			// open, otherwise a table of masks picked by device type.
			get
			{	
				// A zero Handle means no axis is open, so the driver cannot be asked and the
				// device-type table below is used instead.
				if(Handle != (IntPtr)0)
				{	
					// Four bytes is the size of the uint mask. It is passed by reference, so the
					// driver may write a size back into it.
					uint size = 4;
					uint uiRetVal=0;
					// The driver writes straight into m_FtSwMelMap. The field is the receive
					// buffer, and the success branch simply returns it.
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxSwMelMap, ref m_FtSwMelMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtSwMelMap;
					}
					else
					{
						// Only this getter shows a dialog on failure; the other Ft getters fail
						// silently. Casting to int keeps the bit pattern, so
						// Convert.ToString(...,16) prints all eight hex digits for codes with the
						// top bit set. The enum cast prints the ErrorCode name, or the bare number
						// if the code is not a defined member.
						MessageBox.Show("Error Code[0x"+Convert.ToString((int)uiRetVal,16)+"]:"+(ErrorCode)uiRetVal,
							"Advantech.MotionComponent",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						// After the dialog the caller still gets 0, the same value as an axis
						// reporting no minus-limit features.
						return 0;
					}
				}
				else
				{	
					// With no open handle and no device assigned, nothing identifies the hardware,
					// so the method ends with 0 below.
					if(m_MotionDevice != null)
					{	
						// Matching is an exact, case-sensitive string comparison. Any device name
						// not listed here lands on default and reports no features.
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
								// 5 is binary 101, so bits 0 and 2 are set and bit 1 is clear. The
								// 7 returned for other families sets bits 0 through 2.
								return 5;
							case "PCI1244":
								// PCI1244 has its own label but returns the same 0 as the default
								// case.
								return 0;
							case "AMAX2210":
							case "AMAX2240":
								return 7;

							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245L":
							case "PCI1245LIO":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":						
							case "PCI1245HP":	
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":								
								// Every label in this long group shares the mask 7. A new device
								// of this family must be added here and in each of the other
								// tables to report the same features offline.
								return 7;		
							
							default:
								return 0;
						}
					}
					// Reached only when m_MotionDevice is null.
					return 0;
				}				
			}			
		}

		/// <summary>
		/// The software plus features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The software plus features supported by this motion axis.")]
		public uint FtSwPelMap
		{	
			// Same two-source lookup as FtSwMelMap. Here a driver failure returns 0 without any
			// dialog.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxSwPelMap, ref m_FtSwPelMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtSwPelMap;
					}
					else
					{
						// A failed query is indistinguishable from a device that reports an empty
						// plus-limit mask.
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{	
						// This table gives the same value as the FtSwMelMap table for every listed
						// name, so the two should be edited together.
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
								return 5;
							case "PCI1244":
								return 0;
							case "AMAX2210":
							case "AMAX2240":
								return 7;
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245L":
							case "PCI1245LIO":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":	
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":								
								return 7;										
							default:
								return 0;
						}
					}
					return 0;
				}				
			}			
		}
		
		/// <summary>
		/// The home features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The home features supported by this motion axis.")]
		public uint FtHomeMap
		{	
			// Unlike the other Ft getters, this one checks the device before the handle.
			get
			{	
				// With a null m_MotionDevice, the getter returns 0 even when a handle is open, and
				// the driver is never queried.
				if(m_MotionDevice!=null)
				{
					if(Handle != (IntPtr)0)
					{	
						uint size = 4;
						uint uiRetVal=0;
						uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxHomeMap, ref m_FtHomeMap, ref size);
						if(uiRetVal == (uint)ErrorCode.SUCCESS)
						{
							return m_FtHomeMap;
						}
						else
						{
							return 0;
						}
					}
					else
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":							
								// 15 sets the low four bits. The AMAX group below returns the same
								// value under a separate case list.
								return 15;

							case "AMAX2210":							
							case "AMAX2240":

								return 15;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
								// 127 sets the low seven bits. The group after this one returns
								// the same 127, so both groups report identical home features
								// offline.
								return 127;

							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245L":
							case "PCI1245LIO":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":																							
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 127;							
							default:
								return 0;
						}	
					}
				}						
				// Reached when m_MotionDevice is null, whatever the handle state.
				return 0;
			}			
		}
		
		/// <summary>
		/// The backlash features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The backlash features supported by this motion axis.")]
		public uint FtBacklashMap
		{	
			// Backlash mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxBackLashMap, ref m_FtBacklashMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtBacklashMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								// The PCI1240, PCI1220 and PCI1244 group reports no backlash
								// features offline.
								return 0;

							case "AMAX2210":
							case "AMAX2240":
								// 3 sets bits 0 and 1 only, one bit fewer than the 7 used by the
								// PCI1245 and PCI1285 families.
								return 3;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":	
								return 7;

							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245L":
							case "PCI1245LIO":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":							
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 7;		
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The vibration features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The vibration features supported by this motion axis.")]
		public uint FtVibrationMap
		{	
			// Vibration mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxVibrationMap, ref m_FtVibrationMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtVibrationMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								return 0;
							case "AMAX2210":
							case "AMAX2240":
								// In the offline table, only the AMAX2210 and AMAX2240 report a
								// nonzero vibration mask, 7 (bits 0 to 2).
								return 7;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245L":
							case "PCI1245LIO":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":								
								// The whole PCI1245/PCI1285 family returns 0 here, the same as an
								// unlisted name.
								return 0;
							
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}
		
		/// <summary>
		/// The compare features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The compare features supported by this motion axis.")]
		public uint FtCompareMap
		{	
			// Compare mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxCompareMap, ref m_FtCompareMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtCompareMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								// 13 is binary 1101, so bits 0, 2 and 3 are set. The AMAX names
								// have no case in this table, so they fall to default and report
								// 0.
								return 13;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								// 63 sets the low six bits.
								return 63;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1245L":
							case "PCI1245LIO":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":																										
								// The E, V and L variants and the PCI1274 boards report 0 offline,
								// unlike their base models above.
								return 0;
							
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The Latch features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The Latch features supported by this motion axis.")]
		public uint FtLatchMap
		{	
			// Latch mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxLatchMap, ref m_FtLatchMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtLatchMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								return 0;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								// 255 sets all eight low bits.
								return 255;
							
							case "PCI1245E":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1245L":
							case "PCI1245LIO":							
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "V_PCI1245E":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1245L":
							case "V_PCI1245V":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 0;

							case "PCI1285HT":
								// PCI1285HT sits in its own case with 255 instead of joining the
								// PCI1285E/V group, which returns 0.
								return 255;

							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The CamDO features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The CamDO features supported by this motion axis.")]
		public uint FtCamDOMap
		{	
			// CamDO mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxCamDOMap, ref m_FtCamDOMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtCamDOMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								return 0;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1285":
							case "PCI1285T":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								// 31 sets the low five bits.
								return 31;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1245L":
							case "PCI1245LIO":
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 0;

							case "PCI1203":
							case "PCI1203L":
							case "PCI1203T":
							case "PCIE1203":
							case "PCIE1203E":
							case "PCIE1203V":
							case "PCIE1203L":
							case "PCIE1203LMC":
							case "PCIE1203T":
							case "PCM26R1EC":
							case "PCM26R1EC_E":
							case "PCM26R1EC_V":
							case "PCM26R1EC_L":
							case "AMAX357":
								// The PCI1203, PCM26R1EC and AMAX357 names appear only in this
								// table and in FtJogMap, so every other Ft getter reports 0 for
								// them offline. 159 is 0x9F, which sets bits 0 to 4 and bit 7.
								return 159;

							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The External Drive features supported by this motion axis.
		/// </summary>
		[Category("Features"),Description("The External Drive features supported by this motion axis.")]
		public uint FtExtDriveMap
		{	
			// External-drive mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxExtDriveMap, ref m_FtExtDriveMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtExtDriveMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":
								// 7 sets bits 0 to 2 for the older PCI group.
								return 7;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":							
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
								// 29 is binary 11101, so bits 0, 2, 3 and 4 are set. All three
								// groups below return the same 29.
								return 29;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 29;

							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								return 29;
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The external drive master source  features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The external drive master source  features supported by this motion axis.")]
		public uint FtExtMasterSrcMap
		{	
			// External-drive master-source mask: the driver value when a handle is open, otherwise
			// the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxExtMasterSrcMap, ref m_FtExtMasterSrcMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtExtMasterSrcMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1220":
								// PCI1220 is split from PCI1240 and PCI1244. It gets 3 (bits 0 and
								// 1) where they get 15 (bits 0 to 3).
								return 3;
							
							case "PCI1240":
							case "PCI1244":
								return 15;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":														
							case "V_PCI1245":
							case "V_PCI1265":
								// Every PCI1245/PCI1285-family group reports only bit 0.
								return 1;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 1;
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":	
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								return 1;							
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}
		
		/// <summary>
		/// The general digital output  features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The general digital output  features supported by this motion axis.")]
		public uint FtGenDOMap
		{	
			// General digital-output mask: the driver value when a handle is open, otherwise the
			// table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxGenDOMap, ref m_FtGenDOMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtGenDOMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
							case "PCI1244":								
								// Every listed group, old PCI boards included, returns 15 (the low
								// four bits). Only unlisted names get 0.
								return 15;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":							
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
								return 15;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 15;

							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":	
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								return 15;							
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The general digital input  features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The general digital input  features supported by this motion axis.")]
		public uint FtGenDIMap
		{	
			// General digital-input mask: the driver value when a handle is open, otherwise the
			// table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxGenDIMap, ref m_FtGenDIMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtGenDIMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
							case "PCI1244":
								// Unlike FtGenDOMap, the older PCI group reports no input features
								// here.
								return 0;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":							
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
								return 15;

							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245E":
							case "V_PCI1245V":
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 15;

							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":	
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								return 15;
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The simulate start source features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The simulate start source features supported by this motion axis.")]
		public uint FtSimStartSourceMap
		{	
			// Simulated-start-source mask: the driver value when a handle is open, otherwise the
			// table. These masks use bits beyond the low byte.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxSimStartSourceMap, ref m_FtSimStartSourceMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtSimStartSourceMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
							case "PCI1244":
								return 0;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
								// 0xF0F01 is 0x01 in the low byte and 0x0F in each of the next two
								// bytes.
								return 0xF0F01;
							
							case "PCI1265":
							case "V_PCI1265":
								// The PCI1265 pair widens both upper bytes to 0x3F and keeps 0x01
								// in the low byte.
								return 0x3F3F01;							
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "V_PCI1245E":
							case "V_PCI1245V":
								return 0;

							case "PCI1285":
							case "PCI1285T":							
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":
								// 0xFFFF01 sets every bit in both upper bytes.
								return 0xFFFF01;
							
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 0xF0F01;
							
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "V_PCI1285E":
							case "V_PCI1285V":
								// The PCI1285E/V/HT group reports 0 here, although PCI1285 and
								// PCI1285T above return 0xFFFF01.
								return 0;

							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The home mode features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The home mode features supported by this motion axis.")]
		public uint FtHomeModeMap
		{	
			// Home-mode mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxHomeModeMap, ref m_FtHomeModeMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtHomeModeMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch(m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":							
							case "PCI1244":								
								// 0xFFFF sets the low 16 bits. Every listed group returns this
								// same value.
								return 0xFFFF;
							
							case "PCI1245":
							case "PCI1245T":							
							case "PCI1265":
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":							
							case "V_PCI1245":
							case "V_PCI1265":
							case "V_PCI1245E":
							case "V_PCI1245V":
								return 0xFFFF;									
							
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "PCI1285":
							case "PCI1285T":	
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1285E":
							case "V_PCI1285V":
							case "V_PCI1285":
							case "V_PCI1245L":
							case "MIC3245":
							case "MIC3285":																							
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 0xFFFF;									
							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}

		/// <summary>
		/// The jog features supported by this motion axis.
		/// </summary>
		[Category("Features"),
		Description("The jog features supported by this motion axis.")]
		public uint  FtJogMap
		{	
			// Jog mask: the driver value when a handle is open, otherwise the table.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 4;
					uint uiRetVal=0;
					uiRetVal = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.FT_AxJogMap, ref m_FtJogMap, ref size);
					if(uiRetVal == (uint)ErrorCode.SUCCESS)
					{
						return m_FtJogMap;
					}
					else
					{
						return 0;
					}
				}
				else
				{	
					if(m_MotionDevice != null)
					{
						switch (m_MotionDevice.DeviceType)
						{	
							case "PCI1240":
							case "PCI1220":
							case "PCI1244":
								return 0;
							
							case "PCI1245":
							case "PCI1245T":						
							case "V_PCI1245":
							case "PCI1245HP":
							case "MVP3245":
							case "MVP3245P":												
								// All PCI1245/PCI1265/PCI1285/PCI1274 groups below share 7 (bits 0
								// to 2).
								return 7;
							
							case "PCI1265":
							case "V_PCI1265":							
								return 7;
							
							case "PCI1245E":
							case "PCI1245V":
							case "PCIE1245":
							case "PCIE1245E":
							case "PCIE1245V":
							case "V_PCI1245E":
							case "V_PCI1245V":
								return 7;
							
							case "PCI1285":
							case "PCI1285T":						
							case "V_PCI1285":
							case "MIC3245":
							case "MIC3285":							
								return 7;
							
							case "PCI1245L":
							case "PCI1245LIO":	
							case "V_PCI1245L":
							case "PCI1274_12AE":
							case "PCIE1274_12AE":
							case "PCI1274_16AE":
								return 7;
							
							case "PCI1285E":
							case "PCI1285V":
							case "PCI1285HT":
							case "V_PCI1285E":
							case "V_PCI1285V":
								return 7;

							case "PCI1203":
							case "PCI1203L":
							case "PCI1203T":
							case "PCIE1203":
							case "PCIE1203E":
							case "PCIE1203V":
							case "PCIE1203L":
							case "PCIE1203LMC":
							case "PCIE1203T":
							case "PCM26R1EC":
							case "PCM26R1EC_E":
							case "PCM26R1EC_V":
							case "PCM26R1EC_L":
							case "AMAX357":
								// 11 is binary 1011, so bits 0, 1 and 3 are set.
								return 11;

							default:
								return 0;
						}
					}
					return 0;
				}						
			}			
		}
				
		#endregion
        
		#region Properties:
		/// <summary>
		/// Configures the max velocity for this motion axis.
		/// </summary>
		[Category("Speed Pattern"),
		Description("Configures the max velocity for this motion axis."),DefaultValue(typeof(double),"5000000")]
		public double CfgMaxVel
		{
			// With a handle open, the driver value overwrites m_CfgMaxVel and is returned.
			// Otherwise the cached field is returned.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					// Eight bytes matches the size of a double.
					uint size = 8;	
					// The return code is ignored. If the read fails, the getter still returns
					// whatever the field held.
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxMaxVel,ref m_CfgMaxVel,ref size);					
					return m_CfgMaxVel;
				}
				else
				{
					return m_CfgMaxVel;
				}
			}
			set
			{
				// The field is assigned first because it is the by-reference buffer handed to the
				// driver. It keeps the new value even if the driver rejects it, so a later getter
				// with no handle returns the rejected value.
				m_CfgMaxVel=value;
				if(Handle != (IntPtr)0)
				{	
					uint size = 8;			
					// result is a class field, so each setter overwrites the code left by the
					// previous one.
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxMaxVel,ref m_CfgMaxVel,size);
					if( result == (uint)ErrorCode.SUCCESS)
					{
						// designValue is updated only after a successful write or, below, when no
						// handle is open.
						designValue.CfgMaxVel = value;
					}
					else if((result!=0x8000000Au)&&(result!=0x80005002u))
					{
						// The two excluded codes skip this dialog, and designValue still keeps its
						// old value. Any other failure shows the code in hex with its ErrorCode
						// name.
						MessageBox.Show("Set CfgMaxVel="+ DoubleToString(m_CfgMaxVel) +" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
							"Advantech Motion Component",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						// Leaves the setter without touching designValue.
						return ;
					}
				}
				else
				{
					// With no open axis, the value is kept both in the backing field and in
					// designValue.
					designValue.CfgMaxVel = value;
				}
			}
		}

		/// <summary>
		/// Configures the max acceleration for this motion axis.
		/// </summary>
		[Category("Speed Pattern"),
		Description("Configures the max acceleration for this motion axis."),DefaultValue(typeof(double),"50000000")]
		public double CfgMaxAcc
		{
			// Same pattern as CfgMaxVel, for the acceleration limit: the driver value when a
			// handle is open, otherwise the cached field, and the read's return code is ignored.
			get
			{	
				if(Handle != (IntPtr)0)
				{	
					uint size = 8;	
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxMaxAcc,ref m_CfgMaxAcc,ref size);					
					return m_CfgMaxAcc;
				}
				else
				{
					return m_CfgMaxAcc;
				}
			}
			set
			{
				// Assigned before the driver call because the field is the buffer sent to the
				// driver. It keeps the new value even if the write fails.
				m_CfgMaxAcc=value;
				if(Handle != (IntPtr)0)
				{	
					uint size = 8;			
					// Overwrites the shared result field.
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxMaxAcc,ref m_CfgMaxAcc,size);
					if( result == (uint)ErrorCode.SUCCESS)
					{
						// designValue follows the driver only when the write succeeds.
						designValue.CfgMaxAcc = value;
					}
					else if((result!=0x8000000Au)&&(result!=0x80005002u))
					{
						// Shown for every failure except the same two codes excluded in CfgMaxVel.
						MessageBox.Show("Set CfgMaxAcc="+ DoubleToString(m_CfgMaxAcc) +" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
							"Advantech Motion Component",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						return ;
					}
				}
				else
				{
					// With no open axis, the value is recorded without any driver call.
					designValue.CfgMaxAcc = value;
				}
			}
		}
		
		#endregion

	}	
}
