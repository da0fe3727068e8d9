/*
 * Exposes the Axis component's IN5 stop, homing, backlash and vibration settings as
 * designer-visible properties that mirror values held by the motion driver. Each property keeps a
 * backing field. When Handle is nonzero, the getter refreshes that field with mAcm_GetProperty and
 * the setter pushes it with mAcm_SetProperty; with a zero Handle, both work only on the field and
 * on designValue. Many properties first test a bit in a feature map (FtIN5Map, FtHomeMap,
 * FtBacklashMap, FtVibrationMap) and report NOT_SUPPORT or a fixed number when that bit is clear.
 * The Reset and ShouldSerialize methods follow the Windows Forms designer naming convention, so
 * the property grid calls them to restore defaults and to decide which values to persist.
 */
namespace Advantech.MotionComponent
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Advantech.Motion;

	/// <summary>
	/// Component Axis which invokes motion functions.
	/// </summary>
	public partial class Axis : Component
	{
		#region IN5 Stop Properties
		/// <summary>
		/// The getter checks the FT_IN5EnableFlag bit of FtIN5Map before anything else, but the
		/// setter never checks it, so a value can still be written on an axis whose getter reports
		/// no support.
		/// </summary>
		[Category("IN5 Stop"), Description("Enables/Disables motion IN5 Stop function for this axis")]
		public IN5StopEnable IN5StopEnable
		{
			get
			{
				// With the bit clear, the driver is never queried and NOT_SUPPORT is returned
				// whatever the backing field holds.
				if((FtIN5Map & (uint)IN5StopFlags.FT_IN5EnableFlag) == 0)
					return IN5StopEnable.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					// The return code of mAcm_GetProperty is not checked; whatever m_IN5StopEnable
					// holds after the call is returned. size goes by ref, so the call may change
					// it, and it is rebuilt on every read.
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxIN5StopEnable, ref m_IN5StopEnable, ref size);
					return ((IN5StopEnable)m_IN5StopEnable);
				}
				else
					return (IN5StopEnable)m_IN5StopEnable;
			}
			set
			{
				// The field is overwritten before the handle and UnknownValue checks, so even a
				// skipped or rejected write changes what a later offline get returns.
				m_IN5StopEnable = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					// UnknownValue is neither sent to the driver nor copied into designValue; only
					// the backing field keeps it.
					if(m_IN5StopEnable == UnknownValue )return;
					uint size=sizeof(uint);
					// result is a member, not a local, so after this call it holds this setter's
					// return code until another setter in the class replaces it.
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxIN5StopEnable, ref m_IN5StopEnable, size);
				    if(0 == (int)result)
					{
						// designValue records only values the driver accepted, or values assigned
						// while no device handle is open.
						designValue.IN5StopEnable = value;
					}
					else
					{
						// Errors for an unregistered device or a read-only property are dropped
						// silently. Any other code shows a modal dialog with the code in hex
						// followed by its ErrorCode name; for example, a result of 255 prints as
						// 0xff. The unchecked cast lets a constant enum value above int.MaxValue
						// compile as an int.
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set IN5StopEnable=" + m_IN5StopEnable + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					// With no device handle, the value is only staged in designValue and the
					// backing field.
					designValue.IN5StopEnable = value;
				}                
			}
		}
		/// <summary>
		/// Invoked by the designer's Reset command. It restores NOT_SUPPORT when the axis lacks the
		/// feature and 0 otherwise, going through the setter so an open device is written as well.
		/// </summary>
		public void ResetIN5StopEnable()
		{
			if((FtIN5Map & (uint)IN5StopFlags.FT_IN5EnableFlag) == 0)
				IN5StopEnable = IN5StopEnable.NOT_SUPPORT;
			else
				IN5StopEnable = (IN5StopEnable)0;
		}
		/// <summary>
		/// Returns false when the value equals the default chosen by ResetIN5StopEnable: 0xFFFF
		/// when the feature bit is clear, 0 when it is set. It reads through the getter, so with a
		/// handle open every check queries the driver.
		/// </summary>
		public bool ShouldSerializeIN5StopEnable()
		{
			if((FtIN5Map & (uint)IN5StopFlags.FT_IN5EnableFlag) == 0)
				return !(0xFFFF == (uint)IN5StopEnable);
			else
				return !(0 == (uint)IN5StopEnable);
		}

		/// <summary>
		/// Same scheme as IN5StopEnable, keyed on FT_IN5LogicFlag and the CFG_AxIN5StopLogic
		/// property ID, with the same UnknownValue and error-filter handling in the setter.
		/// </summary>
		[Category("IN5 Stop"), Description("Sets the active logic for IN5 Stop signal")]
		public IN5StopLogic IN5StopLogic
		{
			get
			{
				if((FtIN5Map & (uint)IN5StopFlags.FT_IN5LogicFlag) == 0)
					return IN5StopLogic.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxIN5StopLogic, ref m_IN5StopLogic, ref size);
					return ((IN5StopLogic)m_IN5StopLogic);
				}
				else
					return (IN5StopLogic)m_IN5StopLogic;
			}
			set
			{
				m_IN5StopLogic = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_IN5StopLogic == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxIN5StopLogic, ref m_IN5StopLogic, size);
					
				 	if(0 == (int)result)
					{
						designValue.IN5StopLogic = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set DI5StopLogic=" + m_IN5StopLogic + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
			
				}
				else
				{
					designValue.IN5StopLogic = value;
				}
			}
		}
		/// <summary>
		/// The supported-case default is 0, the same as for the enable setting.
		/// </summary>
		public void ResetIN5StopLogic()
		{
			if((FtIN5Map & (uint)IN5StopFlags.FT_IN5LogicFlag) == 0)
				IN5StopLogic = IN5StopLogic.NOT_SUPPORT;
			else
				IN5StopLogic = (IN5StopLogic)0;
		}
		public bool ShouldSerializeIN5StopLogic()
		{
			if((FtIN5Map & (uint)IN5StopFlags.FT_IN5LogicFlag) == 0)
				return !((int)IN5StopLogic == 0xFFFF);
			else
				return !(0 == (uint)IN5StopLogic);
		}

		/// <summary>
		/// Unlike the enable and logic settings, the react setting defaults to 1 rather than 0 when
		/// FT_IN5ReactFlag is set.
		/// </summary>
		public void ResetIn5StopReact()
		{
			if ((FtIN5Map & (uint)IN5StopFlags.FT_IN5ReactFlag) == 0)
				IN5StopReact = IN5StopReact.NOT_SUPPORT;
			else
				IN5StopReact = (IN5StopReact)(uint)1;
		}
		/// <summary>
		/// Worked case with the feature present: a value of 1 returns false and nothing is
		/// persisted, while a value of 0 returns true. Without the feature, only a value reading as
		/// 0xFFFF is skipped.
		/// </summary>
		public bool ShouldSerializeIN5StopReact()
		{
			if ((FtIN5Map & (uint)IN5StopFlags.FT_IN5ReactFlag) == 0)
				return !((int)IN5StopReact == 0xFFFF);
			else
				return !(1 == (uint)IN5StopReact);
		}
		
		#endregion

		#region Home
		/// <summary>
		/// No feature bit guards this property, so it is always read from and written to the driver
		/// while a handle exists. The DefaultValue of 100 takes the place of Reset and
		/// ShouldSerialize methods: the designer persists the value only when it differs from 100.
		/// </summary>
		[Category("Home"), Description("Sets the home cross distance (Unit: Pulse) for homing."), DefaultValue(typeof(double), "100")]
		public double HomeCrossDistance
		{
			get
			{
					if(Handle != System.IntPtr.Zero)
					{
						uint size=sizeof(double);
						// size is sizeof(double), eight bytes, matching the double backing field.
						Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeCrossDistance, ref m_HomeCrossDistance, ref size);			
					}
					return m_HomeCrossDistance;
			}
			set
			{
				// There is no UnknownValue check for doubles, so every assignment made with a
				// handle open reaches the driver.
				m_HomeCrossDistance = value;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(double);
				    result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeCrossDistance, ref m_HomeCrossDistance, size);
					if(0 == (int)result)
					{
						designValue.HomeCrossDistance = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeCrossDistance=" + DoubleToString(m_HomeCrossDistance) + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					designValue.HomeCrossDistance = value;
				}
			}
		}

		/// <summary>
		/// Same unguarded read/write path as HomeCrossDistance, but with a four-byte uint payload
		/// and a designer default of 500.
		/// </summary>
		[Category("Home"), Description("Sets the home adjust time (Unit: ms) for homing."), DefaultValue(typeof(uint), "500")]
		public uint HomeAdjustTime
		{
			get
			{
					if(Handle != System.IntPtr.Zero)
					{
						uint size=sizeof(uint);
						Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeAdjustTime, ref m_HomeAdjustTime, ref size);
					}
					return m_HomeAdjustTime;
			}
			set
			{
				m_HomeAdjustTime = value;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxHomeAdjustTime, ref m_HomeAdjustTime, size);
				    if(0 == (int)result)
					{
						designValue.HomeAdjustTime = value;
					}
					else
					{
						// The uint field is widened to double so that DoubleToString can format it
						// for the message.
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeAdjustTime=" + DoubleToString(m_HomeAdjustTime) + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					designValue.HomeAdjustTime = value;
				}
			}
		}

		/// <summary>
		/// No feature bit is tested here; instead, support is inferred from the driver's reply to
		/// the read.
		/// </summary>
		[Category("Home"), Description("Sets the stopping condition for HomeEx().")]
		public HomeExSwitchMode HomeExSwitchMode
		{
			get
			{
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					// Only an ErrorDevNotRegistered reply maps to NOT_SUPPORT. Any other failure
					// falls through and returns the cached field, and offline the cached field is
					// returned unchanged.
					if(Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeExSwitchMode, ref m_HomeExSwitchMode, ref size) == (uint)ErrorCode.ErrorDevNotRegistered)
                    {
                        return HomeExSwitchMode.NOT_SUPPORT;
                    }
				}
                return (HomeExSwitchMode)m_HomeExSwitchMode;
			}
			set
			{
				m_HomeExSwitchMode = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					// As in the other enum setters, UnknownValue returns here after the backing
					// field has already been overwritten.
					if(m_HomeExSwitchMode == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxHomeExSwitchMode, ref m_HomeExSwitchMode, size);
				    if(0 == (int)result)
					{
						designValue.HomeExSwitchMode = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeExSwitchMode=" + m_HomeExSwitchMode + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.HomeExSwitchMode = value;
				}
			}
		}
		/// <summary>
		/// The default mode is 2, written through the setter. Unlike the other Reset methods, there
		/// is no feature-bit branch.
		/// </summary>
		public void ResetHomeExSwitchMode()
		{
			HomeExSwitchMode = (HomeExSwitchMode)2;
		}
		/// <summary>
		/// Persists any value other than 2. Because it reads through the getter, each call with a
		/// handle open issues a driver read.
		/// </summary>
		public bool ShouldSerializeHomeExSwitchMode()
		{
			return !((int)HomeExSwitchMode == 2);
		}	

		/// <summary>
		/// Guarded by FT_HomeORGLogicFlag in FtHomeMap; otherwise the read and write flow matches
		/// IN5StopLogic.
		/// </summary>
		[Category("Home"), Description("Sets the active logic for ORG signal.")]
		public ORGLogic OrgLogic
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeORGLogicFlag) == 0)
					return ORGLogic.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeORGLogic, ref m_OrgLogic, ref size);
					return ((ORGLogic)m_OrgLogic);
				}
				else
					return (ORGLogic)m_OrgLogic;
			}
			set
			{
				m_OrgLogic = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_OrgLogic == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxHomeORGLogic, ref m_OrgLogic, size);
					
				    if(0 == (int)result)
					{
						designValue.OrgLogic = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set OrgLogic=" + m_OrgLogic + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
			
				}
				else
				{
					designValue.OrgLogic = value;
				}
			}
		}
		/// <summary>
		/// Falls back to NOT_SUPPORT when FT_HomeORGLogicFlag is clear, and to 0 otherwise.
		/// </summary>
		public void ResetOrgLogic()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeORGLogicFlag) == 0)
				OrgLogic = ORGLogic.NOT_SUPPORT;
			else
				OrgLogic = (ORGLogic)0;
		}
		public bool ShouldSerializeOrgLogic()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeORGLogicFlag) == 0)
				return !((int)OrgLogic == 0xFFFF);
			else
				return !(0 == (uint)OrgLogic);
		}	

		/// <summary>
		/// Differs from OrgLogic in its default, which is 1 instead of 0 when FT_HomeORGReactFlag
		/// is set, as ResetOrgReact and ShouldSerializeOrgReact show.
		/// </summary>
		[Category("Home"), Description("Sets the reacting mode for ORG signal.")]
		public ORGReact OrgReact
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeORGReactFlag) == 0)
					return ORGReact.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeORGReact, ref m_OrgReact, ref size);
					return ((ORGReact)m_OrgReact);
				}
				else
					return (ORGReact)m_OrgReact;
			}
			set
			{
				m_OrgReact = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_OrgReact == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeORGReact, ref m_OrgReact, size);
				    if(0 == (int)result)
					{
						designValue.OrgReact = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set OrgReact=" + m_OrgReact + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
			
				}
				else
				{
					designValue.OrgReact = value;
				}
			}
		}
		public void ResetOrgReact()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeORGReactFlag) == 0)
				OrgReact = ORGReact.NOT_SUPPORT;
			else
				OrgReact = (ORGReact)(uint)1;
		}
		/// <summary>
		/// With the feature present, a value of 1 returns false and a value of 0 returns true; with
		/// the feature absent, only a value reading as 0xFFFF is left out.
		/// </summary>
		public bool ShouldSerializeOrgReact()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeORGReactFlag) == 0)
				return !((int)OrgReact == 0xFFFF);
			else
				return !(1 == (uint)OrgReact);
		}	
		
		
		/// <summary>
		/// EZ logic is keyed on FT_HomeEZLogicFlag and defaults to 0 when supported.
		/// </summary>
		[Category("Home"), Description("Sets the active logic for EZ signal.")]
		public EZLogic EzLogic
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeEZLogicFlag) == 0)
					return EZLogic.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeEZLogic, ref m_EzLogic, ref size);
					return ((EZLogic)m_EzLogic);
				}
				else
					return (EZLogic)m_EzLogic;
			}
			set
			{
				m_EzLogic = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_EzLogic == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeEZLogic, ref m_EzLogic, size);
				    if(0 == (int)result)
					{
						designValue.EzLogic = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set EzLogic=" + m_EzLogic + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.EzLogic = value;
				}
			}
		}
		public void ResetEzLogic()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeEZLogicFlag) == 0)
				EzLogic = EZLogic.NOT_SUPPORT;
			else
				EzLogic = (EZLogic)0;
		}
		public bool ShouldSerializeEzLogic()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeEZLogicFlag) == 0)
				return !((int)EzLogic == 0xFFFF);
			else
				return !(0 == (uint)EzLogic);
		}	

		/// <summary>
		/// Unlike the enum getters above, the driver read falls through to a single return of the
		/// field, so the online and offline paths share one return.
		/// </summary>
		[Category("Home"), Description("Enables/Disables reset logical counter after homing for this axis.")]
		public HomeReset HomeResetEnable
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeResetFlag) == 0)
					return HomeReset.NOT_SUPPORT;
				else if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeReset, ref m_HomeResetEnable, ref size);
				}
				return ((HomeReset)m_HomeResetEnable);
			}
			set
			{
				// Convert.ToUInt32 turns the enum into the numeric value passed to the driver.
				m_HomeResetEnable = Convert.ToUInt32(value);
				if(Handle != System.IntPtr.Zero)
				{
					if(m_HomeResetEnable == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeReset, ref m_HomeResetEnable, size);
				    if(0 == (int)result)
					{
						designValue.HomeResetEnable = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeResetEnable=" + m_HomeResetEnable + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.HomeResetEnable = value;
				}
			}
		}
		/// <summary>
		/// The supported-case default is 1, matching ShouldSerializeHomeResetEnable below.
		/// </summary>
		public void ResetHomeResetEnable()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeResetFlag) == 0)
				HomeResetEnable = HomeReset.NOT_SUPPORT;
			else
				HomeResetEnable = (HomeReset)(uint)1;
		}
		public bool ShouldSerializeHomeResetEnable()
		{
			if((FtHomeMap & (uint)HomeFlags.FT_HomeResetFlag) == 0)
				return !((int)HomeResetEnable == 0xFFFF);
			else
				return !(1 == (uint)HomeResetEnable);
		}	

		/// <summary>
		/// When FT_HomeOffsetFlag is clear, the getter reports 0, equal to the DefaultValue, so the
		/// designer treats the property as default and does not persist it.
		/// </summary>
		[Category("Home"), Description("Sets the distance of home offset for this axis."), DefaultValue(typeof(double), "0")]
		public double HomeOffsetDistance
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeOffsetFlag) == 0)
					return 0;
				else if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(double);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeOffsetDistance, ref m_HomeOffsetDistance, ref size);
				}
				return m_HomeOffsetDistance;
			}
			set
			{
				// The setter never tests FT_HomeOffsetFlag, so with a handle open the write is
				// sent even to an axis whose getter reports the fixed 0.
				m_HomeOffsetDistance = Convert.ToDouble(value);
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(double);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeOffsetDistance, ref m_HomeOffsetDistance, size);
				    if(0 == (int)result)
					{
						designValue.HomeOffsetDistance = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeOffsetDistance=" + DoubleToString(m_HomeOffsetDistance) + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.HomeOffsetDistance = value;
				}
			}
		}
	
		/// <summary>
		/// Shares FT_HomeOffsetFlag with HomeOffsetDistance; when the bit is clear, the getter
		/// returns 8000, the same number as the DefaultValue.
		/// </summary>
		[Category("Home"), Description("Sets the velocity of home offset for this axis."), DefaultValue(typeof(double), "8000")]
		public double HomeOffsetVel
		{
			get
			{
				if((FtHomeMap & (uint)HomeFlags.FT_HomeOffsetFlag) == 0)
					return 8000;
				else if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(double);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxHomeOffsetVel, ref m_HomeOffsetVel, ref size);
				}
				return m_HomeOffsetVel;
			}
			set
			{
				// As with the distance, the velocity is sent to the driver without a feature check
				// or an UnknownValue check.
				m_HomeOffsetVel = Convert.ToDouble(value);
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(double);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHomeOffsetVel, ref m_HomeOffsetVel, size);
				    if(0 == (int)result)
					{
						designValue.HomeOffsetVel = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set HomeOffsetVel=" + DoubleToString(m_HomeOffsetVel) + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					designValue.HomeOffsetVel = value;
				}
			}
		}
		
		#endregion

		#region Backlash
		/// <summary>
		/// Follows the enum pattern with FtBacklashMap and FT_BacklashEnableFlag, defaulting to 0
		/// when supported.
		/// </summary>
		[Category("BackLash"), Description("Enables/Disables corrective backlash for this axis.")]
		public BacklashEnable BacklashEnable
		{
			get
			{
				if((FtBacklashMap & (uint)BacklashFlags.FT_BacklashEnableFlag) == 0)
					return BacklashEnable.NOT_SUPPORT;
				else if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxBacklashEnable, ref m_BacklashEnable, ref size);
					return ((BacklashEnable)m_BacklashEnable);
				}
				else
					return (BacklashEnable)m_BacklashEnable;
			}
			set
			{
				m_BacklashEnable = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_BacklashEnable ==  UnknownValue ) return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxBacklashEnable, ref m_BacklashEnable, size);
				    if(0 == (int)result)
					{
						designValue.BacklashEnable = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set BacklashEnable=" + m_BacklashEnable + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.BacklashEnable = value;
				}
			}
		}
		public void ResetBacklashEnable()
		{
			if((FtBacklashMap & (uint)BacklashFlags.FT_BacklashEnableFlag) == 0)
				BacklashEnable = BacklashEnable.NOT_SUPPORT;
			else
				BacklashEnable = (BacklashEnable)0;
		}
		/// <summary>
		/// The supported branch compares with != 0 rather than negating ==, which gives the same
		/// result as the other ShouldSerialize methods.
		/// </summary>
		public bool ShouldSerializeBacklashEnable()
		{
			if((FtBacklashMap & (uint)BacklashFlags.FT_BacklashEnableFlag) == 0)
				return !((int)BacklashEnable == 0xFFFF);
			else
				return (uint)BacklashEnable != 0;
		}

		/// <summary>
		/// When FT_BacklashPulsesFlag is clear, the getter returns 10, matching the DefaultValue,
		/// regardless of what was assigned.
		/// </summary>
		[Category("BackLash"), Description("Sets the compensation pulse numbers for this axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands."), DefaultValue(typeof(uint), "10")]
		public uint BacklashPulses
		{
			get
			{
				if((FtBacklashMap & (uint)BacklashFlags.FT_BacklashPulsesFlag) == 0)
					return 10;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxBacklashPulses, ref m_BacklashPulses, ref size);
					
				}
				return m_BacklashPulses;
			}
			set
			{
				m_BacklashPulses = value;
				if(Handle != System.IntPtr.Zero)
				{
					// This setter does test the feature bit, but only when a handle is open. An
					// unsupported axis then skips both the driver and designValue, whereas with no
					// handle the value still reaches designValue.
					if((FtBacklashMap & (uint)BacklashFlags.FT_BacklashPulsesFlag) == 0)
						return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxBacklashPulses, ref m_BacklashPulses, size);
				    if(0 == (int)result)
					{
						designValue.BacklashPulses = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set BacklashPulses=" + m_BacklashPulses + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.BacklashPulses = value;					
				}
				
			}
		}
		#endregion

		#region Vibration
		/// <summary>
		/// Mirrors BacklashEnable, keyed on FT_VibrationEnableFlag in FtVibrationMap, with 0 as the
		/// supported-case default.
		/// </summary>
		[Category("Vibration"), Description("Enables/Disables suppress vibration of mechanical system for this axis.")]
		public VIBRAEnable VibrationEnable
		{
			get
			{
				if((FtVibrationMap & (uint)VibrationFlags.FT_VibrationEnableFlag) == 0)
					return VIBRAEnable.NOT_SUPPORT;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxVibrationEnable, ref m_VibrationEnable, ref size);
					return ((VIBRAEnable)m_VibrationEnable);
				}
				else
					return (VIBRAEnable)m_VibrationEnable;
			}
			set
			{
				m_VibrationEnable = (uint)value;
				if(Handle != System.IntPtr.Zero)
				{
					if(m_VibrationEnable == UnknownValue )return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxVibrationEnable, ref m_VibrationEnable, size);
				    if(0 == (int)result)
					{
						designValue.VibrationEnable = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set VibrationEnable=" + m_VibrationEnable + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.VibrationEnable = value;
				}
			}
		}
		public void ResetVibrationEnable()
		{
			if((FtVibrationMap & (uint)VibrationFlags.FT_VibrationEnableFlag) == 0)
				VibrationEnable = VIBRAEnable.NOT_SUPPORT;
			else
				VibrationEnable = (VIBRAEnable)0;
		}
		/// <summary>
		/// Skips persisting 0 when the feature is present, or a value reading as 0xFFFF when it is
		/// absent.
		/// </summary>
		public bool ShouldSerializeVibrationEnable()
		{
			if((FtVibrationMap & (uint)VibrationFlags.FT_VibrationEnableFlag) == 0)
				return !((int)VibrationEnable == 0xFFFF);
			else
				return (uint)VibrationEnable != 0;
		}

		/// <summary>
		/// Uses the same guard scheme as BacklashPulses: the getter returns 0, equal to the
		/// DefaultValue, when FT_VibrationReverseTimeFlag is clear.
		/// </summary>
		[Category("Vibration"), Description("Sets the vibration suppressing timing for this axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."), DefaultValue(typeof(uint), "0")]
		public uint VibrationReverseTime
		{
			get
			{
				if((FtVibrationMap & (uint)VibrationFlags.FT_VibrationReverseTimeFlag) == 0)
					return 0;
				if(Handle != System.IntPtr.Zero)
				{
					uint size=sizeof(uint);
					Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxVibrationReverseTime, ref m_VibrationReverseTime, ref size);
				}
				return m_VibrationReverseTime;
			}
			set
			{
				m_VibrationReverseTime = value;
				if(Handle != System.IntPtr.Zero)
				{
					// On an unsupported axis with a handle open, the assignment stays only in
					// m_VibrationReverseTime. For example, assigning 5 and then reading gives 0
					// from the flag check, and designValue keeps its earlier value.
					if((FtVibrationMap & (uint)VibrationFlags.FT_VibrationReverseTimeFlag) == 0)
						return;
					uint size=sizeof(uint);
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxVibrationReverseTime, ref m_VibrationReverseTime, size);
				    if(0 == (int)result)
					{
						designValue.VibrationReverseTime = value;
					}
					else
					{
						if(unchecked((int)ErrorCode.ErrorDevNotRegistered) != (int)result && unchecked((int)ErrorCode.ErrorPropertyReadOnly) != (int)result)
							MessageBox.Show("Set VibrationReverseTime=" + m_VibrationReverseTime + " failed with Error Code["+"0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)(int)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
					designValue.VibrationReverseTime = value;
				}
			}
		}

		#endregion
    }
}
