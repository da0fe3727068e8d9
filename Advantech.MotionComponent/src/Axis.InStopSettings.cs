/*
 * Exposes the axis's software-limit tolerance settings and the IN1, IN2, IN4 and IN5 stop-input
 * settings as designer-visible properties, reading and writing driver properties through
 * mAcm_GetProperty and mAcm_SetProperty. Every property first tests one bit in a feature bitmap
 * (FtSwPelMap, FtSwMelMap, FtIN1Map, FtIN2Map, FtIN4Map, FtIN5Map). When that bit is clear it
 * reports NOT_SUPPORT, or a fixed 5000 for the tolerance amounts. With a nonzero Handle, getters
 * refresh the m_ backing field from the device and setters push the field to the device; with no
 * Handle they only use the backing field and the designValue copy. Setters write the backing field
 * first and copy into designValue only when there is no Handle or the driver call returned 0, and
 * the Reset and ShouldSerialize methods pick their default from the same feature bit their
 * property tests.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Advantech.Motion;
using System.ComponentModel.Design;

namespace Advantech.MotionComponent
{
	#region Axis
	public partial class Axis : System.ComponentModel.Component
	{
		#region Property Life-Zone
		#region SwPelToleranceEnable

		/// <summary>
		/// Plus-side tolerance switch. The test x &amp; 8 can only yield 0 or 8, so the &lt;= 0
		/// comparison means the bit is clear. For example, FtSwPelMap = 9 gives 8 and the device is
		/// queried, while FtSwPelMap = 7 gives 0 and NOT_SUPPORT comes back without touching the
		/// driver or the backing field.
		/// </summary>
		[
		Description("Enables/Disables the plus software limit tolerance function for this axis."),
		Category("SLMT"),
		]
		public SwLmtToleranceEnable SwPelToleranceEnable
		{
			get
			{
				if ((FtSwPelMap & 8) <= 0)
				{
					return SwLmtToleranceEnable.NOT_SUPPORT;
				}
				
				// A zero Handle means no device is open, so only the cached field can be reported.
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					// The driver fills m_SwPelToleranceEnable through the ref argument. The call's
					// return code is ignored, so whatever the field holds after the call is cast
					// and returned.
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						668,
						ref m_SwPelToleranceEnable, ref size);
					return (SwLmtToleranceEnable)m_SwPelToleranceEnable;
				}
				// With no handle, the last value stored in the backing field is reported.
				return (SwLmtToleranceEnable)m_SwPelToleranceEnable;
			}
			set
			{
				// The backing field is updated before any check, so even a value the driver later
				// rejects is what the getter reports while there is no handle. With a handle, the
				// next read overwrites it from the device.
				m_SwPelToleranceEnable = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// A value equal to UnknownValue stays only in the field: nothing is sent to
					// the driver and designValue is left unchanged.
					if (m_SwPelToleranceEnable == UnknownValue) return;
					uint size = sizeof (uint);
					
					// size declares a 4-byte uint. The outcome lands in the shared result field,
					// which the other setters here also overwrite, so it only reflects the most
					// recent write.
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						668, 
						ref m_SwPelToleranceEnable, 
						size);
					if(result != 0)
					{
						// ERR_NoDefine and ERR_FunctionNotSupport are passed over without a
						// dialog, and any other nonzero code is shown. Example: a code of 4096 is
						// formatted by Convert.ToString(result,16) as 1000 and appears as
						// [0x1000], followed by its ErrorCode name.
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							 (result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							// The text carries the backing field's numeric value, the hex code and
							// the enum name. MessageBox.Show is modal, so the setter blocks until
							// the dialog is closed.
							MessageBox.Show ("Set SwPelToleranceEnable=" + m_SwPelToleranceEnable.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						// On any failure designValue keeps its previous value, while
						// m_SwPelToleranceEnable already holds the rejected one.
						return;
					}
					// With a live handle, designValue only ever receives values the device
					// accepted.
					designValue.SwPelToleranceEnable = value;
					return;
				}
				// With no handle there is no driver to check against, so the value goes straight
				// into designValue.
				designValue.SwPelToleranceEnable = value;
			}
		}
		/// <summary>
		/// Chooses NOT_SUPPORT when bit 8 of FtSwPelMap is clear and TOLERANCE_DISABLE otherwise.
		/// It assigns through the property, so the setter's driver write and designValue update run
		/// as usual.
		/// </summary>
		public void ResetSwPelToleranceEnable()
		{		
			if ((FtSwPelMap & 8) <= 0)
			{
				this.SwPelToleranceEnable = SwLmtToleranceEnable.NOT_SUPPORT;
			}
			else
			{
				this.SwPelToleranceEnable = SwLmtToleranceEnable.TOLERANCE_DISABLE;
			}
		}
		/// <summary>
		/// Returns true when the current value differs from the default that
		/// ResetSwPelToleranceEnable would apply. Reading the property here calls the driver when a
		/// handle exists, so the comparison uses the device's live setting rather than the cached
		/// field.
		/// </summary>
		public bool ShouldSerializeSwPelToleranceEnable()
		{
			if ((FtSwPelMap & 8) <= 0)
			{
				// The getter already returns NOT_SUPPORT whenever bit 8 is clear, so this branch
				// yields false unless FtSwPelMap changes between the two reads.
				return (SwPelToleranceEnable != SwLmtToleranceEnable.NOT_SUPPORT);
			}
			return (SwPelToleranceEnable != SwLmtToleranceEnable.TOLERANCE_DISABLE);
		}

		#endregion

		#region SwPelToleranceValue

		/// <summary>
		/// Plus-side tolerance amount as a double. Its DefaultValue of 5000 matches what the getter
		/// reports when the feature bit is clear.
		/// </summary>
		[
		Description("Sets the tolerance value for plus software limit."),
		Category("SLMT"),
		DefaultValue(typeof(Double),"5000"),
		]
		public Double SwPelToleranceValue
		{
			get
			{
				if ((FtSwPelMap & 8) <= 0)
				{
					// The backing field itself is overwritten with 5000, so a value stored earlier
					// while the feature is unsupported is replaced on the next read.
					m_SwPelToleranceValue = 5000;
					return m_SwPelToleranceValue;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					// size is the 8 bytes of a double, telling the driver how much to write into
					// m_SwPelToleranceValue. The return code is ignored here as well.
					uint size = sizeof (double);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						669,
						ref m_SwPelToleranceValue, ref size);
					return m_SwPelToleranceValue;
				}
				return m_SwPelToleranceValue;
			}
			set
			{
				m_SwPelToleranceValue = value;
				if (this.Handle != IntPtr.Zero)
				{
					// Unlike the enum setters, there is no UnknownValue test. Instead, an
					// unsupported feature stops the write, leaving the value in the backing field
					// only and designValue unchanged.
					if ((FtSwPelMap & 8) <= 0)
					{
						return;
					}
					uint size = sizeof (double);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						669, 
						ref m_SwPelToleranceValue, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							 (result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set SwPelToleranceValue=" + m_SwPelToleranceValue.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						// A rejected amount still sits in m_SwPelToleranceValue until the next
						// read with a handle refreshes it.
						return;
					}
					designValue.SwPelToleranceValue = value;
					return;
				}
				// Without a handle, designValue takes the amount even if the feature bit is clear.
				designValue.SwPelToleranceValue = value;
			}

		}

		#endregion

		#region SwMelToleranceEnable
		/// <summary>
		/// Minus-side counterpart of SwPelToleranceEnable: the same steps, but the feature bit is
		/// tested in FtSwMelMap and a different driver property is addressed.
		/// </summary>
		[
		Description("Enables/Disables the minus software limit tolerance function for this axis."),
		Category("SLMT"),
		]
		public SwLmtToleranceEnable SwMelToleranceEnable
		{
			get
			{
				if ((FtSwMelMap & 8) <= 0)
				{
					return SwLmtToleranceEnable.NOT_SUPPORT;
				}

				// Reads the live device setting into m_SwMelToleranceEnable, with the return code
				// ignored.
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						673,
						ref m_SwMelToleranceEnable, ref size);
					return (SwLmtToleranceEnable)m_SwMelToleranceEnable;
				}
				return (SwLmtToleranceEnable)m_SwMelToleranceEnable;
			}
			set
			{
				m_SwMelToleranceEnable = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// The same UnknownValue gate as on the plus side: the value stays in the field
					// only.
					if (m_SwMelToleranceEnable == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						673, 
						ref m_SwMelToleranceEnable, 
						size);
					// A nonzero result leaves designValue.SwMelToleranceEnable at its earlier
					// value.
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set SwMelToleranceEnable=" + m_SwMelToleranceEnable.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.SwMelToleranceEnable = value;
					return;
				}
				designValue.SwMelToleranceEnable = value;
			}
		}
		/// <summary>
		/// The same default rule as on the plus side, driven by bit 8 of FtSwMelMap.
		/// </summary>
		public void ResetSwMelToleranceEnable()
		{		
			if ((FtSwMelMap & 8) <= 0)
			{
				this.SwMelToleranceEnable = SwLmtToleranceEnable.NOT_SUPPORT;
			}
			else
			{
				this.SwMelToleranceEnable = SwLmtToleranceEnable.TOLERANCE_DISABLE;
			}
		}
		/// <summary>
		/// Compares the getter's result against the default chosen by ResetSwMelToleranceEnable for
		/// the current state of the bit.
		/// </summary>
		public bool ShouldSerializeSwMelToleranceEnable()
		{
			if ((FtSwMelMap & 8) <= 0)
			{
				return (SwMelToleranceEnable != SwLmtToleranceEnable.NOT_SUPPORT);
			}
			return (SwMelToleranceEnable != SwLmtToleranceEnable.TOLERANCE_DISABLE);
		}
		#endregion

		#region SwMelToleranceValue		
		/// <summary>
		/// Minus-side tolerance amount. It mirrors SwPelToleranceValue, with FtSwMelMap as the
		/// feature source.
		/// </summary>
		[
		Description("Sets the tolerance value for minus software limit."),
		Category("SLMT"),
		DefaultValue(typeof(Double),"5000"),
		]
		public Double SwMelToleranceValue
		{
			get
			{
				if ((FtSwMelMap & 8) <= 0)
				{
					// Reading while the feature is unsupported also resets m_SwMelToleranceValue
					// to 5000.
					m_SwMelToleranceValue = 5000;
					return m_SwMelToleranceValue;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (double);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						674,
						ref m_SwMelToleranceValue, ref size);
					return m_SwMelToleranceValue;
				}
				return m_SwMelToleranceValue;
			}
			set
			{
				m_SwMelToleranceValue = value;
				if (this.Handle != IntPtr.Zero)
				{
					// If the feature is clear while a handle is live, nothing is sent and
					// designValue keeps its old value.
					if ((FtSwMelMap & 8) <= 0)
					{
						return;
					}
					uint size = sizeof (double);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						674, 
						ref m_SwMelToleranceValue, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set SwMelToleranceValue=" + m_SwMelToleranceValue.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.SwMelToleranceValue = value;
					return;
				}
				// With no handle the amount is recorded for the designer regardless of the feature
				// bit.
				designValue.SwMelToleranceValue = value;

			}
		}
		#endregion
		#region IN1StopReact
		/// <summary>
		/// The IN1 reaction mode uses bit 4 of FtIN1Map, enable uses bit 1, and logic uses bit 2.
		/// Example: FtIN1Map = 5 sets bits 1 and 4, so IN1StopEnable and IN1StopReact query the
		/// device while IN1StopLogic returns NOT_SUPPORT.
		/// </summary>
		[
		Description("Sets the IN1 reacting mode for Stop signal."),
		Category("IN1 Stop"),
		]
		public IN1StopReact IN1StopReact
		{
			get
			{
				if ((FtIN1Map & 4) <= 0)
				{
					return IN1StopReact.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)	
				{
					uint size = sizeof (uint);
					// The return code is ignored; the field as left after the call is cast to
					// IN1StopReact.
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						636,
						ref m_IN1StopReact, ref size);
					
					return (IN1StopReact)m_IN1StopReact;
				}
				return (IN1StopReact)m_IN1StopReact;
			}
			set
			{
				m_IN1StopReact = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					// An UnknownValue still returns before any driver call, even though size is
					// computed first here.
					if (m_IN1StopReact == UnknownValue) return;
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						636, 
						ref m_IN1StopReact, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							// The same filtered error dialog as the other setters, naming
							// IN1StopReact.
							MessageBox.Show ("Set IN1StopReact=" + m_IN1StopReact.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN1StopReact = value;
					return;
				}
				designValue.IN1StopReact = value;
			}
		}
		/// <summary>
		/// When the IN1 reaction bit is set, the default is IMMED_STOP.
		/// </summary>
		public void ResetIn1StopReact()
		{			
			if ((FtIN1Map & 4) <= 0)
			{
				this.IN1StopReact = IN1StopReact.NOT_SUPPORT;
			}
			else
			{
				this.IN1StopReact = IN1StopReact.IMMED_STOP;
			}
		}
		/// <summary>
		/// The compared value comes from the getter, so with a handle it reflects the device and
		/// not just m_IN1StopReact.
		/// </summary>
		public bool ShouldSerializeIN1StopReact()
		{
			if ((FtIN1Map & 4) <= 0)
			{
				return (IN1StopReact != IN1StopReact.NOT_SUPPORT);
			}
			return (IN1StopReact != IN1StopReact.IMMED_STOP);
		}
		#endregion
		
		#region IN1StopEnable
		/// <summary>
		/// IN1 stop enable, gated by bit 1 of FtIN1Map.
		/// </summary>
		[
		Description("Enables/Disables motion IN1Stop function for this axis"),
		Category("IN1 Stop"),
		]
		public IN1StopEnable IN1StopEnable
		{
			get
			{
				if ((FtIN1Map & 1) <= 0)
				{
					return IN1StopEnable.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						635,
						ref m_IN1StopEnable, ref size);
					return (IN1StopEnable)m_IN1StopEnable;
				}
				return (IN1StopEnable)m_IN1StopEnable;
			}
			set
			{
				m_IN1StopEnable = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// A value equal to UnknownValue skips both the driver and designValue.
					if (m_IN1StopEnable == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						635, 
						ref m_IN1StopEnable, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN1StopEnable=" + m_IN1StopEnable.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN1StopEnable = value;
					return;
				}
				designValue.IN1StopEnable = value;
			}
		}
		/// <summary>
		/// When supported, the default is STOP_DISABLE; otherwise it is NOT_SUPPORT, which the
		/// getter would report anyway.
		/// </summary>
		public void ResetIN1StopEnable()
		{			
			if ((FtIN1Map & 1) <= 0)
			{
				this.IN1StopEnable = IN1StopEnable.NOT_SUPPORT;
			}
			else
			{
				this.IN1StopEnable = IN1StopEnable.STOP_DISABLE;
			}
		}
		/// <summary>
		/// Serialization is needed only when the live value differs from the default that matches
		/// bit 1.
		/// </summary>
		public bool ShouldSerializeIN1StopEnable()
		{
			if ((FtIN1Map & 1) <= 0)
			{
				return (IN1StopEnable != IN1StopEnable.NOT_SUPPORT);
			}
			return (IN1StopEnable != IN1StopEnable.STOP_DISABLE);
		}
		#endregion

		#region IN1StopLogic
		/// <summary>
		/// Active-level setting for the IN1 stop signal, gated by bit 2 of FtIN1Map.
		/// </summary>
		[
		Description("Sets the active logic for IN1 Stop signal"),
		Category("IN1 Stop"),
		]
		public IN1StopLogic IN1StopLogic
		{
			get
			{
				if ((FtIN1Map & 2) <= 0)
				{
					return IN1StopLogic.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						637,
						ref m_IN1StopLogic, ref size);
					return (IN1StopLogic)m_IN1StopLogic;
				}
				return (IN1StopLogic)m_IN1StopLogic;
			}
			set
			{
				m_IN1StopLogic = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// The UnknownValue gate again keeps the value out of the driver and out of
					// designValue.
					if (m_IN1StopLogic == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						637, 
						ref m_IN1StopLogic, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN1StopLogic=" + m_IN1StopLogic.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN1StopLogic = value;
					return;
				}
				designValue.IN1StopLogic = value;
			}
		}
		/// <summary>
		/// STOP_ACT_HIGH is the default when bit 2 is set.
		/// </summary>
		public void ResetIN1StopLogic()
		{			
			if ((FtIN1Map & 2) <= 0)
			{
				this.IN1StopLogic = IN1StopLogic.NOT_SUPPORT;
			}
			else
			{
				this.IN1StopLogic = IN1StopLogic.STOP_ACT_HIGH;
			}
		}
		/// <summary>
		/// Follows the same two-branch default rule as ResetIN1StopLogic.
		/// </summary>
		public bool ShouldSerializeIN1StopLogic()
		{
			if ((FtIN1Map & 2) <= 0)
			{
				return (IN1StopLogic != IN1StopLogic.NOT_SUPPORT);
			}
			return (IN1StopLogic != IN1StopLogic.STOP_ACT_HIGH);
		}
		#endregion
		#region IN2StopReact
		/// <summary>
		/// The IN2 group repeats the IN1 layout using FtIN2Map: bit 4 for the reaction, bit 1 for
		/// enable, and bit 2 for logic.
		/// </summary>
		[
		Description("Sets the IN2 reacting mode for Stop signal."),
		Category("IN2 Stop")
		]
		public IN2StopReact IN2StopReact
		{
			get
			{
				if ((FtIN2Map & 4) <= 0)
				{
					return IN2StopReact.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					// Refreshes m_IN2StopReact from the device; the return code is not checked.
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						639,
						ref m_IN2StopReact, ref size);
					
					return (IN2StopReact)m_IN2StopReact;
				}
				return (IN2StopReact)m_IN2StopReact;
			}
			set
			{
				m_IN2StopReact = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// An UnknownValue is not sent and does not reach designValue.
					if (m_IN2StopReact == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						639, 
						ref m_IN2StopReact, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN2StopReact=" + m_IN2StopReact.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN2StopReact = value;
					return;
				}
				designValue.IN2StopReact = value;
			}
		}
		/// <summary>
		/// Defaults to IMMED_STOP when bit 4 of FtIN2Map is set.
		/// </summary>
		public void ResetIn2StopReact()
		{			
			if ((FtIN2Map & 4) <= 0)
			{
				this.IN2StopReact = IN2StopReact.NOT_SUPPORT;
			}
			else
			{
				this.IN2StopReact = IN2StopReact.IMMED_STOP;
			}
		}
		/// <summary>
		/// Compares the live reaction mode with the bit-dependent default.
		/// </summary>
		public bool ShouldSerializeIN2StopReact()
		{
			if ((FtIN2Map & 4) <= 0)
			{
				return (IN2StopReact != IN2StopReact.NOT_SUPPORT);
			}
			return (IN2StopReact != IN2StopReact.IMMED_STOP);
		}
		#endregion

		#region IN2StopEnable
		/// <summary>
		/// IN2 stop enable, gated by bit 1 of FtIN2Map.
		/// </summary>
		[
		Description("Enables/Disables motion IN2 Stop function for this axis"),
		Category("IN2 Stop")
		]
		public IN2StopEnable IN2StopEnable
		{
			get
			{
				if ((FtIN2Map & 1) <= 0)
				{
					return IN2StopEnable.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						638,
						ref m_IN2StopEnable, ref size);
					return (IN2StopEnable)m_IN2StopEnable;
				}
				return (IN2StopEnable)m_IN2StopEnable;
			}
			set
			{
				m_IN2StopEnable = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					if (m_IN2StopEnable == UnknownValue) return;
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						638, 
						ref m_IN2StopEnable, 
						size);
					// On failure only the backing field holds the new value; designValue is
					// untouched.
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN2StopEnable=" + m_IN2StopEnable.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN2StopEnable = value;
					return;
				}
				designValue.IN2StopEnable = value;
			}
		}
		/// <summary>
		/// Defaults to STOP_DISABLE when bit 1 of FtIN2Map is set.
		/// </summary>
		public void ResetIN2StopEnable()
		{			
			if ((FtIN2Map & 1) <= 0)
			{
				this.IN2StopEnable = IN2StopEnable.NOT_SUPPORT;
			}
			else
			{
				this.IN2StopEnable = IN2StopEnable.STOP_DISABLE;
			}
		}
		public bool ShouldSerializeIN2StopEnable()
		{
			if ((FtIN2Map & 1) <= 0)
			{
				return (IN2StopEnable != IN2StopEnable.NOT_SUPPORT);
			}
			return (IN2StopEnable != IN2StopEnable.STOP_DISABLE);
		}
		#endregion

		#region IN2StopLogic
		/// <summary>
		/// IN2 active level, gated by bit 2 of FtIN2Map.
		/// </summary>
		[
		Description("Sets the active logic for IN2 Stop signal"),
		Category("IN2 Stop")
		]
		public IN2StopLogic IN2StopLogic
		{
			get
			{
				if ((FtIN2Map & 2) <= 0)
				{
					return IN2StopLogic.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						640,
						ref m_IN2StopLogic, ref size);
					return (IN2StopLogic)m_IN2StopLogic;
				}
				return (IN2StopLogic)m_IN2StopLogic;
			}
			set
			{
				m_IN2StopLogic = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					if (m_IN2StopLogic == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						640, 
						ref m_IN2StopLogic, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN2StopLogic=" + m_IN2StopLogic.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN2StopLogic = value;
					return;
				}
				designValue.IN2StopLogic = value;
			}
		}
		/// <summary>
		/// Defaults to STOP_ACT_HIGH when bit 2 of FtIN2Map is set.
		/// </summary>
		public void ResetIN2StopLogic()
		{			
			if ((FtIN2Map & 2) <= 0)
			{
				this.IN2StopLogic = IN2StopLogic.NOT_SUPPORT;
			}
			else
			{
				this.IN2StopLogic = IN2StopLogic.STOP_ACT_HIGH;
			}
		}
		/// <summary>
		/// Compares the live active level with the bit-dependent default.
		/// </summary>
		public bool ShouldSerializeIN2StopLogic()
		{
			if ((FtIN2Map & 2) <= 0)
			{
				return (IN2StopLogic != IN2StopLogic.NOT_SUPPORT);
			}
			return (IN2StopLogic != IN2StopLogic.STOP_ACT_HIGH);
		}
		#endregion
		#region IN4StopReact
		/// <summary>
		/// The IN4 group uses the same bit layout in FtIN4Map: 4 for the reaction, 1 for enable,
		/// and 2 for logic.
		/// </summary>
		[
		Description("Sets the IN4 reacting mode for Stop signal."),
		Category("IN4 Stop")
		]
		public IN4StopReact IN4StopReact
		{
			get
			{
				if ((FtIN4Map & 4) <= 0)
				{
					return IN4StopReact.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						642,
						ref m_IN4StopReact, ref size);
					
					return (IN4StopReact)m_IN4StopReact;
				}
				return (IN4StopReact)m_IN4StopReact;
			}
			set
			{
				m_IN4StopReact = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// Values equal to UnknownValue go no further than m_IN4StopReact.
					if (m_IN4StopReact == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						642, 
						ref m_IN4StopReact, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN4StopReact=" + m_IN4StopReact.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN4StopReact = value;
					return;
				}
				designValue.IN4StopReact = value;
			}
		}
		/// <summary>
		/// Defaults to IMMED_STOP when bit 4 of FtIN4Map is set.
		/// </summary>
		public void ResetIn4StopReact()
		{			
			if ((FtIN4Map & 4) <= 0)
			{
				this.IN4StopReact = IN4StopReact.NOT_SUPPORT;
			}
			else
			{
				this.IN4StopReact = IN4StopReact.IMMED_STOP;
			}
		}
		/// <summary>
		/// Compares the live IN4 reaction with that default.
		/// </summary>
		public bool ShouldSerializeIN4StopReact()
		{
			if ((FtIN4Map & 4) <= 0)
			{
				return (IN4StopReact != IN4StopReact.NOT_SUPPORT);
			}
			return (IN4StopReact != IN4StopReact.IMMED_STOP);
		}
		#endregion

		#region IN4StopEnable
		/// <summary>
		/// IN4 stop enable, gated by bit 1 of FtIN4Map.
		/// </summary>
		[
		Description("Enables/Disables motion IN4 Stop function for this axis"),
		Category("IN4 Stop")
		]
		public IN4StopEnable IN4StopEnable
		{
			get
			{
				if ((FtIN4Map & 1) <= 0)
				{
					return IN4StopEnable.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						641,
						ref m_IN4StopEnable, ref size);
					return (IN4StopEnable)m_IN4StopEnable;
				}
				return (IN4StopEnable)m_IN4StopEnable;
			}
			set
			{
				m_IN4StopEnable = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					if (m_IN4StopEnable == UnknownValue) return;
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						641, 
						ref m_IN4StopEnable, 
						size);
					// The dialog is shown only for codes other than the two ignored ones; either
					// way the setter returns without touching designValue.
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN4StopEnable=" + m_IN4StopEnable.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN4StopEnable = value;
					return;
				}
				designValue.IN4StopEnable = value;
			}
		}
		/// <summary>
		/// Defaults to STOP_DISABLE when bit 1 of FtIN4Map is set.
		/// </summary>
		public void ResetIN4StopEnable()
		{			
			if ((FtIN4Map & 1) <= 0)
			{
				this.IN4StopEnable = IN4StopEnable.NOT_SUPPORT;
			}
			else
			{
				this.IN4StopEnable = IN4StopEnable.STOP_DISABLE;
			}
		}
		public bool ShouldSerializeIN4StopEnable()
		{
			if ((FtIN4Map & 1) <= 0)
			{
				return (IN4StopEnable != IN4StopEnable.NOT_SUPPORT);
			}
			return (IN4StopEnable != IN4StopEnable.STOP_DISABLE);
		}
		#endregion

		#region IN4StopLogic
		/// <summary>
		/// IN4 active level, gated by bit 2 of FtIN4Map.
		/// </summary>
		[
		Description("Sets the active logic for IN4 Stop signal"),
		Category("IN4 Stop")
		]
		public IN4StopLogic IN4StopLogic
		{
			get
			{
				if ((FtIN4Map & 2) <= 0)
				{
					return IN4StopLogic.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						643,
						ref m_IN4StopLogic, ref size);
					return (IN4StopLogic)m_IN4StopLogic;
				}
				return (IN4StopLogic)m_IN4StopLogic;
			}
			set
			{
				m_IN4StopLogic = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					if (m_IN4StopLogic == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						643, 
						ref m_IN4StopLogic, 
						size);
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN4StopLogic=" + m_IN4StopLogic.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN4StopLogic = value;
					return;
				}
				designValue.IN4StopLogic = value;
			}
		}
		/// <summary>
		/// Defaults to STOP_ACT_HIGH when bit 2 of FtIN4Map is set.
		/// </summary>
		public void ResetIN4StopLogic()
		{			
			if ((FtIN4Map & 2) <= 0)
			{
				this.IN4StopLogic = IN4StopLogic.NOT_SUPPORT;
			}
			else
			{
				this.IN4StopLogic = IN4StopLogic.STOP_ACT_HIGH;
			}
		}
		/// <summary>
		/// Compares the live IN4 logic with the bit-dependent default.
		/// </summary>
		public bool ShouldSerializeIN4StopLogic()
		{
			if ((FtIN4Map & 2) <= 0)
			{
				return (IN4StopLogic != IN4StopLogic.NOT_SUPPORT);
			}
			return (IN4StopLogic != IN4StopLogic.STOP_ACT_HIGH);
		}
		#endregion

		#region IN5StopReact
		/// <summary>
		/// IN5 reaction mode, gated by bit 4 of FtIN5Map and read or written the same way as the
		/// other reaction properties.
		/// </summary>
		[
		Description("Sets the IN5 reacting mode for Stop signal."),
		Category("IN5 Stop")
		]
		public IN5StopReact IN5StopReact
		{
			get
			{
				if ((FtIN5Map & 4) <= 0)
				{
					return IN5StopReact.NOT_SUPPORT;
				}
				
				if (this.Handle != IntPtr.Zero)
				{
					uint size = sizeof (uint);
					Advantech.Motion.Motion.mAcm_GetProperty (this.Handle, 
						645,
						ref m_IN5StopReact, ref size);
					
					return (IN5StopReact)m_IN5StopReact;
				}
				// With no handle, the cached m_IN5StopReact is returned as-is.
				return (IN5StopReact)m_IN5StopReact;
			}
			set
			{
				m_IN5StopReact = (uint)value;
				if (this.Handle != IntPtr.Zero)
				{
					// An UnknownValue returns early, leaving both the device and designValue as
					// they were.
					if (m_IN5StopReact == UnknownValue) return;
					uint size = sizeof (uint);
					result = Advantech.Motion.Motion.mAcm_SetProperty (this.Handle, 
						645, 
						ref m_IN5StopReact, 
						size);
					// Failures outside the two ignored codes raise the dialog, and designValue
					// keeps its previous IN5StopReact.
					if(result != 0)
					{
						if ((result != (uint)ErrorCode.ERR_NoDefine) &&
							(result != (uint)ErrorCode.ERR_FunctionNotSupport))
						{
							MessageBox.Show ("Set IN5StopReact=" + m_IN5StopReact.ToString()
								+ " failed with Error Code[0x" + Convert.ToString (result,16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
						return;
					}
					designValue.IN5StopReact = value;
					return;
				}
				// With no handle, the designer copy follows the backing field directly.
				designValue.IN5StopReact = value;
			}
		}
		#endregion
		#endregion
	};
	#endregion Axis
}
